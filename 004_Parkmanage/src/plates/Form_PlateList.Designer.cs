using System.Windows.Forms;

namespace Park_manage.plates
{
    public partial class Form_PlateList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btn_seach = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_add = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_edit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_topup = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_updatePlate = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_cancelAuth = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_del = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_delAll = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem7 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem3 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_inexcel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_excelOut = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_export = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem4 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem9 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem10 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem11 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem12 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_exit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_save = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_delete = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btn_refesh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem5 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem6 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem8 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.skinBarSubItem1 = new DevExpress.XtraBars.SkinBarSubItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu();
            this.popupMenu3 = new DevExpress.XtraBars.PopupMenu();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl9 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl10 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl11 = new DevExpress.XtraBars.BarDockControl();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panel_Query = new System.Windows.Forms.Panel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_pName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_plateNumber = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_cardNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_address = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_plateParkingSpaceName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_deptId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_authType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_plateType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_plateState = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxAuthGroups = new System.Windows.Forms.ComboBox();
            this.checkBox_Person1Cars = new System.Windows.Forms.CheckBox();
            this.checkBox_AreaNum = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panelTable = new System.Windows.Forms.Panel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.TablePage = new Page.page();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip();
            this.修改人车ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.充值续期ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更换车牌ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.消权ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除此车ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车牌启停ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
            this.bw = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.btn_seach, this.btn_add, this.btn_edit, this.btn_topup, this.btn_updatePlate, this.btn_cancelAuth, this.btn_del, this.btn_delAll, this.barLargeButtonItem7, this.barLargeButtonItem3, this.btn_inexcel, this.btn_excelOut, this.btn_export, this.barLargeButtonItem1, this.barLargeButtonItem4, this.barLargeButtonItem9, this.barLargeButtonItem10, this.barLargeButtonItem11, this.barLargeButtonItem12, this.btn_exit, this.btn_save, this.btn_delete, this.btn_refesh, this.barLargeButtonItem2, this.barLargeButtonItem5, this.barLargeButtonItem6, this.barLargeButtonItem8, this.barButtonItem1, this.barSubItem1, this.barSubItem2, this.skinBarSubItem1 });
            this.barManager1.MaxItemId = 31;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar1.Text = "Tools";
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_seach, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_add, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_edit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_topup, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_updatePlate, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_cancelAuth, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_del, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_delAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItem7, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItem3, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_inexcel, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_excelOut, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItem4, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItem9, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItem10, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItem11, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItem12, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_exit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph) });
            // 
            // btn_seach
            // 
            this.btn_seach.Caption = "查询";
            this.btn_seach.Id = 0;
            this.btn_seach.Name = "btn_seach";
            this.btn_seach.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_seach_ItemClick);
            // 
            // btn_add
            // 
            this.btn_add.Caption = "新增";
            this.btn_add.Id = 1;
            this.btn_add.Name = "btn_add";
            this.btn_add.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_add_ItemClick);
            // 
            // btn_edit
            // 
            this.btn_edit.Caption = "修改";
            this.btn_edit.Id = 2;
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_edit_ItemClick);
            // 
            // btn_topup
            // 
            this.btn_topup.Caption = "充值续期";
            this.btn_topup.Id = 3;
            this.btn_topup.Name = "btn_topup";
            this.btn_topup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_topup_ItemClick);
            // 
            // btn_updatePlate
            // 
            this.btn_updatePlate.Caption = "更换车牌";
            this.btn_updatePlate.Id = 4;
            this.btn_updatePlate.Name = "btn_updatePlate";
            this.btn_updatePlate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_updatePlate_ItemClick);
            // 
            // btn_cancelAuth
            // 
            this.btn_cancelAuth.Caption = "消权";
            this.btn_cancelAuth.Id = 5;
            this.btn_cancelAuth.Name = "btn_cancelAuth";
            this.btn_cancelAuth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_cancelAuth_ItemClick);
            // 
            // btn_del
            // 
            this.btn_del.Caption = "删除";
            this.btn_del.Id = 6;
            this.btn_del.Name = "btn_del";
            this.btn_del.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_del_ItemClick);
            // 
            // btn_delAll
            // 
            this.btn_delAll.Caption = "清除全部";
            this.btn_delAll.Id = 7;
            this.btn_delAll.Name = "btn_delAll";
            this.btn_delAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_delAll_ItemClick);
            // 
            // barLargeButtonItem7
            // 
            this.barLargeButtonItem7.Caption = "车牌启停";
            this.barLargeButtonItem7.Id = 8;
            this.barLargeButtonItem7.Name = "barLargeButtonItem7";
            this.barLargeButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_stopPlate_ItemClick);
            // 
            // barLargeButtonItem3
            // 
            this.barLargeButtonItem3.Caption = "批量操作";
            this.barLargeButtonItem3.Id = 9;
            this.barLargeButtonItem3.Name = "barLargeButtonItem3";
            this.barLargeButtonItem3.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barLargeButtonItem3.ActAsDropDown = true;
            this.barLargeButtonItem3.DropDownControl = this.popupMenu2;
            // 
            // btn_inexcel
            // 
            this.btn_inexcel.Caption = "导入";
            this.btn_inexcel.Id = 10;
            this.btn_inexcel.Name = "btn_inexcel";
            this.btn_inexcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_inexcel_ItemClick);
            // 
            // btn_excelOut
            // 
            this.btn_excelOut.Caption = "导出";
            this.btn_excelOut.Id = 11;
            this.btn_excelOut.Name = "btn_excelOut";
            this.btn_excelOut.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btn_excelOut.ActAsDropDown = true;
            this.btn_excelOut.DropDownControl = this.popupMenu3;
            // 
            // btn_export
            // 
            this.btn_export.Caption = "U盘白名单";
            this.btn_export.Id = 12;
            this.btn_export.Name = "btn_export";
            this.btn_export.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btn_export.ActAsDropDown = true;
            this.btn_export.DropDownControl = this.popupMenu1;
            this.btn_export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_export_ItemClick);
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "车牌首字";
            this.barLargeButtonItem1.Id = 13;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            this.barLargeButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem1_ItemClick);
            // 
            // barLargeButtonItem4
            // 
            this.barLargeButtonItem4.Caption = "重新上传";
            this.barLargeButtonItem4.Id = 14;
            this.barLargeButtonItem4.Name = "barLargeButtonItem4";
            this.barLargeButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem4_ItemClick);
            // 
            // barLargeButtonItem9
            // 
            this.barLargeButtonItem9.Caption = "禁止续费";
            this.barLargeButtonItem9.Id = 15;
            this.barLargeButtonItem9.Name = "barLargeButtonItem9";
            this.barLargeButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem9_ItemClick);
            // 
            // barLargeButtonItem10
            // 
            this.barLargeButtonItem10.Caption = "允许续费";
            this.barLargeButtonItem10.Id = 16;
            this.barLargeButtonItem10.Name = "barLargeButtonItem10";
            this.barLargeButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem10_ItemClick);
            // 
            // barLargeButtonItem11
            // 
            this.barLargeButtonItem11.Caption = "清除车牌空格";
            this.barLargeButtonItem11.Id = 17;
            this.barLargeButtonItem11.Name = "barLargeButtonItem11";
            this.barLargeButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem11_ItemClick);
            // 
            // barLargeButtonItem12
            // 
            this.barLargeButtonItem12.Caption = "显示权限组";
            this.barLargeButtonItem12.Id = 18;
            this.barLargeButtonItem12.Name = "barLargeButtonItem12";
            this.barLargeButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem12_ItemClick);
            // 
            // btn_exit
            // 
            this.btn_exit.Caption = "退出";
            this.btn_exit.Id = 19;
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_exit_ItemClick);
            // 
            // btn_save
            // 
            this.btn_save.Caption = "btn_save";
            this.btn_save.Id = 20;
            this.btn_save.Name = "btn_save";
            // 
            // btn_delete
            // 
            this.btn_delete.Caption = "btn_delete";
            this.btn_delete.Id = 21;
            this.btn_delete.Name = "btn_delete";
            // 
            // btn_refesh
            // 
            this.btn_refesh.Caption = "btn_refesh";
            this.btn_refesh.Id = 22;
            this.btn_refesh.Name = "btn_refesh";
            // 
            // barLargeButtonItem2
            // 
            this.barLargeButtonItem2.Caption = "barLargeButtonItem2";
            this.barLargeButtonItem2.Id = 23;
            this.barLargeButtonItem2.Name = "barLargeButtonItem2";
            // 
            // barLargeButtonItem5
            // 
            this.barLargeButtonItem5.Caption = "barLargeButtonItem5";
            this.barLargeButtonItem5.Id = 24;
            this.barLargeButtonItem5.Name = "barLargeButtonItem5";
            // 
            // barLargeButtonItem6
            // 
            this.barLargeButtonItem6.Caption = "储值续费记录";
            this.barLargeButtonItem6.Id = 25;
            this.barLargeButtonItem6.Name = "barLargeButtonItem6";
            // 
            // barLargeButtonItem8
            // 
            this.barLargeButtonItem8.Caption = "修改人名";
            this.barLargeButtonItem8.Id = 26;
            this.barLargeButtonItem8.Name = "barLargeButtonItem8";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 27;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 28;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "barSubItem2";
            this.barSubItem2.Id = 29;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // skinBarSubItem1
            // 
            this.skinBarSubItem1.Caption = "skinBarSubItem1";
            this.skinBarSubItem1.Id = 30;
            this.skinBarSubItem1.Name = "skinBarSubItem1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 0);
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl2.Manager = this.barManager1;
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(1080, 60);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Text = "姓名";
            // 
            // textBox_pName
            // 
            this.textBox_pName.Location = new System.Drawing.Point(46, 8);
            this.textBox_pName.Name = "textBox_pName";
            this.textBox_pName.Size = new System.Drawing.Size(130, 25);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(194, 12);
            this.label4.Name = "label4";
            this.label4.Text = "车牌号码";
            // 
            // textBox_plateNumber
            // 
            this.textBox_plateNumber.Location = new System.Drawing.Point(256, 8);
            this.textBox_plateNumber.Name = "textBox_plateNumber";
            this.textBox_plateNumber.Size = new System.Drawing.Size(130, 25);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(404, 12);
            this.label9.Name = "label9";
            this.label9.Text = "卡号";
            // 
            // textBox_cardNumber
            // 
            this.textBox_cardNumber.Location = new System.Drawing.Point(440, 8);
            this.textBox_cardNumber.Name = "textBox_cardNumber";
            this.textBox_cardNumber.Size = new System.Drawing.Size(130, 25);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(588, 12);
            this.label3.Name = "label3";
            this.label3.Text = "地址";
            // 
            // textBox_address
            // 
            this.textBox_address.Location = new System.Drawing.Point(624, 8);
            this.textBox_address.Name = "textBox_address";
            this.textBox_address.Size = new System.Drawing.Size(130, 25);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(772, 12);
            this.label5.Name = "label5";
            this.label5.Text = "车位名称";
            // 
            // textBox_plateParkingSpaceName
            // 
            this.textBox_plateParkingSpaceName.Location = new System.Drawing.Point(834, 8);
            this.textBox_plateParkingSpaceName.Name = "textBox_plateParkingSpaceName";
            this.textBox_plateParkingSpaceName.Size = new System.Drawing.Size(130, 25);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(982, 12);
            this.label8.Name = "label8";
            this.label8.Text = "部门";
            // 
            // textBox_deptId
            // 
            this.textBox_deptId.Location = new System.Drawing.Point(1018, 8);
            this.textBox_deptId.Name = "textBox_deptId";
            this.textBox_deptId.Size = new System.Drawing.Size(130, 25);
            this.textBox_deptId.ReadOnly = true;
            this.textBox_deptId.Click += new System.EventHandler(this.textBox_deptId_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 44);
            this.label2.Name = "label2";
            this.label2.Text = "车辆类型";
            // 
            // comboBox_authType
            // 
            this.comboBox_authType.Location = new System.Drawing.Point(72, 40);
            this.comboBox_authType.Name = "comboBox_authType";
            this.comboBox_authType.Size = new System.Drawing.Size(140, 25);
            this.comboBox_authType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(230, 44);
            this.label6.Name = "label6";
            this.label6.Text = "车辆型号";
            // 
            // comboBox_plateType
            // 
            this.comboBox_plateType.Location = new System.Drawing.Point(292, 40);
            this.comboBox_plateType.Name = "comboBox_plateType";
            this.comboBox_plateType.Size = new System.Drawing.Size(140, 25);
            this.comboBox_plateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(450, 44);
            this.label7.Name = "label7";
            this.label7.Text = "车牌状态";
            // 
            // comboBox_plateState
            // 
            this.comboBox_plateState.Location = new System.Drawing.Point(512, 40);
            this.comboBox_plateState.Name = "comboBox_plateState";
            this.comboBox_plateState.Size = new System.Drawing.Size(140, 25);
            this.comboBox_plateState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_plateState.Items.AddRange(new object[] { "全部", "有效", "7天内到期", "30天内到期", "未生效或已过期", "未授权", "停用" });
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(670, 44);
            this.label10.Name = "label10";
            this.label10.Text = "权限组";
            // 
            // comboBoxAuthGroups
            // 
            this.comboBoxAuthGroups.Location = new System.Drawing.Point(719, 40);
            this.comboBoxAuthGroups.Name = "comboBoxAuthGroups";
            this.comboBoxAuthGroups.Size = new System.Drawing.Size(140, 25);
            this.comboBoxAuthGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // checkBox_Person1Cars
            // 
            this.checkBox_Person1Cars.AutoSize = true;
            this.checkBox_Person1Cars.Location = new System.Drawing.Point(877, 44);
            this.checkBox_Person1Cars.Name = "checkBox_Person1Cars";
            this.checkBox_Person1Cars.Text = "一人多车";
            this.checkBox_Person1Cars.CheckedChanged += new System.EventHandler(this.checkBox_Person1Cars_CheckedChanged);
            // 
            // checkBox_AreaNum
            // 
            this.checkBox_AreaNum.AutoSize = true;
            this.checkBox_AreaNum.Location = new System.Drawing.Point(977, 44);
            this.checkBox_AreaNum.Name = "checkBox_AreaNum";
            this.checkBox_AreaNum.Text = "有区域车位";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(1087, 46);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "导出当前列表";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.textBox_pName);
            this.panelControl1.Controls.Add(this.label4);
            this.panelControl1.Controls.Add(this.textBox_plateNumber);
            this.panelControl1.Controls.Add(this.label9);
            this.panelControl1.Controls.Add(this.textBox_cardNumber);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.textBox_address);
            this.panelControl1.Controls.Add(this.label5);
            this.panelControl1.Controls.Add(this.textBox_plateParkingSpaceName);
            this.panelControl1.Controls.Add(this.label8);
            this.panelControl1.Controls.Add(this.textBox_deptId);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.comboBox_authType);
            this.panelControl1.Controls.Add(this.label6);
            this.panelControl1.Controls.Add(this.comboBox_plateType);
            this.panelControl1.Controls.Add(this.label7);
            this.panelControl1.Controls.Add(this.comboBox_plateState);
            this.panelControl1.Controls.Add(this.label10);
            this.panelControl1.Controls.Add(this.comboBoxAuthGroups);
            this.panelControl1.Controls.Add(this.checkBox_Person1Cars);
            this.panelControl1.Controls.Add(this.checkBox_AreaNum);
            this.panelControl1.Controls.Add(this.linkLabel1);
            // 
            // panel_Query
            // 
            this.panel_Query.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Query.Name = "panel_Query";
            this.panel_Query.Size = new System.Drawing.Size(1080, 150);
            this.panel_Query.Controls.Add(this.panelControl1);
            this.panel_Query.Controls.Add(this.standaloneBarDockControl2);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "姓名";
            this.gridColumn1.FieldName = "pName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.MinWidth = 80;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "车牌号码";
            this.gridColumn2.FieldName = "plateNumber";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.MinWidth = 80;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "车辆类型";
            this.gridColumn3.FieldName = "authTypeStr";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.MinWidth = 80;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "车辆型号";
            this.gridColumn4.FieldName = "plateTypeStr";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.MinWidth = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "有效期始";
            this.gridColumn5.FieldName = "beginTime";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.MinWidth = 80;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "有效期止";
            this.gridColumn6.FieldName = "endTime";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.MinWidth = 80;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "余额";
            this.gridColumn7.FieldName = "balance";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.MinWidth = 80;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "部门";
            this.gridColumn8.FieldName = "departName";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn8.MinWidth = 80;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "电话";
            this.gridColumn9.FieldName = "pPhone";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.MinWidth = 80;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "地址";
            this.gridColumn10.FieldName = "pAddress";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            this.gridColumn10.MinWidth = 80;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "权限组";
            this.gridColumn11.FieldName = "groupName";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            this.gridColumn11.MinWidth = 80;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "车位名称";
            this.gridColumn12.FieldName = "plateParkingSpaceName";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 11;
            this.gridColumn12.MinWidth = 80;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "车位数";
            this.gridColumn13.FieldName = "pParkSpaceCount";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 12;
            this.gridColumn13.MinWidth = 80;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "收费标准";
            this.gridColumn14.FieldName = "pChargeStr";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 13;
            this.gridColumn14.MinWidth = 80;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "月租标准";
            this.gridColumn15.FieldName = "plateStandardStr";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 14;
            this.gridColumn15.MinWidth = 80;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "免费时长";
            this.gridColumn16.FieldName = "freeTime";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 15;
            this.gridColumn16.MinWidth = 80;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "编号";
            this.gridColumn17.FieldName = "cNumber";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 16;
            this.gridColumn17.MinWidth = 80;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "备注";
            this.gridColumn18.FieldName = "pRemark";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 17;
            this.gridColumn18.MinWidth = 80;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "登记人";
            this.gridColumn19.FieldName = "createName";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 18;
            this.gridColumn19.MinWidth = 80;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "登记时间";
            this.gridColumn20.FieldName = "createTime";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 19;
            this.gridColumn20.MinWidth = 80;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "车牌状态";
            this.gridColumn21.FieldName = "plateState";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 20;
            this.gridColumn21.MinWidth = 80;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "卡号";
            this.gridColumn22.FieldName = "cardNumber";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 21;
            this.gridColumn22.MinWidth = 80;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "人员编号";
            this.gridColumn23.FieldName = "pNumber";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 22;
            this.gridColumn23.MinWidth = 80;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5, this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn10, this.gridColumn11, this.gridColumn12, this.gridColumn13, this.gridColumn14, this.gridColumn15, this.gridColumn16, this.gridColumn17, this.gridColumn18, this.gridColumn19, this.gridColumn20, this.gridColumn21, this.gridColumn22, this.gridColumn23 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.dSkinContextMenuStrip1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemButtonEdit1 });
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            // 
            // TablePage
            // 
            this.TablePage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TablePage.Name = "TablePage";
            this.TablePage.Size = new System.Drawing.Size(1080, 36);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(300, 200);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(600, 28);
            this.progressBar.Visible = false;
            // 
            // panelTable
            // 
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Name = "panelTable";
            this.panelTable.Controls.Add(this.progressBar);
            this.panelTable.Controls.Add(this.gridControl1);
            this.panelTable.Controls.Add(this.TablePage);
            // 
            // panelMain
            // 
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            this.panelMain.Controls.Add(this.panelTable);
            this.panelMain.Controls.Add(this.panel_Query);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            this.treeView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseUp);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treeView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "车库";
            // 
            // groupControl1
            // 
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "车库";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(1300, 760);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.panelMain);
            this.splitContainer1.SplitterDistance = 200;
            // 
            // dSkinContextMenuStrip1
            // 
            this.dSkinContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.修改人车ToolStripMenuItem, this.充值续期ToolStripMenuItem, this.更换车牌ToolStripMenuItem, this.消权ToolStripMenuItem, this.删除此车ToolStripMenuItem, this.车牌启停ToolStripMenuItem });
            this.dSkinContextMenuStrip1.Name = "dSkinContextMenuStrip1";
            // 
            // 修改人车ToolStripMenuItem
            // 
            this.修改人车ToolStripMenuItem.Name = "修改人车ToolStripMenuItem";
            this.修改人车ToolStripMenuItem.Text = "修改人车";
            this.修改人车ToolStripMenuItem.Click += new System.EventHandler(this.修改人车ToolStripMenuItem_Click);
            // 
            // 充值续期ToolStripMenuItem
            // 
            this.充值续期ToolStripMenuItem.Name = "充值续期ToolStripMenuItem";
            this.充值续期ToolStripMenuItem.Text = "充值续期";
            this.充值续期ToolStripMenuItem.Click += new System.EventHandler(this.充值续期ToolStripMenuItem_Click);
            // 
            // 更换车牌ToolStripMenuItem
            // 
            this.更换车牌ToolStripMenuItem.Name = "更换车牌ToolStripMenuItem";
            this.更换车牌ToolStripMenuItem.Text = "更换车牌";
            this.更换车牌ToolStripMenuItem.Click += new System.EventHandler(this.更换车牌ToolStripMenuItem_Click);
            // 
            // 消权ToolStripMenuItem
            // 
            this.消权ToolStripMenuItem.Name = "消权ToolStripMenuItem";
            this.消权ToolStripMenuItem.Text = "消权";
            this.消权ToolStripMenuItem.Click += new System.EventHandler(this.消权ToolStripMenuItem_Click);
            // 
            // 删除此车ToolStripMenuItem
            // 
            this.删除此车ToolStripMenuItem.Name = "删除此车ToolStripMenuItem";
            this.删除此车ToolStripMenuItem.Text = "删除此车";
            this.删除此车ToolStripMenuItem.Click += new System.EventHandler(this.删除此车ToolStripMenuItem_Click);
            // 
            // 车牌启停ToolStripMenuItem
            // 
            this.车牌启停ToolStripMenuItem.Name = "车牌启停ToolStripMenuItem";
            this.车牌启停ToolStripMenuItem.Text = "车牌启停";
            this.车牌启停ToolStripMenuItem.Click += new System.EventHandler(this.车牌启停ToolStripMenuItem_Click);
            // 
            // saveFileDialogExport
            // 
            this.saveFileDialogExport.Title = "导出";
            // 
            // bw
            // 
            this.bw.WorkerReportsProgress = true;
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // this
            // 
            this.ClientSize = new System.Drawing.Size(1300, 760);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "Form_PlateList";
            this.Text = "车辆登记列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form_RoleList_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
