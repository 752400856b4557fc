/*
 * Writes a vehicle's exit payment record into Sys_Park_OutPayRecords and removes it when asked.
 * Save runs SaveThread on a shared task queue and returns at once. SaveThread copies the exit
 * image, fills in a missing charge type from the latest prepayment detail, and adjusts the
 * duration and entry time. It then replaces any record with the same plate and in/out order, and
 * uploads the new row when the net-pay type is 0 or 2. Del uses the same type test to choose
 * between a hard delete with an upload and a soft delete.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.otherPay.pas;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.plate;
using Park_common.unit;
using System;
using System.Linq;
using System.Text;
namespace Park_charge.inout
{
	internal class OutPayRecordDao
	{
		/// <summary>
		/// Every Save call shares this queue, and DisposeQueue disposes it.
		/// </summary>
		private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue
		{
			AutoCancelPreviousTask = false,
			UseSingleThread = false
		};
		public static void Save(ParkPlateInfo plateInfo, ControlInfo control)
		{
			OutPayRecordDao.Save(OutPayRecordDao.asyncTaskQueue, plateInfo, control);
		}
		/// <summary>
		/// Because this is async void, the public Save returns at the await. Callers can't wait for
		/// the write or catch its exceptions, and the int result is never used.
		/// </summary>
		private static async void Save(AsyncTaskQueue taskQueue, ParkPlateInfo plateInfo, ControlInfo control)
		{
			int showTypeId = await taskQueue.Run<int>(delegate()
			{
				OutPayRecordDao.SaveThread(plateInfo, control);
				return 1;
			});
		}
		/// <summary>
		/// Null becomes an empty string, and other values go through ToString with single quotes
		/// doubled. For example, O'Neil becomes O''Neil inside the SQL literals.
		/// </summary>
		private static string SqlText(object value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			return value.ToString().Replace("'", "''");
		}
		private static void SaveThread(ParkPlateInfo plateInfo, ControlInfo control)
		{
			string outParkControlImageName = plateInfo.OutParkControlImageName;
			// The image is copied first, and the URL that comes back, not the original name, is
			// stored as OutParkControlImageName.
			string OutParkControlImageName2 = SysParkPlateDao.SaveImageCopyReturnUrl(plateInfo.OutParkTime, plateInfo.plateNumber, outParkControlImageName, control);
			// A charge type is worked out only for a paid exit (receiveMoney above 0) that has no
			// charge type set.
			if (plateInfo.chargeType <= 0 && plateInfo.receiveMoney > 0m)
			{
				// Takes the latest pay detail for the same plate and entry time. Its prepayType
				// maps 8 to 3, 1 to 1, and 2 through 7 or 9 to 2.
				int num = DBHelper.ExecuteScalar("SELECT top 1 prepayType from Sys_Park_OutParkRecords_PayDetails where InParkTime='" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'  and plateNumber='" + OutPayRecordDao.SqlText(plateInfo.plateNumber) + "' ORDER BY chargeTime desc");
				switch (num)
				{
				case 8:
					plateInfo.chargeType = 3;
					break;
				case 1:
					plateInfo.chargeType = 1;
					break;
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 9:
					plateInfo.chargeType = 2;
					break;
				// For any other prepayType the charge type is 4 when all the money received was
				// free money, for example receive 10 and free 10, and 1 otherwise.
				default:
					if (plateInfo.receiveMoney == plateInfo.freeMoney)
					{
						plateInfo.chargeType = 4;
					}
					else
					{
						plateInfo.chargeType = 1;
					}
					break;
				}
			}
			// Records with inWay 7 are stored with zero minutes and the no-duration text.
			if (plateInfo.inWay == 7)
			{
				plateInfo.parkHourMinutes = 0L;
				plateInfo.parkHourStr = "无停车时长";
			}
			// A missing entry time takes the exit time, so the InParkTime column below is NULL
			// only when both times are missing.
			if (plateInfo.InParkTime == DateTime.MinValue)
			{
				plateInfo.InParkTime = plateInfo.OutParkTime;
			}
			// Removing the earlier row for this plate and in/out order makes a repeated save
			// replace the record rather than duplicate it.
			DBHelper.ExecuteNonQuery("delete from Sys_Park_OutPayRecords  where plateNumber='" + OutPayRecordDao.SqlText(plateInfo.plateNumber) + "' and parkInOutOrder='" + OutPayRecordDao.SqlText(plateInfo.parkInOutOrder) + "'");
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("INSERT INTO Sys_Park_OutPayRecords (inWay, outWay, plateNumber, visitorOrder,");
			stringBuilder.Append("parkInOutOrder, plateColor, plateType, authType, InParkTime, InParkControlName, InParkControlNumber,");
			stringBuilder.Append("InParkUserName, InParkControlImageName, ChargeStandardId, personName, OutParkTime, OutParkControlName,");
			stringBuilder.Append("OutParkControlNumber, OutParkUserName, OutParkControlImageName, receiveMoney, freeMoney, nowPayMoney,");
			stringBuilder.Append("prePayMoney, parkHourStr, parkHourMinutes, balanceMoney, chargeType) VALUES (");
			// The inWay value fills both the inWay and outWay columns.
			stringBuilder.Append(string.Concat(new object[]
			{
				plateInfo.inWay,
				",",
				plateInfo.inWay,
				",'",
				OutPayRecordDao.SqlText(plateInfo.plateNumber),
				"','",
				OutPayRecordDao.SqlText(plateInfo.visitorOrder),
				"',"
			}));
			stringBuilder.Append(string.Concat(new object[]
			{
				"'",
				OutPayRecordDao.SqlText(plateInfo.parkInOutOrder),
				"','",
				OutPayRecordDao.SqlText(plateInfo.plateColor),
				"',",
				plateInfo.plateType,
				",",
				plateInfo.authType,
				","
			}));
			stringBuilder.Append((plateInfo.InParkTime > DateTime.MinValue) ? ("'" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'") : "NULL");
			stringBuilder.Append(",");
			stringBuilder.Append(string.Concat(new object[]
			{
				"'",
				OutPayRecordDao.SqlText(plateInfo.InParkControlName),
				"',",
				plateInfo.InParkControlNumber,
				","
			}));
			stringBuilder.Append(string.Concat(new object[]
			{
				"'",
				OutPayRecordDao.SqlText(plateInfo.InParkUserName),
				"','",
				OutPayRecordDao.SqlText(plateInfo.InParkControlImageName),
				"',",
				plateInfo.ChargeStandardId,
				","
			}));
			stringBuilder.Append("'" + OutPayRecordDao.SqlText(plateInfo.personName) + "',");
			stringBuilder.Append((plateInfo.OutParkTime > DateTime.MinValue) ? ("'" + plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'") : "NULL");
			stringBuilder.Append(",");
			stringBuilder.Append(string.Concat(new object[]
			{
				"'",
				OutPayRecordDao.SqlText(plateInfo.OutParkControlName),
				"',",
				plateInfo.OutParkControlNumber,
				","
			}));
			stringBuilder.Append(string.Concat(new object[]
			{
				"'",
				OutPayRecordDao.SqlText(plateInfo.OutParkUserName),
				"','",
				OutPayRecordDao.SqlText(OutParkControlImageName2),
				"',",
				plateInfo.receiveMoney,
				","
			}));
			stringBuilder.Append(string.Concat(new object[]
			{
				plateInfo.freeMoney,
				",",
				plateInfo.nowPayMoney,
				",",
				plateInfo.prePayMoney,
				",'",
				OutPayRecordDao.SqlText(plateInfo.parkHourStr),
				"',"
			}));
			stringBuilder.Append(string.Concat(new object[]
			{
				plateInfo.parkHourMinutes,
				",",
				plateInfo.balanceMoney,
				",",
				plateInfo.chargeType
			}) ?? "");
			// SCOPE_IDENTITY is appended so the batch returns the inserted row's identity, which
			// is passed to the upload as id.
			stringBuilder.Append(");select SCOPE_IDENTITY()");
			long id = DBHelper.ExecuteNonQuery(stringBuilder.ToString());
			// Uploads happen only for net-pay types 0 and 2, the same test Del uses.
			if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
			{
				Upload_Pas.UploadOutPayData(id);
			}
		}
		public static void Del(string plateNumber, string parkInOutOrder)
		{
			// Types 0 and 2 delete the row and notify the upload side by plate and in/out order.
			// Other types only mark the row del=1.
			if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
			{
				DBHelper.ExecuteNonQuery("delete from Sys_Park_OutPayRecords  where plateNumber='" + OutPayRecordDao.SqlText(plateNumber) + "' and parkInOutOrder='" + OutPayRecordDao.SqlText(parkInOutOrder) + "'");
				Upload_Pas.UploadOutPayData(plateNumber, parkInOutOrder);
				return;
			}
			DBHelper.ExecuteNonQuery("update  Sys_Park_OutPayRecords set del=1  where plateNumber='" + OutPayRecordDao.SqlText(plateNumber) + "' and parkInOutOrder='" + OutPayRecordDao.SqlText(parkInOutOrder) + "'");
		}
		public static void DisposeQueue()
		{
			OutPayRecordDao.asyncTaskQueue.Dispose();
		}
	}
}
