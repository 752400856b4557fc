namespace Park_common.enums
{
    /// <summary>
    /// 设备枚举：值与数据库中控制器的字段一致
    /// </summary>
    public static class HardwareEnums
    {
        /// <summary>
        /// 控制器类型(controlType)：0车牌相机
        /// </summary>
        public enum ControlType
        {
            车牌相机 = 0
        }

        /// <summary>
        /// 相机品牌(cCameraType)：1 GallaRo 2 华夏(ValvaRio) 3 CaltaVik
        /// </summary>
        public enum CameraManage
        {
            GALLARO = 1,
            HUA_XIA = 2,
            CALTAVIK = 3
        }
    }

    /// <summary>
    /// 车场枚举：值与数据库中控制器的字段一致
    /// </summary>
    public static class ParkEnums
    {
        /// <summary>
        /// 相机方向(cCameraState)：1入口 2出口 3出入口一体机
        /// </summary>
        public enum DirectionControl
        {
            入口 = 1,
            出口 = 2,
            一体机 = 3
        }

        /// <summary>
        /// 开关状态：1启动
        /// </summary>
        public enum OpenState
        {
            启动 = 1
        }

        /// <summary>
        /// 车场类型(cParkType)：1临时停车（大车场）
        /// </summary>
        public enum ParkType
        {
            临时停车 = 1
        }
    }
}
