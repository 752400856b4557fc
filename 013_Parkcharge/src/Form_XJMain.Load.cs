/*
 * Runs the main window's startup. It records a login time from the database clock in Config.ini,
 * fills the header labels, and then checks a license in one of two ways: a USB key read through
 * EncryDogUtil, or an encrypted expiry time stored in Sys_Park_Common. When the check clears flag,
 * the method shows a warning and the Form_SoftDog dialog and starts nothing else. When flag stays
 * true, it resets the camera handle arrays, initialises each camera SDK, and wires the form's
 * delegates and the shared CameraCallbacks object to SDK callbacks. It then starts scheduled jobs,
 * every third-party platform whose ParkConfig Open switch is 1, the caches, the pay server and the
 * device servers. StartQuartz, InitCaches and StartDeviceServers are static, read only ParkConfig,
 * and call static services.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Park_cameraSDK;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.CaltaVik;
using Park_common.config;
using Park_common.entity.park;
using Park_common.unit;
using Park_manage_dao.control;
using Park_charge.Quartz;
using Park_charge.register;
using Park_charge.backup;
using Park_charge.logs;
using Park_charge.inout;
using Park_charge.otherPay.common;
using Park_charge.otherPay.定制项目;
using Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁;
using Park_charge.otherPay.定制项目.接口8_兰科卡口系统;
using Park_charge.otherPay.定制项目.接口9_吉林平台;
using Park_charge.otherPay.定制项目._2022.接口11_zalrevel;
using Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统;
using Park_charge.otherPay.定制项目._2022.接口18_全友家居接口;
using Park_charge.otherPay.定制项目._2022.接口23_新吴停车云平台;
using Park_charge.otherPay.定制项目._2022.接口24_北京通畅朝阳预约系统;
using Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台;
using Park_charge.otherPay.定制项目._2022.接口26_石家庄大车门禁;
using Park_charge.otherPay.定制项目._2022.接口28_涂鸦智慧社区对接;
using Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传;
using Park_charge.otherPay.定制项目._2022.接口31_南阳市台账上传;
using Park_charge.otherPay.定制项目._2022.接口32_源众对接平台;
using Park_charge.otherPay.定制项目._2022.接口35_天津环保对接;
using Park_charge.otherPay.定制项目._2022.接口36_青岛平台对接;
using Park_charge.otherPay.定制项目._2022.接口39_常州智慧停车平台;
using Park_charge.otherPay.定制项目._2022.接口41_智慧工地对接;
using Park_charge.otherPay.定制项目._2022.接口48_河北沧州平台上报;
using Park_charge.otherPay.定制项目._2023.接口43_铁运货场对接;
using Park_charge.otherPay.定制项目._2023.接口44_日照临港闸口对接;
using Park_charge.otherPay.定制项目._2023.接口45_车辆授权接口;
using Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报;
using Park_charge.otherPay.定制项目._2023.接口52_天沐沃科平台;
using Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口;
using Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车;
using Park_charge.otherPay.定制项目._2023.接口58_20230725局域网接口;
using Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口;
using Park_charge.otherPay.定制项目._2023.接口62_淮优出行智慧停车平台接入;
using Park_charge.otherPay.定制项目._2023.接口64_雄忻高铁四标三工区;
using Park_charge.otherPay.定制项目._2023.接口67_张家口机动车企业门禁;
using Park_charge.otherPay.定制项目._2023.接口70_广州增城智慧停车对接;
using Park_charge.otherEquipment.readCardByInOut;
using Park_charge.otherEquipment.remainSpaceLED;
using Park_charge.otherEquipment.cardetail;
using Park_charge.unit.AndroidLCD;
using Park_charge_dao.other;
using Park_charge_dao.plate;
using Park_charge_dao.plate.holiday;
using Park_common.logs;
using Park_middleWare;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        /// <summary>
        /// Load handler that runs the whole startup in a fixed order: login time and labels, then
        /// the license decision (flag and isDingZhiServer), then SDKs, delegates, platforms, caches
        /// and servers. Only the platform block, the cache/pay block and the card-server block are
        /// wrapped in try. An exception from the license check, the SDK setup or StartDeviceServers
        /// leaves Load before isInited is set.
        /// </summary>
        private void Form_XJMain_Load(object sender, EventArgs e)
        {

            // Takes the time from the database server with GetDate() rather than the local clock.
            // This text is stored as the login time only when the ini file has none yet.
            string time = Park_common.unit.DBHelper.ExecuteValue("select GetDate()");

            // Config.ini is read from the folder of the executable. When the file does not exist,
            // user.loginTime is not touched here and keeps whatever value it already had.
            Park_common.unit.IniFiles ini = new Park_common.unit.IniFiles(Application.StartupPath + "\\Config.ini");
            if (ini != null)
            {
                if (ini.ExistINIFile())
                {

                    // Once a loginTime is stored, this code reuses it on later starts instead of
                    // the fresh database time. The labels then show that stored time.
                    string loginDate = ini.IniReadValue("ParkConfig", "loginTime");

                    if (string.IsNullOrEmpty(loginDate))
                    {
                        ini.IniWriteValue("ParkConfig", "loginTime", time);
                        loginDate = time;
                    }

                    DateTime dtime;
                    // When the stored text does not parse, TryParse leaves dtime at
                    // DateTime.MinValue. The labels then show 0001-01-01 00:00:00, and the 30-day
                    // seed below starts from that value.
                    DateTime.TryParse(loginDate, out dtime);
                    user.loginTime = dtime;
                    
                }
            }

            label_userName2.Text = user.userName;
            label_nowTime.Text = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");
            label_version.Text = MyConst.version;

            // The label is cleared first. SQLType 1 shows host and database name joined by a
            // semicolon, SQLType 2 shows "SQLite", and any other value leaves the label empty.
            label_DataBase.Text = "";
            if (Park_common.unit.DBHelper.SQLType==1)
            {
                label_DataBase.Text += DatabaseConfig.DBHost + ";" + DatabaseConfig.DBName;
            }
            else if(Park_common.unit.DBHelper.SQLType == 2) {
                label_DataBase.Text += "SQLite";
            }

            label5.Width = 100;
            label12.Width = 100;
            label9.Width = 100;
            label15.Width = 100;
            label14.Width = 115;
            label8.Width = 115;

            // Truncation is based on the label's current width. For example, a width of 204 gives
            // 204 / 6.8 = 30. A 40-character text is then cut to its first 27 characters plus
            // "...", which makes 30 characters in total. A width below 7 gives len 0, and the text
            // is left whole.
            int width = label_DataBase.Width;
            int len = (int)(width / 6.8);
            if (len > 0 && label_DataBase.Text.Length > len)
            {
                label_DataBase.Text = label_DataBase.Text.Substring(0, len - 3) + "...";
            }



            // An empty or null parkText falls back to the built-in title. Any other value is shown
            // as it is.
            if (string.IsNullOrEmpty(ParkConfig.parkText))
            {
                label_parkText.Text = "高清车牌识别收费系统";
            }
            else
            {
                label_parkText.Text = ParkConfig.parkText;
            }

            label_loginTime2.Text = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");


            // flag starts true, and every check below can only clear it. A false flag sends the
            // method to the no-key branch at the end and skips all device and service startup.
            // retstr collects the text result of the key checks.
            ytsoftkey = new EncryDogUtil.SoftKeyPWD();
            bool flag = true;
            string retstr = "";

            ParkConfig.redFlag = 0;

            if (ParkConfig.redFlag == 0)
            {
                // softFlag 1 licenses by the stored expiry in row id 10000 rather than by a key.
                // An empty value is seeded with the login time plus 30 days, encrypted by
                // EncryptUtil. The value is then read back, so the decrypt step below always works
                // on the stored form.
                if (ParkConfig.softFlag == 1)
                {
                    createDBTime = Park_common.unit.DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");

                    if (string.IsNullOrEmpty(createDBTime))
                    {
                        DateTime dt = user.loginTime;
                        dt = dt.AddDays(30);
                        string createDBTimeStr = EncryptUtil.Encrypt(dt.ToString("yyyy-MM-dd HH:mm:ss"));
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_Common set cValue='" + createDBTimeStr + "' where id=10000");

                        createDBTime = Park_common.unit.DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
                    }

                    if (!string.IsNullOrEmpty(createDBTime))
                    {
                        // The stored value is decrypted before parsing. A parse failure is
                        // swallowed, and dt keeps the DateTime.Now taken just before; that moment
                        // is then compared with a fresh DateTime.Now.
                        createDBTime = EncryptUtil.Decrypt(createDBTime);

                        DateTime dt = DateTime.Now;

                        try
                        {
                            dt = DateTime.Parse(createDBTime);
                        }
                        catch (Exception ex) {
                        }
                        // An expiry earlier than now shows ParkConfig.OverTimeMessage and clears
                        // flag, so startup stops. A date that is not yet past only sets
                        // isDingZhiServer.
                        if (dt < DateTime.Now)
                        {
                            MessageBox.Show(ParkConfig.OverTimeMessage, "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                            flag = false;
                        }
                        else
                        {
                            isDingZhiServer = true;
                        }
                    }
                }
                else
                {
                    //蓝色加密锁
                    flag = true;
                    // This blue-key path needs FindPort to return 0, which is taken as a key being
                    // found, and blueFlag to be 1. flag stays true whatever happens, so this path
                    // never blocks startup. It only decides isDingZhiServer.
                    if (ytsoftkey.FindPort(0, ref KeyPath) == 0 && ParkConfig.blueFlag == 1)
                    {
                        string str = EncryDogUtil.EncryDog.YReadNumber(KeyPath, ytsoftkey);

                        try
                        {
                            // Any exception from the key check is replaced by a fixed message.
                            // Only a result containing "成功" sets isDingZhiServer.
                            retstr = EncryDogUtil.EncryDog.CheckVaildByDingZhi(str, KeyPath, ytsoftkey);
                        }
                        catch (Exception ex)
                        {
                            retstr = "检测非本软件的加密狗,本软件目前仅支持红色或蓝色加密狗";
                        }

                        if (retstr.Contains("成功"))
                        {
                            isDingZhiServer = true;
                        }
                    }
                    else
                    {
                        //非加密狗,或非蓝色加密狗

                        createDBTime = Park_common.unit.DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");

                        // With no key, or with blueFlag not 1, the same stored expiry as in the
                        // softFlag path is used, seeded the same way. An expired date here only
                        // leaves isDingZhiServer unset: no warning is shown and flag stays true.
                        if (string.IsNullOrEmpty(createDBTime))
                        {
                            DateTime dt = user.loginTime;
                            dt = dt.AddDays(30);
                            string createDBTimeStr = EncryptUtil.Encrypt(dt.ToString("yyyy-MM-dd HH:mm:ss"));
                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_Common set cValue='" + createDBTimeStr + "' where id=10000");

                            createDBTime = Park_common.unit.DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
                        }

                        if (!string.IsNullOrEmpty(createDBTime))
                        {
                            createDBTime = EncryptUtil.Decrypt(createDBTime);

                            DateTime dt = DateTime.Now;

                            try
                            {
                                dt = DateTime.Parse(createDBTime);
                            }
                            catch (Exception ex)
                            {
                            }
                            // An expiry equal to or after now counts as valid. Unlike the softFlag
                            // path, the opposite case does nothing.
                            if (dt >= DateTime.Now)
                            {
                                isDingZhiServer = true;
                            }
                        }
                    }
                }
            }
            else if (ParkConfig.redFlag == 1)
            {
                // Same stored-expiry check as the softFlag path above. An expired date shows
                // OverTimeMessage and stops startup.
                if (ParkConfig.softFlag == 1)
                {
                    createDBTime = Park_common.unit.DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");

                    if (string.IsNullOrEmpty(createDBTime))
                    {
                        DateTime dt = user.loginTime;
                        dt = dt.AddDays(30);
                        string createDBTimeStr = EncryptUtil.Encrypt(dt.ToString("yyyy-MM-dd HH:mm:ss"));
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_Common set cValue='" + createDBTimeStr + "' where id=10000");

                        createDBTime = Park_common.unit.DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
                    }

                    if (!string.IsNullOrEmpty(createDBTime))
                    {
                        createDBTime = EncryptUtil.Decrypt(createDBTime);

                        DateTime dt = DateTime.Now;

                        try
                        {
                            dt = DateTime.Parse(createDBTime);
                        }
                        catch (Exception ex)
                        {
                        }
                        if (dt < DateTime.Now)
                        {
                            MessageBox.Show(ParkConfig.OverTimeMessage, "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                            flag = false;
                        }
                        else
                        {
                            isDingZhiServer = true;
                        }
                    }
                }
                else
                {
                    //红色加密锁
                    if (ytsoftkey.FindPort(0, ref KeyPath) == 0)
                    {
                        // Red-key path: the number read from the key is checked with CheckVaild2
                        // first. Passing that check keeps flag true but does not set
                        // isDingZhiServer.
                        string str = EncryDogUtil.EncryDog.YReadNumber(KeyPath, ytsoftkey);

                        try
                        {
                            retstr = EncryDogUtil.EncryDog.CheckVaild2(str, KeyPath, ytsoftkey);
                        }
                        catch (Exception ex)
                        {
                            retstr = "检测非本软件的加密狗,本软件目前仅支持红色或蓝色加密狗";
                        }

                        // Only when CheckVaild2 fails is CheckVaildByDingZhi tried as a second
                        // check. If both fail, the last result text is shown with a request to
                        // contact the supplier, and flag is cleared. If the second check passes,
                        // isDingZhiServer is set.
                        if (!retstr.Contains("成功"))
                        {
                            try
                            {
                                retstr = EncryDogUtil.EncryDog.CheckVaildByDingZhi(str, KeyPath, ytsoftkey);
                            }
                            catch (Exception ex)
                            {
                                retstr = "检测非本软件的加密狗,本软件目前仅支持红色或蓝色加密狗";
                            }

                            if (!retstr.Contains("成功"))
                            {
                                MessageBox.Show(retstr + ",请联系供应商", "系统提示", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                                flag = false;
                            }
                            else
                            {
                                isDingZhiServer = true;
                            }
                        }
                    }
                    else
                    {
                        // No key found in this mode clears flag without a message of its own. The
                        // generic no-key warning at the end of Load covers it.
                        flag = false;
                    }
                }

            }

            // blueFlag 0 sets isDingZhiServer after all the checks above, whatever they decided.
            // In this method the DingZhiUtil.init path can therefore run only when blueFlag is
            // nonzero.
            if (ParkConfig.blueFlag == 0)
            {
                //不需要检测蓝色加密狗
                isDingZhiServer = true;
            }


            //接口51停车场信息
            if (ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1 && ParkConfig.ParkYunPayType_PAS==0)
            {
                // The park-name dialog appears only when a cloud pay type is set and no park name
                // is known yet. Cancelling leaves the three values as they were, and the dialog is
                // disposed on either result.
                if (ParkConfig.ParkYunPayType > 0 && string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                {
                    unit.Form_ParkName form2 = new unit.Form_ParkName();
                    DialogResult result = form2.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // All three inputs are trimmed. A field left blank is not written, so an
                        // existing row for it stays in the database.
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = form2.textBox1.Text.ToString().Trim();
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress = form2.textBox_address.Text.ToString().Trim();
                        ParkConfig.ParkServer_DingZhi_JieKou51_phone = form2.textBox_phone.Text.ToString().Trim();

                        if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                        {
                            // Each value is written by deleting its row and inserting it again.
                            // This keeps one row per id under cType 50000 for 50001, 50002 and
                            // 50003. Single quotes are doubled so that a name containing an
                            // apostrophe still forms a valid SQL literal.
                            Park_common.unit.DBHelper.ExecuteNonQuery(@"delete from Sys_Park_Common where cType=50000 and id =50001");
                            Park_common.unit.DBHelper.ExecuteNonQuery(@"insert into Sys_Park_Common(id,cType,cName,cValue) values(50001,50000,'parkName','" + ParkConfig.ParkServer_DingZhi_JieKou51_parkName.Replace("'", "''") + @"')");
                        }
                        if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress))
                        {
                            Park_common.unit.DBHelper.ExecuteNonQuery(@"delete from Sys_Park_Common where cType=50000 and id =50002");
                            Park_common.unit.DBHelper.ExecuteNonQuery(@"insert into Sys_Park_Common(id,cType,cName,cValue) values(50002,50000,'parkAddress','" + ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress.Replace("'", "''") + @"')");
                        }
                        if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_phone))
                        {
                            Park_common.unit.DBHelper.ExecuteNonQuery(@"delete from Sys_Park_Common where cType=50000 and id =50003");
                            Park_common.unit.DBHelper.ExecuteNonQuery(@"insert into Sys_Park_Common(id,cType,cName,cValue) values(50003,50000,'phone','" + ParkConfig.ParkServer_DingZhi_JieKou51_phone.Replace("'", "''") + @"')");
                        }
                    }
                    
                    form2.Dispose();
                }

                // When no address is known after the dialog step, one is derived from the two
                // leading characters that occur most often in Sys_Park_Plate plate numbers.
                // CityUtil.GetAreaCodeByNum maps them to a code, and a non-empty result replaces
                // row 50002.
                if(string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress))
                {
                    string plate2 = Park_common.unit.DBHelper.ExecuteValue(@"select TOP 1 SUBSTRING(plateNumber,1,2) from Sys_Park_Plate GROUP BY SUBSTRING(plateNumber,1,2) ORDER BY count(1) desc");

                    ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress = Park_charge.unit.city.CityUtil.GetAreaCodeByNum(plate2);
                    if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress))
                    {
                        Park_common.unit.DBHelper.ExecuteNonQuery(@"delete from Sys_Park_Common where cType=50000 and id=50002");
                        Park_common.unit.DBHelper.ExecuteNonQuery(@"insert into Sys_Park_Common(id,cType,cName,cValue) values(50002,50000,'parkAddress','" + ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress + @"')");
                    }
                }
            }

            if (flag)
            {
                // QuartzBase.init runs before StartQuartz, which starts the scheduled jobs later
                // in this method.
                QuartzBase.init();

                //判断是否有铅翼网络摄像头
                controlList = ControlDao.QueryAll();
                // If any controller has camera type 1 with zsc3 set to 3, the second GallaRo SDK
                // (QYNetSDK2) is used instead of the first. One match is enough, and only one of
                // the two SDKs is started.
                if (controlList != null)
                {
                    // controlList is kept in the form for later use. A null result leaves
                    // isQYNetSDK2 at its current value.
                    for (int i = 0; i < controlList.Count; i++)
                    {
                        if (controlList[i].cCameraType == 1 && controlList[i].zsc3 == 3)
                        {
                            isQYNetSDK2 = true;
                            break;
                        }
                    }
                }

                //初始化句柄
                VcHandles = new Int32[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                VcRealPlayHandles = new Int32[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                VcSerialHandles = new Int32[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                QYHandles = new Int32[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                HKHandles = new Int32[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                HKRealPlayHandles = new Int32[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                HKCHCAlarmChan_V41s = new Int32[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                HKCHClSerialHandles = new Int32[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                DHHandles = new IntPtr[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero };
                DHRealPlayHandles = new IntPtr[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero };
                DHanalyzerHandles = new IntPtr[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero };
                DHlTransComChannels = new IntPtr[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero };

                // The shared callback object is built from this form's handlers. It must exist
                // before the SDK delegates below, because many of them point at its methods.
                cameras = new CameraCallbacks(this, ReceivePlate, ICECapture, SaveImg, new DShowImg(ShowImg), new DReceiveSerialPort(ReceiveSerialPort), new VzClientSDKPlateInfo(onVzPlateInfo));

                #region 初始化SDK

                //华夏初始化
                ipcsdk.ICE_IPCSDK_Init();
                // Camera SDK logging is on only when ParkCamera_BLogOpen is exactly 1, and the log
                // files go to the Logs folder beside the executable.
                ipcsdk.ICE_IPCSDK_LogConfig(ParkConfig.ParkCamera_BLogOpen == 1 ? 1 : 0, Application.StartupPath + "\\Logs");

                //真视初始化
                VzClientSDK.VzLPRClient_Setup();
                //VzClientSDK_C3
                VzClientSDK_C3.VzLPRClient_Setup();

                


                //铅翼SDK初始化
                string initStr = Application.StartupPath + @"\SDK\QY2";
                // The SDK\QY2 folder under the startup path is added through AddEnvironmentPaths
                // before either Net_Init call.
                AddEnvironmentPaths(new string[] { initStr });
                int ret = -2;

                // Only one of the two SDKs is initialised. ret starts at -2 and is overwritten by
                // Net_Init, and its value is only written to the console.
                if (isQYNetSDK2)
                {
                    ret = QYNetSDK2.Net_Init();
                    Console.Write(ret);
                    // Callback delegates are kept in fields and created only when still null.
                    // Keeping them reachable stops the garbage collector from freeing a delegate
                    // that native code may still call. Only the image callback is registered here;
                    // the report, offline-pay and offline-image delegates are only created.
                    if (fGetImageCB22 == null)
                    {
                        fGetImageCB22 = new QYNetSDK2.FGetImageCB2(cameras.FGetImageCB22);
                        QYNetSDK2.Net_RegImageRecv2(fGetImageCB22);
                    }
                    if (fGetReportCBEx2 == null)
                        fGetReportCBEx2 = new QYNetSDK2.FGetReportCBEx(cameras.FGetReportCBEx2);
                    if (fGetOffLinePayRecordCB2 == null)
                        fGetOffLinePayRecordCB2 = new QYNetSDK2.FGetOffLinePayRecordCB(cameras.FGetOffLinePayRecordCB2);
                    if (fGetOffLineImageCBEx2 == null)
                        fGetOffLineImageCBEx2 = new QYNetSDK2.FGetOffLineImageCBEx(cameras.FGetOffLineImageCBEx2);
                }
                else
                {
                    ret = QYNetSDK.Net_Init();
                    Console.Write(ret);
                    if (fGetImageCB2 == null)
                    {
                        fGetImageCB2 = new QYNetSDK.FGetImageCB2(cameras.FGetImageCB2);
                        QYNetSDK.Net_RegImageRecv2(fGetImageCB2);
                    }
                    if (fGetReportCBEx == null)
                        fGetReportCBEx = new QYNetSDK.FGetReportCBEx(cameras.FGetReportCBEx);
                    if (fGetOffLinePayRecordCB == null)
                        fGetOffLinePayRecordCB = new QYNetSDK.FGetOffLinePayRecordCB(cameras.FGetOffLinePayRecordCB);
                    if (fGetOffLineImageCBEx == null)
                        fGetOffLineImageCBEx = new QYNetSDK.FGetOffLineImageCBEx(cameras.FGetOffLineImageCBEx);
                }

                


                

                //大华初始化
                Park_cameraSDK.DaHua.NETClient.Init();
                // Each of the two NETClient classes is initialised first and then switched to
                // automatic reconnect.
                Park_cameraSDK.DaHua.NETClient.SetAutoReconnect();

                Park_cameraSDK.DaHua.OEM.NETClient.Init();
                Park_cameraSDK.DaHua.OEM.NETClient.SetAutoReconnect();

                

                //海康初始化
                CHCNetSDK.NET_DVR_Init();
                // The V31 message callback is created once and registered with IntPtr.Zero as user
                // data. The serial-data delegate is only created here.
                if (hk_falarmData_V31 == null)
                {
                    hk_falarmData_V31 = new CHCNetSDK.MSGCallBack_V31(MsgCallback_V31);
                }
                CHCNetSDK.NET_DVR_SetDVRMessageCallBack_V31(hk_falarmData_V31, IntPtr.Zero);

                if (fSerialDataCallBack == null)
                {
                    fSerialDataCallBack = new CHCNetSDK.SERIALDATACALLBACK(MsgCallback_SerialStart);
                }

                CHCNetSDK.NET_DVR_SetConnectTime(2000, 1);

                CHCNetSDK.NET_DVR_SetReconnect(5000, 1);
                #endregion

                //加载树
                Thread1 = new Thread(ThreadInitTree);
                Thread1.IsBackground = true;
                Thread1.Start();

                smartThread.Cancel(true);
                smartThread.Concurrency = 16;

                StartListen();

                // These handlers are added with += only. If this code runs again on the same form,
                // each handler is subscribed one more time.
                onConnectionCamera += new DConnectionCamera(Connection);
                onInOutParkUI += new DInOutParkUI(InOutParkUI);
                onInOutParkUI_Public += new DInOutParkUI_Public(InOutParkUI_Public);
                onShowImg += new DShowImg(ShowImg);
                onICECapture += new DICECapture(ICECapture);

                #region 华夏相机委托
                // The ICE SDK delegates are stored in fields and all point at methods of the
                // shared callback object.
                onPlate = new ipcsdk.ICE_IPCSDK_OnPlate(cameras.SDK_OnPlate);
                onSerialPort = new ipcsdk.ICE_IPCSDK_OnSerialPort(cameras.SDK_OnSerialPort);
                onPastPlate = new ipcsdk.ICE_IPCSDK_OnPastPlate(cameras.SDK_OnPastPlate);
                onIOEvent = new ipcsdk.ICE_IPCSDK_OnIOEvent(cameras.SDK_OnIOEvent);
                #endregion

                #region 铅翼相机委托

                qyUpdatePlateInfo = cameras.qyUpdatePlateInfo;
                qyUpdatePlateInfo2 = cameras.qyUpdatePlateInfo2;
                onrefreshImgAndVNumber += new DrefreshImgAndVNumber(refreshImgAndVNumber);
                onReceiveSerialPort += new DReceiveSerialPort(ReceiveSerialPort);
                onOpenInParkForm += new DOpenInParkForm(OpenInParkForm);
                onOpenOutParkForm += new DOpenOutParkForm(OpenOutParkForm);
                onOpenOutParkForm2 += new DOpenOutParkForm2(OpenOutParkForm2);
                onOpenOutParkByPay += new DOpenOutParkByPay(OpenOutParkByPay);
                onReceivePlate += new DReceivePlate(ReceivePlate);
                onFormReceiveInOrOutPark = new DFormReceiveInOrOutPark(FormReceiveInOrOutPark);
                #endregion

                #region 真视相机委托
                // Both Vz clients share OnserialRECV and OnIOStateRECV. Plate results differ: the
                // first goes to cameras.OnPlateResult, and the C3 client goes to this form's
                // OnPlateResult_C3.
                m_PlateResultCB += cameras.OnPlateResult;
                serial_recv_ += OnserialRECV;
                io_revc += OnIOStateRECV;
                onVzClientSDKPlateInfo += new VzClientSDKPlateInfo(onVzPlateInfo);


                m_PlateResultCB_C3 += OnPlateResult_C3;
                serial_recv__C3 += OnserialRECV;
                io_revc_C3 += OnIOStateRECV;
                onVzClientSDKPlateInfo_C3 += new VzClientSDKPlateInfo_C3(onVzPlateInfo_C3);
                #endregion

                onReconnectionCamera += new DReconnectionCamera(ReconnectionCamera);

                onRefreshSit += new DRefreshSit(RefreshSit);
                onRefreshSitInvoke += new DRefreshSitInvoke(RefreshSitInvoke);

                onFormSetAppState += new DFormSetAppState(SetAppStateForm);
                onSetAppState += new DSetAppState(SetAppState);
                onInitUser += new DInitUser(InitUser);

                // Removing a handler before adding it keeps exactly one SendAuthCode subscription,
                // even if this code runs more than once. C# delegate removal matches on the same
                // target and method. The same pattern guards ReceiveInPayCharge and the four DaHua
                // callbacks below.
                MsgCodeEvent -= new MsgCodeEventHandler(SendAuthCode);
                MsgCodeEvent += new MsgCodeEventHandler(SendAuthCode);

                onReceiveInPayCharge -= new DReceiveInPayCharge(ReceiveInPayCharge);
                onReceiveInPayCharge += new DReceiveInPayCharge(ReceiveInPayCharge);

                //AutoInOutPark
                onAutoInOutPark += new DAutoInOutPark(AutoInOutPark);


                analyzerDataCallBack -= new Park_cameraSDK.DaHua.fAnalyzerDataCallBack(cameras.DHAnalyzerDataCallBack);
                transComCallBack -= new Park_cameraSDK.DaHua.fTransComCallBack(cameras.DHfTransComCallBack);
                analyzerDataCallBack += new Park_cameraSDK.DaHua.fAnalyzerDataCallBack(cameras.DHAnalyzerDataCallBack);
                transComCallBack += new Park_cameraSDK.DaHua.fTransComCallBack(cameras.DHfTransComCallBack);

                // In the OEM pair, the analyzer callback is this form's own
                // DHAnalyzerDataCallBack2, while the transparent-COM callback stays on the shared
                // callback object.
                analyzerDataCallBack2 -= new Park_cameraSDK.DaHua.OEM.fAnalyzerDataCallBack(DHAnalyzerDataCallBack2);
                transComCallBack2 -= new Park_cameraSDK.DaHua.OEM.fTransComCallBack(cameras.DHfTransComCallBack2);
                analyzerDataCallBack2 += new Park_cameraSDK.DaHua.OEM.fAnalyzerDataCallBack(DHAnalyzerDataCallBack2);
                transComCallBack2 += new Park_cameraSDK.DaHua.OEM.fTransComCallBack(cameras.DHfTransComCallBack2);

                

                onCameraEncryption += new DCameraEncryption(CameraEncryption);

                //监听员工码号弹出二维码验证结果
                if ( ParkConfig.ParkCamera_healthCode_Open == 1)
                {
                    MyDelegate.onReceivehealthCodeMsg += new MyDelegate.DreceivehealthCodeMsg(receivehealthCodeMsg);
                }

                //详情显示
                if (ParkConfig.ParkCamera_BigCar_Open == 1)
                {
                    // Both detail dictionaries are created before the handler is subscribed. This
                    // also happens before StartDeviceServers calls CarDetailChargeDao.Init for the
                    // same feature.
                    CarDetailChargeDao.ReadCardDetailList = new Dictionary<string, CarDetailChargeStandardInfo>();
                    CarDetailChargeDao.InOutCarList = new Dictionary<string, CarDetailByPlate>();
                    MyDelegate.onCarDetailMsg += new MyDelegate.DCarDetailMsg(CarDetailMsg);
                }


                // Scheduled jobs and third-party platforms are all started in one try. An
                // exception from one start skips every start after it, and it is logged.
                try
                {
                    StartQuartz();

                    // In this method isDingZhiServer decides only which log line is written and
                    // whether DingZhiUtil.init runs. The platform blocks below are controlled only
                    // by their own Open switches.
                    if (!isDingZhiServer)
                    {
                        RunLog.Save("检测不到定制服务专用加密狗，关闭上传服务");
                        DingZhiUtil.init();
                    }
                    else
                    {
                        RunLog.Save("检测到定制服务专用加密狗，可以开启上传服务");
                    }

                    // Each platform starts only when its switch is exactly 1. The blocks run in
                    // the order written, so an exception stops every block that follows it.
                    if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
                    {
                        DingZhi_JieKou1_HeartBeat.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1)
                    {
                        DingZhi_JieKou5_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou7_Open == 1)
                    {
                        DingZhi_JieKou7_Upload.Init();
                        DingZhi_JieKou7_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou8_Open == 1)
                    {
                        DingZhi_JieKou8_Upload.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                    {
                        DingZhi_JieKou9_Upload.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou11_Open == 1)
                    {
                        DingZhi_JieKou11_Upload.login();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1)
                    {
                        DingZhi_JieKou12_Upload.login();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou16_Open == 1)
                    {
                        DingZhi_JieKou16_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
                    {
                        // This platform also sets the global MyConst.isSimpleDataBase to 1 before
                        // its upload starts. This method never sets it back.
                        MyConst.isSimpleDataBase = 1;
                        DingZhi_JieKou18_Upload.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou23_Open == 1)
                    {
                        DingZhi_JieKou23_Upload.init();
                        DingZhi_JieKou23_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou24_Open == 1)
                    {
                        // Several platforms request a token, log in or upload their channel list
                        // first, and only then start their scheduled job. Platforms 36 and 39
                        // start the job first and send a heartbeat afterwards.
                        DingZhi_JieKou24_Upload.GetApiToken();
                        DingZhi_JieKou24_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1)
                    {
                        DingZhi_JieKou25_Upload.UploadChannel();
                        DingZhi_JieKou25_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou26_Open == 1)
                    {
                        DingZhi_JieKou26_Upload.init();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou28_Open == 1)
                    {
                        DingZhi_JieKou28_Down.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou30_Open == 1)
                    {
                        DingZhi_JieKou30_Upload.GetApiToken(0);
                        DingZhi_JieKou30_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou31_Open == 1)
                    {
                        DingZhi_JieKou31_Upload.GetApiToken();
                        DingZhi_JieKou31_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou32_Open == 1)
                    {
                        DingZhi_JieKou32_Upload.verifyServer();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou35_Open == 1)
                    {
                        DingZhi_JieKou35_Upload.GetApiToken();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou36_Open == 1)
                    {
                        DingZhi_JieKou36_Quartz.Start();
                        DingZhi_JieKou36_Upload.UploadHeartbeat();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou39_Open == 1)
                    {
                        DingZhi_JieKou39_Quartz.Start();
                        DingZhi_JieKou39_Upload.UploadHeart();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou41_Open == 1)
                    {
                        DingZhi_JieKou41_Upload.getAuthenticate();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou43_Open == 1)
                    {
                        DingZhi_JieKou43_Down.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou44_Open == 1)
                    {
                        DingZhi_JieKou44_Down.Init();
                        ushort port44;
                        // The port is parsed into a ushort with TryParse. A non-numeric value, or
                        // one outside 0 to 65535 such as 70000, gives port 0, which is then passed
                        // to Connection.
                        ushort.TryParse(ParkConfig.ParkServer_DingZhi_JieKou44_Port2.ToString(), out port44);
                        DingZhi_JieKou44_Down.Connection(ParkConfig.ParkServer_DingZhi_JieKou44_IPAddress2, port44);
                        DingZhi_JieKou44_Upload.Init();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou45_Open == 1)
                    {
                        DingZhi_JieKou45_Down.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou47_Open == 1)
                    {
                        // Platforms 47, 59, 71 and 75 are called through fully qualified names,
                        // because their namespaces are not in the using list.
                        otherPay.定制项目._2023.接口47_上报第三方数据协议6._0.DingZhi_JieKou47_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou48_Open == 1)
                    {
                        DingZhi_JieKou48_Upload.UploadChannel();
                        DingZhi_JieKou48_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou49_Open == 1)
                    {
                        // Platform 49 only makes the title label visible. It also stops the
                        // backup-status text below from overwriting that label.
                        labelTitle.Visible = true;
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou50_Open == 1)
                    {
                        DingZhi_JieKou50_Upload.login();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1)
                    {
                        DingZhi_JieKou52_Upload.heart();
                        DingZhi_JieKou52_Quartz.Start();
                        // The TCP link is set up only when a server IP is configured. The
                        // heartbeat and the scheduled job start either way.
                        if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou52_serverIP))
                        {
                            DingZhi_JieKou52_TCP.Init();
                            DingZhi_JieKou52_TCP.Connection();
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou54_Open == 1)
                    {
                        DingZhi_JieKou54_Down.Start();
                        DingZhi_JieKou54_Upload.heart();
                        DingZhi_JieKou54_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1)
                    {
                        DingZhi_JieKou55_Upload.login();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou58_Open == 1)
                    {
                        DingZhi_JieKou58_Down.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou59_Open == 1)
                    {
                        otherPay.定制项目._2023.接口59_黄石停车综合管理云平台.DingZhi_JieKou59_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1)
                    {
                        DingZhi_JieKou60_Upload.Init();
                        // ushort.Parse throws on a port that is not a number or is out of range.
                        // That jumps to the catch and skips DingZhi_JieKou60_Down.Start and every
                        // platform block after it.
                        DingZhi_JieKou60_Upload.Connection(ParkConfig.ParkServer_DingZhi_JieKou60_ServerIP, ushort.Parse(ParkConfig.ParkServer_DingZhi_JieKou60_ServerPort.ToString()), false);
                        DingZhi_JieKou60_Down.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou62_Open == 1)
                    {
                        DingZhi_JieKou62_Upload.heart();
                        otherPay.定制项目._2023.接口62_淮优出行智慧停车平台接入.DingZhi_JieKou62_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou64_Open == 1)
                    {
                        DingZhi_JieKou64_Upload.UploadGate();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou67_Open == 1)
                    {
                        DingZhi_JieKou67_Upload.init();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou70_Open == 1)
                    {
                        DingZhi_JieKou70_Upload.GetApiToken();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou71_Open == 1)
                    {
                        otherPay.定制项目._2023.接口71_山西华伦机电台账.DingZhi_JieKou71_Quartz.Start();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou75_Open == 1)
                    {
                        otherPay.定制项目._2023.接口75_烟台运宇超低平台门禁系统.DingZhi_JieKou75_Quartz.Start();
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, and startup goes on with the cache
                    // block.
                    RunLog.Save("异常：" + ex.Message);
                }

                try
                {
                    // The caches load before the pay server starts. An exception in InitCaches
                    // skips StartPayServer, and the error is only logged.
                    InitCaches();

                    StartPayServer();
                }
                catch(Exception ex)
                {
                    RunLog.Save("异常："+ex.Message);
                }


                #region 控件操作服务
                //控件操作
                if (ParkConfig.ParkPlate_ControlCard_Open == 1)
                {
                    try
                    {
                        int port;
                        // An invalid port leaves 0. Any failure while starting the card server is
                        // logged, so a card-reader fault never blocks startup.
                        int.TryParse(ParkConfig.ParkPlate_ControlCard_ReceiveServerPort, out port);
                        // The stop flag is cleared before the watch server starts with the
                        // configured IP and the parsed port.
                        ReadCardServer.bStopWatchServer = false;
                        ReadCardServer.WatchingServerRuning(ParkConfig.ParkPlate_ControlCard_ReceiveServerIP, port);

                        // The read-card dictionary and the ReadCard subscription are set up after
                        // the server starts. cardOrPlateList is created only when ControlCardCheck
                        // is 2.
                        ReadCardList = new Dictionary<int, CardOrPlate>();
                        ReadCardServer.onReadCard += new ReadCardServer.DReadCard(ReadCard);
                        if (ParkConfig.ParkPlate_ControlCardCheck == 2)
                        {
                            cardOrPlateList = new Dictionary<int, CardOrPlate>();
                        }
                    }
                    catch (Exception ex)
                    {
                        RunLog.Save("异常：" + ex.Message);
                    }
                }
                #endregion

                #region 员工码号服务
                //员工码号服务
                if (ParkConfig.ParkCamera_healthCode_Open == 1)
                {
                    // Both health-code dictionaries are created only when the feature is on, so
                    // they are non-null only in that case.
                    ReadCodeList = new Dictionary<int, healthCodeOrPlate>();
                    healthCodeOrPlateList = new Dictionary<int, healthCodeOrPlate>();
                }
                #endregion


                // StartDeviceServers is outside any try, so an exception there leaves Load before
                // isInited is set.
                StartDeviceServers();


            


                if (ParkConfig.ParkServer_DingZhi_JieKou49_Open != 1)
                {
                    // The backup label is green with the enabled text only when BackUpState is
                    // exactly "1". Any other value, null included, shows the red text.
                    labelTitle.Text = "1".Equals(ParkConfig.BackUpState) ? "已开启自动备份数据库" : "未开启数据库备份";
                    labelTitle.ForeColor = "1".Equals(ParkConfig.BackUpState) ? Color.Green : Color.Red;
                }
            }
            else
            {
                // The no-key path warns, shows Form_SoftDog modally and disposes it. Load then
                // carries on and sets isInited, but no camera, platform or server has been
                // started.
                MessageBox.Show("检测到无加密狗,请联系供应商", "系统提示", MessageBoxButtons.OK,
                MessageBoxIcon.Warning);

                Form_SoftDog form2 = new Form_SoftDog();
                form2.ShowDialog();
                form2.Dispose();
            }


            // Set on both the licensed and the unlicensed path, once all earlier steps have
            // finished without an uncaught exception.
            isInited = true;

        }



        /// <summary>
        /// 加载时启动的定时任务（磅房界面的加载也用）
        /// </summary>
        internal static void StartQuartz()
        {
            // These five jobs always start. The jobs below start only under their switches.
            SoftDogQuartz.Start();
            DefaultLEDQuartz.Start();
            RefreshSitQuartz.Start();
            CameraQuartz.Start();
            BackUpQuartz.start();

            // TimeQuartz starts when any one of the listed switches is 1. The add-hour condition
            // counts only when both of its flags are 1.
            if (ParkConfig.ParkServer_DingZhi_QinQingChe_Open == 1 || ParkConfig.ParkCamera_DownWhiteCar == 1 || ParkConfig.ParkNetPay_ETC3_Open == 1 || ParkConfig.Park_restart == 1
                || (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && ParkConfig.ParkServer_DingZhi_parkAddHour_MonthEndTo0 == 1))
            {
                TimeQuartz.Start();
            }

            if (ParkConfig.ParkTemp_blackByQuartz == 1)
            {
                // MinutesQuart is started only when ParkTemp_blackByQuartz is 1.
                MinutesQuart.Start();
            }
        }

        /// <summary>
        /// 车场区域、部门、授权组、节假日等缓存（磅房界面的加载也用）
        /// </summary>
        internal static void InitCaches()
        {
            // The area list and the department list load only under their settings, and
            // GetQrCodeState is set to 1 only when auto-get is on. The last six loaders run on
            // every call, in the order written.
            if (ParkConfig.ParkTemp_ChargeByAreas == 1)
            {
                ParkPlateDao.InitAreasList();
            }
            if (ParkConfig.DeptSpaceFull_InLimit > 0)
            {
                ParkPlateDao.initDepart();
            }
            if (ParkConfig.P_AutoGetQrCode == 1)
            {
                ParkConfig.GetQrCodeState = 1;
            }
            ParkPlateDao.InitAuthGroupList();
            SysParkPlateDao.InitAuthSpaceCount();
            ParkPlateDao.InitAuthTime();
            ParkPlateDao.InitPlateChar();
            ParkPlateDao.initInParkRecordsByAreaId();
            HolidayDao.init();
        }

        /// <summary>
        /// 剩余车位LED、云屏幕UDP、大车详情、安卓屏服务（磅房界面的加载也用）
        /// </summary>
        internal static void StartDeviceServers()
        {
            //剩余车位LED
            if (ParkConfig.ParkPlate_RemainSpaceLED_Open == 1)
            {
                // The remaining-space LED server starts only when its switch is 1. PanelUdpServer
                // starts on every call.
                LEDServer.Start();
            }

            //云屏幕UDP
            PanelUdpServer.Start();

            //详情显示
            if (ParkConfig.ParkCamera_BigCar_Open == 1)
            {
                // The detail server starts before CarDetailChargeDao.Init, and both run only when
                // the big-car feature is on.
                CarDetailServer.Start();
                CarDetailChargeDao.Init();
            }

            if (ParkConfig.ParkLCD_android2_Open == 1)
            {
                // The helper executable beside the program is started with no shell and no window.
                // A failure to start it is logged, and HttpServerUtil and AndroidLCDUtil2 still
                // start.
                Process p = new Process();
                try
                {
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.FileName = Application.StartupPath + @"\中间件服务.exe";
                    p.StartInfo.CreateNoWindow = true;
                    p.Start();
                }
                catch (Exception ex)
                {
                    Log.Error("调用数据库管理.exe异常：" + ex.Message);
                }
                HttpServerUtil.Start();

                AndroidLCDUtil2.Init();
            }
        }
    }
}
