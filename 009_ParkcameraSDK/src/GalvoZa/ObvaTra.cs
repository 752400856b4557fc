/*
 * Plain data classes with public get/set properties and no logic. Request envelopes pair a CmdName
 * string with a Data payload (LCD template, built-in template, uploaded image or image type), and
 * objResponse carries CmdName, RetCode and RetMsg back. Payloads nest: templates hold item arrays,
 * and LCD items hold point and size objects.
 */
namespace Park_cameraSDK.GalvoZa
{
    /// <summary>
    /// item_type is a string here but an int in objTemplateItem, so the two item classes are not
    /// interchangeable.
    /// </summary>
    public class objBuiltInTemplateItem
    {
        /// <summary>
        /// Property names are lowercase with underscores; renaming one changes the key that any
        /// name-based serializer reads or writes.
        /// </summary>
        public int item_id { get; set; }
        public string item_type { get; set; }
        public string item_value { get; set; }

    }

    public class objBuiltInTemplate
    {
        public int template { get; set; }
        public int qrcode_level { get; set; }
        public int custom { get; set; }
        public objBuiltInTemplateItem[] items { get; set; }

    }

    public class objImageType
    {
        public int image_type { get; set; }

    }

    public class objPoint
    {
        public int x { get; set; }
        public int y { get; set; }
    }

    public class objSize
    {
        public int height { get; set; }
        public int width { get; set; }
    }

    public class objTemplateItem
    {
        public int item_id { get; set; }
        public int item_type { get; set; }
        /// <summary>
        /// Colours are uint, so values above int.MaxValue fit without changing sign.
        /// </summary>
        public uint item_bgcolor { get; set; }
        public uint item_fgcolor { get; set; }
        public objPoint item_point { get; set; }
        public objSize item_size { get; set; }
    }

    public class objLCDTemplate
    {
        public objTemplateItem[] items { get; set; }
    }

    public class objRequestLCDTemplate
    {
        public string CmdName { get; set; }
        public objLCDTemplate Data { get; set; }
    }

    public class objRequestBuiltInTemplate
    {
        public string CmdName { get; set; }
        public objBuiltInTemplate Data { get; set; }
    }

    public class objRequestUploadImage
    {
        public string CmdName { get; set; }
        public objUploadImage Data { get; set; }
    }

    public class objRequestImageType
    {
        public string CmdName { get; set; }
        public objImageType Data { get; set; }
    }

    public class objResponse
    {
        public string CmdName { get; set; }
        public int RetCode { get; set; }
        public string RetMsg { get; set; }
    }

    public class objUploadImage
    {
        public int image_num { get; set; }
        public int image_type { get; set; }
        /// <summary>
        /// image_value is a string, so image content travels in text form.
        /// </summary>
        public string image_value { get; set; }

    }
}
