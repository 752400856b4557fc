/*
 * Carries the result of one plate recognition: plate and card numbers, colours, brand, camera
 * address, image links, confidence, vehicle type and recognition time. It is serializable and only
 * stores values. Colour appears both as the number codeColor and as text in codeColorStr and
 * PlateColor, and nothing here keeps them consistent.
 */
using System;

namespace Park_common.entity.chargeSys
{
    /// <summary>
    /// 车牌识别实体
    /// </summary>
    [Serializable]
    public class PlateInfo
    {
        public string VNumber { get; set; }
        public string cardNumber { get; set; }
        /// <summary>
        /// 车牌颜色
        /// </summary>
        public int codeColor { set; get; }
        public string codeColorStr { set; get; }
        /// <summary>
        /// 识别记录Id
        /// </summary>
        public int codeDBID { set; get; }
        /// <summary>
        /// 无牌车用户id
        /// </summary>
        public string noLicenceUserId { set; get; }
        public string CameraIP { get; set; }
        public string cardSNNum { set; get; }
        public string PlateColor { set; get; }
        public string carColor { set; get; }
        public string carBrand { set; get; }
        public int Index { set; get; }
        /// <summary>
        /// 原图url
        /// </summary>
        public string ImgUrl { set; get; }
        /// <summary>
        /// 缩略图url
        /// </summary>
        public string smallImgUrl { set; get; }
        public int inWay { get; set; }
        public int nConfidence { get; set; }
        /// <summary>
        /// 车辆类型
        /// </summary>
        public int carType { set; get; }
        /// <summary>
        /// 识别时间
        /// </summary>
        public DateTime nowTime { set; get; }
    }
}
