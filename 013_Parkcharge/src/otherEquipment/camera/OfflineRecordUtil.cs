/*
 * Pulls records that a camera stored while offline and hands them to OffineRecordByDB for saving.
 * AutoGetOfficeInfo first reads the newest entry and exit times already in the database and builds
 * cached maps from camera IP to control name and to charge standard. It then picks one usable
 * camera and calls the two export methods. Each export asks the camera SDK for a raw CSV blob,
 * writes it to a dated file, reads it back through GetCSV_Data and keeps only rows newer than the
 * database time. Both exports read the static maps without a null check, so AutoGetOfficeInfo must
 * fill them first.
 */
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.control;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Park_charge.otherEquipment.camera
{
    class OfflineRecordUtil
    {
        /// <summary>
        /// Maps a camera IP to a control name. AutoGetOfficeInfo fills it lazily, and both export
        /// methods look names up here.
        /// </summary>
        private static Dictionary<string, string> controlNames = null;
        /// <summary>
        /// Maps a camera IP to a charge standard ID and is built together with controlNames; an ID
        /// that fails to parse is stored as 0.
        /// </summary>
        private static Dictionary<string, int> ChargeStandardIDs = null;

        /// <summary>
        /// Does nothing unless ParkConfig.ParkCameraOffineGet is 1. The SDK export and file work
        /// run on the caller's thread; only the database saves are queued.
        /// </summary>
        public static void AutoGetOfficeInfo()
        {
            if (ParkConfig.ParkCameraOffineGet != 1)
            {
                return;
            }

            // The newest stored entry time bounds the import. If the view is empty or the value
            // fails to parse, TryParse leaves DateTime.MinValue, so every row with a parsable
            // later time is imported.
            string value = DBHelper.ExecuteValue("select TOP 1 InParkTime from V_Park_InParkRecords ORDER BY InParkTime desc");
            DateTime lastInParkTime;
            DateTime.TryParse(value, out lastInParkTime);

            // Exit records use their own bound, so the entry and exit imports are filtered
            // independently.
            value = DBHelper.ExecuteValue("select TOP 1 OutParkTime from V_Park_OutParkRecords ORDER BY OutParkTime desc");
            DateTime lastOutParkTime;
            DateTime.TryParse(value, out lastOutParkTime);

            List<OfflineInParkInfo> inParkList;
            List<OfflineOutParkInfo> outParkList;

            // Cleared by the first camera that is exported, so at most one camera is read per call
            // even when several qualify; "first" follows the enumeration order of
            // Form_Main.controlList.
            bool isSave = true;
            
            // Once filled, the maps are never refreshed while this process runs, so controls added
            // or changed later are not seen here.
            if (controlNames == null || controlNames.Count == 0)
            {
                controlNames = new Dictionary<string, string>();
                ChargeStandardIDs = new Dictionary<string, int>();
                DataTable controlTable = null;
                // If the query fails, the maps stay empty, so they are queried again on the next
                // run.
                try
                {
                    controlTable = DBHelper.ExecuteDataTable("select cCameraIP,ChargeStandardId,cName from V_Park_Control ");
                }
                catch (Exception)
                {
                }
                if (controlTable != null && controlTable.Rows.Count > 0)
                {
                    for (int i = 0; i < controlTable.Rows.Count; i++)
                    {
                        // When several controls share a camera IP, the first row wins in both
                        // maps.
                        if (!controlNames.ContainsKey(controlTable.Rows[i]["cCameraIP"].ToString()))
                        {
                            controlNames.Add(controlTable.Rows[i]["cCameraIP"].ToString(), controlTable.Rows[i]["cName"].ToString());
                        }
                        if (!ChargeStandardIDs.ContainsKey(controlTable.Rows[i]["cCameraIP"].ToString()))
                        {
                            int cCleanID;
                            // A value that fails to parse leaves cCleanID at 0 and that 0 is
                            // stored. The export falls back to the control's own standard only for
                            // IPs missing from the map, not for unparsable ones.
                            Int32.TryParse(controlTable.Rows[i]["ChargeStandardId"].ToString(), out cCleanID);
                            ChargeStandardIDs.Add(controlTable.Rows[i]["cCameraIP"].ToString(), cCleanID);
                        }
                    }
                }

            }
            

            //遍历相机信息
            foreach (KeyValuePair<int, ControlInfo> kv in Form_Main.controlList)
            {
                if(kv.Value.cParkType != 1)
                {
                    //正常车通道才支持脱录数据导出
                    continue;
                }

                // Only camera type 2 is exported; types 1, 3 and any other value do nothing.
                switch (kv.Value.cCameraType)
                {
                    case 1:
                        break;
                    case 2: //华夏
                        
                        // A zero handle skips this camera without clearing isSave, so a later type
                        // 2 camera with a non-zero handle can still be used.
                        if (isSave && Form_Main.ICEHandles[kv.Value.index] != IntPtr.Zero)
                        {
                            isSave = false;
                            // Entry rows are exported and queued before exit rows; each list is
                            // queued item by item and saved in the background.
                            inParkList = GetOfflineByInPark_HX(lastInParkTime, kv.Value);
                            OffineRecordByDB.SaveInParks(inParkList);

                            outParkList = GetOfflineByOutPark_HX(lastOutParkTime, kv.Value);
                            OffineRecordByDB.SaveOutParks(outParkList);
                        }
                        
                        break;
                    case 3:
                        break;
                }              
            }

        }

        /// <summary>
        /// Exports the camera's stored entry records and returns those that entered strictly after
        /// beginTime. SDK failures, empty responses and write or parse errors are logged and give a
        /// shorter or empty list.
        /// </summary>
        public static List<OfflineInParkInfo> GetOfflineByInPark_HX(DateTime beginTime, ControlInfo control)
        {
            List<OfflineInParkInfo> list = new List<OfflineInParkInfo>();
            // 传进来的数据缓存大小要足够大，本示例假定为8M(8388608)；
            // 当然，如果您有能力保证该数据一定小于某个大小，可以根据情况减小数据缓存的大小；
            byte[] buff = new byte[8388608];
            uint nResponse = 0;
            String message = "";

            // One folder per day under the startup path. It is created first because StreamWriter
            // does not create missing folders.
            String folderPath = Application.StartupPath + "\\Logs\\脱机记录\\" + DateTime.Now.ToString("yyyy-MM-dd");
            String filePath = "";

            List<String> pathList = new List<string>();

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            
            // The buffer length is passed with the buffer, and nResponse receives the number of
            // bytes actually returned. A return value of 0 counts as failure and a zero length
            // counts as no data.
            uint ret = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_getOfflineVehicleInfo(Form_Main.ICEHandles[control.index], buff, 8388608, ref nResponse);
            if (0 == ret)
            {
                message = "相机" + control.cCameraIP.ToString() + " 导出车辆在场信息失败！";
                RunLog.Save(message);
            }
            else if (0 == (int)nResponse)
            {
                message = "相机" + control.cCameraIP.ToString() + " 车辆在场信息为空！";
                RunLog.Save(message);
            }
            else
            {
                try
                {
                    // 有数据反馈（实际返回的数据长度 = 参数“反馈长度”）
                    byte[] subBytes = new byte[(int)nResponse];
                    // Only the first nResponse bytes are decoded, so the unused zero-filled tail
                    // of the buffer never becomes text. If nResponse exceeded the buffer,
                    // Array.Copy would throw and the catch below would log it.
                    Array.Copy(buff, 0, subBytes, 0, (int)nResponse);

                    // The bytes are decoded with the system's default code page and then written
                    // out as UTF-8 text.
                    string s = Encoding.Default.GetString(subBytes);

                    // The name is INPARK_ followed by the camera IP and a yyyyMMddHHmmss stamp
                    // with no separator. Two exports of one camera in the same second therefore
                    // write the same file, and the second overwrites the first.
                    filePath = "INPARK_" + control.cCameraIP + DateTime.Now.ToString("yyyyMMddHHmmss")  + ".csv";
                    filePath = folderPath + "\\" + filePath;
                    using (StreamWriter w = new StreamWriter(filePath, false, Encoding.UTF8))
                    {
                    if (w != null)
                    {
                        w.Write(s);
                        w.Close();
                    }                //把这块数据保存到硬盘上的文件中
                    }

                    subBytes = null;
                }
                catch (Exception e)
                {
                    RunLog.Save("相机" + control.cCameraIP.ToString() + " 导出车辆在场信息异常：" + e.Message);
                    // Clearing the path makes File.Exists return false below, so a failed write is
                    // reported and never parsed.
                    filePath = "";
                }

                if (File.Exists(filePath))
                {
                    message = "相机" + control.cCameraIP.ToString() + " 导出车辆在场信息成功！";
                    RunLog.Save(message);
                    pathList.Add(filePath);
                }
                else
                {
                    message = "相机" + control.cCameraIP.ToString() + " 导出车辆在场信息失败，文件不存在！";
                    RunLog.Save(message);
                }
            }

            try
            {
                // pathList holds at most one file here, the one just written.
                for (int i = 0; i < pathList.Count; i++)
                {
                    if (File.Exists(pathList[i]))
                    {
                        List<string[]> csvListStr = GetCSV_Data(pathList[i]);
                        if (csvListStr != null && csvListStr.Count > 0)
                        {
                            for (int j = 0; j < csvListStr.Count; j++)
                            {

                                // Entry rows need at least five fields: plate, whiteType, time,
                                // camera IP and gate text. A blank line splits into one empty
                                // field and is skipped here.
                                if (csvListStr[j].Length < 5)
                                {
                                    continue;
                                }

                                DateTime outParkTime;
                                // Field 2 carries a label before the time, and both label forms
                                // are stripped before parsing. An unparsable time becomes
                                // DateTime.MinValue, which is never after beginTime, so that row
                                // is dropped; a time equal to the newest stored one is dropped
                                // too.
                                DateTime.TryParse(csvListStr[j][2].Replace("入场时间:", "").Replace("出场时间:", ""), out outParkTime);
                                if (outParkTime <= beginTime)
                                {
                                    continue;
                                }

                                if (String.IsNullOrEmpty(csvListStr[j][0]))
                                {
                                    continue;
                                }

                                try
                                {
                                    OfflineInParkInfo info = new OfflineInParkInfo();
                                    info.plateNumber = csvListStr[j][0];
                                    int whiteType;
                                    int.TryParse(csvListStr[j][1], out whiteType);
                                    info.whiteType = whiteType;
                                    info.inParkTime = csvListStr[j][2].Replace("入场时间:", "").Replace("出场时间:", "");
                                    info.cameraIP = csvListStr[j][3];
                                    // Name and charge standard come from the IP written in the
                                    // row, which may differ from the camera being exported. An
                                    // unknown IP gets a placeholder name and the exporting
                                    // control's ChargeStandardId.
                                    info.cameraName = ((controlNames.ContainsKey(info.cameraIP)) ? (controlNames[info.cameraIP]) : "未知");
                                    info.ChargeStandardID = ((ChargeStandardIDs.ContainsKey(info.cameraIP)) ? (ChargeStandardIDs[info.cameraIP]) : control.ChargeStandardId);
                                    // A gate field that contains the opened marker text counts as
                                    // 1; anything else, including an empty field, is 0.
                                    if (csvListStr[j][4].Contains("已开闸"))
                                    {
                                        info.openGate = 1;
                                    }
                                    else
                                    {
                                        info.openGate = 0;
                                    }

                                    // A row that throws while being mapped is dropped without
                                    // logging, and the loop goes on to the next row.
                                    list.Add(info);
                                }
                                catch (Exception ex)
                                {
                                }                                            
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                RunLog.Save(message);
            }
            finally
            {
            }

            return list;
        }

        /// <summary>
        /// Same pipeline as GetOfflineByInPark_HX, but it uses the camera's payment export and
        /// filters on the exit time in field 3 instead of the entry time.
        /// </summary>
        public static List<OfflineOutParkInfo> GetOfflineByOutPark_HX(DateTime beginTime, ControlInfo control)
        {
            List<OfflineOutParkInfo> list = new List<OfflineOutParkInfo>();
            // 传进来的数据缓存大小要足够大，本示例假定为8M(8388608)；
            // 当然，如果您有能力保证该数据一定小于某个大小，可以根据情况减小数据缓存的大小；
            byte[] buff = new byte[8388608];
            uint nResponse = 0;
            String message = "";

            String folderPath = Application.StartupPath + "\\Logs\\脱机记录\\" + DateTime.Now.ToString("yyyy-MM-dd");
            String filePath = "";

            List<String> pathList = new List<string>();

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            
            uint ret = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_getPayInfo(Form_Main.ICEHandles[control.index], buff, 8388608, ref nResponse);
            if (0 == ret)
            {
                message = "相机" + control.cCameraIP.ToString() + " 导出车辆出场信息失败！";
                RunLog.Save(message);
            }
            else if (0 == (int)nResponse)
            {
                message = "相机" + control.cCameraIP.ToString() + " 车辆出场信息为空！";
                RunLog.Save(message);
            }
            else
            {
                try
                {
                    // 有数据反馈（实际返回的数据长度 = 参数“反馈长度”）
                    byte[] subBytes = new byte[(int)nResponse];
                    Array.Copy(buff, 0, subBytes, 0, (int)nResponse);

                    string s = Encoding.Default.GetString(subBytes);

                    // The OUTPARK_ prefix keeps entry and exit exports of the same camera in the
                    // same second from writing the same file.
                    filePath = "OUTPARK_" + control.cCameraIP + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                    filePath = folderPath + "\\" + filePath;
                    using (StreamWriter w = new StreamWriter(filePath, false, Encoding.UTF8))
                    {
                    if (w != null)
                    {
                        w.Write(s);
                        w.Close();
                    }                //把这块数据保存到硬盘上的文件中
                    }

                    subBytes = null;
                }
                catch (Exception e)
                {
                    RunLog.Save("相机" + control.cCameraIP.ToString() + " 导出车辆出场信息异常：" + e.Message);
                    filePath = "";
                }

                if (File.Exists(filePath))
                {
                    message = "相机" + control.cCameraIP.ToString() + " 导出车辆出场信息成功！";
                    RunLog.Save(message);
                    pathList.Add(filePath);
                }
                else
                {
                    message = "相机" + control.cCameraIP.ToString() + " 导出车辆出场信息失败，文件不存在！";
                    RunLog.Save(message);
                }
            }


            try
            {
                for (int i = 0; i < pathList.Count; i++)
                {
                    if (File.Exists(pathList[i]))
                    {
                        List<string[]> csvListStr = GetCSV_Data(pathList[i]);
                        if (csvListStr != null && csvListStr.Count > 0)
                        {
                            for (int j = 0; j < csvListStr.Count; j++)
                            {

                                // Exit rows need ten fields: plate, whiteType, entry time, exit
                                // time, money, charge time, camera IP, entry gate, exit gate and
                                // status. Shorter rows, blank lines included, are skipped.
                                if(csvListStr[j].Length < 10)
                                {
                                    continue;
                                }

                                DateTime outParkTime;
                                DateTime.TryParse(csvListStr[j][3].Replace("入场时间:", "").Replace("出场时间:", ""), out outParkTime);
                                // As with entry rows, an unparsable exit time or one not later
                                // than beginTime drops the row.
                                if (outParkTime <= beginTime)
                                {
                                    continue;
                                }

                                if (String.IsNullOrEmpty(csvListStr[j][0]))
                                {
                                    continue;
                                }

                                try
                                {
                                    OfflineOutParkInfo info = new OfflineOutParkInfo();

                                    info.plateNumber = csvListStr[j][0];
                                    int whiteType;
                                    int.TryParse(csvListStr[j][1], out whiteType);
                                    info.whiteType = whiteType;
                                    info.inParkTime = csvListStr[j][2].Replace("入场时间:", "").Replace("出场时间:", "");
                                    info.outParkTime = csvListStr[j][3].Replace("入场时间:", "").Replace("出场时间:", "");
                                    // Money and charge time stay as text with only their labels
                                    // removed; no number parsing happens here.
                                    info.money = csvListStr[j][4].Replace("收费:", "");
                                    info.chargeTime = csvListStr[j][5].Replace("收费时间:", "");
                                    // Field 6 is the entry camera's IP. It drives cameraName and
                                    // ChargeStandardID below, and OffineRecordByDB stores
                                    // cameraName as the entry control name.
                                    info.cameraIP = csvListStr[j][6];
                                    // The exit camera is not resolved, so both exit camera fields
                                    // get the same placeholder text.
                                    info.outCameraIP = "未知";
                                    info.outCameraName = "未知";
                                    if (csvListStr[j][7].Contains("已开闸"))
                                    {
                                        info.inOpenGate = 1;
                                    }
                                    else
                                    {
                                        info.inOpenGate = 0;
                                    }

                                    if (csvListStr[j][8].Contains("已开闸"))
                                    {
                                        info.outOpenGate = 1;
                                    }
                                    else
                                    {
                                        info.outOpenGate = 0;
                                    }

                                    info.status = csvListStr[j][9];

                                    info.cameraName = ((controlNames.ContainsKey(info.cameraIP)) ? (controlNames[info.cameraIP]) : "未知");
                                    info.ChargeStandardID = ((ChargeStandardIDs.ContainsKey(info.cameraIP)) ? (ChargeStandardIDs[info.cameraIP]) : control.ChargeStandardId);

                                    list.Add(info);
                                }
                                catch (Exception ex)
                                {
                                }                               
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                RunLog.Save(message);
            }
            finally
            {
            }

            return list;
        }

        /// <summary>
        /// Reads a text file line by line and splits each line on every comma, with no quote
        /// handling, so a field that itself contains a comma shifts the later columns. On an I/O
        /// error it logs and returns the lines read so far; it never returns null.
        /// </summary>
        private static List<String[]> GetCSV_Data(String fileUrl)
        {
            List<String[]> csvList = new List<String[]>();
            try
            {
                FileStream fs = new FileStream(fileUrl, FileMode.Open, FileAccess.Read);
                using (StreamReader sr = new StreamReader(fs, Encoding.Default))
                {
                    while (!sr.EndOfStream)
                    {
                        string str = sr.ReadLine();
                        string[] childStr = str.Split(",".ToCharArray());
                        csvList.Add(childStr);
                    }
                }

                fs.Close();
                fs.Dispose();
            }
            
            catch (Exception e)
            {
                RunLog.Save("读取csv文件：" + fileUrl + " 异常：" + e.Message);
            }
            finally
            {
            }

            return csvList;
        }
    }
}
