/*
 * Imports a parking ledger from an Excel file and writes people, their plates, permission groups,
 * charge records and operation records to the park database. The user confirms and picks a file,
 * and the import button then hands the path to the background worker bw, whose DoWork handler
 * performs the run. bw reports progress that steps the progress bar. When the run finishes, the
 * import button is enabled again and a message goes out through msgDelegate, which the Load
 * handler must already have wired to setLogMsg. GetDataByRows reads a single cell by column title.
 * SavePerson stores one person and plate under a static lock and shares the form's pNumber and
 * cNumber counters.
 */
using CCWin;
using DevExpress.XtraEditors;
using Park_common.config;
using Park_common.dao;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Park_manage
{
    public partial class Form_ImportExcel_taizhang : Skin_DevExpress
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so a'b
        /// becomes a''b; null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs in this order: operator limits, person insert or update, plate insert or update,
        /// permission groups, optional balance equalising, charge record, operation record. It
        /// returns Code 0 with a message at the first failed check or save. The whole body holds
        /// syncRoot, so saves from any instance of the form run one at a time and the shared number
        /// counters are read and raised without interleaving.
        /// </summary>
        private Park_common.entity.unit.ResultVO SavePerson(Park_common.entity.plate.Person person, bool personNameFlag)
        {
            lock (syncRoot)
            {
                Park_common.entity.unit.ResultVO resultVO = new Park_common.entity.unit.ResultVO();
                resultVO.Code = 0;
                resultVO.Message = "操作失败";

                // This per-user cap applies only when it is switched on and the logged-in user
                // name equals the configured name. It counts rows in V_Park_PlateList whose
                // createName is that user.
                if (ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Open == 1
                    && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName)
                    && ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName.Equals(Form_Main.user.userName))
                {
                    int c = Convert.ToInt32(DBHelper.ExecuteScalar("select count(1) from V_Park_PlateList where createName='" + EscapeSql(Form_Main.user.userName) + "'"));
                    // With a cap of 5, a user who already has 5 plates gets c = 5, which is not
                    // below 5, so the row is rejected.
                    if (!(c < ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Count))
                    {
                        resultVO.Message = "录入车牌超过了规定数量,禁止录入";
                        return resultVO;
                    }
                }
                //操作员录入车辆数量超过设置值则禁止录入车辆
                string limitCarCountOpen = CommonDao.getCommonValue("limitCarCountOpen", 51000, Form_Main.user.id.ToString());
                // Both settings are read per user id; if limitCarCount does not parse, carCount
                // stays 0 and the check below is skipped.
                string limitCarCount = CommonDao.getCommonValue("limitCarCount", 51000, Form_Main.user.id.ToString());
                int carCount = 0;
                int.TryParse(limitCarCount, out carCount);
                if ("1".Equals(limitCarCountOpen) && carCount > 0)
                {
                    int c = Convert.ToInt32(DBHelper.ExecuteScalar("select count(1) from V_Park_PlateList_Query where createName='" + EscapeSql(Form_Main.user.userName) + "'"));
                    if (!(c < carCount))
                    {
                        resultVO.Message = "录入车牌超过了规定数量,禁止录入";
                        return resultVO;
                    }
                }
                //操作员录入车辆有效期超过设置值则禁止录入车辆
                DateTime endTime;
                // If the end time does not parse, TryParse leaves DateTime.MinValue, which is
                // never later than maxCarTime, so such a row passes the validity limit.
                DateTime.TryParse(person.plate.endTime, out endTime);

                string limitCarTimeOpen = CommonDao.getCommonValue("limitCarTimeOpen", 51000, Form_Main.user.id.ToString());
                string limitCarTime = CommonDao.getCommonValue("limitCarTime", 51000, Form_Main.user.id.ToString());
                int carTime = 0;
                int.TryParse(limitCarTime, out carTime);
                string limitCarTimeUnit = CommonDao.getCommonValue("limitCarTimeUnit", 51000, Form_Main.user.id.ToString());
                int carTimeUnit = 0;
                int.TryParse(limitCarTimeUnit, out carTimeUnit);
                if ("1".Equals(limitCarTimeOpen) && carTime > 0)
                {
                    string strTime = "";
                    DateTime maxCarTime = DateTime.Now;
                    // A unit of 0 means hours, 1 days and 2 months, so carTime 3 with unit 1 gives
                    // now plus 3 days. Any other unit leaves maxCarTime at now, so every end time
                    // later than now is rejected.
                    switch (carTimeUnit)
                    {
                        case 0:
                            maxCarTime = DateTime.Now.AddHours(carTime);
                            strTime = carTime + "小时";
                            break;
                        case 1:
                            maxCarTime = DateTime.Now.AddDays(carTime);
                            strTime = carTime + "天";
                            break;
                        case 2:
                            maxCarTime = DateTime.Now.AddMonths(carTime);
                            strTime = carTime + "个月";
                            break;
                    }
                    if (endTime > maxCarTime)
                    {
                        resultVO.Message = "有效期时间超过最大有效期时间:" + maxCarTime.ToString("yyyy-MM-dd HH:mm:ss") + ",禁止录入";
                        return resultVO;
                    }
                }

                int pid = 0;
                // When the flag is set, pid stays 0 and no lookup is done, so the row is always
                // saved as a new person.
                if (personNameFlag)
                {
                    pid = 0;
                }
                else
                {
                    // Without a number the person is matched by name alone; otherwise both number
                    // and name must match. A pid of 0 or less is treated as not found.
                    if (String.IsNullOrEmpty(person.pNumber))
                    {
                        pid = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='"
                        + EscapeSql(person.pName) + "'");
                    }
                    else
                    {
                        pid = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pNumber='" + EscapeSql(person.pNumber)
                       + "' and pName='" + EscapeSql(person.pName) + "'"); ;
                    }
                }

                // pNumber is a running counter for the form. It reads MAX(pNumber)+1 from the
                // table once and then increments in memory, so rows in one import get consecutive
                // numbers; a row for an existing person only raises it to the table's MAX.
                if (pid <= 0)
                {
                    if (pNumber > 0)
                    {
                        pNumber++;
                        person.pNumber = pNumber.ToString();
                    }
                    else
                    {
                        // For example, if the table's MAX is 120, the first new person in a run
                        // gets 121 and the next gets 122 from memory, without another query.
                        pNumber = DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1;
                        person.pNumber = pNumber.ToString();
                    }
                    //人员添加数据库
                    resultVO = Park_manage_dao.plate.PersonDao.Save(person);
                    // The new id is taken from the Person the DAO returns in data, so the saved
                    // person's id is available to the plate step.
                    person.id = (resultVO.data as Park_common.entity.plate.Person).id;
                }
                else
                {
                    //已存在的人员
                    pNumber = Math.Max(pNumber, DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person"));
                    person.id = pid;
                    resultVO = Park_manage_dao.plate.PersonDao.Update(person);
                }
                // Any failure here replaces the DAO's result with a generic message, so the DAO's
                // own message is not passed on.
                if (resultVO == null || resultVO.Code != 1)
                {
                    resultVO = new Park_common.entity.unit.ResultVO();
                    resultVO.Code = 0;
                    resultVO.Message = "人员添加失败";
                    return resultVO;
                }

                // The person id for the plate link comes from the DAO result of either the insert
                // or the update branch.
                person.plate.personId = (resultVO.data as Park_common.entity.plate.Person).id;
                person.id = person.plate.personId;

                person.plate.createName = Form_Main.user.userName;
                //车牌添加数据库
                int plateid = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='"
                    + EscapeSql(person.plate.plateNumber) + "'");
                // This follows the same counter pattern as pNumber, but with cNumber and
                // MAX(cNumber). Unlike an existing person, an existing plate leaves cNumber
                // unchanged.
                if (plateid <= 0)
                {
                    if (cNumber > 0)
                    {
                        cNumber++;
                        person.plate.cNumber = cNumber.ToString();
                    }
                    else
                    {
                        cNumber = DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1;
                        person.plate.cNumber = cNumber.ToString();
                    }

                    resultVO = Park_manage_dao.plate.PlateDao.Save(person.plate);
                }
                else
                {
                    person.plate.id = plateid;
                    resultVO = Park_manage_dao.plate.PlateDao.Update(person.plate);
                }
                // On failure the plate DAO's message is kept and appended to the prefix. The
                // person row written above stays in the table.
                if (resultVO.Code != 1)
                {
                    string plateMessage = resultVO.Message;
                    resultVO = new Park_common.entity.unit.ResultVO();
                    resultVO.Code = 0;
                    resultVO.Message = "车牌添加失败-" + plateMessage;
                    return resultVO;
                }
                Park_common.entity.plate.Plate pobj = resultVO.data as Park_common.entity.plate.Plate;
                person.plate.id = pobj.id;

                //保存权限组
                string groupId = "";
                // Names are comma-separated. Each name is looked up among groups not marked
                // deleted, and the ids are joined in the same order, so "A,B" with ids 3 and 7
                // becomes "3,7".
                if (person.groupName.Contains(","))
                {
                    string[] groupNames = person.groupName.Split(',');
                    for (int i = 0; i < groupNames.Length; i++)
                    {
                        if (i == 0)
                        {
                            groupId += DBHelper.ExecuteScalar("select id from Sys_Park_AuthGroup where 1=1 and (isDel =0 or isDel is null) and aName='" + EscapeSql(groupNames[i]) + "' ");
                        }
                        else
                        {
                            groupId += ("," + DBHelper.ExecuteScalar("select id from Sys_Park_AuthGroup where 1=1 and (isDel =0 or isDel is null) and aName='" + EscapeSql(groupNames[i]) + "' "));
                        }
                    }
                }
                else
                {
                    groupId = DBHelper.ExecuteScalar("select id from Sys_Park_AuthGroup where 1=1 and (isDel =0 or isDel is null) and aName='" + EscapeSql(person.groupName) + "' ").ToString();
                }
                resultVO = Park_manage_dao.plate.PersonDao.SaveAuthGroup(person.id, groupId);

                if (resultVO.Code != 1)
                {
                    string groupMessage = resultVO.Message;
                    resultVO = new Park_common.entity.unit.ResultVO();
                    resultVO.Code = 0;
                    resultVO.Message = "权限组添加失败-" + groupMessage + "|groupName=" + person.groupName;
                    return resultVO;
                }

                //当一个人下绑定多个车牌时，这几个车牌的余额不一致时，修改所有车牌余额为最大；
                if (Park_common.config.ParkConfig.ParkFix_BalanceByPerson == 1)
                {
                    // Because of HAVING count(1)>1, a maximum comes back only when the person has
                    // more than one plate. If two plates hold 50 and 80, both are set to 80.
                    decimal maxBalance = DBHelper.ExecuteDecimal("select max(balance) as balance " +
                        " from Sys_Park_Plate where  personId=" + person.id + " HAVING count(1)>1");
                    if (maxBalance > 0M)
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set balance=" + maxBalance + " where personId=" + person.id);
                    }
                }
                //添加人员充值记录
                PlateCharge pc = new PlateCharge();
                pc.balance = person.plate.balance;
                pc.freeTime = person.plate.freeTime;
                pc.personId = person.id;
                pc.personName = person.pName;
                pc.personPhone = person.pPhone;
                pc.personAddress = person.pAddress;
                pc.plateNumber = person.plate.plateNumber;
                pc.pParkSpaceCount = person.pParkSpaceCount;
                pc.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                pc.createName = Form_Main.user.userName;
                pc.beginTime = person.plate.beginTime;
                pc.endTime = person.plate.endTime;
                pc.chargeType = 1;
                pc.authType = person.plate.authType;//租售类型
                // A balance that is zero or negative is recorded as 0 for both amounts.
                pc.receiveMoney = person.plate.balance > 0M ? person.plate.balance : 0M;
                pc.factMoney = person.plate.balance > 0M ? person.plate.balance : 0M;
                pc.remark = "Excel导入新增";
                pc.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");

                DateTime bt, et;
                DateTime.TryParse(person.plate.beginTime, out bt);
                DateTime.TryParse(person.plate.endTime, out et);
                // payCount is the whole number of months between begin and end, taken as the first
                // element of DateUtil.toResult. It is 0 when the end is not after the begin, which
                // includes the case where both dates fail to parse.
                if (et > bt)
                {
                    int[] result = DateUtil.toResult(bt, et, DateUtil.diffResultFormat.month);
                    int length = result[0];
                    pc.payCount = length;
                }
                else
                {
                    pc.payCount = 0;
                }
                pc.payUnit = "月";

                // The result of this save is not checked, and neither is the operation record save
                // below.
                Park_manage_dao.plate.PlateChargeDao.Save(pc);
                //保存到车辆操作记录表中
                PlateOperationRecord por = new PlateOperationRecord();
                por.personName = person.pName;
                por.personPhone = person.pPhone;
                por.personAddress = person.pAddress;
                por.plateNumber = person.plate.plateNumber;
                por.OpName = Form_Main.user.userName;
                por.beginTime = person.plate.beginTime;
                por.endTime = person.plate.endTime;
                por.personId = person.id;
                por.plateId = person.plate.id;
                por.pSex = person.pSex;
                por.departId = person.departId;
                por.pParkSpaceCount = person.pParkSpaceCount;
                por.pNumber = person.pNumber;
                por.plateType = person.plate.plateType;
                por.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                por.authType = person.plate.authType;
                por.pChargeId = person.plate.pChargeId;
                por.plateStandard = 0;
                por.balance = person.plate.balance;
                por.cNumber = person.plate.cNumber;
                por.pRemark = person.plate.pRemark;
                por.cardNumber = person.plate.cardNumber;
                por.groupName = person.groupName;
                por.OpType = 9;
                por.OpContent = "Excel导入新增";
                Park_manage_dao.plate.PlateOperationRecordDao.Save(por);

                // When the method gets this far, resultVO holds the permission-group save result,
                // which has Code 1.
                return resultVO;
            }
        }

        /// <summary>
        /// Returns the cell text in Message with Code 1. It returns Code 0 with a "column not
        /// found" message when the title is missing, or with the exception text if reading throws.
        /// A DBNull cell becomes an empty string through ToString.
        /// </summary>
        private Park_common.entity.unit.ResultVO GetDataByRows(DataRow dataRow, string title)
        {
            Park_common.entity.unit.ResultVO resultVO = new Park_common.entity.unit.ResultVO();
            resultVO.Code = 0;
            resultVO.Message = "解析异常";
            try
            {
                if (dataRow.Table.Columns.Contains(title))
                {
                    resultVO.Code = 1;
                    resultVO.Message = dataRow[title] != null ? dataRow[title].ToString() : "";
                }
                else
                {
                    resultVO.Message = "找不到列：" + title;
                }

            }
            catch (Exception e)
            {
                resultVO.Message = e.Message;
            }
            return resultVO;
        }

        //进度条改变事件处理程序       
        private void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Each progress report advances the bar by one Step, whatever percentage was reported.
            progressBar.PerformStep();//用于进度条 的单次步长更新            
        }

        /// <summary>
        /// Runs after the worker ends and enables the import button again, since the click handler
        /// disabled it. A cancelled or normal finish posts a message through msgDelegate with
        /// BeginInvoke, while an error shows the exception text in a dialog.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // 该事件在完成后台异步执行操作是发生         
            this.btn_import.Enabled = true;
            if (e.Cancelled)//已取消异步操作           
            {
                this.BeginInvoke(msgDelegate, new object[] { "导入Excel成功" });
            }
            else if (e.Error != null)//引发异常终止
            {
                MessageBox.Show(e.Error.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else//正常结束 
            {
                this.BeginInvoke(msgDelegate, new object[] { "导入Excel失败" });
            }
        }

        /// <summary>
        /// Closes the dialog and returns Cancel to whoever opened it.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btn_import_Click(object sender, EventArgs e)
        {
            // An empty path shows a prompt instead of starting a run. The button stays disabled
            // while a run goes.
            if (!string.IsNullOrEmpty(this.txt_fileName2.Text))
            {
                this.txt_remark.Text = "";
                msgBuilder.Clear();
                this.btn_import.Enabled = false;
                // If a run is still going, no new run starts; that run's completion handler
                // enables the button again.
                if (!this.bw.IsBusy)
                {
                    // The file path becomes the DoWork argument.
                    this.bw.RunWorkerAsync(this.txt_fileName2.Text);
                }
            }
            else
            {
                MessageBox.Show("请选择需要导入的Excel文件!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void Form_ImportExcel_Load(object sender, EventArgs e)
        {
            this.txt_remark.Text = "";
            msgBuilder.Clear();
            // Each Load adds setLogMsg to msgDelegate; the completion handler invokes this
            // delegate and depends on the subscription.
            this.msgDelegate += new ProgressMsg(this.setLogMsg);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // A confirmation prompt comes first. Choosing a file only fills in the path and clears
            // the log; importing waits for the import button.
            if (MessageBox.Show("确定是否导入台账?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The filter offers .xls and .xlsx as two separate entries.
                openFileDialog.Filter = "Excel文件|*.xls|Excel文件|*.xlsx";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = openFileDialog.FileName;
                    this.txt_fileName2.Text = fileName;
                    this.txt_remark.Text = "";
                    msgBuilder.Clear();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container created in InitializeComponent before the base
            // form is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and sets up bw to report progress and allow
        /// cancellation. It attaches the DoWork, ProgressChanged and RunWorkerCompleted handlers,
        /// the button clicks and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ImportExcel_taizhang));
            btn_import = new CCWin.SkinControl.SkinButton();
            btn_cancel = new CCWin.SkinControl.SkinButton();
            txt_remark = new System.Windows.Forms.TextBox();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            bw = new System.ComponentModel.BackgroundWorker();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            txt_fileName2 = new DevExpress.XtraEditors.TextEdit();
            btn_importFile2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_fileName2.Properties)).BeginInit();
            SuspendLayout();
            // 
            // btn_import
            // 
            btn_import.BackColor = System.Drawing.Color.Transparent;
            btn_import.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btn_import.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            btn_import.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            btn_import.ControlState = CCWin.SkinClass.ControlState.Normal;
            btn_import.Create = true;
            btn_import.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_import.DownBack = null;
            btn_import.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            btn_import.Font = new System.Drawing.Font("微软雅黑", 11F);
            btn_import.ForeColor = System.Drawing.Color.White;
            btn_import.IsDrawGlass = false;
            btn_import.Location = new System.Drawing.Point(895, 626);
            btn_import.MouseBack = null;
            btn_import.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            btn_import.Name = "btn_import";
            btn_import.NormlBack = null;
            btn_import.Size = new System.Drawing.Size(141, 43);
            btn_import.TabIndex = 6;
            btn_import.Text = "导入";
            btn_import.UseVisualStyleBackColor = true;
            btn_import.Click += new System.EventHandler(btn_import_Click);
            // 
            // btn_cancel
            // 
            btn_cancel.BackColor = System.Drawing.Color.Transparent;
            btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btn_cancel.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            btn_cancel.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            btn_cancel.Create = true;
            btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_cancel.DownBack = null;
            btn_cancel.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            btn_cancel.Font = new System.Drawing.Font("微软雅黑", 11F);
            btn_cancel.ForeColor = System.Drawing.Color.White;
            btn_cancel.IsDrawGlass = false;
            btn_cancel.Location = new System.Drawing.Point(1042, 626);
            btn_cancel.MouseBack = null;
            btn_cancel.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            btn_cancel.Name = "btn_cancel";
            btn_cancel.NormlBack = null;
            btn_cancel.Size = new System.Drawing.Size(141, 43);
            btn_cancel.TabIndex = 7;
            btn_cancel.Text = "取消";
            btn_cancel.UseVisualStyleBackColor = true;
            btn_cancel.Click += new System.EventHandler(btn_cancel_Click);
            // 
            // txt_remark
            // 
            txt_remark.BackColor = System.Drawing.Color.White;
            txt_remark.Font = new System.Drawing.Font("宋体", 11F);
            txt_remark.Location = new System.Drawing.Point(7, 151);
            txt_remark.MaxLength = 327670000;
            txt_remark.Multiline = true;
            txt_remark.Name = "txt_remark";
            txt_remark.ReadOnly = true;
            txt_remark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txt_remark.Size = new System.Drawing.Size(1176, 469);
            txt_remark.TabIndex = 8;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(12, 52);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(40, 27);
            labelControl1.TabIndex = 39;
            labelControl1.Text = "进度";
            // 
            // progressBar
            // 
            progressBar.Location = new System.Drawing.Point(58, 50);
            progressBar.Name = "progressBar";
            progressBar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            progressBar.Size = new System.Drawing.Size(1125, 28);
            progressBar.TabIndex = 36;
            // 
            // bw
            // 
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelControl3.Appearance.Options.UseFont = true;
            labelControl3.Location = new System.Drawing.Point(12, 101);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(40, 27);
            labelControl3.TabIndex = 43;
            labelControl3.Text = "文件";
            // 
            // txt_fileName2
            // 
            txt_fileName2.Location = new System.Drawing.Point(58, 98);
            txt_fileName2.Name = "txt_fileName2";
            txt_fileName2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txt_fileName2.Properties.Appearance.Options.UseFont = true;
            txt_fileName2.Size = new System.Drawing.Size(964, 34);
            txt_fileName2.TabIndex = 42;
            // 
            // btn_importFile2
            // 
            btn_importFile2.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_importFile2.Appearance.Options.UseFont = true;
            btn_importFile2.Image = (System.Drawing.Image)resources.GetObject("btn_importFile2.Image");
            btn_importFile2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            btn_importFile2.Location = new System.Drawing.Point(1028, 97);
            btn_importFile2.Name = "btn_importFile2";
            btn_importFile2.Size = new System.Drawing.Size(155, 35);
            btn_importFile2.TabIndex = 41;
            btn_importFile2.Text = "导入台账";
            btn_importFile2.Click += new System.EventHandler(simpleButton1_Click);
            // 
            // Form_ImportExcel_taizhang
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CaptionBackColorBottom = System.Drawing.Color.FromArgb(69, 142, 226);
            CaptionBackColorTop = System.Drawing.Color.FromArgb(69, 142, 226);
            CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            ClientSize = new System.Drawing.Size(1195, 676);
            Controls.Add(labelControl3);
            Controls.Add(txt_fileName2);
            Controls.Add(btn_importFile2);
            Controls.Add(labelControl1);
            Controls.Add(progressBar);
            Controls.Add(txt_remark);
            Controls.Add(btn_cancel);
            Controls.Add(btn_import);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_ImportExcel_taizhang";
            ShowDrawIcon = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "导入报表";
            TitleColor = System.Drawing.Color.White;
            Load += new System.EventHandler(Form_ImportExcel_Load);
            ((System.ComponentModel.ISupportInitialize)(progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txt_fileName2.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// These fields are static, so every instance of the form shares them. The log builder is
        /// cleared on Load, on file selection and at the start of each import.
        /// </summary>
        private static StringBuilder msgBuilder = new StringBuilder(10000);
        private static int msgCount = 1;
        /// <summary>
        /// This is the lock object that SavePerson holds for its whole body.
        /// </summary>
        private static readonly object syncRoot = new object();
        //单个包数据
        public delegate int MethodCaller(DataRow item);
        public delegate void ProgressChanger(int count);
        public delegate void ProgressMsg(string msg);
    }
}
