/*
 * Builds JSON command strings for a device's LCD screen and image storage; it performs no I/O
 * itself. Each builder fills one request object with a CmdName and a Data payload and returns
 * JavaScriptSerializer output. SetLCDTemplate places one control by position, size and colours.
 * SetLCDItems fills a built-in template with image, text and QR-code items. UploadImage carries
 * Base64 image bytes, and GetImageInfo queries by image type. IsIP checks dotted IPv4 text for the
 * video player.
 */
using System;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Drawing.Imaging;

namespace Park_cameraSDK.GalvoZa
{
    public class Util
    {
        //视频播放
        public static bool IsIP(string ip)
        {
            return Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        //设备屏
        public static string CreateControlModelJsonInfo(int control_id, int control_type, uint control_bg_color, uint control_font_color, int control_x, int control_y, int control_width, int control_height)
        {
            // Colours pass through as raw uint values and are written as plain JSON numbers, with
            // no conversion to another colour format.
            objTemplateItem item = (new objTemplateItem{
                item_id = control_id,
                item_type = control_type,
                item_bgcolor = control_bg_color,
                item_fgcolor = control_font_color,
                item_point = new objPoint{ x = control_x, y = control_y },
                item_size = new objSize{ height = control_height, width = control_width }
            });
            objLCDTemplate template_info = new objLCDTemplate();
            // The template always carries exactly one item, so each call describes a single
            // control.
            template_info.items = new objTemplateItem[1];
            template_info.items[0] = item;

            JavaScriptSerializer jss = new JavaScriptSerializer();
            objRequestLCDTemplate request = new objRequestLCDTemplate();
            // The serializer uses the request classes' member names as JSON keys unchanged, so
            // renaming a member such as item_id or CmdName changes what the device receives.
            request.CmdName = "SetLCDTemplate";
            request.Data = template_info;
            return jss.Serialize(request);
        }

        public static string GetShowModel1JsonInfo()
        {
            // Template 1 holds one image item and four text lines. Unlike templates 2 and 3, it
            // sets qrcode_level to -1 and includes no qrcode item.
            objBuiltInTemplate builtin_model = new objBuiltInTemplate();
            builtin_model.template = 1;
            builtin_model.qrcode_level = -1;
            builtin_model.custom = 0;
            builtin_model.items = new objBuiltInTemplateItem[5];
            builtin_model.items[0] = new objBuiltInTemplateItem{ item_id = 0, item_type = "image", item_value = "1" };
            builtin_model.items[1] = new objBuiltInTemplateItem{ item_id = 1, item_type = "text", item_value = "欢迎光临" };
            builtin_model.items[2] = new objBuiltInTemplateItem{ item_id = 2, item_type = "text", item_value = "月租车" };
            builtin_model.items[3] = new objBuiltInTemplateItem{ item_id = 3, item_type = "text", item_value = "桂A12345" };
            // The timestamp is read from local DateTime.Now when the JSON is built. A string that
            // is cached and sent later shows the build time, not the send time.
            builtin_model.items[4] = new objBuiltInTemplateItem { item_id = 4, item_type = "text", item_value = string.Format("入场时间:{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) };
            JavaScriptSerializer jss = new JavaScriptSerializer();

            objRequestBuiltInTemplate request = new objRequestBuiltInTemplate();
            request.CmdName = "SetLCDItems";
            request.Data = builtin_model;
            return jss.Serialize(request);
        }

        public static string GetShowModel2JsonInfo()
        {
            // Template 2 uses seven items with ids 0 to 6 in array order: an image, five text
            // lines and a final qrcode item.
            objBuiltInTemplate builtin_model = new objBuiltInTemplate();
            builtin_model.template = 2;
            builtin_model.qrcode_level = 0;
            builtin_model.custom = 0;
            builtin_model.items = new objBuiltInTemplateItem[7];
            builtin_model.items[0] = new objBuiltInTemplateItem { item_id = 0, item_type = "image", item_value = "2" };
            builtin_model.items[1] = new objBuiltInTemplateItem { item_id = 1, item_type = "text", item_value = "欢迎光临" };
            builtin_model.items[2] = new objBuiltInTemplateItem { item_id = 2, item_type = "text", item_value = "未识别" };
            builtin_model.items[3] = new objBuiltInTemplateItem { item_id = 3, item_type = "text", item_value = "请扫码" };
            builtin_model.items[4] = new objBuiltInTemplateItem { item_id = 4, item_type = "text", item_value = "入场时间" };
            builtin_model.items[5] = new objBuiltInTemplateItem { item_id = 5, item_type = "text", item_value = string.Format("入场时间:{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) };
            builtin_model.items[6] = new objBuiltInTemplateItem { item_id = 6, item_type = "qrcode", item_value = "http://www.camera-vendor.example/" };
            JavaScriptSerializer jss = new JavaScriptSerializer();

            objRequestBuiltInTemplate request = new objRequestBuiltInTemplate();
            request.CmdName = "SetLCDItems";
            request.Data = builtin_model;
            return jss.Serialize(request);
        }

        public static string GetShowModel3JsonInfo()
        {
            // Uses the same seven-slot layout as template 2. Every value here is constant, so
            // repeated calls return identical JSON.
            objBuiltInTemplate builtin_model = new objBuiltInTemplate();
            builtin_model.template = 3;
            builtin_model.qrcode_level = 0;
            builtin_model.custom = 0;
            builtin_model.items = new objBuiltInTemplateItem[7];
            builtin_model.items[0] = new objBuiltInTemplateItem { item_id = 0, item_type = "image", item_value = "2" };
            builtin_model.items[1] = new objBuiltInTemplateItem { item_id = 1, item_type = "text", item_value = "请缴费" };
            builtin_model.items[2] = new objBuiltInTemplateItem { item_id = 2, item_type = "text", item_value = "桂A12345" };
            builtin_model.items[3] = new objBuiltInTemplateItem { item_id = 3, item_type = "text", item_value = "5元" };
            builtin_model.items[4] = new objBuiltInTemplateItem { item_id = 4, item_type = "text", item_value = "停车时长" };
            builtin_model.items[5] = new objBuiltInTemplateItem { item_id = 5, item_type = "text", item_value = "1天1小时1分" };
            builtin_model.items[6] = new objBuiltInTemplateItem { item_id = 6, item_type = "qrcode", item_value = "http://www.camera-vendor.example/" };
            JavaScriptSerializer jss = new JavaScriptSerializer();

            objRequestBuiltInTemplate request = new objRequestBuiltInTemplate();
            request.CmdName = "SetLCDItems";
            request.Data = builtin_model;
            return jss.Serialize(request);
        }

        public static string GetShowModelJsonInfo(int template_id, int qrcode_level, int custom, string custom_image_id, int item_id, string item_type, string item_value)
        {
            objBuiltInTemplate builtin_model = new objBuiltInTemplate();
            builtin_model.template = template_id;
            builtin_model.qrcode_level = qrcode_level;
            builtin_model.custom = custom;
            // For template 0, only the custom image item is sent, and item_id, item_type and
            // item_value are ignored. Any other template gets the image at id 0 plus one
            // caller-defined item. For example, template 2 with item_id 3, "text" and "hi" gives
            // items {0, image, custom_image_id} and {3, text, hi}. Nothing stops the caller from
            // passing item_id 0, which would repeat the image's id.
            if (0 == template_id)
            {
                builtin_model.items = new objBuiltInTemplateItem[1];
            }
            else
            {
                builtin_model.items = new objBuiltInTemplateItem[2];
            }
            builtin_model.items[0] = new objBuiltInTemplateItem { item_id = 0, item_type = "image", item_value = custom_image_id };
            if (0 != template_id)
            {
                builtin_model.items[1] = new objBuiltInTemplateItem { item_id = item_id, item_type = item_type, item_value = item_value };
            }
            JavaScriptSerializer jss = new JavaScriptSerializer();

            objRequestBuiltInTemplate request = new objRequestBuiltInTemplate();
            request.CmdName = "SetLCDItems";
            request.Data = builtin_model;
            return jss.Serialize(request);
        }

        public static string Get24BitBmpJsonInfo(byte[] data, int image_num, int image_type)
        {
            objUploadImage image = new objUploadImage();
            image.image_num = image_num;
            image.image_type = image_type;
            // Base64 makes the payload about a third larger: 3 MB of bytes becomes about 4 MB of
            // text. The bytes are not checked to be a bitmap.
            image.image_value = Convert.ToBase64String(data);
            JavaScriptSerializer jss = new JavaScriptSerializer();
            // The default MaxJsonLength of about two million characters would make Serialize throw
            // for large images, so the limit is raised to the maximum.
            jss.MaxJsonLength = Int32.MaxValue;

            objRequestUploadImage request = new objRequestUploadImage();
            request.CmdName = "UploadImage";
            request.Data = image;
            return jss.Serialize(request);
        }

        public static string GetImageJsonInfo(int image_type)
        {
            // Only the image type is sent; unlike UploadImage, this request names no image number.
            objImageType type = new objImageType();
            type.image_type = image_type;
            JavaScriptSerializer jss = new JavaScriptSerializer();

            objRequestImageType request = new objRequestImageType();
            request.CmdName = "GetImageInfo";
            request.Data = type;
            return jss.Serialize(request);
        }
    }
}
