using System;

namespace Park_common.entity.chargeSys
{
    /// <summary>
    /// Owner record, which can include the owner's plate.
    /// </summary>
    [Serializable]
    public class ParkPersonInfo
    {
        /// <summary>
        /// 业主ID
        /// </summary>
        public Int64 id
        {
            // Owner id.
            get;
            // Settable, so the id can be filled after loading.
            set;
        }
        /// <summary>
        /// 业主姓名
        /// </summary>
        public string pName
        {
            // Owner name.
            get;
            // Settable.
            set;
        }
        /// <summary>
        /// 性别 
        /// </summary>
        public string pSex
        {
            // Sex, held as a string.
            get;
            // Settable.
            set;
        }

        /// <summary>
        /// 业主所在部门
        /// </summary>
        public Int32 departId
        {
            // Department id.
            get;
            // Settable.
            set;
        }

        /// <summary>
        /// 业主所在部门
        /// </summary>
        public string departName
        {
            // Department name, kept next to departId.
            get;
            // Settable.
            set;
        }

        /// <summary>
        /// 业主地址
        /// </summary>
        public string pAddress
        {
            // Address.
            get;
            // Settable.
            set;
        }

        /// <summary>
        /// 业主电话
        /// </summary>
        public String pPhone
        {
            // Phone number.
            get;
            // Settable.
            set;
        }
        /// <summary>
        /// 租车位数
        /// </summary>
        public Int32 pParkSpaceCount
        {
            // Number of rented spaces.
            get;
            // Settable.
            set;
        }
        /// <summary>
        /// 业主工号
        /// </summary>
        public String pNumber
        {
            // Staff number.
            get;
            // Settable.
            set;
        }
        /// <summary>
        /// 业主分组
        /// </summary>
        public String groupName
        {
            // Group name.
            get;
            // Settable.
            set;
        }

        /// <summary>
        /// 身份证号码
        /// </summary>
        public String IDCardNumber
        {
            // ID card number, which is personal data.
            get;
            // Settable.
            set;
        }
        /// <summary>包含对象</summary>
        public Park_common.entity.plate.Plate plate
        {
            // Plate object; it may be null.
            get;
            // Settable.
            set;
        }
    }
}
