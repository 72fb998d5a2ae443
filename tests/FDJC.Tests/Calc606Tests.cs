/*
 * Tests the 606 calculation in two ways. End to end, the program's sample data is written to a
 * fresh temp folder with some lines edited, and the report is checked for expected texts. Piece by
 * piece, private fields of TFD_C606 are set through reflection and single private steps are run.
 * Get, Set and Run look members up by name, so a renamed field or method shows up as a null
 * reference at run time rather than a compile error.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using FD_DLL1;
using name_TFD_C606;
using Xunit;

namespace FDJC.Tests
{
    public class Calc606Tests
    {
        static object Get(object o, string name) =>
            typeof(TFD_C606).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void Set(object o, string name, object v) =>
            typeof(TFD_C606).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, v);

        static void Run(object o, string name) =>
            typeof(TFD_C606).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, null);

        static double D(object o, string name) => (double)Get(o, name);

        // 程序自己的606样例（承台桩基础计算），由 _保存DAT_风电扩展基础 存盘，只改本例所涉的行
        static string Job(params string[] lines)
        {
            string dir = Path.Combine(Path.GetTempPath(), "c606_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string cwd = Environment.CurrentDirectory;
            // TFD_C606 finds its data through _namedat.txt in the current directory, so the
            // directory is switched to the temp folder for the run.
            Environment.CurrentDirectory = dir;
            try
            {
                string name = Path.Combine(dir, "ctz");
                MainWindowTests.SaveSample("承台桩基础计算ToolStripMenuItem_Click", name + ".dat");
                // The saved sample is rewritten with the given lines before the calculation reads
                // it.
                File.WriteAllLines(name + ".dat", Calc605Tests.Edited(File.ReadAllLines(name + ".dat"), lines), Encoding.UTF8);
                File.WriteAllText("_namedat.txt", name, Encoding.UTF8);
                var filep = new FileSet(name);
                new TFD_C606().FD606_Main_calculation(filep.ResultsFilename);
                return File.ReadAllText(filep.ResultsFilename, Encoding.UTF8);
            }
            finally { Environment.CurrentDirectory = cwd; Directory.Delete(dir, true); }
        }

        [Fact]
        public void Job_on_the_sample_pile_cap_data_writes_the_report()
        {
            // 中性点取承台下1 m，桩混凝土取C30。
            // Quk：中性点以下砂土0.5 m、岩石20.5 m，u=π：π·0.8(40·0.5+100·20.5) + 0.8·2700·π/4 = 2196π = 6898.94
            string r = Job("桩考虑负摩阻力时的中性点深度： 1", "桩混凝土等级： C30");
            Assert.Contains("Quk = 6898.94 kN", r);
            Assert.Contains("Ra = Quk/2 = 3449.47 kN", r);
            // 水平：hm=2(d+1)=4 m（砂土1.5 m、岩石2.5 m）m = (14000·1.5² + 35000(4²−1.5²))/4² = 32046.9；b0 = 1.8；
            // C30 Ec=3.0e4，HRB400 Es=2.0e5，d0=0.9，ρg=0.65%：W0 = π/32(1 + 2(6.667−1)·0.0065·0.81) = 0.104033，
            // EI = 0.85·3e7·W0·0.45 = 1193777，α = (m b0/EI)^0.2 = 0.54554，αh>4 取 νx=0.940，Rha = 0.75α³EI·0.010/0.94
            Assert.Contains("m = 32046.9 kN/m⁴", r);
            Assert.Contains("EI = 1193777.1 kN·m²", r);
            Assert.Contains("Rha = 1546.46 kN", r);
            // print_pile never writes this text, so this checks that the cap sections are in the
            // report too.
            Assert.Contains("抗滑 Fr/Fs", r);
            Assert.Contains("</html>", r);
        }

        [Fact]
        public void Unreadable_pile_block_names_the_file_and_section()
        {
            // An x where the pile count should be is expected to make read_606 fail with its
            // section message.
            var ex = Assert.ThrowsAny<Exception>(() => Job("桩数、布置半径(m)： x 8.6"));
            Assert.Contains("ctz.dat", ex.Message);
            Assert.Contains("桩的相关参数", ex.Message);
        }

        [Fact]
        public void Pile_forces_on_a_two_ring_layout()
        {
            // 内圈4根 r=2 起始角0，外圈4根 r=4 起始角45°：Σx² = 4·2²/2 + 4·4²/2 = 40，xmax = 4cos45° = 2.8284
            var c = new TFD_C606();
            Set(c, "qn", new[] { 4, 4 });
            Set(c, "qr", new[] { 2.0, 4.0 });
            Set(c, "qa", new[] { 0.0, 45.0 });
            Set(c, "N", new[] { 800.0 });
            Set(c, "M", new[] { 400.0 });
            Set(c, "H", new[] { 80.0 });
            Run(c, "pile_buzhi");
            Run(c, "pile_force");
            Assert.Equal(8, (int)Get(c, "zs"));
            Assert.Equal(40.0, D(c, "sx2"), 6);
            Assert.Equal(100.0, ((double[])Get(c, "Nk"))[0], 6);
            Assert.Equal(100 + 400 * 2.828427 / 40, ((double[])Get(c, "Nkmax"))[0], 4);
            Assert.Equal(100 - 400 * 2.828427 / 40, ((double[])Get(c, "Nkmin"))[0], 4);
            Assert.Equal(10.0, ((double[])Get(c, "Hk"))[0], 6);
        }

        [Fact]
        public void Quk_uplift_and_pile_weight_on_two_layers_with_a_neutral_point()
        {
            // d=0.8：u=0.8π，Ap=0.16π；承台底埋深2，桩长14（桩端深16，在第2层），中性点在桩顶下2 m（深4）。
            // 第1层 h=6 γ=18 qsik=40 λ=0.7 ξn=0.25；第2层 h=20 γ=20 qsik=80 qpk=2000 λ=0.6；ψ 均为1；水位深10。
            // 负摩阻：深2~4，σ'(3)=54，qn=13.5，Qgn = 0.8π·13.5·2 = 21.6π
            // 侧阻：0.8π(40·2 + 80·10) = 704π；端阻 2000·0.16π = 320π；Quk = 1024π
            // 抗拔：0.8π(0.7·40·4 + 0.6·80·10) = 473.6π；Gp = 0.16π(25·8 + 15·6) = 46.4π
            var c = new TFD_C606();
            var tu = new double[2, 15];
            double[] l1 = { 0, 6, 18, 10, 10000, 28, 150, 40, 0, 0.7, 1, 1, 1, 0.25, 1 };
            double[] l2 = { 0, 20, 20, 30, 30000, 30, 400, 80, 2000, 0.6, 1, 1, 1, 0, 1 };
            for (int j = 0; j < 15; j++) { tu[0, j] = l1[j]; tu[1, j] = l2[j]; }
            Set(c, "tu", tu);
            Set(c, "ntu", 2);
            Set(c, "zj", 0.8);
            Set(c, "zcd", 14.0);
            Set(c, "zxd", 2.0);
            Set(c, "H4", 2.0);
            Set(c, "water", 10.0);
            Set(c, "gamac", 25.0);
            // js_Quk needs only the fields set above, not the layout or the cap.
            Run(c, "js_Quk");
            Assert.Equal(21.6 * Math.PI, D(c, "Qgn"), 6);
            Assert.Equal(704 * Math.PI, D(c, "Qsk"), 6);
            Assert.Equal(320 * Math.PI, D(c, "Qpk"), 6);
            // Ra = 1024π/2 = 512π.
            Assert.Equal(512 * Math.PI, D(c, "Ra"), 6);
            Assert.Equal(473.6 * Math.PI, D(c, "Tuk"), 6);
            Assert.Equal(46.4 * Math.PI, D(c, "Gp"), 6);
        }
    }
}
