/*
 * Drives WinForms dialogs without showing them, by reflection: a test builds the form, invokes its
 * Load handler, sets private controls, invokes kryptonButton2_Click, then checks the file written
 * under BL.ProgramPath and opens a fresh form to see the values read back. Each test instance gets
 * its own temp directory. The constructor points ProgramPath at it, and Dispose restores the old
 * path before deleting the directory. The CAD test calls pub_lic._CAD成图, checks the script it
 * writes, and then polls for the log produced by the cad.exe under stubs/cad.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FD_Dizhen;
using FD_DLL1;
using Xunit;

namespace FDJC.Tests
{
    /// <summary>
    /// The dialogs driven through their own Load and 确定 handlers, and CAD成图 with the CAD
    /// stand-in. BL.ProgramPath is static; TestSettings.cs runs the test classes one after another.
    /// </summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Every binding kind is included so private designer fields and handlers can be found by
        /// name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// The trailing separator matters because file names are appended directly, as in dir +
        /// "D_set.txt".
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "fdjc_dlg_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        readonly string oldPath;

        public DialogTests()
        {
            Directory.CreateDirectory(dir);
            // The previous path is kept so Dispose can put it back; otherwise later test classes
            // would keep pointing at a deleted directory.
            oldPath = MainWindowTests.Str("ProgramPath");
            MainWindowTests.SetBL("ProgramPath", dir);
        }

        public void Dispose()
        {
            MainWindowTests.SetBL("ProgramPath", oldPath);
            // Deleted recursively only after ProgramPath is restored, so nothing still refers to
            // it.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// GetField returns null for an unknown name, which makes GetValue throw; the cast also
        /// fails if the control type is wrong.
        /// </summary>
        static T Ctl<T>(Form f, string name) => (T)f.GetType().GetField(name, Any).GetValue(f);
        /// <summary>
        /// Handlers get a null sender and EventArgs.Empty, so this only works for handlers that
        /// ignore the sender.
        /// </summary>
        static void Click(Form f, string handler) => f.GetType().GetMethod(handler, Any).Invoke(f, new object[] { null, EventArgs.Empty });

        static T Open<T>(string load) where T : Form, new()
        {
            // The form is never shown, so its Load code runs only through the explicit call below.
            T f = new T();
            Click(f, load);
            return f;
        }

        [Fact]
        public void Htset_writes_sheet_and_names_and_reopening_shows_them()
        {
            var f = Open<Form_htset>("Form_htset_Load");
            // No file yet: 1号图 and empty names.
            Assert.Equal("1号图", Ctl<ComboBox>(f, "ComboBox_tf").Text);
            Assert.Equal("", Ctl<TextBox>(f, "TextBox_sj").Text);
            Ctl<ComboBox>(f, "ComboBox_tf").Text = "3号图";
            Ctl<TextBox>(f, "TextBox_sj").Text = "张工";
            Ctl<TextBox>(f, "TextBox_jh").Text = "李工";
            // Saving writes D_NameSm2020.txt as three UTF-8 lines: sheet size, TextBox_sj,
            // TextBox_jh.
            Click(f, "kryptonButton2_Click");

            Assert.Equal(new[] { "3号图", "张工", "李工" }, File.ReadAllLines(dir + "D_NameSm2020.txt", Encoding.UTF8));
            var g = Open<Form_htset>("Form_htset_Load");
            Assert.Equal("3号图", Ctl<ComboBox>(g, "ComboBox_tf").Text);
            Assert.Equal("李工", Ctl<TextBox>(g, "TextBox_jh").Text);
        }

        [Fact]
        public void Jsset_writes_C_jsset_beside_FD_DLL1_and_reopening_shows_it()
        {
            string oldDll = FDStruct.dir_dll;
            // dir_dll is static, so it is redirected here and restored in finally; C_jsset.txt
            // then lands in the temp directory.
            FDStruct.dir_dll = dir;
            try
            {
                var f = Open<Form_jsset>("Form_jsset_Load");
                // No file yet: 1 (seismic cases checked) and 0 (0.2 mm).
                Assert.True(Ctl<CheckBox>(f, "CheckBox_dzjs").Checked);
                Assert.Equal(0, Ctl<ComboBox>(f, "ComboBox_lfxz").SelectedIndex);
                Ctl<CheckBox>(f, "CheckBox_dzjs").Checked = false;
                Ctl<ComboBox>(f, "ComboBox_lfxz").SelectedIndex = 1;
                Click(f, "kryptonButton2_Click");

                // The checkbox is saved as 0/1 and the combo box as its selected index, one per
                // line.
                Assert.Equal(new[] { "0", "1" }, File.ReadAllLines(dir + "C_jsset.txt"));
                var g = Open<Form_jsset>("Form_jsset_Load");
                Assert.False(Ctl<CheckBox>(g, "CheckBox_dzjs").Checked);
                // Index 1 is displayed as "0.3 mm".
                Assert.Equal("0.3 mm", Ctl<ComboBox>(g, "ComboBox_lfxz").Text);
                // TFD_605 reads it: no seismic cases, crack width limit 0.3 mm.
                using (var calc = new Calc605Tests())
                {
                    // The calculation reads C_jsset.txt through the same redirected dir_dll.
                    TFD_605 c = Calc605Tests.Run(calc.Dat(), out string report);
                    Assert.Equal(0, c.Gamma.dizjisuan);
                    // Only the report from the first "</pre>" onward is searched.
                    Assert.DoesNotContain("地震工况", report.Substring(report.IndexOf("</pre>")));
                    Assert.Equal(0.3, c.dB_Liefeng.wlim);
                }
            }
            finally { FDStruct.dir_dll = oldDll; }
        }

        [Fact]
        public void CadPath_writes_D_set_and_reopening_shows_it()
        {
            // The first line of D_set.txt is written back unchanged as "0"; only the CAD path and
            // frame lines come from the text boxes.
            File.WriteAllLines(dir + "D_set.txt", new[] { "0", "acad.exe", "tk.dwg" });
            var f = Open<Form_CadPath>("Form_CadPath_Load");
            Assert.Equal("acad.exe", Ctl<TextBox>(f, "kryptonTextBox_cadlj").Text);
            Ctl<TextBox>(f, "kryptonTextBox_cadlj").Text = "/opt/cad/cad";
            Ctl<TextBox>(f, "TextBox_tk").Text = "/opt/cad/TK_1_H.dwg";
            Click(f, "kryptonButton2_Click");

            Assert.Equal(new[] { "0", "/opt/cad/cad", "/opt/cad/TK_1_H.dwg" }, File.ReadAllLines(dir + "D_set.txt"));
            var g = Open<Form_CadPath>("Form_CadPath_Load");
            Assert.Equal("/opt/cad/cad", Ctl<TextBox>(g, "kryptonTextBox_cadlj").Text);
            Assert.Equal("/opt/cad/TK_1_H.dwg", Ctl<TextBox>(g, "TextBox_tk").Text);
        }

        [Fact]
        public void CadPath_reports_a_missing_or_unwritable_D_set()
        {
            var f = new Form_CadPath();
            Form shown = null;
            // No D_set.txt exists yet, so Load must raise a dialog; shown is set from the callback
            // given to Answering.
            MainWindowTests.Answering(() => Click(f, "Form_CadPath_Load"), dlg => shown = dlg);
            Assert.NotNull(shown);
            // The "missing" directory is never created, so the save in the OK handler cannot write
            // its file.
            MainWindowTests.SetBL("ProgramPath", dir + "missing" + Path.DirectorySeparatorChar);
            shown = null;
            MainWindowTests.Answering(() => Click(f, "kryptonButton2_Click"), dlg => shown = dlg);
            Assert.NotNull(shown);
        }

        [Fact]
        public void Gxsm_shows_version_format_tag_and_type_codes()
        {
            string s = Ctl<TextBox>(Open<Form_gxsm>("Form_gxsm_Load"), "TextBox_gxsm").Text;
            Assert.Contains("风电基础设计软件(V1.0)", s);
            Assert.Contains("v202302", s);
            Assert.Contains("1000、1001 分别按 605(扩展基础)、606(承台桩基础)", s);
        }

        [Fact]
        public void Spectrum_segments_with_damping_adjustment()
        {
            // ζ = 0.02: γ = 0.9 + 0.03/0.42 = 0.971429, η1 = 0.02 + 0.03/4.64 = 0.026466,
            // η2 = 1 + 0.03/0.112 = 1.267857; αmax = 1, Tg = 0.4.
            Assert.Equal(0.858929, Dizhenjisuan.Alfa(1, 0.4, 0.05, 0.02), 6);   // 0.45 + 10(η2 − 0.45)T
            // T between 0.1 s and Tg stays on the plateau at η2·αmax.
            Assert.Equal(1.267857, Dizhenjisuan.Alfa(1, 0.4, 0.3, 0.02), 6);    // η2
            Assert.Equal(0.646608, Dizhenjisuan.Alfa(1, 0.4, 0.8, 0.02), 6);    // (Tg/T)^γ η2
            // T = 3.0 exceeds 5Tg = 2, so the linear descent applies: η2·0.2^γ − η1·(3 − 2).
            Assert.Equal(0.239038, Dizhenjisuan.Alfa(1, 0.4, 3.0, 0.02), 6);    // η2 0.2^γ − η1(T − 5Tg)
            // ζ = 0.5 would give η2 = 0.489, raised to 0.55.
            Assert.Equal(0.55, Dizhenjisuan.Alfa(1, 0.4, 0.3, 0.5), 6);
        }

        [Fact]
        public void Cad_script_lists_drawings_and_frames_and_the_stand_in_finds_them()
        {
            string cad = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output directory until a parent holds stubs/cad/cad.exe.
            while (!File.Exists(Path.Combine(cad, "stubs", "cad", "cad.exe")))
                cad = Path.GetDirectoryName(cad.TrimEnd(Path.DirectorySeparatorChar));
            cad = Path.Combine(cad, "stubs", "cad", "cad.exe");
            // The main drawing a is written inside the loop. b is a minimal DXF with only EOF, and
            // tk is an empty frame file.
            string tk = dir + "TK_1_H.dwg", a = dir + "基础甲.dxf", b = dir + "基础乙.dxf";
            File.WriteAllText(tk, "");
            File.WriteAllText(b, "0\nEOF\n");
            string[] log =
            {
                "DXFIN " + a + ": found", "Insert " + tk + ": found", "Insert " + b + ": found", "Insert " + tk + ": found",
            };

            // The main drawing's sheet sets the cell size, and every sheet takes D_set.txt's frame.
            foreach (var (mode, sheet, wx) in new[] { ("0", "1号图", 900), ("2", "3号图", 500) })
            {
                // The main drawing carries its sheet name as GB2312 TEXT, which selects the cell
                // width wx: 1号图 gives 900 and 3号图 gives 500.
                File.WriteAllText(a, "0\nTEXT\n" + sheet + "\n", Encoding.GetEncoding("GB2312"));
                // For wx = 900, the labels sit at x = 450 and 1350, b is inserted at 900,0, and
                // each cell gets the frame tk.
                string[] scr =
                {
                    "DXFIN " + a, "text " + wx / 2 + ",-10 10 0 " + dir + "基础甲", "Insert " + tk + " 0,0 1 1 0",
                    "Insert " + b + " " + wx + ",0 1 1 0", "text " + (wx + wx / 2) + ",-10 10 0 " + dir + "基础乙", "Insert " + tk + " " + wx + ",0 1 1 0",
                    "ZOOM e",
                };
                // D_set.txt lines are the mode, the CAD program, then the frame drawing.
                File.WriteAllLines(dir + "D_set.txt", new[] { mode, cad, tk }, Encoding.UTF8);
                // Removing the old log makes the wait below see only this run's output.
                File.Delete(dir + "jc.scr.log");
                new pub_lic()._CAD成图(new[] { a, b });

                byte[] bytes = File.ReadAllBytes(dir + "jc.scr");
                // Mode 0 writes UTF-8 (with its byte order mark); mode 2 writes GB2312.
                Encoding enc = mode == "0" ? Encoding.UTF8 : Encoding.GetEncoding("GB2312");
                Assert.Equal(mode == "0", bytes[0] == 0xEF && bytes[1] == 0xBB);
                // Strips the BOM, CRs and trailing newlines so both encodings compare line by
                // line.
                Assert.Equal(scr, enc.GetString(bytes).TrimStart('\uFEFF').Replace("\r", "").TrimEnd('\n').Split('\n'));

                var wait = Stopwatch.StartNew();
                // Polls for up to 20 s for the log; the extra 200 ms sleep lets the writer finish
                // before it is read.
                while (!File.Exists(dir + "jc.scr.log") && wait.ElapsedMilliseconds < 20000)
                    Thread.Sleep(100);
                Thread.Sleep(200);
                // Only the DXFIN and Insert commands appear in the log, each reported as found.
                Assert.Equal(log, File.ReadAllLines(dir + "jc.scr.log", Encoding.UTF8));
            }
        }
    }
}
