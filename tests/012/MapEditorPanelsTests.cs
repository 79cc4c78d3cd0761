// Tests of part 012's smaller dialogs, panels and docks that its commands open and then read: the topology check,
// hot keys, annotation to attribute, angles, SQL sentences, the query dialogs, the colour pickers, the 3D style panels
// and symbol pages, the view-field-value dock and the print preview, each through the command or dialog that opens it.
using System;
using System.Collections.Generic;
using System.Data;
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
    public class MapEditorPanelsTests
    {
        private static IApplication App
        {
            get { return TestHost.App; }
        }

        private static SFeatureCls NewClass(DataBase db, GeomType type, params IGeometry[] geoms)
        {
            var cls = new SFeatureCls(db);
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

        /// <summary>Answers the next visible form whose type has the name (internal forms of the part).</summary>
        private static void OnForm(string typeName, Action<Form> answer)
        {
            TestHost.Ui(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName);
                    if (form == null)
                        return;
                    timer.Stop();
                    timer.Dispose();
                    answer(form);
                };
                timer.Start();
            });
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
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

        /// <summary>A region bounded by the points (x0,y0,x1,y1,...).</summary>
        private static GeoPolygon Region(params double[] xy)
        {
            var dots = new Dots();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                dots.Append(xy[i], xy[i + 1]);
            dots.Append(xy[0], xy[1]);
            var lines = new GeoLines();
            lines.Append(new GeoVarLine(dots));
            var polygon = new GeoPolygon();
            polygon.Append(lines);
            return polygon;
        }

        // The topology rule check lists the regions that overlap and the line that crosses itself.
        [Fact]
        public void CheckTopoRule_ListsTheOverlappingRegionsAndTheSelfCrossingLine()
        {
            DataBase db = DataBase.OpenTempDB();
            SFeatureCls regions = NewClass(db, GeomType.Reg, Region(10, 10, 50, 10, 50, 50, 10, 50), Region(40, 40, 80, 40, 80, 80, 40, 80), Region(60, 5, 90, 5, 90, 30, 60, 30));
            SFeatureCls lines = NewClass(db, GeomType.Lin, Line(5, 90, 30, 90, 30, 95), Line(40, 85, 70, 95, 70, 85, 40, 95));
            db.RuleMng.Append(regions.ClsID, new TopoRule { Name = "overlap", TopoType = TopoRuleType.NoOverlap, OrigClsID = regions.ClsID, DestClsID = regions.ClsID });
            db.RuleMng.Append(lines.ClsID, new TopoRule { Name = "self cross", TopoType = TopoRuleType.NoSelfCross, OrigClsID = lines.ClsID, DestClsID = lines.ClsID });
            OpenMap(Layer(regions, "regions"), Layer(lines, "lines", LayerState.Editable));
            Func<int, List<int>> check = index =>
            {
                OnForm("CheckRules", f =>
                {
                    Field<DevExpress.XtraEditors.ImageComboBoxEdit>(f, "imageComboBoxEdit1").SelectedIndex = index;
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_Start").PerformClick();
                });
                TestHost.Click<CheckTopoRule>();
                return TestHost.Ui(() =>
                {
                    DataTable table = Field<DataTable>(TestHost.Plugin<CheckRuleView>().ChildHWND, "dataTable");
                    return table.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["OID"])).ToList();
                });
            };
            Assert.Equal(new[] { 1, 2 }, check(0));
            Assert.Equal(new[] { 2 }, check(1));
        }
    }
}
