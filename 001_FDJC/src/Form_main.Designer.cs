using System.IO;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace FDJC
{
    partial class Form_main
    {
        private System.ComponentModel.IContainer components = null;
        private KryptonCheckBox CheckBox_dbsxxtbz;
        private KryptonCheckBox CheckBox_mdgj;
        private KryptonCheckBox CheckBox_mdhxgj;
        private KryptonCheckBox CheckBox_tzgqhntxhxgj;
        private KryptonCheckBox CheckBox_tzhxgj3;
        private KryptonCheckBox CheckBox_tzzjsxhxgj;
        private KryptonComboBox ComboBox_htdbsxhxzj1;
        private KryptonComboBox ComboBox_htdbsxhxzj11;
        private KryptonComboBox ComboBox_htdbsxhxzj2;
        private KryptonComboBox ComboBox_htdbsxhxzj21;
        private KryptonComboBox ComboBox_htdbsxhxzj3;
        private KryptonComboBox ComboBox_htdbsxhxzj31;
        private KryptonComboBox ComboBox_htgjpzj;
        private KryptonComboBox ComboBox_htgjpzjdown;
        private KryptonComboBox ComboBox_htgjpzjmid;
        private KryptonComboBox ComboBox_htgqwz;
        private KryptonComboBox ComboBox_hthbljjzj;
        private KryptonComboBox ComboBox_hthbljjzjzj;
        private KryptonComboBox ComboBox_hthbncgjzj;
        private KryptonComboBox ComboBox_hthbsl2gjzj;
        private KryptonComboBox ComboBox_hthbslgjzj;
        private KryptonComboBox ComboBox_ljxs;
        private KryptonComboBox ComboBox_mdqs;
        private KryptonComboBox ComboBox_tzgqhntxhxgjzj;
        private KryptonComboBox ComboBox_tzzjhxgjssl;
        private KryptonComboBox ComboBox_tzzjhxgjszj;
        private KryptonComboBox ComboBox_tzzjhxgjxsl;
        private KryptonComboBox ComboBox_tzzjhxgjxzj;
        private KryptonComboBox ComboBox_tzzjhxgjzj;
        private KryptonComboBox ComboBox_tzzjsxgjzj;
        private KryptonComboBox ComboBox_zbzqscad;
        private KryptonComboBox ComboBox_zhntcad;
        private KryptonComboBox ComboBox_zjcad;
        private KryptonComboBox ComboBox_zzjzjcad;
        private KryptonDataGridView DataGridView_mdgj;
        private KryptonDataGridView DataGridView_zbzcad;
        private KryptonGroupBox GroupBox_ctzht;
        private KryptonGroupBox GroupBox_mdhx;
        private KryptonGroupBox GroupBox_tzsx;
        private KryptonLabel Label_jclxcad;
        private KryptonLabel Label_jcms;
        private KryptonLabel Label_ltdat;
        private KryptonLabel Label_sm;
        private KryptonLabel Label_txpd;
        private Panel Panel_ctwy;
        private Panel Panel_htctzcad;
        private Panel Panel_jccadht;
        private Panel Panel_jcht;
        private Panel Panel_qfgd;
        private Panel Panelctht;
        private KryptonTextBox TextBox__tzzjsxgjjj;
        private KryptonTextBox TextBox__tzzjsxgjsl;
        private KryptonTextBox TextBox_dbsxhxjj1;
        private KryptonTextBox TextBox_dbsxhxjj11;
        private KryptonTextBox TextBox_dbsxhxjj2;
        private KryptonTextBox TextBox_dbsxhxjj21;
        private KryptonTextBox TextBox_dbsxhxjj3;
        private KryptonTextBox TextBox_dbsxhxjj31;
        private KryptonTextBox TextBox_dbsxhxkd1;
        private KryptonTextBox TextBox_dbsxhxkd11;
        private KryptonTextBox TextBox_dbsxhxkd2;
        private KryptonTextBox TextBox_dbsxhxkd21;
        private KryptonTextBox TextBox_dbsxhxqsbj;
        private KryptonTextBox TextBox_htdbbj;
        private KryptonTextBox TextBox_htdbdg;
        private KryptonTextBox TextBox_htdbpg;
        private KryptonTextBox TextBox_httzgd;
        private KryptonTextBox TextBox_httzms;
        private KryptonTextBox TextBox_htzbhc;
        private KryptonTextBox TextBox_msdbcd;
        private KryptonTextBox TextBox_mslt;
        private KryptonTextBox TextBox_tzzjsxgjbj;
        private KryptonTextBox TextBox_zmscad;
        private KryptonTextBox TextBox_zzjslcad;
        private KryptonComboBox kryptonComboBox_hbwcgjzj;
        private KryptonComboBox kryptonComboBox_htdbdbhxzj;
        private KryptonComboBox kryptonComboBox_htdbsbjx1zj;
        private KryptonComboBox kryptonComboBox_htdbsbjx2zj;
        private KryptonComboBox kryptonComboBox_htdbxbjx1zj;
        private KryptonComboBox kryptonComboBox_htdbxbjx2zj;
        private KryptonComboBox kryptonComboBox_htdchntdj;
        private KryptonComboBox kryptonComboBox_htgjdj;
        private KryptonComboBox kryptonComboBox_htgqgjhntdj;
        private KryptonComboBox kryptonComboBox_hthbncgjbzdown;
        private KryptonComboBox kryptonComboBox_hthbncgjbzup;
        private KryptonComboBox kryptonComboBox_htjchntdj;
        private KryptonComboBox kryptonComboBox_htmdgjzj;
        private KryptonComboBox kryptonComboBox_htmdhxzj;
        private KryptonComboBox kryptonComboBox_htmsdj;
        private KryptonComboBox kryptonComboBox_htmsqs;
        private KryptonComboBox kryptonComboBox_htmszj;
        private KryptonComboBox kryptonComboBox_htsxbmhxgjzj;
        private KryptonGroupBox kryptonGroupBox23;
        private KryptonGroupBox kryptonGroupBox25;
        private KryptonGroupBox kryptonGroupBox26;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel206;
        private KryptonLabel kryptonLabel207;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel kryptonLabel_jclx;
        private KryptonNavigator kryptonNavigator_htsj;
        private KryptonPage kryptonPage1;
        private KryptonPage kryptonPage2;
        private KryptonPage kryptonPage3;
        private KryptonPage kryptonPage4;
        private KryptonPage kryptonPage5;
        private KryptonPage kryptonPage6;
        private KryptonPage kryptonPage7;
        private KryptonPage kryptonPage8;
        private KryptonPage kryptonPage9;
        private KryptonTextBox kryptonTextBox_htdbdbhxsl;
        private KryptonTextBox kryptonTextBox_htdbsbjx1sl;
        private KryptonTextBox kryptonTextBox_htdbsbjx2sl;
        private KryptonTextBox kryptonTextBox_htdbxbjx1sl;
        private KryptonTextBox kryptonTextBox_htdbxbjx2sl;
        private KryptonTextBox kryptonTextBox_htdcg;
        private KryptonTextBox kryptonTextBox_htdcwsk;
        private KryptonTextBox kryptonTextBox_htgjpjj;
        private KryptonTextBox kryptonTextBox_htgqhntgd;
        private KryptonTextBox kryptonTextBox_hthbncgjjjdown;
        private KryptonTextBox kryptonTextBox_hthbncgjjjmid;
        private KryptonTextBox kryptonTextBox_hthbncgjjjup;
        private KryptonTextBox kryptonTextBox_hthbncgjmsjj;
        private KryptonTextBox kryptonTextBox_hthbwcgjjj;
        private KryptonTextBox kryptonTextBox_hthbwcgjjj2;
        private KryptonTextBox kryptonTextBox_htmdhxjj;
        private KryptonTextBox kryptonTextBox_htmsdbcd;
        private KryptonTextBox kryptonTextBox_htmslt;
        private KryptonTextBox kryptonTextBox_htmssl;
        private KryptonTextBox kryptonTextBox_htnlxyzj;
        private KryptonTextBox kryptonTextBox_htsmbhd;
        private KryptonTextBox kryptonTextBox_htsmbnj;
        private KryptonTextBox kryptonTextBox_htsmbwj;
        private KryptonTextBox kryptonTextBox_htsxbmhxgjjj;
        private KryptonTextBox kryptonTextBox_htthick45;
        private KryptonTextBox kryptonTextBox_htthick70;
        private KryptonTextBox kryptonTextBox_httzsxgjkd;
        private KryptonTextBox kryptonTextBox_htwlxyzj;
        private KryptonTextBox kryptonTextBox_htxmbhd;
        private KryptonTextBox kryptonTextBox_htxmbnj;
        private KryptonTextBox kryptonTextBox_htxmbwj;
        private OpenFileDialog openFileDialog_Sou;
        private PictureBox pictureBox_tzhxgj;
        private SaveFileDialog saveFileDialog_Sou;
        private KryptonTextBox textBox_httzbj;
        private WebBrowser webBrowser1;
        private ToolStripMenuItem 文件ToolStripMenuItem;

        private void InitializeComponent()
        {
        }

        private KryptonTextBox kryptonTextBox_gcmc;

        private KryptonComboBox ComboBox_safedj;

        private KryptonDataGridView DataGridView_tun;

        private KryptonComboBox kryptonComboBox_tun;

        private KryptonDataGridView dataGridView_hz;

        private KryptonTextBox TextBox_dxsgd;

        private KryptonTextBox TextBox_qxlyxz;

        private KryptonTextBox TextBox_cjyxz;

        private KryptonTextBox TextBox_httzd;

        private KryptonTextBox TextBox_dbbjr;

        private KryptonTextBox TextBox_sbhzgd;

        private KryptonTextBox TextBox_fljgd;

        private KryptonTextBox TextBox_dchd;

        private KryptonTextBox TextBox_tzbhc;

        private KryptonTextBox TextBox_jcmsH4;

        private KryptonTextBox TextBox_tzH3;

        private KryptonTextBox TextBox_dbytH2;

        private KryptonTextBox TextBox_dbbyH1;

        private KryptonTextBox TextBox_ttzjR3;

        private KryptonTextBox TextBox_tzbjr2;

        private KryptonTextBox TextBox_dbdbbhc;

        private KryptonTextBox TextBox_dbbhc;

        private KryptonComboBox ComboBox_gqhntdj;

        private KryptonComboBox ComboBox_dchntdj;

        private KryptonComboBox ComboBox_gjdj;

        private KryptonComboBox ComboBox_jchntdj;

        private KryptonComboBox ComboBox_dbdibhxgjd;

        private KryptonComboBox ComboBox_dbdibjxgjd;

        private KryptonComboBox ComboBox_dbdbhxgjd;

        private KryptonComboBox ComboBox_dbdpjxgjd;

        private KryptonComboBox ComboBox_tzhxgjd;

        private KryptonComboBox ComboBox_gjhntzd;

        private KryptonTextBox TextBox_gjcwj;

        private KryptonTextBox TextBox_gjcnj;

        private KryptonTextBox TextBox_gjcgd;

        private KryptonDataGridView DataGridView_tuctz;

        private KryptonTextBox TextBox_zcmzlsd;

        private KryptonComboBox ComboBox_zhntdj;

        private KryptonDataGridView DataGridView_zbz;

        private KryptonComboBox ComboBox_zzjzj;

        private KryptonTextBox TextBox_zms;

        private KryptonComboBox ComboBox_zj;

        private KryptonComboBox ComboBox_zbzqs;

        private KryptonTextBox TextBox_zbhc;

        private KryptonTextBox TextBox_cttmcxxs;

        private KryptonTextBox TextBox_zdwy;

        private KryptonTextBox TextBox_fjfthd;

        private KryptonTextBox TextBox_zddtgd;

        private KryptonTextBox TextBox_zdspgd;

        private KryptonTextBox TextBox_xmskj;

        private KryptonTextBox TextBox_smbhd;

        private KryptonTextBox TextBox_xmbhd;

        private KryptonTextBox TextBox_smbwj;

        private KryptonTextBox TextBox_smbnj;

        private KryptonTextBox TextBox_mskj;

        private KryptonTextBox TextBox_xmbwj;

        private KryptonTextBox TextBox_xmbnj;

        private KryptonTextBox TextBox_mscjyllz;

        private KryptonComboBox ComboBox_msqs;

        private KryptonComboBox ComboBox_msdj;

        private KryptonTextBox TextBox_msmqsl;

        private KryptonComboBox ComboBox_mszj;

        private KryptonTextBox TextBox_msnj;

        private KryptonTextBox TextBox_mswj;

        private KryptonComboBox ComboBox_gqgjwz;

        private KryptonTextBox TextBox_jstzsxgjkd;

        private KryptonComboBox ComboBox_jshbslgjzj;

        private KryptonComboBox ComboBox_httzhxgjzj;

        private KryptonComboBox ComboBox_jstzhxgj;

        private KryptonComboBox ComboBox_jstzwcd6;

        private KryptonLabel Label_D1;

        private KryptonLabel Label_D5;

        private KryptonLabel Label_D4;

        private KryptonLabel Label_D3;

        private KryptonLabel Label_D2;

        private KryptonLabel Label_N1;
        public void _保存DAT_风电扩展基础()
        {
            StreamWriter SW = new StreamWriter(BL.CurrentFileName, false, Encoding.UTF8);
            try
            {
                SW.WriteLine("工程名称：  " + kryptonTextBox_gcmc.Text);
                SW.WriteLine("TYPE");
                SW.WriteLine(" " + BL.jctypedat + " 0   v202302");
                SW.WriteLine("LOAD");
                SW.WriteLine("  荷载组数：  6");
                SW.WriteLine("   工况名称     Fx或Fr(kN)    Fy(kN)    Fz(kN)   Mx或Mr(kN.m)     My      Mz");
                for (int i = 0; i < 6; i++)
                {
                    SW.WriteLine("{0,8} {1,10:F2} {2,10:F2} {3,10:F2} {4,10:F2} {5,10:F2} {6,10:F2}",
                        dataGridView_hz.Rows[i].Cells[0].Value,
                        dataGridView_hz.Rows[i].Cells[1].Value, dataGridView_hz.Rows[i].Cells[2].Value,
                        dataGridView_hz.Rows[i].Cells[3].Value, dataGridView_hz.Rows[i].Cells[4].Value,
                        dataGridView_hz.Rows[i].Cells[5].Value, dataGridView_hz.Rows[i].Cells[6].Value
                    );
                }
                SW.WriteLine("GEOLOGY");
                SW.WriteLine("  土层数： " + kryptonComboBox_tun.Text);

                if( BL.jctypedat=="605" )
                {
                    SW.WriteLine("   土层    厚度    土重度       压缩   水平抗力   内摩角  承载力    侧阻力   端阻力  抗拔   侧阻力效应   端阻力效应   深度修正   负摩阻   液化折减");
                    SW.WriteLine("   类型     m     γ(kN/m³)     模量    系数m      φ      fak      qsik      qpk    系数    系数 ψsi    系数ψp     系数ηd    力系数     系数");

                    for (int i = 0; i < BL.TU_N_kzjc; i++)
                    {
                        SW.WriteLine("{0,4} {1,7:F2}   {2,5:F2}    {3,5:F2}   {4,6:F2}   {5,6:F2} {6,6:F2} {7,6:F2} {8,6:F2}     {9,6:F2} {10,7:F2}",
                            DataGridView_tun.Rows[i].Cells[0].Value,
                            DataGridView_tun.Rows[i].Cells[1].Value,
                            DataGridView_tun.Rows[i].Cells[2].Value,
                            DataGridView_tun.Rows[i].Cells[3].Value,
                            DataGridView_tun.Rows[i].Cells[4].Value,
                            DataGridView_tun.Rows[i].Cells[5].Value,
                            DataGridView_tun.Rows[i].Cells[6].Value,
                            DataGridView_tun.Rows[i].Cells[7].Value,
                            DataGridView_tun.Rows[i].Cells[8].Value,
                            DataGridView_tun.Rows[i].Cells[9].Value,
                            DataGridView_tun.Rows[i].Cells[10].Value
                        );
                    }
                }
                else
                {
                    SW.WriteLine("  类型    h(m)   γ(kN/m³)   Es        c     φ     fak     ηb     ηd        ζa      ν");
                    SW.WriteLine("  土层    厚度    土重度  压缩模量  黏聚力 内摩角 承载力 宽度修正 深度系数  地震系数  泊松比");

                    for (int i = 0; i < BL.TU_N_ctzjc; i++)
                    {
                        SW.WriteLine("{0,4} {1,7:F2}   {2,5:F2}    {3,5:F2}   {4,6:F2}   {5,6:F2} {6,6:F2} {7,6:F2} {8,6:F2}     {9,6:F2} {10,7:F2} {11,7:F2} {12,7:F2} {13,7:F2} {14,7:F2}",
                            DataGridView_tuctz.Rows[i].Cells[0].Value,
                            DataGridView_tuctz.Rows[i].Cells[1].Value,
                            DataGridView_tuctz.Rows[i].Cells[2].Value,
                            DataGridView_tuctz.Rows[i].Cells[3].Value,
                            DataGridView_tuctz.Rows[i].Cells[4].Value,
                            DataGridView_tuctz.Rows[i].Cells[5].Value,
                            DataGridView_tuctz.Rows[i].Cells[6].Value,
                            DataGridView_tuctz.Rows[i].Cells[7].Value,
                            DataGridView_tuctz.Rows[i].Cells[8].Value,
                            DataGridView_tuctz.Rows[i].Cells[9].Value,
                            DataGridView_tuctz.Rows[i].Cells[10].Value,
                            DataGridView_tuctz.Rows[i].Cells[11].Value,
                            DataGridView_tuctz.Rows[i].Cells[12].Value,
                            DataGridView_tuctz.Rows[i].Cells[13].Value,
                            DataGridView_tuctz.Rows[i].Cells[14].Value
                        );
                    }
                    SW.WriteLine("  桩考虑负摩阻力时的中性点深度：   " + TextBox_zcmzlsd.Text );
                }

                SW.WriteLine("  回填土重度(kN/m³)：   " + TextBox_httzd.Text+" "+TextBox_fjfthd.Text );
                SW.WriteLine("  地下水位(m)：         " + TextBox_dxsgd.Text);
                SW.WriteLine("  最小抗倾覆刚度：      " + TextBox_zddtgd.Text );
                SW.WriteLine("  最小水平刚度：        " + TextBox_zdspgd.Text );
                SW.WriteLine("  沉降允许值(mm)：      " + TextBox_cjyxz.Text);
                SW.WriteLine("  倾斜率允许值(tanθ)： " + TextBox_qxlyxz.Text);

                SW.WriteLine("DESIGN");
                if (ComboBox_safedj.Text == "一级")
                    SW.WriteLine("  风机基础设计级别：  1");
                else
                    SW.WriteLine("  风机基础设计级别：  2");
                SW.WriteLine("  风机轮毂高度(m)： " + TextBox_fljgd.Text );
                SW.WriteLine("  基础混凝土等级、重度： " + ComboBox_jchntdj.Text + " " + ComboBox_dchntdj.Text + " " + ComboBox_gjhntzd.Text);
                SW.WriteLine("  钢筋等级：       " + ComboBox_gjdj.Text + " " + ComboBox_gjdj.Text);
                SW.WriteLine("  底板径向钢筋直径(上、下)： " + ComboBox_dbdpjxgjd.Text + " " + ComboBox_dbdibjxgjd.Text + " 12");
                SW.WriteLine("  底板环向钢筋直径(上、下)： " + ComboBox_dbdbhxgjd.Text + " " + ComboBox_dbdibhxgjd.Text );
                SW.WriteLine("  底板径向钢筋指定根数(上、下)： " + (int.Parse(TextBox_msmqsl.Text) * 2).ToString() + " " + (int.Parse(TextBox_msmqsl.Text) * 2).ToString());
                SW.WriteLine("  保护层(mm)： " + TextBox_tzbhc.Text + " " + TextBox_dbbhc.Text + " " + TextBox_dbdbbhc.Text + " " +TextBox_dchd.Text );
                
                SW.WriteLine("  台柱中钢筋圈数(不含螺栓)：  5 " );
                SW.WriteLine("  台柱中钢筋直径(由外到内)：  " + ComboBox_httzhxgjzj.Text + " " + ComboBox_httzhxgjzj.Text + " " + ComboBox_tzhxgjd.Text + " " + ComboBox_tzhxgjd.Text + " " + ComboBox_httzhxgjzj.Text);
                SW.WriteLine("  台柱中各圈钢筋位置(由外到内)：  " + Label_D1.Text + " " + Label_D2.Text + " " + Label_D3.Text + " " + Label_D4.Text + " " + Label_D5.Text );
                SW.WriteLine("  台柱中水平钢筋排数：    3");
                SW.WriteLine("  台柱中水平钢筋直径：     25");
                SW.WriteLine("  台柱中竖筋(矩形)直径： " + ComboBox_jshbslgjzj.Text );
                SW.WriteLine("  台柱中竖筋(矩形)数量： " + Label_N1.Text );
                SW.WriteLine("  台柱中竖筋(矩形)宽度： " + TextBox_jstzsxgjkd.Text );
                SW.WriteLine("  台柱中拉结筋直径： " + ComboBox_jstzhxgj.Text );
                SW.WriteLine("  台柱外侧竖向钢筋直径： " + ComboBox_jstzwcd6.Text );

                SW.WriteLine("SIZE");
                SW.WriteLine("  底板半径r(m)： " + TextBox_dbbjr.Text );
                SW.WriteLine("  底板圆台顶面半径(m)： " + TextBox_tzbjr2.Text );
                SW.WriteLine("  台柱半径r1(m)： " + TextBox_tzbjr2.Text );
                SW.WriteLine("  塔筒直径R3(m)： " + TextBox_ttzjR3.Text);
                SW.WriteLine("  底板外缘高度H1(m)： " + TextBox_dbbyH1.Text );
                SW.WriteLine("  底板圆台高度H2(m)： " + TextBox_dbytH2.Text );
                SW.WriteLine("  台柱高度H3(m)： " + TextBox_tzH3.Text );
                SW.WriteLine("  上部荷载作用力标高H5(m)： " + TextBox_sbhzgd.Text );
                SW.WriteLine("  基础埋深H4(m)： " + TextBox_jcmsH4.Text );

                SW.WriteLine("  预应力锚栓参数： " );
                SW.WriteLine("  锚栓类型： " + ComboBox_msdj.Text );
                SW.WriteLine("  锚栓直径(mm)： " + ComboBox_mszj.Text );
                SW.WriteLine("  锚栓预拉力设计值(kN)：  0");
                SW.WriteLine("  厂家提供的预拉力(kN)： " + TextBox_mscjyllz.Text );
                SW.WriteLine("  锚栓圈数： " + ComboBox_msqs.Text );
                SW.WriteLine("  每圈锚栓数： " + TextBox_msmqsl.Text );
                SW.WriteLine("  锚栓内外圈直径(mm)： " + TextBox_msnj.Text + " " + TextBox_mswj.Text );
                SW.WriteLine("  锚栓长度(mm)：  0 ");
                SW.WriteLine("  上锚孔直径(mm)： " + TextBox_mskj.Text );
                SW.WriteLine("  下锚孔直径(mm)： " + TextBox_xmskj.Text );

                SW.WriteLine("  上锚板参数： " );
                SW.WriteLine("  上锚板厚度(mm)： " + TextBox_smbhd.Text );
                SW.WriteLine("  上锚板外径(mm)： " + TextBox_smbwj.Text );
                SW.WriteLine("  上锚板内径(mm)： " + TextBox_smbnj.Text );
                SW.WriteLine("  下锚板参数： " );
                SW.WriteLine("  下锚板厚度(mm)： " + TextBox_xmbhd.Text );
                SW.WriteLine("  下锚板外径(mm)： " + TextBox_xmbwj.Text );
                SW.WriteLine("  下锚板内径(mm)： " + TextBox_xmbnj.Text );
                SW.WriteLine("  高强灌浆参数： " + ComboBox_gqgjwz.Text );
                SW.WriteLine("  高强灌浆混凝土强度等级： " + ComboBox_gqhntdj.Text );
                SW.WriteLine("  灌浆槽厚度(mm)： " + TextBox_gjcgd.Text );
                SW.WriteLine("  灌浆槽上部外直径(mm)： " + TextBox_gjcwj.Text );
                SW.WriteLine("  灌浆槽上部内直径(mm)： " + TextBox_gjcnj.Text );
                SW.WriteLine("  灌浆槽下部外直径(mm)： " + TextBox_gjcwj.Text );
                SW.WriteLine("  灌浆槽下部外直径(mm)： " + TextBox_gjcnj.Text );
                SW.WriteLine("  锚栓方格网径向钢筋直径(mm)： 28");
                SW.WriteLine("  锚栓周围方格网径向钢筋直径(mm)： 20");
                if (BL.jctypedat == "606")
                {
                    int nzbzqs = int.Parse(ComboBox_zbzqs.Text);
                    int tzshu = 0;
                    for( int i=0;i< nzbzqs;i++)
                    {
                        tzshu += int.Parse(DataGridView_zbz.Rows[i].Cells[1].Value.ToString());
                    }
                    SW.WriteLine("桩的相关参数： ");
                    SW.WriteLine("  桩径(m)： " + ComboBox_zj.Text);
                    SW.WriteLine("  桩总数(根)： " + tzshu.ToString() );
                    SW.WriteLine("  桩埋深(m)： " + TextBox_zms.Text );
                    SW.WriteLine("  桩布置圈数(m)： " + ComboBox_zbzqs.Text );
                    for(int j=0; j< nzbzqs;j++)
                    {
                        SW.WriteLine("  桩数、布置半径(m)： " + DataGridView_zbz.Rows[j].Cells[1].Value?.ToString() + " "+ DataGridView_zbz.Rows[j].Cells[0].Value?.ToString());
                        SW.WriteLine("  起始桩与X轴夹角(m)： " + DataGridView_zbz.Rows[j].Cells[2].Value?.ToString());
                    }
                    SW.WriteLine("  桩保护层(mm)： " + TextBox_zbhc.Text );
                    SW.WriteLine("  桩主筋等级： " + ComboBox_gjdj.Text );
                    SW.WriteLine("  桩混凝土等级： " + ComboBox_zhntdj.Text );
                    SW.WriteLine("  桩主筋直径(mm)： " + ComboBox_zzjzj.Text );
                    SW.WriteLine("  桩箍筋等级： HPB300");
                    SW.WriteLine("  桩箍筋直径(mm)： 10");
                    SW.WriteLine("  承台底面与土层的摩擦系数μ： " + TextBox_cttmcxxs.Text );
                    SW.WriteLine("  桩顶水平允许位移(mm)： " + TextBox_zdwy.Text );
                }
                SW.WriteLine("END");

                SW.Close();
            }
            catch
            {
                MessageBox.Show("保存文件出错，请检查填写数据是否正确！", "保存基础计算数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SW.Close();
                return;
            }
            Form.ActiveForm.Text = BL.V_TFOD + " - " + BL.TYPENAME + " - " + BL.CurrentFileName;
        }
    }
}
