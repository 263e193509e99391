/*
 * Holds meter function descriptions and a set of 27 on/off flags. MeterProperty creates that flag
 * set, so it is not null on a new instance. All of them are plain public fields that no method
 * here reads or changes.
 */
using System;


namespace IT8615
{
    /// <summary>
    /// Has no constructor, so its three strings start null and iFrec starts at 0 until code assigns
    /// them.
    /// </summary>
    public class MeterFunction
    {
        public string sFunctionName;
        public string sInitValue;
        public string sUnits;
        public Int32 iFrec;
    }
    public class MeterFucntionProperty
    {
        public bool bPSatate;
        public bool bQSatate;
        public bool bSSatate;
        public bool bPFSatate;
        public bool bRADSatate;
        public bool bFsynSatate;
        public bool bIrmsSatate;
        public bool bImnSatate;
        public bool bIrmnSatate;
        public bool bIdcSatate;
        public bool bIacSatate;
        public bool bIpkAddSatate;
        public bool bIpkSubSatate;
        public bool bIppSatate;
        public bool bIcfSatate;
        public bool bfISatate;
        public bool bIRUSHSatate;
        public bool bUrmsSatate;
        public bool bUmnSatate;
        public bool bUrmnSatate;
        public bool bUdcSatate;
        public bool bUacSatate;
        public bool bUpkAddSatate;
        public bool bUpkSubSatate;
        public bool bUppSatate;
        public bool bUcfSatate;
        public bool bfUSatate;

        /// <summary>
        /// Each flag is set false explicitly, which is the same value C# gives a bool field by
        /// default, so a new instance has every flag false.
        /// </summary>
        public MeterFucntionProperty()
        {
            bPSatate = false;
            bQSatate = false;
            bSSatate = false;
            bPFSatate = false;
            bRADSatate = false;
            bFsynSatate = false;
            bIrmsSatate = false;
            bImnSatate = false;
            bIrmnSatate = false;
            bIdcSatate = false;
            bIacSatate = false;
            bIpkAddSatate = false;
            bIpkSubSatate = false;
            bIppSatate = false;
            bIcfSatate = false;
            bfISatate = false;
            bIRUSHSatate = false;
            bUrmsSatate = false;
            bUmnSatate = false;
            bUrmnSatate = false;
            bUdcSatate = false;
            bUacSatate = false;
            bUpkAddSatate = false;
            bUpkSubSatate = false;
            bUppSatate = false;
            bUcfSatate = false;
            bfUSatate = false;
        }
    }
    public class MeterProperty
    {
        /// <summary>
        /// Created in the constructor below rather than left null.
        /// </summary>
        public MeterFucntionProperty FucntionProperty;

        public MeterProperty()
        {
            FucntionProperty = new MeterFucntionProperty();
        }
    }
}
