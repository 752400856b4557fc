/*
 * Uploads an image file on a shared background queue, then publishes a result message built from
 * the caller's JSON object. The short overload routes to the class's static queue, which runs
 * tasks on pool threads without cancelling earlier ones. Each task logs, uploads, tries to parse
 * the reply, rewrites three result keys on the object and publishes it to the upload_photo topic.
 * Call DisposeQueue only once no more uploads are expected.
 */
using Park_charge.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Park_common.unit;

namespace Park_charge.otherPay.pay.rrybyun
{
    class UploadImage_rrybYun
    {

        public static void execUploadQueue(JObject json, String fileName, String upUrl)
        {
            execUploadQueue(asyncTaskQueue, json, fileName, upUrl);
        }

        /// <summary>
        /// Declared async void, so the caller returns as soon as the work is queued and cannot
        /// await the upload or see its outcome.
        /// </summary>
        public static async void execUploadQueue(AsyncTaskQueue asyncUploadQueue, JObject obj, String fileName, String upUrl)
        {
            await asyncUploadQueue.Run(() =>
            {
                string mod = "图片上传";
                NetWorkLog.Save($"发送人人优泊：[{mod}]  {fileName}");
                String ret = Upload_rrybYun.UploadFile(fileName, upUrl);
                NetWorkLog.Save($"收到人人优泊：[{mod}]  {ret}");
                JObject retOb = null;
                //如果是图片不解析
                if (!ret.Contains(".JPG") && !ret.Contains(".jpg"))
                {
                    try
                    {
                        retOb = JsonConvert.DeserializeObject<JObject>(ret);
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save($"上传图片返回异常：{ex.Message} 数据：{ret}");
                    }
                }

                // JObject.Add throws when the property already exists, so stale result keys are
                // removed first; the caller's object is changed in place.
                if (obj.ContainsKey("OperateResult"))
                {
                    obj.Remove("OperateResult");
                }
                if (obj.ContainsKey("ResultDiscription"))
                {
                    obj.Remove("ResultDiscription");
                }
                if (obj.ContainsKey("PhotoFileName"))
                {
                    obj.Remove("PhotoFileName");
                }

                int uploadResult = 0;
                string uploadResultDis = $"图片上传失败";
                // retOb stays null when the reply contains .jpg or .JPG, or fails to parse, which
                // leaves result 0 with the failure text.
                if (retOb != null)
                {
                    int.TryParse(retOb.GetValue("operateResult").ToString(), out uploadResult);
                    uploadResultDis = retOb.GetValue("ResultDiscription").ToString();
                }
                mod = "上传图片结果";
                // Only a parsed 1 counts as success; a reply of 2, or text that TryParse cannot
                // read (leaving 0), is sent as 0.
                obj.Add("OperateResult", uploadResult == 1 ? 1 : 0);
                obj.Add("ResultDiscription", uploadResultDis);
                // Only the file name is sent, so C:\img\a.jpg becomes a.jpg.
                obj.Add("PhotoFileName", Path.GetFileName(fileName));
                String jsonStr = JsonConvert.SerializeObject(obj);
                NetWorkLog.Save($"发送人人优泊：[{mod}]{jsonStr}");
                Down_rrybYun.PublishAsync(jsonStr, Topic_rrybYun.upload_photo);

                return 1;
            });
        }

        /// <summary>
        /// 清除任务
        /// </summary>
        public static void DisposeQueue()
        {
            asyncTaskQueue.Dispose();
        }
        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue()
        {
            AutoCancelPreviousTask = false,
            // 推荐配置方式
            UseSingleThread = false   //启动线程池异步多线程执行
        };
    }
}
