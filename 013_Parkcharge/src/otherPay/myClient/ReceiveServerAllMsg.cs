/*
 * Dispatches each framed JSON message from the charging host by its MsgType. Receive parses the
 * text into a JObject and reads MsgType and the Data object. For each known type it then raises a
 * MyDelegate callback, sends a display command through ThreadHardUtil, or updates a gate record in
 * Form_Main.controlList. Most gate-related types find the gate by matching the host's gate id
 * against each control's cNumber, and the index found is the position that callbacks and
 * Form_Main.InOutPlateList use. Parse failures and handler exceptions are logged with the raw text
 * and go no further.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HPSocketCS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.entity.otherPay;
using Park_charge.unit;
using System.Windows.Forms;
using Park_charge.otherPay.common;

namespace Park_charge.otherPay.myClient
{
    class ReceiveServerAllMsg
    {
        /// <summary>
        /// Called directly from SocketClient.OnReceive, so every handler below, and each callback
        /// it raises, runs on the thread that delivered the bytes.
        /// </summary>
        public static void Receive(string message)
        {
            // Plain-text pre-filter: only text that mentions MsgType and nowhere contains the word
            // MsgNumber is parsed, so a message with a MsgNumber key, or with that word inside any
            // value, is dropped without a log entry.
            if (message.Contains("MsgType") && !message.Contains("MsgNumber"))
            {
                JObject jo = null;

                try
                {
                    // The cast throws if the top-level JSON is an array or a plain value; that
                    // lands in the catch below and jo stays null.
                    jo = (JObject)JsonConvert.DeserializeObject(message);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("解析收费主机数据异常1：" + ex.Message
                        + "|json=" + message);
                }
                // Both keys must be present; a message without Data is ignored without a log
                // entry.
                if (jo != null && jo.ContainsKey("MsgType") && jo.ContainsKey("Data"))
                {
                    int MsgType;
                    // MsgType may arrive as a number or as a string such as "7", and both print to
                    // the same digits; text that does not parse leaves MsgType at 0, which matches
                    // no case, so the message is ignored.
                    Int32.TryParse(jo.GetValue("MsgType") != null ? jo.GetValue("MsgType").ToString() : "0", out MsgType);

                    try
                    {
                        // Throws InvalidCastException when Data is not a JSON object; the outer
                        // catch logs it as error 2.
                        JObject jJsonData = (JObject)jo["Data"];
                        switch (MsgType)
                        {
                            // Type 3: payment notice, with Data mapped onto PayMsg by property
                            // name; with no subscriber on onPayMsg the notice is only logged.
                            case 3:
                                {
                                    PayMsg payMsg = JsonConvert.DeserializeObject<PayMsg>(jJsonData.ToString());
                                    NetWorkLog.Save("处理收费主机-网络支付通知：" + message);
                                    MyDelegate.onPayMsg?.Invoke(payMsg);
                                }; break;
                            // Type 2: discount notice, handled the same way with FreeMsg.
                            case 2:
                                {
                                    FreeMsg msg = JsonConvert.DeserializeObject<FreeMsg>(jJsonData.ToString());
                                    NetWorkLog.Save("处理收费主机-网络优惠通知：" + message);

                                    MyDelegate.onReceiveDiscountTicket?.Invoke(msg);


                                }; break;
                            case 4:
                                {
                                    //field name="gateId" type="Long" desc="当前出入口编号" <manual/>
                                    //field name="userId" type="String" desc="入场时，存入识别记录的备注信息;出场时，存入入场记录的备注" <manual/>
                                    //field name="type" type="Integer" desc="1-入场;2-出场 " <manual/>

                                    var d = JsonConvert.DeserializeObject<Dictionary<String, String>>(jJsonData.ToString());
                                    // Each value is read as a string: a missing key leaves its
                                    // variable null, and long.TryParse and int.TryParse then give
                                    // 0. Deserializing into a string dictionary throws when a Data
                                    // value is a nested object or array, and the outer catch logs
                                    // that.
                                    String carNumber;
                                    String userId;
                                    String gateId;
                                    String type;
                                    d.TryGetValue("carNumber", out carNumber);
                                    d.TryGetValue("userId", out userId);
                                    d.TryGetValue("gateId", out gateId);
                                    d.TryGetValue("type", out type);
                                    long gateIdL;
                                    // A missing or non-numeric gate id becomes 0, so it can still
                                    // match a control whose cNumber is 0.
                                    long.TryParse(gateId, out gateIdL);
                                    int typeL;
                                    int.TryParse(type, out typeL);

                                    NetWorkLog.Save("处理收费主机-无牌车出入通知：" + message);


                                    // Linear search for the first control whose cNumber equals the
                                    // gate id; its index in Form_Main.controlList is the position
                                    // the callbacks use. The same search is repeated in each gate
                                    // case below, and -1 means no control matched, so the message
                                    // is dropped after being logged.
                                    int controlPosition = -1;
                                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                                    {
                                        if (Form_Main.controlList[i].cNumber == gateIdL)
                                        {
                                            controlPosition = i;
                                            break;
                                        }

                                    }
                                    if (controlPosition >= 0)
                                    {
                                        // carNumber is read from Data as well and, like userId, is
                                        // null when absent; type is passed as parsed, 0 when
                                        // missing.
                                        MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, userId, controlPosition, typeL);
                                    }

                                }; break;
                            // Type 8: the gate arrives as channelId rather than gateId.
                            case 8:
                                {
                                    var d = JsonConvert.DeserializeObject<Dictionary<String, String>>(jJsonData.ToString());
                                    String channelId;
                                    String plateNumber;
                                    String type;
                                    d.TryGetValue("channelId", out channelId);
                                    d.TryGetValue("plateNumber", out plateNumber);
                                    d.TryGetValue("type", out type);
                                    long gateIdL;
                                    long.TryParse(channelId, out gateIdL);
                                    int typeL;
                                    int.TryParse(type, out typeL);

                                    NetWorkLog.Save("处理收费主机-出入口控制接口：" + message);


                                    int controlPosition = -1;
                                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                                    {
                                        if (Form_Main.controlList[i].cNumber == gateIdL)
                                        {
                                            controlPosition = i;
                                            break;
                                        }

                                    }
                                    if (controlPosition >= 0)
                                    {
                                        // Unlike the other gate cases, this callback gets the raw
                                        // gate id, not the list position; the search above only
                                        // confirms that such a gate exists.
                                        MyDelegate.onClientCmd?.Invoke(typeL, plateNumber, gateIdL);
                                    }

                                }; break;
                            // Type 5: remote gate open or close for one gate.
                            case 5:
                                {
                                    //field name="gateId" type="Long" desc="当前出入口编号" <manual/>
                                    //field name="type" type="Integer" desc="操作类型:1-开闸;2-关闸 " <manual/>

                                    var d = JsonConvert.DeserializeObject<Dictionary<String, String>>(jJsonData.ToString());
                                    String gateId;
                                    String type;
                                    d.TryGetValue("gateId", out gateId);
                                    d.TryGetValue("type", out type);
                                    long gateIdL;
                                    long.TryParse(gateId, out gateIdL);
                                    int typeL;
                                    int.TryParse(type, out typeL);

                                    NetWorkLog.Save("处理收费主机-远程开关闸通道：" + message);


                                    int controlPosition = -1;
                                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                                    {
                                        if (Form_Main.controlList[i].cNumber == gateIdL)
                                        {
                                            controlPosition = i;
                                            break;
                                        }

                                    }
                                    if (controlPosition >= 0)
                                    {
                                        // The callback receives the control's list position and
                                        // the operation type.
                                        MyDelegate.onReceiveRemoteOpen?.Invoke(controlPosition, typeL);
                                    }

                                }; break;
                            // Type 11: same fields and lookup as type 5, but routed to
                            // onReceiveLongRemoteOpen.
                            case 11:
                                {
                                    //field name="gateId" type="Long" desc="当前出入口编号" <manual/>
                                    //field name="type" type="Integer" desc="出口行为:1-开闸;2-关闸 " <manual/>

                                    var d = JsonConvert.DeserializeObject<Dictionary<String, String>>(jJsonData.ToString());
                                    String gateId;
                                    String type;
                                    d.TryGetValue("gateId", out gateId);
                                    d.TryGetValue("type", out type);
                                    long gateIdL;
                                    long.TryParse(gateId, out gateIdL);
                                    int typeL;
                                    int.TryParse(type, out typeL);

                                    NetWorkLog.Save("处理收费主机-车队模式通知：" + message);


                                    int controlPosition = -1;
                                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                                    {
                                        if (Form_Main.controlList[i].cNumber == gateIdL)
                                        {
                                            controlPosition = i;
                                            break;
                                        }

                                    }
                                    if (controlPosition >= 0)
                                    {
                                        MyDelegate.onReceiveLongRemoteOpen?.Invoke(controlPosition, typeL);
                                    }

                                }; break;
                            // Type 10: custom LED text for one gate.
                            case 10:
                                {
                                    //field name="gateId" type="Long" desc="当前出入口编号" <manual/>
                                    //field name="content" type="String" desc="显示内容" <manual/>

                                    var d = JsonConvert.DeserializeObject<Dictionary<String, String>>(jJsonData.ToString());
                                    String gateId;
                                    String content;
                                    d.TryGetValue("gateId", out gateId);
                                    d.TryGetValue("content", out content);
                                    long gateIdL;
                                    long.TryParse(gateId, out gateIdL);

                                    // Only the content is logged for this type, not the whole
                                    // message.
                                    NetWorkLog.Save("处理收费主机-自定义显示：" + content);


                                    int controlPosition = -1;
                                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                                    {
                                        if (Form_Main.controlList[i].cNumber == gateIdL)
                                        {
                                            controlPosition = i;
                                            break;
                                        }

                                    }
                                    if (controlPosition >= 0)
                                    {
                                        ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                                        msgInfo.content = content;
                                        // The text goes to the gate's hardware as a custom-line
                                        // LED message; a null content is passed on unchanged.
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.自定义行LED显示, Form_Main.controlList[controlPosition], msgInfo);
                                    }

                                }; break;
                            // Type 7: remote capture; remark and topic are passed through
                            // unparsed, and ParkYunPayType becomes an int, 0 when missing or
                            // non-numeric.
                            case 7:
                                {
                                    //主机：{"MsgType":"7",
                                    //"Data":{"gateId":"24",
                                    //"remark":"0000,1500,199",
                                    //"ParkYunPayType":"1",
                                    //"topic":"helloworld"},
                                    //"Time":1602122216343,
                                    //"SendIp":"192.168.2.112",
                                    //"MsgNumber":"10494"}

                                    var d = JsonConvert.DeserializeObject<Dictionary<String, String>>(jJsonData.ToString());
                                    String gateId;
                                    String remark;
                                    String ParkYunPayType;
                                    String topic;
                                    d.TryGetValue("gateId", out gateId);
                                    d.TryGetValue("remark", out remark);
                                    d.TryGetValue("ParkYunPayType", out ParkYunPayType);
                                    d.TryGetValue("topic", out topic);
                                    long gateIdL;
                                    long.TryParse(gateId, out gateIdL);
                                    int ParkYunPayTypeI;
                                    int.TryParse(ParkYunPayType, out ParkYunPayTypeI);

                                    NetWorkLog.Save("处理收费主机-远程抓拍通道：" + message);


                                    int controlPosition = -1;
                                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                                    {
                                        if (Form_Main.controlList[i].cNumber == gateIdL)
                                        {
                                            controlPosition = i;
                                            break;
                                        }

                                    }
                                    if (controlPosition >= 0)
                                    {
                                        MyDelegate.onReceiveCapture?.Invoke(controlPosition, remark,ParkYunPayTypeI,topic);
                                    }

                                }; break;
                            // Type 6: show a dynamic QR code on a gate's display; nothing is
                            // logged for this type.
                            case 6:
                                {

                                    var d = JsonConvert.DeserializeObject<Dictionary<String, String>>(jJsonData.ToString());

                                    String gateId;
                                    String qrCodeUrl;
                                    d.TryGetValue("gateId", out gateId);
                                    d.TryGetValue("qrCodeUrl", out qrCodeUrl);
                                    long gateIdL;
                                    long.TryParse(gateId, out gateIdL);

                                    int controlPosition = -1;
                                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                                    {
                                        if (Form_Main.controlList[i].cNumber == gateIdL)
                                        {
                                            controlPosition = i;
                                            break;
                                        }

                                    }
                                    if (controlPosition >= 0)
                                    {
                                        ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                                        // The strings qrCodeUrl and qrCodeUrl2 act as tokens
                                        // naming one of the two URLs stored on the control, and
                                        // any other value, including null, is used as the URL
                                        // itself. Example: Data {gateId:24, qrCodeUrl:"qrCodeUrl"}
                                        // shows the URL currently stored on gate 24, which type 9
                                        // sets.
                                        if ("qrCodeUrl".Equals(qrCodeUrl))
                                        {
                                            qrCodeUrl = Form_Main.controlList[controlPosition].qrCodeUrl;
                                        }
                                        else if ("qrCodeUrl2".Equals(qrCodeUrl))
                                        {
                                            qrCodeUrl = Form_Main.controlList[controlPosition].qrCodeUrl2;
                                        }
                                        msgInfo.qrCodeUrl = qrCodeUrl;
                                        // When a plate is held for this position, the display also
                                        // gets that plate's payable amount and number and
                                        // payCharge is set; otherwise only the URL is sent.
                                        if (Form_Main.InOutPlateList.ContainsKey(controlPosition))
                                        {
                                            msgInfo.money = Form_Main.InOutPlateList[controlPosition].nowPayMoney;
                                            msgInfo.payCharge = true;
                                            msgInfo.plateNumber = Form_Main.InOutPlateList[controlPosition].plateNumber;
                                        }

                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, Form_Main.controlList[controlPosition], msgInfo);

                                    }



                                }; break;
                            // Type 9: stores a fixed QR URL on the control; nothing is sent to the
                            // hardware and nothing is logged.
                            case 9:
                                {
                                    //设置固定二维码真显示 type=9
                                    var d = JsonConvert.DeserializeObject<Dictionary<String, String>>(jJsonData.ToString());

                                    String gateId;
                                    String qrCodeUrl;
                                    d.TryGetValue("gateId", out gateId);
                                    d.TryGetValue("qrCodeUrl", out qrCodeUrl);
                                    long gateIdL;
                                    long.TryParse(gateId, out gateIdL);

                                    int controlPosition = -1;
                                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                                    {
                                        if (Form_Main.controlList[i].cNumber == gateIdL)
                                        {
                                            controlPosition = i;
                                            break;
                                        }

                                    }
                                    if (controlPosition >= 0)
                                    {
                                        // Overwrites the control's qrCodeUrl with the given value,
                                        // even null, so a later type 6 message carrying the
                                        // qrCodeUrl token shows it.
                                        Form_Main.controlList[controlPosition].qrCodeUrl = qrCodeUrl;
                                    }

                                }; break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches failures from the Data cast, from any deserialization and from
                        // any callback or hardware send, so the exception does not reach
                        // SocketClient.OnReceive and the next framed message is still handled.
                        NetWorkLog.Save("解析收费主机数据异常2：" + ex.Message
                            + "|json=" + message);
                    }

                }
            }

        }


      

    }
}
