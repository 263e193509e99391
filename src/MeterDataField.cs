/*
 * Holds the latest readings as strings, plus two status values and an on/off flag, in the object
 * that IT8615.GetData reads. Every reading starts as "0", so a caller that asks before any update
 * gets "0" rather than null.
 */
using System;

namespace IT8615
{
    public class MeterDataField
    {
        public string P;
        public string Q;
        public string S;
        public string PMax;

        public string R;
        /// <summary>
        /// Temp is initialized like the other fields, but no branch in IT8615.GetData returns it.
        /// </summary>
        public string Temp;
        public string Freq;

        public string Imax;
        public string Irms;
        public string Idc;
        public string IpkAdd;
        public string IpkSub;

        public string CF;
        public string PF;

        public string Udc;
        public string Urms;
        public string Umax;
        public string Uthd;

        public string ETime;

        /// <summary>
        /// Both status values start at 0 and bOnOff starts false.
        /// </summary>
        public int iQuesStatus;
        public Int64 iQuesStatus64;

        public bool bOnOff;

        public MeterDataField()
        {
            P    = "0";
            Q    = "0";
            S    = "0";
            PMax = "0";
            R    = "0";
            Temp = "0";

            Freq = "0";
            Imax = "0";
            Irms = "0";
            Idc  = "0";
            IpkAdd = "0";
            IpkSub = "0";

            CF = "0";
            PF = "0";

            Udc  = "0";
            Urms = "0";
            Umax = "0";
            Uthd = "0";
        
            ETime = "0";

            iQuesStatus = 0;
            bOnOff = false;
            iQuesStatus64 = 0;
        }
    }
}
