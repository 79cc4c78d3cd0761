// Stand-in for the GIS SDK's 3D symbol library: the point, line and region 3D symbols of a system library by number
// (one numbering for all kinds), kept in memory; a removed symbol goes to the recycle bin (reused or removed for good).
// Save writes the whole library (symbols, recycle bin, classes) to its data file, which ReOpen (and the system library,
// on first use) reads; the default library, while it has no data file, reads the plain 3D symbols the program ships beside
// where that file is kept (Symbols3D.xml).
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoMap
{
    public class Symbol3DLibrary
    {
        private readonly List<Symbol3D> symbols = new List<Symbol3D>();
        private readonly HashSet<Symbol3D> removed = new HashSet<Symbol3D>();
        private readonly Symbol3DClasses classes = new Symbol3DClasses();

        /// <summary>The system library the symbols belong to.</summary>
        internal SystemLibrary Owner { get; set; }

        public Symbol3DLibrary()
        {
            classes.Renamed = (oldName, newName) => symbols.ForEach(s => { if (s.GetClassName() == oldName) s.SetClassName(newName); });
        }

        /// <summary>The data file: Symbols3D.dat in the library's folder (GetFilePath), the default library's in the program's configuration folder.</summary>
        private string DataFile
        {
            get { return System.IO.Path.Combine((string)GetFilePath() ?? RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Sys, "Symbols3D.dat"); }
        }

        /// <summary>The kind a type spelling stands for: 1 point, 2 line, 3 region, 0 any other.</summary>
        private static int Kind(SymbolType type)
        {
            switch (type)
            {
                case SymbolType.ST_3D_POINT: case SymbolType.stSymbol3DPoint: case SymbolType.Symtypes0: case SymbolType.GEOM3DPNT:
                    return 1;
                case SymbolType.ST_3D_LINE: case SymbolType.stSymbol3DLine: case SymbolType.Symtypes1: case SymbolType.GEOM3DARC:
                    return 2;
                case SymbolType.ST_3D_REGION: case SymbolType.stSymbol3DRegion: case SymbolType.Symtypes3: case SymbolType.GEOM3DSURFACE:
                case SymbolType.enumSYMBOLTYPE_SURFACE:
                    return 3;
            }
            return 0;
        }

        private Symbol3D Find(object no)
        {
            int n = System.Convert.ToInt32(no);
            return symbols.FirstOrDefault(s => s.No == n);
        }

        /// <summary>Adds the symbol under the next number (set on it); the number.</summary>
        public int AddSymbol(Symbol3D sym3D)
        {
            return AddSymbol(symbols.Count == 0 ? 1 : symbols.Max(s => s.No) + 1, sym3D);
        }
        /// <summary>Adds the symbol under the number; the number, 0 when it is taken or there is no symbol.</summary>
        public int AddSymbol(int arg1, Symbol3D newSym3D)
        {
            if (newSym3D == null || arg1 <= 0 || Find(arg1) != null)
                return 0;
            newSym3D.No = arg1;
            symbols.Add(newSym3D);
            return arg1;
        }
        /// <summary>The numbers a new symbol may take: the gaps below the highest number and the next one.</summary>
        public void GetCanUseSymbolNos(SymbolType type, ref List<int> retVal)
        {
            retVal = retVal ?? new List<int>();
            retVal.Clear();
            int max = symbols.Count == 0 ? 0 : symbols.Max(s => s.No);
            retVal.AddRange(Enumerable.Range(1, max + 1).Where(i => Find(i) == null));
        }
        public object GetFilePath()
        {
            return Owner != null && Owner.FilePath != null ? System.IO.Path.Combine(Owner.FilePath, "Slib") : null;
        }
        /// <summary>The symbol of the number (in use or in the recycle bin); null when there is none.</summary>
        public void GetSymbol(int index, int arg2, out Symbol3D symbol3D)
        {
            symbol3D = Find(index);
        }
        public void GetSymbol(int index, float arg2, out Symbol3D symbol3D)
        {
            symbol3D = Find(index);
        }
        public Symbol3DClasses GetSymbol3DClasses()
        {
            return classes;
        }
        public SystemLibrary GetSystemLibrary()
        {
            return Owner;
        }
        /// <summary>Removes for good the symbols of the kind in the recycle bin.</summary>
        public void PermanentRemoveSymbols(object stSymbol3DPoint)
        {
            int kind = Kind((SymbolType)stSymbol3DPoint);
            foreach (Symbol3D s in removed.Where(s => Kind(s.GetType()) == kind).ToList())
            {
                removed.Remove(s);
                symbols.Remove(s);
            }
        }
        /// <summary>Puts the symbol of the number in the recycle bin; 1, or 0 when there is no such symbol in use.</summary>
        public int RemoveSymbol(SymbolType type, object arg2)
        {
            Symbol3D s = Find(arg2);
            return s != null && removed.Add(s) ? 1 : 0;
        }
        /// <summary>Reads the library again from its data file, as Save last wrote it (kept as it is when there is no file).</summary>
        public void ReOpen()
        {
            object[] read;
            try
            {
                using (System.IO.FileStream stream = System.IO.File.OpenRead(DataFile))
                    read = (object[])new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(stream);
            }
            catch (System.Exception)
            {
                if (GetFilePath() == null && !System.IO.File.Exists(DataFile))
                    ReadShipped(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(DataFile), "Symbols3D.xml"));
                return;
            }
            symbols.Clear();
            symbols.AddRange((List<Symbol3D>)read[0]);
            removed.Clear();
            removed.UnionWith((List<Symbol3D>)read[1]);
            classes.Names.Clear();
            classes.Names.AddRange((List<string>)read[2]);
        }
        public void ReUseSymbol(SymbolType type, object arg2)
        {
            Symbol3D s = Find(arg2);
            if (s != null)
                removed.Remove(s);
        }
        public void ReUseSymbols(SymbolType currGeomType)
        {
            int kind = Kind(currGeomType);
            removed.RemoveWhere(s => Kind(s.GetType()) == kind);
        }
        /// <summary>Writes the library (its symbols, recycle bin and classes) to its data file.</summary>
        public void Save()
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(DataFile));
            using (System.IO.FileStream stream = System.IO.File.Create(DataFile))
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new object[] { symbols, removed.ToList(), classes.Names });
        }
        /// <summary>The numbers of the symbols of the kind in the recycle bin.</summary>
        public void SelectRemovedSymbols(SymbolType stSymbol3DPoint, ref List<int> symbols0)
        {
            int kind = Kind(stSymbol3DPoint);
            symbols0 = symbols.Where(s => removed.Contains(s) && Kind(s.GetType()) == kind).Select(s => s.No).ToList();
        }
        /// <summary>The numbers of the symbols of the kind in use (of every kind for the composite type).</summary>
        public void SelectSymbols(SymbolType symbolType, ref List<int> selSymbols)
        {
            int kind = Kind(symbolType);
            bool all = symbolType == SymbolType.ST_3D_Composite || symbolType == SymbolType.Symtypes358;
            selSymbols = symbols.Where(s => !removed.Contains(s) && (all || Kind(s.GetType()) == kind)).Select(s => s.No).ToList();
        }
        /// <summary>Replaces the symbol of the same number; its number (what GetSymbol takes), or 0 when there is none.</summary>
        public int UpdateSymbol(Symbol3D symbol3D)
        {
            Symbol3D old = symbol3D == null ? null : Find(symbol3D.No);
            if (old == null)
                return 0;
            if (!ReferenceEquals(old, symbol3D))
            {
                symbols[symbols.IndexOf(old)] = symbol3D;
                if (removed.Remove(old))
                    removed.Add(symbol3D);
            }
            return symbol3D.No;
        }
        /// <summary>Puts the shipped 3D symbols of the file (kind, number, name, class, colour and size) in place of the library's.</summary>
        private void ReadShipped(string file)
        {
            System.Xml.Linq.XElement root;
            try
            {
                root = System.Xml.Linq.XElement.Load(file);
            }
            catch (System.Exception)
            {
                return;
            }
            symbols.Clear();
            removed.Clear();
            foreach (System.Xml.Linq.XElement e in root.Elements("Symbol3D"))
            {
                int color = (int)e.Attribute("color");
                Symbol3D symbol;
                switch ((string)e.Attribute("type"))
                {
                    case "Point":
                        var point = new PointSymbol3D();
                        float[] size = ((string)e.Attribute("size")).Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                        point.SetUnitSize(size[0], size[1]);
                        point.SetFillColor(color);
                        symbol = point;
                        break;
                    case "Line":
                        var line = new LineSymbol3D();
                        line.SetWidth((float)e.Attribute("width"));
                        line.SetFillColor(color);
                        symbol = line;
                        break;
                    default:
                        var surface = new SurfaceSymbol3D();
                        var face = new SurSymbolItem();
                        face.SetFillColor(color, true);
                        face.SetFillColor(color, false);
                        surface.AddItem(face);
                        symbol = surface;
                        break;
                }
                symbol.SetName((string)e.Attribute("name"));
                symbol.SetClassName((string)e.Attribute("class"));
                AddSymbol((int)e.Attribute("no"), symbol);
            }
        }
        /// <summary>The library's native handle: one per library.</summary>
        public object Handle { get; set; } = new object();
    }
}
