namespace Park_common.enums
{
    /// <summary>
    /// 预约车（访客）校验结果
    /// </summary>
    public enum ChargeStatus
    {
        /// <summary>有效预约车</summary>
        charging_visitorpass = 1,
        /// <summary>无效预约车</summary>
        charging_invalidvisitor = 2,
        /// <summary>已过有效期</summary>
        charging_Outtrange_Visitor = 3,
        /// <summary>非有效时间</summary>
        charging_time_outtrange = 4,
        /// <summary>无此通道权限的预约车</summary>
        charging_noAuth_InCNumber = 5
    }

    /// <summary>
    /// 预约类型（visitor_type）
    /// </summary>
    public enum VisitorOrderType
    {
        /// <summary>访客</summary>
        invite = 1,
        /// <summary>预约临时车</summary>
        temp = 2
    }
}
