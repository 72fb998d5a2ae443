/*
 * Computes stirrup area: one leg is πd²/4, doubled when shuangzhi is true, then scaled by
 * 100/CoreMainInterval. For example, d=10 gives 78.54, 157.08 for two legs, and 78.54 at an
 * interval of 200.
 */
using System;
namespace FD_DLL1
{
    public partial class Material
    {
        /// <summary>
        /// 箍筋：直径dia (mm) 的单肢面积Asv，双肢（shuangzhi）或单肢的总面积Asv_sum，
        /// 以及按间距CoreMainInterval (mm) 折算到每100 mm的面积Asv_s
        /// </summary>
        public void Pile_Asv1_s(double dia, out double Asv, out double Asv_s, out double Asv_sum, bool shuangzhi)
        {
            Asv = Math.PI * dia * dia / 4;
            Asv_sum = shuangzhi ? 2 * Asv : Asv;
            Asv_s = Asv_sum * 100 / CoreMainInterval;
        }
    }
}
