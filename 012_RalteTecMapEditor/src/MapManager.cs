/*
 * Handles printing and export of the active map through one shared instance. The constructor picks
 * the first installed printer and derives a default PrintRange from its paper size.
 * LayoutMapSetting lets the user replace both the printer and the range. Print, PrePrint,
 * OutRasterFile and OutEPSFile each take the active map, set its output data range to the closed
 * rectangle of the map's own range, and then send it to the printer or a file sized from
 * PrintRange. Paper size and orientation are read from the current printer on each call, so
 * replacing Printer changes page counts and paper sizes from then on. The nested classes wrap
 * sizes, map elements, papers and paper sources so lists can show them through ToString.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 功能说明：为调用地图打印出图的函数封装的管理类
    /// 所有函数操作只作用于当前视图
    /// </summary>
    class MapManager
    {
        #region Fields (11) 

        /// <summary>
        /// Page area used for output, in the units returned by GetPaperWidth and GetPaperHeight.
        /// InitPrintRange sets it first, LayoutMapSetting may replace it, and Print rebuilds it
        /// from the margins when it is empty or inverted.
        /// </summary>
        internal RalteTec.GeoObjects.Geometry.Rect PrintRange;
        /// <summary>
        /// The constructor gives these four parameter objects fixed default values.
        /// </summary>
        private PntInfo pntInfo = new PntInfo();
        private LinInfo linInfo = new LinInfo();
        private RegInfo regInfo = new RegInfo();
	    private TextAnnInfo annInfo = new TextAnnInfo(); 
        /// <summary>
        /// Stays null when no printer could be set up; every helper checks for this and falls back
        /// to zero sizes, empty strings or portrait orientation.
        /// </summary>
        private Printer printer;
        protected IApplication app;
        protected Maps maps;

        /// <summary>
        /// Shared instance, created on the first GetMapManager call.
        /// </summary>
        protected static MapManager Manager;

        #endregion Fields 

        #region Constructors (3) 

        /// <summary>
        /// Protected so instances come from GetMapManager; PrintRange must exist before
        /// InitPrintRange writes its fields, and InitPrinter must run first because InitPrintRange
        /// reads the paper size from the printer.
        /// </summary>
        protected MapManager(IApplication app)
        {
            this.app = app;
            // With a null app, maps stays null and every view lookup in this class returns null.
            if (this.app != null) maps = this.app.Document.GetMaps();
            PrintRange = new Rect();
            InitPrinter();
            InitPrintRange();
            //pntInfo
            pntInfo.SymID = 2;
            pntInfo.Width = 8;
            pntInfo.Height = 8;
            pntInfo.Angle = 0;
            pntInfo.OutClr = new int[] { 3, 4, 5 };
            pntInfo.Ovprnt = true;
            //linInfo
            linInfo.LinStyID = 1;
            linInfo.OutClr = new int[] { 3, 4, 5 };
            linInfo.OutPenW = new float[] { 0.05f };
            linInfo.XScale = 10;
            linInfo.YScale = 10;
            linInfo.Ovprnt = true;
            //regInfo
            regInfo.PatID = 0;
            regInfo.FillClr = 3;
            regInfo.PatHeight = 50;
            regInfo.PatWidth = 50;
            regInfo.OutPenW = 1;
            regInfo.Angle = 0;
            regInfo.PatClr = 3;
            regInfo.FillMode = 0;
            regInfo.Ovprnt = true;
            //annInfo
            annInfo.Color = 1;
            annInfo.Height = 30;
            annInfo.Width = 30;
            annInfo.Ovprnt = true; 
        }

        #endregion Constructors 

        #region Properties (2) 

        /// <summary>
        /// The setter replaces and disposes the held printer only when the handles differ or either
        /// side is null; a printer with the same handle leaves the held object in place.
        /// </summary>
        public Printer Printer
        {
            get
            {
                return printer;
            }
            set
            {
                // Example: assigning null while a printer is held disposes it and stores null;
                // assigning a printer with a different handle disposes the old one and stores the
                // new one.
                if (printer == null || value == null || !printer.Handle.Equals(value.Handle))
                {
                    if (printer != null)
                        printer.Dispose();
                    printer = value;
                }
            }
        }
        #endregion Properties 

        #region Methods (33) 

        // Public Methods (11) 

        /// <summary>
        /// 获取页边距
        /// </summary>
        /// <returns></returns>
        public Padding GetEdgeMargin()
        {
            // All four margins are zero when there is no printer.
            Padding edg = new Padding();
            if (printer != null)
            {
                // The casts truncate, so a 10.7 margin becomes 10.
                edg.Left = (int)printer.LeftMargin;
                edg.Top = (int)printer.TopMargin;
                edg.Right = (int)printer.RightMargin;
                edg.Bottom = (int)printer.BottomMargin;
            }
            return edg;
        }

        /// <summary>
        /// 刷新版面视图
        /// </summary>
        /// <param name="bRestore"></param>
        public void RefreshLayoutView(bool bRestore)
        {
            LayoutControl control = GetLayoutControl();
            if (control != null)
            {
                // Restore replaces Refresh; the two are never both called.
                if (bRestore)
                {
                    control.Restore();
                    return;
                }
                control.Refresh();
            }
        }

        /// <summary>
        /// 获取版板视图控件
        /// </summary>
        /// <returns></returns>
        public LayoutControl GetLayoutControl()
        {
            LayoutControl control = null;
            if (app != null)
            {
                IContentsView view = null;
                // The view is looked up under the document handle text followed by "$LayoutView";
                // a miss leaves view null, which fails the type test below.
                app.PluginContainer.ContentsViews.TryGetValue(app.Document.Handle.ToString() + "$LayoutView",out view);
                if (view is ILayoutContentsView)
                {
                    control = (view as ILayoutContentsView).LayoutControl;
                }
            }
            return control;
        }
        /// <summary>
        /// 获取地图视图控件
        /// </summary>
        /// <returns></returns>
        public MapControl GetMapControl()
        {
            MapControl control = null;
            // Returns null when no map view is found.
            IMapContentsView vi = CommMethods.GetMapView(app);
            if (vi != null)
            {
                control = vi.MapControl;
            }
            return control;
        }
        /// <summary>
        /// 按纸类型,打印总页数
        /// </summary>
        /// <returns></returns>
        internal int CalcPageCount()
        {
            // The count is never below 1, even with no printer or an empty range.
            int ret = 1;
            Padding edg = GetEdgeMargin();
            double pw = GetPaperWidth();
            double ph = GetPaperHeight();
            //横放
            if (!IsVertical())
            {
                // Swaps width and height without a temporary for landscape, e.g. 210 and 297
                // become 507/210, then 297 and 210.
                pw += ph;
                ph = pw - ph;
                pw = pw - ph;
            }
            // pw and ph become the printable width and height inside the margins.
            pw -= (edg.Left + edg.Right);
            ph -= (edg.Top + edg.Bottom);
            if (pw > 0 && ph > 0)
            {
                // Example: A4 portrait with 10 margins gives pw 190 and ph 277; the default range
                // has XMax 200 and YMax 287, so i is 190, j is 277, and the count is 1 times 1, or
                // 1.
                double i = PrintRange.XMax - edg.Left;
                double j = PrintRange.YMax - edg.Bottom;
                if (i > 0 && j > 0)
                {
                    // The pages form a grid: the page count across times the page count down, each
                    // rounded up.
                    ret = (int)Math.Ceiling(i / pw) * (int)Math.Ceiling(j / ph);
                }
            }

            return ret;
        }
        /// <summary>
        /// 获取打印机的设置值
        /// </summary>
        /// <returns></returns>
        internal string GetPrinterState()
        {
            // Empty string when no printer is set.
            if (printer == null) return "";
            return printer.GetState();
        }
        /// <summary>
        /// 打印前的预览
        /// </summary>
        public void PrePrint()
        {
            // Nothing happens when there is no active map.
            Map map = GetCurrentMap();
            if (map != null)
            {
                int pw = GetPaperWidth();
                int ph = GetPaperHeight();
                System.Drawing.Rectangle g = new System.Drawing.Rectangle();
                // The preview rectangle takes PrintRange with each bound truncated to an integer.
                g.X = (int)PrintRange.XMin;
                g.Y = (int)PrintRange.YMin;
                g.Width = ((int)PrintRange.XMax) - g.X;
                g.Height = ((int)PrintRange.YMax) - g.Y;
                //全部打印
                if (Printer != null)
                {
                    // The preview always prints all pages, 1 through CalcPageCount, as one copy.
                    Printer.IsPartialPrint = false;
                    Printer.FromPage = 1;
                    Printer.ToPage = CalcPageCount();
                    Printer.CopyCount = 1;
                }
                //设置地图数据输出范围
                Rect range = map.Range;
                if (range != null)
                {
                    // Five dots, with the first repeated at the end, close the rectangle of the
                    // map's range into a ring for the output polygon.
                    GeoVarLine line = new GeoVarLine();
                    line.Append(new Dot(range.XMin, range.YMin));
                    line.Append(new Dot(range.XMax, range.YMin));
                    line.Append(new Dot(range.XMax, range.YMax));
                    line.Append(new Dot(range.XMin, range.YMax));
                    line.Append(new Dot(range.XMin, range.YMin));
                    GeoLines lines = new GeoLines();
                    lines.Append(line);
                    GeoPolygon polygon = new GeoPolygon();
                    polygon.Append(lines);
                    map.SetOutputDataRange(polygon);
                }


                // The paper width and height go to the preview as reported by the printer.
                PreviewForm form = new PreviewForm(map, Printer, pw, ph, g);
                // Printing from the preview goes through pf_PrintEvent.
                form.PrintEvent += new EventHandler(pf_PrintEvent);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 打印时不用再次显示对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pf_PrintEvent(object sender, EventArgs e)
        {
            // Passing false turns off printer settings in the print dialog opened from the
            // preview.
            Print(false);
        }
        /// <summary>
        /// 版板或地图设置
        /// </summary>
        /// <returns></returns>
        public bool LayoutMapSetting()
        {
            // Returns true only when the dialog closes with OK.
            bool ret = false;
            IMapContentsView vi = CommMethods.GetMapView(app);
            if (vi != null && vi.MapControl != null)
            {
                Map map = vi.MapControl.ActiveMap;
                if (map != null)
                {
                    PrintLayoutForm form = new PrintLayoutForm(map);
                    // The dialog edits a copy, so the held printer is unchanged until OK.
                    form.Printer = CopyPrinter(printer);
                    form.PrintRange = PrintRange;
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        ret = true;
                        // The setter disposes the previous printer when the handles differ.
                        Printer = form.Printer;
                        PrintRange = form.PrintRange;
                    }
                    else if (form.Printer != null && form.Printer != printer)
                    {
                        // On cancel, the copy is disposed unless it is the held printer itself.
                        form.Printer.Dispose();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 输出到光栅文件
        /// </summary>
        public void OutRasterFile()
        {
            MapControl mp = GetMapControl();
            if (mp != null)
            {
                Map curMap = mp.ActiveMap;
                if (curMap != null)
                {
                    //获取RasterHalftone
                    bool bShake = false;
                    // Halftone defaults to false when the map property is missing or not a bool.
                    object vRasterHalftone = curMap.GetProperty("RasterHalftone");
                    if (vRasterHalftone is bool)
                        bShake = (bool)vRasterHalftone;

                    //设置地图数据输出范围
                    Rect range = curMap.Range;
                    if (range != null)
                    {
                        GeoVarLine line = new GeoVarLine();
                        line.Append(new Dot(range.XMin, range.YMin));
                        line.Append(new Dot(range.XMax, range.YMin));
                        line.Append(new Dot(range.XMax, range.YMax));
                        line.Append(new Dot(range.XMin, range.YMax));
                        line.Append(new Dot(range.XMin, range.YMin));
                        GeoLines lines = new GeoLines();
                        lines.Append(line);
                        GeoPolygon polygon = new GeoPolygon();
                        polygon.Append(lines);
                        curMap.SetOutputDataRange(polygon);
                    }

                    //获取设置的参数
                    int width = ((int)PrintRange.XMax) - (int)PrintRange.XMin;
                    int hight = ((int)PrintRange.YMax) - (int)PrintRange.YMin;

                    // The form takes height before width.
                    RasPrinterForm form = new RasPrinterForm(hight, width);
                    form.Shake = bShake;

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The halftone choice is saved on the map before the file is written.
                        curMap.SetProperty("RasterHalftone", form.Shake);
                        string filename = form.FileName;
                        // ImageMode 1 selects a BMP file; any other value selects TIFF.
                        curMap.OutputToRasterFile(filename, form.IWidth, form.IHeight, form.Dpi, (form.ImageMode == 1) ? FileMode.RMBmpFile : FileMode.RMTiffFile);
                        
                    }
                }

            }
        }
        /// <summary>
        /// 输出到地图设置的打印机
        /// </summary>
        public void Print(bool canSetting = true)
        {
            MapControl mp = GetMapControl();
            if (mp != null)
            {
                Map curMap = mp.ActiveMap;
                if (curMap != null)
                {
                    // The dialog shows the page count and the printer details; nothing is printed
                    // unless it closes with OK.
                    PrintFormEx form = new PrintFormEx(CalcPageCount());
                    form.PrinterName = GetPrinterName();
                    form.PrinterState = GetPrinterState();
                    form.EnableSetting = canSetting;
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        int pw = GetPaperWidth();
                        int ph = GetPaperHeight();
                        //横向打印
                        if (!IsVertical())
                        {
                            pw += ph;
                            ph = pw - ph;
                            pw = pw - ph;
                        }

                        int fromPage = form.From;
                        int toPage = form.To;
                        int copy = form.Copy;
                        PrintPageStyle style = form.PrintPageStyle;
                        if (Printer != null)
                        {
                            // Partial printing is on only for the from-to style; the page bounds
                            // and copy count are always copied from the dialog.
                            Printer.IsPartialPrint = style == PrintPageStyle.FromToPrint;
                            Printer.FromPage = fromPage;
                            Printer.ToPage = toPage;
                            Printer.CopyCount = copy;
                            if (PrintRange.XMax <= PrintRange.XMin || PrintRange.YMax <= PrintRange.YMin)
                            {
                                // Example: A4 portrait with 10 margins on every side passes 10,
                                // 10, 200 and 287, the same range InitPrintRange derives.
                                PrintRange = new Rect((int)Printer.LeftMargin, (int)Printer.BottomMargin, pw - (int)Printer.RightMargin, ph - (int)Printer.TopMargin);
                            }
                            
                        }
                        

                        //设置地图数据输出范围
                        Rect range = curMap.Range;
                        if (range != null)
                        {
                            GeoVarLine line = new GeoVarLine();
                            line.Append(new Dot(range.XMin, range.YMin));
                            line.Append(new Dot(range.XMax, range.YMin));
                            line.Append(new Dot(range.XMax, range.YMax));
                            line.Append(new Dot(range.XMin, range.YMax));
                            line.Append(new Dot(range.XMin, range.YMin));
                            GeoLines lines = new GeoLines();
                            lines.Append(line);
                            GeoPolygon polygon = new GeoPolygon();
                            polygon.Append(lines);
                            curMap.SetOutputDataRange(polygon);
                        }
                        
                        //输出
                        if (Printer != null)
                        {
                            // The output box uses PrintRange with each bound truncated, unless
                            // zoom printing replaces it below.
                            int x = (int)PrintRange.XMin;
                            int y = (int)PrintRange.YMin;
                            int w = (int)PrintRange.XMax - (int)PrintRange.XMin;
                            int h = (int)PrintRange.YMax - (int)PrintRange.YMin;
                            // Zoom printing ignores PrintRange and fills the paper inside the
                            // margins. The paper size here is already swapped for landscape.
                            if (style == PrintPageStyle.ZoomInPrint)
                            {
                                Padding edgMargin = GetEdgeMargin();
                                x = edgMargin.Left;
                                y = edgMargin.Bottom;
                                w = pw - edgMargin.Left - edgMargin.Right;
                                h = ph - edgMargin.Top - edgMargin.Bottom;
                            }
                            // Output happens only when a printer is set; without one, the dialog
                            // results are discarded.
                            curMap.OutputToPrinter(Printer, x, y, w, h);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// EPS文件打印机输出
        /// </summary>
        public void OutEPSFile()
        {
            MapControl mp = GetMapControl();

            if (mp != null)
            {
                Map curMap = mp.ActiveMap;
                if (curMap != null)
                {
                    //设置地图数据输出范围
                    Rect range = curMap.Range;
                    if (range != null)
                    {
                        GeoVarLine line = new GeoVarLine();
                        line.Append(new Dot(range.XMin, range.YMin));
                        line.Append(new Dot(range.XMax, range.YMin));
                        line.Append(new Dot(range.XMax, range.YMax));
                        line.Append(new Dot(range.XMin, range.YMax));
                        line.Append(new Dot(range.XMin, range.YMin));
                        GeoLines lines = new GeoLines();
                        lines.Append(line);
                        GeoPolygon polygon = new GeoPolygon();
                        polygon.Append(lines);
                        curMap.SetOutputDataRange(polygon);
                    }
                    //获取设置的参数
                    int width = ((int)PrintRange.XMax) - (int)PrintRange.XMin;
                    int hight = ((int)PrintRange.YMax) - (int)PrintRange.YMin;
                    // Defaults apply when a map property is missing or is not a bool: false,
                    // false, and true for the third.
                    bool bDiv = false;
                    object objParam;
                    //是否整数范围输出
                    curMap.GetProperty("PsDivClr", out objParam);
                    if (objParam is bool)
                        bDiv = (bool)objParam;
                    //是否汉字输出
                    bool bFontCode = false;
                    curMap.GetProperty("PsFontCode", out objParam);
                    if (objParam is bool)
                        bFontCode = (bool)objParam;
                    //输出的线划划分灰度
                    bool bDivClr = true;
                    // Unlike the first two, this setting defaults to true.
                    curMap.GetProperty("PsIsableDivClr", out objParam);
                    if (objParam is bool)
                        bDivClr = (bool)objParam;

                    PSPrinterForm form = new PSPrinterForm(hight, width);
                    form.PsDivClr = bDiv;
                    form.PsFontCode=bFontCode;
                    form.PsIsableDivClr = bDivClr;
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        //保存打印设置的参数
                        curMap.SetProperty("PsDivClr", form.PsDivClr);
                        // The file size comes from PrintRange, not from the form.
                        curMap.SetProperty("PsFontCode", form.PsFontCode);
                        string filename = form.FileName;

                        curMap.OutputToEPSFile(filename, width, hight);
                    }


                }
            }
        }




        private int GetPaperSource(Printer ptr, string srcName)
        {
            // Returns -1 when the name is null or empty or there is no printer; otherwise the
            // printer gives the index.
            int srcIndex = -1;
            string name = srcName;
            if (!string.IsNullOrEmpty(name) && ptr != null)
            {
                srcIndex = ptr.GetPaperSourceIndex(srcName);
            }
            return srcIndex;

        }

        /// <summary>
        /// 获取当前地图窗口中的地图数据对象
        /// </summary>
        /// <returns></returns>
        private Map GetCurrentMap()
        {
            Map map = null;
            IMapContentsView vi = CommMethods.GetMapView(app);
            if (vi != null && vi.MapControl != null)
                map = vi.MapControl.ActiveMap;
            return map;
        }

        /// <summary>
        /// 初始化系统默认打印机
        /// </summary>
        private void InitPrinter()
        {
            try
            {
                // Any exception is swallowed, leaving printer null, so the manager still works
                // with zero paper sizes.
                PrinterSettings.StringCollection printers = PrinterSettings.InstalledPrinters;
                if (printers != null)
                {
                    foreach (string name in printers)
                    {
                        if (!string.IsNullOrEmpty(name))
                        {
                            //加载默认设置
                            Printer prt = new Printer();
                            prt.Name = name;
                            prt.BottomMargin = 10;
                            prt.RightMargin = 10;
                            prt.LeftMargin = 10;
                            prt.TopMargin = 10;
                            // Only the first installed printer with a non-empty name is used, with
                            // 10 for each margin.
                            printer = prt;
                            break;
                        }
                    }
                }
            }
            catch { ;}
           
        }

        /// <summary>
        /// 初始化Printer的打印输出版本位置
        /// </summary>
        private void InitPrintRange()
        {
            // All bounds start at 10; a dimension of 20 or less keeps its max at 10, giving an
            // empty range on that axis.
            PrintRange.XMin = 10;
            PrintRange.YMin = 10;
            PrintRange.XMax = 10;
            PrintRange.YMax = 10;
            int w = GetPaperWidth();
            int h = GetPaperHeight();
            //横放
            if (!IsVertical())
            {
                w = w + h;
                h = w - h;
                w = w - h;
            }
            if (w > 20)
            {
                // Example: a width of 210 gives XMax 210 - 20 + 10 = 200, leaving 10 on each side.
                PrintRange.XMax = w - 20 + PrintRange.XMin;
            }
            if (h > 20)
            {
                PrintRange.YMax = h - 20 + PrintRange.YMin;
            }
        }

        /// <summary>
        /// 获取纸张宽度(单位:mm)
        /// </summary>
        /// <returns></returns>
        private int GetPaperWidth()
        {
            int w = 0;
            int h = 0;
            if (printer != null)
            {
                printer.GetPaperSize(printer.CurPaper, out w, out h);
                // Integer division by 10 drops any remainder, e.g. 2105 becomes 210.
                w /= 10;
                h /= 10;
            }
            return w;
        }
        /// <summary>
        /// 获取纸张高度(单位：mm)
        /// </summary>
        /// <returns></returns>
        private int GetPaperHeight()
        {
            int w = 0;
            int h = 0;
            if (printer != null)
            {
                printer.GetPaperSize(printer.CurPaper, out w, out h);
                w /= 10;
                h /= 10;
            }
            return h;
        }

        /// <summary>
        /// 获取纸张名称
        /// </summary>
        /// <returns></returns>
        private string GetPaperName()
        {
            string ret = "";
            if (printer != null)
            {
                ret = printer.GetPaperName(printer.CurPaper);
            }
            return ret;
        }

        private string GetPaperSourceName()
        {
            string ret = "";
            if (printer != null)
            {
                ret = printer.GetPaperSourceName(printer.CurPaperSource);
            }
            return ret;
        }

        /// <summary>
        /// 获取打印机名称
        /// </summary>
        /// <returns></returns>
        private string GetPrinterName()
        {
            if (printer == null) return "";
            return printer.Name;
        }

        /// <summary>
        /// 判断纸张是否垂直放置
        /// </summary>
        /// <returns></returns>
        private bool IsVertical()
        {
            // Portrait is assumed when there is no printer.
            bool ret = true;
            if (printer != null)
            {
                ret = printer.Orientation == PageOrientation.Vertical;
            }
            return ret;
        }
        /// <summary>
        /// 拷贝打印机的相关属性
        /// </summary>
        /// <param name="srcPtr"></param>
        /// <returns></returns>
        private Printer CopyPrinter(Printer srcPtr)
        {
            Printer ptr = null;
            if (srcPtr != null)
            {
                ptr = new Printer();
                ptr.Name = srcPtr.Name;
                // CopyInfo copies the remaining settings after the name is set. Returns null for a
                // null source.
                ptr.CopyInfo(srcPtr);
            }
            return ptr;
        }


        // Public Static Methods (1) 

        public static MapManager GetMapManager(IApplication app)
        {
            // Only the first caller's app is used in construction; later calls return the same
            // instance and ignore their argument.
            if (Manager != null) return Manager;
            return Manager = new MapManager(app);
        }

        // Internal Static Methods (1) 

        internal static void SetApplication(IApplication app)
        {
            // Creates the instance if needed, then points it at the given app and reloads maps
            // when app is non-null.
            MapManager manager = GetMapManager(app);
            manager.app = app;
            if (manager.app != null)
                manager.maps = manager.app.Document.GetMaps();
        }

        #endregion Methods 

        #region Nested Classes (4) 

        /// <summary>
        /// Named paper size with fixed width and height, set only through the constructor.
        /// </summary>
        internal class LayoutSizeItem
        {
            #region Fields (3) 

            private double height;
            private string name = "";
            private double width;

            #endregion Fields 

            #region Constructors (2) 

            public LayoutSizeItem()
            { ;}

            public LayoutSizeItem(string name, double with, double height)
            {
                this.name = name;
                this.width = with;
                this.height = height;
            }

            #endregion Constructors 

            #region Properties (3) 

            public double Height
            {
                get { return height; }
            }

            public string Name
            {
                get { return name; }
            }

            public double Width
            {
                get { return width; }
            }

            #endregion Properties 

            #region Methods (1) 

            // Public Methods (1) 

            public override string ToString()
            {
                // Example: name "A4" with 210 and 297 gives "A4 210x297 mm"; the parameterless
                // constructor gives " 0x0 mm".
                return name + " " + width + "x" + height + " mm";
            }

            #endregion Methods 
        }
        /// <summary>
        /// Wraps a map element so a list shows its map name.
        /// </summary>
        internal class MyMapElement
        {
            #region Fields (1) 

            private MapElement mapElement;

            #endregion Fields 

            #region Constructors (1) 

            public MyMapElement(MapElement paperSize)
            {
                mapElement = paperSize;
            }

            #endregion Constructors 

            #region Properties (1) 

            public MapElement MapElement
            {
                get { return mapElement; }
            }

            #endregion Properties 

            #region Methods (1) 

            // Public Methods (1) 

            public override string ToString()
            {
                if (mapElement != null)
                {
                    return mapElement.MapName;
                }
                // Without an element, the text is the type name.
                return base.ToString();
            }

            #endregion Methods 
        }

        /// <summary>
        /// Pairs a printer with one of its paper IDs for display.
        /// </summary>
        internal class MyPaper
        {
            #region Fields (3) 

            private string name;
            private int paper;

            private Printer ptr;

            #endregion Fields 

            #region Constructors (1) 

            public MyPaper(Printer ptr, int paper)
            {
                this.ptr = ptr;
                this.paper = paper;
            }

            #endregion Constructors 

            #region Properties (2) 

            //设备支持的纸张ID
            public int Paper
            {
                get { return paper; }
                set { paper = value; }
            }

            public Printer Printer
            {
                get { return ptr; }
                set { ptr = value; }
            }

            #endregion Properties 

            #region Methods (1) 

            // Public Methods (1) 

            public override string ToString()
            {
                // The first computed text is cached, so later changes to Paper or Printer do not
                // change it.
                if (!string.IsNullOrEmpty(name))
                    return name;
                if (ptr != null)
                {
                    int w = 0;
                    int h = 0;
                    ptr.GetPaperSize(paper, out w, out h);
                    // Sizes are divided by 10 as in GetPaperWidth, e.g. 2100 by 2970 shows as
                    // 210x297 mm after the paper name.
                    name = ptr.GetPaperName(paper) + " " + w / 10 + "x" + h / 10 + " mm";
                    return name;
                }
                return base.ToString();
            }

            #endregion Methods 
        }

        /// <summary>
        /// Pairs a printer with one of its paper source IDs for display.
        /// </summary>
        internal class MyPaperSource
        {
            #region Fields (2) 

            private int paperSrc;

            private Printer ptr;

            #endregion Fields 

            #region Constructors (1) 

            public MyPaperSource(Printer ptr, int paperSrc)
            {
                this.ptr = ptr;
                this.paperSrc = paperSrc;
            }

            #endregion Constructors 

            #region Properties (2) 

            //设备支持的纸张来源ID
            public int PaperSrc
            {
                get { return paperSrc; }
                set { paperSrc = value; }
            }

            public Printer Printer
            {
                get { return ptr; }
                set { ptr = value; }
            }

            #endregion Properties 

            #region Methods (1) 

            // Public Methods (1) 

            public override string ToString()
            {
                if (ptr != null)
                {
                    // The name is asked from the printer on each call and is not cached.
                    return ptr.GetPaperSourceName(paperSrc);
                }
                return base.ToString();
            }

            #endregion Methods 
        }

        #endregion Nested Classes 
    }
}
