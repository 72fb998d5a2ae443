/*
 * Builds a sheet layout script for a CAD program and launches it. _CAD成图 reads the settings file
 * for a mode flag, the CAD program path and a frame file path, then reads the first drawing as
 * GB2312 text to pick a sheet size, and writes jc.scr into ProgramPath. The script imports the
 * first drawing, inserts each further drawing on a grid five cells wide, labels cells and places a
 * frame in every cell. The CAD program is then started with that script and not waited on; each
 * failure shows a message box and ends the method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
namespace FDJC
{
    public class pub_lic
    {
        /// <summary>
        /// Name holds full drawing paths with Name[0] as the main drawing; an empty array throws at
        /// Name[0], outside any try.
        /// </summary>
        public void _CAD成图(string[] Name)
        {
            string cadPath, M_CAD;
            string xxms = "0";
            System.Diagnostics.ProcessStartInfo prcPsi;
            string TU1 = "", TU2 = "", TU3 = "", TU4 = "", TU2d = "", TU2de = "", TU2deb = "";
            string SCR = "jc";
            string DATstr = "";
            double WX = 900;
            double WY = 650;
            #region 图框文件
            try
            {
                // The settings file is read by line order: line 1 is the mode flag, line 2 is the
                // CAD program path and line 3 is the drawing frame file, which every sheet size
                // uses. Reordering the settings file breaks all three reads.
                StreamReader MyReader = new StreamReader((BL.ProgramPath + BL.D_setname), System.Text.Encoding.UTF8);
                xxms = MyReader.ReadLine();
                cadPath = MyReader.ReadLine();
                TU1 = TU2 = TU3 = TU4 = TU2d = TU2de = TU2deb = MyReader.ReadLine();
                // If the settings file has fewer than three lines, ReadLine returns null and
                // File.Exists(null) is false, so a short file also ends here.
                if (!File.Exists(TU1))
                {
                    System.Windows.Forms.MessageBox.Show("1号图框文件路径不正确，请您在参数维护里重新指定。", "铁塔基础数据文件");
                    MyReader.Close();
                    return;
                }
                MyReader.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }

            #endregion
            #region 文件名称
            M_CAD = Name[0];
            // Keeps the directory part with its trailing backslash; a path without a backslash
            // gives an empty string.
            BL.CurrentWorkPath = Name[0].Substring(0, (Name[0].LastIndexOf("\\")) + 1);
            #endregion
            #region//读取文件
            try
            {
                StreamReader DAT = new StreamReader((M_CAD), System.Text.Encoding.GetEncoding("GB2312"));
                DATstr = DAT.ReadToEnd();
                DAT.Close();
                DAT.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
            #endregion
            #region//选择模板1
            // The first marker found in this order wins. A file naming several sizes gets the
            // earliest branch, not the largest sheet. WX and WY are the cell width and height;
            // a 1号 sheet, or a file with no marker, keeps 900 by 650.
            if (DATstr.LastIndexOf("2号图") != -1)
            {
                TU1 = TU2;
                WX = 650;
                WY = 500;

            }
            else if (DATstr.LastIndexOf("2号加长1/8图") != -1)
            {
                TU1 = TU2d;
                WX = 725;
                WY = 500;
            }
            else if (DATstr.LastIndexOf("2号加长2/8图") != -1)
            {
                TU1 = TU2de;
                WX = 800;
                WY = 500;
            }
            else if (DATstr.LastIndexOf("2号加长4/8图") != -1)
            {
                TU1 = TU2deb;
                WX = 950;
                WY = 500;
            }
            else if (DATstr.LastIndexOf("3号图") != -1)
            {
                TU1 = TU3;
                WX = 500;
                WY = 350;
            }
            else if (DATstr.LastIndexOf("1号图") != -1)
            {
                TU1 = TU1;
            }
            else if (DATstr.LastIndexOf("4号图") != -1)
            {
                TU1 = TU4;
                WX = 300;
                WY = 400;
            }
            else
            {
                TU1 = TU1;
            }

            #endregion
            #region//写SCR文件
            StreamWriter MyWriter = null;
            try
            {
                // The script is written as GB2312 for mode "2" or "3" or a marker in the CAD path,
                // otherwise as UTF-8; a null cadPath throws here and is reported as a script write
                // error.
                if (xxms == "3" || xxms == "2" || cadPath.Contains("ZWCAD"))
                {
                    MyWriter = new StreamWriter((BL.ProgramPath + SCR + ".scr"), false, System.Text.Encoding.GetEncoding("GB2312"));
                }
                else
                {
                    MyWriter = new StreamWriter((BL.ProgramPath + SCR + ".scr"), false, System.Text.Encoding.UTF8);
                }

                for (int i = 0; i < Name.Length; i++)
                {
                    // Cells fill left to right, five per row, with rows going down in negative Y.
                    // Example: i = 7 on a 2号 sheet gives column 2, row 1, so the drawing and its
                    // frame go at 1300,-500 and its label at 1625,-510.
                    int setmax = 5;
                    int column = i % setmax;
                    int row = i / setmax;
                    // The label is the file name without its directory and without its last four
                    // characters.
                    string CN = Name[i].Remove(0, Name[i].LastIndexOf("\\") + 1);
                    CN = CN.Remove(CN.Length - 4);
                    if (i == 0)
                    {
                        // The first drawing is imported rather than inserted, and it gets a label
                        // only when other drawings share the sheet.
                        MyWriter.Write("DXFIN ");
                        MyWriter.WriteLine(M_CAD);
                      
                        if (Name.Length > 1)
                        {
                            MyWriter.WriteLine("text " + Convert.ToString(WX * column + WX / 2) + "," + Convert.ToString(-WY * row - 10) + " 10 0 " + CN);
                        }
                    }
                    else
                    {
                        MyWriter.Write("Insert ");
                        MyWriter.Write((Name[i]));
                        MyWriter.WriteLine(" " + Convert.ToString(WX * column) + "," + Convert.ToString(-WY * row) + " 1 1 0");
                        MyWriter.WriteLine("text " + Convert.ToString(WX * column + WX / 2) + "," + Convert.ToString(-WY * row - 10) + " 10 0 " + CN);
                    }
                    MyWriter.Write("Insert ");
                    MyWriter.Write(TU1);
                    MyWriter.WriteLine(" " + Convert.ToString(WX * column) + "," + Convert.ToString(-WY * row) + " 1 1 0");
                }
                MyWriter.WriteLine("ZOOM e");
                MyWriter.Close();
            }
            catch
            {
                MyWriter?.Close();
                System.Windows.Forms.MessageBox.Show("写SCR文件出错。", "提示");
                return;
            }
            prcPsi = new System.Diagnostics.ProcessStartInfo();
            prcPsi.FileName = cadPath;
            // The script's full path follows /b, passed as written with no quoting.
            prcPsi.Arguments = "/b " + BL.ProgramPath + SCR + ".scr";
            prcPsi.WorkingDirectory = BL.ProgramPath;
            prcPsi.ErrorDialog = true;
            prcPsi.UseShellExecute = true;
            try
            {
                Process.Start(prcPsi);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("CAD路径不对，请您“Auto CAD路径配置”中检查", "CAD成图");
            }
            #endregion

        }

    }
}
