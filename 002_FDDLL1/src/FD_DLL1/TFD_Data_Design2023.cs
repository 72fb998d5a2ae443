namespace FD_DLL1
{
    /// <summary>
    /// 数据整理类
    /// </summary>
    public class data_shuju1
    {
        /// <summary>
        /// hezai is rectangular: every load row has the same number of columns, so rows cannot
        /// differ in length.
        /// </summary>
        public double[,] hezai;
        /// <summary>
        /// gkm is a separate int and does not follow the length of gongk_name; keep the two in step
        /// when either changes.
        /// </summary>
        public string[] gongk_name;
        public int gkm;
        /// <summary>
        /// Array and object fields start as null, so cSsoilLayers and cSoil must be assigned before
        /// anything reads them.
        /// </summary>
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
        public string banbenH;
        public CSoil csoil;
        public data_shuju1 mydata;
        public Load_Force fli;
        public DrawInputData DrawD;
        /// <summary>
        /// is_iteration is a plain field, separate from the Iteration property declared further
        /// down; writing one leaves the other unchanged.
        /// </summary>
        public bool is_iteration;        /// <summary>
        /// 运行结果正确性判断
        /// </summary>
        public bool res;
        /// <summary>
        /// 工程规范
        ///  按0/1/2/3/4/5/6/7的定义   1建筑规范 2高铁规范 3公路规范 4 铁路规范05 5陕西规范 5铁路11 6上海地标 7江苏省标
        /// </summary>
        public int gongshi;

        /// <summary>
        /// Pkind is static, so one value is shared by every TFD_605 instance in the process; each
        /// calculation sees whatever value was set last.
        /// </summary>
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
        /// <summary>
        /// Each _B field pairs by name with the unsuffixed field above (Nmax_B with Nmax, and so
        /// on); a new load component needs a field in both groups.
        /// </summary>
        public double Tmax_B;
        public double Nx_B;
        public double Ny_B;
        public double Tx_B;
        public double Ty_B;
        /// <summary>
        /// 输入qu1qu2;原始计算结果
        /// </summary>
        public double fak;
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
        /// filep is null until assigned; through FileSet, callers can only read the file names, not
        /// set them.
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
        public double MH;
        /// <summary>
        /// e-fa数据
        /// </summary>
        public double[] fd_e;
        /// <summary>
        /// None of these arrays has a fixed length at declaration; each one is null until code
        /// assigns it.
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
        /// <summary>
        /// Only the reinforcement group has an A array; the base, _b and _CQ groups stop at kesi.
        /// </summary>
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
        /// <summary>
        /// This line declares two arrays, P0k and Psi_s; moving or deleting it affects both.
        /// </summary>
        public double[] P0k; public double[] Psi_s;
        public double[] S_p;
        public double[] S_pcj;
        public int zn;
        /// <summary>
        /// 新的 灌注桩计算结果
        /// </summary>
        public double[,] s_12;
        /// <summary>
        /// Zn_12 holds ints, while the other arrays in this group hold doubles.
        /// </summary>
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
        /// As_down here is a scalar, while FD_pj_data.As_down is a double[,]; they are different
        /// members with no link between them.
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
        public double ffc;
        public double pcf;
        /// <summary>
        /// ftt
        /// </summary>
        public double fft;
        public double fft_06;
        public double dlta_ffy;
        public double dlta_fsi;
        public double fsimin;
        public double fsimax;
        public double h0i;
        /// <summary>
        /// fVfmax
        /// </summary>
        public double Vfmax;
        public double taof;
        public double pz0;
        /// <summary>
        /// Ms_D--嵌岩桩顶的配筋
        /// </summary>
        public double Ms_D;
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
        /// <summary>
        /// Stress groups exist for suffixes 1, 2 and 4 only, each with an Omax array, an Of scalar
        /// and an Omin array; there is no group 3.
        /// </summary>
        public double[] Omax1;
        public double Of1;
        public double betaL1;
        /// <summary>
        /// Al-支垫面积
        /// Ab-计算底面积 Ab/Al的求解
        /// </summary>
        public double Al;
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
        /// Fl follows the same 1, 2, 4 numbering as the stress groups above.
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
        /// <summary>
        /// Acor2 and Acor4 are private, while Bcor2 and Bcor4 are public; outside code can read
        /// only the B values.
        /// </summary>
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
        public double TZ_N;
        public double TZ_P0;
        public double TZ_H;
        /// <summary>
        /// M_jia and N_jia are private working values, not visible outside TFD_605.
        /// </summary>
        private double M_jia;
        private double N_jia;
        public double TZ_N_N;
        public double TZ_area;
        public double TZ_I;
        public double TZ_SigmaC;
        public double TZ_SigmaT;
        public double TZ_e0;
        /// <summary>
        /// dB_Liefeng is of the nested type TFD_605.DB_liefeng and stays null until assigned.
        /// </summary>
        public DB_liefeng dB_Liefeng;
        public double dib_LF_Mdh;
        /// <summary>
        /// 裂缝计算 计算方法 1=TB  2=MJ  3 CN  4GUJ   5IV
        /// </summary>
        public int db_lief_method;
        /// <summary>
        /// This is an auto-property with its own hidden backing field; it does not read or write
        /// is_iteration.
        /// </summary>
        public bool Iteration { get; set; }

        /// <summary>
        /// This instance method has the same signature as the static Common.stringSplit. An
        /// unqualified call to stringSplit inside TFD_605 binds to this one; use Common.stringSplit
        /// to reach the other.
        /// </summary>
        public string[] stringSplit(string gg) { return null; }

        /// <summary>
        /// quuzh is static, so it can be called as TFD_605.quuzh without an instance and cannot
        /// read instance fields.
        /// </summary>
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
        /// 计算前的预处理工作
        ///   包括荷载，e,fa数据
        /// </summary>
        public void pre_treat() { }
        /// <summary>
        /// 计算VF
        /// </summary>
        public void jisuan_VF() { }
        /// <summary>
        /// 主函数
        /// </summary>
        /// <param name="outfilename">输出文件名</param>
        /// <returns></returns>
        public string FD605_Main_calculation(string outfilename) { return null; }
        /// <summary>
        /// 计算桩基础水平承载力
        /// </summary>
        public void jisuan_hz_Qingf() { }
        /// <summary>
        /// 计算桩的竖向承载力
        /// 计算时按《C99铁路 6.2.8/6.2.12》
        /// 桩身fq1/fq2 自重Ssw #桩尖处的η%#
        /// 竖向承载力的计算必须保证：桩侧面的摩擦承载力的 1/2、桩尖支撑力的必须大于桩自重，否则容易漏掉
        /// 《05铁路 4.1.5/4.1.6/4.1.13》
        /// 《05铁路 (3.3.6 - 1/2)》
        /// </summary>
        public void jis_ftz() { }
        /// <summary>
        /// 计算沉降
        /// 《05铁路 4.1.11条》
        /// 这里忽略承台与土体的作用 
        /// 尚没考虑监测墩
        /// </summary>
        public void js_DJCZL() { }
        /// <summary>
        /// 桩身裂缝宽度计算
        /// 公路建筑桥规 4.2.8
        /// 公路 5.3 列车竖向静活载
        /// 公路 5.4 列车水平静活载
        /// </summary>
        public void js_QF_HY() { }
        /// <summary>
        /// 桩顶侧移
        /// </summary>
        public void jisuan_cj_bianxing() { }
        /// <summary>
        /// 桩截面抗剪
        /// 抗剪距离使用情况
        /// 《国铁混规 5.2.23-2》
        /// </summary>
        public void jisuan_qingxie() { }
        /// <summary>
        /// The parameter fak hides the field fak. Inside this method the bare name means the
        /// argument; use this.fak for the field.
        /// </summary>
        public double jis_psi_s(double p0, double fak) { return 0; }
        /// <summary>
        /// 试桩计算
        /// </summary>
        public void jisuan_pi_lao() { }
        /// <summary>
        /// 抗撞击计算
        /// 建规 4
        /// 国铁 4.6
        /// </summary>
        public void jisuan_Maos() { }
        /// <summary>
        /// 进行桩的局部承压计算
        ///  《建规 10.2.8/10.2.9》
        /// </summary>
        public void jisuan_Jubuya() { }
        /// <summary>
        /// 打印抗撞击计算结果文件
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_Maos(string outfilename) { }
        /// <summary>
        /// 打印局部承压计算结果文件
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_Jubu(string outfilename) { } 
        /// <summary>
        /// 桩计算结果
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_fd_js(string outfilename) { }
        /// <summary>
        /// 配筋信息&amp;计算结果
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_js(string outfilename) { }
        /// <summary>
        /// js时进行空间建模的调用数据
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_end(string outfilename) { }
        /// <summary>
        /// 打印 抗剪斜截面fdcj.txt
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_fd_cjqx(string outfilename) { }
        /// <summary>
        /// 打印裂缝fcc.txt 
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_e_fa(string outfilename) { }
        /// <summary>
        /// 打印不同工况下的内力表
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_force(string outfilename) { }
        /// <summary>
        /// 裂缝/试桩结果
        /// </summary>
        /// <param name="outfilename"></param>
        public void print_fd_LF_JQ_CQ(string outfilename) { }
        public void print_fd_pilao(string outfilename) { }
        public void print_zzhu_yansuan(string outfilename) { }
        /// <summary>
        /// internal: unlike the surrounding public methods, this one is callable only from inside
        /// this assembly.
        /// </summary>
        internal void FD_Strength_Configuration(bool youh) { }
        /// <summary>
        /// 按《C99铁路 6.2/6.5.2》和《建规  8.5.2》计算桩基础竖向承载力
        /// </summary>
        public void FD_taizhu() { }
        /// <summary>
        /// 《05铁路 4.1.16》
        /// </summary>
        public void FD_DB_pj() { }
        /// <summary>
        /// 桩计算
        /// </summary>
        public void FD_DB_Liefeng(int method) { }
        /// <summary>
        /// 归纳 桩计算结果
        /// </summary>
        public void FD_DB_jianQie() { }
        /// <summary>
        /// 空间建模需要的文件
        /// </summary>
        /// <param name="outfilename"></param>
        public void Out_605_DrawFile(string outfilename) { }
        /// <summary>
        /// 关于裂缝计算的数据
        /// </summary>
        public class FD_pj_data
        {
            /// <summary>
            /// FD_pj_data is nested, so outside code names it TFD_605.FD_pj_data. It holds no
            /// reference to an outer TFD_605 and cannot see that instance's fields.
            /// </summary>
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
            /// <summary>
            /// alphas, kesi and As_down are two-dimensional, while As_up, As_to and As_1g are
            /// one-dimensional.
            /// </summary>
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
            /// <summary>
            /// DB_liefeng declares Mdh_up, Mr_up and M_h_up under the same names; the two sets are
            /// separate and must be copied explicitly to match.
            /// </summary>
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
            /// DB_liefeng is nested in the same way as FD_pj_data and likewise has no access to an
            /// outer TFD_605's fields.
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
            /// JQ_V, JQ_Pkmax and JQ_gk_name are separate arrays; nothing here forces them to the
            /// same length.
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
        /// <summary>
        /// PHOO and PHOO_Biao are three-dimensional; the _Biao arrays pair by name with the
        /// unsuffixed ones.
        /// </summary>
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
        /// <summary>
        /// AAI here is independent of TFD_605.AAI; a value set on one does not reach the other.
        /// </summary>
        public double AAI;
        /// <summary>
        /// bb2 is also declared in FDStruct; the two fields are unrelated in storage.
        /// </summary>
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
        /// <summary>
        /// xz is private with no accessor, so only Load_Force's own methods can fill or read it.
        /// </summary>
        private double[] xz;
        public void pa_start_set() { }
        public void pa_Biao_set() { }
        public void pa_XZ_set() { }
        /// <summary>
        /// 计算桩顶荷载
        /// </summary>
        /// <param name="GK"></param>
        /// <param name="zshu"></param>
        public void db_bZ_set(double GK, FDStruct zshu) { }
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
        /// <summary>
        /// Unlike db_SJ_set, this setter takes zvlt in place of GK.
        /// </summary>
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
        /// <summary>
        /// The name properties are get-only and their backing fields are private, so only FileSet's
        /// own code, such as its constructors, can change a file name.
        /// </summary>
        public string SetFileName1
        {
            get
            {
                return setfilename1;
            }
        }
        /// <summary>
        /// The property PileDataFileName and the field PileDataFilename differ only in the case of
        /// one letter; C# treats them as two members.
        /// </summary>
        public string PileDataFileName
        {
            get
            {
                return PileDataFilename;
            }
        }
        /// <summary>
        /// ResultsFilename (property) and resultsFilename (field) likewise differ only in letter
        /// case.
        /// </summary>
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
        public FileSet() { }
        /// <summary>
        /// 文件名
        /// </summary>
        /// <param name="fn"></param>
        public FileSet(string fn) { }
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
        /// <summary>
        /// FD_XS.db_lief_method, TFD_605.db_lief_method and DB_liefeng.LF_method are three separate
        /// ints; setting one does not update the others.
        /// </summary>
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
        /// <summary>
        /// abcd1 to abcd4 return through out parameters, which C# requires to be assigned on every
        /// return, so callers need not initialise the four variables.
        /// </summary>
        public static void abcd2(double ay, out double a2, out double b2, out double c2, out double d2) { a2 = b2 = c2 = d2 = 0; }
        public static void abcd3(double ay, out double a3, out double b3, out double c3, out double d3) { a3 = b3 = c3 = d3 = 0; }
        public static void abcd4(double ay, out double a4, out double b4, out double c4, out double d4) { a4 = b4 = c4 = d4 = 0; }
        public static double minpeijing(double dd) { return 0; }
        /// <summary>
        /// Because Common is a static class, this method is reached only as Common.stringSplit;
        /// from inside TFD_605 the unqualified name selects the instance method instead.
        /// </summary>
        public static string[] stringSplit(string gg) { return null; }
        /// <summary>
        /// N3 is passed separately from WORK; the signature does not tie it to WORK.Length.
        /// MaxValue and MaxPlace are always assigned on return.
        /// </summary>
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
        /// <summary>
        /// FDStruct.gkm is separate from data_shuju1.gkm; each must be set on its own object.
        /// </summary>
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
            return s.Split(c);
        }
        public static double StringToDouble(string s)
        {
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
                R1 = (d1 + d2) / 4;
            }
        }
    }
    /// <summary>
    /// 桩身B633截面上极限承载力==e——B633[i][j]
    /// B633函数使用==fa-e data
    /// </summary>
    public class B633
    {
        /// <summary>
        /// These lookup arrays are private with no accessor, so only B633's own members can fill
        /// them; callers see results only through the public fields below and the out values.
        /// </summary>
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
        public B633() { }
        /// <summary>
        /// 获得 B633 极限承载值 =-tao_1;桩身混凝土相对受压区的高度
        /// </summary>
        /// <param name="eeR">偏心距/桩的半径</param>
        /// <param name="tao_1">e---fa数据</param>
        /// <param name="ks">e---fa数据</param>
        public void chaB633(double eeR, out double tao_1, out double ks) { tao_1 = ks = 0; }
        /// <summary>
        /// 计算扩孔部分的面积
        /// </summary>
        /// <param name="R"></param>
        public void B_area(double R) { }
    }
    /// <summary>
    /// 桩身横截面承受巨大压力==e--fa data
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
        /// <summary>
        /// a and a1 are out parameters and are assigned on every return.
        /// </summary>
        public void cha_K03(double z, double r, out double a, out double a1) { a = a1 = 0; }
    }
    /// <summary>
    /// 桩身横截面承受弯矩 ==e--Mr_Mdh data
    /// </summary>
    public class DK04
    {
        /// <summary>
        /// DK04 keeps its tables private in the same way as DK03; results come back only through
        /// the public fields and the out values of cha_K04.
        /// </summary>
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
        public DK04() { }
        public void cha_K04(double z, double r, out double a1, out double a1p, out double a2, out double a2p) { a1 = a1p = a2 = a2p = 0; }
    }

    /// <summary>
    /// 铁路混凝土信息
    /// </summary>
    public class Dhnt
    {
        /// <summary>
        /// cxx, fc, ft, Ec, fck and ftk are separate arrays. num and n1 are plain ints and do not
        /// follow any array's length.
        /// </summary>
        public ConcreteType[] cxx;
        public double[] fc;
        public double[] ft;
        public double[] Ec;
        public double[] fck;
        public double[] ftk;
        public int num;
        public int n1;
        public Dhnt() { }
        /// <summary>
        /// All four outputs are out parameters, assigned on every return.
        /// </summary>
        public void readfcft(string cx, out double fcc, out double ftt, out double ecc, out double fcck) { fcc = ftt = ecc = fcck = 0; }
        public double readfck(string cx) { return 0; }
        public double readftk(string cx) { return 0; }
    }
    /// <summary>
    /// 铁路钢筋混凝土信息
    /// </summary>
    public class Dgangj
    {
        /// <summary>
        /// Dgangj.ft is unrelated to Dhnt.ft; the two classes keep their own arrays under the same
        /// name.
        /// </summary>
        public SteelType[] gxxx;
        public double[] fy;
        public double[] ft;
        public double[] Es;
        public double[] fyp;
        public int num;
        public int n1;
        public Dgangj() { }
        /// <summary>
        /// All four outputs are out parameters, assigned on every return.
        /// </summary>
        public void readfyfyp(string cx, out double fy1, out double fyp1, out double es1, out double ft1) { fy1 = fyp1 = es1 = ft1 = 0; }
    }
}
