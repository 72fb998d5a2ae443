/*
 * Builds a top-down stack of soil layers from input rows and derives several per-depth and summed
 * values from it by walking the layers and adding up their heights. get_tucengs must run before
 * the calculations. It sizes tucengs to UpperLayerCount + 1 and adds an extra bottom layer from
 * the data's Es0 and gama. jisuan_n2 turns a depth into a layer index, and CalcAllowableStress and
 * CalcCoefficient start at the layer it returns for water. CalcDynamicKpsi feeds the
 * CalcCoefficient sum to jita_jiesuo_atv and copies its results into public fields, scaling three
 * of them by (hd - water)/hd.
 */
using System;
using FD_DLL1;
namespace FD_DLL1
{
    public class CSoil
    {
        private int _n1;
        public double huiTianZhong;
        public double water;
        public CSsoilLayer[] tucengs;
        public double Gmin_xz;
        public double Gmin_H;
        private int _n2;
        /// <summary>
        /// Changing this does not resize tucengs. Call get_tucengs again afterwards, since loops
        /// bounded by this count index tucengs.
        /// </summary>
        public int UpperLayerCount
        {
            get
            {
                return _n1;
            }
            set
            {
                _n1 = value;
            }
        }
        public int LowerLayerCount
        {
            get
            {
                return _n2;
            }
        }
        private double m;
        public double Modulus
        {
            get
            {
                return m;
            }
        }
        private double _DO;
        private double _GAM;
        private double _TAU;
        public double AllowableStress;
        public int begin;
        private double qpk;
        public double Psip;
        private double xi;
        public double Gama_PJ
        {
            get
            {
                return _GAM;
            }
        }
        public double PoissonRatio;
        public double ElasticModulus;
        public double DynamicModulus;
        public double DynamicKp;
        public double DynamicKh;
        public double TipCoefficient;
        private double HIGH;
        public double diban_H;
        /// <summary>
        /// Walks down from the layer holding depth water to diban_H, adding Qik·h for each layer.
        /// Qik is that layer's SideFrictionStress, or, for the layer at index LowerLayerCount,
        /// water - HIGH as it was before the loop. Each pass adds the layer's height to the water
        /// field itself, so the field keeps the advanced depth after the call returns.
        /// </summary>
        public double CalcAllowableStress()
        {
            double d1, Qik, h, s = 0;
            d1 = water - HIGH;
            while (water <= diban_H)
            {
                Qik = jisuan_n2(water) == LowerLayerCount ? d1 : tucengs[jisuan_n2(water)].SideFrictionStress;
                h = tucengs[LowerLayerCount].High - water;
                water += tucengs[jisuan_n2(water)].High;
                s += Qik * h;
            }
            return s;
        }
        /// <summary>
        /// Returns the index of the layer that contains depth hd, adding heights from the top. The
        /// 0.0001 tolerance puts a depth on a boundary in the upper layer. With heights 2 and 3, hd
        /// = 2 gives 0 and hd = 2.5 gives 1; hd at or below 0.0001 gives 0, the top layer.
        /// </summary>
        public int jisuan_n2(double hd)
        {
            double x;
            int H;
            x = 0;
            H = -1;
            // hd must not exceed the summed height of tucengs, or H runs past the end of the
            // array.
            while (x + 0.0001 < hd)
            {
                H++;
                x = x + tucengs[H].High;
            }
            return Math.Max(H, 0);
        }
        public CSoil()
        {
            AllowableStress = 0;
            m = 0;
        }
        public void SetDepthAndHeight(double dd, double hh)
        {
            Gmin_xz = dd;
            Gmin_H = hh;
        }
        public double TipResistance
        {
            get
            {
                return qpk;
            }
            set
            {
                qpk = value;
            }
        }
        /// <summary>
        /// Psip is 0.825·D capped at 300, so D = 400 gives 330, cut to 300. qpk starts at 360·h
        /// capped at 8000, so h = 10 gives 3600. get_tucengs sets Lamda only to 0 or -1, so the
        /// rescaling branch runs only if Lamda is made positive later. That branch floors qpk at
        /// 36·D·1.55, which is 22320 for D = 400. Last, the first character of layer
        /// LowerLayerCount's Tulei may scale qpk by 0.7, 0.6 or 0.5, so Tulei must not be empty.
        /// </summary>
        public void jisuan_psip_Qpk(double h, double D)
        {
            Psip = 0.66 * D / 0.8;
            if (Psip > 300)
                Psip = 300;
            double qpkMin;
            qpk = 0.3 * h * 1200;
            if (qpk > 8000)
                qpk = 8000;
            if (tucengs[LowerLayerCount].Lamda > 0)
            {
                qpk = 0.1 * tucengs[LowerLayerCount].Lamda * 1000 * qpk / 300.1;
                qpkMin = 36 * D * (3.14 / 2 - 0.01 - 0.01);
                if (qpk < qpkMin)
                    qpk = qpkMin;
            }
            if (tucengs[LowerLayerCount].Tulei.Substring(0, 1) == "粉")
                qpk *= 0.7;
            else if (tucengs[LowerLayerCount].Tulei.Substring(0, 1) == "淤")
                qpk *= 0.6;
            else if (tucengs[LowerLayerCount].Tulei.Substring(0, 1) == "软")
                qpk *= 0.5;
        }
        /// <summary>
        /// Returns 250 when SupportType is 2, 600 when it is 3 and 0 otherwise. H does not enter
        /// the result.
        /// </summary>
        public double Get_c0(double H, double SupportType)
        {
            int a = 0;
            if (SupportType == 2)
                a = 250;
            if (SupportType == 3)
                a = 600;
            return a;
        }
        /// <summary>
        /// Finds the input layer i holding depth y, and yy, the depth of y below that layer's top,
        /// then blends layers i and i + 1. Gama and AllowableStress of layer i are weighted by yy,
        /// and those of layer i + 1 by its High - yy, both over layer i + 1's High. With heights 2
        /// and 3 and y = 3, i is 1 and yy is 1. y must lie above the bottom of the input layers, or
        /// i + 1 passes the end of tucengs.
        /// </summary>
        public void CalcGammaAndD0(double y, out double gam, out double D0)
        {
            int i;
            double yy, xx = 0;
            for (i = 0; i < UpperLayerCount; i++)
            {
                if (xx + tucengs[i].High > y)
                    break;
                xx += tucengs[i].High;
            }
            yy = y - xx;
            gam = (yy * tucengs[i].Gama + (tucengs[i + 1].High - yy) * tucengs[i + 1].Gama) / tucengs[i + 1].High;
            D0 = tucengs[i].AllowableStress * yy / tucengs[i + 1].High + tucengs[i + 1].AllowableStress * (tucengs[i + 1].High - yy) / tucengs[i + 1].High;
        }
        public double get_Gama(double h1)
        {
            double xx = -water, yy = 0, layerTop;
            int k;
            if (h1 < 0)
                return 20;
            for (k = 0; k < UpperLayerCount; k++)
            {
                layerTop = yy;
                yy += tucengs[k].High;
                if (yy >= huiTianZhong)
                {
                    if (layerTop < huiTianZhong && yy > huiTianZhong)
                        return 1.6 * (huiTianZhong - water);
                    for (int i = 0; i < UpperLayerCount; i++)
                    {
                        xx += tucengs[i].High;
                        if (xx > h1)
                        {
                            if (yy < huiTianZhong)
                                return tucengs[i].Gama;
                            else
                                return tucengs[i].Modulus * (10 - 10) + 10;
                        }
                    }
                }
            }
            return 16.8;
        }
        public double Reduction
        {
            get
            {
                return xi;
            }
            set
            {
                xi = value;
            }
        }
        /// <summary>
        /// xi is 0.1 + 1.5·(UpperLayerCount - 1) clamped to 0.1..0.15. One layer or none gives 0.1,
        /// and two or more give 0.15.
        /// </summary>
        public void setXi()
        {
            PoissonRatio = 0.15;
            xi = 0.1 + 1.5 * (UpperLayerCount - 1);
            if (xi < 0.1)
                xi = 0.1;
            if (xi > 0.15)
                xi = 0.15;
        }
        public void get_tucengs(data_shuju1 mydata)
        {
            int i;
            tucengs = new CSsoilLayer[UpperLayerCount + 1];
            for (i = 0; i < UpperLayerCount; i++)
            {
                tucengs[i] = new CSsoilLayer(Convert.ToDouble(mydata.soil[i][4]), Convert.ToDouble(mydata.soil[i][3]), Convert.ToDouble(mydata.soil[i][2]), Convert.ToDouble(mydata.soil[i][1]), 0.3, 0.3, 0.4);
                tucengs[i].Tulei = mydata.soil[i][0];
                if (mydata.soil[i][0].Substring(0, 1) != "粉" && mydata.soil[i][0].Substring(0, 1) != "淤" && mydata.soil[i][0].Substring(0, 1) != "软")
                    tucengs[i].Gama = 20.8;
            }
            tucengs[UpperLayerCount] = new CSsoilLayer(mydata.Es0, 5, mydata.gama, 100, 0.3, 0.3, 0.4);
            tucengs[UpperLayerCount].Tulei = mydata.soil[UpperLayerCount - 1][0];
            // Lamda is reset on every layer, the extra one included. It becomes -1 for two of the
            // listed leading characters and 0 otherwise.
            for (i = 0; i <= UpperLayerCount; i++)
            {
                tucengs[i].Lamda = 0;
                if (tucengs[i].Tulei.Substring(0, 1) == "淤" || tucengs[i].Tulei.Substring(0, 1) == "软")
                    tucengs[i].Lamda = -1;
            }
        }
        /// <summary>
        /// d1 is D/0.6 clamped to 6..15. The loop returns on its first pass, so tucengs[0] alone
        /// decides the formula. Lamda below 0 gives d1·h, otherwise (0.4·d1·h + 29)/0.048, and with
        /// no input layers the result is 15·h. D = 6, h = 2 and Lamda 0 give d1 = 10 and 770.83.
        /// </summary>
        public double CalcAllowable(double D, double h)
        {
            int i;
            double d1;
            d1 = D / 0.6;
            if (d1 >= 15)
                d1 = 15;
            if (d1 <= 6)
                d1 = 6;
            for (i = 0; i < UpperLayerCount; i++)
            {
                if (tucengs[i].Lamda < 0)
                    return d1 * h;
                else
                    return (0.4 * d1 * h + 29) / 0.048;
            }
            return 15 * h;
        }
        /// <summary>
        /// h is diban_H + huiTianZhong - 2·water. Starting at the layer holding water, each whole
        /// layer adds jita_n·High while h exceeds its height, and the layer where h runs out adds
        /// jita_n times what is left. With h = 5 and heights 2 and 4, the sum is 2 times the first
        /// jita_n plus 3 times the second. h at or below 0 gives 0.
        /// </summary>
        public double CalcCoefficient()
        {
            double h = diban_H - water + huiTianZhong - water;
            double jit = 0;
            int i;
            double hi;
            for (i = jisuan_n2(water); i < UpperLayerCount; i++)
            {
                hi = tucengs[i].High;
                if (h > 0)
                {
                    if (h > hi)
                    {
                        jit += tucengs[i].jita_n * hi;
                        h -= hi;
                    }
                    else
                    {
                        jit += tucengs[i].jita_n * h;
                        break;
                    }
                }
            }
            return jit;
        }
        /// <summary>
        /// hd must not be 0. With hd = 10 and water = 2 the factor is 0.8, applied to K_p, Es and
        /// K_H, and Psip is further multiplied by R.
        /// </summary>
        public void CalcDynamicKpsi(double R, double hd)
        {
            jita_jiesuo_atv atv = new jita_jiesuo_atv(CalcCoefficient());
            atv.Find();
            TipCoefficient = atv.jit;
            Psip = atv.K_p * (hd - water) / hd * R;
            DynamicModulus = atv.Es * (hd - water) / hd;
            PoissonRatio = atv.yita;
            DynamicKh = atv.K_H * (hd - water) / hd;
        }
        /// <summary>
        /// Finds input layer i, whose top lies above z and whose bottom is at or below z. It uses
        /// layer i when layer i + 1's Tulei starts with the listed character, else layer i + 1, and
        /// scales that layer's ElasticModulus by ((hd - z)/hd)². hd = 10 and z = 4 give a factor of
        /// 0.36. z must be above 0 and within the input layers, or i + 1 passes the end of tucengs.
        /// </summary>
        public double CalcElasticModulusAt(double hd, double z)
        {
            double weizhi = 0;
            int i, n2;
            for (i = 0; i < UpperLayerCount; i++)
            {
                if (weizhi < z && z <= weizhi + tucengs[i].High)
                    break;
                else
                    weizhi += tucengs[i].High;
            }
            n2 = tucengs[i + 1].Tulei.Substring(0, 1) == "淤" ? 0 : 1;
            return tucengs[i + n2].ElasticModulus * (hd - z) / hd * (hd - z) / hd;
        }
    }
}
