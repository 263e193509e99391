/*
 * Holds the device's setting values in three plain classes, for system setup, protection limits
 * and data-save flags, and DeviceSettingProperty bundles one of each. Every class only sets
 * defaults in its constructor and exposes public fields, so any code with a reference can change a
 * value directly, and nothing here checks ranges.
 */
namespace IT8615
{
    /// <summary>
    /// System setup choices are kept as raw strings and integers, and the text values are not
    /// checked against any list.
    /// </summary>
    public class DeviceSystemSetupProperty
    {
        public string sCFPFSetting;
        public string sCFPFPriority;

        public int iTimeingMode;
        public int iPeakHoldMode;
        
        public string sPowerOnSetting;
        public int iExtPort;

        public int iAverageCount;

        public DeviceSystemSetupProperty()
        {
            // Both CF/PF fields start as "CF", and the power-on setting starts as "RST".
            sCFPFSetting = "CF";
            sCFPFPriority = "CF";

            iTimeingMode = 0;
            iPeakHoldMode = 0;

            sPowerOnSetting = "RST";
            iExtPort = 0;

            // Starts at 1 rather than the int default of 0.
            iAverageCount = 1;
        }
    }

    /// <summary>
    /// Its 18 flags match, by name, the 18 entries that IT8615.GetDataNameList publishes, from Idc
    /// through Time, and the constructor turns every one on.
    /// </summary>
    public class MeterDataSaveProperty
    {
        public bool bIdc;
        public bool bIrms;
        public bool bImax;
        public bool bIpkadd;
        public bool bIpksub;

        public bool bUdc;
        public bool bUrms;
        public bool bUmax;

        public bool bP;
        public bool bS;
        public bool bQ;
        public bool bPmax;

        public bool bR;
        public bool bFreq;
        public bool bCF;
        public bool bPF;
        public bool bUthd;
        public bool bTime;

        public MeterDataSaveProperty()
        {
            bIdc = true;
            bIrms = true;
            bImax = true;
            bIpkadd = true;
            bIpksub = true;

            bUdc = true;
            bUrms = true;
            bUmax = true;

            bP = true;
            bS = true;
            bQ = true;
            bPmax = true;

            bR = true;
            bFreq = true;
            bCF = true;
            bPF = true;
            bUthd = true;
            bTime = true;
        }
    }

    /// <summary>
    /// The constructor sets only some fields, but the Max and Min limit fields it skips still start
    /// at 0 because C# zero-initializes double fields, so a new instance holds 0 everywhere.
    /// </summary>
    public class DeviceProtectSetProperty
    {
        public int iOCPState;
        public double fOCPLevel;
        public double fOCPLevelMax;
        public double fOCPLevelMin;
        public double fOCPDelay;
        public double fOCPDelayMax;
        public double fOCPDelayMin;
        public double fOCPPLevel;
        public double fOCPPLevelMax;
        public double fOCPPLevelMin;

        public int iOPPState;
        public double fOPPLevel;
        public double fOPPLevelMax;
        public double fOPPLevelMin;
        public double fOPPDelay;
        public double fOPPDelayMax;
        public double fOPPDelayMin;
        public double fOPPMaxMax;
        public double fOPPMaxMin;
        public double fOPPMaxValue;

        public DeviceProtectSetProperty()
        {
            iOCPState = 0;
            fOCPLevel = 0;
            fOCPDelay = 0;
            fOCPPLevel = 0;

            iOPPState = 0;
            fOPPLevel = 0;
            fOPPDelay = 0;
            fOPPMaxMax = 0;
            fOPPMaxMin = 0;
            fOPPMaxValue = 0;
        }
    }

    public class DeviceSettingProperty
    {
        public DeviceSystemSetupProperty SystemSetupProperty;
        public DeviceProtectSetProperty ProtectSetProperty;
        public MeterDataSaveProperty DataSaveProperty;

        /// <summary>
        /// All three parts are created here, so a new instance has no null part until code assigns
        /// one.
        /// </summary>
        public DeviceSettingProperty()
        {
            SystemSetupProperty = new DeviceSystemSetupProperty();
            DataSaveProperty = new MeterDataSaveProperty();
            ProtectSetProperty = new DeviceProtectSetProperty();
        }
    }
}
