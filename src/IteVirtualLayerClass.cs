using System.Runtime.InteropServices;

namespace IT8615
{
    /// <summary>
    /// Declarations into the maker's native communication library (IteVirtualLayer.dll). Every call
    /// returns 1 when the instrument at the hardware address answered and 0 otherwise.
    /// </summary>
    public static class IteVirtualLayerClass
    {
        private const string DllName = "IteVirtualLayer.dll";

        /// <summary>
        /// 发送一条SCPI命令
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int IteDC_WriteCmd(int address, string cmd);

        /// <summary>
        /// 发送一条SCPI查询, 回复以NUL结尾写入reply
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int IteDC_ReadCmd(int address, string cmd, byte[] reply);

        /// <summary>
        /// 进入远程模式
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int IteLoad_RemoteMode(int address);

        /// <summary>
        /// 输入开关 "1" / "0"
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int IteLoad_SetInputState(int address, string state);

        /// <summary>
        /// 短路开关 "1" / "0"
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int IteLoad_SetInputShort(int address, string state);

        /// <summary>
        /// 状态寄存器低16位, 十进制文本
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int IteLoad_GetStatQuesCond(int address, byte[] reply);

        /// <summary>
        /// status = 状态字 AND mask
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int IteLoad_QueryStatus(int address, long mask, ref long status);
    }
}
