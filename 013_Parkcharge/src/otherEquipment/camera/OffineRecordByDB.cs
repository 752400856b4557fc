/*
 * Saves records read from a camera's offline store to the database on a background task queue.
 * Callers pass single records or lists of OfflineInParkInfo or OfflineOutParkInfo, and each record
 * becomes its own queued task. That task copies the record onto an InParkImport and saves it
 * through InParkDao, logging the plate number when the returned code is not 1. All calls share one
 * static AsyncTaskQueue, which DisposeQueue disposes.
 */
using Park_charge.logs;
using Park_common.logs;
using Park_common.config;
using Park_common.entity.control;
using Park_common.entity.inpark;
using Park_common.unit;
using Park_manage_dao.inpark;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Park_charge.otherEquipment.camera
{
    class OffineRecordByDB
    {
        /// <summary>
        /// Every save in the process uses this one queue, and nothing in this class recreates it
        /// after DisposeQueue.
        /// </summary>
        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false,
        };

        /// <summary>
        /// Returns without waiting, because the private overload is async void, so the caller sees
        /// neither completion nor failure of the database write.
        /// </summary>
        public static void SaveRecord(OfflineInParkInfo inParkInfo,OfflineOutParkInfo outParkInfo,int IOType)
        {
            SaveRecord(asyncTaskQueue, inParkInfo, outParkInfo, IOType);
        }

        private static async void SaveRecord(AsyncTaskQueue taskQueue, OfflineInParkInfo inParkInfo, OfflineOutParkInfo outParkInfo, int IOType)
        {
            // The lambda runs later on the queue, so Form_Main.user is read when the task
            // executes, not when the record was handed in. IOType 1 needs a non-null inParkInfo,
            // and any other value reads only outParkInfo.
            int state = await taskQueue.Run(() =>
            {
                if (IOType == 1)
                {
                    InParkImport inPark = new InParkImport();

                    inPark.plateNumber = inParkInfo.plateNumber;
                    inPark.InParkTime = inParkInfo.inParkTime;
                    inPark.InParkControlName = inParkInfo.cameraName;
                    inPark.InParkUserName = Form_Main.user.userName;
                    inPark.ChargeStandardID = inParkInfo.ChargeStandardID;
                    inPark.inWay = 6;

                    Park_common.entity.unit.ResultVO res = InParkDao.Save(inPark);
                    if (res.Code != 1)
                    {
                        RunLog.Save(inPark.plateNumber + "|保存脱机入场记录失败");
                    }
                }
                else
                {
                    InParkImport inPark = new InParkImport();

                    inPark.plateNumber = outParkInfo.plateNumber;
                    inPark.InParkTime = outParkInfo.inParkTime;
                    inPark.InParkControlName = outParkInfo.cameraName;
                    // cameraName here is the entry camera that OfflineRecordUtil resolved from the
                    // row's IP, while outCameraName only carries its placeholder text;
                    // SaveOutParkInfo receives both on the same InParkImport.
                    inPark.OutParkControlName = outParkInfo.outCameraName;
                    inPark.InParkUserName = Form_Main.user.userName;
                    inPark.ChargeStandardID = outParkInfo.ChargeStandardID; //收费标准
                    inPark.outParkTime = outParkInfo.outParkTime;
                    inPark.outOpenGate = outParkInfo.outOpenGate;
                    inPark.money = outParkInfo.money;
                    inPark.chargeTime = outParkInfo.chargeTime;
                    inPark.status = outParkInfo.status;
                    inPark.inWay = 6;
                    inPark.OutParkImage = outParkInfo.outParkImg;

                    Park_common.entity.unit.ResultVO res = InParkDao.SaveOutParkInfo(inPark);
                    if (res.Code != 1)
                    {
                        RunLog.Save(inPark.plateNumber + "|保存脱机出场记录失败");
                    }
                }

                return 0;
            });
        }

        /// <summary>
        /// Disposes the shared static queue; SaveRecord calls made afterwards still go to that same
        /// disposed instance.
        /// </summary>
        public static void DisposeQueue()
        {
            Log.Error("销毁：发送硬件消息任务队列");
            asyncTaskQueue.Dispose();
        }

        /// <summary>
        /// A null list is ignored; each element is queued as its own task, so each is saved and
        /// logged on its own.
        /// </summary>
        public static void SaveInParks(List<OfflineInParkInfo> list)
        {
            if(list == null)
            {
                return;
            }

            for(int i = 0;i<list.Count;i++)
            {
                SaveRecord(list[i], null, 1);
            }
        }

        public static void SaveInPark(OfflineInParkInfo list)
        {
            SaveRecord(list, null, 1);
        }

        public static void SaveOutParks(List<OfflineOutParkInfo> list)
        {
            if (list == null)
            {
                return;
            }

            for (int i = 0; i < list.Count; i++)
            {
                SaveRecord(null, list[i], 2);
            }
        }

        public static void SaveOutPark(OfflineOutParkInfo list)
        {
            SaveRecord(null, list, 2);
        }
    }
}
