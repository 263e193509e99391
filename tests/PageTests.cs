/*
 * Exercises the form's pages and the setup dialog against the instrument. Each test writes a
 * starting state, opens a Harness, drives controls through their handlers or properties, then
 * checks both what the instrument reports back and what the form shows. File dialogs and message
 * boxes are answered by a driver timer while the Harness closer is paused. Tests that change
 * lasting instrument settings restore them in finally blocks so later tests start from known
 * values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxisAnalogLibrary;
using DevComponents.DotNetBar;
using IT8615;
using Xunit;
using Chart = System.Windows.Forms.DataVisualization.Charting.Chart;
using Timer = System.Windows.Forms.Timer;

namespace IT8615Tests
{
    /// <summary>The scope, harmonic and program-list pages and the setup dialog.</summary>
    public class PageTests
    {
        /// <summary>
        /// Unlike Harness.Get, this walks up the base types with DeclaredOnly, so private fields
        /// declared on a base class are found too; returns null when no type in the chain has the
        /// name.
        /// </summary>
        static object Field(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(owner);
            }
            return null;
        }

        /// <summary>Runs an action that opens a file dialog and answers it as a user would: types the path,
        /// picks its file type, presses Save/Open, then OK on any message box (kept in h.Messages).</summary>
        static void WithFileDialog(Harness h, string path, Action action)
        {
            // The Harness closer is fetched so it can be paused; otherwise both timers would race
            // to close the same message box.
            Timer closer = Harness.Get<Timer>(h, "closer"), driver = new Timer { Interval = 30 };
            // Each dialog or box is answered only once. A form still open later is skipped until
            // 10 s have passed, after which every matching visible form is closed.
            HashSet<Form> done = new HashSet<Form>();
            Stopwatch watch = Stopwatch.StartNew();
            driver.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form whose private owner field holds a FileDialog is that dialog's window;
                    // any other form is ignored unless it is a message box.
                    FileDialog dialog = Field(f, "owner") as FileDialog;
                    bool box = f.GetType().Name.Contains("MessageBox");
                    if ((dialog == null && !box) || !f.Visible) continue;
                    if (watch.ElapsedMilliseconds > 10000) f.Close();
                    else if (!done.Add(f)) continue;
                    else if (box)
                    {
                        // Only the body text is kept here, without the caption the Harness closer
                        // adds, so messages can be compared exactly; then the first button is
                        // pressed.
                        h.Messages.Add((string)Field(f, "msgbox_text"));
                        ((Button[])Field(f, "buttons"))[0].PerformClick();
                    }
                    else
                    {
                        ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                        // Selects the filter whose text contains "*" plus the path's extension,
                        // e.g. "*.csv" for a .csv path; when several match, the last one wins.
                        ComboBox types = (ComboBox)Field(dialog, "fileTypeComboBox");
                        for (int i = 0; i < types.Items.Count; i++)
                            if (types.Items[i].ToString().ToLower().Contains("*" + Path.GetExtension(path))) types.SelectedIndex = i;
                        // Pressed through BeginInvoke, so the click runs from the dialog's own
                        // message queue after this tick returns.
                        f.BeginInvoke((Action)((Button)Field(dialog, "openSaveButton")).PerformClick);
                    }
                }
            };
            // The action blocks inside the modal dialog, and the driver fires from that dialog's
            // message loop. The closer is restarted in finally even if the action throws.
            closer.Stop();
            driver.Start();
            try { action(); }
            finally { driver.Dispose(); closer.Start(); }
        }

        /// <summary>
        /// A new name under the temp folder on every call, so repeated tests never share a file.
        /// </summary>
        static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), "pagetests-" + Guid.NewGuid().ToString("N") + extension);

        /// <summary>
        /// A bitmap file starts with the bytes 'B' and 'M'; only those two bytes are checked.
        /// </summary>
        static bool IsBitmap(string path) => File.Exists(path) && File.ReadAllBytes(path).Take(2).SequenceEqual(new[] { (byte)'B', (byte)'M' });

        /// <summary>The user presses the Up arrow on the scope knob.</summary>
        static void KnobStepUp(Harness h) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(KeyEventArgs) }, null)
                .Invoke(h.Get<Control>("axiKnobSet"), new object[] { new KeyEventArgs(Keys.Up) });

        static void WriteAll(params string[] commands) => Array.ForEach(commands, Harness.Write);

        /// <summary>
        /// Answers are joined with single spaces so one string compares several settings, e.g.
        /// "CURR NORM NEG".
        /// </summary>
        static string QueryAll(params string[] queries) => string.Join(" ", queries.Select(Harness.Query));

        /// <summary>
        /// PerformClick runs each radio button's click handling in the order given, as a user's
        /// clicks would.
        /// </summary>
        static void Press(object owner, params string[] radios) => Array.ForEach(radios, r => Harness.Get<RadioButton>(owner, r).PerformClick());

        /// <summary>
        /// Bar heights of the harmonic chart, read from a private field named Values on the V
        /// series' point collection.
        /// </summary>
        static double[] Bars(Harness h) => Harness.Get<double[]>(h.Get<Chart>("chartBar").Series["V"].Points, "Values");

        /// <summary>
        /// Column 1 holds each program step's level.
        /// </summary>
        static double[] Levels(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells[1].Value)).ToArray();

        /// <summary>Online in DC, on the list page, CR mode chosen.</summary>
        static Harness OpenList()
        {
            // Mode and function are written before the Harness goes online, so the form starts
            // from DC with the current function.
            WriteAll("SYST:MODE DC", "FUNC CURR");
            Harness h = new Harness();
            h.Click("btnList_Click");
            // The CR button is passed as sender, since the mode handler takes its choice from the
            // sender.
            h.Click("btnOperationMode_Click", h.Get<ButtonX>("btnCR"));
            return h;
        }

        static frmSetting OpenSetup(Harness h)
        {
            // Built as the main form would build it, from its private hardware address, setting
            // holder and language table. It is shown modeless so the test keeps control, and
            // pumped 100 ms so it can read the instrument.
            frmSetting dialog = new frmSetting(Harness.Get<int>(h.Form, "FiHardwareAddr"), h.Get<DeviceSettingProperty>("FcDeviceSettingProperty"),
                h.Get<Dictionary<string, string>>("FlanguageList"), (IT8615Form)h.Form);
            dialog.Show();
            Harness.Pump(100);
            return dialog;
        }

        [Fact]
        public void ScopePageShowsTheWaveformsAndSendsItsSettings()
        {
            // AC at 2 A with capture running, both channels on the scope and the trigger on
            // voltage.
            WriteAll("SYST:MODE AC", "FUNC CURR", "CURR 2", "WAVE:RUN", "WAVE:SCOP:SEL UA", "WAVE:TRIG:SOUR VOLT");
            using (Harness h = new Harness())
            {
                Harness.Write("INP 1");
                h.Click("btnScope_Click");
                ZedGraph.GraphPane pane = h.Get<ZedGraph.ZedGraphControl>("zedScopeGraph").GraphPane;
                // Opening the page starts waveform reads; once fetched, each channel curve holds
                // 500 points, and the measurement type has changed to SCOP.
                Assert.True(Harness.PumpUntil(() => pane.CurveList["ChannelV"].Points.Count == 500 && pane.CurveList["ChannelA"].Points.Count == 500));
                Assert.Equal("SCOP", Harness.Query("MEAS:TYPE?"));

                Press(h.Form, "rdbTrigSourceA", "rdbTrigModeNorm", "rdbTrigSlopeNeg");
                Assert.Equal("CURR NORM NEG", QueryAll("WAVE:TRIG:SOUR?", "WAVE:TRIG:MODE?", "WAVE:TRIG:SLOP?"));
                h.Get<ComboBox>("cbxVRange").SelectedIndex = 3;
                h.Get<ComboBox>("cbxARange").SelectedIndex = 4;
                h.Get<ComboBox>("cbxTDiv").SelectedIndex = 2;
                // Indexes 3, 4 and 2 map to 10 V, 1 A and 2 ms per division, as the answers show.
                Assert.Equal("10 1 0.002", QueryAll("WAVE:VOLT:RANG?", "WAVE:CURR:RANG?", "WAVE:TRIG:DIVT?"));
                Assert.True(h.Get<RadioButton>("rdbTrigSourceA").Checked);

                // Knob on the voltage base: a step is 3 % of +-5 divisions of 10 V.
                Press(h.Form, "rdbKnobSelectU");
                // With U selected, the knob's instrument target becomes UB.
                Assert.Equal("UB", Harness.Query("WAVE:KNOB:SEL?"));
                KnobStepUp(h);
                // Ten divisions of 10 V span 100 V, and 3 % of that is 3 V, so one step moves the
                // base from 0 to 3.
                Assert.Equal(3, Harness.QueryNumber("WAVE:VOLT:BASE?"), 6);

                // Showing only A sets the scope selection to A and hides the V curve.
                Press(h.Form, "rdbAPlotVisible");
                Assert.Equal("A", Harness.Query("WAVE:SCOP:SEL?"));
                Assert.False(pane.CurveList["ChannelV"].IsVisible);
                Assert.True(pane.CurveList["ChannelA"].IsVisible);

                // Stop freezes the waveform (its peaks stay as the load changes), Run lets it follow.
                Func<string> peaks = () => string.Join(",", Harness.Query("WAVE:CURR:DATA?").Split(',').Skip(500));
                h.Click("btnScopeStop_Click");
                string frozen = peaks();
                // A new current level changes a live waveform; while stopped, the data stays
                // equal.
                Harness.Write("CURR 4");
                Assert.Equal(frozen, peaks());
                h.Click("btnScopeRun_Click");
                Assert.NotEqual(frozen, peaks());
                // Single turns its own button orange and returns Run to the plain colour.
                h.Click("btnScopeSingle_Click");
                Assert.Equal(eButtonColor.OrangeWithBackground, h.Get<ButtonX>("btnScopeSingle").ColorTable);
                Assert.Equal(eButtonColor.Office2007WithBackground, h.Get<ButtonX>("btnScopeRun").ColorTable);

                // Auto picks the range that fits 220 V rms and shows it.
                h.Get<ComboBox>("cbxVRange").SelectedIndex = 0;
                // Range index 0 is chosen first, so Auto has to change it; instrument answer 100
                // and combo text 100V must agree.
                h.Click("btnScopeAuto_Click");
                Assert.Equal("100 100V", Harness.Query("WAVE:VOLT:RANG?") + " " + h.Get<ComboBox>("cbxVRange").Text);

                string file = TempFile(".bmp");
                // Saving goes through the file dialog driver, which types the bmp path and presses
                // Save.
                WithFileDialog(h, file, () => h.Click("mnusaveScope_Click"));
                Assert.True(IsBitmap(file), "no bitmap written");
                File.Delete(file);
            }
        }

        [Fact]
        public void HarmonicPageShowsTheListBarsUrmsAndThdAndExportsThem()
        {
            // THDF is set first, so the page starts with the f formula and its header reads U(%f).
            WriteAll("SYST:MODE AC", "SYST:HARM:FORM THDF");
            using (Harness h = new Harness())
            {
                h.Click("btnHarmonic_Click");
                DataGridView grid = h.Get<DataGridView>("GriHarmonics");
                // Waits until row 1 of the grid holds neither an empty string nor "0.000", i.e.
                // the reader has filled it.
                Assert.True(Harness.PumpUntil(() => grid.Rows[1].Cells[1].Value as string != "" && grid.Rows[1].Cells[1].Value as string != "0.000"));
                Assert.Equal("HARM", Harness.Query("MEAS:TYPE?"));
                Assert.Equal(51, grid.Rows.Count);
                // The ALL answer is a comma list indexed like the grid rows, so volts[3] is
                // compared with row 3 to two places.
                double[] volts = Harness.Query("FETC:VOLT:HARM? ALL").Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                Assert.Equal(volts[3], double.Parse((string)grid.Rows[3].Cells[1].Value), 2);
                Assert.Equal(Harness.QueryNumber("FETC:VOLT:HARM:AMPL? TOT"), h.Get<CustomControl.ctlMeterCell>("ctlHarmonicUrms").CurrentValue, 1);
                // The distortion comes back as a fraction and is shown as a percent: 0.05 is shown
                // as 5.
                Assert.Equal(100 * Harness.QueryNumber("FETC:VOLT:HARM:DIST? TOT"), h.Get<CustomControl.ctlMeterCell>("ctlHarmonicUTHD").CurrentValue, 1);
                // Each bar is that order as a percent of order 1: volts[1] = 40 and volts[3] = 2
                // give a bar of 5.
                Assert.Equal(100 * volts[3] / volts[1], Bars(h)[3], 1);

                // Switching to the r formula changes the instrument setting, the column header and
                // the meter units together; switching back restores THDF.
                Press(h.Form, "rdbHarmonicSetupTHDFormalr");
                Assert.Equal("THDR U(%r) %r", Harness.Query("SYST:HARM:FORM?") + " " + grid.Columns[2].HeaderText + " " + h.Get<CustomControl.ctlMeterCell>("ctlHarmonicUTHD").Units);
                Press(h.Form, "rdbHarmonicSetupTHDFormalf");
                Assert.Equal("THDF", Harness.Query("SYST:HARM:FORM?"));

                string xls = TempFile(".xls"), bmp = TempFile(".bmp");
                WithFileDialog(h, xls, () => h.Click("mnuexportToExcel_Click"));
                string[] lines = File.ReadAllLines(xls);
                Assert.Equal(52, lines.Length);
                Assert.Equal("Order\tVOLT\tU(%f)\tPHAS", lines[0]);
                Assert.Equal(string.Join("\t", grid.Rows[3].Cells.Cast<DataGridViewCell>().Select(c => c.Value)), lines[4]);
                WithFileDialog(h, bmp, () => h.Click("mnusaveScope_Click"));
                Assert.True(IsBitmap(bmp), "no bitmap written");
                File.Delete(xls);
                File.Delete(bmp);

                // Leaving the page stops its reader.
                Thread reader = h.Get<Thread>("FReadHarmonicsDataThread");
                // The thread was taken before leaving the page because the page sets the field to
                // null once its reader stops.
                h.Click("btnScope_Click");
                Assert.True(Harness.PumpUntil(() => !reader.IsAlive));
                Assert.Null(h.Get<Thread>("FReadHarmonicsDataThread"));
            }
        }

        [Fact]
        public void ProgramListEditsExportsImportsRunsAndStops()
        {
            using (Harness h = OpenList())
            {
                DataGridView grid = h.Get<DataGridView>("grdProgram");
                // Cleared so that Add starts from an empty grid; new rows take level 1000, and
                // Insert before row 1 renumbers the rows 1 to 3.
                grid.Rows.Clear();
                h.Click("btnProgramAdd_Click");
                h.Click("btnProgramAdd_Click");
                grid.CurrentCell = grid.Rows[1].Cells[1];
                h.Click("btnProgramInsert_Click");
                Assert.Equal(new[] { "1", "2", "3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(new[] { 1000.0, 1000, 1000 }, Levels(grid));
                grid.CurrentCell = grid.Rows[2].Cells[1];
                // Deletes the current row, the third, leaving two.
                h.Click("btnProgramDelete_Click");
                Assert.Equal(2, grid.Rows.Count);
                grid.Rows[0].Cells[1].Value = 50;
                grid.Rows[1].Cells[1].Value = 20;
                // Column 2 is each step's delay, 0.2 for both rows.
                foreach (DataGridViewRow r in grid.Rows) r.Cells[2].Value = 0.2;

                string csv = TempFile(".csv");
                WithFileDialog(h, csv, () => h.Click("btnProgramExport_Click"));
                // Skip(1) drops the header; each row is written as level, delay, 0 and ON.
                Assert.Equal(new[] { "50,0.2,0,ON", "20,0.2,0,ON" }, File.ReadAllLines(csv).Skip(1));
                grid.Rows.Clear();
                WithFileDialog(h, csv, () => h.Click("btnProgramImport_Click"));
                Assert.Equal(new[] { 50.0, 20 }, Levels(grid));
                // Each file operation ends with exactly one box; no other box appeared.
                Assert.Equal(new[] { "Export finished", "Import finished" }, h.Messages);
                File.Delete(csv);

                // Once: every row is sent, then the run ends by itself with the input off.
                Harness.Write("RES 100");
                // RES 100 was written first, so the final RES? proves that the last row's level 20
                // was sent.
                ButtonX run = h.Get<ButtonX>("btnProgramRun");
                h.Click("btnProgramRun_Click");
                Assert.Equal("Stop", run.Text);
                Assert.True(Harness.PumpUntil(() => run.Text == "Run"), "run did not end");
                // After one pass, the resistance is the last row's 20 and the input is off.
                Assert.Equal("20 0", Harness.QueryNumber("RES?") + " " + Harness.Query("INP?"));

                // N times: the pass count reaches N.
                h.Get<RadioButton>("rdbRunTimesCustom").Checked = true;
                // Two passes are requested, and the count label must read 2 when the run ends.
                h.Get<AxisDigitalLibrary.AxiIntegerOutputX>("edtRunTimes").Value = 2;
                h.Click("btnProgramRun_Click");
                Assert.True(Harness.PumpUntil(() => run.Text == "Run"), "run did not end");
                Assert.Equal("2", h.Get<Label>("lblProgramRunCount").Text);

                // Repeat runs until Stop is pressed.
                h.Get<RadioButton>("rdbRunTimesRepeat").Checked = true;
                h.Click("btnProgramRun_Click");
                // Waits until the run turns the input on, then shows the run is still going after
                // 600 ms.
                Assert.True(Harness.PumpUntil(() => Harness.Query("INP?") == "1"));
                Harness.Pump(600);
                Assert.Equal("Stop", run.Text);
                // The button, now labelled Stop, ends the run, turns the input off and re-enables
                // editing.
                h.Click("btnProgramRun_Click");
                Assert.Equal("Run 0", run.Text + " " + Harness.Query("INP?"));
                Assert.True(h.Get<Button>("btnProgramAdd").Enabled);
            }
        }

        [Fact]
        public void SetupDialogSendsEverySetting()
        {
            // CF/PF starts at BOTH, so choosing CF is a real change.
            WriteAll("SYST:MODE AC", "FUNC CURR", "SYST:CFPF:MODE BOTH");
            try
            {
                using (Harness h = new Harness())
                using (frmSetting dialog = OpenSetup(h))
                {
                    // Each radio button sends its setting on click.
                    Press(dialog, "rdbCFPFSettingCF", "rdbCFPFPriorityPF", "rdbTimeingModeOn", "rdbPeakHoldModeOn", "rdbExtPortOn", "rdbPowerOnSettingSAV0");
                    Harness.Get<NumericUpDown>(dialog, "edtAverageCount").Value = 4;
                    Harness.Get<ComboBox>(dialog, "cbxOCPState").SelectedIndex = 1;
                    Harness.Get<ComboBox>(dialog, "cbxOPPState").SelectedIndex = 1;
                    string[] boxes = { "edtOCPLevel", "edtOCPDelay", "edtOCPPLevel", "edtOPPLevel", "edtOPPDelay", "edtPMax" };
                    double[] values = { 10, 2, 40, 1000, 3, 1500 };
                    // Each level box sends its value when assigned.
                    for (int i = 0; i < boxes.Length; i++) Harness.Get<AxiAnalogOutputX>(dialog, boxes[i]).Value = values[i];
                    // Answers in query order: the two radio choices, timing, peak hold, port and
                    // power-on, average 4, OCP and OPP state 1, then the six levels.
                    Assert.Equal("CF PF 1 1 1 SAV0 4 1 1 10 2 40 1000 3 1500", QueryAll("SYST:CFPF:MODE?", "SYST:CFPF:PRIO?", "INP:TIM?", "MEAS:CURR:AMPL:HOLD?",
                        "PORT:OUTP?", "SYST:POS?", "AVER:COUN?", "CURR:PROT:STAT?", "POW:PROT:STAT?", "CURR:PROT?", "CURR:PROT:DEL?", "CURR:PEAK:PROT?",
                        "POW:PROT?", "POW:PROT:DEL?", "pow:max?"));
                    // Under a comma-decimal culture the levels still reach the instrument with a point.
                    CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                    // Only the assignments run under de-DE, where 10.5 would print as "10,5"; the
                    // culture is restored before the queries run.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    try { for (int i = 0; i < boxes.Length; i++) Harness.Get<AxiAnalogOutputX>(dialog, boxes[i]).Value = values[i] + 0.5; }
                    finally { Thread.CurrentThread.CurrentCulture = culture; }
                    Assert.Equal("10.5 2.5 40.5 1000.5 3.5 1500.5", QueryAll("CURR:PROT?", "CURR:PROT:DEL?", "CURR:PEAK:PROT?", "POW:PROT?", "POW:PROT:DEL?", "pow:max?"));
                    // CF mode reaches the main form: in AC/CC only the CF entry stays usable.
                    Assert.True(h.Get<Button>("btnSetCFValue").Enabled);
                    // PF entry disabled, as the CF setting reached the main form.
                    Assert.False(h.Get<Button>("btnSetPFValue").Enabled);
                    dialog.Close();
                }
            }
            finally
            {
                // Runs even when an assert fails, because timing, protection states, CF/PF mode
                // and averaging stay set on the instrument for later tests.
                WriteAll("INP:TIM 0", "CURR:PROT:STAT 0", "POW:PROT:STAT 0", "SYST:CFPF:MODE BOTH", "AVER:COUN 1");
            }
        }

        [Fact]
        public void ProgramImportRejectsBadFilesAndClampsRowsToTheModeLimits()
        {
            using (Harness h = OpenList())
            {
                DataGridView grid = h.Get<DataGridView>("grdProgram");
                // Writes a header plus the given lines to a new temp file and imports it through
                // the file dialog driver.
                void Import(params string[] lines)
                {
                    string csv = TempFile(".csv");
                    File.WriteAllLines(csv, new[] { "Level,Delay,PF,On" }.Concat(lines));
                    WithFileDialog(h, csv, () => h.Click("btnProgramImport_Click"));
                }

                // A line of three fields: a format error and no row taken from it.
                Import("20,1,0");
                // The three-field line fails the whole import.
                Assert.Contains(h.Messages, m => m.Contains("Incorrect file format"));
                Assert.Equal(0, grid.Rows.Count);
                // A field that is no number: the message names its line and column.
                Import("50,1,0,ON", "abc,1,0,ON");
                // The header is row 1, so the second data line is row 3; column 1 is the level
                // field.
                Assert.Contains(h.Messages, m => m.Contains("Import failed---Row[3]Column[1]"));
                // The valid first line is not kept either, so a failed import adds nothing.
                Assert.Equal(0, grid.Rows.Count);

                // Levels beyond the CR limits (1..1000) are clamped after the import, then to the CC
                // limits (0..15) when the mode changes.
                Import("5000,1,0,ON", "0.5,1,0,OFF");
                // 5000 is capped to the CR maximum 1000, and 0.5 is raised to the minimum 1.
                Assert.Equal(new[] { 1000.0, 1 }, Levels(grid));
                h.Click("btnOperationMode_Click", h.Get<ButtonX>("btnCC"));
                // The CC maximum 15 caps 1000, while 1 lies within 0..15 and stays.
                Assert.Equal(new[] { 15.0, 1 }, Levels(grid));
            }
        }

        [Fact]
        public void ScopeReadBackMapsRangesToTheirLabelsAndTheKnobSendsInstrumentUnits()
        {
            // Every scope setting is written before going online, so the page must read them all
            // back.
            WriteAll("SYST:MODE AC", "WAVE:VOLT:RANG 20", "WAVE:CURR:RANG 0.5", "WAVE:TRIG:DIVT 0.002", "WAVE:TRIG:SOUR CURR", "WAVE:TRIG:SLOP NEG",
                "WAVE:TRIG:MODE NORM", "WAVE:KNOB:SEL TL", "WAVE:TRIG:DEL:TIME 0.0025", "WAVE:TRIG:CURR 0.5");
            using (Harness h = new Harness())
            {
                h.Click("btnScope_Click");
                // 20 V, 0.5 A and 2 ms map to indexes 4, 3 and 2.
                Assert.Equal(new[] { 4, 3, 2 }, new[] { "cbxVRange", "cbxARange", "cbxTDiv" }.Select(c => h.Get<ComboBox>(c).SelectedIndex));
                Assert.Equal("20V/ 500mA/ 2ms/ 2.500ms 0.500A", string.Join(" ", new[] { "lblUR", "lblAR", "lblTrigDivTime", "lblTrigDelay", "lblTrigA" }.Select(l => h.Get<Label>(l).Text)));
                Assert.True(new[] { "rdbTrigSourceA", "rdbTrigSlopeNeg", "rdbTrigModeNorm", "rdbKnobSelectTLev" }.All(r => h.Get<RadioButton>(r).Checked));
                AxiKnobX knob = h.Get<AxiKnobX>("axiKnobSet");
                // With TL selected, the knob edits the current trigger level over ±2.5 A, starting
                // at 0.5 A.
                Assert.Equal(new object[] { 2.5, 0.5, "A" }, new object[] { knob.PositionMax, knob.Position, knob.PositionDisplayUnits });

                // Trigger level of a current source: amperes, 3 % of +-2.5 A a step.
                KnobStepUp(h);
                // 3 % of the 5 A span from -2.5 to +2.5 is 0.15, so 0.5 becomes 0.65.
                Assert.Equal(0.65, Harness.QueryNumber("WAVE:TRIG:CURR?"), 6);
                Assert.Equal("0.650A", h.Get<Label>("lblTrigA").Text);
                // Trigger delay: the knob works in ms over +-5 divisions, the instrument in seconds.
                Press(h.Form, "rdbKnobSelectTDel");
                KnobStepUp(h);
                // 2 ms per division over ±5 divisions spans 20 ms, and 3 % is 0.6 ms, so 2.5 ms
                // becomes 3.1 ms, sent as 0.0031 s.
                Assert.Equal(0.0031, Harness.QueryNumber("WAVE:TRIG:DEL:TIME?"), 9);
                Assert.Equal("3.100ms", h.Get<Label>("lblTrigDelay").Text);
            }
        }

        [Fact]
        public void SetupDialogShowsTheInstrumentsSettings()
        {
            // PF mode with CF priority, averaging 4 and OCP on at 12 are set before the dialog
            // opens, so it has to read them.
            WriteAll("SYST:MODE AC", "FUNC CURR", "SYST:CFPF:MODE PF", "SYST:CFPF:PRIO CF", "AVER:COUN 4", "CURR:PROT:STAT 1", "CURR:PROT 12");
            try
            {
                using (Harness h = new Harness())
                using (frmSetting dialog = OpenSetup(h))
                {
                    Assert.True(Harness.Get<RadioButton>(dialog, "rdbCFPFSettingPF").Checked && Harness.Get<RadioButton>(dialog, "rdbCFPFPriorityCF").Checked);
                    Assert.Equal(4, Harness.Get<NumericUpDown>(dialog, "edtAverageCount").Value);
                    Assert.Equal(1, Harness.Get<ComboBox>(dialog, "cbxOCPState").SelectedIndex);
                    AxiAnalogOutputX level = Harness.Get<AxiAnalogOutputX>(dialog, "edtOCPLevel");
                    // The level shows 12 with an upper limit of 16.5, the value the finally writes
                    // back.
                    Assert.Equal(new[] { 12, 16.5 }, new[] { level.Value, level.ValueMax });
                    dialog.Close();
                }
            }
            finally
            {
                // Restores the defaults this test changed, even when an assert fails.
                WriteAll("SYST:CFPF:MODE BOTH", "AVER:COUN 1", "CURR:PROT:STAT 0", "CURR:PROT 16.5");
            }
        }
    }
}
