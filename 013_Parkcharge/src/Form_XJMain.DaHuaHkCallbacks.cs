/*
 * Turns licence-plate recognition events from two families of camera SDK callbacks into saved
 * pictures and interface updates. The Dahua analyzer callbacks, one for the standard structs and
 * one for the OEM structs, handle traffic-junction and manual-snapshot events. Each one translates
 * the colours into Chinese names and copies the native picture buffer into a managed array. It
 * then posts the plate data to qyUpdatePlateInfo2, writes the full image and an optional plate
 * crop to disk, and posts each file that exists to onShowImg. Alarm messages pass from
 * MsgCallback_V31 through AlarmMessageHandle to one of two plate parsers, chosen by command code;
 * each decodes the licence, maps a numeric colour code, saves the pictures and posts to
 * qyUpdatePlateInfo and onShowImg. The Dahua path finds the camera IP through controlList, keyed
 * by the callback's user value, while the alarm path reads it from the alarmer record.
 * GetPicUrlName and BytesToIntptr are standalone helpers.
 */
using HPSocketCS;
using Park_cameraSDK;
using Park_cameraSDK.DaHua;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.control;
using Park_common.entity.park;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Park_common.logs;
using OEM = Park_cameraSDK.DaHua.OEM;

namespace Park_charge
{
	public partial class Form_XJMain : Form
	{
		internal partial class CameraCallbacks // 相机SDK回调，出入库界面与磅房界面共用（见Form_XJMain.Cameras.cs）
		{
		/// <summary>
		/// Handles one Dahua analyzer event and returns 0 on every path. Only manual-snapshot and
		/// traffic-junction events do any work; other event types fall through untouched. The image
		/// bytes are copied into a managed array, and every later step works on that copy.
		/// </summary>
		internal int DHAnalyzerDataCallBack(IntPtr lAnalyzerHandle, uint dwEventType, IntPtr pEventInfo, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser, int nSequence, IntPtr reserved)
		{
			// dwUser is read as a 32-bit key into controlList; a key with no entry makes the
			// lookups below throw out of this callback.
			int hashCode = dwUser.ToInt32();
			EM_EVENT_IVS_TYPE eM_EVENT_IVS_TYPE = (EM_EVENT_IVS_TYPE)dwEventType;
			// Manual_SNAP is handled by the else branch at the bottom, so inside this branch only
			// TRAFFIC_JUNCTION is processed.
			if (eM_EVENT_IVS_TYPE != EM_EVENT_IVS_TYPE.Manual_SNAP)
			{
				if (eM_EVENT_IVS_TYPE == EM_EVENT_IVS_TYPE.TRAFFIC_JUNCTION)
				{
					// The event pointer is marshalled into the junction struct only after the type
					// check has confirmed that this is a junction event.
					NET_DEV_EVENT_TRAFFICJUNCTION_INFO nET_DEV_EVENT_TRAFFICJUNCTION_INFO = (NET_DEV_EVENT_TRAFFICJUNCTION_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFICJUNCTION_INFO));
					Form_XJMain.DHEventInfo dHEventInfo = new Form_XJMain.DHEventInfo();
					string dwIP = controlList[hashCode].cCameraIP;
					dHEventInfo.PlateNumber = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stTrafficCar.szPlateNumber;
					// carnumber feeds the file names and the interface; an empty recognised plate
					// becomes the 无牌车 placeholder, while PlateNumber itself stays empty.
					string carnumber = dHEventInfo.PlateNumber;
					if (string.IsNullOrEmpty(dHEventInfo.PlateNumber))
					{
						carnumber = "无牌车";
					}
					dHEventInfo.PlateColor = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stTrafficCar.szPlateColor;
					string plateColor = dHEventInfo.PlateColor;
					// Known SDK colour words map to Chinese names; any other plate colour, an
					// empty one included, is kept exactly as the SDK sent it.
					if (plateColor == "Blue")
					{
						dHEventInfo.PlateColor = "蓝色";
					}
					else if (plateColor == "Yellow")
					{
						dHEventInfo.PlateColor = "黄色";
					}
					else if (plateColor == "White")
					{
						dHEventInfo.PlateColor = "白色";
					}
					else if (plateColor == "Green")
					{
						dHEventInfo.PlateColor = "绿色";
					}
					else if (plateColor == "Black")
					{
						dHEventInfo.PlateColor = "黑色";
					}
					else
					{
						dHEventInfo.PlateColor = dHEventInfo.PlateColor;
					}
					dHEventInfo.PlateType = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stTrafficCar.szPlateType;
					dHEventInfo.VehicleColor = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stTrafficCar.szVehicleColor;
					string vehicleColor = dHEventInfo.VehicleColor;
					// Vehicle colours map the same way, except that any unlisted value becomes 其他.
					if (vehicleColor == "Gray")
					{
						dHEventInfo.VehicleColor = "灰色";
					}
					else if (vehicleColor == "Blue")
					{
						dHEventInfo.VehicleColor = "蓝色";
					}
					else if (vehicleColor == "Red")
					{
						dHEventInfo.VehicleColor = "红色";
					}
					else if (vehicleColor == "Yellow")
					{
						dHEventInfo.VehicleColor = "黄色";
					}
					else if (vehicleColor == "White")
					{
						dHEventInfo.VehicleColor = "白色";
					}
					else if (vehicleColor == "Green")
					{
						dHEventInfo.VehicleColor = "绿色";
					}
					else if (vehicleColor == "Black")
					{
						dHEventInfo.VehicleColor = "黑色";
					}
					else
					{
						dHEventInfo.VehicleColor = "其他";
					}
					// FileLenth and OffSet locate the plate crop inside the full picture buffer
					// and are used further down to cut it out.
					dHEventInfo.FileLenth = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stuObject.stPicInfo.dwFileLenth;
					dHEventInfo.OffSet = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stuObject.stPicInfo.dwOffSet;
					// Buffer stays null when the SDK passes no pointer or a zero size.
					if (IntPtr.Zero != pBuffer && dwBufSize != 0U)
					{
						dHEventInfo.Buffer = new byte[dwBufSize];
						Marshal.Copy(pBuffer, dHEventInfo.Buffer, 0, (int)dwBufSize);
					}
					// The false call yields the path for the full capture; the plate crop gets its
					// own path from the true call further down.
					string fileUrl = GetFileUrl(false, carnumber, dwIP);
					// The plate data is queued for the interface before the picture is written, so
					// the handler receives a path whose file may not exist yet; BeginInvoke
					// returns without waiting.
					this.BeginInvoke(this.qyUpdatePlateInfo2, new object[]
					{
						dwIP,
						carnumber,
						dHEventInfo.PlateColor,
						dHEventInfo.VehicleColor,
						dHEventInfo.VehicleType,
						fileUrl
					});
					// All image work is skipped when the SDK reports a zero buffer size; the
					// interface update above has already been queued regardless.
					if (dwBufSize != 0U)
					{
						try
						{
							// FileMode.Create replaces any file already at that path; a write
							// error is logged, and processing still continues to the existence
							// check.
							using (FileStream fileStream = new FileStream(fileUrl, FileMode.Create, FileAccess.Write))
							{
								fileStream.Write(dHEventInfo.Buffer, 0, dHEventInfo.Buffer.Length);
							}
						}
						catch (Exception ex)
						{
							Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl + "|" + ex.Message);
						}
						// A picture is shown only when its file is on disk; the 1 marks the full
						// capture, and the 2 used below marks the plate crop.
						if (File.Exists(fileUrl))
						{
							this.BeginInvoke(onShowImg, new object[]
							{
								controlList[hashCode].cCameraIP,
								fileUrl,
								1,
								carnumber
							});
						}
						else
						{
							Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl + "|本地找不到");
						}
						string plateFileUrl = GetFileUrl(true, carnumber, dwIP);
						// The crop is cut only when its length and offset are positive and offset
						// plus length fits in the buffer. Example: a 200000-byte buffer with
						// OffSet 150000 and FileLenth 8000 passes (158000 ≤ 200000), and bytes
						// 150000 to 157999 become the crop.
						if (dHEventInfo.FileLenth != 0U && dHEventInfo.FileLenth > 0U && dHEventInfo.OffSet > 0U)
						{
							if (dHEventInfo.Buffer.Length >= dHEventInfo.OffSet + dHEventInfo.FileLenth)
							{
								// The empty catch swallows any failure while cutting or writing
								// the crop, so in that case no crop is shown and nothing is
								// logged.
								try
								{
									byte[] sourceArray = new byte[dHEventInfo.OffSet];
									Array.Copy(dHEventInfo.Buffer, 0L, sourceArray, 0L, (long)((ulong)(dHEventInfo.OffSet - 1U)));
									byte[] plateImage = new byte[dHEventInfo.FileLenth];
									Array.Copy(dHEventInfo.Buffer, (long)((ulong)dHEventInfo.OffSet), plateImage, 0L, (long)((ulong)dHEventInfo.FileLenth));
									FileStream fileStream2 = new FileStream(plateFileUrl, FileMode.Create, FileAccess.Write);
									fileStream2.Write(plateImage, 0, plateImage.Length);
									fileStream2.Close();
									fileStream2.Dispose();
									if (File.Exists(plateFileUrl))
									{
										this.BeginInvoke(onShowImg, new object[]
										{
											controlList[hashCode].cCameraIP,
											plateFileUrl,
											2,
											carnumber
										});
									}
									else
									{
										Log.Error("图片保存错误|车牌抓拍图片：" + plateFileUrl + "|本地找不到");
									}
								}
								catch (Exception)
								{
								}
							}
						}
					}
				}
			}
			else
			{
				// Manual snapshots take the same steps as the junction branch but with the
				// manual-snap struct; the one difference is that an unknown plate colour becomes
				// 其他 here instead of being kept.
				NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO = (NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO));
				Form_XJMain.DHEventInfo dHEventInfo2 = new Form_XJMain.DHEventInfo();
				string dwIP2 = controlList[hashCode].cCameraIP;
				dHEventInfo2.PlateNumber = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stTrafficCar.szPlateNumber;
				string carnumber2 = dHEventInfo2.PlateNumber;
				if (string.IsNullOrEmpty(dHEventInfo2.PlateNumber))
				{
					carnumber2 = "无牌车";
				}
				dHEventInfo2.PlateColor = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stTrafficCar.szPlateColor;
				string plateColor2 = dHEventInfo2.PlateColor;
				if (plateColor2 == "Blue")
				{
					dHEventInfo2.PlateColor = "蓝色";
				}
				else if (plateColor2 == "Yellow")
				{
					dHEventInfo2.PlateColor = "黄色";
				}
				else if (plateColor2 == "White")
				{
					dHEventInfo2.PlateColor = "白色";
				}
				else if (plateColor2 == "Green")
				{
					dHEventInfo2.PlateColor = "绿色";
				}
				else if (plateColor2 == "Black")
				{
					dHEventInfo2.PlateColor = "黑色";
				}
				else
				{
					dHEventInfo2.PlateColor = "其他";
				}
				dHEventInfo2.PlateType = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stTrafficCar.szPlateType;
				dHEventInfo2.VehicleColor = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stTrafficCar.szVehicleColor;
				string vehicleColor2 = dHEventInfo2.VehicleColor;
				if (vehicleColor2 == "Gray")
				{
					dHEventInfo2.VehicleColor = "灰色";
				}
				else if (vehicleColor2 == "Blue")
				{
					dHEventInfo2.VehicleColor = "蓝色";
				}
				else if (vehicleColor2 == "Red")
				{
					dHEventInfo2.VehicleColor = "红色";
				}
				else if (vehicleColor2 == "Yellow")
				{
					dHEventInfo2.VehicleColor = "黄色";
				}
				else if (vehicleColor2 == "White")
				{
					dHEventInfo2.VehicleColor = "白色";
				}
				else if (vehicleColor2 == "Green")
				{
					dHEventInfo2.VehicleColor = "绿色";
				}
				else if (vehicleColor2 == "Black")
				{
					dHEventInfo2.VehicleColor = "黑色";
				}
				else
				{
					dHEventInfo2.VehicleColor = "其他";
				}
				dHEventInfo2.FileLenth = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stuObject.stPicInfo.dwFileLenth;
				dHEventInfo2.OffSet = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stuObject.stPicInfo.dwOffSet;
				// As in the junction branch, Buffer is filled only when both the pointer and the
				// size are non-zero.
				if (IntPtr.Zero != pBuffer && dwBufSize != 0U)
				{
					dHEventInfo2.Buffer = new byte[dwBufSize];
					Marshal.Copy(pBuffer, dHEventInfo2.Buffer, 0, (int)dwBufSize);
				}
				string fileUrl = GetFileUrl(false, carnumber2, dwIP2);
				this.BeginInvoke(this.qyUpdatePlateInfo2, new object[]
				{
					dwIP2,
					carnumber2,
					dHEventInfo2.PlateColor,
					dHEventInfo2.VehicleColor,
					dHEventInfo2.VehicleType,
					fileUrl
				});
				// The full picture is written, checked and shown as in the junction branch before
				// the plate crop is attempted.
				if (dwBufSize != 0U)
				{
					try
					{
						using (FileStream fileStream3 = new FileStream(fileUrl, FileMode.Create, FileAccess.Write))
						{
							fileStream3.Write(dHEventInfo2.Buffer, 0, dHEventInfo2.Buffer.Length);
						}
					}
					catch (Exception ex)
					{
						Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl + "|" + ex.Message);
					}
					if (File.Exists(fileUrl))
					{
						this.BeginInvoke(onShowImg, new object[]
						{
							controlList[hashCode].cCameraIP,
							fileUrl,
							1,
							carnumber2
						});
					}
					else
					{
						Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl + "|本地找不到");
					}
					string plateFileUrl = GetFileUrl(true, carnumber2, dwIP2);
					// The same bounds rule as in the junction branch decides whether a plate crop
					// is cut from this snapshot's buffer.
					if (dHEventInfo2.FileLenth != 0U && dHEventInfo2.FileLenth > 0U && dHEventInfo2.OffSet > 0U)
					{
						if (dHEventInfo2.Buffer.Length >= dHEventInfo2.OffSet + dHEventInfo2.FileLenth)
						{
							try
							{
								byte[] sourceArray = new byte[dHEventInfo2.OffSet];
								Array.Copy(dHEventInfo2.Buffer, 0L, sourceArray, 0L, (long)((ulong)(dHEventInfo2.OffSet - 1U)));
								byte[] plateImage = new byte[dHEventInfo2.FileLenth];
								Array.Copy(dHEventInfo2.Buffer, (long)((ulong)dHEventInfo2.OffSet), plateImage, 0L, (long)((ulong)dHEventInfo2.FileLenth));
								FileStream fileStream4 = new FileStream(plateFileUrl, FileMode.Create, FileAccess.Write);
								fileStream4.Write(plateImage, 0, plateImage.Length);
								fileStream4.Close();
								fileStream4.Dispose();
								if (File.Exists(plateFileUrl))
								{
									this.BeginInvoke(onShowImg, new object[]
									{
										controlList[hashCode].cCameraIP,
										plateFileUrl,
										2,
										carnumber2
									});
								}
								else
								{
									Log.Error("图片保存错误|车牌抓拍图片：" + plateFileUrl + "|本地找不到");
								}
							}
							catch (Exception)
							{
							}
						}
					}
				}
			}
			// 0 is returned for every event, including ignored types and events whose pictures
			// failed to save.
			return 0;
		}
		}

		/// <summary>
		/// Performs the same processing as DHAnalyzerDataCallBack but reads the OEM enum and
		/// structs, and posts through the form's own BeginInvoke, which queues work onto its UI
		/// thread. Two differences: PlateType is never filled, and in both branches an unknown
		/// plate colour is kept as sent.
		/// </summary>
		private int DHAnalyzerDataCallBack2(IntPtr lAnalyzerHandle, uint dwEventType, IntPtr pEventInfo, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser, int nSequence, IntPtr reserved)
		{
			// The user value is again the controlList key that supplies the camera IP for this
			// event.
			int hashCode = dwUser.ToInt32();
			OEM.EM_EVENT_IVS_TYPE eM_EVENT_IVS_TYPE = (OEM.EM_EVENT_IVS_TYPE)dwEventType;
			if (eM_EVENT_IVS_TYPE != OEM.EM_EVENT_IVS_TYPE.Manual_SNAP)
			{
				if (eM_EVENT_IVS_TYPE == OEM.EM_EVENT_IVS_TYPE.TRAFFIC_JUNCTION)
				{
					OEM.NET_DEV_EVENT_TRAFFICJUNCTION_INFO nET_DEV_EVENT_TRAFFICJUNCTION_INFO = (OEM.NET_DEV_EVENT_TRAFFICJUNCTION_INFO)Marshal.PtrToStructure(pEventInfo, typeof(OEM.NET_DEV_EVENT_TRAFFICJUNCTION_INFO));
					Form_XJMain.DHEventInfo dHEventInfo = new Form_XJMain.DHEventInfo();
					string dwIP = Form_XJMain.controlList[hashCode].cCameraIP;
					dHEventInfo.PlateNumber = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stTrafficCar.szPlateNumber;
					string carnumber = dHEventInfo.PlateNumber;
					if (string.IsNullOrEmpty(dHEventInfo.PlateNumber))
					{
						carnumber = "无牌车";
					}
					dHEventInfo.PlateColor = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stTrafficCar.szPlateColor;
					string plateColor = dHEventInfo.PlateColor;
					// Unlike the first callback's manual branch, neither branch here turns an
					// unlisted plate colour into 其他.
					if (plateColor == "Blue")
					{
						dHEventInfo.PlateColor = "蓝色";
					}
					else if (plateColor == "Yellow")
					{
						dHEventInfo.PlateColor = "黄色";
					}
					else if (plateColor == "White")
					{
						dHEventInfo.PlateColor = "白色";
					}
					else if (plateColor == "Green")
					{
						dHEventInfo.PlateColor = "绿色";
					}
					else if (plateColor == "Black")
					{
						dHEventInfo.PlateColor = "黑色";
					}
					else
					{
						dHEventInfo.PlateColor = dHEventInfo.PlateColor;
					}
					dHEventInfo.VehicleColor = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stTrafficCar.szVehicleColor;
					string vehicleColor = dHEventInfo.VehicleColor;
					if (vehicleColor == "Gray")
					{
						dHEventInfo.VehicleColor = "灰色";
					}
					else if (vehicleColor == "Blue")
					{
						dHEventInfo.VehicleColor = "蓝色";
					}
					else if (vehicleColor == "Red")
					{
						dHEventInfo.VehicleColor = "红色";
					}
					else if (vehicleColor == "Yellow")
					{
						dHEventInfo.VehicleColor = "黄色";
					}
					else if (vehicleColor == "White")
					{
						dHEventInfo.VehicleColor = "白色";
					}
					else if (vehicleColor == "Green")
					{
						dHEventInfo.VehicleColor = "绿色";
					}
					else if (vehicleColor == "Black")
					{
						dHEventInfo.VehicleColor = "黑色";
					}
					else
					{
						dHEventInfo.VehicleColor = "其他";
					}
					dHEventInfo.FileLenth = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stuObject.stPicInfo.dwFileLenth;
					dHEventInfo.OffSet = nET_DEV_EVENT_TRAFFICJUNCTION_INFO.stuObject.stPicInfo.dwOffSet;
					if (IntPtr.Zero != pBuffer && dwBufSize != 0U)
					{
						dHEventInfo.Buffer = new byte[dwBufSize];
						Marshal.Copy(pBuffer, dHEventInfo.Buffer, 0, (int)dwBufSize);
					}
					string fileUrl = GetFileUrl(false, carnumber, dwIP);
					// The update is queued before any file is written, so the handler may run
					// before the picture exists.
					base.BeginInvoke(this.qyUpdatePlateInfo2, new object[]
					{
						dwIP,
						carnumber,
						dHEventInfo.PlateColor,
						dHEventInfo.VehicleColor,
						dHEventInfo.VehicleType,
						fileUrl
					});
					if (dwBufSize != 0U)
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
						if (File.Exists(fileUrl))
						{
							base.BeginInvoke(Form_XJMain.onShowImg, new object[]
							{
								Form_XJMain.controlList[hashCode].cCameraIP,
								fileUrl,
								1,
								carnumber
							});
						}
						else
						{
							Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl + "|本地找不到");
						}
						string plateFileUrl = GetFileUrl(true, carnumber, dwIP);
						// Same bounds rule as above: positive length and offset, and OffSet +
						// FileLenth no greater than Buffer.Length.
						if (dHEventInfo.FileLenth != 0U && dHEventInfo.FileLenth > 0U && dHEventInfo.OffSet > 0U)
						{
							if (dHEventInfo.Buffer.Length >= dHEventInfo.OffSet + dHEventInfo.FileLenth)
							{
								try
								{
									byte[] sourceArray = new byte[dHEventInfo.OffSet];
									Array.Copy(dHEventInfo.Buffer, 0L, sourceArray, 0L, (long)((ulong)(dHEventInfo.OffSet - 1U)));
									byte[] plateImage = new byte[dHEventInfo.FileLenth];
									Array.Copy(dHEventInfo.Buffer, (long)((ulong)dHEventInfo.OffSet), plateImage, 0L, (long)((ulong)dHEventInfo.FileLenth));
									FileStream fileStream2 = new FileStream(plateFileUrl, FileMode.Create, FileAccess.Write);
									fileStream2.Write(plateImage, 0, plateImage.Length);
									fileStream2.Close();
									fileStream2.Dispose();
									if (File.Exists(plateFileUrl))
									{
										base.BeginInvoke(Form_XJMain.onShowImg, new object[]
										{
											Form_XJMain.controlList[hashCode].cCameraIP,
											plateFileUrl,
											2,
											carnumber
										});
									}
									else
									{
										Log.Error("图片保存错误|车牌抓拍图片：" + plateFileUrl + "|本地找不到");
									}
								}
								catch (Exception)
								{
								}
							}
						}
					}
				}
			}
			else
			{
				// The manual-snapshot branch mirrors the junction branch above, using the OEM
				// manual-snap struct.
				OEM.NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO = (OEM.NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO)Marshal.PtrToStructure(pEventInfo, typeof(OEM.NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO));
				Form_XJMain.DHEventInfo dHEventInfo2 = new Form_XJMain.DHEventInfo();
				string dwIP2 = Form_XJMain.controlList[hashCode].cCameraIP;
				dHEventInfo2.PlateNumber = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stTrafficCar.szPlateNumber;
				string carnumber2 = dHEventInfo2.PlateNumber;
				if (string.IsNullOrEmpty(dHEventInfo2.PlateNumber))
				{
					carnumber2 = "无牌车";
				}
				dHEventInfo2.PlateColor = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stTrafficCar.szPlateColor;
				string plateColor2 = dHEventInfo2.PlateColor;
				if (plateColor2 == "Blue")
				{
					dHEventInfo2.PlateColor = "蓝色";
				}
				else if (plateColor2 == "Yellow")
				{
					dHEventInfo2.PlateColor = "黄色";
				}
				else if (plateColor2 == "White")
				{
					dHEventInfo2.PlateColor = "白色";
				}
				else if (plateColor2 == "Green")
				{
					dHEventInfo2.PlateColor = "绿色";
				}
				else if (plateColor2 == "Black")
				{
					dHEventInfo2.PlateColor = "黑色";
				}
				else
				{
					dHEventInfo2.PlateColor = dHEventInfo2.PlateColor;
				}
				dHEventInfo2.VehicleColor = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stTrafficCar.szVehicleColor;
				string vehicleColor2 = dHEventInfo2.VehicleColor;
				if (vehicleColor2 == "Gray")
				{
					dHEventInfo2.VehicleColor = "灰色";
				}
				else if (vehicleColor2 == "Blue")
				{
					dHEventInfo2.VehicleColor = "蓝色";
				}
				else if (vehicleColor2 == "Red")
				{
					dHEventInfo2.VehicleColor = "红色";
				}
				else if (vehicleColor2 == "Yellow")
				{
					dHEventInfo2.VehicleColor = "黄色";
				}
				else if (vehicleColor2 == "White")
				{
					dHEventInfo2.VehicleColor = "白色";
				}
				else if (vehicleColor2 == "Green")
				{
					dHEventInfo2.VehicleColor = "绿色";
				}
				else if (vehicleColor2 == "Black")
				{
					dHEventInfo2.VehicleColor = "黑色";
				}
				else
				{
					dHEventInfo2.VehicleColor = "其他";
				}
				dHEventInfo2.FileLenth = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stuObject.stPicInfo.dwFileLenth;
				dHEventInfo2.OffSet = nET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.stuObject.stPicInfo.dwOffSet;
				if (IntPtr.Zero != pBuffer && dwBufSize != 0U)
				{
					dHEventInfo2.Buffer = new byte[dwBufSize];
					Marshal.Copy(pBuffer, dHEventInfo2.Buffer, 0, (int)dwBufSize);
				}
				string fileUrl = GetFileUrl(false, carnumber2, dwIP2);
				base.BeginInvoke(this.qyUpdatePlateInfo2, new object[]
				{
					dwIP2,
					carnumber2,
					dHEventInfo2.PlateColor,
					dHEventInfo2.VehicleColor,
					dHEventInfo2.VehicleType,
					fileUrl
				});
				if (dwBufSize != 0U)
				{
					try
					{
						using (FileStream fileStream3 = new FileStream(fileUrl, FileMode.Create, FileAccess.Write))
						{
							fileStream3.Write(dHEventInfo2.Buffer, 0, dHEventInfo2.Buffer.Length);
						}
					}
					catch (Exception ex)
					{
						Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl + "|" + ex.Message);
					}
					if (File.Exists(fileUrl))
					{
						base.BeginInvoke(Form_XJMain.onShowImg, new object[]
						{
							Form_XJMain.controlList[hashCode].cCameraIP,
							fileUrl,
							1,
							carnumber2
						});
					}
					else
					{
						Log.Error("图片保存错误|车牌抓拍图片：" + fileUrl + "|本地找不到");
					}
					string plateFileUrl = GetFileUrl(true, carnumber2, dwIP2);
					if (dHEventInfo2.FileLenth != 0U && dHEventInfo2.FileLenth > 0U && dHEventInfo2.OffSet > 0U)
					{
						if (dHEventInfo2.Buffer.Length >= dHEventInfo2.OffSet + dHEventInfo2.FileLenth)
						{
							try
							{
								byte[] sourceArray = new byte[dHEventInfo2.OffSet];
								Array.Copy(dHEventInfo2.Buffer, 0L, sourceArray, 0L, (long)((ulong)(dHEventInfo2.OffSet - 1U)));
								byte[] plateImage = new byte[dHEventInfo2.FileLenth];
								Array.Copy(dHEventInfo2.Buffer, (long)((ulong)dHEventInfo2.OffSet), plateImage, 0L, (long)((ulong)dHEventInfo2.FileLenth));
								FileStream fileStream4 = new FileStream(plateFileUrl, FileMode.Create, FileAccess.Write);
								fileStream4.Write(plateImage, 0, plateImage.Length);
								fileStream4.Close();
								fileStream4.Dispose();
								if (File.Exists(plateFileUrl))
								{
									base.BeginInvoke(Form_XJMain.onShowImg, new object[]
									{
										Form_XJMain.controlList[hashCode].cCameraIP,
										plateFileUrl,
										2,
										carnumber2
									});
								}
								else
								{
									Log.Error("图片保存错误|车牌抓拍图片：" + plateFileUrl + "|本地找不到");
								}
							}
							catch (Exception)
							{
							}
						}
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Copies a managed array into unmanaged memory obtained with AllocHGlobal and returns its
		/// address; the memory is released here only when the copy fails, otherwise it belongs to the caller.
		/// </summary>
		public static IntPtr BytesToIntptr(byte[] bytes)
		{
			// A null array throws here, before any unmanaged memory is allocated.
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
				// The block is freed before rethrowing, because no caller ever receives its
				// address when the copy fails.
				Marshal.FreeHGlobal(intPtr);
				throw;
			}
			return result;
		}

		private void MsgCallback_SerialStart(int lSerialHandle, string pRecvDataBuffer, uint dwBufSize, uint dwUser)
		{
		}

		/// <summary>
		/// The alarm is handled synchronously on the calling thread, and true is returned to the
		/// SDK whatever the handling produced.
		/// </summary>
		private bool MsgCallback_V31(int lCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
		{
			this.AlarmMessageHandle(lCommand, ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
			return true;
		}

		private void AlarmMessageHandle(int lCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
		{
			// Only two command codes are acted on: 12368 goes to the NET_ITS_PLATE_RESULT parser
			// and 10240 goes to the NET_DVR_PLATE_RESULT parser; every other code is dropped.
			if (lCommand == 12368)
			{
				this.ProcessCommAlarm_Plate(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
				return;
			}
			if (lCommand != 10240)
			{
				return;
			}
			this.ProcessCommAlarm_Plate_Old(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
		}

		private void ProcessCommAlarm_Plate_Old(ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
		{
			// flag records whether the struct could be marshalled; if it could not, the error is
			// logged and nothing else happens.
			bool flag = true;
			CHCNetSDK.NET_DVR_PLATE_RESULT structure = default(CHCNetSDK.NET_DVR_PLATE_RESULT);
			try
			{
				structure = (CHCNetSDK.NET_DVR_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_DVR_PLATE_RESULT));
			}
			catch (Exception ex)
			{
				flag = false;
				Log.Error("E型相机车牌回调异常：" + ex.Message);
			}
			if (flag)
			{
				string carnumber = "";
				string text = "";
				string carDeviceip = "";
				// Any decoding, path or posting failure in this block is logged with the same
				// message that is used for a marshalling failure.
				try
				{
					// The licence bytes are decoded with the system default code page. Trim strips
					// only whitespace, so NUL padding survives until the Replace. The first
					// character is dropped: "AB12\0\0" becomes "B12\0\0" and then "B12". A
					// zero-length decode makes Substring throw, which is logged.
					carnumber = Encoding.Default.GetString(structure.struPlateInfo.sLicense).Trim();
					carnumber = carnumber.Substring(1, carnumber.Length - 1);
					carnumber = carnumber.Replace("\0", "");
					// byColor values are mapped as 0 蓝色, 1 黄色, 2 白色, 3 黑色 and 4 绿色; any other
					// value gives 其它.
					int num = Convert.ToInt32(structure.struPlateInfo.byColor.ToString());
					if (num != 0)
					{
						if (num != 1)
						{
							if (num != 2)
							{
								if (num != 3)
								{
									if (num != 4)
									{
										text = "其它";
									}
									else
									{
										text = "绿色";
									}
								}
								else
								{
									text = "黑色";
								}
							}
							else
							{
								text = "白色";
							}
						}
						else
						{
							text = "黄色";
						}
					}
					else
					{
						text = "蓝色";
					}
					// The device IP comes from the alarmer record, not from controlList, and its
					// NUL padding is removed.
					carDeviceip = Encoding.Default.GetString(pAlarmer.sDeviceIP);
					carDeviceip = carDeviceip.Replace("\0", "");
					// No 无牌车 placeholder is substituted on this path, so an empty plate passes an
					// empty name to GetFileUrl.
					string fileUrl = GetFileUrl(false, carnumber, carDeviceip);
					// The scene picture is saved only when its pointer and length are both set;
					// write failures are swallowed and simply leave no file behind.
					if (structure.pBuffer1 != IntPtr.Zero && structure.dwPicLen != 0U)
					{
						try
						{
							byte[] picture = new byte[structure.dwPicLen];
							Marshal.Copy(structure.pBuffer1, picture, 0, (int)structure.dwPicLen);
							FileStream fileStream = new FileStream(fileUrl, FileMode.Create, FileAccess.Write);
							fileStream.Write(picture, 0, (int)structure.dwPicLen);
							fileStream.Close();
							fileStream.Dispose();
						}
						catch (Exception)
						{
						}
					}
					string fileUrl2 = GetFileUrl(true, carnumber, carDeviceip);
					// The plate picture follows the same rule, using pBuffer2 and dwPicPlateLen.
					if (structure.pBuffer2 != IntPtr.Zero && structure.dwPicPlateLen != 0U)
					{
						try
						{
							byte[] plateImage = new byte[structure.dwPicPlateLen];
							Marshal.Copy(structure.pBuffer2, plateImage, 0, (int)structure.dwPicPlateLen);
							FileStream fileStream2 = new FileStream(fileUrl2, FileMode.Create, FileAccess.Write);
							fileStream2.Write(plateImage, 0, (int)structure.dwPicPlateLen);
							fileStream2.Close();
							fileStream2.Dispose();
						}
						catch (Exception)
						{
						}
					}
					// byEntireBelieve is sent as the confidence. Unlike the Dahua path, the
					// interface update here is queued only after both pictures have been written.
					int confidence = structure.struPlateInfo.byEntireBelieve;
					base.BeginInvoke(this.qyUpdatePlateInfo, new object[]
					{
						carDeviceip,
						carnumber,
						text,
						fileUrl,
						confidence
					});
					// Each picture is shown only when its file exists, so a failed write skips
					// just that display.
					if (File.Exists(fileUrl))
					{
						base.BeginInvoke(Form_XJMain.onShowImg, new object[]
						{
							carDeviceip,
							fileUrl,
							1,
							carnumber
						});
					}
					if (File.Exists(fileUrl2))
					{
						base.BeginInvoke(Form_XJMain.onShowImg, new object[]
						{
							carDeviceip,
							fileUrl2,
							2,
							carnumber
						});
					}
				}
				catch (Exception ex2)
				{
					Log.Error("E型相机车牌回调异常：" + ex2.Message);
				}
			}
		}

		private void ProcessCommAlarm_Plate(ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
		{
			bool flag = true;
			CHCNetSDK.NET_ITS_PLATE_RESULT structure = default(CHCNetSDK.NET_ITS_PLATE_RESULT);
			try
			{
				// A marshalling failure is handled as in the older parser: it is logged, and flag
				// stops all further work.
				structure = (CHCNetSDK.NET_ITS_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_ITS_PLATE_RESULT));
			}
			catch (Exception ex)
			{
				flag = false;
				Log.Error("E型相机车牌回调异常：" + ex.Message);
			}
			if (flag)
			{
				string text = "";
				string colorName = "";
				string carDeviceip = "";
				string fileUrl = null;
				string fileUrl2 = null;
				// All picture entries share one pair of file names, and the interface is updated
				// once, after the last entry.
				for (int i = 0; i < (int)structure.dwPicNum; i++)
				{
					try
					{
						// Plate text, colour and IP all come from the shared struct, so every pass
						// recomputes the same values, using the same decoding as
						// ProcessCommAlarm_Plate_Old.
						text = Encoding.Default.GetString(structure.struPlateInfo.sLicense).Trim();
						text = text.Substring(1, text.Length - 1);
						text = text.Replace("\0", "");
						int num = Convert.ToInt32(structure.struPlateInfo.byColor.ToString());
						if (num != 0)
						{
							if (num != 1)
							{
								if (num != 2)
								{
									if (num != 3)
									{
										if (num != 4)
										{
											colorName = "其它";
										}
										else
										{
											colorName = "绿色";
										}
									}
									else
									{
										colorName = "黑色";
									}
								}
								else
								{
									colorName = "白色";
								}
							}
							else
							{
								colorName = "黄色";
							}
						}
						else
						{
							colorName = "蓝色";
						}
						carDeviceip = Encoding.Default.GetString(pAlarmer.sDeviceIP);
						carDeviceip = carDeviceip.Replace("\0", "");
						// The scene path is built on the first pass only, so every scene-type
						// entry writes to that one file.
						if (fileUrl == null)
						{
							fileUrl = GetFileUrl(false, text, carDeviceip);
						}
						// Type 1 entries that carry data, and every type 2 entry, go to the scene
						// file; type 0 entries with data go to the plate file. Example with
						// dwPicNum 3 and types 1, 0, 2: entry 0 writes the scene file, entry 1
						// writes the plate file, and entry 2 overwrites the scene file.
						if ((structure.struPicInfo[i].dwDataLen != 0U && structure.struPicInfo[i].byType == 1) || structure.struPicInfo[i].byType == 2)
						{
							try
							{
								byte[] picture = new byte[structure.struPicInfo[i].dwDataLen];
								Marshal.Copy(structure.struPicInfo[i].pBuffer, picture, 0, (int)structure.struPicInfo[i].dwDataLen);
								FileStream fileStream = new FileStream(fileUrl, FileMode.Create, FileAccess.Write);
								fileStream.Write(picture, 0, (int)structure.struPicInfo[i].dwDataLen);
								fileStream.Close();
								fileStream.Dispose();
							}
							catch (Exception)
							{
							}
						}
						if (fileUrl2 == null)
						{
							fileUrl2 = GetFileUrl(true, text, carDeviceip);
						}
						if (structure.struPicInfo[i].dwDataLen != 0U && structure.struPicInfo[i].byType == 0)
						{
							try
							{
								byte[] plateImage = new byte[structure.struPicInfo[i].dwDataLen];
								Marshal.Copy(structure.struPicInfo[i].pBuffer, plateImage, 0, (int)structure.struPicInfo[i].dwDataLen);
								FileStream fileStream2 = new FileStream(fileUrl2, FileMode.Create, FileAccess.Write);
								fileStream2.Write(plateImage, 0, (int)structure.struPicInfo[i].dwDataLen);
								fileStream2.Close();
								fileStream2.Dispose();
							}
							catch (Exception)
							{
							}
						}
						// Every pass before the last stops here. With dwPicNum 0 the loop never
						// runs and nothing is posted, and if the last pass throws before this
						// point, no update is posted either.
						if (i != (int)structure.dwPicNum - 1)
						{
							continue;
						}
						int confidence = structure.struPlateInfo.byEntireBelieve;
						base.BeginInvoke(this.qyUpdatePlateInfo, new object[]
						{
							carDeviceip,
							text,
							colorName,
							fileUrl,
							confidence
						});
						// As in the older parser, each picture is displayed only if its file is
						// actually present.
						if (File.Exists(fileUrl))
						{
							base.BeginInvoke(Form_XJMain.onShowImg, new object[]
							{
								carDeviceip,
								fileUrl,
								1,
								text
							});
						}
						if (File.Exists(fileUrl2))
						{
							base.BeginInvoke(Form_XJMain.onShowImg, new object[]
							{
								carDeviceip,
								fileUrl2,
								2,
								text
							});
						}
					}
					catch (Exception ex4)
					{
						Log.Error("E型相机车牌回调异常：" + ex4.Message);
					}
				}
			}
		}

		public static string GetPicUrlName(string str)
		{
			// Pictures go under ParkImgUrl\TempImage\ in a folder named for today's date in
			// yyyy-MM-dd form, and the folder is created on demand.
			string text = ParkConfig.ParkImgUrl + "\\TempImage\\" + DateTime.Now.ToString("yyyy-MM-dd");
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			// The name is built from Temp, a millisecond timestamp, an unpadded random number from
			// 0 to 9999, an underscore, str and .JPG, for example
			// Temp<yyyyMMddHHmmssfff>4271_abc.JPG.
			return string.Concat(new object[]
			{
				text,
				"\\Temp",
				DateTime.Now.ToString("yyyyMMddHHmmssfff"),
				new Random().Next(10000),
				"_",
				str
			}) + ".JPG";
		}
	}
}
