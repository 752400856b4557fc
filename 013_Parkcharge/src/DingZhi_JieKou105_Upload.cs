/*
 * Builds protobuf commands for a remote service reached through SocketClient_105 and handles the
 * commands it sends back. UploadInOutData turns a vehicle's entry or exit into an access record
 * with emission stage, plate color, gate code, timestamp and a compressed snapshot, logs it as
 * JSON and sends it. AuthenticationRequest, TimeSyncRequest and KeepAliveRequest send fixed-id
 * control commands, and ReceiveBytes decodes replies, answering an authentication reply with a
 * keep-alive. The static emergencyLevel is shared state: a pushed control instruction overwrites
 * it and every later access record carries it, while control data is also written to
 * Sys_Park_Strategy.
 */
using Newtonsoft.Json;
using Park_charge.logs;
using Park_manage.定制项目._2024;
using Park_charge.unit;
using Park_common.config;
using Park_common.unit;
using ProtoBuf.WellKnownTypes;
using System;
using System.Drawing;
using System.IO;

namespace Park_charge
{
    /// <summary>
    /// 衡水台账上传 -- 上传105数据服务端
    /// </summary>
    public class DingZhi_JieKou105_Upload
    {
        /// <summary>
        /// Shared across all calls: starts at 0, is overwritten only by an
        /// IssueEmergencyManagementRequest handled in ReceiveBytes, and is copied into every access
        /// record built afterwards.
        /// </summary>
        public static int emergencyLevel = 0;

        /// <summary>
        /// Fixed command ids for the control messages; access-record uploads build their own ids
        /// from the plate's park id instead. AuthenticationRequest and TimeSyncRequest both carry
        /// the value 1, so they send the same commandId and only commandName tells them apart.
        /// </summary>
        private enum COMMANDID
        {
            /// <summary>
            /// 认证
            /// </summary>
            AuthenticationRequest = 1,
            /// <summary>
            /// 时间同步
            /// </summary>
            TimeSyncRequest =1,
            /// <summary>
            /// 心跳包
            /// </summary>
            KeepAliveRequest = 2,
            /// <summary>
            /// 上传出入场记录
            /// </summary>
            UploadVehicleAccessRecordRequest = 3
        }

        /// <summary>
        /// 上传105进出数据
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="ioType">1表示入场 2表示出场</param>
        public static void UploadInOutData(Park_common.entity.chargeSys.ParkPlateInfo plate, int ioType)
        {
            // Both guards return silently, so nothing is sent or logged when the plate has no
            // parameter info or the socket client does not exist yet.
            if (plate.parameterInfo == null) return;
            if (SocketClient_105.client == null) return;
            byte[] forcePassImage = null;
            MyProto.UploadVehicleAccessRecordRequest request = new MyProto.UploadVehicleAccessRecordRequest();

            // Any ioType other than 1 takes the exit branch, which mirrors this one but reads the
            // Out* fields and uses its own temp image files.
            if (ioType == 1)
            {
                // Random.Next excludes its upper bound, so the serial is always a five-digit
                // string from 10000 to 99998.
                request.serialNo = new Random().Next(10000, 99999).ToString();
                request.vehicleNo = plate.plateNumber;
                request.vehicleColor = plate.plateColor;
                string paiFangDuan = "";
                // Maps the emission-stage label to a one-character code: 国0 through 国6 become "0"
                // through "6", 电动 becomes "D", and any other value, including null, falls to "X".
                switch (plate.parameterInfo.paiFangDuan)
                {
                    case "国0":
                        paiFangDuan = "0";
                        break;
                    case "国1":
                        paiFangDuan = "1";
                        break;
                    case "国2":
                        paiFangDuan = "2";
                        break;
                    case "国3":
                        paiFangDuan = "3";
                        break;
                    case "国4":
                        paiFangDuan = "4";
                        break;
                    case "国5":
                        paiFangDuan = "5";
                        break;
                    case "国6":
                        paiFangDuan = "6";
                        break;
                    case "电动":
                        paiFangDuan = "D";
                        break;
                    default:
                        paiFangDuan = "X";
                        break;
                }
                request.vehicleStage = paiFangDuan;
                request.vehicleType = "中型货车";
                request.associatedNo = plate.parkInOutOrder;
                request.accessType = 1;
                // The epoch is converted to local time and then shifted back by 8 * 3600 = 28800
                // seconds before time_span is added, so the Timestamp is always eight hours
                // earlier than local epoch plus time_span.
                long time_span = DateUtil.GetTimeSpan(plate.InParkTime);
                DateTime origDateTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));
                origDateTime = origDateTime.AddSeconds(time_span - 8 * 3600);
                request.accessTime = new Timestamp(origDateTime);
                // The URL field keeps the primary image name even when the copy name is the file
                // actually read below.
                request.accessImageUrl = plate.InParkControlImageName;
                string imgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                // Falls back to the copy image name when the primary file is missing; if neither
                // exists, no image is attached and forcePassImage stays null.
                if (!File.Exists(imgUrl)) imgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
                if (File.Exists(imgUrl))
                {
                    // Clears the previous entry's temp files first; File.Delete does not throw
                    // when a file is absent.
                    File.Delete(System.Windows.Forms.Application.StartupPath + "\\car_in_pic.jpg");
                    File.Delete(System.Windows.Forms.Application.StartupPath + "\\car_in_pictmp.jpg");
                    string imgStr = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl,200);
                    // Strips line breaks and the data-URI prefix so Convert.FromBase64String
                    // receives bare base64.
                    imgStr = imgStr.Replace("\r\n", "").Replace("data:image/jpg;base64,", "");
                    byte[] bytes = Convert.FromBase64String(imgStr);
                    // Decodes the thumbnail into a Bitmap and saves it as a file so
                    // ImageCompressor can re-encode it with the argument 90 into the tmp file,
                    // whose bytes become the image to send.
                    using (MemoryStream ms = new MemoryStream(bytes))
                    using (Bitmap img = new Bitmap(ms))
                        img.Save(System.Windows.Forms.Application.StartupPath + "\\car_in_pic.jpg");
                    ImageCompressor.CompressImage(System.Windows.Forms.Application.StartupPath + "\\car_in_pic.jpg", System.Windows.Forms.Application.StartupPath + "\\car_in_pictmp.jpg",90);
                    bytes = ImageCompressor.LoadFileToBytes(System.Windows.Forms.Application.StartupPath + "\\car_in_pictmp.jpg");
                    forcePassImage = bytes;
                    // Until just after the JSON log line, the request holds only the first byte of
                    // the image, so the logged JSON carries a one-byte array instead of the whole
                    // picture.
                    if (forcePassImage != null && forcePassImage.Length > 0)
                        request.forcePassImage = new byte[] { forcePassImage[0] };
                }
                request.accessVideoUrl = "";
                request.emergencyLevel = emergencyLevel;
                request.forcePass = 0;
                request.goodsName = "";
                request.goodsMass = "";
                request.plateColor = "0";
                // Plate color code: 蓝色 0, 黄色 1, 白色 2, 黑色 3, 绿色 4, anything else 5; the preceding
                // "0" assignment is always overwritten by this switch.
                switch (plate.plateColor)
                {
                    case "蓝色":
                        request.plateColor = "0";
                        break;
                    case "黄色":
                        request.plateColor = "1";
                        break;
                    case "白色":
                        request.plateColor = "2";
                        break;
                    case "黑色":
                        request.plateColor = "3";
                        break;
                    case "绿色":
                        request.plateColor = "4";
                        break;
                    default:
                        request.plateColor = "5";
                        break;
                }
                // Only yellow plates get subtype "2"; every other color, including an unknown one,
                // gets "1".
                request.vehSubtype = "黄色".Equals(plate.plateColor) ? "2" : "1";
                request.vehBrand = plate.parameterInfo.vehicleModel;
                // Gate letter comes from the control number counted from 'A': number 1 gives "A",
                // number 3 gives "C" and then gateCode "C03". PadLeft only pads to two digits, so
                // 12 gives "L12".
                string inoutCode = ((char)('A' + (plate.InParkControlNumber - 1))).ToString();
                request.inoutCode = inoutCode;
                request.gateCode = request.inoutCode + plate.InParkControlNumber.ToString().PadLeft(2,'0');
                string json = JsonConvert.SerializeObject(request);
                // Restores the full compressed image after logging, so the protobuf payload
                // carries the whole picture.
                request.forcePassImage = forcePassImage;

                int cmd_id;
                // Prefixes "1" to mark an entry: inParkId "123" gives 1123. If the text is not
                // numeric or exceeds int.MaxValue, TryParse leaves cmd_id at 0 and the record is
                // still sent.
                int.TryParse("1"+plate.inParkId, out cmd_id);

                
                MyProto.Command cmd = new MyProto.Command()
                {
                    commandId = cmd_id,
                    commandName = MyProto.CommandNames.UploadVehicleAccessRecordRequest,
                    uploadVehicleAccessRecordRequest = request

                };
                NetWorkLog.Save("发送服务端数据  上传入场记录: " + json);
                byte[] data = ProtoBufHelper.Serializeby(cmd);
                SocketClient_105.SendMsg(data, 0);
            }
            else
            {
                // Exit branch: same field mapping as the entry branch, but accessType is 2 and
                // time, image and gate values come from the Out* fields.
                request.serialNo = new Random().Next(10000, 99999).ToString();
                request.vehicleNo = plate.plateNumber;
                request.vehicleColor = plate.plateColor;
                string paiFangDuan = "";
                switch (plate.parameterInfo.paiFangDuan)
                {
                    case "国0":
                        paiFangDuan = "0"; break;
                    case "国1":
                        paiFangDuan = "1"; break;
                    case "国2":
                        paiFangDuan = "2"; break;
                    case "国3":
                        paiFangDuan = "3"; break;
                    case "国4":
                        paiFangDuan = "4"; break;
                    case "国5":
                        paiFangDuan = "5"; break;
                    case "国6":
                        paiFangDuan = "6"; break;
                    case "电动":
                        paiFangDuan = "D"; break;
                    default:
                        paiFangDuan = "X"; break;
                }
                request.vehicleStage = paiFangDuan;
                request.vehicleType = "中型货车";
                request.associatedNo = plate.parkInOutOrder;
                request.accessType = 2;
                long time_span = DateUtil.GetTimeSpan(plate.OutParkTime);
                DateTime origDateTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));
                origDateTime = origDateTime.AddSeconds(time_span - 8 * 3600);
                request.accessTime = new Timestamp(origDateTime);
                request.accessImageUrl = plate.OutParkControlImageName;
                string imgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                if (!File.Exists(imgUrl)) imgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                if (File.Exists(imgUrl))
                {
                    // Separate "2" temp files keep an exit upload from overwriting the entry
                    // branch's temp images.
                    File.Delete(System.Windows.Forms.Application.StartupPath + "\\car_in_pic2.jpg");
                    File.Delete(System.Windows.Forms.Application.StartupPath + "\\car_in_pictmp2.jpg");
                    string imgStr = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl, 200);
                    imgStr = imgStr.Replace("\r\n", "").Replace("data:image/jpg;base64,", "");
                    byte[] bytes = Convert.FromBase64String(imgStr);
                    using (MemoryStream ms = new MemoryStream(bytes))
                    using (Bitmap img = new Bitmap(ms))
                        img.Save(System.Windows.Forms.Application.StartupPath + "\\car_in_pic2.jpg");
                    ImageCompressor.CompressImage(System.Windows.Forms.Application.StartupPath + "\\car_in_pic2.jpg", System.Windows.Forms.Application.StartupPath + "\\car_in_pictmp2.jpg",90);
                    bytes = ImageCompressor.LoadFileToBytes(System.Windows.Forms.Application.StartupPath + "\\car_in_pictmp2.jpg");
                    forcePassImage = bytes;
                    if (forcePassImage != null && forcePassImage.Length > 0)
                        request.forcePassImage = new byte[] { forcePassImage[0] };
                }
                request.accessVideoUrl = "";
                request.emergencyLevel = emergencyLevel;
                request.forcePass = 0;
                request.goodsName = "";
                request.goodsMass = "";
                request.plateColor = "0";
                switch (plate.plateColor)
                {
                    case "蓝色":
                        request.plateColor = "0";
                        break;
                    case "黄色":
                        request.plateColor = "1";
                        break;
                    case "白色":
                        request.plateColor = "2";
                        break;
                    case "黑色":
                        request.plateColor = "3";
                        break;
                    case "绿色":
                        request.plateColor = "4";
                        break;
                    default:
                        request.plateColor = "5";
                        break;
                }
                request.vehSubtype = "黄色".Equals(plate.plateColor) ? "2" : "1";
                request.vehBrand = plate.parameterInfo.vehicleModel;
                // Parenthesised differently from the entry branch but computes the same value: 'A'
                // plus the control number minus one.
                string inoutCode = ((char)('A' + (plate.OutParkControlNumber) - 1)).ToString();
                request.inoutCode = inoutCode;
                request.gateCode = request.inoutCode + plate.OutParkControlNumber.ToString().PadLeft(2, '0');
                string json = JsonConvert.SerializeObject(request);
                request.forcePassImage = forcePassImage;

                int cmd_id;
                // Prefix "2" marks an exit, so exit id 45 gives commandId 245; a parse failure
                // leaves 0.
                int.TryParse("2" + plate.outParkId, out cmd_id);
                MyProto.Command cmd = new MyProto.Command()
                {
                    commandId = cmd_id,
                    commandName = MyProto.CommandNames.UploadVehicleAccessRecordRequest,
                    uploadVehicleAccessRecordRequest = request

                };
                NetWorkLog.Save("发送服务端数据  上传出场记录: " + json);
                byte[] data = ProtoBufHelper.Serializeby(cmd);
                SocketClient_105.SendMsg(data, 0);
            }
        }

        /// <summary>
        /// 身份认证
        /// </summary>
        public static void AuthenticationRequest()
        {
            // The token comes straight from configuration.
            MyProto.AuthenticationRequest request = new MyProto.AuthenticationRequest();
            request.Token = ParkConfig.ParkServer_DingZhi_JieKou105_token;
            MyProto.Command cmd = new MyProto.Command()
            {
                commandId = (int)COMMANDID.AuthenticationRequest,
                commandName = MyProto.CommandNames.AuthenticationRequest,
                authenticationRequest = request
            };
            // The request is logged before sending, so the log shows an attempt even when
            // serialization or sending fails.
            NetWorkLog.Save("发送服务端数据  上传身份认证: " + JsonConvert.SerializeObject(request));
            try
            {
                byte[] data = ProtoBufHelper.Serializeby(cmd);
                // This is the only send in the class that passes 1 as the second argument; every
                // other send passes 0.
                SocketClient_105.SendMsg(data, 1);
            }
            catch(Exception ex)
            {
                // Failures are only logged, so callers cannot tell whether authentication was
                // sent.
                NetWorkLog.Save("发送信息异常0：" + ex.Message);
            }
            
        }

        /// <summary>
        /// 时间同步请求
        /// </summary>
        public static void TimeSyncRequest()
        {
            // Sends only the command name and id with no payload; the reply is handled under
            // TimeSyncResponse in ReceiveBytes.
            MyProto.Command cmd = new MyProto.Command()
            {
                commandId = (int)COMMANDID.TimeSyncRequest,
                commandName = MyProto.CommandNames.TimeSyncRequest
            };
            byte[] data = ProtoBufHelper.Serializeby(cmd);
            SocketClient_105.SendMsg(data, 0);
        }

        /// <summary>
        /// 心跳保活
        /// </summary>
        public static void KeepAliveRequest()
        {
            // Called from ReceiveBytes after each authentication reply, and also available to
            // outside callers.
            MyProto.Command cmd = new MyProto.Command()
            {
                commandId = (int)COMMANDID.KeepAliveRequest,
                commandName = MyProto.CommandNames.KeepAliveRequest
            };
            // The log says success before the message is serialized or sent.
            NetWorkLog.Save("发送服务端数据  上传心跳记录: 成功");
            byte[] data = ProtoBufHelper.Serializeby(cmd);
            SocketClient_105.SendMsg(data, 0);
        }

        /// <summary>
        /// 接收服务端数据
        /// </summary>
        /// <param name="buff"></param>
        public static void ReceiveBytes(byte[] buff)
        {
            // cmd stays null when decoding fails, and the switch is then skipped entirely.
            MyProto.Command cmd = null;
            try
            {
                // Drops the first four bytes and decodes the rest. A buffer shorter than four
                // bytes makes the array length negative, and a null buffer throws too; both
                // exceptions are caught and logged.
                byte[] buff1 = new byte[buff.Length - 4];
                Array.Copy(buff, 4, buff1, 0, buff1.Length);
                cmd = ProtoBufHelper.DeSerialize<MyProto.Command>(buff1);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析服务端数据异常: " + ex.Message);
            }
            if (cmd != null)
            {
                // Info starts as the success text and is replaced by the server's Info only when
                // certain replies carry Code 0.
                string Info = "成功";
                bool resultFlag = false;
                switch (cmd.commandName)
                {
                    case MyProto.CommandNames.TimeSyncResponse:
                        NetWorkLog.Save("解析服务端数据  下发同步时间响应:" + JsonConvert.SerializeObject(cmd.timeSyncResponse));
                        // Acts only on Code 1 with a non-null Time; even then it just parses,
                        // converts to local time and logs the result.
                        if(cmd.timeSyncResponse != null && cmd.timeSyncResponse.Code == 1 && cmd.timeSyncResponse.Time!=null)
                        {
                            try
                            {
                                DateTime dt = DateTime.Parse(cmd.timeSyncResponse.Time.ToString()).ToLocalTime();
                                string timeStr = dt.ToString("yyyy-MM-dd HH:mm:ss");
                                NetWorkLog.Save("时间解析为：" + timeStr);
                                NetWorkLog.Save("时间同步成功：" + timeStr);
                            }
                            catch(Exception ex)
                            {
                                NetWorkLog.Save("时间同步异常：" + ex.Message);
                            }
                           
                        }
                        break;
                    case MyProto.CommandNames.KeepAliveResponse:
                        NetWorkLog.Save("解析服务端数据  上传心跳响应: 成功");
                        break;
                    case MyProto.CommandNames.UploadVehicleAccessRecordResponse:
                        NetWorkLog.Save("解析服务端数据  上传进出记录响应: " + JsonConvert.SerializeObject(cmd.uploadVehicleAccessRecordResponse));
                        break;
                    case MyProto.CommandNames.IssueEmergencyManagementRequest:
                        NetWorkLog.Save("解析服务端数据  下发管控信息: " + JsonConvert.SerializeObject(cmd.issueEmergencyManagementRequest));
                        // Updates the shared emergencyLevel first, so records uploaded from now on
                        // carry the new level.
                        if (cmd.issueEmergencyManagementRequest != null)
                        {
                            emergencyLevel = cmd.issueEmergencyManagementRequest.emergencyLevel;
                            // The table is emptied before the insert, so the row written here
                            // replaces every row the table held before.
                            Park_common.unit.DBHelper.ExecuteNonQuery("delete from  Sys_Park_Strategy ");
                            int warnLevel = cmd.issueEmergencyManagementRequest.warnLevel;
                            DateTime? beginTime = cmd.issueEmergencyManagementRequest.beginTime;
                            DateTime? endTime = cmd.issueEmergencyManagementRequest.endTime;
                            string manageInfo = cmd.issueEmergencyManagementRequest.manageInfo;
                            // Doubles single quotes so the text stays inside its SQL string
                            // literal.
                            if (manageInfo != null) manageInfo = manageInfo.Replace("'", "''");
                            
                            // Times are inserted only when both are present; if either is missing,
                            // the row has no begin or end time.
                            if(beginTime.HasValue && endTime.HasValue)
                                DBHelper.ExecuteNonQuery("insert into Sys_Park_Strategy(beginTime,endTime,controlType,controlValue,remark,createTime) values('"+beginTime+"','"+endTime+"',"+emergencyLevel+",'"+warnLevel+"','"+manageInfo+"',GetDate())");
                            else
                                DBHelper.ExecuteNonQuery("insert into Sys_Park_Strategy(controlType,controlValue,remark,createTime) values(" + emergencyLevel + ",'" + warnLevel + "','" + manageInfo + "',GetDate())");
                        }
                        break;
                    case MyProto.CommandNames.QueryEmergencyManagementResponse:
                        NetWorkLog.Save("解析服务端数据  查询管控信息响应: " + JsonConvert.SerializeObject(cmd.queryEmergencyManagementResponse));
                        // Unlike the pushed instruction, a query reply is stored only when Code is
                        // 1 and does not change the shared emergencyLevel.
                        if (cmd.queryEmergencyManagementResponse != null && cmd.queryEmergencyManagementResponse.Code == 1)
                        {
                            Park_common.unit.DBHelper.ExecuteNonQuery("delete from  Sys_Park_Strategy ");
                            int level = cmd.queryEmergencyManagementResponse.emergencyLevel;
                            int warnLevel = cmd.queryEmergencyManagementResponse.warnLevel;
                            DateTime? beginTime = cmd.queryEmergencyManagementResponse.beginTime;
                            DateTime? endTime = cmd.queryEmergencyManagementResponse.endTime;
                            string manageInfo = cmd.queryEmergencyManagementResponse.manageInfo;
                            if (manageInfo != null) manageInfo = manageInfo.Replace("'", "''");
                            if (beginTime.HasValue && endTime.HasValue)
                                DBHelper.ExecuteNonQuery("insert into Sys_Park_Strategy(beginTime,endTime,controlType,controlValue,remark,createTime) values('" + beginTime + "','" + endTime + "'," + level + ",'" + warnLevel + "','" + manageInfo + "',GetDate())");
                            else
                                DBHelper.ExecuteNonQuery("insert into Sys_Park_Strategy(controlType,controlValue,remark,createTime) values(" + level + ",'" + warnLevel + "','" + manageInfo + "',GetDate())");
                        }
                        break;
                    case MyProto.CommandNames.UploadVehicleResponse:
                        NetWorkLog.Save("解析服务端数据  上传车辆信息响应: " + JsonConvert.SerializeObject(cmd.uploadVehicleResponse));
                        // Reads Code without a null check on uploadVehicleResponse, so a missing
                        // payload throws here, outside the try block.
                        if (cmd.uploadVehicleResponse.Code == 0)
                            Info = cmd.uploadVehicleResponse.Info;
                        break;
                    case MyProto.CommandNames.UploadNonMachineryResponse:
                        NetWorkLog.Save("解析服务端数据  上传企业下非道路车辆信息响应: " + JsonConvert.SerializeObject(cmd.uploadNonMachineryResponse));
                        if (cmd.uploadNonMachineryResponse.Code == 0)
                            Info = cmd.uploadNonMachineryResponse.Info;
                        break;
                    case MyProto.CommandNames.AuthenticationResponse:
                        NetWorkLog.Save("解析服务端数据  认证接口响应: " + JsonConvert.SerializeObject(cmd.authenticationResponse));
                        // Code 1 marks the client as authenticated; Code 0 keeps the server's
                        // Info. Any other code changes neither.
                        if (cmd.authenticationResponse !=null && cmd.authenticationResponse.Code == 1)
                        {
                            SocketClient_105.SysUpload105_AuthFlag = true;
                        }
                        if (cmd.authenticationResponse != null && cmd.authenticationResponse.Code == 0)
                            Info = cmd.authenticationResponse.Info;
                        // A keep-alive is sent after every authentication reply, whatever its
                        // code, and even when the payload is null.
                        KeepAliveRequest();
                        break;
                    default:
                        // Unrecognised commands are only logged and change no state.
                        NetWorkLog.Save("解析服务端数据  未知接口: " + JsonConvert.SerializeObject(cmd.commandName));
                        break;
                }
            }
        }

    }
}
