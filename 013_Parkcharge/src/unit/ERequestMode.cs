namespace Park_charge.unit
{
    /// <summary>
    /// HTTP 提交方式
    /// </summary>
    public enum ERequestMode
    {
        /// <summary>
        /// GET提交
        /// </summary>
        Get,
        /// <summary>
        /// POST提交
        /// </summary>
        Post,
    }
}
