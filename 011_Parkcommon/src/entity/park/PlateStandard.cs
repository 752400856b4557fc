/*
 * Named plate price entry with money, remark and unit; Json.NET skips id both ways.
 */
using Newtonsoft.Json;

namespace Park_common.entity.park
{
    public class PlateStandard
    {
        [JsonIgnore]
        public int id { get; set; }
        public string pName { get; set; }
        public decimal pMoney { get; set; }
        public string pRemark { get; set; }
        public string unit { get; set; }
    }
}
