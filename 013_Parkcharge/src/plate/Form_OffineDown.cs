/*
 * Pushes vehicle plate whitelist entries from the database to plate cameras on a BackgroundWorker,
 * either to every camera in the main window's shared list or only to cameras the user picks.
 * bw_DoWork walks that list and builds one SQL query per camera: adds and updates when queryType
 * is 1, removals otherwise. It then either hands a generated list file to the camera in one bulk
 * call or falls back to one SDK call per plate, choosing the SDK by cCameraType and zsc3. Log
 * lines and progress reach the UI thread through three delegates that are subscribed in the Load
 * handler and removed when the form closes. Every per-plate outcome is also written to
 * Sys_Park_DownWhite through SaveDownLog. Cancelling takes two steps: the first click clears
 * runFlag so the loops stop, and the completion handler repeats the click to unhook the delegates
 * and close.
 */
using CCWin;
using Park_cameraSDK.CaltaVik;
using Park_charge.query.offline;
using Park_charge.unit.ralribex;
using Park_common.entity.control;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using OEM = Park_cameraSDK.DaHua.OEM;
using GallaRo = Park_cameraSDK.GallaRo;
using ZNYKTY6 = Park_cameraSDK.ZNYKTY6;

namespace Park_charge.plate {
    // 共用窗口：用的是正在运行的主界面（磅房、出入库或Form_Main）的通道、相机句柄和操作员
    using Form_Main = Park_charge.unit.ThreadHardUtil.MainWindow;

    /// <summary>
    /// Modal dialog that is built with the caller's filter and query mode; nothing reaches a device
    /// until btn_import or skinButton1 starts the worker.
    /// </summary>
    public class Form_OffineDown : CCWin.Skin_DevExpress {

        /// <summary>
        /// Signature of setProgressCount: the worker passes a row count that becomes the progress
        /// bar's Maximum, calling it through Control.Invoke so the UI thread applies it before work
        /// continues.
        /// </summary>
        public delegate void ProgressChanger(int count);

        /// <summary>
        /// Signature of setProgressChangerTo0, which puts the bar back to position 0 at the start
        /// of each camera's per-row pass.
        /// </summary>
        public delegate void ProgressChangerTo0();

        /// <summary>
        /// Signature of setLogMsg; the worker posts strings through it with BeginInvoke, so every
        /// text box update runs on the UI thread and never blocks the worker.
        /// </summary>
        public delegate void ProgressMsg(string msg);

        /// <summary>
        /// Static, so every instance of this dialog shares one log buffer; the Load handler,
        /// btn_import_Click and skinButton1_Click clear it before a run. The 10000 is only the
        /// starting capacity, and the buffer grows as needed.
        /// </summary>
        private static StringBuilder msgBuilder = new StringBuilder(10000);

        /// <summary>
        /// Number of the next message to be appended to msgBuilder, starting at 1; setLogMsg resets
        /// it and the buffer once it passes maxC. It is static like the buffer it counts for.
        /// </summary>
        private static int msgCount = 1;
        /// <summary>
        /// Cooperative stop flag: the worker checks it before each camera and each row, and
        /// btn_cancel_Click clears it. Nothing in this form sets it back to true, so once a run has
        /// been stopped the dialog can only close.
        /// </summary>
        private bool runFlag = true;

        /// <summary>
        /// Shared limit used three ways: messages kept in msgBuilder, lines kept in txt_remark, and
        /// the minimum length of the reusable import arrays in dtToWL and dtToWL_C3.
        /// </summary>
        private const int maxC = 10000;
        /// <summary>
        /// Filter supplied by the caller. A type of 0 selects plates through the plateNumbers list;
        /// any other type selects by a time window from beginTime to endTime. A non-empty ips list
        /// limits which cameras are visited, and skinButton1_Click fills it.
        /// </summary>
        private ThreadDownInfo downInfo;
        /// <summary>
        /// A value of 1 runs the add/update query against the plate-list views and takes the add
        /// branches; any other value runs the removal query against V_Park_PlateOperation and takes
        /// the delete branches.
        /// </summary>
        private int queryType;
        /// <summary>
        /// Bound to setLogMsg in Form_OffineDown_Load and unbound in btn_cancel_Click; every log
        /// line the worker produces passes through it.
        /// </summary>
        private Form_OffineDown.ProgressMsg msgDelegate;
        /// <summary>
        /// Bound to setProgressCount; the worker invokes it to set the bar's Maximum for each
        /// camera, or to 1 after a bulk import.
        /// </summary>
        private Form_OffineDown.ProgressChanger outdelegate;
        /// <summary>
        /// Bound to setProgressChangerTo0; it is invoked right after outdelegate so the bar
        /// restarts from empty for each camera.
        /// </summary>
        private Form_OffineDown.ProgressChangerTo0 onProgressChangerTo0;

        /// <summary>
        /// Reusable buffers for dtToWL: vehicle structs filled from CSV rows, row wrappers that
        /// hold unmanaged pointers to copies of those structs, and the per-row import results the
        /// SDK writes back. They are reallocated only when a larger table arrives.
        /// </summary>
        private VzClientSDK.VZ_LPR_WLIST_ROW[] m_arrWlistRow;   // 名单数组
        private VzClientSDK.VZ_LPR_WLIST_VEHICLE[] m_arrVehicle = null;// 导入的List中车辆信息
        private VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT[] m_arrImportResult; //名单导入结果

        /// <summary>
        /// The same three reusable buffers for dtToWL_C3, typed for the _C3 wrapper.
        /// </summary>
        private VzClientSDK_C3.VZ_LPR_WLIST_ROW[] m_arrWlistRow2;   // 名单数组
        private VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE[] m_arrVehicle2 = null;// 导入的List中车辆信息
        private VzClientSDK_C3.VZ_LPR_WLIST_IMPORT_RESULT[] m_arrImportResult2; //名单导入结果

        private VzClientSDK_SJ.VZ_LPR_WLIST_ROW[] m_arrWlistRow3;   // 名单数组
        private VzClientSDK_SJ.VZ_LPR_WLIST_VEHICLE[] m_arrVehicle3 = null;// 导入的List中车辆信息
        private VzClientSDK_SJ.VZ_LPR_WLIST_IMPORT_RESULT[] m_arrImportResult3; //名单导入结果

        /// <summary>
        /// Designer container; Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the filter and the query mode, then recolours the caption and the SkinButtons
        /// with the configured skin. InitializeComponent runs first, so these values replace the
        /// designer's fixed colours.
        /// </summary>
        public Form_OffineDown(ThreadDownInfo downInfo, int queryType) {
            InitializeComponent();
            this.downInfo = downInfo;
            this.queryType = queryType;
            // Caption colours come from the shared skin settings, so every dialog of the program
            // shares one look no matter what the designer set.
            CaptionBackColorBottom = Park_common.skin.SkinConfig.titleBgColor;
            CaptionBackColorTop = Park_common.skin.SkinConfig.titleBgColor;
            TitleColor = Park_common.skin.SkinConfig.titleFontColor;
            // Only direct children of the form are walked. All three SkinButtons are added
            // straight to Controls in InitializeComponent, so each of them receives the base,
            // border, pressed, hover and text colours set below.
            foreach (Control objControl1 in this.Controls) {
                if (objControl1 is CCWin.SkinControl.SkinButton) {
                    CCWin.SkinControl.SkinButton btn = (CCWin.SkinControl.SkinButton)objControl1;
                    btn.BaseColor = Park_common.skin.SkinConfig.btnColor;
                    btn.BorderColor = Park_common.skin.SkinConfig.btnColor;
                    btn.DownBaseColor = Park_common.skin.SkinConfig.btnColor2;
                    btn.MouseBaseColor = Park_common.skin.SkinConfig.btnColor2;
                    btn.ForeColor = Park_common.skin.SkinConfig.btnFontColor;
                }
            }
        }

        /// <summary>
        /// Target of onProgressChangerTo0. The worker calls it right after giving the bar a new
        /// Maximum, so a camera following one with more rows does not start part-way filled.
        /// </summary>
        private void setProgressChangerTo0() {
            progressBar.Position = 0;
        }

        /// <summary>
        /// Target of outdelegate. It sets only the range and display options and leaves Position
        /// alone, which is why the worker follows it with onProgressChangerTo0. Step 1 matters
        /// because bw_ProgressChanged calls PerformStep once per report. For example, 40 rows give
        /// Maximum 40, and 40 reports fill the bar to 100 percent.
        /// </summary>
        private void setProgressCount(int count) {
            progressBar.Properties.Minimum = 0;   // 起始值
            progressBar.Properties.Maximum = count;  // 最大值
            progressBar.Properties.Step = 1;
            progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            progressBar.Properties.ShowTitle = true;   // 显示进度值标签
            progressBar.Properties.PercentView = true;  // 显示进度百分比
        }

        /// <summary>
        /// Appends one line to the shared buffer, rewrites the whole text box from it and scrolls
        /// to the end. It runs on the UI thread through BeginInvoke. Because Text is replaced
        /// wholesale, each message costs time in proportion to everything logged since the last
        /// reset.
        /// </summary>
        private void setLogMsg(string msg) {
            // msgCount is the number the incoming message will take, so the test trips on the
            // 10001st call. Calls 1 to 10000 accumulate; call 10001 clears the buffer, restarts
            // the count at 1 and then appends itself as the first line of the new buffer.
            if (msgCount > maxC) {
                msgBuilder.Clear();
                msgCount = 1;
            }
            // Each message ends in CR LF, the line break a multiline Windows TextBox shows as a
            // new line; an empty message therefore gives a blank line.
            msgBuilder.Append(msg + "\r\n");
            msgCount++;
            // A second guard on the text box itself: past maxC lines it is emptied, and the
            // assignment that follows refills it from msgBuilder.
            if (txt_remark.Lines.Length > maxC) {
                txt_remark.Clear();
            }
            txt_remark.Text = msgBuilder.ToString();
            // Putting the caret at the end and scrolling to it keeps the newest message in view
            // while the log grows.
            txt_remark.SelectionStart = txt_remark.TextLength;
            txt_remark.ScrollToCaret();
            txt_remark.Focus();
        }

        /// <summary>
        /// Worker-thread body. For each camera in the shared list it skips the camera if it is not
        /// selected or not connected, queries the rows to push, optionally tries a one-shot bulk
        /// file import, and otherwise loops over the rows calling the device SDK for each plate. UI
        /// updates go through Invoke/BeginInvoke on the three delegates, and each row outcome goes
        /// to SaveDownLog and WLog. An exception thrown anywhere here ends the run and reaches
        /// bw_RunWorkerCompleted as e.Error.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e) {
            BackgroundWorker worker = sender as BackgroundWorker;

            // Upper bound for expiry times on the per-row add paths that build structured time
            // fields (the type 3 variants, type 1 and type 4): any later end time is replaced with
            // this value before it is sent.
            DateTime dtMaxValidTime = DateTime.Parse("2035-01-01 00:00:00");
            // Per-camera tallies quoted in the closing log line. They are reset at the start of
            // each per-row pass, and the bulk path leaves them untouched.
            int successCount = 0, failCount = 0;
            // One builder reused for every camera's query. It is cleared right after the query
            // runs, before any continue, so the next camera starts with an empty statement.
            StringBuilder sqlBuilder = new StringBuilder();

            //华夏变量
            StringBuilder id = new StringBuilder(16);
            // Together with id, these are output buffers for the type 2 find call, which fills
            // them with the stored entry's dates, times and type. id also keeps the last plate
            // looked up, for the repeated-plate check.
            StringBuilder beginDate = new StringBuilder(16);
            StringBuilder validDate = new StringBuilder(16);
            StringBuilder beginTime = new StringBuilder(16);
            StringBuilder validTime = new StringBuilder(16);
            StringBuilder plateType = new StringBuilder(16);
            StringBuilder standpersion = new StringBuilder(16);
            StringBuilder ownerNumber = new StringBuilder(16);
            StringBuilder ownerAddr = new StringBuilder(16);
            StringBuilder ownerTel = new StringBuilder(16);
            // The current camera. It is declared outside the loop so the connection checks, the
            // bulk branch and the per-row branch all read the same entry.
            Park_common.entity.control.ControlInfo camera = null;
            // Status from the type 2 SDK calls; the tests below treat 1 as success for find, edit,
            // insert and delete alike.
            uint iRet = 0;
            // For type 2: true when the device already holds the plate with the row's begin and
            // expiry dates and type 'W', in which case no write is made.
            bool isRunEndWhile = true;
            // Row dates with '-' and '/' removed, compared digit for digit against the device's
            // dates in the type 2 add path.
            string beginDateS = "";
            string validDateS = "";
            // Timeout passed to the type 4 transfer and list calls; the record lookup further down
            // uses its own value of the same size.
            int InterTime = 5000;

            // Selection mode: when skinButton1_Click has supplied IPs, only those cameras are
            // visited and the per-camera authorisation-group filter is dropped from the main
            // query.
            bool ifSelCamera = false;
            if (downInfo.ips != null && downInfo.ips.Count > 0) {
                ifSelCamera = true;
            }

            // k walks Form_Main.controlList. The handle arrays (QYHandles, ICEHandles, VcHandles,
            // DHHandles, HKHandles, DAHandles, XLTHandles) are read through camera.index, which is
            // forced to k below, so those arrays must stay aligned with the list position by
            // position.
            for (int k = 0; k < Form_Main.controlList.Count; k++) {
                // Checked before each camera, so a cancel that arrives between cameras ends the
                // run before the next query is built.
                if (!runFlag) {
                    break;
                }
                // ControlInfo is a reference type here, so camera is the main window's own entry
                // and the index change below is visible to the main window as well.
                camera = Form_Main.controlList[k];
                // In selection mode, cameras whose cCameraIP is not in downInfo.ips are skipped
                // silently.
                if (ifSelCamera && downInfo.ips != null && !downInfo.ips.Contains(camera.cCameraIP)) {
                    continue;
                }
                // Resyncs the camera's stored index to its list position. Every handle lookup
                // below goes through camera.index, and the type 12 bulk send reads XLTHandles[k],
                // which is the same slot after this step.
                if (k != camera.index) {
                    camera.index = k;
                }
                if (camera == null) {
                    continue;
                }
                // Connection checks, one per cCameraType, each using the value its handle array
                // holds for 'no session': IntPtr.Zero for types 2, 4 and 12, zero or below for
                // types 3 and 11, and below zero for types 1 and 8. A camera that fails is logged
                // as not connected and skipped.
                if (Form_Main.ICEHandles[camera.index] == IntPtr.Zero && camera.cCameraType == 2) {
                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " 未连接，不执行下发白名单操作" });
                    continue;
                }
                // For type 3 the handle test applies only when zsc3 is 0; cameras with any other
                // zsc3 go on to the query whatever their handle holds.
                if (Form_Main.VcHandles[camera.index] <= 0 && (camera.cCameraType == 3 && camera.zsc3 == 0)) {
                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " 未连接，不执行下发白名单操作" });
                    continue;
                }
                // Type 1 and type 8 sessions are integers, where 0 is a valid handle; only
                // negative values stop the camera.
                if (Form_Main.QYHandles[camera.index] < 0 && camera.cCameraType == 1) {
                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " 未连接，不执行下发白名单操作" });
                    continue;
                }
                if (Form_Main.DHHandles[camera.index] == IntPtr.Zero && camera.cCameraType == 4) {
                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " 未连接，不执行下发白名单操作" });
                    continue;
                }
                if (Form_Main.HKHandles[camera.index] < 0 && camera.cCameraType == 8) {
                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " 未连接，不执行下发白名单操作" });
                    continue;
                }
                // Type 11 treats 0 as not connected, unlike types 1 and 8.
                if (Form_Main.DAHandles[camera.index] <= 0 && camera.cCameraType == 11) {
                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " 未连接，不执行下发白名单操作" });
                    continue;
                }
                if (Form_Main.XLTHandles[camera.index] == IntPtr.Zero && camera.cCameraType == 12) {
                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " 未连接，不执行下发白名单操作" });
                    continue;
                }

                // Builds this camera's row query. The plate-list queries (queryType 1) return the
                // raw datetimes (beginTime2, endTime2), which are parsed and saved with
                // SaveDownLog, and split date/time strings (BeginDate, ValidDate, BeginTime,
                // ValidTime), which are used by type 2, type 1 and the log lines.
                if (downInfo != null) {
                    if (queryType == 1) {
                        // SQLType 1 uses CONVERT styles 23 (yyyy-mm-dd) and 24 (hh:mi:ss) on
                        // V_Park_PlateList_Query; the other dialect uses date() and time() on
                        // V_Park_PlateList. Both keep the same aliases, so the row loop reads
                        // either result the same way.
                        if (DBHelper.SQLType == 1) {
                            sqlBuilder.Append("SELECT DISTINCT	pl.beginTime as beginTime2,pl.endTime as endTime2,pl.plateNumber as plateNumber,pl.personId as personId,CONVERT (VARCHAR(100), pl.beginTime, 23) AS 'BeginDate',");
                            sqlBuilder.Append("CONVERT (VARCHAR(100), pl.endTime, 23) AS 'ValidDate',CONVERT (VARCHAR(100), pl.beginTime, 24) AS 'BeginTime',");
                            sqlBuilder.Append(" CONVERT (VARCHAR(100), pl.endTime, 24) AS 'ValidTime' ");
                            sqlBuilder.Append(" FROM  V_Park_PlateList_Query pl LEFT JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                            // Normal mode keeps only plates whose person belongs to an
                            // authorisation group bound to this camera's id. In selection mode
                            // every matching plate goes to every selected camera, and DISTINCT
                            // collapses the join's repeats into one row per plate, time range and
                            // person.
                            if (!ifSelCamera) {
                                sqlBuilder.Append(" WHERE 1=1 and c.cid= " + Form_Main.controlList[k].id);
                            } else {
                                sqlBuilder.Append(" WHERE 1=1 ");
                            }
                        } else {
                            // Same column list for the second dialect; its BeginDate comes from
                            // date(), so the type 2 normalisation below handles either separator.
                            sqlBuilder.Append("SELECT DISTINCT	pl.beginTime as beginTime2,pl.endTime as endTime2,pl.plateNumber as plateNumber,pl.personId as personId,");
                            sqlBuilder.Append("date(pl.beginTime) AS 'BeginDate',date(pl.endTime) AS 'ValidDate',time(pl.beginTime) AS 'BeginTime',time(pl.endTime) AS 'ValidTime'  ");
                            sqlBuilder.Append(" FROM  V_Park_PlateList pl LEFT JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                            if (!ifSelCamera) {
                                sqlBuilder.Append(" WHERE 1=1 and c.cid= " + Form_Main.controlList[k].id);
                            } else {
                                sqlBuilder.Append(" WHERE 1=1 ");
                            }
                        }
                        // downInfo.plateNumbers is spliced into IN (...) exactly as given, so it
                        // must already be a comma-separated list of quoted plate values. An empty
                        // list adds no plate filter at all, and then every plate of the group is
                        // sent.
                        if (downInfo.type == 0) {
                            if (!string.IsNullOrEmpty(downInfo.plateNumbers)) {
                                sqlBuilder.Append(" and pl.plateNumber in (" + downInfo.plateNumbers + ")");
                            }
                        } else {
                            // For a non-zero type the rows are limited by the plate's createTime
                            // falling inside the caller's window, both ends included by BETWEEN.
                            sqlBuilder.Append(" and (pl.createTime between '" + downInfo.beginTime + "' and '" + downInfo.endTime + "')");
                        }
                    } else {
                        // Removal query: plates from operation rows with OpType 8, 7, 3 or 6 whose
                        // plate is non-empty and no longer has a plate-list entry with a non-empty
                        // endTime. It returns only plateNumber, beginTime and endTime, which is
                        // why the delete branches read those column names.
                        sqlBuilder.Append("select DISTINCT plateNumber,beginTime,endTime from V_Park_PlateOperation where 1=1 and OpType  in (8,7,3,6)  and (plateNumber Is Not NULL) and (plateNumber<>'') ");
                        sqlBuilder.Append(" and (plateNumber not in (select plateNumber from  V_Park_PlateList_Query  where (endTime is not null and endTime<>'') )) ");
                        // The window here is applied to OpTime, the time of the operation, not to
                        // the plate's creation time.
                        sqlBuilder.Append(" and (OpTime between '" + downInfo.beginTime + "' and '" + downInfo.endTime + "')");
                        if (!string.IsNullOrEmpty(downInfo.plateNumbers)) {
                            sqlBuilder.Append(" and plateNumber in (" + downInfo.plateNumbers + ")");
                        }
                    }
                }

                // A failed query is logged to WLog and treated exactly like an empty result, so
                // the camera is reported as having no plates and skipped.
                DataTable dt = null;
                try {
                    dt = DBHelper.ExecuteDataTable(sqlBuilder.ToString());
                } catch (Exception ex) {
                    dt = null;
                    Park_charge.logs.WLog.Save("查询批量车牌时数据库异常：" + ex.Message);
                }
                sqlBuilder.Clear();

                // No rows: both messages are posted and the camera is skipped, in removal mode as
                // well as add mode.
                if (dt == null || dt.Rows.Count <= 0) {
                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " 未找到车牌" });
                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " 此相机权限组未绑定车牌,不下发此相机" });
                    continue;
                }
                // Stays true until a bulk import succeeds. While it is true, the per-row SDK pass
                // below runs; that pass is the fallback for failed or unsupported bulk imports.
                bool ifRunSDK = true;
                // Bulk import is tried only for add/update runs with at least 10 rows on types 1
                // to 4. For example, 9 rows on a type 3 camera go straight to per-row calls, while
                // 10 rows first try a file import. The file helpers re-query with an INNER JOIN on
                // this camera's id, so in selection mode the file can hold fewer plates than dt.
                if (dt.Rows.Count >= 10 && queryType == 1 && (camera.cCameraType == 1 || camera.cCameraType == 2 || camera.cCameraType == 3 || camera.cCameraType == 4)) {
                    // Each helper writes a camera-specific file into a per-day folder under the
                    // start directory and returns its path. It returns an empty string when the
                    // query threw, returned no rows, or the file was not written.
                    string filePath = "";
                    switch (camera.cCameraType) {
                        case 1:
                            // Only the type 1 helper takes zsc3, because the SDK wrapper that
                            // writes the file depends on it.
                            filePath = GetCSVByA(Form_Main.controlList[k].id.ToString(), Form_Main.controlList[k].zsc3);
                            break;

                        case 2:
                            filePath = GetCSVByB(Form_Main.controlList[k].id.ToString());
                            break;

                        case 3:
                            filePath = GetCSVByC(Form_Main.controlList[k].id.ToString());
                            break;

                        case 4:
                            filePath = GetCSVByD(Form_Main.controlList[k].id.ToString());
                            break;
                    }

                    // The existence check guards against a returned path that is no longer on
                    // disk; either failure falls through to the per-row pass.
                    if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath)) {
                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|开始导入白名单" });
                        switch (camera.cCameraType) {
                            //天视通
                            case 1:
                                // zsc3 3 selects the QYNetSDK2 wrapper and any other value selects
                                // QYNetSDK; the two blocks differ only in the wrapper types.
                                if (camera.zsc3 == 3) {
                                    GallaRo.QYNetSDK2.T_BlackWhiteList stBlackWhiteList = new GallaRo.QYNetSDK2.T_BlackWhiteList();
                                    // LprMode 1 with Lprnew 1 is the pair this form uses for every
                                    // add-style send; the type 1 removal path sends Lprnew 2
                                    // instead.
                                    stBlackWhiteList.LprMode = 1;
                                    stBlackWhiteList.Lprnew = 1;

                                    // The path is passed as Default-encoded bytes in a fixed
                                    // 256-byte field. CopyTo throws if the encoded path is longer,
                                    // and a shorter path leaves zero bytes after it.
                                    Byte[] btTemp = System.Text.Encoding.Default.GetBytes(filePath);
                                    stBlackWhiteList.aucLplPath = new Byte[256];
                                    btTemp.CopyTo(stBlackWhiteList.aucLplPath, 0);

                                    // 0 is the only result treated as success; anything else
                                    // leaves ifRunSDK true, and every plate is then sent again one
                                    // at a time.
                                    int sendRet = GallaRo.QYNetSDK2.Net_BlackWhiteListSend(Form_Main.QYHandles[camera.index], ref stBlackWhiteList);
                                    if (sendRet == 0) {
                                        ifRunSDK = false;
                                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单成功" });
                                    } else {
                                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单失败" });
                                    }
                                } else {
                                    // Same sequence through the QYNetSDK wrapper for zsc3 values
                                    // other than 3, with the same 256-byte path field and the same
                                    // success test.
                                    GallaRo.QYNetSDK.T_BlackWhiteList stBlackWhiteList = new GallaRo.QYNetSDK.T_BlackWhiteList();
                                    stBlackWhiteList.LprMode = 1;
                                    stBlackWhiteList.Lprnew = 1;

                                    Byte[] btTemp = System.Text.Encoding.Default.GetBytes(filePath);
                                    stBlackWhiteList.aucLplPath = new Byte[256];
                                    btTemp.CopyTo(stBlackWhiteList.aucLplPath, 0);

                                    // The session handle comes from QYHandles, the array the
                                    // connection check tested with 'below zero'.
                                    int sendRet = GallaRo.QYNetSDK.Net_BlackWhiteListSend(Form_Main.QYHandles[camera.index], ref stBlackWhiteList);
                                    if (sendRet == 0) {
                                        ifRunSDK = false;
                                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单成功" });
                                    } else {
                                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单失败" });
                                    }
                                }

                                break;
                            //华夏
                            case 2:
                                // Type 2 bulk update from the file GetCSVByB wrote; the third
                                // argument, 1, is passed unchanged.
                                iRet = Park_cameraSDK.ValvaRio.white.ipcsdk.ICE_IPCSDK_UpdateWhiteListBatch(Form_Main.ICEHandles[camera.index], filePath, 1);
                                // The returned code indexes this six-entry message table directly,
                                // and only code 1 maps to the success text, which is the only
                                // outcome that ends the bulk path.
                                String[] strResult = { "网络原因导致升级失败", "成功", "Flash空间不足", "校验失败", "超时", "文件不存在" };
                                this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单 " + strResult[iRet] });
                                if ("成功".Equals(strResult[iRet])) {
                                    ifRunSDK = false;
                                }

                                break;
                            //正识
                            case 3:
                                // The file GetCSVByC wrote is read back into a DataTable, whose
                                // column positions drive the import helpers.
                                DataTable dtTemp = OpenCSV(filePath);
                                int importResult = -1;
                                // zsc3 1 imports through the _C3 wrapper, and any value other than
                                // 1 or 4 uses dtToWL. zsc3 4 gets no bulk import: importResult
                                // stays -1, the attempt is logged as failed and the per-row pass
                                // runs.
                                if (camera.zsc3 == 1) {
                                    importResult = dtToWL_C3(dtTemp, camera);
                                } else if (camera.zsc3 != 4) {
                                    importResult = dtToWL(dtTemp, camera);
                                }
                                // Both import helpers return the SDK status unchanged; 0 means the
                                // whole batch was accepted.
                                if (importResult == 0) {
                                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单成功" });
                                    ifRunSDK = false;
                                } else {
                                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单失败" });
                                }
                                break;
                            //大华
                            case 4:
                                // zsc3 2 uses the OEM wrapper types and any other value the
                                // non-OEM ones; the flow is the same in both. The file is the
                                // GB2312 list written by GetCSVByD, marked as CSV through
                                // byFileType.
                                if (camera.zsc3 == 2) {
                                    OEM.NET_DEV_BLACKWHITE_LIST_INFO stuIn = new OEM.NET_DEV_BLACKWHITE_LIST_INFO() {
                                        szFile = filePath,
                                        byAction = 0,//0-全量导入1-增量导入
                                        byReserved = new byte[126],
                                        byFileType = 1// 文件格式: 0 - 二进制类型, 1 - CSV类型
                                    };
                                    object stuObj = stuIn;
                                    // Two-step transfer: the first FileTransmit call, given the
                                    // list-info struct, returns a handle, and the second call
                                    // sends the local file using that handle. Only the handle from
                                    // the second call is tested; a non-zero value counts as
                                    // success.
                                    IntPtr m_LoginID = Park_cameraSDK.DaHua.OEM.NETClient.FileTransmit(Form_Main.DHHandles[camera.index],
                                                                                                       Park_cameraSDK.DaHua.OEM.EM_FIELTRANSMIT_TYPE.REMOTE_BLACKWHITE_LIST,
                                                                                                       stuObj, null, IntPtr.Zero, InterTime);

                                    IntPtr fileTransHandle = Park_cameraSDK.DaHua.OEM.NETClient.FileTransmit(Form_Main.DHHandles[camera.index],
                                                                                                              Park_cameraSDK.DaHua.OEM.EM_FIELTRANSMIT_TYPE.SENDLOCALFILE,
                                                                                                              m_LoginID, null, IntPtr.Zero, InterTime);
                                    // A zero handle from the send step means failure, and the
                                    // per-row pass then takes over for this camera.
                                    if (fileTransHandle != IntPtr.Zero) {
                                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单成功" });
                                        ifRunSDK = false;
                                    } else {
                                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单失败" });
                                    }
                                } else {
                                    Park_cameraSDK.DaHua.NET_DEV_BLACKWHITE_LIST_INFO stuIn = new Park_cameraSDK.DaHua.NET_DEV_BLACKWHITE_LIST_INFO {
                                        szFile = filePath,
                                        byAction = 0,//0-全量导入1-增量导入
                                        byReserved = new byte[126],
                                        byFileType = 1// 文件格式: 0 - 二进制类型, 1 - CSV类型
                                    };
                                    object stuObj = stuIn;
                                    // Non-OEM counterpart of the two-step transfer above, with the
                                    // same struct fields, the same timeout and the same success
                                    // test.
                                    IntPtr m_LoginID = Park_cameraSDK.DaHua.NETClient.FileTransmit(Form_Main.DHHandles[camera.index],
                                                                                                   Park_cameraSDK.DaHua.EM_FIELTRANSMIT_TYPE.REMOTE_BLACKWHITE_LIST,
                                                                                                   stuObj, null, IntPtr.Zero, InterTime);

                                    IntPtr fileTransHandle = Park_cameraSDK.DaHua.NETClient.FileTransmit(Form_Main.DHHandles[camera.index],
                                                                                                          Park_cameraSDK.DaHua.EM_FIELTRANSMIT_TYPE.SENDLOCALFILE,
                                                                                                          m_LoginID, null, IntPtr.Zero, InterTime);
                                    if (fileTransHandle != IntPtr.Zero) {
                                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单成功" });
                                        ifRunSDK = false;
                                    } else {
                                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|导入白名单失败" });
                                    }
                                }
                                break;
                        }
                        // A successful bulk import stands for the whole camera. The bar is given
                        // Maximum 1 and stepped once, successCount and failCount are not touched,
                        // and no per-plate log lines or SaveDownLog rows are written for it.
                        if (!ifRunSDK) {
                            this.Invoke(this.outdelegate, 1);
                            worker.ReportProgress(1);
                        }
                    } else {
                        // Reached when the helper returned an empty path or the file is missing;
                        // ifRunSDK is still true, so the per-row pass runs.
                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|白名单csv文件 生成失败" });
                    }
                    // Posted after any failed or impossible bulk attempt, so the operator sees
                    // that the slower per-plate download follows.
                    if (ifRunSDK) {
                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|继续执行sdk方式下载" });
                    }
                }
                // Per-row pass. It runs when no bulk import was tried or the bulk import did not
                // succeed.
                if (ifRunSDK) {
                    // Checked again here because a bulk attempt can take long enough for a cancel
                    // to arrive; a break here also ends the camera loop.
                    if (runFlag == false)
                        break;
                    // Tallies start from zero for each camera, so the summary line reports this
                    // camera alone.
                    successCount = 0;
                    failCount = 0;
                    // A blank line, a separator and a header with the row count open this camera's
                    // block in the log.
                    this.BeginInvoke(this.msgDelegate, new object[] { "" });
                    this.BeginInvoke(this.msgDelegate, new object[] { "-----------------------------------------------------------------------------" });
                    this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + "|开始下发  此相机权限组绑定车辆数总共：" + dt.Rows.Count + "台" });
                    // Order matters: Maximum is set to this camera's row count first, and then
                    // Position goes back to 0. Invoke waits for the UI thread, so both are in
                    // place before the first ReportProgress.
                    this.Invoke(this.outdelegate, dt.Rows.Count);
                    this.Invoke(this.onProgressChangerTo0);

                    // Clearing the find buffers, id included, resets the repeated-plate check, so
                    // the first row of a camera is never skipped because of the previous camera's
                    // last plate.
                    id.Clear();
                    beginDate.Clear();
                    validDate.Clear();
                    beginTime.Clear();
                    validTime.Clear();
                    plateType.Clear();
                    standpersion.Clear();
                    ownerNumber.Clear();
                    ownerAddr.Clear();
                    ownerTel.Clear();
                    iRet = 0;
                    isRunEndWhile = true;
                    // Only type 12 gets a builder. Its rows are collected here and sent in one
                    // call after the loop, and the type 12 branch relies on the builder being
                    // non-null.
                    StringBuilder builderRef = null;
                    if (camera.cCameraType == 12) {
                        builderRef = new StringBuilder();
                    }
                    // One iteration per row. Rows that fail validation never reach a device; the
                    // others branch first on queryType (add/update or removal), then on
                    // cCameraType and zsc3.
                    for (int i = 0; i < dt.Rows.Count; i++) {
                        // A cancel stops between rows; plates already sent stay on the device, and
                        // for type 12 the partial list is still sent after the loop.
                        if (runFlag == false)
                            break;

                        // Each branch sets success only after its device call returns that SDK's
                        // success code; the type 8 branches set it without checking any result.
                        bool success = false;
                        string description = "";
                        // 判断数据有效性
                        string pNumber = dt.Rows[i]["plateNumber"].ToString();
                        // Plates longer than 8 characters are rejected. A DBNull cell turns into
                        // an empty string through ToString and is rejected too.
                        if (string.IsNullOrEmpty(pNumber) || pNumber.Length > 8) {//有效车牌长度
                            description = "车牌号码长度不合格";
                            failCount++;
                        } else {
                            //车牌矫正长度
                            byte[] byTemp1 = Encoding.Default.GetBytes(dt.Rows[i]["plateNumber"].ToString());
                            // Second limit, on the Default-encoded byte length: several SDK
                            // structs below copy the plate into fixed 16-byte arrays, and this
                            // check keeps those copies in bounds. For example, 8 characters of 2
                            // bytes each give 16 bytes and are accepted; anything over 16 bytes is
                            // rejected.
                            if (byTemp1 != null && byTemp1.Length > 16) {
                                description = "车牌号码长度不合格";
                                failCount++;
                            } else {
                                // Add/update mode: make the device hold this plate with the row's
                                // validity window.
                                if (queryType == 1) {
                                    //华夏相机
                                    if (camera.cCameraType == 2) {
                                        // id still holds the plate from the previous type 2 row,
                                        // so a plate repeated on consecutive rows (the same plate
                                        // with another time range or person) is skipped. The
                                        // continue also skips the pause, the tally and the
                                        // progress step for that row.
                                        if ((dt.Rows[i]["plateNumber"].ToString()).Equals(id.ToString())) {
                                            continue;
                                        }
                                        // The edit and insert calls take dates with '/'
                                        // separators, so '-' from the query is converted; the find
                                        // call's dates are handled the other way, reduced to
                                        // digits only for the comparison.
                                        string beginDateFmt = dt.Rows[i]["BeginDate"].ToString();
                                        beginDateFmt = beginDateFmt.Replace("-", "/");
                                        string validDateFmt = dt.Rows[i]["ValidDate"].ToString();
                                        validDateFmt = validDateFmt.Replace("-", "/");
                                        // All ten buffers are cleared before the find call, so
                                        // output left over from the previous plate cannot be
                                        // mistaken for this one's.
                                        id.Clear();
                                        beginDate.Clear();
                                        validDate.Clear();
                                        beginTime.Clear();
                                        validTime.Clear();
                                        plateType.Clear();
                                        standpersion.Clear();
                                        ownerNumber.Clear();
                                        ownerAddr.Clear();
                                        ownerTel.Clear();
                                        // id now holds this row's plate; the repeated-plate check
                                        // on the next row compares against it.
                                        id.Append(dt.Rows[i]["plateNumber"].ToString());
                                        // Looks the plate up on the device. When the call returns
                                        // 1, the output buffers hold the stored dates, times and
                                        // type.
                                        iRet = Park_cameraSDK.ValvaRio.white.ipcsdk.ICE_IPCSDK_WhiteListFindItem_ByNumber(
                                                                 Form_Main.ICEHandles[camera.index],
                                                                 id.ToString(),
                                                                 beginDate,
                                                                 validDate,
                                                                 beginTime,
                                                                 validTime,
                                                                 plateType,
                                                                 standpersion,
                                                                 ownerNumber,
                                                                 ownerAddr,
                                                                 ownerTel);
                                        // Found: if the stored entry has an expiry date, the dates
                                        // are compared; if it has none, the plate is inserted as
                                        // new.
                                        if (iRet == 1) {
                                            if (!string.IsNullOrEmpty(validDate.ToString())) {
                                                // Both sides are reduced to bare digits, so either
                                                // separator compares equal. For example, a row date
                                                // written with '-' and a device date written with
                                                // '/' for the same day both become the same eight
                                                // digits. Only the dates and type 'W' are compared,
                                                // so a change in time of day alone leaves the entry
                                                // untouched.
                                                beginDateS = dt.Rows[i]["BeginDate"].ToString();
                                                beginDateS = beginDateS.Replace("-", "");
                                                beginDateS = beginDateS.Replace("/", "");
                                                // StringBuilder.Replace changes the device's buffers
                                                // in place, so the comparison below sees digits only
                                                // on both sides.
                                                beginDate.Replace("-", "");
                                                beginDate.Replace("/", "");
                                                validDateS = dt.Rows[i]["ValidDate"].ToString();
                                                validDateS = validDateS.Replace("-", "");
                                                validDateS = validDateS.Replace("/", "");
                                                validDate.Replace("-", "");
                                                validDate.Replace("/", "");
                                                isRunEndWhile = beginDate.ToString().Equals(beginDateS) && validDate.ToString().Equals(validDateS) && "W".Equals(plateType.ToString());

                                                // Mismatch: an edit is tried first, and an insert
                                                // follows when the edit is refused.
                                                if (!isRunEndWhile) {
                                                    // The edit writes type 'W' with the row's dates and
                                                    // times and empty strings for the owner fields.
                                                    iRet = Park_cameraSDK.ValvaRio.white.ipcsdk.ICE_IPCSDK_WhiteListEditItem_ByNumber(Form_Main.ICEHandles[camera.index], dt.Rows[i]["plateNumber"].ToString(),
                                                                 beginDateFmt,
                                                                 validDateFmt,
                                                                 dt.Rows[i]["BeginTime"].ToString(),
                                                                 dt.Rows[i]["ValidTime"].ToString(),
                                                                 "W", "", "", "", "");
                                                    // 1 from the edit marks success, and the audit row
                                                    // is saved as a modify.
                                                    if (iRet == 1) {
                                                        success = true;
                                                        Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |修改成功");
                                                        SaveDownLog(dt.Rows[i]["plateNumber"].ToString(),
                                                                    dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 3,
                                                                    Form_Main.user.userName, 1, "修改成功", camera.cCameraIP,
                                                                    camera.cName);
                                                    } else {
                                                        Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |修改失败,开始新增");

                                                        // Insert after a refused edit; its result alone
                                                        // decides the row, and it is saved as an add.
                                                        iRet = Park_cameraSDK.ValvaRio.white.ipcsdk.ICE_IPCSDK_InsertWhiteItem(Form_Main.ICEHandles[camera.index], dt.Rows[i]["plateNumber"].ToString(), beginDateFmt, validDateFmt, dt.Rows[i]["BeginTime"].ToString(), dt.Rows[i]["ValidTime"].ToString(), "", "", "", "");
                                                        if (iRet == 1) {
                                                            success = true;
                                                            Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增成功");
                                                            SaveDownLog(dt.Rows[i]["plateNumber"].ToString(),
                                                                       dt.Rows[i]["beginTime2"].ToString(),
                                                                       dt.Rows[i]["endTime2"].ToString(), 2,
                                                                       Form_Main.user.userName, 1, "新增成功", camera.cCameraIP,
                                                                       camera.cName);
                                                        } else {
                                                            SaveDownLog(dt.Rows[i]["plateNumber"].ToString(),
                                                                       dt.Rows[i]["beginTime2"].ToString(),
                                                                       dt.Rows[i]["endTime2"].ToString(), 2,
                                                                       Form_Main.user.userName, 0, "新增失败", camera.cCameraIP,
                                                                       camera.cName);
                                                            Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增失败");
                                                        }
                                                    }
                                                } else {
                                                    // The entry already matches: the row counts as a
                                                    // success with no device write and no SaveDownLog
                                                    // row.
                                                    success = true;
                                                }
                                            } else {
                                                // Found, but with no expiry date: the plate is
                                                // inserted as a new entry.
                                                iRet = Park_cameraSDK.ValvaRio.white.ipcsdk.ICE_IPCSDK_InsertWhiteItem(Form_Main.ICEHandles[camera.index], dt.Rows[i]["plateNumber"].ToString(), beginDateFmt, validDateFmt, dt.Rows[i]["BeginTime"].ToString(), dt.Rows[i]["ValidTime"].ToString(), "", "", "", "");
                                                if (iRet == 1) {
                                                    success = true;
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                    "新增成功", camera.cCameraIP, camera.cName);
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增成功");
                                                } else {
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                   dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0,
                                                                   "新增失败", camera.cCameraIP, camera.cName);
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增失败");
                                                }
                                            }
                                        } else {
                                            // Any find result other than 1, including 'not
                                            // present', is handled by inserting the plate.
                                            Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |白名单查询失败，开始新增");

                                            iRet = Park_cameraSDK.ValvaRio.white.ipcsdk.ICE_IPCSDK_InsertWhiteItem(Form_Main.ICEHandles[camera.index], dt.Rows[i]["plateNumber"].ToString(), beginDateFmt, validDateFmt, dt.Rows[i]["BeginTime"].ToString(), dt.Rows[i]["ValidTime"].ToString(), "", "", "", "");
                                            if (iRet == 1) {
                                                success = true;
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增成功");
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                "新增成功", camera.cCameraIP, camera.cName);
                                            } else {
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0,
                                                                "新增失败", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增失败");
                                            }
                                        }
                                    } else if (camera.cCameraType == 3)//正识
                                    {
                                        #region 3

                                        // zsc3 1 uses the _C3 wrapper: it counts exact PlateID
                                        // matches, imports one row when there are none and
                                        // otherwise updates by plate. zsc3 4 always imports. Any
                                        // other value repeats the zsc3 1 logic through the base
                                        // wrapper.
                                        if (camera.zsc3 == 1) {
                                            VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_CONSTRAINT m_constraint = new VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_CONSTRAINT();
                                            // The search constraint names the PlateID key with
                                            // this row's plate as the value to match.
                                            m_constraint.key = "PlateID";
                                            m_constraint.search_string = dt.Rows[i]["plateNumber"].ToString();

                                            VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_WHERE m_where = new VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_WHERE();
                                            // The constraint is marshalled into unmanaged memory
                                            // only for the count call and freed immediately after
                                            // it.
                                            m_where.pSearchConstraints = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_CONSTRAINT)));//分配内存
                                            Marshal.StructureToPtr(m_constraint, m_where.pSearchConstraints, true);
                                            m_where.searchConstraintCount = 1;
                                            m_where.searchType = VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_TYPE.VZ_LPR_WLIST_SEARCH_TYPE_ACCURATE;
                                            int ret1 = -1;
                                            uint nNumReults1 = 0;
                                            // The call's return value is ignored; nNumReults1
                                            // alone decides the path, and because it starts at 0,
                                            // a count call that fails leads to the import path.
                                            VzClientSDK_C3.VzLPRClient_WhiteListGetVehicleCount(Form_Main.VcHandles[camera.index], ref nNumReults1, ref m_where);
                                            Marshal.FreeHGlobal(m_where.pSearchConstraints);
                                            m_constraint.search_string = "";
                                            if (nNumReults1 == 0) {
                                                // No existing entry: a new vehicle record is built
                                                // and sent as a one-row import.
                                                VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE vehicle_Row = new VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE();

                                                vehicle_Row.bAlarm = 0;
                                                vehicle_Row.bEnable = 1;
                                                vehicle_Row.uCustomerID = 1;
                                                // strPlateID and strCode both receive the plate
                                                // text.
                                                vehicle_Row.strPlateID = dt.Rows[i]["plateNumber"].ToString();
                                                DateTime beginTime1, validTime1;
                                                // TryParse leaves DateTime.MinValue when a cell
                                                // cannot be parsed, and that value is sent as it
                                                // stands; only the end time is clamped, to
                                                // dtMaxValidTime.
                                                DateTime.TryParse(dt.Rows[i]["beginTime2"].ToString(), out beginTime1);
                                                DateTime.TryParse(dt.Rows[i]["endTime2"].ToString(), out validTime1);
                                                if (validTime1 > dtMaxValidTime) {
                                                    validTime1 = dtMaxValidTime;
                                                }

                                                // Each component goes through ToString and
                                                // Int16.Parse to fill the struct's short fields;
                                                // every DateTime part, a year up to 9999 included,
                                                // fits in Int16.
                                                vehicle_Row.struTMEnable.nHour = Int16.Parse(beginTime1.Hour.ToString());
                                                vehicle_Row.struTMEnable.nMin = Int16.Parse(beginTime1.Minute.ToString());
                                                vehicle_Row.struTMEnable.nSec = Int16.Parse(beginTime1.Second.ToString());
                                                vehicle_Row.struTMEnable.nYear = Int16.Parse(beginTime1.Year.ToString());
                                                vehicle_Row.struTMEnable.nMonth = Int16.Parse(beginTime1.Month.ToString());
                                                vehicle_Row.struTMEnable.nMDay = Int16.Parse(beginTime1.Day.ToString());

                                                vehicle_Row.struTMOverdule.nHour = Int16.Parse(validTime1.Hour.ToString());
                                                vehicle_Row.struTMOverdule.nMin = Int16.Parse(validTime1.Minute.ToString());
                                                vehicle_Row.struTMOverdule.nSec = Int16.Parse(validTime1.Second.ToString());
                                                vehicle_Row.struTMOverdule.nYear = Int16.Parse(validTime1.Year.ToString());
                                                vehicle_Row.struTMOverdule.nMonth = Int16.Parse(validTime1.Month.ToString());
                                                vehicle_Row.struTMOverdule.nMDay = Int16.Parse(validTime1.Day.ToString());

                                                vehicle_Row.bUsingTimeSeg = 1;
                                                vehicle_Row.bEnableTMEnable = 1;
                                                vehicle_Row.bEnableTMOverdule = 1;
                                                vehicle_Row.iColor = 0;
                                                vehicle_Row.iPlateType = 0;
                                                vehicle_Row.strCode = dt.Rows[i]["plateNumber"].ToString();
                                                vehicle_Row.strComment = "";

                                                VzClientSDK_C3.VZ_LPR_WLIST_ROW wListRow = new VzClientSDK_C3.VZ_LPR_WLIST_ROW();

                                                // The row wrapper holds a pointer to an unmanaged
                                                // copy of the vehicle; that copy is freed right
                                                // after the import call, whatever its result.
                                                wListRow.pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE)));//分配内存
                                                Marshal.StructureToPtr(vehicle_Row, wListRow.pVehicle, true);

                                                // Result struct the SDK fills for the single row;
                                                // nothing reads it afterwards.
                                                VzClientSDK_C3.VZ_LPR_WLIST_IMPORT_RESULT m_impotrResult = new VzClientSDK_C3.VZ_LPR_WLIST_IMPORT_RESULT();

                                                // Imports a count of 1 with a reference to a single
                                                // row; 0 is success, saved as an add.
                                                ret1 = VzClientSDK_C3.VzLPRClient_WhiteListImportRows(Form_Main.VcHandles[camera.index], 1, ref wListRow, ref m_impotrResult);

                                                Marshal.FreeHGlobal(wListRow.pVehicle);
                                                if (ret1 == 0) {
                                                    success = true;
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增成功");
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                    "新增成功", camera.cCameraIP, camera.cName);
                                                } else {
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0,
                                                                    "新增失败", camera.cCameraIP, camera.cName);
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增失败");
                                                }
                                            } else {
                                                // Existing entry: updated in place by plate ID with
                                                // the same time window, but without the colour,
                                                // plate type, code or comment fields the add path
                                                // sets.
                                                VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE vehicle_Row = new VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE();
                                                vehicle_Row.uVehicleID = 1;
                                                vehicle_Row.bAlarm = 0;
                                                vehicle_Row.bEnable = 1;
                                                vehicle_Row.uCustomerID = 1;
                                                vehicle_Row.strPlateID = dt.Rows[i]["plateNumber"].ToString();
                                                DateTime beginTime1, validTime1;
                                                DateTime.TryParse(dt.Rows[i]["beginTime2"].ToString(), out beginTime1);
                                                DateTime.TryParse(dt.Rows[i]["endTime2"].ToString(), out validTime1);
                                                if (validTime1 > dtMaxValidTime) {
                                                    validTime1 = dtMaxValidTime;
                                                }
                                                vehicle_Row.struTMEnable.nHour = Int16.Parse(beginTime1.Hour.ToString());
                                                vehicle_Row.struTMEnable.nMin = Int16.Parse(beginTime1.Minute.ToString());
                                                vehicle_Row.struTMEnable.nSec = Int16.Parse(beginTime1.Second.ToString());
                                                vehicle_Row.struTMEnable.nYear = Int16.Parse(beginTime1.Year.ToString());
                                                vehicle_Row.struTMEnable.nMonth = Int16.Parse(beginTime1.Month.ToString());
                                                vehicle_Row.struTMEnable.nMDay = Int16.Parse(beginTime1.Day.ToString());

                                                vehicle_Row.struTMOverdule.nHour = Int16.Parse(validTime1.Hour.ToString());
                                                vehicle_Row.struTMOverdule.nMin = Int16.Parse(validTime1.Minute.ToString());
                                                vehicle_Row.struTMOverdule.nSec = Int16.Parse(validTime1.Second.ToString());
                                                vehicle_Row.struTMOverdule.nYear = Int16.Parse(validTime1.Year.ToString());
                                                vehicle_Row.struTMOverdule.nMonth = Int16.Parse(validTime1.Month.ToString());
                                                vehicle_Row.struTMOverdule.nMDay = Int16.Parse(validTime1.Day.ToString());

                                                vehicle_Row.bUsingTimeSeg = 1;
                                                vehicle_Row.bEnableTMEnable = 1;
                                                vehicle_Row.bEnableTMOverdule = 1;
                                                // 0 is success, and the row is saved as a modify.
                                                ret1 = VzClientSDK_C3.VzLPRClient_WhiteListUpdateVehicleByPlateID(Form_Main.VcHandles[camera.index], ref vehicle_Row);
                                                if (ret1 == 0) {
                                                    success = true;
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |修改成功");
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 1,
                                                                    "修改成功", camera.cCameraIP, camera.cName);
                                                } else {
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                        dt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 0,
                                                        "修改失败", camera.cCameraIP, camera.cName);
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |修改失败");
                                                }
                                            }
                                        } else if (camera.zsc3 == 4) {
                                            // zsc3 4 skips the lookup and always imports, so a
                                            // plate the device already holds is handed to the
                                            // import call again.
                                            int ret1 = -1;
                                            VzClientSDK_SJ.VZ_LPR_WLIST_VEHICLE vehicle_Row = new VzClientSDK_SJ.VZ_LPR_WLIST_VEHICLE();

                                            vehicle_Row.bAlarm = 0;
                                            vehicle_Row.bEnable = 1;
                                            vehicle_Row.uCustomerID = 1;
                                            vehicle_Row.strPlateID = dt.Rows[i]["plateNumber"].ToString();
                                            DateTime beginTime1, validTime1;
                                            DateTime.TryParse(dt.Rows[i]["beginTime2"].ToString(), out beginTime1);
                                            DateTime.TryParse(dt.Rows[i]["endTime2"].ToString(), out validTime1);
                                            if (validTime1 > dtMaxValidTime) {
                                                validTime1 = dtMaxValidTime;
                                            }

                                            vehicle_Row.struTMEnable.nHour = Int16.Parse(beginTime1.Hour.ToString());
                                            vehicle_Row.struTMEnable.nMin = Int16.Parse(beginTime1.Minute.ToString());
                                            vehicle_Row.struTMEnable.nSec = Int16.Parse(beginTime1.Second.ToString());
                                            vehicle_Row.struTMEnable.nYear = Int16.Parse(beginTime1.Year.ToString());
                                            vehicle_Row.struTMEnable.nMonth = Int16.Parse(beginTime1.Month.ToString());
                                            vehicle_Row.struTMEnable.nMDay = Int16.Parse(beginTime1.Day.ToString());

                                            vehicle_Row.struTMOverdule.nHour = Int16.Parse(validTime1.Hour.ToString());
                                            vehicle_Row.struTMOverdule.nMin = Int16.Parse(validTime1.Minute.ToString());
                                            vehicle_Row.struTMOverdule.nSec = Int16.Parse(validTime1.Second.ToString());
                                            vehicle_Row.struTMOverdule.nYear = Int16.Parse(validTime1.Year.ToString());
                                            vehicle_Row.struTMOverdule.nMonth = Int16.Parse(validTime1.Month.ToString());
                                            vehicle_Row.struTMOverdule.nMDay = Int16.Parse(validTime1.Day.ToString());

                                            vehicle_Row.bUsingTimeSeg = 1;
                                            vehicle_Row.bEnableTMEnable = 1;
                                            vehicle_Row.bEnableTMOverdule = 1;
                                            vehicle_Row.iColor = 0;
                                            vehicle_Row.iPlateType = 0;
                                            vehicle_Row.strCode = dt.Rows[i]["plateNumber"].ToString();
                                            vehicle_Row.strComment = "";

                                            VzClientSDK_SJ.VZ_LPR_WLIST_ROW wListRow = new VzClientSDK_SJ.VZ_LPR_WLIST_ROW();

                                            // Same one-row import as the zsc3 1 add path, through
                                            // the _SJ wrapper; the unmanaged copy is freed
                                            // straight after the call.
                                            wListRow.pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK_SJ.VZ_LPR_WLIST_VEHICLE)));//分配内存
                                            Marshal.StructureToPtr(vehicle_Row, wListRow.pVehicle, true);

                                            VzClientSDK_SJ.VZ_LPR_WLIST_IMPORT_RESULT m_impotrResult = new VzClientSDK_SJ.VZ_LPR_WLIST_IMPORT_RESULT();

                                            // 0 is success and the row is logged as an add,
                                            // whether or not the plate was already stored.
                                            ret1 = VzClientSDK_SJ.VzLPRClient_WhiteListImportRows(Form_Main.VcHandles[camera.index], 1, ref wListRow, ref m_impotrResult);

                                            Marshal.FreeHGlobal(wListRow.pVehicle);
                                            if (ret1 == 0) {
                                                success = true;
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增成功");
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                "新增成功", camera.cCameraIP, camera.cName);
                                            } else {
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                               dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0,
                                                               "新增失败", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增失败");
                                            }

                                        } else {
                                            // Base wrapper, same flow as the _C3 block above: an
                                            // exact count by PlateID, then an import or an update.
                                            VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT m_constraint = new VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT();
                                            m_constraint.key = "PlateID";
                                            m_constraint.search_string = dt.Rows[i]["plateNumber"].ToString();

                                            VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE m_where = new VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE();
                                            m_where.pSearchConstraints = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT)));//分配内存
                                            Marshal.StructureToPtr(m_constraint, m_where.pSearchConstraints, true);
                                            m_where.searchConstraintCount = 1;
                                            m_where.searchType = VzClientSDK.VZ_LPR_WLIST_SEARCH_TYPE.VZ_LPR_WLIST_SEARCH_TYPE_ACCURATE;
                                            int ret1 = -1;
                                            uint nNumReults1 = 0;
                                            VzClientSDK.VzLPRClient_WhiteListGetVehicleCount(Form_Main.VcHandles[camera.index], ref nNumReults1, ref m_where);
                                            Marshal.FreeHGlobal(m_where.pSearchConstraints);
                                            m_constraint.search_string = "";
                                            // Zero matches, or a count call that never set the
                                            // value, leads to the import.
                                            if (nNumReults1 == 0) {
                                                // Add record for the base wrapper, with colour,
                                                // plate type, code and comment set as in the _C3
                                                // add.
                                                VzClientSDK.VZ_LPR_WLIST_VEHICLE vehicle_Row = new VzClientSDK.VZ_LPR_WLIST_VEHICLE();

                                                vehicle_Row.bAlarm = 0;
                                                vehicle_Row.bEnable = 1;
                                                vehicle_Row.uCustomerID = 1;
                                                vehicle_Row.strPlateID = dt.Rows[i]["plateNumber"].ToString();
                                                DateTime beginTime1, validTime1;
                                                DateTime.TryParse(dt.Rows[i]["beginTime2"].ToString(), out beginTime1);
                                                DateTime.TryParse(dt.Rows[i]["endTime2"].ToString(), out validTime1);
                                                if (validTime1 > dtMaxValidTime) {
                                                    validTime1 = dtMaxValidTime;
                                                }
                                                vehicle_Row.struTMEnable.nHour = Int16.Parse(beginTime1.Hour.ToString());
                                                vehicle_Row.struTMEnable.nMin = Int16.Parse(beginTime1.Minute.ToString());
                                                vehicle_Row.struTMEnable.nSec = Int16.Parse(beginTime1.Second.ToString());
                                                vehicle_Row.struTMEnable.nYear = Int16.Parse(beginTime1.Year.ToString());
                                                vehicle_Row.struTMEnable.nMonth = Int16.Parse(beginTime1.Month.ToString());
                                                vehicle_Row.struTMEnable.nMDay = Int16.Parse(beginTime1.Day.ToString());

                                                vehicle_Row.struTMOverdule.nHour = Int16.Parse(validTime1.Hour.ToString());
                                                vehicle_Row.struTMOverdule.nMin = Int16.Parse(validTime1.Minute.ToString());
                                                vehicle_Row.struTMOverdule.nSec = Int16.Parse(validTime1.Second.ToString());
                                                vehicle_Row.struTMOverdule.nYear = Int16.Parse(validTime1.Year.ToString());
                                                vehicle_Row.struTMOverdule.nMonth = Int16.Parse(validTime1.Month.ToString());
                                                vehicle_Row.struTMOverdule.nMDay = Int16.Parse(validTime1.Day.ToString());

                                                vehicle_Row.bUsingTimeSeg = 1;
                                                vehicle_Row.bEnableTMEnable = 1;
                                                vehicle_Row.bEnableTMOverdule = 1;
                                                vehicle_Row.iColor = 0;
                                                vehicle_Row.iPlateType = 0;
                                                vehicle_Row.strCode = dt.Rows[i]["plateNumber"].ToString();
                                                vehicle_Row.strComment = "";

                                                VzClientSDK.VZ_LPR_WLIST_ROW wListRow = new VzClientSDK.VZ_LPR_WLIST_ROW();

                                                wListRow.pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK.VZ_LPR_WLIST_VEHICLE)));//分配内存
                                                Marshal.StructureToPtr(vehicle_Row, wListRow.pVehicle, true);

                                                VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT m_impotrResult = new VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT();

                                                // Single-row import; result 0 counts as success.
                                                ret1 = VzClientSDK.VzLPRClient_WhiteListImportRows(Form_Main.VcHandles[camera.index], 1, ref wListRow, ref m_impotrResult);

                                                Marshal.FreeHGlobal(wListRow.pVehicle);
                                                if (ret1 == 0) {
                                                    success = true;
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增成功");
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                    "新增成功", camera.cCameraIP, camera.cName);
                                                } else {
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0,
                                                                    "新增失败", camera.cCameraIP, camera.cName);
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增失败");
                                                }
                                            } else {
                                                // Update path through the base wrapper; uVehicleID
                                                // is set to 1, as in the _C3 update.
                                                VzClientSDK.VZ_LPR_WLIST_VEHICLE vehicle_Row = new VzClientSDK.VZ_LPR_WLIST_VEHICLE();
                                                vehicle_Row.uVehicleID = 1;
                                                vehicle_Row.bAlarm = 0;
                                                vehicle_Row.bEnable = 1;
                                                vehicle_Row.uCustomerID = 1;
                                                vehicle_Row.strPlateID = dt.Rows[i]["plateNumber"].ToString();
                                                DateTime beginTime1, validTime1;
                                                DateTime.TryParse(dt.Rows[i]["beginTime2"].ToString(), out beginTime1);
                                                DateTime.TryParse(dt.Rows[i]["endTime2"].ToString(), out validTime1);
                                                if (validTime1 > dtMaxValidTime) {
                                                    validTime1 = dtMaxValidTime;
                                                }
                                                vehicle_Row.struTMEnable.nHour = Int16.Parse(beginTime1.Hour.ToString());
                                                vehicle_Row.struTMEnable.nMin = Int16.Parse(beginTime1.Minute.ToString());
                                                vehicle_Row.struTMEnable.nSec = Int16.Parse(beginTime1.Second.ToString());
                                                vehicle_Row.struTMEnable.nYear = Int16.Parse(beginTime1.Year.ToString());
                                                vehicle_Row.struTMEnable.nMonth = Int16.Parse(beginTime1.Month.ToString());
                                                vehicle_Row.struTMEnable.nMDay = Int16.Parse(beginTime1.Day.ToString());

                                                vehicle_Row.struTMOverdule.nHour = Int16.Parse(validTime1.Hour.ToString());
                                                vehicle_Row.struTMOverdule.nMin = Int16.Parse(validTime1.Minute.ToString());
                                                vehicle_Row.struTMOverdule.nSec = Int16.Parse(validTime1.Second.ToString());
                                                vehicle_Row.struTMOverdule.nYear = Int16.Parse(validTime1.Year.ToString());
                                                vehicle_Row.struTMOverdule.nMonth = Int16.Parse(validTime1.Month.ToString());
                                                vehicle_Row.struTMOverdule.nMDay = Int16.Parse(validTime1.Day.ToString());

                                                vehicle_Row.bUsingTimeSeg = 1;
                                                vehicle_Row.bEnableTMEnable = 1;
                                                vehicle_Row.bEnableTMOverdule = 1;
                                                // Updates by plate through the base wrapper; 0 is
                                                // success, saved as a modify.
                                                ret1 = VzClientSDK.VzLPRClient_WhiteListUpdateVehicleByPlateID(Form_Main.VcHandles[camera.index], ref vehicle_Row);
                                                if (ret1 == 0) {
                                                    success = true;
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |修改成功");
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 1,
                                                                    "修改成功", camera.cCameraIP, camera.cName);
                                                } else {
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                        dt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 0,
                                                        "修改失败", camera.cCameraIP, camera.cName);
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |修改失败");
                                                }
                                            }
                                        }
                                        #endregion
                                    } else if (camera.cCameraType == 1)//天视通
                                    {
                                        // Type 1 reads BeginDate and ValidDate, which hold dates
                                        // only, so both times parse as midnight; the end is then
                                        // clamped to dtMaxValidTime.
                                        DateTime beginTime1, validTime1;
                                        DateTime.TryParse(dt.Rows[i]["BeginDate"].ToString(), out beginTime1);
                                        DateTime.TryParse(dt.Rows[i]["ValidDate"].ToString(), out validTime1);
                                        if (validTime1 > dtMaxValidTime) {
                                            validTime1 = dtMaxValidTime;
                                        }
                                        // zsc3 3 uses QYNetSDK2 and any other value QYNetSDK. Each
                                        // writes a one-entry list file with
                                        // Net_BlackWhiteListSetup and then sends that file to the
                                        // camera.
                                        if (camera.zsc3 == 3) {
                                            GallaRo.QYNetSDK2.T_LprResult stLprResult = new GallaRo.QYNetSDK2.T_LprResult();

                                            // The plate goes into a 16-byte field; the byte-length
                                            // check above keeps this copy within bounds.
                                            Byte[] btTemp = System.Text.Encoding.Default.GetBytes(dt.Rows[i]["plateNumber"].ToString());
                                            stLprResult.LprResult = new Byte[16];
                                            btTemp.CopyTo(stLprResult.LprResult, 0);

                                            // Times are sent as 14-character yyyyMMddHHmmss text
                                            // in 16-byte fields, which leaves two zero bytes at
                                            // the end of each.
                                            Byte[] btTemp1 = System.Text.Encoding.Default.GetBytes(beginTime1.ToString("yyyyMMddHHmmss"));
                                            stLprResult.StartTime = new Byte[16];
                                            btTemp1.CopyTo(stLprResult.StartTime, 0);

                                            Byte[] btTemp2 = System.Text.Encoding.Default.GetBytes(validTime1.ToString("yyyyMMddHHmmss"));
                                            stLprResult.EndTime = new Byte[16];
                                            btTemp2.CopyTo(stLprResult.EndTime, 0);

                                            Park_cameraSDK.GallaRo.QYNetSDK2.T_BlackWhiteListCount BlackWhiteListCount = new Park_cameraSDK.GallaRo.QYNetSDK2.T_BlackWhiteListCount();

                                            // Exactly one entry is described per Setup call.
                                            BlackWhiteListCount.uiCount = 1;

                                            // Temporary files live under Logs\tempFiles in the
                                            // start directory. The name contains the plate and the
                                            // row index, so two rows with the same plate get
                                            // different files. Any file left over with that name
                                            // is deleted first, so Setup starts from nothing.
                                            string tempDic = Application.StartupPath + "\\Logs\\tempFiles";
                                            if (!Directory.Exists(tempDic)) {
                                                Directory.CreateDirectory(tempDic);
                                            }
                                            string path = tempDic + "\\lpr" + dt.Rows[i]["plateNumber"].ToString() + "_" + i + ".ini";
                                            if (File.Exists(path)) {
                                                File.Delete(path);
                                            }
                                            // The same path bytes are reused in the send struct,
                                            // so Setup and Send refer to the same file.
                                            byte[] btTemp3 = System.Text.Encoding.Default.GetBytes(path);
                                            BlackWhiteListCount.aucLplPath = new Byte[256];
                                            btTemp3.CopyTo(BlackWhiteListCount.aucLplPath, 0);

                                            // 0 means the list file was written, and only then is
                                            // it sent; qyRet then holds the send result, so the
                                            // final test covers both steps.
                                            int qyRet = Park_cameraSDK.GallaRo.QYNetSDK2.Net_BlackWhiteListSetup(ref stLprResult, ref BlackWhiteListCount);

                                            if (qyRet == 0) {
                                                GallaRo.QYNetSDK2.T_BlackWhiteList stBlackWhiteList = new GallaRo.QYNetSDK2.T_BlackWhiteList();
                                                stBlackWhiteList.LprMode = 1;
                                                stBlackWhiteList.Lprnew = 1;

                                                stBlackWhiteList.aucLplPath = new Byte[256];
                                                btTemp3.CopyTo(stBlackWhiteList.aucLplPath, 0);
                                                qyRet = GallaRo.QYNetSDK2.Net_BlackWhiteListSend(Form_Main.QYHandles[camera.index], ref stBlackWhiteList);
                                            } else {
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |白名单文件生成失败，请换到D盘");
                                            }
                                            // The temp file is removed whether the send succeeded
                                            // or not, and whether or not it was ever created.
                                            if (File.Exists(path)) {
                                                File.Delete(path);
                                            }

                                            // qyRet is non-zero if either Setup or Send failed;
                                            // the row is then saved as a failed add.
                                            if (qyRet != 0) {
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0,
                                                                "新增失败", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增失败");
                                            } else {
                                                success = true;
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                "新增成功", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增成功");
                                            }
                                        } else {
                                            // QYNetSDK version of the same write-then-send
                                            // sequence, with identical field sizes and file
                                            // handling.
                                            GallaRo.QYNetSDK.T_LprResult stLprResult = new GallaRo.QYNetSDK.T_LprResult();

                                            Byte[] btTemp = System.Text.Encoding.Default.GetBytes(dt.Rows[i]["plateNumber"].ToString());
                                            stLprResult.LprResult = new Byte[16];
                                            btTemp.CopyTo(stLprResult.LprResult, 0);

                                            // Same 14-character time text in 16-byte fields as the
                                            // QYNetSDK2 block.
                                            Byte[] btTemp1 = System.Text.Encoding.Default.GetBytes(beginTime1.ToString("yyyyMMddHHmmss"));
                                            stLprResult.StartTime = new Byte[16];
                                            btTemp1.CopyTo(stLprResult.StartTime, 0);

                                            Byte[] btTemp2 = System.Text.Encoding.Default.GetBytes(validTime1.ToString("yyyyMMddHHmmss"));
                                            stLprResult.EndTime = new Byte[16];
                                            btTemp2.CopyTo(stLprResult.EndTime, 0);

                                            Park_cameraSDK.GallaRo.QYNetSDK.T_BlackWhiteListCount BlackWhiteListCount = new Park_cameraSDK.GallaRo.QYNetSDK.T_BlackWhiteListCount();

                                            BlackWhiteListCount.uiCount = 1;

                                            string tempDic = Application.StartupPath + "\\Logs\\tempFiles";
                                            if (!Directory.Exists(tempDic)) {
                                                Directory.CreateDirectory(tempDic);
                                            }
                                            string path = tempDic + "\\lpr" + dt.Rows[i]["plateNumber"].ToString() + "_" + i + ".ini";
                                            if (File.Exists(path)) {
                                                File.Delete(path);
                                            }
                                            byte[] btTemp3 = System.Text.Encoding.Default.GetBytes(path);
                                            BlackWhiteListCount.aucLplPath = new Byte[256];
                                            btTemp3.CopyTo(BlackWhiteListCount.aucLplPath, 0);

                                            int qyRet = Park_cameraSDK.GallaRo.QYNetSDK.Net_BlackWhiteListSetup(ref stLprResult, ref BlackWhiteListCount);

                                            // Setup result 0 leads to the send; a non-zero result
                                            // is kept in qyRet and makes the row fail.
                                            if (qyRet == 0) {
                                                GallaRo.QYNetSDK.T_BlackWhiteList stBlackWhiteList = new GallaRo.QYNetSDK.T_BlackWhiteList();

                                                stBlackWhiteList.LprMode = 1;
                                                stBlackWhiteList.Lprnew = 1;
                                                stBlackWhiteList.aucLplPath = new Byte[256];
                                                btTemp3.CopyTo(stBlackWhiteList.aucLplPath, 0);

                                                qyRet = GallaRo.QYNetSDK.Net_BlackWhiteListSend(Form_Main.QYHandles[camera.index], ref stBlackWhiteList);
                                            } else {
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |白名单文件生成失败，请换到D盘");
                                            }
                                            if (File.Exists(path)) {
                                                File.Delete(path);
                                            }

                                            if (qyRet != 0) {
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0,
                                                                "新增失败", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增失败");
                                            } else {
                                                success = true;
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                "新增成功", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增成功");
                                            }
                                        }
                                    } else if (camera.cCameraType == 4)//大华
                                     {
                                        // Type 4 uses the raw datetimes (beginTime2, endTime2), so
                                        // the time of day is kept; the end is clamped to
                                        // dtMaxValidTime.
                                        DateTime beginTime1, validTime1;
                                        DateTime.TryParse(dt.Rows[i]["beginTime2"].ToString(), out beginTime1);
                                        DateTime.TryParse(dt.Rows[i]["endTime2"].ToString(), out validTime1);
                                        if (validTime1 > dtMaxValidTime) {
                                            validTime1 = dtMaxValidTime;
                                        }
                                        // zsc3 2 uses the OEM types and any other value the
                                        // non-OEM ones. The record-number lookup returns the
                                        // device record for this plate, or 0 when none is found; a
                                        // positive number selects an update, anything else an
                                        // insert.
                                        if (camera.zsc3 == 2) {
                                            int recordNo = GetDaHuaRecordNoByPlate(dt.Rows[i]["plateNumber"].ToString(), Form_Main.DHHandles[camera.index], camera.zsc3);
                                            if (recordNo > 0) {
                                                OEM.NET_TRAFFIC_LIST_RECORD stuRecord = new OEM.NET_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuRecord.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_TRAFFIC_LIST_RECORD));
                                                // All 16 authority slots get their dwSize, but with
                                                // nAuthrityNum set to 1 only the first slot, an
                                                // enabled OPENDOOR entry, counts.
                                                stuRecord.stAuthrityTypes = new OEM.NET_AUTHORITY_TYPE[16];
                                                for (int h = 0; h < 16; h++) {
                                                    stuRecord.stAuthrityTypes[h].dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_AUTHORITY_TYPE));
                                                }
                                                stuRecord.nAuthrityNum = 1;
                                                stuRecord.stAuthrityTypes[0].emAuthorityType = OEM.EM_NET_AUTHORITY_TYPE.OPENDOOR;
                                                stuRecord.stAuthrityTypes[0].bAuthorityEnable = true;
                                                // The plate fills the owner field as well. Plate
                                                // colour, plate type, vehicle colour and vehicle
                                                // type are the same fixed enum values for every row.
                                                stuRecord.szPlateNumber = dt.Rows[i]["plateNumber"].ToString();
                                                stuRecord.szMasterOfCar = dt.Rows[i]["plateNumber"].ToString();
                                                stuRecord.stBeginTime = Park_cameraSDK.DaHua.OEM.NET_TIME.FromDateTime(beginTime1);
                                                // NET_TIME.FromDateTime turns the parsed, clamped
                                                // times into the SDK's time struct.
                                                stuRecord.stCancelTime = Park_cameraSDK.DaHua.OEM.NET_TIME.FromDateTime(validTime1);
                                                stuRecord.emPlateColor = OEM.EM_NET_PLATE_COLOR_TYPE.BLUE;
                                                stuRecord.emPlateType = OEM.EM_NET_PLATE_TYPE.LIGHT_ARMED_POLICE;
                                                stuRecord.emVehicleColor = OEM.EM_NET_VEHICLE_COLOR_TYPE.BLACK;
                                                stuRecord.emVehicleType = OEM.EM_NET_VEHICLE_TYPE.HATCHBACK_CAR;

                                                // The record number from the lookup tells the update
                                                // which stored entry to overwrite.
                                                stuRecord.nRecordNo = recordNo;

                                                // Two unmanaged blocks are chained: stuIn points to
                                                // the update-info block, which points to the record
                                                // block. Both are freed once OperateTrafficList has
                                                // returned.
                                                OEM.NET_UPDATE_RECORD_INFO stuInfo = new OEM.NET_UPDATE_RECORD_INFO();
                                                stuInfo.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_UPDATE_RECORD_INFO));
                                                // 分配内存
                                                IntPtr unIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(OEM.NET_TRAFFIC_LIST_RECORD)));
                                                Marshal.StructureToPtr(stuRecord, unIntPtr, true);
                                                stuInfo.pRecordInfo = unIntPtr;

                                                OEM.NET_IN_OPERATE_TRAFFIC_LIST_RECORD stuIn = new OEM.NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuIn.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_IN_OPERATE_TRAFFIC_LIST_RECORD));
                                                // 修改
                                                stuIn.emOperateType = OEM.EM_RECORD_OPERATE_TYPE.OPERATE_UPDATE;
                                                // 普通记录集
                                                OEM.EM_NET_RECORD_TYPE emRecordType = OEM.EM_NET_RECORD_TYPE.TRAFFICREDLIST;
                                                stuIn.emRecordType = emRecordType;
                                                // 内存大小根据不同的操作类型来确定, 比如新增的话 sizeof (NET_INSERT_RECORD_INFO)，删除的话 sizeof (NET_REMOVE_RECORD_INFO)
                                                IntPtr ptrStuInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(OEM.NET_UPDATE_RECORD_INFO)));
                                                Marshal.StructureToPtr(stuInfo, ptrStuInfo, true);
                                                stuIn.pstOpreateInfo = ptrStuInfo;

                                                OEM.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD stuOut = new OEM.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuOut.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD));

                                                // Returns false on failure; GetLastError then
                                                // supplies the text saved with the failed row.
                                                bool bRet = OEM.NETClient.OperateTrafficList(Form_Main.DHHandles[camera.index], stuIn, ref stuOut, InterTime);

                                                // Both blocks stay allocated until the call has
                                                // returned and are freed whatever the result.
                                                Marshal.FreeHGlobal(unIntPtr);
                                                Marshal.FreeHGlobal(ptrStuInfo);

                                                // Failure: the SDK's last error is appended to both
                                                // the audit row and the log line.
                                                if (!bRet) {
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 0,
                                                                    "修改失败：" + OEM.NETClient.GetLastError(), camera.cCameraIP, camera.cName);
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |修改失败：" + OEM.NETClient.GetLastError());
                                                } else {
                                                    success = true;
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |修改成功");
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 1,
                                                                    "修改成功", camera.cCameraIP, camera.cName);
                                                }
                                            } else {
                                                // No existing record: the same record contents are
                                                // built without nRecordNo and sent as an insert.
                                                OEM.NET_TRAFFIC_LIST_RECORD stuRecord = new OEM.NET_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuRecord.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_TRAFFIC_LIST_RECORD));
                                                stuRecord.stAuthrityTypes = new OEM.NET_AUTHORITY_TYPE[16];
                                                for (int ProNumberIndex = 0; ProNumberIndex < 16; ProNumberIndex++) {
                                                    stuRecord.stAuthrityTypes[ProNumberIndex].dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_AUTHORITY_TYPE));
                                                }
                                                stuRecord.nAuthrityNum = 1;
                                                stuRecord.stAuthrityTypes[0].emAuthorityType = OEM.EM_NET_AUTHORITY_TYPE.OPENDOOR;
                                                stuRecord.stAuthrityTypes[0].bAuthorityEnable = true;
                                                stuRecord.szPlateNumber = dt.Rows[i]["plateNumber"].ToString();
                                                stuRecord.szMasterOfCar = dt.Rows[i]["plateNumber"].ToString();
                                                stuRecord.stBeginTime = Park_cameraSDK.DaHua.OEM.NET_TIME.FromDateTime(beginTime1);
                                                stuRecord.stCancelTime = Park_cameraSDK.DaHua.OEM.NET_TIME.FromDateTime(validTime1);
                                                stuRecord.emPlateColor = OEM.EM_NET_PLATE_COLOR_TYPE.BLUE;
                                                stuRecord.emPlateType = OEM.EM_NET_PLATE_TYPE.LIGHT_ARMED_POLICE;
                                                stuRecord.emVehicleColor = OEM.EM_NET_VEHICLE_COLOR_TYPE.BLACK;
                                                stuRecord.emVehicleType = OEM.EM_NET_VEHICLE_TYPE.HATCHBACK_CAR;

                                                // An insert takes NET_INSERT_RECORD_INFO instead of
                                                // the update struct, and the outer allocation below
                                                // is sized for that type.
                                                OEM.NET_INSERT_RECORD_INFO stuInfo = new OEM.NET_INSERT_RECORD_INFO();
                                                stuInfo.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_INSERT_RECORD_INFO));
                                                // 分配内存
                                                IntPtr unIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(OEM.NET_TRAFFIC_LIST_RECORD)));
                                                Marshal.StructureToPtr(stuRecord, unIntPtr, true);
                                                stuInfo.pRecordInfo = unIntPtr;

                                                OEM.NET_IN_OPERATE_TRAFFIC_LIST_RECORD stuIn = new OEM.NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuIn.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_IN_OPERATE_TRAFFIC_LIST_RECORD));
                                                // 增加
                                                stuIn.emOperateType = OEM.EM_RECORD_OPERATE_TYPE.OPERATE_INSERT;
                                                // 普通记录集
                                                OEM.EM_NET_RECORD_TYPE emRecordType = OEM.EM_NET_RECORD_TYPE.TRAFFICREDLIST;
                                                stuIn.emRecordType = emRecordType;
                                                // 内存大小根据不同的操作类型来确定, 比如新增的话 sizeof (NET_INSERT_RECORD_INFO)，删除的话 sizeof (NET_REMOVE_RECORD_INFO)
                                                IntPtr ptrStuInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(OEM.NET_INSERT_RECORD_INFO)));
                                                Marshal.StructureToPtr(stuInfo, ptrStuInfo, true);
                                                stuIn.pstOpreateInfo = ptrStuInfo;

                                                OEM.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD stuOut = new OEM.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuOut.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD));

                                                // Insert result: true counts as success and is saved
                                                // as an add.
                                                bool bRet = OEM.NETClient.OperateTrafficList(Form_Main.DHHandles[camera.index], stuIn, ref stuOut, InterTime);

                                                Marshal.FreeHGlobal(unIntPtr);
                                                Marshal.FreeHGlobal(ptrStuInfo);

                                                if (!bRet) {
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0,
                                                                    "新增失败：" + OEM.NETClient.GetLastError(), camera.cCameraIP, camera.cName);
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增失败：" + OEM.NETClient.GetLastError());
                                                } else {
                                                    success = true;
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增成功");
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                    "新增成功", camera.cCameraIP, camera.cName);
                                                }
                                            }
                                        } else {
                                            // Non-OEM branch, with the same choice between update
                                            // and insert based on the record number.
                                            int recordNo = GetDaHuaRecordNoByPlate(dt.Rows[i]["plateNumber"].ToString(), Form_Main.DHHandles[camera.index], camera.zsc3);
                                            if (recordNo > 0) {
                                                // Update record for the non-OEM types, filled the
                                                // same way as the OEM update.
                                                Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD stuRecord = new Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuRecord.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD));
                                                stuRecord.stAuthrityTypes = new Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE[16];
                                                for (int pg = 0; pg < 16; pg++) {
                                                    stuRecord.stAuthrityTypes[pg].dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE));
                                                }
                                                stuRecord.nAuthrityNum = 1;
                                                stuRecord.stAuthrityTypes[0].emAuthorityType = Park_cameraSDK.DaHua.EM_NET_AUTHORITY_TYPE.OPENDOOR;
                                                stuRecord.stAuthrityTypes[0].bAuthorityEnable = true;
                                                stuRecord.szPlateNumber = dt.Rows[i]["plateNumber"].ToString();
                                                stuRecord.szMasterOfCar = dt.Rows[i]["plateNumber"].ToString();
                                                stuRecord.stBeginTime = Park_cameraSDK.DaHua.NET_TIME.FromDateTime(beginTime1);
                                                stuRecord.stCancelTime = Park_cameraSDK.DaHua.NET_TIME.FromDateTime(validTime1);
                                                stuRecord.emPlateColor = Park_cameraSDK.DaHua.EM_NET_PLATE_COLOR_TYPE.BLUE;
                                                stuRecord.emPlateType = Park_cameraSDK.DaHua.EM_NET_PLATE_TYPE.LIGHT_ARMED_POLICE;
                                                stuRecord.emVehicleColor = Park_cameraSDK.DaHua.EM_NET_VEHICLE_COLOR_TYPE.BLACK;
                                                stuRecord.emVehicleType = Park_cameraSDK.DaHua.EM_NET_VEHICLE_TYPE.HATCHBACK_CAR;

                                                stuRecord.nRecordNo = recordNo;

                                                // Update-info block that carries the pointer to the
                                                // record, as in the OEM branch.
                                                Park_cameraSDK.DaHua.NET_UPDATE_RECORD_INFO stuInfo = new Park_cameraSDK.DaHua.NET_UPDATE_RECORD_INFO();
                                                stuInfo.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_UPDATE_RECORD_INFO));
                                                // 分配内存
                                                IntPtr unIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD)));
                                                Marshal.StructureToPtr(stuRecord, unIntPtr, true);
                                                stuInfo.pRecordInfo = unIntPtr;

                                                Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD stuIn = new Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuIn.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD));
                                                // 修改
                                                stuIn.emOperateType = Park_cameraSDK.DaHua.EM_RECORD_OPERATE_TYPE.OPERATE_UPDATE;
                                                // 普通记录集
                                                Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE emRecordType = Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE.TRAFFICREDLIST;
                                                stuIn.emRecordType = emRecordType;
                                                // 内存大小根据不同的操作类型来确定, 比如新增的话 sizeof (NET_INSERT_RECORD_INFO)，删除的话 sizeof (NET_REMOVE_RECORD_INFO)
                                                IntPtr ptrStuInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_UPDATE_RECORD_INFO)));
                                                Marshal.StructureToPtr(stuInfo, ptrStuInfo, true);
                                                stuIn.pstOpreateInfo = ptrStuInfo;

                                                Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD stuOut = new Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuOut.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD));

                                                // Same list operation through the non-OEM client,
                                                // with the same timeout.
                                                bool bRet = Park_cameraSDK.DaHua.NETClient.OperateTrafficList(Form_Main.DHHandles[camera.index], stuIn, ref stuOut, InterTime);

                                                Marshal.FreeHGlobal(unIntPtr);
                                                Marshal.FreeHGlobal(ptrStuInfo);

                                                // A false result saves a failed modify together with
                                                // the non-OEM client's last error.
                                                if (!bRet) {
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 0,
                                                            "修改失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError(), camera.cCameraIP, camera.cName);
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |修改失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError());
                                                } else {
                                                    success = true;
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |修改成功");
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 1,
                                                                    "修改成功", camera.cCameraIP, camera.cName);
                                                }
                                            } else {
                                                // Insert record for the non-OEM types when the
                                                // lookup found nothing.
                                                Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD stuRecord = new Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuRecord.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD));
                                                stuRecord.stAuthrityTypes = new Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE[16];
                                                for (int h = 0; h < 16; h++) {
                                                    stuRecord.stAuthrityTypes[h].dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE));
                                                }
                                                stuRecord.nAuthrityNum = 1;
                                                stuRecord.stAuthrityTypes[0].emAuthorityType = Park_cameraSDK.DaHua.EM_NET_AUTHORITY_TYPE.OPENDOOR;
                                                stuRecord.stAuthrityTypes[0].bAuthorityEnable = true;
                                                stuRecord.szPlateNumber = dt.Rows[i]["plateNumber"].ToString();
                                                stuRecord.szMasterOfCar = dt.Rows[i]["plateNumber"].ToString();
                                                stuRecord.stBeginTime = Park_cameraSDK.DaHua.NET_TIME.FromDateTime(beginTime1);
                                                stuRecord.stCancelTime = Park_cameraSDK.DaHua.NET_TIME.FromDateTime(validTime1);
                                                stuRecord.emPlateColor = Park_cameraSDK.DaHua.EM_NET_PLATE_COLOR_TYPE.BLUE;
                                                stuRecord.emPlateType = Park_cameraSDK.DaHua.EM_NET_PLATE_TYPE.LIGHT_ARMED_POLICE;
                                                stuRecord.emVehicleColor = Park_cameraSDK.DaHua.EM_NET_VEHICLE_COLOR_TYPE.BLACK;
                                                stuRecord.emVehicleType = Park_cameraSDK.DaHua.EM_NET_VEHICLE_TYPE.HATCHBACK_CAR;

                                                Park_cameraSDK.DaHua.NET_INSERT_RECORD_INFO stuInfo = new Park_cameraSDK.DaHua.NET_INSERT_RECORD_INFO();
                                                stuInfo.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_INSERT_RECORD_INFO));
                                                // 分配内存
                                                IntPtr unIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD)));
                                                Marshal.StructureToPtr(stuRecord, unIntPtr, true);
                                                stuInfo.pRecordInfo = unIntPtr;

                                                Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD stuIn = new Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuIn.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD));
                                                // 增加
                                                stuIn.emOperateType = Park_cameraSDK.DaHua.EM_RECORD_OPERATE_TYPE.OPERATE_INSERT;
                                                // 普通记录集
                                                Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE emRecordType = Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE.TRAFFICREDLIST;
                                                stuIn.emRecordType = emRecordType;
                                                // 内存大小根据不同的操作类型来确定, 比如新增的话 sizeof (NET_INSERT_RECORD_INFO)，删除的话 sizeof (NET_REMOVE_RECORD_INFO)
                                                IntPtr ptrStuInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_INSERT_RECORD_INFO)));
                                                Marshal.StructureToPtr(stuInfo, ptrStuInfo, true);
                                                stuIn.pstOpreateInfo = ptrStuInfo;

                                                Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD stuOut = new Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                                // 结构体大小(单位:字节)
                                                stuOut.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD));

                                                // Non-OEM insert; true is success, saved as an add.
                                                bool bRet = Park_cameraSDK.DaHua.NETClient.OperateTrafficList(Form_Main.DHHandles[camera.index], stuIn, ref stuOut, InterTime);

                                                Marshal.FreeHGlobal(unIntPtr);
                                                Marshal.FreeHGlobal(ptrStuInfo);

                                                if (!bRet) {
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0,
                                                                    "新增失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError(), camera.cCameraIP, camera.cName);
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError());
                                                } else {
                                                    success = true;
                                                    Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + dt.Rows[i]["ValidDate"].ToString() + " |新增成功");
                                                    this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                    "新增成功", camera.cCameraIP, camera.cName);
                                                }
                                            }
                                        }
                                    } else if (camera.cCameraType == 8)//海康
                                     {
                                        // Type 8 deletes the plate first and then adds it with the
                                        // row's raw begin and end strings, its personId and a
                                        // fixed colour string, so sending a plate again replaces
                                        // its entry. Neither helper's result is checked; the row
                                        // always counts as a success.
                                        string beginTime1 = dt.Rows[i]["beginTime2"].ToString();
                                        string validTime1 = dt.Rows[i]["endTime2"].ToString();
                                        string plateNumber = dt.Rows[i]["plateNumber"].ToString();
                                        string personId = dt.Rows[i]["personId"].ToString();
                                        string plateColorS1 = "蓝色";

                                        HKLedUtil.SendDelWhiteCar(Form_Main.HKHandles[camera.index], plateNumber);
                                        HKLedUtil.SendAddWhiteCar(Form_Main.HKHandles[camera.index], personId, plateNumber, plateColorS1, beginTime1, validTime1, 1);
                                        success = true;
                                        this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                      dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                      "新增成功", camera.cCameraIP, camera.cName);
                                        Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["beginTime2"].ToString() + " |ValidDate" + dt.Rows[i]["endTime2"].ToString() + " |新增成功");
                                    } else if (camera.cCameraType == 11)//大恒数据
                                     {
                                        // Type 11 sends one add per row. Times are converted with
                                        // DateUtil.GetTimeSpan and cast to uint; the end time is
                                        // not clamped on this path, and a cell that cannot be
                                        // parsed gives DateTime.MinValue.
                                        DateTime beginTime1, validTime1;
                                        DateTime.TryParse(dt.Rows[i]["beginTime2"].ToString(), out beginTime1);
                                        DateTime.TryParse(dt.Rows[i]["endTime2"].ToString(), out validTime1);
                                        string plateNumber = dt.Rows[i]["plateNumber"].ToString();

                                        //添加白名单车信息
                                        ZNYKTY6.TNetAddWhiteList tNetAddWhiteList = new ZNYKTY6.TNetAddWhiteList();
                                        ZNYKTY6.TWhiteListInfo whiteListInfo = new ZNYKTY6.TWhiteListInfo();
                                        // plateID and vehicleRemark are fixed 16- and 32-byte
                                        // fields that both receive the plate; the 16-byte check
                                        // above keeps both copies in bounds.
                                        whiteListInfo.plateID = new byte[16];
                                        byte[] btTemp = System.Text.Encoding.Default.GetBytes(plateNumber);
                                        btTemp.CopyTo(whiteListInfo.plateID, 0);
                                        whiteListInfo.idx = 2;
                                        // timeOnCreate and timeEnable both come from the begin
                                        // time, and timeOverdue from the end time.
                                        whiteListInfo.timeOnCreate = (uint)Park_common.unit.DateUtil.GetTimeSpan(beginTime1);
                                        whiteListInfo.timeEnable = (uint)Park_common.unit.DateUtil.GetTimeSpan(beginTime1);
                                        whiteListInfo.timeOverdue = (uint)Park_common.unit.DateUtil.GetTimeSpan(validTime1);
                                        whiteListInfo.enable = 1;
                                        whiteListInfo.isBlack = 0;
                                        whiteListInfo.vehicleColor = ZNYKTY6.DEVICE_NET_LPRC_PLATETYPE.DEVICE_NET_LPRC_PLATETYPE_MINIMUM_ONE;
                                        whiteListInfo.plateType = ZNYKTY6.DEVICE_NET_LPRC_PLATETYPE.DEVICE_NET_LPRC_PLATETYPE_MINIMUM_ONE;
                                        whiteListInfo.useTimeSeg = 0;
                                        // timeSeg is given a 21-element array; only its first two
                                        // entries are filled, both with zero minutes, and
                                        // useTimeSeg is 0.
                                        whiteListInfo.timeSeg = new ZNYKTY6.TTimeSeg[21];
                                        List<ZNYKTY6.TTimeSeg> listTimeSeg = new List<ZNYKTY6.TTimeSeg>();
                                        listTimeSeg.Add(new ZNYKTY6.TTimeSeg { startMin = 0, offMin = 0 });
                                        listTimeSeg.Add(new ZNYKTY6.TTimeSeg { startMin = 0, offMin = 0 });
                                        ZNYKTY6.TTimeSeg[] mArray3 = listTimeSeg.ToArray();
                                        mArray3.CopyTo(whiteListInfo.timeSeg, 0);
                                        whiteListInfo.customerID = 1;
                                        whiteListInfo.vehicleRemark = new byte[32];
                                        byte[] btTemp1 = System.Text.Encoding.Default.GetBytes(plateNumber);
                                        btTemp1.CopyTo(whiteListInfo.vehicleRemark, 0);
                                        tNetAddWhiteList.whiteListInfo = whiteListInfo;
                                        //返回值
                                        ZNYKTY6.TNetAddWhiteList_Ret tNetAddWhiteList_Ret = new ZNYKTY6.TNetAddWhiteList_Ret();
                                        // Adds one entry per call using the session handle from
                                        // DAHandles; the return struct is not read.
                                        int iRet1 = ZNYKTY6.LPRYYDSClient_AddOneWhite(Form_Main.DAHandles[camera.index], ref tNetAddWhiteList, ref tNetAddWhiteList_Ret);
                                        // 1 is success for this call, and the row is saved as an
                                        // add.
                                        if (iRet1 == 1) {
                                            success = true;
                                            this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                    dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1,
                                                                    "新增成功", camera.cCameraIP, camera.cName);
                                            Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["beginTime2"].ToString() + " |ValidDate" + dt.Rows[i]["endTime2"].ToString() + " |新增成功");
                                        } else {
                                            this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime2"].ToString(),
                                                                   dt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0,
                                                                   "新增失败", camera.cCameraIP, camera.cName);
                                            Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + dt.Rows[i]["beginTime2"].ToString() + " |ValidDate" + dt.Rows[i]["endTime2"].ToString() + " |新增失败");
                                        }
                                    } else if (camera.cCameraType == 12)//信露通数据
                                     {
                                        // Type 12 makes no device call per row. Each row appends
                                        // 'plate-yyyyMMdd' with its end date to builderRef,
                                        // entries separated by '$'; for example, two rows give
                                        // 'P1-<8 digits>$P2-<8 digits>'. An end time that cannot
                                        // be parsed yields DateTime.MinValue's date.
                                        DateTime validTime1;
                                        DateTime.TryParse(dt.Rows[i]["endTime2"].ToString(), out validTime1);
                                        string plateNumber = dt.Rows[i]["plateNumber"].ToString();

                                        // '$' is inserted only between entries, never before the
                                        // first one.
                                        if (!string.IsNullOrEmpty(builderRef.ToString())) {
                                            builderRef.Append("$");
                                        }
                                        builderRef.Append(plateNumber + "-" + validTime1.ToString("yyyyMMdd"));
                                    }
                                } else {
                                    // Removal mode. Type 2 deletes only when the find call reports
                                    // the plate present; when it is absent, no call is made and
                                    // the row ends up not successful.
                                    if (camera.cCameraType == 2) {
                                        #region 华夏数据库
                                        id.Clear();
                                        beginDate.Clear();
                                        validDate.Clear();
                                        beginTime.Clear();
                                        validTime.Clear();
                                        plateType.Clear();
                                        standpersion.Clear();
                                        ownerNumber.Clear();
                                        ownerAddr.Clear();
                                        ownerTel.Clear();
                                        // Fresh buffers and id for the lookup, as in the add path;
                                        // removal mode has no repeated-plate skip.
                                        id.Append(dt.Rows[i]["plateNumber"].ToString());
                                        iRet = Park_cameraSDK.ValvaRio.white.ipcsdk.ICE_IPCSDK_WhiteListFindItem_ByNumber(
                                                                 Form_Main.ICEHandles[camera.index],
                                                                 id.ToString(),
                                                                 beginDate,
                                                                 validDate,
                                                                 beginTime,
                                                                 validTime,
                                                                 plateType,
                                                                 standpersion,
                                                                 ownerNumber,
                                                                 ownerAddr,
                                                                 ownerTel);
                                        if (iRet == 1) {
                                            // Deletes by plate number using the same session
                                            // handle as the lookup.
                                            iRet = Park_cameraSDK.ValvaRio.white.ipcsdk.ICE_IPCSDK_WhiteListDeleteItem_ByNumber(
                                                                  Form_Main.ICEHandles[camera.index],
                                                                  dt.Rows[i]["plateNumber"].ToString());
                                            // 1 from the delete marks success.
                                            if (iRet == 1) {
                                                success = true;
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除成功");
                                                // Removal rows come from V_Park_PlateOperation, so
                                                // they carry beginTime and endTime instead of the
                                                // ...2 columns, and the audit row is saved as a
                                                // delete.
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", camera.cCameraIP, camera.cName);
                                            } else {
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除失败");
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败", camera.cCameraIP, camera.cName);
                                            }
                                        }
                                        #endregion
                                    } else if (camera.cCameraType == 3) {

                                        #region 正识

                                        // Each zsc3 variant deletes by plate through its own
                                        // wrapper; 0 is success for all three.
                                        if (camera.zsc3 == 1) {
                                            int ret = VzClientSDK_C3.VzLPRClient_WhiteListDeleteVehicle(Form_Main.VcHandles[camera.index], dt.Rows[i]["plateNumber"].ToString());
                                            if (ret == 0) {
                                                success = true;
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除成功");
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", camera.cCameraIP, camera.cName);
                                            } else {
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除失败");
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败", camera.cCameraIP, camera.cName);
                                            }
                                        } else if (camera.zsc3 == 4) {
                                            // The _SJ wrapper deletes through a differently named
                                            // by-plate call; the result handling is the same.
                                            int ret = VzClientSDK_SJ.VzLPRClient_WhiteListDeleteVehicleByPlateID(Form_Main.VcHandles[camera.index], dt.Rows[i]["plateNumber"].ToString());
                                            if (ret == 0) {
                                                success = true;
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除成功");
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", camera.cCameraIP, camera.cName);
                                            } else {
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除失败");
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败", camera.cCameraIP, camera.cName);
                                            }
                                        } else {
                                            // Base wrapper delete for every zsc3 value other than
                                            // 1 and 4.
                                            int ret = VzClientSDK.VzLPRClient_WhiteListDeleteVehicle(Form_Main.VcHandles[camera.index], dt.Rows[i]["plateNumber"].ToString());
                                            if (ret == 0) {
                                                success = true;
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除成功");
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", camera.cCameraIP, camera.cName);
                                            } else {
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除失败");
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败", camera.cCameraIP, camera.cName);
                                            }
                                        }

                                        #endregion
                                    } else if (camera.cCameraType == 1)//天视通
                                     {
                                        // Type 1 removal writes the same one-entry list file as an
                                        // add and sends it with Lprnew 2 instead of 1. Times come
                                        // from the raw beginTime and endTime without clamping.
                                        DateTime beginTime1, validTime1;
                                        DateTime.TryParse(dt.Rows[i]["beginTime"].ToString(), out beginTime1);
                                        DateTime.TryParse(dt.Rows[i]["endTime"].ToString(), out validTime1);
                                        if (camera.zsc3 == 3) {
                                            GallaRo.QYNetSDK2.T_LprResult stLprResult = new GallaRo.QYNetSDK2.T_LprResult();

                                            Byte[] btTemp = System.Text.Encoding.Default.GetBytes(dt.Rows[i]["plateNumber"].ToString());
                                            stLprResult.LprResult = new Byte[16];
                                            btTemp.CopyTo(stLprResult.LprResult, 0);

                                            // Same 14-character time text in 16-byte fields as the
                                            // add path.
                                            Byte[] btTemp1 = System.Text.Encoding.Default.GetBytes(beginTime1.ToString("yyyyMMddHHmmss"));
                                            stLprResult.StartTime = new Byte[16];
                                            btTemp1.CopyTo(stLprResult.StartTime, 0);

                                            Byte[] btTemp2 = System.Text.Encoding.Default.GetBytes(validTime1.ToString("yyyyMMddHHmmss"));
                                            stLprResult.EndTime = new Byte[16];
                                            btTemp2.CopyTo(stLprResult.EndTime, 0);

                                            Park_cameraSDK.GallaRo.QYNetSDK2.T_BlackWhiteListCount BlackWhiteListCount = new Park_cameraSDK.GallaRo.QYNetSDK2.T_BlackWhiteListCount();

                                            BlackWhiteListCount.uiCount = 1;

                                            string tempDic = Application.StartupPath + "\\Logs\\tempFiles";
                                            if (!Directory.Exists(tempDic)) {
                                                Directory.CreateDirectory(tempDic);
                                            }
                                            // Same temp-file naming and cleanup as the add path:
                                            // plate plus row index, deleted before Setup and after
                                            // the send.
                                            string path = tempDic + "\\lpr" + dt.Rows[i]["plateNumber"].ToString() + "_" + i + ".ini";
                                            if (File.Exists(path)) {
                                                File.Delete(path);
                                            }
                                            byte[] btTemp3 = System.Text.Encoding.Default.GetBytes(path);
                                            BlackWhiteListCount.aucLplPath = new Byte[256];
                                            btTemp3.CopyTo(BlackWhiteListCount.aucLplPath, 0);

                                            // Setup result 0 leads to the send; otherwise qyRet
                                            // keeps Setup's non-zero value and the row fails with
                                            // the same message as a failed send.
                                            int qyRet = Park_cameraSDK.GallaRo.QYNetSDK2.Net_BlackWhiteListSetup(ref stLprResult, ref BlackWhiteListCount);

                                            if (qyRet == 0) {
                                                GallaRo.QYNetSDK2.T_BlackWhiteList stBlackWhiteList = new GallaRo.QYNetSDK2.T_BlackWhiteList();

                                                stBlackWhiteList.LprMode = 1;
                                                // Lprnew 2 is the only field that differs from the
                                                // add send.
                                                stBlackWhiteList.Lprnew = 2;
                                                stBlackWhiteList.aucLplPath = new Byte[256];
                                                btTemp3.CopyTo(stBlackWhiteList.aucLplPath, 0);

                                                qyRet = GallaRo.QYNetSDK2.Net_BlackWhiteListSend(Form_Main.QYHandles[camera.index], ref stBlackWhiteList);
                                            }
                                            if (File.Exists(path)) {
                                                File.Delete(path);
                                            }

                                            if (qyRet != 0) {
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除失败");
                                            } else {
                                                success = true;
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除成功");
                                            }
                                        } else {
                                            // QYNetSDK version of the removal send, again with
                                            // Lprnew 2.
                                            GallaRo.QYNetSDK.T_LprResult stLprResult = new GallaRo.QYNetSDK.T_LprResult();

                                            Byte[] btTemp = System.Text.Encoding.Default.GetBytes(dt.Rows[i]["plateNumber"].ToString());
                                            stLprResult.LprResult = new Byte[16];
                                            btTemp.CopyTo(stLprResult.LprResult, 0);

                                            Byte[] btTemp1 = System.Text.Encoding.Default.GetBytes(beginTime1.ToString("yyyyMMddHHmmss"));
                                            stLprResult.StartTime = new Byte[16];
                                            btTemp1.CopyTo(stLprResult.StartTime, 0);

                                            Byte[] btTemp2 = System.Text.Encoding.Default.GetBytes(validTime1.ToString("yyyyMMddHHmmss"));
                                            stLprResult.EndTime = new Byte[16];
                                            btTemp2.CopyTo(stLprResult.EndTime, 0);

                                            Park_cameraSDK.GallaRo.QYNetSDK.T_BlackWhiteListCount BlackWhiteListCount = new Park_cameraSDK.GallaRo.QYNetSDK.T_BlackWhiteListCount();

                                            BlackWhiteListCount.uiCount = 1;

                                            string tempDic = Application.StartupPath + "\\Logs\\tempFiles";
                                            if (!Directory.Exists(tempDic)) {
                                                Directory.CreateDirectory(tempDic);
                                            }
                                            string path = tempDic + "\\lpr" + dt.Rows[i]["plateNumber"].ToString() + "_" + i + ".ini";
                                            if (File.Exists(path)) {
                                                File.Delete(path);
                                            }
                                            byte[] btTemp3 = System.Text.Encoding.Default.GetBytes(path);
                                            BlackWhiteListCount.aucLplPath = new Byte[256];
                                            btTemp3.CopyTo(BlackWhiteListCount.aucLplPath, 0);

                                            int qyRet = Park_cameraSDK.GallaRo.QYNetSDK.Net_BlackWhiteListSetup(ref stLprResult, ref BlackWhiteListCount);

                                            if (qyRet == 0) {
                                                GallaRo.QYNetSDK.T_BlackWhiteList stBlackWhiteList = new GallaRo.QYNetSDK.T_BlackWhiteList();

                                                stBlackWhiteList.LprMode = 1;
                                                stBlackWhiteList.Lprnew = 2;
                                                stBlackWhiteList.aucLplPath = new Byte[256];
                                                btTemp3.CopyTo(stBlackWhiteList.aucLplPath, 0);

                                                qyRet = GallaRo.QYNetSDK.Net_BlackWhiteListSend(Form_Main.QYHandles[camera.index], ref stBlackWhiteList);
                                            }
                                            if (File.Exists(path)) {
                                                File.Delete(path);
                                            }

                                            if (qyRet != 0) {
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除失败");
                                            } else {
                                                success = true;
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除成功");
                                            }
                                        }
                                    } else if (camera.cCameraType == 4)//大华
                                     {
                                        // Type 4 removal looks up the record number and sends
                                        // OPERATE_REMOVE for it. When the lookup finds nothing, 0
                                        // is sent as the record number and the SDK result alone
                                        // decides success.
                                        if (camera.zsc3 == 2) {
                                            OEM.NET_REMOVE_RECORD_INFO stuRecord = new OEM.NET_REMOVE_RECORD_INFO();
                                            // 结构体大小(单位:字节)
                                            stuRecord.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_REMOVE_RECORD_INFO));
                                            stuRecord.nRecordNo = GetDaHuaRecordNoByPlate(dt.Rows[i]["plateNumber"].ToString(), Form_Main.DHHandles[camera.index], camera.zsc3);

                                            OEM.NET_IN_OPERATE_TRAFFIC_LIST_RECORD stuIn = new OEM.NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                            // 结构体大小(单位:字节)
                                            stuIn.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_IN_OPERATE_TRAFFIC_LIST_RECORD));
                                            // 删除
                                            stuIn.emOperateType = OEM.EM_RECORD_OPERATE_TYPE.OPERATE_REMOVE;
                                            // 普通记录集
                                            OEM.EM_NET_RECORD_TYPE emRecordType = OEM.EM_NET_RECORD_TYPE.TRAFFICREDLIST;
                                            stuIn.emRecordType = emRecordType;
                                            // 内存大小根据不同的操作类型来确定, 比如新增的话 sizeof (NET_INSERT_RECORD_INFO)，删除的话 sizeof (NET_REMOVE_RECORD_INFO)
                                            IntPtr ptrStuInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(OEM.NET_REMOVE_RECORD_INFO)));
                                            Marshal.StructureToPtr(stuRecord, ptrStuInfo, true);
                                            stuIn.pstOpreateInfo = ptrStuInfo;

                                            OEM.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD stuOut = new OEM.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                            // 结构体大小(单位:字节)
                                            stuOut.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD));

                                            bool bRet = OEM.NETClient.OperateTrafficList(Form_Main.DHHandles[camera.index], stuIn, ref stuOut, InterTime);

                                            Marshal.FreeHGlobal(ptrStuInfo);

                                            // A false result saves a failed delete with the SDK's
                                            // last error in the message.
                                            if (!bRet) {
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败:" + OEM.NETClient.GetLastError(), camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除失败:" + OEM.NETClient.GetLastError());
                                            } else {
                                                success = true;
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除成功");
                                            }
                                        } else {
                                            Park_cameraSDK.DaHua.NET_REMOVE_RECORD_INFO stuRecord = new Park_cameraSDK.DaHua.NET_REMOVE_RECORD_INFO();
                                            // 结构体大小(单位:字节)
                                            stuRecord.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_REMOVE_RECORD_INFO));
                                            // Record number from the non-OEM lookup; 0 when
                                            // nothing was found.
                                            stuRecord.nRecordNo = GetDaHuaRecordNoByPlate(dt.Rows[i]["plateNumber"].ToString(), Form_Main.DHHandles[camera.index], camera.zsc3);
                                            Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD stuIn = new Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                            // 结构体大小(单位:字节)
                                            stuIn.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD));
                                            // 删除
                                            stuIn.emOperateType = Park_cameraSDK.DaHua.EM_RECORD_OPERATE_TYPE.OPERATE_REMOVE;
                                            // 普通记录集
                                            Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE emRecordType = Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE.TRAFFICREDLIST;
                                            stuIn.emRecordType = emRecordType;
                                            // 内存大小根据不同的操作类型来确定, 比如新增的话 sizeof (NET_INSERT_RECORD_INFO)，删除的话 sizeof (NET_REMOVE_RECORD_INFO)
                                            IntPtr ptrStuInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_REMOVE_RECORD_INFO)));
                                            Marshal.StructureToPtr(stuRecord, ptrStuInfo, true);
                                            stuIn.pstOpreateInfo = ptrStuInfo;

                                            Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD stuOut = new Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                            // 结构体大小(单位:字节)
                                            stuOut.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD));

                                            bool bRet = Park_cameraSDK.DaHua.NETClient.OperateTrafficList(Form_Main.DHHandles[camera.index], stuIn, ref stuOut, InterTime);

                                            Marshal.FreeHGlobal(ptrStuInfo);

                                            if (!bRet) {
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError(), camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError());
                                            } else {
                                                success = true;
                                                this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", camera.cCameraIP, camera.cName);
                                                Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除成功");
                                            }
                                        }
                                    } else if (camera.cCameraType == 8)//海康
                                     {
                                        // Type 8 removal calls the delete helper and counts the
                                        // row as successful without checking its result.
                                        string plateNumber = dt.Rows[i]["plateNumber"].ToString();
                                        HKLedUtil.SendDelWhiteCar(Form_Main.HKHandles[camera.index], plateNumber);
                                        success = true;
                                        this.SaveDownLog(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["beginTime"].ToString(), dt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", camera.cCameraIP, camera.cName);
                                        Park_charge.logs.WLog.Save(camera.cCameraIP + " |" + dt.Rows[i]["plateNumber"].ToString() + "在 " + camera.cCameraIP + "  中删除成功");
                                    }
                                }

                                // Pause after every row that reached a device branch, except for
                                // type 12, whose rows only append text. Rows rejected by the
                                // length checks skip the pause.
                                if (camera.cCameraType != 12) {
                                    Park_common.unit.DateUtil.Delay(400);
                                }
                            }
                        }
                        // For cameras other than type 12, each row reports one progress step and
                        // one log line. The value passed to ReportProgress is ignored by
                        // bw_ProgressChanged, which steps by one each time.
                        if (camera.cCameraType != 12) {
                            if (success) {
                                description = "下发成功";
                                successCount++;
                            } else {
                                description = "下发失败";
                                failCount++;
                            }
                            worker.ReportProgress(i);
                            // Rows are numbered for the operator as index plus one, so the first
                            // row appears as '1:'.
                            this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " |" + (i + 1) + ": 车牌：" + dt.Rows[i]["plateNumber"].ToString() + "  " + description });
                        } else {
                            description = "下发中";
                            successCount++;
                            if (i == dt.Rows.Count - 1) {
                                worker.ReportProgress(i);
                            }
                        }
                    }
                    // Type 12 sends the collected list in one HVAPI_InportNameList call. The
                    // counts in the message are the row tallies from above, not per-plate device
                    // results. An empty list sends nothing and logs nothing.
                    if (camera.cCameraType == 12) {
                        if (!string.IsNullOrEmpty(builderRef.ToString())) {
                            // The list is encoded with the system default encoding and passed
                            // together with its byte length.
                            byte[] btTemp = Encoding.Default.GetBytes(builderRef.ToString());

                            // XLTHandles is indexed by k, which equals camera.index after the
                            // resync at the top of the loop.
                            Park_cameraSDK.GalvoZa.HRESULT result = Park_cameraSDK.GalvoZa.HvDeviceSDK.HVAPI_InportNameList(Form_Main.XLTHandles[k], btTemp, btTemp.Length, null, 0);
                            // Cast to uint so that any non-zero HRESULT, negative error codes
                            // included, counts as a failure.
                            if ((uint)result != 0) {
                                Park_charge.logs.WLog.Save("车牌相机 " + camera.cCameraIP + " |下发失败,总共下发成功：" + successCount + "条,失败：" + failCount + "条");
                                this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " |下发失败,总共下发成功：" + successCount + "条,失败：" + failCount + "条" });
                            } else {
                                Park_charge.logs.WLog.Save("车牌相机 " + camera.cCameraIP + " |下发成功,总共下发成功：" + successCount + "条,失败：" + failCount + "条");
                                this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " |下发成功,总共下发成功：" + successCount + "条,失败：" + failCount + "条" });
                            }
                        }
                    } else {
                        // Per-camera summary for every type except 12.
                        this.BeginInvoke(this.msgDelegate, new object[] { camera.cCameraIP + " 下发完成，总共下发成功：" + successCount + "条,失败：" + failCount + "条" });
                    }
                }
            }
            // Setting Cancel here makes RunWorkerCompleted report Cancelled on every run that ends
            // without an exception, so the completion branch there is the normal one.
            e.Cancel = true;
        }

        /// <summary>
        /// Each ReportProgress call advances the bar by Step (1) whatever value was reported; the
        /// Maximum set through setProgressCount decides how many steps fill it.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            progressBar.PerformStep();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. The Cancelled branch, always taken after
        /// DoWork finishes normally, posts a completion line, and an exception from DoWork is shown
        /// in a message box.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Cancelled) {
                this.BeginInvoke(this.msgDelegate, new object[] { "下发完成" });
            } else if (e.Error != null) {
                // e.Error holds whatever DoWork threw, for example from uint.Parse or
                // Convert.ToDateTime in the import helpers or from a CopyTo into a fixed-size
                // field.
                MessageBox.Show(e.Error.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            } else {
                this.BeginInvoke(this.msgDelegate, new object[] { "下发失败" });
            }
            // Second half of a cancel: if the user asked to stop while the worker ran, the cancel
            // handler runs again now that the worker is idle, which unhooks the delegates and
            // closes the form.
            if (!runFlag) {
                btn_cancel_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// While the worker is busy, this only signals it: runFlag stops the loops at their next
        /// check, and CancelAsync sets CancellationPending, which DoWork does not read. The form
        /// stays open until bw_RunWorkerCompleted calls back here. When the worker is idle, the
        /// handler unhooks the delegates, disposes the worker and closes with DialogResult.Cancel.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e) {
            if (bw.IsBusy) {
                runFlag = false;
                bw.CancelAsync();
                return;
            }
            try {
                runFlag = false;
                // Removing delegates built from the same target and method detaches the handlers
                // added in Load. Exceptions during this cleanup are ignored, so the form still
                // closes.
                this.msgDelegate -= new ProgressMsg(this.setLogMsg);
                this.outdelegate -= new ProgressChanger(this.setProgressCount);
                this.onProgressChangerTo0 -= new ProgressChangerTo0(this.setProgressChangerTo0);
                bw.CancelAsync();
                bw.Dispose();
            } catch (Exception) {
            }
            // The caller of ShowDialog sees Cancel whether the dialog closed after a finished run
            // or after a stopped one.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Starts a run with the log cleared. It covers all cameras, or the IPs chosen earlier in
        /// this dialog, because downInfo.ips keeps its value. The button is disabled, and IsBusy
        /// blocks a second start while a run is active.
        /// </summary>
        private void btn_import_Click(object sender, EventArgs e) {
            txt_remark.Text = "";
            msgBuilder.Clear();
            btn_import.Enabled = false;
            if (!bw.IsBusy) {
                // downInfo is passed as the argument, but bw_DoWork reads the field rather than
                // e.Argument.
                bw.RunWorkerAsync(downInfo);
            }
        }

        /// <summary>
        /// 数据库保存记录
        /// </summary>
        /// <param name="plateNumber">车牌号</param>
        /// <param name="beginTime">始日期</param>
        /// <param name="endTime">止日期</param>
        /// <param name="opType">操作类型 1删除 2增加 3修改</param>
        /// <param name="opName">操作员</param>
        /// <param name="opState">操作类型1成功 0失败</param>
        /// <param name="opStateMsg">具体操作类型信息</param>
        /// <param name="downControlIP"></param>
        /// <param name="downControlName"></param>
        private void SaveDownLog(string plateNumber, string beginTime, string endTime, int opType, string opName, int opState, string opStateMsg, string downControlIP, string downControlName) {
            // Writes one audit row per device attempt. GetDate() takes the time on the database
            // side, every text value goes through SqlText, and opType and opState are inserted as
            // bare numbers.
            string sql = "insert into Sys_Park_DownWhite(plateNumber,beginTime,endTime,opType,opTime,opName,opState,opStateMsg,downControlIP,downControlName) ";
            sql += " values('" + SqlText(plateNumber) + "','" + SqlText(beginTime) + "','" + SqlText(endTime) + "'," + opType + ",GetDate(),'" + SqlText(opName) + "'," + opState + ",";
            sql += "'" + SqlText(opStateMsg) + "','" + SqlText(downControlIP) + "','" + SqlText(downControlName) + "')";
            DBHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal; for example,
        /// O'K becomes O''K. A null passes through as null, and concatenating null produces an
        /// empty literal ''.
        /// </summary>
        private static string SqlText(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 大华修改 /新增白名单车时查找此车牌是否存在 如存在返回存在的车牌记录号
        /// </summary>
        /// <param name="plateNumber">车牌息</param>
        /// <param name="m_LoginID">登陆句柄</param>
        /// <returns>存在的车牌记录号</returns>
        private static int GetDaHuaRecordNoByPlate(string plateNumber, IntPtr m_LoginID, int zsc3) {
            // Stays 0 unless a record is read; callers take 0 to mean no stored record, which
            // leads to an insert on the add path.
            int iRecorded = 0;
            // Timeout handed to FindRecord and FindNextRecord, the same size as InterTime in
            // bw_DoWork.
            int waittime = 5000;//等待时间

            if (zsc3 == 2) {
                OEM.NET_FIND_RECORD_TRAFFICREDLIST_CONDITION stuInfo = new OEM.NET_FIND_RECORD_TRAFFICREDLIST_CONDITION();
                stuInfo.dwSize = (uint)Marshal.SizeOf(typeof(OEM.NET_FIND_RECORD_TRAFFICREDLIST_CONDITION));
                stuInfo.szPlateNumber = plateNumber;
                object objInfo;
                objInfo = stuInfo;

                // 查询类型
                Park_cameraSDK.DaHua.OEM.EM_NET_RECORD_TYPE emNetRecordType1 = Park_cameraSDK.DaHua.OEM.EM_NET_RECORD_TYPE.TRAFFICREDLIST;
                // Filled by FindRecord with the search handle; it stays IntPtr.Zero if the search
                // cannot start and is still passed to FindRecordClose.
                IntPtr ptrFind = IntPtr.Zero;

                // Opens a search limited by the plate condition; the handle is closed below on
                // every path, including when nothing was found.
                bool found = Park_cameraSDK.DaHua.OEM.NETClient.FindRecord(m_LoginID, emNetRecordType1, objInfo, objInfo.GetType(), ref ptrFind, waittime);
                if (found) {
                    // At most one record is fetched: a single prepared struct, with all 16
                    // authority slots sized, is handed to FindNextRecord to fill.
                    int nFindCount = 1;
                    List<object> lstFindInfo = new List<object>();
                    for (int i = 0; i < nFindCount; i++) {
                        Park_cameraSDK.DaHua.OEM.NET_TRAFFIC_LIST_RECORD vehicleInfo = new Park_cameraSDK.DaHua.OEM.NET_TRAFFIC_LIST_RECORD();
                        vehicleInfo.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_TRAFFIC_LIST_RECORD));
                        vehicleInfo.stAuthrityTypes = new Park_cameraSDK.DaHua.OEM.NET_AUTHORITY_TYPE[16];
                        for (int j = 0; j < 16; j++) {
                            vehicleInfo.stAuthrityTypes[j].dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_AUTHORITY_TYPE));
                        }
                        lstFindInfo.Add(vehicleInfo);
                    }

                    int nRetCount = 0;
                    // nRetCount is not consulted; the first element of lstFindInfo is read as it
                    // stands after the call.
                    Park_cameraSDK.DaHua.OEM.NETClient.FindNextRecord(ptrFind, nFindCount, ref nRetCount, ref lstFindInfo, typeof(Park_cameraSDK.DaHua.OEM.NET_TRAFFIC_LIST_RECORD), waittime);

                    // Takes the first element and stops; with nFindCount set to 1 there is only
                    // one.
                    foreach (object deviceinfo in lstFindInfo) {
                        iRecorded = ((Park_cameraSDK.DaHua.OEM.NET_TRAFFIC_LIST_RECORD)deviceinfo).nRecordNo;
                        break;
                    }
                }

                Park_cameraSDK.DaHua.OEM.NETClient.FindRecordClose(ptrFind);
                return iRecorded;
            } else {
                // Non-OEM search with the same steps and the same 0 result when nothing is found.
                Park_cameraSDK.DaHua.NET_FIND_RECORD_TRAFFICREDLIST_CONDITION stuInfo = new Park_cameraSDK.DaHua.NET_FIND_RECORD_TRAFFICREDLIST_CONDITION();
                stuInfo.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_FIND_RECORD_TRAFFICREDLIST_CONDITION));
                stuInfo.szPlateNumber = plateNumber;
                object objInfo;
                objInfo = stuInfo;

                // 查询类型
                Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE emNetRecordType1 = Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE.TRAFFICREDLIST;
                IntPtr ptrFind = IntPtr.Zero;

                bool found = Park_cameraSDK.DaHua.NETClient.FindRecord(m_LoginID, emNetRecordType1, objInfo, objInfo.GetType(), ref ptrFind, waittime);
                if (found) {
                    int nFindCount = 1;
                    List<object> lstFindInfo = new List<object>();
                    for (int i = 0; i < nFindCount; i++) {
                        Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD vehicleInfo = new Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD();
                        vehicleInfo.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD));
                        vehicleInfo.stAuthrityTypes = new Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE[16];
                        for (int j = 0; j < 16; j++) {
                            vehicleInfo.stAuthrityTypes[j].dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE));
                        }
                        lstFindInfo.Add(vehicleInfo);
                    }

                    int nRetCount = 0;
                    Park_cameraSDK.DaHua.NETClient.FindNextRecord(ptrFind, nFindCount, ref nRetCount, ref lstFindInfo, typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD), waittime);

                    foreach (object deviceinfo in lstFindInfo) {
                        iRecorded = ((Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD)deviceinfo).nRecordNo;
                        break;
                    }
                }

                // The search handle is closed before returning, as in the OEM branch.
                Park_cameraSDK.DaHua.NETClient.FindRecordClose(ptrFind);
                return iRecorded;
            }
        }

        /// <summary>
        /// Resets the shared log and wires the three UI delegates the worker uses. This must happen
        /// before any run starts, and btn_cancel_Click removes the same handlers.
        /// </summary>
        private void Form_OffineDown_Load(object sender, EventArgs e) {
            txt_remark.Text = "";
            msgBuilder.Clear();
            this.msgDelegate += new ProgressMsg(this.setLogMsg);
            this.outdelegate += new ProgressChanger(this.setProgressCount);
            this.onProgressChangerTo0 += new ProgressChangerTo0(this.setProgressChangerTo0);
        }

        /// <summary>
        /// Builds the type 1 bulk file. It queries this camera's plates through an INNER JOIN on
        /// its cid plus the main query's plate or time filter, then writes up to 20000 of them by
        /// calling Net_BlackWhiteListSetup once per row with the same path. The SDK writes the
        /// file, so its existence afterwards is the success test.
        /// </summary>
        private string GetCSVByA(string cid, int zsc3) {
            DataTable dt = null;
            try {
                StringBuilder sqlBuilder = new StringBuilder();
                if (DBHelper.SQLType == 1) {
                    sqlBuilder.Append("select DISTINCT plateNumber as '车牌号',beginTime,endTime from V_Park_PlateList_Query pl");
                    sqlBuilder.Append(" INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sqlBuilder.Append(" WHERE 1=1 and c.cid= " + cid);
                } else {
                    sqlBuilder.Append("select DISTINCT plateNumber as '车牌号',beginTime,endTime from V_Park_PlateList pl ");
                    sqlBuilder.Append(" INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sqlBuilder.Append(" WHERE 1=1 and c.cid= " + cid);
                }
                // Same plate-list or createTime filter as the per-row query, so the file and dt
                // normally cover the same plates for this camera in normal mode.
                if (downInfo.type == 0) {
                    if (!string.IsNullOrEmpty(downInfo.plateNumbers)) {
                        sqlBuilder.Append(" and pl.plateNumber in (" + downInfo.plateNumbers + ")");
                    }
                } else {
                    sqlBuilder.Append(" and (pl.createTime between '" + downInfo.beginTime + "' and '" + downInfo.endTime + "')");
                }
                // Any exception, from building or running the query, is swallowed and leaves dt
                // null, so the method returns an empty string.
                dt = DBHelper.ExecuteDataTable(sqlBuilder.ToString());
            } catch (Exception) {
            }
            if (dt != null && dt.Rows.Count > 0) {
                // Files go into a per-day folder under the start directory and are named with a
                // millisecond timestamp, so runs do not overwrite each other; nothing in this form
                // deletes them.
                string dicPath = Application.StartupPath + "\\U盘白名单\\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(dicPath)) {
                    Directory.CreateDirectory(dicPath);
                }
                string filePath = dicPath + "\\lpr_qy_import" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";
                int doCount = dt.Rows.Count;
                // Rows past 20000 are left out of the file; for example, 25000 rows give a file
                // with the first 20000.
                if (dt.Rows.Count > 20000) {
                    doCount = 20000;
                }
                for (int i = 0; i < doCount; i++) {
                    // zsc3 3 selects QYNetSDK2, as in bw_DoWork. Each Setup call adds one entry
                    // (uiCount 1) to the file at filePath.
                    if (zsc3 == 3) {
                        GallaRo.QYNetSDK2.T_LprResult stLprResult = new GallaRo.QYNetSDK2.T_LprResult();

                        // Plates are not length-checked on this path; a plate whose Default
                        // encoding exceeds 16 bytes makes CopyTo throw, and the exception
                        // propagates out of bw_DoWork.
                        Byte[] btTemp = System.Text.Encoding.Default.GetBytes(dt.Rows[i]["车牌号"].ToString());
                        stLprResult.LprResult = new Byte[16];
                        btTemp.CopyTo(stLprResult.LprResult, 0);

                        DateTime beginTime1, validTime1;
                        // Unlike the per-row type 1 path, this one uses the full datetimes and
                        // applies no cap; a value that cannot be parsed becomes DateTime.MinValue.
                        DateTime.TryParse(dt.Rows[i]["beginTime"].ToString(), out beginTime1);
                        DateTime.TryParse(dt.Rows[i]["endTime"].ToString(), out validTime1);

                        Byte[] btTemp1 = System.Text.Encoding.Default.GetBytes(beginTime1.ToString("yyyyMMddHHmmss"));
                        stLprResult.StartTime = new Byte[16];
                        btTemp1.CopyTo(stLprResult.StartTime, 0);

                        Byte[] btTemp2 = System.Text.Encoding.Default.GetBytes(validTime1.ToString("yyyyMMddHHmmss"));
                        stLprResult.EndTime = new Byte[16];
                        btTemp2.CopyTo(stLprResult.EndTime, 0);

                        Park_cameraSDK.GallaRo.QYNetSDK2.T_BlackWhiteListCount BlackWhiteListCount = new Park_cameraSDK.GallaRo.QYNetSDK2.T_BlackWhiteListCount();

                        BlackWhiteListCount.uiCount = 1;

                        byte[] btTemp3 = System.Text.Encoding.Default.GetBytes(filePath);
                        BlackWhiteListCount.aucLplPath = new Byte[256];
                        btTemp3.CopyTo(BlackWhiteListCount.aucLplPath, 0);

                        // The return value is ignored; the existence check after the loop is the
                        // only test of the outcome.
                        Park_cameraSDK.GallaRo.QYNetSDK2.Net_BlackWhiteListSetup(ref stLprResult, ref BlackWhiteListCount);
                    } else {
                        GallaRo.QYNetSDK.T_LprResult stLprResult = new GallaRo.QYNetSDK.T_LprResult();

                        Byte[] btTemp = System.Text.Encoding.Default.GetBytes(dt.Rows[i]["车牌号"].ToString());
                        stLprResult.LprResult = new Byte[16];
                        btTemp.CopyTo(stLprResult.LprResult, 0);

                        DateTime beginTime1, validTime1;
                        DateTime.TryParse(dt.Rows[i]["beginTime"].ToString(), out beginTime1);
                        DateTime.TryParse(dt.Rows[i]["endTime"].ToString(), out validTime1);

                        Byte[] btTemp1 = System.Text.Encoding.Default.GetBytes(beginTime1.ToString("yyyyMMddHHmmss"));
                        stLprResult.StartTime = new Byte[16];
                        btTemp1.CopyTo(stLprResult.StartTime, 0);

                        Byte[] btTemp2 = System.Text.Encoding.Default.GetBytes(validTime1.ToString("yyyyMMddHHmmss"));
                        stLprResult.EndTime = new Byte[16];
                        btTemp2.CopyTo(stLprResult.EndTime, 0);

                        Park_cameraSDK.GallaRo.QYNetSDK.T_BlackWhiteListCount BlackWhiteListCount = new Park_cameraSDK.GallaRo.QYNetSDK.T_BlackWhiteListCount();

                        BlackWhiteListCount.uiCount = 1;

                        byte[] btTemp3 = System.Text.Encoding.Default.GetBytes(filePath);
                        BlackWhiteListCount.aucLplPath = new Byte[256];
                        btTemp3.CopyTo(BlackWhiteListCount.aucLplPath, 0);

                        Park_cameraSDK.GallaRo.QYNetSDK.Net_BlackWhiteListSetup(ref stLprResult, ref BlackWhiteListCount);
                    }
                }

                if (File.Exists(filePath)) {
                    return filePath;
                }
            }
            return "";
        }

        /// <summary>
        /// Type 2 bulk file: one row per plate, with date and time columns split (CONVERT style 8
        /// gives hh:mi:ss), a constant 'W' type column and a constant '+' remark column, written as
        /// UTF-8. The column aliases become the header line.
        /// </summary>
        private string GetCSVByB(string cid) {
            DataTable dt = null;
            try {

                StringBuilder sqlBuilder = new StringBuilder();
                if (DBHelper.SQLType == 1) {
                    sqlBuilder.Append("select DISTINCT plateNumber as '车牌号码',CONVERT(varchar(100),beginTime, 23) as '开始日期',CONVERT(varchar(100),endTime, 23) as '结束日期',");
                    sqlBuilder.Append("CONVERT(varchar(100), beginTime, 8) as '开始时间', CONVERT(varchar(100), endTime, 8) as '结束时间', 'W' as '类型', '+' as '车牌备注' from V_Park_PlateList_Query pl");
                    sqlBuilder.Append(" INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sqlBuilder.Append(" WHERE 1=1 and c.cid= " + cid);
                } else {
                    sqlBuilder.Append("select DISTINCT plateNumber as '车牌号码',date(beginTime) as '开始日期',date(endTime) as '结束日期',");
                    sqlBuilder.Append("time(beginTime) as '开始时间', time(endTime) as '结束时间', 'W' as '类型', '+' as '车牌备注' ");
                    sqlBuilder.Append("from V_Park_PlateList pl  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sqlBuilder.Append(" WHERE 1=1 and c.cid= " + cid);
                }

                if (downInfo.type == 0) {
                    if (!string.IsNullOrEmpty(downInfo.plateNumbers)) {
                        sqlBuilder.Append(" and pl.plateNumber in (" + downInfo.plateNumbers + ")");
                    }
                } else {
                    sqlBuilder.Append(" and (pl.createTime between '" + downInfo.beginTime + "' and '" + downInfo.endTime + "')");
                }
                // Runs the query on the caller's worker thread; an exception leaves dt null and
                // the method returns an empty string.
                dt = DBHelper.ExecuteDataTable(sqlBuilder.ToString());
            } catch (Exception) {
            }
            if (dt != null && dt.Rows.Count > 0) {
                string dicPath = Application.StartupPath + "\\U盘白名单\\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(dicPath)) {
                    Directory.CreateDirectory(dicPath);
                }
                string filePath = dicPath + "\\whitelist_ex" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";
                // datatableToCSV returns false after any exception while writing, and the
                // existence check then confirms the file is on disk.
                if (datatableToCSV(dt, filePath, Encoding.UTF8)) {
                    if (File.Exists(filePath)) {
                        return filePath;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Type 3 bulk file with ten columns, in the exact order dtToWL reads by position: plateId,
        /// plate, constant '是', begin and end datetimes in style 120 (yyyy-mm-dd hh:mi:ss),
        /// constant '否', empty text, constant '否', the plate again, and empty text. It is written
        /// as UTF-8.
        /// </summary>
        private string GetCSVByC(string cid) {
            DataTable dt = null;
            try {

                StringBuilder sqlBuilder = new StringBuilder();
                if (DBHelper.SQLType == 1) {
                    // plateId ends up in uint.Parse in dtToWL, so a non-numeric id stops the whole
                    // worker with an exception.
                    sqlBuilder.Append("SELECT DISTINCT plateId AS '唯一ID',plateNumber AS '车牌号码','是' AS '是否启用',");
                    sqlBuilder.Append(" CONVERT(VARCHAR(100), beginTime, 120) AS '建档时间', CONVERT(VARCHAR(100), endTime, 120) AS '过期时间',");
                    sqlBuilder.Append(" '否' AS '启用时间段', '' AS '时间段', '否' AS '报警', plateNumber AS '唯一客户代码', '' AS '客户编码' FROM V_Park_PlateList_Query pl INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sqlBuilder.Append(" WHERE 1=1 and c.cid= " + cid);
                } else {
                    sqlBuilder.Append("SELECT DISTINCT plateId AS '唯一ID',plateNumber AS '车牌号码','是' AS '是否启用',");
                    sqlBuilder.Append("  datetime(beginTime) AS '建档时间', datetime(endTime) AS '过期时间',");
                    sqlBuilder.Append(" '否' AS '启用时间段', '' AS '时间段', '否' AS '报警', plateNumber AS '唯一客户代码', '' AS '客户编码' FROM V_Park_PlateList pl INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sqlBuilder.Append(" WHERE 1=1 and c.cid= " + cid);
                }

                if (downInfo.type == 0) {
                    if (!string.IsNullOrEmpty(downInfo.plateNumbers)) {
                        sqlBuilder.Append(" and pl.plateNumber in (" + downInfo.plateNumbers + ")");
                    }
                } else {
                    sqlBuilder.Append(" and (pl.createTime between '" + downInfo.beginTime + "' and '" + downInfo.endTime + "')");
                }
                dt = DBHelper.ExecuteDataTable(sqlBuilder.ToString());
            } catch (Exception) {
            }
            if (dt != null && dt.Rows.Count > 0) {
                string dicPath = Application.StartupPath + "\\U盘白名单\\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(dicPath)) {
                    Directory.CreateDirectory(dicPath);
                }
                string filePath = dicPath + "\\whitelist_import" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";
                if (datatableToCSV(dt, filePath, Encoding.UTF8)) {
                    if (File.Exists(filePath)) {
                        return filePath;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Type 4 bulk file: a constant permission column, begin and cancel datetimes, and the
        /// plate twice, written as GB2312 rather than UTF-8.
        /// </summary>
        private string GetCSVByD(string cid) {
            DataTable dt = null;
            try {

                StringBuilder sqlBuilder = new StringBuilder();
                if (DBHelper.SQLType == 1) {
                    sqlBuilder.Append("SELECT DISTINCT '开闸权限' AS '权限',CONVERT(VARCHAR(100), beginTime, 120) AS '开始时间', CONVERT(VARCHAR(100), endTime, 120) AS '撤销时间',");
                    sqlBuilder.Append(" plateNumber AS '车主姓名',plateNumber AS '车牌号' FROM V_Park_PlateList_Query pl ");
                    sqlBuilder.Append("  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sqlBuilder.Append(" WHERE 1=1 and c.cid= " + cid);
                } else {
                    sqlBuilder.Append("SELECT DISTINCT '开闸权限' AS '权限',datetime(beginTime) AS '开始时间', datetime(endTime) AS '撤销时间',");
                    sqlBuilder.Append(" plateNumber AS '车主姓名',plateNumber AS '车牌号' FROM V_Park_PlateList pl ");
                    sqlBuilder.Append("  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sqlBuilder.Append(" WHERE 1=1 and c.cid= " + cid);
                }

                if (downInfo.type == 0) {
                    if (!string.IsNullOrEmpty(downInfo.plateNumbers)) {
                        sqlBuilder.Append(" and pl.plateNumber in (" + downInfo.plateNumbers + ")");
                    }
                } else {
                    sqlBuilder.Append(" and (pl.createTime between '" + downInfo.beginTime + "' and '" + downInfo.endTime + "')");
                }
                dt = DBHelper.ExecuteDataTable(sqlBuilder.ToString());
            } catch (Exception) {
            }
            if (dt != null && dt.Rows.Count > 0) {
                string dicPath = Application.StartupPath + "\\U盘白名单\\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(dicPath)) {
                    Directory.CreateDirectory(dicPath);
                }
                string filePath = dicPath + "\\list" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";
                // GB2312 is requested by name; the other bulk files use UTF-8.
                if (datatableToCSV(dt, filePath, Encoding.GetEncoding("GB2312"))) {
                    if (File.Exists(filePath)) {
                        return filePath;
                    }
                }
            }
            return "";
        }

        private string GetCSVByE(string cid) {
            DataTable dt = null;
            try {
                StringBuilder sqlBuilder = new StringBuilder();
                if (DBHelper.SQLType == 1) {
                    sqlBuilder.Append("SELECT DISTINCT plateNumber AS '车牌号码','授权' as '名单属性','标准民用车与军车' as '车牌类型','蓝色' as '车牌颜色','' as '卡号',CONVERT(varchar(100), beginTime, 23) + 'T' + CONVERT(varchar, beginTime, 108) as '有效开始时间',CONVERT(varchar(100), endTime, 23) + 'T' + CONVERT(varchar, endTime, 108) as '有效结束时间' FROM V_Park_PlateList_Query pl ");
                    sqlBuilder.Append("  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sqlBuilder.Append(" WHERE 1=1 and c.cid= " + cid);
                }

                if (downInfo.type == 0) {
                    sqlBuilder.Append(" and pl.plateNumber in (" + downInfo.plateNumbers + ")");
                } else {
                    sqlBuilder.Append(" and (pl.createTime between '" + downInfo.beginTime + "' and '" + downInfo.endTime + "')");
                }
                dt = DBHelper.ExecuteDataTable(sqlBuilder.ToString());
            } catch (Exception) {
            }
            if (dt != null && dt.Rows.Count > 0) {
                string dicPath = Application.StartupPath + "\\U盘白名单\\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(dicPath)) {
                    Directory.CreateDirectory(dicPath);
                }
                string filePath = dicPath + "\\list" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";
                if (datatableToCSV(dt, filePath, Encoding.UTF8)) {
                    if (File.Exists(filePath)) {
                        return filePath;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// datatable 转csv数据
        /// </summary>
        /// <param name="dt">数据</param>
        /// <param name="pathFile">csv生成文件</param>
        public static bool datatableToCSV(DataTable dt, string pathFile, Encoding encoding) {
            string strLine = "";
            try {
                // Passing false for append means an existing file with this name is overwritten.
                StreamWriter objStreamWriter = new StreamWriter(pathFile, false, encoding);
                //标题行
                for (int i = 0; i < dt.Columns.Count; i++) {
                    if (i > 0)
                        strLine += ",";
                    strLine += dt.Columns[i].ColumnName;
                }
                strLine.Remove(strLine.Length - 1);
                objStreamWriter.WriteLine(strLine);
                strLine = "";
                //数据行
                for (int i = 0; i < dt.Rows.Count; i++) {
                    strLine = "";
                    int colCount = dt.Columns.Count;
                    //逐行判断，如果为空则赋值String.Empty,否则为原值
                    //这里是连接数据一行所有列的值
                    for (int j = 0; j < colCount; j++) {
                        // The comma goes before each value except the first, so every line has one
                        // field per column.
                        if (j > 0 && j < colCount)
                            strLine += ",";
                        if (dt.Rows[i][j] == null)
                            strLine += (string.Empty);
                        else {
                            // Values are trimmed, so leading or trailing spaces stored in the
                            // database are dropped from the file.
                            string rowstr = dt.Rows[i][j].ToString().Trim();
                            strLine += (rowstr);
                        }
                    }
                    //按行写入列表
                    objStreamWriter.WriteLine(strLine);
                }
                // Closing flushes the writer; success is reported only after this.
                objStreamWriter.Close();//关闭该文
                string succMeg = "数据被成功导出到：" + pathFile;
                Console.WriteLine(succMeg);
                return true;
            } catch (Exception) {
                string errMg = "导出错误：" + pathFile;
                Console.WriteLine(errMg);
            }
            return false;
        }

        /// <summary>
        /// Turns the table read from the GetCSVByC file into vehicle structs by column position (0
        /// id, 1 plate, 2 enabled, 3 start, 4 expiry, 5 time-segment flag, 7 alarm, 8 code, 9
        /// comment; 6 is ignored). It copies each struct into unmanaged memory, imports all rows in
        /// one call and frees the copies. Returns the SDK status, with 0 meaning success.
        /// </summary>
        private int dtToWL(System.Data.DataTable dt, ControlInfo camera) {
            // Buffers are reused across calls and reallocated only when too small, always with at
            // least maxC slots; for example, 300 rows keep 10000 slots, while 25000 rows allocate
            // 25000. Because slots are reused, a row with an empty start or expiry cell keeps
            // whatever that slot held from an earlier import.
            if (m_arrVehicle == null || m_arrVehicle.Length < dt.Rows.Count) {
                m_arrVehicle = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_VEHICLE[Math.Max(maxC, dt.Rows.Count)];
                m_arrWlistRow = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_ROW[Math.Max(maxC, dt.Rows.Count)];
                m_arrImportResult = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT[Math.Max(maxC, dt.Rows.Count)];
            }
            // 循环导入csv文件中的名单
            for (int i = 0; i < dt.Rows.Count; i++) {
                // 遍历数据表中的列
                for (int j = 0; j < dt.Columns.Count; j++) {
                    string val = dt.Rows[i][j].ToString();
                    switch (j) {
                        // An empty id leaves uVehicleID unchanged; a non-numeric one makes
                        // uint.Parse throw, which ends the worker with e.Error.
                        case 0:      // 第1列为名单库索引
                            if (val != "")
                                m_arrVehicle[i].uVehicleID = uint.Parse(val);
                            break;
                        case 1:      // 如果是第2列，将车牌号置为第2列
                            // The plate text goes into strPlateID unchanged.
                            m_arrVehicle[i].strPlateID = val;
                            break;
                        // '是' is the only value that enables the entry; any other text, an empty
                        // cell included, gives 0. GetCSVByC always writes '是' here.
                        case 2:      // 如果是第3列，将是否启用置为第3列的值，1：启用，0：不启用
                            m_arrVehicle[i].bEnable = (uint)((string.Equals(val, "是")) ? 1 : 0);
                            break;
                        case 3:      // 如果是第4列，将开始时间置为第4列的值
                            // An empty cell skips the field entirely, its enable flag included;
                            // Convert.ToDateTime throws on text it cannot parse.
                            if (val.Length > 0) {
                                DateTime dTime = System.Convert.ToDateTime(val);
                                m_arrVehicle[i].bEnableTMEnable = 1;
                                m_arrVehicle[i].struTMEnable.nYear = Int16.Parse(dTime.Year.ToString());
                                m_arrVehicle[i].struTMEnable.nMonth = Int16.Parse(dTime.Month.ToString());
                                m_arrVehicle[i].struTMEnable.nMDay = Int16.Parse(dTime.Day.ToString());
                                m_arrVehicle[i].struTMEnable.nHour = Int16.Parse(dTime.Hour.ToString());
                                m_arrVehicle[i].struTMEnable.nMin = Int16.Parse(dTime.Minute.ToString());
                                m_arrVehicle[i].struTMEnable.nSec = Int16.Parse(dTime.Second.ToString());
                            }
                            break;
                        case 4:      // 如果是第5列，将过期时间置为第5列的值
                            if (val.Length > 0) {
                                DateTime dTime1 = System.Convert.ToDateTime(val);
                                m_arrVehicle[i].bEnableTMOverdule = 1;
                                m_arrVehicle[i].struTMOverdule.nYear = Int16.Parse(dTime1.Year.ToString());
                                m_arrVehicle[i].struTMOverdule.nMonth = Int16.Parse(dTime1.Month.ToString());
                                m_arrVehicle[i].struTMOverdule.nMDay = Int16.Parse(dTime1.Day.ToString());
                                m_arrVehicle[i].struTMOverdule.nHour = Int16.Parse(dTime1.Hour.ToString());
                                m_arrVehicle[i].struTMOverdule.nMin = Int16.Parse(dTime1.Minute.ToString());
                                m_arrVehicle[i].struTMOverdule.nSec = Int16.Parse(dTime1.Second.ToString());
                            }
                            break;
                        case 5:      // 如果是第6列，将时间段置为第6列的值
                            // '是' switches time segments on; GetCSVByC writes '否' here, so imports
                            // from its files leave them off.
                            m_arrVehicle[i].bUsingTimeSeg = (uint)((string.Equals(val, "是")) ? 1 : 0);
                            break;
                        case 6:
                            break;
                        case 7:      // 如果是第8列，将报警置为第8列的值
                            // Same '是' test for the alarm flag; GetCSVByC writes '否' here as well.
                            m_arrVehicle[i].bAlarm = (uint)((string.Equals(val, "是")) ? 1 : 0);
                            break;
                        case 8:
                            m_arrVehicle[i].strCode = val;
                            break;
                        case 9:
                            m_arrVehicle[i].strComment = val;
                            break;
                    }
                }
            }
            // One unmanaged copy per row. The row array holds only pointers, and the SDK reads the
            // vehicle data through them during the import.
            uint m_nImportCount = (uint)dt.Rows.Count;
            for (int i = 0; i < m_nImportCount; i++) {
                m_arrWlistRow[i].pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK.VZ_LPR_WLIST_VEHICLE)));//分配内存
                // 将数据写入分配的空间
                Marshal.StructureToPtr(m_arrVehicle[i], m_arrWlistRow[i].pVehicle, true);
            }

            // 导入名单进入系统
            int ret = VzClientSDK.VzLPRClient_WhiteListImportRows(Form_Main.VcHandles[camera.index], m_nImportCount, ref m_arrWlistRow[0],
                                                                   ref m_arrImportResult[0]);
            // The copies are freed after the import returns, whatever its result.
            for (int i = 0; i < m_nImportCount; i++) {
                Marshal.FreeHGlobal(m_arrWlistRow[i].pVehicle);
            }
            // The import's overall status is returned; the per-row results in m_arrImportResult
            // are not examined.
            return ret;
        }

        /// <summary>
        /// Same column mapping and single-call import as dtToWL, through the _C3 wrapper types and
        /// their own reusable buffers. It is used for type 3 cameras with zsc3 1.
        /// </summary>
        private int dtToWL_C3(System.Data.DataTable dt, ControlInfo camera) {
            // Same growth rule as dtToWL: at least maxC slots, more only when the table is larger,
            // with stale slot values kept for empty time cells.
            if (m_arrVehicle2 == null || m_arrVehicle2.Length < dt.Rows.Count) {
                m_arrVehicle2 = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE[Math.Max(maxC, dt.Rows.Count)];
                m_arrWlistRow2 = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_ROW[Math.Max(maxC, dt.Rows.Count)];
                m_arrImportResult2 = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_IMPORT_RESULT[Math.Max(maxC, dt.Rows.Count)];
            }

            // Column mapping identical to dtToWL, position by position.
            for (int i = 0; i < dt.Rows.Count; i++)                     // 遍历名单文件中的行
            {
                for (int j = 0; j < dt.Columns.Count; j++) {
                    string val = dt.Rows[i][j].ToString();
                    switch (j) {
                        case 0:      // 第1列为名单库索引
                            if (val != "")
                                m_arrVehicle2[i].uVehicleID = uint.Parse(val);
                            break;
                        case 1:      // 如果是第2列，将车牌号置为第2列
                            m_arrVehicle2[i].strPlateID = val;
                            break;
                        case 2:      // 如果是第3列，将是否启用置为第3列的值，1：启用，0：不启用
                            m_arrVehicle2[i].bEnable = (uint)((string.Equals(val, "是")) ? 1 : 0);
                            break;
                        case 3:      // 如果是第4列，将开始时间置为第4列的值
                            if (val.Length > 0) {
                                DateTime dTime = System.Convert.ToDateTime(val);
                                m_arrVehicle2[i].bEnableTMEnable = 1;
                                m_arrVehicle2[i].struTMEnable.nYear = Int16.Parse(dTime.Year.ToString());
                                m_arrVehicle2[i].struTMEnable.nMonth = Int16.Parse(dTime.Month.ToString());
                                m_arrVehicle2[i].struTMEnable.nMDay = Int16.Parse(dTime.Day.ToString());
                                m_arrVehicle2[i].struTMEnable.nHour = Int16.Parse(dTime.Hour.ToString());
                                m_arrVehicle2[i].struTMEnable.nMin = Int16.Parse(dTime.Minute.ToString());
                                m_arrVehicle2[i].struTMEnable.nSec = Int16.Parse(dTime.Second.ToString());
                            }
                            break;
                        case 4:      // 如果是第5列，将过期时间置为第5列的值
                            if (val.Length > 0) {
                                DateTime dTime1 = System.Convert.ToDateTime(val);
                                m_arrVehicle2[i].bEnableTMOverdule = 1;
                                m_arrVehicle2[i].struTMOverdule.nYear = Int16.Parse(dTime1.Year.ToString());
                                m_arrVehicle2[i].struTMOverdule.nMonth = Int16.Parse(dTime1.Month.ToString());
                                m_arrVehicle2[i].struTMOverdule.nMDay = Int16.Parse(dTime1.Day.ToString());
                                m_arrVehicle2[i].struTMOverdule.nHour = Int16.Parse(dTime1.Hour.ToString());
                                m_arrVehicle2[i].struTMOverdule.nMin = Int16.Parse(dTime1.Minute.ToString());
                                m_arrVehicle2[i].struTMOverdule.nSec = Int16.Parse(dTime1.Second.ToString());
                            }
                            break;
                        case 5:      // 如果是第6列，将时间段置为第6列的值
                            m_arrVehicle2[i].bUsingTimeSeg = (uint)((string.Equals(val, "是")) ? 1 : 0);
                            break;
                        case 6:
                            break;
                        case 7:      // 如果是第8列，将报警置为第8列的值
                            m_arrVehicle2[i].bAlarm = (uint)((string.Equals(val, "是")) ? 1 : 0);
                            break;
                        case 8:
                            m_arrVehicle2[i].strCode = val;
                            break;
                        case 9:
                            m_arrVehicle2[i].strComment = val;
                            break;
                    }
                }
            }
            uint m_nImportCount = (uint)dt.Rows.Count;
            for (int i = 0; i < m_nImportCount; i++) {
                // Unmanaged copies sized for the _C3 vehicle struct, freed after the single import
                // call.
                m_arrWlistRow2[i].pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE)));//分配内存
                // 将数据写入分配的空间
                Marshal.StructureToPtr(m_arrVehicle2[i], m_arrWlistRow2[i].pVehicle, true);
            }

            // 导入名单进入系统
            int ret = VzClientSDK_C3.VzLPRClient_WhiteListImportRows(Form_Main.VcHandles[camera.index], m_nImportCount, ref m_arrWlistRow2[0],
                                                                       ref m_arrImportResult2[0]);
            for (int i = 0; i < m_nImportCount; i++) {
                Marshal.FreeHGlobal(m_arrWlistRow2[i].pVehicle);
            }
            return ret;
        }

        private int dtToWL_SJ(System.Data.DataTable dt, ControlInfo camera) {
            if (m_arrVehicle3 == null) {
                m_arrVehicle3 = new Park_cameraSDK.CaltaVik.VzClientSDK_SJ.VZ_LPR_WLIST_VEHICLE[maxC];
                m_arrWlistRow3 = new Park_cameraSDK.CaltaVik.VzClientSDK_SJ.VZ_LPR_WLIST_ROW[maxC];
                m_arrImportResult3 = new Park_cameraSDK.CaltaVik.VzClientSDK_SJ.VZ_LPR_WLIST_IMPORT_RESULT[maxC];
            }

            for (int i = 0; i < dt.Rows.Count; i++) {
                for (int j = 0; j < dt.Columns.Count; j++) {
                    string val = dt.Rows[i][j].ToString();
                    switch (j) {
                        case 0:      // 第1列为名单库索引
                            if (val != "")
                                m_arrVehicle3[i].uVehicleID = uint.Parse(val);
                            break;
                        case 1:      // 如果是第2列，将车牌号置为第2列
                            m_arrVehicle3[i].strPlateID = val;
                            break;
                        case 2:      // 如果是第3列，将是否启用置为第3列的值，1：启用，0：不启用
                            m_arrVehicle3[i].bEnable = (uint)((string.Equals(val, "是")) ? 1 : 0);
                            break;
                        case 3:      // 如果是第4列，将开始时间置为第4列的值
                            if (val.Length > 0) {
                                DateTime dTime = System.Convert.ToDateTime(val);
                                m_arrVehicle3[i].bEnableTMEnable = 1;
                                m_arrVehicle3[i].struTMEnable.nYear = Int16.Parse(dTime.Year.ToString());
                                m_arrVehicle3[i].struTMEnable.nMonth = Int16.Parse(dTime.Month.ToString());
                                m_arrVehicle3[i].struTMEnable.nMDay = Int16.Parse(dTime.Day.ToString());
                                m_arrVehicle3[i].struTMEnable.nHour = Int16.Parse(dTime.Hour.ToString());
                                m_arrVehicle3[i].struTMEnable.nMin = Int16.Parse(dTime.Minute.ToString());
                                m_arrVehicle3[i].struTMEnable.nSec = Int16.Parse(dTime.Second.ToString());
                            }
                            break;
                        case 4:      // 如果是第5列，将过期时间置为第5列的值
                            if (val.Length > 0) {
                                DateTime dTime1 = System.Convert.ToDateTime(val);
                                m_arrVehicle3[i].bEnableTMOverdule = 1;
                                m_arrVehicle3[i].struTMOverdule.nYear = Int16.Parse(dTime1.Year.ToString());
                                m_arrVehicle3[i].struTMOverdule.nMonth = Int16.Parse(dTime1.Month.ToString());
                                m_arrVehicle3[i].struTMOverdule.nMDay = Int16.Parse(dTime1.Day.ToString());
                                m_arrVehicle3[i].struTMOverdule.nHour = Int16.Parse(dTime1.Hour.ToString());
                                m_arrVehicle3[i].struTMOverdule.nMin = Int16.Parse(dTime1.Minute.ToString());
                                m_arrVehicle3[i].struTMOverdule.nSec = Int16.Parse(dTime1.Second.ToString());
                            }
                            break;
                        case 5:      // 如果是第6列，将时间段置为第6列的值
                            m_arrVehicle3[i].bUsingTimeSeg = (uint)((string.Equals(val, "是")) ? 1 : 0);
                            break;
                        case 6:
                            break;
                        case 7:      // 如果是第8列，将报警置为第8列的值
                            m_arrVehicle3[i].bAlarm = (uint)((string.Equals(val, "是")) ? 1 : 0);
                            break;
                        case 8:
                            m_arrVehicle3[i].strCode = val;
                            break;
                        case 9:
                            m_arrVehicle3[i].strComment = val;
                            break;
                    }
                }
            }
            int ret1 = -1;
            uint m_nImportCount = (uint)dt.Rows.Count;
            for (int i = 0; i < m_nImportCount; i++) {
                m_arrWlistRow3[i].pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.CaltaVik.VzClientSDK_SJ.VZ_LPR_WLIST_VEHICLE)));//分配内存
                // 将数据写入分配的空间
                Marshal.StructureToPtr(m_arrVehicle3[i], m_arrWlistRow3[i].pVehicle, true);
                // 导入名单进入系统
                ret1 = VzClientSDK_SJ.VzLPRClient_WhiteListImportRows(Form_Main.VcHandles[camera.index], m_nImportCount, ref m_arrWlistRow3[i],
                                                                          ref m_arrImportResult3[i]);
            }
            for (int i = 0; i < m_nImportCount; i++) {
                Marshal.FreeHGlobal(m_arrWlistRow3[i].pVehicle);
            }
            return ret1;
        }

        public delegate int MethodCaller(DataRow item);

        /// <summary>
        /// 读取csv文件为数据表
        /// </summary>
        /// <param name="strFilePath">文件绝对路径</param>
        /// <returns></returns>
        private DataTable OpenCSV(string strFilePath) {
            string strline = "";
            string[] aryline = null;
            int tableColCount = 0;
            bool IsFirst = true;
            DataTable tbl = new DataTable();

            // Opened read-only; the reader and the stream are closed once the last line has been
            // read.
            FileStream fs = new FileStream(strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            StreamReader sr = new StreamReader(fs, Encoding.Default);
            try {
                //read line by line
                while ((strline = sr.ReadLine()) != null) {
                    //SplitCSVLine
                    aryline = strline.Split(new char[] { ',' });

                    // An empty file returns a table with no columns and no rows. A later line with
                    // fewer fields than the header throws IndexOutOfRangeException, which the
                    // catch logs to the console, leaving only the rows read so far; extra fields
                    // are dropped.
                    if (IsFirst == true) {
                        IsFirst = false;
                        tableColCount = aryline.Length;
                        //create header
                        for (int i = 0; i < tableColCount; i++) {
                            // Header texts, such as the aliases from GetCSVByC, become column
                            // names; dtToWL ignores names and reads by position.
                            DataColumn c = new DataColumn(aryline[i]);
                            tbl.Columns.Add(c);
                        }
                    } else {
                        DataRow dr = tbl.NewRow();
                        for (int j = 0; j < tableColCount; j++) {
                            dr[j] = aryline[j];
                        }
                        tbl.Rows.Add(dr);
                    }
                }
                sr.Close();
                fs.Close();
            } catch (Exception ex) {
                Console.WriteLine("生成csv异常：" + ex.Message);
            }
            // The table is returned even after an error, holding only the rows read before it.
            return tbl;
        }

        /// <summary>
        /// Lets the user pick cameras in Form_SelectCamera, stores the chosen IPs in downInfo.ips,
        /// which switches bw_DoWork into selection mode, and starts a run. An empty choice shows a
        /// warning and starts nothing, and the picker is disposed however it closed.
        /// </summary>
        private void skinButton1_Click(object sender, EventArgs e) {
            Form_SelectCamera form = new Form_SelectCamera();
            if (form.ShowDialog() == DialogResult.OK) {
                if (form.ips != null && form.ips.Count > 0) {
                    txt_remark.Text = "";
                    // Stored on the shared downInfo, so a later run from btn_import in this dialog
                    // stays limited to these IPs.
                    downInfo.ips = form.ips;
                    msgBuilder.Clear();
                    skinButton1.Enabled = false;
                    if (!bw.IsBusy) {
                        bw.RunWorkerAsync(downInfo);
                    }
                } else {
                    MessageBox.Show("请选择相机!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            form.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_OffineDown));
            this.btn_import = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.txt_remark = new System.Windows.Forms.TextBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // btn_import
            //
            this.btn_import.BackColor = System.Drawing.Color.Transparent;
            this.btn_import.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_import.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.btn_import.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.btn_import.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_import.Create = true;
            this.btn_import.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_import.DownBack = null;
            this.btn_import.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_import.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_import.ForeColor = System.Drawing.Color.White;
            this.btn_import.IsDrawGlass = false;
            this.btn_import.Location = new System.Drawing.Point(875, 626);
            this.btn_import.MouseBack = null;
            this.btn_import.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_import.Name = "btn_import";
            this.btn_import.NormlBack = null;
            this.btn_import.Size = new System.Drawing.Size(161, 43);
            this.btn_import.TabIndex = 6;
            this.btn_import.Text = "按权限组下发";
            this.btn_import.UseVisualStyleBackColor = true;
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            //
            // btn_cancel
            //
            this.btn_cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_cancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.btn_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cancel.Create = true;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DownBack = null;
            this.btn_cancel.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.IsDrawGlass = false;
            this.btn_cancel.Location = new System.Drawing.Point(1042, 626);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Size = new System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            //
            // txt_remark
            //
            this.txt_remark.BackColor = System.Drawing.Color.White;
            this.txt_remark.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_remark.Location = new System.Drawing.Point(7, 100);
            this.txt_remark.MaxLength = 327670000;
            this.txt_remark.Multiline = true;
            this.txt_remark.Name = "txt_remark";
            this.txt_remark.ReadOnly = true;
            this.txt_remark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_remark.Size = new System.Drawing.Size(1176, 520);
            this.txt_remark.TabIndex = 8;
            //
            // labelControl1
            //
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(12, 52);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 27);
            this.labelControl1.TabIndex = 39;
            this.labelControl1.Text = "进度";
            //
            // progressBar
            //
            this.progressBar.Location = new System.Drawing.Point(58, 50);
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressBar.Size = new System.Drawing.Size(1125, 28);
            this.progressBar.TabIndex = 36;
            //
            // bw
            //
            this.bw.WorkerReportsProgress = true;
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            //
            // skinButton1
            //
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.Create = true;
            this.skinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton1.DownBack = null;
            this.skinButton1.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinButton1.ForeColor = System.Drawing.Color.White;
            this.skinButton1.IsDrawGlass = false;
            this.skinButton1.Location = new System.Drawing.Point(708, 626);
            this.skinButton1.MouseBack = null;
            this.skinButton1.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(161, 43);
            this.skinButton1.TabIndex = 41;
            this.skinButton1.Text = "下发指定相机";
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            //
            // Form_OffineDown
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.ClientSize = new System.Drawing.Size(1195, 676);
            this.Controls.Add(this.skinButton1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.txt_remark);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_import);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_OffineDown";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下发白名单";
            this.TitleColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.Form_OffineDown_Load);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows 窗体设计器生成的代码

        private CCWin.SkinControl.SkinButton btn_import;
        private CCWin.SkinControl.SkinButton btn_cancel;
        /// <summary>
        /// Read-only multiline log; setLogMsg rewrites its whole text from msgBuilder on every
        /// message.
        /// </summary>
        private System.Windows.Forms.TextBox txt_remark;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Advanced by bw_ProgressChanged; its Maximum and Position are reset for each camera
        /// through outdelegate and onProgressChangerTo0.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        /// <summary>
        /// Set up in InitializeComponent with progress reporting and cancellation support, and
        /// wired to bw_DoWork, bw_ProgressChanged and bw_RunWorkerCompleted.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bw;
        /// <summary>
        /// Starts a run limited to cameras picked in Form_SelectCamera.
        /// </summary>
        private CCWin.SkinControl.SkinButton skinButton1;
    }
}
