/*
 * Loads and saves a three-line UTF-8 settings file at BL.ProgramPath + BL.D_setname. Load fills
 * the CAD executable box from the second line and the drawing-frame box from the third. Confirm
 * rewrites the whole file and closes the form. Both browse buttons share one OpenFileDialog.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace FDJC
{
    public partial class Form_CadPath : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public Form_CadPath()
        {
            InitializeComponent();
        }

        private void Form_CadPath_Load(object sender, EventArgs e)
        {
            //从设置文件中读取参数
            string filePath = BL.ProgramPath + BL.D_setname;

            StreamReader sr = null;
            //开始读取文件
            string strrLine = null;
            try
            {
                sr = new StreamReader(filePath, Encoding.UTF8);
                strrLine = sr.ReadLine();
                // An empty file makes ReadLine return null, so Trim throws and the catch below
                // reports the file as bad.
                string[] strArray = Regex.Replace(strrLine.Trim(), @"\s+", ",").Split(',');

                strrLine = sr.ReadLine();
                kryptonTextBox_cadlj.Text = strrLine;

                strrLine = sr.ReadLine();
                TextBox_tk.Text = strrLine;

             }
            catch
            {
                MessageBox.Show("D_set文件有误！", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // sr is still null when the file is missing or cannot be opened, hence the
                // null-conditional close.
                sr?.Close();
                // The form closes without offering any settings to edit.
                this.Close();
                return;
            }
            sr.Close();

         }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // The filter is set on every click because Button_tk_Click reuses this dialog with a
            // DWG filter.
            openFileDialog1.Filter = "*.EXE|*.EXE|*.exe|";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBox_cadlj.Text = openFileDialog1.FileName;
            }
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            // 要写入的文件名
            string filename = BL.ProgramPath + BL.D_setname;

            StreamWriter sw = null;
            try
            {
                // Passing false overwrites the file rather than appending to it.
                sw = new StreamWriter(filename, false, Encoding.UTF8);
                // 将数据写入文件
                sw.WriteLine("0");
                sw.WriteLine(kryptonTextBox_cadlj.Text);
                sw.WriteLine(TextBox_tk.Text);

                sw.Close();
            }
            catch
            {
                MessageBox.Show("写D_Set文件出错", "架空输电线路铁塔基础", MessageBoxButtons.OK, MessageBoxIcon.Error);

                sw?.Close();
                // Returning here keeps the form open, so the user can retry after a write error.
                return;
            }
            this.Close();
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Button_tk_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "*.DWG|*.DWG|*.dwg|";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                TextBox_tk.Text = openFileDialog1.FileName;
            }
        }
    }
}
