// Stand-in for the GIS SDK's raster dataset, kept in memory in its database.
using System;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Metadata;

namespace RalteTec.GeoDataBase.GeoRaster
{
    public class RasterDataSet : IBasCls
    {
        internal readonly ClsCore core;

        public RasterDataSet()
            : this(null)
        {
        }

        public RasterDataSet(DataBase db)
        {
            core = new ClsCore(db, XClsType.RasterDataset);
        }

        public DataBase GDataBase
        {
            get { return core.DB; }
        }

        public int ClsID
        {
            get { return core.Data != null ? core.Data.Info.ID : 0; }
        }

        public string ClsName
        {
            get { return core.Name; }
            set { core.Name = value; }
        }

        public string AliasName
        {
            get { return core.Data != null ? core.Data.Info.AliasName : ""; }
            set
            {
                if (core.Data != null)
                    core.Touch().AliasName = value ?? "";
            }
        }

        public XClsType ClsType
        {
            get { return XClsType.RasterDataset; }
        }

        public RdsInfo ClsInfo
        {
            get { return core.Data != null ? (RdsInfo)core.Data.Info : null; }
        }

        public string URL
        {
            get { return fileName ?? core.URL; }
        }

        // The grid file the dataset was opened from (OpenByURL), or null for a dataset of a database.
        private string fileName;

        public IntPtr Handle
        {
            get { return core.DB != null ? core.DB.Handle : IntPtr.Zero; }
        }

        public int SrID
        {
            get { return core.Data != null ? core.Data.Info.SrID : 0; }
            set
            {
                if (core.Data != null)
                    core.Touch().SrID = value;
            }
        }

        public int DsID
        {
            get { return core.Data != null ? core.Data.Info.DsID : 0; }
        }

        public Fields Fields
        {
            get { return core.Data != null ? core.Data.Fields.Clone() : null; }
            set { UpdateFields(value ?? new Fields()); }
        }

        /// <summary>Replaces the attribute structure (values of kept fields stay); returns 1, or 0 when not open.</summary>
        public int UpdateFields(Fields fields)
        {
            if (core.Data == null || fields == null)
                return 0;
            core.Data.Fields = fields.Clone();
            foreach (var row in core.Data.Rows.Values)
            {
                if (row.Att != null)
                    row.Att.Fields = core.Data.Fields;
            }
            core.Touch();
            return 1;
        }

        public bool Open(int id, int mode)
        {
            return core.Open(id);
        }

        public bool Open(int id)
        {
            return core.Open(id);
        }

        /// <summary>Opens by name in the database, or by a GDBP:// URL.</summary>
        public bool Open(string nameOrUrl, int mode)
        {
            return core.Open(nameOrUrl);
        }

        public bool Open(string nameOrUrl)
        {
            return core.Open(nameOrUrl);
        }

        public bool HasOpen()
        {
            return core.IsOpen;
        }

        public bool Close()
        {
            bool open = core.IsOpen;
            core.Close();
            return open;
        }

        public void Dispose()
        {
            core.Close();
        }

        /// <summary>A copy of the class's metadata (a new, empty one when it has none and create is true).</summary>
        public GeoMetadata GetMetadata(bool create)
        {
            return core.GetMetadata(create);
        }

        public bool SetMetadata(GeoMetadata metadata)
        {
            return core.SetMetadata(metadata);
        }

        public static bool Remove(DataBase db, int id)
        {
            return ClsCore.Remove(db, XClsType.RasterDataset, id);
        }

        public static bool Remove(DataBase db, string name)
        {
            return db != null && ClsCore.Remove(db, XClsType.RasterDataset, db.XClsIsExist(XClsType.RasterDataset, name));
        }

        /// <summary>The map range the grid covers (null for a dataset with no grid).</summary>
        public Rect GetRect()
        {
            return Cells != null ? GetMapRange() : null;
        }

        /// <summary>Creates an empty raster dataset (in a catalog when rcatID &gt; 0) and opens it; returns its id or 0.</summary>
        public int Create(string name, int rcatID, int srID)
        {
            return core.Create(new RdsInfo { Name = name, RcatID = rcatID, SrID = srID }, null);
        }

        /// <summary>Opens by name in the database, by a GDBP:// URL, or a raster file (an ASCII grid).</summary>
        public bool Open(string nameOrUrl, RasAccessType access)
        {
            return core.Open(nameOrUrl) || (System.IO.File.Exists(nameOrUrl) && OpenByURL(nameOrUrl, access));
        }

        public void SetInfo(RdsInfo info)
        {
            if (core.Data != null && info != null)
            {
                core.Touch();
                core.Data.Info.SrID = info.SrID;
                core.Data.Info.AliasName = info.AliasName;
            }
        }

        public static bool DeleteFromGDB(DataBase db, int id)
        {
            return Remove(db, id);
        }
        /// <summary>The map range the grid covers (an empty range for a dataset with no grid).</summary>
        public RalteTec.GeoObjects.Geometry.Rect GetMapRange()
        {
            object range = null;
            return core.Data != null && core.Data.Extra.TryGetValue("Range", out range) ? ((RalteTec.GeoObjects.Geometry.Rect)range).Clone() : new RalteTec.GeoObjects.Geometry.Rect();
        }

        // The grid's cell values, rows from the top (the range's YMax); null for a dataset with no grid.
        internal double[,] Cells
        {
            get
            {
                object cells = null;
                return core.Data != null && core.Data.Extra.TryGetValue("Cells", out cells) ? cells as double[,] : null;
            }
        }
        /// <summary>The value of the cell in the row (from the top) and column; NaN outside the grid.</summary>
        public double GetCellValue(int row, int col)
        {
            double[,] cells = Cells;
            return cells != null && row >= 0 && col >= 0 && row < cells.GetLength(0) && col < cells.GetLength(1) ? cells[row, col] : double.NaN;
        }
        /// <summary>The dataset's spatial reference from its database (null for a dataset opened from a file, which has none).</summary>
        public RalteTec.GeoObjects.SpatialRef.SRefData GetProj()
        {
            return core.DB != null && SrID > 0 ? core.DB.SpatialRefMng.Get(SrID) : null;
        }
        /// <summary>The band's statistics (band 1 is the grid); null for a band the dataset has not.</summary>
        public RalteTec.GeoDataBase.RasterBand GetRasterBand(int bandNo)
        {
            double[][,] bands = Bands;
            return bandNo >= 1 && bandNo <= bands.Length ? new RalteTec.GeoDataBase.RasterBand(bands[bandNo - 1]) : null;
        }

        // The cell values of each band, band 1 (the grid) first; none for a dataset with no grid.
        internal double[][,] Bands
        {
            get
            {
                object bands = null;
                if (core.Data != null && core.Data.Extra.TryGetValue("Bands", out bands))
                    return (double[][,])bands;
                return Cells != null ? new[] { Cells } : new double[0][,];
            }
        }

        /// <summary>The type of the cell values (the grid keeps doubles).</summary>
        public RasDataType DataType
        {
            get { return RasDataType.Double; }
        }

        /// <summary>The number of pyramid layers; false as the grid keeps none.</summary>
        public bool GetPyramidLayerNum(ref int num)
        {
            num = 0;
            return false;
        }

        /// <summary>The size of a pyramid layer; false as the grid keeps none (the sizes are left as given).</summary>
        public bool GetPyLayerCellNum(int layer, ref int height, ref int width)
        {
            return false;
        }
        /// <summary>Gives the open dataset its bands (of one size; the first is the grid) and placing.</summary>
        internal void SetGrid(double[][,] bands, Rect range)
        {
            core.Touch();
            core.Data.Extra["Cells"] = bands[0];
            core.Data.Extra["Bands"] = bands;
            core.Data.Extra["Range"] = range;
        }

        /// <summary>Opens a raster dataset by its GDBP:// URL, or a grid file: an ASCII grid (ncols, nrows, xllcorner, yllcorner,
        /// cellsize, [nodata_value], then the rows from the top). False when the file cannot be read as one.</summary>
        public bool OpenByURL(string filename, RasAccessType rasAccessType)
        {
            if (filename != null && filename.StartsWith("GDBP://", StringComparison.OrdinalIgnoreCase))
                return core.Open(filename);
            double[][,] bands;
            Rect range;
            if (!AsciiGrid.Read(filename, out bands, out range))
                return false;
            XClsData data = new XClsData(new RdsInfo { Name = System.IO.Path.GetFileNameWithoutExtension(filename), Type = XClsType.RasterDataset }, null);
            data.Extra["Cells"] = bands[0];
            data.Extra["Bands"] = bands;
            data.Extra["Range"] = range;
            core.Data = data;
            fileName = filename;
            return true;
        }
        /// <summary>Moves, turns and scales the grid's placing: its range becomes the box around its transformed corners.</summary>
        public void Transfrom(RalteTec.GeoObjects.Geometry.TransParams tp, RalteTec.GeoObjects.Geometry.Dot origDot, bool chgParam)
        {
            object range;
            if (tp == null || core.Data == null || !core.Data.Extra.TryGetValue("Range", out range))
                return;
            RalteTec.GeoObjects.Geometry.Rect r = (RalteTec.GeoObjects.Geometry.Rect)range;
            var box = new RalteTec.GeoObjects.Geometry.Dots();
            box.Append(tp.Apply(new RalteTec.GeoObjects.Geometry.Dot(r.XMin, r.YMin), origDot));
            box.Append(tp.Apply(new RalteTec.GeoObjects.Geometry.Dot(r.XMax, r.YMin), origDot));
            box.Append(tp.Apply(new RalteTec.GeoObjects.Geometry.Dot(r.XMin, r.YMax), origDot));
            box.Append(tp.Apply(new RalteTec.GeoObjects.Geometry.Dot(r.XMax, r.YMax), origDot));
            RalteTec.GeoObjects.Geometry.Rect moved = box.CalRect();
            core.Touch();
            core.Data.Extra["Range"] = moved;
        }
        // The size, bands and cell size follow the grid kept in the dataset (a dataset opened by name or id has them too).
        public sbyte BandCount { get { return (sbyte)Bands.Length; } }
        public int Height { get { return Cells != null ? Cells.GetLength(0) : 0; } }
        public int Width { get { return Cells != null ? Cells.GetLength(1) : 0; } }
        public double XResolution { get { Rect r = GetMapRange(); return Width > 0 ? (r.XMax - r.XMin) / Width : 0; } }
        public double YResolution { get { Rect r = GetMapRange(); return Height > 0 ? (r.YMax - r.YMin) / Height : 0; } }
    }
}
