/*
 * Builds thumbnail images of geodatabase classes on one background thread and reports each handled
 * request through the ImageDrawed event. Callers queue ThreadData items with AddData. The worker
 * loop in DrawXclsImage sleeps on an auto-reset event while the queue is empty, then dequeues one
 * item at a time and passes it to ProcessData. ProcessData first looks for a cached file at the
 * path GetImageFilePath builds under DrawImageHelp.BaseDir; if there is none, it opens the class,
 * renders it through DrawImageHelp and saves the result there. The queue has its own lock, while
 * the static LockObj serializes drawing across all instances and is also taken by ClearQueue and
 * EndThead.
 */
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Drawing;

namespace RalteTec.GDBManager
{
    internal class ThreadDrawHelp
    {
        /// <summary>
        /// Static, so every instance shares this one lock. Only one ProcessData draw runs at a time
        /// across all of them, and ClearQueue and EndThead block on it while a draw is in progress.
        /// </summary>
        public static object LockObj = new object();
        private Thread thGenImage = null;
        /// <summary>
        /// Pending requests. Every access happens inside lock(queue), because AddData and
        /// ClearQueue run on caller threads while the worker dequeues.
        /// </summary>
        private Queue<ThreadData> queue = new Queue<ThreadData>();
        /// <summary>
        /// Starts signalled, so the worker's first WaitOne returns at once. Being auto-reset, each
        /// wait consumes one signal, and several Set calls made before the worker waits collapse
        /// into one. That costs nothing, because the worker rechecks the queue count on every pass.
        /// </summary>
        private AutoResetEvent wakeEvent = new AutoResetEvent(true);

        /// <summary>
        /// Set by EndThead to make the worker loop stop at its next check.
        /// </summary>
        private bool bExit = false;
        /// <summary>
        /// Set by the worker's finally block, or by EndThead after Abort. EndThead spins until it
        /// is true.
        /// </summary>
        private bool bExited = false;
        /// <summary>
        /// The worker starts as soon as the object is constructed. SetApartmentState must come
        /// before Start, because it throws once the thread is running.
        /// </summary>
        public ThreadDrawHelp()
        {
            thGenImage = new Thread(new ThreadStart(this.DrawXclsImage));
            thGenImage.SetApartmentState(ApartmentState.STA);
            thGenImage.Start();
        }

        internal delegate void ImageDrawedEventHandler(object sender, ImageDrawedEventArgs e);

        /// <summary>
        /// Backing delegate for ImageDrawed. ProcessData invokes it on the worker thread, so
        /// handlers that touch UI controls must marshal back to their own thread.
        /// </summary>
        private ImageDrawedEventHandler imageDrawed;
        public event ImageDrawedEventHandler ImageDrawed
        {
            add
            {
                // Lock-free add: read the current delegate, build the combined one, and store it
                // only if the field still holds what was read. If another thread changed it in
                // between, CompareExchange returns the newer value and the loop retries with that
                // value.
                ImageDrawedEventHandler imageDrawedEventHandler;
                ImageDrawedEventHandler eventHandler = this.imageDrawed;
                do
                {
                    imageDrawedEventHandler = eventHandler;
                    ImageDrawedEventHandler imageDrawedEventHandler1 = (ImageDrawedEventHandler)System.Delegate.Combine(imageDrawedEventHandler, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<ImageDrawedEventHandler>(ref this.imageDrawed, imageDrawedEventHandler1, imageDrawedEventHandler);
                }
                while ((object)eventHandler != (object)imageDrawedEventHandler);
            }

            remove
            {
                // Same compare-and-swap retry as add, but built with Delegate.Remove. Removing a
                // handler that was never added leaves the invocation list unchanged.
                ImageDrawedEventHandler imageDrawedEventHandler;
                ImageDrawedEventHandler eventHandler = this.imageDrawed;
                do
                {
                    imageDrawedEventHandler = eventHandler;
                    ImageDrawedEventHandler imageDrawedEventHandler1 = (ImageDrawedEventHandler)System.Delegate.Remove(imageDrawedEventHandler, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<ImageDrawedEventHandler>(ref this.imageDrawed, imageDrawedEventHandler1, imageDrawedEventHandler);
                }
                while ((object)eventHandler != (object)imageDrawedEventHandler);
            }
        }

        /// <summary>
        /// Carries the processed ThreadData back to subscribers. Its Thumbnail holds the cached or
        /// newly drawn picture, or stays as it was when nothing could be drawn.
        /// </summary>
        internal class ImageDrawedEventArgs : System.EventArgs
        {
            private ThreadData data;
            public ImageDrawedEventArgs(ThreadData data)
            {
                this.data = data;
            }

            public ThreadData ThreadData
            {
                get
                {
                    return this.data;
                }
            }
        }

        internal class DrawImageHelp
        {
            /// <summary>
            /// Default size used by the overloads that take no size argument.
            /// </summary>
            private static System.Drawing.Size imgSize = new System.Drawing.Size(200, 160);
            private static string baseDir = "";

            /// <summary>
            /// The folder path is stored in baseDir but recomputed on every read until that folder
            /// exists on disk. It prefers a GDBImageBuffer folder inside the configured GIS temp
            /// directory and falls back to temp\GDBImageBuffer beside the executing assembly. After
            /// CreateTempFolder has made the folder, later reads return the stored value.
            /// </summary>
            public static string BaseDir
            {
                get
                {
                    if (!System.IO.Directory.Exists(baseDir))
                    {
                        string temp = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Temp;
                        if (!System.IO.Directory.Exists(temp))
                        {
                            temp = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), @"temp\GDBImageBuffer");
                        }
                        else
                        {
                            temp = System.IO.Path.Combine(temp, "GDBImageBuffer");
                        }
                        baseDir = temp;
                        return temp;
                    }
                    return baseDir;
                }
            }

            /// <summary>
            /// Any error while creating the folder is swallowed. A later Save into the missing
            /// folder then fails inside ProcessData's own try, so the thumbnail is still delivered
            /// but not cached.
            /// </summary>
            public static void CreateTempFolder()
            {
                try
                {
                    if (!System.IO.Directory.Exists(BaseDir))
                    {
                        System.IO.Directory.CreateDirectory(BaseDir);
                    }
                }
                catch
                {
                }
            }

            public static byte[] DrawMemImage(RalteTec.GeoMap.MapLayer layer)
            {
                return DrawMemImage(layer, imgSize);
            }

            /// <summary>
            /// Renders the layer's full extent into an in-memory image buffer and returns that
            /// buffer's bytes. It returns null for a null or invalid layer, for a non-positive
            /// size, or when the device yields no buffer.
            /// </summary>
            public static byte[] DrawMemImage(RalteTec.GeoMap.MapLayer layer, System.Drawing.Size size)
            {
                byte[] bytes = null;
                if (layer != null)
                {
                    bool isValid = layer.IsValid;
                    // A vector layer that reports itself invalid is still drawn when its URL names
                    // a file that exists.
                    if (!isValid && layer is RalteTec.GeoMap.VectorLayer)
                    {
                        string xClsName = layer.URL;
                        if (System.IO.File.Exists(xClsName))
                        {
                            isValid = true;
                        }
                    }
                    if (isValid && size.Height > 0 && size.Width > 0)
                    {
                        //输出到内存, 使用 Grid image device
                        RalteTec.GeoMap.GridImgInfo gridInfo = new RalteTec.GeoMap.GridImgInfo();
                        gridInfo.ImgType = RalteTec.GeoMap.ImgType.jpg;
                        gridInfo.Width = size.Width;
                        gridInfo.Height = size.Height; ;
                        gridInfo.BlackClr = 9;
                        // Width × height × 4 plus 512 bytes: for the default 200×160 size this is
                        // 128,000 + 512 = 128,512.
                        gridInfo.BufCapacity = size.Width * size.Height * 4 + 512;
                        gridInfo.CachWid = size.Width;
                        gridInfo.CachHei = size.Height;
                        gridInfo.JpgRate = 95;
                        gridInfo.GifTranFlag = true;
                        gridInfo.ChgPal = false;
                        gridInfo.QualityMode = 3;
                        gridInfo.Count = 1;

                        //创建显示对象 
                        RalteTec.GeoMap.Display display = new RalteTec.GeoMap.Display();

                        //设置设备坐标
                        RalteTec.GeoObjects.Geometry.Rect rect = new RalteTec.GeoObjects.Geometry.Rect();
                        rect.XMin = rect.YMin = 0;
                        rect.XMax = (double)size.Width;
                        rect.YMax = (double)size.Height;

                        // Device and client rectangles both span 0..width by 0..height, and the
                        // display rectangle is the layer's Range. The whole layer extent is
                        // therefore mapped onto the full image.
                        RalteTec.GeoMap.Transformation trans = display.GetTransformation();
                        trans.SetDeviceRect(rect);
                        trans.SetDispRect(layer.Range);
                        trans.SetClientRect(rect);
                        display.ShowSymbol = true;
                        if (layer is RalteTec.GeoMap.VectorLayer)
                        {
                            display.SymbolScale = (layer as RalteTec.GeoMap.VectorLayer).SymbolScale;
                        }
                        // The device must be attached before Begin. BufList is read only after
                        // End, once drawing is complete.
                        display.SetGridImageDevice(gridInfo);
                        try
                        {
                            display.Begin();
                            layer.DrawBase(display);
                            display.End();
                            if (gridInfo.BufList != null && gridInfo.BufList.Length > 0)
                            {
                                // Only the first buffer is taken, matching Count = 1. An empty or
                                // null BufList leaves the result null.
                                bytes = gridInfo.BufList[0];
                            }
                        }
                        finally
                        {
                            // display is disposed on every path. If drawing throws, the
                            // exception reaches the catch in the DrawImage overload that takes a size.
                            display.Dispose();
                        }
                    }
                }
                return bytes;
            }

            public static System.Drawing.Image DrawImage(RalteTec.GeoMap.MapLayer layer)
            {
                return DrawImage(layer, imgSize);
            }

            /// <summary>
            /// Any exception, whether from drawing or from decoding, is swallowed and gives a null
            /// image.
            /// </summary>
            public static System.Drawing.Image DrawImage(RalteTec.GeoMap.MapLayer layer, System.Drawing.Size size)
            {
                System.Drawing.Image image = null;
                try
                {
                    byte[] bytes = DrawMemImage(layer, size);
                    if (bytes != null)
                    {
                        // The MemoryStream is left open on purpose, because GDI+ needs the source
                        // stream to stay open for as long as the Image is used.
                        image = Image.FromStream(new MemoryStream(bytes));
                    }
                }
                catch
                {
                }
                return image;
            }

            public static System.Drawing.Image DrawImage(RalteTec.GeoDataBase.IBasCls xcls)
            {
                return DrawImage(xcls, imgSize);
            }

            /// <summary>
            /// Wraps the class in a layer type that matches its runtime type, draws it, then
            /// detaches and disposes the layer. Any other class type, or a null class, gives null.
            /// </summary>
            public static System.Drawing.Image DrawImage(RalteTec.GeoDataBase.IBasCls xcls, System.Drawing.Size size)
            {
                System.Drawing.Image image = null;
                if (xcls != null)
                {
                    RalteTec.GeoMap.MapLayer layer = null;
                    if (xcls is SFeatureCls)
                    {
                        // A simple feature class is always drawn through a Region-type vector
                        // layer.
                        layer = new RalteTec.GeoMap.VectorLayer(RalteTec.GeoMap.VectorLayerType.Region);
                        layer.AttachData(xcls);
                    }
                    else if (xcls is AnnotationCls)
                    {
                        layer = new RalteTec.GeoMap.VectorLayer(RalteTec.GeoMap.VectorLayerType.Annotation);
                        layer.AttachData(xcls);
                    }
                    else if (xcls is RalteTec.GeoDataBase.MapSet)
                    {
                        RalteTec.GeoDataBase.MapSet mapSet = xcls as RalteTec.GeoDataBase.MapSet;
                        layer = new RalteTec.GeoMap.MapSetLayer();
                        layer.AttachData(mapSet);
                    }
                    else if (xcls is RalteTec.GeoDataBase.GeoRaster.RasterCatalog)
                    {
                        RalteTec.GeoDataBase.GeoRaster.RasterCatalog catalog = xcls as RalteTec.GeoDataBase.GeoRaster.RasterCatalog;
                        layer = new RalteTec.GeoMap.RasCatalogLayer();
                        layer.AttachData(catalog);
                    }
                    else if (xcls is RalteTec.GeoDataBase.GeoRaster.RasterDataSet)
                    {
                        layer = new RalteTec.GeoMap.RasterLayer();
                        layer.AttachData(xcls);
                    }
                    else if (xcls is RalteTec.GeoDataBase.Net.NetCls)
                    {
                        layer = new RalteTec.GeoMap.NetClsLayer();
                        layer.AttachData(xcls);
                    }
                    if (layer != null)
                    {
                        image = DrawImage(layer, size);
                        // Cleanup runs only after DrawImage returns. DrawImage catches its own
                        // exceptions, so the layer is detached and disposed even when drawing
                        // fails.
                        layer.DetachData();
                        layer.Dispose();
                    }
                }
                return image;
            }
        }

        /// <summary>
        /// Builds the cache file path for a class under BaseDir, or returns an empty string for
        /// unsupported types or when the info object is not the expected subtype. For most types
        /// the path includes the modify time, so an edited class maps to a new file name and is
        /// redrawn, while files under the old names stay on disk.
        /// </summary>
        public static string GetImageFilePath(IXClsInfo xInfo)
        {
            string imagePath = "";
            if (xInfo != null)
            {
                switch (xInfo.Type)
                {
                    case XClsType.SFeatureCls:
                        SFClsInfo sInfo = xInfo as SFClsInfo;
                        if (sInfo != null)
                        {
                            imagePath = Path.Combine(DrawImageHelp.BaseDir, sInfo.Guid.ToString() + "_");
                            string md = "";
                            try
                            {
                                // Slashes and colons are replaced with underscores because neither
                                // may appear in a Windows file name. If reading or formatting
                                // ModifyTime throws, md stays empty and the path ends in "_.png".
                                md = sInfo.ModifyTime.ToString();
                                md = md.Replace("/", "_").Replace(":", "_");
                            }
                            catch
                            {
                            }
                            imagePath = imagePath + md + ".png";
                        }
                        break;
                    case XClsType.AnnotationCls:
                        AClsInfo aInfo = xInfo as AClsInfo;
                        if (aInfo != null)
                        {
                            imagePath = Path.Combine(DrawImageHelp.BaseDir, aInfo.Guid + "_");
                            string md = "";
                            try
                            {
                                md = aInfo.ModifyTime.ToString();
                                md = md.Replace("/", "_").Replace(":", "_");
                            }
                            catch
                            {
                            }
                            imagePath = imagePath + md + ".png";
                        }
                        break;
                    case XClsType.Net:
                        GNetClsInfo gInfo = xInfo as GNetClsInfo;
                        if (gInfo != null)
                        {
                            // No time component, so once a network class has a cached file it is
                            // reused until that file is removed.
                            imagePath = Path.Combine(DrawImageHelp.BaseDir, gInfo.Name + "_" + gInfo.DsID + "_" + gInfo.ID + ".png");
                        }
                        break;
                    case XClsType.MapSet:
                        MapSetInfo msInfo = xInfo as MapSetInfo;
                        if (msInfo != null)
                        {
                            imagePath = Path.Combine(DrawImageHelp.BaseDir, msInfo.Name + "_" + msInfo.ID);
                            // Uses the current time instead of a modify time. A later request
                            // usually builds a different path, so a map set's thumbnail is
                            // normally redrawn on each request.
                            imagePath = imagePath + "_" + DateTime.Now.ToString().Replace("/", "_").Replace(":", "_") + ".png";
                        }
                        break;
                    case XClsType.RasterCatalog:
                        RcatInfo cInfo = xInfo as RcatInfo;
                        if (cInfo != null)
                        {
                            imagePath = Path.Combine(DrawImageHelp.BaseDir, cInfo.Name + "_" + cInfo.ID + "_");
                            string md = "";
                            try
                            {
                                md = cInfo.ModifyTime.ToString();
                                md = md.Replace("/", "_").Replace(":", "_");
                            }
                            catch
                            {
                            }
                            imagePath = imagePath + md + ".png";
                        }
                        break;
                    case XClsType.RasterDataset:
                        RdsInfo rInfo = xInfo as RdsInfo;
                        if (rInfo != null)
                        {
                            imagePath = Path.Combine(DrawImageHelp.BaseDir, rInfo.Name + "_" + rInfo.RcatID + "_" + rInfo.ID + "_");
                            string md = "";
                            try
                            {
                                md = rInfo.ModifyTime.ToString();
                                md = md.Replace("/", "_").Replace(":", "_");
                            }
                            catch
                            {
                            }
                            imagePath = imagePath + md + ".png";
                        }
                        break;
                }
            }
            return imagePath;
        }

        /// <summary>
        /// Drops pending requests without touching one that is already being drawn. Set runs under
        /// LockObj, so the call waits for any draw in progress to finish before waking the worker.
        /// </summary>
        public void ClearQueue()
        {
            lock (queue)
            {
                queue.Clear();
            }
            lock (LockObj)
            {
                wakeEvent.Set();
            }
        }

        /// <summary>
        /// Safe to call from any thread. Set wakes the worker if it is waiting, and otherwise
        /// leaves the event signalled for its next wait.
        /// </summary>
        public void AddData(ThreadData data)
        {
            lock (queue)
            {
                queue.Enqueue(data);
            }
            wakeEvent.Set();
        }

        /// <summary>
        /// Stops the worker and blocks until it has exited or been aborted. The queue is cleared
        /// first so no new item is started, and bExit is set before the event is signalled so the
        /// woken worker sees it.
        /// </summary>
        public void EndThead()
        {
            ClearQueue();
            bExit = true;
            wakeEvent.Set();
            while (!bExited)
            {
                lock (LockObj)
                {
                    // Abort is only tried while the worker is blocked, such as in WaitOne; if it
                    // is running, the loop keeps spinning until the finally block in DrawXclsImage
                    // sets bExited.
                    if (thGenImage.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
                    {
                        thGenImage.Abort();
                        bExited = true;
                    }
                }
            }
        }

        /// <summary>
        /// Worker loop. Each pass handles at most one request. After checking bExit it waits only
        /// when the queue is empty, rechecks the queue under lock before dequeuing, and processes
        /// the item outside the queue lock.
        /// </summary>
        private void DrawXclsImage()
        {
            try
            {
                bExited = false;
                Process currPID = Process.GetCurrentProcess();
                while (!bExit)
                {
                    int iCount = 0;
                    lock (queue)
                    {
                        iCount = queue.Count;
                    }
                    if (iCount == 0)
                    {
                        // Builds a mask with one bit per logical processor. For example, 4
                        // processors give (1 << 4) - 1 = 15, binary 1111. With 64 or more
                        // processors the shift would overflow, so -1 (all bits set) is used
                        // instead.
                        long iResult = Environment.ProcessorCount >= 64 ? -1L : (1L << Environment.ProcessorCount) - 1;
                        // On a 32-bit process IntPtr holds only an int, so the value is truncated.
                        // The -1 case remains -1.
                        IntPtr mask = IntPtr.Size == 4 ? new IntPtr(unchecked((int)iResult)) : new IntPtr(iResult);
                        // ProcessorAffinity applies to the whole process, not just this thread.
                        // While idle, the process is allowed to run on every processor again.
                        if (currPID != null && currPID.ProcessorAffinity != mask)
                        {
                            currPID.ProcessorAffinity = mask;
                        }
                        wakeEvent.WaitOne();
                    }
                    ThreadData data = null;
                    lock (queue)
                    {
                        // ClearQueue may have emptied the queue after the wake-up, so the count is
                        // checked again and data stays null in that case.
                        if (queue.Count > 0)
                        {
                            // While a request is handled, the whole process is restricted to the
                            // first processor (mask 1). The idle branch above lifts that
                            // restriction again.
                            if (currPID != null && currPID.ProcessorAffinity != new IntPtr(1))
                            {
                                currPID.ProcessorAffinity = new IntPtr(1);
                            }
                            data = queue.Dequeue();
                        }
                    }
                    // A null item just sends the loop round again to recheck bExit and the queue.
                    if (data != null)
                    {
                        ProcessData(data);
                    }
                }
            }
            finally
            {
                // Runs both on a normal exit and when EndThead aborts the thread, because finally
                // blocks execute during a thread abort.
                bExited = true;
            }
        }

        /// <summary>
        /// Fills data.Thumbnail while holding LockObj, then raises ImageDrawed outside the lock.
        /// The event fires for every request, including those with no database, an unhandled
        /// connection type or no class info; in those cases Thumbnail is not touched.
        /// </summary>
        private void ProcessData(ThreadData data)
        {
            lock (LockObj)
            {
                if (data.DataBase != null)
                {
                    switch (data.DataBase.Server.ConnectType)
                    {
                        // Thumbnails are produced only for these three connection types. Any other
                        // type falls through the switch.
                        case ConnectType.Access:
                        case ConnectType.XDB:
                        case ConnectType.Sqlite:
                            IXClsInfo info = data.XclsInfo;

                            if (info != null)
                            {
                                System.Drawing.Image img = null;
                                string imgPath = ThreadDrawHelp.GetImageFilePath(info);

                                //图片缓存不存在, 要重画
                                if (imgPath != "" && System.IO.File.Exists(imgPath))
                                {
                                    try
                                    {
                                        // Reading the bytes first means the decoded Image keeps no
                                        // handle on the cache file. A read or decode error leaves
                                        // img null, and the class is redrawn.
                                        img = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(imgPath)));
                                    }
                                    catch
                                    {
                                    }
                                }

                                if (img == null)
                                {
                                    // Each class is opened by its ID, drawn, and closed. A failed
                                    // Open leaves img null. Close is called only after a
                                    // successful Open.
                                    switch (info.Type)
                                    {
                                        case XClsType.SFeatureCls:
                                            SFeatureCls sfeatureCls = new SFeatureCls(data.DataBase);
                                            if (sfeatureCls.Open(info.ID, 0))
                                            {
                                                img = DrawImageHelp.DrawImage(sfeatureCls);
                                                sfeatureCls.Close();
                                            }
                                            break;
                                        case XClsType.AnnotationCls:
                                            AnnotationCls annotationCls = new AnnotationCls(data.DataBase);
                                            if (annotationCls.Open(info.ID, 0))
                                            {
                                                img = DrawImageHelp.DrawImage(annotationCls);
                                                annotationCls.Close();
                                            }
                                            break;
                                        case XClsType.Net:
                                            RalteTec.GeoDataBase.Net.NetCls net = new RalteTec.GeoDataBase.Net.NetCls(data.DataBase);
                                            if (net.Open(info.ID, 0))
                                            {
                                                img = DrawImageHelp.DrawImage(net);
                                                net.Close();
                                            }
                                            break;
                                        case XClsType.MapSet:
                                            RalteTec.GeoDataBase.MapSet map = new RalteTec.GeoDataBase.MapSet(data.DataBase);
                                            if (map.Open(info.ID, 0))
                                            {
                                                img = DrawImageHelp.DrawImage(map);
                                                map.Close();
                                            }
                                            break;
                                        case XClsType.RasterCatalog:
                                            RalteTec.GeoDataBase.GeoRaster.RasterCatalog cat = new RalteTec.GeoDataBase.GeoRaster.RasterCatalog(data.DataBase);
                                            if (cat.Open(info.ID))
                                            {
                                                img = DrawImageHelp.DrawImage(cat);
                                                cat.Close();
                                            }
                                            break;
                                        case XClsType.RasterDataset:
                                            RalteTec.GeoDataBase.GeoRaster.RasterDataSet rasDs = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet(data.DataBase);
                                            // A raster dataset is opened by its name for reading,
                                            // not by its ID.
                                            if (rasDs.Open(data.XclsInfo.Name, RalteTec.GeoDataBase.GeoRaster.RasAccessType.Read))
                                            {
                                                img = DrawImageHelp.DrawImage(rasDs);
                                                rasDs.Close();
                                            }
                                            break;
                                    }
                                    if (img != null)
                                    {
                                        try
                                        {
                                            // The folder is ensured right before saving, because
                                            // BaseDir may point to a folder that does not exist
                                            // yet. Save errors are swallowed, and the image is
                                            // still returned.
                                            DrawImageHelp.CreateTempFolder();
                                            img.Save(imgPath);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                // Null when neither the cache nor drawing produced an image.
                                data.Thumbnail = img;
                            }
                            break;
                    }
                }
            }
            // The delegate is copied to a local before the null check, so a handler removed on
            // another thread cannot make the field null between the check and the call.
            ImageDrawedEventHandler handler = imageDrawed;
            if (handler != null)
            {
                handler(this, new ImageDrawedEventArgs(data));
            }
        }
    }
}
