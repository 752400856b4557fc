namespace Park_common.model
{
    /// <summary>
    /// 车辆类型值（Sys_Park_Common.cCodeType / authTypeCode）
    /// </summary>
    public enum AuthTypeCodeEnum
    {
        /// <summary>储值车，按余额扣费</summary>
        Value = 2
    }

    /// <summary>
    /// Sys_Park_Common.cType
    /// </summary>
    public enum CommonTypeEnum
    {
        /// <summary>按用户保存的设置（如限定可选的权限组）</summary>
        SETTINGS = 51000
    }
}
