/*
 * Seismic load input dialog. The six text boxes are parsed in a fixed order. The combination
 * factor is stored on dzjis and the other five values go to its Jisuan call. The form then closes,
 * so the caller reads the results from dzjis.
 */
using System;
using System.Windows.Forms;

namespace FDJC
{
    /// <summary>
    /// 地震荷载计算：确定后由 dzjis 算出多遇、罕遇地震的 SEhk、SEvk、MErk；退出时各值为 0
    /// </summary>
    public partial class Form_dzhzjs : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public FD_Dizhen.Dizhenjisuan dzjis = new FD_Dizhen.Dizhenjisuan();

        public Form_dzhzjs()
        {
            InitializeComponent();
            // Index 1 is the item "7". Jisuan receives this index, not the label text.
            ComboBox_ld.SelectedIndex = 1;
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            // tb and mc are parallel arrays. d keeps the same order, which fixes the argument
            // positions in the Jisuan call below.
            TextBox[] tb = { TextBox_Tg, TextBox_T1, TextBox_zn, TextBox_G, TextBox_H, TextBox_zhxs };
            string[] mc = { "特征周期Tg", "自振周期T1", "阻尼比", "重力荷载代表值G", "重力荷载作用高度", "地震组合系数" };
            double[] d = new double[tb.Length];
            for (int i = 0; i < tb.Length; i++)
            {
                // Parsing uses the current culture. The first invalid box shows its name and
                // returns before dzjis is touched.
                if (!double.TryParse(tb[i].Text, out d[i]))
                {
                    MessageBox.Show(mc[i] + " 输入有误，请输入数值！", "地震荷载计算", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            dzjis.dz_zhxs = d[5];
            dzjis.Jisuan(ComboBox_ld.SelectedIndex, d[0], d[1], d[2], d[3], d[4]);
            this.Close();
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
