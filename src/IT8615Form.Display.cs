/*
 * Drives the on-screen state of the AC/DC electronic load form. SetOnLineMode switches controls on
 * or off together, and SetFormParamterRange sets the setpoint range, units and CF/PF/Tout layout
 * for whichever mode button is coloured orange. SetScopeParamter turns FScopeBaseParamter into
 * range labels, combo selections, trigger radios, knob limits and graph markers, and
 * SetControlParamterRange runs those two in that order. Before SetFormParamterRange is called,
 * ClearOperationModeStatue should reset all four buttons and one of them should then be set to
 * orange. The other helpers load language titles from XML, build the scale lists, fill the
 * harmonic grid and lay out the meter cells.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;  //文件操作
using System.Xml; //XML文件操作
using System.Xml.Linq;

using AxisAnalogLibrary; //模拟控件使用
using AxisDigitalLibrary; //数字控件使用

using ZedGraph;

namespace IT8615
{
    /// <summary>
    /// 交直流电子负载Form
    /// </summary>
    public partial class IT8615Form : Form
    {

        #region 延时程序 Sleep
        /// <summary>
        /// 精度1ms，延时程序 Sleep
        /// </summary>
        /// <param name="ms">时间</param>
        private static void Delay(uint ms)
        {
            // Because start and the subtraction are unsigned, the elapsed time stays right even if
            // the tick counter wraps between readings. For example, start 4294967290 and a new
            // reading of 4 give 4 - 4294967290, which wraps to 10.
            uint start = GetTickCount();
            while (GetTickCount() - start < ms)
            {
                // The wait is a busy loop. DoEvents lets the form keep handling messages while it
                // waits, so other event handlers of this form can run in the middle of a Delay
                // call.
                Application.DoEvents();
            }
        }
        #endregion


        /// <summary>
        /// 当语言选择时， 读取UILanguage表值
        /// </summary> 
        private Dictionary<string, string> ReadUILanguage(string sXmlName, string sLanguage)
        {
            // A missing file returns null, not an empty dictionary, so callers have to check for
            // null before looking anything up.
            if (!File.Exists(sXmlName))  //检查文件是否存在，不存在，返回
            {
                return null;
            }

            Dictionary<string, string> lDic_Language = new Dictionary<string, string>();
            try
            {
                // The file is read as Root, then IT8615, then Language elements with a Name
                // attribute, each holding Label elements with Name and Title attributes. If Root
                // or IT8615 is missing, a NullReferenceException is thrown, and the catch below
                // turns it into a null result.
                XDocument xmlDoc = XDocument.Load(sXmlName);
                XElement root = xmlDoc.Element("Root");
                XElement lcXElement_ROOT = root.Element("IT8615");
                // Descendants searches every nesting depth, not just direct children, so Language
                // elements nested deeper under IT8615 are found as well.
                IEnumerable<XNode> lEChilds = lcXElement_ROOT.Descendants("Language");

                foreach (XNode node in lEChilds)
                {
                    // The language name must match exactly, including case. A Language element
                    // with no Name attribute throws here, which ends the whole lookup with null
                    // even if a later element would have matched.
                    if (node is XElement && ((XElement)node).Attribute("Name").Value == sLanguage)
                    {
                        IEnumerable<XNode> lEChilds_Label = ((XElement)node).Descendants("Label");
                        // Labels are also collected at any depth under the matching Language
                        // element.
                        foreach (XNode nd in lEChilds_Label)
                        {
                            if (nd is XElement)
                            {
                                // Dictionary.Add throws on a repeated key. If two Label elements
                                // share a Name, the partly filled dictionary is discarded and the
                                // method returns null. A Label with no Title attribute has the
                                // same effect.
                                lDic_Language.Add(((XElement)nd).Attribute("Name").Value.ToString(), ((XElement)nd).Attribute("Title").Value.ToString());
                            }
                        }
                        // Only the first Language element whose Name matches is used. If it has no
                        // Label elements, an empty dictionary is returned, which is different from
                        // the null returned on failure.
                        return lDic_Language;
                    }
                }
            }
            catch
            {
            }
            // Reached when no Language element matches the requested name, or after any exception
            // while loading or reading the file.
            return null;

        }

        /// <summary>
        /// 初始化时间和电压档位
        /// 使用仿真时档位
        /// </summary>
        private void InitScaleList()
        {
            // Ten time-per-division entries, listed in the same order as the cbxTDiv indices 0 to
            // 9 that SetScopeParamter selects.
            FlT_dScaleList = new List<string>();
            FlT_dScaleList.Add("500uS");
            FlT_dScaleList.Add("1mS");
            FlT_dScaleList.Add("2mS");
            FlT_dScaleList.Add("5mS");
            FlT_dScaleList.Add("10mS");
            FlT_dScaleList.Add("20mS");
            FlT_dScaleList.Add("50mS");
            FlT_dScaleList.Add("100mS");
            FlT_dScaleList.Add("200mS");
            FlT_dScaleList.Add("500mS");

            // Eight voltage-per-division entries, listed in the same order as the cbxVRange
            // indices 0 to 7 that SetScopeParamter selects.
            FlURScaleList = new List<string>();
            FlURScaleList.Add("1V");
            FlURScaleList.Add("2V");
            FlURScaleList.Add("5V");
            FlURScaleList.Add("10V");
            FlURScaleList.Add("20V");
            FlURScaleList.Add("50V");
            FlURScaleList.Add("100V");
            FlURScaleList.Add("200V");
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitForm()
        {
            //添加谐波显示行数
            for (Int32 i = 0; i <= 50; i++)
            {
                // The loop runs from 0 through 50 inclusive, so the grid gets 51 rows.
                Int32 li_Index = GriHarmonics.Rows.Add();
                for (Int32 j = 0; j < GriHarmonics.ColumnCount; j++)
                {
                    // Every cell starts as an empty string instead of null.
                    GriHarmonics.Rows[li_Index].Cells[j].Value = "";
                }
            }
            //初始化时间和电压档位
            InitScaleList();
        }

        /// <summary>
        /// 设置在线状态 设置按键、数值输入控件是否有效
        /// </summary>
        private void SetOnLineMode(bool b)
        {
            // The online and offline buttons are always set opposite to each other. Every other
            // control listed here simply follows b, so passing true enables the working controls
            // and passing false locks them.
            btnOnLine.Enabled = !b;
            btnOffLine.Enabled = b;
            panMainPanel.Enabled = b;
            btnSetup.Enabled = b;
            btnMeter.Enabled = b;
            btnScope.Enabled = b;
            btnHarmonic.Enabled = b;
            btnList.Enabled = b;
            btnCR.Enabled = b;
            btnCW.Enabled = b;
            btnCC.Enabled = b;
            btnCV.Enabled = b;
            btnSetValue.Enabled = b;
            edtSetValue.Enabled = b;
            btnSetCFValue.Enabled = b;
            edtSetCFValue.Enabled = b;
            btnSetPFValue.Enabled = b;
            edtSetPFValue.Enabled = b;
            btnSetToutValue.Enabled = b;
            edtSetTOutValue.Enabled = b;
            btnILimit.Enabled = b;
            edtILimitValue.Enabled = b;
            tabControlMain.Enabled = b;
            if (tabControlMain.SelectedTabIndex == 1)  //波形显示
            {
                // This runs only when the tab at index 1 is selected. The knob is redrawn there
                // after all the Enabled changes above.
                axiKnobSet.Refresh(); //EXE软件中，波形窗口下有交流电，修改CF后，界面没有刷新条件
            }
        }

        /// <summary>
        /// 工作模式相关
        /// </summary>	        
        /// <summary>
        /// 清除操作状态灯
        /// </summary>            
        private void ClearOperationModeStatue()
        {
            // All four mode buttons go back to blue. SetFormParamterRange finds the active mode by
            // looking for the single button drawn orange, so this reset keeps an old orange button
            // from winning.
            btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
        }

        /// <summary>
        /// 当操作模式发生变化时，设置相关窗口工作
        /// </summary>
        public void SetFormParamterRange()
        {
            // The current-limit pair is hidden at the start of every call, and only the CV branch
            // below shows it again.
            btnILimit.Visible = false;
            edtILimitValue.Visible = false;
            // The active mode is read from whichever button is drawn orange.
            // ClearOperationModeStatue resets all four to blue, so at most one should be orange.
            // If none is, the limits are left as they were.
            if (btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                // The limits are set before the default value, so the new default is written only
                // after this mode's bounds are in place.
                this.edtSetValue.ValueMin = FcMaxMinValue.fMinCurrent;  //最小值设置
                this.edtSetValue.ValueMax = FcMaxMinValue.fMaxCurrent;
                edtSetValue.Value = FcMaxMinValue.fSetCurrent;  //缺省值
                edtSetValue.Precision = 2;
                edtSetValue.UnitsText = "A";

                // The list-level grid gets the same bounds as the setpoint field, so list steps
                // follow the active mode's units.
                this.grdListLevel.MinValue = FcMaxMinValue.fMinCurrent;  //列表最小电流也要改变  2017.09.08
                this.grdListLevel.MaxValue = FcMaxMinValue.fMaxCurrent;

                // In AC, the CF and PF controls are shown and the Tout pair goes back to its
                // stored position FiToutButtonLeft/FiToutEditLeft.
                if (switchACDC.Active)  //交流模式CF PF可见
                {
                    btnSetCFValue.Visible = true;
                    edtSetCFValue.Visible = true;
                    btnSetPFValue.Visible = true;
                    edtSetPFValue.Visible = true;
                    btnSetToutValue.Left = FiToutButtonLeft;
                    edtSetTOutValue.Left = FiToutEditLeft;
                    // sCFPFSetting picks which of CF and PF can be edited. Any value other than
                    // BOTH, CF or PF leaves their Enabled state as it was, for example as
                    // SetOnLineMode last set it.
                    if (FcDeviceSettingProperty.SystemSetupProperty.sCFPFSetting.Equals("BOTH"))
                    {
                        btnSetCFValue.Enabled = true;
                        btnSetPFValue.Enabled = true;
                        edtSetCFValue.Enabled = true;
                        edtSetPFValue.Enabled = true;
                    }
                    else if (FcDeviceSettingProperty.SystemSetupProperty.sCFPFSetting.Equals("CF"))
                    {
                        btnSetCFValue.Enabled = true;
                        btnSetPFValue.Enabled = false;
                        edtSetCFValue.Enabled = true;
                        edtSetPFValue.Enabled = false;
                    }
                    else if (FcDeviceSettingProperty.SystemSetupProperty.sCFPFSetting.Equals("PF"))
                    {
                        btnSetCFValue.Enabled = false;
                        btnSetPFValue.Enabled = true;
                        edtSetCFValue.Enabled = false;
                        edtSetPFValue.Enabled = true;
                    }
                }
                else //直流模式CF PF不可见
                {
                    btnSetCFValue.Visible = false;
                    edtSetCFValue.Visible = false;
                    btnSetPFValue.Visible = false;
                    edtSetPFValue.Visible = false;
                    // In DC, the CF and PF controls are hidden and the Tout pair moves into the CF
                    // slot, which closes the gap.
                    btnSetToutValue.Left = btnSetCFValue.Left;
                    edtSetTOutValue.Left = edtSetCFValue.Left;
                }
            }

            else if (btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                this.edtSetValue.ValueMin = FcMaxMinValue.fMinVoltage;  //最小值设置
                this.edtSetValue.ValueMax = FcMaxMinValue.fMaxVoltage;
                this.edtSetValue.Value = FcMaxMinValue.fSetVoltage;      //缺省值
                edtSetValue.Precision = 2;
                edtSetValue.UnitsText = "V";

                this.grdListLevel.MinValue = FcMaxMinValue.fMinVoltage;  //列表最小电流也要改变  2017.09.08
                this.grdListLevel.MaxValue = FcMaxMinValue.fMaxVoltage;

                // CV always hides CF and PF, whether AC or DC is selected, and shows the
                // current-limit pair instead.
                btnSetCFValue.Visible = false;
                edtSetCFValue.Visible = false;
                btnSetPFValue.Visible = false;
                edtSetPFValue.Visible = false;
                btnILimit.Visible = true;
                edtILimitValue.Visible = true;
                // In this mode the Tout pair moves to the PF slot, not the CF slot used by CR and
                // by DC.
                btnSetToutValue.Left = btnSetPFValue.Left;
                edtSetTOutValue.Left = edtSetPFValue.Left;
            }

            else if (btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                // CR uses resistance bounds. CR and CW both show one decimal place in the
                // setpoint, while CC and CV show two.
                this.edtSetValue.ValueMin = FcMaxMinValue.fMinRes;  //R的范围
                this.edtSetValue.ValueMax = FcMaxMinValue.fMaxRes;  //R的范围
                this.edtSetValue.Value = (FcMaxMinValue.fSetRes);      //缺省值

                this.grdListLevel.MinValue = FcMaxMinValue.fMinRes;  //列表最小电流也要改变  2017.09.08
                this.grdListLevel.MaxValue = FcMaxMinValue.fMaxRes;

                edtSetValue.Precision = 1;
                edtSetValue.UnitsText = "Ω";

                // CR hides CF and PF whether AC or DC is selected.
                btnSetCFValue.Visible = false;
                edtSetCFValue.Visible = false;
                btnSetPFValue.Visible = false;
                edtSetPFValue.Visible = false;
                btnSetToutValue.Left = btnSetCFValue.Left;
                edtSetTOutValue.Left = edtSetCFValue.Left;
            }

            else if (btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                // CW handles AC and DC the same way as CC: the setpoint bounds change, and the
                // CF/PF/Tout logic is repeated.
                edtSetValue.ValueMin = FcMaxMinValue.fMinPower;  //功率最小值大于0
                edtSetValue.ValueMax = FcMaxMinValue.fMaxPower;
                edtSetValue.Value = FcMaxMinValue.fSetPower;

                this.grdListLevel.MinValue = FcMaxMinValue.fMinPower;  //列表最小电流也要改变  2017.09.08
                this.grdListLevel.MaxValue = FcMaxMinValue.fMaxPower;

                edtSetValue.Precision = 1;
                edtSetValue.UnitsText = "W";
                if (switchACDC.Active)  //交流模式CF PF可见
                {
                    btnSetCFValue.Visible = true;
                    edtSetCFValue.Visible = true;
                    btnSetPFValue.Visible = true;
                    edtSetPFValue.Visible = true;
                    btnSetToutValue.Left = FiToutButtonLeft;
                    edtSetTOutValue.Left = FiToutEditLeft;
                    if (FcDeviceSettingProperty.SystemSetupProperty.sCFPFSetting.Equals("BOTH"))
                    {
                        btnSetCFValue.Enabled = true;
                        btnSetPFValue.Enabled = true;
                        edtSetCFValue.Enabled = true;
                        edtSetPFValue.Enabled = true;
                    }
                    else if (FcDeviceSettingProperty.SystemSetupProperty.sCFPFSetting.Equals("CF"))
                    {
                        btnSetCFValue.Enabled = true;
                        btnSetPFValue.Enabled = false;
                        edtSetCFValue.Enabled = true;
                        edtSetPFValue.Enabled = false;
                    }
                    else if (FcDeviceSettingProperty.SystemSetupProperty.sCFPFSetting.Equals("PF"))
                    {
                        btnSetCFValue.Enabled = false;
                        btnSetPFValue.Enabled = true;
                        edtSetCFValue.Enabled = false;
                        edtSetPFValue.Enabled = true;
                    }
                }
                else //直流模式CF PF不可见
                {
                    btnSetCFValue.Visible = false;
                    edtSetCFValue.Visible = false;
                    btnSetPFValue.Visible = false;
                    edtSetPFValue.Visible = false;
                    btnSetToutValue.Left = btnSetCFValue.Left;
                    edtSetTOutValue.Left = edtSetCFValue.Left;
                }
            }

            // This runs after whichever branch applied, and also when no mode button is orange and
            // all limits were left alone.
            AdjustmentProgramValue();

        }

        /// <summary>
        /// 前面板控制区状态变化后，相关参数显示
        /// fV_Base fA_Base fV_Trig fA_Trig  fTime_Range fA_Range fV_Range fTrigDelay
        /// </summary>
        private void SetScopeParamter()
        {
            //更新范围选择框
            if (FScopeBaseParamter.fV_Range <= 1)
            {
                // Each range is rounded up to the first step at or above it. For example, fV_Range
                // 3 fails the 2 V test and passes the 5 V test, so the label shows 5V/ and index 2
                // is selected. A range above 200 matches no branch and leaves both the label and
                // the selection unchanged.
                lblUR.Text = "1V/";
                cbxVRange.SelectedIndex = 0;
            }
            else if (FScopeBaseParamter.fV_Range <= 2)
            {
                lblUR.Text = "2V/";
                cbxVRange.SelectedIndex = 1;
            }
            else if (FScopeBaseParamter.fV_Range <= 5)
            {
                lblUR.Text = "5V/";
                cbxVRange.SelectedIndex = 2;
            }
            else if (FScopeBaseParamter.fV_Range <= 10)
            {
                lblUR.Text = "10V/";
                cbxVRange.SelectedIndex = 3;
            }
            else if (FScopeBaseParamter.fV_Range <= 20)
            {
                lblUR.Text = "20V/";
                cbxVRange.SelectedIndex = 4;
            }
            else if (FScopeBaseParamter.fV_Range <= 50)
            {
                lblUR.Text = "50V/";
                cbxVRange.SelectedIndex = 5;
            }
            else if (FScopeBaseParamter.fV_Range <= 100)
            {
                lblUR.Text = "100V/";
                cbxVRange.SelectedIndex = 6;
            }
            else if (FScopeBaseParamter.fV_Range <= 200)
            {
                lblUR.Text = "200V/";
                cbxVRange.SelectedIndex = 7;
            }

            // The current range is in amps and is rounded up the same way: 0.3 gives 500mA/ and
            // index 3. A range above 100 changes nothing.
            if (FScopeBaseParamter.fA_Range <= 0.05)
            {
                lblAR.Text = "50mA/";
                cbxARange.SelectedIndex = 0;
            }
            else if (FScopeBaseParamter.fA_Range <= 0.1)
            {
                lblAR.Text = "100mA/";
                cbxARange.SelectedIndex = 1;
            }
            else if (FScopeBaseParamter.fA_Range <= 0.2)
            {
                lblAR.Text = "200mA/";
                cbxARange.SelectedIndex = 2;
            }
            else if (FScopeBaseParamter.fA_Range <= 0.5)
            {
                lblAR.Text = "500mA/";
                cbxARange.SelectedIndex = 3;
            }
            else if (FScopeBaseParamter.fA_Range <= 1)
            {
                lblAR.Text = "1.0A/";
                cbxARange.SelectedIndex = 4;
            }
            else if (FScopeBaseParamter.fA_Range <= 2)
            {
                lblAR.Text = "2.0A/";
                cbxARange.SelectedIndex = 5;
            }
            else if (FScopeBaseParamter.fA_Range <= 5)
            {
                lblAR.Text = "5.0A/";
                cbxARange.SelectedIndex = 6;
            }
            else if (FScopeBaseParamter.fA_Range <= 10)
            {
                lblAR.Text = "10.0A/";
                cbxARange.SelectedIndex = 7;
            }
            else if (FScopeBaseParamter.fA_Range <= 20)
            {
                lblAR.Text = "20.0A/";
                cbxARange.SelectedIndex = 8;
            }
            else if (FScopeBaseParamter.fA_Range <= 50)
            {
                lblAR.Text = "50.0A/";
                cbxARange.SelectedIndex = 9;
            }
            else if (FScopeBaseParamter.fA_Range <= 100)
            {
                lblAR.Text = "100.0A/";
                cbxARange.SelectedIndex = 10;
            }

            // The thresholds match the labels as milliseconds per division: 0.5 gives 500uS/, and
            // 7 gives 10ms/ at index 4. A range above 500 changes nothing.
            if (FScopeBaseParamter.fTime_Range <= 0.5)
            {
                lblTrigDivTime.Text = "500uS/";
                cbxTDiv.SelectedIndex = 0;
            }
            else if (FScopeBaseParamter.fTime_Range <= 1)
            {
                lblTrigDivTime.Text = "1ms/";
                cbxTDiv.SelectedIndex = 1;
            }
            else if (FScopeBaseParamter.fTime_Range <= 2)
            {
                lblTrigDivTime.Text = "2ms/";
                cbxTDiv.SelectedIndex = 2;
            }
            else if (FScopeBaseParamter.fTime_Range <= 5)
            {
                lblTrigDivTime.Text = "5ms/";
                cbxTDiv.SelectedIndex = 3;
            }
            else if (FScopeBaseParamter.fTime_Range <= 10)
            {
                lblTrigDivTime.Text = "10ms/";
                cbxTDiv.SelectedIndex = 4;
            }
            else if (FScopeBaseParamter.fTime_Range <= 20)
            {
                lblTrigDivTime.Text = "20ms/";
                cbxTDiv.SelectedIndex = 5;
            }
            else if (FScopeBaseParamter.fTime_Range <= 50)
            {
                lblTrigDivTime.Text = "50ms/";
                cbxTDiv.SelectedIndex = 6;
            }
            else if (FScopeBaseParamter.fTime_Range <= 100)
            {
                lblTrigDivTime.Text = "100ms/";
                cbxTDiv.SelectedIndex = 7;
            }
            else if (FScopeBaseParamter.fTime_Range <= 200)
            {
                lblTrigDivTime.Text = "200ms/";
                cbxTDiv.SelectedIndex = 8;
            }
            else if (FScopeBaseParamter.fTime_Range <= 500)
            {
                lblTrigDivTime.Text = "500ms/";
                cbxTDiv.SelectedIndex = 9;
            }

            //更新波形图
            LineItem lLineItem = null;
            TextObj lTextObj = null;

            // Curves and base-level texts are only ever made visible here, never hidden. A curve
            // that was already visible stays visible even if its radio button is no longer
            // checked.
            if (rdbAPlotVisible.Checked || rdbVAPlotVisible.Checked)
            {
                // The curve and the text object are looked up by name. If either is missing under
                // that name, the null checks skip it.
                lLineItem = zedScopeGraph.GraphPane.CurveList["ChannelA"] as LineItem;
                if (lLineItem != null) lLineItem.IsVisible = true;
                lTextObj = zedScopeGraph.GraphPane.GraphObjList["BaseCurr"] as TextObj;
                if (lTextObj != null) lTextObj.IsVisible = true;
            }
            // The current base marker is moved whether or not its curve is shown. The span passed
            // is five divisions of the per-division range, the same ±range×5 used for the knob
            // limits below, so 2 A/div gives 10.
            SetScopeCurrentBaseValue(GetScopeValueFromActualValue(FScopeBaseParamter.fA_Base, FScopeBaseParamter.fA_Range * 5));

            if (rdbVPlotVisible.Checked || rdbVAPlotVisible.Checked)
            {
                lLineItem = zedScopeGraph.GraphPane.CurveList["ChannelV"] as LineItem;
                if (lLineItem != null) lLineItem.IsVisible = true;
                lTextObj = zedScopeGraph.GraphPane.GraphObjList["BaseVolt"] as TextObj;
                if (lTextObj != null) lTextObj.IsVisible = true;
            }
            // The voltage marker follows the same rule: 20 V/div gives a span of 100.
            SetScopeVoltageBaseValue(GetScopeValueFromActualValue(FScopeBaseParamter.fV_Base, FScopeBaseParamter.fV_Range * 5));

            //更新波形参数区
            lblBaseU.Text = string.Format("{0:F3}V", FScopeBaseParamter.fV_Base);
            lblTrigV.Text = string.Format("{0:F3}V", FScopeBaseParamter.fV_Trig);

            // Currents with a magnitude under 5 mA are shown in milliamps. For example, 0.0032
            // shows as 3.200mA, while exactly 0.005 shows as 0.005A. Negative values are handled
            // the same way because of the absolute value.
            if (Math.Abs(FScopeBaseParamter.fA_Base) < 0.005)
            {
                lblBaseA.Text = string.Format("{0:F3}mA", FScopeBaseParamter.fA_Base * 1000);
            }
            else
            {
                lblBaseA.Text = string.Format("{0:F3}A", FScopeBaseParamter.fA_Base);
            }

            if (Math.Abs(FScopeBaseParamter.fA_Trig) < 0.005)
            {
                lblTrigA.Text = string.Format("{0:F3}mA", FScopeBaseParamter.fA_Trig * 1000);
            }
            else
            {
                lblTrigA.Text = string.Format("{0:F3}A", FScopeBaseParamter.fA_Trig);
            }

            // Any trigger mode string other than auto selects the normal-mode radio.
            if (FScopeBaseParamter.sTrigMode == "auto")
            {
                rdbTrigModeAuto.Checked = true;
            }
            else
            {
                rdbTrigModeNorm.Checked = true;
            }
            // An unrecognised source or slope string leaves the current radio choice unchanged.
            if (FScopeBaseParamter.sTrigSource == "volt")
            {
                rdbTrigSourceU.Checked = true;
            }
            else if (FScopeBaseParamter.sTrigSource == "curr")
            {
                rdbTrigSourceA.Checked = true;
            }
            if (FScopeBaseParamter.sTrigSlope == "pos")
            {
                rdbTrigSlopePos.Checked = true;
            }
            else if (FScopeBaseParamter.sTrigSlope == "neg")
            {
                rdbTrigSlopeNeg.Checked = true;
            }
            else if (FScopeBaseParamter.sTrigSlope == "any")
            {
                rdbTrigSlopeANY.Checked = true;
            }
            // The delay is stored in milliseconds and shown with fewer decimals as it grows. For
            // example, 0.25 shows as 250.0us, 5 as 5.000ms, 2500 as 2.5s. Negative delays are
            // formatted by magnitude.
            if (Math.Abs(FScopeBaseParamter.fTrigDelay) < 1)
            {
                lblTrigDelay.Text = string.Format("{0:F1}us", FScopeBaseParamter.fTrigDelay*1000);
            }
            else if (Math.Abs(FScopeBaseParamter.fTrigDelay) < 10)
            {
                lblTrigDelay.Text = string.Format("{0:F3}ms", FScopeBaseParamter.fTrigDelay);
            }
            else if (Math.Abs(FScopeBaseParamter.fTrigDelay) < 100)
            {
                lblTrigDelay.Text = string.Format("{0:F2}ms", FScopeBaseParamter.fTrigDelay);
            }
            else if (Math.Abs(FScopeBaseParamter.fTrigDelay) < 1000)
            {
                lblTrigDelay.Text = string.Format("{0:F1}ms", FScopeBaseParamter.fTrigDelay);
            }
            else
            {
                lblTrigDelay.Text = string.Format("{0:F1}s", FScopeBaseParamter.fTrigDelay/1000);
            }

            //修改旋钮
            if (rdbKnobSelectU.Checked)
            {
                // The knob is set up for the checked target. PositionPercent comes from the range
                // field, then the bounds are set to ±5 divisions, and only then is Position
                // written.
                axiKnobSet.PositionPercent = FScopeBaseParamter.iVRangePrice;
                axiKnobSet.PositionMax = FScopeBaseParamter.fV_Range * 5;
                axiKnobSet.PositionMin = -FScopeBaseParamter.fV_Range * 5;
                axiKnobSet.Position = FScopeBaseParamter.fV_Base;
                axiKnobSet.PositionDisplayUnits = "V";
            }
            else if (rdbKnobSelectA.Checked)
            {
                axiKnobSet.PositionPercent = FScopeBaseParamter.iARangePrice;
                axiKnobSet.PositionMax = FScopeBaseParamter.fA_Range * 5;
                axiKnobSet.PositionMin = -FScopeBaseParamter.fA_Range * 5;
                axiKnobSet.Position = FScopeBaseParamter.fA_Base;
                axiKnobSet.PositionDisplayUnits = "A";
            }
            else if (rdbKnobSelectTLev.Checked)
            {
                // The trigger-level knob follows the trigger source. If neither source radio is
                // checked, the knob keeps its previous setup.
                if (rdbTrigSourceU.Checked)
                {
                    axiKnobSet.PositionPercent = FScopeBaseParamter.iVRangePrice;
                    axiKnobSet.PositionMax = FScopeBaseParamter.fV_Range * 5;
                    axiKnobSet.PositionMin = -FScopeBaseParamter.fV_Range * 5;
                    axiKnobSet.Position = FScopeBaseParamter.fV_Trig;
                    axiKnobSet.PositionDisplayUnits = "V";
                }
                else if (rdbTrigSourceA.Checked)
                {
                    axiKnobSet.PositionPercent = FScopeBaseParamter.iARangePrice;
                    axiKnobSet.PositionMax = FScopeBaseParamter.fA_Range * 5;
                    axiKnobSet.PositionMin = -FScopeBaseParamter.fA_Range * 5;
                    axiKnobSet.Position = FScopeBaseParamter.fA_Trig;
                    axiKnobSet.PositionDisplayUnits = "A";
                }
            }
            else if (rdbKnobSelectTDel.Checked)
            {
                // The delay knob uses the time range, with bounds of ±5 divisions in milliseconds.
                // For example, 10 ms/div allows -50 to 50.
                axiKnobSet.PositionPercent = FScopeBaseParamter.iTimeRangePrice;
                axiKnobSet.PositionMax = FScopeBaseParamter.fTime_Range * 5;
                axiKnobSet.PositionMin = -FScopeBaseParamter.fTime_Range * 5;
                axiKnobSet.Position = FScopeBaseParamter.fTrigDelay;
                axiKnobSet.PositionDisplayUnits = "ms";
            }
            // AxisChange recalculates the axes after the changes above, and Refresh repaints the
            // graph.
            zedScopeGraph.AxisChange();
            zedScopeGraph.Refresh();

        }


        /// <summary>
        /// 当操作模式和波形中某些参数范围发生变化时，重新绘制界面相关参数的范围
        /// </summary>
        private void SetControlParamterRange()
        {
            // The mode limits are applied first, and the scope display is rebuilt from
            // FScopeBaseParamter after that.
            SetFormParamterRange();
            SetScopeParamter();
        }

        /// <summary>
        /// 隐藏所有窗口 和 快捷按钮
        /// </summary>
        private void HideAllDisplayWindow()
        {
            // Each display tab is hidden and its shortcut button unchecked as a pair, so the
            // caller can then show just one of them.
            superTabItemMeter.Visible = false;
            btnMeter.Checked = false;
            superTabItemWave.Visible = false;
            btnScope.Checked = false;
            superTabItemHarmonic.Visible = false;
            btnHarmonic.Checked = false;
            superTabItemList.Visible = false; 
            btnList.Checked = false;
        }

        /// <summary>
        /// 显示仪表项目
        /// </summary>
        private void DisplayMeterCellList()
        {
            // With no cells there is nothing to measure, and returning here avoids indexing an
            // empty list.
            if (FlMeterCellList == null || FlMeterCellList.Count == 0)
            {
                return;
            }

            //计算相关位置
            CustomControl.ctlMeterCell lcMeterCell = FlMeterCellList[0]; //任意一个表项目
            // The layout starts 10 pixels in from the top-left. All cells are assumed to be the
            // same size as the first one.
            int li_Top = 10;
            int li_Left = 10;
            int li_Index = 0;
            int li_CellWidth = lcMeterCell.Width;
            int li_CellHeight = lcMeterCell.Height;
            // Four cells fit in a row, with 10 pixels at each outer edge and three equal gaps
            // between them. For example, a width of 820 and cells 190 wide give (820-760-20)/3 =
            // 13. Integer division drops the remainder, and a panel narrower than four cells plus
            // 20 gives a negative gap.
            int li_Margin = (this.superTabControlPanelMeter.Width - 4 * li_CellWidth - 20) / 3;

            foreach (CustomControl.ctlMeterCell mc in FlMeterCellList)
            {
                mc.Left = li_Left;
                mc.Top = li_Top;
                mc.Visible = true;
                li_Index++;
                // After every fourth cell the layout wraps: left goes back to 10 and top moves
                // down by one cell height plus 10. The fifth cell therefore lands at left 10, top
                // 20 plus the cell height.
                if (li_Index % 4 == 0)
                {
                    li_Left = 10;
                    li_Top = li_Top + li_CellHeight + 10;
                }
                else
                {
                    li_Left = li_Left + li_CellWidth + li_Margin;
                }
            }

        }


    }
    
}
