/*
 * Saves a blank 640×360 JPEG under a dated folder in a temp picture root. It checks that
 * GetThumImageToBase64 returns a JPEG data URI whose decoded picture keeps the full width, and the
 * root is deleted in finally.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Park_charge.unit;
using Xunit;

namespace Park.Tests.Common
{
    public class UploadPictureTests
    {
        [Fact]
        public void TheThumbnailAnUploadSendsOfALanesCaptureIsThePicture()
        {
            string images = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(images, "20250101"));
            try
            {
                using (Bitmap capture = new Bitmap(640, 360))
                {
                    // The file name holds non-ASCII plate characters, so the path handling must
                    // accept them.
                    capture.Save(Path.Combine(images, "20250101", "Plate-20250101120000-粤B12345.JPG"), ImageFormat.Jpeg);
                }
                // the path as the uploads join it: the picture folder and the record's "yyyyMMdd\name"
                string thumbnail = ImageUtil.GetThumImageToBase64(images + "\\20250101\\Plate-20250101120000-粤B12345.JPG");
                Assert.StartsWith("data:image/jpg;base64,", thumbnail);
                // The data-URI prefix is cut off before Base64 decoding, because
                // Convert.FromBase64String rejects it.
                using (Image picture = Image.FromStream(new MemoryStream(Convert.FromBase64String(thumbnail.Substring("data:image/jpg;base64,".Length)))))
                {
                    // A width of 640 means the capture was sent at full size, not scaled down.
                    Assert.Equal(640, picture.Width);
                }
            }
            finally
            {
                Directory.Delete(images, true);
            }
        }
    }
}
