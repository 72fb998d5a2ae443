// Stand-in for the table of dynamic subgrade parameters that CSoil.CalcDynamicKpsi looks up by the
// soil layers' θ coefficient. The original table is not at hand and no source for it is stated, so
// the values in biao below are placeholders: they only grow (Es, Kp, Kh) or fall (η) with θ to give
// numbers of a likely size, and come from no code or standard. Do not design with them.
namespace FD_DLL1
{
    /// <summary>
    /// 按土层θ系数（厚度加权和）查地基动力参数表，表中相邻两行之间线性插值，
    /// 超出表的两端取端行。
    /// </summary>
    public class jita_jiesuo_atv
    {
        // θ系数, 动弹性模量Es(MPa), 泊松比η, 抗弯刚度系数Kp(kN/m³), 抗剪刚度系数Kh(kN/m³)
        private static readonly double[,] biao =
        {
            { 0.0, 20, 0.45, 20000, 15000 },
            { 1.0, 50, 0.40, 40000, 30000 },
            { 2.0, 100, 0.35, 70000, 50000 },
            { 4.0, 200, 0.30, 120000, 85000 },
            { 8.0, 500, 0.25, 250000, 170000 },
        };
        public double jit;
        public double Es;
        public double yita;
        public double K_p;
        public double K_H;
        public jita_jiesuo_atv(double jit)
        {
            this.jit = jit;
        }
        public void Find()
        {
            int n = biao.GetLength(0), i = 1;
            double x = jit;
            if (x < biao[0, 0])
                x = biao[0, 0];
            if (x > biao[n - 1, 0])
                x = biao[n - 1, 0];
            while (i < n - 1 && x > biao[i, 0])
                i++;
            double t = (x - biao[i - 1, 0]) / (biao[i, 0] - biao[i - 1, 0]);
            Es = biao[i - 1, 1] + t * (biao[i, 1] - biao[i - 1, 1]);
            yita = biao[i - 1, 2] + t * (biao[i, 2] - biao[i - 1, 2]);
            K_p = biao[i - 1, 3] + t * (biao[i, 3] - biao[i - 1, 3]);
            K_H = biao[i - 1, 4] + t * (biao[i, 4] - biao[i - 1, 4]);
        }
    }
}
