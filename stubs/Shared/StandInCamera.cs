// Stand-in helper, linked into each camera stand-in under stubs/ (not a vendor class): the picture that a
// stand-in camera hands back for a capture or a plate, a plain JPEG with the plate written on it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace StandIn
{
    internal static class StandInCamera
    {
        /// <summary>The plate colours a stand-in camera reads, in the order most SDKs number them (blue 0 ... green 4).</summary>
        public static readonly string[] Colours = { "蓝色", "黄色", "白色", "黑色", "绿色" };

        /// <summary>The index in Colours of a colour given by name or by its first character; blue when none or unknown.</summary>
        public static int Colour(string colour)
        {
            int i = string.IsNullOrEmpty(colour) ? -1 : Array.FindIndex(Colours, c => c[0] == colour[0]);
            return Math.Max(0, i);
        }

        public static byte[] Jpeg(string text)
        {
            using (var bmp = new Bitmap(640, 360))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 36))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.DimGray);
                g.DrawString(string.IsNullOrEmpty(text) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : text, font, Brushes.White, 20, 140);
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>Writes the picture to path (its folder is made when missing); false when it can't be written.</summary>
        public static bool Save(string path, string text)
        {
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllBytes(path, Jpeg(text));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Copies bytes into memory from AllocHGlobal; the caller frees it.</summary>
        public static IntPtr ToHGlobal(byte[] data)
        {
            IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(Math.Max(1, data.Length));
            System.Runtime.InteropServices.Marshal.Copy(data, 0, p, data.Length);
            return p;
        }
    }
}
