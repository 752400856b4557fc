using System;

namespace Park_common.entity.park
{
    /// <summary>
    /// 车辆详细收费标准
    /// </summary>
    [Serializable]
    public class CarDetailChargeStandardInfo
    {
        //ID
        public Int64 id;
        //车牌号(省简称直接用*号代替)
        public string plateNo;
        //车牌色 
        public Int32 plateColor;
        //车牌类型
        public string plateType;
        /// <summary>
        /// 尾车牌号
        /// </summary>
        public string tailPlateNo;
        /// <summary>
        /// 尾车牌颜色
        /// </summary>
        public Int32 tailPlateColor;
        /// <summary>
        /// 尾车牌号类型
        /// </summary>
        public string tailPlateType;
        //车种
        public string vehicleType;
        //车种（按侧边判断）
        public Int32 vehicleTypeBySide;
        //车厢（车斗）的车长
        public decimal vehicleCarriageLength;
        //轴数：整车总轴数，上图的轴数是4
        public Int32 axleCount;
        //轴型（1、1轴为一般轴
        //（2、2轴为一般双轴
        //（3、一般单轴和一般双轴的距离小于3米，记为双联轴
        //（4、一般单轴和一般双轴的距离大于3米，介于3~4.5米之间，记为三轴
        //（5、一般单轴和一般双轴的距离大于4.5米，记为平台轴
        //（6、轴距小于1.1米的是双轴
        public string axleType;
        //由轴ById转化的轴型
        public string axleTypeNew;
        //轮数：整车上车轮的数量
        public Int32 wheelCount;
        //轴距：上图的轴距：1
        public decimal axleDist;
        //车长
        public decimal vehicleLengthMeter;
        //是否是危险品（大中轮厂是没有的）
        public Int32 vehicleDG;
        //车辆品牌：本车品牌
        public string vehicleBand;
        //车辆颜色
        public string vehicleColor;
        //车辆收费标准ID
        public int ChargeStandardId;
        /// <summary>
        /// Display title for this charge-standard record; it is separate from the numeric
        /// ChargeStandardId above and is not derived from it.
        /// </summary>
        public string title;

        /*尾车牌*/
        //第二轴距(无需判断轴型)
        public decimal axleDist2;
        //尾车车长
        public decimal vehicleLengthMeter2;
        //尾车车厢的车长（无用的，从尾车进来时，无法识别车斗长度的）
        public decimal vehicleCarriageLength2;
        //尾车轴数
        public int axleCount2;
        //尾车轮数
        public int wheelCount2;


        //本条通道记录的时间
        public DateTime passTime;
        //本条通道记录的ID
        public string passID;
        //头拍照图
        public string headImg;
        //侧拍照图
        public string sideImg;
        //尾拍照图
        public string tailImg;


    }
}
