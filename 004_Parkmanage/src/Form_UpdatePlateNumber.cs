/*
 * A modal dialog that gives the plate record identified by plateId a new plate number, with the
 * old number shown read-only and used in the log text. Save first looks in V_Park_PlateList for
 * another record that already holds the new number. If there is none, only the plate number and
 * upload flags of the edited record change. If there is one and the user agrees, that record is
 * deleted and its authorisation (type, begin and end time, balance) is copied onto the edited
 * record. Either successful path writes a PlateOperationRecord with OpType 4 and closes with
 * DialogResult.OK, while failures show an error and keep the dialog open.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Park_common.unit;
using Park_common.entity.plate;
using Park_manage_dao.plate;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Park_manage
{
    public partial class Form_UpdatePlateNumber : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Shown in the read-only box on Load and used only in the OpContent text of the log entry.
        /// </summary>
        private string oldPlateNumber;
        /// <summary>
        /// Id of the Sys_Park_Plate row being edited: it is excluded from the duplicate search and
        /// is the target of every update.
        /// </summary>
        private long plateId;
        public Form_UpdatePlateNumber(string oldPlate, long plateId)
        {
            InitializeComponent();
            this.oldPlateNumber = oldPlate;
            this.plateId = plateId;
            CaptionBackColorBottom = Park_common.skin.SkinConfig.titleBgColor;
            CaptionBackColorTop = Park_common.skin.SkinConfig.titleBgColor;
            TitleColor = Park_common.skin.SkinConfig.titleFontColor;
            // Only direct children of the form are visited; both buttons sit directly on the form,
            // so both take the configured normal, pressed and hover colours.
            foreach (Control c in this.Controls)
            {
                if (c is CCWin.SkinControl.SkinButton)
                {
                    CCWin.SkinControl.SkinButton skb = (CCWin.SkinControl.SkinButton)c;
                    skb.BaseColor = Park_common.skin.SkinConfig.btnColor;
                    skb.BorderColor = Park_common.skin.SkinConfig.btnColor;
                    skb.DownBaseColor = Park_common.skin.SkinConfig.btnColor2;
                    skb.MouseBaseColor = Park_common.skin.SkinConfig.btnColor2;
                    skb.ForeColor = Park_common.skin.SkinConfig.btnFontColor;
                }
            }
        }

        /// <summary>
        /// Closes without setting DialogResult to OK, so a caller that checks for OK sees no
        /// change.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // An empty or all-space entry is rejected here, so the trimmed plate is never empty.
            if (string.IsNullOrWhiteSpace(this.textBox_newPlate.Text))
            {
                MessageBox.Show("请先输入新车牌!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Holds the row count of the latest statement; any value above zero counts as success.
            int result = 0;
            string newPlate = this.textBox_newPlate.Text.Trim();
            // Single quotes are doubled so the plate can sit inside SQL string literals, e.g. A'1
            // becomes A''1.
            string sqlPlate = newPlate.Replace("'", "''");

            // A match on the edited record's own plateId is ignored, so saving an unchanged plate
            // takes the simple update path below.
            DataTable dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateNumber='" + sqlPlate + "' and plateId<>" + plateId + " ");
            // Only the first matching row is read, deleted and copied, even if several rows match.
            if (dt != null && dt.Rows.Count > 0)
            {
                int authType = 0;
                // When the cell is empty or cannot be parsed, TryParse leaves 0, so authType, pid,
                // authTypeCode and balance all fall back to zero.
                int.TryParse(dt.Rows[0]["authType"].ToString(), out authType);
                long pid = 0;
                long.TryParse(dt.Rows[0]["plateId"].ToString(), out pid);
                int authTypeCode = 0;
                int.TryParse(dt.Rows[0]["authTypeCode"].ToString(), out authTypeCode);
                decimal balance = 0;
                decimal.TryParse(dt.Rows[0]["balance"].ToString(), out balance);
                string msg = "";
                // The balance line is added to the prompt only for authTypeCode 2, e.g. balance
                // 35.5 adds a line ending in 35.5.
                if (authTypeCode == 2)
                {
                    msg = "当前余额：" + balance + " 元\n\r";
                }

                // The times are kept as the text that DataRow ToString produces and are written
                // back as quoted strings, so the database must parse that text.
                string beginTime = dt.Rows[0]["beginTime"].ToString();
                string endTime = dt.Rows[0]["endTime"].ToString();
                // Answering No does nothing: no row changes and the dialog stays open for another
                // entry.
                if (System.Windows.Forms.MessageBox.Show("新车牌 [" + newPlate + "]已存在,以下是他的授权信息：\n\r开始时间：" + beginTime + "\n\r截止时间：" + endTime + "\n\r" + msg + "是否删除这个车牌,并把此车牌的授权信息赋予给当前修改的车牌记录？", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    // The existing entry is deleted only while the edited record still exists, so
                    // an update below that finds no record to take the plate loses nothing; if it
                    // fails otherwise, the deleted entry is not restored and only an error is shown.
                    result = DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate where id=" + pid + " and exists(select 1 from Sys_Park_Plate where id=@plateId)", new System.Data.SqlClient.SqlParameter("@plateId", plateId));
                    if (result > 0)
                    {

                        StringBuilder sb = new StringBuilder();
                        // Clears the upload markers, including upload_yun2, which the simple path
                        // leaves alone, and stamps createTime before copying the plate and the
                        // authorisation fields of the deleted record.
                        sb.Append("update Sys_Park_Plate set upload_third='',upload_yun=0,upload_yun2=0,createTime=GetDate(),plateNumber='" + sqlPlate + "',authType=" + authType + ",");
                        sb.Append("beginTime='" + beginTime.Replace("'", "''") + "',endTime='" + endTime.Replace("'", "''") + "',balance= " + balance + "");
                        sb.Append(" where id=" + plateId);

                        // This runs only after the delete succeeded, so a failure here leaves the
                        // other record gone.
                        result = DBHelper.ExecuteNonQuery(sb.ToString());
                        if (result > 0)
                        {
                            // The log entry is filled from the row read before the delete, so its
                            // person, group and plateId fields describe the removed record, while
                            // plateNumber is the new plate.
                            PlateOperationRecord por = new PlateOperationRecord();
                            por.personName = dt.Rows[0]["pName"].ToString();

                            // A column that is absent from the view throws when read; the catch
                            // leaves personPhone at its default instead of stopping the save.
                            try
                            {
                                por.personPhone = dt.Rows[0]["pPhone"].ToString();
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                por.personAddress = dt.Rows[0]["pAddress"].ToString();
                            }
                            catch (Exception)
                            {
                            }
                            // j is always 0, so every read uses the same first row as Rows[0].
                            int j = 0;
                            long pesonId = 0;
                            long.TryParse(dt.Rows[j]["personId"].ToString(), out pesonId);
                            por.personId = pesonId;
                            long plateCarId = 0;
                            long.TryParse(dt.Rows[j]["plateId"].ToString(), out plateCarId);
                            por.plateId = plateCarId;
                            por.beginTime = dt.Rows[0]["beginTime"].ToString();
                            por.endTime = dt.Rows[0]["endTime"].ToString();
                            por.pSex = dt.Rows[j]["pSex"].ToString();
                            int departId = 0;
                            int.TryParse(dt.Rows[j]["departId"].ToString(), out departId);
                            por.departId = departId;
                            int pParkSpaceCount = 0;
                            int.TryParse(dt.Rows[j]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                            por.pParkSpaceCount = pParkSpaceCount;
                            por.pNumber = dt.Rows[j]["pNumber"].ToString();
                            int plateType = 0;
                            int.TryParse(dt.Rows[j]["plateType"].ToString(), out plateType);
                            por.plateType = plateType;
                            por.plateParkingSpaceName = dt.Rows[j]["plateParkingSpaceName"].ToString();
                            por.authType = authType;
                            int pChargeId = 0;
                            int.TryParse(dt.Rows[j]["pChargeId"].ToString(), out pChargeId);
                            por.pChargeId = pChargeId;
                            int plateStandard = 0;
                            int.TryParse(dt.Rows[j]["plateStandard"].ToString(), out plateStandard);
                            por.plateStandard = plateStandard;
                            por.balance = balance;
                            por.cNumber = dt.Rows[j]["cNumber"].ToString();
                            por.pRemark = dt.Rows[j]["pRemark"].ToString();
                            por.cardNumber = dt.Rows[j]["cardNumber"].ToString();
                            por.groupName = dt.Rows[j]["groupName"].ToString();
                            por.plateNumber = newPlate;
                            // The static user on Form_Main must already be set, or reading
                            // userName fails after the database has already changed.
                            por.OpName = Form_Main.user.userName;
                            por.OpType = 4;
                            por.OpContent = "更换车牌并授权信息覆盖 新车牌：" + newPlate + "|旧车牌：" + oldPlateNumber;
                            PlateOperationRecordDao.Save(por);

                            MessageBox.Show("更换车牌成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Setting OK before Close tells the caller that the plate changed, so
                            // it can reload its list.
                            DialogResult = DialogResult.OK;
                            this.Close();

                        }
                        else
                        {
                            MessageBox.Show("更换车牌失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    else
                    {
                        MessageBox.Show("删除这个车牌失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }

                }
            }
            else
            {
                // Only the plate number, upload_third, upload_yun and createTime change; the
                // record's authorisation stays as it was.
                result = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_third='',upload_yun=0,createTime=GetDate(),plateNumber='" + sqlPlate + "' where id=" + plateId);
                if (result > 0)
                {

                    // The view is searched again by plate number alone; the check above found no
                    // other record with this plate, so the row returned is expected to be the one
                    // just updated.
                    dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateNumber='" + sqlPlate + "' ");
                    PlateOperationRecord por = new PlateOperationRecord();
                    // Unlike the copy path, this log entry describes the edited record itself, now
                    // read under its new plate.
                    por.personName = dt.Rows[0]["pName"].ToString();

                    try
                    {
                        por.personPhone = dt.Rows[0]["pPhone"].ToString();
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        por.personAddress = dt.Rows[0]["pAddress"].ToString();
                    }
                    catch (Exception)
                    {
                    }
                    por.beginTime = dt.Rows[0]["beginTime"].ToString();
                    por.endTime = dt.Rows[0]["endTime"].ToString();
                    por.plateNumber = newPlate;
                    por.OpName = Form_Main.user.userName;
                    int j = 0;
                    por.pSex = dt.Rows[j]["pSex"].ToString();
                    int departId = 0;
                    int.TryParse(dt.Rows[j]["departId"].ToString(), out departId);
                    por.departId = departId;
                    long pesonId = 0;
                    long.TryParse(dt.Rows[j]["personId"].ToString(), out pesonId);
                    por.personId = pesonId;
                    long plateCarId = 0;
                    long.TryParse(dt.Rows[j]["plateId"].ToString(), out plateCarId);
                    por.plateId = plateCarId;
                    int pParkSpaceCount = 0;
                    int.TryParse(dt.Rows[j]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                    por.pParkSpaceCount = pParkSpaceCount;
                    por.pNumber = dt.Rows[j]["pNumber"].ToString();
                    int plateType = 0;
                    int.TryParse(dt.Rows[j]["plateType"].ToString(), out plateType);
                    por.plateType = plateType;
                    por.plateParkingSpaceName = dt.Rows[j]["plateParkingSpaceName"].ToString();
                    int authType = 0;
                    // authType and balance are taken from the updated row here, because this path
                    // never reads another record's values.
                    int.TryParse(dt.Rows[j]["authType"].ToString(), out authType);
                    por.authType = authType;
                    int pChargeId = 0;
                    int.TryParse(dt.Rows[j]["pChargeId"].ToString(), out pChargeId);
                    por.pChargeId = pChargeId;
                    int plateStandard = 0;
                    int.TryParse(dt.Rows[j]["plateStandard"].ToString(), out plateStandard);
                    por.plateStandard = plateStandard;
                    decimal balance = 0;
                    decimal.TryParse(dt.Rows[j]["balance"].ToString(), out balance);
                    por.balance = balance;
                    por.cNumber = dt.Rows[j]["cNumber"].ToString();
                    por.pRemark = dt.Rows[j]["pRemark"].ToString();
                    por.cardNumber = dt.Rows[j]["cardNumber"].ToString();
                    por.groupName = dt.Rows[j]["groupName"].ToString();
                    por.OpType = 4;
                    // OpType matches the copy path; only the OpContent text tells the two cases
                    // apart.
                    por.OpContent = "更换车牌 新车牌：" + newPlate + "|旧车牌：" + oldPlateNumber;
                    PlateOperationRecordDao.Save(por);

                    MessageBox.Show("更换车牌成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                    this.Close();

                }
                else
                {
                    MessageBox.Show("更换车牌失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// The text is filled here and not in the constructor, so it appears once the form loads.
        /// </summary>
        private void Form_UpdatePlateNumber_Load(object sender, EventArgs e)
        {
            this.textBox_oldPlate.Text = this.oldPlateNumber;
        }
    }
}
