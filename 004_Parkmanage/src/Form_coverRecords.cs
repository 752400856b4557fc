/*
 * Shows a paged, filterable list of cover records for vehicles already in the park, read from
 * V_Park_InParkRecords_cover, with the entry and cover photos of the clicked row beside it. On
 * load the grid's look, footer sums and pager handlers are set up, then InItQuery fills the
 * operator and lane filters and today's time range before InitTable runs the first query. The
 * search button and every pager event call InitTable again, which builds one WHERE fragment shared
 * by a count query and a row_number page query. Clicking a row calls RefreshImg, which stores each
 * image path in its PictureBox Tag so pictureBox_Click can open it in Form_Image.
 */
namespace Park_manage
{
	using DevExpress.Data;
	using DevExpress.Utils;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraPrinting;
	using Page;
	using Park_common.unit;
	using Park_charge.unit;
	using Park_manage.unit;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	public class Form_coverRecords : XtraForm
	{
		/// <summary>
		/// Viewer window reused across picture clicks while it is not disposed; a new one is made
		/// only when none exists or the old one was disposed.
		/// </summary>
		private Form_Image form_Image;
		private GroupControl groupControl1;
		private StandaloneBarDockControl standaloneBarDockControl2;
		private BarManager barManager1;
		private Bar bar1;
		private BarLargeButtonItem btn_exit;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarLargeButtonItem btn_export;
		private SaveFileDialog saveFileDialogExport;
		private BackgroundWorker bw;
		private Panel panel3;
		private PictureBox pictureBox_cover;
		private PanelControl panelControl1;
		private BarLargeButtonItem btn_seach;
		private DateTimePicker dtp_EndDateHMS;
		private DateTimePicker dtp_EndDateYMD;
		private Label label11;
		private DateTimePicker dtp_BeginDateHMS;
		private DateTimePicker dtp_BeginDateYMD;
		private Label label3;
		private ComboBox comboBox_ControlNames;
		private BarLargeButtonItem btn_Import;
		private BarLargeButtonItem btn_del;
		private BarLargeButtonItem btn_editPlate;
		private BarLargeButtonItem btn_editCharge;
		private ComboBox comboBox_userName;
		private Label label5;
		private Panel panelTable;
		/// <summary>
		/// Pager control whose PageSize and CurrentPage drive both the rn range in InitTable and
		/// the row numbers drawn in the indicator column.
		/// </summary>
		private page TablePage;
		private Panel panelImages;
		private PictureBox pictureBox_InPark1;
		private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip1;
		private Label label1;
		private GridControl gridControl1;
		private GridView gridView1;
		private GridColumn gridColumn18;
		private GridColumn gridColumn2;
		private GridColumn gridColumn20;
		private GridColumn gridColumn21;
		private GridColumn gridColumn29;
		private GridColumn gridColumn27;
		private GridColumn gridColumn1;
		private GridColumn gridColumn3;
		private GridColumn gridColumn32;
		private GridColumn gridColumn33;
		private GridColumn gridColumn34;
		private GridColumn gridColumn4;
		private GridColumn gridColumn9;
		private GridColumn gridColumn11;
		private GridColumn gridColumn12;
		private RepositoryItemButtonEdit repositoryItemButtonEdit2;
		private GridColumn gridColumn15;
		private GridColumn gridColumn14;
		private GridColumn gridColumn13;
		private GridColumn gridColumn10;
		private GridColumn gridColumn8;
		private GridColumn gridColumn7;
		private GridColumn gridColumn6;
		private GridColumn gridColumn5;
		private TextBox textBox_plateNumber;
		private Label label2;
		private System.ComponentModel.IContainer components = null;

		public Form_coverRecords()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Load handler that styles the grid, wires the pager and then loads filters and data; the
		/// last two steps must stay in that order.
		/// </summary>
		private void Form_RoleList_Load(object sender, EventArgs e)
		{
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsView.ColumnAutoWidth = false;
			for (int i = 0; i < this.gridView1.Columns.Count; i++)
			{
				this.gridView1.BestFitColumns();
				this.gridView1.Columns[i].BestFit();
			}
			this.gridView1.IndicatorWidth = 60;
			this.gridView1.Appearance.EvenRow.BackColor = Color.FromArgb(150, 237, 243, 254);
			this.gridView1.Appearance.OddRow.BackColor = Color.FromArgb(150, 199, 237, 204);
			this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView1.OptionsView.EnableAppearanceOddRow = true;
			// Fixes the first three columns in collection order (id, inWayStr, personName), so
			// they stay visible when the grid scrolls sideways.
			this.gridView1.Columns[0].Fixed = FixedStyle.Left;
			this.gridView1.Columns[1].Fixed = FixedStyle.Left;
			this.gridView1.Columns[2].Fixed = FixedStyle.Left;
			this.gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			this.gridView1.Appearance.FocusedRow.BackColor = Color.DodgerBlue;
			this.gridView1.Columns[1].Summary.Add(SummaryItemType.Count, "BILL_CODE", "总计:{0}条");
			// These footer sums cover only the rows of the page currently loaded, not the whole
			// filtered result.
			this.gridView1.Columns["receiveMoney"].SummaryItem.SummaryType = SummaryItemType.Sum;
			this.gridView1.Columns["receiveMoney"].SummaryItem.DisplayFormat = "{0:0.00}";
			this.gridView1.Columns["freeMoney"].SummaryItem.SummaryType = SummaryItemType.Sum;
			this.gridView1.Columns["freeMoney"].SummaryItem.DisplayFormat = "{0:0.00}";
			this.gridView1.Columns["nowPayMoney"].SummaryItem.SummaryType = SummaryItemType.Sum;
			this.gridView1.Columns["nowPayMoney"].SummaryItem.DisplayFormat = "{0:0.00}";
			this.gridView1.Columns["prePayMoney"].SummaryItem.SummaryType = SummaryItemType.Sum;
			this.gridView1.Columns["prePayMoney"].SummaryItem.DisplayFormat = "{0:0.00}";
			// All five pager events go to BtnPage_Click, so any page or page-size change simply
			// re-runs InitTable with the pager's new state.
			this.TablePage.PageBtnFirstClicked += new page.BtnFirstHandle(this.BtnPage_Click);
			this.TablePage.PageBtnLastClicked += new page.BtnLastHandle(this.BtnPage_Click);
			this.TablePage.PageBtnNextClicked += new page.BtnNextHandle(this.BtnPage_Click);
			this.TablePage.PageBtnPrevClicked += new page.BtnPrevHandle(this.BtnPage_Click);
			this.TablePage.PageSizeSelectedIndexChanged += new page.ComboPageSizeHandle(this.BtnPage_Click);
			this.TablePage.PageSize = 100;
			// With card control enabled, an extra card number column is inserted at visible
			// position 3, which pushes the plate number and later columns one place right.
			if (Park_common.config.ParkConfig.ParkPlate_ControlCard_Open == 1)
			{
				this.gridView1.Columns.Add(new GridColumn
				{
					Name = "cardNumber",
					FieldName = "cardNumber",
					Caption = "卡号",
					VisibleIndex = 3,
					MinWidth = 130
				});
			}
			// InItQuery must run first because InitTable reads the combo boxes and date pickers it
			// fills.
			this.InItQuery();
			this.InitTable();
		}

		private void BtnPage_Click(object sender, EventArgs e)
		{
			this.InitTable();
		}

		/// <summary>
		/// Fills both filter combo boxes from the database and resets the time range; if a query
		/// fails or returns no rows, that combo box is left without items.
		/// </summary>
		private void InItQuery()
		{
			DataTable dt = null;
			try
			{
				dt = DBHelper.ExecuteDataTable("select u.userName,u.id from Sys_Park_User u INNER JOIN Sys_Park_Role r on u.roleId=r.id  where u.isDelete=0");
			}
			catch (Exception)
			{
			}
			this.comboBox_userName.Items.Clear();
			if (dt != null && dt.Rows.Count > 0)
			{
				// A leading "全部" row with id 0 is added so that index 0 means no filter; InitTable
				// checks this row by its text for users and by SelectedIndex for lanes.
				DataRow dr = dt.NewRow();
				dr["id"] = 0;
				dr["userName"] = "全部";
				dt.Rows.InsertAt(dr, 0);
				this.comboBox_userName.DataSource = dt;
				this.comboBox_userName.DisplayMember = "userName";
				this.comboBox_userName.ValueMember = "id";
				this.comboBox_userName.SelectedIndex = 0;
			}
			dt = null;
			try
			{
				dt = DBHelper.ExecuteDataTable("select id,cName from V_Park_Control where 1=1 ORDER BY cNumber");
			}
			catch (Exception)
			{
			}
			this.comboBox_ControlNames.Items.Clear();
			if (dt != null && dt.Rows.Count > 0)
			{
				DataRow dr2 = dt.NewRow();
				dr2["id"] = "0";
				dr2["cName"] = "全部";
				dt.Rows.InsertAt(dr2, 0);
				this.comboBox_ControlNames.DataSource = dt;
				this.comboBox_ControlNames.DisplayMember = "cName";
				this.comboBox_ControlNames.ValueMember = "id";
				this.comboBox_ControlNames.SelectedIndex = 0;
			}
			// Default range is the whole current day, from 00:00:00 to 23:59:59.
			this.dtp_BeginDateYMD.Text = DateTime.Now.ToString("yyyy-MM-dd");
			this.dtp_EndDateYMD.Text = DateTime.Now.ToString("yyyy-MM-dd");
			this.dtp_BeginDateHMS.Text = "00:00:00";
			this.dtp_EndDateHMS.Text = "23:59:59";
		}

		private void btn_seach_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.InitTable();
		}

		/// <summary>
		/// Builds one WHERE fragment from the filters, stores the match count in the pager, then
		/// loads only the current page. Example: PageSize 100 and CurrentPage 3 give rn between 201
		/// and 300.
		/// </summary>
		private void InitTable()
		{
			DataTable dt = null;
			string strWhere = "";
			StringBuilder sb = new StringBuilder();
			if (!string.IsNullOrEmpty(this.textBox_plateNumber.Text.Trim()))
			{
				strWhere = strWhere + " and plateNumber like '%" + this.textBox_plateNumber.Text.Trim().Replace("'", "''") + "%'";
			}
			// The user combo box accepts typed text, so any typed name is matched exactly against
			// coverOpName, not only names from the list.
			if (!string.IsNullOrEmpty(this.comboBox_userName.Text.Trim().ToString()) && !"全部".Equals(this.comboBox_userName.Text.Trim().ToString()))
			{
				strWhere = strWhere + " and coverOpName = '" + this.comboBox_userName.Text.Trim().ToString().Replace("'", "''") + "'";
			}
			// SelectedIndex > 0 skips both the "全部" row and an empty list, where the index is -1.
			if (this.comboBox_ControlNames.SelectedIndex > 0)
			{
				strWhere = strWhere + " and coverControlName ='" + this.comboBox_ControlNames.Text.Replace("'", "''") + "'";
			}
			string beginTime = this.dtp_BeginDateYMD.Text + " " + this.dtp_BeginDateHMS.Text;
			string endTime = this.dtp_EndDateYMD.Text + " " + this.dtp_EndDateHMS.Text;
			// BETWEEN includes both ends, so records exactly at the begin or end second are kept;
			// the strings come straight from the pickers' displayed text.
			strWhere = strWhere + " and (coverTime between '" + beginTime + "' and '" + endTime + "') ";
			try
			{
				sb.Append("select count(1) from V_Park_InParkRecords_cover where 1=1 ");
				sb.Append(strWhere);
				this.TablePage.TotalCount = DBHelper.ExecuteScalar(sb.ToString());
				sb.Clear();
				// row_number numbers the filtered rows newest first; the outer ORDER BY is
				// repeated because filtering on rn alone does not fix the order of the returned
				// rows.
				sb.Append("select * from(select *,row_number() OVER(order by coverTime desc) as rn from V_Park_InParkRecords_cover  where 1=1 ");
				sb.Append(strWhere);
				sb.Append(string.Concat(new object[]
				{
					" ) a where 1=1  and rn between ",
					this.TablePage.PageSize * (this.TablePage.CurrentPage - 1) + 1,
					"  and ",
					this.TablePage.PageSize * this.TablePage.CurrentPage,
					"  order by coverTime desc"
				}));
				dt = DBHelper.ExecuteDataTable(sb.ToString());
			}
			catch (Exception)
			{
			}
			// If either query throws, dt is still null here and the grid is emptied rather than
			// keeping the previous page.
			this.gridControl1.DataSource = dt;
		}

		private void btn_exit_ItemClick(object sender, ItemClickEventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Exports the rows now bound to the grid, which is one page, to the format picked by the
		/// chosen file extension.
		/// </summary>
		private void btn_export_ItemClick(object sender, ItemClickEventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Title = "请选择文件存放路径";
			dialog.Filter = "Excel文件(*.xls)|*.xls|Excel文件(*.xlsx)|*.xlsx";
			DialogResult result = dialog.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				// Takes the text after the last dot; anything other than exactly "xls" is written
				// as .xlsx.
				string type = dialog.FileName.Substring(dialog.FileName.LastIndexOf(".") + 1);
				if (type == "xls")
				{
					XlsExportOptions options = new XlsExportOptions();
					options.TextExportMode = TextExportMode.Text;
					options.ExportMode = XlsExportMode.SingleFile;
					this.gridControl1.ExportToXls(dialog.FileName, options);
				}
				else
				{
					XlsxExportOptions options2 = new XlsxExportOptions();
					options2.TextExportMode = TextExportMode.Text;
					options2.ExportMode = XlsxExportMode.SingleFile;
					this.gridControl1.ExportToXlsx(dialog.FileName, options2);
				}
				if (MessageBox.Show("保存成功，是否打开文件？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					// Opens the saved file with whatever program the system associates with its
					// extension.
					System.Diagnostics.Process.Start(dialog.FileName);
				}
			}
		}

		private void groupControl1_Paint(object sender, PaintEventArgs e)
		{
		}

		private void RefreshImg()
		{
			// Image names come from hidden grid columns and are resolved under ParkImgUrl. A
			// missing or empty name shows the bundled placeholder. The Tag is set to "" in that
			// case, so clicking the placeholder opens nothing. The files are read through
			// File, which also takes these "\\" paths under Mono, where Image.FromFile does not.
			string file_name = this.gridView1.GetRowCellDisplayText(this.gridView1.FocusedRowHandle, "InParkControlImageName").ToString();
			if (!string.IsNullOrEmpty(file_name) && System.IO.File.Exists(Park_common.config.ParkConfig.ParkImgUrl + "\\" + file_name))
			{
				this.pictureBox_InPark1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Park_common.config.ParkConfig.ParkImgUrl + "\\" + file_name)));
				this.pictureBox_InPark1.Tag = Park_common.config.ParkConfig.ParkImgUrl + "\\" + file_name;
			}
			else
			{
				this.pictureBox_InPark1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\icon\\noImg.png")));
				this.pictureBox_InPark1.Tag = "";
			}
			// The same lookup is repeated for the cover photo, taken from the
			// coverParkControlImageName column of the focused row.
			file_name = this.gridView1.GetRowCellDisplayText(this.gridView1.FocusedRowHandle, "coverParkControlImageName").ToString();
			if (!string.IsNullOrEmpty(file_name) && System.IO.File.Exists(Park_common.config.ParkConfig.ParkImgUrl + "\\" + file_name))
			{
				this.pictureBox_cover.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Park_common.config.ParkConfig.ParkImgUrl + "\\" + file_name)));
				this.pictureBox_cover.Tag = Park_common.config.ParkConfig.ParkImgUrl + "\\" + file_name;
			}
			else
			{
				this.pictureBox_cover.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\icon\\noImg.png")));
				this.pictureBox_cover.Tag = "";
			}
		}

		private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
		}

		/// <summary>
		/// Opens the full-size image whose path RefreshImg stored in the clicked box's Tag. Tag is
		/// null only before any row was clicked, and an empty Tag marks the placeholder; both cases
		/// open nothing.
		/// </summary>
		private void pictureBox_Click(object sender, EventArgs e)
		{
			PictureBox pi = sender as PictureBox;
			if (pi.Tag == null)
			{
				return;
			}
			string path = pi.Tag.ToString();
			if (!string.IsNullOrEmpty(path) && System.IO.File.Exists(path))
			{
				if (this.form_Image == null || this.form_Image.IsDisposed)
				{
					this.form_Image = new Form_Image();
					// The image is loaded from a byte copy in memory, so the file itself is not
					// kept open while it is shown.
					this.form_Image.PictureBox1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
					this.form_Image.Text = path;
					// ShowDialog blocks until the viewer closes, and a form closed this way is not
					// disposed, which is what lets the else branch reuse it.
					this.form_Image.ShowDialog();
				}
				else
				{
					this.form_Image.PictureBox1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
					this.form_Image.Text = path;
					this.form_Image.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Makes the clicked row the only checked row in the check box selection mode, then shows
		/// its photos. It returns early when no real column is focused.
		/// </summary>
		private void gridView1_RowClick_1(object sender, RowClickEventArgs e)
		{
			if (this.gridView1.FocusedColumn.AbsoluteIndex < 0)
			{
				return;
			}
			this.gridView1.ClearSelection();
			this.gridView1.SelectRow(this.gridView1.FocusedRowHandle);
			this.RefreshImg();
		}

		/// <summary>
		/// Numbers rows across pages instead of restarting at 1 on each page. Example: row handle 4
		/// on page 2 with page size 100 shows 5 + 100 = 105. Negative handles, such as the header,
		/// keep their default text.
		/// </summary>
		private void gridView1_CustomDrawRowIndicator_1(object sender, RowIndicatorCustomDrawEventArgs e)
		{
			if (e.Info.IsRowIndicator && e.RowHandle > -1)
			{
				int rowNumber = e.RowHandle + 1;
				e.Info.DisplayText = (rowNumber + this.TablePage.PageSize * (this.TablePage.CurrentPage - 1)).ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The id, InParkControlImageName, coverParkControlImageName and
		/// ChargeStandardId columns are never made visible but still hold the values RefreshImg
		/// reads. Only export, search and exit are linked into bar1; the other bar items are
		/// registered but not placed on it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			SerializableAppearanceObject serializableAppearanceObject = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Park_manage.Form_coverRecords));
			this.groupControl1 = new GroupControl();
			this.panelTable = new Panel();
			this.gridControl1 = new GridControl();
			this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip();
			this.gridView1 = new GridView();
			this.gridColumn18 = new GridColumn();
			this.gridColumn2 = new GridColumn();
			this.gridColumn20 = new GridColumn();
			this.gridColumn21 = new GridColumn();
			this.gridColumn29 = new GridColumn();
			this.gridColumn27 = new GridColumn();
			this.gridColumn1 = new GridColumn();
			this.gridColumn3 = new GridColumn();
			this.gridColumn32 = new GridColumn();
			this.gridColumn33 = new GridColumn();
			this.gridColumn34 = new GridColumn();
			this.gridColumn4 = new GridColumn();
			this.gridColumn15 = new GridColumn();
			this.gridColumn14 = new GridColumn();
			this.gridColumn13 = new GridColumn();
			this.gridColumn10 = new GridColumn();
			this.gridColumn8 = new GridColumn();
			this.gridColumn7 = new GridColumn();
			this.gridColumn6 = new GridColumn();
			this.gridColumn5 = new GridColumn();
			this.gridColumn9 = new GridColumn();
			this.gridColumn11 = new GridColumn();
			this.gridColumn12 = new GridColumn();
			this.repositoryItemButtonEdit2 = new RepositoryItemButtonEdit();
			this.TablePage = new page();
			this.panelImages = new Panel();
			this.pictureBox_cover = new PictureBox();
			this.pictureBox_InPark1 = new PictureBox();
			this.panel3 = new Panel();
			this.panelControl1 = new PanelControl();
			this.textBox_plateNumber = new TextBox();
			this.label2 = new Label();
			this.label1 = new Label();
			this.comboBox_userName = new ComboBox();
			this.label5 = new Label();
			this.comboBox_ControlNames = new ComboBox();
			this.label3 = new Label();
			this.dtp_EndDateHMS = new DateTimePicker();
			this.dtp_EndDateYMD = new DateTimePicker();
			this.label11 = new Label();
			this.dtp_BeginDateHMS = new DateTimePicker();
			this.dtp_BeginDateYMD = new DateTimePicker();
			this.standaloneBarDockControl2 = new StandaloneBarDockControl();
			this.barManager1 = new BarManager(this.components);
			this.bar1 = new Bar();
			this.btn_export = new BarLargeButtonItem();
			this.btn_seach = new BarLargeButtonItem();
			this.btn_exit = new BarLargeButtonItem();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			this.btn_Import = new BarLargeButtonItem();
			this.btn_del = new BarLargeButtonItem();
			this.btn_editPlate = new BarLargeButtonItem();
			this.btn_editCharge = new BarLargeButtonItem();
			this.saveFileDialogExport = new SaveFileDialog();
			this.bw = new BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)this.groupControl1).BeginInit();
			this.groupControl1.SuspendLayout();
			this.panelTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemButtonEdit2).BeginInit();
			this.panelImages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox_cover).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox_InPark1).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.barManager1).BeginInit();
			base.SuspendLayout();
			this.groupControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.groupControl1.Appearance.Options.UseFont = true;
			this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.Controls.Add(this.panelTable);
			this.groupControl1.Controls.Add(this.panelImages);
			this.groupControl1.Controls.Add(this.panel3);
			this.groupControl1.Controls.Add(this.standaloneBarDockControl2);
			this.groupControl1.Dock = DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(1368, 675);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "已入场车覆盖记录";
			this.groupControl1.Paint += new PaintEventHandler(this.groupControl1_Paint);
			this.panelTable.Controls.Add(this.gridControl1);
			this.panelTable.Controls.Add(this.TablePage);
			this.panelTable.Dock = DockStyle.Fill;
			this.panelTable.Location = new System.Drawing.Point(2, 221);
			this.panelTable.Name = "panelTable";
			this.panelTable.Size = new System.Drawing.Size(1077, 452);
			this.panelTable.TabIndex = 31;
			this.gridControl1.ContextMenuStrip = this.dSkinContextMenuStrip1;
			this.gridControl1.Dock = DockStyle.Fill;
			this.gridControl1.EmbeddedNavigator.ButtonStyle = BorderStyles.Simple;
			this.gridControl1.Location = new System.Drawing.Point(0, 0);
			this.gridControl1.LookAndFeel.SkinName = "Office 2007 Blue";
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemButtonEdit2
			});
			this.gridControl1.Size = new System.Drawing.Size(1077, 405);
			this.gridControl1.TabIndex = 42;
			this.gridControl1.ViewCollection.AddRange(new BaseView[]
			{
				this.gridView1
			});
			this.dSkinContextMenuStrip1.Arrow = Color.Black;
			this.dSkinContextMenuStrip1.Back = Color.White;
			this.dSkinContextMenuStrip1.BackRadius = 4;
			this.dSkinContextMenuStrip1.Base = Color.FromArgb(105, 200, 254);
			this.dSkinContextMenuStrip1.CheckedImage = null;
			this.dSkinContextMenuStrip1.DropDownImageSeparator = Color.FromArgb(197, 197, 197);
			this.dSkinContextMenuStrip1.Fore = Color.Black;
			this.dSkinContextMenuStrip1.HoverFore = Color.White;
			this.dSkinContextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.dSkinContextMenuStrip1.ItemAnamorphosis = true;
			this.dSkinContextMenuStrip1.ItemBorder = Color.FromArgb(60, 148, 212);
			this.dSkinContextMenuStrip1.ItemBorderShow = true;
			this.dSkinContextMenuStrip1.ItemHover = Color.FromArgb(60, 148, 212);
			this.dSkinContextMenuStrip1.ItemPressed = Color.FromArgb(60, 148, 212);
			this.dSkinContextMenuStrip1.ItemRadius = 4;
			this.dSkinContextMenuStrip1.ItemRadiusStyle = DSkin.Common.RoundStyle.All;
			this.dSkinContextMenuStrip1.ItemSplitter = Color.FromArgb(60, 148, 212);
			this.dSkinContextMenuStrip1.Name = "dSkinContextMenuStrip1";
			this.dSkinContextMenuStrip1.RadiusStyle = DSkin.Common.RoundStyle.All;
			this.dSkinContextMenuStrip1.ShowImageMargin = false;
			this.dSkinContextMenuStrip1.Size = new System.Drawing.Size(36, 4);
			this.dSkinContextMenuStrip1.SkinAllColor = true;
			this.dSkinContextMenuStrip1.TitleAnamorphosis = true;
			this.dSkinContextMenuStrip1.TitleColor = Color.FromArgb(209, 228, 236);
			this.dSkinContextMenuStrip1.TitleRadius = 4;
			this.dSkinContextMenuStrip1.TitleRadiusStyle = DSkin.Common.RoundStyle.All;
			this.gridView1.Appearance.FooterPanel.Font = new System.Drawing.Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.gridView1.Appearance.FooterPanel.Options.UseFont = true;
			this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
			this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
			this.gridView1.Appearance.HeaderPanel.TextOptions.VAlignment = VertAlignment.Center;
			this.gridView1.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.gridView1.Appearance.Row.Options.UseFont = true;
			this.gridView1.Appearance.Row.Options.UseTextOptions = true;
			this.gridView1.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Center;
			this.gridView1.Appearance.Row.TextOptions.VAlignment = VertAlignment.Center;
			this.gridView1.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.gridView1.Appearance.ViewCaption.Options.UseFont = true;
			this.gridView1.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn18,
				this.gridColumn2,
				this.gridColumn20,
				this.gridColumn21,
				this.gridColumn29,
				this.gridColumn27,
				this.gridColumn1,
				this.gridColumn3,
				this.gridColumn32,
				this.gridColumn33,
				this.gridColumn34,
				this.gridColumn4,
				this.gridColumn15,
				this.gridColumn14,
				this.gridColumn13,
				this.gridColumn10,
				this.gridColumn8,
				this.gridColumn7,
				this.gridColumn6,
				this.gridColumn5,
				this.gridColumn9,
				this.gridColumn11,
				this.gridColumn12
			});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsSelection.MultiSelect = true;
			this.gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowPreviewRowLines = DefaultBoolean.True;
			this.gridView1.RowClick += new RowClickEventHandler(this.gridView1_RowClick_1);
			this.gridView1.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator_1);
			this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
			this.gridColumn18.Caption = "编号";
			this.gridColumn18.FieldName = "id";
			this.gridColumn18.Name = "gridColumn18";
			this.gridColumn2.Caption = "入场方式";
			this.gridColumn2.FieldName = "inWayStr";
			this.gridColumn2.MinWidth = 100;
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 100;
			this.gridColumn20.Caption = "人员姓名";
			this.gridColumn20.FieldName = "personName";
			this.gridColumn20.MinWidth = 150;
			this.gridColumn20.Name = "gridColumn20";
			this.gridColumn20.OptionsColumn.AllowEdit = false;
			this.gridColumn20.Visible = true;
			this.gridColumn20.VisibleIndex = 2;
			this.gridColumn20.Width = 150;
			this.gridColumn21.Caption = "车牌号码";
			this.gridColumn21.FieldName = "plateNumber";
			this.gridColumn21.MinWidth = 150;
			this.gridColumn21.Name = "gridColumn21";
			this.gridColumn21.Visible = true;
			this.gridColumn21.VisibleIndex = 3;
			this.gridColumn21.Width = 150;
			this.gridColumn29.Caption = "车辆类型";
			this.gridColumn29.FieldName = "authTypeStr";
			this.gridColumn29.MinWidth = 100;
			this.gridColumn29.Name = "gridColumn29";
			this.gridColumn29.Visible = true;
			this.gridColumn29.VisibleIndex = 4;
			this.gridColumn29.Width = 100;
			this.gridColumn27.Caption = "收费标准";
			this.gridColumn27.FieldName = "ChargeStandardStr";
			this.gridColumn27.MinWidth = 150;
			this.gridColumn27.Name = "gridColumn27";
			this.gridColumn27.Visible = true;
			this.gridColumn27.VisibleIndex = 5;
			this.gridColumn27.Width = 150;
			this.gridColumn1.Caption = "车辆型号";
			this.gridColumn1.FieldName = "plateTypeStr";
			this.gridColumn1.MinWidth = 100;
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 6;
			this.gridColumn1.Width = 100;
			this.gridColumn3.Caption = "车牌颜色";
			this.gridColumn3.FieldName = "plateColor";
			this.gridColumn3.MinWidth = 100;
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 7;
			this.gridColumn3.Width = 100;
			this.gridColumn32.Caption = "入场时间";
			this.gridColumn32.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn32.FieldName = "InParkTime";
			this.gridColumn32.MinWidth = 200;
			this.gridColumn32.Name = "gridColumn32";
			this.gridColumn32.Visible = true;
			this.gridColumn32.VisibleIndex = 8;
			this.gridColumn32.Width = 200;
			this.gridColumn33.Caption = "入场通道";
			this.gridColumn33.FieldName = "InParkControlName";
			this.gridColumn33.MinWidth = 100;
			this.gridColumn33.Name = "gridColumn33";
			this.gridColumn33.Visible = true;
			this.gridColumn33.VisibleIndex = 9;
			this.gridColumn33.Width = 100;
			this.gridColumn34.Caption = "入场操作员";
			this.gridColumn34.FieldName = "InParkUserName";
			this.gridColumn34.MinWidth = 100;
			this.gridColumn34.Name = "gridColumn34";
			this.gridColumn34.Visible = true;
			this.gridColumn34.VisibleIndex = 10;
			this.gridColumn34.Width = 100;
			this.gridColumn4.Caption = "入场备注";
			this.gridColumn4.FieldName = "InParkRemark";
			this.gridColumn4.MinWidth = 200;
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 11;
			this.gridColumn4.Width = 200;
			this.gridColumn15.Caption = "覆盖时间";
			this.gridColumn15.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn15.FieldName = "coverTime";
			this.gridColumn15.MinWidth = 200;
			this.gridColumn15.Name = "gridColumn15";
			this.gridColumn15.Visible = true;
			this.gridColumn15.VisibleIndex = 12;
			this.gridColumn15.Width = 200;
			this.gridColumn14.Caption = "此次入场通道";
			this.gridColumn14.FieldName = "coverControlName";
			this.gridColumn14.MinWidth = 150;
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.Visible = true;
			this.gridColumn14.VisibleIndex = 13;
			this.gridColumn14.Width = 150;
			this.gridColumn13.Caption = "此次入场操作员";
			this.gridColumn13.FieldName = "coverOpName";
			this.gridColumn13.MinWidth = 150;
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 14;
			this.gridColumn13.Width = 150;
			this.gridColumn10.Caption = "应收金额";
			this.gridColumn10.DisplayFormat.FormatString = "n2";
			this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn10.FieldName = "receiveMoney";
			this.gridColumn10.MinWidth = 100;
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 15;
			this.gridColumn10.Width = 100;
			this.gridColumn8.Caption = "预付金额";
			this.gridColumn8.DisplayFormat.FormatString = "n2";
			this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn8.FieldName = "prePayMoney";
			this.gridColumn8.MinWidth = 100;
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 16;
			this.gridColumn8.Width = 100;
			this.gridColumn7.Caption = "优惠金额";
			this.gridColumn7.DisplayFormat.FormatString = "n2";
			this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn7.FieldName = "freeMoney";
			this.gridColumn7.MinWidth = 100;
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 17;
			this.gridColumn7.Width = 100;
			this.gridColumn6.Caption = "现付金额";
			this.gridColumn6.DisplayFormat.FormatString = "n2";
			this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn6.FieldName = "nowPayMoney";
			this.gridColumn6.MinWidth = 100;
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 18;
			this.gridColumn6.Width = 100;
			this.gridColumn5.Caption = "收费时间";
			this.gridColumn5.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumn5.FieldName = "chargeTime";
			this.gridColumn5.MinWidth = 200;
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 19;
			this.gridColumn5.Width = 200;
			this.gridColumn9.Caption = "InParkControlImageName";
			this.gridColumn9.FieldName = "InParkControlImageName";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn11.Caption = "coverParkControlImageName";
			this.gridColumn11.FieldName = "coverParkControlImageName";
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn12.Caption = "ChargeStandardId";
			this.gridColumn12.FieldName = "ChargeStandardId";
			this.gridColumn12.Name = "gridColumn12";
			this.repositoryItemButtonEdit2.Appearance.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit2.Appearance.Options.UseFont = true;
			this.repositoryItemButtonEdit2.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit2.AppearanceDisabled.Options.UseFont = true;
			this.repositoryItemButtonEdit2.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit2.AppearanceFocused.Options.UseFont = true;
			this.repositoryItemButtonEdit2.AppearanceReadOnly.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit2.AppearanceReadOnly.Options.UseFont = true;
			this.repositoryItemButtonEdit2.AutoHeight = false;
			serializableAppearanceObject.BackColor = Color.AliceBlue;
			serializableAppearanceObject.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject.Options.UseBackColor = true;
			serializableAppearanceObject.Options.UseFont = true;
			serializableAppearanceObject.Options.UseTextOptions = true;
			serializableAppearanceObject.TextOptions.HAlignment = HorzAlignment.Center;
			serializableAppearanceObject.TextOptions.VAlignment = VertAlignment.Center;
			serializableAppearanceObject2.BackColor = Color.AliceBlue;
			serializableAppearanceObject2.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject2.ForeColor = Color.Red;
			serializableAppearanceObject2.Options.UseBackColor = true;
			serializableAppearanceObject2.Options.UseFont = true;
			serializableAppearanceObject2.Options.UseForeColor = true;
			serializableAppearanceObject3.BackColor = Color.AliceBlue;
			serializableAppearanceObject3.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject3.Options.UseBackColor = true;
			serializableAppearanceObject3.Options.UseFont = true;
			serializableAppearanceObject5.BackColor = Color.AliceBlue;
			serializableAppearanceObject5.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject5.Options.UseBackColor = true;
			serializableAppearanceObject5.Options.UseFont = true;
			serializableAppearanceObject6.BackColor = Color.AliceBlue;
			serializableAppearanceObject6.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject6.ForeColor = Color.Red;
			serializableAppearanceObject6.Options.UseBackColor = true;
			serializableAppearanceObject6.Options.UseFont = true;
			serializableAppearanceObject6.Options.UseForeColor = true;
			serializableAppearanceObject7.BackColor = Color.AliceBlue;
			serializableAppearanceObject7.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject7.ForeColor = Color.Red;
			serializableAppearanceObject7.Options.UseBackColor = true;
			serializableAppearanceObject7.Options.UseFont = true;
			serializableAppearanceObject7.Options.UseForeColor = true;
			serializableAppearanceObject8.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject8.Options.UseFont = true;
			this.repositoryItemButtonEdit2.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Glyph, "分配权限", 2, true, true, false, ImageLocation.MiddleCenter, null, "", new KeyShortcut(Keys.None), serializableAppearanceObject, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, true),
				new EditorButton(ButtonPredefines.Glyph, "修改", 2, true, true, false, ImageLocation.MiddleCenter, null, "", new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, true)
			});
			this.repositoryItemButtonEdit2.ButtonsStyle = BorderStyles.Flat;
			this.repositoryItemButtonEdit2.LookAndFeel.SkinName = "Office 2007 Blue";
			this.repositoryItemButtonEdit2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
			this.repositoryItemButtonEdit2.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.TablePage.Appearance.BackColor = Color.FromArgb(235, 243, 251);
			this.TablePage.Appearance.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TablePage.Appearance.Options.UseBackColor = true;
			this.TablePage.Appearance.Options.UseFont = true;
			this.TablePage.CurrentPage = 1;
			this.TablePage.Dock = DockStyle.Bottom;
			this.TablePage.Location = new System.Drawing.Point(0, 405);
			this.TablePage.LookAndFeel.SkinName = "Office 2007 Blue";
			this.TablePage.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TablePage.Margin = new Padding(5);
			this.TablePage.Name = "TablePage";
			this.TablePage.PageCount = 0;
			this.TablePage.PageSize = 100;
			this.TablePage.Size = new System.Drawing.Size(1077, 47);
			this.TablePage.TabIndex = 40;
			this.TablePage.TotalCount = 0;
			this.panelImages.AutoScroll = true;
			this.panelImages.Controls.Add(this.pictureBox_cover);
			this.panelImages.Controls.Add(this.pictureBox_InPark1);
			this.panelImages.Dock = DockStyle.Right;
			this.panelImages.Location = new System.Drawing.Point(1079, 221);
			this.panelImages.Name = "panelImages";
			this.panelImages.Size = new System.Drawing.Size(287, 452);
			this.panelImages.TabIndex = 30;
			this.pictureBox_cover.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox_cover.Dock = DockStyle.Top;
			this.pictureBox_cover.Image = (System.Drawing.Image)resources.GetObject("pictureBox_cover.Image");
			this.pictureBox_cover.Location = new System.Drawing.Point(0, 235);
			this.pictureBox_cover.Name = "pictureBox_cover";
			this.pictureBox_cover.Size = new System.Drawing.Size(266, 235);
			this.pictureBox_cover.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox_cover.TabIndex = 1;
			this.pictureBox_cover.TabStop = false;
			this.pictureBox_cover.Click += new EventHandler(this.pictureBox_Click);
			this.pictureBox_InPark1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox_InPark1.Dock = DockStyle.Top;
			this.pictureBox_InPark1.Image = (System.Drawing.Image)resources.GetObject("pictureBox_InPark1.Image");
			this.pictureBox_InPark1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox_InPark1.Name = "pictureBox_InPark1";
			this.pictureBox_InPark1.Size = new System.Drawing.Size(266, 235);
			this.pictureBox_InPark1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox_InPark1.TabIndex = 0;
			this.pictureBox_InPark1.TabStop = false;
			this.pictureBox_InPark1.Click += new EventHandler(this.pictureBox_Click);
			this.panel3.Controls.Add(this.panelControl1);
			this.panel3.Dock = DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(2, 119);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1364, 102);
			this.panel3.TabIndex = 27;
			this.panelControl1.Appearance.BackColor = Color.White;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.Controls.Add(this.textBox_plateNumber);
			this.panelControl1.Controls.Add(this.label2);
			this.panelControl1.Controls.Add(this.label1);
			this.panelControl1.Controls.Add(this.comboBox_userName);
			this.panelControl1.Controls.Add(this.label5);
			this.panelControl1.Controls.Add(this.comboBox_ControlNames);
			this.panelControl1.Controls.Add(this.label3);
			this.panelControl1.Controls.Add(this.dtp_EndDateHMS);
			this.panelControl1.Controls.Add(this.dtp_EndDateYMD);
			this.panelControl1.Controls.Add(this.label11);
			this.panelControl1.Controls.Add(this.dtp_BeginDateHMS);
			this.panelControl1.Controls.Add(this.dtp_BeginDateYMD);
			this.panelControl1.Dock = DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.LookAndFeel.SkinName = "Metropolis";
			this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(1364, 102);
			this.panelControl1.TabIndex = 4;
			this.textBox_plateNumber.Font = new System.Drawing.Font("宋体", 13.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textBox_plateNumber.Location = new System.Drawing.Point(742, 15);
			this.textBox_plateNumber.Margin = new Padding(4);
			this.textBox_plateNumber.Name = "textBox_plateNumber";
			this.textBox_plateNumber.Size = new System.Drawing.Size(152, 34);
			this.textBox_plateNumber.TabIndex = 116;
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("微软雅黑", 11f);
			this.label2.Location = new System.Drawing.Point(656, 19);
			this.label2.Margin = new Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 25);
			this.label2.TabIndex = 115;
			this.label2.Text = "车牌号码";
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 11f);
			this.label1.ForeColor = Color.Black;
			this.label1.Location = new System.Drawing.Point(26, 19);
			this.label1.Margin = new Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 25);
			this.label1.TabIndex = 114;
			this.label1.Text = "覆盖时间";
			this.comboBox_userName.Font = new System.Drawing.Font("微软雅黑", 12f);
			this.comboBox_userName.FormattingEnabled = true;
			this.comboBox_userName.Location = new System.Drawing.Point(490, 14);
			this.comboBox_userName.Name = "comboBox_userName";
			this.comboBox_userName.Size = new System.Drawing.Size(152, 35);
			this.comboBox_userName.TabIndex = 107;
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label5.Location = new System.Drawing.Point(395, 17);
			this.label5.Margin = new Padding(4, 0, 4, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(92, 27);
			this.label5.TabIndex = 106;
			this.label5.Text = "操作人员";
			this.comboBox_ControlNames.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_ControlNames.Font = new System.Drawing.Font("微软雅黑", 12f);
			this.comboBox_ControlNames.FormattingEnabled = true;
			this.comboBox_ControlNames.Location = new System.Drawing.Point(490, 57);
			this.comboBox_ControlNames.Name = "comboBox_ControlNames";
			this.comboBox_ControlNames.Size = new System.Drawing.Size(152, 35);
			this.comboBox_ControlNames.TabIndex = 105;
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("微软雅黑", 11f);
			this.label3.Location = new System.Drawing.Point(395, 61);
			this.label3.Margin = new Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 25);
			this.label3.TabIndex = 103;
			this.label3.Text = "所属通道";
			this.dtp_EndDateHMS.CustomFormat = "HH:mm:ss";
			this.dtp_EndDateHMS.Font = new System.Drawing.Font("微软雅黑", 11f);
			this.dtp_EndDateHMS.Format = DateTimePickerFormat.Time;
			this.dtp_EndDateHMS.Location = new System.Drawing.Point(272, 56);
			this.dtp_EndDateHMS.Name = "dtp_EndDateHMS";
			this.dtp_EndDateHMS.ShowUpDown = true;
			this.dtp_EndDateHMS.Size = new System.Drawing.Size(111, 32);
			this.dtp_EndDateHMS.TabIndex = 100;
			this.dtp_EndDateHMS.Value = new DateTime(2020, 6, 4, 23, 59, 59, 0);
			this.dtp_EndDateYMD.CustomFormat = "HH:mm:ss";
			this.dtp_EndDateYMD.Font = new System.Drawing.Font("微软雅黑", 11f);
			this.dtp_EndDateYMD.Format = DateTimePickerFormat.Short;
			this.dtp_EndDateYMD.Location = new System.Drawing.Point(120, 56);
			this.dtp_EndDateYMD.Name = "dtp_EndDateYMD";
			this.dtp_EndDateYMD.ShowUpDown = true;
			this.dtp_EndDateYMD.Size = new System.Drawing.Size(146, 32);
			this.dtp_EndDateYMD.TabIndex = 99;
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("微软雅黑", 11f);
			this.label11.ForeColor = Color.Black;
			this.label11.Location = new System.Drawing.Point(83, 58);
			this.label11.Margin = new Padding(4, 0, 4, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(31, 25);
			this.label11.TabIndex = 98;
			this.label11.Text = "至";
			this.dtp_BeginDateHMS.CustomFormat = "HH:mm:ss";
			this.dtp_BeginDateHMS.Font = new System.Drawing.Font("微软雅黑", 11f);
			this.dtp_BeginDateHMS.Format = DateTimePickerFormat.Time;
			this.dtp_BeginDateHMS.Location = new System.Drawing.Point(272, 13);
			this.dtp_BeginDateHMS.Name = "dtp_BeginDateHMS";
			this.dtp_BeginDateHMS.ShowUpDown = true;
			this.dtp_BeginDateHMS.Size = new System.Drawing.Size(111, 32);
			this.dtp_BeginDateHMS.TabIndex = 97;
			this.dtp_BeginDateHMS.Value = new DateTime(2020, 6, 4, 0, 0, 0, 0);
			this.dtp_BeginDateYMD.CustomFormat = "HH:mm:ss";
			this.dtp_BeginDateYMD.Font = new System.Drawing.Font("微软雅黑", 11f);
			this.dtp_BeginDateYMD.Format = DateTimePickerFormat.Short;
			this.dtp_BeginDateYMD.Location = new System.Drawing.Point(120, 13);
			this.dtp_BeginDateYMD.Name = "dtp_BeginDateYMD";
			this.dtp_BeginDateYMD.ShowUpDown = true;
			this.dtp_BeginDateYMD.Size = new System.Drawing.Size(146, 32);
			this.dtp_BeginDateYMD.TabIndex = 96;
			this.standaloneBarDockControl2.Appearance.BackColor = Color.FromArgb(227, 239, 255);
			this.standaloneBarDockControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 11f);
			this.standaloneBarDockControl2.Appearance.Options.UseBackColor = true;
			this.standaloneBarDockControl2.Appearance.Options.UseFont = true;
			this.standaloneBarDockControl2.AutoSize = true;
			this.standaloneBarDockControl2.CausesValidation = false;
			this.standaloneBarDockControl2.Dock = DockStyle.Top;
			this.standaloneBarDockControl2.Location = new System.Drawing.Point(2, 34);
			this.standaloneBarDockControl2.Manager = this.barManager1;
			this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
			this.standaloneBarDockControl2.Size = new System.Drawing.Size(1364, 85);
			this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
			this.barManager1.AllowShowToolbarsPopup = false;
			this.barManager1.Bars.AddRange(new Bar[]
			{
				this.bar1
			});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
			this.barManager1.DockWindowTabFont = new System.Drawing.Font("微软雅黑", 11f);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new BarItem[]
			{
				this.btn_exit,
				this.btn_export,
				this.btn_seach,
				this.btn_Import,
				this.btn_del,
				this.btn_editPlate,
				this.btn_editCharge
			});
			this.barManager1.MaxItemId = 34;
			this.bar1.BarName = "Tools";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = BarDockStyle.Standalone;
			this.bar1.FloatLocation = new System.Drawing.Point(72, 0);
			this.bar1.FloatSize = new System.Drawing.Size(772, 70);
			this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.btn_export, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.btn_seach, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.btn_exit, BarItemPaintStyle.CaptionGlyph)
			});
			this.bar1.Offset = 4;
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl2;
			this.bar1.Text = "Tools";
			this.btn_export.Caption = "导出";
			this.btn_export.Id = 16;
			this.btn_export.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_export.ImageOptions.Image");
			this.btn_export.ItemAppearance.Disabled.Font = new System.Drawing.Font("微软雅黑", 10f);
			this.btn_export.ItemAppearance.Disabled.Options.UseFont = true;
			this.btn_export.ItemAppearance.Hovered.Font = new System.Drawing.Font("微软雅黑", 10f);
			this.btn_export.ItemAppearance.Hovered.Options.UseFont = true;
			this.btn_export.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", 10f);
			this.btn_export.ItemAppearance.Normal.Options.UseFont = true;
			this.btn_export.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", 10f);
			this.btn_export.ItemAppearance.Pressed.Options.UseFont = true;
			this.btn_export.Name = "btn_export";
			this.btn_export.ItemClick += new ItemClickEventHandler(this.btn_export_ItemClick);
			this.btn_seach.Caption = "搜索";
			this.btn_seach.Id = 17;
			this.btn_seach.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_seach.ImageOptions.Image");
			this.btn_seach.Name = "btn_seach";
			this.btn_seach.ItemClick += new ItemClickEventHandler(this.btn_seach_ItemClick);
			this.btn_exit.Caption = "退出";
			this.btn_exit.Id = 11;
			this.btn_exit.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_exit.ImageOptions.Image");
			this.btn_exit.ItemAppearance.Disabled.Font = new System.Drawing.Font("微软雅黑", 10f);
			this.btn_exit.ItemAppearance.Disabled.Options.UseFont = true;
			this.btn_exit.ItemAppearance.Hovered.Font = new System.Drawing.Font("微软雅黑", 10f);
			this.btn_exit.ItemAppearance.Hovered.Options.UseFont = true;
			this.btn_exit.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", 10f);
			this.btn_exit.ItemAppearance.Normal.Options.UseFont = true;
			this.btn_exit.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", 10f);
			this.btn_exit.ItemAppearance.Pressed.Options.UseFont = true;
			this.btn_exit.Name = "btn_exit";
			this.btn_exit.ItemClick += new ItemClickEventHandler(this.btn_exit_ItemClick);
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(1368, 0);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 675);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(1368, 0);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 675);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1368, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 675);
			this.btn_Import.Id = 30;
			this.btn_Import.Name = "btn_Import";
			this.btn_del.Id = 31;
			this.btn_del.Name = "btn_del";
			this.btn_editPlate.Id = 32;
			this.btn_editPlate.Name = "btn_editPlate";
			this.btn_editCharge.Id = 33;
			this.btn_editCharge.Name = "btn_editCharge";
			base.Appearance.BackColor = Color.FromArgb(227, 239, 255);
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseFont = true;
			base.AutoScaleDimensions = new SizeF(12f, 27f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1368, 675);
			base.Controls.Add(this.groupControl1);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			this.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.None;
			base.LookAndFeel.SkinName = "Office 2010 Blue";
			base.LookAndFeel.UseDefaultLookAndFeel = false;
			base.Margin = new Padding(4);
			base.Name = "Form_coverRecords";
			this.Text = "templateForm";
			base.Load += new EventHandler(this.Form_RoleList_Load);
			((System.ComponentModel.ISupportInitialize)this.groupControl1).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.panelTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemButtonEdit2).EndInit();
			this.panelImages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.pictureBox_cover).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox_InPark1).EndInit();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.barManager1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
