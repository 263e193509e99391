/*
 * Checks the host-facing side of the plug-in: its reported name, its form type and the Online
 * button text. It also checks that Online at an address with no instrument shows a communication
 * error and leaves Offline disabled, and that measurements reach the host through the data
 * interface while the load draws current.
 */
using System;
using System.Windows.Forms;
using IT9000InterfaceDll;
using Xunit;

namespace IT8615Tests
{
    public class HostTests
    {
        [Fact]
        public void HostLoadsThePlugInAndGetsItsWindow()
        {
            IIT9000Plugin plug = new IT8615.IT8615();
            Assert.Equal(" PV8600", plug.PlugName);
            // Offline, so no reset commands and no Online click; only the initial window is
            // checked.
            using (Harness h = new Harness(online: false))
            {
                Assert.Equal("IT8615Form", h.Form.GetType().Name);
                Assert.Equal("Online", h.Get<DevComponents.DotNetBar.ButtonItem>("btnOnLine").Text);
            }
        }

        [Fact]
        public void NoInstrumentAtTheAddressGivesCommunicationError()
        {
            // Address 2 has no instrument, while the harness's static queries still go to address
            // 1.
            using (Harness h = new Harness(2, online: false))
            {
                h.Click("btnOnLine_Click");
                // Pumped so the closer can catch the error box.
                Harness.Pump(200);
                Assert.Contains(h.Messages, m => m.Contains("Communication error"));
                Assert.False(h.Get<DevComponents.DotNetBar.ButtonItem>("btnOffLine").Enabled);
            }
        }
    }
}
namespace IT8615Tests
{
    public class ReadingTests
    {
        [Fact]
        public void HostReadsTheMeasurementsTheMeterLoopFills()
        {
            using (Harness h = new Harness())
            {
                // DC, constant current at 2 A with input on, so the meter loop has a current to
                // report.
                Harness.Write("SYST:MODE DC");
                Harness.Write("FUNC CURR");
                Harness.Write("CURR 2");
                Harness.Write("INP 1");
                // Irms arrives as a string filled by the meter loop, so the test pumps until it
                // starts with "2"; the failure text shows the last value.
                Assert.True(Harness.PumpUntil(() => h.Data("Irms") is string s && s.StartsWith("2")), "Irms " + h.Data("Irms"));
                Assert.Equal(18, ((IT9000InterfaceDll.IIT9000Data)h.Plugin).GetDataNameList().Count);
            }
        }
    }
}
