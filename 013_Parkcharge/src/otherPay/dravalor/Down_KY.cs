/*
 * Splits raw text pushed by the remote parking platform into top-level JSON objects and routes
 * each one by its "service" field to a handler. The request handlers (fee query, payment result,
 * plate-less entry, remote gate opening, discount ticket) first check that parkId equals
 * DravaLorInfo.parkNumber. They then work with local billing data, Form_Main.controlList, the
 * database and connected socket clients, and reply with a dictionary signed by Sign_KY.CreateSign
 * and sent through SocketClient_KY.SendMsg. The acknowledgement handlers (gate sync, key check,
 * car in/out uploads) send nothing back; on a "200" result they update upload state or start a
 * gate upload. A gate number is looked up among local controls whose camera state is not 3, and
 * then in the V_Park_Control view, where a match is handled by broadcasting to socket clients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.quartz.netPay;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using Park_common.unit;
using Park_common.otherPay.dravalor.entity;
using Park_charge_dao.plate;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;

namespace Park_charge.otherPay.dravalor
{
  public class Down_KY
  {
    /// <summary>
    /// 处理服务端发来的消息
    /// </summary>
    public static void ReceiveAll(string strReceiveData)
    {
      // Holds the most recently extracted object text, which is used only for logging and
      // dispatch.
      string message = "";
      // Empty text or a literal null, in either case, is ignored and produces no reply.
      if (!"".Equals(strReceiveData) && !"null".Equals(strReceiveData) && !"NULL".Equals(strReceiveData))
      {
        // Line breaks are removed before brace matching, so a frame that arrives split across
        // lines is handled as one string.
        strReceiveData = strReceiveData.Replace("\r", "");
        strReceiveData = strReceiveData.Replace("\n", "");
        int start = strReceiveData.IndexOf("{");
        int end = strReceiveData.IndexOf("}");
        // Drops leading text up to and including each '}' that comes before the first '{'. For
        // example, "a}}{...}" loses "a}" on the first pass and "}" on the second, which leaves '{'
        // at position 0.
        while (start >= 0 && end >= 0 && start > end)
        {
          //去除前面无法解析的字符串
          strReceiveData = strReceiveData.Substring(end + 1);
          start = strReceiveData.IndexOf("{");
          end = strReceiveData.IndexOf("}");
        }
        // Parsing starts only when the remaining text has an opening brace before a closing one.
        if (strReceiveData.Length > 0 && start >= 0 && end >= 0 && start < end)
        {
          // Brace depth counter: it goes up on '{' and down on '}', and reaching 0 marks the end
          // of one complete top-level object.
          int index = 0;
          for (int i = 0; i < strReceiveData.Length; i++)
          {
            char c = strReceiveData[i];
            if ("{"[0] == c)
            {
              index++;
            }
            else if ("}"[0] == c)
            {
              index--;
              if (index == 0)
              {
                // Takes the text from start through the closing brace at i. For
                // "{"a":{"b":1}}{"c":2}" the depth runs 1,2,1,0 and reaches 0 at i=12, which gives
                // Substring(0,13). The second object then yields Substring(13,7).
                message = strReceiveData.Substring(start, i + 1 - start);
                //日志
                logs.NetWorkLog.Save("解析服务端数据  " + message);
                // Each complete object is dispatched synchronously, in arrival order, before
                // scanning continues. Text after the last balanced object is not used.
                ReceiveAll2(message);
                // The next object is taken to begin right after this closing brace.
                start = i + 1;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// 解析服务端发来数据的json字符串
    /// </summary>
    /// <param name="message"></param>
    public static void ReceiveAll2(string message)
    {
      JObject jsonObject = null;
      try
      {
        // DeserializeObject returns a JToken. The cast to JObject throws for a top-level array,
        // and that exception lands in the catch below.
        jsonObject =
              (JObject)JsonConvert.DeserializeObject(message);
        if (jsonObject != null)
        {
          // A missing "service" key makes GetValue return null and ToString throw, so the object
          // is logged as an exception. A service name matching no case is silently ignored.
          string service = jsonObject.GetValue("service").ToString();
          switch (service)
          {
            case "getPayFee":
              GetPayFee(jsonObject);
              break;
            case "paymentResult":
              PaymentResult(jsonObject);
              break;
            case "noLicenceCarIn":
              NoLicenceCarIn(jsonObject);
              break;
            case "remoteOpen":
              RemoteOpen(jsonObject);
              break;
            case "discountTicket":
              DiscountTicket(jsonObject);
              break;
            case "uploadCarOut":
              ReceiveUploadCarOut(jsonObject);
              break;
            case "uploadCarIn":
              ReceiveUploadCarIn(jsonObject);
              break;
            case "uploadGate":
              ReceiveGate(jsonObject);
              break;
            case "checkKey":
              ReceiveCheckKey(jsonObject);
              break;
          }
        }
      }
      catch (Exception ex)
      {
        // Exceptions that escape a handler end up here too, and in that case no reply is sent to
        // the platform.
        logs.NetWorkLog.Save("解析服务端数据异常：" + ex.Message + "|json=" + message);
      }

    }


    #region 获取车辆出场金额
    /// <summary>
    /// 获取车辆出场金额
    /// </summary>
    /// <param name="json"></param>
    private static void GetPayFee(JObject json)
    {
      // parkId and payScene are read without a ContainsKey check. If either is missing, the
      // NullReferenceException is caught in ReceiveAll2 and no reply goes out.
      string _parkId = json.GetValue("parkId").ToString();
      int payScene = 0;
      // A value that cannot be parsed leaves payScene at 0, which takes the plate-based branch
      // below, not the gate-based one.
      int.TryParse(json.GetValue("payScene").ToString(), out payScene);//1扫码支付  2免费 3现金支付

      string carNumber = "";
      if (json.ContainsKey("carNumber"))
      {
        carNumber = json.GetValue("carNumber").ToString();
      }
      string userId = "";
      if (json.ContainsKey("userId"))
      {
        userId = json.GetValue("userId").ToString();
      }
      // The gate id is kept only for scenes 1 and 2. Otherwise "0" is echoed back in the reply.
      string gateId = "0";
      if (payScene == 1 || payScene == 2)
      {
        //拿出通道编号
        if (json.ContainsKey("gateId"))
        {
          gateId = json.GetValue("gateId").ToString();
        }
      }
      // A plate containing 无 that comes with a userId is forced to scene 2. Even when the platform
      // sent scene 1, it is billed by plate rather than by gate.
      if (!string.IsNullOrEmpty(carNumber) && carNumber.Contains("无") && !string.IsNullOrEmpty(userId))
      {
        payScene = 2;
      }



      // Failure is the default; only a successful billing lookup changes the code to 200.
      string _msg = "操作失败";
      int resultCode = 500;
      // Every reply key is added up front with empty or zero values, so failure replies carry the
      // same fields. Success paths overwrite values through the indexer, because a second Add with
      // the same key would throw.
      Dictionary<string, object> bodydic = new Dictionary<string, object>();
      bodydic.Add("service", "getPayFee");//接口类型服务名

      bodydic.Add("parkId", DravaLorInfo.parkNumber);//停车场编号
      bodydic.Add("carNumber", "");//车牌号码
      bodydic.Add("isMonth", 0);//0临时车 1包月车
      bodydic.Add("inImg", "");//进场图片
      bodydic.Add("inTime", "");//进场时间
      bodydic.Add("parkTime", 0);//停车时长
      bodydic.Add("paid", "");//已付金额
      bodydic.Add("shouldPay", "");//应付金额
      bodydic.Add("actualPay", "");//实际支付
      bodydic.Add("discountAmount", "");//优惠金额
      bodydic.Add("freeOutTime", ParkConfig.prepayFreeTime);//预支付下场免费时间（分钟）
      bodydic.Add("gateId",gateId);//支付场景扫码支付和免费时通道编号
      // Request serial number is the local time to the millisecond, 17 digits.
      bodydic.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));//请求流水号
      if (!DravaLorInfo.parkNumber.Equals(_parkId))
      {
        // A mismatched park id skips all billing, and the reply names the local park number.
        _msg = "停车场编号不匹配,本地停车场编号：" + DravaLorInfo.parkNumber;
      }
      else
      {
        ControlInfo ctrlInfo = new ControlInfo();
        // The lookup input is an exit-side control (cIOType 2) with a blue, inWay 1 plate. The
        // plate number is filled in by each branch below.
        ctrlInfo.cIOType = 2;

        PlateInfo plateInfo = new PlateInfo();
        plateInfo.VNumber = "";
        plateInfo.PlateColor = "蓝色";
        plateInfo.inWay = 1;
        ParkPlateInfo plateInfoInPark = null;

       if(payScene == 1)
        {
          //1扫码支付
          long _gateId = 0;
          // A gate id that is not numeric parses to 0 and is rejected with the "must be greater
          // than 0" message.
          long.TryParse(gateId, out _gateId);
          if (_gateId > 0)
          {
            int gateIndex = -1;
            // The first control with this gate number and camera state not 3 is used. Its list
            // index, not the gate number, keys InOutPlateList.
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
              if (Form_Main.controlList[i].cNumber == _gateId
                && Form_Main.controlList[i].cCameraState != 3)
              {
                gateIndex = i;
                break;
              }
            }
            if (gateIndex < 0)
            {
              //找不到尝试办卡通道查找
              if (myServer.ReceiveClientAllMsg.CLientPlateList.ContainsKey(_gateId))
              {
                plateInfoInPark = myServer.ReceiveClientAllMsg.CLientPlateList[_gateId];
                plateInfo.VNumber = plateInfoInPark.plateNumber;
                plateInfoInPark = ParkPlateDao.GetPlateInfo(ctrlInfo, plateInfo, "admin", true, false);
              }
              else
              {
                _msg = "此通道现在没有车辆出场";
              }
            }
            else
            {
              // If no plate is held for this control index, the request fails with "no car exiting
              // at this gate".
              if (!Form_Main.InOutPlateList.ContainsKey(gateIndex))
              {
                _msg = "此通道现在没有车辆出场";
              }
              else
              {
                plateInfoInPark = Form_Main.InOutPlateList[gateIndex];
              }
            }


            // Even a found plate counts only if an in-park record row with its inParkId still
            // exists. Otherwise the car is treated as not exiting.
            if (plateInfoInPark == null
              || DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id="
              + plateInfoInPark.inParkId) <= 0)
            {
              _msg = "此通道现在没有车辆出场";
            }
            else
            {
              // Only the billing-success and free-vehicle messages count as billable. Any other
              // billMsg is returned as the reply message with code 500.
              if (plateInfoInPark != null
                  && ("计费成功".Equals(plateInfoInPark.billMsg) || "免费车辆".Equals(plateInfoInPark.billMsg)))
              {
                bodydic["carNumber"] = plateInfoInPark.plateNumber;//车牌号码
                bodydic["isMonth"] = plateInfoInPark.authType > 0 ? 1 : 0;//0临时车 1包月车
                // Only the file name after the last backslash is sent. With no backslash,
                // LastIndexOf gives -1, the start becomes 0, and the whole name is kept.
                bodydic["inImg"] = plateInfoInPark.InParkControlImageName.Substring(plateInfoInPark.InParkControlImageName.LastIndexOf("\\") + 1);
                bodydic["inTime"] = plateInfoInPark.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                bodydic["parkTime"] = plateInfoInPark.parkHourMinutes;
                bodydic["paid"] = plateInfoInPark.prePayMoney > 0 ? Math.Round(plateInfoInPark.prePayMoney, 2) : 0;
                bodydic["shouldPay"] = plateInfoInPark.nowPayMoney > 0 ? Math.Round(plateInfoInPark.nowPayMoney, 2) : 0;
                // Amount still due is received minus prepaid minus discount, floored at 0. For
                // example, 20 − 5 − 3 gives 12, while 10 − 10 − 3 gives −3 and is reported as 0.
                decimal actual = Math.Round(plateInfoInPark.receiveMoney - plateInfoInPark.prePayMoney - plateInfoInPark.freeMoney,2);
                bodydic["actualPay"] = actual > 0 ? actual : 0;
                bodydic["discountAmount"] = plateInfoInPark.freeMoney > 0 ? Math.Round(plateInfoInPark.freeMoney, 2) : 0;
                resultCode = 200;
                _msg = "成功";
              }
              else
              {
                _msg = plateInfoInPark == null ? "计费失败请检查收费标准" : plateInfoInPark.billMsg;
              }
            }
          }
          else
          {
            _msg = "通道编号必须大于0";
          }

        }
        else
        {
          //2免费停车券 3现金支付
          plateInfo.VNumber = carNumber;
          // Scenes other than 1 (free, cash, or an unparsed 0) bill the car directly by the plate
          // number sent by the platform.
          plateInfoInPark = ParkPlateDao.GetPlateInfo(ctrlInfo, plateInfo, "admin", true);


          if (plateInfoInPark != null
            && ("计费成功".Equals(plateInfoInPark.billMsg) || "免费车辆".Equals(plateInfoInPark.billMsg)))
          {
            bodydic["carNumber"] = plateInfoInPark.plateNumber;//车牌号码
            bodydic["isMonth"] = plateInfoInPark.authType > 0 ? 1 : 0;//0临时车 1包月车
            bodydic["inImg"] = plateInfoInPark.InParkControlImageName.Substring(plateInfoInPark.InParkControlImageName.LastIndexOf("\\") + 1);
            bodydic["inTime"] = plateInfoInPark.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            bodydic["parkTime"] = plateInfoInPark.parkHourMinutes;
            bodydic["paid"] = plateInfoInPark.prePayMoney > 0 ? Math.Round(plateInfoInPark.prePayMoney, 2) : 0;
            bodydic["shouldPay"] = plateInfoInPark.nowPayMoney > 0 ? Math.Round(plateInfoInPark.nowPayMoney, 2) : 0;
            decimal actual = Math.Round(plateInfoInPark.receiveMoney - plateInfoInPark.prePayMoney - plateInfoInPark.freeMoney,2);
            bodydic["actualPay"] = actual > 0 ? actual : 0;
            bodydic["discountAmount"] = plateInfoInPark.freeMoney > 0 ? Math.Round(plateInfoInPark.freeMoney, 2) : 0;
            resultCode = 200;
            _msg = "成功";
          }
          else
          {
            // A null billing result and a non-billable message both leave the code at 500.
            _msg = plateInfoInPark == null ? "计费失败请检查收费标准" : plateInfoInPark.billMsg;
          }
        }
      }
      //返回数据
      string returnData = "";
      string returnSign = "";
      // resultCode and message are added before signing, so they are part of the signed
      // dictionary. The sign entry is added only afterwards, so it is not an input to its own
      // value.
      bodydic.Add("resultCode", resultCode);
      bodydic.Add("message", _msg);

      //签名
      returnSign = Sign_KY.CreateSign(bodydic, DravaLorInfo.secretKey);
      //加入签名
      bodydic.Add("sign", returnSign);

      returnData = JsonConvert.SerializeObject(bodydic);
      // The reply is sent together with its service name.
      SocketClient_KY.SendMsg(returnData, bodydic["service"].ToString());
    }
    #endregion

    #region 支付结果通知
    /// <summary>
    /// 支付结果通知
    /// </summary>
    private static void PaymentResult(JObject json)
    {
      // parkId, payScene and payAmount are read without a ContainsKey check, so a missing one
      // aborts the handler with no reply.
      string _parkId = json.GetValue("parkId").ToString();
      string recordId = "";//入场记录号
      if (json.ContainsKey("recordId"))
      {
        recordId = json.GetValue("recordId").ToString();
      }
      string localOrderNo = "";
      if (json.ContainsKey("localOrderNo"))
      {
        localOrderNo = json.GetValue("localOrderNo").ToString();
      }
      string tradeNo = "";//平台交易流水号
      if (json.ContainsKey("tradeNo"))
      {
        tradeNo = json.GetValue("tradeNo").ToString();
      }
      string cateplate = "";//车牌
      if (json.ContainsKey("carNumber"))
      {
        cateplate = json.GetValue("carNumber").ToString();
      }
      string gateId = "";//通道id
      if (json.ContainsKey("gateId"))
      {
        gateId = json.GetValue("gateId").ToString();
      }

      int payScene = 0;//支付场景  1扫码支付  3现金支付 4预支付码
      int.TryParse(json.GetValue("payScene").ToString(), out payScene);
      decimal money = 0;//支付金额
      // An amount that cannot be parsed leaves money at 0, and that 0 is still passed on to the
      // prepay save.
      decimal.TryParse(json.GetValue("payAmount").ToString(), out money);
      string payTime = "";//支付时间
      if (json.ContainsKey("payTime"))
      {
        payTime = json.GetValue("payTime").ToString();//支付时间
      }
      int payChannel = 0;//支付通道 1微信  2支付宝 3福佑卡 99未知
      if (json.ContainsKey("payChannel"))
      {
        int.TryParse(json.GetValue("payChannel").ToString(), out payChannel);
      }


      string _msg = "操作失败";
      int resultCode = 500;
      Dictionary<string, object> bodydic = new Dictionary<string, object>();
      bodydic.Add("service", "paymentResult");//接口类型服务名

      bodydic.Add("parkId", DravaLorInfo.parkNumber);//停车场编号
      bodydic.Add("tradeNo", tradeNo);//平台交易流水号
      bodydic.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));//请求流水号

      //预支付类型 1：线上扫码支付 2：指定车牌付款 3：线下平台预支付已付现金 4：预支付  5：免费券 6：线下平台预支付
      int prePayType = 0;
      // Maps the platform's pay scene to the local prepay type: 1→4, 3→6, 4→3, and anything else,
      // including an unparsed 0, →4.
      switch (payScene)
      {
        case 1:
          prePayType = 4;// 1已扫码支付 2：现金支付 3：线下支付  5：免费3小时 6：免费8小时 7：免费全天
          break;
        case 3:
          prePayType = 6;
          break;
        case 4:
          prePayType = 3;
          break;
        default:
          prePayType = 4;
          break;
      }
      PayMsg payMsg = new PayMsg();
      payMsg.PlateNumber = cateplate;
      payMsg.Money = money;
      payMsg.PrePayType = prePayType;
      // Enum.GetName returns null if the number is not a defined TPARK_PrePayType member.
      payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);

      if (!DravaLorInfo.parkNumber.Equals(_parkId))
      {
        _msg = "停车场编号不匹配,本地停车场编号：" + DravaLorInfo.parkNumber;
      }
      else
      {
        //给扫描通道发消息确认此车已离场
        bool isSendSysToScan = false;
        int gateIndex = -1;
        string userId = "";
        int scanNum = 0;
        // The gate path needs a gate id. The plate-less user id is then read from the in-park
        // record with this plate, with single quotes doubled so the plate stays inside the SQL
        // literal.
        if (!string.IsNullOrEmpty(gateId))
        {
          userId = DBHelper.ExecuteValue("select noLicenceUserId from Sys_Park_InParkRecords where plateNumber='" + cateplate.Replace("'", "''") + "'");
          long gateNo = 0;
          if (long.TryParse(gateId, out gateNo))
          {
            // scanNum counts configured controls with this gate number. A gate id that is not
            // numeric leaves it at 0.
            scanNum = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + gateNo);
          }
        }
        // Gate notification is considered only when the gate exists in configuration and the plate
        // has a plate-less user id.
        if (scanNum > 0 && !string.IsNullOrEmpty(userId))
        {
          for (int i = 0; i < Form_Main.controlList.Count; i++)
          {
            if (Form_Main.controlList[i].cNumber.ToString().Equals(gateId)
              && Form_Main.controlList[i].cCameraState != 3)
            {
              gateIndex = i; break;
            }
          }
          // A local gate is flagged only when it is an exit. A local entrance leaves the flag
          // false, so the prepay notification path below runs instead.
          if (gateIndex >= 0)
          {
            if (Form_Main.controlList[gateIndex].cIOType == (int)EnumUtil.TPARK_IOType.出口)
            {
              isSendSysToScan = true;
            }
          }
          else
          {
            // A configured but non-local gate is flagged only while at least one socket client is
            // connected.
            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
            {
              isSendSysToScan = true;
            }
          }
        }

        try
        {
          //预支付保存车辆
          ControlInfo ctrlInfo = new ControlInfo();
          ctrlInfo.cIOType = 2;

          PlateInfo plateInfo = new PlateInfo();
          plateInfo.VNumber = cateplate;
          plateInfo.PlateColor = "蓝色";
          plateInfo.inWay = 1;
          // The car is billed again before saving so that the prepayment attaches to its current
          // billing record.
          ParkPlateInfo plateInfoInPark = ParkPlateDao.GetPlateInfo(ctrlInfo, plateInfo, "admin", true);
          if (plateInfoInPark == null
              || !("计费成功".Equals(plateInfoInPark.billMsg) || "免费车辆".Equals(plateInfoInPark.billMsg)))
          {
            // Without a billable result nothing is saved and the reply keeps code 500.
            _msg = plateInfoInPark == null ? "计费失败" : plateInfoInPark.billMsg;
          }
          else
          {
            // Turns payChannel into display text for the saved record: 1, 2 and 3 have names, and
            // any other value is stored as unknown.
            string onlinePayTypeStr = "未知";
            switch (payChannel)
            {
              case 1:
                onlinePayTypeStr = "微信";
                break;
              case 2:
                onlinePayTypeStr = "支付宝";
                break;
              case 3:
                onlinePayTypeStr = "HB支付";
                break;
              default:
                onlinePayTypeStr = "未知";
                break;
            }
            // Saves the prepayment with the platform's local order number, amount, mapped type,
            // logged-in operator, trade number, pay time and channel text. Code 1 means success.
            ResultVO resultVO = ParkPlateDao.SavePrePayByPlate(plateInfoInPark, localOrderNo, money, prePayType, Form_Main.user.userName, tradeNo, payTime, onlinePayTypeStr);
            if (resultVO.Code != 1)
            {
              _msg = "数据库保存失败";
            }
            else
            {
              resultCode = 200;
              _msg = "成功";
            }
            // When flagged, the gate is notified whether or not the database save succeeded.
            if (isSendSysToScan)
            {
              if (gateIndex >= 0)
              {
                if (Form_Main.controlList[gateIndex].cIOType == (int)EnumUtil.TPARK_IOType.出口)
                {
                  //发给管理端消息
                  isSendSysToScan = true;
                  // The local exit gate is handed the plate, user id, control index and exit type
                  // through the delegate.
                  MyDelegate.onReceiveInOrOutPark?.Invoke(cateplate, userId, gateIndex, (int)EnumUtil.TPARK_IOType.出口);
                }
              }
              else
              {
                if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                {
                  //再通知通道进行抬闸处理
                  isSendSysToScan = true;
                  // Message type 4 with type "2" tells client-side gates about a paid exit.
                  // NoLicenceCarIn uses the same shape with type "1" for entry.
                  AllMsg allMsg_Client = new AllMsg();
                  allMsg_Client.Code = 1;
                  allMsg_Client.Message = "成功";
                  allMsg_Client.MsgType = 4;

                  Dictionary<string, string> bodydic_Client = new Dictionary<string, string>();
                  bodydic_Client.Add("carNumber", cateplate);
                  bodydic_Client.Add("userId", userId);
                  bodydic_Client.Add("gateId", gateId.ToString());
                  bodydic_Client.Add("type", "2");
                  allMsg_Client.Data = bodydic_Client;

                  //给所有客户端发送消息  定时发送 如果不连接 下次再次发送

                  SocketService.SendClientList(JsonConvert.SerializeObject(allMsg_Client));
                }
              }
            }
            else
            {
              // Without gate notification, the UI delegate and the client broadcast happen only
              // after a successful save.
              if (resultCode == 200)
              {
                //发余额结果变化消息
                payMsg.MsgType = (int)EnumUtil.TPARK_MsgType.预支付;
                payMsg.Code = resultCode;
                payMsg.Message = _msg;
                MyDelegate.onPayMsg?.Invoke(payMsg);

                //如果不是向扫描通道发送成功  发送给客户端信息
                if (resultCode == 200 && SocketService.clientList != null && SocketService.clientList.Count > 0)
                {
                  AllMsg alg = new AllMsg();
                  alg.Code = 1;
                  alg.Message = "成功";
                  alg.MsgType = (int)EnumUtil.TPARK_MsgType.预支付;
                  alg.Data = payMsg;
                  SocketService.SendClientList(JsonConvert.SerializeObject(alg));
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          // The exception is logged and the reply is still sent, carrying whatever code and
          // message were set before the throw.
          NetWorkLog.Save("支付结果处理异常：" + ex.Message);
        }
      }

      //返回数据
      string returnData = "";
      string returnSign = "";
      bodydic.Add("resultCode", resultCode);
      bodydic.Add("message", _msg);

      //签名
      returnSign = Sign_KY.CreateSign(bodydic, DravaLorInfo.secretKey);
      //加入签名
      bodydic.Add("sign", returnSign);
      returnData = JsonConvert.SerializeObject(bodydic);
      SocketClient_KY.SendMsg(returnData, bodydic["service"].ToString());
    }
    #endregion

    #region 无牌车入场通知
    /// <summary>
    /// 无牌车入场通知
    /// </summary>
    /// <param name="json"></param>
    private static void NoLicenceCarIn(JObject json)
    {
      string _parkId = json.GetValue("parkId").ToString();
      string noLicenceUserId = "";
      if (json.ContainsKey("checkCode"))
      {
        // The platform field checkCode is read under a different local name.
        noLicenceUserId = json.GetValue("checkCode").ToString();
      }
      string userId = "";
      if (json.ContainsKey("userId"))
      {
        userId = json.GetValue("userId").ToString();
      }
      string carNumber = "";
      if (json.ContainsKey("carNumber"))
      {
        carNumber = json.GetValue("carNumber").ToString();
      }
      long gateId = 0;
      // A missing or non-numeric gateId becomes 0, and that number is then matched like any other
      // gate number.
      long.TryParse(json.ContainsKey("gateId") ? json.GetValue("gateId").ToString() : "0", out gateId);//通道停车号cNumber

      int showCode = 0;
      int.TryParse(json.ContainsKey("showCode") ? json.GetValue("showCode").ToString() : "0", out showCode);

      string _msg = "操作失败";
      // This handler's failure code is 201, not the 500 used by the other handlers.
      int resultCode = 201;
      Dictionary<string, object> bodydic = new Dictionary<string, object>();
      bodydic.Add("service", "noLicenceCarIn");//接口类型服务名

      bodydic.Add("parkId", DravaLorInfo.parkNumber);//停车场编号
      bodydic.Add("carNumber", carNumber);//入场车牌
      bodydic.Add("inTime", "");//入场时间
      bodydic.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));//请求流水号

      if (!DravaLorInfo.parkNumber.Equals(_parkId))
      {
        _msg = "停车场编号不匹配,本地停车场编号：" + DravaLorInfo.parkNumber;
      }
      else
      {
        //先处理推入的字符
        string queryUser_id = @"SELECT id FROM Sys_Park_InParkRecords WHERE noLicenceUserId={0}";
        // Single quotes in the user id are doubled so it stays inside the SQL string literal.
        queryUser_id = string.Format(queryUser_id, "'" + userId.Replace("'", "''") + "'");
        // Any in-park record already holding this user id counts as a repeat entry.
        long inRecordId = DBHelper.ExecuteLongValue(queryUser_id);

        if (inRecordId > 0)
        {
          // A repeat entry keeps code 201 but returns the recorded entry time and plate instead of
          // the values the platform sent.
          _msg = "重复入场";
          bodydic["inTime"] = DBHelper.ExecuteValue("select InParkTime FROM Sys_Park_InParkRecords where id=" + inRecordId);
          bodydic["carNumber"] = DBHelper.ExecuteValue("select plateNumber FROM Sys_Park_InParkRecords where id=" + inRecordId);
        }
        else
        {
          int gateIndex = -1;
          for (int i = 0; i < Form_Main.controlList.Count; i++)
          {
            if (Form_Main.controlList[i].cNumber == gateId
              && Form_Main.controlList[i].cCameraState != 3)
            {
              gateIndex = i; break;
            }
          }
          if (gateIndex >= 0)
          {
            // A local gate must be an entrance. Any other I/O type is refused, and the gate number
            // is named in the message.
            if (Form_Main.controlList[gateIndex].cIOType != (int)EnumUtil.TPARK_IOType.入口)
            {
              _msg = "此通道编号" + gateId + "不是入场通道";
            }
            else
            {
              // The entry is handed to the local entrance gate with the plate, user id and control
              // index.
              MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, userId, gateIndex, (int)Park_common.unit.EnumUtil.TPARK_IOType.入口);
              resultCode = 200;
              _msg = "成功";
            }
          }
          else
          {
            // A gate not found locally but present in V_Park_Control is assumed to be served by
            // socket clients.
            int scanNum = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + gateId);
            if (scanNum > 0)
            {
              //先通知通道进行抬闸处理
              if (SocketService.clientList != null && SocketService.clientList.Count > 0)
              {
                AllMsg allMsg_Client = new AllMsg();
                allMsg_Client.Code = 1;
                allMsg_Client.Message = "成功";
                allMsg_Client.MsgType = 4;

                Dictionary<string, string> bodydic_Client = new Dictionary<string, string>();
                bodydic_Client.Add("carNumber", carNumber);
                bodydic_Client.Add("userId", userId);
                bodydic_Client.Add("gateId", gateId.ToString());
                bodydic_Client.Add("type", "1");
                allMsg_Client.Data = bodydic_Client;

                //给所有客户端发送消息  定时发送 如果不连接 下次再次发送
                SocketService.SendClientList(JsonConvert.SerializeObject(allMsg_Client));
              }
              // The reply is success even when no client was connected to receive the broadcast.
              resultCode = 200;
              _msg = "成功";
            }
            else
            {
              // A gate number found neither locally nor in configuration fails with code 201.
              _msg = "此通道编号" + gateId + "未找到";
            }
          }
        }
      }

      //返回数据
      string returnData = "";
      string returnSign = "";
      bodydic.Add("resultCode", resultCode);
      bodydic.Add("message", _msg);

      //签名
      returnSign = Sign_KY.CreateSign(bodydic, DravaLorInfo.secretKey);
      //加入签名
      bodydic.Add("sign", returnSign);

      returnData = JsonConvert.SerializeObject(bodydic);
      SocketClient_KY.SendMsg(returnData, bodydic["service"].ToString());
    }
    #endregion

    #region 远程开闸指令下发
    /// <summary>
    /// 远程开闸指令下发
    /// </summary>
    /// <param name="json"></param>
    private static void RemoteOpen(JObject json)
    {
      string _parkId = json.GetValue("parkId").ToString();
      long gateId = 0;
      // gateId and type are read without a ContainsKey check. Values that cannot be parsed become
      // 0.
      long.TryParse(json.GetValue("gateId").ToString(), out gateId);//通道停车号cNumber

      int type = 0;
      int.TryParse(json.GetValue("type").ToString(), out type);
      string _msg = "操作失败";
      int resultCode = 500;
      Dictionary<string, object> bodydic = new Dictionary<string, object>();
      bodydic.Add("service", "remoteOpen");//接口类型服务名

      bodydic.Add("parkId", DravaLorInfo.parkNumber);//停车场编号
      bodydic.Add("gateId", gateId);//通道编号
      bodydic.Add("gateName", "");//通道名称
      bodydic.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));//请求流水号
      if (!DravaLorInfo.parkNumber.Equals(_parkId))
      {
        _msg = "停车场编号不匹配,本地停车场编号：" + DravaLorInfo.parkNumber;
      }
      else
      {
        int gateIndex = -1;
        for (int i = 0; i < Form_Main.controlList.Count; i++)
        {
          if (Form_Main.controlList[i].cNumber == gateId
            && Form_Main.controlList[i].cCameraState != 3)
          {
            gateIndex = i; break;
          }
        }
        if (gateIndex >= 0)
        {
          // The gate name is filled in only for a local gate. Otherwise the reply keeps an empty
          // name.
          bodydic["gateName"] = Form_Main.controlList[gateIndex].cName;
          resultCode = 200;
          _msg = "成功";
          // type is passed through unchanged to the open handler, and to clients in the branch
          // below.
          MyDelegate.onReceiveRemoteOpen?.Invoke(gateIndex, type);
        }
        else
        {
          int scanNum = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + gateId);
          if (scanNum > 0)
          {

            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
            {
              AllMsg allMsg_Client = new AllMsg();
              allMsg_Client.Code = 1;
              allMsg_Client.Message = "成功";
              allMsg_Client.MsgType = 4;

              Dictionary<string, string> bodydic_Client = new Dictionary<string, string>();
              bodydic_Client.Add("gateId", gateId.ToString());
              bodydic_Client.Add("type", type.ToString());
              allMsg_Client.Data = bodydic_Client;

              //给所有客户端发送消息  定时发送 如果不连接 下次再次发送
              SocketService.SendClientList(JsonConvert.SerializeObject(allMsg_Client));
            }
            // Reported as success once the gate exists in configuration, whether or not any client
            // received the command.
            resultCode = 200;
            _msg = "成功";
          }
          else
          {
            // An unknown gate number keeps code 500.
            _msg = "此通道编号" + gateId + "未找到";
          }
        }
      }
      //返回数据
      string returnData = "";
      string returnSign = "";
      bodydic.Add("resultCode", resultCode);
      bodydic.Add("message", _msg);

      //签名
      returnSign = Sign_KY.CreateSign(bodydic, DravaLorInfo.secretKey);
      //加入签名
      bodydic.Add("sign", returnSign);

      returnData = JsonConvert.SerializeObject(bodydic);
      SocketClient_KY.SendMsg(returnData, bodydic["service"].ToString());
    }
    #endregion

    #region 通知优惠信息
    /// <summary>
    /// 通知优惠信息
    /// </summary>
    private static void DiscountTicket(JObject json)
    {
      string _parkId = json.GetValue("parkId").ToString();
      string recordId = "";//入场记录号
      if (json.ContainsKey("recordId"))
      {
        recordId = json.GetValue("recordId").ToString();
      }
      string cateplate = "";//车牌
      if (json.ContainsKey("carNumber"))
      {
        cateplate = json.GetValue("carNumber").ToString();
      }
      string ticketId = "";//优惠券编号
      if (json.ContainsKey("ticketId"))
      {
        ticketId = json.GetValue("ticketId").ToString();
      }
      string ticketReason = "";//优惠原因
      if (json.ContainsKey("ticketReason"))
      {
        ticketReason = json.GetValue("ticketReason").ToString();
      }
      string discountValue = "";//优惠面额
      if (json.ContainsKey("discountValue"))
      {
        discountValue = json.GetValue("discountValue").ToString();
      }
      string mchName = "";//优惠机构
      if (json.ContainsKey("mchName"))
      {
        mchName = json.GetValue("mchName").ToString();
      }
      int ticketType = 0;//优惠劵类型 1：免费三小时 2：免费8小时 3：免费全天 4以自定义
      // ticketType and limitTime are read without a ContainsKey check. Unparsed values become 0,
      // and ticketType 0 takes the default mapping.
      int.TryParse(json.GetValue("ticketType").ToString(), out ticketType);
      int limitTime = 0;//优惠有效天数
      int.TryParse(json.GetValue("limitTime").ToString(), out limitTime);

      string _msg = "操作失败";
      int resultCode = 500;

      int freeType = 0;
      // Maps the ticket type to the local free type: 1→5, 2→2, 3→1, and anything else →2.
      switch (ticketType)
      {
        case 1:
          freeType = 5;// 1已扫码支付 2：现金支付 3：线下支付  5：免费3小时 6：免费8小时 7：免费全天
          break;
        case 2:
          freeType = 2;
          break;
        case 3:
          freeType = 1;
          break;
        default:
          freeType = 2;
          break;
      }
      FreeMsg freeMsg = new FreeMsg();
      freeMsg.PlateNumber = cateplate;
      freeMsg.FreeType = freeType;
      // GetName gives null if freeType is not a defined TPARK_FreeType member.
      freeMsg.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), freeMsg.FreeType);
      // The discount value is kept as the raw string the platform sent.
      freeMsg.freeValue = discountValue;

      Dictionary<string, object> bodydic = new Dictionary<string, object>();
      bodydic.Add("service", "discountTicket");//接口类型服务名

      bodydic.Add("parkId", DravaLorInfo.parkNumber);//停车场编号
      bodydic.Add("recordId", recordId);//入场记录号
      bodydic.Add("ticketId", ticketId);//优惠券编号
      bodydic.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));//请求流水号
      if (!DravaLorInfo.parkNumber.Equals(_parkId))
      {
        _msg = "停车场编号不匹配,本地停车场编号：" + DravaLorInfo.parkNumber;
      }
      else
      {
        try
        {
          //保存数据库车辆
          ControlInfo ctrlInfo = new ControlInfo();
          ctrlInfo.cIOType = 2;

          PlateInfo plateInfo = new PlateInfo();
          plateInfo.VNumber = cateplate;
          plateInfo.PlateColor = "蓝色";
          plateInfo.inWay = 1;
          // The car must bill successfully before a discount is stored against it.
          ParkPlateInfo plateInfoInPark = ParkPlateDao.GetPlateInfo(ctrlInfo, plateInfo, "admin", true);
          if (plateInfoInPark == null
              || !("计费成功".Equals(plateInfoInPark.billMsg) || "免费车辆".Equals(plateInfoInPark.billMsg)))
          {
            _msg = plateInfoInPark == null ? "计费失败" : plateInfoInPark.billMsg;
          }
          else
          {
            // Stores the ticket id, merchant name, validity days, mapped free type, reason and
            // logged-in operator along with the discount value. Code 1 means success.
            ResultVO resultVO = ParkPlateDao.SaveFreeByPlate(plateInfoInPark, "", discountValue, ticketId, mchName, limitTime, freeType, ticketReason, Form_Main.user.userName);
            if (resultVO.Code != 1)
            {
              _msg = "保存失败";
            }
            else
            {
              resultCode = 200;
              _msg = "成功";
            }
            //发给管理端消息
            freeMsg.MsgType = 2;
            freeMsg.Code = 200;
            freeMsg.Message = _msg;
            MyDelegate.onReceiveDiscountTicket?.Invoke(freeMsg);
            //数据发送完马上发送消息更新页面  
            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
            {
              AllMsg alg = new AllMsg();
              alg.Code = 1;
              alg.Message = "成功";
              // Message type 2 is the discount update type that clients receive here.
              alg.MsgType = 2;
              alg.Data = freeMsg;
              SocketService.SendClientList(JsonConvert.SerializeObject(alg));
            }
          }
        }
        catch (Exception ex)
        {
          // The exception is logged and the reply still goes out with the code reached so far.
          NetWorkLog.Save("优惠处理异常：" + ex.Message);
        }
      }

      //返回数据
      string returnData = "";
      string returnSign = "";
      bodydic.Add("resultCode", resultCode);
      bodydic.Add("message", _msg);

      //签名
      returnSign = Sign_KY.CreateSign(bodydic, DravaLorInfo.secretKey);
      //加入签名
      bodydic.Add("sign", returnSign);
      returnData = JsonConvert.SerializeObject(bodydic);
      SocketClient_KY.SendMsg(returnData, bodydic["service"].ToString());
    }
    #endregion

    #region 接收同步通道
    /// <summary>
    /// Handles the platform's acknowledgement of a gate sync upload. The local gate record id is
    /// carried in reqSerialNo, and nothing is sent back.
    /// </summary>
    private static void ReceiveGate(JObject json)
    {
      string reqSerialNo = "";//请求流水号
      if (json.ContainsKey("reqSerialNo"))
      {
        reqSerialNo = json.GetValue("reqSerialNo").ToString();
      }
      string resultCode = "";//业务处理结果编码
      if (json.ContainsKey("resultCode"))
      {
        resultCode = json.GetValue("resultCode").ToString();
      }
      // Only a "200" acknowledgement changes the local gate table.
      if ("200".Equals(resultCode))
      {
        //{id}_{1:批量2单条}_{changeType}
        if (reqSerialNo.Contains("_"))
        {
          // Splits the serial on '_'. For "15_1_x", id 15 is marked uploaded, while "15_2" or any
          // second part other than "1" deletes row 15.
          string id = reqSerialNo.Split('_')[0];
          string changeType = reqSerialNo.Split('_')[1];
          long gateRecordId = 0;
          // A first part that is not numeric leaves the table untouched.
          if (long.TryParse(id, out gateRecordId))
          {
            if ("1".Equals(changeType))
            {
              //添加或修改   
              DBHelper.ExecuteNonQuery("update Sys_Park_Control set upload_yun=1 where id=" + gateRecordId);
            }
            else
            {
              //删除
              DBHelper.ExecuteNonQuery("delete from Sys_Park_Control where id=" + gateRecordId);
            }
          }
        }
      }
    }
    #endregion

    #region 接收 登录成功需要同步通道
    /// <summary>
    /// After the platform accepts the key check with "200", all gates are uploaded through
    /// Upload_KY.UploadGate.
    /// </summary>
    private static void ReceiveCheckKey(JObject json)
    {
      string resultCode = "";//业务处理结果编码
      if (json.ContainsKey("resultCode"))
      {
        resultCode = json.GetValue("resultCode").ToString();
      }
      if ("200".Equals(resultCode))
      {
        Upload_KY.UploadGate();
      }
    }

    #region 响应出场同步成功
    /// <summary>
    /// 响应出场同步成功
    /// </summary>
    /// <param name="json"></param>
    private static void ReceiveUploadCarOut(JObject json)
    {

      // Only a "200" acknowledgement marks the exit record as uploaded.
      string resultCode = "";//业务处理结果编码
      if (json.ContainsKey("resultCode"))
      {
        resultCode = json.GetValue("resultCode").ToString();
      }
      if ("200".Equals(resultCode))
      {
        //出场成功
        string recordId = "";
        if (json.ContainsKey("recordId"))
        {
          recordId = json.GetValue("recordId").ToString();
        }
        long inPrice = 0;
        // A missing or non-numeric recordId parses to 0, and 0 is still passed to SuccessSet.
        long.TryParse(recordId, out inPrice);
        // 2 selects the exit upload record, matching the 1 used for entry below.
        UploadByDB.SuccessSet(2, inPrice);
      }
    }
    #endregion

    #region 响应入场同步成功
    /// <summary>
    /// 响应入场同步成功
    /// </summary>
    /// <param name="json"></param>
    private static void ReceiveUploadCarIn(JObject json)
    {
      // Only a "200" acknowledgement marks the entry record as uploaded.
      string resultCode = "";//业务处理结果编码
      if (json.ContainsKey("resultCode"))
      {
        resultCode = json.GetValue("resultCode").ToString();
      }
      if ("200".Equals(resultCode))
      {
        //入场成功
        string recordId = "";
        if (json.ContainsKey("recordId"))
        {
          recordId = json.GetValue("recordId").ToString();
        }
        long inPrice = 0;
        // A missing or non-numeric recordId parses to 0, and 0 is still passed on.
        long.TryParse(recordId, out inPrice);
        // 1 selects the entry upload record.
        UploadByDB.SuccessSet(1, inPrice);
      }
    }
    #endregion
    #endregion
  }
}
