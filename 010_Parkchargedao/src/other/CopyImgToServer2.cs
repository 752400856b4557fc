/*
 * Copies parking images from the local image folder to a server share when
 * ParkConfig.AutoCopyToServer is 1. StartCopy takes a path relative to ParkConfig.ParkImgUrl and
 * copies it through Copy to the same relative path under ParkConfig.ServerParkImgUrl. StartCopy2
 * takes a full local path and copies it through Copy2 into a folder named for today's date. Both
 * require the server root to start with two backslashes, the target day folder is created before
 * each copy, and copy errors are logged rather than thrown.
 */
using Park_common.config;
using Park_common.logs;
using System;
using System.Collections.Generic;
using System.IO;

namespace Park_charge_dao.other
{
    public class CopyImgToServer2
    {

        /// <summary>
        /// fileName is appended directly to both roots, so it is expected to begin with a
        /// separator, as in \yyyyMMdd\name.jpg.
        /// </summary>
        public static void StartCopy(string fileName)
        {
            if (ParkConfig.AutoCopyToServer == 1)
            {

                //本机不允许为网络路径
                Boolean bool1 = !string.IsNullOrEmpty(ParkConfig.ParkImgUrl) && ParkConfig.ParkImgUrl.Length > 2 && !"\\\\".Equals(ParkConfig.ParkImgUrl.Substring(0, 2));
                Boolean bool2 = !string.IsNullOrEmpty(ParkConfig.ServerParkImgUrl) && ParkConfig.ServerParkImgUrl.Length > 2 && "\\\\".Equals(ParkConfig.ServerParkImgUrl.Substring(0, 2));//服务器必须为网络路径
                // Copy runs only when the local root is not a network path and the server root is
                // one, each longer than two characters.
                if (bool1 && bool2)
                {
                    Copy(fileName);
                }
            }
        }
        public static void StartCopy2(string fileName)
        {
            if (ParkConfig.AutoCopyToServer == 1)
            {
                // Unlike StartCopy, the source must exist here and the local root is not checked.
                if (System.IO.File.Exists(fileName))
                {
                    Boolean bool2 = !string.IsNullOrEmpty(ParkConfig.ServerParkImgUrl) && ParkConfig.ServerParkImgUrl.Length > 2 && "\\\\".Equals(ParkConfig.ServerParkImgUrl.Substring(0, 2));//服务器必须为网络路径
                    if (bool2)
                    {
                        Copy2(fileName);
                       
                       
                    }
                }
               
            }
        }
        private static void Copy(string fileName)
        {
            try
            {

                string agentImgUrl = ParkConfig.ParkImgUrl + fileName;
                FileInfo fileInfo = new FileInfo(agentImgUrl);
                // The local file's parent folder name becomes the folder created under the server
                // root. This matches the copy target only when fileName holds one folder level and
                // a file name.
                string dateTimeStr = fileInfo.Directory.Name;
                DirectoryInfo dinfo = new DirectoryInfo(ParkConfig.ServerParkImgUrl +"\\"+dateTimeStr);
                if (!dinfo.Exists)
                {
                    dinfo.Create();
                }
                string serverImgUrl = ParkConfig.ServerParkImgUrl + fileName;
                // Overwrite is true, so copying the same image again replaces the server file.
                fileInfo.CopyTo(serverImgUrl, true);
                Log.Debug("图片成功上传主机: " + serverImgUrl);


            }
            catch (Exception e)
            {
                Log.Debug("图片上传主机异常: " + ParkConfig.ServerParkImgUrl + fileName + "|" + e.Message);
            }
        }

        /// <summary>
        /// Process-wide record of destination paths already written by CopyDirectory, used as a
        /// set. It is created on first use and nothing here clears it.
        /// </summary>
        private static Dictionary<string, string> fileUpList = null;
        private static void Copy2(string fileName)
        {
            try
            {
                string agentImgUrl = fileName;
                // The target is rebuilt as \yyyyMMdd\name using today's date, not the file's own
                // folder, so C:\img\a.jpg becomes \<today>\a.jpg.
                fileName = "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\" + agentImgUrl.Substring(agentImgUrl.LastIndexOf("\\") + 1);
                FileInfo fileInfo = new FileInfo(agentImgUrl);
                // Characters 1 to 8 of that rebuilt path are the date, which names the server
                // folder to create.
                string dateTimeStr = fileName.Substring(1, 8);
                DirectoryInfo dinfo = new DirectoryInfo(ParkConfig.ServerParkImgUrl + "\\" + dateTimeStr);
                if (!dinfo.Exists)
                {
                    dinfo.Create();
                }
                string serverImgUrl = ParkConfig.ServerParkImgUrl + fileName;
                fileInfo.CopyTo(serverImgUrl, true);
                Log.Debug("图片成功上传主机: " + serverImgUrl);


            }
            catch (Exception e)
            {
                Log.Debug("图片上传主机异常: " + ParkConfig.ServerParkImgUrl + fileName + "|" + e.Message);
            }
        }
        /// <summary>
        /// Copies every file of source into destination, recursing into subfolders when copySubDirs
        /// is true. A destination already in fileUpList is skipped, so each path is copied at most
        /// once per process. Errors for a single file or for a whole folder are swallowed.
        /// </summary>
        private static void CopyDirectory(DirectoryInfo source, DirectoryInfo destination, bool copySubDirs)
        {
            try
            {
                if (fileUpList == null)
                {
                    fileUpList = new Dictionary<string, string>();
                }

                // 如果目标路径不存在，则创建目标路径
                if (!destination.Exists)
                {
                    destination.Create();
                }
                // 获取源文件路径下的所有文件
                FileInfo[] files = source.GetFiles();
                foreach (FileInfo file in files)
                {
                    try
                    {
                        //在目标文件路径下根据文件名创建路径
                        string temppath = System.IO.Path.Combine(destination.FullName, file.Name);
                        if (!fileUpList.ContainsKey(temppath))
                        {
                            //覆盖目标文件下已有的文件
                            file.CopyTo(temppath, true);
                            fileUpList.Add(temppath, "");
                            Log.Debug("图片成功上传主机: " + temppath);
                        }


                    }
                    catch (Exception ex)
                    {

                    }
                }
                if (copySubDirs)
                {
                    // 递归复制子文件夹
                    DirectoryInfo[] dirs = source.GetDirectories();
                    foreach (DirectoryInfo dir in dirs)
                    {
                        string temppath = System.IO.Path.Combine(destination.FullName, dir.Name);
                        CopyDirectory(dir, new DirectoryInfo(temppath), copySubDirs);
                    }
                }
            }
            catch (Exception ex)
            {
            }


        }

    }
}
