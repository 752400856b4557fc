// Stand-in for the SmartThreadPool library (namespace Amib.Threading), with the members the booth calls only: a
// small working pool. QueueWorkItem runs the callback on worker threads, at most Concurrency at a time; the
// result of each work item can be waited for (WaitAll, Result). Cancel drops the items not started yet, Shutdown
// also stops taking new ones.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Amib.Threading
{
    public delegate object WorkItemCallback(object state);

    public interface IWaitableResult
    {
    }

    public interface IWorkItemResult : IWaitableResult
    {
        /// <summary>The callback's return value, once it has run (null when it threw or was cancelled).</summary>
        object Result { get; }
    }

    public class SmartThreadPool : IDisposable
    {
        private class WorkItem : IWorkItemResult
        {
            public WorkItemCallback callback;
            public object state, result;
            public readonly ManualResetEvent done = new ManualResetEvent(false);

            public object Result
            {
                get
                {
                    done.WaitOne();
                    return result;
                }
            }

            public void Run()
            {
                try
                {
                    result = callback(state);
                }
                catch (Exception)
                {
                }
                done.Set();
            }
        }

        private readonly Queue<WorkItem> queue = new Queue<WorkItem>();
        private int concurrency = 25;
        private int workers, busy;

        public bool IsShuttingdown { get; private set; }

        public int Concurrency
        {
            get { return concurrency; }
            set
            {
                lock (queue) concurrency = Math.Max(1, value);
                Dispatch();
            }
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state)
        {
            var item = new WorkItem { callback = callback, state = state };
            lock (queue)
            {
                if (IsShuttingdown) throw new InvalidOperationException("SmartThreadPool is shutting down");
                queue.Enqueue(item);
            }
            Dispatch();
            return item;
        }

        /// <summary>The pool runs its items as soon as they are queued; Start only makes sure workers are running.</summary>
        public void Start() { Dispatch(); }

        /// <summary>Starts a worker while more items wait than free workers will take, and fewer than Concurrency run.</summary>
        private void Dispatch()
        {
            lock (queue)
            {
                while (queue.Count > workers - busy && workers < concurrency)
                {
                    workers++;
                    new Thread(Work) { IsBackground = true }.Start();
                }
            }
        }

        private void Work()
        {
            while (true)
            {
                WorkItem item;
                lock (queue)
                {
                    if (queue.Count == 0 || workers > concurrency)
                    {
                        workers--;
                        return;
                    }
                    item = queue.Dequeue();
                    busy++;
                }
                item.Run();
                lock (queue) busy--;
            }
        }

        /// <summary>Drops the items not started yet; their results are null.</summary>
        public void Cancel(bool abortExecution)
        {
            lock (queue)
            {
                while (queue.Count > 0) queue.Dequeue().done.Set();
            }
        }

        public void Shutdown()
        {
            lock (queue) IsShuttingdown = true;
            Cancel(false);
        }

        public void Dispose() { Shutdown(); }

        /// <summary>Waits until every item has run or was cancelled.</summary>
        public static bool WaitAll(IWaitableResult[] waitableResults)
        {
            foreach (IWaitableResult r in waitableResults) (r as WorkItem)?.done.WaitOne();
            return true;
        }
    }
}
