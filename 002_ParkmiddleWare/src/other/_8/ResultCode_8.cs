namespace Park_middleWare.other._8
{
    /// <summary>
    /// Result codes the platform returns, kept as strings so they compare directly with reply text;
    /// the last three digits follow HTTP status codes (400, 404, 500, 503).
    /// </summary>
    class ResultCode_8
    {
        /// <summary>
        /// 成功的上传
        /// </summary>
        public const string Success = "1001";
        /// <summary>
        /// 没数据的上传
        /// </summary>
        public const string Empty = "1002";
        /// <summary>
        /// 错误请求
        /// </summary>
        public const string BadRequest = "1400";
        /// <summary>
        /// 未找到
        /// </summary>
        public const string NotFound = "1404";
        /// <summary>
        /// 服务器内部错误
        /// </summary>
        public const string InternalServerError = "1500";
        /// <summary>
        /// 该方法未实现或不可用
        /// </summary>
        public const string ServiceUnavaliable = "1503";
    }
}
