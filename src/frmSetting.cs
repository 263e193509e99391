/*
 * A settings dialog for one instrument at a hardware address: it loads a shared
 * DeviceSettingProperty into radio buttons, combo boxes and analog edit controls, then turns each
 * user change into one instrument command. Every handler takes GlobalVariable.LockSession with
 * WaitOne, writes the command through IteVirtualLayerClass.IteDC_WriteCmd, stores the new value
 * back into the same property object, and calls Set in a finally block. The constructor must run
 * UpdateUILanguage and SetInitForm while FbInit is still true, so loading values does not send
 * commands. The Shown event clears that flag, and only after that do value-changed edits reach the
 * instrument.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace IT8615
{
    public partial class frmSetting : Form
    {
        /// <summary>
        /// Address passed unchanged to every IteDC_WriteCmd call in this form.
        /// </summary>
        int FiHardwareAddr;
        /// <summary>
        /// The caller's settings object: SetInitForm reads it, and each handler writes its new
        /// value into it, so the caller sees changes made here without copying anything back.
        /// </summary>
        DeviceSettingProperty FDeviceSettingProperty;
        /// <summary>
        /// Owning main form, used only to call SetFormParamterRange after the CF/PF mode changes.
        /// </summary>
        IT8615Form Ffm;

        /// <summary>
        /// Order matters: the controls must exist before texts and values are set, and both steps
        /// run while FbInit is true, which it is from the field initializer before this body
        /// starts.
        /// </summary>
        public frmSetting(int iHardwareAddr, DeviceSettingProperty DeviceSettingProperty, Dictionary<string, string> languageList, IT8615Form fm)
        {
            InitializeComponent();
            FiHardwareAddr = iHardwareAddr;
            FDeviceSettingProperty = DeviceSettingProperty;
            Ffm = fm;
            UpdateUILanguage(languageList);
            SetInitForm();
        }

        /// <summary>
        /// Copies the stored settings into the controls; with a null settings object every control
        /// keeps its designer default.
        /// </summary>
        void SetInitForm()
        {
            if (FDeviceSettingProperty == null)
            { return; }
            // A string other than CF, PF or BOTH changes nothing here, so the designer's CF choice
            // stays checked.
            if (FDeviceSettingProperty.SystemSetupProperty.sCFPFSetting == "CF")
            { rdbCFPFSettingCF.Checked = true; }
            else if (FDeviceSettingProperty.SystemSetupProperty.sCFPFSetting == "PF")
            { rdbCFPFSettingPF.Checked = true; }
            else if (FDeviceSettingProperty.SystemSetupProperty.sCFPFSetting == "BOTH")
            { rdbCFPFSettingBOTH.Checked = true; }

            // Only an exact "CF" selects CF; any other value, null included, shows PF. The
            // power-on group works the same way, with anything but "RST" showing SAV0.
            if (FDeviceSettingProperty.SystemSetupProperty.sCFPFPriority == "CF")
            { rdbCFPFPriorityCF.Checked = true; }
            else
            { rdbCFPFPriorityPF.Checked = true; }

            // Zero means off and any other number means on; peak hold and the external port follow
            // the same rule.
            if (FDeviceSettingProperty.SystemSetupProperty.iTimeingMode == 0)
            { rdbTimeingModeOff.Checked = true; }
            else
            { rdbTimeingModeOn.Checked = true; }

            if (FDeviceSettingProperty.SystemSetupProperty.iPeakHoldMode == 0)
            { rdbPeakHoldModeOff.Checked = true; }
            else
            { rdbPeakHoldModeOn.Checked = true; }

            if (FDeviceSettingProperty.SystemSetupProperty.sPowerOnSetting == "RST")
            { rdbPowerOnSettingRST.Checked = true; }
            else
            { rdbPowerOnSettingSAV0.Checked = true; }

            if (FDeviceSettingProperty.SystemSetupProperty.iExtPort == 0)
            { rdbExtPortOff.Checked = true; }
            else
            { rdbExtPortOn.Checked = true; }

            // NumericUpDown throws ArgumentOutOfRangeException if this is outside the designer's 1
            // to 16 range.
            edtAverageCount.Value = FDeviceSettingProperty.SystemSetupProperty.iAverageCount;

            // Index 0 is "Off" and 1 is "On" in the combo items; the handler is not run for this
            // because FbInit is still true.
            cbxOCPState.SelectedIndex = FDeviceSettingProperty.ProtectSetProperty.iOCPState;
            // The range goes in before the value, and each edit control below follows the same
            // Max, Min, Value order, so every value is given to a control that already holds the
            // device's limits.
            edtOCPLevel.ValueMax = FDeviceSettingProperty.ProtectSetProperty.fOCPLevelMax;
            edtOCPLevel.ValueMin = FDeviceSettingProperty.ProtectSetProperty.fOCPLevelMin;
            edtOCPLevel.Value = FDeviceSettingProperty.ProtectSetProperty.fOCPLevel;
            edtOCPDelay.ValueMax = FDeviceSettingProperty.ProtectSetProperty.fOCPDelayMax;
            edtOCPDelay.ValueMin = FDeviceSettingProperty.ProtectSetProperty.fOCPDelayMin;
            edtOCPDelay.Value = FDeviceSettingProperty.ProtectSetProperty.fOCPDelay;

            edtOCPPLevel.ValueMax = FDeviceSettingProperty.ProtectSetProperty.fOCPPLevelMax;
            edtOCPPLevel.ValueMin = FDeviceSettingProperty.ProtectSetProperty.fOCPPLevelMin;
            edtOCPPLevel.Value = FDeviceSettingProperty.ProtectSetProperty.fOCPPLevel;

            cbxOPPState.SelectedIndex = FDeviceSettingProperty.ProtectSetProperty.iOPPState;
            edtOPPLevel.ValueMax = FDeviceSettingProperty.ProtectSetProperty.fOPPLevelMax;
            edtOPPLevel.ValueMin = FDeviceSettingProperty.ProtectSetProperty.fOPPLevelMin;
            edtOPPLevel.Value = FDeviceSettingProperty.ProtectSetProperty.fOPPLevel;
            edtOPPDelay.ValueMax = FDeviceSettingProperty.ProtectSetProperty.fOPPDelayMax;
            edtOPPDelay.ValueMin = FDeviceSettingProperty.ProtectSetProperty.fOPPDelayMin;
            edtOPPDelay.Value = FDeviceSettingProperty.ProtectSetProperty.fOPPDelay;
            // The range comes from fOPPMaxMax and fOPPMaxMin, while the shown value comes from
            // fOPPMaxValue.
            edtPMax.ValueMax = FDeviceSettingProperty.ProtectSetProperty.fOPPMaxMax;
            edtPMax.ValueMin = FDeviceSettingProperty.ProtectSetProperty.fOPPMaxMin;
            edtPMax.Value = FDeviceSettingProperty.ProtectSetProperty.fOPPMaxValue;
        }

        /// <summary>
        /// Replaces the designer's English texts with entries from the given dictionary; with a
        /// null dictionary the English texts stay.
        /// </summary>
        void UpdateUILanguage(Dictionary<string, string> languageList)
        {
            // A missing key throws KeyNotFoundException, which the empty catch swallows, so texts
            // set before that key are translated and the rest stay as they were. For example,
            // without "Priority" the title, the first tab and the first five system groups change
            // but the priority group and everything after it do not.
            try
            {
                if (languageList == null)
                { return; }
                this.Text = languageList["Setting"];
                tabSystemSetting.Text = languageList["SystemSetup"];
                // Some keys are reused and wrapped in fixed text: "Setting" is both the window
                // title and part of "CF/PF " + Setting, and units such as "(A)" are appended.
                grpCFPFSetting.Text = "CF/PF " + languageList["Setting"];
                grpTimeingMode.Text = languageList["TimingMode"];
                grpPowerOnSetting.Text = languageList["PowerOnSetting"];
                grpAverageCount.Text = languageList["AverageCount"] + "(2^N)";
                grpCFPFPriority.Text = "CF/PF " + languageList["Priority"];
                grpPeakHoldMode.Text = languageList["PeakHoldMode"];
                grpExtPort.Text = languageList["ExtPort"];
                tabProtectSet.Text = languageList["ProtectSet"];
                grpOCP.Text = "OCP(" + languageList["CurrentRmsProtect"] + ")";
                lblOCPState.Text = languageList["State"];
                lblOCPLevel.Text = languageList["Level"] + "(A)";
                lblOCPDelay.Text = languageList["Delay"] + "(s)";
                grpOCPP.Text = "OCPP(" + languageList["CurrentPeakProtect"] + ")";
                lblOCPPLevel.Text = languageList["Level"] + "(A)";
                grpOPP.Text = "OPP(" + languageList["PowerProtect"] + ")";
                lblOPPState.Text = languageList["State"];
                lblOPPLevel.Text = languageList["Level"] + "(W)";
                lblOPPDelay.Text = languageList["Delay"] + "(s)";
                lblPMax.Text = languageList["MaxPower"] + "(W)";
                btnOK.Text = languageList["OK"];
            }
            catch { }
        }

        /// <summary>
        /// Radio handlers use Click rather than CheckedChanged, so setting Checked in SetInitForm
        /// does not raise them and they need no FbInit guard.
        /// </summary>
        private void rdbCFPFSettingCF_Click(object sender, EventArgs e)
        {
            try
            {
                // The command and the property update both happen while the handle is held; the
                // finally releases it even if the write throws.
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:CFPF:MODE CF");
                FDeviceSettingProperty.SystemSetupProperty.sCFPFSetting = "CF";
                // Called inside the lock and after the property is updated; only the three CF/PF
                // mode handlers make this call, and the priority handlers do not.
                Ffm.SetFormParamterRange();
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbCFPFSettingPF_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:CFPF:MODE PF");
                FDeviceSettingProperty.SystemSetupProperty.sCFPFSetting = "PF";
                Ffm.SetFormParamterRange();
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbCFPFSettingBOTH_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:CFPF:MODE BOTH");
                FDeviceSettingProperty.SystemSetupProperty.sCFPFSetting = "BOTH";
                Ffm.SetFormParamterRange();
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Sets which of CF and PF has priority on the instrument and records "CF" so SetInitForm
        /// shows the same choice next time.
        /// </summary>
        private void rdbCFPFPriorityCF_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:CFPF:PRIO CF");
                FDeviceSettingProperty.SystemSetupProperty.sCFPFPriority = "CF";
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbCFPFPriorityPF_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:CFPF:PRIO PF");
                FDeviceSettingProperty.SystemSetupProperty.sCFPFPriority = "PF";
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Turns timing mode off; the On handler below sends 1 and stores 1, matching SetInitForm's
        /// zero-means-off rule.
        /// </summary>
        private void rdbTimeingModeOff_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "INP:TIM 0");
                FDeviceSettingProperty.SystemSetupProperty.iTimeingMode = 0;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbTimeingModeOn_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "INP:TIM 1");
                FDeviceSettingProperty.SystemSetupProperty.iTimeingMode = 1;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Peak hold off is sent as 0 and stored as 0; any nonzero stored value would later show as
        /// On.
        /// </summary>
        private void rdbPeakHoldModeOff_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "MEAS:CURR:AMPL:HOLD 0");
                FDeviceSettingProperty.SystemSetupProperty.iPeakHoldMode = 0;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbPeakHoldModeOn_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "MEAS:CURR:AMPL:HOLD 1");
                FDeviceSettingProperty.SystemSetupProperty.iPeakHoldMode = 1;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// The external port uses the same 0/1 pair in both the command and the stored field.
        /// </summary>
        private void rdbExtPortOff_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PORT:OUTP 0");
                FDeviceSettingProperty.SystemSetupProperty.iExtPort = 0;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbExtPortOn_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PORT:OUTP 1");
                FDeviceSettingProperty.SystemSetupProperty.iExtPort = 1;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Guarded by FbInit because assigning Value in SetInitForm raises ValueChanged.
        /// </summary>
        private void edtAverageCount_ValueChanged(object sender, EventArgs e)
        {
            if (FbInit)
            { return; }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The decimal has no fraction here, so a value of 4 sends "AVER:COUN 4" and stores
                // 4 through the int cast.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "AVER:COUN " + edtAverageCount.Value.ToString());
                FDeviceSettingProperty.SystemSetupProperty.iAverageCount = (int)edtAverageCount.Value;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// The selected index is sent as the state number: choosing "On" sends "CURR:PROT:STAT 1"
        /// and stores 1.
        /// </summary>
        private void cbxOCPState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbInit)
            { return; }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CURR:PROT:STAT " + cbxOCPState.SelectedIndex.ToString());
                FDeviceSettingProperty.ProtectSetProperty.iOCPState = cbxOCPState.SelectedIndex;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void edtOCPLevel_OnChange(object sender, EventArgs e)
        {
            if (FbInit)
            { return; }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The number is sent with a "." whatever the culture, as the instrument reads it.
                // The same applies to the other level and delay commands.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CURR:PROT " + edtOCPLevel.Value.ToString(CultureInfo.InvariantCulture));
                FDeviceSettingProperty.ProtectSetProperty.fOCPLevel = edtOCPLevel.Value;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Sends the OCP delay and records it in fOCPDelay once the form is shown.
        /// </summary>
        private void edtOCPDelay_OnChange(object sender, EventArgs e)
        {
            if (FbInit)
            { return; }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CURR:PROT:DEL " + edtOCPDelay.Value.ToString(CultureInfo.InvariantCulture));
                FDeviceSettingProperty.ProtectSetProperty.fOCPDelay = edtOCPDelay.Value;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Peak current level; this group has no state or delay control, only the level.
        /// </summary>
        private void edtOCPPLevel_OnChange(object sender, EventArgs e)
        {
            if (FbInit)
            { return; }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CURR:PEAK:PROT " + edtOCPPLevel.Value.ToString(CultureInfo.InvariantCulture));
                FDeviceSettingProperty.ProtectSetProperty.fOCPPLevel = edtOCPPLevel.Value;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Same index-as-state scheme as OCP: "Off" sends 0, "On" sends 1.
        /// </summary>
        private void cbxOPPState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbInit)
            { return; }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "POW:PROT:STAT " +cbxOPPState.SelectedIndex.ToString());
                FDeviceSettingProperty.ProtectSetProperty.iOPPState = cbxOPPState.SelectedIndex;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void edtOPPLevel_OnChange(object sender, EventArgs e)
        {
            if (FbInit)
            { return; }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "POW:PROT " + edtOPPLevel.Value.ToString(CultureInfo.InvariantCulture));
                FDeviceSettingProperty.ProtectSetProperty.fOPPLevel = edtOPPLevel.Value;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void edtOPPDelay_OnChange(object sender, EventArgs e)
        {
            if (FbInit)
            { return; }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "POW:PROT:DEL " + edtOPPDelay.Value.ToString(CultureInfo.InvariantCulture));
                FDeviceSettingProperty.ProtectSetProperty.fOPPDelay = edtOPPDelay.Value;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Selects RST as the power-on state; SAV0 below is the only other choice the form offers.
        /// </summary>
        private void rdbPowerOnSettingRST_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:POS RST");
                FDeviceSettingProperty.SystemSetupProperty.sPowerOnSetting = "RST";
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbPowerOnSettingSAV0_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:POS SAV0");
                FDeviceSettingProperty.SystemSetupProperty.sPowerOnSetting = "SAV0";
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Writes the edited maximum into fOPPMaxValue, the same field SetInitForm reads for this
        /// control's value.
        /// </summary>
        private void edtPMax_OnChange(object sender, EventArgs e)
        {
            if (FbInit)
            { return; }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "pow:max " + edtPMax.Value.ToString(CultureInfo.InvariantCulture));
                FDeviceSettingProperty.ProtectSetProperty.fOPPMaxValue = edtPMax.Value;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// True from construction until the form is first shown; the value-changed and
        /// index-changed handlers return early while it is set, so the values loaded by SetInitForm
        /// are not sent back to the instrument.
        /// </summary>
        bool FbInit = true;
        private void frmSetting_Shown(object sender, EventArgs e)
        {
            // Index 0 is System Setup, the first tab added to Tabs, replacing the designer's
            // choice of index 1.
            superTabControl1.SelectedTabIndex = 0;
            // From here on, edits in the guarded controls send commands.
            FbInit = false;
        }
    }
}
