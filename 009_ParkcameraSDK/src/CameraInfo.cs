/*
 * Holds one camera's settings and connection handles as a plain bag of auto-properties with no
 * logic, so any checks or order of use come from the code that fills and reads it.
 */
namespace Park_cameraSDK
{
    public class CameraInfo
    {
        public long id { get; set; }

        public int index { get; set; }


        public int CameraModel { get; set; }
        /// <summary>
        /// 1表示非串口摄像机
        /// </summary>
        public int openLCD { get; set; }
        public int cCameraDetailType { get; set; }
        public int QYHandle { get; set; }
        /// <summary>
        /// IntPtr handles start as IntPtr.Zero and int handles as 0, so an unset handle looks the
        /// same as one explicitly set to zero.
        /// </summary>
        public System.IntPtr Handle { get; set; }
        public int VcHandle { get; set; }
        public int VcSerialHandle { get; set; }
        public System.IntPtr DHHandle { get; set; }
        public System.IntPtr DHlTransComChannel { get; set; }
        public int HKHandle { get; set; }
        public int HKCHClSerialHandle { get; set; }

        public int DAHandle { get; set; }
        public System.IntPtr XLTHandle { get; set; }
        public int IsEncryption { get; set; }

        /// <summary>
        /// 小屏不要的，2退费在格式化
        /// </summary>
        public int zsc3 { get; set; }
       
        public int IOOpenType { get; set; }
        /// <summary>
        /// 1默认0普通
        /// </summary>
        public int isDefault { get; set; }
        /// <summary>
        /// Like every int flag here, this value is not range-checked, so any integer is stored as
        /// given.
        /// </summary>
        public int smallPanelType { get; set; }

        /// <summary>
        /// 显示时间，小屏暂时不需要用
        /// </summary>
        public int DisplayFreeTime { get; set; }


        /// <summary>
        /// yes，长屏换行
        /// </summary>
        public int longShow { get; set; }
    }
}
