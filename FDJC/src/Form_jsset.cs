/*
 * Loads and saves two calculation switches in C_jsset.txt under FDStruct.dir_dll. The first is
 * whether to check both earthquake cases; the second is the crack-width limit index. Defaults are
 * set first and kept when the file is absent. 确定 rewrites the whole file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FD_DLL1;

namespace FDJC
{
    /// <summary>
    /// 计算参数：C_jsset.txt(FD_DLL1.dll 所在文件夹) 第 1 行 dizjisuan(1 验算两个地震工况，0 不验算)，
    /// 第 2 行 db_lief_method(0: 裂缝宽度限值 0.2mm，1: 0.3mm)
    /// </summary>
    public partial class Form_jsset : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public Form_jsset()
        {
            InitializeComponent();
        }

        private void Form_jsset_Load(object sender, EventArgs e)
        {
            string filePath = FDStruct.dir_dll + "C_jsset.txt";
            //文件不存在时为 1 和 0
            CheckBox_dzjs.Checked = true;
            ComboBox_lfxz.SelectedIndex = 0;
            if (!File.Exists(filePath))
            {
                return;
            }
            StreamReader sr = new StreamReader(filePath, Encoding.UTF8);
            // Trim tolerates surrounding spaces. Any value other than "1" leaves the box
            // unchecked.
            CheckBox_dzjs.Checked = sr.ReadLine().Trim() == "1";
            // The value must parse as 0 or 1, the only item indexes. Any other number or text
            // throws here.
            ComboBox_lfxz.SelectedIndex = int.Parse(sr.ReadLine());
            sr.Close();
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            StreamWriter sw = new StreamWriter(FDStruct.dir_dll + "C_jsset.txt", false, Encoding.UTF8);
            // Written in the same order and form that Load expects.
            sw.WriteLine(CheckBox_dzjs.Checked ? "1" : "0");
            sw.WriteLine(ComboBox_lfxz.SelectedIndex.ToString());
            sw.Close();
            this.Close();
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
