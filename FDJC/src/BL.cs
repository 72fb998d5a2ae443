/*
 * Holds program-wide settings and state in public static fields of BL, most of them strings with
 * text defaults, which any code can read and overwrite. BL.ToStringArray copies a DataGridView
 * into a string grid. ReadStr splits a text line into fields and can warn when a token read
 * differs from the expected one. Resources builds one ResourceManager for the assembly's embedded
 * resources, caches it, and lets a culture be set.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
namespace FDJC
{
    class BL
    {
        /// <summary>
        /// Directory of the current work, ending in a backslash. _CAD成图 in pub_lic sets it from the
        /// first drawing path; it stays null until something assigns it.
        /// </summary>
        static public string CurrentWorkPath;

        static public string CurrentFileName = "";


        /// <summary>
        /// Returns a rows-by-columns array of cell values taken through ToString; with
        /// includeColumnText an extra first row holds the header texts. A null cell is first set to
        /// "1.0" in the grid itself, so calling this changes the grid. Example: 3 grid rows, the
        /// last being the new-entry row, 2 columns, headers on: rowCount goes 3, then 2, then 3,
        /// row 0 gets the headers, and grid rows 0 and 1 fill table rows 1 and 2.
        /// </summary>
        public static string[,] ToStringArray(DataGridView dataGridView, bool includeColumnText)
        {
            string[,] table = null;

            int rowCount = dataGridView.Rows.Count;
            int columnCount = dataGridView.Columns.Count;

            // The blank new-entry row an editable grid shows at the bottom holds no data, so it is
            // skipped; the rowCount > 0 check avoids indexing an empty grid.
            if (rowCount > 0 && dataGridView.Rows[rowCount - 1].IsNewRow)
                rowCount--;

            int i = 0;

            if (includeColumnText)
            {
                rowCount++;

                table = new string[rowCount, columnCount];

                for (i = 0; i < columnCount; i++)
                    table[0, i] = dataGridView.Columns[i].HeaderText;

                // From here i indexes table rows, starting after the header row, while countrow
                // walks grid rows from 0.
                i = 1;
            }
            else
                table = new string[rowCount, columnCount];


            int countrow = 0;
            // Without headers i and countrow move together; with headers i stays one ahead, so the
            // loop ends after the last data row.
            while (i < rowCount)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    if (dataGridView.Rows[countrow].Cells[j].Value == null)
                    {
                        dataGridView.Rows[countrow].Cells[j].Value = "1.0";
                    }
                    table[i, j] = dataGridView.Rows[countrow].Cells[j].Value.ToString();
                }
                i++;
                countrow++;
            }
            return table;
        }
        /// <summary>
        /// The fields below are defaults for settings and results that other code overwrites;
        /// numbers are kept as text, so readers must parse them, and every change is seen by all
        /// later readers.
        /// </summary>
        public static string V_TFOD ="风电基础设计软件(V1.0)";
        public static string CADCT = "2004";
        public static string V_TFD =" V1.0";
        public static string BoltName = "";
        public static string jsht = "计算";
        public static string V_SPF = "V3.0";
        public static string DATATYPE = "新格式";
        public static string WORKNAME = "";
        public static string DEDR = "";
        public static string YHyorn = "取消";
        public static string jctypecad = "";
        public static string jctypebcad = "";
        public static string jctypelcad = "";
        public static string jctypedat = "";
        /// <summary>
        /// These names are joined to ProgramPath by plain concatenation; D_setname is the settings
        /// file that _CAD成图 reads line by line.
        /// </summary>
        public static string D_setname = "D_set.txt";
        public static string D_smname = "D_NameSm2020.txt";
        public static string D_Boltname = "D_Bolt2020.txt";
        public static string zylname = "C_Zname2020.txt";
        public static string dzname = "C_dzpath2020.txt";
        public static bool DATopen = false;
        public static bool CADopen = false;
        public static string DAT_CAD = "";
        public static string jctype_old = "";
        public static string TYPENAME="";
        public static string LabelSm = "";
        public static string yhys = "";
        public static string laya = "";
        public static string dxs = "";
        public static string xwc = "";
        public static string cs = "";
        public static string trlx = "";
        public static string trlx_zdy = "";
        public static string tzd = "";
        public static string sbj = "";
        public static string trlx_xyzdy = "";
        public static string trlx_xy = "";
        public static string kdxs = "";
        public static string sdxs = "";
        public static string nmcj = "";
        public static string cylxs = "";
        public static string ltxz = "";
        public static string DUIDA = "";
        public static string ttlx = "1";
        public static string Czlxzxs = "1";
        public static string Tzdsbj = "1";
        public static string jcfjfxxs = "1"; //基础杆塔系数
  

        public static string Tusjz = "C20";
        public static string Gjqdsj = "HRB400";
        public static string Djlsqdsjz = "Q235";
        public static string czlxsh = "1";//以下为桩号
        public static string Dxlsqdsj = "6.8";
        public static string Gcqdsj = "Q345";
        public static string Kbttjqm = "1";
        public static string Sphzxs = "1";//水平荷载系数
        public static string PileM = "0";//沉降计算
        /// <summary>
        /// Must end with Path.DirectorySeparatorChar (a backslash on Windows), because file names are appended to it directly.
        /// </summary>
        public static string ProgramPath = "C:\\TLSD_PT\\program\\";
        public static string Mfile = "新建文件";
        public static string JSSfile = "";
        public static string[,] Tu_HoudRongz = new string[6, 2];
        public static string[,] Tj_TaikTaig = new string[20, 2];
        public static string[,] Gk_HcZhengmCem = new string[6, 3];
        public static string[,] YHFW = new string[6, 3];
        public static string[] Tu_Hou = new string[10];
        public static string[] Tu_Rz = new string[10];
        public static string[] Tj_K = new string[10];
        public static string[] Tj_G = new string[10];
        public static int BOLT_N = 18;
        public static int CTBH = 0;

        public static string ZZJ_KLQD = "0";
        public static string ZGJ_KLQD = "0";
        public static string ZUZJ_KLQD = "0";
        public static string ZUGJ_KLQD = "0";
        public static string LZJ_KLQD = "0";
        public static string LGJ_KLQD = "0";
        public static string CTZJ_KLQD = "0";
        

 

        public static string HTllgjzs = "2";
        public static string Zfxxs = "0";
        public static string Hntky = "0";
        public static string Hntkl = "0";
        public static string Hnttxml = "0";
        public static string Dskl = "0";
        public static string[] boltzj = new string[30];
        public static int boltn = 0;
        public static string SAVE_QUIT = "确定";
        public static int Mdqs_N = 0;//模底截面数量
        public static int CTZBZ_N = 0;//塔头转备注数量
        public static int TU_N_kzjc = 0;//塔脚控制截面数量
        public static int TU_N_ctzjc = 0;//塔脚坐标处截面数量
        public static string[,] Tu_cs = new string[20, 10];//组合内力参数方案数据
        public static double T_Max = 1000;
    }
    /// <summary>
    /// The result array is replaced on each DealString call, so the 40-element initial array exists
    /// only before the first call.
    /// </summary>
    public class ReadStr
    {
        public string[] result = new string[40];
        /// <summary>
        /// Trims the line, turns each whitespace run into one comma, splits on commas and returns
        /// the field count. Existing commas also split: "1, 2" becomes "1,,2" and gives three
        /// fields with an empty middle one; an empty line gives one empty field; a null line
        /// throws.
        /// </summary>
        public int DealString(string str)		//根据分隔符号对字符串进行分割
        {
            string tempStr = System.Text.RegularExpressions.Regex.Replace(str.Trim(), @"\s+", @",");
            result = tempStr.Split(',');
            return result.Length;
        }
        /// <summary>
        /// On a mismatch this only shows a warning naming the expected token; the caller gets no
        /// signal and carries on either way.
        /// </summary>
        public void DatCheck(string read, string str)
        {
            if (read != str)
            {
                MessageBox.Show(str + " 以前的数据不对！", "基础绘图程序");
                return;
            }
        }
    }
}
namespace FDJC.Properties
{
    // 此类由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            // Built on first access for the resource set named after this class, then reused.
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FDJC.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            // Null until assigned; a null culture makes ResourceManager lookups use the thread's
            // current UI culture.
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
