/*
 * Wraps two steps used before an upload: recompressing a photo at a given quality through
 * ImageUtil.CompressImage, and reading a whole file into a byte array.
 */
using Park_charge.unit;
using System;
using System.IO;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 接口105上传前的照片压缩与读取
    /// </summary>
    public class ImageCompressor
    {
        /// <summary>
        /// 按质量quality重新压缩为JPEG（ImageUtil.CompressImage）
        /// </summary>
        public static bool CompressImage(string sFile, string dFile, int quality)
        {
            return ImageUtil.CompressImage(sFile, dFile, quality);
        }

        /// <summary>
        /// 文件的全部字节；读不到时为null
        /// </summary>
        public static byte[] LoadFileToBytes(string fileName)
        {
            try
            {
                return File.ReadAllBytes(fileName);
            }
            catch (Exception)
            {
                // Callers must check for null, because a missing file, an access error and any
                // other read failure all end here instead of throwing.
                return null;
            }
        }
    }
}
