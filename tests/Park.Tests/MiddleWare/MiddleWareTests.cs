/*
 * Drives the middleware's forms, upload passes, TCP client and Quartz jobs through reflection and
 * live WinForms controls, with a timer closing message boxes so that button clicks return. The
 * database tests point the shared static SQLiteHelper.DataSource and DBHelper.SQLType at a new
 * database and put the old values back in finally, because other tests read the same statics. The
 * network tests listen on a free loopback port, answer as the platform would, and then assert on
 * what was sent or written. The main-window tests point Form_Main.ini at a temporary ini file and
 * hide the form afterwards instead of closing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Park.Tests.ChargeDingZhi;
using Park.Tests.Database;
using Park_common.unit;
using Park_middleWare;
using Park_middleWare.config;
using Quartz;
using Xunit;

namespace Park.Tests.MiddleWare
{
    public class MiddleWareTests
    {
        /// <summary>
        /// Private fields are included so Get can reach the designer's controls; Static is included
        /// so the same flags also find static members.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Looks the field up on the runtime type. An unknown name gives a null FieldInfo and so a
        /// NullReferenceException, and a wrong T gives an InvalidCastException.
        /// </summary>
        private static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        /// <summary>
        /// Closes the message boxes that the forms show, so that a click returns, and keeps their captions.
        /// </summary>
        private static Timer CloseMessageBoxes(List<string> captions = null)
        {
            // A WinForms Timer ticks on the UI thread's message loop, so it still fires while a
            // modal box pumps messages; every 200 ms it closes any open form whose type is named
            // MessageBoxForm.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a copy first, because closing a form removes it from
                // Application.OpenForms, and that collection would otherwise change while it is
                // being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // With no list passed, the boxes are still closed but their captions are not
                    // kept.
                    captions?.Add(f.Text);
                    f.Close();
                }
            };
            timer.Start();
            // The caller owns the timer; the using blocks dispose it, which stops the ticks.
            return timer;
        }

        [Fact]
        public void PlateNotUploadedToIsSavedAndReadBackByTheUploads()
        {
            // The random name gives each run its own SQLite file.
            string db = Path.Combine(Path.GetTempPath(), "middleware_" + Path.GetRandomFileName() + ".db");
            string oldSource = SQLiteHelper.DataSource;
            int oldType = DBHelper.SQLType;
            SQLiteHelper.DataSource = db;
            // Type 2 sends DBHelper's queries to the SQLite file set just above, and the
            // DBHelper.ExecuteValue read below relies on that.
            DBHelper.SQLType = 2;
            // The table is made by hand, with only the columns the form writes and the loader
            // reads.
            SQLiteHelper.ExecuteNonQuery("create table Sys_Park_ThirdUpByPlate(id integer primary key autoincrement, plateNumber varchar(20), third_upload varchar(50))");
            try
            {
                using (Timer timer = CloseMessageBoxes())
                using (Form_Set_2Add add = new Form_Set_2Add(0, "", ""))
                {
                    add.Show();
                    Get<TextBox>(add, "txt_Plate").Text = "鲁A12345";
                    // checkBox4 is ticked before checkBox2, yet the assert below expects "2,4", so
                    // the stored order does not follow the order of ticking.
                    Get<CheckBox>(add, "checkBox4").Checked = true;
                    Get<CheckBox>(add, "checkBox2").Checked = true;
                    Get<Button>(add, "btn_save").PerformClick();
                    Assert.Equal(DialogResult.OK, add.DialogResult);
                }
                // third_upload holds the ticked platform numbers joined by commas.
                Assert.Equal("2,4", DBHelper.ExecuteValue("select third_upload from Sys_Park_ThirdUpByPlate where plateNumber='鲁A12345'"));

                // Each stored list expands into one key per platform, "plate_number": "2,4" gives
                // 鲁A12345_2 and 鲁A12345_4, and no key for 5.
                middleConfig.InItThirdByPlateList();
                Assert.True(middleConfig.ThirdByPlateList.ContainsKey("鲁A12345_2"));
                Assert.True(middleConfig.ThirdByPlateList.ContainsKey("鲁A12345_4"));
                Assert.False(middleConfig.ThirdByPlateList.ContainsKey("鲁A12345_5"));

                // Mode 1 with a plate and its stored list opens the form for editing, and the list
                // ticks the matching boxes on show.
                using (Form_Set_2Add edit = new Form_Set_2Add(1, "鲁A12345", "2,4"))
                {
                    edit.Show();
                    Assert.True(Get<CheckBox>(edit, "checkBox2").Checked);
                    Assert.True(Get<CheckBox>(edit, "checkBox4").Checked);
                    Assert.False(Get<CheckBox>(edit, "checkBox5").Checked);
                }
            }
            finally
            {
                // The shared statics are put back even when an assert fails.
                SQLiteHelper.DataSource = oldSource;
                DBHelper.SQLType = oldType;
            }
        }

        /// <summary>
        /// Platform 8 adds a monthly vehicle (6.6 service.parking.vip.create): the plate keeps the id of its
        /// authorisation type's standard (月租, id 1, 0 元), not its price.
        /// </summary>
        [Fact]
        public void VehicleAddedByPlatform8KeepsItsStandardsId()
        {
            string oldSource = SQLiteHelper.DataSource;
            int oldType = DBHelper.SQLType;
            // Builds a new schema database; this is why the previous source and type are saved
            // just above and restored in finally.
            SchemaDatabase.Create();
            try
            {
                // The type is looked up by name and ReceiveAll2 is called statically with one
                // complete JSON message, the same path a received platform-8 message takes.
                typeof(Form_Main).Assembly.GetType("Park_middleWare.other._8.Down_8").GetMethod("ReceiveAll2").Invoke(null, new object[] {
                    "{\"service\":\"service.parking.vip.create\",\"plate\":\"鲁B66666\",\"realname\":\"张三\",\"mobile\":\"13800000000\",\"charge_type\":\"1\",\"start_time\":\"2024-01-01 00:00:00\",\"end_time\":\"2024-12-31 23:59:59\"}" });
                Assert.Equal("1", DBHelper.ExecuteValue("select plateStandard from Sys_Park_Plate where plateNumber='鲁B66666'"));
            }
            finally
            {
                SQLiteHelper.DataSource = oldSource;
                DBHelper.SQLType = oldType;
            }
        }

        /// <summary>
        /// Platform 8's TCP client: the server's vip.create message comes in two reads cut inside 张; the vehicle is
        /// added once the message is whole, with its owner's name.
        /// </summary>
        [Fact]
        public void VehicleAddedByPlatform8OverTcpKeepsANameCutBetweenReads()
        {
            string oldSource = SQLiteHelper.DataSource;
            int oldType = DBHelper.SQLType;
            SchemaDatabase.Create();
            // The scheduler is initialised before the client connects and is stopped again by
            // StopAll in finally.
            Type quartzBase = typeof(QuartzBase);
            quartzBase.GetMethod("init").Invoke(null, null);
            // Port 0 lets the system choose a free port; it is read back from LocalEndpoint and
            // passed to the client.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Type client = typeof(Form_Main).Assembly.GetType("Park_middleWare.other._8.SocketClient_8");
            try
            {
                // The port parameter is a ushort and Invoke does not narrow an int, so the cast is
                // needed.
                client.GetMethod("Connection").Invoke(null, new object[] { "127.0.0.1", (ushort)((IPEndPoint)server.LocalEndpoint).Port });
                using (Socket socket = server.AcceptSocket())
                {
                    byte[] message = Encoding.UTF8.GetBytes("{\"service\":\"service.parking.vip.create\",\"plate\":\"鲁B77777\",\"realname\":\"张三\",\"mobile\":\"13800000077\",\"charge_type\":\"1\",\"start_time\":\"2024-01-01 00:00:00\",\"end_time\":\"2024-12-31 23:59:59\"}");
                    // Cut is the byte count up to the quote that opens the name, plus 1. The first
                    // send therefore ends after one of the three UTF-8 bytes of 张, and the second
                    // send starts with the other two, so decoding each read on its own would break
                    // the name.
                    int cut = Encoding.UTF8.GetByteCount("{\"service\":\"service.parking.vip.create\",\"plate\":\"鲁B77777\",\"realname\":\"") + 1;
                    // after the client's connect handler, which waits half a second before it reads
                    System.Threading.Thread.Sleep(1500);
                    socket.Send(message, 0, cut, SocketFlags.None);
                    // The pause keeps the two parts in separate reads on the client.
                    System.Threading.Thread.Sleep(500);
                    socket.Send(message, cut, message.Length - cut, SocketFlags.None);
                    // Polls up to 50 × 200 ms, about 10 s; an empty string from ExecuteValue means
                    // the person row is not there yet.
                    for (int i = 0; i < 50 && DBHelper.ExecuteValue("select pName from Sys_Park_Person where pPhone='13800000077'") == ""; i++)
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                }
                // Getting back the whole name shows the client joined the bytes before it decoded
                // them.
                Assert.Equal("张三", DBHelper.ExecuteValue("select pName from Sys_Park_Person where pPhone='13800000077'"));
            }
            finally
            {
                // The client is disconnected before the server stops, and the scheduler is stopped
                // last.
                client.GetMethod("UnConnection").Invoke(null, null);
                server.Stop();
                quartzBase.GetMethod("StopAll").Invoke(null, null);
                SQLiteHelper.DataSource = oldSource;
                DBHelper.SQLType = oldType;
            }
        }

        /// <summary>
        /// Platform 5's park upload (Form_Info5): the count typed beside 可预订总车位数 goes out as totalBooklotNum,
        /// the one beside 可预订剩余车位数 as leftBookParklotNum.
        /// </summary>
        [Fact]
        public void Platform5ParkUploadSendsEachBookingCountUnderItsLabel()
        {
            // The probe only finds a free port: HttpListener needs a concrete port in its prefix,
            // so the probe is stopped to free the port for it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener platform = new HttpListener();
            platform.Prefixes.Add(url + "/");
            platform.Start();
            string body = null;
            // Serves exactly one request: it keeps the request body and answers with a success
            // JSON.
            Task serve = Task.Run(() =>
            {
                HttpListenerContext context = platform.GetContext();
                body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes("{\"result\":\"success\"}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            });
            // The platform-5 upload reads its address and codes from these statics.
            middleConfig.SysUpload5_Url = url;
            middleConfig.SysUpload5_terminCode = "T1";
            middleConfig.SysUpload5_parkCode = "P1";
            try
            {
                using (Timer timer = CloseMessageBoxes())
                using (Form_Info5 form = new Form_Info5())
                {
                    form.Show();
                    foreach (var count in new[] { new { Label = "可预订总车位数", Value = 30 }, new { Label = "可预订剩余车位数", Value = 12 } })
                    {
                        // Finds the label by its text among label2's siblings; Single needs
                        // exactly one label with that text.
                        Label label = Get<Label>(form, "label2").Parent.Controls.OfType<Label>().Single(l => l.Text == count.Label);
                        // "Beside" means within 10 px of the label's Top and to its right, nearest
                        // first. For example, with the label at Left 20 and Top 50, a box at Left
                        // 120 and Top 48 is chosen, and one at Top 80 is not.
                        label.Parent.Controls.OfType<NumericUpDown>().Where(n => Math.Abs(n.Top - label.Top) < 10 && n.Left > label.Left)
                            .OrderBy(n => n.Left).First().Value = count.Value;
                    }
                    Get<Button>(form, "btn_save").PerformClick();
                }
                // Waits up to 20 s for the single request, after which body holds what was posted.
                Assert.True(serve.Wait(20000));
                // The counts must appear as JSON numbers without quotes.
                Assert.Contains("\"totalBooklotNum\":30", body);
                Assert.Contains("\"leftBookParklotNum\":12", body);
            }
            finally
            {
                platform.Close();
            }
        }

        /// <summary>
        /// Platforms 3 (合肥智慧社区) and 7 (深圳城安院): the five newest entries come from lane 9, which is not set up,
        /// and the next pass still sends the older entry of lane 1 and marks it for the platform.
        /// </summary>
        [Theory]
        [InlineData(3, "Park_middleWare.other.Upload_3", "upload", "{\"code\":\"0\"}")]
        [InlineData(7, "Park_middleWare.other._7.Upload_7", "UploadInOutData", "{\"Code\":\"00000\",\"Content\":\"k\"}")]
        public void UploadSendsTheEntryOfALaneSetUpPastFiveOfAnUnknownLane(int number, string type, string pass, string reply)
        {
            string oldSource = SQLiteHelper.DataSource;
            int oldType = DBHelper.SQLType;
            SchemaDatabase.Create();
            // The local platform writes the reply for this case into each response it gives.
            using (LocalPlatform platform = new LocalPlatform(context => context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(reply), 0, Encoding.UTF8.GetByteCount(reply))))
            {
                try
                {
                    // The property name is built from the case, for example SysUpload3_Url or
                    // SysUpload7_Url.
                    typeof(middleConfig).GetProperty("SysUpload" + number + "_Url").SetValue(null, platform.Url);
                    // Lane 1 is the only lane set up; lane 9 has no row here.
                    SQLiteHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cCameraState,third_str1,third_str2,third_str3) values('东门入口',1,1,1,'G1','TP_0001_1','TP_0091')");
                    // The lane-1 entry at 07:00 is older than all the lane-9 entries.
                    SQLiteHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(plateNumber,InParkTime,InParkControlNumber,InParkControlImageName) values('鲁B00001','2024-05-06 07:00:00',1,'in.jpg')");
                    for (int i = 1; i <= 5; i++)
                    {
                        // Makes plates 鲁B00011 to 鲁B00015, entered at 08:00:01 to 08:00:05 on lane
                        // 9.
                        SQLiteHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(plateNumber,InParkTime,InParkControlNumber,InParkControlImageName) values('鲁B0001" + i + "','2024-05-06 08:00:0" + i + "',9,'in.jpg')");
                    }
                    Type upload = typeof(Form_Main).Assembly.GetType(type);
                    // Loads the lane information that the passes below use.
                    upload.GetMethod("initCInfo").Invoke(null, null);
                    upload.GetMethod(pass).Invoke(null, null);
                    // The second pass is the one that must reach the lane-1 entry.
                    upload.GetMethod(pass).Invoke(null, null);
                    // upload_third marks a record with platform numbers in braces, so the expected
                    // value is "{3}" or "{7}".
                    Assert.Equal("{" + number + "}", DBHelper.ExecuteValue("select upload_third from Sys_Park_InParkRecords where plateNumber='鲁B00001'"));
                }
                finally
                {
                    SQLiteHelper.DataSource = oldSource;
                    DBHelper.SQLType = oldType;
                }
            }
        }

        [Fact]
        public void QuartzJobsAreScheduledAtTheirIntervals()
        {
            Assembly asm = typeof(Form_Main).Assembly;
            Type quartzBase = typeof(QuartzBase);
            quartzBase.GetMethod("init").Invoke(null, null);
            // GetField with no flags finds public fields, and these two are public statics.
            IScheduler scheduler = (IScheduler)quartzBase.GetField("scheduler").GetValue(null);
            Dictionary<string, JobKey> hashMap = (Dictionary<string, JobKey>)quartzBase.GetField("hashMap").GetValue(null);
            // Each job is given with its type, its key in hashMap, its trigger key and the period
            // it should fire at.
            var jobs = new[]
            {
                new { Type = "Park_middleWare.HeartBeat", Name = "HeartBeat", Trigger = new TriggerKey("trigger1_HeartBeat", "group1_HeartBeat"), Seconds = 30 },
                new { Type = "Park_middleWare.Quartz_6", Name = "Quartz_6", Trigger = new TriggerKey("trigger1_Quartz_6", "group1_Quartz_6"), Seconds = 60 },
                new { Type = "Park_middleWare.Quartz_15", Name = "Quartz_15", Trigger = new TriggerKey("trigger1_Quartz_15", "group1_Quartz_15"), Seconds = 60 },
                new { Type = "Park_middleWare.other._8.Quartz_8", Name = "Quartz_8", Trigger = new TriggerKey("trigger20", "group20"), Seconds = 30 },
            };
            try
            {
                foreach (var job in jobs)
                {
                    asm.GetType(job.Type).GetMethod("Start").Invoke(null, null);
                    Assert.True(hashMap.ContainsKey(job.Name));
                    ITrigger trigger = scheduler.GetTrigger(job.Trigger);
                    // first is the next fire after now, and the fire after first must come one
                    // period later.
                    DateTimeOffset first = trigger.GetFireTimeAfter(DateTimeOffset.Now).Value;
                    Assert.Equal(job.Seconds, (trigger.GetFireTimeAfter(first).Value - first).TotalSeconds);
                    // A zero remainder means fires fall on the clock: a 30 s job fires at :00 or
                    // :30, a 60 s job at :00.
                    Assert.Equal(0, first.Second % job.Seconds);
                }
                foreach (var job in jobs)
                {
                    // Stop must remove the job from hashMap and unschedule its trigger, so
                    // GetTrigger returns null.
                    asm.GetType(job.Type).GetMethod("Stop").Invoke(null, null);
                    Assert.False(hashMap.ContainsKey(job.Name));
                    Assert.Null(scheduler.GetTrigger(job.Trigger));
                }
            }
            finally
            {
                // Stops every job even when an assert fails partway through the loop.
                quartzBase.GetMethod("StopAll").Invoke(null, null);
            }
        }

        /// <summary>
        /// Shows the main window on a new ini file whose [ParkMiddle] section has platform 8 on at the given address.
        /// </summary>
        private static Form_Main ShowMainForm(string serverIP, out string path)
        {
            // Form_Main.ini is static and the new form reads its settings from it, so it is set
            // before the form is constructed.
            path = Path.Combine(Path.GetTempPath(), "middleware_" + Path.GetRandomFileName() + ".ini");
            File.WriteAllText(path, "[ParkMiddle]\r\nSysAutoUpload=0\r\nSysUpload8=1\r\nSysUpload8_serverIP=" + serverIP + "\r\nSysUpload8_serverPort=9000\r\n");
            Form_Main.ini = new IniFiles(path);
            Form_Main form = new Form_Main();
            form.Show();
            return form;
        }

        [Fact]
        public void MainFormShowsTheSettingsAndSavesThemBack()
        {
            string path;
            Form_Main form = ShowMainForm("127.0.0.1", out path);
            try
            {
                TextBox ip = Get<TextBox>(form, "textBox_SysUpload8_serverIP");
                Assert.Equal("127.0.0.1", ip.Text);
                Assert.Equal(9000, Get<NumericUpDown>(form, "numeric_SysUpload8_serverPort").Value);
                Assert.True(Get<CheckBox>(form, "checkBox_SysUpload8").Checked);
                // Index 7 is the eighth tab, the one for platform 8.
                Assert.Equal("8.广州嘉品科技上传", Get<TabControl>(form, "tabControl1").TabPages[7].Text);
                // The settings are read-only until btn_edit is clicked.
                Assert.False(ip.Enabled);

                Get<Button>(form, "btn_edit").PerformClick();
                Assert.True(ip.Enabled);
                ip.Text = "192.168.1.20";
                Get<Button>(form, "btn_save").PerformClick();
                Assert.False(ip.Enabled);
                Assert.Equal("192.168.1.20", middleConfig.SysUpload8_serverIP);
                // Saving writes the value both to middleConfig and to the ini file.
                Assert.Equal("192.168.1.20", new IniFiles(path).IniReadValue("ParkMiddle", "SysUpload8_serverIP"));
                // The button still shows 开始上传, so saving did not start the uploads.
                Assert.Equal("开始上传", Get<Button>(form, "btn_upload").Text);
            }
            finally
            {
                // Closing would end the process (Form_Main_FormClosed), so the form is only hidden.
                form.Hide();
                File.Delete(path);
            }
        }

        /// <summary>
        /// 开始上传 with platform 8 ticked and no server address: the click returns and shows the start's error; the next
        /// click stops the uploads.
        /// </summary>
        [Fact]
        public void StartWithPlatform8WithoutAnAddressShowsTheError()
        {
            string path;
            Form_Main form = ShowMainForm("", out path);
            List<string> captions = new List<string>();
            try
            {
                Button upload = Get<Button>(form, "btn_upload");
                using (Timer timer = CloseMessageBoxes(captions))
                {
                    upload.PerformClick();
                }
                // Exactly one box was shown during the first click.
                Assert.Equal(new[] { "提示信息" }, captions);
                upload.PerformClick();
                Assert.Equal("开始上传", upload.Text);
            }
            finally
            {
                form.Hide();
                File.Delete(path);
            }
        }
    }
}
