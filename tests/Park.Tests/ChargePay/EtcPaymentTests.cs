/*
 * Drives three ETC exit paths. It drops a lane's pending NX charge, posts the third platform's
 * form to a raw TCP listener that parses the HTTP request by hand, and queries the antenna devices
 * again after a failed database read. Each test restores the switches, lists or database settings
 * it changes in a finally block.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Park.Tests.Database;
using Park_charge.otherPay.etc;
using Park_charge.otherPay.etc.etc1;
using Park_charge.otherPay.etc.etc3;
using Park_common.config;
using Park_common.unit;
using Xunit;

namespace Park.Tests.ChargePay
{
    /// <summary>
    /// ETC at the exit: the pending NX charge of a lane is dropped when the lane's vehicle leaves, the third
    /// platform's form reaches its service whole, and a failed antenna query is asked again.
    /// </summary>
    public class EtcPaymentTests
    {
        [Fact]
        public void NxOnlyExitRemovesThePendingCharge()
        {
            // Only the NX switch is on, so removeKey must act on the NX pending list.
            ParkConfig.ParkNetPay_ETC1_Open = 0;
            ParkConfig.ParkNetPay_ETC1_NXOpen = 1;
            try
            {
                // A pending charge under key 3401, the same key that removeKey is given below.
                ETC_NX.payList[3401] = "京A03401";

                ETCUtil.removeKey(3401);

                Assert.False(ETC_NX.payList.ContainsKey(3401));
            }
            finally
            {
                ParkConfig.ParkNetPay_ETC1_NXOpen = 0;
                ETC_NX.payList.Remove(3401);
            }
        }

        [Fact]
        public void FormValuesWithAmpersandArriveWhole()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint to
            // build the URL.
            TcpListener service = new TcpListener(IPAddress.Loopback, 0);
            service.Start();
            try
            {
                Task<string> body = Task.Run(() =>
                {
                    using (TcpClient client = service.AcceptTcpClient())
                    {
                        StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                        int length = 0;
                        // Reads header lines up to the blank line that ends them, keeping the
                        // Content-Length value.
                        for (string line = reader.ReadLine(); line != ""; line = reader.ReadLine())
                        {
                            if (line.StartsWith("Content-Length:"))
                            {
                                length = int.Parse(line.Substring(15).Trim());
                            }
                        }
                        char[] chars = new char[length];
                        // Reads the body by the Content-Length count taken from the headers.
                        reader.ReadBlock(chars, 0, length);
                        // A minimal 200 reply with a JSON body and Connection: close, so the
                        // client's post can finish.
                        byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\n{}");
                        client.GetStream().Write(reply, 0, reply.Length);
                        return new string(chars);
                    }
                });
                // The values hold '&', '+', '/' and '=', which would split the form or turn into
                // spaces if sent unescaped.
                Dictionary<string, object> form = new Dictionary<string, object>
                {
                    { "data", "{\"entrance_no\":\"1_A&B+C\"}" },
                    { "sign", "ab+c/d=" },
                };

                ETC3.PostForm("http://127.0.0.1:" + ((IPEndPoint)service.LocalEndpoint).Port + "/etc", form);

                // Exactly two pairs show that the '&' inside the data value was escaped. Decoding
                // each pair must give back its original text.
                string[] pairs = body.Result.Split('&');
                Assert.Equal(2, pairs.Length);
                Assert.Equal("data=" + form["data"], WebUtility.UrlDecode(pairs[0]));
                Assert.Equal("sign=" + form["sign"], WebUtility.UrlDecode(pairs[1]));
            }
            finally
            {
                service.Stop();
            }
        }

        [Fact]
        public void FailedAntennaQueryIsAskedAgain()
        {
            string oldSource = SQLiteHelper.DataSource;
            int oldType = DBHelper.SQLType;
            try
            {
                // A new SQLite file with no tables yet, so the first device query fails.
                SQLiteHelper.DataSource = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName() + ".db");
                DBHelper.SQLType = 2;
                ETC3ClientList.DeviceInfoList = null;

                ETC3ClientList.InitDeviceInfo();

                // After the failed query the list stays null. The second call, made once the
                // schema exists, fills it.
                Assert.Null(ETC3ClientList.DeviceInfoList);
                SchemaDatabase.Create();
                ETC3ClientList.InitDeviceInfo();
                Assert.NotNull(ETC3ClientList.DeviceInfoList);
            }
            finally
            {
                ETC3ClientList.DeviceInfoList = null;
                SQLiteHelper.DataSource = oldSource;
                DBHelper.SQLType = oldType;
            }
        }
    }
}
