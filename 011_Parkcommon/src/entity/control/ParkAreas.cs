using System;

namespace Park_common.entity.control
{
    /// <summary>
    /// 车区表
    /// </summary>
    [Serializable]
    public class ParkAreas
    {
        /// <summary>
        /// 车场AreaId
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 车场名称
        /// </summary>
        public string parkName { get; set; }
        /// <summary>
        /// 车场编号
        /// </summary>
        public Int64 parkNumber { get; set; }
        /// <summary>
        /// 总车位数
        /// </summary>
        public Int32 allTotalCount { get; set; }
        /// <summary>
        /// 分割层级
        /// </summary>
        public Int32 parkLevel { get; set; }
        /// <summary>
        /// 总的固定车位数
        /// </summary>
        public Int32 allFixCount { get; set; }
        /// <summary>
        /// 总的临时车位数
        /// </summary>
        public Int32 allTempCount { get; set; }
        /// <summary>
        /// 临时车位
        /// </summary>
        public Int32 TempCount { get; set; }
        /// <summary>
        /// 非临时车位
        /// </summary>
        public Int32 NoTempCount { get; set; }
        /// <summary>
        /// 收费标准
        /// </summary>
        public Int32 ChargeStandardId { get; set; }
        /// <summary>
        /// 剩余车位数  -1表示没有设置该值
        /// </summary>
        public Int32 RemainCount { get; set; }
        /// <summary>
        /// 剩余车位数 临时使用形态，不入库   0小区经理熄灭-1小区车流量控制功能正常-2车位优先功能正常
        /// </summary>
        public Int32 Self_RemainCount { get; set; }


    }
}
