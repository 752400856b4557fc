/*
 * Works out a vehicle's parking fee. Valid coupons first push back the billing start, then the
 * bill service prices the span, or each area segment when area billing is on. Money coupons and
 * earlier payments are then taken off to leave what is still due. GetMoneyInfo writes every amount
 * back onto the ParkPlateInfo it returns, and reads coupons only through ValidFrees, which also
 * applies the no-stacking setting.
 */
using Park_bill;
using Park_bill.entity;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.inout;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge_dao.plate
{
    public partial class ParkPlateDao
    {
        /// <summary>
        /// 计算停车费用：按收费标准计费（chargeId大于0时用它，否则用车辆的收费标准），再减去优惠券和预交费。
        /// IsfreeTime：预交费后 prepayFreeTime 分钟内出场时只计到最后一次缴费。
        /// StopTimeMoney：之前已确定的应收金额，大于0时应收不超过它。
        /// VIP和有效期内的固定车不收费。
        /// </summary>
        private static ParkPlateInfo GetMoneyInfo(ParkPlateInfo pp, int chargeId, bool IsfreeTime, decimal StopTimeMoney, DateTime nowDate)
        {
            // Free vehicles return early with all four amounts zeroed; freeParkTime is left as it
            // was.
            if (pp.isVIP || pp.plateState == EnumUtil.TPARK_PLATE_STATE.VIP固定车)
            {
                pp.receiveMoney = 0;
                pp.freeMoney = 0;
                pp.prePayMoney = 0;
                pp.nowPayMoney = 0;
                pp.billMsg = "免费车辆";
                return pp;
            }
            if (chargeId <= 0)
            {
                chargeId = pp.ChargeStandardId;
            }
            List<FreeInfo> frees = ValidFrees(pp);
            DateTime beginTime = pp.InParkTime;
            DateTime endTime = pp.OutParkTime;
            //按时优惠(分钟)、按天优惠(小时)推迟计费开始时间
            foreach (FreeInfo free in frees)
            {
                // Type 1 adds freeTime minutes and type 4 adds freeTime hours, so entry at 08:00
                // with a type 1 of 30 and a type 4 of 2 starts billing at 10:30.
                beginTime = beginTime.AddMinutes(free.freeType == 1 ? free.freeTime : free.freeType == 4 ? free.freeTime * 60 : 0);
            }
            // Keeps the span from going negative when coupon time outlasts the stay.
            if (beginTime > endTime)
            {
                beginTime = endTime;
            }
            // Applies only when a payment list exists and the car leaves within prepayFreeTime
            // minutes of the last charge; with chargeTime 12:00, prepayFreeTime 15 and exit at
            // 12:10, billing stops at 12:00.
            if (IsfreeTime && pp.payDetailList != null && pp.chargeTime > beginTime && endTime <= pp.chargeTime.AddMinutes(ParkConfig.prepayFreeTime))
            {
                endTime = pp.chargeTime;
            }

            ChargeResult result = BillDao.ChargeByTime(chargeId, beginTime, endTime, pp.plateNumber, frees.Count > 0);
            //区域计费：每段按所在区域的收费标准
            if (ParkConfig.ParkTemp_ChargeByAreas == 1 && (ParkConfig.ParkTemp_ChargeByAreas_temp == 0 || pp.authType == 0))
            {
                pp = ChargeMoneyBy(pp);
                if (pp.areasPassesList != null && pp.areasPassesList.Count > 0)
                {
                    // The area total replaces the whole-span amount. Each segment runs from its
                    // own inTime for parkHours seconds, while billMsg and freeParkTime still come
                    // from the whole-span result.
                    result.receiveMoney = 0;
                    foreach (AreasPassMoneyInfo area in pp.areasPassesList)
                    {
                        area.Money = BillDao.ChargeByTime(area.ChargeStandardId > 0 ? area.ChargeStandardId : chargeId, area.areasPass.inTime, area.areasPass.inTime.AddSeconds(area.parkHours), pp.plateNumber, frees.Count > 0).receiveMoney;
                        result.receiveMoney += area.Money;
                    }
                }
            }
            pp.billMsg = result.message;
            pp.freeParkTime = result.freeParkTime;
            pp.receiveMoney = result.receiveMoney;
            // The cap is applied before discounts, so a percent coupon works on the capped amount.
            if (StopTimeMoney > 0 && pp.receiveMoney > StopTimeMoney)
            {
                pp.receiveMoney = StopTimeMoney;
            }

            //金额优惠、折扣(%)、岗亭全免
            decimal freeMoney = 0;
            foreach (FreeInfo free in frees)
            {
                // Type 3 takes freeDiscount percent, and types 2 and 5 take a fixed freeMoney; 20
                // owed with a 10% coupon and a 5 coupon gives 2 + 5 = 7.
                freeMoney += free.freeType == 3 ? pp.receiveMoney * free.freeDiscount / 100 : (free.freeType == 2 || free.freeType == 5 ? free.freeMoney : 0);
            }
            pp.freeMoney = Math.Round(Math.Min(freeMoney, pp.receiveMoney), 2);
            pp.prePayMoney = 0;
            if (pp.payDetailList != null)
            {
                foreach (PayDetail pay in pp.payDetailList)
                {
                    pp.prePayMoney += pay.prePayMoney;
                }
            }
            // Never negative: 20 owed, 7 off and 15 prepaid leaves 0, not -2.
            pp.nowPayMoney = Math.Max(0, pp.receiveMoney - pp.freeMoney - pp.prePayMoney);
            return pp;
        }

        /// <summary>
        /// 有效的优惠券（最新的在前；不允许叠加时只取第一张）
        /// </summary>
        private static List<FreeInfo> ValidFrees(ParkPlateInfo pp)
        {
            List<FreeInfo> frees = new List<FreeInfo>();
            if (pp.freeInfoList == null)
            {
                return frees;
            }
            foreach (FreeInfo free in pp.freeInfoList)
            {
                DateTime chargeTime;
                // A ChargeTime that does not parse stays DateTime.MinValue, so a coupon with a
                // positive limit then counts as expired.
                DateTime.TryParse(free.ChargeTime, out chargeTime);
                // -1 always drops the coupon, while 0, 999999 and other negatives keep it. Any
                // other limit lapses limitTime minutes after ChargeTime, by the machine clock
                // rather than nowDate.
                if (free.limitTime == -1 || (free.limitTime > 0 && free.limitTime != 999999 && DateTime.Now > chargeTime.AddMinutes(free.limitTime)))
                {
                    continue;
                }
                frees.Add(free);
                // With notAddDiscounts set to 1, only the first valid coupon in list order is
                // used.
                if (ParkConfig.notAddDiscounts == 1)
                {
                    break;
                }
            }
            return frees;
        }
    }
}
