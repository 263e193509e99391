/*
 * Connects the form to the instrument at FiHardwareAddr and disconnects it again. It also loads
 * translated control texts from Language.xml. On connect, btnOnLine_Click checks communication and
 * then calls GetMachineInitStatus. That method queries the instrument in a fixed order and copies
 * the replies into switches, combo boxes, editors and the FcMaxMinValue range holder. Only after
 * the read-back succeeds is the meter-reading thread started and the online layout applied.
 * FbFirstRun mutes the switch OnChange handlers while controls are set in code, and
 * GlobalVariable.LockSession keeps UI commands apart from worker-thread traffic. Disconnecting
 * stops the worker threads and then sends SYST:LOC.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace IT8615
{

    public partial class IT8615Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts true, so switch changes made while the form is built send no commands.
        /// GetMachineInitStatus and switchACDC_OnChange raise it again around their own code-made
        /// changes and lower it afterwards.
        /// </summary>
        bool FbFirstRun = true;
        CProgramData FProgramData = new CProgramData();
        CScopeBaseParamter FScopeBaseParamter = new CScopeBaseParamter();
        string FsDecimalPoint = ".";
        /// <summary>
        /// Holds the field separator for CSV output. The constructor overwrites the ',' default
        /// with the first character of the locale string it reads.
        /// </summary>
        char FsCSV = ',';

        /// <summary>
        /// Returns true when every query and the follow-up setup and wave reads finish without
        /// throwing. A single query that does not return 1 is simply skipped, and its controls or
        /// fields keep their previous values. Each reply is decoded from the whole buffer with the
        /// system default encoding and trimmed before it is compared or parsed.
        /// </summary>
        private bool GetMachineInitStatus()
        {
            String sTemp = "";
            // Starts true, and only the catch below lowers it. A failed ReadCmd does not count as
            // a failure, because it throws nothing.
            bool bReadBack = true;
            try
            {
                // FbFirstRun stays true for the whole read-back so that the OnChange handlers
                // fired by setting switch states here return at once and send nothing back to the
                // instrument. It is lowered only after SetControlParamterRange at the end, even
                // when a read throws.
                FbFirstRun = true;

                // The one 255-byte buffer serves every query below. Its full length is decoded
                // each time, so the reply text is followed by NUL padding that has to be trimmed.
                byte[] bytValue = new byte[255];
                // A return value of 1 is taken as a successful read. Any other value leaves the
                // AC/DC switch and the visibility of the DC-only controls as they were.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SYST:MODE?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    // NULs are trimmed first and then white space. A decoded "AC\n" followed by
                    // NULs becomes "AC". Without both trims the comparison below would never
                    // match.
                    sTemp = stmpValue.Trim(new char[] { '\0' }).Trim();
                    // Any reply other than "AC", including an empty one, is treated as DC, which
                    // shows the CV and short-circuit controls.
                    if (sTemp == "AC")
                    {
                        switchACDC.Active = true;
                        btnCV.Visible = false;
                        switchShortOnOff.Visible = false;
                        lblShortOn.Visible = false;
                        lblShortOff.Visible = false;
                    }
                    else
                    {
                        switchACDC.Active = false;
                        btnCV.Visible = true;
                        switchShortOnOff.Visible = true;
                        lblShortOn.Visible = true;
                        lblShortOff.Visible = true;
                    }
                }

                // The buffer is reused, so it is cleared before each query. Otherwise a shorter
                // reply would keep bytes left over from the longer one before it.
                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "INP?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' }).Trim();
                    // Only the exact reply "1" turns the switch on. "0", an empty reply or any
                    // other text turns it off. The OnChange this raises returns at once because
                    // FbFirstRun is true.
                    if (sTemp == "1")
                    {
                        switchInputOnOff.Active = true;
                    }
                    else
                    {
                        switchInputOnOff.Active = false;
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // The short-circuit state is read in both modes, even though the AC branch above
                // hides its switch and labels.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "INP:SHOR?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' }).Trim();
                    if (sTemp == "1")
                    {
                        switchShortOnOff.Active = true;
                    }
                    else
                    {
                        switchShortOnOff.Active = false;
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // The phase and balance controls are shown only when this query returns "1". The
                // phase selection and balance state are read only in that case.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "PAR:THR:PHAS?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' }).Trim();
                    // The same test result drives every phase and balance control, so on a reply
                    // other than "1" they are all hidden together.
                    lblSetupPhase.Visible = sTemp == "1";
                    cbxPhase.Visible = sTemp == "1";
                    lblViewPhase.Visible = sTemp == "1";
                    cbxViewPhase.Visible = sTemp == "1";

                    switchBalance.Visible = sTemp == "1";
                    lblBalance.Visible = sTemp == "1";
                    lblUnBalance.Visible = sTemp == "1";

                    // The setup phase read here is also written back as the view phase, so both
                    // start out on the same phase. Index 3 of cbxPhase stands for the combined
                    // "ABC" selection.
                    if (sTemp == "1")
                    {
                        //看看是什么相
                        System.Array.Clear(bytValue, 0, bytValue.Length);
                        if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "PAR:SET:SEL?", bytValue) == 1)
                        {
                            stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                            // ToUpper lets lowercase replies match the upper-case letters below. A
                            // reply matching none of A, B, C or ABC leaves cbxPhase and the
                            // instrument's view phase untouched.
                            sTemp = stmpValue.Trim(new char[] { '\0' }).Trim().ToUpper();

                            if (sTemp == "A")
                            {
                                cbxPhase.SelectedIndex = 0;
                                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:VIEW:SEL A");
                            }
                            else if (sTemp == "B")
                            {
                                cbxPhase.SelectedIndex = 1;
                                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:VIEW:SEL B");
                            }
                            else if (sTemp == "C")
                            {
                                cbxPhase.SelectedIndex = 2;
                                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:VIEW:SEL C");
                            }
                            else if (sTemp == "ABC")
                            {
                                cbxPhase.SelectedIndex = 3;
                                // The combined setup selection has no entry of its own in the view
                                // list, so the view phase is set to C.
                                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:VIEW:SEL C");
                            }
                        }

                        System.Array.Clear(bytValue, 0, bytValue.Length);
                        // cbxViewPhase has entries only for A, B and C. Any other reply leaves its
                        // selection unchanged.
                        if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "PAR:VIEW:SEL?", bytValue) == 1)
                        {
                            // The view phase was possibly written just above, so this reply
                            // reflects that write when one was made.
                            stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                            sTemp = stmpValue.Trim(new char[] { '\0' }).Trim().ToUpper();

                            if (sTemp == "A")
                            {
                                cbxViewPhase.SelectedIndex = 0;
                            }
                            else if (sTemp == "B")
                            {
                                cbxViewPhase.SelectedIndex = 1;
                            }
                            else if (sTemp == "C")
                            {
                                cbxViewPhase.SelectedIndex = 2;
                            }
                        }

                        //看看是不是多相平衡
                        System.Array.Clear(bytValue, 0, bytValue.Length);
                        if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "PAR:BAL?", bytValue) == 1)
                        {
                            stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                            sTemp = stmpValue.Trim(new char[] { '\0' }).Trim().ToUpper();
                            // Only "1" turns balance on. Any other reply turns it off and
                            // re-enables the phase combo box.
                            switchBalance.Active = (sTemp == "1");
                            // When balance is on, the setup phase is fixed to the combined entry
                            // (index 3) and the combo box is locked. This overrides the selection
                            // made from PAR:SET:SEL? above.
                            if (switchBalance.Active)
                            {
                                cbxPhase.SelectedIndex = 3;
                                cbxPhase.Enabled = false;
                            }
                            else
                            {
                                cbxPhase.Enabled = true;
                            }
                        }

                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // The THD formula choice only sets a radio button and a column header. Nothing is
                // sent back to the instrument here.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SYST:HARM:FORM?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' }).Trim();
                    // Only "THDF" selects the %f formula. Any other reply selects %r. Column 2 of
                    // the harmonics grid is relabelled to match.
                    if (sTemp == "THDF")
                    {
                        rdbHarmonicSetupTHDFormalf.Checked = true;
                        GriHarmonics.Columns[2].HeaderText = "U(%f)";
                    }
                    else
                    {
                        rdbHarmonicSetupTHDFormalr.Checked = true;
                        GriHarmonics.Columns[2].HeaderText = "U(%r)";
                    }
                }



                // All mode buttons are reset first, so that only the mode reported by FUNC? stays
                // highlighted. An unknown reply leaves none highlighted.
                ClearOperationModeStatue();

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // Each recognised mode highlights its button and relabels btnSetValue to name the
                // value it sets: Iset for current, Vset for voltage, Rset for resistance and Pset
                // for power.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "FUNC?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' }).Trim();
                    if (sTemp == "CURR")
                    {
                        btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                        btnSetValue.Text = "Iset";
                    }
                    else if (sTemp == "VOLT")
                    {
                        btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                        btnSetValue.Text = "Vset";
                    }
                    else if (sTemp == "RES")
                    {
                        btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                        btnSetValue.Text = "Rset";
                    }
                    else if (sTemp == "POW")
                    {
                        btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                        btnSetValue.Text = "Pset";
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // The MAX, MIN and current set values for voltage, current, power and resistance
                // go into FcMaxMinValue. SetControlParamterRange later builds the input ranges
                // from them. An empty reply keeps the earlier value.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "VOLT? MAX", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' }).Trim();
                    if (sTemp != "")
                    {
                        sTemp = sTemp.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fMaxVoltage = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "VOLT? MIN", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    // Trimming is done in two steps here but gives the same result as the single
                    // chained call used for the MAX query.
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Trim();

                    if (sTemp != "")
                    {
                        sTemp = sTemp.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fMinVoltage = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "VOLT?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        FcMaxMinValue.fSetVoltage = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // The current queries follow the voltage pattern: MAX and MIN fill the range
                // limits and the plain query fills the present set value.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CURR? MAX", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Trim();
                    if (sTemp != "")
                    {
                        sTemp = sTemp.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fMaxCurrent = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CURR? MIN", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Trim();
                    if (sTemp != "")
                    {
                        sTemp = sTemp.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fMinCurrent = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CURR?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        FcMaxMinValue.fSetCurrent = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "POW? MAX", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Trim();
                    if (sTemp != "")
                    {
                        sTemp = sTemp.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fMaxPower = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "POW? MIN", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        FcMaxMinValue.fMinPower = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "POW?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        FcMaxMinValue.fSetPower = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // Resistance limits and the set value go into the fMaxRes, fMinRes and fSetRes
                // fields of FcMaxMinValue.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "RES? MAX", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        FcMaxMinValue.fMaxRes = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "RES? MIN", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        FcMaxMinValue.fMinRes = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "RES?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        FcMaxMinValue.fSetRes = Convert.ToDouble(sTemp);
                    }
                }

                // For the editor controls, ValueMax and ValueMin are set before Value, so the
                // value read back is checked against the instrument's own range.
                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CFAC? MAX", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        // Unlike the voltage, current, power and resistance values, the crest
                        // factor goes straight into its editor control rather than into
                        // FcMaxMinValue.
                        edtSetCFValue.ValueMax = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CFAC? MIN", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtSetCFValue.ValueMin = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CFAC?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtSetCFValue.Value = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // The power factor editor receives MAX, then MIN, then its value, in the same
                // order as the crest factor editor.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "PFAC? MAX", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtSetPFValue.ValueMax = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "PFAC? MIN", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtSetPFValue.ValueMin = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "PFAC?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtSetPFValue.Value = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // The delay-time editor is filled even while it is hidden. btnSetup_Click shows it
                // only when the timing mode is 1.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "INP:TIM:DEL? MAX", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtSetTOutValue.ValueMax = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "INP:TIM:DEL? MIN", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtSetTOutValue.ValueMin = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "INP:TIM:DEL?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtSetTOutValue.Value = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // The current-limit editor takes its range and value from the CURR:LIM queries in
                // the same MAX, MIN, value order.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CURR:LIM? MAX", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtILimitValue.ValueMax = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CURR:LIM? MIN", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtILimitValue.ValueMin = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "CURR:LIM?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' });
                    sTemp = sTemp.Replace(".", FsDecimalPoint);
                    if (sTemp != "")
                    {
                        edtILimitValue.Value = Convert.ToDouble(sTemp);
                    }
                }

                System.Array.Clear(bytValue, 0, bytValue.Length);
                // This picks the starting view from the active measurement type: 2 is harmonics, 1
                // is scope, and any other reply is the meter.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "MEAS:TYPE?", bytValue) == 1)
                {
                    string stmpValue = System.Text.Encoding.Default.GetString(bytValue, 0, 255);
                    sTemp = stmpValue.Trim(new char[] { '\0' }).Trim();
                    if (sTemp == "HARM")
                    {
                        // The view is chosen before ReadSetupStatue and ReadWaveInitValue run. All
                        // three still run with FbFirstRun raised.
                        SetOperationForm(2);
                    }
                    else if (sTemp == "SCOP")
                    {
                        SetOperationForm(1);
                    }
                    else
                    {
                        SetOperationForm(0);
                    }
                }


                // An exception thrown inside either of these reads also reaches the catch below
                // and makes the result false.
                ReadSetupStatue();
                ReadWaveInitValue();
            }
            catch
            {
                // Every exception is caught here. Controls and fields set before the failing step
                // keep their new values.
                bReadBack = false;
            }
            // This runs on both success and failure, using whatever FcMaxMinValue holds at that
            // point: newly read limits or ones left from before.
            SetControlParamterRange();
            FbFirstRun = false;
            // A read-back that threw gives false, so the connect path stops and the form stays
            // offline instead of showing the state it could not read.
            return bReadBack;

        }

        /// <summary>
        /// Loads the table for sLanguage from Language.xml, stores it as FlanguageList, then
        /// assigns each control its text by key. Other code, such as the communication error in
        /// btnOnLine_Click, reads its messages from the same table.
        /// </summary>
        public void UpdateUILanguage(string sLanguage)
        {


            try
            {
                // The language file must sit in Config under the program folder. If it is missing,
                // a message is shown and no text is changed.
                string xmlPath = Application.StartupPath + "\\Config\\Language.xml";
                if (System.IO.File.Exists(xmlPath) == false)
                {
                    MessageBox.Show("Language.xml isn't Exists!");
                    return;
                }

                // A language the file lacks keeps the table in use.
                Dictionary<string, string> lLanguageList = ReadUILanguage(xmlPath, sLanguage);
                if (lLanguageList == null) return;
                // The new table is stored before any control is touched. Later lookups elsewhere
                // therefore use it even if a key fails partway through the assignments below.
                FlanguageList = lLanguageList;
                // Any key missing from the chosen language throws KeyNotFoundException. The catch
                // shows that message, and every control after the failing key keeps its old text.

                //选单
                btnOnLine.Text = FlanguageList["OnLine"];
                btnOffLine.Text = FlanguageList["OffLine"];
                btnSetup.Text = FlanguageList["Setup"];
                btnMeter.Text = FlanguageList["Meter"];
                btnScope.Text = FlanguageList["Scope"];
                btnHarmonic.Text = FlanguageList["Harmonic"];
                btnList.Text = FlanguageList["List"];
                btnClearProtect.Text = FlanguageList["ClearProtect"];
                lblInputOn.Text = FlanguageList["InputOn"];
                lblInputOff.Text = FlanguageList["InputOff"];
                lblShortOn.Text = FlanguageList["ShortOn"];
                lblShortOff.Text = FlanguageList["ShortOff"];
                lblBalance.Text = FlanguageList["Balance"];
                lblUnBalance.Text = FlanguageList["UnBalance"];
                lblSetupPhase.Text = FlanguageList["SetupPhase"];
                lblViewPhase.Text = FlanguageList["ViewPhase"];
                //superTabItem2
                superTabItemMeter.Text = FlanguageList["Meter"];
                superTabItemWave.Text = FlanguageList["Scope"];
                superTabItemHarmonic.Text = FlanguageList["Harmonic"];


                grpTrigMode.Text = FlanguageList["TrigMode"];
                grpTrigSource.Text = FlanguageList["TrigSource"];
                // The trigger-source radio buttons take their texts from the single-letter keys
                // "U" and "A".
                rdbTrigSourceU.Text = FlanguageList["U"];
                rdbTrigSourceA.Text = FlanguageList["A"];
                grpTrigSlope.Text = FlanguageList["TrigSlope"];
                grpVRange.Text = FlanguageList["TrigSlope"];
                grpKnobSelect.Text = FlanguageList["KnobSet"];
                grpScopeVisible.Text = FlanguageList["CurveVisible"];

                btnScopeRun.Text = FlanguageList["Run"];
                btnScopeStop.Text = FlanguageList["Stop"];
                btnScopeSingle.Text = FlanguageList["Single"];
                btnScopeAuto.Text = FlanguageList["Auto"];

                mnusaveScope.Text = FlanguageList["SaveToBmp"];

                grpTHDFormal.Text = FlanguageList["THDFormal"];

                panHarmonicsSetup.TitleText = FlanguageList["Setup"];
                panHarmonicsBar.TitleText = FlanguageList["Bar"];
                panHarmonicsList.TitleText = FlanguageList["List"];
                // grpVRange was also given a text above. This later assignment is the one it
                // keeps.
                grpVRange.Text = FlanguageList["VRange"];
                grpIRange.Text = FlanguageList["ARange"];
                grpTDIV.Text = FlanguageList["TDiv"];
                mnuexportToExcel.Text = FlanguageList["ExportToExcel"];

                #region 程控功能的语言内容
                grdListOrder.HeaderText = FlanguageList["Order"];
                // The unit suffix is appended after the lookup, so the translated entry holds only
                // the word for delay.
                grdListDelay.HeaderText = FlanguageList["Delay"] + "(s)";
                grdListLevel.HeaderText = FlanguageList["Level"];
                superTabItemList.Text = FlanguageList["List"];
                btnProgramAdd.Text = FlanguageList["Add"];
                btnProgramDelete.Text = FlanguageList["Delete"];
                btnProgramInsert.Text = FlanguageList["Insert"];
                btnProgramImport.Text = FlanguageList["Import"];
                btnProgramExport.Text = FlanguageList["Export"];
                grpRunTimes.Text = FlanguageList["RunTimes"];
                rdbRunTimesOnce.Text = FlanguageList["Once"];
                rdbRunTimesRepeat.Text = FlanguageList["Repeat"];
                rdbRunTimesCustom.Text = FlanguageList["Custom"];
                // The list Run button uses the same "Run" key as the scope Run button.
                btnProgramRun.Text = FlanguageList["Run"];
                #endregion
            }
            catch (System.Exception ex)
            {
                // A missing key shows the exception message. Controls after the failing assignment
                // keep whatever text they had.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Stops the measurement, harmonics, scope and program threads, in that order, before
        /// taking the session lock. Only after that is the instrument sent SYST:LOC to return it to
        /// local control.
        /// </summary>
        public void CloseForm()
        {
            // btnOffLine is enabled only while online. When offline there is no thread to stop and
            // no session to hand back, so nothing is done.
            if (btnOffLine.Enabled == false) return;


            //关闭线程
            CloseMeasureDataThread();
            CloseHarmonicsDataThread();
            CloseScopeDataThread();
            CloseProgramThread();

            try
            {
                // LockSession is waited on and then set again, which keeps instrument commands
                // from the UI and the worker threads apart. It is released in finally, so a failed
                // write cannot leave the other threads waiting.
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:LOC");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }


        /// <summary>
        /// iHardwareAddr is the address used for every instrument command. MeterData is the shared
        /// meter data field handed to the meter views.
        /// </summary>
        public IT8615Form(int iHardwareAddr, MeterDataField MeterData)
        {
            // The designer controls have to exist before the fields and Init methods below can use
            // them.
            InitializeComponent();
            FiHardwareAddr = iHardwareAddr;
            FMeterData = MeterData;
            // FcMaxMinValue is created here and filled by GetMachineInitStatus on each connect.
            // Until then it holds whatever CMaxMinValue starts with.
            FcMaxMinValue = new CMaxMinValue();
            FcDeviceSettingProperty = new DeviceSettingProperty();
            FlMeterCellList = new List<CustomControl.ctlMeterCell>();

            // Used by every numeric parse in GetMachineInitStatus to turn the instrument's "."
            // into the local separator.
            FsDecimalPoint = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // The separator used when writing CSV is the first character of the locale string
            // returned here. It is kept in FsCSV.
            StringBuilder lpLCData = new StringBuilder(255);
            GetLocaleInfo(0x800, 0xC, lpLCData, 255);
            FsCSV = lpLCData.ToString()[0];

            // The Init methods run last, after the address, meter data, range holder, settings
            // object, cell list and both separators are set.
            InitForm();
            InitMeterDisplayList();
            InitScope();


        }

        /// <summary>
        /// Connects in three steps: a communication check, the full state read-back, then starting
        /// the meter thread and the online layout. A failure in either of the first two steps
        /// returns early, and the form stays in offline mode.
        /// </summary>
        private void btnOnLine_Click(object sender, EventArgs e)
        {
            // If the communication check fails, the user is told and nothing is read or started.
            if (IsCommunicationSuccess() == false)
            {
                // The message text comes from FlanguageList, so it is shown in the language set by
                // the last UpdateUILanguage call.
                MessageBox.Show(FlanguageList["CommunicationError"]);
                return;
            }

            if (GetMachineInitStatus() == false)
                return;


            // Only one meter-reading thread is created. On a second connect the existing thread is
            // reused. It is a background thread, so it does not keep the process alive when the
            // form closes.
            if (FReadMeterDataThread == null)
            {
                FReadMeterDataThread = new Thread(new ParameterizedThreadStart(ReadMeterDataThread));
                FReadMeterDataThread.IsBackground = true;
                // The form passes itself as the thread argument, so ReadMeterDataThread can reach
                // its fields.
                FReadMeterDataThread.Start(this); //啟動Thread
            }

            //操作界面调整
            SetOnLineMode(true);

        }

        //不连接设备处理
        private void UnLinkDevice()
        {
            // Stops the same four threads as CloseForm, but takes no session lock and sends no
            // command here.
            CloseMeasureDataThread();
            CloseHarmonicsDataThread();
            CloseScopeDataThread();
            CloseProgramThread();
            // The one-second pause gives the stopped threads time to finish before the controls
            // are switched to the offline layout.
            Thread.Sleep(1000);
            // The clear-protect button is disabled here, before SetOnLineMode switches the rest of
            // the layout to offline.
            btnClearProtect.Enabled = false;

            //操作界面调整
            SetOnLineMode(false);
        }
        private void btnOffLine_Click(object sender, EventArgs e)
        {
            // UnLinkDevice stops the threads and waits one second, so SYST:LOC is sent only after
            // that pause.
            UnLinkDevice();

            // After the threads are stopped, the instrument is returned to local front-panel
            // control.
            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:LOC");
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            // The settings dialog edits FcDeviceSettingProperty directly. Only OK updates the
            // timeout controls, which are shown just when the timing mode is 1. The dialog is
            // always disposed.
            frmSetting frmSetupMachine = new frmSetting(FiHardwareAddr, FcDeviceSettingProperty, FlanguageList, this);

            try
            {
                if (frmSetupMachine.ShowDialog() == DialogResult.OK)
                {
                    // Both the button and its editor follow the same test, so they appear or
                    // disappear together.
                    btnSetToutValue.Visible = (FcDeviceSettingProperty.SystemSetupProperty.iTimeingMode == 1);
                    edtSetTOutValue.Visible = (FcDeviceSettingProperty.SystemSetupProperty.iTimeingMode == 1);
                }
            }
            finally
            {
                frmSetupMachine.Dispose();
            }


        }

        private void btnMeter_Click(object sender, EventArgs e)
        {
            // The view indices match those used after MEAS:TYPE? in GetMachineInitStatus: 0 for
            // meter, 1 for scope and 2 for harmonics.
            SetOperationForm(0);
        }

        private void btnScope_Click(object sender, EventArgs e)
        {
            SetOperationForm(1);
        }

        private void btnHarmonic_Click(object sender, EventArgs e)
        {
            SetOperationForm(2);
        }

        /// <summary>
        /// Sends the new AC or DC mode, then rebuilds the parameter ranges. When AC is chosen while
        /// CV is the active mode, the instrument is also moved to CC, because the CV button is
        /// hidden in AC.
        /// </summary>
        private void switchACDC_OnChange(object sender, EventArgs e)
        {
            // Changes made while the state is being read back or reset in code are ignored, so
            // they do not send commands to the instrument.
            if (FbFirstRun) return;

            try
            {
                // The mode command and the matching control visibility change together under the
                // session lock. AC hides CV and the short-circuit controls. DC shows them.
                GlobalVariable.LockSession.WaitOne();
                if (switchACDC.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:MODE AC");
                    btnCV.Visible = false;
                    switchShortOnOff.Visible = false;
                    lblShortOn.Visible = false;
                    lblShortOff.Visible = false;
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:MODE DC");
                    btnCV.Visible = true;
                    switchShortOnOff.Visible = true;
                    lblShortOn.Visible = true;
                    lblShortOff.Visible = true;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }


            //如果原来是CV模式，则切换到CC模式
            if (btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground && switchACDC.Active)
            {

                // All mode highlights are cleared first, so that only btnCC is left highlighted
                // after the FUNC CURR command.
                ClearOperationModeStatue();
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "FUNC CURR");
                    btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                    btnSetValue.Text = "Iset";
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                //要加下面的代码，否则触发switchInputOnOff_OnChange会响应
                FbFirstRun = true;
                // Only the switch display is turned off. With FbFirstRun raised,
                // switchInputOnOff_OnChange returns without sending an input-state command.
                if (switchInputOnOff.Active)
                {
                    switchInputOnOff.Active = false;
                }
                FbFirstRun = false;

                // The ranges are rebuilt here, because the return below skips the call at the end
                // of the handler.
                SetFormParamterRange();


                return;
            }

            // After any AC/DC change the parameter ranges are rebuilt for the new mode.
            SetFormParamterRange();
        }

        /// <summary>
        /// Sends the switch's new state to the instrument whenever the user toggles it. Changes
        /// made in code are muted by FbFirstRun.
        /// </summary>
        private void switchInputOnOff_OnChange(object sender, EventArgs e)
        {
            // Changes made in code during read-back are not sent to the instrument. Otherwise the
            // input would be set to the state that was just read.
            if (FbFirstRun == true) return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (switchInputOnOff.Active)
                {
                    // The input state is sent as the text "1" or "0" under the session lock, so it
                    // does not mix with worker-thread queries.
                    IteVirtualLayerClass.IteLoad_SetInputState(FiHardwareAddr, "1");
                }
                else
                {
                    // Turning the switch off sends "0" through the same call that sends "1" above.
                    IteVirtualLayerClass.IteLoad_SetInputState(FiHardwareAddr, "0");
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

    }
}
