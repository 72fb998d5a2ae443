using System;
using System.Reflection;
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
