using System;
using System.Text;
using System.Windows.Forms;
using ZedGraph;
using  System.Drawing.Imaging;
using System.Xml.Serialization;
using IT8615;

namespace IT8615
{
    public partial class IT8615Form : Form
    {
        /// <summary>
        /// Fills the harmonics view from one reading: the THD meter gets fUTHD times 100, the Urms
        /// meter gets fUrms, and grid rows 0 to 50 get order, voltage, distortion and phase. The
        /// grid must already hold at least 51 rows and each array at least 51 entries. Otherwise
        /// the catch below ends the update at the first missing index, and the remaining rows and
        /// the chart keep their old values.
        /// </summary>
        private void updateHarmonicsListValue(HARMonicsDataField hmdata)
        {
            try
            {
                // 51 is both the number of grid rows written and the number of bars, covering
                // orders 0 through 50.
                int i = 51;
                // For example, 0.034 from the reader thread shows as 3.4.
                ctlHarmonicUTHD.CurrentValue = hmdata.fUTHD * 100;
                ctlHarmonicUrms.CurrentValue = hmdata.fUrms;
                string[] HarmonicOrder = new string[i];
                for (int j = 0; j < i; j++)
                {
                    HarmonicOrder[j] = j.ToString();
                    this.GriHarmonics.Rows[j].Cells[0].Value = j.ToString();
                    if (!string.IsNullOrEmpty(hmdata.VOLT[j]))
                    {
                        hmdata.VOLT[j] = hmdata.VOLT[j].Replace(".", FsDecimalPoint);
                        // F3 gives three fixed decimals, so 1.23456 shows as 1.235.
                        this.GriHarmonics.Rows[j].Cells[1].Value = String.Format("{0:F3}", Convert.ToDouble(hmdata.VOLT[j]));
                    }
                    else
                    {
                        this.GriHarmonics.Rows[j].Cells[1].Value = "0.000";
                    }

                    if (!string.IsNullOrEmpty(hmdata.DIST[j]))
                    {
                        hmdata.DIST[j] = hmdata.DIST[j].Replace(".", FsDecimalPoint);
                        this.GriHarmonics.Rows[j].Cells[2].Value = String.Format("{0:F3}", Convert.ToDouble(hmdata.DIST[j]));
                    }
                    else
                    {
                        this.GriHarmonics.Rows[j].Cells[2].Value = "0.000";
                    }

                    if (!string.IsNullOrEmpty(hmdata.PHAS[j]))
                    {
                        hmdata.PHAS[j] = hmdata.PHAS[j].Replace(".", FsDecimalPoint);
                        // Phase keeps one decimal, so 12.34 shows as 12.3.
                        this.GriHarmonics.Rows[j].Cells[3].Value = String.Format("{0:F1}", Convert.ToDouble(hmdata.PHAS[j]));
                    }
                    else
                    {
                        this.GriHarmonics.Rows[j].Cells[3].Value = "0.0";
                    }
                }

                // Bar heights are distortion times 100. For example, 0.012 becomes 1.2. A blank
                // entry stays a zero bar, as the grid above shows it.
                double[] DISTIOrder = new double[i];
                for (int j = 0; j < i; j++)
                {
                    if (!string.IsNullOrEmpty(hmdata.DIST[j]))
                    {
                        hmdata.DIST[j] = hmdata.DIST[j].Replace(".", FsDecimalPoint);
                        DISTIOrder[j] = Convert.ToDouble(hmdata.DIST[j]) * 100;
                    }
                }
                // Order labels become the X values and scaled distortions the Y values of series
                // "V". Binding replaces the series points on every update.
                chartBar.Series["V"].Points.DataBindXY(HarmonicOrder, DISTIOrder);

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Polls harmonic data without end. It sends three full-list queries, then the total
        /// voltage and total distortion queries, then a synchronous Invoke of
        /// updateHarmonicsListValue. hmdata lives across iterations, so a failed query keeps the
        /// previous list or value. The loop has no wait, so its pace is set only by the read calls
        /// and the UI update. It pushes to the UI only when InvokeRequired is true, which holds
        /// when it runs off the UI thread.
        /// </summary>
        private void ReadHarmonicsDataThread()
        {
            HARMonicsDataField hmdata = new HARMonicsDataField();
            while (true)
            {
                byte[] bytValue = new byte[4096];
                int iRetval = 0;
                Array.Clear(bytValue, 0, bytValue.Length);
                string sTempResult = "";
                // The lock covers only the device call. Decoding and splitting run after Set, so
                // other users of the session are not held up by parsing.
                GlobalVariable.LockSession.WaitOne();
                try
                {
                    iRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "FETC:VOLT:HARM? ALL", bytValue);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                // A return value of 1 counts as success. Any other value leaves hmdata.VOLT as the
                // previous loop left it.
                if (iRetval == 1)
                {
                    // The whole buffer is decoded. Trimming '\0' drops the zero padding left by
                    // Array.Clear, and the comma split gives one string per harmonic order.
                    sTempResult = Encoding.Default.GetString(bytValue, 0, 4096).Trim(new char[] { '\0' });
                    hmdata.VOLT = sTempResult.Split(new char[] { ',' });
                }

                // The buffer is cleared before each query so bytes from a longer earlier reply
                // cannot trail a shorter one.
                Array.Clear(bytValue, 0, bytValue.Length);
                GlobalVariable.LockSession.WaitOne();
                try
                {
                    iRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "FETC:VOLT:HARM:DIST? ALL", bytValue);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();

                }
                if (iRetval == 1)
                {
                    sTempResult = Encoding.Default.GetString(bytValue, 0, 4096).Trim(new char[] { '\0' });
                    hmdata.DIST = sTempResult.Split(new char[] { ',' });
                }

                Array.Clear(bytValue, 0, bytValue.Length);
                GlobalVariable.LockSession.WaitOne();
                try
                {
                    iRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "FETC:PHAS:HARM? ALL", bytValue);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                if (iRetval == 1)
                {
                    sTempResult = Encoding.Default.GetString(bytValue, 0, 4096).Trim(new char[] { '\0' });
                    hmdata.PHAS = sTempResult.Split(new char[] { ',' });
                }

                Array.Clear(bytValue, 0, bytValue.Length);
                GlobalVariable.LockSession.WaitOne();
                try
                {
                    // The lock is held only around the read. Parsing happens inside the same try,
                    // so a reply that is no number keeps the previous value and the lock is still
                    // released through finally.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "FETC:VOLT:HARM:AMPL? TOT", bytValue) == 1)
                    {
                        sTempResult = Encoding.Default.GetString(bytValue, 0, 4096).Trim(new char[] { '\0' });
                        sTempResult = sTempResult.Replace(".", FsDecimalPoint);
                        hmdata.fUrms = Convert.ToDouble(sTempResult);
                    }
                }
                catch
                {
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(bytValue, 0, bytValue.Length);
                GlobalVariable.LockSession.WaitOne();
                try
                {
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "FETC:VOLT:HARM:DIST? TOT", bytValue) == 1)
                    {
                        sTempResult = Encoding.Default.GetString(bytValue, 0, 4096).Trim(new char[] { '\0' });
                        sTempResult = sTempResult.Replace(".", FsDecimalPoint);
                        hmdata.fUTHD = Convert.ToDouble(sTempResult);
                    }
                }
                catch
                {
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                try
                {
                    // Invoke blocks until the UI thread has run updateHarmonicsListValue, so this
                    // thread cannot overwrite hmdata while the grid reads it. Exceptions from
                    // Invoke, such as when the form's handle is gone, are swallowed and polling
                    // goes on.
                    if (this.InvokeRequired)
                    {
                        UpdateHarmonicsListValue lcUpdate = updateHarmonicsListValue;
                        Invoke(lcUpdate, hmdata);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Resets the knob choice to None and disables axiKnobSet. This is the state that remains
        /// when the device reports no known knob target.
        /// </summary>
        private void ClearKnobSelect()
        {
            rdbKnobSelectNone.Checked = true;
            rdbKnobSelectU.Checked = false;
            rdbKnobSelectA.Checked = false;
            rdbKnobSelectTLev.Checked = false;
            rdbKnobSelectTDel.Checked = false;
            axiKnobSet.Enabled = false;
        }

        private void ReadWaveInitValue()
        {
            byte[] bytValue = new byte[255];
            string strRetValue = "";

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:MODE?", bytValue) == 1)
                {
                    // Text settings are stored with NULs and white space trimmed and in lower
                    // case, so code comparing them needs lower-case text.
                    FScopeBaseParamter.sTrigMode = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:SCOP:SEL?", bytValue) == 1)
                {
                    // Upper case lets "ua" match as well as "UA". A reply other than U, A or UA
                    // leaves the radio buttons unchanged.
                    strRetValue = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim().ToUpper();
                    if (strRetValue.Equals("U"))
                    {
                        rdbVPlotVisible.Checked = true;
                    }
                    else if (strRetValue.Equals("A"))
                    {
                        rdbAPlotVisible.Checked = true;
                    }
                    else if (strRetValue.Equals("UA"))
                    {
                        rdbVAPlotVisible.Checked = true;
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:SOUR?", bytValue) == 1)
                {
                    FScopeBaseParamter.sTrigSource = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:SLOP?", bytValue) == 1)
                {
                    FScopeBaseParamter.sTrigSlope = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim().ToLower();
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:VOLT:RANG?", bytValue) == 1)
                {
                    strRetValue = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim();
                    if (strRetValue != "")
                    {
                        strRetValue = strRetValue.Replace(".", FsDecimalPoint);
                        FScopeBaseParamter.fV_Range = Convert.ToDouble(strRetValue);
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:VOLT:BASE?", bytValue) == 1)
                {
                    strRetValue = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim();
                    if (strRetValue != "")
                    {
                        strRetValue = strRetValue.Replace(".", FsDecimalPoint);
                        // updateScopeValue uses this base as the offset term when scaling voltage
                        // samples.
                        FScopeBaseParamter.fV_Base = Convert.ToDouble(strRetValue);
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:CURR:RANG?", bytValue) == 1)
                {
                    strRetValue = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim();
                    if (strRetValue != "")
                    {
                        strRetValue = strRetValue.Replace(".", FsDecimalPoint);
                        // The current range divides every current sample in updateScopeValue,
                        // together with the factor 5.
                        FScopeBaseParamter.fA_Range = Convert.ToDouble(strRetValue);
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:CURR:BASE?", bytValue) == 1)
                {
                    strRetValue = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim();
                    if (strRetValue != "")
                    {
                        strRetValue = strRetValue.Replace(".", FsDecimalPoint);
                        FScopeBaseParamter.fA_Base = Convert.ToDouble(strRetValue);
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:VOLT?", bytValue) == 1)
                {
                    strRetValue = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim();
                    if (strRetValue != "")
                    {
                        strRetValue = strRetValue.Replace(".", FsDecimalPoint);
                        FScopeBaseParamter.fV_Trig = Convert.ToDouble(strRetValue);
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:CURR?", bytValue) == 1)
                {
                    strRetValue = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim();
                    if (strRetValue != "")
                    {
                        strRetValue = strRetValue.Replace(".", FsDecimalPoint);
                        FScopeBaseParamter.fA_Trig = Convert.ToDouble(strRetValue);
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:DEL:TIME?", bytValue) == 1)
                {
                    strRetValue = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim();
                    if (strRetValue != "")
                    {
                        strRetValue = strRetValue.Replace(".", FsDecimalPoint);
                        // The reply is multiplied by 1000, so a reply of 0.005 stores 5.
                        FScopeBaseParamter.fTrigDelay = Convert.ToDouble(strRetValue) * 1000;
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:DIVT?", bytValue) == 1)
                {
                    strRetValue = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim();
                    if (strRetValue != "")
                    {
                        strRetValue = strRetValue.Replace(".", FsDecimalPoint);
                        // This value is scaled by 1000 in the same way, so 0.002 stores 2.
                        FScopeBaseParamter.fTime_Range = Convert.ToDouble(strRetValue) * 1000;
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            Array.Clear(bytValue, 0, bytValue.Length);
            try
            {
                // The knob is cleared first, so a failed query or an unknown reply leaves None
                // selected and the knob disabled. ClearKnobSelect runs before WaitOne, outside the
                // lock.
                ClearKnobSelect();
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:KNOB:SEL?", bytValue) == 1)
                {
                    strRetValue = Encoding.Default.GetString(bytValue, 0, 255).Trim(new char[] { '\0' }).Trim();
                    if (strRetValue != "")
                    {
                        // Each of the codes UB, AB, TL and TD checks its radio button and enables
                        // the knob. These codes are compared case-sensitively, unlike the scope
                        // selection above.
                        if (strRetValue == "UB")
                        {
                            rdbKnobSelectU.Checked = true;
                            axiKnobSet.Enabled = true;
                        }
                        else if (strRetValue == "AB")
                        {
                            rdbKnobSelectA.Checked = true;
                            axiKnobSet.Enabled = true;
                        }
                        else if (strRetValue == "TL")
                        {
                            rdbKnobSelectTLev.Checked = true;
                            axiKnobSet.Enabled = true;
                        }
                        else if (strRetValue == "TD")
                        {
                            rdbKnobSelectTDel.Checked = true;
                            axiKnobSet.Enabled = true;
                        }
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

        }

        /// <summary>
        /// Aborts the scope reader thread and drops the reference, and does nothing when no thread
        /// is stored. Thread.Abort runs pending finally blocks, so an abort during a read still
        /// releases LockSession. The ThreadAbortException caught by the loop is raised again at the
        /// end of its catch, so the loop ends.
        /// </summary>
        private void CloseScopeDataThread()
        {
            if (FReadScopeDataThread != null)
            {
                FReadScopeDataThread.Abort();
                FReadScopeDataThread = null;
            }
        }

        /// <summary>
        /// Redraws the ChannelV and ChannelA curves from one capture. Each array holds samples at
        /// indexes 0 to 499 and two scale values at 500 and 501, and the larger absolute scale
        /// value is the channel's gain. Each channel has its own try, so a bad voltage capture
        /// still lets the current curve draw. If a curve's point list is not editable, the method
        /// returns without refreshing.
        /// </summary>
        private void updateScopeValue(ScopeDataField wavedata)
        {
            try
            {
                LineItem curve = null;
                try
                {
                    curve = zedScopeGraph.GraphPane.CurveList["ChannelV"] as LineItem;
                    if (curve != null)
                    {
                        IPointListEdit points = curve.Points as IPointListEdit;
                        if (points == null) return;
                        // Points are cleared before parsing, so a parse failure partway through
                        // leaves the curve with only the samples before it.
                        points.Clear();
                        wavedata.U[500] = wavedata.U[500].Replace(".", FsDecimalPoint);
                        wavedata.U[501] = wavedata.U[501].Replace(".", FsDecimalPoint);
                        double fU1 = Math.Abs(Convert.ToDouble(wavedata.U[500]));
                        double fU2 = Math.Abs(Convert.ToDouble(wavedata.U[501]));
                        // For example, entries -2.5 at 500 and 1.0 at 501 give a gain of 2.5.
                        if (fU1 < fU2) fU1 = fU2;

                        for (int i = 0; i < 500; i++)
                        {
                            if (wavedata.U[i] != "")
                            {
                                wavedata.U[i] = wavedata.U[i].Replace(".", FsDecimalPoint);
                                double fValue = Convert.ToDouble(wavedata.U[i]);
                                // The sample is multiplied by the gain and divided by five times
                                // the range, then base times 128 over five times the range is
                                // added. For example, sample 10, gain 2, fV_Range 4 and fV_Base 1
                                // give 10*2/20 = 1, plus 128/20 = 6.4, so 7.4.
                                fValue = (fValue * fU1) / (FScopeBaseParamter.fV_Range * 5) + FScopeBaseParamter.fV_Base * 128 / (FScopeBaseParamter.fV_Range * 5);

                                // X runs from -250 to 249, so the capture is centred on zero. An
                                // empty sample adds no point at its X.
                                points.Add((i - 250), fValue);
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }

                try
                {
                    curve = zedScopeGraph.GraphPane.CurveList["ChannelA"] as LineItem;
                    if (curve != null)
                    {
                        IPointListEdit points = curve.Points as IPointListEdit;
                        if (points == null) return;
                        points.Clear();
                        wavedata.A[500] = wavedata.A[500].Replace(".", FsDecimalPoint);
                        wavedata.A[501] = wavedata.A[501].Replace(".", FsDecimalPoint);
                        double fA1 = Math.Abs(Convert.ToDouble(wavedata.A[500]));
                        double fA2 = Math.Abs(Convert.ToDouble(wavedata.A[501]));
                        if (fA1 < fA2) fA1 = fA2;

                        for (int i = 0; i < 500; i++)
                        {
                            if (wavedata.A[i] != "")
                            {
                                wavedata.A[i] = wavedata.A[i].Replace(".", FsDecimalPoint);
                                double fValue = Convert.ToDouble(wavedata.A[i]);
                                // The current channel uses the same formula with fA_Range and
                                // fA_Base.
                                fValue = (fValue * fA1) / (FScopeBaseParamter.fA_Range * 5) + FScopeBaseParamter.fA_Base * 128 / (FScopeBaseParamter.fA_Range * 5);

                                points.Add((i - 250), fValue);
                            }

                        }
                    }
                }
                catch (Exception)
                {

                }
                // AxisChange recomputes the axis scales for the new points, then Refresh redraws
                // the graph.
                zedScopeGraph.AxisChange();
                zedScopeGraph.Refresh();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Polls both waveform captures forever and pushes them to updateScopeValue through a
        /// synchronous Invoke. wavedata is reused, so after a failed read that channel's last
        /// capture is drawn again. Any exception in an iteration is caught so polling continues,
        /// and the loop ends through CloseScopeDataThread.
        /// </summary>
        private void ReadScopeDataThread()
        {
            ScopeDataField wavedata = new ScopeDataField();
            while (true)
            {
                try
                {
                    byte[] bytValue = new byte[8192];
                    string sTemp, sTemp1;
                    // One lock spans both reads, so the voltage and current captures are taken
                    // back to back with no other query in between.
                    GlobalVariable.LockSession.WaitOne();
                    try
                    {
                        Array.Clear(bytValue, 0, bytValue.Length);
                        if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:VOLT:DATA?", bytValue) == 1)
                        {
                            sTemp = Encoding.Default.GetString(bytValue, 0, 8192).Trim(new char[] { '\0' }).Trim();
                            wavedata.U = sTemp.Split(new char[] { ',' });
                        }

                        Array.Clear(bytValue, 0, bytValue.Length);
                        if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:CURR:DATA?", bytValue) == 1)
                        {
                            sTemp1 = Encoding.Default.GetString(bytValue, 0, 8192).Trim(new char[] { '\0' });
                            wavedata.A = sTemp1.Split(new char[] { ',' });
                        }
                    }
                    finally
                    {
                        GlobalVariable.LockSession.Set();
                    }

                    if (this.InvokeRequired)
                    {
                        UpdateScopeValue lcUpdate = updateScopeValue;
                        // Invoke blocks until the redraw finishes, so wavedata is not replaced
                        // while it is being drawn.
                        Invoke(lcUpdate, wavedata);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }


}
