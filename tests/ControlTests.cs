/*
 * These tests drive the IT8615 plug-in's form through a Harness: they call event handlers by name,
 * set controls, read private fields, and compare the form's state with the load's answers to
 * queries. Every test except the two offline ones starts with Open, which writes a fixed command
 * sequence to the shared load so that each test begins from the same instrument state. The meter
 * reader thread updates the form asynchronously, so tests that wait on readings, trips, dispose or
 * loss of the instrument poll with PumpUntil instead of asserting at once. The rule tests at the
 * end cover missing forms, unknown names, bad language files and a lost connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxisAnalogLibrary;
using AxisDigitalLibrary;
using DevComponents.DotNetBar;
using IT8615;
using IT9000InterfaceDll;
using Xunit;

namespace IT8615Tests
{
    /// <summary>Language, actions, dispose, online/offline, the set-up controls and the meter page.</summary>
    public class ControlTests
    {
        /// <summary>Puts the shared load into a known state (DC, CC 1 A, no protection armed), then goes online.</summary>
        static Harness Open(params string[] setup)
        {
            // The setup commands are written after the defaults, so they override them. For
            // example, Open("FUNC VOLT", "VOLT 50") leaves the load in CV at 50 with everything
            // else still at the defaults.
            foreach (string c in new[] { "INP 0", "INP:SHOR 0", "INP:TIM 0", "CURR:PROT:STAT 0", "POW:PROT:STAT 0", "CURR:PROT 16.5",
                                         "POW:MAX 1800", "CURR:LIM 15", "PROT:CLE", "SYST:MODE DC", "FUNC CURR", "CURR 1", "PAR:BAL 0",
                                         "PAR:SET:SEL A", "PAR:VIEW:SEL A", "MEAS:TYPE MET", "SYST:CFPF:MODE BOTH" }.Concat(setup))
                Harness.Write(c);
            // The load is fully configured before the Harness is built, so the form's first read
            // sees this state. OnlineReadsTheInstrumentBackAndOfflineReleasesIt depends on this
            // when it expects CV lit and a set value of 50.
            return new Harness();
        }

        /// <summary>
        /// A mode button counts as lit only when its scheme is OrangeWithBackground; any other
        /// scheme counts as unlit.
        /// </summary>
        static bool Lit(Harness h, string button) => h.Get<ButtonX>(button).ColorTable == eButtonColor.OrangeWithBackground;

        /// <summary>
        /// Every mode button goes to the same handler, and the button is passed as sender, so the
        /// handler must work out the mode from the sender.
        /// </summary>
        static void Mode(Harness h, string button) => h.Click("btnOperationMode_Click", h.Get<ButtonX>(button));

        /// <summary>
        /// The result is asserted to be 1, so a failed query fails the test instead of returning a
        /// status of 0 that would pass a check for cleared bits.
        /// </summary>
        static long Status(long mask)
        {
            long status = 0;
            Assert.Equal(1, IteVirtualLayerClass.IteLoad_QueryStatus(Harness.Address, mask, ref status));
            return status;
        }

        [Fact]
        public void HostSwitchesTheUILanguage()
        {
            // Offline: no command is sent to the load, and the empty Messages shows that switching
            // languages back and forth raises no message.
            using (Harness h = new Harness(online: false))
            {
                IIT9000Plugin plug = h.Plugin;
                plug.UpdateUILanguage("Chinese");
                Assert.Equal("联机", h.Get<ButtonItem>("btnOnLine").Text);
                Assert.Equal("输入开", h.Get<Label>("lblInputOn").Text);
                Assert.Equal("运行", h.Get<ButtonX>("btnProgramRun").Text);
                plug.UpdateUILanguage("English");
                Assert.Equal("Online", h.Get<ButtonItem>("btnOnLine").Text);
                Assert.Equal("Run", h.Get<ButtonX>("btnProgramRun").Text);
                Assert.Empty(h.Messages);
            }
        }

        [Fact]
        public void HostActionsSwitchTheInput()
        {
            using (Harness h = Open())
            {
                IIT9000Action act = h.Plugin;
                // The host sees exactly these two actions, in this order. Each one must both reach
                // the load and move the input switch on the form.
                Assert.Equal(new[] { "SetInputOn", "SetInputOff" }, act.GetActionList().Select(a => a.ActionFunctionName));
                AxiSwitchToggleX input = h.Get<AxiSwitchToggleX>("switchInputOnOff");
                act.ExceuteAction("SetInputOn", "");
                Assert.Equal("1", Harness.Query("INP?"));
                Assert.True(input.Active);
                act.ExceuteAction("SetInputOff", "");
                Assert.Equal("0", Harness.Query("INP?"));
                Assert.False(input.Active);
            }
        }

        [Fact]
        public void DisposePlugStopsTheReaderAndReturnsToLocal()
        {
            using (Harness h = Open())
            {
                // The thread is taken before DisposePlug because the field is set to null
                // afterwards, and the test still needs to check IsAlive on the old thread.
                Thread reader = h.Get<Thread>("FReadMeterDataThread");
                Assert.True(reader.IsAlive);
                Assert.Equal("1", Harness.Query("SYST:REM?"));
                ((IIT9000Plugin)h.Plugin).DisposePlug();
                // The reader is not required to stop synchronously; PumpUntil gives it time while
                // messages are processed.
                Assert.True(Harness.PumpUntil(() => !reader.IsAlive), "reader still running");
                Assert.Null(h.Get<Thread>("FReadMeterDataThread"));
                // The remote flag falling from 1 to 0 shows that disposing returned the load to
                // local control.
                Assert.Equal("0", Harness.Query("SYST:REM?"));
            }
        }

        [Fact]
        public void OnlineReadsTheInstrumentBackAndOfflineReleasesIt()
        {
            using (Harness h = Open("FUNC VOLT", "VOLT 50"))
            {
                Assert.True(Lit(h, "btnCV"));
                Assert.False(Lit(h, "btnCC"));
                Assert.False(h.Get<AxiSwitchToggleX>("switchACDC").Active);
                Assert.Equal(50, h.Get<AxiAnalogOutputX>("edtSetValue").Value);
                Assert.Equal("Vset", h.Get<Button>("btnSetValue").Text);
                Assert.Equal(9, h.Get<ComboBox>("cbxARange").Items.Count);   // *IDN? of a model without 50 A / 100 A ranges
                Assert.Equal("1", Harness.Query("SYST:REM?"));

                h.Click("btnOffLine_Click");
                Assert.True(h.Get<ButtonItem>("btnOnLine").Enabled);
                Assert.False(h.Get<ButtonItem>("btnOffLine").Enabled);
                Assert.Null(h.Get<Thread>("FReadMeterDataThread"));
                Assert.Equal("0", Harness.Query("SYST:REM?"));

                h.Click("btnOnLine_Click");   // a second connect starts a new reader
                Assert.True(h.Get<ButtonItem>("btnOffLine").Enabled);
                Assert.True(h.Get<Thread>("FReadMeterDataThread").IsAlive);
                Assert.Empty(h.Messages);
            }
        }

        [Fact]
        public void ModeSetValueCfPfToutAndCurrentLimitReachTheLoad()
        {
            using (Harness h = Open())
            {
                // CV comes first because btnILimit is visible only in CV, as the mode test checks.
                Mode(h, "btnCV");
                Assert.Equal("VOLT", Harness.Query("FUNC?"));
                Assert.True(Lit(h, "btnCV"));
                Assert.False(Lit(h, "btnCC"));
                h.Get<AxiAnalogOutputX>("edtSetValue").Value = 50;
                h.Click("btnSetValue_Click");
                Assert.Equal(50, Harness.QueryNumber("VOLT?"));
                h.Get<AxiAnalogOutputX>("edtILimitValue").Value = 5;
                h.Click("btnILimit_Click");
                Assert.Equal(5, Harness.QueryNumber("CURR:LIM?"));

                // h.Click calls the handlers directly, so CF and PF are set even though their
                // buttons are hidden in DC. The load must still store these values.
                h.Get<AxiAnalogOutputX>("edtSetCFValue").Value = 2.5;
                h.Click("btnSetCFValue_Click");
                Assert.Equal(2.5, Harness.QueryNumber("CFAC?"));
                h.Get<AxiAnalogOutputX>("edtSetPFValue").Value = 0.8;
                h.Click("btnSetPFValue_Click");
                Assert.Equal(0.8, Harness.QueryNumber("PFAC?"));
                h.Get<AxiAnalogOutputX>("edtSetTOutValue").Value = 20;
                h.Click("btnSetToutValue_Click");
                Assert.Equal(20, Harness.QueryNumber("INP:TIM:DEL?"));
            }
        }

        [Fact]
        public void InputShortAcDcPhaseAndBalanceSwitchesReachTheLoad()
        {
            using (Harness h = Open())
            {
                AxiSwitchToggleX input = h.Get<AxiSwitchToggleX>("switchInputOnOff"), shortSw = h.Get<AxiSwitchToggleX>("switchShortOnOff"),
                                 acdc = h.Get<AxiSwitchToggleX>("switchACDC"), balance = h.Get<AxiSwitchToggleX>("switchBalance");
                input.Active = true;
                Assert.Equal("1", Harness.Query("INP?"));
                input.Active = false;
                Assert.Equal("0", Harness.Query("INP?"));
                shortSw.Active = true;
                Assert.Equal("1", Harness.Query("INP:SHOR?"));
                shortSw.Active = false;
                Assert.Equal("0", Harness.Query("INP:SHOR?"));

                acdc.Active = true;
                Assert.Equal("AC", Harness.Query("SYST:MODE?"));
                // AC has no CV, so the CV button is hidden as soon as the switch goes active.
                Assert.False(h.Get<ButtonX>("btnCV").Visible);
                acdc.Active = false;
                Assert.Equal("DC", Harness.Query("SYST:MODE?"));

                ComboBoxItem phase = h.Get<ComboBoxItem>("cbxPhase");
                // Index 1 gives B and index 2 gives C, so the first three entries map to A, B and
                // C. Turning balance on moves the phase box to index 3 and disables it.
                phase.SelectedIndex = 1;
                Assert.Equal("B", Harness.Query("PAR:SET:SEL?"));
                h.Get<ComboBoxItem>("cbxViewPhase").SelectedIndex = 2;
                Assert.Equal("C", Harness.Query("PAR:VIEW:SEL?"));
                balance.Active = true;
                Assert.Equal("1", Harness.Query("PAR:BAL?"));
                Assert.Equal(3, phase.SelectedIndex);
                Assert.False(phase.Enabled);
                balance.Active = false;
                Assert.Equal("0", Harness.Query("PAR:BAL?"));
                Assert.True(phase.Enabled);
            }
        }

        [Fact]
        public void MeterCellsShowReadingsAndProtectionTripsAndClears()
        {
            // The current is set to 2, so the Irms cell must reach 2 within 1e-6 once the input is
            // on.
            using (Harness h = Open("CURR 2"))
            {
                CustomControl.ctlMeterCell irms = h.Get<List<CustomControl.ctlMeterCell>>("FlMeterCellList").Single(c => c.Caption == "Irms");
                AxiLedRectangleX led = h.Get<AxiLedRectangleX>("ledOCRms");
                ButtonItem clear = h.Get<ButtonItem>("btnClearProtect");
                AxiSwitchToggleX input = h.Get<AxiSwitchToggleX>("switchInputOnOff");
                input.Active = true;
                Assert.True(Harness.PumpUntil(() => Math.Abs(irms.CurrentValue - 2) < 1e-6), "Irms cell " + irms.CurrentValue);
                Assert.False(led.Active);

                // A protection level of 1 armed while 2 A flows trips the load at once: its input
                // reads 0 before the form catches up. The form shows the trip only after the
                // reader polls again.
                Harness.Write("CURR:PROT 1");
                Harness.Write("CURR:PROT:STAT 1");
                Assert.Equal("0", Harness.Query("INP?"));   // the load tripped; the form must show it
                Assert.True(Harness.PumpUntil(() => led.Active && clear.Enabled && !input.Active), "OC-RMS trip not shown");

                // Protection is disarmed before the clear. After the clear, the status bit under
                // the 1L << 40 mask must read 0. The mask must be a long shift, because the int 1
                // << 40 would become 1 << 8, which is 256.
                Harness.Write("CURR:PROT:STAT 0");
                h.Click("btnClearProtect_Click");
                Assert.Equal(0, Status(1L << 40));
                Assert.True(Harness.PumpUntil(() => !led.Active && !clear.Enabled), "OC-RMS LED still lit");
            }
        }

        // Rules: the language table
        [Fact]
        public void LanguageTableRules()
        {
            // The test uses Address + 1 and starts offline. The online click later expects a
            // communication error, so it relies on nothing answering at that address.
            using (Harness h = new Harness(Harness.Address + 1, online: false))
            {
                string xml = Path.GetTempFileName();
                try
                {
                    // Three cases each return null: a missing file, a language the file lacks, and
                    // a truncated file that is not well-formed XML.
                    Assert.Null(h.Call("ReadUILanguage", xml + ".missing", "English"));
                    File.WriteAllText(xml, "<Root><IT8615><Language Name=\"English\"><Label Name=\"OnLine\" Title=\"Online\"/></Language></IT8615></Root>");
                    Assert.Null(h.Call("ReadUILanguage", xml, "French"));
                    File.WriteAllText(xml, "<Root><IT8615><Language Name=\"English\"><Label Name=\"OnLine\" Title=\"Online\"/>");
                    Assert.Null(h.Call("ReadUILanguage", xml, "English"));
                }
                finally { File.Delete(xml); }

                // A language the file lacks keeps the table in use: captions stay and later messages still show.
                ((IIT9000Plugin)h.Plugin).UpdateUILanguage("Japanese");
                Assert.Equal("Online", h.Get<ButtonItem>("btnOnLine").Text);
                h.Click("btnOnLine_Click");
                // Pump(200) gives the failed connect time to report before Messages is checked.
                Harness.Pump(200);
                Assert.Contains(h.Messages, m => m.Contains("Communication error"));
            }
        }

        // Rules: host calls before Initialize and with names the plug-in does not know
        [Fact]
        public void HostCallsWithoutAFormOrWithUnknownNamesChangeNothing()
        {
            using (Harness h = Open())
            {
                // The sentinel must survive, because GetData may not touch the value for a name it
                // does not know.
                object value = "kept";
                ((IIT9000Data)h.Plugin).GetData("NoSuchReading", ref value);
                Assert.Equal("kept", value);
                ((IIT9000Action)h.Plugin).ExceuteAction("NoSuchAction", "");
                ((IIT9000Action)h.Plugin).ExceuteAction("SetVoltCurr", "1,2");
                Assert.Equal("0", Harness.Query("INP?"));
            }

            // This plug-in is never initialized, so it has no form; every call below must return
            // without effect.
            IT8615.IT8615 bare = new IT8615.IT8615();
            ((IIT9000Action)bare).ExceuteAction("SetInputOn", "");
            ((IIT9000Plugin)bare).UpdateUILanguage("English");
            ((IIT9000Plugin)bare).DisposePlug();
            // SetInputOn on the form-less plug-in must not reach the load.
            Assert.Equal("0", Harness.Query("INP?"));
            object reading = "none";
            ((IIT9000Data)bare).GetData("P", ref reading);   // the class promises every call tolerates the missing form
            Assert.Equal("none", reading);
        }

        // Rules: SetFormParamterRange in each mode, CF/PF and current-limit visibility, AC leaves CV
        [Fact]
        public void ModeChangesSetLimitsUnitsAndControlsFromTheInstrument()
        {
            using (Harness h = Open())
            {
                AxiAnalogOutputX set = h.Get<AxiAnalogOutputX>("edtSetValue");
                // Each mode is checked against the load's own MAX and MIN for its function. The
                // loop ends on CC, matching the defaults Open writes.
                foreach (var m in new[] { new { B = "btnCV", F = "VOLT", U = "V" }, new { B = "btnCR", F = "RES", U = "Ω" },
                                          new { B = "btnCW", F = "POW", U = "W" }, new { B = "btnCC", F = "CURR", U = "A" } })
                {
                    Mode(h, m.B);
                    Assert.Equal(m.F, Harness.Query("FUNC?"));
                    Assert.Equal(m.U, set.UnitsText);
                    Assert.Equal(Harness.QueryNumber(m.F + "? MAX"), set.ValueMax);
                    Assert.Equal(Harness.QueryNumber(m.F + "? MIN"), set.ValueMin);
                    Assert.Equal(m.B == "btnCV", h.Get<Button>("btnILimit").Visible);
                }
                Assert.False(h.Get<Button>("btnSetCFValue").Visible);   // DC: no CF / PF

                Mode(h, "btnCV");
                h.Get<AxiSwitchToggleX>("switchACDC").Active = true;   // AC has no CV: back to CC
                Assert.Equal("CURR", Harness.Query("FUNC?"));
                Assert.True(Lit(h, "btnCC"));
                Assert.False(Lit(h, "btnCV"));
                Assert.Equal("A", set.UnitsText);
                Assert.True(h.Get<Button>("btnSetCFValue").Visible);
                Assert.True(h.Get<Button>("btnSetPFValue").Enabled);
            }
        }

        // Rules: the meter loop's error path when the instrument stops answering
        [Fact]
        public void LosingTheInstrumentWhileOnlineReportsAndGoesOffline()
        {
            using (Harness h = Open())
            {
                try
                {
                    // The variable is cleared in finally, so later tests in the same process see
                    // the normal address again even if the wait times out. The wait allows 10000
                    // for the reader to notice the loss.
                    Environment.SetEnvironmentVariable("ITE_SIM_ADDRESS", "9");
                    Assert.True(Harness.PumpUntil(() => h.Get<ButtonItem>("btnOnLine").Enabled, 10000), "still online");
                }
                finally { Environment.SetEnvironmentVariable("ITE_SIM_ADDRESS", null); }
                Assert.Contains(h.Messages, m => m.Contains("Communication error"));
                Assert.False(h.Get<ButtonItem>("btnOffLine").Enabled);
                // Going offline on error also stops the reader and sets its field to null, just as
                // btnOffLine_Click does.
                Assert.Null(h.Get<Thread>("FReadMeterDataThread"));
            }
        }
    }
}
