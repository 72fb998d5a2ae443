/*
 * Resets the main form to a new DAT project filled with default values, and opens an existing .dat
 * file. The new-project path fills the six-row load table, then picks soil-table and input
 * defaults by the code in BL.jctypedat ("605" or "606"), runs _基础计算设置 and shows the input pages.
 * The open path asks for a .dat file and checks that its second line is "TYPE". It then hands over
 * to _打开DAT2, which reads the type code from the third line and calls _打开DAT_风电扩展基础 for four known
 * codes. Last, it adds the file to a recent-files list kept both in Menu.ini and in the File menu.
 * The two paths share state through static BL fields: CurrentFileName, Mfile, CurrentWorkPath,
 * jctypedat and DATopen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace FDJC
{
    public partial class Form_main : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Builds a fresh unsaved project. BL.jctypedat must already hold the foundation code
        /// before this call, because it picks which tables are filled and whether kryptonPage9 is
        /// shown. For any code other than "605" or "606", only the load table gets defaults and
        /// kryptonPage9 stays hidden.
        /// </summary>
        public void _新建DAT文件_风电基础()
        {
            // CurrentFileName is a placeholder that is not a real path, so it shows in the title
            // bar. Mfile later becomes the default file name in the open dialog.
            BL.CurrentFileName = "新建文件dat";
            BL.Mfile = "新建文件";
            BL.DAT_CAD = "DAT";
            ComboBox_gqgjwz.Text = "外露";
            // Clearing the rows before adding six keeps the table at exactly six rows, however
            // often a new project is started.
            dataGridView_hz.Rows.Clear();
            dataGridView_hz.Rows.Add(6);
            // Each load row puts a fixed case name in column 0, locked with ReadOnly, followed by
            // six editable numeric strings in columns 1 to 6. Rows 0 to 5 are normal, extreme,
            // frequent seismic, rare seismic, and the fatigue upper and lower limits.
            dataGridView_hz.Rows[0].Cells[0].Value = "正常运行荷载工况";
            dataGridView_hz.Rows[0].Cells[0].ReadOnly = true;
            dataGridView_hz.Rows[0].Cells[1].Value = "731";
            dataGridView_hz.Rows[0].Cells[2].Value = "0";
            dataGridView_hz.Rows[0].Cells[3].Value = "3694";
            dataGridView_hz.Rows[0].Cells[4].Value = "63343";
            dataGridView_hz.Rows[0].Cells[5].Value = "0";
            dataGridView_hz.Rows[0].Cells[6].Value = "700";
            dataGridView_hz.Rows[1].Cells[0].Value = "极端荷载工况";
            dataGridView_hz.Rows[1].Cells[0].ReadOnly = true;
            dataGridView_hz.Rows[1].Cells[1].Value = "935";
            dataGridView_hz.Rows[1].Cells[2].Value = "0";
            dataGridView_hz.Rows[1].Cells[3].Value = "3700";
            dataGridView_hz.Rows[1].Cells[4].Value = "92688";
            dataGridView_hz.Rows[1].Cells[5].Value = "0";
            dataGridView_hz.Rows[1].Cells[6].Value = "656";
            dataGridView_hz.Rows[2].Cells[0].Value = "多遇地震工况";
            dataGridView_hz.Rows[2].Cells[0].ReadOnly = true;
            dataGridView_hz.Rows[2].Cells[1].Value = "836";
            dataGridView_hz.Rows[2].Cells[2].Value = "0";
            dataGridView_hz.Rows[2].Cells[3].Value = "3657";
            dataGridView_hz.Rows[2].Cells[4].Value = "68866";
            dataGridView_hz.Rows[2].Cells[5].Value = "0";
            dataGridView_hz.Rows[2].Cells[6].Value = "700";
            dataGridView_hz.Rows[3].Cells[0].Value = "罕遇地震工况";
            dataGridView_hz.Rows[3].Cells[0].ReadOnly = true;
            dataGridView_hz.Rows[3].Cells[1].Value = "1018";
            dataGridView_hz.Rows[3].Cells[2].Value = "0";
            dataGridView_hz.Rows[3].Cells[3].Value = "3474";
            dataGridView_hz.Rows[3].Cells[4].Value = "96284";
            dataGridView_hz.Rows[3].Cells[5].Value = "0";
            dataGridView_hz.Rows[3].Cells[6].Value = "700";
            dataGridView_hz.Rows[4].Cells[0].Value = "疲劳荷载工况上限";
            dataGridView_hz.Rows[4].Cells[0].ReadOnly = true;
            dataGridView_hz.Rows[4].Cells[1].Value = "486";
            dataGridView_hz.Rows[4].Cells[2].Value = "96";
            dataGridView_hz.Rows[4].Cells[3].Value = "4153";
            dataGridView_hz.Rows[4].Cells[4].Value = "9972";
            dataGridView_hz.Rows[4].Cells[5].Value = "44687";
            dataGridView_hz.Rows[4].Cells[6].Value = "3403";
            dataGridView_hz.Rows[5].Cells[0].Value = "疲劳荷载工况下限";
            dataGridView_hz.Rows[5].Cells[0].ReadOnly = true;
            dataGridView_hz.Rows[5].Cells[1].Value = "139";
            dataGridView_hz.Rows[5].Cells[2].Value = "84";
            dataGridView_hz.Rows[5].Cells[3].Value = "4052";
            dataGridView_hz.Rows[5].Cells[4].Value = "3993";
            dataGridView_hz.Rows[5].Cells[5].Value = "13455";
            dataGridView_hz.Rows[5].Cells[6].Value = "2130";
            // RowPostPaint is added every time this method runs; the same handler is hooked to the
            // soil and pile tables below.
            dataGridView_hz.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.RowPostPaint);
            // Turning off sorting on every column keeps rows in their set order, so a row index
            // always matches the same load case.
            for (int i = 0; i < dataGridView_hz.Columns.Count; i++)
            {
                dataGridView_hz.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Code "605" fills the soil table DataGridView_tun and shows Panel_qfgd; code "606"
            // fills DataGridView_tuctz and the pile table instead and hides that panel.
            if (BL.jctypedat == "605")
            {
                kryptonLabel_jclx.Text = "扩展基础";
                kryptonTextBox_gcmc.Text = "测试扩展基础";
                Panel_qfgd.Visible = true;
                // BL.TU_N_kzjc and the combo text are both set to 2 so that the stored layer count
                // matches the two rows added just below.
                BL.TU_N_kzjc = 2;
                kryptonComboBox_tun.Text = "2";
                // Each soil row holds a name in column 0 and ten numeric strings in columns 1 to
                // 10; all cells are left editable.
                DataGridView_tun.Rows.Clear();
                DataGridView_tun.Rows.Add(2);
                DataGridView_tun.Rows[0].Cells[0].Value = "砂土";
                DataGridView_tun.Rows[0].Cells[1].Value = "3";
                DataGridView_tun.Rows[0].Cells[2].Value = "16";
                DataGridView_tun.Rows[0].Cells[3].Value = "22";
                DataGridView_tun.Rows[0].Cells[4].Value = "20";
                DataGridView_tun.Rows[0].Cells[5].Value = "28";
                DataGridView_tun.Rows[0].Cells[6].Value = "300";
                DataGridView_tun.Rows[0].Cells[7].Value = "0";
                DataGridView_tun.Rows[0].Cells[8].Value = "1";
                DataGridView_tun.Rows[0].Cells[9].Value = "1.5";
                DataGridView_tun.Rows[0].Cells[10].Value = "0.2";

                DataGridView_tun.Rows[1].Cells[0].Value = "岩土";
                DataGridView_tun.Rows[1].Cells[1].Value = "50";
                DataGridView_tun.Rows[1].Cells[2].Value = "19";
                DataGridView_tun.Rows[1].Cells[3].Value = "50";
                DataGridView_tun.Rows[1].Cells[4].Value = "21";
                DataGridView_tun.Rows[1].Cells[5].Value = "24";
                DataGridView_tun.Rows[1].Cells[6].Value = "500";
                DataGridView_tun.Rows[1].Cells[7].Value = "0";
                DataGridView_tun.Rows[1].Cells[8].Value = "1";
                DataGridView_tun.Rows[1].Cells[9].Value = "1.5";
                DataGridView_tun.Rows[1].Cells[10].Value = "0.21";
                DataGridView_tun.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.RowPostPaint);
                for (int j = 0; j < DataGridView_tun.Columns.Count; j++)
                {
                    DataGridView_tun.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // The geometry, material and anchor-bolt defaults from here to the end of this
                // branch are set to the same values in the "606" branch.
                ComboBox_safedj.Text = "一级";
                ComboBox_ljxs.Text = "预应力锚栓";
                TextBox_dxsgd.Text = "30";
                TextBox_httzd.Text = "18";
                TextBox_zddtgd.Text = "0.5";

                TextBox_cjyxz.Text = "100";
                TextBox_qxlyxz.Text = "0.004";
                TextBox_zdspgd.Text = "0.15";
                TextBox_dbbjr.Text = "10";
                TextBox_tzbjr2.Text = "3.3";
                TextBox_ttzjR3.Text = "4.7";
                TextBox_dbbyH1.Text = "0.9";

                TextBox_dbytH2.Text = "1.8";
                TextBox_tzH3.Text = "1.5";
                TextBox_jcmsH4.Text = "4";
                TextBox_fljgd.Text = "110";
                TextBox_sbhzgd.Text = "0.5";
                TextBox_tzbhc.Text = "50";
                TextBox_dchd.Text = "100";
                TextBox_dbbhc.Text = "50";
                TextBox_dbdbbhc.Text = "80";

                ComboBox_jchntdj.Text = "C40";
                ComboBox_dchntdj.Text = "C15";
                ComboBox_gjdj.Text = "HRB400";
                ComboBox_gjhntzd.Text = "25";
                ComboBox_dbdpjxgjd.Text = "28";
                ComboBox_dbdbhxgjd.Text = "28";
                ComboBox_dbdibjxgjd.Text = "32";

                ComboBox_dbdibhxgjd.Text = "28";
                ComboBox_tzhxgjd.Text = "16";
                ComboBox_httzhxgjzj.Text = "22";
                ComboBox_msdj.Text = "8.8";
                ComboBox_mszj.Text = "48";
                TextBox_mskj.Text = "51";
                TextBox_xmskj.Text = "53";

                ComboBox_msqs.Text = "2";
                TextBox_msmqsl.Text = "96";
                TextBox_mslt.Text = "350";
                TextBox_msdbcd.Text = "135";
                TextBox_msnj.Text = "4315";
                TextBox_mswj.Text = "4675";
                TextBox_smbnj.Text = "4056";

                TextBox_smbwj.Text = "4934";
                TextBox_smbhd.Text = "50";
                TextBox_xmbnj.Text = "4094";
                TextBox_xmbwj.Text = "4894";
                TextBox_xmbhd.Text = "75";
                ComboBox_gqhntdj.Text = "C120";
            }
            else if (BL.jctypedat == "606")
            {
                // This branch fills the pile-cap soil table, which has fifteen columns (name plus
                // fourteen values), and keeps its own layer count in BL.TU_N_ctzjc.
                kryptonLabel_jclx.Text = "承台桩基础";
                Panel_qfgd.Visible = false;
                kryptonTextBox_gcmc.Text = "测试承台桩基础";
                BL.TU_N_ctzjc = 2;
                kryptonComboBox_tun.Text = "2";
                DataGridView_tuctz.Rows.Clear();
                DataGridView_tuctz.Rows.Add(2);
                DataGridView_tuctz.Rows[0].Cells[0].Value = "砂土";
                DataGridView_tuctz.Rows[0].Cells[1].Value = "5.5";
                DataGridView_tuctz.Rows[0].Cells[2].Value = "15";
                DataGridView_tuctz.Rows[0].Cells[3].Value = "13.04";
                DataGridView_tuctz.Rows[0].Cells[4].Value = "14000";
                DataGridView_tuctz.Rows[0].Cells[5].Value = "28";
                DataGridView_tuctz.Rows[0].Cells[6].Value = "150";
                DataGridView_tuctz.Rows[0].Cells[7].Value = "40";
                DataGridView_tuctz.Rows[0].Cells[8].Value = "150";
                DataGridView_tuctz.Rows[0].Cells[9].Value = "0.7";
                DataGridView_tuctz.Rows[0].Cells[10].Value = "0.8";
                DataGridView_tuctz.Rows[0].Cells[11].Value = "0.8";
                DataGridView_tuctz.Rows[0].Cells[12].Value = "1";
                DataGridView_tuctz.Rows[0].Cells[13].Value = "0.3";
                DataGridView_tuctz.Rows[0].Cells[14].Value = "1";

                DataGridView_tuctz.Rows[1].Cells[0].Value = "岩石";
                DataGridView_tuctz.Rows[1].Cells[1].Value = "23.5";
                DataGridView_tuctz.Rows[1].Cells[2].Value = "20";
                DataGridView_tuctz.Rows[1].Cells[3].Value = "13.04";
                DataGridView_tuctz.Rows[1].Cells[4].Value = "35000";
                DataGridView_tuctz.Rows[1].Cells[5].Value = "24";
                DataGridView_tuctz.Rows[1].Cells[6].Value = "500";
                DataGridView_tuctz.Rows[1].Cells[7].Value = "100";
                DataGridView_tuctz.Rows[1].Cells[8].Value = "2700";
                DataGridView_tuctz.Rows[1].Cells[9].Value = "0.7";
                DataGridView_tuctz.Rows[1].Cells[10].Value = "0.8";
                DataGridView_tuctz.Rows[1].Cells[11].Value = "0.8";
                DataGridView_tuctz.Rows[1].Cells[12].Value = "1";
                DataGridView_tuctz.Rows[1].Cells[13].Value = "0";
                DataGridView_tuctz.Rows[1].Cells[14].Value = "1";
                DataGridView_tuctz.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.RowPostPaint);
                for (int j = 0; j < DataGridView_tuctz.Columns.Count; j++)
                {
                    DataGridView_tuctz.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                ComboBox_safedj.Text = "一级";
                ComboBox_ljxs.Text = "预应力锚栓";
                TextBox_dxsgd.Text = "30";
                TextBox_httzd.Text = "18";
                TextBox_zddtgd.Text = "0.5";

                TextBox_cjyxz.Text = "100";
                TextBox_qxlyxz.Text = "0.004";
                TextBox_zdspgd.Text = "0.15";
                TextBox_dbbjr.Text = "10";
                TextBox_tzbjr2.Text = "3.3";
                TextBox_ttzjR3.Text = "4.7";
                TextBox_dbbyH1.Text = "0.9";

                TextBox_dbytH2.Text = "1.8";
                TextBox_tzH3.Text = "1.5";
                TextBox_jcmsH4.Text = "4";
                TextBox_fljgd.Text = "110";
                TextBox_sbhzgd.Text = "0.5";
                TextBox_tzbhc.Text = "50";
                TextBox_dchd.Text = "100";
                TextBox_dbbhc.Text = "50";
                TextBox_dbdbbhc.Text = "80";

                ComboBox_jchntdj.Text = "C40";
                ComboBox_dchntdj.Text = "C15";
                ComboBox_gjdj.Text = "HRB400";
                ComboBox_gjhntzd.Text = "25";
                ComboBox_dbdpjxgjd.Text = "28";
                ComboBox_dbdbhxgjd.Text = "28";
                ComboBox_dbdibjxgjd.Text = "32";

                ComboBox_dbdibhxgjd.Text = "28";
                ComboBox_tzhxgjd.Text = "16";
                ComboBox_httzhxgjzj.Text = "22";
                ComboBox_msdj.Text = "8.8";
                ComboBox_mszj.Text = "48";
                TextBox_mskj.Text = "51";
                TextBox_xmskj.Text = "53";

                ComboBox_msqs.Text = "2";
                TextBox_msmqsl.Text = "96";
                TextBox_mslt.Text = "350";
                TextBox_msdbcd.Text = "135";
                TextBox_msnj.Text = "4315";
                TextBox_mswj.Text = "4675";
                TextBox_smbnj.Text = "4056";

                TextBox_smbwj.Text = "4934";
                TextBox_smbhd.Text = "50";
                TextBox_xmbnj.Text = "4094";
                TextBox_xmbwj.Text = "4894";
                TextBox_xmbhd.Text = "75";
                ComboBox_gqhntdj.Text = "C120";
                // These pile inputs are filled only for code "606". DataGridView_zbz gets two rows
                // that match ComboBox_zbzqs set to "2", each with three numeric strings.
                ComboBox_zj.Text = "1";
                TextBox_zms.Text = "22";
                ComboBox_zbzqs.Text = "2";
                DataGridView_zbz.Rows.Clear();
                DataGridView_zbz.Rows.Add(2);
                DataGridView_zbz.Rows[0].Cells[0].Value = "8.6";
                DataGridView_zbz.Rows[0].Cells[1].Value = "18";
                DataGridView_zbz.Rows[0].Cells[2].Value = "0";
                DataGridView_zbz.Rows[1].Cells[0].Value = "4.3";
                DataGridView_zbz.Rows[1].Cells[1].Value = "4";
                DataGridView_zbz.Rows[1].Cells[2].Value = "0";
                DataGridView_zbz.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.RowPostPaint);
                for (int j = 0; j < DataGridView_zbz.Columns.Count; j++)
                {
                    DataGridView_zbz.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            // Runs only after every default above is in place, so _基础计算设置 sees the finished values
            // for the chosen foundation code.
            _基础计算设置();

            // Only the input pages stay visible on a new project. The calculation and output pages
            // stay hidden until results exist.
            kryptonPage1.Visible = false;//反力计算
            kryptonPage2.Visible = false;//初步试算
            kryptonPage3.Visible = false;//设计计算
            kryptonPage4.Visible = true;//设计输入
            kryptonPage5.Visible = true;//计算参数
            kryptonPage6.Visible = true;//土参数
            kryptonPage7.Visible = true;//荷载
            kryptonPage8.Visible = false;//计算输出
            // The pile page follows the same "606" test used above, so its visibility matches the
            // pile table that was just filled.
            if (BL.jctypedat == "606")
            {
                kryptonPage9.Visible = true;//承台桩
            }
            else
            {
                kryptonPage9.Visible = false;//承台桩
            }
            // Index 4 opens the navigator on its fifth page.
            kryptonNavigator_htsj.Visible = true;
            kryptonNavigator_htsj.SelectedIndex = 4;
            // Marks the form as in design-calculation mode with a DAT file open, for code that
            // reads these BL flags later.
            BL.DEDR = "设计计算";
            BL.DATopen = true;
            // The title joins three parts with " - ". For a new project the last part is the
            // placeholder "新建文件dat".
            this.Text = BL.V_TFOD + " - " + BL.TYPENAME + " - " + BL.CurrentFileName;
        }

        /// <summary>
        /// The File menu's open item just hands over to _打开DAT, so every open goes through the same
        /// checks.
        /// </summary>
        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _打开DAT();
        }
        /// <summary>
        /// Asks for a .dat file and checks its header before full loading starts. Path fields in BL
        /// are updated as soon as the dialog returns OK, even if the header check then fails.
        /// </summary>
        public void _打开DAT()
        {
            // The filter, DefaultExt and CheckFileExists settings together mean only existing .dat
            // files can be picked. The dialog starts in the last work folder with the current
            // Mfile as its name.
            openFileDialog_Sou.Filter = "文本文件(*.dat)|*.dat";
            openFileDialog_Sou.FileName = BL.Mfile;
            openFileDialog_Sou.CheckFileExists = true;
            openFileDialog_Sou.CheckPathExists = true;
            openFileDialog_Sou.Title = "打开计算数据文件";
            openFileDialog_Sou.DefaultExt = "dat";
            openFileDialog_Sou.InitialDirectory = BL.CurrentWorkPath;
            // If the user cancels, nothing is changed.
            if (openFileDialog_Sou.ShowDialog() == DialogResult.OK)
            {
                string FileN = openFileDialog_Sou.FileName;
                BL.CurrentFileName = openFileDialog_Sou.FileName;
                // Keeps the file name without folder or extension. For example, "D:\work\a.dat"
                // becomes "a.dat" after the last backslash, then "a" once its last four characters
                // are removed.
                BL.Mfile = FileN.Remove(0, FileN.LastIndexOf("\\") + 1);
                BL.Mfile = BL.Mfile.Remove(BL.Mfile.Length - 4);
                // The work path keeps its trailing backslash, e.g. "D:\work\", so the next dialog
                // opens in that folder.
                BL.CurrentWorkPath = openFileDialog_Sou.FileName.Substring(0, openFileDialog_Sou.FileName.LastIndexOf("\\") + 1);
                // The file is read as UTF-8, which is also how _打开DAT2 reads it and how Menu.ini
                // is read and written.
                StreamReader sr = new StreamReader(FileN, Encoding.UTF8);
                try
                {
                    // The first line is skipped. The second line must be exactly "TYPE"; a file
                    // with fewer than two lines gives null here and so gets the
                    // not-a-foundation-file message.
                    sr.ReadLine();
                    if (sr.ReadLine() == "TYPE")
                    {
                        // The reader is closed before _打开DAT2 runs, because that method opens the
                        // same file again by BL.CurrentFileName.
                        sr.Close();
                        _打开DAT2();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("打开的不是基础文件数据，请核对！", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sr.Close();
                    }
                }
                catch
                {
                    // Any exception while reading the header is reported, and the reader is closed
                    // in this path too.
                    System.Windows.Forms.MessageBox.Show("打开文件出错，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sr.Close();
                }
            }
        }
        /// <summary>
        /// Loads the file named by BL.CurrentFileName and records it in the recent-files list. A
        /// failure in any step, including loading or the menu update, ends in the single "data is
        /// wrong" message.
        /// </summary>
        public void _打开DAT2()
        {
            // Menus holds Menu.ini's lines plus room for the new entry. The capacity of 12 fits
            // the ten-entry list that is kept, plus one added line.
            string[] Menus = new string[12];
            Boolean alreadyListed = false;
            //读取Menu菜单内容
            ReadStr READ = new ReadStr();
            StreamReader MenuRead = new StreamReader(BL.ProgramPath + "Menu.ini", Encoding.UTF8);
            int N = 0;
            // N ends as the number of lines in Menu.ini, which is also the number of recent files
            // listed.
            while (MenuRead.Peek() >= 0)
            {
                Menus[N] = MenuRead.ReadLine();
                N++;
            }
            MenuRead.Close();
            // The file is read again from the start to get its type code.
            StreamReader sr = new StreamReader(BL.CurrentFileName, Encoding.UTF8);
            try
            {
                sr.ReadLine();//ATYPE 基础类别
                READ.DealString(sr.ReadLine());
                READ.DealString(sr.ReadLine());
                BL.jctypedat = READ.result[0];
                sr.Close();
                // Only the codes "1000", "1001", "605" and "606" load data; other codes still
                // reach the recent-files step below.
                if (BL.jctypedat == "1000" || BL.jctypedat == "1001" || BL.jctypedat == "605" || BL.jctypedat == "606")
                {
                    _打开DAT_风电扩展基础();
                }
                // The path is matched exactly, case included, against each stored line, so the
                // same file is never listed twice.
                alreadyListed = false;
                for (int i = 0; i < N; i++)
                {
                    if (Menus[i] == BL.CurrentFileName)
                    {
                        alreadyListed = true;
                        break;
                    }
                }
                if (alreadyListed == false)
                {
                    // Menu.ini is rewritten in full, with false meaning overwrite, not append. The
                    // new path goes at the end, so lines run from oldest to newest.
                    StreamWriter MenuWrite = new StreamWriter(BL.ProgramPath + "Menu.ini", false, Encoding.UTF8);
                    Menus[N] = BL.CurrentFileName;
                    // When ten entries are already listed, writing Menus[1..10] drops the oldest
                    // line, so the file stays at ten. Otherwise Menus[0..N] writes N+1 lines.
                    if (N == 10)
                    {
                        for (int i = 1; i <= N; i++)
                        {
                            MenuWrite.WriteLine(Menus[i]);
                        }
                        ToolStripMenuItem itemz;
                        itemz = new ToolStripMenuItem(BL.CurrentFileName);
                        // Recent-file items use a 12-point regular font, with byte 134 as the GDI
                        // character set.
                        itemz.Font = new System.Drawing.Font("微软雅黑", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // The newest file goes in at drop-down index 9, ahead of earlier recent
                        // items. Removing index 19 right after keeps the drop-down's item count
                        // the same as before.
                        文件ToolStripMenuItem.DropDownItems.Insert(9, itemz);
                        文件ToolStripMenuItem.DropDownItems.RemoveAt(19);
                        itemz.Click += new EventHandler(menuitem_Click);
                    }
                    else
                    {
                        // Below ten entries, nothing is dropped. For example, N = 3 writes the
                        // three old lines plus the new one, four in all.
                        for (int i = 0; i <= N; i++)
                        {
                            MenuWrite.WriteLine(Menus[i]);
                        }
                        ToolStripMenuItem itemz;
                        itemz = new ToolStripMenuItem(BL.CurrentFileName);
                        itemz.Font = new System.Drawing.Font("微软雅黑", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        文件ToolStripMenuItem.DropDownItems.Insert(9, itemz);
                        itemz.Click += new EventHandler(menuitem_Click);
                    }

                    // Flush and Close write the new list to Menu.ini before the method returns.
                    MenuWrite.Flush();
                    MenuWrite.Close();
                }
            }
            catch
            {
                // This message covers every failure after Menu.ini was read, including a bad type
                // line or an error inside _打开DAT_风电扩展基础.
                System.Windows.Forms.MessageBox.Show("基础文件数据有误，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sr.Close();
                sr.Dispose();
            }
        }
    }
}
