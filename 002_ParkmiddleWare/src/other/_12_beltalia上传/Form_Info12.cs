namespace Park_middleWare.other._12_beltalia上传
{
    /// <summary>
    /// 北京朝阳区交通委: the platform's settings as Config.ini holds them.
    /// </summary>
    public class Form_Info12 : Form_Grid
    {
        public Form_Info12() : base("北京朝阳区交通委 基础信息")
        {
            ShowConfig("SysUpload12");
        }
    }
}
