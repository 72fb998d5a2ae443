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
    /// 设计绘图: Program_D605 / Program_D606 read a .cad saved by _保存CAD_风电扩展基础 (the sample data of
    /// 扩展基础绘图 and 承台桩基础绘图) and write the DXF beside it.
    /// </summary>
    public class DrawingTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "fdjc_draw_" + Guid.NewGuid().ToString("N"));

        public DrawingTests()
        {
            Directory.CreateDirectory(dir);
            MainWindowTests.SetBL("ProgramPath", dir + Path.DirectorySeparatorChar);
        }

        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>The program's sample drawing data of the type, as it saves it.</summary>
        string Cad(string type) =>
            MainWindowTests.SaveSample(type == "605" ? "扩展基础绘图ToolStripMenuItem_Click" : "承台桩基础绘图ToolStripMenuItem_Click", Path.Combine(dir, "sample.cad"));

        /// <summary>
        /// A saved .cad in the format before v202302: no tag, the tie bar and mesh lines with one
        /// diameter, no pedestal middle or grout ring bar lines, no grout position.
        /// </summary>
        internal static string Older(string cad)
        {
            string nl = Environment.NewLine; // as the program's writer ends its lines
            var l = cad.Replace(" v202302" + nl, nl).Replace(" 内嵌" + nl, nl).Split(new[] { nl }, StringSplitOptions.None).ToList();
            // above SIZE: tie bars, mesh, the pedestal bar flag, the three v202302 lines, cover
            int size = l.IndexOf("SIZE");
            l.RemoveRange(size - 4, 3);
            for (int i = size - 7; i < size - 5; i++)
                l[i] = "  " + string.Join("  ", l[i].Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Take(2));
            return string.Join(nl, l);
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
            // one row per bar group of the file
            Assert.Contains("底板下部径向钢筋1 HRB400 Φ36 110根", t);
            Assert.Contains("底板环向钢筋1 HRB400 Φ28@120 宽3000 Φ25@150 宽2850 Φ22@150 起始半径2400", t);
            Assert.Contains("马凳钢筋 HRB400 Φ20 6圈", t);
            Assert.Contains("  第6圈 半径9.5m 间距1.2m 50根", t);
            Assert.Contains("马凳环向钢筋 HRB400 Φ12@500", t);
            Assert.Contains("钢筋网片 HRB400 Φ20/Φ25/Φ28@200", t);
            Assert.Contains("台柱中间竖向钢筋 HRB400 Φ25 半径3000 @200 94根", t);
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
            // ring 1: 7 piles instead of the sample's 10
            string cad = Write("ct.cad", Cad("606").Replace("  6 10 0", "  6 7 0"));
            new Program_D606().Main_606(1, cad);

            var e = Dxf(Path.Combine(dir, "ct.dxf"));
            var piles = e.Where(x => x.type == "CIRCLE" && D(x.g, 40) == 5).Select(x => x.g).ToList();
            Assert.Equal(27, piles.Count);
            double cx = (2 * 10.7 + 4) * 10;
            // ring 2: radius 8 m, 20 piles from 0°, 18° apart
            Assert.Contains(piles, g => Math.Abs(D(g, 10) - cx - 80) < 1e-6 && Math.Abs(D(g, 20)) < 1e-6);
            Assert.Contains(piles, g => Math.Abs(D(g, 10) - cx - 80 * Math.Cos(Math.PI / 10)) < 1e-6 && Math.Abs(D(g, 20) - 80 * Math.Sin(Math.PI / 10)) < 1e-6);
            // ring 1: radius 6 m, 7 piles 360/7° apart
            for (int j = 0; j < 7; j++)
                Assert.Contains(piles, g => Math.Abs(D(g, 10) - cx - 60 * Math.Cos(2 * Math.PI * j / 7)) < 1e-6 && Math.Abs(D(g, 20) - 60 * Math.Sin(2 * Math.PI * j / 7)) < 1e-6);

            var t = Texts(e);
            Assert.Contains("风电承台桩基础", t);
            Assert.Contains("桩主筋 HRB400 Φ25 20根 保护层50mm", t);
            Assert.Contains("桩 C35 桩径1m 桩埋深22m 2圈", t);
            // no D_NameSm2020.txt: sheet 1 and empty names
            Assert.Contains("1号图", t);
            Assert.Equal("设计 ", Assert.Single(t, s => s.StartsWith("设计")));
            Assert.Equal("校核 ", Assert.Single(t, s => s.StartsWith("校核")));
        }

        [Fact]
        public void A_file_without_the_v202302_tag_has_no_pedestal_middle_bars_and_an_inset_grout()
        {
            string cad = Write("old.cad", Older(Cad("605")));
            new Program_D605().Main_605(1, cad);

            var t = Texts(Dxf(Path.Combine(dir, "old.dxf")));
            Assert.DoesNotContain(t, s => s.StartsWith("台柱中间") || s.StartsWith("高强灌浆环向"));
            Assert.Contains("高强灌浆层 厚100 内嵌", t);
            // the one-diameter lines fall back as _打开CAD does
            Assert.Contains("台柱拉结筋 HRB400 Φ20/Φ20", t);
            Assert.Contains("钢筋网片 HRB400 Φ20@200", t);
            Assert.Contains("R=10.7", t);
        }

        [Theory]
        [InlineData("TYPE", "TXPE", "TYPE")]
        [InlineData("  9.5 1.2 50", "  9.5 1.2", "DESI")]
        [InlineData("  8 20 0", "  8 20", "SIZE")]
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
