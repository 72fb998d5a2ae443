/*
 * Event handlers for the main foundation-design form. Mouse-enter handlers put sizing hints into
 * Label_sm. Combo and grid edits redraw the pile layout through _承台桩布置dat绘图 or _承台桩布置cad绘图.
 * TextChanged handlers recompute counts and diameters straight into other controls. Button_dzhz
 * merges a seismic dialog's results into the load grid, keeping its factor in dz_zhxs. Menu items
 * set the shared BL state, open other forms, or pass DXF files to pub_lic._CAD成图.
 */
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;




using System;






using System.IO.Ports;

using System.Threading;         //导入这个包





using FDJC.Properties;





namespace FDJC
    {
    public partial class Form_main : ComponentFactory.Krypton.Toolkit.KryptonForm
        {

        /// <summary>
        /// Each hint handler overwrites the same Label_sm, so the text shown belongs to the box the
        /// mouse entered most recently.
        /// </summary>
        private void TextBox_dbbjr_MouseEnter (object sender, EventArgs e)
            {
            Label_sm.Text = "扩展基础半径R宜为轮毂高度的1/12～1/8。";
            }

        private void TextBox_dbbyH1_MouseEnter (object sender, EventArgs e)
            {
            Label_sm.Text = "扩展基础边缘高度H1宜为半径R的1/40～1/30，且不宜小于0.6m。";
            }

        private void TextBox_tzH3_MouseEnter (object sender, EventArgs e)
            {
            Label_sm.Text = "基础整体高度宜为轮毂高度的1/40～1/25。";
            }

        /// <summary>
        /// Both selecting an item and typing text trigger the CAD layout redraw, so a hand-entered
        /// value also refreshes the drawing.
        /// </summary>
        private void ComboBox_zjcad_SelectedIndexChanged (object sender, EventArgs e)
            {
            _承台桩布置cad绘图();
            }

        private void ComboBox_zjcad_TextChanged (object sender, EventArgs e)
            {
            _承台桩布置cad绘图();
            }



        private void 设计计算ToolStripMenuItem_Click (object sender, EventArgs e)
            {
            }

        /// <summary>
        /// Committing on the dirty-state event pushes the pending edit into the cell at once, so
        /// CellValueChanged fires while the user is still in the cell rather than only when it
        /// loses focus.
        /// </summary>
        private void DataGridView_zbzcad_CurrentCellDirtyStateChanged (object sender, EventArgs e)
            {
            DataGridView_zbzcad.CommitEdit (DataGridViewDataErrorContexts.Commit);
            }

        private void DataGridView_zbz_CurrentCellDirtyStateChanged (object sender, EventArgs e)
            {
            DataGridView_zbz.CommitEdit (DataGridViewDataErrorContexts.Commit);
            }

        /// <summary>
        /// Because DataGridView_zbz commits on every dirty change, this redraw runs as soon as a
        /// cell value changes, not only when the user leaves the row.
        /// </summary>
        private void DataGridView_zbz_CellValueChanged (object sender, DataGridViewCellEventArgs e)
            {
            _承台桩布置dat绘图();
            }

        private void ComboBox_zj_SelectedIndexChanged (object sender, EventArgs e)
            {
            _承台桩布置dat绘图();
            }

        private void ComboBox_zj_TextChanged (object sender, EventArgs e)
            {
            _承台桩布置dat绘图();
            }

        /// <summary>
        /// Sets the shared BL state marking a new dat-type document before creating and drawing it;
        /// the file name is plain concatenation, giving "新建文件dat".
        /// </summary>
        private void 承台桩基础计算ToolStripMenuItem_Click (object sender, EventArgs e)
            {
            BL.CurrentFileName = "新建文件" + "dat";
            BL.jctypedat = "606";
            BL.TYPENAME = "风电承台桩基础";
            BL.DAT_CAD = "dat";
            _新建DAT文件_风电基础();
            _基础绘图();

            }




        /// <summary>
        /// Combination factor read from the seismic dialog on the last Button_dzhz click; it scales
        /// every seismic term added to the load grid.
        /// </summary>
        private double dz_zhxs;

        /// <summary>
        /// Shows the seismic dialog modally, then scans rows 0–5 of dataGridView_hz, whose column 0
        /// must hold a value in each. The last row containing "正常" supplies base N, QS and QY from
        /// columns 1, 3 and 4, which stay 0 if none matches. The last rows containing "多遇" and "罕遇"
        /// become the targets.
        /// </summary>
        private void Button_dzhz_Click (object sender, EventArgs e)
            {
            Form_dzhzjs dzhzjForm = new Form_dzhzjs();
            dzhzjForm.ShowDialog ();
            int i;
            int dy_rownum = 0;
            int hy_rownum = 0;
            double d_fz_N = 0, d_fz_QS = 0, d_fz_QY = 0;

            dz_zhxs = dzhzjForm.dzjis.dz_zhxs;
            for (i = 0; i < 6; i++)
                {
                string s_qh = dataGridView_hz.Rows[i].Cells[0].Value.ToString ();
                if (s_qh.Contains ("正常"))
                    {
                    d_fz_N = double.Parse (dataGridView_hz.Rows[i].Cells[1].Value.ToString ());
                    d_fz_QS = double.Parse (dataGridView_hz.Rows[i].Cells[3].Value.ToString ());
                    d_fz_QY = double.Parse (dataGridView_hz.Rows[i].Cells[4].Value.ToString ());
                    }
                if (s_qh.Contains ("多遇"))
                    {
                    dy_rownum = i;
                    }
                if (s_qh.Contains ("罕遇"))
                    {
                    hy_rownum = i;
                    }
                }
            // Index 0 doubles as "not found", so a target in row 0 is never written; a zero SEhk
            // also skips the row.
            if (dy_rownum != 0 && dzhzjForm.dzjis.SEhk_dy != 0)
                {
                // Columns 1 and 4 add, and column 3 subtracts, the factor times the result rounded
                // to 3 places. For example N=1000, factor 1.3 and SEhk_dy=200.12345 round to
                // 200.123, giving 1000+260.1599=1260.1599. Column 2 is left as it was.
                dataGridView_hz.Rows[dy_rownum].Cells[1].Value = d_fz_N + (dz_zhxs * System.Math.Round (dzhzjForm.dzjis.SEhk_dy, 3));
                dataGridView_hz.Rows[dy_rownum].Cells[3].Value = d_fz_QS - (dz_zhxs * System.Math.Round (dzhzjForm.dzjis.SEvk_dy, 3));
                dataGridView_hz.Rows[dy_rownum].Cells[4].Value = d_fz_QY + (dz_zhxs * System.Math.Round (dzhzjForm.dzjis.MErk_dy, 3));
                }
            if (hy_rownum != 0 && dzhzjForm.dzjis.SEhk_hy != 0)
                {
                dataGridView_hz.Rows[hy_rownum].Cells[1].Value = d_fz_N + (dz_zhxs * System.Math.Round (dzhzjForm.dzjis.SEhk_hy, 3));
                dataGridView_hz.Rows[hy_rownum].Cells[3].Value = d_fz_QS - (dz_zhxs * System.Math.Round (dzhzjForm.dzjis.SEvk_hy, 3));
                dataGridView_hz.Rows[hy_rownum].Cells[4].Value = d_fz_QY + (dz_zhxs * System.Math.Round (dzhzjForm.dzjis.MErk_hy, 3));
                }
            }

        /// <summary>
        /// Both exit menu items just close the main form.
        /// </summary>
        private void 退出程序ToolStripMenuItem_Click (object sender, EventArgs e)
            {
            Close ();
            }

        private void 退出ToolStripMenuItem_Click (object sender, EventArgs e)
            {
            Close ();
            }

        /// <summary>
        /// Show is modeless and builds a new instance on each click, so several settings windows
        /// can be open at once.
        /// </summary>
        private void 计算参数ToolStripMenuItem_Click (object sender, EventArgs e)
            {
            Form_jsset form1 = new Form_jsset();
            form1.Show ();
            }

        /// <summary>
        /// Computes the count for a ring as π·2·(column 0)/(column 1) into column 2. For example 5
        /// and 0.5 give 62.83, which becomes "63".
        /// </summary>
        private void DataGridView_mdgj_CellValueChanged (object sender, DataGridViewCellEventArgs e)
            {
            double d;
            double d_mj_j = 0;
            double d_mdjm = 0;
            try
                {
                // Skipping column 2 keeps the handler's own write to that column from re-entering
                // the calculation.
                if (e.ColumnIndex != 2)
                    {
                    if (DataGridView_mdgj.Rows[e.RowIndex].Cells[0].Value != null)
                        {
                        d_mj_j = double.Parse (DataGridView_mdgj.Rows[e.RowIndex].Cells[0].Value.ToString ());
                        }
                    if (DataGridView_mdgj.Rows[e.RowIndex].Cells[1].Value != null)
                        {
                        d_mdjm = double.Parse (DataGridView_mdgj.Rows[e.RowIndex].Cells[1].Value.ToString ());
                        }
                    // An empty cell counts as 0. A zero spacing gives an infinite or NaN result
                    // that Convert.ToInt32 rejects, so the catch leaves column 2 unchanged, as it
                    // does for unparsable text.
                    d = Math.PI * d_mj_j * 2 / d_mdjm;

                    DataGridView_mdgj.Rows[e.RowIndex].Cells[2].Value = Convert.ToInt32 (d).ToString ();
                    }
                }
            catch
                {
                }

            }

        private void DataGridView_mdgj_CurrentCellDirtyStateChanged (object sender, EventArgs e)
            {
            DataGridView_mdgj.CommitEdit (DataGridViewDataErrorContexts.Commit);
            }

        /// <summary>
        /// Checking this box disables the related group and text box, the opposite sense of the two
        /// checkboxes below, which enable their groups when checked.
        /// </summary>
        private void CheckBox_dbsxxtbz_CheckedChanged (object sender, EventArgs e)
            {
            if (CheckBox_dbsxxtbz.Checked == true)
                {
                kryptonGroupBox23.Enabled = false;
                TextBox_dbsxhxqsbj.Enabled = false;
                }
            else
                {
                kryptonGroupBox23.Enabled = true;
                TextBox_dbsxhxqsbj.Enabled = true;
                }

            }

        private void CheckBox_tzzjsxhxgj_CheckedChanged (object sender, EventArgs e)
            {
            if (CheckBox_tzzjsxhxgj.Checked == true)
                {
                kryptonGroupBox25.Enabled = true;
                }
            else
                {
                kryptonGroupBox25.Enabled = false;

                }

            }

        private void CheckBox_tzgqhntxhxgj_CheckedChanged (object sender, EventArgs e)
            {
            if (CheckBox_tzgqhntxhxgj.Checked == true)
                {
                kryptonGroupBox26.Enabled = true;
                }
            else
                {
                kryptonGroupBox26.Enabled = false;

                }

            }


        private void TextBox_tzzjsxgjbj_TextChanged (object sender, EventArgs e)
            {
            double d_fz;
            double d_bj;
            double d_jj;
            try
                {
                d_bj = Convert.ToDouble (TextBox_tzzjsxgjbj.Text);
                d_jj = Convert.ToDouble (TextBox__tzzjsxgjjj.Text);
                // The count is π·2·r/s rounded, whichever of the two boxes was edited.
                d_fz = Math.PI * d_bj * 2 / d_jj;
                TextBox__tzzjsxgjsl.Text = Convert.ToInt32 (d_fz).ToString ();
                }
            catch { }


            }

        /// <summary>
        /// Repeats the radius handler so a change to the spacing also refreshes
        /// TextBox__tzzjsxgjsl. Empty, non-numeric or zero spacing leaves the old count in place.
        /// </summary>
        private void TextBox__tzzjsxgjjj_TextChanged (object sender, EventArgs e)
            {
            double d_fz;
            double d_bj;
            double d_jj;
            try
                {
                d_bj = Convert.ToDouble (TextBox_tzzjsxgjbj.Text);
                d_jj = Convert.ToDouble (TextBox__tzzjsxgjjj.Text);
                d_fz = Math.PI * d_bj * 2 / d_jj;
                TextBox__tzzjsxgjsl.Text = Convert.ToInt32 (d_fz).ToString ();
                }
            catch { }
            }

        private void 更新说明ToolStripMenuItem_Click (object sender, EventArgs e)
            {
            Form_gxsm form1 = new Form_gxsm();
            form1.Show ();
            }

        /// <summary>
        /// Mirrors the typed quantity into Label_N1 unchanged, without parsing.
        /// </summary>
        private void TextBox_msmqsl_TextChanged (object sender, EventArgs e)
            {

            Label_N1.Text = TextBox_msmqsl.Text;
            }

        /// <summary>
        /// These text boxes, and TextBox_tzbhc below, all funnel into the same diameter
        /// recalculation.
        /// </summary>
        private void TextBox_jstzsxgjkd_TextChanged (object sender, EventArgs e)
            {
            _求台柱环向外径内径();
            }

        private void TextBox_msnj_TextChanged (object sender, EventArgs e)
            {
            _求台柱环向外径内径();
            }

        private void TextBox_mswj_TextChanged (object sender, EventArgs e)
            {
            _求台柱环向外径内径();
            }
 /// <summary>
 /// Every input is parsed before any label is written, so one bad field leaves all five labels
 /// showing their previous values. Most fields go through Convert.ToInt32 on the text, so decimal
 /// text such as "1.5" fails. Only TextBox_tzbjr2 is read as a double and turned into a diameter,
 /// ×1000×2, so 2.5 gives 5000.
 /// </summary>
 public void _求台柱环向外径内径()
            {
            try
                {


                int maim_nj = Convert.ToInt32 (TextBox_msnj.Text);
                int maim_wj = Convert.ToInt32 (TextBox_mswj.Text);
                int d_hgtzsx;
                int jsxgjkd = Convert.ToInt32 (TextBox_jstzsxgjkd.Text);
                d_hgtzsx = Convert.ToInt32 (ComboBox_jshbslgjzj.Text);
                int tf_D = Convert.ToInt32 (Convert.ToDouble (TextBox_tzbjr2.Text) * 1000 * 2);
                int tf_hc = Convert.ToInt32 (TextBox_tzbhc.Text);
                int d_htzsx;
                d_htzsx = Convert.ToInt32 (ComboBox_httzhxgjzj.Text);

                // Fixed margin of 100 on each side: D3 widens the outer value by 200 and D4
                // narrows the inner one by 200.
                int gg = 100;
                Label_D3.Text = (maim_wj + 2 * gg).ToString ();
                Label_D4.Text = (maim_nj - 2 * gg).ToString ();
                // (wj−nj)/2 is integer division, so an odd difference truncates. With wj=4300,
                // nj=4000, width 50 and diameters 25 and 28, the middle is 4150, D2=4253 and
                // D5=4047.
                Label_D2.Text = (((maim_wj - maim_nj) / 2 + maim_nj + jsxgjkd + d_hgtzsx + d_htzsx)).ToString ();
                Label_D5.Text = (((maim_wj - maim_nj) / 2 + maim_nj - jsxgjkd - d_hgtzsx - d_htzsx)).ToString ();
                // Example: tf_D=5000, tf_hc=50 and d_htzsx=28 give 5000−100−28=4872.
                Label_D1.Text = (tf_D - 2 * tf_hc - d_htzsx).ToString ();
                }
            catch
                {
                }

            }

        private void TextBox_tzbhc_TextChanged (object sender, EventArgs e)
            {
            _求台柱环向外径内径();
            }

        private void kryptonGroupBox22_Panel_Paint (object sender, PaintEventArgs e)
            {

            }

        /// <summary>
        /// Opens the settings form modelessly, with a new instance per click.
        /// </summary>
        private void toolStripButton10_Click (object sender, EventArgs e)
            {
            Form_htset form1 = new Form_htset();
            form1.Show ();
            }

        private void cAD成图ToolStripMenuItem_Click (object sender, EventArgs e)
            {
            /*调用CAD图形*/
            openFileDialog_Sou.Title = "打开基础图形文件";
            openFileDialog_Sou.InitialDirectory = BL.CurrentWorkPath;//初始化路径
            openFileDialog_Sou.Multiselect = true;
            openFileDialog_Sou.FileName = BL.Mfile;//初始化文件名
            openFileDialog_Sou.Filter = "图形文件(*.DXF)|*.DXF|*.dxf|";
            openFileDialog_Sou.CheckFileExists = true;//要求文件必须存在
            openFileDialog_Sou.CheckPathExists = true;
            openFileDialog_Sou.DefaultExt = "DXF";

            // Only an OK result proceeds, and the checks that follow can still stop the import
            // with an error message.
            if (openFileDialog_Sou.ShowDialog () == DialogResult.OK)
                {
                pub_lic fun = new pub_lic();
                // A path containing a space, in any selected file, stops the import before any
                // drawing is made, and so does an installation path containing a space.
                if (Array.Exists (openFileDialog_Sou.FileNames, f => f.IndexOf (" ") >= 0))
                    {
                    MessageBox.Show ("您选择的dxf文件完整路径里面包含空格字符，请去掉后重试！", "打开dxf文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                    }
                if (BL.ProgramPath.IndexOf (" ") >= 0)
                    {
                    MessageBox.Show ("基础程序安装路径里面包含空格字符，请修改程序安装路径！", "打开dxf文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                    }
                // All selected DXF files are passed together in one call.
                fun._CAD成图 (openFileDialog_Sou.FileNames);
                }
            }

        /// <summary>
        /// When disposing is false only the base class runs, so the components container is
        /// released only on an explicit dispose.
        /// </summary>
        protected override void Dispose (bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose ();
                }
            base.Dispose (disposing);
            }





        }



    }
