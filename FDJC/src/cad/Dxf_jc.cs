/*
 * Reads a foundation .cad text file line by line, collects the reinforcement description lines
 * into a table, and parses the main dimensions. It then draws a section, a plan, the table and a
 * title block into a .dxf with the same name. Dxf文件 buffers entity groups in memory and adds the
 * header only in 保存, so every drawing call must come before 保存. 绘图 records the current section
 * name in 段 so that any parse failure names that section.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using FDJC;

namespace cad
{
    /// <summary>
    /// 写R12格式的ASCII DXF，只用LINE、CIRCLE、TEXT三种图元。坐标和半径按米给出，按1:100换成图上
    /// 毫米（1米 = 10）；字高按图上毫米给出。文件用GB2312写，_CAD成图也按GB2312读它找图幅标记。
    /// </summary>
    internal class Dxf文件
    {
        /// <summary>
        /// Only coordinates and radii are multiplied by this; text heights in 文字 are passed through
        /// unchanged.
        /// </summary>
        const double 比例 = 10;
        /// <summary>
        /// After 保存 the buffer holds the complete file ending in EOF, so entities added later would
        /// fall after EOF.
        /// </summary>
        StringBuilder sb = new StringBuilder();

        // 数值不用指数写法，保留六位小数
        void 组(int code, object v)
        {
            // The code is right-aligned in three characters, for example 8 becomes "  8". A double
            // is written in invariant culture with at most six decimals, for example 1/3 becomes
            // 0.333333. Other values use their default text.
            sb.Append(code.ToString().PadLeft(3)).Append("\r\n").Append(v is double x ? x.ToString("0.######", CultureInfo.InvariantCulture) : v).Append("\r\n");
        }

        /// <summary>
        /// n shifts the group codes: 0 gives 10/20/30 for a start or insertion point, 1 gives
        /// 11/21/31 for a line end. z is always 0.
        /// </summary>
        void 点(int n, double x, double y)
        {
            组(10 + n, x * 比例);
            组(20 + n, y * 比例);
            组(30 + n, 0.0);
        }

        internal void 线(double x1, double y1, double x2, double y2)
        {
            组(0, "LINE"); 组(8, "0"); 点(0, x1, y1); 点(1, x2, y2);
        }

        internal void 圆(double x, double y, double r)
        {
            // The radius is scaled like the coordinates. For example r = 2.5 m is written as 25.
            组(0, "CIRCLE"); 组(8, "0"); 点(0, x, y); 组(40, r * 比例);
        }

        internal void 文字(double x, double y, double h, string s)
        {
            组(0, "TEXT"); 组(8, "0"); 点(0, x, y); 组(40, h); 组(1, s);
        }

        internal void 保存(string fileName)
        {
            // The entities are taken out and the buffer is cleared, so the HEADER section can be
            // written before ENTITIES, as DXF requires. The entities are then appended back.
            string 图元 = sb.ToString();
            sb.Clear();
            组(0, "SECTION"); 组(2, "HEADER");
            // AC1009 is the R12 version code. ANSI_936 matches the GB2312 encoding used for the
            // write.
            组(9, "$ACADVER"); 组(1, "AC1009");
            组(9, "$DWGCODEPAGE"); 组(3, "ANSI_936");
            组(0, "ENDSEC");
            组(0, "SECTION"); 组(2, "ENTITIES");
            sb.Append(图元);
            组(0, "ENDSEC"); 组(0, "EOF");
            File.WriteAllText(fileName, sb.ToString(), Encoding.GetEncoding("GB2312"));
        }
    }

    /// <summary>
    /// 605与606共用的基础绘图：按_打开CAD的行序读.cad（含v202302格式的行），在同名.dxf中画剖面、
    /// 平面、钢筋表和图签。606在SIZE段多读桩的各行，多画桩位和桩钢筋。读不通的文件抛出异常，
    /// 消息中写明出错的段（TYPE、DESI、SIZE、BOLT）。
    /// </summary>
    internal static class 风电基础图
    {
        internal static void 绘图(string jctype, string fileName)
        {
            // The return value of DealString is used as the field count, and the fields are taken
            // from rd.result.
            ReadStr rd = new ReadStr();
            List<string> 表 = new List<string>();
            List<double[]> 桩圈 = new List<double[]>();
            string 段 = "TYPE", laststr;
            string[] s, 尺寸1, 尺寸2;
            double 桩径 = 0, 内圈, 外圈, r1, R, H1, H2, H3, H4;
            int n;
            StreamReader sr = new StreamReader(fileName, Encoding.UTF8);
            // Each call consumes exactly one line. Calls whose result is ignored are how unused
            // lines are skipped, so the number of calls must match the file layout.
            Func<string[]> 行 = () => { rd.DealString(sr.ReadLine()); return rd.result; };
            try
            {
                if (行()[0] != "TYPE")
                {
                    throw new FormatException();
                }
                // When the second TYPE line has three fields, the third is the format marker.
                // Otherwise the file is handled as V2022.
                n = rd.DealString(sr.ReadLine());
                laststr = n == 3 ? rd.result[2] : "V2022";

                段 = "DESI";
                行();
                行();
                表.Add("钢筋表");
                // Each line prints as field 0, Φ plus field 1, then field 2 with 根. For example "A
                // 25 120" gives "底板下部径向钢筋1 A Φ25 120根".
                foreach (string m in new[] { "底板下部径向钢筋1", "底板下部径向钢筋2", "底板上部径向钢筋1", "底板上部径向钢筋2" })
                {
                    s = 行();
                    表.Add(m + " " + s[0] + " Φ" + s[1] + " " + s[2] + "根");
                }
                // 只有11个字段且标志为"0"时才有起始半径，同_打开CAD
                n = rd.DealString(sr.ReadLine());
                s = rd.result;
                表.Add("底板环向钢筋1 " + 环向(s) + (n == 11 && s[10] == "0" ? " 起始半径" + s[9] : ""));
                表.Add("底板环向钢筋2 " + 环向(行()));
                s = 行();
                表.Add("底板边缘环向钢筋 " + s[0] + " Φ" + s[1] + " " + s[2] + "根");
                s = 行();
                // "zd" means no ring lines follow. Otherwise s[1] is the number of ring lines read
                // below, and any other count would misalign every later read.
                if (s[0] == "zd")
                {
                    表.Add("马凳钢筋 " + s[2] + " Φ" + s[3] + " 自动布置");
                }
                else
                {
                    n = Convert.ToInt32(s[1]);
                    表.Add("马凳钢筋 " + s[2] + " Φ" + s[3] + " " + n + "圈");
                    for (int i = 0; i < n; i++)
                    {
                        s = 行();
                        表.Add("  第" + (i + 1) + "圈 半径" + s[0] + "m 间距" + s[1] + "m " + s[2] + "根");
                    }
                }
                s = 行();
                // The line is consumed whether or not the flag is "1".
                if (s[0] == "1")
                {
                    表.Add("马凳环向钢筋 " + s[1] + " Φ" + s[2] + "@" + s[3]);
                }
                行();
                s = 行();
                表.Add("台柱外侧钢筋 " + s[0] + " Φ" + s[1] + "@" + s[2] + "/" + s[3]);
                s = 行();
                表.Add("台柱内侧钢筋 " + s[0] + " Φ" + s[1] + " 上部@" + s[2] + "×" + s[3] + " 下部@" + s[4] + "×" + s[5] + " 中部@" + s[6] + " 锚栓处@" + s[7]);
                s = 行();
                表.Add("斜面环向钢筋 " + s[0] + " Φ" + s[1] + "@" + s[2]);
                s = 行();
                表.Add("台柱竖向钢筋 " + s[0] + " Φ" + s[1] + "/Φ" + s[2] + " 宽" + s[3]);
                // 旧文件的拉结筋行只有一个直径，钢筋网片行只有一个直径且间距为200，同_打开CAD
                n = rd.DealString(sr.ReadLine());
                s = rd.result;
                表.Add("台柱拉结筋 " + s[0] + " Φ" + s[1] + "/Φ" + (n == 3 ? s[2] : s[1]));
                n = rd.DealString(sr.ReadLine());
                s = rd.result;
                // For example, 5 fields "A 10 12 14 150" give "钢筋网片 A Φ10/Φ12/Φ14@150". Two fields
                // "A 10" give "钢筋网片 A Φ10@200".
                表.Add("钢筋网片 " + s[0] + (n == 5 ? " Φ" + s[1] + "/Φ" + s[2] + "/Φ" + s[3] + "@" + s[4] : " Φ" + s[1] + "@200"));
                // This line is read in every format. Only v202302 checks s[1], where "1" means two
                // more lines follow.
                s = 行();
                if (laststr == "v202302")
                {
                    if (s[1] == "1")
                    {
                        s = 行();
                        表.Add("台柱中间竖向钢筋 " + s[0] + " Φ" + s[1] + " 半径" + s[2] + " @" + s[3] + " " + s[4] + "根");
                        s = 行();
                        表.Add("台柱中间环向钢筋 " + s[0] + " Φ" + s[1] + " 上部Φ" + s[2] + "×" + s[4] + " 下部Φ" + s[3] + "×" + s[5]);
                    }
                    s = 行();
                    if (s[1] == "1")
                    {
                        表.Add("高强灌浆环向钢筋 " + s[0] + " Φ" + s[2]);
                    }
                }
                行();

                段 = "SIZE";
                // The first SIZE line is skipped. Next come the radii (r1, then R), then the
                // heights in the file order H3, H2, H1, H4.
                行();
                尺寸1 = 行();
                r1 = double.Parse(尺寸1[0]);
                R = double.Parse(尺寸1[1]);
                尺寸2 = 行();
                H3 = double.Parse(尺寸2[0]);
                H2 = double.Parse(尺寸2[1]);
                H1 = double.Parse(尺寸2[2]);
                H4 = double.Parse(尺寸2[3]);
                if (jctype == "606")
                {
                    // Only 606 files contain the pile lines. For other types, 桩圈 stays empty and
                    // 桩径 stays 0.
                    s = 行();
                    n = Convert.ToInt32(s[0]);
                    桩径 = double.Parse(s[2]);
                    表.Add("桩 " + s[1] + " 桩径" + s[2] + "m 桩埋深" + s[3] + "m " + n + "圈");
                    for (int i = 0; i < n; i++)
                    {
                        s = 行();
                        // The count is stored as a double so that one array holds the radius,
                        // count and start angle. int.Parse rejects a non-integer count, which
                        // becomes a SIZE error.
                        桩圈.Add(new[] { double.Parse(s[0]), int.Parse(s[1]), double.Parse(s[2]) });
                        表.Add("  第" + (i + 1) + "圈 半径" + s[0] + "m " + s[1] + "根 起始角" + s[2] + "°");
                    }
                    s = 行();
                    表.Add("桩主筋 " + s[0] + " Φ" + s[2] + " " + s[1] + "根 保护层" + s[3] + "mm");
                }

                段 = "BOLT";
                行();
                s = 行();
                表.Add("锚栓 M" + s[2] + " " + s[0] + "级 " + s[3] + "圈 每圈" + s[1] + "根");
                s = 行();
                // The file gives ring diameters in millimetres, and the drawing uses metres and
                // radii. For example 5000 becomes 5.0, which is drawn as a circle of radius 2.5.
                内圈 = double.Parse(s[0]) / 1000;
                外圈 = double.Parse(s[1]) / 1000;
                表.Add("锚栓圈直径 内" + s[0] + " 外" + s[1]);
                s = 行();
                表.Add("上锚板 内径" + s[0] + " 外径" + s[1] + " 厚" + s[3]);
                s = 行();
                表.Add("下锚板 内径" + s[0] + " 外径" + s[1] + " 厚" + s[3]);
                // Three BOLT lines are skipped unread to reach the grout line.
                行();
                行();
                行();
                s = 行();
                // Files without the v202302 marker have no position field, so 内嵌 is printed for
                // them.
                表.Add("高强灌浆层 厚" + s[1] + " " + (laststr == "v202302" ? s[2] : "内嵌"));
            }
            catch (Exception)
            {
                // Any failure, such as a bad number, too few fields or a missing line, is replaced
                // by this message, which names only the file and the section.
                throw new Exception("基础文件 " + fileName + " 中" + 段 + "数据有误，请核对");
            }
            finally
            {
                // The reader is closed on success and on failure.
                sr.Close();
            }

            // Ht is the column top. cx places the plan centre 2R+4 m to the right. For example,
            // with R = 10 the plan spans 14 to 34, clear of the section's ground lines, which end
            // at 12.
            double Ht = H1 + H2 + H3, cx = 2 * R + 4;
            Dxf文件 d = new Dxf文件();

            // 剖面：底板底面中心为原点，地面线在埋深H4处
            d.线(-R, 0, R, 0);
            d.线(-r1, Ht, r1, Ht);
            // f = -1 and 1 draw the two mirrored halves of the section.
            foreach (int f in new[] { -1, 1 })
            {
                d.线(f * R, 0, f * R, H1);
                // This slope runs from the slab edge R at height H1 to the column face r1 at
                // H1+H2.
                d.线(f * R, H1, f * r1, H1 + H2);
                d.线(f * r1, H1 + H2, f * r1, Ht);
                // The ground line runs from the column face out to R+2 at height H4.
                d.线(f * r1, H4, f * (R + 2), H4);
            }
            // Dimension labels use the file's raw strings, so they show numbers exactly as written
            // in the file.
            d.文字(R / 2, -0.8, 3.5, "R=" + 尺寸1[1]);
            d.文字(0, Ht + 0.4, 3.5, "r1=" + 尺寸1[0]);
            d.文字(R + 0.3, H1 / 2, 3.5, "H1=" + 尺寸2[2]);
            d.文字(R + 0.3, H1 + H2 / 2, 3.5, "H2=" + 尺寸2[1]);
            d.文字(R + 0.3, H1 + H2 + H3 / 2, 3.5, "H3=" + 尺寸2[0]);
            d.文字(-R - 2, H4 + 0.2, 3.5, "H4=" + 尺寸2[3]);
            d.文字(-1, -2, 5, "剖面图");

            // 平面：底板、台柱和锚栓圈；606加桩位，各桩间隔360/n度，同_承台桩布置cad绘图
            d.圆(cx, 0, R);
            d.圆(cx, 0, r1);
            d.圆(cx, 0, 内圈 / 2);
            d.圆(cx, 0, 外圈 / 2);
            foreach (double[] q in 桩圈)
            {
                for (int j = 0; j < (int)q[1]; j++)
                {
                    // For example, a ring with 8 piles and start angle 15 puts piles at 15°, 60°,
                    // 105° and so on. Degrees are converted to radians for Cos and Sin.
                    double a = (q[2] + j * (360.0 / (int)q[1])) * Math.PI / 180.0;
                    d.圆(cx + q[0] * Math.Cos(a), q[0] * Math.Sin(a), 桩径 / 2);
                }
            }
            d.文字(cx - 1, -R - 1.5, 5, "平面图");

            // Table rows start below the plan at -R-3 and step down 0.8 m each, which is 8 mm on
            // the drawing.
            for (int i = 0; i < 表.Count; i++)
            {
                d.文字(-R, -R - 3 - 0.8 * i, 3.5, 表[i]);
            }

            // 图签：基础类型与D_NameSm2020.txt中的图幅标记、设计、校核；无此文件时为1号图、空名
            string fsm = BL.ProgramPath + BL.D_smname;
            // Missing lines fall back individually: no first line gives 1号图, and no second or
            // third line gives an empty name.
            string[] sm = File.Exists(fsm) ? File.ReadAllLines(fsm, Encoding.UTF8) : new string[0];
            d.文字(cx, -R - 3, 5, jctype == "606" ? "风电承台桩基础" : "风电扩展基础");
            d.文字(cx, -R - 4, 3.5, sm.Length > 0 ? sm[0] : "1号图");
            d.文字(cx, -R - 4.8, 3.5, "设计 " + (sm.Length > 1 ? sm[1] : ""));
            d.文字(cx, -R - 5.6, 3.5, "校核 " + (sm.Length > 2 ? sm[2] : ""));
            // The .dxf is written beside the input with the same name, replacing any existing
            // file.
            d.保存(Path.ChangeExtension(fileName, ".dxf"));
        }

        /// <summary>
        /// At least nine fields are required. A shorter line throws, and 绘图 reports that as a DESI
        /// error.
        /// </summary>
        static string 环向(string[] s)
        {
            return s[0] + " Φ" + s[1] + "@" + s[2] + " 宽" + s[3] + " Φ" + s[4] + "@" + s[5] + " 宽" + s[6] + " Φ" + s[7] + "@" + s[8];
        }
    }
}
