namespace Park_middleWare.other._14_青岛即墨区停车数据上传
{
    /// <summary>
    /// 青岛即墨区停车数据: the platform's settings as Config.ini holds them.
    /// </summary>
    public class Form_Info14 : Form_Grid
    {
        public Form_Info14() : base("青岛即墨区停车数据 基础信息")
        {
            ShowConfig("SysUpload14");
        }
    }
}
