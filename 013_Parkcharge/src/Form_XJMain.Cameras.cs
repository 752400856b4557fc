/*
 * Holds one window's camera callbacks. The window's plate handler, capture, image saver and three
 * UI delegates are stored when the object is built, and results go back to that window through its
 * BeginInvoke. Channel tables, camera handles and the operator are read from
 * ThreadHardUtil.MainWindow on every access, so they follow whichever window is running. The
 * SDK-facing delegate instances are created once in the constructor.
 */
using Park_cameraSDK.ValvaRio;
using Park_charge.unit;
using Park_common.entity;
using Park_common.entity.control;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        private CameraCallbacks cameras;//相机SDK回调

        /// <summary>
        /// 华夏、千易、真视、大华相机的SDK回调：出入库界面和磅房界面共用这一份（回调方法在.9-.12）。
        /// 通道、相机句柄和操作员取正在运行的界面的（ThreadHardUtil.MainWindow），识别到的车牌、图片和串口数据交给创建它的界面。
        /// </summary>
        internal partial class CameraCallbacks
        {
            private readonly Control window;
            private readonly Func<object, object> ReceivePlate;//界面的车牌处理
            private readonly Func<int, string> ICECapture;//界面的抓拍
            private readonly Func<byte[], string, string, bool, uint, string> SaveImg;//界面的保存抓拍图
            private readonly Delegate onShowImg;//界面的显示图片(IP, 图片, 类型, 车牌)
            private readonly Delegate onReceiveSerialPort;//界面的串口数据(数据, IP)
            private readonly Delegate onVzClientSDKPlateInfo;//界面的真视车牌(车牌信息, 置信度)
            /// <summary>
            /// Built once and kept in fields, so the same instance stays referenced for as long as
            /// this object lives.
            /// </summary>
            private readonly UpdatePlateInfo updatePlateInfo;
            internal readonly QYUpdatePlateInfo qyUpdatePlateInfo;
            internal readonly QYUpdatePlateInfo2 qyUpdatePlateInfo2;
            /// <summary>
            /// One structure instance per field, reused by every callback on this object rather
            /// than allocated per call.
            /// </summary>
            private ICE_VDC_PICTRUE_INFO_S vdcInfo = new ICE_VDC_PICTRUE_INFO_S();
            private ICE_VBR_RESULT_S vbrResult = new ICE_VBR_RESULT_S();

            /// <summary>
            /// Expression-bodied, so each read goes back to MainWindow and never caches an older
            /// table or array.
            /// </summary>
            private static Dictionary<int, ControlInfo> controlList => ThreadHardUtil.MainWindow.controlList;
            private static int[] QYHandles => ThreadHardUtil.MainWindow.QYHandles;
            private static int[] VcSerialHandles => ThreadHardUtil.MainWindow.VcSerialHandles;
            private static User user => ThreadHardUtil.MainWindow.user;

            internal CameraCallbacks(Control window, Func<object, object> receivePlate, Func<int, string> capture,
                Func<byte[], string, string, bool, uint, string> saveImg, Delegate showImg, Delegate receiveSerialPort, Delegate vzPlateInfo)
            {
                this.window = window;
                ReceivePlate = receivePlate;
                ICECapture = capture;
                SaveImg = saveImg;
                onShowImg = showImg;
                onReceiveSerialPort = receiveSerialPort;
                onVzClientSDKPlateInfo = vzPlateInfo;
                updatePlateInfo = new UpdatePlateInfo(onPlateInfo);
                qyUpdatePlateInfo = new QYUpdatePlateInfo(onQYUpdatePlateInfo);
                qyUpdatePlateInfo2 = new QYUpdatePlateInfo2(onQYUpdatePlateInfo2);
            }

            /// <summary>
            /// Queues the call on the thread that owns window; it returns at once and the delegate
            /// runs later on the UI thread.
            /// </summary>
            private IAsyncResult BeginInvoke(Delegate method, params object[] args)
            {
                return window.BeginInvoke(method, args);
            }
        }
    }
}
