/*
 * Holds three 51-slot string arrays, indexed 0 to 50 with every slot starting as "0", plus two
 * doubles that start at 0.
 */
namespace IT8615
{
    public class HARMonicsDataField
    {
        public string[] VOLT;
        public string[] DIST;
        public string[] PHAS;

        public double fUrms;
        public double fUTHD;

        public HARMonicsDataField()
        {
            fUrms = 0;
            fUTHD = 0;

            VOLT = new string[51];
            DIST = new string[51];
            PHAS = new string[51];

            for (int i = 0; i < 51; ++i)
            {
                VOLT[i] = "0";
                DIST[i] = "0";
                PHAS[i] = "0";
            }
        }
    }
}
