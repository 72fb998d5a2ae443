/*
 * Writes the drawing form's control values to a .cad text file in TYPE, DESI, SIZE and BOLT
 * sections ended by END. It turns such files into drawings by reading back the type code and
 * handing the path to Program_D605 or Program_D606. Toolbar and menu handlers lead to _设计绘图, which
 * names and saves an unsaved form and then calls _绘图存在文件, or, with no form open for editing, lets
 * the user pick existing .cad files through _绘图. BL.DAT_CAD, BL.CurrentFileName and
 * kryptonNavigator_htsj.Visible decide which path runs; the "new" menu handlers set them and
 * toolStripButton5 clears them. The remaining handlers filter key input, number grid rows, keep
 * linked controls in step and pass DXF files to pub_lic._CAD成图.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using FD_Dizhen;
using System.Text;
using cad;
using System.Globalization;


namespace FDJC
{
	public partial class Form_main : KryptonForm
	{

	

        /// <summary>
        /// Returns true only after the whole file is written and the window title is updated; any
        /// exception while reading controls, indexing grid rows or writing the file shows an error
        /// box and returns false, which _绘图存在文件 uses to cancel drawing.
        /// </summary>
        public bool _保存CAD_风电扩展基础()
        {
            // The lines are gathered first and written to the file only when all of them are
            // made, so a failed save leaves the previous file as it was.
            StringWriter sw = new StringWriter();
            try
            {
                sw.WriteLine("TYPE");
                // The first field of this second line is the type code that _绘图存在文件 reads back to
                // choose the 605 or 606 drawing routine, so the line's layout must stay as it is.
                sw.WriteLine("  " + BL.jctypecad + " 0 v202302");
                sw.WriteLine("DESI");
                sw.WriteLine("  " + kryptonComboBox_htjchntdj.Text + "  " + kryptonComboBox_htdchntdj.Text + "  " + kryptonComboBox_htgqgjhntdj.Text + "  " + kryptonComboBox_htgjdj.Text + "  " + kryptonTextBox_htdcwsk.Text + "  " + kryptonTextBox_htdcg.Text);
                // These four lines take their counts from the text boxes that
                // kryptonTextBox_htmssl_TextChanged keeps equal to kryptonTextBox_htmssl.
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + kryptonComboBox_htdbxbjx1zj.Text + "  " + kryptonTextBox_htdbxbjx1sl.Text);
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + kryptonComboBox_htdbxbjx2zj.Text + "  " + kryptonTextBox_htdbxbjx2sl.Text);
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + kryptonComboBox_htdbsbjx1zj.Text + "  " + kryptonTextBox_htdbsbjx1sl.Text);
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + kryptonComboBox_htdbsbjx2zj.Text + "  " + kryptonTextBox_htdbsbjx2sl.Text);

                // The checkbox only changes field values, not the line count: when checked, both
                // lines come from the first control set and the first line ends "0 1"; when
                // unchecked, the second line comes from the controls ending in 11, 21 and 31 and
                // the first line ends with TextBox_dbsxhxqsbj's text and "0".
                if (CheckBox_dbsxxtbz.Checked)
                {
                    sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + ComboBox_htdbsxhxzj1.Text + "  " + TextBox_dbsxhxjj1.Text + "  " + TextBox_dbsxhxkd1.Text + "  " + ComboBox_htdbsxhxzj2.Text + "  " + TextBox_dbsxhxjj2.Text + "  " + TextBox_dbsxhxkd2.Text + "  " + ComboBox_htdbsxhxzj3.Text + "  " + TextBox_dbsxhxjj3.Text + "  0  1");
                    sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + ComboBox_htdbsxhxzj1.Text + "  " + TextBox_dbsxhxjj1.Text + "  " + TextBox_dbsxhxkd1.Text + "  " + ComboBox_htdbsxhxzj2.Text + "  " + TextBox_dbsxhxjj2.Text + "  " + TextBox_dbsxhxkd2.Text + "  " + ComboBox_htdbsxhxzj3.Text + "  " + TextBox_dbsxhxjj3.Text);
                }
                else
                {
                    sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + ComboBox_htdbsxhxzj1.Text + "  " + TextBox_dbsxhxjj1.Text + "  " + TextBox_dbsxhxkd1.Text + "  " + ComboBox_htdbsxhxzj2.Text + "  " + TextBox_dbsxhxjj2.Text + "  " + TextBox_dbsxhxkd2.Text + "  " + ComboBox_htdbsxhxzj3.Text + "  " + TextBox_dbsxhxjj3.Text + "  " + TextBox_dbsxhxqsbj.Text + "  0");
                    sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + ComboBox_htdbsxhxzj11.Text + "  " + TextBox_dbsxhxjj11.Text + "  " + TextBox_dbsxhxkd11.Text + "  " + ComboBox_htdbsxhxzj21.Text + "  " + TextBox_dbsxhxjj21.Text + "  " + TextBox_dbsxhxkd21.Text + "  " + ComboBox_htdbsxhxzj31.Text + "  " + TextBox_dbsxhxjj31.Text);
                }
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + kryptonComboBox_htdbdbhxzj.Text + "  " + kryptonTextBox_htdbdbhxsl.Text);

                // The first token tells the reader which layout follows: "zd" is a single line,
                // "sd" is followed by BL.Mdqs_N grid rows, for example three rows of three
                // space-separated cells when BL.Mdqs_N is 3.
                if (CheckBox_mdgj.Checked)
                {
                    sw.WriteLine("  zd  0  " + kryptonComboBox_htgjdj.Text + "  " + kryptonComboBox_htmdgjzj.Text);
                }
                else
                {
                    sw.WriteLine("  sd  " + ComboBox_mdqs.Text + "  " + kryptonComboBox_htgjdj.Text + "  " + kryptonComboBox_htmdgjzj.Text);
                    // BL.Mdqs_N decides how many grid rows are written; if it exceeds
                    // DataGridView_mdgj.Rows.Count the indexer throws and the save goes to the
                    // catch, which leaves the file unwritten. Empty cells are written as empty
                    // strings through ?. , which leaves fewer visible tokens on the line.
                    for (int i = 0; i < BL.Mdqs_N; ++i)
                    {
                        sw.WriteLine("  " + DataGridView_mdgj.Rows[i].Cells[0].Value?.ToString() + " " + DataGridView_mdgj.Rows[i].Cells[1].Value?.ToString() + " " + DataGridView_mdgj.Rows[i].Cells[2].Value?.ToString());
                    }
                }

                // The unchecked branch writes four zeros so the line has four fields whichever way
                // the box is set, with the leading 1 or 0 acting as the flag.
                if (CheckBox_mdhxgj.Checked)
                {
                    sw.WriteLine("  1 " + kryptonComboBox_htgjdj.Text + "  " + kryptonComboBox_htmdhxzj.Text + "  " + kryptonTextBox_htmdhxjj.Text);
                }
                else
                {
                    sw.WriteLine("   0   0   0   0");
                }
                // The TZHX3 or TZHX2 marker matches the state that CheckBox_tzhxgj3_CheckedChanged
                // uses to enable or disable the related inputs.
                if (CheckBox_tzhxgj3.Checked)
                {
                    sw.WriteLine("    TZHX3");
                }
                else
                {
                    sw.WriteLine("    TZHX2");
                }
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + kryptonComboBox_hbwcgjzj.Text + "  " + kryptonTextBox_hthbwcgjjj.Text + "  " + kryptonTextBox_hthbwcgjjj2.Text);
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + ComboBox_hthbncgjzj.Text + "  " + kryptonTextBox_hthbncgjjjup.Text + "  " + kryptonComboBox_hthbncgjbzup.Text + "  " + kryptonTextBox_hthbncgjjjdown.Text + "  " + kryptonComboBox_hthbncgjbzdown.Text + "  " + kryptonTextBox_hthbncgjjjmid.Text + "  " + kryptonTextBox_hthbncgjmsjj.Text);
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + kryptonComboBox_htsxbmhxgjzj.Text + "  " + kryptonTextBox_htsxbmhxgjjj.Text + "  1");
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + ComboBox_hthbslgjzj.Text + "  " + ComboBox_hthbsl2gjzj.Text + "  " + kryptonTextBox_httzsxgjkd.Text);
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + ComboBox_hthbljjzj.Text + "  " + ComboBox_hthbljjzjzj.Text);
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + ComboBox_htgjpzj.Text + "  " + ComboBox_htgjpzjmid.Text + "  " + ComboBox_htgjpzjdown.Text + "  " + kryptonTextBox_htgjpjj.Text);
                // Two flags are built from checkboxes as the strings "1" or "0" so they can be
                // written directly into the file.
                string xhxgj_z, xhxgj_y;
                if (CheckBox_tzzjsxhxgj.Checked)
                {
                    xhxgj_z = "1";
                }
                else
                {
                    xhxgj_z = "0";
                }
                if (CheckBox_tzgqhntxhxgj.Checked)
                {
                    xhxgj_y = "1";
                }
                else
                {
                    xhxgj_y = "0";
                }
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + xhxgj_z);
                // The two detail lines appear only when the first flag is "1", so a reader must
                // check that flag before knowing how many lines come next; the second flag's line
                // at 111 is always written, together with its diameter.
                if (xhxgj_z == "1")
                {
                    sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + ComboBox_tzzjsxgjzj.Text + "  " + TextBox_tzzjsxgjbj.Text + "  " + TextBox__tzzjsxgjjj.Text + "  " + TextBox__tzzjsxgjsl.Text);
                    sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + ComboBox_tzzjhxgjzj.Text + "  " + ComboBox_tzzjhxgjszj.Text + "  " + ComboBox_tzzjhxgjxzj.Text + "  " + ComboBox_tzzjhxgjssl.Text + "  " + ComboBox_tzzjhxgjxsl.Text);
                }
                sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + xhxgj_y + "  " + ComboBox_tzgqhntxhxgjzj.Text);
                // The same kryptonTextBox_htthick45 value is written into both the second and the
                // third field.
                sw.WriteLine("  1  " + kryptonTextBox_htthick45.Text + "  " + kryptonTextBox_htthick45.Text + "  " + kryptonTextBox_htthick70.Text);

                sw.WriteLine("SIZE");
                sw.WriteLine("  " + textBox_httzbj.Text + "  " + TextBox_htdbbj.Text);
                sw.WriteLine("  " + TextBox_httzgd.Text + "  " + TextBox_htdbpg.Text + "  " + TextBox_htdbdg.Text + "  " + TextBox_httzms.Text);
                // Only type 606 files carry this extra block, so a 605 file goes straight from the
                // two SIZE lines to BOLT.
                if(BL.jctypecad=="606")
                {
                    // EndEdit commits a cell still being edited, so a value typed but not yet
                    // confirmed is included in the rows written below.
                    DataGridView_zbzcad.EndEdit();
                    sw.WriteLine("  " + ComboBox_zbzqscad.Text + "  " + ComboBox_zhntcad.Text + "  " + ComboBox_zjcad.Text + "  " + TextBox_zmscad.Text);
                    // BL.CTZBZ_N sets the row count the same way BL.Mdqs_N does above; a count
                    // larger than the grid throws and ends in the catch.
                    for (int i = 0; i < BL.CTZBZ_N; ++i) 
                    {
                        sw.WriteLine("  " + DataGridView_zbzcad.Rows[i].Cells[0].Value?.ToString() + " " + DataGridView_zbzcad.Rows[i].Cells[1].Value?.ToString() + " " + DataGridView_zbzcad.Rows[i].Cells[2].Value?.ToString());
                    }
                    sw.WriteLine("  " + kryptonComboBox_htgjdj.Text + "  " + TextBox_zzjslcad.Text + "  " + ComboBox_zzjzjcad.Text + "  " + TextBox_htzbhc.Text);
                }
                sw.WriteLine("BOLT");
                sw.WriteLine("  " + kryptonComboBox_htmsdj.Text + "  " + kryptonTextBox_htmssl.Text + "  " + kryptonComboBox_htmszj.Text + "  " + kryptonComboBox_htmsqs.Text);
                sw.WriteLine("  " + kryptonTextBox_htnlxyzj.Text + "  " + kryptonTextBox_htwlxyzj.Text);
                // The middle number, the trailing grade text and the two lines after the next one
                // are fixed text, not read from any control.
                sw.WriteLine("  " + kryptonTextBox_htsmbnj.Text + "  " + kryptonTextBox_htsmbwj.Text + " 51  " + kryptonTextBox_htsmbhd.Text + "  Q345E/Q355D");
                sw.WriteLine("  " + kryptonTextBox_htxmbnj.Text + "  " + kryptonTextBox_htxmbwj.Text + " 49.5  " + kryptonTextBox_htxmbhd.Text + "  Q345E/Q355D");
                sw.WriteLine("  20  25 ");
                sw.WriteLine("  10  30  33");
                sw.WriteLine("  0 " + kryptonTextBox_htmslt.Text + "  " + kryptonTextBox_htmsdbcd.Text);
                sw.WriteLine("  80  " + kryptonTextBox_htgqhntgd.Text + " " + ComboBox_htgqwz.Text);
                sw.WriteLine("END");
                // The file is written with the same UTF-8 encoding that _绘图存在文件 uses to read it.
                File.WriteAllText(BL.CurrentFileName, sw.ToString(), Encoding.UTF8);
                sw.Close();
            }
            catch
            {
                MessageBox.Show("保存文件出错，请检查填写数据是否正确！", "保存基础绘图数据文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sw.Close();
                return false;
            }
            // The title is only updated on the success path, so after a failed save it still shows
            // the previous state.
            this.Text = BL.V_TFOD + " - " + BL.TYPENAME + " - " + BL.CurrentFileName;
            return true;
        }

        private void 设计绘图ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            _设计绘图();
        }

              
        public void _绘图()
        {
            //打开绘图数据文件
            OpenFileDialog openCount = new OpenFileDialog();
            openCount.Filter = "文本文件(*.cad)|*.cad";
            openCount.FileName = BL.Mfile;
            openCount.CheckFileExists = true;
            openCount.CheckPathExists = true;
            openCount.Multiselect = true;
            openCount.Title = "打开绘图数据文件";
            openCount.DefaultExt = "cad";
            openCount.InitialDirectory = BL.CurrentWorkPath;

            if (openCount.ShowDialog() == DialogResult.OK)
            {
                // Keeps the file name without its folder and drops the last four characters, the
                // ".cad" extension: "D:\w\a1.cad" gives Mfile "a1" and CurrentWorkPath "D:\w\".
                // Both come from the first selected file, while every selected file is drawn
                // below.
                BL.Mfile = openCount.FileName.Remove(0, openCount.FileName.LastIndexOf("\\") + 1);
                BL.Mfile = BL.Mfile.Remove(BL.Mfile.Length - 4);
                BL.CurrentWorkPath = openCount.FileName.Substring(0, openCount.FileName.LastIndexOf("\\") + 1);
                for (int i = 0; i < openCount.FileNames.Length; ++i)
                {
                    _绘图存在文件(openCount.FileNames[i]);
                }
            }

        }



        /// <summary>
        /// Saves the open form first when one is being edited in CAD mode, then reads the type code
        /// from the file's second line and hands the path to the matching drawing routine.
        /// </summary>
        public void _绘图存在文件(string OpenName)
        {

            if (kryptonNavigator_htsj.Visible && BL.DAT_CAD == "CAD")
            {
                // A failed save has already shown its own message, so this returns without
                // drawing.
                if (!_保存CAD_风电扩展基础())
                {
                    return;
                }
            }
            ReadStr StrS = new ReadStr();
            StreamReader sr1 = null;
            try
            {
                sr1 = new StreamReader(OpenName, Encoding.UTF8);
                // The first line, "TYPE", is skipped, and the second line is split so that
                // result[0] is its first field, the type code written by _保存CAD_风电扩展基础.
                sr1.ReadLine();
                StrS.DealString(sr1.ReadLine());
                BL.jctypecad = StrS.result[0];
                sr1.Close(); //关闭文件
            }
            catch
            {
                // sr1 is null when the StreamReader constructor itself threw, for example on a
                // missing file, hence the null-conditional close.
                sr1?.Close();
                MessageBox.Show("打开文件出错,请确认数据文件的正确性！", "基础计算程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Only "605" and "606" are handled; any other code returns with no drawing and no
                // message.
                if (BL.jctypecad=="605")
                {
                    _605绘图(OpenName);
                }
                else if (BL.jctypecad == "606")
                {
                    _606绘图(OpenName);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "风电基础绘图程序");
            }
        }

        public void _605绘图(String OpenName)
        {
            Program_D605 p_605 = new Program_D605();
            // Each call makes a new Program_D605 and passes the file path with the first argument
            // fixed at 1; _606绘图 does the same for Program_D606.
            p_605.Main_605(1, OpenName);
        }

        public void _606绘图(String OpenName)
        {

            Program_D606 p_606 = new Program_D606();
            p_606.Main_606(1, OpenName);
        }

        /// <summary>
        /// Accepts backspace (8), digits, '.', Ctrl+C (3) and Ctrl+V (22); any other key, including
        /// '-' and letters, shows a message and is discarded by setting Handled.
        /// </summary>
        private void tabControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            //内容校验
            if (e.KeyChar != 8 && (!char.IsDigit(e.KeyChar)) && e.KeyChar != '.' && e.KeyChar != 3 && e.KeyChar != 22)
            {
                MessageBox.Show("只能输入数字！");
                e.Handled = true;
            }

        }

        /// <summary>
        /// Copies the one value into the four count boxes that the save writes on the four DESI
        /// lines after the first one.
        /// </summary>
        private void kryptonTextBox_htmssl_TextChanged(object sender, EventArgs e)
        {
            kryptonTextBox_htdbxbjx1sl.Text = kryptonTextBox_htmssl.Text;
            kryptonTextBox_htdbxbjx2sl.Text = kryptonTextBox_htmssl.Text;
            kryptonTextBox_htdbsbjx1sl.Text = kryptonTextBox_htmssl.Text;
            kryptonTextBox_htdbsbjx2sl.Text = kryptonTextBox_htmssl.Text;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            _打开CAD();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            _设计绘图();
        }

        /// <summary>
        /// With a form open in CAD mode it draws the form's own file; otherwise it falls back to
        /// choosing existing .cad files through _绘图.
        /// </summary>
        public void _设计绘图()
        {
            if (kryptonNavigator_htsj.Visible && BL.DAT_CAD == "CAD")
            {
                // "新建文件cad" marks a form that has never been saved, so a file name is asked for
                // first. If that dialog is cancelled, nothing is saved or drawn.
                if (BL.CurrentFileName == "新建文件cad")
                {
                    saveFileDialog_Sou.Filter = "文本文件(*.cad)|*.cad";
                    saveFileDialog_Sou.Title = "保存数据";
                    saveFileDialog_Sou.FileName = BL.TYPENAME + "_New";
                    saveFileDialog_Sou.DefaultExt = "cad";

                    if (saveFileDialog_Sou.ShowDialog() == DialogResult.OK)
                    {
                        BL.CurrentFileName = saveFileDialog_Sou.FileName;
                        // Same name stripping as in _绘图: "D:\w\b.cad" gives Mfile "b".
                        BL.Mfile = BL.CurrentFileName.Remove(0, BL.CurrentFileName.LastIndexOf("\\") + 1);
                        BL.Mfile = BL.Mfile.Remove(BL.Mfile.Length - 4);
                        _保存CAD_风电扩展基础();
                    }
                    else
                    {
                        return;
                    }
                }

                // _绘图存在文件 saves the form again before reading, so the drawing uses the form's
                // current values even if nothing changed since the save above.
                _绘图存在文件(BL.CurrentFileName);
                // The work path is the folder of the file just drawn.
                BL.CurrentWorkPath = BL.CurrentFileName.Substring(0, BL.CurrentFileName.LastIndexOf("\\") + 1);
            }
            else
            {
                _绘图();
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Saving and saving-as only act while the drawing form is shown.
            if (kryptonNavigator_htsj.Visible)
            {
                _保存();
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (kryptonNavigator_htsj.Visible)
            {
                _另存();
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {

            // Clearing BL.DAT_CAD means _设计绘图 and _绘图存在文件 no longer save from the form until a new
            // form is opened, and the title drops the file name.
            kryptonNavigator_htsj.Visible = false;
            BL.DAT_CAD = "";
            BL.DEDR = "";
            this.Text = BL.V_TFOD + " - " + BL.TYPENAME;
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            openFileDialog_Sou.Title = "打开基础图形文件";
            openFileDialog_Sou.InitialDirectory = BL.CurrentWorkPath;
            openFileDialog_Sou.Multiselect = true;
            openFileDialog_Sou.FileName = BL.Mfile;
            // The filter string is split on '|' into alternating display text and pattern, so it
            // has to hold pairs.
            openFileDialog_Sou.Filter = "图形文件(*.DXF)|*.DXF|*.dxf|";
            openFileDialog_Sou.CheckFileExists = true;
            openFileDialog_Sou.CheckPathExists = true;
            openFileDialog_Sou.DefaultExt = "DXF";

            if (openFileDialog_Sou.ShowDialog() == DialogResult.OK)
            {
                pub_lic pl = new pub_lic();

                // Paths with spaces are refused both for every DXF file and for the program folder,
                // so both are checked before any conversion starts.
                if (Array.Exists(openFileDialog_Sou.FileNames, f => f.IndexOf(" ") >= 0))
                {
                    MessageBox.Show("您选择的dxf文件完整路径里面包含空格字符，请去掉后重试！", "打开dxf文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if(BL.ProgramPath.IndexOf(" ") >= 0)
                {
                    MessageBox.Show("基础程序安装路径里面包含空格字符，请修改程序安装路径！", "打开dxf文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
               
                // Every selected file is passed in a single call, only after both space checks
                // have passed.
                pl._CAD成图(openFileDialog_Sou.FileNames);
            }
        }

        private void cAD路径设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_CadPath frmCad=new Form_CadPath();
            frmCad.Show();
        }

        /// <summary>
        /// Starts an unsaved type 605 form: the "新建文件cad" name makes _设计绘图 ask for a file name, and
        /// DAT_CAD "CAD" turns on the save-before-draw path.
        /// </summary>
        private void 扩展基础绘图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BL.jctypecad = "605";
            BL.CurrentFileName = "新建文件cad";
            BL.TYPENAME = "风电扩展基础";
            kryptonNavigator_htsj.Visible = true;
            kryptonPage1.Visible = true;
            kryptonPage2.Visible = true;
            kryptonPage3.Visible = true;
            // Only pages 1, 2, 3 and 8 are shown for this type.
            kryptonPage4.Visible = false;
            kryptonPage5.Visible = false;
            kryptonPage6.Visible = false;
            kryptonPage7.Visible = false;
            kryptonPage8.Visible = true;
            kryptonPage9.Visible = false;
            kryptonNavigator_htsj.SelectedIndex = 0;
            BL.DEDR = "设计绘图";
            BL.DAT_CAD = "CAD";
            BL.CADopen = true;
            this.Text = BL.V_TFOD + " - 新建扩展基础绘图.cad";
            Label_jclxcad.Text = "风电扩展基础";
            kryptonGroupBox23.Enabled = false;
            // TextBox_dbsxhxqsbj starts disabled, although its text is still written by the save
            // whenever CheckBox_dbsxxtbz is unchecked.
            TextBox_dbsxhxqsbj.Enabled = false;
            _基础绘图设置();
            _基础cad绘图();
           
        }

        /// <summary>
        /// Keeps the inputs and preview picture in step with the TZHX3 or TZHX2 layout the save
        /// writes; checking enables three inputs and GroupBox_tzsx and disables
        /// kryptonTextBox_hthbncgjmsjj, unchecking reverses all five.
        /// </summary>
        private void CheckBox_tzhxgj3_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox_tzhxgj3.Checked)
            {
                kryptonTextBox_httzsxgjkd.Enabled = true;
                kryptonTextBox_hthbncgjmsjj.Enabled = false;
                kryptonTextBox_hthbwcgjjj2.Enabled = true;
                GroupBox_tzsx.Enabled = true;
                try
                {
                    // The relative path is resolved against the process's current directory; if
                    // the image cannot be loaded the exception is ignored and the previous picture
                    // stays.
                    this.pictureBox_tzhxgj.Image = Image.FromFile("hxgj3.png");
                }
                catch
                { }
            }
            else
            {
                kryptonTextBox_httzsxgjkd.Enabled = false;
                kryptonTextBox_hthbncgjmsjj.Enabled = true;
                kryptonTextBox_hthbwcgjjj2.Enabled = false;
                GroupBox_tzsx.Enabled = false;
                try
                {
                    this.pictureBox_tzhxgj.Image = Image.FromFile("hxgj2.png");
                }
                catch
                { }
            }
        }


        /// <summary>
        /// Draws a 1-based row number in each row's header area: RowIndex 0 shows "1", placed 10
        /// pixels right of and 4 pixels below the row's top-left corner.
        /// </summary>
        private void RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //文本信息
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            e.Graphics.DrawString(Convert.ToString(e.RowIndex + 1, 
                System.Globalization.CultureInfo.CurrentUICulture), 
                e.InheritedRowStyle.Font, solidBrush, e.RowBounds.Location.X + 10,
                e.RowBounds.Location.Y + 4);
            // A new brush is created and disposed on every row paint, so none is held between
            // paints.
            solidBrush.Dispose();
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //内容校验

            if ((e.KeyChar != (char)8) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.') && (e.KeyChar != 3) && (e.KeyChar != 22))
            {
                MessageBox.Show("只能输入数字！");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Starts a type 605 computation file; DAT_CAD is set to "dat", not "CAD", so _设计绘图 takes
        /// the file-picking path instead of saving from the drawing form.
        /// </summary>
        private void 扩展基础计算ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BL.CurrentFileName = "新建文件dat";
            BL.jctypedat = "605";
            BL.TYPENAME = "风电扩展基础";
            BL.DAT_CAD = "dat";
            _新建DAT文件_风电基础();
            _基础绘图();
        }


    }//结束
}
