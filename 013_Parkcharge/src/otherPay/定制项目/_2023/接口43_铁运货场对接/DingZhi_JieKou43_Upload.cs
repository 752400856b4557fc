/*
 * Reports vehicle entry and exit events at channels to a remote platform and, depending on
 * per-channel settings, lets the platform's reply decide whether the gate opens. UploadInOutData
 * queues work on a shared AsyncTaskQueue. Inside that work it lazily loads channel info
 * (CInfoList) and device settings (DeviceSettingList) from the database, then builds a record with
 * plate, channel name, image and time. It may first call PostCheck to send the record early and
 * open the gate when the reply's fxzt is not "0". It then merges container data from
 * containerDataInfoList, or from the previous record kept in uploadDataInfo, may sleep waitTime
 * seconds, posts the record, caches it per device number and drops the consumed container entry.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.定制项目._2022;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Park_charge.otherPay.定制项目._2023.接口43_铁运货场对接
{
    class DingZhi_JieKou43_Upload
    {

        /// <summary>
        /// Container recognition results keyed by device number (a channel's third_str1). This
        /// class only reads entries, removes them once used and may set their xbs. Nothing here
        /// assigns the dictionary, so while it is null every lookup on it is skipped.
        /// </summary>
        public static Dictionary<string, ContainerDataInfo> containerDataInfoList = null;
        /// <summary>
        /// Last posted record per device number, keyed like containerDataInfoList. It is created on
        /// the first upload and each post overwrites its entry, so a later event at the same device
        /// can reuse xbs, xh1 and xh2 from it.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Object>> uploadDataInfo = null;

        /// <summary>
        /// 设备设置
        /// </summary>
        public static Dictionary<long, DeviceSetting> DeviceSettingList = null;

        /// <summary>
        /// Loads per-channel settings keyed by cNumber by joining channel rows with their extra
        /// setting rows. Setting fields that fail to parse become 0, which every check below treats
        /// as off.
        /// </summary>
        private static void initDeviceSetting()
        {
            DeviceSettingList = new Dictionary<long, DeviceSetting>();
            DataTable dt = null;
            try
            {
                // A query failure is swallowed and the list is set to null, so the load is tried
                // again on the next upload and channels use the defaults meanwhile.
                dt = Park_common.unit.DBHelper.ExecuteDataTable("select c.id,c.cName,c.cNumber,t.device1State,t.device2State,t.device2StateAfter,t.waitTime from V_Park_Control c INNER JOIN Sys_Park_Control_Other t on c.id=t.controlId  where c.cCameraState<3");
            }
            catch (Exception)
            {
                DeviceSettingList = null;
            }
            // An empty result leaves an empty, non-null dictionary, so no reload is triggered and
            // every channel falls back to the default settings built in UploadInOutData.
            if(dt!=null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    long number;
                    // A cNumber that fails to parse becomes key 0. Only the first row for a
                    // repeated number is kept, because later rows fail the ContainsKey test.
                    long.TryParse(dt.Rows[i]["cNumber"].ToString(), out number);
                    if (!DeviceSettingList.ContainsKey(number))
                    {
                        DingZhi_JieKou43_Upload.DeviceSetting deviceSetting = new DeviceSetting();
                        int device1State;
                        int.TryParse(dt.Rows[i]["device1State"].ToString(),out device1State);
                        int device2State;
                        int.TryParse(dt.Rows[i]["device2State"].ToString(),out device2State);
                        int device2StateAfter;
                        int.TryParse(dt.Rows[i]["device2StateAfter"].ToString(),out device2StateAfter);
                        int waitTime;
                        int.TryParse(dt.Rows[i]["waitTime"].ToString(),out waitTime);
                        deviceSetting.device1State = device1State;
                        deviceSetting.device2State = device2State;
                        deviceSetting.device2StateAfter = device2StateAfter;
                        deviceSetting.waitTime = waitTime;
                        DeviceSettingList.Add(number, deviceSetting);
                    }
                }
            }
        }

        /// <summary>
        /// 通道信息
        /// </summary>
        public class CInfo
        {
            /// <summary>
            /// 1入场 2出场
            /// </summary>
            public int cIOType { get; set; }

            /// <summary>
            /// 设备编号
            /// </summary>
            public string third_str1 { get; set; }

            /// <summary>
            /// 终端名称
            /// </summary>
            public string third_str2 { get; set; }

            /// <summary>
            /// 作业类型[0：装货，1：卸货]
            /// </summary>
            public string third_str3 { get; set; }
        }

        /// <summary>
        /// Builds the channel table and reloads the device settings along with it. This runs only
        /// while CInfoList or DeviceSettingList is null, so database edits need a restart to take effect.
        /// </summary>
        private static void initCInfo()
        {
            CInfoList = new Dictionary<long, CInfo>();
            initDeviceSetting();//初始化配置
            DataTable dt = null;
            try
            {
                // Of these columns, only third_str1 is read later: it becomes the device number
                // that links a channel to container data and cached records.
                dt = Park_common.unit.DBHelper.ExecuteDataTable("select cIOType,third_str1,third_str2,third_str3,cNumber,cName from V_Park_Control where cCameraState<3");
            }
            catch (Exception)
            {
                // With the dictionary null, the row loop below is not reached because dt stays
                // null, and the next upload retries the load.
                CInfoList = null;
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for(int i = 0; i < dt.Rows.Count; i++)
                {
                    long number;
                    long.TryParse(dt.Rows[i]["cNumber"].ToString(), out number);
                    // As with the settings, an unparsable cNumber maps to 0 and duplicate numbers
                    // keep their first row.
                    if (!CInfoList.ContainsKey(number))
                    {
                        DingZhi_JieKou43_Upload.CInfo cInfo = new CInfo();
                        int type;
                        int.TryParse(dt.Rows[i]["cIOType"].ToString(), out type);
                        cInfo.cIOType = type;
                        cInfo.third_str1 = dt.Rows[i]["third_str1"].ToString();
                        cInfo.third_str2 = dt.Rows[i]["third_str2"].ToString();
                        cInfo.third_str3 = dt.Rows[i]["third_str3"].ToString();
                        CInfoList.Add(number, cInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 异步任务队列
        /// </summary>
        static Park_common.unit.AsyncTaskQueue asyncTaskQueue = new Park_common.unit.AsyncTaskQueue
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false
        };

        /// <summary>
        /// Runs one upload on the given queue. Because the method is async void, callers return at
        /// once and can neither await it nor catch its exceptions. ioType 1 selects the entry
        /// fields (control number, name, image, time); any other value selects the exit fields,
        /// while the device-number lookup only handles 1 and 2.
        /// </summary>
        private static async void UploadInOutData(Park_common.unit.AsyncTaskQueue taskQueue, ParkPlateInfo plate, int ioType)
        {
            await taskQueue.Run(() =>
             {
                 // Only the lazy load is serialized by this lock. The later reads and every change
                 // to uploadDataInfo and containerDataInfoList run without it, on a queue
                 // configured with UseSingleThread false.
                 lock (CInfoLock)
                 {
                     if (DingZhi_JieKou43_Upload.CInfoList == null || DeviceSettingList == null)
                     {
                         // A failed query leaves the dictionary null, so this load is retried on the
                         // next upload.
                         DingZhi_JieKou43_Upload.initCInfo();
                     }
                 }
                 // Created on first use and kept for the life of the process; entries are replaced
                 // or removed, never cleared as a whole.
                 if (uploadDataInfo == null)
                 {
                     uploadDataInfo = new Dictionary<string, Dictionary<string, object>>();
                 }
                 string containerNumber = "";
                 long controlNumber = 0;
                 if (ioType == 1)
                 {
                     controlNumber = plate.InParkControlNumber;
                 }
                 else
                 {
                     controlNumber = plate.OutParkControlNumber;
                 }
                 DeviceSetting deviceSetting = null;
                 if (DeviceSettingList != null && DeviceSettingList.ContainsKey(controlNumber))
                 {
                     deviceSetting = DeviceSettingList[controlNumber];
                 }
                 // A channel with no settings row gets a fresh DeviceSetting with device1State set
                 // to 1 and the other fields left at 0. It therefore behaves as recognition on,
                 // with no early push, no push after processing and no wait.
                 if (deviceSetting == null)
                 {
                     deviceSetting = new DeviceSetting();
                     deviceSetting.device1State = 1;
                     deviceSetting.device1State = 1;
                     deviceSetting.waitTime = 0;
                 }
                 // If the channel is missing from CInfoList, containerNumber stays "", and that
                 // empty string is then used as the key in both caches. All unmatched channels
                 // therefore share one slot.
                 if (ioType == 1 && DingZhi_JieKou43_Upload.CInfoList != null)
                 {
                     if (DingZhi_JieKou43_Upload.CInfoList.ContainsKey(plate.InParkControlNumber))
                     {
                         containerNumber = DingZhi_JieKou43_Upload.CInfoList[plate.InParkControlNumber].third_str1;
                     }
                 }
                 else if (ioType == 2 && DingZhi_JieKou43_Upload.CInfoList != null)
                 {
                     if (DingZhi_JieKou43_Upload.CInfoList.ContainsKey(plate.OutParkControlNumber))
                     {
                         containerNumber = DingZhi_JieKou43_Upload.CInfoList[plate.OutParkControlNumber].third_str1;
                     }
                 }
                 //查找出入口
                 int index_other_inout = -1;
                 // Finds the channel's index in Form_Main.controlList, skipping channels whose
                 // cCameraState is 3. PostCheck uses the index for the display message and the
                 // gate-open call, and -1 means not found.
                 for (int i = 0; i < Form_Main.controlList.Count; i++)
                 {
                     if (Form_Main.controlList[i].cNumber == controlNumber && Form_Main.controlList[i].cCameraState != 3)
                     {
                         index_other_inout = i;
                         break;
                     }
                 }
                 // Falls back to the channel that triggered the recognition when the entry or exit
                 // control number has no usable match.
                 if (index_other_inout < 0 && plate.controlInfo != null)
                 {
                     //如果预接的通道的备用通讯也找不到，就根据触发的通道查找
                     for (int i = 0; i < Form_Main.controlList.Count; i++)
                     {
                         if (Form_Main.controlList[i].cNumber == plate.controlInfo.cNumber && Form_Main.controlList[i].cCameraState != 3)
                         {
                             index_other_inout = i;
                             break;
                         }
                     }
                 }

                 //发送网络数据
                 Dictionary<string, object> list = new Dictionary<string, object>();
                 list.Add("qcph", plate.plateNumber);
                 list.Add("sbmc", ioType == 1 ? plate.InParkControlName : plate.OutParkControlName);
                 string imgFile = ioType == 1 ? plate.InParkControlImageName : plate.OutParkControlImageName;
                 // A null primary path, or one naming a missing file, is replaced by
                 // ParkConfig.ParkImgUrl plus the copy name. For example, a missing entry image
                 // becomes ParkImgUrl + InParkControlImageNameCopy. An empty primary path is kept
                 // as is.
                 if (imgFile == null || (imgFile.Length > 0 && !File.Exists(imgFile)))
                 {
                     //使用原始图片
                     imgFile = ioType == 1 ? plate.InParkControlImageNameCopy : plate.OutParkControlImageNameCopy;
                     imgFile = ParkConfig.ParkImgUrl + imgFile;
                 }
                 // tpmc is the text after the last backslash. With no backslash, LastIndexOf gives
                 // -1 and Substring(0) keeps the whole path; an empty path gives "".
                 string tpmc = imgFile.Substring(imgFile.LastIndexOf("\\") + 1);
                 list.Add("tpmc", tpmc);
                 list.Add("tplx", "jpg");
                 list.Add("tpdx", "0");
                 list.Add("tpywlx", "1");
                 list.Add("tpfx", "F");
                 string tpsj_copy = "";
                 if (!string.IsNullOrEmpty(imgFile) && File.Exists(imgFile))
                 {
                     // Gets the thumbnail as base64 through ImageUtil with a limit of 200, then
                     // strips the data-URI prefix so only the base64 text remains.
                     string tpsj = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(imgFile, 200);
                     tpsj = tpsj.Replace("data:image/jpg;base64,", "");
                     tpsj_copy = tpsj;
                     // The dictionary first holds only the first 50 characters, so the logged JSON
                     // stays short. tpsj_copy keeps the full string, which replaces it before each
                     // POST.
                     if (!string.IsNullOrEmpty(tpsj) && tpsj.Length > 50)
                     {
                         list.Add("tpsj", tpsj.Substring(0, 50));
                     }
                     else
                     {
                         list.Add("tpsj", tpsj);
                     }
                     NetWorkLog.Save(plate.plateNumber + "|上传图片(文件存在)：" + imgFile);
                 }
                 else
                 {
                     // No readable image file means an empty tpsj, while tpmc still carries
                     // whatever name was derived above.
                     list.Add("tpsj", tpsj_copy);
                     NetWorkLog.Save(plate.plateNumber + "|上传图片(文件不存在)：" + imgFile);
                 }
                 list.Add("scsj", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                 list.Add("czmc", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_parkName);
                 list.Add("cztmism", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_parkId);
                 list.Add("jcmbj", ioType.ToString());//出入1出2
                 // The event time follows ioType like the other fields, and jcmbj carries ioType
                 // as text.
                 list.Add("jcmsj", ioType == 1 ? plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                 // sbbh is the device number from CInfoList, or "" when the channel was not found.
                 list.Add("sbbh", containerNumber);

                 //提前推送，开闸，待查验
                 bool ok = true;
                 // With device2StateAfter set to 1, the record is first sent without container
                 // data through PostCheck, which may open the gate. Any pending container entry
                 // for this device is dropped beforehand. xbs is "2" when device1State is 0 and
                 // "0" otherwise.
                 if (deviceSetting.device2StateAfter == 1)
                 {
                     //删除数据，待查验完，再获取
                     if (containerDataInfoList != null && containerDataInfoList.ContainsKey(containerNumber))
                     {
                         containerDataInfoList.Remove(containerNumber);
                     }

                     list.Add("xbs", deviceSetting.device1State == 0 ? "2" : "0");
                     list.Add("xh1", "");
                     list.Add("xh2", "");
                     list.Add("gbzl", "");
                     // ok becomes false when PostCheck did not open the gate (not reserved, or
                     // unknown channel). The main upload is then skipped and only the container
                     // entry is removed.
                     ok = PostCheck(plate, index_other_inout, list, tpsj_copy);
                     // These keys are removed again because the full record later adds them with
                     // Dictionary.Add, which throws on an existing key.
                     list.Remove("xbs");
                     list.Remove("xh1");
                     list.Remove("xh2");
                     list.Remove("gbzl");
                 }
                 if (ok)//可以继续
                 {
                     bool waitUpload = false;
                     bool fromSelf = false;
                     //触发成功的话，并且已经箱号识别成功，就不需要再箱号数据了
                     if (ioType == 2 && deviceSetting.device1State == 1 && uploadDataInfo != null)//如果出口触发了，并且开启箱号识别，则删除掉入口的缓存数据，只识别出口的箱号
                     {
                         // On exit with recognition on, cached entry records (jcmbj "1") for the
                         // same plate are dropped so their container numbers are not reused.
                         // Plates compare from ParkPlateStartIndex on: with index 1, "A12345" and
                         // "B12345" both reduce to "12345" and match. Keys are collected first and
                         // removed after the loop, because a Dictionary cannot change while it is
                         // being enumerated.
                         List<string> keys = new List<string>();
                         foreach (KeyValuePair<string, Dictionary<string, Object>> item in uploadDataInfo)
                         {
                             Dictionary<string, Object> value = item.Value;
                             if (value != null)
                             {
                                 string qcph = "";
                                 if (value.ContainsKey("qcph"))
                                 {
                                     qcph = value["qcph"].ToString();
                                 }
                                 string jcmbj = "";
                                 if (value.ContainsKey("jcmbj"))
                                 {
                                     jcmbj = value["jcmbj"].ToString();
                                 }
                                 if ("1".Equals(jcmbj) && plate.plateNumber.Substring(Park_common.config.ParkConfig.ParkPlateStartIndex).Equals(qcph.Substring(Park_common.config.ParkConfig.ParkPlateStartIndex)))
                                 {
                                     NetWorkLog.Save(plate.plateNumber + "|出场时删除掉此车牌入口的上传缓存,设备编号：" + item.Key);
                                     keys.Add(item.Key);
                                 }
                             }
                         }
                         if (keys != null && keys.Count > 0)
                         {
                             for (int i = 0; i < keys.Count; i++)
                             {
                                 if (uploadDataInfo != null && uploadDataInfo.ContainsKey(keys[i]))
                                 {
                                     uploadDataInfo.Remove(keys[i]);
                                 }
                             }
                         }

                     }
                     // Mirror of the exit case: on entry with recognition on, cached exit records
                     // (jcmbj "2") for the same plate are dropped.
                     if (ioType == 1 && deviceSetting.device1State == 1 && uploadDataInfo != null)//如果入口触发了，并且开启箱号识别，则删除掉出口的缓存数据，只识别入口的箱号
                     {
                         List<string> keys = new List<string>();
                         foreach (KeyValuePair<string, Dictionary<string, Object>> item in uploadDataInfo)
                         {
                             Dictionary<string, Object> value = item.Value;
                             if (value != null)
                             {
                                 string qcph = "";
                                 if (value.ContainsKey("qcph"))
                                 {
                                     qcph = value["qcph"].ToString();
                                 }
                                 string jcmbj = "";
                                 if (value.ContainsKey("jcmbj"))
                                 {
                                     jcmbj = value["jcmbj"].ToString();
                                 }
                                 if ("2".Equals(jcmbj) && plate.plateNumber.Substring(Park_common.config.ParkConfig.ParkPlateStartIndex).Equals(qcph.Substring(Park_common.config.ParkConfig.ParkPlateStartIndex)))
                                 {
                                     NetWorkLog.Save(plate.plateNumber + "|入场时删除掉此车牌出口的上传缓存,设备编号：" + item.Key);
                                     keys.Add(item.Key);
                                 }
                             }
                         }
                         if (keys != null && keys.Count > 0)
                         {
                             for (int i = 0; i < keys.Count; i++)
                             {
                                 if (uploadDataInfo != null && uploadDataInfo.ContainsKey(keys[i]))
                                 {
                                     uploadDataInfo.Remove(keys[i]);
                                 }
                             }
                         }

                     }

                     //在相同的集装箱，相同的消息，并且有箱号识别的情况下，从上传缓存中查找
                     if (deviceSetting.device1State == 1 && uploadDataInfo != null && uploadDataInfo.ContainsKey(containerNumber))
                     {
                         // Reuses container numbers from the previous record at this device only
                         // when the plate matches and that record had xbs "1". fromSelf then
                         // cancels the recognition wait and stops the container cache from
                         // overriding these values below.
                         Dictionary<string, Object> value = uploadDataInfo[containerNumber];
                         if (value != null)
                         {
                             string qcph = "";
                             if (value.ContainsKey("qcph"))
                             {
                                 qcph = value["qcph"].ToString();
                             }
                             if (plate.plateNumber.Substring(Park_common.config.ParkConfig.ParkPlateStartIndex).Equals(qcph.Substring(Park_common.config.ParkConfig.ParkPlateStartIndex)))//车牌相等
                             {
                                 string xbs = "";
                                 if (value.ContainsKey("xbs"))
                                 {
                                     xbs = value["xbs"].ToString();
                                 }
                                 if ("1".Equals(xbs))//箱预处理成功
                                 {
                                     string xh1 = "";
                                     if (value.ContainsKey("xh1"))
                                     {
                                         xh1 = value["xh1"].ToString();
                                     }
                                     string xh2 = "";
                                     if (value.ContainsKey("xh2"))
                                     {
                                         xh2 = value["xh2"].ToString();
                                     }
                                     list.Add("xbs", xbs);
                                     list.Add("xh1", xh1);
                                     list.Add("xh2", xh2);
                                     fromSelf = true;
                                     NetWorkLog.Save(plate.plateNumber + "|已经从上一次上传记录中获取到箱号数据，无需从箱号识别缓存获取");
                                 }
                             }
                         }
                     }

                     //必须要识别成功，或者收到数据后,才再有必要继续延时网络数据
                     if (containerDataInfoList != null && containerDataInfoList.ContainsKey(containerNumber))
                     {
                         // With recognition on, the upload waits while xh1 is empty, or while xh2
                         // is empty and num is above 1. For example, num 2 with xh1 set and xh2
                         // empty waits, while num 1 with xh1 set does not.
                         if (deviceSetting.device1State == 1)
                         {
                             int containerCount = containerDataInfoList[containerNumber].num;
                             if (string.IsNullOrEmpty(containerDataInfoList[containerNumber].xh1))
                             {
                                 waitUpload = true;
                             }
                             if (containerCount > 1 && string.IsNullOrEmpty(containerDataInfoList[containerNumber].xh2))
                             {
                                 waitUpload = true;
                             }
                             if (waitUpload && fromSelf)
                             {
                                 //既然已经从上一次上传缓存记录中获取到箱号数据，则不必再延时操作
                                 waitUpload = false;
                             }
                         }
                         // device2State 1 forces the wait even after fromSelf cleared it, because
                         // this check runs after that reset.
                         if (deviceSetting.device2State == 1)
                         {
                             waitUpload = true;
                         }
                     }
                     else
                     {
                         // With no container entry for this device yet, waiting is chosen whenever
                         // recognition or device2State is on, giving the data time to arrive.
                         if (deviceSetting.device1State == 1)
                         {
                             waitUpload = true;
                         }
                         if (deviceSetting.device2State == 1)
                         {
                             waitUpload = true;
                         }

                     }
                     if (waitUpload)
                     {
                         //需要延时后再获取数据
                         if (deviceSetting.waitTime > 0)
                         {
                             try
                             {
                                 NetWorkLog.Save(plate.plateNumber + "|延时：" + deviceSetting.waitTime + "秒再上传平台");
                                 // Blocks this queue task for waitTime seconds (5 gives 5000 ms).
                                 // containerDataInfoList is read again after the sleep, so data
                                 // that arrived during the wait is used.
                                 Thread.Sleep(deviceSetting.waitTime * 1000);
                             }
                             catch (Exception)
                             {
                             }
                         }
                         else
                         {
                             NetWorkLog.Save(plate.plateNumber + "|延时时间为0,立即上传平台");
                         }
                     }
                     else
                     {
                         NetWorkLog.Save(plate.plateNumber + "|经检测无需延时,立即上传平台");
                     }

                     //关闭或者打开识别情况下
                     if (deviceSetting.device1State == 0)
                     {
                         // With recognition off, xbs is "2" with empty container numbers, but gbzl
                         // is still taken from the cache when present.
                         list.Add("xbs", "2");
                         list.Add("xh1", "");
                         list.Add("xh2", "");
                         if (containerDataInfoList != null && containerDataInfoList.ContainsKey(containerNumber))
                         {
                             if (string.IsNullOrEmpty(containerDataInfoList[containerNumber].gbzl))
                             {
                                 list.Add("gbzl", "");
                             }
                             else
                             {
                                 list.Add("gbzl", containerDataInfoList[containerNumber].gbzl);
                             }
                         }
                         else
                         {
                             list.Add("gbzl", "");
                         }
                     }
                     else
                     {
                         if (containerDataInfoList != null && containerDataInfoList.ContainsKey(containerNumber))
                         {
                             // When fromSelf is true, xbs, xh1 and xh2 are already in the record
                             // and adding them again would throw. Only gbzl is added in that case.
                             if (!fromSelf)//从缓存中获取到箱号信息
                             {
                                 // The promotion writes into the cached entry itself, and it also
                                 // applies when xbs is empty, not only when it is "0".
                                 if (deviceSetting.device1State == 1 && (!string.IsNullOrEmpty(containerDataInfoList[containerNumber].xh1) || !string.IsNullOrEmpty(containerDataInfoList[containerNumber].xh2)))
                                 {
                                     if (string.IsNullOrEmpty(containerDataInfoList[containerNumber].xbs) || "0".Equals(containerDataInfoList[containerNumber].xbs))
                                     {
                                         //如果有箱号数据，但xbs标识还是0的情况，直接将xbs设置为1
                                         containerDataInfoList[containerNumber].xbs = "1";
                                     }
                                 }
                                 // Missing cache values are sent as "0" for xbs and "" for the
                                 // container numbers, so the record always carries every key.
                                 if (string.IsNullOrEmpty(containerDataInfoList[containerNumber].xbs))
                                 {
                                     list.Add("xbs", "0");
                                 }
                                 else
                                 {
                                     list.Add("xbs", containerDataInfoList[containerNumber].xbs);
                                 }
                                 if (string.IsNullOrEmpty(containerDataInfoList[containerNumber].xh1))
                                 {
                                     list.Add("xh1", "");
                                 }
                                 else
                                 {
                                     list.Add("xh1", containerDataInfoList[containerNumber].xh1);
                                 }
                                 if (string.IsNullOrEmpty(containerDataInfoList[containerNumber].xh2))
                                 {
                                     list.Add("xh2", "");
                                 }
                                 else
                                 {
                                     list.Add("xh2", containerDataInfoList[containerNumber].xh2);
                                 }
                             }
                             if (string.IsNullOrEmpty(containerDataInfoList[containerNumber].gbzl))
                             {
                                 list.Add("gbzl", "");
                             }
                             else
                             {
                                 list.Add("gbzl", containerDataInfoList[containerNumber].gbzl);
                             }
                         }
                         else
                         {
                             // No cache entry and no reused record: the record goes out with xbs
                             // "0" and empty container numbers.
                             if (!fromSelf)//从缓存中获取到箱号信息
                             {
                                 list.Add("xbs", "0");
                                 list.Add("xh1", "");
                                 list.Add("xh2", "");
                             }
                             list.Add("gbzl", "");
                         }
                     }

                     //发送
                     string url = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_httpUrl;
                     // Label used only to tag the log lines of this request.
                     string huibao = " [上传进出记录] ";

                     //保存数据
                     if (uploadDataInfo.ContainsKey(containerNumber))
                     {
                         // The record is cached before the POST, whatever the result. The cached
                         // dictionary is the same object whose tpsj is restored to full length
                         // below, so the cache holds the full image data.
                         uploadDataInfo[containerNumber] = list;
                     }
                     else
                     {
                         uploadDataInfo.Add(containerNumber, list);
                     }

                     // This JSON is built while tpsj is still cut to 50 characters and is used
                     // only for the log line.
                     string json = JsonConvert.SerializeObject(list);
                     NetWorkLog.Save("发送服务端数据：" + huibao + "|url：" + url + "|数据：" + json);
                     if (list != null && list.ContainsKey("tpsj"))
                     {
                         list["tpsj"] = tpsj_copy;//还原图片信息为全长
                         json = JsonConvert.SerializeObject(list);
                     }
                     // Uses this class's PostByJson with 10-second timeouts. An empty string comes
                     // back on failure, which parses to null below.
                     string rs = PostByJson(url, json);
                     NetWorkLog.Save("收到服务端数据：" + huibao + rs);

                     //删除数据
                     if (containerDataInfoList != null && containerDataInfoList.ContainsKey(containerNumber))
                     {
                         // The container entry is consumed after every post, successful or not, so
                         // the next event at this device waits for fresh data.
                         containerDataInfoList.Remove(containerNumber);
                     }

                     //收到消息
                     JObject recv = null;
                     try
                     {
                         recv = (JObject)JsonConvert.DeserializeObject(rs);
                     }
                     catch (Exception ex)
                     {
                         NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + rs);
                     }
                     string fxzt = "0";//0未预约,1预约
                     if (recv != null && recv.ContainsKey("returnCode"))
                     {
                         //00200  成功   00400  错误   00300  缺少参数   00100  服务器异常
                         string code = recv.GetValue("returnCode").ToString();
                         // Only returnCode "00200" counts as success; any other code or a missing
                         // data object leaves fxzt at "0".
                         if ("00200".Equals(code.ToUpper()))
                         {
                             if (recv.ContainsKey("data"))
                             {
                                 JObject data = null;
                                 try
                                 {
                                     data = (JObject)recv.GetValue("data");
                                 }
                                 catch (Exception)
                                 {
                                 }
                                 if (data != null && data.ContainsKey("fxzt"))
                                 {
                                     fxzt = data.GetValue("fxzt").ToString();
                                 }
                             }
                         }
                     }
                 }
                 else
                 {
                     //删除数据
                     if (containerDataInfoList != null && containerDataInfoList.ContainsKey(containerNumber))
                     {
                         containerDataInfoList.Remove(containerNumber);
                     }
                 }
                 return 1;
             });
        }

        /// <summary>
        /// Sends the record early and decides release from the reply. fxzt stays "0" unless
        /// returnCode is "00200" and data holds fxzt, so an empty or failed reply counts as not
        /// reserved. With a known channel, "0" shows a refusal on the channel's display and UI and
        /// returns false; any other value opens the gate through onReceiveInOrOutPark and returns
        /// true. With an unknown channel it only logs and returns false.
        /// </summary>
        private static bool PostCheck(ParkPlateInfo plate, int index, Dictionary<string, Object> list, string base64Image)
        {
            //发送
            string url = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_httpUrl;
            string huibao = " [上传车牌识别] ";
            string json = JsonConvert.SerializeObject(list);
            NetWorkLog.Save("发送服务端数据：" + huibao + "|url：" + url + "|数据：" + json);
            if (list != null && list.ContainsKey("tpsj"))
            {
                // This changes the caller's dictionary, so after the call its tpsj already holds
                // the full image data.
                list["tpsj"] = base64Image;//还原图片信息为全长
                json = JsonConvert.SerializeObject(list);
            }
            string rs = PostByJson(url, json);
            NetWorkLog.Save("收到服务端数据：" + huibao + rs);
            
            //收到消息
            JObject recv = null;
            try
            {
                recv = (JObject)JsonConvert.DeserializeObject(rs);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + rs);
            }
            string fxzt = "0";//0未预约,1预约
            if (recv != null && recv.ContainsKey("returnCode"))
            {
                //00200  成功   00400  错误   00300  缺少参数   00100  服务器异常
                string code = recv.GetValue("returnCode").ToString();
                if ("00200".Equals(code.ToUpper()))
                {
                    if (recv.ContainsKey("data"))
                    {
                        JObject data = null;
                        try
                        {
                            // A data value that is not a JSON object makes this cast throw. The
                            // exception is swallowed, data stays null and fxzt keeps "0".
                            data = (JObject)recv.GetValue("data");
                        }
                        catch (Exception)
                        {
                        }
                        if (data != null && data.ContainsKey("fxzt"))
                        {
                            fxzt = data.GetValue("fxzt").ToString();
                        }
                    }
                }
            }

            //查找出入口
            int index_other_inout = index;
            if (index_other_inout < 0)
            {
                // Without a channel index there is nowhere to send the message or open the gate,
                // so the vehicle is not released even if the reply says it is reserved.
                NetWorkLog.Save("未知通道===========================> 无法发送显示屏消息 index=" + index);
            }
            else
            {
                if ("0".Equals(fxzt))
                {
                    NetWorkLog.Save("未预约车辆：" + plate.plateNumber);
                    //提示预约
                    ThreadHardUtil.MsgInfo msgObj = new ThreadHardUtil.MsgInfo();
                    msgObj.content = "未预约车辆";
                    msgObj.plateNumber = plate.plateNumber;
                    // Refusal goes to the triggering channel's display and voice, and the same
                    // text is stored on the plate before the UI update.
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgObj);
                    plate.resultContent = msgObj.content;
                    Form_Main.onInOutParkUI_Public(plate, index_other_inout);
                }
                else
                {
                    NetWorkLog.Save("预约车辆开始放行：" + plate.plateNumber);
                    // The gate command is "opengate_" plus the plate color, sent with the found
                    // index and that channel's cIOType. The delegate is only invoked when
                    // something has subscribed to it.
                    MyDelegate.onReceiveInOrOutPark?.Invoke(plate.plateNumber, "opengate_" + plate.plateColor, index_other_inout, Form_Main.controlList[index_other_inout].cIOType);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same POST pattern as the JieKou13 class, with three differences. Timeouts are 10
        /// seconds. Expect100Continue is off, so the body is sent without waiting for a 100
        /// Continue reply. Five configured identification headers are added. Failures are logged,
        /// any error response is closed, and an empty string is returned.
        /// </summary>
        private static string PostByJson(string url, string json)
        {
            string result = "";
            try
            {
                //创建web请求
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                //设置请求方式
                httpRequest.Method = "POST";
                httpRequest.ContinueTimeout = 10000;
                httpRequest.ServicePoint.Expect100Continue = false;
                httpRequest.ReadWriteTimeout = 10000;
                httpRequest.Timeout = 10000;

                //设置请求正文类型
                httpRequest.ContentType = "application/json";

                //设置请求头信息
                httpRequest.Headers.Add("appid", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_appId);
                httpRequest.Headers.Add("wlsbbm", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_wlsbbm);
                httpRequest.Headers.Add("ljdm", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_ljdm);
                httpRequest.Headers.Add("hyzddm", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_hyzddm);
                httpRequest.Headers.Add("cztmism", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_cztmism);

                //设置请求正文流
                Stream newStream;
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);
                // The length is taken from the UTF-8 bytes, which differ from the character count
                // for non-ASCII text.
                httpRequest.ContentLength = postData.Length;
                using (newStream = httpRequest.GetRequestStream())
                {
                    newStream.Write(postData, 0, postData.Length);
                    newStream.Close();
                }
                //创建web响应
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                //获得响应的数据
                Stream stream = httpResponse.GetResponseStream();
                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))    //默认返回的utf-8的数据
                {        //如果将utf-8数据当做gb2312读取的话，获得的数据可能与预期结果符号
                    result = sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Park_charge.logs.NetWorkLog.Save("url:" + url + " |访问异常：" + e.Message);
                WebException webEx = e as WebException;
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return result;
        }

        /// <summary>
        /// One recognition result per device in containerDataInfoList. Of its fields,
        /// UploadInOutData reads xbs, xh1, xh2, gbzl and num, and may set xbs to "1".
        /// </summary>
        public class ContainerDataInfo
        {
            /// <summary>
            ///  车牌号码
            /// </summary>
            public string qcph;

            /// <summary>
            /// 识别标识（0:数据LY 1:识别成功 2:识别失败）
            /// </summary>
            public string xbs;

            /// <summary>
            /// 箱号1
            /// </summary>
            public string xh1;

            /// <summary>
            /// 箱号2 
            /// </summary>
            public string xh2;

            /// <summary>
            /// 进出门标志[1：入口，2：出口]
            /// </summary>
            public string jcmbj;

            /// <summary>
            /// 毛重
            /// </summary>
            public string gbzl;

            /// <summary>
            /// 数量
            /// </summary>
            public int num;

            /// <summary>
            /// 设备编号
            /// </summary>
            public string sbbh;
        }

        /// <summary>
        /// 设备设置
        /// </summary>
        public class DeviceSetting
        {
            /// <summary>
            /// 是否开启触发箱号识别
            /// </summary>
            public int device1State = 0;

            /// <summary>
            /// 是否开启提前推送，开闸，待查验
            /// </summary>
            public int device2State = 0;

            /// <summary>
            /// 是否开启处理完，推送，开闸，待查验
            /// </summary>
            public int device2StateAfter = 0;

            /// <summary>
            /// 延时上传时间为0则表示立即上传
            /// </summary>
            public int waitTime = 0;
        }

        /// <summary>
        /// 通道信息
        /// </summary>
        public static Dictionary<long, CInfo> CInfoList = null;
        /// <summary>
        /// Guards only the lazy loading of CInfoList and DeviceSettingList inside queued uploads.
        /// </summary>
        private static readonly object CInfoLock = new object();

        /// <summary>
        /// Public entry point. It returns immediately, and the work runs on the single static queue
        /// that every upload shares.
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            UploadInOutData(asyncTaskQueue, plate, ioType);
        }

        /// <summary>
        /// 释放异步任务队列
        /// </summary>
        public static void DisposeQueue()
        {
            // Disposes the shared static queue; nothing here creates a new one afterwards.
            asyncTaskQueue.Dispose();
        }
    }
}
