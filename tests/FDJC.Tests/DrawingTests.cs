using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using cad;
using Xunit;

namespace FDJC.Tests
{
    /// <summary>
    /// 设计绘图: Program_D605 / Program_D606 read a .cad as _保存CAD_风电扩展基础 writes it (values of
    /// _基础绘图设置 and 承台桩基础绘图ToolStripMenuItem_Click) and write the DXF beside it.
    /// </summary>
    public class DrawingTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "fdjc_draw_" + Guid.NewGuid().ToString("N"));

        public DrawingTests()
        {
            Directory.CreateDirectory(dir);
            typeof(Program_D605).Assembly.GetType("FDJC.BL").GetField("ProgramPath").SetValue(null, dir + Path.DirectorySeparatorChar);
        }

        public void Dispose() => Directory.Delete(dir, true);

        // The boxes that _基础绘图设置 leaves unset (ComboBox_htgjpzjmid, the 台柱中间 bars and the
        // 606 pile boxes) carry the values given here; the empty middle diameter is kept, as the
        // writer puts it, so that line has four fields.
        internal static string Cad(string type, bool v202302 = true)
        {
            var l = new List<string>
            {
                "TYPE", "  " + type + " 0" + (v202302 ? " v202302" : ""), "DESI",
                "  C40  C15  C80  HRB400  100  100",
                "  HRB400  36  110", "  HRB400  36  110", "  HRB400  32  110", "  HRB400  32  110",
                "  HRB400  28  120  3000  25  150  2850  22  150  2400  0",
                "  HRB400  28  120  2760  25  150  2100  22  150",
                "  HRB400  22  5",
                "  sd  6  HRB400  20",
                "  4 0.5 50", "  5.1 0.8 40", "  6.2 1.2 32", "  7.3 1.2 38", "  8.4 1.2 44", "  9.5 1.2 50",
                "  1 HRB400  12  500", "    TZHX3",
                "  HRB400  20  100  200",
                "  HRB400  20  100  9  100  9  200  300",
                "  HRB400  16  200  1",
                "  HRB400  32  28  1100",
                "  HRB400  20  16",
                "  HRB400  20    28  200",
                "  HRB400  1",
            };
            if (v202302)
                l.AddRange(new[] { "  HRB400  25  2000  200  63", "  HRB400  16  16  16  3  3", "  HRB400  1  16" });
            l.AddRange(new[] { "  1  50  50  80", "SIZE", "  3.5  10.7", "  1.3  1.9  1  4" });
            if (type == "606")
                l.AddRange(new[] { "  2  C35  1  22", "  6 10 0", "  8 20 0", "  HRB400  24  25  50" });
            l.AddRange(new[]
            {
                "BOLT", "  8.8  110  36  2", "  4298  4676",
                "  4056  4934 51  50  Q345E/Q355D", "  4096  4894 49.5  75  Q345E/Q355D",
                "  20  25 ", "  10  30  33", "  0 350  135", "  80  100" + (v202302 ? " 内嵌" : ""), "END",
            });
            return string.Join("\r\n", l) + "\r\n";
        }

        string Write(string name, string text)
        {
            string f = Path.Combine(dir, name);
            File.WriteAllText(f, text, Encoding.UTF8);
            return f;
        }

        /// <summary>The DXF as its group-code/value pairs, split into entities at each code 0.</summary>
        static List<(string type, Dictionary<int, string> g)> Dxf(string file)
        {
            string[] t = File.ReadAllLines(file, Encoding.GetEncoding("GB2312"));
            Assert.True(t.Length % 2 == 0);
            var ents = new List<(string, Dictionary<int, string>)>();
            for (int i = 0; i < t.Length; i += 2)
            {
                int code = int.Parse(t[i].Trim());
                if (code == 0)
                    ents.Add((t[i + 1], new Dictionary<int, string>()));
                else
                    ents[ents.Count - 1].Item2[code] = t[i + 1];
            }
            Assert.Equal("EOF", ents.Last().Item1);
            return ents;
        }

        static double D(Dictionary<int, string> g, int c) => double.Parse(g[c], CultureInfo.InvariantCulture);
        static List<string> Texts(List<(string type, Dictionary<int, string> g)> e) => e.Where(x => x.type == "TEXT").Select(x => x.g[1]).ToList();
        static List<double> Radii(List<(string type, Dictionary<int, string> g)> e) => e.Where(x => x.type == "CIRCLE").Select(x => D(x.g, 40)).ToList();

        [Fact]
        public void Main_605_writes_the_section_plan_schedule_and_title_of_the_cad()
        {
            Write("D_NameSm2020.txt", "2号图\r\n张工\r\n李工\r\n");
            string cad = Write("kz.cad", Cad("605"));
            new Program_D605().Main_605(1, cad);

            string dxf = Path.Combine(dir, "kz.dxf");
            var e = Dxf(dxf);
            var hdr = e.First(x => x.type == "SECTION" && x.g[2] == "HEADER");
            Assert.Equal("$DWGCODEPAGE", hdr.g[9]);
            Assert.Equal("ANSI_936", hdr.g[3]);
            Assert.True(e.All(x => new[] { "SECTION", "ENDSEC", "EOF", "LINE", "CIRCLE", "TEXT" }.Contains(x.type)));

            // plan: slab R 10.7 m, pedestal r1 3.5 m, bolt rings Φ4298 / Φ4676 mm, at 1:100 (1 m = 10)
            Assert.Equal(new[] { 107, 35, 21.49, 23.38 }, Radii(e).Select(r => Math.Round(r, 2)));
            // section: ground line at burial depth 4 m, top of pedestal at H1+H2+H3 = 4.2 m
            var lines = e.Where(x => x.type == "LINE").Select(x => x.g).ToList();
            Assert.Equal(2, lines.Count(g => D(g, 20) == 40 && D(g, 21) == 40));
            Assert.Contains(lines, g => D(g, 10) == -35 && D(g, 20) == 42 && D(g, 11) == 35 && D(g, 21) == 42);

            var t = Texts(e);
            foreach (string s in new[] { "R=10.7", "r1=3.5", "H1=1", "H2=1.9", "H3=1.3", "H4=4", "风电扩展基础", "2号图", "设计 张工", "校核 李工" })
                Assert.Contains(s, t);
            // one row per bar group of the file; the four-field 钢筋网片 line falls back as _打开CAD does
            Assert.Contains("底板下部径向钢筋1 HRB400 Φ36 110根", t);
            Assert.Contains("底板环向钢筋1 HRB400 Φ28@120 宽3000 Φ25@150 宽2850 Φ22@150 起始半径2400", t);
            Assert.Contains("马凳钢筋 HRB400 Φ20 6圈", t);
            Assert.Contains("  第6圈 半径9.5m 间距1.2m 50根", t);
            Assert.Contains("马凳环向钢筋 HRB400 Φ12@500", t);
            Assert.Contains("钢筋网片 HRB400 Φ20@200", t);
            Assert.Contains("台柱中间竖向钢筋 HRB400 Φ25 半径2000 @200 63根", t);
            Assert.Contains("高强灌浆环向钢筋 HRB400 Φ16", t);
            Assert.Contains("锚栓 M36 8.8级 2圈 每圈110根", t);
            Assert.Contains("高强灌浆层 厚100 内嵌", t);
            Assert.DoesNotContain(t, s => s.StartsWith("桩"));

            // _CAD成图 reads the DXF as GB2312 and takes the first of 2号图, …, 3号图, 1号图, 4号图 it finds
            string all = File.ReadAllText(dxf, Encoding.GetEncoding("GB2312"));
            Assert.NotEqual(-1, all.LastIndexOf("2号图"));
            Assert.Equal(-1, all.LastIndexOf("1号图"));
        }

        [Fact]
        public void Main_606_adds_the_pile_plan_and_pile_bars_and_defaults_to_sheet_1()
        {
            string cad = Write("ct.cad", Cad("606"));
            new Program_D606().Main_606(1, cad);

            var e = Dxf(Path.Combine(dir, "ct.dxf"));
            var piles = e.Where(x => x.type == "CIRCLE" && D(x.g, 40) == 5).Select(x => x.g).ToList();
            Assert.Equal(30, piles.Count);
            double cx = (2 * 10.7 + 4) * 10;
            // ring 2: radius 8 m, 20 piles from 0°, 18° apart
            Assert.Contains(piles, g => Math.Abs(D(g, 10) - cx - 80) < 1e-6 && Math.Abs(D(g, 20)) < 1e-6);
            Assert.Contains(piles, g => Math.Abs(D(g, 10) - cx - 80 * Math.Cos(Math.PI / 10)) < 1e-6 && Math.Abs(D(g, 20) - 80 * Math.Sin(Math.PI / 10)) < 1e-6);
            Assert.Equal(10, piles.Count(g => Math.Abs(Math.Sqrt(Math.Pow(D(g, 10) - cx, 2) + Math.Pow(D(g, 20), 2)) - 60) < 1e-6));

            var t = Texts(e);
            Assert.Contains("风电承台桩基础", t);
            Assert.Contains("桩主筋 HRB400 Φ25 24根 保护层50mm", t);
            Assert.Contains("桩 C35 桩径1m 桩埋深22m 2圈", t);
            // no D_NameSm2020.txt: sheet 1 and empty names
            Assert.Contains("1号图", t);
            Assert.Equal("设计 ", Assert.Single(t, s => s.StartsWith("设计")));
            Assert.Equal("校核 ", Assert.Single(t, s => s.StartsWith("校核")));
        }

        [Fact]
        public void A_file_without_the_v202302_tag_has_no_pedestal_middle_bars_and_an_inset_grout()
        {
            string cad = Write("old.cad", Cad("605", false));
            new Program_D605().Main_605(1, cad);

            var t = Texts(Dxf(Path.Combine(dir, "old.dxf")));
            Assert.DoesNotContain(t, s => s.StartsWith("台柱中间") || s.StartsWith("高强灌浆环向"));
            Assert.Contains("高强灌浆层 厚100 内嵌", t);
            Assert.Contains("R=10.7", t);
        }

        [Theory]
        [InlineData("TYPE\r\n", "TXPE\r\n", "TYPE")]
        [InlineData("  9.5 1.2 50", "  9.5 1.2", "DESI")]
        [InlineData("  8 20 0\r\n", "", "SIZE")]
        [InlineData("  4298  4676", "  4298", "BOLT")]
        public void A_cad_that_does_not_read_throws_naming_its_section(string from, string to, string section)
        {
            string cad = Write("bad.cad", Cad("606").Replace(from, to));
            var ex = Assert.ThrowsAny<Exception>(() => new Program_D606().Main_606(1, cad));
            Assert.Contains("中" + section + "数据有误", ex.Message);
            Assert.False(File.Exists(Path.Combine(dir, "bad.dxf")));
        }
    }
}
