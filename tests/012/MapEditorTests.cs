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
        private static IApplication App
        {
            get { return TestHost.App; }
        }

        private static SFeatureCls NewClass(GeomType type, params IGeometry[] geoms)
        {
            var cls = new SFeatureCls(DataBase.OpenTempDB());
            cls.Create("c" + Guid.NewGuid().ToString("N").Substring(0, 8), type);
            foreach (IGeometry geom in geoms)
                cls.Append(geom, null, null);
            return cls;
        }

        private static VectorLayer Layer(SFeatureCls cls, string name, LayerState state = LayerState.Active)
        {
            var layer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = name, URL = cls.URL };
            layer.AttachData(cls);
            layer.State = state;
            return layer;
        }

        /// <summary>A new document with one map of the layers, shown in a map view looking at (0,0)-(100,100).</summary>
        private static MapControl OpenMap(params MapLayer[] layers)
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
                control.JumpTo(new Rect(0, 0, 100, 100));
                return control;
            });
        }

        /// <summary>The window point of a map point.</summary>
        private static Point At(MapControl control, double x, double y)
        {
            return TestHost.Ui(() =>
            {
                int wx = 0, wy = 0;
                control.Transformation.LpToWp(x, y, ref wx, ref wy);
                return new Point(wx, wy);
            });
        }

        /// <summary>Clicks the map window at the map point (a press and a release of the button).</summary>
        private static void ClickMap(MapControl control, double x, double y, MouseButtons button = MouseButtons.Left)
        {
            Point p = At(control, x, y);
            TestHost.Ui(() =>
            {
                var args = new MouseEventArgs(button, 1, p.X, p.Y, 0);
                foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
            });
        }

        private static void Run<T>() where T : class, ICommand
        {
            TestHost.Ui(() => TestHost.Plugin<T>().OnClick());
        }

        /// <summary>Presses the button at one map point, moves to another and releases it there.</summary>
        private static void DragMap(MapControl control, double x0, double y0, double x1, double y1)
        {
            Point a = At(control, x0, y0), b = At(control, x1, y1);
            TestHost.Ui(() =>
            {
                Action<string, Point> send = (name, p) => typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
                send("OnMouseDown", a);
                send("OnMouseMove", new Point((a.X + b.X) / 2, (a.Y + b.Y) / 2));
                send("OnMouseMove", b);
                send("OnMouseUp", b);
            });
        }

        /// <summary>Selects the features of the layer (all ids given) in the map's select set.</summary>
        private static void SelectIds(MapControl control, MapLayer layer, params long[] ids)
        {
            TestHost.Ui(() =>
            {
                SelectSet set = control.ActiveMap.GetSelectSet();
                set.Clear();
                set.Append(layer, ids.ToList());
            });
        }

        private static int Selected(MapControl control)
        {
            return TestHost.Ui(() => control.ActiveMap.GetSelectSet().Get().Sum(i => i.IDList.Count));
        }

        private static Dot3D PointOf(SFeatureCls cls, long id)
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

        /// <summary>A polyline through the points (x0,y0,x1,y1,...).</summary>
        private static GeoLines Line(params double[] xy)
        {
            var dots = new Dots3D();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                dots.Append(xy[i], xy[i + 1], 0);
            var lines = new GeoLines();
            lines.Append(new GeoVarLine(dots));
            return lines;
        }

        /// <summary>A rectangle region.</summary>
        private static GeoPolygon Box(double x0, double y0, double x1, double y1)
        {
            var polygon = new GeoPolygon();
            polygon.Append(Line(x0, y0, x1, y0, x1, y1, x0, y1, x0, y0));
            return polygon;
        }

        /// <summary>The vertices of a feature (the first line of a line, the outer ring of a region, or the point).</summary>
        private static List<Dot> Vertices(IVectorCls cls, long id)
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

        private static List<long> Ids(IVectorCls cls)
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
        public void Screenshot()
        {
            var line = NewClass(GeomType.Line);
            OpenMap(Layer(line, "lines"));
            TestHost.Ui(() => { TestHost.App.Activate(); });
            System.Threading.Thread.Sleep(1500);
            TestHost.Ui(() => { });
            System.Diagnostics.Process.Start("import", "-window root /tmp/s012.png").WaitForExit();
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

        /// <summary>Clicks an entry (by its class name) of the item's workspace-tree context menu, sub-menus opened.</summary>
        private static void ClickMenu(string menuItemClass, DocumentItem item)
        {
            TestHost.Ui(() =>
            {
                Func<ToolStripItemCollection, ToolStripMenuItem> find = null;
                find = items => items.OfType<ToolStripMenuItem>().Select(i => i.Tag != null && i.Tag.GetType().Name == menuItemClass ? i : find(i.DropDownItems)).FirstOrDefault(i => i != null);
                find(RalteTec.WorkSpace.WorkSpacePanel.Tree.BuildMenu(item).Items).PerformClick();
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
            ClickMenu("LookRecords", layer);
            var dock = TestHost.Plugin<DwPropertyView>();
            DataGridView grid = TestHost.Ui(() => dock.ChildHWND.Controls.Find("attControl", true).First().Controls.OfType<DataGridView>().First());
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

        [Fact]
        public void InputPntDefault_ClickAppendsAPointThere()
        {
            var cls = NewClass(GeomType.Point);
            MapControl control = OpenMap(Layer(cls, "pts"));
            Run<InputPntDefault>();
            ClickMap(control, 30, 40);
            Assert.Equal(1, cls.Count);
            Dot3D dot = PointOf(cls, cls.Select((QueryDef)null).CurrentID);
            Assert.InRange(dot.X, 29, 31);
            Assert.InRange(dot.Y, 39, 41);
        }

        [Fact]
        public void InputBrokenReg_ClicksAppendARegion()
        {
            var cls = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(cls, "regs"));
            Run<InputBrokenReg>();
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
                form.DialogResult = DialogResult.OK;
            });
            ClickMap(control, 20, 20);
            Assert.Equal(1, cls.Count);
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


        [Fact]
        public void DisMeasure_ClicksThenRightClick_ShowTheLength()
        {
            MapControl control = OpenMap(Layer(NewClass(GeomType.Line), "lines"));
            Run<DisMeasure>();
            double length = -1;
            TestHost.OnDialog<MeasureDisOrAreaForm>(form => { length = form.Length; form.Close(); });
            ClickMap(control, 10, 10);
            ClickMap(control, 40, 50);
            ClickMap(control, 40, 50, MouseButtons.Right);
            Assert.InRange(length, 49, 51);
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
    }
}
