/*
 * Pushes each camera's bound plates into that camera, or removes plates from it, through the SDK
 * that matches cCameraType, and logs each sent row to WLog and, via SaveDownLog, to
 * Sys_Park_DownWhite. The public DownList stores the request in a per-thread static field and
 * queues the pass on one shared AsyncTaskQueue. The pass walks Form_Main.controlList, skips
 * cameras without a live handle and queries each camera's rows. For ten or more rows of types 1 to
 * 4 it first tries a csv bulk import, and otherwise it sends row by row. A queryType 1 pass ends
 * by queuing a queryType 0 deletion pass.
 */
using Park_cameraSDK.DaHua.OEM;
using Park_cameraSDK.ValvaRio.white;
using Park_cameraSDK.GallaRo;
using Park_charge.logs;
using Park_charge.query.offline;
using Park_charge.unit.ralribex;
using Park_common.entity.control;
using Park_common.unit;
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Park_charge.plate
{
    public class ThreadDown
    {
        /// <summary>
        /// This is the latest expiry any per-plate record receives: a parsed end time later than
        /// this value is lowered to it before the record is built. The queued lambda declares a
        /// local with the same name and value, and that local hides this field inside the lambda.
        /// The comparisons there therefore read the local, and changing the cap means changing
        /// both.
        /// </summary>
        private static DateTime MaxTime = DateTime.Parse("2035-01-01 00:00:00");

        /// <summary>
        /// Every DownList call queues on this one instance, including the deletion pass that a
        /// queryType 1 pass queues at its end, so all passes share it. It is created once, when the
        /// class initializes. DisposeQueue disposes it and nothing in this class creates a new one,
        /// so DisposeQueue belongs after the last DownList call.
        /// </summary>
        private static Park_common.unit.AsyncTaskQueue asyncTaskQueue = new Park_common.unit.AsyncTaskQueue
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false,
        };


        /// <summary>
        /// Logs the teardown at error level, then disposes the shared queue. The queue lives in a
        /// static field that only the static initializer assigns, so after this call the class has
        /// no way to replace it.
        /// </summary>
        public static void DisposeQueue()
        {
            Park_common.logs.Log.Error("销毁：发送硬件消息任务队列");
            asyncTaskQueue.Dispose();

        }

        /// <summary>
        /// ThreadStatic gives each thread its own copy of this field. The = null initializer runs
        /// only for the thread that first touches the class, and every other thread starts at null
        /// anyway, because that is the default. GetCSVByA to GetCSVByE read this field instead of
        /// taking a parameter. If it is null on the running thread, downInfo.type throws inside
        /// their try, the builder returns an empty string and the caller falls back to per-plate
        /// sending.
        /// </summary>
        [ThreadStatic]
        static Park_charge.query.offline.ThreadDownInfo downInfo = null;
        /// <summary>
        /// This is the entry point. queryType 1 pushes the plates bound to each camera, and any
        /// other value runs the deletion query instead. The method returns as soon as the work is
        /// handed to the queue. Results appear only in WLog and Sys_Park_DownWhite, never in a
        /// return value or an exception seen by the caller.
        /// </summary>
        public static void DownList(ThreadDownInfo downInfo2,int queryType)
        {
            // The static field is kept per thread. The queued pass assigns it again on its own
            // thread, so the CSV builders see the same request as the per-plate query.
            downInfo = downInfo2;
            // With three arguments, overload resolution picks the private method. Inside it the
            // name downInfo refers to its parameter, which hides the static field, so the
            // per-plate query is built from the request passed here, whatever thread runs it.
            DownList(asyncTaskQueue, downInfo2, queryType);
        }
        /// <summary>
        /// Hands the whole pass to taskQueue.Run and awaits it. Being async void, it gives the
        /// caller nothing to await. The lambda returns 1 whether cameras succeeded, failed or were
        /// skipped, so the awaited value carries no outcome.
        /// </summary>
        private static async void DownList(AsyncTaskQueue taskQueue,ThreadDownInfo downInfo, int queryType)
        {
            var result = await taskQueue.Run(() =>
            {

                // This local hides the static MaxTime for everything inside the lambda and holds
                // the same value.
                DateTime MaxTime = DateTime.Parse("2035-01-01 00:00:00");
                //执行权限下载
                int reCount = 0;
                int recCount = 0;
                // The CSV builders read the per-thread static field, so it is set on this thread.
                ThreadDown.downInfo = downInfo;
                try
                {
                    // One builder serves every camera's query. It is cleared right after each
                    // ExecuteDataTable call, so the next camera's statement starts empty and does
                    // not inherit the previous camera's filter.
                    StringBuilder sql = new StringBuilder();
                    // The ten builders below receive the outputs of
                    // ICE_IPCSDK_WhiteListFindItem_ByNumber for type 2 cameras. When a
                    // StringBuilder is passed through P/Invoke, native code gets a buffer sized by
                    // its capacity, here 16 characters. Between type 2 rows, m_qyPlateNumber also
                    // keeps the previous row's plate, and the duplicate check relies on that.
                    StringBuilder m_qyPlateNumber = new StringBuilder(16);
                    StringBuilder m_qycBeginTime = new StringBuilder(16);
                    StringBuilder m_qycEndTime = new StringBuilder(16);
                    StringBuilder m_qyWhiteItem_BeginDate = new StringBuilder(16);
                    StringBuilder m_qyWhiteItem_ValidDate = new StringBuilder(16);
                    StringBuilder m_qyWhiteItem_BeginTime = new StringBuilder(16);
                    StringBuilder m_qyWhiteItem_ValidTime = new StringBuilder(16);
                    StringBuilder m_qyOptType = new StringBuilder(16);
                    StringBuilder m_qyWhiteItem_ControlType = new StringBuilder(16);
                    StringBuilder m_qyWhiteItem_CarType = new StringBuilder(16);

                    // controlInfo, lret, IsAddCar, idc_name and idc_beginTime are declared once
                    // for the whole pass and overwritten per camera or per row. Each branch that
                    // reads one of them assigns it first.
                    ControlInfo controlInfo = null;
                    uint lret = 0;
                    bool IsAddCar = true;//表示新增车牌
                    string idc_name = "";
                    string idc_beginTime = "";
                    // ch is passed unchanged as the last argument of every FileTransmit and
                    // OperateTrafficList call in this pass.
                    int ch = 5000;
                    // Walks the configured cameras in list order. The list position tI is also the
                    // index into every Form_Main handle array. index is rewritten to tI whenever
                    // the two differ, so each later Form_Main.*Handles[controlInfo.index] lookup
                    // uses the list position.
                    for (int tI = 0; tI < Form_Main.controlList.Count; tI++)
                    {
                        controlInfo = Form_Main.controlList[tI];
                        if (tI != controlInfo.index)
                        {
                            controlInfo.index = tI;
                        }
                        if (controlInfo != null)
                        {
                            #region 在线相机判断
                            // A camera whose SDK handle shows no connection is skipped with one
                            // log line, and no query or download log is written for it. Each type
                            // tests its own handle array against its own empty value: IntPtr.Zero
                            // for types 2, 4 and 12, 0 or less for types 3 and 11, and below 0 for
                            // types 1 and 8. A type not listed here passes through unchecked.
                            if (Form_Main.ICEHandles[controlInfo.index] == IntPtr.Zero && controlInfo.cCameraType == 2)
                            {
                                WLog.Save(controlInfo.cCameraIP+" 未连接，不执行下发白名单操作" );
                                continue;
                            }
                            // Type 3 is checked only when zsc3 is 0. A type 3 camera with any
                            // other zsc3 goes on to the query whatever its VcHandles entry holds.
                            if (Form_Main.VcHandles[controlInfo.index] <= 0 && controlInfo.cCameraType == 3 && controlInfo.zsc3 == 0)
                            {
                                WLog.Save(controlInfo.cCameraIP + " 未连接，不执行下发白名单操作");
                                continue;
                            }
                            if (Form_Main.QYHandles[controlInfo.index] < 0 && controlInfo.cCameraType == 1)
                            {
                                WLog.Save(controlInfo.cCameraIP + " 未连接，不执行下发白名单操作");
                                continue;
                            }
                            if (Form_Main.DHHandles[controlInfo.index] == IntPtr.Zero && controlInfo.cCameraType == 4)
                            {
                                WLog.Save(controlInfo.cCameraIP + " 未连接，不执行下发白名单操作");
                                continue;
                            }
                            if (Form_Main.HKHandles[controlInfo.index] < 0 && controlInfo.cCameraType == 8)
                            {
                                WLog.Save(controlInfo.cCameraIP + " 未连接，不执行下发白名单操作");
                                continue;
                            }
                            if (Form_Main.DAHandles[controlInfo.index] <= 0 && controlInfo.cCameraType == 11)
                            {
                                WLog.Save(controlInfo.cCameraIP + " 未连接，不执行下发白名单操作");
                                continue;
                            }

                            if (Form_Main.XLTHandles[controlInfo.index] == IntPtr.Zero && controlInfo.cCameraType == 12)
                            {
                                WLog.Save(controlInfo.cCameraIP + " 未连接，不执行下发白名单操作");
                                continue;
                            }
                            #endregion


                            #region 获取车牌黑白名单
                            // queryType 1 reads the plates bound to this camera, and any other
                            // queryType reads the deletion candidates. If downInfo is null,
                            // nothing is appended and the empty statement goes to
                            // ExecuteDataTable. Whether that call throws or returns no rows, the
                            // camera ends up in the 未绑定车牌 log line.
                            if (downInfo != null)
                            {
                                if (queryType == 1)
                                {
                                    // DBHelper.SQLType 1 takes the CONVERT syntax and the
                                    // V_Park_PlateList_Query view, and any other value takes
                                    // date() and time() and the V_Park_PlateList view. Both
                                    // branches return the same aliases. beginTime2 and endTime2
                                    // carry the full values, BeginDate and ValidDate the date
                                    // part, and BeginTime and ValidTime the time of day. The
                                    // per-type branches below read these columns by name.
                                    if(DBHelper.SQLType == 1)
                                    {
                                        // CONVERT style 23 renders the date as yyyy-mm-dd and
                                        // style 24 the time as hh:mi:ss. A begin value at half
                                        // past eight on some day therefore yields that day's
                                        // yyyy-mm-dd in BeginDate and 08:30:00 in BeginTime.
                                        sql.Append("SELECT DISTINCT\tpl.beginTime as beginTime2,pl.endTime as endTime2,pl.plateNumber as plateNumber,pl.personId as personId,CONVERT (VARCHAR(100), pl.beginTime, 23) AS 'BeginDate',");
                                        sql.Append("CONVERT (VARCHAR(100), pl.endTime, 23) AS 'ValidDate',CONVERT (VARCHAR(100), pl.beginTime, 24) AS 'BeginTime',");
                                        sql.Append(" CONVERT (VARCHAR(100), pl.endTime, 24) AS 'ValidTime' ");
                                        sql.Append(" FROM  V_Park_PlateList_Query pl INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                                        // The camera id is appended as a bare number. Only rows
                                        // whose person belongs to a group bound to this camera
                                        // through V_Park_AuthGroupControls come back, and DISTINCT
                                        // still returns one plate several times when it has
                                        // several date pairs.
                                        sql.Append(" WHERE 1=1 and c.cid= " + Form_Main.controlList[tI].id);
                                    }
                                    else
                                    {
                                        sql.Append("SELECT DISTINCT\tpl.beginTime as beginTime2,pl.endTime as endTime2,pl.plateNumber as plateNumber,pl.personId as personId,");
                                        sql.Append("date(pl.beginTime) AS 'BeginDate',date(pl.endTime) AS 'ValidDate',time(pl.beginTime) AS 'BeginTime',time(pl.endTime) AS 'ValidTime'  ");
                                        sql.Append(" FROM  V_Park_PlateList pl INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                                        sql.Append(" WHERE 1=1 and c.cid= " + Form_Main.controlList[tI].id);
                                    }
                                    // Type 0 narrows the rows to the listed plates. An empty
                                    // plateNumbers adds no plate filter, so every plate bound to
                                    // the camera comes back. Any other type narrows the rows to
                                    // plates whose createTime lies in the request window. Example:
                                    // plateNumbers A1,B2 appends and pl.plateNumber in
                                    // ('A1','B2').
                                    if (downInfo.type == 0)
                                    {
                                        if (!string.IsNullOrEmpty(downInfo.plateNumbers))
                                        {
                                            sql.Append(" and pl.plateNumber in (" + QuotePlateList(downInfo.plateNumbers) + ")");
                                        }
                                    }
                                    else
                                    {
                                        // The window bounds are spliced in as quoted text with
                                        // single quotes doubled by EscapeSql. between includes
                                        // both ends, so a plate created exactly at endTime is
                                        // still selected.
                                        sql.Append(" and (pl.createTime between '" + EscapeSql(downInfo.beginTime) + "' and '" + EscapeSql(downInfo.endTime) + "')");
                                    }
                                }
                                else
                                {
                                    // The deletion query does not look at camera binding. It
                                    // returns distinct plateNumber, beginTime and endTime from
                                    // V_Park_PlateOperation for the listed OpType codes, drops
                                    // null or empty plates, drops plates still present in
                                    // V_Park_PlateList_Query with a non-empty endTime, and keeps
                                    // operations whose OpTime falls in the request window. The
                                    // same rows therefore go to every online camera. The deletion
                                    // branches read beginTime and endTime, not beginTime2 and
                                    // endTime2.
                                    sql.Append("select DISTINCT plateNumber,beginTime,endTime from V_Park_PlateOperation where 1=1 and OpType  in (8,7,3,6)  and (plateNumber Is Not NULL) and (plateNumber<>'') ");
                                    sql.Append(" and (plateNumber not in (select plateNumber from  V_Park_PlateList_Query  where (endTime is not null and endTime<>'') )) ");
                                    sql.Append(" and (OpTime between '" + EscapeSql(downInfo.beginTime) + "' and '" + EscapeSql(downInfo.endTime) + "')");
                                }
                            }

                            DataTable childdt = null;
                            try
                            {
                                // A failing query is logged with its message and treated like an
                                // empty result. That camera is then skipped and the loop goes on
                                // with the next one.
                                childdt = DBHelper.ExecuteDataTable(sql.ToString());
                            }
                            catch (Exception ex)
                            {
                                childdt = null;
                                WLog.Save("查询批量车牌时数据库异常：" + ex.Message);
                            }

                            // 清除StringBuilder对象中的内容

                            sql.Clear();
                            #endregion


                            // No rows, or a failed query, skips both the bulk step and the
                            // per-plate step for this camera. The tallies are not reset and no
                            // summary line is written for it.
                            if (childdt == null || childdt.Rows.Count <= 0)
                            {
                                WLog.Save(controlInfo.cCameraIP + " 此相机权限组未绑定车牌,不下发此相机");
                            }
                            else
                            {
                                // flag stays true until a bulk import reports success. While it is
                                // true the per-plate loop below runs, so a skipped, unbuildable or
                                // refused bulk import falls back to row-by-row sending of the same
                                // rows.
                                bool flag = true;
                                // The bulk path is tried only for queryType 1, at least 10 rows
                                // and camera types 1 to 4. Example: 9 rows on a type 3 camera go
                                // straight to the per-plate loop, while 10 rows try the csv first.
                                // The builders run their own query with the same camera and
                                // request filter instead of reusing childdt, so the file reflects
                                // the database when it is built.
                                if (childdt.Rows.Count >= 10 && queryType == 1 &&(controlInfo.cCameraType == 1|| controlInfo.cCameraType == 2|| controlInfo.cCameraType == 3 || controlInfo.cCameraType == 4))
                                {
                                    string csv = "";
                                    switch (controlInfo.cCameraType)
                                    {
                                        case 1:
                                            // Type 1 also passes zsc3, and GetCSVByA uses it to
                                            // choose between the QYNetSDK2 and QYNetSDK bindings
                                            // for the rows it sets up.
                                            csv = GetCSVByA(Form_Main.controlList[tI].id.ToString(), Form_Main.controlList[tI].zsc3);
                                            
                                            break;
                                        case 2:
                                            csv = GetCSVByB(Form_Main.controlList[tI].id.ToString());
                                            break;
                                        case 3:
                                            csv = GetCSVByC(Form_Main.controlList[tI].id.ToString());
                                            break;
                                        case 4:
                                            csv = GetCSVByD(Form_Main.controlList[tI].id.ToString());
                                            break;
                                    }
                                    // An empty string means the builder found no rows, hit an
                                    // exception in its query, or could not write the file. Any of
                                    // these logs 生成失败 and leaves flag true.
                                    if (!string.IsNullOrEmpty(csv) && File.Exists(csv))
                                    {
                                        WLog.Save(controlInfo.cCameraIP + "|" + "开始导入白名单");
                                        switch (controlInfo.cCameraType)
                                        {
                                            case 1:
                                                // zsc3 3 selects the QYNetSDK2 bindings and any
                                                // other value QYNetSDK, and both halves send the
                                                // same request. The csv path is encoded with
                                                // Encoding.Default into a 256-byte buffer. A path
                                                // whose bytes exceed 256 makes CopyTo throw, which
                                                // the outer catch turns into the end of the whole
                                                // pass. A return of 0 counts as success.
                                                if (controlInfo.zsc3 == 3)
                                                {
                                                    QYNetSDK2.T_BlackWhiteList m_stBlackWhiteList = new QYNetSDK2.T_BlackWhiteList();
                                                    m_stBlackWhiteList.LprMode = 1;
                                                    m_stBlackWhiteList.Lprnew = 1;
                                                    byte[] paBytes5 = Encoding.Default.GetBytes(csv);
                                                    m_stBlackWhiteList.aucLplPath = new byte[256];
                                                    paBytes5.CopyTo(m_stBlackWhiteList.aucLplPath, 0);
                                                    int q = QYNetSDK2.Net_BlackWhiteListSend(Form_Main.QYHandles[controlInfo.index], ref m_stBlackWhiteList);
                                                    if(q ==0)
                                                    {
                                                        flag = false;
                                                        WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单成功");
                                                    }
                                                    else
                                                    {
                                                        WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单失败");
                                                    }
                                                }
                                                else
                                                {
                                                    // This is the same request through the QYNetSDK
                                                    // bindings, used for every zsc3 other than 3. Its
                                                    // result is judged the same way.
                                                    QYNetSDK.T_BlackWhiteList m_stBlackWhiteList = new QYNetSDK.T_BlackWhiteList();
                                                    m_stBlackWhiteList.LprMode = 1;
                                                    m_stBlackWhiteList.Lprnew = 1;
                                                    byte[] paBytes5 = Encoding.Default.GetBytes(csv);
                                                    m_stBlackWhiteList.aucLplPath = new byte[256];
                                                    paBytes5.CopyTo(m_stBlackWhiteList.aucLplPath, 0);
                                                    int q = QYNetSDK.Net_BlackWhiteListSend(Form_Main.QYHandles[controlInfo.index], ref m_stBlackWhiteList);
                                                    if (q == 0)
                                                    {
                                                        flag = false;
                                                        WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单成功");
                                                    }
                                                    else
                                                    {
                                                        WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单失败");
                                                    }
                                                }
                                                break;
                                            case 2:
                                                // UpdateWhiteListBatch receives the csv path
                                                // directly, and its return value indexes msg.
                                                // Position 1 is 成功, and only that value clears flag.
                                                // Example: 1 logs 导入白名单 成功 and skips the per-plate
                                                // loop, while 2 logs Flash空间不足 and the loop runs. A
                                                // value past the six entries throws and ends the
                                                // pass in the outer catch.
                                                uint uiRet = ipcsdk.ICE_IPCSDK_UpdateWhiteListBatch(Form_Main.ICEHandles[controlInfo.index], csv, 1);
                                                string[] msg = new string[] { "网络原因导致升级失败", "成功", "Flash空间不足", "校验失败", "超时", "文件不存在" };
                                                WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单"+ " "+ msg[uiRet]);
                                                if ("成功".Equals(msg[uiRet]))
                                                {
                                                    flag = false;
                                                }
                                                break;
                                            case 3:
                                                // Type 3 reads the file back into a DataTable named
                                                // by the csv header and imports all rows in one SDK
                                                // call, through dtToWL_C3 for zsc3 1 and dtToWL
                                                // otherwise. Both map columns by position in the
                                                // order GetCSVByC writes them, and 0 counts as
                                                // success.
                                                DataTable dt = OpenCSV(csv);
                                                int ret = -1;
                                                if (controlInfo.zsc3 == 1)
                                                {
                                                    ret = dtToWL_C3(dt, controlInfo);
                                                }
                                                else
                                                {
                                                    ret = dtToWL(dt, controlInfo);
                                                }
                                                if (ret == 0)
                                                {
                                                    WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单成功");
                                                    flag = false;
                                                }
                                                else
                                                {
                                                    WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单失败");
                                                }
                                                break;
                                            case 4:
                                                // Type 4 makes two FileTransmit calls on the same
                                                // login handle. The first uses the list-delete type
                                                // with the file description, and the second the
                                                // list-put type with the handle the first call
                                                // returned. Only the second handle is checked, and a
                                                // non-zero handle counts as success. zsc3 2 uses the
                                                // OEM namespace types, and any other value the plain
                                                // ones, in the same sequence.
                                                if (controlInfo.zsc3 == 2)
                                                {
                                                    object listInfo = new NET_DEV_BLACKWHITE_LIST_INFO
                                                    {
                                                        szFile = csv,
                                                        byAction = 0,
                                                        byReserved = new byte[126],
                                                        byFileType = 1
                                                    };
                                                    IntPtr startHandle = Park_cameraSDK.DaHua.OEM.NETClient.FileTransmit(Form_Main.DHHandles[controlInfo.index], EM_FIELTRANSMIT_TYPE.EM_FIELTRANSMIT_TYPE_BLACKWHITE_LIST_DEL, listInfo, null, IntPtr.Zero, ch);
                                                    IntPtr fileTransHandle = Park_cameraSDK.DaHua.OEM.NETClient.FileTransmit(Form_Main.DHHandles[controlInfo.index], EM_FIELTRANSMIT_TYPE.EM_FIELTRANSMIT_TYPE_BLACKWHITE_LIST_PUT, startHandle, null, IntPtr.Zero, ch);
                                                    if (fileTransHandle != IntPtr.Zero)
                                                    {
                                                        WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单成功");
                                                        flag = false;
                                                    }
                                                    else
                                                    {
                                                        WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单失败");
                                                    }
                                                }
                                                else
                                                {
                                                    // This is the same delete-then-put pair for zsc3
                                                    // other than 2, through the types outside the OEM
                                                    // namespace.
                                                    object listInfo = new Park_cameraSDK.DaHua.NET_DEV_BLACKWHITE_LIST_INFO
                                                    {
                                                        szFile = csv,
                                                        byAction = 0,
                                                        byReserved = new byte[126],
                                                        byFileType = 1
                                                    };
                                                    IntPtr startHandle = Park_cameraSDK.DaHua.NETClient.FileTransmit(Form_Main.DHHandles[controlInfo.index], Park_cameraSDK.DaHua.EM_FIELTRANSMIT_TYPE.EM_FIELTRANSMIT_TYPE_BLACKWHITE_LIST_DEL, listInfo, null, IntPtr.Zero, ch);
                                                    IntPtr fileTransHandle = Park_cameraSDK.DaHua.NETClient.FileTransmit(Form_Main.DHHandles[controlInfo.index], Park_cameraSDK.DaHua.EM_FIELTRANSMIT_TYPE.EM_FIELTRANSMIT_TYPE_BLACKWHITE_LIST_PUT, startHandle, null, IntPtr.Zero, ch);
                                                    if (fileTransHandle != IntPtr.Zero)
                                                    {
                                                        WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单成功");
                                                        flag = false;
                                                    }
                                                    else
                                                    {
                                                        WLog.Save(controlInfo.cCameraIP + "|" + "导入白名单失败");
                                                    }
                                                }

                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // This is reached when the builder returned an empty
                                        // string or the file is missing. flag stays true.
                                        WLog.Save(controlInfo.cCameraIP + "|" + "白名单csv文件 生成失败");
                                    }
                                    // Reaching here with flag still true means the csv could not
                                    // be built or the device did not report success. The per-plate
                                    // loop below then sends the same rows one at a time.
                                    if (flag)
                                    {
                                        WLog.Save(controlInfo.cCameraIP + "|" + "白名单下发失败,继续执行sdk方式下载");
                                    }
                                }


                                // Row-by-row sending is used for fewer than 10 rows, for types
                                // other than 1 to 4, for every deletion pass, and whenever the
                                // bulk import did not succeed.
                                if (flag)
                                {
                                    #region 这里执行自定义sdk 或 厂家SDK的操作
                                    reCount = 0;
                                    recCount = 0;

                                    // The blank line and the separator set each camera's per-plate
                                    // block apart in WLog, and the next line gives the row count
                                    // the loop is about to work through.
                                    WLog.Save("");
                                    WLog.Save("-----------------------------------------------------------------------------");
                                    WLog.Save(controlInfo.cCameraIP + "|" + "开始下发  此相机权限组绑定车辆数总共：" + childdt.Rows.Count + "台");
                                    // Clearing the builders here resets m_qyPlateNumber, so the
                                    // duplicate check cannot match the previous camera's last
                                    // plate. A first row with an empty plate still equals the
                                    // empty builder and is skipped.
                                    m_qyPlateNumber.Clear();
                                    m_qycBeginTime.Clear();
                                    m_qycEndTime.Clear();
                                    m_qyWhiteItem_BeginDate.Clear();
                                    m_qyWhiteItem_ValidDate.Clear();
                                    m_qyWhiteItem_BeginTime.Clear();
                                    m_qyWhiteItem_ValidTime.Clear();
                                    m_qyOptType.Clear();
                                    m_qyWhiteItem_ControlType.Clear();
                                    m_qyWhiteItem_CarType.Clear();
                                    // Collects type 12 rows as plate-yyyyMMdd entries joined by $,
                                    // and it is created fresh for each camera.
                                    StringBuilder xltDelPlate = new StringBuilder();

                                    // lret and IsAddCar are reset per camera, so each type 2
                                    // decision starts from a found-nothing, add-new state.
                                    lret = 0;
                                    IsAddCar = true;
                                    // Each row goes to the branch for queryType and cCameraType.
                                    // After the branch, every type except 12 waits through
                                    // DateUtil.Delay(400) and adds to one tally. A row that leaves
                                    // by continue, a type 2 duplicate, skips both the wait and the
                                    // tallies.
                                    for (int i = 0; i < childdt.Rows.Count; i++)
                                    {
                                        // isSuccess decides which counter the row adds to. A
                                        // branch that sends nothing leaves it false, and the row
                                        // then counts as "下发失败", except a type 2 plate that is
                                        // already up to date.
                                        bool isSuccess = false;
                                        string status = "";
                                        if (queryType == 1)
                                        {
                                            // Type 2 sends each row with lookup, compare, then
                                            // edit or insert. The camera's stored dates decide
                                            // whether anything is sent at all.
                                            if (controlInfo.cCameraType == 2)
                                            {
                                                #region 批量下载方式为：哇呜   协议
                                                //批量下载
                                                if (childdt.Rows[i]["plateNumber"].ToString().Equals(m_qyPlateNumber.ToString()))
                                                {
                                                    // This is reached when the row's plate equals the
                                                    // previous type 2 row's plate, which DISTINCT
                                                    // returns when one plate has several date pairs.
                                                    // Only adjacent repeats are caught, so rows A, B, A
                                                    // all go out. A skipped row is neither counted nor
                                                    // logged.
                                                    continue;
                                                }
                                                // The edit and insert calls take dates with slashes,
                                                // so the dashes from BeginDate and ValidDate are
                                                // swapped and yyyy-mm-dd becomes yyyy/mm/dd.
                                                // BeginTime and ValidTime are passed exactly as the
                                                // query returned them.
                                                string qycBeginTim2e = childdt.Rows[i]["BeginDate"].ToString();
                                                qycBeginTim2e = qycBeginTim2e.Replace("-", "/");
                                                string qycEndTim2e = childdt.Rows[i]["ValidDate"].ToString();
                                                qycEndTim2e = qycEndTim2e.Replace("-", "/");
                                                m_qyPlateNumber.Clear();
                                                m_qycBeginTime.Clear();
                                                m_qycEndTime.Clear();
                                                m_qyWhiteItem_BeginDate.Clear();
                                                m_qyWhiteItem_ValidDate.Clear();
                                                m_qyWhiteItem_BeginTime.Clear();
                                                m_qyWhiteItem_ValidTime.Clear();
                                                m_qyOptType.Clear();
                                                m_qyWhiteItem_ControlType.Clear();
                                                m_qyWhiteItem_CarType.Clear();
                                                m_qyPlateNumber.Append(childdt.Rows[i]["plateNumber"].ToString());
                                                // The lookup fills the output builders by position.
                                                // A return of 1 is treated as found, and any other
                                                // value sends the row straight to insert after a
                                                // 白名单查询失败 log line.
                                                lret = ipcsdk.ICE_IPCSDK_WhiteListFindItem_ByNumber(Form_Main.ICEHandles[controlInfo.index], m_qyPlateNumber.ToString(), m_qycBeginTime, m_qycEndTime, m_qyWhiteItem_BeginDate, m_qyWhiteItem_ValidDate,
                                                        m_qyWhiteItem_BeginTime,
                                                        m_qyWhiteItem_ValidTime, m_qyOptType, m_qyWhiteItem_ControlType, m_qyWhiteItem_CarType);
                                                if (lret == 1)
                                                {
                                                    // An entry without an end time is treated as absent
                                                    // and inserted anew. Otherwise the camera's begin
                                                    // and end are compared with the row's dates after
                                                    // every dash and slash is removed from both sides,
                                                    // so yyyy-mm-dd and yyyy/mm/dd forms of one day
                                                    // compare equal. idc_name receives the row's
                                                    // BeginDate digits and idc_beginTime its ValidDate
                                                    // digits.
                                                    if (!string.IsNullOrEmpty(m_qycEndTime.ToString()))
                                                    {
                                                        idc_name = childdt.Rows[i]["BeginDate"].ToString();
                                                        idc_name = idc_name.Replace("-", "");
                                                        idc_name = idc_name.Replace("/", "");
                                                        m_qycBeginTime.Replace("-", "");
                                                        m_qycBeginTime.Replace("/", "");
                                                        idc_beginTime = childdt.Rows[i]["ValidDate"].ToString();
                                                        idc_beginTime = idc_beginTime.Replace("-", "");
                                                        idc_beginTime = idc_beginTime.Replace("/", "");
                                                        m_qycEndTime.Replace("-", "");
                                                        m_qycEndTime.Replace("/", "");
                                                        // IsAddCar is false only when both dates match and
                                                        // m_qyWhiteItem_BeginTime holds W. A difference in
                                                        // either date, or in that field, makes it true and
                                                        // leads to an edit. From the row, only BeginDate and
                                                        // ValidDate take part, and BeginTime and ValidTime
                                                        // are not compared.
                                                        IsAddCar = !((m_qycBeginTime.ToString().Equals(idc_name) && m_qycEndTime.ToString().Equals(idc_beginTime)
                                                                  && "W".Equals(m_qyWhiteItem_BeginTime.ToString())));
                                                        // When the dates already match, no call is made and no
                                                        // SaveDownLog row is written, but isSuccess is set so
                                                        // the row counts as sent.
                                                        if (IsAddCar)//表示不同就修改
                                                        {
                                                            // The edit passes W in the first of its four extra
                                                            // fields, which is the value the comparison above
                                                            // looks for on the next run. A return of 1 counts as
                                                            // success and is recorded as 修改成功 with opType 3.
                                                            lret = ipcsdk.ICE_IPCSDK_WhiteListEditItem_ByNumber(Form_Main.ICEHandles[controlInfo.index], childdt.Rows[i]["plateNumber"].ToString(), qycBeginTim2e, qycEndTim2e,
                                                                        childdt.Rows[i]["BeginTime"].ToString(), childdt.Rows[i]["ValidTime"].ToString(), "W", "", "", "", "");
                                                            if (lret == 1)
                                                            {
                                                                isSuccess = true;
                                                                WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "修改成功");
                                                                SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 1, "修改成功", controlInfo.cCameraIP, controlInfo.cName);
                                                            }
                                                            else
                                                            {
                                                                // A failed edit falls through to an insert, so one
                                                                // row can write two WLog lines. Only the insert's
                                                                // outcome reaches SaveDownLog and the tallies, and
                                                                // no SaveDownLog row records the failed edit.
                                                                WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "修改失败,开始新增");
                                                                // The insert call passes four empty strings after
                                                                // the times, whereas the edit call passes W in the
                                                                // first of its extra fields.
                                                                lret = ipcsdk.ICE_IPCSDK_InsertWhiteItem(Form_Main.ICEHandles[controlInfo.index], childdt.Rows[i]["plateNumber"].ToString(), qycBeginTim2e, qycEndTim2e,
                                                                    childdt.Rows[i]["BeginTime"].ToString(), childdt.Rows[i]["ValidTime"].ToString(), "", "", "", "");
                                                                if (lret == 1)
                                                                {
                                                                    isSuccess = true;
                                                                    WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增成功");
                                                                    SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1, "新增成功", controlInfo.cCameraIP, controlInfo.cName);
                                                                }
                                                                else
                                                                {
                                                                    SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0, "新增失败", controlInfo.cCameraIP, controlInfo.cName);
                                                                    WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增失败");
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            isSuccess = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The entry was found but has an empty end time. The
                                                        // plate is inserted as if new, and the outcome is
                                                        // recorded with opType 2.
                                                        lret = ipcsdk.ICE_IPCSDK_InsertWhiteItem(Form_Main.ICEHandles[controlInfo.index], childdt.Rows[i]["plateNumber"].ToString(), qycBeginTim2e, qycEndTim2e, childdt.Rows[i]["BeginTime"].ToString(), childdt.Rows[i]["ValidTime"].ToString(), "", "", "", "");
                                                        if (lret == 1)
                                                        {
                                                            isSuccess = true;
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1, "新增成功", controlInfo.cCameraIP, controlInfo.cName);
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增成功");
                                                        }
                                                        else
                                                        {
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0, "新增失败", controlInfo.cCameraIP, controlInfo.cName);
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增失败");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The lookup did not return 1, so the plate is
                                                    // inserted directly. 1 counts as success, and both
                                                    // outcomes are recorded with opType 2.
                                                    WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |" + "白名单查询失败，开始新增");
                                                    lret = ipcsdk.ICE_IPCSDK_InsertWhiteItem(Form_Main.ICEHandles[controlInfo.index], childdt.Rows[i]["plateNumber"].ToString(), qycBeginTim2e, qycEndTim2e,
                                                        childdt.Rows[i]["BeginTime"].ToString(), childdt.Rows[i]["ValidTime"].ToString(), "", "", "", "");
                                                    if (lret == 1)
                                                    {
                                                        isSuccess = true;
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增成功");
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1, "新增成功", controlInfo.cCameraIP, controlInfo.cName);
                                                    }
                                                    else
                                                    {
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0, "新增失败", controlInfo.cCameraIP, controlInfo.cName);
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增失败");
                                                    }
                                                }

                                                #endregion
                                            }
                                            else if (controlInfo.cCameraType == 3)
                                            {
                                                #region 批量下载方式为：臻识相机  (VzClientSDK内的方法)

                                                // zsc3 1 selects the VzClientSDK_C3 bindings and any
                                                // other value VzClientSDK, and the two halves run
                                                // the same steps. Each row first counts the camera's
                                                // entries whose PlateID matches. A count of 0
                                                // imports one new row, and any other count updates
                                                // the existing entry by plate.
                                                if (controlInfo.zsc3 == 1)
                                                {
                                                    //zsc3相机
                                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_CONSTRAINT constraint1 = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_CONSTRAINT();

                                                    // The constraint searches the PlateID key for the
                                                    // row's plate, and searchType AND combines the
                                                    // single constraint.
                                                    constraint1.key = "PlateID";

                                                    constraint1.search_string = childdt.Rows[i]["plateNumber"].ToString();

                                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_WHERE search_where = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_WHERE();
                                                    // The search constraint reaches native code through
                                                    // an unmanaged block. The block is allocated with
                                                    // the marshaled size, filled by StructureToPtr and
                                                    // freed right after the count call. iCount starts at
                                                    // 0, so if the call writes nothing the row goes to
                                                    // the import branch.
                                                    search_where.pSearchConstraints = Marshal.AllocHGlobal(Marshal.SizeOf(constraint1));
                                                    Marshal.StructureToPtr(constraint1, search_where.pSearchConstraints, true);
                                                    search_where.searchConstraintCount = 1;
                                                    search_where.searchType = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_SEARCH_TYPE.VZ_WLIST_SEARCH_AND;
                                                    int ret = -1;
                                                    uint iCount = 0;
                                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_WhiteListGetVehicleCount(Form_Main.VcHandles[controlInfo.index], ref iCount, ref search_where);
                                                    Marshal.FreeHGlobal(search_where.pSearchConstraints);
                                                    constraint1.search_string = "";//先清除车牌搜索，不然在识别车牌时这个搜索条件不会释放掉！
                                                    if (iCount == 0)
                                                    {
                                                        // The new row is enabled with alarm off and customer
                                                        // id 1. strCode repeats the plate and strComment is
                                                        // empty.
                                                        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE vehicle = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE();
                                                        vehicle.bAlarm = 0;
                                                        vehicle.bEnable = 1;
                                                        vehicle.uCustomerID = 1;
                                                        vehicle.strPlateID = childdt.Rows[i]["plateNumber"].ToString();
                                                        DateTime h_tmBeginTime = new DateTime();
                                                        // The date and time-of-day columns are joined before
                                                        // parsing, so the begin and the expiry keep both their
                                                        // date and their time. If parsing fails, TryParse leaves
                                                        // DateTime.MinValue.
                                                        DateTime.TryParse(childdt.Rows[i]["BeginDate"].ToString() + " " + childdt.Rows[i]["BeginTime"].ToString(), out h_tmBeginTime);
                                                        DateTime h_tmValidDate = new DateTime();
                                                        DateTime.TryParse(childdt.Rows[i]["ValidDate"].ToString() + " " + childdt.Rows[i]["ValidTime"].ToString(), out h_tmValidDate);
                                                        // Clamped to MaxTime. A failed parse leaves
                                                        // DateTime.MinValue, which passes the cap and
                                                        // becomes year 1, month 1, day 1, 00:00:00 in the
                                                        // fields below.
                                                        if (h_tmValidDate > MaxTime)
                                                        {
                                                            h_tmValidDate = MaxTime;
                                                        }
                                                        // Each part goes through ToString and Int16.Parse,
                                                        // which turns the int component into a short. Years
                                                        // 1 to 9999 and the smaller components all fit.
                                                        vehicle.struTMEnable.nHour = Int16.Parse(h_tmBeginTime.Hour.ToString());
                                                        vehicle.struTMEnable.nMin = Int16.Parse(h_tmBeginTime.Minute.ToString());
                                                        vehicle.struTMEnable.nSec = Int16.Parse(h_tmBeginTime.Second.ToString());
                                                        vehicle.struTMEnable.nYear = Int16.Parse(h_tmBeginTime.Year.ToString());
                                                        vehicle.struTMEnable.nMonth = Int16.Parse(h_tmBeginTime.Month.ToString());
                                                        vehicle.struTMEnable.nMDay = Int16.Parse(h_tmBeginTime.Day.ToString());
                                                        vehicle.struTMOverdule.nHour = Int16.Parse(h_tmValidDate.Hour.ToString());
                                                        vehicle.struTMOverdule.nMin = Int16.Parse(h_tmValidDate.Minute.ToString());
                                                        vehicle.struTMOverdule.nSec = Int16.Parse(h_tmValidDate.Second.ToString());
                                                        vehicle.struTMOverdule.nYear = Int16.Parse(h_tmValidDate.Year.ToString());
                                                        vehicle.struTMOverdule.nMonth = Int16.Parse(h_tmValidDate.Month.ToString());
                                                        vehicle.struTMOverdule.nMDay = Int16.Parse(h_tmValidDate.Day.ToString());
                                                        // Both time limits and the time-segment flag are
                                                        // switched on, so the camera applies the begin and
                                                        // expiry just set. iColor and iPlateType are fixed
                                                        // at 0.
                                                        vehicle.bUsingTimeSeg = 1;
                                                        vehicle.bEnableTMEnable = 1;
                                                        vehicle.bEnableTMOverdule = 1;
                                                        vehicle.iColor = 0;
                                                        vehicle.iPlateType = 0;
                                                        vehicle.strCode = childdt.Rows[i]["plateNumber"].ToString();
                                                        vehicle.strComment = "";
                                                        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_ROW row = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_ROW();
                                                        // The row holds a pointer to the vehicle, so the
                                                        // vehicle is copied into unmanaged memory for this
                                                        // one-row import and freed right after it, whatever
                                                        // the result. 0 counts as success and is recorded as
                                                        // 新增成功 with opType 2.
                                                        row.pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(vehicle));
                                                        Marshal.StructureToPtr(vehicle, row.pVehicle, true);
                                                        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_IMPORT_RESULT vzImRetT = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_IMPORT_RESULT();
                                                        ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_WhiteListImportRows(Form_Main.VcHandles[controlInfo.index], 1, ref row, ref vzImRetT);
                                                        Marshal.FreeHGlobal(row.pVehicle);
                                                        if (ret == 0)
                                                        {
                                                            isSuccess = true;
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增成功");
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1, "新增成功", controlInfo.cCameraIP, controlInfo.cName);
                                                        }
                                                        else
                                                        {

                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0, "新增失败", controlInfo.cCameraIP, controlInfo.cName);
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增失败");

                                                        }

                                                    }
                                                    else
                                                    {
                                                        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE vehicle = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE();
                                                        // The update sets uVehicleID to 1 and leaves color,
                                                        // plate type, code and comment at the struct's
                                                        // defaults. The update call matches the entry by
                                                        // strPlateID.
                                                        vehicle.uVehicleID = 1;
                                                        vehicle.bAlarm = 0;
                                                        vehicle.bEnable = 1;
                                                        vehicle.uCustomerID = 1;
                                                        vehicle.strPlateID = childdt.Rows[i]["plateNumber"].ToString();
                                                        DateTime h_tmBeginTime = new DateTime();
                                                        DateTime.TryParse(childdt.Rows[i]["BeginDate"].ToString() + " " + childdt.Rows[i]["BeginTime"].ToString(), out h_tmBeginTime);
                                                        DateTime h_tmValidDate = new DateTime();
                                                        DateTime.TryParse(childdt.Rows[i]["ValidDate"].ToString() + " " + childdt.Rows[i]["ValidTime"].ToString(), out h_tmValidDate);
                                                        if (h_tmValidDate > MaxTime)
                                                        {
                                                            h_tmValidDate = MaxTime;
                                                        }
                                                        vehicle.struTMEnable.nHour = Int16.Parse(h_tmBeginTime.Hour.ToString());
                                                        vehicle.struTMEnable.nMin = Int16.Parse(h_tmBeginTime.Minute.ToString());
                                                        vehicle.struTMEnable.nSec = Int16.Parse(h_tmBeginTime.Second.ToString());
                                                        vehicle.struTMEnable.nYear = Int16.Parse(h_tmBeginTime.Year.ToString());
                                                        vehicle.struTMEnable.nMonth = Int16.Parse(h_tmBeginTime.Month.ToString());
                                                        vehicle.struTMEnable.nMDay = Int16.Parse(h_tmBeginTime.Day.ToString());
                                                        vehicle.struTMOverdule.nHour = Int16.Parse(h_tmValidDate.Hour.ToString());
                                                        vehicle.struTMOverdule.nMin = Int16.Parse(h_tmValidDate.Minute.ToString());
                                                        vehicle.struTMOverdule.nSec = Int16.Parse(h_tmValidDate.Second.ToString());
                                                        vehicle.struTMOverdule.nYear = Int16.Parse(h_tmValidDate.Year.ToString());
                                                        vehicle.struTMOverdule.nMonth = Int16.Parse(h_tmValidDate.Month.ToString());
                                                        vehicle.struTMOverdule.nMDay = Int16.Parse(h_tmValidDate.Day.ToString());
                                                        vehicle.bUsingTimeSeg = 1;
                                                        vehicle.bEnableTMEnable = 1;
                                                        vehicle.bEnableTMOverdule = 1;
                                                        // The struct goes by ref, so it is marshaled only
                                                        // for this call and no unmanaged block needs
                                                        // freeing. 0 counts as success, and both outcomes
                                                        // write SaveDownLog with opType 3.
                                                        ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_WhiteListUpdateVehicleByPlateID(Form_Main.VcHandles[controlInfo.index], ref vehicle);
                                                        if (ret == 0)
                                                        {
                                                            isSuccess = true;
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "修改成功");
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 1, "修改成功", controlInfo.cCameraIP, controlInfo.cName);
                                                        }
                                                        else
                                                        {
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 0, "修改失败", controlInfo.cCameraIP, controlInfo.cName);
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "修改失败");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // This half runs the same search, import and update
                                                    // steps as the zsc3 1 half, through the VzClientSDK
                                                    // bindings.
                                                    Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT constraint1 = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT();

                                                    constraint1.key = "PlateID";

                                                    constraint1.search_string = childdt.Rows[i]["plateNumber"].ToString();

                                                    Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE search_where = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE();
                                                    // As in the other half, the constraint block lives
                                                    // only for the count call and is freed before the
                                                    // result is used.
                                                    search_where.pSearchConstraints = Marshal.AllocHGlobal(Marshal.SizeOf(constraint1));
                                                    Marshal.StructureToPtr(constraint1, search_where.pSearchConstraints, true);
                                                    search_where.searchConstraintCount = 1;
                                                    search_where.searchType = Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_SEARCH_TYPE.VZ_WLIST_SEARCH_AND;
                                                    int ret = -1;
                                                    uint iCount = 0;
                                                    Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_WhiteListGetVehicleCount(Form_Main.VcHandles[controlInfo.index], ref iCount, ref search_where);
                                                    Marshal.FreeHGlobal(search_where.pSearchConstraints);
                                                    constraint1.search_string = "";//先清除车牌搜索，不然在识别车牌时这个搜索条件不会释放掉！
                                                    if (iCount == 0)
                                                    {
                                                        Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_VEHICLE vehicle = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_VEHICLE();
                                                        vehicle.bAlarm = 0;
                                                        vehicle.bEnable = 1;
                                                        vehicle.uCustomerID = 1;
                                                        vehicle.strPlateID = childdt.Rows[i]["plateNumber"].ToString();
                                                        DateTime h_tmBeginTime = new DateTime();
                                                        DateTime.TryParse(childdt.Rows[i]["BeginDate"].ToString() + " " + childdt.Rows[i]["BeginTime"].ToString(), out h_tmBeginTime);
                                                        DateTime h_tmValidDate = new DateTime();
                                                        DateTime.TryParse(childdt.Rows[i]["ValidDate"].ToString() + " " + childdt.Rows[i]["ValidTime"].ToString(), out h_tmValidDate);
                                                        if (h_tmValidDate > MaxTime)
                                                        {
                                                            h_tmValidDate = MaxTime;
                                                        }
                                                        vehicle.struTMEnable.nHour = Int16.Parse(h_tmBeginTime.Hour.ToString());
                                                        vehicle.struTMEnable.nMin = Int16.Parse(h_tmBeginTime.Minute.ToString());
                                                        vehicle.struTMEnable.nSec = Int16.Parse(h_tmBeginTime.Second.ToString());
                                                        vehicle.struTMEnable.nYear = Int16.Parse(h_tmBeginTime.Year.ToString());
                                                        vehicle.struTMEnable.nMonth = Int16.Parse(h_tmBeginTime.Month.ToString());
                                                        vehicle.struTMEnable.nMDay = Int16.Parse(h_tmBeginTime.Day.ToString());
                                                        vehicle.struTMOverdule.nHour = Int16.Parse(h_tmValidDate.Hour.ToString());
                                                        vehicle.struTMOverdule.nMin = Int16.Parse(h_tmValidDate.Minute.ToString());
                                                        vehicle.struTMOverdule.nSec = Int16.Parse(h_tmValidDate.Second.ToString());
                                                        vehicle.struTMOverdule.nYear = Int16.Parse(h_tmValidDate.Year.ToString());
                                                        vehicle.struTMOverdule.nMonth = Int16.Parse(h_tmValidDate.Month.ToString());
                                                        vehicle.struTMOverdule.nMDay = Int16.Parse(h_tmValidDate.Day.ToString());
                                                        vehicle.bUsingTimeSeg = 1;
                                                        vehicle.bEnableTMEnable = 1;
                                                        vehicle.bEnableTMOverdule = 1;
                                                        vehicle.iColor = 0;
                                                        vehicle.iPlateType = 0;
                                                        vehicle.strCode = childdt.Rows[i]["plateNumber"].ToString();
                                                        vehicle.strComment = "";
                                                        Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_ROW row = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_ROW();
                                                        // This one-row import block is freed right after the
                                                        // call, before the result decides success.
                                                        row.pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(vehicle));
                                                        Marshal.StructureToPtr(vehicle, row.pVehicle, true);
                                                        Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT vzImRetT = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT();             
                                                        ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_WhiteListImportRows(Form_Main.VcHandles[controlInfo.index], 1, ref row, ref vzImRetT);
                                                        Marshal.FreeHGlobal(row.pVehicle);
                                                        if (ret == 0)
                                                        {
                                                            isSuccess = true;
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增成功");
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1, "新增成功", controlInfo.cCameraIP, controlInfo.cName);
                                                        }
                                                        else
                                                        {

                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0, "新增失败", controlInfo.cCameraIP, controlInfo.cName);
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增失败");

                                                        }

                                                    }
                                                    else
                                                    {
                                                        // The update path fills the same fields as in the
                                                        // zsc3 1 half, only through the VzClientSDK types.
                                                        Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_VEHICLE vehicle2 = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_VEHICLE();
                                                        vehicle2.uVehicleID = 1;
                                                        vehicle2.bAlarm = 0;
                                                        vehicle2.bEnable = 1;
                                                        vehicle2.uCustomerID = 1;
                                                        vehicle2.strPlateID = childdt.Rows[i]["plateNumber"].ToString();
                                                        DateTime h_tmBeginTime = new DateTime();
                                                        DateTime.TryParse(childdt.Rows[i]["BeginDate"].ToString() + " " + childdt.Rows[i]["BeginTime"].ToString(), out h_tmBeginTime);
                                                        DateTime h_tmValidDate = new DateTime();
                                                        DateTime.TryParse(childdt.Rows[i]["ValidDate"].ToString() + " " + childdt.Rows[i]["ValidTime"].ToString(), out h_tmValidDate);
                                                        if (h_tmValidDate > MaxTime)
                                                        {
                                                            h_tmValidDate = MaxTime;
                                                        }
                                                        vehicle2.struTMEnable.nHour = Int16.Parse(h_tmBeginTime.Hour.ToString());
                                                        vehicle2.struTMEnable.nMin = Int16.Parse(h_tmBeginTime.Minute.ToString());
                                                        vehicle2.struTMEnable.nSec = Int16.Parse(h_tmBeginTime.Second.ToString());
                                                        vehicle2.struTMEnable.nYear = Int16.Parse(h_tmBeginTime.Year.ToString());
                                                        vehicle2.struTMEnable.nMonth = Int16.Parse(h_tmBeginTime.Month.ToString());
                                                        vehicle2.struTMEnable.nMDay = Int16.Parse(h_tmBeginTime.Day.ToString());
                                                        vehicle2.struTMOverdule.nHour = Int16.Parse(h_tmValidDate.Hour.ToString());
                                                        vehicle2.struTMOverdule.nMin = Int16.Parse(h_tmValidDate.Minute.ToString());
                                                        vehicle2.struTMOverdule.nSec = Int16.Parse(h_tmValidDate.Second.ToString());
                                                        vehicle2.struTMOverdule.nYear = Int16.Parse(h_tmValidDate.Year.ToString());
                                                        vehicle2.struTMOverdule.nMonth = Int16.Parse(h_tmValidDate.Month.ToString());
                                                        vehicle2.struTMOverdule.nMDay = Int16.Parse(h_tmValidDate.Day.ToString());
                                                        vehicle2.bUsingTimeSeg = 1;
                                                        vehicle2.bEnableTMEnable = 1;
                                                        vehicle2.bEnableTMOverdule = 1;
                                                        ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_WhiteListUpdateVehicleByPlateID(Form_Main.VcHandles[controlInfo.index], ref vehicle2);
                                                        if (ret == 0)
                                                        {
                                                            isSuccess = true;
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "修改成功");
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 1, "修改成功", controlInfo.cCameraIP, controlInfo.cName);
                                                        }
                                                        else
                                                        {
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 0, "修改失败", controlInfo.cCameraIP, controlInfo.cName);
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "修改失败");
                                                        }
                                                    }
                                                }



                                                #endregion
                                            }
                                            else if (controlInfo.cCameraType == 1)
                                            {

                                                #region 批量下载方式为：千易  协议
                                                // Type 1 parses only the date columns, so begin and
                                                // end both fall at midnight of their day, and the
                                                // end is clamped to MaxTime. A failed parse leaves
                                                // DateTime.MinValue, whose yyyyMMddHHmmss text
                                                // begins with 0001.
                                                DateTime qycBeginTim2e = new DateTime();
                                                DateTime.TryParse(childdt.Rows[i]["BeginDate"].ToString(), out qycBeginTim2e);
                                                DateTime qycEndTim2e = new DateTime();
                                                DateTime.TryParse(childdt.Rows[i]["ValidDate"].ToString(), out qycEndTim2e);
                                                if (qycEndTim2e > MaxTime)
                                                {
                                                    qycEndTim2e = MaxTime;
                                                }



                                                // The plate and the two 14-character timestamps go
                                                // into 16-byte fields encoded with Encoding.Default.
                                                // A plate whose encoding exceeds 16 bytes makes
                                                // CopyTo throw and ends the whole pass in the outer
                                                // catch.
                                                QYNetSDK.T_LprResult m_stnatestLpr = new QYNetSDK.T_LprResult();
                                                byte[] plateBytes = Encoding.Default.GetBytes(childdt.Rows[i]["plateNumber"].ToString());
                                                m_stnatestLpr.LprResult = new byte[16];
                                                plateBytes.CopyTo(m_stnatestLpr.LprResult, 0);
                                                byte[] startTimeBytes = Encoding.Default.GetBytes(qycBeginTim2e.ToString("yyyyMMddHHmmss"));
                                                m_stnatestLpr.StartTime = new byte[16];
                                                startTimeBytes.CopyTo(m_stnatestLpr.StartTime, 0);
                                                byte[] endTimeBytes = Encoding.Default.GetBytes(qycEndTim2e.ToString("yyyyMMddHHmmss"));
                                                m_stnatestLpr.EndTime = new byte[16];
                                                endTimeBytes.CopyTo(m_stnatestLpr.EndTime, 0);
                                                QYNetSDK.T_BlackWhiteListCount m_stBlackWhiteListCount = new QYNetSDK.T_BlackWhiteListCount();
                                                // uiCount 1 matches the single T_LprResult passed
                                                // with it.
                                                m_stBlackWhiteListCount.uiCount = 1;
                                                //20201127修改导入相机  不管 ZNLPR还是LPR相机  避免导入C盘报错
                                                string dir = Application.StartupPath + @"\Logs\tempFiles";
                                                if (!Directory.Exists(dir))
                                                {
                                                    Directory.CreateDirectory(dir);
                                                }
                                                // Each row gets its own temporary file named from
                                                // the plate and the row position: row 3 with plate
                                                // A1 gives lprA1_3.ini in Logs\tempFiles. Any
                                                // leftover file of that name is deleted first.
                                                // Net_BlackWhiteListSetup receives the path, and
                                                // Net_BlackWhiteListSend receives the same path only
                                                // when Setup returned 0.
                                                string path = dir + @"\" + "lpr" + childdt.Rows[i]["plateNumber"].ToString() + "_" + i + ".ini";
                                                if (File.Exists(path))
                                                {
                                                    File.Delete(path);
                                                }
                                                byte[] paBytes3 = Encoding.Default.GetBytes(path);//这里必须采用默认编码
                                                m_stBlackWhiteListCount.aucLplPath = new byte[256];
                                                paBytes3.CopyTo(m_stBlackWhiteListCount.aucLplPath, 0);
                                                // q carries Setup's result, and Send's result
                                                // replaces it when Setup returned 0, so one value
                                                // decides the outcome. A non-zero q from either step
                                                // records 新增失败.
                                                int q = QYNetSDK.Net_BlackWhiteListSetup(ref m_stnatestLpr, ref m_stBlackWhiteListCount);
                                                if (q == 0)
                                                {
                                                    QYNetSDK.T_BlackWhiteList m_stBlackWhiteList = new QYNetSDK.T_BlackWhiteList();
                                                    m_stBlackWhiteList.LprMode = 1;//4 防冲撞黑白名单    1 标准识别相机（智能模式）
                                                    m_stBlackWhiteList.Lprnew = 1;//LPR相机的板子为1
                                                    // The send buffer is filled from the same encoded
                                                    // path bytes as the setup buffer, so both calls name
                                                    // the same file.
                                                    m_stBlackWhiteList.aucLplPath = new byte[256];
                                                    paBytes3.CopyTo(m_stBlackWhiteList.aucLplPath, 0);
                                                    q = QYNetSDK.Net_BlackWhiteListSend(Form_Main.QYHandles[controlInfo.index], ref m_stBlackWhiteList);
                                                }
                                                else
                                                {
                                                    WLog.Save(controlInfo.cCameraIP + " |" + "白名单文件生成失败，请换到D盘");

                                                }
                                                // The temporary file is deleted after every attempt,
                                                // whether it succeeded or not, so Logs\tempFiles
                                                // keeps no per-row files.
                                                if (File.Exists(path))
                                                {
                                                    File.Delete(path);
                                                }
                                                if (q != 0)
                                                {
                                                    SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0, "新增失败", controlInfo.cCameraIP, controlInfo.cName);
                                                    WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增失败");
                                                }
                                                else
                                                {
                                                    isSuccess = true;
                                                    SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1, "新增成功", controlInfo.cCameraIP, controlInfo.cName);
                                                    WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增成功");
                                                }

                                                #endregion
                                            }
                                            else if (controlInfo.cCameraType == 4)
                                            {
                                                #region 批量下载方式为：大华  协议 SDK

                                                // Type 4 joins the BeginDate and BeginTime columns
                                                // for the begin, and the ValidDate and ValidTime
                                                // columns for the end.
                                                DateTime h_tmBeginTime = new DateTime();
                                                DateTime.TryParse(childdt.Rows[i]["BeginDate"].ToString() + " " + childdt.Rows[i]["BeginTime"].ToString(), out h_tmBeginTime);

                                                DateTime h_tmValidDate = new DateTime();
                                                DateTime.TryParse(childdt.Rows[i]["ValidDate"].ToString() + " " + childdt.Rows[i]["ValidTime"].ToString(), out h_tmValidDate);
                                                // The end is capped at MaxTime. A failed parse of
                                                // either joined string leaves DateTime.MinValue,
                                                // which goes through NET_TIME.FromDateTime
                                                // unchanged.
                                                if (h_tmValidDate > MaxTime)
                                                {
                                                    h_tmValidDate = MaxTime;
                                                }
                                                // zsc3 2 uses the OEM NETClient types and any other
                                                // value the plain ones. Both halves look the plate
                                                // up first and then update the found record or add a
                                                // new one.
                                                if (controlInfo.zsc3 == 2)
                                                {

                                                    // A record number above 0 means the camera already
                                                    // holds this plate. That record is then sent again
                                                    // with nRecordNo set and an update operation, and 0
                                                    // or less leads to an add.
                                                    int record = GetDaHuaRecordNoByPlate(childdt.Rows[i]["plateNumber"].ToString(), Form_Main.DHHandles[controlInfo.index], controlInfo.zsc3);
                                                    if (record > 0)
                                                    {
                                                        NET_TRAFFIC_LIST_RECORD trafficListRecord = new NET_TRAFFIC_LIST_RECORD();
                                                        trafficListRecord.dwSize = (uint)Marshal.SizeOf(typeof(NET_TRAFFIC_LIST_RECORD));
                                                        // The authority array gets 16 entries, each with its
                                                        // dwSize set, so every element of the marshaled
                                                        // array carries its size. Only entry 0 is filled,
                                                        // and nAuthrityNum says one entry is in use.
                                                        trafficListRecord.stAuthrityTypes = new NET_AUTHORITY_TYPE[16];
                                                        for (int j = 0; j < 16; j++)
                                                        {
                                                            trafficListRecord.stAuthrityTypes[j].dwSize = (uint)(Marshal.SizeOf(typeof(NET_AUTHORITY_TYPE)));
                                                        }

                                                        trafficListRecord.nAuthrityNum = 1;
                                                        trafficListRecord.stAuthrityTypes[0].emAuthorityType = EM_NET_AUTHORITY_TYPE.EM_NET_AUTHORITY_CONTROL_GATE;
                                                        trafficListRecord.stAuthrityTypes[0].bAuthorityEnable = true;
                                                        trafficListRecord.szPlateNumber = childdt.Rows[i]["plateNumber"].ToString();
                                                        trafficListRecord.szMasterOfCar = childdt.Rows[i]["plateNumber"].ToString();
                                                        // Begin and cancel come from the parsed begin and
                                                        // the capped end. Plate color, plate type, vehicle
                                                        // color and vehicle type are the same fixed values
                                                        // for every row, and szMasterOfCar repeats the
                                                        // plate.
                                                        trafficListRecord.stBeginTime = NET_TIME.FromDateTime(h_tmBeginTime);
                                                        trafficListRecord.stCancelTime = NET_TIME.FromDateTime(h_tmValidDate);
                                                        trafficListRecord.emPlateColor = EM_NET_PLATE_COLOR_TYPE.EM_NET_PLATE_COLOR_BLUE;
                                                        trafficListRecord.emPlateType = EM_NET_PLATE_TYPE.EM_NET_PLATE_TYPE_BLUE;
                                                        trafficListRecord.emVehicleColor = EM_NET_VEHICLE_COLOR_TYPE.EM_NET_VEHICLE_COLOR_BLACK;
                                                        trafficListRecord.emVehicleType = EM_NET_VEHICLE_TYPE.EM_NET_VEHICLE_TYPE_OTHER_TWO_WHEELED_VEHICLE;
                                                        trafficListRecord.nRecordNo = record;
                                                        var stuMemberGroupInfo = new NET_UPDATE_RECORD_INFO();
                                                        stuMemberGroupInfo.dwSize = (uint)(Marshal.SizeOf(typeof(NET_UPDATE_RECORD_INFO)));
                                                        // Two unmanaged blocks are chained. The first holds
                                                        // the record, the second the update-info struct
                                                        // whose pRecordInfo points to the first, and the
                                                        // input struct's pstOpreateInfo points to the
                                                        // second. Both stay allocated until
                                                        // OperateTrafficList returns and are freed before
                                                        // its result is checked.
                                                        IntPtr currentRel = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_TRAFFIC_LIST_RECORD)));
                                                        Marshal.StructureToPtr(trafficListRecord, currentRel, true);
                                                        stuMemberGroupInfo.pRecordInfo = currentRel;

                                                        NET_IN_OPERATE_TRAFFIC_LIST_RECORD memmergeInfo = new NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                                        memmergeInfo.dwSize = (uint)(Marshal.SizeOf(typeof(NET_IN_OPERATE_TRAFFIC_LIST_RECORD)));
                                                        memmergeInfo.emOperateType = EM_RECORD_OPERATE_TYPE.NET_RECORD_OPERATE_UPDATE;
                                                        memmergeInfo.emRecordType = EM_NET_RECORD_TYPE.NET_RECORD_TRAFFICREDLIST;

                                                        IntPtr memberRel = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_UPDATE_RECORD_INFO)));
                                                        Marshal.StructureToPtr(stuMemberGroupInfo, memberRel, true);
                                                        memmergeInfo.pstOpreateInfo = memberRel;

                                                        NET_OUT_OPERATE_TRAFFIC_LIST_RECORD memmergeret = new NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                                        memmergeret.dwSize = (uint)(Marshal.SizeOf(typeof(NET_OUT_OPERATE_TRAFFIC_LIST_RECORD)));
                                                        bool bret = Park_cameraSDK.DaHua.OEM.NETClient.OperateTrafficList(Form_Main.DHHandles[controlInfo.index], memmergeInfo, ref memmergeret, ch);
                                                        Marshal.FreeHGlobal(currentRel);
                                                        Marshal.FreeHGlobal(memberRel);
                                                        // On failure GetLastError is read twice, once for
                                                        // the SaveDownLog message and once for the WLog
                                                        // line.
                                                        if (!bret)
                                                        {
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 0, "修改失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError(), controlInfo.cCameraIP, controlInfo.cName);
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "修改失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
                                                        }
                                                        else
                                                        {
                                                            isSuccess = true;
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "修改成功");
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 1, "修改成功", controlInfo.cCameraIP, controlInfo.cName);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The add path builds the record the same way but
                                                        // without nRecordNo, wraps it in
                                                        // NET_INSERT_RECORD_INFO and sends it with the add
                                                        // operation.
                                                        NET_TRAFFIC_LIST_RECORD trafficListRecord = new NET_TRAFFIC_LIST_RECORD();
                                                        trafficListRecord.dwSize = (uint)Marshal.SizeOf(typeof(NET_TRAFFIC_LIST_RECORD));
                                                        trafficListRecord.stAuthrityTypes = new NET_AUTHORITY_TYPE[16];
                                                        for (int j = 0; j < 16; j++)
                                                        {
                                                            trafficListRecord.stAuthrityTypes[j].dwSize = (uint)(Marshal.SizeOf(typeof(NET_AUTHORITY_TYPE)));
                                                        }

                                                        trafficListRecord.nAuthrityNum = 1;
                                                        trafficListRecord.stAuthrityTypes[0].emAuthorityType = EM_NET_AUTHORITY_TYPE.EM_NET_AUTHORITY_CONTROL_GATE;
                                                        trafficListRecord.stAuthrityTypes[0].bAuthorityEnable = true;
                                                        trafficListRecord.szPlateNumber = childdt.Rows[i]["plateNumber"].ToString();
                                                        trafficListRecord.szMasterOfCar = childdt.Rows[i]["plateNumber"].ToString();
                                                        trafficListRecord.stBeginTime = NET_TIME.FromDateTime(h_tmBeginTime);
                                                        trafficListRecord.stCancelTime = NET_TIME.FromDateTime(h_tmValidDate);
                                                        trafficListRecord.emPlateColor = EM_NET_PLATE_COLOR_TYPE.EM_NET_PLATE_COLOR_BLUE;
                                                        trafficListRecord.emPlateType = EM_NET_PLATE_TYPE.EM_NET_PLATE_TYPE_BLUE;
                                                        trafficListRecord.emVehicleColor = EM_NET_VEHICLE_COLOR_TYPE.EM_NET_VEHICLE_COLOR_BLACK;
                                                        trafficListRecord.emVehicleType = EM_NET_VEHICLE_TYPE.EM_NET_VEHICLE_TYPE_OTHER_TWO_WHEELED_VEHICLE;
                                                        var stuMemberGroupInfo = new NET_INSERT_RECORD_INFO();
                                                        stuMemberGroupInfo.dwSize = (uint)(Marshal.SizeOf(typeof(NET_INSERT_RECORD_INFO)));
                                                        IntPtr currentRel = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_TRAFFIC_LIST_RECORD)));
                                                        Marshal.StructureToPtr(trafficListRecord, currentRel, true);
                                                        stuMemberGroupInfo.pRecordInfo = currentRel;

                                                        NET_IN_OPERATE_TRAFFIC_LIST_RECORD memmergeInfo = new NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                                        memmergeInfo.dwSize = (uint)(Marshal.SizeOf(typeof(NET_IN_OPERATE_TRAFFIC_LIST_RECORD)));
                                                        // NET_RECORD_OPERATE_ADD is the only field that
                                                        // separates this request from the update request
                                                        // above, apart from the wrapper type.
                                                        memmergeInfo.emOperateType = EM_RECORD_OPERATE_TYPE.NET_RECORD_OPERATE_ADD;
                                                        memmergeInfo.emRecordType = EM_NET_RECORD_TYPE.NET_RECORD_TRAFFICREDLIST;

                                                        IntPtr memberRel = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_INSERT_RECORD_INFO)));
                                                        Marshal.StructureToPtr(stuMemberGroupInfo, memberRel, true);
                                                        memmergeInfo.pstOpreateInfo = memberRel;

                                                        NET_OUT_OPERATE_TRAFFIC_LIST_RECORD memmergeret = new NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                                        memmergeret.dwSize = (uint)(Marshal.SizeOf(typeof(NET_OUT_OPERATE_TRAFFIC_LIST_RECORD)));
                                                        bool bret = Park_cameraSDK.DaHua.OEM.NETClient.OperateTrafficList(Form_Main.DHHandles[controlInfo.index], memmergeInfo, ref memmergeret, ch);
                                                        Marshal.FreeHGlobal(currentRel);
                                                        Marshal.FreeHGlobal(memberRel);
                                                        if (!bret)
                                                        {
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0, "新增失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError(), controlInfo.cCameraIP, controlInfo.cName);
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
                                                        }
                                                        else
                                                        {
                                                            isSuccess = true;
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增成功");
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1, "新增成功", controlInfo.cCameraIP, controlInfo.cName);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The same lookup, then update or add, runs through
                                                    // the types outside the OEM namespace, with the same
                                                    // block chaining and freeing order.
                                                    int record = GetDaHuaRecordNoByPlate(childdt.Rows[i]["plateNumber"].ToString(), Form_Main.DHHandles[controlInfo.index], controlInfo.zsc3);
                                                    if (record > 0)
                                                    {
                                                        Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD trafficListRecord = new Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD();
                                                        trafficListRecord.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD));
                                                        trafficListRecord.stAuthrityTypes = new Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE[16];
                                                        for (int j = 0; j < 16; j++)
                                                        {
                                                            trafficListRecord.stAuthrityTypes[j].dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE)));
                                                        }

                                                        trafficListRecord.nAuthrityNum = 1;
                                                        trafficListRecord.stAuthrityTypes[0].emAuthorityType = Park_cameraSDK.DaHua.EM_NET_AUTHORITY_TYPE.EM_NET_AUTHORITY_CONTROL_GATE;
                                                        trafficListRecord.stAuthrityTypes[0].bAuthorityEnable = true;
                                                        trafficListRecord.szPlateNumber = childdt.Rows[i]["plateNumber"].ToString();
                                                        trafficListRecord.szMasterOfCar = childdt.Rows[i]["plateNumber"].ToString();
                                                        trafficListRecord.stBeginTime = Park_cameraSDK.DaHua.NET_TIME.FromDateTime(h_tmBeginTime);
                                                        trafficListRecord.stCancelTime = Park_cameraSDK.DaHua.NET_TIME.FromDateTime(h_tmValidDate);
                                                        trafficListRecord.emPlateColor = Park_cameraSDK.DaHua.EM_NET_PLATE_COLOR_TYPE.EM_NET_PLATE_COLOR_BLUE;
                                                        trafficListRecord.emPlateType = Park_cameraSDK.DaHua.EM_NET_PLATE_TYPE.EM_NET_PLATE_TYPE_BLUE;
                                                        trafficListRecord.emVehicleColor = Park_cameraSDK.DaHua.EM_NET_VEHICLE_COLOR_TYPE.EM_NET_VEHICLE_COLOR_BLACK;
                                                        trafficListRecord.emVehicleType = Park_cameraSDK.DaHua.EM_NET_VEHICLE_TYPE.EM_NET_VEHICLE_TYPE_OTHER_TWO_WHEELED_VEHICLE;
                                                        trafficListRecord.nRecordNo = record;
                                                        var stuMemberGroupInfo = new Park_cameraSDK.DaHua.NET_UPDATE_RECORD_INFO();
                                                        stuMemberGroupInfo.dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_UPDATE_RECORD_INFO)));
                                                        IntPtr currentRel = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD)));
                                                        Marshal.StructureToPtr(trafficListRecord, currentRel, true);
                                                        stuMemberGroupInfo.pRecordInfo = currentRel;

                                                        Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD memmergeInfo = new Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                                        memmergeInfo.dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD)));
                                                        memmergeInfo.emOperateType = Park_cameraSDK.DaHua.EM_RECORD_OPERATE_TYPE.NET_RECORD_OPERATE_UPDATE;
                                                        memmergeInfo.emRecordType = Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE.NET_RECORD_TRAFFICREDLIST;

                                                        IntPtr memberRel = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_UPDATE_RECORD_INFO)));
                                                        Marshal.StructureToPtr(stuMemberGroupInfo, memberRel, true);
                                                        memmergeInfo.pstOpreateInfo = memberRel;

                                                        Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD memmergeret = new Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                                        memmergeret.dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD)));
                                                        bool bret = Park_cameraSDK.DaHua.NETClient.OperateTrafficList(Form_Main.DHHandles[controlInfo.index], memmergeInfo, ref memmergeret, ch);
                                                        Marshal.FreeHGlobal(currentRel);
                                                        Marshal.FreeHGlobal(memberRel);
                                                        if (!bret)
                                                        {
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 0, "修改失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError(), controlInfo.cCameraIP, controlInfo.cName);
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "修改失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError());
                                                        }
                                                        else
                                                        {
                                                            isSuccess = true;
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "修改成功");
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 3, Form_Main.user.userName, 1, "修改成功", controlInfo.cCameraIP, controlInfo.cName);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD trafficListRecord = new Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD();
                                                        trafficListRecord.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD));
                                                        trafficListRecord.stAuthrityTypes = new Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE[16];
                                                        for (int j = 0; j < 16; j++)
                                                        {
                                                            trafficListRecord.stAuthrityTypes[j].dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE)));
                                                        }

                                                        trafficListRecord.nAuthrityNum = 1;
                                                        trafficListRecord.stAuthrityTypes[0].emAuthorityType = Park_cameraSDK.DaHua.EM_NET_AUTHORITY_TYPE.EM_NET_AUTHORITY_CONTROL_GATE;
                                                        trafficListRecord.stAuthrityTypes[0].bAuthorityEnable = true;
                                                        trafficListRecord.szPlateNumber = childdt.Rows[i]["plateNumber"].ToString();
                                                        trafficListRecord.szMasterOfCar = childdt.Rows[i]["plateNumber"].ToString();
                                                        trafficListRecord.stBeginTime = Park_cameraSDK.DaHua.NET_TIME.FromDateTime(h_tmBeginTime);
                                                        trafficListRecord.stCancelTime = Park_cameraSDK.DaHua.NET_TIME.FromDateTime(h_tmValidDate);
                                                        trafficListRecord.emPlateColor = Park_cameraSDK.DaHua.EM_NET_PLATE_COLOR_TYPE.EM_NET_PLATE_COLOR_BLUE;
                                                        trafficListRecord.emPlateType = Park_cameraSDK.DaHua.EM_NET_PLATE_TYPE.EM_NET_PLATE_TYPE_BLUE;
                                                        trafficListRecord.emVehicleColor = Park_cameraSDK.DaHua.EM_NET_VEHICLE_COLOR_TYPE.EM_NET_VEHICLE_COLOR_BLACK;
                                                        trafficListRecord.emVehicleType = Park_cameraSDK.DaHua.EM_NET_VEHICLE_TYPE.EM_NET_VEHICLE_TYPE_OTHER_TWO_WHEELED_VEHICLE;
                                                        var stuMemberGroupInfo = new Park_cameraSDK.DaHua.NET_INSERT_RECORD_INFO();
                                                        stuMemberGroupInfo.dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_INSERT_RECORD_INFO)));
                                                        IntPtr currentRel = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD)));
                                                        Marshal.StructureToPtr(trafficListRecord, currentRel, true);
                                                        stuMemberGroupInfo.pRecordInfo = currentRel;

                                                        Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD memmergeInfo = new Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                                        memmergeInfo.dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD)));
                                                        memmergeInfo.emOperateType = Park_cameraSDK.DaHua.EM_RECORD_OPERATE_TYPE.NET_RECORD_OPERATE_ADD;
                                                        memmergeInfo.emRecordType = Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE.NET_RECORD_TRAFFICREDLIST;

                                                        IntPtr memberRel = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_INSERT_RECORD_INFO)));
                                                        Marshal.StructureToPtr(stuMemberGroupInfo, memberRel, true);
                                                        memmergeInfo.pstOpreateInfo = memberRel;

                                                        Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD memmergeret = new Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                                        memmergeret.dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD)));
                                                        bool bret = Park_cameraSDK.DaHua.NETClient.OperateTrafficList(Form_Main.DHHandles[controlInfo.index], memmergeInfo, ref memmergeret, ch);
                                                        Marshal.FreeHGlobal(currentRel);
                                                        Marshal.FreeHGlobal(memberRel);
                                                        if (!bret)
                                                        {
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0, "新增失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError(), controlInfo.cCameraIP, controlInfo.cName);
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError());
                                                        }
                                                        else
                                                        {
                                                            isSuccess = true;
                                                            WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["BeginDate"].ToString() + " |ValidDate" + childdt.Rows[i]["ValidDate"].ToString() + " |" + "新增成功");
                                                            SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1, "新增成功", controlInfo.cCameraIP, controlInfo.cName);
                                                        }
                                                    }
                                                }

                                                #endregion
                                            }
                                            else if (controlInfo.cCameraType == 8)
                                            {
                                                #region 批量下载方式为：海康   SDK

                                                // Type 8 reads the full beginTime2 and endTime2
                                                // values as text, plus personId, and sends them
                                                // through HKLedUtil. A delete of the plate comes
                                                // first and then an add, so an existing entry is
                                                // replaced. The color text 蓝色 is fixed.
                                                string stime = childdt.Rows[i]["beginTime2"].ToString();
                                                string etime = childdt.Rows[i]["endTime2"].ToString();
                                                string plate = childdt.Rows[i]["plateNumber"].ToString();
                                                string personId = childdt.Rows[i]["personId"].ToString();

                                                string nbcolor = "蓝色";
                                                HKLedUtil.SendDelWhiteCar(Form_Main.HKHandles[controlInfo.index], plate);
                                                HKLedUtil.SendAddWhiteCar(Form_Main.HKHandles[controlInfo.index], personId, plate, nbcolor, stime, etime, 1);
                                                // isSuccess is set without looking at either call's
                                                // outcome, so every type 8 row logs 新增成功 and counts
                                                // as sent.
                                                isSuccess = true;

                                                SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1, "新增成功", controlInfo.cCameraIP, controlInfo.cName);
                                                WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["beginTime2"].ToString() + " |ValidDate" + childdt.Rows[i]["endTime2"].ToString() + " |" + "新增成功");

                                                #endregion
                                            }
                                            else if (controlInfo.cCameraType == 11)
                                            {
                                                #region 批量下载方式为：智诺元凯  SDK

                                                // Type 11 takes the full beginTime2 and endTime2
                                                // values and converts them with
                                                // DateUtil.GetTimeSpan, cast to uint.
                                                Park_cameraSDK.ZNYKTY6.TWhiteListInfo whiteItemEx = new Park_cameraSDK.ZNYKTY6.TWhiteListInfo();
                                                // DateTime.Now is only a starting value. TryParse
                                                // always assigns its out argument, so a failed parse
                                                // leaves DateTime.MinValue, not the current time.
                                                DateTime TempBeginTime = DateTime.Now;
                                                DateTime.TryParse(childdt.Rows[i]["beginTime2"].ToString(), out TempBeginTime);

                                                DateTime TempEndTime = DateTime.Now;
                                                DateTime.TryParse(childdt.Rows[i]["endTime2"].ToString(), out TempEndTime);

                                                string m_whiteListPlateNum = childdt.Rows[i]["plateNumber"].ToString();
                                                // plateID is a 16-byte field and vehicleRemark a
                                                // 32-byte one, and both receive the plate in
                                                // Encoding.Default. A longer encoding makes CopyTo
                                                // throw and ends the pass in the outer catch.
                                                whiteItemEx.plateID = new byte[16];
                                                byte[] paBytes7 = Encoding.Default.GetBytes(m_whiteListPlateNum);//这里必须采用默认编码
                                                paBytes7.CopyTo(whiteItemEx.plateID, 0);
                                                // idx, enable, isBlack and customerID are fixed, and
                                                // both color fields take the same enum value.
                                                // timeOnCreate and timeEnable both come from the
                                                // begin time through DateUtil.GetTimeSpan, cast to
                                                // uint.
                                                whiteItemEx.idx = 2;
                                                whiteItemEx.timeOnCreate = (uint)DateUtil.GetTimeSpan(TempBeginTime);
                                                whiteItemEx.timeEnable = (uint)DateUtil.GetTimeSpan(TempBeginTime);
                                                whiteItemEx.timeOverdue = (uint)DateUtil.GetTimeSpan(TempEndTime);
                                                whiteItemEx.enable = 1;
                                                whiteItemEx.isBlack = 0;
                                                whiteItemEx.vehicleColor = Park_cameraSDK.ZNYKTY6.DEVICE_NET_LPRC_PLATETYPE.lvp_NET_LPRC_YellowPlate;
                                                whiteItemEx.plateType = Park_cameraSDK.ZNYKTY6.DEVICE_NET_LPRC_PLATETYPE.lvp_NET_LPRC_YellowPlate;
                                                whiteItemEx.useTimeSeg = 0;
                                                // timeSeg is sized to 21 elements. The first two
                                                // entries are copied in as zeroed segments and the
                                                // rest keep their default, and useTimeSeg is 0.
                                                whiteItemEx.timeSeg = new Park_cameraSDK.ZNYKTY6.TTimeSeg[21];

                                                List<Park_cameraSDK.ZNYKTY6.TTimeSeg> timeList7V22 = new List<Park_cameraSDK.ZNYKTY6.TTimeSeg>();
                                                timeList7V22.Add(new Park_cameraSDK.ZNYKTY6.TTimeSeg { startMin = 0, offMin = 0 });
                                                timeList7V22.Add(new Park_cameraSDK.ZNYKTY6.TTimeSeg { startMin = 0, offMin = 0 });
                                                Park_cameraSDK.ZNYKTY6.TTimeSeg[] timeAllow7V22 = timeList7V22.ToArray();
                                                timeAllow7V22.CopyTo(whiteItemEx.timeSeg, 0);
                                                whiteItemEx.customerID = 1;
                                                whiteItemEx.vehicleRemark = new byte[32];
                                                byte[] paBytes88 = Encoding.Default.GetBytes(m_whiteListPlateNum);//这里必须采用默认编码
                                                paBytes88.CopyTo(whiteItemEx.vehicleRemark, 0);
                                                Park_cameraSDK.ZNYKTY6.TNetAddWhiteList m_netWhiteItemAddEx = new Park_cameraSDK.ZNYKTY6.TNetAddWhiteList();
                                                m_netWhiteItemAddEx.whiteListInfo = whiteItemEx;
                                                Park_cameraSDK.ZNYKTY6.TNetAddWhiteList_Ret netWhiteItemAddRetEx = new Park_cameraSDK.ZNYKTY6.TNetAddWhiteList_Ret();
                                                int addResult = Park_cameraSDK.ZNYKTY6.LPRYYDSClient_AddOneWhite(Form_Main.DAHandles[controlInfo.index], ref m_netWhiteItemAddEx, ref netWhiteItemAddRetEx);

                                                // addResult 1 counts as success, and any other value
                                                // is recorded as 新增失败 with opType 2.
                                                if (addResult == 1)
                                                {
                                                    isSuccess = true;
                                                    SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 1, "新增成功", controlInfo.cCameraIP, controlInfo.cName);
                                                    WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["beginTime2"].ToString() + " |ValidDate" + childdt.Rows[i]["endTime2"].ToString() + " |" + "新增成功");
                                                }
                                                else
                                                {
                                                    SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime2"].ToString(), childdt.Rows[i]["endTime2"].ToString(), 2, Form_Main.user.userName, 0, "新增失败", controlInfo.cCameraIP, controlInfo.cName);
                                                    WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + " |BeginDate" + childdt.Rows[i]["beginTime2"].ToString() + " |ValidDate" + childdt.Rows[i]["endTime2"].ToString() + " |" + "新增失败");
                                                }

                                                #endregion
                                            }
                                            else if (controlInfo.cCameraType == 12)
                                            {
                                                #region 批量下载方式为：信路通  协议

                                                // Type 12 sends nothing per row. It only appends
                                                // plate-yyyyMMdd, taken from the end time, to
                                                // xltDelPlate. Example: plates A1 and B2 give
                                                // A1-yyyyMMdd$B2-yyyyMMdd, each with its own end
                                                // date. A failed parse leaves DateTime.MinValue and
                                                // writes 00010101.
                                                DateTime TempEndTime = DateTime.Now;
                                                DateTime.TryParse(childdt.Rows[i]["endTime2"].ToString(), out TempEndTime);
                                                string plate = childdt.Rows[i]["plateNumber"].ToString();
                                                if (!string.IsNullOrEmpty(xltDelPlate.ToString()))
                                                {
                                                    xltDelPlate.Append("$");
                                                }
                                                xltDelPlate.Append(plate + "-" + TempEndTime.ToString("yyyyMMdd"));
                                                #endregion
                                            }

                                        }
                                        else
                                        {
                                            #region 删除车牌黑白名单
                                            // Deletion pass. Types 1, 2, 3, 4 and 8 have a branch
                                            // here. Rows on type 11 or any other type without a
                                            // branch leave isSuccess false and count as 下发失败,
                                            // except type 12, which counts every row as 下发中.
                                            if (controlInfo.cCameraType == 2)
                                            {
                                                // Type 2 looks the plate up first and deletes only
                                                // when the lookup returns 1. A plate the camera does
                                                // not hold writes no SaveDownLog row and counts as
                                                // 下发失败.
                                                m_qyPlateNumber.Clear();
                                                m_qycBeginTime.Clear();
                                                m_qycEndTime.Clear();
                                                m_qyWhiteItem_BeginDate.Clear();
                                                m_qyWhiteItem_ValidDate.Clear();
                                                m_qyWhiteItem_BeginTime.Clear();
                                                m_qyWhiteItem_ValidTime.Clear();
                                                m_qyOptType.Clear();
                                                m_qyWhiteItem_ControlType.Clear();
                                                m_qyWhiteItem_CarType.Clear();
                                                m_qyPlateNumber.Append(childdt.Rows[i]["plateNumber"].ToString());
                                                lret = ipcsdk.ICE_IPCSDK_WhiteListFindItem_ByNumber(Form_Main.ICEHandles[controlInfo.index], m_qyPlateNumber.ToString(), m_qycBeginTime, m_qycEndTime, m_qyWhiteItem_BeginDate, m_qyWhiteItem_ValidDate,
                                                m_qyWhiteItem_BeginTime,
                                                m_qyWhiteItem_ValidTime, m_qyOptType, m_qyWhiteItem_ControlType, m_qyWhiteItem_CarType);
                                                if (lret == 1)
                                                {
                                                    // A delete returning 1 counts as success. Both
                                                    // outcomes are recorded with opType 1 and the
                                                    // beginTime and endTime columns of the deletion
                                                    // query.
                                                    lret = ipcsdk.ICE_IPCSDK_WhiteListDeleteItem_ByNumber(Form_Main.ICEHandles[controlInfo.index], childdt.Rows[i]["plateNumber"].ToString());
                                                    if (lret == 1)
                                                    {
                                                        isSuccess = true;
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除成功");
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", controlInfo.cCameraIP, controlInfo.cName);
                                                    }
                                                    else
                                                    {
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除失败");
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败", controlInfo.cCameraIP, controlInfo.cName);
                                                    }

                                                }
                                            }
                                            else if (controlInfo.cCameraType == 3)
                                            {
                                                // Type 3 deletes by plate without a lookup, through
                                                // the C3 bindings for zsc3 1 and VzClientSDK
                                                // otherwise. 0 counts as success.
                                                if (controlInfo.zsc3 == 1)
                                                {
                                                    //zsc3相机
                                                    int ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_WhiteListDeleteVehicle(Form_Main.VcHandles[controlInfo.index], childdt.Rows[i]["plateNumber"].ToString());
                                                    if (ret == 0)
                                                    {
                                                        isSuccess = true;
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除成功");
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", controlInfo.cCameraIP, controlInfo.cName);
                                                    }
                                                    else
                                                    {
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除失败");
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败", controlInfo.cCameraIP, controlInfo.cName);
                                                    }
                                                }
                                                else
                                                {
                                                    int ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_WhiteListDeleteVehicle(Form_Main.VcHandles[controlInfo.index], childdt.Rows[i]["plateNumber"].ToString());
                                                    if (ret == 0)
                                                    {
                                                        isSuccess = true;
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除成功");
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", controlInfo.cCameraIP, controlInfo.cName);
                                                    }
                                                    else
                                                    {
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除失败");
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败", controlInfo.cCameraIP, controlInfo.cName);
                                                    }
                                                }


                                            }
                                            else if (controlInfo.cCameraType == 1)
                                            {
                                                // Type 1 uses the same temporary-file pair of Setup
                                                // and Send as the per-plate add, with Lprnew 2
                                                // instead of 1, and records the outcome as 删除 with
                                                // opType 1. Begin and end come from the full
                                                // beginTime and endTime values and are not capped at
                                                // MaxTime.
                                                DateTime qycBeginTim2e = new DateTime();
                                                DateTime.TryParse(childdt.Rows[i]["beginTime"].ToString(), out qycBeginTim2e);

                                                DateTime qycEndTim2e = new DateTime();
                                                DateTime.TryParse(childdt.Rows[i]["endTime"].ToString(), out qycEndTim2e);

                                                QYNetSDK.T_LprResult m_stnatestLpr = new QYNetSDK.T_LprResult();
                                                byte[] plateBytes = Encoding.Default.GetBytes(childdt.Rows[i]["plateNumber"].ToString());
                                                m_stnatestLpr.LprResult = new byte[16];
                                                plateBytes.CopyTo(m_stnatestLpr.LprResult, 0);

                                                byte[] startTimeBytes = Encoding.Default.GetBytes(qycBeginTim2e.ToString("yyyyMMddHHmmss"));
                                                m_stnatestLpr.StartTime = new byte[16];
                                                startTimeBytes.CopyTo(m_stnatestLpr.StartTime, 0);
                                                byte[] endTimeBytes = Encoding.Default.GetBytes(qycEndTim2e.ToString("yyyyMMddHHmmss"));
                                                m_stnatestLpr.EndTime = new byte[16];
                                                endTimeBytes.CopyTo(m_stnatestLpr.EndTime, 0);
                                                QYNetSDK.T_BlackWhiteListCount m_stBlackWhiteListCount = new QYNetSDK.T_BlackWhiteListCount();
                                                m_stBlackWhiteListCount.uiCount = 1;

                                                //20201127修改导入相机  不管 ZNLPR还是LPR相机  避免导入C盘报错
                                                string dir = Application.StartupPath + @"\Logs\tempFiles";
                                                if (!Directory.Exists(dir))
                                                {
                                                    Directory.CreateDirectory(dir);
                                                }
                                                // The file name pattern matches the add path, so the
                                                // leftover check and the final delete work the same
                                                // way here.
                                                string path = dir + @"\" + "lpr" + childdt.Rows[i]["plateNumber"].ToString() + "_" + i + ".ini";
                                                if (File.Exists(path))
                                                {
                                                    File.Delete(path);
                                                }
                                                byte[] paBytes3 = Encoding.Default.GetBytes(path);//这里必须采用默认编码
                                                m_stBlackWhiteListCount.aucLplPath = new byte[256];
                                                paBytes3.CopyTo(m_stBlackWhiteListCount.aucLplPath, 0);
                                                // Unlike the add path, a non-zero Setup result
                                                // writes no separate WLog line, and the failure
                                                // shows only through the q check below.
                                                int q = QYNetSDK.Net_BlackWhiteListSetup(ref m_stnatestLpr, ref m_stBlackWhiteListCount);
                                                if (q == 0)
                                                {
                                                    QYNetSDK.T_BlackWhiteList m_stBlackWhiteList = new QYNetSDK.T_BlackWhiteList();
                                                    m_stBlackWhiteList.LprMode = 1;//4 防冲撞黑白名单    1 标准识别相机（智能模式）

                                                    //ZNLPR相机的板子为2
                                                    m_stBlackWhiteList.Lprnew = 2;
                                                    m_stBlackWhiteList.aucLplPath = new byte[256];
                                                    paBytes3.CopyTo(m_stBlackWhiteList.aucLplPath, 0);
                                                    q = QYNetSDK.Net_BlackWhiteListSend(Form_Main.QYHandles[controlInfo.index], ref m_stBlackWhiteList);
                                                }
                                                if (File.Exists(path))
                                                {
                                                    File.Delete(path);
                                                }
                                                // As on the add path, q holds Send's result when
                                                // Setup returned 0 and Setup's result otherwise.
                                                if (q != 0)
                                                {
                                                    SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败", controlInfo.cCameraIP, controlInfo.cName);
                                                    WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除失败");
                                                }
                                                else
                                                {
                                                    isSuccess = true;
                                                    SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", controlInfo.cCameraIP, controlInfo.cName);
                                                    WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除成功");
                                                }

                                            }
                                            else if (controlInfo.cCameraType == 4)
                                            {
                                                // Type 4 finds the record number for the plate and
                                                // sends a remove request for it. When nothing is
                                                // found, the number is 0 and the remove request
                                                // still goes out with 0, and OperateTrafficList's
                                                // result alone decides the logged outcome.
                                                if (controlInfo.zsc3 == 2)
                                                {

                                                    NET_REMOVE_RECORD_INFO stRemoveInfo = new NET_REMOVE_RECORD_INFO();
                                                    stRemoveInfo.dwSize = (uint)(Marshal.SizeOf(typeof(NET_REMOVE_RECORD_INFO)));
                                                    stRemoveInfo.nRecordNo = GetDaHuaRecordNoByPlate(childdt.Rows[i]["plateNumber"].ToString(), Form_Main.DHHandles[controlInfo.index], controlInfo.zsc3);
                                                    NET_IN_OPERATE_TRAFFIC_LIST_RECORD memdelInfo = new NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                                    memdelInfo.dwSize = (uint)(Marshal.SizeOf(typeof(NET_IN_OPERATE_TRAFFIC_LIST_RECORD)));
                                                    memdelInfo.emOperateType = EM_RECORD_OPERATE_TYPE.NET_RECORD_OPERATE_REMOVE;
                                                    memdelInfo.emRecordType = EM_NET_RECORD_TYPE.NET_RECORD_TRAFFICREDLIST;
                                                    // Only one unmanaged block is needed here, for the
                                                    // remove info, and it is freed right after the call,
                                                    // before the result is read.
                                                    IntPtr infoRel = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_REMOVE_RECORD_INFO)));
                                                    Marshal.StructureToPtr(stRemoveInfo, infoRel, true);
                                                    memdelInfo.pstOpreateInfo = infoRel;
                                                    NET_OUT_OPERATE_TRAFFIC_LIST_RECORD memdelret = new NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                                    memdelret.dwSize = (uint)(Marshal.SizeOf(typeof(NET_OUT_OPERATE_TRAFFIC_LIST_RECORD)));
                                                    bool bret = Park_cameraSDK.DaHua.OEM.NETClient.OperateTrafficList(Form_Main.DHHandles[controlInfo.index], memdelInfo, ref memdelret, ch);
                                                    Marshal.FreeHGlobal(infoRel);
                                                    if (!bret)
                                                    {
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败:" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError(), controlInfo.cCameraIP, controlInfo.cName);
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除失败:" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
                                                    }
                                                    else
                                                    {
                                                        isSuccess = true;
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", controlInfo.cCameraIP, controlInfo.cName);
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除成功");
                                                    }
                                                }
                                                else
                                                {
                                                    // This is the same remove sequence through the types
                                                    // outside the OEM namespace, using the plain record
                                                    // lookup for zsc3 other than 2.
                                                    Park_cameraSDK.DaHua.NET_REMOVE_RECORD_INFO stRemoveInfo = new Park_cameraSDK.DaHua.NET_REMOVE_RECORD_INFO();
                                                    stRemoveInfo.dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_REMOVE_RECORD_INFO)));
                                                    stRemoveInfo.nRecordNo = GetDaHuaRecordNoByPlate(childdt.Rows[i]["plateNumber"].ToString(), Form_Main.DHHandles[controlInfo.index], controlInfo.zsc3);
                                                    Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD memdelInfo = new Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD();
                                                    memdelInfo.dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_IN_OPERATE_TRAFFIC_LIST_RECORD)));
                                                    memdelInfo.emOperateType = Park_cameraSDK.DaHua.EM_RECORD_OPERATE_TYPE.NET_RECORD_OPERATE_REMOVE;
                                                    memdelInfo.emRecordType = Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE.NET_RECORD_TRAFFICREDLIST;
                                                    IntPtr infoRel = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_REMOVE_RECORD_INFO)));
                                                    Marshal.StructureToPtr(stRemoveInfo, infoRel, true);
                                                    memdelInfo.pstOpreateInfo = infoRel;
                                                    Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD memdelret = new Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD();
                                                    memdelret.dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OUT_OPERATE_TRAFFIC_LIST_RECORD)));
                                                    bool bret = Park_cameraSDK.DaHua.NETClient.OperateTrafficList(Form_Main.DHHandles[controlInfo.index], memdelInfo, ref memdelret, ch);
                                                    Marshal.FreeHGlobal(infoRel);
                                                    if (!bret)
                                                    {
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 0, "删除失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError(), controlInfo.cCameraIP, controlInfo.cName);
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError());
                                                    }
                                                    else
                                                    {
                                                        isSuccess = true;
                                                        SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", controlInfo.cCameraIP, controlInfo.cName);
                                                        WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除成功");
                                                    }
                                                }



                                            }
                                            else if (controlInfo.cCameraType == 8)
                                            {
                                                // Type 8 removes through HKLedUtil.SendDelWhiteCar
                                                // and records 删除成功 without checking an outcome.
                                                string plateName = childdt.Rows[i]["plateNumber"].ToString();
                                                HKLedUtil.SendDelWhiteCar(Form_Main.HKHandles[controlInfo.index], plateName);
                                                isSuccess = true;

                                                SaveDownLog(childdt.Rows[i]["plateNumber"].ToString(), childdt.Rows[i]["beginTime"].ToString(), childdt.Rows[i]["endTime"].ToString(), 1, Form_Main.user.userName, 1, "删除成功", controlInfo.cCameraIP, controlInfo.cName);
                                                WLog.Save(controlInfo.cCameraIP + " |" + childdt.Rows[i]["plateNumber"].ToString() + "在 " + controlInfo.cCameraIP + "  中删除成功");
                                            }

                                            #endregion
                                        }
                                        // Every type except 12 pauses through DateUtil.Delay(400)
                                        // after each row and then counts the row by isSuccess.
                                        // Type 12 adds to reCount with status 下发中, so its summary
                                        // shows every row as sent and none as failed. Example: 20
                                        // rows on a type 3 camera with 2 failures log 成功 18 and 失败
                                        // 2.
                                        if (controlInfo.cCameraType != 12)//信路通 在外面给 整个白名单结束时长
                                        {
                                            //等待类
                                            DateUtil.Delay(400);
                                            if (isSuccess)
                                            {
                                                status = "下发成功";
                                                reCount++;
                                            }
                                            else
                                            {
                                                status = "下发失败";
                                                recCount++;
                                            }
                                            // The row number in this line is i + 1, counted over
                                            // childdt, so skipped type 2 duplicates leave gaps in
                                            // the numbering.
                                            WLog.Save(controlInfo.cCameraIP + " |" + (i + 1) + ": " + " 车牌：" + childdt.Rows[i]["plateNumber"].ToString() + "  " + status);
                                        }
                                        else
                                        {
                                            status = "下发中";
                                            reCount++;
                                        }

                                    }
                                    // Written once per camera, after its per-plate loop. A camera
                                    // served by a successful bulk import never reaches this line.
                                    WLog.Save(controlInfo.cCameraIP + " 下发完成，总共下发成功：" + reCount + "条,失败：" + recCount + "条");

                                    #endregion

                                }
                            }
                        }
                    }
                    // A queryType 1 pass ends by calling the public DownList with queryType 0.
                    // That sets this thread's field and queues the deletion pass on the shared
                    // queue. The deletion pass queues nothing further, because its queryType is 0.
                    // An exception earlier in the pass skips this call, so no deletion pass
                    // follows.
                    if (queryType == 1)
                    {
                        //下载剩余车牌
                        ThreadDown.DownList(downInfo, 0);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged here. Because the outer method is async void, it
                    // could not reach the caller of the public DownList.
                    WLog.Save("下发白名单异常：" + ex.Message);
                }
                return 1;
                
            });
        }


        #region 获取多种相机的白名单下发文件
        /// <summary>
        /// 获取千易相机csv文件
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        private static string GetCSVByA(string cid,int zsc3)
        {
            // Builds the type 1 import file. It queries plate, beginTime and endTime for the
            // camera under the same filter as the per-plate query, writes them with
            // Encoding.Default, and then hands each row to Net_BlackWhiteListSetup together with
            // that file's path. It returns the path, or an empty string when the query throws,
            // finds no rows or the file is not written.
            DataTable childdt = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                if(DBHelper.SQLType == 1)
                {
                    // The plate column is aliased to 车牌号, and the loop below reads it back by that
                    // name, so the alias and the lookup must match.
                    sql.Append("select DISTINCT plateNumber as '车牌号',beginTime,endTime from V_Park_PlateList_Query pl");
                    sql.Append(" INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sql.Append(" WHERE 1=1 and c.cid= " + cid);
                }
                else
                {
                    sql.Append("select DISTINCT plateNumber as '车牌号',beginTime,endTime from V_Park_PlateList pl ");
                    sql.Append(" INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sql.Append(" WHERE 1=1 and c.cid= " + cid);
                }
                // As in the per-plate query, a type 0 request gets the IN filter only when
                // plateNumbers is not empty.
                if (downInfo.type == 0)
                {
                    if (!string.IsNullOrEmpty(downInfo.plateNumbers))
                    {
                        sql.Append(" and pl.plateNumber in (" + QuotePlateList(downInfo.plateNumbers) + ")");
                    }
                }
                else
                {
                    sql.Append(" and (pl.createTime between '" + EscapeSql(downInfo.beginTime) + "' and '" + EscapeSql(downInfo.endTime) + "')");
                }

                childdt = DBHelper.ExecuteDataTable(sql.ToString());

            }
            catch (Exception)
            {

            }
            if (childdt != null && childdt.Rows.Count > 0)
            {
                // Files go into a per-day folder named U盘白名单 under the application's start path,
                // each named with a millisecond timestamp in yyyyMMddHHmmssfff form, here after
                // lpr_qy_import. No code in this class deletes them after use.
                string m_strURl = Application.StartupPath + @"\U盘白名单\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(m_strURl))
                {
                    Directory.CreateDirectory(m_strURl);
                }
                m_strURl = m_strURl + @"\lpr_qy_import" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";//临时数据文件URL
                if (ThreadDown.datatableToCSV(childdt, m_strURl, Encoding.Default))
                {
                    if (File.Exists(m_strURl))
                    {
                        //用换行的方式  一行行的插入
                        //导入数据到相机中
                        int q = 20000;
                        if(childdt.Rows.Count < 20000)
                        {
                            q = childdt.Rows.Count;
                        }
                        for (int i = 0; i < q; i++)
                        {
                           // zsc3 3 uses the QYNetSDK2 types and other values QYNetSDK. Each call
                           // carries one row with uiCount 1 and the csv path in a 256-byte buffer.
                           // Times are written as yyyyMMddHHmmss from the full beginTime and
                           // endTime, with no MaxTime cap.
                           if(zsc3 == 3)
                            {
                                QYNetSDK2.T_LprResult m_stnatestLprT = new QYNetSDK2.T_LprResult();
                                byte[] paBytes2T = Encoding.Default.GetBytes(childdt.Rows[i]["车牌号"].ToString());
                                m_stnatestLprT.LprResult = new byte[16];
                                paBytes2T.CopyTo(m_stnatestLprT.LprResult, 0);
                                DateTime qyBeginTimT = new DateTime();
                                DateTime.TryParse(childdt.Rows[i]["beginTime"].ToString(), out qyBeginTimT);
                                DateTime qyEndTimT = new DateTime();
                                DateTime.TryParse(childdt.Rows[i]["endTime"].ToString(), out qyEndTimT);
                                byte[] bytes02T = Encoding.Default.GetBytes(qyBeginTimT.ToString("yyyyMMddHHmmss"));
                                m_stnatestLprT.StartTime = new byte[16];
                                bytes02T.CopyTo(m_stnatestLprT.StartTime, 0);
                                byte[] bytes01T = Encoding.Default.GetBytes(qyEndTimT.ToString("yyyyMMddHHmmss"));
                                m_stnatestLprT.EndTime = new byte[16];
                                bytes01T.CopyTo(m_stnatestLprT.EndTime, 0);
                                QYNetSDK2.T_BlackWhiteListCount m_stBlackWhiteListCountT = new QYNetSDK2.T_BlackWhiteListCount();
                                m_stBlackWhiteListCountT.uiCount = 1;
                                byte[] paBytes3T = Encoding.Default.GetBytes(m_strURl);//这里必须采用默认编码
                                m_stBlackWhiteListCountT.aucLplPath = new byte[256];
                                paBytes3T.CopyTo(m_stBlackWhiteListCountT.aucLplPath, 0);
                                int qqq = QYNetSDK2.Net_BlackWhiteListSetup(ref m_stnatestLprT, ref m_stBlackWhiteListCountT);
                            }

                            else {
                                QYNetSDK.T_LprResult m_stnatestLpr = new QYNetSDK.T_LprResult();
                                byte[] plateBytes = Encoding.Default.GetBytes(childdt.Rows[i]["车牌号"].ToString());
                                m_stnatestLpr.LprResult = new byte[16];
                                plateBytes.CopyTo(m_stnatestLpr.LprResult, 0);
                                DateTime qyBeginTim = new DateTime();
                                DateTime.TryParse(childdt.Rows[i]["beginTime"].ToString(), out qyBeginTim);
                                DateTime qyEndTim = new DateTime();
                                DateTime.TryParse(childdt.Rows[i]["endTime"].ToString(), out qyEndTim);
                                byte[] startTimeBytes = Encoding.Default.GetBytes(qyBeginTim.ToString("yyyyMMddHHmmss"));
                                m_stnatestLpr.StartTime = new byte[16];
                                startTimeBytes.CopyTo(m_stnatestLpr.StartTime, 0);
                                byte[] endTimeBytes = Encoding.Default.GetBytes(qyEndTim.ToString("yyyyMMddHHmmss"));
                                m_stnatestLpr.EndTime = new byte[16];
                                endTimeBytes.CopyTo(m_stnatestLpr.EndTime, 0);
                                QYNetSDK.T_BlackWhiteListCount m_stBlackWhiteListCount = new QYNetSDK.T_BlackWhiteListCount();
                                m_stBlackWhiteListCount.uiCount = 1;
                                byte[] paBytes3 = Encoding.Default.GetBytes(m_strURl);//这里必须采用默认编码
                                m_stBlackWhiteListCount.aucLplPath = new byte[256];
                                paBytes3.CopyTo(m_stBlackWhiteListCount.aucLplPath, 0);
                                int qq = QYNetSDK.Net_BlackWhiteListSetup(ref m_stnatestLpr, ref m_stBlackWhiteListCount);
                            }
                        }
                        // The path is returned once the loop finishes, and the individual Setup
                        // results do not affect what the caller receives.
                        return m_strURl;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 获取哇呜相机csv文件
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        private static string GetCSVByB(string cid)
        {
            // Builds the type 2 batch file. It has seven columns, plate, begin and end date, begin
            // and end time, the fixed type W and the remark +, written as UTF-8 under a
            // whitelist_ex name. It returns the path, or an empty string when the query throws,
            // returns nothing or the file is not written.
            DataTable childdt = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                if (DBHelper.SQLType == 1)
                {
                    // With CONVERT, style 23 gives yyyy-mm-dd and style 8 gives hh:mi:ss, and the
                    // other branch gets the same parts from date() and time(). The Chinese aliases
                    // become the csv header line.
                    sql.Append("select DISTINCT plateNumber as '车牌号码',CONVERT(varchar(100),beginTime, 23) as '开始日期',CONVERT(varchar(100),endTime, 23) as '结束日期',");
                    sql.Append("CONVERT(varchar(100), beginTime, 8) as '开始时间', CONVERT(varchar(100), endTime, 8) as '结束时间', 'W' as '类型', '+' as '车牌备注' from V_Park_PlateList_Query pl");
                    sql.Append(" INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sql.Append(" WHERE 1=1 and c.cid= " + cid);
                }
                else
                {
                    sql.Append("select DISTINCT plateNumber as '车牌号码',date(beginTime) as '开始日期',date(endTime) as '结束日期',");
                    sql.Append("time(beginTime) as '开始时间', time(endTime) as '结束时间', 'W' as '类型', '+' as '车牌备注' ");
                    sql.Append("from V_Park_PlateList pl  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sql.Append(" WHERE 1=1 and c.cid= " + cid);
                }
                // As in the per-plate query, a type 0 request gets the IN filter only when
                // plateNumbers is not empty.
                if (downInfo.type == 0)
                {
                    if (!string.IsNullOrEmpty(downInfo.plateNumbers))
                    {
                        sql.Append(" and pl.plateNumber in (" + QuotePlateList(downInfo.plateNumbers) + ")");
                    }
                }
                else
                {
                    sql.Append(" and (pl.createTime between '" + EscapeSql(downInfo.beginTime) + "' and '" + EscapeSql(downInfo.endTime) + "')");
                }

                childdt = DBHelper.ExecuteDataTable(sql.ToString());

            }
            catch (Exception)
            {

            }
            if (childdt != null && childdt.Rows.Count > 0)
            {
                string m_strURl = Application.StartupPath + @"\U盘白名单\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(m_strURl))
                {
                    Directory.CreateDirectory(m_strURl);
                }
                m_strURl = m_strURl + @"\whitelist_ex" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";//临时数据文件URL
                if (ThreadDown.datatableToCSV(childdt, m_strURl, Encoding.UTF8))
                {
                    if (File.Exists(m_strURl))
                    {
                        return m_strURl;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 获取臻识相机csv文件
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        private static string GetCSVByC(string cid)
        {
            // Builds the type 3 import file. Its ten columns follow the positions dtToWL reads:
            // id, plate, enabled 是, begin, end, 否 for time segments, empty segment text, 否 for
            // alarm, the plate again as code, and an empty remark. The file is UTF-8 under a
            // whitelist_import name, and the method returns an empty string on an exception or
            // when there are no rows.
            DataTable childdt = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                if (DBHelper.SQLType == 1)
                {
                    sql.Append("SELECT DISTINCT plateId AS '唯一ID',plateNumber AS '车牌号码','是' AS '是否启用',");
                    // Style 120 renders yyyy-mm-dd hh:mi:ss, and the other branch uses datetime()
                    // for the same parts. These are the begin and expiry values dtToWL reads from
                    // positions 3 and 4.
                    sql.Append(" CONVERT(VARCHAR(100), beginTime, 120) AS '建档时间', CONVERT(VARCHAR(100), endTime, 120) AS '过期时间',");
                    sql.Append(" '否' AS '启用时间段', '' AS '时间段', '否' AS '报警', plateNumber AS '唯一客户代码', '' AS '客户编码' FROM V_Park_PlateList_Query pl INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sql.Append(" WHERE 1=1 and c.cid= " + cid);
                }
                else
                {
                    sql.Append("SELECT DISTINCT plateId AS '唯一ID',plateNumber AS '车牌号码','是' AS '是否启用',");
                    sql.Append("  datetime(beginTime) AS '建档时间', datetime(endTime) AS '过期时间',");
                    sql.Append(" '否' AS '启用时间段', '' AS '时间段', '否' AS '报警', plateNumber AS '唯一客户代码', '' AS '客户编码' FROM V_Park_PlateList pl INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sql.Append(" WHERE 1=1 and c.cid= " + cid);
                }
                if (downInfo.type == 0)
                {
                    if (!string.IsNullOrEmpty(downInfo.plateNumbers))
                    {
                        sql.Append(" and pl.plateNumber in (" + QuotePlateList(downInfo.plateNumbers) + ")");
                    }
                }
                else
                {
                    sql.Append(" and (pl.createTime between '" + EscapeSql(downInfo.beginTime) + "' and '" + EscapeSql(downInfo.endTime) + "')");
                }

                childdt = DBHelper.ExecuteDataTable(sql.ToString());

            }
            catch (Exception)
            {

            }
            if (childdt != null && childdt.Rows.Count > 0)
            {
                string m_strURl = Application.StartupPath + @"\U盘白名单\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(m_strURl))
                {
                    Directory.CreateDirectory(m_strURl);
                }
                m_strURl = m_strURl + @"\whitelist_import" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";//临时数据文件URL
                if (ThreadDown.datatableToCSV(childdt, m_strURl, Encoding.UTF8))
                {
                    if (File.Exists(m_strURl))
                    {
                        return m_strURl;
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// 获取大华相机csv文件
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        private static string GetCSVByD(string cid)
        {
            // Builds the type 4 list file. It holds the fixed permission text 开闸权限, begin and
            // cancel times, and the plate in both the owner and the plate column, encoded as
            // GB2312 under a list name. It returns an empty string on an exception or when there
            // are no rows.
            DataTable childdt = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                if (DBHelper.SQLType == 1)
                {
                    // The header line carries these Chinese aliases in this order, and the file is
                    // passed to FileTransmit as it stands.
                    sql.Append("SELECT DISTINCT '开闸权限' AS '权限',CONVERT(VARCHAR(100), beginTime, 120) AS '开始时间', CONVERT(VARCHAR(100), endTime, 120) AS '撤销时间',");
                    sql.Append(" plateNumber AS '车主姓名',plateNumber AS '车牌号' FROM V_Park_PlateList_Query pl ");
                    sql.Append("  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sql.Append(" WHERE 1=1 and c.cid= " + cid);
                }
                else
                {
                    sql.Append("SELECT DISTINCT '开闸权限' AS '权限',datetime(beginTime) AS '开始时间', datetime(endTime) AS '撤销时间',");
                    sql.Append(" plateNumber AS '车主姓名',plateNumber AS '车牌号' FROM V_Park_PlateList pl ");
                    sql.Append("  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sql.Append(" WHERE 1=1 and c.cid= " + cid);
                }
                if (downInfo.type == 0)
                {
                    if (!string.IsNullOrEmpty(downInfo.plateNumbers))
                    {
                        sql.Append(" and pl.plateNumber in (" + QuotePlateList(downInfo.plateNumbers) + ")");
                    }
                }
                else
                {
                    sql.Append(" and (pl.createTime between '" + EscapeSql(downInfo.beginTime) + "' and '" + EscapeSql(downInfo.endTime) + "')");
                }

                childdt = DBHelper.ExecuteDataTable(sql.ToString());

            }
            catch (Exception)
            {

            }
            if (childdt != null && childdt.Rows.Count > 0)
            {
                string m_strURl = Application.StartupPath + @"\U盘白名单\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(m_strURl))
                {
                    Directory.CreateDirectory(m_strURl);
                }
                m_strURl = m_strURl + @"\list" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";//临时数据文件URL
                if (ThreadDown.datatableToCSV(childdt, m_strURl, Encoding.GetEncoding("GB2312")))
                {
                    if (File.Exists(m_strURl))
                    {
                        return m_strURl;
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// 获取信路通相机csv文件
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        private static string GetCSVByE(string cid)
        {
            // Builds a csv with plate, a fixed list attribute, plate type and color, an empty card
            // number, and begin and end each written as a date, a T and a time, encoded as UTF-8
            // under a list name.
            DataTable childdt = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                if(DBHelper.SQLType == 1)
                {
                    // Style 23 plus 'T' plus style 108 yields yyyy-mm-ddThh:mi:ss for each bound.
                    sql.Append("SELECT DISTINCT plateNumber AS '车牌号码','授权' as '名单属性','标准民用车与军车' as '车牌类型','蓝色' as '车牌颜色','' as '卡号',CONVERT(varchar(100), beginTime, 23) + 'T' + CONVERT(varchar, beginTime, 108) as '有效开始时间',CONVERT(varchar(100), endTime, 23) + 'T' + CONVERT(varchar, endTime, 108) as '有效结束时间' FROM V_Park_PlateList_Query pl ");
                    sql.Append("  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    sql.Append(" WHERE 1=1 and c.cid= " + cid);
                }
               
                if (downInfo.type == 0)
                {
                    sql.Append(" and pl.plateNumber in (" + QuotePlateList(downInfo.plateNumbers) + ")");
                }
                else
                {
                    sql.Append(" and (pl.createTime between '" + EscapeSql(downInfo.beginTime) + "' and '" + EscapeSql(downInfo.endTime) + "')");
                }

                childdt = DBHelper.ExecuteDataTable(sql.ToString());

            }
            catch (Exception)
            {

            }
            if (childdt != null && childdt.Rows.Count > 0)
            {
                string m_strURl = Application.StartupPath + @"\U盘白名单\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!Directory.Exists(m_strURl))
                {
                    Directory.CreateDirectory(m_strURl);
                }
                m_strURl = m_strURl + @"\list" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";//临时数据文件URL
                if (ThreadDown.datatableToCSV(childdt, m_strURl, Encoding.UTF8))
                {
                    if (File.Exists(m_strURl))
                    {
                        return m_strURl;
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Writes the table as a header line of column names followed by one line per row, with
        /// fields joined by commas, each value trimmed and nothing quoted. It returns true once the
        /// writer is closed and false if any step throws, writing a console line either way.
        /// OpenCSV splits on every comma, so the round trip keeps columns aligned only while no
        /// value contains a comma.
        /// </summary>
        public static bool datatableToCSV(DataTable dt, string pathFile, System.Text.Encoding encoding)
        {
            string strLine = "";
            try
            {
                // The append argument is false, so an existing file at the path is overwritten.
                StreamWriter sw = new StreamWriter(pathFile, false, encoding);
                //'构建标题    
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (i > 0)
                        strLine += ",";
                    strLine += dt.Columns[i].ColumnName;
                }
                strLine.Remove(strLine.Length - 1);
                sw.WriteLine(strLine);
                strLine = "";

                //'构建数据    
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strLine = "";
                    int colCount = dt.Columns.Count;
                    for (int j = 0; j < colCount; j++)
                    {
                        // j is below colCount by the loop condition, so the test reduces to j > 0
                        // and puts a comma before every field but the first. Example: values A1, 是
                        // and 否 give A1,是,否.
                        if (j > 0 && j < colCount)
                            strLine += ",";
                        if (dt.Rows[i][j] == null)
                            strLine = strLine ?? "";
                        else
                        {
                            // A DBNull field turns into an empty string through ToString, so a
                            // null database value becomes an empty field between its commas.
                            string cell = dt.Rows[i][j].ToString().Trim();
                            strLine += cell;
                        }
                    }
                    sw.WriteLine(strLine);
                }
                sw.Close();
                string strText = "数据被成功导出到：" + pathFile;
                Console.WriteLine(strText);
                return true;
            }
            catch (Exception)
            {
                string strText = "导出错误：" + pathFile;
                Console.WriteLine(strText);
            }
            return false;
        }
        #endregion

        #region 把文件中白名单数据 导入到相机中

        /// <summary>
        /// These buffers are allocated on first use, enlarged when a table needs more rows, and
        /// otherwise kept for the life of the process. Every call to dtToWL writes into the same arrays.
        /// </summary>
        static Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_VEHICLE[] m_arrVehicle = null;
        static Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_ROW[] m_arrWlistRow;
        static Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT[] m_arrImportResult;
        /// <summary>
        /// The buffers hold at least maxC rows, and more when a table passed to dtToWL or
        /// dtToWL_C3 is larger.
        /// </summary>
        const int maxC = 10000;
        /// <summary>
        /// This second buffer set is used only by dtToWL_C3 and grows under the same rule as the
        /// first, so the two import paths never share arrays.
        /// </summary>
        static Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE[] m_arrVehicle2 = null;
        static Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_ROW[] m_arrWlistRow2;
        static Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_IMPORT_RESULT[] m_arrImportResult2;
        /// <summary>
        /// Imports every row of the table into a type 3 camera with one
        /// VzLPRClient_WhiteListImportRows call and returns that call's result, which the caller
        /// treats as success when it is 0. Rows are first mapped into the static vehicle array by
        /// column position. Each vehicle is then marshaled into its own unmanaged block, referenced
        /// from the row array.
        /// </summary>
        private static int dtToWL(DataTable dt, ControlInfo camera)
        {
            // The buffers grow only when the table is longer than the current array, and then to
            // the larger of maxC and the row count. A first table of 500 rows allocates 10000
            // entries, a later one of 12000 reallocates to 12000, and a still later one of 800
            // reuses those 12000.
            if (m_arrVehicle == null || m_arrVehicle.Length < dt.Rows.Count)
            {
                m_arrVehicle = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_VEHICLE[Math.Max(maxC, dt.Rows.Count)];
                m_arrWlistRow = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_ROW[Math.Max(maxC, dt.Rows.Count)];
                m_arrImportResult = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT[Math.Max(maxC, dt.Rows.Count)];
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Columns are matched by position 0 to 9, in the order GetCSVByC writes them.
                // Position 6 is read and dropped, and positions past 9 are ignored.
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    string str = dt.Rows[i][j].ToString();
                    switch (j)
                    {
                        case 0://唯一ID----
                            // An empty id leaves uVehicleID unchanged. A non-empty id must parse
                            // as uint, or the exception leaves this method and ends the pass in
                            // the outer catch.
                            if (str != "") m_arrVehicle[i].uVehicleID = uint.Parse(str);
                            break;
                        case 1://车牌号码----
                            m_arrVehicle[i].strPlateID = str;
                            break;
                        case 2://是否启用、、、
                            // The flag columns compare with 是: 是 gives 1 and any other text gives
                            // 0. This also holds for positions 5 and 7.
                            m_arrVehicle[i].bEnable = (uint)((str.Equals("是") ? 1 : 0));
                            break;
                        case 3://建档时间
                            // The time is set only when the row's 启用时间段 column, looked up by name,
                            // is not 否. GetCSVByC's query puts 否 in that column, so on that path
                            // the time fields and their enable flags are left as they are.
                            // Convert.ToDateTime throws on unreadable text, which ends the pass.
                            if (str.Length > 0 && !"否".Equals(dt.Rows[i]["启用时间段"].ToString()))
                            {
                                DateTime h_tmBeginTime = Convert.ToDateTime(str);
                                m_arrVehicle[i].bEnableTMEnable = 1;
                                m_arrVehicle[i].struTMEnable.nYear = Int16.Parse(h_tmBeginTime.Year.ToString());
                                m_arrVehicle[i].struTMEnable.nMonth = Int16.Parse(h_tmBeginTime.Month.ToString());
                                m_arrVehicle[i].struTMEnable.nMDay = Int16.Parse(h_tmBeginTime.Day.ToString());
                                m_arrVehicle[i].struTMEnable.nHour = Int16.Parse(h_tmBeginTime.Hour.ToString());
                                m_arrVehicle[i].struTMEnable.nMin = Int16.Parse(h_tmBeginTime.Minute.ToString());
                                m_arrVehicle[i].struTMEnable.nSec = Int16.Parse(h_tmBeginTime.Second.ToString());
                            }
                            break;
                        case 4://过期时间
                            if (str.Length > 0 && !"否".Equals(dt.Rows[i]["启用时间段"].ToString()))
                            {
                                DateTime h_tmValidDate = Convert.ToDateTime(str);
                                m_arrVehicle[i].bEnableTMOverdule = 1;
                                m_arrVehicle[i].struTMOverdule.nYear = Int16.Parse(h_tmValidDate.Year.ToString());
                                m_arrVehicle[i].struTMOverdule.nMonth = Int16.Parse(h_tmValidDate.Month.ToString());
                                m_arrVehicle[i].struTMOverdule.nMDay = Int16.Parse(h_tmValidDate.Day.ToString());
                                m_arrVehicle[i].struTMOverdule.nHour = Int16.Parse(h_tmValidDate.Hour.ToString());
                                m_arrVehicle[i].struTMOverdule.nMin = Int16.Parse(h_tmValidDate.Minute.ToString());
                                m_arrVehicle[i].struTMOverdule.nSec = Int16.Parse(h_tmValidDate.Second.ToString());
                            }
                            break;
                        case 5://是否启用时间段、、、
                            m_arrVehicle[i].bUsingTimeSeg = (uint)((str.Equals("是") ? 1 : 0));
                            break;
                        case 6:
                            break;
                        case 7://报警、、、
                            m_arrVehicle[i].bAlarm = (uint)((str.Equals("是") ? 1 : 0));
                            break;
                        case 8://条形码==客户编码
                            m_arrVehicle[i].strCode = str;
                            break;
                        case 9://备注
                            m_arrVehicle[i].strComment = str;
                            break;
                    }
                }
            }
            // uAddCount is the row count, not the buffer length, so only the entries just filled
            // are marshaled, sent and freed. Each row gets its own unmanaged block, and every
            // block is freed after the single import call, whatever its result.
            uint uAddCount = (uint)dt.Rows.Count;
            for (int i = 0; i < uAddCount; i++)
            {
                m_arrWlistRow[i].pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_WLIST_VEHICLE)));
                Marshal.StructureToPtr(m_arrVehicle[i], m_arrWlistRow[i].pVehicle, true);
            }
            // Passing element 0 by ref hands the SDK the first entry of the row and result arrays,
            // and uAddCount tells it how many rows follow.
            int ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_WhiteListImportRows(Form_Main.VcHandles[camera.index], uAddCount, ref m_arrWlistRow[0], ref m_arrImportResult[0]);
            for (int i = 0; i < uAddCount; i++)
            {
                Marshal.FreeHGlobal(m_arrWlistRow[i].pVehicle);
            }
            return ret;

        }
        /// <summary>
        /// Runs the same mapping and import as dtToWL for zsc3 1 cameras, using the VzClientSDK_C3
        /// types and the second buffer set. The column positions, the 是 and 否 tests and the
        /// free-after-import order are identical.
        /// </summary>
        private static int dtToWL_C3(DataTable dt, ControlInfo camera)
        {
            if (m_arrVehicle2 == null || m_arrVehicle2.Length < dt.Rows.Count)
            {
                m_arrVehicle2 = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE[Math.Max(maxC, dt.Rows.Count)];
                m_arrWlistRow2 = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_ROW[Math.Max(maxC, dt.Rows.Count)];
                m_arrImportResult2 = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_IMPORT_RESULT[Math.Max(maxC, dt.Rows.Count)];
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    string str = dt.Rows[i][j].ToString();
                    switch (j)
                    {
                        case 0://唯一ID----
                            if (str != "") m_arrVehicle2[i].uVehicleID = uint.Parse(str);
                            break;
                        case 1://车牌号码----
                            m_arrVehicle2[i].strPlateID = str;
                            break;
                        case 2://是否启用、、、
                            m_arrVehicle2[i].bEnable = (uint)((str.Equals("是") ? 1 : 0));
                            break;
                        case 3://建档时间
                            if (str.Length > 0 && !"否".Equals(dt.Rows[i]["启用时间段"].ToString()))
                            {
                                DateTime h_tmBeginTime = Convert.ToDateTime(str);
                                m_arrVehicle2[i].bEnableTMEnable = 1;
                                m_arrVehicle2[i].struTMEnable.nYear = Int16.Parse(h_tmBeginTime.Year.ToString());
                                m_arrVehicle2[i].struTMEnable.nMonth = Int16.Parse(h_tmBeginTime.Month.ToString());
                                m_arrVehicle2[i].struTMEnable.nMDay = Int16.Parse(h_tmBeginTime.Day.ToString());
                                m_arrVehicle2[i].struTMEnable.nHour = Int16.Parse(h_tmBeginTime.Hour.ToString());
                                m_arrVehicle2[i].struTMEnable.nMin = Int16.Parse(h_tmBeginTime.Minute.ToString());
                                m_arrVehicle2[i].struTMEnable.nSec = Int16.Parse(h_tmBeginTime.Second.ToString());
                            }
                            break;
                        case 4://过期时间
                            if (str.Length > 0 && !"否".Equals(dt.Rows[i]["启用时间段"].ToString()))
                            {
                                DateTime h_tmValidDate = Convert.ToDateTime(str);
                                m_arrVehicle2[i].bEnableTMOverdule = 1;
                                m_arrVehicle2[i].struTMOverdule.nYear = Int16.Parse(h_tmValidDate.Year.ToString());
                                m_arrVehicle2[i].struTMOverdule.nMonth = Int16.Parse(h_tmValidDate.Month.ToString());
                                m_arrVehicle2[i].struTMOverdule.nMDay = Int16.Parse(h_tmValidDate.Day.ToString());
                                m_arrVehicle2[i].struTMOverdule.nHour = Int16.Parse(h_tmValidDate.Hour.ToString());
                                m_arrVehicle2[i].struTMOverdule.nMin = Int16.Parse(h_tmValidDate.Minute.ToString());
                                m_arrVehicle2[i].struTMOverdule.nSec = Int16.Parse(h_tmValidDate.Second.ToString());
                            }
                            break;
                        case 5://是否启用时间段、、、
                            m_arrVehicle2[i].bUsingTimeSeg = (uint)((str.Equals("是") ? 1 : 0));
                            break;
                        case 6:
                            break;
                        case 7://报警、、、
                            m_arrVehicle2[i].bAlarm = (uint)((str.Equals("是") ? 1 : 0));
                            break;
                        case 8://条形码==客户编码
                            m_arrVehicle2[i].strCode = str;
                            break;
                        case 9://备注
                            m_arrVehicle2[i].strComment = str;
                            break;
                    }
                }
            }
            uint uAddCount = (uint)dt.Rows.Count;
            for (int i = 0; i < uAddCount; i++)
            {
                m_arrWlistRow2[i].pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_WLIST_VEHICLE)));
                Marshal.StructureToPtr(m_arrVehicle2[i], m_arrWlistRow2[i].pVehicle, true);
            }
            int ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_WhiteListImportRows(Form_Main.VcHandles[camera.index], uAddCount, ref m_arrWlistRow2[0], ref m_arrImportResult2[0]);
            for (int i = 0; i < uAddCount; i++)
            {
                Marshal.FreeHGlobal(m_arrWlistRow2[i].pVehicle);
            }
            return ret;

        }

        #endregion

        #region 读取数据表中的数据
        /// <summary>
        /// 读取数据表中的数据
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        private static DataTable OpenCSV(string strFilePath)
        {
            // Reads a csv into a DataTable. The first line's fields become column names and each
            // later line becomes a row. Lines are split on every comma without regard to quotes,
            // and the file is read with Encoding.Default.
            string strFileLine = "";
            string[] aryFileLine;

            int ColumnCount = 0;
            bool flag = true;
            DataTable dt = new DataTable();
            FileStream fs = new FileStream(strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
            try
            {
                //循环读取每一行，直到文件结尾
                while ((strFileLine = sr.ReadLine()) != null)
                {
                    //切分CSV真实数据文件的每一行，是为了获取它的列数
                    //如果列数比datatable原有列数多的话，之后要对dataTable的列进行补充。
                    //如果列数比表原有列数少多的话，那么后面的会舍弃
                    aryFileLine = strFileLine.Split(',');
                    // flag marks the header line, and ColumnCount fixes the field count for the
                    // rest of the file. A later line with more fields has the extras dropped. A
                    // line with fewer makes aryFileLine[j] throw, the catch writes to the console,
                    // and the rows read so far are returned. Two equal header names make
                    // Columns.Add throw and stop reading in the same way.
                    if (flag)
                    {
                        flag = false;
                        ColumnCount = aryFileLine.Length;
                        for (int i = 0; i < ColumnCount; i++)
                        {
                            //循环建立ListSchema表的Columns结构
                            DataColumn col = new DataColumn(aryFileLine[i]);
                            dt.Columns.Add(col);
                        }

                    }
                    else
                    {
                        DataRow dr = dt.NewRow();
                        for (int j = 0; j < ColumnCount; j++)
                        {
                            dr[j] = aryFileLine[j];
                        }
                        dt.Rows.Add(dr);
                    }
                }
                sr.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("生成csv异常：" + ex.Message);
            }

            // The table is returned even after an exception, so the caller may receive fewer rows
            // than the file holds, or none, and dtToWL then imports whatever it contains.
            return dt; //返回这个datatable作为结果
        }



       
        #endregion


        /// <summary>
        /// 手动 记录下载白名单日志
        /// </summary>
        private static void SaveDownLog(string plateNumber, string beginTime, string endTime, int opType, string opName, int opState, string opStateMsg, string downControlIP, string downControlName)
        {
            // Inserts one audit row into Sys_Park_DownWhite with GetDate() as opTime. In this file
            // opType 1 goes with 删除 messages, 2 with 新增 and 3 with 修改, and opState is 1 for
            // success and 0 for failure. Every text value has single quotes doubled, so plate A'1
            // is written as 'A''1'. A null value concatenates as nothing and is stored as an empty
            // string.
            string sql = "insert into Sys_Park_DownWhite(plateNumber,beginTime,endTime,opType,opTime,opName,opState,opStateMsg,downControlIP,downControlName) ";
            sql += " values('" + EscapeSql(plateNumber) + "','" + EscapeSql(beginTime) + "','" + EscapeSql(endTime) + "'," + opType + ",GetDate(),'" + EscapeSql(opName) + "'," + opState + ",";
            sql += "'" + EscapeSql(opStateMsg) + "','" + EscapeSql(downControlIP) + "','" + EscapeSql(downControlName) + "')";
            DBHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Doubles every single quote, so a quote in the value reads as a quote character inside
        /// the literal it is spliced into: a'b becomes a''b. Null stays null, and string
        /// concatenation then renders it as nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated plate list into quoted literals for an IN clause. Each item is
        /// trimmed, one pair of enclosing single quotes is removed if present, inner quotes are
        /// doubled, and the item is wrapped again. Example: A1, 'B2' becomes 'A1','B2', and A1,,B2
        /// becomes 'A1','','B2'. Null or empty input comes back unchanged.
        /// </summary>
        private static string QuotePlateList(string plateNumbers)
        {
            if (string.IsNullOrEmpty(plateNumbers))
            {
                return plateNumbers;
            }
            StringBuilder list = new StringBuilder();
            foreach (string item in plateNumbers.Split(','))
            {
                string plate = item.Trim();
                // The length check keeps a lone quote from counting as both the opening and the
                // closing one. A single ' stays as it is, is doubled, and comes out as ''''.
                if (plate.Length >= 2 && plate.StartsWith("'") && plate.EndsWith("'"))
                {
                    plate = plate.Substring(1, plate.Length - 2);
                }
                if (list.Length > 0)
                {
                    list.Append(",");
                }
                list.Append("'").Append(EscapeSql(plate)).Append("'");
            }
            return list.ToString();
        }

        /// <summary>
        /// Looks a plate up on a type 4 camera and returns the record number of the first match, or
        /// 0 when FindRecord fails. zsc3 2 selects the OEM types and any other value the plain
        /// ones. The callers treat a number above 0 as an existing entry.
        /// </summary>
        private static int GetDaHuaRecordNoByPlate(string plateNumber, IntPtr m_LoginID, int zsc3)
        {
            int nRecordNo = 0;
            // Limit is passed as the last argument of FindRecord and FindNextRecord, and count 1
            // asks for a single record.
            int Limit = 5000;
            if (zsc3 == 2)
            {
                NET_FIND_RECORD_TRAFFICREDLIST_CONDITION findRecordTrafficListCondition = new NET_FIND_RECORD_TRAFFICREDLIST_CONDITION();
                findRecordTrafficListCondition.dwSize = (uint)Marshal.SizeOf(typeof(NET_FIND_RECORD_TRAFFICREDLIST_CONDITION));
                findRecordTrafficListCondition.szPlateNumber = plateNumber;
                object pCondition = findRecordTrafficListCondition;
                EM_NET_RECORD_TYPE emRecordType = EM_NET_RECORD_TYPE.NET_RECORD_TRAFFICREDLIST;
                IntPtr pCondtion = IntPtr.Zero;
                // FindRecord fills pCondtion with a find handle. FindRecordClose is called with it
                // on both outcomes, including when FindRecord failed and the handle may still be
                // IntPtr.Zero.
                bool bret = Park_cameraSDK.DaHua.OEM.NETClient.FindRecord(m_LoginID, emRecordType, findRecordTrafficListCondition, findRecordTrafficListCondition.GetType(), ref pCondtion, Limit);
                if (bret)
                {
                    int count = 1;//每次查询数据
                    List<object> recordList = new List<object>();
                    // The list is seeded with one record whose 16 authority entries have their
                    // dwSize set, for FindNextRecord to fill. Because that record starts with
                    // nRecordNo 0, a search that leaves it unchanged yields 0.
                    for (int i = 0; i < count; i++)
                    {
                        var trafficListRecord = new NET_TRAFFIC_LIST_RECORD();
                        trafficListRecord.dwSize = (uint)Marshal.SizeOf(typeof(NET_TRAFFIC_LIST_RECORD));
                        trafficListRecord.stAuthrityTypes = new NET_AUTHORITY_TYPE[16];
                        for (int j = 0; j < 16; j++)
                        {
                            trafficListRecord.stAuthrityTypes[j].dwSize = (uint)(Marshal.SizeOf(typeof(NET_AUTHORITY_TYPE)));
                        }
                        recordList.Add(trafficListRecord);
                    }
                    int m_nobjectCount = 0;
                    Park_cameraSDK.DaHua.OEM.NETClient.FindNextRecord(pCondtion, count, ref m_nobjectCount, ref recordList, typeof(NET_TRAFFIC_LIST_RECORD), Limit);
                    // Only the first record in the list is read, and the loop breaks after taking
                    // its nRecordNo.
                    foreach (NET_TRAFFIC_LIST_RECORD info in recordList)
                    {
                        nRecordNo = info.nRecordNo;
                        break;
                    }
                }
                Park_cameraSDK.DaHua.OEM.NETClient.FindRecordClose(pCondtion);
                return nRecordNo;
            }
            else
            {
                // This is the same search, seeding and close sequence through the types outside
                // the OEM namespace.
                Park_cameraSDK.DaHua.NET_FIND_RECORD_TRAFFICREDLIST_CONDITION findRecordTrafficListCondition = new Park_cameraSDK.DaHua.NET_FIND_RECORD_TRAFFICREDLIST_CONDITION();
                findRecordTrafficListCondition.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_FIND_RECORD_TRAFFICREDLIST_CONDITION));
                findRecordTrafficListCondition.szPlateNumber = plateNumber;
                object pCondition = findRecordTrafficListCondition;
                Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE emRecordType = Park_cameraSDK.DaHua.EM_NET_RECORD_TYPE.NET_RECORD_TRAFFICREDLIST;
                IntPtr pCondtion = IntPtr.Zero;
                bool bret = Park_cameraSDK.DaHua.NETClient.FindRecord(m_LoginID, emRecordType, findRecordTrafficListCondition, findRecordTrafficListCondition.GetType(), ref pCondtion, Limit);
                if (bret)
                {
                    int count = 1;//每次查询数据
                    List<object> recordList = new List<object>();
                    for (int i = 0; i < count; i++)
                    {
                        var trafficListRecord = new Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD();
                        trafficListRecord.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD));
                        trafficListRecord.stAuthrityTypes = new Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE[16];
                        for (int j = 0; j < 16; j++)
                        {
                            trafficListRecord.stAuthrityTypes[j].dwSize = (uint)(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_AUTHORITY_TYPE)));
                        }
                        recordList.Add(trafficListRecord);
                    }
                    int m_nobjectCount = 0;
                    Park_cameraSDK.DaHua.NETClient.FindNextRecord(pCondtion, count, ref m_nobjectCount, ref recordList, typeof(Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD), Limit);
                    foreach (Park_cameraSDK.DaHua.NET_TRAFFIC_LIST_RECORD info in recordList)
                    {
                        nRecordNo = info.nRecordNo;
                        break;
                    }
                }
                Park_cameraSDK.DaHua.NETClient.FindRecordClose(pCondtion);
                return nRecordNo;
            }
        }
    }
}
