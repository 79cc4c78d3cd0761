// Stand-in for the GIS SDK's map: named, ordered layers with a select set, a spatial reference, the last view
// range and output to image, raster, EPS files and printers (drawn plainly).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.GeoMap
{
    public class Map : DocumentItem
    {
        public delegate void RemoveLayerHandle(object sender, GroupLayerEventArgs e);
        public delegate void PropertyChangeHandle(object sender, MapEventArgs e);

        private readonly List<MapLayer> layers = new List<MapLayer>();
        private readonly SelectSet selectSet = new SelectSet();
        private Rect viewRange;
        private SRefData projTrans;
        private GeoPolygon outputRange;

        public event RemoveLayerHandle RemoveLayer;
        public event PropertyChangeHandle PropertyChanged;

        public int LayerCount
        {
            get { return layers.Count; }
        }

        public MapLayer this[int index]
        {
            get { return get_Layer(index); }
        }

        public MapLayer get_Layer(int index)
        {
            return index >= 0 && index < layers.Count ? layers[index] : null;
        }

        /// <summary>Adds a layer on top and returns its index; a map without a spatial reference takes its class's.</summary>
        public int Append(MapLayer layer)
        {
            if (layer == null)
                return -1;
            if (SRSInfo == null)
                SRSInfo = layer.GetSrefInfo();
            layer.Parent = this;
            layers.Add(layer);
            OnPropertyChanged("Layers");
            return layers.Count - 1;
        }

        public bool Remove(MapLayer layer)
        {
            if (!layers.Remove(layer))
                return false;
            layer.Parent = null;
            OnPropertyChanged("Layers");
            RemoveLayer?.Invoke(this, new GroupLayerEventArgs(layer));
            return true;
        }

        public bool Remove(int index)
        {
            return Remove(get_Layer(index));
        }

        public void RemoveAll()
        {
            foreach (MapLayer layer in layers.ToList())
                Remove(layer);
        }

        /// <summary>Moves the layer at one index to another.</summary>
        public bool Move(int from, int to)
        {
            if (from < 0 || from >= layers.Count || to < 0 || to >= layers.Count)
                return false;
            MapLayer layer = layers[from];
            layers.RemoveAt(from);
            layers.Insert(to, layer);
            OnPropertyChanged("Layers");
            return true;
        }

        public int IndexOf(string layerName)
        {
            return layers.FindIndex(l => l.Name == layerName);
        }

        public int IndexOf(MapLayer layer)
        {
            return layers.IndexOf(layer);
        }

        /// <summary>The range of all layers' data (null when no layer has a range).</summary>
        public Rect Range
        {
            get { return Union(layers); }
        }

        public Rect GetEntireRange()
        {
            return Range;
        }

        /// <summary>The range last shown in a view of the map (kept in the document).</summary>
        public Rect GetViewRange()
        {
            return viewRange != null ? viewRange.Clone() : null;
        }

        public void SetViewRange(Rect range)
        {
            viewRange = range != null ? range.Clone() : null;
        }

        public SelectSet GetSelectSet()
        {
            return selectSet;
        }

        public SRefData SRSInfo { get; set; }

        public bool IsProjTrans { get; set; }

        public SRefData GetProjTrans()
        {
            return projTrans;
        }

        public void SetProjTrans(SRefData sref)
        {
            projTrans = sref;
        }

        /// <summary>Limits file and printer output to the polygon's box.</summary>
        public void SetOutputDataRange(GeoPolygon polygon)
        {
            outputRange = polygon;
        }

        private Rect OutputRange
        {
            get { return (outputRange != null ? outputRange.CalRect() : null) ?? Range ?? new Rect(0, 0, 100, 100); }
        }

        /// <summary>Draws the map into an image file of the given pixel size.</summary>
        public bool OutputToImageFile(string fileName, double width, double height, ImgType type, bool transparent, int backColorNo, bool highQuality)
        {
            System.Drawing.Color back = transparent ? System.Drawing.Color.Transparent : ColorLibrary.Default.GetColor(backColorNo);
            using (Bitmap bitmap = MapPainter.Render(this, OutputRange, (int)Math.Round(width), (int)Math.Round(height), back))
                bitmap.Save(fileName, ImageFormatOf(type));
            return File.Exists(fileName);
        }

        /// <summary>Draws the map into a BMP or TIFF file of the given pixel size and resolution.</summary>
        public bool OutputToRasterFile(string fileName, double width, double height, double dpi, FileMode mode)
        {
            using (Bitmap bitmap = MapPainter.Render(this, OutputRange, (int)Math.Round(width), (int)Math.Round(height), System.Drawing.Color.White))
            {
                if (dpi > 0)
                    bitmap.SetResolution((float)dpi, (float)dpi);
                bitmap.Save(fileName, mode == FileMode.RMTiffFile ? ImageFormat.Tiff : ImageFormat.Bmp);
            }
            return File.Exists(fileName);
        }

        /// <summary>Writes an EPS file of the given size in millimetres: the page box and each layer's range.</summary>
        public bool OutputToEPSFile(string fileName, double width, double height)
        {
            double pw = width * 72 / 25.4, ph = height * 72 / 25.4;
            Rect range = OutputRange;
            double sx = pw / Math.Max(1e-9, range.XMax - range.XMin), sy = ph / Math.Max(1e-9, range.YMax - range.YMin);
            var eps = new StringBuilder();
            eps.AppendLine("%!PS-Adobe-3.0 EPSF-3.0");
            eps.AppendLine(string.Format(CultureInfo.InvariantCulture, "%%BoundingBox: 0 0 {0} {1}", (int)Math.Ceiling(pw), (int)Math.Ceiling(ph)));
            eps.AppendLine("%%Title: " + (Name ?? ""));
            eps.AppendLine("%%EndComments");
            eps.AppendLine("0.5 setlinewidth");
            foreach (MapLayer layer in layers)
            {
                Rect r = layer.Range;
                if (r == null || layer.State == LayerState.Invisible)
                    continue;
                eps.AppendLine(string.Format(CultureInfo.InvariantCulture, "newpath {0:F2} {1:F2} moveto {2:F2} {1:F2} lineto {2:F2} {3:F2} lineto {0:F2} {3:F2} lineto closepath stroke",
                    (r.XMin - range.XMin) * sx, (r.YMin - range.YMin) * sy, (r.XMax - range.XMin) * sx, (r.YMax - range.YMin) * sy));
            }
            eps.AppendLine("showpage");
            eps.AppendLine("%%EOF");
            File.WriteAllText(fileName, eps.ToString(), Encoding.ASCII);
            return true;
        }

        /// <summary>Prints the map on the printer, into the given box of the page (millimetres).</summary>
        public bool OutputToPrinter(Printer printer, double x, double y, double width, double height)
        {
            using (var document = new PrintDocument())
            {
                if (printer != null)
                {
                    if (!string.IsNullOrEmpty(printer.Name))
                        document.PrinterSettings.PrinterName = printer.Name;
                    document.PrinterSettings.Copies = (short)Math.Max(1, printer.CopyCount);
                    document.DefaultPageSettings.Landscape = printer.Orientation == PageOrientation.Landscape;
                }
                document.DocumentName = Name ?? "Map";
                document.PrintPage += (s, e) =>
                {
                    const double hundredthsPerMm = 100 / 25.4;
                    var box = new Rectangle((int)(x * hundredthsPerMm), (int)(y * hundredthsPerMm), (int)(Math.Max(1, width) * hundredthsPerMm), (int)(Math.Max(1, height) * hundredthsPerMm));
                    using (Bitmap bitmap = MapPainter.Render(this, OutputRange, box.Width, box.Height, System.Drawing.Color.White))
                        e.Graphics.DrawImage(bitmap, box);
                };
                document.Print();
            }
            return true;
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            PropertyChanged?.Invoke(this, new MapEventArgs(this, propertyName == "Name" ? "MapName" : propertyName));
        }

        internal static Rect Union(IEnumerable<MapLayer> mapLayers)
        {
            Rect result = null;
            foreach (MapLayer layer in mapLayers)
            {
                Rect rect = layer.Range;
                // A layer of a class with nothing in it (its range 0..0) adds nothing.
                if (rect == null || (layer.GetData() as RalteTec.GeoDataBase.IVectorCls)?.Count == 0)
                    continue;
                if (result == null)
                    result = rect.Clone();
                else
                {
                    result.XMin = Math.Min(result.XMin, rect.XMin);
                    result.YMin = Math.Min(result.YMin, rect.YMin);
                    result.XMax = Math.Max(result.XMax, rect.XMax);
                    result.YMax = Math.Max(result.YMax, rect.YMax);
                }
            }
            return result;
        }

        internal static ImageFormat ImageFormatOf(ImgType type)
        {
            switch (type)
            {
                case ImgType.GIF:
                    return ImageFormat.Gif;
                case ImgType.JPG:
                    return ImageFormat.Jpeg;
                case ImgType.BMP:
                case ImgType.BIL:
                    return ImageFormat.Bmp;
                case ImgType.TIF:
                    return ImageFormat.Tiff;
                default:
                    return ImageFormat.Png;
            }
        }

        public override string ToString()
        {
            return Name ?? base.ToString();
        }
        private readonly RalteTec.PlugUtility.BookMarks bookMarks = new RalteTec.PlugUtility.BookMarks();

        /// <summary>The map's bookmarks (the list itself: what is appended to it stays with the map).</summary>
        public RalteTec.PlugUtility.BookMarks GetBookMarks()
        {
            return bookMarks;
        }
        /// <summary>The layers of the given kinds; with onlyTopVisibleLayer only visible ones.</summary>
        public System.Collections.Generic.List<RalteTec.GeoMap.MapLayer> GetEditLayer(EditLayerType editVector, bool onlyTopVisibleLayer)
        {
            return GetEditLayer(editVector, onlyTopVisibleLayer ? SelectLayerControl.Visible : SelectLayerControl.All);
        }
        private System.Guid legendBoardLib = System.Guid.Empty;
        private int legendBoardStyle = -1;

        /// <summary>The legend board style of the map (its system library and style number): 1 when one is set, 0 when none (guid and pos left as given).</summary>
        public int GetLegendBoardInfo(ref System.Guid guid, ref int pos)
        {
            if (legendBoardStyle < 0)
                return 0;
            guid = legendBoardLib;
            pos = legendBoardStyle;
            return 1;
        }
        /// <summary>Sets the map's legend board style (style number -1: none).</summary>
        public void SetLegendBoardInfo(System.Guid sysLibraryGuid, int styleNo)
        {
            legendBoardLib = sysLibraryGuid;
            legendBoardStyle = styleNo;
        }
        private GraphicsData graphicsData;
        /// <summary>The map's drawing layers (points, lines, regions, annotations in memory), made when first asked for.</summary>
        public GraphicsData GraphicsData
        {
            get { return graphicsData ?? (graphicsData = new GraphicsData()); }
            set { graphicsData = value; }
        }
        public LayerEnum LayerEnum
        {
            get { return new LayerEnum(this); }
        }
        /// <summary>
        /// The layers (groups opened) whose kind is among the given kinds and whose state the control allows: any, visible,
        /// editable (editable or active) or the active one; the active layers (one of each kind) come first, the current edit
        /// layer (the one made active last) before the others. No kind (a compound tool's) takes layers of every kind.
        /// </summary>
        public System.Collections.Generic.List<RalteTec.GeoMap.MapLayer> GetEditLayer(EditLayerType editVector, SelectLayerControl onlyTopVisibleLayer)
        {
            var result = new System.Collections.Generic.List<MapLayer>();
            for (int i = 0; i < LayerCount; i++)
                CollectEditLayers(get_Layer(i), editVector, onlyTopVisibleLayer, result);
            return System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(result, l => l.State == LayerState.Active ? -l.ActivatedAt : 1));
        }

        private static void CollectEditLayers(MapLayer layer, EditLayerType kinds, SelectLayerControl control, System.Collections.Generic.List<MapLayer> result)
        {
            GroupLayer group = layer as GroupLayer;
            if (group != null)
            {
                for (int i = 0; i < group.Count; i++)
                    CollectEditLayers(group[i], kinds, control, result);
                return;
            }
            if (layer == null || (kinds != EditLayerType.Unknown && (KindOf(layer) & kinds) == 0))
                return;
            LayerState state = layer.State;
            bool ok;
            switch (control)
            {
                case SelectLayerControl.Visible:
                    ok = state != LayerState.Invisible && state != LayerState.Invalid;
                    break;
                case SelectLayerControl.Editable:
                    ok = state == LayerState.Editable || state == LayerState.Active;
                    break;
                case SelectLayerControl.Active:
                    ok = state == LayerState.Active;
                    break;
                default:
                    ok = true;
                    break;
            }
            if (ok)
                result.Add(layer);
        }

        /// <summary>The edit kind of a layer: its data's geometry for vector layers.</summary>
        internal static EditLayerType KindOf(MapLayer layer)
        {
            object data = layer.GetData();
            if (data is RalteTec.GeoDataBase.AnnotationCls)
                return EditLayerType.Annotation;
            if (layer is RasterLayer || layer is RasCatalogLayer)
                return EditLayerType.Raster;
            if (layer is NetClsLayer)
                return EditLayerType.Net;
            VectorLayer vector = layer as VectorLayer;
            if (vector == null)
                return EditLayerType.Unknown;
            switch (vector.GeometryType)
            {
                case RalteTec.GeoObjects.GeomType.Point:
                    return EditLayerType.Point;
                case RalteTec.GeoObjects.GeomType.Line:
                    return EditLayerType.Line;
                case RalteTec.GeoObjects.GeomType.Region:
                    return EditLayerType.Region;
                case RalteTec.GeoObjects.GeomType.Annotation:
                    return EditLayerType.Annotation;
                default:
                    return EditLayerType.Unknown;
            }
        }
    }
}
