using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FD_DLL1;
using Xunit;

namespace FDJC.Tests
{
    /// <summary>
    /// TFD_605 on FDJC's sample spread-foundation data as the program saved it
    /// (examples/FDExample/sample605.dat), with only the lines a case is about changed.
    /// </summary>
    public class Calc605Tests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calc605_" + Guid.NewGuid().ToString("N"));
        private static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample605.dat");

        public Calc605Tests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// The sample as a file of this test's folder (the name is returned less its .dat), each of
        /// lines in place of the sample's line that starts with the same word.
        /// </summary>
        internal string Dat(params string[] lines)
        {
            string name = Path.Combine(dir, "j" + Guid.NewGuid().ToString("N").Substring(0, 6));
            File.WriteAllLines(name + ".dat", Edited(File.ReadAllLines(Sample, Encoding.UTF8), lines), Encoding.UTF8);
            return name;
        }

        /// <summary>
        /// A data file's lines with each line that starts with the same word (a label, a load case,
        /// a soil type) as one of edits replaced by that edit, which may hold more than one line.
        /// </summary>
        internal static IEnumerable<string> Edited(IEnumerable<string> lines, string[] edits) =>
            lines.Select(l => edits.FirstOrDefault(e => Word(e) == Word(l)) ?? l);

        private static string Word(string line) => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();

        internal static TFD_605 Run(string name, out string report)
        {
            var c = new TFD_605 { filep = new FileSet(name) };
            report = File.ReadAllText(c.FD605_Main_calculation(c.filep.ResultsFilename), Encoding.UTF8);
            return c;
        }

        [Fact]
        public void Sample_data_gives_a_report_of_computed_checks()
        {
            string name = Dat();
            var c = Run(name, out string report);
            Assert.True(File.Exists(name + ".htm"));
            Assert.True(c.res);
            // base in 岩土 at 4 m: γm = (3·16 + 1·19)/4 = 16.75, fa = 500 + 1·16.75·(4 − 0.5) = 558.6
            Assert.Contains("fa=558.6 kPa", report);
            // extreme case bolt: Σr² = 96(2.3375² + 2.1575²)/2 = 485.70; Nk = 92688·2.3375/485.70 − 3700/192 = 426.8
            Assert.Equal(426.8, c.Ms_Nk[1], 1);
            // γ0·1.35·Nk = 633.8 > Ae·ftb = 1473.1 mm²·400 MPa fails; Nk stays under the sample's pretension of 500 kN
            Assert.Matches("<td>633.8 ≤ 589.\\d</td><td><font color=red>不满足</font></td>", report);
            Assert.Contains("<td>426.8 ≤ 500.0</td><td>满足</td>", report);
            // no C_jsset.txt beside FD_DLL1: crack width limit 0.2 mm
            Assert.Equal(0.2, c.dB_Liefeng.wlim);
            foreach (string t in new[] { "地基承载力", "抗倾覆", "沉降", "锚栓", "局部受压", "台柱", "裂缝", "冲切", "疲劳" })
                Assert.Contains(t, report);
            Assert.EndsWith("</body></html>\r\n", report);
        }

        // R = 2, r1 = 1, slab 1 m thick, buried 1 m, load at ground: G = 25·π·2²·1 = 100π, A = 4π, W = 2π;
        // radial bars Φ20, 20 of them; ten bolts a ring. Three soil layers: 粘土 goes in above the
        // sample's two rows, after the header line that starts with 土层.
        private static readonly string[] Small = {
            "基础混凝土等级、重度： C30 C15 25", "底板半径r(m)： 2", "底板圆台顶面半径(m)： 1", "台柱半径r1(m)： 1",
            "底板外缘高度H1(m)： 1", "底板圆台高度H2(m)： 0", "台柱高度H3(m)： 0", "上部荷载作用力标高H5(m)： 0", "基础埋深H4(m)： 1",
            "底板径向钢筋直径(上、下)： 20 20 12", "底板径向钢筋指定根数(上、下)： 20 20", "保护层(mm)： 50 50 50 100", "每圈锚栓数： 10",
            "土层数： 3", "土层\r\n粘土 1 18 5 0 20 150 0 1 1 0.3", "砂土 3 20 10 10 30 200 2 3 1.3 0.3", "岩土 20 20 20 10 30 400 0 1 1.5 0.3" };

        [Fact]
        public void Contact_pressure_bearing_stability_settlement_and_crack_worked_by_hand()
        {
            double N = 942.48 + 100 * Math.PI; // Fz so that N/A = 100
            string[] loads = { "正常运行荷载工况 100 0 942.48 500 0 0", "极端荷载工况 0 0 942.48 " + (N * 3 * Math.PI / 8).ToString("F2") + " 0 0" };
            var c = Run(Dat(Small.Concat(loads).ToArray()), out string report);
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
            string name = Dat("岩土 50 19 50 21 24 abc 0 1 1.5 0.21");
            var e = Assert.Throws<Exception>(() => Run(name, out _));
            Assert.Equal("基础文件 " + name + ".dat 中 GEOLOGY 数据有误，请核对", e.Message);
            name = Dat();
            var lines = File.ReadAllLines(name + ".dat");
            File.WriteAllLines(name + ".dat", new ArraySegment<string>(lines, 0, lines.Length - 20));
            e = Assert.Throws<Exception>(() => Run(name, out _));
            Assert.Contains(" SIZE ", e.Message);
        }
    }
}
