/*
 * Loads a plate's extra vehicle parameters from Sys_Park_Plate_Parameter, matched by plate number,
 * into a ParameterInfo, or returns null. Only the first matching row is read.
 */
using Park_charge.otherPay.pas;
using Park_common.entity.plate;
using Park_common.unit;
using System;
using System.Data;
using System.Linq;
namespace Park_charge.inout
{
	internal class ParameterInfoDao
	{
		public static ParameterInfo GetParameterInfo(long plateId, string plateNumber)
		{
			DataTable dataTable = null;
			try
			{
				// Quotes in the plate number are doubled, and a null plate matches on an empty
				// string.
				dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_Plate_Parameter where plateNumber='" + (plateNumber ?? string.Empty).Replace("'", "''") + "'");
			}
			catch (Exception)
			{
			}
			if (dataTable != null && dataTable.Rows.Count > 0)
			{
				ParameterInfo parameterInfo = new ParameterInfo();
				parameterInfo.plateNumber = plateNumber;
				// plateId comes from the caller, not from the table.
				parameterInfo.plateId = plateId;
				int num;
				// A value that doesn't parse leaves 0. This includes a NULL column, which ToString
				// turns into an empty string.
				int.TryParse(dataTable.Rows[0]["dataType"].ToString(), out num);
				parameterInfo.dataType = num;
				decimal yunShuLiang;
				decimal.TryParse(dataTable.Rows[0]["yunShuLiang"].ToString(), out yunShuLiang);
				parameterInfo.yunShuLiang = yunShuLiang;
				// These four columns are copied only when non-empty, so ParameterInfo keeps its
				// own starting value for them. The other text columns are copied directly, and a
				// NULL becomes an empty string.
				if (!string.IsNullOrEmpty(dataTable.Rows[0]["paiFangDuan"].ToString()))
				{
					parameterInfo.paiFangDuan = dataTable.Rows[0]["paiFangDuan"].ToString();
				}
				if (!string.IsNullOrEmpty(dataTable.Rows[0]["fuelType"].ToString()))
				{
					parameterInfo.fuelType = dataTable.Rows[0]["fuelType"].ToString();
				}
				parameterInfo.greenNum = dataTable.Rows[0]["greenNum"].ToString();
				parameterInfo.huowuName = dataTable.Rows[0]["huowuName"].ToString();
				parameterInfo.huowuNum = dataTable.Rows[0]["huowuNum"].ToString();
				parameterInfo.engineNum = dataTable.Rows[0]["engineNum"].ToString();
				parameterInfo.driverNum = dataTable.Rows[0]["driverNum"].ToString();
				parameterInfo.carVinNum = dataTable.Rows[0]["carVinNum"].ToString();
				if (!string.IsNullOrEmpty(dataTable.Rows[0]["registeredTime"].ToString()))
				{
					parameterInfo.registeredTime = dataTable.Rows[0]["registeredTime"].ToString();
				}
				if (!string.IsNullOrEmpty(dataTable.Rows[0]["issueDate"].ToString()))
				{
					parameterInfo.issueDate = dataTable.Rows[0]["issueDate"].ToString();
				}
				parameterInfo.goodsName = dataTable.Rows[0]["goodsName"].ToString();
				parameterInfo.vehicleModel = dataTable.Rows[0]["vehicleModel"].ToString();
				parameterInfo.ownerName = dataTable.Rows[0]["ownerName"].ToString();
				parameterInfo.useCharacter = dataTable.Rows[0]["useCharacter"].ToString();
				parameterInfo.userAddress = dataTable.Rows[0]["userAddress"].ToString();
				parameterInfo.plateColor = dataTable.Rows[0]["plateColor"].ToString();
				parameterInfo.driverCardImage = dataTable.Rows[0]["driverCardImage"].ToString();
				parameterInfo.driverCardImage2 = dataTable.Rows[0]["driverCardImage2"].ToString();
				parameterInfo.engineImgUrl = dataTable.Rows[0]["engineImgUrl"].ToString();
				parameterInfo.plateType = dataTable.Rows[0]["plateType"].ToString();
				return parameterInfo;
			}
			return null;
		}
	}
}
