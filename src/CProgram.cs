/*
 * A program holds a mode, a loop count that starts at 1 and a list of steps. Each step has a
 * value, a delay, a PF and an on flag. CProgramThreadData pairs one program with an operation
 * mode.
 */
using System.Collections.Generic;

namespace IT8615
{
    public class CProgramListData
    {
        public double fValue;
        public double fDelay;
        public double fPF;
        public bool   bOn;
        public CProgramListData()
        {
            fValue = 1;
            fDelay = 1;
            fPF    = 0;
            bOn    = true;
        }
    }
    public class CProgramThreadData
    {
        public int           iOperationMode;
        public CProgramData  ProgramData;

        public CProgramThreadData()
        {
            iOperationMode = 0;
            ProgramData    = new CProgramData();
        }
    }
	public class CProgramData
	{
		public int iMode;
		public int iLoopCount;
		public List<CProgramListData> lProgramDataList;
		public CProgramData()
		{
			iMode  = 0;
			iLoopCount = 1;
			// The step list starts empty rather than null.
			lProgramDataList = new List<CProgramListData>();
		}
	}
}
