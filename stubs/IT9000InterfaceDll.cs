// Stand-in for IT9000InterfaceDll, the interface assembly of the IT9000 host program that loads this
// plug-in. The host can't be had: these are only the types and members the plug-in implements and sets.
using System.Collections.Generic;
using System.Windows.Forms;

namespace IT9000InterfaceDll
{
    /// <summary>The plug-in itself: identity, its window, language and life cycle.</summary>
    public interface IIT9000Plugin
    {
        string PlugName { get; }
        string Description { get; }
        string Author { get; }
        string Version { get; }
        Form Initialize(int iHardwareAddr, bool bSingle, int iAddress);
        void UpdateUILanguage(string sLanguage);
        void UpdatePlug();
        void DisposePlug();
    }

    /// <summary>Readings the host can list, read and write by name.</summary>
    public interface IIT9000Data
    {
        List<CDataField> GetDataNameList();
        void GetData(string DataName, ref object Value);
        void SetData(string DataName, object Value);
    }

    /// <summary>Actions the host can list and run by name.</summary>
    public interface IIT9000Action
    {
        List<CActionField> GetActionList();
        void ExceuteAction(string sActionName, string sParamters);
    }

    /// <summary>One reading offered to the host.</summary>
    public class CDataField
    {
        public string DataName;
        public int iDataType;
    }

    /// <summary>One action offered to the host.</summary>
    public class CActionField
    {
        public string ActionFunctionName;
        public int ActionParamterCount;
        public int[] ParamTypeList;
    }
}
