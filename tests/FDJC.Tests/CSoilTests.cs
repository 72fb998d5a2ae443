using FD_DLL1;
using Xunit;

namespace FDJC.Tests
{
    public class CSoilTests
    {
        [Fact]
        public void Get_tucengs_builds_layers_with_their_soil_types()
        {
            var data = new data_shuju1
            {
                soil = new[]
                {
                    new[] { "粉土", "2", "18", "6", "8" },
                    new[] { "淤泥", "3", "17", "4", "3" },
                },
                Es0 = 20,
                gama = 19,
            };
            var soil = new CSoil { UpperLayerCount = 2 };
            soil.get_tucengs(data);
            Assert.Equal(3, soil.tucengs.Length);
            Assert.Equal("粉土", soil.tucengs[0].Tulei);
            Assert.Equal(0, soil.tucengs[0].Lamda);
            Assert.Equal(-1, soil.tucengs[1].Lamda);
            Assert.Equal("淤泥", soil.tucengs[2].Tulei);
            Assert.Equal(-1, soil.tucengs[2].Lamda);
            Assert.Equal(20, soil.tucengs[2].ElasticModulus);
            Assert.Equal(1, soil.jisuan_n2(2.5));
        }
    }
}
