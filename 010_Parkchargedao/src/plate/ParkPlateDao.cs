using Park_bill;
using Park_common.entity.chargeSys;
using Park_common.entity.control;

namespace Park_charge_dao.plate
{
    public partial class ParkPlateDao
    {

        /// <summary>
        /// Each overload calls the seven-argument GetPlateInfo and fills the arguments it omits
        /// with fixed values: false for IsBill, 0 for the fifth argument, true for IsfreeTime and
        /// 0M for StopTimeMoney.
        /// </summary>
        public static ParkPlateInfo GetPlateInfo(ControlInfo control, PlateInfo plateInfo, string userName)
        {
            return GetPlateInfo(control, plateInfo, userName, false, 0, true, 0M);
        }

        /// <summary>
        /// Keeps those fixed values but passes the caller's StopTimeMoney as the last argument.
        /// </summary>
        public static ParkPlateInfo GetPlateInfo(ControlInfo control, PlateInfo plateInfo, string userName, decimal StopTimeMoney)
        {
            return GetPlateInfo(control, plateInfo, userName, false, 0, true, StopTimeMoney);
        }

        /// <summary>
        /// Passes IsBill through, while StopTimeMoney stays 0M and IsfreeTime stays true.
        /// </summary>
        public static ParkPlateInfo GetPlateInfo(ControlInfo control, PlateInfo plateInfo, string userName, bool IsBill)
        {
            return GetPlateInfo(control, plateInfo, userName, IsBill, 0, true, 0M);
        }

        /// <summary>
        /// Passes both IsBill and IsfreeTime through, so a caller can set IsfreeTime to false; the
        /// fifth argument is still 0.
        /// </summary>
        public static ParkPlateInfo GetPlateInfo(ControlInfo control, PlateInfo plateInfo, string userName, bool IsBill, bool IsfreeTime)
        {
            return GetPlateInfo(control, plateInfo, userName, IsBill, 0, IsfreeTime, 0M);
        }
    }
}
