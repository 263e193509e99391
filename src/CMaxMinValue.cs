/*
 * Holds maximum, minimum, range and set values for current, voltage, power and Res, sixteen
 * doubles in all, each starting at 0. Nothing in this class checks that a set value lies between
 * its minimum and maximum or within its range.
 */
namespace IT8615
{
    public class CMaxMinValue
    {
        public double fMaxCurrent;
        public double fMinCurrent;
        public double fCurrentRange;
        public double fSetCurrent;

        public double fMaxVoltage;
        public double fMinVoltage;
        public double fVoltageRange;
        public double fSetVoltage;

        public double fMaxPower;
        public double fMinPower;
        public double fPowerRange;
        public double fSetPower;

        public double fMaxRes;
        public double fMinRes;
        public double fResRange;
        public double fSetRes;

        public CMaxMinValue()
        {
            fMaxCurrent = 0;
            fMinCurrent = 0;
            fCurrentRange = 0;
            fSetCurrent = 0;

            fMaxVoltage = 0;
            fMinVoltage = 0;
            fVoltageRange = 0;
            fSetVoltage = 0;

            fMaxPower = 0;
            fMinPower = 0;
            fPowerRange = 0;
            fSetPower = 0;

            fMaxRes = 0;
            fMinRes = 0;
            fResRange = 0;
            fSetRes = 0;
        }
    }
}
