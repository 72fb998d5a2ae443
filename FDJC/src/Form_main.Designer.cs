using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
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
            // 每个控件字段建一个实例，Name 取字段名
            this.components = new System.ComponentModel.Container();
            foreach (FieldInfo f in typeof(Form_main).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (typeof(Component).IsAssignableFrom(f.FieldType) && f.GetValue(this) == null)
                {
                    object c = Activator.CreateInstance(f.FieldType);
                    f.SetValue(this, c);
                    if (c is Control) ((Control)c).Name = f.Name;
                    if (c is ToolStripItem) ((ToolStripItem)c).Name = f.Name;
                }
            }
            this.SuspendLayout();

            // 菜单：文件菜单前九项固定，最近文件由代码插在第 9 项处，退出在其下
            MenuStrip menuStrip1 = new MenuStrip();
            文件ToolStripMenuItem.Text = "文件";
            文件ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                菜单("新建扩展基础计算数据", 扩展基础计算ToolStripMenuItem_Click),
                菜单("新建承台桩基础计算数据", 承台桩基础计算ToolStripMenuItem_Click),
                菜单("新建扩展基础绘图数据", 扩展基础绘图ToolStripMenuItem_Click),
                菜单("新建承台桩基础绘图数据", 承台桩基础绘图ToolStripMenuItem_Click),
                new ToolStripSeparator(),
                菜单("打开计算数据(*.dat)", 打开ToolStripMenuItem_Click),
                菜单("打开绘图数据(*.cad)", 打开绘图数据文件ToolStripMenuItem_Click),
                菜单("保存", 保存ToolStripMenuItem_Click),
                菜单("另存为", 另存为ToolStripMenuItem_Click),
                new ToolStripSeparator(),
                菜单("退出", 退出ToolStripMenuItem_Click) });
            ToolStripMenuItem 设计计算ToolStripMenuItem = 菜单("设计计算", 设计计算ToolStripMenuItem_Click);
            设计计算ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                菜单("设计计算", 打开计算文件ToolStripMenuItem_Click),
                菜单("计算参数", 计算参数ToolStripMenuItem_Click) });
            ToolStripMenuItem 设计绘图ToolStripMenuItem = 菜单("设计绘图", null);
            设计绘图ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                菜单("设计绘图", 设计绘图ToolStripMenuItem1_Click),
                菜单("绘图参数", 绘图参数ToolStripMenuItem_Click) });
            ToolStripMenuItem cADToolStripMenuItem = 菜单("CAD", null);
            cADToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                菜单("CAD成图", cAD成图ToolStripMenuItem_Click),
                菜单("CAD路径设置", cAD路径设置ToolStripMenuItem_Click) });
            ToolStripMenuItem 帮助ToolStripMenuItem = 菜单("帮助", null);
            帮助ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                菜单("更新说明", 更新说明ToolStripMenuItem_Click),
                菜单("退出程序", 退出程序ToolStripMenuItem_Click) });
            menuStrip1.Items.AddRange(new ToolStripItem[] { 文件ToolStripMenuItem, 设计计算ToolStripMenuItem, 设计绘图ToolStripMenuItem, cADToolStripMenuItem, 帮助ToolStripMenuItem });

            // 工具栏 toolStripButton1–10
            ToolStrip toolStrip1 = new ToolStrip();
            string[] 按钮 = { "打开绘图数据", "设计绘图", "保存", "另存为", "关闭", "CAD成图", "打开计算数据", "设计计算", "计算参数", "绘图参数" };
            EventHandler[] 按钮事件 = { toolStripButton1_Click, toolStripButton2_Click, toolStripButton3_Click, toolStripButton4_Click, toolStripButton5_Click,
                toolStripButton6_Click, toolStripButton7_Click, toolStripButton8_Click, toolStripButton9_Click, toolStripButton10_Click };
            for (int i = 0; i < 按钮.Length; i++)
            {
                ToolStripButton b = new ToolStripButton(按钮[i]);
                b.Name = "toolStripButton" + (i + 1);
                b.DisplayStyle = ToolStripItemDisplayStyle.Text;
                b.Click += 按钮事件[i];
                toolStrip1.Items.Add(b);
            }

            // 下拉列表
            string[] 混凝土 = { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C80", "C100", "C120" };
            // 计算查表（Dhnt）的等级：C15～C80
            string[] 计算混凝土 = { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80" };
            string[] 直径 = { "10", "12", "14", "16", "18", "20", "22", "25", "28", "32", "36", "40" };
            string[] 道数 = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" };
            string[] 桩径 = { "0.6", "0.8", "1", "1.2", "1.5", "1.8", "2" };
            列表(混凝土, kryptonComboBox_htjchntdj, kryptonComboBox_htdchntdj, kryptonComboBox_htgqgjhntdj, ComboBox_zhntcad, ComboBox_dchntdj, ComboBox_gqhntdj);
            列表(计算混凝土, ComboBox_jchntdj, ComboBox_zhntdj);
            列表(new[] { "HPB300", "HRB335", "HRB400", "HRB500" }, kryptonComboBox_htgjdj, ComboBox_gjdj);
            列表(直径, kryptonComboBox_htdbxbjx1zj, kryptonComboBox_htdbxbjx2zj, kryptonComboBox_htdbsbjx1zj, kryptonComboBox_htdbsbjx2zj,
                ComboBox_htdbsxhxzj1, ComboBox_htdbsxhxzj2, ComboBox_htdbsxhxzj3, ComboBox_htdbsxhxzj11, ComboBox_htdbsxhxzj21, ComboBox_htdbsxhxzj31,
                kryptonComboBox_htdbdbhxzj, kryptonComboBox_htmdgjzj, kryptonComboBox_htmdhxzj, kryptonComboBox_hbwcgjzj, ComboBox_hthbncgjzj,
                kryptonComboBox_htsxbmhxgjzj, ComboBox_hthbslgjzj, ComboBox_hthbsl2gjzj, ComboBox_hthbljjzj, ComboBox_hthbljjzjzj, ComboBox_htgjpzj,
                ComboBox_htgjpzjmid, ComboBox_htgjpzjdown, ComboBox_tzzjsxgjzj, ComboBox_tzzjhxgjzj, ComboBox_tzzjhxgjszj, ComboBox_tzzjhxgjxzj,
                ComboBox_tzgqhntxhxgjzj, ComboBox_zzjzjcad, ComboBox_dbdpjxgjd, ComboBox_dbdibjxgjd, ComboBox_dbdbhxgjd, ComboBox_dbdibhxgjd,
                ComboBox_tzhxgjd, ComboBox_httzhxgjzj, ComboBox_jshbslgjzj, ComboBox_jstzhxgj, ComboBox_jstzwcd6, ComboBox_zzjzj);
            列表(道数, kryptonComboBox_hthbncgjbzup, kryptonComboBox_hthbncgjbzdown, ComboBox_tzzjhxgjssl, ComboBox_tzzjhxgjxsl, ComboBox_mdqs, kryptonComboBox_tun);
            列表(new[] { "1", "2", "3" }, ComboBox_zbzqscad, ComboBox_zbzqs, kryptonComboBox_htmsqs, ComboBox_msqs);
            // 这些数定表格的行数，只能从列表中选
            foreach (ComboBox c in new ComboBox[] { kryptonComboBox_tun, ComboBox_mdqs, ComboBox_zbzqscad, ComboBox_zbzqs }) c.DropDownStyle = ComboBoxStyle.DropDownList;
            列表(桩径, ComboBox_zjcad, ComboBox_zj);
            列表(new[] { "8.8", "10.9" }, kryptonComboBox_htmsdj, ComboBox_msdj);
            列表(new[] { "36", "39", "42", "45", "48", "52", "56", "60", "64" }, kryptonComboBox_htmszj, ComboBox_mszj);
            列表(new[] { "内嵌", "外露" }, ComboBox_htgqwz, ComboBox_gqgjwz);
            列表(new[] { "一级", "二级" }, ComboBox_safedj);
            列表(new[] { "预应力锚栓" }, ComboBox_ljxs);
            列表(new[] { "24", "25", "26" }, ComboBox_gjhntzd);

            // 导航器：页的次序即代码用的下标
            kryptonNavigator_htsj.Dock = DockStyle.Fill;
            kryptonNavigator_htsj.Pages.AddRange(new KryptonPage[] { kryptonPage1, kryptonPage2, kryptonPage3, kryptonPage8, kryptonPage4, kryptonPage5, kryptonPage6, kryptonPage9, kryptonPage7 });
            kryptonPage1.Text = "基础尺寸";
            kryptonPage2.Text = "底板钢筋";
            kryptonPage3.Text = "台柱钢筋";
            kryptonPage8.Text = "锚栓";
            kryptonPage4.Text = "工程与荷载";
            kryptonPage5.Text = "地质参数";
            kryptonPage6.Text = "基础参数";
            kryptonPage9.Text = "承台桩";
            kryptonPage7.Text = "计算结果";

            // 第 0 页 kryptonPage1：绘图尺寸
            Control p = kryptonPage1;
            行(p, 0, 0, "基础类型：", Label_jclxcad, "");
            行(p, 0, 1, "基础混凝土等级：", kryptonComboBox_htjchntdj, "");
            行(p, 0, 2, "垫层混凝土等级：", kryptonComboBox_htdchntdj, "");
            行(p, 0, 3, "灌浆料等级：", kryptonComboBox_htgqgjhntdj, "");
            行(p, 0, 4, "钢筋等级：", kryptonComboBox_htgjdj, "");
            行(p, 0, 5, "垫层外伸宽度：", kryptonTextBox_htdcwsk, "mm");
            行(p, 0, 6, "垫层厚度：", kryptonTextBox_htdcg, "mm");
            行(p, 0, 7, "保护层(上)：", kryptonTextBox_htthick45, "mm");
            行(p, 0, 8, "保护层(下)：", kryptonTextBox_htthick70, "mm");
            行(p, 1, 0, "台柱半径r：", textBox_httzbj, "m");
            行(p, 1, 1, kryptonLabel2, TextBox_htdbbj, "m");
            行(p, 1, 2, "台柱高H3：", TextBox_httzgd, "m");
            行(p, 1, 3, kryptonLabel6, TextBox_htdbpg, "m");
            行(p, 1, 4, kryptonLabel5, TextBox_htdbdg, "m");
            行(p, 1, 5, "基础埋深H4：", TextBox_httzms, "m");
            行(p, 1, 6, "台柱露出地面：", Label_jcms, "m");
            放(p, Panel_jccadht, 650, 8, 560, 330);
            放(p, GroupBox_ctzht, 8, 270, 630, 330);
            GroupBox_ctzht.Text = "承台桩";
            p = GroupBox_ctzht;
            行(p, 0, 0, "布桩圈数：", ComboBox_zbzqscad, "");
            行(p, 0, 1, "桩混凝土等级：", ComboBox_zhntcad, "");
            行(p, 0, 2, "桩径：", ComboBox_zjcad, "m");
            行(p, 0, 3, "桩长：", TextBox_zmscad, "m");
            行(p, 1, 0, "桩主筋根数：", TextBox_zzjslcad, "根");
            行(p, 1, 1, "桩主筋直径：", ComboBox_zzjzjcad, "mm");
            行(p, 1, 2, kryptonLabel206, TextBox_htzbhc, kryptonLabel207);
            表(p, DataGridView_zbzcad, 8, 140, 610, 180, "布置半径(m)", "桩数(根)", "起始桩与X轴夹角(°)");
            放(kryptonPage1, Panel_htctzcad, 650, 345, 560, 330);

            // 第 1 页 kryptonPage2：底板钢筋
            p = kryptonPage2;
            行(p, 0, 0, "下部径向筋1 直径/根数：", kryptonComboBox_htdbxbjx1zj, "mm", kryptonTextBox_htdbxbjx1sl, "根");
            行(p, 0, 1, "下部径向筋2 直径/根数：", kryptonComboBox_htdbxbjx2zj, "mm", kryptonTextBox_htdbxbjx2sl, "根");
            行(p, 0, 2, "上部径向筋1 直径/根数：", kryptonComboBox_htdbsbjx1zj, "mm", kryptonTextBox_htdbsbjx1sl, "根");
            行(p, 0, 3, "上部径向筋2 直径/根数：", kryptonComboBox_htdbsbjx2zj, "mm", kryptonTextBox_htdbsbjx2sl, "根");
            行(p, 0, 4, "顶面环向筋 直径/道数：", kryptonComboBox_htdbdbhxzj, "mm", kryptonTextBox_htdbdbhxsl, "道");
            放(p, CheckBox_dbsxxtbz, 8, 152, 400, 24);
            CheckBox_dbsxxtbz.Text = "上、下部环向筋统一布置";
            行(p, 0, 6, "下部环向筋一 直径/间距/宽度：", ComboBox_htdbsxhxzj1, "mm", TextBox_dbsxhxjj1, "mm", TextBox_dbsxhxkd1, "mm");
            行(p, 0, 7, "下部环向筋二 直径/间距/宽度：", ComboBox_htdbsxhxzj2, "mm", TextBox_dbsxhxjj2, "mm", TextBox_dbsxhxkd2, "mm");
            行(p, 0, 8, "下部环向筋三 直径/间距：", ComboBox_htdbsxhxzj3, "mm", TextBox_dbsxhxjj3, "mm");
            行(p, 0, 9, "上部环向筋起始半径：", TextBox_dbsxhxqsbj, "mm");
            放(p, kryptonGroupBox23, 8, 292, 560, 130);
            kryptonGroupBox23.Text = "上部环向筋";
            行(kryptonGroupBox23, 0, 0, "一 直径/间距/宽度：", ComboBox_htdbsxhxzj11, "mm", TextBox_dbsxhxjj11, "mm", TextBox_dbsxhxkd11, "mm");
            行(kryptonGroupBox23, 0, 1, "二 直径/间距/宽度：", ComboBox_htdbsxhxzj21, "mm", TextBox_dbsxhxjj21, "mm", TextBox_dbsxhxkd21, "mm");
            行(kryptonGroupBox23, 0, 2, "三 直径/间距：", ComboBox_htdbsxhxzj31, "mm", TextBox_dbsxhxjj31, "mm");
            放(p, CheckBox_mdgj, 650, 8, 300, 24);
            CheckBox_mdgj.Text = "分圈钢筋自动布置";
            行(p, 2, 1, "分圈圈数：", ComboBox_mdqs, "");
            行(p, 2, 2, "分圈钢筋直径：", kryptonComboBox_htmdgjzj, "mm");
            表(p, DataGridView_mdgj, 650, 100, 420, 220, "半径(m)", "间距(m)", "根数");
            放(p, CheckBox_mdhxgj, 650, 330, 300, 24);
            CheckBox_mdhxgj.Text = "分圈环向钢筋";
            放(p, GroupBox_mdhx, 650, 358, 420, 90);
            GroupBox_mdhx.Text = "分圈环向钢筋";
            行(GroupBox_mdhx, 0, 0, "直径：", kryptonComboBox_htmdhxzj, "mm");
            行(GroupBox_mdhx, 0, 1, "间距：", kryptonTextBox_htmdhxjj, "mm");

            // 第 2 页 kryptonPage3：台柱钢筋
            p = kryptonPage3;
            放(p, CheckBox_tzhxgj3, 8, 8, 300, 24);
            CheckBox_tzhxgj3.Text = "台柱环向筋三排布置";
            KryptonGroupBox kryptonGroupBox22 = new KryptonGroupBox();
            kryptonGroupBox22.Text = "台柱环向钢筋";
            kryptonGroupBox22.Paint += new PaintEventHandler(this.kryptonGroupBox22_Panel_Paint);
            放(p, kryptonGroupBox22, 8, 36, 630, 200);
            行(kryptonGroupBox22, 0, 0, "外侧 直径/间距/间距2：", kryptonComboBox_hbwcgjzj, "mm", kryptonTextBox_hthbwcgjjj, "mm", kryptonTextBox_hthbwcgjjj2, "mm");
            行(kryptonGroupBox22, 0, 1, "内侧 直径/上间距/道数：", ComboBox_hthbncgjzj, "mm", kryptonTextBox_hthbncgjjjup, "mm", kryptonComboBox_hthbncgjbzup, "道");
            行(kryptonGroupBox22, 0, 2, "内侧 下间距/道数：", kryptonTextBox_hthbncgjjjdown, "mm", kryptonComboBox_hthbncgjbzdown, "道");
            行(kryptonGroupBox22, 0, 3, "内侧 中间距/锚栓处间距：", kryptonTextBox_hthbncgjjjmid, "mm", kryptonTextBox_hthbncgjmsjj, "mm");
            行(kryptonGroupBox22, 0, 4, "水平面环向筋 直径/间距：", kryptonComboBox_htsxbmhxgjzj, "mm", kryptonTextBox_htsxbmhxgjjj, "mm");
            放(p, GroupBox_tzsx, 8, 240, 630, 80);
            GroupBox_tzsx.Text = "台柱竖向钢筋";
            行(GroupBox_tzsx, 0, 0, "竖筋直径(外/内)：", ComboBox_hthbslgjzj, "mm", ComboBox_hthbsl2gjzj, "mm");
            行(GroupBox_tzsx, 0, 1, "竖筋宽度：", kryptonTextBox_httzsxgjkd, "mm");
            行(p, 0, 11, "拉结筋直径(1/2)：", ComboBox_hthbljjzj, "mm", ComboBox_hthbljjzjzj, "mm");
            行(p, 0, 12, "灌浆下钢筋网(上/中/下)：", ComboBox_htgjpzj, "mm", ComboBox_htgjpzjmid, "mm", ComboBox_htgjpzjdown, "mm");
            行(p, 0, 13, "钢筋网间距：", kryptonTextBox_htgjpjj, "mm");
            放(p, CheckBox_tzzjsxhxgj, 650, 8, 300, 24);
            CheckBox_tzzjsxhxgj.Text = "台柱中间竖向、环向钢筋";
            放(p, kryptonGroupBox25, 650, 36, 420, 220);
            kryptonGroupBox25.Text = "台柱中间钢筋";
            行(kryptonGroupBox25, 0, 0, "竖向筋直径：", ComboBox_tzzjsxgjzj, "mm");
            行(kryptonGroupBox25, 0, 1, "竖向筋布置半径：", TextBox_tzzjsxgjbj, "mm");
            行(kryptonGroupBox25, 0, 2, "竖向筋间距：", TextBox__tzzjsxgjjj, "mm");
            行(kryptonGroupBox25, 0, 3, "竖向筋根数：", TextBox__tzzjsxgjsl, "根");
            行(kryptonGroupBox25, 0, 4, "环向筋直径：", ComboBox_tzzjhxgjzj, "mm");
            行(kryptonGroupBox25, 0, 5, "上部环向筋 直径/道数：", ComboBox_tzzjhxgjszj, "mm", ComboBox_tzzjhxgjssl, "道");
            行(kryptonGroupBox25, 0, 6, "下部环向筋 直径/道数：", ComboBox_tzzjhxgjxzj, "mm", ComboBox_tzzjhxgjxsl, "道");
            放(p, CheckBox_tzgqhntxhxgj, 650, 262, 300, 24);
            CheckBox_tzgqhntxhxgj.Text = "灌浆层下环向钢筋";
            放(p, kryptonGroupBox26, 650, 290, 420, 60);
            kryptonGroupBox26.Text = "灌浆层下环向钢筋";
            行(kryptonGroupBox26, 0, 0, "直径：", ComboBox_tzgqhntxhxgjzj, "mm");
            放(p, pictureBox_tzhxgj, 1090, 8, 280, 400);
            pictureBox_tzhxgj.SizeMode = PictureBoxSizeMode.Zoom;

            // 第 3 页 kryptonPage8：锚栓
            p = kryptonPage8;
            行(p, 0, 0, "锚栓等级：", kryptonComboBox_htmsdj, "");
            行(p, 0, 1, "每圈锚栓数：", kryptonTextBox_htmssl, "根");
            行(p, 0, 2, "锚栓直径：", kryptonComboBox_htmszj, "mm");
            行(p, 0, 3, "锚栓圈数：", kryptonComboBox_htmsqs, "");
            行(p, 0, 4, "内圈直径：", kryptonTextBox_htnlxyzj, "mm");
            行(p, 0, 5, "外圈直径：", kryptonTextBox_htwlxyzj, "mm");
            行(p, 0, 6, "锚栓露头长度：", kryptonTextBox_htmslt, "mm");
            行(p, 0, 7, "锚栓底部长度：", kryptonTextBox_htmsdbcd, "mm");
            行(p, 1, 0, "上锚板内径：", kryptonTextBox_htsmbnj, "mm");
            行(p, 1, 1, "上锚板外径：", kryptonTextBox_htsmbwj, "mm");
            行(p, 1, 2, "上锚板厚度：", kryptonTextBox_htsmbhd, "mm");
            行(p, 1, 3, "下锚板内径：", kryptonTextBox_htxmbnj, "mm");
            行(p, 1, 4, "下锚板外径：", kryptonTextBox_htxmbwj, "mm");
            行(p, 1, 5, "下锚板厚度：", kryptonTextBox_htxmbhd, "mm");
            行(p, 1, 6, "灌浆层厚度：", kryptonTextBox_htgqhntgd, "mm");
            行(p, 1, 7, "灌浆层位置：", ComboBox_htgqwz, "");

            // 第 4 页 kryptonPage4：工程与荷载
            p = kryptonPage4;
            行(p, 0, 0, "基础类型：", kryptonLabel_jclx, "");
            行(p, 0, 1, "工程名称：", kryptonTextBox_gcmc, "");
            kryptonTextBox_gcmc.Width = 400;
            行(p, 0, 2, "风机基础设计级别：", ComboBox_safedj, "");
            行(p, 0, 3, "风机轮毂高度：", TextBox_fljgd, "m");
            表(p, dataGridView_hz, 8, 130, 1000, 200, "工况", "Fx或Fr(kN)", "Fy(kN)", "Fz(kN)", "Mx或Mr(kN·m)", "My(kN·m)", "Mz(kN·m)");
            dataGridView_hz.Columns[0].Width = 160;
            放(p, Button_dzhz, 8, 340, 160, 28);
            Button_dzhz.Values.Text = "地震荷载计算";

            // 第 5 页 kryptonPage5：地质参数
            p = kryptonPage5;
            行(p, 0, 0, "土层数：", kryptonComboBox_tun, "");
            表(p, DataGridView_tun, 8, 40, 1300, 220, "土层类型", "厚度h(m)", "重度γ(kN/m³)", "压缩模量Es(MPa)", "黏聚力c(kPa)",
                "内摩擦角φ(°)", "承载力fak(kPa)", "宽度修正ηb", "深度修正ηd", "抗震调整ζa", "泊松比ν");
            表(p, DataGridView_tuctz, 8, 40, 1300, 220, "土层类型", "厚度h(m)", "重度γ(kN/m³)", "压缩模量Es(MPa)", "水平抗力系数m(kN/m⁴)",
                "内摩擦角φ(°)", "承载力fak(kPa)", "侧阻力qsik(kPa)", "端阻力qpk(kPa)", "抗拔系数λ", "侧阻效应ψsi", "端阻效应ψp",
                "深度修正ηd", "负摩阻系数ξn", "液化折减ψl");
            行(p, 0, 10, "回填土重度：", TextBox_httzd, "kN/m³");
            行(p, 0, 11, "附加覆土厚度：", TextBox_fjfthd, "m");
            行(p, 0, 12, "地下水位：", TextBox_dxsgd, "m");
            行(p, 0, 13, "沉降允许值：", TextBox_cjyxz, "mm");
            行(p, 0, 14, "倾斜率允许值：", TextBox_qxlyxz, "tanθ");
            放(p, Panel_qfgd, 330, 288, 330, 70);
            行(Panel_qfgd, 0, 0, "最小抗倾覆刚度：", TextBox_zddtgd, "GN·m/rad");
            行(Panel_qfgd, 0, 1, "最小水平刚度：", TextBox_zdspgd, "GN/m");
            放(p, Panel_ctwy, 660, 288, 330, 100);
            行(Panel_ctwy, 0, 0, "负摩阻中性点深度：", TextBox_zcmzlsd, "m");
            行(Panel_ctwy, 0, 1, "承台底摩擦系数μ：", TextBox_cttmcxxs, "");
            行(Panel_ctwy, 0, 2, "桩顶允许水平位移：", TextBox_zdwy, "mm");

            // 第 6 页 kryptonPage6：基础尺寸、材料、钢筋、锚栓
            p = kryptonPage6;
            行(p, 0, 0, "底板半径R：", TextBox_dbbjr, "m");
            行(p, 0, 1, "台柱半径r1：", TextBox_tzbjr2, "m");
            行(p, 0, 2, "塔筒直径R3：", TextBox_ttzjR3, "m");
            行(p, 0, 3, "底板边缘高H1：", TextBox_dbbyH1, "m");
            行(p, 0, 4, "底板圆台高H2：", TextBox_dbytH2, "m");
            行(p, 0, 5, "台柱高H3：", TextBox_tzH3, "m");
            行(p, 0, 6, "基础埋深H4：", TextBox_jcmsH4, "m");
            行(p, 0, 7, "荷载作用标高H5：", TextBox_sbhzgd, "m");
            行(p, 0, 8, "台柱露出地面：", Label_ltdat, "m");
            行(p, 0, 9, "保护层(台柱/底板)：", TextBox_tzbhc, "mm", TextBox_dbbhc, "mm");
            行(p, 0, 10, "保护层(底板底)：", TextBox_dbdbbhc, "mm");
            行(p, 0, 11, "垫层厚度：", TextBox_dchd, "mm");
            行(p, 0, 12, "基础混凝土等级：", ComboBox_jchntdj, "");
            行(p, 0, 13, "垫层混凝土等级：", ComboBox_dchntdj, "");
            行(p, 0, 14, "混凝土重度：", ComboBox_gjhntzd, "kN/m³");
            行(p, 0, 15, "钢筋等级：", ComboBox_gjdj, "");
            行(p, 0, 16, "连接形式：", ComboBox_ljxs, "");
            ComboBox_ljxs.Width = 110;
            行(p, 1, 0, "底板径向筋(上/下)：", ComboBox_dbdpjxgjd, "mm", ComboBox_dbdibjxgjd, "mm");
            行(p, 1, 1, "底板环向筋(上/下)：", ComboBox_dbdbhxgjd, "mm", ComboBox_dbdibhxgjd, "mm");
            行(p, 1, 2, "台柱环向筋(外/内)：", ComboBox_httzhxgjzj, "mm", ComboBox_tzhxgjd, "mm");
            行(p, 1, 3, "台柱竖筋直径：", ComboBox_jshbslgjzj, "mm");
            行(p, 1, 4, "台柱竖筋数量：", Label_N1, "根");
            行(p, 1, 5, "台柱竖筋宽度：", TextBox_jstzsxgjkd, "mm");
            行(p, 1, 6, "台柱拉结筋直径：", ComboBox_jstzhxgj, "mm");
            行(p, 1, 7, "台柱外侧竖筋直径：", ComboBox_jstzwcd6, "mm");
            KryptonLabel[] 圈位置 = { Label_D1, Label_D2, Label_D3, Label_D4, Label_D5 };
            for (int i = 0; i < 圈位置.Length; i++)
            {
                行(p, 1, 8 + i, "第" + (i + 1) + "圈钢筋位置：", 圈位置[i], "mm");
            }
            行(p, 2, 0, "锚栓等级：", ComboBox_msdj, "");
            行(p, 2, 1, "锚栓直径：", ComboBox_mszj, "mm");
            行(p, 2, 2, "锚孔直径(上/下)：", TextBox_mskj, "mm", TextBox_xmskj, "mm");
            行(p, 2, 3, "厂家提供的预拉力：", TextBox_mscjyllz, "kN");
            行(p, 2, 4, "锚栓圈数：", ComboBox_msqs, "");
            行(p, 2, 5, "每圈锚栓数：", TextBox_msmqsl, "根");
            行(p, 2, 6, "露头/底部长度：", TextBox_mslt, "mm", TextBox_msdbcd, "mm");
            行(p, 2, 7, "锚栓圈直径(内/外)：", TextBox_msnj, "mm", TextBox_mswj, "mm");
            行(p, 2, 8, "上锚板直径(内/外)：", TextBox_smbnj, "mm", TextBox_smbwj, "mm");
            行(p, 2, 9, "上锚板厚度：", TextBox_smbhd, "mm");
            行(p, 2, 10, "下锚板直径(内/外)：", TextBox_xmbnj, "mm", TextBox_xmbwj, "mm");
            行(p, 2, 11, "下锚板厚度：", TextBox_xmbhd, "mm");
            行(p, 2, 12, "高强灌浆位置：", ComboBox_gqgjwz, "");
            行(p, 2, 13, "灌浆混凝土等级：", ComboBox_gqhntdj, "");
            行(p, 2, 14, "灌浆槽厚度：", TextBox_gjcgd, "mm");
            行(p, 2, 15, "灌浆槽直径(外/内)：", TextBox_gjcwj, "mm", TextBox_gjcnj, "mm");
            放(p, Panel_jcht, 1030, 8, 350, 380);
            Label_txpd.AutoSize = false;
            放(p, Label_txpd, 1030, 396, 350, 60);

            // 第 7 页 kryptonPage9：承台桩
            p = kryptonPage9;
            行(p, 0, 0, "桩径：", ComboBox_zj, "m");
            行(p, 0, 1, "桩长：", TextBox_zms, "m");
            行(p, 0, 2, "布桩圈数：", ComboBox_zbzqs, "");
            行(p, 0, 3, "桩保护层：", TextBox_zbhc, "mm");
            行(p, 0, 4, "桩混凝土等级：", ComboBox_zhntdj, "");
            行(p, 0, 5, "桩主筋直径：", ComboBox_zzjzj, "mm");
            表(p, DataGridView_zbz, 8, 180, 420, 150, "布置半径(m)", "桩数(根)", "起始桩与X轴夹角(°)");
            放(p, Panelctht, 450, 8, 480, 480);

            // 第 8 页 kryptonPage7：计算结果
            webBrowser1.Dock = DockStyle.Fill;
            kryptonPage7.Controls.Add(webBrowser1);

            foreach (Panel 图 in new[] { Panel_jccadht, Panel_htctzcad, Panel_jcht, Panelctht })
            {
                图.BackColor = Color.White;
                图.BorderStyle = BorderStyle.FixedSingle;
            }

            // 初值：代码不填的框用这些值，保存出的每行字段齐全
            Label_jclxcad.Text = "";
            kryptonLabel206.Text = "桩保护层：";
            kryptonLabel207.Text = "mm";
            kryptonLabel_jclx.Text = "";
            ComboBox_htgjpzjmid.Text = "25";
            ComboBox_tzzjhxgjszj.Text = "16";
            ComboBox_tzzjhxgjxzj.Text = "16";
            ComboBox_tzzjhxgjssl.Text = "3";
            ComboBox_tzzjhxgjxsl.Text = "3";
            TextBox_tzzjsxgjbj.Text = "3000";
            TextBox__tzzjsxgjjj.Text = "200";
            TextBox__tzzjsxgjsl.Text = "94";
            ComboBox_zbzqscad.Text = "2";
            ComboBox_zhntcad.Text = "C35";
            ComboBox_zjcad.Text = "1";
            TextBox_zmscad.Text = "22";
            TextBox_zzjslcad.Text = "20";
            ComboBox_zzjzjcad.Text = "25";
            TextBox_htzbhc.Text = "50";
            TextBox_fjfthd.Text = "0";
            TextBox_zcmzlsd.Text = "0";
            TextBox_cttmcxxs.Text = "0.3";
            TextBox_zdwy.Text = "10";
            TextBox_mscjyllz.Text = "500";
            TextBox_gjcgd.Text = "80";
            TextBox_gjcwj.Text = "4934";
            TextBox_gjcnj.Text = "4056";
            ComboBox_jshbslgjzj.Text = "32";
            Label_N1.Text = "96";
            TextBox_jstzsxgjkd.Text = "1100";
            ComboBox_jstzhxgj.Text = "20";
            ComboBox_jstzwcd6.Text = "28";
            ComboBox_httzhxgjzj.Text = "22";
            string[] 圈位置初值 = { "6500", "5639", "4875", "4115", "3335" };
            for (int i = 0; i < 圈位置.Length; i++) 圈位置[i].Text = 圈位置初值[i];
            TextBox_zbhc.Text = "50";
            ComboBox_zhntdj.Text = "C35";
            ComboBox_zzjzj.Text = "25";

            // 数字框只收数字：计算页用 textBox_KeyPress，绘图页用 tabControl_KeyPress
            数字框(new Control[] { kryptonPage4, kryptonPage5, kryptonPage6, kryptonPage9 }, textBox_KeyPress);
            数字框(new Control[] { kryptonPage1, kryptonPage2, kryptonPage3, kryptonPage8 }, tabControl_KeyPress);
            kryptonTextBox_gcmc.KeyPress -= textBox_KeyPress;

            // 事件
            this.Load += new EventHandler(this.Form_main_Load);
            kryptonNavigator_htsj.SelectedPageChanged += new EventHandler(this.kryptonNavigator_htsj_SelectedPageChanged);
            kryptonTextBox_htmssl.TextChanged += new EventHandler(this.kryptonTextBox_htmssl_TextChanged);
            CheckBox_tzhxgj3.CheckedChanged += new EventHandler(this.CheckBox_tzhxgj3_CheckedChanged);
            CheckBox_mdhxgj.CheckedChanged += new EventHandler(this.CheckBox_mdhxgj_CheckedChanged);
            CheckBox_mdgj.CheckedChanged += new EventHandler(this.CheckBox_mdgj_CheckedChanged);
            CheckBox_dbsxxtbz.CheckedChanged += new EventHandler(this.CheckBox_dbsxxtbz_CheckedChanged);
            CheckBox_tzzjsxhxgj.CheckedChanged += new EventHandler(this.CheckBox_tzzjsxhxgj_CheckedChanged);
            CheckBox_tzgqhntxhxgj.CheckedChanged += new EventHandler(this.CheckBox_tzgqhntxhxgj_CheckedChanged);
            kryptonComboBox_tun.SelectedIndexChanged += new EventHandler(this.kryptonComboBox_tun_SelectedIndexChanged);
            ComboBox_mdqs.SelectedIndexChanged += new EventHandler(this.ComboBox_mdqs_SelectedIndexChanged);
            ComboBox_zbzqscad.SelectedIndexChanged += new EventHandler(this.ComboBox_zbzqscad_SelectedIndexChanged);
            ComboBox_zbzqs.SelectedIndexChanged += new EventHandler(this.ComboBox_zbzqs_SelectedIndexChanged);
            ComboBox_zjcad.SelectedIndexChanged += new EventHandler(this.ComboBox_zjcad_SelectedIndexChanged);
            ComboBox_zjcad.TextChanged += new EventHandler(this.ComboBox_zjcad_TextChanged);
            ComboBox_zj.SelectedIndexChanged += new EventHandler(this.ComboBox_zj_SelectedIndexChanged);
            ComboBox_zj.TextChanged += new EventHandler(this.ComboBox_zj_TextChanged);
            DataGridView_zbzcad.CurrentCellDirtyStateChanged += new EventHandler(this.DataGridView_zbzcad_CurrentCellDirtyStateChanged);
            DataGridView_zbzcad.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_zbzcad_CellValueChanged);
            DataGridView_zbz.CurrentCellDirtyStateChanged += new EventHandler(this.DataGridView_zbz_CurrentCellDirtyStateChanged);
            DataGridView_zbz.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_zbz_CellValueChanged);
            DataGridView_mdgj.CurrentCellDirtyStateChanged += new EventHandler(this.DataGridView_mdgj_CurrentCellDirtyStateChanged);
            DataGridView_mdgj.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_mdgj_CellValueChanged);
            Button_dzhz.Click += new EventHandler(this.Button_dzhz_Click);
            TextBox_tzzjsxgjbj.TextChanged += new EventHandler(this.TextBox_tzzjsxgjbj_TextChanged);
            TextBox__tzzjsxgjjj.TextChanged += new EventHandler(this.TextBox__tzzjsxgjjj_TextChanged);
            TextBox_msmqsl.TextChanged += new EventHandler(this.TextBox_msmqsl_TextChanged);
            TextBox_jstzsxgjkd.TextChanged += new EventHandler(this.TextBox_jstzsxgjkd_TextChanged);
            TextBox_msnj.TextChanged += new EventHandler(this.TextBox_msnj_TextChanged);
            TextBox_mswj.TextChanged += new EventHandler(this.TextBox_mswj_TextChanged);
            TextBox_tzbhc.TextChanged += new EventHandler(this.TextBox_tzbhc_TextChanged);
            TextBox_dbbjr.TextChanged += new EventHandler(this.TextBox_dbbjr_TextChanged);
            TextBox_tzbjr2.TextChanged += new EventHandler(this.TextBox_tzbjr2_TextChanged);
            TextBox_dbbyH1.TextChanged += new EventHandler(this.TextBox_dbbyH1_TextChanged);
            TextBox_dbytH2.TextChanged += new EventHandler(this.TextBox_dbytH2_TextChanged);
            TextBox_tzH3.TextChanged += new EventHandler(this.TextBox_tzH3_TextChanged);
            TextBox_jcmsH4.TextChanged += new EventHandler(this.TextBox_jcmsH4_TextChanged);
            TextBox_htdbbj.TextChanged += new EventHandler(this.TextBox_htdbbj_TextChanged);
            textBox_httzbj.TextChanged += new EventHandler(this.textBox_httzbj_TextChanged);
            TextBox_htdbdg.TextChanged += new EventHandler(this.TextBox_htdbdg_TextChanged);
            TextBox_httzgd.TextChanged += new EventHandler(this.TextBox_httzgd_TextChanged);
            TextBox_htdbpg.TextChanged += new EventHandler(this.TextBox_htdbpg_TextChanged);
            TextBox_httzms.TextChanged += new EventHandler(this.TextBox_httzms_TextChanged);
            TextBox_dbbjr.MouseEnter += new EventHandler(this.TextBox_dbbjr_MouseEnter);
            TextBox_dbbyH1.MouseEnter += new EventHandler(this.TextBox_dbbyH1_MouseEnter);
            TextBox_tzH3.MouseEnter += new EventHandler(this.TextBox_tzH3_MouseEnter);
            TextBox_htdbbj.MouseEnter += new EventHandler(this.TextBox_htdbbj_MouseEnter);
            TextBox_htdbdg.MouseEnter += new EventHandler(this.TextBox_htdbdg_MouseEnter);
            TextBox_httzgd.MouseEnter += new EventHandler(this.TextBox_httzgd_MouseEnter);
            Panel_jccadht.MouseEnter += new EventHandler(this.Panel_jccadht_MouseEnter);

            // 窗体：导航器起初隐藏，由菜单选计算或绘图
            kryptonNavigator_htsj.Visible = false;
            Label_sm.Dock = DockStyle.Bottom;
            Label_sm.AutoSize = false;
            Label_sm.Height = 26;
            menuStrip1.Dock = DockStyle.Top;
            toolStrip1.Dock = DockStyle.Top;
            this.Controls.Add(kryptonNavigator_htsj);
            this.Controls.Add(Label_sm);
            this.Controls.Add(toolStrip1);
            this.Controls.Add(menuStrip1);
            this.MainMenuStrip = menuStrip1;
            this.ClientSize = new Size(1400, 860);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = BL.V_TFOD;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private KryptonButton Button_dzhz;

        /// <summary>菜单项；click 为空时只作下拉菜单</summary>
        private ToolStripMenuItem 菜单(string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            if (click != null) item.Click += click;
            return item;
        }

        private static void 列表(string[] items, params ComboBox[] boxes)
        {
            foreach (ComboBox c in boxes) c.Items.AddRange(items);
        }

        private static void 放(Control parent, Control c, int x, int y, int w, int h)
        {
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            parent.Controls.Add(c);
        }

        private static void 表(Control parent, DataGridView grid, int x, int y, int w, int h, params string[] headers)
        {
            放(parent, grid, x, y, w, h);
            grid.AllowUserToAddRows = false;
            // 行号画在行头，用行样式的字体
            grid.RowTemplate.DefaultCellStyle.Font = grid.Font;
            foreach (string s in headers) grid.Columns.Add("Column" + grid.Columns.Count, s);
        }

        /// <summary>
        /// 第 col 列第 row 行放一条输入：说明标签，再接一个或几个“输入框, 单位”对。
        /// 说明与单位可为字符串，也可为代码要用的标签控件。
        /// </summary>
        private static void 行(Control parent, int col, int row, object caption, params object[] boxUnits)
        {
            int x = 8 + col * 340, y = (parent is GroupBox ? 20 : 8) + row * 28;
            x += Math.Max(128, 标签(parent, caption, x, y + 3).PreferredWidth + 6);
            for (int i = 0; i < boxUnits.Length; i += 2)
            {
                Control box = (Control)boxUnits[i];
                放(parent, box, x, y, 70, 24);
                标签(parent, boxUnits[i + 1], x + 72, y + 3);
                x += 106 + (boxUnits[i + 1] is string && ((string)boxUnits[i + 1]).Length > 4 ? 36 : 0);
            }
        }

        private static Label 标签(Control parent, object text, int x, int y)
        {
            Label label = text as Label ?? new KryptonLabel { Text = (string)text };
            label.AutoSize = true;
            label.Location = new Point(x, y);
            parent.Controls.Add(label);
            return label;
        }

        /// <summary>这些页上的文本框只收数字</summary>
        private static void 数字框(Control[] pages, KeyPressEventHandler handler)
        {
            foreach (Control page in pages)
            {
                foreach (Control c in page.Controls)
                {
                    if (c is TextBox) c.KeyPress += handler;
                    if (c is GroupBox || c is Panel) 数字框(new[] { c }, handler);
                }
            }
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
        public bool _保存DAT_风电扩展基础()
        {
            // The lines are gathered first and written to the file only when all of them are
            // made, so a failed save leaves the previous file as it was.
            StringWriter SW = new StringWriter();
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
                    SW.WriteLine("  类型    h(m)   γ(kN/m³)   Es        c     φ     fak     ηb     ηd        ζa      ν");
                    SW.WriteLine("  土层    厚度    土重度  压缩模量  黏聚力 内摩角 承载力 宽度修正 深度系数  地震系数  泊松比");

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
                    SW.WriteLine("   土层    厚度    土重度       压缩   水平抗力   内摩角  承载力    侧阻力   端阻力  抗拔   侧阻力效应   端阻力效应   深度修正   负摩阻   液化折减");
                    SW.WriteLine("   类型     m     γ(kN/m³)     模量    系数m      φ      fak      qsik      qpk    系数    系数 ψsi    系数ψp     系数ηd    力系数     系数");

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

                File.WriteAllText(BL.CurrentFileName, SW.ToString(), Encoding.UTF8);
                SW.Close();
            }
            catch
            {
                MessageBox.Show("保存文件出错，请检查填写数据是否正确！", "保存基础计算数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SW.Close();
                return false;
            }
            this.Text = BL.V_TFOD + " - " + BL.TYPENAME + " - " + BL.CurrentFileName;
            return true;
        }
    }
}
