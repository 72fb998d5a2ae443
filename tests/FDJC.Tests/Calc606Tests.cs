using System;
using System.IO;
using System.Reflection;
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

        // 按 _保存DAT_风电扩展基础 的606分支写数据，数值取 _新建DAT文件_风电基础 的606样例
        static string WriteDat(string dir, string soil2, string rings)
        {
            string name = Path.Combine(dir, "ctz");
            string[] hz = { "正常运行荷载工况 731 0 3694 63343 0 700", "极端荷载工况 935 0 3700 92688 0 656",
                "多遇地震工况 836 0 3657 68866 0 700", "罕遇地震工况 1018 0 3474 96284 0 700",
                "疲劳荷载工况上限 486 96 4153 9972 44687 3403", "疲劳荷载工况下限 139 84 4052 3993 13455 2130" };
            string t = "工程名称：  测试承台桩基础\nTYPE\n 606 0   v202302\nLOAD\n  荷载组数：  6\n   工况名称 Fx Fy Fz Mx My Mz\n"
                + string.Join("\n", hz) + "\nGEOLOGY\n  土层数： 2\n  类型 h(m) γ\n  土层 厚度 土重度\n"
                + "砂土 5.5 15 13.04 14000 28 150 40 150 0.7 0.8 0.8 1 0.3 1\n" + soil2 + "\n"
                + "  桩考虑负摩阻力时的中性点深度：   1\n  回填土重度(kN/m³)：   18 0\n  地下水位(m)：         30\n"
                + "  最小抗倾覆刚度：      0.5\n  最小水平刚度：        0.15\n  沉降允许值(mm)：      100\n  倾斜率允许值(tanθ)： 0.004\n"
                + "DESIGN\n  风机基础设计级别：  1\n  风机轮毂高度(m)： 110\n  基础混凝土等级、重度： C40 C15 25\n  钢筋等级：       HRB400 HRB400\n"
                + "  底板径向钢筋直径(上、下)： 28 32 12\n  底板环向钢筋直径(上、下)： 28 28\n  底板径向钢筋指定根数(上、下)： 192 192\n"
                + "  保护层(mm)： 50 50 80 100\n  台柱中钢筋圈数(不含螺栓)：  5 \n  台柱中钢筋直径(由外到内)：  22 22 22 22 22\n"
                + "  台柱中各圈钢筋位置(由外到内)：  6500 5639 4875 4115 3335\n  台柱中水平钢筋排数：    3\n  台柱中水平钢筋直径：     25\n"
                + "  台柱中竖筋(矩形)直径： 32\n  台柱中竖筋(矩形)数量： 96\n  台柱中竖筋(矩形)宽度： 1100\n  台柱中拉结筋直径： 20\n  台柱外侧竖向钢筋直径： 28\n"
                + "SIZE\n  底板半径r(m)： 10\n  底板圆台顶面半径(m)： 3.3\n  台柱半径r1(m)： 3.3\n  塔筒直径R3(m)： 4.7\n  底板外缘高度H1(m)： 0.9\n"
                + "  底板圆台高度H2(m)： 1.8\n  台柱高度H3(m)： 1.5\n  上部荷载作用力标高H5(m)： 0.5\n  基础埋深H4(m)： 4\n  预应力锚栓参数： \n"
                + "  锚栓类型： 8.8\n  锚栓直径(mm)： 48\n  锚栓预拉力设计值(kN)：  0\n  厂家提供的预拉力(kN)： 800\n  锚栓圈数： 2\n  每圈锚栓数： 96\n"
                + "  锚栓内外圈直径(mm)： 4315 4675\n  锚栓长度(mm)：  0 \n  上锚孔直径(mm)： 51\n  下锚孔直径(mm)： 53\n  上锚板参数： \n"
                + "  上锚板厚度(mm)： 50\n  上锚板外径(mm)： 4934\n  上锚板内径(mm)： 4056\n  下锚板参数： \n  下锚板厚度(mm)： 75\n"
                + "  下锚板外径(mm)： 4894\n  下锚板内径(mm)： 4094\n  高强灌浆参数： 外露\n  高强灌浆混凝土强度等级： C120\n  灌浆槽厚度(mm)： 20\n"
                + "  灌浆槽上部外直径(mm)： 5000\n  灌浆槽上部内直径(mm)： 4000\n  灌浆槽下部外直径(mm)： 5000\n  灌浆槽下部外直径(mm)： 4000\n"
                + "  锚栓方格网径向钢筋直径(mm)： 28\n  锚栓周围方格网径向钢筋直径(mm)： 20\n桩的相关参数： \n  桩径(m)： 1\n  桩总数(根)： 22\n"
                + "  桩埋深(m)： 22\n" + rings + "\n  桩保护层(mm)： 50\n  桩主筋等级： HRB400\n  桩混凝土等级： C30\n  桩主筋直径(mm)： 25\n"
                + "  桩箍筋等级： HPB300\n  桩箍筋直径(mm)： 10\n  承台底面与土层的摩擦系数μ： 0.3\n  桩顶水平允许位移(mm)： 10\nEND\n";
            File.WriteAllText(name + ".dat", t, System.Text.Encoding.UTF8);
            File.WriteAllText("_namedat.txt", name, System.Text.Encoding.UTF8);
            return name;
        }

        const string Rock = "岩石 23.5 20 13.04 35000 24 500 100 2700 0.7 0.8 0.8 1 0 1";
        const string Rings = "  桩布置圈数(m)： 2\n  桩数、布置半径(m)： 18 8.6\n  起始桩与X轴夹角(m)： 0\n  桩数、布置半径(m)： 4 4.3\n  起始桩与X轴夹角(m)： 0";

        static string Job(string soil2, string rings)
        {
            string dir = Path.Combine(Path.GetTempPath(), "c606_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                var filep = new FileSet(WriteDat(dir, soil2, rings));
                new TFD_C606().FD606_Main_calculation(filep.ResultsFilename);
                return File.ReadAllText(filep.ResultsFilename, System.Text.Encoding.UTF8);
            }
            finally { Environment.CurrentDirectory = cwd; Directory.Delete(dir, true); }
        }

        [Fact]
        public void Job_on_the_sample_pile_cap_data_writes_the_report()
        {
            // Quk：中性点以下砂土0.5 m、岩石20.5 m，u=π：π·0.8(40·0.5+100·20.5) + 0.8·2700·π/4 = 2196π = 6898.94
            string r = Job(Rock, Rings);
            Assert.Contains("Quk = 6898.94 kN", r);
            Assert.Contains("Ra = Quk/2 = 3449.47 kN", r);
            // 水平：hm=2(d+1)=4 m（砂土1.5 m、岩石2.5 m）m = (14000·1.5² + 35000(4²−1.5²))/4² = 32046.9；b0 = 1.8；
            // C30 Ec=3.0e4，HRB400 Es=2.0e5，d0=0.9，ρg=0.65%：W0 = π/32(1 + 2(6.667−1)·0.0065·0.81) = 0.104033，
            // EI = 0.85·3e7·W0·0.45 = 1193777，α = (m b0/EI)^0.2 = 0.54554，αh>4 取 νx=0.940，Rha = 0.75α³EI·0.010/0.94
            Assert.Contains("m = 32046.9 kN/m⁴", r);
            Assert.Contains("EI = 1193777.1 kN·m²", r);
            Assert.Contains("Rha = 1546.46 kN", r);
            Assert.Contains("抗滑 Fr/Fs", r);
            Assert.Contains("</html>", r);
        }

        [Fact]
        public void Unreadable_pile_block_names_the_file_and_section()
        {
            var ex = Assert.ThrowsAny<Exception>(() => Job(Rock, "  桩布置圈数(m)： 2\n  桩数、布置半径(m)： x 8.6"));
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
            Run(c, "js_Quk");
            Assert.Equal(21.6 * Math.PI, D(c, "Qgn"), 6);
            Assert.Equal(704 * Math.PI, D(c, "Qsk"), 6);
            Assert.Equal(320 * Math.PI, D(c, "Qpk"), 6);
            Assert.Equal(512 * Math.PI, D(c, "Ra"), 6);
            Assert.Equal(473.6 * Math.PI, D(c, "Tuk"), 6);
            Assert.Equal(46.4 * Math.PI, D(c, "Gp"), 6);
        }
    }
}
