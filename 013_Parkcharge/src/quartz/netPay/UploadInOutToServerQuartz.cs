/*
 * Uploads local entry and exit records on a schedule, then sends platform base data and member
 * lists to whichever remote services the configuration enables. Execute uploads entry records and
 * then exit records, each in its own guard, and then checks two independent flags for extra
 * uploads. Inside the network-payment block, ParkYunPayType chooses at most one platform branch
 * per firing, and the JieKou1 and PAS uploads are each checked separately. Start builds the job
 * and its cron trigger and registers them through QuartzBase.
 */
using Park_charge.otherPay.pay.bsyun;
using Park_middleWare;
using Quartz;
using System;

namespace Park_charge.quartz.netPay
{
    class UploadInOutToServerQuartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // Each upload has its own try, so a failure in the entry upload still lets the exit
            // upload run. Exceptions from either are discarded.
            try
            {
                //上传入场记录
                UploadByDB.UploadInPark();
            }
            catch (Exception )
            {
            }
            try
            {
                //上传出场记录
                UploadByDB.UploadOutPark();

            }
            catch (Exception )
            {
            }

            // This is checked whatever ParkNetPay_Type is, and only a value of exactly 1 turns it
            // on.
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1)
            {
                Park_charge.otherPay.定制项目._2022.接口29_长沙环保平台进出上传.DingZhi_JieKou29_Upload.ExceptionOpenGateUpload();
            }

            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou35_Open == 1)
            {
                Park_charge.otherPay.定制项目._2022.接口35_天津环保对接.DingZhi_JieKou35_Upload.UploadVehicle();
            }

            // The rest of Execute runs only when the network payment type is 0 or 2. Any other
            // value skips the platform branches, the JieKou1 uploads and PAS.
            if (Park_common.config.ParkConfig.ParkNetPay_Type == 0 || Park_common.config.ParkConfig.ParkNetPay_Type == 2)
            {
                // Because this is an else-if chain, at most one platform is served per firing.
                // Each branch also requires that platform's login or month-car flag, so a matching
                // type without them does nothing.
                if (Park_common.config.ParkConfig.ParkYunPayType == 3
                    && Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenMonthCar == 1
                    && Park_common.entity.otherPay.bolian.BoLianYunInfo.IsLogin)
                {
                    //补链包月车
                    Park_charge.otherPay.bolian.MonthCar_BL.upload_month_member(); //上传按次包月车(上下班车辆)
                    Park_charge.otherPay.bolian.MonthCar_BL.month_pay_record(); //包月车缴费记录

                }else if (Park_common.config.ParkConfig.ParkYunPayType == 2
                    && Park_common.entity.otherPay.ppyun.PPYunInfo.IsOpenMonthCar == 1)
                {
                    //泊泊云包月车
                    Park_charge.otherPay.bolian.MonthCar_PP.upload_month_member(); //上传按次包月车(上下班车辆)
                    Park_charge.otherPay.bolian.MonthCar_PP.month_pay_record(); //包月车缴费记录

                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 8 && Park_common.entity.otherPay.bayshuncyun.BSYunInfo.IsLogin)
                {
                    //bay上汽云
                    Park_charge.otherPay.pay.bsyun.Month_BS.uploadCarType(); //上传车辆类型
                    Park_charge.otherPay.pay.bsyun.Month_BS.uploadCarModel(); //上传车辆品牌
                    Park_charge.otherPay.pay.bsyun.Month_BS.uploadParkGate(); //上传车道
                    Park_charge.otherPay.pay.bsyun.Month_BS.upload_month_member(); //包月会员

                    Park_charge.otherPay.pay.bsyun.Month_BS.upload_month_delete(); //删除包月
                    // The scheduled fire time is used instead of the clock, so a firing that
                    // starts late still tests the intended second. DateTime.Now is the fallback
                    // when no scheduled time is present.
                    DateTime fireTime = context.ScheduledFireTimeUtc.HasValue ? context.ScheduledFireTimeUtc.Value.LocalDateTime : DateTime.Now;
                    // The trigger fires at seconds 0, 10, ..., 50, and only 0 and 50 pass (0%50=0,
                    // 50%50=0, 40%50=40). The full download and discount downloads therefore run
                    // twice a minute instead of six times.
                    if (fireTime.Second % 50 == 0)
                    {
                        Park_charge.otherPay.pay.bsyun.Month_BS.alldown2(); //下载所有

                        Park_charge.otherPay.pay.bsyun.Upload_BS.downDiscount();
                        Park_charge.otherPay.pay.bsyun.Upload_BS.downDiscount_Temp();
                        Park_charge.otherPay.pay.bsyun.Upload_BS.downDiscount_Qrcode();
                    }

                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 7 && Park_common.entity.otherPay.jtcyun.JTCYunInfo.IsLogin)
                {
                    Park_charge.otherPay.jtcyun.Upload_JTC.upload_gate();
                    Park_charge.otherPay.pay.jtcyun.MonthCar_JTC.upload_month_card(); //上传包月车型
                    Park_charge.otherPay.pay.jtcyun.MonthCar_JTC.upload_month_member(); //包月会员
                    Park_charge.otherPay.pay.jtcyun.MonthCar_JTC.upload_month_delete(); //删除包月

                } else if (Park_common.config.ParkConfig.ParkYunPayType == 9 && Park_common.entity.otherPay.rryb.rrybYunInfo.IsLogin) {
                    Park_charge.otherPay.pay.rrybyun.Upload_rrybYun.upload_editPlate();
                    Park_charge.otherPay.pay.rrybyun.Upload_rrybYun.upload_delPlate();
                }

                // This sits outside the platform chain, so it runs alongside whichever platform
                // branch matched.
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
                {
                    UploadByDB.UploadInPark_JieKou1();
                    UploadByDB.UploadOutPark_JieKou1();
                }

                //PAS
                if (Park_common.config.ParkConfig.ParkYunPayType_PAS==1
                    && Park_common.entity.otherPay.JaldeViaInfo.IsLogin)
                {
                    //上传车辆类型
                    Park_charge.otherPay.pas.UploadBaseInfo_Pas.UploadCarType();
                    //上传车道
                    Park_charge.otherPay.pas.UploadBaseInfo_Pas.UploadGate();
                    Park_charge.otherPay.pas.UploadBaseInfo_Pas.upAuthGroups(); //上传免费组
                    Park_charge.otherPay.pas.UploadBaseInfo_Pas.upPlateStandard();
                    Park_charge.otherPay.pas.UploadBaseInfo_Pas.upChargeStandard(); //上传收费标准至服务器

                    Park_charge.otherPay.pas.Upload_Pas.UploadOutPayData();
                    if (Park_common.entity.otherPay.JaldeViaInfo.ParkNetPay_PASUpMonthData==1)
                    {
                        Park_charge.otherPay.pas.UploadMonthCars_Pas.upload_month_member(); //包月会员
                        Park_charge.otherPay.pas.UploadMonthCars_Pas.upload_month_delete(); //包月会员删除
                        Park_charge.otherPay.pas.UploadMonthCars_Pas.upload_month_order(); //包月订单上传
                    }

                    if (Park_common.entity.otherPay.JaldeViaInfo.ParkNetPay_PASUpOtherData == 1)
                    {
                        Park_charge.otherPay.pas.Upload_Pas.upOpPlate(); //开闸记录上传
                        Park_charge.otherPay.pas.Upload_Pas.upBlackCar(); //黑名单车辆上传
                        Park_charge.otherPay.pas.Upload_Pas.upBrakeOpLog(); //人工开闸记录上传
                    }
                }


            }
        }

        /**
	 *    启动定时器
	 */
        public static void Start()
        {
            // The fixed identities job11 and trigger11 in group11 name this job in the scheduler.
            // The cron expression fires on every second divisible by ten, which the modulo check
            // in Execute depends on.
            IJobDetail job = JobBuilder.Create<UploadInOutToServerQuartz>().WithIdentity("job11", "group11").Build();
            ITrigger trigger = TriggerBuilder.Create().WithIdentity("trigger11", "group11")
                    .WithCronSchedule("0/10 * * * * ?").Build();
            // The job is registered under the enum member's name, converted to a string.
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.UploadInOutToServerQuartz));

        }
    }
}
