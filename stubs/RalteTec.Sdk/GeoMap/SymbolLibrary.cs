// Stand-in for the GIS SDK's symbol library: the point, line and region symbols of a system library by kind, number
// and sub-number, kept in memory; a removed symbol goes to the recycle bin (reused or removed for good from there);
// symbols are written to and read from an XML file (kind, numbers, name, class). Save writes the whole library (symbols,
// recycle bin, classes) to its data file, which ReOpen (and the system library, on first use) reads; the default library,
// while it has no data file, reads the plain symbols the program ships beside where that file is kept (Symbols.xml).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RalteTec.GeoMap
{
    public class SymbolLibrary
    {
        private readonly List<Symbol> symbols = new List<Symbol>();
        private readonly HashSet<Symbol> removed = new HashSet<Symbol>();
        private readonly SymbolClasses classes = new SymbolClasses();

        /// <summary>The system library the symbols belong to.</summary>
        internal SystemLibrary Owner { get; set; }

        public SymbolLibrary()
        {
            classes.Renamed = (oldName, newName) => symbols.ForEach(s => { if (s.ClassName == oldName) s.ClassName = newName; });
        }

        /// <summary>The data file: Symbols.dat in the library's folder (FilePath), the default library's in the program's configuration folder.</summary>
        private string DataFile
        {
            get { return System.IO.Path.Combine(FilePath ?? RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Sys, "Symbols.dat"); }
        }

        private static SymbolGeomType Kind(object geomType)
        {
            return geomType is SymbolGeomType ? (SymbolGeomType)geomType : (SymbolGeomType)Convert.ToInt32(geomType);
        }

        private Symbol Find(object geomType, object no, object subNo)
        {
            SymbolGeomType kind = Kind(geomType);
            int n = Convert.ToInt32(no), sub = subNo == null ? 0 : Convert.ToInt32(subNo);
            return symbols.FirstOrDefault(s => s.GeomType == kind && s.SymbolNo == n && s.SymbolSubNo == sub);
        }

        /// <summary>The numbers a new symbol of the kind may take: the gaps below the highest number and the next one.</summary>
        public int[] GetCanUseSymbolNos(object geomType)
        {
            SymbolGeomType kind = Kind(geomType);
            var used = new HashSet<int>(symbols.Where(s => s.GeomType == kind).Select(s => s.SymbolNo));
            int max = used.Count == 0 ? 0 : used.Max();
            return Enumerable.Range(1, max + 1).Where(i => !used.Contains(i)).ToArray();
        }
        /// <summary>The symbol in use of the kind and numbers; null when there is none.</summary>
        public object GetSymbol(object geomType, int no, object subNo)
        {
            return GetSymbol(geomType, (object)no, subNo);
        }
        public object GetSymbol(object geomType, object no, object subNo)
        {
            Symbol s = Find(geomType, no, subNo);
            return s != null && !removed.Contains(s) ? s : null;
        }
        /// <summary>The i-th symbol in use.</summary>
        public Symbol GetSymbol(int i)
        {
            List<Symbol> inUse = symbols.Where(s => !removed.Contains(s)).ToList();
            return i >= 0 && i < inUse.Count ? inUse[i] : null;
        }
        public SymbolClasses GetSymbolClasses()
        {
            return classes;
        }
        public SystemLibrary GetSystemLibrary()
        {
            return Owner;
        }
        public int IndexOf(Symbol item)
        {
            return symbols.Where(s => !removed.Contains(s)).ToList().IndexOf(item);
        }
        /// <summary>Adds the symbol at the number (the next free one when it is 0 or less, or taken); the number.</summary>
        public int Insert(int symNo, Symbol vecSB)
        {
            if (vecSB == null)
                return 0;
            if (symNo <= 0 || symbols.Any(s => s.GeomType == vecSB.GeomType && s.SymbolNo == symNo && s.SymbolSubNo == vecSB.SymbolSubNo))
                symNo = GetCanUseSymbolNos(vecSB.GeomType).Last();
            vecSB.SymbolNo = symNo;
            symbols.Add(vecSB);
            return symNo;
        }
        public int Insert(int symNo, VectorSymbol newSym)
        {
            return Insert(symNo, (Symbol)newSym);
        }
        public int Insert(object symNo, VectorSymbol newSym)
        {
            return Insert(Convert.ToInt32(symNo), (Symbol)newSym);
        }
        public int Insert(int symNo, RasterSymbol temp)
        {
            return Insert(symNo, (Symbol)temp);
        }
        /// <summary>Removes for good the symbols of the kind in the recycle bin.</summary>
        public void PermanentRemoveSymbols(object sgmPoint)
        {
            SymbolGeomType kind = Kind(sgmPoint);
            foreach (Symbol s in removed.Where(s => s.GeomType == kind).ToList())
            {
                removed.Remove(s);
                symbols.Remove(s);
            }
        }
        /// <summary>Puts the symbol in the recycle bin; false when there is no such symbol in use.</summary>
        public bool Remove(object geomType, object symbolNo, object symbolSubNo)
        {
            Symbol s = Find(geomType, symbolNo, symbolSubNo);
            return s != null && removed.Add(s);
        }
        /// <summary>Reads the library again from its data file, as Save last wrote it (kept as it is when there is no file; the
        /// default library's shipped symbols when it has none).</summary>
        public void ReOpen()
        {
            object[] read;
            try
            {
                using (System.IO.FileStream stream = System.IO.File.OpenRead(DataFile))
                    read = (object[])new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(stream);
            }
            catch (Exception)
            {
                if (FilePath == null && !System.IO.File.Exists(DataFile))
                    ReadShipped(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(DataFile), "Symbols.xml"));
                return;
            }
            symbols.Clear();
            symbols.AddRange((List<Symbol>)read[0]);
            removed.Clear();
            removed.UnionWith((List<Symbol>)read[1]);
            classes.Names.Clear();
            classes.Names.AddRange((List<string>)read[2]);
        }
        public void ReUseSymbol(object geomType, object symbolNo, object symbolSubNo)
        {
            Symbol s = Find(geomType, symbolNo, symbolSubNo);
            if (s != null)
                removed.Remove(s);
        }
        public void ReUseSymbols(SymbolGeomType currGeomType)
        {
            removed.RemoveWhere(s => s.GeomType == currGeomType);
        }
        /// <summary>Writes the library (its symbols, recycle bin and classes) to its data file.</summary>
        public void Save()
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(DataFile));
            using (System.IO.FileStream stream = System.IO.File.Create(DataFile))
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new object[] { symbols, removed.ToList(), classes.Names });
        }
        public void SelectRemovedSymbols(SymbolGeomType sgmPoint, ref Symbols symbols0)
        {
            symbols0 = symbols0 ?? new Symbols();
            symbols0.Clear();
            foreach (Symbol s in symbols.Where(s => s.GeomType == sgmPoint && removed.Contains(s)))
                symbols0.Add(s);
        }
        public void SelectSymbols(SymbolGeomType geomType, ref Symbols symbols)
        {
            symbols = symbols ?? new Symbols();
            symbols.Clear();
            foreach (Symbol s in this.symbols.Where(s => s.GeomType == geomType && !removed.Contains(s)))
                symbols.Add(s);
        }
        public void SymbolsToXML(string fileName, Symbol[] symbols)
        {
            new XElement("Symbols", symbols.Select(s => new XElement("Symbol", new XAttribute("geom", s.GeomType), new XAttribute("no", s.SymbolNo),
                new XAttribute("sub", s.SymbolSubNo), new XAttribute("name", s.Name ?? ""), new XAttribute("class", s.ClassName ?? "")))).Save(fileName);
        }
        /// <summary>Writes the symbols in use.</summary>
        public void SymbolToXML(string fileName)
        {
            SymbolsToXML(fileName, symbols.Where(s => !removed.Contains(s)).ToArray());
        }
        public bool Update(VectorSymbol symbol)
        {
            return Update((Symbol)symbol);
        }
        /// <summary>Replaces the symbol of the same kind and numbers; false when there is none.</summary>
        public bool Update(Symbol symbol)
        {
            if (symbol == null)
                return false;
            Symbol old = Find(symbol.GeomType, symbol.SymbolNo, symbol.SymbolSubNo);
            if (old == null)
                return false;
            if (!ReferenceEquals(old, symbol))
            {
                symbols[symbols.IndexOf(old)] = symbol;
                if (removed.Remove(old))
                    removed.Add(symbol);
            }
            return true;
        }
        public bool Update(RasterSymbol rasSymbol)
        {
            return Update((Symbol)rasSymbol);
        }
        /// <summary>Adds the symbols of an XML file (as vector symbols at their numbers, or the next free ones); false when it cannot be read.</summary>
        public bool XMLFileToSymbol(string fileName)
        {
            try
            {
                foreach (XElement e in XElement.Load(fileName).Elements("Symbol"))
                {
                    Symbol s = new VectorSymbol((SymbolGeomType)Enum.Parse(typeof(SymbolGeomType), (string)e.Attribute("geom")));
                    s.SymbolSubNo = (int)e.Attribute("sub");
                    s.Name = (string)e.Attribute("name");
                    s.ClassName = (string)e.Attribute("class");
                    Insert((int)e.Attribute("no"), s);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>Puts the shipped symbols of the file (the XML form with each symbol's drawing items) in place of the library's.</summary>
        private void ReadShipped(string file)
        {
            XElement root;
            try
            {
                root = XElement.Load(file);
            }
            catch (Exception)
            {
                return;
            }
            symbols.Clear();
            removed.Clear();
            foreach (XElement e in root.Elements("Symbol"))
            {
                var symbol = new VectorSymbol((SymbolGeomType)Enum.Parse(typeof(SymbolGeomType), (string)e.Attribute("geom")))
                {
                    SymbolNo = (int)e.Attribute("no"),
                    SymbolSubNo = (int)e.Attribute("sub"),
                    Name = (string)e.Attribute("name"),
                    ClassName = (string)e.Attribute("class")
                };
                foreach (XElement i in e.Elements())
                {
                    SDot[] dots = ((string)i.Attribute("points")).Split(' ').Select(d => d.Split(','))
                        .Select(d => new SDot { X = int.Parse(d[0]), Y = int.Parse(d[1]) }).ToArray();
                    SymbolItem item;
                    if (i.Name == "Circle")
                    {
                        var circle = new CircleSymbolItem { IsFill = (bool)i.Attribute("fill") };
                        circle.Set(dots[0], (int)i.Attribute("radius"));
                        item = circle;
                    }
                    else if (i.Name == "Polygon")
                    {
                        var polygon = new PolygonSymbolItem();
                        polygon.Set(dots, new[] { dots.Length });
                        item = polygon;
                    }
                    else
                    {
                        var line = new PolyLinSymbolItem();
                        line.Set(dots, new[] { dots.Length });
                        item = line;
                    }
                    item.IntrinsicClr = (int)i.Attribute("color");
                    item.IntrinsicPenWid = (double)i.Attribute("width");
                    symbol.Append(item);
                }
                symbols.Add(symbol);
            }
        }
        /// <summary>The library's native handle: one per library.</summary>
        public object Handle { get; set; } = new object();
        public int SymbolCount
        {
            get { return symbols.Count(s => !removed.Contains(s)); }
        }
        public string FilePath { get; set; }
    }
}
