/*
 * Edits the three-line drawing settings file at BL.ProgramPath + BL.D_smname. Load fills the
 * controls from it, 确定 overwrites it, and 退出 closes without saving. 风电基础图.绘图 reads the same file
 * for its title block, so both depend on the line order.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FDJC
{
    /// <summary>
    /// 绘图参数：D_NameSm2020.txt 第 1 行图幅(1号图~4号图)，第 2 行设计人，第 3 行校核人
    /// </summary>
    public partial class Form_htset : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public Form_htset()
        {
            InitializeComponent();
        }

        private void Form_htset_Load(object sender, EventArgs e)
        {
            string filePath = BL.ProgramPath + BL.D_smname;
            //文件不存在时为1号图，设计、校核为空
            ComboBox_tf.Text = "1号图";
            if (!File.Exists(filePath))
            {
                return;
            }
            StreamReader sr = new StreamReader(filePath, Encoding.UTF8);
            // Lines are read in fixed order: sheet size, designer, checker. A file with fewer
            // lines yields null for the missing ones.
            ComboBox_tf.Text = sr.ReadLine();
            TextBox_sj.Text = sr.ReadLine();
            TextBox_jh.Text = sr.ReadLine();
            sr.Close();
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            // append is false, so the file is always replaced with exactly three lines.
            StreamWriter sw = new StreamWriter(BL.ProgramPath + BL.D_smname, false, Encoding.UTF8);
            sw.WriteLine(ComboBox_tf.Text);
            sw.WriteLine(TextBox_sj.Text);
            sw.WriteLine(TextBox_jh.Text);
            sw.Close();
            this.Close();
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
