/*
 * Exposes the instrument to the host as a plugin through three IT9000InterfaceDll interfaces.
 * Initialize builds the meter data object and the form, GetDataNameList and GetData publish
 * readings, and GetActionList and ExceuteAction switch input on and off through the form.
 * Initialize must run first: until it succeeds, GetData, UpdateUILanguage, DisposePlug and
 * ExceuteAction find a null field and return without doing anything. GetData reads the
 * MeterDataField it shares with the form while holding GlobalVariable.LockMeterData, so any other
 * code that waits on that lock is held off until GetData sets it again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IT8615
{
    public class IT8615 : IT9000InterfaceDll.IIT9000Data, IT9000InterfaceDll.IIT9000Plugin, IT9000InterfaceDll.IIT9000Action
    {
        /// <summary>
        /// This is the form returned by Initialize, and it is null before Initialize runs or when
        /// Initialize failed, which is why each form-dependent method checks it first.
        /// </summary>
        IT8615Form FForm = null;
        /// <summary>
        /// Passed to the form's constructor and read by GetData.
        /// </summary>
        MeterDataField FMeterData = null;

        # region "IIT9000Plugin 实现"

        /// <summary>
        /// 仪器名称
        /// </summary>
        public string PlugName { get { return " PV8600"; } }
        /// <summary>
        /// 仪器描述
        /// </summary>
        public string Description { get { return "0;Load;0;PV8600"; } }
        /// <summary>
        /// 开发者
        /// </summary>
        public string Author { get { return "Zenrorix"; } }
        /// <summary>
        /// 本仪器版本
        /// </summary>
        public string Version { get { return "V1.0"; } }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="iHardwareAddr">硬件地址</param>
        /// <param name="iAddress">硬件地址</param>
        public Form Initialize(int iHardwareAddr, bool bSingle, int iAddress)
        {
            // If either constructor throws, the message is shown in a message box and the host
            // gets null instead of a form. FMeterData may already be assigned at that point while
            // FForm stays null, so GetData still answers with the initial "0" strings.
            try
            {
                FMeterData = new MeterDataField();
                // The form receives this same MeterDataField reference, not a copy, so the values
                // it holds are the ones GetData returns.
                FForm = new IT8615Form(iHardwareAddr, FMeterData);

                return FForm;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }
        /// <summary>
        /// 在IT9000中切换语言时，会逐一调用此函数
        /// 逐一通知窗体切换语言
        /// </summary>
        /// <param name="sLanguage">当前的语言类型</param>
        public void UpdateUILanguage(string sLanguage)
        {
            // Before Initialize, or after it failed, there is no form to notify, so the call is
            // ignored.
            if (FForm == null) return;
            FForm.UpdateUILanguage(sLanguage);
        }
        /// <summary>
        /// 当软件总初引导完成(组态界面打开后)
        /// 会调用此方法
        /// </summary>
        public void UpdatePlug()
        {
        }
        /// <summary>
        /// 释放插件所有资源
        /// </summary>
        public void DisposePlug()
        {
            // Uses the same guard as UpdateUILanguage, and FForm is not cleared afterward, so a
            // second call reaches CloseForm again.
            if (FForm == null) return;
            FForm.CloseForm();
        }

        /// <summary>
        /// 获取可读取的数据名称列表
        /// </summary>
        public List<IT9000InterfaceDll.CDataField> GetDataNameList()
        {
            // Starts null so that if creating the list throws, the caller gets null. A throw after
            // that point returns the entries added so far, because the empty catch swallows it.
            List<IT9000InterfaceDll.CDataField> lData = null;
            try
            {
                lData = new List<IT9000InterfaceDll.CDataField>();


                // Every entry uses data type 0, and the 18 names are exactly the ones GetData
                // matches after lower-casing. "Time" is read from MeterDataField.ETime, and Temp
                // has no entry.
                IT9000InterfaceDll.CDataField P = new IT9000InterfaceDll.CDataField();
                P.DataName = "P";
                P.iDataType = 0;
                lData.Add(P);

                IT9000InterfaceDll.CDataField S = new IT9000InterfaceDll.CDataField();
                S.DataName = "S";
                S.iDataType = 0;
                lData.Add(S);

                IT9000InterfaceDll.CDataField Q = new IT9000InterfaceDll.CDataField();
                Q.DataName = "Q";
                Q.iDataType = 0;
                lData.Add(Q);

                IT9000InterfaceDll.CDataField Pmax = new IT9000InterfaceDll.CDataField();
                Pmax.DataName = "Pmax";
                Pmax.iDataType = 0;
                lData.Add(Pmax);

                IT9000InterfaceDll.CDataField Idc = new IT9000InterfaceDll.CDataField();
                Idc.DataName = "Idc";
                Idc.iDataType = 0;
                lData.Add(Idc);

                IT9000InterfaceDll.CDataField Irms = new IT9000InterfaceDll.CDataField();
                Irms.DataName = "Irms";
                Irms.iDataType = 0;
                lData.Add(Irms);

                IT9000InterfaceDll.CDataField Imax = new IT9000InterfaceDll.CDataField();
                Imax.DataName = "Imax";
                Imax.iDataType = 0;
                lData.Add(Imax);

                IT9000InterfaceDll.CDataField IpkAdd = new IT9000InterfaceDll.CDataField();
                IpkAdd.DataName = "IpkAdd";
                IpkAdd.iDataType = 0;
                lData.Add(IpkAdd);

                IT9000InterfaceDll.CDataField IpkSub = new IT9000InterfaceDll.CDataField();
                IpkSub.DataName = "IpkSub";
                IpkSub.iDataType = 0;
                lData.Add(IpkSub);

                IT9000InterfaceDll.CDataField Udc = new IT9000InterfaceDll.CDataField();
                Udc.DataName = "Udc";
                Udc.iDataType = 0;
                lData.Add(Udc);

                IT9000InterfaceDll.CDataField Urms = new IT9000InterfaceDll.CDataField();
                Urms.DataName = "Urms";
                Urms.iDataType = 0;
                lData.Add(Urms);

                IT9000InterfaceDll.CDataField Umax = new IT9000InterfaceDll.CDataField();
                Umax.DataName = "Umax";
                Umax.iDataType = 0;
                lData.Add(Umax);

                IT9000InterfaceDll.CDataField R = new IT9000InterfaceDll.CDataField();
                R.DataName = "R";
                R.iDataType = 0;
                lData.Add(R);

                IT9000InterfaceDll.CDataField Freq = new IT9000InterfaceDll.CDataField();
                Freq.DataName = "Freq";
                Freq.iDataType = 0;
                lData.Add(Freq);

                IT9000InterfaceDll.CDataField CF = new IT9000InterfaceDll.CDataField();
                CF.DataName = "CF";
                CF.iDataType = 0;
                lData.Add(CF);

                IT9000InterfaceDll.CDataField PF = new IT9000InterfaceDll.CDataField();
                PF.DataName = "PF";
                PF.iDataType = 0;
                lData.Add(PF);

                IT9000InterfaceDll.CDataField Uthd = new IT9000InterfaceDll.CDataField();
                Uthd.DataName = "Uthd";
                Uthd.iDataType = 0;
                lData.Add(Uthd);

                IT9000InterfaceDll.CDataField Time = new IT9000InterfaceDll.CDataField();
                Time.DataName = "Time";
                Time.iDataType = 0;
                lData.Add(Time);
            }
            catch
            {
            }
            return lData;
        }
        /// <summary>
        /// 获取DataName指定数据的值
        /// </summary>
        /// <param name="DataName">数据名称</param>
        /// <param name="Value">将数据保存在这个变量中</param>
        public void GetData(string DataName, ref object Value)
        {
            // Checked before the lock is taken, so this early return leaves Value untouched and
            // never calls Set without a matching WaitOne.
            if (FMeterData == null) return;
            try
            {
                // Blocks until the auto-reset handle is signaled and then resets it, so other
                // waiters stay blocked until the finally block calls Set.
                GlobalVariable.LockMeterData.WaitOne();

                // Names are compared lower-cased, so "PMAX", "Pmax" and "pmax" all take the same
                // branch. Each match stores that field's string reference in Value and returns.
                // For example, "IpkAdd" becomes "ipkadd", fails the first 13 tests and stores
                // FMeterData.IpkAdd.
                if (DataName.ToLower() == "p")
                {
                    Value = FMeterData.P;
                    return;
                }
                if (DataName.ToLower() == "q")
                {
                    Value = FMeterData.Q;
                    return;
                }
                if (DataName.ToLower() == "s")
                {
                    Value = FMeterData.S;
                    return;
                }
                if (DataName.ToLower() == "pmax")
                {
                    Value = FMeterData.PMax;
                    return;
                }
                if (DataName.ToLower() == "r")
                {
                    Value = FMeterData.R;
                    return;
                }
                if (DataName.ToLower() == "freq")
                {
                    Value = FMeterData.Freq;
                    return;
                }
                if (DataName.ToLower() == "cf")
                {
                    Value = FMeterData.CF;
                    return;
                }
                if (DataName.ToLower() == "pf")
                {
                    Value = FMeterData.PF;
                    return;
                }
                if (DataName.ToLower() == "uthd")
                {
                    Value = FMeterData.Uthd;
                    return;
                }
                if (DataName.ToLower() == "time")
                {
                    Value = FMeterData.ETime;
                    return;
                }
                if (DataName.ToLower() == "imax")
                {
                    Value = FMeterData.Imax;
                    return;
                }
                if (DataName.ToLower() == "irms")
                {
                    Value = FMeterData.Irms;
                    return;
                }
                if (DataName.ToLower() == "idc")
                {
                    Value = FMeterData.Idc;
                    return;
                }
                if (DataName.ToLower() == "ipkadd")
                {
                    Value = FMeterData.IpkAdd;
                    return;
                }
                if (DataName.ToLower() == "ipksub")
                {
                    Value = FMeterData.IpkSub;
                    return;
                }
                if (DataName.ToLower() == "udc")
                {
                    Value = FMeterData.Udc;
                    return;
                }
                if (DataName.ToLower() == "urms")
                {
                    Value = FMeterData.Urms;
                    return;
                }
                // This is the last test, and a name that matches none of them, such as "temp",
                // leaves Value as the caller passed it.
                if (DataName.ToLower() == "umax")
                {
                    Value = FMeterData.Umax;
                    return;
                }
            }
            finally
            {
                // Runs on every exit from the try, including the returns above and a
                // NullReferenceException from ToLower when DataName is null, so the handle is
                // signaled again on each of those paths.
                GlobalVariable.LockMeterData.Set();
            }
        }
        /// <summary>
        /// 为指定的数据设置Value的值
        /// </summary>
        /// <param name="DataName">数据名称</param>
        /// <param name="Value">需要设置的值</param>
        public void SetData(string DataName, object Value)
        {
            if (DataName.ToLower() == "volt")
            {
                return;
            }
            if (DataName.ToLower() == "current")
            {
                return;
            }
            if (DataName.ToLower() == "power")
            {
                return;
            }
            if (DataName.ToLower() == "desc")
            {
                return;
            }
        }

        # endregion

        # region "IIT9000Action 实现"

        /// <summary>
        /// 获取可执行的命令列表
        /// </summary>
        /// <returns>命令列表</returns>
        public List<IT9000InterfaceDll.CActionField> GetActionList()
        {
            // Starts null for the same reason as in GetDataNameList, so a throw before the list is
            // created returns null.
            List<IT9000InterfaceDll.CActionField> lActionList = null;
            try
            {
                //输入打开
                lActionList = new List<IT9000InterfaceDll.CActionField>();
                // An ActionParamterCount of 0 matches the empty ParamTypeList. ExceuteAction
                // compares names lower-cased, so "SetInputOn" from this list matches "setinputon".
                IT9000InterfaceDll.CActionField iInputOn = new IT9000InterfaceDll.CActionField();
                iInputOn.ActionFunctionName = "SetInputOn";
                iInputOn.ActionParamterCount = 0;
                iInputOn.ParamTypeList = new int[0];
                lActionList.Add(iInputOn);
                //输入关闭
                IT9000InterfaceDll.CActionField iInputOff = new IT9000InterfaceDll.CActionField();
                iInputOff.ActionFunctionName = "SetInputOff";
                iInputOff.ActionParamterCount = 0;
                iInputOff.ParamTypeList = new int[0];
                lActionList.Add(iInputOff);
            }
            catch
            {
            }
            return lActionList;
        }
        /// <summary>
        /// 执行相应的命令
        /// </summary>
        /// <param name="sActionName">命令的名称</param>
        /// <param name="sParamters">命令的参数，多个参数间使用逗号分割</param>
        public void ExceuteAction(string sActionName, string sParamters)
        {
            // Without a form there is nothing to call, so every action is ignored. This check also
            // comes before ToLower, which would throw on a null sActionName.
            if (FForm == null) return;
            if (sActionName.ToLower() == "setinputon")
            {
                FForm.OpenInput();
                return;
            }
            if (sActionName.ToLower() == "setinputoff")
            {
                FForm.CloseInput();
                return;
            }
            if (sActionName.ToLower() == "setvoltcurr")
            {
                return;
            }
        }

        # endregion
    }
}
