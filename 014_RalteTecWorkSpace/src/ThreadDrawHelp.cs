/*
 * Runs one background STA thread that renders thumbnails for queued work items. AddData enqueues
 * under a lock on the queue and signals wakeEvent. The worker takes one item at a time and loads a
 * cached PNG from DrawImageHelp.BaseDir, keyed by file name and last-write time, or else renders
 * and saves one. It then raises FinishDrawImageEvent on the worker thread. The process is pinned
 * to the first processor while items are queued and widened to all processors when the queue
 * empties; EndThead stops the worker.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
namespace RalteTec.WorkSpace
{
    /// <summary>
    /// 绘制图片辅助类,用于绘制多文档目录树图片
    /// </summary>
    class ThreadDrawHelp
    {
        //绘制图片线程
        Thread threadGenImage = null;
        /// <summary>
        /// 支持多线程绘制图片时调用
        /// </summary>
        /// <param name="data"></param>
        public delegate void FinishDrawImageHandler(ThreadData data);
        /// <summary>
        /// 完成绘制指定数据图片,用于更新信息显示
        /// </summary>
        public event FinishDrawImageHandler FinishDrawImageEvent;
        //线程中退出
        bool isExit = false;
        //退出
        bool isExited = false;
        /// <summary>
        /// 数据队列
        /// </summary>
        Queue<ThreadData> queue = new Queue<ThreadData>();
        //线程锁
        AutoResetEvent wakeEvent = new AutoResetEvent(true);
        /// <summary>
        /// Held around each render and around the shutdown state check, so EndThead never aborts
        /// the thread in the middle of a render.
        /// </summary>
        object objLock = new object();
        /// <summary>
        /// 构造函数
        /// </summary>
        public ThreadDrawHelp()
        {
            // The worker starts with the object; wakeEvent begins signalled, so the first wait
            // returns at once.
            threadGenImage = new Thread(new ThreadStart(DrawXclsImage));
            threadGenImage.SetApartmentState(ApartmentState.STA);
            threadGenImage.Start();
        }
        /// <summary>
        /// 清空绘制缩略图队列
        /// </summary>
        public void ClearQueue()
        {
            lock (queue)
            {
                queue.Clear();
            }
            // The signal lets a waiting worker loop, find the queue empty and wait again.
            wakeEvent.Set();
        }
        /// <summary>
        /// 添加绘制图片数据
        /// </summary>
        /// <param name="data"></param>
        public void AddData(ThreadData data)
        {
            lock (queue)
            {
                queue.Enqueue(data);
            }
            wakeEvent.Set();
        }
        /// <summary>
        /// 后台绘制XCLS数据图片
        /// </summary>
        private void DrawXclsImage()
        {
            isExited = false;
            //强制使用一个进程处理
            Process process = Process.GetCurrentProcess();
            while (!isExit)
            {
                int count = 0;
                lock (queue)
                {
                    count = queue.Count;
                }
                // With 4 processors the mask is (1 << 4) - 1 = 15, binary 1111; when the count
                // reaches the pointer's bit width, -1 sets every bit so the shift cannot overflow.
                if (count == 0)
                {
                    //处理完成使用全部进程
                    long i = Environment.ProcessorCount >= IntPtr.Size * 8 ? -1L : (1L << Environment.ProcessorCount) - 1;
                    if (process!=null&&process.ProcessorAffinity != new IntPtr(i))
                    {
                        //使用全部进程
                        process.ProcessorAffinity = new IntPtr(i);
                    }
                    // AutoResetEvent merges several signals into one, but the loop rereads the
                    // count on every pass, so all queued items are still drained.
                    wakeEvent.WaitOne();
                }
                ThreadData data = null;
                lock (queue)
                {
                    if (queue.Count > 0)
                    {
                        // Mask 1 restricts the process to the first processor while items remain.
                        if (process != null && process.ProcessorAffinity != new IntPtr(1))
                        {
                            //强制单进程运行
                            process.ProcessorAffinity = new IntPtr(1);
                        }
                        // The queue is checked again under the lock, because ClearQueue may have
                        // emptied it since the count was read; data then stays null.
                        data = queue.Dequeue();
                    }
                }
                if (data != null)
                {
                    ProcessData(data);
                }
            }
            isExited = true;
        }
        private void ProcessData(ThreadData data)
        {
            System.Drawing.Image img = null;
            // The cache path is empty when the source file is missing; rendering is still
            // attempted and gives null.
            string filePath = GetImageFilePath(data.FilePath);
            if (filePath != ""&&System.IO.File.Exists(filePath))
            {
                try
                {
                    // Decoding from bytes in memory leaves the cached file free of any open
                    // handle.
                    img = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filePath)));
                }
                catch { }
            }
            if (img == null)
            {
                lock (objLock)
                {
                    // Uses the default size and the item's type; the result becomes the cache
                    // file, and any failure to save is ignored.
                    img = DrawImageHelp.DrawImage(data.FilePath, data.Type);
                    if (img != null)
                    {
                        try
                        {
                            img.Save(filePath);
                        }
                        catch
                        {
                        }

                    }
                }
            }
            data.img = img;
            // Handlers run on the worker thread and can receive a null img.
            if (FinishDrawImageEvent != null)
            {
                FinishDrawImageEvent(data);
            }
        }
        /// <summary>
        /// 结束绘制缩略图线程
        /// </summary>
        public void EndThead()
        {
            // EndThead empties the queue, sets the exit flag and wakes the worker. It then spins
            // until the worker reports exit, or aborts the worker while it is waiting, sleeping or
            // joining.
            ClearQueue();
            isExit = true;
            wakeEvent.Set();
            //等待退出
            while (!isExited)
            {
                lock (objLock)
                {
                    if (threadGenImage.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
                    {
                        threadGenImage.Abort();
                        isExited = true;
                    }
                }
            }
        }
        private string GetImageFilePath(string filePath)
        {
            string path = "";
            if (filePath != null)
            {
                System.IO.FileInfo fileinfo = new System.IO.FileInfo(filePath);
                if (fileinfo.Exists)
                {
                    path = System.IO.Path.GetFileName(filePath);
                    //获得图片名称
                    path += "_"+ fileinfo.LastWriteTime.ToString().Replace("/", "_").Replace(":", "_");
                    path = System.IO.Path.Combine(DrawImageHelp.BaseDir, path)+".png";
                }
            }
            return path;
        }
    }
}
