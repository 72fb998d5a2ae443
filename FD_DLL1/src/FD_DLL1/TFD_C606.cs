/*
 * Runs the wind-turbine pile-cap foundation check for type 606 and appends a pile section to the
 * HTML report. FD606_Main_calculation first reads the pile-specific data from the .dat file named
 * by FileSet. It then lets a TFD_605 instance do all the cap calculations and cap report sections,
 * and copies that instance's six load cases of F+G, H and M at the cap base. These feed pile_buzhi
 * (ring layout and Σx²), then pile_force (per-pile loads), js_Quk (vertical and uplift capacity)
 * and js_Rha (lateral capacity), and print_pile writes their results. The steps must keep this
 * order, because each one reads fields set by the steps before it.
 */
using System;
using System.IO;
using System.Text;
using FD_DLL1;

namespace name_TFD_C606
{
    /// <summary>
    /// 承台桩基础606计算类
    /// 承台部分（读数、重量、承台底荷载、抗倾覆、底板验算、报告格式）用TFD_605的步骤，
    /// 桩部分（桩位、桩顶力、竖向承载力、抗拔、水平承载力）在本类
    /// </summary>
    public class TFD_C606
    {
        /// <summary>
        /// 承台计算（与扩展基础共用）
        /// </summary>
        private TFD_605 cap;
        private string datname;
        /// <summary>
        /// 土层15个值：类型 h γ Es m φ fak qsik qpk λ ψsi ψp ηd ξn ψl
        /// </summary>
        private string[] tulei;
        /// <summary>
        /// Indexed [layer, value] in the order given for tulei; column 0 is never filled, because
        /// the layer type goes into tulei instead.
        /// </summary>
        private double[,] tu;
        private int ntu;
        /// <summary>
        /// 中性点深度(m)，自桩顶(承台底)起算
        /// </summary>
        private double zxd;
        /// <summary>
        /// 桩径、桩长(桩埋深)、保护层(mm)、主筋直径(mm)、承台底摩擦系数、桩顶水平允许位移(mm)
        /// </summary>
        private double zj, zcd, zbhc, zzjzj, mu, zdwy;
        private string zgjdj, zhntdj;
        /// <summary>
        /// Total pile count over all rings, set by pile_buzhi and used as the divisor for the
        /// shared loads.
        /// </summary>
        private int zs;
        /// <summary>
        /// 各圈桩数、半径、起始角(度)
        /// </summary>
        private int[] qn;
        private double[] qr;
        private double[] qa;
        /// <summary>
        /// 桩位坐标，Σxj²
        /// </summary>
        private double[] px, py;
        /// <summary>
        /// Sum of x² over all piles, in m². It is zero if every pile sits on x = 0, and pile_force
        /// then divides by it.
        /// </summary>
        private double sx2;
        /// <summary>
        /// 承台底埋深、地下水位深度、桩混凝土重度
        /// </summary>
        private double H4, water, gamac;
        /// <summary>
        /// 各工况承台底的 F+G、H、M
        /// </summary>
        private string[] gk;
        private double[] N, H, M;
        /// <summary>
        /// 各工况桩顶力：平均、最大、最小、单桩水平力
        /// </summary>
        private double[] Nk, Nkmax, Nkmin, Hk;
        /// <summary>
        /// 竖向：u、Ap、侧阻、端阻、负摩阻下拉荷载、Quk、Ra；抗拔：Tuk、桩自重
        /// </summary>
        private double u, Ap, Qsk, Qpk, Qgn, Quk, Ra, Tuk, Gp;
        /// <summary>
        /// 水平：m、b0、EI、α、αh、νx、Rha
        /// </summary>
        private double mdx, b0, EI, alpha, ah, vx, Rha;

        public TFD_C606() { }

        /// <summary>
        /// 主函数
        /// </summary>
        /// <param name="outfilename">输出文件名</param>
        /// <returns></returns>
        public string FD606_Main_calculation(string outfilename)
        {
            FileSet filep = new FileSet();
            datname = filep.PileDataFileName;
            read_606();
            //承台部分交TFD_605计算；承台底抗滑按摩擦系数：φ取 arctan μ，使 N·tanφ 即 μN
            cap = new TFD_605();
            cap.filep = filep;
            cap.pre_treat();
            // The loop bound is this class's layer count, so the cap's own layer table must have
            // at least ntu rows. The value is in degrees: μ = 0.4 gives φ ≈ 21.80°, whose tangent
            // is 0.4 again.
            for (int k = 0; k < ntu; k++)
                cap.tu[k, 4] = Math.Atan(mu) * 180 / Math.PI;
            cap.jisuan_VF();
            cap.jis_ftz();
            cap.jisuan_hz_Qingf();
            cap.js_DJCZL();
            cap.js_QF_HY();
            cap.jisuan_Maos();
            cap.jisuan_Jubuya();
            cap.FD_taizhu();
            cap.FD_DB_pj();
            cap.FD_DB_Liefeng(cap.db_lief_method);
            cap.FD_DB_jianQie();
            cap.jisuan_pi_lao();
            // Cap-base depth below ground; js_Quk and js_Rha add pile depths to it to get depths
            // from the ground.
            H4 = cap.zshu.Hb;
            gk = cap.mydata.gongk_name;
            // Each load case is copied from one row of cap.fli.db_bZ: column 0 is F+G, column 1 is
            // H and column 2 is M.
            N = new double[6];
            H = new double[6];
            M = new double[6];
            for (int i = 0; i < 6; i++)
            {
                N[i] = cap.fli.db_bZ[i, 0];
                H[i] = cap.fli.db_bZ[i, 1];
                M[i] = cap.fli.db_bZ[i, 2];
            }
            // These must come after the copy above, because pile_force reads N, H and M as well as
            // the layout from pile_buzhi.
            pile_buzhi();
            pile_force();
            js_Quk();
            js_Rha();
            cap.title = "风电承台桩基础计算书";
            cap.print_js(outfilename);
            cap.print_force(outfilename);
            cap.print_fd_js(outfilename);
            cap.print_Maos(outfilename);
            cap.print_Jubu(outfilename);
            cap.print_zzhu_yansuan(outfilename);
            cap.print_fd_LF_JQ_CQ(outfilename);
            cap.print_fd_pilao(outfilename);
            // The pile section is appended after all cap sections and before print_end.
            print_pile(outfilename);
            cap.print_end(outfilename);
            return outfilename;
        }

        /// <summary>
        /// 读606数据中桩基础特有部分：15个值的土层、中性点深度、桩的相关参数
        /// </summary>
        private void read_606()
        {
            // The whole file is read up front. Each section is found by its marker line and then
            // read at fixed line offsets, so adding or removing a line inside a block shifts every
            // later value.
            string[] lines = File.ReadAllLines(datname, Encoding.UTF8);
            string[] s;
            int i;
            try
            {
                // The line after GEOLOGY holds the layer count as its second token; the layer rows
                // start three lines further on.
                i = Array.FindIndex(lines, x => x.Trim() == "GEOLOGY") + 1;
                ntu = int.Parse(Common.stringSplit(lines[i])[1]);
                i += 3;
                tulei = new string[ntu];
                tu = new double[ntu, 15];
                for (int k = 0; k < ntu; k++, i++)
                {
                    s = Common.stringSplit(lines[i]);
                    tulei[k] = s[0];
                    for (int j = 1; j < 15; j++)
                        tu[k, j] = FDStruct.StringToDouble(s[j]);
                }
                // After the loop, i points just past the last layer row. Its second token is the
                // neutral-point depth, and the line two further on gives the water-table depth.
                zxd = zval(lines[i], 1);
                water = zval(lines[i + 2], 1);
            }
            catch (Exception)
            {
                // Any parse or index error in the block is replaced by one message that names the
                // file and the section.
                throw new Exception("基础文件 " + datname + " 中 GEOLOGY 数据有误，请核对");
            }
            try
            {
                // The pile concrete unit weight is the fourth token of the third line after
                // DESIGN.
                gamac = zval(lines[Array.FindIndex(lines, x => x.Trim() == "DESIGN") + 3], 3);
            }
            catch (Exception)
            {
                throw new Exception("基础文件 " + datname + " 中 DESIGN 数据有误，请核对");
            }
            try
            {
                // StartsWith is used rather than equality, so the heading line may carry trailing
                // text.
                i = Array.FindIndex(lines, x => x.Trim().StartsWith("桩的相关参数"));
                if (i < 0)
                    throw new Exception();
                zj = zval(lines[++i], 1);
                // This value is discarded, but the read still keeps the line offset and throws on
                // a malformed line.
                zval(lines[++i], 1);
                zcd = zval(lines[++i], 1);
                // Each ring then takes two lines: the pile count and radius on the first, the
                // start angle on the second.
                int nq = (int)zval(lines[++i], 1);
                qn = new int[nq];
                qr = new double[nq];
                qa = new double[nq];
                for (int k = 0; k < nq; k++)
                {
                    qn[k] = (int)zval(lines[++i], 1);
                    qr[k] = zval(lines[i], 2);
                    qa[k] = zval(lines[++i], 1);
                }
                zbhc = zval(lines[++i], 1);
                zgjdj = Common.stringSplit(lines[++i])[1];
                zhntdj = Common.stringSplit(lines[++i])[1];
                zzjzj = zval(lines[++i], 1);
                // Two lines are skipped before the friction coefficient.
                i += 2;
                mu = zval(lines[++i], 1);
                zdwy = zval(lines[++i], 1);
            }
            catch (Exception)
            {
                throw new Exception("基础文件 " + datname + " 中 桩的相关参数 数据有误，请核对");
            }
        }

        /// <summary>
        /// Returns token k of the line, split by Common.stringSplit and converted by
        /// FDStruct.StringToDouble. An index past the last token throws, and read_606 turns that
        /// into its section message.
        /// </summary>
        private static double zval(string line, int k)
        {
            return FDStruct.StringToDouble(Common.stringSplit(line)[k]);
        }

        /// <summary>
        /// 桩位：第k圈第j根桩的角度 qa+360j/qn，Σxj²
        /// </summary>
        private void pile_buzhi()
        {
            // Piles are numbered ring by ring, with p running on across rings. With 4 piles at r=2
            // from 0° and 4 at r=4 from 45°, the x values are 2, 0, −2, 0 and ±2.828 four times,
            // so Σx² = 8 + 32 = 40.
            zs = 0;
            foreach (int n in qn)
                zs += n;
            px = new double[zs];
            py = new double[zs];
            sx2 = 0;
            int p = 0;
            for (int k = 0; k < qn.Length; k++)
            {
                for (int j = 0; j < qn[k]; j++, p++)
                {
                    // Angles stay in degrees until this conversion. A ring with qn = 0 adds
                    // nothing, because its inner loop never runs.
                    double a = (qa[k] + 360.0 * j / qn[k]) * Math.PI / 180;
                    px[p] = qr[k] * Math.Cos(a);
                    py[p] = qr[k] * Math.Sin(a);
                    sx2 += px[p] * px[p];
                }
            }
        }

        /// <summary>
        /// 桩顶力 Ni = (F+G)/n ± M·xi/Σxj²（JGJ 94 5.1.1），弯矩沿x轴，H/n
        /// </summary>
        private void pile_force()
        {
            // m follows N.Length (six from FD606_Main_calculation), so the four result arrays
            // always match N.
            int m = N.Length;
            Nk = new double[m];
            Nkmax = new double[m];
            Nkmin = new double[m];
            Hk = new double[m];
            // The moment acts through x only, so the extreme piles are chosen by x alone. The most
            // negative x gives Nkmin.
            double xmax = double.MinValue, xmin = double.MaxValue;
            foreach (double x in px)
            {
                xmax = Math.Max(xmax, x);
                xmin = Math.Min(xmin, x);
            }
            for (int i = 0; i < m; i++)
            {
                // Example: N=800, M=400, 8 piles, Σx²=40 and xmax=2.828 give Nk=100,
                // Nkmax=100+400·2.828/40=128.28 and Nkmin=71.72; H=80 gives Hk=10.
                Nk[i] = N[i] / zs;
                Nkmax[i] = Nk[i] + M[i] * xmax / sx2;
                Nkmin[i] = Nk[i] + M[i] * xmin / sx2;
                Hk[i] = H[i] / zs;
            }
        }

        /// <summary>
        /// 深度z(自地面)处的有效自重应力，地下水位以下取γ-10
        /// </summary>
        private double sigma_z(double z)
        {
            // Sums layer by layer from the ground down to z, splitting each slice at the water
            // table: γ counts fully above it and γ−10 below it. For a top layer with γ=18 and
            // water at 10 m, σ'(3) = 54.
            double s = 0, top = 0;
            for (int k = 0; k < ntu && top < z; k++)
            {
                // The last layer is stretched to z, so depths below the logged layers still get a
                // stress.
                double bot = k == ntu - 1 ? z : Math.Min(top + tu[k, 1], z);
                double dry = Math.Max(0, Math.Min(bot, water) - top);
                // dry is the part of the slice above the water table; when the water lies above
                // top it is zero and the whole slice uses γ−10.
                s += tu[k, 2] * dry + (tu[k, 2] - 10) * (bot - top - dry);
                top = bot;
            }
            return s;
        }

        /// <summary>
        /// 单桩竖向承载力 Quk = u Σ ψl ψsi qsik li + ψp qpk Ap（JGJ 94 5.3.5/5.3.6），
        /// 中性点以上不计正侧阻，计负摩阻下拉荷载 Qgn = u Σ ξn σ'i li（qsin不大于qsik，JGJ 94 5.4.4）；
        /// 抗拔 Tuk = Σ λi qsik u li（JGJ 94 5.4.6），桩自重Gp（水下取浮重）
        /// </summary>
        private void js_Quk()
        {
            u = Math.PI * zj;
            Ap = Math.PI * zj * zj / 4;
            // Depths are measured from the ground: the pile top is at the cap base H4, the tip at
            // H4+zcd, and the neutral point zxd below the top.
            double ztop = H4, ztip = H4 + zcd, zn = H4 + zxd;
            Qsk = Qgn = Tuk = 0;
            // kp starts at the last layer and is replaced by the first layer whose span holds the
            // tip; the end resistance uses that layer's values.
            int kp = ntu - 1;
            double top = 0;
            for (int k = 0; k < ntu; k++)
            {
                // The last layer is extended to at least the tip, so the whole pile length is
                // covered.
                double bot = k == ntu - 1 ? Math.Max(top + tu[k, 1], ztip) : top + tu[k, 1];
                // [a,b] is the part of this layer along the pile; a layer wholly above the cap
                // base or below the tip gives b ≤ a and is skipped.
                double a = Math.Max(top, ztop), b = Math.Min(bot, ztip);
                if (b > a)
                {
                    // Uplift counts the whole embedded length of the layer, including the part
                    // above the neutral point.
                    Tuk += tu[k, 9] * tu[k, 7] * u * (b - a);
                    // an splits the slice at the neutral point: a..an carries negative friction
                    // and an..b carries positive skin friction.
                    double an = Math.Min(b, Math.Max(a, zn));
                    if (an > a)
                        Qgn += u * Math.Min(tu[k, 13] * sigma_z((a + an) / 2), tu[k, 7]) * (an - a);
                    // ψl and ψsi scale qsik only below the neutral point.
                    Qsk += u * tu[k, 14] * tu[k, 10] * tu[k, 7] * (b - an);
                }
                if (ztip > top && ztip <= bot && kp == ntu - 1)
                    kp = k;
                top = bot;
            }
            Qpk = tu[kp, 11] * tu[kp, 8] * Ap;
            Quk = Qsk + Qpk;
            // Taken as Quk/2; for example, 6898.94 gives 3449.47.
            Ra = Quk / 2;
            // dry is the pile length above the water table, and the rest uses γc−10. With top 2,
            // tip 16 and water at 10 m: dry = 8, so Gp = Ap(25·8 + 15·6).
            double dry = Math.Max(0, Math.Min(ztip, water) - ztop);
            Gp = Ap * (gamac * dry + (gamac - 10) * (zcd - dry));
        }

        /// <summary>
        /// 单桩水平承载力（m法，JGJ 94 5.7.2-6，桩顶固接）：Rha = 0.75 α³ EI χ0a / νx，
        /// m取桩顶以下 hm=2(d+1) 内各层的换算值（JGJ 94 附录C.0.2），配筋率取该式适用的0.65%
        /// </summary>
        private void js_Rha()
        {
            // hm = 2(d+1) m below the pile top; d = 1 gives 4 m.
            double hm = 2 * (zj + 1), top = 0, sum = 0;
            for (int k = 0; k < ntu; k++)
            {
                double bot = k == ntu - 1 ? double.MaxValue : top + tu[k, 1];
                // a and b are the layer's depths below the pile top, clipped to 0..hm. The last
                // layer has no bottom, so hm is always covered.
                double a = Math.Max(top, H4) - H4, b = Math.Min(bot, H4 + hm) - H4;
                if (b > a)
                    sum += tu[k, 4] * (b * b - a * a);
                top = bot;
            }
            mdx = sum / (hm * hm);
            // b0 is 0.9(1.5d+0.5) up to d = 1 m and 0.9(d+1) above it; both give 1.8 at d = 1.
            b0 = zj <= 1 ? 0.9 * (1.5 * zj + 0.5) : 0.9 * (zj + 1);
            double fc, ft, Ec, fck, fy, fyp, Es, ft1;
            new Dhnt().readfcft(zhntdj, out fc, out ft, out Ec, out fck);
            new Dgangj().readfyfyp(zgjdj, out fy, out fyp, out Es, out ft1);
            // d0 is the diameter less two covers, with the cover converted from mm to m.
            double d0 = zj - 2 * zbhc / 1000;
            // The reinforcement ratio is fixed at 0.0065, and Es/Ec is the modular ratio; with d=1
            // and d0=0.9 this gives W0 = 0.104033.
            double W0 = Math.PI * zj / 32 * (zj * zj + 2 * (Es / Ec - 1) * 0.0065 * d0 * d0);
            // The factor 1000 turns Ec in N/mm² into kN/m², so EI comes out in kN·m².
            EI = 0.85 * Ec * 1000 * W0 * d0 / 2;
            alpha = Math.Pow(mdx * b0 / EI, 0.2);
            // αh is capped at 4, the last point of the νx table.
            ah = Math.Min(alpha * zcd, 4);
            // νx is looked up from αh by TFD_605.Cha over the six points; αh = 4 gives 0.940.
            vx = TFD_605.Cha(new[] { 2.4, 2.6, 2.8, 3.0, 3.5, 4.0 }, new[] { 1.095, 1.079, 1.055, 1.028, 0.970, 0.940 }, ah);
            // χ0a in mm is divided by 1000 to get m. Example: α=0.54554, EI=1193777, χ0a=10 and
            // νx=0.94 give Rha = 1546.46 kN.
            Rha = 0.75 * Math.Pow(alpha, 3) * EI * zdwy / 1000 / vx;
        }

        /// <summary>
        /// Returns the report's pass or fail word for a check.
        /// </summary>
        private static string pd(bool ok)
        {
            return ok ? "满足" : "不满足";
        }

        /// <summary>
        /// 打印桩部分
        /// </summary>
        /// <param name="outfilename"></param>
        private void print_pile(string outfilename)
        {
            // Opens the report in append mode, so the cap sections already written stay in front
            // of this part.
            StreamWriter sw = new StreamWriter(outfilename, true, Encoding.UTF8);
            sw.WriteLine("<h2>十二、桩基础（承台抗滑见五，按承台底摩擦系数 μ = {0:F2}）</h2>", mu);
            sw.WriteLine("<h3>桩的布置</h3>");
            sw.WriteLine("<p>桩径 d = {0:F2} m，桩长 l = {1:F2} m，桩数 n = {2}，桩混凝土 {3}，主筋 {4} 直径 {5} mm，保护层 {6} mm</p>", zj, zcd, zs, zhntdj, zgjdj, zzjzj, zbhc);
            sw.WriteLine("<table border=1><tr><th>桩号</th><th>x (m)</th><th>y (m)</th></tr>");
            for (int p = 0; p < zs; p++)
                sw.WriteLine("<tr><td>{0}</td><td>{1:F3}</td><td>{2:F3}</td></tr>", p + 1, px[p], py[p]);
            sw.WriteLine("</table><p>Σxj² = {0:F3} m²</p>", sx2);

            sw.WriteLine("<h3>桩顶作用力 Ni = (F+G)/n ± M·xi/Σxj²</h3>");
            sw.WriteLine("<table border=1><tr><th>工况</th><th>F+G (kN)</th><th>M (kN·m)</th><th>Nk (kN)</th><th>Nkmax (kN)</th><th>Nkmin (kN)</th><th>H/n (kN)</th></tr>");
            // Rows are the case indices returned by cap.Gks, and each row shows all the force
            // columns.
            foreach (int i in cap.Gks(6))
                sw.WriteLine("<tr><td>{0}</td><td>{1:F2}</td><td>{2:F2}</td><td>{3:F2}</td><td>{4:F2}</td><td>{5:F2}</td><td>{6:F2}</td></tr>", gk[i], N[i], M[i], Nk[i], Nkmax[i], Nkmin[i], Hk[i]);
            sw.WriteLine("</table>");

            sw.WriteLine("<h3>单桩竖向承载力 Quk = u Σ ψl ψsi qsik li + ψp qpk Ap</h3>");
            sw.WriteLine("<p>u = {0:F4} m，Ap = {1:F4} m²，中性点深度(自桩顶) {2:F2} m</p>", u, Ap, zxd);
            sw.WriteLine("<p>Qsk = {0:F2} kN，Qpk = {1:F2} kN，Quk = {2:F2} kN，Ra = Quk/2 = {3:F2} kN，负摩阻下拉荷载 Qgn = {4:F2} kN</p>", Qsk, Qpk, Quk, Ra, Qgn);
            sw.WriteLine("<table border=1><tr><th>工况</th><th>Nk+Qgn (kN)</th><th>限值 (kN)</th><th>结论</th><th>Nkmax+Qgn (kN)</th><th>限值 (kN)</th><th>结论</th></tr>");
            foreach (int i in cap.Gks(4))
            {
                // Cases 2 and 3 get a limit 1.25 times larger. Qgn is added to both pile loads,
                // and the maximum load is checked against 1.2 times that limit.
                double r = i == 2 || i == 3 ? 1.25 * Ra : Ra;
                sw.WriteLine("<tr><td>{0}</td><td>{1:F2}</td><td>{2:F2}</td><td>{3}</td><td>{4:F2}</td><td>{5:F2}</td><td>{6}</td></tr>", gk[i], Nk[i] + Qgn, r, pd(Nk[i] + Qgn <= r), Nkmax[i] + Qgn, 1.2 * r, pd(Nkmax[i] + Qgn <= 1.2 * r));
            }
            sw.WriteLine("</table>");

            sw.WriteLine("<h3>单桩抗拔承载力 Tuk = Σ λi qsik ui li</h3>");
            sw.WriteLine("<p>Tuk = {0:F2} kN，桩自重 Gp = {1:F2} kN，Tuk/2 + Gp = {2:F2} kN</p>", Tuk, Gp, Tuk / 2 + Gp);
            sw.WriteLine("<table border=1><tr><th>工况</th><th>Nkmin (kN)</th><th>Tuk/2+Gp (kN)</th><th>结论</th></tr>");
            foreach (int i in cap.Gks(4))
                sw.WriteLine("<tr><td>{0}</td><td>{1:F2}</td><td>{2:F2}</td><td>{3}</td></tr>", gk[i], Nkmin[i], Tuk / 2 + Gp, pd(-Nkmin[i] <= Tuk / 2 + Gp));
            sw.WriteLine("</table>");

            sw.WriteLine("<h3>单桩水平承载力（m法）Rha = 0.75 α³ EI χ0a / νx</h3>");
            sw.WriteLine("<p>m = {0:F1} kN/m⁴，b0 = {1:F3} m，EI = {2:F1} kN·m²，α = {3:F4} 1/m，αh = {4:F3}，νx = {5:F3}，χ0a = {6:F1} mm，Rha = {7:F2} kN</p>", mdx, b0, EI, alpha, ah, vx, zdwy, Rha);
            sw.WriteLine("<table border=1><tr><th>工况</th><th>H/n (kN)</th><th>限值 (kN)</th><th>结论</th></tr>");
            foreach (int i in cap.Gks(4))
            {
                // The same 1.25 factor for cases 2 and 3 applies to the lateral limit.
                double r = i == 2 || i == 3 ? 1.25 * Rha : Rha;
                sw.WriteLine("<tr><td>{0}</td><td>{1:F2}</td><td>{2:F2}</td><td>{3}</td></tr>", gk[i], Hk[i], r, pd(Hk[i] <= r));
            }
            sw.WriteLine("</table>");
            // Closing flushes the appended text to the file before print_end runs.
            sw.Close();
        }
    }
}
