/*
 * Turns one imported ledger record into the request format of whichever reporting platform
 * ParkConfig enables, and reduces the platform's reply to a ResultVO. The record's Chinese column
 * values are mapped to each platform's own codes through per-field switch tables, and photos are
 * read from ParkImgUrl and turned into base64 or uploaded as files. For most platforms a copy of
 * the request is logged first, with paths, masks or shortened text standing in for photos and
 * credentials, and the real values are filled in only after that log line. The request is then
 * re-serialized and posted through that platform's helper class. The method reads ParkConfig
 * statics and the form's type field, and changes no state except the returned object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Park_common;
using Park_common.config;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.logs;
using Park_manage.定制项目._2024;
using Park_manage.定制项目._2024.接口102_唐山门禁视频监控系统;
using Park_manage.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_manage.定制项目._2024.接口113_张家口市门禁系统;
using Park_manage.定制项目._2024.接口120_沧州门禁数据对接;
using Park_manage.定制项目._2024.接口93_湖北宜昌重污染天气平台;
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_charge.unit;

namespace Park_manage
{
    public partial class Form_ImportExcel_taizhang : Skin_DevExpress
    {
        /// <summary>
        /// Sends one ledger record to the first reporting platform whose Open flag equals 1. The
        /// flags are checked in a fixed order: 102, 93, 104, 82, 106, 112, 113, 116, 120. Only that
        /// one platform receives the record. The field type selects the record kind: 0 for a road
        /// vehicle, 1 for an in-plant transport vehicle, 2 for a non-road machine. Code 1 means
        /// success and Code 0 means failure, with the reason in Message.
        /// </summary>
        private ResultVO uploadData(long parameterId, Park_common.entity.plate.ParameterInfo person)
        {
            // Starts as a failure. Any branch that does not handle the current type returns this
            // unchanged. For example, platforms 106 and 113 only handle type 0, so types 1 and 2
            // come back as "上传失败！".
            ResultVO data = new ResultVO();
            data.Code = 0;
            // This generic text is what the caller sees when no platform branch touches the
            // result, for example a type other than 0, 1 or 2 on most platforms.
            data.Message = "上传失败！";
            // The else-if chain means two enabled platforms are never both served; the earlier one
            // in the chain wins.
            if (ParkConfig.ParkServer_DingZhi_JieKou102_Open == 1)
            {
                // A positive parameterId marks a record that already exists locally, so this
                // platform gets its edit call. Zero or negative takes the add path below.
                if (parameterId > 0)
                {
                    //修改
                    if (type == 0)
                    {
                        //上传车辆信息
                        JObject data102 = new JObject();
                        // Key names and code values follow this platform's own field spelling and
                        // must be sent exactly as written.
                        data102.Add("cph", person.plateNumber);
                        // Plate colours outside the listed names, including null, fall to "5".
                        switch (person.plateColor)
                        {
                            // For example "新能源" is sent as "4" and "黄绿" as "6". The spelling "黄绿色"
                            // used by other platforms is not listed here, so it falls to the
                            // default "5".
                            case "蓝色": data102.Add("cpys", "0"); break;
                            case "黄色": data102.Add("cpys", "1"); break;
                            case "白色": data102.Add("cpys", "2"); break;
                            case "黑色": data102.Add("cpys", "3"); break;
                            case "新能源": data102.Add("cpys", "4"); break;
                            case "其他": data102.Add("cpys", "5"); break;
                            case "黄绿": data102.Add("cpys", "6"); break;
                            default: data102.Add("cpys", "5"); break;
                        }
                        // Maps the stage names to pfjd codes. "国0" is accepted and sent as "0",
                        // unlike the tables of most other platforms in this method.
                        switch (person.paiFangDuan)
                        {
                            case "国0": data102.Add("pfjd", "0"); break;
                            case "国1": data102.Add("pfjd", "1"); break;
                            case "国2": data102.Add("pfjd", "2"); break;
                            case "国3": data102.Add("pfjd", "3"); break;
                            case "国4": data102.Add("pfjd", "4"); break;
                            case "国5": data102.Add("pfjd", "5"); break;
                            case "国6": data102.Add("pfjd", "6"); break;
                            // This platform has no code for stage 7, so "国7" is sent as "6".
                            case "国7": data102.Add("pfjd", "6"); break;
                            // There is no default in this switch. An unlisted or null stage leaves
                            // pfjd out of the payload entirely instead of sending a fallback.
                            case "电动": data102.Add("pfjd", "D"); break;
                            case "无排放阶段": data102.Add("pfjd", "X"); break;
                        }
                        // zcrq is sent as stored, dashes included. Several other platforms strip
                        // the dashes first.
                        data102.Add("zcrq", person.registeredTime);
                        data102.Add("vin", person.carVinNum);//车辆识别代码
                        data102.Add("fdjh", person.engineNum);//发动机号
                        // The plateType column carries the vehicle type for this key.
                        data102.Add("cllx", person.plateType);//车辆类型
                        // The stored image path is relative to ParkImgUrl, so the full path is the
                        // plain string concatenation of the two.
                        string imgUrl1 = ParkConfig.ParkImgUrl + person.engineImgUrl;
                        // Stays empty unless the file exists. The key clzp is still added below,
                        // so the platform receives an empty string rather than no key.
                        string engineImgUrlBase64 = "";
                        // A missing file leaves the photo as an empty string and the upload still
                        // goes ahead.
                        if (File.Exists(imgUrl1))
                        {
                            // The second argument is the size limit passed to the thumbnail
                            // helper. Most photos here use 300; the 82 and 93 branches use 80 for
                            // some.
                            engineImgUrlBase64 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl1, 300);
                            // Removes only this exact JPEG data-URI prefix so the platform
                            // receives bare base64. A helper result with any other prefix is sent
                            // as-is.
                            engineImgUrlBase64 = engineImgUrlBase64.Replace("data:image/jpg;base64,", "");
                        }
                        // driverCardImage2 ends up under scqd and driverCardImage under xsz, as
                        // the adds after the log line show.
                        string imgUrl2 = ParkConfig.ParkImgUrl + person.driverCardImage2;
                        string driverCardImageBase64_2 = "";
                        if (File.Exists(imgUrl2))
                        {
                            driverCardImageBase64_2 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl2, 300);
                            driverCardImageBase64_2 = driverCardImageBase64_2.Replace("data:image/jpg;base64,", "");
                        }
                        string imgUrl3 = ParkConfig.ParkImgUrl + person.driverCardImage;
                        string driverCardImageBase64 = "";
                        if (File.Exists(imgUrl3))
                        {
                            driverCardImageBase64 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl3, 300);
                            driverCardImageBase64 = driverCardImageBase64.Replace("data:image/jpg;base64,", "");
                        }
                        // There is no default here either, so an unlisted fuel name sends no rlzl
                        // key.
                        switch (person.fuelType)
                        {
                            // For example "电" becomes "C" and "氢" becomes "P". Names not in this
                            // list, such as "无", add no rlzl key.
                            case "汽油": data102.Add("rlzl", "A"); break;
                            case "柴油": data102.Add("rlzl", "B"); break;
                            case "电": data102.Add("rlzl", "C"); break;
                            case "混合油": data102.Add("rlzl", "D"); break;
                            case "天然气": data102.Add("rlzl", "E"); break;
                            case "液化石油气": data102.Add("rlzl", "F"); break;
                            case "甲醇": data102.Add("rlzl", "L"); break;
                            case "乙醇": data102.Add("rlzl", "M"); break;
                            case "太阳能": data102.Add("rlzl", "N"); break;
                            case "混合动力": data102.Add("rlzl", "O"); break;
                            case "氢": data102.Add("rlzl", "P"); break;
                            case "生物燃料": data102.Add("rlzl", "Q"); break;
                            case "无(仅限全挂车等无动力)": data102.Add("rlzl", "Y"); break;
                            case "其它": data102.Add("rlzl", "Z"); break;
                        }
                        // yunShuLiang is sent as stored, with no scaling. Contrast the 93 branch,
                        // which multiplies it by 1000.
                        data102.Add("hdzzl", person.yunShuLiang);
                        // isobd is always "2" for this platform, whatever the record holds.
                        data102.Add("isobd", "2");
                        // Serialized and logged before the three photos are added, so the debug
                        // log carries the field values without the base64 image bodies.
                        var dataJson102 = Newtonsoft.Json.JsonConvert.SerializeObject(data102);
                        Log.Debug("发送平台数据：[2.2.3. 车辆基本信息编辑] |数据：" + dataJson102);
                        // The photos must be added after the log line above; moving these adds
                        // earlier would write every image into the log.
                        data102.Add("xsz", driverCardImageBase64);
                        data102.Add("clzp", engineImgUrlBase64);
                        data102.Add("scqd", driverCardImageBase64_2);
                        // The second argument 2 selects the edit operation; the add path below
                        // passes 1.
                        String res102 = DingZhi_JieKou102_Upload.UploadPlate(data102, 2);
                        // A null or empty reply is reported as no response rather than parsed.
                        if (!string.IsNullOrEmpty(res102))
                        {
                            // Declared null so that a failed parse leaves it null and the check
                            // below takes the raw-reply branch.
                            JObject jsonData = null;
                            try
                            {
                                // A reply that is not a JSON object fails the cast. The exception
                                // is caught and logged, jsonData stays null, and the raw reply
                                // becomes the error text.
                                jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res102);
                            }
                            catch (Exception e)
                            {
                                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res102);
                            }

                            // Both conditions are needed. A parsed object without a code key is
                            // treated like an unparseable reply.
                            if (jsonData != null && jsonData.ContainsKey("code"))
                            {
                                // JToken.ToString gives "10000" for both a numeric and a string
                                // code, so either form counts as success.
                                string code = jsonData.GetValue("code").ToString();
                                // 10000 is this platform's success code; any other value is a
                                // rejection with its reason under "meg".
                                if ("10000".Equals(code))
                                {
                                    data.Code = 1;
                                    data.Message = "上传成功!";
                                }
                                else
                                {
                                    // The reason text is wrapped in 【】. For example meg "车牌重复"
                                    // gives "上传失败:错误信息【车牌重复】".
                                    string meg = jsonData.GetValue("meg").ToString();
                                    data.Code = 0;
                                    data.Message = "上传失败:错误信息【" + meg + "】";
                                }
                            }
                            else
                            {
                                data.Code = 0;
                                // The whole raw reply becomes the error text, so the caller sees
                                // exactly what came back.
                                data.Message = "上传失败:错误信息【" + res102 + "】";
                            }

                        }
                        else
                        {
                            data.Code = 0;
                            // This branch only runs on a null or empty reply. A reply that arrived
                            // but could not be read is reported above instead.
                            data.Message = "上传失败:接口无响应";
                        }
                    }
                    else
                    {
                        // An edit of an in-plant or non-road record sends nothing to this platform
                        // and still reports success with an empty message.
                        data.Code = 1;
                        data.Message = "";
                    }
                }
                else
                {
                    // For a new road vehicle, the plate is looked up on the platform first so that
                    // an already registered vehicle is not added twice.
                    if (type == 0)
                    {
                        //查询车辆信息是否已存在
                        String res102_1 = DingZhi_JieKou102_Upload.QueryByPlateNumber(person.plateNumber);
                        // No reply to the lookup ends the attempt as no response and nothing is
                        // uploaded.
                        if (!string.IsNullOrEmpty(res102_1))
                        {
                            JObject jsonData = null;
                            try
                            {
                                // Parse failures are logged and leave jsonData null. That case
                                // ends at the no-response branch further down.
                                jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res102_1);
                            }
                            catch (Exception e)
                            {
                                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res102_1);
                            }

                            // A lookup reply without a "code" key is also treated as no response.
                            if (jsonData != null && jsonData.ContainsKey("code"))
                            {
                                // This is the lookup result, not an upload result. 10000 here
                                // means the plate is already known to the platform.
                                string code = jsonData.GetValue("code").ToString();
                                //上传车辆信息
                                JObject data102 = new JObject();
                                // The payload is built field for field as on the edit path, so a
                                // change to one path's mapping has to be repeated on the other.
                                data102.Add("cph", person.plateNumber);
                                switch (person.plateColor)
                                {
                                    case "蓝色": data102.Add("cpys", "0"); break;
                                    case "黄色": data102.Add("cpys", "1"); break;
                                    case "白色": data102.Add("cpys", "2"); break;
                                    case "黑色": data102.Add("cpys", "3"); break;
                                    case "新能源": data102.Add("cpys", "4"); break;
                                    case "其他": data102.Add("cpys", "5"); break;
                                    case "黄绿": data102.Add("cpys", "6"); break;
                                    default: data102.Add("cpys", "5"); break;
                                }
                                switch (person.paiFangDuan)
                                {
                                    case "国0": data102.Add("pfjd", "0"); break;
                                    case "国1": data102.Add("pfjd", "1"); break;
                                    case "国2": data102.Add("pfjd", "2"); break;
                                    case "国3": data102.Add("pfjd", "3"); break;
                                    case "国4": data102.Add("pfjd", "4"); break;
                                    case "国5": data102.Add("pfjd", "5"); break;
                                    case "国6": data102.Add("pfjd", "6"); break;
                                    case "国7": data102.Add("pfjd", "6"); break;
                                    case "电动": data102.Add("pfjd", "D"); break;
                                    case "无排放阶段": data102.Add("pfjd", "X"); break;
                                }
                                data102.Add("zcrq", person.registeredTime);
                                data102.Add("vin", person.carVinNum);//车辆识别代码
                                data102.Add("fdjh", person.engineNum);//发动机号
                                data102.Add("cllx", person.plateType);//车辆类型
                                // The photo helpers here use the same 300 limit and prefix removal
                                // as the edit path.
                                string imgUrl1 = ParkConfig.ParkImgUrl + person.engineImgUrl;
                                string engineImgUrlBase64 = "";
                                if (File.Exists(imgUrl1))
                                {
                                    engineImgUrlBase64 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl1, 300);
                                    engineImgUrlBase64 = engineImgUrlBase64.Replace("data:image/jpg;base64,", "");
                                }
                                string imgUrl2 = ParkConfig.ParkImgUrl + person.driverCardImage2;
                                string driverCardImageBase64_2 = "";
                                if (File.Exists(imgUrl2))
                                {
                                    driverCardImageBase64_2 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl2, 300);
                                    driverCardImageBase64_2 = driverCardImageBase64_2.Replace("data:image/jpg;base64,", "");
                                }
                                string imgUrl3 = ParkConfig.ParkImgUrl + person.driverCardImage;
                                string driverCardImageBase64 = "";
                                if (File.Exists(imgUrl3))
                                {
                                    driverCardImageBase64 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl3, 300);
                                    driverCardImageBase64 = driverCardImageBase64.Replace("data:image/jpg;base64,", "");
                                }
                                // As on the edit path, an unlisted fuel name leaves rlzl out.
                                switch (person.fuelType)
                                {
                                    case "汽油": data102.Add("rlzl", "A"); break;
                                    case "柴油": data102.Add("rlzl", "B"); break;
                                    case "电": data102.Add("rlzl", "C"); break;
                                    case "混合油": data102.Add("rlzl", "D"); break;
                                    case "天然气": data102.Add("rlzl", "E"); break;
                                    case "液化石油气": data102.Add("rlzl", "F"); break;
                                    case "甲醇": data102.Add("rlzl", "L"); break;
                                    case "乙醇": data102.Add("rlzl", "M"); break;
                                    case "太阳能": data102.Add("rlzl", "N"); break;
                                    case "混合动力": data102.Add("rlzl", "O"); break;
                                    case "氢": data102.Add("rlzl", "P"); break;
                                    case "生物燃料": data102.Add("rlzl", "Q"); break;
                                    case "无(仅限全挂车等无动力)": data102.Add("rlzl", "Y"); break;
                                    case "其它": data102.Add("rlzl", "Z"); break;
                                }
                                data102.Add("hdzzl", person.yunShuLiang);
                                data102.Add("isobd", "2");
                                // As on the edit path, the log is written before the photo fields
                                // are attached.
                                var dataJson102 = Newtonsoft.Json.JsonConvert.SerializeObject(data102);
                                Log.Debug("发送平台数据：[2.2.2. 车辆基本信息上传] |数据：" + dataJson102);
                                data102.Add("xsz", driverCardImageBase64);
                                data102.Add("clzp", engineImgUrlBase64);
                                data102.Add("scqd", driverCardImageBase64_2);

                                // Stays empty when the lookup finds the plate, because no add call
                                // is made in that case.
                                string res102 = "";
                                // The add call is only made when the lookup did not report the
                                // plate as present.
                                if (!"10000".Equals(code))
                                {
                                    // Operation 1 is add, in contrast to 2 on the edit path.
                                    res102 = DingZhi_JieKou102_Upload.UploadPlate(data102, 1);
                                    // A null or empty reply to the add call is reported as no
                                    // response.
                                    if (!string.IsNullOrEmpty(res102))
                                    {
                                        JObject jsonData2 = null;
                                        try
                                        {
                                            jsonData2 = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res102);
                                        }
                                        catch (Exception e)
                                        {
                                            Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res102);
                                        }

                                        if (jsonData2 != null && jsonData2.ContainsKey("code"))
                                        {
                                            // A second parse of the add reply. Its code, unlike
                                            // the lookup code above, is an upload result.
                                            string code2 = jsonData2.GetValue("code").ToString();
                                            if ("10000".Equals(code2))
                                            {
                                                data.Code = 1;
                                                data.Message = "上传成功!";
                                            }
                                            else
                                            {
                                                // The platform's rejection reason is shown in 【】 as
                                                // on the edit path.
                                                string meg = jsonData2.GetValue("meg").ToString();
                                                data.Code = 0;
                                                data.Message = "上传失败:错误信息【" + meg + "】";
                                            }
                                        }
                                        else
                                        {
                                            data.Code = 0;
                                            // The add reply could not be read as an object with a
                                            // code key, so its raw text is reported.
                                            data.Message = "上传失败:错误信息【" + res102 + "】";
                                        }

                                    }
                                    else
                                    {
                                        data.Code = 0;
                                        data.Message = "上传失败:接口无响应";
                                    }
                                }
                                else
                                {
                                    // A plate the lookup already knows counts as uploaded. The
                                    // payload built above was logged but is not sent.
                                    data.Code = 1;
                                    data.Message = "上传成功!";
                                }

                            }
                            else
                            {
                                // Here a lookup reply did arrive but could not be read. It is
                                // still reported with the no-response text.
                                data.Code = 0;
                                data.Message = "上传失败:接口无响应";
                            }
                        }
                        else
                        {
                            // Reached when QueryByPlateNumber returns null or empty. No upload is
                            // attempted.
                            data.Code = 0;
                            data.Message = "上传失败:接口无响应";
                        }
                    }
                    else if (type == 1)
                    {
                        //上传车辆信息
                        JObject data102 = new JObject();
                        // In-plant and non-road records use greenNum as the identifying number
                        // instead of the plate, under the key "chp".
                        data102.Add("chp", person.greenNum);
                        // The same stage table as the road path, sent under pfjd.
                        switch (person.paiFangDuan)
                        {
                            case "国0": data102.Add("pfjd", "0"); break;
                            case "国1": data102.Add("pfjd", "1"); break;
                            case "国2": data102.Add("pfjd", "2"); break;
                            case "国3": data102.Add("pfjd", "3"); break;
                            case "国4": data102.Add("pfjd", "4"); break;
                            case "国5": data102.Add("pfjd", "5"); break;
                            case "国6": data102.Add("pfjd", "6"); break;
                            case "国7": data102.Add("pfjd", "6"); break;
                            case "电动": data102.Add("pfjd", "D"); break;
                            case "无排放阶段": data102.Add("pfjd", "X"); break;
                        }
                        // zcrq is sent with its dashes, as on the road path.
                        data102.Add("zcrq", person.registeredTime);
                        // In-plant records use the keys clsbdm and fdjhm where road records use
                        // vin and fdjh.
                        data102.Add("clsbdm", person.carVinNum);//车辆识别代码
                        data102.Add("fdjhm", person.engineNum);//发动机号
                        // In-plant records carry no engine photo: only the two licence images are
                        // read.
                        string imgUrl2 = ParkConfig.ParkImgUrl + person.driverCardImage2;
                        string driverCardImageBase64_2 = "";
                        if (File.Exists(imgUrl2))
                        {
                            driverCardImageBase64_2 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl2, 300);
                            driverCardImageBase64_2 = driverCardImageBase64_2.Replace("data:image/jpg;base64,", "");
                        }
                        string imgUrl3 = ParkConfig.ParkImgUrl + person.driverCardImage;
                        string driverCardImageBase64 = "";
                        if (File.Exists(imgUrl3))
                        {
                            driverCardImageBase64 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl3, 300);
                            driverCardImageBase64 = driverCardImageBase64.Replace("data:image/jpg;base64,", "");
                        }
                        // The same fuel table as road vehicles. An unlisted name leaves rlzl out.
                        switch (person.fuelType)
                        {
                            case "汽油": data102.Add("rlzl", "A"); break;
                            case "柴油": data102.Add("rlzl", "B"); break;
                            case "电": data102.Add("rlzl", "C"); break;
                            case "混合油": data102.Add("rlzl", "D"); break;
                            case "天然气": data102.Add("rlzl", "E"); break;
                            case "液化石油气": data102.Add("rlzl", "F"); break;
                            case "甲醇": data102.Add("rlzl", "L"); break;
                            case "乙醇": data102.Add("rlzl", "M"); break;
                            case "太阳能": data102.Add("rlzl", "N"); break;
                            case "混合动力": data102.Add("rlzl", "O"); break;
                            case "氢": data102.Add("rlzl", "P"); break;
                            case "生物燃料": data102.Add("rlzl", "Q"); break;
                            case "无(仅限全挂车等无动力)": data102.Add("rlzl", "Y"); break;
                            case "其它": data102.Add("rlzl", "Z"); break;
                        }
                        // sfazobd is always "2" and gzsj is always empty for in-plant records.
                        data102.Add("sfazobd", "2");
                        data102.Add("gzsj", "");
                        // qybh carries the configured project id and identifies the enterprise to
                        // the platform.
                        data102.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou102_projectid);
                        // Serialized for the log while the payload still holds only text fields.
                        var dataJson102 = Newtonsoft.Json.JsonConvert.SerializeObject(data102);
                        // The log is written before the licence photos are added, keeping the
                        // base64 bodies out of the log.
                        Log.Debug("发送平台数据：[ 场内车辆信息] |数据：" + dataJson102);
                        data102.Add("xsz", driverCardImageBase64);
                        data102.Add("scqd", driverCardImageBase64_2);

                        // In-plant records go through UploadInPark, always with operation 1, since
                        // the edit case returned earlier.
                        String res102 = DingZhi_JieKou102_Upload.UploadInPark(data102, 1);
                        // Reply handling matches the road path: 10000 is success and meg holds the
                        // reason.
                        if (!string.IsNullOrEmpty(res102))
                        {
                            JObject jsonData = null;
                            try
                            {
                                jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res102);
                            }
                            catch (Exception e)
                            {
                                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res102);
                            }

                            if (jsonData != null && jsonData.ContainsKey("code"))
                            {
                                // The code text is compared as a string, so a numeric 10000 in the
                                // reply also matches.
                                string code = jsonData.GetValue("code").ToString();
                                if ("10000".Equals(code))
                                {
                                    data.Code = 1;
                                    data.Message = "上传成功!";
                                }
                                else
                                {
                                    // meg is read only on a non-success code.
                                    string meg = jsonData.GetValue("meg").ToString();
                                    data.Code = 0;
                                    data.Message = "上传失败:错误信息【" + meg + "】";
                                }
                            }
                            else
                            {
                                data.Code = 0;
                                // An unreadable reply or one without code is reported verbatim.
                                data.Message = "上传失败:错误信息【" + res102 + "】";
                            }
                        }
                        else
                        {
                            data.Code = 0;
                            // No reply at all from UploadInPark.
                            data.Message = "上传失败:接口无响应";
                        }
                    }
                    else if (type == 2)
                    {
                        //上传车辆信息
                        JObject data102 = new JObject();
                        // Non-road machines are also keyed by greenNum under chp.
                        data102.Add("chp", person.greenNum);
                        // The same pfjd stage table. No fuel type is sent for non-road machines on
                        // this platform.
                        switch (person.paiFangDuan)
                        {
                            case "国0": data102.Add("pfjd", "0"); break;
                            case "国1": data102.Add("pfjd", "1"); break;
                            case "国2": data102.Add("pfjd", "2"); break;
                            case "国3": data102.Add("pfjd", "3"); break;
                            case "国4": data102.Add("pfjd", "4"); break;
                            case "国5": data102.Add("pfjd", "5"); break;
                            case "国6": data102.Add("pfjd", "6"); break;
                            case "国7": data102.Add("pfjd", "6"); break;
                            case "电动": data102.Add("pfjd", "D"); break;
                            case "无排放阶段": data102.Add("pfjd", "X"); break;
                        }
                        // For non-road machines, registeredTime is sent as the production date
                        // "scrq".
                        data102.Add("scrq", person.registeredTime);
                        // jxhbdm is always sent empty.
                        data102.Add("jxhbdm", "");
                        // Only the engine photo is used for non-road machines. The licence images
                        // are not read here.
                        string imgUrl1 = ParkConfig.ParkImgUrl + person.engineImgUrl;
                        string engineImgUrlBase64 = "";
                        if (File.Exists(imgUrl1))
                        {
                            engineImgUrlBase64 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl1, 300);
                            engineImgUrlBase64 = engineImgUrlBase64.Replace("data:image/jpg;base64,", "");
                        }

                        // Like the in-plant record, the non-road record carries the configured
                        // project id.
                        data102.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou102_projectid);
                        var dataJson102 = Newtonsoft.Json.JsonConvert.SerializeObject(data102);
                        // Logged before fdjmp is added, so the log has no image body.
                        Log.Debug("发送平台数据：[2.2.11. 非道路移动机械电子台账上传] |数据：" + dataJson102);
                        // The engine photo is added after the log line for the same reason as
                        // above.
                        data102.Add("fdjmp", engineImgUrlBase64);
                        // UploadNonRoad is called with operation 1, as the edit case already
                        // returned.
                        String res102 = DingZhi_JieKou102_Upload.UploadNonRoad(data102, 1);
                        if (!string.IsNullOrEmpty(res102))
                        {
                            JObject jsonData = null;
                            try
                            {
                                jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res102);
                            }
                            catch (Exception e)
                            {
                                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res102);
                            }

                            if (jsonData != null && jsonData.ContainsKey("code"))
                            {
                                // The same 10000 success code as the other calls of this platform.
                                string code = jsonData.GetValue("code").ToString();
                                if ("10000".Equals(code))
                                {
                                    data.Code = 1;
                                    data.Message = "上传成功!";
                                }
                                else
                                {
                                    // The rejection reason comes from meg.
                                    string meg = jsonData.GetValue("meg").ToString();
                                    data.Code = 0;
                                    data.Message = "上传失败:错误信息【" + meg + "】";
                                }
                            }
                            else
                            {
                                data.Code = 0;
                                // Unreadable replies are shown raw.
                                data.Message = "上传失败:错误信息【" + res102 + "】";
                            }
                        }
                        else
                        {
                            data.Code = 0;
                            // No reply from UploadNonRoad.
                            data.Message = "上传失败:接口无响应";
                        }
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou93_Open == 1)
            {
                // Platform 93 speaks JSON-RPC 2.0: a fixed envelope with method name and params =
                // [parkId, token, record].
                if (type == 0)
                {
                    //上传车辆信息
                    Dictionary<string, object> dicData93 = new Dictionary<string, object>();
                    // Fixed JSON-RPC envelope fields. The id is the constant "1" on every call.
                    dicData93.Add("jsonrpc", "2.0");
                    dicData93.Add("id", "1");
                    dicData93.Add("method", "receiveTranVehicle");
                    List<object> params93 = new List<object>();
                    // params slot 0 is the configured parkId. Slot 1 is the token, which is masked
                    // until after logging.
                    params93.Add(ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                    // Masked token slot. The logged copy of the request shows this mask; the real
                    // token is only put in after logging.
                    params93.Add("******");

                    // The record becomes params slot 2 once all fields are set.
                    Dictionary<string, object> recordData93 = new Dictionary<string, object>();
                    // Both the parkId and the enterprise number come from the same configured
                    // value.
                    recordData93.Add("enterprise_num", ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                    // reg_type is always "A" in this request.
                    recordData93.Add("reg_type", "A");
                    recordData93.Add("vin", person.carVinNum);
                    // The plate number goes under cnumberplate, and vin carries carVinNum.
                    recordData93.Add("cnumberplate", person.plateNumber);
                    // For example "新能源绿牌" gives "4", while the spelling "黄绿" used by platform 102
                    // matches no case here and gives "5".
                    switch (person.plateColor)
                    {
                        case "蓝色": recordData93.Add("plate_color", "0"); break;
                        case "黄色": recordData93.Add("plate_color", "1"); break;
                        case "白色": recordData93.Add("plate_color", "2"); break;
                        case "黑色": recordData93.Add("plate_color", "3"); break;
                        // Several spellings of a green new-energy plate all map to "4", and the
                        // two yellow-green spellings below map to "6".
                        case "绿色":
                        case "新能源":
                        case "新能源绿牌":
                            recordData93.Add("plate_color", "4"); break;
                        case "黄绿色":
                        case "新能源绿黄牌":
                            recordData93.Add("plate_color", "6"); break;
                        default: recordData93.Add("plate_color", "5"); break;
                    }
                    // plateType fills vehicle_type.
                    recordData93.Add("vehicle_type", person.plateType);
                    // Only the bare name "无" matches "Y". The longer "无(仅限全挂车等无动力)" used by other
                    // platforms falls to "Z".
                    switch (person.fuelType)
                    {
                        case "汽油": recordData93.Add("fuel_type", "A"); break;
                        case "柴油": recordData93.Add("fuel_type", "B"); break;
                        case "电": recordData93.Add("fuel_type", "C"); break;
                        case "混合油": recordData93.Add("fuel_type", "D"); break;
                        case "天然气": recordData93.Add("fuel_type", "E"); break;
                        case "液化石油气": recordData93.Add("fuel_type", "F"); break;
                        case "甲醇": recordData93.Add("fuel_type", "L"); break;
                        case "乙醇": recordData93.Add("fuel_type", "M"); break;
                        case "太阳能": recordData93.Add("fuel_type", "N"); break;
                        case "混合动力": recordData93.Add("fuel_type", "O"); break;
                        // This platform's fuel list has no hydrogen or biofuel. Those names, and
                        // any unlisted one, fall to "Z".
                        case "无": recordData93.Add("fuel_type", "Y"); break;
                        default: recordData93.Add("fuel_type", "Z"); break;
                    }
                    // There is no case for "国0" or "国7", so both go to "X" through the default.
                    switch (person.paiFangDuan)
                    {
                        case "国1": recordData93.Add("standard", "1"); break;
                        case "国2": recordData93.Add("standard", "2"); break;
                        case "国3": recordData93.Add("standard", "3"); break;
                        case "国4": recordData93.Add("standard", "4"); break;
                        case "国5": recordData93.Add("standard", "5"); break;
                        case "国6": recordData93.Add("standard", "6"); break;
                        case "电动": recordData93.Add("standard", "D"); break;
                        // Any stage not listed, including "国0" and "国7", is sent as "X".
                        default: recordData93.Add("standard", "X"); break;
                    }
                    // vehicleModel fills vehicle_brand on this platform.
                    recordData93.Add("vehicle_brand", person.vehicleModel);
                    recordData93.Add("engine_number", person.engineNum);
                    // Rated load is sent multiplied by 1000. For example, yunShuLiang = 30 gives
                    // "30000", and 2.5 gives "2500". ToString uses the current culture for any
                    // fractional part.
                    recordData93.Add("gvm", (1000 * person.yunShuLiang).ToString());//核定载质量
                    // Dashes are stripped from the date: "2023-05-08" becomes "20230508". Other
                    // separators pass through unchanged.
                    recordData93.Add("register_time_str", person.registeredTime.Replace("-", ""));//注册日期
                    // The issue date gets the same dash stripping. A null issueDate or
                    // registeredTime would throw on Replace before any request is sent.
                    recordData93.Add("issue_date_str", person.issueDate.Replace("-", ""));//发证日期
                    // ownerName fills owner_name.
                    recordData93.Add("owner_name", person.ownerName);//所有人
                    // For example "租赁" and "租赁货运" both map to "G", and "危险废物运输" shares "R" with
                    // "危险品运输".
                    switch (person.useCharacter)
                    {
                        case "非营运":
                            recordData93.Add("use_type", "A"); break;
                        case "公路客运":
                            recordData93.Add("use_type", "B"); break;
                        case "公交客运":
                            recordData93.Add("use_type", "C"); break;
                        case "出租客运":
                            recordData93.Add("use_type", "D"); break;
                        case "旅游客运":
                            recordData93.Add("use_type", "E"); break;
                        case "货运":
                            recordData93.Add("use_type", "F"); break;
                        case "租赁货运":
                        case "租赁":
                            recordData93.Add("use_type", "G"); break;
                        case "警用":
                            recordData93.Add("use_type", "H"); break;
                        case "消防":
                            recordData93.Add("use_type", "I"); break;
                        case "救护":
                            recordData93.Add("use_type", "J"); break;
                        case "工程抢险":
                            recordData93.Add("use_type", "K"); break;
                        case "营转非":
                            recordData93.Add("use_type", "L"); break;
                        case "出租转非":
                            recordData93.Add("use_type", "M"); break;
                        case "教练":
                            recordData93.Add("use_type", "N"); break;
                        case "幼儿校车":
                            recordData93.Add("use_type", "O"); break;
                        case "小学生校车":
                            recordData93.Add("use_type", "P"); break;
                        case "初中生校车":
                            recordData93.Add("use_type", "Q"); break;
                        case "危险品运输":
                        case "危险废物运输":
                            recordData93.Add("use_type", "R"); break;
                        case "中小学生校车":
                            recordData93.Add("use_type", "S"); break;
                        // A use type not in the list is reported as non-operating ("A").
                        default: recordData93.Add("use_type", "A"); break;
                    }
                    // goodsName fills the fleet name.
                    recordData93.Add("motorcade", person.goodsName);//车队名称
                    // The contact number is always sent empty.
                    recordData93.Add("contact_tel", "");//联系方式
                    // Base64 of driverCardImage2. It stays empty when the file is missing.
                    String img2Base64 = "";
                    string filePath = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    string img2Name = filePath.Substring(filePath.LastIndexOf("\\") + 1);
                    if (File.Exists(filePath))
                    {
                        // This image uses a size limit of 80, while the licence image below uses
                        // 300.
                        img2Base64 = ImageUtil.GetThumImageToBase64_LimitSize(filePath, 80);
                        img2Base64 = img2Base64.Replace("data:image/jpg;base64,", "");
                    }
                    // The file path goes in for now so the log shows which file was used. It is
                    // replaced by the base64 body after logging.
                    recordData93.Add("inventoryBase64Str", filePath);

                    String imgBase64 = "";
                    // The same variable now holds the driverCardImage path for the licence photo.
                    filePath = ParkConfig.ParkImgUrl + person.driverCardImage;
                    img2Name = filePath.Substring(filePath.LastIndexOf("\\") + 1);
                    if (File.Exists(filePath))
                    {
                        imgBase64 = ImageUtil.GetThumImageToBase64_LimitSize(filePath, 300);
                        imgBase64 = imgBase64.Replace("data:image/jpg;base64,", "");
                    }
                    // As with the inventory field, this holds the path only until the log line has
                    // been written.
                    recordData93.Add("licenseBase64Str", filePath);

                    // is_online is always "1".
                    recordData93.Add("is_online", "1");
                    // Added after parkId and the masked token, so the record sits at index 2 of
                    // params.
                    params93.Add(recordData93);
                    dicData93.Add("params", params93);
                    // This first serialization is only for the log: it has the mask and file
                    // paths, not the token or images.
                    string json93 = Newtonsoft.Json.JsonConvert.SerializeObject(dicData93);

                    string desc = " [车辆信息上传] ";
                    // The RPC endpoint path is appended to the configured base URL.
                    string url93 = ParkConfig.ParkServer_DingZhi_JieKou93_httpUrl + "/ln_InterfaceServer/rpc/DataService";

                    Log.Debug("发送平台数据：" + desc + "|地址：" + url93 + "|数据：" + json93);
                    // The paths logged above are swapped for the image bodies only now, after the
                    // log line.
                    recordData93["inventoryBase64Str"] = img2Base64;
                    recordData93["licenseBase64Str"] = imgBase64;
                    // params is rebuilt in the same order as before, with the real token taking
                    // the place of the mask.
                    params93.Clear();
                    params93.Add(ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                    // GetToken is called only here, after logging, so the logged copy never holds
                    // the token.
                    params93.Add(DingZhi_JieKou93_Upload.GetToken());
                    params93.Add(recordData93);
                    dicData93["params"] = params93;
                    // Re-serialized from the same dictionaries, now with the token and image
                    // bodies.
                    json93 = Newtonsoft.Json.JsonConvert.SerializeObject(dicData93);

                    // Unlike platform 102, an empty reply is not checked first. DeserializeObject
                    // returns null for an empty string, so the raw reply is then shown as the
                    // error.
                    String res93 = DingZhi_JieKou93_Upload.PostByJson(url93, json93);
                    // The raw reply is logged before parsing, so unreadable replies are also on
                    // record.
                    Log.Debug("收到平台数据：" + desc + res93);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res93);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res93);
                    }

                    // This platform reports under result, not code.
                    if (jsonData != null && jsonData.ContainsKey("result"))
                    {
                        string code = jsonData.GetValue("result").ToString();
                        // Platform 93 signals success with result "SUCCESS"; any other result
                        // value is itself used as the error text.
                        if ("SUCCESS".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The same result value is read again, so the message repeats whatever
                            // non-success value came back.
                            string meg = jsonData.GetValue("result").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies, or replies without result, are shown raw.
                        data.Message = "上传失败:错误信息【" + res93 + "】";
                    }
                }
                else if (type == 1)
                {
                    //上传车辆信息
                    Dictionary<string, object> dicData93 = new Dictionary<string, object>();
                    dicData93.Add("jsonrpc", "2.0");
                    dicData93.Add("id", "1");
                    // In-plant vehicles use a different RPC method and camelCase keys, unlike the
                    // snake_case keys of the road-vehicle record.
                    dicData93.Add("method", "receiveInsideVehicle");
                    List<object> params93 = new List<object>();
                    params93.Add(ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                    params93.Add("******");

                    // In-plant fields use camelCase keys, for example enterpriseNum instead of
                    // enterprise_num.
                    Dictionary<string, object> recordData93 = new Dictionary<string, object>();
                    recordData93.Add("enterpriseNum", ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                    // greenNum fills registerCode.
                    recordData93.Add("registerCode", person.greenNum);
                    // registeredTime fills both the production date and the registration date.
                    recordData93.Add("produceTimeStr", person.registeredTime.Replace("-", ""));
                    recordData93.Add("vin", person.carVinNum);
                    recordData93.Add("registerTimeStr", person.registeredTime.Replace("-", ""));
                    // The plate number is still sent for in-plant vehicles.
                    recordData93.Add("cnumberplate", person.plateNumber);
                    // The same fuel table as the road record, under fuelType.
                    switch (person.fuelType)
                    {
                        case "汽油": recordData93.Add("fuelType", "A"); break;
                        case "柴油": recordData93.Add("fuelType", "B"); break;
                        case "电": recordData93.Add("fuelType", "C"); break;
                        case "混合油": recordData93.Add("fuelType", "D"); break;
                        case "天然气": recordData93.Add("fuelType", "E"); break;
                        case "液化石油气": recordData93.Add("fuelType", "F"); break;
                        case "甲醇": recordData93.Add("fuelType", "L"); break;
                        case "乙醇": recordData93.Add("fuelType", "M"); break;
                        case "太阳能": recordData93.Add("fuelType", "N"); break;
                        case "混合动力": recordData93.Add("fuelType", "O"); break;
                        case "无": recordData93.Add("fuelType", "Y"); break;
                        default: recordData93.Add("fuelType", "Z"); break;
                    }
                    // The same stage table: "国0" and "国7" become "X".
                    switch (person.paiFangDuan)
                    {
                        case "国1": recordData93.Add("standard", "1"); break;
                        case "国2": recordData93.Add("standard", "2"); break;
                        case "国3": recordData93.Add("standard", "3"); break;
                        case "国4": recordData93.Add("standard", "4"); break;
                        case "国5": recordData93.Add("standard", "5"); break;
                        case "国6": recordData93.Add("standard", "6"); break;
                        case "电动": recordData93.Add("standard", "D"); break;
                        default: recordData93.Add("standard", "X"); break;
                    }
                    // vehicleModel fills vehicleBrand, and isOnline is always "1".
                    recordData93.Add("vehicleBrand", person.vehicleModel);
                    recordData93.Add("isOnline", "1");
                    String img2Base64 = "";
                    string filePath = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    string img2Name = filePath.Substring(filePath.LastIndexOf("\\") + 1);
                    if (File.Exists(filePath))
                    {
                        // The inventory image again uses limit 80 and the licence image 300.
                        img2Base64 = ImageUtil.GetThumImageToBase64_LimitSize(filePath, 80);
                        img2Base64 = img2Base64.Replace("data:image/jpg;base64,", "");
                    }
                    // As on the road path, the path is logged first and replaced by base64 after
                    // logging.
                    recordData93.Add("inventoryImg", filePath);

                    String imgBase64 = "";
                    filePath = ParkConfig.ParkImgUrl + person.driverCardImage;
                    img2Name = filePath.Substring(filePath.LastIndexOf("\\") + 1);
                    if (File.Exists(filePath))
                    {
                        imgBase64 = ImageUtil.GetThumImageToBase64_LimitSize(filePath, 300);
                        imgBase64 = imgBase64.Replace("data:image/jpg;base64,", "");
                    }
                    recordData93.Add("licenseImg", filePath);
                    // ownerName fills userName.
                    recordData93.Add("userName", person.ownerName);

                    params93.Add(recordData93);
                    dicData93.Add("params", params93);
                    // The log copy holds the mask and the two file paths.
                    string json93 = Newtonsoft.Json.JsonConvert.SerializeObject(dicData93);

                    string desc = " [厂内运输车辆信息上传] ";
                    string url93 = ParkConfig.ParkServer_DingZhi_JieKou93_httpUrl + "/ln_InterfaceServer/rpc/DataService";

                    Log.Debug("发送平台数据：" + desc + "|地址：" + url93 + "|数据：" + json93);
                    // Image bodies replace the paths after logging.
                    recordData93["inventoryImg"] = img2Base64;
                    recordData93["licenseImg"] = imgBase64;
                    // params is rebuilt with the real token at index 1, as on the road path.
                    params93.Clear();
                    params93.Add(ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                    params93.Add(DingZhi_JieKou93_Upload.GetToken());
                    params93.Add(recordData93);
                    dicData93["params"] = params93;
                    json93 = Newtonsoft.Json.JsonConvert.SerializeObject(dicData93);

                    // Posted to the same RPC URL; the method name decides the record kind.
                    String res93 = DingZhi_JieKou93_Upload.PostByJson(url93, json93);
                    Log.Debug("收到平台数据：" + desc + res93);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res93);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res93);
                    }

                    if (jsonData != null && jsonData.ContainsKey("result"))
                    {
                        // Success is result "SUCCESS", as for road vehicles.
                        string code = jsonData.GetValue("result").ToString();
                        if ("SUCCESS".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The result value itself is the error text.
                            string meg = jsonData.GetValue("result").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res93 + "】";
                    }
                }
                else if (type == 2)
                {
                    //上传车辆信息
                    Dictionary<string, object> dicData93 = new Dictionary<string, object>();
                    dicData93.Add("jsonrpc", "2.0");
                    dicData93.Add("id", "1");
                    // Non-road machines go through a third RPC method and carry no photos.
                    dicData93.Add("method", "receiveEngineVehicle");
                    List<object> params93 = new List<object>();
                    params93.Add(ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                    params93.Add("******");

                    // No photo fields are built for this record kind.
                    Dictionary<string, object> recordData93 = new Dictionary<string, object>();
                    recordData93.Add("enterpriseNum", ParkConfig.ParkServer_DingZhi_JieKou93_parkId);
                    // greenNum fills registerCode, and produceTimeStr is registeredTime without
                    // dashes.
                    recordData93.Add("registerCode", person.greenNum);
                    recordData93.Add("produceTimeStr", person.registeredTime.Replace("-", ""));
                    // The plate number is sent as cnumberplate.
                    recordData93.Add("cnumberplate", person.plateNumber);
                    // envType is always "1", and envCode carries the VIN column.
                    recordData93.Add("envType", "1");
                    recordData93.Add("envCode", person.carVinNum);
                    // Machine and engine models are sent as these fixed strings, not taken from
                    // the record.
                    recordData93.Add("mechModel", "WSD123");
                    recordData93.Add("engineModel", "ESD123");
                    // vehicleModel fills engineFactory, and engineNum fills engineCode.
                    recordData93.Add("engineFactory", person.vehicleModel);
                    recordData93.Add("engineCode", person.engineNum);
                    // The same fuel table as the other kinds on this platform.
                    switch (person.fuelType)
                    {
                        case "汽油": recordData93.Add("fuelType", "A"); break;
                        case "柴油": recordData93.Add("fuelType", "B"); break;
                        case "电": recordData93.Add("fuelType", "C"); break;
                        case "混合油": recordData93.Add("fuelType", "D"); break;
                        case "天然气": recordData93.Add("fuelType", "E"); break;
                        case "液化石油气": recordData93.Add("fuelType", "F"); break;
                        case "甲醇": recordData93.Add("fuelType", "L"); break;
                        case "乙醇": recordData93.Add("fuelType", "M"); break;
                        case "太阳能": recordData93.Add("fuelType", "N"); break;
                        case "混合动力": recordData93.Add("fuelType", "O"); break;
                        case "无": recordData93.Add("fuelType", "Y"); break;
                        default: recordData93.Add("fuelType", "Z"); break;
                    }
                    // The same stage table, with "X" for anything unlisted.
                    switch (person.paiFangDuan)
                    {
                        case "国1": recordData93.Add("standard", "1"); break;
                        case "国2": recordData93.Add("standard", "2"); break;
                        case "国3": recordData93.Add("standard", "3"); break;
                        case "国4": recordData93.Add("standard", "4"); break;
                        case "国5": recordData93.Add("standard", "5"); break;
                        case "国6": recordData93.Add("standard", "6"); break;
                        case "电动": recordData93.Add("standard", "D"); break;
                        default: recordData93.Add("standard", "X"); break;
                    }
                    // ownerName fills userName. The record then goes into params slot 2.
                    recordData93.Add("userName", person.ownerName);
                    params93.Add(recordData93);
                    dicData93.Add("params", params93);
                    // The log copy still holds the masked token.
                    string json93 = Newtonsoft.Json.JsonConvert.SerializeObject(dicData93);

                    string desc = " [非道路移动机械信息上传] ";
                    string url93 = ParkConfig.ParkServer_DingZhi_JieKou93_httpUrl + "/ln_InterfaceServer/rpc/DataService";

                    Log.Debug("发送平台数据：" + desc + "|地址：" + url93 + "|数据：" + json93);
                    // The record has no photos to swap, so only the token slot is replaced, in
                    // place. dicData93 holds the same list, so re-serializing picks the token up.
                    params93[1] = DingZhi_JieKou93_Upload.GetToken();
                    json93 = Newtonsoft.Json.JsonConvert.SerializeObject(dicData93);
                    // The request is sent with the real token that replaced the mask in place.
                    String res93 = DingZhi_JieKou93_Upload.PostByJson(url93, json93);
                    Log.Debug("收到平台数据：" + desc + res93);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res93);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res93);
                    }

                    if (jsonData != null && jsonData.ContainsKey("result"))
                    {
                        // The same SUCCESS check as the other two kinds.
                        string code = jsonData.GetValue("result").ToString();
                        if ("SUCCESS".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The result value is repeated as the error text.
                            string meg = jsonData.GetValue("result").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res93 + "】";
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1)
            {
                // Platform 104 signs the whole field map. Every field has to be in place before
                // the sign is computed.
                if (type == 0)
                {
                    Dictionary<string, object> upload = new Dictionary<string, object>();
                    // The configured enterpriseCode is the first field of every 104 request.
                    upload.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
                    upload.Add("plateNo", person.plateNumber);
                    // For example "黄绿色" and "绿色" are both sent as "5" here.
                    switch (person.plateColor)
                    {
                        case "蓝色": upload.Add("plateColor", "0"); break;
                        case "黄色": upload.Add("plateColor", "1"); break;
                        case "白色": upload.Add("plateColor", "2"); break;
                        case "黑色": upload.Add("plateColor", "3"); break;
                        // This platform has no separate code for green or yellow-green plates;
                        // only "新能源" maps to "4", and everything else becomes "5".
                        case "新能源": upload.Add("plateColor", "4"); break;
                        default: upload.Add("plateColor", "5"); break;
                    }
                    // plateType fills vehicleType.
                    upload.Add("vehicleType", person.plateType);
                    switch (person.fuelType)
                    {
                        // The letter codes here differ from platforms 102, 93 and 82. For example,
                        // "电" is "N" here but "C" there, so the tables must not be shared between
                        // platforms.
                        case "汽油": upload.Add("fuelType", "A"); break;
                        case "柴油": upload.Add("fuelType", "B"); break;
                        case "混合油": upload.Add("fuelType", "C"); break;
                        case "天然气": upload.Add("fuelType", "D"); break;
                        case "液化石油气": upload.Add("fuelType", "E"); break;
                        case "甲醇": upload.Add("fuelType", "F"); break;
                        case "乙醇": upload.Add("fuelType", "L"); break;
                        case "太阳能": upload.Add("fuelType", "M"); break;
                        case "电": upload.Add("fuelType", "N"); break;
                        case "混合动力": upload.Add("fuelType", "O"); break;
                        case "氢": upload.Add("fuelType", "P"); break;
                        case "生物燃料": upload.Add("fuelType", "Q"); break;
                        // Matches only the full-width-parenthesis spelling. The half-width
                        // "无(仅限全挂车等无动力)" used by other platforms falls to "Z".
                        case "无（限全挂车等无动力）": upload.Add("fuelType", "Y"); break;
                        default: upload.Add("fuelType", "Z"); break;
                    }
                    // vin and engineNo come straight from the record.
                    upload.Add("vin", person.carVinNum);
                    upload.Add("engineNo", person.engineNum);
                    // A use type outside this list, such as "公路客运", is sent as "F".
                    switch (person.useCharacter)
                    {
                        case "非营运":
                            upload.Add("useCharacter", "A"); break;
                        case "营转非":
                            upload.Add("useCharacter", "B"); break;
                        case "货运":
                            upload.Add("useCharacter", "C"); break;
                        // A plain "危险品运输" is not matched below: only the value with a trailing
                        // tab is, so it falls to "F".
                        case "租赁":
                        case "租赁货运":
                            upload.Add("useCharacter", "D"); break;
                        case "危险品运输\t":
                        case "危险废物运输":
                            upload.Add("useCharacter", "E"); break;
                        default: upload.Add("useCharacter", "F"); break;
                    }
                    // ownerName, userAddress and vehicleModel are passed through unchanged.
                    upload.Add("ownerName", person.ownerName);
                    upload.Add("address", person.userAddress);
                    upload.Add("vehicleModel", person.vehicleModel);
                    // Both dates have their dashes stripped, so "2023-05-08" is sent as
                    // "20230508".
                    upload.Add("registerDate", person.registeredTime.Replace("-", ""));
                    upload.Add("issueDate", person.issueDate.Replace("-", ""));
                    // "国0" and "国7" have no case and become "X".
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            upload.Add("emissionRank", "1"); break;
                        case "国2":
                            upload.Add("emissionRank", "2"); break;
                        case "国3":
                            upload.Add("emissionRank", "3"); break;
                        case "国4":
                            upload.Add("emissionRank", "4"); break;
                        case "国5":
                            upload.Add("emissionRank", "5"); break;
                        case "国6":
                            upload.Add("emissionRank", "6"); break;
                        case "电动":
                            upload.Add("emissionRank", "D"); break;
                        default: upload.Add("emissionRank", "X"); break;
                    }
                    string licenseBase64 = "";
                    // driverCardImage goes to drivingLicensePhotos and driverCardImage2 to
                    // boardListPhotos.
                    string img3Url = ParkConfig.ParkImgUrl + person.driverCardImage;
                    // The file name is the text after the last backslash; a path with no backslash
                    // yields the whole string.
                    string img3Name = img3Url.Substring(img3Url.LastIndexOf("\\") + 1);
                    if (File.Exists(img3Url))
                    {
                        // The photo is uploaded separately through UploadFile, and whatever that
                        // call returns is stored in the field.
                        licenseBase64 = DingZhi_JieKou104_Upload.UploadFile(img3Url, img3Name, 0);
                    }
                    // A missing file leaves this field empty. The empty value is still part of the
                    // signed map.
                    upload.Add("drivingLicensePhotos", licenseBase64);
                    String licenseBase64_2 = "";
                    string img2Url = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    string img2Name = img2Url.Substring(img2Url.LastIndexOf("\\") + 1);
                    if (File.Exists(img2Url))
                    {
                        licenseBase64_2 = DingZhi_JieKou104_Upload.UploadFile(img2Url, img2Name, 0);
                    }
                    // Added before the sign, like every other field.
                    upload.Add("boardListPhotos", licenseBase64_2);

                    // The sign is added last and covers every field above. A field added after
                    // this line would not be signed.
                    upload.Add("sign", DingZhi_JieKou104_Sign.CreateSign(upload));
                    // No request or reply log is written in this method for this platform.
                    string resData = DingZhi_JieKou104_Upload.UploadVehicle(upload);
                    JObject jsonData = null;
                    try
                    {
                        // A reply that cannot be cast to an object is logged and then reported raw
                        // below.
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(resData);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + resData);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        // This platform uses "1" for success. In the road-vehicle reply the reason
                        // is read from "result"; the in-plant and non-road replies read "msg".
                        if ("1".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // On the road-vehicle call the reason is read from result.
                            string meg = jsonData.GetValue("result").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + resData + "】";
                    }
                }
                else if (type == 1)
                {
                    Dictionary<string, object> upload = new Dictionary<string, object>();
                    upload.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
                    // In-plant records send both greenNumber and the plate number.
                    upload.Add("greenNumber", person.greenNum);
                    upload.Add("plateNo", person.plateNumber);
                    // The 104 fuel table again, with "电" as "N".
                    switch (person.fuelType)
                    {
                        case "汽油": upload.Add("fuelType", "A"); break;
                        case "柴油": upload.Add("fuelType", "B"); break;
                        case "混合油": upload.Add("fuelType", "C"); break;
                        case "天然气": upload.Add("fuelType", "D"); break;
                        case "液化石油气": upload.Add("fuelType", "E"); break;
                        case "甲醇": upload.Add("fuelType", "F"); break;
                        case "乙醇": upload.Add("fuelType", "L"); break;
                        case "太阳能": upload.Add("fuelType", "M"); break;
                        case "电": upload.Add("fuelType", "N"); break;
                        case "混合动力": upload.Add("fuelType", "O"); break;
                        case "氢": upload.Add("fuelType", "P"); break;
                        case "生物燃料": upload.Add("fuelType", "Q"); break;
                        case "无（限全挂车等无动力）": upload.Add("fuelType", "Y"); break;
                        default: upload.Add("fuelType", "Z"); break;
                    }
                    // vin and engineNo come straight from the record.
                    upload.Add("vin", person.carVinNum);
                    upload.Add("engineNo", person.engineNum);
                    upload.Add("registerDate", person.registeredTime.Replace("-", ""));
                    // registeredTime fills both the register date and the production date.
                    upload.Add("productDate", person.registeredTime.Replace("-", ""));
                    // The same emission table as road vehicles.
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            upload.Add("emissionRank", "1"); break;
                        case "国2":
                            upload.Add("emissionRank", "2"); break;
                        case "国3":
                            upload.Add("emissionRank", "3"); break;
                        case "国4":
                            upload.Add("emissionRank", "4"); break;
                        case "国5":
                            upload.Add("emissionRank", "5"); break;
                        case "国6":
                            upload.Add("emissionRank", "6"); break;
                        case "电动":
                            upload.Add("emissionRank", "D"); break;
                        default: upload.Add("emissionRank", "X"); break;
                    }
                    string licenseBase64 = "";
                    // The same two photo uploads as the road record, into the same two keys.
                    string img3Url = ParkConfig.ParkImgUrl + person.driverCardImage;
                    string img3Name = img3Url.Substring(img3Url.LastIndexOf("\\") + 1);
                    if (File.Exists(img3Url))
                    {
                        licenseBase64 = DingZhi_JieKou104_Upload.UploadFile(img3Url, img3Name, 0);
                    }
                    upload.Add("drivingLicensePhotos", licenseBase64);
                    String licenseBase64_2 = "";
                    string img2Url = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    string img2Name = img2Url.Substring(img2Url.LastIndexOf("\\") + 1);
                    if (File.Exists(img2Url))
                    {
                        licenseBase64_2 = DingZhi_JieKou104_Upload.UploadFile(img2Url, img2Name, 0);
                    }
                    upload.Add("boardListPhotos", licenseBase64_2);
                    // ownerName is added before the sign so that it is covered by it.
                    upload.Add("ownerName", person.ownerName);

                    upload.Add("sign", DingZhi_JieKou104_Sign.CreateSign(upload));
                    // In-plant records go to UploadVehicle_InPark.
                    string resData = DingZhi_JieKou104_Upload.UploadVehicle_InPark(upload);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(resData);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + resData);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "1", as for road vehicles.
                        if ("1".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The in-plant reply carries its reason under msg.
                            string meg = jsonData.GetValue("msg").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + resData + "】";
                    }
                }
                else if (type == 2)
                {
                    Dictionary<string, object> upload = new Dictionary<string, object>();
                    upload.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
                    // Non-road records carry greenNumber but no plate number.
                    upload.Add("greenNumber", person.greenNum);
                    // The same 104 fuel table.
                    switch (person.fuelType)
                    {
                        case "汽油": upload.Add("fuelType", "A"); break;
                        case "柴油": upload.Add("fuelType", "B"); break;
                        case "混合油": upload.Add("fuelType", "C"); break;
                        case "天然气": upload.Add("fuelType", "D"); break;
                        case "液化石油气": upload.Add("fuelType", "E"); break;
                        case "甲醇": upload.Add("fuelType", "F"); break;
                        case "乙醇": upload.Add("fuelType", "L"); break;
                        case "太阳能": upload.Add("fuelType", "M"); break;
                        case "电": upload.Add("fuelType", "N"); break;
                        case "混合动力": upload.Add("fuelType", "O"); break;
                        case "氢": upload.Add("fuelType", "P"); break;
                        case "生物燃料": upload.Add("fuelType", "Q"); break;
                        case "无（限全挂车等无动力）": upload.Add("fuelType", "Y"); break;
                        default: upload.Add("fuelType", "Z"); break;
                    }
                    // For non-road machines, the plateType column carries the machine type and the
                    // VIN column carries the pin.
                    upload.Add("mechanicType", person.plateType);
                    upload.Add("pin", person.carVinNum);
                    // The production date is registeredTime without dashes.
                    upload.Add("productDate", person.registeredTime.Replace("-", ""));
                    // The stage goes under hostdischarge instead of emissionRank, with the same
                    // codes.
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            upload.Add("hostdischarge", "1"); break;
                        case "国2":
                            upload.Add("hostdischarge", "2"); break;
                        case "国3":
                            upload.Add("hostdischarge", "3"); break;
                        case "国4":
                            upload.Add("hostdischarge", "4"); break;
                        case "国5":
                            upload.Add("hostdischarge", "5"); break;
                        case "国6":
                            upload.Add("hostdischarge", "6"); break;
                        case "电动":
                            upload.Add("hostdischarge", "D"); break;
                        default: upload.Add("hostdischarge", "X"); break;
                    }
                    string engineImgBase64 = "";
                    string engineImgUrl = ParkConfig.ParkImgUrl + person.engineImgUrl;
                    // The file name passed to UploadFile is the text after the last backslash.
                    string engineImgUrl2 = engineImgUrl.Substring(engineImgUrl.LastIndexOf("\\") + 1);
                    if (File.Exists(engineImgUrl))
                    {
                        // The engine photo is uploaded the same way as the licence photos.
                        engineImgBase64 = DingZhi_JieKou104_Upload.UploadFile(engineImgUrl, engineImgUrl2, 0);
                    }
                    upload.Add("enginePlatePhoto", engineImgBase64);
                    // Machine plate and green label photos are always sent empty.
                    upload.Add("machinePlatePhoto", "");
                    upload.Add("greenLabelPhoto", "");
                    // ownerName is the last record field before the sign.
                    upload.Add("ownerName", person.ownerName);
                    // mechanicState is always "1".
                    upload.Add("mechanicState", "1");

                    upload.Add("sign", DingZhi_JieKou104_Sign.CreateSign(upload));
                    // Non-road records go to UploadVehicle_NonRoad.
                    string resData = DingZhi_JieKou104_Upload.UploadVehicle_NonRoad(upload);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(resData);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + resData);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "1".
                        if ("1".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from msg.
                            string meg = jsonData.GetValue("msg").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + resData + "】";
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1)
            {
                if (type == 0)
                {
                    //上传车辆信息
                    Dictionary<string, object> data82 = new Dictionary<string, object>();
                    // Platform 82 wraps the record in an envelope of organ, ipctype, access_token
                    // and value. One URL serves every record kind, and ipctype selects the
                    // operation.
                    data82.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
                    // Road vehicles always use shareVehInfo, whatever parameterId holds. The
                    // in-plant and non-road branches below switch on parameterId instead.
                    data82.Add("ipctype", "shareVehInfo");
                    // The token and secret are masked in the logged copy and only filled in after
                    // logging.
                    data82.Add("access_token", "******");
                    // The road-vehicle record repeats the credentials inside itself: accessToken
                    // and companySecretCode are both masked here.
                    Dictionary<string, object> recordData82 = new Dictionary<string, object>();
                    recordData82.Add("accessToken", "******");
                    recordData82.Add("companySecretCode", "******");
                    // The plate number goes under license.
                    recordData82.Add("license", person.plateNumber);
                    // For example "新能源绿牌" matches no case here and is sent as "5".
                    switch (person.plateColor)
                    {
                        case "蓝色": recordData82.Add("licenseColor", "0"); break;
                        case "黄色": recordData82.Add("licenseColor", "1"); break;
                        case "白色": recordData82.Add("licenseColor", "2"); break;
                        case "黑色": recordData82.Add("licenseColor", "3"); break;
                        case "绿色":
                        case "新能源":
                            recordData82.Add("licenseColor", "4"); break;
                        case "黄绿色":
                            recordData82.Add("licenseColor", "6"); break;
                        default: recordData82.Add("licenseColor", "5"); break;
                    }
                    // plateType fills vehicleType.
                    recordData82.Add("vehicleType", person.plateType);
                    recordData82.Add("vin", person.carVinNum);
                    // For example "租赁" and "租赁货运" both map to "G", and unlisted use types become
                    // "A".
                    switch (person.useCharacter)
                    {
                        case "非营运":
                            recordData82.Add("useCharacter", "A"); break;
                        case "公路客运":
                            recordData82.Add("useCharacter", "B"); break;
                        case "公交客运":
                            recordData82.Add("useCharacter", "C"); break;
                        case "出租客运":
                            recordData82.Add("useCharacter", "D"); break;
                        case "旅游客运":
                            recordData82.Add("useCharacter", "E"); break;
                        case "货运":
                            recordData82.Add("useCharacter", "F"); break;
                        case "租赁":
                        case "租赁货运":
                            recordData82.Add("useCharacter", "G"); break;
                        case "警用":
                            recordData82.Add("useCharacter", "H"); break;
                        case "消防":
                            recordData82.Add("useCharacter", "I"); break;
                        case "救护":
                            recordData82.Add("useCharacter", "J"); break;
                        case "工程抢险":
                            recordData82.Add("useCharacter", "K"); break;
                        case "营转非":
                            recordData82.Add("useCharacter", "L"); break;
                        case "出租转非":
                            recordData82.Add("useCharacter", "M"); break;
                        case "教练":
                            recordData82.Add("useCharacter", "N"); break;
                        case "幼儿校车":
                            recordData82.Add("useCharacter", "O"); break;
                        case "小学生校车":
                            recordData82.Add("useCharacter", "P"); break;
                        case "初中生校车":
                            recordData82.Add("useCharacter", "Q"); break;
                        case "危险品运输":
                        case "危险废物运输":
                            recordData82.Add("useCharacter", "R"); break;
                        case "中小学生校车":
                            recordData82.Add("useCharacter", "S"); break;
                        default: recordData82.Add("useCharacter", "A"); break;
                    }
                    recordData82.Add("engineNo", person.engineNum);
                    // The owner key is spelled "onwer" and is sent that way.
                    recordData82.Add("onwer", person.ownerName);
                    recordData82.Add("address", person.userAddress);
                    // vehicleModel fills model.
                    recordData82.Add("model", person.vehicleModel);
                    // The fuel table has no hydrogen or biofuel entries, so those names become
                    // "Z".
                    switch (person.fuelType)
                    {
                        case "汽油": recordData82.Add("fuelType", "A"); break;
                        case "柴油": recordData82.Add("fuelType", "B"); break;
                        case "电": recordData82.Add("fuelType", "C"); break;
                        case "混合油": recordData82.Add("fuelType", "D"); break;
                        case "天然气": recordData82.Add("fuelType", "E"); break;
                        case "液化石油气": recordData82.Add("fuelType", "F"); break;
                        case "甲醇": recordData82.Add("fuelType", "L"); break;
                        case "乙醇": recordData82.Add("fuelType", "M"); break;
                        case "太阳能": recordData82.Add("fuelType", "N"); break;
                        case "混合动力": recordData82.Add("fuelType", "O"); break;
                        case "无(仅限全挂车等无动力)": recordData82.Add("fuelType", "Y"); break;
                        default: recordData82.Add("fuelType", "Z"); break;
                    }
                    // networkStatus is always "1".
                    recordData82.Add("networkStatus", "1");
                    // goodsName fills cdmc.
                    recordData82.Add("cdmc", person.goodsName);
                    // Both dates are sent as stored, dashes included.
                    recordData82.Add("registerDate", person.registeredTime);
                    recordData82.Add("issueDate", person.issueDate);//行驶证发证日期
                    // "国0" has no case and becomes "X".
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            recordData82.Add("emissionStandard", "1"); break;
                        case "国2":
                            recordData82.Add("emissionStandard", "2"); break;
                        case "国3":
                            recordData82.Add("emissionStandard", "3"); break;
                        case "国4":
                            recordData82.Add("emissionStandard", "4"); break;
                        case "国5":
                            recordData82.Add("emissionStandard", "5"); break;
                        case "国6":
                            recordData82.Add("emissionStandard", "6"); break;
                        // Unlike platforms 102 and 93, this platform has its own code "7" for
                        // stage 7.
                        case "国7":
                            recordData82.Add("emissionStandard", "7"); break;
                        case "电动":
                            recordData82.Add("emissionStandard", "D"); break;
                        default: recordData82.Add("emissionStandard", "X"); break;
                    }
                    String driverCardImageBase64_2 = "";
                    // The first photo read is driverCardImage, held in the variable with the _2
                    // suffix.
                    string driverCardImgUrl = ParkConfig.ParkImgUrl + person.driverCardImage;
                    string driverCardImgName = driverCardImgUrl.Substring(driverCardImgUrl.LastIndexOf("\\") + 1);
                    if (File.Exists(driverCardImgUrl))
                    {
                        // drivingLicenseImg carries driverCardImage and drivingLicenseImg2 carries
                        // driverCardImage2, despite the variable names.
                        driverCardImageBase64_2 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl, 80);
                        driverCardImageBase64_2 = driverCardImageBase64_2.Replace("data:image/jpg;base64,", "");
                    }
                    // The path is logged in place of the image body and swapped after logging.
                    recordData82.Add("drivingLicenseImg", driverCardImgUrl);

                    String driverCardImageBase64 = "";
                    // The same path variable is reused for driverCardImage2.
                    driverCardImgUrl = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    driverCardImgName = driverCardImgUrl.Substring(driverCardImgUrl.LastIndexOf("\\") + 1);
                    if (File.Exists(driverCardImgUrl))
                    {
                        driverCardImageBase64 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl, 80);
                        driverCardImageBase64 = driverCardImageBase64.Replace("data:image/jpg;base64,", "");
                    }
                    recordData82.Add("drivingLicenseImg2", driverCardImgUrl);

                    // The record is nested under value in the envelope.
                    data82.Add("value", recordData82);
                    string json82 = Newtonsoft.Json.JsonConvert.SerializeObject(data82);
                    string desc = " [4.1.2 完善车辆信息接口] ";
                    // All three record kinds post to this same URL.
                    string url82 = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/put_data";

                    Log.Debug("发送安阳台账系统数据：" + desc + "|地址：" + url82 + "|数据：" + json82);
                    // Real credentials are put into both the envelope and the record only after
                    // the request has been logged.
                    data82["access_token"] = DingZhi_JieKou82_Upload.GetToken();
                    // GetToken is called again for the record's own token field, separately from
                    // the envelope's.
                    recordData82["accessToken"] = DingZhi_JieKou82_Upload.GetToken();
                    recordData82["companySecretCode"] = ParkConfig.ParkServer_DingZhi_JieKou82_companySecretCode;
                    recordData82["drivingLicenseImg"] = driverCardImageBase64_2;
                    recordData82["drivingLicenseImg2"] = driverCardImageBase64;
                    data82["value"] = recordData82;
                    // Re-serialized from the same dictionaries, now with credentials and image
                    // bodies.
                    json82 = Newtonsoft.Json.JsonConvert.SerializeObject(data82);
                    // Posted through the shared HttpUtil helper rather than a platform class.
                    String res82 = HttpUtil.PostByJson(url82, json82);
                    // The raw reply is logged before parsing.
                    Log.Debug("收到安阳台账系统数据：" + desc + res82);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res82);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res82);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        // The code is compared as text, so a numeric 200 also matches.
                        string code = jsonData.GetValue("code").ToString();
                        // Success is code "200"; on failure the "status" field is shown.
                        if ("200".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from status.
                            string meg = jsonData.GetValue("status").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res82 + "】";
                    }
                }
                else if (type == 1)
                {
                    //上传车辆信息
                    Dictionary<string, object> data82 = new Dictionary<string, object>();
                    // The envelope is the same as for road vehicles; only ipctype differs.
                    data82.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
                    // The edit and add operations differ only in ipctype; the record body is the
                    // same.
                    data82.Add("ipctype", parameterId > 0 ? "modifyInnerVehInfo" : "shareInnerVehInfo");
                    data82.Add("access_token", "******");
                    Dictionary<string, object> recordData82 = new Dictionary<string, object>();
                    // The in-plant record has a masked secret but no token field of its own.
                    recordData82.Add("companySecretCode", "******");
                    // enterpriseID comes from the configured qybh value.
                    recordData82.Add("enterpriseID", ParkConfig.ParkServer_DingZhi_JieKou82_qybh);
                    // greenNum fills mhyPlate.
                    recordData82.Add("mhyPlate", person.greenNum);
                    recordData82.Add("vin", person.carVinNum);
                    // registeredTime fills both the production date and the registration date.
                    recordData82.Add("productionDate", person.registeredTime);
                    // The plate number is sent under license, and registerDate again takes
                    // registeredTime with dashes.
                    recordData82.Add("license", person.plateNumber);
                    recordData82.Add("registerDate", person.registeredTime);
                    recordData82.Add("model", person.vehicleModel);
                    // The same fuel table as road vehicles on this platform.
                    switch (person.fuelType)
                    {
                        case "汽油": recordData82.Add("fuelType", "A"); break;
                        case "柴油": recordData82.Add("fuelType", "B"); break;
                        case "电": recordData82.Add("fuelType", "C"); break;
                        case "混合油": recordData82.Add("fuelType", "D"); break;
                        case "天然气": recordData82.Add("fuelType", "E"); break;
                        case "液化石油气": recordData82.Add("fuelType", "F"); break;
                        case "甲醇": recordData82.Add("fuelType", "L"); break;
                        case "乙醇": recordData82.Add("fuelType", "M"); break;
                        case "太阳能": recordData82.Add("fuelType", "N"); break;
                        case "混合动力": recordData82.Add("fuelType", "O"); break;
                        case "无(仅限全挂车等无动力)": recordData82.Add("fuelType", "Y"); break;
                        default: recordData82.Add("fuelType", "Z"); break;
                    }
                    // The same stage table, with "7" for "国7".
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            recordData82.Add("emissionStandard", "1"); break;
                        case "国2":
                            recordData82.Add("emissionStandard", "2"); break;
                        case "国3":
                            recordData82.Add("emissionStandard", "3"); break;
                        case "国4":
                            recordData82.Add("emissionStandard", "4"); break;
                        case "国5":
                            recordData82.Add("emissionStandard", "5"); break;
                        case "国6":
                            recordData82.Add("emissionStandard", "6"); break;
                        case "国7":
                            recordData82.Add("emissionStandard", "7"); break;
                        case "电动":
                            recordData82.Add("emissionStandard", "D"); break;
                        default: recordData82.Add("emissionStandard", "X"); break;
                    }
                    // networkStatus is always "1".
                    recordData82.Add("networkStatus", "1");

                    String driverCardImageBase64 = "";
                    // In this branch driverCardImage goes to drivingLicenseImg and
                    // driverCardImage2 to drivingLicenseImg2.
                    string driverCardImgUrl = ParkConfig.ParkImgUrl + person.driverCardImage;
                    string driverCardImgName = driverCardImgUrl.Substring(driverCardImgUrl.LastIndexOf("\\") + 1);
                    if (File.Exists(driverCardImgUrl))
                    {
                        driverCardImageBase64 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl, 80);
                        driverCardImageBase64 = driverCardImageBase64.Replace("data:image/jpg;base64,", "");
                    }
                    // The path is held here until the log line has been written.
                    recordData82.Add("drivingLicenseImg", driverCardImgUrl);

                    String driverCardImageBase64_2 = "";
                    driverCardImgUrl = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    driverCardImgName = driverCardImgUrl.Substring(driverCardImgUrl.LastIndexOf("\\") + 1);
                    if (File.Exists(driverCardImgUrl))
                    {
                        driverCardImageBase64_2 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl, 80);
                        driverCardImageBase64_2 = driverCardImageBase64_2.Replace("data:image/jpg;base64,", "");
                    }
                    recordData82.Add("drivingLicenseImg2", driverCardImgUrl);
                    // The owner key keeps the "onwer" spelling used for road vehicles.
                    recordData82.Add("onwer", person.ownerName);

                    // The same colour table as road vehicles.
                    switch (person.plateColor)
                    {
                        case "蓝色": recordData82.Add("licenseColor", "0"); break;
                        case "黄色": recordData82.Add("licenseColor", "1"); break;
                        case "白色": recordData82.Add("licenseColor", "2"); break;
                        case "黑色": recordData82.Add("licenseColor", "3"); break;
                        case "绿色":
                        case "新能源":
                            recordData82.Add("licenseColor", "4"); break;
                        case "黄绿色":
                            recordData82.Add("licenseColor", "6"); break;
                        default: recordData82.Add("licenseColor", "5"); break;
                    }
                    recordData82.Add("vehicleType", person.plateType);
                    // The same use table as road vehicles.
                    switch (person.useCharacter)
                    {
                        case "非营运":
                            recordData82.Add("useCharacter", "A"); break;
                        case "公路客运":
                            recordData82.Add("useCharacter", "B"); break;
                        case "公交客运":
                            recordData82.Add("useCharacter", "C"); break;
                        case "出租客运":
                            recordData82.Add("useCharacter", "D"); break;
                        case "旅游客运":
                            recordData82.Add("useCharacter", "E"); break;
                        case "货运":
                            recordData82.Add("useCharacter", "F"); break;
                        case "租赁":
                        case "租赁货运":
                            recordData82.Add("useCharacter", "G"); break;
                        case "警用":
                            recordData82.Add("useCharacter", "H"); break;
                        case "消防":
                            recordData82.Add("useCharacter", "I"); break;
                        case "救护":
                            recordData82.Add("useCharacter", "J"); break;
                        case "工程抢险":
                            recordData82.Add("useCharacter", "K"); break;
                        case "营转非":
                            recordData82.Add("useCharacter", "L"); break;
                        case "出租转非":
                            recordData82.Add("useCharacter", "M"); break;
                        case "教练":
                            recordData82.Add("useCharacter", "N"); break;
                        case "幼儿校车":
                            recordData82.Add("useCharacter", "O"); break;
                        case "小学生校车":
                            recordData82.Add("useCharacter", "P"); break;
                        case "初中生校车":
                            recordData82.Add("useCharacter", "Q"); break;
                        case "危险品运输":
                        case "危险废物运输":
                            recordData82.Add("useCharacter", "R"); break;
                        case "中小学生校车":
                            recordData82.Add("useCharacter", "S"); break;
                        default: recordData82.Add("useCharacter", "A"); break;
                    }
                    // engineNo, address and issueDate are passed through, the date with dashes.
                    recordData82.Add("engineNo", person.engineNum);
                    recordData82.Add("address", person.userAddress);
                    recordData82.Add("issueDate", person.issueDate);
                    // carStatus is always "1".
                    recordData82.Add("carStatus", "1");
                    data82.Add("value", recordData82);
                    string json82 = Newtonsoft.Json.JsonConvert.SerializeObject(data82);
                    // The log label follows parameterId in the same way as ipctype.
                    string desc = parameterId > 0 ? " [修改厂内运输车辆信息] " : " [新增厂内运输车辆信息] ";
                    string url82 = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/put_data";

                    Log.Debug("发送安阳台账系统数据：" + desc + "|地址：" + url82 + "|数据：" + json82);
                    // Only the envelope token is filled in. This record has no accessToken key to
                    // replace.
                    data82["access_token"] = DingZhi_JieKou82_Upload.GetToken();
                    recordData82["companySecretCode"] = ParkConfig.ParkServer_DingZhi_JieKou82_companySecretCode;
                    // The image bodies replace the logged paths.
                    recordData82["drivingLicenseImg"] = driverCardImageBase64;
                    recordData82["drivingLicenseImg2"] = driverCardImageBase64_2;
                    data82["value"] = recordData82;
                    json82 = Newtonsoft.Json.JsonConvert.SerializeObject(data82);
                    // Posted to the same put_data URL.
                    String res82 = HttpUtil.PostByJson(url82, json82);
                    Log.Debug("收到安阳台账系统数据：" + desc + res82);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res82);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res82);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "200".
                        if ("200".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from status.
                            string meg = jsonData.GetValue("status").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res82 + "】";
                    }
                }
                else if (type == 2)
                {
                    //上传车辆信息
                    Dictionary<string, object> data82 = new Dictionary<string, object>();
                    data82.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
                    // Non-road machines use the MHY ipctype pair, with edit or add chosen by
                    // parameterId.
                    data82.Add("ipctype", parameterId > 0 ? "modifyInnerMHYElec" : "shareInnerMHYElec");
                    data82.Add("access_token", "******");
                    Dictionary<string, object> recordData82 = new Dictionary<string, object>();
                    // Masked secret only. Like the in-plant record, this record has no token
                    // field.
                    recordData82.Add("companySecretCode", "******");
                    // enterpriseID comes from qybh, greenNum goes to mhyPlate, and registeredTime
                    // goes to mhyProdDate as stored.
                    recordData82.Add("enterpriseID", ParkConfig.ParkServer_DingZhi_JieKou82_qybh);
                    recordData82.Add("mhyPlate", person.greenNum);
                    recordData82.Add("mhyProdDate", person.registeredTime);
                    // The plate number is sent as license.
                    recordData82.Add("license", person.plateNumber);

                    // The stage goes under emissionLevel here, not emissionStandard.
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            recordData82.Add("emissionLevel", "1"); break;
                        case "国2":
                            recordData82.Add("emissionLevel", "2"); break;
                        case "国3":
                            recordData82.Add("emissionLevel", "3"); break;
                        case "国4":
                            recordData82.Add("emissionLevel", "4"); break;
                        case "国5":
                            recordData82.Add("emissionLevel", "5"); break;
                        case "国6":
                            recordData82.Add("emissionLevel", "6"); break;
                        case "国7":
                            recordData82.Add("emissionLevel", "7"); break;
                        case "电动":
                            recordData82.Add("emissionLevel", "D"); break;
                        default: recordData82.Add("emissionLevel", "X"); break;
                    }
                    // The same fuel table as the other kinds of this platform.
                    switch (person.fuelType)
                    {
                        case "汽油": recordData82.Add("fuelType", "A"); break;
                        case "柴油": recordData82.Add("fuelType", "B"); break;
                        case "电": recordData82.Add("fuelType", "C"); break;
                        case "混合油": recordData82.Add("fuelType", "D"); break;
                        case "天然气": recordData82.Add("fuelType", "E"); break;
                        case "液化石油气": recordData82.Add("fuelType", "F"); break;
                        case "甲醇": recordData82.Add("fuelType", "L"); break;
                        case "乙醇": recordData82.Add("fuelType", "M"); break;
                        case "太阳能": recordData82.Add("fuelType", "N"); break;
                        case "混合动力": recordData82.Add("fuelType", "O"); break;
                        case "无(仅限全挂车等无动力)": recordData82.Add("fuelType", "Y"); break;
                        default: recordData82.Add("fuelType", "Z"); break;
                    }
                    // plateType fills mhyType, and carVinNum fills the frame number.
                    recordData82.Add("mhyType", person.plateType);
                    recordData82.Add("mhyFrameNo", person.carVinNum);//车辆识别代码
                    // vehicleModel fills the model, the engine model and the machine name fields.
                    recordData82.Add("mhyModelNumber", person.vehicleModel);
                    recordData82.Add("engineModel", person.vehicleModel);
                    // The engine manufacturer field is filled from the userAddress column.
                    recordData82.Add("engineMadeFactory", person.userAddress);
                    // engineNum fills engineNumber.
                    recordData82.Add("engineNumber", person.engineNum);
                    // The owner key is spelled "owner" here, unlike the "onwer" of the other two
                    // kinds.
                    recordData82.Add("owner", person.ownerName);
                    recordData82.Add("mhyJXMC", person.vehicleModel);
                    // mhyStatus is always "1".
                    recordData82.Add("mhyStatus", "1");

                    String engineImgBase64 = "";
                    string engineImgUrl = ParkConfig.ParkImgUrl + person.engineImgUrl;
                    string engineImgUrlName = engineImgUrl.Substring(engineImgUrl.LastIndexOf("\\") + 1);
                    if (File.Exists(engineImgUrl))
                    {
                        // This photo also uses the 80 size limit.
                        engineImgBase64 = ImageUtil.GetThumImageToBase64_LimitSize(engineImgUrl, 80);
                        engineImgBase64 = engineImgBase64.Replace("data:image/jpg;base64,", "");
                    }
                    recordData82.Add("mhyNameplate", engineImgUrl);
                    // The engine photo goes into both mhyNameplate and imageInfo.
                    recordData82.Add("imageInfo", engineImgUrl);

                    String driverCardImageBase64_2 = "";
                    // Only driverCardImage2 is read for non-road records; driverCardImage is not
                    // sent.
                    string driverCardImgUrl = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    string driverCardImgName_2 = driverCardImgUrl.Substring(driverCardImgUrl.LastIndexOf("\\") + 1);
                    if (File.Exists(driverCardImgUrl))
                    {
                        driverCardImageBase64_2 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl, 80);
                        driverCardImageBase64_2 = driverCardImageBase64_2.Replace("data:image/jpg;base64,", "");
                    }
                    // driverCardImage2 fills mhyHbTag.
                    recordData82.Add("mhyHbTag", driverCardImgUrl);

                    data82.Add("value", recordData82);
                    string json82 = Newtonsoft.Json.JsonConvert.SerializeObject(data82);
                    // The log label always says add, even when ipctype selected the modify
                    // operation.
                    string desc = " [新增非道路移动机械信息] ";
                    string url82 = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/put_data";

                    Log.Debug("发送安阳台账系统数据：" + desc + "|地址：" + url82 + "|数据：" + json82);
                    data82["access_token"] = DingZhi_JieKou82_Upload.GetToken();
                    recordData82["companySecretCode"] = ParkConfig.ParkServer_DingZhi_JieKou82_companySecretCode;
                    // One engine image body fills both nameplate keys.
                    recordData82["mhyNameplate"] = engineImgBase64;
                    recordData82["imageInfo"] = engineImgBase64;
                    recordData82["mhyHbTag"] = driverCardImageBase64_2;
                    data82["value"] = recordData82;
                    json82 = Newtonsoft.Json.JsonConvert.SerializeObject(data82);
                    // Posted to the same URL as the other kinds.
                    String res82 = HttpUtil.PostByJson(url82, json82);
                    Log.Debug("收到安阳台账系统数据：" + desc + res82);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res82);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res82);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "200".
                        if ("200".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from status.
                            string meg = jsonData.GetValue("status").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res82 + "】";
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou106_Open == 1)
            {
                // Platform 106 only handles road vehicles; other types keep the default failure
                // result.
                if (type == 0)
                {
                    Dictionary<string, object> data106 = new Dictionary<string, object>();
                    // plateType fills the type key.
                    data106.Add("type", person.plateType);
                    // The same colour table as platform 82, under color.
                    switch (person.plateColor)
                    {
                        case "蓝色": data106.Add("color", "0"); break;
                        case "黄色": data106.Add("color", "1"); break;
                        case "白色": data106.Add("color", "2"); break;
                        case "黑色": data106.Add("color", "3"); break;
                        case "绿色":
                        case "新能源":
                            data106.Add("color", "4"); break;
                        case "黄绿色":
                            data106.Add("color", "6"); break;
                        default: data106.Add("color", "5"); break;
                    }
                    // The plate number is sent under the key code. The reply's own code field is a
                    // different thing.
                    data106.Add("code", person.plateNumber);
                    // The registration date is sent without dashes.
                    data106.Add("regDate", person.registeredTime.Replace("-", ""));
                    data106.Add("vin", person.carVinNum);//车辆识别代码
                    data106.Add("engineNo", person.engineNum);
                    // This table has no hydrogen or biofuel entries, so they become "Z".
                    switch (person.fuelType)
                    {
                        case "汽油": data106.Add("fuelType", "A"); break;
                        case "柴油": data106.Add("fuelType", "B"); break;
                        case "电": data106.Add("fuelType", "C"); break;
                        case "混合油": data106.Add("fuelType", "D"); break;
                        case "天然气": data106.Add("fuelType", "E"); break;
                        case "液化石油气": data106.Add("fuelType", "F"); break;
                        case "甲醇": data106.Add("fuelType", "L"); break;
                        case "乙醇": data106.Add("fuelType", "M"); break;
                        case "太阳能": data106.Add("fuelType", "N"); break;
                        case "混合动力": data106.Add("fuelType", "O"); break;
                        case "无(仅限全挂车等无动力)": data106.Add("fuelType", "Y"); break;
                        default: data106.Add("fuelType", "Z"); break;
                    }
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            // The key is spelled "emissonStandard" and must be sent exactly that
                            // way.
                            data106.Add("emissonStandard", "1"); break;
                        case "国2":
                            data106.Add("emissonStandard", "2"); break;
                        case "国3":
                            data106.Add("emissonStandard", "3"); break;
                        case "国4":
                            data106.Add("emissonStandard", "4"); break;
                        case "国5":
                            data106.Add("emissonStandard", "5"); break;
                        case "国6":
                            data106.Add("emissonStandard", "6"); break;
                        case "国7":
                            data106.Add("emissonStandard", "7"); break;
                        case "电动":
                            data106.Add("emissonStandard", "D"); break;
                        default: data106.Add("emissonStandard", "X"); break;
                    }
                    // Unlisted use types become "A".
                    switch (person.useCharacter)
                    {
                        case "非营运":
                            data106.Add("usageNature", "A"); break;
                        case "公路客运":
                            data106.Add("usageNature", "B"); break;
                        case "公交客运":
                            data106.Add("usageNature", "C"); break;
                        case "出租客运":
                            data106.Add("usageNature", "D"); break;
                        case "旅游客运":
                            data106.Add("usageNature", "E"); break;
                        case "货运":
                            data106.Add("usageNature", "F"); break;
                        case "租赁":
                        case "租赁货运":
                            data106.Add("usageNature", "G"); break;
                        case "警用":
                            data106.Add("usageNature", "H"); break;
                        case "消防":
                            data106.Add("usageNature", "I"); break;
                        case "救护":
                            data106.Add("usageNature", "J"); break;
                        case "工程抢险":
                            data106.Add("usageNature", "K"); break;
                        case "营转非":
                            data106.Add("usageNature", "L"); break;
                        case "出租转非":
                            data106.Add("usageNature", "M"); break;
                        case "教练":
                            data106.Add("usageNature", "N"); break;
                        case "幼儿校车":
                            data106.Add("usageNature", "O"); break;
                        case "小学生校车":
                            data106.Add("usageNature", "P"); break;
                        case "初中生校车":
                            data106.Add("usageNature", "Q"); break;
                        case "危险品运输":
                        case "危险废物运输":
                            data106.Add("usageNature", "R"); break;
                        case "中小学生校车":
                            data106.Add("usageNature", "S"); break;
                        default: data106.Add("usageNature", "A"); break;
                    }
                    // driverCardImage2 fills accomList and driverCardImage fills vehLicense.
                    string driverCardImgUrl1 = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    String driverCardImgBase64_1 = "";
                    if (File.Exists(driverCardImgUrl1))
                    {
                        driverCardImgBase64_1 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl1, 300);
                        driverCardImgBase64_1 = driverCardImgBase64_1.Replace("data:image/jpg;base64,", "");
                    }
                    string driverCardImgUrl2 = ParkConfig.ParkImgUrl + person.driverCardImage;
                    String driverCardImgBase64_2 = "";
                    if (File.Exists(driverCardImgUrl2))
                    {
                        driverCardImgBase64_2 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl2, 300);
                        driverCardImgBase64_2 = driverCardImgBase64_2.Replace("data:image/jpg;base64,", "");
                    }
                    // Photo fields are empty in the logged copy and filled with base64 only after
                    // the log line.
                    data106.Add("accomList", "");
                    data106.Add("vehLicense", "");
                    // The owner key is spelled "owerName".
                    data106.Add("owerName", person.ownerName);
                    string postData106 = Newtonsoft.Json.JsonConvert.SerializeObject(data106);
                    Log.Debug("发送平台数据：[车辆信息同步接口] |数据：" + postData106);
                    // vehLicense takes driverCardImage and accomList takes driverCardImage2.
                    data106["vehLicense"] = driverCardImgBase64_2;
                    data106["accomList"] = driverCardImgBase64_1;

                    // The sync path is appended to the configured base URL.
                    string url106 = ParkConfig.ParkServer_DingZhi_JieKou106_httpUrl + "/monitor/vehupdate";

                    // Re-serialized with the image bodies in place.
                    postData106 = Newtonsoft.Json.JsonConvert.SerializeObject(data106);
                    String res106 = HttpUtil.PostByJson(url106, postData106);
                    // The raw reply is logged before parsing.
                    Log.Debug("收到平台数据：[车辆信息同步接口]  | 返回结果：" + res106);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res106);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res106);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        // The code is compared as text against "200".
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "200"; the reason is read from "message".
                        if ("200".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from message.
                            string meg = jsonData.GetValue("message").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res106 + "】";
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1)
            {
                if (type == 0)
                {
                    //本企业机动车车辆信息推送
                    Dictionary<string, object> parameter112 = new Dictionary<string, object>();
                    // The envelope carries company_code, the token, encrypt_method, the images and
                    // the encrypted value.
                    parameter112.Add("company_code", ParkConfig.ParkServer_DingZhi_JieKou112_companyCode);
                    // A token is fetched for every call, before the record is built.
                    parameter112.Add("access_token", DingZhi_JieKou112_Upload.GetToken());
                    // encrypt_method "1" tells the platform that value holds the RSA-encrypted
                    // record.
                    parameter112.Add("encrypt_method", "1");

                    Dictionary<string, object> mainData112 = new Dictionary<string, object>();
                    // The inner record that is encrypted starts with plateType as vehicleType.
                    mainData112.Add("vehicleType", person.plateType);
                    // The same colour table as platforms 82 and 106.
                    switch (person.plateColor)
                    {
                        case "蓝色": mainData112.Add("plateColor", "0"); break;
                        case "黄色": mainData112.Add("plateColor", "1"); break;
                        case "白色": mainData112.Add("plateColor", "2"); break;
                        case "黑色": mainData112.Add("plateColor", "3"); break;
                        case "绿色":
                        case "新能源":
                            mainData112.Add("plateColor", "4"); break;
                        case "黄绿色":
                            mainData112.Add("plateColor", "6"); break;
                        default: mainData112.Add("plateColor", "5"); break;
                    }
                    // The plate number is sent as plateNo, and the registration date without
                    // dashes.
                    mainData112.Add("plateNo", person.plateNumber);
                    mainData112.Add("registerDate", person.registeredTime.Replace("-", ""));
                    mainData112.Add("vin", person.carVinNum);
                    mainData112.Add("engineNo", person.engineNum);
                    // vehicleModel fills vehicleBrand.
                    mainData112.Add("vehicleBrand", person.vehicleModel);
                    // vehicleModel fills the brand, model, engine type and engine manufacturer
                    // fields.
                    mainData112.Add("vehicleModel", person.vehicleModel);
                    mainData112.Add("engineType", person.vehicleModel);
                    mainData112.Add("engineManufacturer", person.vehicleModel);
                    // connectedStatus is sent as the number 1, not as a string.
                    mainData112.Add("connectedStatus", 1);
                    // The owner field is filled from goodsName on this platform.
                    mainData112.Add("owner", person.goodsName);
                    switch (person.fuelType)
                    {
                        // This platform uses its own letter table; for example "混合油" is "M" and
                        // "氢" is "E".
                        case "汽油": mainData112.Add("fuelType", "A"); break;
                        case "柴油": mainData112.Add("fuelType", "B"); break;
                        case "电": mainData112.Add("fuelType", "C"); break;
                        case "天然气": mainData112.Add("fuelType", "D"); break;
                        case "氢": mainData112.Add("fuelType", "E"); break;
                        case "混合动力": mainData112.Add("fuelType", "F"); break;
                        case "液化石油气": mainData112.Add("fuelType", "G"); break;
                        case "甲醇": mainData112.Add("fuelType", "K"); break;
                        case "乙醇": mainData112.Add("fuelType", "J"); break;
                        case "太阳能": mainData112.Add("fuelType", "H"); break;
                        case "生物燃料": mainData112.Add("fuelType", "L"); break;
                        case "混合油": mainData112.Add("fuelType", "M"); break;
                        default: mainData112.Add("fuelType", "Z"); break;
                    }
                    // "国7" has its own code "7" here.
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            mainData112.Add("emissionStandard", "1"); break;
                        case "国2":
                            mainData112.Add("emissionStandard", "2"); break;
                        case "国3":
                            mainData112.Add("emissionStandard", "3"); break;
                        case "国4":
                            mainData112.Add("emissionStandard", "4"); break;
                        case "国5":
                            mainData112.Add("emissionStandard", "5"); break;
                        case "国6":
                            mainData112.Add("emissionStandard", "6"); break;
                        case "国7":
                            mainData112.Add("emissionStandard", "7"); break;
                        case "电动":
                            mainData112.Add("emissionStandard", "D"); break;
                        default: mainData112.Add("emissionStandard", "X"); break;
                    }
                    // This use table is shorter than most. For example "公路客运" is not listed and
                    // becomes "Z".
                    switch (person.useCharacter)
                    {
                        case "非营运":
                            mainData112.Add("useCharacter", "A"); break;
                        case "营转非":
                            mainData112.Add("useCharacter", "B"); break;
                        case "货运":
                            mainData112.Add("useCharacter", "C"); break;
                        case "租赁":
                        case "租赁货运":
                            mainData112.Add("useCharacter", "D"); break;
                        case "工程抢险":
                            mainData112.Add("useCharacter", "E"); break;
                        case "危险品运输":
                        case "危险废物运输":
                            mainData112.Add("useCharacter", "F"); break;
                        // Unlisted use types become "Z" here, not "A".
                        default: mainData112.Add("useCharacter", "Z"); break;
                    }
                    // driverCardImage2 becomes envLicenseImg and driverCardImage becomes
                    // drivingLicenseImg.
                    string driverCardImgUrl1 = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    String driverCardImgBase64_1 = "";
                    if (File.Exists(driverCardImgUrl1))
                    {
                        driverCardImgBase64_1 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl1, 300);
                        driverCardImgBase64_1 = driverCardImgBase64_1.Replace("data:image/jpg;base64,", "");
                    }
                    string driverCardImgUrl2 = ParkConfig.ParkImgUrl + person.driverCardImage;
                    String driverCardImgBase64_2 = "";
                    if (File.Exists(driverCardImgUrl2))
                    {
                        driverCardImgBase64_2 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl2, 300);
                        driverCardImgBase64_2 = driverCardImgBase64_2.Replace("data:image/jpg;base64,", "");
                    }
                    // Only the inner record is logged, so neither the token nor the images appear
                    // in the log.
                    string postData112 = Newtonsoft.Json.JsonConvert.SerializeObject(mainData112);
                    Log.Debug("发送平台数据：[8.3 上报车辆备案信息接口] |数据：" + postData112);
                    // The images go into the envelope as plain base64, outside the encrypted
                    // value.
                    parameter112.Add("drivingLicenseImg", driverCardImgBase64_2);
                    parameter112.Add("envLicenseImg", driverCardImgBase64_1);

                    // The encrypted record has to be built from the same JSON that was logged,
                    // before the envelope is serialized.
                    var json = DingZhi_JieKou112_RsaEncryptUtil.Encrypt(postData112, DingZhi_JieKou112_Upload.publicKey);
                    parameter112.Add("value", json);

                    // Road records are sent to the vehicle registration path.
                    string url112 = ParkConfig.ParkServer_DingZhi_JieKou112_httpUrl + "/api/v1/vehicleInfo/putRegisterVehicleInfo";

                    // The full envelope, with the token, images and ciphertext, is serialized only
                    // for sending and is never logged.
                    postData112 = Newtonsoft.Json.JsonConvert.SerializeObject(parameter112);
                    String res112 = HttpUtil.PostByJson(url112, postData112);
                    // The raw reply is logged before parsing.
                    Log.Debug("收到平台数据：[8.3 上报车辆备案信息接口]  | 返回结果：" + res112);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res112);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res112);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        // Success is "200".
                        string code = jsonData.GetValue("code").ToString();
                        if ("200".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from msg.
                            string meg = jsonData.GetValue("msg").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res112 + "】";
                    }
                }
                else if (type == 1)
                {
                    //厂内运输车辆信息推送
                    Dictionary<string, object> parameter112 = new Dictionary<string, object>();
                    parameter112.Add("company_code", ParkConfig.ParkServer_DingZhi_JieKou112_companyCode);
                    // Each record kind fetches its own token in the same way.
                    parameter112.Add("access_token", DingZhi_JieKou112_Upload.GetToken());
                    parameter112.Add("encrypt_method", "1");

                    Dictionary<string, object> mainData112 = new Dictionary<string, object>();
                    // greenNum fills envRegisterCode.
                    mainData112.Add("envRegisterCode", person.greenNum);
                    // provRegisterCode is sent only by platform 112.
                    mainData112.Add("provRegisterCode", person.provRegisterCode);
                    mainData112.Add("vin", person.carVinNum);
                    // registeredTime without dashes fills both manufactureDate and registerDate.
                    mainData112.Add("manufactureDate", person.registeredTime.Replace("-", ""));
                    mainData112.Add("plateNo", person.plateNumber);
                    mainData112.Add("registerDate", person.registeredTime.Replace("-", ""));
                    // vehicleModel fills both brand and model.
                    mainData112.Add("vehicleBrand", person.vehicleModel);
                    mainData112.Add("vehicleModel", person.vehicleModel);
                    // The number 1 again, not the string.
                    mainData112.Add("connectedStatus", 1);
                    // The owner again comes from goodsName, as on the road path.
                    mainData112.Add("owner", person.goodsName);
                    // The same 112 fuel table.
                    switch (person.fuelType)
                    {
                        case "汽油": mainData112.Add("fuelType", "A"); break;
                        case "柴油": mainData112.Add("fuelType", "B"); break;
                        case "电": mainData112.Add("fuelType", "C"); break;
                        case "天然气": mainData112.Add("fuelType", "D"); break;
                        case "氢": mainData112.Add("fuelType", "E"); break;
                        case "混合动力": mainData112.Add("fuelType", "F"); break;
                        case "液化石油气": mainData112.Add("fuelType", "G"); break;
                        case "甲醇": mainData112.Add("fuelType", "K"); break;
                        case "乙醇": mainData112.Add("fuelType", "J"); break;
                        case "太阳能": mainData112.Add("fuelType", "H"); break;
                        case "生物燃料": mainData112.Add("fuelType", "L"); break;
                        case "混合油": mainData112.Add("fuelType", "M"); break;
                        default: mainData112.Add("fuelType", "Z"); break;
                    }
                    // The same stage table, with "7" for "国7".
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            mainData112.Add("emissionStandard", "1"); break;
                        case "国2":
                            mainData112.Add("emissionStandard", "2"); break;
                        case "国3":
                            mainData112.Add("emissionStandard", "3"); break;
                        case "国4":
                            mainData112.Add("emissionStandard", "4"); break;
                        case "国5":
                            mainData112.Add("emissionStandard", "5"); break;
                        case "国6":
                            mainData112.Add("emissionStandard", "6"); break;
                        case "国7":
                            mainData112.Add("emissionStandard", "7"); break;
                        case "电动":
                            mainData112.Add("emissionStandard", "D"); break;
                        default: mainData112.Add("emissionStandard", "X"); break;
                    }
                    // The same two licence images as the road record, under the same envelope
                    // keys.
                    string driverCardImgUrl1 = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    String driverCardImgBase64_1 = "";
                    if (File.Exists(driverCardImgUrl1))
                    {
                        driverCardImgBase64_1 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl1, 300);
                        driverCardImgBase64_1 = driverCardImgBase64_1.Replace("data:image/jpg;base64,", "");
                    }
                    string driverCardImgUrl2 = ParkConfig.ParkImgUrl + person.driverCardImage;
                    String driverCardImgBase64_2 = "";
                    if (File.Exists(driverCardImgUrl2))
                    {
                        driverCardImgBase64_2 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl2, 300);
                        driverCardImgBase64_2 = driverCardImgBase64_2.Replace("data:image/jpg;base64,", "");
                    }
                    string postData112 = Newtonsoft.Json.JsonConvert.SerializeObject(mainData112);
                    // Only the inner record is logged.
                    Log.Debug("发送平台数据：[8.5 上报厂内运输车辆信息接口] |数据：" + postData112);
                    parameter112.Add("drivingLicenseImg", driverCardImgBase64_2);
                    parameter112.Add("envLicenseImg", driverCardImgBase64_1);

                    // The logged JSON is the text that is encrypted.
                    var json = DingZhi_JieKou112_RsaEncryptUtil.Encrypt(postData112, DingZhi_JieKou112_Upload.publicKey);
                    parameter112.Add("value", json);

                    // In-plant records go to the innerVehicle path.
                    string url112 = ParkConfig.ParkServer_DingZhi_JieKou112_httpUrl + "/api/v1/innerVehicle/putVehicleInfo";

                    postData112 = Newtonsoft.Json.JsonConvert.SerializeObject(parameter112);
                    String res112 = HttpUtil.PostByJson(url112, postData112);
                    Log.Debug("收到平台数据：[8.5 上报厂内运输车辆信息接口]  | 返回结果：" + res112);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res112);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res112);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "200".
                        if ("200".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from msg.
                            string meg = jsonData.GetValue("msg").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res112 + "】";
                    }
                }
                else if (type == 2)
                {
                    //非道路移动机械信息推送
                    Dictionary<string, object> parameter112 = new Dictionary<string, object>();
                    parameter112.Add("company_code", ParkConfig.ParkServer_DingZhi_JieKou112_companyCode);
                    parameter112.Add("access_token", DingZhi_JieKou112_Upload.GetToken());
                    parameter112.Add("encrypt_method", "1");

                    Dictionary<string, object> mainData112 = new Dictionary<string, object>();
                    // greenNum fills envRegisterCode, and provRegisterCode is passed through.
                    mainData112.Add("envRegisterCode", person.greenNum);
                    mainData112.Add("provRegisterCode", person.provRegisterCode);
                    // The manufacture date is registeredTime without dashes.
                    mainData112.Add("manufactureDate", person.registeredTime.Replace("-", ""));
                    mainData112.Add("plateNo", person.plateNumber);
                    // The same 112 fuel table.
                    switch (person.fuelType)
                    {
                        case "汽油": mainData112.Add("fuelType", "A"); break;
                        case "柴油": mainData112.Add("fuelType", "B"); break;
                        case "电": mainData112.Add("fuelType", "C"); break;
                        case "天然气": mainData112.Add("fuelType", "D"); break;
                        case "氢": mainData112.Add("fuelType", "E"); break;
                        case "混合动力": mainData112.Add("fuelType", "F"); break;
                        case "液化石油气": mainData112.Add("fuelType", "G"); break;
                        case "甲醇": mainData112.Add("fuelType", "K"); break;
                        case "乙醇": mainData112.Add("fuelType", "J"); break;
                        case "太阳能": mainData112.Add("fuelType", "H"); break;
                        case "生物燃料": mainData112.Add("fuelType", "L"); break;
                        case "混合油": mainData112.Add("fuelType", "M"); break;
                        default: mainData112.Add("fuelType", "Z"); break;
                    }
                    // The same stage table.
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            mainData112.Add("emissionStandard", "1"); break;
                        case "国2":
                            mainData112.Add("emissionStandard", "2"); break;
                        case "国3":
                            mainData112.Add("emissionStandard", "3"); break;
                        case "国4":
                            mainData112.Add("emissionStandard", "4"); break;
                        case "国5":
                            mainData112.Add("emissionStandard", "5"); break;
                        case "国6":
                            mainData112.Add("emissionStandard", "6"); break;
                        case "国7":
                            mainData112.Add("emissionStandard", "7"); break;
                        case "电动":
                            mainData112.Add("emissionStandard", "D"); break;
                        default: mainData112.Add("emissionStandard", "X"); break;
                    }
                    // plateType fills mechanicalType, and carVinNum fills pin. No vin key is sent.
                    mainData112.Add("mechanicalType", person.plateType);
                    mainData112.Add("pin", person.carVinNum);
                    // vehicleModel fills the machine model and both engine fields.
                    mainData112.Add("mechanicalModel", person.vehicleModel);
                    mainData112.Add("engineModel", person.vehicleModel);
                    mainData112.Add("engineManufacture", person.vehicleModel);
                    mainData112.Add("engineNo", person.engineNum);
                    // For non-road machines the owner comes from ownerName, while the road and
                    // in-plant kinds use goodsName. No connectedStatus is sent for this kind.
                    mainData112.Add("owner", person.ownerName);

                    // Three photos are read for this kind: the engine photo and both licence
                    // images.
                    string engineImgUrl = ParkConfig.ParkImgUrl + person.engineImgUrl;
                    String engineImgBase64 = "";
                    if (File.Exists(engineImgUrl))
                    {
                        engineImgBase64 = ImageUtil.GetThumImageToBase64_LimitSize(engineImgUrl, 300);
                        engineImgBase64 = engineImgBase64.Replace("data:image/jpg;base64,", "");
                    }

                    string driverCardImgUrl2 = ParkConfig.ParkImgUrl + person.driverCardImage;
                    String driverCardImgBase64_2 = "";
                    if (File.Exists(driverCardImgUrl2))
                    {
                        driverCardImgBase64_2 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl2, 300);
                        driverCardImgBase64_2 = driverCardImgBase64_2.Replace("data:image/jpg;base64,", "");
                    }

                    string driverCardImgUrl3 = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    String driverCardImgBase64_3 = "";
                    if (File.Exists(driverCardImgUrl3))
                    {
                        driverCardImgBase64_3 = ImageUtil.GetThumImageToBase64_LimitSize(driverCardImgUrl3, 300);
                        driverCardImgBase64_3 = driverCardImgBase64_3.Replace("data:image/jpg;base64,", "");
                    }

                    string postData112 = Newtonsoft.Json.JsonConvert.SerializeObject(mainData112);
                    // Only the inner record is logged, without images or token.
                    Log.Debug("发送平台数据：[8.6 上报非道路移动机械信息接口] |数据：" + postData112);
                    // nameplateImg takes driverCardImage, engineNameplateImg takes the engine
                    // photo, and mechineEnvLabelImg takes driverCardImage2.
                    parameter112.Add("nameplateImg", driverCardImgBase64_2);
                    parameter112.Add("engineNameplateImg", engineImgBase64);
                    parameter112.Add("mechineEnvLabelImg", driverCardImgBase64_3);

                    // The encrypted value is built from the logged JSON.
                    var json = DingZhi_JieKou112_RsaEncryptUtil.Encrypt(postData112, DingZhi_JieKou112_Upload.publicKey);
                    parameter112.Add("value", json);

                    // Non-road records go to the nrmm path.
                    string url112 = ParkConfig.ParkServer_DingZhi_JieKou112_httpUrl + "/api/v1/nrmm/putRegisterNRMM";

                    postData112 = Newtonsoft.Json.JsonConvert.SerializeObject(parameter112);
                    String res112 = HttpUtil.PostByJson(url112, postData112);
                    Log.Debug("收到平台数据：[8.6 上报非道路移动机械信息接口]  | 返回结果：" + res112);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res112);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res112);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "200".
                        if ("200".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from msg.
                            string meg = jsonData.GetValue("msg").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res112 + "】";
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1)
            {
                //张家口
                if (type == 0)
                {
                    Dictionary<string, object> upload = new Dictionary<string, object>();
                    // The configured companyCode is sent as qybh.
                    upload.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou113_companyCode);
                    upload.Add("cphm", person.plateNumber);
                    upload.Add("cllx", person.plateType);
                    // "黄色" gives "1", but "黄绿色" matches no case and is sent as "0", the same as
                    // blue.
                    switch (person.plateColor)
                    {
                        case "蓝色": upload.Add("cpys", "0"); break;
                        case "黄色": upload.Add("cpys", "1"); break;
                        case "白色": upload.Add("cpys", "2"); break;
                        case "黑色": upload.Add("cpys", "3"); break;
                        case "绿色":
                        case "新能源":
                            upload.Add("cpys", "4"); break;
                        // An unlisted plate colour is sent as "0", the blue code, not as "other".
                        default: upload.Add("cpys", "0"); break;
                    }
                    // The registration date is sent as stored, with dashes.
                    upload.Add("zcrq", person.registeredTime);
                    upload.Add("vin", person.carVinNum);
                    upload.Add("fdjhm", person.engineNum);
                    //物品名称	□
                    upload.Add("yshwmc", person.huowuName);
                    //产地名称	□
                    upload.Add("cdmc", person.goodsName);
                    // vehicleModel fills clppxh.
                    upload.Add("clppxh", person.vehicleModel);
                    // For example, a vehicle with stage "电动" or "国7" is reported as stage "1"
                    // through the default.
                    switch (person.paiFangDuan)
                    {
                        case "国1": upload.Add("pfbz", "1"); break;
                        case "国2": upload.Add("pfbz", "2"); break;
                        case "国3": upload.Add("pfbz", "3"); break;
                        case "国4": upload.Add("pfbz", "4"); break;
                        case "国5": upload.Add("pfbz", "5"); break;
                        case "国6": upload.Add("pfbz", "6"); break;
                        // An unlisted emission stage is sent as "1".
                        default: upload.Add("pfbz", "1"); break;
                    }
                    // For example "租赁货运" is not listed here and becomes "Z", although "租赁" maps to
                    // "G".
                    switch (person.useCharacter)
                    {
                        case "非营运":
                            upload.Add("syxz", "A"); break;
                        case "公路客运":
                            upload.Add("syxz", "B"); break;
                        case "公交客运":
                            upload.Add("syxz", "C"); break;
                        case "出租客运":
                            upload.Add("syxz", "D"); break;
                        case "旅游客运":
                            upload.Add("syxz", "E"); break;
                        case "货运":
                            upload.Add("syxz", "F"); break;
                        case "租赁":
                            upload.Add("syxz", "G"); break;
                        case "警用":
                            upload.Add("syxz", "H"); break;
                        case "消防":
                            upload.Add("syxz", "I"); break;
                        case "救护":
                            upload.Add("syxz", "J"); break;
                        case "工程抢险":
                            upload.Add("syxz", "K"); break;
                        case "营转非":
                            upload.Add("syxz", "L"); break;
                        case "出租转非":
                            upload.Add("syxz", "M"); break;
                        default: upload.Add("syxz", "Z"); break;
                    }
                    // driverCardImage2 becomes scqd and driverCardImage becomes xsz.
                    string img2Url = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    String img2_2 = "";
                    if (File.Exists(img2Url))
                    {
                        img2_2 = ImageUtil.GetThumImageToBase64_LimitSize(img2Url, 300);
                        img2_2 = img2_2.Replace("data:image/jpg;base64,", "");
                    }
                    string img3Url = ParkConfig.ParkImgUrl + person.driverCardImage;
                    String img3 = "";
                    if (File.Exists(img3Url))
                    {
                        img3 = ImageUtil.GetThumImageToBase64_LimitSize(img3Url, 300);
                        img3 = img3.Replace("data:image/jpg;base64,", "");
                    }
                    // scbz "M" marks an edit of an existing record and "A" marks an add.
                    if (parameterId > 0)
                    {
                        upload.Add("scbz", "M");
                    }
                    else
                    {
                        upload.Add("scbz", "A");
                    }
                    // There is no default, so a clzl value outside the three names leaves the clzl
                    // key out.
                    switch (person.clzl)
                    {
                        case "货运":
                            upload.Add("clzl", "0"); break;
                        case "客运":
                            upload.Add("clzl", "4"); break;
                        case "危固废运输":
                            upload.Add("clzl", "1"); break;
                    }
                    // A short fuel table. "液化石油气" and the others not listed become "Z".
                    switch (person.fuelType)
                    {
                        case "汽油":
                            upload.Add("rllx", "A"); break;
                        case "柴油":
                            upload.Add("rllx", "B"); break;
                        case "电":
                            upload.Add("rllx", "C"); break;
                        case "混合油":
                            upload.Add("rllx", "D"); break;
                        case "天然气":
                            upload.Add("rllx", "E"); break;
                        case "氢":
                            upload.Add("rllx", "P"); break;
                        case "混合动力":
                            upload.Add("rllx", "O"); break;
                        default: upload.Add("rllx", "Z"); break;
                    }
                    // For the log only, a photo longer than 50 characters is cut to its first 10
                    // characters plus "....". A 200-character body is logged as 14 characters.
                    if (!string.IsNullOrEmpty(img3) && img3.Length > 50)
                    {
                        upload.Add("xsz", img3.Substring(0, 10) + "....");
                    }
                    else
                    {
                        upload.Add("xsz", img3);
                    }
                    if (!string.IsNullOrEmpty(img2_2) && img2_2.Length > 50)
                    {
                        upload.Add("scqd", img2_2.Substring(0, 10) + "....");
                    }
                    else
                    {
                        upload.Add("scqd", img2_2);
                    }
                    // lwzt is always "1".
                    upload.Add("lwzt", "1");
                    string json = Newtonsoft.Json.JsonConvert.SerializeObject(upload);
                    Log.Debug("发送平台数据：[6.4上传车辆信息] |数据：" + json);
                    // The full base64 bodies replace the shortened log values before the real
                    // request is serialized.
                    upload["xsz"] = img3;
                    upload["scqd"] = img2_2;
                    // Re-serialized with the full image bodies.
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(upload);
                    // "CLXX" names the message type expected by this platform's sendMsg.
                    string res113 = DingZhi_JieKou113_Upload2.sendMsg("CLXX", json);
                    // The raw reply is logged before parsing.
                    Log.Debug("接收平台数据：[6.4上传车辆信息]  | 返回结果：" + res113);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res113);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res113);
                    }

                    // This platform reports under result.
                    if (jsonData != null && jsonData.ContainsKey("result"))
                    {
                        string code = jsonData.GetValue("result").ToString();
                        // Success is result "1"; the reason is read from "err".
                        if ("1".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from err.
                            string meg = jsonData.GetValue("err").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res113 + "】";
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1)
            {
                //邢台
                //上传车辆信息
                if (type == 0)
                {
                    // Platform 116 uses the same field tables, signing and file upload pattern as
                    // 104, through its own upload and sign classes.
                    Dictionary<string, object> upload = new Dictionary<string, object>();
                    // The configured 116 enterpriseCode leads the record.
                    upload.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
                    upload.Add("plateNo", person.plateNumber);
                    switch (person.plateColor)
                    {
                        case "蓝色": upload.Add("plateColor", "0"); break;
                        case "黄色": upload.Add("plateColor", "1"); break;
                        case "白色": upload.Add("plateColor", "2"); break;
                        case "黑色": upload.Add("plateColor", "3"); break;
                        // Only "新能源" gives "4"; other green spellings give "5".
                        case "新能源": upload.Add("plateColor", "4"); break;
                        default: upload.Add("plateColor", "5"); break;
                    }
                    upload.Add("vehicleType", person.plateType);
                    // The same letter table as 104, with "电" as "N".
                    switch (person.fuelType)
                    {
                        case "汽油": upload.Add("fuelType", "A"); break;
                        case "柴油": upload.Add("fuelType", "B"); break;
                        case "混合油": upload.Add("fuelType", "C"); break;
                        case "天然气": upload.Add("fuelType", "D"); break;
                        case "液化石油气": upload.Add("fuelType", "E"); break;
                        case "甲醇": upload.Add("fuelType", "F"); break;
                        case "乙醇": upload.Add("fuelType", "L"); break;
                        case "太阳能": upload.Add("fuelType", "M"); break;
                        case "电": upload.Add("fuelType", "N"); break;
                        case "混合动力": upload.Add("fuelType", "O"); break;
                        case "氢": upload.Add("fuelType", "P"); break;
                        case "生物燃料": upload.Add("fuelType", "Q"); break;
                        case "无（限全挂车等无动力）": upload.Add("fuelType", "Y"); break;
                        default: upload.Add("fuelType", "Z"); break;
                    }
                    upload.Add("vin", person.carVinNum);
                    upload.Add("engineNo", person.engineNum);
                    switch (person.useCharacter)
                    {
                        case "非营运":
                            upload.Add("useCharacter", "A"); break;
                        case "营转非":
                            upload.Add("useCharacter", "B"); break;
                        case "货运":
                            upload.Add("useCharacter", "C"); break;
                        // As for 104, only the tab-suffixed form of "危险品运输" matches its case.
                        case "租赁":
                        case "租赁货运":
                            upload.Add("useCharacter", "D"); break;
                        case "危险品运输\t":
                        case "危险废物运输":
                            upload.Add("useCharacter", "E"); break;
                        default: upload.Add("useCharacter", "F"); break;
                    }
                    upload.Add("ownerName", person.ownerName);
                    upload.Add("address", person.userAddress);
                    upload.Add("vehicleModel", person.vehicleModel);
                    // Both dates are sent without dashes.
                    upload.Add("registerDate", person.registeredTime.Replace("-", ""));
                    upload.Add("issueDate", person.issueDate.Replace("-", ""));
                    // "国0" and "国7" become "X".
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            upload.Add("emissionRank", "1"); break;
                        case "国2":
                            upload.Add("emissionRank", "2"); break;
                        case "国3":
                            upload.Add("emissionRank", "3"); break;
                        case "国4":
                            upload.Add("emissionRank", "4"); break;
                        case "国5":
                            upload.Add("emissionRank", "5"); break;
                        case "国6":
                            upload.Add("emissionRank", "6"); break;
                        case "电动":
                            upload.Add("emissionRank", "D"); break;
                        default: upload.Add("emissionRank", "X"); break;
                    }
                    string licenseBase64 = "";
                    string img3Url = ParkConfig.ParkImgUrl + person.driverCardImage;
                    string img3Name = img3Url.Substring(img3Url.LastIndexOf("\\") + 1);
                    if (File.Exists(img3Url))
                    {
                        // Photos are uploaded through the 116 helper, and its return value is
                        // stored in the field.
                        licenseBase64 = DingZhi_JieKou116_Upload.UploadFile(img3Url, img3Name, 0);
                    }
                    upload.Add("drivingLicensePhotos", licenseBase64);
                    String licenseBase64_2 = "";
                    string img2Url = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    string img2Name = img2Url.Substring(img2Url.LastIndexOf("\\") + 1);
                    if (File.Exists(img2Url))
                    {
                        licenseBase64_2 = DingZhi_JieKou116_Upload.UploadFile(img2Url, img2Name, 0);
                    }
                    upload.Add("boardListPhotos", licenseBase64_2);

                    // The sign must stay the last field added.
                    upload.Add("sign", DingZhi_JieKou116_Sign.CreateSign(upload));
                    // No request or reply log is written in this method for this platform.
                    string resData = DingZhi_JieKou116_Upload.UploadVehicle(upload);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(resData);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + resData);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "1".
                        if ("1".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // On road records the reason is read from result.
                            string meg = jsonData.GetValue("result").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + resData + "】";
                    }
                }
                else if (type == 1)
                {
                    Dictionary<string, object> upload = new Dictionary<string, object>();
                    upload.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
                    // In-plant records carry greenNumber and the plate number.
                    upload.Add("greenNumber", person.greenNum);
                    upload.Add("plateNo", person.plateNumber);
                    switch (person.fuelType)
                    {
                        case "汽油": upload.Add("fuelType", "A"); break;
                        case "柴油": upload.Add("fuelType", "B"); break;
                        case "混合油": upload.Add("fuelType", "C"); break;
                        case "天然气": upload.Add("fuelType", "D"); break;
                        case "液化石油气": upload.Add("fuelType", "E"); break;
                        case "甲醇": upload.Add("fuelType", "F"); break;
                        case "乙醇": upload.Add("fuelType", "L"); break;
                        case "太阳能": upload.Add("fuelType", "M"); break;
                        case "电": upload.Add("fuelType", "N"); break;
                        case "混合动力": upload.Add("fuelType", "O"); break;
                        case "氢": upload.Add("fuelType", "P"); break;
                        case "生物燃料": upload.Add("fuelType", "Q"); break;
                        case "无（限全挂车等无动力）": upload.Add("fuelType", "Y"); break;
                        default: upload.Add("fuelType", "Z"); break;
                    }
                    upload.Add("vin", person.carVinNum);
                    upload.Add("engineNo", person.engineNum);
                    // registeredTime without dashes fills both the register and product dates.
                    upload.Add("registerDate", person.registeredTime.Replace("-", ""));
                    upload.Add("productDate", person.registeredTime.Replace("-", ""));
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            upload.Add("emissionRank", "1"); break;
                        case "国2":
                            upload.Add("emissionRank", "2"); break;
                        case "国3":
                            upload.Add("emissionRank", "3"); break;
                        case "国4":
                            upload.Add("emissionRank", "4"); break;
                        case "国5":
                            upload.Add("emissionRank", "5"); break;
                        case "国6":
                            upload.Add("emissionRank", "6"); break;
                        case "电动":
                            upload.Add("emissionRank", "D"); break;
                        default: upload.Add("emissionRank", "X"); break;
                    }
                    string licenseBase64 = "";
                    string img3Url = ParkConfig.ParkImgUrl + person.driverCardImage;
                    string img3Name = img3Url.Substring(img3Url.LastIndexOf("\\") + 1);
                    if (File.Exists(img3Url))
                    {
                        licenseBase64 = DingZhi_JieKou116_Upload.UploadFile(img3Url, img3Name, 0);
                    }
                    upload.Add("drivingLicensePhotos", licenseBase64);
                    String licenseBase64_2 = "";
                    string img2Url = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    string img2Name = img2Url.Substring(img2Url.LastIndexOf("\\") + 1);
                    if (File.Exists(img2Url))
                    {
                        licenseBase64_2 = DingZhi_JieKou116_Upload.UploadFile(img2Url, img2Name, 0);
                    }
                    upload.Add("boardListPhotos", licenseBase64_2);
                    // ownerName is added before the sign so that it is covered.
                    upload.Add("ownerName", person.ownerName);

                    upload.Add("sign", DingZhi_JieKou116_Sign.CreateSign(upload));
                    // In-plant records go to UploadVehicle_InPark of the 116 helper.
                    string resData = DingZhi_JieKou116_Upload.UploadVehicle_InPark(upload);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(resData);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + resData);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        if ("1".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from msg.
                            string meg = jsonData.GetValue("msg").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + resData + "】";
                    }
                }
                else if (type == 2)
                {
                    Dictionary<string, object> upload = new Dictionary<string, object>();
                    upload.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
                    // Non-road records carry greenNumber and no plate number.
                    upload.Add("greenNumber", person.greenNum);
                    switch (person.fuelType)
                    {
                        case "汽油": upload.Add("fuelType", "A"); break;
                        case "柴油": upload.Add("fuelType", "B"); break;
                        case "混合油": upload.Add("fuelType", "C"); break;
                        case "天然气": upload.Add("fuelType", "D"); break;
                        case "液化石油气": upload.Add("fuelType", "E"); break;
                        case "甲醇": upload.Add("fuelType", "F"); break;
                        case "乙醇": upload.Add("fuelType", "L"); break;
                        case "太阳能": upload.Add("fuelType", "M"); break;
                        case "电": upload.Add("fuelType", "N"); break;
                        case "混合动力": upload.Add("fuelType", "O"); break;
                        case "氢": upload.Add("fuelType", "P"); break;
                        case "生物燃料": upload.Add("fuelType", "Q"); break;
                        case "无（限全挂车等无动力）": upload.Add("fuelType", "Y"); break;
                        default: upload.Add("fuelType", "Z"); break;
                    }
                    // plateType fills mechanicType, and carVinNum fills pin.
                    upload.Add("mechanicType", person.plateType);
                    upload.Add("pin", person.carVinNum);
                    upload.Add("productDate", person.registeredTime.Replace("-", ""));
                    // The stage goes under hostdischarge.
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            upload.Add("hostdischarge", "1"); break;
                        case "国2":
                            upload.Add("hostdischarge", "2"); break;
                        case "国3":
                            upload.Add("hostdischarge", "3"); break;
                        case "国4":
                            upload.Add("hostdischarge", "4"); break;
                        case "国5":
                            upload.Add("hostdischarge", "5"); break;
                        case "国6":
                            upload.Add("hostdischarge", "6"); break;
                        case "电动":
                            upload.Add("hostdischarge", "D"); break;
                        default: upload.Add("hostdischarge", "X"); break;
                    }
                    string engineImgBase64 = "";
                    string engineImgUrl = ParkConfig.ParkImgUrl + person.engineImgUrl;
                    string engineImgUrl2 = engineImgUrl.Substring(engineImgUrl.LastIndexOf("\\") + 1);
                    if (File.Exists(engineImgUrl))
                    {
                        // The engine photo is uploaded through the 116 helper.
                        engineImgBase64 = DingZhi_JieKou116_Upload.UploadFile(engineImgUrl, engineImgUrl2, 0);
                    }
                    upload.Add("enginePlatePhoto", engineImgBase64);
                    // Machine plate and green label photos are always empty, as for 104.
                    upload.Add("machinePlatePhoto", "");
                    upload.Add("greenLabelPhoto", "");
                    upload.Add("ownerName", person.ownerName);
                    upload.Add("mechanicState", "1");

                    // The sign covers everything above, including the empty photo fields.
                    upload.Add("sign", DingZhi_JieKou116_Sign.CreateSign(upload));
                    // Non-road records go to UploadVehicle_NonRoad.
                    string resData = DingZhi_JieKou116_Upload.UploadVehicle_NonRoad(upload);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(resData);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + resData);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        if ("1".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from msg.
                            string meg = jsonData.GetValue("msg").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + resData + "】";
                    }
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1)
            {
                if (type == 0)
                {
                    Dictionary<string, object> param120 = new Dictionary<string, object>();
                    // Platform 120 identifies the enterprise by the configured project code.
                    param120.Add("companyNo", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode);
                    // vin and the plate number are sent directly.
                    param120.Add("vin", person.carVinNum);
                    param120.Add("plateNo", person.plateNumber);
                    // "黄绿" gives "6", while the spelling "黄绿色" falls to "5".
                    switch (person.plateColor)
                    {
                        case "蓝色": param120.Add("plateColor", "0"); break;
                        case "黄色": param120.Add("plateColor", "1"); break;
                        case "白色": param120.Add("plateColor", "2"); break;
                        case "黑色": param120.Add("plateColor", "3"); break;
                        case "新能源": param120.Add("plateColor", "4"); break;
                        case "黄绿": param120.Add("plateColor", "6"); break;
                        default: param120.Add("plateColor", "5"); break;
                    }
                    // plateType fills carType.
                    param120.Add("carType", person.plateType);
                    switch (person.fuelType)
                    {
                        case "汽油": param120.Add("fuelType", "A"); break;
                        case "柴油": param120.Add("fuelType", "B"); break;
                        case "电": param120.Add("fuelType", "C"); break;
                        case "混合油": param120.Add("fuelType", "D"); break;
                        case "天然气": param120.Add("fuelType", "E"); break;
                        case "液化石油气": param120.Add("fuelType", "F"); break;
                        case "甲醇": param120.Add("fuelType", "L"); break;
                        case "乙醇": param120.Add("fuelType", "M"); break;
                        case "太阳能": param120.Add("fuelType", "N"); break;
                        case "混合动力": param120.Add("fuelType", "O"); break;
                        case "氢": param120.Add("fuelType", "P"); break;
                        case "生物燃料": param120.Add("fuelType", "Q"); break;
                        case "无(仅限全挂车等无动力)": param120.Add("fuelType", "Y"); break;
                        // There is no default, so an unlisted fuel name sends no fuelType key.
                        case "其它": param120.Add("fuelType", "Z"); break;
                    }
                    // The registration date is sent without dashes.
                    param120.Add("registerDate", person.registeredTime.Replace("-", ""));
                    // vehicleModel fills brandModel, and engineNum fills engineNo.
                    param120.Add("brandModel", person.vehicleModel);
                    param120.Add("engineNo", person.engineNum);
                    // The rated load is sent as stored, not multiplied as in the 93 branch.
                    param120.Add("approvedLoadMass", person.yunShuLiang);
                    // There is no "国7" case here, so it becomes "X".
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            param120.Add("emissionStandard", "1"); break;
                        case "国2":
                            param120.Add("emissionStandard", "2"); break;
                        case "国3":
                            param120.Add("emissionStandard", "3"); break;
                        case "国4":
                            param120.Add("emissionStandard", "4"); break;
                        case "国5":
                            param120.Add("emissionStandard", "5"); break;
                        case "国6":
                            param120.Add("emissionStandard", "6"); break;
                        case "电动":
                            param120.Add("emissionStandard", "D"); break;
                        default: param120.Add("emissionStandard", "X"); break;
                    }
                    // onlineStatus is always "1".
                    param120.Add("onlineStatus", "1");
                    // Unlisted use types become "A".
                    switch (person.useCharacter)
                    {
                        case "非营运":
                            param120.Add("useNature", "A"); break;
                        case "公路客运":
                            param120.Add("useNature", "B"); break;
                        case "公交客运":
                            param120.Add("useNature", "C"); break;
                        case "出租客运":
                            param120.Add("useNature", "D"); break;
                        case "旅游客运":
                            param120.Add("useNature", "E"); break;
                        case "货运":
                            param120.Add("useNature", "F"); break;
                        case "租赁":
                        case "租赁货运":
                            param120.Add("useNature", "G"); break;
                        case "警用":
                            param120.Add("useNature", "H"); break;
                        case "消防":
                            param120.Add("useNature", "I"); break;
                        case "救护":
                            param120.Add("useNature", "J"); break;
                        case "工程抢险":
                            param120.Add("useNature", "K"); break;
                        case "营转非":
                            param120.Add("useNature", "L"); break;
                        case "出租转非":
                            param120.Add("useNature", "M"); break;
                        case "教练":
                            param120.Add("useNature", "N"); break;
                        case "幼儿校车":
                            param120.Add("useNature", "O"); break;
                        case "小学生校车":
                            param120.Add("useNature", "P"); break;
                        case "初中生校车":
                            param120.Add("useNature", "Q"); break;
                        case "危险品运输":
                        case "危险废物运输":
                            param120.Add("useNature", "R"); break;
                        case "中小学生校车":
                            param120.Add("useNature", "S"); break;
                        default: param120.Add("useNature", "A"); break;
                    }
                    // The engine photo path fills carImage for road records.
                    string img1 = ParkConfig.ParkImgUrl + person.engineImgUrl;
                    String img1base64 = "";
                    if (File.Exists(img1))
                    {
                        img1base64 = ImageUtil.GetThumImageToBase64_LimitSize(img1, 300);
                        img1base64 = img1base64.Replace("data:image/jpg;base64,", "");
                    }
                    string carImage = "";
                    // A log copy of each photo is cut to 50 characters plus "..."; shorter or
                    // empty bodies are logged whole.
                    if (!string.IsNullOrEmpty(img1base64) && img1base64.Length > 50)
                    {
                        // For example, a 4,000-character body is logged as its first 50 characters
                        // plus "...", 53 characters in all.
                        carImage = img1base64.Substring(0, 50) + "...";
                    }
                    else
                    {
                        carImage = img1base64;
                    }
                    // driverCardImage2 fills onboardListImage.
                    string img2 = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    String img2base64 = "";
                    if (File.Exists(img2))
                    {
                        img2base64 = ImageUtil.GetThumImageToBase64_LimitSize(img2, 300);
                        img2base64 = img2base64.Replace("data:image/jpg;base64,", "");
                    }
                    string onboardListImage = "";
                    if (!string.IsNullOrEmpty(img2base64) && img2base64.Length > 50)
                    {
                        onboardListImage = img2base64.Substring(0, 50) + "...";
                    }
                    else
                    {
                        onboardListImage = img2base64;
                    }
                    // driverCardImage fills drivingLicenseImage.
                    string img3 = ParkConfig.ParkImgUrl + person.driverCardImage;
                    String img3base64 = "";
                    if (File.Exists(img3))
                    {
                        img3base64 = ImageUtil.GetThumImageToBase64_LimitSize(img3, 300);
                        img3base64 = img3base64.Replace("data:image/jpg;base64,", "");
                    }
                    string drivingLicenseImage = "";
                    if (!string.IsNullOrEmpty(img3base64) && img3base64.Length > 50)
                    {
                        drivingLicenseImage = img3base64.Substring(0, 50) + "...";
                    }
                    else
                    {
                        drivingLicenseImage = img3base64;
                    }
                    // The shortened copies are added first, so the log below shows no full image.
                    param120.Add("carImage", carImage);
                    param120.Add("onboardListImage", onboardListImage);
                    param120.Add("drivingLicenseImage", drivingLicenseImage);
                    // goodsName fills fleetName.
                    param120.Add("fleetName", person.goodsName);
                    // vehicleType is filled from clzl, while carType above carries plateType.
                    param120.Add("vehicleType", person.clzl);
                    // The last inspection date comes from the issueDate column.
                    param120.Add("latestInspectionDate", person.issueDate.Replace("-", ""));
                    // The upload time is the local clock formatted as yyyyMMddHHmmss, giving 14
                    // digits.
                    param120.Add("uploadDateTime", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                    // The log copy is serialized while the photo fields hold the shortened text.
                    string postData120 = Newtonsoft.Json.JsonConvert.SerializeObject(param120);
                    string desc = " [4.1 新增车辆台账信息接口] ";
                    // "sync" adds the record and "modify" updates it, depending on whether
                    // parameterId is positive.
                    string uploadType = "sync";
                    // A positive parameterId switches both the upload type and the log label.
                    if (parameterId > 0)
                    {
                        uploadType = "modify";
                        desc = " [4.2 更新车辆台账信息接口] ";
                    }
                    Log.Debug("发送平台数据：" + desc + "|数据：" + postData120);
                    // Full photo bodies replace the shortened log copies only after the log line.
                    param120["carImage"] = img1base64;
                    param120["onboardListImage"] = img2base64;
                    param120["drivingLicenseImage"] = img3base64;
                    // Re-serialized with the full image bodies.
                    postData120 = Newtonsoft.Json.JsonConvert.SerializeObject(param120);
                    // The second argument names the record kind: "vehicle", "inVehicle" or
                    // "nonRoadVehicle".
                    String res120 = DingZhi_JieKou120_Upload.postData(postData120, "vehicle", uploadType);
                    // The raw reply is logged before parsing.
                    Log.Debug("收到平台数据：" + desc + res120);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res120);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res120);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        // The code is compared as text against "10000".
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "10000"; the reason is read from "message".
                        if ("10000".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from message.
                            string meg = jsonData.GetValue("message").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res120 + "】";
                    }
                }
                else if (type == 1)
                {
                    //场内运输车辆信息
                    Dictionary<string, object> param120 = new Dictionary<string, object>();
                    param120.Add("companyNo", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode);
                    param120.Add("vin", person.carVinNum);
                    // greenNum fills registerCode.
                    param120.Add("registerCode", person.greenNum);
                    // For in-plant vehicles the plate number is sent both as managerCode and as
                    // cphm.
                    param120.Add("managerCode", person.plateNumber);
                    // registeredTime without dashes fills both productionDate and registerDate.
                    param120.Add("productionDate", person.registeredTime.Replace("-", ""));
                    param120.Add("registerDate", person.registeredTime.Replace("-", ""));
                    // The environmental registration date comes from the issueDate column.
                    param120.Add("environmentalDate", person.issueDate.Replace("-", ""));
                    // vehicleModel fills brandModel.
                    param120.Add("brandModel", person.vehicleModel);
                    // The same stage table as road records.
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            param120.Add("emissionStandard", "1"); break;
                        case "国2":
                            param120.Add("emissionStandard", "2"); break;
                        case "国3":
                            param120.Add("emissionStandard", "3"); break;
                        case "国4":
                            param120.Add("emissionStandard", "4"); break;
                        case "国5":
                            param120.Add("emissionStandard", "5"); break;
                        case "国6":
                            param120.Add("emissionStandard", "6"); break;
                        case "电动":
                            param120.Add("emissionStandard", "D"); break;
                        default: param120.Add("emissionStandard", "X"); break;
                    }
                    // engineNum is sent as engineNum.
                    param120.Add("engineNum", person.engineNum);
                    // There is no default, so an unlisted fuel name leaves fuelType out.
                    switch (person.fuelType)
                    {
                        case "汽油": param120.Add("fuelType", "A"); break;
                        case "柴油": param120.Add("fuelType", "B"); break;
                        case "电": param120.Add("fuelType", "C"); break;
                        case "混合油": param120.Add("fuelType", "D"); break;
                        case "天然气": param120.Add("fuelType", "E"); break;
                        case "液化石油气": param120.Add("fuelType", "F"); break;
                        case "甲醇": param120.Add("fuelType", "L"); break;
                        case "乙醇": param120.Add("fuelType", "M"); break;
                        case "太阳能": param120.Add("fuelType", "N"); break;
                        case "混合动力": param120.Add("fuelType", "O"); break;
                        case "氢": param120.Add("fuelType", "P"); break;
                        case "生物燃料": param120.Add("fuelType", "Q"); break;
                        case "无(仅限全挂车等无动力)": param120.Add("fuelType", "Y"); break;
                        case "其它": param120.Add("fuelType", "Z"); break;
                    }
                    // ownerName fills vehicleOwner, and onlineStatus is always "1".
                    param120.Add("vehicleOwner", person.ownerName);
                    param120.Add("onlineStatus", "1");
                    // The same 14-digit local timestamp as the road record.
                    param120.Add("uploadDateTime", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                    param120.Add("cphm", person.plateNumber);
                    // driverCardImage2 fills onboardListImage; no engine photo is sent for
                    // in-plant records.
                    var img1 = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    String img1base64 = "";
                    if (File.Exists(img1))
                    {
                        img1base64 = ImageUtil.GetThumImageToBase64_LimitSize(img1, 300);
                        img1base64 = img1base64.Replace("data:image/jpg;base64,", "");
                    }
                    string onboardListImage = "";
                    if (!string.IsNullOrEmpty(img1base64) && img1base64.Length > 50)
                    {
                        onboardListImage = img1base64.Substring(0, 50) + "...";
                    }
                    else
                    {
                        onboardListImage = img1base64;
                    }
                    // driverCardImage fills drivingLicenseImage.
                    string img2 = ParkConfig.ParkImgUrl + person.driverCardImage;
                    String img2base64 = "";
                    if (File.Exists(img2))
                    {
                        img2base64 = ImageUtil.GetThumImageToBase64_LimitSize(img2, 300);
                        img2base64 = img2base64.Replace("data:image/jpg;base64,", "");
                    }
                    string drivingLicenseImage = "";
                    if (!string.IsNullOrEmpty(img2base64) && img2base64.Length > 50)
                    {
                        drivingLicenseImage = img2base64.Substring(0, 50) + "...";
                    }
                    else
                    {
                        drivingLicenseImage = img2base64;
                    }
                    // Only the shortened copies are added before logging.
                    param120.Add("onboardListImage", onboardListImage);
                    param120.Add("drivingLicenseImage", drivingLicenseImage);
                    string postData120 = Newtonsoft.Json.JsonConvert.SerializeObject(param120);
                    string desc = " [2.1 新增厂内运输车辆电子台账] ";
                    // A positive parameterId selects modify and the update label.
                    string uploadType = "sync";
                    if (parameterId > 0)
                    {
                        uploadType = "modify";
                        desc = " [2.2 更新厂内运输车辆电子台账] ";
                    }

                    Log.Debug("发送平台数据：" + desc + "：|数据：" + postData120);
                    // The full image bodies replace the log copies.
                    param120["onboardListImage"] = img1base64;
                    param120["drivingLicenseImage"] = img2base64;
                    postData120 = Newtonsoft.Json.JsonConvert.SerializeObject(param120);
                    // The record kind "inVehicle" selects the in-plant ledger.
                    var res120 = DingZhi_JieKou120_Upload.postData(postData120, "inVehicle", uploadType);
                    Log.Debug("收到平台数据：" + desc + res120);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res120);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res120);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "10000".
                        if ("10000".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from message.
                            string meg = jsonData.GetValue("message").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res120 + "】";
                    }
                }
                else if (type == 2)
                {
                    //非公路台账
                    Dictionary<string, object> param120 = new Dictionary<string, object>();
                    param120.Add("companyNo", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode);
                    // greenNum fills registerCode.
                    param120.Add("registerCode", person.greenNum);
                    // The machine id "mein" carries the VIN column.
                    param120.Add("mein", person.carVinNum);
                    // vehicleModel fills vehicleModel, engineModel and engineVendor.
                    param120.Add("vehicleModel", person.vehicleModel);
                    // The production date is sent as stored, with its dashes, unlike the other
                    // dates in this branch.
                    param120.Add("productionDate", person.registeredTime);
                    // plateType fills vehicleType.
                    param120.Add("vehicleType", person.plateType);
                    param120.Add("engineNum", person.engineNum);
                    param120.Add("engineModel", person.vehicleModel);
                    param120.Add("engineVendor", person.vehicleModel);
                    // The same stage table.
                    switch (person.paiFangDuan)
                    {
                        case "国1":
                            param120.Add("emissionStandard", "1"); break;
                        case "国2":
                            param120.Add("emissionStandard", "2"); break;
                        case "国3":
                            param120.Add("emissionStandard", "3"); break;
                        case "国4":
                            param120.Add("emissionStandard", "4"); break;
                        case "国5":
                            param120.Add("emissionStandard", "5"); break;
                        case "国6":
                            param120.Add("emissionStandard", "6"); break;
                        case "电动":
                            param120.Add("emissionStandard", "D"); break;
                        default: param120.Add("emissionStandard", "X"); break;
                    }
                    // There is no default, so an unlisted fuel name leaves fuelType out.
                    switch (person.fuelType)
                    {
                        case "汽油": param120.Add("fuelType", "A"); break;
                        case "柴油": param120.Add("fuelType", "B"); break;
                        case "电": param120.Add("fuelType", "C"); break;
                        case "混合油": param120.Add("fuelType", "D"); break;
                        case "天然气": param120.Add("fuelType", "E"); break;
                        case "液化石油气": param120.Add("fuelType", "F"); break;
                        case "甲醇": param120.Add("fuelType", "L"); break;
                        case "乙醇": param120.Add("fuelType", "M"); break;
                        case "太阳能": param120.Add("fuelType", "N"); break;
                        case "混合动力": param120.Add("fuelType", "O"); break;
                        case "氢": param120.Add("fuelType", "P"); break;
                        case "生物燃料": param120.Add("fuelType", "Q"); break;
                        case "无(仅限全挂车等无动力)": param120.Add("fuelType", "Y"); break;
                        case "其它": param120.Add("fuelType", "Z"); break;
                    }
                    // ownerName fills vehicleOwner. Non-road records send no onlineStatus.
                    param120.Add("vehicleOwner", person.ownerName);
                    // The same 14-digit local timestamp.
                    param120.Add("uploadDateTime", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                    param120.Add("cphm", person.plateNumber);
                    // The engine photo fills engineNameplate.
                    var img1 = ParkConfig.ParkImgUrl + person.engineImgUrl;
                    String img1base64 = "";
                    if (File.Exists(img1))
                    {
                        img1base64 = ImageUtil.GetThumImageToBase64_LimitSize(img1, 300);
                        img1base64 = img1base64.Replace("data:image/jpg;base64,", "");
                    }
                    string engineNameplate = "";
                    if (!string.IsNullOrEmpty(img1base64) && img1base64.Length > 50)
                    {
                        engineNameplate = img1base64.Substring(0, 50) + "...";
                    }
                    else
                    {
                        engineNameplate = img1base64;
                    }
                    // carNameplate takes driverCardImage and vehicleLable takes driverCardImage2.
                    var img2 = ParkConfig.ParkImgUrl + person.driverCardImage;
                    String img2base64 = "";
                    if (File.Exists(img2))
                    {
                        img2base64 = ImageUtil.GetThumImageToBase64_LimitSize(img2, 300);
                        img2base64 = img2base64.Replace("data:image/jpg;base64,", "");
                    }
                    string carNameplate = "";
                    if (!string.IsNullOrEmpty(img2base64) && img2base64.Length > 50)
                    {
                        carNameplate = img2base64.Substring(0, 50) + "...";
                    }
                    else
                    {
                        carNameplate = img2base64;
                    }
                    var img3 = ParkConfig.ParkImgUrl + person.driverCardImage2;
                    String img3base64 = "";
                    if (File.Exists(img3))
                    {
                        img3base64 = ImageUtil.GetThumImageToBase64_LimitSize(img3, 300);
                        img3base64 = img3base64.Replace("data:image/jpg;base64,", "");
                    }
                    string vehicleLable = "";
                    if (!string.IsNullOrEmpty(img3base64) && img3base64.Length > 50)
                    {
                        vehicleLable = img3base64.Substring(0, 50) + "...";
                    }
                    else
                    {
                        vehicleLable = img3base64;
                    }

                    // The shortened copies go in before logging.
                    param120.Add("engineNameplate", engineNameplate);
                    param120.Add("carNameplate", carNameplate);
                    param120.Add("vehicleLable", vehicleLable);

                    string postData120 = Newtonsoft.Json.JsonConvert.SerializeObject(param120);
                    String desc = " [3.1 新增非道路移动机械电子台账] ";
                    // A positive parameterId selects modify and the update label.
                    String uploadType = "sync";
                    if (parameterId > 0)
                    {
                        uploadType = "modify";
                        desc = " [3.2 更新非道路移动机械电子台账] ";
                    }
                    Log.Debug("发送平台数据：" + desc + "：|数据：" + postData120);
                    // The full image bodies replace the log copies.
                    param120["engineNameplate"] = img1base64;
                    param120["carNameplate"] = img2base64;
                    param120["vehicleLable"] = img3base64;
                    postData120 = Newtonsoft.Json.JsonConvert.SerializeObject(param120);
                    // The record kind "nonRoadVehicle" selects the non-road ledger.
                    String res120 = DingZhi_JieKou120_Upload.postData(postData120, "nonRoadVehicle", uploadType);
                    Log.Debug("收到平台数据：" + desc + res120);
                    JObject jsonData = null;
                    try
                    {
                        jsonData = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res120);
                    }
                    catch (Exception e)
                    {
                        Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + res120);
                    }

                    if (jsonData != null && jsonData.ContainsKey("code"))
                    {
                        string code = jsonData.GetValue("code").ToString();
                        // Success is "10000".
                        if ("10000".Equals(code))
                        {
                            data.Code = 1;
                            data.Message = "上传成功!";
                        }
                        else
                        {
                            // The reason is read from message.
                            string meg = jsonData.GetValue("message").ToString();
                            data.Code = 0;
                            data.Message = "上传失败:错误信息【" + meg + "】";
                        }
                    }
                    else
                    {
                        data.Code = 0;
                        // Unreadable replies are shown raw.
                        data.Message = "上传失败:错误信息【" + res120 + "】";
                    }
                }
            }
            else
            {
                // With no platform switched on, nothing is sent and the call reports success with
                // an empty message.
                data.Code = 1;
                data.Message = "";
            }
            // The one result object is returned from every path. Exceptions not caught inside a
            // branch, such as from Replace on a null date, are not caught here.
            return data;
        }
    }
}
