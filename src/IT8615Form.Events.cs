/*
 * Handles the form's control events by turning each change into a text command sent to the
 * instrument at FiHardwareAddr through IteVirtualLayerClass.IteDC_WriteCmd. Each instrument call
 * here sits between GlobalVariable.LockSession.WaitOne and a Set in finally, so UI handlers and
 * the background ProgramThread take turns at the instrument. The UI updates invoked from that
 * thread take LockMeterData instead. FbFirstRun is the shared guard: handlers return at once while
 * it is true, and code that changes a control itself sets it around the change so that control's
 * handler does not send a command back. The orange ColorTable on btnCC, btnCV, btnCR or btnCW
 * marks the active mode, which picks both the set command and the FcMaxMinValue field it updates;
 * the Program page turns grdProgram into FProgramData, runs it on FProgramThread, and StopProgram
 * restores the form, turns the input off and aborts that thread.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace IT8615
{
    public partial class IT8615Form 
    {
        /// <summary>
        /// 显示格子
        /// </summary>
        private void superTabControlPanelMeter_Resize(object sender, EventArgs e)
        {
            // Rebuilds the meter cells on every resize of the meter panel, so the cell layout
            // follows the panel size.
            DisplayMeterCellList();
        }



        /// <summary>
        /// 清除保护后将按键设置成不可用
        /// </summary>
        private void btnClearProtect_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled only after PROT:CLE has been written; if the write
                // throws, the button stays enabled and finally still releases the session lock.
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:CLE");
                btnClearProtect.Enabled = false;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// 将相线短接
        /// </summary>
        private void switchShortOnOff_OnChange(object sender, EventArgs e)
        {
            // While the guard is set, a switch change made by code sends nothing; only a user
            // change reaches the instrument.
            if (FbFirstRun)
                return;
           
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Each state is sent twice: as the INP:SHOR:FUNC text command and through
                // IteLoad_SetInputShort, with "1" for on and "0" for off.
                if (switchShortOnOff.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "INP:SHOR:FUNC 1");
                    IteVirtualLayerClass.IteLoad_SetInputShort(FiHardwareAddr, "1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "INP:SHOR:FUNC 0");
                    IteVirtualLayerClass.IteLoad_SetInputShort(FiHardwareAddr, "0");
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }


        /// <summary>
        /// 示波器运行按钮
        /// </summary>
        private void btnScopeRun_Click(object sender, EventArgs e)
        {
            // All four scope buttons are reset before the command, so after a successful write
            // only the pressed button is orange and the highlight shows the last scope action
            // requested.
            ClearScopeButtonStatue();
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:RUN");
                btnScopeRun.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Returns Run, Stop, Single and Auto to the Office2007 style; each scope handler calls
        /// this first and then colours its own button orange.
        /// </summary>
        private void ClearScopeButtonStatue()
        {
            btnScopeRun.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            btnScopeStop.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            btnScopeSingle.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            btnScopeAuto.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
        }

        private void btnScopeStop_Click(object sender, EventArgs e)
        {
            // Same pattern as Run: reset the highlights, send WAVE:STOP under the session lock,
            // then mark Stop orange.
            ClearScopeButtonStatue();
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:STOP");
                btnScopeStop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void btnScopeSingle_Click(object sender, EventArgs e)
        {
            // Same pattern with WAVE:SING; Single is left orange after the write.
            ClearScopeButtonStatue();
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:SING");
                btnScopeSingle.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void btnScopeAuto_Click(object sender, EventArgs e)
        {
            // The button stays disabled through the command, the 500 ms wait and the read-back
            // below, and is enabled again only at the end of this method.
            btnScopeAuto.Enabled = false;//避免重复执行
            ClearScopeButtonStatue();
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:AUTO");
                // The session lock is still held during the delay, so no other command reaches the
                // instrument while WAVE:AUTO is being carried out.
                btnScopeAuto.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                //--- delay 0.5 sec
                Delay(500);
            }
            finally
            {

                GlobalVariable.LockSession.Set();
            }
            // ReadWaveInitValue and SetScopeParamter run after the session lock is released and
            // after the 500 ms wait, so they see the instrument after auto setup.
            ReadWaveInitValue();
            SetScopeParamter();
            btnScopeAuto.Enabled = true;
        }

        /// <summary>
        /// Writes the GriHarmonics grid as tab-separated text: one header line from the column
        /// HeaderText, then one line for each row whose first cell is not null. The file only
        /// carries the .xls extension; it is plain text, not a binary workbook.
        /// </summary>
        private void ExportToExcel()
        {
            // 创建Excel文件的路径
            SaveFileDialog sfdDialog = new SaveFileDialog();

            // Only one filter is offered, so every file chosen here is suggested with the .xls
            // extension.
            sfdDialog.Filter = "Excel files (*.xls)|*.xls";
            sfdDialog.FilterIndex = 0;
            sfdDialog.RestoreDirectory = true;
            // CreatePrompt makes the dialog ask before a file that does not exist yet is created.
            sfdDialog.CreatePrompt = true;
            sfdDialog.Title = "Export Excel File";
           
            sfdDialog.ShowDialog();
            // Cancelling leaves FileName empty, and the method returns without opening any stream.
            if (sfdDialog.FileName == "")
            {
                return;
            }

            Stream fsStream = sfdDialog.OpenFile();
            // Encoding.GetEncoding(0) gives the system default ANSI code page on .NET Framework,
            // so header text such as "U(%r)" and any non-ASCII text is written in that code page
            // rather than UTF-8.
            StreamWriter swStream = new StreamWriter(fsStream, System.Text.Encoding.GetEncoding(0));

            string strLine = "";
            try
            {

                for (int i = 0; i < this.GriHarmonics.ColumnCount; i++)
                {
                    // A tab goes before every column but the first; headers "N", "U" and "U(%r)"
                    // give the line "N\tU\tU(%r)".
                    if (i > 0)
                    {
                        strLine += "\t";
                    }
                    strLine += this.GriHarmonics.Columns[i].HeaderText;
                }
                swStream.WriteLine(strLine);

                for (int rowNo = 0; rowNo < this.GriHarmonics.Rows.Count; rowNo++)
                {
                    // A row whose first cell is null is skipped whole, so no line is written for
                    // it.
                    if (this.GriHarmonics.Rows[rowNo].Cells[0].Value != null)
                    {
                        strLine = "";
                        for (int colNo = 0; colNo < this.GriHarmonics.Columns.Count; colNo++)
                        {
                            if (colNo > 0)
                            {
                                strLine += "\t";
                            }
                            // Each cell of a kept row is converted with ToString, so every column
                            // of that row must hold a value.
                            strLine += this.GriHarmonics.Rows[rowNo].Cells[colNo].Value.ToString();
                        }
                        swStream.WriteLine(strLine);
                    }

                }
                swStream.Close();
                fsStream.Close();
            }
            catch (System.Exception exc)
            {
                // Any exception is shown with its full text; finally then closes both streams.
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }
            finally
            {
                swStream.Close();
                fsStream.Close();
            }

        }


        #region"Harmonic 页面"

        /// <summary>
        /// 保存 "示波器波形图" zedScopeGraph 或者 "谐波直方图" chartBar
        /// </summary>
        private void mnusaveScope_Click(object sender, EventArgs e)
        {
            // Tab index 1 is the scope page: the ZedGraph control saves its own image through
            // SaveAsBitmap.
            if (this.tabControlMain.SelectedTabIndex == 1)
            {
                this.zedScopeGraph.SaveAsBitmap();
            }
            else if (this.tabControlMain.SelectedTabIndex == 2)
            {
                // On tab index 2 the bar chart is saved as BMP only when saveFileDialog1 returns
                // OK; on any other tab this menu item does nothing.
                if (this.saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.chartBar.SaveImage(this.saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
        }

        /// <summary>
        /// 将谐波 THD 格式设为 THDR
        /// </summary>
        private void rdbHarmonicSetupTHDFormalr_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // After the format change, the header of grid column 2 and the unit of
                // ctlHarmonicUTHD are set to %r, so grid and indicator match the THDR format.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:HARM:FORM THDR");
                GriHarmonics.Columns[2].HeaderText = "U(%r)";
                ctlHarmonicUTHD.Units = "%r";
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// 将谐波 THD 格式设为 THDF
        /// </summary>
        private void rdbHarmonicSetupTHDFormalf_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Mirror of the THDR handler: the command, the column 2 header and the indicator
                // unit all switch to %f together.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:HARM:FORM THDF");
                GriHarmonics.Columns[2].HeaderText = "U(%f)";
                ctlHarmonicUTHD.Units = "%f";
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        #endregion


        /// <summary>
        /// 设置当前模式的 set值   
        /// </summary>
        private void btnSetValue_Click(object sender, EventArgs e)
        {  
            if (FbFirstRun)
                return;
      
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The value is formatted in the current culture; in a culture with "," as
                // separator, 1.5 first becomes "1,5" and then "1.5", giving the command "CURR 1.5"
                // in CC mode.
                string strSetTemp = edtSetValue.Value.ToString();
                strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");

                // The mode is read from which button is orange, checked in the order CC, CV, CR,
                // CW; the first match wins, and if none is orange no command is sent and no
                // FcMaxMinValue field changes.
                if (btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CURR " + strSetTemp);
                    // FcMaxMinValue keeps the last value sent in each mode, one field per mode, so
                    // switching modes does not overwrite another mode's set value.
                    FcMaxMinValue.fSetCurrent = edtSetValue.Value;
                }
                else if (btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "VOLT " + strSetTemp);
                    FcMaxMinValue.fSetVoltage = edtSetValue.Value;
                }
                else if (btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "RES " + strSetTemp);
                    FcMaxMinValue.fSetRes = edtSetValue.Value;
                }
                else if (btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "POW " + strSetTemp);
                    FcMaxMinValue.fSetPower = edtSetValue.Value;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// 点击CF Set按纽, 发送CF命令
        /// </summary>
        private void btnSetCFValue_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();

                // Resends the current CF edit value as "CFAC <value>"; edtSetCFValue_OnChange
                // sends the same command as soon as the value changes.
                string strSetTemp = edtSetCFValue.Value.ToString();
                strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");

                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CFAC " + strSetTemp);
            }
            finally
            {

                GlobalVariable.LockSession.Set();
            }
        }
        ///<summary>
        ///点击PF Set按纽, 发送PF命令
        /// </summary>
        private void btnSetPFValue_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;


            try
            {
                GlobalVariable.LockSession.WaitOne();

                // Resends the current PF edit value as "PFAC <value>", with the same decimal
                // separator swap.
                string strSetTemp = edtSetPFValue.Value.ToString();
                strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");

                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PFAC " + strSetTemp);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        ///<summary>
        ///点击Set Out按纽, 发送 "INP:TIM:DEL " + string;命令
        /// </summary>
        private void btnSetToutValue_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;


            try
            {
                GlobalVariable.LockSession.WaitOne();

                // Sends the TOut edit value as the delay in "INP:TIM:DEL <value>".
                string strSetTemp = edtSetTOutValue.Value.ToString();
                strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");

                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "INP:TIM:DEL " + strSetTemp);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }


       
       /// <summary>
       /// 用以解决个别机器的显示问题
       /// </summary>
        private void IT8615Form_Shown(object sender, EventArgs e)
        {
            // Shown is raised after the form is displayed for the first time: the ILimit button
            // and edit take the Left of the CF controls so both sets line up, and the TOut
            // positions are kept in FiToutButtonLeft and FiToutEditLeft.
            this.btnILimit.Left = this.btnSetCFValue.Left;
            this.edtILimitValue.Left = this.edtSetCFValue.Left;
            FiToutButtonLeft = this.btnSetToutValue.Left;
            FiToutEditLeft = this.edtSetTOutValue.Left;
        }


        private void btnILimit_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();

                // Resends the current limit value as "CURR:LIM <value>"; edtILimitValue_OnChange
                // sends the same command on every change.
                string strSetTemp = edtILimitValue.Value.ToString();
                strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CURR:LIM " + strSetTemp);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }


        #region 菜单界面的事件

        private void mnuexportToExcel_Click(object sender, EventArgs e)
        {
            // 保存成EXCEL文件
            ExportToExcel();
        }

        private void tabControlMain_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            // The Export menu item is hidden on tab index 1, the scope page, and shown on every
            // other tab.
            this.mnuexportToExcel.Visible = !(this.tabControlMain.SelectedTabIndex == 1);
        }

        #region 设定Scope选择方式
        /// <summary>
        /// 显示电压曲线， 隐藏电流曲线
        /// </summary>
        private void rdbVPlotVisible_Click(object sender, EventArgs e)
        {
            // Curves and labels are looked up by name; a name that is not found is skipped, so the
            // WAVE:SCOP:SEL command below is still sent.
            ZedGraph.LineItem curveV = null;
            ZedGraph.TextObj textV = null;
            try
            {
                #region 开启电压
                curveV = this.zedScopeGraph.GraphPane.CurveList["ChannelV"] as ZedGraph.LineItem;
                if (curveV != null)
                {
                    curveV.IsVisible = true;
                }

                textV = this.zedScopeGraph.GraphPane.GraphObjList["BaseVolt"] as ZedGraph.TextObj;
                if (textV != null)
                {
                    textV.IsVisible = true;
                }
                #endregion 开启电压

                #region 隐藏电流
                curveV = this.zedScopeGraph.GraphPane.CurveList["ChannelA"] as ZedGraph.LineItem;
                if (curveV != null)
                {
                    curveV.IsVisible = false;
                }

                textV = this.zedScopeGraph.GraphPane.GraphObjList["BaseCurr"] as ZedGraph.TextObj;
                if (textV != null)
                {
                    textV.IsVisible = false;
                }
                #endregion 隐藏电流

                // The graph is changed first and the session lock is taken only for the write; U
                // tells the instrument that voltage is the selected channel.
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:SCOP:SEL U");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// 显示电流曲线， 隐藏电压曲线
        /// </summary>
        private void rdbAPlotVisible_Click(object sender, EventArgs e)
        {
            // Mirror of the voltage handler: ChannelA and BaseCurr are shown, ChannelV and
            // BaseVolt are hidden, and WAVE:SCOP:SEL A is sent.
            ZedGraph.LineItem curveI = null;
            ZedGraph.TextObj textI = null;
            try
            {
                #region 开启电流
                curveI = this.zedScopeGraph.GraphPane.CurveList["ChannelA"] as ZedGraph.LineItem;
                if (curveI != null)
                {
                    curveI.IsVisible = true;
                }

                textI = this.zedScopeGraph.GraphPane.GraphObjList["BaseCurr"] as ZedGraph.TextObj;
                if (textI != null)
                {
                    textI.IsVisible = true;
                }
                #endregion 开启电流

                #region 隐藏电压
                curveI = this.zedScopeGraph.GraphPane.CurveList["ChannelV"] as ZedGraph.LineItem;
                if (curveI != null)
                {
                    curveI.IsVisible = false;
                }

                textI = this.zedScopeGraph.GraphPane.GraphObjList["BaseVolt"] as ZedGraph.TextObj;
                if (textI != null)
                {
                    textI.IsVisible = false;
                }
                #endregion 隐藏电压

                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:SCOP:SEL A");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

        }

        /// <summary>
        /// 同时显示  电压  与  电流 曲线
        /// </summary>
        private void rdbVAPlotVisible_Click(object sender, EventArgs e)
        {
            // Both curves and both labels are made visible, and WAVE:SCOP:SEL UA selects both
            // channels on the instrument.
            ZedGraph.LineItem curveI = null;
            ZedGraph.TextObj textI = null;
            try
            {
                #region 开启电压
                curveI = this.zedScopeGraph.GraphPane.CurveList["ChannelV"] as ZedGraph.LineItem;
                if (curveI != null)
                {
                    curveI.IsVisible = true;
                }

                textI = this.zedScopeGraph.GraphPane.GraphObjList["BaseVolt"] as ZedGraph.TextObj;
                if (textI != null)
                {
                    textI.IsVisible = true;
                }
                #endregion 开启电压

                #region 开启电流
                curveI = this.zedScopeGraph.GraphPane.CurveList["ChannelA"] as ZedGraph.LineItem;
                if (curveI != null)
                {
                    curveI.IsVisible = true;
                }

                textI = this.zedScopeGraph.GraphPane.GraphObjList["BaseCurr"] as ZedGraph.TextObj;
                if (textI != null)
                {
                    textI.IsVisible = true;
                }
                #endregion 开启电流

                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:SCOP:SEL UA");
            }
            finally
            {

                GlobalVariable.LockSession.Set();
            }

        }
        #endregion rdbVAPlotVisible_Click
        /// <summary>
        /// 设置 Balance开关
        /// </summary>
        private void switchBalance_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Turning balance on forces the phase selector to index 3 (ABC) under the guard,
                // so cbxPhase_SelectedIndexChanged sends no PAR:SET:SEL; the instrument only
                // receives PAR:BAL 1.
                if (switchBalance.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:BAL 1");
                    FbFirstRun = true;
                    cbxPhase.SelectedIndex = 3;
                    FbFirstRun = false;
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:BAL 0");
                }
                // While balance is on, the phase label and selector are disabled; turning it off
                // enables them again but leaves ABC selected.
                lblSetupPhase.Enabled = !switchBalance.Active;
                cbxPhase.Enabled = !switchBalance.Active;
            }
            finally
            {

                GlobalVariable.LockSession.Set();
            }
        }


        /// <summary>
        /// 选择设置哪个相, 并读回当前查看的相
        /// </summary>
        private void cbxPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Index map: 0 is A, 1 is B, 2 is C, 3 is ABC; any other index sends no select
                // command but still reads the view phase back.
                if (cbxPhase.SelectedIndex == 0)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:SET:SEL A");
                }
                else if (cbxPhase.SelectedIndex == 1)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:SET:SEL B");
                }
                else if (cbxPhase.SelectedIndex == 2)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:SET:SEL C");
                }
                else if (cbxPhase.SelectedIndex == 3)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:SET:SEL ABC");
                }
                // The 100 ms pause comes before the query, with the session lock still held; the
                // guard is then set so cbxViewPhase changes below do not send PAR:VIEW:SEL back.
                System.Threading.Thread.Sleep(100);
                FbFirstRun = true;
                byte[] Result = new byte[255];
                System.Array.Clear(Result, 0, Result.Length);
                // The buffer is zeroed, IteDC_ReadCmd returning 1 counts as success, and all 255
                // bytes are decoded; trimming NULs and whitespace and upper-casing turns a reply
                // such as " b\n" into "B", which selects index 1.
                if (IteVirtualLayerClass.IteDC_ReadCmd(this.FiHardwareAddr, "PAR:VIEW:SEL?", Result) == 1)
                {
                    string strValue = System.Text.Encoding.Default.GetString(Result, 0, 255);
                    strValue = strValue.Trim('\0').Trim().ToUpper();
                    // Any reply other than A, B or C, "ABC" included, leaves cbxViewPhase
                    // unchanged.
                    if (strValue == "A")
                    {
                        cbxViewPhase.SelectedIndex = 0;
                    }
                    else if (strValue == "B")
                    {
                        cbxViewPhase.SelectedIndex = 1;
                    }
                    else if (strValue == "C")
                    {
                        cbxViewPhase.SelectedIndex = 2;
                    }
                }
                FbFirstRun = false;
            }
            finally
            {

                GlobalVariable.LockSession.Set();
            }
        }


        /// <summary>
        /// 选择查看哪个相的数据
        /// </summary>
        private void cbxViewPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The view selector has only three entries, A, B and C; any other index sends
                // nothing.
                if (cbxViewPhase.SelectedIndex == 0)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:VIEW:SEL A");
                }
                else if (cbxViewPhase.SelectedIndex == 1)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:VIEW:SEL B");
                }
                else if (cbxViewPhase.SelectedIndex == 2)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PAR:VIEW:SEL C");
                }
            }
            finally
            {

                GlobalVariable.LockSession.Set();
            }
        }
        #endregion 菜单界面的事件



        #region 增加Scope的事件
        /// <summary>
        /// 将Scope Knob 复位
        /// </summary>
        private void axiKnobSet_OnDblClick(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            // A double-click returns the knob to position 0 and applies it at once through
            // SetScopeParamterValue.
            this.axiKnobSet.Position = 0;
            SetScopeParamterValue();
        }
        #endregion

        #region 增加Scope的值改变方法
        /// <summary>
        /// edtSetValue value changed事件, 按当前模式发送set值
        /// </summary>
        private void edtSetValue_OnChange(object sender, EventArgs e)
        {
            // Fires on every value change, so each edit is sent at once with the same mode rules
            // as the Set button; updateSetValueThread and updateProgramRowThread set the guard so
            // their own updates are not sent back.
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();

                string strSetTemp = edtSetValue.Value.ToString();
                strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");

                if (btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CURR " + strSetTemp);
                    FcMaxMinValue.fSetCurrent = edtSetValue.Value;
                }
                else if (btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "VOLT " + strSetTemp);
                    FcMaxMinValue.fSetVoltage = edtSetValue.Value;
                }
                else if (btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "RES " + strSetTemp);
                    FcMaxMinValue.fSetRes = edtSetValue.Value;
                }
                else if (btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "POW " + strSetTemp);
                    FcMaxMinValue.fSetPower = edtSetValue.Value;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }


        /// <summary>
        ///CF输入数值事件, 发送CF命令
        /// </summary>
        private void edtSetCFValue_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();

                // Each change of the CF edit is sent at once as "CFAC <value>".
                string strSetTemp = edtSetCFValue.Value.ToString();
                strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");

                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CFAC " + strSetTemp);
            }
            finally
            {
                
                GlobalVariable.LockSession.Set();
            }
        }
        ///<summary>
        ///PF输入数值事件, 发送PF命令
        /// </summary>
        private void edtSetPFValue_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();

                // Each change of the PF edit is sent at once as "PFAC <value>".
                string strSetTemp = edtSetPFValue.Value.ToString();
                strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");

                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PFAC " + strSetTemp);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        ///<summary>
        ///INP:TIM:DEL输入数值事件, 发送"INP:TIM:DEL " + 字符串命令, 
        /// </summary>
        private void edtSetTOutValue_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();

                // Each change of the TOut edit is sent at once as "INP:TIM:DEL <value>".
                string strSetTemp = edtSetTOutValue.Value.ToString();
                strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");

                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "INP:TIM:DEL " + strSetTemp);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void edtILimitValue_OnChange(object sender, EventArgs e)
        {

            if (FbFirstRun)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();

                // Each change of the limit edit is sent at once as "CURR:LIM <value>".
                string strSetTemp = edtILimitValue.Value.ToString();
                strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CURR:LIM " + strSetTemp);
            }
            finally
            {

                GlobalVariable.LockSession.Set();
            }
        }

        #endregion

        #region 增加Program的事件

        /// <summary>
        /// grdProgram Resize事件, 重载其尺寸
        /// </summary>
        private void grdList_Resize(object sender, EventArgs e)
        {
            // Column 0 is fixed at 60 px and columns 1 and 2 share what is left after 70 px; with
            // Width 470 and five columns, (470 - 70) / 4 = 100 px each in integer division. Other
            // columns are not resized here.
            int iWidth = (this.grdProgram.Width - 70) / (grdProgram.Columns.Count - 1);
            grdProgram.Columns[0].Width = 60;
            grdProgram.Columns[1].Width = iWidth;
            grdProgram.Columns[2].Width = iWidth;
        }
        /// <summary>
        /// btnList按钮事件,  弹出modal模式list界面
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            SetOperationForm(3);
        }


        /// <summary>
        /// Writes no command, so it takes LockMeterData rather than the session lock: the value
        /// goes into edtSetValue under the guard, so edtSetValue_OnChange sends nothing, and then
        /// into the FcMaxMinValue field of the active mode.
        /// </summary>
        private void updateSetValueThread(Double fSetValue)
        {
            try
            {
                GlobalVariable.LockMeterData.WaitOne();
                FbFirstRun = true;
                edtSetValue.Value = fSetValue;

                if (btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    FcMaxMinValue.fSetCurrent = fSetValue;
                }
                else if (btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    FcMaxMinValue.fSetVoltage = fSetValue;
                }
                else if (btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    FcMaxMinValue.fSetRes = fSetValue;
                }
                else if (btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    FcMaxMinValue.fSetPower = fSetValue;
                }
                FbFirstRun = false;
            }
            finally
            {

                GlobalVariable.LockMeterData.Set();
            }
        }


        /// <summary>
        /// 对应Program页面Run键按下的关闭输入操作（止位）
        /// </summary>
        internal void CloseInput()
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Acts only when the switch shows the input on: the instrument input is set to "0"
                // first, then the switch is flipped under the guard so handlers that check
                // FbFirstRun ignore the change.
                if (switchInputOnOff.Active)
                {
                    IteVirtualLayerClass.IteLoad_SetInputState(FiHardwareAddr, "0");
                    FbFirstRun = true;
                    switchInputOnOff.Active = false;
                    FbFirstRun = false;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// 对应Program页面Run键按下的打开输入操作
        /// </summary>
        internal void OpenInput()
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Acts only when the switch shows the input off: the input is set to "1", then the
                // switch is turned on under the guard.
                if (!switchInputOnOff.Active)
                {
                    IteVirtualLayerClass.IteLoad_SetInputState(FiHardwareAddr, "1");
                    FbFirstRun = true;
                    switchInputOnOff.Active = true;
                    FbFirstRun = false;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }


        /// <summary>
        /// 增加一行
        /// </summary>
        private void ProgramAddRow()
        {
            // A new row gets the maximum of the active mode in cell 1; if no mode button is
            // orange, cell 1 stays empty.
            int iRow = grdProgram.Rows.Add();
            if (btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                grdProgram.Rows[iRow].Cells[1].Value = FcMaxMinValue.fMaxCurrent;
            }
            else if (btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                grdProgram.Rows[iRow].Cells[1].Value = FcMaxMinValue.fMaxVoltage;
            }
            else if (btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                grdProgram.Rows[iRow].Cells[1].Value = FcMaxMinValue.fMaxRes;
            }
            else if (btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                grdProgram.Rows[iRow].Cells[1].Value = FcMaxMinValue.fMaxPower;
            }
            // Cells 2, 3 and 4 are read by SaveProgramData as fDelay, fPF and bOn, so a new row
            // defaults to a 1 s delay, PF 0 and input on.
            grdProgram.Rows[iRow].Cells[2].Value = 1;
            grdProgram.Rows[iRow].Cells[3].Value = 0;
            grdProgram.Rows[iRow].Cells[4].Value = "ON";
        }

        private void SortProgram()
        {
            // Writes 1-based step numbers into column 0 as strings, so three rows get "1", "2" and
            // "3"; every row is renumbered, so this can follow any insert or delete.
            for (int i = 1; i <= grdProgram.Rows.Count; i++)
            {
                grdProgram.Rows[i - 1].Cells[0].Value = i.ToString();
            }
        }

        /// <summary>
        /// 按运行状态设置界面控件是否可用
        /// </summary>
        /// <param name="bRun">是否运行中</param>
        private void SetProgramRunFormStatue(Boolean bRun)
        {
            // Each control is set to !bRun, so the mode buttons, list editing, import and export,
            // run-count group and short switch are locked while a program runs and unlocked when
            // it stops.
            btnCC.Enabled = !bRun;
            btnCV.Enabled = !bRun;
            btnCR.Enabled = !bRun;
            btnCW.Enabled = !bRun;
            btnProgramAdd.Enabled = !bRun;
            btnProgramInsert.Enabled = !bRun;
            btnProgramDelete.Enabled = !bRun;
            btnProgramImport.Enabled = !bRun;
            btnProgramExport.Enabled = !bRun;
            grdProgram.Enabled = !bRun;
            grpRunTimes.Enabled = !bRun;
            switchShortOnOff.Enabled = !bRun;
        }

        /// <summary>
        /// iCount is the 1-based pass number shown in lblProgramRunCount, and iRow is the 1-based
        /// row just sent; the edit is updated under the guard so nothing is sent back to the
        /// instrument.
        /// </summary>
        private void updateProgramRowThread(int iCount, Double fSetValue, int iRow)
        {
            try
            {

                GlobalVariable.LockMeterData.WaitOne();
                lblProgramRunCount.Text = iCount.ToString();
                FbFirstRun = true;
                edtSetValue.Value = fSetValue;
                FbFirstRun = false;
                if (btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    FcMaxMinValue.fSetCurrent = fSetValue;
                }
                else if (btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    FcMaxMinValue.fSetVoltage = fSetValue;
                }
                else if (btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    FcMaxMinValue.fSetRes = fSetValue;
                }
                else if (btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                {
                    FcMaxMinValue.fSetPower = fSetValue;
                }
                // Row number 0 means no row to highlight, so the function returns after updating
                // the value.
                if (iRow == 0)
                    return;
                if (grdProgram.Rows[iRow - 1] == null)
                    return;
                // Highlights the row just sent and scrolls so it is the first visible row; row 3
                // selects and scrolls to index 2.
                grdProgram.Rows[iRow - 1].Selected = true;
                grdProgram.FirstDisplayedScrollingRowIndex = (iRow - 1);
            }
            finally
            {
                GlobalVariable.LockMeterData.Set();
            }
        }
        /// <summary>
        /// 停止Program运行, 恢复界面并关闭输入
        /// </summary>
        private void StopProgram()
        {
            // The Run button returns to its idle style and localized "Run" text, and the form is
            // unlocked before the input is closed.
            btnProgramRun.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            btnProgramRun.Text = FlanguageList["Run"];
            SetProgramRunFormStatue(false);
            // CloseInput takes the session lock and turns the input off if the switch shows it on;
            // CloseProgramThread then aborts FProgramThread and clears the field.
            CloseInput();
            CloseProgramThread();
        }

        /// <summary>
        /// Worker body for a program run: for each loop pass, sends every row's set value (command
        /// chosen by iOperationMode), then PFAC, then INP 1 or INP 0, and sleeps fDelay seconds
        /// before the next row. After all passes, or on any exception but an abort, it marshals
        /// StopProgram onto the UI thread, without a message.
        /// </summary>
        private void ProgramThread(object obj)
        {
            try
            {
                // obj must be a CProgramThreadData; any other object makes the cast throw, and the
                // run ends through the catch below.
                CProgramThreadData ThreadData = (CProgramThreadData)obj;
                for (int iRunCount = 0; iRunCount < ThreadData.ProgramData.iLoopCount; iRunCount++)
                {
                    // 1-based row counter passed to updateProgramRowThread, which selects row iRow
                    // - 1 in the grid.
                    int iCurrentRow = 1;
                    foreach (CProgramListData RowData in ThreadData.ProgramData.lProgramDataList)
                    {
                        GlobalVariable.LockSession.WaitOne();
                        try
                        {
                            
                            // The session lock is held only while the row's commands are written
                            // and released before the UI update and the sleep, so UI handlers can
                            // reach the instrument between rows.
                            // The value is formatted with the current culture, so a culture
                            // decimal separator such as "," is swapped for "." before the number
                            // goes into the command text.
                            string strSetTemp = RowData.fValue.ToString();
                            strSetTemp = strSetTemp.Replace(FsDecimalPoint, ".");
                            // A mode that matches no case sends no set command, but PFAC and INP
                            // are still sent for the row.
                            switch (ThreadData.iOperationMode)
                            {
                                case (int)IT8615Form.enumOperationMode.Current:
                                    {
                                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "CURR " + strSetTemp);
                                    }
                                    break;
                                case (int)IT8615Form.enumOperationMode.Voltage:
                                    {
                                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "VOLT " + strSetTemp);
                                    }
                                    break;
                                case (int)IT8615Form.enumOperationMode.Resistance:
                                    {
                                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "RES " + strSetTemp);
                                    }
                                    break;
                                case (int)IT8615Form.enumOperationMode.Power:
                                    {
                                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "POW " + strSetTemp);
                                    }
                                    break;
                            }

                            string strValueTemp = RowData.fPF.ToString();
                            strValueTemp = strValueTemp.Replace(FsDecimalPoint, ".");
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PFAC " + strValueTemp);

                            // Each row turns the input on or off itself, so one program can switch
                            // the load input between steps.
                            if (RowData.bOn)
                            {
                                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "INP 1");
                            }
                            else
                            {
                                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "INP 0");
                            }

                        
                        }
                        finally
                        {
                            GlobalVariable.LockSession.Set();
                        }

                        try
                        {
                            // Invoke blocks until the UI update has finished; its exceptions are
                            // swallowed, so a failing UI update does not stop the run.
                            if (this.InvokeRequired)
                            {
                                UpdateProgramRowThread UP = new UpdateProgramRowThread(updateProgramRowThread);
                                // iRunCount + 1 makes the pass count 1-based, so the first pass
                                // shows 1.
                                this.Invoke(UP, new object[] { iRunCount + 1, RowData.fValue, iCurrentRow });
                            }
                        }
                        catch
                        {
                        }

                        iCurrentRow = iCurrentRow + 1;
                        // fDelay is in seconds; 0.25 gives a 250 ms sleep. The cast truncates, so
                        // 0.0015 s sleeps 1 ms, and a negative delay makes Sleep throw, which stops
                        // the run through the outer catch.
                        System.Threading.Thread.Sleep((int)(RowData.fDelay * 1000));

                    }
                }

            }
            catch
            {
            }
            // Reached after the last pass or any failure; an abort (Stop, Offline, close) is
            // rethrown at the end of the catch above and never gets here.
            {
                try
                {
                    // StopProgram is marshalled onto the UI thread because it changes controls; a
                    // failure there, for example on a form being closed, is ignored.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(StopProgram));
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 关闭防止检测和操作用的Thread
        /// 
        /// </summary>
        private void CloseProgramThread()
        {
            // Aborting raises ThreadAbortException in the worker, and clearing the field makes a
            // second call do nothing.
            if (FProgramThread != null)
            {
                FProgramThread.Abort();
                FProgramThread = null;
            }
        }

        private void SaveProgramData()
        {
            try
            {
                // The list is cleared first, so it is rebuilt from the grid on each save and never
                // holds rows from an earlier save.
                FProgramData.lProgramDataList.Clear();
                //设置RunTimes
                if (rdbRunTimesOnce.Checked)
                {
                    // Once runs one pass, Repeat runs 65535 passes, and any other choice takes the
                    // pass count from edtRunTimes.
                    FProgramData.iMode = (int)enumProgramMode.Once;
                    FProgramData.iLoopCount = 1;
                }
                else if (rdbRunTimesRepeat.Checked)
                {
                    FProgramData.iMode = (int)enumProgramMode.Repeat;
                    FProgramData.iLoopCount = 65535;
                }
                else
                {
                    FProgramData.iMode = (int)enumProgramMode.Times;
                    FProgramData.iLoopCount = edtRunTimes.Value;
                }

                //Get list data;
                for (int i = 0; i < grdProgram.RowCount; i++)
                {
                    CProgramListData RowData = new CProgramListData();
                    RowData.fValue = System.Convert.ToDouble(grdProgram.Rows[i].Cells[1].Value.ToString());
                    RowData.fDelay = System.Convert.ToDouble(grdProgram.Rows[i].Cells[2].Value.ToString());
                    RowData.fPF = System.Convert.ToDouble(grdProgram.Rows[i].Cells[3].Value.ToString());
                    // Only the exact text "ON" turns the input on for a step; "on", "OFF" or any
                    // other text turns it off.
                    if (grdProgram.Rows[i].Cells[4].Value.ToString() == "ON")
                    {
                        RowData.bOn = true;
                    }
                    else
                    {
                        RowData.bOn = false;
                    }
                    FProgramData.lProgramDataList.Add(RowData);
                }

            }
            catch (System.Exception ex)
            {
                // On failure the message is shown and the list keeps the rows converted before the
                // failing row, with the mode and loop count already set.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion


    }
}
