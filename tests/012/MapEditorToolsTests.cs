// Tests of part 012's tools (jobs 28-42 of its notes): quick mapping, settings, libraries, symbols, vectorising,
// projection, map frames, checking, attribute tools, themes, legends, output, assist docks, the 3D cache and the
// workspace layer menus, each through its command as the program joins it.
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
using static RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests.MapEditor
{
    public class MapEditorToolsTests
    {
        /// <summary>A point class with the string fields, one point a row of values.</summary>
        private static SFeatureCls PointsWithAtts(string[] fieldNames, params string[][] rows)
        {
            var fields = new RalteTec.GeoObjects.Att.Fields();
            foreach (string name in fieldNames)
                fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = name });
            var cls = new SFeatureCls(DataBase.OpenTempDB());
            cls.Create("c" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Point, 0, 0, fields);
            for (int i = 0; i < rows.Length; i++)
            {
                var rec = new RalteTec.GeoObjects.Att.Record(fields.Clone());
                for (int j = 0; j < fieldNames.Length; j++)
                    rec.SetFldFromStr(fieldNames[j], rows[i][j]);
                cls.Append(new Dot(10 * i, 10 * i), rec, null);
            }
            return cls;
        }

        // Job 28: quick mapping puts the map's range on the layout at the scale given.
        [Fact]
        public void RectQuickMap_DragARectangle_PutsItOnTheLayoutAtScale()
        {
            MapControl control = OpenMap(Layer(NewClass(GeomType.Lin, Line(0, 0, 100, 100)), "lines"));
            TestHost.Click<CmdRectQuickMap>();
            TestHost.OnForm("XtraForm", f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.SpinEdit>().First().Value = 500;
                f.DialogResult = DialogResult.OK;
            });
            Mouse(control, "OnMouseDown", 10, 20);
            Mouse(control, "OnMouseUp", 60, 70);
            MapElement element = TestHost.Ui(() => (MapElement)App.Document.GetLayout().GetElement(App.Document.GetLayout().Count - 1));
            Rect view = element.GetViewRange(), range = element.GetRange();
            Assert.Equal(10, view.XMin, 0);
            Assert.Equal(70, view.YMax, 0);
            Assert.InRange(range.XMax - range.XMin, 99, 101);
        }
    
        // Job 29: the view options dialog sets the map view's ruler and scroll bars.
        [Fact]
        public void ViewCtrl_TickRulerAndScrollBars_TheMapViewShowsThem()
        {
            MapControl control = OpenMap(Layer(NewClass(GeomType.Lin, Line(0, 0, 100, 100)), "lines"));
            TestHost.Ui(() => { control.ShowRuler = false; control.ShowScrollBar = false; });
            TestHost.OnForm("ViewOptionForm", f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.CheckEdit>().Take(2).ToList().ForEach(c => c.Checked = true);
                f.DialogResult = DialogResult.OK;
            });
            TestHost.Click<ViewCtrl>();
            Assert.True(control.ShowRuler && control.ShowScrollBar);
        }
    
        // Job 33: a geographic point, then one of the next zone west at 1:10000 in millimetres ((114.37, 22.61) there), is projected
        // into the zone as the Transverse Mercator formula gives it (the second to a millimetre, its units and scale converted); one
        // of a plain plane in metres goes into kilometres at scale.
        [Fact]
        public void SimplePntProjectCalss_AGeographicPointOneOfTheNextZoneAndOneOfAPlainPlane_AreProjectedAsTheFormulaAndScaleGive()
        {
            OpenMap(Layer(NewClass(GeomType.Point), "pts"));
            double[] geographic = null, plane = null, kilometres = null;
            TestHost.OnForm("SimplePntProjectForm", f =>
            {
                Action<string, string> pick = (edit, name) =>
                {
                    TestHost.OnDialog<RalteTec.GeoObjects.SpatialRef.SpatialReferenceManager>(m =>
                    {
                        var list = m.Controls.OfType<DevExpress.XtraEditors.ListBoxControl>().First();
                        list.SelectedIndex = list.Items.IndexOf(name);
                        m.DialogResult = DialogResult.OK;
                    });
                    TestHost.Field<Control>(f, edit).Controls.OfType<Button>().First(b => b.Visible).PerformClick();
                };
                Func<string, string, double[]> project = (x, y) =>
                {
                    TestHost.Field<Control>(f, "textEdit_SourceX").Text = x;
                    TestHost.Field<Control>(f, "textEdit_SourceY").Text = y;
                    TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_Project").PerformClick();
                    return new[] { Convert.ToDouble(TestHost.Field<Control>(f, "textEdit_DestX").Text), Convert.ToDouble(TestHost.Field<Control>(f, "textEdit_DestY").Text) };
                };
                pick("buttonEdit_SourceSRef", "地理坐标系(西安)_度");
                pick("buttonEdit_DestSRef", "高斯大地坐标系_西安80_39带3_北");
                geographic = project("117.5", "30.5");
                pick("buttonEdit_SourceSRef", "1:1万_西安80_38带3_北");
                plane = project("53804.1645", "250139.6862");
                // Between two plain planes, metres into kilometres at 1:10.
                f.GetType().GetField("sourRef", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, new RalteTec.GeoObjects.SpatialRef.SRefData { Type = RalteTec.GeoObjects.SpatialRef.SRefType.SRT_GIS });
                f.GetType().GetField("destRef", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, new RalteTec.GeoObjects.SpatialRef.SRefData { Type = RalteTec.GeoObjects.SpatialRef.SRefType.SRT_GIS, Unit = RalteTec.GeoObjects.SpatialRef.SRefLenUnit.SRLU_KMeter, Rate = 10 });
                kilometres = project("2500", "100");
                f.Close();
            });
            Run<SimplePntProjectCalss>();
            Assert.Equal(25.0, kilometres[0], 6);
            Assert.Equal(548000, geographic[0], 0);
            Assert.Equal(3375650, geographic[1], 0);
            Assert.InRange(plane[0], 229529.840, 229529.842);
            Assert.InRange(plane[1], 2503737.330, 2503737.332);
        }

        // Job 34: the sheet-number dialog gives the standard number of the sheet at a longitude and latitude.
        [Fact]
        public void MapFrmNo_LonLatAt50000_GivesTheSheetNumberAndRange()
        {
            string number = null, range = null;
            TestHost.OnForm("MapFrmNoFrom", f =>
            {
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_Lon").Text = "114.5";
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_Lat").Text = "39.5";
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_Calc").PerformClick();
                number = TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_FrmNo").Text;
                range = TestHost.Field<DevExpress.XtraEditors.LabelControl>(f, "label_Range").Text;
                f.Close();
            });
            TestHost.Click<MapFrmNoCommand>();
            Assert.Equal("J50E003003", number);
            Assert.Equal("114.5 39.5 - 114.75 39.666667", range);
        }
    
        // Job 36: modifying attributes by attribute sets the ticked field on the records that meet the condition.
        [Fact]
        public void ModifyAttByAtt_WhereKindIsA_SetsTheNameOfThoseRecords()
        {
            SFeatureCls cls = PointsWithAtts(new[] { "kind", "name" }, new[] { "a", "" }, new[] { "b", "" }, new[] { "a", "" });
            VectorLayer layer = Layer(cls, "pts");
            OpenMap(layer);
            TestHost.OnForm("XtraForm", f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().First().SelectedIndex = 0;
                f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First(t => !(t is DevExpress.XtraEditors.ComboBoxEdit)).Text = "a";
                DataGridView grid = f.Controls.OfType<ToModifyAttribute>().First().Controls.OfType<DataGridView>().First();
                grid.Rows[1].Cells[0].Value = true;
                grid.Rows[1].Cells[2].Value = "x";
                f.DialogResult = DialogResult.OK;
            });
            TestHost.ClickMenu("ModifyAttByAtt", layer);
            string[] names = TestHost.Ui(() => new long[] { 1, 2, 3 }.Select(id => cls.GetAtt(id).GetFldToStr("name")).ToArray());
            Assert.Equal(new[] { "x", "", "x" }, names);
        }
    
        // Job 40: the output dock, opened by its command, shows the map view's refresh lines.
        [Fact]
        public void CheckOutput_OpensTheOutputDock_WhichLogsTheMapRefresh()
        {
            MapControl control = OpenMap(Layer(NewClass(GeomType.Lin, Line(0, 0, 100, 100)), "lines"));
            TestHost.Click<CheckOutputCommand>();
            TestHost.Ui(() => control.Refresh());
            string text = TestHost.Ui(() => TestHost.Plugin<OutputDockWindow>().ChildHWND.Controls.Find("textBox_Output", true).First().Text);
            string finished = (string)typeof(CheckOutputCommand).Assembly.GetType("RalteTec.MapEditor.Plugin.Properties.Resources")
                .GetProperty("String_FinishRefresh", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            Assert.Contains(finished, text);
        }
    
        // Job 41: the scene's "3D data cache" entry makes the cache folder and sets it on the streamed model layer.
        [Fact]
        public void Gen3DDataCache_OnASceneWithAStreamedModel_WithTheDialogsDefaultLevelsOfDetail_MakesItsCacheInTheFolderSet()
        {
            var scene = new RalteTec.Scene3D.Scene { Name = "scene1" };
            var model = new RalteTec.Scene3D.ModelLayer { Name = "tiles", URL = Path.Combine(Path.GetTempPath(), "tiles.osgb") };
            string folder = Path.Combine(Path.GetTempPath(), "cache" + Guid.NewGuid().ToString("N").Substring(0, 8));
            TestHost.Ui(() =>
            {
                App.Document.Close(false);
                App.Document.New();
                App.Document.GetScenes().Append(scene);
                scene.Append(model);
            });
            int before = -1, after = -1;
            TestHost.OnForm("Gen3DDataCacheForm", f =>
            {
                var table = TestHost.Field<System.Data.DataTable>(f, "dt");
                before = table.Rows.Count;
                TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(f, "buttonEdit_CachePath").Text = folder;
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
                after = table.Rows.Count;
                if (f.Visible)
                    f.Close();
            });
            TestHost.ClickMenu("Gen3DDataCacheCmd", scene);
            Assert.Equal(new[] { 1, 0 }, new[] { before, after });
            Assert.Equal(folder, model.GetCachePath());
            Assert.True(Directory.Exists(folder));
        }
    
        // Job 42: the layer menu's "turn sub-layers on/off" switches every sub-layer (mpLayer) off, and so the layer.
        [Fact]
        public void TurnOnOffLayerItem_CloseAll_TurnsTheSubLayersAndTheLayerOff()
        {
            SFeatureCls cls = PointsWithAtts(new[] { "mpLayer" }, new[] { "0" }, new[] { "1" }, new[] { "1" });
            VectorLayer layer = Layer(cls, "pts", LayerState.Visible);
            OpenMap(layer);
            TestHost.OnForm("CustomTurnOnOfflayer", f =>
            {
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "closeAllButton").PerformClick();
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "okButton").PerformClick();
            });
            TestHost.ClickMenu("TurnOnOffLayerItem", layer);
            Assert.Equal(2, layer.GetLayerCount());
            Assert.False(layer.GetLayerInfo(0).IsOnOrOff || layer.GetLayerInfo(1).IsOnOrOff);
            Assert.Equal(LayerState.LayerOff, layer.State);
        }
    
        // Job 39: "output raster file" (014's command, reaching the editor's map manager) writes the map as an image; a size box
        // emptied with BackSpace leaves the description as it was, and 100 and 50 typed then give the count of images of that size.
        [Fact]
        public void OutRasterFile_AnsweredWithAPathAndSize_WritesTheBitmap()
        {
            OpenMap(Layer(NewClass(GeomType.Lin, Line(0, 0, 100, 100)), "lines"));
            string file = Path.Combine(Path.GetTempPath(), "map" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".bmp");
            string kept = null, emptied = null, typed = null, expected = null;
            Exception error = null;
            TestHost.OnForm("RasPrinterForm", f =>
            {
                Control description = TestHost.Field<Control>(f, "labelControl_Description");
                try
                {
                    foreach (string box in new[] { "textEdit_ImageHeight", "textEdit_ImageWidth" })
                    {
                        var edit = TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, box);
                        kept = description.Text;
                        edit.Focus();
                        TestHost.Type(f, new string('\b', edit.Text.Length));
                        emptied = edit.Text + description.Text;
                        TestHost.Type(f, box == "textEdit_ImageHeight" ? "100" : "50");
                    }
                    typed = description.Text;
                    expected = " " + Math.Ceiling(TestHost.Field<double>(f, "imageWidth") / 50) * Math.Ceiling(TestHost.Field<double>(f, "imageHeight") / 100) + " ";
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(f, "buttonEdit_FilePath").Text = file;
                TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "comboBoxEdit_FileMode").SelectedIndex = 0;
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_ImageWidth").Text = "200";
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_ImageHeight").Text = "100";
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            TestHost.Click<RalteTec.WorkSpace.Plugin.OutRasterFile>();
            using (var bitmap = new Bitmap(file))
                Assert.True(bitmap.Width > 0 && bitmap.Height > 0);
            Assert.Null(error);
            Assert.Equal(kept, emptied);
            Assert.Contains(expected, typed);
        }
    
        // Job 37: a new unique theme on a field gets an item a value of the field and joins the layer's themes.
        [Fact]
        public void CreateTheme_UniqueOnAField_AddsAThemeWithAnItemPerValue()
        {
            VectorLayer layer = Layer(PointsWithAtts(new[] { "kind" }, new[] { "b" }, new[] { "a" }, new[] { "b" }), "pts");
            OpenMap(layer);
            TestHost.OnForm("XtraForm", f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().ElementAt(1).SelectedIndex = 0;
                f.DialogResult = DialogResult.OK;
            });
            TestHost.ClickMenu("CreateTheme", layer);
            var theme = (UniqueTheme)layer.Themes.GetTheme(layer.Themes.Count - 1);
            Assert.Equal("kind", theme.FieldName);
            Assert.Equal(new[] { "a", "b" }, Enumerable.Range(0, theme.Count).Select(i => ((UniqueThemeInfo)theme.GetItem(i)).Value));
        }
    
        // Job 35: the attribute check opens on the map's visible layer and lists the fields of its class to check.
        [Fact]
        public void AttributeCheck_OnTheMap_ListsTheLayersFields()
        {
            OpenMap(Layer(PointsWithAtts(new[] { "n", "kind" }, new[] { "1", "b" }, new[] { "2", "a" }), "pts", LayerState.Visible));
            var fields = new List<string>();
            TestHost.OnForm("AttributeCheck", f =>
            {
                foreach (System.Data.DataRow row in TestHost.Field<System.Data.DataTable>(f, "dataTableFld").Rows)
                    fields.Add(((RalteTec.GeoObjects.Att.Field)row[2]).FieldName);
                f.Close();
            });
            TestHost.Click<CommandAttributeCheck>();
            Assert.Equal(new[] { "n", "kind" }, fields);
        }

        // Job 35: the geometry information check by line mode: a parameter under Electric line lists the electric lines only,
        // its tip shows both its lines (the layer's count and Electric line's) beside the grid, and the Line mode：Electric
        // line node focuses their row.
        [Fact]
        public void GeoInfoCheck_ByLineMode_ListsThatModesLines()
        {
            SFeatureCls cls = NewClass(GeomType.Lin);
            foreach (var style in new[] { RalteTec.GeoObjects.Info.LineStyle.COMM, RalteTec.GeoObjects.Info.LineStyle.DIANLIU, RalteTec.GeoObjects.Info.LineStyle.DIANLIU, RalteTec.GeoObjects.Info.LineStyle.ARROW })
                cls.Append(Line(0, 10, 10, 20), null, new RalteTec.GeoObjects.Info.LinInfo { LinStyle = style });
            OpenMap(Layer(cls, "lines", LayerState.Visible));
            int listed = 0, tipLines = 0, tipRows = 0;
            bool tipClear = false;
            object focused = null;
            TestHost.OnForm("GeoInfoCheck", f =>
            {
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList1");
                var grid = TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1");
                var tip = TestHost.Field<DevExpress.Utils.Frames.NotePanelEx>(f, "notePanel_Tip");
                var electric = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().SelectMany(n => n.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>())
                    .First(n => ((string)n[0]).EndsWith("：Electric line"));
                tree.FocusedNode = electric.Nodes[1];
                listed = TestHost.Field<System.Data.DataTable>(f, "dataTable").Rows.Cast<System.Data.DataRow>().Sum(r => (int)r[1]);
                tipLines = tip.Text.Split('\n').Length;
                tipRows = (tip.ClientSize.Height - tip.Padding.Vertical) / tip.Font.Height;
                tipClear = tip.Parent.ClientRectangle.Contains(tip.Bounds)
                    && tip.Parent.Controls.Cast<Control>().All(c => c == tip || !c.Bounds.IntersectsWith(tip.Bounds));
                tree.FocusedNode = electric;
                focused = grid.GetFocusedDataRow()?[0];
                f.Close();
            });
            TestHost.Click<CommandGeoInfoCheck>();
            Assert.Equal(2, listed);
            Assert.Equal(2, tipLines);
            Assert.True(tipRows >= tipLines, "the tip shows " + tipRows + " of its " + tipLines + " lines");
            Assert.True(tipClear, "the tip lies within its group, clear of the grid");
            Assert.Equal("Electric line", focused);
        }

        // Job 32: interactive vectorising traces the raster's line from the clicked cell; the right click saves it.
        [Fact]
        public void IArvsTool_ClickOnARasterLine_TracesItIntoTheLineLayer()
        {
            string file = Path.Combine(Path.GetTempPath(), "ras" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".asc");
            var text = new System.Text.StringBuilder("ncols 20\nnrows 20\nxllcorner 0\nyllcorner 0\ncellsize 5\n");
            for (int row = 0; row < 20; row++)
                text.AppendLine(string.Join(" ", Enumerable.Range(0, 20).Select(col => row == 10 && col >= 2 && col <= 17 ? "1" : "0")));
            File.WriteAllText(file, text.ToString());
            var raster = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet();
            Assert.True(raster.OpenByURL(file, default(RalteTec.GeoDataBase.GeoRaster.RasAccessType)));
            var rasterLayer = new RasterLayer { Name = "ras", URL = file, State = LayerState.Active };
            rasterLayer.AttachData(raster);
            SFeatureCls lines = NewClass(GeomType.Lin);
            MapControl control = OpenMap(rasterLayer, Layer(lines, "lines"));
            TestHost.Click<IArvsToolCommand>();
            Mouse(control, "OnMouseDown", 50, 46);
            Mouse(control, "OnMouseUp", 50, 46);
            Mouse(control, "OnMouseDown", 50, 46, MouseButtons.Right);
            Assert.Equal(1, TestHost.Ui(() => (int)lines.Count));
            IGeometry line = TestHost.Ui(() => lines.GetGeometry(1));
            Assert.Equal(75, line is GeoLines ? ((GeoLines)line).CalLength() : ((IGeoLine)line).CalLength(), 6);
        }
    
        // Refusals: a click without a drag makes no quick map; a theme without a field picked is not made.
        [Fact]
        public void QuickMapOfNoArea_AndThemeWithoutField_AreRefused()
        {
            VectorLayer layer = Layer(PointsWithAtts(new[] { "kind" }, new[] { "a" }), "pts");
            MapControl control = OpenMap(layer);
            int elements = TestHost.Ui(() => App.Document.GetLayout().Count);
            TestHost.Click<CmdRectQuickMap>();
            Mouse(control, "OnMouseDown", 10, 20);
            Mouse(control, "OnMouseUp", 10, 20);
            Assert.Equal(elements, TestHost.Ui(() => App.Document.GetLayout().Count));
            Assert.DoesNotContain(TestHost.Ui(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList()), f => f.Visible && f.GetType() == typeof(DevExpress.XtraEditors.XtraForm));
            TestHost.OnForm("XtraForm", f => f.DialogResult = DialogResult.OK);
            TestHost.ClickMenu("CreateTheme", layer);
            Assert.True(layer.Themes == null || layer.Themes.Count == 0);
        }
    }
}
