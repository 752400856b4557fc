using System;

namespace Park_common.entity.park
{
    /// <summary>
    /// 当前车辆在场的信息
    /// </summary>
    [Serializable]
    public class CarDetailByPlate
    {
        /// <summary>
        /// Public fields. passTime is not nullable and reads DateTime.MinValue until set, so an
        /// empty record has a passTime far in the past.
        /// </summary>
        public long id;
        /// <summary>
        /// 入场或出场
        /// </summary>
        public int ioType;
        /// <summary>
        /// 车牌号
        /// </summary>
        public string plateNumber;
        /// <summary>
        /// 进入时间
        /// </summary>
        public DateTime passTime;
        /// <summary>
        /// 车辆类型
        /// </summary>
        public int carType;
        /// <summary>
        /// 识别的车辆种类 白牌蓝牌
        /// </summary>
        public string plateColor;
    }

}
