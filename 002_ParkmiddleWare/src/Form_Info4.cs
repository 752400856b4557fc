using Park_common.unit;
using Park_middleWare.other._4;

namespace Park_middleWare
{
    /// <summary>
    /// 凯达尔: the lanes, and the token, device status and monthly recharge uploads on demand.
    /// </summary>
    public class Form_Info4 : Form_Grid
    {
        public Form_Info4() : base("凯达尔 基础信息")
        {
            AddButton("刷新令牌", (s, e) => Upload_4.RefreshToken());
            AddButton("上传设备状态", (s, e) => Upload_4.UploadDeviceStatus());
            AddButton("上传月租充值", (s, e) => Upload_4.UploadMonthlyUserRecharge());
            Load += (s, e) => dataGridView1.DataSource = DBHelper.ExecuteDataTable("select cNumber,cName,cIOType from V_Park_Control where cCameraState<3 order by cNumber");
        }
    }
}
