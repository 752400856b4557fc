/*
 * Decides, when a vehicle leaves, whether its plate goes on the blacklist table
 * Sys_Park_BlackPlate, and may also remove a one-use fixed plate. receive checks a series of rules
 * against the plate info and the stored entry and exit records, each rule switched on by
 * configuration. The early rules share a local flag, so once the daily-hours, monthly-days or
 * entry-count rule blacklists the plate, the later rules that check that flag are skipped. The
 * custom rules further down form a chain of which at most one branch runs, whatever the flag
 * holds.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.park;
using Park_common.unit;
using System;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
namespace Park_charge.inout
{
	internal class BlackDao
	{
		/// <summary>
		/// Called with the exiting vehicle's plate info and returns nothing. Its results show only
		/// in the blacklist, plate and person tables and in the run log.
		/// </summary>
		public static void receive(ParkPlateInfo plateInfo)
		{
			// The daily-hours, monthly-days and entry-count rules set this when they blacklist the
			// plate, so later rules guarded by !flag are skipped. The Black2_Hour and Black3 rules
			// never set it.
			bool flag = false;
			// Single quotes are doubled so the plate can sit inside the quoted SQL literals below.
			// A null plate becomes an empty string.
			string plateNumberSql = (plateInfo.plateNumber ?? string.Empty).Replace("'", "''");
			// The rule applies when blackAndFixCar is 0 and the car is a plain temporary one
			// (authType 0, no personInfo), or when blackAndFixCar is 1 and the car isn't VIP. Any
			// other blackAndFixCar value, or a threshold of 0 or less, turns the rule off.
			if (ParkConfig.ParkTemp_InParkHourToBlack > 0 && (!(ParkConfig.ParkTemp_blackAndFixCar != 0 || plateInfo.authType != 0 || plateInfo.personInfo != null) || (ParkConfig.ParkTemp_blackAndFixCar == 1 && !plateInfo.isVIP)))
			{
				if (ParkConfig.ParkTemp_InParkHour24 == 1)
				{
					// Sums the stay minutes of this plate's exits in the last 24 hours and skips
					// records whose blackFlag is set. With a threshold of 600, stored exits of 300
					// and 350 minutes give 650 and blacklist the plate.
					long num = DBHelper.ExecuteLongValue("select SUM(parkHourMinutes) from Sys_Park_OutParkRecords where (blackFlag is null or blackFlag =0) and plateNumber='" + plateNumberSql + "' and OutParkTime >= DATEADD(HOUR,-24,GETDATE())");
					if (num >= ParkConfig.ParkTemp_InParkHourToBlack)
					{
						flag = true;
						// Deleting first lets the new row replace any earlier entry for the plate.
						// The count check then inserts only if no row is left. Every blacklisting
						// below follows the same pattern.
						DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
						if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
						{
							DBHelper.ExecuteNonQuery(string.Concat(new object[]
							{
								"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('",
								plateNumberSql,
								"','超时出场,24小时内累计停车",
								num,
								"分钟','系统自动',GetDate())"
							}));
						}
					}
				}
				else
				{
					// Outside the 24-hour mode only the current stay counts. For example, 620
					// minutes against a threshold of 600 blacklists the plate.
					if (plateInfo.parkHourMinutes >= ParkConfig.ParkTemp_InParkHourToBlack)
					{
						flag = true;
						DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
						if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
						{
							DBHelper.ExecuteNonQuery(string.Concat(new object[]
							{
								"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('",
								plateNumberSql,
								"','超时出场,停车",
								plateInfo.parkHourMinutes,
								"分钟','系统自动',GetDate())"
							}));
						}
					}
				}
			}
			// Uses the same eligibility test as the hours rule, but is checked only when that rule
			// didn't fire.
			if (!flag && ParkConfig.ParkTemp_InParkHourDayToBlack > 0 && (!(ParkConfig.ParkTemp_blackAndFixCar != 0 || plateInfo.authType != 0 || plateInfo.personInfo != null) || (ParkConfig.ParkTemp_blackAndFixCar == 1 && !plateInfo.isVIP)))
			{
				// Each exit in the current calendar month adds the number of days it touched,
				// counted inclusively, and records with blackFlag set are skipped. A stay from
				// 22:00 one day to 08:00 the next counts as 2 days.
				int days = DBHelper.ExecuteScalar("select SUM(datediff(day,InParkTime,OutParkTime)+1) from Sys_Park_OutParkRecords where (blackFlag is null or blackFlag =0) and plateNumber='" + plateNumberSql + "' and datediff(month,OutParkTime,getdate())=0 ");
				if (days >= ParkConfig.ParkTemp_InParkHourDayToBlack)
				{
					flag = true;
					DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
					if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
					{
						DBHelper.ExecuteNonQuery(string.Concat(new object[]
						{
							"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('",
							plateNumberSql,
							"','超时出场,当月停车超过",
							days,
							"天','系统自动',GetDate())"
						}));
					}
				}
			}
			// A second rule set with its own eligibility switch, blackAndFixCar2, read the same
			// way as blackAndFixCar above.
			if (!flag && ParkConfig.ParkTemp_InParkHourToBlack2 == 1 && (!(ParkConfig.ParkTemp_blackAndFixCar2 != 0 || plateInfo.authType != 0 || plateInfo.personInfo != null) || (ParkConfig.ParkTemp_blackAndFixCar2 == 1 && !plateInfo.isVIP)))
			{
				if (!flag && ParkConfig.ParkTemp_InParkHourToBlack2_Count > 0)
				{
					// Midnight today, so both counts below cover only entries since the day began.
					string text = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
					// Entries are the cars still inside plus those already out, both filtered by
					// entry time. The test is strictly greater: with a limit of 3, the fourth
					// entry today blacklists the plate.
					int entries = DBHelper.ExecuteScalar("SELECT count(1) from Sys_Park_InParkRecords where plateNumber='" + plateNumberSql + "' and  InParkTime>='" + text + "'");
					entries += DBHelper.ExecuteScalar("SELECT count(1) from Sys_Park_OutParkRecords where plateNumber='" + plateNumberSql + "' and  InParkTime>='" + text + "'");
					if (entries > ParkConfig.ParkTemp_InParkHourToBlack2_Count)
					{
						flag = true;
						DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
						if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
						{
							DBHelper.ExecuteNonQuery(string.Concat(new object[]
							{
								"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('",
								plateNumberSql,
								"','驶入的次数超过",
								ParkConfig.ParkTemp_InParkHourToBlack2_Count,
								"次,达到：",
								entries,
								"次','系统自动',GetDate())"
							}));
						}
					}
				}
				// The stay must be strictly more than Hour*60 minutes. With 2 hours, 121 minutes
				// fires and 120 doesn't.
				if (!flag && ParkConfig.ParkTemp_InParkHourToBlack2_Hour > 0 && plateInfo.parkHourMinutes > ParkConfig.ParkTemp_InParkHourToBlack2_Hour * 60)
				{
					DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
					if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
					{
						DBHelper.ExecuteNonQuery(string.Concat(new object[]
						{
							"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('",
							plateNumberSql,
							"','停车时长超过",
							ParkConfig.ParkTemp_InParkHourToBlack2_Hour,
							"小时,达到：",
							plateInfo.parkHourMinutes,
							"分钟','系统自动',GetDate())"
						}));
					}
				}
			}
			// Only plain temporary non-VIP cars qualify, and this set ignores both blackAndFixCar
			// settings.
			if (!flag && ParkConfig.ParkTemp_InParkHourToBlack3 == 1 && plateInfo.authType == 0 && plateInfo.personInfo == null && !plateInfo.isVIP)
			{
				if (!flag && ParkConfig.ParkTemp_InParkHourToBlack3_Hour > 0 && plateInfo.parkHourMinutes > ParkConfig.ParkTemp_InParkHourToBlack3_Hour * 60)
				{
					DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
					if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
					{
						// This entry is time-bounded. It runs from now until now plus Black3_Day
						// days.
						string beginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						DateTime dateTime = DateTime.Now;
						dateTime = dateTime.AddDays(ParkConfig.ParkTemp_InParkHourToBlack3_Day);
						string endTime = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
						DBHelper.ExecuteNonQuery(string.Concat(new object[]
						{
							"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime,beginTime,endTime) values('",
							plateNumberSql,
							"','停车时长超过",
							ParkConfig.ParkTemp_InParkHourToBlack3_Hour,
							"小时,达到：",
							plateInfo.parkHourMinutes,
							"分钟','系统自动',GetDate(),'",
							beginTime,
							"','",
							endTime,
							"')"
						}));
					}
				}
				// Runs even if the hours check above has just blacklisted the plate. If both fire,
				// this one's delete replaces that row with a 60-day entry.
				if (ParkConfig.ParkTemp_InParkHourToBlack3_Count > 0 && ParkConfig.ParkTemp_InParkHourToBlack3_Hour > 0)
				{
					DateTime dateTime = DateTime.Now;
					dateTime = dateTime.AddDays(-30.0);
					string since = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
					// Counts temporary (authType 0) exits in the last 30 days that lasted at least
					// Hour*60 minutes. With Hour 3, stays of 180 minutes or more count, and a
					// Count of 2 blacklists on the second one.
					int longStays = DBHelper.ExecuteScalar(string.Concat(new object[]
					{
						"select count(1) from Sys_Park_OutParkRecords where plateNumber='",
						plateNumberSql,
						"' and parkHourMinutes>=",
						ParkConfig.ParkTemp_InParkHourToBlack3_Hour * 60
					}) + " and OutParkTime>='" + since + "' and authType=0");
					if (longStays >= ParkConfig.ParkTemp_InParkHourToBlack3_Count)
					{
						DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
						if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
						{
							string beginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
							string endTime = DateTime.Now.AddDays(60.0).ToString("yyyy-MM-dd HH:mm:ss");
							DBHelper.ExecuteNonQuery(string.Concat(new object[]
							{
								"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime,beginTime,endTime) values('",
								plateNumberSql,
								"','30天内出现超时停车,次数达到：",
								longStays,
								"次','系统自动',GetDate(),'",
								beginTime,
								"','",
								endTime,
								"')"
							}));
						}
					}
				}
			}
			// Only the first matching branch of this chain runs, whatever the flag holds.
			if (ParkConfig.ParkServer_DingZhi_JiaZhangChe_Open == 1 && plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.JiaZhangChe && plateInfo.personInfo != null && plateInfo.personInfo.plate != null)
			{
				// Reads the plate's thirdCount, adds one for this exit and stores it back before
				// comparing. A stored 2 becomes 3 and meets a Time3 of 3.
				int thirdCount = DBHelper.ExecuteScalar("select thirdCount from Sys_Park_Plate where id=" + plateInfo.personInfo.plate.id);
				thirdCount++;
				DBHelper.ExecuteNonQuery("update Sys_Park_Plate set thirdCount=" + thirdCount + " where id=" + plateInfo.personInfo.plate.id);
				if (thirdCount >= ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time3)
				{
					DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
					if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
					{
						DBHelper.ExecuteNonQuery(string.Concat(new object[]
						{
							"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('",
							plateNumberSql,
							"','超过30分钟的次数达到",
							thirdCount,
							"次','系统自动',GetDate())"
						}));
					}
				}
			}
			else if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && !plateInfo.isVIP)
			{
				// parkHoursOver equal to 1 marks this exit as overtime. With MaxCount at 1 or
				// less, this flag alone decides.
				bool overTime = plateInfo.parkHoursOver == 1;
				if (ParkConfig.ParkServer_DingZhi_parkHour_MaxCount > 1)
				{
					// Adds the stored overtime exits, over all time, to this one. With MaxCount 3,
					// two stored exits plus an overtime exit now give 3 and blacklist the plate.
					// Stored records alone that reach MaxCount also blacklist it, even if this
					// exit wasn't overtime.
					int overCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords where  parkHoursOver=1 and  plateNumber='" + plateNumberSql + "'");
					if (overCount + (overTime ? 1 : 0) >= ParkConfig.ParkServer_DingZhi_parkHour_MaxCount)
					{
						overTime = true;
					}
				}
				if (overTime)
				{
					DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
					if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
					{
						DBHelper.ExecuteNonQuery(string.Concat(new object[]
						{
							"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('",
							plateNumberSql,
							"','停放超时,当天累计超时停车",
							plateInfo.parkHoursOverMinutes,
							"分钟','系统自动',GetDate())"
						}));
					}
				}
			}
			else if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && !plateInfo.isVIP && plateInfo.personInfo != null && plateInfo.personInfo.plate != null && plateInfo.authTypeCode == 5)
			{
				// For authTypeCode 5, the person's accumulated plate minutes, as already held in
				// personInfo, are compared against maxValue.
				if (plateInfo.personInfo.plate.parkHourMinutes >= ParkConfig.ParkServer_DingZhi_parkAddHour_maxValue)
				{
					DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
					if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
					{
						DBHelper.ExecuteNonQuery(string.Concat(new object[]
						{
							"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('",
							plateNumberSql,
							"','超时出场,累计停车",
							plateInfo.personInfo.plate.parkHourMinutes,
							"分钟','系统自动',GetDate())"
						}));
					}
					RunLog.Save(plateInfo.plateNumber + "|累计停放时长超时,加入黑名单|目前时长=" + plateInfo.personInfo.plate.parkHourMinutes + "分钟");
					// Both outcomes write the accumulated minutes back to every Sys_Park_Plate row
					// of the person.
					DBHelper.ExecuteNonQuery("update Sys_Park_Plate set parkHourMinutes=" + plateInfo.personInfo.plate.parkHourMinutes + " where personId=" + plateInfo.personInfo.id);
				}
				else
				{
					RunLog.Save(plateInfo.plateNumber + "|累计停放时长=" + plateInfo.personInfo.plate.parkHourMinutes + "分钟");
					DBHelper.ExecuteNonQuery("update Sys_Park_Plate set parkHourMinutes=" + plateInfo.personInfo.plate.parkHourMinutes + " where personId=" + plateInfo.personInfo.id);
				}
			}
			else if (ParkConfig.ParkServer_DingZhi_JieKou56_Open == 1)
			{
				if (plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.Staff && plateInfo.personInfo != null && !plateInfo.isVIP)
				{
					DateTime dateTime = DateTime.Now;
					DateTime windowStart = dateTime.AddMonths(-1 * ParkConfig.ParkServer_DingZhi_JieKou56_fixMonth);
					// Counts staff overtime exits (authType 1 to 19999) within the last fixMonth
					// months. overCount > 0 keeps a fixCount of 0 from firing when there are no
					// records.
					int overCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords where  plateNumber='" + plateNumberSql + "' and parkHoursOver=1 and authType>0 and authType<20000 and OutParkTime >='" + windowStart.ToString("yyyy-MM-dd HH:mm:ss") + "'");
					if (overCount > 0 && overCount >= ParkConfig.ParkServer_DingZhi_JieKou56_fixCount)
					{
						DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
						if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
						{
							DBHelper.ExecuteNonQuery(string.Concat(new object[]
							{
								"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('",
								plateNumberSql,
								"','过夜次数超时,累计次数",
								overCount,
								"次','系统自动',GetDate())"
							}));
						}
						RunLog.Save(plateInfo.plateNumber + "|累计过夜次数超时,加入黑名单|目前过夜次数=" + overCount);
						// Writes the overtime count, not a number of minutes, into the
						// parkHourMinutes column of the person's plates.
						DBHelper.ExecuteNonQuery("update Sys_Park_Plate set parkHourMinutes=" + overCount + " where personId=" + plateInfo.personInfo.id);
					}
				}
				else if (plateInfo.authType == 0 && !plateInfo.isVIP)
				{
					DateTime dateTime = DateTime.Now;
					// Temporary non-VIP cars use a window of tempDay days and the tempCount limit.
					// As above, overCount > 0 stops a limit of 0 from firing.
					DateTime windowStart = dateTime.AddDays(-1 * ParkConfig.ParkServer_DingZhi_JieKou56_tempDay);
					int overCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords where parkHoursOver=1  and plateNumber='" + plateNumberSql + "' and authType=0  and OutParkTime >='" + windowStart.ToString("yyyy-MM-dd HH:mm:ss") + "'");
					if (overCount > 0 && overCount >= ParkConfig.ParkServer_DingZhi_JieKou56_tempCount)
					{
						DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
						if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") <= 0)
						{
							DBHelper.ExecuteNonQuery(string.Concat(new object[]
							{
								"insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('",
								plateNumberSql,
								"','停车超时",
								overCount,
								"次','系统自动',GetDate())"
							}));
						}
						RunLog.Save(plateInfo.plateNumber + "|停车超时,加入黑名单|目前超时次数=" + overCount);
					}
				}
			}
			// Runs after all the blacklist rules, whatever they decided.
			if (ParkConfig.FixLimitByHourOpen == 1 && plateInfo.personInfo != null && plateInfo.personInfo.plate != null)
			{
				// Applies only when Car1 is enabled and its configured authType, above 0, equals
				// this car's authType.
				if (ParkConfig.FixLimitByHourCar1 == 1 && ParkConfig.FixLimitByHourCar1AuthType > 0 && ParkConfig.FixLimitByHourCar1AuthType == plateInfo.authType)
				{
					// Removes every plate row with this number, then deletes the person only if
					// they have no plates left. A person with another plate keeps their record.
					DBHelper.ExecuteNonQuery("delete from  Sys_Park_Plate  where plateNumber='" + plateNumberSql + "'");
					if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId=" + plateInfo.personInfo.id) <= 0)
					{
						DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + plateInfo.personInfo.id);
					}
					RunLog.Save(plateInfo.plateNumber + "|车类B进出一次后删除掉");
				}
			}
		}
	}
}
