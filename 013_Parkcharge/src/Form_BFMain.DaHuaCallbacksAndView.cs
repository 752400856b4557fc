/*
 * Turns camera analyzer events into saved JPEG files and on-screen updates, and also fills the
 * form's check-log view. The SDK callback copies the event structure and image buffer, maps plate
 * and vehicle colours to Chinese labels, writes the full snapshot and, when the offsets fit, a
 * plate crop. It then queues UI work with BeginInvoke through the qyUpdatePlateInfo2 and onShowImg
 * delegates. SaveImg is a separate, locked path that writes raw picture bytes under a dated
 * TempImage folder. ShowImg and refreshImgAndVNumber find the lane's panels through controlList by
 * camera IP and put the plate text and snapshot into tableLayoutPanel. The remaining methods build
 * the tree, today's counters and the check-log grid from database queries.
 */
using Park_cameraSDK.DaHua.OEM;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.control;
using Park_common.unit;
using Park_manage_dao.control;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Park_common.logs;

namespace Park_charge
{
    public partial class Form_BFMain : Form
    {
        /// <summary>
        /// Runs as the SDK analyzer callback; control updates are queued to the UI thread with
        /// BeginInvoke rather than made here. dwUser carries the key of the lane's entry in
        /// controlList. Only manual-snap and traffic-junction events are handled, and all other
        /// event types go straight to the return.
        /// </summary>
        private int DHAnalyzerDataCallBack2(IntPtr lAnalyzerHandle, uint dwEventType, IntPtr pEventInfo, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser, int nSequence, IntPtr reserved)
        {
            // The user value is used as the controlList key, so a key that is not in the
            // dictionary makes the indexer below throw KeyNotFoundException.
            int value = dwUser.ToInt32();
            EM_EVENT_IVS_TYPE eM_EVENT_IVS_TYPE = (EM_EVENT_IVS_TYPE)dwEventType;
            if (eM_EVENT_IVS_TYPE != EM_EVENT_IVS_TYPE.EVENT_IVS_TRAFFIC_MANUALSNAP)
            {
                if (eM_EVENT_IVS_TYPE == EM_EVENT_IVS_TYPE.EVENT_IVS_TRAFFICJUNCTION)
                {
                    // The event type checked above decides which struct layout pEventInfo is read
                    // as.
                    NET_DEV_EVENT_TRAFFICJUNCTION_INFO nET_DEV_EVENT_TRAFFICJUNCTION_INFO = (NET_DEV_EVENT_TRAFFICJUNCTION_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFICJUNCTION_INFO));
                    Form_BFMain.DHEventInfo dHEventInfo = new Form_BFMain.DHEventInfo();
                    string cCameraIP = Form_BFMain.controlList[value].cCameraIP;
                    dHEventInfo.PlateNumber = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stTrafficCar.szPlateNumber;
                    string plate = dHEventInfo.PlateNumber;
                    // An empty plate is replaced by a fixed placeholder text, which is then used
                    // for file names and the UI. dHEventInfo.PlateNumber keeps the empty value.
                    if (string.IsNullOrEmpty(plate))
                    {
                        plate = "无牌车";
                    }
                    dHEventInfo.PlateColor = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stTrafficCar.szPlateColor;
                    string plateColor = dHEventInfo.PlateColor;
                    // Known English colour names become Chinese labels. Any other plate colour is
                    // kept exactly as the device sent it.
                    switch (plateColor)
                    {
                        case "Blue":
                            dHEventInfo.PlateColor = "蓝色";
                            break;
                        case "Yellow":
                            dHEventInfo.PlateColor = "黄色";
                            break;
                        case "White":
                            dHEventInfo.PlateColor = "白色";
                            break;
                        case "Green":
                            dHEventInfo.PlateColor = "绿色";
                            break;
                        case "Black":
                            dHEventInfo.PlateColor = "黑色";
                            break;
                        default:
                            dHEventInfo.PlateColor = dHEventInfo.PlateColor;
                            break;
                    }
                    dHEventInfo.VehicleColor = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stTrafficCar.szVehicleColor;
                    string vehicleColor = dHEventInfo.VehicleColor;
                    // Unlike the plate colour, an unlisted vehicle colour is replaced by one
                    // catch-all label instead of being kept.
                    switch (vehicleColor)
                    {
                        case "Gray":
                            dHEventInfo.VehicleColor = "灰色";
                            break;
                        case "Blue":
                            dHEventInfo.VehicleColor = "蓝色";
                            break;
                        case "Red":
                            dHEventInfo.VehicleColor = "红色";
                            break;
                        case "Yellow":
                            dHEventInfo.VehicleColor = "黄色";
                            break;
                        case "White":
                            dHEventInfo.VehicleColor = "白色";
                            break;
                        case "Green":
                            dHEventInfo.VehicleColor = "绿色";
                            break;
                        case "Black":
                            dHEventInfo.VehicleColor = "黑色";
                            break;
                        default:
                            dHEventInfo.VehicleColor = "其他";
                            break;
                    }
                    // FileLenth and OffSet locate the plate crop inside the image buffer. They are
                    // read only in the crop step further down.
                    dHEventInfo.FileLenth = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stuObject.stPicInfo.dwFileLenth;
                    dHEventInfo.OffSet = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stuObject.stPicInfo.dwOffSet;
                    // The native buffer belongs to the SDK, so it is copied into a managed array
                    // before being written to files.
                    if (IntPtr.Zero != pBuffer && dwBufSize != 0u)
                    {
                        dHEventInfo.Buffer = new byte[dwBufSize];
                        Marshal.Copy(pBuffer, dHEventInfo.Buffer, 0, (int)dwBufSize);
                    }
                    // The false flag asks for the full-snapshot path. The plate passes through
                    // ToFileNamePart, so characters that are invalid in file names become
                    // underscores.
                    string fileUrl = Form_XJMain.GetFileUrl(false, Form_BFMain.ToFileNamePart(plate), cCameraIP);
                    // The plate-info update is queued before the file is written, so the UI may
                    // receive fileUrl before that file exists on disk.
                    base.BeginInvoke(this.qyUpdatePlateInfo2, new object[]
					{
						cCameraIP,
						plate,
						dHEventInfo.PlateColor,
						dHEventInfo.VehicleColor,
						dHEventInfo.VehicleType,
						fileUrl
					});
                    // Nothing is saved or displayed when the SDK sent no image bytes.
                    if (dwBufSize != 0u)
                    {
                        try
                        {
                            using (FileStream fileStream = new FileStream(fileUrl, FileMode.Create, FileAccess.Write))
                            {
                                fileStream.Write(dHEventInfo.Buffer, 0, dHEventInfo.Buffer.Length);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl + "|" + ex.Message);
                        }
                        // Existence is checked after the write, so a failed write is logged again
                        // as not found and no display is queued.
                        if (File.Exists(fileUrl))
                        {
                            // Type 1 marks a full snapshot, which is the only type ShowImg acts
                            // on.
                            base.BeginInvoke(Form_BFMain.onShowImg, new object[]
							{
								Form_BFMain.controlList[value].cCameraIP,
								fileUrl,
								1,
								plate
							});
                        }
                        else
                        {
                            Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl + "|本地找不到");
                        }
                        // The true flag asks for the plate-crop path.
                        string fileUrl2 = Form_XJMain.GetFileUrl(true, Form_BFMain.ToFileNamePart(plate), cCameraIP);
                        // The crop is written only when the offset and length are positive and the
                        // region fits in the buffer. Example: a 50000-byte buffer with OffSet
                        // 40000 and FileLenth 8000 needs 48000 bytes, so bytes 40000 to 47999 are
                        // copied. With FileLenth 12000 the total of 52000 exceeds the buffer, and
                        // the crop is skipped.
                        if (dHEventInfo.FileLenth != 0u && dHEventInfo.FileLenth > 0u && dHEventInfo.OffSet > 0u && (ulong)((long)dHEventInfo.Buffer.Length) >= dHEventInfo.OffSet + dHEventInfo.FileLenth)
                        {
                            try
                            {
                                byte[] sourceArray = new byte[dHEventInfo.OffSet];
                                Array.Copy(dHEventInfo.Buffer, 0L, sourceArray, 0L, (long)((ulong)(dHEventInfo.OffSet - 1u)));
                                byte[] plateImage = new byte[dHEventInfo.FileLenth];
                                // plateImage receives exactly FileLenth bytes, starting at index
                                // OffSet of the buffer.
                                Array.Copy(dHEventInfo.Buffer, (long)((ulong)dHEventInfo.OffSet), plateImage, 0L, (long)((ulong)dHEventInfo.FileLenth));
                                FileStream fileStream2 = new FileStream(fileUrl2, FileMode.Create, FileAccess.Write);
                                fileStream2.Write(plateImage, 0, plateImage.Length);
                                fileStream2.Close();
                                fileStream2.Dispose();
                                if (File.Exists(fileUrl2))
                                {
                                    // Type 2 marks the plate crop. ShowImg does nothing for this
                                    // type.
                                    base.BeginInvoke(Form_BFMain.onShowImg, new object[]
									{
										Form_BFMain.controlList[value].cCameraIP,
										fileUrl2,
										2,
										plate
									});
                                }
                                else
                                {
                                    Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl2 + "|本地找不到");
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.Error("图片保存错误|车牌特征图片：" + fileUrl2 + "|异常：" + ex.Message);
                            }
                        }
                    }
                }
            }
            else
            {
                // Manual-snap events go through the same steps as the junction branch, using their
                // own struct layout: plate placeholder, colour labels, buffer copy, snapshot file
                // and optional plate crop.
                NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO = (NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO));
                Form_BFMain.DHEventInfo dHEventInfo2 = new Form_BFMain.DHEventInfo();
                string cCameraIP2 = Form_BFMain.controlList[value].cCameraIP;
                dHEventInfo2.PlateNumber = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stTrafficCar.szPlateNumber;
                string plate = dHEventInfo2.PlateNumber;
                if (string.IsNullOrEmpty(plate))
                {
                    plate = "无牌车";
                }
                dHEventInfo2.PlateColor = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stTrafficCar.szPlateColor;
                string plateColor2 = dHEventInfo2.PlateColor;
                switch (plateColor2)
                {
                    case "Blue":
                        dHEventInfo2.PlateColor = "蓝色";
                        break;
                    case "Yellow":
                        dHEventInfo2.PlateColor = "黄色";
                        break;
                    case "White":
                        dHEventInfo2.PlateColor = "白色";
                        break;
                    case "Green":
                        dHEventInfo2.PlateColor = "绿色";
                        break;
                    case "Black":
                        dHEventInfo2.PlateColor = "黑色";
                        break;
                    default:
                        dHEventInfo2.PlateColor = dHEventInfo2.PlateColor;
                        break;
                }
                dHEventInfo2.VehicleColor = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stTrafficCar.szVehicleColor;
                string vehicleColor2 = dHEventInfo2.VehicleColor;
                switch (vehicleColor2)
                {
                    case "Gray":
                        dHEventInfo2.VehicleColor = "灰色";
                        break;
                    case "Blue":
                        dHEventInfo2.VehicleColor = "蓝色";
                        break;
                    case "Red":
                        dHEventInfo2.VehicleColor = "红色";
                        break;
                    case "Yellow":
                        dHEventInfo2.VehicleColor = "黄色";
                        break;
                    case "White":
                        dHEventInfo2.VehicleColor = "白色";
                        break;
                    case "Green":
                        dHEventInfo2.VehicleColor = "绿色";
                        break;
                    case "Black":
                        dHEventInfo2.VehicleColor = "黑色";
                        break;
                    default:
                        dHEventInfo2.VehicleColor = "其他";
                        break;
                }
                dHEventInfo2.FileLenth = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stuObject.stPicInfo.dwFileLenth;
                dHEventInfo2.OffSet = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stuObject.stPicInfo.dwOffSet;
                if (IntPtr.Zero != pBuffer && dwBufSize != 0u)
                {
                    dHEventInfo2.Buffer = new byte[dwBufSize];
                    Marshal.Copy(pBuffer, dHEventInfo2.Buffer, 0, (int)dwBufSize);
                }
                string fileUrl3 = Form_XJMain.GetFileUrl(false, Form_BFMain.ToFileNamePart(plate), cCameraIP2);
                base.BeginInvoke(this.qyUpdatePlateInfo2, new object[]
				{
					cCameraIP2,
					plate,
					dHEventInfo2.PlateColor,
					dHEventInfo2.VehicleColor,
					dHEventInfo2.VehicleType,
					fileUrl3
				});
                if (dwBufSize != 0u)
                {
                    try
                    {
                        using (FileStream fileStream3 = new FileStream(fileUrl3, FileMode.Create, FileAccess.Write))
                        {
                            fileStream3.Write(dHEventInfo2.Buffer, 0, dHEventInfo2.Buffer.Length);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl3 + "|" + ex.Message);
                    }
                    if (File.Exists(fileUrl3))
                    {
                        base.BeginInvoke(Form_BFMain.onShowImg, new object[]
						{
							Form_BFMain.controlList[value].cCameraIP,
							fileUrl3,
							1,
							plate
						});
                    }
                    else
                    {
                        Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl3 + "|本地找不到");
                    }
                    string fileUrl4 = Form_XJMain.GetFileUrl(true, Form_BFMain.ToFileNamePart(plate), cCameraIP2);
                    // Same bounds rule as the junction branch: the crop is taken only when OffSet
                    // + FileLenth fits within the copied buffer.
                    if (dHEventInfo2.FileLenth != 0u && dHEventInfo2.FileLenth > 0u && dHEventInfo2.OffSet > 0u && (ulong)((long)dHEventInfo2.Buffer.Length) >= dHEventInfo2.OffSet + dHEventInfo2.FileLenth)
                    {
                        try
                        {
                            byte[] sourceArray = new byte[dHEventInfo2.OffSet];
                            Array.Copy(dHEventInfo2.Buffer, 0L, sourceArray, 0L, (long)((ulong)(dHEventInfo2.OffSet - 1u)));
                            byte[] plateImage = new byte[dHEventInfo2.FileLenth];
                            Array.Copy(dHEventInfo2.Buffer, (long)((ulong)dHEventInfo2.OffSet), plateImage, 0L, (long)((ulong)dHEventInfo2.FileLenth));
                            FileStream fileStream4 = new FileStream(fileUrl4, FileMode.Create, FileAccess.Write);
                            fileStream4.Write(plateImage, 0, plateImage.Length);
                            fileStream4.Close();
                            fileStream4.Dispose();
                            if (File.Exists(fileUrl4))
                            {
                                base.BeginInvoke(Form_BFMain.onShowImg, new object[]
								{
									Form_BFMain.controlList[value].cCameraIP,
									fileUrl4,
									2,
									plate
								});
                            }
                            else
                            {
                                Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl4 + "|本地找不到");
                            }
                        }
                        catch (Exception ex2)
                        {
                            Log.Error("图片保存错误|车牌特征图片：" + fileUrl4 + "|异常：" + ex2.Message);
                        }
                    }
                }
            }
            // The callback returns 0 for every event, whether it was handled or ignored.
            return 0;
        }

        /// <summary>
        /// Copies a managed byte array into newly allocated unmanaged memory and returns the
        /// pointer. The caller owns the block and must release it with Marshal.FreeHGlobal. Only
        /// when the copy throws is the block freed here, before the exception is rethrown.
        /// </summary>
        public static IntPtr BytesToIntptr(byte[] bytes)
        {
            int num = bytes.Length;
            IntPtr intPtr = Marshal.AllocHGlobal(num);
            IntPtr result;
            try
            {
                Marshal.Copy(bytes, 0, intPtr, num);
                result = intPtr;
            }
            catch
            {
                Marshal.FreeHGlobal(intPtr);
                throw;
            }
            return result;
        }

        public static string GetPicUrlName(string str)
        {
            // Files are grouped in a per-day folder under the configured image root, and the
            // folder is created when missing.
            string text = ParkConfig.ParkImgUrl + "\\TempImage\\" + DateTime.Now.ToString("yyyy-MM-dd");
            if (!Directory.Exists(text))
            {
                Directory.CreateDirectory(text);
            }
            Random random = new Random();
            // The name is Temp, then the current time to milliseconds, a random number from 0 to
            // 9999, an underscore and the sanitised text. Two calls in the same millisecond
            // usually differ through the random part. No existence check is made here.
            string fileName = string.Concat(new object[]
			{
				text,
				"\\Temp",
				DateTime.Now.ToString("yyyyMMddHHmmssfff"),
				random.Next(10000),
				"_",
				Form_BFMain.ToFileNamePart(str)
			});
            fileName += ".JPG";
            return fileName;
        }

        /// <summary>
        /// Replaces each character listed by Path.GetInvalidFileNameChars with an underscore, so
        /// A/B becomes A_B. Null or empty input is returned unchanged.
        /// </summary>
        private static string ToFileNamePart(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            char[] invalid = Path.GetInvalidFileNameChars();
            char[] chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(invalid, chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// Writes raw picture bytes to a JPG in the dated TempImage folder, queues display of the
        /// result and returns the chosen path, even when the write failed. The lock on syncSaveImg
        /// keeps the name checks and the write of one call from interleaving with another thread's.
        /// bIsPlate adds the _plate suffix and selects display type 2 instead of 1.
        /// </summary>
        public string SaveImg(byte[] picData, string strIP, string strNumber, bool bIsPlate, uint nCapTime)
        {
            string result;
            lock (Form_BFMain.syncSaveImg)
            {
                if (string.IsNullOrEmpty(strNumber))
                {
                    // An empty number is replaced by a placeholder text, which is also what
                    // reaches onShowImg.
                    strNumber = "无车牌";
                }
                DateTime now = default(DateTime);
                // A capture time of zero means now. Otherwise nCapTime is counted in seconds from
                // a base of 08:00:00 on the Unix epoch day, for example 3600 gives 09:00:00 on
                // that day.
                if (nCapTime == 0u)
                {
                    now = DateTime.Now;
                }
                else
                {
                    now = DateTime.Parse("1970-01-01 08:00:00").AddSeconds(nCapTime);
                }
                string text = ParkConfig.ParkImgUrl + "\\TempImage\\" + now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(text))
                {
                    Directory.CreateDirectory(text);
                }
                Random random = new Random();
                string fileNumber = Form_BFMain.ToFileNamePart(strNumber);
                string fileName = string.Concat(new object[]
				{
					text,
					"\\Temp",
					now.ToString("yyyyMMddHHmmssfff"),
					random.Next(10000),
					"_",
					fileNumber
				});
                if (bIsPlate)
                {
                    fileName += "_plate";
                }
                fileName += ".JPG";
                // If the generated name is taken, up to ten fallback names are tried. Each is made
                // of the time to seconds, the number, an optional _plate, and _1 to _10. The first
                // free name is used; if all ten exist, the loop ends on _10 and FileMode.Create
                // overwrites that file.
                if (File.Exists(fileName))
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        fileName = text + "\\" + now.ToString("yyyyMMddHHmmss") + "_" + fileNumber;
                        if (bIsPlate)
                        {
                            fileName += "_plate";
                        }
                        fileName = fileName + "_" + i.ToString() + ".JPG";
                        if (!File.Exists(fileName))
                        {
                            break;
                        }
                    }
                }
                // A write failure is only logged. The existence check below then decides whether
                // anything is displayed.
                try
                {
                    FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                    BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                    binaryWriter.Write(picData);
                    binaryWriter.Close();
                    binaryWriter.Dispose();
                    fileStream.Close();
                    fileStream.Dispose();
                }
                catch (Exception ex)
                {
                    Log.Error("图片保存错误|图片：" + fileName + "|异常：" + ex.Message);
                }
                // Full pictures are queued as type 1 and plate pictures as type 2, each only when
                // the file is actually on disk.
                if (!bIsPlate)
                {
                    if (File.Exists(fileName))
                    {
                        base.BeginInvoke(Form_BFMain.onShowImg, new object[]
						{
							strIP,
							fileName,
							1,
							strNumber
						});
                    }
                    else
                    {
                        Log.Error("图片保存错误|车牌抓拍图片：" + fileName + "|本地找不到");
                    }
                }
                else
                {
                    if (File.Exists(fileName))
                    {
                        base.BeginInvoke(Form_BFMain.onShowImg, new object[]
						{
							strIP,
							fileName,
							2,
							strNumber
						});
                    }
                    else
                    {
                        Log.Error("图片保存错误|车牌特征图片：" + fileName + "|本地找不到");
                    }
                }
                result = fileName;
            }
            return result;
        }

        private void ShowImg(string IP, string ImgUrl, int type, string VNumber)
        {
            // Reached on the UI thread through onShowImg. An empty number or the literal ZP is
            // shown as the no-plate placeholder.
            if (string.IsNullOrEmpty(VNumber) || "ZP".Equals(VNumber))
            {
                VNumber = "无牌车";
            }
            // Only type 1 updates the view, and type 2 is ignored. The first controlList entry
            // whose camera IP matches supplies the panel index.
            if (type == 1)
            {
                Dictionary<int, ControlInfo>.Enumerator enumerator = Form_BFMain.controlList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    KeyValuePair<int, ControlInfo> current = enumerator.Current;
                    if (IP.Equals(current.Value.cCameraIP))
                    {
                        this.refreshImgAndVNumber(current.Value.index, ImgUrl, VNumber);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the plate text in the lane's title panel at index i. When showSnapPanels is set,
        /// it also loads the image into the panel two positions further on. A missing file does
        /// nothing, and any exception goes to the run log.
        /// </summary>
        private void refreshImgAndVNumber(int i, string ImgUrl, string VNumber)
        {
            if (File.Exists(ImgUrl))
            {
                try
                {
                    // The roof-photo label sends output to panel 1 and leaves the title text as it
                    // is.
                    if ("车顶照片".Equals(VNumber))
                    {
                        i = 1;
                    }
                    Park_ViewPanel.ViewPanel viewPanel = this.tableLayoutPanel.Controls[i] as Park_ViewPanel.ViewPanel;
                    if (!"车顶照片".Equals(VNumber))
                    {
                        viewPanel.LabelTitle = viewPanel.labelName.Tag.ToString() + "|识别:" + VNumber;
                    }
                    if (this.showSnapPanels)
                    {
                        // Snapshot panels sit two control positions after their title panels, so
                        // the layout of tableLayoutPanel must keep that order.
                        Park_ViewPanel.ViewPanel viewPanel2 = this.tableLayoutPanel.Controls[i + 2] as Park_ViewPanel.ViewPanel;
                        viewPanel2.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                        viewPanel2.panel_View.Tag = ImgUrl;
                        // The image is decoded from a stream and copied into a new Bitmap, so the
                        // file is not held open after the using blocks. The previous background
                        // image is disposed first to free its memory.
                        using (FileStream fileStream = new FileStream(ImgUrl, FileMode.Open, FileAccess.Read))
                        {
                            if (viewPanel2.panel_View.BackgroundImage != null)
                            {
                                viewPanel2.panel_View.BackgroundImage.Dispose();
                            }
                            using (Image image = Image.FromStream(fileStream))
                            {
                                viewPanel2.panel_View.BackgroundImage = new Bitmap(image);
                            }
                            fileStream.Close();
                            fileStream.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    RunLog.Save("图片显示异常：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// This overload updates only the title text and colour of panel i and leaves images alone.
        /// </summary>
        private void refreshImgAndVNumber(int i, string VNumber, Color color)
        {
            try
            {
                Park_ViewPanel.ViewPanel viewPanel = this.tableLayoutPanel.Controls[i] as Park_ViewPanel.ViewPanel;
                viewPanel.LabelTitle = viewPanel.labelName.Tag.ToString() + "|识别:" + VNumber;
                viewPanel.LabelTitleColor = color;
            }
            catch (Exception ex)
            {
                RunLog.Save("通道文字显示异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Reorders a colour string of at least six characters by swapping its first and last
        /// character pairs, so 112233 becomes 332211. Shorter input throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static string getColor16(string color)
        {
            string text = "";
            return string.Concat(new string[]
			{
				color[4].ToString(),
				color[5].ToString(),
				color[2].ToString(),
				color[3].ToString(),
				color[0].ToString(),
				color[1].ToString()
			});
        }

        /// <summary>
        /// Sets a fixed middle-panel height and gives each of the three group boxes a third of the
        /// table panel width. Integer division drops the remainder, so 1000 pixels gives 333 each.
        /// </summary>
        private void InItUISize()
        {
            this.panel_middle.Height = 100;
            this.groupBox1.Width = this.panel_Table.Width / 3;
            this.groupBox2.Width = this.panel_Table.Width / 3;
            this.groupBox3.Width = this.panel_Table.Width / 3;
        }

        /// <summary>
        /// Thread entry point. InitTree touches controls, so it is run on the UI thread through
        /// onInitTree.
        /// </summary>
        private void ThreadInitTree(object obj)
        {
            base.BeginInvoke(this.onInitTree);
        }

        /// <summary>
        /// Loads the user's role menus into user.rolePermission before the buttons are built,
        /// fetches the park areas, and sets HasSmallPark when any control row has cParkType 2. The
        /// pickers are set to today's full day before InItData runs its first query, which reads
        /// them.
        /// </summary>
        private void InitTree()
        {
            List<RoleMenu> list = Park_manage_dao.RoleMenuDao.selectByRole(Form_BFMain.user.roleId);
            Form_BFMain.user.rolePermission = list;
            Form_BFMain.parkAreasList = ControlDao.QueryArea();
            Form_BFMain.HasSmallPark = (DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cParkType=2") > 0);
            this.InItTopBtn();
            this.InItView();
            this.PickerStartDate.Value = DateTime.Now;
            this.PickerStartTime.Text = "00:00:00";
            this.PickerEndDate.Value = DateTime.Now;
            this.PickerEndTime.Text = "23:59:59";
            this.InItData();
            // The Android LCD details are set up only when that option is configured as 1.
            if (ParkConfig.ParkLCD_OpenAndroidLCD == 1)
            {
                Park_charge.unit.AndroidLCD.AndroidLCDUtil.InitControlDetails();
            }
        }

        /// <summary>
        /// Can be called from any thread; the refresh itself runs on the UI thread via
        /// onRefreshSitInvoke. The type argument is passed along, but RefreshSitInvoke does not use
        /// it.
        /// </summary>
        private void RefreshSit(int type)
        {
            base.BeginInvoke(onRefreshSitInvoke, new object[]
			{
				type
			});
        }

        private void RefreshSitInvoke(int type)
        {
            // All counts start from today's midnight: vehicles that entered, then check-log
            // entries in state 1 and in state 2. The grid is then reloaded with the current
            // filter.
            string str = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            this.label_InParkCount.Text = DBHelper.ExecuteValue("select count(1) from Sys_Park_InParkRecords where InParkTime>='" + str + "'");
            this.labelState1.Text = DBHelper.ExecuteValue("select count(1) from Sys_Park_CheckBfLog where checkState=1 and checkTime>='" + str + "'");
            this.labelState2.Text = DBHelper.ExecuteValue("select count(1) from Sys_Park_CheckBfLog where checkState=2 and checkTime>='" + str + "'");
            this.InitInOutRecords();
        }

        private void BtnQuery3_Click(object sender, EventArgs e)
        {
            this.InitInOutRecords();
        }

        /// <summary>
        /// Turns auto width off so each column is fitted to its content, pins the first column to
        /// the left, alternates row colours and highlights the focused row, then loads the records.
        /// </summary>
        private void InItData()
        {
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            for (int i = 0; i < this.gridView1.Columns.Count; i++)
            {
                this.gridView1.BestFitColumns();
                this.gridView1.Columns[i].BestFit();
            }
            this.gridView1.IndicatorWidth = 60;
            this.gridView1.Appearance.EvenRow.BackColor = Color.FromArgb(150, 237, 243, 254);
            this.gridView1.Appearance.OddRow.BackColor = Color.FromArgb(150, 199, 237, 204);
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.Columns[0].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Appearance.FocusedRow.BackColor = Color.DodgerBlue;
            this.InitInOutRecords();
        }

        /// <summary>
        /// Fills the grid with up to 10000 check-log rows between the picker start and end values,
        /// newest first, optionally filtered by a plate substring. If the query fails, the grid
        /// receives null and shows no rows.
        /// </summary>
        private void InitInOutRecords()
        {
            DataTable dataTable = null;
            string startTime = this.PickerStartDate.Text + " " + this.PickerStartTime.Text;
            string endTime = this.PickerEndDate.Text + " " + this.PickerEndTime.Text;
            string plateFilter = "";
            if (!string.IsNullOrEmpty(this.textBox_plate.Text))
            {
                // Single quotes in the typed plate are doubled so the text stays inside the SQL
                // string literal.
                plateFilter = "and plateNumber like '%" + this.textBox_plate.Text.Replace("'", "''") + "%'";
            }
            try
            {
                string sql = "select Top 10000 * from Sys_Park_CheckBfLog where checkTime>='" + startTime + "' and checkTime<='" + endTime + "' " + plateFilter + " ORDER BY checkTime desc";
                dataTable = DBHelper.ExecuteDataTable(sql);
            }
            catch (Exception ex)
            {
                Log.Error("审核记录查询异常：" + ex.Message);
            }
            this.gridControl1.DataSource = dataTable;
        }

        /// <summary>
        /// Shows 1-based row numbers in the indicator column. Negative handles, which the grid uses
        /// for group rows, are skipped.
        /// </summary>
        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle > -1)
            {
                int rowHandle = e.RowHandle + 1;
                e.Info.DisplayText = rowHandle.ToString();
            }
        }

        /// <summary>
        /// Shows checkState 1 as agreed and 2 as refused, and any other non-null value as unknown.
        /// Only the displayed text changes, not the stored value.
        /// </summary>
        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "checkState" && e.Value != null)
            {
                string text = "未知";
                if ("1".Equals(e.Value.ToString()))
                {
                    text = "已同意";
                }
                else
                {
                    if ("2".Equals(e.Value.ToString()))
                    {
                        text = "已拒绝";
                    }
                }
                e.DisplayText = text;
            }
        }
    }
}
