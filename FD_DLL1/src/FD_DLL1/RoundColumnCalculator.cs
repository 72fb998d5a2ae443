/*
 * Iterates a section calculation to a fixed point. SetData reads eleven inputs from an array,
 * WriteResults runs the loop and appends a text trace to temp, and GetData copies results into
 * indexes 11 to 17. WriteResults rewrites EccentricityE0, Alpha1 and pai in place, so SetData
 * should run before each WriteResults. RelativeRbg is not reset by SetData and enters the first
 * pass from its earlier value, which is 0 on a new object.
 */
using System;
using System.IO;
namespace FD_DLL1
{
    public class RoundColumnCalculator
    {
        private double D0;
        private double r;
        private double pai;
        private double ag;
        private double fc;
        private double fy;
        private double Te;
        private double Me;
        public double AxialCount;
        public double Alpha1;
        public double Phi2;
        private double dg;
        private double a;
        public double EccentricityE0;
        public double GyrationRadiusRg;
        public double RelativeRbg;
        public double CompressionArea;
        public double TensionSteelArea;
        public bool IsSmallPx;
        public string temp;
        public RoundColumnCalculator()
        {
        }
        /// <summary>
        /// Reads indexes 0 to 10, and GetData writes up to index 17, so shuju1 needs at least 18
        /// elements for both.
        /// </summary>
        public void SetData(double[] shuju1)
        {
            D0 = shuju1[0];
            r = shuju1[1];
            pai = shuju1[2];
            ag = shuju1[3];
            fc = shuju1[4];
            fy = shuju1[5];
            Alpha1 = shuju1[6];
            EccentricityE0 = shuju1[7];
            dg = shuju1[8];
            a = shuju1[9];
            AxialCount = shuju1[10];
        }
        public void GetData(double[] shuju1)
        {
            shuju1[11] = GyrationRadiusRg;
            shuju1[12] = RelativeRbg;
            shuju1[13] = CompressionArea;
            shuju1[14] = TensionSteelArea;
            if (IsSmallPx == true)
                return;
            shuju1[15] = pai;
            shuju1[16] = Te;
            shuju1[17] = Me;
        }
        public void WriteResults(StreamWriter swp)
        {
            double lamda = 0, Aj, D, x, alf, Z = 0, Fei1, Fei3 = 0, d1, eg;
            // D is D0 + 2r. Aj is (1 + ag/100)·D0²·pai/4, less (D0/20)²·pai - 0.5.
            D = D0 + 2 * r;
            Aj = (1 + ag / 100.0) * D0 * D0 * pai / 4;
            alf = CalAlfZhengHeGongShi(1);
            lamda = -99999;
            x = 0;
            Aj -= (D0 / 20) * (D0 / 20) * pai - 0.5;
            Fei1 = 8000d;
            // Both branches set Phi2 = AxialCount·Aj·fy/fc + (1 - AxialCount)·8000, capped at
            // D²·pai/4. They differ only in Z, which is 4000·fc when the first term is at most
            // 8000 and AxialCount·Aj·fy + (1 - AxialCount)·4000·fc otherwise.
            if (AxialCount * Aj * fy / fc <= Fei1)
            {
                Z = Fei1 * fc / 2;
                Phi2 = AxialCount * Aj * fy / fc + (1 - AxialCount) * Fei1;
                if (Phi2 > D * D * pai / 4)
                    Phi2 = D * D * pai / 4;
            }
            else
            {
                Phi2 = AxialCount * Aj * fy / fc + (1 - AxialCount) * Fei1;
                if (Phi2 > D * D * pai / 4)
                    Phi2 = D * D * pai / 4;
                Z = AxialCount * Aj * fy + (1 - AxialCount) * Fei1 * fc / 2;
            }

            // Rescaled in place to (EccentricityE0/1000)·Z/(2·D·fc), so a second run without
            // SetData scales it again.
            EccentricityE0 = (EccentricityE0 / 1000) * Z / 2 / D / fc;
            Fei3 = Alpha1 * Fei1;
            // Each pass moves Alpha1 halfway toward the new Fei3. The loop stops once the two
            // differed by less than 0.0001 before that move. Alpha1 0.6 and Fei3 0.4 give 0.5 for
            // the next pass.
            for (; ; )
            {
                Te = (1 + 1.8 * EccentricityE0) * (1 + Math.Sqrt(D0 / D / 2 - 2.14 * EccentricityE0 / 3.0));
                Me = Te * Te;
                lamda = AxialCount * fy * Aj / (Me * fc * Fei3);
                GyrationRadiusRg = lamda * (1 + ag / 100);
                GyrationRadiusRg = Math.Sqrt(GyrationRadiusRg / pai);
                GyrationRadiusRg = (1.9861 - GyrationRadiusRg - ag / 100) / 2;
                GyrationRadiusRg = (lamda * (1 - ag / 50) + 2) * r / 100 / GyrationRadiusRg;
                if (GyrationRadiusRg > 0.1)
                    GyrationRadiusRg = 0.1;
                // Math.Sqrt of a negative gives NaN, so Phi2/pai must not exceed (D/2)²; both
                // branches cap Phi2 at D²·pai/4.
                x = D / 2 - Math.Sqrt(D / 2 * D / 2 - Phi2 / pai);
                temp += "x=" + x.ToString("f1");
                RelativeRbg = (RelativeRbg - GyrationRadiusRg) / 2 / (1 - RelativeRbg * GyrationRadiusRg / 0.36 / 100);
                RelativeRbg = r * RelativeRbg / 100;
                RelativeRbg = D0 / 2 - r - RelativeRbg;
                if (x - 0.0001 - RelativeRbg > 0)
                    x = RelativeRbg;
                temp += "  c=" + x.ToString("f1") + "\r\n";
                Fei3 = (Phi2 - 2 * x * Math.Sqrt(D0 / 2 * D0 / 2 - (x - D0 / 2) * (x - D0 / 2))) / Fei1;
                if (Fei3 < 0)
                    Fei3 = 0.001;
                d1 = Math.Abs(Alpha1 - Fei3);
                Alpha1 = Alpha1 + (Fei3 - Alpha1) / 2;
                if (d1 < 0.0001)
                    break;
            }
            // TensionSteelArea is 8000·Fei3, and GyrationRadiusRg is scaled by 100·Alpha1 after
            // the loop.
            CompressionArea = Phi2;
            TensionSteelArea = Fei1 * Fei3;
            GyrationRadiusRg = GyrationRadiusRg * 100 * Alpha1;
            IsSmallPx = false;
            // These checks run only when pai exceeds 16. If rg is above 1.5, or below 0.5 with
            // D0/10 under 66, pai resets to 16 and IsSmallPx is set, so GetData skips indexes 15
            // to 17. Any other rg appends rg/(eg·Alpha1·100) to temp.
            if (pai > 16)
            {
                eg = (D - 40) / D;
                temp += "eg=" + eg.ToString("f4") + "  rg=" + GyrationRadiusRg.ToString("f4");
                if (GyrationRadiusRg > 1.5)
                {
                    pai = 16;
                    Fei1 = 6552;
                    IsSmallPx = true;
                    temp += "\r\n验算结果\r\n";
                    temp += "N v M=" + AxialCount.ToString("f4") + "\r\n";
                    temp += "当pai不变，alf1变化D0=" + (D0 / 10).ToString("f1") + "   r=" + (r / 10).ToString("f1") + "\r\n";
                }
                else if (GyrationRadiusRg < 0.5 && D0 / 10 < 66.0)
                {
                    pai = 16;
                    Fei1 = 6552;
                    IsSmallPx = true;
                    temp += "\r\n验算结果\r\n";
                    temp += "N v M=" + AxialCount + "\r\n";
                    temp += "当pai不变，alf1变化D0=" + (D0 / 10).ToString("f1") + "   r=" + (r / 10).ToString("f1") + "\r\n";
                }
                else
                {
                    temp += "  alf1=" + Alpha1.ToString("f4") + "    rg/(eg*alf1*100" + (GyrationRadiusRg / eg / Alpha1 / 100).ToString("f4") + "\r\n";
                }
            }
        }
        private double CalAlfZhengHeGongShi(double Fei1)
        {
            // Fei1 = 1 gives 0.3049 - 0.169 = 0.1359.
            return 0.3049 - 0.169 * Math.Sin(Fei1 * Math.PI / 2);
        }
        private double CalAlfGongShi1(double Fei1)
        {
            return (1.362 - 0.6 * Fei1) * Fei1 * Fei1 * Fei1 - 0.5 * Fei1 - 0.0419 * (1 - Fei1) * (1 - Fei1);
        }
        private double CalAlfGongShi2(double Fei1)
        {
            return 0.6652 - 19.03 * Math.Exp(-0.0169 * D0 / 10.0) - 0.4646 * Fei1 * Fei1 * Fei1 +
                0.6 * Fei1 * Fei1 * Fei1 * Math.Atan(0.6 * (1.0 - Fei1)) + 0.3474 * (1 - Fei1) * (1 - Fei1);
        }
    }
}
