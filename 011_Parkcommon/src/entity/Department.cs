/*
 * Department record with a name, a sort order, a car count and its parent department's id and
 * name. Parent links let departments form a tree.
 */
namespace Park_common.entity
{
    public class Department
    {
        public int id { get; set; }
        public string dName { get; set; }
        public int dOrder { get; set; }
        public int carNumber { get; set; }
        /// <summary>
        /// 上级部门ID
        /// </summary>
        public int dParentId { get; set; }
        /// <summary>
        /// The parent's name is kept next to its id. Nothing in this class keeps the two in step.
        /// </summary>
        public string dParentName { get; set; }
    }
}
