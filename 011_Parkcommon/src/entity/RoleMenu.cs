/*
 * Join row linking one role id to one menu id.
 */
namespace Park_common.entity
{
    public class RoleMenu
    {
        public long id { get; set; }
        public long roleId { get; set; }
        public long menuId { get; set; }
    }
}
