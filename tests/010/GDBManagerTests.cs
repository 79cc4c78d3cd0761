// Tests of part 010 (the geodatabase catalog) through its commands, tree menus and dialogs as the program
// joins them, then of the rules the jobs rest on.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GDBManager;
using RalteTec.GDBManager.Plugin;
using RalteTec.GDBManager.Plugin.ClsProperty;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GDBManager.Plugin.TemplateUse;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.PluginEngine;
using Xunit;
using Res = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.Tests.GDBManager
{
    public class GDBManagerTests
    {
        private const string Local = "RalteTecLocal";
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "ralte010-" + Guid.NewGuid().ToString("N"));

        private static GDBCatalog Catalog
        {
            get
            {
                TestHost.Click<ActivateDWGDBCatalog>();
                return TestHost.Ui(() => TestHost.Plugin<DWGDBCatalog>().Catalog);
            }
        }

        /// <summary>Answers the next message box with the button of that text ("OK", "Cancel", ...).</summary>
        private static void OnMessageBox(string button)
        {
            TestHost.OnForm("MessageBoxForm", form => form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());
        }

        /// <summary>Clicks an item of the catalog's own tool bar by its caption.</summary>
        private static void BarClick(string caption)
        {
            GDBCatalog catalog = Catalog;
            TestHost.Ui(() => catalog.Controls.OfType<DevExpress.XtraBars.BarDockControl>().SelectMany(d => d.Controls.OfType<ToolStrip>())
                .SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == caption).PerformClick());
        }

        /// <summary>Closes the next message box, giving its text.</summary>
        private static Func<string> OnMessage()
        {
            string text = null;
            TestHost.OnForm("MessageBoxForm", form =>
            {
                text = (string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                form.Close();
            });
            return () => text;
        }

        /// <summary>Shows the node's context menu as a right click does and clicks its item of that caption; gives the menu's name.</summary>
        private static string PopupClick(TreeListNode node, string caption)
        {
            GDBCatalog catalog = Catalog;
            ToolStripItem entry = null;
            DevExpress.XtraBars.BarItem item = TestHost.Ui(() =>
            {
                catalog.LocateToTrNode(node);
                catalog.ShowPopupMenu(node, System.Drawing.Point.Empty);
                var menus = typeof(GDBCatalog).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(DevExpress.XtraBars.PopupMenu)).Select(f => (DevExpress.XtraBars.PopupMenu)f.GetValue(catalog));
                var shown = menus.First(m => m != null && m.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Any(l => l.Item.Tag == node));
                entry = TestHost.Field<ContextMenuStrip>(shown, "strip").Items.Cast<ToolStripItem>().First(i => i.Text == caption && i.Available);
                return shown.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Select(l => l.Item)
                    .First(i => i.Caption == caption && i.Visibility != DevExpress.XtraBars.BarItemVisibility.Never);
            });
            // The item of the menu shown is clicked, which closes the menu as a click on it does.
            TestHost.Ui(() => entry.PerformClick());
            return item.Name;
        }

        private static void Ok(Form form)
        {
            form.DialogResult = DialogResult.OK;
        }

        private static TreeListNode Node(params string[] path)
        {
            GDBCatalog catalog = Catalog;
            return TestHost.Ui(() =>
            {
                TreeListNode node = null;
                foreach (string name in path)
                {
                    node = catalog.GetTrNodeByName(node, name);
                    if (node == null)
                        return null;
                }
                return node;
            });
        }

        private static void Menu(TreeListNode node, string menu, int id)
        {
            GDBCatalog catalog = Catalog;
            TestHost.Ui(() =>
            {
                catalog.LocateToTrNode(node);
                catalog.PopupMenuItemClick(node, menu, id);
            });
        }

        /// <summary>A new database on the local data source, created through the source's menu.</summary>
        private static DataBase NewDatabase()
        {
            string name = TestHost.Unique("db");
            Directory.CreateDirectory(Dir);
            TestHost.OnDialog<CreateGeoDataBase>(dlg =>
            {
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = name;
                TestHost.Find<TextEdit>(dlg, "textEdit_DataFile").Text = Path.Combine(Dir, name + ".hdf");
                Ok(dlg);
            });
            Menu(Node(Local), "dataSourcePopMenu", 3);
            return TestHost.Ui(() =>
            {
                var server = new Server();
                server.Connect(Local, "", "");
                return server.OpenGDB(name);
            });
        }

        /// <summary>A point class created through the spatial data menu, with the fields typed into its create dialog's grid (a string
        /// field "kind" where none are).</summary>
        private static string NewPointClass(DataBase db, System.Action<DataGridView> type = null)
        {
            string name = TestHost.Unique("pts");
            TestHost.OnDialog<CreateXCls>(dlg =>
            {
                dlg.ClsType = XClsType.SFeatureCls;
                Ok(dlg);
            });
            TestHost.OnDialog<CreateSFeatureCls>(dlg =>
            {
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = name;
                if (type == null)
                    dlg.FieldsTable.Rows.Add("kind", "String", 20);
                else
                    type(TestHost.Find<DevExpress.XtraGrid.GridControl>(dlg, "gridControl_Fields").Controls.OfType<DataGridView>().Single());
                Ok(dlg);
            });
            Menu(Node(Local, db.Name, Res.String_SpatialData), "spaceDataPopMenu", 1);
            return name;
        }

        private static TreeListNode ClassNode(DataBase db, string name)
        {
            TestHost.Ui(() => Catalog.PopupMenuItemClick(Node(Local, db.Name, Res.String_SpatialData), "spaceDataPopMenu", 1001));
            return Node(Local, db.Name, Res.String_SpatialData, Res.String_SFCls, name);
        }

        // Job 1: the catalog pane shows, listing the configured data sources.
        [Fact]
        public void CatalogShowsDataSources()
        {
            GDBCatalog catalog = Catalog;
            Assert.NotNull(catalog);
            Assert.True(TestHost.Ui(() => catalog.Visible));
            Assert.Contains(Local, TestHost.Ui(() => catalog.GetRootNodes().Cast<TreeListNode>().Select(n => n[0] as string).ToList()));
        }

        // Job 2: a typed location focuses its node, the one the tree shows selected, from a tree just refreshed; up one
        // level goes to the parent.
        [Fact]
        public void LocationAndUpOneLevel()
        {
            DataBase db = NewDatabase();
            string cls = NewPointClass(db);
            string url = "GDBP://" + Local + "/" + db.Name + "/sfcls/" + cls;
            BarClick(Res.String_Refresh);
            TestHost.Ui(() => TestHost.Plugin<CurrentLocation>().EditValueChanged(url));
            Assert.Equal(cls, TestHost.Ui(() => Catalog.FocusedNode[0] as string));
            Assert.Same(TestHost.Ui(() => Catalog.FocusedNode), TestHost.Ui(() => ((TreeView)Catalog.Controls.OfType<MyTreeList>().First()).SelectedNode.Tag));
            Assert.Equal(url, TestHost.Ui(() => TestHost.Plugin<CurrentLocation>().Items[0].value as string));
            TestHost.Click<UpOneLevel>();
            Assert.Equal(Res.String_SFCls, TestHost.Ui(() => Catalog.FocusedNode[0] as string));
        }

        // Job 3: the view commands set the preview's zoom; Large icons shows the selected folder's classes in the gallery,
        // Details the grid again.
        [Fact]
        public void PreviewModes()
        {
            DataBase db = NewDatabase();
            string cls = NewPointClass(db);
            TestHost.Ui(() => Catalog.LocateToTrNode(Node(Local, db.Name, Res.String_SpatialData, Res.String_SFCls)));
            var cv = TestHost.Ui(() => (CVContentView)TestHost.App.PluginContainer.ContentsViews[typeof(CVContentView).ToString()]);
            TestHost.Ui(() => TestHost.App.PluginContainer.ActiveContentsView(cv));
            PreviewDatasView view = TestHost.Ui(() => cv.DataCV.previewView);
            var gallery = TestHost.Field<DevExpress.XtraBars.Ribbon.GalleryControl>(view, "galleryControl1");
            var grid = TestHost.Field<DevExpress.XtraGrid.GridControl>(view, "gridControl1");
            Func<int> zoom = () => TestHost.Ui(() => view.ZoomTrackBarValue);
            var list = TestHost.Ui(() => gallery.Controls.OfType<ListView>().Single());
            Func<ListViewItem> shown = () => list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == cls);
            TestHost.Click<ViewTile>();
            Assert.Equal(8, zoom());
            Assert.True(TestHost.Poll(() => TestHost.Ui(() => ShowsOwnImage(list, shown()))), "Tile shows the class's thumbnail once drawn");
            TestHost.Click<ViewLargeSize>();
            Assert.Equal(5, zoom());
            Assert.True(TestHost.Poll(() => TestHost.Ui(() => gallery.Visible && !grid.Visible
                && gallery.Gallery.Groups.SelectMany(g => g.Items).Any(i => i.Caption == cls))), "Large icons shows the folder's class in the gallery");
            int large = TestHost.Ui(() => shown().Bounds.Height);
            TestHost.Click<ViewSmallSize>();
            Assert.Equal(2, zoom());
            Assert.True(TestHost.Ui(() => shown().Bounds.Height) < large, "Small icons lays the class's item out smaller than Large icons");
            TestHost.Click<ViewDetails>();
            Assert.Equal(0, zoom());
            var rows = (DevExpress.XtraGrid.Views.Grid.GridView)TestHost.Ui(() => grid.MainView);
            Assert.True(TestHost.Poll(() => TestHost.Ui(() => grid.Visible && !gallery.Visible
                && Enumerable.Range(0, rows.RowCount).Any(r => rows.GetDataRow(r)?[1] as string == cls))), "Details shows the folder's class in the grid again");
        }

        // Whether the gallery's list shows the item's own image (its drawn thumbnail) at the list's image size.
        private static bool ShowsOwnImage(ListView list, ListViewItem shown)
        {
            var image = (shown?.Tag as DevExpress.XtraBars.Ribbon.GalleryItem)?.Image;
            if (image == null || shown.ImageIndex < 0)
                return false;
            var own = new ImageList { ImageSize = list.LargeImageList.ImageSize, ColorDepth = ColorDepth.Depth32Bit };
            own.Images.Add(image);
            var a = (System.Drawing.Bitmap)own.Images[0];
            var b = (System.Drawing.Bitmap)list.LargeImageList.Images[shown.ImageIndex];
            return Enumerable.Range(0, a.Width * a.Height).All(p => a.GetPixel(p % a.Width, p / a.Width) == b.GetPixel(p % a.Width, p / a.Width));
        }

        // Job 4: the search pane finds a class by part of its name and locates it.
        [Fact]
        public void SearchFindsClass()
        {
            DataBase db = NewDatabase();
            string cls = NewPointClass(db);
            TestHost.Click<ActivateDWSearch>();
            SearchDatas search = TestHost.Ui(() => TestHost.Plugin<DWSearch>().Search);
            TestHost.Ui(() =>
            {
                TestHost.Find<ComboBoxEdit>(search, "comboBox_Text").Text = cls.Substring(1);
                search.Search();
            });
            DataTable results = TestHost.Ui(() => search.Results);
            Assert.Single(results.Rows.Cast<DataRow>(), r => (string)r[0] == cls);
            int row = results.Rows.IndexOf(results.Rows.Cast<DataRow>().First(r => (string)r[0] == cls));
            TestHost.Ui(() => search.LocateResult(row));
            Assert.Equal(cls, TestHost.Ui(() => Catalog.FocusedNode[0] as string));
        }

        // Job 5: the preview options dialog sets the preview limits.
        [Fact]
        public void PreviewOptionsSetLimits()
        {
            TestHost.OnDialog<PreviewSettings>(dlg =>
            {
                TestHost.Find<SpinEdit>(dlg, "spinEdit_Vector").Value = 1234;
                Ok(dlg);
            });
            TestHost.Click<PreviewOptions>();
            Assert.Equal(1234, PreviewSettings.VectorImageLimit);
        }

        // Job 6: a data source added in the client configuration shows in the catalog; disconnect and connect.
        [Fact]
        public void DataSourceConfigAndConnect()
        {
            string name = TestHost.Unique("src");
            TestHost.OnDialog<ClientConfigManage>(dlg =>
            {
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = name;
                Assert.True(dlg.AddSource());
                Ok(dlg);
            });
            BarClick(Res.String_ConfigDataSource);
            TreeListNode node = Node(name);
            Assert.NotNull(node);
            Menu(node, "dataSourcePopMenu", 2);
            Assert.Null(TestHost.Ui(() => node.Tag));
            Menu(node, "dataSourcePopMenu", 1);
            Assert.IsType<Server>(TestHost.Ui(() => node.Tag));
        }

        // Jobs 6 and 7: a middleware (ADO) data source whose address holds no '&' shows its database's sections and the
        // class kinds under its spatial data; attach on it offers nothing and leaves its databases as they were.
        [Fact]
        public void MiddlewareSourceWithPlainAddress()
        {
            string name = TestHost.Unique("ado");
            TestHost.OnDialog<ClientConfigManage>(dlg =>
            {
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = name;
                TestHost.Find<ComboBoxEdit>(dlg, "comboBox_Type").SelectedItem = "ADO";
                TestHost.Find<TextEdit>(dlg, "textEdit_Address").Text = "aohost";
                Assert.True(dlg.AddSource());
                Ok(dlg);
            });
            BarClick(Res.String_ConfigDataSource);
            DataBase db = TestHost.Ui(() => TestHost.NewDb("db", name));
            BarClick(Res.String_Refresh);
            Assert.NotNull(Node(name, db.Name, Res.String_Domain));
            Assert.NotNull(Node(name, db.Name, Res.String_SpatialData, Res.String_SFCls));
            TreeListNode source = Node(name);
            Menu(source, "dataSourcePopMenu", 4);
            Assert.Equal(new[] { db.Name }, TestHost.Ui(() => source.Nodes.Cast<TreeListNode>().Select(n => n[0] as string).ToArray()));
        }

        // Job 6: the catalog's tool bar: refresh shows a database made elsewhere, search opens the search pane; the storage
        // service and the check tool, which this system lacks, are reported not installed.
        [Fact]
        public void CatalogToolBar()
        {
            NewDatabase();
            string name = TestHost.Unique("bar");
            TestHost.Ui(() =>
            {
                var server = new Server();
                server.Connect(Local, "", "");
                server.CreateGDB(name, Path.Combine(Dir, name + ".hdf"), "");
            });
            Assert.Null(Node(Local, name));
            BarClick(Res.String_Refresh);
            Assert.NotNull(Node(Local, name));

            BarClick(Res.String_Search);
            Assert.True(TestHost.Ui(() => TestHost.Plugin<DWSearch>().Search.Visible));

            Func<string> message = OnMessage();
            BarClick(Res.String_StartStoreService);
            Assert.Equal(Res.String_NoStoreService, message());
            message = OnMessage();
            BarClick(Res.String_DBCheckTool);
            Assert.StartsWith(Res.String_NoDBCheckTool, message());
        }

        // Job 7: a database created in the catalog is there to open; detached it is gone, attached it is back.
        [Fact]
        public void DatabaseCreateDetachAttach()
        {
            DataBase db = NewDatabase();
            Assert.True(db != null && db.HasOpened);
            string name = db.Name;
            string file = db.GetDBInfo(HDFType.MDB)[0].FileName;
            OnMessageBox("OK");
            Menu(Node(Local, name), "dataBasePopMenu", 4);
            Assert.Null(Node(Local, name));
            TestHost.OnDialog<AttachDatabase>(dlg =>
            {
                TestHost.Find<ButtonEdit>(dlg, "buttonEdit_DataFile").Text = file;
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = name;
                Ok(dlg);
            });
            Menu(Node(Local), "dataSourcePopMenu", 4);
            Assert.NotNull(Node(Local, name));
        }

        // Job 7: a database's data file keeps it: the file of a detached database, copied and attached under
        // another name, gives back its class with the features, attributes and graphic info put in.
        [Fact]
        public void DetachedDataFileAttachesWithItsFeatures()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db);
            var cls = new SFeatureCls(db);
            Assert.True(cls.Open(name));
            var att = new RalteTec.GeoObjects.Att.Record(cls.Fields);
            att.SetValue("kind", "spring");
            cls.Append(new RalteTec.GeoObjects.Geometry.Dot(1, 2), att, new RalteTec.GeoObjects.Info.PntInfo { SymID = 3 });
            att.SetValue("kind", "well");
            cls.Append(new RalteTec.GeoObjects.Geometry.Dot(5, 7), att, new RalteTec.GeoObjects.Info.PntInfo { SymID = 4 });
            cls.Close();
            string file = db.GetDBInfo(HDFType.MDB)[0].FileName;
            OnMessageBox("OK");
            Menu(Node(Local, db.Name), "dataBasePopMenu", 4);
            string copy = Path.Combine(Dir, TestHost.Unique("copy") + ".hdf");
            File.Copy(file, copy);
            string back = TestHost.Unique("back");
            TestHost.OnDialog<AttachDatabase>(dlg =>
            {
                TestHost.Find<ButtonEdit>(dlg, "buttonEdit_DataFile").Text = copy;
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = back;
                Ok(dlg);
            });
            Menu(Node(Local), "dataSourcePopMenu", 4);
            var server = new Server();
            server.Connect(Local, "", "");
            var read = new SFeatureCls(server.OpenGDB(back));
            Assert.True(read.Open(name));
            Assert.Equal(2, read.Count);
            Assert.Equal("spring", read.GetAtt(1).GetValue("kind"));
            Assert.Equal("well", read.GetAtt(2).GetValue("kind"));
            Assert.Equal(5, ((RalteTec.GeoObjects.Geometry.Dot)read.GetGeometry(2)).X);
            Assert.Equal(7, ((RalteTec.GeoObjects.Geometry.Dot)read.GetGeometry(2)).Y);
            Assert.Equal(4, ((RalteTec.GeoObjects.Info.PntInfo)read.GetInfo(2)).SymID);
        }

        // Job 8: a class created in the catalog has the fields given.
        [Fact]
        public void CreateClassWithFields()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db);
            Assert.NotNull(ClassNode(db, name));
            var cls = new SFeatureCls(db);
            Assert.True(cls.Open(name));
            Assert.Equal(GeomType.Point, cls.GeomType);
            Assert.True(cls.Fields.FindField("kind") >= 0);
            cls.Close();
        }

        // Job 8: a dataset, map set and raster catalog made in the catalog show under their nodes at once; a data source
        // disconnected and connected again shows its databases.
        [Fact]
        public void CreatedDataShowsAtOnce()
        {
            DataBase db = NewDatabase();
            Func<TreeListNode, string, bool> under = (parent, name) => TestHost.Ui(() => parent.Nodes.Cast<TreeListNode>().Any(n => n[0] as string == name));
            TreeListNode data = Node(Local, db.Name, Res.String_SpatialData);
            foreach (var create in new[] { Tuple.Create(XClsType.FeatureDataSet, typeof(CreateFeatureDataSet)), Tuple.Create(XClsType.MapSet, typeof(CreateMapSet)),
                Tuple.Create(XClsType.RasterCatalog, typeof(CreateRasterCatalog)) })
            {
                string name = TestHost.Unique("new");
                TestHost.OnDialog<CreateXCls>(dlg =>
                {
                    dlg.ClsType = create.Item1;
                    Ok(dlg);
                });
                TestHost.OnForm(create.Item2.Name, dlg =>
                {
                    TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = name;
                    Ok(dlg);
                });
                Menu(data, "spaceDataPopMenu", 1);
                string container = RalteTec.UI.Controls.LanguageConvert.XClsTypeConvert(create.Item1);
                Assert.True(under(TestHost.Ui(() => data.Nodes.Cast<TreeListNode>().First(n => n[0] as string == container)), name), container);
            }

            TreeListNode source = Node(Local);
            Menu(source, "dataSourcePopMenu", 2);
            Menu(source, "dataSourcePopMenu", 1);
            Assert.True(under(source, db.Name), "connect");
        }

        // Job 9: a text table imports as an object class with its rows.
        [Fact]
        public void TableImport()
        {
            DataBase db = NewDatabase();
            Directory.CreateDirectory(Dir);
            string name = TestHost.Unique("tab");
            string file = Path.Combine(Dir, name + ".csv");
            File.WriteAllLines(file, new[] { "name,depth", "a,1.5", "b,2.5" });
            TestHost.OnFileDialog(file);
            Menu(Node(Local, db.Name, Res.String_SpatialData), "spaceDataPopMenu", 203);
            var cls = new ObjectCls(db);
            Assert.True(cls.Open(name));
            Assert.Equal(2, cls.Count);
            cls.Close();
        }

        // Job 9: a class exported in each kind its menu offers (file data, geodatabase data, table, other) imports back
        // through the matching import as a class with the same features: the polygons, a hole kept, and the attributes.
        [Fact]
        public void ExportedClassImportsBack()
        {
            DataBase db = NewDatabase();
            string name = TestHost.Unique("reg");
            var fields = new Fields();
            fields.AppendField(new Field { FieldName = "name", FieldType = FieldType.CharString, MskLength = 40 });
            fields.AppendField(new Field { FieldName = "depth", FieldType = FieldType.Double });
            Func<double[][], RalteTec.GeoObjects.Geometry.GeoPolygon> polygon = rings =>
            {
                var area = new RalteTec.GeoObjects.Geometry.GeoLines();
                foreach (double[] ring in rings)
                {
                    var line = new RalteTec.GeoObjects.Geometry.GeoVarLine();
                    for (int i = 0; i < ring.Length; i += 2)
                        line.Append(new RalteTec.GeoObjects.Geometry.Dot(ring[i], ring[i + 1]));
                    area.Append(line);
                }
                var p = new RalteTec.GeoObjects.Geometry.GeoPolygon();
                p.Append(area);
                return p;
            };
            TestHost.Ui(() =>
            {
                var cls = new SFeatureCls(db);
                cls.Create(name, GeomType.Region, 0, 0, fields);
                var att = new RalteTec.GeoObjects.Att.Record(cls.Fields);
                att.SetValue("name", "lake");
                att.SetValue("depth", 2.5);
                cls.Append(polygon(new[] { new double[] { 0, 0, 10, 0, 10, 10, 0, 10, 0, 0 }, new double[] { 4, 4, 6, 4, 6, 6, 4, 4 } }), att, null);
                att.SetValue("name", "bay, \"north\"");
                att.SetValue("depth", 7.0);
                cls.Append(polygon(new[] { new double[] { 20, 0, 30, 0, 25, 8.125, 20, 0 } }), att, null);
                cls.Close();
            });
            Func<IVectorCls, long, string> feature = (cls, id) =>
            {
                var p = (RalteTec.GeoObjects.Geometry.GeoPolygon)cls.GetGeometry(id);
                var rings = Enumerable.Range(0, p.CircleNum).SelectMany(a => Enumerable.Range(0, p.Get(a).Count).Select(r => p.Get(a).GetLine(r).Get3Dots()))
                    .Select(d => string.Join(" ", Enumerable.Range(0, d.Count).Select(i => d.GetItem(i).X + "," + d.GetItem(i).Y)));
                return string.Join(" | ", rings) + " / " + cls.GetAtt(id).GetValue("name") + " / " + cls.GetAtt(id).GetValue("depth");
            };
            var original = new SFeatureCls(db);
            original.Open(name);
            string[] expected = { feature(original, 1), feature(original, 2) };
            original.Close();
            Directory.CreateDirectory(Dir);
            string[] extensions = { ".wp", ".sfcls", ".csv", ".txt" };
            for (int kind = 0; kind < extensions.Length; kind++)
            {
                string file = Path.Combine(Dir, name + "_" + kind + extensions[kind]);
                TestHost.OnFileDialog(file);
                Menu(ClassNode(db, name), "sfClsSubPopMenu", 201 + kind);
                Assert.True(File.Exists(file), file);
                TestHost.OnFileDialog(file);
                Menu(Node(Local, db.Name, Res.String_SpatialData), "spaceDataPopMenu", 201 + kind);
                var back = new SFeatureCls(db);
                Assert.True(back.Open(name + "_" + kind), extensions[kind]);
                Assert.Equal(GeomType.Region, back.GeomType);
                Assert.Equal(FieldType.Double, back.Fields.GetItem("depth").FieldType);
                Assert.Equal(expected, new[] { feature(back, 1), feature(back, 2) });
                back.Close();
            }
        }

        // Job 9: a picture imports as a raster dataset of its pixels (red, green and blue bands); the dataset exported as
        // image data and as geodatabase data imports back with the same cells.
        [Fact]
        public void PictureImportsWithItsPixels()
        {
            DataBase db = NewDatabase();
            string name = TestHost.Unique("pic");
            Directory.CreateDirectory(Dir);
            string file = Path.Combine(Dir, name + ".png");
            using (var picture = new System.Drawing.Bitmap(3, 2))
            {
                picture.SetPixel(0, 0, System.Drawing.Color.FromArgb(255, 0, 0));
                picture.SetPixel(1, 0, System.Drawing.Color.FromArgb(0, 128, 0));
                picture.SetPixel(2, 0, System.Drawing.Color.FromArgb(0, 0, 64));
                picture.SetPixel(0, 1, System.Drawing.Color.FromArgb(10, 20, 30));
                picture.SetPixel(1, 1, System.Drawing.Color.FromArgb(40, 50, 60));
                picture.SetPixel(2, 1, System.Drawing.Color.FromArgb(70, 80, 90));
                picture.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            TreeListNode rasters = Node(Local, db.Name, Res.String_SpatialData, Res.String_RasterDataSet);
            TestHost.OnFileDialog(file);
            Menu(rasters, "rasterPopMenu", 201);
            Func<string, string> pixels = n => TestHost.Ui(() =>
            {
                var ras = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet(db);
                if (!ras.Open(n, RalteTec.GeoDataBase.GeoRaster.RasAccessType.Read))
                    return null;
                string text = ras.Width + "x" + ras.Height + "x" + ras.BandCount + ":" + string.Join(" ", Enumerable.Range(0, 6).Select(i => ras.GetCellValue(i / 3, i % 3)))
                    + ":" + string.Join(" ", Enumerable.Range(1, ras.BandCount).Select(b => ras.GetRasterBand(b).MeanValue));
                ras.Close();
                return text;
            });
            Assert.Equal("3x2x3:255 0 0 10 40 70:" + 62.5 + " " + (278 / 6.0) + " " + (244 / 6.0), pixels(name));

            string[] extensions = { ".tif", ".ras" };
            for (int kind = 0; kind < extensions.Length; kind++)
            {
                string copy = Path.Combine(Dir, name + "_" + kind + extensions[kind]);
                TestHost.OnFileDialog(copy);
                Menu(Node(Local, db.Name, Res.String_SpatialData, Res.String_RasterDataSet, name), "rasterSubPopMenu", 201 + kind);
                Assert.True(File.Exists(copy), copy);
                TestHost.OnFileDialog(copy);
                Menu(rasters, "rasterPopMenu", 201 + kind);
                Assert.Equal(pixels(name), pixels(name + "_" + kind));
            }
        }

        // Job 10: rename shows the new name; copy and paste makes a second class; empty clears it; delete removes it.
        [Fact]
        public void RenameCopyPasteEmptyDelete()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db);
            string renamed = name + "r";
            TestHost.OnDialog<XClsRename>(dlg =>
            {
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = renamed;
                Ok(dlg);
            });
            Menu(ClassNode(db, name), "sfClsSubPopMenu", 13);
            Assert.True(db.XClsIsExist(XClsType.SFeatureCls, renamed) > 0);
            Assert.NotNull(ClassNode(db, renamed));

            Menu(ClassNode(db, renamed), "sfClsSubPopMenu", 1005);
            TestHost.OnDialog<PasteProcessForm>(Ok);
            Menu(Node(Local, db.Name, Res.String_SpatialData), "spaceDataPopMenu", 1006);
            Assert.Equal(2, db.GetXclses(XClsType.SFeatureCls, 0).Count);

            var cls = new SFeatureCls(db);
            cls.Open(renamed);
            cls.Append(new RalteTec.GeoObjects.Geometry.Dot(1, 2), null, null);
            cls.Close();
            OnMessageBox("OK");
            Menu(ClassNode(db, renamed), "sfClsSubPopMenu", 11);
            cls.Open(renamed);
            Assert.Equal(0, cls.Count);
            cls.Close();

            OnMessageBox("OK");
            Menu(ClassNode(db, renamed), "sfClsSubPopMenu", 12);
            Assert.Equal(0, db.XClsIsExist(XClsType.SFeatureCls, renamed));
            Assert.Null(ClassNode(db, renamed));
        }

        // Rule of the catalog's drag: a class pressed and dragged at once, another selected before, becomes the one layer
        // of the map or scene it is dropped on in the workspace tree: a vector layer in a map; in a scene a 3D vector layer
        // on points, a model layer on bodies.
        [Fact]
        public void PressDraggedClassBecomesTheLayerOfTheMapOrSceneDroppedOn()
        {
            DataBase db = NewDatabase();
            string points = NewPointClass(db);
            string bodies = TestHost.Unique("bod");
            new SFeatureCls(db).Create(bodies, GeomType.Entity);
            var map = new RalteTec.GeoMap.Map { Name = TestHost.Unique("map") };
            var scene = new RalteTec.Scene3D.Scene { Name = TestHost.Unique("scene") };
            RalteTec.Desktop.UI.Controls.WorkSpaceTree tree = RalteTec.WorkSpace.WorkSpacePanel.Tree;
            TestHost.Ui(() =>
            {
                tree.Document.GetMaps().Append(map);
                tree.Document.GetScenes().Append(scene);
            });
            try
            {
                PressDrag(ClassNode(db, bodies), ClassNode(db, points), map);
                PressDrag(ClassNode(db, points), ClassNode(db, bodies), scene);
                PressDrag(ClassNode(db, bodies), ClassNode(db, points), scene);
            }
            finally
            {
                TestHost.Ui(() =>
                {
                    tree.Document.GetMaps().Remove(map);
                    tree.Document.GetScenes().Remove(scene);
                });
            }
            Assert.Equal(1, map.LayerCount);
            Assert.Equal(points, Assert.IsType<RalteTec.GeoMap.VectorLayer>(map.get_Layer(0)).GetData().ClsName);
            Assert.Equal(2, scene.LayerCount);
            Assert.Equal(bodies, Assert.IsType<RalteTec.Scene3D.ModelLayer>(scene.GetLayer(0)).Name);
            Assert.Equal(points, Assert.IsType<RalteTec.Scene3D.Vector3DLayer>(scene.GetLayer(1)).Name);
        }

        // Rule of the catalog's Ctrl selection: a quick click on the focused class of a multi-selection leaves it the one
        // selected; Ctrl-clicks add classes, a Ctrl-click on the focused one takes it out (the focus going to another class
        // of the selection), and a press-drag on the class then focused drags every class left, onto the map dropped on.
        [Fact]
        public void CtrlClickedClassesLessTheFocusedOneTakenOut_AreDraggedTogetherFromTheClassThenFocused()
        {
            DataBase db = NewDatabase();
            string a = NewPointClass(db), b = NewPointClass(db), c = NewPointClass(db);
            var map = new RalteTec.GeoMap.Map { Name = TestHost.Unique("map") };
            TreeListNode nodeA = ClassNode(db, a), nodeB = Node(Local, db.Name, Res.String_SpatialData, Res.String_SFCls, b);
            TreeListNode nodeC = Node(Local, db.Name, Res.String_SpatialData, Res.String_SFCls, c);
            var tree = TestHost.Ui(() => TestHost.Find<DevExpress.XtraTreeList.TreeList>(Catalog, "treeList1"));
            Func<string[]> selection = () => TestHost.Ui(() => tree.Selection.Select(n => n[0] as string).OrderBy(n => n).ToArray());
            Click(tree, nodeA, false);
            Click(tree, nodeB, true);
            Click(tree, nodeC, true);
            Assert.Equal(new[] { a, b, c }.OrderBy(n => n), selection());
            // A quick click: its release waits while the press is handled.
            TestHost.Ui(() =>
            {
                System.Drawing.Point at = Centre(tree, nodeC);
                TestHost.Release(tree, at);
                TestHost.Mouse(tree, "OnMouseDown", at);
            });
            Assert.True(TestHost.Poll(() => selection().SequenceEqual(new[] { c })), "the quick click leaves the class clicked the one selected");
            Click(tree, nodeA, true);
            Click(tree, nodeB, true);
            Click(tree, nodeB, true);
            Assert.Equal(new[] { a, c }.OrderBy(n => n), selection());
            Assert.Same(nodeC, TestHost.Ui(() => tree.FocusedNode));

            RalteTec.Desktop.UI.Controls.WorkSpaceTree workspace = RalteTec.WorkSpace.WorkSpacePanel.Tree;
            TestHost.Ui(() => workspace.Document.GetMaps().Append(map));
            try
            {
                PressDrag(null, nodeC, map);
            }
            finally
            {
                TestHost.Ui(() => workspace.Document.GetMaps().Remove(map));
            }
            Assert.Equal(new[] { a, c }.OrderBy(n => n), Enumerable.Range(0, map.LayerCount).Select(i => ((RalteTec.GeoMap.VectorLayer)map.get_Layer(i)).GetData().ClsName).OrderBy(n => n));
        }

        /// <summary>Presses and releases the left button on the node, Ctrl held or not (in Mono's key state, as the X server's key
        /// event leaves it).</summary>
        private static void Click(Control tree, TreeListNode node, bool ctrl)
        {
            object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            var keys = (byte[])keyboard.GetType().GetField("key_state_table", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(keyboard);
            TestHost.Ui(() =>
            {
                System.Drawing.Point at = Centre(tree, node);
                keys[(int)Keys.ControlKey] = (byte)(ctrl ? 0x80 : 0);
                try
                {
                    TestHost.Mouse(tree, "OnMouseDown", at);
                    TestHost.Mouse(tree, "OnMouseUp", at);
                }
                finally
                {
                    keys[(int)Keys.ControlKey] = 0;
                }
            });
        }

        /// <summary>With one node selected in the catalog (none given: the selection as it stands), presses on another and moves
        /// at once, as a hand does; the drag the catalog starts is held over the workspace's dock tab, then released on the
        /// workspace tree's item. Mono's drag loop follows the X pointer (moved by Cursor.Position) and drops at the button
        /// release posted to it.</summary>
        private static void PressDrag(TreeListNode selected, TreeListNode pressed, object item)
        {
            GDBCatalog catalog = Catalog;
            Control source = TestHost.Ui(() =>
            {
                if (selected != null)
                    catalog.LocateToTrNode(selected);
                return TestHost.Find<Control>(catalog, "treeList1");
            });
            Control target = RalteTec.WorkSpace.WorkSpacePanel.Tree, page = target;
            while (!(page is TabPage))
                page = page.Parent;
            var tabs = (TabControl)page.Parent;
            // The drag source hears of the target's answer to a move over the workspace tree.
            bool over = false, answered = false, dropped = false;
            DragEventHandler onTree = (s, e) => over = true, onDrop = (s, e) => dropped = true;
            GiveFeedbackEventHandler feedback = (s, e) => answered = over;
            System.Drawing.Point at = TestHost.Ui(() =>
            {
                target.DragOver += onTree;
                target.DragDrop += onDrop;
                source.GiveFeedback += feedback;
                return Centre(source, pressed);
            });
            TestHost.Ui(() => TestHost.Mouse(source, "OnMouseDown", at));
            IAsyncResult drag = source.BeginInvoke((MethodInvoker)delegate
            {
                for (int i = 1; i <= 2; i++)
                    TestHost.Mouse(source, "OnMouseMove", new System.Drawing.Point(at.X + i * (SystemInformation.DragSize.Width + 1), at.Y));
            });
            Pointer(source, () =>
            {
                System.Drawing.Rectangle tab = tabs.GetTabRect(tabs.TabPages.IndexOf((TabPage)page));
                return tabs.PointToScreen(new System.Drawing.Point(tab.X + tab.Width / 2, tab.Y + tab.Height / 2));
            });
            bool shown = TestHost.Poll(() => (bool)source.Invoke((Func<bool>)(() => tabs.SelectedTab == page)));
            Pointer(source, () => target.PointToScreen(Centre(target, item)));
            bool taken = TestHost.Poll(() => answered);
            TestHost.Release(source);
            Assert.True(drag.AsyncWaitHandle.WaitOne(10000));
            // The drop comes to the tree as a message of its own, after the drag loop has ended.
            bool done = TestHost.Poll(() => (bool)source.Invoke((Func<bool>)(() => dropped)));
            TestHost.Ui(() =>
            {
                target.DragOver -= onTree;
                target.DragDrop -= onDrop;
                source.GiveFeedback -= feedback;
            });
            Assert.True(shown && taken && done, "the drag shows the workspace tab, reaches its tree and is dropped there");
        }

        /// <summary>The centre of the label of the tree's node showing the item (a TreeListNode or a node's Tag), scrolled into view.</summary>
        private static System.Drawing.Point Centre(Control tree, object item)
        {
            TreeNode node = TreeNodes(((TreeView)tree).Nodes).First(n => n.Tag == item || (n.Tag as TreeListNode)?.Tag == item);
            node.EnsureVisible();
            return new System.Drawing.Point(node.Bounds.X + node.Bounds.Width / 2, node.Bounds.Y + node.Bounds.Height / 2);
        }

        /// <summary>Moves the X pointer, that Mono's drag loop follows, to the screen point.</summary>
        private static void Pointer(Control control, Func<System.Drawing.Point> to)
        {
            control.Invoke((MethodInvoker)(() => Cursor.Position = to()));
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> TreeNodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(TreeNodes(n.Nodes)));
        }

        // Job 11: the attribute structure editor adds the fields typed into its new row, less a typed row deleted, to the class.
        [Fact]
        public void AttributeStructure()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db);
            TestHost.OnDialog<RalteTec.Desktop.UI.Controls.FieldsStructureEditor>(dlg =>
            {
                DataGridView grid = dlg.Controls.OfType<DataGridView>().Single();
                TypeRow(grid, "depth", "Double", "12");
                TypeRow(grid, "tmp", "Int", "4");
                DeleteRow(grid, "tmp");
                Ok(dlg);
            });
            Menu(ClassNode(db, name), "sfClsSubPopMenu", 3);
            Assert.Equal(new[] { "kind " + FieldType.CharString + " 20", "depth " + FieldType.Double + " 12" }, FieldsOf(db, name));
        }

        // Rule of job 8: the create dialog's fields are the rows typed into its grid's new row, less a typed row deleted.
        [Fact]
        public void CreateDialogTakesTypedFields()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db, grid =>
            {
                TypeRow(grid, "depth", "Double", "12");
                TypeRow(grid, "tmp", "Int", "4");
                TypeRow(grid, "kind", "String", "20");
                DeleteRow(grid, "tmp");
            });
            Assert.Equal(new[] { "depth " + FieldType.Double + " 12", "kind " + FieldType.CharString + " 20" }, FieldsOf(db, name));
        }

        /// <summary>Types the values into the grid's new row, cell by cell, as the keyboard does.</summary>
        private static void TypeRow(DataGridView grid, params string[] values)
        {
            int row = grid.NewRowIndex;
            for (int i = 0; i < values.Length; i++)
            {
                grid.CurrentCell = grid.Rows[row].Cells[i];
                grid.BeginEdit(true);
                grid.EditingControl.Text = values[i];
                grid.EndEdit();
            }
        }

        /// <summary>Selects the row with that first cell and presses Delete.</summary>
        private static void DeleteRow(DataGridView grid, string first)
        {
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[0].Value, first));
            grid.CurrentCell = row.Cells[0];
            grid.ClearSelection();
            row.Selected = true;
            typeof(DataGridView).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            System.Windows.Forms.Application.DoEvents();
        }

        private static string[] FieldsOf(DataBase db, string name)
        {
            var cls = new SFeatureCls(db);
            cls.Open(name);
            string[] fields = Enumerable.Range(0, cls.Fields.Count).Select(i => cls.Fields.GetItem(i))
                .Select(f => f.FieldName + " " + f.FieldType + " " + f.MskLength).ToArray();
            cls.Close();
            return fields;
        }

        // Rule of job 2: a source opened (as Right-arrow opens it) while disconnected lists its databases as soon as it is
        // connected again.
        [Fact]
        public void SourceOpenedWhileDisconnectedListsItsDatabasesOnConnect()
        {
            DataBase db = NewDatabase();
            TreeListNode source = Node(Local);
            Menu(source, "dataSourcePopMenu", 2);
            TestHost.Ui(() =>
            {
                Catalog.LocateToTrNode(source);
                source.TreeList.SelectedNode.Expand();
            });
            Menu(source, "dataSourcePopMenu", 1);
            Assert.Contains(db.Name, TestHost.Ui(() => source.Nodes.Cast<TreeListNode>().Select(n => n[0] as string).ToList()));
        }

        // Rule of job 11: a field type reads as one name of its own in the attribute structure editor, and the type of that name
        // is the one stored.
        [Fact]
        public void FieldTypesReadAsTheirNames()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db);
            System.Collections.Generic.Dictionary<string, string> types = null;
            TestHost.OnDialog<RalteTec.Desktop.UI.Controls.FieldsStructureEditor>(dlg =>
            {
                types = dlg.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .ToDictionary(r => (string)r.Cells[0].FormattedValue, r => (string)r.Cells[1].FormattedValue);
                Ok(dlg);
            });
            Menu(ClassNode(db, name), "sfClsSubPopMenu", 3);
            Assert.Equal("String", types["kind"]);
            var cls = new SFeatureCls(db);
            cls.Open(name);
            Assert.Equal(FieldType.CharString, cls.Fields.GetItem("kind").FieldType);
            cls.Close();
        }

        // Job 12: the spatial references show each kind once; the user section's menu makes a new reference (of the unit
        // chosen by its name) and imports one; a reference's menu exports it, changes it in its properties and deletes it.
        [Fact]
        public void SpatialReferenceMenus()
        {
            DataBase db = NewDatabase();
            TreeListNode srs = Node(Local, db.Name, Res.String_SRS);
            var kinds = TestHost.Ui(() => srs.Nodes.Cast<TreeListNode>().Select(n => n[0] as string).ToList());
            Assert.Equal(kinds.Distinct().Count(), kinds.Count);
            TreeListNode section = Node(Local, db.Name, Res.String_SRS, RalteTec.UI.Controls.LanguageConvert.SRefTypeConvert(RalteTec.GeoObjects.SpatialRef.SRefType.Section));

            string name = TestHost.Unique("srs");
            TestHost.OnDialog<RalteTec.GeoObjects.SpatialRef.CUSpatialReference>(dlg =>
            {
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = name;
                TestHost.Find<ComboBoxEdit>(dlg, "comboBox_Unit").SelectedItem = "Kilometer";
                Ok(dlg);
            });
            Assert.Equal("defSrefPopMenu", PopupClick(section, Res.String_NewGeoCoord));
            Func<string, TreeListNode> child = n => TestHost.Ui(() => section.Nodes.Cast<TreeListNode>().FirstOrDefault(c => c[0] as string == n && c.Tag is RalteTec.GeoObjects.SpatialRef.SRefData));
            Func<string, bool> stored = n => TestHost.Ui(() => db.SpatialRefMng.GetID(n) > 0);
            Assert.NotNull(child(name));
            Assert.True(stored(name));
            Assert.Equal(RalteTec.GeoObjects.SpatialRef.SRefLenUnit.SRLU_KMeter, TestHost.Ui(() => db.SpatialRefMng.Get(db.SpatialRefMng.GetID(name)).Unit));

            string file = Path.Combine(Dir, name + ".xml");
            TestHost.OnFileDialog(file);
            Assert.Equal("sRefItemPopMenu", PopupClick(child(name), Res.String_Export));
            Assert.Contains(name, File.ReadAllText(file));

            TestHost.OnDialog<RalteTec.GeoObjects.SpatialRef.CUSpatialReference>(dlg =>
            {
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = name + "b";
                Ok(dlg);
            });
            PopupClick(child(name), Res.String_Properties);
            Assert.NotNull(child(name + "b"));
            Assert.True(stored(name + "b"));

            OnMessageBox("OK");
            PopupClick(child(name + "b"), Res.String_Delete);
            Assert.Null(child(name + "b"));
            Assert.False(stored(name + "b"));

            TestHost.OnFileDialog(file);
            PopupClick(section, Res.String_ImportSRef + "Xml");
            Assert.NotNull(child(name));
            Assert.True(stored(name));
        }

        // Job 13: a range domain made in the domain editor (its field types read as one name each, the type of the name chosen
        // stored) shows under its node at once; then an attribute rule using it.
        [Fact]
        public void DomainAndRule()
        {
            DataBase db = NewDatabase();
            NewPointClass(db);
            string domain = TestHost.Unique("dom");
            object[] items = null;
            TestHost.OnDialog<GDBDomain>(dlg =>
            {
                ComboBoxEdit fieldType = TestHost.Find<ComboBoxEdit>(dlg, "comboBox_FieldType");
                items = fieldType.Properties.Items.ToArray();
                fieldType.SelectedIndex = 1;
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = domain;
                TestHost.Find<TextEdit>(dlg, "textEdit_Min").Text = "0";
                TestHost.Find<TextEdit>(dlg, "textEdit_Max").Text = "10";
                Ok(dlg);
            });
            Menu(Node(Local, db.Name, Res.String_Domain), "domainPopMenu", 1);
            TreeListNode domains = Node(Local, db.Name, Res.String_Domain);
            Assert.True(TestHost.Ui(() => domains.Nodes.Cast<TreeListNode>().Any(n => n[0] as string == domain)));
            Assert.Equal(new object[] { "Integer", "Double", "String" }, items);
            Assert.Equal(FieldType.Double, db.DomainMng.Get(db.DomainMng.GetIDList(DomainType.DMT_RANGE).Single()).FieldType);

            string rule = TestHost.Unique("rule");
            TestHost.OnDialog<CreateAttRule>(dlg =>
            {
                TestHost.Find<TextEdit>(dlg, "textEdit_Name").Text = rule;
                Ok(dlg);
            });
            Menu(Node(Local, db.Name, Res.String_Rule, Res.String_AttributeRule), "rulePopMenu", 1);
            Assert.NotEmpty(db.RuleMng.GetIDList(RuleType.RT_ATTRIBUTERULE));
        }

        // Job 14: a class shows in the info view (graph tab opens it); metadata edited there is saved with the class: in an editor
        // opened afresh after Cancel (a subtitle left typed there), the title typed after one click on the Title cell, then saved
        // at once from the tool bar (which takes no focus, so the cell is still being edited), is the class's title and
        // validates; the subtitle typed before Cancel is not.
        [Fact]
        public void InfoViewAndMetadata()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db);
            TreeListNode node = ClassNode(db, name);
            TestHost.Ui(() => Catalog.LocateToTrNode(node));
            var cv = TestHost.Ui(() => (CVContentView)TestHost.App.PluginContainer.ContentsViews[typeof(CVContentView).ToString()]);
            TestHost.Ui(() => TestHost.App.PluginContainer.ActiveContentsView(cv));
            XClsInfoView view = TestHost.Ui(() => cv.DataCV.xClsView);
            Assert.True(TestHost.Ui(() => view.Visible));
            TestHost.Ui(() => view.SelectedTabPageIndex = 1);
            Assert.Equal(name, TestHost.Ui(() => cv.DataCV.GetCurClsInXClsView()?.ClsName));

            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            Func<string, DevExpress.XtraBars.BarItem> item = f => (DevExpress.XtraBars.BarItem)typeof(XClsInfoView).GetField(f, flags).GetValue(view);
            DataGridView rows = TestHost.Ui(() => ((Control)typeof(XClsInfoView).GetField("propertyGridControl_MetadataEdit", flags).GetValue(view)).Controls.OfType<DataGridView>().First());
            TestHost.Ui(() => view.SelectedTabPageIndex = 2);
            foreach (string[] edit in new[] { new[] { "Subtitle", "Draft", "barButtonItem_MDCancel" }, new[] { "Title", "Survey points", "barButtonItem_MDSave" } })
            {
                TestHost.Ui(() => item("barButtonItem_MDEdit").PerformClick());
                TestHost.Ui(() =>
                {
                    int row = rows.Rows.Cast<DataGridViewRow>().First(r => ((string)r.Cells[0].Value).Trim() == edit[0]).Index;
                    System.Drawing.Rectangle cell = rows.GetCellDisplayRectangle(1, row, false);
                    System.Drawing.Point at = new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
                    Control pressed = rows.GetChildAtPoint(at) ?? rows;
                    at = pressed.PointToClient(rows.PointToScreen(at));
                    foreach (int message in new[] { 0x201, 0x202 })
                        TestHost.SendMessage(pressed, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)(at.Y << 16 | at.X));
                });
                TestHost.Type(view, edit[1]);
                TestHost.Ui(() => item(edit[2]).PerformClick());
            }
            var cls = new SFeatureCls(db);
            Assert.True(cls.Open(name));
            Assert.Equal(new[] { "Survey points", null }, new[] { cls.GetMetadata(false)?.Ident?.Title, cls.GetMetadata(false)?.Ident?.SubTitle });
            cls.Close();
            Func<string> message = OnMessage();
            TestHost.Ui(() => item("barButtonItem_MDValidate").PerformClick());
            Assert.Equal(Res.String_MetadataValid, message());
        }

        // Job 14: the metadata tab is usable and reads as words: one row of tabs; its bar spans the tab, its items on it
        // (or in its overflow menu where the view is narrow; edit brings save and cancel); the edit grid's rows, the display list and the annex buttons read as words, the annex
        // drop-down not lying over the tab.
        [Fact]
        public void MetadataTabReadable()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db);
            TestHost.Ui(() => Catalog.LocateToTrNode(ClassNode(db, name)));
            var cv = TestHost.Ui(() => (CVContentView)TestHost.App.PluginContainer.ContentsViews[typeof(CVContentView).ToString()]);
            TestHost.Ui(() => TestHost.App.PluginContainer.ActiveContentsView(cv));
            XClsInfoView view = TestHost.Ui(() => cv.DataCV.xClsView);
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            Func<string, object> field = f => typeof(XClsInfoView).GetField(f, flags).GetValue(view);
            TestHost.Ui(() => view.SelectedTabPageIndex = 2);
            var page = (Control)field("xtraTabPage_Metadata");
            Assert.Equal(0, TestHost.Ui(() => page.Top));

            var dock = (Control)field("standaloneBarDockControl1");
            ToolStrip bar = TestHost.Ui(() => dock.Controls.OfType<ToolStrip>().Single());
            Func<string[]> onBar = () => TestHost.Ui(() => bar.Items.Cast<ToolStripItem>()
                .Where(i => !(i is ToolStripSeparator) && i.Available && dock.Width == page.ClientSize.Width
                    && (i.Placement == ToolStripItemPlacement.Main && bar.ClientRectangle.Contains(i.Bounds) || i.Placement == ToolStripItemPlacement.Overflow && bar.OverflowButton.Visible))
                .Select(i => i.Text).ToArray());
            Assert.Equal(new[] { "Synchronize metadata", "Edit metadata", "Validate metadata", "Import metadata", "Export metadata" }, onBar());
            TestHost.Ui(() => bar.Items.Cast<ToolStripItem>().First(i => i.Text == "Edit metadata").PerformClick());
            Assert.Equal(new[] { "Save metadata", "Cancel" }, onBar());

            DataGridView rows = TestHost.Ui(() => ((Control)field("propertyGridControl_MetadataEdit")).Controls.OfType<DataGridView>().First());
            string[] captions = TestHost.Ui(() => rows.Rows.Cast<DataGridViewRow>().Select(r => ((string)r.Cells[0].Value).Trim()).ToArray());
            Assert.Contains("Identification", captions);
            Assert.Contains("Title", captions);
            Assert.DoesNotContain(captions, c => c.StartsWith("String_") || c.Length == 0);
            Assert.Equal(new object[] { "RalteTec style", "FGDC style" }, TestHost.Ui(() => ((ComboBoxEdit)field("comboBoxEdit_MSDisplayMode")).Properties.Items.Cast<object>().ToArray()));
            Assert.Equal(new[] { "Load...", "Clear", "Thumbnail" }, TestHost.Ui(() => new[] { "simpleButton_MDAnnexLoad", "simpleButton_MDAnnexClear", "simpleButton_MDThumbnail" }.Select(b => ((Control)field(b)).Text).ToArray()));
            Assert.False(TestHost.Ui(() => ((Control)field("popupContainerControl1")).Visible));
            TestHost.Ui(() => bar.Items.Cast<ToolStripItem>().First(i => i.Text == "Cancel").PerformClick());
        }

        // Job 14: the info view starts on the tab and panes picked before the program closed: Graphics and attributes with the
        // attributes alone, picked on a class, then another node shown (the view hidden) before the catalog's view closed;
        // the view the next start creates shows them when a class is clicked, and its Basic information tab fills when picked.
        [Fact]
        public void InfoViewStartsOnTheTabAndPanesSavedAtClose()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db);
            TreeListNode node = ClassNode(db, name);
            string key = typeof(CVContentView).ToString();
            Func<XClsInfoView> view = () => TestHost.Ui(() => ((CVContentView)TestHost.App.PluginContainer.ContentsViews[key]).DataCV.xClsView);
            TestHost.Ui(() => Catalog.LocateToTrNode(node));
            XClsInfoView before = view();
            TestHost.Ui(() => before.SelectedTabPageIndex = 1);
            TestHost.Ui(() => TestHost.Field<CheckEdit>(before, "checkEdit_Att").Checked = true);
            TestHost.Ui(() => TestHost.Field<CheckEdit>(before, "checkEdit_Graph").Checked = false);
            TestHost.Ui(() => Catalog.LocateToTrNode(Node(Local, db.Name)));
            // Exit and the next start, as the host does them to the catalog's view: it closes the view (its state is saved),
            // creates it again and raises the application's load event to what was created; the new start reads the
            // settings file afresh (Mono's ConfigurationManager keeps what it read first, RefreshSection notwithstanding).
            var loaded = typeof(RalteTec.AppLoader.MainForm).GetField("ApplicationLoadedEvent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            Func<Delegate[]> handlers = () => ((Delegate)loaded.GetValue(TestHost.App))?.GetInvocationList() ?? new Delegate[0];
            TestHost.Ui(() => TestHost.App.PluginContainer.CloseContentsView(TestHost.App.PluginContainer.ContentsViews[key]));
            Delegate[] old = TestHost.Ui(handlers);
            TestHost.Ui(() => TestHost.App.PluginContainer.CreateContentsView(key, key));
            object settings = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            var read = settings.GetType().GetField("cfg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            object first = read.GetValue(settings);
            read.SetValue(settings, null);
            try
            {
                TestHost.Ui(() => Array.ForEach(handlers().Except(old).ToArray(), h => h.DynamicInvoke()));
            }
            finally
            {
                read.SetValue(settings, first);
            }
            TestHost.Ui(() => Catalog.LocateToTrNode(node));
            XClsInfoView after = view();
            Assert.Equal(new object[] { 1, false, true }, TestHost.Ui(() => new object[] { after.SelectedTabPageIndex,
                TestHost.Field<CheckEdit>(after, "checkEdit_Graph").Checked, TestHost.Field<CheckEdit>(after, "checkEdit_Att").Checked }));
            TestHost.Ui(() => after.SelectedTabPageIndex = 0);
            Assert.Equal(name, TestHost.Ui(() => TestHost.Field<TextEdit>(after, "textEdit_ClsName").Text));
        }

        // Job 14: the class menu's preview draws the class's features on the graph tab's map, each where it lies, points with a
        // height too (a point file imported through the simple feature classes' import of RalteTec file data), and lists their
        // attributes.
        [Fact]
        public void PreviewDrawsAndListsFeatures()
        {
            DataBase db = NewDatabase();
            string name = TestHost.Unique("pts");
            Directory.CreateDirectory(Dir);
            string file = Path.Combine(Dir, name + ".wt");
            File.WriteAllLines(file, new[] { "WKT:Point,kind", "POINT (0 0),k0", "POINT (10 5 2.5),k1", "POINT (20 10 40),k2" });
            TestHost.OnFileDialog(file);
            Menu(Node(Local, db.Name, Res.String_SpatialData, Res.String_SFCls), "sfClsPopMenu", 201);
            Menu(ClassNode(db, name), "sfClsSubPopMenu", 1);
            var cv = TestHost.Ui(() => (CVContentView)TestHost.App.PluginContainer.ContentsViews[typeof(CVContentView).ToString()]);
            XClsInfoView view = TestHost.Ui(() => cv.DataCV.xClsView);
            Assert.Equal(1, TestHost.Ui(() => view.SelectedTabPageIndex));
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            Func<string, object> field = f => typeof(XClsInfoView).GetField(f, flags).GetValue(view);
            RalteTec.GeoMap.Map map = TestHost.Ui(() => ((RalteTec.GISControl.MapControl)field("mapControl1")).ActiveMap);
            Assert.Equal(3, TestHost.Ui(() => ((SFeatureCls)((RalteTec.GeoMap.VectorLayer)map[0]).GetData()).Count));
            var control = (RalteTec.GISControl.MapControl)field("mapControl1");
            Func<double, double, bool> drawnAt = (x, y) => TestHost.Ui(() =>
            {
                double px = 0, py = 0;
                control.Transformation.LpToWp(x, y, ref px, ref py);
                using (var shown = new System.Drawing.Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(shown, new System.Drawing.Rectangle(0, 0, control.Width, control.Height));
                    return Enumerable.Range(-4, 9).Any(dx => Enumerable.Range(-4, 9).Any(dy => (int)px + dx >= 0 && (int)py + dy >= 0 && (int)px + dx < shown.Width
                        && (int)py + dy < shown.Height && shown.GetPixel((int)px + dx, (int)py + dy).ToArgb() != control.BackColor.ToArgb()));
                }
            });
            Assert.True(TestHost.Poll(() => drawnAt(0, 0) && drawnAt(10, 5) && drawnAt(20, 10)), "each point is drawn where it lies");

            TestHost.Ui(() => ((CheckEdit)field("checkEdit_Att")).Checked = true);
            DataGridView rows = TestHost.Ui(() => ((Control)field("attControl1")).Controls.OfType<DataGridView>().First());
            Assert.Equal(new[] { "k0", "k1", "k2" }, TestHost.Ui(() => rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["kind"].Value as string).ToArray()));
        }

        // Job 14: a value typed into the info view's attribute grid after a click on its cell, with Return, is written to the class;
        // one its field cannot hold (no number in a Double field) is refused: the cell leaves its edit showing the field's value,
        // and the view filled again for another node keeps the program running, the class holding the value typed before.
        [Fact]
        public void InfoViewAttributesRefuseAValueTheFieldCannotHold()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db, grid => TypeRow(grid, "depth", "Double", "12"));
            TestHost.Ui(() =>
            {
                var cls = new SFeatureCls(db);
                cls.Open(name);
                for (int i = 1; i <= 2; i++)
                {
                    var att = new RalteTec.GeoObjects.Att.Record(cls.Fields);
                    att.SetValue("depth", 10.0 * i);
                    cls.Append(new RalteTec.GeoObjects.Geometry.Dot(i, i), att, null);
                }
                cls.Close();
            });
            TestHost.Ui(() => Catalog.LocateToTrNode(ClassNode(db, name)));
            var cv = TestHost.Ui(() => (CVContentView)TestHost.App.PluginContainer.ContentsViews[typeof(CVContentView).ToString()]);
            TestHost.Ui(() => TestHost.App.PluginContainer.ActiveContentsView(cv));
            XClsInfoView view = TestHost.Ui(() => cv.DataCV.xClsView);
            TestHost.Ui(() => view.SelectedTabPageIndex = 1);
            TestHost.Ui(() => TestHost.Field<CheckEdit>(view, "checkEdit_Att").Checked = true);
            DataGridView rows = TestHost.Ui(() => TestHost.Field<Control>(view, "attControl1").Controls.OfType<DataGridView>().First());
            foreach (var typed in new[] { Tuple.Create(0, "12.5"), Tuple.Create(1, "abc") })
            {
                TestHost.Ui(() =>
                {
                    System.Drawing.Rectangle cell = rows.GetCellDisplayRectangle(rows.Columns["depth"].Index, typed.Item1, false);
                    foreach (int message in new[] { 0x201, 0x202 })
                        TestHost.SendMessage(rows, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)((cell.Y + cell.Height / 2) << 16 | (cell.X + cell.Width / 2)));
                });
                TestHost.Type(view, typed.Item2);
                TestHost.Post(TestHost.Ui(() => TestHost.Descendants(view).First(c => c.Focused)), 0x100, (IntPtr)Keys.Return, IntPtr.Zero);
                TestHost.Poll(() => TestHost.Ui(() => !rows.IsCurrentCellInEditMode));
            }
            Assert.Equal(new object[] { false, "20" }, TestHost.Ui(() => new object[] { rows.IsCurrentCellInEditMode, rows.Rows[1].Cells["depth"].FormattedValue }));
            TestHost.Ui(() => Catalog.LocateToTrNode(Node(Local, db.Name, Res.String_SpatialData)));
            Assert.Equal(new[] { 12.5, 20 }, TestHost.Ui(() =>
            {
                var cls = new SFeatureCls(db);
                cls.Open(name);
                double[] depths = { (double)cls.GetAtt(1).GetValue("depth"), (double)cls.GetAtt(2).GetValue("depth") };
                cls.Close();
                return depths;
            }));
        }

        // Job 10: Empty and Delete in the preview list's menu clear and delete a point class listed there (the list shows
        // point joined to the class kind, the point class type the menu's Empty takes and Delete reads as a simple feature class).
        [Fact]
        public void PreviewListEmptiesPointClass()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db);
            TestHost.Ui(() =>
            {
                var cls = new SFeatureCls(db);
                cls.Open(name);
                cls.Append(new RalteTec.GeoObjects.Geometry.Dot(1, 2), null, null);
                cls.Close();
            });
            TreeListNode folder = Node(Local, db.Name, Res.String_SpatialData, Res.String_SFCls);
            TestHost.Ui(() => Catalog.LocateToTrNode(folder));
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            PreviewDatasView view = TestHost.Ui(() => ((CVContentView)TestHost.App.PluginContainer.ContentsViews[typeof(CVContentView).ToString()]).DataCV.previewView);
            var grid = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(PreviewDatasView).GetField("gridView1", flags).GetValue(view);
            TestHost.Ui(() =>
            {
                int row = Enumerable.Range(0, grid.RowCount).First(r => grid.GetDataRow(r)?[1] as string == name);
                Assert.Equal(Res.String_PSFCls, grid.GetDataRow(row)[2]);
                grid.ClearSelection();
                grid.SelectRow(row);
            });
            OnMessageBox("OK");
            TestHost.Ui(() => typeof(PreviewDatasView).GetMethod("GridPopupMenuItemClick", flags).Invoke(view, new object[] { new DevExpress.XtraBars.BarButtonItem { Id = 22 } }));
            Assert.Equal(0, TestHost.Ui(() =>
            {
                var cls = new SFeatureCls(db);
                cls.Open(name);
                int count = cls.Count;
                cls.Close();
                return count;
            }));
            OnMessageBox("OK");
            TestHost.Ui(() => typeof(PreviewDatasView).GetMethod("GridPopupMenuItemClick", flags).Invoke(view, new object[] { new DevExpress.XtraBars.BarButtonItem { Id = 21 } }));
            Assert.Equal(0, db.XClsIsExist(XClsType.SFeatureCls, name));
        }

        // Job 10: with one row of the preview list selected, Delete in the menu of another row right-clicked deletes that class,
        // and the list drops that row, keeping the selected one.
        [Fact]
        public void PreviewListDeletesTheRightClickedRow()
        {
            DataBase db = NewDatabase();
            string kept = NewPointClass(db), gone = NewPointClass(db);
            TreeListNode goneNode = ClassNode(db, gone);
            TestHost.Ui(() => Catalog.LocateToTrNode(Node(Local, db.Name, Res.String_SpatialData, Res.String_SFCls)));
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            PreviewDatasView view = TestHost.Ui(() => ((CVContentView)TestHost.App.PluginContainer.ContentsViews[typeof(CVContentView).ToString()]).DataCV.previewView);
            var grid = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(PreviewDatasView).GetField("gridView1", flags).GetValue(view);
            Func<string[]> listed = () => TestHost.Ui(() => Enumerable.Range(0, grid.RowCount).Select(r => grid.GetDataRow(r)?[1] as string).ToArray());
            Control control = TestHost.Field<Control>(view, "gridControl1");
            DataGridView rows = TestHost.Ui(() => control.Controls.OfType<DataGridView>().First());
            TestHost.Ui(() =>
            {
                grid.ClearSelection();
                grid.SelectRow(Array.IndexOf(listed(), kept));
                System.Drawing.Rectangle cell = rows.GetCellDisplayRectangle(1, Array.IndexOf(listed(), gone), false);
                // The grid's own right click, which leaves the selection as it is.
                TestHost.Click(control, new System.Drawing.Point(rows.Left + cell.X + cell.Width / 2, rows.Top + cell.Y + cell.Height / 2), MouseButtons.Right);
            });
            OnMessageBox("OK");
            TestHost.Ui(() =>
            {
                var menus = typeof(GDBCatalog).GetFields(flags).Where(f => f.FieldType == typeof(DevExpress.XtraBars.PopupMenu)).Select(f => (DevExpress.XtraBars.PopupMenu)f.GetValue(Catalog));
                var shown = menus.First(m => m != null && m.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Any(l => l.Item.Tag == goneNode));
                TestHost.Field<ContextMenuStrip>(shown, "strip").Items.Cast<ToolStripItem>().First(i => i.Text == Res.String_Delete && i.Available).PerformClick();
            });
            Assert.True(TestHost.Poll(() => db.XClsIsExist(XClsType.SFeatureCls, gone) == 0));
            Assert.Equal(new[] { kept }, listed().Where(n => n == kept || n == gone).ToArray());
        }

        // Rules: names are unique within a database; an empty name is refused.
        [Fact]
        public void DuplicateClassNameRefused()
        {
            DataBase db = DataBase.OpenTempDB();
            string name = TestHost.Unique("dup");
            Assert.True(new SFeatureCls(db).Create(name, GeomType.Line, 0, 0, new Fields()) > 0);
            Assert.True(new SFeatureCls(db).Create(name, GeomType.Line, 0, 0, new Fields()) <= 0);
            Assert.True(new SFeatureCls(db).Create("", GeomType.Line, 0, 0, new Fields()) <= 0);
        }

        // Rules: a database name is taken once per data source; a data file is attached once and keeps its classes when detached.
        [Fact]
        public void DatabaseNameAndFileRules()
        {
            var server = new Server();
            Assert.True(server.Connect(Local, "", ""));
            string name = TestHost.Unique("rdb");
            Assert.True(server.CreateGDB(name, "", "") > 0);
            Assert.Equal(-1003, server.CreateGDB(name, "", ""));
            string file = Path.Combine(Dir, name + ".hdf");
            int id = server.AttachGDB(TestHost.Unique("att"), file, "");
            Assert.True(id > 0);
            Assert.Equal(-1004, server.AttachGDB(TestHost.Unique("att"), file, ""));
            new ObjectCls(server.OpenGDB(id)).Create("kept", 0, 0, new Fields());
            Assert.True(server.DetachGDB(id));
            DataBase back = server.OpenGDB(server.AttachGDB(TestHost.Unique("back"), file, ""));
            Assert.True(back.XClsIsExist(XClsType.ObjectCls, "kept") > 0);
            Assert.True(server.DeleteGDB(name));
            Assert.Null(server.OpenGDB(name));
        }

        // Rules: a field list refuses repeated and empty names.
        [Fact]
        public void FieldNamesUnique()
        {
            var fields = new Fields();
            Assert.Equal(0, fields.AppendField(new Field { FieldName = "a" }));
            Assert.Equal(-1, fields.AppendField(new Field { FieldName = "A" }));
            Assert.Equal(-1, fields.AppendField(new Field { FieldName = "" }));
        }

        // Error path: the create-class dialog stays open on an empty name.
        [Fact]
        public void CreateDialogKeepsOpenOnEmptyName()
        {
            DataBase db = DataBase.OpenTempDB();
            bool stillOpen = false;
            TestHost.OnDialog<CreateSFeatureCls>(dlg =>
            {
                OnMessageBox("OK");
                Ok(dlg);
                stillOpen = dlg.Visible;
                dlg.DialogResult = DialogResult.Cancel;
            });
            DialogResult result = TestHost.Ui(() =>
            {
                using (var dlg = new CreateSFeatureCls(db, 0))
                    return dlg.ShowDialog();
            });
            Assert.True(stillOpen);
            Assert.Equal(DialogResult.Cancel, result);
        }

        // Job 14: after a start that saved the graph alone on Graphics and attributes, the attributes ticked again share the view
        // with the graph as the designer splits it: a value typed into the first of a class's three rows, then Return and Down,
        // is kept and moves the current row to the last, the program running on.
        [Fact]
        public void InfoViewBothPanesAfterAStartWithTheGraphAloneMoveThroughTheRows()
        {
            DataBase db = NewDatabase();
            string name = NewPointClass(db);
            TestHost.Ui(() =>
            {
                var cls = new SFeatureCls(db);
                cls.Open(name);
                for (int i = 1; i <= 3; i++)
                    cls.Append(new RalteTec.GeoObjects.Geometry.Dot(612000 + 100 * i, 3398000 + 50 * i), null, null);
                cls.Close();
            });
            TreeListNode node = ClassNode(db, name);
            string key = typeof(CVContentView).ToString();
            Func<XClsInfoView> view = () => TestHost.Ui(() => ((CVContentView)TestHost.App.PluginContainer.ContentsViews[key]).DataCV.xClsView);
            TestHost.Ui(() => Catalog.LocateToTrNode(node));
            XClsInfoView before = view();
            TestHost.Ui(() => before.SelectedTabPageIndex = 1);
            TestHost.Ui(() => TestHost.Field<CheckEdit>(before, "checkEdit_Graph").Checked = true);
            TestHost.Ui(() => TestHost.Field<CheckEdit>(before, "checkEdit_Att").Checked = false);
            // Exit and the next start as InfoViewStartsOnTheTabAndPanesSavedAtClose makes them.
            var loaded = typeof(RalteTec.AppLoader.MainForm).GetField("ApplicationLoadedEvent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            Func<Delegate[]> handlers = () => ((Delegate)loaded.GetValue(TestHost.App))?.GetInvocationList() ?? new Delegate[0];
            TestHost.Ui(() => TestHost.App.PluginContainer.CloseContentsView(TestHost.App.PluginContainer.ContentsViews[key]));
            Delegate[] old = TestHost.Ui(handlers);
            TestHost.Ui(() => TestHost.App.PluginContainer.CreateContentsView(key, key));
            object settings = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            var read = settings.GetType().GetField("cfg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            object first = read.GetValue(settings);
            read.SetValue(settings, null);
            try
            {
                TestHost.Ui(() => Array.ForEach(handlers().Except(old).ToArray(), h => h.DynamicInvoke()));
            }
            finally
            {
                read.SetValue(settings, first);
            }
            TestHost.Ui(() => Catalog.LocateToTrNode(node));
            XClsInfoView after = view();
            TestHost.Ui(() => TestHost.Field<CheckEdit>(after, "checkEdit_Att").Checked = true);
            DataGridView rows = TestHost.Ui(() => TestHost.Field<Control>(after, "attControl1").Controls.OfType<DataGridView>().First());
            TestHost.Ui(() =>
            {
                System.Drawing.Rectangle cell = rows.GetCellDisplayRectangle(rows.Columns["kind"].Index, 0, false);
                foreach (int message in new[] { 0x201, 0x202 })
                    TestHost.SendMessage(rows, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)((cell.Y + cell.Height / 2) << 16 | (cell.X + cell.Width / 2)));
            });
            TestHost.Type(after, "k9");
            foreach (Keys pressed in new[] { Keys.Return, Keys.Down })
                TestHost.Post(rows, 0x100, (IntPtr)pressed, IntPtr.Zero);
            Assert.True(TestHost.Poll(() => TestHost.Ui(() => rows.CurrentCell.RowIndex) == 2), "Return and Down move to the last row");
            Assert.Equal("k9", TestHost.Ui(() => rows.Rows[0].Cells["kind"].FormattedValue));
        }

        // A row clicked in Graphics and attributes centres the graph on that row's feature, far from the origin.
        [Fact]
        public void InfoViewRowClickCentresTheGraphOnItsFeature()
        {
            DataBase db = NewDatabase();
            string name = TestHost.Unique("far");
            string file = Path.Combine(Dir, name + ".wl");
            File.WriteAllLines(file, new[] { "WKT:Line,kind", "\"LINESTRING (612000 3398000,612040 3398030)\",a", "\"LINESTRING (612500 3398400,612560 3398440)\",b" });
            TestHost.OnFileDialog(file);
            Menu(Node(Local, db.Name, Res.String_SpatialData, Res.String_SFCls), "sfClsPopMenu", 201);
            Menu(ClassNode(db, name), "sfClsSubPopMenu", 1);
            XClsInfoView view = TestHost.Ui(() => ((CVContentView)TestHost.App.PluginContainer.ContentsViews[typeof(CVContentView).ToString()]).DataCV.xClsView);
            TestHost.Ui(() => TestHost.Field<CheckEdit>(view, "checkEdit_Att").Checked = true);
            DataGridView rows = TestHost.Ui(() => TestHost.Field<Control>(view, "attControl1").Controls.OfType<DataGridView>().First());
            TestHost.Ui(() =>
            {
                System.Drawing.Rectangle cell = rows.GetCellDisplayRectangle(rows.Columns["kind"].Index, 0, false);
                foreach (int message in new[] { 0x201, 0x202 })
                    TestHost.SendMessage(rows, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)((cell.Y + cell.Height / 2) << 16 | (cell.X + cell.Width / 2)));
            });
            RalteTec.GeoObjects.Geometry.Rect shown = TestHost.Ui(() => TestHost.Field<RalteTec.GISControl.MapControl>(view, "mapControl1").DispRect);
            Assert.InRange((shown.XMin + shown.XMax) / 2, 612000, 612040);
            Assert.InRange((shown.YMin + shown.YMax) / 2, 3398000, 3398030);
        }
    }
}
