namespace Park_charge.unit.city
{
    /// <summary>
    /// One entry of the CodeInfo array in CityInfo.json; Hp is the plate prefix matched against the
    /// plate text.
    /// </summary>
    class CityInfo
    {
        /// <summary>
        /// 城市号
        /// </summary>
        public string Hp { get; set; }
        /// <summary>
        /// 市
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 省
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 城市编号
        /// </summary>
        public string Pcode { get; set; }
        /// <summary>
        /// 城市区域代码
        /// </summary>
        public string AreaCode { get; set; }
    }
}
