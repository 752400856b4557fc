/*
 * Event handlers for a parking-lot settings form. Its buttons and links run direct SQL updates
 * through DBHelper, open child dialogs for weekly entry rules and per-interface uploads, test
 * three database connections, and post JSON to remote platforms. After an add, edit or delete, the
 * weekly-rule grid gridView4 is reloaded through InitInAuthByWeek, and a menu list shows one group
 * box at a time. Remote calls build a dictionary, serialize it with Json.NET, send it through
 * PostByJson or HttpUtil, and read a status code from the reply to pick the message shown. Three
 * interface checkboxes share one pwdAccepted flag, and most upload links do nothing unless
 * ParkConfig.overstate is 1 and the clock has not passed MyConst.MyValidTime.
 */
using CCWin;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_charge.unit;
using Park_common.logs;
using Park_common.unit;
using Park_manage.unit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting2 : Skin_DevExpress
    {
        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copies the numeric box value, truncated to an int, into freeTime on every plate
            // whose id appears in V_Park_PlateList with authTypeCode 5. The value is concatenated
            // straight into the SQL text.
            int a = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set freeTime=" + (int)ParkServer_DingZhi_QinQingChe_Time.Value + " where id in (select plateId from V_Park_PlateList where authTypeCode=5)");
            // a is the affected-row count. Zero covers both a failed update and the case where no
            // plate has authTypeCode 5, and both show the failure message.
            if (a > 0)
            {
                MessageBox.Show("已成功设置：" + a + "辆车");
            }
            else
            {
                MessageBox.Show("设置失败");
            }
        }

        private void skinButton4_Click(object sender, EventArgs e)
        {
            // Id 0 opens the dialog in add mode. The grid is reloaded only when the dialog returns
            // OK, so a cancelled dialog leaves it as it was.
            Form_InWeekAuthAdd form = new Form_InWeekAuthAdd(0);
            if (form.ShowDialog() == DialogResult.OK)
            {
                InitInAuthByWeek();
            }
            form.Dispose();
        }

        private void skinButton3_Click(object sender, EventArgs e)
        {
            // Editing needs exactly one selected row. Zero or several rows stop here with a
            // warning.
            int[] selectRows = gridView4.GetSelectedRows();
            if (selectRows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (selectRows.Length > 1)
            {
                MessageBox.Show("每次只允许操作一条数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (gridView4.GetRowCellValue(selectRows[0], "id") != null && gridView4.GetRowCellValue(selectRows[0], "id").ToString() != "")
            {
                int id = 0;
                // If the id cell is not a number, TryParse leaves id at 0 and the id > 0 test
                // skips the dialog without any message.
                int.TryParse(gridView4.GetRowCellValue(selectRows[0], "id").ToString(), out id);
                if (id > 0)
                {
                    Form_InWeekAuthAdd form = new Form_InWeekAuthAdd(id);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        InitInAuthByWeek();
                    }
                    form.Dispose();
                }
            }
        }

        private void skinButton1_Click_1(object sender, EventArgs e)
        {
            // Delete accepts any number of selected rows, unlike edit, which needs exactly one.
            int[] rows = gridView4.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult dr = MessageBox.Show("是否确定要删除?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr.Equals(DialogResult.Yes))
            {
                string ids = "";
                for (int i = 0; i < rows.Length; i++)
                {
                    int id = 0;
                    // A row whose id cell does not parse adds 0 to the list. For example, rows
                    // with ids 3 and 7 build "3,7,", which the trim below turns into "3,7".
                    int.TryParse(gridView4.GetRowCellValue(rows[i], "id").ToString(), out id);
                    ids += id + ",";
                }

                if (ids != "")
                {
                    // Drops the trailing comma so the list fits inside the IN (...) clause.
                    ids = ids.Substring(0, ids.Length - 1);
                    int a = DBHelper.ExecuteNonQuery("delete from Sys_Park_InAuthByWeek where id in(" + ids + ")");
                    // The grid is reloaded only when at least one row was actually deleted.
                    if (a > 0)
                    {
                        MessageBox.Show("删除成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.InitInAuthByWeek();
                    }
                    else
                    {
                        MessageBox.Show("删除失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The three linkLabel2/3/4 handlers each test one of three server, database, user and
            // password box sets against the same routine.
            testDB(textBox_serverName1.Text, textBox_dbName1.Text, textBox_user1.Text, textBox_pwd1.Text);
        }

        /// <summary>
        /// Opens a SQL Server connection on a background thread and waits at most about 3 seconds
        /// for it. It reports through message boxes only, either from the worker thread or from
        /// this thread when the flag is still unset.
        /// </summary>
        private void testDB(string serverName, string dbName, string username, string password)
        {
            // The 10-second Connect Timeout is longer than the 3-second wait below. A slow server
            // can therefore get the failure message here and later still show a result from the
            // worker thread.
            string constr = "Data Source=" + serverName + ";Initial Catalog=" + dbName + ";User ID=" + username + ";Password=" + password + ";Connect Timeout=10;";

            bool connectFlag = false;
            try
            {
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                // connectFlag is a captured local that both threads share. The worker sets it, and
                // the loop below polls it.
                Thread th = new Thread(() =>
                {
                    // Any exception from Open, such as a bad host or a login failure, is
                    // swallowed. connectFlag then stays false, and the outer code reports failure
                    // after the wait.
                    try
                    {
                        using (System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection(constr))
                        {
                            // The stopwatch is already started before the thread is launched,
                            // so this call leaves it running.
                            sw.Start();
                            sqlConn.Open();
                            if (sqlConn.State == ConnectionState.Open)
                            {
                                connectFlag = true;
                                MessageBox.Show("连接数据库成功!");
                                sqlConn.Close();
                            }
                            else
                            {
                                // The flag is set on this branch too. That stops the outer loop
                                // from adding a second failure message after this one.
                                connectFlag = true;
                                MessageBox.Show("连接失败!");
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                });
                // As a background thread, a connection attempt that is still pending does not keep
                // the process alive when the form's application exits.
                th.IsBackground = true;
                sw.Start();
                th.Start();

                // Polls in 200 ms slices. It stops early once connectFlag is set, and otherwise
                // stops when the stopwatch reaches 3 s. Join returns at once after the thread has
                // ended, so a failed attempt keeps the loop cycling until the limit.
                TimeSpan overTime = TimeSpan.FromSeconds(3);
                while (!connectFlag && sw.Elapsed < overTime)
                    th.Join(TimeSpan.FromMilliseconds(200));

                sw.Stop();

                // Reached when the worker did not set the flag in time, whether because of an
                // exception or a slow server.
                if (!connectFlag)
                {
                    MessageBox.Show("连接失败!");
                }
            }
            catch (Exception ex)
            {
                // Covers failures in creating or starting the thread itself.
                MessageBox.Show("连接失败!");
            }
        }
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            testDB(textBox_serverName2.Text, textBox_dbName2.Text, textBox_user2.Text, textBox_pwd2.Text);
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            testDB(textBox_serverName3.Text, textBox_dbName3.Text, textBox_user3.Text, textBox_pwd3.Text);
        }

        private void gridView4_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Turns a click into a single selection. The clicked row becomes the only selected
            // row, so the later multi-row delete works only on rows picked in other ways.
            if (gridView4.FocusedColumn.AbsoluteIndex > -1)
            {
                gridView4.ClearSelection();
                gridView4.SelectRow(gridView4.FocusedRowHandle);
            }
        }

        private void skinButton2_Click(object sender, EventArgs e)
        {
            // On OK the chosen path replaces the video directory text. A cancelled dialog leaves
            // the text unchanged.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "请选择文件夹路径";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBox_ParkCameraVideoDir.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void checkBox_ParkServer_DingZhi_JieKou9_YunOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Switches label77's caption between a cloud-domain caption and an interface-address
            // caption to match the checkbox.
            label77.Text = this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen.Checked ? "云端接口域名" : "无感接口地址";
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // After the dialog closes, the parkID box is refreshed from ParkConfig, so a value
            // stored there while the dialog was open shows up in the form.
            Form_UploadParkInfo_11 form = new Form_UploadParkInfo_11();
            form.ShowDialog();
            form.Dispose();
            this.textBox_ParkServer_DingZhi_JieKou11_parkID.Text = ParkConfig.ParkServer_DingZhi_JieKou11_parkID;
        }

        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty rule description is rejected before any request is built.
            if (string.IsNullOrEmpty(this.textBox_ParkServer_DingZhi_JieKou16_rule.Text))
            {
                MessageBox.Show("请输入收费规则描述");
            }
            else
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("charset", "UTF-8");
                dic.Add("version", "1.0");

                // reqData holds the business fields. It is nested inside the outer envelope and is
                // the only part passed to the signing call.
                Dictionary<string, object> reqData = new Dictionary<string, object>();
                reqData.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou16_parkId);
                reqData.Add("tenantId", ParkConfig.ParkServer_DingZhi_JieKou16_tenantId);
                // The timestamp uses the local clock in the 14-digit yyyyMMddHHmmss form.
                reqData.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
                reqData.Add("ruleInfo", this.textBox_ParkServer_DingZhi_JieKou16_rule.Text); // 收费规则
                dic.Add("reqData", reqData);

                // The signature is computed after reqData is complete and added to the outer
                // dictionary, so the sign itself is not part of what gets signed.
                dic.Add("sign", DingZhi_JieKou16_Sign.CreateSign(reqData, ParkConfig.ParkServer_DingZhi_JieKou16_key));

                string lcolType = " [收费规则上传] ";
                string url = ParkConfig.ParkServer_DingZhi_JieKou16_httpUrl + "/open/openPlatform/uploadAccountRuleInfo";
                string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(dic);
                Log.Info("发送昆明市智慧停车数据：" + lcolType + jsonData);

                // PostByJson returns an empty string on any network error, which then leads to the
                // "upload failed" result below.
                string returnMsg = PostByJson(url, jsonData);
                Log.Info("收到服务端数据：" + lcolType + returnMsg);

                bool uploaded = false;
                JObject jo = null;
                try
                {
                    // If parsing throws, the error is logged and jo stays null, so the upload
                    // counts as failed.
                    jo = (JObject)JsonConvert.DeserializeObject(returnMsg);
                }
                catch (Exception ex)
                {
                    Log.Info("解析返回数据异常：" + ex.Message + "||数据：" + returnMsg);
                }
                // Success needs the nested path rspData.code to equal the string "200". A missing
                // key at either level leaves uploaded false.
                if (jo != null && jo.ContainsKey("rspData"))
                {
                    JObject innerJo = (JObject)jo.GetValue("rspData");
                    if (innerJo != null && innerJo.ContainsKey("code"))
                        if ("200".Equals(innerJo.GetValue("code").ToString()))
                            uploaded = true;
                }

                MessageBox.Show(uploaded ? "上传成功" : "上传失败");
            }
        }

        /// <summary>
        /// Sends json as a UTF-8 POST body and returns the response text. On any exception it logs
        /// a warning and returns an empty string, so callers cannot tell an error from an empty
        /// reply.
        /// </summary>
        private static string PostByJson(string url, string json)
        {
            string returnStr = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ServicePoint.Expect100Continue = false;
                // This sets a process-wide limit on concurrent connections per host. It affects
                // every later HTTP request in the program, not just this one.
                System.Net.ServicePointManager.DefaultConnectionLimit = 50;
                request.ContinueTimeout = 20000;
                // Connect, continue and read/write all use the same 20-second timeout.
                request.ReadWriteTimeout = 20000; //读写超时时间，单位【毫秒】
                request.Timeout = 20000;

                request.ContentType = "application/json";
                byte[] postBytes = Encoding.UTF8.GetBytes(json);
                // ContentLength must be the byte count, not the character count. For example, a
                // two-character Chinese rule text takes 6 bytes in UTF-8.
                request.ContentLength = postBytes.Length;

                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(postBytes, 0, postBytes.Length);
                    reqStream.Close();
                }

                // A non-success HTTP status makes GetResponse throw, so it ends in the catch block
                // with an empty return.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                {
                    returnStr = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Log.Warn("url:" + url + " |访问异常：" + e.Message);
            }
            return returnStr;
        }

        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Seeds the dialog with the current maximum, truncated to an int. The box is updated
            // only when the dialog returns OK.
            Form_FreeTimeUnit2 form = new Form_FreeTimeUnit2((int)numeric_ParkServer_DingZhi_parkAddHour_maxValue.Value);
            if (form.ShowDialog() == DialogResult.OK)
            {
                numeric_ParkServer_DingZhi_parkAddHour_maxValue.Value = form.time;
            }
            form.Dispose();
        }

        private void linkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Resets parkHourMinutes for every plate row with no filter. Zero affected rows,
            // including an empty table, shows the failure message.
            int a = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set parkHourMinutes=0");
            if (a > 0)
            {
                MessageBox.Show("清零成功");
            }
            else
            {
                MessageBox.Show("清零失败");
            }
        }

        private void linkLabel9_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A token is fetched fresh on each click before the upload. An empty token aborts with
            // a hint to save the interface settings first.
            string token = GetApiToken();
            if (string.IsNullOrEmpty(token))
            {
                MessageBox.Show("获取token失败,请先保存接口参数");
            }
            else
            {
                //组织数据
                Dictionary<string, object> commonMethod = new Dictionary<string, object>();

                commonMethod.Add("parkingCode", textBox_ParkServer_DingZhi_JieKou24_parkId.Text.Trim());
                commonMethod.Add("parkingName", textBox2.Text);
                commonMethod.Add("time", (int)numericUpDown1.Value);
                // Value is a decimal, so Math.Round uses round-half-to-even. For example, 2.345
                // becomes 2.34 and 2.355 becomes 2.36.
                commonMethod.Add("money", Math.Round(numericUpDown2.Value, 2));
                commonMethod.Add("address", textBox1.Text);
                // mapLat comes from textBox4 and mapLng from textBox3.
                commonMethod.Add("mapLat", textBox4.Text);
                commonMethod.Add("mapLng", textBox3.Text);
                commonMethod.Add("totalCount", (int)numericUpDown3.Value);

                // This stays the shown message unless the reply parses and has an errorCode.
                string returnMsg = "上传失败";
                string lcolType = " [上报车场信息] ";
                string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(commonMethod);
                string url = ParkConfig.ParkServer_DingZhi_JieKou24_httpUrl + "/api/opublic/parking/upload";
                Log.Debug("发送预约系统数据：" + lcolType + "|接口地址：" + url + "|请求参数：" + jsonData);

                string resJsonData = HttpUtil.PostByJson(url, jsonData, token);
                Log.Debug("收到预约系统数据：" + lcolType + "|返回参数：" + resJsonData);

                JObject jo = null;
                try
                {
                    jo = (JObject)JsonConvert.DeserializeObject(resJsonData);
                }
                catch (Exception ex)
                {
                    Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + resJsonData);
                }
                // errorCode "0" means success. Any other code shows the server's errorMsg when
                // present, and otherwise the default failure text.
                if (jo != null && jo.ContainsKey("errorCode"))
                {
                    if ("0".Equals(jo.GetValue("errorCode").ToString()))
                    {
                        returnMsg = "上传成功";
                    }
                    else
                    {
                        if (jo.ContainsKey("errorMsg"))
                        {
                            returnMsg = jo.GetValue("errorMsg").ToString();
                        }
                    }
                }
                MessageBox.Show(returnMsg);
            }
        }

        /// <summary>
        /// Requests a token with the appId and secret from ParkConfig. It returns the token from
        /// data.token, or an empty string on any parse failure, a non-zero errorCode, or a missing
        /// data or token field.
        /// </summary>
        private string GetApiToken()
        {
            string url = ParkConfig.ParkServer_DingZhi_JieKou24_httpUrl + "/api/token?appId=" + ParkConfig.ParkServer_DingZhi_JieKou24_appId + "&secret=" + ParkConfig.ParkServer_DingZhi_JieKou24_secret;
            string lcolType = " [获取Token] ";
            // The logged address leaves out the secret parameter that the real request URL
            // carries.
            Log.Debug("发送预约系统数据：" + lcolType + "|接口地址：" + ParkConfig.ParkServer_DingZhi_JieKou24_httpUrl + "/api/token?appId=" + ParkConfig.ParkServer_DingZhi_JieKou24_appId);
            string resJsonData = HttpUtil.Get(url);
            Log.Debug("收到预约系统数据：" + lcolType + "|返回参数：" + resJsonData);
            JObject jo = null;
            try
            {
                jo = (JObject)JsonConvert.DeserializeObject(resJsonData);
            }
            catch (Exception ex)
            {

            }
            if (jo != null && jo.ContainsKey("errorCode"))
            {
                // A non-zero errorCode or a missing data key falls through to the empty return at
                // the end.
                if ("0".Equals(jo.GetValue("errorCode").ToString()) && jo.ContainsKey("data"))
                {
                    JObject dataJo = null;
                    try
                    {
                        // If data is not a JSON object, the cast throws, the exception is
                        // swallowed, and dataJo stays null.
                        dataJo = (JObject)jo.GetValue("data");
                    }
                    catch (Exception e)
                    {
                    }
                    if (dataJo != null)
                    {
                        string token = "";
                        if (dataJo.ContainsKey("token"))
                        {
                            token = dataJo.GetValue("token").ToString();
                        }
                        return token;
                    }
                }
            }
            return "";
        }

        private void linkLabel10_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // After the dialog closes, the secret key, app id and enterprise code boxes are
            // reloaded from ParkConfig to reflect anything stored there.
            Form_UploadParkInfo_30 form = new Form_UploadParkInfo_30();
            form.ShowDialog();
            form.Dispose();
            this.textBox_ParkServer_DingZhi_JieKou30_secretKey.Text = ParkConfig.ParkServer_DingZhi_JieKou30_secretKey;
            this.textBox_ParkServer_DingZhi_JieKou30_appId.Text = ParkConfig.ParkServer_DingZhi_JieKou30_appId;
            this.textBox_ParkServer_DingZhi_JieKou30_enterpriseCode.Text = ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode;
        }

        private void linkLabel11_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form_UploadParkInfo_36 form = new Form_UploadParkInfo_36();
            form.ShowDialog();
            form.Dispose();
        }

        private void linkLabel12_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form_UploadParkInfo_39 form = new Form_UploadParkInfo_39();
            form.ShowDialog();
            form.Dispose();
        }

        private void skinButton5_Click(object sender, EventArgs e)
        {
            // Hides and resets the colour of the group box shown last, then rebuilds the menu from
            // the filter text in textBox5.
            if (oldGroupBox != null)
            {
                oldGroupBox.ForeColor = Color.Black;
                oldGroupBox.Visible = false;
            }

            InitMenu(this.textBox5.Text);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (oldGroupBox != null)
            {
                oldGroupBox.Visible = false;
                oldGroupBox.ForeColor = Color.Black;
            }

            // Each list item's text must start with a number followed by a '.'. For example,
            // "12.xxx" gives MenuId 12 and looks up GroupBoxs["12"].
            string menuName = listBox1.SelectedItem.ToString();
            int MenuId = 0;
            int.TryParse(menuName.Substring(0, menuName.IndexOf('.')), out MenuId);

            // A number with no matching group box leaves nothing shown, because the previous box
            // was already hidden above.
            if (GroupBoxs.ContainsKey(MenuId.ToString()))
            {
                GroupBox gb = GroupBoxs[MenuId.ToString()];
                gb.Visible = true;
                // The selected box is moved to a fixed spot and coloured red. oldGroupBox
                // remembers it so the next selection can hide it again.
                gb.Location = new Point(22, 23);
                oldGroupBox = gb;
                gb.ForeColor = Color.Red;

                // Switches tabControl4 to the page that holds the box, so the box is visible.
                if (gb.Parent is TabPage)
                {
                    var Parent = gb.Parent as TabPage;
                    this.tabControl4.SelectedTab = Parent;
                }
            }
        }

        private void linkLabel13_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both updates below touch only rows whose parkHoursOver is 0 or null, so rows already
            // flagged are left as they are.
            if (MessageBox.Show("是否要检测所有的过车记录停放超时或过夜?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                //进场日期和出场日期相差一天就算过夜
                DBHelper.ExecuteNonQuery(@"update  Sys_Park_OutParkRecords set parkHoursOver=1 where  InParkTime<CONVERT(DATETIME,CONVERT(VARCHAR(10),OutParkTime,120))  and (parkHoursOver=0 or parkHoursOver is null) and authType>0 and authType<20000 ");
                //临时车停放时长超过登记时间
                DBHelper.ExecuteNonQuery("update  Sys_Park_OutParkRecords set parkHoursOver=1 where parkHourMinutes>0 and parkHourMinutes> " + ParkConfig.ParkServer_DingZhi_JieKou56_tempHour * 60 + " and (parkHoursOver=0 or parkHoursOver is null) and authType=0 ");
                // The success message is shown whatever the two updates returned, including when
                // no rows matched.
                MessageBox.Show("操作成功");
            }
        }

        private void linkLabel14_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The upload dialog opens only after an enterprise number is stored in ParkConfig, not
            // just typed into the form.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou67_qybh))
            {
                MessageBox.Show("请先填写企业编号");
            }
            else
            {
                Form_UploadParkInfo_67 form = new Form_UploadParkInfo_67();
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void linkLabel15_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The JieKou77 upload links here and below do nothing, with no message, unless
            // overstate is 1 and the current time is on or before MyValidTime. The shijingshan
            // checkbox picks which dialog variant opens.
            if (Park_common.config.ParkConfig.overstate == 1 && DateTime.Now <= MyConst.MyValidTime)
            {
                if (this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Checked)
                {
                    Form_UploadParkInfo2_77 form = new Form_UploadParkInfo2_77();
                    form.ShowDialog();
                    form.Dispose();
                }
                else
                {
                    Form_UploadParkInfo_77 form = new Form_UploadParkInfo_77();
                    form.ShowDialog();
                    form.Dispose();
                }
            }
        }

        private void linkLabel16_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The channel upload is refused outright when shijingshan is ticked, before the
            // overstate and time check is made.
            if (this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Checked)
            {
                MessageBox.Show("石景山区不用上传通道");
                return;
            }
            if (Park_common.config.ParkConfig.overstate == 1 && DateTime.Now <= MyConst.MyValidTime)
                DingZhi_jiekou77_Upload.UploadChannels();
        }

        private void linkLabel17_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Park_common.config.ParkConfig.overstate == 1 && DateTime.Now <= MyConst.MyValidTime)
            {
                Form_UploadEquipmentInfo_77 form = new Form_UploadEquipmentInfo_77();
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void linkLabel18_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Park_common.config.ParkConfig.overstate == 1 && DateTime.Now <= MyConst.MyValidTime)
            {
                if (this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Checked)
                {
                    Form_UploadPile2_77 form = new Form_UploadPile2_77();
                    form.ShowDialog();
                    form.Dispose();
                }
                else
                {
                    Form_UploadPile_77 form = new Form_UploadPile_77();
                    form.ShowDialog();
                    form.Dispose();
                }
            }
        }

        private void linkLabel19_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Park_common.config.ParkConfig.overstate == 1 && DateTime.Now <= MyConst.MyValidTime)
            {
                // The shijingshan choice is passed to the dialog as 1 or 0 instead of opening a
                // separate form.
                Form_UploadDevice_77 form = new Form_UploadDevice_77(this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Checked ? 1 : 0);
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void linkLabel20_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A new code is generated only when the box is empty, so an existing parkCode is never
            // overwritten.
            if (!string.IsNullOrEmpty(this.textBox_ParkServer_DingZhi_JieKou77_parkCode.Text))
            {
                MessageBox.Show("parkCode为空才能生成");
                return;
            }
            // Format "N" gives 32 hex digits with no hyphens.
            this.textBox_ParkServer_DingZhi_JieKou77_parkCode.Text = Guid.NewGuid().ToString("N");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Stores today's date as cName and the counter value as cValue in the fixed
            // Sys_Park_Common row with id 50013. The update has no row-count check, and success is
            // always shown.
            int id = (int)this.textBox_ParkServer_DingZhi_JieKou77_CurrNumber.Value;
            string dayStr = DateTime.Now.ToString("yyyy-MM-dd");
            DBHelper.ExecuteNonQuery("update Sys_Park_Common set  cName='" + dayStr + "',cValue='" + id + "' where id=50013");
            MessageBox.Show("设置成功");
        }

        private void checkBox_ParkServer_DingZhi_JieKou79_Open_CheckedChanged(object sender, EventArgs e)
        {
            // The handler re-enters itself each time it assigns Checked. It first forces the box
            // back to unchecked so that a cancelled or wrong password leaves it off. The unchecked
            // pass fails the Checked test and does nothing, and the final assignment below
            // re-enters with pwdAccepted already true, so the prompt is not shown twice.
            if (this.checkBox_ParkServer_DingZhi_JieKou79_Open.Checked == true && pwdAccepted == false)
            {
                // pwdAccepted is a single field shared by the JieKou79, JieKou82 and JieKou116 checkboxes.
                // Once any of them has been unlocked, ticking another one no longer asks for a
                // password.
                pwdAccepted = false;
                // Setting Checked to false here re-raises CheckedChanged, and that nested call
                // exits at the Checked test.
                this.checkBox_ParkServer_DingZhi_JieKou79_Open.Checked = pwdAccepted;
                Form_Pwd pwd = new Form_Pwd();
                if (pwd.ShowDialog() == DialogResult.OK)
                {
                    if (pwd.textBox1.Text.ToUpper() == "<JIEKOU79_PASSWORD>")
                    {
                        pwdAccepted = true;
                    }
                    else
                    {
                        pwdAccepted = false;
                        MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Close and Dispose run whether or not the dialog returned OK. A cancelled dialog
                // leaves pwdAccepted false and shows no error.
                pwd.Close();
                pwd.Dispose();
                // This assignment re-raises CheckedChanged. With pwdAccepted true it is skipped by the
                // guard; with pwdAccepted false the box is already unchecked, so nothing changes.
                this.checkBox_ParkServer_DingZhi_JieKou79_Open.Checked = pwdAccepted;
            }
        }

        private void linkLabel21_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Checked)
            {
                MessageBox.Show("只有石景山区才能上传机械车库信息！请先打钩石景山区", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Park_common.config.ParkConfig.overstate == 1 && DateTime.Now <= MyConst.MyValidTime)
            {
                Form_UploadMechanical_77 form = new Form_UploadMechanical_77();
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void linkLabel22_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Checked)
            {
                MessageBox.Show("只有石景山区才能上传停车泊位信息！请先打钩石景山区", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Park_common.config.ParkConfig.overstate == 1 && DateTime.Now <= MyConst.MyValidTime)
            {
                Form_UploadBerths_77 form = new Form_UploadBerths_77();
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void linkLabel23_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Checked)
            {
                MessageBox.Show("只有石景山区才能上传收费标准清单！请先打钩石景山区", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Park_common.config.ParkConfig.overstate == 1 && DateTime.Now <= MyConst.MyValidTime)
            {
                Form_UploadChargeStand_77 form = new Form_UploadChargeStand_77();
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void linkLabel24_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form_UploadParkInfo_81 form = new Form_UploadParkInfo_81();
            form.ShowDialog();
            form.Dispose();
        }

        private void checkBox_ParkServer_DingZhi_JieKou82_Open_CheckedChanged(object sender, EventArgs e)
        {
            // This is the same re-entrant unlock pattern as JieKou79, and it shares the same pwdAccepted
            // flag.
            if (this.checkBox_ParkServer_DingZhi_JieKou82_Open.Checked == true && pwdAccepted == false)
            {
                // Unchecking first makes any outcome other than a matching password leave the box
                // off.
                pwdAccepted = false;
                this.checkBox_ParkServer_DingZhi_JieKou82_Open.Checked = pwdAccepted;
                Form_Pwd pwd = new Form_Pwd();
                if (pwd.ShowDialog() == DialogResult.OK)
                {
                    if (pwd.textBox1.Text.ToUpper() == "<JIEKOU82_PASSWORD>")
                    {
                        pwdAccepted = true;
                    }
                    else
                    {
                        pwdAccepted = false;
                        MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                pwd.Close();
                pwd.Dispose();
                this.checkBox_ParkServer_DingZhi_JieKou82_Open.Checked = pwdAccepted;
            }
        }

        private void checkBox_ParkServer_DingZhi_JieKou116_Open_CheckedChanged(object sender, EventArgs e)
        {
            // Same re-entrant unlock as the two handlers above, sharing pwdAccepted. Here both
            // sides of the comparison are upper-cased.
            if (this.checkBox_ParkServer_DingZhi_JieKou116_Open.Checked == true && pwdAccepted == false)
            {
                pwdAccepted = false;
                this.checkBox_ParkServer_DingZhi_JieKou116_Open.Checked = pwdAccepted;
                Form_Pwd pwd = new Form_Pwd();
                if (pwd.ShowDialog() == DialogResult.OK)
                {
                    if (pwd.textBox1.Text.ToUpper() == "<JIEKOU116_PASSWORD>".ToUpper())
                    {
                        pwdAccepted = true;
                    }
                    else
                    {
                        pwdAccepted = false;
                        MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // The final assignment re-raises CheckedChanged. With pwdAccepted true the guard
                // skips it. With pwdAccepted false the box is already unchecked, so nothing
                // changes.
                pwd.Close();
                pwd.Dispose();
                this.checkBox_ParkServer_DingZhi_JieKou116_Open.Checked = pwdAccepted;
            }
        }
    }
}
