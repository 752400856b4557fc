/*
 * Handles JSON acknowledgements for uploaded parking records. Each public method reads the
 * AssociateKey field and parses it as a record id. When the id is positive, it marks the matching
 * row in one table as uploaded by setting upload_yun to 1. The entry/exit handler also stores the
 * returned InternetOrder on the entry record when EnterExitType is 3. Every field read goes
 * through GetValue, so a missing or non-numeric AssociateKey leaves the id at 0 and nothing is
 * written.
 */
using Newtonsoft.Json.Linq;
using Park_common.unit;
using System;
using System.Data;

namespace Park_charge.otherPay.pay.rrybyun
{
    class Back_rrybYun
    {
        /// <summary>
        /// 进出场
        /// </summary>
        /// <param name="json"></param>
        public static void PARK_MSG_ENTER_EXIT(JObject json)
        {
            //上传成功，Data字段的AssociateKey会返回你们传的id值
            string AssociateKey = GetValue(json, "AssociateKey");
            long id;
            // TryParse leaves id at 0 when AssociateKey is empty or not a whole number, such as
            // "abc" or "12.5". The id > 0 check below then skips the update.
            long.TryParse(AssociateKey, out id);
            //上传车牌，成功是200
            string OperateResult = GetValue(json, "OperateResult");
            int result;
            int.TryParse(OperateResult, out result);

            string EnterExitType = GetValue(json, "EnterExitType");
            int enterExitType;
            // A missing or non-numeric EnterExitType parses to 0, which is not 3, so such a
            // message falls into the exit-record branch.
            int.TryParse(EnterExitType, out enterExitType);
            if (id > 0)
            {
                // Type 3 updates the entry table by id. Any other value, including 0, updates the
                // exit table with the same id.
                if (enterExitType == 3)//进场记录返回流水号
                {
                    string InternetOrder = GetValue(json, "InternetOrder");
                    // Single quotes in the order number are doubled so the value stays inside the
                    // SQL string literal, so O'12 becomes O''12. The id is already a parsed long
                    // and is appended as digits.
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set parkInOutOrder='" + InternetOrder.Replace("'", "''") + "',upload_yun=1 where id=" + id);
                }
                else
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_yun=1 where id=" + id);
                }
            }
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="json"></param>
        public static void PARK_MSG_EDIT_PLATE(JObject json)
        {
            string AssociateKey = GetValue(json, "AssociateKey");
            long id;
            long.TryParse(AssociateKey, out id);
            //上传车牌，成功是200
            string OperateResult = GetValue(json, "OperateResult");
            int result;
            int.TryParse(OperateResult, out result);
            if (id > 0)
            {
                // Edit acknowledgements update the same operation-log table as the delete handler
                // below, matched only by id.
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecord_OpLog set upload_yun=1 where id=" + id);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="json"></param>
        public static void PARK_MSG_DEL_PLATE(JObject json)
        {
            string AssociateKey = GetValue(json, "AssociateKey");
            long id;
            long.TryParse(AssociateKey, out id);
            //上传车牌，成功是200
            string OperateResult = GetValue(json, "OperateResult");
            int result;
            int.TryParse(OperateResult, out result);
            if (id > 0)
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecord_OpLog set upload_yun=1 where id=" + id);
            }
        }
        /// <summary>
        /// 会员上传
        /// </summary>
        /// <param name="json"></param>
        public static void PARK_GUEST_INFO_UPLOAD(JObject json)
        {
            string AssociateKey = GetValue(json, "AssociateKey");
            long id;
            long.TryParse(AssociateKey, out id);
            //上传车牌，成功是200
            string OperateResult = GetValue(json, "OperateResult");
            int result;
            int.TryParse(OperateResult, out result);
            if (id > 0)
            {
                // A member upload acknowledgement marks the person row, so the same id must refer
                // to Sys_Park_Person.
                DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=1 where id=" + id);
            }
        }
        /// <summary>
        /// 会员充值
        /// </summary>
        /// <param name="json"></param>
        public static void PARK_GUEST_CHARGE_UP(JObject json)
        {
            string AssociateKey = GetValue(json, "AssociateKey");
            long id;
            long.TryParse(AssociateKey, out id);
            //上传车牌，成功是200
            string OperateResult = GetValue(json, "OperateResult");
            int result;
            int.TryParse(OperateResult, out result);
            if (id > 0)
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_yun=1 where id=" + id);
            }
        }
        /// <summary>
        /// 车牌操作
        /// </summary>
        /// <param name="json"></param>
        public static void PARK_MSG_VEHICLE_OPERATE(JObject json)
        {
            string AssociateKey = GetValue(json, "AssociateKey");
            long id;
            long.TryParse(AssociateKey, out id);
            //上传车牌，成功是200
            string OperateResult = GetValue(json, "OperateResult");
            int result;
            int.TryParse(OperateResult, out result);
            if (id > 0)
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_PlateOperationRecords set upload_yun=1 where id=" + id);
            }
        }

        /// <summary>
        /// Returns the token for key as text, or an empty string when the key is absent. A string
        /// token comes back as its bare text without JSON quotes.
        /// </summary>
        private static string GetValue(JObject json, string key)
        {
            string r = "";
            // The lookup matches the key's exact case, so "associateKey" would not be found and
            // would yield an empty string.
            if (json.ContainsKey(key))
            {
                r = json.GetValue(key) + "";
            }
            return r;
        }
    }
}
