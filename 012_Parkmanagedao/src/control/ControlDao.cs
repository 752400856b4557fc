/*
 * Loads the controllers set up for the current machine, and the parking areas, into dictionaries,
 * and updates shared settings on one or more controllers. QueryAll runs one view query and then
 * three lookups per controller for its LED text, LCD text and extra settings. QueryArea keys areas
 * by id. Edit builds an update from the info's fields and applies it to a list of ids.
 */
using Park_common.config;
using Park_common.entity.control;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static Park_manage_dao.DaoUtil;

namespace Park_manage_dao.control
{
    /// <summary>
    /// 控制器（通道）V_Park_Control、停车场区域 Sys_Park_Area
    /// </summary>
    public class ControlDao
    {
        /// <summary>
        /// 本机（computerName）的控制器，键为顺序号0,1,2…（同ControlInfo.index），带LED/LCD文字和其他设置
        /// </summary>
        public static Dictionary<int, ControlInfo> QueryAll()
        {
            Dictionary<int, ControlInfo> list = new Dictionary<int, ControlInfo>();
            // Only rows whose computerName equals this machine's name are loaded.
            DataTable dt = Query("select * from V_Park_Control where computerName=@computerName ORDER BY cNumber", P("@computerName", Environment.MachineName));
            for (int i = 0; dt != null && i < dt.Rows.Count; i++)
            {
                ControlInfo info = Fill(dt.Rows[i], new ControlInfo());
                // The key and index are the position in cNumber order, not cNumber itself, so keys
                // run 0,1,2 without gaps.
                info.index = i;
                int ledId = 0;
                // A missing or non-numeric ledId reads as 0, which selects the default text.
                int.TryParse(dt.Rows[i]["ledId"].ToString(), out ledId);
                //自定义LED文字，没有时用入口/出口的默认文字
                info.led = First<LedInfo>(ledId > 0 ? "select * from Sys_Park_Control_Led where id=@v" : "select * from Sys_Park_Control_Led where isDefault=@v and (ledType=0 or ledType is null)", P("@v", ledId > 0 ? ledId : info.cIOType));
                // LCD text uses ledType 2 when ParkLCD_OpenAndroidLCD is 1, and ledType 1
                // otherwise, matched on ioType.
                info.lcd = First<LedInfo>("select * from Sys_Park_Control_Led where ioType=@v and ledType=" + (ParkConfig.ParkLCD_OpenAndroidLCD == 1 ? 2 : 1), P("@v", info.cIOType));
                info.controlOther = First<ControlOther>("select * from Sys_Park_Control_Other where controlId=@v", P("@v", info.id));
                if (info.controlOther != null)
                {
                    // Keeps the loaded value of inControlPayCharge next to the editable one.
                    info.controlOther.old_inControlPayCharge = info.controlOther.inControlPayCharge;
                }
                list.Add(i, info);
            }
            return list;
        }

        /// <summary>
        /// 停车场区域，键为区域id；余位在刷新前按总车位计
        /// </summary>
        public static Dictionary<int, ParkAreas> QueryArea()
        {
            Dictionary<int, ParkAreas> list = new Dictionary<int, ParkAreas>();
            DataTable dt = Query("select * from Sys_Park_Area ORDER BY parkNumber");
            for (int i = 0; dt != null && i < dt.Rows.Count; i++)
            {
                ParkAreas areas = Fill(dt.Rows[i], new ParkAreas());
                // Both remaining counts start at full capacity until something refreshes them.
                areas.RemainCount = areas.allTotalCount;
                areas.Self_RemainCount = areas.allTotalCount;
                // The indexer means a repeated id keeps the last row instead of throwing.
                list[areas.id] = areas;
            }
            return list;
        }

        /// <summary>
        /// 批量修改控制器：ids为空时按id修改一个
        /// </summary>
        public static ResultVO Edit(ControlInfo info)
        {
            if (info == null)
            {
                return Empty(null);
            }
            List<SqlParameter> ps = new List<SqlParameter> { P("@cParkType", info.cParkType), P("@cCameraType", info.cCameraType), P("@cPanelType", info.cPanelType),
                P("@cLedType", info.cLedType), P("@controlAddress", info.controlAddress), P("@cVoiceType", info.cVoiceType), P("@cLEDRelation", info.cLEDRelation),
                P("@computerName", info.computerName), P("@ChargeStandardId", info.ChargeStandardId), P("@cParkAreaId", info.cParkAreaId), P("@controlType", info.controlType) };
            // SetSql runs while ps holds only the column parameters, so the @idN parameters that
            // In adds next never become set columns. Both upload flags are reset to 0.
            string sql = "update Sys_Park_Control set upload_yun=0,upload_yun2=0," + SetSql(ps) + " where id in ";
            // Example: ids "3,7" gives where id in (@id0,@id1); with no ids, the single info.id is
            // used.
            string inIds = In(string.IsNullOrEmpty(info.ids) ? info.id.ToString() : info.ids, ps);
            if (inIds == null)
            {
                return Empty(null);
            }
            // Success means at least one row was updated; the data is the info passed in.
            return Result(DBHelper.ExecuteNonQuery(sql + inIds, ps.ToArray()), info);
        }
    }
}
