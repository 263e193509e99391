/*
 * Drives an electronic load's operating mode and its waveform scope view by sending text commands
 * through IteVirtualLayerClass. Settings the device accepts are mirrored in FScopeBaseParamter, in
 * the labels and in markers on the ZedGraph chart. Every device exchange sits between
 * GlobalVariable.LockSession.WaitOne and a Set in a finally block, so the handlers take turns on
 * one device session. The radio buttons rebind a single knob, axiKnobSet, to edit the voltage
 * base, the current base, the trigger level or the trigger delay, and its limits are always ±5
 * times the matching range or time per division. Knob moves reach the device through
 * SetScopeParamterValue, and the FbFirstRun and FbKeyChangePosition flags stop handlers from
 * reacting to changes the form makes itself.
 */
using System;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ZedGraph;
namespace IT8615
{
    public partial class IT8615Form : System.Windows.Forms.Form
    {
        #region 用户自定义事件或函数

        /// <summary>
        /// Switches the load's operating mode according to the button's Tag: 1 sends FUNC CURR, 2
        /// FUNC VOLT, 3 FUNC RES and 4 FUNC POW, and the set-value button caption becomes Iset,
        /// Vset, Rset or Pset to match. A write that returns 0 shows the localized communication
        /// error and returns before the input switch or the ranges are touched. A Tag outside 1 to
        /// 4 sends nothing but still runs the steps after the switch.
        /// </summary>
        private void btnOperationMode_Click(object sender, EventArgs e)
        {
            ClearOperationModeStatue();
            ((ButtonX)sender).ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            // The Tag holds the mode number. Convert.ToInt32 turns a null Tag into 0, which
            // matches no case.
            int iControlID = System.Convert.ToInt32(((ButtonX)sender).Tag);
            try
            {
                // The lock is taken inside the try, so the Set in the finally also runs on the
                // early returns after a failed write.
                GlobalVariable.LockSession.WaitOne();
                switch (iControlID)
                {
                    case 1:
                        if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "FUNC CURR") == 0)
                        {
                            MessageBox.Show(FlanguageList["CommunicationError"]);
                            return;
                        }
                        btnSetValue.Text = "Iset";
                        break;
                    case 2:
                        if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "FUNC VOLT") == 0)
                        {
                            MessageBox.Show(FlanguageList["CommunicationError"]);
                            return;
                        }
                        btnSetValue.Text = "Vset";
                        break;
                    case 3:
                        if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "FUNC RES") == 0)
                        {
                            MessageBox.Show(FlanguageList["CommunicationError"]);
                            return;
                        }
                        btnSetValue.Text = "Rset";
                        break;
                    case 4:
                        if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "FUNC POW") == 0)
                        {
                            MessageBox.Show(FlanguageList["CommunicationError"]);
                            return;
                        }
                        btnSetValue.Text = "Pset";
                        break;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            // FbFirstRun stays true while the input switch is turned off, so handlers that test
            // the flag, such as the range selectors and OnPositionChangeFinished in this file,
            // return at once during that window. The flag is cleared again before
            // SetFormParamterRange runs.
            FbFirstRun = true;
            // After a successful mode change the input switch always ends inactive, whatever its
            // state before.
            if (switchInputOnOff.Active)
            {
                switchInputOnOff.Active = false;
            }
            FbFirstRun = false;
            SetFormParamterRange();
        }

        /// <summary>
        /// Column 0 gets a fixed 60 pixels and the other columns share the grid width less 70. For
        /// a 670-pixel grid with four columns, each of columns 1 to 3 becomes (670 - 70) / 3 = 200.
        /// Only columns 1 to 3 are resized, so the widths add up as intended only when the grid has
        /// exactly four columns.
        /// </summary>
        private void GriHarmonics_SizeChanged(object sender, EventArgs e)
        {
            int iWidth = (GriHarmonics.Width - 70) / (GriHarmonics.Columns.Count - 1);
            GriHarmonics.Columns[0].Width = 60;
            GriHarmonics.Columns[1].Width = iWidth;
            GriHarmonics.Columns[2].Width = iWidth;
            GriHarmonics.Columns[3].Width = iWidth;
        }


        /// <summary>
        /// Selects voltage as the scope trigger source. If the write fails, the error is shown and
        /// sTrigSource stays unchanged. When the knob is editing the trigger level, it is rebound
        /// to the voltage scale: limits of ±5 × fV_Range (±25 V on the 5 V range), position at the
        /// stored trigger voltage fV_Trig, unit V. The chart's trigger marker is then redrawn from
        /// that position, scaled against the same span.
        /// </summary>
        private void rdbTrigSourceU_Click(object sender, EventArgs e)
        {
            try
            {
                // The lock stays held through the knob rebinding as well, not only during the
                // write.
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:SOUR VOLT") == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }
                if (rdbKnobSelectTLev.Checked)
                {
                    axiKnobSet.PositionPercent = FScopeBaseParamter.iVRangePrice;
                    axiKnobSet.PositionMax = FScopeBaseParamter.fV_Range * 5;
                    axiKnobSet.PositionMin = -FScopeBaseParamter.fV_Range * 5;
                    axiKnobSet.Position = FScopeBaseParamter.fV_Trig;
                    axiKnobSet.PositionDisplayUnits = "V";
                    SetScopeTrigLevel(GetScopeValueFromActualValue(axiKnobSet.Position, FScopeBaseParamter.fV_Range * 5));

                }
                // sTrigSource is stored as lowercase text: "volt" here and "curr" in the current
                // handler.
                FScopeBaseParamter.sTrigSource = "volt";
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Current counterpart of rdbTrigSourceU_Click. It sends WAVE:TRIG:SOUR CURR and, when the
        /// knob edits the trigger level, binds it to ±5 × fA_Range with fA_Trig as its position and
        /// A as its unit. On the 2 A range the limits are ±10.
        /// </summary>
        private void rdbTrigSourceA_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:SOUR CURR") == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }
                if (rdbKnobSelectTLev.Checked)
                {
                    axiKnobSet.PositionPercent = FScopeBaseParamter.iARangePrice;
                    axiKnobSet.PositionMax = FScopeBaseParamter.fA_Range * 5;
                    axiKnobSet.PositionMin = -FScopeBaseParamter.fA_Range * 5;
                    axiKnobSet.Position = FScopeBaseParamter.fA_Trig;
                    axiKnobSet.PositionDisplayUnits = "A";
                    SetScopeTrigLevel(GetScopeValueFromActualValue(axiKnobSet.Position, FScopeBaseParamter.fA_Range * 5));

                }
                FScopeBaseParamter.sTrigSource = "curr";
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }


        /// <summary>
        /// Sends the auto trigger mode under the session lock. Unlike the source handlers, this
        /// handler and the mode and slope handlers below keep no copy of the setting in
        /// FScopeBaseParamter and show no message when the write returns 0.
        /// </summary>
        private void rdbTrigModeAuto_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:MODE AUTO");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Sends the normal trigger mode, following the same pattern as the auto handler.
        /// </summary>
        private void rdbTrigModeNorm_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:MODE NORM");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Sends a positive trigger slope.
        /// </summary>
        private void rdbTrigSlopePos_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:SLOP POS");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Sends a negative trigger slope.
        /// </summary>
        private void rdbTrigSlopeNeg_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:SLOP NEG");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Sends the slope setting that triggers on either edge.
        /// </summary>
        private void rdbTrigSlopeANY_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:SLOP ANY");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Changes the scope's voltage range; it returns at once while FbFirstRun is set. Before
        /// the range is sent, the knob is disabled, the None knob choice is checked and
        /// WAVE:KNOB:SEL UR is written, with that write's result ignored. Each listed caption maps
        /// to WAVE:VOLT:RANG with the same number of volts and updates fV_Range. A caption that
        /// matches none of them leaves ReturnValue at 0, so the error message appears and fV_Range
        /// keeps its old value.
        /// </summary>
        private void cbxVRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            try
            {
                axiKnobSet.Enabled = false;
                rdbKnobSelectNone.Checked = true;
                int ReturnValue = 0;
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL UR");
                // Captions are compared as exact strings, so the combo box items must read exactly
                // "1V", "2V" and so on up to "200V".
                if (cbxVRange.Text == "1V")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:RANG 1");
                    FScopeBaseParamter.fV_Range = 1;
                }
                else if (cbxVRange.Text == "2V")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:RANG 2");
                    FScopeBaseParamter.fV_Range = 2;
                }
                else if (cbxVRange.Text == "5V")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:RANG 5");
                    FScopeBaseParamter.fV_Range = 5;
                }

                else if (cbxVRange.Text == "10V")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:RANG 10");
                    FScopeBaseParamter.fV_Range = 10;
                }
                else if (cbxVRange.Text == "20V")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:RANG 20");
                    FScopeBaseParamter.fV_Range = 20;
                }
                else if (cbxVRange.Text == "50V")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:RANG 50");
                    FScopeBaseParamter.fV_Range = 50;
                }
                else if (cbxVRange.Text == "100V")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:RANG 100");
                    FScopeBaseParamter.fV_Range = 100;
                }
                else if (cbxVRange.Text == "200V")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:RANG 200");
                    FScopeBaseParamter.fV_Range = 200;
                }
                // A 0 here covers both a failed write and an unmatched caption. Returning skips
                // the label, knob and chart updates.
                if (ReturnValue == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }
                // The label shows the range followed by a slash, for example "5V/".
                lblUR.Text = cbxVRange.Text + "/";
                // The knob limits follow the new range only when the knob is bound to voltage,
                // either as the voltage base or as a voltage trigger level. Selecting 20V gives
                // limits of ±100.
                if (rdbKnobSelectU.Checked || (rdbKnobSelectTLev.Checked && rdbTrigSourceU.Checked))
                {
                    axiKnobSet.PositionMax = FScopeBaseParamter.fV_Range * 5;
                    axiKnobSet.PositionMin = -FScopeBaseParamter.fV_Range * 5;
                }
                // The stored voltage base itself is not changed. It is only rescaled against the
                // new span of ±5 × fV_Range to redraw the base marker. When the knob edits a
                // voltage trigger level, the trigger marker is redrawn from this same value.
                Double ScopeValue = GetScopeValueFromActualValue(FScopeBaseParamter.fV_Base, FScopeBaseParamter.fV_Range * 5);
                SetScopeVoltageBaseValue(ScopeValue);
                if (rdbKnobSelectTLev.Checked && rdbTrigSourceU.Checked)
                {
                    SetScopeTrigLevel(ScopeValue);
                }
                // ZedGraph's AxisChange recomputes the axis scales and Refresh repaints the
                // control, so the moved markers become visible.
                zedScopeGraph.AxisChange();
                zedScopeGraph.Refresh();
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Current counterpart of the voltage range handler, with the same FbFirstRun guard, knob
        /// reset and unmatched-caption behavior. It sends WAVE:KNOB:SEL AR first. Milliamp captions
        /// are converted to amps for both the command and fA_Range: "50mA" sends WAVE:CURR:RANG
        /// 0.05 and stores 0.05.
        /// </summary>
        private void cbxARange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            try
            {
                axiKnobSet.Enabled = false;
                rdbKnobSelectNone.Checked = true;
                int ReturnValue = 0;
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL AR");
                if (cbxARange.Text == "50mA")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 0.05");
                    FScopeBaseParamter.fA_Range = 0.05;
                }
                else if (cbxARange.Text == "100mA")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 0.1");
                    FScopeBaseParamter.fA_Range = 0.1;
                }
                else if (cbxARange.Text == "200mA")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 0.2");
                    FScopeBaseParamter.fA_Range = 0.2;
                }
                else if (cbxARange.Text == "500mA")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 0.5");
                    FScopeBaseParamter.fA_Range = 0.5;
                }
                else if (cbxARange.Text == "1A")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 1");
                    FScopeBaseParamter.fA_Range = 1;
                }
                else if (cbxARange.Text == "2A")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 2");
                    FScopeBaseParamter.fA_Range = 2;
                }
                else if (cbxARange.Text == "5A")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 5");
                    FScopeBaseParamter.fA_Range = 5;
                }
                else if (cbxARange.Text == "10A")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 10");
                    FScopeBaseParamter.fA_Range = 10;
                }
                else if (cbxARange.Text == "20A")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 20");
                    FScopeBaseParamter.fA_Range = 20;
                }
                else if (cbxARange.Text == "50A")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 50");
                    FScopeBaseParamter.fA_Range = 50;
                }
                else if (cbxARange.Text == "100A")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG 100");
                    FScopeBaseParamter.fA_Range = 100;
                }
                if (ReturnValue == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }
                // The label shows the caption plus a slash, for example "500mA/".
                lblAR.Text = cbxARange.Text + "/";
                if (rdbKnobSelectA.Checked || (rdbKnobSelectTLev.Checked && rdbTrigSourceA.Checked))
                {
                    axiKnobSet.PositionMax = FScopeBaseParamter.fA_Range * 5;
                    axiKnobSet.PositionMin = -FScopeBaseParamter.fA_Range * 5;
                }
                // As with voltage, the stored current base is only rescaled to the new span of ±5
                // × fA_Range for the marker. The trigger marker reuses this value when the knob
                // edits a current trigger level.
                Double ScopeValue = GetScopeValueFromActualValue(FScopeBaseParamter.fA_Base, FScopeBaseParamter.fA_Range * 5);
                SetScopeCurrentBaseValue(ScopeValue);
                if (rdbKnobSelectTLev.Checked && rdbTrigSourceA.Checked)
                {
                    SetScopeTrigLevel(ScopeValue);
                }
                zedScopeGraph.AxisChange();
                zedScopeGraph.Refresh();
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Changes the scope's time per division, with the same FbFirstRun guard, knob reset and
        /// unmatched-caption behavior as the range handlers. Each caption is sent in seconds
        /// ("500us" sends WAVE:TRIG:DIVT 0.0005), while fTime_Range is stored in milliseconds
        /// (0.5). This matches the millisecond unit the knob uses for trigger delay.
        /// </summary>
        private void cbxTDiv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            try
            {
                axiKnobSet.Enabled = false;
                rdbKnobSelectNone.Checked = true;
                int ReturnValue = 0;
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL T/d");
                if (cbxTDiv.Text == "500us")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DIVT 0.0005");
                    FScopeBaseParamter.fTime_Range = 0.5;
                }
                else if (cbxTDiv.Text == "1ms")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DIVT 0.001");
                    FScopeBaseParamter.fTime_Range = 1;
                }
                else if (cbxTDiv.Text == "2ms")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DIVT 0.002");
                    FScopeBaseParamter.fTime_Range = 2;
                }
                else if (cbxTDiv.Text == "5ms")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DIVT 0.005");
                    FScopeBaseParamter.fTime_Range = 5;
                }
                else if (cbxTDiv.Text == "10ms")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DIVT 0.01");
                    FScopeBaseParamter.fTime_Range = 10;
                }
                else if (cbxTDiv.Text == "20ms")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DIVT 0.02");
                    FScopeBaseParamter.fTime_Range = 20;
                }
                else if (cbxTDiv.Text == "50ms")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DIVT 0.05");
                    FScopeBaseParamter.fTime_Range = 50;
                }
                else if (cbxTDiv.Text == "100ms")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DIVT 0.1");
                    FScopeBaseParamter.fTime_Range = 100;
                }
                else if (cbxTDiv.Text == "200ms")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DIVT 0.2");
                    FScopeBaseParamter.fTime_Range = 200;
                }
                else if (cbxTDiv.Text == "500ms")
                {
                    ReturnValue = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DIVT 0.5");
                    FScopeBaseParamter.fTime_Range = 500;
                }
                if (ReturnValue == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }
                // The label shows the caption plus a slash, for example "2ms/".
                lblTrigDivTime.Text = cbxTDiv.Text + "/";
                // Only when the knob edits the trigger delay are its limits updated (10ms per
                // division gives ±50 ms) and the delay marker redrawn. The chart is also refreshed
                // only in that case.
                if (rdbKnobSelectTDel.Checked)
                {
                    axiKnobSet.PositionMax = FScopeBaseParamter.fTime_Range * 5;
                    axiKnobSet.PositionMin = -FScopeBaseParamter.fTime_Range * 5;
                    SetScopeTimeDelayValue(GetScopeTimeBaseFromActualValue(FScopeBaseParamter.fTrigDelay, FScopeBaseParamter.fTime_Range * 5));
                    zedScopeGraph.AxisChange();
                    zedScopeGraph.Refresh();
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// A key press on the knob raises FbKeyChangePosition, so the next OnPositionChange applies
        /// the new value at once instead of waiting for OnPositionChangeFinished.
        /// </summary>
        private void axiKnobSet_OnKeyDown(object sender, AxisAnalogLibrary.IiKnobXEvents_OnKeyDownEvent e)
        {
            FbKeyChangePosition = true;
        }


        /// <summary>
        /// Sends the knob's current position to the device as the quantity picked by the
        /// knob-selection radio buttons, stores it in FScopeBaseParamter, updates its label and
        /// redraws the matching chart marker. The position is formatted with the current culture,
        /// and its separator FsDecimalPoint is replaced by "." for the command, so with
        /// FsDecimalPoint "," the text "1,25" becomes "1.25". With no knob choice checked, nothing
        /// is sent and only the chart is refreshed. On a failed write the error is shown and the
        /// method returns before the final chart refresh.
        /// </summary>
        private void SetScopeParamterValue()
        {
            // A single 255-byte receive buffer serves the trigger read-backs. It is cleared before
            // each read so leftover bytes cannot extend the parsed reply.
            Byte[] recvbuf = new byte[255];
            Double ActualValue = axiKnobSet.Position;
            String Parameter = ActualValue.ToString();
            Parameter = Parameter.Replace(FsDecimalPoint, ".");
            if (rdbKnobSelectU.Checked)
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:BASE " + Parameter) == 0)
                    {
                        MessageBox.Show(FlanguageList["CommunicationError"]);
                        return;
                    }
                    // The base is stored only after the device accepts it and is shown with three
                    // decimals: 1.5 becomes "1.500V".
                    FScopeBaseParamter.fV_Base = ActualValue;
                    lblBaseU.Text = String.Format("{0:F3}V", FScopeBaseParamter.fV_Base);
                    SetScopeVoltageBaseValue(GetScopeValueFromActualValue(ActualValue, FScopeBaseParamter.fV_Range * 5));
                    Array.Clear(recvbuf, 0, recvbuf.Length);
                    // After the voltage base moves, the device's voltage trigger level is read
                    // back. Only a read that returns 1 is parsed; anything else leaves fV_Trig and
                    // lblTrigV unchanged.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:VOLT?", recvbuf) == 1)
                    {
                        String temp = Encoding.Default.GetString(recvbuf, 0, 255);
                        Parameter = temp.Trim(new char[] { '\0' }).Trim();
                        if (Parameter != "")
                        {
                            Parameter = Parameter.Replace(".", FsDecimalPoint);
                            FScopeBaseParamter.fV_Trig = System.Convert.ToDouble(Parameter);
                            lblTrigV.Text = String.Format("{0:F3}V", FScopeBaseParamter.fV_Trig);
                        }
                    }
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
            else if (rdbKnobSelectA.Checked)
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:BASE " + Parameter) == 0)
                    {
                        MessageBox.Show(FlanguageList["CommunicationError"]);
                        return;
                    }
                    FScopeBaseParamter.fA_Base = ActualValue;
                    // Magnitudes below 5 mA are shown in milliamps: 0.004 becomes "4.000mA", while
                    // 0.02 stays "0.020A".
                    if (Math.Abs(FScopeBaseParamter.fA_Base) < 0.005)
                    {
                        lblBaseA.Text = String.Format("{0:F3}mA", FScopeBaseParamter.fA_Base * 1000);
                    }
                    else
                    {
                        lblBaseA.Text = String.Format("{0:F3}A", FScopeBaseParamter.fA_Base);
                    }
                    SetScopeCurrentBaseValue(GetScopeValueFromActualValue(ActualValue, FScopeBaseParamter.fA_Range * 5));
                    Array.Clear(recvbuf, 0, recvbuf.Length);
                    // Same read-back as in the voltage branch, this time for the current trigger
                    // level, with the same milliamp switch for the label.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:CURR?", recvbuf) == 1)
                    {
                        String temp = Encoding.Default.GetString(recvbuf, 0, 255);
                        Parameter = temp.Trim(new char[] { '\0' }).Trim();
                        if (Parameter != "")
                        {
                            Parameter = Parameter.Replace(".", FsDecimalPoint);
                            FScopeBaseParamter.fA_Trig = System.Convert.ToDouble(Parameter);
                            if (Math.Abs(FScopeBaseParamter.fA_Trig) < 0.005)
                            {
                                lblTrigA.Text = String.Format("{0:F3}mA", FScopeBaseParamter.fA_Trig * 1000);
                            }
                            else
                            {
                                lblTrigA.Text = String.Format("{0:F3}A", FScopeBaseParamter.fA_Trig);
                            }
                        }
                    }
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
            else if (rdbKnobSelectTLev.Checked)
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The trigger level goes to the device as a voltage or a current, depending on
                    // which trigger source button is checked.
                    if (rdbTrigSourceU.Checked)
                    {
                        if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:VOLT " + Parameter) == 0)
                        {
                            MessageBox.Show(FlanguageList["CommunicationError"]);
                            return;
                        }
                        FScopeBaseParamter.fV_Trig = ActualValue;
                        lblTrigV.Text = String.Format("{0:F3}V", FScopeBaseParamter.fV_Trig);
                        // ActualValue is reused here to hold the graph-scaled value passed to
                        // SetScopeTrigLevel below. If neither trigger source is checked, the raw
                        // knob value is passed instead.
                        ActualValue = GetScopeValueFromActualValue(ActualValue, FScopeBaseParamter.fV_Range * 5);
                    }
                    else if (rdbTrigSourceA.Checked)
                    {
                        if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:CURR " + Parameter) == 0)
                        {
                            MessageBox.Show(FlanguageList["CommunicationError"]);
                            return;
                        }
                        FScopeBaseParamter.fA_Trig = ActualValue;
                        if (Math.Abs(FScopeBaseParamter.fA_Trig) < 0.005)
                        {
                            lblTrigA.Text = String.Format("{0:F3}mA", FScopeBaseParamter.fA_Trig * 1000);
                        }
                        else
                        {
                            lblTrigA.Text = String.Format("{0:F3}A", FScopeBaseParamter.fA_Trig);
                        }
                        ActualValue = GetScopeValueFromActualValue(ActualValue, FScopeBaseParamter.fA_Range * 5);
                    }
                    SetScopeTrigLevel(ActualValue);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
            else if (rdbKnobSelectTDel.Checked)
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The knob shows the trigger delay in milliseconds, but the device takes
                    // seconds: 2.5 ms is sent as "0.0025" once the separator is swapped.
                    Parameter = (ActualValue / 1000).ToString();
                    Parameter = Parameter.Replace(FsDecimalPoint, ".");
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DEL:TIME " + Parameter) == 0)
                    {
                        MessageBox.Show(FlanguageList["CommunicationError"]);
                        return;
                    }
                    FScopeBaseParamter.fTrigDelay = ActualValue;
                    // The label's unit and precision follow the magnitude: 0.5 gives "500.0us",
                    // 2.5 gives "2.500ms", 25 gives "25.00ms", 250 gives "250.0ms" and 1500 gives
                    // "1.5s".
                    if (Math.Abs(FScopeBaseParamter.fTrigDelay) < 1)
                    {
                        lblTrigDelay.Text = String.Format("{0:F1}us", FScopeBaseParamter.fTrigDelay * 1000);
                    }
                    else if (Math.Abs(FScopeBaseParamter.fTrigDelay) < 10)
                    {
                        lblTrigDelay.Text = String.Format("{0:F3}ms", FScopeBaseParamter.fTrigDelay);
                    }
                    else if (Math.Abs(FScopeBaseParamter.fTrigDelay) < 100)
                    {
                        lblTrigDelay.Text = String.Format("{0:F2}ms", FScopeBaseParamter.fTrigDelay);
                    }
                    else if (Math.Abs(FScopeBaseParamter.fTrigDelay) < 1000)
                    {
                        lblTrigDelay.Text = String.Format("{0:F1}ms", FScopeBaseParamter.fTrigDelay);
                    }
                    else
                    {
                        lblTrigDelay.Text = String.Format("{0:F1}s", FScopeBaseParamter.fTrigDelay / 1000);
                    }
                    // The marker is drawn from the stored delay, scaled against ±5 × fTime_Range
                    // milliseconds.
                    SetScopeTimeDelayValue(GetScopeTimeBaseFromActualValue(FScopeBaseParamter.fTrigDelay, FScopeBaseParamter.fTime_Range * 5));
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
            // Runs after every branch that did not return early, including when no knob choice is
            // checked.
            zedScopeGraph.AxisChange();
            zedScopeGraph.Refresh();
        }

        /// <summary>
        /// Applies a key-driven change immediately, once per key press, because the flag is cleared
        /// before the call. FbFirstRun stays true during the call, so handlers that test it, such
        /// as OnPositionChangeFinished, return early if they are raised meanwhile.
        /// </summary>
        private void axiKnobSet_OnPositionChange(object sender, EventArgs e)
        {
            if (FbKeyChangePosition == true)
            {
                FbKeyChangePosition = false;
                FbFirstRun = true;
                SetScopeParamterValue();
                FbFirstRun = false;
            }

        }

        /// <summary>
        /// Applies the knob value once a position change finishes, unless FbFirstRun is set.
        /// </summary>
        private void axiKnobSet_OnPositionChangeFinished(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            SetScopeParamterValue();

        }

        /// <summary>
        /// Spreads three labels at quarters of the panel width less 40, each offset by 10. A
        /// 440-pixel panel gives iWidth 100 and left edges of 110, 210 and 310.
        /// </summary>
        private void panScopeParamter1_Resize(object sender, EventArgs e)
        {
            int iWidth = (panScopeParamter1.Width - 40) / 4;
            lblAR.Left = iWidth + 10;
            lblTrigDelay.Left = iWidth * 2 + 10;
            lblTrigDivTime.Left = iWidth * 3 + 10;
        }

        /// <summary>
        /// Same layout rule for the second row of labels: a 440-pixel panel puts them at 110, 210
        /// and 310.
        /// </summary>
        private void panScopeParamter2_Resize(object sender, EventArgs e)
        {
            int iWidth = (panScopeParamter2.Width - 40) / 4;
            lblTrigV.Left = iWidth + 10;
            lblBaseA.Left = iWidth * 2 + 10;
            lblTrigA.Left = iWidth * 3 + 10;
        }

        /// <summary>
        /// Binds the knob to the voltage base: enabled, limits of ±5 × fV_Range, position fV_Base,
        /// unit V and iKnobSelect 1. The base marker is redrawn and false is passed to the
        /// trigger-level and delay label calls. The knob is configured before the lock is taken,
        /// and only the final WAVE:KNOB:SEL UB write runs under it.
        /// </summary>
        private void rdbKnobSelectU_Click(object sender, EventArgs e)
        {
            axiKnobSet.Enabled = true;
            try
            {
                axiKnobSet.PositionPercent = FScopeBaseParamter.iVRangePrice;
                axiKnobSet.PositionMax = FScopeBaseParamter.fV_Range * 5;
                axiKnobSet.PositionMin = -FScopeBaseParamter.fV_Range * 5;
                axiKnobSet.Position = FScopeBaseParamter.fV_Base;
                FScopeBaseParamter.iKnobSelect = 1;
                axiKnobSet.PositionDisplayUnits = "V";
                SetScopeVoltageBaseValue(GetScopeValueFromActualValue(axiKnobSet.Position, FScopeBaseParamter.fV_Range * 5));
                SetTrigLevelLabelStatue(false);
                SetTrigDelayLabelStatue(false);
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL UB");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

        }

        /// <summary>
        /// Current counterpart of rdbKnobSelectU_Click: limits of ±5 × fA_Range, position fA_Base,
        /// unit A, iKnobSelect 2, and WAVE:KNOB:SEL AB sent last under the lock.
        /// </summary>
        private void rdbKnobSelectA_Click(object sender, EventArgs e)
        {
            axiKnobSet.Enabled = true;
            try
            {
                axiKnobSet.PositionPercent = FScopeBaseParamter.iARangePrice;
                axiKnobSet.PositionMax = FScopeBaseParamter.fA_Range * 5;
                axiKnobSet.PositionMin = -FScopeBaseParamter.fA_Range * 5;
                axiKnobSet.Position = FScopeBaseParamter.fA_Base;
                FScopeBaseParamter.iKnobSelect = 2;
                axiKnobSet.PositionDisplayUnits = "A";
                SetScopeCurrentBaseValue(GetScopeValueFromActualValue(axiKnobSet.Position, FScopeBaseParamter.fA_Range * 5));
                SetTrigLevelLabelStatue(false);
                SetTrigDelayLabelStatue(false);
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL AB");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Rebinds the knob to the trigger level of whichever source is checked, using that
        /// source's range, stored trigger value and unit. It does no device I/O and so takes no
        /// lock. With neither source checked, only the enable and the delay-label call take effect.
        /// Exceptions from this setup are caught and discarded.
        /// </summary>
        private void SetKnobParamterFromTLev()
        {
            axiKnobSet.Enabled = true;
            try
            {
                if (rdbTrigSourceU.Checked)
                {
                    axiKnobSet.PositionPercent = FScopeBaseParamter.iVRangePrice;
                    axiKnobSet.PositionMax = FScopeBaseParamter.fV_Range * 5;
                    axiKnobSet.PositionMin = -FScopeBaseParamter.fV_Range * 5;
                    axiKnobSet.Position = FScopeBaseParamter.fV_Trig;
                    axiKnobSet.PositionDisplayUnits = "V";
                    SetScopeTrigLevel(GetScopeValueFromActualValue(axiKnobSet.Position, FScopeBaseParamter.fV_Range * 5));

                }
                else if (rdbTrigSourceA.Checked)
                {
                    axiKnobSet.PositionPercent = FScopeBaseParamter.iARangePrice;
                    axiKnobSet.PositionMax = FScopeBaseParamter.fA_Range * 5;
                    axiKnobSet.PositionMin = -FScopeBaseParamter.fA_Range * 5;
                    axiKnobSet.Position = FScopeBaseParamter.fA_Trig;
                    axiKnobSet.PositionDisplayUnits = "A";
                    SetScopeTrigLevel(GetScopeValueFromActualValue(axiKnobSet.Position, FScopeBaseParamter.fA_Range * 5));
                }
                SetTrigDelayLabelStatue(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// WAVE:KNOB:SEL TL is sent and the lock released before the knob is configured, and
        /// iKnobSelect becomes 3 only after that setup.
        /// </summary>
        private void rdbKnobSelectTLev_Click(object sender, EventArgs e)
        {
            axiKnobSet.Enabled = true;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL TL");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            SetKnobParamterFromTLev();
            FScopeBaseParamter.iKnobSelect = 3;
        }

        /// <summary>
        /// Binds the knob to the trigger delay in milliseconds. The limits are ±5 × fTime_Range
        /// (2ms per division gives ±10), the position is fTrigDelay and iKnobSelect becomes 4.
        /// WAVE:KNOB:SEL TD is sent last under the lock.
        /// </summary>
        private void rdbKnobSelectTDel_Click(object sender, EventArgs e)
        {
            try
            {
                axiKnobSet.Enabled = true;
                axiKnobSet.PositionPercent = FScopeBaseParamter.iTimeRangePrice;
                axiKnobSet.PositionMax = FScopeBaseParamter.fTime_Range * 5;
                axiKnobSet.PositionMin = -FScopeBaseParamter.fTime_Range * 5;
                axiKnobSet.Position = FScopeBaseParamter.fTrigDelay;
                axiKnobSet.PositionDisplayUnits = "ms";
                SetScopeTimeDelayValue(GetScopeTimeBaseFromActualValue(FScopeBaseParamter.fTrigDelay, FScopeBaseParamter.fTime_Range * 5));
                SetTrigLevelLabelStatue(false);
                FScopeBaseParamter.iKnobSelect = 4;
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL TD");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        #endregion

        /// <summary>
        /// Hands form shutdown to CloseForm and does not cancel the close.
        /// </summary>
        private void IT8615Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseForm();
        }
    }
}
