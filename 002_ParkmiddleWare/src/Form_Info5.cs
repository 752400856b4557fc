/*
 * Collects parking-lot figures and lane records and posts them as JSON to an upload service whose
 * base address comes from middleConfig.SysUpload5_Url. The first tab sends the five counts from
 * the numeric boxes to /thirdPark/parkDynamicInfoUpload. The second tab reads lanes from the
 * V_Park_Control view and sends them first as gates, then, only if the gates are accepted, as
 * lanes. Each request carries infName, terminCode, msgId, ns and ts, and each reply is read the
 * same way: a JSON object whose result is "success" means success, otherwise an errorCode is
 * mapped through Upload_5.GetErrorMsg. Both the read-only boxes filled at load and the payloads
 * take the subsystem and park codes from middleConfig.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CCWin;

using Park_common;
using Park_common.unit;
using Park_charge.unit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.logs;
using Park_middleWare.config;
using Park_middleWare.other;
using Park_middleWare.other._5;
namespace Park_middleWare
{
    public partial class Form_Info5 : CCWin.Skin_DevExpress
    {
        public Form_Info5()
        {
            // Creates the controls and attaches the click and Load handlers, so it must run before
            // any control is read.
            InitializeComponent();
        }

        /// <summary>
        /// 取消上传按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // Both boxes are read-only and are filled from middleConfig in Form_Info4_Load, so in
            // practice these checks catch a missing configured code; the payload below still reads
            // middleConfig rather than the boxes.
            if (string.IsNullOrEmpty(terminCode.Text))
            {
                MessageBox.Show("子系统编号不能为空");
                return;
            }
            if (string.IsNullOrEmpty(parkCode.Text))
            {
                MessageBox.Show("停车场/点编号不能为空");
                return;
            }
            // The top-level keys and the parkInfo keys are the names the upload service receives,
            // so renaming any key changes the request.
            Dictionary<string, object> dic_json = new Dictionary<string, object>();
            dic_json.Add("infName", "parkDynamicInfoUpload");
            dic_json.Add("terminCode", middleConfig.SysUpload5_terminCode);
            // msgId is the local time as 12 digits in yyMMddHHmmss form followed by the first 4
            // hex digits of a new Guid, 16 characters in all.
            dic_json.Add("msgId", DateTime.Now.ToString("yyMMddHHmmss") + System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 4));

            List<Dictionary<string, object>> lst_parkInfo = new List<Dictionary<string, object>>();
            Dictionary<string, object> dic_parkInfo = new Dictionary<string, object>();
            dic_parkInfo.Add("parkCode", middleConfig.SysUpload5_parkCode);//停车场点编号
            // The casts cannot overflow: each box has Maximum 1,000,000,000, below int.MaxValue of
            // 2,147,483,647, and keeps the default Minimum of 0.
            dic_parkInfo.Add("totalParklotNum", (int)totalParklotNum.Value);//总车位数
            dic_parkInfo.Add("leftParklotNum", (int)leftParklotNum.Value);//剩余车位数 
            dic_parkInfo.Add("leftBookParklotNum", (int)leftBookParklotNum.Value);//剩余可预订车位数
            dic_parkInfo.Add("totalBooklotNum", (int)totalBooklotNum.Value);//总可预订车位数
            dic_parkInfo.Add("leftBagcarNum", (int)leftBagcarNum.Value);//周期性车位余量

            // parkInfo is sent as a JSON array holding this single object.
            lst_parkInfo.Add(dic_parkInfo);

            dic_json.Add("parkInfo", lst_parkInfo);
            // Guid.ToString() with the dashes removed leaves exactly 32 hex digits, so
            // Substring(0, 32) keeps the whole value and ns is a fresh random string for each
            // request.
            dic_json.Add("ns", System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 32));
            // ts is the string form of whatever DateUtil.GetTimeSpan returns for the current time.
            dic_json.Add("ts", DateUtil.GetTimeSpan(DateTime.Now).ToString());

            string ret = HttpUtil.PostByJson(middleConfig.SysUpload5_Url + "/thirdPark/parkDynamicInfoUpload", JsonConvert.SerializeObject(dic_json));
            string msg = "";
            if (!string.IsNullOrEmpty(ret))
            {
                JObject jObject = null;
                try
                {
                    // A reply that is not JSON makes DeserializeObject throw, and a JSON array or
                    // bare value makes the cast throw; both cases are logged and leave jObject
                    // null, which leads to the raw-reply message.
                    jObject = (JObject)JsonConvert.DeserializeObject(ret);
                }
                catch (Exception ex)
                {
                    Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + ret);
                }
                if (jObject != null && jObject.ContainsKey("result"))
                {
                    string result = jObject.GetValue("result").ToString();
                    // The comparison is exact and case-sensitive, so a result of "Success" counts
                    // as a failure.
                    if ("success".Equals(result))
                    {
                        msg = "上传成功";
                    }
                    else
                    {
                        //错误码，停车行业数据统一查询服务平台接口协议
                        if (jObject.ContainsKey("errorCode"))
                        {
                            // When the result is not "success" and errorCode is missing, the raw
                            // reply is shown instead.
                            msg = jObject.GetValue("errorCode").ToString();
                            int m;
                            // A non-numeric errorCode leaves m at 0, and 0 is still passed on; for
                            // example, "E01" yields GetErrorMsg(0).
                            int.TryParse(msg, out m);
                            msg = Upload_5.GetErrorMsg(m);
                        }
                        else
                        {
                            msg = "返回参数有误：" + ret;
                        }

                    }
                }
                else
                {
                    msg = "返回参数有误：" + ret;
                }
            }
            else
            {
                // A null or empty reply string ends here without any parse attempt.
                msg = "服务器未返回消息,请检查网络";
            }
            MessageBox.Show(msg);
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Info4_Load(object sender, EventArgs e)
        {
            // Shows the configured codes in the read-only boxes; the empty checks in
            // btn_save_Click depend on this having run.
            terminCode.Text = middleConfig.SysUpload5_terminCode;
            parkCode.Text = middleConfig.SysUpload5_parkCode;
        }

        /// <summary>
        /// 上传出入口、车道信息按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skinButton2_Click(object sender, EventArgs e)
        {
            DataTable dt = null;
            try
            {
                // Only rows with cCameraState below 3 are taken, ordered by cNumber, so gates and
                // lanes go out in the same cNumber order.
                dt = DBHelper.ExecuteDataTable("select cNumber,cName,Longitude,Latitude,cIOType from V_Park_Control where cCameraState<3  ORDER BY cNumber");
            }
            catch (Exception ex)
            {
                Log.Warn("查询车道异常：" + ex.Message);
                MessageBox.Show("查询车道失败：" + ex.Message);
                return;
            }

            // A query exception is logged and reported above, so the "no lanes" message below
            // only follows a null or empty result.
            if (dt != null&&dt.Rows.Count>0)
            {
                Dictionary<string, object> dic_json = new Dictionary<string, object>();
                dic_json.Add("infName", "gateInfoUpload");
                dic_json.Add("terminCode", middleConfig.SysUpload5_terminCode);
                // Uses the same msgId, ns and ts scheme as the park upload.
                dic_json.Add("msgId", DateTime.Now.ToString("yyMMddHHmmss") + System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 4));
                dic_json.Add("parkCode", middleConfig.SysUpload5_parkCode);
                List<Dictionary<string, object>> lst_gateInfo = new List<Dictionary<string, object>>();
                
                // Each row becomes one gate with laneNum fixed at 1; longitude and latitude are
                // sent as strings, and a DBNull value becomes an empty string through ToString.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Dictionary<string, object> gateInfo = new Dictionary<string, object>();
                    gateInfo.Add("gateCode", dt.Rows[i]["cNumber"].ToString());//  出入口编号
                    gateInfo.Add("gateName", dt.Rows[i]["cName"].ToString());//出入口名称
                    gateInfo.Add("gateLongitude", dt.Rows[i]["Longitude"].ToString());//出入口经度
                    gateInfo.Add("gateLatitude", dt.Rows[i]["Latitude"].ToString());//出入口纬度
                    gateInfo.Add("laneNum", 1);//车道数量
                    lst_gateInfo.Add(gateInfo);
                }
                dic_json.Add("gateInfo", lst_gateInfo);

                dic_json.Add("ns", System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 32));
                dic_json.Add("ts", DateUtil.GetTimeSpan(DateTime.Now).ToString());
                string ret = HttpUtil.PostByJson(middleConfig.SysUpload5_Url + "/thirdPark/gateInfoUpload", JsonConvert.SerializeObject(dic_json));
                // A reply that is not "success" and has no errorCode shows the raw reply.
                string msg = "返回参数有误：" + ret;
                // Replies are handled as in the park upload: an exact "success" gives the success
                // text, a present errorCode is mapped through Upload_5.GetErrorMsg, and anything
                // else keeps the raw-reply text set above.
                if (!string.IsNullOrEmpty(ret))
                {
                    JObject jObject = null;
                    try
                    {
                        jObject = (JObject)JsonConvert.DeserializeObject(ret);
                    }
                    catch (Exception ex)
                    {
                        Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + ret);
                    }
                    if (jObject != null && jObject.ContainsKey("result"))
                    {
                        string result = jObject.GetValue("result").ToString();
                        if ("success".Equals(result))
                        {
                            msg = "上传成功";
                        }
                        else
                        {
                            //错误码，停车行业数据统一查询服务平台接口协议
                            if (jObject.ContainsKey("errorCode"))
                            {
                                msg = jObject.GetValue("errorCode").ToString();
                                int m;
                                int.TryParse(msg, out m);
                                msg = Upload_5.GetErrorMsg(m);
                            }
                        }
                    }
                    else
                    {
                        msg = "返回参数有误：" + ret;
                    }
                }
                else
                {
                    msg = "服务器未返回消息,请检查网络";
                }
                //上传出入口失败跳出
                if (!"上传成功".Equals(msg))
                {
                    MessageBox.Show(msg);
                    return;
                }

                // The gate body has already been serialized to a string, so clearing and reusing
                // the dictionary does not change what was sent.
                dic_json.Clear();
                dic_json.Add("infName", "laneInfoUpload");
                dic_json.Add("terminCode", middleConfig.SysUpload5_terminCode);
                dic_json.Add("msgId", DateTime.Now.ToString("yyMMddHHmmss") + System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 4));
                dic_json.Add("parkCode", middleConfig.SysUpload5_parkCode);

                // A new list is built so the lane entries do not mix with the gate entries already
                // added to the old list.
                lst_gateInfo = new List<Dictionary<string, object>>();
                Dictionary<string, object> laneInfo = new Dictionary<string, object>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    laneInfo = new Dictionary<string, object>();
                    laneInfo.Add("gateCode", dt.Rows[i]["cNumber"].ToString());
                    // Each lane uses the row's cNumber as both its gate code and its lane number,
                    // which pairs it one to one with the gate sent above.
                    laneInfo.Add("laneNo", dt.Rows[i]["cNumber"].ToString());//车道编号	
                    int cIOType = 0;
                    int.TryParse(dt.Rows[i]["cIOType"].ToString(), out cIOType);
                    // Maps cIOType 1 to direction 0 and 2 to direction 1; for example, a row with
                    // cIOType "2" is sent as direction 1, while an empty or non-numeric value
                    // leaves cIOType at 0 and sends -1.
                    laneInfo.Add("direction", cIOType - 1);//0入口，1出口	
                    laneInfo.Add("laneName", dt.Rows[i]["cName"].ToString());
                    lst_gateInfo.Add(laneInfo);
                }

                dic_json.Add("laneInfo", lst_gateInfo);

                dic_json.Add("ns", System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 32));
                dic_json.Add("ts", DateUtil.GetTimeSpan(DateTime.Now).ToString());
                // msg still holds the gate upload's success text here, so it is reset to the raw
                // reply; a lane reply that is not "success" and has no errorCode shows that text.
                ret = HttpUtil.PostByJson(middleConfig.SysUpload5_Url + "/thirdPark/laneInfoUpload", JsonConvert.SerializeObject(dic_json));
                msg = "返回参数有误：" + ret;
                if (!string.IsNullOrEmpty(ret))
                {
                    JObject jObject = null;
                    try
                    {
                        jObject = (JObject)JsonConvert.DeserializeObject(ret);
                    }
                    catch (Exception ex)
                    {
                        Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + ret);
                    }
                    if (jObject != null && jObject.ContainsKey("result"))
                    {
                        string result = jObject.GetValue("result").ToString();
                        if ("success".Equals(result))
                        {
                            msg = "上传成功";
                        }
                        else
                        {
                            //错误码，停车行业数据统一查询服务平台接口协议
                            if (jObject.ContainsKey("errorCode"))
                            {
                                msg = jObject.GetValue("errorCode").ToString();
                                int m;
                                int.TryParse(msg, out m);
                                msg = Upload_5.GetErrorMsg(m);
                            }
                        }
                    }
                    else
                    {
                        msg = "返回参数有误：" + ret;
                    }
                }
                else
                {
                    msg = "服务器未返回消息,请检查网络";
                }

                // Reports only the lane result, because a gate success is not shown on its own.
                MessageBox.Show(msg);
            }
            else
            {
                // Reached when the query returns a null or empty table.
                MessageBox.Show("车道未添加,请先到停车场管理系统添加车道(注意必须添加经纬度)！");
            }
        }

        private void btn_cancel_Click_1(object sender, EventArgs e)
        {
            // Wired to the cancel button on the park information tab; it closes the whole form.
            this.Close();
        }

        private void skinButton1_Click(object sender, EventArgs e)
        {
            // Wired to the cancel button on the entrance and exit tab; it also closes the form.
            this.Close();
        }


    }
}
