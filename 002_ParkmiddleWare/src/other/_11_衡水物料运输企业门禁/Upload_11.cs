/*
 * Pushes records from the local park database to the service behind SocketClient_11 as protobuf
 * Command messages, and handles the service's replies. The three upload paths (entry records, exit
 * records, vehicle details) each read up to five rows that lack the "{11}" tag in upload_third,
 * send each row, and leave the row untagged. ReceiveBytes applies the tag only when a matching
 * success response comes back, by decoding the table and row id from the response's commandId, so
 * rows without a success reply are picked up again on the next call. The same handler also applies
 * time-sync replies, stores the control level from control-level pushes, and sets the
 * authentication flag.
 */
using Newtonsoft.Json;
using Park_common;
using Park_common.unit;
using Park_middleWare.config;
using Park_common.logs;
using Park_charge.unit;
using proto = Park_charge;
using System;
using System.Data;
using System.Windows.Forms;

namespace Park_middleWare.other._11_衡水物料运输企业门禁
{

    /// <summary>
    /// 衡水物流企业相关接口
    /// </summary>
    internal class Upload_11
    {
        /// <summary>
        /// Marker appended to a row's upload_third column once this channel has handled the row;
        /// the queries find untagged rows by testing CHARINDEX of this marker, so a column can
        /// carry several channels' markers side by side.
        /// </summary>
        private const string index = "{11}";

        /// <summary>
        /// 认证接口上传
        /// </summary>
        public static void AuthenticationRequest()
        {
            // The token from configuration is the only payload; the reply is handled in the
            // AuthenticationResponse branch of ReceiveBytes, which sets
            // middleConfig.SysUpload11_AuthFlag.
            proto.MyProto.AuthenticationRequest authenticationRequest = new proto.MyProto.AuthenticationRequest();
            authenticationRequest.Token = middleConfig.SysUpload11_Token;
            // commandName, not commandId, is what ReceiveBytes switches on for replies, so the
            // fixed enum id here is not used to route the answer.
            proto.MyProto.Command command = new proto.MyProto.Command()
            {
                commandId = (int)COMMANDID.AuthenticationRequest,
                commandName = proto.MyProto.CommandNames.AuthenticationRequest,
                authenticationRequest = authenticationRequest
            };
            Log.Debug("发送服务端数据  上传身份认证");
            Byte[] cmdBytes = proto.ProtoBufHelper.Serializeby<proto.MyProto.Command>(command);
            // Unlike the other senders, this passes the enum's command id as SendMsg's second
            // argument instead of 0.
            SocketClient_11.SendMsg(cmdBytes, (int)COMMANDID.AuthenticationRequest);
        }
        /// <summary>
        /// 时间同步接口上传
        /// </summary>
        public static void TimeSyncRequest()
        {
            // Carries no payload beyond the id and name; the server's time comes back in a
            // TimeSyncResponse that ReceiveBytes applies to the local clock.
            proto.MyProto.Command command = new proto.MyProto.Command()
            {
                commandId = (int)COMMANDID.TimeSyncRequest,
                commandName = proto.MyProto.CommandNames.TimeSyncRequest
            };
            Byte[] cmdBytes = proto.ProtoBufHelper.Serializeby<proto.MyProto.Command>(command);
            // The reply is matched by commandName in ReceiveBytes, which only logs a
            // KeepAliveResponse.
            SocketClient_11.SendMsg(cmdBytes, 0);
        }

        /// <summary>
        /// 心跳接口上传
        /// </summary>
        public static void KeepAliveRequest()
        {
            // The debug line below reports success before the send is attempted, so it does not
            // reflect whether SendMsg worked.
            proto.MyProto.Command command = new proto.MyProto.Command()
            {
                commandId = (int)COMMANDID.KeepAliveRequest,
                commandName = proto.MyProto.CommandNames.KeepAliveRequest
            };
            Log.Debug("发送服务端数据  上传心跳记录: " + "成功");
            Byte[] cmdBytes = proto.ProtoBufHelper.Serializeby<proto.MyProto.Command>(command);
            SocketClient_11.SendMsg(cmdBytes, 0);
        }
        /// <summary>
        /// 车辆进出场记录
        /// </summary>
        static readonly Object accessRecordLock = new Object();
        /// <summary>
        /// Uploads entry records first and then exit records, at most five of each per call, newest
        /// first. A row is tagged here only when its plate is in the skip list; all other rows stay
        /// untagged until ReceiveBytes sees a success response, so repeated calls resend rows until
        /// they are acknowledged.
        /// </summary>
        public static void UploadVehicleAccessRecordRequest()
        {
            // Serializes concurrent calls of this method so two callers cannot read and send the
            // same untagged rows at once; the vehicle upload uses its own lock and can run
            // alongside it.
            lock (accessRecordLock)
            {
                #region 入场记录
                DataTable innerList = null;
                try
                {
                    // Picks rows whose upload_third is null, empty or does not contain "{11}"; the
                    // TOP 5 with ORDER BY InParkTime DESC means a backlog is worked from the
                    // newest entries backwards.
                    innerList = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY InParkTime DESC");
                }
                catch (Exception ex)
                {
                    Log.Debug("查询入场记录异常: " + ex.Message);
                }
                // A failed query leaves innerList null and the section is skipped, so the
                // exit-record section still runs.
                if (innerList != null && innerList.Rows.Count > 0)
                {
                    for (int i = 0; i < innerList.Rows.Count; i++)
                    {
                        int id = 0;
                        int.TryParse(innerList.Rows[i]["id"].ToString(), out id);
                        // Plates whose key (plate number plus "_11") is in ThirdByPlateList are
                        // not sent; their row is tagged at once so it no longer matches the query.
                        if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(innerList.Rows[i]["plateNumber"].ToString() + "_11"))
                        {
                            // Appending with ISNULL keeps any markers already in the column and
                            // also works when the column is null.
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                        }
                        else
                        {
                            DateTime InParkTime;
                            // If InParkTime does not parse, it stays DateTime.MinValue and that
                            // value is sent without the 8-hour shift.
                            DateTime.TryParse(innerList.Rows[i]["InParkTime"].ToString(), out InParkTime);
                            proto.MyProto.UploadVehicleAccessRecordRequest uploadVehicleAccessRecordRequest = new proto.MyProto.UploadVehicleAccessRecordRequest();
                            // serialNo is the local row id; an unparsable id gives "0".
                            uploadVehicleAccessRecordRequest.serialNo = id.ToString();
                            uploadVehicleAccessRecordRequest.vehicleNo = innerList.Rows[i]["plateNumber"].ToString();
                            uploadVehicleAccessRecordRequest.vehicleColor = innerList.Rows[i]["plateColor"].ToString();
                            // The emission-stage text is read from the parameter table row linked
                            // to this entry record by inParkId.
                            string paiFangDuanValue = DBHelper.ExecuteValue("select paiFangDuan from Sys_Park_InOutRecords_Parameter where inParkId=" + id);
                            string vehicleStager = "";
                            // Maps the stored emission-stage text to the one-letter code the
                            // message expects; "国0" and "国1" both give A, and any value not
                            // listed, including an empty one, falls to A as well.
                            switch (paiFangDuanValue)
                            {
                                case "国0":
                                    vehicleStager = "A";
                                    break;
                                case "国1":
                                    vehicleStager = "A";
                                    break;
                                case "国2":
                                    vehicleStager = "B";
                                    break;
                                case "国3":
                                    vehicleStager = "C";
                                    break;
                                case "国4":
                                    vehicleStager = "D";
                                    break;
                                case "国5":
                                    vehicleStager = "E";
                                    break;
                                case "国6":
                                    vehicleStager = "F";
                                    break;
                                case "国五燃气":
                                    vehicleStager = "G";
                                    break;
                                case "国六燃气":
                                    vehicleStager = "H";
                                    break;
                                case "电动":
                                    vehicleStager = "X";
                                    break;
                                default:
                                    vehicleStager = "A";
                                    break;
                            }
                            uploadVehicleAccessRecordRequest.vehicleStage = vehicleStager;//A:国标第一阶段. B:国标第二阶段. C:国标第三阶段. D:国标第四阶段. E:国标第五阶段.F:国标第六阶段.G:国五燃气.H:国六燃气.X:电动车.Y:其它.默认A
                            uploadVehicleAccessRecordRequest.vehicleType = "1";//1：危险品车2：重型柴油车
                            // associatedNo joins the configured token and this record's own id,
                            // for example token "T" and id 57 give "T57".
                            uploadVehicleAccessRecordRequest.associatedNo = middleConfig.SysUpload11_Token + id;//关联记录单号，在入场记录为空、在出场记录填入场记录单号“TOKEN编码+入场记录单号”
                            uploadVehicleAccessRecordRequest.accessType = 1;//1：入场记录2：出场记录
                            // Moves the entry time back eight hours; the guard keeps values within
                            // eight hours of DateTime.MinValue unchanged because AddHours(-8) on
                            // them would throw ArgumentOutOfRangeException.
                            uploadVehicleAccessRecordRequest.accessTime = InParkTime >= DateTime.MinValue.AddHours(8) ? InParkTime.AddHours(-8) : InParkTime;
                            // Sends the stored image name column as is, without prefixing the
                            // image base path used in the vehicle upload.
                            uploadVehicleAccessRecordRequest.accessImageUrl = innerList.Rows[i]["InParkControlImageName"].ToString();//图片上传
                            uploadVehicleAccessRecordRequest.accessVideoUrl = "";//视频上传
                            // Uses the control level last received in an
                            // IssueEmergencyManagementRequest, which ReceiveBytes stores in
                            // middleConfig.
                            uploadVehicleAccessRecordRequest.emergencyLevel = middleConfig.SysUpload11_EmergencyLevel;
                            uploadVehicleAccessRecordRequest.forcePass = 2;//强制通行2：正常允许通行  1：强制通行（管控等级为“0”不允许强制通行
                            int commandId = 0;
                            // Prefixes "1" to the id so the response handler can tell entry
                            // records from exit records: id 57 gives commandId 157, and
                            // ReceiveBytes reads the leading "1" and the remaining "57". If the
                            // joined digits exceed int.MaxValue, TryParse fails and commandId
                            // stays 0.
                            int.TryParse("1" + id, out commandId);
                            proto.MyProto.Command command = new proto.MyProto.Command()
                            {
                                commandId = commandId,
                                commandName = proto.MyProto.CommandNames.UploadVehicleAccessRecordRequest,
                                uploadVehicleAccessRecordRequest = uploadVehicleAccessRecordRequest
                            };
                            Log.Debug("发送服务端数据  上传入场记录: " + JsonConvert.SerializeObject(uploadVehicleAccessRecordRequest));
                            Byte[] cmdBytes = proto.ProtoBufHelper.Serializeby<proto.MyProto.Command>(command);
                            // The call only sends; the row stays untagged here and is tagged only
                            // when a success response carrying this commandId is handled in
                            // ReceiveBytes.
                            SocketClient_11.SendMsg(cmdBytes, 0);
                        }
                        // Pauses 200 ms after every row, including rows skipped by the plate list.
                        DateUtil.Delay(200);
                    }
                }
                #endregion
                #region 出场记录
                // Reset so a failed exit query cannot leave the entry rows in place and process
                // them again as exit records.
                innerList = null;
                try
                {
                    // Same selection as for entries, applied to exit records and ordered by
                    // OutParkTime.
                    innerList = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY OutParkTime DESC");
                }
                catch (Exception ex)
                {
                    Log.Debug("查询出场记录异常: " + ex.Message);
                }
                if (innerList != null && innerList.Rows.Count > 0)
                {
                    for (int i = 0; i < innerList.Rows.Count; i++)
                    {
                        int id = 0;
                        int.TryParse(innerList.Rows[i]["id"].ToString(), out id);
                        int inParkID = 0;
                        // inParkID links this exit to its entry record; it drives both the
                        // emission-stage lookup and associatedNo below.
                        int.TryParse(innerList.Rows[i]["inParkID"].ToString(), out inParkID);
                        // Same skip-list rule as for entry records, tagging the exit row directly.
                        if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(innerList.Rows[i]["plateNumber"].ToString() + "_11"))
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                        }
                        else
                        {
                            DateTime OutParkTime;
                            DateTime.TryParse(innerList.Rows[i]["OutParkTime"].ToString(), out OutParkTime);
                            proto.MyProto.UploadVehicleAccessRecordRequest uploadVehicleAccessRecordRequest = new proto.MyProto.UploadVehicleAccessRecordRequest();
                            uploadVehicleAccessRecordRequest.serialNo = id.ToString();
                            uploadVehicleAccessRecordRequest.vehicleNo = innerList.Rows[i]["plateNumber"].ToString();
                            uploadVehicleAccessRecordRequest.vehicleColor = innerList.Rows[i]["plateColor"].ToString();
                            // The parameter table is keyed by entry id, so the exit record looks
                            // up its stage through the linked inParkID rather than its own id.
                            string paiFangDuanValue = DBHelper.ExecuteValue("select paiFangDuan from Sys_Park_InOutRecords_Parameter where inParkId=" + inParkID);
                            string vehicleStager = "";
                            switch (paiFangDuanValue)
                            {
                                case "国0":
                                    vehicleStager = "A";
                                    break;
                                case "国1":
                                    vehicleStager = "A";
                                    break;
                                case "国2":
                                    vehicleStager = "B";
                                    break;
                                case "国3":
                                    vehicleStager = "C";
                                    break;
                                case "国4":
                                    vehicleStager = "D";
                                    break;
                                case "国5":
                                    vehicleStager = "E";
                                    break;
                                case "国6":
                                    vehicleStager = "F";
                                    break;
                                case "国五燃气":
                                    vehicleStager = "G";
                                    break;
                                case "国六燃气":
                                    vehicleStager = "H";
                                    break;
                                case "电动":
                                    vehicleStager = "X";
                                    break;
                                default:
                                    vehicleStager = "A";
                                    break;
                            }
                            uploadVehicleAccessRecordRequest.vehicleStage = vehicleStager;//A:国标第一阶段. B:国标第二阶段. C:国标第三阶段. D:国标第四阶段. E:国标第五阶段.F:国标第六阶段.G:国五燃气.H:国六燃气.X:电动车.Y:其它.默认A
                            uploadVehicleAccessRecordRequest.vehicleType = "1";//1：危险品车2：重型柴油车
                            // For exits, associatedNo points at the entry record: token "T" and
                            // inParkID 57 give "T57".
                            uploadVehicleAccessRecordRequest.associatedNo = middleConfig.SysUpload11_Token + inParkID;//关联记录单号，在入场记录为空、在出场记录填入场记录单号“TOKEN编码+入场记录单号”
                            uploadVehicleAccessRecordRequest.accessType = 2;//1：入场记录2：出场记录
                            // Same eight-hour shift and MinValue guard as for entry times; an
                            // unparsed OutParkTime stays DateTime.MinValue and is sent unshifted.
                            uploadVehicleAccessRecordRequest.accessTime = OutParkTime >= DateTime.MinValue.AddHours(8) ? OutParkTime.AddHours(-8) : OutParkTime;
                            uploadVehicleAccessRecordRequest.accessImageUrl = innerList.Rows[i]["OutParkControlImageName"].ToString();//图片上传
                            uploadVehicleAccessRecordRequest.accessVideoUrl = "";//视频上传
                            uploadVehicleAccessRecordRequest.emergencyLevel = middleConfig.SysUpload11_EmergencyLevel;
                            uploadVehicleAccessRecordRequest.forcePass = 2;//强制通行2：正常允许通行  1：强制通行（管控等级为“0”不允许强制通行
                            int commandId = 0;
                            // Prefix "2" marks an exit record: id 88 gives commandId 288.
                            // ReceiveBytes sends every prefix other than "1" to the exit-record
                            // table.
                            int.TryParse("2" + id, out commandId);
                            proto.MyProto.Command command = new proto.MyProto.Command()
                            {
                                commandId = commandId,
                                commandName = proto.MyProto.CommandNames.UploadVehicleAccessRecordRequest,
                                uploadVehicleAccessRecordRequest = uploadVehicleAccessRecordRequest
                            };
                            Log.Debug("发送服务端数据  上传出场记录: " + JsonConvert.SerializeObject(uploadVehicleAccessRecordRequest));
                            Byte[] cmdBytes = proto.ProtoBufHelper.Serializeby<proto.MyProto.Command>(command);
                            SocketClient_11.SendMsg(cmdBytes, 0);
                        }
                        DateUtil.Delay(200);
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// 车辆信息上传
        /// </summary>
        static readonly Object vehicleRequestLock = new Object();
        /// <summary>
        /// Uploads up to five vehicle entries per call from V_Park_PlateList, newest createTime
        /// first, adding detail fields and document images from Sys_Park_Plate_Parameter when a
        /// parameter row exists. Rows are tagged only by ReceiveBytes after a success response, so
        /// unacknowledged vehicles are resent on later calls.
        /// </summary>
        public static void UploadVehicleRequest()
        {
            // Separate from accessRecordLock, so a vehicle upload and an access-record upload can
            // run at the same time.
            lock (vehicleRequestLock)
            {
                DataTable innerList = null;
                try
                {
                    // Same untagged-row selection as the access records; a query exception is
                    // logged and leaves innerList null, so nothing is sent.
                    innerList = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_PlateList where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY createTime DESC");

                }
                catch (Exception ex)
                {
                    Log.Debug("查询车辆信息异常: " + ex.Message);
                }
                if (innerList != null && innerList.Rows.Count > 0)
                {
                    for (int i = 0; i < innerList.Rows.Count; i++)
                    {
                        long personId = 0;
                        long.TryParse(innerList.Rows[i]["personId"].ToString(), out personId);
                        int plate_upload_yun = 0;
                        int.TryParse(innerList.Rows[i]["plate_upload_yun"].ToString(), out plate_upload_yun);
                        long plateId = 0;
                        long.TryParse(innerList.Rows[i]["plateId"].ToString(), out plateId);
                        // The plate id keys both this parameter lookup and the commandId below; an
                        // unparsable plateId becomes 0.
                        DataTable ConfigInfo = DBHelper.ExecuteDataTable(@"select * from Sys_Park_Plate_Parameter where  plateId=" + plateId);
                        proto.MyProto.UploadVehicleRequest uploadVehicleRequest = new proto.MyProto.UploadVehicleRequest();
                        uploadVehicleRequest.vehicleId = plateId.ToString();
                        uploadVehicleRequest.vehiclePlate = innerList.Rows[i]["plateNumber"].ToString();
                        uploadVehicleRequest.Belong = innerList.Rows[i]["pName"].ToString();
                        uploadVehicleRequest.Phone = innerList.Rows[i]["pPhone"].ToString();
                        uploadVehicleRequest.vehicleType = innerList.Rows[i]["plateTypeStr"].ToString();
                        Byte[] bt1 = null;//"行驶证主住页（必传）
                        Byte[] bt2 = null;//危险品运输车辆备案表（必传）
                        Byte[] bt3 = null;//发动机铭牌（选传）
                        // Without a parameter row only the id, plate, owner name, phone and type
                        // are sent, and all three image arrays stay null.
                        if (ConfigInfo != null && ConfigInfo.Rows.Count > 0)
                        {
                            uploadVehicleRequest.Vin = ConfigInfo.Rows[0]["carVinNum"].ToString();//车辆识别代号（VIN）
                            uploadVehicleRequest.fuelType = ConfigInfo.Rows[0]["fuelType"].ToString();//燃料种类
                            // registerDate is set only when the text parses to a date later than
                            // DateTime.MinValue; otherwise the field keeps whatever default the
                            // message type gives it.
                            if (!string.IsNullOrEmpty(ConfigInfo.Rows[0]["registeredTime"].ToString()))
                            {
                                DateTime registeredTime;
                                DateTime.TryParse(ConfigInfo.Rows[0]["registeredTime"].ToString(), out registeredTime);
                                if (registeredTime > DateTime.MinValue)
                                {
                                    uploadVehicleRequest.registerDate = registeredTime;//登记日期
                                }
                            }
                            string vehicleStager = "";
                            // Same stage-letter mapping as for access records, read here from the
                            // plate's own parameter row.
                            switch (ConfigInfo.Rows[0]["paiFangDuan"].ToString())
                            {
                                case "国0":
                                    vehicleStager = "A";
                                    break;
                                case "国1":
                                    vehicleStager = "A";
                                    break;
                                case "国2":
                                    vehicleStager = "B";
                                    break;
                                case "国3":
                                    vehicleStager = "C";
                                    break;
                                case "国4":
                                    vehicleStager = "D";
                                    break;
                                case "国5":
                                    vehicleStager = "E";
                                    break;
                                case "国6":
                                    vehicleStager = "F";
                                    break;
                                case "国五燃气":
                                    vehicleStager = "G";
                                    break;
                                case "国六燃气":
                                    vehicleStager = "H";
                                    break;
                                case "电动":
                                    vehicleStager = "X";
                                    break;
                                default:
                                    vehicleStager = "A";
                                    break;
                            }
                            uploadVehicleRequest.Stage = vehicleStager;//A:国标第一阶段. B:国标第二阶段. C:国标第三阶段. D:国标第四阶段. E:国标第五阶段.F:国标第六阶段.G:国五燃气.H:国六燃气.X:电动车.Y:其它.默认A
                            uploadVehicleRequest.approvedMass = ConfigInfo.Rows[0]["yunShuLiang"].ToString();//车辆核定质量（吨）
                            uploadVehicleRequest.engineSn = ConfigInfo.Rows[0]["engineNum"].ToString();//发动机编号
                            uploadVehicleRequest.epNum = ConfigInfo.Rows[0]["greenNum"].ToString();//环保信息公开编号
                            uploadVehicleRequest.innerTruck = 1;//厂内是否有车1：是(默认)2：否
                            // Image paths are the configured ParkImgUrl followed by the stored
                            // file name.
                            string path1 = Park_common.config.ParkConfig.ParkImgUrl + ConfigInfo.Rows[0]["driverCardImage"].ToString();//车辆证照"                    
                            // Each image is loaded through ImageUtil with 200 as the size
                            // argument; a null or empty result leaves that document field unset.
                            bt1 = ImageUtil.GetThumImageToBase64_LimitSize2(path1, 200);//检查图片
                            if (bt1 != null && bt1.Length > 0)
                            {
                                // Until the JSON log line is built, each image field holds only
                                // the first byte of its data, which keeps the logged JSON short.
                                uploadVehicleRequest.truckCerMp = new byte[] { bt1[0] };
                            }
                            string path2 = Park_common.config.ParkConfig.ParkImgUrl + ConfigInfo.Rows[0]["driverCardImage2"].ToString();//危险物品运输证
                            bt2 = ImageUtil.GetThumImageToBase64_LimitSize2(path2, 200);//检查图片
                            if (bt2 != null && bt2.Length > 0)
                            {
                                uploadVehicleRequest.truckHbPage = new byte[] { bt2[0] };
                            }
                            string path3 = Park_common.config.ParkConfig.ParkImgUrl + ConfigInfo.Rows[0]["engineImgUrl"].ToString();//危险物品车辆通行证
                            bt3 = ImageUtil.GetThumImageToBase64_LimitSize2(path3, 200);//检查图片
                            if (bt3 != null && bt3.Length > 0)
                            {
                                uploadVehicleRequest.truckCerSp = new byte[] { bt3[0] };
                            }
                        }
                        // The JSON for the log is taken at this point, before the full image
                        // arrays are put back.
                        String json = JsonConvert.SerializeObject(uploadVehicleRequest);
                        // Restores the full image arrays (or null) so the protobuf command carries
                        // the complete data.
                        uploadVehicleRequest.truckCerMp = bt1;
                        uploadVehicleRequest.truckHbPage = bt2;
                        uploadVehicleRequest.truckCerSp = bt3;
                        int commandId = 0;
                        // Prefix "3" marks a vehicle upload: plateId 42 gives 342, and
                        // ReceiveBytes tags Sys_Park_Plate row 42 when the reply succeeds. A
                        // joined value beyond int range leaves commandId 0.
                        int.TryParse("3" + plateId, out commandId);
                        proto.MyProto.Command command = new proto.MyProto.Command()
                        {
                            commandId = commandId,
                            commandName = proto.MyProto.CommandNames.UploadVehicleRequest,
                            uploadVehicleRequest = uploadVehicleRequest
                        };
                        Log.Debug("发送服务端数据  上传车辆信息: " + json);
                        Byte[] cmdBytes = proto.ProtoBufHelper.Serializeby<proto.MyProto.Command>(command);
                        SocketClient_11.SendMsg(cmdBytes, 0);
                        // Pauses 300 ms between vehicles, longer than the 200 ms used between
                        // access records.
                        DateUtil.Delay(300);
                    }
                }
            }
        }
        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="buff"></param>
        public static void ReceiveBytes(byte[] buff)
        {
            // Treats the first four bytes as the length prefix and deserializes the rest; buff
            // must hold at least four bytes, because a shorter one gives a negative array size and
            // throws before the try block.
            byte[] bodyBytes = new byte[buff.Length - 4];//Byte数组需要去除前4个字节的包长度
            Array.Copy(buff, 4, bodyBytes, 0, bodyBytes.Length);
            proto.MyProto.Command command = null;
            try
            {
                // A failed deserialization is logged and leaves command null, so the message is
                // dropped.
                command = proto.ProtoBufHelper.DeSerialize<proto.MyProto.Command>(bodyBytes);
            }
            catch (Exception ex)
            {
                Log.Debug("解析服务端数据异常: " + ex.Message);
            }
            // Dispatch is on commandName; commandId only matters for the two upload responses,
            // where its digits identify the table and the row.
            if (command != null)
            {
                bool uploadResult = false;
                switch (command.commandName)
                {
                    case proto.MyProto.CommandNames.TimeSyncResponse:
                        Log.Debug("解析服务端数据  下发同步时间响应:" + JsonConvert.SerializeObject(command.timeSyncResponse));
                        // The clock is changed only when the response exists, reports Code 1 and
                        // carries a time.
                        if (command.timeSyncResponse != null && command.timeSyncResponse.Code == 1 && command.timeSyncResponse.Time != null)
                        {
                            try
                            {
                                // The time value is turned to text, parsed, converted to local
                                // time and reformatted as "yyyy-MM-dd HH:mm:ss" before being
                                // passed on; any parse failure is caught and logged.
                                DateTime serverTime = DateTime.Parse(command.timeSyncResponse.Time.ToString()).ToLocalTime();
                                string time = serverTime.ToString("yyyy-MM-dd HH:mm:ss");
                                Log.Debug("时间解析为：" + time);
                                // The formatted local time string is handed to
                                // ComputerDate.SetLocalTimeByStr.
                                ComputerDate.SetLocalTimeByStr(time);
                                Log.Debug("时间同步成功：" + time);
                            }
                            catch (Exception ex)
                            {
                                Log.Debug("时间同步异常：" + ex.Message);
                            }
                        }
                        break;
                    case proto.MyProto.CommandNames.KeepAliveResponse:
                        Log.Debug("解析服务端数据  上传心跳响应: " + "成功");
                        break;
                    case proto.MyProto.CommandNames.UploadVehicleAccessRecordResponse://入场出场接口响应
                        Log.Debug("解析服务端数据  上传进出记录响应: " + JsonConvert.SerializeObject(command.uploadVehicleAccessRecordResponse));
                        // Code 1 means success and 0 failure; only a success can lead to tagging a
                        // row.
                        if (command.uploadVehicleAccessRecordResponse != null && command.uploadVehicleAccessRecordResponse.Code == 1)///1成功  0失败
                        {
                            // The counter object is created lazily because it may not exist before
                            // the first response arrives.
                            if (Form_Main.uploadResult.result_11 == null)
                            {
                                Form_Main.uploadResult.result_11 = new other.result.Result_Count();
                            }
                            // A single-digit commandId cannot hold both a prefix and a row id, so
                            // no row is tagged and the response counts as a failure.
                            if (command.commandId.ToString().Length > 1)
                            {
                                var line = 0;
                                // This local index is the leading digit of the commandId; the tag
                                // string is taken from the class field Upload_11.index, because
                                // the local name hides it.
                                var index = command.commandId.ToString().Substring(0, 1);
                                // "1" selects the entry-record table, and the remaining digits are
                                // the row id: 157 updates InParkRecords row 57.
                                if ("1".Equals(index))
                                {
                                    line = DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + Upload_11.index + "' where id=" + command.commandId.ToString().Substring(1));
                                    if (line > 0)
                                    {
                                        uploadResult = true;
                                    }
                                }
                                else
                                {
                                    // Any other leading digit goes to the exit-record table: 288
                                    // updates OutParkRecords row 88.
                                    line = DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + Upload_11.index + "' where id=" + command.commandId.ToString().Substring(1));
                                    if (line > 0)
                                    {
                                        uploadResult = true;
                                    }
                                }
                            }
                        }

                        // Counts a success only when the update touched a row; a failure response,
                        // a one-digit id or an update that matched no row all add to FailCount.
                        if (uploadResult)
                        {
                            Form_Main.uploadResult.result_11.SuccessCount++;
                        }
                        else
                        {
                            // If the response is null or its Code is not 1, result_11 may still be
                            // null at this point, so it is created here when needed.
                            if (Form_Main.uploadResult.result_11 == null)
                            {
                                Form_Main.uploadResult.result_11 = new other.result.Result_Count();
                            }
                            Form_Main.uploadResult.result_11.FailCount++;
                        }
                        break;
                    case proto.MyProto.CommandNames.IssueEmergencyManagementRequest://管控等级下发
                        Log.Debug("解析服务端数据  下发管控信息: " + JsonConvert.SerializeObject(command.issueEmergencyManagementRequest));
                        // Only the payload's presence is checked here; its level is taken as sent.
                        if (command.issueEmergencyManagementRequest != null)
                        {
                            // The new level takes effect in memory at once, so later access-record
                            // uploads carry it in emergencyLevel.
                            middleConfig.SysUpload11_EmergencyLevel = command.issueEmergencyManagementRequest.emergencyLevel;
                            // Persists the level to Config.ini in the startup folder under section
                            // ParkMiddle; when the file does not exist, the level is kept only in
                            // memory.
                            var iniFile = new IniFiles(System.Windows.Forms.Application.StartupPath + "\\Config.ini");
                            if (iniFile != null && iniFile.ExistINIFile())
                            {
                                iniFile.IniWriteValue("ParkMiddle", "SysUpload11_EmergencyLevel", middleConfig.SysUpload11_EmergencyLevel + "");
                            }
                        }
                        break;
                    case proto.MyProto.CommandNames.UploadVehicleResponse://车辆信息接口响应
                        Log.Debug("解析服务端数据  上传车辆信息响应: " + JsonConvert.SerializeObject(command.uploadVehicleResponse));
                        // Same success rule as for access records: a Code of 1 together with a
                        // commandId long enough to hold a prefix and a row id.
                        if (command.uploadVehicleResponse != null && command.uploadVehicleResponse.Code == 1)///1成功  0失败
                        {
                            if (Form_Main.uploadResult.result_11 == null)
                            {
                                Form_Main.uploadResult.result_11 = new other.result.Result_Count();
                            }
                            if (command.commandId.ToString().Length > 1)
                            {
                                var line = 0;
                                var index = command.commandId.ToString().Substring(0, 1);
                                // Only prefix "3", set by UploadVehicleRequest, is accepted; any
                                // other prefix leaves uploadResult false and counts as a failure.
                                if ("3".Equals(index))
                                {
                                    // Tags Sys_Park_Plate by id using the digits after the prefix,
                                    // which are the plateId used when sending: commandId 342
                                    // updates row 42.
                                    line = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_third=ISNULL(upload_third,'')+'" + Upload_11.index + "' where id=" + command.commandId.ToString().Substring(1));
                                    if (line > 0)
                                    {
                                        uploadResult = true;
                                    }
                                }
                            }
                        }

                        // Same counting as for access records, sharing the same result_11 success
                        // and failure counters.
                        if (uploadResult)
                        {
                            Form_Main.uploadResult.result_11.SuccessCount++;
                        }
                        else
                        {
                            if (Form_Main.uploadResult.result_11 == null)
                            {
                                Form_Main.uploadResult.result_11 = new other.result.Result_Count();
                            }
                            Form_Main.uploadResult.result_11.FailCount++;
                        }
                        break;
                    case proto.MyProto.CommandNames.AuthenticationResponse:
                        Log.Debug("解析服务端数据  认证接口响应: " + JsonConvert.SerializeObject(command.authenticationResponse));
                        // The flag is only ever set to true here; a failed authentication does not
                        // clear it.
                        if (command.authenticationResponse != null&&command.authenticationResponse.Code==1)
                        {
                            middleConfig.SysUpload11_AuthFlag = true;
                        }
                        break;
                    // Unrecognized command names are only logged.
                    default:
                        Log.Debug("解析服务端数据  未知接口: " + JsonConvert.SerializeObject(command.commandName));
                        break;
                }
            }
        }
        /// <summary>
        /// commmandid 区分
        /// </summary>
        private enum COMMANDID : int
        {
            /// <summary>
            /// Only AuthenticationRequest, TimeSyncRequest and KeepAliveRequest are read by the
            /// senders above; access and vehicle uploads build their commandId from a prefix digit
            /// and the row id instead.
            /// </summary>
            AuthenticationRequest = 1,
            TimeSyncRequest = 1,
            KeepAliveRequest = 2,
            UploadVehicleAccessRecordRequest = 3
        }
    }
}
