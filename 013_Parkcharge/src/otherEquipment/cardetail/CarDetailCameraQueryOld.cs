/*
 * Polls axle-counting devices over HTTP and, once a vehicle has fully passed, assigns a charge
 * standard to that vehicle's in-park record. Start launches one endless polling loop per
 * configured channel on a shared task queue. Each loop keeps its device's last reported count in
 * the shared axleCountList, keyed by device ID. A drop from a positive count to zero is read as
 * the vehicle having cleared the device. The previous count then goes to CidQueryByAxleCount,
 * which finds the channel's most recent plate. Stop clears the loop flag and disposes the queue.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading;
using Park_charge.logs;
using Park_charge.unit;
using Park_charge_dao.other;
using Park_common.entity.control;
using Park_common.unit;

namespace Park_charge.otherEquipment.cardetail
{
    class CarDetailCameraQueryOld
    {
        /// <summary>
        /// Loop condition shared by every polling loop; Start sets it and Stop clears it, and a
        /// loop only notices the change after its current pass and its 500 ms sleep.
        /// </summary>
        static bool flag = false;
        /// <summary>
        /// Last count per device ID; a missing key means nothing has been seen yet and is read as
        /// -1 by the polling loop.
        /// </summary>
        public static Dictionary<string, int> axleCountList = null;
        static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue { AutoCancelPreviousTask = false, UseSingleThread = false };

        public static void Start()
        {
            flag = true;
            // Recreated on every Start, so counts from a previous run are forgotten.
            axleCountList = new Dictionary<string, int>();
            foreach (KeyValuePair<int, ControlInfo> keypair in Form_Main.controlList)
            {
                // A channel is polled only when its extra settings exist, the feature switch
                // equals 1, and both the device ID and the first IP are non-empty.
                if (keypair.Value.controlOther != null && keypair.Value.controlOther.carDetailOpen == 1 && !string.IsNullOrEmpty(keypair.Value.controlOther.carDetailID) && !string.IsNullOrEmpty(keypair.Value.controlOther.carDetailIP1))
                {
                    StartThread(keypair.Value.controlOther.carDetailID, keypair.Value.controlOther.carDetailIP1,keypair.Value.index,keypair.Value.cName);
                }
            }
        }

        /// <summary>
        /// axleCount here is the last positive count seen, since the call fires only once the count
        /// has reset to zero.
        /// </summary>
        private static void CidQueryByAxleCount(int axleCount, int index,string cName)
        {

            // Takes the newest record on this channel with eventID 0, ordered by pass time; if
            // none is found, nothing is updated.
            string id = DBHelper.ExecuteValue("select Top 1 id from Sys_Park_InOutRecords where passControlName='" + (cName ?? "").Replace("'", "''") + "' and eventID=0 ORDER BY passTime DESC");
            if (!string.IsNullOrEmpty(id))
            {

                // Both reads use the id found above, so plate number and colour come from the same
                // record.
                string plateNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InOutRecords where id=" + id);
                string plateColor = DBHelper.ExecuteValue("select plateColor from Sys_Park_InOutRecords where id=" + id);
                NetWorkLog.Save("识别到车轴:" + axleCount + "|查找此通道[" + cName + "]最近识别的车牌号：" + plateNumber + "|车牌延时：" + plateColor);

                // Colour names not in the table, including null, keep the default index 3.
                int plateColorIndex = 3;
                switch (plateColor)
                {
                    case "黑色": plateColorIndex = 1; break;
                    case "白色": plateColorIndex = 2; break;
                    case "蓝色": plateColorIndex = 3; break;
                    case "黄色": plateColorIndex = 4; break;
                    case "绿色": plateColorIndex = 5; break;
                    case "黄绿色": plateColorIndex = 6; break;
                }

                int chargeStandardId = CarDetailChargeDao.checkChargeStandardByAxleCount(plateNumber, plateColorIndex, axleCount);
                // Only a positive id is written, and it is applied to every in-park record with
                // that plate number.
                if (chargeStandardId > 0)
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords " +
                                                        " set ChargeStandardId=" + chargeStandardId +
                                                        " where plateNumber='" + (plateNumber ?? "").Replace("'", "''") + "'");
                }

            }
        }

        private static void StartThread(string carDetailID, string carDetailIP,int index,string cName)
        {
            StartThread(asyncTaskQueue, carDetailID, carDetailIP, index,cName);
        }

        /// <summary>
        /// The polling loop runs as a delegate on the shared queue; its return value is reached
        /// only once flag is cleared, and it is not used.
        /// </summary>
        private static async void StartThread(AsyncTaskQueue taskQueue, string carDetailID, string carDetailIP, int index, string cName)
        {
            var result = await taskQueue.Run(() =>
            {
                while (flag)
                {
                    try
                    {
                        string carDetailIPUrl = " http://" + carDetailIP + "/cgi/query.cgi?class=counter";
                        string carDetailIPResponse = "";
                        try
                        {
                            carDetailIPResponse = HttpUtil.Get(carDetailIPUrl);
                        }
                        catch (Exception ex)
                        {
                            NetWorkLog.Save("Http异常：" + ex.Message);
                        }
                        if (!string.IsNullOrEmpty(carDetailIPResponse))
                        {
                            JObject jsonObj = null;
                            try
                            {
                                // A body that is valid JSON but not an object makes the cast
                                // throw; this is logged like a parse error, and the pass is
                                // skipped.
                                jsonObj = (JObject)JsonConvert.DeserializeObject(carDetailIPResponse);
                            }
                            catch (Exception ex)
                            {
                                NetWorkLog.Save("解析消息异常：" + ex.Message);
                            }
                            if (jsonObj != null)
                            {
                                string errcode = GetValue(jsonObj, "errcode");
                                int axleCount = 0;
                                int ipCarAxleCount = -1;
                                if (axleCountList.ContainsKey(carDetailID))
                                {
                                    ipCarAxleCount = axleCountList[carDetailID];
                                }
                                // Any errcode other than "0", or an "in" value that fails to
                                // parse, leaves axleCount at 0, so it is handled exactly like a
                                // real zero reading.
                                if ("0".Equals(errcode))
                                {
                                    string inStr = GetValue(jsonObj, "in");
                                    int.TryParse(inStr, out axleCount);
                                }
                                // Only changes are logged and stored. For example, readings 0, 2,
                                // 3, 3, 0 store 0, 2 and 3 and skip the repeated 3; the final 0
                                // with a stored 3 triggers the pass with 3 axles.
                                if (axleCount != ipCarAxleCount)
                                {
                                    NetWorkLog.Save("车轴识别设备收到：id=" + carDetailID + "|IP=" + carDetailIP + "|消息内容：" + carDetailIPResponse);
                                    NetWorkLog.Save("车轴识别设备消息解析：id=" + carDetailID + "|IP=" + carDetailIP + "|车轴数：" + axleCount + "|errcode=" + errcode);

                                    if (axleCountList.ContainsKey(carDetailID))
                                    {
                                        axleCountList[carDetailID] = axleCount;
                                    }
                                    else
                                    {
                                        axleCountList.Add(carDetailID, axleCount);
                                    }

                                    // The first reading after Start compares against -1, so an
                                    // initial zero never counts as a pass.
                                    if (axleCount == 0 && ipCarAxleCount > 0)
                                    {
                                        NetWorkLog.Save("车辆已过完,正确车轴数===================>" + ipCarAxleCount);
                                        CidQueryByAxleCount(ipCarAxleCount, index, cName);
                                        ipCarAxleCount = -1;
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Sleeping in finally keeps the 500 ms pace even when a request or parse
                        // step throws.
                        Thread.Sleep(500);
                    }
                }
                return 1;
            });
        }

        /// <summary>
        /// Exceptions from disposing the queue are swallowed, so Stop always returns.
        /// </summary>
        public static void Stop()
        {
            flag = false;
            try
            {
                DisposeQueue();
            }
            catch (Exception)
            {

            }
        }

        public static void DisposeQueue()
        {
            asyncTaskQueue.Dispose();
        }

        /// <summary>
        /// Returns the token's string form, or an empty string when the key is absent, so callers
        /// compare text without null checks.
        /// </summary>
        private static String GetValue(JObject json, String key)
        {
            String value = "";
            if (json.ContainsKey(key))
            {
                value = json.GetValue(key) + "";
            }
            return value;
        }
    }

}
