// Part 004, the data import, checking and modelling commands: one test per job, each from its command as the host
// lists it (Commands > 数据导入与检查), on a small borehole table or section made here, to its result; then the
// rules those jobs rest on.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.GeologicModelCommon;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using Record = RalteTec.GeoObjects.Att.Record;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.UI.Controls;
using RalteTec.Tests.G3DMappingBase;
using VelvoLor;
using Xunit;

namespace RalteTec.Tests.VelvoLor
{
    public class VelvoLorTests
    {
        internal static string Dir
        {
            get
            {
                string dir = Path.Combine(Path.GetTempPath(), "t004", TestHost.Unique("d"));
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>The named control of an open form of type TForm.</summary>
        internal static T Ctl<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        internal static TForm Open<TForm>() where TForm : Form
        {
            return Application.OpenForms.OfType<TForm>().Single(f => f.Visible);
        }

        /// <summary>The button of an editor with a button (ButtonEdit).</summary>
        internal static Button EditButton(Control edit)
        {
            return edit.Controls.OfType<Button>().First();
        }

        /// <summary>Answers the next geodatabase file dialog with the URL.</summary>
        internal static void OnGdbFile(string url)
        {
            TestHost.OnDialog<GDBOpenFileDialog>(f =>
            {
                f.FileName = url;
                f.FileNames = new[] { url };
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>The class of the name in the database, opened.</summary>
        private static SFeatureCls Opened(DataBase db, string name)
        {
            var cls = new SFeatureCls(db);
            Assert.True(cls.Open(name), name);
            return cls;
        }

        /// <summary>Asserts each class is loaded into the project as a layer.</summary>
        private static void Loaded(params SFeatureCls[] classes)
        {
            TestHost.Ui(() => Assert.All(classes, cls => Assert.NotNull(GMRunTime.GetGMLayerByURL(G3DMappingBaseTests.App, cls.URL))));
        }

        /// <summary>A rectangle region.</summary>
        internal static GeoPolygon Box(double x0, double y0, double x1, double y1)
        {
            var ring = new GeoLines();
            ring.Append(TestHost.Line(x0, y0, x1, y0, x1, y1, x0, y1, x0, y0));
            var polygon = new GeoPolygon();
            polygon.Append(ring);
            return polygon;
        }

        /// <summary>A new class of the database holding the geometries.</summary>
        internal static SFeatureCls NewClass(DataBase db, string name, GeomType type, params IGeometry[] geometries)
        {
            var cls = new SFeatureCls(db);
            Assert.True(cls.Create(name, type) > 0);
            foreach (IGeometry g in geometries)
                cls.Append(g, null, null);
            return cls;
        }

        /// <summary>
        /// Answers the next geodatabase open dialog through its controls: the database's name typed and opened, the class
        /// picked in the list, Open pressed (Cancel when the list lacks it); offered gets the names the list showed.
        /// </summary>
        internal static void PickGdbClass(DataBase db, string name, System.Collections.Generic.List<string> offered)
        {
            TestHost.OnDialog<GDBOpenFileDialog>(f =>
            {
                Ctl<TextBox>(f, "textBox_Name").Text = db.Name;
                Ctl<Button>(f, "button_OK").PerformClick();
                ListViewItem[] items = Ctl<ListView>(f, "listView_Items").Items.Cast<ListViewItem>().ToArray();
                offered.AddRange(items.Select(i => i.Text));
                ListViewItem item = items.FirstOrDefault(i => i.Text == name);
                if (item != null)
                    item.Selected = true;
                Ctl<Button>(f, item != null ? "button_OK" : "button_Cancel").PerformClick();
            });
        }

        /// <summary>Answers the next geodatabase folder dialog through its controls: the database chosen in the tree under its data source, OK pressed.</summary>
        internal static void PickGdbFolder(DataBase db)
        {
            TestHost.OnDialog<GDBSelectFolderDialog>(f =>
            {
                TreeView tree = Ctl<TreeView>(f, "treeView_Catalog");
                TreeNode source = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "RalteTecLocal");
                source.Expand();
                tree.SelectedNode = source.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == db.Name);
                Ctl<Button>(f, tree.SelectedNode != null ? "button_OK" : "button_Cancel").PerformClick();
            });
        }

        /// <summary>Answers the next geodatabase folder dialog with the path.</summary>
        internal static void OnGdbFolder(string path)
        {
            TestHost.OnDialog<GDBSelectFolderDialog>(f =>
            {
                f.SelectedPath = path;
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// A 2D section in data set name of the database, its trace in plan from (x0, y0) to (x1, y1): the trace line
        /// (地层线), two borehole tracks at its ends (定位点, with the collars' plan position) and two strata (地层区, 地层
        /// Q above J, the boundary at -split, the base at -30) in section coordinates (distance along the trace,
        /// elevation); the data set URL.
        /// </summary>
        internal static string Section(DataBase db, string name, double x0, double y0, double x1, double y1, double split = 10)
        {
            double length = Math.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0));
            int ds = db.CreateFds(name, 0);
            var trace = new SFeatureCls(db);
            trace.Create(name + "地层线", GeomType.Line, ds, 0, null);
            trace.Append(TestHost.Line(x0, y0, x1, y1), null, null);
            var trackFields = new Fields();
            trackFields.AppendField(new Field { FieldName = "横坐标", FieldType = FieldType.Double });
            trackFields.AppendField(new Field { FieldName = "纵坐标", FieldType = FieldType.Double });
            var tracks = new SFeatureCls(db);
            tracks.Create(name + "定位点", GeomType.Line, ds, 0, trackFields);
            foreach (double[] t in new[] { new[] { 0, x0, y0 }, new[] { length, x1, y1 } })
            {
                var att = new Record(trackFields);
                att.SetValue("横坐标", t[1]);
                att.SetValue("纵坐标", t[2]);
                tracks.Append(TestHost.Line(t[0], 0, t[0], -30), att, null);
            }
            var regFields = new Fields();
            regFields.AppendField(new Field { FieldName = "地层", FieldType = FieldType.String });
            var regs = new SFeatureCls(db);
            regs.Create(name + "地层区", GeomType.Region, ds, 0, regFields);
            foreach (var layer in new[] { Tuple.Create("Q", 0.0, -split), Tuple.Create("J", -split, -30.0) })
            {
                var att = new Record(regFields);
                att.SetValue("地层", layer.Item1);
                regs.Append(Box(0, layer.Item3, length, layer.Item2), att, null);
            }
            return db.URL + "/ds/" + name;
        }

        /// <summary>Answers the next geodatabase save dialog with the URL.</summary>
        internal static void OnGdbSave(string url)
        {
            TestHost.OnDialog<GDBSaveFileDialog>(f =>
            {
                f.FileName = url;
                f.DialogResult = DialogResult.OK;
            });
        }

        private static readonly string[] FieldSources = { "Isoline.wl", "高程点.wt", "GPOINT.WT", "ROUTING.WL", "BOUNDARY.WL", "ATTITUDE.WT", "GEOLINE_IN_WL", "Geopoly.wp", "GEOLABEL.WT", "BORDER.WP" };

        private static Fields FieldsOf(params string[] names)
        {
            var fields = new Fields();
            foreach (string n in names)
                fields.AppendField(new Field { FieldName = n, FieldType = n == "地层" ? FieldType.String : FieldType.Double });
            return fields;
        }

        private static void Feature(SFeatureCls cls, IGeometry g, params object[] values)
        {
            var att = new Record(cls.Fields);
            for (int i = 0; i < values.Length; i++)
                att.SetValue(cls.Fields.GetItem(i).FieldName, values[i]);
            cls.Append(g, att, null);
        }

        /// <summary>
        /// The field-route data of a mapping area (0..100 by 0..100) in a new database, one class for each source of the
        /// import form's rows (names as FieldSources): contours at 100 and 140 (高程 is field 4), an elevation point of 120,
        /// two geological regions (Q west, J east), their boundary line, an attitude, a route and so on.
        /// </summary>
        internal static DataBase FieldData()
        {
            DataBase db = TestHost.NewDb("T004_");
            var iso = new SFeatureCls(db);
            iso.Create(FieldSources[0], GeomType.Line, 0, 0, FieldsOf("ID", "NAME", "TYPE", "CODE", "高程"));
            Feature(iso, TestHost.Line(0, 20, 100, 20), 1, 0, 0, 0, 100);
            Feature(iso, TestHost.Line(0, 80, 100, 80), 2, 0, 0, 0, 140);
            var elev = new SFeatureCls(db);
            elev.Create(FieldSources[1], GeomType.Point, 0, 0, FieldsOf("高程"));
            Feature(elev, new Dot(50, 50), 120);
            NewClass(db, FieldSources[2], GeomType.Point, new Dot(10, 10));
            NewClass(db, FieldSources[3], GeomType.Line, TestHost.Line(10, 10, 50, 50, 50, 50, 90, 90));
            NewClass(db, FieldSources[4], GeomType.Line, TestHost.Line(50, 0, 50, 100));
            var att = new SFeatureCls(db);
            att.Create(FieldSources[5], GeomType.Point, 0, 0, FieldsOf("倾向", "倾角"));
            Feature(att, new Dot(25, 50), 90, 30);
            NewClass(db, FieldSources[6], GeomType.Line, TestHost.Line(50, 0, 50, 100));
            var poly = new SFeatureCls(db);
            poly.Create(FieldSources[7], GeomType.Region, 0, 0, FieldsOf("地层"));
            Feature(poly, Box(0, 0, 50, 100), "Q");
            Feature(poly, Box(50, 0, 100, 100), "J");
            NewClass(db, FieldSources[8], GeomType.Point, new Dot(20, 20));
            NewClass(db, FieldSources[9], GeomType.Region, Box(0, 0, 100, 100));
            return db;
        }

        /// <summary>Fills a data source form's rows with the classes of the database (typed in), the contours' 高程 field chosen.</summary>
        internal static void FillSources(Form form, DataBase db)
        {
            for (int i = 0; i < FieldSources.Length; i++)
                Ctl<Control>(form, "TEXT_SRC" + i).Text = db.URL + "/sfcls/" + FieldSources[i];
            OnGdbFile(db.URL + "/sfcls/" + FieldSources[0]);
            EditButton(Ctl<Control>(form, "TEXT_SRC0")).PerformClick();
            OnGdbFile(db.URL + "/sfcls/" + FieldSources[1]);
            EditButton(Ctl<Control>(form, "TEXT_SRC1")).PerformClick();
            Ctl<DevExpress.XtraEditors.ComboBoxEdit>(form, "COMBO_ISOLINE_FLD").SelectedIndex = 4;
        }

        /// <summary>Imports the field-route data (FieldData) into the project's database from the 野外路线导入 command.</summary>
        internal static void PutIn(DataBase db)
        {
            DataBase source = FieldData();
            TestHost.OnDialog<PutInData>(f =>
            {
                Ctl<Control>(f, "TEXT_DB").Text = "";
                PickGdbFolder(db);
                EditButton(Ctl<Control>(f, "TEXT_DB")).PerformClick();
                FillSources(f, source);
                Ctl<Button>(f, "BUTTON_OK").PerformClick();
            });
            TestHost.Click<CommandPutInData>();
        }

        /// <summary>Builds the field-route base model of the imported data from the 野外路线模型生成 command.</summary>
        internal static void BaseModel(DataBase db)
        {
            TestHost.OnDialog<BaseDataModel>(f =>
            {
                FillSources(f, db);
                Ctl<Button>(f, "BUTTON_OK").PerformClick();
            });
            TestHost.Click<CommandBDModel>();
        }

        /// <summary>A borehole data source: two holes and their layers (the Access file names the folder of its tables).</summary>
        internal static string BoreholeSource()
        {
            string dir = Dir;
            File.WriteAllText(Path.Combine(dir, "HOLE.csv"), "HOLEID,X,Y,HEIGHT,DEPTH\nZK1,100,200,50,30\nZK2,140,260,55,40\n");
            File.WriteAllText(Path.Combine(dir, "HOLELAYER.csv"), "HOLEID,BTMDEPTH,STRATCODE\nZK1,10,Q\nZK1,30,J\nZK2,15,Q\nZK2,40,J\n");
            string mdb = Path.Combine(dir, "holes.mdb");
            File.WriteAllText(mdb, "");
            return mdb;
        }

        /// <summary>Imports the boreholes of a new source into the project's database from the 钻孔导入 command.</summary>
        internal static SFeatureCls ImportBoreholes(DataBase db)
        {
            string mdb = BoreholeSource();
            TestHost.Click<ZKImportTool>();
            TestHost.OnFileDialog(mdb);
            TestHost.Ui(() =>
            {
                G3DZKImport form = Open<G3DZKImport>();
                EditButton(Ctl<Control>(form, "textBoxAccess")).PerformClick();
                Ctl<Button>(form, "button2").PerformClick();
            });
            TestHost.OnDialog<G3DSelZKFields>(f => Ctl<Button>(f, "OK").PerformClick());
            string name = TestHost.Ui(() =>
            {
                G3DZKImport form = Open<G3DZKImport>();
                Ctl<RadioButton>(form, "radioImportStandard").PerformClick();
                string zk = Ctl<Control>(form, "textBoxZKName").Text;
                Ctl<Button>(form, "buttonImport").PerformClick();
                return zk;
            });
            return Opened(db, name);
        }

        [Fact]
        public void ZKImport_ImportsTheBoreholeTablesAndAddsTheHolesToTheProject()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            SFeatureCls holes = ImportBoreholes(db);

            Assert.Equal(2, holes.Count);
            var layers = Opened(db, holes.ClsName + ".Lay");
            Assert.Equal(4, layers.Count);
            Assert.Equal("ZK2", Convert.ToString(holes.GetAtt(2).GetValue("HoleCode")));
            Loaded(holes);
            Assert.False(TestHost.Ui(() => Application.OpenForms.OfType<G3DZKImport>().Any(f => f.Visible)));
        }

        [Fact]
        public void BHModeling_BuildsOnePrismPerLayerOfTheChosenHolesAndLoadsTheModel()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            SFeatureCls holes = ImportBoreholes(db);
            TestHost.Click<BHModelingTool>();
            TestHost.OnDialog<GMDataEnum>(f =>
            {
                f.SetItemChecked(0, true);
                Ctl<Button>(f, "simpleButtonOK").PerformClick();
            });
            string name = TestHost.Ui(() =>
            {
                G3DBHModeling form = Open<G3DBHModeling>();
                EditButton(Ctl<Control>(form, "textBoxHolePath")).PerformClick();
                Assert.Equal(holes.URL + ".Lay", Ctl<Control>(form, "textBoxHoleLayPath").Text);
                return Ctl<Control>(form, "textBoxModelName").Text;
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DBHModeling>(), "buttonOK").PerformClick());

            var model = Opened(db, name);
            Assert.Equal(4, model.Count);
            Assert.Equal(50.0 - 10, Convert.ToDouble(model.GetAtt(1).GetValue("Bottom")));
            Loaded(model);
        }

        // Each region becomes a surface of its own outline less its holes cut into triangles, an L-shaped one covered once, a box's hole left open.
        [Fact]
        public void DataImport_LiftsTheMapRegionsAndBoundariesToTheHeightAsSurfacesAndLines()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            var ring = new GeoLines();
            // from its lower left corner, so its inner corner lies on the line through the first point's neighbours
            ring.Append(TestHost.Line(10.1, 20.2, 70.1, 20.2, 70.1, 50.2, 40.1, 50.2, 40.1, 80.2, 10.1, 80.2, 10.1, 20.2));
            var lShaped = new GeoPolygon();
            lShaped.Append(ring);
            GeoPolygon holed = Box(100, 0, 200, 50);
            var hole = new GeoLines();
            hole.Append(TestHost.Line(130, 15, 130, 35, 170, 35, 170, 15, 130, 15));
            holed.Append(hole);
            SFeatureCls regs = NewClass(db, "geomap", GeomType.Region, lShaped, holed);
            SFeatureCls lines = NewClass(db, "geobound", GeomType.Line, TestHost.Line(100, 0, 100, 50));
            lines.UpdateInfo(1, new RalteTec.GeoObjects.Info.LinInfo { OutClr = new[] { 5, 1, 1 } });
            TestHost.Click<DataImportTool>();
            var offered = new System.Collections.Generic.List<string>();
            PickGdbClass(db, "geomap", offered);
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DDataImport>(), "textBoxStrS3DFclsURL")).PerformClick());
            Assert.Contains("geomap", offered);
            Assert.DoesNotContain("geobound", offered);
            offered.Clear();
            PickGdbClass(db, "geobound", offered);
            TestHost.Ui(() =>
            {
                G3DDataImport form = Open<G3DDataImport>();
                EditButton(Ctl<Control>(form, "textBoxStrS2DFclsURL")).PerformClick();
                Ctl<Control>(form, "textBoxHeightValue").Text = "120";
            });
            Assert.DoesNotContain("geomap", offered);
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DDataImport>(), "buttonImport").PerformClick());

            var surfaces = Opened(db, "geomap_三维");
            Assert.Equal(2, surfaces.Count);
            Assert.Equal(120, ((GeoAnySurface)surfaces.GetGeometry(1)).GetPoints().GetItem(1).Z);
            foreach (long id in new long[] { 1, 2 })
            {
                var surface = (GeoAnySurface)surfaces.GetGeometry(id);
                Dots3D p = surface.GetPoints();
                uint[] t = surface.GetTriangles();
                Assert.Equal(id == 1 ? 6 : 8, p.Count);
                // each triangle's area in plan, counter-clockwise positive, and its centre
                Dot3D[][] triangles = Enumerable.Range(0, t.Length / 3).Select(i => new[] { p.GetItem((int)t[3 * i]), p.GetItem((int)t[3 * i + 1]), p.GetItem((int)t[3 * i + 2]) }).ToArray();
                double[] areas = triangles.Select(d => ((d[1].X - d[0].X) * (d[2].Y - d[0].Y) - (d[1].Y - d[0].Y) * (d[2].X - d[0].X)) / 2).ToArray();
                Assert.All(areas, area => Assert.True(area > 1));
                Assert.Equal(id == 1 ? 2700 : 5000 - 800, areas.Sum(), 6);
                Assert.DoesNotContain(triangles.Select(d => new Dot((d[0].X + d[1].X + d[2].X) / 3, (d[0].Y + d[1].Y + d[2].Y) / 3)), c => c.X > 130 && c.X < 170 && c.Y > 15 && c.Y < 35);
            }
            var bounds = Opened(db, "geobound_三维");
            Assert.Equal(1, bounds.Count);
            Assert.Equal(5, ((RalteTec.GeoObjects.Info.LinInfo)bounds.GetInfo(1)).OutClr[0]);
            Loaded(surfaces, bounds);
        }

        [Fact]
        public void DataImport_InterpolatesTheHeightsFromEachAddedPointAndContourClass()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            NewClass(db, "geomap", GeomType.Region, Box(0, 0, 100, 100));
            NewClass(db, "geobound", GeomType.Line, TestHost.Line(100, 0, 100, 100));
            var contours = new SFeatureCls(db);
            contours.Create("contours", GeomType.Line, 0, 0, FieldsOf("高程"));
            Feature(contours, TestHost.Line(0, 0, 0, 100), 100);
            var points = new SFeatureCls(db);
            points.Create("points", GeomType.Point, 0, 0, FieldsOf("高程"));
            Feature(points, new Dot(100, 0), 110);
            Feature(points, new Dot(100, 100), 150);
            TestHost.Click<DataImportTool>();
            PickGdbClass(db, "geomap", new System.Collections.Generic.List<string>());
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DDataImport>(), "textBoxStrS3DFclsURL")).PerformClick());
            PickGdbClass(db, "geobound", new System.Collections.Generic.List<string>());
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DDataImport>(), "textBoxStrS2DFclsURL")).PerformClick());
            // 添加 takes both height classes at once, chosen in the list; each row then gets its 高程 field when picked.
            TestHost.OnDialog<GDBOpenFileDialog>(f =>
            {
                Ctl<TextBox>(f, "textBox_Name").Text = db.Name;
                Ctl<Button>(f, "button_OK").PerformClick();
                foreach (ListViewItem item in Ctl<ListView>(f, "listView_Items").Items)
                    item.Selected = item.Text == "contours" || item.Text == "points";
                Ctl<Button>(f, "button_OK").PerformClick();
            });
            TestHost.Ui(() =>
            {
                G3DDataImport form = Open<G3DDataImport>();
                Ctl<RadioButton>(form, "radioButtonHInter").PerformClick();
                Ctl<Button>(form, "buttonAddData").PerformClick();
                ListBox files = Ctl<ListBox>(form, "listBoxH");
                Assert.Equal(2, files.Items.Count);
                for (int i = 0; i < files.Items.Count; i++)
                    files.SelectedIndex = i;
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DDataImport>(), "buttonImport").PerformClick());

            var surfaces = Opened(db, "geomap_三维");
            Dots3D corners = ((GeoAnySurface)surfaces.GetGeometry(1)).GetPoints();
            Assert.Equal(new[] { 100.0, 110, 150, 100 }, Enumerable.Range(0, 4).Select(i => corners.GetItem(i).Z).ToArray());
            var bounds = Opened(db, "geobound_三维");
            Dots3D ends = ((GeoVarLine)bounds.GetGeometry(1)).Get3Dots();
            Assert.Equal(new[] { 110.0, 150 }, new[] { ends.GetItem(0).Z, ends.GetItem(1).Z });
        }

        [Fact]
        public void DataImport_TakesARegionClassTypedAsItsURLInTheDatabase()
        {
            DataBase db = TestHost.NewDb("T004_");
            NewClass(db, "typedmap", GeomType.Region, Box(0, 0, 10, 10));
            string url = db.URL + "/sfcls/typedmap";
            TestHost.Click<DataImportTool>();
            TestHost.OnDialog<GDBOpenFileDialog>(f =>
            {
                Ctl<TextBox>(f, "textBox_Name").Text = url;
                // A refusal ("找不到…") is closed, and the dialog with it, so the test fails rather than waits.
                var refusal = new Timer { Interval = 50, Enabled = true };
                refusal.Tick += delegate { Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name == "MessageBoxForm").ToList().ForEach(m => m.Close()); };
                Ctl<Button>(f, "button_OK").PerformClick();
                refusal.Dispose();
                if (f.DialogResult != DialogResult.OK)
                    f.Close();
            });
            string picked = TestHost.Ui(() =>
            {
                G3DDataImport form = Open<G3DDataImport>();
                EditButton(Ctl<Control>(form, "textBoxStrS3DFclsURL")).PerformClick();
                string text = Ctl<Control>(form, "textBoxStrS3DFclsURL").Text;
                form.Close();
                return text;
            });
            Assert.Equal(url, picked);
        }

        [Fact]
        public void DataImport_TakesAFieldForTheHeightFileLeftWhenTheFirstIsDeleted()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            NewClass(db, "geomap", GeomType.Region, Box(0, 0, 100, 100));
            new SFeatureCls(db).Create("contours", GeomType.Line, 0, 0, FieldsOf("高程"));
            new SFeatureCls(db).Create("points", GeomType.Point, 0, 0, FieldsOf("高度", "高程"));
            TestHost.Click<DataImportTool>();
            PickGdbClass(db, "geomap", new System.Collections.Generic.List<string>());
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DDataImport>(), "textBoxStrS3DFclsURL")).PerformClick());
            TestHost.OnDialog<GDBOpenFileDialog>(f =>
            {
                Ctl<TextBox>(f, "textBox_Name").Text = db.Name;
                Ctl<Button>(f, "button_OK").PerformClick();
                foreach (ListViewItem item in Ctl<ListView>(f, "listView_Items").Items)
                    item.Selected = item.Text == "contours" || item.Text == "points";
                Ctl<Button>(f, "button_OK").PerformClick();
            });
            TestHost.Ui(() =>
            {
                G3DDataImport form = Open<G3DDataImport>();
                Ctl<RadioButton>(form, "radioButtonHInter").PerformClick();
                Ctl<Button>(form, "buttonAddData").PerformClick();
                Ctl<ListBox>(form, "listBoxH").SelectedIndex = 0;
                Ctl<Button>(form, "buttonDelData").PerformClick();
                Ctl<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboBoxStrFldName").SelectedIndex = 0;
                RalteTec.Geologic.Model.TraitModel.FileFldFlgSt left = form.fileList.Single();
                form.Close();
                Assert.Equal(db.URL + "/sfcls/points", left.strFileName);
                Assert.Equal("高度", left.lFldName);
            });
        }

        [Fact]
        public void DataImport_NamesTheResultAfterTheBoundaryWhenTheRegionPickIsCancelled()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            NewClass(db, "geobound", GeomType.Line, TestHost.Line(100, 0, 100, 50));
            TestHost.Click<DataImportTool>();
            TestHost.OnDialog<GDBOpenFileDialog>(f => Ctl<Button>(f, "button_Cancel").PerformClick());
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DDataImport>(), "textBoxStrS3DFclsURL")).PerformClick());
            PickGdbClass(db, "geobound", new System.Collections.Generic.List<string>());
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DDataImport>(), "textBoxStrS2DFclsURL")).PerformClick());
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DDataImport>(), "buttonImport").PerformClick());

            Loaded(Opened(db, "geobound_三维"));
        }

        // A plain class holds the default result name, so the first import fails; the retry takes a name in another database.
        [Fact]
        public void DataImport_RetriesIntoTheDatabaseOfTheNewResultName()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            NewClass(db, "geomap", GeomType.Region, Box(0, 0, 100, 100));
            NewClass(db, "geomap_三维", GeomType.Region, Box(0, 0, 10, 10));
            DataBase other = TestHost.NewDb("T004_");
            TestHost.Click<DataImportTool>();
            PickGdbClass(db, "geomap", new System.Collections.Generic.List<string>());
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DDataImport>(), "textBoxStrS3DFclsURL")).PerformClick());
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DDataImport>(), "buttonImport").PerformClick());
            OnGdbSave(other.URL + "/sfcls/geomap_三维");
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DDataImport>(), "textBoxStrSurfaceModelName")).PerformClick());
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DDataImport>(), "buttonImport").PerformClick());

            Assert.Equal(1, Opened(other, "geomap_三维").Count);
        }

        /// <summary>Imports the section sec1 (a new source) into data set 剖面 of the project from the 剖面导入 command.</summary>
        internal static SFeatureCls ImportSection(DataBase db)
        {
            string source = Section(TestHost.NewDb("T004_"), "sec1", 1000, 2000, 1100, 2000);
            TestHost.Click<SectionImportTool>();
            OnGdbFolder(source);
            TestHost.Ui(() =>
            {
                G3DSectionImport form = Open<G3DSectionImport>();
                Ctl<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPageIndex = 0;
                EditButton(Ctl<Control>(form, "textBoxMulu")).PerformClick();
            });
            OnGdbFolder(db.URL + "/ds/剖面");
            TestHost.Ui(() =>
            {
                G3DSectionImport form = Open<G3DSectionImport>();
                Assert.Equal("sec1地层区", Ctl<Control>(form, "textBoxRegPath").Text);
                EditButton(Ctl<Control>(form, "textBoxGDBPath")).PerformClick();
                Assert.Equal("sec1区", Ctl<Control>(form, "textBoxRegName").Text);
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DSectionImport>(), "buttonImport").PerformClick());
            return Opened(db, "sec1区");
        }

        [Fact]
        public void SectionImport_StandsASectionsRegionsUpAlongItsTraceInTheProject()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            SFeatureCls surfaces = ImportSection(db);

            Assert.Equal(2, surfaces.Count);
            Rect3D r = ((GeoAnySurface)surfaces.GetGeometry(2)).CalRect3D();
            Assert.Equal(1000, r.XMin, 6);
            Assert.Equal(1100, r.XMax, 6);
            Assert.Equal(-30, r.ZMin, 6);
            Assert.Equal(-10, r.ZMax, 6);
            var centre = Opened(db, "钻孔中心线.sec1区");
            Assert.Equal(2, centre.Count);
            Loaded(surfaces);
        }

        /// <summary>Makes the layer of the URL the active one of the workspace tree.</summary>
        internal static void Activate(string url)
        {
            TestHost.Ui(() =>
            {
                GMLayer layer = GMRunTime.GetGMLayerByURL(G3DMappingBaseTests.App, url);
                G3DMappingBaseTests.Tree.GetTreeList.FocusedNode = layer.m_treeNode;
            });
        }

        [Fact]
        public void PmToUnitCell_MakesTheActiveSectionAUnitCellSectionOfItsLayoutCell()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            SFeatureCls section = ImportSection(db);
            var layout = new SFeatureCls(db);
            layout.Create("平面布置线." + section.ClsName, GeomType.Line, section.DsID, 0, null);
            layout.Append(TestHost.Line(990, 1990, 1110, 1990, 1110, 2010, 990, 2010, 990, 1990), null, null);
            Activate(section.URL);
            Assert.True(TestHost.Ui(() => G3DMappingBaseTests.App.PluginContainer.PluginIsEnable(TestHost.Plugin<PmToUnitCell>())));
            TestHost.Click<PmToUnitCell>();

            var geo = new GeoObjCls();
            geo.ConnectGDB(db);
            Assert.True(geo.Open(section.DsID) > 0);
            Assert.Equal((int)GeoModelDataType.Section3d_unit, geo.GetGeoType());
        }

        [Fact]
        public void SectionImport_BatchImportsEverySectionOfADatabaseIntoOneClass()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            DataBase sourceDb = TestHost.NewDb("T004_");
            Section(sourceDb, "sec1", 1000, 2000, 1100, 2000);
            Section(sourceDb, "sec2", 1000, 2100, 1100, 2100);
            TestHost.Click<SectionImportTool>();
            OnGdbFolder(sourceDb.URL);
            TestHost.Ui(() =>
            {
                G3DSectionImport form = Open<G3DSectionImport>();
                Ctl<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPageIndex = 1;
                EditButton(Ctl<Control>(form, "textBoxAllMulu")).PerformClick();
                Assert.Equal(2, Ctl<DataGridView>(form, "dataGridView").Rows.Count);
                Ctl<Control>(form, "textBoxRegName2").Text = "多剖面";
            });
            OnGdbFolder(db.URL + "/ds/剖面");
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DSectionImport>(), "textBoxGDBPath2")).PerformClick());
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DSectionImport>(), "simpleButton1").PerformClick());

            var surfaces = Opened(db, "多剖面");
            Assert.Equal(4, surfaces.Count);
            Assert.Equal("剖面1", surfaces.GetAtt(1).GetValue("剖面编号"));
            Assert.Equal("剖面2", surfaces.GetAtt(4).GetValue("剖面编号"));
            Loaded(surfaces);
        }

        [Fact]
        public void ModelTree_ListsAnImportedSectionClassRegisteredAloneAsOneLayer()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            SFeatureCls section = ImportSection(db);
            var modelTree = TestHost.Ui(() => TestHost.Plugin<CLDockModelTreeView>().ModelTree);
            var list = TestHost.Field<DevExpress.XtraTreeList.TreeList>(modelTree, "treeList1");
            TestHost.Ui(() =>
            {
                TestHost.Call(modelTree, "barButtonItemRefresh_ItemClick", null, null);
                var local = list.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => ((GMServer)n.Tag).m_name == "RalteTecLocal");
                var node = list.AppendNode(new object[] { db.Name }, local);
                node.Tag = new GMGroups { m_name = db.Name };
                typeof(XtraModelTreeControl).GetField("m_ListNode", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(modelTree, node);
                TestHost.Call(modelTree, "barButtonItemRefreshDB_ItemClick", null, null);
                var group = node.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single(n => ((GMGroup)n.Tag).RootType == GMObjType.ZoneOfProfile);
                Assert.Contains(group.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>(), n => n.Tag is GMSimpleLayer && ((GMSimpleLayer)n.Tag).m_layerURL == section.URL);
                local.Nodes.Remove(node);
            });
        }

        [System.Runtime.InteropServices.DllImport("libX11")]
        static extern IntPtr XOpenDisplay(IntPtr name);
        [System.Runtime.InteropServices.DllImport("libX11")]
        static extern IntPtr XDefaultRootWindow(IntPtr display);
        [System.Runtime.InteropServices.DllImport("libX11")]
        static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [System.Runtime.InteropServices.DllImport("libX11")]
        static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [System.Runtime.InteropServices.DllImport("libX11")]
        static extern int XFree(IntPtr data);
        [System.Runtime.InteropServices.DllImport("libX11")]
        static extern int XCloseDisplay(IntPtr display);

        /// <summary>The names of the top-level windows of every program on the tests' display (another program's too).</summary>
        static string[] WindowNames()
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero), root, parent, children;
            int count;
            XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
            var names = new string[count];
            for (int i = 0; i < count; i++)
            {
                IntPtr name;
                names[i] = XFetchName(display, System.Runtime.InteropServices.Marshal.ReadIntPtr(children, i * IntPtr.Size), out name) != 0
                    ? System.Runtime.InteropServices.Marshal.PtrToStringAnsi(name) : "";
                if (name != IntPtr.Zero)
                    XFree(name);
            }
            if (children != IntPtr.Zero)
                XFree(children);
            XCloseDisplay(display);
            return names;
        }

        [Fact]
        public void SectionCheck_LogsWhereCrossingSectionsDisagreeOnTheirStrata()
        {
            DataBase sourceDb = TestHost.NewDb("T004_");
            Section(sourceDb, "ew", 0, 50, 100, 50);
            Section(sourceDb, "ns", 50, 0, 50, 100, 12);
            Section(sourceDb, "far", 500, 0, 600, 0);
            string dir = Dir;
            TestHost.Click<SectionCheckTool>();
            OnGdbFolder(sourceDb.URL);
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DSectionCheckParam>(), "textBoxMulu")).PerformClick());
            OnGdbFolder(dir);
            TestHost.Ui(() =>
            {
                G3DSectionCheckParam form = Open<G3DSectionCheckParam>();
                Assert.Equal(3, Ctl<DataGridView>(form, "dataGridView").Rows.Count);
                Ctl<Button>(form, "simpleButton2").PerformClick();
                EditButton(Ctl<Control>(form, "textBox1")).PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DSectionCheckParam>(), "buttonDO").PerformClick());

            string file = Path.Combine(dir, "Check.log");
            string[] log = File.ReadAllLines(file);
            Assert.Contains(log, l => l.Contains("层界不一致") && l.Contains("-10"));
            Assert.Contains(log, l => l.Contains("层界不一致") && l.Contains("-12"));
            Assert.Contains(log, l => l.Contains("第1层层厚不一致"));
            Assert.DoesNotContain(log, l => l.Contains("far") || l.Contains("属性"));
            // 自动打开检查日志 (on as the dialog opens) shows the log in Notepad: the stand-in runs with the log's name as the
            // dialog gives it (its '\' dropped by Mono's command line) and shows the file in a window named after it.
            Func<string, string> commandLine = pid =>
            {
                try
                {
                    return File.ReadAllText("/proc/" + pid + "/cmdline");
                }
                catch (Exception)
                {
                    return "";
                }
            };
            string viewer = null;
            for (int i = 0; i < 300 && (viewer = Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(n => n.All(char.IsDigit))
                .FirstOrDefault(n => commandLine(n).Contains("notepad.exe\0" + dir))) == null; i++)
                System.Threading.Thread.Sleep(100);
            Assert.NotNull(viewer);
            for (int i = 0; i < 300 && !WindowNames().Any(n => n.StartsWith("Check.log - ")); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Contains(WindowNames(), n => n.StartsWith("Check.log - "));
            System.Diagnostics.Process.GetProcessById(int.Parse(viewer)).Kill();
        }

        [Fact]
        public void Inter3DPmAdjust_FitsTheActiveUnitSectionToItsLayoutOutline()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            SFeatureCls section = ImportSection(db);
            var layout = new SFeatureCls(db);
            layout.Create("平面布置线." + section.ClsName, GeomType.Line, section.DsID, 0, null);
            layout.Append(TestHost.Line(1010, 1990, 1090, 1990, 1090, 2010, 1010, 2010, 1010, 1990), null, null);
            Activate(section.URL);
            Assert.True(TestHost.Ui(() => G3DMappingBaseTests.App.PluginContainer.PluginIsEnable(TestHost.Plugin<Inter3DPmAdjust>())));
            TestHost.Click<Inter3DPmAdjust>();

            Rect3D r = ((GeoAnySurface)section.GetGeometry(1)).CalRect3D();
            Assert.Equal(1010, r.XMin, 6);
            Assert.Equal(1090, r.XMax, 6);
            Assert.Equal(0, r.ZMax, 6);
        }

        [Fact]
        public void Inter3DPmAdjust_FitsASectionEnabledByItsUnitModelType()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            SFeatureCls section = NewClass(db, "单元剖面", GeomType.Surface, Flat(0));
            NewClass(db, "平面布置线.单元剖面", GeomType.Line, TestHost.Line(10, 10, 90, 10, 90, 90, 10, 90, 10, 10));
            BaseFunction.RegisterGeo(db, section.ClsID, (int)GeoModelDataType.Section3d_unit, 0, 3);
            TestHost.Ui(() => GMRunTime.AddModel(G3DMappingBaseTests.App, section.URL, false));
            Activate(section.URL);
            Assert.True(TestHost.Ui(() => G3DMappingBaseTests.App.PluginContainer.PluginIsEnable(TestHost.Plugin<Inter3DPmAdjust>())));
            System.Windows.Forms.Timer refusal = TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Click<Inter3DPmAdjust>();
            TestHost.Ui(() => refusal.Stop());

            Assert.Equal(10, ((GeoAnySurface)section.GetGeometry(1)).CalRect3D().XMin, 6);
        }

        [Fact]
        public void PutInData_CopiesTheFieldRouteSourcesIntoTheProjectAndLoadsThem()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            PutIn(db);

            Loaded(FieldSources.Select(name => Opened(db, name)).ToArray());
            var iso = new SFeatureCls(db);
            iso.Open("Isoline.wl");
            Assert.Equal(140.0, Convert.ToDouble(iso.GetAtt(2).GetValue("高程")));
            Assert.False(TestHost.Ui(() => Application.OpenForms.OfType<PutInData>().Any()));
        }

        [Fact]
        public void BDModel_DrapesTheSourcesOnTheTerrainOfTheContours()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            PutIn(db);
            BaseModel(db);

            var terrain = Opened(db, "地形面");
            var regions = Opened(db, "Geopoly.wp_3D");
            Assert.Equal(2, regions.Count);
            // The west region's corners (0,0) and (0,100) lie between the contours of 100 and 140, higher to the north.
            Dots3D corners = ((GeoAnySurface)regions.GetGeometry(1)).GetPoints();
            Assert.InRange(corners.GetItem(0).Z, 100, 120);
            Assert.InRange(corners.GetItem(3).Z, 120, 140);
            var contours = Opened(db, "Isoline.wl_3D");
            Assert.Equal(140, ((GeoVarLine)contours.GetGeometry(2)).Get3Dots().GetItem(0).Z, 6);
            Loaded(terrain, regions);
        }

        [Fact]
        public void SetCNTData_BuildsTheStrataModelDownToTheMappingDepth()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            PutIn(db);
            BaseModel(db);
            string model = db.URL + "/sfcls/产状模型";
            OnGdbSave(model);
            string range = null;
            TestHost.OnDialog<RalteTecPluginModelingFun.Set_CNT_Data>(f =>
            {
                range = Ctl<Control>(f, "LABLE_DH").Text;
                EditButton(Ctl<Control>(f, "TEXT_NAME")).PerformClick();
                Ctl<Control>(f, "TEXT_DEPTH").Text = "50";
                Ctl<Button>(f, "BUTTON_OK").PerformClick();
            });
            TestHost.Click<CommandSetCNTData>();
            Assert.Equal("注：高程范围是100到140米", range);

            var bodies = Opened(db, model);
            Assert.Equal(2, bodies.Count);
            Assert.Equal(50, ((GeoAnyEntity)bodies.GetGeometry(1)).CalRect3D().ZMin, 6);
            Assert.Equal("Q", bodies.GetAtt(1).GetValue("地层"));
            Loaded(bodies);
        }

        [Fact]
        public void DIRMld_PushesTheGeologicalMapStraightDownIntoBodies()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            PutIn(db);
            BaseModel(db);
            string model = db.URL + "/sfcls/直推模型";
            OnGdbSave(model);
            TestHost.OnDialog<RalteTecPluginModelingFun.DIR_Model>(f =>
            {
                Ctl<Button>(f, "BUTTON_MLDPATH").PerformClick();
                Ctl<Control>(f, "TEXTBOX_DEP").Text = "20";
                Ctl<Button>(f, "BUTTON_OK").PerformClick();
            });
            TestHost.Click<RalteTecPluginModelingFun.CommandDIRMld>();

            var bodies = Opened(db, model);
            Assert.Equal(2, bodies.Count);
            Assert.Equal(20, ((GeoAnyEntity)bodies.GetGeometry(2)).CalRect3D().ZMin, 6);
            Loaded(bodies);
        }

        /// <summary>A flat 3D surface over (0, 0)-(100, 100) at height z.</summary>
        private static GeoAnySurface Flat(double z)
        {
            var dots = new Dots3D();
            foreach (double[] p in new[] { new[] { 0.0, 0 }, new[] { 100.0, 0 }, new[] { 100.0, 100 }, new[] { 0.0, 100 } })
                dots.Append(new Dot3D(p[0], p[1], z));
            var surface = new GeoAnySurface();
            surface.Set(dots, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            return surface;
        }

        [Fact]
        public void DIRMld_TakesItsStartingDepthOfMinusTen()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            NewClass(db, "Geopoly.wp_3D", GeomType.Surface, Flat(100));
            string model = db.URL + "/sfcls/直推模型";
            OnGdbSave(model);
            System.Windows.Forms.Timer refusal = TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.OnDialog<RalteTecPluginModelingFun.DIR_Model>(f =>
            {
                Ctl<Button>(f, "BUTTON_MLDPATH").PerformClick();
                Ctl<Button>(f, "BUTTON_OK").PerformClick();
                if (f.Visible)
                    f.Close();
            });
            TestHost.Click<RalteTecPluginModelingFun.CommandDIRMld>();
            TestHost.Ui(() => refusal.Stop());

            Assert.Equal(-10, ((GeoAnyEntity)Opened(db, model).GetGeometry(1)).CalRect3D().ZMin, 6);
        }

        [Fact]
        public void ModeCommand_BuildsTheQuaternaryBottomAndBodyUnderItsMapRegions()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            PutIn(db);
            BaseModel(db);
            var map = new SFeatureCls(db);
            map.Open("Geopoly.wp_3D");
            TestHost.Click<ModeCommand>();
            // The region picker lists the 3D regions (and the terrain) the base model made.
            var offered = new System.Collections.Generic.List<string>();
            PickGdbClass(db, "Geopoly.wp_3D", offered);
            TestHost.Ui(() =>
            {
                G3DOhterModeling form = Open<G3DOhterModeling>();
                EditButton(Ctl<Control>(form, "textBoxWPPath")).PerformClick();
                Ctl<Control>(form, "textBoxQName").Text = "Q";
                Ctl<Control>(form, "textBoxDSJDepth").Text = "10.0";
                ((CheckBox)Ctl<Control>(form, "checkBoxDSJEnt")).Checked = true;
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DOhterModeling>(), "buttonGoDSJ").PerformClick());

            var bottom = Opened(db, "第四系底面");
            Assert.Equal(1, bottom.Count);
            double top = ((GeoAnySurface)map.GetGeometry(1)).GetPoints().GetItem(0).Z;
            Assert.Equal(top - 10, ((GeoAnySurface)bottom.GetGeometry(1)).GetPoints().GetItem(0).Z, 6);
            var bodies = Opened(db, "第四系体");
            Assert.Equal(1, bodies.Count);
            Assert.Contains("地形面", offered);
        }

        [Fact]
        public void ModeCommand_TakesATwoDimensionalBoundaryAndStopsOnAnEmptyRatio()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            NewClass(db, "map3d", GeomType.Surface, Flat(100));
            NewClass(db, "建模边界", GeomType.Region, Box(0, 0, 50, 50));
            TestHost.Click<ModeCommand>();
            Func<G3DOhterModeling> form = () => Application.OpenForms.OfType<G3DOhterModeling>().Last(f => f.Visible);
            PickGdbClass(db, "map3d", new System.Collections.Generic.List<string>());
            TestHost.Ui(() => EditButton(Ctl<Control>(form(), "textBoxWPPath")).PerformClick());
            PickGdbClass(db, "建模边界", new System.Collections.Generic.List<string>());
            System.Windows.Forms.Timer refusal = TestHost.OnForm("MessageBoxForm", f => f.Close());
            string boundary = TestHost.Ui(() =>
            {
                EditButton(Ctl<Control>(form(), "textBoxRegPath")).PerformClick();
                Ctl<Control>(form(), "textBoxScale").Text = "";
                Ctl<Button>(form(), "buttonGoDSJ").PerformClick();
                string text = Ctl<Control>(form(), "textBoxRegPath").Text;
                form().Close();
                return text;
            });
            TestHost.Ui(() => refusal.Stop());

            Assert.Equal(db.URL + "/sfcls/建模边界", boundary);
            Assert.False(new SFeatureCls(db).Open("第四系底面"));
        }

        [Fact]
        public void PRBCheck_WritesAttitudesBackOntoTheBoundariesAndMergesRouteNodes()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            PutIn(db);
            SFeatureCls bounds = NewClass(db, "外推线产状", GeomType.Line), routes = NewClass(db, "路线调整", GeomType.Line);
            TestHost.Click<PRBCheckTool>();
            TestHost.Ui(() =>
            {
                G3DPRBCheck form = Open<G3DPRBCheck>();
                Action<string, string> choose = (combo, name) =>
                {
                    var c = Ctl<DevExpress.XtraEditors.ComboBoxEdit>(form, combo);
                    c.SelectedIndex = c.Properties.Items.IndexOf(name);
                };
                choose("COMBO_BOUNDARY", "BOUNDARY.WL");
                choose("COMBO_ATTITUDE", "ATTITUDE.WT");
                choose("COMBO_BOUNDARY_NEW", "外推线产状");
                choose("COMBO_ROUTING", "ROUTING.WL");
                choose("COMBO_ROUTING_NEW", "路线调整");
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DPRBCheck>(), "BUTTON_ATTITUDE").PerformClick());
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DPRBCheck>(), "BUTTON_ROUTING").PerformClick());

            Assert.Equal(1, bounds.Count);
            Assert.Equal(30.0, Convert.ToDouble(bounds.GetAtt(1).GetValue("倾角")));
            Assert.Equal(1, routes.Count);
            Assert.Equal(3, Sections(routes.GetGeometry(1)));
            TestHost.Ui(() => Open<G3DPRBCheck>().Close());
        }

        private static int Sections(IGeometry line)
        {
            return ((GeoVarLine)line).Get3Dots().Count;
        }

        private delegate void NativeProgress(uint current, int maximum, int message);

        [Fact]
        public void ProgressHandlers_TakeTheCurrentValueFirstAndStepFromTheLastPosition()
        {
            foreach (object command in new object[] { TestHost.Plugin<CommandPutInData>(), TestHost.Plugin<CommandBDModel>(), TestHost.Plugin<CommandSetCNTData>() })
            {
                TestHost.Ui(() =>
                {
                    var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    XProgress.WaitDialog dialog = XProgress.CreateWaitDialog();
                    command.GetType().GetField("dlgWait", flags).SetValue(command, dialog);
                    command.GetType().GetField("interval", flags).SetValue(command, 0);
                    var progress = new GeoProgress();
                    progress.ProgressMsg += (GeoProgress.ProgressHandler)Delegate.CreateDelegate(typeof(GeoProgress.ProgressHandler), command, "progress_ProgressMsg");
                    // The engine calls back with the current value, then the maximum.
                    Delegate engine = System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(progress.GetCallBackFuncPointer(), typeof(NativeProgress));
                    ProgressBar bar = dialog.Controls.OfType<ProgressBar>().Single();
                    int[] steps = new[] { 10, 25, 40 }.Select(v => { engine.DynamicInvoke((uint)v, 100, 0); return bar.Value; }).ToArray();
                    Assert.Equal(100, bar.Maximum);
                    Assert.Equal(new[] { 10, 15, 15 }, steps);
                    XProgress.CloseWaitDialog(ref dialog);
                });
            }
        }

        [Fact]
        public void UnitCellCommands_AreOffUnlessTheActiveLayerIsAUnitSection()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            SFeatureCls holes = ImportBoreholes(db);
            Activate(holes.URL);
            TestHost.Ui(() =>
            {
                var container = G3DMappingBaseTests.App.PluginContainer;
                Assert.False(container.PluginIsEnable(TestHost.Plugin<PmToUnitCell>()));
                Assert.False(container.PluginIsEnable(TestHost.Plugin<Inter3DPmAdjust>()));
            });
        }

        [Fact]
        public void SectionImport_RefusesASectionNameTakenInTheTarget()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            SFeatureCls first = ImportSection(db);
            string source = Section(TestHost.NewDb("T004_"), "sec1", 0, 0, 10, 0);
            TestHost.Click<SectionImportTool>();
            OnGdbFolder(source);
            TestHost.Ui(() =>
            {
                G3DSectionImport form = Open<G3DSectionImport>();
                Ctl<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPageIndex = 0;
                EditButton(Ctl<Control>(form, "textBoxMulu")).PerformClick();
            });
            OnGdbFolder(db.URL + "/ds/剖面");
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DSectionImport>(), "textBoxGDBPath")).PerformClick());
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DSectionImport>(), "buttonImport").PerformClick());

            Assert.Equal(2, first.Count);
            Assert.Equal(1000, ((GeoAnySurface)first.GetGeometry(1)).CalRect3D().XMin, 6);
            TestHost.Ui(() => Open<G3DSectionImport>().Close());
        }

        [Fact]
        public void PutInData_StaysOpenWithoutATargetDatabase()
        {
            G3DMappingBaseTests.NewProject();
            bool open = false;
            TestHost.OnDialog<PutInData>(f =>
            {
                Ctl<Control>(f, "TEXT_DB").Text = "";
                TestHost.OnForm("MessageBoxForm", m => m.Close());
                Ctl<Button>(f, "BUTTON_OK").PerformClick();
                open = f.Visible && f.DialogResult == DialogResult.None;
                f.Close();
            });
            TestHost.Click<CommandPutInData>();
            Assert.True(open);
        }

        [Fact]
        public void SectionImport_BatchKeepsItsFirstSectionTickedWhenTheFocusLeavesTheList()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            DataBase sourceDb = TestHost.NewDb("T004_");
            for (int i = 1; i <= 4; i++)
                Section(sourceDb, "sec" + i, 612000, 3398000 + 100 * i, 612100, 3398000 + 100 * i);
            TestHost.Click<SectionImportTool>();
            OnGdbFolder(sourceDb.URL);
            TestHost.Ui(() =>
            {
                G3DSectionImport form = Open<G3DSectionImport>();
                Ctl<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPageIndex = 1;
                EditButton(Ctl<Control>(form, "textBoxAllMulu")).PerformClick();
                Ctl<Control>(form, "textBoxRegName2").Focus();
                Ctl<Control>(form, "textBoxRegName2").Text = "四剖面";
            });
            OnGdbFolder(db.URL + "/ds/剖面");
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DSectionImport>(), "textBoxGDBPath2")).PerformClick());
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DSectionImport>(), "simpleButton1").PerformClick());

            Assert.Equal(8, Opened(db, "四剖面").Count);
        }

        [Fact]
        public void SectionImport_BatchOffersEverySectionOfAFolder()
        {
            string dir = Dir;
            foreach (string name in new[] { "s1定位点.wl", "s1地层区.wp", "s2定位点.wl", "s2地层区.wp" })
                File.WriteAllText(Path.Combine(dir, name), "");
            TestHost.Click<SectionImportTool>();
            OnGdbFolder(dir);
            int rows = TestHost.Ui(() =>
            {
                G3DSectionImport form = Open<G3DSectionImport>();
                Ctl<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPageIndex = 1;
                EditButton(Ctl<Control>(form, "textBoxAllMulu")).PerformClick();
                int n = Ctl<DataGridView>(form, "dataGridView").Rows.Count;
                form.Close();
                return n;
            });

            Assert.Equal(2, rows);
        }

        [Fact]
        public void SectionCheck_TakesItsFirstListedSectionWithoutSelectAll()
        {
            DataBase sourceDb = TestHost.NewDb("T004_");
            Section(sourceDb, "ew", 612000, 3398050, 612100, 3398050);
            Section(sourceDb, "ns", 612050, 3398000, 612050, 3398100, 12);
            string dir = Dir;
            TestHost.Click<SectionCheckTool>();
            OnGdbFolder(sourceDb.URL);
            TestHost.Ui(() => EditButton(Ctl<Control>(Open<G3DSectionCheckParam>(), "textBoxMulu")).PerformClick());
            OnGdbFolder(dir);
            TestHost.Ui(() =>
            {
                G3DSectionCheckParam form = Open<G3DSectionCheckParam>();
                Ctl<DevExpress.XtraEditors.CheckEdit>(form, "checkEditAutoLog").Checked = false;
                EditButton(Ctl<Control>(form, "textBox1")).PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DSectionCheckParam>(), "buttonDO").PerformClick());
            TestHost.Ui(() => Open<G3DSectionCheckParam>().Close());

            Assert.Contains(File.ReadAllLines(Path.Combine(dir, "Check.log")), l => l.Contains("层界不一致"));
        }

        [Fact]
        public void SectionCheck_WritesItsDefaultLogInTheProgramsFolder()
        {
            DataBase sourceDb = TestHost.NewDb("T004_");
            Section(sourceDb, "ew", 612000, 3398050, 612100, 3398050);
            Section(sourceDb, "ns", 612050, 3398000, 612050, 3398100, 12);
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Check.log");
            File.Delete(file);
            TestHost.Click<SectionCheckTool>();
            OnGdbFolder(sourceDb.URL);
            TestHost.Ui(() =>
            {
                G3DSectionCheckParam form = Open<G3DSectionCheckParam>();
                EditButton(Ctl<Control>(form, "textBoxMulu")).PerformClick();
                Ctl<DevExpress.XtraEditors.CheckEdit>(form, "checkEditAutoLog").Checked = false;
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => Ctl<Button>(Open<G3DSectionCheckParam>(), "buttonDO").PerformClick());
            TestHost.Ui(() => Open<G3DSectionCheckParam>().Close());

            Assert.Contains(File.ReadAllLines(file), l => l.Contains("层界不一致"));
        }

        [Fact]
        public void ZKImport_CustomFieldsHandTheChosenLayerCodeColumnToTheImport()
        {
            G3DMappingBaseTests.NewProject();
            string mdb = BoreholeSource();
            TestHost.Click<ZKImportTool>();
            TestHost.OnFileDialog(mdb);
            TestHost.Ui(() =>
            {
                G3DZKImport form = Open<G3DZKImport>();
                EditButton(Ctl<Control>(form, "textBoxAccess")).PerformClick();
                Ctl<Button>(form, "button2").PerformClick();
            });
            int[] layerColumns = null;
            TestHost.OnDialog<G3DSelZKFieldsCustom>(f =>
            {
                Ctl<Button>(f, "OK").PerformClick();
                layerColumns = f.selZKLay.ToArray();
            });
            TestHost.Ui(() =>
            {
                G3DZKImport form = Open<G3DZKImport>();
                Ctl<RadioButton>(form, "radioImportCustom").PerformClick();
                form.Close();
            });

            // HOLELAYER's columns: HOLEID, BTMDEPTH, STRATCODE (the layer code, picked by its name).
            Assert.Equal(new[] { 0, 1, 2 }, layerColumns);
        }
    }
}
