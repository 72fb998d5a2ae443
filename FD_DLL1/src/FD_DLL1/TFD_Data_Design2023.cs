/*
 * Reads a whitespace-separated data file for a circular spread foundation (slab, frustum and
 * pedestal carrying a tower through anchor bolts), checks it and writes an HTML report.
 * FD605_Main_calculation runs pre_treat, then steps that each leave results in fields that later
 * steps read. Weights and buoyancy feed the base loads, and base pressures feed stability, slab
 * design and fatigue. The settlement step sets esbar for the tilt step, and anchor forces feed
 * local bearing. Six load cases travel as rows 0–5, and Gks drops rows 2 and 3 when seismic checks
 * are off. B633, DK03, DK04, Dhnt and Dgangj supply coefficients and material values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
namespace FD_DLL1
{
    /// <summary>
    /// 数据整理类
    /// </summary>
    public class data_shuju1
    {
        /// <summary>
        /// Six rows, one per load case, of six tower-base values in the order Fx, Fy, Fz, Mx, My,
        /// Mz as read by pre_treat. Load_Force.pa_start is assigned this same array, so both names
        /// see the same numbers.
        /// </summary>
        public double[,] hezai;
        /// <summary>
        /// Load-case names, one per row of hezai, taken from the first token of each load row and
        /// reused as report labels.
        /// </summary>
        public string[] gongk_name;
        /// <summary>
        /// Number of load cases; pre_treat sets it to 6.
        /// </summary>
        public int gkm;
        public CSsoilLayer[] cSsoilLayers;
        public CSoil cSoil;
        public string gc_name;
        public int gj_gs1;
        public int gj_gs2;
        /// <summary>
        /// 土层表：每行一层，第0列土类，其后为数值
        /// </summary>
        public string[][] soil;
        /// <summary>
        /// 最下层（下卧层）的压缩模量与重度
        /// </summary>
        public double Es0;
        /// <summary>
        /// Both Es0 and gama come from the last row of the numeric soil table, so they follow
        /// whatever layer the file lists last.
        /// </summary>
        public double gama;

        public data_shuju1() { }

        /// <summary>
        /// 初始化CSoil的cSoil数据
        /// </summary>
        public void initcsoil() { }
    }
   
    /// <summary>
    /// 灌注桩605计算类
    /// </summary>
    public class TFD_605
    {
        public string gongch_name;
        /// <summary>
        /// 桩身数据
        /// </summary>
        public FDStruct zshu;
        /// <summary>
        /// 材料标号
        /// </summary>
        public Material qdu1;
        /// <summary>
        /// 桩土参数数据类
        /// </summary>
        public FD_XS Gamma;
        /// <summary>
        /// Third token of the code line, or "V2022" when it is absent. Only the exact string
        /// "v202302" makes pre_treat skip ten reinforcement lines instead of five.
        /// </summary>
        public string banbenH;
        /// <summary>
        /// Built by jisuan_qingxie with the bearing layer's Poisson ratio, shear modulus and
        /// dynamic stiffnesses. print_fd_cjqx reads it, so it is null until that step has run.
        /// </summary>
        public CSoil csoil;
        /// <summary>
        /// Replaced by a new instance each time pre_treat runs.
        /// </summary>
        public data_shuju1 mydata;
        /// <summary>
        /// Created in jisuan_hz_Qingf. Its db_bZ rows give N, H, M and Mz at the foundation base
        /// for every later check.
        /// </summary>
        public Load_Force fli;
        public DrawInputData DrawD;
        public bool is_iteration;        /// <summary>
        /// 运行结果正确性判断
        /// </summary>
        public bool res;
        /// <summary>
        /// 工程规范
        ///  按0/1/2/3/4/5/6/7的定义   1建筑规范 2高铁规范 3公路规范 4 铁路规范05 5陕西规范 5铁路11 6上海地标 7江苏省标
        /// </summary>
        public int gongshi;

        public static string Pkind;
        /// <summary>
        /// 枯水期和非枯水期的判断
        /// 非枯水期计算包括：裂缝宽度计算；承载力计算（抗力限制）；墩身和桩身震8度计算；竖向承载力计算；沉降计算；桩身配筋（水位因素影响）
        /// </summary>
        public int file_kind;
        /// <summary>
        /// 桩身截面内力计算5种
        /// 封桩顶； 桩身最大弯矩；试桩顶；冲刷线；局冲刷
        /// </summary>
        public int force_gk;
        /// <summary>
        /// 灌注桩抗震设计的基本类别
        /// </summary>
        public int jichu_jibie;
        /// <summary>
        /// 桩顶
        /// </summary>
        public double X0a;
        /// <summary>
        /// 轴向力
        /// </summary>
        public double Nmax;
        /// <summary>
        /// 水平力
        /// </summary>
        public double Tmax;
        public double Nx;
        public double Ny;
        public double Tx;
        public double Ty;
        /// <summary>
        /// B组荷载
        /// </summary>
        public double Nmax_B;
        public double Tmax_B;
        public double Nx_B;
        public double Ny_B;
        public double Tx_B;
        public double Ty_B;
        /// <summary>
        /// 输入qu1qu2;原始计算结果
        /// </summary>
        public double fak;
        /// <summary>
        /// Bearing capacity corrected for width and depth in js_DJCZL; print_e_fa multiplies it by
        /// zeta_a for rows 2 and 3.
        /// </summary>
        public double fa;
        public double C;
        public double M;
        public yuanjisuan YUAN;
        /// <summary>
        /// 地面处
        ///  承台以下桩的长度
        /// </summary>
        public double Hs; //地面处
        public double Hy; //承台以下桩的长度
        /// <summary>
        /// 桩身段有效承载力
        /// </summary>
        public double Qsik;
        /// <summary>
        /// 桩端处有效承载力
        /// </summary>
        public double Vr;
        /// <summary>
        /// 桩入土内部分的 算术平均承载力
        /// </summary>
        public double Gama_s;
        public FD_pj_data fd_pj;
        /// <summary>
        /// Supplies the data, settings and report file names; FD605_Main_calculation creates a
        /// default FileSet when this is null.
        /// </summary>
        public FileSet filep; //文件
        /// <summary>
        /// 承台尺寸
        /// </summary>
        public double kuozh_B;
        public double kuozh_h2;
        /// <summary>
        /// 单桩竖向承载力
        /// </summary>
        public double VF;
        /// <summary>
        /// 单桩水平承载力
        /// </summary>
        public double D;
        /// <summary>
        /// 桩身等效截面的半径
        /// </summary>
        public double water_R;
        /// <summary>
        /// 诸反力
        /// </summary>
        public double V11;
        public double V12;
        public double V21;
        public double V22;
        /// <summary>
        /// 桩土自重/群桩自重
        /// </summary>
        public double G1;
        public double G2;
        /// <summary>
        /// 柱桩自重
        /// </summary>
        public double GK;
        /// <summary>
        /// 承台体积
        /// </summary>
        public double Vtz;
        /// <summary>
        /// 单个桩水防冲刷线以下桩的截面体积
        /// </summary>
        public double Vdb;
        /// <summary>
        /// 单个桩防冲刷线以下土体土体积
        /// </summary>
        public double VLT;
        /// <summary>
        /// 实际土体积
        /// </summary>
        public double Vloutou;
        /// <summary>
        /// 台重 VZ
        /// </summary>
        public double YTZ;
        /// <summary>
        /// 桩身段横截面积
        /// </summary>
        public double VS;
        /// <summary>
        /// 桩台高度不能太小/不能太大
        /// </summary>
        private double VFTT; //桩台高度不能太小
        private double vftz; //不能太大
        /// <summary>
        /// 扩散角
        /// </summary>
        public double AAI;
        /// <summary>
        /// 竖向荷载最大值
        /// 向水平荷载最大值
        /// </summary>
        public double Hmax;
        /// <summary>
        /// In this code MH holds the bottom-face radial moment and Hmax the top-face one, both in
        /// kN·m/m at the pedestal edge, set by FD_DB_pj.
        /// </summary>
        public double MH;
        /// <summary>
        /// e-fa数据
        /// </summary>
        public double[] fd_e;
        /// <summary>
        /// fd_e, fd_Pk, fd_Pkmax, fd_Pkmin, fd_tao, fd_kesi and fd_ac each hold one value per load
        /// case, filled in js_DJCZL. They are the eccentricity M/N, mean pressure, edge pressures,
        /// the B633 ratio pmax/pk, the compressed diameter fraction and the contact area fraction.
        /// </summary>
        public double[] fd_Pkmax;
        public double[] fd_Pkmin;
        public double[] fd_Pk;
        public double[] fd_ac;
        public double[] fd_tao;
        public double[] fd_kesi;
        /// <summary>
        /// 基本组合e-fa数据
        /// </summary>
        public double[] fd_e_b;
        public double[] fd_Pkmax_b;
        public double[] fd_Pkmin_b;
        public double[] fd_Pk_b;
        public double[] fd_ac_b;
        public double[] fd_tao_b;
        public double[] fd_kesi_b;
        /// <summary>
        /// 配筋e-fa数据
        /// </summary>
        public double[] fd_e_pj;
        public double[] fd_Pkmax_pj;
        public double[] fd_Pkmin_pj;
        public double[] fd_Pk_pj;
        public double[] fd_ac_pj;
        public double[] fd_tao_pj;
        public double[] fd_kesi_pj;
        public double[] fd_A_pj;
        /// <summary>
        /// 裂缝e-fa
        /// </summary>
        public double[] fd_e_CQ;
        public double[] fd_Pkmax_CQ;
        public double[] fd_Pkmin_CQ;
        public double[] fd_Pk_CQ;
        public double[] fd_ac_CQ;
        public double[] fd_tao_CQ;
        public double[] fd_kesi_CQ;
        /// <summary>
        /// 未考虑预加应力的gj1/gj2
        /// </summary>
        public double GKpin_ya;
        /// <summary>
        /// 横截面上第i个钢筋的应力系数
        /// </summary>
        public double[] k_QF_Xs;
        /// <summary>
        /// 第1束钢绞线（或精轧螺纹钢筋）截面处的混凝土第二阶段的应力
        /// </summary>
        public double[] k_HY_Xs;
        /// <summary>
        /// 主力作用下第i排钢筋（或钢绞线）的拉应力
        /// ▽×Ms1 控制截面受拉区边缘纤维应力
        /// </summary>
        public double[] Mr_kQF;//qian1
        /// <summary>
        /// Mr_kQF, Ms_QF and Mr_Ms (overturning) and Fr_kHY, Fs_HY and Fr_Fs (sliding) are the
        /// per-load-case resisting value, acting value and their ratio. They are set in js_QF_HY
        /// and checked against 1.6 and 1.3 in print_fd_js.
        /// </summary>
        public double[] Ms_QF;//qian2
        public double[] Mr_Ms;//qian3     总体求解步长
        public double[] Fr_kHY;//hou1
        public double[] Fs_HY;//hou2
        public double[] Fr_Fs;//hou3
                              /// <summary>
                              /// 计算出的配筋斜截面最大切应力的方位
                              /// 抗剪计算时桩身横截面积的一个角度数据
                              /// </summary>
        public double[] sita_qingxie;
        /// <summary>
        /// 嵌岩桩的最大极限边阻力   s_max = e^(3-40Ec)×fk
        /// tan_sita_max
        /// </summary>
        public double s_max;
        /// <summary>
        /// In this code s_max is the load-case-0 settlement in mm from jisuan_cj_bianxing, and
        /// tan_sita_max is the matching tilt ratio from jisuan_qingxie.
        /// </summary>
        public double tan_sita_max;
        /// <summary>
        /// 组合配筋时计算的Es'
        /// </summary>
        public double Es_pj;
        /// <summary>
        /// 桩身内力分段值
        /// </summary>
        public double fen_zi;
        public double fen_mu;
        /// <summary>
        /// 等效截面上的第i排钢筋位置
        /// Ni-第i排钢筋支点反力
        /// alpha_p = Ep/peao'c
        /// alpha_cj = Es/pcao'c
        /// P0k--混凝土法向预应力等于零时全部钢筋（钢绞线、精轧螺纹钢筋）的合力
        /// </summary>
        public double[] Z_bx;
        public double[] E_bxi;
        public double[] alpha_p;
        public double[] alpha_cj;
        public double[] P0k; public double[] Psi_s;
        public double[] S_p;
        public double[] S_pcj;
        public int zn;
        /// <summary>
        /// 新的 灌注桩计算结果
        /// </summary>
        public double[,] s_12;
        public int[,] Zn_12;
        public double[,] alpha12_p;
        public double[,] alpha12_qx;
        public double[,] Pk;
        public double[,] Psi12_s;
        public int tzn;
        public double Ecf;
        /// <summary>
        /// alpha/Ecf
        /// </summary>
        public double alphaEf;
        /// <summary>
        /// Required radial steel per metre of circumference for the bottom and top slab faces, in
        /// mm²/m, each at least the minimum ratio times 1000·h. Asq can make them positive infinity
        /// when the section cannot carry the moment.
        /// </summary>
        public double As_down;
        public double As_up;
        /// <summary>
        /// plMrmax
        /// </summary>
        public double plMrmax;
        public double plMrmin;
        /// <summary>
        /// 有关桩的内力表
        /// </summary>
        public double[] pilao_N;
        /// <summary>
        /// pilao_Mr and pilao_p hold two entries, for load cases 4 and 5: the slab bottom moment in
        /// kN·m/m and the concrete edge stress in MPa from jisuan_pi_lao.
        /// </summary>
        public double[] pilao_Mr;
        public double[] pilao_pkmax;
        public double[] pilao_p;
        public double[] pilao_Mdh;
        /// <summary>
        /// pilao gc_x
        /// </summary>
        public double pilao_x0;
        /// <summary>
        /// I0fc
        /// </summary>
        public double I0f;
        /// <summary>
        /// 试桩
        /// dlta_fccmax 允许承载力
        /// </summary>
        public double dlta_fccmax;
        public double gama_ya_pL;
        public double gama_la_pL;
        /// <summary>
        /// ffc is fc reduced by a factor chosen from the ratio of minimum to maximum concrete
        /// fatigue stress; pcf is the larger of the two stresses.
        /// </summary>
        public double ffc;
        public double pcf;
        /// <summary>
        /// ftt
        /// </summary>
        public double fft;
        public double fft_06;
        /// <summary>
        /// dlta_ffy is the allowable steel stress range interpolated on fsimin/fsimax; dlta_fsi is
        /// the actual range fsimax − fsimin compared against it.
        /// </summary>
        public double dlta_ffy;
        public double dlta_fsi;
        public double fsimin;
        public double fsimax;
        /// <summary>
        /// Effective depth in mm of the bottom radial steel: total slab depth at the pedestal edge
        /// minus bottom cover minus half a bar. Set in FD_DB_pj and reused by the crack, shear,
        /// punching and fatigue steps.
        /// </summary>
        public double h0i;
        /// <summary>
        /// fVfmax
        /// </summary>
        public double Vfmax;
        public double taof;
        /// <summary>
        /// Buoyancy in kN from jis_ftz, subtracted from GK wherever the foundation weight enters a
        /// check.
        /// </summary>
        public double pz0;
        /// <summary>
        /// Ms_D--嵌岩桩顶的配筋
        /// </summary>
        public double Ms_D;
        /// <summary>
        /// Set in jisuan_Maos: case names, plus the characteristic and design tension of the most
        /// loaded outer-ring bolt. Ms_D above holds the bolt resistance Ae·ftb in kN in this code.
        /// </summary>
        public string[] Ms_gkName;
        public double[] Ms_Nk;
        public double[] Ms_Nd;
        public double pa;
        /// <summary>
        /// YU_max_la 与梁桥冲刷淘空共线的内力组合 
        /// </summary>
        public double YU_max_la;
        /// <summary>
        /// l0f 计算长度
        /// </summary>
        public double[] Fr_s;
        /// <summary>
        /// Mcr
        /// </summary>
        public double fmoca_max; 
        public double[] Omax1;
        public double Of1;
        /// <summary>
        /// Bearing-area enlargement factor √(Ab/A) for the upper anchor plate, computed in
        /// jisuan_Jubuya with Ab from Huan and A the plate's gross ring area.
        /// </summary>
        public double betaL1;
        /// <summary>
        /// Al-支垫面积
        /// Ab-计算底面积 Ab/Al的求解
        /// </summary>
        public double Al;
        /// <summary>
        /// Al and Ab keep the upper plate's net area and calculation base area in m² for the
        /// report.
        /// </summary>
        public double Ab;
        public double[] Omin1;
        public double[] Omax4;
        public double Of4;
        public double[] Omin4;
        public double mbA4;
        public double mbW4;
        public double[] Omax2;
        public double Of2;
        public double[] Omin2;
        public double mbA1;
        public double mkmj;
        public double mbW1;
        public double mbA2;
        public double mbW2;
        public double mkmj2;
        /// <summary>
        /// Per-load-case compressive forces in kN under the upper and lower anchor plates; jubf1
        /// and jubf2 below are their limits.
        /// </summary>
        public double[] Fl1;
        public double[] Fl2;
        public double[] Fl4;
        ///<summary>
        /// 局部受压第三阶段
        ///</summary>
        public double jubf1;
        public double jubf2;
        public double jubf4;
        public double pv4;
        public double Bcor4;
        public double fjubcz4;
        public double pv2;
        public double Bcor2;
        public double fjubcz2;
        public double Fyv;
        private double Acor2;
        private double Acor4;
        public int juYa_n1;
        public int juYa_n2;
        /// <summary>
        /// 控制截面到桩顶面的距离
        /// </summary>
        public double l1;
        public double l2;
        /// <summary>
        /// 适筋梁
        /// 应力计算
        /// </summary>
        public double TZ_Mr;
        /// <summary>
        /// TZ_Mr, TZ_N and TZ_e0 are copied from whichever checked load case gives the largest
        /// pedestal compressive stress. TZ_H is the lever arm from slab top to the tower load
        /// level.
        /// </summary>
        public double TZ_N;
        public double TZ_P0;
        public double TZ_H;
        private double M_jia;
        private double N_jia;
        public double TZ_N_N;
        /// <summary>
        /// Pedestal cross-section area and second moment of area, in m² and m⁴, for the solid
        /// circle of radius R1.
        /// </summary>
        public double TZ_area;
        public double TZ_I;
        /// <summary>
        /// Running maxima of compressive and tensile pedestal stress in MPa over the checked load
        /// cases. They start at double.MinValue so the first checked case replaces them.
        /// </summary>
        public double TZ_SigmaC;
        public double TZ_SigmaT;
        public double TZ_e0;
        /// <summary>
        /// Created only by FD_DB_Liefeng. FD_DB_jianQie adds shear and punching results to the same
        /// object, and print_js reads its wlim, so both must run after it.
        /// </summary>
        public DB_liefeng dB_Liefeng;
        public double dib_LF_Mdh;
        /// <summary>
        /// 裂缝计算 计算方法 1=TB  2=MJ  3 CN  4GUJ   5IV
        /// </summary>
        public int db_lief_method;
        public bool Iteration { get; set; }

        /// <summary>
        /// Trims, then splits on runs of whitespace. A blank line yields one empty token, so a
        /// keyword check fails and Shu reports a missing value instead of throwing an index error.
        /// </summary>
        public string[] stringSplit(string gg) { return Common.stringSplit(gg); }

        public static int quuzh(int a, int moshu) { return 0; }

        /// <summary>
        /// 初始化类
        /// </summary>
        public TFD_605() { }

        /// <summary>
        /// 输入/输出桩基础数据文件
        /// </summary>
        public void Write_Data(string filepn) { }
        /// <summary>
        /// 读入 .dat：项目、荷载、土层、设计参数、尺寸与锚栓；读不通的段抛出写明段名的异常
        /// </summary>
        public void pre_treat()
        {
            // Fresh input objects are created on every call, so running pre_treat again discards
            // values read earlier.
            mydata = new data_shuju1();
            Gamma = new FD_XS();
            zshu = new FDStruct();
            // The whole data file is read at once. dat_h and dat_i act as a cursor that Hang
            // advances one line per call, and dat_duan names the section used in error messages.
            dat_h = File.ReadAllLines(filep.PileDataFileName, Encoding.UTF8);
            dat_i = 0;
            dat_duan = "TYPE";
            // The first line is the project line: its first token is dropped and the rest are
            // rejoined with single spaces, so tabs or repeated spaces in the name collapse.
            string[] t = Hang();
            gongch_name = t.Length > 1 ? string.Join(" ", t, 1, t.Length - 1) : "";
            if (Hang()[0] != "TYPE") throw Cuo();
            t = Hang();
            // Accepted codes are 605, 1000, 606 and 1001; 606 and 1001 select the wider soil-row
            // layout read below.
            if (t[0] != "605" && t[0] != "1000" && t[0] != "606" && t[0] != "1001") throw Cuo();
            bool c606 = t[0] == "606" || t[0] == "1001";
            banbenH = t.Length > 2 ? t[2] : "V2022";
            // The comparison is exact and case-sensitive, so the default "V2022" and any other
            // spelling count as the older layout.
            bool v2023 = banbenH == "v202302";
            //LOAD：六个工况，Fx Fy Fz Mx My Mz
            Duan("LOAD");
            // The two lines after the section keyword are headers and only need to exist.
            Hang(); Hang();
            mydata.gkm = 6;
            mydata.gongk_name = new string[6];
            mydata.hezai = new double[6, 6];
            // Each load row needs a name and six numbers. Shu raises a LOAD error when a value is
            // missing or not an invariant-culture number, so "1,5" is rejected.
            for (int i = 0; i < 6; i++)
            {
                t = Hang();
                mydata.gongk_name[i] = t[0];
                for (int j = 1; j < 7; j++) mydata.hezai[i, j - 1] = Shu(t, j);
            }
            //GEOLOGY：每行 类型 h γ Es c φ fak ηb ηd ζa ν；606每行 类型 h γ Es m φ fak qsik qpk λ ψsi ψp ηd ξn ψl，
            //无 c、ηb、ζa、ν，取 0、0、1、0.3，其后多一行中性点深度
            Duan("GEOLOGY");
            // Du reads token 1 of the next line. The cast truncates, so 2.9 gives two layers, and
            // fewer than one layer stops the read.
            int n = (int)Du();
            if (n < 1) throw Cuo();
            Hang(); Hang();
            mydata.soil = new string[n][];
            // tu keeps ten numbers per layer in a fixed order: thickness, unit weight, Es,
            // cohesion, friction angle, fak, width factor, depth factor, seismic factor and
            // Poisson ratio. Later methods index it by column.
            tu = new double[n, 10];
            for (int i = 0; i < n; i++)
            {
                mydata.soil[i] = t = Hang();
                // In 606 and 1001 rows, tokens 1, 2, 3, 5, 6 and 12 fill thickness, unit weight,
                // Es, friction angle, fak and depth factor. Cohesion and width factor become 0,
                // the seismic factor 1 and Poisson ratio 0.3, and the other columns need not
                // parse.
                double[] v606 = c606 ? new[] { Shu(t, 1), Shu(t, 2), Shu(t, 3), 0, Shu(t, 5), Shu(t, 6), 0, Shu(t, 12), 1, 0.3 } : null;
                for (int j = 1; j < 11; j++) tu[i, j - 1] = c606 ? v606[j - 1] : Shu(t, j);
            }
            // Layouts 606 and 1001 carry one more line after the layers, which is skipped.
            if (c606) Hang();
            mydata.Es0 = tu[n - 1, 2];
            mydata.gama = tu[n - 1, 1];
            // Backfill unit weight is token 1. The optional token 2 is an extra fill thickness
            // over the slab annulus, used in jisuan_VF, and defaults to 0.
            t = Hang();
            gama_ht = Shu(t, 1);
            h_fj = t.Length > 2 ? Shu(t, 2) : 0;
            // Five one-value lines follow in order: groundwater depth below ground, minimum
            // rocking and horizontal stiffness, allowable settlement and allowable tilt.
            dxsw = Du(); Kqmin = Du(); Khmin = Du(); cjyx = Du(); qxyx = Du();
            //DESIGN
            Duan("DESIGN");
            // An sjjb of 1 raises the importance factor in gm to 1.1. The second number is read
            // and discarded but must still parse.
            sjjb = (int)Du(); Du();
            // Concrete grade string, a second token that is read but not kept, and the concrete
            // unit weight used for foundation self-weight.
            t = Hang(); hnt = Zi(t, 1); Zi(t, 2); gama_c = Shu(t, 3);
            // Steel grade name, looked up in Dgangj below; it must match one of the listed names
            // exactly.
            gjdj = Zi(Hang(), 1);
            // Radial bar diameters in mm, top then bottom.
            t = Hang(); d_jx_s = Shu(t, 1); d_jx_x = Shu(t, 2);
            // Ring bar diameters in mm, top then bottom, used only to report ring bar spacing.
            t = Hang(); d_hx_s = Shu(t, 1); d_hx_x = Shu(t, 2);
            // Radial bar counts around the whole circumference, top then bottom; FD_DB_pj spreads
            // them over the pedestal perimeter.
            t = Hang(); n_jx_s = Shu(t, 1); n_jx_x = Shu(t, 2);
            // Of this line, only tokens 2 and 3 (top and bottom cover in mm) are kept; tokens 1
            // and 4 must still parse.
            t = Hang(); Shu(t, 1); c_db_s = Shu(t, 2); c_db_x = Shu(t, 3); Shu(t, 4);
            //台柱钢筋（圈数、直径、位置、水平筋、v202302 的五行竖筋）不参与计算
            for (int i = v2023 ? 10 : 5; i > 0; i--) Hang();
            // The material tables throw ArgumentException for an unknown grade. It is turned into
            // a DESIGN-section error because dat_duan still names that section.
            try
            {
                new Dhnt().readfcft(hnt, out fc, out ft, out Ec, out fck);
                ftk = new Dhnt().readftk(hnt);
                double fyk;
                // Only fy and Es are kept from the steel lookup.
                new Dgangj().readfyfyp(gjdj, out fy, out fyk, out Es, out fyk);
            }
            catch (ArgumentException) { throw Cuo(); }
            //SIZE：尺寸m，锚栓锚板mm
            Duan("SIZE");
            // Sizes in m: slab radius R, frustum top radius R2, pedestal radius R1, B3, slab edge
            // height H1, frustum height H2, pedestal height H3, Hd (the height above ground at
            // which the tower loads act) and burial depth Hb.
            zshu.R = Du(); zshu.R2 = Du(); zshu.R1 = Du(); zshu.B3 = Du();
            zshu.H1 = Du(); zshu.H2 = Du(); zshu.H3 = Du(); zshu.Hd = Du(); zshu.Hb = Du();
            // A_R and W are the area and elastic section modulus πR³/4 of the full circular base;
            // pressures and overturning use them.
            zshu.A_R = Math.PI * zshu.R * zshu.R;
            zshu.W = Math.PI * Math.Pow(zshu.R, 3) / 4;
            Hang();
            // Bolt grade string (matched in jisuan_Maos as "10.9", "8.8" or "5.6"), bolt diameter
            // in mm, then a skipped line.
            ms_dj = Zi(Hang(), 1); ms_d = Du(); Hang();
            // Bolt pretension in kN from token 1, or 0 when the line has no second token. A zero
            // value also drops the pretension rows from the anchor table.
            t = Hang(); ms_P = t.Length > 1 ? Shu(t, 1) : 0;
            // Number of bolt rings and bolts per ring, truncated to integers; both must be at
            // least 1.
            ms_qs = (int)Du(); ms_n = (int)Du();
            // Inner and outer bolt-circle diameters in mm.
            t = Hang(); ms_Dn = Shu(t, 1); ms_Dw = Shu(t, 2);
            // Hole diameters in the upper and lower anchor plates, in mm.
            Hang(); kong_s = Du(); kong_x = Du();
            // Each plate gives thickness, outer diameter and inner diameter in mm, the order Huan
            // expects.
            Hang(); mb_s = new[] { Du(), Du(), Du() };
            Hang(); mb_x = new[] { Du(), Du(), Du() };
            // Nine trailing lines are skipped but must be present, or Hang raises a SIZE error.
            for (int i = 0; i < 9; i++) Hang();
            // Checked only after everything has been read, so a bad count is reported as a SIZE
            // error. R > 0 keeps the later divisions by R and A_R finite.
            if (ms_qs < 1 || ms_n < 1 || zshu.R <= 0) throw Cuo();
            //C_jsset.txt：第1行 dizjisuan，第2行 db_lief_method
            Gamma.dizjisuan = 1;
            Gamma.db_lief_method = 0;
            // Without the settings file, seismic cases are checked and crack method 0 applies,
            // which gives the 0.2 mm limit.
            if (File.Exists(filep.SetFileName1))
            {
                dat_h = File.ReadAllLines(filep.SetFileName1, Encoding.UTF8);
                dat_i = 0;
                dat_duan = "C_jsset";
                // Du(0) reads the first token of each line, so the settings file holds one bare
                // number per line. A bad value is reported against the settings file name.
                Gamma.dizjisuan = (int)Du(0);
                Gamma.db_lief_method = (int)Du(0);
            }
            db_lief_method = Gamma.db_lief_method;
            // gm turns characteristic values into design values: 1.35, or 1.1 × 1.35 = 1.485 when
            // sjjb is 1.
            gm = (sjjb == 1 ? 1.1 : 1.0) * 1.35;
        }
        /// <summary>
        /// 计算VF
        /// </summary>
        public void jisuan_VF()
        {
            double R = zshu.R, r2 = zshu.R2, r1 = zshu.R1;
            //底板：外缘圆柱加圆台；台柱圆柱
            double vdb = Math.PI * R * R * zshu.H1 + Math.PI * zshu.H2 / 3 * (R * R + R * r2 + r2 * r2);
            // Concrete volume is the slab (a cylinder of radius R and height H1 plus a frustum
            // from R to R2 over H2) plus the pedestal cylinder of radius r1 and height H3. Its
            // weight uses gama_c.
            Vtz = vdb + Math.PI * r1 * r1 * zshu.H3;
            YTZ = Vtz * gama_c;
            // hm is the part of the pedestal below ground, clamped to 0..H3. For Hb = 4, H1 = 1,
            // H2 = 1.5 and H3 = 2 it is 1.5, and it is 0 when the slab top lies above ground.
            double hm = Math.Max(0, Math.Min(zshu.Hb - zshu.H1 - zshu.H2, zshu.H3));
            // Backfill volume is the cylinder of radius R from base to ground, minus the slab and
            // the buried pedestal, plus h_fj of extra fill over the annulus between r1 and R.
            VLT = Math.PI * R * R * zshu.Hb - vdb - Math.PI * r1 * r1 * hm + Math.PI * (R * R - r1 * r1) * h_fj;
            G1 = VLT * gama_ht;
            // GK, concrete plus backfill weight in kN, is the gravity load that later steps reduce
            // by pz0.
            GK = YTZ + G1;
        }
        /// <summary>
        /// 主函数
        /// </summary>
        /// <param name="outfilename">输出文件名</param>
        /// <returns></returns>
        public string FD605_Main_calculation(string outfilename)
        {
            // pre_treat 读入后填：gongch_name, banbenH, mydata(gongk_name, hezai[6,6], soil), Gamma(dizjisuan, db_lief_method),
            // zshu(R 底板半径, R2 圆台顶面半径, R1 台柱半径, B3 塔筒直径, H1, H2, H3, Hd=H5, Hb=H4 埋深, A_R, W)，
            // 以及私有输入：tu 土层数值, 回填/水位/限值, 材料 fc ft ftk Ec fy Es, 钢筋, 锚栓 ms_*, 锚板 mb_s/mb_x, gm 设计值系数
            if (filep == null) filep = new FileSet();
            // A null output name falls back to the .htm name held by filep; when filep was null,
            // the line above built it from _namedat.txt.
            if (outfilename == null) outfilename = filep.ResultsFilename;
            // res stays false unless every step below finishes; an exception from any step
            // propagates to the caller with res still false.
            res = false;
            // The steps run in dependency order, each reading fields set by earlier ones.
            // Reordering them makes later steps read null arrays or zero values.
            pre_treat();
            jisuan_VF();
            jis_ftz();
            jisuan_hz_Qingf();
            js_DJCZL();
            js_QF_HY();
            jisuan_cj_bianxing();
            jisuan_qingxie();
            jisuan_Maos();
            jisuan_Jubuya();
            FD_taizhu();
            FD_DB_pj();
            FD_DB_Liefeng(db_lief_method);
            FD_DB_jianQie();
            jisuan_pi_lao();
            // print_js overwrites the report file and every later print appends to it, so it must
            // stay first among the prints.
            print_js(outfilename);
            print_force(outfilename);
            print_e_fa(outfilename);
            print_fd_js(outfilename);
            print_fd_cjqx(outfilename);
            print_Maos(outfilename);
            print_Jubu(outfilename);
            print_zzhu_yansuan(outfilename);
            print_fd_LF_JQ_CQ(outfilename);
            print_fd_pilao(outfilename);
            print_end(outfilename);
            res = true;
            return outfilename;
        }
        /// <summary>
        /// 基底荷载：各工况塔筒底荷载加基础与回填土重（减浮力 pz0），换到基底（fli.db_bZ）
        /// </summary>
        public void jisuan_hz_Qingf()
        {
            fli = new Load_Force();
            fli.gk_name = mydata.gongk_name;
            fli.pa_start = mydata.hezai;
            // The net weight GK − pz0 is added to Fz in every load row, so buoyancy lowers both
            // base pressure and stability resistance.
            fli.db_bZ_set(GK - pz0, zshu);
        }
        /// <summary>
        /// 地下水位在基底以上时的浮力 pz0
        /// </summary>
        public void jis_ftz()
        {
            //pz0：地下水位在基底以上时的浮力
            double hw = zshu.Hb - dxsw;
            // Buoyancy is 10 kN/m³ over the full base area times the submerged height, capped at
            // Hb. With Hb = 4 and water 1 m below ground it is 30·A_R; water at or below the base
            // gives 0.
            pz0 = hw > 0 ? 10 * zshu.A_R * Math.Min(hw, zshu.Hb) : 0;
        }
        /// <summary>
        /// 基底压力：偏心距、pk、pkmax、pkmin，脱开时的 τ、ξ 与接触面积比（B633）
        /// </summary>
        public void js_DJCZL()
        {
            double R = zshu.R, A = zshu.A_R;
            fd_e = new double[6]; fd_Pk = new double[6]; fd_Pkmax = new double[6]; fd_Pkmin = new double[6];
            fd_ac = new double[6]; fd_tao = new double[6]; fd_kesi = new double[6];
            B633 b = new B633();
            for (int i = 0; i < 6; i++)
            {
                double N = fli.db_bZ[i, 0], Mk = fli.db_bZ[i, 2];
                // Eccentricity uses the resultant moment at the base; N = 60000 kN and M = 120000
                // kN·m give e = 2 m.
                fd_e[i] = Mk / N;
                fd_Pk[i] = N / A;
                // B633 returns τ = pmax/pk and the compressed-diameter fraction ξ, and exposes the
                // contact-area fraction through its ac field.
                b.chaB633(fd_e[i] / R, out fd_tao[i], out fd_kesi[i]);
                fd_ac[i] = b.ac;
                // Up to the kern limit e = R/4 the whole base is in contact and N/A + M/W equals
                // (1 + 4e/R)·N/A. Beyond it, pmax is τ·pk from B633 and pmin is 0. For R = 10, N =
                // 60000 and M = 120000, pk ≈ 191, pkmax ≈ 344 and pkmin ≈ 38 kPa.
                fd_Pkmax[i] = fd_e[i] <= R / 4 ? N / A + Mk / zshu.W : fd_tao[i] * N / A;
                fd_Pkmin[i] = fd_e[i] <= R / 4 ? N / A - Mk / zshu.W : 0;
            }
            //持力层及 GB 50007 5.2.4 修正
            int k = Ceng(zshu.Hb);
            // The bearing layer is the one containing the base depth Hb, taking the lower layer
            // when Hb falls exactly on a boundary.
            fak = tu[k, 5];
            // Width is the diameter clamped to 3..6 m, so any base wider than 6 m gets the full
            // width term.
            double bb = Math.Min(6, Math.Max(3, 2 * R));
            // When groundwater is above the base, the bearing layer uses buoyant weight, γ − 10.
            double gam = tu[k, 1] - (dxsw < zshu.Hb ? 10 : 0);
            // The depth term uses the average weight above the base from Gm. With fak 200, ηb 0.3,
            // γ 18, width 6, ηd 1.6, γm 18 and Hb 4, fa = 200 + 16.2 + 100.8 = 317 kPa.
            fa = fak + tu[k, 6] * gam * (bb - 3) + tu[k, 7] * Gm(zshu.Hb) * (zshu.Hb - 0.5);
            // Seismic adjustment factor of the bearing layer, applied by print_e_fa to rows 2 and
            // 3.
            zeta_a = tu[k, 8];
        }
        /// <summary>
        /// 抗倾覆 Mr/Ms 与抗滑 Fr/Fs
        /// </summary>
        public void js_QF_HY()
        {
            int k = Ceng(zshu.Hb);
            Mr_kQF = new double[6]; Ms_QF = new double[6]; Mr_Ms = new double[6];
            Fr_kHY = new double[6]; Fs_HY = new double[6]; Fr_Fs = new double[6];
            for (int i = 0; i < 6; i++)
            {
                double N = fli.db_bZ[i, 0];
                // The resisting moment takes the base force N about the base edge with lever arm
                // R, and the overturning moment is the base resultant M.
                Mr_kQF[i] = N * zshu.R;
                Ms_QF[i] = fli.db_bZ[i, 2];
                Mr_Ms[i] = Mr_kQF[i] / Ms_QF[i];
                // Sliding resistance is friction N·tanφ (φ in degrees) plus cohesion acting only
                // on the contact fraction fd_ac, so a base partly lifted off loses cohesion in
                // proportion.
                Fr_kHY[i] = N * Math.Tan(tu[k, 4] * Math.PI / 180) + tu[k, 3] * fd_ac[i] * zshu.A_R;
                Fs_HY[i] = fli.db_bZ[i, 1];
                // A zero horizontal force gives an infinite ratio under double division rather
                // than an exception.
                Fr_Fs[i] = Fr_kHY[i] / Fs_HY[i];
            }
        }
        /// <summary>
        /// 地基沉降（GB 50007 5.3.5 分层总和）
        /// </summary>
        public void jisuan_cj_bianxing()
        {
            //GB 50007 5.3.5 分层总和，正常运行工况，DK03 圆形均布荷载中点平均附加应力系数
            double p0 = Math.Max(0, fd_Pk[0] - Gm(zshu.Hb) * zshu.Hb);
            // p0 above is the case-0 mean base pressure minus the overburden γm·Hb removed by
            // excavation, floored at 0.
            DK03 k3 = new DK03();
            double sA = 0, sAE = 0;
            foreach (double[] c in Fenceng())
            {
                double a, a0, a1, a10;
                k3.cha_K03(c[1], zshu.R, out a, out a1);
                k3.cha_K03(c[0], zshu.R, out a0, out a10);
                // Ai = z_bot·ᾱ(z_bot) − z_top·ᾱ(z_top) is the area under the centre
                // stress-coefficient curve for the sublayer; dividing by that layer's Es gives its
                // compliance.
                double Ai = c[1] * a1 - c[0] * a10;
                sA += Ai;
                sAE += Ai / c[2];
            }
            // esbar is Es averaged with Ai as weights. jis_psi_s interpolates on it, so it must be
            // set before any call to jis_psi_s, including the one in jisuan_qingxie.
            esbar = sA / sAE;
            // p0 in kPa times Σ(Ai/Es), with Es in MPa and depths in m, gives settlement in mm,
            // which is then scaled by ψs.
            s_max = jis_psi_s(p0, fak) * p0 * sAE;
        }
        /// <summary>
        /// 基础倾斜（DK04）与刚度
        /// </summary>
        public void jisuan_qingxie()
        {
            //倾斜：三角形部分荷载在两边点的沉降差，DK04
            double dp = fd_Pkmax[0] - fd_Pkmin[0], sA = 0;
            // dp is the triangular part of the case-0 pressure, pkmax − pkmin, whose two edge
            // points settle by different amounts.
            DK04 k4 = new DK04();
            foreach (double[] c in Fenceng())
            {
                double a1, a1p, a2, a2p, b1, b1p, b2, b2p;
                k4.cha_K04(c[1], zshu.R, out a1, out a1p, out a2, out a2p);
                k4.cha_K04(c[0], zshu.R, out b1, out b1p, out b2, out b2p);
                // Coefficient 2 belongs to the edge under full dp and coefficient 1 to the edge
                // under zero load. Each layer adds the difference of their average-coefficient
                // areas divided by Es.
                sA += (c[1] * (a2p - a1p) - c[0] * (b2p - b1p)) / c[2];
            }
            // The settlement difference in mm is divided by 1000 and by the diameter to give the
            // tilt ratio, using the same ψs and p0 as the settlement step.
            tan_sita_max = jis_psi_s(Math.Max(0, fd_Pk[0] - Gm(zshu.Hb) * zshu.Hb), fak) * dp * sA / 1000 / (2 * zshu.R);
            //FD 003-2007 动态刚度：Kφ=4Gr³/3(1-ν)，KH=8Gr/(2-ν)，G 由持力层 Es、ν
            int k = Ceng(zshu.Hb);
            csoil = new CSoil();
            csoil.PoissonRatio = tu[k, 9];
            // The bearing layer's Es serves as Young's modulus, so G = Es·10⁶/(2(1+ν)) in Pa.
            csoil.DynamicModulus = tu[k, 2] * 1e6 / (2 * (1 + csoil.PoissonRatio));
            // Stiffnesses are divided by 1e9 to report GN·m/rad and GN/m. For Es 20 MPa, ν 0.3 and
            // R 10 m, G ≈ 7.69 MPa, Kφ ≈ 14.7 and KH ≈ 0.36.
            csoil.DynamicKp = 4 * csoil.DynamicModulus * Math.Pow(zshu.R, 3) / (3 * (1 - csoil.PoissonRatio)) / 1e9;
            csoil.DynamicKh = 8 * csoil.DynamicModulus * zshu.R / (2 - csoil.PoissonRatio) / 1e9;
        }
        /// <summary>
        /// Returns the settlement factor ψs. Column a applies when p0 ≥ fak, column b when p0 ≤
        /// 0.75fak, and between them the two are blended linearly in p0. Both columns are
        /// interpolated on esbar and held flat outside 2.5..20 MPa. For example, esbar 5.5 gives a
        /// 1.15 and b 0.85, and p0 = 0.875fak then gives 1.0.
        /// </summary>
        public double jis_psi_s(double p0, double fak)
        {
            //GB 50007 表 5.3.5，按 esbar 插值
            double[] E = { 2.5, 4, 7, 15, 20 }, a = { 1.4, 1.3, 1.0, 0.4, 0.2 }, b = { 1.1, 1.0, 0.7, 0.4, 0.2 };
            double pa = Cha(E, a, esbar), pb = Cha(E, b, esbar);
            if (p0 >= fak) return pa;
            if (p0 <= 0.75 * fak) return pb;
            return pb + (pa - pb) * (p0 - 0.75 * fak) / (0.25 * fak);
        }
        /// <summary>
        /// 疲劳验算（GB 50010 6.7）：底板底部径向钢筋
        /// </summary>
        public void jisuan_pi_lao()
        {
            //GB 50010 6.7：疲劳上、下限工况，底板底部径向钢筋截面按开裂截面
            double aE = Es / Ec, As = As_x, h0 = h0i, rho = As / (1000 * h0);
            // Neutral-axis depth of the cracked section for a 1000 mm strip. With αE 6.67, As 3000
            // mm²/m and h0 1500 mm, ρ = 0.002 and x ≈ 226 mm.
            double x = h0 * (Math.Sqrt(aE * rho * aE * rho + 2 * aE * rho) - aE * rho);
            // Cracked moment of inertia of the strip in mm⁴: the concrete block about the neutral
            // axis plus the transformed steel.
            double I = 1000 * x * x * x / 3 + aE * As * (h0 - x) * (h0 - x);
            pilao_Mr = new double[2];
            pilao_p = new double[2];
            double[] ss = new double[2];
            for (int j = 0; j < 2; j++)
            {
                // Load cases 4 and 5 are the fatigue upper and lower rows. Net upward pressure
                // after removing the weight pressure G/A becomes the pedestal-edge moment, floored
                // at 0.
                pilao_Mr[j] = Math.Max(0, Wanju(fd_Pkmax[4 + j] - (GK - pz0) / zshu.A_R));
                // Moments in kN·m/m times 1e6 become N·mm per 1000 mm strip, so the stresses come
                // out in MPa.
                pilao_p[j] = pilao_Mr[j] * 1e6 * x / I;
                ss[j] = aE * pilao_Mr[j] * 1e6 * (h0 - x) / I;
            }
            pcf = Math.Max(pilao_p[0], pilao_p[1]);
            // rc is the min/max concrete stress ratio, 0 when both stresses are 0.
            double rc = pcf > 0 ? Math.Min(pilao_p[0], pilao_p[1]) / pcf : 0;
            // The reduction steps with rc: below 0.2 gives 0.68fc, 0.35 gives 0.80fc, and 0.5 or
            // more gives 0.93fc.
            ffc = (rc < 0.2 ? 0.68 : rc < 0.3 ? 0.74 : rc < 0.4 ? 0.80 : rc < 0.5 ? 0.86 : 0.93) * fc;
            fsimax = Math.Max(ss[0], ss[1]);
            fsimin = Math.Min(ss[0], ss[1]);
            dlta_fsi = fsimax - fsimin;
            // The allowable steel stress range falls from 175 to 31 MPa as the stress ratio rises
            // from 0 to 0.9, and holds at 31 beyond that. A ratio of 0.25 interpolates to 152.5
            // MPa.
            dlta_ffy = Cha(new[] { 0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9 }, new double[] { 175, 162, 156, 149, 137, 123, 106, 85, 60, 31 }, fsimax > 0 ? fsimin / fsimax : 0);
        }
        /// <summary>
        /// 锚栓拉力：最外圈锚栓
        /// </summary>
        public void jisuan_Maos()
        {
            //锚栓拉力：塔筒底 N、M，最外圈 Nt = M·r/Σr² − N/n，Σr² = Σ(每圈数·r²/2)
            int nz = ms_qs * ms_n;
            // Radii in m from ring diameters in mm; with one ring, the inner radius just repeats
            // the outer one and is not added.
            double rw = ms_Dw / 2000, rn = ms_qs > 1 ? ms_Dn / 2000 : rw;
            // For n bolts evenly on a circle, Σr² about a diameter is n·r²/2. The sum takes the
            // outer ring plus, when there is more than one ring, the ring of diameter Dn. Sixty
            // bolts per ring at Dw 6000 and Dn 5400 give 60(9 + 7.29)/2 = 488.7 m².
            double sr2 = ms_n * (rw * rw + (ms_qs > 1 ? rn * rn : 0)) / 2;
            //粗牙螺距：M24～M72
            double[] zj = { 24, 27, 30, 33, 36, 39, 42, 45, 48, 52, 56, 60, 64, 68, 72 }, luoju = { 3, 3, 3.5, 3.5, 4, 4, 4.5, 4.5, 5, 5, 5.5, 5.5, 6, 6, 6 };
            // Picks the pitch of the first listed size at or above the bolt diameter, so M40 takes
            // the 4.5 mm pitch of M42. Diameters beyond 72 take the last pitch, 6 mm.
            int kd = Array.FindIndex(zj, x => x >= ms_d);
            double p = luoju[kd < 0 ? luoju.Length - 1 : kd];
            // Stress area from the nominal diameter less 0.9382 times the pitch; M42 with pitch
            // 4.5 gives about 1121 mm².
            double Ae = Math.PI / 4 * Math.Pow(ms_d - 0.9382 * p, 2);
            // Bolt design tensile strength in MPa by grade string; any other string falls to 170.
            double ftb = ms_dj == "10.9" ? 500 : ms_dj == "8.8" ? 400 : ms_dj == "5.6" ? 210 : 170;
            Ms_gkName = mydata.gongk_name;
            Ms_Nk = new double[6]; Ms_Nd = new double[6];
            for (int i = 0; i < 6; i++)
            {
                double Mt = Math.Sqrt(mydata.hezai[i, 3] * mydata.hezai[i, 3] + mydata.hezai[i, 4] * mydata.hezai[i, 4]);
                // Outer-bolt tension is the bending share Mt·rw/Σr² minus an even share of the
                // downward Fz. Mt 80000 kN·m, Fz 4000 kN, 120 bolts and Σr² 488.7 give 491.1 −
                // 33.3 ≈ 457.8 kN.
                Ms_Nk[i] = Mt * rw / sr2 - mydata.hezai[i, 2] / nz;
                Ms_Nd[i] = gm * Ms_Nk[i];
            }
            // mm² times MPa gives N, hence the division by 1000 for kN.
            Ms_D = Ae * ftb / 1000;
        }
        /// <summary>
        /// 进行桩的局部承压计算
        ///  《建规 10.2.8/10.2.9》
        /// </summary>
        public void jisuan_Jubuya()
        {
            //GB 50010 6.6.1：Fl ≤ 1.35βcβl fc Aln；上锚板压台柱，下锚板受锚栓拉力
            int nz = ms_qs * ms_n;
            // βc is 1.0 up to fck 32.4 MPa and falls linearly to 0.8 at 50.2 MPa, the C50 and C80
            // values held by Dhnt.
            double bc = fck <= 32.4 ? 1.0 : 1.0 - 0.2 * (fck - 32.4) / (50.2 - 32.4);
            Fl1 = new double[6]; Fl2 = new double[6];
            double Ab1, Ab2, bl2;
            // Huan gives each plate's net bearing area after bolt holes and its calculation base
            // area, both in m².
            double Al1 = Huan(mb_s, kong_s, nz, out Ab1), Al2 = Huan(mb_x, kong_x, nz, out Ab2);
            Al = Al1; Ab = Ab1;
            // βl = √(Ab / gross plate ring area), where the gross area ignores holes.
            betaL1 = Math.Sqrt(Ab1 / (Math.PI / 4 * (mb_s[1] * mb_s[1] - mb_s[2] * mb_s[2]) / 1e6));
            bl2 = Math.Sqrt(Ab2 / (Math.PI / 4 * (mb_x[1] * mb_x[1] - mb_x[2] * mb_x[2]) / 1e6));
            // fc in MPa times 1000 becomes kPa, so the limit over an area in m² comes out in kN.
            jubf1 = 1.35 * bc * betaL1 * fc * 1000 * Al1;
            jubf2 = 1.35 * bc * bl2 * fc * 1000 * Al2;
            // Dm is the upper plate's mean diameter in m.
            double Dm = (mb_s[1] + mb_s[2]) / 2000;
            for (int i = 0; i < 6; i++)
            {
                double Mt = Math.Sqrt(mydata.hezai[i, 3] * mydata.hezai[i, 3] + mydata.hezai[i, 4] * mydata.hezai[i, 4]);
                // Upper-plate force is the total bolt pretension plus the factored N + 4Mt/Dm. The
                // latter is the peak line load of a thin ring, N/(πDm) + 4M/(πDm²), spread over
                // the whole circumference πDm.
                Fl1[i] = nz * ms_P + gm * (mydata.hezai[i, 2] + 4 * Mt / Dm);
                // Each lower-plate bolt pushes with the larger of its pretension and its design
                // tension, summed over all nz bolts.
                Fl2[i] = nz * Math.Max(ms_P, Ms_Nd[i]);
            }
        }
        /// <summary>
        /// 写计算书：锚栓拉力
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_Maos(string outfilename)
        {
            // Only the first four load cases, filtered by Gks, are checked; pretension rows are
            // added only when ms_P is positive.
            Biao(outfilename, "七、锚栓拉力（塔筒底荷载，最外圈锚栓）", "工况,项目,比较,结论",
                Gks(4).Select(i => Jy(Ms_gkName[i], "拉力设计值 Nt(kN) ≤ Ae·ftb", Ms_Nd[i], true, Ms_D))
                .Concat(ms_P > 0 ? Gks(4).Select(i => Jy(Ms_gkName[i], "拉力标准值(kN) ≤ 厂家预拉力", Ms_Nk[i], true, ms_P)) : new string[0]));
        }
        /// <summary>
        /// 打印局部承压计算结果文件
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_Jubu(string outfilename)
        {
            Xie(outfilename, "<p>上锚板 Aln=" + F(Al) + " m²，Ab=" + F(Ab) + " m²，βl=" + F(betaL1) + "；锚栓 " + ms_qs * ms_n + " 根，预拉力 " + F(ms_P) + " kN</p>");
            // Both plates are checked for the same Gks(4) cases against the fixed limits jubf1 and
            // jubf2.
            Biao(outfilename, "八、锚板下局部受压（GB 50010 6.6.1）", "工况,项目,比较,结论",
                Gks(4).Select(i => Jy(mydata.gongk_name[i], "上锚板 Fl(kN) ≤ 1.35βcβl fc Aln", Fl1[i], true, jubf1))
                .Concat(Gks(4).Select(i => Jy(mydata.gongk_name[i], "下锚板 Fl(kN) ≤ 1.35βcβl fc Aln", Fl2[i], true, jubf2))));
        } 
        /// <summary>
        /// 写计算书：抗倾覆与抗滑稳定
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_fd_js(string outfilename)
        {
            // Overturning must reach 1.6 and sliding 1.3 in every checked case.
            Biao(outfilename, "五、抗倾覆与抗滑稳定（FD 003-2007）", "工况,项目,比较,结论",
                Gks(4).Select(i => Jy(mydata.gongk_name[i], "抗倾覆 Mr/Ms = " + F(Mr_kQF[i]) + "/" + F(Ms_QF[i]), Mr_Ms[i], false, 1.6))
                .Concat(Gks(4).Select(i => Jy(mydata.gongk_name[i], "抗滑 Fr/Fs = " + F(Fr_kHY[i]) + "/" + F(Fs_HY[i]), Fr_Fs[i], false, 1.3))));
        }
        /// <summary>
        /// 写计算书开头：标题、工程、计算参数、材料与输入数据
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_js(string outfilename)
        {
            // WriteAllText creates or truncates the report as UTF-8 without a byte-order mark; all
            // other writers append.
            File.WriteAllText(outfilename, "<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(gongch_name) + "</title></head><body>\r\n", new UTF8Encoding(false));
            Xie(outfilename, "<h1>" + title + "</h1>\r\n<p>工程名称：" + WebUtility.HtmlEncode(gongch_name) + "　数据文件：" + WebUtility.HtmlEncode(filep.PileDataFileName) + "　数据版本：" + banbenH + "</p>");
            // Reads dB_Liefeng.wlim, so FD_DB_Liefeng must have run first or this throws
            // NullReferenceException.
            Xie(outfilename, "<p>" + (Gamma.dizjisuan == 1 ? "验算地震工况" : "不验算地震工况") + "；裂缝宽度限值 " + F(dB_Liefeng.wlim) + " mm；结构重要性系数 " + (sjjb == 1 ? "1.1" : "1.0") + "，荷载分项系数 1.35</p>");
            Xie(outfilename, "<p>" + hnt + "：fc=" + F(fc) + " ft=" + F(ft) + " ftk=" + F(ftk) + " Ec=" + F(Ec) + " MPa；" + gjdj + "：fy=" + F(fy) + " Es=" + F(Es) + " MPa</p>");
            // The data file is read again and embedded HTML-encoded inside a pre block.
            Xie(outfilename, "<h2>一、输入数据</h2>\r\n<pre>" + WebUtility.HtmlEncode(File.ReadAllText(filep.PileDataFileName, Encoding.UTF8)) + "</pre>");
        }
        /// <summary>
        /// 写计算书结尾
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_end(string outfilename) { Xie(outfilename, "<p>计算完成。</p></body></html>"); }
        /// <summary>
        /// 写计算书：变形与刚度
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_fd_cjqx(string outfilename)
        {
            // p0 and ψs are recomputed here with the same expressions as the settlement step
            // rather than read from stored fields.
            Xie(outfilename, "<h2>六、变形与刚度</h2>\r\n<p>正常运行工况附加压力 p0=" + F(Math.Max(0, fd_Pk[0] - Gm(zshu.Hb) * zshu.Hb)) + " kPa，Es当量值=" + F(esbar) + " MPa，ψs=" + F(jis_psi_s(Math.Max(0, fd_Pk[0] - Gm(zshu.Hb) * zshu.Hb), fak)) + "；地基动剪切模量 G=" + F(csoil.DynamicModulus / 1e6) + " MPa，ν=" + F(csoil.PoissonRatio) + "</p>");
            // Settlement and tilt are checked for case 0 only; the stiffnesses must reach the
            // minima read from the data file.
            Biao(outfilename, "", "工况,项目,比较,结论", new[] {
                Jy(mydata.gongk_name[0], "沉降 s(mm) ≤ 允许值", s_max, true, cjyx),
                Jy(mydata.gongk_name[0], "倾斜率 tanθ ≤ 允许值", tan_sita_max, true, qxyx),
                Jy("", "抗倾覆动态刚度 Kφ(GN·m/rad) ≥ 最小值", csoil.DynamicKp, false, Kqmin),
                Jy("", "水平动态刚度 KH(GN/m) ≥ 最小值", csoil.DynamicKh, false, Khmin) });
        }
        /// <summary>
        /// 写计算书：地基承载力
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_e_fa(string outfilename)
        {
            Xie(outfilename, "<h2>四、地基承载力（GB 50007 5.2.4）</h2>\r\n<p>持力层 fak=" + F(fak) + " kPa，修正后 fa=" + F(fa) + " kPa，地震 faE=ζa·fa=" + F(zeta_a * fa) + " kPa</p>");
            Biao(outfilename, "", "工况,e(m),e/R,pk(kPa),pkmax(kPa),pkmin(kPa),τ,ξ,接触面积比", Gks(4).Select(i => Tr(mydata.gongk_name[i], fd_e[i], fd_e[i] / zshu.R, fd_Pk[i], fd_Pkmax[i], fd_Pkmin[i], fd_tao[i], fd_kesi[i], fd_ac[i])));
            // Rows 2 and 3 use the seismic limit ζa·fa. The contact fraction must be 1.0 for case
            // 0 and at least 0.75 otherwise.
            Biao(outfilename, "", "工况,项目,比较,结论", Gks(4).SelectMany(i => new[] {
                Jy(mydata.gongk_name[i], "pk ≤ fa", fd_Pk[i], true, i == 2 || i == 3 ? zeta_a * fa : fa),
                Jy(mydata.gongk_name[i], "pkmax ≤ 1.2fa", fd_Pkmax[i], true, 1.2 * (i == 2 || i == 3 ? zeta_a * fa : fa)),
                Jy(mydata.gongk_name[i], "基底接触面积比", fd_ac[i], false, i == 0 ? 1.0 : 0.75) }));
        }
        /// <summary>
        /// 打印不同工况下的内力表
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_force(string outfilename)
        {
            Xie(outfilename, "<h2>二、重量与浮力</h2>\r\n<p>基础混凝土体积 " + F(Vtz) + " m³，重 " + F(YTZ) + " kN；回填土体积 " + F(VLT) + " m³，重 " + F(G1) + " kN；浮力 " + F(pz0) + " kN；G=" + F(GK - pz0) + " kN</p>");
            // Lists all six cases through Gks(6), so with seismic checks off, rows 0, 1, 4 and 5
            // appear.
            Biao(outfilename, "三、荷载（塔筒底标准值与基底合力）", "工况,Fx,Fy,Fz,Mx,My,Mz,基底N(kN),H(kN),M(kN·m),Mz(kN·m)",
                Gks(6).Select(i => Tr(mydata.gongk_name[i], mydata.hezai[i, 0], mydata.hezai[i, 1], mydata.hezai[i, 2], mydata.hezai[i, 3], mydata.hezai[i, 4], mydata.hezai[i, 5], fli.db_bZ[i, 0], fli.db_bZ[i, 1], fli.db_bZ[i, 2], fli.db_bZ[i, 3])));
        }
        /// <summary>
        /// 裂缝/试桩结果
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_fd_LF_JQ_CQ(string outfilename)
        {
            DB_liefeng L = dB_Liefeng;
            // The ring bar spacing limit is one bar's area per metre of required radial steel: Φ25
            // against 7305 mm²/m gives 490.9·1000/7305 ≈ 67 mm.
            Xie(outfilename, "<h2>十、底板配筋、裂缝、受剪与冲切</h2>\r\n<p>台柱边截面 h=" + F(L.H) + " mm，h0=" + F(h0i) + " mm；底部径向弯矩设计值 " + F(MH) + " kN·m/m，顶部 " + F(Hmax) + " kN·m/m；环向钢筋按径向弯矩：底部 Φ" + d_hx_x + " 间距 ≤ " + F(Math.PI * d_hx_x * d_hx_x / 4 * 1000 / As_down) + " mm，顶部 Φ" + d_hx_s + " 间距 ≤ " + F(Math.PI * d_hx_s * d_hx_s / 4 * 1000 / As_up) + " mm</p>");
            Xie(outfilename, "<p>裂缝：Mq=" + F(L.Mq[0]) + " kN·m/m，σs=" + F(L.psk[0]) + " MPa，ρte=" + F(L.pte[0]) + "，ψ=" + F(L.fai[0]) + "；冲切 βhp=" + F(L.Beta_hp) + "，受剪 βh=" + F(L.Bh) + "</p>");
            // Provided radial steel must reach the required area; cracks are checked for case 0
            // only.
            Biao(outfilename, "", "工况,项目,比较,结论", new[] {
                Jy("", "底部径向钢筋 As(mm²/m) ≥ 计算值", As_x, false, As_down),
                Jy("", "顶部径向钢筋 As(mm²/m) ≥ 计算值", As_s, false, As_up),
                Jy(mydata.gongk_name[0], "裂缝宽度 wmax(mm) ≤ wlim", L.wmax[0], true, L.wlim) }
                .Concat(Gks(4).Select(i => Jy(mydata.gongk_name[i], "受剪 V(kN/m) ≤ 0.7βh ft b h0", L.JQ_V[i], true, L.JQ_VY)))
                .Concat(Gks(4).Select(i => Jy(mydata.gongk_name[i], "冲切 Fl(kN) ≤ 0.7βhp ft um h0", L.CQ_Vc[i], true, L.CQ_V1))));
        }
        /// <summary>
        /// Writes the fatigue section, labelling both checks with the name of load case 4. It reads
        /// the arrays filled by jisuan_pi_lao and throws if that step has not run.
        /// </summary>
        public void print_fd_pilao(string outfilename)
        {
            Xie(outfilename, "<h2>十一、疲劳（GB 50010 6.7）</h2>\r\n<p>疲劳上限/下限弯矩 " + F(pilao_Mr[0]) + " / " + F(pilao_Mr[1]) + " kN·m/m，混凝土压应力 " + F(pilao_p[0]) + " / " + F(pilao_p[1]) + " MPa，钢筋应力 " + F(fsimax) + " / " + F(fsimin) + " MPa</p>");
            Biao(outfilename, "", "工况,项目,比较,结论", new[] {
                Jy(mydata.gongk_name[4], "混凝土 σc,max ≤ ffc", pcf, true, ffc),
                Jy(mydata.gongk_name[4], "钢筋应力幅 Δσ ≤ Δffy", dlta_fsi, true, dlta_ffy) });
        }
        /// <summary>
        /// Writes the pedestal stress checks for the Gks(4) cases, σc against fc and σt against ft,
        /// with the radius and lever arm in the heading.
        /// </summary>
        public void print_zzhu_yansuan(string outfilename)
        {
            Biao(outfilename, "九、台柱截面（r1=" + F(zshu.R1) + " m，力臂 " + F(TZ_H) + " m）", "工况,项目,比较,结论",
                Gks(4).Select(i => Jy(mydata.gongk_name[i], "压应力 σc(MPa) ≤ fc", tz_sc[i], true, fc))
                .Concat(Gks(4).Select(i => Jy(mydata.gongk_name[i], "拉应力 σt(MPa) ≤ ft", tz_st[i], true, ft))));
        }
        internal void FD_Strength_Configuration(bool youh) { }
        /// <summary>
        /// 台柱底截面压应力 σc、拉应力 σt
        /// </summary>
        public void FD_taizhu()
        {
            //台柱底截面：N = γ(Fz) + 台柱自重 + 锚栓预拉力，M = γ(M + H·力臂)，σ = N/A ± M/W
            double r1 = zshu.R1;
            TZ_area = Math.PI * r1 * r1;
            TZ_I = Math.PI * Math.Pow(r1, 4) / 4;
            // The slab top lies Hb − H1 − H2 below ground and the loads act Hd above ground, so
            // this is the lever arm between them.
            TZ_H = zshu.Hd + zshu.Hb - zshu.H1 - zshu.H2;
            tz_sc = new double[6]; tz_st = new double[6];
            TZ_SigmaC = TZ_SigmaT = double.MinValue;
            foreach (int i in Gks(4))
            {
                // Axial force is the factored tower Fz plus the unfactored pedestal weight plus
                // the total bolt pretension.
                double N = gm * mydata.hezai[i, 2] + TZ_area * zshu.H3 * gama_c + ms_qs * ms_n * ms_P;
                // db_bZ[i,2] includes H·(Hb+Hd); subtracting that and adding H·TZ_H moves the
                // moment from the base up to the pedestal bottom.
                double Mm = gm * (fli.db_bZ[i, 2] - fli.db_bZ[i, 1] * (zshu.Hb + zshu.Hd) + fli.db_bZ[i, 1] * TZ_H);
                // σ = N/A ± M·r/I in kPa, divided by 1000 for MPa; σt is positive when bending
                // tension exceeds axial compression.
                tz_sc[i] = (N / TZ_area + Mm * r1 / TZ_I) / 1000;
                tz_st[i] = (Mm * r1 / TZ_I - N / TZ_area) / 1000;
                // The governing compression case also sets TZ_N, TZ_Mr and TZ_e0 for the report.
                if (tz_sc[i] > TZ_SigmaC) { TZ_SigmaC = tz_sc[i]; TZ_N = N; TZ_Mr = Mm; TZ_e0 = Mm / N; }
                TZ_SigmaT = Math.Max(TZ_SigmaT, tz_st[i]);
            }
        }
        /// <summary>
        /// 底板在台柱边的径向弯矩
        /// </summary>
        public void FD_DB_pj()
        {
            //底板在台柱边（半径 R1）的径向弯矩：扇形悬臂 m = p(2R³ − 3rR² + r³)/(6r)，kN·m/m
            double gA = (GK - pz0) / zshu.A_R, r0 = zshu.R1, hh = (zshu.H1 + zshu.H2) * 1000;
            // hh above is the total slab depth at the pedestal edge in mm; h0i and h0s subtract
            // cover and half of the bottom or top radial bar.
            h0i = hh - c_db_x - d_jx_x / 2;
            double h0s = hh - c_db_s - d_jx_s / 2, pmax = 0, pmin = double.MaxValue;
            foreach (int i in Gks(4))
            {
                // The bottom face is loaded by the factored excess of edge pressure over gA, the
                // uniform pressure that balances slab and fill weight. pmax starts at 0, so a net
                // downward case gives no bottom moment.
                pmax = Math.Max(pmax, gm * (fd_Pkmax[i] - gA));
                // pmin tracks the smallest unfactored edge pressure; the top face is then loaded
                // by the factored weight pressure minus that value.
                pmin = Math.Min(pmin, fd_Pkmin[i]);
            }
            MH = Wanju(pmax);
            Hmax = Wanju(Math.Max(0, gm * gA - pmin));
            // Minimum steel is the larger of 0.2% and 0.45ft/fy of the full 1000 mm × hh strip.
            // With ft 1.71 and fy 360 the ratio is 0.00214, so a 2500 mm slab needs at least about
            // 5344 mm²/m.
            double asmin = Math.Max(0.002, 0.45 * ft / fy) * 1000 * hh;
            // Required steel is the larger of Asq and the minimum; Asq returns infinity when αs ≥
            // 0.5.
            As_down = Math.Max(Asq(MH, h0i), asmin);
            As_up = Math.Max(Asq(Hmax, h0s), asmin);
            // Provided steel per metre spreads n bars of diameter d over the pedestal-edge
            // circumference 2π·R1. 120 Φ32 bars at R1 = 3 m give 96510/18.85 ≈ 5120 mm²/m.
            As_x = n_jx_x * Math.PI * d_jx_x * d_jx_x / 4 / (2 * Math.PI * r0);
            As_s = n_jx_s * Math.PI * d_jx_s * d_jx_s / 4 / (2 * Math.PI * r0);
        }
        /// <summary>
        /// 底板裂缝宽度（GB 50010 7.1.2）
        /// </summary>
        public void FD_DB_Liefeng(int method)
        {
            //GB 50010 7.1.2：正常运行工况标准值，底板底部径向钢筋
            dB_Liefeng = new DB_liefeng();
            DB_liefeng L = dB_Liefeng;
            L.LF_method = method;
            // Method 1 sets the 0.3 mm limit; every other value, including the default 0, sets 0.2
            // mm.
            L.wlim = method == 1 ? 0.3 : 0.2;
            L.alpha_cr = 1.9;
            L.Es = Es;
            L.ftk = ftk;
            L.H = (zshu.H1 + zshu.H2) * 1000;
            // The effective tension area is half the full depth of a 1000 mm strip.
            L.Ate = 0.5 * 1000 * L.H;
            // The quasi-permanent moment uses unfactored case 0, net of the weight pressure,
            // floored at 0.
            L.Mq = new[] { Math.Max(0, Wanju(fd_Pkmax[0] - (GK - pz0) / zshu.A_R)) };
            L.As = new[] { As_x };
            // σsq = Mq/(0.87·h0·As) in MPa.
            L.psk = new[] { L.Mq[0] * 1e6 / (0.87 * h0i * As_x) };
            // ρte is raised to at least 0.01.
            L.pte = new[] { Math.Max(0.01, As_x / L.Ate) };
            // ψ is clamped to 0.2..1.0. A zero moment makes the ratio infinite and ψ falls to 0.2,
            // while wmax stays 0 because σs is 0.
            L.fai = new[] { Math.Max(0.2, Math.Min(1.0, 1.1 - 0.65 * ftk / (L.pte[0] * L.psk[0]))) };
            // Cover used in the formula is held within 20..65 mm.
            L.cs = new[] { Math.Max(20, Math.Min(65, c_db_x)) };
            L.deq = new[] { d_jx_x };
            // wmax = αcr·ψ·σs/Es·(1.9cs + 0.08deq/ρte) in mm, with one bar diameter as deq.
            L.wmax = new[] { L.alpha_cr * L.fai[0] * L.psk[0] / Es * (1.9 * L.cs[0] + 0.08 * L.deq[0] / L.pte[0]) };
        }
        /// <summary>
        /// 台柱边受剪与冲切
        /// </summary>
        public void FD_DB_jianQie()
        {
            //台柱边受剪 V ≤ 0.7βh ft b h0；冲切 Fl ≤ 0.7βhp ft um h0
            DB_liefeng L = dB_Liefeng;
            double gA = (GK - pz0) / zshu.A_R, r0 = zshu.R1, R = zshu.R, h0 = h0i / 1000;
            L.JQ_V = new double[6]; L.CQ_Vc = new double[6];
            for (int i = 0; i < 6; i++)
            {
                // Factored net upward pressure, floored at 0.
                double p = Math.Max(0, gm * (fd_Pkmax[i] - gA));
                // Shear per metre at the pedestal edge is the total force p·π(R² − r0²) divided by
                // the circumference 2πr0.
                L.JQ_V[i] = p * (R * R - r0 * r0) / (2 * r0);
                // The punching load acts outside the perimeter at r0 + h0; when that perimeter
                // reaches the slab edge the load is 0.
                L.CQ_Vc[i] = r0 + h0 < R ? p * Math.PI * (R * R - (r0 + h0) * (r0 + h0)) : 0;
            }
            // βh = (800/h0)^0.25 with h0 held within 800..2000 mm; h0 1500 gives about 0.855.
            L.Bh = Math.Pow(800 / Math.Max(800, Math.Min(2000, h0i)), 0.25);
            // ft in MPa times h0 in mm gives N/mm, which equals kN per metre.
            L.JQ_VY = 0.7 * L.Bh * ft * h0i;
            // βhp is 1.0 up to 800 mm total depth, 0.9 from 2000 mm, and linear between; H 1400
            // gives 0.95.
            L.Beta_hp = L.H <= 800 ? 1.0 : L.H >= 2000 ? 0.9 : 1.0 - 0.1 * (L.H - 800) / 1200;
            L.cqh0 = h0i;
            // Resistance over the perimeter at the mid-depth radius r0 + h0/2, with ft·1000 in kPa
            // and lengths in m, giving kN.
            L.CQ_V1 = 0.7 * L.Beta_hp * ft * 1000 * 2 * Math.PI * (r0 + h0 / 2) * h0;
        }
        /// <summary>
        /// 空间建模需要的文件
        /// </summary>
        /// <param name="outfilename"></param>
        public void Out_605_DrawFile(string outfilename) { }
        /// <summary>
        /// 计算书标题：TFD_C606 的承台桩基础计算书另设
        /// </summary>
        internal string title = "风电扩展基础计算书";
        /// <summary>
        /// 605 输入（pre_treat 读入）：土层数值 tu[i,0..9] = h γ Es c φ fak ηb ηd ζa ν；回填、水位、限值；材料；钢筋(mm)；锚栓锚板(mm)
        /// </summary>
        internal double[,] tu;
        /// <summary>
        /// Read by pre_treat: backfill weight, extra fill thickness, groundwater depth below
        /// ground, stiffness, settlement and tilt limits, concrete weight, and material strengths
        /// in MPa looked up from grade strings.
        /// </summary>
        private double gama_ht, h_fj, dxsw, Kqmin, Khmin, cjyx, qxyx, gama_c, fc, ft, ftk, fck, Ec, fy, Es;
        private int sjjb, ms_qs, ms_n;
        private string hnt, gjdj, ms_dj;
        /// <summary>
        /// Bar diameters in mm (radial top/bottom, ring top/bottom), radial bar counts and covers
        /// in mm. Suffix s marks the top face and x the bottom face.
        /// </summary>
        private double d_jx_s, d_jx_x, d_hx_s, d_hx_x, n_jx_s, n_jx_x, c_db_s, c_db_x;
        /// <summary>
        /// mb_s and mb_x are the upper and lower anchor plates as {thickness, outer D, inner D} in
        /// mm. tz_sc and tz_st hold pedestal stresses per load case and stay 0 for cases Gks skips.
        /// </summary>
        private double[] mb_s, mb_x, tz_sc, tz_st;
        /// <summary>
        /// Bolt diameter in mm, pretension in kN, inner and outer bolt-circle diameters and hole
        /// diameters in mm.
        /// </summary>
        private double ms_d, ms_P, ms_Dn, ms_Dw, kong_s, kong_x;
        /// <summary>
        /// 计算中间值：gm 设计值系数 γ0×1.35，zeta_a 持力层抗震调整系数，esbar 压缩模量当量值，As_x/As_s 底板底/顶径向钢筋 mm²/m
        /// </summary>
        private double gm, zeta_a, esbar, As_x, As_s;
        /// <summary>
        /// dat_h, dat_i and dat_duan are the line buffer, next-line index and current section name
        /// shared by Hang, Shu and Cuo during reading.
        /// </summary>
        private string[] dat_h;
        private int dat_i;
        private string dat_duan;
        private void Duan(string name)
        {
            // The section name is set before reading, so a missing keyword is reported under the
            // section that was expected.
            dat_duan = name;
            if (Hang()[0] != name) throw Cuo();
        }
        private Exception Cuo()
        {
            // The message names the settings file while dat_duan is "C_jsset" and the data file
            // otherwise, together with the section being read.
            return new Exception("基础文件 " + (dat_duan == "C_jsset" ? filep.SetFileName1 : filep.PileDataFileName) + " 中 " + dat_duan + " 数据有误，请核对");
        }
        private string[] Hang()
        {
            // Reading past the end raises the current section's error instead of an index
            // exception.
            if (dat_i >= dat_h.Length) throw Cuo();
            return stringSplit(dat_h[dat_i++]);
        }
        private double Shu(string[] t, int i)
        {
            double v;
            // Parses with invariant culture and float style: "2.5" and "1e3" pass, while "2,5" or
            // a missing token raise the section error.
            if (i >= t.Length || !double.TryParse(t[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v)) throw Cuo();
            return v;
        }
        /// <summary>
        /// Reads the next line and parses its token i, 1 by default, which skips the label in
        /// column 0.
        /// </summary>
        private double Du(int i = 1) { return Shu(Hang(), i); }
        private string Zi(string[] t, int i)
        {
            // A missing token raises the section error, as in Shu.
            if (i >= t.Length) throw Cuo();
            return t[i];
        }
        /// <summary>
        /// 深度 d 所在土层（恰在层面时取下层）
        /// </summary>
        private int Ceng(double d)
        {
            int k = 0;
            // Walks layer bottoms downward until one lies below d. With thicknesses 2, 3 and 5, d
            // = 2 and d = 4 both return layer 1, and a depth beyond the table returns the last
            // layer.
            double z = tu[0, 0];
            while (k < tu.GetLength(0) - 1 && z <= d + 1e-6) z += tu[++k, 0];
            return k;
        }
        /// <summary>
        /// 地面至深度 d 土的加权平均重度，水下取浮重度
        /// </summary>
        private double Gm(double d)
        {
            double s = 0, z = 0;
            for (int i = 0; i < tu.GetLength(0) && z < d; i++)
            {
                double z1 = Math.Min(d, z + tu[i, 0]);
                // Each slice adds γ times its thickness and removes 10 per metre of it below
                // groundwater dxsw. One 18 kN/m³ layer with water at 2 m and d = 4 gives s = 72 −
                // 20 = 52 and a result of 13. If the layers end above d, only their weight counts
                // but the divisor is still d.
                s += tu[i, 1] * (z1 - z) - 10 * Math.Max(0, z1 - Math.Max(z, dxsw));
                z = z1;
            }
            return d > 0 ? s / d : 0;
        }
        /// <summary>
        /// 基底以下至 zn = b(2.5 − 0.4ln b) 的分层：{层顶, 层底（距基底）, Es}
        /// </summary>
        private List<double[]> Fenceng()
        {
            List<double[]> L = new List<double[]>();
            // Compression depth zn = b(2.5 − 0.4 ln b) with b = 2R; for b = 20 m it is about 26 m
            // below the base.
            double b = 2 * zshu.R, zn = b * (2.5 - 0.4 * Math.Log(b)), z = 0;
            for (int i = 0; i < tu.GetLength(0); i++)
            {
                // Layer bounds are shifted to depths below the base and cut at zn. Layers wholly
                // above the base or below zn are dropped, and the list ends at the last listed
                // layer if that is shallower than zn.
                double top = Math.Max(0, z - zshu.Hb), bot = Math.Min(z + tu[i, 0] - zshu.Hb, zn);
                z += tu[i, 0];
                if (bot > top) L.Add(new[] { top, bot, tu[i, 2] });
            }
            return L;
        }
        /// <summary>
        /// Piecewise-linear lookup over x in ascending order; values below x[0] or above the last x
        /// return the end y. For x = {0, 10} and y = {1, 3}, v = 4 gives 1.8.
        /// </summary>
        internal static double Cha(double[] x, double[] y, double v)
        {
            if (v <= x[0]) return y[0];
            for (int i = 1; i < x.Length; i++)
                if (v <= x[i]) return y[i - 1] + (y[i] - y[i - 1]) * (v - x[i - 1]) / (x[i] - x[i - 1]);
            return y[y.Length - 1];
        }
        /// <summary>
        /// 均布净反力 p 下底板在台柱边的径向弯矩 kN·m/m
        /// </summary>
        private double Wanju(double p)
        {
            double R = zshu.R, r = zshu.R1;
            // Moment per metre of circumference at radius r of an annular cantilever from r to R
            // under uniform p: p·∫(ρ−r)ρ dρ / r. For R = 10, r = 3 and p = 100 it is 100·1127/18 ≈
            // 6261 kN·m/m.
            return p * (2 * R * R * R - 3 * r * R * R + r * r * r) / (6 * r);
        }
        /// <summary>
        /// 单筋矩形截面 b=1000 所需钢筋 mm²/m
        /// </summary>
        private double Asq(double m, double h0)
        {
            // αs = M/(fc·b·h0²), with M converted to N·mm and b = 1000 mm.
            double a = m * 1e6 / (fc * 1000 * h0 * h0);
            // ξ = 1 − √(1 − 2αs) and As = fc·b·ξ·h0/fy. At αs ≥ 0.5 the root has no valid result,
            // so infinity is returned and any later ≥ check reports failure. M 6261, fc 19.1, h0
            // 2450 and fy 360 give αs ≈ 0.055 and As ≈ 7300 mm²/m.
            return a >= 0.5 ? double.PositiveInfinity : fc * 1000 * (1 - Math.Sqrt(1 - 2 * a)) * h0 / fy;
        }
        /// <summary>
        /// 锚板环的净面积 Aln 与计算底面积 Ab（m²），mb = {厚, 外径, 内径} mm
        /// </summary>
        private double Huan(double[] mb, double kong, int nz, out double Ab)
        {
            // w is the plate ring width. The base area widens the ring by w on each side, capped
            // outside at the pedestal diameter 2000·R1 mm and inside at 0. A 6500/5500 mm plate
            // gives 7500/4500 mm when the pedestal is wide enough.
            double w = (mb[1] - mb[2]) / 2, Do = Math.Min(mb[1] + 2 * w, 2000 * zshu.R1), Di = Math.Max(0, mb[2] - 2 * w);
            Ab = Math.PI / 4 * (Do * Do - Di * Di) / 1e6;
            // The net area removes nz circular holes of diameter kong.
            return Math.PI / 4 * (mb[1] * mb[1] - mb[2] * mb[2] - nz * kong * kong) / 1e6;
        }
        /// <summary>
        /// 前 n 个工况中参与验算的：dizjisuan 为 0 时去掉两个地震工况
        /// </summary>
        internal IEnumerable<int> Gks(int n)
        {
            // With dizjisuan 1 it yields 0..n−1; otherwise 2 and 3 are skipped, so Gks(6) gives 0,
            // 1, 4, 5.
            for (int i = 0; i < n; i++)
                if (Gamma.dizjisuan == 1 || (i != 2 && i != 3)) yield return i;
        }
        private static string F(double x)
        {
            // Values of magnitude 100 or more keep one decimal and smaller ones four significant
            // digits: 1234.567 gives "1234.6" and 3.14159 gives "3.142".
            return Math.Abs(x) >= 100 ? x.ToString("F1", CultureInfo.InvariantCulture) : x.ToString("G4", CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Appends one line ending in CRLF, UTF-8 without a byte-order mark, opening the file on
        /// every call.
        /// </summary>
        private static void Xie(string f, string s) { File.AppendAllText(f, s + "\r\n", new UTF8Encoding(false)); }
        private static string Tr(params object[] c)
        {
            // Doubles are formatted with F and anything else with ToString, so preformatted
            // strings pass through unchanged.
            return "<tr><td>" + string.Join("</td><td>", c.Select(x => x is double ? F((double)x) : x.ToString())) + "</td></tr>";
        }
        /// <summary>
        /// 一条验算：a ≤ b（le）或 a ≥ b，满足/不满足
        /// </summary>
        private static string Jy(string gk, string xm, double a, bool le, double b)
        {
            // A NaN value fails both the ≤ and ≥ comparisons and is therefore shown as not
            // satisfied, in red.
            return Tr(gk, xm, F(a) + (le ? " ≤ " : " ≥ ") + F(b), (le ? a <= b : a >= b) ? "满足" : "<font color=red>不满足</font>");
        }
        private static void Biao(string f, string title, string head, IEnumerable<string> rows)
        {
            // An empty title still writes an empty h2. Commas in head become column breaks, so a
            // header cell cannot contain a comma.
            Xie(f, "<h2>" + title + "</h2>\r\n<table border=1 cellspacing=0 cellpadding=3><tr><th>" + head.Replace(",", "</th><th>") + "</th></tr>\r\n" + string.Join("\r\n", rows) + "\r\n</table>");
        }
        /// <summary>
        /// 关于裂缝计算的数据
        /// </summary>
        public class FD_pj_data
        {
            public double I;
            public double D;
            public double r1;
            public double fc;
            public double fy;
            public double b;
            public double h_down;
            public double h_up;
            public double pjmin;
            /// <summary>
            /// 3%钢筋量最小值
            /// </summary>
            public double pjminAS;
            public double alpha1;
            public double kesib;
            public double H;
            public double U;
            public string[] gk_name;
            public double[] N;
            public double[] A;
            public double[] P;
            public double[] M;
            public double[] Mdh;
            public double[] Mr;
            public double[] M_h;
            public double[,] alphas;
            public double[,] kesi;
            public double[,] As_down;
            public double[] As_up;
            public double[] As_to;
            public double[] As_1g;
            public int[] gj_gs;
            public double h1p;
            public double h2p;
            public double q;
            public double Mdh_up;
            public double Mr_up;
            public double M_h_up;
            public int[] gj_jj;
            public double[] pj_lv;
            public double nyzc;
            public double wyzc;
            public double xtcd;
            public FD_pj_data() { }
            /// <summary>
            /// alpha1
            /// </summary>
            /// <param name="Cxx"></param>
            public void js_alpha1(string Cxx) { }
            public void js_kesib(string Cxx, string gxx) { }
            public double pjAsmin() { return 0; }
            /// <summary>
            /// 桩的配筋 重新计算
            /// </summary>
            /// <param name="qdu1"></param>
            public void pj_1g(Material qdu1) { }
            public void jis_gj_jj() { }
            public void jis_gj_pjv() { }
        }
        /// <summary>
        /// 关于裂缝的数据
        /// </summary>
        public class DB_liefeng
        {
            /// <summary>
            /// Crack width limit in mm, set by FD_DB_Liefeng from the method number.
            /// </summary>
            public double wlim;
            public double[] wmax;
            public double alpha_cr;
            public double[] fai;
            public double[] As;
            public double Ate;
            public double[] cs;
            public double[] pte;
            /// <summary>
            /// 钢筋弹性模量
            /// </summary>
            public double Es;
            public double[] deq;
            public double[] psk;
            public double[] Mq;
            public double[] Ps;
            /// <summary>
            /// 许用正拉应力
            /// </summary>
            public double ftk;
            public double H;
            public double[] H0;
            public double b;
            /// <summary>
            /// 计算抗剪斜截面的钢筋面积
            /// </summary>
            public double area;
            /// <summary>
            /// 桩设计的工况下的次数
            /// </summary>
            public string[] weizhi;
            public double Mdh_up;
            public double Mr_up;
            public double M_h_up;
            /// <summary>
            /// 计算方法 1=TB  2=MJ  3 CN  4GUJ   5IV
            /// </summary>
            public int LF_method;
            public double ft;
            public double Bh;
            public double JQ_h01;
            public double JQ_b;
            public double JQ_h02;
            public double JQ_VY;
            public double JQ_Area;
            /// <summary>
            /// JQ_V and CQ_Vc hold one shear force (kN/m) and one punching force (kN) per load case
            /// from FD_DB_jianQie; JQ_VY and CQ_V1 are the matching resistances.
            /// </summary>
            public double[] JQ_V;
            public double[] JQ_Pkmax;
            public string[] JQ_gk_name;
            public double[] CQ_Vc;
            public double cqh0;
            public double st;
            public double sb;
            public double CQ_V1;
            public double Beta_hp;
            public double CQ_hAs;
            /// <summary>
            /// 构造函数
            /// </summary>
            public DB_liefeng()
            {
            }

            /// <summary>
            /// 计算桩基础等效墩身截面的半径
            /// //公路钢规 9.1.5
            /// //计算铁规 4.1.13  公式 4.1.13-1  
            /// //计算铁规 4.1.13 公式 4.1.13-2
            /// </summary>
            public void jisuanBhp() { }
            /// <summary>
            /// 计算桩基础抗剪截面用钢筋 面积
            /// </summary>
            /// <param name="R"></param>
            /// <param name="R2"></param>
            public void jisuan_CQ_hAs(double R, double R2) { }
            /// <summary>
            /// 计算桩JQ相关面积
            /// </summary>
            /// <param name="zshu"></param>
            public void jisuan_JQ_Area(FDStruct zshu) { }
        }
    }
    /// <summary>
    /// 荷载数据类
    /// </summary>
    public class Load_Force
    {
        public string[] gk_name;
        /// <summary>
        /// 桩顶标准值
        /// </summary>
        public double[,] pa_start;
        /// <summary>
        /// 桩顶标准值计入阻力修正
        /// </summary>
        public double[,] pa_start_Biao;
        /// <summary>
        /// 单桩内力标准值
        /// </summary>
        public double[,] pa_XZ;
        /// <summary>
        /// 荷载设计值---也就是定解方程中的荷载
        /// </summary>
        public double[,] db_bZ;
        /// <summary>
        /// 单桩内力标准值
        /// 荷载附加值
        /// </summary>
        public double[,] bZ_qt;
        public double[,] DB_XZ;
        /// <summary>
        /// 地面处设计值
        /// </summary>
        public double[,] db_SJ;
        /// <summary>
        /// 局冲刷线以下标准值
        /// </summary>
        public double[,] db_CQ;
        /// <summary>
        /// 经土体阻力修正
        /// 自承台底面
        /// </summary>
        public double[,] pa;
        public double[,] pa_Biao;
        /// <summary>
        /// 桩顶标准值和横向力引起
        /// </summary>
        public double[,] PHO;
        /// <summary>
        /// maxfore 原始荷载
        /// </summary>
        public double[,] Mmaxf;
        public double[,] Ymmax;
        /// <summary>
        /// 最大弯矩和最大纵向力引起
        /// 最大弯矩/最大弯矩和最大纵向力
        /// </summary>
        public double[,,] PHOO;
        public double[,,] PHOO_Biao;
        /// <summary>
        /// 最大d_o轴力和水平力引起
        /// 最大d_o弯矩
        /// </summary>
        public double[] Ni;
        public double[] Nni;
        /// <summary>
        /// 主横向力引起
        /// 嵌岩桩无土体水平力
        /// WynLztL 3维
        /// </summary>
        public double[,,] WynL;
        public double[,,] WynL_Biao;
        /// <summary>
        /// 竖向荷载最大值引起
        /// 最大弯矩
        /// </summary>
        public double[,,] max_high;
        public double[,,] max_high_Biao;
        /// <summary>
        /// hmxqx最大弯矩
        /// </summary>
        public double[,,] hmxqx;
        public double[,] biao_pile;
        /// <summary>
        /// 实际桩
        /// </summary>
        public double[,] SJ_pile;
        public double DDHH;
        public double DDMH;
        public double DDHM;
        public double DDMM;
        public double AAI;
        public double bb2;
        public double RhoNN;
        /// <summary>
        /// 艾格尼特数
        /// 几个罐系数
        /// </summary>
        public double RhoHH;
        public double RhoMH;
        public double RhoHM;
        public double RhoMM;
        public double m;
        public double EI;
        private double[] xz;
        public void pa_start_set() { }
        public void pa_Biao_set() { }
        public void pa_XZ_set() { }
        /// <summary>
        /// 计算桩顶荷载
        /// </summary>
        /// <param name="GK"></param>
        /// <param name="zshu"></param>
        public void db_bZ_set(double GK, FDStruct zshu)
        {
            //基底：N = Fz + G，H = √(Fx²+Fy²)，M = √(Mx²+My²) + H(Hb+Hd)，Mz
            int n = pa_start.GetLength(0);
            // One output row per row of pa_start, so the six-row load table gives six rows.
            db_bZ = new double[n, 4];
            for (int i = 0; i < n; i++)
            {
                // Horizontal resultant √(Fx²+Fy²); Fx 3 and Fy 4 give H = 5.
                double H = Math.Sqrt(pa_start[i, 0] * pa_start[i, 0] + pa_start[i, 1] * pa_start[i, 1]);
                // The weight passed in (GK − pz0 from TFD_605) is added to Fz.
                db_bZ[i, 0] = pa_start[i, 2] + GK;
                db_bZ[i, 1] = H;
                // Bending resultant of Mx and My plus H times the lever arm Hb + Hd from the load
                // level down to the base; H 5 with Hb 4 and Hd 0.5 adds 22.5.
                db_bZ[i, 2] = Math.Sqrt(pa_start[i, 3] * pa_start[i, 3] + pa_start[i, 4] * pa_start[i, 4]) + H * (zshu.Hb + zshu.Hd);
                // Torsion Mz is passed through unchanged.
                db_bZ[i, 3] = pa_start[i, 5];
            }
        }
        public void bZ_qt_set(FDStruct zshu, double ytz) { }
        /// <summary>
        /// 桩顶以下桩的轴力
        /// </summary>
        /// <param name="zshu"></param>
        /// <param name="GK"></param>
        public void bZ_XZ_set(FDStruct zshu, double GK) { }
        /// <summary>
        /// 设计值
        /// </summary>
        /// <param name="GK"></param>
        /// <param name="Gamma"></param>
         public void db_SJ_set(double GK, FD_XS Gamma) { }
        public void db_CQ_set(double zvlt, FD_XS Gamma) { }
        public Load_Force() { }
    }
    /// <summary>
    /// 文件类
    /// </summary>
    public class FileSet
    {
        /// <summary>
        /// 数据
        /// </summary>
        private string setfilename1;
        /// <summary>
        /// txt文档
        /// </summary>
        private string PileDataFilename;
        private string resultsFilename;
        private string drawFilename;
        public string SetFileName1
        {
            get
            {
                return setfilename1;
            }
        }
        public string PileDataFileName
        {
            get
            {
                return PileDataFilename;
            }
        }
        public string ResultsFilename
        {
            get
            {
                return resultsFilename;
            }
        }
        public string DrawFileName
        {
            get
            {
                return drawFilename;
            }
        }
        /// <summary>
        /// 初始化类
        /// </summary>
        public FileSet() : this(File.ReadAllText("_namedat.txt", Encoding.UTF8).Trim()) { }
        /// <summary>
        /// 文件名
        /// </summary>
        /// <param name="fn"></param>
        public FileSet(string fn)
        {
            // Each file name is the base name plus a fixed extension, while the settings file sits
            // beside the assembly. The parameterless constructor reads the base name from
            // _namedat.txt in the current working directory, trimmed, and throws if that file is
            // absent.
            PileDataFilename = fn + ".dat";
            resultsFilename = fn + ".htm";
            drawFilename = fn + ".cad";
            setfilename1 = FDStruct.dir_dll + "C_jsset.txt";
        }
    }
    /// <summary>
    /// 桩的土的参数类
    /// 工程性质 1 建筑工程 2 公路工程 3 铁路工程
    /// 桩类型   0 摩擦桩 1 端承桩 2 嵌岩桩 
    /// 21/22预制桩
    /// 3组合桩/4挖孔桩
    /// 
    /// 桩打入/钻入/挖巡土的性质 
    /// 0 土 1 土 2 土 3 土 4
    /// 5/6/7/8/9/10/11
    /// 竖向荷载最大值
    /// 横向荷载最大值
    /// 竖向荷载最大值弯矩
    /// 水平力最大值弯矩
    /// 竖向荷载最大值水平力
    /// 水平力最大值竖向力
    /// 实际试验荷载作用
    /// 压重或锚桩和桩试桩横向荷载判定方法
    /// 水平面50
    /// 50+桩重
    /// >基础竖向承载力特征值
    /// 桩本身>芯材料设计值
    /// 未通过试桩确定==废弃
    /// 未进行试桩===不打桩
    /// </summary>
    public class FD_XS
    {
        /// <summary>
        /// 画图B
        /// </summary>
        public string taxing;
        /// <summary>
        /// 其它摩擦桩地基土压实系数
        /// </summary>
        public double Gamma0;
        /// <summary>
        /// 地基换算土天然重度
        /// </summary>
        public double Gamma_d;
        /// <summary>
        /// C99 预加压力分项系数 1.0
        /// </summary>
        public double Gama_YJ_YL;
        /// <summary>
        /// C99 预加压力分项系数 1.2
        /// </summary>
        public double Gama_YJ_BL;
        /// <summary>
        /// 摩擦桩地基土的抗力分项系数
        /// </summary>
        public double Gama_KB_YL;
        /// <summary>
        /// 摩擦桩地基土的抗力分项系数
        /// </summary>
        public double Gama_KB_BL;
        /// <summary>
        /// 《公桥通规 4.3.16》透水地质≥0.6溶岩≥0.3
        /// </summary>
        public double Gama_PL;
        /// <summary>
        /// 公路建筑 4.4.4
        /// 静水压力水的重度
        /// γ=1.0t/m^3(水)
        /// γ=1.025t/m^3(海)
        /// γ=1.2t/m^3(泥)
        /// </summary>
        public double Gama_OR;
        /// <summary>
        ///  软土类柔性桩==未经试坑确定是 1.55 ==已经确定的可降为 1.4
        ///  桩身范围内==未经试坑确定是 1.35 ==已经确定的可降为 1.2
        /// </summary>
        public double Gama_FJ_YL;
        /// <summary>
        /// 有折减容许变形D需要折减吗
        /// //400，打入，钻入，软土类柔性桩
        /// //钻孔桩型以原土做桩身，10摩擦桩，10软土类柔性桩
        /// //等4桩型以原土做桩身，摩擦桩，软土类柔性桩
        /// //需要折减
        /// </summary>
        public double Gama_FJ_BL;
        /// <summary>
        /// 选择最大承载力的计算公式时，不选择最大值，而是选择折减值
        /// </summary>
        public int dizjisuan;
        /// <summary>
        /// 桩的最小间距
        /// </summary>
        public double p_minpj;
        public int ZDLJFS;
        /// <summary>
        /// 裂缝计算方法
        /// </summary>
        public int db_lief_method;
        public FD_XS() { }
    }
    /// <summary>
    /// 公路基础714
    /// 铁路基础2015
    /// 公路基础63
    /// 钢筋混凝土构件裂缝开裂宽度
    /// 对话框公用函数
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// yuy
        /// </summary>
        public static int yuy;
        /// <summary>
        /// mfun7
        /// </summary>
        /// <param name="nj"></param>
        /// <returns></returns>
        public static double fgg(int nj) { return 0; }
        /// <summary>
        /// abcd1-abcd4 公路基础
        /// </summary>
        /// <param name="ay"></param>
        /// <param name="a1"></param>
        /// <param name="b1"></param>
        /// <param name="c1"></param>
        /// <param name="d1"></param>
        public static void abcd1(double ay, out double a1, out double b1, out double c1, out double d1) { a1 = b1 = c1 = d1 = 0; }
        public static void abcd2(double ay, out double a2, out double b2, out double c2, out double d2) { a2 = b2 = c2 = d2 = 0; }
        public static void abcd3(double ay, out double a3, out double b3, out double c3, out double d3) { a3 = b3 = c3 = d3 = 0; }
        public static void abcd4(double ay, out double a4, out double b4, out double c4, out double d4) { a4 = b4 = c4 = d4 = 0; }
        public static double minpeijing(double dd) { return 0; }
        public static string[] stringSplit(string gg) { return System.Text.RegularExpressions.Regex.Split(gg.Trim(), @"\s+"); }
        public static void MaxArray(int N3, double[] WORK, out double MaxValue, out int MaxPlace) { MaxValue = 0; MaxPlace = 0; }
    }
    /// <summary>
    /// 画草图用的文件
    /// </summary>
    public class DrawInputData
    {
        /// <summary>
        /// 桩长度
        /// </summary>
        public double Ltou;
        public int ZGjsl;
        /// <summary>
        /// 判断桩类型
        /// </summary>
        public int ZIDP;
        /// <summary>
        /// 给桩身配筋
        /// </summary>
        public string gqgjwz;
        public DrawInputData() { }
    }
    /// <summary>
    /// 桩类型 数据类
    /// </summary>
    public class FDStruct
    {
        public int ljxs;
        /// <summary>
        /// 桩径
        /// id
        /// R=id/2
        /// </summary>
        public double R;
        /// <summary>
        /// 内筒直径
        /// </summary>
        public double R1;
        /// <summary>
        /// 桩外径
        /// </summary>
        public double R2;
        /// <summary>
        /// 扩大
        /// 水平r=B3/2
        /// </summary>
        public double B3;
        /// <summary>
        /// 扩大高度
        /// </summary>
        public double H1;
        /// <summary>
        /// 桩身段入土长度
        /// </summary>
        public double H2;
        /// <summary>
        /// 覆土采空区的厚度
        /// </summary>
        public double H3;
        /// <summary>
        /// 凿毛深度
        /// </summary>
        public double Hb;
        /// <summary>
        /// 承台捣固精度==用h2==
        /// </summary>
        public double Hd;
        /// <summary>
        /// 局部冲刷线以下\嵌岩桩嵌入长度
        /// </summary>
        public double HLG;
        /// <summary>
        /// 桩截面积ar=πR2 抗力容许值中桩身
        /// </summary>
        public double A_R;
        /// <summary>
        /// 抗弯模量 w=π/16212/R
        /// </summary>
        public double W;
        /// <summary>
        /// 圆截面灌注桩内圆直径
        /// </summary>
        public double D4;
        /// <summary>
        /// 是整桩还是芯部易得计算过程
        ///  1--整桩
        ///  2--芯部
        /// 导向桩的kind==3
        /// </summary>
        public int kind;
        public int np;
        /// <summary>
        /// 试桩根数
        /// </summary>
        public int gkm;            //试桩根数
        public double dd;
        /// <summary>
        /// 导向桩数量
        /// </summary>
        public double hh;          //导向桩数量
        public double ltou;        //导向桩长度
        /// <summary>
        /// 桩身数量
        /// </summary>
        public int pile_Qn;
        /// <summary>
        /// 外列根数
        /// </summary>
        public int pn_wai;
        /// <summary>
        /// 内列根数
        /// </summary>
        public int pn_nei;
        /// <summary>
        /// Rf=Rw=Rξ-z/Y= L/2= (db-bd)2
        /// 外列z＝根数的一半；rwx=z/2
        /// 计算宽度
        /// </summary>
        public double P_Rw;
        /// <summary>
        /// 内列z＝根数的一半；rnx=z/2
        /// 计算宽度
        /// </summary>
        public double P_Rn;
        public double fbali;
        ///<summary>
        /// 桩加固部距离
        /// </summary>
        public double fmax;
        public double bb2;
        public double GUJ;
        /// <summary>
        /// 桩外表面积
        /// </summary>
        public double S;
        /// <summary>
        /// 桩侧面积
        /// </summary>
        public double bian;
        /// <summary>
        /// 桩侧摩察
        /// </summary>
        public double jiu;
        public double A0;
        public double I0;
        public double d0;
        /// <summary>
        /// 形状系数
        /// </summary>
        public double Hmax;
        /// <summary>
        /// π/180
        /// </summary>
        public double jiaoW;
        public double jiaoN;
        /// <summary>
        /// 分段数、各段所在层号、各分段点的值、各段长度
        /// </summary>
        public int n;
        public int[] IS;
        public double[,] Phi;
        public double[] Ls;
        /// <summary>
        /// FD_DLL1.dll所在文件夹，带结尾分隔符（取CodeBase：影子复制时Location指向缓存文件夹）
        /// </summary>
        public static string dir_dll = System.IO.Path.GetDirectoryName(new System.Uri(typeof(FDStruct).Assembly.CodeBase).LocalPath) + System.IO.Path.DirectorySeparatorChar;
        public FDStruct() { }
        /// <summary>
        /// 去掉首尾空白，连续空白（含制表符）合为一个空格
        /// </summary>
        public static string StringDeleteNull(string s)
        {
            return System.Text.RegularExpressions.Regex.Replace(s.Trim(), @"\s+", " ");
        }
        public static string[] StringSplit(string s, char c)
        {
            // Splits on a single character without merging repeats, unlike Common.stringSplit.
            return s.Split(c);
        }
        public static double StringToDouble(string s)
        {
            // Throws for text that is not an invariant-culture number.
            return double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// 钢管：壁厚t1，两管中径d1、d2，R1为两中径的平均半径
        /// </summary>
        public class Stegmc
        {
            public double t1;
            public double d1;
            public double d2;
            public double R1;
            public void js_stegmc()
            {
                // Half the mean of the two diameters: d1 = 400 and d2 = 300 give 175.
                R1 = (d1 + d2) / 4;
            }
        }
    }
    /// <summary>
    /// 圆形基础底面脱开时的基底压力：e/R → τ、ξ 与接触面积比
    /// </summary>
    public class B633
    {
        private double[] e_R_Z;
        private double[] tao_Z;
        private double[] kexiz;
        public double eR;
        public double tao;
        public double kexi;
        public double ac;
        public double a11;
        public double a12;
        public double ya_area;
        public double tk_area;
        public B633()
        {
            //中性轴在 x = tR 处（t 由 -1 到 1），线性压力 p = pmax(x − tR)/(R − tR)
            int n = 400;
            // Samples the neutral axis at t = −1 + 2i/400 for i = 0..399, so t runs from −1 up to
            // 0.995 and the table starts at full contact.
            e_R_Z = new double[n]; tao_Z = new double[n]; kexiz = new double[n];
            for (int i = 0; i < n; i++)
            {
                double t = -1 + 2.0 * i / n, s0, s1, s2;
                jifen(t, out s0, out s1, out s2);
                // The resultant force is proportional to s1 − t·s0 and the moment to s2 − t·s1, so
                // e/R is their ratio. At t = −1 this gives (π/4)/π = 0.25, the kern limit.
                e_R_Z[i] = (s2 - t * s1) / (s1 - t * s0);
                // τ = pmax/(N/πR²) = π(1 − t)/(s1 − t·s0), which is 2 at t = −1, matching 1 +
                // 4·0.25.
                tao_Z[i] = Math.PI * (1 - t) / (s1 - t * s0);
                // ξ is the compressed length, from u = t to u = 1, as a fraction of the diameter.
                kexiz[i] = (1 - t) / 2;
            }
        }
        /// <summary>
        /// 单位圆 u > t 部分：s0 = ∫2√(1−u²)du，s1 = ∫2u√(1−u²)du，s2 = ∫2u²√(1−u²)du
        /// </summary>
        internal static void jifen(double t, out double s0, out double s1, out double s2)
        {
            // Closed forms of the three integrals: s0 at t = −1 is π, the full unit-circle area,
            // and all three vanish at t = 1.
            double q = Math.Sqrt(1 - t * t);
            s0 = Math.Acos(t) - t * q;
            s1 = 2.0 / 3 * q * q * q;
            s2 = (Math.Acos(t) - t * (2 * t * t - 1) * q) / 4;
        }
        /// <summary>
        /// 获得 B633 极限承载值 =-tao_1;桩身混凝土相对受压区的高度
        /// </summary>
        /// <param name="eeR">偏心距/桩的半径</param>
        /// <param name="tao_1">e---fa数据</param>
        /// <param name="ks">e---fa数据</param>
        public void chaB633(double eeR, out double tao_1, out double ks)
        {
            eR = eeR;
            // Within the kern, τ = 1 + 4e/R applies with full contact.
            if (eeR <= 0.25)
            {
                tao = 1 + 4 * eeR;
                kexi = 1;
                ac = 1;
            }
            else
            {
                // Linear search for the first sample whose e/R is at or above the input; it relies
                // on e/R increasing with t through the table.
                int i = 1;
                while (i < e_R_Z.Length - 1 && e_R_Z[i] < eeR) i++;
                // k is capped at 1, so e/R beyond the last sample takes the values at t = 0.995
                // instead of extrapolating.
                double k = Math.Min(1, (eeR - e_R_Z[i - 1]) / (e_R_Z[i] - e_R_Z[i - 1])), s0, s1, s2;
                tao = tao_Z[i - 1] + k * (tao_Z[i] - tao_Z[i - 1]);
                kexi = kexiz[i - 1] + k * (kexiz[i] - kexiz[i - 1]);
                // The contact fraction is recomputed from ξ through t = 1 − 2ξ as s0/π.
                jifen(1 - 2 * kexi, out s0, out s1, out s2);
                ac = s0 / Math.PI;
            }
            tao_1 = tao;
            ks = kexi;
        }
        /// <summary>
        /// 接触面积 ya_area 与脱开面积 tk_area
        /// </summary>
        /// <param name="R"></param>
        public void B_area(double R)
        {
            // Contact and lifted-off areas in the units of R², using ac from the latest chaB633
            // call.
            ya_area = ac * Math.PI * R * R;
            tk_area = Math.PI * R * R - ya_area;
        }
    }
    /// <summary>
    /// 圆形均布荷载中点的附加应力系数 α 与平均附加应力系数 ᾱ
    /// </summary>
    public class DK03
    {
        private double[] Z_R;
        private double[] alpha_biao;
        private double[] alpha_1biao;
        public double z_r;
        public double alpha;
        public double alpha_1;
        public DK03() { }
        public void cha_K03(double z, double r, out double a, out double a1)
        {
            //圆形均布荷载中点：α = 1 − (z/√(r²+z²))³，ᾱ = (z − q − r²/q + 2r)/z
            z_r = z / r;
            double q = Math.Sqrt(r * r + z * z);
            // At z ≤ 0 both coefficients are 1, the surface value under the load; at z = r, α = 1
            // − (1/√2)³ ≈ 0.646.
            alpha = z <= 0 ? 1 : 1 - Math.Pow(z / q, 3);
            // The average coefficient at z = r is 3 − 1.5√2 ≈ 0.879.
            alpha_1 = z <= 0 ? 1 : (z - q - r * r / q + 2 * r) / z;
            a = alpha;
            a1 = alpha_1;
        }
    }
    /// <summary>
    /// 圆形三角形分布荷载边点的附加应力系数
    /// </summary>
    public class DK04
    {
        private double[] Z_R;
        private double[] alpha_biao1;
        private double[] alpha_pbiao1;
        private double[] alpha_biao2;
        private double[] alpha_pbiao2;
        public double z_r;
        public double alpha1;
        public double alpha_p1;
        public double alpha2;
        public double alpha_p2;
        public DK04()
        {
            //圆形三角形荷载边点（点1荷载为零，点2荷载最大），Boussinesq 沿 θ 积分，z/r 步长 0.02 至 10
            int n = 501, m = 400;
            // The tables cover z/r from 0 to 10 in steps of 0.02 (501 points); each θ integral
            // uses Simpson's rule with 400 intervals.
            Z_R = new double[n]; alpha_biao1 = new double[n]; alpha_pbiao1 = new double[n]; alpha_biao2 = new double[n]; alpha_pbiao2 = new double[n];
            for (int i = 0; i < n; i++)
            {
                double z = Z_R[i] = 0.02 * i, s1 = 0, s2 = 0;
                if (i > 0)
                {
                    for (int j = 0; j <= m; j++)
                    {
                        // Simpson weights 1, 4, 2, …, 4, 1 times h/3, with h = (π/2)/400.
                        double c = Math.Cos(Math.PI / 2 * j / m), Q = Math.Pow(4 * c * c + z * z, 1.5), w = (j == 0 || j == m ? 1 : j % 2 == 1 ? 4 : 2) * Math.PI / 2 / m / 3;
                        s1 += w * 4 * Math.Pow(c, 4) * z / Q;
                        s2 += w * (1 - z * z * z / Q - 4 * Math.Pow(c, 4) * z / Q);
                    }
                }
                // At the surface, the zero-load edge has coefficient 0 and the full-load edge 0.5.
                alpha_biao1[i] = i > 0 ? s1 / Math.PI : 0;
                alpha_biao2[i] = i > 0 ? s2 / Math.PI : 0.5;
                // Average coefficients are the running trapezoid integral of α over z/r divided by
                // z/r; each 0.02 step adds 0.01(α_prev + α_cur).
                alpha_pbiao1[i] = i > 0 ? (alpha_pbiao1[i - 1] * Z_R[i - 1] + 0.01 * (alpha_biao1[i - 1] + alpha_biao1[i])) / z : 0;
                alpha_pbiao2[i] = i > 0 ? (alpha_pbiao2[i - 1] * Z_R[i - 1] + 0.01 * (alpha_biao2[i - 1] + alpha_biao2[i])) / z : 0.5;
            }
        }
        public void cha_K04(double z, double r, out double a1, out double a1p, out double a2, out double a2p)
        {
            z_r = z / r;
            // Index of the upper table point, clamped to 1..500; z/r = 0.05 gives i = 3 and k =
            // 0.5 between 0.04 and 0.06. Past z/r = 10, k exceeds 1 and the last interval is
            // extended linearly.
            int i = Math.Max(1, Math.Min(Z_R.Length - 1, (int)Math.Ceiling(z_r / 0.02)));
            double k = (z_r - Z_R[i - 1]) / 0.02;
            a1 = alpha1 = alpha_biao1[i - 1] + k * (alpha_biao1[i] - alpha_biao1[i - 1]);
            a1p = alpha_p1 = alpha_pbiao1[i - 1] + k * (alpha_pbiao1[i] - alpha_pbiao1[i - 1]);
            a2 = alpha2 = alpha_biao2[i - 1] + k * (alpha_biao2[i] - alpha_biao2[i - 1]);
            a2p = alpha_p2 = alpha_pbiao2[i - 1] + k * (alpha_pbiao2[i] - alpha_pbiao2[i - 1]);
        }
    }

    /// <summary>
    /// 铁路混凝土信息
    /// </summary>
    public class Dhnt
    {
        public ConcreteType[] cxx;
        public double[] fc;
        public double[] ft;
        public double[] Ec;
        public double[] fck;
        public double[] ftk;
        public int num;
        public int n1;
        public Dhnt()
        {
            //GB 50010 表 4.1.3、4.1.4、4.1.5：C15～C80，MPa
            num = 14;
            // Fourteen grades C15, C20, …, C80 in order, selected by index (grade − 15)/5. C40
            // gives index 5: fc 19.1, ft 1.71, Ec 3.25e4, fck 26.8, ftk 2.39.
            fc = new[] { 7.2, 9.6, 11.9, 14.3, 16.7, 19.1, 21.1, 23.1, 25.3, 27.5, 29.7, 31.8, 33.8, 35.9 };
            ft = new[] { 0.91, 1.10, 1.27, 1.43, 1.57, 1.71, 1.80, 1.89, 1.96, 2.04, 2.09, 2.14, 2.18, 2.22 };
            Ec = new[] { 2.20e4, 2.55e4, 2.80e4, 3.00e4, 3.15e4, 3.25e4, 3.35e4, 3.45e4, 3.55e4, 3.60e4, 3.65e4, 3.70e4, 3.75e4, 3.80e4 };
            fck = new[] { 10.0, 13.4, 16.7, 20.1, 23.4, 26.8, 29.6, 32.4, 35.5, 38.5, 41.5, 44.5, 47.4, 50.2 };
            ftk = new[] { 1.27, 1.54, 1.78, 2.01, 2.20, 2.39, 2.51, 2.64, 2.74, 2.85, 2.93, 2.99, 3.05, 3.11 };
        }
        /// <summary>
        /// 等级 "C40" 等的序号 n1；不在表内时抛出 ArgumentException
        /// </summary>
        private int xuhao(string cx)
        {
            int g;
            // Accepts only an upper-case C followed by an integer multiple of 5 in 15..80; "c40",
            // "C42" or "C85" throw ArgumentException. The index is also stored in n1.
            if (cx == null || cx.Length < 2 || cx[0] != 'C' || !int.TryParse(cx.Substring(1), out g) || g % 5 != 0 || g < 15 || g > 80)
                throw new ArgumentException("混凝土等级 " + cx + " 不在 C15～C80 之内");
            return n1 = (g - 15) / 5;
        }
        public void readfcft(string cx, out double fcc, out double ftt, out double ecc, out double fcck)
        {
            int i = xuhao(cx);
            fcc = fc[i]; ftt = ft[i]; ecc = Ec[i]; fcck = fck[i];
        }
        public double readfck(string cx) { return fck[xuhao(cx)]; }
        public double readftk(string cx) { return ftk[xuhao(cx)]; }
    }
    /// <summary>
    /// 铁路钢筋混凝土信息
    /// </summary>
    public class Dgangj
    {
        public SteelType[] gxxx;
        public double[] fy;
        public double[] ft;
        public double[] Es;
        public double[] fyp;
        public int num;
        public int n1;
        public Dgangj()
        {
            //GB 50010 表 4.2.3、4.2.5：fy、fy'、Es、标准值 fyk（存于 ft），MPa
            num = 4;
            // Four grades in the order HPB300, HRB335, HRB400, HRB500; HRB400 gives fy 360, fy'
            // 360, Es 2.0e5 and characteristic 400 MPa.
            fy = new double[] { 270, 300, 360, 435 };
            fyp = new double[] { 270, 300, 360, 410 };
            Es = new double[] { 2.1e5, 2.0e5, 2.0e5, 2.0e5 };
            ft = new double[] { 300, 335, 400, 500 };
        }
        public void readfyfyp(string cx, out double fy1, out double fyp1, out double es1, out double ft1)
        {
            // Exact, case-sensitive name match; the index is also kept in n1.
            n1 = Array.IndexOf(new[] { "HPB300", "HRB335", "HRB400", "HRB500" }, cx);
            if (n1 < 0) throw new ArgumentException("钢筋等级 " + cx + " 无效");
            fy1 = fy[n1]; fyp1 = fyp[n1]; es1 = Es[n1]; ft1 = ft[n1];
        }
    }
}
