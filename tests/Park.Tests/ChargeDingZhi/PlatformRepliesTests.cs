/*
 * Calls the private HTTP helpers of interfaces 55 and 79 against a LocalPlatform that shapes its
 * reply per test. Post55 first sets the interface's static aesKey as a login would, so Post can
 * decrypt what comes back. The chunked test encrypts its reply with the interface's own AesEncrypt
 * under that same key. The 401 test checks the order of the requests the platform logged, and the
 * gzip test checks that PostForm returns the decompressed text.
 */
using System;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Text;
using Park_charge.unit;
using Park_common.config;
using Xunit;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// How the booth's own HTTP helpers of interfaces 55 (Wuxi) and 79 read what a platform answers: a chunked reply,
    /// an expired session (401) and a gzip-compressed reply.
    /// </summary>
    public class PlatformRepliesTests
    {
        /// <summary>
        /// Reaches the helpers whether they are public or private.
        /// </summary>
        private const BindingFlags Statics = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
        private const string Key55 = "MDEyMzQ1Njc4OWFiY2RlZg==";

        private static Type Interface(string name)
        {
            return typeof(ThreadInOutUtil).Assembly.GetType("Park_charge.otherPay.定制项目._2023." + name);
        }

        /// <summary>
        /// Posts a one-byte body to the url and returns Post's string result.
        /// </summary>
        private static string Post55(string url)
        {
            Type upload = Interface("接口55_无锡市智慧停车.DingZhi_JieKou55_Upload");
            // the session's AES key, as a login leaves it
            upload.GetField("aesKey", Statics).SetValue(null, Key55);
            return (string)upload.GetMethod("Post", Statics).Invoke(null, new object[] { url, new byte[] { 1 } });
        }

        [Fact]
        public void AChunkedReplyOfInterface55IsDecrypted()
        {
            Type aes = Interface("接口55_无锡市智慧停车.DingZhi_JieKou55_RSAUtil");
            // Encrypted under the same key Post55 installs, so a correct read gives back this
            // exact JSON.
            byte[] sealedReply = (byte[])aes.GetMethod("AesEncrypt", Statics).Invoke(null, new object[] { Key55, "{\"bizType\":\"SIGN_INFO\"}" });
            using (LocalPlatform platform = new LocalPlatform(context =>
            {
                // A chunked reply has no Content-Length, so the helper must read until the stream
                // ends.
                context.Response.SendChunked = true;
                context.Response.OutputStream.Write(sealedReply, 0, sealedReply.Length);
            }))
            {
                Assert.Equal("{\"bizType\":\"SIGN_INFO\"}", Post55(platform.Url + "/api/pool"));
            }
        }

        [Fact]
        public void AnExpiredSessionOfInterface55LogsInAgain()
        {
            using (LocalPlatform platform = new LocalPlatform(context =>
            {
                if (context.Request.Url.AbsolutePath == "/api/carIn")
                {
                    context.Response.StatusCode = 401;
                }
            }))
            {
                // The login goes to this base url, so the retried login lands on the same
                // platform.
                ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl = platform.Url;
                // The rejected request itself yields an empty string.
                Assert.Equal("", Post55(platform.Url + "/api/carIn"));

                // Next returns requests in arrival order, first the rejected carIn and then the
                // login it set off, or null after 5 seconds with none.
                Assert.Equal("/api/carIn", platform.Next(5000)[0]);
                string[] login = platform.Next(5000);
                Assert.NotNull(login);
                Assert.Equal("/api/login", login[0]);
            }
        }

        [Fact]
        public void AGzipReplyOfInterface79IsReadAsItsText()
        {
            byte[] text = Encoding.UTF8.GetBytes("{\"code\":200,\"msg\":\"成功\"}");
            using (LocalPlatform platform = new LocalPlatform(context =>
            {
                context.Response.AddHeader("Content-Encoding", "gzip");
                // leaveOpen is true so disposing the gzip stream writes its trailer without
                // closing the response stream, which LocalPlatform closes after the reply.
                using (GZipStream zip = new GZipStream(context.Response.OutputStream, CompressionMode.Compress, true))
                {
                    zip.Write(text, 0, text.Length);
                }
            }))
            {
                Type upload = Interface("接口79_branerel超低排放管控一体化平台.DingZhi_JieKou79_Upload");
                // Seven arguments: the url, a log label and a value of 10000, with the others
                // null.
                object reply = upload.GetMethod("PostForm", Statics).Invoke(null, new object[] { platform.Url + "/record", null, " [上传进出记录] ", null, null, null, 10000 });

                Assert.Equal("{\"code\":200,\"msg\":\"成功\"}", reply);
            }
        }
    }
}
