/*
 * Looks up a login user by user name and password, together with the name of the user's role.
 */
using Park_common.entity;
using static Park_manage_dao.DaoUtil;

namespace Park_manage_dao
{
    /// <summary>
    /// 操作员 Sys_Park_User（角色 Sys_Park_Role）
    /// </summary>
    public class UserDao
    {
        /// <summary>
        /// 登录：用户名和加密后的密码都对且未删除时返回带角色名的用户，否则null
        /// </summary>
        public static User selectByUsernamePwd(string userName, string passWord)
        {
            // Because of the INNER JOIN, a user whose roleId matches no role is not returned. The
            // password is compared exactly as passed in, so it must be in the stored form.
            return First<User>("select u.*,r.roleName from Sys_Park_User u INNER JOIN Sys_Park_Role r on u.roleId=r.id where u.userName=@userName and u.passWord=@passWord and u.isDelete=0",
                P("@userName", userName), P("@passWord", passWord));
        }
    }
}
