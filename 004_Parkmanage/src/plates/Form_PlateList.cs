/*
 * Shows the vehicle (plate) list and its filters inside a parking management form. On load it
 * enables each toolbar button and context-menu item only when the logged-in user's role holds a
 * matching menu id. It then builds a garage tree from the department table, styles the grid and
 * routes every pager event to a reload. Columns and buttons are added or hidden according to
 * ParkConfig switches, and the filter combos and popup menus are filled before the first InitTable
 * call. Clicking a tree node stores the chosen garage and its child garages as a comma-separated
 * id list in the static DeptKey, then reloads the table.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using System.IO.Ports;
using Park_common.config;
using Park_common.unit;

namespace Park_manage.plates
{
    public partial class Form_PlateList : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarLargeButtonItem btn_save;
        private DevExpress.XtraBars.BarLargeButtonItem btn_delete;
        private DevExpress.XtraBars.BarLargeButtonItem btn_refesh;
        private DevExpress.XtraBars.BarLargeButtonItem btn_exit;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarLargeButtonItem btn_export;
        private System.Windows.Forms.SaveFileDialog saveFileDialogExport;
        private System.ComponentModel.BackgroundWorker bw;
        private DevExpress.XtraBars.BarLargeButtonItem btn_seach;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem2;
        private DevExpress.XtraBars.BarLargeButtonItem btn_del;
        private DevExpress.XtraBars.BarLargeButtonItem btn_add;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panel_Query;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TextBox textBox_pName;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private System.Windows.Forms.Panel panelTable;
        private Page.page TablePage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TreeView treeView1;
        private DevExpress.XtraBars.BarLargeButtonItem btn_edit;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem3;
        private DevExpress.XtraBars.BarLargeButtonItem btn_delAll;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_plateParkingSpaceName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_plateNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_address;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem5;
        private DevExpress.XtraBars.BarLargeButtonItem btn_topup;
        private DevExpress.XtraBars.BarLargeButtonItem btn_updatePlate;
        private DevExpress.XtraBars.BarLargeButtonItem btn_cancelAuth;
        private DevExpress.XtraBars.BarLargeButtonItem btn_inexcel;
        private System.Windows.Forms.ComboBox comboBox_plateType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_plateState;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox_authType;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 修改人车ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 充值续期ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更换车牌ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 消权ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除此车ToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraBars.BarLargeButtonItem btn_excelOut;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem4;
        private System.Windows.Forms.CheckBox checkBox_Person1Cars;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem6;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem7;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl9;
        private DevExpress.XtraBars.BarDockControl barDockControl10;
        private DevExpress.XtraBars.BarDockControl barDockControl11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem8;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.SkinBarSubItem skinBarSubItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.PopupMenu popupMenu3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private System.Windows.Forms.TextBox textBox_cardNumber;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem9;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem10;
        private System.Windows.Forms.ComboBox comboBoxAuthGroups;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private System.Windows.Forms.ToolStripMenuItem 车牌启停ToolStripMenuItem;
        private System.Windows.Forms.TextBox textBox_deptId;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBox_AreaNum;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem12;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the garage filter as text: empty means no garage selected, otherwise child ids
        /// from the stored procedure followed by the clicked id, e.g. "7,9,5". Because it is
        /// static, every instance of this form shares one value, and other classes can read it.
        /// </summary>
        public static string DeptKey = "";

        /// <summary>
        /// Cleared on every tree click; no other code here assigns it.
        /// </summary>
        string depKeys = "";//选中车库id
        DataTable dataTable_excelOut = null;
        public Form_PlateList()
        {
            // Creates the designer controls; every field above is null until this has run.
            InitializeComponent();

            
        }

        #region 菜单按钮绑定事件与权限

        /// <summary>
        /// Load runs in a fixed order: permissions, tree, grid look, pager wiring, optional
        /// columns, DeptKey reset, then InitQuery before InitTable, so the filter combos already
        /// hold their 全部 entries when the first load happens.
        /// </summary>
        private void Form_RoleList_Load(object sender, EventArgs e)
        {
            // Fixes the query panel at 150 pixels high, whatever the designer set.
            panel_Query.Height = 150;
            //菜单权限设定
            btn_add.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 401; });//车辆增加
            // Each toolbar button and its context-menu twin test the same menu id, so both are
            // enabled or disabled together; an id missing from rolePermission disables the item.
            btn_edit.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 402; });//修改资料
            修改人车ToolStripMenuItem.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 402; });

            btn_topup.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 403; });//充值续期
            充值续期ToolStripMenuItem.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 403; });

            btn_updatePlate.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 404; });//更换车牌
            更换车牌ToolStripMenuItem.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 404; });

            btn_cancelAuth.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 405; });//消权
            消权ToolStripMenuItem.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 405; });

            btn_del.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 406; });//删除
            删除此车ToolStripMenuItem.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 406; });

            // Batch delete (407) has only a toolbar button and no context-menu counterpart.
            btn_delAll.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 407; });//批量删除
                                                                                                         
           
            btn_export.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 408; });//数据导出数据本地文件功能
          
            btn_inexcel.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 409; });//背名单导入excel台账数据信息

            btn_excelOut.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 410; });//本地台账导出excel表格
            
            btn_seach.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 411; });//查询

            // barLargeButtonItem6 depends on menu id 412 and barLargeButtonItem8 on 413, as the
            // trailing notes say.
            barLargeButtonItem6.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 412; });//储值续费记录查询
            barLargeButtonItem8.Enabled = Form_Main.user.rolePermission.Exists((o) => { return o.menuId == 413; });//修改人名


            // The tree is rebuilt, fully expanded, and then left with no selection, which matches
            // the DeptKey reset further down.
            bindtree();
            treeView1.ExpandAll();
            treeView1.SelectedNode = null;

            // The grid is read-only, and auto width is off, so columns keep their fitted widths
            // and the grid scrolls sideways instead of squeezing them.
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ColumnAutoWidth = false;

            // For each column, fits all columns and then that column again. Columns added below by
            // the config switches do not exist yet, so this loop does not fit them.
            for (int i = 0; i < gridView1.Columns.Count; i++)
            {
                gridView1.BestFitColumns();//使全部列头自适应
                gridView1.Columns[i].BestFit();//每一列自适应宽度
            }
            // Widens the row-indicator column to 60 pixels so that large row numbers stay
            // readable.
            this.gridView1.IndicatorWidth = 60;//设置行号列的宽度，当有十万条数据时设置此项很有必要
            // Alpha 150 makes the even and odd row colours semi-transparent; both Enable flags
            // below are needed for them to show.
            gridView1.Appearance.EvenRow.BackColor = Color.FromArgb(150, 237, 243, 254);//隔行显示效果
            gridView1.Appearance.OddRow.BackColor = Color.FromArgb(150, 199, 237, 204);//隔行显示效果
            gridView1.OptionsView.EnableAppearanceEvenRow = true;//隔行显示效果
            gridView1.OptionsView.EnableAppearanceOddRow = true;//隔行显示效果
            // Focus is drawn around a single cell, while the focused row as a whole is painted
            // DodgerBlue.
            gridView1.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            this.gridView1.Appearance.FocusedRow.BackColor = Color.DodgerBlue; // 高亮显示全行 


            // All five pager events (first, last, next, previous, page-size change) go to
            // BtnPage_Click, which reloads through InitTable.
            TablePage.PageBtnFirstClicked += new Page.page.BtnFirstHandle(BtnPage_Click);
            TablePage.PageBtnLastClicked += new Page.page.BtnLastHandle(BtnPage_Click);
            TablePage.PageBtnNextClicked += new Page.page.BtnNextHandle(BtnPage_Click);
            TablePage.PageBtnPrevClicked += new Page.page.BtnPrevHandle(BtnPage_Click);
            TablePage.PageSizeSelectedIndexChanged += new Page.page.ComboPageSizeHandle(BtnPage_Click);
            // Sets the pager's page size to 100 once the handlers are attached.
            TablePage.PageSize = 100;

            //启用一车一位却显示
            if (ParkConfig.ParkPlate_ControlCard_Open == 1)
            {
                // The card number column appears only when ParkPlate_ControlCard_Open is 1.
                // Several optional columns ask for VisibleIndex 2, so a column added later is
                // placed at 2 and pushes the earlier ones one place right.
                this.gridView1.Columns.Add(new GridColumn() { Name = "cardNumber", FieldName = "cardNumber", Caption = "卡号", VisibleIndex = 2 ,MinWidth=130});
            }
            //是否加时显示
            if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1)
            {
                // Accumulated-time column, shown only when ParkServer_DingZhi_parkAddHour_Open is
                // 1.
                this.gridView1.Columns.Add(new GridColumn() { Name = "parkHourMinutes", FieldName = "parkHourMinutes", Caption = "累计时长", VisibleIndex = 2, MinWidth = 130 });
            }
            //[一车一位]云缴费，云端项目显示
            barLargeButtonItem9.Visibility = ParkConfig.ParkYunPayType == 9 ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Both cloud-pay buttons are visible only when ParkYunPayType is 9, and the same value
            // adds the renewal-block column at visible index 10.
            barLargeButtonItem10.Visibility = ParkConfig.ParkYunPayType == 9 ? BarItemVisibility.Always : BarItemVisibility.Never;
            if (ParkConfig.ParkYunPayType == 9)
            {
                this.gridView1.Columns.Add(new GridColumn() { Name = "noNetPay", FieldName = "noNetPay", Caption = "是否禁止续费", VisibleIndex = 10, MinWidth = 130});
            }
            //定制：显示工号
            if (ParkConfig.Dingzhi04_JiDaOpen == 1)
            {
                // label9's caption is overwritten here and again under FixLimitByHourOpen; when
                // both switches are 1, the later text "派车时间(小时)" is the one shown.
                label9.Text = "工号";
                this.gridView1.Columns.Add(new GridColumn() { Name = "address1", FieldName = "address1", Caption = "工号", VisibleIndex = 2, MinWidth = 130 });
            }
            //按照小时长度限制固定车派车时间
            if (ParkConfig.FixLimitByHourOpen == 1)
            {
                label9.Text = "派车时间(小时)";
                this.gridView1.Columns.Add(new GridColumn() { Name = "freeTime", FieldName = "freeTime", Caption = "派车时间(小时)", VisibleIndex = 2, MinWidth = 130 });
            }
            // Clears the shared static filter, so a garage chosen in an earlier instance of this
            // form does not narrow the first load.
            DeptKey = "";
            InitQuery();
            InitTable();
        }
        /// <summary>
        /// Every pager event lands here with no extra handling; the table is simply reloaded.
        /// </summary>
        private void BtnPage_Click(object sender, EventArgs e)
        {
            InitTable();
        }
        #endregion

        #region TreeView事件
        /// <summary>
        /// Removes existing nodes and starts the recursion at ParentID 0, which AddTree treats as
        /// "rows with no parent", the top-level garages.
        /// </summary>
        private void bindtree()
        {
            treeView1.Nodes.Clear();
            AddTree(0, null);
        }
        /// <summary>
        /// 创建树系
        /// </summary>
        /// <param name="ParentID">父类ID</param>
        /// <param name="pNode">父类节点</param>
        public void AddTree(int ParentID, TreeNode pNode)
        {
            // Each recursive call fetches the whole department table again and filters it in
            // memory. For root A (id 1) with one child B (id 2), call(0) adds A, call(1) adds B,
            // and call(2) finds nothing: three fetches.
            DataTable dt = null;
            // The custom restriction applies only when Dingzhi01_Open is 1, a user is logged in,
            // and that user's name equals Dingzhi01_userName; selectTree then gets the configured
            // department name instead of loading every department.
            if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user!=null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName))
            {
                dt = Park_manage_dao.DepartmentDao.selectTree(ParkConfig.Dingzhi01_deptName);
            }
            else//没有定制过滤
            {
                dt = Park_manage_dao.DepartmentDao.selectTree();
            }
            DataView dv = new DataView(dt);
            // ParentID 0 selects top-level rows by a null dParentId rather than by id 0.
            if (ParentID == 0)
            {
                dv.RowFilter = "dParentId  is null ";
            }
            else
            {
                // The filter is built from an int, so no quoting is needed in the RowFilter
                // expression.
                dv.RowFilter = "dParentId    =    " + ParentID + "";
            }

            foreach (DataRowView drv in dv)
            {
                TreeNode tNode = new TreeNode();

                // The two branches differ only in where the node goes: the tree's root collection
                // or the parent node's children. Each node's Tag holds the department id as a
                // string, which NodeMouseClick parses back with int.Parse.
                if (pNode == null)
                {
                    tNode.Tag = drv["id"].ToString();
                    tNode.Text = drv["dName"].ToString();
                    tNode.ToolTipText = drv["dName"].ToString();
                    treeView1.Nodes.Add(tNode);
                    // Recurses with this row's id, so the depth of the call stack follows the
                    // depth of the department tree.
                    AddTree(int.Parse(drv["id"].ToString()), tNode);
                }
                else
                {
                    tNode.Tag = drv["id"].ToString();
                    tNode.Text = drv["dName"].ToString();
                    tNode.ToolTipText = drv["dName"].ToString();
                    pNode.Nodes.Add(tNode);
                    AddTree(int.Parse(drv["id"].ToString()), tNode);
                }
            }
        }
        //treeView1右键选中节点
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the node under the pointer on any mouse button, including right-click.
            // Pressing on empty space returns no node, so the selection is cleared.
            if (sender is TreeView)
            {
                treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
            }       
        }

        private void treeView1_MouseUp(object sender, MouseEventArgs e)
        {

            // A click that hits no node, or hits a node's row to the right of its label (outside
            // tn.Bounds), counts as blank and clears the selection.
            Point p = new Point(e.X, e.Y);
            TreeNode tn = treeView1.GetNodeAt(p);
            bool isBlankArea = false;
            //如果鼠标位置没有点中TreeViewNode节点
            if (tn == null) isBlankArea = true;
            //如果鼠标位置点中了TreeViewNode节点，但是鼠标位置却不能点中节点，这里指TreeViewNode节点右方的空白区域
            else { if (!tn.Bounds.Contains(e.X, e.Y)) isBlankArea = true; }
            if (isBlankArea == true)
            {
                //节点取消选中
                treeView1.SelectedNode = null;
            }
                    
        }
        //选中车库统计车位数
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //第一步：获取所有选中车库id
            depKeys = "";
            // MouseDown has already updated SelectedNode by now. No selection, or a node without a
            // Tag, clears the garage filter.
            if (treeView1.SelectedNode == null || (treeView1.SelectedNode!=null && treeView1.SelectedNode.Tag == null))
            {
                DeptKey = "";
            }
            else
            {
                string DeptKeys = "";
                // The Tag always comes from the id column in AddTree, so int.Parse reads back the
                // department id.
                int depId = int.Parse(treeView1.SelectedNode.Tag.ToString());
                // An id of 0 is treated like no selection and clears the filter.
                if (depId == 0)
                {
                    DeptKey = "";
                }
                else
                {
                    // The clicked id is stored first and then replaced below by the full list.
                    DeptKey = depId.ToString();//选中车库
                    //使用存储过程得到子节点ID集合
                    SqlParameter[] parameters1 = new SqlParameter[]{    
                    new SqlParameter("@id", DeptKey),
                    };
                    // Calls the GetChildsDepartById stored procedure with the clicked id; each
                    // returned row's id is appended with a trailing comma.
                    System.Data.DataTable
                    dt = DBHelper.ExecuteDataTable(CommandType.StoredProcedure, "GetChildsDepartById", parameters1);
                    // When the procedure returns null or no rows, DeptKey stays as the clicked id
                    // alone.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            DeptKeys = DeptKeys + row["id"].ToString() + ",";
                        }
                    }
                    // Puts the clicked id last, after the child ids. For child rows 7 and 9 and
                    // clicked id 5, DeptKeys is "7,9," and DeptKey becomes "7,9,5", with no
                    // trailing comma.
                    DeptKey= DeptKeys + DeptKey;//拼接所有选中id值
                }
            }
            //第二步计算车位数据
            InitTable();
        }
        #endregion

        #region 查询菜单
        /// <summary>
        /// Adds popup-menu items at run time and then fills the three filter combos. It is called
        /// once from Load; a second call would add every menu item again.
        /// </summary>
        private void InitQuery()
        {
            // popupMenu1 gets four U-disk whitelist exports, one per camera A to D, each with its
            // own click handler.
            DevExpress.XtraBars.BarButtonItem item1 = new DevExpress.XtraBars.BarButtonItem();
            item1.Caption = "导出A相机U盘白名单";
            item1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemClickA);
            this.popupMenu1.AddItem(item1);

            DevExpress.XtraBars.BarButtonItem item2 = new DevExpress.XtraBars.BarButtonItem();
            item2.Caption = "导出B相机U盘白名单";
            item2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemClickB);
            this.popupMenu1.AddItem(item2);

            DevExpress.XtraBars.BarButtonItem item22 = new DevExpress.XtraBars.BarButtonItem();
            item22.Caption = "导出C相机U盘白名单";
            item22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemClickC);
            this.popupMenu1.AddItem(item22);

            DevExpress.XtraBars.BarButtonItem item23 = new DevExpress.XtraBars.BarButtonItem();
            item23.Caption = "导出D相机U盘白名单";
            item23.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemClickD);
            this.popupMenu1.AddItem(item23);

            // popupMenu2 collects the batch operations: extend validity, top up balance, set
            // monthly standard, permission group, free time, accumulated time, and the per-garage
            // space total.
            DevExpress.XtraBars.BarButtonItem item3 = new DevExpress.XtraBars.BarButtonItem();
            item3.Caption = "固定车批量延期";
            item3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.validTime_ItemClick);
            this.popupMenu2.AddItem(item3);

            DevExpress.XtraBars.BarButtonItem item4 = new DevExpress.XtraBars.BarButtonItem();
            item4.Caption = "储值车批量充值";
            item4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.balance_ItemClick);
            this.popupMenu2.AddItem(item4);

            DevExpress.XtraBars.BarButtonItem item5 = new DevExpress.XtraBars.BarButtonItem();
            item5.Caption = "批量设置月租标准";
            item5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.plateStandard_ItemClick);
            this.popupMenu2.AddItem(item5);

            DevExpress.XtraBars.BarButtonItem item6 = new DevExpress.XtraBars.BarButtonItem();
            item6.Caption = "批量设置权限组";
            item6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.authGroup_ItemClick);
            this.popupMenu2.AddItem(item6);

            DevExpress.XtraBars.BarButtonItem item7 = new DevExpress.XtraBars.BarButtonItem();
            item7.Caption = "批量设置免费时长";
            item7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.freeTime_ItemClick);
            this.popupMenu2.AddItem(item7);

            DevExpress.XtraBars.BarButtonItem item8 = new DevExpress.XtraBars.BarButtonItem();
            item8.Caption = "批量设置累计时长";
            item8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.parkHourMinutes_ItemClick);
            this.popupMenu2.AddItem(item8);


            //统计各个车库车位数
            DevExpress.XtraBars.BarButtonItem item9 = new DevExpress.XtraBars.BarButtonItem();
            item9.Caption = "根据各个车库车位统计人员总车位";
            item9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.spaceSum_ItemClick);
            this.popupMenu2.AddItem(item9);


            //excel导出车辆模板
            DevExpress.XtraBars.BarButtonItem item31 = new DevExpress.XtraBars.BarButtonItem();
            // popupMenu3 collects the Excel exports: vehicle template, ledger template, multi-car
            // per space, and garage spaces.
            item31.Caption = "导出车辆模板";
            item31.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_excelOut_ItemClick);
            this.popupMenu3.AddItem(item31);

            //excel导出台账模板
            DevExpress.XtraBars.BarButtonItem item32 = new DevExpress.XtraBars.BarButtonItem();
            item32.Caption = "导出台账模板";
            item32.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_excelOut2_ItemClick);
            this.popupMenu3.AddItem(item32);

            //导出一位多车
            DevExpress.XtraBars.BarButtonItem item33 = new DevExpress.XtraBars.BarButtonItem();
            item33.Caption = "导出一位多车";
            item33.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_excelOut3_ItemClick);
            this.popupMenu3.AddItem(item33);

            //导出车库车位
            DevExpress.XtraBars.BarButtonItem item34 = new DevExpress.XtraBars.BarButtonItem();
            item34.Caption = "导出车库车位";
            item34.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_excelOut4_ItemClick);
            this.popupMenu3.AddItem(item34);

            DataTable q = null;
            #region 查询类型
            try
            {
                // Auth types exclude ids of 0 or below and id 30000. If the query fails, a message
                // is shown and q stays null, so the combo is left empty.
                q = DBHelper.ExecuteDataTable("select * from V_Park_AuthType where id>0 and id !=30000");
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询类型加载失败：" + ex.Message);
            }
            this.comboBox_authType.Items.Clear();
            if (q != null && q.Rows.Count > 0)
            {
                // Adds a synthetic 全部 row at the top. This combo uses -1 for it, while the
                // plate-type and permission-group combos below use 0.
                DataRow dr = q.NewRow();
                dr["id"] = "-1";
                dr["cName"] = "全部";
                q.Rows.InsertAt(dr, 0);

                this.comboBox_authType.DataSource = q;
                this.comboBox_authType.DisplayMember = "cName";
                this.comboBox_authType.ValueMember = "id";
                // With the data bound, the 全部 row is selected first.
                this.comboBox_authType.SelectedIndex = 0;
            }
            #endregion
            #region 车辆属性
            q = null;
            try
            {
                // A failure here is swallowed with no message, and the plate-type combo is simply
                // left unfilled.
                q = DBHelper.ExecuteDataTable("select id,cName from V_Park_PlateType");
            }
            catch (Exception)
            {

            }
            this.comboBox_plateType.Items.Clear();
            if (q != null && q.Rows.Count > 0)
            {
                DataRow dr = q.NewRow();
                dr["id"] = "0";
                dr["cName"] = "全部";
                q.Rows.InsertAt(dr, 0);

                this.comboBox_plateType.DataSource = q;
                this.comboBox_plateType.DisplayMember = "cName";
                this.comboBox_plateType.ValueMember = "id";
                this.comboBox_plateType.SelectedIndex = 0;
            }
            // Selects the first plate-state entry whatever happened above; this combo's items come
            // from the designer, not from a query.
            this.comboBox_plateState.SelectedIndex = 0;
            #endregion
            #region 车辆权限组
            q = null;
            try
            {
                // Loads permission groups not marked deleted, in aOrder order. For the custom user
                // this result is then replaced by a second query limited to aName equal to the
                // configured department name, or "" when that name is null.
                q = DBHelper.ExecuteDataTable("select * from Sys_Park_AuthGroup where 1=1  and (isDel =0 or isDel is null) ORDER BY aOrder");

                //定制客户刷新查询权限组
                if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user!=null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName))
                {
                    q = DBHelper.ExecuteDataTable(CommandType.Text, "select * from Sys_Park_AuthGroup where aName=@aName  and (isDel =0 or isDel is null) ORDER BY aOrder", new SqlParameter[] { new SqlParameter("@aName", ParkConfig.Dingzhi01_deptName ?? "") });
                }
            }
            catch (Exception ex)
            {
                // A failure shows the message and leaves q null, so the combo stays empty.
                MessageBox.Show("权限组加载失败：" + ex.Message);
            }
            this.comboBoxAuthGroups.Items.Clear();
            if (q != null && q.Rows.Count > 0)
            {
                DataRow dr = q.NewRow();
                // The 全部 row gets id 0 and is placed at index 0.
                dr["id"] = "0";
                dr["aName"] = "全部";
                q.Rows.InsertAt(dr, 0);

                this.comboBoxAuthGroups.DataSource = q;
                this.comboBoxAuthGroups.DisplayMember = "aName";
                this.comboBoxAuthGroups.ValueMember = "id";
                this.comboBoxAuthGroups.SelectedIndex = 0;
            }
            // Selecting index 0 again is harmless when the binding above has already done it; it
            // also covers a combo that holds items without a bound table.
            if (this.comboBoxAuthGroups.Items.Count > 0)
            {
                this.comboBoxAuthGroups.SelectedIndex = 0;
            }
            #endregion
        }
        /// <summary>
        /// The search button reloads the table; the filter values are not checked here.
        /// </summary>
        private void btn_seach_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InitTable();
        }
        #endregion
    }
}
