namespace Park_middleWare.other._17_淄博市台账数据上传
{
    /// <summary>
    /// 淄博市台账数据: the platform's settings as Config.ini holds them.
    /// </summary>
    public class Form_Info17 : Form_Grid
    {
        public Form_Info17() : base("淄博市台账数据 基础信息")
        {
            ShowConfig("SysUpload17");
        }
    }
}
