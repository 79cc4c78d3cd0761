// Stand-in for the browsing pane the GIS SDK's geodatabase choosers share: a tree of the data sources, their databases
// and feature datasets (and the disk's folders where files may be chosen), and a list of what the chosen one holds of
// the kinds a filter lets through ("sfcls", "sfclsp"/"sfclsl"/"sfclsr"/"sfclss"/"sfclse" for point, line, region
// (2D and 3D), surface and entity classes, "acls", "ocls", "rcls", "ncls", "rcat", "ras", "mapset", and file patterns like "*.wt").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoObjects;

namespace RalteTec.UI.Controls
{
    internal class GDBCatalogBrowser : UserControl
    {
        public enum Kind { Source, DataBase, DataSet, Class, Folder, File }

        /// <summary>One thing the pane shows: its kind, name, URL (GDBP://...) or disk path, and for a class its kind and geometry.</summary>
        public class Entry
        {
            public Kind Kind;
            public string Name;
            public string Path;
            public XClsType ClsType;
            public GeomType Geom;

            public bool IsContainer
            {
                get { return Kind != Kind.Class && Kind != Kind.File; }
            }
        }

        private readonly TreeView tree = new TreeView { Name = "treeView_Catalog", Dock = DockStyle.Fill, HideSelection = false };
        private readonly ListView list = new ListView { Name = "listView_Items", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
        private List<string> kinds = new List<string>();
        private const string Pending = "\u0001";

        /// <summary>Raised when the list's chosen entries change.</summary>
        public event EventHandler ItemsSelected;
        /// <summary>Raised when a class or file is double-clicked.</summary>
        public event EventHandler ItemActivated;
        /// <summary>Raised when another container is chosen in the tree.</summary>
        public event EventHandler ContainerChanged;

        public GDBCatalogBrowser()
        {
            list.Columns.Add("名称", 200);
            list.Columns.Add("类型", 120);
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(list);
            Controls.Add(split);
            tree.BeforeExpand += (s, e) => Fill(e.Node);
            tree.AfterSelect += (s, e) =>
            {
                FillList();
                ContainerChanged?.Invoke(this, EventArgs.Empty);
            };
            list.SelectedIndexChanged += (s, e) => ItemsSelected?.Invoke(this, EventArgs.Empty);
            list.ItemActivate += delegate
            {
                Entry entry = list.SelectedItems.Count > 0 ? (Entry)list.SelectedItems[0].Tag : null;
                if (entry == null)
                    return;
                if (entry.IsContainer)
                    Navigate(entry.Path);
                else
                    ItemActivated?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>Show the data sources (and their databases) in the tree.</summary>
        public bool ShowSources = true;
        /// <summary>Show the datasets in the tree (else only sources and databases).</summary>
        public bool ShowDataSets = true;
        /// <summary>Show the disk's folders (the filter's file patterns pick the files listed).</summary>
        public bool ShowFolders;
        /// <summary>Show only the tree (the folder chooser).</summary>
        public bool TreeOnly
        {
            get { return split.Panel2Collapsed; }
            set { split.Panel2Collapsed = value; }
        }

        public bool MultiSelect
        {
            get { return list.MultiSelect; }
            set { list.MultiSelect = value; }
        }

        /// <summary>The kinds listed: a filter entry's patterns ("sfclsr", "acls", "*.wt"...); none lets every class through.</summary>
        public void SetKinds(string patterns)
        {
            kinds = (patterns ?? "").Split(';', ',').Select(k => k.Trim().ToLowerInvariant()).Where(k => k.Length > 0).ToList();
            FillList();
        }

        /// <summary>The container chosen in the tree (null when none).</summary>
        public Entry Container
        {
            get { return tree.SelectedNode != null ? (Entry)tree.SelectedNode.Tag : null; }
        }

        /// <summary>The entries chosen in the list.</summary>
        public List<Entry> SelectedEntries
        {
            get { return list.SelectedItems.Cast<ListViewItem>().Select(i => (Entry)i.Tag).ToList(); }
        }

        /// <summary>Lists the data sources (and the disk's roots) at the top of the tree.</summary>
        public void Reload()
        {
            tree.Nodes.Clear();
            for (int i = 0; ShowSources && i < SvcConfig.Count; i++)
            {
                SvcInfo info = SvcConfig.Get(i);
                AddNode(tree.Nodes, new Entry { Kind = Kind.Source, Name = info.Name, Path = "GDBP://" + info.Name });
            }
            if (ShowFolders)
            {
                string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                if (Directory.Exists(home))
                    AddNode(tree.Nodes, new Entry { Kind = Kind.Folder, Name = home, Path = home });
                foreach (string root in Environment.GetLogicalDrives())
                    AddNode(tree.Nodes, new Entry { Kind = Kind.Folder, Name = root, Path = root });
            }
            if (tree.Nodes.Count > 0)
            {
                tree.Nodes[0].Expand();
                tree.SelectedNode = tree.Nodes[0];
            }
        }

        /// <summary>Opens the tree down to a database, dataset or folder (a class's or file's container); false when not found.</summary>
        public bool Navigate(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            TreeNode node = null;
            TreeNodeCollection nodes = tree.Nodes;
            bool url = path.StartsWith("GDBP://", StringComparison.OrdinalIgnoreCase);
            string target = url ? path.TrimEnd('/') : System.IO.Path.GetFullPath(path);
            if (url && target.IndexOf('@') > 0)
                target = "GDBP://" + target.Substring(target.IndexOf('@') + 1);
            while (true)
            {
                TreeNode next = nodes.Cast<TreeNode>().Where(n => Contains((Entry)n.Tag, target, url)).OrderByDescending(n => ((Entry)n.Tag).Path.Length).FirstOrDefault();
                if (next == null)
                    break;
                node = next;
                if (string.Compare(((Entry)node.Tag).Path.TrimEnd('/', '\\'), target.TrimEnd('/', '\\'), StringComparison.OrdinalIgnoreCase) == 0)
                    break;
                Fill(node);
                node.Expand();
                nodes = node.Nodes;
            }
            if (node == null)
                return false;
            Fill(node);
            node.Expand();
            tree.SelectedNode = node;
            return true;
        }

        /// <summary>True when the entry is the path or one of its containers.</summary>
        private static bool Contains(Entry entry, string target, bool url)
        {
            if (entry.Kind == Kind.Folder)
            {
                if (url)
                    return false;
                string root = entry.Path.TrimEnd('/', '\\');
                return string.Compare(target, root, StringComparison.OrdinalIgnoreCase) == 0 || root.Length == 0
                    || target.StartsWith(root + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)
                    || target.StartsWith(root + "/", StringComparison.OrdinalIgnoreCase);
            }
            if (!url)
                return false;
            return string.Compare(target, entry.Path, StringComparison.OrdinalIgnoreCase) == 0
                || target.StartsWith(entry.Path + "/", StringComparison.OrdinalIgnoreCase);
        }

        private TreeNode AddNode(TreeNodeCollection nodes, Entry entry)
        {
            TreeNode node = nodes.Add(entry.Name);
            node.Tag = entry;
            if (entry.Kind != Kind.DataSet && (entry.Kind != Kind.DataBase || ShowDataSets))
                node.Nodes.Add(Pending);
            return node;
        }

        /// <summary>Puts a container's containers under its node the first time it opens.</summary>
        private void Fill(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Text != Pending)
                return;
            node.Nodes.Clear();
            foreach (Entry child in Children((Entry)node.Tag).Where(c => c.IsContainer && (c.Kind != Kind.DataSet || ShowDataSets)))
                AddNode(node.Nodes, child);
        }

        private void FillList()
        {
            list.BeginUpdate();
            list.Items.Clear();
            Entry container = Container;
            if (container != null)
            {
                foreach (Entry child in Children(container).Where(c => (c.IsContainer && (c.Kind != Kind.DataSet || ShowDataSets)) || Passes(c)))
                {
                    ListViewItem item = list.Items.Add(child.Name);
                    item.SubItems.Add(KindText(child));
                    item.Tag = child;
                }
            }
            list.EndUpdate();
            ItemsSelected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>What a container holds: a source its databases, a database its datasets and the classes in none, a dataset its classes, a folder its folders and files.</summary>
        public List<Entry> Children(Entry container)
        {
            var children = new List<Entry>();
            try
            {
                switch (container.Kind)
                {
                    case Kind.Source:
                        var svr = new Server();
                        string user, pwd;
                        if (!Server.GetLogInfo(container.Name, out user, out pwd))
                            user = pwd = "";
                        if (svr.Connect(container.Name, user, pwd))
                        {
                            foreach (int id in svr.GDBIDs)
                            {
                                string name = svr.GetDBName(id);
                                children.Add(new Entry { Kind = Kind.DataBase, Name = name, Path = svr.URL + "/" + name });
                            }
                            svr.DisConnect();
                        }
                        break;
                    case Kind.DataBase:
                    case Kind.DataSet:
                        string dbUrl = GDBURLHelp.GetDataBase(container.Path);
                        DataBase db = DataBase.OpenByURL(dbUrl);
                        if (db == null)
                            break;
                        int dsID = 0;
                        if (container.Kind == Kind.DataBase)
                        {
                            foreach (int id in db.GetXclses(XClsType.FeatureDataSet, 0))
                            {
                                string name = db.GetXclsName(XClsType.FeatureDataSet, id);
                                children.Add(new Entry { Kind = Kind.DataSet, Name = name, Path = dbUrl + "/ds/" + name });
                            }
                        }
                        else
                        {
                            dsID = db.XClsIsExist(XClsType.FeatureDataSet, container.Name);
                        }
                        foreach (XClsType type in new[] { XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.ObjectCls, XClsType.RelationCls, XClsType.GNetLinkCls, XClsType.RasterCatalog, XClsType.RasterDataset, XClsType.MapSet })
                        {
                            foreach (int id in db.GetXclses(type, dsID))
                            {
                                XClsInfo info = db.GetXclsInfo(type, id);
                                children.Add(new Entry { Kind = Kind.Class, Name = info.Name, Path = container.Path + "/" + ClsCore.UrlSegment(type) + "/" + info.Name, ClsType = type, Geom = info.GetGeoType() });
                            }
                        }
                        break;
                    case Kind.Folder:
                        foreach (string dir in Directory.GetDirectories(container.Path).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
                        {
                            if ((new DirectoryInfo(dir).Attributes & FileAttributes.Hidden) == 0 && !System.IO.Path.GetFileName(dir).StartsWith("."))
                                children.Add(new Entry { Kind = Kind.Folder, Name = System.IO.Path.GetFileName(dir), Path = dir });
                        }
                        foreach (string file in Directory.GetFiles(container.Path).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                            children.Add(new Entry { Kind = Kind.File, Name = System.IO.Path.GetFileName(file), Path = file });
                        break;
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
            return children;
        }

        /// <summary>True when the filter lets a class or file through.</summary>
        public bool Passes(Entry entry)
        {
            if (entry.Kind == Kind.File)
                return kinds.Any(k => k.Contains("*") && Matches(entry.Name, k));
            if (entry.Kind != Kind.Class)
                return false;
            if (!kinds.Any(k => !k.Contains("*")))
                return !kinds.Any();
            foreach (string kind in kinds)
            {
                if (kind.StartsWith("sfcls") && entry.ClsType == XClsType.SFeatureCls)
                {
                    switch (kind)
                    {
                        case "sfcls": return true;
                        case "sfclsp": if (entry.Geom == GeomType.Point) return true; break;
                        case "sfclsl": if (entry.Geom == GeomType.Line) return true; break;
                        case "sfclsr": if (entry.Geom == GeomType.Region || entry.Geom == GeomType.Surface) return true; break;
                        case "sfclss": if (entry.Geom == GeomType.Surface) return true; break;
                        case "sfclse": if (entry.Geom == GeomType.Entity) return true; break;
                    }
                }
                else if (entry.ClsType != XClsType.SFeatureCls && kind == ClsCore.UrlSegment(entry.ClsType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>A file name against a pattern like "*.wt" or "*.gr*".</summary>
        private static bool Matches(string name, string pattern)
        {
            string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(name, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// What a name or path names: what the chosen container holds of that name, else the data source, database, dataset or
        /// class of a GDBP:// URL, or the folder or file of a disk path; null when there is no such thing.
        /// </summary>
        public Entry Find(string text)
        {
            // Of the same name, a class the filter lets through comes first, then a container.
            Entry listed = Container == null ? null : Children(Container).Where(e => string.Compare(e.Name, text, StringComparison.OrdinalIgnoreCase) == 0)
                .OrderBy(e => Passes(e) ? 0 : e.IsContainer ? 1 : 2).FirstOrDefault();
            if (listed != null)
                return listed;
            if (text.StartsWith("GDBP://", StringComparison.OrdinalIgnoreCase))
            {
                string source, dbName;
                List<string> rest;
                if (!GdbUrl.Split(text, out source, out dbName, out rest))
                    return null;
                if (dbName == null)
                    return SvcConfig.Get(source) != null ? new Entry { Kind = Kind.Source, Name = source, Path = "GDBP://" + source } : null;
                DataBase db = DataBase.OpenByURL(text);
                if (db == null || rest.Count % 2 != 0)
                    return null;
                if (rest.Count == 0)
                    return new Entry { Kind = Kind.DataBase, Name = dbName, Path = GDBURLHelp.GetDataBase(text) };
                XClsType type = GdbUrl.TypeOf(rest[rest.Count - 2]);
                int id = type != XClsType.Unknown ? db.XClsIsExist(type, rest[rest.Count - 1]) : 0;
                if (id <= 0 || (type == XClsType.FeatureDataSet && rest.Count != 2))
                    return null;
                if (type == XClsType.FeatureDataSet)
                    return new Entry { Kind = Kind.DataSet, Name = rest[1], Path = text.TrimEnd('/') };
                return new Entry { Kind = Kind.Class, Name = rest[rest.Count - 1], Path = text.TrimEnd('/'), ClsType = type, Geom = db.GetXclsInfo(type, id).GetGeoType() };
            }
            if (System.IO.Path.IsPathRooted(text) && Directory.Exists(text))
                return new Entry { Kind = Kind.Folder, Name = System.IO.Path.GetFileName(text.TrimEnd('/', '\\')), Path = text };
            if (System.IO.Path.IsPathRooted(text) && File.Exists(text))
                return new Entry { Kind = Kind.File, Name = System.IO.Path.GetFileName(text), Path = text };
            return null;
        }

        /// <summary>A filter's entries ("caption|patterns|caption|patterns..."): caption and patterns each.</summary>
        public static List<string[]> ParseFilter(string filter)
        {
            var entries = new List<string[]>();
            string[] parts = (filter ?? "").Split('|');
            for (int i = 0; i < parts.Length; i += 2)
            {
                string caption = parts[i].Trim();
                string patterns = i + 1 < parts.Length ? parts[i + 1].Trim() : "";
                if (caption.Length > 0 || patterns.Length > 0)
                    entries.Add(new[] { caption.Length > 0 ? caption : patterns, patterns });
            }
            if (entries.Count == 0)
                entries.Add(new[] { "所有类", "" });
            return entries;
        }

        /// <summary>The kind of class a new name gets: the first kind of the filter ("sfcls" for any simple feature class kind).</summary>
        public XClsType NewClassType
        {
            get
            {
                foreach (string kind in kinds.Where(k => !k.Contains("*")))
                {
                    XClsType type = kind.StartsWith("sfcls") ? XClsType.SFeatureCls : GdbUrl.TypeOf(kind);
                    if (type != XClsType.Unknown && type != XClsType.FeatureDataSet)
                        return type;
                }
                return kinds.Any() ? XClsType.Unknown : XClsType.SFeatureCls;
            }
        }

        /// <summary>The extension a new file name gets: that of the filter's first file pattern ("" when none names one).</summary>
        public string NewFileExtension
        {
            get
            {
                string pattern = kinds.FirstOrDefault(k => k.StartsWith("*.") && k.IndexOf('*', 1) < 0);
                return pattern != null ? pattern.Substring(1) : "";
            }
        }

        public static string KindText(Entry entry)
        {
            switch (entry.Kind)
            {
                case Kind.Source: return "数据源";
                case Kind.DataBase: return "数据库";
                case Kind.DataSet: return "要素数据集";
                case Kind.Folder: return "文件夹";
                case Kind.File: return System.IO.Path.GetExtension(entry.Name).TrimStart('.').ToUpperInvariant() + " 文件";
            }
            switch (entry.ClsType)
            {
                case XClsType.SFeatureCls:
                    switch (entry.Geom)
                    {
                        case GeomType.Point: return "点简单要素类";
                        case GeomType.Line: return "线简单要素类";
                        case GeomType.Region: return "区简单要素类";
                        case GeomType.Surface: return "面简单要素类";
                        case GeomType.Entity: return "体简单要素类";
                        default: return "简单要素类";
                    }
                case XClsType.AnnotationCls: return "注记类";
                case XClsType.ObjectCls: return "对象类";
                case XClsType.RelationCls: return "关系类";
                case XClsType.GNetLinkCls: return "网络类";
                case XClsType.RasterCatalog: return "栅格目录";
                case XClsType.RasterDataset: return "栅格数据集";
                case XClsType.MapSet: return "地图集";
                default: return entry.ClsType.ToString();
            }
        }
    }
}
