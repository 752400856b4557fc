/*
 * Builds a 64×64 PNG whose Base64 text contains '+' and uploads it with Upload_KY to a
 * LocalPlatform. It then checks that the imgString form field, once URL-decoded, equals the Base64
 * from ImgToBase64. The temporary file is deleted in finally.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Park.Tests.ChargeDingZhi;
using Park_charge.otherPay.dravalor;
using Park_common.otherPay.dravalor.entity;
using Park_charge.unit;
using Xunit;

namespace Park.Tests.ChargePay
{
    /// <summary>
    /// The picture that Upload_KY sends to the dravalor platform: its Base64 text, '+' included, arrives whole.
    /// </summary>
    public class KyPictureUploadTests
    {
        [Fact]
        public void KyUploadedPictureReachesThePlatformUnchanged()
        {
            string file = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName() + ".png");
            using (Bitmap picture = new Bitmap(64, 64))
            {
                for (int x = 0; x < 64; x++)
                {
                    for (int y = 0; y < 64; y++)
                    {
                        // Red and green step by 4 from 0 up to 252 at x or y = 63, and blue is x*y
                        // mod 256. This gives data varied enough for '+' to appear in the Base64.
                        picture.SetPixel(x, y, Color.FromArgb(x * 4, y * 4, (x * y) % 256));
                    }
                }
                picture.Save(file, ImageFormat.Png);
            }
            try
            {
                string base64 = ImgToBase64.ImageToBase64(file);
                // Without a '+' in the text, an escaped upload could not be told apart from an
                // unescaped one.
                Assert.Contains("+", base64);
                using (LocalPlatform platform = new LocalPlatform(context => { }))
                {
                    DravaLorInfo.ImgUrl = platform.Url + "/upload";
                    Upload_KY.UploadImg(file, "in.jpg", "1");
                    // Waits up to 5 seconds, and a null result means that no request arrived.
                    string[] request = platform.Next(5000);
                    Assert.NotNull(request);
                    // the platform decodes the form: an unescaped '+' becomes a space
                    Assert.Equal(base64, WebUtility.UrlDecode(Regex.Match(request[1], "imgString=([^&]*)").Groups[1].Value));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
