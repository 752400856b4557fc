/*
 * Defines plain property bags that Newtonsoft.Json maps to JSON fields by property name. The
 * snake_case names are the wire format, so renaming a property changes the message. The types
 * cover car entry, plate-less entry, login, logout and exit payment. Amounts are whole hundredths
 * (fen), and the time fields are epoch timestamps.
 */
namespace Park_charge.otherPay.zongyun
{
    public class ClassCarInData
    {
        public string service_name { get; set; }
        public string plate_no { get; set; }
        public long entry_time { get; set; }
        public string client_order_id { get; set; }
        public int free_parking_spot { get; set; }//免费车位
        public string in_lane_name { get; set; }
    }

    public class ClassCarInRet
    {
        public string service_name { get; set; }
        public int state { get; set; }
        public string remark { get; set; }
        public string client_order_id { get; set; }
    }

    /// <summary>
    /// Used by InNoParkCallBack as both request and reply: the same instance is filled with state
    /// and remark and serialized back.
    /// </summary>
    public class ClassCarDirectEnter
    {
        public string service_name { get; set; }
        public string parking_id { get; set; }
        public string plate_no { get; set; }
        public string in_lane_name { get; set; }
        public int state { get; set; }
        public string remark { get; set; }
    }

    public class ClassLogInData
    {
        public string isv_id { get; set; }
        public string isv_key { get; set; }
        public string parking_id { get; set; }
        public string in_lane_name { get; set; }
        public string lane_name { get; set; }
    }

    public class ClassLogInData2
    {
        public string isv_id { get; set; }
        public string isv_key { get; set; }
        public string parking_id { get; set; }
        public string lane_name { get; set; }//入口通道名称
        public string in_lane_name { get; set; }
        
    }


    public class ClassLogOutData
    {
        public string service_name { get; set; }
        public string isv_id { get; set; }
        public string isv_key { get; set; }
        public string parking_id { get; set; }
        public string lane_name { get; set; }
    }

    public class ClassLogOutRet
    {
        public string service_name { get; set; }
        public int state { get; set; }
        public string remark { get; set; }
    }



    /// <summary>
    /// Exit payment with amounts in fen and parking_time in seconds; client_order_id carries the
    /// local order identifier.
    /// </summary>
    public class ClassOutParkPay
    {
        public string service_name { get; set; }
        public string plate_no { get; set; }
        public long entry_time { get; set; }//车辆入场时间，时间戳
        public long exit_time { get; set; }//车辆出场时间，时间戳
        public int parking_time { get; set; }//实际计费时长，单位：秒
        public string tollman_id { get; set; }//收费员ID
        public string auth_code { get; set; }
        public string client_order_id { get; set; }

        public string out_lane_name { get; set; }//出口通道
        public int total_amount { get; set; }//应收费用，单位：分
        public int pay_amount { get; set; }//实际支付费用，单位：分
        public int electronic_prepay { get; set; }//电子券预支付的费用，单位：分
        public int electronic_pay { get; set; }//本次消费中使用的电子券的全额，单位：分
    }


    /// <summary>
    /// Same fields as ClassOutParkPay plus two integer payment-type codes.
    /// </summary>
    public class ClassOutParkPay_Json
    {
        public string service_name { get; set; }
        public string plate_no { get; set; }
        public long entry_time { get; set; }//车辆入场时间，时间戳
        public long exit_time { get; set; }//车辆出场时间，时间戳
        public int parking_time { get; set; }//实际计费时长，单位：秒
        public string tollman_id { get; set; }//收费员ID
        public string auth_code { get; set; }
        public string client_order_id { get; set; }


        public string out_lane_name { get; set; }//出口通道
        public int total_amount { get; set; }//应收费用，单位：分
        public int pay_amount { get; set; }//实际支付费用，单位：分
        public int electronic_prepay { get; set; }//电子券预支付的费用，单位：分
        public int electronic_pay { get; set; }//本次消费中使用的电子券的全额，单位：分
        public int ParkYunPayType { get; set; }
        public int ParkPrePayType { get; set; }
    }
    }
