namespace Park_middleWare.other._8
{
    /// <summary>
    /// 常量，接口命名
    /// </summary>
    internal class Const_8
    {
        /// <summary>
        /// 6.1查询车辆接口名
        /// </summary>
        public const string service_6_1 = "service.parking.vip.query";

        /// <summary>
        /// 6.2车辆续期接口名
        /// </summary>
        public const string service_6_2 = "service.parking.vip.renewal";

        /// <summary>
        /// 6.5获取车辆许可种类接口名
        /// </summary>
        public const string service_6_5 = "service.parking.charge_type.list";

        /// <summary>
        /// 6.6新增或修改车辆接口名
        /// </summary>
        public const string service_6_6 = "service.parking.vip.create";

        /// <summary>
        /// 6.7删除车辆接口名
        /// </summary>
        public const string service_6_7 = "service.parking.vip.delete";

        /// <summary>
        /// 6.8车辆基本信息上传接口名
        /// </summary>
        public const string service_6_8 = "service.parking.vip.upload";

        /// <summary>
        /// 6.9车辆出入记录上传接口名
        /// </summary>
        public const string service_6_9 = "service.parking.inout.upload";

        /// <summary>
        /// 7.0上传停车场实时运行数据接口名
        /// </summary>
        public const string service_7_0 = "service.parking.heartbeat.upload";

        /// <summary>
        /// 7.1视为会员车辆包月信息接口名
        /// </summary>
        public const string service_7_1 = "service.parking.query.count";
    }
}
