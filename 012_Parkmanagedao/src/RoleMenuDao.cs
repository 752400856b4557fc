/*
 * Loads the menu permission rows of one role into RoleMenu objects.
 */
using Park_common.entity;
using System.Collections.Generic;
using System.Data;
using static Park_manage_dao.DaoUtil;

namespace Park_manage_dao
{
    /// <summary>
    /// 角色菜单权限 Sys_Park_RoleMenu
    /// </summary>
    public class RoleMenuDao
    {
        /// <summary>
        /// 角色的全部菜单权限（menuId），没有时为空列表
        /// </summary>
        public static List<RoleMenu> selectByRole(long roleId)
        {
            List<RoleMenu> list = new List<RoleMenu>();
            DataTable dt = Query("select * from Sys_Park_RoleMenu where roleId=@roleId", P("@roleId", roleId));
            // A null table from the query leaves the list empty rather than failing.
            for (int i = 0; dt != null && i < dt.Rows.Count; i++)
            {
                // Fill maps columns to properties by name, so any column without a matching
                // property is ignored.
                list.Add(Fill(dt.Rows[i], new RoleMenu()));
            }
            return list;
        }
    }
}
