using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Page;
using Park_common;
using Park_common.config;
using Park_common.dao;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_manage_dao.plate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Park_manage.plates
{
	public partial class Form_PlateList : XtraForm
	{
		/// <summary>
		/// Source view for the grid queries. The area-number filter refers to q.personId, so this
		/// value must carry the alias q.
		/// </summary>
		private static string table = "V_Park_PlateList_Query q";

		/// <summary>
		/// Doubles single quotes so user text stays inside a T-SQL string literal, e.g. O'Brien
		/// becomes O''Brien. Null passes through as null. The % and _ characters are left alone, so
		/// typed ones still act as LIKE wildcards.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Builds one WHERE fragment from the filter controls, then runs a count query and a single
		/// page query against the same fragment. Any exception leaves the result null, and the grid
		/// is then bound to null, which empties it.
		/// </summary>
		private void InitTable()
		{
			DataTable exportDt = null;
			string whereSql = "";
			StringBuilder sb = new StringBuilder();
			if (!string.IsNullOrEmpty(textBox_pName.Text.Trim()))
			{
				whereSql = whereSql + " and pName like '%" + EscapeSql(textBox_pName.Text.Trim()) + "%'";
			}
			if (!string.IsNullOrEmpty(textBox_plateNumber.Text.Trim()))
			{
				whereSql = whereSql + " and plateNumber like '%" + EscapeSql(textBox_plateNumber.Text.Trim()) + "%'";
			}
			if (!string.IsNullOrEmpty(textBox_cardNumber.Text.Trim()))
			{
				// In this mode the card-number box searches address1 instead of cardNumber. The
				// export labels that column differently for the same reason.
				if (ParkConfig.Dingzhi04_JiDaOpen == 1)
				{
					whereSql = whereSql + " and address1 like '%" + EscapeSql(textBox_cardNumber.Text.Trim()) + "%'";
				}
				else
				{
					whereSql = whereSql + " and cardNumber like '%" + EscapeSql(textBox_cardNumber.Text.Trim()) + "%'";
				}
			}
			if (comboBoxAuthGroups.SelectedValue != null)
			{
				int authGroupsId = 0;
				// An unparsable or zero selection leaves the id at 0, which the next check treats
				// as "no group filter".
				int.TryParse(comboBoxAuthGroups.SelectedValue.ToString(), out authGroupsId);
				if (authGroupsId > 0)
				{
					whereSql = whereSql + " and personId in (select personId from Sys_Park_PersonAndAuthGroup where authGroupId=" + authGroupsId + ")";
				}
			}
			if (!string.IsNullOrEmpty(textBox_address.Text.Trim()))
			{
				whereSql = whereSql + " and pAddress like '%" + EscapeSql(textBox_address.Text.Trim()) + "%'";
			}
			if (!string.IsNullOrEmpty(textBox_plateParkingSpaceName.Text.Trim()))
			{
				whereSql = whereSql + " and plateParkingSpaceName like '%" + EscapeSql(textBox_plateParkingSpaceName.Text.Trim()) + "%'";
			}
			// Index 0 is the "all" entry. A non-numeric SelectedValue parses to 0 and filters on
			// authType=0.
			if (comboBox_authType.SelectedIndex > 0)
			{
				int authType = 0;
				int.TryParse(comboBox_authType.SelectedValue.ToString(), out authType);
				whereSql = whereSql + " and authType=" + authType;
			}
			if (ParkConfig.Dingzhi03_Open == 1 && ParkConfig.Dingzhi03_userName.Equals(Form_Main.user.userName))
			{
				whereSql = whereSql + " and authTypeStr='酒店车辆' ";
			}
			if (comboBox_plateType.SelectedIndex > 0)
			{
				int plateType = 0;
				int.TryParse(comboBox_plateType.SelectedValue.ToString(), out plateType);
				whereSql = whereSql + " and plateType=" + plateType;
			}
			if (!string.IsNullOrEmpty(DeptKey))
			{
				whereSql = whereSql + " and departId in (" + DeptKey + ")";
			}
			// A Tag of null, empty or "0" means no department is chosen. The Tag is appended
			// unquoted, so it must be numeric.
			if (textBox_deptId.Tag != null && !string.IsNullOrEmpty(textBox_deptId.Tag.ToString()) && !"0".Equals(textBox_deptId.Tag.ToString()))
			{
				whereSql = whereSql + " and departId =" + textBox_deptId.Tag;
			}
			if (checkBox_Person1Cars.Checked)
			{
				// Keeps only persons that own more than one row in V_Park_PlateList.
				whereSql += " and personId in (select personId from V_Park_PlateList GROUP BY personId HAVING count(1)>1)";
			}
			if (ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Open == 1 && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName) && ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName.Equals(Form_Main.user.userName))
			{
				whereSql = whereSql + " and createName='" + EscapeSql(Form_Main.user.userName) + "'";
			}
			// Both settings are read per user, keyed by the user id under group 51000. The cap
			// only applies when the flag is exactly "1" and the count parses to more than 0. An
			// unparsable count becomes 0, which turns the cap off.
			string limitCarCountOpen = CommonDao.getCommonValue("limitCarCountOpen", 51000, Form_Main.user.id.ToString());
			string limitCarCount = CommonDao.getCommonValue("limitCarCount", 51000, Form_Main.user.id.ToString());
			int.TryParse(limitCarCount, out int dingzhiLimitCarCount);
			// If both per-user limits are active, the createName clause is added twice. The result
			// is the same.
			if ("1".Equals(limitCarCountOpen) && dingzhiLimitCarCount > 0)
			{
				whereSql = whereSql + " and createName='" + EscapeSql(Form_Main.user.userName) + "'";
			}
			if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user != null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName))
			{
				whereSql = whereSql + " and departName='" + ParkConfig.Dingzhi01_deptName + "'";
			}
			if (comboBox_plateState.SelectedIndex > 0)
			{
				// 1 = currently valid; 2 = valid and ending within 7 days; 3 = valid and ending
				// within 30 days; 4 = not started or already ended; 5 = authType <= 0; 6 =
				// plateState 1.
				switch (comboBox_plateState.SelectedIndex)
				{
				case 1:
					whereSql += " and (GetDate() between beginTime and endTime) ";
					break;
				case 2:
					// datediff(day) counts calendar-day boundaries. An endTime later today gives 0
					// and one tomorrow gives 1, so both fall inside the 7-day window.
					whereSql += " and ((GetDate() between beginTime and endTime) and datediff(day,GETDATE(),endTime)<=7)";
					break;
				case 3:
					whereSql += " and ((GetDate() between beginTime and endTime) and datediff(day,GETDATE(),endTime)<=30)";
					break;
				case 4:
					whereSql += " and (GetDate() < beginTime or GetDate()>= endTime) ";
					break;
				case 5:
					whereSql += " and authType <=0 ";
					break;
				case 6:
					whereSql += " and plateState =1 ";
					break;
				}
			}
			if (checkBox_AreaNum.Checked)
			{
				whereSql += " and EXISTS (SELECT 1 FROM Sys_Park_Person_AreaNum sppan WHERE sppan.personId = q.personId)";
			}
			try
			{
				// "where 1=1" lets every fragment start with " and".
				sb.Append("select count(1) from " + table + " where 1=1 ");
				sb.Append(whereSql);
				TablePage.TotalCount = DBHelper.ExecuteScalar(sb.ToString());
				// Only the reported total is capped, so the pager never offers more pages than the
				// account's plate cap allows. The page query itself is not limited.
				if (ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Open == 1 && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName) && ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName.Equals(Form_Main.user.userName) && TablePage.TotalCount > ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Count)
				{
					TablePage.TotalCount = ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Count;
				}
				sb.Clear();
				// The count query and the page query must use the same whereSql, otherwise the
				// page count and the rows shown disagree.
				sb.Append("select * from(select *,row_number() OVER(order by plateId desc) as rn from " + table + "  where 1=1 ");
				sb.Append(whereSql);
				// CurrentPage is 1-based. With PageSize 20 and CurrentPage 3 this selects rn 41 to
				// 60. plateId desc orders both the numbering and the output.
				sb.Append(" ) a where 1=1  and rn between " + (TablePage.PageSize * (TablePage.CurrentPage - 1) + 1) + "  and " + TablePage.PageSize * TablePage.CurrentPage + "  order by plateId desc");
				exportDt = DBHelper.ExecuteDataTable(sb.ToString());
			}
			catch (Exception)
			{
			}
			gridControl1.DataSource = exportDt;
		}

		/// <summary>
		/// Returns every matching row with no paging, for export; the column aliases become the
		/// sheet headers. It skips the department, multi-car and area-number filters that InitTable
		/// applies. Failures return null.
		/// </summary>
		private DataTable GetExcelTable()
		{
			DataTable excelDt = null;
			string whereSql = "";
			StringBuilder sb = new StringBuilder();
			if (!string.IsNullOrEmpty(textBox_pName.Text.Trim()))
			{
				whereSql = whereSql + " and pName like '%" + EscapeSql(textBox_pName.Text.Trim()) + "%'";
			}
			if (!string.IsNullOrEmpty(textBox_plateNumber.Text.Trim()))
			{
				whereSql = whereSql + " and plateNumber like '%" + EscapeSql(textBox_plateNumber.Text.Trim()) + "%'";
			}
			if (!string.IsNullOrEmpty(textBox_address.Text.Trim()))
			{
				whereSql = whereSql + " and pAddress like '%" + EscapeSql(textBox_address.Text.Trim()) + "%'";
			}
			if (!string.IsNullOrEmpty(textBox_plateParkingSpaceName.Text.Trim()))
			{
				whereSql = whereSql + " and plateParkingSpaceName like '%" + EscapeSql(textBox_plateParkingSpaceName.Text.Trim()) + "%'";
			}
			if (!string.IsNullOrEmpty(textBox_cardNumber.Text.Trim()))
			{
				if (ParkConfig.Dingzhi04_JiDaOpen == 1)
				{
					whereSql = whereSql + " and address1 like '%" + EscapeSql(textBox_cardNumber.Text.Trim()) + "%'";
				}
				else
				{
					whereSql = whereSql + " and cardNumber like '%" + EscapeSql(textBox_cardNumber.Text.Trim()) + "%'";
				}
			}
			if (comboBoxAuthGroups.SelectedValue != null)
			{
				int authGroupsId = 0;
				int.TryParse(comboBoxAuthGroups.SelectedValue.ToString(), out authGroupsId);
				if (authGroupsId > 0)
				{
					whereSql = whereSql + " and personId in (select personId from Sys_Park_PersonAndAuthGroup where authGroupId=" + authGroupsId + ")";
				}
			}
			if (ParkConfig.Dingzhi03_Open == 1 && ParkConfig.Dingzhi03_userName.Equals(Form_Main.user.userName))
			{
				whereSql = whereSql + " and authTypeStr='酒店车辆' ";
			}
			if (comboBox_authType.SelectedIndex > 0)
			{
				int authType = 0;
				int.TryParse(comboBox_authType.SelectedValue.ToString(), out authType);
				whereSql = whereSql + " and authType=" + authType;
			}
			if (comboBox_plateType.SelectedIndex > 0)
			{
				int plateType = 0;
				int.TryParse(comboBox_plateType.SelectedValue.ToString(), out plateType);
				whereSql = whereSql + " and plateType=" + plateType;
			}
			// Index 5 (authType <= 0) is not handled here. The base query below already requires
			// authType > 0, so that state could never match.
			if (comboBox_plateState.SelectedIndex > 0)
			{
				switch (comboBox_plateState.SelectedIndex)
				{
				case 1:
					whereSql += " and (GetDate() between beginTime and endTime) ";
					break;
				case 2:
					whereSql += " and ((GetDate() between beginTime and endTime) and datediff(day,GETDATE(),endTime)<=7)";
					break;
				case 3:
					whereSql += " and ((GetDate() between beginTime and endTime) and datediff(day,GETDATE(),endTime)<=30)";
					break;
				case 4:
					whereSql += " and (GetDate() < beginTime or GetDate()>= endTime) ";
					break;
				case 6:
					whereSql += " and plateState =1 ";
					break;
				}
			}
			if (ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Open == 1 && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName) && ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName.Equals(Form_Main.user.userName))
			{
				whereSql = whereSql + " and createName='" + EscapeSql(Form_Main.user.userName) + "'";
			}
			string limitCarCountOpen = CommonDao.getCommonValue("limitCarCountOpen", 51000, Form_Main.user.id.ToString());
			string limitCarCount = CommonDao.getCommonValue("limitCarCount", 51000, Form_Main.user.id.ToString());
			int.TryParse(limitCarCount, out int dingzhiLimitCarCount);
			if ("1".Equals(limitCarCountOpen) && dingzhiLimitCarCount > 0)
			{
				whereSql = whereSql + " and createName='" + EscapeSql(Form_Main.user.userName) + "'";
			}
			if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user != null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName))
			{
				whereSql = whereSql + " and departName='" + ParkConfig.Dingzhi01_deptName + "'";
			}
			try
			{
				// The two queries differ only in the headers given to address1 to address3.
				if (ParkConfig.Dingzhi04_JiDaOpen == 1)
				{
					sb.Clear();
					sb.Append("select departName as '所属部门',pName as '姓名',plateNumber as '车牌',authTypeStr as '车牌类型',plateTypeStr as '车辆型号', ");
					sb.Append(" pParkSpaceCount as '车位数量',beginTime as '起效时间',endTime as '到期时间',balance as '储值余额',groupName as '权限组',");
					sb.Append(" pChargeStr as '收费标准',plateStandardStr as '月租标准',pSex as '性别',pPhone as '手机号码',pAddress as '居住地址',plateParkingSpaceName as '车位名称',cardNumber as '卡号',IDCardNumber as '身份证号',freeTime as '免费时长',address1 as '工号',address2 as '科室',address3 as '保留项',pRemark as '车辆备注',pNumber as '人员编号' ");
					// Only rows that have both times set and positive authType and plateType are
					// exported.
					sb.Append(" from V_Park_PlateList  where 1=1 and beginTime is not null and endTime is not null and authType>0 and plateType>0 ");
					sb.Append(whereSql);
					excelDt = DBHelper.ExecuteDataTable(sb.ToString());
				}
				else
				{
					sb.Clear();
					sb.Append("select departName as '所属部门',pName as '姓名',plateNumber as '车牌',authTypeStr as '车牌类型',plateTypeStr as '车辆型号', ");
					sb.Append(" pParkSpaceCount as '车位数量',beginTime as '起效时间',endTime as '到期时间',balance as '储值余额',groupName as '权限组',");
					sb.Append(" pChargeStr as '收费标准',plateStandardStr as '月租标准',pSex as '性别',pPhone as '手机号码',pAddress as '居住地址',plateParkingSpaceName as '车位名称',cardNumber as '卡号',IDCardNumber as '身份证号',freeTime as '免费时长',address1 as '楼号',address2 as '单元号',address3 as '户号',pRemark as '车辆备注',pNumber as '人员编号' ");
					sb.Append(" from V_Park_PlateList  where 1=1 and beginTime is not null and endTime is not null and authType>0 and plateType>0 ");
					sb.Append(whereSql);
					excelDt = DBHelper.ExecuteDataTable(sb.ToString());
				}
			}
			catch (Exception)
			{
			}
			return excelDt;
		}

		/// <summary>
		/// Export with one row per person. It applies neither the card-number filter nor the
		/// auth-group filter. Failures return null.
		/// </summary>
		private DataTable GetExcelTableBy1Person()
		{
			DataTable excelDt = null;
			string whereSql = "";
			StringBuilder sb = new StringBuilder();
			if (!string.IsNullOrEmpty(textBox_pName.Text.Trim()))
			{
				whereSql = whereSql + " and pName like '%" + EscapeSql(textBox_pName.Text.Trim()) + "%'";
			}
			if (!string.IsNullOrEmpty(textBox_plateNumber.Text.Trim()))
			{
				whereSql = whereSql + " and plateNumber like '%" + EscapeSql(textBox_plateNumber.Text.Trim()) + "%'";
			}
			if (!string.IsNullOrEmpty(textBox_address.Text.Trim()))
			{
				whereSql = whereSql + " and pAddress like '%" + EscapeSql(textBox_address.Text.Trim()) + "%'";
			}
			if (!string.IsNullOrEmpty(textBox_plateParkingSpaceName.Text.Trim()))
			{
				whereSql = whereSql + " and plateParkingSpaceName like '%" + EscapeSql(textBox_plateParkingSpaceName.Text.Trim()) + "%'";
			}
			if (ParkConfig.Dingzhi03_Open == 1 && ParkConfig.Dingzhi03_userName.Equals(Form_Main.user.userName))
			{
				whereSql = whereSql + " and authTypeStr='酒店车辆' ";
			}
			if (comboBox_authType.SelectedIndex > 0)
			{
				int authType = 0;
				int.TryParse(comboBox_authType.SelectedValue.ToString(), out authType);
				whereSql = whereSql + " and authType=" + authType;
			}
			if (comboBox_plateType.SelectedIndex > 0)
			{
				int plateType = 0;
				int.TryParse(comboBox_plateType.SelectedValue.ToString(), out plateType);
				whereSql = whereSql + " and plateType=" + plateType;
			}
			if (comboBox_plateState.SelectedIndex > 0)
			{
				switch (comboBox_plateState.SelectedIndex)
				{
				case 1:
					whereSql += " and (GetDate() between beginTime and endTime) ";
					break;
				case 2:
					whereSql += " and ((GetDate() between beginTime and endTime) and datediff(day,GETDATE(),endTime)<=7)";
					break;
				case 3:
					whereSql += " and ((GetDate() between beginTime and endTime) and datediff(day,GETDATE(),endTime)<=30)";
					break;
				case 4:
					whereSql += " and (GetDate() < beginTime or GetDate()>= endTime) ";
					break;
				case 6:
					whereSql += " and plateState =1 ";
					break;
				}
			}
			if (ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Open == 1 && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName) && ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName.Equals(Form_Main.user.userName))
			{
				whereSql = whereSql + " and createName='" + EscapeSql(Form_Main.user.userName) + "'";
			}
			string limitCarCountOpen = CommonDao.getCommonValue("limitCarCountOpen", 51000, Form_Main.user.id.ToString());
			string limitCarCount = CommonDao.getCommonValue("limitCarCount", 51000, Form_Main.user.id.ToString());
			int.TryParse(limitCarCount, out int dingzhiLimitCarCount);
			if ("1".Equals(limitCarCountOpen) && dingzhiLimitCarCount > 0)
			{
				whereSql = whereSql + " and createName='" + EscapeSql(Form_Main.user.userName) + "'";
			}
			if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user != null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName))
			{
				whereSql = whereSql + " and departName='" + ParkConfig.Dingzhi01_deptName + "'";
			}
			try
			{
				sb.Clear();
				sb.Append("select  address1 as '楼号',address2 as '单元号',address3 as '户号',pName as '姓名',pPhone as '手机号', ");
				// The correlated subquery lists every plate the person has in the view, not just
				// the filtered ones. FOR XML PATH('') joins them as ",A1,B2", and STUFF removes
				// the first character, giving "A1,B2".
				sb.Append(" ( stuff((select ',' + plateNumber from V_Park_PlateList where personId = p.personId for xml path('')), 1, 1, '')) as '车牌号码' ");
				sb.Append(" from V_Park_PlateList as p where 1=1 and beginTime is not null and endTime is not null and authType>0 and plateType>0 " + whereSql);
				// Grouping also uses address and phone columns. A person whose rows differ in
				// these comes out as more than one row.
				sb.Append("  group by personId,address1,address2,address3,pName,pPhone ");
				excelDt = DBHelper.ExecuteDataTable(sb.ToString());
			}
			catch (Exception)
			{
			}
			return excelDt;
		}

		private void btn_exit_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (MessageBox.Show("是否确定要退出?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
			{
				Close();
			}
		}

		private void btn_export_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// The clicked button's caption selects the action. The focused row's "id" must parse as a
		/// long, otherwise long.Parse throws.
		/// </summary>
		private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.MainView;
			int focusedRowHandle = gridView.FocusedRowHandle;
			DataRow dataRow = gridView.GetDataRow(focusedRowHandle);
			if (e.Button.Caption == "分配权限")
			{
				Form_AssignPermission form_AssignPermission = new Form_AssignPermission();
				form_AssignPermission.id = long.Parse(dataRow["id"].ToString());
				DialogResult dialogResult = form_AssignPermission.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					InitTable();
				}
			}
			else if (e.Button.Caption == "修改")
			{
				Form_RoleSave form_RoleSave = new Form_RoleSave();
				form_RoleSave.id = long.Parse(dataRow["id"].ToString());
				form_RoleSave.ShowDialog();
				if (form_RoleSave.DialogResult == DialogResult.OK)
				{
					InitTable();
				}
			}
		}

		/// <summary>
		/// Deletes plates (delType 1) or persons (any other delType) for the selected rows. The log
		/// records are written first because the rows are gone once the delete runs.
		/// </summary>
		private void btn_del_ItemClick(object sender, ItemClickEventArgs e)
		{
			int[] selectedRows = gridView1.GetSelectedRows();
			if (selectedRows.Length == 0)
			{
				MessageBox.Show("请先选择一条数据再进行操作！");
				return;
			}
			Form_DeletePlateOrPerson form_DeletePlateOrPerson = new Form_DeletePlateOrPerson();
			if (form_DeletePlateOrPerson.ShowDialog() == DialogResult.OK)
			{
				// Selected plateIds 12 and 15 give "12,15,", which is trimmed to "12,15". An id
				// repeated in person mode is harmless inside "in (...)".
				string ids = "";
				for (int i = 0; i < selectedRows.Length; i++)
				{
					if (form_DeletePlateOrPerson.delType == 1)
					{
						ids = ids + gridView1.GetRowCellValue(selectedRows[i], "plateId") + ",";
					}
					else
					{
						ids = ids + gridView1.GetRowCellValue(selectedRows[i], "personId") + ",";
					}
				}
				List<long> personIds = new List<long>();
				// A single null cell value leaves just ",", which would produce an empty "in ()"
				// list.
				if (!(ids != "") || ",".Equals(ids))
				{
					form_DeletePlateOrPerson.Dispose();
					return;
				}
				ids = ids.Substring(0, ids.Length - 1);
				if (form_DeletePlateOrPerson.delType == 1)
				{
					// Rows with no plate number are not logged.
					DataTable plateOprRecorddt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where (plateNumber is not null and plateNumber <>'') and plateId in (" + ids + ")");
					if (plateOprRecorddt != null && plateOprRecorddt.Rows.Count > 0)
					{
						for (int j = 0; j < plateOprRecorddt.Rows.Count; j++)
						{
							// Each row is logged on its own, so a failure on one row does not stop
							// the others or the delete.
							try
							{
								PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
								plateOperationRecord.personName = plateOprRecorddt.Rows[j]["pName"].ToString();
								plateOperationRecord.personPhone = plateOprRecorddt.Rows[j]["pPhone"].ToString();
								plateOperationRecord.personAddress = plateOprRecorddt.Rows[j]["pAddress"].ToString();
								plateOperationRecord.plateNumber = plateOprRecorddt.Rows[j]["plateNumber"].ToString();
								plateOperationRecord.beginTime = plateOprRecorddt.Rows[j]["beginTime"].ToString();
								plateOperationRecord.endTime = plateOprRecorddt.Rows[j]["endTime"].ToString();
								long.TryParse(plateOprRecorddt.Rows[j]["personId"].ToString(), out long personId);
								plateOperationRecord.personId = personId;
								// Owners are collected only in plate mode so that owners left with
								// no plates can be removed after the delete.
								if (!personIds.Contains(personId))
								{
									personIds.Add(personId);
								}
								long.TryParse(plateOprRecorddt.Rows[j]["plateId"].ToString(), out long plateId);
								plateOperationRecord.plateId = plateId;
								plateOperationRecord.pSex = plateOprRecorddt.Rows[j]["pSex"].ToString();
								int.TryParse(plateOprRecorddt.Rows[j]["departId"].ToString(), out int departId);
								plateOperationRecord.departId = departId;
								int.TryParse(plateOprRecorddt.Rows[j]["pParkSpaceCount"].ToString(), out int pParkSpaceCount);
								plateOperationRecord.pParkSpaceCount = pParkSpaceCount;
								plateOperationRecord.pNumber = plateOprRecorddt.Rows[j]["pNumber"].ToString();
								int.TryParse(plateOprRecorddt.Rows[j]["plateType"].ToString(), out int plateType);
								plateOperationRecord.plateType = plateType;
								plateOperationRecord.plateParkingSpaceName = plateOprRecorddt.Rows[j]["plateParkingSpaceName"].ToString();
								int.TryParse(plateOprRecorddt.Rows[j]["authType"].ToString(), out int authType);
								plateOperationRecord.authType = authType;
								int.TryParse(plateOprRecorddt.Rows[j]["pChargeId"].ToString(), out int pChargeId);
								plateOperationRecord.pChargeId = pChargeId;
								int.TryParse(plateOprRecorddt.Rows[j]["plateStandard"].ToString(), out int plateStandard);
								plateOperationRecord.plateStandard = plateStandard;
								decimal.TryParse(plateOprRecorddt.Rows[j]["balance"].ToString(), out decimal balance);
								plateOperationRecord.balance = balance;
								plateOperationRecord.cNumber = plateOprRecorddt.Rows[j]["cNumber"].ToString();
								plateOperationRecord.pRemark = plateOprRecorddt.Rows[j]["pRemark"].ToString();
								plateOperationRecord.cardNumber = plateOprRecorddt.Rows[j]["cardNumber"].ToString();
								plateOperationRecord.groupName = plateOprRecorddt.Rows[j]["groupName"].ToString();
								plateOperationRecord.OpName = Form_Main.user.userName;
								// Plate deletes from this list are logged with operation type 3.
								// The person branch below uses 6.
								plateOperationRecord.OpType = 3;
								plateOperationRecord.OpContent = "车辆登记列表-车辆删除";
								PlateOperationRecordDao.Save(plateOperationRecord);
							}
							catch (Exception)
							{
							}
						}
					}
				}
				else
				{
					DataTable plateOprRecorddt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where  (plateNumber is not null and plateNumber <>'') and  personId in (" + ids + ")");
					if (plateOprRecorddt != null && plateOprRecorddt.Rows.Count > 0)
					{
						for (int k = 0; k < plateOprRecorddt.Rows.Count; k++)
						{
							try
							{
								PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
								plateOperationRecord.personName = plateOprRecorddt.Rows[k]["pName"].ToString();
								plateOperationRecord.personPhone = plateOprRecorddt.Rows[k]["pPhone"].ToString();
								plateOperationRecord.personAddress = plateOprRecorddt.Rows[k]["pAddress"].ToString();
								plateOperationRecord.plateNumber = plateOprRecorddt.Rows[k]["plateNumber"].ToString();
								plateOperationRecord.beginTime = plateOprRecorddt.Rows[k]["beginTime"].ToString();
								plateOperationRecord.endTime = plateOprRecorddt.Rows[k]["endTime"].ToString();
								plateOperationRecord.OpName = Form_Main.user.userName;
								plateOperationRecord.OpType = 6;
								plateOperationRecord.OpContent = "车辆登记列表-人员删除";
								long.TryParse(plateOprRecorddt.Rows[k]["personId"].ToString(), out long personId);
								plateOperationRecord.personId = personId;
								long.TryParse(plateOprRecorddt.Rows[k]["plateId"].ToString(), out long plateId);
								plateOperationRecord.plateId = plateId;
								plateOperationRecord.pSex = plateOprRecorddt.Rows[k]["pSex"].ToString();
								int.TryParse(plateOprRecorddt.Rows[k]["departId"].ToString(), out int departId);
								plateOperationRecord.departId = departId;
								int.TryParse(plateOprRecorddt.Rows[k]["pParkSpaceCount"].ToString(), out int pParkSpaceCount);
								plateOperationRecord.pParkSpaceCount = pParkSpaceCount;
								plateOperationRecord.pNumber = plateOprRecorddt.Rows[k]["pNumber"].ToString();
								int.TryParse(plateOprRecorddt.Rows[k]["plateType"].ToString(), out int plateType);
								plateOperationRecord.plateType = plateType;
								plateOperationRecord.plateParkingSpaceName = plateOprRecorddt.Rows[k]["plateParkingSpaceName"].ToString();
								int.TryParse(plateOprRecorddt.Rows[k]["authType"].ToString(), out int authType);
								plateOperationRecord.authType = authType;
								int.TryParse(plateOprRecorddt.Rows[k]["pChargeId"].ToString(), out int pChargeId);
								plateOperationRecord.pChargeId = pChargeId;
								int.TryParse(plateOprRecorddt.Rows[k]["plateStandard"].ToString(), out int plateStandard);
								plateOperationRecord.plateStandard = plateStandard;
								decimal.TryParse(plateOprRecorddt.Rows[k]["balance"].ToString(), out decimal balance);
								plateOperationRecord.balance = balance;
								plateOperationRecord.cNumber = plateOprRecorddt.Rows[k]["cNumber"].ToString();
								plateOperationRecord.pRemark = plateOprRecorddt.Rows[k]["pRemark"].ToString();
								plateOperationRecord.cardNumber = plateOprRecorddt.Rows[k]["cardNumber"].ToString();
								plateOperationRecord.groupName = plateOprRecorddt.Rows[k]["groupName"].ToString();
								PlateOperationRecordDao.Save(plateOperationRecord);
							}
							catch (Exception)
							{
							}
						}
					}
				}
				ResultVO resultVO = PlateDao.DeletePlateOrPerson(ids, form_DeletePlateOrPerson.delType);
				// On failure nothing further is removed. The log records written above are kept.
				if (resultVO.Code != 1)
				{
					MessageBox.Show("删除失败：" + resultVO.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					form_DeletePlateOrPerson.Dispose();
					return;
				}
				if (personIds != null && personIds.Count > 0)
				{
					for (int l = 0; l < personIds.Count; l++)
					{
						// An owner is removed only when Sys_Park_Plate has no plates left for that
						// personId.
						if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId=" + personIds[l]) <= 0)
						{
							DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + personIds[l]);
						}
					}
				}
				MessageBox.Show("删除成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				InitTable();
			}
			form_DeletePlateOrPerson.Dispose();
		}

		private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
		{
			if (e.Info.IsRowIndicator && e.RowHandle > -1)
			{
				int rowNumber = e.RowHandle + 1;
				// Shows the absolute row number across pages. With PageSize 20, page 3 and row
				// handle 0 the indicator reads 41, which matches rn.
				e.Info.DisplayText = (rowNumber + TablePage.PageSize * (TablePage.CurrentPage - 1)).ToString();
			}
		}

		private void groupControl1_Paint(object sender, PaintEventArgs e)
		{
			DeptKey = "";
		}

		private void btn_add_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Both per-user caps are checked before the editor opens. Because the test is count >=
			// limit, an account can hold exactly the limit and no more.
			if (ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Open == 1 && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName) && ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName.Equals(Form_Main.user.userName))
			{
				int plateCount = DBHelper.ExecuteScalar("select count(1) from V_Park_PlateList where createName='" + EscapeSql(Form_Main.user.userName) + "'");
				if (plateCount >= ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Count)
				{
					MessageBox.Show("此账号已经录入了" + plateCount + "个车牌,不能再录入了！");
					return;
				}
			}
			string limitCarCountOpen = CommonDao.getCommonValue("limitCarCountOpen", 51000, Form_Main.user.id.ToString());
			string limitCarCount = CommonDao.getCommonValue("limitCarCount", 51000, Form_Main.user.id.ToString());
			int.TryParse(limitCarCount, out int dingzhiLimitCarCount);
			if ("1".Equals(limitCarCountOpen) && dingzhiLimitCarCount > 0)
			{
				// This cap counts rows in V_Park_PlateList_Query, while the check above counts
				// V_Park_PlateList.
				int plateCount = DBHelper.ExecuteScalar("select count(1) from V_Park_PlateList_Query where createName='" + EscapeSql(Form_Main.user.userName) + "'");
				if (plateCount >= dingzhiLimitCarCount)
				{
					MessageBox.Show("此账号已经录入了" + plateCount + "个车牌,不能再录入了！");
					return;
				}
			}
			// The grid is reloaded however the dialog closes.
			Form_PersonAddOrEdit form_PersonAddOrEdit = new Form_PersonAddOrEdit(0L, 0L);
			form_PersonAddOrEdit.ShowDialog();
			InitTable();
			form_PersonAddOrEdit.Dispose();
		}

		private void btn_edit_ItemClick(object sender, ItemClickEventArgs e)
		{
			int[] selectedRows = gridView1.GetSelectedRows();
			if (selectedRows.Length == 0)
			{
				MessageBox.Show("请先选择一条数据再进行操作！");
			}
			else if (selectedRows.Length > 1)
			{
				MessageBox.Show("每次只允许操作一条数据！");
			}
			else
			{
				// Rows without a personId, or with a personId that does not parse to a positive
				// number, open no editor and show no message.
				if (gridView1.GetRowCellValue(selectedRows[0], "personId") == null || gridView1.GetRowCellValue(selectedRows[0], "personId").ToString() == "")
				{
					return;
				}
				long.TryParse(gridView1.GetRowCellValue(selectedRows[0], "plateId").ToString(), out long plateId);
				long.TryParse(gridView1.GetRowCellValue(selectedRows[0], "personId").ToString(), out long personId);
				if (personId > 0)
				{
					Form_PersonAddOrEdit form_PersonAddOrEdit = new Form_PersonAddOrEdit(plateId, personId);
					form_PersonAddOrEdit.ShowDialog();
					InitTable();
					form_PersonAddOrEdit.Dispose();
				}
			}
		}
	}
}
