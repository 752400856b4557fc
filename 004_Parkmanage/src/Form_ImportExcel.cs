/*
 * Imports an Excel sheet named Sheet1 into the parking database in one of three modes: people with
 * their vehicles, per-plate ledger details, or per-person area parking spaces. Each picker button
 * fills one of three path boxes, and btn_import_Click picks the mode from the first non-empty box,
 * stores it in the static importType and starts the BackgroundWorker. bw_DoWork first checks every
 * row against a fixed header list and stops at the first bad cell. Only when all rows pass does it
 * save them one by one through SavePerson, SaveParameterInfo or SaveSpace. Log lines reach the UI
 * thread through msgDelegate and setLogMsg, and progress moves through ReportProgress and
 * bw_ProgressChanged.
 */
using CCWin;
using CCWin.SkinControl;
using Park_common.config;
using Park_common.dao;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.skin;
using Park_common.unit;
using Park_manage_dao.plate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Park_manage
{
	public partial class Form_ImportExcel : Skin_DevExpress
	{
		/// <summary>
		/// Signature of setProgressCount, used with Invoke so the worker thread can set the
		/// progress bar range on the UI thread.
		/// </summary>
		public delegate void ProgressChanger(int count);

		public delegate int MethodCaller(DataRow item);

		/// <summary>
		/// Signature of setLogMsg; msgDelegate holds a delegate of this type.
		/// </summary>
		public delegate void ProgressMsg(string msg);

		/// <summary>
		/// Built in Form_ImportExcel_Load. Each BeginInvoke on it from the worker posts one log
		/// line to setLogMsg on the UI thread, so it needs a target before any import starts.
		/// </summary>
		private Form_ImportExcel.ProgressMsg msgDelegate;

		/// <summary>
		/// Shared log buffer behind txt_remark, with an initial capacity of 10000 characters. It is
		/// static, so every instance of this form appends to and clears the same buffer.
		/// </summary>
		private static StringBuilder msgBuilder = new StringBuilder(10000);

		/// <summary>
		/// Count of lines appended since the last reset. setLogMsg empties msgBuilder once this
		/// passes 10000. It starts at 1, not 0.
		/// </summary>
		private static int msgCount = 1;

		/// <summary>
		/// In-memory counter for the person numbers SavePerson hands out, where 0 means it has not
		/// been read from the database yet. It lives as long as the form, so several imports in one
		/// window keep counting from where the last one stopped.
		/// </summary>
		private int pNumber = 0;

		/// <summary>
		/// Counter for plate cNumber values, kept the same way as pNumber.
		/// </summary>
		private int cNumber = 0;

		/// <summary>
		/// Lock object shared by all instances. Each Save method holds it for its whole body, so
		/// saves from two imports never interleave.
		/// </summary>
		private static readonly object syncRoot = new object();

		/// <summary>
		/// Import mode set in btn_import_Click and read in bw_DoWork: 0 people and vehicles, 1
		/// plate ledger, 2 area spaces. It is static and is read on the worker thread, so it has to
		/// be set before RunWorkerAsync.
		/// </summary>
		private static int importType = 0;

		/// <summary>
		/// Applies the shared skin colours after the designer layout. The loop only reaches
		/// controls held directly in Controls, so a SkinButton placed inside a container would keep
		/// its designer colours.
		/// </summary>
		public Form_ImportExcel()
		{
			this.InitializeComponent();
			base.CaptionBackColorBottom = SkinConfig.titleBgColor;
			base.CaptionBackColorTop = SkinConfig.titleBgColor;
			base.TitleColor = SkinConfig.titleFontColor;
			foreach (Control control in base.Controls)
			{
				if (control is SkinButton)
				{
					SkinButton skinButton = (SkinButton)control;
					skinButton.BaseColor = SkinConfig.btnColor;
					skinButton.BorderColor = SkinConfig.btnColor;
					skinButton.DownBaseColor = SkinConfig.btnColor2;
					skinButton.MouseBaseColor = SkinConfig.btnColor2;
					skinButton.ForeColor = SkinConfig.btnFontColor;
				}
			}
		}

		/// <summary>
		/// Sets the bar range to 0..count with step 1, so each PerformStep from bw_ProgressChanged
		/// moves the bar by one saved row. For example, 40 rows give 2.5 percent per step. The
		/// worker calls this through Invoke, so it runs on the UI thread.
		/// </summary>
		private void setProgressCount(int count)
		{
			this.progressBar.Properties.Minimum = 0;
			this.progressBar.Properties.Maximum = count;
			this.progressBar.Properties.Step = 1;
			this.progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
			this.progressBar.Properties.ShowTitle = true;
			this.progressBar.Properties.PercentView = true;
		}

		/// <summary>
		/// Appends one line to the shared buffer and shows the whole buffer in txt_remark, scrolled
		/// to the end. It runs on the UI thread, posted there through msgDelegate.
		/// </summary>
		private void setLogMsg(string msg)
		{
			// After 10000 lines the buffer is dropped and restarted with this message, so the box
			// holds at most about 10000 lines. msgCount is reset to 1 here and then bumped to 2
			// below.
			if (Form_ImportExcel.msgCount > 10000)
			{
				Form_ImportExcel.msgBuilder.Clear();
				Form_ImportExcel.msgCount = 1;
				Form_ImportExcel.msgBuilder.Append(msg + "\r\n");
			}
			else
			{
				Form_ImportExcel.msgBuilder.Append(msg + "\r\n");
			}
			Form_ImportExcel.msgCount++;
			// Clearing the box here is followed at once by assigning the full buffer text, so the
			// box always ends up showing exactly msgBuilder.
			if (this.txt_remark.Lines.Length > 10000)
			{
				this.txt_remark.Clear();
			}
			this.txt_remark.Text = Form_ImportExcel.msgBuilder.ToString();
			// Moving the caret to the end and then scrolling to it keeps the newest line in view.
			this.txt_remark.SelectionStart = this.txt_remark.TextLength;
			this.txt_remark.ScrollToCaret();
			this.txt_remark.Focus();
		}

		/// <summary>
		/// Runs on the worker thread with the file path as its argument. For the mode in importType
		/// it reads Sheet1 into a DataTable, runs a checking pass over the rows and, only when
		/// every row passes, a saving pass. UI work goes through BeginInvoke and Invoke, and the
		/// outcome is handed back through e.Cancel.
		/// </summary>
		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bgWorker = sender as BackgroundWorker;
			string strPath = e.Argument.ToString();
			string session = "Sheet1";
			// Only the sheet named Sheet1 is read. Each mode reports a null or row-less table with
			// the empty-table message.
			DataTable excelTableByOleDB = WordUtil.GetExcelTableByOleDB(strPath, session);
			// Read once here so the whole save pass uses one setting. True makes SavePerson always
			// create a new person instead of matching an existing one by name.
			bool personNameFlag = this.checkBox1.Checked;
			bool imported = false;
			// Mode 0: people with their vehicles.
			if (Form_ImportExcel.importType == 0)
			{
				if (excelTableByOleDB != null && excelTableByOleDB.Rows.Count > 0)
				{
					// Expected headers for mode 0, checked in this order for each row. A missing
					// column fails the row, except 人员编号.
					string[] array = new string[]
					{
						"所属部门",
						"姓名",
						"车牌",
						"车牌类型",
						"车辆型号",
						"车位数量",
						"起效时间",
						"到期时间",
						"储值余额",
						"权限组",
						"收费标准",
						"月租标准",
						"性别",
						"手机号码",
						"居住地址",
						"车位名称",
						"卡号",
						"身份证号",
						"免费时长",
						"楼号",
						"单元号",
						"户号",
						"车辆备注",
						"人员编号"
					};
					// Alternate header set under this config flag. The three address-style headers
					// are swapped for 工号, 科室 and 保留项, which the switch below stores in the same
					// address1, address2 and address3 fields.
					if (ParkConfig.Dingzhi04_JiDaOpen == 1)
					{
						array = new string[]
						{
							"所属部门",
							"姓名",
							"车牌",
							"车牌类型",
							"车辆型号",
							"车位数量",
							"起效时间",
							"到期时间",
							"储值余额",
							"权限组",
							"收费标准",
							"月租标准",
							"性别",
							"手机号码",
							"居住地址",
							"车位名称",
							"卡号",
							"身份证号",
							"免费时长",
							"工号",
							"科室",
							"保留项",
							"车辆备注",
							"人员编号"
						};
					}
					// Cleared as soon as one row fails; the saving pass only starts while it is
					// still true.
					bool allRowsValid = true;
					ResultVO resultVO = null;
					base.BeginInvoke(this.msgDelegate, new object[]
					{
						"开始检测文件是否合格："
					});
					// Holds one ResultVO per accepted row, whose data is the filled Person. The
					// save pass walks this list in sheet order.
					List<ResultVO> rowResults = new List<ResultVO>();
					// Checking pass. Rows are reported as i + 1, so the first data row is logged
					// as row 1.
					for (int i = 0; i < excelTableByOleDB.Rows.Count; i++)
					{
						bool rowValid = true;
						ResultVO rowResult = new ResultVO();
						rowResult.Code = 0;
						rowResult.Message = "数据校验不通过";
						// A fresh Person with its own Plate collects the parsed cells of each row.
						Person person = new Person();
						person.plate = new Plate();
						int j = 0;
						// A while loop with j++ at the bottom, so the break statements below leave
						// the column loop at the first bad cell.
						while (j < array.Length)
						{
							// 人员编号 is read only when checkBox2 is ticked. Otherwise it is skipped
							// and pNumber keeps the Person default.
							if (this.checkBox2.Checked || !"人员编号".Equals(array[j]))
							{
								resultVO = this.GetDataByRows(excelTableByOleDB.Rows[i], array[j]);
								// First check, presence: GetDataByRows returns Code 1 when the
								// header exists. A missing 人员编号 column does not fail the row.
								if (resultVO.Code != 1 && !"人员编号".Equals(array[j]))
								{
									rowValid = false;
									base.BeginInvoke(this.msgDelegate, new object[]
									{
										string.Concat(new object[]
										{
											"第",
											i + 1,
											"行|列：",
											array[j],
											"|",
											resultVO.Message
										})
									});
									base.BeginInvoke(this.msgDelegate, new object[]
									{
										"哪行报错，就检测哪行的数据是否合格！！！"
									});
									break;
								}
								// Second check, content. Each case must set Code back to 1 to
								// accept the value; a case that leaves it at 0 fails the row in
								// the test after the switch.
								resultVO.Code = 0;
								decimal balance;
								int freeTime;
								int spaceCount;
								switch (array[j])
								{
								case "人员编号":
									// The value is used only when the column really exists. When
									// it is missing, Message holds the not-found text from
									// GetDataByRows, and the Columns.Contains test keeps that text
									// out of pNumber. This cell is always accepted.
									person.pNumber = "";
									if (this.checkBox2.Checked)
									{
										if (excelTableByOleDB.Columns.Contains(array[j]) && !string.IsNullOrEmpty(resultVO.Message))
										{
											person.pNumber = resultVO.Message;
										}
									}
									resultVO.Code = 1;
									break;
								// 所属部门 must be non-empty. Under the Dingzhi01 flag, the configured
								// user may only import the configured department name.
								case "所属部门":
								{
									if (!string.IsNullOrEmpty(resultVO.Message))
									{
										person.departName = resultVO.Message;
										bool departAllowed = true;
										if (ParkConfig.Dingzhi01_Open == 1)
										{
											if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user != null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName) && !ParkConfig.Dingzhi01_deptName.Equals(person.departName))
											{
												departAllowed = false;
												resultVO.Message = string.Concat(new string[]
												{
													array[j],
													":",
													resultVO.Message,
													"|仅有部门：",
													ParkConfig.Dingzhi01_deptName,
													"的权限"
												});
											}
										}
										if (departAllowed)
										{
											// Finds the department by name and creates it when
											// absent, with dOrder equal to the current maximum and
											// parent id 1, then reads the new id back. This runs
											// during the checking pass, so a department is written
											// even if a later row stops the import.
											person.departId = DBHelper.ExecuteScalar("select id from Sys_Park_Depart where dName='" + Form_ImportExcel.SqlText(person.departName) + "'");
											if (person.departId <= 0L)
											{
												int departOrder = DBHelper.ExecuteScalar("select max(dOrder) from Sys_Park_Depart");
												DBHelper.ExecuteNonQuery(string.Concat(new object[]
												{
													"insert into Sys_Park_Depart(dName,dOrder,dParentId) values('",
													Form_ImportExcel.SqlText(person.departName),
													"',",
													departOrder,
													",",
													1,
													")"
												}));
												person.departId = DBHelper.ExecuteScalar("select id from Sys_Park_Depart where dName='" + Form_ImportExcel.SqlText(person.departName) + "'");
											}
											// A non-positive id even after the insert rejects the
											// cell.
											if (person.departId <= 0L)
											{
												resultVO.Message = string.Concat(new string[]
												{
													array[j],
													":",
													resultVO.Message,
													"|新增失败"
												});
											}
											else
											{
												resultVO.Code = 1;
											}
										}
									}
									else
									{
										resultVO.Message = string.Concat(new string[]
										{
											array[j],
											":",
											resultVO.Message,
											"|数据为空"
										});
									}
									break;
								}
								// 姓名 is required and limited to 16 characters; a 17-character name
								// is rejected.
								case "姓名":
									if (!string.IsNullOrEmpty(resultVO.Message))
									{
										if (resultVO.Message.Length > 16)
										{
											resultVO.Message = string.Concat(new string[]
											{
												array[j],
												":",
												resultVO.Message,
												"|长度太长,最多16个字"
											});
										}
										else
										{
											person.pName = resultVO.Message;
											resultVO.Code = 1;
										}
									}
									else
									{
										resultVO.Message = string.Concat(new string[]
										{
											array[j],
											":",
											resultVO.Message,
											"|数据为空"
										});
									}
									break;
								// The plate number is required but is not looked up here.
								// SavePerson decides later whether the plate is inserted or
								// updated.
								case "车牌":
									if (!string.IsNullOrEmpty(resultVO.Message))
									{
										person.plate.plateNumber = resultVO.Message;
										resultVO.Code = 1;
									}
									else
									{
										resultVO.Message = string.Concat(new string[]
										{
											array[j],
											":",
											resultVO.Message,
											"|数据为空"
										});
									}
									break;
								// The card number is optional and taken as is, empty included.
								case "卡号":
									person.plate.cardNumber = resultVO.Message;
									resultVO.Code = 1;
									break;
								// 车牌类型 must be non-empty and match a name in V_Park_AuthType.
								// Under Dingzhi01 the configured user may not import VIP in any
								// letter case, because the value is upper-cased before the
								// comparison.
								case "车牌类型":
								{
									if (!string.IsNullOrEmpty(resultVO.Message))
									{
										bool authTypeAllowed = true;
										if (ParkConfig.Dingzhi01_Open == 1)
										{
											if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user != null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName) && "VIP".Equals(resultVO.Message.ToUpper()))
											{
												authTypeAllowed = false;
												resultVO.Message = string.Concat(new string[]
												{
													array[j],
													":",
													resultVO.Message,
													"|没有录入VIP车的权限"
												});
											}
										}
										if (authTypeAllowed)
										{
											person.plate.authTypeStr = resultVO.Message;
											person.plate.authType = DBHelper.ExecuteScalar("select id from V_Park_AuthType where cName='" + Form_ImportExcel.SqlText(resultVO.Message) + "'");
											if (person.plate.authType > 0)
											{
												resultVO.Code = 1;
											}
											else
											{
												resultVO.Message = string.Concat(new string[]
												{
													array[j],
													":",
													resultVO.Message,
													"|系统不存在，请先添加"
												});
											}
										}
									}
									else
									{
										resultVO.Message = string.Concat(new string[]
										{
											array[j],
											":",
											resultVO.Message,
											"|数据为空"
										});
									}
									break;
								}
								// 车辆型号 must match a name in V_Park_PlateType; an id of 0 or less
								// means the name was not found.
								case "车辆型号":
									if (!string.IsNullOrEmpty(resultVO.Message))
									{
										person.plate.plateTypeStr = resultVO.Message;
										person.plate.plateType = DBHelper.ExecuteScalar("select id from V_Park_PlateType where cName='" + Form_ImportExcel.SqlText(resultVO.Message) + "'");
										if (person.plate.plateType > 0)
										{
											resultVO.Code = 1;
										}
										else
										{
											resultVO.Message = string.Concat(new string[]
											{
												array[j],
												":",
												resultVO.Message,
												"|系统不存在，请先添加"
											});
										}
									}
									else
									{
										resultVO.Message = string.Concat(new string[]
										{
											array[j],
											":",
											resultVO.Message,
											"|数据为空"
										});
									}
									break;
								// Unparsable, zero or negative counts become 1, so this cell never
								// fails. For example, "abc" or "-2" gives 1, and "3" gives 3.
								case "车位数量":
									int.TryParse(resultVO.Message, out spaceCount);
									if (spaceCount <= 0)
									{
										spaceCount = 1;
									}
									resultVO.Code = 1;
									person.pParkSpaceCount = spaceCount;
									break;
								// Optional. Text that does not parse leaves freeTime at 0 and is
								// still accepted.
								case "免费时长":
									int.TryParse(resultVO.Message, out freeTime);
									resultVO.Code = 1;
									person.plate.freeTime = freeTime;
									break;
								// Required. TryParse leaves DateTime.MinValue on failure, so the
								// greater-than-MinValue test is what rejects text that is not a
								// date. The raw text, not the parsed value, is kept in beginTime.
								case "起效时间":
								{
									if (!string.IsNullOrEmpty(resultVO.Message))
									{
										person.plate.beginTime = resultVO.Message;
										DateTime beginTime = default(DateTime);
										DateTime.TryParse(person.plate.beginTime, out beginTime);
										if (beginTime > DateTime.MinValue)
										{
											resultVO.Code = 1;
										}
										else
										{
											resultVO.Message = string.Concat(new string[]
											{
												array[j],
												":",
												resultVO.Message,
												"|时间格式不对"
											});
										}
									}
									else
									{
										resultVO.Message = string.Concat(new string[]
										{
											array[j],
											":",
											resultVO.Message,
											"|数据为空"
										});
									}
									break;
								}
								// Same parse rule as 起效时间. Under the Dingzhi03 flag, the
								// configured user may set an end at most 1440 minutes after now:
								// an end 25 hours ahead fails, 23 hours ahead passes, and any end
								// in the past passes.
								case "到期时间":
								{
									if (!string.IsNullOrEmpty(resultVO.Message))
									{
										person.plate.endTime = resultVO.Message;
										DateTime endTime = default(DateTime);
										DateTime.TryParse(person.plate.endTime, out endTime);
										if (endTime > DateTime.MinValue)
										{
											if (ParkConfig.Dingzhi03_Open == 1 && ParkConfig.Dingzhi03_userName.Equals(Form_Main.user.userName))
											{
												if ((endTime - DateTime.Now).TotalMinutes > 1440.0)
												{
													resultVO.Message = string.Concat(new string[]
													{
														array[j],
														":",
														resultVO.Message,
														"|延期时长不能超过24小时"
													});
												}
												else
												{
													resultVO.Code = 1;
												}
											}
											else
											{
												resultVO.Code = 1;
											}
										}
										else
										{
											resultVO.Message = string.Concat(new string[]
											{
												array[j],
												":",
												resultVO.Message,
												"|时间格式不对"
											});
										}
									}
									else
									{
										resultVO.Message = string.Concat(new string[]
										{
											array[j],
											":",
											resultVO.Message,
											"|数据为空"
										});
									}
									break;
								}
								// An unparsable balance becomes 0 and is accepted.
								case "储值余额":
									decimal.TryParse(resultVO.Message, out balance);
									resultVO.Code = 1;
									person.plate.balance = balance;
									break;
								// Required. The text may list several group names separated by
								// commas, which SavePerson splits.
								case "权限组":
								{
									if (!string.IsNullOrEmpty(resultVO.Message))
									{
										person.groupName = resultVO.Message;
										resultVO.Code = 1;
									}
									else
									{
										resultVO.Message = string.Concat(new string[]
										{
											array[j],
											":",
											resultVO.Message,
											"|数据为空"
										});
									}
									break;
								}
								// 收费标准 must name a charge standard whose isDel is 0 or null.
								case "收费标准":
									if (!string.IsNullOrEmpty(resultVO.Message))
									{
										person.plate.pChargeStr = resultVO.Message;
										person.plate.pChargeId = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard  where (isDel=0 or isDel is null) and  cName='" + Form_ImportExcel.SqlText(resultVO.Message) + "'");
										if (person.plate.pChargeId > 0)
										{
											resultVO.Code = 1;
										}
										else
										{
											resultVO.Message = string.Concat(new string[]
											{
												array[j],
												":",
												resultVO.Message,
												"|系统不存在，请先添加"
											});
										}
									}
									else
									{
										resultVO.Message = string.Concat(new string[]
										{
											array[j],
											":",
											resultVO.Message,
											"|数据为空"
										});
									}
									break;
								// 月租标准 must name a plate standard whose isDel is 0 or null; the id
								// goes into plate.plateStandard.
								case "月租标准":
									if (!string.IsNullOrEmpty(resultVO.Message))
									{
										person.plate.plateStandardStr = resultVO.Message;
										person.plate.plateStandard = DBHelper.ExecuteScalar("select id from Sys_Park_PlateStandard  where (isDel=0 or isDel is null) and  pName='" + Form_ImportExcel.SqlText(resultVO.Message) + "'");
										if (person.plate.plateStandard > 0)
										{
											resultVO.Code = 1;
										}
										else
										{
											resultVO.Message = string.Concat(new string[]
											{
												array[j],
												":",
												resultVO.Message,
												"|系统不存在，请先添加"
											});
										}
									}
									else
									{
										resultVO.Message = string.Concat(new string[]
										{
											array[j],
											":",
											resultVO.Message,
											"|数据为空"
										});
									}
									break;
								// Any value other than 男 or 女, empty included, is stored as 男.
								case "性别":
									person.pSex = resultVO.Message;
									if (!"男".Equals(person.pSex) && !"女".Equals(person.pSex))
									{
										person.pSex = "男";
									}
									resultVO.Code = 1;
									break;
								case "手机号码":
									person.pPhone = resultVO.Message;
									resultVO.Code = 1;
									break;
								case "居住地址":
									person.pAddress = resultVO.Message;
									resultVO.Code = 1;
									break;
								// 楼号 and 工号 share address1, so either header set fills the same
								// field; the two cases below pair their headers the same way.
								case "楼号":
								case "工号":
									person.address1 = resultVO.Message;
									resultVO.Code = 1;
									break;
								case "单元号":
								case "科室":
									person.address2 = resultVO.Message;
									resultVO.Code = 1;
									break;
								case "户号":
								case "保留项":
									person.address3 = resultVO.Message;
									resultVO.Code = 1;
									break;
								case "车位名称":
									person.plate.plateParkingSpaceName = resultVO.Message;
									resultVO.Code = 1;
									break;
								case "身份证号":
									person.IDCardNumber = resultVO.Message;
									resultVO.Code = 1;
									break;
								case "车辆备注":
									person.plate.pRemark = resultVO.Message;
									resultVO.Code = 1;
									break;
								}
								// Rejection after the switch: logs the column and the case's
								// message, then leaves the column loop with rowValid false.
								if (resultVO.Code != 1 && !"人员编号".Equals(array[j]))
								{
									rowValid = false;
									base.BeginInvoke(this.msgDelegate, new object[]
									{
										string.Concat(new object[]
										{
											"第",
											i + 1,
											"行|列：",
											array[j],
											"|数据异常：",
											resultVO.Message
										})
									});
									base.BeginInvoke(this.msgDelegate, new object[]
									{
										"哪行报错，就检测哪行的数据是否合格！！！"
									});
									break;
								}
							}
							j++;
						}
						// An accepted row is logged and queued. A failed row clears allRowsValid
						// and ends the row loop, so later rows are not checked at all.
						if (rowValid)
						{
							base.BeginInvoke(this.msgDelegate, new object[]
							{
								"第" + (i + 1) + "行|经检测数据合格！"
							});
							// The Person travels to the save pass in data.
							rowResult.Code = 1;
							rowResult.Message = "校验成功";
							rowResult.data = person;
						}
						else
						{
							allRowsValid = false;
							break;
						}
						rowResults.Add(rowResult);
					}
					// Saving pass, reached only when every row passed.
					if (allRowsValid)
					{
						base.BeginInvoke(this.msgDelegate, new object[]
						{
							"开始导入数据库："
						});
						int addedCount = 0;
						int failedCount = 0;
						for (int k = 0; k < rowResults.Count; k++)
						{
							// The bar range is set to the row count through a synchronous Invoke
							// on every iteration, before each row is saved.
							Form_ImportExcel.ProgressChanger method = new Form_ImportExcel.ProgressChanger(this.setProgressCount);
							base.Invoke(method, new object[]
							{
								rowResults.Count
							});
							string message = "";
							// The cast recovers the Person stored in data during the checking
							// pass.
							Person person = rowResults[k].data as Person;
							// Saves are independent: a failure is counted and logged, and the loop
							// moves on to the next row.
							ResultVO saveResult = this.SavePerson(person, personNameFlag);
							if (saveResult.Code == 1)
							{
								addedCount++;
								message = person.pName + "|车牌：" + person.plate.plateNumber + "|添加成功";
							}
							else
							{
								failedCount++;
								message = person.pName + "|车牌：" + person.plate.plateNumber + "|" + saveResult.Message;
							}
							// bw_ProgressChanged ignores this index and advances one step per
							// report.
							bgWorker.ReportProgress(k);
							base.BeginInvoke(this.msgDelegate, new object[]
							{
								string.Concat(new object[]
								{
									"第",
									k + 1,
									"行  ",
									message
								})
							});
						}
						// After the save pass, strips carriage returns, line feeds, tabs and
						// spaces from every plate number in the table, not only the imported ones.
						// For example, "AB 123\t" becomes "AB123".
						DBHelper.ExecuteNonQuery("update sys_park_plate set plateNumber=REPLACE ( REPLACE ( REPLACE ( REPLACE(plateNumber,CHAR(13),''),CHAR(10),''),CHAR(9),''),' ','')");
						base.BeginInvoke(this.msgDelegate, new object[]
						{
							"添加完成，总共添加成功：" + addedCount + "条,失败：" + failedCount + "条"
						});
						// True when at least one row was saved; it is handed back through e.Cancel
						// at the end.
						imported = addedCount > 0;
					}
					else
					{
						// A failed check ends the run without any save; the log already names the
						// bad row and column.
						MessageBox.Show("表格数据检测不合格！请参考检测结果改进表格", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else
				{
					// Shown when Sheet1 could not be read or has no data rows.
					MessageBox.Show("表格为空或格式不对，请检查表格！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				// Mode 1: ledger details for plates that have to be in Sys_Park_Plate already.
				if (Form_ImportExcel.importType == 1)
				{
					if (excelTableByOleDB != null && excelTableByOleDB.Rows.Count > 0)
					{
						// Twenty headers, all of which must be present; only 车牌号码 must also be
						// non-empty.
						string[] columns = new string[]
						{
							"车牌号码",
							"车牌颜色",
							"运输量(吨)",
							"排放阶段",
							"发动机号",
							"行驶证号",
							"车辆识别代码",
							"注册时间",
							"车队名称",
							"行驶证照片地址",
							"随车清单照片地址",
							"发动机铭牌照片地址",
							"燃油类型",
							"环保编号",
							"使用性质",
							"所有人",
							"住址",
							"品牌型号",
							"发证日期",
							"货物名称"
						};
						// Same two-pass flow as mode 0, filling a ParameterInfo per row.
						bool allRowsValid = true;
						ResultVO cellResult = null;
						base.BeginInvoke(this.msgDelegate, new object[]
						{
							"开始检测文件是否合格："
						});
						List<ResultVO> rowResults = new List<ResultVO>();
						for (int l = 0; l < excelTableByOleDB.Rows.Count; l++)
						{
							bool rowValid = true;
							ResultVO rowResult = new ResultVO();
							rowResult.Code = 0;
							rowResult.Message = "数据校验不通过";
							ParameterInfo parameterInfo = new ParameterInfo();
							for (int m = 0; m < columns.Length; m++)
							{
								cellResult = this.GetDataByRows(excelTableByOleDB.Rows[l], columns[m]);
								if (cellResult.Code != 1)
								{
									rowValid = false;
									base.BeginInvoke(this.msgDelegate, new object[]
									{
										string.Concat(new object[]
										{
											"第",
											l + 1,
											"行|列：",
											columns[m],
											"|",
											cellResult.Message
										})
									});
									base.BeginInvoke(this.msgDelegate, new object[]
									{
										"哪行报错，就检测哪行的数据是否合格！！！"
									});
									break;
								}
								cellResult.Code = 0;
								// The nested tests below act as a switch on the header name. Every
								// branch accepts the raw text except 车牌号码, 运输量(吨), 注册时间 and 发证日期.
								string column = columns[m];
								if (column != null)
								{
									if (!(column == "货物名称"))
									{
										if (!(column == "使用性质"))
										{
											if (!(column == "所有人"))
											{
												if (!(column == "住址"))
												{
													if (!(column == "品牌型号"))
													{
														if (!(column == "发证日期"))
														{
															if (!(column == "环保编号"))
															{
																if (!(column == "燃油类型"))
																{
																	if (!(column == "随车清单照片地址"))
																	{
																		if (!(column == "发动机铭牌照片地址"))
																		{
																			if (!(column == "行驶证照片地址"))
																			{
																				if (!(column == "车队名称"))
																				{
																					if (!(column == "注册时间"))
																					{
																						if (!(column == "车辆识别代码"))
																						{
																							if (!(column == "行驶证号"))
																							{
																								if (!(column == "车牌号码"))
																								{
																									if (!(column == "车牌颜色"))
																									{
																										if (!(column == "运输量(吨)"))
																										{
																											if (!(column == "排放阶段"))
																											{
																												if (column == "发动机号")
																												{
																													parameterInfo.engineNum = cellResult.Message;
																													cellResult.Code = 1;
																												}
																											}
																											else
																											{
																												parameterInfo.paiFangDuan = cellResult.Message;
																												cellResult.Code = 1;
																											}
																										}
																										else
																										{
																											// A blank cell is accepted as 0, text that does not
																											// parse is rejected, a negative number is rejected,
																											// and any other number is stored. For example,
																											// "12.5" gives 12.5 and "" gives 0.
																											decimal tons;
																											if (!decimal.TryParse(cellResult.Message, out tons) && !string.IsNullOrWhiteSpace(cellResult.Message))
																											{
																												cellResult.Message = columns[m] + ":" + cellResult.Message + "|数据格式不合格";
																											}
																											else if (tons < 0m)
																											{
																												cellResult.Message = string.Concat(new string[]
																												{
																													columns[m],
																													":",
																													cellResult.Message,
																													"|数据必须大于0"
																												});
																											}
																											else
																											{
																												parameterInfo.yunShuLiang = tons;
																												cellResult.Code = 1;
																											}
																										}
																									}
																									else
																									{
																										parameterInfo.plateColor = cellResult.Message;
																										cellResult.Code = 1;
																									}
																								}
																								else
																								{
																									// 车牌号码 is the only required cell in this mode;
																									// SaveParameterInfo later looks the plate up by it.
																									if (!string.IsNullOrEmpty(cellResult.Message))
																									{
																										parameterInfo.plateNumber = cellResult.Message;
																										cellResult.Code = 1;
																									}
																									else
																									{
																										cellResult.Message = string.Concat(new string[]
																										{
																											columns[m],
																											":",
																											cellResult.Message,
																											"|数据为空"
																										});
																									}
																								}
																							}
																							else
																							{
																								parameterInfo.driverNum = cellResult.Message;
																								cellResult.Code = 1;
																							}
																						}
																						else
																						{
																							parameterInfo.carVinNum = cellResult.Message;
																							cellResult.Code = 1;
																						}
																					}
																					else
																					{
																						// 注册时间 is optional. When given it must parse as a
																						// date, but the raw text is what gets stored.
																						parameterInfo.registeredTime = cellResult.Message;
																						if (!string.IsNullOrEmpty(cellResult.Message))
																						{
																							DateTime registeredTime = default(DateTime);
																							if (!DateTime.TryParse(cellResult.Message, out registeredTime))
																							{
																								cellResult.Message = string.Concat(new string[]
																								{
																									columns[m],
																									":",
																									cellResult.Message,
																									"|时间格式不合格"
																								});
																							}
																							else
																							{
																								cellResult.Code = 1;
																							}
																						}
																						else
																						{
																							cellResult.Code = 1;
																						}
																					}
																				}
																				else
																				{
																					parameterInfo.goodsName = cellResult.Message;
																					cellResult.Code = 1;
																				}
																			}
																			else
																			{
																				parameterInfo.driverCardImage = cellResult.Message;
																				cellResult.Code = 1;
																			}
																		}
																		else
																		{
																			parameterInfo.engineImgUrl = cellResult.Message;
																			cellResult.Code = 1;
																		}
																	}
																	else
																	{
																		parameterInfo.driverCardImage2 = cellResult.Message;
																		cellResult.Code = 1;
																	}
																}
																else
																{
																	parameterInfo.fuelType = cellResult.Message;
																	cellResult.Code = 1;
																}
															}
															else
															{
																parameterInfo.greenNum = cellResult.Message;
																cellResult.Code = 1;
															}
														}
														else
														{
															// 发证日期 follows the same optional date rule as 注册时间.
															parameterInfo.issueDate = cellResult.Message;
															if (!string.IsNullOrEmpty(cellResult.Message))
															{
																DateTime issueDate = default(DateTime);
																if (!DateTime.TryParse(cellResult.Message, out issueDate))
																{
																	cellResult.Message = string.Concat(new string[]
																	{
																		columns[m],
																		":",
																		cellResult.Message,
																		"|时间格式不合格"
																	});
																}
																else
																{
																	cellResult.Code = 1;
																}
															}
															else
															{
																cellResult.Code = 1;
															}
														}
													}
													else
													{
														parameterInfo.vehicleModel = cellResult.Message;
														cellResult.Code = 1;
													}
												}
												else
												{
													parameterInfo.userAddress = cellResult.Message;
													cellResult.Code = 1;
												}
											}
											else
											{
												parameterInfo.ownerName = cellResult.Message;
												cellResult.Code = 1;
											}
										}
										else
										{
											parameterInfo.useCharacter = cellResult.Message;
											cellResult.Code = 1;
										}
									}
									else
									{
										parameterInfo.huowuName = cellResult.Message;
										cellResult.Code = 1;
									}
								}
								// Same rejection as in mode 0: the first bad cell ends the row and
								// the whole checking pass.
								if (cellResult.Code != 1)
								{
									rowValid = false;
									base.BeginInvoke(this.msgDelegate, new object[]
									{
										string.Concat(new object[]
										{
											"第",
											l + 1,
											"行|列：",
											columns[m],
											"|数据异常：",
											cellResult.Message
										})
									});
									base.BeginInvoke(this.msgDelegate, new object[]
									{
										"哪行报错，就检测哪行的数据是否合格！！！"
									});
									break;
								}
							}
							if (rowValid)
							{
								base.BeginInvoke(this.msgDelegate, new object[]
								{
									"第" + (l + 1) + "行|经检测数据合格！"
								});
								rowResult.Code = 1;
								rowResult.Message = "校验成功";
								rowResult.data = parameterInfo;
							}
							else
							{
								allRowsValid = false;
								break;
							}
							rowResults.Add(rowResult);
						}
						// Save pass for mode 1, with the same counting and logging as mode 0 but
						// without the plate-number cleanup.
						if (allRowsValid)
						{
							base.BeginInvoke(this.msgDelegate, new object[]
							{
								"开始导入数据库："
							});
							int addedCount = 0;
							int failedCount = 0;
							for (int n = 0; n < rowResults.Count; n++)
							{
								Form_ImportExcel.ProgressChanger method2 = new Form_ImportExcel.ProgressChanger(this.setProgressCount);
								base.Invoke(method2, new object[]
								{
									rowResults.Count
								});
								string message = "";
								ParameterInfo parameterInfo = rowResults[n].data as ParameterInfo;
								// SaveParameterInfo fails the row when the plate is not found in
								// Sys_Park_Plate.
								ResultVO saveResult = this.SaveParameterInfo(parameterInfo);
								if (saveResult.Code == 1)
								{
									addedCount++;
									message = "|车牌台账：" + parameterInfo.plateNumber + "|添加成功";
								}
								else
								{
									failedCount++;
									message = "|车牌台账：" + parameterInfo.plateNumber + "|" + saveResult.Message;
								}
								bgWorker.ReportProgress(n);
								base.BeginInvoke(this.msgDelegate, new object[]
								{
									string.Concat(new object[]
									{
										"第",
										n + 1,
										"行  ",
										message
									})
								});
							}
							base.BeginInvoke(this.msgDelegate, new object[]
							{
								"添加完成，总共添加成功：" + addedCount + "条,失败：" + failedCount + "条"
							});
							imported = addedCount > 0;
						}
						else
						{
							MessageBox.Show("表格数据检测不合格！请参考检测结果改进表格", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
					else
					{
						MessageBox.Show("表格为空或格式不对，请检查表格！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else
				{
					// Mode 2: parking spaces per person and area.
					if (Form_ImportExcel.importType == 2)
					{
						if (excelTableByOleDB != null && excelTableByOleDB.Rows.Count > 0)
						{
							// Seven headers, all required to exist; 人员姓名 and 区域名称 must also match
							// database rows.
							string[] columns = new string[]
							{
								"人员姓名",
								"区域名称",
								"车位名称",
								"车位数量",
								"开始时间",
								"结束时间",
								"车位地址"
							};
							// Same two-pass flow, filling an AreaSpaceInfo per row.
							bool allRowsValid = true;
							ResultVO cellResult = null;
							base.BeginInvoke(this.msgDelegate, new object[]
							{
								"开始检测文件是否合格："
							});
							List<ResultVO> rowResults = new List<ResultVO>();
							for (int row = 0; row < excelTableByOleDB.Rows.Count; row++)
							{
								bool rowValid = true;
								ResultVO rowResult = new ResultVO();
								rowResult.Code = 0;
								rowResult.Message = "数据校验不通过";
								AreaSpaceInfo areaSpaceInfo = new AreaSpaceInfo();
								for (int col = 0; col < columns.Length; col++)
								{
									cellResult = this.GetDataByRows(excelTableByOleDB.Rows[row], columns[col]);
									if (cellResult.Code != 1)
									{
										rowValid = false;
										base.BeginInvoke(this.msgDelegate, new object[]
										{
											string.Concat(new object[]
											{
												"第",
												row + 1,
												"行|列：",
												columns[col],
												"|",
												cellResult.Message
											})
										});
										base.BeginInvoke(this.msgDelegate, new object[]
										{
											"哪行报错，就检测哪行的数据是否合格！！！"
										});
										break;
									}
									cellResult.Code = 0;
									string column = columns[col];
									if (column != null)
									{
										if (!(column == "人员姓名"))
										{
											if (!(column == "区域名称"))
											{
												if (!(column == "开始时间"))
												{
													if (!(column == "结束时间"))
													{
														if (!(column == "车位名称"))
														{
															if (!(column == "车位地址"))
															{
																// 车位数量 must parse to a positive integer here, unlike
																// mode 0 where a bad count becomes 1; "0" or "x"
																// fails the row.
																if (column == "车位数量")
																{
																	int spaceCount;
																	int.TryParse(cellResult.Message, out spaceCount);
																	if (spaceCount <= 0)
																	{
																		cellResult.Message = string.Concat(new string[]
																		{
																			columns[col],
																			":",
																			cellResult.Message,
																			"|数据必须大于0"
																		});
																	}
																	else
																	{
																		areaSpaceInfo.spaceCount = spaceCount;
																		cellResult.Code = 1;
																	}
																}
															}
															else
															{
																areaSpaceInfo.houseName = cellResult.Message;
																cellResult.Code = 1;
															}
														}
														else
														{
															areaSpaceInfo.spaceName = cellResult.Message;
															cellResult.Code = 1;
														}
													}
													else
													{
														// 结束时间 and 开始时间 are optional. Text that is given
														// must parse as a date, and it is stored raw for
														// SaveSpace to parse again.
														areaSpaceInfo.endTime = cellResult.Message;
														if (!string.IsNullOrEmpty(cellResult.Message))
														{
															DateTime endTime = default(DateTime);
															if (!DateTime.TryParse(cellResult.Message, out endTime))
															{
																cellResult.Message = string.Concat(new string[]
																{
																	columns[col],
																	":",
																	cellResult.Message,
																	"|时间格式不合格"
																});
															}
															else
															{
																cellResult.Code = 1;
															}
														}
														else
														{
															cellResult.Code = 1;
														}
													}
												}
												else
												{
													areaSpaceInfo.beginTime = cellResult.Message;
													if (!string.IsNullOrEmpty(cellResult.Message))
													{
														DateTime beginTime = default(DateTime);
														if (!DateTime.TryParse(cellResult.Message, out beginTime))
														{
															cellResult.Message = string.Concat(new string[]
															{
																columns[col],
																":",
																cellResult.Message,
																"|时间格式不合格"
															});
														}
														else
														{
															cellResult.Code = 1;
														}
													}
													else
													{
														cellResult.Code = 1;
													}
												}
											}
											else
											{
												// The area name is trimmed before the lookup, so "
												// A1 " matches an area whose parkName is "A1".
												if (!string.IsNullOrEmpty(cellResult.Message))
												{
													areaSpaceInfo.cParkAreaName = cellResult.Message.Trim();
													cellResult.Code = 1;
													// Code is set to 1 first and put back to 0 when no
													// Sys_Park_Area row has this parkName.
													areaSpaceInfo.cParkAreaId = DBHelper.ExecuteScalar("select id from Sys_Park_Area where parkName='" + Form_ImportExcel.SqlText(areaSpaceInfo.cParkAreaName) + "'");
													if (areaSpaceInfo.cParkAreaId <= 0)
													{
														cellResult.Code = 0;
														cellResult.Message = string.Concat(new string[]
														{
															columns[col],
															":",
															cellResult.Message,
															"|区域名称不存在"
														});
													}
												}
												else
												{
													cellResult.Message = string.Concat(new string[]
													{
														columns[col],
														":",
														cellResult.Message,
														"|数据为空"
													});
												}
											}
										}
										else
										{
											if (!string.IsNullOrEmpty(cellResult.Message))
											{
												// The trimmed name must find a personId in
												// V_Park_PlateList by pName, read through
												// ExecuteLongValue.
												areaSpaceInfo.personName = cellResult.Message.Trim();
												cellResult.Code = 1;
												areaSpaceInfo.personId = DBHelper.ExecuteLongValue("select personId from V_Park_PlateList where pName='" + Form_ImportExcel.SqlText(areaSpaceInfo.personName) + "'");
												if (areaSpaceInfo.personId <= 0L)
												{
													cellResult.Code = 0;
													cellResult.Message = string.Concat(new string[]
													{
														columns[col],
														":",
														cellResult.Message,
														"|人员姓名不存在"
													});
												}
											}
											else
											{
												cellResult.Message = string.Concat(new string[]
												{
													columns[col],
													":",
													cellResult.Message,
													"|数据为空"
												});
											}
										}
									}
									if (cellResult.Code != 1)
									{
										rowValid = false;
										base.BeginInvoke(this.msgDelegate, new object[]
										{
											string.Concat(new object[]
											{
												"第",
												row + 1,
												"行|列：",
												columns[col],
												"|数据异常：",
												cellResult.Message
											})
										});
										base.BeginInvoke(this.msgDelegate, new object[]
										{
											"哪行报错，就检测哪行的数据是否合格！！！"
										});
										break;
									}
								}
								if (rowValid)
								{
									base.BeginInvoke(this.msgDelegate, new object[]
									{
										"第" + (row + 1) + "行|经检测数据合格！"
									});
									rowResult.Code = 1;
									rowResult.Message = "校验成功";
									rowResult.data = areaSpaceInfo;
								}
								else
								{
									allRowsValid = false;
									break;
								}
								rowResults.Add(rowResult);
							}
							// Save pass for mode 2, logging the person name of each row.
							if (allRowsValid)
							{
								base.BeginInvoke(this.msgDelegate, new object[]
								{
									"开始导入数据库："
								});
								int addedCount = 0;
								int failedCount = 0;
								for (int index = 0; index < rowResults.Count; index++)
								{
									Form_ImportExcel.ProgressChanger method3 = new Form_ImportExcel.ProgressChanger(this.setProgressCount);
									base.Invoke(method3, new object[]
									{
										rowResults.Count
									});
									string message = "";
									AreaSpaceInfo areaSpaceInfo = rowResults[index].data as AreaSpaceInfo;
									ResultVO saveResult = this.SaveSpace(areaSpaceInfo);
									if (saveResult.Code == 1)
									{
										addedCount++;
										message = "|车位信息：" + areaSpaceInfo.personName + "|添加成功";
									}
									else
									{
										failedCount++;
										message = "|车位信息：" + areaSpaceInfo.personName + "|" + saveResult.Message;
									}
									bgWorker.ReportProgress(index);
									base.BeginInvoke(this.msgDelegate, new object[]
									{
										string.Concat(new object[]
										{
											"第",
											index + 1,
											"行  ",
											message
										})
									});
								}
								base.BeginInvoke(this.msgDelegate, new object[]
								{
									"添加完成，总共添加成功：" + addedCount + "条,失败：" + failedCount + "条"
								});
								imported = addedCount > 0;
							}
							else
							{
								MessageBox.Show("表格数据检测不合格！请参考检测结果改进表格", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
						}
						else
						{
							MessageBox.Show("表格为空或格式不对，请检查表格！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
			}
			// imported goes into e.Cancel, so RunWorkerCompleted sees Cancelled true when at least
			// one row was saved and logs the success line. A failed check or an empty sheet leaves
			// it false, which leads to the failure line.
			e.Cancel = imported;
		}

		/// <summary>
		/// Inserts or updates the single Sys_Park_Person_AreaNum row for this area and person pair,
		/// under syncRoot. It returns Code 1 with 成功 when the statement touched a row.
		/// </summary>
		private ResultVO SaveSpace(AreaSpaceInfo space)
		{
			ResultVO result;
			lock (Form_ImportExcel.syncRoot)
			{
				ResultVO resultVO = new ResultVO();
				resultVO.Code = 0;
				resultVO.Message = "操作失败";
				DateTime beginTime = default(DateTime);
				// Blank or unparsable times become DateTime.MinValue. A filled start with a blank
				// end is therefore rejected by the next test, while a blank start with any end
				// passes and is written as 0001-01-01 00:00:00.
				DateTime.TryParse(space.beginTime, out beginTime);
				DateTime endTime = default(DateTime);
				DateTime.TryParse(space.endTime, out endTime);
				if (beginTime > endTime)
				{
					resultVO.Message = "开始时间必须小于结束时间!";
					result = resultVO;
				}
				else
				{
					StringBuilder stringBuilder = new StringBuilder();
					// The area and person pair is the key. An existing row is overwritten with the
					// new count, names and times; otherwise a row is inserted.
					long areaNumId = DBHelper.ExecuteScalar(string.Concat(new object[]
					{
						"select id from Sys_Park_Person_AreaNum where cParkAreaId=",
						space.cParkAreaId,
						" and personId=",
						space.personId
					}));
					if (areaNumId > 0L)
					{
						stringBuilder.Append(string.Concat(new object[]
						{
							"update Sys_Park_Person_AreaNum set spaceCount=",
							space.spaceCount,
							",cParkAreaId=",
							space.cParkAreaId,
							",spaceName='",
							Form_ImportExcel.SqlText(space.spaceName),
							"',houseName='",
							Form_ImportExcel.SqlText(space.houseName),
							"',beginTime='",
							beginTime.ToString("yyyy-MM-dd HH:mm:ss"),
							"',endTime='",
							endTime.ToString("yyyy-MM-dd HH:mm:ss"),
							"' where id=",
							areaNumId
						}));
						int rows = DBHelper.ExecuteNonQuery(stringBuilder.ToString());
						if (rows > 0)
						{
							resultVO.Message = "成功";
							resultVO.Code = 1;
						}
						else
						{
							resultVO.Message = "保存失败!";
							result = resultVO;
							// Returning from inside the lock block still releases syncRoot.
							return result;
						}
					}
					else
					{
						stringBuilder.Append(string.Concat(new object[]
						{
							"insert into Sys_Park_Person_AreaNum(cParkAreaId,personId,spaceCount,spaceName,houseName,beginTime,endTime) values(",
							space.cParkAreaId,
							",",
							space.personId,
							",",
							space.spaceCount,
							",'",
							Form_ImportExcel.SqlText(space.spaceName),
							"','",
							Form_ImportExcel.SqlText(space.houseName),
							"','",
							beginTime.ToString("yyyy-MM-dd HH:mm:ss"),
							"','",
							endTime.ToString("yyyy-MM-dd HH:mm:ss"),
							"')"
						}));
						int rows = DBHelper.ExecuteNonQuery(stringBuilder.ToString());
						if (rows > 0)
						{
							resultVO.Message = "成功";
							resultVO.Code = 1;
						}
						else
						{
							resultVO.Message = "保存失败!";
							result = resultVO;
							return result;
						}
					}
					result = resultVO;
				}
			}
			return result;
		}

		/// <summary>
		/// Writes the ledger fields of one plate into Sys_Park_Plate_Parameter under syncRoot,
		/// keyed by the plate's id. The plate must already exist in Sys_Park_Plate, which is why
		/// the ledger picker asks for vehicles to be imported first.
		/// </summary>
		private ResultVO SaveParameterInfo(ParameterInfo person)
		{
			ResultVO result;
			lock (Form_ImportExcel.syncRoot)
			{
				ResultVO resultVO = new ResultVO();
				resultVO.Code = 0;
				resultVO.Message = "操作失败";
				long plateId = DBHelper.ExecuteLongValue("select id from Sys_Park_Plate where plateNumber='" + Form_ImportExcel.SqlText(person.plateNumber) + "'");
				if (plateId <= 0L)
				{
					resultVO.Message = "操作失败：此车牌未提前录入,请先录入车牌";
					result = resultVO;
				}
				else
				{
					StringBuilder stringBuilder = new StringBuilder();
					// One parameter row per plateId: it is updated when found and inserted
					// otherwise. Both paths set createTime to the database's current time, and the
					// insert writes dataType 0.
					long parameterId = DBHelper.ExecuteLongValue("select id from Sys_Park_Plate_Parameter where plateId=" + plateId);
					if (parameterId > 0L)
					{
						stringBuilder.Append(string.Concat(new object[]
						{
							"update Sys_Park_Plate_Parameter set yunShuLiang=",
							person.yunShuLiang,
							","
						}));
						stringBuilder.Append("paiFangDuan='" + Form_ImportExcel.SqlText(person.paiFangDuan) + "',engineNum='" + Form_ImportExcel.SqlText(person.engineNum) + "',");
						stringBuilder.Append("driverNum='" + Form_ImportExcel.SqlText(person.driverNum) + "',carVinNum='" + Form_ImportExcel.SqlText(person.carVinNum) + "',");
						stringBuilder.Append("registeredTime='" + Form_ImportExcel.SqlText(person.registeredTime) + "',goodsName='" + Form_ImportExcel.SqlText(person.goodsName) + "',");
						stringBuilder.Append("fuelType='" + Form_ImportExcel.SqlText(person.fuelType) + "',greenNum='" + Form_ImportExcel.SqlText(person.greenNum) + "',plateColor='" + Form_ImportExcel.SqlText(person.plateColor) + "',");
						stringBuilder.Append("driverCardImage='" + Form_ImportExcel.SqlText(person.driverCardImage) + "',driverCardImage2='" + Form_ImportExcel.SqlText(person.driverCardImage2) + "',engineImgUrl='" + Form_ImportExcel.SqlText(person.engineImgUrl) + "',plateNumber='" + Form_ImportExcel.SqlText(person.plateNumber) + "',createTime=GetDate(),");
						stringBuilder.Append("useCharacter='" + Form_ImportExcel.SqlText(person.useCharacter) + "',ownerName='" + Form_ImportExcel.SqlText(person.ownerName) + "',userAddress='" + Form_ImportExcel.SqlText(person.userAddress) + "',vehicleModel='" + Form_ImportExcel.SqlText(person.vehicleModel) + "',issueDate='" + Form_ImportExcel.SqlText(person.issueDate) + "',huowuName='" + Form_ImportExcel.SqlText(person.huowuName) + "' ");
						stringBuilder.Append(" where id=" + parameterId);
					}
					else
					{
						stringBuilder.Append("insert into Sys_Park_Plate_Parameter(dataType,plateNumber,plateId,yunShuLiang,paiFangDuan,engineNum,");
						stringBuilder.Append("driverNum,carVinNum,registeredTime,goodsName,driverCardImage,driverCardImage2,engineImgUrl,fuelType,greenNum,plateColor,createTime,useCharacter,ownerName,userAddress,vehicleModel,issueDate,huowuName) values(0,");
						stringBuilder.Append(string.Concat(new object[]
						{
							"'",
							Form_ImportExcel.SqlText(person.plateNumber),
							"',",
							plateId,
							",",
							person.yunShuLiang,
							",'",
							Form_ImportExcel.SqlText(person.paiFangDuan),
							"',"
						}));
						stringBuilder.Append("'" + Form_ImportExcel.SqlText(person.engineNum) + "','" + Form_ImportExcel.SqlText(person.driverNum) + "','" + Form_ImportExcel.SqlText(person.carVinNum) + "',");
						stringBuilder.Append("'" + Form_ImportExcel.SqlText(person.registeredTime) + "','" + Form_ImportExcel.SqlText(person.goodsName) + "',");
						stringBuilder.Append("'" + Form_ImportExcel.SqlText(person.driverCardImage) + "','" + Form_ImportExcel.SqlText(person.driverCardImage2) + "','" + Form_ImportExcel.SqlText(person.engineImgUrl) + "','" + Form_ImportExcel.SqlText(person.fuelType) + "','" + Form_ImportExcel.SqlText(person.greenNum) + "','" + Form_ImportExcel.SqlText(person.plateColor) + "',GetDate(),");
						stringBuilder.Append("'" + Form_ImportExcel.SqlText(person.useCharacter) + "','" + Form_ImportExcel.SqlText(person.ownerName) + "','" + Form_ImportExcel.SqlText(person.userAddress) + "','" + Form_ImportExcel.SqlText(person.vehicleModel) + "','" + Form_ImportExcel.SqlText(person.issueDate) + "','" + Form_ImportExcel.SqlText(person.huowuName) + "')");
					}
					// Code 1 only when the statement affected at least one row.
					int rows = DBHelper.ExecuteNonQuery(stringBuilder.ToString());
					if (rows > 0)
					{
						resultVO.Code = 1;
						resultVO.Message = "操作成功";
					}
					else
					{
						resultVO.Code = 0;
						resultVO.Message = "数据库操作失败";
					}
					result = resultVO;
				}
			}
			return result;
		}

		/// <summary>
		/// Saves one checked row under syncRoot. It applies per-user limits, inserts or updates the
		/// person and then the plate, links auth groups, optionally evens out balances, and writes
		/// a charge record and an operation record. A failing step returns a Code 0 result whose
		/// message names that step, and the later steps are skipped.
		/// </summary>
		private ResultVO SavePerson(Person person, bool personNameFlag)
		{
			ResultVO result;
			lock (Form_ImportExcel.syncRoot)
			{
				ResultVO resultVO = new ResultVO();
				resultVO.Code = 0;
				resultVO.Message = "操作失败";
				// Config-based cap for one named user: once that user has created this many plates
				// in V_Park_PlateList, every further row is refused.
				if (ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Open == 1 && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName) && ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName.Equals(Form_Main.user.userName))
				{
					int plateCount = DBHelper.ExecuteScalar("select count(1) from V_Park_PlateList where createName='" + Form_ImportExcel.SqlText(Form_Main.user.userName) + "'");
					if (plateCount >= ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Count)
					{
						resultVO.Message = "录入车牌超过了规定数量,禁止录入";
						result = resultVO;
						return result;
					}
				}
				// Per-user settings read with key 51000 and the user id. The cap applies only when
				// the open flag is "1" and the parsed count is positive, so an unparsable count
				// turns it off.
				string limitCarCountOpen = CommonDao.getCommonValue("limitCarCountOpen", 51000, Form_Main.user.id.ToString());
				string limitCarCountValue = CommonDao.getCommonValue("limitCarCount", 51000, Form_Main.user.id.ToString());
				int limitCarCount;
				int.TryParse(limitCarCountValue, out limitCarCount);
				if ("1".Equals(limitCarCountOpen) && limitCarCount > 0)
				{
					int plateCount = DBHelper.ExecuteScalar("select count(1) from V_Park_PlateList_Query where createName='" + Form_ImportExcel.SqlText(Form_Main.user.userName) + "'");
					if (plateCount >= limitCarCount)
					{
						resultVO.Message = "录入车牌超过了规定数量,禁止录入";
						result = resultVO;
						return result;
					}
				}
				DateTime plateEndTime;
				DateTime.TryParse(person.plate.endTime, out plateEndTime);
				// Latest allowed end time is now plus limitCarTime in the unit limitCarTimeUnit: 0
				// hours, 1 days, 2 months. For example, 3 with unit 1 allows ends up to three days
				// from now. Any other unit leaves the limit at now itself.
				string limitCarTimeOpen = CommonDao.getCommonValue("limitCarTimeOpen", 51000, Form_Main.user.id.ToString());
				string limitCarTimeValue = CommonDao.getCommonValue("limitCarTime", 51000, Form_Main.user.id.ToString());
				int limitCarTime;
				int.TryParse(limitCarTimeValue, out limitCarTime);
				string limitCarTimeUnitValue = CommonDao.getCommonValue("limitCarTimeUnit", 51000, Form_Main.user.id.ToString());
				int limitCarTimeUnit;
				int.TryParse(limitCarTimeUnitValue, out limitCarTimeUnit);
				if ("1".Equals(limitCarTimeOpen) && limitCarTime > 0)
				{
					string limitText = "";
					DateTime dateTime = DateTime.Now;
					if (limitCarTimeUnit != 0)
					{
						if (limitCarTimeUnit != 1)
						{
							if (limitCarTimeUnit == 2)
							{
								dateTime = DateTime.Now.AddMonths(limitCarTime);
								limitText = limitCarTime + "个月";
							}
						}
						else
						{
							dateTime = DateTime.Now.AddDays(limitCarTime);
							limitText = limitCarTime + "天";
						}
					}
					else
					{
						dateTime = DateTime.Now.AddHours(limitCarTime);
						limitText = limitCarTime + "小时";
					}
					// An end time that failed to parse is MinValue, so it never exceeds the limit.
					if (plateEndTime > dateTime)
					{
						resultVO.Message = "有效期时间超过最大有效期时间:" + dateTime.ToString("yyyy-MM-dd HH:mm:ss") + ",禁止录入";
						result = resultVO;
						return result;
					}
				}
				// Person matching. With personNameFlag the row always creates a new person.
				// Otherwise an existing person is found by name, or by number and name when the
				// row carries a number.
				int personId = 0;
				if (personNameFlag)
				{
					personId = 0;
				}
				else
				{
					if (string.IsNullOrEmpty(person.pNumber))
					{
						personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + Form_ImportExcel.SqlText(person.pName) + "'");
					}
					else
					{
						personId = DBHelper.ExecuteScalar(string.Concat(new string[]
						{
							"select id from Sys_Park_Person where pNumber='",
							Form_ImportExcel.SqlText(person.pNumber),
							"' and pName='",
							Form_ImportExcel.SqlText(person.pName),
							"'"
						}));
					}
				}
				if (personId <= 0)
				{
					// A new person without a number gets the next one. The first time, that is
					// MAX(pNumber)+1 from the database; after that, the in-memory counter plus
					// one. For example, a maximum of 120 gives 121, then 122 for the next new
					// person in the same form.
					if (string.IsNullOrEmpty(person.pNumber))
					{
						if (this.pNumber > 0)
						{
							this.pNumber++;
							person.pNumber = this.pNumber.ToString();
						}
						else
						{
							this.pNumber = DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1;
							person.pNumber = this.pNumber.ToString();
						}
					}
					// The new id is read from the Person in the result's data.
					resultVO = PersonDao.Save(person);
					person.id = (resultVO.data as Person).id;
				}
				else
				{
					// Matching an existing person still raises the counter to at least the
					// database maximum, so a later new person is numbered above it.
					this.pNumber = Math.Max(this.pNumber, DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person"));
					person.id = personId;
					resultVO = PersonDao.Update(person);
				}
				// A null or failed person result stops here, before any plate is touched.
				if (resultVO == null || resultVO.Code != 1)
				{
					resultVO = new ResultVO();
					resultVO.Code = 0;
					resultVO.Message = "人员添加失败";
					result = resultVO;
				}
				else
				{
					// From here on, person.id is the saved person's id, used for the plate link,
					// the group link and both records.
					person.plate.personId = (resultVO.data as Person).id;
					person.id = person.plate.personId;
					person.plate.createName = Form_Main.user.userName;
					// Plate matching is by plate number only. An existing plate is updated with
					// this row's data and person; otherwise a new plate is saved with the next
					// cNumber, counted the same way as pNumber.
					int plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + Form_ImportExcel.SqlText(person.plate.plateNumber) + "'");
					if (plateId <= 0)
					{
						if (this.cNumber > 0)
						{
							this.cNumber++;
							person.plate.cNumber = this.cNumber.ToString();
						}
						else
						{
							this.cNumber = DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1;
							person.plate.cNumber = this.cNumber.ToString();
						}
						resultVO = PlateDao.Save(person.plate);
					}
					else
					{
						person.plate.id = plateId;
						resultVO = PlateDao.Update(person.plate);
					}
					// The plate DAO's message is kept behind the 车牌添加失败 prefix.
					if (resultVO.Code != 1)
					{
						string plateMessage = resultVO.Message;
						resultVO = new ResultVO();
						resultVO.Code = 0;
						resultVO.Message = "车牌添加失败-" + plateMessage;
						result = resultVO;
					}
					else
					{
						Plate plate = resultVO.data as Plate;
						person.plate.id = plate.id;
						string groupIds = "";
						// A groupName with commas is looked up name by name, and the ids are
						// joined back with commas in the same order; for example, names with ids 3
						// and 7 give "3,7". A single name is looked up once.
						if (person.groupName.Contains(","))
						{
							string[] array = person.groupName.Split(new char[]
							{
								','
							});
							for (int i = 0; i < array.Length; i++)
							{
								if (i == 0)
								{
									groupIds += DBHelper.ExecuteScalar("select id from Sys_Park_AuthGroup where 1=1 and (isDel =0 or isDel is null) and aName='" + Form_ImportExcel.SqlText(array[i]) + "' ");
								}
								else
								{
									groupIds = groupIds + "," + DBHelper.ExecuteScalar("select id from Sys_Park_AuthGroup where 1=1 and (isDel =0 or isDel is null) and aName='" + Form_ImportExcel.SqlText(array[i]) + "' ");
								}
							}
						}
						else
						{
							groupIds = DBHelper.ExecuteScalar("select id from Sys_Park_AuthGroup where 1=1 and (isDel =0 or isDel is null) and aName='" + Form_ImportExcel.SqlText(person.groupName) + "' ").ToString();
						}
						// The id list goes to PersonDao.SaveAuthGroup with the person's id; its
						// failure message is passed on together with the group names.
						resultVO = PersonDao.SaveAuthGroup(person.id, groupIds);
						if (resultVO.Code != 1)
						{
							string groupMessage = resultVO.Message;
							resultVO = new ResultVO();
							resultVO.Code = 0;
							resultVO.Message = "权限组添加失败-" + groupMessage + "|groupName=" + person.groupName;
							result = resultVO;
						}
						else
						{
							// With BalanceByPerson on and the person owning more than one plate,
							// the HAVING clause returns the largest balance among them, and a
							// positive value is written to all of that person's plates. For
							// example, balances 0 and 50 both become 50.
							if (ParkConfig.ParkFix_BalanceByPerson == 1)
							{
								decimal balance = DBHelper.ExecuteDecimal(string.Concat(new object[]
								{
									"select max(balance) as balance  from Sys_Park_Plate where  personId=",
									person.id,
									" HAVING count(1)>1"
								}));
								if (balance > 0m)
								{
									DBHelper.ExecuteNonQuery(string.Concat(new object[]
									{
										"update Sys_Park_Plate set balance=",
										balance,
										" where personId=",
										person.id
									}));
								}
							}
							// Charge record for the import: money received and paid equal the
							// balance when positive, else 0, and chargeType is 1.
							PlateCharge plateCharge = new PlateCharge();
							plateCharge.balance = person.plate.balance;
							plateCharge.freeTime = person.plate.freeTime;
							plateCharge.personId = person.id;
							plateCharge.personName = person.pName;
							plateCharge.personPhone = person.pPhone;
							plateCharge.personAddress = person.pAddress;
							plateCharge.plateNumber = person.plate.plateNumber;
							plateCharge.pParkSpaceCount = person.pParkSpaceCount;
							plateCharge.plateParkingSpaceName = person.plate.plateParkingSpaceName;
							plateCharge.createName = Form_Main.user.userName;
							plateCharge.beginTime = person.plate.beginTime;
							plateCharge.endTime = person.plate.endTime;
							plateCharge.chargeType = 1;
							plateCharge.authType = person.plate.authType;
							plateCharge.receiveMoney = ((person.plate.balance > 0m) ? person.plate.balance : 0m);
							plateCharge.factMoney = ((person.plate.balance > 0m) ? person.plate.balance : 0m);
							plateCharge.remark = "Excel导入新增";
							// The order number is M followed by the time to the second, so two
							// rows saved within the same second get the same number.
							plateCharge.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
							DateTime beginTime;
							DateTime.TryParse(person.plate.beginTime, out beginTime);
							DateTime endTime;
							DateTime.TryParse(person.plate.endTime, out endTime);
							// payCount is the first element of DateUtil.toResult in month format
							// when the end is after the start, otherwise 0; the unit is always 月.
							if (endTime > beginTime)
							{
								int[] diff = DateUtil.toResult(beginTime, endTime, DateUtil.diffResultFormat.month);
								plateCharge.payCount = diff[0];
							}
							else
							{
								plateCharge.payCount = 0;
							}
							plateCharge.payUnit = "月";
							PlateChargeDao.Save(plateCharge);
							// Operation record with OpType 9 for the import. plateStandard is
							// written as 0 regardless of the row's 月租标准.
							PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
							plateOperationRecord.personName = person.pName;
							plateOperationRecord.personPhone = person.pPhone;
							plateOperationRecord.personAddress = person.pAddress;
							plateOperationRecord.plateNumber = person.plate.plateNumber;
							plateOperationRecord.OpName = Form_Main.user.userName;
							plateOperationRecord.beginTime = person.plate.beginTime;
							plateOperationRecord.endTime = person.plate.endTime;
							plateOperationRecord.personId = person.id;
							plateOperationRecord.plateId = person.plate.id;
							plateOperationRecord.pSex = person.pSex;
							plateOperationRecord.departId = person.departId;
							plateOperationRecord.pParkSpaceCount = person.pParkSpaceCount;
							plateOperationRecord.pNumber = person.pNumber;
							plateOperationRecord.plateType = person.plate.plateType;
							plateOperationRecord.plateParkingSpaceName = person.plate.plateParkingSpaceName;
							plateOperationRecord.authType = person.plate.authType;
							plateOperationRecord.pChargeId = person.plate.pChargeId;
							plateOperationRecord.plateStandard = 0;
							plateOperationRecord.balance = person.plate.balance;
							plateOperationRecord.cNumber = person.plate.cNumber;
							plateOperationRecord.pRemark = person.plate.pRemark;
							plateOperationRecord.cardNumber = person.plate.cardNumber;
							plateOperationRecord.groupName = person.groupName;
							plateOperationRecord.OpType = 9;
							plateOperationRecord.OpContent = "Excel导入新增";
							PlateOperationRecordDao.Save(plateOperationRecord);
							// On full success the result is the one returned by SaveAuthGroup.
							result = resultVO;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Reads one cell by header name. It returns Code 1 with the cell text when the column
		/// exists, where a DBNull cell gives an empty string. It returns Code 0 with a not-found
		/// message when the header is absent, and Code 0 with the exception message if the read
		/// throws.
		/// </summary>
		private ResultVO GetDataByRows(DataRow dataRow, string title)
		{
			ResultVO resultVO = new ResultVO();
			resultVO.Code = 0;
			resultVO.Message = "解析异常";
			ResultVO result;
			try
			{
				if (dataRow.Table.Columns.Contains(title))
				{
					resultVO.Code = 1;
					resultVO.Message = ((dataRow[title] != null) ? dataRow[title].ToString() : "");
				}
				else
				{
					resultVO.Message = "找不到列：" + title;
				}
			}
			catch (Exception ex)
			{
				resultVO.Message = ex.Message;
			}
			result = resultVO;
			return result;
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted SQL literal; for example,
		/// O'Hara becomes O''Hara. null is returned unchanged.
		/// </summary>
		private static string SqlText(string value)
		{
			return (value != null) ? value.Replace("'", "''") : value;
		}

		/// <summary>
		/// Runs on the UI thread for each ReportProgress; the percentage is ignored and the bar
		/// moves by one Step.
		/// </summary>
		private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.progressBar.PerformStep();
		}

		/// <summary>
		/// Re-enables the import button and reports the outcome. Cancelled carries DoWork's
		/// imported flag. Error is set when DoWork threw, and a message box then shows the
		/// exception text.
		/// </summary>
		private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.btn_import.Enabled = true;
			bool cancelled = e.Cancelled;
			if (cancelled)
			{
				base.BeginInvoke(this.msgDelegate, new object[]
				{
					"导入Excel成功"
				});
			}
			else
			{
				if (e.Error != null)
				{
					MessageBox.Show(e.Error.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					base.BeginInvoke(this.msgDelegate, new object[]
					{
						"导入Excel失败"
					});
				}
			}
		}

		/// <summary>
		/// Closes the dialog with Cancel as its result.
		/// </summary>
		private void btn_cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Picks the mode from the first non-empty path box in the order vehicles, ledger, spaces,
		/// so a path left in an earlier box wins over a later one. It clears the log, disables the
		/// button and starts the worker. If the worker is already busy, nothing new starts and the
		/// button stays disabled until the running job completes.
		/// </summary>
		private void btn_import_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.txt_fileName.Text))
			{
				Form_ImportExcel.importType = 0;
				this.txt_remark.Text = "";
				Form_ImportExcel.msgBuilder.Clear();
				this.btn_import.Enabled = false;
				if (!this.bw.IsBusy)
				{
					this.bw.RunWorkerAsync(this.txt_fileName.Text);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(this.txt_fileName2.Text))
				{
					Form_ImportExcel.importType = 1;
					this.txt_remark.Text = "";
					Form_ImportExcel.msgBuilder.Clear();
					this.btn_import.Enabled = false;
					if (!this.bw.IsBusy)
					{
						this.bw.RunWorkerAsync(this.txt_fileName2.Text);
					}
				}
				else
				{
					if (!string.IsNullOrEmpty(this.txt_fileName3.Text))
					{
						Form_ImportExcel.importType = 2;
						this.txt_remark.Text = "";
						Form_ImportExcel.msgBuilder.Clear();
						this.btn_import.Enabled = false;
						if (!this.bw.IsBusy)
						{
							this.bw.RunWorkerAsync(this.txt_fileName3.Text);
						}
					}
					else
					{
						MessageBox.Show("请选择需要导入的Excel文件!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
		}

		/// <summary>
		/// Lets the user pick an .xls or .xlsx file for the vehicle import, then clears the log.
		/// </summary>
		private void btn_importFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Excel文件|*.xls|Excel文件|*.xlsx";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				this.txt_fileName.Text = fileName;
				this.txt_remark.Text = "";
				Form_ImportExcel.msgBuilder.Clear();
			}
		}

		/// <summary>
		/// Hooks setLogMsg into msgDelegate. This has to happen before any import, since the worker
		/// posts every log line through it.
		/// </summary>
		private void Form_ImportExcel_Load(object sender, EventArgs e)
		{
			this.txt_remark.Text = "";
			Form_ImportExcel.msgBuilder.Clear();
			this.msgDelegate += new Form_ImportExcel.ProgressMsg(this.setLogMsg);
		}

		/// <summary>
		/// Asks for confirmation first, because ledger rows need their plates to exist already,
		/// then fills the second path box.
		/// </summary>
		private void simpleButton1_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("这是导入车辆台账,必须先导入车辆,请确定是否导入台账?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "Excel文件|*.xls|Excel文件|*.xlsx";
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = openFileDialog.FileName;
					this.txt_fileName2.Text = fileName;
					this.txt_remark.Text = "";
					Form_ImportExcel.msgBuilder.Clear();
				}
			}
		}

		/// <summary>
		/// Works like the ledger picker, for the parking-space file in the third path box.
		/// </summary>
		private void simpleButton1_Click_1(object sender, EventArgs e)
		{
			if (MessageBox.Show("这是导入车库车位信息,必须先导入车辆,请确定是否导入车库车位信息?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "Excel文件|*.xls|Excel文件|*.xlsx";
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = openFileDialog.FileName;
					this.txt_fileName3.Text = fileName;
					this.txt_remark.Text = "";
					Form_ImportExcel.msgBuilder.Clear();
				}
			}
		}
	}
}
