/*
 * Flat row for a parking space bound to a person. It holds the owner, the parking area, the space
 * name, how many vehicles share the space, a validity window and the house.
 */
namespace Park_common.entity.plate
{
    public class AreaSpaceInfo
    {
        public string personName;
        public long personId;
        public string cParkAreaName;
        public int cParkAreaId;
        /// <summary>
        /// 车位名称
        /// </summary>
        public string spaceName;
        /// <summary>
        /// 一个车位绑定车辆数量
        /// </summary>
        public int spaceCount;
        /// <summary>
        /// The window bounds are strings, so they must be parsed before they can be compared as
        /// dates.
        /// </summary>
        public string beginTime;
        public string endTime;
        /// <summary>
        /// 哪个房间
        /// </summary>
        public string houseName;
    }
}
