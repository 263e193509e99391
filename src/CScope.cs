/*
 * Holds two parallel string sample buffers and a set of scope parameters with their defaults.
 */
using System;

namespace IT8615
{
    public class ScopeDataField
    {
        public string[] U;
        public string[] A;

        public ScopeDataField()
        {
            // Both arrays have 502 slots, indexed 0 to 501, and the loop's <= 501 bound fills
            // every slot with "0", so none is null on a new instance.
            U = new string[502];
            A = new string[502];

            for (int i = 0; i <= 501; ++i)
            {
                U[i] = "0";
                A[i] = "0";
            }
        }
    }
    public class CScopeBaseParamter
    {
        public Boolean bUseCF6;
        public double fV_Range;
        public int iVRangePrice;
        public double fA_Range;
        public int iARangePrice;
        public double fTime_Range;
        public int iTimeRangePrice;
        public int iShowLine;
        public double fV_Base;
        public double fA_Base;
        public double fV_Trig;
        public double fA_Trig;
        public string sTrigSource;
        public string sTrigMode;
        public string sTrigSlope;
        public double fTrigDelay;
        public int iKnobSelect;

        /// <summary>
        /// The defaults are ranges of 0.1 and 0.005 and a time range of 0.5, each with its Price
        /// field at 3, and a trigger source of "voltage" in "auto" mode with slope "updown".
        /// </summary>
        public CScopeBaseParamter()
        {
            bUseCF6 = true;
            fV_Range = 0.1;
            iVRangePrice = 3;
            fA_Range = 0.005;
            iARangePrice = 3;
            fTime_Range = 0.5;
            iTimeRangePrice = 3;
            iShowLine = 3;
            fV_Base = 0;
            fA_Base = 0;
            fV_Trig = 0;
            fA_Trig = 0;
            sTrigSource = "voltage";
            sTrigMode = "auto";
            sTrigSlope = "updown";
            fTrigDelay = 0;
            iKnobSelect = 1;
        }
    }
}
