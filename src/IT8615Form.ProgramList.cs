/*
 * Edits, imports, exports and runs a step program kept in the grdProgram grid. Column 1 of each
 * row holds the set value for the active mode, columns 2 and 3 hold numbers and column 4 holds
 * text such as "ON". Every add, insert, delete or import ends with SortProgram, and an import then
 * clamps each set value to the limits in FcMaxMinValue. The active mode is whichever of the CC,
 * CV, CR or CW buttons shows the OrangeWithBackground color, checked in that order. The Run button
 * works as a toggle: its Orange color marks a running program, and the worker thread is kept in
 * FProgramThread.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;

namespace IT8615
{
    /// <summary>
    /// IT8615Form 的摘要描述。
    /// </summary>
    public partial class IT8615Form : System.Windows.Forms.Form
	{
        #region delegate
        private delegate void UpdateMeterValue();

        private delegate void UpdateSetValue(double fSetValue);


        private delegate void UpdateHarmonicsListValue(HARMonicsDataField hmdata);
        private delegate void UpdateScopeValue(ScopeDataField wavedata);
        private delegate void UpdateCommunicationError();
        private delegate void UpdateProgramRowThread(int iCount, double fSetValue, int iRow);
        #endregion


        #region RunPCProgram
        /// <summary>
        /// Works as a start/stop toggle. If the button already shows Orange, the program is
        /// stopped. Otherwise the program is started, provided the grid has at least one row.
        /// </summary>
        private void RunPCProgram()
        {
            if (this.btnProgramRun.ColorTable == DevComponents.DotNetBar.eButtonColor.Orange)
            {
                StopProgram();
                return;
            }

            //檢查有沒有資料在Grid，沒有跳出
            if (this.grdProgram.RowCount == 0)
            {
                return;
            }
                        
            // The Orange color set here is what the check at the top reads on the next click, so
            // the same button then stops the run.
            this.btnProgramRun.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnProgramRun.Text = FlanguageList["Stop"];
            
            OpenInput();

            // The first highlighted mode button, checked in the order CC, CV, CR, CW, decides the
            // operation mode. With none highlighted, no mode is assigned here.
            CProgramThreadData sThreadData = new CProgramThreadData();

            if (this.btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                sThreadData.iOperationMode = (int)enumOperationMode.Current;
            }
            else if (this.btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                sThreadData.iOperationMode = (int)enumOperationMode.Voltage;
            }
            else if (this.btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                sThreadData.iOperationMode = (int)enumOperationMode.Resistance;
            }
            else if (this.btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
            {
                sThreadData.iOperationMode = (int)enumOperationMode.Power;
            }

            // The thread gets FProgramData, which btnProgramRun_Click fills through
            // SaveProgramData just before this method is called.
            sThreadData.ProgramData = FProgramData;

            //執行程式的執行緒
            if (FProgramThread == null)
            {
                FProgramThread = new System.Threading.Thread(ProgramThread);
                // A background thread does not keep the process alive once the form's foreground
                // threads end.
                FProgramThread.IsBackground = true;
                FProgramThread.Start(sThreadData);
                SetProgramRunFormStatue(true);
            }
        }
        #endregion

        #region btnProgramAdd_Click
        /// <summary>
        /// Appends a row through ProgramAddRow, then re-sorts so the grid stays in order after the
        /// change.
        /// </summary>
        private void btnProgramAdd_Click(object sender, EventArgs e)
        {
            ProgramAddRow();           
            //重新排序Row
            SortProgram();            
        }
        #endregion

        #region btnProgramInsert_Click
        /// <summary>
        /// With no current row this falls back to appending. Otherwise an empty row is inserted at
        /// the current index, which pushes the selected row down by one.
        /// </summary>
        private void btnProgramInsert_Click(object sender, EventArgs e)
        {
            if (grdProgram.CurrentRow == null)
            {
                ProgramAddRow();
            }
            else
            {
                int iRowIndex = grdProgram.CurrentRow.Index;
                grdProgram.Rows.Insert(iRowIndex, 1);
                
                // The new row starts at the maximum of the active mode. For example, with CV
                // highlighted, column 1 gets fMaxVoltage.
                if (this.btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground) 
                {
                    grdProgram.Rows[iRowIndex].Cells[1].Value = FcMaxMinValue.fMaxCurrent;
                }
                else if (this.btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground) 
                {
                    grdProgram.Rows[iRowIndex].Cells[1].Value = FcMaxMinValue.fMaxVoltage;
                }
                else if (this.btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground) 
                {
                    grdProgram.Rows[iRowIndex].Cells[1].Value = FcMaxMinValue.fMaxRes;
                }
                else if (this.btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground) 
                {
                    grdProgram.Rows[iRowIndex].Cells[1].Value = FcMaxMinValue.fMaxPower;
                }
                
                //固定值給預設值
                grdProgram.Rows[iRowIndex].Cells[2].Value = 1;
                // Columns 2 and 3 get the same fixed defaults as numbers (1 and 0), and column 4
                // gets the text "ON".
                grdProgram.Rows[iRowIndex].Cells[3].Value = 0;
                grdProgram.Rows[iRowIndex].Cells[4].Value = "ON";
            }
            //重新排序Row
            SortProgram();            
        }
        #endregion

        #region btnProgramDelete_Click
        /// <summary>
        /// Removes only the current row and does nothing when no row is selected.
        /// </summary>
        private void btnProgramDelete_Click(object sender, EventArgs e)
        {
            //刪除已選取的
            if (grdProgram.CurrentRow == null)
            {
                return;
            }

            int iRowIndex = grdProgram.CurrentRow.Index;
            if (iRowIndex < 0)
            {
                return;
            }
            else
            {
                grdProgram.Rows.RemoveAt(iRowIndex);
            }

            //重新排序Row
            SortProgram();            
        }
        #endregion


        #region ImportProgramCSV
        /// <summary>
        /// 匯入Programcsv
        /// </summary>
        /// <param name="dv">Data View Grid</param>
        /// <param name="filename">CSV格式檔案名稱</param>
        private bool ImportProgramCSV(DataGridView dv, string filename)
        {
            // The file is opened read-only with shared read and decoded as ASCII. If it cannot be
            // opened, the error message is shown and false is returned before the grid is touched.
            FileStream fs = null;
            StreamReader sr = null;

            try
            {
                fs = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                sr = new StreamReader(fs, System.Text.Encoding.ASCII);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            string str = "";
            string[] values = null;
            int lineNo = 1;
            int iColumnNo = 0;
            // The grid is cleared before any line is read, so any failure leaves it empty or only
            // partly filled.
            dv.Rows.Clear();
            try
            {
                // The first line is taken as the header, which matches the header row that
                // ExportCSV writes.
                sr.ReadLine(); //跳過標題列
                while ((str = sr.ReadLine()) != null)
                {
                    // lineNo counts file lines including the header, so an error in the first data
                    // row is reported as row 2.
                    lineNo++;
                    values = str.Split(FsCSV);

                    // Each data line must split into exactly four fields on FsCSV. On a wrong
                    // count the method returns false, keeping the rows already added.
                    if (values.Length != 4)
                    {
                        MessageBox.Show(FlanguageList["ImportFail"] + "\r\n" + FlanguageList["IncorrectFileFormat"]);
                        sr.Close();
                        return false;
                    }

                    int rowIndex = dv.Rows.Add();
                    int i = 0;
                    iColumnNo = 0;
                    // Fields 0 to 2 go into grid columns 1 to 3. iColumnNo records the column
                    // being filled so a parse error can point at it.
                    for (int k = 1; k <= 3; k++)
                    {
                        iColumnNo = k;
                        string sValue = values[i++];
                        // The parsed result is discarded; the call only validates the field. Text
                        // such as "abc" throws, which jumps to the catch below with the current
                        // lineNo and iColumnNo. The original string, not the number, is stored in
                        // the cell.
                        Convert.ToDouble(sValue);
                        dv.Rows[rowIndex].Cells[k].Value = sValue;
                    }

                    // The fourth field goes into column 4 unchanged, without any numeric check.
                    dv.Rows[rowIndex].Cells[4].Value = values[3];
                }

                if (sr != null)
                {
                    sr.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                // On any read or parse error, all rows imported so far are dropped and the row and
                // column of the failure are reported.
                dv.Rows.Clear();
                MessageBox.Show(FlanguageList["ImportFail"] + "---" + FlanguageList["Row"] + "[" + lineNo + "]" + FlanguageList["Column"] + "[" + iColumnNo + "]" + "\r\n" + e.Message);
                sr.Close();
                return false;
            }
            return true;
        }
        #endregion

        #region ProgramAdjustValue
        /// <summary>
        /// 修正程式的輸入值
        /// </summary>
        private void AdjustmentProgramValue()
        {
            // Clamps column 1 of each row into the min/max range of the active mode. For example,
            // if fMaxCurrent were 30 and a CC row held "35", the cell becomes "30". Values inside
            // the range are left as they are.
            try
            {
                for (int i = 0; i < grdProgram.Rows.Count; i++)
                {
                    // Rows with a null column 1 or column 2, or an empty column 1, are skipped.
                    if (grdProgram.Rows[i].Cells[1].Value != null
                    && grdProgram.Rows[i].Cells[2].Value != null
                    && grdProgram.Rows[i].Cells[1].Value.ToString() != "")
                    {
                        if (this.btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                        {
                            if (Convert.ToDouble(grdProgram.Rows[i].Cells[1].Value.ToString()) > FcMaxMinValue.fMaxCurrent)
                            {
                                // In CC mode the clamped value is written as a string. The other
                                // modes write the double itself.
                                grdProgram.Rows[i].Cells[1].Value = FcMaxMinValue.fMaxCurrent.ToString();
                            }
                            else if (Convert.ToDouble(grdProgram.Rows[i].Cells[1].Value.ToString()) < FcMaxMinValue.fMinCurrent)
                            {
                                grdProgram.Rows[i].Cells[1].Value = FcMaxMinValue.fMinCurrent.ToString();
                            }
                        }
                        else if (this.btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                        {
                            if (Convert.ToDouble(grdProgram.Rows[i].Cells[1].Value.ToString()) > FcMaxMinValue.fMaxVoltage)
                            {
                                grdProgram.Rows[i].Cells[1].Value = FcMaxMinValue.fMaxVoltage;
                            }
                            else if (Convert.ToDouble(grdProgram.Rows[i].Cells[1].Value.ToString()) < FcMaxMinValue.fMinVoltage)
                            {
                                grdProgram.Rows[i].Cells[1].Value = FcMaxMinValue.fMinVoltage;
                            }
                        }
                        else if (this.btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                        {
                            if (Convert.ToDouble(grdProgram.Rows[i].Cells[1].Value.ToString()) > FcMaxMinValue.fMaxRes)
                            {
                                grdProgram.Rows[i].Cells[1].Value = FcMaxMinValue.fMaxRes;
                            }
                            else if (Convert.ToDouble(grdProgram.Rows[i].Cells[1].Value.ToString()) < FcMaxMinValue.fMinRes)
                            {
                                grdProgram.Rows[i].Cells[1].Value = FcMaxMinValue.fMinRes;
                            }
                        }
                        else if (this.btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.OrangeWithBackground)
                        {
                            if (Convert.ToDouble(grdProgram.Rows[i].Cells[1].Value.ToString()) > FcMaxMinValue.fMaxPower)
                            {
                                grdProgram.Rows[i].Cells[1].Value = FcMaxMinValue.fMaxPower;
                            }
                            else if (Convert.ToDouble(grdProgram.Rows[i].Cells[1].Value.ToString()) < FcMaxMinValue.fMinPower)
                            {
                                grdProgram.Rows[i].Cells[1].Value = FcMaxMinValue.fMinPower;
                            }
                        }
                    }
                }
            }
            catch { }
        }
        #endregion

        #region btnProgramImport_Click
        /// <summary>
        /// The grid is cleared as soon as a file is chosen, even if the name then fails the
        /// extension check.
        /// </summary>
        private void btnProgramImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.DefaultExt = "csv";
            open.Filter = "csv files|*.csv";
            open.Title = "Import CSV File";
            if (open.ShowDialog() == DialogResult.OK)
            {
                //清空
                grdProgram.Rows.Clear();
                string fn = open.FileName;
                // The extension check ignores case and surrounding spaces, so "prog.Csv" is
                // accepted.
                if (fn.Trim().ToUpper().EndsWith("CSV"))
                {
                    if (ImportProgramCSV(grdProgram, fn))
                    {
                        // Sorting and clamping run only after a successful import, in that order.
                        SortProgram();
                        AdjustmentProgramValue();
                        MessageBox.Show(FlanguageList["ImportFinished"]);
                    }
                }
            }
        }
        #endregion

        #region ExportCSV
        /// <summary>
        /// 匯出csv
        /// </summary>
        /// <param name="dv">Data View Grid</param>
        /// <param name="filename">CSV格式檔案名稱</param>
        /// <param name="bSort">要不要Sort欄位</param>
        private void ExportCSV(DataGridView dv, string filename, bool bSort)
        {
            try
            {
                // The file is overwritten (append is false) and encoded with the system default
                // code page, while the import reads it back as ASCII.
                using (StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.Default))
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    int startcolumn = 0;
                    // When bSort is true, column 0 is left out, so the file holds columns 1 to the
                    // last. That matches the field layout the import maps back into columns 1 to
                    // 4.
                    if (bSort)
                    {
                        startcolumn = 1;
                    }

                    sb.Clear();
	  
                    // Header texts are joined with FsCSV, with no separator after the last column.
                    for (int k = startcolumn; k < dv.ColumnCount; k++)
                    {
                        if (k == dv.ColumnCount - 1)
                        {
                            sb.Append(dv.Columns[k].HeaderText);
                        }
                        else
                        {
                            sb.Append(dv.Columns[k].HeaderText + FsCSV);
                        }
                    }
                            
                    sw.WriteLine(sb.ToString());

                    for (int i = 0; i < dv.Rows.Count; i++)
                    {
		  
                        sb.Clear();
                        for (int j = startcolumn; j < dv.ColumnCount; j++)
                        {
                            if (j == dv.ColumnCount - 1)
                            {
                                // A null cell value makes ToString throw. The catch then reports
                                // ExportFail, and the file may already hold the rows written
                                // before it.
                                sb.Append(dv.Rows[i].Cells[j].Value.ToString());
                            }
                            else
                            {
                                sb.Append(dv.Rows[i].Cells[j].Value.ToString() + FsCSV);
                            }
                        }
                        sw.WriteLine(sb.ToString());
                    }
                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(FlanguageList["ExportFail"] + "\r\n" + e.Message);
                return;
            }
            // The finished message is reached only when no exception was thrown.
            MessageBox.Show(FlanguageList["ExportFinished"]);
        }
        #endregion
        #region btnProgramExport_Click
        private void btnProgramExport_Click(object sender, EventArgs e)
        {
            // An empty grid exports nothing, and no dialog is shown.
            if (grdProgram.Rows.Count == 0)
            {
                return;
            }

            SaveFileDialog sd = new SaveFileDialog();
            sd.Filter = "csv files|*.csv";
            sd.FilterIndex = 1;
            sd.RestoreDirectory = true;
            sd.Title = "Export CSV File";
            if (sd.ShowDialog() == DialogResult.OK)
            {
                string fn = sd.FileName;
                // The file is written only when the chosen name ends in CSV in any letter case.
                if (fn.Trim().ToUpper().EndsWith("CSV"))
                {
                    ExportCSV(grdProgram, fn, true);
                }
            }
        }
        #endregion        

        #region btnProgramRun_Click
        private void btnProgramRun_Click(object sender, EventArgs e)
        {
            // SaveProgramData runs first, so FProgramData matches the grid before RunPCProgram
            // passes it to the thread. It also runs when the click stops a running program.
            SaveProgramData();
            RunPCProgram();
        }
        #endregion
    }
}
