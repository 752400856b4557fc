/*
 * Tests two helpers from the charge project. The HTTP half sends a POST, a form POST and a JSON
 * GET to a LocalPlatform listener. It reads each captured request back, either through Field or
 * through the query-string callback given to LocalPlatform. The picture half writes a noise PNG
 * into a random temp folder and runs ImageUtil.CompressImage on it with a limit it cannot meet. It
 * then checks the JPEG that is left, and the finally block deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Park.Tests.ChargeDingZhi;
using Park_charge.unit;
using Xunit;

namespace Park.Tests.Common
{
    /// <summary>
    /// Park_common's HTTP and picture helpers as the uploads call them.
    /// </summary>
    public class CommonHttpImageTests
    {
        /// <summary>
        /// Splits the body in request[1] on '&amp;' and URL-decodes the value of the first pair
        /// that starts with key and '='. Splitting happens before decoding, so a value that holds
        /// '&amp;' or '=' comes back whole only if the sender encoded it.
        /// </summary>
        private static string Field(string[] request, string key)
        {
            // A missing request fails here as an assertion instead of as a NullReferenceException
            // on request[1].
            Assert.NotNull(request);
            foreach (string pair in request[1].Split('&'))
            {
                if (pair.StartsWith(key + "="))
                {
                    return WebUtility.UrlDecode(pair.Substring(key.Length + 1));
                }
            }
            // Returns null when no pair has the key, so an assertion against an expected string
            // fails.
            return null;
        }

        [Fact]
        public void FormAndQueryValuesReachThePlatformAsGiven()
        {
            string query = null;
            // The callback stores the GET's "param" query value for the assertion at the end of
            // the block. Disposing the platform stops the listener.
            using (LocalPlatform platform = new LocalPlatform(context => query = context.Request.QueryString["param"]))
            {
                // interface 9's payment code, a platform's picture in biz_content, interface 7's signed text
                HttpUtil.Post(platform.Url + "/qrcodePay", new Dictionary<string, object> { { "qrcode", "28+7&money=0" }, { "money", 500 } });
                // The sent value holds '&', '+' and '=', so a plain result shows the form encoding
                // kept it as one field and added no second money field.
                Assert.Equal("28+7&money=0", Field(platform.Next(5000), "qrcode"));
                HttpUtil.PostForm(platform.Url + "/uploadOrder", new Dictionary<string, object> { { "biz_content", new Dictionary<string, object> { { "img", "/9j+A=" } } } });
                // The nested dictionary must arrive as its JSON text inside the single biz_content
                // field.
                Assert.Equal("{\"img\":\"/9j+A=\"}", Field(platform.Next(5000), "biz_content"));
                HttpUtil.GetByJson(platform.Url + "/GetMd5", new Dictionary<string, object> { { "param", "GateNo=1&Time=2026-12-18 10:00:00" } });
                // Waiting for the captured GET before reading query gives the callback time to run
                // first.
                Assert.NotNull(platform.Next(5000));
                Assert.Equal("GateNo=1&Time=2026-12-18 10:00:00", query);
            }
        }

        [Fact]
        public void ACompressionThatCannotReachTheLimitEndsWithTheHalfSizePicture()
        {
            string folder = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                // Seed 34 gives the same picture on every run. Random colours with alpha forced to
                // 0xFF make a picture that JPEG cannot shrink much.
                Random random = new Random(34);
                using (Bitmap noise = new Bitmap(400, 400))
                {
                    for (int x = 0; x < 400; x++)
                    {
                        for (int y = 0; y < 400; y++)
                        {
                            noise.SetPixel(x, y, Color.FromArgb(random.Next(0x1000000) | unchecked((int)0xFF000000)));
                        }
                    }
                    noise.Save(Path.Combine(folder, "in.png"), ImageFormat.Png);
                }
                // 1 KB is out of reach even at quality 0
                Task<bool> compression = Task.Run(() => ImageUtil.CompressImage(Path.Combine(folder, "in.png"), Path.Combine(folder, "out.jpg"), 70, 1, false));
                // Running on a task turns a compression loop that never ends into a failure after
                // 30 seconds instead of a hung run.
                Assert.True(compression.Wait(30000) && compression.Result);
                using (Image picture = Image.FromStream(new MemoryStream(File.ReadAllBytes(Path.Combine(folder, "out.jpg")))))
                {
                    // The source is 400 pixels wide, so 200 is the half-size picture the method
                    // ends with.
                    Assert.Equal(200, picture.Width);
                }
            }
            finally
            {
                // The recursive delete removes in.png and out.jpg along with the folder.
                Directory.Delete(folder, true);
            }
        }
    }
}
