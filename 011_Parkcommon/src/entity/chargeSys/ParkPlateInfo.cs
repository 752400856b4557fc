using Newtonsoft.Json;
using Park_common.entity.control;
using Park_common.entity.inout;
using Park_common.entity.park;
using Park_common.entity.plate;
using Park_common.unit;
using System;
using System.Collections.Generic;
using static Park_common.unit.EnumUtil;

namespace Park_common.entity.chargeSys
{
    /// <summary>
    /// Full state of a vehicle during entry, charging and exit. Numeric and DateTime fields start
    /// at their defaults, and reference fields and lists start as null.
    /// </summary>
    [Serializable]
    public class ParkPlateInfo
    {
        /// <summary>
        /// Plate details; null until assigned.
        /// </summary>
        public PlateInfo info;
        /// <summary>
        /// 这个是目前驶出场的状态
        /// </summary>
        public TPARK_PLATE_STATE plateState;
        /// <summary>
        /// 这个是目前驶入场的状态
        /// </summary>
        public TPARK_PLATE_STATE plateState_In;
        /// <summary>
        /// 当设备离线后，进入或者退出不生效，设备恢复后，重新根据设置，是否进出
        /// </summary>
        public DateTime stopTime;
        #region 属性

        /// <summary>
        /// 过车方式
        /// </summary>
        public Int32 inWay;
        /// <summary>
        /// 车牌号
        /// </summary>
        public string plateNumber;
        /// <summary>
        /// 停车订单号
        /// </summary>
        public string parkInOutOrder;
        /// <summary>
        /// 卡编号
        /// </summary>
        public string cardNumber;

        /// <summary>
        /// 卡片类型
        /// </summary>
        public Int32 carType;
        /// <summary>
        /// 0.默认 1.黑 2.白  3.黄色  4.绿色
        /// </summary>
        public int codeColor;
        /// <summary>
        /// 指定颜色的字符串
        /// 不显示数字
        /// </summary>
        public string codeColorStr;
        /// <summary>
        /// 当前码是从数据库哪一条记录获取出来的 辅助参数
        /// </summary>
        public int codeDBID;


        /// <summary>
        /// //系统内ID
        /// </summary>
        public string sysRecordId;
        /// <summary>
        /// 车牌号(含字符)
        /// </summary>
        public string plateNumberChar;
        /// <summary>
        /// 0.一般车 1.认定车
        /// </summary>
        public int authType;
        /// <summary>
        /// 车辆类型值
        /// </summary>
        public int authTypeCode;
        /// <summary>
        /// 车辆类型描述
        /// </summary>
        public string authTypeStr;
        /// <summary>
        /// 车辆类型
        /// </summary>
        public int plateType;
        /// <summary>
        /// 车辆类型描述
        /// </summary>
        public string plateTypeStr;
        /// <summary>
        /// 车牌颜色
        /// </summary>
        public string plateColor;

        /// <summary>
        /// 车辆视频地址
        /// </summary>
        public string videoUrl;
        /// <summary>
        /// 车辆视频开始时间
        /// </summary>
        public DateTime videoBeginTime;
        /// <summary>
        /// 车辆视频结束时间
        /// </summary>
        public DateTime videoEndTime;

        /// <summary>
        /// 记录编码
        /// </summary>
        public long inParkId;
        /// <summary>
        /// 记录编码
        /// </summary>
        public long outParkId;
        /// <summary>
        /// 车场编码
        /// </summary>
        public Int32 cParkType;
        /// <summary>
        /// 过车时间
        /// </summary>
        public DateTime InParkTime;
        /// <summary>
        /// 控制器名称
        /// </summary>
        public string InParkControlName;
        /// <summary>
        /// 控制器编码
        /// </summary>
        public long InParkControlNumber;
        /// <summary>
        /// 操作员
        /// </summary>
        public string InParkUserName;
        /// <summary>
        /// 抓拍图片	存储相对路径
        /// </summary>
        public string InParkControlImageName;
        /// <summary>
        /// 抓拍图片	存储相对路径
        /// </summary>
        public string InParkControlImageNameCopy;
        /// <summary>
        /// 抓拍图片	存储相对路径
        /// </summary>
        public string InParkControlPlateImageName;
        /// <summary>
        /// 要写入硬件的左转状态
        /// </summary>
        public Int32 SpaceTo1State;
        /// <summary>
        /// 要写入硬件的左转状态
        /// </summary>
        public DateTime SpaceTo1Time;
        /// <summary>
        /// 记录编码
        /// </summary>
        public Int32 ChargeStandardId;
        /// <summary>
        /// 是否切换收费标准
        /// </summary>
        public Int32 IsSelectChargeStandardId;

        /// <summary>
        /// Coupons applied to this stay. It is null until set, so it must be checked before
        /// iterating.
        /// </summary>
        public List<BillInfo> billList;
        /// <summary>
        /// 出入原因
        /// </summary>
        public string InParkRemark;
        /// <summary>
        /// 返回内容
        /// </summary>
        public String resultContent;
        /// <summary>
        /// 过车时间
        /// </summary>
        public DateTime InParkTime2;
        /// <summary>
        /// 控制器名称
        /// </summary>
        public string InParkControlName2;
        /// <summary>
        /// 控制器编码
        /// </summary>
        public long InParkControlNumber2;
        /// <summary>
        /// 操作员
        /// </summary>
        public string InParkUserName2;
        /// <summary>
        /// 抓拍图片	存储相对路径
        /// </summary>
        public string InParkControlImageName2;
        /// <summary>
        /// 抓拍图片	存储相对路径
        /// </summary>
        public string InParkControlImageName2Copy;
        /// <summary>
        /// 记录编码
        /// </summary>
        public Int32 ChargeStandardId2;

        /// <summary>
        /// 出场时间
        /// </summary>
        public DateTime OutParkTime2;
        /// <summary>
        /// 控制器名称
        /// </summary>
        public string OutParkControlName2;
        /// <summary>
        /// 控制器编码
        /// </summary>
        public long OutParkControlNumber2;
        /// <summary>
        /// 操作员
        /// </summary>
        public string OutParkUserName2;
        /// <summary>
        /// 抓拍图片	存储相对路径
        /// </summary>
        public string OutParkControlImageName2;
        /// <summary>
        /// 抓拍图片	存储相对路径
        /// </summary>
        public string OutParkControlImageName2Copy;

        /// <summary>
        /// 出场时间
        /// </summary>
        public DateTime OutParkTime;
        /// <summary>
        /// 控制器名称
        /// </summary>
        public string OutParkControlName;
        /// <summary>
        /// 控制器编码
        /// </summary>
        public long OutParkControlNumber;
        /// <summary>
        /// 操作员
        /// </summary>
        public string OutParkUserName;
        /// <summary>
        /// 抓拍图片	存储相对路径
        /// </summary>
        public string OutParkControlImageName;
        /// <summary>
        /// 抓拍图片	存储相对路径
        /// </summary>
        public string OutParkControlPlateImageName;
        /// <summary>
        /// 抓拍图片	存储相对路径
        /// </summary>
        public string OutParkControlImageNameCopy;
        /// <summary>
        /// 实际收费金额
        /// </summary>
        public decimal receiveMoney;
        /// <summary>
        /// 停车信息-计算放进一个类里面，在界面显示存储
        /// </summary>
        public string billMsg;
        /// <summary>
        /// 免费金额
        /// </summary>
        public decimal freeMoney;

        /// <summary>
        /// 免费时间
        /// </summary>
        public Int32 freeTime;
        /// <summary>
        /// 免费备注
        /// </summary>
        public string freeRemark;
        /// <summary>
        /// 本次应缴金额
        /// </summary>
        public decimal nowPayMoney;
        /// <summary>
        /// 收缴欠费
        /// </summary>
        public decimal arrearMoney;
        /// <summary>
        /// 预付金额
        /// </summary>
        public decimal prePayMoney;
        /// <summary>
        /// 预付编号
        /// </summary>
        public int preId;
        /// <summary>
        /// 已停时长字符串
        /// </summary>
        public string parkHourStr;
        /// <summary>
        /// 已停时长字符串
        /// </summary>
        public long parkHourMinutes;
        /// <summary>
        /// 超时字符串
        /// </summary>
        public Int32 parkHoursOver;
        /// <summary>
        /// 超时字符串
        /// </summary>
        public long parkHoursOverMinutes;
        /// <summary>
        /// 锁定状态
        /// </summary>
        public int locking;
        /// <summary>
        /// 锁定对象
        /// </summary>
        public string lockingKey;
        /// <summary>
        /// 码值支付积分抵扣
        /// </summary>
        public decimal creditsMoney;

        /// <summary>
        /// 码值支付积分来源
        /// </summary>
        public string credits_origin_desc;


        /// <summary>
        /// 业主名字
        /// </summary>
        public string personName;
        /// <summary>
        /// 业主内外租
        /// </summary>
        public bool isVIP;
        /// <summary>
        /// 业主名字
        /// </summary>
        public ParkPersonInfo personInfo;

        /// <summary>
        /// Detailed vehicle measurements used for charging; it may be null.
        /// </summary>
        public CarDetailChargeStandardInfo carDetail { get; set; }
        /// <summary>
        /// 包含对象
        /// </summary>
        public ControlInfo controlInfo;

        /// <summary>
        /// Payment lines; null until assigned.
        /// </summary>
        public List<PayDetail> payDetailList;

        /// <summary>
        /// Discounts applied to this stay; null until assigned.
        /// </summary>
        public List<FreeInfo> freeInfoList;

        /// <summary>
        /// 当前时间
        /// </summary>
        public DateTime chargeTime;
        /// <summary>
        /// 缴费时间（打印记录时候使用）
        /// </summary>
        public DateTime chargeTime2;

        /// <summary>
        /// 车辆类型 白牌 绿牌 黑牌 黄牌 
        /// </summary>
        public int chargeType;
        /// <summary>
        /// 余额支付剩余余额 策略：内租车欠费可用余额减去欠费金额 = 实际应缴费金额，如果可用余额为负数，则该值为0；
        /// 但此场景欠费要加上余额，剩余余额才是实际余额
        /// </summary>
        public decimal balanceMoney;

        /// <summary>
        /// 快捷操作中的无牌车用户ID
        /// </summary>
        public string noLicenceUserId;

        /// <summary>
        /// 付款编码
        /// </summary>
        public string payCode;

        /// <summary>
        /// 缴费备注
        /// </summary>
        public string payResume;

        /// <summary>
        /// 参数信息
        /// </summary>
        public ParameterInfo parameterInfo;
        /// <summary>
        /// 是否使用了车辆自定义参数
        /// </summary>
        public bool isParameterInfo;

        /// <summary>
        /// 是否使用了阶梯收费
        /// </summary>
        public List<AreasPassMoneyInfo> areasPassesList;

        /// <summary>
        /// 欠费订单号
        /// </summary>
        public string arrearsOrderNumber;

        /// <summary>
        /// 车辆颜色
        /// </summary>
        public string carColor;

        /*车辆品牌*/
        public string carBrand { get; set; }
        /*底盘号*/
        public string chassisNumber;
        /// <summary>
        /// 业主电话
        /// </summary>
        public string personPhone;
        /// <summary>
        /// 卡类型
        /// </summary>
        public int cardType;
        /// <summary>
        /// 是否主动缴费
        /// </summary>
        public int autopay;
        /// <summary>
        /// 限制时间
        /// </summary>
        public long auto_limitTime;

        /// <summary>
        /// 车辆表ID（新能源）
        /// </summary>
        public long CarDetailId;

        /// <summary>
        /// 计费模式
        /// </summary>
        public int pay_model;

        /// <summary>
        /// 限制金额
        /// </summary>
        public decimal autopaylimit;

        /// <summary>
        /// 访客ID
        /// </summary>
        public long visitorId;
        /// <summary>
        /// 访客订单号
        /// </summary>
        public string visitorOrder;

        /// <summary>
        /// 访客开始时间
        /// </summary>
        public DateTime visitorBeginTime;
        /// <summary>
        /// 访客结束时间
        /// </summary>
        public DateTime visitorEndTime;
        /// <summary>
        /// 是否是访客车辆
        /// </summary>
        public bool isVisitorCar;
        /// <summary>
        /// 0时间1.次数
        /// </summary>
        public int visitorType;
        /// <summary>
        /// 0时间1次数0
        /// </summary>
        public int visitorChargeType;
        /// <summary>
        /// 历史订房信息
        /// </summary>
        public string hotelValidTime;
        /// <summary>
        /// 监控图片入
        /// </summary>
        public string monitoringInPic;
        /// <summary>
        /// 监控图片出
        /// </summary>
        public string monitoringOutPic;
        
        /// <summary>
        /// 欠费信息
        /// </summary>
        public ArrearsInfo arrearsInfo;

        /// <summary>
        /// 当前类型剩余免费时间
        /// </summary>
        public int freeParkTime { get; set; }
        #endregion
    }


}
