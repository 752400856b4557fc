/*
 * Shows Sys_Park_Depart as a tree and hands the chosen department back to the caller. Load builds
 * the tree recursively from the table of DepartmentDao.selectTree, starting with rows whose
 * dParentId is null. The confirm button or a double-click copies the selected node's Tag and text
 * into parentId and parentName and closes with OK. Without a selection it shows a warning and the
 * dialog stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Park_manage.setting.department
{
    /// <summary>
    /// 选择部门（Sys_Park_Depart树）：确定后parentId、parentName为选中的部门；id为正在编辑的部门，它和它的下级不可选
    /// </summary>
    public class Form_DepartTree : CCWin.Skin_DevExpress
    {
        public int parentId;
        public string parentName = "";
        /// <summary>
        /// Read during Load, so it must be set before the form is shown.
        /// </summary>
        public int id;
        private TreeView treeView1;
        private Button btn_save;

        public Form_DepartTree()
        {
            InitializeComponent();
            this.Load += Form_DepartTree_Load;
        }

        private void Form_DepartTree_Load(object sender, EventArgs e)
        {
            DataTable dt = Park_manage_dao.DepartmentDao.selectTree();
            if (dt != null)
            {
                AddNodes(dt, treeView1.Nodes, "dParentId is null");
            }
            treeView1.ExpandAll();
        }

        private void AddNodes(DataTable dt, TreeNodeCollection nodes, string filter)
        {
            // Each level filters the same table by dParentId; e.g. the children of row 5 use
            // dParentId=5. Skipping the edited row also drops its whole subtree. Rows whose chain
            // never reaches a null parent are never shown.
            foreach (DataRowView row in new DataView(dt, filter, "", DataViewRowState.CurrentRows))
            {
                if (row["id"].ToString() == id.ToString())
                {
                    continue;
                }
                TreeNode node = nodes.Add(row["dName"].ToString());
                // Holds the raw id value, which the confirm button later turns into parentId with
                // Convert.ToInt32.
                node.Tag = row["id"];
                AddNodes(dt, node.Nodes, "dParentId=" + row["id"]);
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                MessageBox.Show("请选择部门", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            parentId = Convert.ToInt32(treeView1.SelectedNode.Tag);
            parentName = treeView1.SelectedNode.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.treeView1 = new TreeView { Location = new System.Drawing.Point(10, 10), Size = new System.Drawing.Size(300, 360), HideSelection = false };
            this.treeView1.NodeMouseDoubleClick += (s, e) => btn_save_Click(s, e);
            this.btn_save = new Button { Text = "确定", Location = new System.Drawing.Point(10, 380), Size = new System.Drawing.Size(90, 30) };
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.Controls.AddRange(new Control[] { treeView1, btn_save });
            this.ClientSize = new System.Drawing.Size(320, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择部门";
        }
    }
}
