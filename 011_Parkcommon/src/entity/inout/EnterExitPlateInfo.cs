using Newtonsoft.Json;
using Park_common.entity.plate;
using Park_common.unit;
using System;

namespace Park_common.entity.inout
{
    /// <summary>
    /// Entry and exit record passed between clients. It repeats many ParkPlateInfo fields, so a
    /// change to one usually has to be made in the other as well.
    /// </summary>
    [Serializable]
    public class EnterExitPlateInfo
    {
        /// <summary>
        /// Set to 0 by default when the object is created.
        /// </summary>
        public int EnterExitType = 0;
        /// <summary>
        /// 过车方式
        /// </summary>
        public int inWay;
        /// <summary>
        /// 车牌号
        /// </summary>
        public string plateNumber;
        /// <summary>
        /// 车牌号(含字符)
        /// </summary>
        public string plateNumberChar;
        /// <summary>
        /// 停车订单号
        /// </summary>
        public string parkInOutOrder;
        /// <summary>
        /// 访客订单号
        /// </summary>
        public string visitorOrder;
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
        public int cParkType;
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
        /// 要写入硬件的左转状态
        /// </summary>
        public int SpaceTo1State;
        /// <summary>
        /// 要写入硬件的左转状态
        /// </summary>
        public DateTime SpaceTo1Time;
        /// <summary>
        /// 记录编码
        /// </summary>
        public int ChargeStandardId;
        /// <summary>
        /// 出入原因
        /// </summary>
        public string InParkRemark;
        /// <summary>
        /// 返回内容
        /// </summary>
        public string resultContent;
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
        public int ChargeStandardId2;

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
        /// 免费备注
        /// </summary>
        public string freeRemark;
        /// <summary>
        /// 本次应缴金额
        /// </summary>
        public decimal nowPayMoney;
        /// <summary>
        /// 预付金额
        /// </summary>
        public decimal prePayMoney;
        /// <summary>
        /// 已停时长字符串
        /// </summary>
        public string parkHourStr;
        /// <summary>
        /// 已停时长字符串
        /// </summary>
        public long parkHourMinutes;
        /// <summary>
        /// 计费时间
        /// </summary>
        public DateTime chargeTime;
        /// <summary>
        /// 快捷操作中的无牌车用户ID
        /// </summary>
        public string noLicenceUserId;

        /// <summary>
        /// 付款码
        /// </summary>
        public string payCode;
    }
    /// <summary>
    /// 进车场的消息类
    /// </summary>
    [Serializable]
    public class ClientMsgInfo
    {
        /// <summary>
        /// Message number, so a reply can be matched to its request.
        /// </summary>
        public string MsgNumber { get; set; }
        /// <summary>
        /// Message type.
        /// </summary>
        public int MsgType { get; set; }
        /// <summary>
        /// Vehicle record carried by the message; it may be null.
        /// </summary>
        public EnterExitPlateInfo Data { get; set; }
        /// <summary>
        /// Result code set on the reply.
        /// </summary>
        public int ResultCode { get; set; }
        /// <summary>
        /// Result text set on the reply.
        /// </summary>
        public string ResultMsg { get; set; }
    }
}
