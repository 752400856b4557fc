/*
 * Copies local parking images to a network share (ServerParkImgUrl) when AutoCopyToServer is 1.
 * StartCopy takes a path relative to ParkImgUrl and keeps its parent folder name on the server.
 * StartCopy2 and StartCopyToCarDetail take a full local path and put the file in a folder for
 * today's date, named yyyyMMdd or yyyy-MM-dd respectively. Each copy overwrites an existing target
 * and logs success or the exception through RunLog, so callers never see an error. CopyDirectory
 * copies a tree recursively and records every copied target in fileUpList so that no file is
 * copied twice.
 */
using Park_charge.logs;
using Park_common.config;
using System;
using System.Collections.Generic;
using System.IO;

namespace Park_charge.unit.copyFile
{
    class CopyImgToServer
    {
        /// <summary>
        /// Keyed by destination path; the value is always "". It is created lazily and lives for
        /// the whole process.
        /// </summary>
        private static Dictionary<string, string> fileUpList = null;
        /// <summary>
        /// 迁移车牌照片
        /// </summary>
        /// <param name="fileName"></param>
        public static void StartCopy(string fileName)
        {
            if (ParkConfig.AutoCopyToServer == 1)
            {
                //本地照片路径配置正确
                bool localPathOk = (!string.IsNullOrEmpty(ParkConfig.ParkImgUrl) && ParkConfig.ParkImgUrl.Length > 2 && (!"\\\\".Equals(ParkConfig.ParkImgUrl.Substring(0, 2))));
                //上传主机配置正确
                bool serverPathOk = ((!string.IsNullOrEmpty(ParkConfig.ServerParkImgUrl) && ParkConfig.ServerParkImgUrl.Length > 2 && ("\\\\".Equals(ParkConfig.ServerParkImgUrl.Substring(0, 2)))));
                // Unlike the other entry points, this one does not check that the file exists; a
                // missing source fails in CopyTo and is only logged.
                if (localPathOk && serverPathOk)
                {
                    Copy(fileName);
                }
            }
        }
        /// <summary>
        /// 迁移收费照片
        /// </summary>
        /// <param name="fileName"></param>
        public static void StartCopy2(string fileName)
        {
            // Here the source file must already exist. Only the server path is checked, because
            // fileName is a full local path.
            if (ParkConfig.AutoCopyToServer == 1 && File.Exists(fileName))
            {
                //上传主机配置正确
                if (!string.IsNullOrEmpty(ParkConfig.ServerParkImgUrl) && ParkConfig.ServerParkImgUrl.Length > 2 && "\\\\".Equals(ParkConfig.ServerParkImgUrl.Substring(0, 2)))
                {
                    Copy2(fileName);
                }
            }
        }
        /// <summary>
        /// 迁移明细照片
        /// </summary>
        /// <param name="fileName"></param>
        public static void StartCopyToCarDetail(string fileName)
        {
            if (ParkConfig.AutoCopyToServer == 1 && File.Exists(fileName))
            {
                if (!string.IsNullOrEmpty(ParkConfig.ServerParkImgUrl) && ParkConfig.ServerParkImgUrl.Length > 2 && "\\\\".Equals(ParkConfig.ServerParkImgUrl.Substring(0, 2)))
                {
                    CopyToCarDetail(fileName);
                }
            }
        }
        private static void Copy(string fileName)
        {
            try
            {
                // Plain concatenation, so fileName is expected to begin with a backslash, e.g.
                // ParkImgUrl "D:\Img" plus "\day\a.jpg".
                string parkImgUrl = ParkConfig.ParkImgUrl + fileName;
                FileInfo srcFile = new FileInfo(parkImgUrl);
                // Only the file's immediate parent folder name is recreated on the server, so the
                // relative path can hold just one folder level. The destination is then
                // ServerParkImgUrl plus the same relative fileName.
                string timeFile = srcFile.Directory.Name;
                DirectoryInfo desFile = new DirectoryInfo(ParkConfig.ServerParkImgUrl + "\\" + timeFile);
                if (!desFile.Exists)
                {
                    desFile.Create();
                }
                string destPath = ParkConfig.ServerParkImgUrl + fileName;
                srcFile.CopyTo(destPath, true);
                RunLog.Save("图片成功上传主机: " + destPath);
            }
            catch (Exception e)
            {
                RunLog.Save("图片上传主机异常: " + ParkConfig.ServerParkImgUrl + fileName + "|" + e.Message);
            }
        }

        private static void Copy2(string fileName)
        {
            try
            {
                string fileN = fileName;
                // The target is rebuilt as "\yyyyMMdd\<name>". When the path has no backslash,
                // LastIndexOf returns -1, and -1 + 1 = 0 keeps the whole string as the name. After
                // this line, a failure log shows the rebuilt target and not the source.
                fileName = "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\" + fileN.Substring(fileN.LastIndexOf("\\") + 1);
                FileInfo srcFile = new FileInfo(fileN);
                string timeFile = DateTime.Now.ToString("yyyyMMdd");
                DirectoryInfo desFile = new DirectoryInfo(ParkConfig.ServerParkImgUrl + "\\" + timeFile);
                if (!desFile.Exists)
                {
                    desFile.Create();
                }
                string destPath = ParkConfig.ServerParkImgUrl + fileName;
                srcFile.CopyTo(destPath, true);
                RunLog.Save("图片成功上传主机: " + destPath);
            }
            catch (Exception e)
            {
                RunLog.Save("图片上传主机异常: " + ParkConfig.ServerParkImgUrl + fileName + "|" + e.Message);
            }
        }
        private static void CopyToCarDetail(string fileName)
        {
            try
            {
                string fileN = fileName;
                // Same as Copy2, except that the day folder is formatted yyyy-MM-dd.
                fileName = "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + fileN.Substring(fileN.LastIndexOf("\\") + 1);
                FileInfo srcFile = new FileInfo(fileN);
                string timeFile = DateTime.Now.ToString("yyyy-MM-dd");
                DirectoryInfo desFile = new DirectoryInfo(ParkConfig.ServerParkImgUrl + "\\" + timeFile);
                if (!desFile.Exists)
                {
                    desFile.Create();
                }
                string destPath = ParkConfig.ServerParkImgUrl + fileName;
                srcFile.CopyTo(destPath, true);
                RunLog.Save("图片成功上传主机: " + destPath);
            }
            catch (Exception e)
            {
                RunLog.Save("图片上传主机异常: " + ParkConfig.ServerParkImgUrl + fileName + "|" + e.Message);
            }
        }

        private static void CopyDirectory(DirectoryInfo source, DirectoryInfo destination, bool copySubDirs)
        {
            try
            {
                if (fileUpList == null)
                {
                    fileUpList = new Dictionary<string, string>();
                }
                if (!destination.Exists)
                {
                    destination.Create();
                }
                FileInfo[] files = source.GetFiles();
                foreach (FileInfo file in files)
                {
                    try
                    {
                        string tmp = Path.Combine(destination.FullName, file.Name);
                        // A target already copied in this process is skipped even if the source
                        // has changed. Only successful copies are recorded, so a failed file is
                        // tried again on a later call.
                        if (!fileUpList.ContainsKey(tmp))
                        {
                            file.CopyTo(tmp, true);
                            fileUpList.Add(tmp, "");
                            RunLog.Save("图片成功上传主机: " + tmp);
                        }
                    }
                    catch (Exception) { }
                }
                if (copySubDirs)
                {
                    DirectoryInfo[] dirs = source.GetDirectories();
                    foreach (DirectoryInfo dir in dirs)
                    {
                        string destinationDir = Path.Combine(destination.FullName, dir.Name);
                        // Each subfolder is mirrored under the destination with the same name, and
                        // the same fileUpList applies to it.
                        CopyDirectory(dir, new DirectoryInfo(destinationDir), copySubDirs);
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
