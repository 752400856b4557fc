using Park_common.unit;
using System;

namespace Park_middleWare.other._3
{
    /// <summary>
    /// 合肥智慧社区: the lanes with their platform codes (third_str1..3), and the vehicle upload on demand.
    /// </summary>
    public class Form_Info3 : Form_Grid
    {
        public Form_Info3() : base("合肥智慧社区 基础信息")
        {
            AddButton("上传车辆信息", (s, e) => Upload_3.uploadByPlate());
            Load += (s, e) => dataGridView1.DataSource = DBHelper.ExecuteDataTable("select cNumber,cName,third_str1,third_str2,third_str3 from V_Park_Control where cCameraState<3 order by cNumber");
        }
    }
}
