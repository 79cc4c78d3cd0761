/*
 * Renders a document file as a thumbnail. The file's XML is loaded into a GeoMap Document, and for
 * type 1 the layout gets element borders, an outer rectangle and a centred size caption. The
 * layout is then exported as PNG bytes, scaled to fit the target size while keeping its aspect
 * ratio. DrawImage decodes those bytes and centres them on a Bitmap of exactly the requested size.
 * BaseDir works out and caches the folder that holds buffered thumbnails, and CreateTempFolder
 * makes that folder exist.
 */
using System;
using System.Text;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using System.Drawing;
using System.Reflection;
using RalteTec.GeoDataBase.Config;
namespace RalteTec.WorkSpace
{
    /// <summary>
    /// 绘制缩略图管理类
    /// </summary>
    class DrawImageHelp
    {
        /// <summary>
        /// Cached result of BaseDir; it is worked out again on every access while no folder exists
        /// at this path.
        /// </summary>
        static string baseDir = "";
        public static string BaseDir
        {
            get
            {
                // Because the check is on disk existence and not on emptiness, the path is
                // recomputed on each call until the folder has been created.
                if (!System.IO.Directory.Exists(baseDir))
                {
                    string dir = "";
                    EnvConfig envCfg = new EnvConfig();
                    // The environment's configured temp folder is preferred; when it does not
                    // exist, the fallback is temp\GDBImageBuffer beside the executing assembly.
                    dir = EnvConfig.GisEnv.Temp;
                    if (!System.IO.Directory.Exists(dir))
                    {
                        dir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"temp\GDBImageBuffer");
                    }
                    else
                    {
                        dir = System.IO.Path.Combine(dir, "GDBImageBuffer");
                    }
                    baseDir = dir;
                    return dir;

                }
                return baseDir;
            }
        }
        /// <summary>
        /// 创建缩略图缓存目录
        /// </summary>
        public static void CreateTempFolder()
        {
            // Any failure while creating the folder is swallowed, so callers cannot assume the
            // folder exists afterwards.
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
        /// <summary>
        /// 绘制图片,绘制文档为图片
        /// <param name="filePath">文档路径</param>
        /// <param name="type">绘制图片类型:0,1</param>
        /// <returns>图片数据</returns>
        /// </summary>
        public static byte[] DrawMemImage(string filePath,int type)
        {
            return DrawMemImage(filePath, imgSize,type);
        }
        /// <summary>
        /// Default target size for the overloads that take no size; it is public and mutable, so
        /// reassigning it changes every later call.
        /// </summary>
        public static Size imgSize = new Size(160, 128);
        /// <summary>
        /// 绘制图片,绘制文档为图片
        /// <param name="filePath">文档路径</param>
        /// <param name="size">指定图片大小</param>
        /// <param name="type">绘制图片类型:0,1</param>
        /// <returns>图片数据</returns>
        /// </summary>
        public static byte[] DrawMemImage(string filePath, Size size, int type)
        {
            byte[] imgData = null;
            // Null is returned when the path is null or missing, when the document has no layout,
            // or when the layout or target size is not positive.
            if (filePath != null && System.IO.File.Exists(filePath))
            {
                // The document is closed without saving in the finally block, so the decorations
                // added below never reach the file.
                RalteTec.GeoMap.Document doc = new Document();
                try
                {
                doc.New();
                doc.FromXML(System.IO.File.ReadAllText(filePath, Encoding.Default));
                Layout layout = doc.GetLayout();
                if (layout != null)
                {
                    double width = 0, height = 0;
                    // Width and height come back through ref; they also serve as the page
                    // coordinates for the frame and the caption.
                    layout.GetLayoutSize(ref width, ref height);
                    // Type 1 adds the decorations; any other type renders the layout unchanged.
                    if (type == 1 && size.Width > 0 && size.Height > 0)
                    {
                        //添加外边框
                        double scale = Math.Max(width / size.Width, height / size.Height);
                        int count = layout.Count;
                        for (int i = 0; i < count; i++)
                        {
                            // Only items that are MapElement get a border; the as-cast leaves the
                            // other items untouched.
                            RalteTec.GeoMap.MapElement element = layout.GetElement(i) as RalteTec.GeoMap.MapElement;
                            if (element != null)
                            {
                                RalteTec.GeoMap.FrameBorder border = element.GetBorder();
                                if (border == null)
                                {
                                    border = new RalteTec.GeoMap.FrameBorder();
                                }
                                border.IsVisible = true;
                                element.SetBorder(border);
                                element.IsBorderVisible = true;
                            }
                        }
                        //绘制外边框
                        RalteTec.GeoObjects.Info.LinInfo LinInfo = new RalteTec.GeoObjects.Info.LinInfo();
                        LinInfo.LinStyID = 1;
                        LinInfo.OutClr = new int[3] { 1, 4, 5 };
                        LinInfo.OutPenW = new float[1] { 0.05f };
                        LinInfo.XScale = 10;
                        LinInfo.YScale = 10;
                        LinInfo.Ovprnt = true;
                        RalteTec.GeoMap.LineElement LineElement = new LineElement();
                        LineElement.SetLinInfo(LinInfo);
                        // Five dots close the outline by returning to the origin: (0,0), (0,h),
                        // (w,h), (w,0), (0,0).
                        Dots dots = new Dots();
                        dots.Append(new Dot(0, 0));
                        dots.Append(new Dot(0, height));
                        dots.Append(new Dot(width, height));
                        dots.Append(new Dot(width, 0));
                        dots.Append(new Dot(0, 0));
                        LineElement.Geometry = new GeoObjects.Geometry.GeoVarLine(dots);
                        layout.Append(LineElement);
                        //绘制规格
                        RalteTec.GeoMap.TextElement TextElement = new TextElement();
                        RalteTec.GeoObjects.Info.TextAnnInfo textInfo = new RalteTec.GeoObjects.Info.TextAnnInfo();
                        textInfo.Color = 1;
                        // scale is the larger of the layout-to-target ratios, so the text stays
                        // about 16 pixels high in the thumbnail; e.g. a 320 by 256 layout into 160
                        // by 128 gives scale 2, so the text is 32 layout units high.
                        textInfo.Height = (float)(scale * 16);
                        textInfo.Width =(float)( scale * 16);
                        textInfo.Ovprnt = true;

                        TextElement.TextInfo = textInfo;
                        TextElement.Alignment = 2;
                        // Height comes first, then a "*" line, then width; a 210 by 297 layout
                        // reads "297 MM", "*", " 210 MM".
                        TextElement.Text = height.ToString() + " MM" + "\r\n*\r\n " + width.ToString() + " MM";

                        // Placing the text at the origin lets the range read after appending
                        // supply its width and height for centring.
                        TextElement.Geometry = new Dot(0, 0);
                        layout.BringToFront(TextElement);
                        layout.Append(TextElement);
                        Rect rtTrans = TextElement.GetRange();
                        if (rtTrans != null)
                        {
                            RalteTec.GeoObjects.Geometry.Dot dotMove = new RalteTec.GeoObjects.Geometry.Dot();
                            // For example, a layout 210 wide with text 50 wide gives X = 105 - 25
                            // = 80.
                            dotMove.X = width / 2 - (rtTrans.XMax - rtTrans.XMin) / 2;
                            dotMove.Y = height / 2 - (rtTrans.YMax - rtTrans.YMin) / 2;
                            TextElement.Move(dotMove);
                        }
                    }
                    if (width > 0 && height > 0 && size.Height > 0 && size.Width > 0)
                    {
                        int w = size.Width, h = size.Height;
                        // The target is shrunk along one axis to match the layout ratio: a 210 by
                        // 297 layout (ratio about 1.414) into 160 by 128 (ratio 0.8) keeps h = 128
                        // and sets w = (int)(128 / 1.414) = 90.
                        double whRate = height / (double)width;
                        double disWh = ((double)h) / w;
                        if (disWh > whRate)
                        {
                            h = (int)(whRate * w);
                        }
                        else
                        {
                            w = (int)(((double)h) / whRate);
                        }
                        layout.OutputToStream(w, h, RalteTec.GeoMap.ImgType.gitPNG, true, 9, true, out imgData);
                    }
                }
                }
                finally
                {
                doc.Close(false);
                }
            }
            return imgData;
        }

        /// <summary>
        /// 绘制图片,绘制文档为图片
        /// <param name="filePath">文档路径</param>
        /// <param name="type">绘制图片类型:0,1</param>
        /// <returns>图片数据</returns>
        /// </summary>
        public static System.Drawing.Image DrawImage(string filePath,int type)
        {
            return DrawImage(filePath, imgSize,type);
        }
        /// <summary>
        /// 绘制图片,绘制文档为图片
        /// <param name="filePath">文档路径</param>
        /// <param name="size">指定图片大小</param>
        /// <param name="type">绘制图片类型:0,1</param>
        /// <returns>图片数据</returns>
        /// </summary>
        public static System.Drawing.Image DrawImage(string filePath, Size size,int type)
        {
            System.Drawing.Image img = null;
            try
            {
                // Any exception from rendering or decoding is swallowed, and null is returned.
                byte[] data = DrawMemImage(filePath, size,type);
                if (data != null)
                {
                    img = System.Drawing.Image.FromStream(new System.IO.MemoryStream(data));

                    if (img != null)
                    {
                        // The canvas always has the requested size and the fitted render is drawn
                        // centred on it; a 90 by 128 render on 160 by 128 lands at (35, 0).
                        System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(size.Width, size.Height);
                        System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
                        System.Drawing.Point point = new System.Drawing.Point();
                        point.X = (size.Width - img.Width) / 2;
                        point.Y = (size.Height - img.Height) / 2;
                        graphics.DrawImage(img, point);
                        graphics.Dispose();
                        // The decoded image is released and the caller receives the padded bitmap
                        // instead.
                        img.Dispose();
                        img = bitmap;
                    }
                }
            }
            catch { }
            return img;
        }
    }

}
