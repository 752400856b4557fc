/*
 * Consumes release authorizations from RabbitMQ, stores them in the database, and answers plate
 * checks against them. init reads ParkConfig.ParkServer_DingZhi_JieKou87_type and starts
 * background consumers: one on qt04 for type 0, or two on qt01 and qt02 for any other value. Each
 * consumer decodes a message, receiveMsg routes it by topic, and a save method inserts or
 * soft-deletes rows in Sys_Park_GuiGangRecords or Sys_Park_GuiGangRecords2. CheckPlate reads those
 * same tables, choosing the table with the same config value, so the listener and the check must
 * run with the same type setting. SendMsg publishes a string to an exchange for the upload class.
 */
using System;
using System.Text;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using Park_charge.logs;
using Park_common.config;
using Park_common.unit;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace Park_charge.otherPay.定制项目._2024.接口87_硅钢门禁对接
{
    class DingZhi_JieKou87_Down
    {
        /// <summary>
        /// Routes a raw message by the topic it came in on. qt04 goes to the first table; qt01 and
        /// qt02 go to the second with ioType 1 and 2. Any other topic is dropped. If the text is
        /// not a JSON object, jo stays null and the save method is still called; whatever that
        /// throws reaches the catch in the Received handler, which logs it.
        /// </summary>
        private static void receiveMsg(string message, string topic)
        {
            JObject jo = null;
            try
            {
                jo = (JObject)JsonConvert.DeserializeObject(message);
            }
            catch (Exception ex)
            {

            }
            switch (topic)
            {
                case "acs.qt.qt04":
                    {
                        saveGuiGangRecords(jo);
                        break;
                    }
                case "acs.qt.qt01":
                    {
                        saveGuiGangRecords2(jo, 1);
                        break;
                    }
                case "acs.qt.qt02":
                    {
                        saveGuiGangRecords2(jo, 2);
                        break;
                    }

            }

        }

        /// <summary>
        ///MQ
        /// </summary>
        public static void init()
        {
            // Type 0 uses one queue on exchange accessControlSystem. Every other value uses two
            // queues on qtExchange, one for each direction. The same switch picks the table in
            // CheckPlate and the upload path in DingZhi_JieKou87_Upload.
            if (ParkConfig.ParkServer_DingZhi_JieKou87_type==0)
            {
                 Dictionary<string, string> topicParam = new Dictionary<string, string>();
                topicParam.Add("virtualHost", "erp");
                topicParam.Add("topic", "acs.qt.qt04");
                topicParam.Add("exchange", "accessControlSystem");
                topicParam.Add("routingKey", "erp.acs.qt.qt04");

                // The thread is a background thread, so it does not keep the process alive at
                // shutdown. Start_Thread returns once the consumer is registered.
                Thread thread1 = new Thread(Start_Thread);
                thread1.IsBackground = true;
                thread1.Start(topicParam);
            }
            else
            {
                 Dictionary<string, string> topicParam1 = new Dictionary<string, string>();
                topicParam1.Add("virtualHost", "erp");
                topicParam1.Add("topic", "acs.qt.qt01");
                topicParam1.Add("exchange", "qtExchange");
                topicParam1.Add("routingKey", "erp.acs.qt.qt01");

                Thread thread1 = new Thread(Start_Thread);
                thread1.IsBackground = true;
                thread1.Start(topicParam1);

                Dictionary<string, string> topicParam2 = new Dictionary<string, string>();
                topicParam2.Add("virtualHost", "erp");
                topicParam2.Add("topic", "acs.qt.qt02");
                topicParam2.Add("exchange", "qtExchange");
                topicParam2.Add("routingKey", "erp.acs.qt.qt02");

                Thread thread2 = new Thread(Start_Thread);
                thread2.IsBackground = true;
                thread2.Start(topicParam2);
            }
        }




        /// <summary>
        /// Returns "1,id" for a match in the first table (type 0) or "2,id" for a match in the
        /// second table, and "" when nothing matches. This is the same "prefix,id" shape that
        /// UploadInOutData splits out of chassisNumber. ioType filters only the second table.
        /// </summary>
        public static string CheckPlate(string plateNumber,int ioType)
        {
            string val = "";

            int GuiGangRecordsId = 0;

            if (ParkConfig.ParkServer_DingZhi_JieKou87_type==0)//门禁在入口
            {
                
                // Takes the newest live row for the plate by createTime, where live means del is 0
                // or null. Direction and expiry are not checked here. The > 0 test treats "no row"
                // as no authorization.
                GuiGangRecordsId = DBHelper.ExecuteScalar("select Top 1 id from Sys_Park_GuiGangRecords where  carNo='" + SqlText(plateNumber) + "' and (del=0 or del is null) order by createTime desc");
                if (GuiGangRecordsId > 0)
                {
                    NetWorkLog.Save(plateNumber + "|检测硅钢门禁-车辆进厂允入通知--》允许通行");
                    val = "1," + GuiGangRecordsId;
                    return val;
                }
                NetWorkLog.Save(plateNumber + "|检测硅钢门禁-车辆进厂允入通知--》未查到指令");
            }
            else//门禁在出口
            {
                // Matches on direction and keeps only rows whose effectiveDateTime has not yet
                // passed on the database clock. An expired or cancelled authorization therefore
                // gives "".
                GuiGangRecordsId = DBHelper.ExecuteScalar("select Top 1 id from Sys_Park_GuiGangRecords2 where  carNo='" + SqlText(plateNumber) + "'  and (del=0 or del is null) and ioType=" + ioType + "  and effectiveDateTime>=GetDate() order by createTime desc");
            if (GuiGangRecordsId>0)
            {
                NetWorkLog.Save(plateNumber + "|检测二号门门禁-进出厂放行指令--》允许通行");
                val = "2," + GuiGangRecordsId;
                return val;
            }
            NetWorkLog.Save(plateNumber + "|检测二号门门禁-进出厂放行指令--》未查到指令");
            }
            
            return "";
        }

        /// <summary>
        /// Handles qt01/qt02 payloads. actionCode "N" inserts a new authorization. Any other value,
        /// including a missing key (which reads as ""), soft-deletes every row for that plate in
        /// this direction.
        /// </summary>
        private static void saveGuiGangRecords2(JObject json, int ioType)
        {
            string actionCode = GetValue(json, "actionCode");
            JObject dataJson = null;
            try
            {
                // A missing "data" key gives null and skips all work. A non-object value makes the
                // cast throw; the catch absorbs that, so the message is also ignored.
                dataJson = (JObject)json.GetValue("data");
            }
            catch (Exception)
            {

            }
            if (dataJson != null)
            {
                string transPlanNo = GetValue(dataJson, "transPlanNo");
                string carNo = GetValue(dataJson, "carNo");
                if ("N".Equals(actionCode))
                {
                    string isAutoRelease = GetValue(dataJson, "isAutoRelease");
                    string autoReleaseType = GetValue(dataJson, "autoReleaseType");
                    string trailerNo = GetValue(dataJson, "trailerNo");
                    string transCustNo = GetValue(dataJson, "transCustNo");
                    string transCustName = GetValue(dataJson, "transCustName");
                    string custNo = GetValue(dataJson, "custNo");
                    string custName = GetValue(dataJson, "custName");
                    string isCheck = GetValue(dataJson, "isCheck");
                    string goodName = GetValue(dataJson, "goodName");
                    string planInWeight = GetValue(dataJson, "planInWeight");
                    decimal planInWeightDecimal;
                    // When TryParse fails, the value stays 0, and 0 is what gets written to the
                    // table.
                    decimal.TryParse(planInWeight, out planInWeightDecimal);
                    string planInNumber = GetValue(dataJson, "planInNumber");
                    decimal planInNumberDecimal;
                    decimal.TryParse(planInNumber, out planInNumberDecimal);
                    string effectiveDate = GetValue(dataJson, "effectiveDate");
                    string effectiveTime = GetValue(dataJson, "effectiveTime");
                    // The two fields are expected as yyyyMMdd and HHmmss, 14 digits in all. These
                    // are rewritten as "yyyy-MM-dd HH:mm:ss" so that the >= GetDate() comparison
                    // in CheckPlate works. If the non-empty text is shorter than 14 characters,
                    // Substring throws. If both fields are missing, an empty string is stored.
                    string effectiveDateTime = effectiveDate+effectiveTime;
                    if(!string.IsNullOrEmpty(effectiveDateTime))
                    {
                        effectiveDateTime = effectiveDateTime.Substring(0, 4) + "-" + effectiveDateTime.Substring(4, 2) + "-" + effectiveDateTime.Substring(6, 2) + " " + effectiveDateTime.Substring(8, 2) + ":" + effectiveDateTime.Substring(10, 2) + ":" + effectiveDateTime.Substring(12, 2);
                    }
                    string materialType = GetValue(dataJson, "materialType");

                    StringBuilder sb = new StringBuilder();
                    sb.Append("insert into Sys_Park_GuiGangRecords2(");
                    sb.Append("transPlanNo,createTime,isAutoRelease,autoReleaseType,");
                    sb.Append("carNo,trailerNo,transCustNo,transCustName,custNo,custName,isCheck,");
                    sb.Append("goodName,planInWeight,planInNumber,effectiveDateTime,materialType,ioType) ");
                    // createTime comes from the database clock. CheckPlate uses it to choose the
                    // newest authorization.
                    sb.Append(" values('" + SqlText(transPlanNo) + "',GetDate(),'" + SqlText(isAutoRelease) + "','" + SqlText(autoReleaseType) + "',");
                    sb.Append("'" + SqlText(carNo) + "','" + SqlText(trailerNo) + "','" + SqlText(transCustNo) + "','" + SqlText(transCustName) + "','" + SqlText(custNo) + "',");
                    sb.Append("'" + SqlText(custName) + "','" + SqlText(isCheck) + "','" + SqlText(goodName) + "'," + planInWeightDecimal + "," + planInNumberDecimal + ",");
                    sb.Append("'" + SqlText(effectiveDateTime) + "','" + SqlText(materialType) + "',"+ ioType + ")");
                    DBHelper.ExecuteNonQuery(sb.ToString());
                }
                else
                {
                    //取消
                    DBHelper.ExecuteNonQuery("update Sys_Park_GuiGangRecords2 set del=1 where ioType="+ioType+" and carNo='" + SqlText(carNo) + "'");
                }
                            }
        }

        /// <summary>
        /// Handles qt04 payloads for the first table. actionCode "N" inserts the row, storing
        /// data.ID as uuid. Any other action soft-deletes every row for the plate, with no
        /// direction filter.
        /// </summary>
        private static void saveGuiGangRecords(JObject json)
        {
            string actionCode = GetValue(json, "actionCode");
            JObject dataJson = null;
            try
            {
                dataJson = (JObject)json.GetValue("data");
            }
            catch (Exception)
            {

            }
            if (dataJson != null)
            {
                string ID = GetValue(dataJson, "ID");
                string carNo = GetValue(dataJson, "carNo");
                if ("N".Equals(actionCode))
                {
                    string truckNo = GetValue(dataJson, "truckNo");
                    string productName = GetValue(dataJson, "productName");
                    string companyType = GetValue(dataJson, "companyType");
                    string dispListNo = GetValue(dataJson, "dispListNo");
                    string type = GetValue(dataJson, "type");
                    string dateTime = GetValue(dataJson, "dateTime");
                    string transCompId = GetValue(dataJson, "transCompId");
                    string doorNo = GetValue(dataJson, "doorNo");
                    StringBuilder sb = new StringBuilder();
                    sb.Append("insert into Sys_Park_GuiGangRecords(");
                    sb.Append("uuid,createTime,carNo,truckNo,productName,companyType,dispListNo,type,dateTime,transCompId,doorNo)");
                    sb.Append(" values('"+SqlText(ID)+"',GetDate(),'"+SqlText(carNo)+"','"+SqlText(truckNo)+"','"+SqlText(productName)+"','"+SqlText(companyType)+"',");
                    sb.Append(" '" + SqlText(dispListNo) + "','" + SqlText(type) + "','" + SqlText(dateTime) + "','" + SqlText(transCompId) + "','" + SqlText(doorNo) + "')");
                    DBHelper.ExecuteNonQuery(sb.ToString());
                }
                else
                {
                    //取消
                    DBHelper.ExecuteNonQuery("update Sys_Park_GuiGangRecords set del=1  where carNo='" + SqlText(carNo) + "'");
                }
            }
        }


        /// <summary>
        /// 接收消息
        /// </summary>
        private static void Start_Thread(object obj)
        {
            // Expects the four keys built in init. A missing key throws KeyNotFoundException
            // before the try block.
            Dictionary<string, string> topicParam = (Dictionary<string, string>)obj;
            string virtualHost = topicParam["virtualHost"];
            string topic = topicParam["topic"];
            string exchange = topicParam["exchange"];
            string routingKey = topicParam["routingKey"];

            try
            {
                // Host, port and credentials are shared by all consumers and SendMsg. Only the
                // virtual host varies per call.
                var factory = new ConnectionFactory()
                {
                    VirtualHost = virtualHost,//消息服务器上新建的虚拟话
                    HostName = ParkConfig.ParkServer_DingZhi_JieKou87_ip, //MQ服务器的IP
                    Port = ParkConfig.ParkServer_DingZhi_JieKou87_port,
                    UserName = ParkConfig.ParkServer_DingZhi_JieKou87_user,
                    Password = ParkConfig.ParkServer_DingZhi_JieKou87_pwd
                };
                var connection = factory.CreateConnection();
                var channel = connection.CreateModel();

                // 声明信息交换机
                channel.ExchangeDeclare(
                    exchange: exchange,
                    type: "topic",
                    durable: true);
                NetWorkLog.Save("声明信息交换机===exchange:" + exchange);

                // 声明队列
                channel.QueueDeclare(
                    queue: topic,
                    durable: true,
                    exclusive: false,
                    autoDelete: false
                    );

                // 绑定队列到指定topic类型exchange
                // topic指定在exchange上匹配消息的路由.
                channel.QueueBind(
                    queue: topic,
                    exchange: exchange,
                    routingKey: routingKey
                    );
                NetWorkLog.Save("绑定队列到指定topic类型exchange===" + exchange + "|routingKey=" + routingKey);

                //	构造消费者实例


                EventingBasicConsumer consumer = new EventingBasicConsumer(channel);
                NetWorkLog.Save("构造消费者实例===");
                // Runs on the RabbitMQ client's delivery thread, once per message. Exceptions from
                // parsing or the database are logged here and not rethrown.
                consumer.Received += (model, ea) =>
                {
                    
                    try
                    {
                        NetWorkLog.Save("接收MQ服务端数据：" + topic);

                        var message = Encoding.UTF8.GetString(ea.Body.ToArray());
                        NetWorkLog.Save("接收MQ服务端数据：" + topic + "|" + message);

                        receiveMsg(message,topic);
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("接收MQ服务端数据异常1：" + topic + "|异常：" + ex.Message);
                    }


                };
                // autoAck is true, so the broker discards each message on delivery. A message
                // whose handling fails is not redelivered.
                channel.BasicConsume(
                   queue: topic,
                   autoAck: true,
                   consumer: consumer);
                NetWorkLog.Save("开始接收MQ服务端数据：topic-->" + topic);
                NetWorkLog.Save("MQ服务端连接IsOpen-->" + channel.IsOpen.ToString());

            }
            catch (Exception ex)
            {
                // A failure to connect or declare ends this thread after logging. There is no
                // retry, so that topic stays unconsumed until init runs again.
                NetWorkLog.Save("接收MQ服务端数据异常：" + topic + "|异常：" + ex.Message);
            }

        }

        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="virtualHost"></param>
        /// <param name="topic"></param>
        /// <param name="exchange"></param>
        /// <param name="routingKey"></param>
        /// <param name="message"></param>
        public static void SendMsg(string virtualHost, string topic, string exchange, string routingKey, string message)
        {
            // Opens a new connection and channel on every call and closes both through the using
            // blocks. topic appears only in the log lines.
            var factory = new ConnectionFactory();
            factory.VirtualHost = virtualHost;
            factory.HostName = ParkConfig.ParkServer_DingZhi_JieKou87_ip; //MQ服务器的IP
            factory.Port = ParkConfig.ParkServer_DingZhi_JieKou87_port;
            factory.UserName = ParkConfig.ParkServer_DingZhi_JieKou87_user;
            factory.Password = ParkConfig.ParkServer_DingZhi_JieKou87_pwd;
            try
            {
                using (var connection = factory.CreateConnection())
                {
                    using (var channel = connection.CreateModel())
                    {
                        //指定路由转发规则
                        channel.ExchangeDeclare(
                        exchange: exchange,
                        type: "topic",
                        durable: true
                        );



                        var body = Encoding.UTF8.GetBytes(message);
                        NetWorkLog.Save("发送MQ服务端数据：" + topic + "|" + message);
                        // Null properties mean the message goes out with default (non-persistent)
                        // delivery.
                        channel.BasicPublish(
                           exchange: exchange,
                           routingKey: routingKey,
                           basicProperties: null,
                           body: body
                           );

                    }
                }
            }
            catch (Exception ex)
            {
                // A failed publish is only logged. The caller gets no signal and carries on.
                NetWorkLog.Save("发送MQ服务端数据异常：" + topic + "|" + message + "|异常：" + ex.Message);
            }


        }

        /// <summary>
        /// A missing key gives "". Values that are objects or arrays come back as their JSON text.
        /// </summary>
        private static string GetValue(JObject json, string key)
        {
            string result = "";
            if (json.ContainsKey(key))
            {
                result = json.GetValue(key).ToString();
            }
            return result;
        }

        /// <summary>
        /// Returns "" for null and doubles each single quote, so that "O'Neil" becomes "O''Neil"
        /// inside the quoted SQL literals built above. The upload class also calls it.
        /// </summary>
        internal static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
