/*
 * Declares the fields of a Windows Forms window for a measuring instrument and its disposal. The
 * fields include two Win32 imports, four worker threads, 64-bit status masks and the
 * designer-created toolbar, tab, chart, grid, knob, switch and LED controls. Per-instrument state
 * sits beside the controls: the hardware address, the current measured and alarm values, the scale
 * lists and the language table. Dispose releases the designer's component container before handing
 * the rest of the teardown to the base Form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using IT9000InterfaceDll;
using DevComponents.DotNetBar;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;

namespace IT8615
{
    public partial class IT8615Form : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Win32 GetTickCount returns the milliseconds since the system started as a 32-bit
        /// unsigned value, so it wraps to zero after about 49.7 days; elapsed times taken from it
        /// should be computed by unsigned subtraction so a wrap still gives the right difference.
        /// </summary>
        [DllImport("kernel32")]
        private static extern uint GetTickCount();     //声明该函数
        /// <summary>
        /// Win32 GetLocaleInfo writes the locale value chosen by LCType into lpLCData, at most
        /// cchData characters including the terminator, and returns the count written or 0 on
        /// failure; passing cchData as 0 returns the size needed instead of writing.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetLocaleInfo(
            int Locale,
            int LCType,
            StringBuilder lpLCData,
            int cchData);

        private int FiHardwareAddr;   // 仪器的機械地址值

        private CMaxMinValue FcMaxMinValue; //记录当前测量值和报警值

        /// <summary>
        /// Controls of this form belong to the thread that created them, so code run on any of
        /// these four threads must reach a control through Invoke or BeginInvoke rather than
        /// touching it directly.
        /// </summary>
        private Thread FReadMeterDataThread;  // 读取仪表数据的线程
        private Thread FReadScopeDataThread;  // 读取设备数据的线程
        private Thread FReadHarmonicsDataThread;  // 读取设备数据的线程
        private Thread FProgramThread;  // 执行程序列表的线程
        /// <summary>
        /// Masks over a 64-bit status word, each with exactly one bit set, so several flags can be
        /// present at once and each is tested on its own with (status &amp; mask) != 0; the four
        /// mode flags take bits 0 to 3.
        /// </summary>
        private const long ST_CC = 0x1;
        private const long ST_CV = 0x2;
        private const long ST_CR = 0x4;
        private const long ST_CP = 0x8;
        /// <summary>
        /// Protection flags start at bit 32: OC is bit 32, OV bit 33, OP bit 34 and OT bit 35; a
        /// status of 0x100000002 therefore has CV and OC both set. Any status held in an int loses
        /// every flag from here down, so the word must stay a long.
        /// </summary>
        private const long ST_OC = 0x100000000;
        private const long ST_OV = 0x200000000;
        private const long ST_OP = 0x400000000;
        private const long ST_OT = 0x800000000;
        /// <summary>
        /// CRV is bit 39, OCRMS bit 40 and OCPEAK bit 41; the gaps between the used bits carry no
        /// mask here and are ignored by any test against these constants.
        /// </summary>
        private const long ST_CRV = 0x8000000000;
        private const long ST_OCRMS = 0x10000000000;
        private const long ST_OCPEAK = 0x20000000000;
        /// <summary>
        /// FE is bit 45, declared ahead of UV (bit 43) and LDF (bit 46), so the order of the
        /// declarations does not follow the order of the bits.
        /// </summary>
        private const long ST_FE = 0x200000000000;
        private const long ST_UV = 0x80000000000;
        private const long ST_LDF = 0x400000000000;

        /// <summary>
        /// Operating mode codes of a program run, as RunPCProgram stores them: CC 0, CV 1, CR 2, CW 3.
        /// </summary>
        public enum enumOperationMode { Current = 0, Voltage = 1, Resistance = 2, Power = 3 }


        /// <summary>
        /// Container for the designer-created components that are not child controls; it is the
        /// only thing this class disposes itself, and it stays null when the designer added no such
        /// component.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Bar barToolBar;
        private DevComponents.DotNetBar.ButtonItem btnOnLine;
        private DevComponents.DotNetBar.ButtonItem btnOffLine;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ButtonItem btnSetup;

        private MeterDataField FMeterData;  // 屏幕显示测量表的数据
        public HarmonicProperty FcHarmonicProperty;
        private DeviceSettingProperty FcDeviceSettingProperty;
        private List<String> FlT_dScaleList;
        private List<String> FlURScaleList;

        private List<CustomControl.ctlMeterCell> FlMeterCellList;

        /// <summary>
        /// Reading from the alarm LEDs below, the status masks above map one to one onto ledOV,
        /// ledOT, ledOP, ledOCRms, ledOCPeak, ledUV, ledFE and ledLDF, each paired with a label of
        /// the same suffix.
        /// </summary>
        private bool FbProtect;  // 记录是否有报警出现
        /// <summary>
        /// Set when a key is pressed on the scope knob, so the position change that follows is sent
        /// to the instrument at once; mouse drags are sent only when they finish.
        /// </summary>
        private bool FbKeyChangePosition;  //负载按键效应 为真是可以改变负载

        /// <summary>
        /// 语言包列表
        /// </summary>
        private Dictionary<string, string> FlanguageList;
        private DevComponents.DotNetBar.ButtonItem btnMeter;
        private DevComponents.DotNetBar.ButtonItem btnScope;
        private DevComponents.DotNetBar.ButtonItem btnHarmonic;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.LabelItem labelItem5;

        private Panel panMainPanel;
        private DevComponents.DotNetBar.SuperTabControl tabControlMain;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelMeter;
        private DevComponents.DotNetBar.SuperTabItem superTabItemMeter;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelBar;
        private DevComponents.DotNetBar.SuperTabItem superTabItemHarmonic;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelWave;
        private Panel panWaveSetup;


        private int FiToutButtonLeft;
        private int FiToutEditLeft;

        private DevComponents.DotNetBar.SuperTabItem superTabItemWave;
        private Label lblSenseOff;
        private Label lblSenseOn;
        private AxisDigitalLibrary.AxiSwitchToggleX switchACDC;
        private Label lblInputOff;
        private Label lblInputOn;
        private AxisDigitalLibrary.AxiSwitchToggleX switchInputOnOff;
        private AxisDigitalLibrary.AxiLedRectangleX ledOV;
        private System.Windows.Forms.Label lblOV;
        private AxisDigitalLibrary.AxiLedRectangleX ledOT;
        private System.Windows.Forms.Label lblOT;
        private AxisDigitalLibrary.AxiLedRectangleX ledOP;
        private System.Windows.Forms.Label lblOP;
        private AxisDigitalLibrary.AxiLedRectangleX ledOCRms;
        private System.Windows.Forms.Label lblOCRms;
        private AxisDigitalLibrary.AxiLedRectangleX ledOCPeak;
        private System.Windows.Forms.Label lblOCPeak;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private System.Windows.Forms.Panel panScopeParamter2;
        private System.Windows.Forms.Panel panScopeParamter1;
        private Label lblTrigDivTime;
        private Label lblTrigDelay;

        private Label lblAR;
        private Label lblUR;
        private ZedGraph.ZedGraphControl zedScopeGraph;

        private AxisDigitalLibrary.AxiLedRectangleX ledLDF;
        private System.Windows.Forms.Label lblLDF;
        private DevComponents.DotNetBar.ButtonItem btnClearProtect;
        private AxisDigitalLibrary.AxiLedRectangleX ledUV;
        private System.Windows.Forms.Label lblUV;
        private AxisDigitalLibrary.AxiLedRectangleX ledFE;
        private System.Windows.Forms.Label lblFE;
        private Label lblShortOff;
        private Label lblShortOn;
        private AxisDigitalLibrary.AxiSwitchToggleX switchShortOnOff;
        private Label lblTrigA;
        private Label lblBaseA;
        private Label lblTrigV;
        private Label lblBaseU;
        private ContextMenuStrip popScope;
        private ToolStripMenuItem mnusaveScope;
        private DevComponents.DotNetBar.ExpandablePanel panHarmonicsList;
        private DataGridView GriHarmonics;
        private DevComponents.DotNetBar.ExpandablePanel panHarmonicsBar;
        private DevComponents.DotNetBar.ExpandablePanel panHarmonicsSetup;
        private CustomControl.ctlMeterCell ctlHarmonicUrms;
        private CustomControl.ctlMeterCell ctlHarmonicUTHD;
        private DevComponents.DotNetBar.Controls.GroupPanel grpTHDFormal;
        private RadioButton rdbHarmonicSetupTHDFormalf;
        private RadioButton rdbHarmonicSetupTHDFormalr;

        private Chart chartBar;
        private Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnCV;
        private DevComponents.DotNetBar.ButtonX btnCW;
        private DevComponents.DotNetBar.ButtonX btnCR;
        private DevComponents.DotNetBar.ButtonX btnCC;
        private AxisAnalogLibrary.AxiAnalogOutputX edtSetPFValue;
        private Button btnSetPFValue;
        private AxisAnalogLibrary.AxiAnalogOutputX edtSetCFValue;
        private Button btnSetCFValue;
        private AxisAnalogLibrary.AxiAnalogOutputX edtSetValue;
        private Button btnSetValue;
        private AxisAnalogLibrary.AxiAnalogOutputX edtILimitValue;
        private Button btnILimit;
        private TableLayoutPanel tableLayoutPanel1;
        private AxisAnalogLibrary.AxiKnobX axiKnobSet;
        private GroupBox grpKnobSelect;
        private RadioButton rdbKnobSelectTDel;
        private RadioButton rdbKnobSelectTLev;
        private RadioButton rdbKnobSelectA;
        private RadioButton rdbKnobSelectU;
        private GroupBox grpTDIV;
        private ComboBox cbxTDiv;
        private GroupBox grpIRange;
        private ComboBox cbxARange;
        private GroupBox grpVRange;
        private ComboBox cbxVRange;
        private GroupBox grpTrigSlope;
        private RadioButton rdbTrigSlopeANY;
        private RadioButton rdbTrigSlopeNeg;
        private RadioButton rdbTrigSlopePos;
        private GroupBox grpScopeVisible;
        private GroupBox grpTrigSource;
        private RadioButton rdbTrigSourceA;
        private RadioButton rdbTrigSourceU;
        private GroupBox grpTrigMode;
        private RadioButton rdbTrigModeNorm;
        private RadioButton rdbTrigModeAuto;
        private DevComponents.DotNetBar.ButtonX btnScopeRun;
        private DevComponents.DotNetBar.ButtonX btnScopeStop;
        private DevComponents.DotNetBar.ButtonX btnScopeSingle;
        private DevComponents.DotNetBar.ButtonX btnScopeAuto;
        /// <summary>
        /// Unlike most controls here these two are public, so code outside the form can read or
        /// change the TOUT value editor and its button.
        /// </summary>
        public AxisAnalogLibrary.AxiAnalogOutputX edtSetTOutValue;
        public Button btnSetToutValue;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem mnuexportToExcel;
        private RadioButton rdbKnobSelectNone;
        private DataGridViewTextBoxColumn Order;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colUa;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colPA;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn PHAS;
        private RadioButton rdbVAPlotVisible;
        private RadioButton rdbAPlotVisible;
        private RadioButton rdbVPlotVisible;
        private DevComponents.DotNetBar.LabelItem lblSetupPhase;
        private DevComponents.DotNetBar.ComboBoxItem cbxPhase;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private AxisDigitalLibrary.AxiSwitchToggleX switchBalance;
        private Label lblUnBalance;
        private Label lblBalance;
        public DevComponents.DotNetBar.LabelItem lblViewPhase;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.DotNetBar.ComboBoxItem cbxViewPhase;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DataGridView grdProgram;
        private Panel panel2;
        private DevComponents.DotNetBar.SuperTabItem superTabItemList;
        private DevComponents.DotNetBar.ButtonItem btnList;
        private Button btnProgramExport;
        private Button btnProgramAdd;
        private Button btnProgramImport;
        private Button btnProgramInsert;
        private Button btnProgramDelete;
        private GroupBox grpRunTimes;
        private Label lblProgramRunCount;
        private AxisDigitalLibrary.AxiIntegerOutputX edtRunTimes;
        private RadioButton rdbRunTimesCustom;
        private RadioButton rdbRunTimesRepeat;
        private RadioButton rdbRunTimesOnce;
        private DevComponents.DotNetBar.ButtonX btnProgramRun;
        private Label label22;
        private DataGridViewTextBoxColumn grdListOrder;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn grdListLevel;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn grdListDelay;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colListPF;
        private DataGridViewComboBoxColumn colListOnOff;

        /// <summary>
        /// Standard Windows Forms dispose pattern: disposing is true for an explicit Dispose call
        /// and false when called from a finalizer, when other managed objects may already be gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the explicit path and only when the
            // container exists; on the finalizer path they are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs on both paths so the base Form still releases its child controls and window
            // handle, whether or not the container existed.
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// How many times a program list runs: once, repeated, or a given number of times.
    /// </summary>
    public enum enumProgramMode { Once, Repeat, Times }
}
