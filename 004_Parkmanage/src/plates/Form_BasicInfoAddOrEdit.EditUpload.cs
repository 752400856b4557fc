/*
 * Builds a vehicle record from the edit form's controls and sends it to the one regional platform
 * enabled in ParkConfig, then tells the user the outcome and returns whether the platform accepted
 * it. The branches read the same form controls, such as plate colour, fuel, emission stage, dates,
 * VIN, engine number and image file names, and turn the combo-box labels into each platform's own
 * codes. Pictures are read from files under ParkImgUrl and sent in one of three ways: inline as
 * base64, as separate file uploads, or as bytes inside a protobuf command. Most branches log a
 * shortened payload before the full pictures are put in.
 */
using CCWin;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using global::Park_manage.定制项目._2024;
using Park_common.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_charge;
using Park_charge.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Park_manage.plates
{
    public partial class Form_BasicInfoAddOrEdit : Skin_DevExpress
    {
        #region  编辑平台上传
        /// <summary>
        /// Sends the edited vehicle to the one regional platform switched on in ParkConfig and
        /// shows the outcome in a message box. Returns true only when that platform reports
        /// success, or when no platform is on. Each branch maps the combo-box texts to that
        /// platform's own codes. The comparisons are exact string matches, so a label that differs
        /// by a character, a space or a full-width bracket falls to the default case, or to no key
        /// at all where the switch has no default.
        /// </summary>
        private bool uploadData_edit(string plateNumber, string plateTypeStr)
        {
            // Only the first platform whose switch equals 1 is served, in this order: 102, 93,
            // 104, 105, 82, 106, 112, 113, 116, 120, 123. If several switches are 1, the later
            // platforms get nothing from an edit. When none is on, the method shows the save
            // message and returns true.
            if (ParkConfig.ParkServer_DingZhi_JieKou102_Open == 1)
            {
                // The 102 record is a Newtonsoft JObject, while the other HTTP branches fill a
                // Dictionary. JObject.Add throws when the key is already present, so each key may
                // be added only once. Every switch below adds at most one key per run, because
                // each case ends in break. Values added as strings serialise as JSON strings, and
                // values of other types keep their own JSON type.
                JObject jsonObject102 = new JObject();
                // cph takes the plateNumber argument, not a text box, so the caller decides which
                // plate text reaches the platform. The same argument is passed on unchanged if the
                // record is re-sent through uploadData.
                jsonObject102.Add("cph", plateNumber);
                // The colour label is matched as exact text. For example, "黄色" gives "1" and "黄绿"
                // gives "6". This switch lists neither "绿色" nor "黄绿色", which some other branches
                // accept, so with those labels the record goes out with the default "5".
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        jsonObject102.Add("cpys", "0");
                        break;
                    case "黄色":
                        jsonObject102.Add("cpys", "1");
                        break;
                    case "白色":
                        jsonObject102.Add("cpys", "2");
                        break;
                    case "黑色":
                        jsonObject102.Add("cpys", "3");
                        break;
                    case "新能源":
                        jsonObject102.Add("cpys", "4");
                        break;
                    case "其他":
                        jsonObject102.Add("cpys", "5");
                        break;
                    case "黄绿":
                        jsonObject102.Add("cpys", "6");
                        break;
                    // An unknown label and the explicit "其他" both give "5", so the platform cannot
                    // tell them apart.
                    default:
                        jsonObject102.Add("cpys", "5");
                        break;
                }


                // This switch has no default, so a stage label not listed adds no pfjd key, and
                // the platform receives the record without it.
                switch (comboBox_paiFangDuan.Text)
                {
                    // Each stage label maps to its digit, so "国3" gives "3". Only this branch and
                    // the 105 branch list "国0". The other branches send an unlisted "国0" through
                    // their own default.
                    case "国0":
                        jsonObject102.Add("pfjd", "0");
                        break;
                    case "国1":
                        jsonObject102.Add("pfjd", "1");
                        break;
                    case "国2":
                        jsonObject102.Add("pfjd", "2");
                        break;
                    case "国3":
                        jsonObject102.Add("pfjd", "3");
                        break;
                    case "国4":
                        jsonObject102.Add("pfjd", "4");
                        break;
                    case "国5":
                        jsonObject102.Add("pfjd", "5");
                        break;
                    case "国6":
                        jsonObject102.Add("pfjd", "6");
                        break;
                    // For this platform, 国7 is sent as "6", the same code as 国6. Branches 82, 106
                    // and 112 send "7".
                    case "国7":
                        jsonObject102.Add("pfjd", "6");
                        break;
                    // "电动" gives the letter "D" and "无排放阶段" gives "X". When pfjd is present it may
                    // therefore hold a digit or a letter, and it is always a JSON string.
                    case "电动":
                        jsonObject102.Add("pfjd", "D");
                        break;
                    case "无排放阶段":
                        jsonObject102.Add("pfjd", "X");
                        break;
                }
                // zcrq is the picker's displayed text, unchanged. Its format follows the picker's
                // display settings rather than a fixed pattern, so changing how the picker shows
                // dates changes what this platform receives.
                jsonObject102.Add("zcrq", dateTimePicker_registeredTime.Text);
                jsonObject102.Add("vin", textBox_carVinNum.Text);
                jsonObject102.Add("fdjh", textBox_engineNum.Text);
                // cllx carries plateTypeStr, the type code passed in by the caller, not a value
                // read from a box on this form.
                jsonObject102.Add("cllx", plateTypeStr);
                // Each image text box holds a name relative to ParkImgUrl. The two are joined as
                // plain strings, so ParkImgUrl must already end with a separator.
                string driverCardImageGoodTravelUrl = ParkConfig.ParkImgUrl + textBox_driverCardImage3.Text;
                // Three pictures are prepared for this platform. textBox_driverCardImage3 feeds
                // clzp, textBox_driverCardImage2 feeds scqd and textBox_driverCardImage feeds xsz.
                // Each string starts empty and stays empty when its file is absent.
                string driverCardImageStrGoodTravel = "";
                // With an empty text box, the joined path is ParkImgUrl itself, a folder.
                // File.Exists returns false for a folder, so no picture is read and the field
                // stays empty.
                if (File.Exists(driverCardImageGoodTravelUrl))
                {
                    // The helper shrinks the picture, with 300 as its limit argument, and returns
                    // it as text. The Replace that follows removes only a jpg data-URI prefix, so
                    // any other prefix would stay in the text that is sent.
                    driverCardImageStrGoodTravel = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImageGoodTravelUrl, 300);
                    // Only the jpg data-URI prefix is removed, so the platform receives bare
                    // base64. A missing file leaves the string empty, and an empty field is sent.
                    driverCardImageStrGoodTravel = driverCardImageStrGoodTravel.Replace("data:image/jpg;base64,", "");
                }
                //行驶证8图片
                string driverCardImageGoodTravelUrl89 = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                string driverCardImageStrGoodTravel89 = "";
                if (File.Exists(driverCardImageGoodTravelUrl89))
                {
                    // Same steps as the picture above, for the image named in
                    // textBox_driverCardImage2. This string is later added under scqd.
                    driverCardImageStrGoodTravel89 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImageGoodTravelUrl89, 300);
                    driverCardImageStrGoodTravel89 = driverCardImageStrGoodTravel89.Replace("data:image/jpg;base64,", "");
                }
                //行驶证7图片
                string driverCardImageGoodTravelUrl7 = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                string driverCardImageStrGoodTravel7 = "";
                if (File.Exists(driverCardImageGoodTravelUrl7))
                {
                    // Same steps again, for textBox_driverCardImage. This string is later added
                    // under xsz.
                    driverCardImageStrGoodTravel7 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImageGoodTravelUrl7, 300);
                    driverCardImageStrGoodTravel7 = driverCardImageStrGoodTravel7.Replace("data:image/jpg;base64,", "");
                }

                // This switch also has no default, so an unlisted fuel label leaves rllx out of
                // the record.
                switch (comboBox_fuelType.Text)
                {
                    // Fuel labels map to letters. For example, "柴油" gives "B" and "电" gives "C".
                    // The letters are not consecutive: after "液化石油气" as "F", "甲醇" jumps to "L".
                    // The no-power label gives "Y" only when written with half-width brackets and
                    // with 仅限.
                    case "汽油":
                        jsonObject102.Add("rlzl", "A");
                        break;
                    case "柴油":
                        jsonObject102.Add("rlzl", "B");
                        break;
                    case "电":
                        jsonObject102.Add("rlzl", "C");
                        break;
                    case "混合油":
                        jsonObject102.Add("rlzl", "D");
                        break;
                    case "天然气":
                        jsonObject102.Add("rlzl", "E");
                        break;
                    case "液化石油气":
                        jsonObject102.Add("rlzl", "F");
                        break;
                    case "甲醇":
                        jsonObject102.Add("rlzl", "L");
                        break;
                    case "乙醇":
                        jsonObject102.Add("rlzl", "M");
                        break;
                    case "太阳能":
                        jsonObject102.Add("rlzl", "N");
                        break;
                    case "混合动力":
                        jsonObject102.Add("rlzl", "O");
                        break;
                    case "氢":
                        jsonObject102.Add("rlzl", "P");
                        break;
                    case "生物燃料":
                        jsonObject102.Add("rlzl", "Q");
                        break;
                    case "无(仅限全挂车等无动力)":
                        jsonObject102.Add("rlzl", "Y");
                        break;
                    case "其它":
                        jsonObject102.Add("rlzl", "Z");
                        break;
                }

                // hdzzl is added as a decimal, so it serialises as a JSON number, while every
                // other field here is a string.
                jsonObject102.Add("hdzzl", numeric_yunShuLiang.Value);

                // isobd is a fixed "2" on every edit, whatever the form shows.
                jsonObject102.Add("isobd", "2");


                // Serialised before the three picture fields are added, so the debug log holds the
                // record without the large base64 strings. The request sent at 185 still carries
                // all the fields.
                string sendData102 = JsonConvert.SerializeObject(jsonObject102); ;
                Log.Debug("发送平台数据：[2.2.3. 车辆基本信息编辑] |数据：" + sendData102);

                // These keys must be added after the log line above and before UploadPlate. A
                // picture whose file is missing goes as an empty string, not an absent key.
                jsonObject102.Add("xsz", driverCardImageStrGoodTravel7);
                jsonObject102.Add("clzp", driverCardImageStrGoodTravel);
                jsonObject102.Add("scqd", driverCardImageStrGoodTravel89);
                // UploadPlate receives the whole JObject, pictures included, with a second
                // argument of 2, and returns the platform's reply as text. This branch does not
                // log the reply, so only a parse failure leaves a trace in the log.
                string jsonStr = 定制项目._2024.接口102_唐山门禁视频监控系统.DingZhi_JieKou102_Upload.UploadPlate(jsonObject102, 2);
                // An empty or null reply, or one that fails to parse, falls through to return
                // false with no message box.
                if (!string.IsNullOrEmpty(jsonStr))
                {
                    JObject obj = null;
                    try
                    {
                        // The cast to JObject throws if the reply is valid JSON but not an object,
                        // such as an array or a bare number. The catch then logs the text and
                        // leaves obj null. Every branch that reads a JSON reply uses this same
                        // parse-and-cast pattern.
                        obj = (JObject)JsonConvert.DeserializeObject(jsonStr);
                    }
                    catch (Exception ee)
                    {
                        Log.Debug("解析返回数据异常：" + ee.Message + "||数据：" + jsonStr);
                    }

                    // On a reply that is not JSON or lacks "code", this branch shows nothing, and
                    // the method returns false at the end.
                    if (null != obj && obj.ContainsKey("code"))
                    {
                        // ToString on the token gives the bare value, so both a numeric 10000 and
                        // the string "10000" compare equal to "10000".
                        string code = obj.GetValue("code").ToString();
                        if ("10000".Equals(code))
                        {
                            // The message box is modal, so true is returned only after the user
                            // closes it.
                            MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return true;
                        }
                        else
                        {
                            // On any code other than 10000 the reply must carry "meg", because its
                            // text is read here without a check.
                            string meg = obj.GetValue("meg").ToString();
                            // The text must match exactly. Any other wording, even one with an
                            // extra space, is treated as an ordinary failure and shown to the
                            // user.
                            if ("车辆信息不存在".Equals(meg))
                            {
                                // A reply saying the vehicle does not exist is not treated as a
                                // failure. The record is sent again through the add path with the
                                // same plate and type, and whatever that call returns becomes the
                                // result of this edit.
                                return uploadData(plateNumber, plateTypeStr);
                            }
                            else
                            {
                                // After this box is closed, control leaves the branch and reaches
                                // the method's final return false.
                                MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }


            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou93_Open == 1)
            {

                // The 93 platform takes a JSON-RPC 2.0 call. The envelope has a fixed id of "1",
                // the method name receiveTranVehicle, and the params list built below.
                Dictionary<string, object> 接口93jsonObj = new Dictionary<string, object>();
                接口93jsonObj.Add("jsonrpc", "2.0");
                接口93jsonObj.Add("id", "1");
                接口93jsonObj.Add("method", "receiveTranVehicle");

                // The JSON-RPC "params" is a positional list. The receiver reads the park id
                // first, the token second and the vehicle record third.
                List<object> param93 = new List<object>();
                // The park id from ParkConfig is used twice: once as the first positional
                // parameter and again as enterprise_num inside the vehicle record.
                param93.Add(ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                param93.Add(定制项目._2024.接口93_湖北宜昌重污染天气平台.DingZhi_JieKou93_Upload.GetToken());
                Dictionary<string, object> value93 = new Dictionary<string, object>();
                value93.Add("enterprise_num", ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                // reg_type is a fixed "A" on every edit.
                value93.Add("reg_type", "A");
                value93.Add("vin", textBox_carVinNum.Text);
                value93.Add("cnumberplate", plateNumber);
                // Several display labels map to the same code: any of the three green-plate labels
                // gives 4, and either green-yellow label gives 6. Labels outside this list go out
                // as 5.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        value93.Add("plate_color", "0");
                        break;
                    case "黄色":
                        value93.Add("plate_color", "1");
                        break;
                    case "白色":
                        value93.Add("plate_color", "2");
                        break;
                    case "黑色":
                        value93.Add("plate_color", "3");
                        break;
                    case "绿色":
                    case "新能源":
                    case "新能源绿牌":
                        value93.Add("plate_color", "4");
                        break;
                    case "黄绿色":
                    case "新能源绿黄牌":
                        value93.Add("plate_color", "6");
                        break;
                    default:
                        value93.Add("plate_color", "5");
                        break;
                }

                // vehicle_type carries plateTypeStr from the caller.
                value93.Add("vehicle_type", plateTypeStr);

                // This fuel table has no case for "氢" or "生物燃料", so those labels go out as "Z".
                // The no-power case matches only the bare label "无". The 102, 82, 106 and 120
                // branches use a longer bracketed label instead.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        value93.Add("fuel_type", "A");
                        break;
                    case "柴油":
                        value93.Add("fuel_type", "B");
                        break;
                    case "电":
                        value93.Add("fuel_type", "C");
                        break;
                    case "混合油":
                        value93.Add("fuel_type", "D");
                        break;
                    case "天然气":
                        value93.Add("fuel_type", "E");
                        break;
                    case "液化石油气":
                        value93.Add("fuel_type", "F");
                        break;
                    case "甲醇":
                        value93.Add("fuel_type", "L");
                        break;
                    case "乙醇":
                        value93.Add("fuel_type", "M");
                        break;
                    case "太阳能":
                        value93.Add("fuel_type", "N");
                        break;
                    case "混合动力":
                        value93.Add("fuel_type", "O");
                        break;
                    case "无":
                        value93.Add("fuel_type", "Y");
                        break;
                    default:
                        value93.Add("fuel_type", "Z");
                        break;
                }
                // There is no case for "国0" or "国7" here. Both go out as "X", the same code as any
                // unknown stage.
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        value93.Add("standard", "1");
                        break;
                    case "国2":
                        value93.Add("standard", "2");
                        break;
                    case "国3":
                        value93.Add("standard", "3");
                        break;
                    case "国4":
                        value93.Add("standard", "4");
                        break;
                    case "国5":
                        value93.Add("standard", "5");
                        break;
                    case "国6":
                        value93.Add("standard", "6");
                        break;
                    case "电动":
                        value93.Add("standard", "D");
                        break;
                    default:
                        value93.Add("standard", "X");
                        break;
                }
                // vehicle_brand is filled from the vehicleModel box.
                value93.Add("vehicle_brand", vehicleModel.Text);
                value93.Add("engine_number", textBox_engineNum.Text);

                // gvm is the form quantity times 1000, as text. For example, 31.5 becomes
                // "31500.0", because the decimal keeps the scale of the input.
                value93.Add("gvm", (1000 * numeric_yunShuLiang.Value).ToString());
                // Removing the dashes turns yyyy-MM-dd into yyyyMMdd. This holds only while the
                // pickers display dash-separated dates.
                value93.Add("register_time_str", dateTimePicker_registeredTime.Text.Replace("-", ""));
                value93.Add("issue_date_str", issueDate.Text.Replace("-", ""));

                // owner_name comes from ownerName. The use code below comes from the useCharacter
                // combo box.
                value93.Add("owner_name", ownerName.Text);
                // Use labels map to letters A to S. "租赁货运" and "租赁" share "G", and the two
                // dangerous-goods labels share "R". An unlisted label goes out as "A", the same
                // code as "非营运".
                switch (useCharacter.Text)
                {
                    case "非营运":
                        value93.Add("use_type", "A");
                        break;
                    case "公路客运":
                        value93.Add("use_type", "B");
                        break;
                    case "公交客运":
                        value93.Add("use_type", "C");
                        break;
                    case "出租客运":
                        value93.Add("use_type", "D");
                        break;
                    case "旅游客运":
                        value93.Add("use_type", "E");
                        break;
                    case "货运":
                        value93.Add("use_type", "F");
                        break;
                    case "租赁货运":
                    case "租赁":
                        value93.Add("use_type", "G");
                        break;
                    case "警用":
                        value93.Add("use_type", "H");
                        break;
                    case "消防":
                        value93.Add("use_type", "I");
                        break;
                    case "救护":
                        value93.Add("use_type", "J");
                        break;
                    case "工程抢险":
                        value93.Add("use_type", "K");
                        break;
                    case "营转非":
                        value93.Add("use_type", "L");
                        break;
                    case "出租转非":
                        value93.Add("use_type", "M");
                        break;
                    case "教练":
                        value93.Add("use_type", "N");
                        break;
                    case "幼儿校车":
                        value93.Add("use_type", "O");
                        break;
                    case "小学生校车":
                        value93.Add("use_type", "P");
                        break;
                    case "初中生校车":
                        value93.Add("use_type", "Q");
                        break;
                    case "危险废物运输":
                    case "危险品运输":
                        value93.Add("use_type", "R");
                        break;
                    case "中小学生校车":
                        value93.Add("use_type", "S");
                        break;
                    default:
                        value93.Add("use_type", "A");
                        break;
                }
                // motorcade is filled from textBox_goodsName.
                value93.Add("motorcade", textBox_goodsName.Text);
                // The contact phone is always sent empty.
                value93.Add("contact_tel", "");

                //行驶证7图片
                string driverCardImageStr10 = "";
                // In this branch, inventoryBase64Str is fed from textBox_driverCardImage2 and
                // licenseBase64Str from textBox_driverCardImage. The first is shrunk with limit 80
                // and the second with 300.
                string licenseFileFullName10 = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                string licenseFileName10 = licenseFileFullName10.Substring(licenseFileFullName10.LastIndexOf("\\") + 1);
                if (File.Exists(licenseFileFullName10))
                {
                    // This platform passes 80 as the helper's limit for the first picture and 300
                    // for the second at 427. The same argument is 300 in most other branches.
                    driverCardImageStr10 = ImageUtil.GetThumImageToBase64_LimitSize(licenseFileFullName10, 80);
                    driverCardImageStr10 = driverCardImageStr10.Replace("data:image/jpg;base64,", "");
                }
                // The full local path is stored for now so the log line at 439 shows which file
                // was meant. It is overwritten with the picture at 443 before sending.
                value93.Add("inventoryBase64Str", licenseFileFullName10);
                //行驶证8图片
                string driverCardImageStr11 = "";
                // Reusing licenseFileFullName10 for the second picture does not change the path
                // already stored under inventoryBase64Str. The dictionary keeps its own reference
                // to the earlier string.
                licenseFileFullName10 = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                licenseFileName10 = licenseFileFullName10.Substring(licenseFileFullName10.LastIndexOf("\\") + 1);
                if (File.Exists(licenseFileFullName10))
                {
                    driverCardImageStr11 = ImageUtil.GetThumImageToBase64_LimitSize(licenseFileFullName10, 300);
                    driverCardImageStr11 = driverCardImageStr11.Replace("data:image/jpg;base64,", "");
                }
                value93.Add("licenseBase64Str", licenseFileFullName10);
                // is_online is a fixed "1".
                value93.Add("is_online", "1");

                // param93 holds a reference to value93, not a copy. Later changes to value93
                // therefore appear in every list that contains it.
                param93.Add(value93);
                接口93jsonObj.Add("params", param93);

                // This first serialisation feeds the log below. It carries the first token and the
                // local file paths in the picture keys.
                string data = JsonConvert.SerializeObject(接口93jsonObj);
                string whichLogDesc = " [车辆信息上传] ";
                // The service path is appended to the configured base URL as plain text. A base
                // that ends in "/" therefore produces a double slash in the address.
                string url = ParkConfig.ParkServer_DingZhi_JieKou93_httpUrl + "/ln_InterfaceServer/rpc/DataService";
                Log.Debug("发送平台数据：" + whichLogDesc + "|地址：" + url + "|数据：" + data);



                // The log at 439 showed the file paths in these two keys. They are now replaced
                // with the base64 pictures. A missing file sends an empty string here, not the
                // path.
                value93["inventoryBase64Str"] = driverCardImageStr10;
                value93["licenseBase64Str"] = driverCardImageStr11;
                // The params list is rebuilt with a second GetToken call, so the token sent may
                // differ from the one in the log. The three positional parameters must stay in
                // this order: park id, token, record.
                param93 = new List<object>();
                param93.Add(ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                param93.Add(定制项目._2024.接口93_湖北宜昌重污染天气平台.DingZhi_JieKou93_Upload.GetToken());
                param93.Add(value93);
                接口93jsonObj["params"] = param93;
                // This second serialisation, with the pictures and the second token, is the body
                // that is actually posted.
                data = JsonConvert.SerializeObject(接口93jsonObj);

                //发送
                string result93 = 定制项目._2024.接口93_湖北宜昌重污染天气平台.DingZhi_JieKou93_Upload.PostByJson(url, data);
                // The full reply text is logged before any parsing, so a malformed reply can still
                // be read in the log.
                Log.Debug("收到平台数据：" + whichLogDesc + result93);
                JObject jsonObject93 = null;
                try
                {
                    jsonObject93 = (JObject)JsonConvert.DeserializeObject(result93);
                }
                catch (Exception ee)
                {
                    Log.Debug("解析返回数据异常：" + ee.Message + "||数据：" + result93);
                }

                // Success is the literal text "SUCCESS" in "result". The failure message repeats
                // that same field.
                if (null != jsonObject93 && jsonObject93.ContainsKey("result"))
                {
                    string code = jsonObject93.GetValue("result").ToString();
                    if ("SUCCESS".Equals(code))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        string meg = jsonObject93.GetValue("result").ToString();
                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1)
            {
                // The 104 record is one flat dictionary. It holds the enterprise code from
                // ParkConfig, the vehicle fields, two file ids, and finally a sign computed over
                // all of them.
                Dictionary<string, object> jsonObject104 = new Dictionary<string, object>();
                jsonObject104.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
                jsonObject104.Add("plateNo", plateNumber);
                // Only five colour labels are listed here. "绿色", "黄绿色" and the other green labels
                // that some branches accept all go out as "5" on this platform.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        jsonObject104.Add("plateColor", "0");
                        break;
                    case "黄色":
                        jsonObject104.Add("plateColor", "1");
                        break;
                    case "白色":
                        jsonObject104.Add("plateColor", "2");
                        break;
                    case "黑色":
                        jsonObject104.Add("plateColor", "3");
                        break;
                    case "新能源":
                        jsonObject104.Add("plateColor", "4");
                        break;
                    default:
                        jsonObject104.Add("plateColor", "5");
                        break;
                }
                jsonObject104.Add("vehicleType", plateTypeStr);

                // This platform's fuel letters differ from the 102 table. Here "混合油" gives "C" and
                // "电" gives "N", while the 102 branch sends "D" and "C" for the same two labels.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        jsonObject104.Add("fuelType", "A");
                        break;
                    case "柴油":
                        jsonObject104.Add("fuelType", "B");
                        break;
                    case "混合油":
                        jsonObject104.Add("fuelType", "C");
                        break;
                    case "天然气":
                        jsonObject104.Add("fuelType", "D");
                        break;
                    case "液化石油气":
                        jsonObject104.Add("fuelType", "E");
                        break;
                    case "甲醇":
                        jsonObject104.Add("fuelType", "F");
                        break;
                    case "乙醇":
                        jsonObject104.Add("fuelType", "L");
                        break;
                    case "太阳能":
                        jsonObject104.Add("fuelType", "M");
                        break;
                    case "电":
                        jsonObject104.Add("fuelType", "N");
                        break;
                    case "混合动力":
                        jsonObject104.Add("fuelType", "O");
                        break;
                    case "氢":
                        jsonObject104.Add("fuelType", "P");
                        break;
                    case "生物燃料":
                        jsonObject104.Add("fuelType", "Q");
                        break;
                    // The no-power label must use full-width brackets and no 仅 to match here. The
                    // half-width spelling used by other branches goes out as "Z".
                    case "无（限全挂车等无动力）":
                        jsonObject104.Add("fuelType", "Y");
                        break;
                    default:
                        jsonObject104.Add("fuelType", "Z");
                        break;
                }

                jsonObject104.Add("vin", textBox_carVinNum.Text);
                jsonObject104.Add("engineNo", textBox_engineNum.Text);

                // This platform uses six use codes. A to E cover the listed labels, and F covers
                // any unlisted label, such as "公路客运".
                switch (useCharacter.Text)
                {
                    case "非营运":
                        jsonObject104.Add("useCharacter", "A");
                        break;
                    case "营转非":
                        jsonObject104.Add("useCharacter", "B");
                        break;
                    case "货运":
                        jsonObject104.Add("useCharacter", "C");
                        break;
                    case "租赁":
                    case "租赁货运":
                        jsonObject104.Add("useCharacter", "D");
                        break;
                    case "危险品运输\t":
                    case "危险废物运输":
                        jsonObject104.Add("useCharacter", "E");
                        break;
                    default:
                        jsonObject104.Add("useCharacter", "F");
                        break;
                }
                // ownerName, userAddress and vehicleModel are sent as typed, with no trimming.
                jsonObject104.Add("ownerName", ownerName.Text);
                jsonObject104.Add("address", userAddress.Text);
                jsonObject104.Add("vehicleModel", vehicleModel.Text);
                jsonObject104.Add("registerDate", dateTimePicker_registeredTime.Text.Replace("-", ""));
                jsonObject104.Add("issueDate", issueDate.Text.Replace("-", ""));

                // As on the 93 platform, "国0" and "国7" have no case and go out as "X".
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        jsonObject104.Add("emissionRank", "1");
                        break;
                    case "国2":
                        jsonObject104.Add("emissionRank", "2");
                        break;
                    case "国3":
                        jsonObject104.Add("emissionRank", "3");
                        break;
                    case "国4":
                        jsonObject104.Add("emissionRank", "4");
                        break;
                    case "国5":
                        jsonObject104.Add("emissionRank", "5");
                        break;
                    case "国6":
                        jsonObject104.Add("emissionRank", "6");
                        break;
                    case "电动":
                        jsonObject104.Add("emissionRank", "D");
                        break;
                    default:
                        jsonObject104.Add("emissionRank", "X");
                        break;
                }
                // fileResultId104 starts empty. A missing licence file therefore still produces
                // the drivingLicensePhotos key, with an empty value.
                string fileResultId104 = "";
                string licenseFileFullName104 = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                // The file name is the text after the last backslash. For C:\imgs\car\a.jpg that
                // is a.jpg. With no backslash, LastIndexOf returns -1 and Substring(0) keeps the
                // whole path.
                string licenseFileName104 = licenseFileFullName104.Substring(licenseFileFullName104.LastIndexOf("\\") + 1);
                if (File.Exists(licenseFileFullName104))
                {
                    // The licence photo is uploaded on its own first, and only the id returned by
                    // the platform goes into the record. The file is uploaded even if the record
                    // upload below later fails. A missing file sends an empty id.
                    fileResultId104 = 定制项目._2024.DingZhi_JieKou104_Upload.UploadFile(licenseFileFullName104, licenseFileName104, 0);
                }
                // drivingLicensePhotos carries the id for textBox_driverCardImage.
                // boardListPhotos, below, carries the id for textBox_driverCardImage2.
                jsonObject104.Add("drivingLicensePhotos", fileResultId104);

                string fileResultId104_2 = "";
                licenseFileFullName104 = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                licenseFileName104 = licenseFileFullName104.Substring(licenseFileFullName104.LastIndexOf("\\") + 1);
                if (File.Exists(licenseFileFullName104))
                {
                    // The second picture goes through the same separate upload. Its id is
                    // independent of the first, so one id can be empty while the other is filled.
                    fileResultId104_2 = 定制项目._2024.DingZhi_JieKou104_Upload.UploadFile(licenseFileFullName104, licenseFileName104, 0);
                }
                jsonObject104.Add("boardListPhotos", fileResultId104_2);

                // The sign is computed over every key added so far, so it must be the last key
                // added. A field added after this line would not be covered by the signature.
                jsonObject104.Add("sign", 定制项目._2024.DingZhi_JieKou104_Sign.CreateSign(jsonObject104));


                //发送
                string result104 = 定制项目._2024.DingZhi_JieKou104_Upload.UploadVehicle(jsonObject104);
                // UploadVehicle returns the platform's reply as text. This branch writes neither
                // the sent record nor the reply to the log; only a parse failure is logged.
                JObject jsonObject104_2 = null;
                try
                {
                    jsonObject104_2 = (JObject)JsonConvert.DeserializeObject(result104);
                }
                catch (Exception ee)
                {
                    Log.Debug("解析返回数据异常：" + ee.Message + "||数据：" + result104);
                }

                // When the reply cannot be parsed or has no "code", the user is told the interface
                // did not respond.
                if (null != jsonObject104_2 && jsonObject104_2.ContainsKey("code"))
                {
                    // The code token is read as text, so both 1 and "1" count as success.
                    string code = jsonObject104_2.GetValue("code").ToString();
                    // Success on this platform is code "1". Other platforms use "10000", "200" or
                    // "0".
                    if ("1".Equals(code))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        // On failure the reply must carry "msg", because its value is read without
                        // a check.
                        string meg = jsonObject104_2.GetValue("msg").ToString();
                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);


                    }
                }
                else
                {
                    // Unlike the 102, 93, 112 and 113 branches, this branch tells the user when
                    // the reply is missing or has no code, and then returns false.
                    MessageBox.Show("上传失败:接口无响应", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou105_Open == 1)
            {
                // vehicleId is drawn fresh on every call, from 10000 to 99998 (the upper bound of
                // Next is exclusive). The same vehicle is therefore sent with a different id each
                // time it is edited.
                Park_charge.MyProto.UploadVehicleRequest vo = new Park_charge.MyProto.UploadVehicleRequest
                {
                    vehicleId = new Random().Next(10000, 99999).ToString(),
                    vehiclePlate = plateNumber,
                    Belong = ownerName.Text,
                    Phone = "",
                    vehicleType = plateType.Text,
                };
                // These arrays hold the full compressed pictures. Each stays null when its source
                // file is missing. Only the arrays that were filled are later put into the
                // request.
                byte[] truckCerMp = null;
                byte[] truckHbPage = null;
                byte[] truckCerSp = null;
                // The VIN, the fuel text and the registration date are copied straight onto the
                // request object. The date is the picker's DateTime Value, not its displayed text.
                vo.Vin = textBox_carVinNum.Text;
                // Fuel type and use nature go out as the displayed Chinese text, not as letter
                // codes. vehicleType is taken from plateType.Text, not from plateTypeStr.
                vo.fuelType = comboBox_fuelType.Text;
                vo.registerDate = dateTimePicker_registeredTime.Value;
                string 排放等级 = "";
                // Each stage label maps to a digit and "电动" maps to "D". Both "未知" and any
                // unlisted label, including "国7", go out as "X".
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国0":
                        排放等级 = "0";
                        break;
                    case "国1":
                        排放等级 = "1";
                        break;
                    case "国2":
                        排放等级 = "2";
                        break;
                    case "国3":
                        排放等级 = "3";
                        break;
                    case "国4":
                        排放等级 = "4";
                        break;
                    case "国5":
                        排放等级 = "5";
                        break;
                    case "国6":
                        排放等级 = "6";
                        break;
                    case "电动":
                        排放等级 = "D";
                        break;
                    case "未知":
                        排放等级 = "X";
                        break;
                    default:
                        排放等级 = "X";
                        break;
                }
                vo.Stage = 排放等级;
                // The quantity is sent as decimal text in the current culture's format, without
                // the ×1000 used by the 93 branch.
                vo.approvedMass = numeric_yunShuLiang.Value.ToString();
                // engineSn takes the engine number and epNum takes the value of textBox_greenNum.
                vo.engineSn = textBox_engineNum.Text;
                vo.epNum = textBox_greenNum.Text;
                vo.innerTruck = 1;
                // 车辆合格证照片


                string licenseFileFullName = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                // The pictures go into three fields. textBox_driverCardImage feeds truckCerMp,
                // textBox_driverCardImage2 feeds truckHbPage and textBox_driverCardImage3 feeds
                // truckCerSp.
                if (File.Exists(licenseFileFullName))
                {
                    // Fixed file names in the start-up folder are reused on each upload, so the
                    // old files are deleted first. File.Delete does not throw when the file is
                    // absent. Two uploads running at the same time would share these files.
                    File.Delete(Application.StartupPath + "\\truckCerMp.jpg");
                    File.Delete(Application.StartupPath + "\\truckCerMp_pictmp.jpg");

                    // This branch passes 200 as the helper's limit for all three pictures.
                    string driverCardImageStr = ImageUtil.GetThumImageToBase64_LimitSize(licenseFileFullName, 200);
                    driverCardImageStr = driverCardImageStr.Replace("\r\n", "").Replace("data:image/jpg;base64,", "");
                    // The helper's output is turned back into bytes, written to disk and then
                    // recompressed with quality argument 90. The platform receives the bytes of
                    // the recompressed file, not the helper's string.
                    byte[] arr = Convert.FromBase64String(driverCardImageStr);
                    // GDI+ needs the source stream to stay open while a Bitmap built from it is in
                    // use. The nested using blocks dispose the stream only after Save has written
                    // the file.
                    using (MemoryStream ms = new MemoryStream(arr))
                    using (Bitmap bmp = new Bitmap(ms))
                    {
                        bmp.Save(Application.StartupPath + "\\truckCerMp.jpg");
                    }

                    // CompressImage reads the file just written and saves a second file, with
                    // quality argument 90. This second file is the one loaded as bytes below.
                    定制项目._2024.ImageCompressor.CompressImage(Application.StartupPath + "\\truckCerMp.jpg", Application.StartupPath + "\\truckCerMp_pictmp.jpg", 90);

                    // Whatever LoadFileToBytes returns is kept. Only a non-empty array gets the
                    // placeholder at 744, so an empty or null result leaves the picture field
                    // unset.
                    arr = 定制项目._2024.ImageCompressor.LoadFileToBytes(Application.StartupPath + "\\truckCerMp_pictmp.jpg");
                    // truckCerMp keeps the full array, so it can be put back into the request
                    // after the log line.
                    truckCerMp = arr;
                    if (truckCerMp != null && truckCerMp.Length > 0)
                    {
                        // Only the first byte of each picture is put in the request for now, so
                        // the JSON debug string built at 824 stays short. The full arrays are put
                        // back at 825 to 827, before the protobuf command is built, so the order
                        // of these steps must be kept.
                        vo.truckCerMp = new byte[1] { truckCerMp[0] };
                    }
                }
                licenseFileFullName = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                if (File.Exists(licenseFileFullName))
                {
                    // Same delete, rebuild and compress steps as above, with the truckHbPage file
                    // names.
                    File.Delete(Application.StartupPath + "\\truckHbPage.jpg");
                    File.Delete(Application.StartupPath + "\\truckHbPage_pictmp.jpg");

                    string driverCardImageStr = ImageUtil.GetThumImageToBase64_LimitSize(licenseFileFullName, 200);
                    // Line breaks are removed along with the prefix before decoding the base64.
                    driverCardImageStr = driverCardImageStr.Replace("\r\n", "").Replace("data:image/jpg;base64,", "");
                    byte[] arr = Convert.FromBase64String(driverCardImageStr);
                    using (MemoryStream ms = new MemoryStream(arr))
                    using (Bitmap bmp = new Bitmap(ms))
                    {
                        bmp.Save(Application.StartupPath + "\\truckHbPage.jpg");
                    }

                    定制项目._2024.ImageCompressor.CompressImage(Application.StartupPath + "\\truckHbPage.jpg", Application.StartupPath + "\\truckHbPage_pictmp.jpg", 90);

                    arr = 定制项目._2024.ImageCompressor.LoadFileToBytes(Application.StartupPath + "\\truckHbPage_pictmp.jpg");
                    truckHbPage = arr;
                    if (truckHbPage != null && truckHbPage.Length > 0)
                    {
                        vo.truckHbPage = new byte[1] { truckHbPage[0] };
                    }
                }
                licenseFileFullName = ParkConfig.ParkImgUrl + textBox_driverCardImage3.Text;
                if (File.Exists(licenseFileFullName))
                {
                    // Same steps for the third picture, with the truckCerSp file names.
                    File.Delete(Application.StartupPath + "\\truckCerSp.jpg");
                    File.Delete(Application.StartupPath + "\\truckCerSp_pictmp.jpg");

                    string driverCardImageStr = ImageUtil.GetThumImageToBase64_LimitSize(licenseFileFullName, 200);
                    driverCardImageStr = driverCardImageStr.Replace("\r\n", "").Replace("data:image/jpg;base64,", "");
                    byte[] arr = Convert.FromBase64String(driverCardImageStr);
                    using (MemoryStream ms = new MemoryStream(arr))
                    using (Bitmap bmp = new Bitmap(ms))
                    {
                        bmp.Save(Application.StartupPath + "\\truckCerSp.jpg");
                    }

                    定制项目._2024.ImageCompressor.CompressImage(Application.StartupPath + "\\truckCerSp.jpg", Application.StartupPath + "\\truckCerSp_pictmp.jpg", 90);

                    arr = 定制项目._2024.ImageCompressor.LoadFileToBytes(Application.StartupPath + "\\truckCerSp_pictmp.jpg");
                    truckCerSp = arr;
                    if (truckCerSp != null && truckCerSp.Length > 0)
                    {
                        vo.truckCerSp = new byte[1] { truckCerSp[0] };
                    }
                }
                // This value of 0, not the 1 set at 721, is the one that goes out.
                vo.innerTruck = 0;
                // moduleType 11, webStatus 1 and vehicleKind "0" are fixed on every edit.
                // useNature is the displayed text of useCharacter.
                vo.moduleType = 11;
                vo.useNature = useCharacter.Text;
                vo.webStatus = 1;
                // The colour mapping matches the 93 branch. The three green labels give "4", the
                // two green-yellow labels give "6", and any other label gives "5".
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        vo.plateColor = "0";
                        break;
                    case "黄色":
                        vo.plateColor = "1";
                        break;
                    case "白色":
                        vo.plateColor = "2";
                        break;
                    case "黑色":
                        vo.plateColor = "3";
                        break;
                    case "绿色":
                    case "新能源":
                    case "新能源绿牌":
                        vo.plateColor = "4";
                        break;
                    case "黄绿色":
                    case "新能源绿黄牌":
                        vo.plateColor = "6";
                        break;
                    default:
                        vo.plateColor = "5";
                        break;
                }
                vo.vehicleKind = "0";

                // This JSON exists only for the log at 837. The bytes actually sent are the
                // protobuf serialisation of cmd at 840, after the full pictures are restored.
                string jsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(vo);
                // Restores the full compressed pictures over the one-byte placeholders. A picture
                // whose file was missing stays null and is left out of the message.
                vo.truckCerMp = truckCerMp;
                vo.truckHbPage = truckHbPage;
                vo.truckCerSp = truckCerSp;
                // If the parse below fails, int.TryParse writes 0, so cId is 0.
                int cId = 0;

                // The command id is the digit 3 followed by plateId. For example, a plateId of 15
                // gives 315. If the joined text is not a whole number or exceeds int.MaxValue, for
                // example when plateId has nine or more digits, TryParse leaves cId at 0.
                int.TryParse("3" + plateId, out cId);
                // The command pairs the request with its command name and id, so the receiver can
                // tell which message the payload holds.
                Park_charge.MyProto.Command cmd = new Park_charge.MyProto.Command
                {
                    commandId = cId,
                    commandName = Park_charge.MyProto.CommandNames.UploadVehicleRequest,
                    uploadVehicleRequest = vo
                };
                // The logged JSON shows each picture as one byte, because jsonStr was built before
                // the full arrays were put back.
                Log.Debug("发送服务端数据  上传车辆信息: " + jsonStr);
                try
                {
                    // Serializeby turns the whole command, full pictures included, into protobuf
                    // bytes. SendMsg then sends them with a second argument of 0 and reports only
                    // whether the send completed. No reply from the platform is read here.
                    byte[] msg3 = ProtoBufHelper.Serializeby(cmd);
                    // A false return is reported as "not connected to the server". An exception
                    // during serialisation or sending is written only to the console, and the
                    // method then returns false at the end without any message box.
                    bool isComplete = 定制项目._2024.SocketClient_105.SendMsg(msg3, 0);
                    if (isComplete)
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("上传失败,未连接服务器", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                catch (Exception ee)
                {
                    // Exceptions go only to the console, not to the log file, so a failed send
                    // here leaves no trace in the program's log.
                    Console.WriteLine(ee.StackTrace);
                    Console.WriteLine(ee.Message);
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1)
            {

                // The 82 envelope holds organ, a fixed ipctype of "shareVehInfo", a token, and a
                // nested value dictionary with the vehicle.
                Dictionary<string, object> 接口82jsonObj = new Dictionary<string, object>();
                接口82jsonObj.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
                接口82jsonObj.Add("ipctype", "shareVehInfo");
                // The token is fetched twice, once for the envelope and again at 869 for the inner
                // value. Each call may return a different token.
                接口82jsonObj.Add("access_token", 定制项目._2024.DingZhi_JieKou82_Upload.GetToken());

                Dictionary<string, object> value82 = new Dictionary<string, object>();

                value82.Add("accessToken", 定制项目._2024.DingZhi_JieKou82_Upload.GetToken());
                value82.Add("companySecretCode", ParkConfig.ParkServer_DingZhi_JieKou82_companySecretCode);
                // license carries plateNumber, and vehicleType, below, carries plateTypeStr.
                value82.Add("license", plateNumber);
                // On this platform "黄绿色" shares "4" with the green labels. The 93, 106 and 112
                // branches send "6" for that label.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        value82.Add("licenseColor", "0");
                        break;
                    case "黄色":
                        value82.Add("licenseColor", "1");
                        break;
                    case "白色":
                        value82.Add("licenseColor", "2");
                        break;
                    case "黑色":
                        value82.Add("licenseColor", "3");
                        break;
                    case "绿色":
                    case "新能源":
                    case "黄绿色":
                        value82.Add("licenseColor", "4");
                        break;
                    default:
                        value82.Add("licenseColor", "5");
                        break;
                }
                value82.Add("vehicleType", plateTypeStr);
                value82.Add("vin", textBox_carVinNum.Text);
                // This use table has the same labels and letters A to S as the 93 branch. Unlisted
                // labels go out as "A".
                switch (useCharacter.Text)
                {
                    case "非营运":
                        value82.Add("useCharacter", "A");
                        break;
                    case "公路客运":
                        value82.Add("useCharacter", "B");
                        break;
                    case "公交客运":
                        value82.Add("useCharacter", "C");
                        break;
                    case "出租客运":
                        value82.Add("useCharacter", "D");
                        break;
                    case "旅游客运":
                        value82.Add("useCharacter", "E");
                        break;
                    case "货运":
                        value82.Add("useCharacter", "F");
                        break;
                    case "租赁货运":
                    case "租赁":
                        value82.Add("useCharacter", "G");
                        break;
                    case "警用":
                        value82.Add("useCharacter", "H");
                        break;
                    case "消防":
                        value82.Add("useCharacter", "I");
                        break;
                    case "救护":
                        value82.Add("useCharacter", "J");
                        break;
                    case "工程抢险":
                        value82.Add("useCharacter", "K");
                        break;
                    case "营转非":
                        value82.Add("useCharacter", "L");
                        break;
                    case "出租转非":
                        value82.Add("useCharacter", "M");
                        break;
                    case "教练":
                        value82.Add("useCharacter", "N");
                        break;
                    case "幼儿校车":
                        value82.Add("useCharacter", "O");
                        break;
                    case "小学生校车":
                        value82.Add("useCharacter", "P");
                        break;
                    case "初中生校车":
                        value82.Add("useCharacter", "Q");
                        break;
                    case "危险废物运输":
                    case "危险品运输":
                        value82.Add("useCharacter", "R");
                        break;
                    case "中小学生校车":
                        value82.Add("useCharacter", "S");
                        break;
                    default:
                        value82.Add("useCharacter", "A");
                        break;
                }

                // The owner name is stored under the key "onwer", exactly as written, so renaming
                // the key changes what the platform receives.
                value82.Add("engineNo", textBox_engineNum.Text);
                value82.Add("onwer", ownerName.Text);
                value82.Add("address", userAddress.Text);
                value82.Add("model", vehicleModel.Text);

                // Fuel letters here follow the 102 table, with "Z" for any unlisted label.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        value82.Add("fuelType", "A");
                        break;
                    case "柴油":
                        value82.Add("fuelType", "B");
                        break;
                    case "电":
                        value82.Add("fuelType", "C");
                        break;
                    case "混合油":
                        value82.Add("fuelType", "D");
                        break;
                    case "天然气":
                        value82.Add("fuelType", "E");
                        break;
                    case "液化石油气":
                        value82.Add("fuelType", "F");
                        break;
                    case "甲醇":
                        value82.Add("fuelType", "L");
                        break;
                    case "乙醇":
                        value82.Add("fuelType", "M");
                        break;
                    case "太阳能":
                        value82.Add("fuelType", "N");
                        break;
                    case "混合动力":
                        value82.Add("fuelType", "O");
                        break;
                    case "无(仅限全挂车等无动力)":
                        value82.Add("fuelType", "Y");
                        break;
                    default:
                        value82.Add("fuelType", "Z");
                        break;
                }
                // networkStatus is a fixed "1".
                value82.Add("networkStatus", "1");

                // cdmc is filled from textBox_goodsName.
                value82.Add("cdmc", textBox_goodsName.Text);
                // Dates go as the picker's displayed text, unchanged, unlike the 93 and 104
                // branches, which strip the dashes.
                value82.Add("registerDate", dateTimePicker_registeredTime.Text);
                value82.Add("issueDate", issueDate.Text);
                // "国7" has its own code, "7", on this platform. "国0" goes out as "X".
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        value82.Add("emissionStandard", "1");
                        break;
                    case "国2":
                        value82.Add("emissionStandard", "2");
                        break;
                    case "国3":
                        value82.Add("emissionStandard", "3");
                        break;
                    case "国4":
                        value82.Add("emissionStandard", "4");
                        break;
                    case "国5":
                        value82.Add("emissionStandard", "5");
                        break;
                    case "国6":
                        value82.Add("emissionStandard", "6");
                        break;
                    case "国7":
                        value82.Add("emissionStandard", "7");
                        break;
                    case "电动":
                        value82.Add("emissionStandard", "D");
                        break;
                    default:
                        value82.Add("emissionStandard", "X");
                        break;
                }

                //行驶证7图片
                string driverCardImageStr7 = "";
                // drivingLicenseImg takes textBox_driverCardImage and drivingLicenseImg2 takes
                // textBox_driverCardImage2. Both are shrunk with a limit of 80.
                string licenseFileFullName7 = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                string licenseFileName7 = licenseFileFullName7.Substring(licenseFileFullName7.LastIndexOf("\\") + 1);
                if (File.Exists(licenseFileFullName7))
                {
                    driverCardImageStr7 = ImageUtil.GetThumImageToBase64_LimitSize(licenseFileFullName7, 80);
                    driverCardImageStr7 = driverCardImageStr7.Replace("data:image/jpg;base64,", "");
                }
                // The path goes in first only so the log at 1071 shows the file. The base64
                // replaces it at 1073.
                value82.Add("drivingLicenseImg", licenseFileFullName7);
                //行驶证8图片
                string driverCardImageStr8 = "";
                licenseFileFullName7 = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                licenseFileName7 = licenseFileFullName7.Substring(licenseFileFullName7.LastIndexOf("\\") + 1);
                if (File.Exists(licenseFileFullName7))
                {
                    driverCardImageStr8 = ImageUtil.GetThumImageToBase64_LimitSize(licenseFileFullName7, 80);
                    driverCardImageStr8 = driverCardImageStr8.Replace("data:image/jpg;base64,", "");
                }
                value82.Add("drivingLicenseImg2", licenseFileFullName7);



                // value82 is placed under "value" as a nested object, not as a string.
                接口82jsonObj.Add("value", value82);

                string data = JsonConvert.SerializeObject(接口82jsonObj);
                string whichLogDesc = " [4.1.2 完善车辆信息接口] ";
                // The fixed service path is appended to the configured base URL.
                string url = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/put_data";
                Log.Debug("发送安阳台账系统数据：" + whichLogDesc + "|地址：" + url + "|数据：" + data);

                // A missing file sends an empty string in place of the path logged above.
                value82["drivingLicenseImg"] = driverCardImageStr7;
                value82["drivingLicenseImg2"] = driverCardImageStr8;
                // value82 is the same dictionary already stored under "value", so this assignment
                // keeps the same object. The serialisation after it is the body that is sent.
                接口82jsonObj["value"] = value82;
                data = JsonConvert.SerializeObject(接口82jsonObj);

                //发送
                string result82 = HttpUtil.PostByJson(url, data);
                // The raw reply is logged before parsing.
                Log.Debug("收到安阳台账系统数据：" + whichLogDesc + result82);
                JObject jsonObject82 = null;
                try
                {
                    jsonObject82 = (JObject)JsonConvert.DeserializeObject(result82);
                }
                catch (Exception ee)
                {
                    Log.Debug("解析返回数据异常：" + ee.Message + "||数据：" + result82);
                }

                if (null != jsonObject82 && jsonObject82.ContainsKey("code"))
                {
                    string code = jsonObject82.GetValue("code").ToString();
                    // Success on this platform is code "200".
                    if ("200".Equals(code))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        // On a code other than "200", the error text is read from "status", so the
                        // reply must carry that key.
                        string meg = jsonObject82.GetValue("status").ToString();
                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("上传失败:接口无响应", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou106_Open == 1)
            {
                // The 106 record is a flat dictionary with no token or signature. It is posted as
                // JSON to the vehupdate path.
                Dictionary<string, object> jsonObject106 = new Dictionary<string, object>();
                // type carries plateTypeStr from the caller.
                jsonObject106.Add("type", plateTypeStr);
                // "绿色" and "新能源" give "4" and "黄绿色" gives "6". Other labels, including "新能源绿牌", go
                // out as "5".
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        jsonObject106.Add("color", "0");
                        break;
                    case "黄色":
                        jsonObject106.Add("color", "1");
                        break;
                    case "白色":
                        jsonObject106.Add("color", "2");
                        break;
                    case "黑色":
                        jsonObject106.Add("color", "3");
                        break;
                    case "绿色":
                    case "新能源":
                        jsonObject106.Add("color", "4");
                        break;
                    case "黄绿色":
                        jsonObject106.Add("color", "6");
                        break;
                    default:
                        jsonObject106.Add("color", "5");
                        break;
                }
                // The code key holds the plate number in this record, not a status.
                jsonObject106.Add("code", plateNumber);
                // This uses the picker's Value with an explicit yyyyMMdd format, so it does not
                // depend on how the picker displays its Text.
                jsonObject106.Add("regDate", dateTimePicker_registeredTime.Value.ToString("yyyyMMdd"));
                jsonObject106.Add("vin", textBox_carVinNum.Text);
                jsonObject106.Add("engineNo", textBox_engineNum.Text);
                // Fuel letters follow the 102 table, with "Z" for unlisted labels.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        jsonObject106.Add("fuelType", "A");
                        break;
                    case "柴油":
                        jsonObject106.Add("fuelType", "B");
                        break;
                    case "电":
                        jsonObject106.Add("fuelType", "C");
                        break;
                    case "混合油":
                        jsonObject106.Add("fuelType", "D");
                        break;
                    case "天然气":
                        jsonObject106.Add("fuelType", "E");
                        break;
                    case "液化石油气":
                        jsonObject106.Add("fuelType", "F");
                        break;
                    case "甲醇":
                        jsonObject106.Add("fuelType", "L");
                        break;
                    case "乙醇":
                        jsonObject106.Add("fuelType", "M");
                        break;
                    case "太阳能":
                        jsonObject106.Add("fuelType", "N");
                        break;
                    case "混合动力":
                        jsonObject106.Add("fuelType", "O");
                        break;
                    case "无(仅限全挂车等无动力)":
                        jsonObject106.Add("fuelType", "Y");
                        break;
                    default:
                        jsonObject106.Add("fuelType", "Z");
                        break;
                }
                // The stage key is written "emissonStandard", exactly as the platform receives it.
                // "国7" gives "7" here.
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        jsonObject106.Add("emissonStandard", "1");
                        break;
                    case "国2":
                        jsonObject106.Add("emissonStandard", "2");
                        break;
                    case "国3":
                        jsonObject106.Add("emissonStandard", "3");
                        break;
                    case "国4":
                        jsonObject106.Add("emissonStandard", "4");
                        break;
                    case "国5":
                        jsonObject106.Add("emissonStandard", "5");
                        break;
                    case "国6":
                        jsonObject106.Add("emissonStandard", "6");
                        break;
                    case "国7":
                        jsonObject106.Add("emissonStandard", "7");
                        break;
                    case "电动":
                        jsonObject106.Add("emissonStandard", "D");
                        break;
                    default:
                        jsonObject106.Add("emissonStandard", "X");
                        break;
                }
                // Same use table as the 93 branch, with "A" for unlisted labels.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        jsonObject106.Add("usageNature", "A");
                        break;
                    case "公路客运":
                        jsonObject106.Add("usageNature", "B");
                        break;
                    case "公交客运":
                        jsonObject106.Add("usageNature", "C");
                        break;
                    case "出租客运":
                        jsonObject106.Add("usageNature", "D");
                        break;
                    case "旅游客运":
                        jsonObject106.Add("usageNature", "E");
                        break;
                    case "货运":
                        jsonObject106.Add("usageNature", "F");
                        break;
                    case "租赁货运":
                    case "租赁":
                        jsonObject106.Add("usageNature", "G");
                        break;
                    case "警用":
                        jsonObject106.Add("usageNature", "H");
                        break;
                    case "消防":
                        jsonObject106.Add("usageNature", "I");
                        break;
                    case "救护":
                        jsonObject106.Add("usageNature", "J");
                        break;
                    case "工程抢险":
                        jsonObject106.Add("usageNature", "K");
                        break;
                    case "营转非":
                        jsonObject106.Add("usageNature", "L");
                        break;
                    case "出租转非":
                        jsonObject106.Add("usageNature", "M");
                        break;
                    case "教练":
                        jsonObject106.Add("usageNature", "N");
                        break;
                    case "幼儿校车":
                        jsonObject106.Add("usageNature", "O");
                        break;
                    case "小学生校车":
                        jsonObject106.Add("usageNature", "P");
                        break;
                    case "初中生校车":
                        jsonObject106.Add("usageNature", "Q");
                        break;
                    case "危险废物运输":
                    case "危险品运输":
                        jsonObject106.Add("usageNature", "R");
                        break;
                    case "中小学生校车":
                        jsonObject106.Add("usageNature", "S");
                        break;
                    default:
                        jsonObject106.Add("usageNature", "A");
                        break;
                }

                // driverFileName89 receives the base64 picture of textBox_driverCardImage2, which
                // later goes to accomList. driverFileName receives the picture of
                // textBox_driverCardImage, which goes to vehLicense.
                string driverFileFullName89 = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                string driverFileName89 = "";
                if (File.Exists(driverFileFullName89))
                {
                    driverFileName89 = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(driverFileFullName89, 300);
                    driverFileName89 = driverFileName89.Replace("data:image/jpg;base64,", "");
                }
                string driverFileFullName = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                string driverFileName = "";
                if (File.Exists(driverFileFullName))
                {
                    driverFileName = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(driverFileFullName, 300);
                    driverFileName = driverFileName.Replace("data:image/jpg;base64,", "");
                }

                // Both picture fields are empty in the logged payload and are filled at 1300 and
                // 1301, just before the real serialisation. vehLicense takes the first licence
                // image and accomList the second.
                jsonObject106.Add("accomList", "");
                jsonObject106.Add("vehLicense", "");
                // The owner name goes under the key "owerName", written as shown.
                jsonObject106.Add("owerName", ownerName.Text);

                string data = JsonConvert.SerializeObject(jsonObject106);
                Log.Debug("发送平台数据：[车辆信息同步接口] |数据：" + data);

                jsonObject106["vehLicense"] = driverFileName;
                jsonObject106["accomList"] = driverFileName89;

                // The picture strings are already in place, so this second serialisation is the
                // one that is sent.
                string url = ParkConfig.ParkServer_DingZhi_JieKou106_httpUrl + "/monitor/vehupdate";
                data = JsonConvert.SerializeObject(jsonObject106);
                // HttpUtil.PostByJson posts the body and returns the reply text. The reply is
                // logged in full before parsing.
                string result106 = HttpUtil.PostByJson(url, data);
                Log.Debug("收到平台数据：[车辆信息同步接口]  | 返回结果：" + result106);
                JObject obj = null;
                try
                {
                    obj = (JObject)JsonConvert.DeserializeObject(result106);
                }
                catch (Exception ee)
                {
                    Log.Debug("解析返回数据异常：" + ee.Message + "||数据：" + result106);
                }

                // Success is code "200". On failure the text comes from "message", which must then
                // be present.
                if (null != obj && obj.ContainsKey("code"))
                {
                    string code = obj.GetValue("code").ToString();
                    if ("200".Equals(code))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        string message = obj.GetValue("message").ToString();
                        MessageBox.Show("上传失败:错误信息【" + message + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("上传失败:接口无响应", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1)
            {
                // The 112 request has two parts. The outer object holds the company code, a token,
                // the encryption method and the two pictures. The inner vehicle record travels
                // only as ciphertext under value.
                Dictionary<string, object> jsonObject112 = new Dictionary<string, object>();

                jsonObject112.Add("company_code", ParkConfig.ParkServer_DingZhi_JieKou112_companyCode);
                // A token is fetched on every upload and goes in the outer object next to the
                // encrypted value.
                jsonObject112.Add("access_token", 定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统.DingZhi_JieKou112_Upload.GetToken());
                jsonObject112.Add("encrypt_method", "1");
                Dictionary<string, object> valueObject112 = new Dictionary<string, object>();
                valueObject112.Add("vehicleType", plateTypeStr);
                // This plate colour table matches the 106 branch.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        valueObject112.Add("plateColor", "0");
                        break;
                    case "黄色":
                        valueObject112.Add("plateColor", "1");
                        break;
                    case "白色":
                        valueObject112.Add("plateColor", "2");
                        break;
                    case "黑色":
                        valueObject112.Add("plateColor", "3");
                        break;
                    case "绿色":
                    case "新能源":
                        valueObject112.Add("plateColor", "4");
                        break;
                    case "黄绿色":
                        valueObject112.Add("plateColor", "6");
                        break;
                    default:
                        valueObject112.Add("plateColor", "5");
                        break;
                }
                valueObject112.Add("plateNo", plateNumber);
                // Formatting the Value with yyyyMMdd gives the same eight digits whatever the
                // picker displays.
                valueObject112.Add("registerDate", dateTimePicker_registeredTime.Value.ToString("yyyyMMdd"));
                valueObject112.Add("vin", textBox_carVinNum.Text);
                valueObject112.Add("engineNo", textBox_engineNum.Text);
                valueObject112.Add("vehicleBrand", vehicleModel.Text);
                // Brand, model, engine type and engine maker are all filled from the one
                // vehicleModel box.
                valueObject112.Add("vehicleModel", vehicleModel.Text);
                valueObject112.Add("engineType", vehicleModel.Text);
                valueObject112.Add("engineManufacturer", vehicleModel.Text);
                // Sent as the number 1, while the other platforms' online flags are the string
                // "1".
                valueObject112.Add("connectedStatus", 1);
                // The owner field is filled from textBox_goodsName, not from ownerName.
                valueObject112.Add("owner", textBox_goodsName.Text);
                // This platform uses its own fuel letters. For example, "氢" gives "E", "混合动力"
                // gives "F" and "混合油" gives "M", where the 102 table has "P", "O" and "D".
                // Unlisted labels go out as "Z".
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        valueObject112.Add("fuelType", "A");
                        break;
                    case "柴油":
                        valueObject112.Add("fuelType", "B");
                        break;
                    case "电":
                        valueObject112.Add("fuelType", "C");
                        break;
                    case "天然气":
                        valueObject112.Add("fuelType", "D");
                        break;
                    case "氢":
                        valueObject112.Add("fuelType", "E");
                        break;
                    case "混合动力":
                        valueObject112.Add("fuelType", "F");
                        break;
                    case "液化石油气":
                        valueObject112.Add("fuelType", "G");
                        break;
                    case "甲醇":
                        valueObject112.Add("fuelType", "K");
                        break;
                    case "乙醇":
                        valueObject112.Add("fuelType", "J");
                        break;
                    case "太阳能":
                        valueObject112.Add("fuelType", "H");
                        break;
                    case "生物燃料":
                        valueObject112.Add("fuelType", "L");
                        break;
                    case "混合油":
                        valueObject112.Add("fuelType", "M");
                        break;
                    default:
                        valueObject112.Add("fuelType", "Z");
                        break;
                }
                // Same stage table as the 82 and 106 branches: "国7" is "7" and unknown stages are
                // "X".
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        valueObject112.Add("emissionStandard", "1");
                        break;
                    case "国2":
                        valueObject112.Add("emissionStandard", "2");
                        break;
                    case "国3":
                        valueObject112.Add("emissionStandard", "3");
                        break;
                    case "国4":
                        valueObject112.Add("emissionStandard", "4");
                        break;
                    case "国5":
                        valueObject112.Add("emissionStandard", "5");
                        break;
                    case "国6":
                        valueObject112.Add("emissionStandard", "6");
                        break;
                    case "国7":
                        valueObject112.Add("emissionStandard", "7");
                        break;
                    case "电动":
                        valueObject112.Add("emissionStandard", "D");
                        break;
                    default:
                        valueObject112.Add("emissionStandard", "X");
                        break;
                }
                // Only six use codes are listed here, with "Z" for anything else. For example,
                // "公路客运" goes out as "Z" on this platform.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        valueObject112.Add("useCharacter", "A");
                        break;
                    case "营转非":
                        valueObject112.Add("useCharacter", "B");
                        break;
                    case "货运":
                        valueObject112.Add("useCharacter", "C");
                        break;
                    case "租赁货运":
                    case "租赁":
                        valueObject112.Add("useCharacter", "D");
                        break;
                    case "工程抢险":
                        valueObject112.Add("useCharacter", "E");
                        break;
                    case "危险废物运输":
                    case "危险品运输":
                        valueObject112.Add("useCharacter", "F");
                        break;
                    default:
                        valueObject112.Add("useCharacter", "Z");
                        break;
                }

                // driverFileName2 holds the textBox_driverCardImage2 picture for envLicenseImg.
                // driverFileName, below, holds the textBox_driverCardImage picture for
                // drivingLicenseImg.
                string driverFileFullName2 = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                string driverFileName2 = "";
                if (File.Exists(driverFileFullName2))
                {
                    driverFileName2 = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(driverFileFullName2, 300);
                    driverFileName2 = driverFileName2.Replace("data:image/jpg;base64,", "");
                }

                // For the log only, a picture longer than 50 characters is shortened to its first
                // 50 characters plus "...". The full string is what is added at 1515.
                string 行驶证8图片 = "";
                // For example, a 12,000-character picture is logged as its first 50 characters
                // plus "...", 53 characters in all. A 40-character string is logged whole.
                if (!string.IsNullOrEmpty(driverFileName2) && driverFileName2.Length > 50)
                {
                    行驶证8图片 = driverFileName2.Substring(0, 50) + "...";
                }
                else
                { 行驶证8图片 = driverFileName2; }

                string driverFileFullName = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                string driverFileName = "";
                if (File.Exists(driverFileFullName))
                {
                    driverFileName = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(driverFileFullName, 300);
                    driverFileName = driverFileName.Replace("data:image/jpg;base64,", "");
                }
                string 行驶证7图片= "";
                if (!string.IsNullOrEmpty(driverFileName) && driverFileName.Length > 50)
                {
                    行驶证7图片 = driverFileName.Substring(0, 50) + "...";
                }
                else
                { 行驶证7图片 = driverFileName; }


                // Only the inner value object is logged and encrypted. The two picture strings are
                // added to the outer object at 1514 and 1515, so they travel outside the
                // ciphertext and are not part of the logged data.
                string data = JsonConvert.SerializeObject(valueObject112);
                // The log shows the inner record as plain JSON before encryption, followed by the
                // shortened pictures.
                Log.Debug("发送平台数据：[8.3 上报车辆备案信息接口] |数据：" + data+"|drivingLicenseImg="+行驶证7图片+"|envLicenseImg="+行驶证8图片);

                // Pictures are added to the outer object as full strings. Only the shortened
                // copies went into the log.
                jsonObject112.Add("drivingLicenseImg", driverFileName);
                jsonObject112.Add("envLicenseImg", driverFileName2);
                // "value" carries the RSA-encrypted JSON of valueObject112, not the object itself.
                // Any field added to valueObject112 after the serialisation at 1511 would not
                // reach the platform.
                string jmStr = Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统.DingZhi_JieKou112_RsaEncryptUtil.Encrypt(data, 定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统.DingZhi_JieKou112_Upload.publicKey);
                // The ciphertext is a string, so value is sent as a JSON string, not as a nested
                // object.
                jsonObject112.Add("value", jmStr);
                // The fixed path is appended to the configured base URL.
                string url = ParkConfig.ParkServer_DingZhi_JieKou112_httpUrl + "/api/v1/vehicleInfo/putRegisterVehicleInfo";
                data = JsonConvert.SerializeObject(jsonObject112);
                // The outer object is posted as JSON, and the reply is logged in full.
                string result112 = HttpUtil.PostByJson(url, data);
                Log.Debug("收到平台数据：[8.3 上报车辆备案信息接口]  | 返回结果：" + result112);
                JObject obj = null;
                try
                {
                    obj = (JObject)JsonConvert.DeserializeObject(result112);
                }
                catch (Exception ee)
                {
                    Log.Debug("解析返回数据异常：" + ee.Message + "||数据：" + result112);
                }

                // Success is code "200". Otherwise the text comes from "msg", which must then be
                // present.
                if (null != obj && obj.ContainsKey("code"))
                {
                    string code = obj.GetValue("code").ToString();
                    if ("200".Equals(code))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        string msg = obj.GetValue("msg").ToString();
                        MessageBox.Show("上传失败:错误信息【" + msg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1)
            {
                // The 113 record is one flat dictionary. It goes through sendMsg rather than a
                // plain HTTP post.
                Dictionary<string, object> jsonObject113 = new Dictionary<string, object>();

                // qybh takes the company code from ParkConfig, cphm the plate, and cllx the plate
                // type from the caller.
                jsonObject113.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou113_companyCode);
                jsonObject113.Add("cphm", plateNumber);
                jsonObject113.Add("cllx", plateTypeStr);

                // "绿色" and "新能源" give "4". There is no case for "黄绿色", so it falls to this
                // branch's default.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        jsonObject113.Add("cpys", "0");
                        break;
                    case "黄色":
                        jsonObject113.Add("cpys", "1");
                        break;
                    case "白色":
                        jsonObject113.Add("cpys", "2");
                        break;
                    case "黑色":
                        jsonObject113.Add("cpys", "3");
                        break;
                    case "绿色":
                    case "新能源":
                        jsonObject113.Add("cpys", "4");
                        break;
                    default:
                        // For this platform an unknown plate colour defaults to "0", the blue
                        // code, and an unknown emission stage at 1606 defaults to "1". Other
                        // branches use 5 and X.
                        jsonObject113.Add("cpys", "0");
                        break;
                }

                // The date is formatted from the picker's Value as yyyy-MM-dd, independent of the
                // picker's display format.
                jsonObject113.Add("zcrq", dateTimePicker_registeredTime.Value.ToString("yyyy-MM-dd"));
                jsonObject113.Add("vin", textBox_carVinNum.Text);
                jsonObject113.Add("fdjhm", textBox_engineNum.Text);
                // yshwmc is taken from huowuName, cdmc from textBox_goodsName and clppxh from
                // vehicleModel.
                jsonObject113.Add("yshwmc", huowuName.Text);
                jsonObject113.Add("cdmc", textBox_goodsName.Text);
                jsonObject113.Add("clppxh", vehicleModel.Text);

                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        jsonObject113.Add("pfbz", "1");
                        break;
                    case "国2":
                        jsonObject113.Add("pfbz", "2");
                        break;
                    case "国3":
                        jsonObject113.Add("pfbz", "3");
                        break;
                    case "国4":
                        jsonObject113.Add("pfbz", "4");
                        break;
                    case "国5":
                        jsonObject113.Add("pfbz", "5");
                        break;
                    case "国6":
                        jsonObject113.Add("pfbz", "6");
                        break;
                    default:
                        jsonObject113.Add("pfbz", "1");
                        break;
                }

                // Only "租赁" gives "G" here. "租赁货运" is not listed, so it goes out as "Z" like every
                // other unlisted label.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        jsonObject113.Add("syxz", "A");
                        break;
                    case "公路客运":
                        jsonObject113.Add("syxz", "B");
                        break;
                    case "公交客运":
                        jsonObject113.Add("syxz", "C");
                        break;
                    case "出租客运":
                        jsonObject113.Add("syxz", "D");
                        break;
                    case "旅游客运":
                        jsonObject113.Add("syxz", "E");
                        break;
                    case "货运":
                        jsonObject113.Add("syxz", "F");
                        break;
                    case "租赁":
                        jsonObject113.Add("syxz", "G");
                        break;
                    case "警用":
                        jsonObject113.Add("syxz", "H");
                        break;
                    case "消防":
                        jsonObject113.Add("syxz", "I");
                        break;
                    case "救护":
                        jsonObject113.Add("syxz", "J");
                        break;
                    case "工程抢险":
                        jsonObject113.Add("syxz", "K");
                        break;
                    case "营转非":
                        jsonObject113.Add("syxz", "L");
                        break;
                    case "出租转非":
                        jsonObject113.Add("syxz", "M");
                        break;
                    default:
                        jsonObject113.Add("syxz", "Z");
                        break;
                }
                // Seven fuel labels are listed. "氢" gives "P" and "混合动力" gives "O". Anything else,
                // such as "甲醇", goes out as "Z".
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        jsonObject113.Add("rllx", "A");
                        break;
                    case "柴油":
                        jsonObject113.Add("rllx", "B");
                        break;
                    case "电":
                        jsonObject113.Add("rllx", "C");
                        break;
                    case "混合油":
                        jsonObject113.Add("rllx", "D");
                        break;
                    case "天然气":
                        jsonObject113.Add("rllx", "E");
                        break;
                    case "氢":
                        jsonObject113.Add("rllx", "P");
                        break;
                    case "混合动力":
                        jsonObject113.Add("rllx", "O");
                        break;
                    default:
                        jsonObject113.Add("rllx", "Z");
                        break;
                }
                // scqd carries the picture of textBox_driverCardImage2 and xsz the picture of
                // textBox_driverCardImage. Both are shrunk with a limit of 300.
                string driverCardImageStr113_2 = "";
                string license113_2 = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                if (File.Exists(license113_2))
                {
                    driverCardImageStr113_2 = ImageUtil.GetThumImageToBase64_LimitSize(license113_2, 300);
                    driverCardImageStr113_2 = driverCardImageStr113_2.Replace("data:image/jpg;base64,", "");
                }
                string driverCardImageStr113 = "";
                string license113 = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                if (File.Exists(license113))
                {
                    driverCardImageStr113 = ImageUtil.GetThumImageToBase64_LimitSize(license113, 300);
                    driverCardImageStr113 = driverCardImageStr113.Replace("data:image/jpg;base64,", "");
                }
                // lwzt and scbz are fixed values sent with every record.
                jsonObject113.Add("lwzt", "1");
                jsonObject113.Add("scbz", "M");
                // clzl must have a selected value, because SelectedValue.ToString() is called
                // directly.
                jsonObject113.Add("clzl", clzl.SelectedValue.ToString());

                //行驶证照片
                if (!string.IsNullOrEmpty(driverCardImageStr113) && driverCardImageStr113.Length > 50)
                {
                    // The log copy of each picture keeps only its first 10 characters plus "....".
                    // Lines 1723 and 1724 put the full strings back before the second
                    // serialisation that is actually sent.
                    jsonObject113.Add("xsz", driverCardImageStr113.Substring(0, 10) + "....");
                }
                else
                {
                    // A string of 50 characters or fewer, including an empty one, is logged and
                    // sent as it is.
                    jsonObject113.Add("xsz", driverCardImageStr113);
                }
                if (!string.IsNullOrEmpty(driverCardImageStr113_2) && driverCardImageStr113_2.Length > 50)
                {
                    jsonObject113.Add("scqd", driverCardImageStr113_2.Substring(0, 10) + "....");
                }
                else
                {
                    jsonObject113.Add("scqd", driverCardImageStr113_2);
                }



                // This serialisation goes to the log only.
                string data = JsonConvert.SerializeObject(jsonObject113);
                Log.Debug("发送平台数据：[6.4上传车辆信息] |数据：" + data);

                // The indexer replaces the shortened values under the same keys, so the next
                // serialisation carries the full pictures.
                jsonObject113["xsz"] = driverCardImageStr113;
                jsonObject113["scqd"] = driverCardImageStr113_2;

                data = JsonConvert.SerializeObject(jsonObject113);
                // The message type "CLXX" selects the vehicle-information message for sendMsg. The
                // reply signals success with result "1" and carries its error text in "err".
                string result113 = 定制项目._2024.接口113_张家口市门禁系统.DingZhi_JieKou113_Upload2.sendMsg("CLXX", data);
                // The reply is logged in full before parsing.
                Log.Debug("接收平台数据：[6.4上传车辆信息]  | 返回结果：" + result113);
                JObject obj = null;
                try
                {
                    obj = (JObject)JsonConvert.DeserializeObject(result113);
                }
                catch (Exception ee)
                {
                    Log.Debug("解析返回数据异常：" + ee.Message + "||数据：" + result113);
                }

                if (null != obj && obj.ContainsKey("result"))
                {
                    string code = obj.GetValue("result").ToString();
                    if ("1".Equals(code))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        string msg = obj.GetValue("err").ToString();
                        MessageBox.Show("上传失败:错误信息【" + msg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1)
            {
                // The 116 branch builds the same flat, signed record as the 104 branch. It uses
                // the 116 upload and sign classes and the 116 enterprise code.
                Dictionary<string, object> jsonObject116 = new Dictionary<string, object>();
                jsonObject116.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
                jsonObject116.Add("plateNo", plateNumber);
                // Only five colour labels are listed, as in the 104 branch. Other labels go out as
                // "5".
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        jsonObject116.Add("plateColor", "0");
                        break;
                    case "黄色":
                        jsonObject116.Add("plateColor", "1");
                        break;
                    case "白色":
                        jsonObject116.Add("plateColor", "2");
                        break;
                    case "黑色":
                        jsonObject116.Add("plateColor", "3");
                        break;
                    case "新能源":
                        jsonObject116.Add("plateColor", "4");
                        break;
                    default:
                        jsonObject116.Add("plateColor", "5");
                        break;
                }
                jsonObject116.Add("vehicleType", plateTypeStr);

                // Same fuel letters as the 104 branch, so "电" gives "N" here.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        jsonObject116.Add("fuelType", "A");
                        break;
                    case "柴油":
                        jsonObject116.Add("fuelType", "B");
                        break;
                    case "混合油":
                        jsonObject116.Add("fuelType", "C");
                        break;
                    case "天然气":
                        jsonObject116.Add("fuelType", "D");
                        break;
                    case "液化石油气":
                        jsonObject116.Add("fuelType", "E");
                        break;
                    case "甲醇":
                        jsonObject116.Add("fuelType", "F");
                        break;
                    case "乙醇":
                        jsonObject116.Add("fuelType", "L");
                        break;
                    case "太阳能":
                        jsonObject116.Add("fuelType", "M");
                        break;
                    case "电":
                        jsonObject116.Add("fuelType", "N");
                        break;
                    case "混合动力":
                        jsonObject116.Add("fuelType", "O");
                        break;
                    case "氢":
                        jsonObject116.Add("fuelType", "P");
                        break;
                    case "生物燃料":
                        jsonObject116.Add("fuelType", "Q");
                        break;
                    case "无（限全挂车等无动力）":
                        jsonObject116.Add("fuelType", "Y");
                        break;
                    default:
                        jsonObject116.Add("fuelType", "Z");
                        break;
                }

                jsonObject116.Add("vin", textBox_carVinNum.Text);
                jsonObject116.Add("engineNo", textBox_engineNum.Text);

                // Six use codes, A to F, with "F" for any unlisted label.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        jsonObject116.Add("useCharacter", "A");
                        break;
                    case "营转非":
                        jsonObject116.Add("useCharacter", "B");
                        break;
                    case "货运":
                        jsonObject116.Add("useCharacter", "C");
                        break;
                    case "租赁":
                    case "租赁货运":
                        jsonObject116.Add("useCharacter", "D");
                        break;
                    case "危险品运输\t":
                    case "危险废物运输":
                        jsonObject116.Add("useCharacter", "E");
                        break;
                    default:
                        jsonObject116.Add("useCharacter", "F");
                        break;
                }
                jsonObject116.Add("ownerName", ownerName.Text);
                jsonObject116.Add("address", userAddress.Text);
                jsonObject116.Add("vehicleModel", vehicleModel.Text);
                // Both dates have their dashes removed, as in the 104 branch.
                jsonObject116.Add("registerDate", dateTimePicker_registeredTime.Text.Replace("-", ""));
                jsonObject116.Add("issueDate", issueDate.Text.Replace("-", ""));

                // "国0" and "国7" have no case and go out as "X".
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        jsonObject116.Add("emissionRank", "1");
                        break;
                    case "国2":
                        jsonObject116.Add("emissionRank", "2");
                        break;
                    case "国3":
                        jsonObject116.Add("emissionRank", "3");
                        break;
                    case "国4":
                        jsonObject116.Add("emissionRank", "4");
                        break;
                    case "国5":
                        jsonObject116.Add("emissionRank", "5");
                        break;
                    case "国6":
                        jsonObject116.Add("emissionRank", "6");
                        break;
                    case "电动":
                        jsonObject116.Add("emissionRank", "D");
                        break;
                    default:
                        jsonObject116.Add("emissionRank", "X");
                        break;
                }
                string fileResultId116 = "";
                string licenseFileFullName116 = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                string licenseFileName116 = licenseFileFullName116.Substring(licenseFileFullName116.LastIndexOf("\\") + 1);
                if (File.Exists(licenseFileFullName116))
                {
                    // The file is uploaded separately before the record, and the record carries
                    // only the returned id. A missing local file leaves the id empty.
                    fileResultId116 = 定制项目._2024.DingZhi_JieKou116_Upload.UploadFile(licenseFileFullName116, licenseFileName116, 0);
                }
                // A missing file still sends this key, with an empty id.
                jsonObject116.Add("drivingLicensePhotos", fileResultId116);

                string fileResultId116_2 = "";
                licenseFileFullName116 = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                licenseFileName116 = licenseFileFullName116.Substring(licenseFileFullName116.LastIndexOf("\\") + 1);
                if (File.Exists(licenseFileFullName116))
                {
                    // The second picture, from textBox_driverCardImage2, is uploaded the same way.
                    // Its id goes to boardListPhotos.
                    fileResultId116_2 = 定制项目._2024.DingZhi_JieKou116_Upload.UploadFile(licenseFileFullName116, licenseFileName116, 0);
                }
                jsonObject116.Add("boardListPhotos", fileResultId116_2);

                // As in the 104 branch, the sign must be added after every other key, since
                // CreateSign covers only the keys already present.
                jsonObject116.Add("sign", 定制项目._2024.DingZhi_JieKou116_Sign.CreateSign(jsonObject116));


                //发送
                string result116 = 定制项目._2024.DingZhi_JieKou116_Upload.UploadVehicle(jsonObject116);
                // The reply is not logged in this branch; only a parse failure is.
                JObject jsonObject116_2 = null;
                try
                {
                    jsonObject116_2 = (JObject)JsonConvert.DeserializeObject(result116);
                }
                catch (Exception ee)
                {
                    Log.Debug("解析返回数据异常：" + ee.Message + "||数据：" + result116);
                }

                if (null != jsonObject116_2 && jsonObject116_2.ContainsKey("code"))
                {
                    string code = jsonObject116_2.GetValue("code").ToString();
                    // Success is code "1". On failure the text comes from "msg".
                    if ("1".Equals(code))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        string meg = jsonObject116_2.GetValue("msg").ToString();
                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    MessageBox.Show("上传失败:接口无响应", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1)
            {
                // The 120 record is a flat dictionary posted through postData with the arguments
                // "vehicle" and "modify". companyNo takes the project code from ParkConfig.
                Dictionary<string, object> jsonObject120 = new Dictionary<string, object>();
                jsonObject120.Add("companyNo", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode);
                jsonObject120.Add("vin", textBox_carVinNum.Text);
                jsonObject120.Add("plateNo", plateNumber);
                // "黄绿" gives "6" here. "绿色" and "黄绿色" are not listed and go out as "5".
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        jsonObject120.Add("plateColor", "0");
                        break;
                    case "黄色":
                        jsonObject120.Add("plateColor", "1");
                        break;
                    case "白色":
                        jsonObject120.Add("plateColor", "2");
                        break;
                    case "黑色":
                        jsonObject120.Add("plateColor", "3");
                        break;
                    case "新能源":
                        jsonObject120.Add("plateColor", "4");
                        break;
                    case "黄绿":
                        jsonObject120.Add("plateColor", "6");
                        break;
                    default:
                        jsonObject120.Add("plateColor", "5");
                        break;
                }
                // carType carries plateTypeStr from the caller.
                jsonObject120.Add("carType", plateTypeStr);

                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        jsonObject120.Add("fuelType", "A");
                        break;
                    case "柴油":
                        jsonObject120.Add("fuelType", "B");
                        break;
                    case "电":
                        jsonObject120.Add("fuelType", "C");
                        break;
                    case "混合油":
                        jsonObject120.Add("fuelType", "D");
                        break;
                    case "天然气":
                        jsonObject120.Add("fuelType", "E");
                        break;
                    case "液化石油气":
                        jsonObject120.Add("fuelType", "F");
                        break;
                    case "甲醇":
                        jsonObject120.Add("fuelType", "L");
                        break;
                    case "乙醇":
                        jsonObject120.Add("fuelType", "M");
                        break;
                    case "太阳能":
                        jsonObject120.Add("fuelType", "N");
                        break;
                    case "混合动力":
                        jsonObject120.Add("fuelType", "O");
                        break;
                    case "氢":
                        jsonObject120.Add("fuelType", "P");
                        break;
                    case "生物燃料":
                        jsonObject120.Add("fuelType", "Q");
                        break;
                    case "无(仅限全挂车等无动力)":
                        jsonObject120.Add("fuelType", "Y");
                        break;
                    // This switch has no default, so a fuel label not listed here adds no fuelType
                    // key at all.
                    case "其它":
                        jsonObject120.Add("fuelType", "Z");
                        break;
                }
                // The registration date has its dashes removed. The inspection date below is built
                // the same way from issueDate.
                jsonObject120.Add("registerDate", dateTimePicker_registeredTime.Text.Replace("-", ""));
                // brandModel is filled from vehicleModel.
                jsonObject120.Add("brandModel", vehicleModel.Text);
                jsonObject120.Add("engineNo", textBox_engineNum.Text);
                // The load is rounded to two places with Math.Round's default half-to-even rule.
                // For example, 12.345 becomes "12.34" and 12.355 becomes "12.36".
                jsonObject120.Add("approvedLoadMass", Math.Round(numeric_yunShuLiang.Value, 2).ToString());

                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        jsonObject120.Add("emissionStandard", "1");
                        break;
                    case "国2":
                        jsonObject120.Add("emissionStandard", "2");
                        break;
                    case "国3":
                        jsonObject120.Add("emissionStandard", "3");
                        break;
                    case "国4":
                        jsonObject120.Add("emissionStandard", "4");
                        break;
                    case "国5":
                        jsonObject120.Add("emissionStandard", "5");
                        break;
                    case "国6":
                        jsonObject120.Add("emissionStandard", "6");
                        break;
                    case "电动":
                        jsonObject120.Add("emissionStandard", "D");
                        break;
                    default:
                        jsonObject120.Add("emissionStandard", "X");
                        break;
                }
                // onlineStatus is a fixed "1".
                jsonObject120.Add("onlineStatus", "1");
                // Same use table as the 93 branch, with "A" for unlisted labels.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        jsonObject120.Add("useNature", "A");
                        break;
                    case "公路客运":
                        jsonObject120.Add("useNature", "B");
                        break;
                    case "公交客运":
                        jsonObject120.Add("useNature", "C");
                        break;
                    case "出租客运":
                        jsonObject120.Add("useNature", "D");
                        break;
                    case "旅游客运":
                        jsonObject120.Add("useNature", "E");
                        break;
                    case "货运":
                        jsonObject120.Add("useNature", "F");
                        break;
                    case "租赁货运":
                    case "租赁":
                        jsonObject120.Add("useNature", "G");
                        break;
                    case "警用":
                        jsonObject120.Add("useNature", "H");
                        break;
                    case "消防":
                        jsonObject120.Add("useNature", "I");
                        break;
                    case "救护":
                        jsonObject120.Add("useNature", "J");
                        break;
                    case "工程抢险":
                        jsonObject120.Add("useNature", "K");
                        break;
                    case "营转非":
                        jsonObject120.Add("useNature", "L");
                        break;
                    case "出租转非":
                        jsonObject120.Add("useNature", "M");
                        break;
                    case "教练":
                        jsonObject120.Add("useNature", "N");
                        break;
                    case "幼儿校车":
                        jsonObject120.Add("useNature", "O");
                        break;
                    case "小学生校车":
                        jsonObject120.Add("useNature", "P");
                        break;
                    case "初中生校车":
                        jsonObject120.Add("useNature", "Q");
                        break;
                    case "危险废物运输":
                    case "危险品运输":
                        jsonObject120.Add("useNature", "R");
                        break;
                    case "中小学生校车":
                        jsonObject120.Add("useNature", "S");
                        break;
                    default:
                        jsonObject120.Add("useNature", "A");
                        break;
                }

                // Three pictures are read here. textBox_driverCardImage3 feeds carImage,
                // textBox_driverCardImage2 feeds onboardListImage and textBox_driverCardImage
                // feeds drivingLicenseImage.
                string licenseFileFullName120 = ParkConfig.ParkImgUrl + textBox_driverCardImage3.Text;
                string licenseFile120 = "";
                if (File.Exists(licenseFileFullName120))
                {
                    licenseFile120 = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(licenseFileFullName120, 300);
                    licenseFile120 = licenseFile120.Replace("data:image/jpg;base64,", "");
                }
                // A shortened copy of each picture, the first 50 characters plus "...", goes into
                // the logged payload. The full strings replace them at 2177 to 2179, before
                // sending.
                string licenseFile120Finl = "";
                if (!string.IsNullOrEmpty(licenseFile120) && licenseFile120.Length > 50)
                {
                    licenseFile120Finl = licenseFile120.Substring(0, 50) + "...";
                }
                else
                {
                    licenseFile120Finl = licenseFile120;
                }
                // Same read-and-shorten steps for the second picture.
                string licenseFileFullName = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                string licenseFile = "";
                if (File.Exists(licenseFileFullName))
                {
                    licenseFile = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(licenseFileFullName, 300);
                    licenseFile = licenseFile.Replace("data:image/jpg;base64,", "");
                }
                string licenseFileFinl = "";
                if (!string.IsNullOrEmpty(licenseFile) && licenseFile.Length > 50)
                {
                    licenseFileFinl = licenseFile.Substring(0, 50) + "...";
                }
                else
                {
                    licenseFileFinl = licenseFile;
                }

                // Same read-and-shorten steps for the third picture, from textBox_driverCardImage.
                string licenseFileFullName2 = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                string licenseFile2 = "";
                if (File.Exists(licenseFileFullName2))
                {
                    licenseFile2 = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(licenseFileFullName2, 300);
                    licenseFile2 = licenseFile2.Replace("data:image/jpg;base64,", "");
                }
                string licenseFile2Finl = "";
                if (!string.IsNullOrEmpty(licenseFile2) && licenseFile2.Length > 50)
                {
                    licenseFile2Finl = licenseFile2.Substring(0, 50) + "...";
                }
                else
                {
                    licenseFile2Finl = licenseFile2;
                }

                // The shortened copies are added first, so the logged payload stays small.
                jsonObject120.Add("carImage", licenseFile120Finl);
                jsonObject120.Add("onboardListImage", licenseFileFinl);
                jsonObject120.Add("drivingLicenseImage", licenseFile2Finl);
                // fleetName is filled from textBox_goodsName.
                jsonObject120.Add("fleetName", textBox_goodsName.Text);
                // vehicleType comes from the clzl selection, while carType at 1970 is the plate
                // type passed in. SelectedValue must be non-null or ToString throws.
                jsonObject120.Add("vehicleType", clzl.SelectedValue.ToString());
                // latestInspectionDate is the issueDate text with its dashes removed.
                jsonObject120.Add("latestInspectionDate", issueDate.Text.Replace("-", ""));
                // The upload time is local machine time, formatted as yyyyMMddHHmmss.
                jsonObject120.Add("uploadDateTime", DateTime.Now.ToString("yyyyMMddHHmmss"));

                // This serialisation goes to the log only.
                string data = JsonConvert.SerializeObject(jsonObject120);
                string whichLogDesc = " [4.2 更新车辆台账信息接口] ";
                Log.Debug("发送平台数据：" + whichLogDesc + "|数据：" + data);
                // These assignments restore the full pictures, so the serialisation at 2181
                // carries them, while the log at 2176 had the shortened copies.
                jsonObject120["carImage"] = licenseFile120;
                jsonObject120["onboardListImage"] = licenseFile;
                jsonObject120["drivingLicenseImage"] = licenseFile2;

                // This serialisation, with the full pictures, is the one that is sent.
                data = JsonConvert.SerializeObject(jsonObject120);

                //发送
                string result120 = 定制项目._2024.接口120_沧州门禁数据对接.DingZhi_JieKou120_Upload.postData(data, "vehicle", "modify");
                // The reply is logged in full before parsing.
                Log.Debug("收到平台数据：" + whichLogDesc + result120);
                JObject jsonObject120_2 = null;
                try
                {
                    jsonObject120_2 = (JObject)JsonConvert.DeserializeObject(result120);
                }
                catch (Exception ee)
                {
                    Log.Debug("解析返回数据异常：" + ee.Message + "||数据：" + result120);
                }

                if (null != jsonObject120_2 && jsonObject120_2.ContainsKey("code"))
                {
                    string code = jsonObject120_2.GetValue("code").ToString();
                    // Success is code "10000". Otherwise the text comes from "message", which must
                    // then be present.
                    if ("10000".Equals(code))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        string meg = jsonObject120_2.GetValue("message").ToString();
                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    MessageBox.Show("上传失败:接口无响应", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou123_Open == 1)
            {
                // The 123 report carries only text fields. Its pictures are uploaded afterwards,
                // against the bizId that the platform returns.
                Dictionary<string, object> jsonObject123 = new Dictionary<string, object>();
                jsonObject123.Add("licenseNumber", plateNumber);
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        jsonObject123.Add("licenseColor", "0");
                        break;
                    case "黄色":
                        jsonObject123.Add("licenseColor", "1");
                        break;
                    case "白色":
                        jsonObject123.Add("licenseColor", "2");
                        break;
                    case "黑色":
                        jsonObject123.Add("licenseColor", "3");
                        break;
                    case "新能源":
                        jsonObject123.Add("licenseColor", "4");
                        break;
                    case "黄绿":
                        jsonObject123.Add("licenseColor", "6");
                        break;
                    default:
                        jsonObject123.Add("licenseColor", "5");
                        break;
                }
                // owned is always "0" for vehicles sent from this form.
                jsonObject123.Add("owned", "0");
                jsonObject123.Add("vehicleType", plateTypeStr);
                jsonObject123.Add("vin", textBox_carVinNum.Text);
                // The registration date goes as the picker's displayed text, with its dashes kept.
                jsonObject123.Add("dateRegister", dateTimePicker_registeredTime.Text);
                // licenseType is filled from vehicleModel.
                jsonObject123.Add("licenseType", vehicleModel.Text);
                // For the labels this table shares with the 102 table, the letters are the same;
                // for example "乙醇" gives "M".
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        jsonObject123.Add("fuelType", "A");
                        break;
                    case "柴油":
                        jsonObject123.Add("fuelType", "B");
                        break;
                    case "电":
                        jsonObject123.Add("fuelType", "C");
                        break;
                    case "混合油":
                        jsonObject123.Add("fuelType", "D");
                        break;
                    case "天然气":
                        jsonObject123.Add("fuelType", "E");
                        break;
                    case "液化石油气":
                        jsonObject123.Add("fuelType", "F");
                        break;
                    case "甲醇":
                        jsonObject123.Add("fuelType", "L");
                        break;
                    case "太阳能":
                        jsonObject123.Add("fuelType", "N");
                        break;
                    case "氢":
                        jsonObject123.Add("fuelType", "P");
                        break;
                    case "无":
                        jsonObject123.Add("fuelType", "Y");
                        break;
                    case "乙醇":
                        jsonObject123.Add("fuelType", "M");
                        break;
                    case "混合动力":
                        jsonObject123.Add("fuelType", "O");
                        break;
                    case "生物燃料":
                        jsonObject123.Add("fuelType", "Q");
                        break;
                    // A dual-fuel label maps to a two-letter code, "AE". Every other branch sends
                    // a single letter.
                    case "汽油/天然气":
                        jsonObject123.Add("fuelType", "AE");
                        break;
                    default:
                        // An unknown fuel defaults to "A" (petrol) here. Most other branches use
                        // "Z".
                        jsonObject123.Add("fuelType", "A");
                        break;
                }
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        jsonObject123.Add("emissionStandard", "1");
                        break;
                    case "国2":
                        jsonObject123.Add("emissionStandard", "2");
                        break;
                    case "国3":
                        jsonObject123.Add("emissionStandard", "3");
                        break;
                    case "国4":
                        jsonObject123.Add("emissionStandard", "4");
                        break;
                    case "国5":
                        jsonObject123.Add("emissionStandard", "5");
                        break;
                    case "国6":
                        jsonObject123.Add("emissionStandard", "6");
                        break;
                    case "电动":
                        jsonObject123.Add("emissionStandard", "D");
                        break;
                    default:
                        // An unknown stage is sent as "0" here. Most other branches send "X".
                        jsonObject123.Add("emissionStandard", "0");
                        break;
                }
                // networkStatus is a fixed "1".
                jsonObject123.Add("networkStatus", "1");
                // This use table extends the 93 table with "其他" as "Z" and two booking labels as
                // "T" and "U". Unlisted labels still go out as "A".
                switch (useCharacter.Text)
                {
                    case "非营运":
                        jsonObject123.Add("useNature", "A");
                        break;
                    case "公路客运":
                        jsonObject123.Add("useNature", "B");
                        break;
                    case "公交客运":
                        jsonObject123.Add("useNature", "C");
                        break;
                    case "出租客运":
                        jsonObject123.Add("useNature", "D");
                        break;
                    case "旅游客运":
                        jsonObject123.Add("useNature", "E");
                        break;
                    case "货运":
                        jsonObject123.Add("useNature", "F");
                        break;
                    case "租赁货运":
                    case "租赁":
                        jsonObject123.Add("useNature", "G");
                        break;
                    case "警用":
                        jsonObject123.Add("useNature", "H");
                        break;
                    case "消防":
                        jsonObject123.Add("useNature", "I");
                        break;
                    case "救护":
                        jsonObject123.Add("useNature", "J");
                        break;
                    case "工程抢险":
                        jsonObject123.Add("useNature", "K");
                        break;
                    case "营转非":
                        jsonObject123.Add("useNature", "L");
                        break;
                    case "出租转非":
                        jsonObject123.Add("useNature", "M");
                        break;
                    case "教练":
                        jsonObject123.Add("useNature", "N");
                        break;
                    case "幼儿校车":
                        jsonObject123.Add("useNature", "O");
                        break;
                    case "小学生校车":
                        jsonObject123.Add("useNature", "P");
                        break;
                    case "初中生校车":
                        jsonObject123.Add("useNature", "Q");
                        break;
                    case "危险废物运输":
                    case "危险品运输":
                        jsonObject123.Add("useNature", "R");
                        break;
                    case "中小学生校车":
                        jsonObject123.Add("useNature", "S");
                        break;
                    case "其他":
                        jsonObject123.Add("useNature", "Z");
                        break;
                    case "预约出租客运":
                        jsonObject123.Add("useNature", "T");
                        break;
                    case "预约出租转非":
                        jsonObject123.Add("useNature", "U");
                        break;
                    default:
                        jsonObject123.Add("useNature", "A");
                        break;
                }

                // fleetName is filled from textBox_goodsName.
                jsonObject123.Add("fleetName", textBox_goodsName.Text);

                // This report carries no pictures. They are sent by the separate file uploads
                // after a successful reply, so the logged data is the full report.
                string relativeUrl = "/open-api/business/jinchuchangcar-info/report";
                // This text is used only for the log. postData below receives the dictionary
                // itself.
                string data = JsonConvert.SerializeObject(jsonObject123);
                Log.Debug("湖南省环保门禁-运输车辆信息上报：地址：" + relativeUrl + "|内容：" + data
                    );

                //发送
                string result123 = 定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload.postData(jsonObject123, relativeUrl);
                // The raw reply is logged before parsing.
                Log.Debug("湖南省环保门禁-运输车辆信息上报返回：" + result123);

                JObject jsonObject123_2 = null;
                try
                {
                    jsonObject123_2 = (JObject)JsonConvert.DeserializeObject(result123);
                }
                catch (Exception ee)
                {
                    Log.Debug("解析返回数据异常：" + ee.Message + "||数据：" + result123);
                }

                if (null != jsonObject123_2 && jsonObject123_2.ContainsKey("code"))
                {
                    string code = jsonObject123_2.GetValue("code").ToString();
                    // On this platform, code "0" means only that the record was accepted. The
                    // photo uploads that follow can still turn the result into false.
                    if ("0".Equals(code))
                    {
                        // The accepted report's data object is read next, because it holds the
                        // bizId and the server paths the photos need.
                        JObject jsonObject123_3 = null;
                        if (jsonObject123_2.ContainsKey("data"))
                        {
                            try
                            {
                                // If "data" is not a JSON object, the cast fails and the exception
                                // is swallowed. jsonObject123_3 then stays null and the upload is
                                // reported as failed.
                                jsonObject123_3 = (JObject)jsonObject123_2.GetValue("data");
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // A missing data field, or one that is not an object, ends the run as a
                        // failure even though the platform accepted the report.
                        if (jsonObject123_3 == null)
                        {
                            MessageBox.Show("上传失败! 返回值有误：" + result123, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // A successful report returns a bizId and two server paths. The photos are
                        // then uploaded one by one against that bizId, each to its own path. The
                        // record therefore already exists on the platform before any photo is
                        // sent.
                        string bizId123 = Park_common.unit.SysUtil.GetValue(jsonObject123_3, "bizId");
                        string surveyVehicleList123 = Park_common.unit.SysUtil.GetValue(jsonObject123_3, "jinchuchangcarSurveyVehicleList");
                        string drivingLicense123 = Park_common.unit.SysUtil.GetValue(jsonObject123_3, "jinchuchangcarDrivingLicense");

                        // Each photo upload gets its own dictionary: bizId, the server path
                        // returned for that photo, and a fixed type of "1".
                        Dictionary<string, object> jsonObject123_4 = new Dictionary<string, object>();
                        // The vehicle list photo is optional: when the file is missing this step
                        // is skipped and the licence photo is still tried.
                        string licenseFileFullName123 = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                        if (File.Exists(licenseFileFullName123))
                        {
                            jsonObject123_4.Add("bizId", bizId123);
                            jsonObject123_4.Add("path", surveyVehicleList123);
                            jsonObject123_4.Add("type", "1");
                            // The first photo is the textBox_driverCardImage2 file. It is sent to
                            // the fixed upload path with its returned server path and the
                            // dictionary, using UTF-8.
                            string result123_3 = 定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload.HttpUploadFile("/open-api/business/file/upload", licenseFileFullName123, surveyVehicleList123, jsonObject123_4, Encoding.UTF8);
                            JObject jsonObject123_4x = null;
                            try
                            {
                                // A reply that cannot be parsed is dropped without logging, and
                                // the check below counts it as a failure.
                                jsonObject123_4x = (JObject)JsonConvert.DeserializeObject(result123_3);
                            }
                            catch (Exception)
                            {
                            }
                            if (jsonObject123_4x != null && jsonObject123_4x.ContainsKey("code"))
                            {
                                // Any code other than "0" stops the run, and the remaining photo
                                // is not sent.
                                if (!"0".Equals(jsonObject123_4x.GetValue("code").ToString()))
                                {
                                    // The msg token is joined into the text directly. If msg is
                                    // absent, GetValue returns null and the brackets show nothing.
                                    MessageBox.Show("上传随车清单失败!【" + jsonObject123_4x.GetValue("msg") + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            else
                            {
                                // A reply that cannot be parsed, or one without code, is also a
                                // failure, with a shorter message.
                                MessageBox.Show("上传随车清单失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }

                        // A new dictionary is created so the second upload does not carry the keys
                        // of the first.
                        jsonObject123_4 = new Dictionary<string, object>();
                        licenseFileFullName123 = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                        if (File.Exists(licenseFileFullName123))
                        {
                            jsonObject123_4.Add("bizId", bizId123);
                            jsonObject123_4.Add("path", drivingLicense123);
                            jsonObject123_4.Add("type", "1");
                            // The licence photo from textBox_driverCardImage goes to the
                            // drivingLicense path returned with the report.
                            string result123_4 = 定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload.HttpUploadFile("/open-api/business/file/upload", licenseFileFullName123, drivingLicense123, jsonObject123_4, Encoding.UTF8);
                            JObject jsonObject123_5 = null;
                            try
                            {
                                jsonObject123_5 = (JObject)JsonConvert.DeserializeObject(result123_4);
                            }
                            catch (Exception)
                            {
                            }
                            if (jsonObject123_5 != null && jsonObject123_5.ContainsKey("code"))
                            {
                                if (!"0".Equals(jsonObject123_5.GetValue("code").ToString()))
                                {
                                    MessageBox.Show("上传行驶证失败!【" + jsonObject123_5.GetValue("msg") + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            else
                            {
                                MessageBox.Show("上传行驶证失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        else
                        {
                            // The driving licence photo is required on this platform. A missing
                            // file ends in failure here even though the vehicle record was already
                            // accepted at 2410.
                            MessageBox.Show("行驶证必传!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }


                        // Success is reported only after the record and every photo that existed
                        // have been accepted with code "0".
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;


                    }
                    else
                    {
                        // The platform refused the report. The msg token is shown as it is, and an
                        // absent msg leaves the brackets empty. Control then reaches the final
                        // return false.
                        MessageBox.Show("上传失败!【" + jsonObject123_2.GetValue("msg") + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    // A missing or unparsable reply, or one without code, gets this general
                    // message before the final return false.
                    MessageBox.Show("上传失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
            else
            {
                // With no platform switched on, the edit counts as saved locally and is reported
                // as a success.
                MessageBox.Show("保存成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            // Reached when an enabled platform did not report success, with or without a message
            // having been shown.
            return false;
        }
        #endregion
    }
}
