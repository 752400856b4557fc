using System;

namespace Park_common.entity.chargeSys
{
    /// <summary>
    /// 欠费信息
    /// </summary>
    [Serializable]
    public class ArrearsInfo
    {

        /// <summary>
        /// Record id, which is 0 until the record is stored. Every numeric field here is explicitly
        /// set to 0, and every string field starts as null.
        /// </summary>
        public long id = 0;
        /// <summary>
        /// 车牌号
        /// </summary>
        public System.String plateNumber;

        /// <summary>
        /// 出场控制器编码
        /// </summary>
        public long outParkControlNumber = 0;

        /// <summary>
        /// 出场控制器名称
        /// </summary>
        public System.String outParkControlName;

        /// <summary>
        /// 入场控制器编码
        /// </summary>
        public long inParkControlNumber = 0;

        /// <summary>
        /// 入场控制器名称
        /// </summary>
        public System.String inParkControlName;

        /// <summary>
        /// 已停车时长字符串
        /// </summary>
        public System.String parkHourStr;

        /// <summary>
        /// 已停车时长分钟
        /// </summary>
        public long parkHourMinutes = 0;

        /// <summary>
        /// 欠费类型 1：正常缴费欠费 2：余额扣费不足  3：预约欠费
        /// </summary>
        public int arrearsType = 0;

        /// <summary>
        /// 微信订单号
        /// </summary>
        public System.String orderNumber;

        /// <summary>
        /// 支付场内单号 当前订单号
        /// </summary>
        public System.String parkInOutOrder;

        /// <summary>
        /// 订单状态 0默认 1成功 2失败
        /// </summary>
        public int orderState = 0;

        /// <summary>
        /// 授权类型
        /// </summary>
        public int authType = 0;

        /// <summary>
        /// 收费标准
        /// </summary>
        public int chargeStandardId = 0;

        /// <summary>
        /// 创建时间
        /// </summary>
        public System.String createTime;
        /// <summary>
        /// 发生欠费当时 入场时间
        /// </summary>
        public System.String inTime;
        /// <summary>
        /// 发生欠费当时 出场时间
        /// </summary>
        public System.String outTime;

        /// <summary>
        /// 欠费现金
        /// </summary>
        public decimal arrearMoney = 0;

        /// <summary>
        /// 备注
        /// </summary>
        public System.String remark;

        /// <summary>
        /// 是否在停车场 / 入场
        /// </summary>
        public bool isInPay = false;
    }
}
