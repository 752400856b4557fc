namespace Park_common.entity.park
{
    /// <summary>
    /// 车辆授权类型-20210301Add
    /// </summary>
    public class AuthType
    {
        /// <summary>
        /// ID主键
        /// </summary>
        public int id;
        /// <summary>
        ///  显示的类型名
        /// </summary>
        public string cName;
        /// <summary>
        /// 显示的类型名备注
        /// </summary>
        public string cRemark;
        /// <summary>
        /// 授权类型，应该按照4位存储 1-指定月租车，2-固定车，大月卡车，3-临时车，4-长租车，5-绿色通道车，6-免费车 
        /// </summary>
        public int cCodeType;
    }
}
