/*
 * Tests FD_DLL1 calculation classes with hand-traced numbers. CSoil is built from two soil rows
 * plus an underlying layer and then queried for layer lookup, tip resistance, dynamic coefficients
 * and elastic modulus. Material covers its Calculate, bolt-table output and steel-table lookup.
 * RoundColumnCalculator follows SetData, then WriteResults, then GetData, with results read back
 * into the same array. Several tests depend on call order: get_maxpjl runs before Bolt_Output, and
 * a second Calculate starts from the radius left by the first.
 */
using System;
using System.IO;
using System.Linq;
using FD_DLL1;
using Xunit;

namespace FDJC.Tests
{
    public class LibraryTests
    {
        // 两层土（高2 m、3 m）加下卧层
        static CSoil Soil(string top, string bottom)
        {
            // Row columns used here: 1 is thickness and 4 is elastic modulus, and the bottom row's
            // column 2 becomes its Gama when it is soft. Es0 and gama describe the extra bottom
            // layer.
            var data = new data_shuju1
            {
                soil = new[]
                {
                    new[] { top, "2", "18", "6", "8" },
                    new[] { bottom, "3", "17", "4", "3" },
                },
                Es0 = 20,
                gama = 19,
            };
            // UpperLayerCount matches the two rows; get_tucengs appends one more layer, named
            // after the bottom row and 100 m thick.
            var soil = new CSoil { UpperLayerCount = 2 };
            soil.get_tucengs(data);
            return soil;
        }

        [Fact]
        public void Get_tucengs_builds_the_layers_from_the_soil_rows()
        {
            var soil = Soil("黏土", "砂土");
            Assert.Equal(3, soil.tucengs.Length);
            Assert.Equal(new[] { "黏土", "砂土", "砂土" }, soil.tucengs.Select(t => t.Tulei));
            Assert.Equal(new[] { 2.0, 3, 100 }, soil.tucengs.Select(t => t.High));
            Assert.Equal(new[] { 8.0, 3, 20 }, soil.tucengs.Select(t => t.ElasticModulus));
            // 非软土层的重度定为20.8
            Assert.Equal(new[] { 20.8, 20.8, 19 }, soil.tucengs.Select(t => t.Gama));
            // The extra layer copies the bottom row's name, so silt or soft marking reaches it
            // too.
            Assert.Equal(new[] { 0.0, 0, 0 }, soil.tucengs.Select(t => t.Lamda));
        }

        [Fact]
        public void Get_tucengs_marks_silt_and_soft_layers_and_keeps_their_gama()
        {
            var soil = Soil("淤泥", "软土");
            Assert.Equal(new[] { -1.0, -1, -1 }, soil.tucengs.Select(t => t.Lamda));
            Assert.Equal(17, soil.tucengs[1].Gama);
        }

        [Theory]
        [InlineData(2, 0)]
        [InlineData(2.5, 1)]
        [InlineData(0, 0)]
        [InlineData(5.5, 2)]
        public void Jisuan_n2_finds_the_layer_holding_a_depth(double hd, int layer)
        {
            // Boundaries are at 2 and 5 m. A depth exactly on a boundary belongs to the upper
            // layer, so 2 gives 0 and 0 gives 0.
            Assert.Equal(layer, Soil("粉土", "黏土").jisuan_n2(hd));
        }

        [Fact]
        public void Jisuan_n2_throws_below_the_column()
        {
            // 200 m lies below the whole column of 2 + 3 + 100 = 105 m.
            Assert.Throws<IndexOutOfRangeException>(() => Soil("粉土", "黏土").jisuan_n2(200));
        }

        [Theory]
        [InlineData("砂土", 3600)]
        [InlineData("粉土", 2520)]
        [InlineData("淤泥", 2160)]
        [InlineData("软土", 1800)]
        public void Jisuan_psip_Qpk_scales_by_the_soil_type(string top, double qpk)
        {
            var soil = Soil(top, "黏土");
            // 10·400 = 4000 is scaled by 0.9, 0.63, 0.54 or 0.45 according to the top layer's
            // type. Psip is 300 for every type.
            soil.jisuan_psip_Qpk(10, 400);
            Assert.Equal(qpk, soil.TipResistance, 6);
            Assert.Equal(300, soil.Psip);
        }

        // θ = Σ jita_n·h over diban − 1 m from the water level at 1 m (layer 1 is 2 m thick):
        // diban 3: 1.5·2 = 3, halfway between the table's rows θ 2 and θ 4; diban 5: 1.5·2 + 0.5·2 = 4, row θ 4.
        [Theory]
        [InlineData(3, 3, 150, 0.325, 95000, 67500)]
        [InlineData(5, 4, 200, 0.30, 120000, 85000)]
        public void CalcDynamicKpsi_looks_up_the_weighted_coefficient(double diban, double jit, double es, double yita, double kp, double kh)
        {
            var soil = Soil("粉土", "黏土");
            soil.tucengs[0].jita_n = 1.5;
            soil.tucengs[1].jita_n = 0.5;
            soil.water = 1;
            soil.huiTianZhong = 1;
            soil.diban_H = diban;
            // With diban 3, the table row gives kp 95000, so Psip = 95000·0.75·2 = 142500.
            soil.CalcDynamicKpsi(2, 4);
            // hd = 4, water at 1: the table's values times (4 − 1)/4; Psip also times R = 2
            Assert.Equal(jit, soil.TipCoefficient, 9);
            Assert.Equal(kp * 0.75 * 2, soil.Psip, 6);
            Assert.Equal(es * 0.75, soil.DynamicModulus, 6);
            Assert.Equal(kh * 0.75, soil.DynamicKh, 6);
            Assert.Equal(yita, soil.PoissonRatio, 9);
        }

        [Fact]
        public void CalcCoefficient_starts_at_the_top_layer_with_the_water_at_the_surface()
        {
            var soil = Soil("粉土", "黏土");
            soil.tucengs[0].jita_n = 1.5;
            soil.tucengs[1].jita_n = 0.5;
            soil.huiTianZhong = 1;
            soil.diban_H = 1;
            // With water left at 0 and diban_H 1, the result 3 equals jita_n 1.5 times the top
            // layer's full 2 m.
            Assert.Equal(3, soil.CalcCoefficient(), 9);
        }

        [Fact]
        public void A_layers_Jita_and_Psip_keep_their_own_values()
        {
            var layer = new CSsoilLayer { Psip = 0.8, Jita = 0.5 };
            Assert.Equal(0.8, layer.Psip);
            Assert.Equal(0.5, layer.Jita);
        }

        [Theory]
        [InlineData("淤泥", 1, 8 * 0.81)]
        [InlineData("黏土", 1, 3 * 0.81)]
        [InlineData("黏土", 5, 20 * 0.25)]
        public void CalcElasticModulusAt_uses_the_next_layer_unless_it_is_silt(string bottom, double z, double e)
        {
            // A silt next layer sends the top layer's modulus 8. Otherwise the next layer's 3 is
            // used at z = 1, and Es0 20 at z = 5, with factors 0.81 and 0.25.
            Assert.Equal(e, Soil("粉土", bottom).CalcElasticModulusAt(10, z), 9);
        }

        static Material NewMaterial()
        {
            // Arrays are sized 11, 7 and 4 for Calculate to fill.
            return new Material { Pressures = new double[11], AnchorGroups = new double[7], AnchorPressures = new double[4] };
        }

        [Fact]
        public void Calculate_then_Bolt_Output_writes_the_bolt_table()
        {
            var m = NewMaterial();
            Assert.True(m.Calculate(true, 100));
            Assert.Equal(19.11 / 0.87, m.CompressiveStrength, 9);
            Assert.Equal(168, m.Bolt_chang, 9);
            Assert.Equal(2, m.IsLayerCount);
            Assert.Equal(10, m.IdpCode);
            // 两段都在第2层，取最后一段：|9−6|/1.5
            var zshu = new FDStruct { n = 2, IS = new[] { 2, 2 }, Phi = new double[,] { { 0 }, { 6 }, { 9 } }, Ls = new[] { 2, 1.5 } };
            m.get_maxpjl(zshu);
            var written = new MemoryStream();
            string text;
            // Bolt_Output both writes to the stream and returns the text. Disposing the writer
            // flushes it, and MemoryStream.ToArray still works after the stream is closed.
            using (var sw = new StreamWriter(written))
                text = m.Bolt_Output(sw, zshu);
            string[] lines = text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("地锚栓最大桩身间距:2.000   计算值:2.740", lines[0]);
            Assert.Equal(7, lines.Length);
            Assert.Equal(new[] { "0.75D", "1", "2", "2.5e" }, lines[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal(new[] { "0.80D", "1", "3", "2.0e" }, lines[3].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            Assert.StartsWith("     0.75D", lines[6]);
            string[] read = new StreamReader(new MemoryStream(written.ToArray())).ReadToEnd().Split('\r', '\n').Where(l => l.Length > 0).ToArray();
            // The comparison ignores runs of spaces, so only the words must match between the
            // returned and written text.
            Assert.Equal(lines.Select(Words), read.Select(Words));
        }

        static string Words(string line)
        {
            return string.Join(" ", line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void Calculate_without_II_stores_nothing_and_starts_from_its_last_radius()
        {
            var m = NewMaterial();
            // Without the flag, strength stays at 19.11 undivided and steeldata is left at 0.
            m.Calculate(false, 100);
            Assert.Equal(36.9 * 0.881, m.GyrationRadius, 9);
            Assert.Equal(2 + 36.9 / 30, m.AnchorArea, 9);
            Assert.Equal(19.11, m.CompressiveStrength);
            Assert.Equal(0, m.steeldata[4, 0]);
            // r = 32.5089 gives pb0 = 32.5089/1.043911 ≈ 31.14, and the second call then gives
            // 31.14·(1 − 0.0614) ≈ 29.23.
            double pb0 = 36.9 * 0.881 / (1 - (36.9 * 0.881 - 36.9) / 100);
            m.Calculate(false, 100);
            Assert.Equal(pb0 * (1 - (pb0 - 25) / 100), m.GyrationRadius, 9);
        }

        [Fact]
        public void Calculate_with_a_pile_spacing_base_sizes_the_stirrups_after_the_first_check_breaks()
        {
            var m = NewMaterial();
            m.PileSpacingBase = 40;
            Assert.True(m.Calculate(true, 100));
            // 双肢φ12、间距100 mm：72π的一半，再乘5/3
            Assert.Equal(60 * Math.PI, m.ZRebarArea, 9);
        }

        [Theory]
        [InlineData(550, 560, 7, 450)]
        [InlineData(550, 800, 10, 600)]
        [InlineData(550, 250, 10, 600)]
        [InlineData(5000, 800, 60, 3050)]
        public void Read_steel_daw_then_findgk_picks_the_next_larger_row(int idp, double d, int row, int idpnew)
        {
            var m = new Material();
            m.read_steel_daw();
            Assert.Equal(60, m.steeln);
            Assert.Equal(100, m.MomentDistribution[0]);
            Assert.Equal(4, m.steeldata[0, 0]);
            // findgk returns the table row and, through found, the idp of that row: for example,
            // 550 with d 560 gives row 7 and idp 450.
            Assert.Equal(row, m.findgk(idp, out int found, d));
            Assert.Equal(idpnew, found);
        }

        [Fact]
        public void Findgk_throws_when_idp_leaves_no_rows()
        {
            var m = new Material();
            m.read_steel_daw();
            // idp 100 with d 250 leaves no row to choose, and indexing fails.
            Assert.Throws<IndexOutOfRangeException>(() => m.findgk(100, out _, 250));
        }

        static double[] ColumnData(double pai)
        {
            // Entry 2 is pai; entries 15 to 17 start at −1 so the tests can tell whether GetData
            // fills them.
            return new double[] { 1000, 50, pai, 1, 14.3, 360, 0.5, 100, 20, 50, 0, 0, 0, 0, 0, -1, -1, -1 };
        }

        [Fact]
        public void RoundColumnCalculator_returns_its_results_through_GetData()
        {
            var c = new RoundColumnCalculator();
            double[] d = ColumnData(3.1416);
            c.SetData(d);
            using (var sw = new StreamWriter(new MemoryStream()))
                c.WriteResults(sw);
            c.GetData(d);
            Assert.False(c.IsSmallPx);
            // 轴力系数为0时Phi2 = Fei1 = 8000，rg封顶0.1
            Assert.Equal(8000, d[13]);
            // GetData writes results back into d: 13 holds Phi2, 11 and 14 scale with Alpha1, 15
            // copies pai, and 17 is the square of 16.
            Assert.Equal(10 * c.Alpha1, d[11], 9);
            Assert.Equal(8000 * c.Alpha1, d[14], 0);
            Assert.Equal(3.1416, d[15]);
            Assert.Equal(d[16] * d[16], d[17], 9);
            Assert.StartsWith("x=", c.temp);
        }

        [Fact]
        public void RoundColumnCalculator_ends_when_Phi2_exceeds_the_section()
        {
            // D = 90：截面D²·pai/4 ≈ 6362，小于轴力系数为0时的Phi2 = 8000
            var c = new RoundColumnCalculator();
            double[] d = ColumnData(3.1416);
            // D = 80 + 2·5 = 90 gives a section of 90²·3.1416/4 ≈ 6362.
            d[0] = 80;
            d[1] = 5;
            c.SetData(d);
            // A 5 s limit catches a loop that never ends; a null writer shows this path writes
            // nothing.
            Assert.True(System.Threading.Tasks.Task.Run(() => c.WriteResults(null)).Wait(5000));
            Assert.Equal(90 * 90 * 3.1416 / 4, c.CompressionArea, 9);
        }

        [Fact]
        public void RoundColumnCalculator_resets_a_large_pai_and_leaves_the_last_entries()
        {
            var c = new RoundColumnCalculator();
            double[] d = ColumnData(20);
            c.SetData(d);
            c.WriteResults(null);
            c.GetData(d);
            Assert.True(c.IsSmallPx);
            Assert.Contains("验算结果", c.temp);
            // With pai 20, GetData leaves entries 15 to 17 at their initial −1.
            Assert.Equal(new[] { -1.0, -1, -1 }, d.Skip(15));
        }
    }
}
