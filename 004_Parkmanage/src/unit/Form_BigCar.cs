/*
 * A settings dialog for vehicle-type recognition: it edits feature flags, an axle-counter time and
 * a server IP and port, and lists device rows read from Sys_Park_Control_Other joined to
 * V_Park_Control. On load, InIt copies the static ParkConfig fields into the controls and queries
 * the device rows into the grid. Save writes every control to the ParkConfig section of Config.ini
 * and then mirrors the values into ParkConfig. Edit opens Form_BigCarAdd for one row. Delete
 * clears the device fields of the selected rows. Whenever either changes data, InIt runs again, so
 * controls and grid are reloaded together.
 */
using Park_common.config;
using Park_common.unit;
using Park_manage.park;
using System;
using System.Data;
using System.Windows.Forms;

namespace Park_manage.unit
{
	/// <summary>
	/// Everything shown in the dialog comes from the shared static ParkConfig or the database, so
	/// the form keeps no settings state of its own beyond its controls.
	/// </summary>
	public class Form_BigCar : CCWin.Skin_DevExpress
	{
		public Form_BigCar()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Closing here writes nothing, so neither Config.ini nor ParkConfig sees any edits made in
		/// the dialog.
		/// </summary>
		private void btn_cancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// The file is written first and ParkConfig second, and both happen only when Config.ini
		/// already exists, so a missing file leaves the file and memory unchanged and keeps the
		/// dialog open.
		/// </summary>
		private void btn_save_Click(object sender, EventArgs e)
		{
			IniFiles iniFiles = new IniFiles(Application.StartupPath + "\\Config.ini");
			if (iniFiles != null && iniFiles.ExistINIFile())
			{
				// Each checkbox is stored as "1" when checked and "0" otherwise, the same encoding
				// InIt compares against when it reads ParkConfig back.
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_Open", this.checkBox1.Checked ? "1" : "0");
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_OldPlateCheck", this.checkBox2.Checked ? "1" : "0");
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_serverIP", this.serverIP.Text.Trim());
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_serverPort", this.serverPort.Text.Trim());
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_axleDeviceOpen", this.checkBox_axleDeviceOpen.Checked ? "1" : "0");
				// The ini file gets the NumericUpDown's displayed text, while ParkConfig below
				// gets its Value cast to int.
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_axleDeviceTime", this.numeric_ParkCamera_BigCar_axleDeviceTime.Text.Trim());
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_OldPlateCheck_Yellow", this.ParkCamera_BigCar_OldPlateCheck_Yellow.Checked ? "1" : "0");
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_OldPlateCheck_Green", this.ParkCamera_BigCar_OldPlateCheck_Green.Checked ? "1" : "0");
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_OldPlateCheck_YellowGreen", this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.Checked ? "1" : "0");
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_OldPlateCheck_Blue", this.ParkCamera_BigCar_OldPlateCheck_Blue.Checked ? "1" : "0");
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_OldPlateCheck_axle2", this.ParkCamera_BigCar_OldPlateCheck_axle2.Checked ? "1" : "0");
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_OldPlateCheck_axle4", this.ParkCamera_BigCar_OldPlateCheck_axle4.Checked ? "1" : "0");
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_OldPlateCheck_axle5", this.ParkCamera_BigCar_OldPlateCheck_axle5.Checked ? "1" : "0");
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_OldPlateCheck_axle6", this.ParkCamera_BigCar_OldPlateCheck_axle6.Checked ? "1" : "0");
				iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BigCar_OldPlateCheck_NoCidCheck", this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.Checked ? "1" : "0");
				// These in-memory copies let InIt show the new values if the dialog is reopened in
				// the same session, although the prompt below still asks for a restart before the
				// settings take effect.
				ParkConfig.ParkCamera_BigCar_Open = (this.checkBox1.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_OldPlateCheck = (this.checkBox2.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_axleDeviceOpen = (this.checkBox_axleDeviceOpen.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_axleDeviceTime = (int)this.numeric_ParkCamera_BigCar_axleDeviceTime.Value;
				ParkConfig.ParkCamera_BigCar_serverIP = this.serverIP.Text.Trim();
				ParkConfig.ParkCamera_BigCar_serverPort = (int)this.serverPort.Value;
				ParkConfig.ParkCamera_BigCar_OldPlateCheck_NoCidCheck = (this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_OldPlateCheck_Yellow = (this.ParkCamera_BigCar_OldPlateCheck_Yellow.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_OldPlateCheck_Green = (this.ParkCamera_BigCar_OldPlateCheck_Green.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_OldPlateCheck_YellowGreen = (this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_OldPlateCheck_Blue = (this.ParkCamera_BigCar_OldPlateCheck_Blue.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle2 = (this.ParkCamera_BigCar_OldPlateCheck_axle2.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle4 = (this.ParkCamera_BigCar_OldPlateCheck_axle4.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle5 = (this.ParkCamera_BigCar_OldPlateCheck_axle5.Checked ? 1 : 0);
				ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle6 = (this.ParkCamera_BigCar_OldPlateCheck_axle6.Checked ? 1 : 0);
				MessageBox.Show("保存成功,重启收费系统生效", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// The dialog closes only on the success path, after both the file and memory have
				// been updated.
				base.Close();
			}
			else
			{
				MessageBox.Show("配置文件未找到：" + Application.StartupPath + "\\Config.ini", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// The grid is made read-only before InIt binds data, so rows can only be selected, never
		/// edited in place.
		/// </summary>
		private void Form_BigCar_Load(object sender, EventArgs e)
		{
			this.gridView1.OptionsBehavior.Editable = false;
			this.InIt();
		}

		/// <summary>
		/// Called on load and again after every successful add, edit or delete, it resets every
		/// control from ParkConfig, so unsaved checkbox or text edits are lost when a row dialog
		/// returns OK.
		/// </summary>
		private void InIt()
		{
			this.checkBox1.Checked = (ParkConfig.ParkCamera_BigCar_Open == 1);
			this.checkBox2.Checked = (ParkConfig.ParkCamera_BigCar_OldPlateCheck == 1);
			this.checkBox_axleDeviceOpen.Checked = (ParkConfig.ParkCamera_BigCar_axleDeviceOpen == 1);
			// NumericUpDown throws if the assigned value lies outside its Minimum (default 0) and
			// Maximum (5000 here), so ParkConfig must hold a time in that range.
			this.numeric_ParkCamera_BigCar_axleDeviceTime.Value = ParkConfig.ParkCamera_BigCar_axleDeviceTime;
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.Checked = (ParkConfig.ParkCamera_BigCar_OldPlateCheck_Yellow == 1);
			this.ParkCamera_BigCar_OldPlateCheck_Green.Checked = (ParkConfig.ParkCamera_BigCar_OldPlateCheck_Green == 1);
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.Checked = (ParkConfig.ParkCamera_BigCar_OldPlateCheck_YellowGreen == 1);
			this.ParkCamera_BigCar_OldPlateCheck_Blue.Checked = (ParkConfig.ParkCamera_BigCar_OldPlateCheck_Blue == 1);
			this.ParkCamera_BigCar_OldPlateCheck_axle2.Checked = (ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle2 == 1);
			this.ParkCamera_BigCar_OldPlateCheck_axle4.Checked = (ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle4 == 1);
			this.ParkCamera_BigCar_OldPlateCheck_axle5.Checked = (ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle5 == 1);
			this.ParkCamera_BigCar_OldPlateCheck_axle6.Checked = (ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle6 == 1);
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.Checked = (ParkConfig.ParkCamera_BigCar_OldPlateCheck_NoCidCheck == 1);
			this.serverIP.Text = ParkConfig.ParkCamera_BigCar_serverIP;
			// A port of zero or less is replaced in ParkConfig itself, not just on screen, so a
			// later save writes 8881 to the file.
			if (ParkConfig.ParkCamera_BigCar_serverPort <= 0)
			{
				ParkConfig.ParkCamera_BigCar_serverPort = 8881;
			}
			this.serverPort.Value = ParkConfig.ParkCamera_BigCar_serverPort;
			DataTable dataTable = null;
			try
			{
				// A query failure is reported to the operator and the grid is bound to null, leaving
				// it empty rather than stopping the dialog from opening.
				dataTable = DBHelper.ExecuteDataTable("select r.*,c.cName as 'controlName' from Sys_Park_Control_Other r INNER JOIN V_Park_Control c on r.controlId=c.id ");
			}
			catch (Exception ex)
			{
				MessageBox.Show("读取车型识别设备列表失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// On a query failure dataTable is still null here, which empties the grid.
			this.gridControl1.DataSource = dataTable;
		}

		/// <summary>
		/// With checkbox multi-select, clicking a row whose focused column has an AbsoluteIndex of
		/// 0 or more drops any other selection and selects only that row; when the index is -1 the
		/// existing selection is kept.
		/// </summary>
		private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
		{
			if (this.gridView1.FocusedColumn.AbsoluteIndex > -1)
			{
				this.gridView1.ClearSelection();
				this.gridView1.SelectRow(this.gridView1.FocusedRowHandle);
			}
		}

		/// <summary>
		/// Opens the row dialog with id 0. The grid reloads only when the dialog returns OK, but
		/// the dialog is disposed either way. The button that triggers this is created with Visible
		/// set to false.
		/// </summary>
		private void Btn_AreaAdd_Click(object sender, EventArgs e)
		{
			Form_BigCarAdd form_BigCarAdd = new Form_BigCarAdd(0);
			if (form_BigCarAdd.ShowDialog() == DialogResult.OK)
			{
				this.InIt();
			}
			form_BigCarAdd.Dispose();
		}

		/// <summary>
		/// Proceeds only when exactly one row is selected and its id parses to a positive integer.
		/// For example, an id cell of "" or "abc" yields 0, and the click does nothing without any
		/// message.
		/// </summary>
		private void Btn_AreaEdit_Click(object sender, EventArgs e)
		{
			int[] selectedRows = this.gridView1.GetSelectedRows();
			if (selectedRows.Length == 0)
			{
				MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				if (selectedRows.Length > 1)
				{
					MessageBox.Show("每次只允许操作一条数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					// A null or empty id cell skips the dialog silently, unlike the zero- and
					// multi-selection cases, which show a prompt.
					if (this.gridView1.GetRowCellValue(selectedRows[0], "id") != null && this.gridView1.GetRowCellValue(selectedRows[0], "id").ToString() != "")
					{
						int id;
						int.TryParse(this.gridView1.GetRowCellValue(selectedRows[0], "id").ToString(), out id);
						if (id > 0)
						{
							Form_BigCarAdd form_BigCarAdd = new Form_BigCarAdd(id);
							if (form_BigCarAdd.ShowDialog() == DialogResult.OK)
							{
								this.InIt();
							}
							form_BigCarAdd.Dispose();
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike edit, any number of rows may be selected. The rows are not removed: each matched
		/// row has carDetailOpen set to 0 and its four device columns emptied, so it drops out of
		/// recognition but stays joined to its lane.
		/// </summary>
		private void Btn_AreaDel_Click(object sender, EventArgs e)
		{
			int[] selectedRows = this.gridView1.GetSelectedRows();
			if (selectedRows.Length == 0)
			{
				MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				if (MessageBox.Show("是否确定要删除?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
				{
					string ids = "";
					for (int i = 0; i < selectedRows.Length; i++)
					{
						int id;
						// An id that fails to parse leaves id at 0, so "0," joins the list
						// instead of aborting; the IN clause then simply matches nothing for that
						// entry.
						int.TryParse(this.gridView1.GetRowCellValue(selectedRows[i], "id").ToString(), out id);
						ids = ids + id + ",";
					}
					// The list is non-empty whenever at least one row is selected.
					if (ids != "")
					{
						// Drops the trailing comma. For example, selected ids 3 and 7 build "3,7,"
						// and become "3,7", giving "where id in(3,7)".
						ids = ids.Substring(0, ids.Length - 1);
						int rows = DBHelper.ExecuteNonQuery("update Sys_Park_Control_Other set carDetailOpen=0,carDetailID='',carDetailIP1='',carDetailIP2='',carDetailIP3='' where id in(" + ids + ")");
						// Any positive count counts as success, even if fewer rows were updated
						// than were selected.
						if (rows > 0)
						{
							MessageBox.Show("删除成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							this.InIt();
						}
						else
						{
							MessageBox.Show("删除失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
			}
		}

		/// <summary>
		/// Double-clicking follows the same single-selection rules and row-dialog path as the edit
		/// button.
		/// </summary>
		private void gridView1_DoubleClick(object sender, EventArgs e)
		{
			int[] selectedRows = this.gridView1.GetSelectedRows();
			if (selectedRows.Length == 0)
			{
				MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				if (selectedRows.Length > 1)
				{
					MessageBox.Show("每次只允许操作一条数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					if (this.gridView1.GetRowCellValue(selectedRows[0], "id") != null && this.gridView1.GetRowCellValue(selectedRows[0], "id").ToString() != "")
					{
						int id;
						int.TryParse(this.gridView1.GetRowCellValue(selectedRows[0], "id").ToString(), out id);
						if (id > 0)
						{
							Form_BigCarAdd form_BigCarAdd = new Form_BigCarAdd(id);
							if (form_BigCarAdd.ShowDialog() == DialogResult.OK)
							{
								this.InIt();
							}
							form_BigCarAdd.Dispose();
						}
					}
				}
			}
		}

		/// <summary>
		/// Releases the designer component container before the base form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the event handlers. The defaults set here (port 5000, time
		/// 30, three boxes pre-checked) are overwritten by InIt during Load. The "id" column is
		/// added but has no Visible setting, so it is not shown, though the handlers still read it
		/// by field name.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(Form_BigCar));
			this.PictureBox1 = new CCWin.SkinControl.SkinPictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.serverIP = new System.Windows.Forms.TextBox();
			this.btn_cancel = new CCWin.SkinControl.SkinButton();
			this.btn_save = new CCWin.SkinControl.SkinButton();
			this.label2 = new System.Windows.Forms.Label();
			this.serverPort = new System.Windows.Forms.NumericUpDown();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.Btn_AreaDel = new CCWin.SkinControl.SkinButton();
			this.Btn_AreaEdit = new CCWin.SkinControl.SkinButton();
			this.Btn_AreaAdd = new CCWin.SkinControl.SkinButton();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck = new System.Windows.Forms.CheckBox();
			this.ParkCamera_BigCar_OldPlateCheck_axle6 = new System.Windows.Forms.CheckBox();
			this.ParkCamera_BigCar_OldPlateCheck_axle5 = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ParkCamera_BigCar_OldPlateCheck_axle4 = new System.Windows.Forms.CheckBox();
			this.ParkCamera_BigCar_OldPlateCheck_axle2 = new System.Windows.Forms.CheckBox();
			this.ParkCamera_BigCar_OldPlateCheck_Blue = new System.Windows.Forms.CheckBox();
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ParkCamera_BigCar_OldPlateCheck_Green = new System.Windows.Forms.CheckBox();
			this.ParkCamera_BigCar_OldPlateCheck_Yellow = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox_axleDeviceOpen = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.numeric_ParkCamera_BigCar_axleDeviceTime = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			((global::System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.serverPort).BeginInit();
			this.panel5.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.gridControl1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.gridView1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.repositoryItemButtonEdit1).BeginInit();
			this.groupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.numeric_ParkCamera_BigCar_axleDeviceTime).BeginInit();
			base.SuspendLayout();
			this.PictureBox1.BackColor = global::System.Drawing.Color.Transparent;
			this.PictureBox1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.PictureBox1.Location = new global::System.Drawing.Point(4, 34);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new global::System.Drawing.Size(982, 701);
			this.PictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureBox1.TabIndex = 0;
			this.PictureBox1.TabStop = false;
			this.label1.AutoSize = true;
			this.label1.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.label1.Location = new global::System.Drawing.Point(19, 454);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(125, 25);
			this.label1.TabIndex = 1;
			this.label1.Text = "本机服务器IP";
			this.serverIP.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.serverIP.Location = new global::System.Drawing.Point(168, 451);
			this.serverIP.Name = "serverIP";
			this.serverIP.Size = new global::System.Drawing.Size(275, 32);
			this.serverIP.TabIndex = 2;
			this.btn_cancel.BackColor = global::System.Drawing.Color.Transparent;
			this.btn_cancel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.btn_cancel.BaseColor = global::System.Drawing.Color.FromArgb(69, 142, 226);
			this.btn_cancel.BorderColor = global::System.Drawing.Color.FromArgb(51, 143, 204);
			this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btn_cancel.Create = true;
			this.btn_cancel.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btn_cancel.DownBack = null;
			this.btn_cancel.DownBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
			this.btn_cancel.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.btn_cancel.ForeColor = global::System.Drawing.Color.White;
			this.btn_cancel.IsDrawGlass = false;
			this.btn_cancel.Location = new global::System.Drawing.Point(825, 494);
			this.btn_cancel.MouseBack = null;
			this.btn_cancel.MouseBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.NormlBack = null;
			this.btn_cancel.Size = new global::System.Drawing.Size(141, 43);
			this.btn_cancel.TabIndex = 9;
			this.btn_cancel.Text = "取消";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new global::System.EventHandler(this.btn_cancel_Click);
			this.btn_save.BackColor = global::System.Drawing.Color.Transparent;
			this.btn_save.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.btn_save.BaseColor = global::System.Drawing.Color.FromArgb(69, 142, 226);
			this.btn_save.BorderColor = global::System.Drawing.Color.FromArgb(51, 143, 204);
			this.btn_save.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btn_save.Create = true;
			this.btn_save.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btn_save.DownBack = null;
			this.btn_save.DownBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
			this.btn_save.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.btn_save.ForeColor = global::System.Drawing.Color.White;
			this.btn_save.IsDrawGlass = false;
			this.btn_save.Location = new global::System.Drawing.Point(674, 494);
			this.btn_save.MouseBack = null;
			this.btn_save.MouseBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
			this.btn_save.Name = "btn_save";
			this.btn_save.NormlBack = null;
			this.btn_save.Size = new global::System.Drawing.Size(141, 43);
			this.btn_save.TabIndex = 8;
			this.btn_save.Text = "保存";
			this.btn_save.UseVisualStyleBackColor = true;
			this.btn_save.Click += new global::System.EventHandler(this.btn_save_Click);
			this.label2.AutoSize = true;
			this.label2.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.label2.Location = new global::System.Drawing.Point(465, 454);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(145, 25);
			this.label2.TabIndex = 10;
			this.label2.Text = "本机服务器端口";
			this.serverPort.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.serverPort.Location = new global::System.Drawing.Point(627, 452);
			this.serverPort.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
			this.serverPort.Name = "serverPort";
			this.serverPort.Size = new global::System.Drawing.Size(149, 32);
			this.serverPort.TabIndex = 11;
			this.serverPort.Value = new decimal(new int[] { 5000, 0, 0, 0 });
			this.checkBox1.AutoSize = true;
			this.checkBox1.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.checkBox1.ForeColor = global::System.Drawing.Color.Blue;
			this.checkBox1.Location = new global::System.Drawing.Point(24, 502);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new global::System.Drawing.Size(186, 29);
			this.checkBox1.TabIndex = 12;
			this.checkBox1.Text = "启用车型识别功能";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.panel5.Controls.Add(this.Btn_AreaDel);
			this.panel5.Controls.Add(this.Btn_AreaEdit);
			this.panel5.Controls.Add(this.Btn_AreaAdd);
			this.panel5.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new global::System.Drawing.Point(4, 377);
			this.panel5.Name = "panel5";
			this.panel5.Size = new global::System.Drawing.Size(982, 57);
			this.panel5.TabIndex = 14;
			this.Btn_AreaDel.BackColor = global::System.Drawing.Color.Transparent;
			this.Btn_AreaDel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.Btn_AreaDel.BaseColor = global::System.Drawing.Color.FromArgb(69, 142, 226);
			this.Btn_AreaDel.BorderColor = global::System.Drawing.Color.FromArgb(51, 143, 204);
			this.Btn_AreaDel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.Btn_AreaDel.Create = true;
			this.Btn_AreaDel.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.Btn_AreaDel.DownBack = null;
			this.Btn_AreaDel.DownBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
			this.Btn_AreaDel.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.Btn_AreaDel.ForeColor = global::System.Drawing.Color.White;
			this.Btn_AreaDel.IsDrawGlass = false;
			this.Btn_AreaDel.Location = new global::System.Drawing.Point(113, 6);
			this.Btn_AreaDel.MouseBack = null;
			this.Btn_AreaDel.MouseBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
			this.Btn_AreaDel.Name = "Btn_AreaDel";
			this.Btn_AreaDel.NormlBack = null;
			this.Btn_AreaDel.Size = new global::System.Drawing.Size(98, 43);
			this.Btn_AreaDel.TabIndex = 15;
			this.Btn_AreaDel.Text = "删除";
			this.Btn_AreaDel.UseVisualStyleBackColor = true;
			this.Btn_AreaDel.Click += new global::System.EventHandler(this.Btn_AreaDel_Click);
			this.Btn_AreaEdit.BackColor = global::System.Drawing.Color.Transparent;
			this.Btn_AreaEdit.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.Btn_AreaEdit.BaseColor = global::System.Drawing.Color.FromArgb(69, 142, 226);
			this.Btn_AreaEdit.BorderColor = global::System.Drawing.Color.FromArgb(51, 143, 204);
			this.Btn_AreaEdit.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.Btn_AreaEdit.Create = true;
			this.Btn_AreaEdit.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.Btn_AreaEdit.DownBack = null;
			this.Btn_AreaEdit.DownBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
			this.Btn_AreaEdit.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.Btn_AreaEdit.ForeColor = global::System.Drawing.Color.White;
			this.Btn_AreaEdit.IsDrawGlass = false;
			this.Btn_AreaEdit.Location = new global::System.Drawing.Point(9, 6);
			this.Btn_AreaEdit.MouseBack = null;
			this.Btn_AreaEdit.MouseBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
			this.Btn_AreaEdit.Name = "Btn_AreaEdit";
			this.Btn_AreaEdit.NormlBack = null;
			this.Btn_AreaEdit.Size = new global::System.Drawing.Size(98, 43);
			this.Btn_AreaEdit.TabIndex = 14;
			this.Btn_AreaEdit.Text = "修改";
			this.Btn_AreaEdit.UseVisualStyleBackColor = true;
			this.Btn_AreaEdit.Click += new global::System.EventHandler(this.Btn_AreaEdit_Click);
			this.Btn_AreaAdd.BackColor = global::System.Drawing.Color.Transparent;
			this.Btn_AreaAdd.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.Btn_AreaAdd.BaseColor = global::System.Drawing.Color.FromArgb(69, 142, 226);
			this.Btn_AreaAdd.BorderColor = global::System.Drawing.Color.FromArgb(51, 143, 204);
			this.Btn_AreaAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.Btn_AreaAdd.Create = true;
			this.Btn_AreaAdd.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.Btn_AreaAdd.DownBack = null;
			this.Btn_AreaAdd.DownBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
			this.Btn_AreaAdd.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.Btn_AreaAdd.ForeColor = global::System.Drawing.Color.White;
			this.Btn_AreaAdd.IsDrawGlass = false;
			this.Btn_AreaAdd.Location = new global::System.Drawing.Point(217, 6);
			this.Btn_AreaAdd.MouseBack = null;
			this.Btn_AreaAdd.MouseBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
			this.Btn_AreaAdd.Name = "Btn_AreaAdd";
			this.Btn_AreaAdd.NormlBack = null;
			this.Btn_AreaAdd.Size = new global::System.Drawing.Size(98, 43);
			this.Btn_AreaAdd.TabIndex = 13;
			this.Btn_AreaAdd.Text = "新增";
			this.Btn_AreaAdd.UseVisualStyleBackColor = true;
			this.Btn_AreaAdd.Visible = false;
			this.Btn_AreaAdd.Click += new global::System.EventHandler(this.Btn_AreaAdd_Click);
			this.gridControl1.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.gridControl1.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.gridControl1.Location = new global::System.Drawing.Point(4, 34);
			this.gridControl1.LookAndFeel.SkinName = "Office 2007 Blue";
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemButtonEdit1 });
			this.gridControl1.Size = new global::System.Drawing.Size(982, 343);
			this.gridControl1.TabIndex = 13;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
			this.gridView1.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
			this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridView1.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.gridView1.Appearance.Row.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.gridView1.Appearance.Row.Options.UseFont = true;
			this.gridView1.Appearance.Row.Options.UseTextOptions = true;
			this.gridView1.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridView1.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.gridView1.Appearance.ViewCaption.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.gridView1.Appearance.ViewCaption.Options.UseFont = true;
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn6, this.gridColumn1, this.gridColumn2, this.gridColumn5, this.gridColumn4, this.gridColumn3 });
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsSelection.MultiSelect = true;
			this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
			this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
			this.gridView1.DoubleClick += new global::System.EventHandler(this.gridView1_DoubleClick);
			this.gridColumn6.Caption = "编号";
			this.gridColumn6.FieldName = "id";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn1.Caption = "设备序列号";
			this.gridColumn1.FieldName = "carDetailID";
			this.gridColumn1.MinWidth = 150;
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowEdit = false;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 2;
			this.gridColumn1.Width = 207;
			this.gridColumn2.Caption = "中央相机IP";
			this.gridColumn2.FieldName = "carDetailIP1";
			this.gridColumn2.MinWidth = 100;
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowEdit = false;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 3;
			this.gridColumn2.Width = 191;
			this.gridColumn5.Caption = "车头相机IP";
			this.gridColumn5.FieldName = "carDetailIP2";
			this.gridColumn5.MinWidth = 100;
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 4;
			this.gridColumn5.Width = 145;
			this.gridColumn4.Caption = "车尾相机IP";
			this.gridColumn4.FieldName = "carDetailIP3";
			this.gridColumn4.MinWidth = 100;
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 5;
			this.gridColumn4.Width = 147;
			this.gridColumn3.Caption = "所属车道";
			this.gridColumn3.FieldName = "controlName";
			this.gridColumn3.MinWidth = 100;
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 1;
			this.gridColumn3.Width = 138;
			this.repositoryItemButtonEdit1.Appearance.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit1.Appearance.Options.UseFont = true;
			this.repositoryItemButtonEdit1.AppearanceDisabled.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit1.AppearanceDisabled.Options.UseFont = true;
			this.repositoryItemButtonEdit1.AppearanceFocused.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit1.AppearanceFocused.Options.UseFont = true;
			this.repositoryItemButtonEdit1.AppearanceReadOnly.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit1.AppearanceReadOnly.Options.UseFont = true;
			this.repositoryItemButtonEdit1.AutoHeight = false;
			serializableAppearanceObject.BackColor = global::System.Drawing.Color.AliceBlue;
			serializableAppearanceObject.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			serializableAppearanceObject.Options.UseBackColor = true;
			serializableAppearanceObject.Options.UseFont = true;
			serializableAppearanceObject.Options.UseTextOptions = true;
			serializableAppearanceObject.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			serializableAppearanceObject.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			serializableAppearanceObject2.BackColor = global::System.Drawing.Color.AliceBlue;
			serializableAppearanceObject2.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			serializableAppearanceObject2.ForeColor = global::System.Drawing.Color.Red;
			serializableAppearanceObject2.Options.UseBackColor = true;
			serializableAppearanceObject2.Options.UseFont = true;
			serializableAppearanceObject2.Options.UseForeColor = true;
			serializableAppearanceObject3.BackColor = global::System.Drawing.Color.AliceBlue;
			serializableAppearanceObject3.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			serializableAppearanceObject3.Options.UseBackColor = true;
			serializableAppearanceObject3.Options.UseFont = true;
			serializableAppearanceObject5.BackColor = global::System.Drawing.Color.AliceBlue;
			serializableAppearanceObject5.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			serializableAppearanceObject5.Options.UseBackColor = true;
			serializableAppearanceObject5.Options.UseFont = true;
			serializableAppearanceObject6.BackColor = global::System.Drawing.Color.AliceBlue;
			serializableAppearanceObject6.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			serializableAppearanceObject6.ForeColor = global::System.Drawing.Color.Red;
			serializableAppearanceObject6.Options.UseBackColor = true;
			serializableAppearanceObject6.Options.UseFont = true;
			serializableAppearanceObject6.Options.UseForeColor = true;
			serializableAppearanceObject7.BackColor = global::System.Drawing.Color.AliceBlue;
			serializableAppearanceObject7.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			serializableAppearanceObject7.ForeColor = global::System.Drawing.Color.Red;
			serializableAppearanceObject7.Options.UseBackColor = true;
			serializableAppearanceObject7.Options.UseFont = true;
			serializableAppearanceObject7.Options.UseForeColor = true;
			serializableAppearanceObject8.Font = new global::System.Drawing.Font("微软雅黑", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			serializableAppearanceObject8.Options.UseFont = true;
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "分配权限", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(global::System.Windows.Forms.Keys.None), serializableAppearanceObject, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, true),
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "修改", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(global::System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, true)
			});
			this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.repositoryItemButtonEdit1.LookAndFeel.SkinName = "Office 2007 Blue";
			this.repositoryItemButtonEdit1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.groupBox1.Controls.Add(this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck);
			this.groupBox1.Controls.Add(this.ParkCamera_BigCar_OldPlateCheck_axle6);
			this.groupBox1.Controls.Add(this.ParkCamera_BigCar_OldPlateCheck_axle5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.ParkCamera_BigCar_OldPlateCheck_axle4);
			this.groupBox1.Controls.Add(this.ParkCamera_BigCar_OldPlateCheck_axle2);
			this.groupBox1.Controls.Add(this.ParkCamera_BigCar_OldPlateCheck_Blue);
			this.groupBox1.Controls.Add(this.ParkCamera_BigCar_OldPlateCheck_YellowGreen);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.ParkCamera_BigCar_OldPlateCheck_Green);
			this.groupBox1.Controls.Add(this.ParkCamera_BigCar_OldPlateCheck_Yellow);
			this.groupBox1.Controls.Add(this.checkBox2);
			this.groupBox1.Font = new global::System.Drawing.Font("微软雅黑", 12f);
			this.groupBox1.Location = new global::System.Drawing.Point(24, 550);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(942, 168);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "历史车牌分析功能";
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.AutoSize = true;
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.Checked = true;
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.CheckState = CheckState.Checked;
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.ForeColor = global::System.Drawing.Color.Red;
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.Location = new global::System.Drawing.Point(446, 37);
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.Name = "ParkCamera_BigCar_OldPlateCheck_NoCidCheck";
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.Size = new global::System.Drawing.Size(305, 29);
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.TabIndex = 29;
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.Text = "仅匹配车轴,收费标准不自动匹配";
			this.ParkCamera_BigCar_OldPlateCheck_NoCidCheck.UseVisualStyleBackColor = true;
			this.ParkCamera_BigCar_OldPlateCheck_axle6.AutoSize = true;
			this.ParkCamera_BigCar_OldPlateCheck_axle6.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.ParkCamera_BigCar_OldPlateCheck_axle6.ForeColor = global::System.Drawing.Color.Black;
			this.ParkCamera_BigCar_OldPlateCheck_axle6.Location = new global::System.Drawing.Point(465, 122);
			this.ParkCamera_BigCar_OldPlateCheck_axle6.Name = "ParkCamera_BigCar_OldPlateCheck_axle6";
			this.ParkCamera_BigCar_OldPlateCheck_axle6.Size = new global::System.Drawing.Size(121, 29);
			this.ParkCamera_BigCar_OldPlateCheck_axle6.TabIndex = 28;
			this.ParkCamera_BigCar_OldPlateCheck_axle6.Text = "6轴及以上";
			this.ParkCamera_BigCar_OldPlateCheck_axle6.UseVisualStyleBackColor = true;
			this.ParkCamera_BigCar_OldPlateCheck_axle5.AutoSize = true;
			this.ParkCamera_BigCar_OldPlateCheck_axle5.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.ParkCamera_BigCar_OldPlateCheck_axle5.ForeColor = global::System.Drawing.Color.Black;
			this.ParkCamera_BigCar_OldPlateCheck_axle5.Location = new global::System.Drawing.Point(358, 122);
			this.ParkCamera_BigCar_OldPlateCheck_axle5.Name = "ParkCamera_BigCar_OldPlateCheck_axle5";
			this.ParkCamera_BigCar_OldPlateCheck_axle5.Size = new global::System.Drawing.Size(64, 29);
			this.ParkCamera_BigCar_OldPlateCheck_axle5.TabIndex = 27;
			this.ParkCamera_BigCar_OldPlateCheck_axle5.Text = "5轴";
			this.ParkCamera_BigCar_OldPlateCheck_axle5.UseVisualStyleBackColor = true;
			this.label4.AutoSize = true;
			this.label4.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.label4.Location = new global::System.Drawing.Point(23, 123);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(131, 25);
			this.label4.TabIndex = 26;
			this.label4.Text = "对比车辆轴数:";
			this.ParkCamera_BigCar_OldPlateCheck_axle4.AutoSize = true;
			this.ParkCamera_BigCar_OldPlateCheck_axle4.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.ParkCamera_BigCar_OldPlateCheck_axle4.ForeColor = global::System.Drawing.Color.Black;
			this.ParkCamera_BigCar_OldPlateCheck_axle4.Location = new global::System.Drawing.Point(271, 122);
			this.ParkCamera_BigCar_OldPlateCheck_axle4.Name = "ParkCamera_BigCar_OldPlateCheck_axle4";
			this.ParkCamera_BigCar_OldPlateCheck_axle4.Size = new global::System.Drawing.Size(64, 29);
			this.ParkCamera_BigCar_OldPlateCheck_axle4.TabIndex = 25;
			this.ParkCamera_BigCar_OldPlateCheck_axle4.Text = "4轴";
			this.ParkCamera_BigCar_OldPlateCheck_axle4.UseVisualStyleBackColor = true;
			this.ParkCamera_BigCar_OldPlateCheck_axle2.AutoSize = true;
			this.ParkCamera_BigCar_OldPlateCheck_axle2.Checked = true;
			this.ParkCamera_BigCar_OldPlateCheck_axle2.CheckState = CheckState.Checked;
			this.ParkCamera_BigCar_OldPlateCheck_axle2.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.ParkCamera_BigCar_OldPlateCheck_axle2.ForeColor = global::System.Drawing.Color.Red;
			this.ParkCamera_BigCar_OldPlateCheck_axle2.Location = new global::System.Drawing.Point(180, 122);
			this.ParkCamera_BigCar_OldPlateCheck_axle2.Name = "ParkCamera_BigCar_OldPlateCheck_axle2";
			this.ParkCamera_BigCar_OldPlateCheck_axle2.Size = new global::System.Drawing.Size(83, 29);
			this.ParkCamera_BigCar_OldPlateCheck_axle2.TabIndex = 24;
			this.ParkCamera_BigCar_OldPlateCheck_axle2.Text = "2/3轴";
			this.ParkCamera_BigCar_OldPlateCheck_axle2.UseVisualStyleBackColor = true;
			this.ParkCamera_BigCar_OldPlateCheck_Blue.AutoSize = true;
			this.ParkCamera_BigCar_OldPlateCheck_Blue.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.ParkCamera_BigCar_OldPlateCheck_Blue.ForeColor = global::System.Drawing.Color.Black;
			this.ParkCamera_BigCar_OldPlateCheck_Blue.Location = new global::System.Drawing.Point(465, 83);
			this.ParkCamera_BigCar_OldPlateCheck_Blue.Name = "ParkCamera_BigCar_OldPlateCheck_Blue";
			this.ParkCamera_BigCar_OldPlateCheck_Blue.Size = new global::System.Drawing.Size(72, 29);
			this.ParkCamera_BigCar_OldPlateCheck_Blue.TabIndex = 23;
			this.ParkCamera_BigCar_OldPlateCheck_Blue.Text = "蓝牌";
			this.ParkCamera_BigCar_OldPlateCheck_Blue.UseVisualStyleBackColor = true;
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.AutoSize = true;
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.ForeColor = global::System.Drawing.Color.Black;
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.Location = new global::System.Drawing.Point(358, 83);
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.Name = "ParkCamera_BigCar_OldPlateCheck_YellowGreen";
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.Size = new global::System.Drawing.Size(91, 29);
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.TabIndex = 22;
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.Text = "黄绿牌";
			this.ParkCamera_BigCar_OldPlateCheck_YellowGreen.UseVisualStyleBackColor = true;
			this.label3.AutoSize = true;
			this.label3.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.label3.Location = new global::System.Drawing.Point(23, 84);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(131, 25);
			this.label3.TabIndex = 21;
			this.label3.Text = "对比车牌颜色:";
			this.ParkCamera_BigCar_OldPlateCheck_Green.AutoSize = true;
			this.ParkCamera_BigCar_OldPlateCheck_Green.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.ParkCamera_BigCar_OldPlateCheck_Green.ForeColor = global::System.Drawing.Color.Black;
			this.ParkCamera_BigCar_OldPlateCheck_Green.Location = new global::System.Drawing.Point(271, 83);
			this.ParkCamera_BigCar_OldPlateCheck_Green.Name = "ParkCamera_BigCar_OldPlateCheck_Green";
			this.ParkCamera_BigCar_OldPlateCheck_Green.Size = new global::System.Drawing.Size(72, 29);
			this.ParkCamera_BigCar_OldPlateCheck_Green.TabIndex = 20;
			this.ParkCamera_BigCar_OldPlateCheck_Green.Text = "绿牌";
			this.ParkCamera_BigCar_OldPlateCheck_Green.UseVisualStyleBackColor = true;
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.AutoSize = true;
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.Checked = true;
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.CheckState = CheckState.Checked;
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.ForeColor = global::System.Drawing.Color.Red;
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.Location = new global::System.Drawing.Point(180, 83);
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.Name = "ParkCamera_BigCar_OldPlateCheck_Yellow";
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.Size = new global::System.Drawing.Size(72, 29);
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.TabIndex = 17;
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.Text = "黄牌";
			this.ParkCamera_BigCar_OldPlateCheck_Yellow.UseVisualStyleBackColor = true;
			this.checkBox2.AutoSize = true;
			this.checkBox2.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.checkBox2.ForeColor = global::System.Drawing.Color.Blue;
			this.checkBox2.Location = new global::System.Drawing.Point(28, 37);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new global::System.Drawing.Size(388, 29);
			this.checkBox2.TabIndex = 16;
			this.checkBox2.Text = "启用历史车牌分析对比(库存记录对比优先)";
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox_axleDeviceOpen.AutoSize = true;
			this.checkBox_axleDeviceOpen.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.checkBox_axleDeviceOpen.ForeColor = global::System.Drawing.Color.Blue;
			this.checkBox_axleDeviceOpen.Location = new global::System.Drawing.Point(221, 502);
			this.checkBox_axleDeviceOpen.Name = "checkBox_axleDeviceOpen";
			this.checkBox_axleDeviceOpen.Size = new global::System.Drawing.Size(186, 29);
			this.checkBox_axleDeviceOpen.TabIndex = 17;
			this.checkBox_axleDeviceOpen.Text = "启用车轴计数设备";
			this.checkBox_axleDeviceOpen.UseVisualStyleBackColor = true;
			this.label5.AutoSize = true;
			this.label5.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.label5.Location = new global::System.Drawing.Point(413, 503);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(88, 25);
			this.label5.TabIndex = 18;
			this.label5.Text = "清零时间";
			this.numeric_ParkCamera_BigCar_axleDeviceTime.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.numeric_ParkCamera_BigCar_axleDeviceTime.Location = new global::System.Drawing.Point(507, 499);
			this.numeric_ParkCamera_BigCar_axleDeviceTime.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.numeric_ParkCamera_BigCar_axleDeviceTime.Name = "numeric_ParkCamera_BigCar_axleDeviceTime";
			this.numeric_ParkCamera_BigCar_axleDeviceTime.Size = new global::System.Drawing.Size(61, 32);
			this.numeric_ParkCamera_BigCar_axleDeviceTime.TabIndex = 19;
			this.numeric_ParkCamera_BigCar_axleDeviceTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
			this.label6.AutoSize = true;
			this.label6.Font = new global::System.Drawing.Font("微软雅黑", 11f);
			this.label6.Location = new global::System.Drawing.Point(579, 501);
			this.label6.Name = "label6";
			this.label6.Size = new global::System.Drawing.Size(31, 25);
			this.label6.TabIndex = 20;
			this.label6.Text = "秒";
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(8f, 15f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.White;
			base.CaptionBackColorBottom = global::System.Drawing.Color.FromArgb(69, 142, 226);
			base.CaptionBackColorTop = global::System.Drawing.Color.FromArgb(69, 142, 226);
			base.ClientSize = new global::System.Drawing.Size(990, 739);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.numeric_ParkCamera_BigCar_axleDeviceTime);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.checkBox_axleDeviceOpen);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.panel5);
			base.Controls.Add(this.gridControl1);
			base.Controls.Add(this.checkBox1);
			base.Controls.Add(this.serverPort);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.btn_cancel);
			base.Controls.Add(this.btn_save);
			base.Controls.Add(this.serverIP);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.PictureBox1);
			this.ForeColor = global::System.Drawing.Color.Black;
			base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Form_BigCar";
			base.ShowDrawIcon = false;
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "车型识别系统参数设置";
			base.TitleColor = global::System.Drawing.Color.White;
			base.Load += new global::System.EventHandler(this.Form_BigCar_Load);
			((global::System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.serverPort).EndInit();
			this.panel5.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.gridControl1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.gridView1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.repositoryItemButtonEdit1).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.numeric_ParkCamera_BigCar_axleDeviceTime).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public CCWin.SkinControl.SkinPictureBox PictureBox1;

		private global::System.Windows.Forms.Label label1;

		private global::System.Windows.Forms.TextBox serverIP;

		private CCWin.SkinControl.SkinButton btn_cancel;

		private CCWin.SkinControl.SkinButton btn_save;

		private global::System.Windows.Forms.Label label2;

		/// <summary>
		/// Its Value is cast to int when stored in ParkConfig, and InIt may raise it to 8881 when
		/// the stored port is not positive.
		/// </summary>
		private global::System.Windows.Forms.NumericUpDown serverPort;

		private global::System.Windows.Forms.CheckBox checkBox1;

		private global::System.Windows.Forms.Panel panel5;

		private CCWin.SkinControl.SkinButton Btn_AreaDel;

		private CCWin.SkinControl.SkinButton Btn_AreaEdit;

		private CCWin.SkinControl.SkinButton Btn_AreaAdd;

		private DevExpress.XtraGrid.GridControl gridControl1;

		/// <summary>
		/// Configured for checkbox multi-selection, so GetSelectedRows can return several handles;
		/// edit rejects that case and delete accepts it.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

		private global::System.Windows.Forms.GroupBox groupBox1;

		private global::System.Windows.Forms.CheckBox ParkCamera_BigCar_OldPlateCheck_Green;

		private global::System.Windows.Forms.CheckBox ParkCamera_BigCar_OldPlateCheck_Yellow;

		private global::System.Windows.Forms.CheckBox checkBox2;

		private global::System.Windows.Forms.CheckBox ParkCamera_BigCar_OldPlateCheck_axle6;

		private global::System.Windows.Forms.CheckBox ParkCamera_BigCar_OldPlateCheck_axle5;

		private global::System.Windows.Forms.Label label4;

		private global::System.Windows.Forms.CheckBox ParkCamera_BigCar_OldPlateCheck_axle4;

		private global::System.Windows.Forms.CheckBox ParkCamera_BigCar_OldPlateCheck_axle2;

		private global::System.Windows.Forms.CheckBox ParkCamera_BigCar_OldPlateCheck_Blue;

		private global::System.Windows.Forms.CheckBox ParkCamera_BigCar_OldPlateCheck_YellowGreen;

		private global::System.Windows.Forms.Label label3;

		private global::System.Windows.Forms.CheckBox ParkCamera_BigCar_OldPlateCheck_NoCidCheck;

		private global::System.Windows.Forms.CheckBox checkBox_axleDeviceOpen;

		private global::System.Windows.Forms.Label label5;

		/// <summary>
		/// Range 0 to 5000, matching the limit that InIt's assignment from ParkConfig must respect.
		/// </summary>
		private global::System.Windows.Forms.NumericUpDown numeric_ParkCamera_BigCar_axleDeviceTime;

		private global::System.Windows.Forms.Label label6;

		/// <summary>
		/// Created in InitializeComponent and disposed in Dispose(bool) when disposing is true.
		/// </summary>
		private global::System.ComponentModel.IContainer components = null;
	}
}
