/**
 * 本地数据库直接上传数据；
 * 适应主流的netPay平台；
 * 兼容单机环境下的上传网络支付平台；
 * 
 * */

using System;
using System.Linq;
using System.Collections;//哈希表引入
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using Park_common.unit;

namespace Park_charge.quartz.netPay
{
    /// <summary>
    /// Static helper with no fields. Each Upload method is one polling pass: it reads a small batch
    /// of not-yet-sent parking records through SQL and passes the DataTable to each third-party
    /// uploader that configuration switches on, with 1 for entry records or 2 for exit records. The
    /// ParkConfig switches are read again on every call, so changing them takes effect on the next
    /// pass. Which records a later pass picks depends only on each record's age and its upload_yun,
    /// upload_yun2 and upload_third columns, not on anything held here.
    /// </summary>
    class UploadByDB
    {
        /// <summary>
        /// 入场数据
        /// </summary>
        public static void UploadInPark()
        {
            // Every block below reuses DB and reassigns it just before its uploader call, so each
            // uploader receives only the rows its own query selected. DB is still null at the
            // cloud dispatch when the first query is skipped or throws.
            DataTable DB = null;
            //1)云平台
            if (Park_common.config.ParkConfig.ParkNetPay_Type == 0 || Park_common.config.ParkConfig.ParkNetPay_Type == 2)
            {
                // Only the first cloud query is inside a try. A failure there is swallowed, DB
                // stays null, and the dispatch below still runs. The later queries are not inside
                // any try, so an exception from one of them leaves the method and no interface
                // after it is served on this pass.
                try
                {
                    // The cloud batch is read only when isSimpleDataBase is 0. With any other
                    // value, the ParkYunPayType dispatch below receives a null DB.
                    if (Park_common.config.MyConst.isSimpleDataBase == 0)
                    {
                        // Selects at most 10 entries still unsent to the main cloud (upload_yun 0
                        // or null), newest entry first. datediff counts whole-second boundaries
                        // and must exceed 10, so a car entered at 12:00:00 first qualifies at
                        // 12:00:11. With 12 pending rows, one pass takes the 10 newest; the 2
                        // oldest are picked only on a later pass where fewer newer rows are
                        // pending.
                        DB = DBHelper.ExecuteDataTable("select Top 10 * from V_Park_InParkRecords where datediff(ss, InParkTime,GETDATE())>10 and (upload_yun=0 or upload_yun is null) ORDER BY InParkTime desc");
                    }
                }
                catch (Exception)
                {
                }
                // At most one cloud uploader runs per pass, chosen by ParkYunPayType, and it gets
                // the same table and the entry flag 1. Values other than 1, 2, 3, 4, 6, 7, 8 and 9
                // send nothing here, and nothing is logged.
                if (Park_common.config.ParkConfig.ParkYunPayType == 1)
                {
                    Park_charge.otherPay.dravalor.Upload_KY.UploadInOutData(DB, 1);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 2)
                {
                    Park_charge.otherPay.ppyun.Upload_PP.UploadInOutData(DB, 1);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 3)
                {
                    Park_charge.otherPay.bolian.Upload_BL.UploadInOutData(DB, 1);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 4)
                {
                    // ParkYunPayType 4 is dispatched only on the entry side. UploadOutPark has no
                    // branch for this value.
                    Park_charge.otherPay.zongyun.Upload_ZY.UploadInOutData(DB, 1);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 6)
                {
                    Park_charge.otherPay.tzhyun.Upload_TZH.UploadInOutData(DB, 1);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 7)
                {
                    Park_charge.otherPay.jtcyun.Upload_JTC.UploadInOutData(DB, 1);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 8)
                {
                    Park_charge.otherPay.pay.bsyun.Upload_BS.UploadInOutData(DB, 1);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 9)
                {
                    Park_charge.otherPay.pay.rrybyun.Upload_rrybYun.UploadInOutData(DB, 1);
                }

                // PAS runs in addition to whichever cloud uploader ran above, not instead of it.
                // Both ParkYunPayType_PAS and ParkNetPay_PASUpOtherData must equal 1.
                if (Park_common.config.ParkConfig.ParkYunPayType_PAS == 1)
                {
                    if (Park_common.entity.otherPay.JaldeViaInfo.ParkNetPay_PASUpOtherData == 1)
                    {
                        // This query tests upload_yun2 instead of upload_yun, so PAS progress is
                        // tracked separately: a record the main cloud has already taken can still
                        // be pending here. isSimpleDataBase is not checked, and this query is
                        // outside the try, so a database error here ends the method.
                        DB = DBHelper.ExecuteDataTable("select Top 10 * from V_Park_InParkRecords where datediff(ss, InParkTime,GETDATE())>10 and (upload_yun2=0 or upload_yun2 is null) ORDER BY InParkTime desc");
                        Park_charge.otherPay.pas.Upload_Pas.UploadInOutData(DB, 1);
                    }
                }

                //七、卡口系统
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou8_Open == 1)
                {
                    // Pattern for most custom interfaces: a record stays pending for one interface
                    // while upload_third lacks that interface's tag, here {lkkk}, so many
                    // interfaces can share the one column. The null test is needed because
                    // CHARINDEX on a null column gives null, and null<=0 is not true. For example,
                    // with upload_third '{dz10}{dz12}', CHARINDEX('{lkkk}',...) is 0, so the row
                    // is selected; CHARINDEX('{dz12}',...) is 7, so interface 12 skips it.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{lkkk}',upload_third)<=0) ORDER BY InParkTime DESC");
                    // The uploader is called even when the query returns no rows. Only the
                    // uploader decides what an empty table leads to.
                    Park_charge.otherPay.定制项目.接口8_兰科卡口系统.DingZhi_JieKou8_Upload.UploadInOutData(DB, 1);
                }
                //九、吉林平台
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                {
                    // Unlike the other custom interfaces, interface 9 selects on upload_yun, the
                    // same column as the main cloud query, and takes 10 rows. It therefore sees
                    // the same pending set as the cloud uploader, and once upload_yun holds any
                    // nonzero value the row leaves both selections.
                    DB = DBHelper.ExecuteDataTable("select Top 10 * from V_Park_InParkRecords where datediff(ss, InParkTime,GETDATE())>10 and (upload_yun=0 or upload_yun is null) ORDER BY InParkTime desc");
                    Park_charge.otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.UploadInOutData(DB, 1);
                }
                //十、通道相机
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou10_Open == 1)
                {
                    // Same tag test with {dz10}. Only the tag and the target class differ from the
                    // interface 8 block. Each block runs independently, so one record can go to
                    // several interfaces in the same pass.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz10}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目.接口10_瑞森停车.DingZhi_JieKou10_Upload.UploadInOutData(DB, 1);
                }
                //十二、市政道闸系统
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz12}',upload_third)<=0) ORDER BY InParkTime DESC");
                    // Namespace paths with _2022, _2023 and _2024 only change which class is
                    // called. The query shape stays the same, and each tag must match the one that
                    // interface's uploader works with.
                    Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统.DingZhi_JieKou12_Upload.UploadInOutData(DB, 1);
                }
                //十四、进出记录上传
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou14_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz14}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口14_兰叶宁卫进出记录上传.DingZhi_JieKou14_Upload.UploadInOutData(DB, 1);
                }
                //十五、进出记录上传【涉及自寻车功能】
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou15_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz15}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口15_乔诺进出记录上传.DingZhi_JieKou15_Upload.UploadInOutData(DB, 1);
                }
                //十六、昆明市智慧停车[GB35675]
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou16_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz16}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口16_昆明市智慧停车.DingZhi_JieKou16_Upload.UploadInOutData(DB, 1);
                }
                //十七、西安平台进出上传
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou17_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz17}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口17_西安平台进出上传.DingZhi_JieKou17_Upload.UploadInOutData(DB, 1);
                }
                //十八、小程序
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz18}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.UploadInOutData(DB, 1);
                }
                //二十、南京智慧城市_20221031[见方案设计 定时上传]
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou20_Open == 1)
                {
                    // Interfaces 20 and 21 read the Sys_Park_InParkRecords table directly, while
                    // the other blocks read the V_Park_InParkRecords view. Their rows and columns
                    // come from the table, not from the view.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz20}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口20_南京智慧城市上传.DingZhi_JieKou20_Upload.UploadInOutData(DB, 1);
                }
                //二十一、通道相机推送
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou21_Open == 1)
                {
                    // The authType=30000 condition narrows this batch to records with that
                    // authType value. Interface 24 uses the same condition against the view.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where authType=30000 and datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz21}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口21_济南巨源停车系统对接.DingZhi_JieKou21_Upload.UploadInOutData(DB, 1);
                }
                //二十三、新吴停车
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou23_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz23}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口23_新吴停车云平台.DingZhi_JieKou23_Upload.UploadInOutData(DB, 1);
                }
                //二十四、朝阳预约系统 2022-12-19
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou24_Open == 1)
                {
                    // Same authType=30000 filter as interface 21, but read through the view.
                    // Records with other authType values are never offered to this interface by
                    // this query.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where authType=30000 and datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz24}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口24_北京通畅朝阳预约系统.DingZhi_JieKou24_Upload.UploadInOutData(DB, 1);
                }
                //河南新乡城管监管平台
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz25}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台.DingZhi_JieKou25_Upload.UploadInOutData(DB, 1);
                }
                //二十七、实时车辆进出上传[沙特]
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou27_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz27}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口27_实时车辆进出上传.DingZhi_JieKou27_Upload.UploadInOutData(DB, 1);
                }
                //二十九、长沙蓝皮重卡_黄标车 2023-04-03
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz29}',upload_third)<=0) ORDER BY InParkTime DESC");
                    // As with every block here, the age gate is 10 seconds from InParkTime and the
                    // batch is 5 rows. With more than 5 pending rows, the newest 5 go first.
                    Park_charge.otherPay.定制项目._2022.接口29_长沙环保平台进出上传.DingZhi_JieKou29_Upload.UploadInOutData(DB, 1);
                }
                //三十二、对接平台[沙特进出记录推送]
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz32}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口32_源众对接平台.DingZhi_JieKou32_Upload.UploadInOutData(DB, 1);
                }
                //三十三、进出记录上传
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou33_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz33}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口33_进出记录上传.DingZhi_JieKou33_Upload.UploadInOutData(DB, 1);
                }
                //三十四、第三方
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou34_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz34}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口34_第三方进出上传.DingZhi_JieKou34_Upload.UploadInOutData(DB, 1);
                }
                //三十五、天津环保对接，进出记录上传
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou35_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz35}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口35_天津环保对接.DingZhi_JieKou35_Upload.UploadInOutData(DB, 1);
                }
                //三十六、青岛平台对接，进出记录上传
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou36_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz36}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口36_青岛平台对接.DingZhi_JieKou36_Upload.UploadInOutData(DB, 1);
                }
                //四十一、智慧工地对接
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou41_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz41}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口41_智慧工地对接.DingZhi_JieKou41_Upload.UploadInOutData(DB, 1);
                }
                //四十八、河北沧州平台上报
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz48}',upload_third)<=0) ORDER BY InParkTime DESC");
                    // The interfaces are checked in the order written, so a query that throws in
                    // an earlier block stops every block after it, such as this one, for the rest
                    // of the pass.
                    Park_charge.otherPay.定制项目._2022.接口48_河北沧州平台上报.DingZhi_JieKou48_Upload.UploadInOutData(DB, 1);
                }
                //五十、江苏连云港
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou50_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz50}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报.DingZhi_JieKou50_Upload.UploadInOutData(DB, 1);
                }
                //五十四、20230530局域网接口
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou54_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz54}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口.DingZhi_JieKou54_Upload.UploadInOutData(DB, 1);
                }
                //五十五、无锡市智慧停车
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz55}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车.DingZhi_JieKou55_Upload.UploadInOutData(DB, 1);
                }
                //七十八、漯河市城市停车管理平台
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz78}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2023.接口78_漯河市城市停车管理平台.DingZhi_JieKou78_Upload.UploadInOutData(DB, 1);
                }
                //九十、成都综合管理平台
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou90_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz90}',upload_third)<=0) ORDER BY InParkTime DESC");
                    Park_charge.otherPay.定制项目._2024.接口90_成都综合管理平台.DingZhi_JieKou90_Upload.UploadInOutData(DB, 1);
                }
                //九十二、威海市
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou92_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz92}',upload_third)<=0) ORDER BY InParkTime DESC");
                    // Last interface in the cloud branch. Adding an interface means a new block
                    // with its own tag, and the tag must not be a substring of another interface's
                    // tag, or CHARINDEX would match the wrong record marks.
                    Park_charge.otherPay.定制项目._2024.接口92_威海市综合停车平台.DingZhi_JieKou92_Upload.UploadInOutData(DB, 1);
                }
            }
            else//其他支付网点平台
            {
                //2022-10-11【小程序】
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
                {
                    // When ParkNetPay_Type is neither 0 nor 2, only interface 18 is served, with
                    // the same query as in the cloud branch. The cloud, PAS and every other custom
                    // interface are skipped.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where  datediff(ss, InParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz18}',upload_third)<=0) ORDER BY InParkTime DESC");
                    // Entry flag 1, matching the cloud-branch call for interface 18.
                    Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.UploadInOutData(DB, 1);
                }
            }
        }

        /// <summary>
        /// 设置上传成功标记
        /// </summary>
        public static void SuccessSet(int type, Int64 id)//1-入场  2-出场
        {
            // Type 1 updates the entry table and 2 the exit table; any other value does nothing,
            // without error. The Int64 id is appended as digits, giving for example "update
            // Sys_Park_InParkRecords set upload_yun=1 where id=42". Setting upload_yun to 1 fails
            // the "upload_yun=0 or upload_yun is null" test the cloud selections use. upload_yun2
            // and upload_third are left unchanged, so PAS and the tag-based interfaces still see
            // the row as pending.
            if (type == 1)
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_yun=1 where id=" + id);
            }
            else if (type == 2)
            {
                // Same as the entry case but for exits. A caller passing the wrong type for an id
                // marks the row with that id in the other table, because only the number links
                // them.
                DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_yun=1 where id=" + id);
            }
        }
        /// <summary>
        /// 出场数据
        /// </summary>
        public static void UploadOutPark()
        {
            // Same shape as UploadInPark, with exit records and flag 2. There is no fallback
            // branch: when ParkNetPay_Type is neither 0 nor 2, this method uploads nothing, not
            // even interface 18.
            DataTable DB = null;
            //1)云平台
            if (Park_common.config.ParkConfig.ParkNetPay_Type == 0 || Park_common.config.ParkConfig.ParkNetPay_Type == 2)
            {
                // As on the entry side, only this first query is inside a try. A swallowed failure
                // leaves DB null for the dispatch, while errors in later queries end the pass.
                try
                {
                    // With isSimpleDataBase not 0 the cloud query is skipped, and the uploader
                    // chosen below is called with a null DB.
                    if (Park_common.config.MyConst.isSimpleDataBase == 0)
                    {
                        // Exit batches also require InParkTime is not null, so exits with no
                        // recorded entry time never reach the cloud uploaders. The 10-second age
                        // gate counts from OutParkTime: an exit at 08:30:00 first qualifies at
                        // 08:30:11. At most 10 rows, newest exit first.
                        DB = DBHelper.ExecuteDataTable("select Top 10 * from V_Park_OutParkRecords where datediff(ss, OutParkTime,GETDATE())>10 and (upload_yun=0 or upload_yun is null) and InParkTime is not null ORDER BY OutParkTime desc");
                    }
                }
                catch (Exception)
                {
                }
                // Exit dispatch covers ParkYunPayType 1, 2, 3, 6, 7, 8 and 9. Value 4 has no
                // branch here, so it uploads entries only.
                if (Park_common.config.ParkConfig.ParkYunPayType == 1)
                {
                    Park_charge.otherPay.dravalor.Upload_KY.UploadInOutData(DB, 2);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 2)
                {
                    Park_charge.otherPay.ppyun.Upload_PP.UploadInOutData(DB, 2);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 3)
                {
                    Park_charge.otherPay.bolian.Upload_BL.UploadInOutData(DB, 2);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 6)
                {
                    Park_charge.otherPay.tzhyun.Upload_TZH.UploadInOutData(DB, 2);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 7)
                {
                    Park_charge.otherPay.jtcyun.Upload_JTC.UploadInOutData(DB, 2);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 8)
                {
                    Park_charge.otherPay.pay.bsyun.Upload_BS.UploadInOutData(DB, 2);
                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 9)
                {
                    Park_charge.otherPay.pay.rrybyun.Upload_rrybYun.UploadInOutData(DB, 2);
                }
                // Same two-switch gate as on the entry side, and again in addition to the cloud
                // uploader above.
                if (Park_common.config.ParkConfig.ParkYunPayType_PAS == 1)
                {
                    if (Park_common.entity.otherPay.JaldeViaInfo.ParkNetPay_PASUpOtherData == 1)
                    {
                        // Like the cloud exit query, it requires InParkTime and uses upload_yun2,
                        // so PAS and the main cloud track exit progress separately.
                        DB = DBHelper.ExecuteDataTable("select Top 10 * from V_Park_OutParkRecords where datediff(ss, OutParkTime,GETDATE())>10 and  (upload_yun2=0 or upload_yun2 is null) and InParkTime is not null ORDER BY OutParkTime desc");
                        Park_charge.otherPay.pas.Upload_Pas.UploadInOutData(DB, 2);
                    }
                }
                //六、ET5
                if (Park_common.config.ParkConfig.ParkNetPay_ETC5_Open == 1)
                {
                    // ETC5 exists only on the exit side. It takes only autopay=2 rows, waits more
                    // than 15 seconds instead of 10 (an exit at 12:00:00 qualifies at 12:00:16),
                    // and uses tag {etc5}. It depends on ParkNetPay_ETC5_Open alone, not on
                    // ParkYunPayType.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where autopay=2 and   datediff(ss, OutParkTime,GETDATE())>15  and ((upload_third is null or upload_third='')  or CHARINDEX('{etc5}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.etc.etc5.ETC5.UploadInOutData(DB, 2);
                }

                //七、卡口系统
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou8_Open == 1)
                {
                    // Unlike the cloud and PAS queries, the exit queries of the custom interfaces
                    // do not require InParkTime, so exits without an entry time are included here.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{lkkk}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目.接口8_兰科卡口系统.DingZhi_JieKou8_Upload.UploadInOutData(DB, 2);
                }
                //十、通道相机
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou10_Open == 1)
                {
                    // The exit side has no interface 9 block, so this class sends that platform
                    // entry records only.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz10}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目.接口10_瑞森停车.DingZhi_JieKou10_Upload.UploadInOutData(DB, 2);
                }
                //十二、市政道闸系统
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz12}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统.DingZhi_JieKou12_Upload.UploadInOutData(DB, 2);
                }
                //十四、进出记录上传
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou14_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz14}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口14_兰叶宁卫进出记录上传.DingZhi_JieKou14_Upload.UploadInOutData(DB, 2);
                }
                //十五、进出记录上传【涉及自寻车功能】
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou15_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz15}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口15_乔诺进出记录上传.DingZhi_JieKou15_Upload.UploadInOutData(DB, 2);
                }
                //十六、昆明市智慧停车[GB35675]
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou16_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz16}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口16_昆明市智慧停车.DingZhi_JieKou16_Upload.UploadInOutData(DB, 2);
                }
                //十七、西安平台进出上传
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou17_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz17}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口17_西安平台进出上传.DingZhi_JieKou17_Upload.UploadInOutData(DB, 2);
                }
                //十八、小程序
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz18}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.UploadInOutData(DB, 2);
                }
                //二十、南京智慧城市_20221031[见方案设计 定时上传]
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou20_Open == 1)
                {
                    // Like the entry side, interfaces 20 and 21 read Sys_Park_OutParkRecords
                    // directly instead of the V_Park_OutParkRecords view.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz20}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口20_南京智慧城市上传.DingZhi_JieKou20_Upload.UploadInOutData(DB, 2);
                }
                //二十一、通道相机推送
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou21_Open == 1)
                {
                    // authType=30000 limits this exit batch the same way as on the entry side.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where authType=30000 and datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz21}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口21_济南巨源停车系统对接.DingZhi_JieKou21_Upload.UploadInOutData(DB, 2);
                }
                //二十三、新吴停车
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou23_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz23}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口23_新吴停车云平台.DingZhi_JieKou23_Upload.UploadInOutData(DB, 2);
                }
                //二十四、朝阳预约系统 2022-12-19
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou24_Open == 1)
                {
                    // Interface 24 applies the authType=30000 filter through the view, matching
                    // its entry query.
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where authType=30000 and datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz24}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口24_北京通畅朝阳预约系统.DingZhi_JieKou24_Upload.UploadInOutData(DB, 2);
                }
                //河南新乡城管监管平台
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz25}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台.DingZhi_JieKou25_Upload.UploadInOutData(DB, 2);
                }
                //二十七、实时车辆进出上传[沙特]
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou27_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz27}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口27_实时车辆进出上传.DingZhi_JieKou27_Upload.UploadInOutData(DB, 2);
                }
                //二十九、长沙蓝皮重卡_黄标车 2023-04-03
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz29}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口29_长沙环保平台进出上传.DingZhi_JieKou29_Upload.UploadInOutData(DB, 2);
                }
                //三十二、对接平台[沙特进出记录推送]
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz32}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口32_源众对接平台.DingZhi_JieKou32_Upload.UploadInOutData(DB, 2);
                }
                //三十三、进出记录上传
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou33_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz33}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口33_进出记录上传.DingZhi_JieKou33_Upload.UploadInOutData(DB, 2);
                }
                //三十四、第三方
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou34_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz34}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口34_第三方进出上传.DingZhi_JieKou34_Upload.UploadInOutData(DB, 2);
                }
                //三十五、天津环保对接，进出记录上传
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou35_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz35}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口35_天津环保对接.DingZhi_JieKou35_Upload.UploadInOutData(DB, 2);
                }
                //三十六、青岛平台对接，进出记录上传
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou36_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz36}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口36_青岛平台对接.DingZhi_JieKou36_Upload.UploadInOutData(DB, 2);
                }
                //四十一、智慧工地对接
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou41_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz41}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    // Same 5-row batch, newest exit first. Older pending exits wait until fewer
                    // newer ones are pending.
                    Park_charge.otherPay.定制项目._2022.接口41_智慧工地对接.DingZhi_JieKou41_Upload.UploadInOutData(DB, 2);
                }
                //四十八、河北沧州平台上报
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz48}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2022.接口48_河北沧州平台上报.DingZhi_JieKou48_Upload.UploadInOutData(DB, 2);
                }
                //五十、江苏连云港
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou50_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz50}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报.DingZhi_JieKou50_Upload.UploadInOutData(DB, 2);
                }
                //五十四、20230530局域网接口
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou54_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz54}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口.DingZhi_JieKou54_Upload.UploadInOutData(DB, 2);
                }
                //五十五、无锡市智慧停车
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz55}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车.DingZhi_JieKou55_Upload.UploadInOutData(DB, 2);
                }
                //七十八、漯河市城市停车管理平台
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz78}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2023.接口78_漯河市城市停车管理平台.DingZhi_JieKou78_Upload.UploadInOutData(DB, 2);
                }

                //九十、成都综合管理平台
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou90_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz90}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    Park_charge.otherPay.定制项目._2024.接口90_成都综合管理平台.DingZhi_JieKou90_Upload.UploadInOutData(DB, 2);
                }
                //九十二、威海市
                if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou92_Open == 1)
                {
                    DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where  datediff(ss, OutParkTime,GETDATE())>10  and ((upload_third is null or upload_third='')  or CHARINDEX('{dz92}',upload_third)<=0) ORDER BY OutParkTime DESC");
                    // Last exit block. An exception in any earlier uncaught query means this one
                    // is not reached on that pass.
                    Park_charge.otherPay.定制项目._2024.接口92_威海市综合停车平台.DingZhi_JieKou92_Upload.UploadInOutData(DB, 2);
                }
            }
        }

        /// <summary>
        /// 入场数据
        /// </summary>
        public static void UploadInPark_JieKou1()
        {
            // Interface 1 uses the tag {JK1} with the same CHARINDEX pending test as the other
            // tag-based interfaces.
            string setWriteTag = "{JK1}";
            // Stays null if the query below throws, and is passed on in that state.
            DataTable DB = null;
            try
            {
                // Unlike the other entry queries, there is no age gate, so a record can be picked
                // as soon as it is written. This method also checks no configuration switch, so
                // whether interface 1 runs is decided entirely by the caller. The WHERE has only
                // the two OR branches, so it needs no outer parentheses.
                DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_InParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + setWriteTag + "',upload_third)<=0 ORDER BY InParkTime DESC");
            }
            catch (Exception ee)
            {
            }

            // Called even when the query failed and DB is null, with entry flag 1.
            Park_charge.otherPay.定制项目.接口1_高新区接口.DingZhi_JieKou1_Upload.UploadInOutData(DB, 1);
        }

        /// <summary>
        /// 出场数据
        /// </summary>
        public static void UploadOutPark_JieKou1()
        {
            // Same tag as the entry method, in the exit table's upload_third.
            string setWriteTag = "{JK1}";
            DataTable DB = null;
            // The swallowed exception means a database error here is not reported. The uploader
            // below still runs with a null DB.
            try
            {
                // No age gate and no InParkTime requirement: any exit record without {JK1} in
                // upload_third qualifies, newest exit first, 5 at a time.
                DB = DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_OutParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + setWriteTag + "',upload_third)<=0 ORDER BY OutParkTime DESC");
            }
            catch (Exception ee)
            {
            }

            // Exit flag 2. Nothing in this method stops interface 1 from running alongside the
            // cloud and other interfaces if a caller invokes it together with UploadOutPark.
            Park_charge.otherPay.定制项目.接口1_高新区接口.DingZhi_JieKou1_Upload.UploadInOutData(DB, 2);
        } 
    }
}
