/*
 * Turns image files into base64, either as raw ASCII bytes or as a data-URI string, and shrinks
 * them first when they are over a size limit. The LimitSize methods check the file length and pass
 * oversized images to CompressImage with a throwaway output path. They then encode whichever file
 * results and delete the throwaway file in a finally block. CompressImage halves the pixel size
 * and re-encodes as JPEG, lowering quality by 10 on each recursive call until the output fits or
 * quality reaches 0. GetThumImage2 scales by an integer divisor instead, and ImgToBase64 repeats
 * the plain base64 encoding without a data-URI prefix.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Park_charge.unit
{
    public class ImageUtil
    {
        /// <summary>
        /// 图形压缩到固定阀值
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <param name="max_KB"></param>
        /// <returns></returns>
        public static byte[] GetThumImageToBase64_LimitSize2(string fileFullName, int max_KB)
        {
            // Declared outside the try so the finally block can delete the compressed copy; it
            // stays empty when no compression is attempted, so the finally never deletes the
            // source file.
            string temp = "";
            try
            {
                if (!File.Exists(fileFullName))
                {
                    // A missing file gives null, and so does any exception below, because the
                    // empty catch falls through to the last return null.
                    return null;
                }

                byte[] imgBt = null;
                FileInfo fi = new FileInfo(fileFullName);
                double b = 0;
                // Integer division happens before the value reaches the double, so fractions of a
                // kilobyte are dropped: a 205,000-byte file gives 200 and, with max_KB 200, is
                // encoded without compression.
                b = fi.Length / 1024;
                if (b > max_KB)
                {
                    // The temp name is the current time to the millisecond plus the source
                    // extension, placed in the ParkImgUrl root; if the source path has no dot,
                    // LastIndexOf returns -1, Substring throws, and the method returns null.
                    temp = Park_common.config.ParkConfig.ParkImgUrl + @"\" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + fileFullName.Substring(fileFullName.LastIndexOf("."));

                    // Quality starts at 70; if compression fails, imgBt stays null and null is
                    // returned.
                    bool f = CompressImage(fileFullName, temp, 70, max_KB);
                    if (f)
                    {
                        imgBt = ImageToBase64ToByte(temp);
                    }
                }
                else
                {
                    imgBt = ImageToBase64ToByte(fileFullName);
                }

                // The finally block runs after this value is built, so deleting the temp file
                // cannot change the returned bytes.
                return imgBt;
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    if (!string.IsNullOrEmpty(temp) && File.Exists(temp))
                    {
                        File.Delete(temp);
                    }
                }
                catch (Exception er)
                {
                    Console.WriteLine(er.Message);
                }
            }

            return null;
        }

        /// <summary>
        /// Decodes the image, re-encodes it as JPEG whatever its source format, and returns the
        /// base64 text as bytes, or null on any failure. Base64 text is ASCII, so each character
        /// becomes one byte under Encoding.Default.
        /// </summary>
        public static byte[] ImageToBase64ToByte(string fileFullName)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            try
            {
                // Reading the whole file into memory first means the bitmap does not keep the file
                // open, so callers can delete it afterwards.
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(new MemoryStream(File.ReadAllBytes(fileFullName)));
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] arr = new byte[ms.Length];
                // The stream must be rewound after Save, or Read would start at the end and copy
                // nothing.
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                bmp.Dispose();
                ms.Close();
                ms.Dispose();
                return Encoding.Default.GetBytes(Convert.ToBase64String(arr));
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                ms.Close();
            }
        }


        /// <summary>
        /// Encodes a derived copy of the file at quality 90 with a 160 KB limit, reusing that copy
        /// if it already exists, and then deletes it.
        /// </summary>
        public static string GetThumImageToBase64(string fileFullName)
        {
            try
            {

                if (!File.Exists(fileFullName))
                {
                    return "";
                }

                string base64 = "";

                string fileNameTemp = "";
                // The first marker found decides the rename, and Replace swaps every occurrence of
                // it in the whole path, directories included. When the path holds neither marker,
                // fileNameTemp stays empty, compression has no path to write to, and the method
                // returns an empty string.
                if (fileFullName.Contains("Plate"))
                {
                    fileNameTemp = fileFullName.Replace("Plate", "PlateBase64");
                }
                else if (fileFullName.Contains("Temp20"))
                {
                    fileNameTemp = fileFullName.Replace("Temp20", "PlateBase64-20");
                }

                // An existing derived file is encoded as it is, with no size check.
                if (File.Exists(fileNameTemp))
                {
                    base64 = ImageToBase64(fileNameTemp);
                }
                else
                {
                    bool f = CompressImage(fileFullName, fileNameTemp, 90, 160);
                    if (f)
                    {
                        base64 = ImageToBase64(fileNameTemp);
                    }
                }

                try
                {
                    // The copy is deleted in both branches, so a derived file that was already
                    // there is used up by this call too.
                    if (File.Exists(fileNameTemp))
                    {
                        File.Delete(fileNameTemp);
                    }
                }
                catch (Exception er)
                {
                    Console.WriteLine(er.Message);
                }

                // Missing files, failed compression and exceptions all return an empty string,
                // never null.
                return base64;
            }
            catch (Exception er)
            {
                Park_common.logs.Log.Debug("图片base64异常：" + er.Message);
            }
            return "";
        }


        /// <summary>
        /// Same flow as GetThumImageToBase64_LimitSize2, but the temp file goes into the TempImage
        /// subfolder and the result is a data-URI string, with an empty string instead of null on
        /// every failure.
        /// </summary>
        public static string GetThumImageToBase64_LimitSize(string fileFullName, int max_KB)
        {
            string temp = "";
            try
            {
                if (!File.Exists(fileFullName))
                {
                    return "";
                }

                string base64 = "";
                FileInfo fi = new FileInfo(fileFullName);
                double b = 0;
                b = fi.Length / 1024;
                if (b > max_KB)
                {
                    temp = Park_common.config.ParkConfig.ParkImgUrl + @"\TempImage\" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + fileFullName.Substring(fileFullName.LastIndexOf("."));
                    bool f = CompressImage(fileFullName, temp, 70, max_KB);
                    if (f)
                    {
                        base64 = ImageToBase64(temp);
                    }
                }
                else
                {
                    base64 = ImageToBase64(fileFullName);
                }

                return base64;
            }
            catch (Exception er)
            {
                Park_common.logs.Log.Info("图片转base64异常:" + er.Message);
            }
            finally
            {
                try
                {
                    // The temp file is removed only after the DateUtil.Delay call; a failed delete
                    // is logged and does not change the returned value.
                    Park_common.unit.DateUtil.Delay(500);

                    if (!string.IsNullOrEmpty(temp) && File.Exists(temp))
                    {
                        File.Delete(temp);
                    }
                }
                catch (Exception er)
                {
                    Park_common.logs.Log.Info("图片转base64异常2:" + er.Message);
                }
            }
            return "";
        }

        /// <summary>
        /// Returns a data URI of type image/jpg; the bytes are always re-encoded as JPEG first, so
        /// a PNG input also comes back as JPEG data. Failures are logged at two levels and return
        /// an empty string.
        /// </summary>
        public static string ImageToBase64(string fileFullName)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            try
            {
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(new MemoryStream(File.ReadAllBytes(fileFullName)));
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                bmp.Dispose();
                ms.Close();
                ms.Dispose();
                return "data:image/jpg;base64," + Convert.ToBase64String(arr);
            }
            catch (Exception er)
            {
                Park_common.logs.Log.Info("图片转base64异常2:" + er.Message);
                Park_common.logs.Log.Debug("图片ImageToBase64异常：" + er.Message);
                return "";
            }
            finally
            {
                ms.Close();
            }
        }

        /// <summary>
        /// 压缩图片
        /// </summary>
        /// <param name="sFile">原始文件路径</param>
        /// <param name="dFile">目标文件路径</param>
        /// <param name="flag">图片压缩质量比例：取值越高说明图片质量越好，图片所占空间越大</param> 
        /// <param name="size">图片压缩阈值：kb</param>
        ///  <param name="sfsc">压缩后图片是否 大于 指定阈值</param>
        public static bool CompressImage(string sFile, string dFile, int flag = 90, int size = 300, Boolean sfsc = true)
        {
            Image oImage = null;
            Bitmap oBitmap = null;

            if (!File.Exists(sFile))
            {
                Park_common.logs.Log.Debug("压缩图片不存在: " + sFile);
                return false;
            }

            try
            {
                // Decoded from an in-memory copy so the source file is not held open while dFile
                // is written, and a recursive call can read sFile again.
                oImage = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(sFile)));
                ImageFormat tFormat = oImage.RawFormat;
                System.IO.FileInfo soFile = new System.IO.FileInfo(sFile);

                //如果压缩后图片大小较小的 不进行压缩
                if (sfsc && soFile.Length < (size * 1024))
                {
                    soFile.CopyTo(dFile);
                    return true;
                }

                // The canvas is half the source in each dimension, using integer division:
                // 1921x1081 gives 960x540.
                int tHeight = oImage.Height / 2;
                int tWidth = oImage.Width / 2;
                int sW = 0, sH = 0;
                //按比例缩放
                Size tem_size = new Size(oImage.Width, oImage.Height);

                if (tem_size.Width > tHeight || tem_size.Width > tWidth)
                {
                    // Width cancels from both sides, so this asks whether half the height is more
                    // than half the width. For 1920x1080, tWidth is 960 and tHeight is 540; the
                    // else branch gives sH 540 and sW 1920*540/1080 = 960, which fills the canvas
                    // exactly.
                    if ((tem_size.Width * tHeight) > (tem_size.Width * tWidth))
                    {
                        sW = tWidth;
                        // Portrait case: 1080x1920 gives tWidth 540 and tHeight 960, so sW is 540
                        // and sH is 540*1920/1080 = 960.
                        sH = (tWidth * tem_size.Height) / tem_size.Width;
                    }
                    else
                    {
                        sH = tHeight;
                        sW = (tem_size.Width * tHeight) / tem_size.Height;
                    }
                }
                else
                {
                    sW = tem_size.Width;
                    sH = tem_size.Height;
                }

                //新建一个bmp图片
                oBitmap = new System.Drawing.Bitmap(tWidth, tHeight);

                //新建一个画板
                System.Drawing.Graphics oGraphics = System.Drawing.Graphics.FromImage(oBitmap);

                //清空画布并以背景色填充
                oGraphics.Clear(System.Drawing.Color.WhiteSmoke);

                oGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                oGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                oGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                //在指定位置并且按指定大小绘制原图片的指定部分
                oGraphics.DrawImage(oImage, new System.Drawing.Rectangle((tWidth - sW) / 2, (tHeight - sH) / 2, sW, sH),
                    0, 0, oImage.Width, oImage.Height,
                    GraphicsUnit.Pixel);

                oGraphics.Dispose();

                EncoderParameters ep = new EncoderParameters();
                long[] qy = new long[1];
                // The quality goes in as a long, the type the Quality encoder parameter takes.
                qy[0] = flag;
                EncoderParameter eParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qy);
                ep.Param[0] = eParam;

                ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
                ImageCodecInfo jpegICIinfo = null;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    // The encoder is matched by its description text; if none matches, the image
                    // is saved in the source's own format, with no quality setting and no size
                    // retries.
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[x];
                        break;
                    }
                }
                if (jpegICIinfo != null)
                {
                    using (FileStream fs = File.Create(dFile))
                    {
                        oBitmap.Save(fs, jpegICIinfo, ep);
                    }
                    System.IO.FileInfo dFiletemp = new System.IO.FileInfo(dFile);
                    // Retries re-read the original sFile, not the previous output, overwrite
                    // dFile, and lower quality by 10 each time. Starting at 70 with a 200 KB
                    // limit, the tries run 70, 60 and so on down to 0; the quality-0 file is kept
                    // and true is returned even if it is still over the limit.
                    if (dFiletemp.Length > 1024 * size && flag >= 10)
                    {
                        flag -= 10;
                        return CompressImage(sFile, dFile, flag, size, false);
                    }
                }
                else
                {
                    using (FileStream fs = File.Create(dFile))
                    {
                        oBitmap.Save(fs, tFormat);
                    }
                }

                return true;
            }
            catch (System.Exception er)
            {
                Park_common.logs.Log.Debug("压缩异常: " + er.Message);
                return false;
            }
            finally
            {
                // Disposed on every return, the early CopyTo one included.
                if (oImage != null)
                {
                    oImage.Dispose();
                }
                if (oBitmap != null)
                {
                    oBitmap.Dispose();
                }
            }
        }


        /// <summary>
        /// 压缩图片，用于在线查看和下载
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="quality"></param>
        /// <param name="multiple"></param>
        /// <param name="outputFile"></param>
        /// <returns></returns>
        public static bool GetThumImage2(string sourceFile, long quality, int multiple, string outputFile)
        {
            Bitmap sourceImage = null;
            Bitmap scaledImage = null;
            try
            {
                long imageQuality = quality;
                // Built from the path, so the source file stays open until the finally block
                // disposes the bitmap.
                sourceImage = new Bitmap(sourceFile);
                ImageCodecInfo jpegCodec = GetEncoderInfo("image/jpeg");
                System.Drawing.Imaging.Encoder imageEncoder = System.Drawing.Imaging.Encoder.Quality;
                EncoderParameters encoderParams = new EncoderParameters(1);
                EncoderParameter encoderParam = new EncoderParameter(imageEncoder, imageQuality);
                encoderParams.Param[0] = encoderParam;

                float width = sourceImage.Width;
                float height = sourceImage.Height;

                // Width and height are floats, so the division keeps fractions for DrawImage,
                // while the bitmap size is cut down to whole pixels.
                scaledImage = new Bitmap((int)(width / multiple), (int)(height / multiple));
                Graphics graphics = Graphics.FromImage(scaledImage);
                graphics.DrawImage(sourceImage, 0, 0, width / multiple, height / multiple);
                graphics.Dispose();

                scaledImage.Save(outputFile, jpegCodec, encoderParams);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (sourceImage != null)
                {
                    sourceImage.Dispose();
                }
                if (scaledImage != null)
                {
                    scaledImage.Dispose();
                }
            }
        }

        /// <summary>
        /// 获得基本图片信息
        /// </summary>
        /// <param name="mimeType">文件类型</param>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

    }


    public class ImgToBase64
    {
        /// <summary>
        /// Same decode and JPEG re-encode as ImageUtil.ImageToBase64, but returns bare base64
        /// without the data-URI prefix, and returns an empty string on failure without logging.
        /// </summary>
        public static string ImageToBase64(string fileFullName)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            try
            {
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(new MemoryStream(File.ReadAllBytes(fileFullName)));
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                bmp.Dispose();
                return Convert.ToBase64String(arr);
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                ms.Close();
            }
        }
    }
}
