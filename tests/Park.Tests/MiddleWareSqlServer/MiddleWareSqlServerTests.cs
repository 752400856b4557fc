/*
 * Builds a schema database, a temporary folder holding a JPEG and a Config.ini, a TdsServer on a
 * free port and an HttpListener standing for platform 2. It then loads the configuration and runs
 * one QuartzUpload pass. The job runs on a task, so the test thread can take the platform request
 * and reply to it while the job waits for that reply. In finally it puts back the static database
 * settings and clears the SqlClient pools.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Park.Tests.Database;
using Park_common.config;
using Park_common.unit;
using Park_middleWare;
using Park_middleWare.config;
using Quartz;
using SqlServer;
using Xunit;

namespace Park.Tests.MiddleWareSqlServer
{
    /// <summary>
    /// The middleware on SQL Server ([Database] SQLType 1), here the stand-in over a new install-free database: its
    /// start's login query, then one pass of the upload job sends a yellow-plate entry with its picture to platform 2
    /// (a listener here) and marks the record {2}.
    /// </summary>
    public class MiddleWareSqlServerTests
    {
        [Fact]
        public void UploadPassPostsTheYellowPlateEntryAndMarksIt()
        {
            SchemaDatabase.Create();
            // The trailing slash lets dir + name form file paths.
            string dir = Path.Combine(Path.GetTempPath(), "middleware_" + Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(dir);
            // An 8×8 bitmap saved as JPEG becomes the entry's picture, in.jpg.
            using (Bitmap picture = new Bitmap(8, 8))
            {
                picture.Save(dir + "in.jpg", ImageFormat.Jpeg);
            }
            SQLiteHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(plateNumber,plateColor,InParkTime,InParkControlName,InParkControlImageName) values('鲁B12345','黄色','2024-05-06 07:08:09','东门入口','in.jpg')");
            string path = dir + "Config.ini";
            // Port 0 lets the server choose a port; Config.ini is written after server.Start
            // because it needs server.Port.
            TdsServer server = new TdsServer(new IniFiles(path), 0);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string platformUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            HttpListener platform = new HttpListener();
            platform.Prefixes.Add(platformUrl);
            string oldImgUrl = ParkConfig.ParkImgUrl;
            try
            {
                server.Start();
                platform.Start();
                // "host,port" in DBHost is the SQL Server way of naming a port, and the password
                // is stored as EncryptUtil output.
                File.WriteAllText(path, "[Database]\r\nDBHost=127.0.0.1," + server.Port + "\r\nDBName=Park_DB\r\nDBType=1\r\nDBUserName=sa\r\nDBPassWord=" + EncryptUtil.Encrypt("Park#2024")
                    + "\r\nSQLType=1\r\n[ParkConfig]\r\nParkImgUrl=" + dir + "\r\n[ParkMiddle]\r\nSysUpload2=1\r\nSysUpload2_Url=" + platformUrl + "app/cardata/save\r\n");

                // as Program.Main joins it
                IniFiles ini = new IniFiles(path);
                DatabaseConfig.Init(ini);
                DBHelper.SQLType = DatabaseConfig.SQLType;
                // DBHelper and SqlServerDBHelper both get the same connection string.
                DBHelper.connectionString = DatabaseConfig.DBConnectionUrl;
                SqlServerDBHelper.connectionString = DatabaseConfig.DBConnectionUrl;
                ParkConfig.Init(ini);
                // Counting users through ExecuteValueBy5 reaches the server over the new
                // connection string.
                Assert.Equal("1", DBHelper.ExecuteValueBy5("select count(1) from Sys_Park_User"));
                middleConfig.Init(ini);
                middleConfig.InItThirdByPlateList();

                // The request is taken asynchronously so the test can wait on it with a timeout.
                IAsyncResult request = platform.BeginGetContext(null, null);
                IJob job = (IJob)Activator.CreateInstance(typeof(Form_Main).Assembly.GetType("Park_middleWare.quartz.QuartzUpload"));
                // Task.Run keeps the test thread free to answer the platform while the job waits
                // for its reply.
                System.Threading.Tasks.Task pass = System.Threading.Tasks.Task.Run(() => job.Execute(null));
                Assert.True(request.AsyncWaitHandle.WaitOne(20000));
                HttpListenerContext context = platform.EndGetContext(request);
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes("{\"code\":200,\"msg\":\"ok\"}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
                // The pass ends only after the reply has been sent.
                Assert.True(pass.Wait(20000));

                Assert.Contains("car_license=鲁B12345", body);
                Assert.Contains("status=0", body);
                // At least 20 characters other than & after car_photo= means the picture's data is
                // in the posted form.
                Assert.Matches("car_photo=[^&]{20,}", body);
                // Read through SQLiteHelper, where the record was inserted.
                Assert.Equal("{2}", SQLiteHelper.ExecuteValue("select upload_third from Sys_Park_InParkRecords where plateNumber='鲁B12345'"));
            }
            finally
            {
                platform.Close();
                server.Stop();
                // Clearing the pools drops pooled connections to the stopped server.
                SqlConnection.ClearAllPools();
                ParkConfig.ParkImgUrl = oldImgUrl;
                // Goes back to type 2 and empty connection strings for the tests that follow.
                DBHelper.SQLType = 2;
                DBHelper.connectionString = SqlServerDBHelper.connectionString = "";
            }
        }
    }
}
