/*
 * Logs payment notifications that have already been handled, through one shared AsyncTaskQueue.
 * The queue is set to a single worker thread and does not cancel earlier tasks, so each
 * notification gets its own log line off the caller's thread. DisposeQueue tears the queue down.
 */
using Park_charge.logs;
using Park_common.entity.otherPay;
using Park_common.logs;
using Park_common.unit;

namespace Park_charge.otherPay
{
    /// <summary>
    /// 支付结果通知队列：平台的支付通知交给主界面（MyDelegate.onPayMsg）之后再排进这里，逐条记入网络日志
    /// </summary>
    public class PayMsgThread
    {
        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue() { AutoCancelPreviousTask = false, UseSingleThread = true };

        public static void onPayMsg(PayMsg payMsg)
        {
            // The lambda captures payMsg, so its fields are read when the task runs, not when it
            // is queued.
            asyncTaskQueue.Run(() => NetWorkLog.Save("支付通知已处理|" + payMsg.PlateNumber + "|金额：" + payMsg.Money + "|类型：" + payMsg.PrePayTypeStr + "|" + payMsg.Message));
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public static void DisposeQueue()
        {
            Log.Error("销毁：支付通知任务队列");
            asyncTaskQueue.Dispose();
        }
    }
}
