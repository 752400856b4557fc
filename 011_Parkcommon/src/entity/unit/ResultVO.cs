namespace Park_common.entity.unit
{
    /// <summary>
    /// 结果状态-在线支付
    /// </summary>
    public class ResultVO
    {
        /// <summary>
        /// 200- 操作成功
        /// </summary> 
        public int Code { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 操作成功返回的数据
        /// </summary>
        public object data { get; set; }

        /// <summary>
        /// Code的取值
        /// </summary>
        public enum StatusCode
        {
            /// <summary>DAO保存成功时的Code</summary>
            SUCCESS = 1
        }
    }
}
