/*
 * Draws the pile-ring layout of a circular foundation onto a panel, keeps the ring tables the same
 * length as their ring-count boxes, and redraws, rechecks shape and recomputes level labels
 * whenever a dimension box changes. The foundation type lives in BL.jctypecad / BL.jctypedat:
 * "605" turns on the (R − r1)/(H1 + H2) ≤ 2.5 check, and "606" turns on the pile-cap layout.
 * BL.CADopen and BL.DATopen gate the shape checks. The CAD menu item must set the type before it
 * calls _基础绘图设置, because the TextChanged handlers raised by the default values branch on that
 * type. BL.CTZBZ_N and BL.Mdqs_N must equal the row counts of their tables, because the handlers
 * add or remove rows relative to them.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using FDJC;
using FD_Dizhen;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace FDJC
{
    public partial class Form_main : KryptonForm
    {
        #region 基础绘图
        #region 基础dat绘图
        /// <summary>
        /// Draws the calculation page's pile rings on Panelctht. Each row of DataGridView_zbz gives
        /// a ring radius (cell 0), a pile count (cell 1) and a start angle in degrees (cell 2), all
        /// scaled so that the base diameter spans 242 px. Any parse or index failure is swallowed
        /// by the catch, leaving whatever was already drawn. The arrays hold three rings, so a
        /// fourth row also ends in the catch.
        /// </summary>
        public void _承台桩布置dat绘图()
        {
            // Refresh repaints the panel at once, wiping the previous layout. The new one is drawn
            // through CreateGraphics, so it lasts only until the panel next repaints.
            Panelctht.Refresh();
            int[] htsxdbbzs = new int[3];
            float[] htsxdbbjr = new float[3];
            float[] htsxdbbjh = new float[3];
            float[] sxgsdys = new float[3];
            float dbgj, mszj, htsxdbwj, zjt, ltlmjt;
            double curjd;
            float jcgwjt, center;
            int tzzs = 0;
            Font drawFont = new Font("Arial", 15);
            Graphics dc = Panelctht.CreateGraphics();
            Pen blackPen = new Pen(Color.Black, 1);
            Pen yellowPen = new Pen(Color.Yellow, 1);
            Pen greenPen = new Pen(Color.Green, 1);
            Pen redPen = new Pen(Color.Red, 1);
            Pen thePen = new Pen(Color.Black, 1);

            try
            {
                tzzs = int.Parse(ComboBox_zbzqs.Text);
                for (int i = 0; i < tzzs; i++)
                {
                    // Empty cells are written back as "0" so that the parse succeeds. A ring with
                    // count 0 then draws no piles.
                    if (DataGridView_zbz.Rows[i].Cells[0].Value == null) { DataGridView_zbz.Rows[i].Cells[0].Value = "0"; };
                    sxgsdys[i] = float.Parse(DataGridView_zbz.Rows[i].Cells[0].Value.ToString());
                    if (DataGridView_zbz.Rows[i].Cells[1].Value == null) { DataGridView_zbz.Rows[i].Cells[1].Value = "0"; };
                    htsxdbbzs[i] = int.Parse(DataGridView_zbz.Rows[i].Cells[1].Value.ToString());
                    if (DataGridView_zbz.Rows[i].Cells[2].Value == null) { DataGridView_zbz.Rows[i].Cells[2].Value = "0"; };
                    htsxdbbjh[i] = float.Parse(DataGridView_zbz.Rows[i].Cells[2].Value.ToString());
                }

                // dbgj is the base diameter (twice the radius box). Every length below is
                // multiplied by htsxdbwj / dbgj, the pixels per unit.
                mszj = float.Parse(ComboBox_zj.Text);
                dbgj = 2 * float.Parse(TextBox_dbbjr.Text);
                float tzht = 2 * float.Parse(TextBox_tzbjr2.Text);

                // Example: radius 10.7 gives dbgj 21.4, about 11.31 px per unit. A ring of radius
                // 8 then gives htsxdbbjr ≈ 181 px, and its piles sit about 90.5 px from the
                // centre.
                htsxdbwj = 242F;
                ltlmjt = tzht * htsxdbwj / dbgj;
                zjt = mszj * htsxdbwj / dbgj;
                for (int i = 0; i < tzzs; i++)
                {
                    // This is the ring's pixel diameter. The pile loop halves it again to place
                    // piles on the ring radius.
                    htsxdbbjr[i] =2* sxgsdys[i] * htsxdbwj / dbgj;
                }

                // The origin moves to 127,127 (half of 242 plus a 6 px margin). The base circle
                // therefore starts 6 px from the panel's left and top edges, and all later
                // coordinates are relative to its centre.
                jcgwjt = center = htsxdbwj / 2 + 6F;
                dc.TranslateTransform(jcgwjt, center);
                AdjustableArrowCap SAC = new AdjustableArrowCap(6F, 6F, true);
                // Red axes run across the full 254 px square, followed by the base outline and the
                // pedestal circle (from TextBox_tzbjr2), both centred on the origin.
                dc.DrawLine(redPen, 0, center, 0, -center);
                dc.DrawLine(redPen, -jcgwjt, 0, jcgwjt, 0);
                dc.DrawEllipse(redPen, 0 - (int)htsxdbwj / 2, 0 - (int)htsxdbwj / 2, (int)htsxdbwj, (int)htsxdbwj);
                dc.DrawEllipse(redPen, 0 - (int)ltlmjt / 2, 0 - (int)ltlmjt / 2, (int)ltlmjt, (int)ltlmjt);

                for (int c = 0; c < tzzs; c++)
                {
                    for (int j = 0; j < htsxdbbzs[c]; j++)
                    {
                        // Angles grow from the ring's start angle in cells[2] and are negated,
                        // because screen y points down; the result runs counter-clockwise on
                        // screen, 360 / count apart.
                        curjd = -(htsxdbbjh[c] + j * (360.0 / htsxdbbzs[c])) * Math.PI / 180;
                        // Ring colour follows the row index: first black, second yellow, third
                        // green.
                        if (c == 0)
                        {
                            thePen = blackPen;
                        }
                        else if (c == 1)
                        {
                            thePen = yellowPen;
                        }
                        else if (c == 2)
                        {
                            thePen = greenPen;
                        }
                        // Each pile is a circle of scaled pile diameter zjt, centred on its ring
                        // by cos and sin of the angle. The int casts truncate to whole pixels.
                        dc.DrawEllipse(thePen, (int)(htsxdbbjr[c] / 2 * Math.Cos(curjd)) - (int)zjt / 2, (int)(htsxdbbjr[c] / 2 * Math.Sin(curjd)) - (int)zjt / 2, (int)zjt, (int)zjt);

                    }

                }
            }

            catch
            {
                ;
            }



            // This runs after the catch as well, so the Graphics, pens and font are released even
            // when the input failed to parse.
            dc.Dispose(); blackPen.Dispose(); yellowPen.Dispose(); greenPen.Dispose(); redPen.Dispose(); thePen.Dispose(); drawFont.Dispose();

        }
        /// <summary>
        /// Each tab index redraws its own picture: 6 the calculation-side foundation, 0 the CAD
        /// foundation plus the pile layout when the CAD type is "606", and 7 the pile layout from
        /// the calculation table.
        /// </summary>
        private void kryptonNavigator_htsj_SelectedPageChanged(object sender, EventArgs e)
        {
            


            if (kryptonNavigator_htsj.SelectedIndex == 6)
            {
                _基础绘图();
            }
            if (kryptonNavigator_htsj.SelectedIndex == 0)
            {
                _基础cad绘图();
                if (BL.jctypecad == "606")
                {
                    _承台桩布置cad绘图();
                }
            }
            if (kryptonNavigator_htsj.SelectedIndex == 7)
            {
              
                _承台桩布置dat绘图();
            }

            
        }
        /// <summary>
        /// Radius edits redraw the foundation. The shape check runs only when a calculation file is
        /// open and its type is "605", since the check reads these boxes.
        /// </summary>
        private void TextBox_dbbjr_TextChanged(object sender, EventArgs e)
        {
            _基础绘图();
            if (BL.DATopen && BL.jctypedat == "605")
            {
                _基础体型判断();
            }
        }
        private void TextBox_tzbjr2_TextChanged(object sender, EventArgs e)
        {
            _基础绘图();
            if (BL.DATopen && BL.jctypedat == "605")
            {
                _基础体型判断();
            }
            // The pedestal radius also feeds _求台柱环向外径内径.
            _求台柱环向外径内径();
        }
        /// <summary>
        /// H1 and H2 are part of the shape check's height, so these two handlers rerun it. H3 and
        /// H4 below only redraw and refresh the level label.
        /// </summary>
        private void TextBox_dbbyH1_TextChanged(object sender, EventArgs e)
        {
            _基础绘图();
            if (BL.DATopen && BL.jctypedat == "605")
            {
                _基础体型判断();
            }
            try
            {
                // Label_ltdat shows H1 + H2 + H3 − H4 to one decimal; for example 1 + 1.9 + 1.3 −
                // 4 shows "0.2". A box that is empty or mid-edit fails to parse, and the label
                // keeps its last text.
                Label_ltdat.Text = (double.Parse(TextBox_dbbyH1.Text) + double.Parse(TextBox_dbytH2.Text) + double.Parse(TextBox_tzH3.Text) - double.Parse(TextBox_jcmsH4.Text)).ToString("f1");
            }
            catch { }
        }
        private void TextBox_dbytH2_TextChanged(object sender, EventArgs e)
        {
            _基础绘图();
            if (BL.DATopen && BL.jctypedat == "605")
            {
                _基础体型判断();
            }
            try
            {
                Label_ltdat.Text = (double.Parse(TextBox_dbbyH1.Text) + double.Parse(TextBox_dbytH2.Text) + double.Parse(TextBox_tzH3.Text) - double.Parse(TextBox_jcmsH4.Text)).ToString("f1");
            }
            catch { }
        }
        private void TextBox_tzH3_TextChanged(object sender, EventArgs e)
        {
            _基础绘图();
            try
            {
                Label_ltdat.Text = (double.Parse(TextBox_dbbyH1.Text) + double.Parse(TextBox_dbytH2.Text) + double.Parse(TextBox_tzH3.Text) - double.Parse(TextBox_jcmsH4.Text)).ToString("f1");
            }
            catch { }
        }
        private void TextBox_jcmsH4_TextChanged(object sender, EventArgs e)
        {
            _基础绘图();
            try
            {
                Label_ltdat.Text = (double.Parse(TextBox_dbbyH1.Text) + double.Parse(TextBox_dbytH2.Text) + double.Parse(TextBox_tzH3.Text) - double.Parse(TextBox_jcmsH4.Text)).ToString("f1");
            }
            catch { }
        }
        #endregion
        #region 基础cad绘图

        #region 承台桩布置cad绘图
        /// <summary>
        /// Keeps DataGridView_zbzcad at the chosen ring count. It relies on BL.CTZBZ_N holding the
        /// table's current row count.
        /// </summary>
        private void ComboBox_zbzqscad_SelectedIndexChanged(object sender, EventArgs e)
        {
            int zd = Convert.ToInt32(ComboBox_zbzqscad.Text);
            if (zd > BL.CTZBZ_N)
            {
                // Only the added rows receive the defaults "8", "12" and "0" in cells 0–2;
                // existing rows keep their values.
                DataGridView_zbzcad.Rows.Add(zd - BL.CTZBZ_N);
                for (int i = BL.CTZBZ_N; i < zd; i++)
                {
                    DataGridView_zbzcad.Rows[i].Cells[0].Value = "8";
                    DataGridView_zbzcad.Rows[i].Cells[1].Value = "12";
                    DataGridView_zbzcad.Rows[i].Cells[2].Value ="0";
                }
                DataGridView_zbzcad.RowPostPaint += new DataGridViewRowPostPaintEventHandler(RowPostPaint);
            }
            else
            {
                // Rows are removed from the last one down, so the indices still to be removed stay
                // valid as rows shift.
                for (int i = BL.CTZBZ_N - 1; i >= zd; i--)
                {
                    DataGridView_zbzcad.Rows.RemoveAt(i);
                }
            }
            // The count is stored only after the rows match it, so the next change compares
            // against the new count.
            BL.CTZBZ_N = System.Convert.ToInt32(ComboBox_zbzqscad.Text);
            _承台桩布置cad绘图();
        }
        /// <summary>
        /// The calculation page's twin of ComboBox_zbzqscad_SelectedIndexChanged: DataGridView_zbz
        /// holds exactly the chosen number of rings.
        /// </summary>
        private void ComboBox_zbzqs_SelectedIndexChanged(object sender, EventArgs e)
        {
            int zd = Convert.ToInt32(ComboBox_zbzqs.Text);
            // This handler counts the grid's actual rows, so no separate counter has to be kept in
            // step.
            int n = DataGridView_zbz.Rows.Count;
            if (zd > n)
            {
                // New rows get the same defaults as the CAD table; existing rows are left
                // untouched.
                DataGridView_zbz.Rows.Add(zd - n);
                for (int i = n; i < zd; i++)
                {
                    DataGridView_zbz.Rows[i].Cells[0].Value = "8";
                    DataGridView_zbz.Rows[i].Cells[1].Value = "12";
                    DataGridView_zbz.Rows[i].Cells[2].Value = "0";
                }
            }
            else
            {
                // Rows are removed from the end down, so the remaining indices stay valid.
                for (int i = n - 1; i >= zd; i--)
                {
                    DataGridView_zbz.Rows.RemoveAt(i);
                }
            }
            _承台桩布置dat绘图();
        }
        #endregion

        private void Panel_jccadht_MouseEnter(object sender, EventArgs e)
        {
            _基础cad绘图();
        }
        /// <summary>
        /// Radius edits on the CAD page redraw the foundation. The shape check runs when a CAD file
        /// is open with type "605", and the pile layout is redrawn for type "606" whether or not
        /// CADopen is set.
        /// </summary>
        private void TextBox_htdbbj_TextChanged(object sender, EventArgs e)
        {
            _基础cad绘图();
            if (BL.CADopen && BL.jctypecad == "605")
            {
                _基础体型判断cad();
            }
            if (BL.jctypecad == "606")
            {
                _承台桩布置cad绘图();
            }
        }
        private void textBox_httzbj_TextChanged(object sender, EventArgs e)
        {
            _基础cad绘图();
            if (BL.CADopen && BL.jctypecad == "605")
            {
                _基础体型判断cad();
            }
            if (BL.jctypecad == "606")
            {
                _承台桩布置cad绘图();
            }
        }
        private void TextBox_htdbdg_TextChanged(object sender, EventArgs e)
        {
            _基础cad绘图();
            if (BL.CADopen && BL.jctypecad == "605")
            {
                _基础体型判断cad();
            }
            try
            {
                // Label_jcms shows the first three boxes summed minus TextBox_httzms, with no
                // format string, unlike Label_ltdat's one decimal. A parse failure leaves the
                // label as it was.
                Label_jcms.Text = (double.Parse(TextBox_htdbdg.Text) + double.Parse(TextBox_htdbpg.Text) + double.Parse(TextBox_httzgd.Text) - double.Parse(TextBox_httzms.Text)).ToString();
            }
            catch { }
        }
        /// <summary>
        /// httzgd and httzms are not inputs to the shape check, so these handlers skip it.
        /// </summary>
        private void TextBox_httzgd_TextChanged(object sender, EventArgs e)
        {
            _基础cad绘图();
            try
            {
                Label_jcms.Text = (double.Parse(TextBox_htdbdg.Text) + double.Parse(TextBox_htdbpg.Text) + double.Parse(TextBox_httzgd.Text) - double.Parse(TextBox_httzms.Text)).ToString();
            }
            catch { }
        }
        private void TextBox_htdbpg_TextChanged(object sender, EventArgs e)
        {
            _基础cad绘图();
            if (BL.CADopen && BL.jctypecad == "605")
            {
                _基础体型判断cad();
            }
            try
            {
                Label_jcms.Text = (double.Parse(TextBox_htdbdg.Text) + double.Parse(TextBox_htdbpg.Text) + double.Parse(TextBox_httzgd.Text) - double.Parse(TextBox_httzms.Text)).ToString();
            }
            catch { }
        }
        private void TextBox_httzms_TextChanged(object sender, EventArgs e)
        {
            _基础cad绘图();
            try
            {
                Label_jcms.Text = (double.Parse(TextBox_htdbdg.Text) + double.Parse(TextBox_htdbpg.Text) + double.Parse(TextBox_httzgd.Text) - double.Parse(TextBox_httzms.Text)).ToString();
            }
            catch { }
        }
        /// <summary>
        /// This fires for user edits and also for values set in code, such as the defaults written
        /// by the ring-count handler and the menu item. Each such assignment therefore triggers a
        /// redraw.
        /// </summary>
        private void DataGridView_zbzcad_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            _承台桩布置cad绘图();
        }

        #region 承台桩基础绘图
        /// <summary>
        /// Switches the form into CAD drawing of a pile-cap foundation ("606"). It shows tabs 1–3
        /// and 8, resets the ring table to two rings, sets the file flags and title, then loads
        /// defaults and draws.
        /// </summary>
        private void 承台桩基础绘图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BL.jctypecad = "606";
            BL.CurrentFileName = "新建文件cad";
            BL.TYPENAME = "风电承台桩基础";
            kryptonNavigator_htsj.Visible = true;
            kryptonPage1.Visible = true;
            kryptonPage2.Visible = true;
            kryptonPage3.Visible = true;
            kryptonPage4.Visible = false;
            kryptonPage5.Visible = false;
            kryptonPage6.Visible = false;
            kryptonPage7.Visible = false;
            kryptonPage8.Visible = true;
            kryptonPage9.Visible = false;
            // When this changes the index, SelectedPageChanged runs and draws tab 0's pictures.
            kryptonNavigator_htsj.SelectedIndex = 0;
            // The count and the box have to match the two rows added below, or
            // ComboBox_zbzqscad_SelectedIndexChanged adds or removes the wrong rows later.
            BL.CTZBZ_N = 2;
            ComboBox_zbzqscad.Text = "2";
            DataGridView_zbzcad.Rows.Clear();
            DataGridView_zbzcad.Rows.Add(2);
            DataGridView_zbzcad.Rows[0].Cells[0].Value = 6;
            DataGridView_zbzcad.Rows[0].Cells[1].Value = 10;
            DataGridView_zbzcad.Rows[0].Cells[2].Value = 0;
            DataGridView_zbzcad.Rows[1].Cells[0].Value = 8;
            DataGridView_zbzcad.Rows[1].Cells[1].Value = 20;
            DataGridView_zbzcad.Rows[1].Cells[2].Value = 0;
            // Columns are made unsortable, so clicking a header cannot reorder the rings.
            for (int i = 0; i < DataGridView_zbzcad.Columns.Count; i++)
            {
                DataGridView_zbzcad.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            BL.CADopen = true;
            BL.DEDR = "设计绘图";
            BL.DAT_CAD = "CAD";
            this.Text = BL.V_TFOD + " - " + "新建承台桩基础绘图.cad";
            // _基础绘图设置 sets kryptonGroupBox23.Enabled back to true, so after this method only
            // TextBox_dbsxhxqsbj stays disabled.
            kryptonGroupBox23.Enabled = false;
            TextBox_dbsxhxqsbj.Enabled = false;
            // This call must follow the type assignment, because it branches on BL.jctypecad. The
            // boxes it fills raise TextChanged handlers that redraw, and with type "606" those
            // handlers also redraw the pile layout.
            _基础绘图设置();
            _基础cad绘图();
            _承台桩布置cad绘图();
            Label_jclxcad.Text = "风电承台桩基础";
        }
        #endregion
        #region 基础绘图设置
        /// <summary>
        /// Sets labels and enabled controls by foundation type, then fills every concrete grade,
        /// reinforcement, anchor and dimension box with its default.
        /// </summary>
        public void _基础绘图设置()
        {
            // Type "606" enables the pile-cap group and names the dimensions after the cap; every
            // other type names them after the base slab.
            if (BL.jctypecad == "606")
            {
                GroupBox_ctzht.Enabled = true;
                TextBox_htzbhc.Visible = true;
                kryptonLabel206.Visible = true;
                kryptonLabel207.Visible = true;
                kryptonLabel2.Text = "承台半径R：";
                kryptonLabel5.Text ="承台边缘高H1：";
                kryptonLabel6.Text = "承台圆台高H2：";
            }
            else
            {
                GroupBox_ctzht.Enabled = false;
                TextBox_htzbhc.Visible = false;
                kryptonLabel206.Visible = false;
                kryptonLabel207.Visible = false;
                kryptonLabel2.Text = "底板半径R：";
                kryptonLabel5.Text = "底板边缘高H1：";
                kryptonLabel6.Text = "底板圆台高H2：";
            }
            kryptonComboBox_htjchntdj.Text = "C40";
            kryptonComboBox_htdchntdj.Text = "C15";
            kryptonComboBox_htgqgjhntdj.Text = "C80";
            kryptonComboBox_htgjdj.Text = "HRB400";
            kryptonTextBox_htdcwsk.Text = "100";
            kryptonTextBox_htdcg.Text = "100";
            kryptonComboBox_htdbxbjx1zj.Text = "36";
            kryptonTextBox_htdbxbjx1sl.Text = "110";
            kryptonComboBox_htdbxbjx2zj.Text = "36";
            kryptonTextBox_htdbxbjx2sl.Text = "110";
            kryptonComboBox_htdbsbjx1zj.Text = "32";
            kryptonTextBox_htdbsbjx1sl.Text = "110";
            kryptonComboBox_htdbsbjx2zj.Text = "32";
            kryptonTextBox_htdbsbjx2sl.Text = "110";
            ComboBox_htdbsxhxzj1.Text = "28";
            TextBox_dbsxhxjj1.Text = "120";
            TextBox_dbsxhxkd1.Text = "3000";
            ComboBox_htdbsxhxzj2.Text = "25";
            TextBox_dbsxhxjj2.Text = "150";
            TextBox_dbsxhxkd2.Text = "2850";
            ComboBox_htdbsxhxzj3.Text = "22";
            TextBox_dbsxhxjj3.Text = "150";
            TextBox_dbsxhxqsbj.Text = "2400";
            CheckBox_dbsxxtbz.Checked = false;
            kryptonGroupBox23.Enabled = true;
            ComboBox_htdbsxhxzj11.Text = "28";
            TextBox_dbsxhxjj11.Text = "120";
            TextBox_dbsxhxkd11.Text = "2760";
            ComboBox_htdbsxhxzj21.Text = "25";
            TextBox_dbsxhxjj21.Text = "150";
            TextBox_dbsxhxkd21.Text = "2100";
            ComboBox_htdbsxhxzj31.Text = "22";
            TextBox_dbsxhxjj31.Text = "150";
            kryptonComboBox_htdbdbhxzj.Text = "22";
            kryptonTextBox_htdbdbhxsl.Text = "5";
            CheckBox_mdgj.Checked = false;
            ComboBox_mdqs.Text = "6";
            // BL.Mdqs_N must equal the six rows added next, the same pairing that BL.CTZBZ_N has
            // with the ring table.
            BL.Mdqs_N = 6;
            kryptonComboBox_htmdgjzj.Text = "20";
            DataGridView_mdgj.Rows.Clear();
            DataGridView_mdgj.Rows.Add(BL.Mdqs_N);
            DataGridView_mdgj.Rows[0].Cells[0].Value = "4";
            DataGridView_mdgj.Rows[0].Cells[1].Value = "0.5";
            DataGridView_mdgj.Rows[0].Cells[2].Value = "50";
            DataGridView_mdgj.Rows[1].Cells[0].Value = "5.1";
            DataGridView_mdgj.Rows[1].Cells[1].Value = "0.8";
            DataGridView_mdgj.Rows[1].Cells[2].Value = "40";
            DataGridView_mdgj.Rows[2].Cells[0].Value = "6.2";
            DataGridView_mdgj.Rows[2].Cells[1].Value = "1.2";
            DataGridView_mdgj.Rows[2].Cells[2].Value = "32";
            DataGridView_mdgj.Rows[3].Cells[0].Value = "7.3";
            DataGridView_mdgj.Rows[3].Cells[1].Value = "1.2";
            DataGridView_mdgj.Rows[3].Cells[2].Value = "38";
            DataGridView_mdgj.Rows[4].Cells[0].Value = "8.4";
            DataGridView_mdgj.Rows[4].Cells[1].Value = "1.2";
            DataGridView_mdgj.Rows[4].Cells[2].Value = "44";
            DataGridView_mdgj.Rows[5].Cells[0].Value = "9.5";
            DataGridView_mdgj.Rows[5].Cells[1].Value = "1.2";
            DataGridView_mdgj.Rows[5].Cells[2].Value = "50";
            DataGridView_mdgj.RowPostPaint += new DataGridViewRowPostPaintEventHandler(RowPostPaint);

            // Sorting is disabled so that the rows keep the order in which they were written.
            for (int i = 0; i < DataGridView_mdgj.Columns.Count; i++)
            {
                DataGridView_mdgj.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            CheckBox_mdhxgj.Checked = true;
            GroupBox_mdhx.Enabled = true;
            kryptonComboBox_htmdhxzj.Text = "12";
            kryptonTextBox_htmdhxjj.Text = "500";
            CheckBox_tzhxgj3.Checked = true;
            CheckBox_tzzjsxhxgj.Checked = true;
            CheckBox_tzgqhntxhxgj.Checked = true;
            kryptonComboBox_hbwcgjzj.Text = "20";
            kryptonTextBox_hthbwcgjjj.Text = "100";
            kryptonTextBox_hthbwcgjjj2.Text = "200";
            ComboBox_hthbncgjzj.Text = "20";
            kryptonTextBox_hthbncgjjjup.Text = "100";
            kryptonComboBox_hthbncgjbzup.Text = "9";
            kryptonTextBox_hthbncgjjjdown.Text = "100";
            kryptonComboBox_hthbncgjbzdown.Text = "9";
            kryptonTextBox_hthbncgjjjmid.Text = "200";
            kryptonTextBox_hthbncgjmsjj.Text = "300";
            kryptonComboBox_htsxbmhxgjzj.Text = "16";
            kryptonTextBox_htsxbmhxgjjj.Text = "200";
            ComboBox_hthbslgjzj.Text = "32";
            ComboBox_hthbsl2gjzj.Text = "28";
            kryptonTextBox_httzsxgjkd.Text = "1100";
            ComboBox_hthbljjzj.Text = "20";
            ComboBox_hthbljjzjzj.Text = "16";
            ComboBox_htgjpzj.Text = "20";
            ComboBox_htgjpzjdown.Text = "28";
            kryptonTextBox_htgjpjj.Text = "200";
            CheckBox_tzzjsxhxgj.Checked = true;
            kryptonGroupBox25.Enabled = true;
            ComboBox_tzzjsxgjzj.Text = "25";
            ComboBox_tzzjhxgjzj.Text = "16";
            CheckBox_tzgqhntxhxgj.Checked = true;
            kryptonGroupBox26.Enabled = true;
            ComboBox_tzgqhntxhxgjzj.Text = "16";
            kryptonTextBox_htthick45.Text = "50";   
            kryptonTextBox_htthick45.Text = "50";
            kryptonTextBox_htthick70.Text = "80";
            // The dimension boxes are set last. Each assignment that changes a text raises its
            // handler, so pictures and Label_jcms are recomputed as each value lands, with
            // intermediate states mixing old and new values.
            textBox_httzbj.Text = "3.5";
            TextBox_htdbbj.Text = "10.7";
            TextBox_httzgd.Text = "1.3";
            TextBox_htdbpg.Text = "1.9";
            TextBox_htdbdg.Text = "1";
            TextBox_httzms.Text = "4";
            kryptonComboBox_htmsdj.Text = "8.8";
            kryptonTextBox_htmssl.Text = "110";
            kryptonComboBox_htmszj.Text = "36";
            kryptonComboBox_htmsqs.Text = "2";
            kryptonTextBox_htnlxyzj.Text = "4298";
            kryptonTextBox_htwlxyzj.Text = "4676";
            kryptonTextBox_htsmbnj.Text = "4056";
            kryptonTextBox_htsmbwj.Text = "4934";
            kryptonTextBox_htsmbhd.Text = "50";
            kryptonTextBox_htxmbnj.Text = "4096";
            kryptonTextBox_htxmbwj.Text = "4894";
            kryptonTextBox_htxmbhd.Text = "75";
            kryptonTextBox_htmslt.Text = "350";
            kryptonTextBox_htmsdbcd.Text = "135";
            kryptonTextBox_htgqhntgd.Text = "100";
            ComboBox_htgqwz.Text = "内嵌";
        }
        #endregion
        #endregion
        #endregion
        #region 基础体型判断
        #region 基础计算设置
        /// <summary>
        /// Type "605" shows DataGridView_tun and Panel_qfgd; any other type shows Panel_ctwy and
        /// DataGridView_tuctz instead.
        /// </summary>
        public void _基础计算设置()
        {
            if (BL.jctypedat == "605")
            {
                Panel_ctwy.Visible = false;
                DataGridView_tuctz.Visible = false;
                DataGridView_tun.Visible = true;
                Panel_qfgd.Visible = true;
            }
            else
            {
                Panel_ctwy.Visible = true;
                DataGridView_tuctz.Visible = true;
                DataGridView_tun.Visible = false;
                Panel_qfgd.Visible = false;
            }
        }
        #endregion
        #region 基础dat体型判断
        /// <summary>
        /// Compares (R − r1)/(H1 + H2) with 2.5 and writes the result, in dark red when it is over.
        /// A ratio of exactly 2.5 takes the passing branch. With a height of zero, double division
        /// gives infinity (failing branch), or NaN when R equals r1; NaN compares false and takes
        /// the passing branch. Parse errors leave the label unchanged.
        /// </summary>
        public void _基础体型判断()
        {
            try
            {
                double R = double.Parse(TextBox_dbbjr.Text);
                double r1 = double.Parse(TextBox_tzbjr2.Text);
                double h = double.Parse(TextBox_dbbyH1.Text) + double.Parse(TextBox_dbytH2.Text);
                if ((R - r1) / h > 2.5)
                {
                    Label_txpd.StateCommon.ShortText.Color1 = Color.DarkRed;
                    Label_txpd.Text = "基础外形尺寸不满足规范7.2.3要求,(R-r1)/(h1+h2)=" + ((R - r1) / h).ToString("f2") + ">2.5！";
                }
                else
                {
                    Label_txpd.StateCommon.ShortText.Color1 = Color.Black;
                    Label_txpd.Text = "基础外形尺寸满足规范7.2.3要求,(R-r1)/(h1+h2)=" + ((R - r1) / h).ToString("f2") + "<2.5！";
                }
            }
            catch { }
        }
        #endregion
        #region 基础cad体型判断
        /// <summary>
        /// Applies the same rule to the CAD boxes and writes it to Label_sm without a colour
        /// change. With the defaults, (10.7 − 3.5)/(1 + 1.9) = 7.2/2.9 ≈ 2.48, so the passing
        /// message shows "2.48".
        /// </summary>
        public void _基础体型判断cad()
        {
            try
            {
                double R = double.Parse(TextBox_htdbbj.Text);
                double r = double.Parse(textBox_httzbj.Text);
                double h1 = double.Parse(TextBox_htdbdg.Text);
                double h2 = double.Parse(TextBox_htdbpg.Text);
                double h = h1 + h2;

                if ((R - r) / h > 2.5)
                {
                    Label_sm.Text = "基础外形尺寸不满足规范7.2.3要求,(R-r1)/(h1+h2)=" + ((R - r) / h).ToString("f2") + ">2.5！";

                }
                else
                {
                    Label_sm.Text = "基础外形尺寸满足规范7.2.3要求,(R-r1)/(h1+h2)=" + ((R - r) / h).ToString("f2") + "<2.5！";
                }
            }
            catch { }
        }
        #endregion
        #region 体型判断-指导
        /// <summary>
        /// Hovering a dimension box replaces Label_sm with a sizing guideline (radius and total
        /// height relative to hub height, edge height relative to R). Because the shape check
        /// writes to the same label, whichever ran last is what shows.
        /// </summary>
        private void TextBox_htdbbj_MouseEnter(object sender, EventArgs e)
        {
            Label_sm.Text = "扩展基础半径R宜为轮毂高度的1/12～1/8。";
        }
        private void TextBox_htdbdg_MouseEnter(object sender, EventArgs e)
        {
            Label_sm.Text = "扩展基础边缘高度H1宜为半径R的1/40～1/30，且不宜小于0.6m。";
        }
        private void TextBox_httzgd_MouseEnter(object sender, EventArgs e)
        {
            Label_sm.Text = "基础整体高度宜为轮毂高度的1/40～1/25。";
        }
        #endregion 
        #endregion
    }
}
