using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using FD_DLL1;
using Xunit;

namespace FDJC.Tests
{
    /// <summary>
    /// TFD_605 on .dat files written line for line as Form_main._保存DAT_风电扩展基础 writes them.
    /// </summary>
    public class Calc605Tests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calc605_" + Guid.NewGuid().ToString("N"));

        public Calc605Tests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        // FDJC's sample loads (_新建DAT文件_风电基础, 605)
        internal static readonly double[,] SampleLoads = {
            { 731, 0, 3694, 63343, 0, 700 }, { 935, 0, 3700, 92688, 0, 656 }, { 836, 0, 3657, 68866, 0, 700 },
            { 1018, 0, 3474, 96284, 0, 700 }, { 486, 96, 4153, 9972, 44687, 3403 }, { 139, 84, 4052, 3993, 13455, 2130 } };
        internal static readonly string[][] SampleSoil = {
            new[] { "砂土", "3", "16", "22", "20", "28", "300", "0", "1", "1.5", "0.2" },
            new[] { "岩土", "50", "19", "50", "21", "24", "500", "0", "1", "1.5", "0.21" } };
        private static readonly string[] Names = { "正常运行荷载工况", "极端荷载工况", "多遇地震工况", "罕遇地震工况", "疲劳荷载工况上限", "疲劳荷载工况下限" };

        /// <summary>
        /// The writer's lines; v overrides the sample text boxes (keys are the labels' short names).
        /// </summary>
        internal string Dat(double[,] hz, string[][] soil, Dictionary<string, string> v = null)
        {
            var d = new Dictionary<string, string> {
                ["hnt"] = "C40", ["R"] = "10", ["R2"] = "3.3", ["H1"] = "0.9", ["H2"] = "1.8", ["H3"] = "1.5", ["H5"] = "0.5", ["H4"] = "4",
                ["dxsw"] = "30", ["ht"] = "18", ["P"] = "", ["jx"] = "28 32 12", ["n"] = "96", ["cover"] = "50 50 80 100" };
            if (v != null) foreach (var kv in v) d[kv.Key] = kv.Value;
            var w = new StringBuilder();
            Action<string> L = s => w.Append(s).Append("\r\n");
            L("工程名称：  测试扩展基础"); L("TYPE"); L(" 605 0   v202302"); L("LOAD"); L("  荷载组数：  6");
            L("   工况名称     Fx或Fr(kN)    Fy(kN)    Fz(kN)   Mx或Mr(kN.m)     My      Mz");
            for (int i = 0; i < 6; i++)
                L(string.Format("{0,8} {1,10:F2} {2,10:F2} {3,10:F2} {4,10:F2} {5,10:F2} {6,10:F2}", Names[i], hz[i, 0], hz[i, 1], hz[i, 2], hz[i, 3], hz[i, 4], hz[i, 5]));
            L("GEOLOGY"); L("  土层数： " + soil.Length); L("   土层    厚度    土重度 ..."); L("   类型     m     γ(kN/m³) ...");
            foreach (var r in soil) L(string.Format("{0,4} {1,7:F2}   {2,5:F2}    {3,5:F2}   {4,6:F2}   {5,6:F2} {6,6:F2} {7,6:F2} {8,6:F2}     {9,6:F2} {10,7:F2}", (object[])r));
            L("  回填土重度(kN/m³)：   " + d["ht"] + " "); L("  地下水位(m)：         " + d["dxsw"]); L("  最小抗倾覆刚度：      0.5");
            L("  最小水平刚度：        0.15"); L("  沉降允许值(mm)：      100"); L("  倾斜率允许值(tanθ)： 0.004");
            L("DESIGN"); L("  风机基础设计级别：  1"); L("  风机轮毂高度(m)： 110"); L("  基础混凝土等级、重度： " + d["hnt"] + " C15 25");
            L("  钢筋等级：       HRB400 HRB400"); L("  底板径向钢筋直径(上、下)： " + d["jx"]); L("  底板环向钢筋直径(上、下)： 28 28");
            L("  底板径向钢筋指定根数(上、下)： " + 2 * int.Parse(d["n"]) + " " + 2 * int.Parse(d["n"])); L("  保护层(mm)： " + d["cover"]);
            L("  台柱中钢筋圈数(不含螺栓)：  5 "); L("  台柱中钢筋直径(由外到内)：  22 22 16 16 22"); L("  台柱中各圈钢筋位置(由外到内)：  6500 5639 4875 4115 3335");
            L("  台柱中水平钢筋排数：    3"); L("  台柱中水平钢筋直径：     25"); L("  台柱中竖筋(矩形)直径： 32"); L("  台柱中竖筋(矩形)数量： 96");
            L("  台柱中竖筋(矩形)宽度： 1100"); L("  台柱中拉结筋直径： 20"); L("  台柱外侧竖向钢筋直径： 28");
            L("SIZE"); L("  底板半径r(m)： " + d["R"]); L("  底板圆台顶面半径(m)： " + d["R2"]); L("  台柱半径r1(m)： " + d["R2"]); L("  塔筒直径R3(m)： 4.7");
            L("  底板外缘高度H1(m)： " + d["H1"]); L("  底板圆台高度H2(m)： " + d["H2"]); L("  台柱高度H3(m)： " + d["H3"]);
            L("  上部荷载作用力标高H5(m)： " + d["H5"]); L("  基础埋深H4(m)： " + d["H4"]); L("  预应力锚栓参数： "); L("  锚栓类型： 8.8"); L("  锚栓直径(mm)： 48");
            L("  锚栓预拉力设计值(kN)：  0"); L("  厂家提供的预拉力(kN)： " + d["P"]); L("  锚栓圈数： 2"); L("  每圈锚栓数： " + d["n"]);
            L("  锚栓内外圈直径(mm)： 4315 4675"); L("  锚栓长度(mm)：  0 "); L("  上锚孔直径(mm)： 51"); L("  下锚孔直径(mm)： 53");
            L("  上锚板参数： "); L("  上锚板厚度(mm)： 50"); L("  上锚板外径(mm)： 4934"); L("  上锚板内径(mm)： 4056"); L("  下锚板参数： ");
            L("  下锚板厚度(mm)： 75"); L("  下锚板外径(mm)： 4894"); L("  下锚板内径(mm)： 4094"); L("  高强灌浆参数： 外露"); L("  高强灌浆混凝土强度等级： C120");
            L("  灌浆槽厚度(mm)： "); L("  灌浆槽上部外直径(mm)： "); L("  灌浆槽上部内直径(mm)： "); L("  灌浆槽下部外直径(mm)： "); L("  灌浆槽下部外直径(mm)： ");
            L("  锚栓方格网径向钢筋直径(mm)： 28"); L("  锚栓周围方格网径向钢筋直径(mm)： 20"); L("END");
            string name = Path.Combine(dir, "j" + Guid.NewGuid().ToString("N").Substring(0, 6));
            File.WriteAllText(name + ".dat", w.ToString(), Encoding.UTF8);
            return name;
        }

        internal static TFD_605 Run(string name, out string report)
        {
            var c = new TFD_605 { filep = new FileSet(name) };
            report = File.ReadAllText(c.FD605_Main_calculation(c.filep.ResultsFilename), Encoding.UTF8);
            return c;
        }

        [Fact]
        public void Sample_data_gives_a_report_of_computed_checks()
        {
            string name = Dat(SampleLoads, SampleSoil);
            var c = Run(name, out string report);
            Assert.True(File.Exists(name + ".htm"));
            Assert.True(c.res);
            // base in 岩土 at 4 m: γm = (3·16 + 1·19)/4 = 16.75, fa = 500 + 1·16.75·(4 − 0.5) = 558.6
            Assert.Contains("fa=558.6 kPa", report);
            // extreme case bolt: Σr² = 96(2.3375² + 2.1575²)/2 = 485.70; Nk = 92688·2.3375/485.70 − 3700/192 = 426.8
            Assert.Equal(426.8, c.Ms_Nk[1], 1);
            Assert.Contains("633.8 ≤ 589.", report); // γ0·1.35·Nk > Ae·ftb = 1473.1 mm²·400 MPa
            foreach (string t in new[] { "地基承载力", "抗倾覆", "沉降", "锚栓", "局部受压", "台柱", "裂缝", "冲切", "疲劳", "满足" })
                Assert.Contains(t, report);
            Assert.EndsWith("</body></html>\r\n", report);
        }

        // R = 2, r1 = 1, slab 1 m thick, buried 1 m, load at ground: G = 25·π·2²·1 = 100π, A = 4π, W = 2π
        private static readonly Dictionary<string, string> Small = new Dictionary<string, string> {
            ["hnt"] = "C30", ["R"] = "2", ["R2"] = "1", ["H1"] = "1", ["H2"] = "0", ["H3"] = "0", ["H5"] = "0", ["H4"] = "1",
            ["jx"] = "20 20 12", ["n"] = "10", ["cover"] = "50 50 50 100", ["P"] = "500" };
        private static readonly string[][] TwoLayers = {
            new[] { "粘土", "1", "18", "5", "0", "20", "150", "0", "1", "1", "0.3" },
            new[] { "砂土", "3", "20", "10", "10", "30", "200", "2", "3", "1.3", "0.3" },
            new[] { "岩土", "20", "20", "20", "10", "30", "400", "0", "1", "1.5", "0.3" } };

        [Fact]
        public void Contact_pressure_bearing_stability_settlement_and_crack_worked_by_hand()
        {
            double N = 942.48 + 100 * Math.PI; // Fz so that N/A = 100
            var hz = (double[,])SampleLoads.Clone();
            double[] c0 = { 100, 0, 942.48, 500, 0, 0 }, c1 = { 0, 0, 942.48, N * 3 * Math.PI / 8, 0, 0 };
            for (int j = 0; j < 6; j++) { hz[0, j] = c0[j]; hz[1, j] = c1[j]; }
            var c = Run(Dat(hz, TwoLayers, Small), out string report);
            // full contact, case 0: M = 500 + 100·1 = 600, e = 0.477 ≤ R/4: pkmax = N/A + M/W
            Assert.Equal(100 + 600 / (2 * Math.PI), c.fd_Pkmax[0], 2);
            Assert.Equal(100 - 600 / (2 * Math.PI), c.fd_Pkmin[0], 2);
            // partial contact, case 1: e/R = 3π/16 puts the neutral axis through the centre: τ = 3π/2, half the area in contact
            Assert.Equal(3 * Math.PI / 2, c.fd_tao[1], 3);
            Assert.Equal(0.5, c.fd_ac[1], 3);
            Assert.Equal(150 * Math.PI, c.fd_Pkmax[1], 1);
            // fa = 200 + 2·20·(4 − 3) + 3·18·(1 − 0.5) = 267; seismic faE = 1.3·267 = 347.1
            Assert.Equal(267, c.fa, 6);
            Assert.Contains("316.0 ≤ 347.1", report); // case 2 of the sample: pk = (3657 + 100π)/4π
            // overturning N·R/M = 2N/600; sliding (N·tan30° + 10·4π)/100
            Assert.Equal(2 * N / 600, c.Mr_Ms[0], 6);
            Assert.Equal((N * Math.Tan(Math.PI / 6) + 40 * Math.PI) / 100, c.Fr_Fs[0], 6);
            // settlement, case 0: p0 = 100 − 18·1 = 82; zn = 4(2.5 − 0.4 ln4) = 7.782
            // zᾱ(3) = 2.2850 (Es 10), zᾱ(7.782) = 3.2493 (Es 20): Σ = 0.22850 + 0.04821 = 0.27672
            // Es = 3.2493/0.27672 = 11.742 → ψs(p0 ≤ 0.75fak) = 0.7 − 0.3·4.742/8 = 0.5222
            Assert.Equal(0.5222 * 82 * 0.27672, c.s_max, 1);
            // crack, case 0: net = pkmax − 25, Mq = net(2·8 − 3·4 + 1)/6; As = 20·π·20²/4/(2π) = 1000 mm²/m, h0 = 940
            double Mq = (100 + 600 / (2 * Math.PI) - 25) * 5 / 6, ss = Mq * 1e6 / (0.87 * 940 * 1000), psi = 1.1 - 0.65 * 2.01 / (0.01 * ss);
            Assert.Equal(1.9 * psi * ss / 2e5 * (1.9 * 50 + 0.08 * 20 / 0.01), c.dB_Liefeng.wmax[0], 4); // ≈ 0.146 mm
            // bolts, case 0 (bolt loads at the tower base): Σr² = 10(2.3375² + 2.1575²)/2, Nk = 500·2.3375/Σr² − 942.48/20 < P = 500
            Assert.Equal(500 * 2.3375 / (5 * (2.3375 * 2.3375 + 2.1575 * 2.1575)) - 942.48 / 20, c.Ms_Nk[0], 3);
            Assert.Contains("拉力标准值(kN) ≤ 厂家预拉力", report);
        }

        [Fact]
        public void Unreadable_dat_names_the_file_and_its_section()
        {
            var bad = (string[][])SampleSoil.Clone();
            bad[1] = (string[])bad[1].Clone();
            bad[1][6] = "abc";
            string name = Dat(SampleLoads, bad);
            var e = Assert.Throws<Exception>(() => Run(name, out _));
            Assert.Equal("基础文件 " + name + ".dat 中 GEOLOGY 数据有误，请核对", e.Message);
            name = Dat(SampleLoads, SampleSoil);
            var lines = File.ReadAllLines(name + ".dat");
            File.WriteAllLines(name + ".dat", new ArraySegment<string>(lines, 0, lines.Length - 20));
            e = Assert.Throws<Exception>(() => Run(name, out _));
            Assert.Contains(" SIZE ", e.Message);
        }
    }
}
