/*
 * Loads a saved foundation data file, checks its type header, runs the matching foundation
 * calculation and shows the result page in the embedded browser; it also manages the anchor bolt
 * grid and option check boxes, and draws schematic previews onto panels. _计算存在文件 derives output
 * names from the input path and writes the path without extension to _namedat.txt. It then creates
 * a fresh FileSet and a TFD_605 or TFD_C606 object, and passes FileSet.ResultsFilename both to the
 * calculation and to webBrowser1. The two elevation previews share one layout: a single scale in
 * real units per pixel is the larger of the width and height ratios, and most coordinates are a
 * real size divided by that scale plus a 40-pixel margin. The pile layout preview instead fixes
 * the base diameter at 242 pixels and places piles on up to three rings around a translated
 * origin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using FD_DLL1;
using System.Text;
using System.Windows.Forms;
using FD_Dizhen;
using name_TFD_C606;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;


namespace FDJC
{
	public partial class Form_main:KryptonForm
	{
		/// <summary>
		/// Calculation object for type 605 (or 1000) files; a new instance replaces it on each run
		/// of _计算存在文件.
		/// </summary>
		public TFD_605 data1 ;
		/// <summary>
		/// FileSet of the latest calculation; its ResultsFilename is passed to the calculation and
		/// then loaded into webBrowser1.
		/// </summary>
		private FileSet filep;
        /// <summary>
        /// Calculation object for type 606 (or 1001) files, replaced on each run in the same way as
        /// data1.
        /// </summary>
        public TFD_C606 data606 ;
		
		// 打开已经存在的结果文件，并且在结果窗口显示

		public void _计算存在文件(string OpenName)
		{
            // Reads the header of an existing data file, sets the type fields, then calculates and
            // shows the results page. The second line must read TYPE after trimming, and the first
            // token of the third line is the type code. Only 605 and 606 pass; any other code, or
            // a second line other than TYPE, shows a message and returns without calculating.
            ReadStr str = new ReadStr();
            //c:\a.dat
            BL.JSSfile = OpenName.Remove(OpenName.Length - 3, 3) + "res";
            // When the drawing pages are already open in DAT mode, the current entries are saved
            // before anything is read; if that save returns false the whole open is abandoned.
            if (kryptonNavigator_htsj.Visible == true && BL.DAT_CAD == "DAT")//如果工项图先生成，在这里保存图纸结果
            {
                if (!_保存DAT_风电扩展基础())
                {
                    return;
                }
            }

            StreamReader r_filedat = null;
            try
            {
                r_filedat = new StreamReader(OpenName, System.Text.Encoding.UTF8);
                r_filedat.ReadLine();
                // A file with fewer than two lines makes ReadLine return null, so Trim throws and
                // the catch below reports a file error.
                if (r_filedat.ReadLine().Trim() == "TYPE")
                {
                    // ReadStr splits the third line; only result[0] is used, as the type code.
                    str.DealString(r_filedat.ReadLine());
                    BL.jctypedat = str.result[0];
                    if (BL.jctypedat == "605")
                    {
                        BL.TYPENAME = "风电扩展基础";
                    }
                    else if (BL.jctypedat == "606")
                    {
                        BL.TYPENAME = "风电承台桩基础";
                    }
                    else
                    {
                        MessageBox.Show("数据类型有误，请确认您打开的是风电基础文件！", "打开基础数据文件", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        r_filedat.Close();
                        return;
                    }
                }
                else
                {
                    r_filedat.Close();
                    MessageBox.Show("请确认打开的是基础数据文件！", "基础计算程序", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                r_filedat.Close();
            }
            catch
            {
                // The reader is null here when its constructor itself failed, for example on a
                // missing file, so it is closed only if it exists.
                if (r_filedat != null)
                {
                    r_filedat.Close();
                }
                MessageBox.Show("打开文件出错,请确认数据文件的正确性！", "基础计算程序", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            OpenName.Substring(0, OpenName.Length - 4);

            // Keeps the text after the last backslash, then drops the four-character extension:
            // c:\proj\a.dat gives a.
            BL.Mfile = OpenName.Remove(0, OpenName.LastIndexOf("\\") + 1);
            BL.Mfile = BL.Mfile.Remove(BL.Mfile.Length - 4, 4);
            // Writes the full path without its extension (c:\proj\a in the example above) to
            // _namedat.txt in the current working directory, overwriting it each time; the FileSet
            // and calculation objects below are constructed without the input path.
            StreamWriter stemp = new StreamWriter("_namedat.txt", false, System.Text.Encoding.UTF8);

            stemp.Write(OpenName.Remove(OpenName.Length - 4, 4));
            stemp.Close();
            try
            {
                // BL.jctypedat was set from the header just above; 605 here takes the spread
                // foundation calculation.
                if (BL.jctypedat == "1000" || BL.jctypedat == "605")
                {
                    filep = new FileSet();
                    data1 = new TFD_605();
                    // Runs the calculation with the results file name; the same name is then
                    // loaded into the browser.
                    data1.FD605_Main_calculation(filep.ResultsFilename);
                    
                    // If the pages are already showing in DAT mode, only the browser is reloaded
                    // and tab index 8 is selected. Otherwise the navigator is made visible with
                    // page 7 as its only visible page.
                    if (kryptonNavigator_htsj.Visible == true && BL.DAT_CAD == "DAT")//如果工项图先生成，在这里直接显示结果
                    {
                        webBrowser1.Navigate(filep.ResultsFilename);
                        webBrowser1.Show();
                        this.kryptonNavigator_htsj.SelectedIndex = 8;
                    }
                    else
                    {
                        kryptonNavigator_htsj.Visible = true;
                        kryptonPage1.Visible = false;//主面板1
                        kryptonPage2.Visible = false;//基本设计数据
                        kryptonPage3.Visible = false;//名牌设计数据
                        kryptonPage4.Visible = false;//名牌高级设置
                        kryptonPage5.Visible = false;//在测计数据面板
                        kryptonPage6.Visible = false;
                        kryptonPage7.Visible = true;
                        kryptonPage9.Visible = false;//转角计算面板kryptonPage9
                        kryptonPage8.Visible = false;//桩承台布置。
                        webBrowser1.Navigate(filep.ResultsFilename);
                        webBrowser1.Show();
                    }
                }
                else if (BL.jctypedat == "1001" || BL.jctypedat == "606")
                {
                    filep = new FileSet();
                    data606 = new TFD_C606();
                    data606.FD606_Main_calculation(filep.ResultsFilename);
                    
                    if (kryptonNavigator_htsj.Visible == true && BL.DAT_CAD == "DAT")
                    {
                        webBrowser1.Navigate(filep.ResultsFilename);
                        webBrowser1.Show();
                        this.kryptonNavigator_htsj.SelectedIndex = 8;
                    }
                    else
                    {
                        kryptonNavigator_htsj.Visible = true;
                        kryptonPage1.Visible = false;//主面板1
                        kryptonPage2.Visible = false;//基本设计数据
                        kryptonPage3.Visible = false;//名牌设计数据
                        kryptonPage4.Visible = false;//名牌高级设置
                        kryptonPage5.Visible = false;//在测计数据面板
                        kryptonPage6.Visible = false;
                        kryptonPage7.Visible = true;
                        kryptonPage9.Visible = false;//转角计算面板kryptonPage9
                        kryptonPage8.Visible = false;//桩承台布置。
                        webBrowser1.Navigate(filep.ResultsFilename);
                        webBrowser1.Show();
                    }
                }
                else
                {
                    MessageBox.Show("没有该类型的基础！", "基础计算程序", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            catch (Exception ex)
            {
                // Any exception from the calculation or the navigation is shown as its message.
                // BL.JSSfile, BL.Mfile and _namedat.txt keep the values already written.
                MessageBox.Show(ex.Message, "基础计算程序");
                return;
            }
        }

		//设计计算
		void toolStripButton8_Click(object sender, EventArgs e)
		{
            _设计计算();
		}

      

		//设置锚栓
		private void ComboBox_mdqs_SelectedIndexChanged(object sender, EventArgs e)
		{
            // BL.Mdqs_N must equal the grid's current row count, because rows are added or removed
            // by the difference; non-numeric combo text makes Convert.ToInt32 throw.
            int n1 = Convert.ToInt32(ComboBox_mdqs.Text);//锚栓的数量，调用组合框的信息。
            if (n1 > BL.Mdqs_N)//如果所选择的锚栓数量大于系统所给的锚栓数量
            {//将增加的锚栓增加到锚栓列表中。
                // Example: with 4 rows and 6 chosen, two rows are added, and rows 4 and 5 get 4,
                // 1.2 and 0 in their first three cells.
                DataGridView_mdgj.Rows.Add(n1 - BL.Mdqs_N);
                for (int i = BL.Mdqs_N; i < n1; i++)
                {
                    DataGridView_mdgj.Rows[i].Cells[0].Value = "4";
                    DataGridView_mdgj.Rows[i].Cells[1].Value = "1.2";
                    DataGridView_mdgj.Rows[i].Cells[2].Value = "0";
                }
                DataGridView_mdgj.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.RowPostPaint);//锚栓自动序号
            }
            else//如果所选择的锚栓数量小于系统所给的锚栓数量
            {//将多余的锚栓从锚栓列表中删除。
                // Removes from the last row downward so the remaining indices stay valid: going
                // from 6 rows to 2 removes rows 5, 4, 3 and 2 in that order, and an unchanged
                // count removes nothing.
                for (int i = BL.Mdqs_N - 1; i >= n1; i--)
                {
                    DataGridView_mdgj.Rows.RemoveAt(i);
                }
            }
            // Stores the new count so the next change is measured from it.
            BL.Mdqs_N = Convert.ToInt32(ComboBox_mdqs.Text);
		}

		//不均匀分布锚栓弯矩
		void CheckBox_mdhxgj_CheckedChanged(object sender, EventArgs e)
		{
            // GroupBox_mdhx is enabled exactly while this box is checked.
            if (CheckBox_mdhxgj.Checked == true)
            {
                GroupBox_mdhx.Enabled = true;
            }
            else
            {
                GroupBox_mdhx.Enabled = false;
            }
		}

		// 根据锚栓个数手动设置锚栓高度与直径
		void CheckBox_mdgj_CheckedChanged(object sender,EventArgs e)
		{
            // Checking the box locks both the count combo box and the grid; unchecking unlocks
            // them, so rows can be edited only while it is clear.
            if (CheckBox_mdgj.Checked == true)
            {
                ComboBox_mdqs.Enabled = false;
                DataGridView_mdgj.Enabled = false;
            }
            else
            {
                ComboBox_mdqs.Enabled = true;
                DataGridView_mdgj.Enabled = true;
            }


		}

		//绘图参数设置
		void 绘图参数ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Show is modeless, so each click opens another settings window.
			Form_htset frm=new Form_htset();
            frm.Show();
		}
		
		//基础设计计算设置
		void toolStripButton9_Click(object sender, EventArgs e)
		{
			// Modeless like the drawing settings form; each click creates a new window.
			Form_jsset frm=new Form_jsset();
			frm.Show();
		}

        //在测图绘图函数

        public void _基础绘图()
        {
            /*开始绘制图形*/
            Panel_jcht.Refresh();
            // Draws a side elevation of the foundation on Panel_jcht from the base data boxes: a
            // central pedestal, a sloped top, vertical sides and a bottom, dimension marks r1, R
            // and H1 to H4, and a hatched ground line. If any box fails to parse, the panel is
            // left cleared and nothing is drawn.
            Graphics gr;//画图变量，建立对象
            gr = Panel_jcht.CreateGraphics();//建立绘图对象
            gr.Clear(Panel_jcht.BackColor);
            Pen p1 = new Pen(Color.Black, 1.0F);//画笔颜色黑色，线宽1.0
            Font Font1 = new System.Drawing.Font("Arial", 15);//字体设置
            Font Font2 = new System.Drawing.Font("Arial", 14);//字体设置

            // Eighty pixels of width are kept free for the dimension marks on the right; the left
            // margin a10 and the top margin a00 are both 40.
            double one_x = Panel_jcht.Width - 80;
            double one_y = Panel_jcht.Height;

            double D1, H, H_t, H_m, H_y, H_d, tz_r2, tz_r1;//直径，总高度

            try
            {
                // D1 sets how far the ground line sits above the bottom; the span between them is
                // the H4 dimension.
                D1 = double.Parse(TextBox_jcmsH4.Text);

                // The box holds a radius, which is doubled here into the full base width tz_r2.
                tz_r2 = 2.0 * double.Parse(TextBox_dbbjr.Text);
                tz_r1 = double.Parse(TextBox_tzbjr2.Text);

                H_m = double.Parse(TextBox_tzH3.Text);
                H_y = double.Parse(TextBox_dbytH2.Text);
                H_d = double.Parse(TextBox_dbbyH1.Text);

                // Total height from pedestal top to base bottom.
                H_t = H_d + H_y + H_m;

                H = H_t - D1;
            }
            catch
            {
                gr.Dispose(); p1.Dispose(); Font1.Dispose(); Font2.Dispose();
                return;
            }


            double bl_omega1, bl_omega2, bl;
            int a00 = 40;
            int a10 = 40;

            // Each ratio is real units per pixel, and taking the larger one makes the tighter
            // direction fit. Example: a width of 20 over 400 px gives 0.05 and a height of 3 over
            // 400 px gives 0.0075, so bl is 0.05 and one unit is 20 px.
            bl_omega1 = tz_r2 / one_x;
            bl_omega2 = H_t / one_y;

            bl = bl_omega1 > bl_omega2 ? bl_omega1 : bl_omega2;

            Point p0, p2, p3, p4, p5;//从基础底面+基础桩高-基础桩伸出长度开始绘图。

            Point p00 = new Point();

            p5 = p4 = p3 = p2 = p0 = p00;

            // Reduces to tz_r1 / bl, the pedestal half-width in pixels; with tz_r1 3 and bl 0.05
            // it is 60, so the pedestal spans 120 px centred at a10 + one_x / 2.
            double dd = 2.0 * tz_r1 / 2.0 / bl;
            p0.X = (int)(one_x / 2.0 - dd + a10);
            p0.Y = a00;

            p2.X = (int)(one_x / 2.0 + dd + a10);
            p2.Y = p0.Y;

            p3.X = p0.X;

            // Pedestal height in pixels, measured down from the top margin because screen y grows
            // downward; H_m 0.5 at bl 0.05 gives 10.
            double hh1 = H_m / bl;
            p3.Y = (int)hh1 + p0.Y;

            p4.X = p2.X;
            p4.Y = p3.Y;

            gr.DrawRectangle(p1, p0.X, p0.Y, 2 * (int)dd, p3.Y - p0.Y);//画桩子线

            // The r1 label sits above the pedestal, half way between its centre and right edge,
            // over the radius mark drawn next.
            p00.X = (int)(one_x / 2.0 + a10 + dd / 2.0);
            p00.Y = a00 - 35;
            gr.DrawString("r1", Font1, Brushes.Red, p00);//标明桩子半径r1







            Point t0, t1, t2;

            t2 = t1 = t0 = new Point();

            t0.X = (int)(a10 + one_x / 2.0);
            t0.Y = a00 - 3;

            t1.X = t0.X;
            t1.Y = t0.Y - 15;

            gr.DrawLine(p1, t0, t1);

            t0.X = (int)(a10 + one_x / 2.0 + dd);
            t0.Y = a00 - 3;

            t1.X = t0.X;
            t1.Y = t0.Y - 15;

            gr.DrawLine(p1, t0, t1);


            t0.X = (int)(a10 + one_x / 2.0);
            t0.Y = a00 - 13;


            t2.X = (int)(a10 + one_x / 2.0 + dd);
            t2.Y = t0.Y;

            gr.DrawLine(p1, t0, t2);









            Point p6, p7;

            p7 = p6 = p5;


            // hh2 is the depth where the slope ends; the lines from the pedestal's bottom corners
            // to the panel edges at this depth form the sloped top.
            double hh2 = (H_m + H_y) / bl;
            p6.X = 1 + a10;
            p6.Y = (int)hh2 + p0.Y;



            // The outer edges sit at the full drawing width, one pixel inside each margin, not at
            // tz_r2 / bl; the two agree only when the width ratio sets bl.
            p7.X = (int)(one_x - 1) + a10;
            p7.Y = p6.Y;

            gr.DrawLine(p1, p3, p6);//垫板高度
            gr.DrawLine(p1, p4, p7);

            Point p8, p9;

            p9 = p8 = p5;

            // hh3 is the full height, so p8 to p9 is the base bottom, and p6 to p8 and p7 to p9
            // are the vertical sides.
            double hh3 = (H_d + H_m + H_y) / bl;
            p8.X = p6.X;
            p8.Y = (int)hh3 + p0.Y;

            p9.X = p7.X;
            p9.Y = p8.Y;

            gr.DrawLine(p1, p6, p8);
            gr.DrawLine(p1, p7, p9);







            gr.DrawLine(p1, p8, p9);






            t0.X = (int)(a10 + one_x + 4);
            t0.Y = (int)hh3 + p0.Y;

            t1.X = t0.X + 30;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);//标高线

            t0.X = (int)(a10 + one_x + 4);
            t0.Y = (int)hh2 + p0.Y;

            t1.X = t0.X + 30;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);


            t0.X = (int)(a10 + one_x + 4);
            t0.Y = (int)hh1 + p0.Y;

            t1.X = t0.X + 30;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);

            t0.X = (int)(a10 + one_x + 4);
            t0.Y = p0.Y;

            t1.X = t0.X + 30;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);

            t0.X = (int)(a10 + one_x + 32);
            t0.Y = p0.Y;
            t1.X = t0.X;
            t1.Y = (int)hh3 + p0.Y;

            gr.DrawLine(p1, t0, t1);

            p00.X = (int)(a10 + one_x + 3);
            // Each label is centred in its band and raised 8 px for the text height: H1 between
            // hh2 and hh3, H2 between hh1 and hh2, and H3 between the top and hh1.
            p00.Y = (int)(hh2 + (hh3 - hh2) / 2 + p0.Y - 8);
            gr.DrawString("H1", Font2, Brushes.Red, p00);//标明垫板厚H1
            p00.X = (int)(a10 + one_x + 3);
            p00.Y = (int)(hh1 + (hh2 - hh1) / 2 + p0.Y - 8);
            gr.DrawString("H2", Font2, Brushes.Red, p00);//标明垫板厚H2

            p00.X = (int)(a10 + one_x + 3);
            p00.Y = (int)(hh1 / 2 + p0.Y - 8);
            gr.DrawString("H3", Font2, Brushes.Red, p00);//标明桩子高H3都是填写的高度


            // R is written at three quarters of the width, and the ticks below mark the span from
            // the centre to the right edge, which is half the drawn width.
            p00.X = (int)(one_x * 0.75 + a10);
            p00.Y = (int)hh3 + p0.Y;
            gr.DrawString("R", Font1, Brushes.Red, p00);//标明桩子的有效埋深

            t0.X = (int)(a10 + one_x - 1);
            t0.Y = (int)hh3 + p0.Y + 8;

            t1.X = t0.X;
            t1.Y = t0.Y + 15;

            gr.DrawLine(p1, t0, t1);

            t0.X = (int)(a10 + one_x / 2.0);
            t0.Y = (int)hh3 + p0.Y + 8;

            t1.X = t0.X;
            t1.Y = t0.Y + 15;

            gr.DrawLine(p1, t0, t1);

            t0.X = (int)(a10 + one_x / 2.0);
            t0.Y = t1.Y - 3;

            t1.X = (int)(a10 + one_x - 1);
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);







            Point p22, p23, p32, p33;



            p33 = p32 = p23 = p22 = new Point();

            // Ground line height H / bl below the top; the part of the drawing below it spans D1 /
            // bl pixels.
            double hh11 = H / bl;

            p22.X = 1 + a10;//尺寸线标高
            p23.X = p0.X;
            p32.X = p2.X;
            p33.X = p7.X;


            p22.Y = a00 + (int)(hh11);
            p33.Y = p32.Y = p23.Y = p22.Y;
            Pen p1a = new Pen(Color.Brown, 1.0F);//画笔颜色棕色，线宽1.0
            // The ground line is drawn in two pieces, from the left edge to the pedestal and from
            // the pedestal to the right edge, so it does not cross the pedestal.
            gr.DrawLine(p1a, p22, p23);
            gr.DrawLine(p1a, p32, p33);

            int ss;

            // Number of 10 px hatch segments on the left piece; p22.X 41 and p23.X 180 give 13, so
            // the first loop draws 12 strokes.
            ss = (p23.X - p22.X) / 10;

            Point p41, p52;


            p41 = p52 = p22;
            // Each stroke runs from 10 px below the line to 10 px right on the line, giving
            // 45-degree hatching.
            for (int kk = 0; kk < ss - 1; kk++)
            {//宽0
                p41.X = p22.X + kk * 10;
                p41.Y = p22.Y + 10;

                p52.X = p41.X + 10;
                p52.Y = p22.Y;
                gr.DrawLine(p1a, p41, p52);
            }


            // The right piece reuses the left count ss, which matches because the pedestal is
            // centred; its strokes start 10 px past the pedestal's right edge.
            for (int kk = 1; kk < ss; kk++)
            {
                p41.X = p32.X + kk * 10;
                p41.Y = p22.Y + 10;

                p52.X = p41.X + 10;
                p52.Y = p22.Y;
                gr.DrawLine(p1a, p41, p52);
            }







            // H4 is written just left of the margin; the ticks and the line below span from the
            // bottom up to the ground line.
            p00.X = a10 - 10;
            p00.Y = (int)(hh3 / 2) + p0.Y - 7;
            gr.DrawString("H4", Font2, Brushes.Red, p00);//标明高H4






            t0.X = a10 - 1;
            t0.Y = (int)hh3 + p0.Y;


            t1.X = t0.X - 15;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);

            t0.X = a10 - 1;
            t0.Y = a00 + (int)hh11;


            t1.X = t0.X - 15;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);


            t0.X = a10 - 13;
            t0.Y = (int)hh3 + p0.Y;


            t1.X = t0.X;
            t1.Y = a00 + (int)hh11;

            gr.DrawLine(p1, t0, t1);

            gr.Dispose(); p1.Dispose(); p1a.Dispose(); Font1.Dispose(); Font2.Dispose();

        }

        //基础cad绘图

        public void _基础cad绘图()
        {
            /*开始绘制图形*/
            Panel_jccadht.Refresh();
            // Draws the same elevation layout as _基础绘图 onto Panel_jccadht, reading the sizes from
            // the drawing page text boxes; on a parse failure the panel is left cleared.
            Graphics gr;//画图变量，建立对象
            gr = Panel_jccadht.CreateGraphics();//建立绘图对象
            gr.Clear(Panel_jccadht.BackColor);
            Pen p1 = new Pen(Color.Black, 1.0F);//画笔颜色黑色，线宽1.0
            Font Font1 = new System.Drawing.Font("Arial", 15);//字体设置
            Font Font2 = new System.Drawing.Font("Arial", 14);//字体设置

            double one_x = Panel_jccadht.Width - 80;
            double one_y = Panel_jccadht.Height;

            double D1, H, H_t, H_m, H_y, H_d, tz_r2, tz_r1;//直径，总高度

            try
            {
                // The radius box is doubled into the full width, as in the preview above.
                tz_r2 = 2.0 * double.Parse(TextBox_htdbbj.Text);
                tz_r1 = double.Parse(textBox_httzbj.Text);

                H_m = double.Parse(TextBox_httzgd.Text);
                H_y = double.Parse(TextBox_htdbpg.Text);
                H_d = double.Parse(TextBox_htdbdg.Text);

                // Depth used by H = H_t - D1 to place the ground line.
                D1 = double.Parse(TextBox_httzms.Text);

                H_t = H_d + H_y + H_m;

                H = H_t - D1;
            }
            catch
            {
                gr.Dispose(); p1.Dispose(); Font1.Dispose(); Font2.Dispose();
                return;
            }


            double bl_omega1, bl_omega2, bl;
            int a00 = 40;
            int a10 = 40;

            bl_omega1 = tz_r2 / one_x;
            bl_omega2 = H_t / one_y;

            // Same scale rule: the larger units-per-pixel ratio, so both directions fit.
            bl = bl_omega1 > bl_omega2 ? bl_omega1 : bl_omega2;

            Point p0, p2, p3, p4, p5;//从基础底面+基础桩高-基础桩伸出长度开始绘图。

            Point p00 = new Point();

            p5 = p4 = p3 = p2 = p0 = p00;

            double dd = 2.0 * tz_r1 / 2.0 / bl;
            p0.X = (int)(one_x / 2.0 - dd + a10);
            p0.Y = a00;

            p2.X = (int)(one_x / 2.0 + dd + a10);
            p2.Y = p0.Y;

            p3.X = p0.X;

            double hh1 = H_m / bl;
            p3.Y = (int)hh1 + p0.Y;

            p4.X = p2.X;
            p4.Y = p3.Y;

            gr.DrawRectangle(p1, p0.X, p0.Y, 2 * (int)dd, p3.Y - p0.Y);//画桩子线

            p00.X = (int)(one_x / 2.0 + a10 + dd / 2.0);
            p00.Y = a00 - 35;
            gr.DrawString("r1", Font1, Brushes.Red, p00);//标明桩子半径r1







            Point t0, t1, t2;

            t2 = t1 = t0 = new Point();

            t0.X = (int)(a10 + one_x / 2.0);
            t0.Y = a00 - 3;

            t1.X = t0.X;
            t1.Y = t0.Y - 15;

            gr.DrawLine(p1, t0, t1);

            t0.X = (int)(a10 + one_x / 2.0 + dd);
            t0.Y = a00 - 3;

            t1.X = t0.X;
            t1.Y = t0.Y - 15;

            gr.DrawLine(p1, t0, t1);


            t0.X = (int)(a10 + one_x / 2.0);
            t0.Y = a00 - 13;


            t2.X = (int)(a10 + one_x / 2.0 + dd);
            t2.Y = t0.Y;

            gr.DrawLine(p1, t0, t2);









            Point p6, p7;

            p7 = p6 = p5;


            double hh2 = (H_m + H_y) / bl;
            p6.X = 1 + a10;
            p6.Y = (int)hh2 + p0.Y;



            p7.X = (int)(one_x - 1) + a10;
            p7.Y = p6.Y;

            gr.DrawLine(p1, p3, p6);//垫板高度
            gr.DrawLine(p1, p4, p7);

            Point p8, p9;

            p9 = p8 = p5;

            double hh3 = (H_d + H_m + H_y) / bl;
            p8.X = p6.X;
            p8.Y = (int)hh3 + p0.Y;

            p9.X = p7.X;
            p9.Y = p8.Y;

            gr.DrawLine(p1, p6, p8);
            gr.DrawLine(p1, p7, p9);







            gr.DrawLine(p1, p8, p9);






            t0.X = (int)(a10 + one_x + 4);
            t0.Y = (int)hh3 + p0.Y;

            t1.X = t0.X + 30;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);//标高线

            t0.X = (int)(a10 + one_x + 4);
            t0.Y = (int)hh2 + p0.Y;

            t1.X = t0.X + 30;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);


            t0.X = (int)(a10 + one_x + 4);
            t0.Y = (int)hh1 + p0.Y;

            t1.X = t0.X + 30;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);

            t0.X = (int)(a10 + one_x + 4);
            t0.Y = p0.Y;

            t1.X = t0.X + 30;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);

            t0.X = (int)(a10 + one_x + 32);
            t0.Y = p0.Y;
            t1.X = t0.X;
            t1.Y = (int)hh3 + p0.Y;

            gr.DrawLine(p1, t0, t1);

            p00.X = (int)(a10 + one_x + 3);
            p00.Y = (int)(hh2 + (hh3 - hh2) / 2 + p0.Y - 8);
            gr.DrawString("H1", Font2, Brushes.Red, p00);//标明垫板厚H1
            p00.X = (int)(a10 + one_x + 3);
            p00.Y = (int)(hh1 + (hh2 - hh1) / 2 + p0.Y - 8);
            gr.DrawString("H2", Font2, Brushes.Red, p00);//标明垫板厚H2

            p00.X = (int)(a10 + one_x + 3);
            p00.Y = (int)(hh1 / 2 + p0.Y - 8);
            gr.DrawString("H3", Font2, Brushes.Red, p00);//标明桩子高H3都是填写的高度


            p00.X = (int)(one_x * 0.75 + a10);
            p00.Y = (int)hh3 + p0.Y;
            gr.DrawString("R", Font1, Brushes.Red, p00);//标明桩子的有效埋深

            // Here the R span ends exactly at a10 + one_x, one pixel further right than in _基础绘图.
            t0.X = (int)(a10 + one_x);
            t0.Y = (int)hh3 + p0.Y + 8;

            t1.X = t0.X;
            t1.Y = t0.Y + 15;

            gr.DrawLine(p1, t0, t1);

            t0.X = (int)(a10 + one_x / 2.0);
            t0.Y = (int)hh3 + p0.Y + 8;

            t1.X = t0.X;
            t1.Y = t0.Y + 15;

            gr.DrawLine(p1, t0, t1);

            t0.X = (int)(a10 + one_x / 2.0);
            t0.Y = t1.Y - 3;

            t1.X = (int)(a10 + one_x);
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);







            Point p22, p23, p32, p33;



            p33 = p32 = p23 = p22 = new Point();

            double hh11 = H / bl;

            p22.X = 1 + a10;//尺寸线标高
            p23.X = p0.X;
            p32.X = p2.X;
            p33.X = p7.X;


            p22.Y = a00 + (int)(hh11);
            p33.Y = p32.Y = p23.Y = p22.Y;
            Pen p1a = new Pen(Color.Brown, 1.0F);//画笔颜色棕色，线宽1.0
            gr.DrawLine(p1a, p22, p23);
            gr.DrawLine(p1a, p32, p33);

            int ss;

            ss = (p23.X - p22.X) / 10;

            Point p41, p52;


            p41 = p52 = p22;
            for (int kk = 0; kk < ss - 1; kk++)
            {//宽0
                p41.X = p22.X + kk * 10;
                p41.Y = p22.Y + 10;

                p52.X = p41.X + 10;
                p52.Y = p22.Y;
                gr.DrawLine(p1a, p41, p52);
            }


            for (int kk = 1; kk < ss; kk++)
            {
                p41.X = p32.X + kk * 10;
                p41.Y = p22.Y + 10;

                p52.X = p41.X + 10;
                p52.Y = p22.Y;
                gr.DrawLine(p1a, p41, p52);
            }







            // The H4 label sits 15 px left of the margin, near half the full height.
            p00.X = a10 - 15;
            p00.Y = p0.Y + (int)(hh3 / 2 - 5);
            gr.DrawString("H4", Font2, Brushes.Red, p00);//标明高H4






            t0.X = a10 - 1;
            t0.Y = p22.Y;


            t1.X = t0.X - 15;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);

            t0.X = a10 - 1;
            t0.Y = p0.Y + (int)hh3;


            t1.X = t0.X - 15;
            t1.Y = t0.Y;

            gr.DrawLine(p1, t0, t1);


            t0.X = a10 - 13;
            t0.Y = p22.Y;


            t1.X = t0.X;
            t1.Y = p0.Y + (int)hh3;

            gr.DrawLine(p1, t0, t1);

            gr.Dispose(); p1.Dispose(); p1a.Dispose(); Font1.Dispose(); Font2.Dispose();

        }


        /// <summary>
        /// Draws a plan view of the pile layout on Panel_htctzcad: the base and pedestal as
        /// concentric circles, red axes, and rings of piles, with each ring in its own pen colour.
        /// A parse or index error inside the try stops the drawing with no message, and whatever
        /// was already drawn stays on the panel.
        /// </summary>
        public void _承台桩布置cad绘图()
        {
            Panel_htctzcad.Refresh();
            // One slot per ring, so the grid is read for three rings at most; indices 0, 1 and 2
            // also pick the black, yellow and green pens.
            int[] gszu_sl = new int[3];
            float[] gszu_gcad = new float[3];
            float[] gszu_glcad = new float[3];
            float[] gszu_gjcad = new float[3];



            float dz1, dt1, dt3;
            double dt2;
            Single dt4;
            float lo_x, lo_y;
            int sz = 0;//桩的数量
            Font Font1 = new System.Drawing.Font("Arial", 15);//字体设置
            Graphics gr0;//画图变量，建立对象
            gr0 = Panel_htctzcad.CreateGraphics();//建立绘图对象

            Pen kk0 = new Pen(Color.Black, 1.0F);//画笔颜色黑色，线宽1.0
            Pen kk1 = new Pen(Color.Yellow, 1.0F);//画笔颜色黄色，线宽1.0
            Pen kk2 = new Pen(Color.Green, 1.0F);//画笔颜色绿色，线宽1.0
            Pen kk = new Pen(Color.Red, 1.0F);//画笔颜色红色，线宽1.0
            Pen kk4 = new Pen(Color.Black, 1.0F);//画笔颜色黑色，线宽1.0


            try
            {
                // The ring count from the combo box sets how many grid rows are read.
                sz = int.Parse(ComboBox_zbzqscad.Text);
                for (int ii = 0; ii < sz; ii++)
                {

                    // Empty cells are written back as 0 so that they parse. Column 0 is the ring
                    // radius, column 1 the pile count and column 2 the start angle in degrees.
                    if (DataGridView_zbzcad.Rows[ii].Cells[0].Value == null)
                    {
                        DataGridView_zbzcad.Rows[ii].Cells[0].Value = "0";
                    }
                    gszu_gcad[ii] = float.Parse(DataGridView_zbzcad.Rows[ii].Cells[0].Value.ToString());




                    if (DataGridView_zbzcad.Rows[ii].Cells[1].Value == null)
                    {
                        DataGridView_zbzcad.Rows[ii].Cells[1].Value = "0";
                    }
                    gszu_sl[ii] = int.Parse(DataGridView_zbzcad.Rows[ii].Cells[1].Value.ToString());





                    if (DataGridView_zbzcad.Rows[ii].Cells[2].Value == null)
                    {
                        DataGridView_zbzcad.Rows[ii].Cells[2].Value = "0";
                    }
                    gszu_gjcad[ii] = float.Parse(DataGridView_zbzcad.Rows[ii].Cells[2].Value.ToString());

                }


                dz1 = float.Parse(ComboBox_zjcad.Text);//桩径

                // dt4 is the full base width in real units (twice the radius box) and is mapped to
                // 242 px, so lo_y / dt4 is pixels per unit.
                dt4 = 2.0f * float.Parse(TextBox_htdbbj.Text);


                dt3 = 2.0f * float.Parse(textBox_httzbj.Text);

                lo_y = 242;

                // Pedestal diameter in pixels; radius boxes of 10 and 3 give dt4 20, dt3 6 and
                // lo_x 72.6.
                lo_x = dt3 * lo_y / dt4;



                // Pile diameter in pixels: a pile of 1.2 on a base 20 wide is drawn 14.52 px
                // across.
                dt1 = dz1 * lo_y / dt4;


                for (int ii = 0; ii < sz; ii++)
                {
                    // Ring diameter in pixels from the ring radius; a radius of 8 on a base 20
                    // wide gives 2 * 8 * 242 / 20 = 193.6.
                    gszu_glcad[ii] = 2.0f * gszu_gcad[ii] * lo_y / dt4;
                }


                Single xx0, yy0;


                // Origin offset of 127 px, which is half the base circle plus 6, so the whole 242
                // px circle lies at positive panel coordinates, 6 px from the top-left corner.
                xx0 = yy0 = (lo_y / 2.0f) + 6;

                Single widthF = 6;
                Single heightF = 6;
                bool isFilled = true;


                System.Drawing.Drawing2D.AdjustableArrowCap bigArrow = new System.Drawing.Drawing2D.AdjustableArrowCap(widthF, heightF, isFilled);


                // After this, every drawing call uses coordinates relative to the centre, with y
                // still increasing downward.
                gr0.TranslateTransform(xx0, yy0);



                // Red axes through the centre, reaching 127 px each way.
                gr0.DrawLine(kk, 0, yy0, 0, -yy0);

                gr0.DrawLine(kk, -xx0, 0, xx0, 0);

                // The outer circle is the base at 242 px and the inner one the pedestal at lo_x,
                // both centred on the origin, with sizes truncated to whole pixels.
                gr0.DrawEllipse(kk, 0 - (int)(lo_y / 2.0f), 0 - (int)(lo_y / 2.0f), (int)(lo_y), (int)(lo_y));
                gr0.DrawEllipse(kk, 0 - (int)(lo_x / 2.0f), 0 - (int)(lo_x / 2.0f), (int)(lo_x), (int)(lo_x));

                Pen thePen = kk4;
                for (int ii = 0; ii < sz; ii++)
                {
                    for (int jj = 0; jj < gszu_sl[ii]; jj++)
                    {
                        // Piles are spaced at 360/n degrees, starting at the row's angle. The minus
                        // sign turns the angles counter-clockwise on screen, where y grows
                        // downward. A ring with 0 piles skips this loop.
                        dt2 = -(gszu_gjcad[ii] + jj * (360.0 / gszu_sl[ii])) * Math.PI / 180.0;

                        // Pen by ring index: black for ring 0, yellow for ring 1, green for ring
                        // 2.
                        if (ii == 0)
                        {
                            thePen = kk4;
                        }
                        else if (ii == 1)
                        {
                            thePen = kk1;
                        }
                        else if (ii == 2)
                        {
                            thePen = kk2;
                        }

                        // Pile circle of diameter dt1, centred at half the ring diameter along
                        // angle dt2. Example: a 193.6 px ring with four piles starting at 45
                        // degrees puts the first centre about 68 px right of and 68 px above the
                        // origin.
                        gr0.DrawEllipse(thePen, (int)((gszu_glcad[ii] / 2.0f) * Math.Cos(dt2)) - (int)(dt1 / 2.0f), (int)((gszu_glcad[ii] / 2.0f) * Math.Sin(dt2)) - (int)(dt1 / 2.0f), (int)(dt1), (int)(dt1));
                    }


                }

            }
            catch
            {
            }

            // The pens, the font and the Graphics are disposed whether or not the try block
            // finished.
            gr0.Dispose(); kk0.Dispose(); kk1.Dispose(); kk2.Dispose(); kk.Dispose(); kk4.Dispose(); Font1.Dispose();

        }




	}




}
