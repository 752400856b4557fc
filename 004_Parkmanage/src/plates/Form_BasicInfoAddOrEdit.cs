/*
 * Sends the vehicle record being edited on this form to whichever external vehicle platform is
 * switched on in ParkConfig, and tells the operator the outcome in a message box. uploadData takes
 * the plate number and a vehicle type string as arguments and reads every other value straight
 * from the form's controls. It turns the Chinese display labels for plate colour, fuel, emission
 * stage and use character into each platform's codes, and attaches up to three local images found
 * under ParkConfig.ParkImgUrl. The platforms form one if/else-if chain, so only the first enabled
 * flag in source order runs. Most branches log a shortened copy of the payload, then send the full
 * one, parse the JSON reply and test one code field.
 */
using CCWin;
using Park_common.config;
using Park_charge;
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_charge.unit;
using Park_manage.定制项目._2024;
using Park_manage.定制项目._2024.接口102_唐山门禁视频监控系统;
using Park_manage.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_manage.定制项目._2024.接口113_张家口市门禁系统;
using Park_manage.定制项目._2024.接口120_沧州门禁数据对接;
using Park_manage.定制项目._2024.接口93_湖北宜昌重污染天气平台;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Park_manage.plates
{

    //全局使用plateType存储车辆类型 
    public partial class Form_BasicInfoAddOrEdit : Skin_DevExpress
    {
        /// <summary>
        /// Returns true when the chosen platform reports success, when the JieKou102 lookup returns
        /// code 10000, or when no platform flag is set; every other path ends in false, most of
        /// them at the method's last line. Message boxes are raised here, so a caller only needs
        /// the bool. The plate type string is forwarded unchanged in most branches. The JieKou104
        /// and JieKou116 branches hard-code "H" instead, and the JieKou105 branch reads
        /// plateType.Text. Control values are read as they are at call time, so the caller must
        /// have filled the form first.
        /// </summary>
        private bool uploadData(String plateNumber, String plateTypeStr)
        {
            // The JieKou102 branch works in two steps. It first asks the platform about this plate
            // number, and only the code in that reply decides whether the full upload is sent. An
            // empty or null lookup reply skips the rest of the branch, and the method then returns
            // false with no message. Each mapping table below belongs to this platform alone; the
            // branches further down use different letters for the same labels.
            if (ParkConfig.ParkServer_DingZhi_JieKou102_Open == 1)
            {
                String queryRespone = DingZhi_JieKou102_Upload.QueryByPlateNumber(plateNumber);
                if (!string.IsNullOrEmpty(queryRespone))
                {
                   Newtonsoft.Json.Linq.JObject queryResponeObj = null;
                    try
                    {
                        // The cast sits inside the try, so a reply that parses as a JSON array or
                        // a bare value fails as an InvalidCastException. It is handled like
                        // malformed JSON: logged, with queryResponeObj left null, which skips the
                        // branch.
                        queryResponeObj = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(queryRespone);
                    }
                    catch (Exception ex)
                    {
                        Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + queryRespone);
                    }
                    if (queryResponeObj != null && queryResponeObj.ContainsKey("code"))
                    {
                        // codeVal is held until the branch near the end that decides between
                        // uploading and returning early. The payload below is built whichever way
                        // that decision goes, so a code of 10000 builds and logs it without
                        // sending it.
                        string codeVal = queryResponeObj.GetValue("code").ToString();
                        Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
                        jObject.Add("cph", plateNumber);
                        // Plate colour mapping for cpys. Blue 0, yellow 1, white 2, black 3,
                        // new-energy 4, other 5, yellow-green 6. Any unlisted label, including an
                        // empty combo box, gets 5, the same as "other". The yellow-green label is
                        // matched only in its two-character form; the longer form ending in 色
                        // falls to the default here.
                        switch (comboBox_plateColor.Text)
                        {
                            case "蓝色":
                                jObject.Add("cpys", "0");
                                break;
                            case "黄色":
                                jObject.Add("cpys", "1");
                                break;
                            case "白色":
                                jObject.Add("cpys", "2");
                                break;
                            case "黑色":
                                jObject.Add("cpys", "3");
                                break;
                            case "新能源":
                                jObject.Add("cpys", "4");
                                break;
                            case "其他":
                                jObject.Add("cpys", "5");
                                break;
                            case "黄绿":
                                jObject.Add("cpys", "6");
                                break;
                            default:
                                jObject.Add("cpys", "5");
                                break;
                        }
                        // Emission stage mapping for pfjd. Stages 0 to 6 become their digit,
                        // electric becomes D, and the no-emission-stage label becomes X. There is
                        // no default, so any other label, including an empty box, leaves pfjd out
                        // of the JSON entirely rather than sending a fallback.
                        switch (comboBox_paiFangDuan.Text)
                        {
                            case "国0":
                                jObject.Add("pfjd", "0");
                                break;
                            case "国1":
                                jObject.Add("pfjd", "1");
                                break;
                            case "国2":
                                jObject.Add("pfjd", "2");
                                break;
                            case "国3":
                                jObject.Add("pfjd", "3");
                                break;
                            case "国4":
                                jObject.Add("pfjd", "4");
                                break;
                            case "国5":
                                jObject.Add("pfjd", "5");
                                break;
                            case "国6":
                                jObject.Add("pfjd", "6");
                                break;
                            case "国7":
                                jObject.Add("pfjd", "6");
                                break;
                            case "电动":
                                jObject.Add("pfjd", "D");
                                break;
                            case "无排放阶段":
                                jObject.Add("pfjd", "X");
                                break;
                        }
                        // zcrq is sent as the picker's display text, with whatever separators the
                        // control's format produces. Several branches below strip hyphens or
                        // format DateTimePicker.Value instead, so the date representation differs
                        // per platform.
                        jObject.Add("zcrq", dateTimePicker_registeredTime.Text);
                        jObject.Add("vin", textBox_carVinNum.Text);
                        jObject.Add("fdjh", textBox_engineNum.Text);
                        jObject.Add("cllx", plateTypeStr);


                        // Each image path is ParkConfig.ParkImgUrl plus the relative path held in
                        // a text box. When the text box is empty the result is the bare folder
                        // path, and File.Exists returns false for a directory. The base64 string
                        // then stays empty rather than failing.
                        string xsz = ParkConfig.ParkImgUrl + textBox_driverCardImage3.Text;
                        string xszStr = "";
                        if (File.Exists(xsz))
                        {
                            // The thumbnail helper returns a data-URI style string; stripping the
                            // "data:image/jpg;base64," prefix leaves the raw base64 the JSON field
                            // carries. The second argument is the size limit passed to the helper,
                            // 300 for all three images in this branch.
                            xszStr = ImageUtil.GetThumImageToBase64_LimitSize(xsz, 300);
                            xszStr = xszStr.Replace("data:image/jpg;base64,", "");
                        }

                        string czrcyszfm = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                        string scqdStr = "";
                        if (File.Exists(czrcyszfm))
                        {
                            scqdStr = ImageUtil.GetThumImageToBase64_LimitSize(czrcyszfm, 300);
                            scqdStr = scqdStr.Replace("data:image/jpg;base64,", "");
                        }


                        string cKCImgUrl = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                        string clzpStr = "";
                        if (File.Exists(cKCImgUrl))
                        {
                            clzpStr = ImageUtil.GetThumImageToBase64_LimitSize(cKCImgUrl, 300);
                            clzpStr = clzpStr.Replace("data:image/jpg;base64,", "");
                        }
                        // Fuel mapping for rlzl. Gasoline A, diesel B, electricity C, mixed oil D,
                        // natural gas E, LPG F, methanol L, ethanol M, solar N, hybrid O, hydrogen
                        // P, biofuel Q, the unpowered-trailer label Y, and other Z. With no
                        // default, an unlisted label leaves rlzl out of the JSON.
                        switch (comboBox_fuelType.Text)
                        {
                            case "汽油":
                                jObject.Add("rlzl", "A");
                                break;
                            case "柴油":
                                jObject.Add("rlzl", "B");
                                break;
                            case "电":
                                jObject.Add("rlzl", "C");
                                break;
                            case "混合油":
                                jObject.Add("rlzl", "D");
                                break;
                            case "天然气":
                                jObject.Add("rlzl", "E");
                                break;
                            case "液化石油气":
                                jObject.Add("rlzl", "F");
                                break;
                            case "甲醇":
                                jObject.Add("rlzl", "L");
                                break;
                            case "乙醇":
                                jObject.Add("rlzl", "M");
                                break;
                            case "太阳能":
                                jObject.Add("rlzl", "N");
                                break;
                            case "混合动力":
                                jObject.Add("rlzl", "O");
                                break;
                            case "氢":
                                jObject.Add("rlzl", "P");
                                break;
                            case "生物燃料":
                                jObject.Add("rlzl", "Q");
                                break;
                            case "无(仅限全挂车等无动力)":
                                jObject.Add("rlzl", "Y");
                                break;
                            case "其它":
                                jObject.Add("rlzl", "Z");
                                break;
                        }
                        // hdzzl is added as the control's numeric value, so it serializes as a
                        // JSON number, not a string. isobd on the next line is always the fixed
                        // string "2" in this branch.
                        jObject.Add("hdzzl", numeric_yunShuLiang.Value);
                        jObject.Add("isobd", "2");
                        // Serializing at this point, before xsz, clzp and scqd are added, keeps
                        // the large base64 images out of the debug log. The JObject that is
                        // actually sent gains those three fields on the following lines.
                        String json = Newtonsoft.Json.JsonConvert.SerializeObject(jObject);
                        Park_common.logs.Log.Debug("发送平台数据：[2.2.2. 车辆基本信息上传] " + "|数据：" + json);
                        jObject.Add("xsz", xszStr);
                        jObject.Add("clzp", clzpStr);
                        jObject.Add("scqd", scqdStr);
                        String result = "";
                        // Only a lookup code other than "10000" leads to UploadPlate being called
                        // with the completed JObject. A lookup code of "10000" skips the upload,
                        // shows the "saved" message and returns true.
                        if (!"10000".Equals(codeVal))
                        {
                            result = DingZhi_JieKou102_Upload.UploadPlate(jObject, 1);
                            // An empty upload reply, or one without a code, falls out of these
                            // blocks without any message, and the method ends by returning false.
                            if (!string.IsNullOrEmpty(result))
                            {
                                Newtonsoft.Json.Linq.JObject resultObj = null;
                                try
                                {
                                    resultObj = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                                }
                                catch (Exception ex)
                                {
                                    Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + result);
                                }
                                if (resultObj != null && resultObj.ContainsKey("code"))
                                {
                                    String resultCode = resultObj.GetValue("code").ToString();
                                    // Upload success is "10000" in the code field. Any other code
                                    // shows the text from the reply's "meg" field inside the
                                    // upload-failed message, and control reaches the method's
                                    // final return false.
                                    if ("10000".Equals(resultCode))
                                    {
                                       MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return true;
                                    }
                                    else
                                    {
                                        String meg = resultObj.GetValue("meg").ToString();
                                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }

                            }
                        }
                        else
                        {
                           MessageBox.Show("保存成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return true;
                        }
                    }
                   
                }

            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou93_Open == 1)
            {
                // The JieKou93 branch sends a JSON-RPC 2.0 call named receiveTranVehicle. Its
                // params value is a positional list: the park id, a token, then the vehicle
                // dictionary. The list is built twice, first for the debug log and then for the
                // real request, which carries the images and the token from GetToken.
                Dictionary<String, Object> jsonObj = new Dictionary<String, Object>();
                jsonObj.Add("jsonrpc", "2.0");
                jsonObj.Add("id", "1");
                jsonObj.Add("method", "receiveTranVehicle");
                List<Object> paramList = new List<Object>();
                paramList.Add(ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                // This second params entry is what appears in the logged JSON only. The list is
                // cleared and rebuilt before sending, with DingZhi_JieKou93_Upload.GetToken() in
                // this position.
                paramList.Add("***");
                Dictionary<String, Object> vehicledData = new Dictionary<String, Object>();
                vehicledData.Add("enterprise_num", ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                vehicledData.Add("reg_type", "A");
                vehicledData.Add("vin", textBox_carVinNum.Text);
                vehicledData.Add("cnumberplate", plateNumber);
                // Plate colour mapping for this platform. Green, new-energy and new-energy green
                // all give 4. Yellow-green and new-energy green-yellow give 6, blue to black give
                // 0 to 3, and any other label, including empty, gives 5.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        vehicledData.Add("plate_color", "0");
                        break;
                    case "黄色":
                        vehicledData.Add("plate_color", "1");
                        break;
                    case "白色":
                        vehicledData.Add("plate_color", "2");
                        break;
                    case "黑色":
                        vehicledData.Add("plate_color", "3");
                        break;
                    case "绿色":
                        vehicledData.Add("plate_color", "4");
                        break;
                    case "新能源":
                        vehicledData.Add("plate_color", "4");
                        break;
                    case "新能源绿牌":
                        vehicledData.Add("plate_color", "4");
                        break;
                    case "黄绿色":
                        vehicledData.Add("plate_color", "6");
                        break;
                    case "新能源绿黄牌":
                        vehicledData.Add("plate_color", "6");
                        break;
                    default:
                        vehicledData.Add("plate_color", "5");
                        break;
                }


                vehicledData.Add("vehicle_type", plateTypeStr);
                // Fuel mapping for fuel_type, with the same letters as the JieKou102 table for the
                // listed fuels. The label here is the short "none" form, which maps to Y. Unlike
                // the JieKou102 table there is a default, so hydrogen, biofuel or any unlisted
                // label becomes Z.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        vehicledData.Add("fuel_type", "A");
                        break;
                    case "柴油":
                        vehicledData.Add("fuel_type", "B");
                        break;
                    case "电":
                        vehicledData.Add("fuel_type", "C");
                        break;
                    case "混合油":
                        vehicledData.Add("fuel_type", "D");
                        break;
                    case "天然气":
                        vehicledData.Add("fuel_type", "E");
                        break;
                    case "液化石油气":
                        vehicledData.Add("fuel_type", "F");
                        break;
                    case "甲醇":
                        vehicledData.Add("fuel_type", "L");
                        break;
                    case "乙醇":
                        vehicledData.Add("fuel_type", "M");
                        break;
                    case "太阳能":
                        vehicledData.Add("fuel_type", "N");
                        break;
                    case "混合动力":
                        vehicledData.Add("fuel_type", "O");
                        break;
                    case "无":
                        vehicledData.Add("fuel_type", "Y");
                        break;
                    default:
                        vehicledData.Add("fuel_type", "Z");
                        break;
                }

                // Emission mapping for standard. There is no stage-0 case here, so stage 0, like
                // any unlisted or empty label, falls to the default X, the same code that is used
                // for no emission stage.
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        vehicledData.Add("standard", "1");
                        break;
                    case "国2":
                        vehicledData.Add("standard", "2");
                        break;
                    case "国3":
                        vehicledData.Add("standard", "3");
                        break;
                    case "国4":
                        vehicledData.Add("standard", "4");
                        break;
                    case "国5":
                        vehicledData.Add("standard", "5");
                        break;
                    case "国6":
                        vehicledData.Add("standard", "6");
                        break;
                    case "电动":
                        vehicledData.Add("standard", "D");
                        break;
                    default:
                        vehicledData.Add("standard", "X");
                        break;
                }


                vehicledData.Add("vehicle_brand", vehicleModel.Text);
                vehicledData.Add("engine_number", textBox_engineNum.Text);
                // gvm is the numeric control's value times 1000, converted to text. For example,
                // an entry of 4.5 is sent as 1000 × 4.5 = 4500. The other branches send the value
                // unscaled.
                vehicledData.Add("gvm", (1000 * numeric_yunShuLiang.Value).ToString());
                // Removing hyphens turns a yyyy-MM-dd display such as that of the registration and
                // issue date pickers into the yyyyMMdd form. If the picker's format used another
                // separator, that separator would pass through unchanged.
                vehicledData.Add("register_time_str", dateTimePicker_registeredTime.Text.Replace("-", ""));
                vehicledData.Add("issue_date_str", issueDate.Text.Replace("-", ""));
                vehicledData.Add("owner_name", ownerName.Text);
                // Use character mapping A to S. Several labels share a letter: leasing freight and
                // leasing both give G, and hazardous waste transport and dangerous goods transport
                // both give R. An unlisted or empty label gives A, the same code as
                // non-commercial.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        vehicledData.Add("use_type", "A");
                        break;
                    case "公路客运":
                        vehicledData.Add("use_type", "B");
                        break;
                    case "公交客运":
                        vehicledData.Add("use_type", "C");
                        break;
                    case "出租客运":
                        vehicledData.Add("use_type", "D");
                        break;
                    case "旅游客运":
                        vehicledData.Add("use_type", "E");
                        break;
                    case "货运":
                        vehicledData.Add("use_type", "F");
                        break;
                    case "租赁货运":
                        vehicledData.Add("use_type", "G");
                        break;
                    case "租赁":
                        vehicledData.Add("use_type", "G");
                        break;
                    case "警用":
                        vehicledData.Add("use_type", "H");
                        break;
                    case "消防":
                        vehicledData.Add("use_type", "I");
                        break;
                    case "救护":
                        vehicledData.Add("use_type", "J");
                        break;
                    case "工程抢险":
                        vehicledData.Add("use_type", "K");
                        break;
                    case "营转非":
                        vehicledData.Add("use_type", "L");
                        break;
                    case "出租转非":
                        vehicledData.Add("use_type", "M");
                        break;
                    case "教练":
                        vehicledData.Add("use_type", "N");
                        break;
                    case "幼儿校车":
                        vehicledData.Add("use_type", "O");
                        break;
                    case "小学生校车":
                        vehicledData.Add("use_type", "P");
                        break;
                    case "初中生校车":
                        vehicledData.Add("use_type", "Q");
                        break;
                    case "危险废物运输":
                        vehicledData.Add("use_type", "R");
                        break;
                    case "危险品运输":
                        vehicledData.Add("use_type", "R");
                        break;
                    case "中小学生校车":
                        vehicledData.Add("use_type", "S");
                        break;
                    default:
                        vehicledData.Add("use_type", "A");
                        break;
                }
                vehicledData.Add("motorcade", textBox_goodsName.Text);
                // contact_tel is always empty in this branch, and motorcade on the line above is
                // filled from textBox_goodsName.
                vehicledData.Add("contact_tel", "");

                // The image named by textBox_driverCardImage2 is encoded with size limit 80; the
                // next one uses 300. The dictionary first receives the file path, not the base64,
                // so the logged JSON shows paths. The encoded strings are swapped in after
                // logging.
                string czrcyszfmbase64Str = "";
                string czrcyszfmPath = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                string czrcyszfmName = czrcyszfmPath.Substring(czrcyszfmPath.LastIndexOf("\\") + 1);
                if (File.Exists(czrcyszfmPath))
                {
                    czrcyszfmbase64Str = ImageUtil.GetThumImageToBase64_LimitSize(czrcyszfmPath, 80);
                    czrcyszfmbase64Str = czrcyszfmbase64Str.Replace("data:image/jpg;base64,", "");
                }
                vehicledData.Add("inventoryBase64Str", czrcyszfmPath);

                string xszfmbase64Str = "";
                // The path variable is reused for the image named by textBox_driverCardImage,
                // whose encoding goes to licenseBase64Str. A missing file leaves that string
                // empty, and an empty string is what will be sent.
                czrcyszfmPath = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                czrcyszfmName = czrcyszfmPath.Substring(czrcyszfmPath.LastIndexOf("\\") + 1);
                if (File.Exists(czrcyszfmPath))
                {
                    xszfmbase64Str = ImageUtil.GetThumImageToBase64_LimitSize(czrcyszfmPath, 300);
                    xszfmbase64Str = xszfmbase64Str.Replace("data:image/jpg;base64,", "");
                }
                vehicledData.Add("licenseBase64Str", czrcyszfmPath);

                vehicledData.Add("is_online", "1"); //是否接入 0 ：新办未接入上线，1：已接入上线



                paramList.Add(vehicledData);
                jsonObj.Add("params", paramList);

                // This first serialization exists only for the debug log. It carries the file
                // paths and the first params list, so the logged text is much shorter than the
                // request that follows.
                String json = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);
                String shortJson = " [车辆信息上传] ";


                String url = ParkConfig.ParkServer_DingZhi_JieKou93_httpUrl + "/ln_InterfaceServer/rpc/DataService";

                Park_common.logs.Log.Debug("发送平台数据：" + shortJson + "|地址：" + url + "|数据：" + json);


                // Replacing the two values through the indexer swaps the paths for base64 in
                // place. This happens after the log line and before the second serialization,
                // which is why only the sent request carries image data.
                vehicledData["inventoryBase64Str"] = czrcyszfmbase64Str;
                vehicledData["licenseBase64Str"] = xszfmbase64Str;

                // The params list is cleared and refilled in the same order, park id, token,
                // vehicle data, because the receiver reads params by position. Changing the order
                // here would put each value in the wrong argument.
                paramList.Clear();
                paramList.Add(ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                paramList.Add(DingZhi_JieKou93_Upload.GetToken());
                paramList.Add(vehicledData);
                jsonObj["params"] = paramList;

                json = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);

                // The request goes to the configured JieKou93 base URL with the fixed RPC path
                // appended, through the branch's own PostByJson helper. The raw reply is logged
                // before it is parsed.
                String response = DingZhi_JieKou93_Upload.PostByJson(url, json);
                Park_common.logs.Log.Debug("收到平台数据：" + shortJson + response);
               Newtonsoft.Json.Linq.JObject dataResult = null;
                try
                {
                    dataResult = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                // Success here is a "result" field equal to "SUCCESS". Any other value is itself
                // shown as the error text. A reply that is missing, unparsable or without "result"
                // raises no message, and the method ends with false.
                if (dataResult != null && dataResult.ContainsKey("result"))
                {
                    if ("SUCCESS".Equals(dataResult.GetValue("result").ToString()))
                    {
                       MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        String meg = dataResult.GetValue("result").ToString();
                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1)
            {
                // The JieKou104 branch builds a flat signed dictionary. vehicleType is always "H"
                // here, whatever plate type string was passed in. Images are not embedded: each
                // one is uploaded first, and the string UploadFile returns goes into the
                // dictionary.
                Dictionary<String, Object> vehicledData = new Dictionary<String, Object>();
                vehicledData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
                vehicledData.Add("plateNo", plateNumber);
                // Only five colour labels are matched here. Green, yellow-green and every other
                // label, including an empty box, fall to 5.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        vehicledData.Add("plateColor", "0");
                        break;
                    case "黄色":
                        vehicledData.Add("plateColor", "1");
                        break;
                    case "白色":
                        vehicledData.Add("plateColor", "2");
                        break;
                    case "黑色":
                        vehicledData.Add("plateColor", "3");
                        break;
                    case "新能源":
                        vehicledData.Add("plateColor", "4");
                        break;
                    default:
                        vehicledData.Add("plateColor", "5");
                        break;
                }
                vehicledData.Add("vehicleType", "H");
                // This platform's fuel letters differ from the other tables: mixed oil C, natural
                // gas D, LPG E, methanol F, ethanol L, solar M, electricity N, hybrid O, hydrogen
                // P, biofuel Q, unpowered Y, default Z. Copying codes from another branch would
                // send wrong fuel types.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        vehicledData.Add("fuelType", "A");
                        break;
                    case "柴油":
                        vehicledData.Add("fuelType", "B");
                        break;
                    case "混合油":
                        vehicledData.Add("fuelType", "C");
                        break;
                    case "天然气":
                        vehicledData.Add("fuelType", "D");
                        break;
                    case "液化石油气":
                        vehicledData.Add("fuelType", "E");
                        break;
                    case "甲醇":
                        vehicledData.Add("fuelType", "F");
                        break;
                    case "乙醇":
                        vehicledData.Add("fuelType", "L");
                        break;
                    case "太阳能":
                        vehicledData.Add("fuelType", "M");
                        break;
                    case "电":
                        vehicledData.Add("fuelType", "N");
                        break;
                    case "混合动力":
                        vehicledData.Add("fuelType", "O");
                        break;
                    case "氢":
                        vehicledData.Add("fuelType", "P");
                        break;
                    case "生物燃料":
                        vehicledData.Add("fuelType", "Q");
                        break;
                    case "无（限全挂车等无动力）":
                        vehicledData.Add("fuelType", "Y");
                        break;
                    default:
                        vehicledData.Add("fuelType", "Z");
                        break;
                }
                vehicledData.Add("vin", textBox_carVinNum.Text);
                vehicledData.Add("engineNo", textBox_engineNum.Text);
                // Use character is coarse here. Non-commercial A, converted from commercial B,
                // freight C, leasing or leasing freight D, hazardous waste E. Any other label
                // falls to the default F.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        vehicledData.Add("useCharacter", "A");
                        break;
                    case "营转非":
                        vehicledData.Add("useCharacter", "B");
                        break;
                    case "货运":
                        vehicledData.Add("useCharacter", "C");
                        break;
                    case "租赁":
                        vehicledData.Add("useCharacter", "D");
                        break;
                    case "租赁货运":
                        vehicledData.Add("useCharacter", "D");
                        break;
                    case "危险品运输\t":
                        vehicledData.Add("useCharacter", "E");
                        break;
                    case "危险废物运输":
                        vehicledData.Add("useCharacter", "E");
                        break;
                    default:
                        vehicledData.Add("useCharacter", "F");
                        break;
                }
                vehicledData.Add("ownerName", ownerName.Text);
                vehicledData.Add("address", userAddress.Text);
                vehicledData.Add("vehicleModel", vehicleModel.Text);
                // Both dates are sent as picker text with hyphens removed, so a yyyy-MM-dd display
                // becomes yyyyMMdd.
                vehicledData.Add("registerDate", dateTimePicker_registeredTime.Text.Replace("-", ""));
                vehicledData.Add("issueDate", issueDate.Text.Replace("-", ""));
                // Emission mapping for emissionRank. Stages 1 to 6 give their digit and electric
                // gives D. Stage 0, any unlisted label and an empty box all give X.
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        vehicledData.Add("emissionRank", "1");
                        break;
                    case "国2":
                        vehicledData.Add("emissionRank", "2");
                        break;
                    case "国3":
                        vehicledData.Add("emissionRank", "3");
                        break;
                    case "国4":
                        vehicledData.Add("emissionRank", "4");
                        break;
                    case "国5":
                        vehicledData.Add("emissionRank", "5");
                        break;
                    case "国6":
                        vehicledData.Add("emissionRank", "6");
                        break;
                    case "电动":
                        vehicledData.Add("emissionRank", "D");
                        break;
                    default:
                        vehicledData.Add("emissionRank", "X");
                        break;
                }

                string drivingLicensePhotos = "";
                String drivingLicensePath = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                // The file name is everything after the last backslash: a path ending in
                // "img\x.jpg" gives "x.jpg". With no backslash, LastIndexOf returns -1, so the +1
                // makes the start index 0 and the whole path is used.
                String fileName = drivingLicensePath.Substring(drivingLicensePath.LastIndexOf("\\") + 1);
                // The upload is skipped when the file is missing, leaving the field as an empty
                // string. drivingLicensePhotos comes from textBox_driverCardImage and
                // boardListPhotos from textBox_driverCardImage2.
                if (File.Exists(drivingLicensePath))
                {
                    drivingLicensePhotos = DingZhi_JieKou104_Upload.UploadFile(drivingLicensePath, fileName, 0);
                }
                vehicledData.Add("drivingLicensePhotos", drivingLicensePhotos);

                string boardListPhotos = "";
                drivingLicensePath = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                fileName = drivingLicensePath.Substring(drivingLicensePath.LastIndexOf("\\") + 1);
                if (File.Exists(drivingLicensePath))
                {
                    boardListPhotos = DingZhi_JieKou104_Upload.UploadFile(drivingLicensePath, fileName, 0);
                }
                vehicledData.Add("boardListPhotos", boardListPhotos);

                // The sign is computed from the dictionary as it stands at this point and is then
                // added as the last entry. Any field added after this line would not be in the
                // dictionary that CreateSign received.
                vehicledData.Add("sign", DingZhi_JieKou104_Sign.CreateSign(vehicledData));
                String response = DingZhi_JieKou104_Upload.UploadVehicle(vehicledData);
               Newtonsoft.Json.Linq.JObject dataResult = null;
                try
                {
                    dataResult = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                // Success is code "1", and the error text comes from "msg". A missing, unparsable
                // or code-less reply shows the interface-no-response message. Both failure paths
                // then reach the final return false.
                if (dataResult != null && dataResult.ContainsKey("code"))
                {
                    if ("1".Equals(dataResult.GetValue("code").ToString()))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        String meg = dataResult.GetValue("msg").ToString();
                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    MessageBox.Show("上传失败:接口无响应", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou105_Open == 1)
            {
                // The JieKou105 branch fills a protobuf request object, wraps it in a Command and
                // sends it over the socket client instead of HTTP. The same request is first
                // serialized as JSON for the log, with each image shortened to one byte, and the
                // full image bytes are assigned before the protobuf serialization.
                MyProto.UploadVehicleRequest request = new MyProto.UploadVehicleRequest();

                // vehicleId is a new random number for each call. Random.Next excludes its upper
                // bound, so the value ranges from 10000 to 99998, and repeat uploads of one
                // vehicle get different ids.
                request.vehicleId = new Random().Next(10000, 99999).ToString();
                request.vehiclePlate = plateNumber;
                request.Belong = ownerName.Text;
                request.Phone = "";
                request.vehicleType = plateType.Text;
                // These three arrays keep the full compressed images read back from disk. They
                // stay null when the matching file does not exist, and are copied into the request
                // only after the log JSON has been built.
                byte[] byte1 = null;
                byte[] byte2 = null;
                byte[] byte3 = null;

                request.Vin = textBox_carVinNum.Text;
                request.fuelType = comboBox_fuelType.Text;

                // registerDate takes the picker's DateTime value directly, not its text, so the
                // display format does not matter in this branch.
                request.registerDate = dateTimePicker_registeredTime.Value;
                string Stage = "";
                // Emission stage text for Stage: stages 0 to 6 give their digit and electric gives
                // D. The unknown label, like every unmatched or empty label, gives X.
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国0":
                        Stage = "0";
                        break;
                    case "国1":
                        Stage = "1";
                        break;
                    case "国2":
                        Stage = "2";
                        break;
                    case "国3":
                        Stage = "3";
                        break;
                    case "国4":
                        Stage = "4";
                        break;
                    case "国5":
                        Stage = "5";
                        break;
                    case "国6":
                        Stage = "6";
                        break;
                    case "电动":
                        Stage = "D";
                        break;
                    case "未知":
                        Stage = "X";
                        break;
                    default:
                        Stage = "X";
                        break;
                }
                request.Stage = Stage;

                request.approvedMass = numeric_yunShuLiang.Value.ToString();
                request.engineSn = textBox_engineNum.Text;
                request.epNum = textBox_greenNum.Text;
                request.innerTruck = 1;
                // Each image goes through disk in the application's startup folder. The base64
                // thumbnail (limit 200) is decoded to bytes, loaded as a Bitmap and saved to a
                // temporary jpg. CompressImage then writes a second file with argument 90, and
                // that second file's bytes are what is sent.
                String filePath = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                if (File.Exists(filePath))
                {
                    // File.Delete does not throw for a file that does not exist. Deleting both
                    // temporary files first means the bytes read back cannot come from a file an
                    // earlier upload left in the startup folder.
                    File.Delete(Application.StartupPath + "\\truckCerMp.jpg");
                    File.Delete(Application.StartupPath + "\\truckCerMp_pictmp.jpg");
                    String base64 = ImageUtil.GetThumImageToBase64_LimitSize(filePath, 200);
                    // Stripping line breaks and the data-URI prefix leaves only base64 characters
                    // for FromBase64String. The prefix's colon and comma are not base64
                    // characters, so leaving it in would make the conversion throw
                    // FormatException.
                    base64 = base64.Replace("\r\n", "").Replace("data:image/jpg;base64,", "");

                    byte[] bt = Convert.FromBase64String(base64);
                    MemoryStream ms = new MemoryStream(bt);
                    System.Drawing.Bitmap bitmapImg = new System.Drawing.Bitmap(ms);
                    bitmapImg.Save(Application.StartupPath + "\\truckCerMp.jpg");
                    Park_manage.定制项目._2024.ImageCompressor.CompressImage
                        (Application.StartupPath + "\\truckCerMp.jpg", Application.StartupPath + "\\truckCerMp_pictmp.jpg", 90);
                    bt = Park_manage.定制项目._2024.ImageCompressor.LoadFileToBytes(Application.StartupPath + "\\truckCerMp_pictmp.jpg");
                    byte1 = bt;
                    // truckCerMp holds only the first byte for now so that the JSON log line stays
                    // short. The full byte array is assigned after the log JSON is built.
                    if (byte1 != null && byte1.Length > 0)
                    {
                        request.truckCerMp = new byte[] { byte1[0] };
                    }
                }

                // The same disk pipeline is used for the image named by textBox_driverCardImage2,
                // with its own pair of temporary files. The result goes to truckHbPage.
                filePath = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                if (File.Exists(filePath))
                {
                    File.Delete(Application.StartupPath + "\\truckHbPage.jpg");
                    File.Delete(Application.StartupPath + "\\truckHbPage_pictmp.jpg");
                    String base64 = ImageUtil.GetThumImageToBase64_LimitSize(filePath, 200);
                    base64 = base64.Replace("\r\n", "").Replace("data:image/jpg;base64,", "");

                    byte[] bt = Convert.FromBase64String(base64);
                    MemoryStream ms = new MemoryStream(bt);
                    System.Drawing.Bitmap bitmapImg = new System.Drawing.Bitmap(ms);
                    bitmapImg.Save(Application.StartupPath + "\\truckHbPage.jpg");
                    Park_manage.定制项目._2024.ImageCompressor.CompressImage
                       (Application.StartupPath + "\\truckHbPage.jpg", Application.StartupPath + "\\truckHbPage_pictmp.jpg", 90);
                    bt = Park_manage.定制项目._2024.ImageCompressor.LoadFileToBytes(Application.StartupPath + "\\truckHbPage_pictmp.jpg");
                    byte2 = bt;

                    if (byte2 != null && byte2.Length > 0)
                    {
                        request.truckHbPage = new byte[] { byte2[0] };
                    }
                }

                // The same disk pipeline is used for the image named by textBox_driverCardImage3.
                // The result goes to truckCerSp.
                filePath = ParkConfig.ParkImgUrl + textBox_driverCardImage3.Text;
                if (File.Exists(filePath))
                {
                    File.Delete(Application.StartupPath + "\\truckCerSp.jpg");
                    File.Delete(Application.StartupPath + "\\truckCerSp_pictmp.jpg");
                    String base64 = ImageUtil.GetThumImageToBase64_LimitSize(filePath, 200);
                    base64 = base64.Replace("\r\n", "").Replace("data:image/jpg;base64,", "");

                    byte[] bt = Convert.FromBase64String(base64);
                    MemoryStream ms = new MemoryStream(bt);
                    System.Drawing.Bitmap bitmapImg = new System.Drawing.Bitmap(ms);
                    bitmapImg.Save(Application.StartupPath + "\\truckCerSp.jpg");
                    Park_manage.定制项目._2024.ImageCompressor.CompressImage
                        (Application.StartupPath + "\\truckCerSp.jpg", Application.StartupPath + "\\truckCerSp_pictmp.jpg", 90);
                    bt = Park_manage.定制项目._2024.ImageCompressor.LoadFileToBytes(Application.StartupPath + "\\truckCerSp_pictmp.jpg");
                    byte3 = bt;
                    if (byte3 != null && byte3.Length > 0)
                    {
                        request.truckCerSp = new byte[] { byte3[0] };
                    }
                }


                request.innerTruck = 0;
                request.moduleType = 11;
                request.useNature = useCharacter.Text;

                request.webStatus = 1;
                // Plate colour mapping for plateColor: green and both new-energy green labels give
                // 4; yellow-green and new-energy green-yellow give 6. Blue to black give 0 to 3,
                // and anything else, including empty, gives 5.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        request.plateColor = "0";
                        break;
                    case "黄色":
                        request.plateColor = "1";
                        break;
                    case "白色":
                        request.plateColor = "2";
                        break;
                    case "黑色":
                        request.plateColor = "3";
                        break;
                    case "绿色":
                        request.plateColor = "4";
                        break;
                    case "新能源":
                        request.plateColor = "4";
                        break;
                    case "新能源绿牌":
                        request.plateColor = "4";
                        break;
                    case "黄绿色":
                        request.plateColor = "6";
                        break;
                    case "新能源绿黄牌":
                        request.plateColor = "6";
                        break;
                    default:
                        request.plateColor = "5";
                        break;
                }
                request.vehicleKind = "0";

                // Json.NET writes a byte array as a base64 string, so each shortened image field
                // appears in the log as a short base64 string. A one-byte array becomes four
                // characters, instead of the whole picture.
                String reque = Newtonsoft.Json.JsonConvert.SerializeObject(request);


                // The full arrays replace the one-byte copies before protobuf serialization. An
                // image whose file was missing stays null in the sent request.
                request.truckCerMp = byte1;
                request.truckHbPage = byte2;
                request.truckCerSp = byte3;

                int vehicleId = 0;
                // The command id is "3" followed by the form's plateId, parsed as an int: a
                // plateId of 125 gives "3125", so 3125. When the text does not parse, including
                // when it exceeds the int range, TryParse fails and commandId stays 0.
                int.TryParse("3" + this.plateId, out vehicleId);
                MyProto.Command command = new MyProto.Command()
                {
                    commandId = vehicleId,
                    commandName = MyProto.CommandNames.UploadVehicleRequest,
                    uploadVehicleRequest = request
                };
                Park_common.logs.Log.Debug("发送服务端数据  上传车辆信息: " + reque);
                try
                {
                    // A false return from SendMsg shows the not-connected warning and returns
                    // false. An exception from serialization or sending is written only to the
                    // console, with no message box, and control reaches the method's final return
                    // false.
                    byte[] data = Park_charge.ProtoBufHelper.Serializeby<MyProto.Command>(command);
                    if (Park_manage.定制项目._2024.SocketClient_105.SendMsg(data, 0))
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
                catch (Exception e)
                {
                    Console.WriteLine(e.StackTrace);
                    Console.WriteLine(e.Message);
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1)
            {
                // The JieKou82 branch posts an envelope with organ, ipctype and access_token,
                // whose value entry holds the vehicle fields. The token and companySecretCode
                // values written at this point are the ones the debug log shows. The real token
                // and the configured secret code are filled in only after logging.
                Dictionary<String, Object> postData = new Dictionary<string, object>();

                postData.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
                postData.Add("ipctype", "shareVehInfo");
                postData.Add("access_token", "***");

                Dictionary<String, Object> jsonobj = new Dictionary<string, object>();
                jsonobj.Add("accessToken", "***");
                jsonobj.Add("companySecretCode", "***");
                jsonobj.Add("license", plateNumber);
                // Plate colour mapping for licenseColor. Blue to black give 0 to 3, and green and
                // new-energy give 4. Any unlisted or empty label gives 5.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        jsonobj.Add("licenseColor", "0");
                        break;
                    case "黄色":
                        jsonobj.Add("licenseColor", "1");
                        break;
                    case "白色":
                        jsonobj.Add("licenseColor", "2");
                        break;
                    case "黑色":
                        jsonobj.Add("licenseColor", "3");
                        break;
                    case "绿色":
                        jsonobj.Add("licenseColor", "4");
                        break;
                    case "新能源":
                        jsonobj.Add("licenseColor", "4");
                        break;

                    case "黄绿色":
                        jsonobj.Add("licenseColor", "4");
                        break;
                    default:
                        jsonobj.Add("licenseColor", "5");
                        break;
                }
                jsonobj.Add("vehicleType", plateTypeStr);
                jsonobj.Add("vin", textBox_carVinNum.Text);
                // Use character mapping A to S, the same as in the JieKou93 table. Leasing freight
                // and leasing share G, the two hazardous transport labels share R, and any
                // unlisted or empty label gives A.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        jsonobj.Add("useCharacter", "A");
                        break;
                    case "公路客运":
                        jsonobj.Add("useCharacter", "B");
                        break;
                    case "公交客运":
                        jsonobj.Add("useCharacter", "C");
                        break;
                    case "出租客运":
                        jsonobj.Add("useCharacter", "D");
                        break;
                    case "旅游客运":
                        jsonobj.Add("useCharacter", "E");
                        break;
                    case "货运":
                        jsonobj.Add("useCharacter", "F");
                        break;
                    case "租赁货运":
                        jsonobj.Add("useCharacter", "G");
                        break;
                    case "租赁":
                        jsonobj.Add("useCharacter", "G");
                        break;
                    case "警用":
                        jsonobj.Add("useCharacter", "H");
                        break;
                    case "消防":
                        jsonobj.Add("useCharacter", "I");
                        break;
                    case "救护":
                        jsonobj.Add("useCharacter", "J");
                        break;
                    case "工程抢险":
                        jsonobj.Add("useCharacter", "K");
                        break;
                    case "营转非":
                        jsonobj.Add("useCharacter", "L");
                        break;
                    case "出租转非":
                        jsonobj.Add("useCharacter", "M");
                        break;
                    case "教练":
                        jsonobj.Add("useCharacter", "N");
                        break;
                    case "幼儿校车":
                        jsonobj.Add("useCharacter", "O");
                        break;
                    case "小学生校车":
                        jsonobj.Add("useCharacter", "P");
                        break;
                    case "初中生校车":
                        jsonobj.Add("useCharacter", "Q");
                        break;
                    case "危险废物运输":
                        jsonobj.Add("useCharacter", "R");
                        break;
                    case "危险品运输":
                        jsonobj.Add("useCharacter", "R");
                        break;
                    case "中小学生校车":
                        jsonobj.Add("useCharacter", "S");
                        break;
                    default:
                        jsonobj.Add("useCharacter", "A");
                        break;
                }
                jsonobj.Add("engineNo", textBox_engineNum.Text);
                jsonobj.Add("onwer", ownerName.Text);
                jsonobj.Add("address", userAddress.Text);
                jsonobj.Add("model", vehicleModel.Text);

                // Fuel mapping for fuelType with the JieKou102-style letters. Hydrogen and biofuel
                // are not listed, so they fall to the default Z along with any other label.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        jsonobj.Add("fuelType", "A");
                        break;
                    case "柴油":
                        jsonobj.Add("fuelType", "B");
                        break;
                    case "电":
                        jsonobj.Add("fuelType", "C");
                        break;
                    case "混合油":
                        jsonobj.Add("fuelType", "D");
                        break;
                    case "天然气":
                        jsonobj.Add("fuelType", "E");
                        break;
                    case "液化石油气":
                        jsonobj.Add("fuelType", "F");
                        break;
                    case "甲醇":
                        jsonobj.Add("fuelType", "L");
                        break;
                    case "乙醇":
                        jsonobj.Add("fuelType", "M");
                        break;
                    case "太阳能":
                        jsonobj.Add("fuelType", "N");
                        break;
                    case "混合动力":
                        jsonobj.Add("fuelType", "O");
                        break;
                    case "无(仅限全挂车等无动力)":
                        jsonobj.Add("fuelType", "Y");
                        break;
                    default:
                        jsonobj.Add("fuelType", "Z");
                        break;
                }

                jsonobj.Add("networkStatus", "1");
                jsonobj.Add("cdmc", textBox_goodsName.Text);
                // Both dates go out as the pickers' display text, with hyphens kept. The JieKou93
                // and JieKou104 branches strip them.
                jsonobj.Add("registerDate", dateTimePicker_registeredTime.Text);
                jsonobj.Add("issueDate", issueDate.Text);

                // Emission mapping for emissionStandard. Stages 1 to 7 give their digit and
                // electric gives D. Stage 0 and any unlisted or empty label give X.
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        jsonobj.Add("emissionStandard", "1");
                        break;
                    case "国2":
                        jsonobj.Add("emissionStandard", "2");
                        break;
                    case "国3":
                        jsonobj.Add("emissionStandard", "3");
                        break;
                    case "国4":
                        jsonobj.Add("emissionStandard", "4");
                        break;
                    case "国5":
                        jsonobj.Add("emissionStandard", "5");
                        break;
                    case "国6":
                        jsonobj.Add("emissionStandard", "6");
                        break;
                    case "国7":
                        jsonobj.Add("emissionStandard", "7");
                        break;
                    case "电动":
                        jsonobj.Add("emissionStandard", "D");
                        break;
                    default:
                        jsonobj.Add("emissionStandard", "X");
                        break;
                }

                // Both images are encoded with limit 80. The JSON fields are first set to file
                // paths for the log. The base64 strings replace them just before the second
                // serialization.
                String czrcyszfmbase64Str = "";
                String czrcyszfmPath = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                String czrcyszfmName = czrcyszfmPath.Substring(czrcyszfmPath.LastIndexOf("\\") + 1);
                if (File.Exists(czrcyszfmPath))
                {
                    czrcyszfmbase64Str = ImageUtil.GetThumImageToBase64_LimitSize(czrcyszfmPath, 80);
                    czrcyszfmbase64Str = czrcyszfmbase64Str.Replace("data:image/jpg;base64,", "");
                }
                jsonobj.Add("drivingLicenseImg", czrcyszfmPath);

                String czrcyszfmbase64Str2 = "";
                czrcyszfmPath = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                czrcyszfmName = czrcyszfmPath.Substring(czrcyszfmPath.LastIndexOf("\\") + 1);
                if (File.Exists(czrcyszfmPath))
                {
                    czrcyszfmbase64Str2 = ImageUtil.GetThumImageToBase64_LimitSize(czrcyszfmPath, 80);
                    czrcyszfmbase64Str2 = czrcyszfmbase64Str2.Replace("data:image/jpg;base64,", "");
                }
                jsonobj.Add("drivingLicenseImg2", czrcyszfmPath);


                postData.Add("value", jsonobj);

                // This first serialization is for the log only. It shows file paths and the values
                // set above, not the image data or the token sent.
                String json = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                String shortJson = " [4.1.2 完善车辆信息接口] ";
                String url = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/put_data";
                Park_common.logs.Log.Debug("发送安阳台账系统数据：" + shortJson + "|地址：" + url + "|数据：" + json);
                // GetToken is called for both token fields, and the configured secret code and the
                // two base64 images are put into the inner dictionary. Reassigning value stores
                // the same dictionary object, now changed, so the second serialization carries
                // every replacement.
                postData["access_token"] = DingZhi_JieKou82_Upload.GetToken();
                jsonobj["accessToken"] = DingZhi_JieKou82_Upload.GetToken();
                jsonobj["companySecretCode"] = ParkConfig.ParkServer_DingZhi_JieKou82_companySecretCode;
                jsonobj["drivingLicenseImg"] = czrcyszfmbase64Str;
                jsonobj["drivingLicenseImg2"] = czrcyszfmbase64Str2;
                postData["value"] = jsonobj;
                json = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                String result = HttpUtil.PostByJson(url, json);
                Park_common.logs.Log.Debug("收到安阳台账系统数据：" + shortJson + result);
               Newtonsoft.Json.Linq.JObject dataResult = null;
                try
                {
                    dataResult = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                }
                catch (Exception ex)
                {
                    Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + result);
                }
                if (dataResult != null && dataResult.ContainsKey("code"))
                {
                    // Success is code "200". On failure the message shows the reply's "status"
                    // field, not a message field. A missing or unparsable reply shows the
                    // no-response message.
                    if ("200".Equals(dataResult.GetValue("code").ToString()))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        String meg = dataResult.GetValue("status").ToString();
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
                // The JieKou106 branch posts one flat dictionary to the configured base URL plus
                // /monitor/vehupdate. There is no envelope and no token. The plate type string
                // goes in "type".
                Dictionary<String, Object> postData = new Dictionary<string, object>();
                postData.Add("type", plateTypeStr);
                // Plate colour mapping for color. Blue to black give 0 to 3, green and new-energy
                // give 4, and yellow-green gives 6. Any other or empty label gives 5.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        postData.Add("color", "0");
                        break;
                    case "黄色":
                        postData.Add("color", "1");
                        break;
                    case "白色":
                        postData.Add("color", "2");
                        break;
                    case "黑色":
                        postData.Add("color", "3");
                        break;
                    case "绿色":
                        postData.Add("color", "4");
                        break;
                    case "新能源":
                        postData.Add("color", "4");
                        break;
                    case "黄绿色":
                        postData.Add("color", "6");
                        break;
                    default:
                        postData.Add("color", "5");
                        break;
                }
                postData.Add("code", plateNumber);
                // regDate is formatted from the picker's DateTime value as yyyyMMdd, so it does
                // not depend on how the control displays dates.
                postData.Add("regDate", dateTimePicker_registeredTime.Value.ToString("yyyyMMdd"));
                postData.Add("vin", textBox_carVinNum.Text);
                postData.Add("engineNo", textBox_engineNum.Text);
                // Fuel mapping with the JieKou102-style letters and a default of Z. The
                // unpowered-trailer label must match exactly, including its ASCII parentheses, to
                // get Y.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        postData.Add("fuelType", "A");
                        break;
                    case "柴油":
                        postData.Add("fuelType", "B");
                        break;
                    case "电":
                        postData.Add("fuelType", "C");
                        break;
                    case "混合油":
                        postData.Add("fuelType", "D");
                        break;
                    case "天然气":
                        postData.Add("fuelType", "E");
                        break;
                    case "液化石油气":
                        postData.Add("fuelType", "F");
                        break;
                    case "甲醇":
                        postData.Add("fuelType", "L");
                        break;
                    case "乙醇":
                        postData.Add("fuelType", "M");
                        break;
                    case "太阳能":
                        postData.Add("fuelType", "N");
                        break;
                    case "混合动力":
                        postData.Add("fuelType", "O");
                        break;
                    case "无(仅限全挂车等无动力)":
                        postData.Add("fuelType", "Y");
                        break;
                    default:
                        postData.Add("fuelType", "Z");
                        break;
                }

                // Emission mapping: stages 1 to 7 give their digit, electric gives D, and anything
                // else gives X. The key name is spelled as the code has it and must stay that way
                // to match what is sent.
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        postData.Add("emissonStandard", "1");
                        break;
                    case "国2":
                        postData.Add("emissonStandard", "2");
                        break;
                    case "国3":
                        postData.Add("emissonStandard", "3");
                        break;
                    case "国4":
                        postData.Add("emissonStandard", "4");
                        break;
                    case "国5":
                        postData.Add("emissonStandard", "5");
                        break;
                    case "国6":
                        postData.Add("emissonStandard", "6");
                        break;
                    case "国7":
                        postData.Add("emissonStandard", "7");
                        break;
                    case "电动":
                        postData.Add("emissonStandard", "D");
                        break;
                    default:
                        postData.Add("emissonStandard", "X");
                        break;
                }

                // Use character mapping A to S for usageNature, the same table as in the JieKou93
                // and JieKou82 branches, with A as the default.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        postData.Add("usageNature", "A");
                        break;
                    case "公路客运":
                        postData.Add("usageNature", "B");
                        break;
                    case "公交客运":
                        postData.Add("usageNature", "C");
                        break;
                    case "出租客运":
                        postData.Add("usageNature", "D");
                        break;
                    case "旅游客运":
                        postData.Add("usageNature", "E");
                        break;
                    case "货运":
                        postData.Add("usageNature", "F");
                        break;
                    case "租赁货运":
                        postData.Add("usageNature", "G");
                        break;
                    case "租赁":
                        postData.Add("usageNature", "G");
                        break;
                    case "警用":
                        postData.Add("usageNature", "H");
                        break;
                    case "消防":
                        postData.Add("usageNature", "I");
                        break;
                    case "救护":
                        postData.Add("usageNature", "J");
                        break;
                    case "工程抢险":
                        postData.Add("usageNature", "K");
                        break;
                    case "营转非":
                        postData.Add("usageNature", "L");
                        break;
                    case "出租转非":
                        postData.Add("usageNature", "M");
                        break;
                    case "教练":
                        postData.Add("usageNature", "N");
                        break;
                    case "幼儿校车":
                        postData.Add("usageNature", "O");
                        break;
                    case "小学生校车":
                        postData.Add("usageNature", "P");
                        break;
                    case "初中生校车":
                        postData.Add("usageNature", "Q");
                        break;
                    case "危险废物运输":
                        postData.Add("usageNature", "R");
                        break;
                    case "危险品运输":
                        postData.Add("usageNature", "R");
                        break;
                    case "中小学生校车":
                        postData.Add("usageNature", "S");
                        break;
                    default:
                        postData.Add("usageNature", "A");
                        break;
                }

                // accomList is filled from the image named by textBox_driverCardImage2 and
                // vehLicense from the one named by textBox_driverCardImage, both encoded with
                // limit 300. A missing file leaves that field as an empty string.
                String drivingLicensePath = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                String cpzpbase64Str = "";
                if (File.Exists(drivingLicensePath))
                {
                    cpzpbase64Str = ImageUtil.GetThumImageToBase64_LimitSize(drivingLicensePath, 300);
                    cpzpbase64Str = cpzpbase64Str.Replace("data:image/jpg;base64,", "");
                }

                String vehLicensePath = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                String vehLicenseStr = "";
                if (File.Exists(vehLicensePath))
                {
                    vehLicenseStr = ImageUtil.GetThumImageToBase64_LimitSize(vehLicensePath, 300);
                    vehLicenseStr = vehLicenseStr.Replace("data:image/jpg;base64,", "");
                }

                // Both image fields start as empty strings, so the logged JSON has the keys but no
                // image data. The encoded images are written in right after the log line.
                postData.Add("accomList", "");
                postData.Add("vehLicense", "");

                postData.Add("owerName", ownerName.Text);

                String json = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                Park_common.logs.Log.Debug("发送平台数据：[车辆信息同步接口] " + "|数据：" + json);
                postData["vehLicense"] = vehLicenseStr;
                postData["accomList"] = cpzpbase64Str;



                String url = ParkConfig.ParkServer_DingZhi_JieKou106_httpUrl + "/monitor/vehupdate";
                json = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                String response = HttpUtil.PostByJson(url, json);
                Park_common.logs.Log.Debug("收到平台数据：[车辆信息同步接口]  | 返回结果：" + response);
               Newtonsoft.Json.Linq.JObject dataResult = null;
                try
                {
                    dataResult = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                if (dataResult != null && dataResult.ContainsKey("code"))
                {
                    // Success is code "200", and the error text comes from "message". A missing,
                    // unparsable or code-less reply raises no message, and the method returns
                    // false.
                    if ("200".Equals(dataResult.GetValue("code").ToString()))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        String meg = dataResult.GetValue("message").ToString();
                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1)
            {
                // The JieKou112 branch nests the vehicle fields. requestData is serialized,
                // encrypted with the upload class's public key and stored under "value" in the
                // outer postData. The outer object also carries the company code, a token fetched
                // by GetToken here, encrypt_method "1" and the two images.
                Dictionary<String, Object> postData = new Dictionary<string, object>();
                postData.Add("company_code", ParkConfig.ParkServer_DingZhi_JieKou112_companyCode);
                postData.Add("access_token", DingZhi_JieKou112_Upload.GetToken());
                postData.Add("encrypt_method", "1");


                Dictionary<String, Object> requestData = new Dictionary<string, object>();
                requestData.Add("vehicleType", plateTypeStr);
                // Plate colour mapping for plateColor. Blue to black give 0 to 3, green and
                // new-energy give 4, and yellow-green gives 6. Any other or empty label gives 5.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        requestData.Add("plateColor", "0");
                        break;
                    case "黄色":
                        requestData.Add("plateColor", "1");
                        break;
                    case "白色":
                        requestData.Add("plateColor", "2");
                        break;
                    case "黑色":
                        requestData.Add("plateColor", "3");
                        break;
                    case "绿色":
                        requestData.Add("plateColor", "4");
                        break;
                    case "新能源":
                        requestData.Add("plateColor", "4");
                        break;
                    case "黄绿色":
                        requestData.Add("plateColor", "6");
                        break;
                    default:
                        requestData.Add("plateColor", "5");
                        break;
                }
                requestData.Add("plateNo", plateNumber);
                requestData.Add("registerDate", dateTimePicker_registeredTime.Value.ToString("yyyyMMdd"));
                requestData.Add("vin", textBox_carVinNum.Text);
                requestData.Add("engineNo", textBox_engineNum.Text);
                // The vehicle model text box fills four fields, brand, model, engine type and
                // engine manufacturer. owner further down is filled from textBox_goodsName, not
                // from the owner name control.
                requestData.Add("vehicleBrand", vehicleModel.Text);
                requestData.Add("vehicleModel", vehicleModel.Text);
                requestData.Add("engineType", vehicleModel.Text);
                requestData.Add("engineManufacturer", vehicleModel.Text);
                // connectedStatus is added as the int 1, so it serializes as a JSON number, unlike
                // the string flags other branches send.
                requestData.Add("connectedStatus", 1);
                requestData.Add("owner", textBox_goodsName.Text);
                // This platform's fuel letters differ from every other table: natural gas D,
                // hydrogen E, hybrid F, LPG G, solar H, ethanol J, methanol K, biofuel L, mixed
                // oil M. Gasoline, diesel and electricity stay A to C, and anything else gives Z.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        requestData.Add("fuelType", "A");
                        break;
                    case "柴油":
                        requestData.Add("fuelType", "B");
                        break;
                    case "电":
                        requestData.Add("fuelType", "C");
                        break;
                    case "天然气":
                        requestData.Add("fuelType", "D");
                        break;
                    case "氢":
                        requestData.Add("fuelType", "E");
                        break;
                    case "混合动力":
                        requestData.Add("fuelType", "F");
                        break;
                    case "液化石油气":
                        requestData.Add("fuelType", "G");
                        break;
                    case "甲醇":
                        requestData.Add("fuelType", "K");
                        break;
                    case "乙醇":
                        requestData.Add("fuelType", "J");
                        break;
                    case "太阳能":
                        requestData.Add("fuelType", "H");
                        break;
                    case "生物燃料":
                        requestData.Add("fuelType", "L");
                        break;
                    case "混合油":
                        requestData.Add("fuelType", "M");
                        break;
                    default:
                        requestData.Add("fuelType", "Z");
                        break;
                }

                // Emission mapping: stages 1 to 7 give their digit, electric gives D, and anything
                // else gives X.
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        requestData.Add("emissionStandard", "1");
                        break;
                    case "国2":
                        requestData.Add("emissionStandard", "2");
                        break;
                    case "国3":
                        requestData.Add("emissionStandard", "3");
                        break;
                    case "国4":
                        requestData.Add("emissionStandard", "4");
                        break;
                    case "国5":
                        requestData.Add("emissionStandard", "5");
                        break;
                    case "国6":
                        requestData.Add("emissionStandard", "6");
                        break;
                    case "国7":
                        requestData.Add("emissionStandard", "7");
                        break;
                    case "电动":
                        requestData.Add("emissionStandard", "D");
                        break;
                    default:
                        requestData.Add("emissionStandard", "X");
                        break;
                }
                // Use character here is A to F. Non-commercial A, converted B, freight C, leasing
                // or leasing freight D, engineering rescue E, either hazardous transport label F.
                // Any other label gives Z.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        requestData.Add("useCharacter", "A");
                        break;
                    case "营转非":
                        requestData.Add("useCharacter", "B");
                        break;
                    case "货运":
                        requestData.Add("useCharacter", "C");
                        break;
                    case "租赁货运":
                        requestData.Add("useCharacter", "D");
                        break;
                    case "租赁":
                        requestData.Add("useCharacter", "D");
                        break;
                    case "工程抢险":
                        requestData.Add("useCharacter", "E");
                        break;
                    case "危险废物运输":
                        requestData.Add("useCharacter", "F");
                        break;
                    case "危险品运输":
                        requestData.Add("useCharacter", "F");
                        break;
                    default:
                        requestData.Add("useCharacter", "Z");
                        break;
                }
                String czrcyszfmPath = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                String cpzpbase64Str = "";
                if (File.Exists(czrcyszfmPath))
                {
                    cpzpbase64Str = ImageUtil.GetThumImageToBase64_LimitSize(czrcyszfmPath, 300);
                    cpzpbase64Str = cpzpbase64Str.Replace("data:image/jpg;base64,", "");
                }

                String cKCImgUrl = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                String vehLicenseStr = "";
                if (File.Exists(cKCImgUrl))
                {
                    vehLicenseStr = ImageUtil.GetThumImageToBase64_LimitSize(cKCImgUrl, 300);
                    vehLicenseStr = vehLicenseStr.Replace("data:image/jpg;base64,", "");
                }
                // Log copies of the images are cut to at most 50 characters plus "...". A
                // 30000-character base64 string logs as 53 characters, while a string of 50 or
                // fewer characters, or an empty one, is logged whole.
                String cpzpbase64Str2 = "";
                if (!string.IsNullOrEmpty(cpzpbase64Str) && cpzpbase64Str.Length > 50)
                {
                    cpzpbase64Str2 = cpzpbase64Str.Substring(0, 50) + "...";
                }
                else
                {
                    cpzpbase64Str2 = cpzpbase64Str;
                }
                String vehLicenseStr2 = "";
                if (!string.IsNullOrEmpty(vehLicenseStr) && vehLicenseStr.Length > 50)
                {
                    vehLicenseStr2 = vehLicenseStr.Substring(0, 50) + "...";
                }
                else
                {
                    vehLicenseStr2 = vehLicenseStr;
                }
                // This JSON of requestData does two jobs: it is logged in plain text, with the
                // shortened image strings appended, and it is the exact text passed to Encrypt
                // below. The images are never part of the encrypted text.
                String json = Newtonsoft.Json.JsonConvert.SerializeObject(requestData);
                Park_common.logs.Log.Debug("发送平台数据：[8.3 上报车辆备案信息接口] " + "|数据：" + json + "|drivingLicenseImg=" + vehLicenseStr2+ "|envLicenseImg=" + cpzpbase64Str2);
                // The images sit in the outer object beside the encrypted value, in full.
                postData.Add("drivingLicenseImg", vehLicenseStr);
                postData.Add("envLicenseImg", cpzpbase64Str);
                // The string Encrypt returns becomes the value field. The outer object, with
                // company code, token, method flag, images and value, is then serialized and
                // posted to the configured base URL plus the register path.
                String publicKey = DingZhi_JieKou112_RsaEncryptUtil.Encrypt(json, DingZhi_JieKou112_Upload.publicKey);
                postData.Add("value", publicKey);
                String url = ParkConfig.ParkServer_DingZhi_JieKou112_httpUrl + "/api/v1/vehicleInfo/putRegisterVehicleInfo";
                json = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                String response = HttpUtil.PostByJson(url, json);
                Park_common.logs.Log.Debug("收到平台数据：[8.3 上报车辆备案信息接口]  | 返回结果：" + response);
               Newtonsoft.Json.Linq.JObject dataResult = null;
                try
                {
                    dataResult = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                if (dataResult != null && dataResult.ContainsKey("code"))
                {
                    // Success is code "200", and the error text comes from "msg". Other replies
                    // raise no message and end in false.
                    if ("200".Equals(dataResult.GetValue("code").ToString()))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        String meg = dataResult.GetValue("msg").ToString();
                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1)
            {
                // The JieKou113 branch sends one flat dictionary through sendMsg with the message
                // type "CLXX". The images go in full in xsz and scqd, while the logged copy keeps
                // only their first ten characters.
                Dictionary<String, Object> postData = new Dictionary<string, object>();
                postData.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou113_companyCode);
                postData.Add("cphm", plateNumber);
                postData.Add("cllx", plateTypeStr);
                // Unlike the other colour tables, the default here is 0, the blue code. An
                // unlisted or empty label is therefore reported as blue, not as "other".
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        postData.Add("cpys", "0");
                        break;
                    case "黄色":
                        postData.Add("cpys", "1");
                        break;
                    case "白色":
                        postData.Add("cpys", "2");
                        break;
                    case "黑色":
                        postData.Add("cpys", "3");
                        break;
                    case "绿色":
                        postData.Add("cpys", "4");
                        break;
                    case "新能源":
                        postData.Add("cpys", "4");
                        break;
                    default:
                        postData.Add("cpys", "0");
                        break;
                }
                // zcrq is formatted from the picker's DateTime value as yyyy-MM-dd, keeping the
                // hyphens that several other branches remove.
                postData.Add("zcrq", dateTimePicker_registeredTime.Value.ToString("yyyy-MM-dd"));
                postData.Add("vin", textBox_carVinNum.Text);
                postData.Add("fdjhm", textBox_engineNum.Text);
                postData.Add("yshwmc", huowuName.Text);
                postData.Add("cdmc", textBox_goodsName.Text);
                postData.Add("clppxh", vehicleModel.Text);
                // Emission mapping: stages 1 to 6 give their digit. Everything else, including
                // electric and an empty label, gives the default "1".
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        postData.Add("pfbz", "1");
                        break;
                    case "国2":
                        postData.Add("pfbz", "2");
                        break;
                    case "国3":
                        postData.Add("pfbz", "3");
                        break;
                    case "国4":
                        postData.Add("pfbz", "4");
                        break;
                    case "国5":
                        postData.Add("pfbz", "5");
                        break;
                    case "国6":
                        postData.Add("pfbz", "6");
                        break;
                    default:
                        postData.Add("pfbz", "1");
                        break;
                }
                // Use character mapping A to M with default Z. Leasing freight, the school bus
                // labels and the hazardous transport labels have no case here, so they all give Z.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        postData.Add("syxz", "A");
                        break;
                    case "公路客运":
                        postData.Add("syxz", "B");
                        break;
                    case "公交客运":
                        postData.Add("syxz", "C");
                        break;
                    case "出租客运":
                        postData.Add("syxz", "D");
                        break;
                    case "旅游客运":
                        postData.Add("syxz", "E");
                        break;
                    case "货运":
                        postData.Add("syxz", "F");
                        break;
                    case "租赁":
                        postData.Add("syxz", "G");
                        break;
                    case "警用":
                        postData.Add("syxz", "H");
                        break;
                    case "消防":
                        postData.Add("syxz", "I");
                        break;
                    case "救护":
                        postData.Add("syxz", "J");
                        break;
                    case "工程抢险":
                        postData.Add("syxz", "K");
                        break;
                    case "营转非":
                        postData.Add("syxz", "L");
                        break;
                    case "出租转非":
                        postData.Add("syxz", "M");
                        break;
                    default:
                        postData.Add("syxz", "Z");
                        break;
                }
                // Only seven fuels are mapped for rllx: gasoline A, diesel B, electricity C, mixed
                // oil D, natural gas E, hydrogen P and hybrid O. Everything else gives Z.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        postData.Add("rllx", "A");
                        break;
                    case "柴油":
                        postData.Add("rllx", "B");
                        break;
                    case "电":
                        postData.Add("rllx", "C");
                        break;
                    case "混合油":
                        postData.Add("rllx", "D");
                        break;
                    case "天然气":
                        postData.Add("rllx", "E");
                        break;
                    case "氢":
                        postData.Add("rllx", "P");
                        break;
                    case "混合动力":
                        postData.Add("rllx", "O");
                        break;
                    default:
                        postData.Add("rllx", "Z");
                        break;
                }
                String czrcyszfmPath = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                String cpzpbase64Str = "";
                if (File.Exists(czrcyszfmPath))
                {
                    cpzpbase64Str = ImageUtil.GetThumImageToBase64_LimitSize(czrcyszfmPath, 300);
                    cpzpbase64Str = cpzpbase64Str.Replace("data:image/jpg;base64,", "");
                }

                String cKCImgUrl = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                String vehLicenseStr = "";
                if (File.Exists(cKCImgUrl))
                {
                    vehLicenseStr = ImageUtil.GetThumImageToBase64_LimitSize(cKCImgUrl, 300);
                    vehLicenseStr = vehLicenseStr.Replace("data:image/jpg;base64,", "");
                }
                postData.Add("scbz", "A");
                // clzl must have a selection: with nothing selected, SelectedValue is null and the
                // ToString call throws a NullReferenceException before anything is sent.
                postData.Add("clzl", this.clzl.SelectedValue.ToString());
                // For the log, an image string longer than 50 characters is cut to its first 10
                // plus "....". A 60-character string therefore logs as 14 characters. Strings of
                // 50 or fewer characters, or empty ones, are kept whole. The full strings replace
                // these after the log line.
                if (!string.IsNullOrEmpty(vehLicenseStr) && vehLicenseStr.Length > 50)
                {
                    postData.Add("xsz", vehLicenseStr.Substring(0, 10) + "....");
                }
                else
                {
                    postData.Add("xsz", vehLicenseStr);
                }

                if (!string.IsNullOrEmpty(cpzpbase64Str) && cpzpbase64Str.Length > 50)
                {
                    postData.Add("scqd", cpzpbase64Str.Substring(0, 10) + "....");
                }
                else
                {
                    postData.Add("scqd", cpzpbase64Str);
                }
                postData.Add("lwzt", "1");




                String json = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                Park_common.logs.Log.Debug("发送平台数据：[6.4上传车辆信息] " + "|数据：" + json);
                postData["xsz"] = vehLicenseStr;
                postData["scqd"] = cpzpbase64Str;
                json = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                String response = DingZhi_JieKou113_Upload2.sendMsg("CLXX", json);
                Park_common.logs.Log.Debug("接收平台数据：[6.4上传车辆信息]  | 返回结果：" + response);
               Newtonsoft.Json.Linq.JObject dataResult = null;
                try
                {
                    dataResult = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                // Success is a "result" field equal to "1", and the error text comes from "err".
                // Other replies raise no message and end in false.
                if (dataResult != null && dataResult.ContainsKey("result"))
                {
                    if ("1".Equals(dataResult.GetValue("result").ToString()))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        String meg = dataResult.GetValue("err").ToString();
                        MessageBox.Show("上传失败:错误信息【" + meg + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1)
            {
                // The JieKou116 branch matches the JieKou104 branch field for field, with the same
                // fixed vehicleType "H", the same mapping tables, file uploads and final sign. It
                // uses the JieKou116 enterprise code and the DingZhi_JieKou116 upload and sign
                // classes. A mapping change in one branch does not reach the other.
                Dictionary<String, Object> vehicledData = new Dictionary<String, Object>();
                vehicledData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
                vehicledData.Add("plateNo", plateNumber);
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        vehicledData.Add("plateColor", "0");
                        break;
                    case "黄色":
                        vehicledData.Add("plateColor", "1");
                        break;
                    case "白色":
                        vehicledData.Add("plateColor", "2");
                        break;
                    case "黑色":
                        vehicledData.Add("plateColor", "3");
                        break;
                    case "新能源":
                        vehicledData.Add("plateColor", "4");
                        break;
                    default:
                        vehicledData.Add("plateColor", "5");
                        break;
                }
                vehicledData.Add("vehicleType", "H");
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        vehicledData.Add("fuelType", "A");
                        break;
                    case "柴油":
                        vehicledData.Add("fuelType", "B");
                        break;
                    case "混合油":
                        vehicledData.Add("fuelType", "C");
                        break;
                    case "天然气":
                        vehicledData.Add("fuelType", "D");
                        break;
                    case "液化石油气":
                        vehicledData.Add("fuelType", "E");
                        break;
                    case "甲醇":
                        vehicledData.Add("fuelType", "F");
                        break;
                    case "乙醇":
                        vehicledData.Add("fuelType", "L");
                        break;
                    case "太阳能":
                        vehicledData.Add("fuelType", "M");
                        break;
                    case "电":
                        vehicledData.Add("fuelType", "N");
                        break;
                    case "混合动力":
                        vehicledData.Add("fuelType", "O");
                        break;
                    case "氢":
                        vehicledData.Add("fuelType", "P");
                        break;
                    case "生物燃料":
                        vehicledData.Add("fuelType", "Q");
                        break;
                    case "无（限全挂车等无动力）":
                        vehicledData.Add("fuelType", "Y");
                        break;
                    default:
                        vehicledData.Add("fuelType", "Z");
                        break;
                }
                vehicledData.Add("vin", textBox_carVinNum.Text);
                vehicledData.Add("engineNo", textBox_engineNum.Text);
                switch (useCharacter.Text)
                {
                    case "非营运":
                        vehicledData.Add("useCharacter", "A");
                        break;
                    case "营转非":
                        vehicledData.Add("useCharacter", "B");
                        break;
                    case "货运":
                        vehicledData.Add("useCharacter", "C");
                        break;
                    case "租赁":
                        vehicledData.Add("useCharacter", "D");
                        break;
                    case "租赁货运":
                        vehicledData.Add("useCharacter", "D");
                        break;
                    case "危险品运输\t":
                        vehicledData.Add("useCharacter", "E");
                        break;
                    case "危险废物运输":
                        vehicledData.Add("useCharacter", "E");
                        break;
                    default:
                        vehicledData.Add("useCharacter", "F");
                        break;
                }
                vehicledData.Add("ownerName", ownerName.Text);
                vehicledData.Add("address", userAddress.Text);
                vehicledData.Add("vehicleModel", vehicleModel.Text);
                vehicledData.Add("registerDate", dateTimePicker_registeredTime.Text.Replace("-", ""));
                vehicledData.Add("issueDate", issueDate.Text.Replace("-", ""));
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        vehicledData.Add("emissionRank", "1");
                        break;
                    case "国2":
                        vehicledData.Add("emissionRank", "2");
                        break;
                    case "国3":
                        vehicledData.Add("emissionRank", "3");
                        break;
                    case "国4":
                        vehicledData.Add("emissionRank", "4");
                        break;
                    case "国5":
                        vehicledData.Add("emissionRank", "5");
                        break;
                    case "国6":
                        vehicledData.Add("emissionRank", "6");
                        break;
                    case "电动":
                        vehicledData.Add("emissionRank", "D");
                        break;
                    default:
                        vehicledData.Add("emissionRank", "X");
                        break;
                }
                string drivingLicensePhotos = "";
                String drivingLicensePath = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                String fileName = drivingLicensePath.Substring(drivingLicensePath.LastIndexOf("\\") + 1);
                // The image files are uploaded on their own before the vehicle record. A missing
                // file leaves the photo field as an empty string, and that empty value is still
                // signed and sent.
                if (File.Exists(drivingLicensePath))
                {
                    drivingLicensePhotos = DingZhi_JieKou116_Upload.UploadFile(drivingLicensePath, fileName, 0);
                }
                vehicledData.Add("drivingLicensePhotos", drivingLicensePhotos);

                string boardListPhotos = "";
                drivingLicensePath = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                fileName = drivingLicensePath.Substring(drivingLicensePath.LastIndexOf("\\") + 1);
                if (File.Exists(drivingLicensePath))
                {
                    boardListPhotos = DingZhi_JieKou116_Upload.UploadFile(drivingLicensePath, fileName, 0);
                }
                vehicledData.Add("boardListPhotos", boardListPhotos);

                // The sign must stay the last entry added, because CreateSign only sees the fields
                // already in vehicledData.
                vehicledData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(vehicledData));

                String response = DingZhi_JieKou116_Upload.UploadVehicle(vehicledData);
               Newtonsoft.Json.Linq.JObject dataResult = null;
                try
                {
                    dataResult = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                if (dataResult != null && dataResult.ContainsKey("code"))
                {
                    // Success is code "1", and the error text comes from "msg". A missing or
                    // unparsable reply shows the no-response message.
                    if ("1".Equals(dataResult.GetValue("code").ToString()))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        String meg = dataResult.GetValue("msg").ToString();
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
                // The JieKou120 branch posts through DingZhi_JieKou120_Upload.postData with the
                // arguments "vehicle" and "sync". companyNo comes from the configured project
                // code, and carType holds the plate type string passed in.
                Dictionary<String, Object> postData = new Dictionary<String, Object>();
                postData.Add("companyNo", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode);
                postData.Add("vin", textBox_carVinNum.Text);
                postData.Add("plateNo", plateNumber);
                // Plate colour mapping: blue to black give 0 to 3, new-energy gives 4, and the
                // short yellow-green label gives 6. Green and any other label give 5.
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        postData.Add("plateColor", "0");
                        break;
                    case "黄色":
                        postData.Add("plateColor", "1");
                        break;
                    case "白色":
                        postData.Add("plateColor", "2");
                        break;
                    case "黑色":
                        postData.Add("plateColor", "3");
                        break;
                    case "新能源":
                        postData.Add("plateColor", "4");
                        break;
                    case "黄绿":
                        postData.Add("plateColor", "6");
                        break;
                    default:
                        postData.Add("plateColor", "5");
                        break;
                }
                postData.Add("carType", plateTypeStr);
                // Fuel mapping with the JieKou102-style letters. With no default, any unlisted
                // label leaves fuelType out of the JSON.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        postData.Add("fuelType", "A");
                        break;
                    case "柴油":
                        postData.Add("fuelType", "B");
                        break;
                    case "电":
                        postData.Add("fuelType", "C");
                        break;
                    case "混合油":
                        postData.Add("fuelType", "D");
                        break;
                    case "天然气":
                        postData.Add("fuelType", "E");
                        break;
                    case "液化石油气":
                        postData.Add("fuelType", "F");
                        break;
                    case "甲醇":
                        postData.Add("fuelType", "L");
                        break;
                    case "乙醇":
                        postData.Add("fuelType", "M");
                        break;
                    case "太阳能":
                        postData.Add("fuelType", "N");
                        break;
                    case "混合动力":
                        postData.Add("fuelType", "O");
                        break;
                    case "氢":
                        postData.Add("fuelType", "P");
                        break;
                    case "生物燃料":
                        postData.Add("fuelType", "Q");
                        break;
                    case "无(仅限全挂车等无动力)":
                        postData.Add("fuelType", "Y");
                        break;
                    case "其它":
                        postData.Add("fuelType", "Z");
                        break;
                }
                postData.Add("registerDate", dateTimePicker_registeredTime.Text.Replace("-", ""));
                postData.Add("brandModel", vehicleModel.Text);
                postData.Add("engineNo", textBox_engineNum.Text);
                // The load mass is rounded to two decimals before it becomes text: 12.3456 becomes
                // 12.35. It is sent unscaled, unlike the ×1000 gvm of the JieKou93 branch.
                postData.Add("approvedLoadMass", Math.Round(numeric_yunShuLiang.Value,2).ToString());
                // Emission mapping: stages 1 to 6 give their digit, electric gives D, and anything
                // else gives X.
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        postData.Add("emissionStandard", "1");
                        break;
                    case "国2":
                        postData.Add("emissionStandard", "2");
                        break;
                    case "国3":
                        postData.Add("emissionStandard", "3");
                        break;
                    case "国4":
                        postData.Add("emissionStandard", "4");
                        break;
                    case "国5":
                        postData.Add("emissionStandard", "5");
                        break;
                    case "国6":
                        postData.Add("emissionStandard", "6");
                        break;
                    case "电动":
                        postData.Add("emissionStandard", "D");
                        break;
                    default:
                        postData.Add("emissionStandard", "X");
                        break;
                }
                postData.Add("onlineStatus", "1");
                // Use character mapping A to S, the same as the JieKou93 table, with A as the
                // default.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        postData.Add("useNature", "A");
                        break;
                    case "公路客运":
                        postData.Add("useNature", "B");
                        break;
                    case "公交客运":
                        postData.Add("useNature", "C");
                        break;
                    case "出租客运":
                        postData.Add("useNature", "D");
                        break;
                    case "旅游客运":
                        postData.Add("useNature", "E");
                        break;
                    case "货运":
                        postData.Add("useNature", "F");
                        break;
                    case "租赁货运":
                        postData.Add("useNature", "G");
                        break;
                    case "租赁":
                        postData.Add("useNature", "G");
                        break;
                    case "警用":
                        postData.Add("useNature", "H");
                        break;
                    case "消防":
                        postData.Add("useNature", "I");
                        break;
                    case "救护":
                        postData.Add("useNature", "J");
                        break;
                    case "工程抢险":
                        postData.Add("useNature", "K");
                        break;
                    case "营转非":
                        postData.Add("useNature", "L");
                        break;
                    case "出租转非":
                        postData.Add("useNature", "M");
                        break;
                    case "教练":
                        postData.Add("useNature", "N");
                        break;
                    case "幼儿校车":
                        postData.Add("useNature", "O");
                        break;
                    case "小学生校车":
                        postData.Add("useNature", "P");
                        break;
                    case "初中生校车":
                        postData.Add("useNature", "Q");
                        break;
                    case "危险废物运输":
                        postData.Add("useNature", "R");
                        break;
                    case "危险品运输":
                        postData.Add("useNature", "R");
                        break;
                    case "中小学生校车":
                        postData.Add("useNature", "S");
                        break;
                    default:
                        postData.Add("useNature", "A");
                        break;
                }

                // Three images are encoded with limit 300: carImage from textBox_driverCardImage3,
                // onboardListImage from textBox_driverCardImage2 and drivingLicenseImage from
                // textBox_driverCardImage. A missing file gives an empty string.
                String cArspath = ParkConfig.ParkImgUrl + textBox_driverCardImage3.Text;
                String cArsStr = "";
                if (File.Exists(cArspath))
                {
                    cArsStr = ImageUtil.GetThumImageToBase64_LimitSize(cArspath, 300);
                    cArsStr = cArsStr.Replace("data:image/jpg;base64,", "");
                }

                String czrcyszfmPath = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                String cpzpbase64Str = "";
                if (File.Exists(czrcyszfmPath))
                {
                    cpzpbase64Str = ImageUtil.GetThumImageToBase64_LimitSize(czrcyszfmPath, 300);
                    cpzpbase64Str = cpzpbase64Str.Replace("data:image/jpg;base64,", "");
                }

                String cKCImgUrl = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                String vehLicenseStr = "";
                if (File.Exists(cKCImgUrl))
                {
                    vehLicenseStr = ImageUtil.GetThumImageToBase64_LimitSize(cKCImgUrl, 300);
                    vehLicenseStr = vehLicenseStr.Replace("data:image/jpg;base64,", "");
                }
                // Shortened copies for the log: a string longer than 50 characters keeps its first
                // 50 plus "...", and a shorter or empty one is used as is.
                String cArsStr2 = "";
                if (!string.IsNullOrEmpty(cArsStr) && cArsStr.Length > 50)
                {
                    cArsStr2 = cArsStr.Substring(0, 50) + "...";
                }
                else
                {
                    cArsStr2 = cArsStr;
                }
                String cpzpbase64Str2 = "";
                if (!string.IsNullOrEmpty(cpzpbase64Str) && cpzpbase64Str.Length > 50)
                {
                    cpzpbase64Str2 = cpzpbase64Str.Substring(0, 50) + "...";
                }
                else
                {
                    cpzpbase64Str2 = cpzpbase64Str;
                }
                String vehLicenseStr2 = "";
                if (!string.IsNullOrEmpty(vehLicenseStr) && vehLicenseStr.Length > 50)
                {
                    vehLicenseStr2 = vehLicenseStr.Substring(0, 50) + "...";
                }
                else
                {
                    vehLicenseStr2 = vehLicenseStr;
                }
                // The shortened copies are added first, so the JSON logged below stays small. The
                // full strings replace them before the JSON that is actually sent is produced.
                postData.Add("carImage", cArsStr2);
                postData.Add("onboardListImage", cpzpbase64Str2);
                postData.Add("drivingLicenseImage", vehLicenseStr2);
                postData.Add("fleetName", textBox_goodsName.Text);
                // clzl must have a selection, or the ToString call on its null SelectedValue
                // throws before the request is built.
                postData.Add("vehicleType", this.clzl.SelectedValue.ToString());
                postData.Add("latestInspectionDate", issueDate.Text.Replace("-", ""));
                // uploadDateTime is the local time at the moment the payload is built, as
                // yyyyMMddHHmmss.
                postData.Add("uploadDateTime", DateTime.Now.ToString("yyyyMMddHHmmss"));

                String json = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                string shortJson = " [4.1 新增车辆台账信息接口] ";
                Park_common.logs.Log.Debug("发送平台数据：" + shortJson + "|数据：" + json);

                postData["carImage"] = cArsStr;
                postData["onboardListImage"] = cpzpbase64Str;
                postData["drivingLicenseImage"] = vehLicenseStr;
                json = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                string method = "sync";

                String response = DingZhi_JieKou120_Upload.postData(json, "vehicle", method);
                Park_common.logs.Log.Debug("收到平台数据：" + shortJson + response);
               Newtonsoft.Json.Linq.JObject dataResult = null;
                try
                {
                    dataResult = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                if (dataResult != null && dataResult.ContainsKey("code"))
                {
                    // Success is code "10000", and the error text comes from "message". A missing
                    // or unparsable reply shows the no-response message.
                    if ("10000".Equals(dataResult.GetValue("code").ToString()))
                    {
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        String meg = dataResult.GetValue("message").ToString();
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
                // The JieKou123 branch works in two phases. It first reports the vehicle fields,
                // and a code "0" reply must carry a data object with bizId and two upload paths.
                // The two image files are then uploaded one after the other, each against its own
                // path, and any failure stops the method with false.
                Dictionary<String, Object> vehicledData = new Dictionary<String, Object>();
                vehicledData.Add("licenseNumber", plateNumber);
                switch (comboBox_plateColor.Text)
                {
                    case "蓝色":
                        vehicledData.Add("licenseColor", "0");
                        break;
                    case "黄色":
                        vehicledData.Add("licenseColor", "1");
                        break;
                    case "白色":
                        vehicledData.Add("licenseColor", "2");
                        break;
                    case "黑色":
                        vehicledData.Add("licenseColor", "3");
                        break;
                    case "新能源":
                        vehicledData.Add("licenseColor", "4");
                        break;
                    case "黄绿":
                        vehicledData.Add("licenseColor", "6");
                        break;
                    default:
                        vehicledData.Add("licenseColor", "5");
                        break;
                }
                // owned is always "0", and dateRegister is the picker's raw display text.
                vehicledData.Add("owned", "0");
                vehicledData.Add("vehicleType", plateTypeStr);
                vehicledData.Add("vin", textBox_carVinNum.Text);
                vehicledData.Add("dateRegister", dateTimePicker_registeredTime.Text);
                vehicledData.Add("licenseType", vehicleModel.Text);
                // Fuel mapping with JieKou102-style letters, plus the combined gasoline/natural
                // gas label, which gives "AE". The "none" label gives Y, and the default is A, the
                // gasoline code, rather than Z.
                switch (comboBox_fuelType.Text)
                {
                    case "汽油":
                        vehicledData.Add("fuelType", "A");
                        break;
                    case "柴油":
                        vehicledData.Add("fuelType", "B");
                        break;
                    case "电":
                        vehicledData.Add("fuelType", "C");
                        break;
                    case "混合油":
                        vehicledData.Add("fuelType", "D");
                        break;
                    case "天然气":
                        vehicledData.Add("fuelType", "E");
                        break;
                    case "液化石油气":
                        vehicledData.Add("fuelType", "F");
                        break;
                    case "甲醇":
                        vehicledData.Add("fuelType", "L");
                        break;

                    case "太阳能":
                        vehicledData.Add("fuelType", "N");
                        break;
                    case "氢":
                        vehicledData.Add("fuelType", "P");
                        break;
                    case "无":
                        vehicledData.Add("fuelType", "Y");
                        break;
                    case "乙醇":
                        vehicledData.Add("fuelType", "M");
                        break;
                    case "混合动力":
                        vehicledData.Add("fuelType", "O");
                        break;
                    case "生物燃料":
                        vehicledData.Add("fuelType", "Q");
                        break;
                    case "汽油/天然气":
                        vehicledData.Add("fuelType", "AE");
                        break;
                    default:
                       vehicledData.Add("fuelType", "A");
                        break;
                }
                // Emission mapping: stages 1 to 6 give their digit and electric gives D. The
                // default here is "0", so stage 0, unknown and empty labels all give 0.
                switch (comboBox_paiFangDuan.Text)
                {
                    case "国1":
                        vehicledData.Add("emissionStandard", "1");
                        break;
                    case "国2":
                        vehicledData.Add("emissionStandard", "2");
                        break;
                    case "国3":
                        vehicledData.Add("emissionStandard", "3");
                        break;
                    case "国4":
                        vehicledData.Add("emissionStandard", "4");
                        break;
                    case "国5":
                        vehicledData.Add("emissionStandard", "5");
                        break;
                    case "国6":
                        vehicledData.Add("emissionStandard", "6");
                        break;
                    case "电动":
                        vehicledData.Add("emissionStandard", "D");
                        break;
                    default:
                        vehicledData.Add("emissionStandard", "0");
                        break;
                }
                vehicledData.Add("networkStatus", "1");
                // Use character mapping A to S like the JieKou93 table, extended with "other" Z
                // and the two ride-hailing labels T and U. Any unlisted label gives A.
                switch (useCharacter.Text)
                {
                    case "非营运":
                        vehicledData.Add("useNature", "A");
                        break;
                    case "公路客运":
                        vehicledData.Add("useNature", "B");
                        break;
                    case "公交客运":
                        vehicledData.Add("useNature", "C");
                        break;
                    case "出租客运":
                        vehicledData.Add("useNature", "D");
                        break;
                    case "旅游客运":
                        vehicledData.Add("useNature", "E");
                        break;
                    case "货运":
                        vehicledData.Add("useNature", "F");
                        break;
                    case "租赁货运":
                        vehicledData.Add("useNature", "G");
                        break;
                    case "租赁":
                        vehicledData.Add("useNature", "G");
                        break;
                    case "警用":
                        vehicledData.Add("useNature", "H");
                        break;
                    case "消防":
                        vehicledData.Add("useNature", "I");
                        break;
                    case "救护":
                        vehicledData.Add("useNature", "J");
                        break;
                    case "工程抢险":
                        vehicledData.Add("useNature", "K");
                        break;
                    case "营转非":
                        vehicledData.Add("useNature", "L");
                        break;
                    case "出租转非":
                        vehicledData.Add("useNature", "M");
                        break;
                    case "教练":
                        vehicledData.Add("useNature", "N");
                        break;
                    case "幼儿校车":
                        vehicledData.Add("useNature", "O");
                        break;
                    case "小学生校车":
                        vehicledData.Add("useNature", "P");
                        break;
                    case "初中生校车":
                        vehicledData.Add("useNature", "Q");
                        break;
                    case "危险废物运输":
                        vehicledData.Add("useNature", "R");
                        break;
                    case "危险品运输":
                        vehicledData.Add("useNature", "R");
                        break;
                    case "中小学生校车":
                        vehicledData.Add("useNature", "S");
                        break;
                    case "其他":
                        vehicledData.Add("useNature", "Z");
                        break;
                    case "预约出租客运":
                        vehicledData.Add("useNature", "T");
                        break;
                    case "预约出租转非":
                        vehicledData.Add("useNature", "U");
                        break;
                    default:
                        vehicledData.Add("useNature", "A");
                        break;
                }

                vehicledData.Add("fleetName", textBox_goodsName.Text);
                string url = "/open-api/business/jinchuchangcar-info/report";
                // postDataStr is used only for the log line. The upload helper receives the
                // dictionary itself and the relative API path.
                string postDataStr = Newtonsoft.Json.JsonConvert.SerializeObject(vehicledData);

                Park_common.logs.Log.Debug("湖南省环保门禁-运输车辆信息上报：地址：" + url + "|内容：" + postDataStr);
                String response = Park_manage.定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload.postData(vehicledData, url);
                Park_common.logs.Log.Debug("湖南省环保门禁-运输车辆信息上报返回：" + response);                
                Newtonsoft.Json.Linq.JObject dataResult = null;
                try
                {
                    dataResult = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    Park_common.logs.Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                if (dataResult != null && dataResult.ContainsKey("code"))
                {
                    // A code of "0" means the vehicle was accepted, but the branch still needs the
                    // data object for the file uploads. If data is absent or not a JSON object,
                    // the cast fails inside the try, data stays null and the whole reply is shown
                    // as an error.
                    if ("0".Equals(dataResult.GetValue("code").ToString()))
                    {
                        Newtonsoft.Json.Linq.JObject data = null;
                        if (dataResult.ContainsKey("data"))
                        {
                            try
                            {
                                data = (Newtonsoft.Json.Linq.JObject)dataResult.GetValue("data");

                            }
                            catch (Exception)
                            {

                            }
                        }
                        if (data == null)
                        {
                            MessageBox.Show("上传失败! 返回值有误：" + response, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        else
                        {
                            // bizId ties both file uploads to the record just reported. Each path
                            // value returned is the destination that HttpUploadFile receives for
                            // its image.
                            string bizId = Park_common.unit.SysUtil.GetValue(data, "bizId");
                            string jinchuchangcarSurveyVehicleList = Park_common.unit.SysUtil.GetValue(data, "jinchuchangcarSurveyVehicleList");//随车清单上传路径
                            string jinchuchangcarDrivingLicense = Park_common.unit.SysUtil.GetValue(data, "jinchuchangcarDrivingLicense");//行驶证上传路径

                            Dictionary<string, object> paramMap = new Dictionary<string, object>();


                            // The image named by textBox_driverCardImage2 is optional: when the
                            // file is missing, this upload is skipped without a message and the
                            // method goes straight to the second image.
                            string xszFilePath = ParkConfig.ParkImgUrl + textBox_driverCardImage2.Text;
                            if (File.Exists(xszFilePath))
                            {
                                paramMap.Add("bizId", bizId);
                                paramMap.Add("path", jinchuchangcarSurveyVehicleList);
                                paramMap.Add("type", "1");
                                Encoding utf8 = Encoding.UTF8;
                                string res = Park_manage.定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload.HttpUploadFile(
                                    "/open-api/business/file/upload"
                                    , xszFilePath
                                    , jinchuchangcarSurveyVehicleList
                                    , paramMap,
                                    utf8);
                                Newtonsoft.Json.Linq.JObject obj = null;
                                try
                                {
                                    obj = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res);
                                }
                                catch (Exception)
                                {
                                }
                                // An upload counts as successful only if its reply parses to an
                                // object whose code is "0". A non-zero code shows the reply's
                                // "msg", and an unparsable or code-less reply shows a plain
                                // failure. Both return false at once.
                                if (obj != null && obj.ContainsKey("code"))
                                {
                                    if (!"0".Equals(obj.GetValue("code").ToString()))
                                    {
                                        MessageBox.Show("上传随车清单失败!【" + obj.GetValue("msg") + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("上传随车清单失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            // A new dictionary is needed because Dictionary.Add throws
                            // ArgumentException for a key already present, and bizId, path and
                            // type are added again for the second file.
                            paramMap = new Dictionary<string, object>();
                            xszFilePath = ParkConfig.ParkImgUrl + textBox_driverCardImage.Text;
                            // The image named by textBox_driverCardImage is required. A missing
                            // file shows the licence-required message and returns false, even
                            // though the vehicle record was already reported in the first phase.
                            if (File.Exists(xszFilePath))
                            {
                                paramMap.Add("bizId", bizId);
                                paramMap.Add("path", jinchuchangcarDrivingLicense);
                                paramMap.Add("type", "1");
                                Encoding utf8 = Encoding.UTF8;
                                string res = Park_manage.定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload.HttpUploadFile(
                                    "/open-api/business/file/upload"
                                    , xszFilePath
                                    , jinchuchangcarDrivingLicense
                                    , paramMap,
                                    utf8);
                                Newtonsoft.Json.Linq.JObject obj = null;
                                try
                                {
                                    obj = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res);
                                }
                                catch (Exception)
                                {
                                }
                                if (obj != null && obj.ContainsKey("code"))
                                {
                                    if (!"0".Equals(obj.GetValue("code").ToString()))
                                    {
                                        MessageBox.Show("上传行驶证失败!【" + obj.GetValue("msg") + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                                MessageBox.Show("行驶证必传!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                       
                        // Reached only after the report and every file upload that was attempted
                        // returned code "0".
                        MessageBox.Show("上传成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        // A non-zero code from the first phase shows the reply's "msg" in the
                        // failure message. A missing or unparsable reply shows the plain failure
                        // message below. Both paths reach the final return false.
                        MessageBox.Show("上传失败!【" + dataResult.GetValue("msg") + "】", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("上传失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // No platform flag is set, so nothing is sent. The operator sees the saved message
                // and the method returns true.
                MessageBox.Show("保存成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            // Every failure path that does not return early ends here, some after a message box
            // and some without one.
            return false;
        }
    }
}
