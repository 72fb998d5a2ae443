/*
 * Loads a wind-turbine foundation data file into the main form's grids, text boxes and combo
 * boxes, and routes the design-calculation commands. _打开DAT_风电扩展基础 reads the file named by
 * BL.CurrentFileName line by line through one ReadStr instance, in sections (TYPE, LOAD, GEOL,
 * DESI, SIZE), each with its own catch that reports the section, closes the reader and returns 0.
 * The type code read first picks the layer grid and extra blocks, and a version tag on that line
 * decides whether several later lines supply values or defaults. On success BL.DATopen and
 * BL.DAT_CAD are set, which _设计计算 checks before computing.
 */
namespace FDJC
{
    using global::ComponentFactory.Krypton.Navigator;
    using global::ComponentFactory.Krypton.Toolkit;
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class Form_main : KryptonForm
    {
        /// <summary>
        /// Treats the clicked menu item's text as the full path of a data file and loads it only if
        /// that file exists; otherwise an error box is shown and no state besides
        /// BL.CurrentFileName changes.
        /// </summary>
        private void menuitem_Click(object sender, EventArgs e)
        {
            BL.CurrentFileName = ((ToolStripMenuItem)sender).Text;
            if (File.Exists(BL.CurrentFileName))
            {
                // BL.Mfile becomes the file name without folder and without its last four
                // characters; e.g. "D:\work\tower.dat" gives "tower.dat" after this Remove and
                // "tower" after the next. With no backslash LastIndexOf returns -1, so nothing is
                // cut from the front; a name shorter than four characters makes the second Remove
                // throw.
                BL.Mfile = BL.CurrentFileName.Remove(0, (BL.CurrentFileName.LastIndexOf(@"\")) + 1);
                BL.Mfile = BL.Mfile.Remove(BL.Mfile.Length - 4);
                _打开DAT2();
            }
            else
            {
                MessageBox.Show("数据文件不存在，请检查！", "架空输电线路铁塔基础", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Returns 1 when every section was read and the form switched to the wind-foundation
        /// pages, and 0 after any failure, once a message has been shown. Lines are consumed
        /// strictly in file order, so every read, including those whose result is discarded to skip
        /// a header line, must stay in place or all later fields shift by one line.
        /// </summary>
        public int _打开DAT_风电扩展基础()
        {
            ReadStr TEXTHH = new ReadStr();
            string laststr;
            StreamReader DATread = new StreamReader(BL.CurrentFileName, Encoding.UTF8);
            try
            {
                // Cleared before anything is read so a load that stops in any section leaves the
                // flag false; it is set true only at the very end.
                BL.DATopen = false;
                int n0 = TEXTHH.DealString(DATread.ReadLine());
                // The value returned by DealString is used as the field count, and fields 1 to
                // n0-1 are rejoined with single spaces so a name containing spaces is kept. A line
                // with no fields gives a count of -1, which makes string.Join throw and lands in
                // the TYPE catch.
                kryptonTextBox_gcmc.Text = string.Join(" ", TEXTHH.result, 1, n0 - 1);//工程名称：标签后的全部文字
                TEXTHH.DealString(DATread.ReadLine());//铁塔
                // Field 0 is the type code; a three-field line also carries a version tag in field
                // 2, and any other count falls back to "V2022". Later blocks compare the tag with
                // "v202302" exactly, case included, so only a file whose tag is that exact string
                // has its version-specific values read.
                int k1 = TEXTHH.DealString(DATread.ReadLine());//基础类型
                BL.jctypedat = TEXTHH.result[0];
                if (k1==3)
                {
                    laststr = TEXTHH.result[2];
                }
                else
                {
                    laststr = "V2022";
                }
                

                // Codes 1000 and 1001 are rewritten to 605 and 606 before the check, so every
                // later branch only needs to test 605 and 606.
                if(BL.jctypedat== "1000")
                {
                    BL.jctypedat = "605";
                }
                if (BL.jctypedat == "1001")
                {
                    BL.jctypedat = "606";
                }

                if (BL.jctypedat=="605")
                {
                    kryptonLabel_jclx.Text = "风电扩展基础";
                    BL.TYPENAME = "扩展基础";
                }
                else if(BL.jctypedat=="606")
                {
                    kryptonLabel_jclx.Text = "风电承台桩基础";
                    BL.TYPENAME = "承台桩基础";
                }
                else
                {
                    // Any other code stops here; the reader is closed before returning 0 because
                    // the return skips everything below.
                    MessageBox.Show("数据类型有误，请确认您打开的是风电基础文件！", "打开风电基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DATread.Close();
                    return 0;
                }
            }
            catch
            {
                MessageBox.Show("基础文件 " + BL.CurrentFileName + " 中 TYPE 数据有误，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DATread.Close();
                return 0;
            }

            // Runs only once the type has been accepted and BL.TYPENAME set, and before any load
            // line is read.
            _基础计算设置();
            try//LOAD
            {
                



                // Three lines are read and discarded ahead of the six load rows; their content is
                // not checked.
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                // Column 0 gets fixed, read-only case names in this order, so the six load lines
                // in the file must follow the same order.
                dataGridView_hz.Rows.Clear();
                dataGridView_hz.Rows.Add(6);
                dataGridView_hz.Rows[0].Cells[0].Value = "正常运行工况";
                dataGridView_hz.Rows[0].Cells[0].ReadOnly = true;
                dataGridView_hz.Rows[1].Cells[0].Value = "极端荷载工况";
                dataGridView_hz.Rows[1].Cells[0].ReadOnly = true;
                dataGridView_hz.Rows[2].Cells[0].Value = "多遇地震工况";
                dataGridView_hz.Rows[2].Cells[0].ReadOnly = true;
                dataGridView_hz.Rows[3].Cells[0].Value = "罕遇地震工况";
                dataGridView_hz.Rows[3].Cells[0].ReadOnly = true;
                dataGridView_hz.Rows[4].Cells[0].Value = "疲劳工况上限";
                dataGridView_hz.Rows[4].Cells[0].ReadOnly = true;
                dataGridView_hz.Rows[5].Cells[0].Value = "疲劳工况下限";
                dataGridView_hz.Rows[5].Cells[0].ReadOnly = true;
                for (int i = 0; i < 6; i++)
                {
                    
                    // Each load line needs at least seven fields: fields 1 to 6 go to columns 1 to
                    // 6 and field 0 is ignored. A shorter line throws an index exception, reported
                    // as a LOAD error.
                    TEXTHH.DealString(DATread.ReadLine());
                    for (int j = 1; j < 7; j++)
                    {
                        dataGridView_hz.Rows[i].Cells[j].Value = TEXTHH.result[j];
                    }
                }


                dataGridView_hz.RowPostPaint += new DataGridViewRowPostPaintEventHandler(RowPostPaint);
                // With sorting off, rows stay in file order and keep matching the fixed labels in
                // column 0.
                for (int i = 0; i < dataGridView_hz.Columns.Count; i++)
                {
                    this.dataGridView_hz.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch
            {
                MessageBox.Show("基础文件 " + BL.CurrentFileName + " 中 LOAD 数据有误，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DATread.Close();
                return 0;
            }
            try
            {

                // The first line is skipped; the second holds the layer count in field 1, which
                // passes through the combo box text and is then parsed, so a non-numeric count
                // throws and is reported as a GEOL error.
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                kryptonComboBox_tun.Text = TEXTHH.result[1];

                // Type 605 fills DataGridView_tun with 11 fields per layer and stores the count in
                // BL.TU_N_kzjc; the other type fills DataGridView_tuctz with 15 fields and
                // BL.TU_N_ctzjc and reads one extra line afterwards. These counters are what the
                // combo box handler compares against when rows are added or removed.
                if (BL.jctypedat=="605")
                {
                    BL.TU_N_kzjc = Convert.ToInt32(kryptonComboBox_tun.Text);



                    TEXTHH.DealString(DATread.ReadLine());
                    TEXTHH.DealString(DATread.ReadLine());
                    DataGridView_tun.Rows.Clear();



                    // A row is added before its cells are written, and field j goes to column j
                    // including field 0. Example: a count of 3 consumes three lines after the two
                    // skipped ones; a layer line with fewer than 11 fields throws and is reported
                    // as GEOL.
                    for (int i = 0; i < BL.TU_N_kzjc; i++)
                    {
                       
                        TEXTHH.DealString(DATread.ReadLine());
                        DataGridView_tun.Rows.Add(1);
                        for (int j = 0; j < 11; j++)
                        {
                            this.DataGridView_tun.Rows[i].Cells[j].Value = TEXTHH.result[j];
                        }
                    }

                    this.DataGridView_tun.RowPostPaint += new DataGridViewRowPostPaintEventHandler(RowPostPaint);
                    for (int i = 0; i < DataGridView_tun.Columns.Count; i++)
                    {
                        this.DataGridView_tun.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                else
                {
                    BL.TU_N_ctzjc = Convert.ToInt32(kryptonComboBox_tun.Text);


                    TEXTHH.DealString(DATread.ReadLine());
                    TEXTHH.DealString(DATread.ReadLine());
                    DataGridView_tuctz.Rows.Clear();



                    // Same pattern as the 605 branch, but each layer line must have at least 15
                    // fields.
                    for (int i = 0; i < BL.TU_N_ctzjc; i++)
                    {
                      
                        TEXTHH.DealString(DATread.ReadLine());
                        DataGridView_tuctz.Rows.Add(1);
                        for (int j = 0; j < 15; j++)
                        {
                            DataGridView_tuctz.Rows[i].Cells[j].Value = TEXTHH.result[j];
                        }
                    }
                    DataGridView_tuctz.RowPostPaint += new DataGridViewRowPostPaintEventHandler(RowPostPaint);
                    for (int i = 0; i < DataGridView_tuctz.Columns.Count; i++)
                    {
                        this.DataGridView_tuctz.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }


                    
                    // This line exists only in 606 files; a 605 file goes straight on to the
                    // shared lines below.
                    TEXTHH.DealString(DATread.ReadLine());
                    TextBox_zcmzlsd.Text = TEXTHH.result[1];
                }


                



                // The field count decides whether field 2 is present; a two-field line leaves
                // TextBox_fjfthd at "0", so files without that value still load.
                int k2 = TEXTHH.DealString(DATread.ReadLine());
                TextBox_httzd.Text = TEXTHH.result[1];
                if(k2==3)
                {
                    TextBox_fjfthd.Text = TEXTHH.result[2];
                }
                else
                {
                    TextBox_fjfthd.Text = "0";
                }
                // Each of the remaining GEOL lines supplies a single value in field 1, in this
                // fixed order.
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_dxsgd.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_zddtgd.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_zdspgd.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_cjyxz.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_qxlyxz.Text = TEXTHH.result[1];
            }
            catch
            {
                MessageBox.Show("基础文件 " + BL.CurrentFileName + " 中 GEOL 数据有误，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DATread.Close();
                return 0;
            }
            try
            {//DESI
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                // Only the exact text "1" selects 一级; any other value in field 1 selects 二级.
                if (TEXTHH.result[1] == "1")
                {
                    ComboBox_safedj.Text = "一级";
                }
                else
                {
                    ComboBox_safedj.Text = "二级";
                }
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_fljgd.Text = TEXTHH.result[1];
                // One line carries three concrete values, in fields 1, 2 and 3.
                TEXTHH.DealString(DATread.ReadLine());
                ComboBox_jchntdj.Text = TEXTHH.result[1];
                ComboBox_dchntdj.Text = TEXTHH.result[2];
                ComboBox_gjhntzd.Text = TEXTHH.result[3];
                TEXTHH.DealString(DATread.ReadLine());
                ComboBox_gjdj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                ComboBox_dbdpjxgjd.Text = TEXTHH.result[1];
                ComboBox_dbdibjxgjd.Text = TEXTHH.result[2];
                TEXTHH.DealString(DATread.ReadLine());
                ComboBox_dbdbhxgjd.Text = TEXTHH.result[1];
                ComboBox_dbdibhxgjd.Text = TEXTHH.result[2];
                // A skipped header precedes the line with four values in fields 1 to 4.
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_tzbhc.Text = TEXTHH.result[1];
                TextBox_dbbhc.Text = TEXTHH.result[2];
                TextBox_dbdbbhc.Text = TEXTHH.result[3];
                TextBox_dchd.Text = TEXTHH.result[4];

                // Two lines are read: a skipped one, then the ZKHT line. For v202302, fields 1 and
                // 3 are used and field 2 is passed over; otherwise fixed defaults are set. The
                // line is consumed in every version, so it must be present in older files too.
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());//ZKHT
                if (laststr == "v202302")
                {
                    ComboBox_httzhxgjzj.Text = TEXTHH.result[1];
                    ComboBox_tzhxgjd.Text = TEXTHH.result[3];
                }
                else
                {
                    ComboBox_httzhxgjzj.Text = "22";
                    ComboBox_tzhxgjd.Text = "16";
                }
                TEXTHH.DealString(DATread.ReadLine());
                // This line is also consumed in every version; only v202302 files supply the five
                // D values from fields 1 to 5, others get fixed defaults.
                if (laststr == "v202302")
                {
                    Label_D1.Text = TEXTHH.result[1];
                    Label_D2.Text = TEXTHH.result[2];
                    Label_D3.Text = TEXTHH.result[3];
                    Label_D4.Text = TEXTHH.result[4];
                    Label_D5.Text = TEXTHH.result[5];
                }
                else
                {
                    Label_D1.Text = "6500";
                    Label_D2.Text = "5639";
                    Label_D3.Text = "4875";
                    Label_D4.Text = "4115";
                    Label_D5.Text = "3335";
                }
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());//JSHB
                // Unlike the blocks above, these five lines are read only for v202302, so an older
                // file has no such lines and its SIZE section starts right after the JSHB header.
                // Any new version check must keep this difference in line count in mind.
                if (laststr == "v202302")
                {
                    TEXTHH.DealString(DATread.ReadLine());
                    ComboBox_jshbslgjzj.Text = TEXTHH.result[1];
                    TEXTHH.DealString(DATread.ReadLine());
                    Label_N1.Text = TEXTHH.result[1];
                    TEXTHH.DealString(DATread.ReadLine());
                    TextBox_jstzsxgjkd.Text = TEXTHH.result[1];
                    TEXTHH.DealString(DATread.ReadLine());
                    ComboBox_jstzhxgj.Text = TEXTHH.result[1];
                    TEXTHH.DealString(DATread.ReadLine());
                    ComboBox_jstzwcd6.Text = TEXTHH.result[1];
                }
                else
                {
                    ComboBox_jshbslgjzj.Text = "32";
                    Label_N1.Text = "96";
                    TextBox_jstzsxgjkd.Text = "1100";
                    ComboBox_jstzhxgj.Text = "20";
                    ComboBox_jstzwcd6.Text = "28";
                }
            
            }
            catch
            {
                MessageBox.Show("基础文件 " + BL.CurrentFileName + " 中 DESI 数据有误，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DATread.Close();
                return 0;
            }
            try
            {//SIZE
                // Most SIZE lines give one value in field 1; the back-to-back reads with no
                // assignment in between skip header lines between groups.
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_dbbjr.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_tzbjr2.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_ttzjR3.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_dbbyH1.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_dbytH2.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_tzH3.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_sbhzgd.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_jcmsH4.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                ComboBox_msdj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                ComboBox_mszj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_mscjyllz.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                ComboBox_msqs.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_msmqsl.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                // This line holds two values, field 1 for TextBox_msnj and field 2 for
                // TextBox_mswj.
                TextBox_msnj.Text = TEXTHH.result[1];
                TextBox_mswj.Text = TEXTHH.result[2];
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_mskj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_xmskj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_smbhd.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_smbwj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_smbnj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_xmbhd.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_xmbwj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_xmbnj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                // The line is read in every version; only v202302 uses its field 1, others get
                // "外露".
                if (laststr == "v202302")
                {
                    ComboBox_gqgjwz.Text = TEXTHH.result[1];
                }
                else
                {
                    ComboBox_gqgjwz.Text = "外露";
                }
                TEXTHH.DealString(DATread.ReadLine());
                ComboBox_gqhntdj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_gjcgd.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_gjcwj.Text = TEXTHH.result[1];
                TEXTHH.DealString(DATread.ReadLine());
                TextBox_gjcnj.Text = TEXTHH.result[1];
                // Four lines are skipped here; for a 605 file nothing more is read after them.
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                TEXTHH.DealString(DATread.ReadLine());
                // The pile block exists only in 606 files and starts with a skipped header line.
                if (BL.jctypedat == "606")
                {
                    TEXTHH.DealString(DATread.ReadLine());
                    TEXTHH.DealString(DATread.ReadLine());
                    ComboBox_zj.Text = TEXTHH.result[1];
                    TEXTHH.DealString(DATread.ReadLine());
                    TEXTHH.DealString(DATread.ReadLine());
                    TextBox_zms.Text = TEXTHH.result[1];
                    TEXTHH.DealString(DATread.ReadLine());
                    ComboBox_zbzqs.Text = TEXTHH.result[1];
                    // The pile row count goes through the combo box and int.Parse; a non-numeric
                    // value throws and is reported as a SIZE error.
                    int zbzqs = int.Parse(ComboBox_zbzqs.Text);


                    // All rows are created at once, so indexes 0 to zbzqs-1 exist before the loop
                    // writes them.
                    DataGridView_zbz.Rows.Clear();
                    DataGridView_zbz.Rows.Add(zbzqs);
                    // Each pile row takes two lines: the first gives column 1 from field 1 and
                    // column 0 from field 2, the second gives column 2 from field 1. Example: a
                    // count of 3 consumes six lines.
                    for (int i = 0; i < zbzqs; i++)
                    {
                        TEXTHH.DealString(DATread.ReadLine());
                        DataGridView_zbz.Rows[i].Cells[1].Value = TEXTHH.result[1];
                        DataGridView_zbz.Rows[i].Cells[0].Value = TEXTHH.result[2];
                        TEXTHH.DealString(DATread.ReadLine());
                        DataGridView_zbz.Rows[i].Cells[2].Value = TEXTHH.result[1];
                        DataGridView_zbz.RowPostPaint += new DataGridViewRowPostPaintEventHandler(RowPostPaint);
                    }
                    for (int i = 0; i < DataGridView_zbz.Columns.Count; i++)
                    {
                        this.DataGridView_zbz.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }


                    TEXTHH.DealString(DATread.ReadLine());
                    TextBox_zbhc.Text = TEXTHH.result[1];
                    TEXTHH.DealString(DATread.ReadLine());
                    TEXTHH.DealString(DATread.ReadLine());
                    ComboBox_zhntdj.Text = TEXTHH.result[1];
                    TEXTHH.DealString(DATread.ReadLine());
                    ComboBox_zzjzj.Text = TEXTHH.result[1];
                    // Two lines are skipped before the value for TextBox_cttmcxxs.
                    TEXTHH.DealString(DATread.ReadLine());
                    TEXTHH.DealString(DATread.ReadLine());
                    TEXTHH.DealString(DATread.ReadLine());
                    TextBox_cttmcxxs.Text = TEXTHH.result[1];
                    TEXTHH.DealString(DATread.ReadLine());
                    TextBox_zdwy.Text = TEXTHH.result[1];
                }
                
            }
            catch
            {
                MessageBox.Show("基础文件 " + BL.CurrentFileName + " 中 SIZE 数据有误，请核对", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DATread.Close();
                return 0;
            }

            // Runs only after every section succeeded, before the reader is closed and the flags
            // are set.
            _求台柱环向外径内径();//读取过钢后要自动修正
            DATread.Close();
            // BL.DATopen true and BL.DAT_CAD "DAT" are what _设计计算 tests to compute the loaded file
            // directly instead of prompting for one.
            BL.DATopen = true;
            BL.DAT_CAD = "DAT";

            // Pages 4 to 7 are shown and 1 to 3 and 8 hidden for both types; page 9 is shown only
            // for 606 files.
            kryptonPage1.Visible = false;
            kryptonPage2.Visible = false;
            kryptonPage3.Visible = false;
            kryptonPage4.Visible = true;
            kryptonPage5.Visible = true;
            kryptonPage6.Visible = true;
            kryptonPage7.Visible = true;
            kryptonPage8.Visible = false;
            if (BL.jctypedat == "606")
            {
                kryptonPage9.Visible = true;
            }
            else
            {
                kryptonPage9.Visible = false;
            }
            kryptonNavigator_htsj.Visible = true;
            // Index 4 is the fifth page in the navigator's collection.
            kryptonNavigator_htsj.SelectedIndex = 4;

            // Navigating to a blank page clears whatever the browser displayed before this file
            // was loaded.
            webBrowser1.Navigate("about:blank");

            BL.DEDR = "设计计算";
            // The title is built as V_TFOD, TYPENAME and the full path, joined by " - ".
            this.Text = BL.V_TFOD + " - " + BL.TYPENAME + " - " + BL.CurrentFileName;
            return 1;
        }


        /// <summary>
        /// Keeps the active layer grid's row count equal to the combo box value. Type 605 works on
        /// DataGridView_tun and BL.TU_N_kzjc, any other type on DataGridView_tuctz and
        /// BL.TU_N_ctzjc. Non-numeric text makes Convert.ToInt32 throw here, with no catch in this
        /// handler.
        /// </summary>
        private void kryptonComboBox_tun_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tunnum = Convert.ToInt32(kryptonComboBox_tun.Text);
            int i;
            if (BL.jctypedat=="605")
            {
                // Growing adds the difference and numbers only the new rows in column 0, counting
                // from 1; e.g. going from 3 to 5 adds two rows whose first cells get "4" and "5",
                // and existing rows are untouched.
                if (tunnum > BL.TU_N_kzjc)
                {
                    DataGridView_tun.Rows.Add(tunnum - BL.TU_N_kzjc);
                    for (i = BL.TU_N_kzjc; i < tunnum; i++)
                    {
                        DataGridView_tun.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                    }
                }
                else
                {
                    // Shrinking removes from the last row down to index tunnum, so each RemoveAt
                    // hits a row whose index has not shifted; e.g. 5 to 3 removes index 4, then
                    // index 3. Equal counts remove nothing.
                    for (int n = BL.TU_N_kzjc - 1; n >= tunnum; n--)
                    {
                        DataGridView_tun.Rows.RemoveAt(n);
                    }
                }
                // Stored after the rows change, so the next change is measured against the new
                // count.
                BL.TU_N_kzjc = Convert.ToInt32(kryptonComboBox_tun.Text);
            }
            else
            {
                if (tunnum > BL.TU_N_ctzjc)
                {
                    DataGridView_tuctz.Rows.Add(tunnum - BL.TU_N_ctzjc);
                    for (i = BL.TU_N_ctzjc; i < tunnum; i++)
                    {
                        DataGridView_tuctz.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                    }
                }
                else
                {
                    for (int n = BL.TU_N_ctzjc - 1; n >= tunnum; n--)
                    {
                        DataGridView_tuctz.Rows.RemoveAt(n);
                    }
                }
                BL.TU_N_ctzjc = Convert.ToInt32(kryptonComboBox_tun.Text);
            }
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            _打开DAT();
        }

        private void 打开计算文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _设计计算();
        }
        /// <summary>
        /// Chooses between computing the data already on screen and asking for a file. The first
        /// branch applies only when the navigator is visible and the data came from a DAT file, as
        /// set at the end of a successful load.
        /// </summary>
        public void _设计计算()
        {
            if (kryptonNavigator_htsj.Visible && BL.DAT_CAD == "DAT")
            {//原始文件，需要重新保存（覆盖）
                // "新建文件dat" marks unsaved data; the user picks a location, BL.Mfile is derived the
                // same way as in menuitem_Click, and the data is saved before computing.
                if (BL.CurrentFileName == "新建文件dat")
                {
                    saveFileDialog_Sou.Filter = "文本文件(*.dat)|*.dat";
                    saveFileDialog_Sou.Title = "保存数据";
                    saveFileDialog_Sou.FileName = BL.TYPENAME + "_New";
                    saveFileDialog_Sou.DefaultExt = "dat";
                    if (saveFileDialog_Sou.ShowDialog() == DialogResult.OK)
                    {
                        BL.CurrentFileName = saveFileDialog_Sou.FileName;
                        BL.Mfile = BL.CurrentFileName.Remove(0, (BL.CurrentFileName.LastIndexOf(@"\")) + 1);
                        BL.Mfile = BL.Mfile.Remove(BL.Mfile.Length - 4);
                        _保存DAT_风电扩展基础();
                    }

                }
                // Called with the current file name whether that file was just saved or already
                // existed.
                _计算存在文件(BL.CurrentFileName);

                // The working folder becomes the file's folder including its trailing backslash;
                // e.g. "D:\work\tower.dat" gives "D:\work\".
                BL.CurrentWorkPath = BL.CurrentFileName.Substring(0, BL.CurrentFileName.LastIndexOf(@"\") + 1);
            }
            else
            {
                _计算();
            }
        }
        /// <summary>
        /// Asks for an existing data file, starting in BL.CurrentWorkPath with BL.Mfile as the
        /// suggested name; cancelling does nothing. On OK the working folder is updated from the
        /// chosen path before computation starts.
        /// </summary>
        public void _计算()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "数据文件(*.dat)|*.dat";
            openFileDialog.FileName = BL.Mfile;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Title = "打开计算数据文件";
            openFileDialog.DefaultExt = "dat";
            openFileDialog.InitialDirectory = BL.CurrentWorkPath;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                BL.CurrentWorkPath = openFileDialog.FileName.Substring(0, openFileDialog.FileName.LastIndexOf(@"\") + 1);
                _计算存在文件(openFileDialog.FileName);

            }
        }





    }
}
