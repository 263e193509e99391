namespace IT8615
{
    partial class frmSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetting));
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grpOPP = new System.Windows.Forms.GroupBox();
            this.edtPMax = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.lblPMax = new System.Windows.Forms.Label();
            this.edtOPPDelay = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.lblOPPDelay = new System.Windows.Forms.Label();
            this.edtOPPLevel = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.lblOPPLevel = new System.Windows.Forms.Label();
            this.cbxOPPState = new System.Windows.Forms.ComboBox();
            this.lblOPPState = new System.Windows.Forms.Label();
            this.grpOCPP = new System.Windows.Forms.GroupBox();
            this.edtOCPPLevel = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.lblOCPPLevel = new System.Windows.Forms.Label();
            this.grpOCP = new System.Windows.Forms.GroupBox();
            this.edtOCPDelay = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.lblOCPDelay = new System.Windows.Forms.Label();
            this.edtOCPLevel = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.lblOCPLevel = new System.Windows.Forms.Label();
            this.cbxOCPState = new System.Windows.Forms.ComboBox();
            this.lblOCPState = new System.Windows.Forms.Label();
            this.tabProtectSet = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grpAverageCount = new System.Windows.Forms.GroupBox();
            this.edtAverageCount = new System.Windows.Forms.NumericUpDown();
            this.grpExtPort = new System.Windows.Forms.GroupBox();
            this.rdbExtPortOn = new System.Windows.Forms.RadioButton();
            this.rdbExtPortOff = new System.Windows.Forms.RadioButton();
            this.grpPowerOnSetting = new System.Windows.Forms.GroupBox();
            this.rdbPowerOnSettingSAV0 = new System.Windows.Forms.RadioButton();
            this.rdbPowerOnSettingRST = new System.Windows.Forms.RadioButton();
            this.grpPeakHoldMode = new System.Windows.Forms.GroupBox();
            this.rdbPeakHoldModeOn = new System.Windows.Forms.RadioButton();
            this.rdbPeakHoldModeOff = new System.Windows.Forms.RadioButton();
            this.grpTimeingMode = new System.Windows.Forms.GroupBox();
            this.rdbTimeingModeOn = new System.Windows.Forms.RadioButton();
            this.rdbTimeingModeOff = new System.Windows.Forms.RadioButton();
            this.grpCFPFPriority = new System.Windows.Forms.GroupBox();
            this.rdbCFPFPriorityPF = new System.Windows.Forms.RadioButton();
            this.rdbCFPFPriorityCF = new System.Windows.Forms.RadioButton();
            this.grpCFPFSetting = new System.Windows.Forms.GroupBox();
            this.rdbCFPFSettingBOTH = new System.Windows.Forms.RadioButton();
            this.rdbCFPFSettingPF = new System.Windows.Forms.RadioButton();
            this.rdbCFPFSettingCF = new System.Windows.Forms.RadioButton();
            this.tabSystemSetting = new DevComponents.DotNetBar.SuperTabItem();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.grpOPP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOPPDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOPPLevel)).BeginInit();
            this.grpOCPP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOCPPLevel)).BeginInit();
            this.grpOCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOCPDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOCPLevel)).BeginInit();
            this.superTabControlPanel1.SuspendLayout();
            this.grpAverageCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtAverageCount)).BeginInit();
            this.grpExtPort.SuspendLayout();
            this.grpPowerOnSetting.SuspendLayout();
            this.grpPeakHoldMode.SuspendLayout();
            this.grpTimeingMode.SuspendLayout();
            this.grpCFPFPriority.SuspendLayout();
            this.grpCFPFSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 1;
            this.superTabControl1.Size = new System.Drawing.Size(425, 316);
            this.superTabControl1.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 29;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabSystemSetting,
            this.tabProtectSet});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.grpOPP);
            this.superTabControlPanel3.Controls.Add(this.grpOCPP);
            this.superTabControlPanel3.Controls.Add(this.grpOCP);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(425, 290);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.tabProtectSet;
            // 
            // grpOPP
            // 
            this.grpOPP.BackColor = System.Drawing.Color.Transparent;
            this.grpOPP.Controls.Add(this.edtPMax);
            this.grpOPP.Controls.Add(this.lblPMax);
            this.grpOPP.Controls.Add(this.edtOPPDelay);
            this.grpOPP.Controls.Add(this.lblOPPDelay);
            this.grpOPP.Controls.Add(this.edtOPPLevel);
            this.grpOPP.Controls.Add(this.lblOPPLevel);
            this.grpOPP.Controls.Add(this.cbxOPPState);
            this.grpOPP.Controls.Add(this.lblOPPState);
            this.grpOPP.Location = new System.Drawing.Point(12, 164);
            this.grpOPP.Name = "grpOPP";
            this.grpOPP.Size = new System.Drawing.Size(401, 79);
            this.grpOPP.TabIndex = 45;
            this.grpOPP.TabStop = false;
            this.grpOPP.Text = "OPP(Power Protect)";
            // 
            // edtPMax
            // 
            this.edtPMax.Location = new System.Drawing.Point(83, 50);
            this.edtPMax.Name = "edtPMax";
            this.edtPMax.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtPMax.OcxState")));
            this.edtPMax.Size = new System.Drawing.Size(61, 23);
            this.edtPMax.TabIndex = 7;
            this.edtPMax.OnChange += new System.EventHandler(this.edtPMax_OnChange);
            // 
            // lblPMax
            // 
            this.lblPMax.AutoSize = true;
            this.lblPMax.Location = new System.Drawing.Point(12, 55);
            this.lblPMax.Name = "lblPMax";
            this.lblPMax.Size = new System.Drawing.Size(47, 12);
            this.lblPMax.TabIndex = 6;
            this.lblPMax.Text = "Pmax(W)";
            // 
            // edtOPPDelay
            // 
            this.edtOPPDelay.Location = new System.Drawing.Point(343, 17);
            this.edtOPPDelay.Name = "edtOPPDelay";
            this.edtOPPDelay.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtOPPDelay.OcxState")));
            this.edtOPPDelay.Size = new System.Drawing.Size(50, 23);
            this.edtOPPDelay.TabIndex = 5;
            this.edtOPPDelay.OnChange += new System.EventHandler(this.edtOPPDelay_OnChange);
            // 
            // lblOPPDelay
            // 
            this.lblOPPDelay.AutoSize = true;
            this.lblOPPDelay.Location = new System.Drawing.Point(288, 24);
            this.lblOPPDelay.Name = "lblOPPDelay";
            this.lblOPPDelay.Size = new System.Drawing.Size(53, 12);
            this.lblOPPDelay.TabIndex = 4;
            this.lblOPPDelay.Text = "Delay(s)";
            // 
            // edtOPPLevel
            // 
            this.edtOPPLevel.Location = new System.Drawing.Point(223, 20);
            this.edtOPPLevel.Name = "edtOPPLevel";
            this.edtOPPLevel.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtOPPLevel.OcxState")));
            this.edtOPPLevel.Size = new System.Drawing.Size(50, 23);
            this.edtOPPLevel.TabIndex = 3;
            this.edtOPPLevel.OnChange += new System.EventHandler(this.edtOPPLevel_OnChange);
            // 
            // lblOPPLevel
            // 
            this.lblOPPLevel.AutoSize = true;
            this.lblOPPLevel.Location = new System.Drawing.Point(165, 24);
            this.lblOPPLevel.Name = "lblOPPLevel";
            this.lblOPPLevel.Size = new System.Drawing.Size(53, 12);
            this.lblOPPLevel.TabIndex = 2;
            this.lblOPPLevel.Text = "Level(W)";
            // 
            // cbxOPPState
            // 
            this.cbxOPPState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOPPState.FormattingEnabled = true;
            this.cbxOPPState.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.cbxOPPState.Location = new System.Drawing.Point(83, 18);
            this.cbxOPPState.Name = "cbxOPPState";
            this.cbxOPPState.Size = new System.Drawing.Size(62, 20);
            this.cbxOPPState.TabIndex = 1;
            this.cbxOPPState.SelectedIndexChanged += new System.EventHandler(this.cbxOPPState_SelectedIndexChanged);
            // 
            // lblOPPState
            // 
            this.lblOPPState.AutoSize = true;
            this.lblOPPState.Location = new System.Drawing.Point(12, 24);
            this.lblOPPState.Name = "lblOPPState";
            this.lblOPPState.Size = new System.Drawing.Size(35, 12);
            this.lblOPPState.TabIndex = 0;
            this.lblOPPState.Text = "State";
            // 
            // grpOCPP
            // 
            this.grpOCPP.BackColor = System.Drawing.Color.Transparent;
            this.grpOCPP.Controls.Add(this.edtOCPPLevel);
            this.grpOCPP.Controls.Add(this.lblOCPPLevel);
            this.grpOCPP.Location = new System.Drawing.Point(12, 87);
            this.grpOCPP.Name = "grpOCPP";
            this.grpOCPP.Size = new System.Drawing.Size(401, 46);
            this.grpOCPP.TabIndex = 44;
            this.grpOCPP.TabStop = false;
            this.grpOCPP.Text = "OCPP(Current Peak Protect)";
            // 
            // edtOCPPLevel
            // 
            this.edtOCPPLevel.Location = new System.Drawing.Point(83, 20);
            this.edtOCPPLevel.Name = "edtOCPPLevel";
            this.edtOCPPLevel.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtOCPPLevel.OcxState")));
            this.edtOCPPLevel.Size = new System.Drawing.Size(61, 23);
            this.edtOCPPLevel.TabIndex = 3;
            this.edtOCPPLevel.OnChange += new System.EventHandler(this.edtOCPPLevel_OnChange);
            // 
            // lblOCPPLevel
            // 
            this.lblOCPPLevel.AutoSize = true;
            this.lblOCPPLevel.Location = new System.Drawing.Point(12, 23);
            this.lblOCPPLevel.Name = "lblOCPPLevel";
            this.lblOCPPLevel.Size = new System.Drawing.Size(53, 12);
            this.lblOCPPLevel.TabIndex = 2;
            this.lblOCPPLevel.Text = "Level(A)";
            // 
            // grpOCP
            // 
            this.grpOCP.BackColor = System.Drawing.Color.Transparent;
            this.grpOCP.Controls.Add(this.edtOCPDelay);
            this.grpOCP.Controls.Add(this.lblOCPDelay);
            this.grpOCP.Controls.Add(this.edtOCPLevel);
            this.grpOCP.Controls.Add(this.lblOCPLevel);
            this.grpOCP.Controls.Add(this.cbxOCPState);
            this.grpOCP.Controls.Add(this.lblOCPState);
            this.grpOCP.Location = new System.Drawing.Point(12, 10);
            this.grpOCP.Name = "grpOCP";
            this.grpOCP.Size = new System.Drawing.Size(401, 46);
            this.grpOCP.TabIndex = 43;
            this.grpOCP.TabStop = false;
            this.grpOCP.Text = "OCP(Current Rms Protect)";
            // 
            // edtOCPDelay
            // 
            this.edtOCPDelay.Location = new System.Drawing.Point(343, 17);
            this.edtOCPDelay.Name = "edtOCPDelay";
            this.edtOCPDelay.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtOCPDelay.OcxState")));
            this.edtOCPDelay.Size = new System.Drawing.Size(50, 23);
            this.edtOCPDelay.TabIndex = 5;
            this.edtOCPDelay.OnChange += new System.EventHandler(this.edtOCPDelay_OnChange);
            // 
            // lblOCPDelay
            // 
            this.lblOCPDelay.AutoSize = true;
            this.lblOCPDelay.Location = new System.Drawing.Point(288, 21);
            this.lblOCPDelay.Name = "lblOCPDelay";
            this.lblOCPDelay.Size = new System.Drawing.Size(53, 12);
            this.lblOCPDelay.TabIndex = 4;
            this.lblOCPDelay.Text = "Delay(s)";
            // 
            // edtOCPLevel
            // 
            this.edtOCPLevel.Location = new System.Drawing.Point(223, 18);
            this.edtOCPLevel.Name = "edtOCPLevel";
            this.edtOCPLevel.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtOCPLevel.OcxState")));
            this.edtOCPLevel.Size = new System.Drawing.Size(50, 23);
            this.edtOCPLevel.TabIndex = 3;
            this.edtOCPLevel.OnChange += new System.EventHandler(this.edtOCPLevel_OnChange);
            // 
            // lblOCPLevel
            // 
            this.lblOCPLevel.AutoSize = true;
            this.lblOCPLevel.Location = new System.Drawing.Point(165, 22);
            this.lblOCPLevel.Name = "lblOCPLevel";
            this.lblOCPLevel.Size = new System.Drawing.Size(53, 12);
            this.lblOCPLevel.TabIndex = 2;
            this.lblOCPLevel.Text = "Level(A)";
            // 
            // cbxOCPState
            // 
            this.cbxOCPState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOCPState.FormattingEnabled = true;
            this.cbxOCPState.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.cbxOCPState.Location = new System.Drawing.Point(83, 19);
            this.cbxOCPState.Name = "cbxOCPState";
            this.cbxOCPState.Size = new System.Drawing.Size(62, 20);
            this.cbxOCPState.TabIndex = 1;
            this.cbxOCPState.SelectedIndexChanged += new System.EventHandler(this.cbxOCPState_SelectedIndexChanged);
            // 
            // lblOCPState
            // 
            this.lblOCPState.AutoSize = true;
            this.lblOCPState.Location = new System.Drawing.Point(12, 23);
            this.lblOCPState.Name = "lblOCPState";
            this.lblOCPState.Size = new System.Drawing.Size(35, 12);
            this.lblOCPState.TabIndex = 0;
            this.lblOCPState.Text = "State";
            // 
            // tabProtectSet
            // 
            this.tabProtectSet.AttachedControl = this.superTabControlPanel3;
            this.tabProtectSet.GlobalItem = false;
            this.tabProtectSet.Name = "tabProtectSet";
            this.tabProtectSet.Text = "Protect Set";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.grpAverageCount);
            this.superTabControlPanel1.Controls.Add(this.grpExtPort);
            this.superTabControlPanel1.Controls.Add(this.grpPowerOnSetting);
            this.superTabControlPanel1.Controls.Add(this.grpPeakHoldMode);
            this.superTabControlPanel1.Controls.Add(this.grpTimeingMode);
            this.superTabControlPanel1.Controls.Add(this.grpCFPFPriority);
            this.superTabControlPanel1.Controls.Add(this.grpCFPFSetting);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(425, 290);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.tabSystemSetting;
            // 
            // grpAverageCount
            // 
            this.grpAverageCount.BackColor = System.Drawing.Color.Transparent;
            this.grpAverageCount.Controls.Add(this.edtAverageCount);
            this.grpAverageCount.Location = new System.Drawing.Point(9, 228);
            this.grpAverageCount.Name = "grpAverageCount";
            this.grpAverageCount.Size = new System.Drawing.Size(162, 46);
            this.grpAverageCount.TabIndex = 48;
            this.grpAverageCount.TabStop = false;
            this.grpAverageCount.Text = "Average Count(2^N)";
            // 
            // edtAverageCount
            // 
            this.edtAverageCount.Location = new System.Drawing.Point(20, 19);
            this.edtAverageCount.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.edtAverageCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtAverageCount.Name = "edtAverageCount";
            this.edtAverageCount.Size = new System.Drawing.Size(120, 21);
            this.edtAverageCount.TabIndex = 0;
            this.edtAverageCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtAverageCount.ValueChanged += new System.EventHandler(this.edtAverageCount_ValueChanged);
            // 
            // grpExtPort
            // 
            this.grpExtPort.BackColor = System.Drawing.Color.Transparent;
            this.grpExtPort.Controls.Add(this.rdbExtPortOn);
            this.grpExtPort.Controls.Add(this.rdbExtPortOff);
            this.grpExtPort.Location = new System.Drawing.Point(246, 158);
            this.grpExtPort.Name = "grpExtPort";
            this.grpExtPort.Size = new System.Drawing.Size(162, 46);
            this.grpExtPort.TabIndex = 47;
            this.grpExtPort.TabStop = false;
            this.grpExtPort.Text = "Ext Port";
            // 
            // rdbExtPortOn
            // 
            this.rdbExtPortOn.AutoSize = true;
            this.rdbExtPortOn.BackColor = System.Drawing.Color.Transparent;
            this.rdbExtPortOn.Location = new System.Drawing.Point(112, 20);
            this.rdbExtPortOn.Name = "rdbExtPortOn";
            this.rdbExtPortOn.Size = new System.Drawing.Size(35, 16);
            this.rdbExtPortOn.TabIndex = 3;
            this.rdbExtPortOn.Text = "On";
            this.rdbExtPortOn.UseVisualStyleBackColor = false;
            this.rdbExtPortOn.Click += new System.EventHandler(this.rdbExtPortOn_Click);
            // 
            // rdbExtPortOff
            // 
            this.rdbExtPortOff.AutoSize = true;
            this.rdbExtPortOff.BackColor = System.Drawing.Color.Transparent;
            this.rdbExtPortOff.Checked = true;
            this.rdbExtPortOff.Location = new System.Drawing.Point(6, 20);
            this.rdbExtPortOff.Name = "rdbExtPortOff";
            this.rdbExtPortOff.Size = new System.Drawing.Size(41, 16);
            this.rdbExtPortOff.TabIndex = 2;
            this.rdbExtPortOff.TabStop = true;
            this.rdbExtPortOff.Text = "Off";
            this.rdbExtPortOff.UseVisualStyleBackColor = false;
            this.rdbExtPortOff.Click += new System.EventHandler(this.rdbExtPortOff_Click);
            // 
            // grpPowerOnSetting
            // 
            this.grpPowerOnSetting.BackColor = System.Drawing.Color.Transparent;
            this.grpPowerOnSetting.Controls.Add(this.rdbPowerOnSettingSAV0);
            this.grpPowerOnSetting.Controls.Add(this.rdbPowerOnSettingRST);
            this.grpPowerOnSetting.Location = new System.Drawing.Point(12, 158);
            this.grpPowerOnSetting.Name = "grpPowerOnSetting";
            this.grpPowerOnSetting.Size = new System.Drawing.Size(162, 46);
            this.grpPowerOnSetting.TabIndex = 46;
            this.grpPowerOnSetting.TabStop = false;
            this.grpPowerOnSetting.Text = "Power On Setting";
            // 
            // rdbPowerOnSettingSAV0
            // 
            this.rdbPowerOnSettingSAV0.AutoSize = true;
            this.rdbPowerOnSettingSAV0.BackColor = System.Drawing.Color.Transparent;
            this.rdbPowerOnSettingSAV0.Location = new System.Drawing.Point(112, 20);
            this.rdbPowerOnSettingSAV0.Name = "rdbPowerOnSettingSAV0";
            this.rdbPowerOnSettingSAV0.Size = new System.Drawing.Size(47, 16);
            this.rdbPowerOnSettingSAV0.TabIndex = 3;
            this.rdbPowerOnSettingSAV0.Text = "SAV0";
            this.rdbPowerOnSettingSAV0.UseVisualStyleBackColor = false;
            this.rdbPowerOnSettingSAV0.Click += new System.EventHandler(this.rdbPowerOnSettingSAV0_Click);
            // 
            // rdbPowerOnSettingRST
            // 
            this.rdbPowerOnSettingRST.AutoSize = true;
            this.rdbPowerOnSettingRST.BackColor = System.Drawing.Color.Transparent;
            this.rdbPowerOnSettingRST.Checked = true;
            this.rdbPowerOnSettingRST.Location = new System.Drawing.Point(6, 20);
            this.rdbPowerOnSettingRST.Name = "rdbPowerOnSettingRST";
            this.rdbPowerOnSettingRST.Size = new System.Drawing.Size(41, 16);
            this.rdbPowerOnSettingRST.TabIndex = 2;
            this.rdbPowerOnSettingRST.TabStop = true;
            this.rdbPowerOnSettingRST.Text = "RST";
            this.rdbPowerOnSettingRST.UseVisualStyleBackColor = false;
            this.rdbPowerOnSettingRST.Click += new System.EventHandler(this.rdbPowerOnSettingRST_Click);
            // 
            // grpPeakHoldMode
            // 
            this.grpPeakHoldMode.BackColor = System.Drawing.Color.Transparent;
            this.grpPeakHoldMode.Controls.Add(this.rdbPeakHoldModeOn);
            this.grpPeakHoldMode.Controls.Add(this.rdbPeakHoldModeOff);
            this.grpPeakHoldMode.Location = new System.Drawing.Point(246, 85);
            this.grpPeakHoldMode.Name = "grpPeakHoldMode";
            this.grpPeakHoldMode.Size = new System.Drawing.Size(162, 46);
            this.grpPeakHoldMode.TabIndex = 45;
            this.grpPeakHoldMode.TabStop = false;
            this.grpPeakHoldMode.Text = "Peak Hold Mode";
            // 
            // rdbPeakHoldModeOn
            // 
            this.rdbPeakHoldModeOn.AutoSize = true;
            this.rdbPeakHoldModeOn.BackColor = System.Drawing.Color.Transparent;
            this.rdbPeakHoldModeOn.Location = new System.Drawing.Point(112, 20);
            this.rdbPeakHoldModeOn.Name = "rdbPeakHoldModeOn";
            this.rdbPeakHoldModeOn.Size = new System.Drawing.Size(35, 16);
            this.rdbPeakHoldModeOn.TabIndex = 3;
            this.rdbPeakHoldModeOn.Text = "On";
            this.rdbPeakHoldModeOn.UseVisualStyleBackColor = false;
            this.rdbPeakHoldModeOn.Click += new System.EventHandler(this.rdbPeakHoldModeOn_Click);
            // 
            // rdbPeakHoldModeOff
            // 
            this.rdbPeakHoldModeOff.AutoSize = true;
            this.rdbPeakHoldModeOff.BackColor = System.Drawing.Color.Transparent;
            this.rdbPeakHoldModeOff.Checked = true;
            this.rdbPeakHoldModeOff.Location = new System.Drawing.Point(6, 20);
            this.rdbPeakHoldModeOff.Name = "rdbPeakHoldModeOff";
            this.rdbPeakHoldModeOff.Size = new System.Drawing.Size(41, 16);
            this.rdbPeakHoldModeOff.TabIndex = 2;
            this.rdbPeakHoldModeOff.TabStop = true;
            this.rdbPeakHoldModeOff.Text = "Off";
            this.rdbPeakHoldModeOff.UseVisualStyleBackColor = false;
            this.rdbPeakHoldModeOff.Click += new System.EventHandler(this.rdbPeakHoldModeOff_Click);
            // 
            // grpTimeingMode
            // 
            this.grpTimeingMode.BackColor = System.Drawing.Color.Transparent;
            this.grpTimeingMode.Controls.Add(this.rdbTimeingModeOn);
            this.grpTimeingMode.Controls.Add(this.rdbTimeingModeOff);
            this.grpTimeingMode.Location = new System.Drawing.Point(12, 85);
            this.grpTimeingMode.Name = "grpTimeingMode";
            this.grpTimeingMode.Size = new System.Drawing.Size(162, 46);
            this.grpTimeingMode.TabIndex = 44;
            this.grpTimeingMode.TabStop = false;
            this.grpTimeingMode.Text = "Timing Mode";
            // 
            // rdbTimeingModeOn
            // 
            this.rdbTimeingModeOn.AutoSize = true;
            this.rdbTimeingModeOn.BackColor = System.Drawing.Color.Transparent;
            this.rdbTimeingModeOn.Location = new System.Drawing.Point(112, 20);
            this.rdbTimeingModeOn.Name = "rdbTimeingModeOn";
            this.rdbTimeingModeOn.Size = new System.Drawing.Size(35, 16);
            this.rdbTimeingModeOn.TabIndex = 3;
            this.rdbTimeingModeOn.Text = "On";
            this.rdbTimeingModeOn.UseVisualStyleBackColor = false;
            this.rdbTimeingModeOn.Click += new System.EventHandler(this.rdbTimeingModeOn_Click);
            // 
            // rdbTimeingModeOff
            // 
            this.rdbTimeingModeOff.AutoSize = true;
            this.rdbTimeingModeOff.BackColor = System.Drawing.Color.Transparent;
            this.rdbTimeingModeOff.Checked = true;
            this.rdbTimeingModeOff.Location = new System.Drawing.Point(6, 20);
            this.rdbTimeingModeOff.Name = "rdbTimeingModeOff";
            this.rdbTimeingModeOff.Size = new System.Drawing.Size(41, 16);
            this.rdbTimeingModeOff.TabIndex = 2;
            this.rdbTimeingModeOff.TabStop = true;
            this.rdbTimeingModeOff.Text = "Off";
            this.rdbTimeingModeOff.UseVisualStyleBackColor = false;
            this.rdbTimeingModeOff.Click += new System.EventHandler(this.rdbTimeingModeOff_Click);
            // 
            // grpCFPFPriority
            // 
            this.grpCFPFPriority.BackColor = System.Drawing.Color.Transparent;
            this.grpCFPFPriority.Controls.Add(this.rdbCFPFPriorityPF);
            this.grpCFPFPriority.Controls.Add(this.rdbCFPFPriorityCF);
            this.grpCFPFPriority.Location = new System.Drawing.Point(246, 15);
            this.grpCFPFPriority.Name = "grpCFPFPriority";
            this.grpCFPFPriority.Size = new System.Drawing.Size(162, 46);
            this.grpCFPFPriority.TabIndex = 43;
            this.grpCFPFPriority.TabStop = false;
            this.grpCFPFPriority.Text = "CF/PF Priority";
            // 
            // rdbCFPFPriorityPF
            // 
            this.rdbCFPFPriorityPF.AutoSize = true;
            this.rdbCFPFPriorityPF.BackColor = System.Drawing.Color.Transparent;
            this.rdbCFPFPriorityPF.Location = new System.Drawing.Point(112, 20);
            this.rdbCFPFPriorityPF.Name = "rdbCFPFPriorityPF";
            this.rdbCFPFPriorityPF.Size = new System.Drawing.Size(35, 16);
            this.rdbCFPFPriorityPF.TabIndex = 3;
            this.rdbCFPFPriorityPF.Text = "PF";
            this.rdbCFPFPriorityPF.UseVisualStyleBackColor = false;
            this.rdbCFPFPriorityPF.Click += new System.EventHandler(this.rdbCFPFPriorityPF_Click);
            // 
            // rdbCFPFPriorityCF
            // 
            this.rdbCFPFPriorityCF.AutoSize = true;
            this.rdbCFPFPriorityCF.BackColor = System.Drawing.Color.Transparent;
            this.rdbCFPFPriorityCF.Checked = true;
            this.rdbCFPFPriorityCF.Location = new System.Drawing.Point(6, 20);
            this.rdbCFPFPriorityCF.Name = "rdbCFPFPriorityCF";
            this.rdbCFPFPriorityCF.Size = new System.Drawing.Size(35, 16);
            this.rdbCFPFPriorityCF.TabIndex = 2;
            this.rdbCFPFPriorityCF.TabStop = true;
            this.rdbCFPFPriorityCF.Text = "CF";
            this.rdbCFPFPriorityCF.UseVisualStyleBackColor = false;
            this.rdbCFPFPriorityCF.Click += new System.EventHandler(this.rdbCFPFPriorityCF_Click);
            // 
            // grpCFPFSetting
            // 
            this.grpCFPFSetting.BackColor = System.Drawing.Color.Transparent;
            this.grpCFPFSetting.Controls.Add(this.rdbCFPFSettingBOTH);
            this.grpCFPFSetting.Controls.Add(this.rdbCFPFSettingPF);
            this.grpCFPFSetting.Controls.Add(this.rdbCFPFSettingCF);
            this.grpCFPFSetting.Location = new System.Drawing.Point(12, 15);
            this.grpCFPFSetting.Name = "grpCFPFSetting";
            this.grpCFPFSetting.Size = new System.Drawing.Size(162, 46);
            this.grpCFPFSetting.TabIndex = 42;
            this.grpCFPFSetting.TabStop = false;
            this.grpCFPFSetting.Text = "CF/PF Setting";
            // 
            // rdbCFPFSettingBOTH
            // 
            this.rdbCFPFSettingBOTH.AutoSize = true;
            this.rdbCFPFSettingBOTH.BackColor = System.Drawing.Color.Transparent;
            this.rdbCFPFSettingBOTH.Location = new System.Drawing.Point(108, 20);
            this.rdbCFPFSettingBOTH.Name = "rdbCFPFSettingBOTH";
            this.rdbCFPFSettingBOTH.Size = new System.Drawing.Size(47, 16);
            this.rdbCFPFSettingBOTH.TabIndex = 4;
            this.rdbCFPFSettingBOTH.Text = "BOTH";
            this.rdbCFPFSettingBOTH.UseVisualStyleBackColor = false;
            this.rdbCFPFSettingBOTH.Click += new System.EventHandler(this.rdbCFPFSettingBOTH_Click);
            // 
            // rdbCFPFSettingPF
            // 
            this.rdbCFPFSettingPF.AutoSize = true;
            this.rdbCFPFSettingPF.BackColor = System.Drawing.Color.Transparent;
            this.rdbCFPFSettingPF.Location = new System.Drawing.Point(57, 20);
            this.rdbCFPFSettingPF.Name = "rdbCFPFSettingPF";
            this.rdbCFPFSettingPF.Size = new System.Drawing.Size(35, 16);
            this.rdbCFPFSettingPF.TabIndex = 3;
            this.rdbCFPFSettingPF.Text = "PF";
            this.rdbCFPFSettingPF.UseVisualStyleBackColor = false;
            this.rdbCFPFSettingPF.Click += new System.EventHandler(this.rdbCFPFSettingPF_Click);
            // 
            // rdbCFPFSettingCF
            // 
            this.rdbCFPFSettingCF.AutoSize = true;
            this.rdbCFPFSettingCF.BackColor = System.Drawing.Color.Transparent;
            this.rdbCFPFSettingCF.Checked = true;
            this.rdbCFPFSettingCF.Location = new System.Drawing.Point(6, 20);
            this.rdbCFPFSettingCF.Name = "rdbCFPFSettingCF";
            this.rdbCFPFSettingCF.Size = new System.Drawing.Size(35, 16);
            this.rdbCFPFSettingCF.TabIndex = 2;
            this.rdbCFPFSettingCF.TabStop = true;
            this.rdbCFPFSettingCF.Text = "CF";
            this.rdbCFPFSettingCF.UseVisualStyleBackColor = false;
            this.rdbCFPFSettingCF.Click += new System.EventHandler(this.rdbCFPFSettingCF_Click);
            // 
            // tabSystemSetting
            // 
            this.tabSystemSetting.AttachedControl = this.superTabControlPanel1;
            this.tabSystemSetting.GlobalItem = false;
            this.tabSystemSetting.Name = "tabSystemSetting";
            this.tabSystemSetting.Text = "System  Setup";
            this.tabSystemSetting.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(354, 319);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(61, 23);
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 346);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.superTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.Shown += new System.EventHandler(this.frmSetting_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.grpOPP.ResumeLayout(false);
            this.grpOPP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOPPDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOPPLevel)).EndInit();
            this.grpOCPP.ResumeLayout(false);
            this.grpOCPP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOCPPLevel)).EndInit();
            this.grpOCP.ResumeLayout(false);
            this.grpOCP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOCPDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOCPLevel)).EndInit();
            this.superTabControlPanel1.ResumeLayout(false);
            this.grpAverageCount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtAverageCount)).EndInit();
            this.grpExtPort.ResumeLayout(false);
            this.grpExtPort.PerformLayout();
            this.grpPowerOnSetting.ResumeLayout(false);
            this.grpPowerOnSetting.PerformLayout();
            this.grpPeakHoldMode.ResumeLayout(false);
            this.grpPeakHoldMode.PerformLayout();
            this.grpTimeingMode.ResumeLayout(false);
            this.grpTimeingMode.PerformLayout();
            this.grpCFPFPriority.ResumeLayout(false);
            this.grpCFPFPriority.PerformLayout();
            this.grpCFPFSetting.ResumeLayout(false);
            this.grpCFPFSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private System.Windows.Forms.GroupBox grpCFPFSetting;
        public System.Windows.Forms.RadioButton rdbCFPFSettingBOTH;
        public System.Windows.Forms.RadioButton rdbCFPFSettingPF;
        public System.Windows.Forms.RadioButton rdbCFPFSettingCF;
        private DevComponents.DotNetBar.SuperTabItem tabSystemSetting;
        private System.Windows.Forms.GroupBox grpCFPFPriority;
        public System.Windows.Forms.RadioButton rdbCFPFPriorityPF;
        public System.Windows.Forms.RadioButton rdbCFPFPriorityCF;
        private System.Windows.Forms.GroupBox grpTimeingMode;
        public System.Windows.Forms.RadioButton rdbTimeingModeOn;
        public System.Windows.Forms.RadioButton rdbTimeingModeOff;
        private System.Windows.Forms.GroupBox grpPeakHoldMode;
        public System.Windows.Forms.RadioButton rdbPeakHoldModeOn;
        public System.Windows.Forms.RadioButton rdbPeakHoldModeOff;
        private System.Windows.Forms.GroupBox grpExtPort;
        public System.Windows.Forms.RadioButton rdbExtPortOn;
        public System.Windows.Forms.RadioButton rdbExtPortOff;
        private System.Windows.Forms.GroupBox grpPowerOnSetting;
        public System.Windows.Forms.RadioButton rdbPowerOnSettingSAV0;
        public System.Windows.Forms.RadioButton rdbPowerOnSettingRST;
        private System.Windows.Forms.GroupBox grpAverageCount;
        private System.Windows.Forms.NumericUpDown edtAverageCount;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem tabProtectSet;
        private System.Windows.Forms.GroupBox grpOCP;
        private System.Windows.Forms.Label lblOCPState;
        private System.Windows.Forms.ComboBox cbxOCPState;
        private AxisAnalogLibrary.AxiAnalogOutputX edtOCPDelay;
        private System.Windows.Forms.Label lblOCPDelay;
        private AxisAnalogLibrary.AxiAnalogOutputX edtOCPLevel;
        private System.Windows.Forms.Label lblOCPLevel;
        private System.Windows.Forms.GroupBox grpOCPP;
        private AxisAnalogLibrary.AxiAnalogOutputX edtOCPPLevel;
        private System.Windows.Forms.Label lblOCPPLevel;
        private System.Windows.Forms.GroupBox grpOPP;
        private AxisAnalogLibrary.AxiAnalogOutputX edtOPPDelay;
        private System.Windows.Forms.Label lblOPPDelay;
        private AxisAnalogLibrary.AxiAnalogOutputX edtOPPLevel;
        private System.Windows.Forms.Label lblOPPLevel;
        private System.Windows.Forms.ComboBox cbxOPPState;
        private System.Windows.Forms.Label lblOPPState;
        private System.Windows.Forms.Button btnOK;
        private AxisAnalogLibrary.AxiAnalogOutputX edtPMax;
        private System.Windows.Forms.Label lblPMax;
    }
}
