/*
 * Reads all departments ordered by dOrder then id. It can also cut out the subtree under a named
 * department, re-rooted so that department appears as a top-level node.
 */
using System.Collections.Generic;
using System.Data;
using static Park_manage_dao.DaoUtil;

namespace Park_manage_dao
{
    /// <summary>
    /// 部门树 Sys_Park_Depart（顶级部门的dParentId为null）
    /// </summary>
    public class DepartmentDao
    {
        /// <summary>
        /// 全部部门：id,dName,dParentId,dOrder
        /// </summary>
        public static DataTable selectTree()
        {
            return Query("select id,dName,dParentId,dOrder from Sys_Park_Depart ORDER BY dOrder,id");
        }

        /// <summary>
        /// 名为deptName的部门（作为顶级）和它的下级部门
        /// </summary>
        public static DataTable selectTree(string deptName)
        {
            DataTable dt = selectTree();
            if (dt == null)
            {
                return null;
            }
            List<string> ids = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                // Names are compared exactly, and every department with that name becomes a root.
                if (row["dName"].ToString().Equals(deptName))
                {
                    ids.Add(row["id"].ToString());
                    // Only the in-memory row changes, so the chosen department shows as top level
                    // in the result.
                    row["dParentId"] = System.DBNull.Value;
                }
            }
            //逐层加入下级，直到没有新的
            for (int count = 0; count != ids.Count;)
            {
                count = ids.Count;
                foreach (DataRow row in dt.Rows)
                {
                    // Each pass adds rows whose parent is already kept. Example: with A(1), B(2,
                    // parent 1) and C(3, parent 2) and A chosen, the first pass adds 2, and also 3
                    // because C comes after B. The next pass adds nothing and the loop ends. A
                    // NULL parent reads as "" and never matches an id.
                    if (!ids.Contains(row["id"].ToString()) && ids.Contains(row["dParentId"].ToString()))
                    {
                        ids.Add(row["id"].ToString());
                    }
                }
            }
            // Clone copies the columns only. ImportRow then copies the kept rows in their
            // dOrder,id order, so no match yields an empty table.
            DataTable result = dt.Clone();
            foreach (DataRow row in dt.Rows)
            {
                if (ids.Contains(row["id"].ToString()))
                {
                    result.ImportRow(row);
                }
            }
            return result;
        }
    }
}
