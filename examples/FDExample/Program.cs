/*
 * Command-line entry point. It reads the .dat file named by the argument and takes the first token
 * of its third line to choose the 606 pile-cap calculation or the 605 one. It prints the report
 * file name and returns 0; it returns 2 for a wrong argument count and 1 on any error.
 */
using System;
using System.IO;
using System.Text;
using FD_DLL1;
using name_TFD_C606;

namespace FDExample
{
    /// <summary>
    /// 用法：FDExample.exe 数据文件路径（不含 .dat）；按 .dat 第3行的类型算 605 或 606，输出计算书文件名
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("用法: FDExample <数据文件路径，不含 .dat>");
                return 2;
            }
            try
            {
                FileSet fs = new FileSet(args[0]);
                string type = Common.stringSplit(File.ReadAllLines(fs.PileDataFileName, Encoding.UTF8)[2])[0];
                string report;
                // Type 1001 also takes the 606 path.
                if (type == "606" || type == "1001")
                {
                    // TFD_C606 取 FileSet()，即当前目录 _namedat.txt 所记的名字
                    File.WriteAllText("_namedat.txt", args[0], Encoding.UTF8);
                    report = new TFD_C606().FD606_Main_calculation(fs.ResultsFilename);
                }
                else
                    report = new TFD_605 { filep = fs }.FD605_Main_calculation(fs.ResultsFilename);
                Console.WriteLine(report);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
