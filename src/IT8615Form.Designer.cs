namespace IT8615
{
    public partial class IT8615Form : System.Windows.Forms.Form
    {
        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IT8615Form));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.barToolBar = new DevComponents.DotNetBar.Bar();
            this.btnOnLine = new DevComponents.DotNetBar.ButtonItem();
            this.btnOffLine = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.btnClearProtect = new DevComponents.DotNetBar.ButtonItem();
            this.btnSetup = new DevComponents.DotNetBar.ButtonItem();
            this.btnMeter = new DevComponents.DotNetBar.ButtonItem();
            this.btnScope = new DevComponents.DotNetBar.ButtonItem();
            this.btnHarmonic = new DevComponents.DotNetBar.ButtonItem();
            this.btnList = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.lblSetupPhase = new DevComponents.DotNetBar.LabelItem();
            this.cbxPhase = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.lblViewPhase = new DevComponents.DotNetBar.LabelItem();
            this.cbxViewPhase = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.panMainPanel = new System.Windows.Forms.Panel();
            this.switchBalance = new AxisDigitalLibrary.AxiSwitchToggleX();
            this.lblUnBalance = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblShortOff = new System.Windows.Forms.Label();
            this.lblShortOn = new System.Windows.Forms.Label();
            this.switchShortOnOff = new AxisDigitalLibrary.AxiSwitchToggleX();
            this.ledUV = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblUV = new System.Windows.Forms.Label();
            this.ledFE = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblFE = new System.Windows.Forms.Label();
            this.ledLDF = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblLDF = new System.Windows.Forms.Label();
            this.ledOV = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblOV = new System.Windows.Forms.Label();
            this.ledOT = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblOT = new System.Windows.Forms.Label();
            this.ledOP = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblOP = new System.Windows.Forms.Label();
            this.ledOCRms = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblOCRms = new System.Windows.Forms.Label();
            this.ledOCPeak = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblOCPeak = new System.Windows.Forms.Label();
            this.lblSenseOff = new System.Windows.Forms.Label();
            this.lblSenseOn = new System.Windows.Forms.Label();
            this.switchACDC = new AxisDigitalLibrary.AxiSwitchToggleX();
            this.lblInputOff = new System.Windows.Forms.Label();
            this.lblInputOn = new System.Windows.Forms.Label();
            this.switchInputOnOff = new AxisDigitalLibrary.AxiSwitchToggleX();
            this.tabControlMain = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grdProgram = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpRunTimes = new System.Windows.Forms.GroupBox();
            this.lblProgramRunCount = new System.Windows.Forms.Label();
            this.edtRunTimes = new AxisDigitalLibrary.AxiIntegerOutputX();
            this.rdbRunTimesCustom = new System.Windows.Forms.RadioButton();
            this.rdbRunTimesRepeat = new System.Windows.Forms.RadioButton();
            this.rdbRunTimesOnce = new System.Windows.Forms.RadioButton();
            this.btnProgramRun = new DevComponents.DotNetBar.ButtonX();
            this.btnProgramExport = new System.Windows.Forms.Button();
            this.btnProgramAdd = new System.Windows.Forms.Button();
            this.btnProgramImport = new System.Windows.Forms.Button();
            this.btnProgramInsert = new System.Windows.Forms.Button();
            this.btnProgramDelete = new System.Windows.Forms.Button();
            this.superTabItemList = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelMeter = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.edtILimitValue = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.btnILimit = new System.Windows.Forms.Button();
            this.edtSetTOutValue = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.btnSetToutValue = new System.Windows.Forms.Button();
            this.edtSetPFValue = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.btnSetPFValue = new System.Windows.Forms.Button();
            this.edtSetCFValue = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.btnSetCFValue = new System.Windows.Forms.Button();
            this.edtSetValue = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.btnSetValue = new System.Windows.Forms.Button();
            this.btnCV = new DevComponents.DotNetBar.ButtonX();
            this.btnCW = new DevComponents.DotNetBar.ButtonX();
            this.btnCR = new DevComponents.DotNetBar.ButtonX();
            this.btnCC = new DevComponents.DotNetBar.ButtonX();
            this.superTabItemMeter = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelBar = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panHarmonicsList = new DevComponents.DotNetBar.ExpandablePanel();
            this.GriHarmonics = new System.Windows.Forms.DataGridView();
            this.Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUa = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colPA = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.PHAS = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.popScope = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnusaveScope = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuexportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.panHarmonicsBar = new DevComponents.DotNetBar.ExpandablePanel();
            this.chartBar = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panHarmonicsSetup = new DevComponents.DotNetBar.ExpandablePanel();
            this.ctlHarmonicUrms = new CustomControl.ctlMeterCell();
            this.ctlHarmonicUTHD = new CustomControl.ctlMeterCell();
            this.grpTHDFormal = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbHarmonicSetupTHDFormalf = new System.Windows.Forms.RadioButton();
            this.rdbHarmonicSetupTHDFormalr = new System.Windows.Forms.RadioButton();
            this.superTabItemHarmonic = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelWave = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.zedScopeGraph = new ZedGraph.ZedGraphControl();
            this.panScopeParamter2 = new System.Windows.Forms.Panel();
            this.btnScopeAuto = new DevComponents.DotNetBar.ButtonX();
            this.btnScopeSingle = new DevComponents.DotNetBar.ButtonX();
            this.btnScopeStop = new DevComponents.DotNetBar.ButtonX();
            this.btnScopeRun = new DevComponents.DotNetBar.ButtonX();
            this.panScopeParamter1 = new System.Windows.Forms.Panel();
            this.lblTrigA = new System.Windows.Forms.Label();
            this.lblBaseA = new System.Windows.Forms.Label();
            this.lblTrigV = new System.Windows.Forms.Label();
            this.lblBaseU = new System.Windows.Forms.Label();
            this.lblTrigDivTime = new System.Windows.Forms.Label();
            this.lblTrigDelay = new System.Windows.Forms.Label();
            this.lblAR = new System.Windows.Forms.Label();
            this.lblUR = new System.Windows.Forms.Label();
            this.panWaveSetup = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.axiKnobSet = new AxisAnalogLibrary.AxiKnobX();
            this.grpKnobSelect = new System.Windows.Forms.GroupBox();
            this.rdbKnobSelectNone = new System.Windows.Forms.RadioButton();
            this.rdbKnobSelectTDel = new System.Windows.Forms.RadioButton();
            this.rdbKnobSelectTLev = new System.Windows.Forms.RadioButton();
            this.rdbKnobSelectA = new System.Windows.Forms.RadioButton();
            this.rdbKnobSelectU = new System.Windows.Forms.RadioButton();
            this.grpTDIV = new System.Windows.Forms.GroupBox();
            this.cbxTDiv = new System.Windows.Forms.ComboBox();
            this.grpIRange = new System.Windows.Forms.GroupBox();
            this.cbxARange = new System.Windows.Forms.ComboBox();
            this.grpVRange = new System.Windows.Forms.GroupBox();
            this.cbxVRange = new System.Windows.Forms.ComboBox();
            this.grpTrigSlope = new System.Windows.Forms.GroupBox();
            this.rdbTrigSlopeANY = new System.Windows.Forms.RadioButton();
            this.rdbTrigSlopeNeg = new System.Windows.Forms.RadioButton();
            this.rdbTrigSlopePos = new System.Windows.Forms.RadioButton();
            this.grpScopeVisible = new System.Windows.Forms.GroupBox();
            this.rdbVAPlotVisible = new System.Windows.Forms.RadioButton();
            this.rdbAPlotVisible = new System.Windows.Forms.RadioButton();
            this.rdbVPlotVisible = new System.Windows.Forms.RadioButton();
            this.grpTrigSource = new System.Windows.Forms.GroupBox();
            this.rdbTrigSourceA = new System.Windows.Forms.RadioButton();
            this.rdbTrigSourceU = new System.Windows.Forms.RadioButton();
            this.grpTrigMode = new System.Windows.Forms.GroupBox();
            this.rdbTrigModeNorm = new System.Windows.Forms.RadioButton();
            this.rdbTrigModeAuto = new System.Windows.Forms.RadioButton();
            this.superTabItemWave = new DevComponents.DotNetBar.SuperTabItem();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label22 = new System.Windows.Forms.Label();
            this.grdListOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grdListLevel = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.grdListDelay = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colListPF = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colListOnOff = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barToolBar)).BeginInit();
            this.barToolBar.SuspendLayout();
            this.panMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchShortOnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledUV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledFE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledLDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOCRms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOCPeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchACDC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchInputOnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProgram)).BeginInit();
            this.panel2.SuspendLayout();
            this.grpRunTimes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtRunTimes)).BeginInit();
            this.superTabControlPanelMeter.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtILimitValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetTOutValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetPFValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetCFValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetValue)).BeginInit();
            this.superTabControlPanelBar.SuspendLayout();
            this.panHarmonicsList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GriHarmonics)).BeginInit();
            this.popScope.SuspendLayout();
            this.panHarmonicsBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartBar)).BeginInit();
            this.panHarmonicsSetup.SuspendLayout();
            this.grpTHDFormal.SuspendLayout();
            this.superTabControlPanelWave.SuspendLayout();
            this.panScopeParamter2.SuspendLayout();
            this.panScopeParamter1.SuspendLayout();
            this.panWaveSetup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobSet)).BeginInit();
            this.grpKnobSelect.SuspendLayout();
            this.grpTDIV.SuspendLayout();
            this.grpIRange.SuspendLayout();
            this.grpVRange.SuspendLayout();
            this.grpTrigSlope.SuspendLayout();
            this.grpScopeVisible.SuspendLayout();
            this.grpTrigSource.SuspendLayout();
            this.grpTrigMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // barToolBar
            // 
            this.barToolBar.AccessibleDescription = "bar1 (bar1)";
            this.barToolBar.AccessibleName = "bar1";
            this.barToolBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barToolBar.AntiAlias = true;
            this.barToolBar.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.barToolBar.Controls.Add(this.label22);
            this.barToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.barToolBar.Font = new System.Drawing.Font("宋体", 9F);
            this.barToolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOnLine,
            this.btnOffLine,
            this.labelItem1,
            this.labelItem3,
            this.btnClearProtect,
            this.btnSetup,
            this.btnMeter,
            this.btnScope,
            this.btnHarmonic,
            this.btnList,
            this.labelItem4,
            this.labelItem5,
            this.lblSetupPhase,
            this.cbxPhase,
            this.lblViewPhase,
            this.cbxViewPhase});
            this.barToolBar.Location = new System.Drawing.Point(0, 0);
            this.barToolBar.Name = "barToolBar";
            this.barToolBar.SingleLineColor = System.Drawing.SystemColors.ButtonShadow;
            this.barToolBar.Size = new System.Drawing.Size(1137, 47);
            this.barToolBar.Stretch = true;
            this.barToolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barToolBar.TabIndex = 3;
            this.barToolBar.TabStop = false;
            this.barToolBar.Text = "bar1";
            // 
            // btnOnLine
            // 
            this.btnOnLine.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOnLine.Image = ((System.Drawing.Image)(resources.GetObject("btnOnLine.Image")));
            this.btnOnLine.Name = "btnOnLine";
            this.btnOnLine.Text = "OnLine";
            this.btnOnLine.Click += new System.EventHandler(this.btnOnLine_Click);
            // 
            // btnOffLine
            // 
            this.btnOffLine.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOffLine.Enabled = false;
            this.btnOffLine.Image = ((System.Drawing.Image)(resources.GetObject("btnOffLine.Image")));
            this.btnOffLine.Name = "btnOffLine";
            this.btnOffLine.Text = "OffLine";
            this.btnOffLine.Click += new System.EventHandler(this.btnOffLine_Click);
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            // 
            // btnClearProtect
            // 
            this.btnClearProtect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnClearProtect.Enabled = false;
            this.btnClearProtect.Image = ((System.Drawing.Image)(resources.GetObject("btnClearProtect.Image")));
            this.btnClearProtect.Name = "btnClearProtect";
            this.btnClearProtect.Text = "ClearProtect";
            this.btnClearProtect.Click += new System.EventHandler(this.btnClearProtect_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSetup.Enabled = false;
            this.btnSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnSetup.Image")));
            this.btnSetup.ImagePaddingVertical = 12;
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Text = "Setup";
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnMeter
            // 
            this.btnMeter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMeter.Checked = true;
            this.btnMeter.Enabled = false;
            this.btnMeter.Image = ((System.Drawing.Image)(resources.GetObject("btnMeter.Image")));
            this.btnMeter.Name = "btnMeter";
            this.btnMeter.Text = "Meter";
            this.btnMeter.Tooltip = "Meter";
            this.btnMeter.Click += new System.EventHandler(this.btnMeter_Click);
            // 
            // btnScope
            // 
            this.btnScope.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnScope.Enabled = false;
            this.btnScope.Image = ((System.Drawing.Image)(resources.GetObject("btnScope.Image")));
            this.btnScope.Name = "btnScope";
            this.btnScope.Text = "Scope";
            this.btnScope.Click += new System.EventHandler(this.btnScope_Click);
            // 
            // btnHarmonic
            // 
            this.btnHarmonic.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnHarmonic.Enabled = false;
            this.btnHarmonic.Image = ((System.Drawing.Image)(resources.GetObject("btnHarmonic.Image")));
            this.btnHarmonic.Name = "btnHarmonic";
            this.btnHarmonic.Text = "Harmonic";
            this.btnHarmonic.Click += new System.EventHandler(this.btnHarmonic_Click);
            // 
            // btnList
            // 
            this.btnList.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnList.Enabled = false;
            this.btnList.Image = ((System.Drawing.Image)(resources.GetObject("btnList.Image")));
            this.btnList.Name = "btnList";
            this.btnList.Text = "List";
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // labelItem4
            // 
            this.labelItem4.Name = "labelItem4";
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            // 
            // lblSetupPhase
            // 
            this.lblSetupPhase.Name = "lblSetupPhase";
            this.lblSetupPhase.Text = "Setup Phase";
            // 
            // cbxPhase
            // 
            this.cbxPhase.DropDownHeight = 106;
            this.cbxPhase.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem7});
            this.cbxPhase.Name = "cbxPhase";
            this.cbxPhase.Text = "A";
            this.cbxPhase.SelectedIndexChanged += new System.EventHandler(this.cbxPhase_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "A";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "B";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "C";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "ABC";
            // 
            // lblViewPhase
            // 
            this.lblViewPhase.Name = "lblViewPhase";
            this.lblViewPhase.Text = "View Phase";
            // 
            // cbxViewPhase
            // 
            this.cbxViewPhase.DropDownHeight = 106;
            this.cbxViewPhase.Items.AddRange(new object[] {
            this.comboItem4,
            this.comboItem5,
            this.comboItem6});
            this.cbxViewPhase.Name = "cbxViewPhase";
            this.cbxViewPhase.SelectedIndexChanged += new System.EventHandler(this.cbxViewPhase_SelectedIndexChanged);
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "A";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "B";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "C";
            // 
            // panMainPanel
            // 
            this.panMainPanel.Controls.Add(this.switchBalance);
            this.panMainPanel.Controls.Add(this.lblUnBalance);
            this.panMainPanel.Controls.Add(this.lblBalance);
            this.panMainPanel.Controls.Add(this.lblShortOff);
            this.panMainPanel.Controls.Add(this.lblShortOn);
            this.panMainPanel.Controls.Add(this.switchShortOnOff);
            this.panMainPanel.Controls.Add(this.ledUV);
            this.panMainPanel.Controls.Add(this.lblUV);
            this.panMainPanel.Controls.Add(this.ledFE);
            this.panMainPanel.Controls.Add(this.lblFE);
            this.panMainPanel.Controls.Add(this.ledLDF);
            this.panMainPanel.Controls.Add(this.lblLDF);
            this.panMainPanel.Controls.Add(this.ledOV);
            this.panMainPanel.Controls.Add(this.lblOV);
            this.panMainPanel.Controls.Add(this.ledOT);
            this.panMainPanel.Controls.Add(this.lblOT);
            this.panMainPanel.Controls.Add(this.ledOP);
            this.panMainPanel.Controls.Add(this.lblOP);
            this.panMainPanel.Controls.Add(this.ledOCRms);
            this.panMainPanel.Controls.Add(this.lblOCRms);
            this.panMainPanel.Controls.Add(this.ledOCPeak);
            this.panMainPanel.Controls.Add(this.lblOCPeak);
            this.panMainPanel.Controls.Add(this.lblSenseOff);
            this.panMainPanel.Controls.Add(this.lblSenseOn);
            this.panMainPanel.Controls.Add(this.switchACDC);
            this.panMainPanel.Controls.Add(this.lblInputOff);
            this.panMainPanel.Controls.Add(this.lblInputOn);
            this.panMainPanel.Controls.Add(this.switchInputOnOff);
            this.panMainPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panMainPanel.Enabled = false;
            this.panMainPanel.Location = new System.Drawing.Point(0, 716);
            this.panMainPanel.Name = "panMainPanel";
            this.panMainPanel.Size = new System.Drawing.Size(1137, 69);
            this.panMainPanel.TabIndex = 4;
            // 
            // switchBalance
            // 
            this.switchBalance.Location = new System.Drawing.Point(392, 9);
            this.switchBalance.Name = "switchBalance";
            this.switchBalance.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("switchBalance.OcxState")));
            this.switchBalance.Size = new System.Drawing.Size(38, 54);
            this.switchBalance.TabIndex = 154;
            this.switchBalance.OnChange += new System.EventHandler(this.switchBalance_OnChange);
            // 
            // lblUnBalance
            // 
            this.lblUnBalance.AutoSize = true;
            this.lblUnBalance.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnBalance.Location = new System.Drawing.Point(436, 47);
            this.lblUnBalance.Name = "lblUnBalance";
            this.lblUnBalance.Size = new System.Drawing.Size(70, 14);
            this.lblUnBalance.TabIndex = 153;
            this.lblUnBalance.Text = "UnBalance";
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBalance.Location = new System.Drawing.Point(436, 10);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(56, 14);
            this.lblBalance.TabIndex = 152;
            this.lblBalance.Text = "Balance";
            // 
            // lblShortOff
            // 
            this.lblShortOff.AutoSize = true;
            this.lblShortOff.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShortOff.Location = new System.Drawing.Point(308, 47);
            this.lblShortOff.Name = "lblShortOff";
            this.lblShortOff.Size = new System.Drawing.Size(70, 14);
            this.lblShortOff.TabIndex = 129;
            this.lblShortOff.Text = "Short Off";
            this.lblShortOff.Visible = false;
            // 
            // lblShortOn
            // 
            this.lblShortOn.AutoSize = true;
            this.lblShortOn.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShortOn.Location = new System.Drawing.Point(309, 10);
            this.lblShortOn.Name = "lblShortOn";
            this.lblShortOn.Size = new System.Drawing.Size(63, 14);
            this.lblShortOn.TabIndex = 128;
            this.lblShortOn.Text = "Short On";
            this.lblShortOn.Visible = false;
            // 
            // switchShortOnOff
            // 
            this.switchShortOnOff.Location = new System.Drawing.Point(270, 9);
            this.switchShortOnOff.Name = "switchShortOnOff";
            this.switchShortOnOff.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("switchShortOnOff.OcxState")));
            this.switchShortOnOff.Size = new System.Drawing.Size(38, 54);
            this.switchShortOnOff.TabIndex = 127;
            this.switchShortOnOff.Visible = false;
            this.switchShortOnOff.OnChange += new System.EventHandler(this.switchShortOnOff_OnChange);
            // 
            // ledUV
            // 
            this.ledUV.Location = new System.Drawing.Point(590, 21);
            this.ledUV.Name = "ledUV";
            this.ledUV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledUV.OcxState")));
            this.ledUV.Size = new System.Drawing.Size(30, 26);
            this.ledUV.TabIndex = 126;
            // 
            // lblUV
            // 
            this.lblUV.AutoSize = true;
            this.lblUV.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUV.Location = new System.Drawing.Point(621, 24);
            this.lblUV.Name = "lblUV";
            this.lblUV.Size = new System.Drawing.Size(29, 19);
            this.lblUV.TabIndex = 125;
            this.lblUV.Text = "UV";
            // 
            // ledFE
            // 
            this.ledFE.Location = new System.Drawing.Point(529, 21);
            this.ledFE.Name = "ledFE";
            this.ledFE.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledFE.OcxState")));
            this.ledFE.Size = new System.Drawing.Size(30, 26);
            this.ledFE.TabIndex = 124;
            // 
            // lblFE
            // 
            this.lblFE.AutoSize = true;
            this.lblFE.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFE.Location = new System.Drawing.Point(560, 24);
            this.lblFE.Name = "lblFE";
            this.lblFE.Size = new System.Drawing.Size(29, 19);
            this.lblFE.TabIndex = 123;
            this.lblFE.Text = "FE";
            // 
            // ledLDF
            // 
            this.ledLDF.Location = new System.Drawing.Point(993, 21);
            this.ledLDF.Name = "ledLDF";
            this.ledLDF.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledLDF.OcxState")));
            this.ledLDF.Size = new System.Drawing.Size(30, 26);
            this.ledLDF.TabIndex = 122;
            // 
            // lblLDF
            // 
            this.lblLDF.AutoSize = true;
            this.lblLDF.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLDF.Location = new System.Drawing.Point(1024, 24);
            this.lblLDF.Name = "lblLDF";
            this.lblLDF.Size = new System.Drawing.Size(39, 19);
            this.lblLDF.TabIndex = 121;
            this.lblLDF.Text = "LDF";
            // 
            // ledOV
            // 
            this.ledOV.Location = new System.Drawing.Point(931, 21);
            this.ledOV.Name = "ledOV";
            this.ledOV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledOV.OcxState")));
            this.ledOV.Size = new System.Drawing.Size(30, 26);
            this.ledOV.TabIndex = 117;
            // 
            // lblOV
            // 
            this.lblOV.AutoSize = true;
            this.lblOV.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOV.Location = new System.Drawing.Point(961, 24);
            this.lblOV.Name = "lblOV";
            this.lblOV.Size = new System.Drawing.Size(29, 19);
            this.lblOV.TabIndex = 116;
            this.lblOV.Text = "OV";
            // 
            // ledOT
            // 
            this.ledOT.Location = new System.Drawing.Point(867, 21);
            this.ledOT.Name = "ledOT";
            this.ledOT.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledOT.OcxState")));
            this.ledOT.Size = new System.Drawing.Size(30, 26);
            this.ledOT.TabIndex = 115;
            // 
            // lblOT
            // 
            this.lblOT.AutoSize = true;
            this.lblOT.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOT.Location = new System.Drawing.Point(897, 24);
            this.lblOT.Name = "lblOT";
            this.lblOT.Size = new System.Drawing.Size(29, 19);
            this.lblOT.TabIndex = 114;
            this.lblOT.Text = "OT";
            // 
            // ledOP
            // 
            this.ledOP.Location = new System.Drawing.Point(801, 21);
            this.ledOP.Name = "ledOP";
            this.ledOP.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledOP.OcxState")));
            this.ledOP.Size = new System.Drawing.Size(30, 26);
            this.ledOP.TabIndex = 113;
            // 
            // lblOP
            // 
            this.lblOP.AutoSize = true;
            this.lblOP.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOP.Location = new System.Drawing.Point(832, 24);
            this.lblOP.Name = "lblOP";
            this.lblOP.Size = new System.Drawing.Size(29, 19);
            this.lblOP.TabIndex = 112;
            this.lblOP.Text = "OP";
            // 
            // ledOCRms
            // 
            this.ledOCRms.Location = new System.Drawing.Point(731, 21);
            this.ledOCRms.Name = "ledOCRms";
            this.ledOCRms.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledOCRms.OcxState")));
            this.ledOCRms.Size = new System.Drawing.Size(30, 26);
            this.ledOCRms.TabIndex = 111;
            // 
            // lblOCRms
            // 
            this.lblOCRms.AutoSize = true;
            this.lblOCRms.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOCRms.Location = new System.Drawing.Point(757, 24);
            this.lblOCRms.Name = "lblOCRms";
            this.lblOCRms.Size = new System.Drawing.Size(39, 19);
            this.lblOCRms.TabIndex = 110;
            this.lblOCRms.Text = "OCP";
            // 
            // ledOCPeak
            // 
            this.ledOCPeak.Location = new System.Drawing.Point(651, 21);
            this.ledOCPeak.Name = "ledOCPeak";
            this.ledOCPeak.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledOCPeak.OcxState")));
            this.ledOCPeak.Size = new System.Drawing.Size(30, 26);
            this.ledOCPeak.TabIndex = 109;
            // 
            // lblOCPeak
            // 
            this.lblOCPeak.AutoSize = true;
            this.lblOCPeak.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOCPeak.Location = new System.Drawing.Point(682, 24);
            this.lblOCPeak.Name = "lblOCPeak";
            this.lblOCPeak.Size = new System.Drawing.Size(49, 19);
            this.lblOCPeak.TabIndex = 108;
            this.lblOCPeak.Text = "OCPP";
            // 
            // lblSenseOff
            // 
            this.lblSenseOff.AutoSize = true;
            this.lblSenseOff.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSenseOff.Location = new System.Drawing.Point(51, 47);
            this.lblSenseOff.Name = "lblSenseOff";
            this.lblSenseOff.Size = new System.Drawing.Size(21, 14);
            this.lblSenseOff.TabIndex = 68;
            this.lblSenseOff.Text = "DC";
            // 
            // lblSenseOn
            // 
            this.lblSenseOn.AutoSize = true;
            this.lblSenseOn.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSenseOn.Location = new System.Drawing.Point(52, 10);
            this.lblSenseOn.Name = "lblSenseOn";
            this.lblSenseOn.Size = new System.Drawing.Size(28, 14);
            this.lblSenseOn.TabIndex = 67;
            this.lblSenseOn.Text = "AC ";
            // 
            // switchACDC
            // 
            this.switchACDC.Location = new System.Drawing.Point(12, 9);
            this.switchACDC.Name = "switchACDC";
            this.switchACDC.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("switchACDC.OcxState")));
            this.switchACDC.Size = new System.Drawing.Size(38, 54);
            this.switchACDC.TabIndex = 66;
            this.switchACDC.OnChange += new System.EventHandler(this.switchACDC_OnChange);
            // 
            // lblInputOff
            // 
            this.lblInputOff.AutoSize = true;
            this.lblInputOff.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInputOff.Location = new System.Drawing.Point(157, 47);
            this.lblInputOff.Name = "lblInputOff";
            this.lblInputOff.Size = new System.Drawing.Size(70, 14);
            this.lblInputOff.TabIndex = 62;
            this.lblInputOff.Text = "Input Off";
            // 
            // lblInputOn
            // 
            this.lblInputOn.AutoSize = true;
            this.lblInputOn.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInputOn.Location = new System.Drawing.Point(158, 10);
            this.lblInputOn.Name = "lblInputOn";
            this.lblInputOn.Size = new System.Drawing.Size(63, 14);
            this.lblInputOn.TabIndex = 61;
            this.lblInputOn.Text = "Input On";
            // 
            // switchInputOnOff
            // 
            this.switchInputOnOff.Location = new System.Drawing.Point(119, 9);
            this.switchInputOnOff.Name = "switchInputOnOff";
            this.switchInputOnOff.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("switchInputOnOff.OcxState")));
            this.switchInputOnOff.Size = new System.Drawing.Size(38, 54);
            this.switchInputOnOff.TabIndex = 60;
            this.switchInputOnOff.OnChange += new System.EventHandler(this.switchInputOnOff_OnChange);
            // 
            // tabControlMain
            // 
            this.tabControlMain.BackColor = System.Drawing.Color.White;
            this.tabControlMain.ControlBox.CloseBox.Name = "";
            this.tabControlMain.ControlBox.MenuBox.Name = "";
            this.tabControlMain.ControlBox.Name = "";
            this.tabControlMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabControlMain.ControlBox.MenuBox,
            this.tabControlMain.ControlBox.CloseBox});
            this.tabControlMain.Controls.Add(this.superTabControlPanel1);
            this.tabControlMain.Controls.Add(this.superTabControlPanelMeter);
            this.tabControlMain.Controls.Add(this.superTabControlPanelBar);
            this.tabControlMain.Controls.Add(this.superTabControlPanelWave);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.ForeColor = System.Drawing.Color.Black;
            this.tabControlMain.Location = new System.Drawing.Point(0, 47);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.ReorderTabsEnabled = true;
            this.tabControlMain.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControlMain.SelectedTabIndex = 1;
            this.tabControlMain.Size = new System.Drawing.Size(1137, 669);
            this.tabControlMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.tabControlMain.TabFont = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControlMain.TabIndex = 5;
            this.tabControlMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItemMeter,
            this.superTabItemWave,
            this.superTabItemHarmonic,
            this.superTabItemList});
            this.tabControlMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Default;
            this.tabControlMain.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabControlMain_SelectedTabChanged);
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.grdProgram);
            this.superTabControlPanel1.Controls.Add(this.panel2);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(1137, 642);
            this.superTabControlPanel1.TabIndex = 0;
            this.superTabControlPanel1.TabItem = this.superTabItemList;
            // 
            // grdProgram
            // 
            this.grdProgram.AllowUserToAddRows = false;
            this.grdProgram.AllowUserToResizeColumns = false;
            this.grdProgram.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdProgram.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdProgram.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdProgram.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grdListOrder,
            this.grdListLevel,
            this.grdListDelay,
            this.colListPF,
            this.colListOnOff});
            this.grdProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProgram.Location = new System.Drawing.Point(0, 0);
            this.grdProgram.MultiSelect = false;
            this.grdProgram.Name = "grdProgram";
            this.grdProgram.RowHeadersVisible = false;
            this.grdProgram.RowHeadersWidth = 50;
            this.grdProgram.RowTemplate.Height = 23;
            this.grdProgram.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdProgram.Size = new System.Drawing.Size(1014, 642);
            this.grdProgram.TabIndex = 31;
            this.grdProgram.Resize += new System.EventHandler(this.grdList_Resize);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.grpRunTimes);
            this.panel2.Controls.Add(this.btnProgramRun);
            this.panel2.Controls.Add(this.btnProgramExport);
            this.panel2.Controls.Add(this.btnProgramAdd);
            this.panel2.Controls.Add(this.btnProgramImport);
            this.panel2.Controls.Add(this.btnProgramInsert);
            this.panel2.Controls.Add(this.btnProgramDelete);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(1014, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(123, 642);
            this.panel2.TabIndex = 2;
            // 
            // grpRunTimes
            // 
            this.grpRunTimes.Controls.Add(this.lblProgramRunCount);
            this.grpRunTimes.Controls.Add(this.edtRunTimes);
            this.grpRunTimes.Controls.Add(this.rdbRunTimesCustom);
            this.grpRunTimes.Controls.Add(this.rdbRunTimesRepeat);
            this.grpRunTimes.Controls.Add(this.rdbRunTimesOnce);
            this.grpRunTimes.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpRunTimes.Location = new System.Drawing.Point(5, 203);
            this.grpRunTimes.Name = "grpRunTimes";
            this.grpRunTimes.Size = new System.Drawing.Size(112, 129);
            this.grpRunTimes.TabIndex = 63;
            this.grpRunTimes.TabStop = false;
            this.grpRunTimes.Text = "RunTimes";
            // 
            // lblProgramRunCount
            // 
            this.lblProgramRunCount.AutoSize = true;
            this.lblProgramRunCount.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProgramRunCount.ForeColor = System.Drawing.Color.Blue;
            this.lblProgramRunCount.Location = new System.Drawing.Point(76, 102);
            this.lblProgramRunCount.Name = "lblProgramRunCount";
            this.lblProgramRunCount.Size = new System.Drawing.Size(20, 19);
            this.lblProgramRunCount.TabIndex = 71;
            this.lblProgramRunCount.Text = "1";
            // 
            // edtRunTimes
            // 
            this.edtRunTimes.Location = new System.Drawing.Point(15, 100);
            this.edtRunTimes.Name = "edtRunTimes";
            this.edtRunTimes.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtRunTimes.OcxState")));
            this.edtRunTimes.Size = new System.Drawing.Size(59, 23);
            this.edtRunTimes.TabIndex = 70;
            // 
            // rdbRunTimesCustom
            // 
            this.rdbRunTimesCustom.AutoSize = true;
            this.rdbRunTimesCustom.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbRunTimesCustom.Location = new System.Drawing.Point(15, 78);
            this.rdbRunTimesCustom.Name = "rdbRunTimesCustom";
            this.rdbRunTimesCustom.Size = new System.Drawing.Size(67, 18);
            this.rdbRunTimesCustom.TabIndex = 69;
            this.rdbRunTimesCustom.Text = "Custom";
            this.rdbRunTimesCustom.UseVisualStyleBackColor = true;
            // 
            // rdbRunTimesRepeat
            // 
            this.rdbRunTimesRepeat.AutoSize = true;
            this.rdbRunTimesRepeat.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbRunTimesRepeat.Location = new System.Drawing.Point(15, 50);
            this.rdbRunTimesRepeat.Name = "rdbRunTimesRepeat";
            this.rdbRunTimesRepeat.Size = new System.Drawing.Size(67, 18);
            this.rdbRunTimesRepeat.TabIndex = 68;
            this.rdbRunTimesRepeat.Text = "Repeat";
            this.rdbRunTimesRepeat.UseVisualStyleBackColor = true;
            // 
            // rdbRunTimesOnce
            // 
            this.rdbRunTimesOnce.AutoSize = true;
            this.rdbRunTimesOnce.Checked = true;
            this.rdbRunTimesOnce.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbRunTimesOnce.Location = new System.Drawing.Point(15, 22);
            this.rdbRunTimesOnce.Name = "rdbRunTimesOnce";
            this.rdbRunTimesOnce.Size = new System.Drawing.Size(53, 18);
            this.rdbRunTimesOnce.TabIndex = 67;
            this.rdbRunTimesOnce.TabStop = true;
            this.rdbRunTimesOnce.Text = "Once";
            this.rdbRunTimesOnce.UseVisualStyleBackColor = true;
            // 
            // btnProgramRun
            // 
            this.btnProgramRun.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnProgramRun.BackColor = System.Drawing.Color.Transparent;
            this.btnProgramRun.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnProgramRun.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramRun.Location = new System.Drawing.Point(9, 360);
            this.btnProgramRun.Name = "btnProgramRun";
            this.btnProgramRun.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnProgramRun.Size = new System.Drawing.Size(106, 26);
            this.btnProgramRun.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnProgramRun.TabIndex = 105;
            this.btnProgramRun.Tag = "3";
            this.btnProgramRun.Text = "Run";
            this.btnProgramRun.TextColor = System.Drawing.Color.Black;
            this.btnProgramRun.Click += new System.EventHandler(this.btnProgramRun_Click);
            // 
            // btnProgramExport
            // 
            this.btnProgramExport.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramExport.Location = new System.Drawing.Point(9, 163);
            this.btnProgramExport.Name = "btnProgramExport";
            this.btnProgramExport.Size = new System.Drawing.Size(106, 26);
            this.btnProgramExport.TabIndex = 122;
            this.btnProgramExport.Text = "Export";
            this.btnProgramExport.UseVisualStyleBackColor = true;
            this.btnProgramExport.Click += new System.EventHandler(this.btnProgramExport_Click);
            // 
            // btnProgramAdd
            // 
            this.btnProgramAdd.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramAdd.Location = new System.Drawing.Point(9, 3);
            this.btnProgramAdd.Name = "btnProgramAdd";
            this.btnProgramAdd.Size = new System.Drawing.Size(106, 26);
            this.btnProgramAdd.TabIndex = 118;
            this.btnProgramAdd.Text = "Add";
            this.btnProgramAdd.UseVisualStyleBackColor = true;
            this.btnProgramAdd.Click += new System.EventHandler(this.btnProgramAdd_Click);
            // 
            // btnProgramImport
            // 
            this.btnProgramImport.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramImport.Location = new System.Drawing.Point(9, 123);
            this.btnProgramImport.Name = "btnProgramImport";
            this.btnProgramImport.Size = new System.Drawing.Size(106, 26);
            this.btnProgramImport.TabIndex = 121;
            this.btnProgramImport.Text = "Import";
            this.btnProgramImport.UseVisualStyleBackColor = true;
            this.btnProgramImport.Click += new System.EventHandler(this.btnProgramImport_Click);
            // 
            // btnProgramInsert
            // 
            this.btnProgramInsert.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramInsert.Location = new System.Drawing.Point(9, 43);
            this.btnProgramInsert.Name = "btnProgramInsert";
            this.btnProgramInsert.Size = new System.Drawing.Size(106, 26);
            this.btnProgramInsert.TabIndex = 120;
            this.btnProgramInsert.Text = "Insert";
            this.btnProgramInsert.UseVisualStyleBackColor = true;
            this.btnProgramInsert.Click += new System.EventHandler(this.btnProgramInsert_Click);
            // 
            // btnProgramDelete
            // 
            this.btnProgramDelete.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramDelete.Location = new System.Drawing.Point(9, 83);
            this.btnProgramDelete.Name = "btnProgramDelete";
            this.btnProgramDelete.Size = new System.Drawing.Size(106, 26);
            this.btnProgramDelete.TabIndex = 119;
            this.btnProgramDelete.Text = "Delete";
            this.btnProgramDelete.UseVisualStyleBackColor = true;
            this.btnProgramDelete.Click += new System.EventHandler(this.btnProgramDelete_Click);
            // 
            // superTabItemList
            // 
            this.superTabItemList.AttachedControl = this.superTabControlPanel1;
            this.superTabItemList.GlobalItem = false;
            this.superTabItemList.Name = "superTabItemList";
            this.superTabItemList.Text = "Program";
            this.superTabItemList.Visible = false;
            // 
            // superTabControlPanelMeter
            // 
            this.superTabControlPanelMeter.AutoScroll = true;
            this.superTabControlPanelMeter.Controls.Add(this.panel1);
            this.superTabControlPanelMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelMeter.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelMeter.Name = "superTabControlPanelMeter";
            this.superTabControlPanelMeter.Size = new System.Drawing.Size(1137, 642);
            this.superTabControlPanelMeter.TabIndex = 1;
            this.superTabControlPanelMeter.TabItem = this.superTabItemMeter;
            this.superTabControlPanelMeter.Resize += new System.EventHandler(this.superTabControlPanelMeter_Resize);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.edtILimitValue);
            this.panel1.Controls.Add(this.btnILimit);
            this.panel1.Controls.Add(this.edtSetTOutValue);
            this.panel1.Controls.Add(this.btnSetToutValue);
            this.panel1.Controls.Add(this.edtSetPFValue);
            this.panel1.Controls.Add(this.btnSetPFValue);
            this.panel1.Controls.Add(this.edtSetCFValue);
            this.panel1.Controls.Add(this.btnSetCFValue);
            this.panel1.Controls.Add(this.edtSetValue);
            this.panel1.Controls.Add(this.btnSetValue);
            this.panel1.Controls.Add(this.btnCV);
            this.panel1.Controls.Add(this.btnCW);
            this.panel1.Controls.Add(this.btnCR);
            this.panel1.Controls.Add(this.btnCC);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 598);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1137, 44);
            this.panel1.TabIndex = 0;
            // 
            // edtILimitValue
            // 
            this.edtILimitValue.Location = new System.Drawing.Point(906, 10);
            this.edtILimitValue.Name = "edtILimitValue";
            this.edtILimitValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtILimitValue.OcxState")));
            this.edtILimitValue.Size = new System.Drawing.Size(71, 23);
            this.edtILimitValue.TabIndex = 147;
            this.edtILimitValue.Visible = false;
            this.edtILimitValue.OnChange += new System.EventHandler(this.edtILimitValue_OnChange);
            // 
            // btnILimit
            // 
            this.btnILimit.Location = new System.Drawing.Point(846, 10);
            this.btnILimit.Name = "btnILimit";
            this.btnILimit.Size = new System.Drawing.Size(56, 23);
            this.btnILimit.TabIndex = 146;
            this.btnILimit.Text = "I_limit";
            this.btnILimit.UseVisualStyleBackColor = true;
            this.btnILimit.Visible = false;
            this.btnILimit.Click += new System.EventHandler(this.btnILimit_Click);
            // 
            // edtSetTOutValue
            // 
            this.edtSetTOutValue.Location = new System.Drawing.Point(762, 10);
            this.edtSetTOutValue.Name = "edtSetTOutValue";
            this.edtSetTOutValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetTOutValue.OcxState")));
            this.edtSetTOutValue.Size = new System.Drawing.Size(71, 23);
            this.edtSetTOutValue.TabIndex = 145;
            this.edtSetTOutValue.OnChange += new System.EventHandler(this.edtSetTOutValue_OnChange);
            // 
            // btnSetToutValue
            // 
            this.btnSetToutValue.Location = new System.Drawing.Point(702, 10);
            this.btnSetToutValue.Name = "btnSetToutValue";
            this.btnSetToutValue.Size = new System.Drawing.Size(53, 23);
            this.btnSetToutValue.TabIndex = 144;
            this.btnSetToutValue.Text = "TOut";
            this.btnSetToutValue.UseVisualStyleBackColor = true;
            this.btnSetToutValue.Click += new System.EventHandler(this.btnSetToutValue_Click);
            // 
            // edtSetPFValue
            // 
            this.edtSetPFValue.Location = new System.Drawing.Point(616, 10);
            this.edtSetPFValue.Name = "edtSetPFValue";
            this.edtSetPFValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetPFValue.OcxState")));
            this.edtSetPFValue.Size = new System.Drawing.Size(71, 23);
            this.edtSetPFValue.TabIndex = 143;
            this.edtSetPFValue.OnChange += new System.EventHandler(this.edtSetPFValue_OnChange);
            // 
            // btnSetPFValue
            // 
            this.btnSetPFValue.Location = new System.Drawing.Point(556, 10);
            this.btnSetPFValue.Name = "btnSetPFValue";
            this.btnSetPFValue.Size = new System.Drawing.Size(53, 23);
            this.btnSetPFValue.TabIndex = 142;
            this.btnSetPFValue.Text = "PF";
            this.btnSetPFValue.UseVisualStyleBackColor = true;
            this.btnSetPFValue.Click += new System.EventHandler(this.btnSetPFValue_Click);
            // 
            // edtSetCFValue
            // 
            this.edtSetCFValue.Location = new System.Drawing.Point(470, 10);
            this.edtSetCFValue.Name = "edtSetCFValue";
            this.edtSetCFValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetCFValue.OcxState")));
            this.edtSetCFValue.Size = new System.Drawing.Size(71, 23);
            this.edtSetCFValue.TabIndex = 141;
            this.edtSetCFValue.OnChange += new System.EventHandler(this.edtSetCFValue_OnChange);
            // 
            // btnSetCFValue
            // 
            this.btnSetCFValue.Location = new System.Drawing.Point(410, 10);
            this.btnSetCFValue.Name = "btnSetCFValue";
            this.btnSetCFValue.Size = new System.Drawing.Size(53, 23);
            this.btnSetCFValue.TabIndex = 140;
            this.btnSetCFValue.Text = "CF";
            this.btnSetCFValue.UseVisualStyleBackColor = true;
            this.btnSetCFValue.Click += new System.EventHandler(this.btnSetCFValue_Click);
            // 
            // edtSetValue
            // 
            this.edtSetValue.Location = new System.Drawing.Point(323, 9);
            this.edtSetValue.Name = "edtSetValue";
            this.edtSetValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetValue.OcxState")));
            this.edtSetValue.Size = new System.Drawing.Size(71, 23);
            this.edtSetValue.TabIndex = 139;
            this.edtSetValue.OnChange += new System.EventHandler(this.edtSetValue_OnChange);
            // 
            // btnSetValue
            // 
            this.btnSetValue.Location = new System.Drawing.Point(264, 9);
            this.btnSetValue.Name = "btnSetValue";
            this.btnSetValue.Size = new System.Drawing.Size(53, 23);
            this.btnSetValue.TabIndex = 138;
            this.btnSetValue.Text = "ISet";
            this.btnSetValue.UseVisualStyleBackColor = true;
            this.btnSetValue.Click += new System.EventHandler(this.btnSetValue_Click);
            // 
            // btnCV
            // 
            this.btnCV.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCV.BackColor = System.Drawing.Color.Transparent;
            this.btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCV.Enabled = false;
            this.btnCV.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCV.Location = new System.Drawing.Point(190, 4);
            this.btnCV.Name = "btnCV";
            this.btnCV.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCV.Size = new System.Drawing.Size(56, 36);
            this.btnCV.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCV.TabIndex = 125;
            this.btnCV.Tag = "2";
            this.btnCV.Text = "CV";
            this.btnCV.TextColor = System.Drawing.Color.Black;
            this.btnCV.Click += new System.EventHandler(this.btnOperationMode_Click);
            // 
            // btnCW
            // 
            this.btnCW.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCW.BackColor = System.Drawing.Color.Transparent;
            this.btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCW.Enabled = false;
            this.btnCW.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCW.Location = new System.Drawing.Point(128, 4);
            this.btnCW.Name = "btnCW";
            this.btnCW.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCW.Size = new System.Drawing.Size(56, 36);
            this.btnCW.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCW.TabIndex = 124;
            this.btnCW.Tag = "4";
            this.btnCW.Text = "CP";
            this.btnCW.TextColor = System.Drawing.Color.Black;
            this.btnCW.Click += new System.EventHandler(this.btnOperationMode_Click);
            // 
            // btnCR
            // 
            this.btnCR.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCR.BackColor = System.Drawing.Color.Transparent;
            this.btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCR.Enabled = false;
            this.btnCR.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCR.Location = new System.Drawing.Point(66, 4);
            this.btnCR.Name = "btnCR";
            this.btnCR.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCR.Size = new System.Drawing.Size(56, 36);
            this.btnCR.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCR.TabIndex = 123;
            this.btnCR.Tag = "3";
            this.btnCR.Text = "CR";
            this.btnCR.TextColor = System.Drawing.Color.Black;
            this.btnCR.Click += new System.EventHandler(this.btnOperationMode_Click);
            // 
            // btnCC
            // 
            this.btnCC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCC.BackColor = System.Drawing.Color.Transparent;
            this.btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCC.Enabled = false;
            this.btnCC.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCC.Location = new System.Drawing.Point(4, 4);
            this.btnCC.Name = "btnCC";
            this.btnCC.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCC.Size = new System.Drawing.Size(56, 36);
            this.btnCC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCC.TabIndex = 122;
            this.btnCC.Tag = "1";
            this.btnCC.Text = "CC";
            this.btnCC.TextColor = System.Drawing.Color.Black;
            this.btnCC.Click += new System.EventHandler(this.btnOperationMode_Click);
            // 
            // superTabItemMeter
            // 
            this.superTabItemMeter.AttachedControl = this.superTabControlPanelMeter;
            this.superTabItemMeter.GlobalItem = false;
            this.superTabItemMeter.Name = "superTabItemMeter";
            this.superTabItemMeter.Text = "Meter";
            // 
            // superTabControlPanelBar
            // 
            this.superTabControlPanelBar.AutoScroll = true;
            this.superTabControlPanelBar.Controls.Add(this.panHarmonicsList);
            this.superTabControlPanelBar.Controls.Add(this.panHarmonicsBar);
            this.superTabControlPanelBar.Controls.Add(this.panHarmonicsSetup);
            this.superTabControlPanelBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelBar.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelBar.Name = "superTabControlPanelBar";
            this.superTabControlPanelBar.Size = new System.Drawing.Size(1137, 642);
            this.superTabControlPanelBar.TabIndex = 0;
            this.superTabControlPanelBar.TabItem = this.superTabItemHarmonic;
            // 
            // panHarmonicsList
            // 
            this.panHarmonicsList.CanvasColor = System.Drawing.SystemColors.Control;
            this.panHarmonicsList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panHarmonicsList.Controls.Add(this.GriHarmonics);
            this.panHarmonicsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panHarmonicsList.ExpandButtonVisible = false;
            this.panHarmonicsList.Location = new System.Drawing.Point(0, 330);
            this.panHarmonicsList.Name = "panHarmonicsList";
            this.panHarmonicsList.Size = new System.Drawing.Size(1137, 312);
            this.panHarmonicsList.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panHarmonicsList.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panHarmonicsList.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panHarmonicsList.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panHarmonicsList.Style.GradientAngle = 90;
            this.panHarmonicsList.TabIndex = 32;
            this.panHarmonicsList.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panHarmonicsList.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panHarmonicsList.TitleStyle.BackColor2.Color = System.Drawing.Color.Red;
            this.panHarmonicsList.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panHarmonicsList.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panHarmonicsList.TitleStyle.GradientAngle = 90;
            this.panHarmonicsList.TitleText = "List";
            // 
            // GriHarmonics
            // 
            this.GriHarmonics.AllowUserToAddRows = false;
            this.GriHarmonics.AllowUserToResizeColumns = false;
            this.GriHarmonics.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GriHarmonics.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GriHarmonics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GriHarmonics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Order,
            this.colUa,
            this.colPA,
            this.PHAS});
            this.GriHarmonics.ContextMenuStrip = this.popScope;
            this.GriHarmonics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GriHarmonics.Location = new System.Drawing.Point(0, 26);
            this.GriHarmonics.MultiSelect = false;
            this.GriHarmonics.Name = "GriHarmonics";
            this.GriHarmonics.RowHeadersVisible = false;
            this.GriHarmonics.RowHeadersWidth = 50;
            this.GriHarmonics.RowTemplate.Height = 23;
            this.GriHarmonics.Size = new System.Drawing.Size(1137, 286);
            this.GriHarmonics.TabIndex = 30;
            this.GriHarmonics.Resize += new System.EventHandler(this.GriHarmonics_SizeChanged);
            // 
            // Order
            // 
            this.Order.HeaderText = "Order";
            this.Order.Name = "Order";
            this.Order.ReadOnly = true;
            this.Order.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Order.Width = 40;
            // 
            // colUa
            // 
            this.colUa.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colUa.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colUa.HeaderText = "VOLT";
            this.colUa.Increment = 1D;
            this.colUa.Name = "colUa";
            this.colUa.ReadOnly = true;
            this.colUa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPA
            // 
            this.colPA.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colPA.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colPA.HeaderText = "DIST";
            this.colPA.Increment = 1D;
            this.colPA.Name = "colPA";
            this.colPA.ReadOnly = true;
            this.colPA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PHAS
            // 
            this.PHAS.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.PHAS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PHAS.HeaderText = "PHAS";
            this.PHAS.Increment = 1D;
            this.PHAS.Name = "PHAS";
            this.PHAS.ReadOnly = true;
            this.PHAS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // popScope
            // 
            this.popScope.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnusaveScope,
            this.mnuexportToExcel});
            this.popScope.Name = "popScope";
            this.popScope.Size = new System.Drawing.Size(176, 48);
            // 
            // mnusaveScope
            // 
            this.mnusaveScope.Name = "mnusaveScope";
            this.mnusaveScope.Size = new System.Drawing.Size(175, 22);
            this.mnusaveScope.Text = "Save To Bmp";
            this.mnusaveScope.Click += new System.EventHandler(this.mnusaveScope_Click);
            // 
            // mnuexportToExcel
            // 
            this.mnuexportToExcel.Name = "mnuexportToExcel";
            this.mnuexportToExcel.Size = new System.Drawing.Size(175, 22);
            this.mnuexportToExcel.Text = "Export To Excel...";
            this.mnuexportToExcel.Click += new System.EventHandler(this.mnuexportToExcel_Click);
            // 
            // panHarmonicsBar
            // 
            this.panHarmonicsBar.CanvasColor = System.Drawing.SystemColors.Control;
            this.panHarmonicsBar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panHarmonicsBar.Controls.Add(this.chartBar);
            this.panHarmonicsBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHarmonicsBar.Location = new System.Drawing.Point(0, 89);
            this.panHarmonicsBar.Name = "panHarmonicsBar";
            this.panHarmonicsBar.Size = new System.Drawing.Size(1137, 241);
            this.panHarmonicsBar.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panHarmonicsBar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panHarmonicsBar.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panHarmonicsBar.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panHarmonicsBar.Style.GradientAngle = 90;
            this.panHarmonicsBar.TabIndex = 31;
            this.panHarmonicsBar.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panHarmonicsBar.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panHarmonicsBar.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.panHarmonicsBar.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panHarmonicsBar.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panHarmonicsBar.TitleStyle.GradientAngle = 90;
            this.panHarmonicsBar.TitleText = "Bar";
            // 
            // chartBar
            // 
            chartArea1.AxisY.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Triangle;
            chartArea1.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.Maximum = 100D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 80.08644F;
            chartArea1.InnerPlotPosition.Width = 92.29894F;
            chartArea1.InnerPlotPosition.X = 5F;
            chartArea1.InnerPlotPosition.Y = 10F;
            chartArea1.Name = "V";
            this.chartBar.ChartAreas.Add(chartArea1);
            this.chartBar.ContextMenuStrip = this.popScope;
            this.chartBar.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chartBar.Legends.Add(legend1);
            this.chartBar.Location = new System.Drawing.Point(0, 26);
            this.chartBar.Name = "chartBar";
            series1.ChartArea = "V";
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "V";
            this.chartBar.Series.Add(series1);
            this.chartBar.Size = new System.Drawing.Size(1137, 215);
            this.chartBar.TabIndex = 5;
            // 
            // panHarmonicsSetup
            // 
            this.panHarmonicsSetup.CanvasColor = System.Drawing.SystemColors.Control;
            this.panHarmonicsSetup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panHarmonicsSetup.Controls.Add(this.ctlHarmonicUrms);
            this.panHarmonicsSetup.Controls.Add(this.ctlHarmonicUTHD);
            this.panHarmonicsSetup.Controls.Add(this.grpTHDFormal);
            this.panHarmonicsSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHarmonicsSetup.Location = new System.Drawing.Point(0, 0);
            this.panHarmonicsSetup.Name = "panHarmonicsSetup";
            this.panHarmonicsSetup.Size = new System.Drawing.Size(1137, 89);
            this.panHarmonicsSetup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panHarmonicsSetup.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panHarmonicsSetup.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panHarmonicsSetup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panHarmonicsSetup.Style.GradientAngle = 90;
            this.panHarmonicsSetup.TabIndex = 30;
            this.panHarmonicsSetup.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panHarmonicsSetup.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panHarmonicsSetup.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.panHarmonicsSetup.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panHarmonicsSetup.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panHarmonicsSetup.TitleStyle.GradientAngle = 90;
            this.panHarmonicsSetup.TitleText = "Setup";
            // 
            // ctlHarmonicUrms
            // 
            this.ctlHarmonicUrms.BackColor = System.Drawing.Color.Transparent;
            this.ctlHarmonicUrms.Caption = "Urms";
            this.ctlHarmonicUrms.CellBackColor = System.Drawing.Color.Lime;
            this.ctlHarmonicUrms.CurrentValue = 0D;
            this.ctlHarmonicUrms.Location = new System.Drawing.Point(514, 39);
            this.ctlHarmonicUrms.Name = "ctlHarmonicUrms";
            this.ctlHarmonicUrms.Price = 3;
            this.ctlHarmonicUrms.Size = new System.Drawing.Size(247, 30);
            this.ctlHarmonicUrms.TabIndex = 7;
            this.ctlHarmonicUrms.Units = "V";
            // 
            // ctlHarmonicUTHD
            // 
            this.ctlHarmonicUTHD.BackColor = System.Drawing.Color.Transparent;
            this.ctlHarmonicUTHD.Caption = "Uthd";
            this.ctlHarmonicUTHD.CellBackColor = System.Drawing.Color.Lime;
            this.ctlHarmonicUTHD.CurrentValue = 0D;
            this.ctlHarmonicUTHD.Location = new System.Drawing.Point(193, 39);
            this.ctlHarmonicUTHD.Name = "ctlHarmonicUTHD";
            this.ctlHarmonicUTHD.Price = 3;
            this.ctlHarmonicUTHD.Size = new System.Drawing.Size(247, 30);
            this.ctlHarmonicUTHD.TabIndex = 6;
            this.ctlHarmonicUTHD.Units = "%f";
            // 
            // grpTHDFormal
            // 
            this.grpTHDFormal.BackColor = System.Drawing.Color.Transparent;
            this.grpTHDFormal.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpTHDFormal.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpTHDFormal.Controls.Add(this.rdbHarmonicSetupTHDFormalf);
            this.grpTHDFormal.Controls.Add(this.rdbHarmonicSetupTHDFormalr);
            this.grpTHDFormal.Location = new System.Drawing.Point(12, 31);
            this.grpTHDFormal.Name = "grpTHDFormal";
            this.grpTHDFormal.Size = new System.Drawing.Size(130, 48);
            this.grpTHDFormal.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpTHDFormal.Style.BackColorGradientAngle = 90;
            this.grpTHDFormal.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpTHDFormal.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTHDFormal.Style.BorderBottomWidth = 1;
            this.grpTHDFormal.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpTHDFormal.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTHDFormal.Style.BorderLeftWidth = 1;
            this.grpTHDFormal.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTHDFormal.Style.BorderRightWidth = 1;
            this.grpTHDFormal.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpTHDFormal.Style.BorderTopWidth = 1;
            this.grpTHDFormal.Style.CornerDiameter = 4;
            this.grpTHDFormal.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpTHDFormal.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpTHDFormal.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpTHDFormal.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpTHDFormal.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpTHDFormal.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpTHDFormal.TabIndex = 1;
            this.grpTHDFormal.Text = "THD Formal";
            // 
            // rdbHarmonicSetupTHDFormalf
            // 
            this.rdbHarmonicSetupTHDFormalf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbHarmonicSetupTHDFormalf.AutoSize = true;
            this.rdbHarmonicSetupTHDFormalf.BackColor = System.Drawing.Color.Transparent;
            this.rdbHarmonicSetupTHDFormalf.Location = new System.Drawing.Point(75, 3);
            this.rdbHarmonicSetupTHDFormalf.Name = "rdbHarmonicSetupTHDFormalf";
            this.rdbHarmonicSetupTHDFormalf.Size = new System.Drawing.Size(35, 16);
            this.rdbHarmonicSetupTHDFormalf.TabIndex = 2;
            this.rdbHarmonicSetupTHDFormalf.Text = "%f";
            this.rdbHarmonicSetupTHDFormalf.UseVisualStyleBackColor = false;
            this.rdbHarmonicSetupTHDFormalf.Click += new System.EventHandler(this.rdbHarmonicSetupTHDFormalf_Click);
            // 
            // rdbHarmonicSetupTHDFormalr
            // 
            this.rdbHarmonicSetupTHDFormalr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbHarmonicSetupTHDFormalr.AutoSize = true;
            this.rdbHarmonicSetupTHDFormalr.BackColor = System.Drawing.Color.Transparent;
            this.rdbHarmonicSetupTHDFormalr.Checked = true;
            this.rdbHarmonicSetupTHDFormalr.Location = new System.Drawing.Point(10, 3);
            this.rdbHarmonicSetupTHDFormalr.Name = "rdbHarmonicSetupTHDFormalr";
            this.rdbHarmonicSetupTHDFormalr.Size = new System.Drawing.Size(35, 16);
            this.rdbHarmonicSetupTHDFormalr.TabIndex = 1;
            this.rdbHarmonicSetupTHDFormalr.TabStop = true;
            this.rdbHarmonicSetupTHDFormalr.Text = "%r";
            this.rdbHarmonicSetupTHDFormalr.UseVisualStyleBackColor = false;
            this.rdbHarmonicSetupTHDFormalr.Click += new System.EventHandler(this.rdbHarmonicSetupTHDFormalr_Click);
            // 
            // superTabItemHarmonic
            // 
            this.superTabItemHarmonic.AttachedControl = this.superTabControlPanelBar;
            this.superTabItemHarmonic.GlobalItem = false;
            this.superTabItemHarmonic.Name = "superTabItemHarmonic";
            this.superTabItemHarmonic.Text = "Harmonic";
            this.superTabItemHarmonic.Visible = false;
            // 
            // superTabControlPanelWave
            // 
            this.superTabControlPanelWave.AutoScroll = true;
            this.superTabControlPanelWave.Controls.Add(this.zedScopeGraph);
            this.superTabControlPanelWave.Controls.Add(this.panScopeParamter2);
            this.superTabControlPanelWave.Controls.Add(this.panScopeParamter1);
            this.superTabControlPanelWave.Controls.Add(this.panWaveSetup);
            this.superTabControlPanelWave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelWave.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelWave.Name = "superTabControlPanelWave";
            this.superTabControlPanelWave.Size = new System.Drawing.Size(1137, 642);
            this.superTabControlPanelWave.TabIndex = 0;
            this.superTabControlPanelWave.TabItem = this.superTabItemWave;
            // 
            // zedScopeGraph
            // 
            this.zedScopeGraph.BackColor = System.Drawing.Color.Cyan;
            this.zedScopeGraph.ContextMenuStrip = this.popScope;
            this.zedScopeGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedScopeGraph.IsEnableHEdit = true;
            this.zedScopeGraph.IsEnableHPan = false;
            this.zedScopeGraph.IsEnableHZoom = false;
            this.zedScopeGraph.IsEnableSelection = true;
            this.zedScopeGraph.IsEnableVEdit = true;
            this.zedScopeGraph.IsEnableVPan = false;
            this.zedScopeGraph.IsEnableVZoom = false;
            this.zedScopeGraph.IsEnableWheelZoom = false;
            this.zedScopeGraph.IsPrintFillPage = false;
            this.zedScopeGraph.IsPrintKeepAspectRatio = false;
            this.zedScopeGraph.IsPrintScaleAll = false;
            this.zedScopeGraph.IsShowContextMenu = false;
            this.zedScopeGraph.IsShowCopyMessage = false;
            this.zedScopeGraph.Location = new System.Drawing.Point(0, 64);
            this.zedScopeGraph.Name = "zedScopeGraph";
            this.zedScopeGraph.ScrollGrace = 0D;
            this.zedScopeGraph.ScrollMaxX = 0D;
            this.zedScopeGraph.ScrollMaxY = 0D;
            this.zedScopeGraph.ScrollMaxY2 = 0D;
            this.zedScopeGraph.ScrollMinX = 0D;
            this.zedScopeGraph.ScrollMinY = 0D;
            this.zedScopeGraph.ScrollMinY2 = 0D;
            this.zedScopeGraph.Size = new System.Drawing.Size(948, 545);
            this.zedScopeGraph.TabIndex = 28;
            // 
            // panScopeParamter2
            // 
            this.panScopeParamter2.BackColor = System.Drawing.Color.Transparent;
            this.panScopeParamter2.Controls.Add(this.btnScopeAuto);
            this.panScopeParamter2.Controls.Add(this.btnScopeSingle);
            this.panScopeParamter2.Controls.Add(this.btnScopeStop);
            this.panScopeParamter2.Controls.Add(this.btnScopeRun);
            this.panScopeParamter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panScopeParamter2.Location = new System.Drawing.Point(0, 609);
            this.panScopeParamter2.Name = "panScopeParamter2";
            this.panScopeParamter2.Size = new System.Drawing.Size(948, 33);
            this.panScopeParamter2.TabIndex = 26;
            this.panScopeParamter2.Resize += new System.EventHandler(this.panScopeParamter2_Resize);
            // 
            // btnScopeAuto
            // 
            this.btnScopeAuto.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScopeAuto.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeAuto.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnScopeAuto.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeAuto.Location = new System.Drawing.Point(244, 6);
            this.btnScopeAuto.Name = "btnScopeAuto";
            this.btnScopeAuto.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnScopeAuto.Size = new System.Drawing.Size(64, 22);
            this.btnScopeAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnScopeAuto.TabIndex = 102;
            this.btnScopeAuto.Tag = "1";
            this.btnScopeAuto.Text = "Auto";
            this.btnScopeAuto.TextColor = System.Drawing.Color.Black;
            this.btnScopeAuto.Click += new System.EventHandler(this.btnScopeAuto_Click);
            // 
            // btnScopeSingle
            // 
            this.btnScopeSingle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScopeSingle.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeSingle.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnScopeSingle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeSingle.Location = new System.Drawing.Point(164, 6);
            this.btnScopeSingle.Name = "btnScopeSingle";
            this.btnScopeSingle.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnScopeSingle.Size = new System.Drawing.Size(64, 22);
            this.btnScopeSingle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnScopeSingle.TabIndex = 101;
            this.btnScopeSingle.Tag = "1";
            this.btnScopeSingle.Text = "Single";
            this.btnScopeSingle.TextColor = System.Drawing.Color.Black;
            this.btnScopeSingle.Click += new System.EventHandler(this.btnScopeSingle_Click);
            // 
            // btnScopeStop
            // 
            this.btnScopeStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScopeStop.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeStop.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnScopeStop.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeStop.Location = new System.Drawing.Point(88, 6);
            this.btnScopeStop.Name = "btnScopeStop";
            this.btnScopeStop.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnScopeStop.Size = new System.Drawing.Size(64, 22);
            this.btnScopeStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnScopeStop.TabIndex = 100;
            this.btnScopeStop.Tag = "1";
            this.btnScopeStop.Text = "Stop";
            this.btnScopeStop.TextColor = System.Drawing.Color.Black;
            this.btnScopeStop.Click += new System.EventHandler(this.btnScopeStop_Click);
            // 
            // btnScopeRun
            // 
            this.btnScopeRun.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScopeRun.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeRun.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnScopeRun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeRun.Location = new System.Drawing.Point(12, 6);
            this.btnScopeRun.Name = "btnScopeRun";
            this.btnScopeRun.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnScopeRun.Size = new System.Drawing.Size(64, 22);
            this.btnScopeRun.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnScopeRun.TabIndex = 99;
            this.btnScopeRun.Tag = "1";
            this.btnScopeRun.Text = "Run";
            this.btnScopeRun.TextColor = System.Drawing.Color.Black;
            this.btnScopeRun.Click += new System.EventHandler(this.btnScopeRun_Click);
            // 
            // panScopeParamter1
            // 
            this.panScopeParamter1.BackColor = System.Drawing.Color.Black;
            this.panScopeParamter1.Controls.Add(this.lblTrigA);
            this.panScopeParamter1.Controls.Add(this.lblBaseA);
            this.panScopeParamter1.Controls.Add(this.lblTrigV);
            this.panScopeParamter1.Controls.Add(this.lblBaseU);
            this.panScopeParamter1.Controls.Add(this.lblTrigDivTime);
            this.panScopeParamter1.Controls.Add(this.lblTrigDelay);
            this.panScopeParamter1.Controls.Add(this.lblAR);
            this.panScopeParamter1.Controls.Add(this.lblUR);
            this.panScopeParamter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panScopeParamter1.Location = new System.Drawing.Point(0, 0);
            this.panScopeParamter1.Name = "panScopeParamter1";
            this.panScopeParamter1.Size = new System.Drawing.Size(948, 64);
            this.panScopeParamter1.TabIndex = 22;
            this.panScopeParamter1.Resize += new System.EventHandler(this.panScopeParamter1_Resize);
            // 
            // lblTrigA
            // 
            this.lblTrigA.AutoSize = true;
            this.lblTrigA.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrigA.ForeColor = System.Drawing.Color.Red;
            this.lblTrigA.Location = new System.Drawing.Point(677, 42);
            this.lblTrigA.Name = "lblTrigA";
            this.lblTrigA.Size = new System.Drawing.Size(49, 14);
            this.lblTrigA.TabIndex = 33;
            this.lblTrigA.Text = "0.000A";
            // 
            // lblBaseA
            // 
            this.lblBaseA.AutoSize = true;
            this.lblBaseA.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaseA.ForeColor = System.Drawing.Color.Yellow;
            this.lblBaseA.Location = new System.Drawing.Point(418, 42);
            this.lblBaseA.Name = "lblBaseA";
            this.lblBaseA.Size = new System.Drawing.Size(49, 14);
            this.lblBaseA.TabIndex = 32;
            this.lblBaseA.Text = "0.000A";
            // 
            // lblTrigV
            // 
            this.lblTrigV.AutoSize = true;
            this.lblTrigV.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrigV.ForeColor = System.Drawing.Color.Red;
            this.lblTrigV.Location = new System.Drawing.Point(207, 47);
            this.lblTrigV.Name = "lblTrigV";
            this.lblTrigV.Size = new System.Drawing.Size(49, 14);
            this.lblTrigV.TabIndex = 31;
            this.lblTrigV.Text = "0.000V";
            // 
            // lblBaseU
            // 
            this.lblBaseU.AutoSize = true;
            this.lblBaseU.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaseU.ForeColor = System.Drawing.Color.Yellow;
            this.lblBaseU.Location = new System.Drawing.Point(10, 42);
            this.lblBaseU.Name = "lblBaseU";
            this.lblBaseU.Size = new System.Drawing.Size(49, 14);
            this.lblBaseU.TabIndex = 30;
            this.lblBaseU.Text = "0.000V";
            // 
            // lblTrigDivTime
            // 
            this.lblTrigDivTime.AutoSize = true;
            this.lblTrigDivTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrigDivTime.ForeColor = System.Drawing.Color.White;
            this.lblTrigDivTime.Location = new System.Drawing.Point(677, 11);
            this.lblTrigDivTime.Name = "lblTrigDivTime";
            this.lblTrigDivTime.Size = new System.Drawing.Size(49, 14);
            this.lblTrigDivTime.TabIndex = 25;
            this.lblTrigDivTime.Text = "500ms/";
            // 
            // lblTrigDelay
            // 
            this.lblTrigDelay.AutoSize = true;
            this.lblTrigDelay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrigDelay.ForeColor = System.Drawing.Color.Yellow;
            this.lblTrigDelay.Location = new System.Drawing.Point(418, 11);
            this.lblTrigDelay.Name = "lblTrigDelay";
            this.lblTrigDelay.Size = new System.Drawing.Size(63, 14);
            this.lblTrigDelay.TabIndex = 24;
            this.lblTrigDelay.Text = "200.00ms";
            // 
            // lblAR
            // 
            this.lblAR.AutoSize = true;
            this.lblAR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAR.ForeColor = System.Drawing.Color.White;
            this.lblAR.Location = new System.Drawing.Point(207, 11);
            this.lblAR.Name = "lblAR";
            this.lblAR.Size = new System.Drawing.Size(35, 14);
            this.lblAR.TabIndex = 23;
            this.lblAR.Text = "5mA/";
            // 
            // lblUR
            // 
            this.lblUR.AutoSize = true;
            this.lblUR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUR.ForeColor = System.Drawing.Color.White;
            this.lblUR.Location = new System.Drawing.Point(10, 11);
            this.lblUR.Name = "lblUR";
            this.lblUR.Size = new System.Drawing.Size(28, 14);
            this.lblUR.TabIndex = 22;
            this.lblUR.Text = "1V/";
            // 
            // panWaveSetup
            // 
            this.panWaveSetup.Controls.Add(this.tableLayoutPanel1);
            this.panWaveSetup.Dock = System.Windows.Forms.DockStyle.Right;
            this.panWaveSetup.Location = new System.Drawing.Point(948, 0);
            this.panWaveSetup.Name = "panWaveSetup";
            this.panWaveSetup.Size = new System.Drawing.Size(189, 642);
            this.panWaveSetup.TabIndex = 14;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.axiKnobSet, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.grpKnobSelect, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.grpTDIV, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.grpIRange, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.grpVRange, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.grpTrigSlope, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.grpScopeVisible, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpTrigSource, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grpTrigMode, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(189, 642);
            this.tableLayoutPanel1.TabIndex = 30;
            // 
            // axiKnobSet
            // 
            this.axiKnobSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axiKnobSet.Location = new System.Drawing.Point(3, 393);
            this.axiKnobSet.Name = "axiKnobSet";
            this.axiKnobSet.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axiKnobSet.OcxState")));
            this.axiKnobSet.Size = new System.Drawing.Size(183, 246);
            this.axiKnobSet.TabIndex = 45;
            this.axiKnobSet.OnPositionChange += new System.EventHandler(this.axiKnobSet_OnPositionChange);
            this.axiKnobSet.OnDblClick += new System.EventHandler(this.axiKnobSet_OnDblClick);
            this.axiKnobSet.OnPositionChangeFinished += new System.EventHandler(this.axiKnobSet_OnPositionChangeFinished);
            this.axiKnobSet.OnKeyDown += new AxisAnalogLibrary.IiKnobXEvents_OnKeyDownEventHandler(this.axiKnobSet_OnKeyDown);
            // 
            // grpKnobSelect
            // 
            this.grpKnobSelect.Controls.Add(this.rdbKnobSelectNone);
            this.grpKnobSelect.Controls.Add(this.rdbKnobSelectTDel);
            this.grpKnobSelect.Controls.Add(this.rdbKnobSelectTLev);
            this.grpKnobSelect.Controls.Add(this.rdbKnobSelectA);
            this.grpKnobSelect.Controls.Add(this.rdbKnobSelectU);
            this.grpKnobSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpKnobSelect.Location = new System.Drawing.Point(3, 318);
            this.grpKnobSelect.Name = "grpKnobSelect";
            this.grpKnobSelect.Size = new System.Drawing.Size(183, 69);
            this.grpKnobSelect.TabIndex = 37;
            this.grpKnobSelect.TabStop = false;
            this.grpKnobSelect.Text = "Knob Select";
            // 
            // rdbKnobSelectNone
            // 
            this.rdbKnobSelectNone.AutoSize = true;
            this.rdbKnobSelectNone.Checked = true;
            this.rdbKnobSelectNone.Location = new System.Drawing.Point(68, 17);
            this.rdbKnobSelectNone.Name = "rdbKnobSelectNone";
            this.rdbKnobSelectNone.Size = new System.Drawing.Size(47, 16);
            this.rdbKnobSelectNone.TabIndex = 6;
            this.rdbKnobSelectNone.TabStop = true;
            this.rdbKnobSelectNone.Text = "None";
            this.rdbKnobSelectNone.UseVisualStyleBackColor = true;
            this.rdbKnobSelectNone.Visible = false;
            // 
            // rdbKnobSelectTDel
            // 
            this.rdbKnobSelectTDel.AutoSize = true;
            this.rdbKnobSelectTDel.Location = new System.Drawing.Point(126, 43);
            this.rdbKnobSelectTDel.Name = "rdbKnobSelectTDel";
            this.rdbKnobSelectTDel.Size = new System.Drawing.Size(53, 16);
            this.rdbKnobSelectTDel.TabIndex = 5;
            this.rdbKnobSelectTDel.Text = "T/Del";
            this.rdbKnobSelectTDel.UseVisualStyleBackColor = true;
            this.rdbKnobSelectTDel.Click += new System.EventHandler(this.rdbKnobSelectTDel_Click);
            // 
            // rdbKnobSelectTLev
            // 
            this.rdbKnobSelectTLev.AutoSize = true;
            this.rdbKnobSelectTLev.Location = new System.Drawing.Point(10, 43);
            this.rdbKnobSelectTLev.Name = "rdbKnobSelectTLev";
            this.rdbKnobSelectTLev.Size = new System.Drawing.Size(53, 16);
            this.rdbKnobSelectTLev.TabIndex = 4;
            this.rdbKnobSelectTLev.Text = "T/Lev";
            this.rdbKnobSelectTLev.UseVisualStyleBackColor = true;
            this.rdbKnobSelectTLev.Click += new System.EventHandler(this.rdbKnobSelectTLev_Click);
            // 
            // rdbKnobSelectA
            // 
            this.rdbKnobSelectA.AutoSize = true;
            this.rdbKnobSelectA.Location = new System.Drawing.Point(126, 18);
            this.rdbKnobSelectA.Name = "rdbKnobSelectA";
            this.rdbKnobSelectA.Size = new System.Drawing.Size(29, 16);
            this.rdbKnobSelectA.TabIndex = 2;
            this.rdbKnobSelectA.Text = "A";
            this.rdbKnobSelectA.UseVisualStyleBackColor = true;
            this.rdbKnobSelectA.Click += new System.EventHandler(this.rdbKnobSelectA_Click);
            // 
            // rdbKnobSelectU
            // 
            this.rdbKnobSelectU.AutoSize = true;
            this.rdbKnobSelectU.Location = new System.Drawing.Point(10, 18);
            this.rdbKnobSelectU.Name = "rdbKnobSelectU";
            this.rdbKnobSelectU.Size = new System.Drawing.Size(29, 16);
            this.rdbKnobSelectU.TabIndex = 0;
            this.rdbKnobSelectU.Text = "U";
            this.rdbKnobSelectU.UseVisualStyleBackColor = true;
            this.rdbKnobSelectU.Click += new System.EventHandler(this.rdbKnobSelectU_Click);
            // 
            // grpTDIV
            // 
            this.grpTDIV.Controls.Add(this.cbxTDiv);
            this.grpTDIV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTDIV.Location = new System.Drawing.Point(3, 273);
            this.grpTDIV.Name = "grpTDIV";
            this.grpTDIV.Size = new System.Drawing.Size(183, 39);
            this.grpTDIV.TabIndex = 44;
            this.grpTDIV.TabStop = false;
            this.grpTDIV.Text = "T/Div";
            // 
            // cbxTDiv
            // 
            this.cbxTDiv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTDiv.FormattingEnabled = true;
            this.cbxTDiv.Items.AddRange(new object[] {
            "500us",
            "1ms",
            "2ms",
            "5ms",
            "10ms",
            "20ms",
            "50ms",
            "100ms",
            "200ms",
            "500ms"});
            this.cbxTDiv.Location = new System.Drawing.Point(10, 15);
            this.cbxTDiv.Name = "cbxTDiv";
            this.cbxTDiv.Size = new System.Drawing.Size(162, 20);
            this.cbxTDiv.TabIndex = 1;
            this.cbxTDiv.SelectedIndexChanged += new System.EventHandler(this.cbxTDiv_SelectedIndexChanged);
            // 
            // grpIRange
            // 
            this.grpIRange.Controls.Add(this.cbxARange);
            this.grpIRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpIRange.Location = new System.Drawing.Point(3, 228);
            this.grpIRange.Name = "grpIRange";
            this.grpIRange.Size = new System.Drawing.Size(183, 39);
            this.grpIRange.TabIndex = 43;
            this.grpIRange.TabStop = false;
            this.grpIRange.Text = "I Range";
            // 
            // cbxARange
            // 
            this.cbxARange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxARange.FormattingEnabled = true;
            this.cbxARange.Location = new System.Drawing.Point(10, 15);
            this.cbxARange.Name = "cbxARange";
            this.cbxARange.Size = new System.Drawing.Size(162, 20);
            this.cbxARange.TabIndex = 1;
            this.cbxARange.SelectedIndexChanged += new System.EventHandler(this.cbxARange_SelectedIndexChanged);
            // 
            // grpVRange
            // 
            this.grpVRange.Controls.Add(this.cbxVRange);
            this.grpVRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpVRange.Location = new System.Drawing.Point(3, 183);
            this.grpVRange.Name = "grpVRange";
            this.grpVRange.Size = new System.Drawing.Size(183, 39);
            this.grpVRange.TabIndex = 42;
            this.grpVRange.TabStop = false;
            this.grpVRange.Text = "U Range";
            // 
            // cbxVRange
            // 
            this.cbxVRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVRange.FormattingEnabled = true;
            this.cbxVRange.Items.AddRange(new object[] {
            "1V",
            "2V",
            "5V",
            "10V",
            "20V",
            "50V",
            "100V",
            "200V"});
            this.cbxVRange.Location = new System.Drawing.Point(10, 15);
            this.cbxVRange.Name = "cbxVRange";
            this.cbxVRange.Size = new System.Drawing.Size(162, 20);
            this.cbxVRange.TabIndex = 1;
            this.cbxVRange.SelectedIndexChanged += new System.EventHandler(this.cbxVRange_SelectedIndexChanged);
            // 
            // grpTrigSlope
            // 
            this.grpTrigSlope.Controls.Add(this.rdbTrigSlopeANY);
            this.grpTrigSlope.Controls.Add(this.rdbTrigSlopeNeg);
            this.grpTrigSlope.Controls.Add(this.rdbTrigSlopePos);
            this.grpTrigSlope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTrigSlope.Location = new System.Drawing.Point(3, 138);
            this.grpTrigSlope.Name = "grpTrigSlope";
            this.grpTrigSlope.Size = new System.Drawing.Size(183, 39);
            this.grpTrigSlope.TabIndex = 41;
            this.grpTrigSlope.TabStop = false;
            this.grpTrigSlope.Text = "Trig Slope";
            // 
            // rdbTrigSlopeANY
            // 
            this.rdbTrigSlopeANY.AutoSize = true;
            this.rdbTrigSlopeANY.Location = new System.Drawing.Point(126, 18);
            this.rdbTrigSlopeANY.Name = "rdbTrigSlopeANY";
            this.rdbTrigSlopeANY.Size = new System.Drawing.Size(41, 16);
            this.rdbTrigSlopeANY.TabIndex = 3;
            this.rdbTrigSlopeANY.Text = "ANY";
            this.rdbTrigSlopeANY.UseVisualStyleBackColor = true;
            this.rdbTrigSlopeANY.Click += new System.EventHandler(this.rdbTrigSlopeANY_Click);
            // 
            // rdbTrigSlopeNeg
            // 
            this.rdbTrigSlopeNeg.AutoSize = true;
            this.rdbTrigSlopeNeg.Location = new System.Drawing.Point(68, 18);
            this.rdbTrigSlopeNeg.Name = "rdbTrigSlopeNeg";
            this.rdbTrigSlopeNeg.Size = new System.Drawing.Size(41, 16);
            this.rdbTrigSlopeNeg.TabIndex = 2;
            this.rdbTrigSlopeNeg.Text = "NEG";
            this.rdbTrigSlopeNeg.UseVisualStyleBackColor = true;
            this.rdbTrigSlopeNeg.Click += new System.EventHandler(this.rdbTrigSlopeNeg_Click);
            // 
            // rdbTrigSlopePos
            // 
            this.rdbTrigSlopePos.AutoSize = true;
            this.rdbTrigSlopePos.Checked = true;
            this.rdbTrigSlopePos.Location = new System.Drawing.Point(10, 18);
            this.rdbTrigSlopePos.Name = "rdbTrigSlopePos";
            this.rdbTrigSlopePos.Size = new System.Drawing.Size(41, 16);
            this.rdbTrigSlopePos.TabIndex = 0;
            this.rdbTrigSlopePos.TabStop = true;
            this.rdbTrigSlopePos.Text = "POS";
            this.rdbTrigSlopePos.UseVisualStyleBackColor = true;
            this.rdbTrigSlopePos.Click += new System.EventHandler(this.rdbTrigSlopePos_Click);
            // 
            // grpScopeVisible
            // 
            this.grpScopeVisible.Controls.Add(this.rdbVAPlotVisible);
            this.grpScopeVisible.Controls.Add(this.rdbAPlotVisible);
            this.grpScopeVisible.Controls.Add(this.rdbVPlotVisible);
            this.grpScopeVisible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpScopeVisible.Location = new System.Drawing.Point(3, 3);
            this.grpScopeVisible.Name = "grpScopeVisible";
            this.grpScopeVisible.Size = new System.Drawing.Size(183, 39);
            this.grpScopeVisible.TabIndex = 38;
            this.grpScopeVisible.TabStop = false;
            this.grpScopeVisible.Text = "Curve Visible";
            // 
            // rdbVAPlotVisible
            // 
            this.rdbVAPlotVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbVAPlotVisible.AutoSize = true;
            this.rdbVAPlotVisible.BackColor = System.Drawing.Color.Transparent;
            this.rdbVAPlotVisible.Location = new System.Drawing.Point(126, 16);
            this.rdbVAPlotVisible.Name = "rdbVAPlotVisible";
            this.rdbVAPlotVisible.Size = new System.Drawing.Size(35, 16);
            this.rdbVAPlotVisible.TabIndex = 7;
            this.rdbVAPlotVisible.Text = "UA";
            this.rdbVAPlotVisible.UseVisualStyleBackColor = false;
            this.rdbVAPlotVisible.Click += new System.EventHandler(this.rdbVAPlotVisible_Click);
            // 
            // rdbAPlotVisible
            // 
            this.rdbAPlotVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbAPlotVisible.AutoSize = true;
            this.rdbAPlotVisible.BackColor = System.Drawing.Color.Transparent;
            this.rdbAPlotVisible.Location = new System.Drawing.Point(68, 16);
            this.rdbAPlotVisible.Name = "rdbAPlotVisible";
            this.rdbAPlotVisible.Size = new System.Drawing.Size(29, 16);
            this.rdbAPlotVisible.TabIndex = 6;
            this.rdbAPlotVisible.Text = "A";
            this.rdbAPlotVisible.UseVisualStyleBackColor = false;
            this.rdbAPlotVisible.Click += new System.EventHandler(this.rdbAPlotVisible_Click);
            // 
            // rdbVPlotVisible
            // 
            this.rdbVPlotVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbVPlotVisible.AutoSize = true;
            this.rdbVPlotVisible.BackColor = System.Drawing.Color.Transparent;
            this.rdbVPlotVisible.Checked = true;
            this.rdbVPlotVisible.Location = new System.Drawing.Point(10, 16);
            this.rdbVPlotVisible.Name = "rdbVPlotVisible";
            this.rdbVPlotVisible.Size = new System.Drawing.Size(29, 16);
            this.rdbVPlotVisible.TabIndex = 5;
            this.rdbVPlotVisible.TabStop = true;
            this.rdbVPlotVisible.Text = "U";
            this.rdbVPlotVisible.UseVisualStyleBackColor = false;
            this.rdbVPlotVisible.Click += new System.EventHandler(this.rdbVPlotVisible_Click);
            // 
            // grpTrigSource
            // 
            this.grpTrigSource.Controls.Add(this.rdbTrigSourceA);
            this.grpTrigSource.Controls.Add(this.rdbTrigSourceU);
            this.grpTrigSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTrigSource.Location = new System.Drawing.Point(3, 48);
            this.grpTrigSource.Name = "grpTrigSource";
            this.grpTrigSource.Size = new System.Drawing.Size(183, 39);
            this.grpTrigSource.TabIndex = 40;
            this.grpTrigSource.TabStop = false;
            this.grpTrigSource.Text = "Trig Source";
            // 
            // rdbTrigSourceA
            // 
            this.rdbTrigSourceA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbTrigSourceA.AutoSize = true;
            this.rdbTrigSourceA.BackColor = System.Drawing.Color.Transparent;
            this.rdbTrigSourceA.Location = new System.Drawing.Point(126, 16);
            this.rdbTrigSourceA.Name = "rdbTrigSourceA";
            this.rdbTrigSourceA.Size = new System.Drawing.Size(29, 16);
            this.rdbTrigSourceA.TabIndex = 4;
            this.rdbTrigSourceA.Text = "A";
            this.rdbTrigSourceA.UseVisualStyleBackColor = false;
            this.rdbTrigSourceA.Click += new System.EventHandler(this.rdbTrigSourceA_Click);
            // 
            // rdbTrigSourceU
            // 
            this.rdbTrigSourceU.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbTrigSourceU.AutoSize = true;
            this.rdbTrigSourceU.BackColor = System.Drawing.Color.Transparent;
            this.rdbTrigSourceU.Checked = true;
            this.rdbTrigSourceU.Location = new System.Drawing.Point(10, 19);
            this.rdbTrigSourceU.Name = "rdbTrigSourceU";
            this.rdbTrigSourceU.Size = new System.Drawing.Size(29, 16);
            this.rdbTrigSourceU.TabIndex = 3;
            this.rdbTrigSourceU.TabStop = true;
            this.rdbTrigSourceU.Text = "U";
            this.rdbTrigSourceU.UseVisualStyleBackColor = false;
            this.rdbTrigSourceU.Click += new System.EventHandler(this.rdbTrigSourceU_Click);
            // 
            // grpTrigMode
            // 
            this.grpTrigMode.Controls.Add(this.rdbTrigModeNorm);
            this.grpTrigMode.Controls.Add(this.rdbTrigModeAuto);
            this.grpTrigMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTrigMode.Location = new System.Drawing.Point(3, 93);
            this.grpTrigMode.Name = "grpTrigMode";
            this.grpTrigMode.Size = new System.Drawing.Size(183, 39);
            this.grpTrigMode.TabIndex = 40;
            this.grpTrigMode.TabStop = false;
            this.grpTrigMode.Text = "Trig Mode";
            // 
            // rdbTrigModeNorm
            // 
            this.rdbTrigModeNorm.AutoSize = true;
            this.rdbTrigModeNorm.Location = new System.Drawing.Point(126, 17);
            this.rdbTrigModeNorm.Name = "rdbTrigModeNorm";
            this.rdbTrigModeNorm.Size = new System.Drawing.Size(47, 16);
            this.rdbTrigModeNorm.TabIndex = 2;
            this.rdbTrigModeNorm.Text = "Norm";
            this.rdbTrigModeNorm.UseVisualStyleBackColor = true;
            this.rdbTrigModeNorm.Click += new System.EventHandler(this.rdbTrigModeNorm_Click);
            // 
            // rdbTrigModeAuto
            // 
            this.rdbTrigModeAuto.AutoSize = true;
            this.rdbTrigModeAuto.Checked = true;
            this.rdbTrigModeAuto.Location = new System.Drawing.Point(10, 18);
            this.rdbTrigModeAuto.Name = "rdbTrigModeAuto";
            this.rdbTrigModeAuto.Size = new System.Drawing.Size(47, 16);
            this.rdbTrigModeAuto.TabIndex = 0;
            this.rdbTrigModeAuto.TabStop = true;
            this.rdbTrigModeAuto.Text = "Auto";
            this.rdbTrigModeAuto.UseVisualStyleBackColor = true;
            this.rdbTrigModeAuto.Click += new System.EventHandler(this.rdbTrigModeAuto_Click);
            // 
            // superTabItemWave
            // 
            this.superTabItemWave.AttachedControl = this.superTabControlPanelWave;
            this.superTabItemWave.GlobalItem = false;
            this.superTabItemWave.Name = "superTabItemWave";
            this.superTabItemWave.Text = "Scope";
            this.superTabItemWave.Visible = false;
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2013;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "BMP files (*.BMP)|*.BMP";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Blue;
            this.label22.Location = new System.Drawing.Point(1002, 17);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 14);
            this.label22.TabIndex = 10000;
            this.label22.Text = "Ver 1.0.1.0";
            // 
            // grdListOrder
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.grdListOrder.DefaultCellStyle = dataGridViewCellStyle3;
            this.grdListOrder.HeaderText = "Order";
            this.grdListOrder.Name = "grdListOrder";
            this.grdListOrder.ReadOnly = true;
            this.grdListOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.grdListOrder.Width = 40;
            // 
            // grdListLevel
            // 
            this.grdListLevel.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.grdListLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.grdListLevel.DefaultCellStyle = dataGridViewCellStyle4;
            this.grdListLevel.HeaderText = "Level";
            this.grdListLevel.Increment = 1D;
            this.grdListLevel.MaxValue = 99999D;
            this.grdListLevel.MinValue = 0D;
            this.grdListLevel.Name = "grdListLevel";
            this.grdListLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grdListDelay
            // 
            this.grdListDelay.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.grdListDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.grdListDelay.DefaultCellStyle = dataGridViewCellStyle5;
            this.grdListDelay.DisplayFormat = "N1";
            this.grdListDelay.HeaderText = "Delay(s)";
            this.grdListDelay.Increment = 1D;
            this.grdListDelay.MaxValue = 3600D;
            this.grdListDelay.MinValue = 0.1D;
            this.grdListDelay.Name = "grdListDelay";
            this.grdListDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colListPF
            // 
            this.colListPF.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colListPF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colListPF.HeaderText = "PF";
            this.colListPF.Increment = 1D;
            this.colListPF.Name = "colListPF";
            this.colListPF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colListOnOff
            // 
            this.colListOnOff.HeaderText = "On/Off";
            this.colListOnOff.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.colListOnOff.Name = "colListOnOff";
            // 
            // IT8615Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1137, 785);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.panMainPanel);
            this.Controls.Add(this.barToolBar);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "IT8615Form";
            this.Text = "IT8615Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IT8615Form_FormClosing);
            this.Shown += new System.EventHandler(this.IT8615Form_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.barToolBar)).EndInit();
            this.barToolBar.ResumeLayout(false);
            this.barToolBar.PerformLayout();
            this.panMainPanel.ResumeLayout(false);
            this.panMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchShortOnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledUV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledFE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledLDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOCRms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOCPeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchACDC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchInputOnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProgram)).EndInit();
            this.panel2.ResumeLayout(false);
            this.grpRunTimes.ResumeLayout(false);
            this.grpRunTimes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtRunTimes)).EndInit();
            this.superTabControlPanelMeter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtILimitValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetTOutValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetPFValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetCFValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetValue)).EndInit();
            this.superTabControlPanelBar.ResumeLayout(false);
            this.panHarmonicsList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GriHarmonics)).EndInit();
            this.popScope.ResumeLayout(false);
            this.panHarmonicsBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartBar)).EndInit();
            this.panHarmonicsSetup.ResumeLayout(false);
            this.grpTHDFormal.ResumeLayout(false);
            this.grpTHDFormal.PerformLayout();
            this.superTabControlPanelWave.ResumeLayout(false);
            this.panScopeParamter2.ResumeLayout(false);
            this.panScopeParamter1.ResumeLayout(false);
            this.panScopeParamter1.PerformLayout();
            this.panWaveSetup.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobSet)).EndInit();
            this.grpKnobSelect.ResumeLayout(false);
            this.grpKnobSelect.PerformLayout();
            this.grpTDIV.ResumeLayout(false);
            this.grpIRange.ResumeLayout(false);
            this.grpVRange.ResumeLayout(false);
            this.grpTrigSlope.ResumeLayout(false);
            this.grpTrigSlope.PerformLayout();
            this.grpScopeVisible.ResumeLayout(false);
            this.grpScopeVisible.PerformLayout();
            this.grpTrigSource.ResumeLayout(false);
            this.grpTrigSource.PerformLayout();
            this.grpTrigMode.ResumeLayout(false);
            this.grpTrigMode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
