/*
 * Builds park-upload dialogs. The constructor shows the park as JSON (name, all areas, lanes with
 * cCameraState below 3) and one text box per config key, prefilled from Config.ini [ParkConfig].
 * The upload button posts that JSON to the url fixed at construction, then copies any matching
 * response properties into the key boxes. Save writes those boxes and fixedValues into the ini and
 * calls ParkConfig.Init to reload. The numbered constructor derives both the url field name and
 * the full key names from an interface number, and a separate static helper posts the lane list
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Park_charge.unit;
using Park_common.config;
using Park_common.unit;

namespace Park_manage.park.parkSetting
{
    /// <summary>
    /// 车场上传到对接平台：车场信息(名称、区域车位数、车道)以JSON提交到平台接口地址；
    /// 平台返回的值按输入框的名称(键名最后一段)填入输入框，保存时写入Config.ini [ParkConfig]并重新读取设置
    /// </summary>
    public class Form_UploadParkInfo : Form_EditDialog
    {
        /// <summary>
        /// Taken once when the dialog is built, so a url saved later is only used by a newly opened
        /// dialog.
        /// </summary>
        private readonly string url;
        private readonly TextBox textBox_data;
        /// <summary>
        /// Maps each full ini key to its input box; a duplicate in keys makes Add throw.
        /// </summary>
        private readonly Dictionary<string, TextBox> values = new Dictionary<string, TextBox>();
        /// <summary>
        /// 保存时一起写入的固定值
        /// </summary>
        protected readonly Dictionary<string, string> fixedValues = new Dictionary<string, string>();

        /// <param name="keys">平台返回、保存到Config.ini [ParkConfig]的键</param>
        public Form_UploadParkInfo(string title, string url, params string[] keys) : base(title)
        {
            this.url = url;
            IniFiles ini = new IniFiles(Application.StartupPath + "\\Config.ini");
            textBox_data = AddRow("车场信息", new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Width = 560, Height = 220, Text = ParkInfo() });
            foreach (string key in keys)
            {
                // The label is the text after the last '_', e.g. ParkServer_DingZhi_JieKou30_appId
                // shows as appId; a key without '_' shows whole, since LastIndexOf gives -1.
                values.Add(key, AddRow(key.Substring(key.LastIndexOf('_') + 1), new TextBox { Text = ini.IniReadValue("ParkConfig", key) }));
            }
            Button("上传").Click += (s, e) => Upload();
        }

        /// <summary>
        /// 接口对接N：地址为ParkServer_DingZhi_JieKouN_httpUrl，返回值的键为ParkServer_DingZhi_JieKouN_名称
        /// </summary>
        protected Form_UploadParkInfo(int jieKou, string title, params string[] names)
            : this(title, Setting("ParkServer_DingZhi_JieKou" + jieKou + "_httpUrl"), names.Select(n => "ParkServer_DingZhi_JieKou" + jieKou + "_" + n).ToArray())
        {
        }

        /// <summary>
        /// Reads a public static field of ParkConfig by name through reflection; a missing field or
        /// a null value gives an empty string, which Upload then refuses as having no url.
        /// </summary>
        protected static string Setting(string name)
        {
            FieldInfo field = typeof(ParkConfig).GetField(name);
            return field == null ? "" : Convert.ToString(field.GetValue(null));
        }

        private static string ParkInfo()
        {
            JObject info = new JObject();
            info["parkName"] = ParkConfig.parkName;
            info["areas"] = JArray.FromObject(DBHelper.ExecuteDataTable("select id,parkName,parkNumber,parkLevel,allTotalCount,allFixCount,allTempCount from Sys_Park_Area"));
            // Lanes are filtered to cCameraState below 3 and ordered by cNumber, the same query
            // UploadChannels posts.
            info["lanes"] = JArray.FromObject(DBHelper.ExecuteDataTable("select id,cName,cNumber,cIOType from V_Park_Control where cCameraState<3 order by cNumber"));
            return info.ToString();
        }

        private void Upload()
        {
            if (string.IsNullOrEmpty(url))
            {
                MessageBox.Show("请先填写接口地址并保存", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Posts the text box contents, which is the JSON built when the dialog opened, not a
            // fresh read of the database.
            string s = HttpUtil.PostByJson(url, textBox_data.Text);
            if (string.IsNullOrEmpty(s))
            {
                MessageBox.Show("车场上传失败！接口无响应", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Only an object or array response is searched; a bare JSON value gives null and
                // fills nothing, while text that is not JSON throws and is logged below.
                JContainer o = JToken.Parse(s) as JContainer;
                if (o != null)
                {
                    foreach (KeyValuePair<string, TextBox> item in values)
                    {
                        string name = item.Key.Substring(item.Key.LastIndexOf('_') + 1);
                        // Properties are searched at every depth, names are compared ignoring
                        // case, and the first match in document order wins; e.g.
                        // {"data":{"ParkID":5}} fills the parkID box with 5.
                        JProperty p = o.DescendantsAndSelf().OfType<JProperty>().FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                        if (p != null)
                        {
                            // Boxes with no matching property keep their current text.
                            item.Value.Text = p.Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + s);
            }
            // The raw response is shown whether or not parsing worked.
            MessageBox.Show("平台返回：" + s, "系统提示");
        }

        protected override bool Save()
        {
            IniFiles ini = new IniFiles(Application.StartupPath + "\\Config.ini");
            // When the ini file is missing, nothing is written and Save returns false.
            if (!ini.ExistINIFile())
            {
                MessageBox.Show("配置文件未找到：" + Application.StartupPath + "\\Config.ini", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            foreach (KeyValuePair<string, TextBox> item in values)
            {
                ini.IniWriteValue("ParkConfig", item.Key, item.Value.Text.Trim());
            }
            // Fixed values are written after the boxes, so when both have the same key, the fixed
            // value is what stays.
            foreach (KeyValuePair<string, string> item in fixedValues)
            {
                ini.IniWriteValue("ParkConfig", item.Key, item.Value);
            }
            // Reloads ParkConfig from the ini so its fields match what was just written.
            ParkConfig.Init(ini);
            return true;
        }
    }

    /// <summary>
    /// Each subclass passes an interface number, a title and name suffixes; e.g. 11 with parkID
    /// reads its url from ParkServer_DingZhi_JieKou11_httpUrl and edits
    /// ParkServer_DingZhi_JieKou11_parkID. Subclasses with no suffixes show no key boxes, so their
    /// Save writes nothing and only reloads ParkConfig.
    /// </summary>
    public class Form_UploadParkInfo_11 : Form_UploadParkInfo { public Form_UploadParkInfo_11() : base(11, "车场上传", "parkID") { } }
    public class Form_UploadParkInfo_30 : Form_UploadParkInfo { public Form_UploadParkInfo_30() : base(30, "车场上传", "secretKey", "appId", "enterpriseCode") { } }
    public class Form_UploadParkInfo_36 : Form_UploadParkInfo { public Form_UploadParkInfo_36() : base(36, "车场上传") { } }
    public class Form_UploadParkInfo_39 : Form_UploadParkInfo { public Form_UploadParkInfo_39() : base(39, "车场上传") { } }
    public class Form_UploadParkInfo_67 : Form_UploadParkInfo { public Form_UploadParkInfo_67() : base(67, "车场上传") { } }
    public class Form_UploadParkInfo_81 : Form_UploadParkInfo { public Form_UploadParkInfo_81() : base(81, "车场上传") { } }
    public class Form_UploadParkInfo_108 : Form_UploadParkInfo { public Form_UploadParkInfo_108() : base(108, "车场上传", "parkId2") { } }
    public class Form_UploadParkInfo_83 : Form_UploadParkInfo
    {
        /// <summary>
        /// 接口83没有接口地址，用服务器IP和端口
        /// </summary>
        public Form_UploadParkInfo_83() : base("车场上传", "http://" + ParkConfig.ParkServer_DingZhi_JieKou83_serverIP + ":" + ParkConfig.ParkServer_DingZhi_JieKou83_serverPort) { }
    }
    public class Form_UploadParkInfo_77 : Form_UploadParkInfo { public Form_UploadParkInfo_77() : base(77, "上传车场信息") { } }
    public class Form_UploadParkInfo2_77 : Form_UploadParkInfo { public Form_UploadParkInfo2_77() : base(77, "上传车场信息(石景山区)") { } }
    public class Form_UploadEquipmentInfo_77 : Form_UploadParkInfo { public Form_UploadEquipmentInfo_77() : base(77, "上传设备信息") { } }
    public class Form_UploadPile_77 : Form_UploadParkInfo { public Form_UploadPile_77() : base(77, "上传充电桩信息") { } }
    public class Form_UploadPile2_77 : Form_UploadParkInfo { public Form_UploadPile2_77() : base(77, "上传充电桩信息(石景山区)") { } }
    public class Form_UploadDevice_77 : Form_UploadParkInfo
    {
        /// <summary>
        /// A shijingshan of 1 picks the first title; any other value picks the plain one.
        /// </summary>
        public Form_UploadDevice_77(int shijingshan) : base(77, shijingshan == 1 ? "上传设备(石景山区)" : "上传设备") { }
    }
    public class Form_UploadMechanical_77 : Form_UploadParkInfo { public Form_UploadMechanical_77() : base(77, "上传机械车库信息") { } }
    public class Form_UploadBerths_77 : Form_UploadParkInfo { public Form_UploadBerths_77() : base(77, "上传停车泊位信息") { } }
    public class Form_UploadChargeStand_77 : Form_UploadParkInfo { public Form_UploadChargeStand_77() : base(77, "上传收费标准清单") { } }

    /// <summary>
    /// 接口77：上传通道(车道列表)
    /// </summary>
    public class DingZhi_jiekou77_Upload
    {
        /// <summary>
        /// Posts only the lane list, as a JSON array, to the interface 77 url read at call time,
        /// then shows the raw response, or a failure message when the response is empty.
        /// </summary>
        public static void UploadChannels()
        {
            string s = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou77_httpUrl, JArray.FromObject(DBHelper.ExecuteDataTable("select id,cName,cNumber,cIOType from V_Park_Control where cCameraState<3 order by cNumber")).ToString());
            MessageBox.Show(string.IsNullOrEmpty(s) ? "上传通道失败！接口无响应" : "平台返回：" + s, "系统提示");
        }
    }
}

namespace Park_manage.定制项目._2023.接口84_成都鼎信简车场对接.upload
{
    /// <summary>
    /// Follows the same numbered pattern as the subclasses above; only the namespace differs.
    /// </summary>
    public class Form_UploadParkInfo_84 : park.parkSetting.Form_UploadParkInfo { public Form_UploadParkInfo_84() : base(84, "车场上传", "uid") { } }
}

namespace Park_manage.定制项目._2023.接口90_服务端协议.upload
{
    public class Form_UploadParkInfo_90 : park.parkSetting.Form_UploadParkInfo { public Form_UploadParkInfo_90() : base(90, "车场上传", "parkId") { } }
}

namespace Park_manage.定制项目._2023.接口92_烟台元泰.upload
{
    public class Form_UploadParkInfo_92 : park.parkSetting.Form_UploadParkInfo { public Form_UploadParkInfo_92() : base(92, "车场上传") { } }
}

namespace Park_manage.定制项目._2024.接口104_福州华星停车平台对接
{
    public class Form_UploadParkInfo_104 : park.parkSetting.Form_UploadParkInfo { public Form_UploadParkInfo_104() : base(104, "车场上传", "secretKey", "appId", "enterpriseCode") { } }
}

namespace Park_manage.定制项目._2024.接口116_徐州悦班停车平台对接.upload
{
    public class Form_UploadParkInfo_116 : park.parkSetting.Form_UploadParkInfo { public Form_UploadParkInfo_116() : base(116, "车场上传", "secretKey", "appId", "enterpriseCode") { } }
}

namespace Park_manage.定制项目._2024.接口120_魔方智诚停车平台接口
{
    public class Form_UploadParkInfo_120 : park.parkSetting.Form_UploadParkInfo { public Form_UploadParkInfo_120() : base(120, "车场上传") { } }
}

namespace Park_manage.定制项目._2025.接口129_盐城丰田智慧物联网平台.upload
{
    public class Form_UploadParkInfo_129 : park.parkSetting.Form_UploadParkInfo { public Form_UploadParkInfo_129() : base(129, "车场上传") { } }
}

namespace Park_manage.定制项目._2025.接口124_海康孝感智慧停车云平台对接
{
    /// <summary>
    /// 接口124的签名：与接口16相同，参数按键名排序拼成key=value&amp;...&amp;secret后取SHA256
    /// </summary>
    public class DingZhi_JieKou124_Sign
    {
        /// <summary>
        /// Passes the same map and secret straight through, so any change to the interface 16
        /// signing also changes this one.
        /// </summary>
        public static string CreateSign(System.Collections.Generic.Dictionary<string, object> map, string secret)
        {
            return Park_common.unit.DingZhi_JieKou16_Sign.CreateSign(map, secret);
        }
    }
}
