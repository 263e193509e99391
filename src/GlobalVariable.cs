/*
 * Two process-wide auto-reset handles, created signaled and used as locks, where WaitOne admits
 * one thread and Set admits the next.
 */
using System.Threading;

namespace IT8615
{
    public static class GlobalVariable
    {
        /// <summary>
        /// 串口资源锁,使串口的资源占用串行化
        /// </summary>
        public static EventWaitHandle LockSession = new EventWaitHandle(true, EventResetMode.AutoReset);

        /// <summary>
        /// 数据资源锁
        /// </summary>
        public static EventWaitHandle LockMeterData = new EventWaitHandle(true, EventResetMode.AutoReset);
    }
}
