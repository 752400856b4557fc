namespace Park_middleWare.other.result
{
    /// <summary>
    /// 上传成功、失败次数
    /// </summary>
    public class Result_Count
    {
        public int SuccessCount { get; set; }
        public int FailCount { get; set; }
    }

    /// <summary>
    /// Form_Main.uploadResult: the counts of each platform, null until its first upload.
    /// </summary>
    public class Result_Upload
    {
        public Result_Count result_1, result_2, result_3, result_4, result_5, result_6, result_7, result_8, result_9;
        public Result_Count result_10, result_11, result_12, result_13, result_14, result_15, result_16, result_17, result_18;
    }
}
