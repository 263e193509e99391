/*
 * Sets up the meter, oscilloscope and view-switching parts of the main form, and checks the link
 * to the instrument. InitMeterDisplayList creates the meter cells, and SetOperationForm switches
 * between four views, starting or closing the scope and harmonics reader threads on each switch.
 * InitScope fixes a ZedGraph pane to a -250..250 by -127..128 grid and calls
 * DrawScopeLineLabelPair. That call adds the tagged labels and named curves that the SetScope and
 * SetTrig methods later look up; until it has run, those lookups return null and the methods
 * change nothing. IsCommunicationSuccess rebuilds the current-range list from the instrument's
 * identity reply.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DevComponents.DotNetBar;
using CustomControl;
using ZedGraph;

namespace IT8615
{
	public partial class IT8615Form : Form
	{
		/// <summary>
		/// Builds 18 meter cells in a fixed order (P first, Time last), so a cell's position in
		/// FlMeterCellList is its index. Each cell starts at 0.0, hidden, and parented to the meter
		/// panel. The list is not cleared first, so each call adds another 18 cells. If a
		/// constructor or setter throws, the empty catch keeps the cells added so far.
		/// </summary>
		private void InitMeterDisplayList()
		{
			try{
				ctlMeterCell MeterCell = new ctlMeterCell();
				MeterCell.Caption = "P";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "W";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "S";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "VA";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Q";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "var";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Pmax";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 1;
				MeterCell.Units = "W";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Idc";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "A";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Irms";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "A";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Imax";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "A";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);				
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Ipk+";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "A";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);				
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Ipk-";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "A";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);				
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Udc";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "V";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Urms";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "V";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Umax";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 2;
				MeterCell.Units = "V";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "R";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 1;
				MeterCell.Units = "Ω";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);	
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Freq";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 1;
				MeterCell.Units = "Hz";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);	
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "CF";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);

				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "PF";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 3;
				MeterCell.Units = "";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);

				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Uthd";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 1;
				MeterCell.Units = "";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
				
				MeterCell = new ctlMeterCell();
				MeterCell.Caption = "Time";
				MeterCell.CurrentValue = 0.0;
				MeterCell.Price = 1;
				MeterCell.Units = "S";
				MeterCell.Visible = false;
				MeterCell.Parent = superTabControlPanelMeter;
				FlMeterCellList.Add(MeterCell);
			}
			catch{
			}
			// Outside the try, so the display step runs even when building a cell failed part way
			// through.
			DisplayMeterCellList();
		}
				
		/// <summary>
		/// Maps 0 to meter, 1 to scope, 2 to harmonics and 3 to the list view; any other value
		/// returns with nothing changed. Each case first hides every display window, then shows its
		/// own tab item and checks its toolbar button. The list view does not call
		/// ChangeOperationForm.
		/// </summary>
		private void SetOperationForm(int iState)
		{
			switch(iState)
			{
				case 0:	//测量Meter
					HideAllDisplayWindow();
					this.superTabItemMeter.Visible = true;
					this.btnMeter.Checked = true;
					ChangeOperationForm(0);
					this.barToolBar.Refresh();
					// The meter view uses neither reader, so both threads are closed.
					CloseHarmonicsDataThread();
					CloseScopeDataThread();
					break;
				case 1:	//示波器Scop
					HideAllDisplayWindow();
					this.superTabItemWave.Visible = true;
					this.btnScope.Checked = true;
					this.tabControlMain.TabIndex = 1;
					ChangeOperationForm(1);
					barToolBar.Refresh();
					// Scope and harmonics readers are not left running together after a switch:
					// each of those views closes the other's thread before starting its own.
					CloseHarmonicsDataThread();
					// A reader is only created while the field is null, so switching to scope
					// again while the field is set starts no second thread.
					if(FReadScopeDataThread == null)
					{
						FReadScopeDataThread = new Thread(this.ReadScopeDataThread);
						// As a background thread, the reader does not keep the process alive when
						// the form closes.
						FReadScopeDataThread.IsBackground = true;	
						FReadScopeDataThread.Start();
					}
					break;
				case 2:	//谐波Harmonic
					HideAllDisplayWindow();
					this.superTabItemHarmonic.Visible = true;
					this.btnHarmonic.Checked = true;
					this.tabControlMain.TabIndex = 2;
					ChangeOperationForm(2);
					barToolBar.Refresh();
					// Mirror of the scope case: close the scope reader, then start the harmonics
					// reader only if its field is null.
					CloseScopeDataThread();
					if(FReadHarmonicsDataThread == null)
					{
						FReadHarmonicsDataThread = new Thread(this.ReadHarmonicsDataThread);	
						FReadHarmonicsDataThread.IsBackground = true;
						FReadHarmonicsDataThread.Start();
					}
					break;
				case 3:	//数据列表List
					HideAllDisplayWindow();
					this.superTabItemList.Visible = true;
					this.btnList.Checked = true;
					this.tabControlMain.TabIndex = 3;
					barToolBar.Refresh();
					CloseScopeDataThread();
					CloseHarmonicsDataThread();	
					break;
				default:
					return;
			}
		}

				private void DrawScopeLineLabelPair()
		{
			PointPairList ppl = null;
			LineItem li = null;
			TextObj title = null;
			
			title = new TextObj("V",-150,0);
			title.Tag = "BaseVolt";
			title.IsVisible = true;
			zedScopeGraph.GraphPane.GraphObjList.Add(title);
			ppl = new PointPairList();
			li = zedScopeGraph.GraphPane.AddCurve("ChannelV",ppl,Color.Red,SymbolType.None);
			li.IsVisible = false;
			
			title = new TextObj("I",-150,10);
			title.Tag = "BaseCurr";
			title.IsVisible = true;
			zedScopeGraph.GraphPane.GraphObjList.Add(title);
			ppl = new PointPairList();
			li = zedScopeGraph.GraphPane.AddCurve("ChannelA",ppl,Color.Yellow,SymbolType.None);
			li.IsVisible = false;			

			// The trigger and delay markers start hidden. SetScopeTrigLevel and
			// SetScopeTimeDelayValue make them visible.
			title = new TextObj("T",1,-30);
			title.Tag = "TrigLevel";
			title.IsVisible = false;
			zedScopeGraph.GraphPane.GraphObjList.Add(title);
			ppl = new PointPairList();
			li = zedScopeGraph.GraphPane.AddCurve("TrigLevel",ppl,Color.Cyan,SymbolType.None);
			// Dashes mark the horizontal trigger-level line, and dots (below) mark the vertical
			// delay line, so the two cyan markers can be told apart.
			li.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
			li.Line.DashOn = 3;
			li.IsVisible = false;	
			
			title = new TextObj("T",250,128);
			title.Tag = "TimeDelay";
			title.IsVisible = false;
			zedScopeGraph.GraphPane.GraphObjList.Add(title);
			ppl = new PointPairList();
			li = zedScopeGraph.GraphPane.AddCurve("TimeDelay",ppl,Color.Cyan,SymbolType.None);
			li.Line.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			li.IsVisible = false;				
		}
		
		/// <summary>
		/// The scale is fixed rather than automatic. X runs from -250 to 250 in steps of 50, giving
		/// ten columns. Y runs from -127 to 128 in steps of 25. Both scale labels are hidden, and
		/// the grid is white on a black chart.
		/// </summary>
		private void InitScope()
		{
			this.zedScopeGraph.GraphPane.Legend.IsVisible = false;
			this.zedScopeGraph.GraphPane.Title.IsVisible = false;
			this.zedScopeGraph.GraphPane.YAxis.Title.IsVisible=false;
			this.zedScopeGraph.GraphPane.YAxis.Scale.IsVisible=false;
			this.zedScopeGraph.GraphPane.YAxis.Scale.Min=-127;
			this.zedScopeGraph.GraphPane.YAxis.Scale.Max=128;
			this.zedScopeGraph.GraphPane.YAxis.Scale.MajorStep=25;
			this.zedScopeGraph.GraphPane.YAxis.MajorGrid.IsVisible=true;
			this.zedScopeGraph.GraphPane.YAxis.MajorGrid.IsZeroLine=false;
			this.zedScopeGraph.GraphPane.YAxis.MajorGrid.Color = Color.White;
			this.zedScopeGraph.GraphPane.YAxis.MinorTic.IsOpposite = false;
			this.zedScopeGraph.GraphPane.YAxis.MajorTic.IsOpposite = false;
			this.zedScopeGraph.GraphPane.YAxis.MajorTic.IsAllTics = false;
			this.zedScopeGraph.GraphPane.YAxis.MinorTic.IsAllTics = false;

			
			this.zedScopeGraph.GraphPane.XAxis.Title.IsVisible=false;
			this.zedScopeGraph.GraphPane.XAxis.Scale.IsVisible=false;
			this.zedScopeGraph.GraphPane.XAxis.Type = AxisType.Linear;
			this.zedScopeGraph.GraphPane.XAxis.Scale.Min=-250;
			this.zedScopeGraph.GraphPane.XAxis.Scale.Max=250;
			this.zedScopeGraph.GraphPane.XAxis.Scale.MajorStep=50;
			
			this.zedScopeGraph.GraphPane.Chart.Fill = new Fill(Color.Black, Color.Black, 0.0f);
			this.zedScopeGraph.GraphPane.XAxis.MajorGrid.IsVisible=true;
			this.zedScopeGraph.GraphPane.XAxis.MajorGrid.Color = Color.White;
			this.zedScopeGraph.GraphPane.XAxis.MajorTic.IsOpposite = false;
			this.zedScopeGraph.GraphPane.XAxis.MinorTic.IsOpposite = false;
			this.zedScopeGraph.GraphPane.XAxis.MajorTic.IsAllTics = false;
			this.zedScopeGraph.GraphPane.XAxis.MinorTic.IsAllTics = false;
			
			// Markers are added after the axes are set. AxisChange then recomputes the pane layout
			// before the first redraw.
			DrawScopeLineLabelPair();
			this.zedScopeGraph.AxisChange();
			this.zedScopeGraph.Refresh();
		}
		/// <summary>
		/// Maps a reading onto the ±127 vertical span as a fraction of its range. For example, 5 on
		/// a 10 range gives 5/10*127 = 63.5. A range of 0 gives infinity, or NaN for 0/0, because
		/// this is double division.
		/// </summary>
		private double GetScopeValueFromActualValue(double fActualValue,double fRangeValue)
		{
			return fActualValue/fRangeValue*127.0;
		}
		/// <summary>
		/// Same scaling onto the ±250 horizontal span. For example, 2 of a 4 range gives 2/4*250 =
		/// 125.
		/// </summary>
		private double GetScopeTimeBaseFromActualValue(double fActualValue,double fRangeValue)
		{
			return fActualValue/fRangeValue*250.0;
		}
		/// <summary>
		/// Pins the V label to the left edge at height fValue. Visibility is left as is, and
		/// nothing here redraws the graph.
		/// </summary>
		private void SetScopeVoltageBaseValue(double fValue)
		{	
			TextObj tObj;
			tObj = this.zedScopeGraph.GraphPane.GraphObjList["BaseVolt"] as TextObj;
			if(tObj!=null)
			{
				tObj.Location.X = -250;
				tObj.Location.Y = fValue;
			}
		}
		private void SetScopeCurrentBaseValue(double fValue)
		{	
			TextObj tObj;
			tObj = this.zedScopeGraph.GraphPane.GraphObjList["BaseCurr"] as TextObj;
			if(tObj!=null)
			{
				tObj.Location.X = -250;
				tObj.Location.Y = fValue;
			}
		}
		
		/// <summary>
		/// Shows or hides the trigger label and line together. Any exception from the lookups is
		/// swallowed.
		/// </summary>
		private void SetTrigLevelLabelStatue(Boolean bVisible)
		{
			try
			{
				TextObj tObj = this.zedScopeGraph.GraphPane.GraphObjList["TrigLevel"] as TextObj;
				LineItem oCurveObj = this.zedScopeGraph.GraphPane.CurveList["TrigLevel"] as LineItem;
				
				if(tObj!=null)
				{
					tObj.IsVisible = bVisible;
				}
				if(oCurveObj!=null)
				{
					oCurveObj.IsVisible = bVisible;
				}	
			}
			catch{}
		}
		/// <summary>
		/// Same as the trigger helper, for the delay label and line.
		/// </summary>
		private void SetTrigDelayLabelStatue(Boolean bVisible)
		{
			try
			{
				TextObj tObj = this.zedScopeGraph.GraphPane.GraphObjList["TimeDelay"] as TextObj;
				if(tObj!=null)
				{
					tObj.IsVisible = bVisible;
				}
				
				LineItem oCurveObj = this.zedScopeGraph.GraphPane.CurveList["TimeDelay"] as LineItem;
				if(oCurveObj!=null)
				{
					oCurveObj.IsVisible = bVisible;
				}	
			}
			catch{}
		}
		
		/// <summary>
		/// Draws the trigger level as a two-point horizontal line across the full x range (-250 to
		/// 250) at fValue, with its label at the left edge. If the curve's points can't be edited,
		/// it returns before the marker is made visible.
		/// </summary>
		private void SetScopeTrigLevel(double fValue)
		{	
			TextObj tObj;
			tObj = this.zedScopeGraph.GraphPane.GraphObjList["TrigLevel"] as TextObj;
			if(tObj!=null)
			{
				tObj.Location.X = -250;
				tObj.Location.Y = fValue;
			}
			LineItem oCurveObj = this.zedScopeGraph.GraphPane.CurveList["TrigLevel"] as LineItem;
			if(oCurveObj!=null)
			{
				// PointPairList, used when the curve is created, implements IPointListEdit, so
				// this cast succeeds for curves added by DrawScopeLineLabelPair.
				IPointListEdit ippl = oCurveObj.Points as IPointListEdit;
				if(ippl == null)
				{
					return;
				}
				ippl.Clear();
				ippl.Add(-250,fValue);
				ippl.Add(250,fValue);
			}
			SetTrigLevelLabelStatue(true);
		}
		
		/// <summary>
		/// Draws the delay as a vertical line at x = fValue from the top (128) to the bottom
		/// (-127), with its label at the top. It sets visibility directly rather than through
		/// SetTrigDelayLabelStatue, so the label can become visible even when the curve's points
		/// are not editable.
		/// </summary>
		private void SetScopeTimeDelayValue(double fValue)
		{
			TextObj tObj;
			tObj = this.zedScopeGraph.GraphPane.GraphObjList["TimeDelay"] as TextObj;
			if(tObj!=null)
			{
				tObj.IsVisible = true;
				tObj.Location.X = fValue;
				tObj.Location.Y = 128;
			}
			LineItem oCurveObj = this.zedScopeGraph.GraphPane.CurveList["TimeDelay"] as LineItem;
			if(oCurveObj!=null)
			{
				IPointListEdit ippl = oCurveObj.Points as IPointListEdit;
				if(ippl == null)
				{
					return;
				}
				ippl.Clear();
				ippl.Add(fValue,128);
				ippl.Add(fValue,-127);
				oCurveObj.IsVisible = true;
			}			
		}
		
		/// <summary>
		/// Puts the instrument into remote mode and then queries *IDN?. Either call returning 0,
		/// or an identity reply that can't be read, gives false. The current range list is rebuilt
		/// on every call, so repeated calls do not duplicate items.
		/// </summary>
		private Boolean IsCommunicationSuccess()
		{
			try{
				// The reply is read into a fixed 255-byte buffer.
				byte[] pucReadBuffer = new byte[255];
				if( IteVirtualLayerClass.IteLoad_RemoteMode(this.FiHardwareAddr)==0)
				{
					return false;
				}
				if( IteVirtualLayerClass.IteDC_ReadCmd(this.FiHardwareAddr,"*IDN?",pucReadBuffer) == 0)
				{
					return false;
				}
				// All 255 bytes are decoded. Trim then removes NUL padding from both ends before
				// the reply is split on commas.
				string strIDN = System.Text.Encoding.Default.GetString(pucReadBuffer, 0, 255);
				string strTrimed = strIDN.Trim('\0');
				string[] strList = strTrimed.Split(',');
				// The list always gets the nine ranges from 50mA to 20A. 50A and 100A are added
				// when the second comma field contains "862", giving 11 items. A reply with no
				// comma makes strList[1] throw after the nine items are in place, so the catch
				// returns false with the list already rebuilt.
				cbxARange.Items.Clear();
						cbxARange.Items.Add("50mA");
						cbxARange.Items.Add("100mA");
						cbxARange.Items.Add("200mA");
						cbxARange.Items.Add("500mA");
						cbxARange.Items.Add("1A");
						cbxARange.Items.Add("2A");
						cbxARange.Items.Add("5A");
						cbxARange.Items.Add("10A");
						cbxARange.Items.Add("20A");
				if(strList[1].IndexOf("862")>=0)
				{
				
						cbxARange.Items.Add("50A");
						cbxARange.Items.Add("100A");

				}

			}
			catch(Exception ex)
			{
				// Exceptions are shown to the user here and are not passed on to the caller,
				// which is told the check failed.
				MessageBox.Show(ex.Message);
				return false;
			}
			// Reached only when both instrument calls returned nonzero and the reply had a second
			// field.
			return true;
		}
	}
}
