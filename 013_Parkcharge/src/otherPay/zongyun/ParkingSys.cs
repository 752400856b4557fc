/*
 * Keeps an in-memory record of parked cars, indexed both by plate and by client order id, behind
 * one lazily created shared instance. CarIn stores one record under both keys. The payment methods
 * add to a car's prepaid amount and write the record back into both maps. CarOut stamps the exit
 * time in each map separately. Lookups and CalcMoney read through either key, and CarClear or
 * AllClear remove entries.
 */
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.zongyun
{
    class ClassParkingSys
    {
        /// <summary>
        /// Created on the first read of Instance; the private constructor leaves that getter as the
        /// only way to obtain an object.
        /// </summary>
        private static ClassParkingSys instance = null;

        /// <summary>
        /// Held only around the null check and creation in Instance, so concurrent first callers
        /// share one instance.
        /// </summary>
        private static readonly Object obj = new object();
        /// <summary>
        /// A second CarIn with the same plate replaces this entry, while the earlier order id keeps
        /// its old record in carsByOdrId until CarClear or AllClear removes it.
        /// </summary>
        private Dictionary<String, ClassCarInfo> carsByPlate = new Dictionary<string, ClassCarInfo>();
        private Dictionary<String, ClassCarInfo> carsByOdrId = new Dictionary<string, ClassCarInfo>();
        private ClassParkingSys() {}

        public static ClassParkingSys Instance
        {
            get
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new ClassParkingSys();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// On a hit, copies the stored record into carInfo and returns true; on a miss, carInfo is
        /// left as passed and false is returned. A null key makes ContainsKey throw.
        /// </summary>
        public bool GetCarInfoByPlate(String strPlate, ref ClassCarInfo carInfo)
        {
            if( carsByPlate.ContainsKey(strPlate) == true )
            {
                carInfo = carsByPlate[strPlate];
                return true;
            }
            return false;
        }

        public bool GetCarInfoByOrderId(String strCltOrderId, ref ClassCarInfo carInfo)
        {
            if (carsByOdrId.ContainsKey(strCltOrderId) == true)
            {
                carInfo = carsByOdrId[strCltOrderId];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills priceRet from the plate's record and returns true; an unknown plate returns false
        /// with priceRet untouched. Discount amount, free exit time and discount time are always
        /// set to zero. service_name, state, parking_id, query_id and remark are left for the
        /// caller.
        /// </summary>
        public bool GetPriceInfoByPlateNo(String strPlateNo, ref QueryPriceRet priceRet)
        {
            ClassCarInfo carInfo = new ClassCarInfo();
            if( !carsByPlate.ContainsKey(strPlateNo) )
            {
                return false;
            }
            else
            {
                carInfo = carsByPlate[strPlateNo];
                priceRet.entry_time = carInfo.InTime;
                priceRet.plate_no = carInfo.strPlateNum;
                priceRet.total_amount = carInfo.GetParkAmout();
                priceRet.pay_amount = carInfo.GetAmountLeft();
                priceRet.electronic_prepay = carInfo.prePayAmount;
                priceRet.discount_amount = 0;
                priceRet.free_exit_time = 0;
                priceRet.query_time = ClassUtility.ConvertDateTimeInt(DateTime.Now);
                priceRet.parking_time = carInfo.GetParkTime();
                priceRet.discount_time = 0;
                priceRet.client_order_id = carInfo.strCltOrderId;
                
                return true;
            }
        }

        /// <summary>
        /// Adds nPayedCount to the car's prePayAmount, for example 200 plus 300 gives 500. The
        /// record is then stored under both keys, so lookups by either key see the new total.
        /// Returns false, changing nothing, when the order id is unknown.
        /// </summary>
        public bool OncePayedByCltOrderId(String strCltOrderId, int nPayedCount)
        {
            ClassCarInfo carInfo = new ClassCarInfo();
            if (!carsByOdrId.ContainsKey(strCltOrderId))
            {
                return false;
            }
            else
            {
                carInfo = carsByOdrId[strCltOrderId];
                carInfo.prePayAmount += nPayedCount;
                carsByOdrId[strCltOrderId] = carInfo;
                // Without this write, GetPriceInfoByPlateNo would still report the old
                // electronic_prepay.
                carsByPlate[carInfo.strPlateNum] = carInfo;
                return true;
            }
        }

        /// <summary>
        /// Same as OncePayedByCltOrderId, but found by plate and mirrored into the order id map.
        /// </summary>
        public bool OncePayedByPlateNo(String strPlateNo, int nPayedCount)
        {
            ClassCarInfo carInfo = new ClassCarInfo();
            if (!carsByPlate.ContainsKey(strPlateNo))
            {
                return false;
            }
            else
            {
                carInfo = carsByPlate[strPlateNo];
                carInfo.prePayAmount += nPayedCount;
                carsByPlate[strPlateNo] = carInfo;
                carsByOdrId[carInfo.strCltOrderId] = carInfo;
                return true;
            }
        }

        /// <summary>
        /// Always returns true and overwrites any existing entry under either key. InTime is the
        /// current time, and outTime stays 0 until CarOut stamps it.
        /// </summary>
        public bool CarIn( String strPlate, String strCltOrderId )
        {
            ClassCarInfo carInfo = new ClassCarInfo();
            carInfo.Clear();
            carInfo.strCltOrderId = strCltOrderId;
            carInfo.strPlateNum = strPlate;
            carInfo.InTime = ClassUtility.ConvertDateTimeInt(DateTime.Now);
            carInfo.outTime = 0;
            carsByPlate[strPlate] = carInfo;
            carsByOdrId[strCltOrderId] = carInfo;
            return true;
        }

        /// <summary>
        /// Each map's record is looked up and stamped on its own, and the second lookup replaces
        /// carInfo. Returns true only when both keys were found (nCount 2). With one key found,
        /// that entry is still updated and false is returned. Entries are kept until CarClear.
        /// </summary>
        public bool CarOut(String strPlate, String strCltOrderId)
        {
            int nCount = 0;
            ClassCarInfo carInfo = new ClassCarInfo();
            if (GetCarInfoByPlate(strPlate, ref carInfo))
            {
                carInfo.outTime = ClassUtility.ConvertDateTimeInt(DateTime.Now);
                carsByPlate[strPlate] = carInfo;
                nCount++;
            }
            if (GetCarInfoByOrderId(strCltOrderId, ref carInfo))
            {
                carInfo.outTime = ClassUtility.ConvertDateTimeInt(DateTime.Now);
                carsByOdrId[strCltOrderId] = carInfo;
                nCount++;
            }
            return (nCount == 2);
        }

        /// <summary>
        /// Tries the plate first, then the order id. nMoney is 0.01 times GetParkTime(), truncated
        /// by the int cast, plus 1: 250 gives 2.5, which becomes 2, then 3; 0 gives 1. On false,
        /// nMoney is unchanged.
        /// </summary>
        public bool CalcMoney(String strPlate, String strCltOrderId, ref int nMoney)
        {
            ClassCarInfo carInfo = new ClassCarInfo();
            if (GetCarInfoByPlate(strPlate, ref carInfo))
            {
                nMoney = (int)(0.01 * carInfo.GetParkTime()) + 1;
                return true;
            }
            else if (GetCarInfoByOrderId(strCltOrderId, ref carInfo))
            {
                nMoney = (int)(0.01 * carInfo.GetParkTime()) + 1;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dictionary.Remove ignores missing keys, so this returns true even when nothing was
        /// removed.
        /// </summary>
        public bool CarClear(String strPlate, String strCltOrderId)
        {
            carsByPlate.Remove(strPlate);
            carsByOdrId.Remove(strCltOrderId);
            return true;
        }

        public bool AllClear()
        {
            carsByPlate.Clear();
            carsByOdrId.Clear();
            return true;
        }
        
    }

        public class ClassPayFlowQuery
    {
            /// <summary>
            /// 服务名PayFlowQuery
            /// </summary>
            public string service_name { get; set; }

            /// <summary>
            /// 车牌号
            /// </summary>
            public string plate_no { get; set; }

            /// <summary>
            /// 车道方提供的交易订单号，订单唯一
            /// </summary>
            public string client_order_id { get; set; }

            /// <summary>
            /// 时间戳，单位是秒
            /// </summary>
            public long time_temp { get; set; }
    }

    public class ClassPayFlowQueryRet
    {
        /// <summary>
        /// 服务名PayFlowQuery
        /// </summary>
        public string service_name { get; set; }

        /// <summary>
        /// 接口调用结果状态标识
        /// </summary>
        public int state { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// One entry per payment record returned for the queried plate or order.
        /// </summary>
        public PayFlowData[] data { get; set; }
    }

    public class PayFlowData
    {
        public string plate_no { get; set; }

        public string client_order_id { get; set; }

        /// <summary>
        /// Held as int here, while OutPayRet carries pay_way and pay_scene as strings.
        /// </summary>
        public int pay_way { get; set; }

        public int pay_scene { get; set; }

        public long entry_time { get; set; }

        public long exit_time { get; set; }

        public long pay_time { get; set; }

        /// <summary>
        /// 单位：分
        /// </summary>
        public int pay_amount { get; set; }

        public string remark { get; set; }

        /// <summary>
        /// 支付宗云交易订单号
        /// </summary>
        public string yz_trade_no { get; set; }

        /// <summary>
        /// 支付宗云业务订单号
        /// </summary>
        public string yz_order_no { get; set; }
    }
}
