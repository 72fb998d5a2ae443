/*
 * Computes frequent and rare earthquake loads for one mass. Jisuan looks up the peak coefficient
 * by intensity index in two parallel six-entry tables and passes it through Alfa for the
 * horizontal force. It stores the results in public fields that callers read afterwards, so Jisuan
 * must run first. A liedu outside 0 to 5 throws IndexOutOfRangeException.
 */
using System;

namespace FD_Dizhen
{
    /// <summary>
    /// 地震荷载计算：按 GB 50011 设计反应谱求多遇、罕遇地震的水平地震作用 SEhk、竖向地震作用 SEvk
    /// 和倾覆力矩 MErk。未计算时各值为 0。
    /// </summary>
    public class Dizhenjisuan
    {
        public double dz_zhxs, SEhk_dy, SEvk_dy, MErk_dy, SEhk_hy, SEvk_hy, MErk_hy;
        /// <summary>
        /// 水平地震影响系数最大值，依次为烈度 6、7、7(0.15g)、8、8(0.30g)、9
        /// </summary>
        public static double[] amax_dy = { 0.04, 0.08, 0.12, 0.16, 0.24, 0.32 };
        /// <summary>
        /// Indexed the same way as amax_dy, so both tables must keep six entries in the same order.
        /// </summary>
        public static double[] amax_hy = { 0.28, 0.50, 0.72, 0.90, 1.20, 1.40 };

        /// <summary>
        /// 地震影响系数 α：amax 最大值，Tg 特征周期(s)，T 自振周期(s)，zeta 阻尼比
        /// </summary>
        public static double Alfa(double amax, double Tg, double T, double zeta)
        {
            //阻尼调整：衰减指数 γ、直线下降段斜率调整系数 η1、阻尼调整系数 η2
            double gama = 0.9 + (0.05 - zeta) / (0.3 + 6 * zeta);
            double eta1 = Math.Max(0, 0.02 + (0.05 - zeta) / (4 + 32 * zeta));
            double eta2 = Math.Max(0.55, 1 + (0.05 - zeta) / (0.08 + 1.6 * zeta));
            // With zeta = 0.05, gama = 0.9, eta1 = 0.02 and eta2 = 1.0. At T = 0.05 this gives
            // 0.725 amax, rising to eta2 at T = 0.1 to meet the plateau.
            if (T < 0.1)
                return (0.45 + 10 * (eta2 - 0.45) * T) * amax;
            if (T <= Tg)
                return eta2 * amax;
            if (T <= 5 * Tg)
                return Math.Pow(Tg / T, gama) * eta2 * amax;
            // At T = 5Tg this equals the curved branch, eta2·0.2^gama, so the curve has no jump.
            return (eta2 * Math.Pow(0.2, gama) - eta1 * (T - 5 * Tg)) * amax;
        }

        /// <summary>
        /// liedu 为烈度序号(0~5)，G 为重力荷载代表值(kN)，H 为其距基础顶面的高度(m)。
        /// 竖向：αvmax = 0.65αmax，Geq = 0.75G；罕遇地震的特征周期增加 0.05s。
        /// </summary>
        public void Jisuan(int liedu, double Tg, double T1, double zeta, double G, double H)
        {
            SEhk_dy = Alfa(amax_dy[liedu], Tg, T1, zeta) * G;
            // Period and damping are not used here. For example, G = 1000 at index 3 gives
            // 0.65·0.16·0.75·1000 = 78 kN.
            SEvk_dy = 0.65 * amax_dy[liedu] * 0.75 * G;
            MErk_dy = SEhk_dy * H;
            SEhk_hy = Alfa(amax_hy[liedu], Tg + 0.05, T1, zeta) * G;
            SEvk_hy = 0.65 * amax_hy[liedu] * 0.75 * G;
            MErk_hy = SEhk_hy * H;
        }
    }
}
