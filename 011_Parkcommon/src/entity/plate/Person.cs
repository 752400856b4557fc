namespace Park_common.entity.plate
{
    /// <summary>
    /// 车主信息
    /// </summary>
    public class Person
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string pName { get; set; }
        /// <summary>
        /// 车主id拼接的串-20210408Add
        /// </summary>
        public string personIdStr { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string pSex { get; set; }
        /// <summary>
        /// 部门ID
        /// </summary>
        public int departId { get; set; }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string departName { get; set; }
        /// <summary>
        /// 车主地址--20210113改名
        /// </summary>
        public string pAddress { get; set; }
        /// <summary>
        /// 区县
        /// </summary>
        public string address1 { get; set; }
        /// <summary>
        /// 县县
        /// </summary>
        public string address2 { get; set; }
        /// <summary>
        /// 小区
        /// </summary>
        public string address3 { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string pPhone { get; set; }
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string IDCardNumber { get; set; }
        /// <summary>
        /// -绑定车位个数--20210311改名
        /// </summary>
        public int pParkSpaceCount { get; set; }
        /// <summary>
        /// 月卡编号
        /// </summary>
        public string pNumber { get; set; }
        /// <summary>
        /// 车主组名
        /// </summary>
        public string groupName { get; set; }
        /// <summary>
        /// 车辆临时对象
        /// </summary>
        public Plate plate { get; set; }
    }
}
