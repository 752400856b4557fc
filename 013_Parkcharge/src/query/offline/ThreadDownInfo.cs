/*
 * Plain data holder for one download task's settings, exposed as public fields without logic.
 */
using System.Collections.Generic;

namespace Park_charge.query.offline
{

    /// <summary>
    /// 多线程下载具体任务信息
    /// </summary>
    public class ThreadDownInfo
    {
    
        public string beginTime;
        //交易结束时间
        public string endTime;
        
        
        public string plateNumbers;
        
        /// <summary>
        /// Starts null; callers must assign a list.
        /// </summary>
        public List<string> ips;
        
        public int type;
    }
}
