/*
 * Reads the device's setup and protection limits, switches its measurement type and keeps the
 * meter panel up to date from a background polling loop. Every device call, from ReadSetupStatue,
 * ChangeOperationForm or ReadMeterDataThread, runs between GlobalVariable.LockSession.WaitOne and
 * a Set in a finally block, so only one of them talks to the instrument at a time. The polling
 * loop reads FETC?, INP? and the status registers into FMeterData. It then calls Invoke so that
 * updateMeterValue copies those values into the form's controls while holding LockMeterData. After
 * more than three consecutive failed reads the loop exits and Invokes updateCommunicationError,
 * and CloseMeasureDataThread and CloseHarmonicsDataThread stop the worker threads stored in their
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Threading;

namespace IT8615
{
    public partial class IT8615Form : Form
    {

        #region 设备参数读取设置
        /// <summary>
        /// Reads the device setup and the protection limits into FcDeviceSettingProperty, one query
        /// at a time. The first conversion that throws skips all remaining reads and shows a
        /// communication error.
        /// </summary>
        private void ReadSetupStatue()
        {
            // The outer try wraps every query, so a conversion exception from any block jumps
            // straight to the catch at the end. The inner finally blocks have already run by then,
            // so LockSession is released before the message box appears.
            try
            {
                // One buffer serves every query. It is cleared before each read so that a shorter
                // reply does not carry bytes left over from a longer earlier one.
                Byte[] lbRetData = new Byte[255];

                // lsCmdString is shared by all blocks. Each block overwrites it before use, so
                // text from an earlier reply never reaches a later property.
                String lsCmdString = "";
                //读取设置参数
                Int32 liRetval = 0;
                // In this first group the lock is held only for the device call itself. The reply
                // is decoded and stored after the lock is released, so the polling thread can take
                // LockSession between two queries.
                try
                {
                    // Every WaitOne on LockSession is paired with a Set in a finally block, so an
                    // exception cannot leave the session blocked for the polling thread.
                    GlobalVariable.LockSession.WaitOne();
                    // IteDC_ReadCmd writes the reply into lbRetData. Every block treats a return
                    // value of 1 as success and any other value as a failed read.
                    liRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SYST:CFPF:MODE?", lbRetData);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                
                // On any other return value the block is skipped and sCFPFSetting keeps whatever
                // it held before. A single failed read raises no error and does not stop the
                // sequence.
                if (liRetval == 1)
                {
                    // The whole 255-byte buffer is decoded and then stripped of trailing NULs.
                    // Text after the reply is therefore always zeros.
                    String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                    lsCmdString = lsResult.Trim('\0');
                    // Decimal text is converted to the local separator here as well, so stored
                    // strings and parsed doubles match the current culture.
                    lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                    // The setting is kept as a string, so this block cannot throw; the stored text
                    // is the decoded reply with only the separator changed.
                    FcDeviceSettingProperty.SystemSetupProperty.
                                sCFPFSetting = lsCmdString;
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    liRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                                "SYST:CFPF:PRIO?", lbRetData);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                
                // Like the mode, sCFPFPriority is a string, so an unexpected reply here never ends
                // the sequence. Only the integer and double conversions can do that.
                if (liRetval == 1)
                {
                    String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                    lsCmdString = lsResult.Trim('\0');
                    lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                    FcDeviceSettingProperty.SystemSetupProperty.
                                sCFPFPriority = lsCmdString;
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The INP:TIM? result decides which controls are shown, so this block changes
                    // the form itself. Because it sets Visible on form controls, ReadSetupStatue
                    // must be called on the thread that owns the form.
                    liRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "INP:TIM?",
                                                              lbRetData);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                
                if (liRetval == 1)
                {
                    String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                    lsCmdString = lsResult.Trim('\0');
                    // Convert.ToInt16 throws on a non-numeric reply. The outer catch then ends the
                    // whole setup read.
                    FcDeviceSettingProperty.SystemSetupProperty.
                        iTimeingMode = Convert.ToInt16(lsCmdString);
                    //定时开启模式设置
                    if (FcDeviceSettingProperty.SystemSetupProperty.iTimeingMode == 0)
                    {
                        // A timing mode of 0 hides both the timeout button and its edit box; any
                        // other value, positive or negative, shows them. For example, a reply of
                        // "1" gives iTimeingMode 1 and makes both visible.
                        btnSetToutValue.Visible = false;
                        edtSetTOutValue.Visible = false;
                    }
                    else
                    {
                        btnSetToutValue.Visible = true;
                        edtSetTOutValue.Visible = true;
                    }
                        
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取峰值保持模式
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // No separator replacement is done for this or the other integer replies,
                    // since Convert.ToInt16 accepts whole numbers only; a reply such as "1.0"
                    // throws FormatException.
                    liRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                                                              "MEAS:CURR:AMPL:HOLD?",
                                                              lbRetData);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                
                if (liRetval == 1)
                {
                    String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                    lsCmdString = lsResult.Trim('\0');
                    // Convert.ToInt16 tolerates leading and trailing whitespace, so a reply ending
                    // in a line break still converts. Outside -32768 to 32767 it throws
                    // OverflowException, which ends the sequence through the outer catch.
                    FcDeviceSettingProperty.SystemSetupProperty.
                        iPeakHoldMode = Convert.ToInt16(lsCmdString);
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取设备扩展端口状态
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The extension port state is stored as an integer in iExtPort. As with the
                    // other integer fields, it is overwritten only when the read succeeds.
                    liRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                                      "PORT:OUTP?", lbRetData);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                
                if (liRetval == 1)
                {
                    String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                    lsCmdString = lsResult.Trim('\0');
                    FcDeviceSettingProperty.SystemSetupProperty.
                        iExtPort = Convert.ToInt16(lsCmdString);
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取开机状态
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The power-on state is kept as text, with the same separator treatment as the
                    // string fields at the top.
                    liRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                                "SYST:POS?", lbRetData);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                
                if (liRetval == 1)
                {
                    String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                    lsCmdString = lsResult.Trim('\0');
                    lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                    FcDeviceSettingProperty.SystemSetupProperty.
                                sPowerOnSetting = lsCmdString;
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取平均次数
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // AVER:COUN? is the last query stored in SystemSetupProperty; all later reads
                    // fill ProtectSetProperty.
                    liRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                                    "AVER:COUN?", lbRetData);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                
                if (liRetval == 1)
                {
                    String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                    lsCmdString = lsResult.Trim('\0');
                    FcDeviceSettingProperty.SystemSetupProperty.
                        iAverageCount = Convert.ToInt16(lsCmdString);
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取IB 保护功能的状态
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The two state queries, this one and POW:PROT:STAT?, keep the earlier
                    // pattern: they read into liRetval and decode after the lock is released.
                    liRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                                    "CURR:PROT:STAT?", lbRetData);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                
                if (liRetval == 1)
                {
                    String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                    lsCmdString = lsResult.Trim('\0');
                    // iOCPState is an Int16 flag. It is converted without separator replacement,
                    // like the other integer replies.
                    FcDeviceSettingProperty.ProtectSetProperty.
                        iOCPState = Convert.ToInt16(lsCmdString);
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取IB保护功能级别的最大值
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // From here on, the reply is parsed while the lock is still held. A failed
                    // read leaves the stored property at its previous value.
                    if(IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "CURR:PROT? MAX", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOCPLevelMax = Convert.ToDouble(lsCmdString);
                    }   
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                // The buffer is cleared outside the try. Only the device call and the decode are
                // inside the lock hold.
                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取IB保护功能级别的最小值
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The MIN query gives the lower bound of the protection level; it follows the
                    // MAX query in a separate lock hold.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "CURR:PROT? MIN", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        // fOCPLevelMin is updated only on a successful read; a failed read leaves
                        // the previous bound in place.
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOCPLevelMin = Convert.ToDouble(lsCmdString);
                    }   
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取IB保护功能级别
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // Following the SCPI convention, a query with MAX or MIN asks for a bound of
                    // the setting, and the plain query asks for its present value, stored here in
                    // fOCPLevel.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "CURR:PROT?", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        // Together with the two bounds above, this fills the three
                        // current-protection level values in ProtectSetProperty.
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOCPLevel = Convert.ToDouble(lsCmdString);
                    } 
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取IB保护功能的最大延时
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // Delay limits follow the same MAX, MIN, present-value order as the levels
                    // above, filling fOCPDelayMax, fOCPDelayMin and fOCPDelay.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "CURR:PROT:DEL? MAX", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOCPDelayMax = Convert.ToDouble(lsCmdString);
                    }   
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取IB保护功能的最小延时
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "CURR:PROT:DEL? MIN", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOCPDelayMin = Convert.ToDouble(lsCmdString);
                    } 
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                
                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取IB保护功能的延时
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The present delay value is read last in the current-protection group.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "CURR:PROT:DEL?", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        // fOCPDelay is parsed from the separator-converted text, as are the two
                        // delay bounds before it.
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOCPDelay = Convert.ToDouble(lsCmdString);
                    }   
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取峰值保护IPK功能级别的最大值
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The peak-current limits go into the fOCPP fields. These are separate from
                    // the fOCP fields above, which hold the CURR:PROT values.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "CURR:PEAK:PROT? MAX", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOCPPLevelMax = Convert.ToDouble(lsCmdString);
                    } 
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取峰值保护IPK功能级别的最小值
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The peak minimum uses the same decode-under-lock pattern as the levels
                    // above.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "CURR:PEAK:PROT? MIN", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOCPPLevelMin = Convert.ToDouble(lsCmdString);
                    }
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取IPK峰值保护功能级别
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The plain CURR:PEAK:PROT? query gives the present peak level, stored in
                    // fOCPPLevel.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "CURR:PEAK:PROT?", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOCPPLevel = Convert.ToDouble(lsCmdString);
                    } 
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取过功率保护的状态
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // POW:PROT:STAT? returns the power-protection state as an integer. As with
                    // CURR:PROT:STAT?, it is decoded after the lock is released, using liRetval.
                    liRetval = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                                    "POW:PROT:STAT?", lbRetData);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                
                // A failed read here leaves iOPPState unchanged and goes on to the
                // power-protection limits.
                if (liRetval == 1)
                {
                    String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                    lsCmdString = lsResult.Trim('\0');
                    FcDeviceSettingProperty.ProtectSetProperty.
                        iOPPState = Convert.ToInt16(lsCmdString);
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取过功率保护级别最大值
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The power-protection level values fill fOPPLevelMax, fOPPLevelMin and
                    // fOPPLevel, in that order.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "POW:PROT? MAX", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOPPLevelMax = Convert.ToDouble(lsCmdString);
                    } 
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取过功率保护级别的最小值
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // fOPPLevelMin is written only when the MIN query returns 1.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "POW:PROT? MIN", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOPPLevelMin = Convert.ToDouble(lsCmdString);
                    } 
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取过功率保护功能级别
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The plain POW:PROT? query returns the present power-protection level.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "POW:PROT?", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOPPLevel = Convert.ToDouble(lsCmdString);
                    } 
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取过功率保护的最大延时值
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The power-protection delay values fill fOPPDelayMax, fOPPDelayMin and
                    // fOPPDelay, in that order, each under its own lock hold.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "POW:PROT:DEL? MAX", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOPPDelayMax = Convert.ToDouble(lsCmdString);
                    } 
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取过功率保护的最小延时值
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "POW:PROT:DEL? MIN", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOPPDelayMin = Convert.ToDouble(lsCmdString);
                    } 
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                Array.Clear(lbRetData, 0, lbRetData.Length);
                //读取过功率保护的延时值
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // This is the last query with its own lock hold; the PMAX group that follows
                    // shares one hold.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "POW:PROT:DEL?", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOPPDelay = Convert.ToDouble(lsCmdString);
                    } 
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }

                // The three PMAX queries run under a single hold of LockSession.
                try
                {
                    // Because the lock is held across all three PMAX reads, the polling thread
                    // cannot take LockSession between them. An exception in any of the three
                    // decodes releases the lock once, through the finally.
                    GlobalVariable.LockSession.WaitOne();
               
                    // Clearing happens inside the lock here because the three reads share a single
                    // hold.
                    Array.Clear(lbRetData, 0, lbRetData.Length);
                    //读取PMAX最大值
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "pow:max? max", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOPPMaxMax = Convert.ToDouble(lsCmdString);
                    }

                    Array.Clear(lbRetData, 0, lbRetData.Length);
                    // The command text is lower case, unlike the other queries, and is sent
                    // exactly as written.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "pow:max? min", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOPPMaxMin = Convert.ToDouble(lsCmdString);
                    }
             
                    Array.Clear(lbRetData, 0, lbRetData.Length);
                    // fOPPMaxValue is the last value read; after it the method returns without any
                    // further change to the form.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "pow:max?", lbRetData) == 1)
                    {
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        lsCmdString = lsCmdString.Replace(".", FsDecimalPoint);
                        FcDeviceSettingProperty.ProtectSetProperty.
                            fOPPMaxValue = Convert.ToDouble(lsCmdString);
                    }
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
            catch (Exception e)
            {
                // Any failure in the sequence above lands here. Values read before the failure are
                // kept, and later ones are not read.
                MessageBox.Show(FlanguageList["CommunicationError"] + "\r\n" + e.Message);
            }
        }
        #endregion

        #region 切换不同方式的测试
        /// <summary>
        /// 切换测试模式,@param: 0-meter 1-oscilloscope 2-harmonics
        /// </summary>
        /// <param name="iState"></param>
        private void ChangeOperationForm(byte iState)
        {
            try
            {
                // Holding LockSession across the write keeps the polling thread's batch of reads
                // from running in the middle of the mode change.
                GlobalVariable.LockSession.WaitOne();
                // iState values other than 0, 1 and 2 match no case. Nothing is sent, but the lock
                // is still taken and released.
                switch (iState)
                {
                    case 0:
                        // Each case sends one MEAS:TYPE command, selecting MET, SCOP or HARM
                        // according to the mapping in the summary.
                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, 
                                "MEAS:TYPE MET");
                        break;
                    case 1:
                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, 
                                "MEAS:TYPE SCOP");
                        break;
                    case 2:
                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, 
                                "MEAS:TYPE HARM");
                        break;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        #endregion

        /// <summary>
        /// Stops the polling thread stored in FReadMeterDataThread and forgets it.
        /// </summary>
        private void CloseMeasureDataThread()
        {
            // When no thread is stored, the method does nothing.
            if (FReadMeterDataThread != null)
            {
                // Aborting raises ThreadAbortException inside the polling thread. Its finally
                // block still releases LockSession.
                FReadMeterDataThread.Abort();
                // Clearing the field makes a second call do nothing and lets a new thread be
                // stored later.
                FReadMeterDataThread = null;
            }
        }

        /// <summary>
        /// Runs on the UI thread after polling has stopped. It holds LockMeterData while it reports
        /// the failure and unlinks the device.
        /// </summary>
        private void updateCommunicationError()
        {
            try
            {
                // MessageBox.Show is modal, so LockMeterData stays held until the user dismisses
                // the box.
                GlobalVariable.LockMeterData.WaitOne();
                MessageBox.Show(FlanguageList["CommunicationError"]);
                // UnLinkDevice runs only after the message has been acknowledged, still inside the
                // LockMeterData hold.
                UnLinkDevice();   
            }
            finally
            {
                GlobalVariable.LockMeterData.Set();
            }
            
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It copies FMeterData into the meter cells whose
        /// Caption matches, then updates the protection LEDs and the input switch.
        /// </summary>
        private void updateMeterValue()
        {
            try
            {
                GlobalVariable.LockMeterData.WaitOne();
                // Cells are matched by Caption text, so a cell whose caption matches none of these
                // names is never updated.
                foreach (Control lcCtl in superTabControlPanelMeter.Controls)
                {
                    // Controls of any other type are skipped. The chain below compares Caption
                    // exactly, so a caption such as "p" or "Pmax " matches no branch.
                    if (lcCtl is CustomControl.ctlMeterCell)
                    {
                        //1.输入功率计算
                        if (((CustomControl.ctlMeterCell)lcCtl).Caption == "P")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.P);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "W";//单位
                        }
                        //2.无功功率
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Q")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.Q);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "var";//单位
                        }
                        //3.视在功率
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "S")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.S);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "VA";//单位
                        }
                        //4.峰值功率
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Pmax")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.PMax);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "W";//单位
                        }
                        //5.输入频率
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Freq")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.Freq);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "Hz";//单位
                        }
                        //6.负载电阻
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "R")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.R);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "Ω";//单位
                        }
                        //7.直流输入电流
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Idc")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.Idc);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "A";//单位
                        }
                        //8.最大输入电流
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Imax")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.Imax);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "A";//单位
                        }
                        //9.输入整流电流
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Irms")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.Irms);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "A";//单位
                        }
                        //10.输入最大正峰值电流
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Ipk+")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.IpkAdd);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "A";//单位
                        }
                        //11.输入最大负峰值电流
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Ipk-")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.IpkSub);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "A";//单位
                        }
                        //12.电流波峰因数
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "CF")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.CF);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "";//单位
                        }
                        //13.功率系数
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "PF")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.PF);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "";//单位
                        }
                        //14.无源直流输入电压
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Udc")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.Udc);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "V";//单位
                        }
                        //15.输入整流电压
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Urms")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.Urms);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "V";//单位
                        }
                        //16.输入最大电压
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Umax")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.Umax);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "V";//单位
                        }
                        //17.输入电压总谐波含量
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Uthd")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.Uthd);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "";//单位
                        }
                        //18.总运行时间
                        else if (((CustomControl.ctlMeterCell)lcCtl).Caption == "Time")
                        {
                            ((CustomControl.ctlMeterCell)lcCtl).CurrentValue = Convert.ToDouble(FMeterData.ETime);//传入数据
                            ((CustomControl.ctlMeterCell)lcCtl).Units = "S";//单位
                        }
                    }
                }
                
                // Each LED is on only when its exact bit is set in the 64-bit status.
                ledFE.Active = (FMeterData.iQuesStatus64 & ST_FE) == ST_FE;
                ledUV.Active = (FMeterData.iQuesStatus64 & ST_UV) == ST_UV;
                ledOV.Active = (FMeterData.iQuesStatus64 & ST_OV) == ST_OV;
                ledOCPeak.Active = (FMeterData.iQuesStatus64 & ST_OCPEAK) == ST_OCPEAK;
                ledOCRms.Active = (FMeterData.iQuesStatus64 & ST_OCRMS) == ST_OCRMS;
                ledOP.Active = (FMeterData.iQuesStatus64 & ST_OP) == ST_OP;
                ledOT.Active = (FMeterData.iQuesStatus64 & ST_OT) == ST_OT;
                // All eight tests read the same iQuesStatus64 value, written by
                // IteLoad_QueryStatus in the polling loop, so the LEDs show one status snapshot.
                ledLDF.Active = (FMeterData.iQuesStatus64 & ST_LDF) == ST_LDF;

                // FbProtect is true if any protection fault is active. The clear-protect button is
                // enabled only while it is true.
                FbProtect = ledFE.Active || ledUV.Active || ledOV.Active ||
                            ledOCPeak.Active || ledOCRms.Active ||
                            ledOP.Active || ledOT.Active || ledLDF.Active;
                
                btnClearProtect.Enabled = FbProtect;
                // The switch sync further down runs after this block. If the device still reports
                // input on, the switch is turned back on in the same call.
                if (FbProtect)
                {
                    // FbFirstRun is raised around the programmatic switch change, so code that
                    // checks it can tell this change apart from a user toggle. The flag is lowered
                    // again right after.
                    FbFirstRun = true;
                    // Only an active switch is changed, so nothing is written when the input is
                    // already shown as off.
                    if (switchInputOnOff.Active)
                    {
                        switchInputOnOff.Active = false;
                    }
                    FbFirstRun = false;
                    // A running program is detected by the button showing the Stop caption. A
                    // fault stops that program.
                    if (btnProgramRun.Text == FlanguageList["Stop"])
                    {
                        // StopProgram runs on the UI thread here, inside the LockMeterData hold.
                        StopProgram();
                    }
                }
            
                //同步开关状态
                if (FMeterData.bOnOff)
                {
                    // The switch is written only when it differs from FMeterData.bOnOff, which the
                    // polling thread took from the INP? reply.
                    if (!switchInputOnOff.Active)
                    {
                        FbFirstRun = true;
                        switchInputOnOff.Active = true;
                        FbFirstRun = false;
                    }
                }
                else
                {
                    // The off branch mirrors the on branch: the flag is raised only around an
                    // actual change of the switch.
                    if (switchInputOnOff.Active)
                    {
                        FbFirstRun = true;
                        switchInputOnOff.Active = false;
                        FbFirstRun = false;
                    }
                }
            }
            finally
            {
                // Set runs even when a conversion above throws, so a later call can take
                // LockMeterData again.
                GlobalVariable.LockMeterData.Set();
            }
        }
        
               
        /// <summary>
        /// Background polling loop. Each pass takes LockSession for the whole batch of reads, so no
        /// other command can slip in between FETC?, INP? and the status queries. It then hands the
        /// results to the UI thread. The loop ends only after repeated read failures.
        /// </summary>
        private void ReadMeterDataThread(Object fm)
        {
            // lbErrDevice becomes true only in the three failure branches that break out of the
            // loop. It decides whether the error handler is invoked after the loop.
            bool lbErrDevice = false;
            // liFailCount lives outside the loop, so the count carries over from one pass to the
            // next; only a successful read resets it.
            Int32 liFailCount = 0;
            // The loop has no pause of its own. Each pass is paced by the device calls and by the
            // blocking Invoke at its end, and its normal exits are the three breaks.
            while (true)
            {
                // WaitOne comes before the try, so the finally's Set runs only after the wait has
                // succeeded.
                GlobalVariable.LockSession.WaitOne();
                try
                {
                    // A new 255-byte buffer is allocated for each pass and cleared again before
                    // every query.
                    Byte[] lbRetData = new Byte[255];
                    String lsCmdString;
                
                    //读取电表模式参数
                    Array.Clear(lbRetData, 0, lbRetData.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr,
                                                               "FETC?", lbRetData) == 1)
                    {
                        // Any successful read resets the count, so scattered failures never add up
                        // to the limit.
                        liFailCount = 0;
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        // Split keeps empty entries, so "1,,3" gives three fields; a reply with 19
                        // commas gives the 20 fields required below.
                        String[] lsStrArray = lsCmdString.Split(',');
                        
                        // A reply is accepted only if it splits into exactly 20 comma-separated
                        // fields. Any other count leaves every FMeterData value from the previous
                        // pass unchanged. Only fields 0 to 17 are used.
                        if (lsStrArray.Length == 20)
                        {
                            // Only fields 0 to 17 get the separator replacement, since fields 18
                            // and 19 are never stored.
                            lsStrArray[0] = lsStrArray[0].Replace(".", FsDecimalPoint);
                            lsStrArray[1] = lsStrArray[1].Replace(".", FsDecimalPoint);
                            lsStrArray[2] = lsStrArray[2].Replace(".", FsDecimalPoint);
                            lsStrArray[3] = lsStrArray[3].Replace(".", FsDecimalPoint);
                            lsStrArray[4] = lsStrArray[4].Replace(".", FsDecimalPoint);
                            lsStrArray[5] = lsStrArray[5].Replace(".", FsDecimalPoint);
                            lsStrArray[6] = lsStrArray[6].Replace(".", FsDecimalPoint);
                            lsStrArray[7] = lsStrArray[7].Replace(".", FsDecimalPoint);
                            lsStrArray[8] = lsStrArray[8].Replace(".", FsDecimalPoint);
                            lsStrArray[9] = lsStrArray[9].Replace(".", FsDecimalPoint);
                            lsStrArray[10] = lsStrArray[10].Replace(".", FsDecimalPoint);
                            lsStrArray[11] = lsStrArray[11].Replace(".", FsDecimalPoint);
                            lsStrArray[12] = lsStrArray[12].Replace(".", FsDecimalPoint);
                            lsStrArray[13] = lsStrArray[13].Replace(".", FsDecimalPoint);
                            lsStrArray[14] = lsStrArray[14].Replace(".", FsDecimalPoint);
                            lsStrArray[15] = lsStrArray[15].Replace(".", FsDecimalPoint);
                            lsStrArray[16] = lsStrArray[16].Replace(".", FsDecimalPoint);
                            lsStrArray[17] = lsStrArray[17].Replace(".", FsDecimalPoint);
                            // The field order of the FETC? reply is fixed: Idc, Irms, Imax, Ipk+,
                            // Ipk-, Udc, Urms, Umax, P, S, Q, Pmax, R, Freq, CF, PF, Uthd, time.
                            // Any change to that order must be matched here.
                            FMeterData.Idc = lsStrArray[0];
                            FMeterData.Irms = lsStrArray[1];
                            FMeterData.Imax = lsStrArray[2];
                            FMeterData.IpkAdd = lsStrArray[3];
                            FMeterData.IpkSub = lsStrArray[4];
                            FMeterData.Udc = lsStrArray[5];
                            FMeterData.Urms = lsStrArray[6];
                            FMeterData.Umax = lsStrArray[7];
                            FMeterData.P = lsStrArray[8];
                            FMeterData.S = lsStrArray[9];
                            FMeterData.Q = lsStrArray[10];
                            FMeterData.PMax = lsStrArray[11];
                            FMeterData.R = lsStrArray[12];
                            FMeterData.Freq = lsStrArray[13];
                            FMeterData.CF = lsStrArray[14];
                            FMeterData.PF = lsStrArray[15];
                            FMeterData.Uthd = lsStrArray[16];
                            // ETime is the last stored field; updateMeterValue shows it under the
                            // Time caption with the unit S.
                            FMeterData.ETime = lsStrArray[17];
                        }
                    }
                    else
                    {
                        // liFailCount counts consecutive failed reads across all three queries, and
                        // any successful read resets it to zero. For example, FETC? fails (1),
                        // INP? fails (2), the status read fails (3), and the next pass's FETC?
                        // fails (4). That is more than 3, so the loop stops and flags a device
                        // error.
                        liFailCount++;
                        if (liFailCount > 3)
                        {
                            lbErrDevice = true;
                            // Breaking out inside the try still runs the finally, so LockSession
                            // is released before the error is reported.
                            break;
                        }
                    }

                    // The INP? read runs even when the FETC? reply was rejected for its field
                    // count, because only a failed call counts as an error.
                    Array.Clear(lbRetData, 0, lbRetData.Length);
                    //读取开关机状态
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, 
                        "INP?", lbRetData) == 1)
                    {
                        // A successful INP? resets the count that FETC? may have raised in this
                        // same pass.
                        liFailCount = 0;
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        // NULs and whitespace are trimmed first. Only a reply of exactly "1"
                        // counts as input on, and anything else, including an empty reply, counts
                        // as off.
                        if (lsResult.Trim('\0').Trim() == "1")
                        {
                           // bOnOff is what updateMeterValue uses to set the input switch.
                           FMeterData.bOnOff = true;
                        }
                        else
                        {
                            FMeterData.bOnOff = false;
                        }
                        
                    }
                    else
                    {
                        // A failed INP? leaves bOnOff at its previous value, so the switch keeps
                        // its last synced state.
                        liFailCount++;
                        if (liFailCount > 3)
                        {
                            lbErrDevice = true;
                            break;
                        }
                    }

                    Array.Clear(lbRetData, 0, lbRetData.Length);
                    //读取状态寄存器
                    if (IteVirtualLayerClass.IteLoad_GetStatQuesCond(FiHardwareAddr, lbRetData) == 1)
                    {
                        // A successful status read also resets the count.
                        liFailCount = 0;
                        String lsResult = System.Text.Encoding.Default.GetString(lbRetData, 0, 255);
                        lsCmdString = lsResult.Trim('\0');
                        // An empty reply keeps the previous iQuesStatus instead of converting an
                        // empty string.
                        if (lsCmdString != "")
                        {
                            // Convert.ToUInt16 accepts 0 to 65535 with surrounding whitespace;
                            // other text throws, and the finally below still sets LockSession.
                            FMeterData.iQuesStatus = Convert.ToUInt16(lsCmdString);
                        }
                    }
                    else
                    {
                        // A failed status read leaves iQuesStatus unchanged, and unless the limit
                        // is passed the 64-bit status query below still runs.
                        liFailCount++;
                        if (liFailCount > 3)
                        {
                            lbErrDevice = true;
                            break;
                        }
                    }

                    //读取状态寄存器
                    Int64 liStatus = ST_OV | ST_OP | ST_OT | ST_OCRMS | ST_OCPEAK | ST_FE | ST_UV | ST_LDF;
                    // The 64-bit status is written straight into FMeterData.iQuesStatus64 by
                    // reference. updateMeterValue tests each bit of it against the ST_ constants.
                    IteVirtualLayerClass.IteLoad_QueryStatus(FiHardwareAddr, 
                                liStatus, 
                                ref FMeterData.iQuesStatus64);
                }
                finally
                {
                    // The lock is released before the UI update, so other holders of LockSession
                    // can reach the device between this pass and the next.
                    GlobalVariable.LockSession.Set();
                }
                

                // The empty catch discards any exception from Invoke, including one rethrown from
                // updateMeterValue, and the loop goes on to the next pass.
                try
                {
                    // Invoke runs updateMeterValue on the UI thread and blocks this thread until
                    // it finishes, so the next poll does not start while the controls are being
                    // updated.
                    if (InvokeRequired)
                    {
                        // When InvokeRequired is false, for example when this method runs on the
                        // thread that owns the form, the update for this pass is skipped.
                        UpdateMeterValue lcUpdate = new UpdateMeterValue(updateMeterValue);
                        Invoke(lcUpdate);
                    }
                }
                catch { }
            }

            // This point is reached only through one of the breaks, with LockSession already
            // released by the finally.
            if (lbErrDevice)
            {
                // The error is reported on the UI thread, where updateCommunicationError shows the
                // message and unlinks the device. The loop has already exited at this point.
                if (InvokeRequired)
                {
                    // The thread waits here until updateCommunicationError returns, including the
                    // time its modal message box is shown, and then ends.
                    UpdateCommunicationError lcUpdateErr = new UpdateCommunicationError(updateCommunicationError);
                    Invoke(lcUpdateErr);
                }
            }
        }
        #region 谐波测试数据读取
        /// <summary>
        /// Does for FReadHarmonicsDataThread what CloseMeasureDataThread does for the polling
        /// thread: it aborts the thread if one is stored, then clears the field so that repeated
        /// calls do nothing.
        /// </summary>
        private void CloseHarmonicsDataThread()
        {
            if (FReadHarmonicsDataThread != null)
            {
                FReadHarmonicsDataThread.Abort();
                FReadHarmonicsDataThread = null;
            }
        }
        #endregion
    }
}
