/*
 * Runs when the main charging window loads: it settles the stored login time, fills the status
 * labels, and then decides whether the program may start, using either an encrypted expiry stamp
 * kept in the database or a USB key read through SoftKeyPWD and EncryDog. Device startup continues
 * only if that check leaves bFlag true. It then reads the controller list, resets the per-device
 * handle arrays, initialises each camera SDK, wires up the form events and SDK callbacks, starts
 * the scheduled jobs and calls initDevice. If bFlag is false it shows the key dialog instead. All
 * callback delegates are created before StartListen and initDevice are called, and isInited is set
 * at the end on both paths.
 */
using System;
using System.Linq;
using System.Threading;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Media;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;
using System.Runtime;
using EncryDogUtil;
using Park_common.unit;
using Park_common.config;
using Park_common.entity.park;
using Park_common.entity.chargeSys;
using Park_charge.register;
using Park_charge.Quartz;
using Park_charge_dao.other;
using Park_manage_dao.park;
using Park_manage_dao.control;
using Park_ViewPanel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.otherPay.common;
using Park_cameraSDK.DaHua;
using Park_cameraSDK.DaHua.OEM;
using Park_cameraSDK.CaltaVik;
using static Park_cameraSDK.CHCNetSDK;
using static Park_cameraSDK.ZNYKTY6;
using static Park_cameraSDK.ValvaRio.ipcsdk;
using static Park_cameraSDK.CaltaVik.VzClientSDK_C3;
using Park_cameraSDK.GallaRo;
using Park_LargeBtn;
using Amib.Threading;
using Park_middleWare;

namespace Park_charge
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// main窗口加载事件.初始化相关数据
        /// </summary>
        private void Form_Main_Load(object sender, EventArgs e)
        {
            // Current time as a string from the database server. It is written to the ini file and
            // used as the fallback whenever the stored login time is missing or cannot be parsed.
            string nowTime = DBHelper.ExecuteValue("select GetDate()");
            // Config.ini sits next to the executable. If the file does not exist, the whole
            // login-time block is skipped and user.loginTime keeps whatever value it already had.
            IniFiles inif = new IniFiles(Application.StartupPath + "\\Config.ini");
            if (inif != null && inif.ExistINIFile())
            {
                string loginTime = inif.IniReadValue("ParkConfig", "loginTime");
                // On the first run there is no stored value, so the server time is saved and used
                // as the login time.
                if (string.IsNullOrEmpty(loginTime))
                {
                    inif.IniWriteValue("ParkConfig", "loginTime", nowTime);
                    loginTime = nowTime;
                }
                DateTime tempTime;
                // TryParse leaves tempTime at DateTime.MinValue when the text is not a valid date.
                // The test below catches that case.
                DateTime.TryParse(loginTime, out tempTime);

                // A stored value that fails to parse gives MinValue and falls to the else branch,
                // which uses the server time instead.
                if (tempTime > DateTime.MinValue)
                {
                    user.loginTime = tempTime;
                }
                else
                {
                    DateTime now;
                    // If nowTime also fails to parse, now stays MinValue and so does
                    // user.loginTime. The seven-day check below then does nothing.
                    DateTime.TryParse(nowTime, out now);
                    user.loginTime = now;
                }
            }

            // The tab control always takes half the width of the middle panel.
            tabControl1.Width = panel_middle.Width / 2;

            if (user.loginTime > DateTime.MinValue)
            {
                // A login time more than seven days old is reset. For example, 8 days ago gives
                // TotalDays of 8, which is greater than 7, so it resets; exactly 7.0 days does
                // not. The in-memory value becomes local DateTime.Now, while the ini file receives
                // the database time.
                if ((DateTime.Now - user.loginTime).TotalDays > 7)
                {
                    user.loginTime = DateTime.Now;
                    inif.IniWriteValue("ParkConfig", "loginTime", nowTime);
                }
            }

            this.label_userName2.Text = user.userName;
            // This label shows the adjusted login time, so after a reset it shows the moment of
            // this load.
            this.label_nowTime.Text = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");
            this.label_version.Text = MyConst.version;

            label_DataBase.Text = "";
            // SQLType 1 shows host;database name and 2 shows a fixed text. Any other value leaves
            // the label empty.
            if (DBHelper.SQLType == 1)
            {
                label_DataBase.Text += DatabaseConfig.DBHost + ";" + DatabaseConfig.DBName;
            }
            else if (DBHelper.SQLType == 2)
            {
                label_DataBase.Text += "SQLite";
            }

            // These widths are fixed at load time, whatever the designer set.
            label5.Width = 100;
            label12.Width = 100;
            label9.Width = 100;
            label15.Width = 100;
            label14.Width = 115;
            label8.Width = 115;

            //检测：显示数据库名称
            int width = label_DataBase.Width;
            // Estimates how many characters fit, at 6.8 pixels per character. For a width of 170,
            // len is 25, so a 30-character text becomes its first 22 characters plus "...", which
            // is 25 in total. A zero width gives len 0 and the text is left alone.
            int len = (int)(width / 6.8);
            if (len > 0)
            {
                if (label_DataBase.Text.Length > len)
                {
                    label_DataBase.Text = label_DataBase.Text.Substring(0, len - 3) + "...";
                }
            }

            // An empty parkText falls back to the built-in title.
            if (string.IsNullOrEmpty(ParkConfig.parkText))
            {
                label_parkText.Text = "高清车牌识别收费系统";
            }
            else
            {
                label_parkText.Text = ParkConfig.parkText;
            }

            // 值守员上次登录时间
            this.label_loginTime2.Text = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");

            // The key reader is created on every load, but only the branches that do not use the
            // database stamp call it.
            ytsoftkey = new SoftKeyPWD();
            // bFlag starts true and only an explicit failure clears it. With a redFlag other than
            // 0 or 1, no check runs and startup proceeds.
            bool bFlag = true;
            string retMsg = "";
            // redFlag 0: softFlag 1 uses the database expiry stamp and blocks startup when it has
            // passed. Otherwise the key is checked only if blueFlag is 1, and a failed key never
            // blocks startup.
            if (ParkConfig.redFlag == 0)
            {
                if (ParkConfig.softFlag == 1)
                {
                    // Row id 10000 of Sys_Park_Common holds the expiry timestamp in encrypted
                    // form.
                    createDBTime = DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
                    if (string.IsNullOrEmpty(createDBTime))
                    {
                        // When no stamp exists yet, the expiry is set to the login time plus 30
                        // days, encrypted with EncryptUtil and written back. It is then read
                        // again, so the value checked below always comes from the database.
                        DateTime createtime2 = user.loginTime.AddDays(30);
                        string createDBTime2 = EncryptUtil.Encrypt(createtime2.ToString("yyyy-MM-dd HH:mm:ss"));
                        DBHelper.ExecuteNonQuery("update Sys_Park_Common set cValue='" + createDBTime2 + "' where id=10000");
                        createDBTime = DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
                    }

                    if (!string.IsNullOrEmpty(createDBTime))
                    {
                        // The stored text is decrypted back to a "yyyy-MM-dd HH:mm:ss" string
                        // before parsing. If parsing throws, timeTemp keeps the DateTime.Now value
                        // taken just above.
                        createDBTime = EncryptUtil.Decrypt(createDBTime);
                        DateTime timeTemp = DateTime.Now;
                        try
                        {
                            timeTemp = DateTime.Parse(createDBTime);
                        }
                        catch (Exception)
                        {

                        }
                        // An expiry earlier than now shows ParkConfig.OverTimeMessage and blocks
                        // startup. A future expiry marks the server as isDingZhiServer.
                        if (timeTemp < DateTime.Now)
                        {
                            System.Windows.Forms.MessageBox.Show(ParkConfig.OverTimeMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bFlag = false;
                        }
                        else
                        {
                            isDingZhiServer = true;
                        }
                    }
                }
                else
                {
                    bFlag = true;
                    // FindPort returning 0 is treated as "key found". The key path is filled
                    // through the ref argument and passed to every later EncryDog call.
                    if (ytsoftkey.FindPort(0, ref KeyPath) == 0 && ParkConfig.blueFlag == 1)
                    {
                        string result = EncryDog.YReadNumber(KeyPath, ytsoftkey);
                        try
                        {
                            // Any exception from the check is turned into a fixed message, so
                            // retMsg is never null when it is tested for "成功".
                            retMsg = EncryDog.CheckVaildByDingZhi(result, KeyPath, ytsoftkey);
                        }
                        catch (Exception)
                        {
                            retMsg = "检测非本软件的加密狗,本软件目前仅支持红色或蓝色加密狗";
                        }
                        // Success here only sets isDingZhiServer. A failed check leaves bFlag
                        // true, so this branch never stops startup.
                        if (retMsg.Contains("成功"))
                        {
                            isDingZhiServer = true;
                        }
                    }
                    else
                    {
                        // With no key, or with blueFlag not 1, the same database stamp is created
                        // or read as in the soft branch.
                        createDBTime = DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
                        if (string.IsNullOrEmpty(createDBTime))
                        {
                            DateTime createtime2 = user.loginTime.AddDays(30);
                            string createDBTime2 = EncryptUtil.Encrypt(createtime2.ToString("yyyy-MM-dd HH:mm:ss"));
                            DBHelper.ExecuteNonQuery("update Sys_Park_Common set cValue='" + createDBTime2 + "' where id=10000");
                            createDBTime = DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
                        }

                        if (!string.IsNullOrEmpty(createDBTime))
                        {
                            createDBTime = EncryptUtil.Decrypt(createDBTime);
                            DateTime timeTemp = DateTime.Now;
                            try
                            {
                                timeTemp = DateTime.Parse(createDBTime);
                            }
                            catch (Exception)
                            {

                            }
                            // Unlike the soft branch, an expired stamp here does not block
                            // startup. It only leaves isDingZhiServer unset.
                            if (timeTemp >= DateTime.Now)
                            {
                                isDingZhiServer = true;
                            }
                        }

                    }
                }
            }
            else if (ParkConfig.redFlag == 1)
            {
                // redFlag 1 with softFlag 1 behaves exactly like the redFlag 0 soft branch: an
                // expired stamp blocks startup.
                if (ParkConfig.softFlag == 1)
                {
                    createDBTime = DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
                    if (string.IsNullOrEmpty(createDBTime))
                    {
                        DateTime createtime2 = user.loginTime.AddDays(30);
                        string createDBTime2 = EncryptUtil.Encrypt(createtime2.ToString("yyyy-MM-dd HH:mm:ss"));
                        DBHelper.ExecuteNonQuery("update Sys_Park_Common set cValue='" + createDBTime2 + "' where id=10000");
                        createDBTime = DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
                    }

                    if (!string.IsNullOrEmpty(createDBTime))
                    {
                        createDBTime = EncryptUtil.Decrypt(createDBTime);
                        DateTime timeTemp = DateTime.Now;
                        try
                        {
                            timeTemp = DateTime.Parse(createDBTime);
                        }
                        catch (Exception)
                        {

                        }
                        if (timeTemp < DateTime.Now)
                        {
                            System.Windows.Forms.MessageBox.Show(ParkConfig.OverTimeMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bFlag = false;
                        }
                        else
                        {
                            isDingZhiServer = true;
                        }
                    }
                }
                else
                {
                    // redFlag 1 without softFlag requires the key. If FindPort finds none, bFlag
                    // is cleared in the else branch below.
                    if (ytsoftkey.FindPort(0, ref KeyPath) == 0)
                    {
                        string result = EncryDog.YReadNumber(KeyPath, ytsoftkey);
                        try
                        {
                            // CheckVaild2 is tried first. Only if its message lacks "成功" is
                            // CheckVaildByDingZhi tried as a second chance.
                            retMsg = EncryDog.CheckVaild2(result, KeyPath, ytsoftkey);
                        }
                        catch (Exception)
                        {
                            retMsg = "检测非本软件的加密狗,本软件目前仅支持红色或蓝色加密狗";
                        }
                        // When CheckVaild2 succeeds, neither flag changes here, so isDingZhiServer
                        // stays as it was unless blueFlag sets it below.
                        if (!retMsg.Contains("成功"))
                        {
                            try
                            {
                                retMsg = EncryDog.CheckVaildByDingZhi(result, KeyPath, ytsoftkey);
                            }
                            catch (Exception)
                            {
                                retMsg = "检测非本软件的加密狗,本软件目前仅支持红色或蓝色加密狗";
                            }
                            if (!retMsg.Contains("成功"))
                            {
                                // Both checks failed, so the last retMsg is shown with a note to
                                // contact the supplier, and startup is blocked.
                                System.Windows.Forms.MessageBox.Show(retMsg + ",请联系供应商", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                bFlag = false;
                            }
                            else
                            {
                                isDingZhiServer = true;
                            }
                        }
                    }
                    else
                    {
                        bFlag = false;
                    }
                }
            }
            // blueFlag 0 sets isDingZhiServer regardless of the outcome of the checks above.
            if (ParkConfig.blueFlag == 0)
            {
                isDingZhiServer = true;
            }
            // The park name, address and phone are gathered only when JieKou51 is open and
            // ParkYunPayType_PAS is 0.
            if (ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1 && ParkConfig.ParkYunPayType_PAS == 0)
            {
                // The dialog appears only when a cloud pay type is set and no park name is stored
                // yet.
                if (ParkConfig.ParkYunPayType > 0 && string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                {
                    // 输入车场名称信息
                    Park_charge.unit.Form_ParkName frm = new Park_charge.unit.Form_ParkName();
                    DialogResult dResultTemp = frm.ShowDialog();
                    // Cancelling the dialog leaves all three config values as they were. The form
                    // is disposed on both outcomes.
                    if (dResultTemp == DialogResult.OK)
                    {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = frm.textBox1.Text.ToString().Trim();
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress = frm.textBox_address.Text.ToString().Trim();
                        ParkConfig.ParkServer_DingZhi_JieKou51_phone = frm.textBox_phone.Text.ToString().Trim();
                        if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                        {
                            // Each non-empty field is stored under cType 50000 (name 50001,
                            // address 50002, phone 50003). Deleting first keeps exactly one row
                            // per field, and single quotes are doubled so the value stays inside
                            // the SQL literal.
                            DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000 and id =50001");
                            DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50001,50000,'parkName','"
                                       + ParkConfig.ParkServer_DingZhi_JieKou51_parkName.Replace("'", "''") + "')");
                        }
                        if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress))
                        {
                            DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000 and id =50002");
                            DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50002,50000,'parkAddress','"
                                       + ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress.Replace("'", "''") + "')");
                        }
                        if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_phone))
                        {
                            DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000 and id =50003");
                            DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50003,50000,'phone','"
                                       + ParkConfig.ParkServer_DingZhi_JieKou51_phone.Replace("'", "''") + "')");
                        }
                    }
                    frm.Dispose();
                }
                // This runs even when the dialog was not shown, so an address missing from an
                // earlier setup is filled in automatically.
                if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress))
                {
                    // Takes the two-character plate prefix that occurs most often in
                    // Sys_Park_Plate. An empty table gives an empty or null value for CityUtil to
                    // handle.
                    string carnum = DBHelper.ExecuteValue("select TOP 1 SUBSTRING(plateNumber,1,2) from Sys_Park_Plate GROUP BY SUBSTRING(plateNumber,1,2) ORDER BY count(1) desc");
                    // CityUtil maps that prefix to an area code, which becomes the address. The
                    // value is saved to row 50002 only if a code was found.
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress = Park_charge.unit.city.CityUtil.GetAreaCodeByNum(carnum);
                    if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress))
                    {
                        DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000 and id=50002");
                        DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50002,50000,'parkAddress','"
                                   + ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress.Replace("'", "''") + "')");
                    }
                }
            }
            // Everything below, down to initDevice, runs only when the licence checks above left
            // bFlag true.
            if (bFlag)
            {
                // 是否有中式3代设备
                hasZsSJ = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where  cCameraType=14 and computerName='" + Environment.MachineName + "'");
                // QuartzBase.init runs before any of the Quartz jobs are started in the try block
                // below.
                QuartzBase.init();
                #region  得到所有控制器列表
                //控制列表
                controlList = ControlDao.QueryAll();     //从数据库获取出控制器列表清单

                // A null list leaves isQYNetSDK2 false. Otherwise the first controller with
                // cCameraType 1 and zsc3 3 switches the QY setup to QYNetSDK2, and the loop stops
                // there.
                if (controlList != null)
                {
                    for (int i = 0; i < controlList.Count; i++)
                    {
                        if (controlList[i].cCameraType == 1 && controlList[i].zsc3 == 3)
                        {
                            isQYNetSDK2 = true;
                            break;
                        }
                    }
                }
                #endregion

                #region  海康初始化信息存储
                // Every handle array holds 32 slots. Integer slots start at -1 and pointer slots
                // at IntPtr.Zero, and all are replaced with new arrays on every load.
                VcHandles = new int[] {-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};//启用通信连接初始化
                VcRealPlayHandles = new int[] {-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};//用于控制可视对讲远程开锁的 启动视频的句柄初始化
                VcSerialHandles = new int[] {-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};////用于可视对讲连接返回的初始化值控制可视对讲通信
                QYHandles = new int[] {-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
                HKHandles = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                HKRealPlayHandles = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };//启用通信连接初始化
                HKCHCAlarmChan_V41s = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };//用于控制可视对讲远程开锁的 启动视频的句柄初始化
                HKCHClSerialHandles = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };//用于可视对讲连接返回的初始化值控制可视对讲通信
                DHHandles = new IntPtr[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,IntPtr.Zero, IntPtr.Zero};
                DHRealPlayHandles = new IntPtr[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,IntPtr.Zero, IntPtr.Zero};//用于控制可视对讲远程开锁的 启动视频的句柄初始化
                DHanalyzerHandles = new IntPtr[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,IntPtr.Zero, IntPtr.Zero};
                DHlTransComChannels = new IntPtr[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,IntPtr.Zero, IntPtr.Zero};//用于可视对讲连接返回的初始化值控制可视对讲通信
                DAHandles = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };//启用通信连接初始化
                #endregion

                //初始化中式sdk
                ICE_IPCSDK_Init();
                // SDK logging is on only when BLogOpen is 1, and it writes to the Logs folder
                // under the program directory.
                ICE_IPCSDK_LogConfig(ParkConfig.ParkCamera_BLogOpen == 1 ? 1 : 0, Application.StartupPath + "\\Logs");

                VzClientSDK.VzLPRClient_Setup();
                VzClientSDK_C3.VzLPRClient_Setup();
                // The SJ client is set up only when a type-14 controller was counted above.
                if (hasZsSJ > 0)
                {
                    VzClientSDK_SJ.VzLPRClient_Setup();
                }

                string[] Paths = { Application.StartupPath + "\\SDK\\QY2" };
                // The SDK\QY2 folder is added before either Net_Init call below.
                AddEnvironmentPaths(Paths);
                // The value -2 is only a placeholder. Both branches overwrite it, and the result
                // is only written to the console.
                int qyInitRes = -2;
                if (isQYNetSDK2)
                {
                    //千易
                    qyInitRes = QYNetSDK2.Net_Init();
                    Console.Write(qyInitRes);
                    // Callback delegates are kept in fields and created only once, so a repeated
                    // load does not build new ones. Keeping the delegate referenced stops it being
                    // collected while native code still holds it. Only the image callback is
                    // registered in this step.
                    if (fGetImageCB22 == null)
                    {
                        fGetImageCB22 = new QYNetSDK2.FGetImageCB2(FGetImageCB22);
                        QYNetSDK2.Net_RegImageRecv2(fGetImageCB22);
                    }
                    if (fGetReportCBEx2 == null) fGetReportCBEx2 = new QYNetSDK2.FGetReportCBEx(FGetReportCBEx2);
                    if (fGetOffLinePayRecordCB2 == null) fGetOffLinePayRecordCB2 = new QYNetSDK2.FGetOffLinePayRecordCB(FGetOffLinePayRecordCB2);
                    if (fGetOffLineImageCBEx2 == null) fGetOffLineImageCBEx2 = new QYNetSDK2.FGetOffLineImageCBEx(FGetOffLineImageCBEx2);
                }
                else
                {
                    //千易
                    qyInitRes = QYNetSDK.Net_Init();
                    Console.Write(qyInitRes);
                    // This is the same pattern for the older QYNetSDK. The report and offline
                    // delegates are created but not registered here.
                    if (fGetImageCB2 == null)
                    {
                        fGetImageCB2 = new QYNetSDK.FGetImageCB2(FGetImageCB2);
                        QYNetSDK.Net_RegImageRecv2(fGetImageCB2);
                    }
                    if (fGetReportCBEx == null) fGetReportCBEx = new QYNetSDK.FGetReportCBEx(FGetReportCBEx);
                    if (fGetOffLinePayRecordCB == null) fGetOffLinePayRecordCB = new QYNetSDK.FGetOffLinePayRecordCB(FGetOffLinePayRecordCB);
                    if (fGetOffLineImageCBEx == null) fGetOffLineImageCBEx = new QYNetSDK.FGetOffLineImageCBEx(FGetOffLineImageCBEx);
                }
                //大华平台（悠视）sdk始化
                Park_cameraSDK.DaHua.NETClient.Init(null, IntPtr.Zero);
                // Both NETClient variants are initialised with no disconnect or reconnect
                // callback.
                Park_cameraSDK.DaHua.NETClient.SetAutoReconnect(null, IntPtr.Zero);

                //大华OEM初始化
                Park_cameraSDK.DaHua.OEM.NETClient.Init(null, IntPtr.Zero);
                Park_cameraSDK.DaHua.OEM.NETClient.SetAutoReconnect(null, IntPtr.Zero);

                //海康sdk始化//初始化设备sdk
                NET_DVR_Init();
                //初始化报警回调
                if (hk_falarmData_V31 == null)
                {
                    hk_falarmData_V31 = new MSGCallBack_V31(MsgCallback_V31);
                }
                // The alarm and message callback is registered once per load. The serial delegate
                // below is created but not registered in this method.
                NET_DVR_SetDVRMessageCallBack_V31(hk_falarmData_V31, IntPtr.Zero);
                //串口接收数据回调函数指针初始化
                if (fSerialDataCallBack == null)
                {
                    fSerialDataCallBack = new SERIALDATACALLBACK(MsgCallback_SerialStart);
                }

                // Sets a 2000 ms connect wait with one attempt, and enables reconnection every
                // 5000 ms.
                NET_DVR_SetConnectTime(2000, 1);
                NET_DVR_SetReconnect(5000, 1);

                //智能云科
                LPRYYDSClient_Init();
                // SDK logging is turned off, and client info is loaded with the fixed arguments
                // shown.
                LPRYYDSClient_OpenLog(false);
                char[] Osc6 = { '0', '0' };
                LPRYYDSLoadInfo("admin", "admin", Osc6);

                Thread1 = new Thread(new ParameterizedThreadStart(ThreadInitTree));
                // ThreadInitTree runs on a background thread, so it does not hold up the form and
                // does not keep the process alive on exit.
                Thread1.IsBackground = true;
                Thread1.Start(null);

                smartThread.Cancel(true);//停止并重启池
                // Up to 16 pool threads can run queued work at once after the restart.
                smartThread.Concurrency = 16;//设置线程池大小

                //开启监听ICE
                StartListen();

                // These subscriptions use plain +=, so each handler is added once per call of this
                // method. The pairs further down remove first, so they never hold more than one
                // copy.
                onOverTimePlateListByMain += new DForm_OverTimePlateListByMain(ShowDForm_OverTimePlateListMain);
                onOverTimePlateList += new DForm_OverTimePlateList(ShowDForm_OverTimePlateList);

                onCameraSuccess += new DCameraSuccess(CameraSuccess);
                onConnectionCamera += new DConnectionCamera(Connection);
                onInOutParkUI += new DInOutParkUI(InOutParkUI);
                onInOutParkUI_Public += new DInOutParkUI_Public(InOutParkUI_Public);

                onShowImg += new DShowImg(ShowImg);
                onShowGateStateForm += new DShowGateStateForm(ShowGateStateForm);
                onShowGateState += new DShowGateState(ShowGateState);

                onICECapture += new DICECapture(ICECapture);
                // Fields set with = replace any earlier delegate instead of adding to it.
                onPlate = new ICE_IPCSDK_OnPlate(SDK_OnPlate);//识别结果_报警回调
                onSerialPort = new ICE_IPCSDK_OnSerialPort(SDK_OnSerialPort);//串口回调

                onPastPlate = new ICE_IPCSDK_OnPastPlate(SDK_OnPastPlate);
                onIOEvent = new ICE_IPCSDK_OnIOEvent(SDK_OnIOEvent);

                updatePlateInfo = new UpdatePlateInfo(onPlateInfo);
                qyUpdatePlateInfo = new QYUpdatePlateInfo(onQYUpdatePlateInfo);
                dhUpdatePlateInfo = new DHUpdatePlateInfo(onDHUpdatePlateInfo);
                hkUpdatePlateInfo = new HKUpdatePlateInfo(onHKUpdatePlateInfo);
                daUpdatePlateInfo = new DAUpdatePlateInfo(onDAUpdatePlateInfo);
                xltUpdatePlateInfo = new XLTUpdatePlateInfo(onXLTUpdatePlateInfo);

                onrefreshImgAndVNumber += new DrefreshImgAndVNumber(refreshImgAndVNumber);
                onReceiveSerialPort += new DReceiveSerialPort(ReceiveSerialPort);

                onOpenInParkForm += new DOpenInParkForm(OpenInParkForm);
                onOpenOutParkForm += new DOpenOutParkForm(OpenOutParkForm);
                onOpenOutParkForm2 += new DOpenOutParkForm2(OpenOutParkForm2);
                onOpenOutParkByPay += new DOpenOutParkByPay(OpenOutParkByPay);
                onReceivePlate += new DReceivePlate(ReceivePlate);
                onFormReceiveInOrOutPark = new DFormReceiveInOrOutPark(FormReceiveInOrOutPark);

                //中式
                m_PlateResultCB = (VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK)Delegate.Combine(m_PlateResultCB, new VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK(OnPlateResult));
                serial_recv_ = (VzClientSDK.VZDEV_SERIAL_RECV_DATA_CALLBACK)Delegate.Combine(serial_recv_, new VzClientSDK.VZDEV_SERIAL_RECV_DATA_CALLBACK(OnserialRECV));
                io_revc = (VzClientSDK.VZLPRC_GPIO_RECV_CALLBACK)Delegate.Combine(io_revc, new VzClientSDK.VZLPRC_GPIO_RECV_CALLBACK(OnIOStateRECV));
                onVzClientSDKPlateInfo += new VzClientSDKPlateInfo(onVzPlateInfo);
                zs_net_callback = (VzClientSDK.VZLPRC_COMMON_NOTIFY_CALLBACK)Delegate.Combine(zs_net_callback, new VzClientSDK.VZLPRC_COMMON_NOTIFY_CALLBACK(VZLPRC_COMMON_NOTIFY_CALLBACK));

                //中式C3
                m_PlateResultCB_C3 = (VzClientSDK_C3.VZ_COMMON_RESULT_CALLBACK)Delegate.Combine(m_PlateResultCB_C3, new VzClientSDK_C3.VZ_COMMON_RESULT_CALLBACK(OnPlateResult_C3));
                // The C3 serial and GPIO callbacks reuse the same OnserialRECV and OnIOStateRECV
                // methods as the base SDK.
                serial_recv__C3 = (VzClientSDK_C3.VZDEV_SERIAL_RECV_DATA_CALLBACK)Delegate.Combine(serial_recv__C3, new VzClientSDK_C3.VZDEV_SERIAL_RECV_DATA_CALLBACK(OnserialRECV));
                io_revc_C3 = (VzClientSDK_C3.VZLPRC_GPIO_RECV_CALLBACK)Delegate.Combine(io_revc_C3, new VzClientSDK_C3.VZLPRC_GPIO_RECV_CALLBACK(OnIOStateRECV));
                onVzClientSDKPlateInfo_C3 += new VzClientSDKPlateInfo_C3(onVzPlateInfo_C3);
                zs_net_callback_C3 = (VzClientSDK_C3.VZLPRC_COMMON_NOTIFY_CALLBACK)Delegate.Combine(zs_net_callback_C3, new VzClientSDK_C3.VZLPRC_COMMON_NOTIFY_CALLBACK(VZLPRC_COMMON_NOTIFY_CALLBACK_C3));
                // 是否有中式3代设备，就用SJ高识设备的sdk接收
                if (hasZsSJ > 0)
                {
                    m_PlateResultCB_SJ += new VzClientSDK_SJ.VzLPRRecvImageCallback(VzLPRRecvImageCallbackFun_SJ);
                    serial_recv__SJ += new VzClientSDK_SJ.VzLPRRecvSerialCallback(VzLPRRecvSerialCallbackFun);
                    onVzClientSDKPlateInfo_SJ += new VzClientSDKPlateInfo_SJ(onVzPlateInfo);
                    zs_net_callback_SJ += new VzClientSDK_SJ.VzLPRCommonNotifyCallback(VzLPRCommonNotifyCallbackFun_SJ);
                    // Only the SJ variant registers its notify callback with the SDK here. The
                    // other Vz delegates are only prepared.
                    VzClientSDK_SJ.VZLPRClient_SetCommonNotifyCallBack(zs_net_callback_SJ, IntPtr.Zero);
                }

                onReconnectionCamera += new DReconnectionCamera(ReconnectionCamera);
                onRefreshSit += new DRefreshSit(RefreshSit);
                onRefreshSitInvoke += new DRefreshSitInvoke(RefreshSitInvoke);
                onFormSetAppState += new DFormSetAppState(SetAppStateForm);
                onSetAppState += new DSetAppState(SetAppState);
                onInitUser += new DInitUser(InitUser);
                // Removing before adding ensures that SendAuthCode and ReceiveInPayCharge are
                // attached exactly once, even if this method runs again.
                MsgCodeEvent -= SendAuthCode;
                MsgCodeEvent += SendAuthCode;
                onReceiveInPayCharge -= new DReceiveInPayCharge(ReceiveInPayCharge);
                onReceiveInPayCharge += new DReceiveInPayCharge(ReceiveInPayCharge);
                onAutoInOutPark += new DAutoInOutPark(AutoInOutPark);

                // The same remove-then-add pattern keeps a single copy of each analyzer and
                // transparent-COM handler.
                analyzerDataCallBack -= DHAnalyzerDataCallBack;
                transComCallBack -= DHfTransComCallBack;

                analyzerDataCallBack += DHAnalyzerDataCallBack;
                transComCallBack += DHfTransComCallBack;

                analyzerDataCallBack2 -= DHAnalyzerDataCallBack2;
                transComCallBack2 -= DHfTransComCallBack2;

                analyzerDataCallBack2 += DHAnalyzerDataCallBack2;
                transComCallBack2 += DHfTransComCallBack2;

                onCameraEncryption += new DCameraEncryption(CameraEncryption);

                // 健康码
                if (ParkConfig.ParkCamera_healthCode_Open == 1)
                {
                    // The health code handler is attached only when the feature is switched on.
                    MyDelegate.onReceivehealthCodeMsg += receivehealthCodeMsg;
                }

                //细节数据初始化控制
                if (ParkConfig.ParkCamera_BigCar_Open == 1)
                {
                    // The car-detail dictionaries on CarDetailChargeDao are replaced with new
                    // empty ones, discarding any previous contents, before the message handler is
                    // attached.
                    CarDetailChargeDao.ReadCardDetailList = new Dictionary<string, CarDetailChargeStandardInfo>();
                    CarDetailChargeDao.InOutCarList = new Dictionary<string, CarDetailByPlate>();

                    MyDelegate.onCarDetailMsg += new MyDelegate.DCarDetailMsg(CarDetailMsg);

                    PlateInfoListByCarDeatil = new Dictionary<int, PlateInfo>();
                }

                // The first tab is selected, so the form always opens on it.
                skinTabControl1.SelectedIndex = 0;

                try
                {
                    // If any Start in this block throws, the starts after it are skipped, but the
                    // error is only logged. For example, a failure in CameraQuartz skips
                    // BackUpQuartz, TimeQuartz, MinutesQuart and initDingzhi, yet initDevice below
                    // still runs.
                    SoftDogQuartz.Start();
                    DefaultLEDQuartz.Start();
                    RefreshSitQuartz.Start();
                    CameraQuartz.Start();
                    backup.BackUpQuartz.start();
                    // TimeQuartz starts if any one of these flags is 1. The parkAddHour case needs
                    // both of its flags set.
                    if (ParkConfig.ParkServer_DingZhi_QinQingChe_Open == 1 ||
                        ParkConfig.ParkCamera_DownWhiteCar == 1 ||
                        ParkConfig.ParkNetPay_ETC3_Open == 1 ||
                        ParkConfig.Park_restart == 1 ||
                        (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && ParkConfig.ParkServer_DingZhi_parkAddHour_MonthEndTo0 == 1))
                    {
                        TimeQuartz.Start();
                    }
                    // MinutesQuart starts if any one of these four flags is 1.
                    if (ParkConfig.ParkTemp_blackByQuartz == 1 ||
                        ParkConfig.park_arrearsOpen == 1 ||
                        ParkConfig.Dingzhi04_JiDaOpen == 1 ||
                        ParkConfig.Dingzhi07_Open == 1)
                    {
                        MinutesQuart.Start();
                    }
                    initDingzhi();
                }
                catch (Exception ex2)
                {
                     Park_charge.logs.RunLog.Save("系统启动异常：" + ex2.Message);
                }
                // initDevice is outside the try, so an exception from it is not caught by this
                // method.
                initDevice();
            }
            else
            {
                // The same text is shown for every reason bFlag was cleared, including an expired
                // database stamp. After the key dialog closes, the method goes on to the last
                // line.
                System.Windows.Forms.MessageBox.Show("检测到无加密狗,请联系供应商", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Form_SoftDog frm = new Form_SoftDog();
                frm.ShowDialog();
                frm.Dispose();
            }
            // isInited is set on both paths, including when device startup was blocked.
            isInited = true;
        }
    }
}
