/*
 * Checks whether the camera in one slot of Form_Main's shared controller list is still connected,
 * logs the result, and starts a reconnect when it is down. The slot index picks the same entry
 * from controlList and from the per-type handle arrays. The camera type picks the SDK query, and
 * zsc3 picks the SDK variant within a type. If a reconnect is already marked as running, no new
 * one is started. Otherwise the slot is marked offline and its stored settings are handed to
 * Form_Main.onReconnectionCamera; a connected camera is marked online.
 */
using System;
using Park_charge.logs;
using Park_cameraSDK;
using Park_cameraSDK.GallaRo;
using HuaXia = Park_cameraSDK.ValvaRio;
using CaltaVik = Park_cameraSDK.CaltaVik;

namespace Park_charge.quartz
{
    class CameraReConnect
    {
        /// <summary>
        /// i must be a valid index into controlList and into every handle array, because it is used
        /// on all of them without a bounds check.
        /// </summary>
        public static void Check(int i)
        {
            // Slots whose startState is -1 or 0 are not checked at all: nothing is logged and
            // their state flag keeps its value.
            if (Form_Main.controlList[i].startState == -1 || Form_Main.controlList[i].startState == 0)
            {
                return;
            }

            // hasHandle is false when the handle for the configured camera type is unset, so the
            // SDK is never queried with an invalid handle; that case counts as disconnected.
            bool hasHandle = true;
            if (Form_Main.QYHandles[i] < 0 && Form_Main.controlList[i].cCameraType == 1)
            {
                hasHandle = false;
            }
            if (Form_Main.ICEHandles[i] == IntPtr.Zero && Form_Main.controlList[i].cCameraType == 2)
            {
                hasHandle = false;
            }
            if (Form_Main.VcHandles[i] <= 0 && Form_Main.controlList[i].cCameraType == 3)
            {
                hasHandle = false;
            }
            if (Form_Main.DHHandles[i] == IntPtr.Zero && Form_Main.controlList[i].cCameraType == 4)
            {
                hasHandle = false;
            }
            // connected stays true for camera types other than 1 to 4, so those cameras are
            // never probed or reconnected here and are always marked online; type 4 only checks
            // its handle.
            bool connected = true;
            if (Form_Main.controlList[i].cCameraType == 1)
            {
                if (hasHandle)
                {
                    int r = 0;
                    // A zsc3 of 3 selects QYNetSDK2 and any other value selects QYNetSDK; a result
                    // of 0 means connected, and any nonzero result, say 1, means disconnected.
                    if (Form_Main.controlList[i].zsc3 == 3)
                    {
                        r = QYNetSDK2.Net_QueryConnState(Form_Main.QYHandles[i]);
                    }
                    else
                    {
                        r = QYNetSDK.Net_QueryConnState(Form_Main.QYHandles[i]);
                    }
                    if (r != 0)
                    {
                        connected = false;
                    }
                }
                else
                {
                    connected = false;
                }
                RunLog.Save("车牌相机 " + Form_Main.controlList[i].cCameraIP + "|连接状态检测："+(connected?"连接正常":"断开连接"));
            }
            else if (Form_Main.controlList[i].cCameraType == 2)
            {
                if (hasHandle)
                {
                    // The sense is reversed from type 1: a status of 0 means disconnected, and any
                    // nonzero status means connected.
                    uint r = HuaXia.ipcsdk.ICE_IPCSDK_GetStatus(Form_Main.ICEHandles[i]);
                    if (r == 0)
                    {
                        connected = false;
                    }
                }
                else
                {
                    connected = false;
                }
                RunLog.Save("车牌相机 " + Form_Main.controlList[i].cCameraIP + "|连接状态检测：" + (connected ? "连接正常" : "断开连接"));
            }
            else if (Form_Main.controlList[i].cCameraType == 3)
            {
                if (hasHandle)
                {
                    // r2 starts at 0, so a ref call that does not write it leaves the camera
                    // counted as disconnected. A zsc3 of 1 uses the C3 client, 4 uses the SJ
                    // client, and anything else uses the default client.
                    byte r2 = 0;
                    if (Form_Main.controlList[i].zsc3 == 1)
                    {
                        CaltaVik.VzClientSDK_C3.VzLPRClient_IsConnected(Form_Main.VcHandles[i],ref r2);
                    }
                    else if (Form_Main.controlList[i].zsc3 == 4)
                    {
                        CaltaVik.VzClientSDK_SJ.VzLPRClient_IsConnected(Form_Main.VcHandles[i], out r2);
                    }
                    else
                    {
                        CaltaVik.VzClientSDK.VzLPRClient_IsConnected(Form_Main.VcHandles[i], ref r2);
                    }
                    if (r2 == 0)
                    {
                        connected = false;
                    }
                }
                else
                {
                    connected = false;
                }
                RunLog.Save("车牌相机 " + Form_Main.controlList[i].cCameraIP + "|连接状态检测：" + (connected ? "连接正常" : "断开连接"));
            }
            else if (Form_Main.controlList[i].cCameraType == 4)
            {
                if (!hasHandle)
                {
                    connected = false;
                }
                RunLog.Save("车牌相机 " + Form_Main.controlList[i].cCameraIP + "|连接状态检测：" + (connected ? "连接正常" : "断开连接"));
            }

            if (!connected)
            {
                // A reConnectState of 1 means a reconnect is already running, so no second one is
                // started and the state flag is left as it is.
                if (Form_Main.controlList[i].reConnectState == 1)
                {
                    RunLog.Save("车牌相机 " + Form_Main.controlList[i].cCameraIP +"|正在重连中...此次不发起重连");
                }
                else
                {
                    // The slot is marked offline first, so it reads as offline until a later Check
                    // finds the camera connected.
                    Form_Main.controlList[i].state = false;
                    RunLog.Save("车牌相机 " + Form_Main.controlList[i].cCameraIP + " 开始重连");
                    // The reconnect request is built only from the slot's stored configuration;
                    // cameraModel carries the camera type and index carries the slot number.
                    CameraCInfo s = new CameraCInfo();
                    s.index = i;
                    s.cameraModel = Form_Main.controlList[i].cCameraType;
                    s.CHCNetUserName = Form_Main.controlList[i].cCameraUserName;
                    s.CHCNetPassWord = Form_Main.controlList[i].cCameraPassWord;
                    s.CHCNetPort = Form_Main.controlList[i].cCameraPort;
                    s.IP = Form_Main.controlList[i].cCameraIP;
                    s.controlType = Form_Main.controlList[i].controlType;
                    s.noVideoPlate = Form_Main.controlList[i].noVideoPlate;
                    s.zsc3 = Form_Main.controlList[i].zsc3;
                    s.monitorIP = Form_Main.controlList[i].monitorIP;
                    s.monitorPassWord = Form_Main.controlList[i].monitorPassWord;
                    s.monitorPort = Form_Main.controlList[i].monitorPort;
                    s.monitorUserName = Form_Main.controlList[i].monitorUserName;
                    Form_Main.onReconnectionCamera(s);
                }
            }
            else
            {
                // Only a camera found connected is marked online here.
                Form_Main.controlList[i].state = true;
            }
        }
    }
}
