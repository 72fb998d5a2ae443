/*
 * Runs the main window of the foundation modeling helper. On load it restores a recent-files list
 * from Menu.ini into the File menu and creates a default settings file if none exists. Opening a
 * .cad file parses it one line at a time with ReadStr, fills the drawing-input controls, sets
 * BL.CADopen, BL.DAT_CAD and BL.DEDR, shows the drawing pages and redraws. Save and save-as branch
 * on BL.DEDR: they call either the .dat calculation writer or the .cad drawing writer. Save-as in
 * calculation mode also keeps Menu.ini and the menu entries in step. The BL fields set while
 * opening are the state that both save paths read later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace FDJC
{
    /// <summary>
    /// 风电机组基础建模辅助
    /// </summary>
    public partial class Form_main : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public Form_main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads, before any menu handler can run. It makes sure Menu.ini
        /// and the settings file named by BL.D_setname exist, so later code can open them without
        /// checking.
        /// </summary>
        private void Form_main_Load(object sender, EventArgs e)
        {
            ToolStripMenuItem subitem;

            // The trailing separator (a backslash on Windows) lets the file names below be appended
            // directly; under mono a trailing backslash would keep the CAD program from starting.
            BL.ProgramPath = Application.StartupPath + Path.DirectorySeparatorChar;

            // A missing Menu.ini is created empty. This matters because _另存 opens it with
            // FileMode.Open and would throw if the file were absent.
            if (!File.Exists(BL.ProgramPath + "Menu.ini"))
            {
                FileStream fs0 = new FileStream(BL.ProgramPath + "Menu.ini", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                StreamWriter sw0 = new StreamWriter(fs0, Encoding.UTF8);
                sw0.Close();
            }
            else
            {
                FileStream fs0 = new FileStream(BL.ProgramPath + "Menu.ini", FileMode.Open, FileAccess.Read, FileShare.None);
                StreamReader sr0 = new StreamReader(fs0, Encoding.UTF8);

                // i never changes, so every recent-file line is inserted at index 9 of the File
                // menu. Each new insert pushes the earlier ones down. For a file holding A, B, C
                // the menu shows C, B, A starting at index 9.
                int i = 9;
                while (sr0.Peek() >= 0)
                {
                    // Each whole line of Menu.ini becomes the menu text as it is, with no check
                    // that the path still exists.
                    subitem = new ToolStripMenuItem(sr0.ReadLine());
                    subitem.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    this.文件ToolStripMenuItem.DropDownItems.Insert(i, subitem);
                    // Every restored entry is routed to the shared menuitem_Click handler.
                    subitem.Click += new EventHandler(menuitem_Click);
                }
                sr0.Close();
            }

            // The settings file is written only when absent, so values a user has already changed
            // are never overwritten here.
            string tmp_filename = BL.ProgramPath + BL.D_setname;
            if (!File.Exists(tmp_filename))
            {
                FileStream fs0 = new FileStream(tmp_filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                StreamWriter sw0 = new StreamWriter(fs0, Encoding.UTF8);

                // Writes three lines: a leading "0", the default path of a CAD executable, and a
                // drawing template in the program folder. Other code is expected to read them back
                // in this order.
                try
                {
                    sw0.WriteLine("0");
                    sw0.WriteLine(@"C:\Program Files\AutoCAD 2004\acad.exe");
                    sw0.WriteLine(BL.ProgramPath + "TK_1_H.dwg");
                }
                catch
                {
                    // If writing fails, the partly written file is closed and loading stops early.
                    // The file then stays on disk with whatever was written before the error.
                    MessageBox.Show("写D_Set文件出错", "架空输电线路风电基础", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sw0.Close();
                    return;
                }
                sw0.Close();
            }
        }

        private void 打开绘图数据文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _打开CAD();
            
        }
        /// <summary>
        /// Lets the user pick a .cad drawing-data file and parses it in a fixed line order into the
        /// drawing tab's controls. On success it marks drawing mode as open and redraws. Any format
        /// error closes the reader and returns with BL.CADopen left false.
        /// </summary>
        public void _打开CAD()
        {
            // One ReadStr instance serves every line. After each DealString call, result holds
            // that line's fields, and the return value is used as the field count.
            ReadStr rdstr = new ReadStr();
            openFileDialog_Sou.Filter = "文本文件(*.cad)|*.cad";
            // The dialog starts from the last opened base name and folder, so repeated opens
            // return to the same place.
            openFileDialog_Sou.FileName = BL.Mfile;
            openFileDialog_Sou.CheckFileExists = true;
            openFileDialog_Sou.CheckPathExists = true;
            openFileDialog_Sou.Title = "打开绘图数据文件";
            openFileDialog_Sou.DefaultExt = "cad";
            openFileDialog_Sou.InitialDirectory = BL.CurrentWorkPath;

            if (openFileDialog_Sou.ShowDialog() == DialogResult.OK)
            {
                string laststr;
                string Currentfilename = openFileDialog_Sou.FileName;
                BL.CurrentFileName = openFileDialog_Sou.FileName;
                // Splits the chosen path at the last backslash. For example, D:\work\A1.cad gives
                // Mfile "A1.cad", which is trimmed to "A1" by dropping the last four characters,
                // and CurrentWorkPath "D:\work\" keeps the trailing backslash.
                BL.Mfile = Currentfilename.Remove(0, Currentfilename.LastIndexOf(@"\") + 1);
                BL.Mfile = BL.Mfile.Remove(BL.Mfile.Length - 4);
                BL.CurrentWorkPath = openFileDialog_Sou.FileName.Substring(0, openFileDialog_Sou.FileName.LastIndexOf(@"\") + 1);

                FileStream fs = new FileStream(BL.CurrentFileName, FileMode.Open, FileAccess.Read, FileShare.None);
                StreamReader sr = new StreamReader(fs, Encoding.UTF8);

                // Cleared before parsing so that any early return or exception leaves drawing mode
                // marked as not open.
                BL.CADopen = false;
                try
                {
                    int tmp_n;
                    // The first line must carry the tag TYPE in its first field. Otherwise the
                    // file is rejected below.
                    tmp_n = rdstr.DealString(sr.ReadLine());
                    BL.WORKNAME = rdstr.result[0];
                    tmp_n = rdstr.DealString(sr.ReadLine());
                    BL.jctypecad = rdstr.result[0];
                    // A second line with three fields carries a version tag in its third field.
                    // Shorter lines fall back to "V2022". That fallback never equals "v202302", so
                    // such files take the older-format branches further down.
                    if (tmp_n == 3)
                    { laststr = rdstr.result[2]; }
                    else
                    { laststr = "V2022"; }

                    if (BL.WORKNAME != "TYPE")
                    {
                        MessageBox.Show("打开的不是基础文件数据，请核对！", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sr.Close();
                        return;
                    }
                    // Codes 1000 and 1001 are folded into 605 and 606, so all later checks,
                    // including the one before pile drawing, only need to test those two values.
                    if (BL.jctypecad == "1000")
                    {
                        BL.jctypecad = "605";
                    }
                    if (BL.jctypecad == "1001")
                    {
                        BL.jctypecad = "606";
                    }

                    if (BL.jctypecad == "605")
                    {
                        Label_jclxcad.Text = "风电扩展基础";
                    }
                    else if (BL.jctypecad == "606")
                    {
                        Label_jclxcad.Text = "风电承台桩基础";
                    }
                    else
                    {
                        MessageBox.Show("打开的不是风电基础文件数据，请核对！", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sr.Close();
                        return;
                    }
                    // Called only once the type code is known, and before any field is filled.
                    _基础绘图设置();

                    // DESI section. The first line read here is skipped, as is the first read of
                    // each later section. Any exception, such as a line with too few fields, lands
                    // in the DESI error message.
                    try
                    {
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonComboBox_htjchntdj.Text = rdstr.result[0];
                        kryptonComboBox_htdchntdj.Text = rdstr.result[1];
                        kryptonComboBox_htgqgjhntdj.Text = rdstr.result[2];
                        kryptonComboBox_htgjdj.Text = rdstr.result[3];
                        kryptonTextBox_htdcwsk.Text = rdstr.result[4];
                        kryptonTextBox_htdcg.Text = rdstr.result[5];

                        // In these reinforcement rows field 0 is not used; the diameter and count
                        // come from fields 1 and 2.
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonComboBox_htdbxbjx1zj.Text = rdstr.result[1];
                        kryptonTextBox_htdbxbjx1sl.Text = rdstr.result[2];

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonComboBox_htdbxbjx2zj.Text = rdstr.result[1];
                        kryptonTextBox_htdbxbjx2sl.Text = rdstr.result[2];

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonComboBox_htdbsbjx1zj.Text = rdstr.result[1];
                        kryptonTextBox_htdbsbjx1sl.Text = rdstr.result[2];

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonComboBox_htdbsbjx2zj.Text = rdstr.result[1];
                        kryptonTextBox_htdbsbjx2sl.Text = rdstr.result[2];

                        // The field count of this line decides below whether the optional radius
                        // and flag fields at positions 9 and 10 exist.
                        int tmp_n2 = rdstr.DealString(sr.ReadLine());
                        ComboBox_htdbsxhxzj1.Text = rdstr.result[1];
                        TextBox_dbsxhxjj1.Text = rdstr.result[2];
                        TextBox_dbsxhxkd1.Text = rdstr.result[3];
                        ComboBox_htdbsxhxzj2.Text = rdstr.result[4];
                        TextBox_dbsxhxjj2.Text = rdstr.result[5];
                        TextBox_dbsxhxkd2.Text = rdstr.result[6];
                        ComboBox_htdbsxhxzj3.Text = rdstr.result[7];
                        TextBox_dbsxhxjj3.Text = rdstr.result[8];

                        // With 11 fields, flag "0" enables the radius entry and loads it from
                        // field 9 with the checkbox cleared. Any other flag, or a line with fewer
                        // fields, disables the group and checks the box.
                        if (tmp_n2 == 11)
                        {
                            if (rdstr.result[10] == "0")
                            {
                                kryptonGroupBox23.Enabled = true;
                                TextBox_dbsxhxqsbj.Enabled = true;
                                TextBox_dbsxhxqsbj.Text = rdstr.result[9];
                                CheckBox_dbsxxtbz.Checked = false;
                            }
                            else
                            {
                                kryptonGroupBox23.Enabled = false;
                                TextBox_dbsxhxqsbj.Enabled = false;
                                CheckBox_dbsxxtbz.Checked = true;
                            }
                        }
                        else
                        {
                            kryptonGroupBox23.Enabled = false;
                            TextBox_dbsxhxqsbj.Enabled = false;
                            CheckBox_dbsxxtbz.Checked = true;
                        }

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        ComboBox_htdbsxhxzj11.Text = rdstr.result[1];
                        TextBox_dbsxhxjj11.Text = rdstr.result[2];
                        TextBox_dbsxhxkd11.Text = rdstr.result[3];
                        ComboBox_htdbsxhxzj21.Text = rdstr.result[4];
                        TextBox_dbsxhxjj21.Text = rdstr.result[5];
                        TextBox_dbsxhxkd21.Text = rdstr.result[6];
                        ComboBox_htdbsxhxzj31.Text = rdstr.result[7];
                        TextBox_dbsxhxjj31.Text = rdstr.result[8];

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonComboBox_htdbdbhxzj.Text = rdstr.result[1];
                        kryptonTextBox_htdbdbhxsl.Text = rdstr.result[2];

                        // A first field of "zd" only ticks the checkbox. Any other value is taken
                        // as a row count in field 1, followed by that many extra lines in the
                        // file.
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonComboBox_htmdgjzj.Text = rdstr.result[3];
                        if (rdstr.result[0] == "zd")
                        {
                            CheckBox_mdgj.Checked = true;
                        }
                        else
                        {
                            CheckBox_mdgj.Checked = false;
                            // Convert.ToInt32 throws on a non-numeric count, which the DESI catch
                            // reports.
                            BL.Mdqs_N = Convert.ToInt32(rdstr.result[1]);
                            ComboBox_mdqs.Text = rdstr.result[1];
                            DataGridView_mdgj.Rows.Clear();
                            // Rows.Add(n) adds n empty rows, and each following line fills the
                            // first three cells of one row. For example, a count of "4" consumes
                            // the next four lines, so a wrong count shifts every later read.
                            DataGridView_mdgj.Rows.Add(BL.Mdqs_N);
                            for (int i = 0; i < BL.Mdqs_N; i++)
                            {
                                tmp_n = rdstr.DealString(sr.ReadLine());
                                for (int j = 0; j < 3; j++)
                                {
                                    DataGridView_mdgj.Rows[i].Cells[j].Value = rdstr.result[j];//加数据
                                }
                            }
                            // The row-painting handler is attached here. Sorting is turned off on
                            // every column so the rows keep the order they had in the file.
                            DataGridView_mdgj.RowPostPaint += new DataGridViewRowPostPaintEventHandler(RowPostPaint);
                            for (int i = 0; i < DataGridView_mdgj.Columns.Count; i++)
                            {
                                DataGridView_mdgj.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                        }

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        // The checkbox and the enabled state of the group both follow the same "1"
                        // flag. The diameter and spacing are loaded only when the flag is "1".
                        CheckBox_mdhxgj.Checked = rdstr.result[0] == "1";
                        if (rdstr.result[0] == "1")
                        {
                            GroupBox_mdhx.Enabled = true;
                            kryptonComboBox_htmdhxzj.Text = rdstr.result[2];
                            kryptonTextBox_htmdhxjj.Text = rdstr.result[3];
                        }
                        else
                        {
                            GroupBox_mdhx.Enabled = false;
                        }

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        // Tags TZHX3 and TZHX5 select the three-layer layout: the width box and
                        // the second outer spacing are enabled and the middle spacing is disabled.
                        // Any other tag selects the two-layer layout with the reverse settings.
                        if (rdstr.result[0] == "TZHX3" || rdstr.result[0] == "TZHX5")
                        {
                            CheckBox_tzhxgj3.Checked = true;
                            kryptonTextBox_httzsxgjkd.Enabled = true;
                            kryptonTextBox_hthbncgjmsjj.Enabled = false;
                            kryptonTextBox_hthbwcgjjj2.Enabled = true;
                            
                            GroupBox_tzsx.Enabled = true;
                            try
                            {
                                // The image paths are relative, so they resolve against the
                                // process's current directory rather than BL.ProgramPath. A
                                // missing or unreadable image leaves the picture unchanged because
                                // the catch is empty.
                                if (File.Exists("hxgj3.png"))
                                {
                                    pictureBox_tzhxgj.Image = Image.FromFile("hxgj3.png");
                                }
                            }
                            catch{}
                        }
                        else
                        {
                            CheckBox_tzhxgj3.Checked = false;
                            kryptonTextBox_httzsxgjkd.Enabled = false;
                            kryptonTextBox_hthbncgjmsjj.Enabled = true;
                            kryptonTextBox_hthbwcgjjj2.Enabled = false;

                            GroupBox_tzsx.Enabled = true; 
                            try
                            {
                                pictureBox_tzhxgj.Image = Image.FromFile("hxgj2.png");
                            }
                            catch{}
                        }

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonComboBox_hbwcgjzj.Text = rdstr.result[1];
                        kryptonTextBox_hthbwcgjjj.Text = rdstr.result[2];
                        kryptonTextBox_hthbwcgjjj2.Text = rdstr.result[3];

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        ComboBox_hthbncgjzj.Text = rdstr.result[1];
                        kryptonTextBox_hthbncgjjjup.Text = rdstr.result[2];
                        kryptonComboBox_hthbncgjbzup.Text = rdstr.result[3];
                        kryptonTextBox_hthbncgjjjdown.Text = rdstr.result[4];
                        kryptonComboBox_hthbncgjbzdown.Text = rdstr.result[5];
                        kryptonTextBox_hthbncgjjjmid.Text = rdstr.result[6];
                        kryptonTextBox_hthbncgjmsjj.Text = rdstr.result[7];

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonComboBox_htsxbmhxgjzj.Text = rdstr.result[1];
                        kryptonTextBox_htsxbmhxgjjj.Text = rdstr.result[2];

                        tmp_n = rdstr.DealString(sr.ReadLine());
                        ComboBox_hthbslgjzj.Text = rdstr.result[1];
                        ComboBox_hthbsl2gjzj.Text = rdstr.result[2];
                        kryptonTextBox_httzsxgjkd.Text = rdstr.result[3];
                        // A three-field line supplies a separate second diameter in field 2.
                        // Otherwise the second diameter repeats the first.
                        int tmp_n3 = rdstr.DealString(sr.ReadLine());
                        ComboBox_hthbljjzj.Text = rdstr.result[1];
                        if (tmp_n3 == 3)
                        {
                            ComboBox_hthbljjzjzj.Text = rdstr.result[2];
                        }
                        else
                        {
                            ComboBox_hthbljjzjzj.Text = rdstr.result[1];
                        }
                        // A five-field line supplies middle and lower diameters and a spacing.
                        // Shorter lines copy the first diameter into both and use a spacing of
                        // 200.
                        int tmp_n4 = rdstr.DealString(sr.ReadLine());
                        ComboBox_htgjpzj.Text = rdstr.result[1];
                        if (tmp_n4 == 5)
                        {
                            ComboBox_htgjpzjmid.Text = rdstr.result[2];
                            ComboBox_htgjpzjdown.Text = rdstr.result[3];
                            kryptonTextBox_htgjpjj.Text = rdstr.result[4];
                        }
                        else
                        {
                            ComboBox_htgjpzjmid.Text = rdstr.result[1];
                            ComboBox_htgjpzjdown.Text = rdstr.result[1];
                            kryptonTextBox_htgjpjj.Text = "200";
                        }
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        // Only files tagged v202302 use the line just read as an on/off flag. When
                        // that flag is "1", two more lines follow, so these files have extra lines
                        // that the older format lacks.
                        if (laststr == "v202302")
                        {
                            if (rdstr.result[1] == "1")
                            {
                                CheckBox_tzzjsxhxgj.Checked = true;
                               
                                kryptonGroupBox25.Enabled = true;
                                tmp_n = rdstr.DealString(sr.ReadLine());
                                ComboBox_tzzjsxgjzj.Text = rdstr.result[1];
                                TextBox_tzzjsxgjbj.Text = rdstr.result[2];
                                TextBox__tzzjsxgjjj.Text = rdstr.result[3];
                                TextBox__tzzjsxgjsl.Text = rdstr.result[4];
                                tmp_n = rdstr.DealString(sr.ReadLine());
                                ComboBox_tzzjhxgjzj.Text = rdstr.result[1];
                                ComboBox_tzzjhxgjszj.Text = rdstr.result[2];
                                ComboBox_tzzjhxgjxzj.Text = rdstr.result[3];
                                ComboBox_tzzjhxgjssl.Text = rdstr.result[4];
                                ComboBox_tzzjhxgjxsl.Text = rdstr.result[5];

                            }
                            else
                            {
                                CheckBox_tzzjsxhxgj.Checked = false;
                                kryptonGroupBox25.Enabled = false;
                            }

                            // This further flag line is also present only in v202302 files. The
                            // diameter in field 2 is loaded whether or not the option is enabled.
                            tmp_n = rdstr.DealString(sr.ReadLine());
                            if (rdstr.result[1] == "1")
                            {
                                CheckBox_tzgqhntxhxgj.Checked = true;
                                kryptonGroupBox26.Enabled = true;
                                ComboBox_tzgqhntxhxgjzj.Text = rdstr.result[2];
                            }
                            else
                            {
                                CheckBox_tzgqhntxhxgj.Checked = false;
                                kryptonGroupBox26.Enabled = false;
                                ComboBox_tzgqhntxhxgjzj.Text = rdstr.result[2];
                            }
                        }
                        else
                        {
                            // Older files have no flags for these two options, so both are ticked
                            // by default.
                            CheckBox_tzgqhntxhxgj.Checked = true;
                            CheckBox_tzzjsxhxgj.Checked = true;
                        }
                        // The last DESI line supplies the thickness values from fields 1 to 3.
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonTextBox_htthick45.Text = rdstr.result[1];
                        kryptonTextBox_htthick45.Text = rdstr.result[2];
                        kryptonTextBox_htthick70.Text = rdstr.result[3];
                    }
                    catch
                    {
                        MessageBox.Show("基础文件 " + BL.CurrentFileName + " 中DESI数据有误，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sr.Close();
                        return;
                    }
                    // Size section. As before, the first line is skipped. The pile data that
                    // follows exists only for type 606.
                    try
                    {
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        textBox_httzbj.Text = rdstr.result[0];
                        TextBox_htdbbj.Text = rdstr.result[1];
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        TextBox_httzgd.Text = rdstr.result[0];
                        TextBox_htdbpg.Text = rdstr.result[1];
                        TextBox_htdbdg.Text = rdstr.result[2];
                        TextBox_httzms.Text = rdstr.result[3];
                        // For the 606 type, one line gives the pile layout values. Its first field
                        // is also the number of pile rows that follow.
                        if (BL.jctypecad == "606")
                        {
                            tmp_n = rdstr.DealString(sr.ReadLine());
                            ComboBox_zbzqscad.Text = rdstr.result[0];
                            ComboBox_zhntcad.Text = rdstr.result[1];
                            ComboBox_zjcad.Text = rdstr.result[2];
                            TextBox_zmscad.Text = rdstr.result[3];

                            // As with the other grid, the count in field 0 decides how many
                            // following lines are read as three-cell rows.
                            BL.CTZBZ_N = Convert.ToInt32(rdstr.result[0]);

                            DataGridView_zbzcad.Rows.Clear();
                            DataGridView_zbzcad.Rows.Add(BL.CTZBZ_N);
                            for (int i = 0; i < BL.CTZBZ_N; i++)
                            {
                                tmp_n = rdstr.DealString(sr.ReadLine());
                                for (int j = 0; j < 3; j++)
                                {
                                    DataGridView_zbzcad.Rows[i].Cells[j].Value = rdstr.result[j];//加数据
                                }
                            }
                            DataGridView_zbzcad.RowPostPaint += new DataGridViewRowPostPaintEventHandler(RowPostPaint);
                            for (int i = 0; i < DataGridView_zbzcad.Columns.Count; i++)
                            {
                                DataGridView_zbzcad.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }

                            // Closing line of the pile data: count, diameter and a further size
                            // value from fields 1 to 3.
                            tmp_n = rdstr.DealString(sr.ReadLine());
                            TextBox_zzjslcad.Text = rdstr.result[1];
                            ComboBox_zzjzjcad.Text = rdstr.result[2];
                            TextBox_htzbhc.Text = rdstr.result[3];
                        }
                    }
                    catch
                    {
                        MessageBox.Show("基础文件 " + BL.CurrentFileName + " 中size数据有误，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sr.Close();
                        return;
                    }

                    // Anchor bolt section. Field 2 of the top and bottom plate lines is not used,
                    // and the two lines read just after those plates are skipped completely.
                    try
                    {
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonComboBox_htmsdj.Text = rdstr.result[0];
                        kryptonTextBox_htmssl.Text = rdstr.result[1];
                        kryptonComboBox_htmszj.Text = rdstr.result[2];
                        kryptonComboBox_htmsqs.Text = rdstr.result[3];
                        
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonTextBox_htnlxyzj.Text = rdstr.result[0];
                        kryptonTextBox_htwlxyzj.Text = rdstr.result[1];
                        
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonTextBox_htsmbnj.Text = rdstr.result[0];
                        kryptonTextBox_htsmbwj.Text = rdstr.result[1];
                        kryptonTextBox_htsmbhd.Text = rdstr.result[3];
                        
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonTextBox_htxmbnj.Text = rdstr.result[0];
                        kryptonTextBox_htxmbwj.Text = rdstr.result[1];
                        kryptonTextBox_htxmbhd.Text = rdstr.result[3];
                        
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonTextBox_htmslt.Text = rdstr.result[1];
                        kryptonTextBox_htmsdbcd.Text = rdstr.result[2];
                        
                        tmp_n = rdstr.DealString(sr.ReadLine());
                        kryptonTextBox_htgqhntgd.Text = rdstr.result[1];
                        // The position value exists only in v202302 files. Older files get the
                        // default "内嵌".
                        if (laststr == "v202302")
                        {
                            ComboBox_htgqwz.Text = rdstr.result[2];
                        }
                        else
                        {
                            ComboBox_htgqwz.Text = "内嵌";
                        }
                    }
                    catch
                    {
                        MessageBox.Show("基础文件 " + BL.CurrentFileName + " 中地脚螺栓数据有误，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sr.Close();
                        return;
                    }
                    sr.Close();

                    // Reached only when all three sections parsed. It sets the flags that _保存 and
                    // _另存 test: DAT_CAD "CAD" and DEDR "设计绘图".
                    BL.CADopen = true;
                    BL.DAT_CAD = "CAD";
                    kryptonNavigator_htsj.Visible = true;
                    kryptonPage1.Visible = true;
                    kryptonPage2.Visible = true;
                    kryptonPage3.Visible = true;
                    // Drawing mode shows pages 1, 2, 3 and 8 and hides the rest, then selects the
                    // first page.
                    kryptonPage4.Visible = false;
                    kryptonPage5.Visible = false;
                    kryptonPage6.Visible = false;
                    kryptonPage7.Visible = false;
                    kryptonPage8.Visible = true;
                    kryptonPage9.Visible = false;
                    kryptonNavigator_htsj.SelectedIndex = 0;
                    BL.DEDR = "设计绘图";
                    this.Text = BL.V_TFOD + " - " + BL.CurrentFileName;

                    // Drawing runs inside the outer try, so an exception during drawing is
                    // reported with the 图形参数 message. By then the reader is already closed and
                    // BL.CADopen is already true.
                    _基础cad绘图();
                    if (BL.jctypecad == "606")
                    { _承台桩布置cad绘图(); }
                }
                catch
                {
                    // Catches failures outside the inner sections, such as a missing first or
                    // second line or a drawing error.
                    MessageBox.Show("基础文件 " + BL.CurrentFileName + " 中图形参数数据有误，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Does nothing until a file has been opened and the data navigator is visible.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (kryptonNavigator_htsj.Visible)
            {
                _保存();
            }
        }

        /// <summary>
        /// Uses the same guard as save: nothing happens until the data navigator is visible.
        /// </summary>
        private void 另存为ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (kryptonNavigator_htsj.Visible)
            {
                _另存();
            }
        }

        /// <summary>
        /// Saves to the current file, choosing the writer by BL.DEDR. Calculation mode writes .dat
        /// and drawing mode writes .cad. Any other mode value does nothing.
        /// </summary>
        public void _保存()
        {
            if (BL.DEDR == "设计计算")
            {
                // "新建文件dat" marks a calculation file that has never been saved, so the user is
                // asked for a name first. Cancelling the dialog saves nothing.
                if (BL.CurrentFileName == "新建文件dat")
                {
                    saveFileDialog_Sou.Filter = "文本文件(*.dat)|*.dat";
                    saveFileDialog_Sou.Title = "保存数据";
                    saveFileDialog_Sou.FileName = BL.Mfile;
                    saveFileDialog_Sou.DefaultExt = "dat";
                    if (saveFileDialog_Sou.ShowDialog() == DialogResult.OK)
                    {
                        BL.CurrentFileName = saveFileDialog_Sou.FileName;
                        // The same path split as when opening: base name with the four-character
                        // extension removed. Unlike save-as, CurrentWorkPath is not updated here.
                        BL.Mfile = BL.CurrentFileName.Remove(0, BL.CurrentFileName.LastIndexOf(@"\") + 1);
                        BL.Mfile = BL.Mfile.Remove(BL.Mfile.Length - 4);

                        _保存DAT_风电扩展基础();
                    }
                }
                else
                {
                    _保存DAT_风电扩展基础();
                }
            }
            else if (BL.DEDR == "设计绘图")
            {
                // The .cad writer runs only after a successful open has set DAT_CAD to "CAD".
                if (kryptonNavigator_htsj.Visible && BL.DAT_CAD == "CAD")
                {
                    _保存CAD_风电扩展基础();
                }
            }
        }

        /// <summary>
        /// Always asks for a new name before saving. In calculation mode it also records the new
        /// path in Menu.ini and at the top of the recent-files menu, keeping at most ten entries.
        /// </summary>
        public void _另存()
        {
            if (BL.DEDR == "设计计算")
            {
                // Menu.ini is read whole into this array. menu_k ends up as the number of lines
                // read.
                string[] tmp = new string[12];
                bool alreadyListed = false;

                // Relies on Form_main_Load having created Menu.ini. Otherwise this open throws.
                FileStream fs0 = new FileStream(BL.ProgramPath + "Menu.ini", FileMode.Open, FileAccess.Read, FileShare.None);
                StreamReader sr0 = new StreamReader(fs0, Encoding.UTF8);
                int menu_k = 0;
                while (sr0.Peek() >= 0)
                {
                    tmp[menu_k] = sr0.ReadLine();
                    menu_k += 1;
                }
                sr0.Close();

                saveFileDialog_Sou.Filter = "文本文件(*.dat)|*.dat";
                saveFileDialog_Sou.Title = "保存计算数据";

                saveFileDialog_Sou.FileName = BL.Mfile;
                saveFileDialog_Sou.DefaultExt = "dat";

                if (saveFileDialog_Sou.ShowDialog() == DialogResult.OK)
                {
                    BL.CurrentFileName = saveFileDialog_Sou.FileName;
                    // The folder keeps its trailing backslash, so later dialogs and file names can
                    // be joined to it directly.
                    BL.CurrentWorkPath = saveFileDialog_Sou.FileName.Substring(0, saveFileDialog_Sou.FileName.LastIndexOf(@"\") + 1);
                    BL.Mfile = BL.CurrentFileName.Remove(0, BL.CurrentFileName.LastIndexOf(@"\") + 1);
                    BL.Mfile = BL.Mfile.Remove(BL.Mfile.Length - 4);

                    _保存DAT_风电扩展基础();

                    // An exact string comparison, so the same file spelled with different letter
                    // case counts as a new entry.
                    alreadyListed = false;
                    for (int i = 0; i < menu_k; i++)
                    {
                        if (tmp[i] == BL.CurrentFileName)
                        {
                            alreadyListed = true;
                            break;
                        }
                    }
                    if (!alreadyListed)
                    {
                        FileStream fs = new FileStream(BL.ProgramPath + "Menu.ini", FileMode.Create, FileAccess.Write, FileShare.None);
                        StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                        // The new path goes into the slot after the last line read, and Menu.ini
                        // is rewritten from scratch.
                        tmp[menu_k] = BL.CurrentFileName;
                        // With ten entries already, writing starts at tmp[1], which drops the
                        // oldest line. For example, old lines L0..L9 plus the new N give L1..L9,
                        // N.
                        if (menu_k == 10)
                        {
                            for (int i = 1; i <= menu_k; i++)
                            {
                                sw.WriteLine(tmp[i]);
                            }
                            ToolStripMenuItem subitem = new ToolStripMenuItem(BL.CurrentFileName);
                            subitem.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                            this.文件ToolStripMenuItem.DropDownItems.Insert(9, subitem);
                            // When the menu holds the ten entries loaded from Menu.ini, at indexes
                            // 9 to 18 with L0 last, inserting N at 9 pushes L0 to index 19.
                            // Removing index 19 therefore drops the same entry that was dropped
                            // from the file.
                            this.文件ToolStripMenuItem.DropDownItems.RemoveAt(19);
                            subitem.Click += new EventHandler(menuitem_Click);
                        }
                        else
                        {
                            // With fewer than ten entries, all old lines plus the new one are
                            // written and one menu item is added at the top.
                            for (int i = 0; i <= menu_k; i++)
                            {
                                sw.WriteLine(tmp[i]);
                            }
                            ToolStripMenuItem subitem = new ToolStripMenuItem(BL.CurrentFileName);
                            subitem.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                            this.文件ToolStripMenuItem.DropDownItems.Insert(9, subitem);
                            subitem.Click += new EventHandler(menuitem_Click);
                        }
                        // The writer is flushed and closed only on this branch. When the path is
                        // already listed, Menu.ini is left unchanged.
                        sw.Flush();
                        sw.Close();
                    }
                }
            }
            else if (BL.DEDR == "设计绘图")
            {
                // Drawing mode saves under the new name but does not touch Menu.ini or the
                // recent-files menu.
                saveFileDialog_Sou.Filter = "文本文件(*.cad)|*.cad";
                saveFileDialog_Sou.Title = "保存绘图数据";
                saveFileDialog_Sou.FileName = BL.Mfile;
                saveFileDialog_Sou.DefaultExt = "cad";

                if (saveFileDialog_Sou.ShowDialog() == DialogResult.OK)
                {
                    BL.CurrentFileName = saveFileDialog_Sou.FileName;
                    BL.CurrentWorkPath = saveFileDialog_Sou.FileName.Substring(0, saveFileDialog_Sou.FileName.LastIndexOf(@"\") + 1);
                    BL.Mfile = BL.CurrentFileName.Remove(0, BL.CurrentFileName.LastIndexOf(@"\") + 1);
                    BL.Mfile = BL.Mfile.Remove(BL.Mfile.Length - 4);

                    if (kryptonNavigator_htsj.Visible && BL.DAT_CAD == "CAD")
                    {
                        _保存CAD_风电扩展基础();
                    }
                }
            }

        }
    }
    
}
