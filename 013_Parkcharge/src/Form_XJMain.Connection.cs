/*
 * Connects one licence-plate camera lane through the SDK wrapper picked by cameraModel and its
 * sub-variant field, configures the camera, and records the native handles it gets in per-lane
 * arrays indexed by cameraCInfo.index. Connection takes the lane descriptor as an object and runs
 * under syncConnection. It logs in or opens the device, may start live video into
 * cameraCInfo.Handle, and for controlType 0 lanes registers plate, serial and IO callbacks and
 * sets OSD, serial-port and encryption options from ParkConfig. An optional monitor camera is then
 * logged in through HKConUtil and shown in Handle2. A progress tick is posted on the first run,
 * handles are stored, ResultState is set to 1 or 0, and the same descriptor is returned.
 */
using Newtonsoft.Json;
using Park_cameraSDK;
using Park_common.config;
using Park_common.unit;
using Park_charge.logs;
using Park_charge.unit;
using Park_LargeBtn;
using Park_ViewPanel;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Park_charge
{
    public partial class Form_XJMain : Form
	{
		/// <summary>
		/// The argument must be a CameraCInfo. A null or wrongly typed argument throws at the cast
		/// or at the first IP read, both before the try block, so that exception reaches the caller
		/// instead of the catch below. Every path inside the try ends in a return of the same
		/// descriptor. On each of the five SDK branches ResultState is set to 1 or 0 before
		/// returning; an unknown model returns it unchanged.
		/// </summary>
		public object Connection(object obj)
		{
			// Only one Connection call runs at a time, so lanes started in parallel connect one
			// after another. The form fields t_Subtitle, t_Subtitle2 and osdInfo, shared by all
			// lanes of a model, are therefore not written by two calls at once. The lock is held
			// through the retry delays, so a slow lane holds up the next one by up to those
			// seconds.
			lock (syncConnection)
			{
				// Every later read of controlList uses cameraCInfo.index, so the index must be a
				// valid position in controlList and in the handle arrays filled at the end.
				CameraCInfo cameraCInfo = (CameraCInfo)obj;
				// Each handle local starts at the failure value its SDK uses: -1 for integer
				// handles and IntPtr.Zero for pointer handles. The result section tests against
				// these values, so a step that is skipped or fails leaves its handle reading as
				// not connected.
				int hand_qy = -1;
				int resultCode = -1;
                // The stream handle from Net_StartVideo lives only in this local and is not saved
                // in any lane array.
                int hand_qy_video = -1;
                int resultCode2 = -1;
                IntPtr hand_ice = IntPtr.Zero;
                int hand_v = -1;
                int hand_r = -1;
                int hand_s = -1;
                IntPtr hand_dh = IntPtr.Zero;
                IntPtr hand_drealplay = IntPtr.Zero;
                IntPtr hand_dhanalyzer = IntPtr.Zero;
                // lTransComChannel holds the transparent serial channel of a model-4 lane and,
                // like the other model-4 handles, is saved only when non-zero.
                IntPtr lTransComChannel = IntPtr.Zero;
                // errorMsg is used only by the model-4 branch. Each failure overwrites it, so only
                // the latest error is shown.
                string errorMsg = "";
                // The model-4 real-play, snapshot and OSD calls all use this channel value, which
                // never changes from 0.
                int hand_dh_channel = 0;
                int hand_hk_user_id = -1;
                int hand_hk_real_handle = -1;
                int hand_hk_cmd_handle=-1;
                int hand_hk_serial_handle=-1;
                // Set once the progress tick has been posted. The catch block reads it so that a
                // lane is counted once even when an exception comes after the tick, for example
                // from SendTuoJiTempCar or PanelJiaMi_B.
                bool progressCounted = false;
                // BeginInvoke posts the message to the loading form's thread without waiting. The
                // text may appear after later SDK calls here have already begun.
                BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 开始连接...");
				try
				{
					// cameraModel selects the SDK family: 1, 2, 3, 4 and 8 each have a branch. Any
					// other value skips device setup but still tries the monitor camera and the
					// progress tick, then waits at the end with ResultState left as it came in.
					if (cameraCInfo.cameraModel == 1)
					{
						// zsc3 equal to 3 selects the QYNetSDK2 wrapper with the callbacks ending
						// in 2 and the t_Subtitle2 field. Every other zsc3 value goes to the
						// QYNetSDK branch, whose steps match these one for one and add the small
						// LCD setup at the end.
						if (cameraCInfo.zsc3 == 3)
                        {
							// A negative handle from Net_AddCamera skips all setup. hand_qy stays
							// negative, and the result section reports the lane as failed.
							hand_qy = Park_cameraSDK.GallaRo.QYNetSDK2.Net_AddCamera(cameraCInfo.IP);
							if (hand_qy >= 0)
							{
								resultCode = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ConnCamera(hand_qy, 30000, 5);
								// Net_ConnCamera returns 0 on success. After one failure the
								// handle is deleted and the camera is added and connected again
								// with the same arguments, so a lane gets two connect attempts in
								// all.
								if (resultCode != 0)
								{
									Park_cameraSDK.GallaRo.QYNetSDK2.Net_DelCamera(hand_qy);
									hand_qy = -1;
									hand_qy = Park_cameraSDK.GallaRo.QYNetSDK2.Net_AddCamera(cameraCInfo.IP);
									resultCode = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ConnCamera(hand_qy, 30000, 5);
								}
								// When both attempts fail the handle is deleted and reset to -1.
								// That keeps a dead handle out of QYHandles, because only values
								// of 0 or more are stored.
								if (resultCode != 0)
								{
									Park_cameraSDK.GallaRo.QYNetSDK2.Net_DelCamera(hand_qy);
									hand_qy = -1;
								}
								else
								{
									// noVideoPlate lanes skip both the encoder tuning and the live
									// stream. Plate, report and offline callbacks below are still
									// registered for them when controlType is 0.
									if (!cameraCInfo.noVideoPlate)
									{
										// Encoder tuning runs only when ParkCamera_videoSize is 0.
										// The current setup is read first so that the fields not
										// set here are written back with the camera's own values.
										// A failed read means nothing is written.
										if (ParkConfig.ParkCamera_videoSize == 0)
										{
                                            Park_cameraSDK.GallaRo.QYNetSDK2.T_VideoCodeSetup t_VideoCodeSetup = default(Park_cameraSDK.GallaRo.QYNetSDK2.T_VideoCodeSetup);
                                            int resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_QueryVideoCodeSetup(hand_qy, ref t_VideoCodeSetup);
											if (resultCode3 == 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码成功");
												// Format code 2, 25 frames per second, rate-control
												// code 1, rate 512 and I-frame period 2 replace the
												// values just read. All other fields of the struct
												// pass through unchanged.
												t_VideoCodeSetup.ucFmt = 2;
												t_VideoCodeSetup.ucFps = 25;
												t_VideoCodeSetup.ucRateControl = 1;
												t_VideoCodeSetup.uiRate = 512;
												t_VideoCodeSetup.ucIFPeriod = 2;
												resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_VideoCodeSetup(hand_qy, ref t_VideoCodeSetup);
												if (resultCode3 == 0)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码成功");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码失败");
												}
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码失败");
											}
										}

									    // The live stream is drawn into the lane's video window,
									    // cameraCInfo.Handle, on stream index 0.
									    hand_qy_video = Park_cameraSDK.GallaRo.QYNetSDK2.Net_StartVideo(hand_qy, 0, cameraCInfo.Handle);
									}
									// controlType 0 lanes get the full setup: encryption, report
									// callback, subtitle, serial and screen parameters and offline
									// retrieval. Lanes of other types stop after connection and
									// video.
									if (cameraCInfo.controlType == 0)
									{
										int resultCode3 = -1;
										bool flag7 = false;
										// Encryption depends on ParkImgTy and ParkImgTy3. With
										// ImgTy 2 and ImgTy3 0, the encryption password is first
										// reset from the first six characters of MyConst.cameraPwd
										// back to the fixed default, and flag7 records success. A
										// cameraPwd shorter than six characters makes Substring
										// throw, and the catch block then reports the lane as
										// failed.
										if (ParkConfig.ParkImgTy == 2 && ParkConfig.ParkImgTy3 == 0)
										{
											resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ModifyEncPwd(hand_qy, Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)), Encoding.Default.GetBytes("000000"));
											if (resultCode3 == 0)
											{
												flag7 = true;
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 恢复默认密码成功");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 恢复默认密码失败");
											}
										}
										// For ImgTy 1 or more, the enable byte b is 1 only when
										// ImgTy is 1, so ImgTy 2 and above switch encryption off.
										// Example: with ImgTy 1 and ImgTy3 0 the password goes
										// from the default to the six-character prefix.
										// Net_EnableEnc is then called with b = 1 and that prefix,
										// and Net_SetDecPwd sets the same prefix as the decode
										// password.
										if (ParkConfig.ParkImgTy >= 1)
										{

											if (ParkConfig.ParkImgTy == 1 && ParkConfig.ParkImgTy3 == 0)
											{

                                                // A failed change is only logged, because the camera
                                                // may already hold the new password from an earlier
                                                // connect. The enable call below uses the prefix
                                                // either way.
                                                resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ModifyEncPwd(hand_qy, Encoding.Default.GetBytes("000000"), Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));

                                                if (resultCode3 == 0)
                                                    RunLog.Save("车牌相机 " + cameraCInfo.IP + " 修改密码成功");
                                                else
                                                    RunLog.Save("车牌相机 " + cameraCInfo.IP + " 修改密码失败,可能已经修改过");
                                            }
											// b is the on/off argument for Net_EnableEnc: 1 turns
											// encryption on for ImgTy 1, 0 turns it off for every
											// other ImgTy of 1 or more.
											byte b = 0;
											if (ParkConfig.ParkImgTy == 1)
											{
												b = 1;
											}
											// flag7 is true only after a successful reset in the
											// ImgTy 2 path, when the camera now expects the
											// default password. In every other case the configured
											// prefix is used to authenticate the enable call.
											if (flag7)
											{
                                                resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_EnableEnc(hand_qy, b, Encoding.Default.GetBytes("000000"));
                                            }
											else
											{
												resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_EnableEnc(hand_qy, b, Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                            }
											// Success is 0. For ImgTy 1 the decode password is set
											// right after enabling, so plate data from the camera
											// can be decrypted with the same prefix.
											if (resultCode3 == 0)
											{
												if (ParkConfig.ParkImgTy == 1)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置开启加密成功");
													resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_SetDecPwd(hand_qy, Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
													if (resultCode3 == 0)
													{
														RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置车牌解密成功");
													}
													else
													{
														RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置车牌解密失败");
													}
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置关闭加密成功");
												}
											}
											else
											{
												if (ParkConfig.ParkImgTy == 1)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置开启加密失败");

													// When enabling fails and ImgTy3 is 1, controlList
													// marks the lane with valid = 1 and logs that the
													// camera cannot be used. The connection still goes
													// on and can still end with ResultState 1.
													if (ParkConfig.ParkImgTy3 == 1)
													{
														controlList[cameraCInfo.index].valid = 1;
														RunLog.Save("车牌相机 " + cameraCInfo.IP + " 相机无法使用,请联系供应商");
													}
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置关闭加密失败");
												}
											}
										}
                                        // The offline client is registered before the report
                                        // callback. If Net_RegReportMessEx returns non-zero, the
                                        // camera is disconnected and deleted and hand_qy is set to
                                        // -1, so the result section stores no handle and reports
                                        // failure.
                                        Park_cameraSDK.GallaRo.QYNetSDK2.Net_RegOffLineClient(hand_qy);
                                        resultCode2 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_RegReportMessEx(hand_qy, fGetReportCBEx2, IntPtr.Zero);
                                        if (resultCode2 != 0)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 透传回调和IO状态上报 回调设置失败！");
                                            Park_cameraSDK.GallaRo.QYNetSDK2.Net_DisConnCamera(hand_qy);
                                            Park_cameraSDK.GallaRo.QYNetSDK2.Net_DelCamera(hand_qy);
                                            hand_qy = -1;
										}

                                        // t_Subtitle2 is one form field reused by every zsc3 == 3
                                        // lane. Each connection overwrites the index, the enable
                                        // and week flags, font size 15 and position (39, 115)
                                        // before the call, and the lock keeps two connections from
                                        // mixing these writes.
                                        t_Subtitle2.ucIndex = 1;
                                        t_Subtitle2.ucEnabled = 1;
                                        t_Subtitle2.ucFontSize = 15;
                                        t_Subtitle2.ucWeekEnabled = 1;
                                        t_Subtitle2.usPosX = 39;
                                        t_Subtitle2.usPosY = 115;
                                        string text = "5CBB44";
                                        // The six-character text is parsed as base 16 into the
                                        // integer foreground colour. The QYNetSDK branch parses
                                        // the same string the same way.
                                        t_Subtitle2.uiForeColor = Convert.ToInt32(text, 16);
                                        // The lane name is encoded as UTF-16, two bytes per
                                        // character. The copy below takes at most 32 of those
                                        // bytes.
                                        byte[] bytes = Encoding.Unicode.GetBytes(controlList[cameraCInfo.index].cName);
                                        // A name longer than 16 characters is cut to 16.
                                        t_Subtitle2.ausContent = new byte[33];
                                        // Copying at most Length − 1 = 32 bytes leaves byte 32
                                        // zero, so the text always ends in a zero byte. A
                                        // 20-character name gives 40 bytes, of which only the
                                        // first 32 reach the camera.
                                        Array.Copy(bytes, t_Subtitle2.ausContent, Math.Min(bytes.Length, t_Subtitle2.ausContent.Length - 1));
                                        Park_cameraSDK.GallaRo.QYNetSDK2.Net_VideoSubtitleSetup(hand_qy, ref t_Subtitle2);

                                        // The lane's DiGanFlag is set to false on every connect of
                                        // a controlled lane, whatever it held before.
                                        controlList[cameraCInfo.index].DiGanFlag = false;
										// With ParkCameraAutoSet 1 the camera's RS485 port and
										// screen protocol are written. The lane's panel type picks
										// the baud-rate code: types 1 and 4 share one code, types
										// 2 and 3 another. Any other panel type leaves the code at
										// 0 from default().
										if (ParkConfig.ParkCameraAutoSet == 1)
										{
                                            Park_cameraSDK.GallaRo.QYNetSDK2.T_RS485Setup rs485SetUp = default(Park_cameraSDK.GallaRo.QYNetSDK2.T_RS485Setup);
                                            rs485SetUp.ucIndex = 0;
                                            rs485SetUp.ucFunction = 1;
                                            switch (controlList[cameraCInfo.index].cPanelType)
                                            {
                                                case 1:
                                                case 4:
                                                    rs485SetUp.ucBaudRate = 4;
                                                    break;
                                                case 2:
                                                    rs485SetUp.ucBaudRate = 3;
                                                    break;
                                                case 3:
                                                    rs485SetUp.ucBaudRate = 3;
                                                    break;
                                            }
                                            // Data bits 8 and stop-bit and check codes 0 are the
                                            // same for every panel type; only the baud-rate code
                                            // above varies.
                                            rs485SetUp.ucDataBits = 8;
                                            rs485SetUp.ucStopBits = 0;
                                            rs485SetUp.ucCheckOut = 0;
                                            int resultCode_RS485 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_RS485Setup(hand_qy, ref rs485SetUp);
                                      
                                            if (resultCode_RS485==0)
                                            {
                                                RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置串口参数成功");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置串口参数失败");
                                            }

                                            // The gate-pulse setup is read first, so fields not
                                            // set here keep the camera's values. Then interval
                                            // 1000, an LED code by panel type, screen mode 1 and
                                            // down interval 2000 are written back. The read's
                                            // result is not checked, so after a failed read the
                                            // write starts from the zeroed struct.
                                            Park_cameraSDK.GallaRo.QYNetSDK2.T_ParkSetup t_ParkSetup = default(Park_cameraSDK.GallaRo.QYNetSDK2.T_ParkSetup);
											Park_cameraSDK.GallaRo.QYNetSDK2.Net_QueryParkGatePulse(hand_qy, ref t_ParkSetup);
											t_ParkSetup.uiInterval = 1000;
											// The LED code is 24 for panel types 1, 3 and 4 and 20
											// for type 2. Other types keep whatever the read
											// returned.
											switch (controlList[cameraCInfo.index].cPanelType)
											{
												case 1:
												case 4:
													t_ParkSetup.ucLed = 24;
													break;
												case 2:
													t_ParkSetup.ucLed = 20;
													break;
												case 3:
													t_ParkSetup.ucLed = 24;
													break;
											}
											t_ParkSetup.ucLedScreenMode = 1;
											t_ParkSetup.usDownInterval = 2000;
											
											if (Park_cameraSDK.GallaRo.QYNetSDK2.Net_ParkGatePulseSetup(hand_qy, ref t_ParkSetup) == 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置屏显协议成功");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置屏显协议失败");
											}
										}
                                        // With ParkCameraOffineGet 1, callbacks for records and
                                        // images the camera stored while offline are registered.
                                        // Each registration is logged separately, and a failure of
                                        // the first does not stop the second.
                                        if (ParkConfig.ParkCameraOffineGet == 1)
										{
											int resultCode4 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_RegOffLinePayRecord(hand_qy, fGetOffLinePayRecordCB2, IntPtr.Zero);
											if (resultCode4 == 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置脱机提取回调1成功");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置脱机提取回调1失败");
											}
											resultCode4 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_RegOffLineImageRecvEx(hand_qy, fGetOffLineImageCBEx2, IntPtr.Zero);
											if (resultCode4 == 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置脱机提取回调2成功");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置脱机提取回调2失败");
											}
										}
									}
								}
							}
						}
						else
						{
                            // This branch matches the QYNetSDK2 branch but uses QYNetSDK, the
                            // callbacks without the 2 suffix and the t_Subtitle field, and it adds
                            // the small LCD setup at the end.
                            hand_qy = Park_cameraSDK.GallaRo.QYNetSDK.Net_AddCamera(cameraCInfo.IP);
                            if (hand_qy >= 0)
							{
                                // 0 means connected. One delete, re-add and reconnect is tried
                                // before the handle is given up.
                                resultCode = Park_cameraSDK.GallaRo.QYNetSDK.Net_ConnCamera(hand_qy, 30000, 5);
                                if (resultCode != 0)
								{

									Park_cameraSDK.GallaRo.QYNetSDK.Net_DelCamera(hand_qy);
									hand_qy = -1;

									hand_qy = Park_cameraSDK.GallaRo.QYNetSDK.Net_AddCamera(cameraCInfo.IP);
									resultCode = Park_cameraSDK.GallaRo.QYNetSDK.Net_ConnCamera(hand_qy, 30000, 5);
								}
								// After two failed connects the handle is deleted and hand_qy
								// reset to -1, so QYHandles is not written for this lane.
								if (resultCode != 0)
								{
									Park_cameraSDK.GallaRo.QYNetSDK.Net_DelCamera(hand_qy);
									hand_qy = -1;
                                }
                                else
								{
									if (!cameraCInfo.noVideoPlate)
									{
										// Encoder tuning runs only for ParkCamera_videoSize 0. It
										// reads the setup, changes format, frame rate, rate
										// control, rate and I-frame period, and writes it back
										// only if the read succeeded.
										if (ParkConfig.ParkCamera_videoSize == 0)
										{
											Park_cameraSDK.GallaRo.QYNetSDK.T_VideoCodeSetup t_VideoCodeSetup = default(Park_cameraSDK.GallaRo.QYNetSDK.T_VideoCodeSetup);
											int resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK.Net_QueryVideoCodeSetup(hand_qy, ref t_VideoCodeSetup);
											if (resultCode3 == 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码成功");
												t_VideoCodeSetup.ucFmt = 2;
												t_VideoCodeSetup.ucFps = 25;
												t_VideoCodeSetup.ucRateControl = 1;
												t_VideoCodeSetup.uiRate = 512;
												t_VideoCodeSetup.ucIFPeriod = 2;
												resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK.Net_VideoCodeSetup(hand_qy, ref t_VideoCodeSetup);
												if (resultCode3 == 0)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码成功");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码失败");
												}
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码失败");
											}
										}
										// The live stream goes to the lane window. Its handle
										// stays in this local only.
										hand_qy_video = Park_cameraSDK.GallaRo.QYNetSDK.Net_StartVideo(hand_qy, 0, cameraCInfo.Handle);
									}
									if (cameraCInfo.controlType == 0)
									{
										int resultCode3 = -1;
										// flag2 does the job flag7 does in the other branch: it is
										// set only after a successful reset to the default
										// password, and it switches the enable call to that
										// password.
										bool flag2 = false;
										if (ParkConfig.ParkImgTy == 2 && ParkConfig.ParkImgTy3 == 0)
										{
											resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK.Net_ModifyEncPwd(hand_qy, Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)), Encoding.Default.GetBytes("000000"));
											if (resultCode3 == 0)
											{
												flag2 = true;
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 恢复默认密码成功");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 恢复默认密码失败");
											}
										}
										// b is 1 only for ImgTy 1, so every other ImgTy of 1 or
										// more disables encryption. For ImgTy 1 with ImgTy3 0 the
										// password is first moved from the default to the
										// six-character prefix.
										if (ParkConfig.ParkImgTy >= 1)
										{
											if (ParkConfig.ParkImgTy == 1 && ParkConfig.ParkImgTy3 == 0)
											{
												resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK.Net_ModifyEncPwd(hand_qy, Encoding.Default.GetBytes("000000"), Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
												if (resultCode3 == 0)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 修改密码成功");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 修改密码失败,可能已经修改过");
												}
                                            }
                                            byte b = 0;
											if (ParkConfig.ParkImgTy == 1)
											{
												b = 1;
											}
											if (flag2)
											{
												resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK.Net_EnableEnc(hand_qy, b, Encoding.Default.GetBytes("000000"));
											}
											else
											{
												resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK.Net_EnableEnc(hand_qy, b, Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
											}
											// On success with ImgTy 1 the decode password is set
											// to the same prefix. On failure with ImgTy 1 and
											// ImgTy3 1 the lane is flagged with valid = 1, but
											// connection continues.
											if (resultCode3 == 0)
											{
												if (ParkConfig.ParkImgTy == 1)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置开启加密成功");
													resultCode3 = Park_cameraSDK.GallaRo.QYNetSDK.Net_SetDecPwd(hand_qy, Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
													if (resultCode3 == 0)
													{
														RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置车牌解密成功");
													}
													else
													{
														RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置车牌解密失败");
													}
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置关闭加密成功");
												}
											}
											else
											{
												if (ParkConfig.ParkImgTy == 1)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置开启加密失败");
													if (ParkConfig.ParkImgTy3 == 1)
													{
														controlList[cameraCInfo.index].valid = 1;
														RunLog.Save("车牌相机 " + cameraCInfo.IP + " 相机无法使用,请联系供应商");
													}
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置关闭加密失败");
												}
											}
                                        }

                                        // If the report callback cannot be registered, the camera
                                        // is disconnected and deleted and hand_qy is set to -1.
                                        // The result section then treats the lane as failed.
                                        Park_cameraSDK.GallaRo.QYNetSDK.Net_RegOffLineClient(hand_qy);
                                        resultCode2 = Park_cameraSDK.GallaRo.QYNetSDK.Net_RegReportMessEx(hand_qy, fGetReportCBEx, IntPtr.Zero);
                                        if (resultCode2 != 0)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 透传回调和IO状态上报 回调设置失败！");
                                            Park_cameraSDK.GallaRo.QYNetSDK.Net_DisConnCamera(hand_qy);
											Park_cameraSDK.GallaRo.QYNetSDK.Net_DelCamera(hand_qy);
											hand_qy = -1;
										}

                                        // t_Subtitle is a shared form field, like t_Subtitle2. Its
                                        // 33-byte buffer allows at most 16 UTF-16 characters of
                                        // the lane name; a longer name is cut to 16.
                                        t_Subtitle.ucIndex = 1;
										t_Subtitle.ucEnabled = 1;
										t_Subtitle.ucFontSize = 15;
										t_Subtitle.ucWeekEnabled = 1;
										t_Subtitle.usPosX = 39;
										t_Subtitle.usPosY = 115;
										string text = "5CBB44";
										t_Subtitle.uiForeColor = Convert.ToInt32(text, 16);
										// The UTF-16 name bytes are copied up to 32 bytes, so byte
										// 32 of the 33-byte buffer stays zero as a terminator.
										byte[] bytes = Encoding.Unicode.GetBytes(controlList[cameraCInfo.index].cName);
										t_Subtitle.ausContent = new byte[33];
										Array.Copy(bytes, t_Subtitle.ausContent, Math.Min(bytes.Length, t_Subtitle.ausContent.Length - 1));
										Park_cameraSDK.GallaRo.QYNetSDK.Net_VideoSubtitleSetup(hand_qy, ref t_Subtitle);
										// Every controlled lane of this model has DiGanFlag reset
										// to false here.
										controlList[cameraCInfo.index].DiGanFlag = false;
										// Auto-set writes the RS485 port and screen protocol with
										// the same panel-type mapping as the QYNetSDK2 branch.
										// Panel types other than 1 to 4 leave the baud-rate code
										// at 0.
										if (ParkConfig.ParkCameraAutoSet == 1)
										{
											Park_cameraSDK.GallaRo.QYNetSDK.T_RS485Setup rs485SetUp = default(Park_cameraSDK.GallaRo.QYNetSDK.T_RS485Setup);
											rs485SetUp.ucIndex = 0;
											rs485SetUp.ucFunction = 1;
											switch (controlList[cameraCInfo.index].cPanelType)
											{
												case 1:
												case 4:
													rs485SetUp.ucBaudRate = 4;
													break;
												case 2:
													rs485SetUp.ucBaudRate = 3;
													break;
												case 3:
													rs485SetUp.ucBaudRate = 3;
													break;
											}
											rs485SetUp.ucDataBits = 8;
											rs485SetUp.ucStopBits = 0;
											rs485SetUp.ucCheckOut = 0;
											if (Park_cameraSDK.GallaRo.QYNetSDK.Net_RS485Setup(hand_qy, ref rs485SetUp) == 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置串口参数成功");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置串口参数失败");
											}
											// The gate-pulse setup is read, then interval 1000,
											// LED code 24 or 20 by panel type, screen mode 1 and
											// down interval 2000 are written back. An unread field
											// keeps the camera's value only if the read succeeded.
											Park_cameraSDK.GallaRo.QYNetSDK.T_ParkSetup t_ParkSetup = default(Park_cameraSDK.GallaRo.QYNetSDK.T_ParkSetup);
											Park_cameraSDK.GallaRo.QYNetSDK.Net_QueryParkGatePulse(hand_qy, ref t_ParkSetup);
											t_ParkSetup.uiInterval = 1000;
											switch (controlList[cameraCInfo.index].cPanelType)
											{
												case 1:
												case 4:
													t_ParkSetup.ucLed = 24;
													break;
												case 2:
													t_ParkSetup.ucLed = 20;
													break;
												case 3:
													t_ParkSetup.ucLed = 24;
													break;
											}
											t_ParkSetup.ucLedScreenMode = 1;
											t_ParkSetup.usDownInterval = 2000;
											if (Park_cameraSDK.GallaRo.QYNetSDK.Net_ParkGatePulseSetup(hand_qy, ref t_ParkSetup) == 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置屏显协议成功");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置屏显协议失败");
											}
										}
                                        // Offline record and image callbacks are registered when
                                        // ParkCameraOffineGet is 1. Each result is logged on its
                                        // own.
                                        if (ParkConfig.ParkCameraOffineGet == 1)
                                        {
                                            int resultCode4 = Park_cameraSDK.GallaRo.QYNetSDK.Net_RegOffLinePayRecord(hand_qy, fGetOffLinePayRecordCB, IntPtr.Zero);
                                            if (resultCode4 == 0)
                                            {
                                                RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置脱机提取回调1成功");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置脱机提取回调1失败");
                                            }
                                            resultCode4 = Park_cameraSDK.GallaRo.QYNetSDK.Net_RegOffLineImageRecvEx(hand_qy, fGetOffLineImageCBEx, IntPtr.Zero);
                                            if (resultCode4 == 0)
                                            {
                                                RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置脱机提取回调2成功");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置脱机提取回调2失败");
                                            }
                                        }
                                        // The small LCD is set up only when both the global
                                        // ParkLCD_OpenQYLCDSmall and the lane's
                                        // controlOther.openLCD are 1. It uses the QYLCDSDK_Small
                                        // wrapper on the same hand_qy handle.
                                        if (ParkConfig.ParkLCD_OpenQYLCDSmall == 1 && controlList[cameraCInfo.index].controlOther.openLCD == 1)
										{
											// The current screen-size struct is read,
											// ucLcdScreenSize is chosen from
											// ParkLCD_QYLCD_LcdScreenSize, and the struct is
											// written back. The read's result is not checked.
											Park_cameraSDK.GallaRo.QYLCDSDK_Small.T_LcdScreenSize t_LcdScreenSize = default(Park_cameraSDK.GallaRo.QYLCDSDK_Small.T_LcdScreenSize);
											Park_cameraSDK.GallaRo.QYLCDSDK_Small.Net_QueryLcdScreenSize(hand_qy, ref t_LcdScreenSize);
											ParkConfig.ParkLCD_QYLCD_LcdScreenSize = 0;
											if (ParkConfig.ParkLCD_QYLCD_LcdScreenSize == 0)
											{
												t_LcdScreenSize.ucLcdScreenSize = 4;
											}
											else if (ParkConfig.ParkLCD_QYLCD_LcdScreenSize == 1)
											{
												t_LcdScreenSize.ucLcdScreenSize = 1;
											}
											else if (ParkConfig.ParkLCD_QYLCD_LcdScreenSize == 2)
											{
												t_LcdScreenSize.ucLcdScreenSize = 2;
											}
											int resultCode5 = Park_cameraSDK.GallaRo.QYLCDSDK_Small.Net_LcdScreenSizeSetup(hand_qy, ref t_LcdScreenSize);
											if (resultCode5 == 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " LCD小屏设置屏幕尺寸成功");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " LCD小屏设置屏幕尺寸失败");
											}
											// The direction byte is the lane's cIOType cast to
											// byte. Values above 255 keep only their low byte.
											Park_cameraSDK.GallaRo.QYLCDSDK_Small.T_DevSetup t_DevSetup = default(Park_cameraSDK.GallaRo.QYLCDSDK_Small.T_DevSetup);
											t_DevSetup.ucDirection = (byte)controlList[cameraCInfo.index].cIOType;
											resultCode5 = Park_cameraSDK.GallaRo.QYLCDSDK_Small.Net_DevInfoSetup(hand_qy, ref t_DevSetup);
											if (resultCode5 == 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " LCD小屏方位设置成功");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " LCD小屏方位设置失败");
											}
											// cIOType 1 selects the entry screen and its greeting;
											// every other value selects the exit screen. Both read
											// the current content, give busy slots 0 and 1 new
											// 56-byte buffers, and place the lane name in slot 0
											// and a greeting in slot 1.
											if (controlList[cameraCInfo.index].cIOType == 1)
											{
												byte[] bytes2 = StringUtil.StringToBytes(controlList[cameraCInfo.index].cName);
												byte[] bytes3 = StringUtil.StringToBytes("欢迎光临");
												Park_cameraSDK.GallaRo.QYLCDSDK_Small.T_SLCdSetup t_SLCdSetup = default(Park_cameraSDK.GallaRo.QYLCDSDK_Small.T_SLCdSetup);
												Park_cameraSDK.GallaRo.QYLCDSDK_Small.Net_QueryLcdInContentSetup(hand_qy, ref t_SLCdSetup);
												// The new 56-byte buffers drop whatever text the
												// read returned for these two slots. The copies
												// below copy the converted bytes in full, so text
												// longer than 56 bytes makes Array.Copy throw, which
												// ends in the catch with ResultState 0.
												t_SLCdSetup.atSubLcdBusy[0].acContent = new byte[56];
												t_SLCdSetup.atSubLcdBusy[1].acContent = new byte[56];
												Array.Copy(bytes2, t_SLCdSetup.atSubLcdBusy[0].acContent, bytes2.Length);
												Array.Copy(bytes3, t_SLCdSetup.atSubLcdBusy[1].acContent, bytes3.Length);
												resultCode5 = Park_cameraSDK.GallaRo.QYLCDSDK_Small.Net_LcdInContentSetup(hand_qy, ref t_SLCdSetup);
												if (resultCode5 == 0)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + "入口配置LCD小屏设置成功");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + "入口配置LCD小屏设置失败");
												}
											}
											else
											{
												// The exit screen follows the same steps as the
												// entry screen, with the exit read and write calls
												// and a farewell text in slot 1.
												byte[] bytes4 = StringUtil.StringToBytes(controlList[cameraCInfo.index].cName);
												byte[] bytes5 = StringUtil.StringToBytes("祝您一路平安");
												Park_cameraSDK.GallaRo.QYLCDSDK_Small.T_SLCdSetup t_SLCdSetup2 = default(Park_cameraSDK.GallaRo.QYLCDSDK_Small.T_SLCdSetup);
												Park_cameraSDK.GallaRo.QYLCDSDK_Small.Net_QueryLcdOutContentSetup(hand_qy, ref t_SLCdSetup2);
												t_SLCdSetup2.atSubLcdBusy[0].acContent = new byte[56];
												t_SLCdSetup2.atSubLcdBusy[1].acContent = new byte[56];
												Array.Copy(bytes4, t_SLCdSetup2.atSubLcdBusy[0].acContent, bytes4.Length);
												Array.Copy(bytes5, t_SLCdSetup2.atSubLcdBusy[1].acContent, bytes5.Length);
												resultCode5 = Park_cameraSDK.GallaRo.QYLCDSDK_Small.Net_LcdOutContentSetup(hand_qy, ref t_SLCdSetup2);
												if (resultCode5 == 0)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + "出口配置LCD小屏设置成功");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + "出口配置LCD小屏设置失败");
												}
											}
										}
									}
								}
							}
						}
					}
					else if (cameraCInfo.cameraModel == 2)
					{
						// For model 2, controlType 0 opens a preview with the onPlate callback.
						// noVideoPlate lanes instead open a bare device and attach the same
						// callback. Other control types get a preview without a callback at the
						// else branch. The lane index is passed as the callback's user pointer so
						// every callback receives its lane.
						if (cameraCInfo.controlType == 0)
						{
							if (!cameraCInfo.noVideoPlate)
							{
								// Handle is cast to int, then to uint. The explicit IntPtr-to-int
								// cast throws OverflowException in a 64-bit process if the handle
								// does not fit, which the catch turns into a failed lane.
								hand_ice = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_OpenPreview(cameraCInfo.IP, 1, 1, (uint)(int)cameraCInfo.Handle, onPlate, (IntPtr)cameraCInfo.index);
							}
							else
							{
								// Without video only the device is opened. The plate callback is
								// attached only if that returns a non-zero handle.
								hand_ice = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_OpenDevice(cameraCInfo.IP);
								if (hand_ice != IntPtr.Zero)
								{
									Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetPlateCallback(hand_ice, onPlate, (IntPtr)cameraCInfo.index);
								}
							}
							// A zero handle means opening failed. All setup below is skipped, and
							// the result section clears this lane's ICEHandles slot.
							if (hand_ice != IntPtr.Zero)
							{
								bool flag3 = false;
								uint num4 = 0u;
								// These ipcsdk encryption calls report success as 1, not 0, so
								// each check compares with 1u. This branch passes the whole
								// MyConst.cameraPwd rather than a six-character prefix. flag3
								// records a successful reset to the default, as flag7 does in the
								// QY branch.
								if (ParkConfig.ParkImgTy == 2 && ParkConfig.ParkImgTy3 == 0)
								{
									num4 = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_ModifyEncPwd(hand_ice, Encoding.Default.GetBytes(MyConst.cameraPwd), Encoding.Default.GetBytes("000000"));
									if (1u == num4)
									{
										flag3 = true;
										RunLog.Save("车牌相机 " + cameraCInfo.IP + " 恢复默认密码成功");
									}
									else
									{
										RunLog.Save("车牌相机 " + cameraCInfo.IP + " 恢复默认密码失败");
									}
								}
								if (ParkConfig.ParkImgTy >= 1)
								{
									if (ParkConfig.ParkImgTy == 1 && ParkConfig.ParkImgTy3 == 0)
									{
										// ImgTy 1 with ImgTy3 0 moves the password from the
										// default to cameraPwd. A failure is logged as perhaps
										// already changed and is not treated as an error.
										num4 = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_ModifyEncPwd(hand_ice, Encoding.Default.GetBytes("000000"), Encoding.Default.GetBytes(MyConst.cameraPwd));
										if (1u == num4)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 修改密码成功");
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 修改密码失败,可能已经修改过");
										}
									}
									// num5 is the enable byte: 1 for ImgTy 1, 0 for every other
									// ImgTy of 1 or more. It is cast to byte for the call.
									int num5 = 0;
									if (ParkConfig.ParkImgTy == 1)
									{
										num5 = 1;
									}
									// After a successful reset the camera expects the default
									// password, so that password authenticates the enable call.
									// Otherwise cameraPwd is used.
									if (flag3)
									{
										num4 = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_EnableEnc(hand_ice, (byte)num5, Encoding.Default.GetBytes("000000"));
									}
									else
									{
										num4 = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_EnableEnc(hand_ice, (byte)num5, Encoding.Default.GetBytes(MyConst.cameraPwd));
									}
									// On success with ImgTy 1, the decode password is set to
									// cameraPwd. On failure with ImgTy 1 and ImgTy3 1, the lane is
									// flagged with valid = 1 and connection continues.
									if (1u == num4)
									{
										if (ParkConfig.ParkImgTy == 1)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置开启加密成功");
											num4 = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetDecPwd(hand_ice, Encoding.Default.GetBytes(MyConst.cameraPwd));
											if (1u == num4)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置车牌解密成功");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置车牌解密失败");
											}
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置关闭加密成功");
										}
									}
									else
									{
										if (ParkConfig.ParkImgTy == 1)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置开启加密失败");
											if (ParkConfig.ParkImgTy3 == 1)
											{
												controlList[cameraCInfo.index].valid = 1;
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 相机无法使用,请联系供应商");
											}
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置关闭加密失败");
										}
									}
								}
								// With ParkLCD_OpenHXLCD 1 the camera's user-app link is opened.
								// Only if that returns 0 is the LCD control mode set to 2. These
								// two calls treat 0 as success, unlike the encryption calls above.
								if (ParkConfig.ParkLCD_OpenHXLCD == 1)
								{
									uint ret = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_ConnectUserApp(hand_ice);
									if (ret == 0u)
									{
										RunLog.Save("车牌相机 " + cameraCInfo.IP + " LCD屏连接成功");
										ret = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetLcdCtrlMode(hand_ice, 2);
										if (ret != 0u)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " LCD屏设置模式失败");
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " LCD屏设置模式成功");
										}
									}
									else
									{
										RunLog.Save("车牌相机 " + cameraCInfo.IP + " LCD屏连接失败");
									}
								}
								// The past-plate callback is registered unless ParkCamera_StopUp
								// is 1. Serial-port and IO-event callbacks are always registered,
								// each with the lane index as user data.
								if (ParkConfig.ParkCamera_StopUp != 1)
								{
									Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetPastPlateCallBack(hand_ice, onPastPlate, (IntPtr)cameraCInfo.index);
								}
								Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetSerialPortCallBack(hand_ice, onSerialPort, (IntPtr)cameraCInfo.index);
								Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetIOEventCallBack(hand_ice, onIOEvent, (IntPtr)cameraCInfo.index);
								// osdInfo is a form field shared by all model-2 lanes and refilled
								// for each connection. Location 0, date and licence overlays, and
								// the lane name as custom text are set for both the video and JPEG
								// overlays.
								osdInfo.u32OSDLocationVideo = 0u;
								osdInfo.u32DateVideo = 1u;
								osdInfo.u32License = 1u;
								osdInfo.u32CustomVideo = 1u;
								osdInfo.szCustomVideo6 = controlList[cameraCInfo.index].cName;
								osdInfo.u32OSDLocationJpeg = 0u;
								osdInfo.u32DateJpeg = 1u;
								osdInfo.u32Algo = 1u;
								osdInfo.u32FontSize = 2u;
								osdInfo.u32CustomJpeg = 1u;
								// The string returned by Form_BFMain.getColor16 is parsed as base
								// 16. Video and JPEG colours come from the same input, so both
								// overlays get the same colour.
								string color16 = Form_BFMain.getColor16("5CBB44");
								osdInfo.u32ColorVideo = Convert.ToUInt32(color16, 16);
								color16 = "";
								color16 = Form_BFMain.getColor16("5CBB44");
								osdInfo.u32ColorJpeg = Convert.ToUInt32(color16, 16);
								osdInfo.szCustomJpeg6 = controlList[cameraCInfo.index].cName;
								Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetOSDCfg(hand_ice, ref osdInfo);
								// Auto-set reads the UART configuration into a two-element array
								// and changes only port 0. It sets work mode 0, a baud code by
								// panel type, 8 data bits, parity, stop bits and flow control 0,
								// the enable flag, and screen mode 1. Port 1 keeps what the read
								// returned.
								if (ParkConfig.ParkCameraAutoSet == 1)
								{
									Park_cameraSDK.ValvaRio.ICE_UART_PARAM uartParam = default(Park_cameraSDK.ValvaRio.ICE_UART_PARAM);
									uartParam.uart_param = new Park_cameraSDK.ValvaRio.ice_uart[2];
									Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_GetUARTCfg(hand_ice, ref uartParam);
									uartParam.uart_param[0].uartWorkMode = 0;
									// Panel types 1 and 4 share one baud code, and types 2 and 3
									// another. Other types keep the value read from the camera.
									switch (controlList[cameraCInfo.index].cPanelType)
									{
										case 1:
										case 4:
											uartParam.uart_param[0].baudRate = 4;
											break;
										case 2:
											uartParam.uart_param[0].baudRate = 3;
											break;
										case 3:
											uartParam.uart_param[0].baudRate = 3;
											break;
									}
									uartParam.uart_param[0].dataBits = 8;
									uartParam.uart_param[0].parity = 0;
									uartParam.uart_param[0].stopBits = 0;
									uartParam.uart_param[0].flowControl = 0;
									uartParam.uart_param[0].uartEn = 1;
									uartParam.uart_param[0].screen_mode = 1;
									uint ret = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetUARTCfg(hand_ice, ref uartParam);
									if (0u == ret)
									{
										RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置串口参数失败");
									}
									else
									{
										RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置串口参数成功");
									}
									// The offline LED configuration is built from zeroed defaults
									// rather than read from the camera. The screen type follows
									// the panel type, cameraType is the lane's cIOType, audio, 485
									// control and the left-vehicle setting are off, and each idle
									// and busy array gets four empty entries.
									Park_cameraSDK.ValvaRio.ipcsdk.ICE_OFFLINE_LED_CONFIG ice_OFFLINE_LED_CONFIG = default(Park_cameraSDK.ValvaRio.ipcsdk.ICE_OFFLINE_LED_CONFIG);
									// Panel types 1, 3 and 4 share one screen type and type 2 uses
									// another. Other types leave the enum at its default value.
									switch (controlList[cameraCInfo.index].cPanelType)
									{
										case 1:
										case 4:
											ice_OFFLINE_LED_CONFIG.sreenType = Park_cameraSDK.ValvaRio.ipcsdk.E_LedScreenType.LSC_TC100_100_64_3_1G;
											break;
										case 2:
											ice_OFFLINE_LED_CONFIG.sreenType = Park_cameraSDK.ValvaRio.ipcsdk.E_LedScreenType.LSC_TC160_80_200;
											break;
										case 3:
											ice_OFFLINE_LED_CONFIG.sreenType = Park_cameraSDK.ValvaRio.ipcsdk.E_LedScreenType.LSC_TC100_100_64_3_1G;
											break;
									}
									ice_OFFLINE_LED_CONFIG.screenMode = 0u;
									ice_OFFLINE_LED_CONFIG.cameraType = (uint)controlList[cameraCInfo.index].cIOType;
									ice_OFFLINE_LED_CONFIG.ucAudioEnable = 0;
									ice_OFFLINE_LED_CONFIG.uc485ctrlEnable = 0u;
									ice_OFFLINE_LED_CONFIG.ucLeftVehPlace = 0u;
									ice_OFFLINE_LED_CONFIG.atSubLedInIdle = new Park_cameraSDK.ValvaRio.ipcsdk.T_SubLedSetup[4];
									ice_OFFLINE_LED_CONFIG.atSubLedInBusy = new Park_cameraSDK.ValvaRio.ipcsdk.T_M_SubLedSetup[4];
									ice_OFFLINE_LED_CONFIG.atSubLedInBusyAudio = default(Park_cameraSDK.ValvaRio.ipcsdk.T_M_AudioLedSetup);
									ice_OFFLINE_LED_CONFIG.atSubLedOutIdle = new Park_cameraSDK.ValvaRio.ipcsdk.T_SubLedSetup[4];
									ice_OFFLINE_LED_CONFIG.atSubLedOutBusy = new Park_cameraSDK.ValvaRio.ipcsdk.T_M_SubLedSetup[4];
									ice_OFFLINE_LED_CONFIG.atSubLedOutBusyAudio = default(Park_cameraSDK.ValvaRio.ipcsdk.T_M_AudioLedSetup);
									ret = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetLedCreen_Config(hand_ice, ref ice_OFFLINE_LED_CONFIG);
									if (0u == ret)
									{
										RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置屏显协议失败");
									}
									else
									{
										RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置屏显协议成功");
									}
								}
							}
							else
							{
								hand_ice = IntPtr.Zero;
							}
						}
						else
						{
							// Lanes that are not controlType 0 only preview video. With a null
							// callback, no plate results reach this form for them.
							hand_ice = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_OpenPreview(cameraCInfo.IP, 1, 1, (uint)(int)cameraCInfo.Handle, null, (IntPtr)cameraCInfo.index);
						}
					}
					else if (cameraCInfo.cameraModel == 3)
					{
						// zsc3 1 selects VzClientSDK_C3 with the _C3 callbacks; other values use
						// VzClientSDK. Opening is tried up to three times. After each failure the
						// handle is closed, the loading form shows the retry number, and the code
						// waits 2000 ms. Any handle above 0 counts as open.
						if (cameraCInfo.zsc3 == 1)
						{
							hand_r = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Open(cameraCInfo.IP, (ushort)cameraCInfo.CHCNetPort, cameraCInfo.CHCNetUserName, cameraCInfo.CHCNetPassWord);
							if (hand_r <= 0)
							{
								Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Close(hand_r);
								DateUtil.Delay(2000);
								BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 重新连接1...");
								hand_r = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Open(cameraCInfo.IP, (ushort)cameraCInfo.CHCNetPort, cameraCInfo.CHCNetUserName, cameraCInfo.CHCNetPassWord);
							}
							if (hand_r <= 0)
							{
								Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Close(hand_r);
								DateUtil.Delay(2000);
								BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 重新连接2...");
								hand_r = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Open(cameraCInfo.IP, (ushort)cameraCInfo.CHCNetPort, cameraCInfo.CHCNetUserName, cameraCInfo.CHCNetPassWord);
							}
							// All setup runs only with a handle above 0. Otherwise hand_r stays at
							// or below 0 and the result section reports failure.
							if (hand_r > 0)
							{
								if (!cameraCInfo.noVideoPlate)
								{
									// Video tuning for ParkCamera_videoSize 0 depends on the
									// hardware board type. Type 3 gets one encode-parameter call
									// on stream 0 with resolution code 3, 25 fps and a data rate.
									// Type 2 sets the frame size through the Ex call with
									// param_id. Every other type sets size index 1.
									if (ParkConfig.ParkCamera_videoSize == 0)
									{
										int ret = -1;
										int boardType = 0;
										// The board-type query's result is not checked. If it
										// fails, boardType stays 0 and the size-index path is
										// used.
										Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_GetHwBoardType(hand_r, ref boardType);
										if (boardType == 3)
										{
											int defaultStream = 0;
											Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_R_ENCODE_PARAM param_ = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_R_ENCODE_PARAM
											{
												default_stream = defaultStream,
												resolution = 3,
												frame_rate = 25,
												rate_type = 0,
												video_quality = 0
											};
											string s = "512";
											// The text "512" parsed and multiplied by 1000 gives a
											// data_rate of 512000.
											param_.data_rate = int.Parse(s) * 1000;
											ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_RSet_Encode_Param(hand_r, defaultStream, ref param_);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频参数失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频参数成功");
											}
										}
										else
										{
											if (boardType == 2)
											{
												int param_id = 41943400;
												ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoFrameSizeIndexEx(hand_r, param_id);
												if (ret != 0)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置分辨率失败");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置分辨率成功");
												}
											}
											else
											{
												int size_index = 1;
												ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoFrameSizeIndex(hand_r, size_index);
												if (ret != 0)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置分辨率失败");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置分辨率成功");
												}
											}
											// Board types other than 3 then set frame rate 25,
											// encode type 0, compress mode 0, VBR quality 0 and a
											// CBR limit of 512. Each step is logged separately,
											// and a failure does not stop the next.
											int rate = 25;
											ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoFrameRate(hand_r, rate);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置帧率失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置帧率成功");
											}
											int type = 0;
											ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoEncodeType(hand_r, type);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置编码方式失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置编码方式成功");
											}
											int mode = 0;
											ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoCompressMode(hand_r, mode);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置码流控制失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置码流控制成功");
											}
											int quality = 0;
											ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoVBR(hand_r, quality);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置图像质量失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置图像质量成功");
											}
											ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoCBR(hand_r, 512);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置码流上限失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置码流上限成功");
											}
										}
									}
									// hand_s is the real-play handle. It is stored in
									// VcRealPlayHandles only when above 0.
									hand_s = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_StartRealPlay(hand_r, cameraCInfo.Handle);
								}
								if (cameraCInfo.controlType == 0)
								{
									// Plate results come through the common result callback with
									// the lane index as user data. Serial port 0 opens with
									// serial_recv__C3, and its handle hand_v decides success for
									// controlType 0 and 3 lanes in the result section. GPIO events
									// go to io_revc_C3.
									Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzClient_SetCommonResultCallBack(hand_r, 1, m_PlateResultCB_C3, (IntPtr)cameraCInfo.index);
									hand_v = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SerialStart(hand_r, 0, serial_recv__C3, IntPtr.Zero);
									Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetGPIORecvCallBack(hand_r, io_revc_C3, (IntPtr)cameraCInfo.index);
									// Date, time and text overlays are enabled with date format 0
									// and time format 1. Each position pair, date (2, 2), time
									// (19, 2) and text (3, 89), is passed through get_ivs_i2s with
									// 100 and get_ivs_s2i with 720 for X or 576 for Y.
									Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_OSD_Param osd_Param = default(Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_OSD_Param);
									osd_Param.dstampenable = 1;
									osd_Param.tstampenable = 1;
									osd_Param.nTextEnable = 1;
									int x = 2;
									int y = 2;
									int x2 = 19;
									int y2 = 2;
									int x3 = 3;
									int y3 = 89;
									int wi = 720;
									osd_Param.datePosX = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(x, 100), wi);
									osd_Param.datePosY = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(y, 100), 576);
									osd_Param.timePosX = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(x2, 100), wi);
									osd_Param.timePosY = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(y2, 100), 576);
									osd_Param.nTextPositionX = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(x3, 100), wi);
									osd_Param.nTextPositionY = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(y3, 100), 576);
									osd_Param.overlaytext = controlList[cameraCInfo.index].cName;
									osd_Param.dateFormat = 0;
									osd_Param.timeFormat = 1;
									// SetOsdParam takes a pointer, so the struct is copied into an
									// unmanaged block of Marshal.SizeOf bytes, and the block is
									// freed right after the call.
									int cb = Marshal.SizeOf(osd_Param);
									IntPtr pInput = Marshal.AllocHGlobal(cb);
									Marshal.StructureToPtr(osd_Param, pInput, fDeleteOld: true);
									Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetOsdParam(hand_r, pInput);
									Marshal.FreeHGlobal(pInput);
									int ret = 0;
									// Auto-set writes serial port 0 at 19200 baud for panel types
									// 1 and 4 and 9600 for types 2 and 3. Any other type leaves 0
									// from default(). Parity is 0, with 8 data bits and 1 stop
									// bit.
									if (ParkConfig.ParkCameraAutoSet == 1)
									{
										Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_SERIAL_PARAMETER pSerialParameter = default(Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_SERIAL_PARAMETER);
										switch (controlList[cameraCInfo.index].cPanelType)
										{
											case 1:
											case 4:
												pSerialParameter.uBaudRate = Convert.ToUInt32(19200);
												break;
											case 2:
												pSerialParameter.uBaudRate = Convert.ToUInt32(9600);
												break;
											case 3:
												pSerialParameter.uBaudRate = Convert.ToUInt32(9600);
												break;
										}
										pSerialParameter.uParity = Convert.ToUInt32(0);
										pSerialParameter.uDataBits = Convert.ToUInt32(8);
										pSerialParameter.uStopBit = Convert.ToUInt32(1);
										ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetSerialParameter(hand_r, 0, ref pSerialParameter);
										if (ret != 0)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置串口参数失败");
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置串口参数成功");
										}
									}
									// With ParkCameraOffineCheckByC 1 the whitelist check method
									// is set to 0 and the camera's offline check is switched on.
									// Both results are logged separately.
									if (ParkConfig.ParkCameraOffineCheckByC == 1)
									{
										ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetWLCheckMethod(hand_r, 0);
										if (ret != 0)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置白名单验证模式失败");
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置白名单验证模式成功");
										}
										ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetOfflineCheck(hand_r);
										if (ret != 0)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 开启脱机检查失败");
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 开启脱机检查成功");
										}
									}
								}
							}
						}
						else
						{
							// The VzClientSDK variant follows the same steps. Its retries wait
							// 3000 ms before the second attempt and 6000 ms before the third.
							hand_r = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Open(cameraCInfo.IP, (ushort)cameraCInfo.CHCNetPort, cameraCInfo.CHCNetUserName, cameraCInfo.CHCNetPassWord);
							if (hand_r <= 0)
							{
								Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Close(hand_r);
								DateUtil.Delay(3000);
								BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 重新连接1...");
								hand_r = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Open(cameraCInfo.IP, (ushort)cameraCInfo.CHCNetPort, cameraCInfo.CHCNetUserName, cameraCInfo.CHCNetPassWord);
							}
							if (hand_r <= 0)
							{
								Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Close(hand_r);
								DateUtil.Delay(6000);
								BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 重新连接2...");
								hand_r = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Open(cameraCInfo.IP, (ushort)cameraCInfo.CHCNetPort, cameraCInfo.CHCNetUserName, cameraCInfo.CHCNetPassWord);
							}
							if (hand_r > 0)
							{
								if (!cameraCInfo.noVideoPlate)
								{
									// Board type 3 gets the single encode-parameter call. Other
									// board types set frame size, frame rate 25, encode type 0,
									// compress mode 0, VBR quality 0 and a CBR limit of 512, each
									// one logged.
									if (ParkConfig.ParkCamera_videoSize == 0)
									{
										int ret = -1;
										int boardType = 0;
										Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetHwBoardType(hand_r, ref boardType);
										if (boardType == 3)
										{
											int default_stream = 0;
											Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_R_ENCODE_PARAM param_2 = default(Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_R_ENCODE_PARAM);
											param_2.default_stream = default_stream;
											param_2.resolution = 3;
											param_2.frame_rate = 25;
											param_2.rate_type = 0;
											param_2.video_quality = 0;
											string s2 = "512";
											// The data rate is 512 × 1000 = 512000, as in the C3
											// variant.
											param_2.data_rate = int.Parse(s2) * 1000;
											ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_RSet_Encode_Param(hand_r, default_stream, ref param_2);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频参数失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频参数成功");
											}
										}
										else
										{
											if (boardType == 2)
											{
												int param_id2 = 41943400;
												ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoFrameSizeIndexEx(hand_r, param_id2);
												if (ret != 0)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置分辨率失败");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置分辨率成功");
												}
											}
											else
											{
												int size_index2 = 1;
												ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoFrameSizeIndex(hand_r, size_index2);
												if (ret != 0)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置分辨率失败");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置分辨率成功");
												}
											}
											int rate2 = 25;
											ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoFrameRate(hand_r, rate2);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置帧率失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置帧率成功");
											}
											int type2 = 0;
											ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoEncodeType(hand_r, type2);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置编码方式失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置编码方式成功");
											}
											int mode2 = 0;
											ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoCompressMode(hand_r, mode2);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置码流控制失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置码流控制成功");
											}
											int quality2 = 0;
											ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoVBR(hand_r, quality2);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置图像质量失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置图像质量成功");
											}
											ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoCBR(hand_r, 512);
											if (ret != 0)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置码流上限失败");
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置码流上限成功");
											}
										}
									}
									// The real-play handle is stored in VcRealPlayHandles later,
									// only when above 0.
									hand_s = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_StartRealPlay(hand_r, cameraCInfo.Handle);
								}
								if (cameraCInfo.controlType == 0)
								{
									// Encryption here depends on the camera's activation state
									// read with VzLPRClient_GetEMS. flag5 records a successful
									// reset to the default key for ImgTy 2 with ImgTy3 0, and
									// num15 holds each call's result, with 0 as success.
									int num15 = -1;
									bool flag5 = false;
									if (ParkConfig.ParkImgTy == 2 && ParkConfig.ParkImgTy3 == 0)
									{
										// These two unmanaged strings are freed right after the call.
										IntPtr intPtr3 = Marshal.StringToHGlobalAnsi("123456789");
										IntPtr intPtr4 = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
										num15 = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_ChangeEncryptKey(hand_r, intPtr4, intPtr3);
										Marshal.FreeHGlobal(intPtr3);
										Marshal.FreeHGlobal(intPtr4);
										if (num15 == 0)
										{
											flag5 = true;
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 恢复默认密码成功");
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 恢复默认密码失败");
										}
									}
									// ImgTy 1 acts only when uActiveID is not 1. It changes the
									// key from the default to cameraPwd (when ImgTy3 is 0), then
									// enables encryption with cameraPwd. A camera already
									// reporting 1 only gets the lane's cameraByCencryption set to
									// 1.
									if (ParkConfig.ParkImgTy >= 1)
									{
										if (ParkConfig.ParkImgTy == 1)
										{
											Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT param3 = default(Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT);
											num15 = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetEMS(hand_r, ref param3);
											if (1u != param3.uActiveID)
											{
												if (ParkConfig.ParkImgTy3 == 0)
												{
													IntPtr intPtr9 = Marshal.StringToHGlobalAnsi("123456789");
													IntPtr intPtr10 = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
													num15 = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_ChangeEncryptKey(hand_r, intPtr9, intPtr10);
													if (num15 == 0)
													{
														RunLog.Save("车牌相机 " + cameraCInfo.IP + " 修改密码成功");
													}
													else
													{
														RunLog.Save("车牌相机 " + cameraCInfo.IP + " 修改密码失败,可能是已经修改过");
													}
													// Both key strings are freed after the change call,
													// whether it succeeded or not.
													Marshal.FreeHGlobal(intPtr9);
													Marshal.FreeHGlobal(intPtr10);
												}
												IntPtr intPtr11 = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
												num15 = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetEncrypt(hand_r, intPtr11, 1u);
												if (num15 == 0)
												{
													// cameraByCencryption 1 records on the lane that
													// this camera's output is encrypted. It is set only
													// after SetEncrypt returns 0.
													controlList[cameraCInfo.index].cameraByCencryption = 1;
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置开启加密成功");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置开启加密失败");
													if (ParkConfig.ParkImgTy3 == 1)
													{
														controlList[cameraCInfo.index].valid = 1;
														RunLog.Save("车牌相机 " + cameraCInfo.IP + " 相机无法使用,请联系供应商");
													}
												}
												Marshal.FreeHGlobal(intPtr11);
											}
											else
											{
												controlList[cameraCInfo.index].cameraByCencryption = 1;
											}
										}
										else if (ParkConfig.ParkImgTy3 == 0)
										{
											Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT param4 = default(Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT);
											num15 = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetEMS(hand_r, ref param4);
											if (1u == param4.uActiveID)
											{
												IntPtr intPtr12 = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
												controlList[cameraCInfo.index].cameraByCencryption = 1;
												// After a successful reset the camera holds
												// "123456789", so that password is used for the
												// disable call. The first string allocated above is
												// freed before it is replaced.
												if (flag5)
												{
													Marshal.FreeHGlobal(intPtr12);
													intPtr12 = Marshal.StringToHGlobalAnsi("123456789");
												}
												num15 = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetEncrypt(hand_r, intPtr12, 0u);
												if (num15 == 0)
												{
													controlList[cameraCInfo.index].cameraByCencryption = 0;
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置关闭加密成功");
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置关闭加密失败");
												}
												Marshal.FreeHGlobal(intPtr12);
											}
										}
									}
									// Plate results arrive with IntPtr.Zero as user data, so this
									// variant does not pass the lane index to m_PlateResultCB.
									// Serial port 0 and GPIO use serial_recv_ and io_revc, with
									// the index given only to the GPIO callback.
									Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetPlateInfoCallBack(hand_r, m_PlateResultCB, IntPtr.Zero, 1);
									hand_v = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SerialStart(hand_r, 0, serial_recv_, IntPtr.Zero);
									Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetGPIORecvCallBack(hand_r, io_revc, (IntPtr)cameraCInfo.index);
									// The OSD is the same as the C3 variant: the same enable
									// flags, positions scaled against 720 and 576, the lane name
									// as overlay text, and a pointer to an unmanaged copy that is
									// freed after the call.
									Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_OSD_Param osd_Param2 = default(Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_OSD_Param);
									osd_Param2.dstampenable = 1;
									osd_Param2.tstampenable = 1;
									osd_Param2.nTextEnable = 1;
									int x4 = 2;
									int y4 = 2;
									int x5 = 19;
									int y5 = 2;
									int x6 = 3;
									int y6 = 89;
									int wi2 = 720;
									osd_Param2.datePosX = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(x4, 100), wi2);
									osd_Param2.datePosY = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(y4, 100), 576);
									osd_Param2.timePosX = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(x5, 100), wi2);
									osd_Param2.timePosY = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(y5, 100), 576);
									osd_Param2.nTextPositionX = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(x6, 100), wi2);
									osd_Param2.nTextPositionY = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(y6, 100), 576);
									osd_Param2.overlaytext = controlList[cameraCInfo.index].cName;
									osd_Param2.dateFormat = 0;
									osd_Param2.timeFormat = 1;
									int cb2 = Marshal.SizeOf(osd_Param2);
									IntPtr pInput = Marshal.AllocHGlobal(cb2);
									Marshal.StructureToPtr(osd_Param2, pInput, fDeleteOld: true);
									Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetOsdParam(hand_r, pInput);
									Marshal.FreeHGlobal(pInput);
									int ret = 0;
									// Auto-set writes serial port 0 at 19200 baud for panel types
									// 1 and 4 and 9600 for 2 and 3. Parity is 0, with 8 data bits
									// and 1 stop bit.
									if (ParkConfig.ParkCameraAutoSet == 1)
									{
										Park_cameraSDK.CaltaVik.VzClientSDK.VZ_SERIAL_PARAMETER pSerialParameter2 = default(Park_cameraSDK.CaltaVik.VzClientSDK.VZ_SERIAL_PARAMETER);
										switch (controlList[cameraCInfo.index].cPanelType)
										{
											case 1:
											case 4:
												pSerialParameter2.uBaudRate = Convert.ToUInt32(19200);
												break;
											case 2:
												pSerialParameter2.uBaudRate = Convert.ToUInt32(9600);
												break;
											case 3:
												pSerialParameter2.uBaudRate = Convert.ToUInt32(9600);
												break;
										}
										pSerialParameter2.uParity = Convert.ToUInt32(0);
										pSerialParameter2.uDataBits = Convert.ToUInt32(8);
										pSerialParameter2.uStopBit = Convert.ToUInt32(1);
										ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetSerialParameter(hand_r, 0, ref pSerialParameter2);
										if (ret != 0)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置串口参数失败");
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置串口参数成功");
										}
									}
									// The whitelist check method is set to 0 and the offline check
									// is switched on, each logged on its own.
									if (ParkConfig.ParkCameraOffineCheckByC == 1)
									{
										ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetWLCheckMethod(hand_r, 0);
										if (ret != 0)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置白名单验证模式失败");
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置白名单验证模式成功");
										}
										ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetOfflineCheck(hand_r);
										if (ret != 0)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 开启脱机检查失败");
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 开启脱机检查成功");
										}
									}
								}
							}
						}
					}
					else if (cameraCInfo.cameraModel == 4)
					{
						// For model 4, zsc3 2 uses the OEM wrapper with analyzerDataCallBack2 and
						// transComCallBack2, and other values use the plain wrapper. Login goes
						// over TCP. A zero handle stores the SDK's last error in errorMsg and
						// skips everything else, and the result section then reports failure.
						if (cameraCInfo.zsc3 == 2)
						{
							Park_cameraSDK.DaHua.OEM.NET_DEVICEINFO_Ex lpDeviceInfo = default(Park_cameraSDK.DaHua.OEM.NET_DEVICEINFO_Ex);
							hand_dh = Park_cameraSDK.DaHua.OEM.NETClient.Login(cameraCInfo.IP, (ushort)cameraCInfo.CHCNetPort, cameraCInfo.CHCNetUserName, cameraCInfo.CHCNetPassWord, Park_cameraSDK.DaHua.OEM.EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref lpDeviceInfo);
							if (IntPtr.Zero == hand_dh)
							{
								errorMsg = Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
							}
							else
							{
								// ok holds the result of each configuration call in turn. Only the
								// encode steps read it to decide whether to continue.
								bool ok = false;
								if (!cameraCInfo.noVideoPlate)
								{
									if (ParkConfig.ParkCamera_videoSize == 0)
									{
										// The main-stream encode info and then its profile are
										// read, each with a 5000 ms timeout. Only when both reads
										// succeed are the values changed and both structs written
										// back. dwSize must hold the struct's unmanaged size
										// before each call.
										Park_cameraSDK.DaHua.OEM.NET_ENCODE_VIDEO_INFO lpConfigBuffer = default(Park_cameraSDK.DaHua.OEM.NET_ENCODE_VIDEO_INFO);
										lpConfigBuffer.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_ENCODE_VIDEO_INFO));
										lpConfigBuffer.emFormatType = Park_cameraSDK.DaHua.OEM.EM_FORMAT_TYPE.EM_FORMAT_TYPE_RealPlay;
										// GetEncodeConfig fills a boxed object by ref. Boxing
										// copies the struct, so the filled data must be unboxed
										// back into the local, as done after the read.
										object netobject = lpConfigBuffer;
										ok = Park_cameraSDK.DaHua.OEM.NETClient.GetEncodeConfig(hand_dh, Park_cameraSDK.DaHua.OEM.EM_CFG_ENCODE_TYPE.EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT, 0, ref netobject, 5000);
										if (!ok)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码失败:" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码成功");
											lpConfigBuffer = (Park_cameraSDK.DaHua.OEM.NET_ENCODE_VIDEO_INFO)netobject;
											Park_cameraSDK.DaHua.OEM.NET_ENCODE_VIDEO_PROFILE_INFO lpConfigBuffer2 = default(Park_cameraSDK.DaHua.OEM.NET_ENCODE_VIDEO_PROFILE_INFO);
											lpConfigBuffer2.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_ENCODE_VIDEO_PROFILE_INFO));
											lpConfigBuffer2.emFormatType = Park_cameraSDK.DaHua.OEM.EM_FORMAT_TYPE.EM_FORMAT_TYPE_RealPlay;
											object netobject2 = lpConfigBuffer2;
											ok = Park_cameraSDK.DaHua.OEM.NETClient.GetEncodeConfig(hand_dh, Park_cameraSDK.DaHua.OEM.EM_CFG_ENCODE_TYPE.EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT_PROFILES, 0, ref netobject2, 5000);
											if (!ok)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码失败:" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码成功");
												lpConfigBuffer2 = (Park_cameraSDK.DaHua.OEM.NET_ENCODE_VIDEO_PROFILE_INFO)netobject2;
												// The new values are I-frame interval 50, bit rate
												// 512, 25 fps, H.264 compression, the main profile,
												// and 1280 × 720. The profile goes in the second
												// struct.
												lpConfigBuffer.nIFrameInterval = 50;
												lpConfigBuffer.nBitRate = 512;
												lpConfigBuffer.nFrameRate = 25f;
												lpConfigBuffer.emCompression = Park_cameraSDK.DaHua.OEM.EM_VIDEO_COMPRESSION.EM_VIDEO_FORMAT_H264;
												lpConfigBuffer2.emProfile = Park_cameraSDK.DaHua.OEM.EM_H264_PROFILE_RANK.EM_H264_PROFILE_RANK_MAIN;
												lpConfigBuffer.nFrameRate = 25f;
												lpConfigBuffer.nWidth = 1280;
												lpConfigBuffer.nHeight = 720;
												// The structs are boxed again because the earlier
												// boxes still hold copies from before these edits.
												netobject = null;
												netobject2 = null;
												netobject = lpConfigBuffer;
												netobject2 = lpConfigBuffer2;
												ok = Park_cameraSDK.DaHua.OEM.NETClient.SetEncodeConfig(hand_dh, Park_cameraSDK.DaHua.OEM.EM_CFG_ENCODE_TYPE.EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT, 0, netobject, 5000);
												if (!ok)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码失败:" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码成功");
												}
												// The profile write runs even if the encode-info
												// write failed. Each result is logged on its own.
												ok = Park_cameraSDK.DaHua.OEM.NETClient.SetEncodeConfig(hand_dh, Park_cameraSDK.DaHua.OEM.EM_CFG_ENCODE_TYPE.EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT_PROFILES, 0, netobject2, 5000);
												if (!ok)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码失败:" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码成功");
												}
											}
										}
									}
									// Real-play goes into the lane window. A zero handle only
									// records the error, and the login handle stays valid.
									hand_drealplay = Park_cameraSDK.DaHua.OEM.NETClient.RealPlay(hand_dh, hand_dh_channel, cameraCInfo.Handle, Park_cameraSDK.DaHua.OEM.EM_RealPlayType.Realplay);
									if (IntPtr.Zero == hand_drealplay)
									{
										errorMsg = Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
									}
								}
								if (cameraCInfo.controlType == 0)
								{
									// The snapshot subscription on channel 0 passes the lane index
									// as user data. The serial channel, OSD titles and device time
									// are set only after it succeeds.
									hand_dhanalyzer = Park_cameraSDK.DaHua.OEM.NETClient.RealLoadPicture(hand_dh, hand_dh_channel, 1u, true, analyzerDataCallBack2, (IntPtr)cameraCInfo.index, IntPtr.Zero);
									if (IntPtr.Zero == hand_dhanalyzer)
									{
										errorMsg = "订阅抓拍失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
									}
									else
									{
										// The transparent-channel type packs serialType into the
										// high 16 bits and wParam into the low 16: 2 << 16 | 1 =
										// 131073. Panel type 1 passes 5u as the third argument and
										// every other type 4u. The next three arguments are always
										// 8, 1 and 3.
										int wParam = 1;
										int serialType = 2;
										int emTransComPrototype = serialType << 16 | wParam;
										lTransComChannel = ((controlList[cameraCInfo.index].cPanelType != 1) ? Park_cameraSDK.DaHua.OEM.NETClient.CreateTransComChannel(hand_dh, emTransComPrototype, 4u, 8u, 1u, 3u, transComCallBack2, (IntPtr)cameraCInfo.index) : Park_cameraSDK.DaHua.OEM.NETClient.CreateTransComChannel(hand_dh, emTransComPrototype, 5u, 8u, 1u, 3u, transComCallBack2, (IntPtr)cameraCInfo.index));
										if (IntPtr.Zero == lTransComChannel)
										{
											errorMsg = "串口创建失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
										}

                                        // One custom title out of an eight-element array is
                                        // filled. It is placed at (135, 100) with background red
                                        // 128 and alpha 0, foreground blue and green 255 with
                                        // alpha 255, and the lane name as text, and is blended
                                        // into the main stream.
                                        Park_cameraSDK.DaHua.OEM.NET_OSD_CUSTOM_TITLE nET_OSD_CUSTOM_TITLE = default(Park_cameraSDK.DaHua.OEM.NET_OSD_CUSTOM_TITLE);
										nET_OSD_CUSTOM_TITLE.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_OSD_CUSTOM_TITLE));
										nET_OSD_CUSTOM_TITLE.emOsdBlendType = Park_cameraSDK.DaHua.OEM.EM_OSD_BLEND_TYPE.EM_OSD_BLEND_TYPE_MAIN;
										nET_OSD_CUSTOM_TITLE.nCustomTitleNum = 1;
										nET_OSD_CUSTOM_TITLE.stuCustomTitle = new Park_cameraSDK.DaHua.OEM.NET_CUSTOM_TITLE_INFO[8];
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].bEncodeBlend = true;
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].stuRect.nLeft = 135;
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].stuRect.nTop = 100;
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].stuBackColor.nAlpha = Convert.ToByte(0);
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].stuBackColor.nBlue = Convert.ToByte(0);
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].stuBackColor.nGreen = Convert.ToByte(0);
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].stuBackColor.nRed = Convert.ToByte(128);
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].stuFrontColor.nAlpha = Convert.ToByte(255);
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].stuFrontColor.nBlue = Convert.ToByte(255);
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].stuFrontColor.nGreen = Convert.ToByte(255);
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].stuFrontColor.nRed = Convert.ToByte(0);
										nET_OSD_CUSTOM_TITLE.stuCustomTitle[0].szText = controlList[cameraCInfo.index].cName;
										object netobject3 = nET_OSD_CUSTOM_TITLE;
										// A failed title write overwrites errorMsg. Any earlier
										// real-play or serial error is lost, because errorMsg
										// holds one message.
										ok = Park_cameraSDK.DaHua.OEM.NETClient.SetOSDConfig(hand_dh, Park_cameraSDK.DaHua.OEM.EM_CFG_OSD_TYPE.EM_CFG_OSD_CUSTOM_TITLE, hand_dh_channel, netobject3, 3000);
										if (!ok)
										{
											errorMsg = "通道标题创建失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
										}
										// Text alignment uses its own struct with a matching
										// eight-element array, and only entry 0, the single title,
										// is set to left.
										Park_cameraSDK.DaHua.OEM.NET_OSD_CUSTOM_TITLE_TEXT_ALIGN nET_OSD_CUSTOM_TITLE_TEXT_ALIGN = default(Park_cameraSDK.DaHua.OEM.NET_OSD_CUSTOM_TITLE_TEXT_ALIGN);
										nET_OSD_CUSTOM_TITLE_TEXT_ALIGN.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_OSD_CUSTOM_TITLE_TEXT_ALIGN));
										nET_OSD_CUSTOM_TITLE_TEXT_ALIGN.nCustomTitleNum = 1;
										nET_OSD_CUSTOM_TITLE_TEXT_ALIGN.emTextAlign = new Park_cameraSDK.DaHua.OEM.EM_TITLE_TEXT_ALIGNTYPE[8];
										nET_OSD_CUSTOM_TITLE_TEXT_ALIGN.emTextAlign[0] = Park_cameraSDK.DaHua.OEM.EM_TITLE_TEXT_ALIGNTYPE.EM_TITLE_TEXT_ALIGNTYPE_LEFT;
										netobject3 = nET_OSD_CUSTOM_TITLE_TEXT_ALIGN;
										ok = Park_cameraSDK.DaHua.OEM.NETClient.SetOSDConfig(hand_dh, Park_cameraSDK.DaHua.OEM.EM_CFG_OSD_TYPE.EM_CFG_OSD_CUSTOM_TITLE_TEXT_ALIGN, hand_dh_channel, netobject3, 3000);
										if (!ok)
										{
											errorMsg = "通道标题对齐方式设置失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
										}
										// The time title uses the same colours at (135, 600). The
										// result of its write is ignored, and then the device
										// clock is set from the PC's local DateTime.Now.
										Park_cameraSDK.DaHua.OEM.NET_OSD_TIME_TITLE nET_OSD_TIME_TITLE = default(Park_cameraSDK.DaHua.OEM.NET_OSD_TIME_TITLE);
										nET_OSD_TIME_TITLE.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_OSD_TIME_TITLE));
										nET_OSD_TIME_TITLE.emOsdBlendType = Park_cameraSDK.DaHua.OEM.EM_OSD_BLEND_TYPE.EM_OSD_BLEND_TYPE_MAIN;
										nET_OSD_TIME_TITLE.bEncodeBlend = true;
										nET_OSD_TIME_TITLE.stuRect.nLeft = Convert.ToInt16(135);
										nET_OSD_TIME_TITLE.stuRect.nTop = Convert.ToInt16(600);
										nET_OSD_TIME_TITLE.stuBackColor.nAlpha = Convert.ToByte(0);
										nET_OSD_TIME_TITLE.stuBackColor.nBlue = Convert.ToByte(0);
										nET_OSD_TIME_TITLE.stuBackColor.nGreen = Convert.ToByte(0);
										nET_OSD_TIME_TITLE.stuBackColor.nRed = Convert.ToByte(128);
										nET_OSD_TIME_TITLE.stuFrontColor.nAlpha = Convert.ToByte(255);
										nET_OSD_TIME_TITLE.stuFrontColor.nBlue = Convert.ToByte(255);
										nET_OSD_TIME_TITLE.stuFrontColor.nGreen = Convert.ToByte(255);
										nET_OSD_TIME_TITLE.stuFrontColor.nRed = Convert.ToByte(0);
										object netobject4 = nET_OSD_TIME_TITLE;
										Park_cameraSDK.DaHua.OEM.NETClient.SetOSDConfig(hand_dh, Park_cameraSDK.DaHua.OEM.EM_CFG_OSD_TYPE.EM_CFG_OSD_TIME_TITLE, hand_dh_channel, netobject4, 3000);
										Park_cameraSDK.DaHua.OEM.NET_TIME nET_TIME = Park_cameraSDK.DaHua.OEM.NET_TIME.FromDateTime(DateTime.Now);
										Park_cameraSDK.DaHua.OEM.NETClient.SetupDeviceTime(hand_dh, nET_TIME);
									}
								}
							}
						}
						else
						{
							// The plain wrapper follows the same steps as the OEM branch above,
							// with its own types and callbacks.
							Park_cameraSDK.DaHua.NET_DEVICEINFO_Ex lpDeviceInfo2 = default(Park_cameraSDK.DaHua.NET_DEVICEINFO_Ex);
							hand_dh = Park_cameraSDK.DaHua.NETClient.Login(cameraCInfo.IP, (ushort)cameraCInfo.CHCNetPort, cameraCInfo.CHCNetUserName, cameraCInfo.CHCNetPassWord, Park_cameraSDK.DaHua.EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref lpDeviceInfo2);
							if (IntPtr.Zero == hand_dh)
							{
								errorMsg = Park_cameraSDK.DaHua.NETClient.GetLastError();
							}
							else
							{
								bool ok = false;
								if (!cameraCInfo.noVideoPlate)
								{
									if (ParkConfig.ParkCamera_videoSize == 0)
									{
										// Encode info and profile are read in turn. Only when both
										// succeed are they changed to I-frame 50, bit rate 512, 25
										// fps, H.264 main and 1280 × 720, then reboxed and written
										// back.
										Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_INFO lpConfigBuffer3 = default(Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_INFO);
										lpConfigBuffer3.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_INFO));
										lpConfigBuffer3.emFormatType = Park_cameraSDK.DaHua.EM_FORMAT_TYPE.EM_FORMAT_TYPE_RealPlay;
										object netobject5 = lpConfigBuffer3;
										ok = Park_cameraSDK.DaHua.NETClient.GetEncodeConfig(hand_dh, Park_cameraSDK.DaHua.EM_CFG_ENCODE_TYPE.EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT, 0, ref netobject5, 5000);
										if (!ok)
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError());
										}
										else
										{
											RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码成功");
											lpConfigBuffer3 = (Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_INFO)netobject5;
											Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_PROFILE_INFO lpConfigBuffer4 = default(Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_PROFILE_INFO);
											lpConfigBuffer4.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_PROFILE_INFO));
											lpConfigBuffer4.emFormatType = Park_cameraSDK.DaHua.EM_FORMAT_TYPE.EM_FORMAT_TYPE_RealPlay;
											object netobject6 = lpConfigBuffer4;
											ok = Park_cameraSDK.DaHua.NETClient.GetEncodeConfig(hand_dh, Park_cameraSDK.DaHua.EM_CFG_ENCODE_TYPE.EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT_PROFILES, 0, ref netobject6, 5000);
											if (!ok)
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError());
											}
											else
											{
												RunLog.Save("车牌相机 " + cameraCInfo.IP + " 获取视频编码成功");
												lpConfigBuffer4 = (Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_PROFILE_INFO)netobject6;
												lpConfigBuffer3.nIFrameInterval = 50;
												lpConfigBuffer3.nBitRate = 512;
												lpConfigBuffer3.nFrameRate = 25f;
												lpConfigBuffer3.emCompression = Park_cameraSDK.DaHua.EM_VIDEO_COMPRESSION.EM_VIDEO_FORMAT_H264;
												lpConfigBuffer4.emProfile = Park_cameraSDK.DaHua.EM_H264_PROFILE_RANK.EM_H264_PROFILE_RANK_MAIN;
												lpConfigBuffer3.nFrameRate = 25f;
												lpConfigBuffer3.nWidth = 1280;
												lpConfigBuffer3.nHeight = 720;
												netobject5 = null;
												netobject6 = null;
												netobject5 = lpConfigBuffer3;
												netobject6 = lpConfigBuffer4;
												ok = Park_cameraSDK.DaHua.NETClient.SetEncodeConfig(hand_dh, Park_cameraSDK.DaHua.EM_CFG_ENCODE_TYPE.EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT, 0, netobject5, 5000);
												if (!ok)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError());
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码成功");
												}
												ok = Park_cameraSDK.DaHua.NETClient.SetEncodeConfig(hand_dh, Park_cameraSDK.DaHua.EM_CFG_ENCODE_TYPE.EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT_PROFILES, 0, netobject6, 5000);
												if (!ok)
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError());
												}
												else
												{
													RunLog.Save("车牌相机 " + cameraCInfo.IP + " 设置视频编码成功");
												}
											}
										}
									}
									hand_drealplay = Park_cameraSDK.DaHua.NETClient.RealPlay(hand_dh, hand_dh_channel, cameraCInfo.Handle, Park_cameraSDK.DaHua.EM_RealPlayType.Realplay);
									if (IntPtr.Zero == hand_drealplay)
									{
										errorMsg = Park_cameraSDK.DaHua.NETClient.GetLastError();
									}
								}
								if (cameraCInfo.controlType == 0)
								{
									// The snapshot subscription uses analyzerDataCallBack with the
									// lane index. The serial channel, titles and clock follow only
									// when it returns non-zero.
									hand_dhanalyzer = Park_cameraSDK.DaHua.NETClient.RealLoadPicture(hand_dh, hand_dh_channel, 1u, true, analyzerDataCallBack, (IntPtr)cameraCInfo.index, IntPtr.Zero);
									if (IntPtr.Zero == hand_dhanalyzer)
									{
										errorMsg = "订阅抓拍失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError();
									}
									else
									{
										int wParam2 = 1;
										int serialType = 2;
										int emTransComPrototype2 = serialType << 16 | wParam2;
										// Panel type 1 passes 5u to CreateTransComChannel and
										// other types 4u, with the same packed prototype 131073.
										lTransComChannel = ((controlList[cameraCInfo.index].cPanelType != 1) ? Park_cameraSDK.DaHua.NETClient.CreateTransComChannel(hand_dh, emTransComPrototype2, 4u, 8u, 1u, 3u, transComCallBack, (IntPtr)cameraCInfo.index) : Park_cameraSDK.DaHua.NETClient.CreateTransComChannel(hand_dh, emTransComPrototype2, 5u, 8u, 1u, 3u, transComCallBack, (IntPtr)cameraCInfo.index));
										if (IntPtr.Zero == lTransComChannel)
										{
											errorMsg = "串口创建失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError();
										}
										Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE nET_OSD_CUSTOM_TITLE2 = default(Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE);
										nET_OSD_CUSTOM_TITLE2.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE));
										nET_OSD_CUSTOM_TITLE2.emOsdBlendType = Park_cameraSDK.DaHua.EM_OSD_BLEND_TYPE.EM_OSD_BLEND_TYPE_MAIN;
										nET_OSD_CUSTOM_TITLE2.nCustomTitleNum = 1;
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle = new Park_cameraSDK.DaHua.NET_CUSTOM_TITLE_INFO[8];
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].bEncodeBlend = true;
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].stuRect.nLeft = 135;
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].stuRect.nTop = 100;
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].stuBackColor.nAlpha = Convert.ToByte(0);
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].stuBackColor.nBlue = Convert.ToByte(0);
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].stuBackColor.nGreen = Convert.ToByte(0);
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].stuBackColor.nRed = Convert.ToByte(128);
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].stuFrontColor.nAlpha = Convert.ToByte(255);
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].stuFrontColor.nBlue = Convert.ToByte(255);
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].stuFrontColor.nGreen = Convert.ToByte(255);
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].stuFrontColor.nRed = Convert.ToByte(0);
										// Here CRLF pairs in the lane name are replaced with "|"
										// before the title is written. The OEM branch writes the
										// name unchanged.
										nET_OSD_CUSTOM_TITLE2.stuCustomTitle[0].szText = controlList[cameraCInfo.index].cName.Replace("\r\n", "|");
										object netobject7 = nET_OSD_CUSTOM_TITLE2;
										ok = Park_cameraSDK.DaHua.NETClient.SetOSDConfig(hand_dh, Park_cameraSDK.DaHua.EM_CFG_OSD_TYPE.EM_CFG_OSD_CUSTOM_TITLE, hand_dh_channel, netobject7, 3000);
										if (!ok)
										{
											errorMsg = "通道标题创建失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError();
										}
										Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE_TEXT_ALIGN nET_OSD_CUSTOM_TITLE_TEXT_ALIGN2 = default(Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE_TEXT_ALIGN);
										nET_OSD_CUSTOM_TITLE_TEXT_ALIGN2.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE_TEXT_ALIGN));
										nET_OSD_CUSTOM_TITLE_TEXT_ALIGN2.nCustomTitleNum = 1;
										nET_OSD_CUSTOM_TITLE_TEXT_ALIGN2.emTextAlign = new Park_cameraSDK.DaHua.EM_TITLE_TEXT_ALIGNTYPE[8];
										nET_OSD_CUSTOM_TITLE_TEXT_ALIGN2.emTextAlign[0] = Park_cameraSDK.DaHua.EM_TITLE_TEXT_ALIGNTYPE.EM_TITLE_TEXT_ALIGNTYPE_LEFT;
										netobject7 = nET_OSD_CUSTOM_TITLE_TEXT_ALIGN2;
										ok = Park_cameraSDK.DaHua.NETClient.SetOSDConfig(hand_dh, Park_cameraSDK.DaHua.EM_CFG_OSD_TYPE.EM_CFG_OSD_CUSTOM_TITLE_TEXT_ALIGN, hand_dh_channel, netobject7, 3000);
										if (!ok)
										{
											errorMsg = "通道标题对齐方式设置失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError();
										}
										Park_cameraSDK.DaHua.NET_OSD_TIME_TITLE nET_OSD_TIME_TITLE2 = default(Park_cameraSDK.DaHua.NET_OSD_TIME_TITLE);
										nET_OSD_TIME_TITLE2.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OSD_TIME_TITLE));
										nET_OSD_TIME_TITLE2.emOsdBlendType = Park_cameraSDK.DaHua.EM_OSD_BLEND_TYPE.EM_OSD_BLEND_TYPE_MAIN;
										nET_OSD_TIME_TITLE2.bEncodeBlend = true;
										nET_OSD_TIME_TITLE2.stuRect.nLeft = Convert.ToInt16(135);
										nET_OSD_TIME_TITLE2.stuRect.nTop = Convert.ToInt16(600);
										nET_OSD_TIME_TITLE2.stuBackColor.nAlpha = Convert.ToByte(0);
										nET_OSD_TIME_TITLE2.stuBackColor.nBlue = Convert.ToByte(0);
										nET_OSD_TIME_TITLE2.stuBackColor.nGreen = Convert.ToByte(0);
										nET_OSD_TIME_TITLE2.stuBackColor.nRed = Convert.ToByte(128);
										nET_OSD_TIME_TITLE2.stuFrontColor.nAlpha = Convert.ToByte(255);
										nET_OSD_TIME_TITLE2.stuFrontColor.nBlue = Convert.ToByte(255);
										nET_OSD_TIME_TITLE2.stuFrontColor.nGreen = Convert.ToByte(255);
										nET_OSD_TIME_TITLE2.stuFrontColor.nRed = Convert.ToByte(0);
										object netobject8 = nET_OSD_TIME_TITLE2;
										// The time title write's result is ignored, and the device
										// clock is set from the PC's local time.
										Park_cameraSDK.DaHua.NETClient.SetOSDConfig(hand_dh, Park_cameraSDK.DaHua.EM_CFG_OSD_TYPE.EM_CFG_OSD_TIME_TITLE, hand_dh_channel, netobject8, 3000);
										Park_cameraSDK.DaHua.NET_TIME nET_TIME2 = Park_cameraSDK.DaHua.NET_TIME.FromDateTime(DateTime.Now);
										Park_cameraSDK.DaHua.NETClient.SetupDeviceTime(hand_dh, nET_TIME2);
									}
								}
							}
						}
						// errorMsg is shown once per model-4 lane, after either wrapper. Whether
						// the lane counts as connected is decided separately, from the handles, in
						// the result section.
						if (!string.IsNullOrEmpty(errorMsg))
						{
							BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 异常信息：" + errorMsg);
						}
					}
					else if (cameraCInfo.cameraModel == 8)
					{
						// For model 8, address, user name and password are padded with NUL
						// characters to 129, 64 and 64 characters before Encoding.Default turns
						// them into bytes. User name and password are trimmed first. PadRight
						// never shortens, so a longer value keeps its full length.
						Park_cameraSDK.CHCNetSDK.NET_DVR_USER_LOGIN_INFO struLoginInfo = default(Park_cameraSDK.CHCNetSDK.NET_DVR_USER_LOGIN_INFO);
						Park_cameraSDK.CHCNetSDK.NET_DVR_DEVICEINFO_V40 struDeviceInfoV = default(Park_cameraSDK.CHCNetSDK.NET_DVR_DEVICEINFO_V40);
						struDeviceInfoV.struDeviceV30.sSerialNumber = new byte[48];
						struLoginInfo.sDeviceAddress = Encoding.Default.GetBytes(cameraCInfo.IP.PadRight(129, '\0').ToCharArray());
						struLoginInfo.sUserName = Encoding.Default.GetBytes(cameraCInfo.CHCNetUserName.Trim().PadRight(64, '\0').ToCharArray());
						struLoginInfo.sPassword = Encoding.Default.GetBytes(cameraCInfo.CHCNetPassWord.Trim().PadRight(64, '\0').ToCharArray());
						// If the port text does not parse as a ushort, TryParse leaves wPort at 0.
						ushort.TryParse(cameraCInfo.CHCNetPort.ToString(), out struLoginInfo.wPort);
						hand_hk_user_id = Park_cameraSDK.CHCNetSDK.NET_DVR_Login_V40(ref struLoginInfo, ref struDeviceInfoV);
						// -1 means login failed. Nothing else runs, and the result section sets
						// all four stored handles to -1.
						if (hand_hk_user_id != -1)
						{
							if (!cameraCInfo.noVideoPlate)
							{
								// The preview uses channel 1, stream type 0, link mode 0, blocking
								// mode and one display buffer, drawn into the lane window with no
								// data callback.
								Park_cameraSDK.CHCNetSDK.NET_DVR_PREVIEWINFO lpPreviewInfo = default(Park_cameraSDK.CHCNetSDK.NET_DVR_PREVIEWINFO);
								lpPreviewInfo.hPlayWnd = cameraCInfo.Handle;
								lpPreviewInfo.lChannel = 1;
								lpPreviewInfo.dwStreamType = 0u;
								lpPreviewInfo.dwLinkMode = 0u;
								lpPreviewInfo.bBlocked = true;
								lpPreviewInfo.dwDisplayBufNum = 1u;
								lpPreviewInfo.byProtoType = 0;
								lpPreviewInfo.byPreviewMode = 0;
								hand_hk_real_handle = Park_cameraSDK.CHCNetSDK.NET_DVR_RealPlay_V40(hand_hk_user_id, ref lpPreviewInfo, null, default(IntPtr));
								// A failed preview is only shown on the loading form. The lane can
								// still connect, and -1 is stored as its real-play handle.
								if (hand_hk_real_handle < 0)
								{
									BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.monitorIP + " 实时视频启动失败：" + Park_cameraSDK.CHCNetSDK.NET_DVR_GetLastError());
								}
							}
							Park_cameraSDK.CHCNetSDK.NET_DVR_SETUPALARM_PARAM struAlarmParam = default(Park_cameraSDK.CHCNetSDK.NET_DVR_SETUPALARM_PARAM);
							struAlarmParam.dwSize = (uint)Marshal.SizeOf(struAlarmParam);
							struAlarmParam.byLevel = 1;
							struAlarmParam.byDeployType = 0;
							// byAlarmInfoType 1 is chosen only when bySupport1 formats as exactly
							// "80", that is, equals 0x80. A value such as 0x81 formats as "81" and
							// selects 0.
							if ("80".Equals(struDeviceInfoV.struDeviceV30.bySupport1.ToString("x2")))
							{
								struAlarmParam.byAlarmInfoType = 1;
							}
							else
							{
								struAlarmParam.byAlarmInfoType = 0;
							}
							// The serial channel and OSD are set up only after the alarm channel
							// is armed. A failed arm is logged and shown, but the login alone
							// still makes the lane succeed, with -1 stored as its alarm handle.
							hand_hk_cmd_handle = Park_cameraSDK.CHCNetSDK.NET_DVR_SetupAlarmChan_V41(hand_hk_user_id, ref struAlarmParam);
							if (hand_hk_cmd_handle < 0)
							{
								RunLog.Save("车牌相机 " + cameraCInfo.IP + " |报警布防失败: " + Park_cameraSDK.CHCNetSDK.NET_DVR_GetLastError());
								BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.monitorIP + " 报警布防失败：" + Park_cameraSDK.CHCNetSDK.NET_DVR_GetLastError());
							}
							else
							{
								RunLog.Save("车牌相机 " + cameraCInfo.IP + " |报警布防成功");
								// Serial channel type 2 passes the lane index as user data. A
								// failure is reported but does not change ResultState.
								hand_hk_serial_handle = Park_cameraSDK.CHCNetSDK.NET_DVR_SerialStart(hand_hk_user_id, 2, fSerialDataCallBack, (uint)cameraCInfo.index);
								if (hand_hk_serial_handle < 0)
								{
									RunLog.Save("车牌相机 " + cameraCInfo.IP + " |透传通道建立失败: " + Park_cameraSDK.CHCNetSDK.NET_DVR_GetLastError());
									BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.monitorIP + " 透传通道建立失败：" + Park_cameraSDK.CHCNetSDK.NET_DVR_GetLastError());
								}
								Park_cameraSDK.CHCNetSDK.NET_DVR_SetCapturePictureMode(1);
								Park_cameraSDK.CHCNetSDK.NET_DVR_PICCFG_V40 lpSoureData = default(Park_cameraSDK.CHCNetSDK.NET_DVR_PICCFG_V40);
								lpSoureData.dwShowChanName = 1u;
								// The lane name in Encoding.Default bytes is cut to 32 bytes. A
								// shorter name leaves the rest of the array zero.
								byte[] chanNameBytes = Encoding.Default.GetBytes(controlList[cameraCInfo.index].cName);
								lpSoureData.sChanName = new byte[32];
								Array.Copy(chanNameBytes, lpSoureData.sChanName, Math.Min(chanNameBytes.Length, lpSoureData.sChanName.Length));
								lpSoureData.wShowNameTopLeftX = ushort.Parse("40");
								lpSoureData.wShowNameTopLeftY = ushort.Parse("90");
								lpSoureData.dwShowOsd = 1u;
								lpSoureData.byDispWeek = 1;
								lpSoureData.byHourOSDType = 0;
								lpSoureData.byOSDType = 2;
								lpSoureData.byFontSize = 4;
								lpSoureData.byOSDAttrib = 4;
								lpSoureData.wOSDTopLeftX = ushort.Parse("8");
								lpSoureData.wOSDTopLeftY = ushort.Parse("32");
								// Marshal.SizeOf gives the unmanaged size of the picture config.
								// The same value sizes the block and is passed as the buffer
								// length.
								int iInBufferLen = Marshal.SizeOf(lpSoureData);
								IntPtr lpInBuffer = Marshal.AllocHGlobal(iInBufferLen);
								Marshal.StructureToPtr(lpSoureData, lpInBuffer, fDeleteOld: false);
								// Command 6180 writes the picture config with this OSD to the
								// start channel. The unmanaged buffer is freed after the call.
								if (!Park_cameraSDK.CHCNetSDK.NET_DVR_SetDVRConfig(hand_hk_user_id, 6180u, struDeviceInfoV.struDeviceV30.byStartChan, lpInBuffer, (uint)iInBufferLen))
								{
									RunLog.Save("车牌相机 " + cameraCInfo.IP + " |OSD设置失败: " + Park_cameraSDK.CHCNetSDK.NET_DVR_GetLastError());
								}
								Marshal.FreeHGlobal(lpInBuffer);
							}
						}
					}
					// The lane's monitor camera connects only when its IP, user name and password
					// are non-empty and its port is above 0. HKConUtil returns the exact text 成功
					// on success and an error text otherwise, which is shown as the reason. Its
					// outcome never affects ResultState.
					if (!string.IsNullOrEmpty(cameraCInfo.monitorIP) && !string.IsNullOrEmpty(cameraCInfo.monitorUserName) && !string.IsNullOrEmpty(cameraCInfo.monitorPassWord) && cameraCInfo.monitorPort > 0)
					{
						string msg = HKConUtil.Login(cameraCInfo.monitorIP, cameraCInfo.monitorUserName, cameraCInfo.monitorPassWord, cameraCInfo.monitorPort.ToString());
						if ("成功".Equals(msg))
						{
							BeginInvoke(loading.onAddMsg, "车道监控相机 " + cameraCInfo.monitorIP + " 连接成功");
							// Video from the monitor camera is drawn into the second window,
							// Handle2, and is tried only after a successful login.
							msg = HKConUtil.ShowView(cameraCInfo.monitorIP, cameraCInfo.Handle2);
							if ("成功".Equals(msg))
							{
								BeginInvoke(loading.onAddMsg, "车道监控相机 " + cameraCInfo.monitorIP + " 视频画面启动成功");
							}
							else
							{
								BeginInvoke(loading.onAddMsg, "车道监控相机 " + cameraCInfo.monitorIP + " 视频画面启动失败：" + msg);
							}
						}
						else
						{
							BeginInvoke(loading.onAddMsg, "车道监控相机 " + cameraCInfo.monitorIP + " 连接失败：" + msg);
						}
					}
					// isFirst is a form field. The progress count goes up once per lane only on
					// the first run, and progressCounted stops the catch block from counting the
					// lane again.
					if (isFirst)
					{
						progressCount++;
						progressCounted = true;
						BeginInvoke(loading.onProgress, progressCount);
					}
					// The result section stores each valid handle in the lane's slot and sets
					// ResultState. For model 1, a failed lane leaves its QYHandles slot unchanged.
					// controlType 0 and 3 lanes also run SendTuoJiTempCar and PanelJiaMi_B after a
					// successful connect.
					if (cameraCInfo.cameraModel == 1)
					{
						if (hand_qy >= 0)
						{
							QYHandles[cameraCInfo.index] = hand_qy;
						}
						if (cameraCInfo.controlType == 0 || cameraCInfo.controlType == 3)
						{
							if (hand_qy >= 0)
							{
								SendTuoJiTempCar(cameraCInfo.index);
								BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接成功");
								cameraCInfo.ResultState = 1;
								PanelJiaMi_B(cameraCInfo.index);
								return cameraCInfo;
							}
							BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接失败");
							cameraCInfo.ResultState = 0;
							return cameraCInfo;
						}
						// Other control types only log and set the state; no offline or panel
						// calls are made for them.
						if (hand_qy >= 0)
						{
							BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接成功");
							cameraCInfo.ResultState = 1;
							return cameraCInfo;
						}
						BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接失败");
						cameraCInfo.ResultState = 0;
						return cameraCInfo;
					}
					if (cameraCInfo.cameraModel == 2)
					{
						// A zero handle clears the lane's ICEHandles slot, so no handle from an
						// earlier connection remains. On success the handle is stored, draw loop 1
						// is turned on, and SendTuoJiTempCar and PanelJiaMi_B run for every
						// control type.
						if (hand_ice == IntPtr.Zero)
						{
							ICEHandles[cameraCInfo.index] = IntPtr.Zero;
							BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接失败");
							cameraCInfo.ResultState = 0;
							return cameraCInfo;
						}
						ICEHandles[cameraCInfo.index] = hand_ice;
						BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接成功");
						Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetDrawLoop(ICEHandles[cameraCInfo.index], 1u);
						cameraCInfo.ResultState = 1;
						SendTuoJiTempCar(cameraCInfo.index);
						PanelJiaMi_B(cameraCInfo.index);
						return cameraCInfo;
					}
					// For model 3, each handle above 0 is stored in its own array before success
					// is decided. controlType 0 and 3 lanes run SendTuoJiTempCar before the check
					// and need both the login and serial handles. A login with a serial handle at
					// or below 0 shows the channel failure and sets ResultState 0, even though
					// VcHandles already holds the login.
					if (cameraCInfo.cameraModel == 3)
					{
						if (hand_r > 0)
						{
							VcHandles[cameraCInfo.index] = hand_r;
						}
						if (hand_s > 0)
						{
							VcRealPlayHandles[cameraCInfo.index] = hand_s;
						}
						if (hand_v > 0)
						{
							VcSerialHandles[cameraCInfo.index] = hand_v;
						}
						if (cameraCInfo.controlType == 0 || cameraCInfo.controlType == 3)
						{
							SendTuoJiTempCar(cameraCInfo.index);
							if (hand_r > 0)
							{
								if (hand_v > 0)
								{
									BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接成功");
									cameraCInfo.ResultState = 1;
									PanelJiaMi_B(cameraCInfo.index);
									return cameraCInfo;
								}
								BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 透传通道建立失败");
								cameraCInfo.ResultState = 0;
								return cameraCInfo;
							}
							BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接失败");
							cameraCInfo.ResultState = 0;
							return cameraCInfo;
						}
						// Other control types need only the login handle above 0.
						if (hand_r > 0)
						{
							BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接成功");
							cameraCInfo.ResultState = 1;
							return cameraCInfo;
						}
						BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接失败");
						cameraCInfo.ResultState = 0;
						return cameraCInfo;
					}
					// For model 4, each non-zero handle is stored on its own, so a partial
					// connection still leaves its login and any opened channels in the lane
					// arrays.
					if (cameraCInfo.cameraModel == 4)
					{
						if (hand_dh != IntPtr.Zero)
						{
							DHHandles[cameraCInfo.index] = hand_dh;
						}
						if (hand_drealplay != IntPtr.Zero)
						{
							DHRealPlayHandles[cameraCInfo.index] = hand_drealplay;
						}
						if (hand_dhanalyzer != IntPtr.Zero)
						{
							DHanalyzerHandles[cameraCInfo.index] = hand_dhanalyzer;
						}
						if (lTransComChannel != IntPtr.Zero)
						{
							DHlTransComChannels[cameraCInfo.index] = lTransComChannel;
						}
						if (hand_dh != IntPtr.Zero)
						{
							// A model-4 lane succeeds with only a login when controlType is 2.
							// Other types need the real-play, snapshot and serial handles to all
							// be set, except that noVideoPlate lanes, which never open real-play,
							// need no real-play handle.
							if (cameraCInfo.controlType == 2 || ((cameraCInfo.noVideoPlate || hand_drealplay != IntPtr.Zero) && hand_dhanalyzer != IntPtr.Zero && lTransComChannel != IntPtr.Zero))
							{
								// Successful model-4 lanes run SendTuoJiTempCar but not
								// PanelJiaMi_B.
								SendTuoJiTempCar(cameraCInfo.index);
								BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接成功");
								cameraCInfo.ResultState = 1;
								return cameraCInfo;
							}
							BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 视频流、抓拍通道、透明串口建立失败");
							cameraCInfo.ResultState = 0;
							return cameraCInfo;
						}
						BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接失败");
						cameraCInfo.ResultState = 0;
						return cameraCInfo;
					}
					// For model 8 only the login decides success. The real-play, alarm and serial
					// handles are stored as they are, with -1 for any that failed.
					if (cameraCInfo.cameraModel == 8)
					{
						if (hand_hk_user_id == -1)
						{
							HKHandles[cameraCInfo.index] = -1;
							HKRealPlayHandles[cameraCInfo.index] = -1;
							HKCHCAlarmChan_V41s[cameraCInfo.index] = -1;
							HKCHClSerialHandles[cameraCInfo.index] = -1;
							BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接失败");
							cameraCInfo.ResultState = 0;
							return cameraCInfo;
						}
						HKRealPlayHandles[cameraCInfo.index] = hand_hk_real_handle;
						HKHandles[cameraCInfo.index] = hand_hk_user_id;
						HKCHCAlarmChan_V41s[cameraCInfo.index] = hand_hk_cmd_handle;
						HKCHClSerialHandles[cameraCInfo.index] = hand_hk_serial_handle;
						BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接成功");
						cameraCInfo.ResultState = 1;
						return cameraCInfo;
					}
					// Reached only when cameraModel has no branch above. It waits 500 ms and
					// returns with ResultState as it came in.
					DateUtil.Delay(500);
					return cameraCInfo;
				}
				catch (Exception ex)
				{
					// Any exception in the try block ends here, for example from a wrapper call,
					// Substring, Array.Copy or the int cast. The message is shown, the progress
					// tick is posted if not already counted, and the lane is reported as failed.
					// Handles opened before the exception are not stored in the lane arrays.
					BeginInvoke(loading.onAddMsg, "车牌相机 " + cameraCInfo.IP + " 连接异常，" + ex.Message);
					if (isFirst && !progressCounted)
					{
						progressCount++;
						BeginInvoke(loading.onProgress, progressCount);
					}
					cameraCInfo.ResultState = 0;
					return cameraCInfo;
				}
			}
		}
	}
}
