/*
 * Connects the configured cameras in parallel and updates the main form once they answer. Each
 * camera handle is stored in Panels and a Connection call is queued on the shared smartThread
 * pool, with its result kept in ResultItem. A modal loading dialog is shown while the connections
 * run. When that dialog returns OK, offline records and today's whitelist may be fetched,
 * depending on config flags. After waiting for every connection, the code updates each camera's
 * panel and controlList state. Finally it sets the local clock from the database server time.
 */
using ICSharpCode.SharpZipLib.Zip.Compression;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Page;
using Park_charge.logs;
using Park_charge.otherEquipment;
using Park_charge.otherEquipment.camera;
using Park_charge.query.offline;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.control;
using Park_common.entity.park;
using System;
using System.Collections.Generic;
using System.Speech.Synthesis;
using System.Timers;
using System.Windows.Forms;
using Park_charge.loading;
using Park_common.unit;
using Amib.Threading;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        private void InItCamera(List<Park_cameraSDK.CameraCInfo> cameras) {
            // A null or empty list returns before the loading dialog is created or any work is
            // queued.
            if (cameras == null || cameras.Count <= 0) {
                return;
            }
            loading = new cameraLoading(cameras.Count);

            string datatime;
            // 调用摄像头SDK登录方法
            for (int i = 0; i < cameras.Count; i++) {

                //将摄像头具柄是放入 集合中
                if (!Panels.ContainsKey(cameras[i].index)) {
                    Panels.Add(cameras[i].index, cameras[i].Handle);
                } else {
                    // Dictionary.Add throws on a duplicate key, so the old entry is removed first
                    // and the newest handle replaces it.
                    Panels.Remove(cameras[i].index);
                    Panels.Add(cameras[i].index, cameras[i].Handle);
                }


                ResultItem.Add(smartThread.QueueWorkItem(new WorkItemCallback(this.Connection), cameras[i]));
            }

            smartThread.Start();

            // ShowDialog blocks here until the dialog closes. The offline fetch and whitelist
            // download run only on OK.
            if (loading.ShowDialog() == DialogResult.OK) {

                if (ParkConfig.ParkCameraOffineGet == 1) {
                    OfflineRecordUtil.AutoGetOfficeInfo();

                }

                if (ParkConfig.ParkCamera_DownWhiteCar == 1) {
                    
                    //自动下载白名单
                    ThreadDownInfo info = new ThreadDownInfo();
                    info.type = 1;
                    // The download window spans the whole current day, from 00:00:00 to 23:59:59.
                    string beginTime = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
                    string endTime = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
                    info.beginTime = beginTime;
                    info.endTime = endTime;
                    
                    plate.ThreadDown.DownList(info,1);
                }
            }

            IWaitableResult[] waitableResults = ResultItem.ToArray();

            // WaitAll blocks until every queued Connection finishes. isFirst is cleared only when
            // it returns true.
            if (SmartThreadPool.WaitAll(waitableResults)) {

                foreach (IWorkItemResult wir in ResultItem) {

                    Park_cameraSDK.CameraCInfo cameraInfo = (Park_cameraSDK.CameraCInfo)wir.Result;

                    // Any ResultState other than 1 hides the panel's three buttons, marks its
                    // title and sets the control state to false.
                    if (cameraInfo.ResultState != 1) {
                        (tableLayoutPanel.Controls[cameraInfo.index] as Park_ViewPanel.ViewPanel).Btn1Visible = false;
                        (tableLayoutPanel.Controls[cameraInfo.index] as Park_ViewPanel.ViewPanel).Btn2Visible = false;
                        (tableLayoutPanel.Controls[cameraInfo.index] as Park_ViewPanel.ViewPanel).Btn3Visible = false;
                        (tableLayoutPanel.Controls[cameraInfo.index] as Park_ViewPanel.ViewPanel).LabelTitle += "-未连接";


                        //操作未连接的摄像头
                        controlList[cameraInfo.index].state = false;

                    } else {

                        //操作已连接的摄像头
                        controlList[cameraInfo.index].state = true;
                    }
                }

                isFirst = false;
            }

            // Runs whatever the connection outcome. An empty server value counts as a failed sync
            // and is logged.
            datatime = DBHelper.ExecuteValue("select GetDate() ");
            if (!string.IsNullOrEmpty(datatime) && ComputerDate.SetLocalTimeByStr(datatime)) {
                RunLog.Save("电脑时间同步成功："+ datatime);
            } else {
                RunLog.Save("电脑时间同步失败："+datatime);
            }

        }

    }
}
