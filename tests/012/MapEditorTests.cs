// Tests of part 012 (the map editor) through its commands, map tools and dialogs as the program joins them:
// a map view is opened on a map made here, a command is clicked, the map is clicked or the dialog answered,
// then the result is read back from the feature classes, the map and the edit history.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor;
using RalteTec.MapEditor.Plugin;
using RalteTec.PluginEngine;
using Xunit;

namespace RalteTec.Tests.MapEditor
{
    public class MapEditorTests
    {
        internal static IApplication App
        {
            get { return TestHost.App; }
        }

        internal static SFeatureCls NewClass(GeomType type, params IGeometry[] geoms)
        {
            var cls = new SFeatureCls(DataBase.OpenTempDB());
            cls.Create("c" + Guid.NewGuid().ToString("N").Substring(0, 8), type);
            foreach (IGeometry geom in geoms)
                cls.Append(geom, null, null);
            return cls;
        }

        internal static VectorLayer Layer(SFeatureCls cls, string name, LayerState state = LayerState.Active)
        {
            var layer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = name, URL = cls.URL };
            layer.AttachData(cls);
            layer.State = state;
            return layer;
        }

        /// <summary>A new document with one map of the layers, shown in a map view looking at (0,0)-(100,100).</summary>
        internal static MapControl OpenMap(params MapLayer[] layers)
        {
            return TestHost.Ui(() =>
            {
                App.Document.Close(false);
                App.Document.New();
                var map = new Map { Name = "map1" };
                foreach (MapLayer layer in layers)
                    map.Append(layer);
                App.Document.GetMaps().Append(map);
                App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewMap", map);
                MapControl control = ((IMapContentsView)App.ActiveContentsView).MapControl;
                control.DispRect = new Rect(0, 0, 100, 100);
                return control;
            });
        }

        /// <summary>The window point of a map point, on the UI thread, at the view's layout then.</summary>
        internal static Point WindowPoint(MapControl control, double x, double y)
        {
            int wx = 0, wy = 0;
            control.Transformation.LpToWp(x, y, ref wx, ref wy);
            return new Point(wx, wy);
        }

        /// <summary>Clicks the map window at the map point (a press and a release of the button).</summary>
        internal static void ClickMap(MapControl control, double x, double y, MouseButtons button = MouseButtons.Left)
        {
            TestHost.Ui(() =>
            {
                TestHost.Click(control, WindowPoint(control, x, y), button);
            });
        }

        /// <summary>Sends a mouse event of the button (None: a hover) to the map window at the map point.</summary>
        internal static void Mouse(MapControl control, string name, double x, double y, MouseButtons button = MouseButtons.Left)
        {
            TestHost.Ui(() =>
            {
                Point p = WindowPoint(control, x, y);
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { new MouseEventArgs(button, 1, p.X, p.Y, 0) });
            });
        }

        internal static void Run<T>() where T : class, ICommand
        {
            TestHost.Ui(() => TestHost.Plugin<T>().OnClick());
        }

        /// <summary>Presses the button at one map point, moves to another and releases it there, in one step of the window (the
        /// view is not laid out again within it); gives how far apart in x the pixels pressed and released are on the map.</summary>
        internal static double DragMap(MapControl control, double x0, double y0, double x1, double y1)
        {
            return TestHost.Ui(() =>
            {
                Point a = WindowPoint(control, x0, y0), b = WindowPoint(control, x1, y1);
                Action<string, Point> send = (name, p) => typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
                send("OnMouseDown", a);
                send("OnMouseMove", new Point((a.X + b.X) / 2, (a.Y + b.Y) / 2));
                send("OnMouseMove", b);
                send("OnMouseUp", b);
                return control.Transformation.WpToLp(b.X, b.Y).X - control.Transformation.WpToLp(a.X, a.Y).X;
            });
        }

        /// <summary>Selects the features of the layer (all ids given) in the map's select set.</summary>
        internal static void SelectIds(MapControl control, MapLayer layer, params long[] ids)
        {
            TestHost.Ui(() =>
            {
                SelectSet set = control.ActiveMap.GetSelectSet();
                set.Clear();
                set.Append(layer, ids.ToList());
            });
        }

        internal static int Selected(MapControl control)
        {
            return TestHost.Ui(() => control.ActiveMap.GetSelectSet().Get().Sum(i => i.IDList.Count));
        }

        internal static Dot3D PointOf(SFeatureCls cls, long id)
        {
            return TestHost.Ui(() =>
            {
                IGeometry geometry = cls.GetGeometry(id);
                if (geometry is Dot)
                    return new Dot3D(((Dot)geometry).X, ((Dot)geometry).Y, 0);
                if (geometry is GeoPoint)
                    return ((GeoPoint)geometry).Dot;
                return ((GeoPoints)geometry).GetDots().GetItem(0);
            });
        }

        /// <summary>A single line through the points (x0,y0,x1,y1,...), as the line input tools store it.</summary>
        internal static GeoVarLine VarLine(params double[] xy)
        {
            var dots = new Dots3D();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                dots.Append(xy[i], xy[i + 1], 0);
            return new GeoVarLine(dots);
        }

        /// <summary>A polyline through the points (x0,y0,x1,y1,...).</summary>
        internal static GeoLines Line(params double[] xy)
        {
            var dots = new Dots3D();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                dots.Append(xy[i], xy[i + 1], 0);
            var lines = new GeoLines();
            lines.Append(new GeoVarLine(dots));
            return lines;
        }

        /// <summary>A rectangle region.</summary>
        internal static GeoPolygon Box(double x0, double y0, double x1, double y1)
        {
            var polygon = new GeoPolygon();
            polygon.Append(Line(x0, y0, x1, y0, x1, y1, x0, y1, x0, y0));
            return polygon;
        }

        /// <summary>The vertices of a feature (the first line of a line, the outer ring of a region, or the point).</summary>
        internal static List<Dot> Vertices(IVectorCls cls, long id)
        {
            return TestHost.Ui(() =>
            {
                IGeometry geometry = cls.GetGeometry(id);
                var result = new List<Dot>();
                Dots dots = null;
                if (geometry is GeoLines)
                    dots = ((GeoLines)geometry).GetLine(0).Get2Dots();
                else if (geometry is GeoPolygon)
                    dots = ((GeoPolygon)geometry).Get(0).GetLine(0).Get2Dots();
                else if (geometry is IGeoLine)
                    dots = ((IGeoLine)geometry).Get2Dots();
                else if (geometry is Dot)
                    result.Add((Dot)geometry);
                for (int i = 0; dots != null && i < dots.Count; i++)
                    result.Add(dots.GetItem(i));
                return result;
            });
        }

        internal static List<long> Ids(IVectorCls cls)
        {
            return TestHost.Ui(() =>
            {
                var ids = new List<long>();
                RecordSet set = cls.Select((QueryDef)null);
                for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                    ids.Add(set.CurrentID);
                return ids;
            });
        }

        [Fact]
        public void InputBrokenLine_ClicksOnTheMap_AppendALineToTheEditableLayer()
        {
            var cls = NewClass(GeomType.Line);
            MapControl control = OpenMap(Layer(cls, "lines"));
            Run<InputBrokenLine>();
            ClickMap(control, 10, 10);
            ClickMap(control, 50, 20);
            ClickMap(control, 80, 60);
            ClickMap(control, 80, 60, MouseButtons.Right);
            Assert.Equal(1, cls.Count);
        }

        private static IEnumerable<string> Keys(IItem[] items)
        {
            foreach (IItem item in items ?? new IItem[0])
            {
                var sub = item as SubItem;
                if (sub == null)
                    yield return item.Key;
                else
                    foreach (string key in Keys(sub.Items))
                        yield return key;
            }
        }

        [Fact]
        public void Start_RegistersTheMenusToolBarsAndDocks_AndEveryBarItemIsAPlugin()
        {
            PluginContainer container = App.PluginContainer;
            Assert.True(container.MenuBars.ContainsKey(typeof(LineEditMenuBar).ToString()));
            Assert.True(container.ToolBars.ContainsKey(typeof(RegEditToolBar).ToString()));
            Assert.True(container.DockWindows.ContainsKey(typeof(DwPropertyView).ToString()));
            var bars = container.MenuBars.Values.Cast<IBar>().Concat(container.ToolBars.Values)
                .Where(b => b.GetType().Assembly == typeof(InitPlugin).Assembly);
            var missing = bars.SelectMany(b => Keys(b.IItems).Select(k => b.GetType().Name + ":" + k))
                .Where(k => { string key = k.Substring(k.IndexOf(':') + 1); return !container.Plugins.ContainsKey(key) && !container.SubItems.ContainsKey(key); })
                .ToList();
            Assert.True(missing.Count == 0, string.Join("\n", missing));
        }

        /// <summary>The entries (class names) of the item's workspace-tree context menu, sub-menus opened.</summary>
        private static List<string> MenuEntries(DocumentItem item)
        {
            return TestHost.Ui(() =>
            {
                var names = new List<string>();
                Action<ToolStripItemCollection> walk = null;
                walk = items =>
                {
                    foreach (ToolStripMenuItem entry in items.OfType<ToolStripMenuItem>())
                    {
                        if (entry.Tag != null)
                            names.Add(entry.Tag.GetType().Name);
                        walk(entry.DropDownItems);
                    }
                };
                walk(RalteTec.WorkSpace.WorkSpacePanel.Tree.BuildMenu(item).Items);
                return names;
            });
        }

        [Fact]
        public void LayerMenu_HasTheEditorsEntries_AndBrowseAttributesShowsTheRows()
        {
            var cls = NewClass(GeomType.Point, new Dot(1, 1), new Dot(2, 2), new Dot(3, 3));
            VectorLayer layer = Layer(cls, "pts");
            OpenMap(layer);
            List<string> entries = MenuEntries(layer);
            foreach (string name in new[] { "LookRecords", "ThemeManager", "ModifyUniform", "LayerEditSubItem" })
                Assert.Contains(name, entries);
            TestHost.ClickMenu("LookRecords", layer);
            var dock = TestHost.Plugin<DwPropertyView>();
            DataGridView grid = TestHost.Ui(() => dock.ChildHWND.Controls.Find("attControl", true).First().Controls.OfType<DataGridView>().First());
            Assert.Equal(3, TestHost.Ui(() => grid.Rows.Count));
            // Once its tab is closed (a middle click, the host's close), Browse attributes shows the dock again, in front, with the rows.
            TestHost.Ui(() =>
            {
                var tabs = (TabControl)dock.ChildHWND.Parent.Parent;
                Rectangle tab = tabs.GetTabRect(tabs.TabPages.IndexOf((TabPage)dock.ChildHWND.Parent));
                TestHost.Click(tabs, new Point(tab.X + tab.Width / 2, tab.Y + tab.Height / 2), MouseButtons.Middle);
            });
            Assert.Null(TestHost.Plugin<DwPropertyView>());
            TestHost.ClickMenu("LookRecords", layer);
            Assert.Same(dock, TestHost.Plugin<DwPropertyView>());
            Assert.True(TestHost.Ui(() => dock.ChildHWND.Parent is TabPage page && ((TabControl)page.Parent).SelectedTab == page && page.Parent.Visible));
            Assert.Equal(3, TestHost.Ui(() => grid.Rows.Count));
        }

        [Fact]
        public void Select0_ClickOnAPoint_SelectsIt()
        {
            var cls = NewClass(GeomType.Point, new Dot(50, 50), new Dot(10, 90));
            MapControl control = OpenMap(Layer(cls, "pts"));
            Run<Select0>();
            ClickMap(control, 50, 50);
            Assert.Equal(1, Selected(control));
        }

        [Fact]
        public void Delete_ClickOnAFeature_DeletesIt_AndUndoBringsItBack()
        {
            var cls = NewClass(GeomType.Point, new Dot(50, 50), new Dot(10, 90));
            MapControl control = OpenMap(Layer(cls, "pts"));
            Run<RalteTec.MapEditor.Plugin.Delete>();
            ClickMap(control, 50, 50);
            Assert.Equal(1, cls.Count);
            TestHost.Ui(() => control.EditHistory.Undo());
            Assert.Equal(2, cls.Count);
        }

        // The input tools append what is clicked to the active layer of its kind, not to the map's first layer, and register the
        // map with the view's history between Start and End: what they append is that step.
        [Fact]
        public void InputPntDefaultAndInputBrokenReg_ClicksAppendAPointAndARegion_UndoTakesEachBack_AndRedoPutsItBack()
        {
            var pts = NewClass(GeomType.Point);
            var regs = NewClass(GeomType.Region);
            VectorLayer regsLayer = Layer(regs, "regs", LayerState.Editable);
            MapControl control = OpenMap(Layer(pts, "pts"), regsLayer);
            Run<InputPntDefault>();
            ClickMap(control, 30, 40);
            TestHost.Ui(() => regsLayer.State = LayerState.Active);
            Run<InputBrokenReg>();
            ClickMap(control, 10, 10);
            ClickMap(control, 60, 10);
            ClickMap(control, 60, 60);
            ClickMap(control, 60, 60, MouseButtons.Right);
            Assert.Equal(new[] { 1, 1 }, new[] { pts.Count, regs.Count });
            TestHost.Click<RalteTec.WorkSpace.Plugin.Undo>();
            Assert.Equal(new[] { 1, 0 }, new[] { pts.Count, regs.Count });
            TestHost.Click<RalteTec.WorkSpace.Plugin.Undo>();
            Assert.Equal(new[] { 0, 0 }, new[] { pts.Count, regs.Count });
            TestHost.Click<RalteTec.WorkSpace.Plugin.Redo>();
            TestHost.Click<RalteTec.WorkSpace.Plugin.Redo>();
            Assert.Equal(new[] { 1, 1 }, new[] { pts.Count, regs.Count });
            Dot3D dot = PointOf(pts, pts.Select((QueryDef)null).CurrentID);
            Assert.InRange(dot.X, 29, 31);
            Assert.InRange(dot.Y, 39, 41);
        }

        [Fact]
        public void InputRegParamSet_ItsDialogsPolylineAnswered_ClicksAppendARegion()
        {
            var cls = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(cls, "regs"));
            TestHost.OnDialog<InputSelectForm>(form => ((Button)form.AcceptButton).PerformClick());
            Run<InputRegParamSet>();
            ClickMap(control, 10, 10);
            ClickMap(control, 60, 10);
            ClickMap(control, 60, 60);
            ClickMap(control, 60, 60, MouseButtons.Right);
            Assert.Equal(1, cls.Count);
        }

        [Fact]
        public void InputAnnoDef_ClickAndTextAppendAnAnnotation()
        {
            var cls = new AnnotationCls(DataBase.OpenTempDB());
            cls.Create("a" + Guid.NewGuid().ToString("N").Substring(0, 8));
            var layer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = "anns", URL = cls.URL };
            layer.AttachData(cls);
            layer.State = LayerState.Active;
            MapControl control = OpenMap(layer);
            Run<InputAnnoDef>();
            TestHost.OnDialog<RalteTec.MapEditor.InputAnnForm>(form =>
            {
                form.Controls.Find("comboBoxEdit_Content", true).First().Text = "Granite";
                ((Button)form.Controls.Find("simpleButton_OK", true).First()).PerformClick();
            });
            ClickMap(control, 20, 20);
            Assert.Equal(1, cls.Count);
            Assert.StartsWith("Granite", System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings["AnnText"].Value);
        }

        [Fact]
        public void MoveLine_DragMovesTheSelectedLine()
        {
            var cls = NewClass(GeomType.Point, new Dot(50, 50));
            VectorLayer layer = Layer(cls, "pts");
            MapControl control = OpenMap(layer);
            Run<MovePnt>();
            ClickMap(control, 50, 50);
            DragMap(control, 50, 50, 70, 60);
            Dot3D dot = PointOf(cls, 1);
            Assert.InRange(dot.X, 69, 71);
            Assert.InRange(dot.Y, 59, 61);
        }

        // A copy dragged to its place is one step: one undo takes the copy away, leaving no unmoved copy on the original.
        [Fact]
        public void CopyPnt_DragCopiesTheSelectedPoint_AndOneUndoTakesTheCopyAway()
        {
            var cls = NewClass(GeomType.Point, new Dot(50, 50));
            VectorLayer layer = Layer(cls, "pts");
            MapControl control = OpenMap(layer);
            SelectIds(control, layer, 1);
            Run<CopyPnt>();
            DragMap(control, 50, 50, 70, 60);
            Assert.Equal(2, cls.Count);
            TestHost.Ui(() => control.EditHistory.Undo());
            Assert.Equal(1, cls.Count);
            Dot3D dot = PointOf(cls, Ids(cls)[0]);
            Assert.Equal(50, dot.X, 6);
            Assert.Equal(50, dot.Y, 6);
        }


        /// <summary>A line class of the reference named, its map shown looking at the range.</summary>
        private static MapControl OpenMapOf(string sref, Rect view)
        {
            SFeatureCls cls = NewClass(GeomType.Line);
            cls.SrID = cls.GDataBase.SpatialRefMng.GetID(sref);
            MapControl control = OpenMap(Layer(cls, "lines"));
            TestHost.Ui(() => control.DispRect = view);
            return control;
        }

        /// <summary>Measures with the command by clicks at the points and a right click: the length's and the area's texts.</summary>
        private static string[] Measure<T>(MapControl control, params double[] xy) where T : class, ICommand
        {
            Run<T>();
            string[] texts = null;
            TestHost.OnDialog<MeasureDisOrAreaForm>(form =>
            {
                texts = new[] { "textEdit_Length", "textEdit_Area" }.Select(n => TestHost.Field<Control>(form, n).Text).ToArray();
                form.Close();
            });
            for (int i = 0; i < xy.Length; i += 2)
                ClickMap(control, xy[i], xy[i + 1]);
            ClickMap(control, xy[xy.Length - 2], xy[xy.Length - 1], MouseButtons.Right);
            return texts;
        }

        [Fact]
        public void DisMeasure_ClicksThenRightClick_ShowTheLength()
        {
            MapControl control = OpenMapOf("高斯大地坐标系_西安80_39带3_北", new Rect(0, 0, 100, 100));
            string text = Measure<DisMeasure>(control, 10, 10, 40, 50)[0];
            Assert.EndsWith(" m", text);
            Assert.InRange(double.Parse(text.Replace(" m", "")), 49, 51);
        }

        // On a map in degrees: the geodesics on the ground, 1927.3 km along 30° N from 100° to 120° E and 2220.7 km up 120° E
        // to 50° N (2782.7 km back), and the 1977428 km² between the three edges as drawn (Xi'an 1980 ellipsoid); a click lands
        // within half a pixel of its point, some 0.08°, so the lengths are taken to 2% and the area to 4%.
        [Fact]
        public void MeasureOnAGeographicMap_GivesMetresAndSquareMetresOnTheGround()
        {
            MapControl control = OpenMapOf("地理坐标系(西安)_度", new Rect(99, 29, 121, 51));
            string length = Measure<DisMeasure>(control, 100, 30, 120, 30, 120, 50)[0];
            string[] area = Measure<MeasureArea>(control, 100, 30, 120, 30, 120, 50);
            Assert.EndsWith(" m", length);
            Assert.InRange(double.Parse(length.Replace(" m", "")), 4147990 * 0.98, 4147990 * 1.02);
            Assert.InRange(double.Parse(area[0].Replace(" m", "")), 6930648 * 0.98, 6930648 * 1.02);
            Assert.EndsWith(" m²", area[1]);
            Assert.InRange(double.Parse(area[1].Replace(" m²", "")), 1977428e6 * 0.96, 1977428e6 * 1.04);
        }

        // A right click after the vertex alone drops it: the vertex and arms clicked next measure their own angle (90° here).
        [Fact]
        public void MeasureAngle_ARightClickAfterTheVertexAlone_StartsAgain()
        {
            MapControl control = OpenMapOf("高斯大地坐标系_西安80_39带3_北", new Rect(0, 0, 100, 100));
            Run<MeasureAngle>();
            ClickMap(control, 10, 80);
            Mouse(control, "OnMouseMove", 20, 80, MouseButtons.None);
            ClickMap(control, 20, 80, MouseButtons.Right);
            string message = null;
            TestHost.OnForm("MessageBoxForm", f =>
            {
                message = TestHost.Field<string>(f, "msgbox_text");
                f.Close();
            });
            ClickMap(control, 50, 50);
            ClickMap(control, 80, 50);
            Mouse(control, "OnMouseMove", 50, 80, MouseButtons.None);
            ClickMap(control, 50, 80, MouseButtons.Right);
            Assert.Contains(" 90.00", message);
        }

        [Fact]
        public void Combinate_TwoSelectedLines_BecomeOneNewLine()
        {
            var cls = NewClass(GeomType.Line, Line(10, 10, 20, 20), Line(30, 30, 40, 40));
            VectorLayer layer = Layer(cls, "lines");
            MapControl control = OpenMap(layer);
            SelectIds(control, layer, 1, 2);
            Run<Combinate>();
            TestHost.OnDialog<CombinateForm>(form => { form.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().First().SelectedIndex = 2; form.DialogResult = DialogResult.OK; });
            TestHost.Ui(() => control.ActiveTool.OnContextMenu(10, 10));
            Assert.Equal(1, cls.Count);
        }

        [Fact]
        public void OriginMiirror_SelectThenOriginThenRightClick_AddsTheMirroredCopy()
        {
            var cls = NewClass(GeomType.Point, new Dot(30, 30));
            MapControl control = OpenMap(Layer(cls, "pts"));
            Run<OriginMiirror>();
            ClickMap(control, 30, 30);
            ClickMap(control, 50, 50);
            ClickMap(control, 50, 50, MouseButtons.Right);
            Assert.Equal(2, cls.Count);
            Dot3D copy = PointOf(cls, Ids(cls).Last());
            Assert.InRange(copy.X, 69, 71);
            Assert.InRange(copy.Y, 69, 71);
        }

        [Fact]
        public void FormatBrush_SelectedFeatureStyleIsBrushedOntoTheClickedOne()
        {
            var cls = NewClass(GeomType.Point);
            TestHost.Ui(() =>
            {
                cls.Append(new Dot(20, 20), null, new RalteTec.GeoObjects.Info.PntInfo { SymID = 7, Width = 3 });
                cls.Append(new Dot(60, 60), null, new RalteTec.GeoObjects.Info.PntInfo { SymID = 1, Width = 1 });
            });
            VectorLayer layer = Layer(cls, "pts");
            MapControl control = OpenMap(layer);
            SelectIds(control, layer, 1);
            Run<FormatBrush>();
            ClickMap(control, 60, 60);
            Assert.Equal(7, TestHost.Ui(() => ((RalteTec.GeoObjects.Info.PntInfo)cls.GetInfo(2)).SymID));
        }

        [Fact]
        public void FormatBrush_ActivatedAgain_StillBrushesTheStyleTakenFromTheSelection()
        {
            var cls = NewClass(GeomType.Point);
            TestHost.Ui(() =>
            {
                cls.Append(new Dot(20, 20), null, new RalteTec.GeoObjects.Info.PntInfo { SymID = 7, Width = 3 });
                cls.Append(new Dot(60, 60), null, new RalteTec.GeoObjects.Info.PntInfo { SymID = 1, Width = 1 });
            });
            VectorLayer layer = Layer(cls, "pts");
            MapControl control = OpenMap(layer);
            SelectIds(control, layer, 1);
            Run<FormatBrush>();
            TestHost.Ui(() =>
            {
                GISBasTool brush = control.ActiveTool;
                control.SetBasTool(null);
                control.SetBasTool(brush);
            });
            ClickMap(control, 60, 60);
            Assert.Equal(7, TestHost.Ui(() => ((RalteTec.GeoObjects.Info.PntInfo)cls.GetInfo(2)).SymID));
        }

        [Fact]
        public void MultiPolygonCls_ClipsTheLayersBySelectedRegion_IntoNewClasses()
        {
            var regions = NewClass(GeomType.Region, Box(0, 0, 50, 50));
            var lines = NewClass(GeomType.Line, Line(-20, 25, 80, 25), Line(60, 60, 90, 90));
            VectorLayer regLayer = Layer(regions, "clipper", LayerState.Visible);
            VectorLayer linLayer = Layer(lines, "lines", LayerState.Visible);
            MapControl control = OpenMap(regLayer, linLayer);
            SelectIds(control, regLayer, 1);
            string dest = null;
            TestHost.OnForm("ClipForm", form =>
            {
                var table = (System.Data.DataTable)form.GetType().GetField("dataTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                foreach (System.Data.DataRow row in table.Rows)
                    row[0] = row[4] == linLayer;
                dest = table.Rows.Cast<System.Data.DataRow>().First(r => r[4] == linLayer)[2] as string;
                form.Controls.Find("simpleButton_Clip", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            Run<MultiPolygonCls>();
            var clipped = new SFeatureCls(lines.GDataBase);
            Assert.True(TestHost.Ui(() => clipped.Open(dest)));
            Assert.Equal(1, clipped.Count);
            List<Dot> dots = Vertices(clipped, Ids(clipped)[0]);
            Assert.Equal(0, dots.First().X, 6);
            Assert.Equal(50, dots.Last().X, 6);
        }

        // A layer the map holds with no URL (no class behind it) gets its row in the clip dialog, named as the layer.
        [Fact]
        public void MultiPolygonCls_AMapLayerWithoutAUrl_IsListedInTheClipDialog()
        {
            var regions = NewClass(GeomType.Region, Box(0, 0, 50, 50));
            VectorLayer regLayer = Layer(regions, "clipper", LayerState.Visible);
            var bare = new VectorLayer(VectorLayerType.SFClsLayer) { Name = "bare" };
            MapControl control = OpenMap(regLayer, bare);
            SelectIds(control, regLayer, 1);
            string dest = null;
            TestHost.OnForm("ClipForm", form =>
            {
                var table = (System.Data.DataTable)form.GetType().GetField("dataTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                dest = table.Rows.Cast<System.Data.DataRow>().First(r => r[4] == bare)[2] as string;
                form.Close();
            });
            Run<MultiPolygonCls>();
            Assert.StartsWith("bare_Clip", dest);
        }

        [Fact]
        public void KeybordMapCov_MovesEveryFeatureByTheEnteredOffset()
        {
            var cls = NewClass(GeomType.Point, new Dot(10, 10));
            MapControl control = OpenMap(Layer(cls, "pts"));
            TestHost.OnDialog<GraphChangeForm>(form =>
            {
                ((DevExpress.XtraEditors.SpinEdit)form.Controls.Find("spinEdit_Dx", true).First()).Value = 5;
                ((DevExpress.XtraEditors.SpinEdit)form.Controls.Find("spinEdit_Dy", true).First()).Value = -2;
                form.DialogResult = DialogResult.OK;
            });
            Run<KeybordMapCov>();
            Dot3D dot = PointOf(cls, 1);
            Assert.Equal(15, dot.X, 6);
            Assert.Equal(8, dot.Y, 6);
        }

        [Fact]
        public void BufferAnalyse_MakesARegionAroundEachPointInANewLayer()
        {
            var cls = NewClass(GeomType.Point, new Dot(50, 50));
            MapControl control = OpenMap(Layer(cls, "pts"));
            SFeatureCls result = null;
            TestHost.OnDialog<BufferAnalyForm>(form =>
            {
                ((DevExpress.XtraEditors.SpinEdit)form.Controls.Find("spinEdit_Radius", true).First()).Value = 10;
                form.Controls.Find("simpleButton_OK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
                result = form.Result;
            });
            Run<BufferAnalyse>();
            Assert.Equal(1, result.Count);
            Rect box = TestHost.Ui(() => result.GetGeometry(Ids(result)[0]).CalRect());
            Assert.Equal(40, box.XMin, 3);
            Assert.Equal(60, box.XMax, 3);
            Assert.Equal(2, TestHost.Ui(() => control.ActiveMap.LayerCount));
        }

        [Fact]
        public void SpatialQuery_SelectsThePointsInsideTheRegions()
        {
            var pts = NewClass(GeomType.Point, new Dot(10, 10), new Dot(80, 80), new Dot(20, 30));
            var regs = NewClass(GeomType.Region, Box(0, 0, 50, 50));
            MapControl control = OpenMap(Layer(pts, "pts", LayerState.Visible), Layer(regs, "regs", LayerState.Visible));
            TestHost.OnDialog<RalteTec.MapEditor.Plugin.SpatialQueryForm>(form =>
            {
                ((DevExpress.XtraEditors.ComboBoxEdit)form.Controls.Find("comboBoxEdit_QueryLayer", true).First()).SelectedIndex = 0;
                ((DevExpress.XtraEditors.ComboBoxEdit)form.Controls.Find("comboBoxEdit_Relation", true).First()).SelectedIndex = 2;
                ((DevExpress.XtraEditors.ComboBoxEdit)form.Controls.Find("comboBoxEdit_ReferLayer", true).First()).SelectedIndex = 1;
                form.Controls.Find("simpleButton_OK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            Run<SpatialQuery>();
            Assert.Equal(new long[] { 1, 3 }, TestHost.Ui(() => control.ActiveMap.GetSelectSet().Get().SelectMany(i => i.IDList).OrderBy(i => i).ToArray()));
        }

        [Fact]
        public void DeletePointOnLine_SelectLineClickVertexThenSave_RemovesTheVertex()
        {
            var cls = NewClass(GeomType.Line, Line(10, 10, 50, 50, 90, 10));
            MapControl control = OpenMap(Layer(cls, "lines"));
            Run<DeletePointOnLine>();
            ClickMap(control, 30, 30);
            ClickMap(control, 50, 50);
            TestHost.Ui(() => control.ActiveTool.OnContextMenu(0, 0));
            Assert.Equal(2, Vertices(cls, 1).Count);
        }

        [Fact]
        public void CutLine_ClicksOnALine_CutItThereIntoPieces()
        {
            var cls = NewClass(GeomType.Line, Line(10, 50, 90, 50));
            MapControl control = OpenMap(Layer(cls, "lines"));
            Run<CutLine>();
            ClickMap(control, 50, 50);
            TestHost.Ui(() => control.ActiveTool.OnContextMenu(0, 0));
            Assert.Equal(2, cls.Count);
        }

        [Fact]
        public void SmoothLine_ClickedLineGetsMoreVertices()
        {
            var cls = NewClass(GeomType.Line, Line(10, 10, 50, 80, 90, 10));
            MapControl control = OpenMap(Layer(cls, "lines"));
            TestHost.OnDialog<SmoothForm>(form => form.DialogResult = DialogResult.OK);
            Run<SmoothLine>();
            ClickMap(control, 30, 45);
            Assert.True(Vertices(cls, 1).Count > 3);
        }

        [Fact]
        public void SmoothLineMutual_AfterALineLeftWithOnePick_TheNextLinePickedTwiceIsSmoothed()
        {
            var cls = NewClass(GeomType.Line, Line(10, 20, 30, 30, 50, 20, 70, 30, 90, 20), Line(10, 70, 30, 80, 50, 70, 70, 80, 90, 70));
            MapControl control = OpenMap(Layer(cls, "lines"));
            TestHost.OnDialog<SmoothForm>(form => { form.SmoothMutual = true; form.DialogResult = DialogResult.OK; });
            Run<SmoothLine>();
            ClickMap(control, 20, 25);
            ClickMap(control, 50, 50, MouseButtons.Right);
            ClickMap(control, 20, 75);
            ClickMap(control, 80, 75);
            Assert.Equal(5, Vertices(cls, 1).Count);
            Assert.True(Vertices(cls, 2).Count > 7);
        }

        /// <summary>An annotation layer with a text annotation at each (x, y, text).</summary>
        internal static VectorLayer AnnLayer(out AnnotationCls cls, params object[] xyText)
        {
            var anns = new AnnotationCls(DataBase.OpenTempDB());
            anns.Create("a" + Guid.NewGuid().ToString("N").Substring(0, 8));
            for (int i = 0; i + 2 < xyText.Length; i += 3)
                anns.Append(new TextAnno { AnchorDot = new Dot(Convert.ToDouble(xyText[i]), Convert.ToDouble(xyText[i + 1])), Text = (string)xyText[i + 2] }, null, null);
            cls = anns;
            var layer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = "anns", URL = anns.URL };
            layer.AttachData(anns);
            layer.State = LayerState.Active;
            return layer;
        }

        [Fact]
        public void ClearReptPnt_DeletesThePointsRepeatingAnEarlierOne()
        {
            var cls = NewClass(GeomType.Point, new Dot(50, 50), new Dot(50, 50), new Dot(10, 90));
            OpenMap(Layer(cls, "pts"));
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            Run<ClearReptPnt>();
            Assert.Equal(new long[] { 1, 3 }, Ids(cls).ToArray());
        }

        [Fact]
        public void LinkString_TheSecondClickedTextIsJoinedToTheFirst()
        {
            AnnotationCls cls;
            MapControl control = OpenMap(AnnLayer(out cls, 20, 20, "Gran", 60, 60, "ite"));
            Run<LinkString>();
            ClickMap(control, 20, 20);
            ClickMap(control, 60, 60);
            Assert.Equal(1, cls.Count);
            Assert.Equal("Granite", TestHost.Ui(() => ((GeoAnno)cls.GetGeometry(1)).Text));
        }

        // A text picked and then the tool cancelled is no longer the first text: the next two picked are joined, the first kept.
        [Fact]
        public void LinkString_AfterACancel_TheNextTwoClickedTextsAreJoined_AndTheTextPickedBeforeStays()
        {
            AnnotationCls cls;
            MapControl control = OpenMap(AnnLayer(out cls, 20, 20, "Slate", 50, 50, "Gran", 80, 80, "ite"));
            Run<LinkString>();
            ClickMap(control, 20, 20);
            TestHost.Ui(() => control.ActiveTool.Close());
            ClickMap(control, 50, 50);
            ClickMap(control, 80, 80);
            Assert.Equal(new[] { "Granite", "Slate" }, TestHost.Ui(() => Ids(cls).Select(id => ((GeoAnno)cls.GetGeometry(id)).Text).OrderBy(t => t).ToArray()));
        }

        [Fact]
        public void ClearShortLine_ListsTheLinesShorterThanTheLength_AndClearDeletesThem()
        {
            var cls = NewClass(GeomType.Line, Line(10, 10, 12, 10), Line(10, 50, 90, 50));
            OpenMap(Layer(cls, "lines"));
            TestHost.OnDialog<ShortArcForm>(form => { form.Controls.OfType<DevExpress.XtraEditors.SpinEdit>().Single().Controls.OfType<NumericUpDown>().Single().Text = "5"; form.DialogResult = DialogResult.OK; });
            Run<ClearShortLine>();
            TestHost.Ui(() =>
            {
                TopoCheckInfoForm form = System.Windows.Forms.Application.OpenForms.OfType<TopoCheckInfoForm>().Single();
                form.Controls.Find("simpleButton_Clear", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
                form.Close();
            });
            Assert.Equal(new long[] { 2 }, Ids(cls).ToArray());
        }

        [Fact]
        public void ArcToLine_TheRegionsBoundaryIsWrittenToTheLineLayer_LeavingTheRegionLayersClassOpenAndTheStepToUndo()
        {
            var regs = NewClass(GeomType.Region, Box(10, 10, 60, 60));
            var lines = NewClass(GeomType.Line);
            MapControl control = OpenMap(Layer(NewClass(GeomType.Point), "pts", LayerState.Editable), Layer(regs, "regs"), Layer(lines, "lines", LayerState.Editable));
            TestHost.OnDialog<RegToLinForm>(form => form.Controls.Find("simpleButton_OK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick());
            Run<ArcToLine>();
            Assert.Equal(1, lines.Count);
            Assert.Equal(5, Vertices(lines, Ids(lines)[0]).Count);
            Assert.True(regs.HasOpen());
            Assert.True(TestHost.Ui(() => control.EditHistory.Undo()));
            Assert.Equal(0, lines.Count);
        }

        [Fact]
        public void ArcToLine_IntoANewLayer_WritesEachLinesLengthIntoItsLengthField()
        {
            DataBase db = TestHost.NewDb("T012_");
            var regs = new SFeatureCls(db);
            regs.Create("regs", GeomType.Region);
            regs.Append(Box(10, 10, 60, 60), null, null);
            regs.Append(Box(70, 10, 80, 30), null, null);
            MapControl control = OpenMap(Layer(regs, "regs"));
            TestHost.OnDialog<RegToLinForm>(form =>
            {
                ((DevExpress.XtraEditors.CheckEdit)form.Controls.Find("checkEdit_New", true).First()).Checked = true;
                form.Controls.Find("simpleButton_OK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            TestHost.OnDialog<RalteTec.UI.Controls.GDBSaveFileDialog>(f => { f.FileName = db.URL + "/sfcls/bounds"; f.DialogResult = DialogResult.OK; });
            Run<ArcToLine>();
            IVectorCls lines = TestHost.Ui(() => control.ActiveMap.get_Layer(1).GetData() as IVectorCls);
            Assert.Equal(new[] { 60.0, 200.0 }, TestHost.Ui(() => Ids(lines).Select(id => Math.Round(Convert.ToDouble(lines.GetAtt(id).get_FldVal("mpLength")), 6)).OrderBy(x => x).ToArray()));
        }

        [Fact]
        public void GalleryInputRegion_RectangleKind_TwoCornersAppendARectangle()
        {
            var cls = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(cls, "regs"));
            TestHost.Ui(() =>
            {
                var gallery = (GalleryInputRegion)App.PluginContainer.Galleries[typeof(GalleryInputRegion).ToString()];
                gallery.ItemClick(gallery.GalleryItems[5]);
            });
            ClickMap(control, 10, 10);
            ClickMap(control, 50, 40);
            Assert.Equal(1, cls.Count);
            Rect box = TestHost.Ui(() => cls.GetGeometry(Ids(cls)[0]).CalRect());
            Assert.Equal(10, box.XMin, 0);
            Assert.Equal(40, box.YMax, 0);
        }

        // Full view of a map with a layer of an empty class beside one of data is centred on the data, not on a range from 0,0 to it.
        [Fact]
        public void Restore_AMapWithAnEmptyLayer_FitsTheOtherLayersData()
        {
            MapControl control = OpenMap(Layer(NewClass(GeomType.Point), "empty"), Layer(NewClass(GeomType.Region, Box(200, 200, 300, 300)), "regs"));
            TestHost.Click<RalteTec.WorkSpace.Plugin.Restore>();
            Rect shown = TestHost.Ui(() => control.DispRect);
            Assert.Equal(new[] { 250.0, 250 }, new[] { Math.Round((shown.XMin + shown.XMax) / 2), Math.Round((shown.YMin + shown.YMax) / 2) });
        }

        // Pressed at one corner and moved, the rectangle follows the mouse (drawn on the view); released at the other, it is appended.
        [Fact]
        public void GalleryInputRegion_RectangleKind_DraggedBetweenCorners_ShowsTheBoxAndAppendsIt()
        {
            var cls = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(cls, "regs"));
            TestHost.Ui(() =>
            {
                var gallery = (GalleryInputRegion)App.PluginContainer.Galleries[typeof(GalleryInputRegion).ToString()];
                gallery.ItemClick(gallery.GalleryItems[5]);
            });
            Action<string, double, double> send = (name, x, y) => TestHost.Ui(() =>
            {
                Point p = WindowPoint(control, x, y);
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
            });
            send("OnMouseDown", 10, 10);
            send("OnMouseMove", 50, 40);
            int dark = TestHost.Ui(() =>
            {
                Point a = WindowPoint(control, 10, 10), b = WindowPoint(control, 50, 40);
                using (var shown = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(shown, new Rectangle(0, 0, control.Width, control.Height));
                    return Enumerable.Range(a.X, b.X - a.X).Count(x => shown.GetPixel(x, b.Y).GetBrightness() < 0.5);
                }
            });
            Assert.True(dark > 0, "no box drawn along the moved-to corner's edge");
            send("OnMouseUp", 50, 40);
            Assert.Equal(1, cls.Count);
            Rect box = TestHost.Ui(() => cls.GetGeometry(Ids(cls)[0]).CalRect());
            Assert.Equal(new[] { 10.0, 10, 50, 40 }, new[] { box.XMin, box.YMin, box.XMax, box.YMax }.Select(v => Math.Round(v)).ToArray());
        }

        [Fact]
        public void AddPointOnLine1_SelectAnEdgeThenClickOnIt_AddsAVertexToTheRegion()
        {
            var cls = NewClass(GeomType.Region, Box(10, 10, 60, 60));
            MapControl control = OpenMap(Layer(cls, "regs"));
            Run<AddPointOnLine1>();
            ClickMap(control, 35, 10);
            ClickMap(control, 20, 10);
            ClickMap(control, 80, 80, MouseButtons.Right);
            Assert.Equal(6, Vertices(cls, 1).Count);
        }

        [Fact]
        public void RegSplitByLin_ALineDrawnAcrossTheRegion_SplitsItInTwo()
        {
            var cls = NewClass(GeomType.Region, Box(10, 10, 60, 60));
            MapControl control = OpenMap(Layer(cls, "regs"));
            Run<RegSplitByLin>();
            ClickMap(control, 35, 0);
            ClickMap(control, 35, 70);
            ClickMap(control, 35, 70, MouseButtons.Right);
            Assert.Equal(2, cls.Count);
            Assert.Equal(new[] { 10.0, 35.0 }, TestHost.Ui(() => Ids(cls).Select(id => Math.Round(cls.GetGeometry(id).CalRect().XMin)).OrderBy(x => x).ToArray()));
        }

        [Fact]
        public void EditRegLabel_MakesALabelPointInsideEachRegionInANewLayer()
        {
            DataBase db = TestHost.NewDb("T012_");
            var cls = new SFeatureCls(db);
            cls.Create("regs", GeomType.Region);
            cls.Append(Box(10, 10, 60, 60), null, null);
            MapControl control = OpenMap(Layer(cls, "regs"));
            string url = db.URL + "/sfcls/labels";
            TestHost.OnDialog<RalteTec.UI.Controls.GDBSaveFileDialog>(f => { f.FileName = url; f.DialogResult = DialogResult.OK; });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            Run<EditRegLabel>();
            IVectorCls labels = TestHost.Ui(() => control.ActiveMap.get_Layer(1).GetData() as IVectorCls);
            Assert.Equal(1, labels.Count);
            Dot3D dot = TestHost.Ui(() => ((GeoPoint)labels.GetGeometry(Ids(labels)[0])).Dot);
            Assert.InRange(dot.X, 10, 60);
            Assert.InRange(dot.Y, 10, 60);
        }

        [Fact]
        public void SetCurPntLayerNoThenDelCurPntLayer_DeletesThePointsOfTheChosenLayerNumber()
        {
            var cls = new SFeatureCls(DataBase.OpenTempDB());
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "mpLayer", FieldType = RalteTec.GeoObjects.Att.FieldType.Int });
            cls.Create("c" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Point, 0, 0, fields);
            foreach (int no in new[] { 0, 1, 0 })
            {
                var att = new RalteTec.GeoObjects.Att.Record(cls.Fields);
                att.SetValue("mpLayer", no);
                cls.Append(new Dot(no * 10, 10), att, null);
            }
            OpenMap(Layer(cls, "pts"));
            TestHost.OnDialog<SetCurLayerNo>(form =>
            {
                ((DevExpress.XtraEditors.SpinEdit)form.Controls.Find("spinEdit_LayerNo", true).First()).Value = 1;
                form.Controls.Find("simpleButton_OK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            Run<SetCurPntLayerNo>();
            TestHost.OnForm("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
            Run<DelCurPntLayer>();
            Assert.Equal(new long[] { 1, 3 }, Ids(cls).ToArray());
        }

        // Snap to ends, then snap to crossings (of the two lines drawn, each x0,y0,x1,y1): a point input near one lands on it.
        [Theory]
        [InlineData(typeof(SnapEnd), new double[] { 10, 10, 50, 50 }, 50.4, 49.6, 50, 50)]
        [InlineData(typeof(SnapIntersect), new double[] { 20, 45, 70, 45, 40, 20, 40, 70 }, 40.798, 44.172, 40, 45)]
        public void EnableSnapAndASnapKind_APointInputNearALineEndOrCrossing_LandsOnIt(Type kind, double[] ends, double x, double y, double snappedX, double snappedY)
        {
            var lines = NewClass(GeomType.Line, Enumerable.Range(0, ends.Length / 4).Select(i => (IGeometry)Line(ends.Skip(4 * i).Take(4).ToArray())).ToArray());
            var pts = NewClass(GeomType.Point);
            MapControl control = OpenMap(Layer(pts, "pts"), Layer(lines, "lines", LayerState.Visible));
            Action toggle = () => TestHost.Ui(() => ((ICommand)App.PluginContainer.Plugins[kind.ToString()]).OnClick());
            Run<EnableSnap>();
            toggle();
            try
            {
                Run<InputPntDefault>();
                ClickMap(control, x, y);
            }
            finally
            {
                toggle();
                Run<EnableSnap>();
            }
            Dot3D dot = PointOf(pts, Ids(pts)[0]);
            Assert.Equal(snappedX, dot.X, 6);
            Assert.Equal(snappedY, dot.Y, 6);
        }

        // Snap to a point on a line: a point input near the middle of the line from (10,10) to (50,50) lands on the line.
        [Fact]
        public void EnableSnapAndSnapNear_APointInputNearTheMiddleOfALine_LandsOnIt()
        {
            var lines = NewClass(GeomType.Line, Line(10, 10, 50, 50));
            var pts = NewClass(GeomType.Point);
            MapControl control = OpenMap(Layer(pts, "pts"), Layer(lines, "lines", LayerState.Visible));
            Action toggle = () => TestHost.Ui(() => TestHost.Plugin<SnapNear>().OnClick());
            Run<EnableSnap>();
            toggle();
            try
            {
                Run<InputPntDefault>();
                ClickMap(control, 20.4, 19.6);
            }
            finally
            {
                toggle();
                Run<EnableSnap>();
            }
            Dot3D dot = PointOf(pts, Ids(pts)[0]);
            Assert.Equal(dot.X, dot.Y, 6);
            Assert.InRange(dot.X, 15, 25);
        }

        [Fact]
        public void CmdBookMarkAdd_KeepsTheRangeUnderItsName_AndDoubleClickJumpsThere()
        {
            OpenMap();
            // A new map, its view neither zoomed nor moved.
            MapControl control = TestHost.Ui(() =>
            {
                var map = new Map { Name = "map2" };
                App.Document.GetMaps().Append(map);
                App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewMap", map);
                return ((IMapContentsView)App.ActiveContentsView).MapControl;
            });
            Assert.True(TestHost.Poll(() => TestHost.Ui(() => control.ActiveMap.GetViewRange() != null)));
            TestHost.OnDialog<BookMarkCreate>(form =>
            {
                form.Controls.Find("textEdit1", true).First().Text = "quarry";
                foreach (var v in new[] { Tuple.Create("spinEdit_Xmin", 20m), Tuple.Create("spinEdit_Ymin", 20m), Tuple.Create("spinEdit_Xmax", 40m), Tuple.Create("spinEdit_Ymax", 40m) })
                    ((DevExpress.XtraEditors.SpinEdit)form.Controls.Find(v.Item1, true).First()).Value = v.Item2;
                form.Controls.Find("simpleButton_OK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            Run<CmdBookMarkAdd>();
            Assert.Equal("quarry", TestHost.Ui(() => control.ActiveMap.GetBookMarks().GetItem(0).Name));
            // Bookmark management makes the dock again once it is closed, in front of the dock's other tabs.
            TestHost.Ui(() => App.PluginContainer.DestroyDockWindow(App.PluginContainer.DockWindows["RalteTec.MapEditor.Plugin.BookMarkView"]));
            Run<CmdBookMarkManage>();
            TestHost.Ui(() =>
            {
                Control view = App.PluginContainer.DockWindows["RalteTec.MapEditor.Plugin.BookMarkView"].ChildHWND;
                Assert.Same(view.Parent, ((TabControl)view.Parent.Parent).SelectedTab);
                var list = (ListBox)view.Controls.Find("listBox_BookMarks", true).First();
                Assert.Equal("quarry", list.Items[0]);
                list.SelectedIndex = 0;
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            });
            Rect view = TestHost.Ui(() => control.DispRect);
            Assert.InRange((view.XMin + view.XMax) / 2, 29, 31);
            Assert.InRange((view.YMin + view.YMax) / 2, 29, 31);
        }

        [Fact]
        public void AddRectangleReg_TwoCornersDrawARectangleInTheMapsGraphicsLayer()
        {
            MapControl control = OpenMap(Layer(NewClass(GeomType.Point), "pts"));
            Run<AddRectangleReg>();
            ClickMap(control, 10, 10);
            ClickMap(control, 50, 40);
            IVectorCls regs = TestHost.Ui(() => control.ActiveMap.GraphicsData.RegLayer.GetData() as IVectorCls);
            Assert.Equal(1, regs.Count);
            Rect box = TestHost.Ui(() => regs.GetGeometry(Ids(regs)[0]).CalRect());
            Assert.Equal(50, box.XMax, 0);
        }

        [Fact]
        public void GDSelect_ReleasingThePeriodKey_KeepsTheSelectedDrawing()
        {
            MapControl control = OpenMap(Layer(NewClass(GeomType.Point), "pts"));
            Run<AddRectangleReg>();
            ClickMap(control, 10, 10);
            ClickMap(control, 50, 40);
            IVectorCls regs = TestHost.Ui(() => control.ActiveMap.GraphicsData.RegLayer.GetData() as IVectorCls);
            Run<GDSelect>();
            ClickMap(control, 30, 25);
            Assert.Equal(1, TestHost.Ui(() => CommMethods.GetSelectCount(((GDSelectData)control.ActiveTool).GetSelectSet())));
            TestHost.Ui(() => TestHost.Call(control, "OnKeyUp", new KeyEventArgs(System.Windows.Forms.Keys.OemPeriod)));
            Assert.Equal(1, regs.Count);
        }

        [Fact]
        public void AddAnn_EndedByThePreciseInputKey_TakesTheDefaultTextAngle()
        {
            MapControl control = OpenMap(Layer(NewClass(GeomType.Point), "pts"));
            Run<AddAnn>();
            TestHost.OnDialog<InputLocationForm>(f => TestHost.Call(f, "simpleButtonOK_Click", null, EventArgs.Empty));
            TestHost.OnDialog<InputAnnForm1>(f =>
            {
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_Content").Text = "Granite";
                TestHost.Call(f, "simpleButton_OK_Click", null, EventArgs.Empty);
            });
            Mouse(control, "OnMouseMove", 30, 30, MouseButtons.None);
            HotKey key = TestHost.Ui(() => new HotKeyHelp(control.HotKeyManage).InputEditGroup.AccurateInput);
            TestHost.Ui(() => TestHost.Call(control, "OnKeyDown", new KeyEventArgs(key.Key | key.Modifiers1 | key.Modifiers2)));
            IVectorCls anns = TestHost.Ui(() => control.ActiveMap.GraphicsData.AnnLayer.GetData() as IVectorCls);
            Assert.Equal(1, anns.Count);
            var def = new RalteTec.GeoObjects.Info.TextAnnInfo();
            TestHost.Ui(() => control.GisEnvironment.GetDefGeomInfo(def, null));
            Assert.Equal(def.Angle, TestHost.Ui(() => ((RalteTec.GeoObjects.Info.TextAnnInfo)anns.GetInfo(Ids(anns)[0])).Angle));
        }
    }
}
