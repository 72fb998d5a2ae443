/*
 * Holds concrete, rebar, bolt and reinforcement settings and results as public fields that the
 * methods read and overwrite in turn. The constructor calls clear(), which sets defaults and
 * allocates fixed-size arrays. Pressures, AnchorGroups and AnchorPressures must be assigned by the
 * caller before Calculate or Bolt_Output, with at least 11, 7 and 4 elements. Calculate derives
 * Boltw, Bolt_chang, Pressures and IsLayerCount, plus, when II is true, steeldata rows 4 to 6 and
 * the anchor arrays. get_maxpjl needs IsLayerCount from Calculate, and Bolt_Output prints from
 * Pressures and MaxAverageLoad. read_steel_daw loads a table that findgk searches.
 */
using System;
using System.IO;
namespace FD_DLL1
{
    public partial class Material
    {
        public bool dxist;
        public ConcreteType Concrete;
        public double CompressiveStrength;
        public double CharacteristicStrength;
        public double TensileStrength;
        public double ConcreteGamma;
        public double ConcreteGammaW;
        public double EpsilonP;
        public double SectionHeight;
        public double MeanModulus;
        public double GammaMean;
        public string ConcreteDesignation;
        public string ConcreteQualifier;
        public double CompressiveStrengthGrade;
        public double Thickness3;
        public double OuterDiameter3;
        public double InnerDiameter3;
        public double OuterDiameter4;
        public double InnerDiameter4;
        public double StirrupDiameter;
        public double StirrupHeight;
        public double Thickness1;
        public double OuterDiameter1;
        public double InnerDiameter1;
        public double Thickness2;
        public double OuterDiameter2;
        public double InnerDiameter2;
        public SteelType Rebar;
        public double YieldStrength;
        public double SteelModulus;
        public double MainBarDiameter;
        public SteelType PileRebar;
        public double PileYield;
        public double PileSteelModulus;
        public ConcreteType PileConcrete;
        public double PileFc;
        public double PileFck;
        public double PileFt;
        public double PileEp;
        public double PileFtk;
        public double MainBarLower;
        public double MainBarUpper;
        public double StirrupLower;
        public double StirrupUpper;
        public double MainBarLower2;
        public double MainBarUpper2;
        public double StirrupLower2;
        public double StirrupUpper2;
        public double MainBarInterval;
        public double minpeij;
        public double SteelArea;
        public double MainYieldStrength;
        public double MainSteelModulus;
        public int BundleCount;
        public double CoreMainInterval;
        public double[,] chtzh_柱箍筋间距;
        public double min_柱箍筋间距;
        public SteelType LongitudinalBar;
        public double LongitudinalYield;
        public double StirrupStrength;
        public double CoefficientXa1;
        public double CoefficientXa2;
        public double CoefficientXa3;
        public double CoefficientXa4;
        public double CoefficientXaP;
        public double GyrationRadius;
        public string DesignInfo;
        public int ProfileType;
        public double SectionKdh;
        public double SectionKdh2;
        public int DesignType;
        public double DesignStrength;
        public double DesignSafetyFactor;
        public int DesignCount;
        public int ClampCount;
        public double[] ClampDiameters;
        public int ClampSlots;
        public int zh_quan_s;
        public double[] r_quan;
        public int[] gjr_quan;
        public int zh_shuip_s;
        public double[] shui_pai;
        public int gj_shui_pai;
        public int StirrupJoint;
        public int StirrupJointN;
        public double StirrupJointWidth;
        public int gj_lajie_JY;
        public int DesignDirection;
        public int DesignDirectionCalc;
        public int DesignDirectionDiff;
        public double Boltw;
        public double NetArea;
        public bool IsBolted;
        public double Bolt_chang;
        public double[] AnchorPressures;
        public double[] AnchorGroups;
        public double[] Pressures;
        public double AnchorArea;
        public double MaxAverageLoad;
        /// <summary>
        /// The -1 set by clear() makes get_maxpjl return at once. Calculate sets it to
        /// (int)Pressures[0], which is 2.
        /// </summary>
        public int IsLayerCount;
        public int IdpCode;
        public SteelType PileLongitudinal;
        public double ZRebarArea;
        public double ZRebarAreaSum;
        public double ZYield;
        public double[,,] ObliqueSectionArray;
        public double[,] banjisuan;
        public SteelType StirrupBar;
        public double ZRebarArea0;
        public double[] AnchorGroupsZ;
        public double AnchorZ;
        public double TensionArea1;
        public double TensionArea2;
        public int[] ZoneIndices;
        public double[] ContactIndices;
        public int gongshi;
        /// <summary>
        /// read_steel_daw fills columns 0 to 3 from row 0 down, and Calculate writes rows 4 to 6
        /// when II is true, so whichever runs later wins for those rows.
        /// </summary>
        public double[,] steeldata;
        public double[] MomentDistribution;
        public int steeln;
        public double W桩;
        public double W板;
        public double W柱;
        public double W地栓;
        public double W总;
        private int lstishi;
        /// <summary>
        /// Start of Calculate's countdown loop. clear() does not set it, so at its default of 0
        /// that loop never runs and ZRebarArea keeps its earlier value.
        /// </summary>
        public int PileSpacingBase;
        /// <summary>
        /// Restores defaults and replaces each array it allocates with a new zeroed one, so earlier
        /// results there are lost.
        /// </summary>
        public void clear()
        {
            Concrete = ConcreteType.CXXCeru;
            Rebar = SteelType.SteelHRB400;
            CompressiveStrength = 19.11;
            CharacteristicStrength = 32.4;
            TensileStrength = 1.71;
            ConcreteGamma = 25;
            ConcreteGammaW = 23;
            EpsilonP = 0.002;
            SectionHeight = 0.13;
            MeanModulus = 0.04;
            GammaMean = 3;
            YieldStrength = 360;
            SteelModulus = 200000;
            MainBarDiameter = 21;
            PileRebar = SteelType.SteelHRB400;
            PileYield = 360;
            PileSteelModulus = 200000;
            PileConcrete = ConcreteType.CXXCeru;
            PileFc = 19.11;
            // PileFck and PileFtk are computed from ConcreteGamma, so it must be assigned above
            // them. 25·0.88 gives 22.
            PileFck = ConcreteGamma * 0.88;
            PileFt = 1.71;
            PileEp = 0.002;

            PileFtk = 0.0022 * Math.Pow(ConcreteGamma, 2.0 / 3.0);

            MainBarLower = 25.0;
            MainBarUpper = 30.0;
            StirrupLower = 25.0;
            StirrupUpper = 30.0;
            MainBarLower2 = 36.9;
            StirrupLower2 = 32;
            MainBarUpper2 = 77.9;
            StirrupUpper2 = 73.4;
            MainBarInterval = 50;
            CoreMainInterval = 120;
            SteelArea = 12;
            Bolt_chang = 120;
            minpeij = 0;
            MainYieldStrength = 360;
            MainSteelModulus = 200000;
            BundleCount = 0;
            // Row 0, columns 1 to 6, holds rising values from 0.1 to 1, and row 1 holds the value
            // paired with each. Column 0 stays 0.
            chtzh_柱箍筋间距 = new double[2, 7];
            chtzh_柱箍筋间距[0, 1] = 0.1;
            chtzh_柱箍筋间距[0, 2] = 0.25;
            chtzh_柱箍筋间距[0, 3] = 0.45;
            chtzh_柱箍筋间距[0, 4] = 0.6;
            chtzh_柱箍筋间距[0, 5] = 0.8;
            chtzh_柱箍筋间距[0, 6] = 1;
            chtzh_柱箍筋间距[1, 1] = 500;
            chtzh_柱箍筋间距[1, 2] = 400;
            chtzh_柱箍筋间距[1, 3] = 300;
            chtzh_柱箍筋间距[1, 4] = 250;
            chtzh_柱箍筋间距[1, 5] = 200;
            chtzh_柱箍筋间距[1, 6] = 300;
            min_柱箍筋间距 = 100;
            LongitudinalBar = SteelType.SteelReerBar;
            CoefficientXa1 = 0.25;
            CoefficientXa2 = 0.4;
            CoefficientXa3 = 0.6;
            CoefficientXa4 = 0.7;
            CoefficientXaP = 8.5;
            GyrationRadius = 36.9;
            ProfileType = 1;
            SectionKdh = 8.5;
            SectionKdh2 = 8.5;
            DesignType = 0;
            DesignStrength = 0;
            DesignSafetyFactor = 0;
            DesignDirection = 0;
            DesignCount = 0;
            DesignDirectionDiff = 0;
            DesignDirectionCalc = 0;
            ClampCount = 0;
            r_quan = new double[10];
            ClampSlots = 0;
            zh_quan_s = 0;
            ClampDiameters = new double[20];
            gjr_quan = new int[10];
            IsLayerCount = -1;
            IdpCode = -1;
            zh_shuip_s = 0;
            shui_pai = new double[20];
            gj_shui_pai = 0;
            StirrupJoint = 0;
            StirrupJointWidth = 0;
            StirrupJointN = 0;
            gj_lajie_JY = 0;
            PileLongitudinal = SteelType.SteelRRB400;
            ZRebarArea = 0;
            ZYield = 400;
            ZRebarAreaSum = 0;
            ObliqueSectionArray = new double[2, 5, 51];
            banjisuan = new double[7, 12];
            StirrupBar = SteelType.SteelReerBar;
            ZRebarArea0 = 0;
            AnchorGroupsZ = new double[3];
            AnchorZ = 0;
            TensionArea1 = 0;
            TensionArea2 = 0;
            ZoneIndices = new int[10];
            ContactIndices = new double[100];
            gongshi = 0;
            steeldata = new double[100, 5];
            MomentDistribution = new double[100];
            steeln = 0;
            W桩 = 0;
            W板 = 0;
            W柱 = 0;
            W地栓 = 0;
            W总 = 0;
        }
        /// <summary>
        /// Maps Concrete to "1" to "9" in the order of the cases, and any other value to "0".
        /// </summary>
        public string cxx_tostring()
        {
            int a;
            switch(Concrete)
            {
                case ConcreteType.CXXCeru:
                    a=1;
                    break;
                case ConcreteType.CXXCerc:
                    a=2;
                    break;
                case ConcreteType.CXXRd:
                    a=3;
                    break;
                case ConcreteType.CXXRp:
                    a=4;
                    break;
                case ConcreteType.CXXH:
                    a=5;
                    break;
                case ConcreteType.CXXd:
                    a=6;
                    break;
                case ConcreteType.CXXc:
                    a=7;
                    break;
                case ConcreteType.CXXCKDX:
                    a=8;
                    break;
                case ConcreteType.CXXKD:
                    a=9;
                    break;
                default:
                    a=0;
                    break;
            }
            return a.ToString();
        }
        /// <summary>
        /// banjisuan[0, 1] is matched exactly: 0, 1, 2 and 15 give "1" to "4", and any other value,
        /// such as 1.5, gives "0".
        /// </summary>
        public string xa1_tostring()
        {
            int a;
            switch (banjisuan[0, 1])
            {
                case 0:
                    a=1;
                    break;
                case 1:
                    a=2;
                    break;
                case 2:
                    a=3;
                    break;
				case 15:
					a=4;
					break;
				default:
					a=0;
					break;
            }
            return a.ToString();
        }
        /// <summary>
        /// Boltw 0 to 3 gives "1" to "4". Any other value, such as 21, gives "5".
        /// </summary>
        public string bolt_tostring()
        {
            int a;
            switch (Boltw)
            {
                case 0:
                    a=1;
                    break;
                case 1:
                    a=2;
                    break;
                case 2:
                    a=3;
                    break;
                case 3:
                    a=4;
                    break;
                default:
                    a=5;
                    break;
            }
            return a.ToString();
        }
        /// <summary>
        /// k = 1 reads Rebar, and any other k reads PileRebar. The four listed steel types map to
        /// "1" to "4", and others to "0".
        /// </summary>
        public string gxxx_tostring(int k)
        {
            int a;
            SteelType g;
            if (k == 1)
                g = Rebar;
            else
                g = PileRebar;
            switch(g)
            {
                case SteelType.SteelReerBar:
                    a=1;
                    break;
                case SteelType.SteelHRB335:
                    a=2;
                    break;
                case SteelType.SteelHRB400:
                    a=3;
                    break;
                case SteelType.SteelRRB400:
                    a=4;
                    break;
                default:
                    a=0;
                    break;
            }
            return a.ToString();
        }
        /// <summary>
        /// For each i below zshu.n whose IS equals IsLayerCount, MaxAverageLoad becomes |Phi[i + 1,
        /// 0] - Phi[i, 0]| / Ls[i]. The last match wins, and Phi needs n + 1 rows. Phi values 0.2
        /// and 0.5 with Ls 0.1 give 3.0. With no match, MaxAverageLoad keeps its earlier value.
        /// </summary>
        public void get_maxpjl(FDStruct zshu)
        {
            if (IsLayerCount<0)
                return;
            int i;
            for (i = 0; i < zshu.n; i++)
            {
                if (zshu.IS[i] == IsLayerCount)
                {
                    MaxAverageLoad = Math.Abs(zshu.Phi[i + 1, 0] - zshu.Phi[i, 0]) / zshu.Ls[i];
                }
            }
        }
        /// <summary>
        /// Writes each row both to swp and to the returned string. Rows start at i = k + 1, where k
        /// = (int)(MaxAverageLoad / (0.75·Boltw)). MaxAverageLoad 3.25 and Boltw 21 give k = 0, so
        /// rows start at 1 and stop before 20.
        /// </summary>
        public string Bolt_Output(StreamWriter swp, FDStruct zshu)
        {
            string temp;
            temp = "地锚栓最大桩身间距:" + MaxAverageLoad.ToString("f3") + "   计算值:" + AnchorArea.ToString("f3") + "\r\n";
            temp += "地锚栓轴线间距  轴线数量  根数  每排间距\r\n";
            swp.WriteLine("地锚栓最大桩身间距:{0}   计算值:{1:f3}", MaxAverageLoad.ToString("f3"), AnchorArea);
            swp.WriteLine("\r\n地锚栓轴线间距  轴线数量  根数  每排间距");
            int k, i, j;
            k = (int)(MaxAverageLoad / (0.75 * Boltw));
            for (i = k + 1; i < 20; i++)
            {
                // For each i, lists Pressures[0] onward, with the second entry on the 0.80D line.
                // Listing stops once an entry plus 0.1 passes MainBarDiameter/3, which is 7 for a
                // diameter of 21.
                for (j = 1; j < 6; j++)
                {
                    if (j == 2)
                    {
                        temp += "     0.80D     " + i.ToString() + "        " + Pressures[j - 1].ToString("f0") + "     2.0e\r\n";
                        swp.WriteLine("     0.80D     {0}         {1}     2.0e", i, Pressures[j - 1].ToString("f0"));
                    }
                    else
                    {
                        temp += "     0.75D         " + i.ToString() + "       " + Pressures[j - 1].ToString("f0") + "     2.5e\r\n";
                        swp.WriteLine("     0.75D         {0}        {1}     2.5e", i, Pressures[j - 1].ToString("f0"));
                    }
                    if (Pressures[j - 1] + 0.1 > MainBarDiameter / 3)
                        break;
                }
                // After a full inner loop j is 6, so this reads Pressures[5]. A break at j = 1
                // also breaks here, so below this test j - 1 is at least 1.
                if (Pressures[j - 1] + 0.1 > MainBarDiameter / 3)
                    break;
                if (Bolt_chang / (j - 1) > CompressiveStrength || Bolt_chang / (j - 1) > TensileStrength)
                    break;
            }
            return temp;
        }
        /// <summary>
        /// With II true and CoefficientXaP nonzero, the pile values are used. PileFc is divided by
        /// 1 - SectionHeight, so 19.11 and 0.13 give 21.97, and PB0 is CoefficientXaP floored at
        /// 8.5. Otherwise PB0 comes from GyrationRadius, and the default 36.9 gives 36.9. d is
        /// stored in CoreMainInterval and must be nonzero, as the G terms divide by it. Always
        /// returns true.
        /// </summary>
        public bool Calculate(bool II, double d)
        {
            double X, YBS, PB0;
            int i, k;
            if (II && CoefficientXaP != 0)
            {
                BundleCount = 0;
                CompressiveStrength = PileFc / (1 - SectionHeight);
                YieldStrength = PileYield;
                SteelModulus = PileSteelModulus;
                CharacteristicStrength = PileFck;
                TensileStrength = PileFt;
                if (CoefficientXaP < 8.5)
                    CoefficientXaP = 8.5;
                PB0 = CoefficientXaP;
            }
            else
            {
                BundleCount = 1;
                PB0 = GyrationRadius / (1 - (GyrationRadius - 36.9) / 100);
            }
            CoreMainInterval = d;
            // GyrationRadius is overwritten here, so a later call taking the else branch starts
            // from this value. PB0 36.9 and ConcreteGamma 25 give 32.51.
            GyrationRadius = PB0 * (1 - (PB0 - ConcreteGamma) / 100);
            if (II)
                lstishi = 0;
            double fyz;
            if (BundleCount == 0)
            {
                fyz = PileYield;
                X = GyrationRadius;
                Boltw = MainBarDiameter;
                // Boltw falls to 0.75·GyrationRadius only when GyrationRadius is below
                // MainBarDiameter/4 + 0.1, which is 5.35 for a diameter of 21. The next line caps
                // it at MainBarDiameter.
                if (GyrationRadius < MainBarDiameter / 4 + 0.1)
                    Boltw = 0.75 * GyrationRadius;
                if (Boltw > MainBarDiameter)
                    Boltw = MainBarDiameter;
                YBS = 5;
            }
            else
            {
                fyz = YieldStrength;
                X = ConcreteGamma;
                YBS = 5.6;
                if (lstishi == 0)
                    Boltw = MainBarDiameter;
            }
            // Bolt_chang becomes at least 125 and at least 7.5·Boltw, rounded up to a multiple of
            // Boltw. The 0.0001 keeps an exact multiple from moving up. Boltw 21 gives (125 + 21 -
            // 0.0001)/21 = 6.95, truncated to 6, so 126.
            Bolt_chang = 125;
            if (Bolt_chang < 15 * Boltw / 2)
                Bolt_chang = 15 * Boltw / 2;
            Bolt_chang = (int)((Bolt_chang + Boltw - 0.0001) / Boltw) * Boltw;
            // MaxAverageLoad is replaced by 3.25 below, so a value from get_maxpjl survives only
            // if get_maxpjl runs after Calculate.
            AnchorArea = 2 + PB0 / 30;
            MaxAverageLoad = 3.25;
            double BBB, s, w, Asv;
            // Pressures[i] is 2 + i. With MaxAverageLoad at 3.25 the test compares 5.2 with 3.25
            // on each pass. The loop therefore fills Pressures[0..10] with 2 to 12 and ends with i
            // = 11, giving IsLayerCount 2 and IdpCode 10.
            for (i = 1; i < 11; i++)
            {
                Pressures[0] = 2;
                Pressures[i] = Pressures[0] + i;
                if (Pressures[1] + Pressures[0] + 0.2 < MaxAverageLoad)
                    break;
            }
            IsLayerCount = (int)Pressures[0];
            IdpCode = i - 1;
            // With the values above, s = min(2.8, 1.2499) = 1.2499 and w = (12/2 - 2)·1.2 = 4.8.
            // With Boltw 21, BBB is 521.35, and the part above 145, times 0.35, gives 131.72.
            s = Math.Min(Pressures[1] - 0.2, MaxAverageLoad - Pressures[0] - 0.0001);
            w = (Pressures[IdpCode] / 2 - 2) * 1.2;
            BBB = (s + Boltw) * (2 * Pressures[IdpCode] - 1) + 2 * w;
            if (BBB > 145)
                BBB = (BBB - 145) * 0.35;
            else
                BBB = 0;
            // Tests Pressures[0] and then Pressures[1]. The tests use MainBarDiameter,
            // CompressiveStrength and a 0.4 ratio, or TensileStrength alone when
            // CompressiveStrength does not exceed it.
            for (i = 0; i <= 1; i++)
            {
                if (CompressiveStrength > TensileStrength)
                {
                    if ((Bolt_chang - 0.2) / Pressures[i] > MainBarDiameter)
                        break;
                    if ((Bolt_chang * 3 - 0.2) / Pressures[i] > CompressiveStrength)
                        break;
                    if (Bolt_chang / Pressures[i] / MainBarDiameter < 0.4)
                        break;
                }
                else
                {
                    if (Bolt_chang * 3 / Pressures[i] > TensileStrength)
                        break;
                }
            }
            // i ends one below where the loop stopped, but not below 0. It is 1 if no check fired,
            // and 0 after a break at i = 1 or at i = 0.
            if (i > 0)
                i--;
            // Counts down by 10 from PileSpacingBase while above 30, rebuilding ZRebarArea from
            // Pile_Asv1_s's output on each pass. The value is halved, floored at 8 and multiplied
            // by 5/3, so a halved value of 6 becomes 13.33. The loop stops once the combined term
            // drops below 5000.
            for (k = PileSpacingBase; k > 30; k -= 10)
            {
                Pile_Asv1_s(SteelArea, out Asv, out ZRebarArea, out ZRebarAreaSum, true);
                ZRebarArea = ZRebarArea / 2;
                if (ZRebarArea < 8)
                    ZRebarArea = 8;
                ZRebarArea = (5.0 / 3) * ZRebarArea;
                if ((2 * Pressures[1] - 1) * Bolt_chang / Pressures[i] + Math.PI * 2 * d * ZRebarArea / 100 < 5000)
                    break;
            }
            double T1;
            // T1 is 0.75 when PB0 exceeds 33, otherwise 0.4·PB0/33 + 1/3, so PB0 30 gives 0.70.
            if (2 * PB0 / 33 > 2)
                T1 = 0.75;
            else
                T1 = 0.4 * PB0 / 33 + 1.0 / 3;
            double G1, G2, G3, G4, G5, G6;
            G1 = 10 * CompressiveStrength * MainBarDiameter * MainBarDiameter / (T1 * d);
            G2 = Math.PI * 2 * CompressiveStrength * X * MainBarDiameter / (T1 * d);
            G3 = 1.5 * Boltw * CompressiveStrength / (T1 * d);
            G4 = Math.PI * 2 * 2.8 * YieldStrength * Boltw * Boltw / (T1 * d);
            G5 = fyz * ZRebarArea / (T1 * d / 2);
            G6 = 2.4 * Math.PI * 2 * CompressiveStrength * Boltw / (T1 * d);
            // Only this path stores the G terms in steeldata rows 4 to 6 and fills the anchor
            // arrays. AnchorGroups[2] is set before AnchorPressures[0] and [1] read it. Those two
            // differ only by 1.2 versus 1.21 on the G3 terms.
            if (II)
            {
                steeldata[4, 0] = G1;
                steeldata[4, 1] = G2;
                steeldata[4, 2] = G3;
                steeldata[4, 3] = G4;
                steeldata[4, 4] = G5;
                steeldata[5, 0] = G6 / 2;
                steeldata[5, 1] = G6 / 2;
                steeldata[6, 0] = (G4 + G6 + 2 * G5) / 2;
                steeldata[6, 1] = G4 + G6 + G5;
                ZRebarArea0 = BBB + 1.5 * G4 + 1.5 * G6 + 1.15 * 2 * G5;
                AnchorGroups[1] = 0.03 * ZRebarArea0 + 0.97 * (0.8 * (MainBarDiameter / 3) + 0.2 * MainBarDiameter);
                AnchorGroups[2] = 2.5;
                AnchorGroups[0] = 0.03 * ZRebarArea0 + 0.97 * (0.9 * MainBarDiameter / 3 + 0.1 * MainBarDiameter);
                AnchorPressures[3] = 0.05 * ((1.3 * ZRebarArea0 + 1 * (0.75 * MainBarDiameter + 0.25 * MainBarDiameter)) - (BBB + 0.75 * G4 + 0.75 * G6 + 0.6 * (G4 + G6)));
                AnchorPressures[2] = 0.05 * ((1.3 * ZRebarArea0 + 1 * MainBarDiameter) - (BBB + 0.75 * G4 + 0.75 * G6 + 0.6 * (G4 + G6)));
                AnchorPressures[1] = 0.05 * ((1.2 * 1.15 * 2 * ZRebarArea - 1.2 * 1.15 * 2 * AnchorGroups[2]) + 1.21 * 1.5 * G3 - 1.21 * 0.7 * G3);
                AnchorPressures[0] = 0.05 * ((1.2 * 1.15 * 2 * ZRebarArea - 1.2 * 1.15 * 2 * AnchorGroups[2]) + 1.2 * 1.5 * G3 - 1.2 * 0.7 * G3);
                // YBS becomes 8 when BundleCount is 0 and 8.96 when it is 1.
                YBS = 1.6 * YBS;
                FDStruct.Stegmc stegmc=new FDStruct.Stegmc();
                stegmc.t1 = Thickness1;
                stegmc.d1 = OuterDiameter1 - Thickness1;
                stegmc.d2 = OuterDiameter2 - Thickness2;
                stegmc.js_stegmc();
                // AnchorGroups[6] equals π·R1 times AnchorGroups[5], with R1 read from stegmc
                // after js_stegmc.
                AnchorGroups[5] = 2 * YBS * PB0 / 50 * AnchorPressures[0] * 1.3;
                AnchorGroups[6] = 2 * Math.PI * stegmc.R1 * YBS * PB0 / 50 * AnchorPressures[0] * 1.3;
                // Only this path raises AnchorArea by 20 percent, so PB0 36.9 gives 3.23 before
                // and 3.876 after.
                AnchorArea = 1.2 * AnchorArea;
            }
            return true;
        }
        /// <summary>
        /// Reads steel_daw.txt from FDStruct.dir_dll, and FileMode.Open throws if the file is
        /// absent. Lines with fewer than five words are skipped. Each other line fills
        /// MomentDistribution and steeldata columns 0 to 3 at row steeln, so at most 100 such lines
        /// fit. steeln ends as the row count that findgk searches.
        /// </summary>
        public void read_steel_daw()
        {
            string ss;
            FileStream frin;
            StreamReader stin;
            string[] words;
            steeln = 0;
            frin = new FileStream(FDStruct.dir_dll+"steel_daw.txt", FileMode.Open);
            stin = new StreamReader(frin);
            ss = stin.ReadLine();
            while (ss != null)
            {
                ss = FDStruct.StringDeleteNull(ss);
                words = FDStruct.StringSplit(ss, ' ');
                if (words.Length < 5)
                {
                    ss = stin.ReadLine();
                    continue;
                }
                MomentDistribution[steeln] = FDStruct.StringToDouble(words[0]);
                steeldata[steeln, 0] = FDStruct.StringToDouble(words[1]);
                steeldata[steeln, 1] = FDStruct.StringToDouble(words[2]);
                steeldata[steeln, 2] = FDStruct.StringToDouble(words[3]);
                steeldata[steeln, 3] = FDStruct.StringToDouble(words[4]);
                steeln = steeln + 1;
                ss = stin.ReadLine();
            }
            stin.Close();
            frin.Close();
        }
        /// <summary>
        /// k is (int)((10·idp - 4.999)/1100), so idp = 500 gives 4. For D below 600, the diameter
        /// band picks a factor of 12, 15, 14, 10, 9 or 8, and idpgk = k·factor - 1, which is 47 for
        /// D below 300. D of 600 or more searches all steeln rows. For D below 600, idp must be at
        /// least 111, since smaller idp gives k = 0 and idpgk = -1.
        /// </summary>
        public int findgk(int idp, out int idpnew, double D)
        {
            int i, k, idpgk;
            idpnew = idp;
            k = (int)((10 * idp - 4.999) / 1100);
            idpgk = steeln - 1;
            if (D < 300)
                idpgk = k * (12) - 1;
            else if (D < 350)
                idpgk = k * (11 + 2 + 2) - 1;
            else if (D < 400)
                idpgk = k * (11 + 2 + 1) - 1;
            else if (D < 450)
                idpgk = k * (11 - 1) - 1;
            else if (D < 500)
                idpgk = k * (11 - 2) - 1;
            else if (D < 600)
            {
                idpgk = k * 8 - 1;
                idpnew = (int)(idp * 0.8 + 0.5);
            }
            // Returns the first index up to idpgk whose entry exceeds idpnew, and sets idpnew to
            // that entry. With no such entry it returns idpgk + 1, and idpnew takes entry idpgk.
            // For D from 500 to 599 the search value is first rounded to 0.8·idp, which is 400 for
            // idp 500.
            for (i = 0; i <= idpgk; i++)
            {
                if (MomentDistribution[i] > idpnew)
                    break;
            }
            if (i > idpgk)
                idpnew = (int)MomentDistribution[idpgk];
            else
                idpnew = (int)MomentDistribution[i];
            return i;
        }
        /// <summary>
        /// Maps each listed type string to its number by exact, case-sensitive comparison. Any
        /// other string gives -1.
        /// </summary>
        private double B3022(string stype)
        {
            if (stype == "镦粗")
                return 31.6;
            if (stype == "XRG/Z")
                return 31.6;
            if (stype == "XRGH/Z")
                return 31.6;
            if (stype == "C/Z")
                return 18.4;
            if (stype == "XRG/O")
                return 43.5;
            if (stype == "HRB300/O")
                return 37.9;
            if (stype == "XRG/W")
                return 42.4;
            if (stype == "HRB300/W")
                return 34.1;
            if (stype == "HRB400/O")
                return 42.5;
            if (stype == "HRB400/W")
                return 40.8;
            if (stype == "HRB335/Z")
                return 31.6;
            if (stype == "HRB335/O")
                return 48.0;
            return -1;
        }
        public Material()
        {
            clear();
        }
    }
}
