/*
 * One login attempt: user name, computer, target system, free text and a success code.
 */
namespace Park_common.entity.system
{
    public class LoginLog
    {
        /// <summary>
        /// 登录类型1正确，2不正确
        /// </summary>
        public int loginType { get; set; }
        public string userName { get; set; }
        public string loginComputer { get; set; }
        public string loginSystem { get; set; }
        public string content { get; set; }
    }
}
