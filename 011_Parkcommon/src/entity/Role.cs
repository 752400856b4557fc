/*
 * Role record holding an id, a name, description text and a cloud-upload flag.
 */
namespace Park_common.entity
{
    public class Role
    {
        public long id { get; set; }
        public string roleName { get; set; }
        public string content { get; set; }
        /// <summary>
        /// 是否上传云，1上传，0不上传
        /// </summary>
        public int upload_yun { get; set; }
    }
}
