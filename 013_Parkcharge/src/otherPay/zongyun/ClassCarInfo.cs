/*
 * Keeps one car's plate, order id, timestamps and amounts in memory. GetParkAmout derives the
 * amount from the seconds elapsed since InTime. PayOne accumulates prepayments, and GetAmountLeft
 * subtracts them from the last computed amount.
 */
using System;

namespace Park_charge.otherPay.zongyun
{
    class ClassCarInfo
    {
        public string strPlateNum { get; set; }
        public string strCltOrderId { get; set; }
        public Int64 InTime { get; set; }
        public Int64 outTime { get; set; }
        public int amount { get; set; }
        public int prePayAmount { get; set; }

        public bool Clear()
        {
            this.strPlateNum = "";
            this.strCltOrderId = "";
            this.InTime = 0;
            this.outTime = 0;
            this.amount = 0;
            this.prePayAmount = 0;
            return true;
        }

        public int GetParkAmout()
        {
            // One unit per started 30 seconds: 0–29 s gives 1, 30–59 s gives 2. The result is also
            // stored, so GetAmountLeft depends on this having been called.
            amount = GetParkTime() / 30 + 1;
            return amount;
        }

        /// <summary>
        /// 获取停车时长，单位：秒
        /// </summary>
        /// <returns></returns>
        public int GetParkTime()
        {
            // InTime is read as epoch seconds by ClassUtility.GetTime; the difference is truncated
            // to whole seconds and is negative if InTime lies in the future.
            long nowTime = InTime;
            DateTime dtParkIn = ClassUtility.GetTime(nowTime.ToString());
           
            DateTime dtNow = DateTime.Now;
            TimeSpan ts = dtNow - dtParkIn;
            int parkTime = (int)ts.TotalSeconds;
            return parkTime;
        }

        public int PayOne(int nCount)
        {
            prePayAmount += nCount;

            return prePayAmount;
        }

        
        public int GetAmountLeft()
        {
            return amount- prePayAmount;
        }
    }
}
