/*
 * Serializable user account record. It holds login credentials, the role by both id and name, and
 * deletion marker fields. It also holds the role's menu permissions as RoleMenu rows and an
 * isSuper flag.
 */
using System;
using System.Collections.Generic;

namespace Park_common.entity
{
    [Serializable]
    public class User
    {
        public long id { get; set; }
        public string userName { get; set; }
        public string passWord { get; set; }
        public string roleName { get; set; }
        public long roleId { get; set; }
        public string content { get; set; }
        public DateTime createTime { get; set; }
        public string realName { get; set; }
        /// <summary>
        /// Deletion is an int flag with its own time and operator name, so a deleted row can remain
        /// stored.
        /// </summary>
        public int isDelete { get; set; }
        public DateTime deleteTime { get; set; }
        public string deleteName { get; set; }
        public string computerName { get; set; }
        /// <summary>
        /// Each entry is one granted role-to-menu pair.
        /// </summary>
        public List<RoleMenu> rolePermission { get; set; }
        public string ids { get; set; }
        //登陆时间，在Service上赋值
        public DateTime loginTime { get; set; }
        public bool isSuper { get; set; }
    }
}
