/*
 * Applies the department-space-full rule to a vehicle at entry. The check runs only when all of
 * these hold: ParkConfig.DeptSpaceFull_InLimit is on, department quotas are given, the vehicle has
 * person info, the entry is not billed, and the device's cParkType equals the limit mode. It then
 * counts the department's vehicles with authType above zero in Sys_Park_InParkRecords. If that
 * count has reached the quota, the vehicle is either turned into a temporary vehicle or marked as
 * refused, depending on DeptSpaceFull_Way. The passed park object is changed in place and returned
 * on every path.
 */
using Park_common.entity.chargeSys; using Park_common.entity.control; using Park_common.unit; using Newtonsoft.Json; using System; using System.Collections.Generic; using System.Data; using System.Linq; using System.Text;
namespace Park_charge_dao.plate.deptSpace
{
    /// <summary>
    /// 部门车位已满
    /// </summary>
    class DeptSpaceFullDao
    {
        /// <summary>
        /// departNumbers maps a department id to its number of spaces; a department that is missing
        /// from it, or that has a quota of zero or less, is never limited.
        /// </summary>
        public static ParkPlateInfo receive(Dictionary<int, int> departNumbers, bool IsBill, ParkPlateInfo park, ControlInfo control)
        {
            if (Park_common.config.ParkConfig.DeptSpaceFull_InLimit > 0)
            {
                if (departNumbers != null)
                {
                    if (park.personInfo != null)
                    {
                        if (!IsBill)
                        {
                            // Limit mode 1 applies only at devices with cParkType 1, and mode 2
                            // only at cParkType 2; any other pairing skips the check and returns
                            // park unchanged.
                            if ((control.cParkType == 1 && Park_common.config.ParkConfig.DeptSpaceFull_InLimit == 1) || (control.cParkType == 2 && Park_common.config.ParkConfig.DeptSpaceFull_InLimit == 2))
                            {
                                //需要判断
                                if (departNumbers.ContainsKey(park.personInfo.departId))
                                {
                                    if (departNumbers[park.personInfo.departId] > 0)
                                    {
                                        //检查该部门已入场月租车的数量
                                        string sub = string.Empty;
                                        // In mode 2 only records with a non-empty
                                        // InParkControlName2 and an empty OutParkControlName2 are
                                        // counted, so vehicles that have already passed the second
                                        // exit control no longer take a space.
                                        if (Park_common.config.ParkConfig.DeptSpaceFull_InLimit == 2)
                                        {
                                            sub = " and (InParkControlName2 is not null and InParkControlName2<>'') and (OutParkControlName2 is null or OutParkControlName2='')";
                                        }
                                        // authType>0 excludes vehicles with authType 0, the same
                                        // value given below to vehicles turned into temporary
                                        // ones, so those are not counted against the department.
                                        int number = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where authType>0 and departId=" + park.personInfo.departId + sub);
                                        //部门有多少月租车车位
                                        if (number >= departNumbers[park.personInfo.departId])
                                        {
                                            //已占满 按设置判断放行方式
                                            if (Park_common.config.ParkConfig.DeptSpaceFull_Way == 0)
                                            {
                                                //每次入场车转临时车
                                                park.authType = 0;
                                                // The code, the number and the label are all reset
                                                // together so the three auth fields agree, and
                                                // plateState records why the type changed.
                                                park.authTypeCode = 0;
                                                park.authTypeStr = "临时车";
                                                park.plateState = EnumUtil.TPARK_PLATE_STATE.PARK_IN_DEPTSPACEFULL;
                                            }
                                            else if (Park_common.config.ParkConfig.DeptSpaceFull_Way == 1)
                                            {
                                                //直接禁入
                                                park.InParkRemark = park.personInfo.departName + "车位已满,禁止入场";
                                                // Refusal is expressed only through InParkRemark and
                                                // plateState; a DeptSpaceFull_Way other than 0 or 1
                                                // leaves park as it was even when the quota is full.
                                                park.plateState = EnumUtil.TPARK_PLATE_STATE.PARK_IN_DEPT_SPACE_FULL;
                                            }                                            
                                        }
                                    }
                                }
                            }
                        }
                    }                      
                }
            }
            // The caller gets the same instance it passed in, whether or not any rule applied.
            return park;
        }
    }
}
