/*
 * Tests the main window by building a real Form_main for each test and invoking its menu handlers,
 * private fields and methods through reflection. Each test gets its own temporary folder, and the
 * program's static BL state is reset before the window is created. Save and open are driven
 * through SaveDat and OpenDat, and Values and Differ compare what the controls show before and
 * after. A modal MessageBox or file dialog blocks the calling thread, so Answering answers it from
 * a WinForms timer that ticks inside the dialog's own message loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using Xunit;

namespace FDJC.Tests
{
    /// <summary>
    /// Drives Form_main through its own menu handlers and methods on files in a temporary folder.
    /// A MessageBox or file dialog that a path shows is answered through Answering.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The window under test, created in the constructor after the static state is reset and
        /// disposed in Dispose.
        /// </summary>
        private readonly Form_main form;
        /// <summary>
        /// Folder unique to this test instance. It holds Menu.ini and every file a test saves, and
        /// it is deleted with everything in it on Dispose.
        /// </summary>
        private readonly string dir;

        public MainWindowTests()
        {
            // The "N" format writes the Guid as 32 hex digits with no hyphens, so tests running at
            // the same time never share a folder.
            dir = Path.Combine(Path.GetTempPath(), "fdjc_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The counts the grids are measured against are static and start at zero in a program run.
            foreach (string n in new[] { "Mdqs_N", "CTZBZ_N", "TU_N_kzjc", "TU_N_ctzjc" }) SetBL(n, 0);
            // Clears the open-file flags so that a flag set by an earlier test in the same process
            // does not change how this window behaves.
            SetBL("DATopen", false);
            SetBL("CADopen", false);
            // Menu.ini and the other program files go to the temporary folder. The window's Load
            // points ProgramPath at the runner's folder and writes Menu.ini and D_set.txt there, so it
            // is detached and the empty Menu.ini it would make is made here.
            SetBL("ProgramPath", dir + Path.DirectorySeparatorChar);
            File.WriteAllText(Str("ProgramPath") + "Menu.ini", "");
            // The window is created only after ProgramPath and the counts are set, because its
            // constructor and handlers read the static fields.
            form = new Form_main();
            // Delegate equality compares target and method, so a delegate freshly bound to this
            // form's Form_main_Load removes the subscribed one. This must happen before Show,
            // which raises Load.
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "Form_main_Load");
            // Show creates the control handles, so Visible, layout and tab selection behave as
            // they do at run time.
            form.Show();
            form.Activate();
            // Processes the messages queued by Show and Activate before a test starts reading the
            // controls.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The form is disposed before the folder is deleted, so nothing the window holds stays
            // open while the folder is removed.
            form.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// BL is looked up by name in the program's assembly, and all access to its fields goes
        /// through reflection.
        /// </summary>
        private static readonly Type BL = typeof(Form_main).Assembly.GetType("FDJC.BL");
        /// <summary>
        /// GetField without binding flags finds public fields only, so every name passed here must
        /// be a public static field of BL.
        /// </summary>
        private static object GetBL(string name) => BL.GetField(name).GetValue(null);
        internal static string Str(string name) => (string)GetBL(name);
        internal static void SetBL(string name, object value) => BL.GetField(name).SetValue(null, value);
        /// <summary>
        /// Reads a non-public instance field of the form. A name that is not found gives a
        /// NullReferenceException, and a field of another type gives an InvalidCastException.
        /// </summary>
        private T F<T>(string name) => (T)typeof(Form_main).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        /// <summary>
        /// Finds the method by name, public or not. An exception thrown by the method reaches the
        /// test wrapped in a TargetInvocationException.
        /// </summary>
        private object Call(string name, params object[] args) =>
            typeof(Form_main).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        /// <summary>
        /// Passes the form as sender together with empty event arguments, which is the shape of a
        /// click handler.
        /// </summary>
        private void Menu(string handler) => Call(handler, form, EventArgs.Empty);
        private string Text(string name) => F<Control>(name).Text;
        private void Set(string name, string text) => F<Control>(name).Text = text;
        private KryptonNavigator Nav => F<KryptonNavigator>("kryptonNavigator_htsj");
        /// <summary>
        /// The file menu, whose drop-down items the tests count by index: recent-file entries come
        /// first, followed by a separator and the exit item.
        /// </summary>
        private ToolStripMenuItem FileMenu => F<ToolStripMenuItem>("文件ToolStripMenuItem");

        /// <summary>Every text box, combo box and label on the given pages, and every grid cell, by name.</summary>
        private Dictionary<string, string> Values(string[] skip, params string[] pages)
        {
            // Keys are control names, and grid cells use the key name[row,column]. A later control
            // with the same name overwrites the earlier entry.
            var d = new Dictionary<string, string>();
            // Recursive walk over the whole control tree. A skipped control is not entered, so
            // everything inside it is left out as well.
            void Walk(Control c)
            {
                foreach (Control x in c.Controls)
                {
                    if (skip.Contains(x.Name)) continue;
                    if (x is DataGridView g)
                    {
                        // Reads every row and every column. An empty cell is stored as null, so
                        // null and "" count as different values.
                        for (int r = 0; r < g.Rows.Count; r++)
                            for (int k = 0; k < g.Columns.Count; k++) d[x.Name + "[" + r + "," + k + "]"] = g.Rows[r].Cells[k].Value?.ToString();
                    }
                    else if ((x is TextBox || x is ComboBox || x.Name.StartsWith("Label_D") || x.Name == "Label_N1") && x.Name != "") d[x.Name] = x.Text;
                    // Children are walked for grids as well, because the walk recurses after
                    // either branch.
                    Walk(x);
                }
            }
            foreach (string p in pages) Walk(F<Control>(p));
            return d;
        }

        /// <summary>
        /// Collects keys found on only one side and keys whose values differ. The result is sorted
        /// so a failing assertion lists them in a stable order.
        /// </summary>
        private static string[] Differ(Dictionary<string, string> a, Dictionary<string, string> b) =>
            a.Keys.Union(b.Keys).Where(k => !a.ContainsKey(k) || !b.ContainsKey(k) || a[k] != b[k]).OrderBy(k => k).ToArray();

        /// <summary>
        /// Saves through the save toolbar handler. The target is chosen by setting
        /// BL.CurrentFileName first. Path.Combine returns name unchanged when name is rooted, so an
        /// absolute path saves outside the temporary folder.
        /// </summary>
        private string SaveDat(string name)
        {
            SetBL("CurrentFileName", Path.Combine(dir, name));
            Call("toolStripButton3_Click", form, EventArgs.Empty);
            // Returns the file name BL holds after the handler has run, which is the one the tests
            // later expect to open.
            return Str("CurrentFileName");
        }

        private void OpenDat(string path)
        {
            // _打开DAT2 reads the file named by BL.CurrentFileName, so the name is set before the
            // call.
            SetBL("CurrentFileName", path);
            form._打开DAT2();
        }

        /// <summary>
        /// For a test that needs a data file: the sample data a new-data menu item starts, saved as
        /// path by the program's own writer (_保存DAT_风电扩展基础, _保存CAD_风电扩展基础); BL.ProgramPath is kept.
        /// </summary>
        internal static string SaveSample(string newData, string path)
        {
            // Creating a second instance points ProgramPath at that instance's own folder, so the
            // current value is kept here and restored afterwards.
            string programPath = Str("ProgramPath");
            using (var w = new MainWindowTests())
            {
                w.Menu(newData);
                // The inner instance's folder is deleted when it is disposed. The file survives
                // only if path is absolute and lies outside that folder, because SaveDat combines
                // it with the folder.
                w.SaveDat(path);
            }
            SetBL("ProgramPath", programPath);
            // Reads the file after the inner window has been disposed and the program path
            // restored.
            return File.ReadAllText(path, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Menu.ini is empty, so the file menu has no recent entries: the separator sits at index 9
        /// and the exit item at index 10.
        /// </summary>
        [Fact]
        public void Start_shows_menus_and_hides_the_navigator()
        {
            Assert.False(Nav.Visible);
            // Order of the navigator's pages as the tests index them: SelectedIndex n picks the
            // n-th name in this list.
            Assert.Equal(new[] { "kryptonPage1", "kryptonPage2", "kryptonPage3", "kryptonPage8", "kryptonPage4", "kryptonPage5", "kryptonPage6", "kryptonPage9", "kryptonPage7" },
                Nav.Pages.Select(p => p.Name));
            Assert.IsType<ToolStripSeparator>(FileMenu.DropDownItems[9]);
            Assert.Equal("退出", FileMenu.DropDownItems[10].Text);
        }

        [Fact]
        public void New_spread_calculation_shows_sample_values_and_checks_the_shape()
        {
            // The new-data handler fills the sample values and shows the calculation pages. The
            // pile page stays hidden for this type.
            Menu("扩展基础计算ToolStripMenuItem_Click");
            Assert.True(Nav.Visible);
            Assert.Equal(4, Nav.SelectedIndex);
            Assert.Same(F<KryptonPage>("kryptonPage4"), Nav.SelectedTab);
            Assert.False(F<KryptonPage>("kryptonPage9").Visible);
            Assert.Equal(4, Nav.TabPages.Count);
            Assert.Equal("测试扩展基础", Text("kryptonTextBox_gcmc"));
            Assert.Equal("63343", F<DataGridView>("dataGridView_hz").Rows[0].Cells[4].Value);
            Assert.Equal(2, F<DataGridView>("DataGridView_tun").Rows.Count);
            // Index 5 is kryptonPage5, the page holding the soil grids. Only the grid for this
            // foundation type is shown there.
            Nav.SelectedIndex = 5;
            Assert.True(F<DataGridView>("DataGridView_tun").Visible);
            Assert.False(F<DataGridView>("DataGridView_tuctz").Visible);
            Assert.Equal("0.2", Text("Label_ltdat"));
            // Changing the text raises TextChanged, which reruns the shape check straight away; no
            // further call is needed.
            Set("TextBox_dbbjr", "15");
            Assert.Contains("不满足规范7.2.3", Text("Label_txpd"));
            // The shape check's label is wide enough for its text.
            Assert.Equal(350, F<Control>("Label_txpd").Width);
            Set("TextBox_dbbjr", "10");
            Assert.Contains("满足规范7.2.3要求,(R-r1)/(h1+h2)=2.48<2.5", Text("Label_txpd"));
        }

        [Fact]
        public void New_pile_cap_calculation_shows_the_pile_page()
        {
            // The pile-cap sample also shows the pile page, and the pile grid is filled with the
            // sample's rows.
            Menu("承台桩基础计算ToolStripMenuItem_Click");
            Assert.True(F<KryptonPage>("kryptonPage9").Visible);
            Assert.Equal(2, F<DataGridView>("DataGridView_tuctz").Rows.Count);
            Assert.Equal("8.6", F<DataGridView>("DataGridView_zbz").Rows[0].Cells[0].Value);
            // Index 7 is kryptonPage9, because of the page order tested in
            // Start_shows_menus_and_hides_the_navigator.
            Nav.SelectedIndex = 7;
            Assert.Same(F<KryptonPage>("kryptonPage9"), Nav.SelectedTab);
        }

        /// <summary>
        /// Round trip for both calculation types: edit the sample, save it, load the other type's
        /// sample, open the file, and expect every compared value back.
        /// </summary>
        [Theory]
        [InlineData("扩展基础计算ToolStripMenuItem_Click")]
        [InlineData("承台桩基础计算ToolStripMenuItem_Click")]
        public void Saved_dat_opens_with_the_same_values(string newData)
        {
            Menu(newData);
            // The spread type is compared without the pile page, and the pile type without the
            // spread soil grid.
            bool spread = newData == "扩展基础计算ToolStripMenuItem_Click";
            Set("TextBox_dbbjr", "11.5");
            // The whole name after the label comes back, spaces and all, and so does an empty one.
            Set("kryptonTextBox_gcmc", spread ? "Wind Farm 7" : "");
            // A load grid cell is edited so that the round trip also covers grid values and not
            // only text boxes.
            F<DataGridView>("dataGridView_hz").Rows[1].Cells[3].Value = "3800";
            string[] pages = spread ? new[] { "kryptonPage4", "kryptonPage5", "kryptonPage6" } : new[] { "kryptonPage4", "kryptonPage5", "kryptonPage6", "kryptonPage9" };
            // Each type carries its own soil grid; the pile boxes are 606 only.
            string[] skip = spread ? new[] { "DataGridView_tuctz", "Panel_ctwy" } : new[] { "DataGridView_tun" };
            // Snapshot taken after the edits and before the save, so it holds exactly what the
            // file should bring back.
            var before = Values(skip, pages);
            string path = SaveDat("a.dat");
            // The third line of a saved file carries the v202302 format tag.
            Assert.Contains("v202302", File.ReadAllLines(path)[2]);
            // Loading the other type's sample and then overwriting every compared box with "7"
            // ensures a value that matches after the open was read from the file.
            Menu(spread ? "承台桩基础计算ToolStripMenuItem_Click" : "扩展基础计算ToolStripMenuItem_Click");
            foreach (var name in before.Keys.Where(k => !k.Contains("[")))
                if (F<Control>(name) is TextBox || F<Control>(name) is ComboBox) Set(name, "7");
            Form refused = null;
            // Any dialog shown during the open is captured and closed. A shown dialog means the
            // reader refused the file.
            Answering(() => OpenDat(path), dlg => refused = dlg);
            Assert.Null(refused);
            var after = Values(skip, pages);
            // Load case names are the reader's own; the format does not carry these boxes.
            string[] notCarried = { "ComboBox_ljxs", "TextBox_msdbcd", "TextBox_mslt" };
            // Column 0 of the load grid holds the load case names, which the reader sets itself,
            // so those cells are left out of the comparison.
            var diff = Differ(before, after).Where(k => !k.StartsWith("dataGridView_hz[") || !k.EndsWith(",0]")).Except(notCarried);
            Assert.Empty(diff);
            Assert.Equal(path, Str("CurrentFileName"));
            // After an open, the window shows the first calculation page, kryptonPage4.
            Assert.Equal(4, Nav.SelectedIndex);
        }

        [Fact]
        public void Older_dat_without_tag_takes_the_fixed_bar_values()
        {
            // Values opposite to the expected defaults are set before saving, so the assertions
            // show the defaults come from the reader and not from the saved file.
            Menu("扩展基础计算ToolStripMenuItem_Click");
            Set("ComboBox_jshbslgjzj", "28");
            Set("ComboBox_gqgjwz", "内嵌");
            var lines = File.ReadAllLines(SaveDat("new.dat")).ToList();
            // Replaces the tag line with one carrying no version, which makes the reader treat the
            // file as the older format.
            lines[2] = " 605 0";
            int jshb = lines.FindIndex(l => l.Contains("台柱中水平钢筋直径"));
            // Removes the five lines following the line found by that label, making the file
            // shorter by the values an older file does not have.
            lines.RemoveRange(jshb + 1, 5);
            string old = Path.Combine(dir, "old.dat");
            File.WriteAllLines(old, lines);
            // Set away from the saved value, so the "10" asserted below is read from the file and
            // not left over in the box.
            Set("TextBox_dbbjr", "1");
            OpenDat(old);
            Assert.Equal("32", Text("ComboBox_jshbslgjzj"));
            Assert.Equal("外露", Text("ComboBox_gqgjwz"));
            Assert.Equal("16", Text("ComboBox_tzhxgjd"));
            Assert.Equal("10", Text("TextBox_dbbjr"));
            Assert.Equal("C120", Text("ComboBox_gqhntdj"));
        }

        [Fact]
        public void A_save_that_fails_leaves_the_saved_file_as_it_was()
        {
            Menu("扩展基础计算ToolStripMenuItem_Click");
            // The first save writes a good file. Its text is the reference that the failed save
            // must not change.
            string path = SaveDat("a.dat");
            string saved = File.ReadAllText(path);
            // An empty box makes the second save show a message instead of writing, and the file
            // on disk must stay byte for byte the same.
            Set("TextBox_msmqsl", "");
            Form shown = null;
            Answering(() => SaveDat("a.dat"), dlg => shown = dlg);
            Assert.NotNull(shown);
            Assert.Equal(saved, File.ReadAllText(path));
        }

        [Fact]
        public void Recent_list_keeps_ten_files_newest_first_and_reopens_one()
        {
            Menu("扩展基础计算ToolStripMenuItem_Click");
            var paths = new List<string>();
            // Each save is followed by an open, and every open adds the file to the recent list.
            // Eleven files are used so that one more than the list's ten is added.
            for (int i = 0; i < 11; i++)
            {
                Set("kryptonTextBox_gcmc", "工程" + i);
                paths.Add(SaveDat("f" + i + ".dat"));
                OpenDat(paths[i]);
            }
            OpenDat(paths[5]);
            // paths[0] was dropped as the oldest. Reopening paths[5], which is already listed,
            // leaves Menu.ini unchanged, oldest first.
            Assert.Equal(paths.Skip(1), File.ReadAllLines(Str("ProgramPath") + "Menu.ini"));
            // The menu lists the same ten files newest first from index 9, so index i shows
            // paths[19 − i]. For example, index 9 shows paths[10] and index 18 shows paths[1].
            Assert.Equal(Enumerable.Range(1, 10).Reverse().Select(i => paths[i]), Enumerable.Range(9, 10).Select(i => FileMenu.DropDownItems[i].Text));
            Assert.IsType<ToolStripSeparator>(FileMenu.DropDownItems[19]);
            // The name is changed so that the reopened file visibly replaces it.
            Set("kryptonTextBox_gcmc", "x");
            // By the order above, index 12 holds paths[19 − 12] = paths[7].
            var item = FileMenu.DropDownItems[12];
            item.PerformClick();
            Assert.Equal(paths[7], Str("CurrentFileName"));
            Assert.Equal("工程7", Text("kryptonTextBox_gcmc"));
        }

        [Theory]
        [InlineData("扩展基础绘图ToolStripMenuItem_Click", "605", "底板半径R：")]
        [InlineData("承台桩基础绘图ToolStripMenuItem_Click", "606", "承台半径R：")]
        public void New_drawing_data_saves_every_field_where_the_reader_looks(string newData, string type, string caption)
        {
            // The drawing handlers show the four drawing pages and select the first one.
            Menu(newData);
            Assert.Equal(0, Nav.SelectedIndex);
            Assert.Equal(new[] { "kryptonPage1", "kryptonPage2", "kryptonPage3", "kryptonPage8" }, Nav.TabPages.Cast<TabPage>().Select(p => p.Name));
            Assert.Equal(caption, Text("kryptonLabel2"));
            // The pile-cap group is enabled only for type 606.
            Assert.Equal(type == "606", F<Control>("GroupBox_ctzht").Enabled);
            // DealString splits a line into rd.result and returns how many fields it found. The
            // assertions below check fields at fixed line offsets in the saved file.
            var rd = new ReadStr();
            string[] l = File.ReadAllLines(SaveDat("a.cad"));
            rd.DealString(l[1]);
            Assert.Equal(new[] { type, "0", "v202302" }, rd.result);
            // DESI: the 11-field ring line, the "sd" count with its six grid rows, both v202302 flags.
            Assert.Equal(11, rd.DealString(l[8]));
            Assert.Equal("0", rd.result[10]);
            rd.DealString(l[11]);
            Assert.Equal(new[] { "sd", "6", "HRB400", "20" }, rd.result);
            Assert.Equal(5, rd.DealString(l[25]));
            Assert.Equal("25", rd.result[2]);
            rd.DealString(l[26]);
            Assert.Equal(new[] { "HRB400", "1" }, rd.result);
            Assert.Equal(5, rd.DealString(l[27]));
            Assert.Equal(6, rd.DealString(l[28]));
            Assert.Equal(3, rd.DealString(l[29]));
            // Line positions are measured from the SIZE line, because the pile-cap type writes
            // four extra lines before BOLT.
            int size = Array.IndexOf(l, "SIZE");
            // For 605, BOLT lies 3 lines after SIZE. For 606 it lies 7 lines after SIZE, and two
            // of the four extra lines are checked below.
            Assert.Equal(type == "606" ? size + 7 : size + 3, Array.IndexOf(l, "BOLT"));
            if (type == "606")
            {
                rd.DealString(l[size + 3]);
                Assert.Equal(new[] { "2", "C35", "1", "22" }, rd.result);
                rd.DealString(l[size + 6]);
                Assert.Equal(new[] { "HRB400", "20", "25", "50" }, rd.result);
            }
        }

        /// <summary>Runs an action that may show a modal dialog, and answers the dialog once it is up.</summary>
        internal static void Answering(Action action, Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread, including inside a modal dialog's
            // message loop. It polls every 200 ms for the dialog to appear.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (o, e) =>
            {
                // The first visible open form other than the main window is taken to be the
                // dialog.
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form_main) && f.Visible);
                if (dlg == null) return;
                // Stopped before answer runs, so a slow answer is not re-entered by a later tick.
                timer.Stop();
                try
                {
                    answer(dlg);
                }
                finally
                {
                    // A dialog that answer did not close is closed here, which ends ShowDialog and
                    // lets action return.
                    if (dlg.Visible) dlg.Close();
                }
            };
            timer.Start();
            // The timer ticks only while messages are pumped. If action never shows a dialog,
            // answer is never called.
            try
            {
                action();
            }
            finally
            {
                // Stops the timer even when action throws or no dialog appeared, so it cannot
                // answer a dialog from a later call.
                timer.Stop();
            }
        }

        /// <summary>Runs an action that shows a modal dialog, and presses the dialog's accept button.</summary>
        private void Accepting(Action action) => Answering(action, dlg => dlg.AcceptButton.PerformClick());

        [Theory]
        [InlineData("扩展基础绘图ToolStripMenuItem_Click")]
        [InlineData("承台桩基础绘图ToolStripMenuItem_Click")]
        public void Drawing_data_opened_again_shows_what_was_saved(string newData)
        {
            string[] pages = { "kryptonPage1", "kryptonPage2", "kryptonPage3", "kryptonPage8" };
            Menu(newData);
            // Values away from the sample, so the reopened file must carry them back.
            Set("TextBox_htdbbj", "11.5");
            Set("kryptonTextBox_htmssl", "150");
            // 分圈钢筋自动布置 with its diameter, 马凳环向钢筋 off
            F<CheckBox>("CheckBox_mdgj").Checked = true;
            Set("kryptonComboBox_htmdgjzj", "25");
            F<CheckBox>("CheckBox_mdhxgj").Checked = false;
            string path = SaveDat("b.cad");
            // Snapshot taken after the save and before the reset, to be compared once the file has
            // been reopened.
            var saved = Values(new string[0], pages);
            // Reloads the sample, which replaces the edited values before the open.
            Menu(newData);
            // The path is placed in BL.Mfile before _打开CAD runs, and the dialog it shows is
            // accepted.
            SetBL("Mfile", path);
            Accepting(() => form._打开CAD());
            Assert.Equal(path, Str("CurrentFileName"));
            Assert.True((bool)GetBL("CADopen"));
            Assert.Equal("11.5", Text("TextBox_htdbbj"));
            Assert.Equal("25", Text("kryptonComboBox_htmdgjzj"));
            Assert.False(F<CheckBox>("CheckBox_mdhxgj").Checked);
            // With no controls skipped, every box, label and grid cell on the four drawing pages
            // must match the snapshot.
            Assert.Empty(Differ(saved, Values(new string[0], pages)));
        }

        [Fact]
        public void Older_drawing_data_opens_with_the_defaults_of_its_format()
        {
            Menu("扩展基础绘图ToolStripMenuItem_Click");
            string path = SaveDat("old.cad");
            // DrawingTests.Older rewrites the saved text into the older drawing format, and the
            // result is written back as UTF-8.
            File.WriteAllText(path, DrawingTests.Older(File.ReadAllText(path)), System.Text.Encoding.UTF8);
            // Both boxes are set opposite to the older format's defaults, so the assertions show
            // the reader set them.
            F<CheckBox>("CheckBox_tzzjsxhxgj").Checked = false;
            Set("ComboBox_htgqwz", "外露");
            SetBL("Mfile", path);
            Accepting(() => form._打开CAD());
            Assert.True((bool)GetBL("CADopen"));
            // No v202302 tag: both pedestal bar boxes ticked, grout position 内嵌.
            Assert.True(F<CheckBox>("CheckBox_tzzjsxhxgj").Checked);
            Assert.True(F<CheckBox>("CheckBox_tzgqhntxhxgj").Checked);
            Assert.Equal("内嵌", Text("ComboBox_htgqwz"));
        }

        [Theory]
        [InlineData("扩展基础计算ToolStripMenuItem_Click", ".dat")]
        [InlineData("扩展基础绘图ToolStripMenuItem_Click", ".cad")]
        public void Save_as_writes_the_file_chosen_in_the_dialog(string newData, string ext)
        {
            Menu(newData);
            string path = Path.Combine(dir, "c" + ext);
            // The save-as dialog is accepted, and the file is written to the path held in
            // BL.Mfile.
            SetBL("Mfile", path);
            Accepting(() => Call("toolStripButton4_Click", form, EventArgs.Empty));
            Assert.Equal(path, Str("CurrentFileName"));
            // One of the first two lines of either kind of file is TYPE, once surrounding spaces
            // are trimmed.
            Assert.Contains("TYPE", File.ReadAllLines(path).Take(2).Select(l => l.Trim()));
            Assert.EndsWith(path, form.Text);
            // Only calculation files enter the recent list in Menu.ini; drawing files do not.
            Assert.Equal(ext == ".dat", File.ReadAllLines(Str("ProgramPath") + "Menu.ini").Contains(path));
        }

        [Fact]
        public void Close_hides_the_navigator_and_exit_closes_the_window()
        {
            Menu("扩展基础计算ToolStripMenuItem_Click");
            // toolStripButton5 closes the data: it hides the navigator and empties BL.DEDR.
            Call("toolStripButton5_Click", form, EventArgs.Empty);
            Assert.False(Nav.Visible);
            Assert.Equal("", Str("DEDR"));
            Menu("退出ToolStripMenuItem_Click");
            // Exit either disposes or hides the window, so either state passes.
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void Number_boxes_take_digits_and_refuse_letters()
        {
            Menu("扩展基础计算ToolStripMenuItem_Click");
            // The KeyPress handlers are read from the control's private event list, using the
            // static key Control keeps for that event.
            var events = typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
            object key = typeof(Control).GetField("KeyPressEvent", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            foreach (string name in new[] { "TextBox_dbbjr", "TextBox_msmqsl", "kryptonTextBox_htmssl", "TextBox_dbsxhxjj11" })
            {
                var box = F<TextBox>(name);
                // Returns the combined delegate for every handler on the box, and DynamicInvoke
                // below calls all of them in order.
                var handlers = ((EventHandlerList)events.GetValue(box))[key];
                Assert.Contains(handlers.GetInvocationList(), h => h.Method.Name == "textBox_KeyPress" || h.Method.Name == "tabControl_KeyPress");
                // A digit, the decimal point and backspace pass through, so Handled stays false.
                foreach (char ch in "5.\b")
                {
                    var e = new KeyPressEventArgs(ch);
                    handlers.DynamicInvoke(box, e);
                    Assert.False(e.Handled);
                }
                // A letter is refused with a message box.
                var letter = new KeyPressEventArgs('a');
                Form shown = null;
                // The refusing handler shows a message box, which is recorded and closed so that
                // the handler can return.
                Answering(() => handlers.DynamicInvoke(box, letter), dlg => shown = dlg);
                Assert.NotNull(shown);
                Assert.True(letter.Handled);
            }
        }

        [Fact]
        public void Counts_chosen_from_their_lists_grow_and_shrink_their_grids()
        {
            // Choosing a listed count raises SelectedIndexChanged; a count that is not listed cannot be set.
            Menu("扩展基础计算ToolStripMenuItem_Click");
            var tun = F<DataGridView>("DataGridView_tun");
            Set("kryptonComboBox_tun", "4");
            // Growing the grid fills the new rows, and existing rows keep their sample values.
            Assert.Equal(4, tun.Rows.Count);
            Assert.Equal("4", tun.Rows[3].Cells[0].Value);
            Assert.Equal("砂土", tun.Rows[0].Cells[0].Value);
            Set("kryptonComboBox_tun", "1");
            Assert.Equal(1, tun.Rows.Count);

            Menu("承台桩基础计算ToolStripMenuItem_Click");
            var zbz = F<DataGridView>("DataGridView_zbz");
            Set("ComboBox_zbzqs", "3");
            Assert.Equal(3, zbz.Rows.Count);
            Assert.Equal("12", zbz.Rows[2].Cells[1].Value);
            Set("ComboBox_zbzqs", "1");
            Assert.Equal(1, zbz.Rows.Count);

            Menu("承台桩基础绘图ToolStripMenuItem_Click");
            var mdgj = F<DataGridView>("DataGridView_mdgj");
            Set("ComboBox_mdqs", "8");
            Assert.Equal(8, mdgj.Rows.Count);
            Assert.Equal("1.2", mdgj.Rows[7].Cells[1].Value);
            Set("ComboBox_mdqs", "3");
            Assert.Equal(3, mdgj.Rows.Count);
            var zbzcad = F<DataGridView>("DataGridView_zbzcad");
            Set("ComboBox_zbzqscad", "3");
            Assert.Equal(3, zbzcad.Rows.Count);
            Assert.Equal("12", zbzcad.Rows[2].Cells[1].Value);
            // "4" is not in this list, so the text is left as it was and the row count stays 3.
            Set("ComboBox_zbzqscad", "4");
            Assert.Equal("3", Text("ComboBox_zbzqscad"));
            Set("ComboBox_zbzqscad", "1");
            Assert.Equal(1, zbzcad.Rows.Count);
            // BL.CTZBZ_N follows the row count of this grid.
            Assert.Equal(1, GetBL("CTZBZ_N"));
            // New pile-cap drawing data again: the count shown matches its two sample rows.
            Menu("承台桩基础绘图ToolStripMenuItem_Click");
            Assert.Equal("2", Text("ComboBox_zbzqscad"));
            Assert.Equal(2, zbzcad.Rows.Count);
        }

        [Fact]
        public void Grades_offered_for_the_foundation_and_the_piles_are_in_the_calculation_table()
        {
            // The test passes when readfcft returns for every listed grade; an exception fails it.
            foreach (string box in new[] { "ComboBox_jchntdj", "ComboBox_zhntdj" })
                foreach (string grade in F<ComboBox>(box).Items)
                    new FD_DLL1.Dhnt().readfcft(grade, out _, out _, out _, out _);
        }

        [Fact]
        public void A_preview_stays_drawn_after_its_tab_is_clicked()
        {
            Menu("扩展基础计算ToolStripMenuItem_Click");
            // Index 6 is kryptonPage6, which holds the preview panel.
            Nav.SelectedIndex = 6;
            // What Mono paints after the click comes before the program's drawing, not over it.
            for (int i = 0; i < 10; i++)
            {
                // About 300 ms of message pumping, so the paints queued by the tab click have run
                // before the screen is read.
                System.Threading.Thread.Sleep(30);
                Application.DoEvents();
            }
            var panel = F<Control>("Panel_jcht");
            using (var bmp = new Bitmap(panel.Width, panel.Height))
            {
                // CopyFromScreen reads the pixels actually on screen, so the window must be on
                // top, which the constructor's Activate arranges.
                using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(panel.PointToScreen(Point.Empty), Point.Empty, panel.Size);
                int drawn = 0;
                // inside the panel's border
                for (int x = 3; x < bmp.Width - 3; x++)
                    for (int y = 3; y < bmp.Height - 3; y++)
                        if (bmp.GetPixel(x, y).ToArgb() != panel.BackColor.ToArgb()) drawn++;
                // Counts pixels that differ from the panel's background. More than 500 of them
                // means the drawing is still there.
                Assert.True(drawn > 500, drawn + " pixels drawn");
            }
        }

        [Fact]
        public void An_emptied_pedestal_radius_leaves_the_preview_undrawn_without_an_error()
        {
            Menu("扩展基础计算ToolStripMenuItem_Click");
            // An empty box and a lone "." are values the preview must skip. The test passes if no
            // exception reaches it.
            Set("TextBox_tzbjr2", "");
            Set("TextBox_tzbjr2", ".");
            Menu("扩展基础绘图ToolStripMenuItem_Click");
            Set("textBox_httzbj", "");
        }

        [Fact]
        public void Check_boxes_enable_their_groups()
        {
            Menu("扩展基础绘图ToolStripMenuItem_Click");
            // Each check box enables its own group when ticked and disables it when cleared.
            var pairs = new[] { ("CheckBox_tzzjsxhxgj", "kryptonGroupBox25"), ("CheckBox_tzgqhntxhxgj", "kryptonGroupBox26"), ("CheckBox_mdhxgj", "GroupBox_mdhx"), ("CheckBox_tzhxgj3", "GroupBox_tzsx") };
            foreach (var (box, group) in pairs)
            {
                F<CheckBox>(box).Checked = false;
                Assert.False(F<Control>(group).Enabled, group);
                F<CheckBox>(box).Checked = true;
                Assert.True(F<Control>(group).Enabled, group);
            }
            // Ticking these boxes disables the controls they replace.
            F<CheckBox>("CheckBox_dbsxxtbz").Checked = true;
            Assert.False(F<Control>("kryptonGroupBox23").Enabled);
            Assert.False(F<Control>("TextBox_dbsxhxqsbj").Enabled);
            F<CheckBox>("CheckBox_mdgj").Checked = true;
            Assert.False(F<Control>("DataGridView_mdgj").Enabled);
        }

        [Fact]
        public void Bar_counts_follow_radius_and_spacing_and_hints_show()
        {
            Menu("扩展基础绘图ToolStripMenuItem_Click");
            // Setting 300 first makes 200 a change, so TextChanged runs for it whatever the sample
            // held.
            Set("TextBox__tzzjsxgjjj", "300");
            Set("TextBox__tzzjsxgjjj", "200");
            Assert.Equal("94", Text("TextBox__tzzjsxgjsl"));
            Set("TextBox_tzzjsxgjbj", "2000");
            Assert.Equal("63", Text("TextBox__tzzjsxgjsl"));
            var mdgj = F<DataGridView>("DataGridView_mdgj");
            // Editing a cell recalculates the count column of the same row.
            mdgj.Rows[0].Cells[0].Value = "3";
            Assert.Equal("38", mdgj.Rows[0].Cells[2].Value);
            Set("kryptonTextBox_htmssl", "120");
            Assert.Equal("120", Text("kryptonTextBox_htdbsbjx2sl"));
            // OnMouseEnter is protected, so it is invoked through reflection to show the hint for
            // the H1 box in Label_sm.
            var enter = typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic);
            enter.Invoke(F<Control>("TextBox_htdbdg"), new object[] { EventArgs.Empty });
            Assert.StartsWith("扩展基础边缘高度H1", Text("Label_sm"));
            // The check rewrites the hint label, and a 20 radius fails it.
            Set("TextBox_htdbbj", "20");
            Assert.Contains("不满足规范7.2.3", Text("Label_sm"));
            // H1 takes part: (12 − 3.5)/(2 + 1.9)
            Set("TextBox_htdbbj", "12");
            Set("TextBox_htdbdg", "2");
            Assert.Contains("=2.18<2.5", Text("Label_sm"));
        }
        [Fact]
        public void Seismic_loads_from_the_dialog_fill_the_frequent_and_rare_rows()
        {
            Menu("扩展基础计算ToolStripMenuItem_Click");
            // Button_dzhz_Click shows the dialog modally; it is filled in and a button pressed.
            // Intensity 8: αmax 0.16 (多遇), 0.90 (罕遇); ζ = 0.05 gives γ = 0.9, η2 = 1; G = 10000, H = 50.
            // 多遇: Tg = 0.40 < T1 = 1.2 ≤ 5Tg, α = (0.40/1.2)^0.9 × 0.16 = 0.0595266: SEhk = αG = 595.266,
            // SEvk = 0.65 × 0.16 × 0.75G = 780, MErk = SEhk·H = 29763.28.
            // 罕遇: Tg + 0.05 = 0.45, α = (0.45/1.2)^0.9 × 0.90 = 0.372281: SEhk = 3722.808,
            // SEvk = 0.65 × 0.90 × 0.75G = 4387.5, MErk = 186140.41.
            void Press(string button) => Answering(() => Menu("Button_dzhz_Click"), dlg =>
            {
                ((ComboBox)dlg.Controls.Find("ComboBox_ld", true)[0]).SelectedIndex = 3;
                // The boxes the dialog reads, paired by position with the values in val. Their
                // numbers are worked through in the comments above.
                string[] box = { "TextBox_Tg", "TextBox_T1", "TextBox_zn", "TextBox_G", "TextBox_H", "TextBox_zhxs" };
                string[] val = { "0.40", "1.2", "0.05", "10000", "50", "1.3" };
                for (int i = 0; i < box.Length; i++) dlg.Controls.Find(box[i], true)[0].Text = val[i];
                // Invokes the chosen button's handler directly, as a click would.
                typeof(Form_dzhzjs).GetMethod(button, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { dlg, EventArgs.Empty });
            });
            var hz = F<DataGridView>("dataGridView_hz");
            // 退出 leaves the sample's seismic rows as they are.
            Press("kryptonButton3_Click");
            Assert.Equal("836", hz.Rows[2].Cells[1].Value?.ToString());
            Assert.Equal("96284", hz.Rows[3].Cells[4].Value?.ToString());
            // The other button writes the computed values into rows 2 and 3.
            Press("kryptonButton2_Click");
            double Cell(int r, int c) => Convert.ToDouble(hz.Rows[r].Cells[c].Value);
            // 正常 row: Fx 731, Fz 3694, Mx 63343; 多遇 row 2 and 罕遇 row 3 take them plus 1.3 × the seismic values.
            Assert.Equal(731 + 1.3 * 595.266, Cell(2, 1), 3);
            Assert.Equal(3694 - 1.3 * 780, Cell(2, 3), 3);
            Assert.Equal(63343 + 1.3 * 29763.28, Cell(2, 4), 1);
            Assert.Equal(731 + 1.3 * 3722.808, Cell(3, 1), 3);
            Assert.Equal(3694 - 1.3 * 4387.5, Cell(3, 3), 3);
            Assert.Equal(63343 + 1.3 * 186140.41, Cell(3, 4), 1);
            // Row 1 is not one of the seismic rows, so it keeps its sample value.
            Assert.Equal("935", hz.Rows[1].Cells[1].Value?.ToString());
        }

        [Fact]
        public void Design_drawing_of_new_data_stops_when_its_save_dialog_is_cancelled()
        {
            string cwd = Environment.CurrentDirectory;
            // The drawing run works in the current folder, so that folder is pointed at the test
            // folder and restored afterwards.
            Environment.CurrentDirectory = dir;
            try
            {
                Menu("扩展基础绘图ToolStripMenuItem_Click");
                // The answer does nothing, so the dialog is closed unanswered, which cancels it.
                Answering(() => form._设计绘图(), dlg => { });
                // Nothing but Menu.ini is written, so cancelling stops the run before any output
                // file is created.
                Assert.Equal(new[] { "Menu.ini" }, Directory.GetFiles(dir).Select(Path.GetFileName));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Theory]
        // 605: the extreme case's bolt tension, Nk = 426.8 kN (Calc605Tests), is within the sample's 500 kN pretension.
        // 606: Ra = Quk/2 = 3499.73 kN, Quk = 0.8π(40·1.5 + 100·20.5) + 0.8·2700·π/4 = 2228π (the pile of Calc606Tests, no neutral point).
        [InlineData("扩展基础计算ToolStripMenuItem_Click", "扩展基础绘图ToolStripMenuItem_Click", "风电扩展基础计算书", "<td>426.8 ≤ 500.0</td><td>满足</td>")]
        [InlineData("承台桩基础计算ToolStripMenuItem_Click", "承台桩基础绘图ToolStripMenuItem_Click", "风电承台桩基础计算书", "<td>3499.73</td><td>满足</td>")]
        public void Design_calculation_and_drawing_run_on_saved_sample_data(string newDat, string newCad, string title, string verdict)
        {
            // _计算存在文件 hands the file name on through _namedat.txt in the current folder.
            string cwd = Environment.CurrentDirectory;
            // The file name is passed on through _namedat.txt in the current folder, so that
            // folder is pointed at the test folder for the run.
            Environment.CurrentDirectory = dir;
            try
            {
                Menu(newDat);
                // The report is written next to the saved data file as j.htm.
                form._计算存在文件(SaveDat("j.dat"));
                string report = File.ReadAllText(Path.Combine(dir, "j.htm"));
                Assert.Contains(title, report);
                Assert.Contains(verdict, report);
                // After the calculation, the report page kryptonPage7, at index 8, is shown and
                // selected.
                Assert.Equal(8, Nav.SelectedIndex);
                Assert.True(F<KryptonPage>("kryptonPage7").Visible);

                Menu(newCad);
                // The drawing is written next to the saved file as j.dxf, and it contains at least
                // one CIRCLE entity.
                form._绘图存在文件(SaveDat("j.cad"));
                Assert.Contains("CIRCLE", File.ReadAllText(Path.Combine(dir, "j.dxf")));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
