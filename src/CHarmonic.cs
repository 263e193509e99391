/*
 * Holds how harmonic data is displayed and set up, and HarmonicProperty creates one display object
 * and one setup object so neither is null on a new instance. The default order range of 1 to 50
 * matches iOrderMax of 50. It also fits 51-slot arrays indexed 0 to 50, such as those in
 * HARMonicsDataField.
 */
using System.Drawing;

namespace IT8615
{
    public class HarmonicDisplayProperty
    {
        /// <summary>
        /// Nothing here keeps iOrderStart at or below iOrderEnd, or either of them within
        /// iOrderMax.
        /// </summary>
        public int iOrderStart;
        public int iOrderEnd;
        public bool bBar;
        public bool bVisibleW;
        public bool bVisibleU;
        public bool bVisibleA;
        public Color clrW;
        public Color clrU;
        public Color clrA;

        public byte iListStatue;
        public bool bListU;
        public bool bListA;
        public bool bListW;
        public bool bListS;
        public bool bListQ;
        public bool bListPF;
        public bool bListPHiU;
        public bool bListPHuU;
        public bool bListPHiI;
        public bool bListfU;
        public bool bListfA;
        public bool bListfW;

        public HarmonicDisplayProperty()
        {
            iOrderStart = 1;
            iOrderEnd = 50;
            bBar = true;
            bVisibleW = true;
            bVisibleU = true;
            bVisibleA = true;
            // Default colors come from System.Drawing.Color: yellow for W, red for U and blue for
            // A.
            clrW = Color.Yellow;
            clrU = Color.Red;
            clrA = Color.Blue;

            // This byte starts at 1, and all twelve bList flags start true.
            iListStatue = 1;
            bListU = true;
            bListA = true;
            bListW = true;
            bListS = true;
            bListQ = true;
            bListPF = true;
            bListPHiU = true;
            bListPHuU = true;
            bListPHiI = true;
            bListfU = true;
            bListfA = true;
            bListfW = true;
        }
    }
    public class HarmonicSetupProperty
    {
        public int iTHDFormal;
        public int iPLLSource;
        public int iSerial;
        public int iOrderMax;

        public HarmonicSetupProperty()
        {
            // The three selector integers start at 0, and the values they may take are not checked
            // here.
            iTHDFormal = 0;
            iPLLSource = 0;
            iSerial = 0;
            iOrderMax = 50;
        }
    }
    public class HarmonicProperty
    {
        public HarmonicDisplayProperty DisplayProperty;
        public HarmonicSetupProperty SetupProperty;

        public HarmonicProperty()
        {
            DisplayProperty = new HarmonicDisplayProperty();
            SetupProperty = new HarmonicSetupProperty();
        }
    }
}
