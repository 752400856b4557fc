/*
 * Starts work on the thread pool and returns its task. It can optionally chain tasks so each
 * starts after the previous one ends, and can optionally skip work that a newer call has
 * superseded. The counter and the last task are updated under one lock.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Park_common.unit
{
    /// <summary>
    /// 后台任务队列：Run把任务放到线程池执行，await得到任务的结果
    /// </summary>
    public class AsyncTaskQueue : IDisposable
    {
        private readonly object sync = new object();
        private Task last = Task.FromResult(0);
        private long count;
        private bool disposed;

        /// <summary>
        /// 新任务加入时，之前还没开始执行的任务不再执行（得到默认值）
        /// </summary>
        public bool AutoCancelPreviousTask { get; set; }

        /// <summary>
        /// 任务按加入的顺序一个接一个执行
        /// </summary>
        public bool UseSingleThread { get; set; }

        public Task Run(Action action)
        {
            return Run(() => { action(); return 0; });
        }

        public Task<T> Run<T>(Func<T> func)
        {
            lock (sync)
            {
                long id = ++count;
                // Checked when the work starts: if Run A got id 1 and Run B got id 2 before A
                // began, A returns default(T) without calling its func.
                Func<T> work = () => disposed || (AutoCancelPreviousTask && id != Interlocked.Read(ref count)) ? default(T) : func();
                // ContinueWith with default options runs even when the previous task faulted or
                // was cancelled.
                Task<T> task = UseSingleThread ? last.ContinueWith(t => work(), TaskScheduler.Default) : Task.Run(work);
                last = task;
                return task;
            }
        }

        /// <summary>
        /// 之后尚未开始的任务不再执行
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }
}
