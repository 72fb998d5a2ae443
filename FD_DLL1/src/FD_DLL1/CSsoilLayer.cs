/*
 * Stores one soil layer's values, and each property only gets or sets its backing field.
 * CSoil.get_tucengs builds these top to bottom in tucengs. CSoil reads High, Gama, Modulus, Tulei,
 * Lamda, AllowableStress, SideFrictionStress, ElasticModulus and jita_n from them.
 */
namespace FD_DLL1
{
    public class CSsoilLayer
    {
        private string _tulei;
        private double _m;
        private double _gama;
        /// <summary>
        /// CSoil sums this from the top to turn depths into layer indexes, so each layer's value
        /// shifts where every lower layer begins.
        /// </summary>
        private double _high;
        private double _hy;
        private double _qsik;
        private double _hi;
        private double _c;
        /// <summary>
        /// CSoil.get_tucengs sets this to 0 or -1, and CSoil's jisuan_psip_Qpk and CalcAllowable
        /// branch on its sign.
        /// </summary>
        private double _lamda;
        private double _psisi;
        private double _psip;
        private double _qpk;
        private double _fak;
        private double _jita;
        public double ElasticModulus;
        public double ReductionB;
        public double ReductionD;
        public double jita_a;
        public double posbi;
        /// <summary>
        /// CSoil.CalcCoefficient multiplies this by layer thickness. The seven-argument constructor
        /// sets jita_a rather than this, so it stays 0 until assigned.
        /// </summary>
        public double jita_n;
        public double peisi_l;
        public double Modulus
        {
            get
            {
                return _m;
            }
            set
            {
                _m = value;
            }
        }
        public double Gama
        {
            get
            {
                return _gama;
            }
            set
            {
                _gama = value;
            }
        }
        public double High
        {
            get
            {
                return _high;
            }
            set
            {
                _high = value;
            }
        }
        public double WaterDepth
        {
            get
            {
                return _hy;
            }
            set
            {
                _hy = value;
            }
        }
        public double SideFrictionStress
        {
            get
            {
                return _qsik;
            }
            set
            {
                _qsik = value;
            }
        }
        public double DepthTop
        {
            get
            {
                return _hi;
            }
            set
            {
                _hi = value;
            }
        }
        public double Cohesion
        {
            get
            {
                return _c;
            }
            set
            {
                _c = value;
            }
        }
        public double Lamda
        {
            get
            {
                return _lamda;
            }
            set
            {
                _lamda = value;
            }
        }
        public double Psisi
        {
            get
            {
                return _psisi;
            }
            set
            {
                _psisi = value;
            }
        }
        public double Psip
        {
            get
            {
                return _psip;
            }
            set
            {
                _psip = value;
            }
        }
        public double PointResistance
        {
            get
            {
                return _qpk;
            }
            set
            {
                _qpk = value;
            }
        }
        public double AllowableStress
        {
            get
            {
                return _fak;
            }
            set
            {
                _fak = value;
            }
        }
        /// <summary>
        /// CSoil takes the first character with Substring(0, 1), which throws on an empty string. A
        /// layer placed in tucengs therefore needs a non-empty value.
        /// </summary>
        public string Tulei
        {
            get
            {
                return _tulei;
            }
            set
            {
                _tulei = value;
            }
        }
        public double Jita
        {
            get
            {
                return _jita;
            }
            set
            {
                _jita = value;
            }
        }
        /// <summary>
        /// Leaves every number 0 and Tulei null.
        /// </summary>
        public CSsoilLayer()
        {
        }
        /// <summary>
        /// a0 goes to ElasticModulus, a3 to Modulus, a4 to Gama, a5 to High, ytb and ytd to
        /// ReductionB and ReductionD, and jta to jita_a. Tulei, Lamda and jita_n are left for the
        /// caller, and CSoil passes 0.3, 0.3 and 0.4 for the last three.
        /// </summary>
        public CSsoilLayer(double a0, double a3, double a4, double a5, double ytb, double ytd, double jta)
        {
            ElasticModulus = a0;
            _m = a3;
            _gama = a4;
            _high = a5;
            ReductionB = ytb;
            ReductionD = ytd;
            jita_a = jta;
        }
    }
}
