// Tests of part 012's commands as the layer states of the map enable them: a layer made active from the workspace
// tree's layer menu, the flags that stand for a map of vector data, and the layer an edit writes into.
using System;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using Xunit;
using static RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests.MapEditor
{
    public class MapEditorStateTests
    {
        private static bool Enabled<T>() where T : class, IPlugin
        {
            return TestHost.Ui(() => App.PluginContainer.PluginIsEnable(TestHost.Plugin<T>()));
        }

        /// <summary>Clicks a state entry (by its caption) of the layer's workspace-tree menu.</summary>
        private static void ClickState(string caption, DocumentItem layer)
        {
            TestHost.Ui(() => RalteTec.WorkSpace.WorkSpacePanel.Tree.BuildMenu(layer).Items.OfType<ToolStripMenuItem>()
                .First(i => i.Text.StartsWith(caption)).PerformClick());
        }

        [Fact]
        public void RegionLayerMadeActiveFromTheTree_EnablesRegionInput()
        {
            VectorLayer regions = Layer(NewClass(GeomType.Region), "regs", LayerState.Visible);
            OpenMap(regions);
            Assert.False(Enabled<InputBrokenReg>());
            ClickState("Active", regions);
            Assert.Equal(LayerState.Active, regions.State);
            Assert.True(Enabled<InputBrokenReg>());
        }

        [Fact]
        public void DeleteElement_IsEnabledOnAMapOfVectorLayersOnly()
        {
            OpenMap();
            Assert.False(Enabled<Delete>());
            OpenMap(Layer(NewClass(GeomType.Line), "lines", LayerState.Visible));
            Assert.True(Enabled<Delete>());
        }

        [Fact]
        public void CommandsNamingSeveralLayerKinds_AreEnabledByAnyOfThem_TheMeasureToolsByAMapView()
        {
            OpenMap(Layer(NewClass(GeomType.Line), "lines", LayerState.Active));
            Assert.Equal(new[] { true, true, true, true },
                new[] { Enabled<BufferAnalyse>(), Enabled<SpatialAnalyse>(), Enabled<MeasureElement>(), Enabled<DisMeasure>() });
            OpenMap(Layer(NewClass(GeomType.Point), "pnts", LayerState.Editable));
            Assert.Equal(new[] { true, true, false, false }, new[] { Enabled<Combinate>(), Enabled<Decompose>(), Enabled<MeasureElement>(), Enabled<BufferAnalyse>() });
        }

        [Fact]
        public void RegionTopologyCheck_ListsTheOverlapOfTheTwoRegions_InItsWindowOverTheMainWindow()
        {
            OpenMap(Layer(NewClass(GeomType.Region, Box(10, 10, 40, 40), Box(30, 30, 60, 60), Box(70, 70, 90, 90)), "regs"));
            Run<RegTopError>();
            Form errors = TestHost.Ui(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "TopoErrorForm"));
            Assert.Same(TestHost.App, TestHost.Ui(() => errors.Owner));
            var tree = (DevExpress.XtraTreeList.TreeList)errors.GetType().GetField("treeList1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(errors);
            var listed = TestHost.Ui(() => tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => (RalteTec.GeoMap.EditUtility.RegTopoErrorInfo)n.Tag).Select(i => i.ErrType + " " + i.RegId1 + " " + i.RegId2).ToArray());
            TestHost.Ui(() => errors.Close());
            Assert.Equal(new[] { RegTopErrType.REG_TOPO_OVERLAP + " 1 2" }, listed);
        }

        [Fact]
        public void ARegionDrawnAfterSetCurrentLayerNo_GetsThatNumberAndItsAreaAndPerimeterInTheSystemFields()
        {
            var fields = new Fields();
            foreach (string name in new[] { "mpLayer", "mpArea", "mpPerimeter" })
                fields.AppendField(new Field { FieldName = name, FieldType = name == "mpLayer" ? FieldType.Int : FieldType.Double, FieldLength = 15 });
            var regions = new SFeatureCls(DataBase.OpenTempDB());
            regions.Create("regs", GeomType.Region, 0, 0, fields);
            MapControl control = OpenMap(Layer(regions, "regs"));
            TestHost.OnDialog<RalteTec.MapEditor.SetCurLayerNo>(form =>
            {
                ((DevExpress.XtraEditors.SpinEdit)form.Controls.Find("spinEdit_LayerNo", true).First()).Value = 5;
                form.Controls.Find("simpleButton_OK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            Run<SetCurRegLayerNo>();
            Run<InputRectReg>();
            ClickMap(control, 10, 10);
            ClickMap(control, 50, 40);
            RalteTec.GeoObjects.Att.Record att = TestHost.Ui(() => regions.GetAtt(Ids(regions).Single()));
            // The corners land on whole pixels: the area and perimeter are the drawn rectangle's.
            Rect box = TestHost.Ui(() => regions.GetGeometry(Ids(regions).Single()).CalRect());
            double w = box.XMax - box.XMin, h = box.YMax - box.YMin;
            Assert.InRange(w * h, 1000, 1400);
            Assert.Equal(new[] { 5, Math.Round(w * h, 6), Math.Round(2 * (w + h), 6) },
                new[] { "mpLayer", "mpArea", "mpPerimeter" }.Select(name => Math.Round(Convert.ToDouble(att.get_FldVal(name)), 6)));
        }

        [Fact]
        public void SaveRegion_CopiesTheActiveRegionLayersCurrentSubLayerIntoANewLayerOfTheMap()
        {
            DataBase db = TestHost.NewDb("T012_");
            var fields = new Fields();
            fields.AppendField(new Field { FieldName = "mpLayer", FieldType = FieldType.Int, FieldLength = 10 });
            var regions = new SFeatureCls(db);
            regions.Create("regs", GeomType.Region, 0, 0, fields);
            foreach (var box in new[] { Box(10, 10, 40, 40), Box(50, 50, 90, 90), Box(60, 10, 90, 30) })
            {
                var record = new RalteTec.GeoObjects.Att.Record(regions.Fields);
                record.SetValue("mpLayer", box.CalRect().YMin == 50 ? 1 : 0);
                regions.Append(box, record, null);
            }
            MapControl control = OpenMap(Layer(NewClass(GeomType.Point), "pnts", LayerState.Editable), Layer(regions, "regs"));
            TestHost.OnDialog<GDBSaveFileDialog>(f =>
            {
                var tree = (TreeView)f.Controls.Find("treeView_Catalog", true).Single();
                TreeNode source = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "RalteTecLocal");
                source.Expand();
                tree.SelectedNode = source.Nodes.Cast<TreeNode>().Single(n => n.Text == db.Name);
                f.Controls.Find("textBox_Name", true).Single().Text = "saved";
                ((Button)f.Controls.Find("button_OK", true).Single()).PerformClick();
            });
            Run<SaveCurRegLayer>();
            MapLayer saved = TestHost.Ui(() => control.ActiveMap.get_Layer(control.ActiveMap.LayerCount - 1));
            Assert.Equal("saved", saved.Name);
            Assert.Equal(new[] { 10.0, 60 }, TestHost.Ui(() => Ids((IVectorCls)saved.GetData()).Select(id => ((IVectorCls)saved.GetData()).GetGeometry(id).CalRect().XMin).OrderBy(x => x).ToArray()));
            // The copies keep the source's fields and values.
            Assert.Equal(new[] { "mpLayer=0", "mpLayer=0" }, TestHost.Ui(() => Ids((IVectorCls)saved.GetData()).Select(id => ((IVectorCls)saved.GetData()).GetAtt(id))
                .Select(att => string.Join(",", Enumerable.Range(0, att.Fields.Count).Select(i => att.Fields.GetItem(i).FieldName + "=" + att.GetFldToStr(att.Fields.GetItem(i).FieldName)))).ToArray()));
        }

        [Fact]
        public void SaveRegion_WithNoRegionLayerToEdit_AddsNoLayer()
        {
            MapControl control = OpenMap(Layer(NewClass(GeomType.Point), "pnts", LayerState.Editable));
            Run<SaveCurRegLayer>();
            Assert.Equal(1, TestHost.Ui(() => control.ActiveMap.LayerCount));
        }

        [Fact]
        public void ModifyElementParams_OnAMapOfPointLineRegionAndAnnotationLayers_ValuesChangedInTheGridOnTheLayer_ReachTheSelectedFeatures()
        {
            SFeatureCls points = NewClass(GeomType.Point, new Dot(30, 30));
            SFeatureCls lines = NewClass(GeomType.Line, Line(10, 60, 80, 70));
            SFeatureCls regions = NewClass(GeomType.Region, Box(10, 10, 30, 30));
            VectorLayer pointLayer = Layer(points, "pnts", LayerState.Editable), lineLayer = Layer(lines, "lines", LayerState.Editable);
            VectorLayer regionLayer = Layer(regions, "regs", LayerState.Editable);
            AnnotationCls anns;
            VectorLayer annLayer = AnnLayer(out anns);
            anns.Append(new TextAnno { AnchorDot = new Dot(50, 50), Text = "Granite", AnnInfo = new TextAnnInfo { Height = 2 } }, null, null);
            MapControl control = OpenMap(pointLayer, lineLayer, regionLayer, annLayer);
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            Action<MapLayer, string, object> change = (layer, property, value) =>
            {
                SelectIds(control, layer, 1);
                Run<ParamModify>();
                TestHost.Ui(() =>
                {
                    Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().First(f => f.Visible && f.GetType().Name == "ModifyGraphParam");
                    var tree = (DevExpress.XtraTreeList.TreeList)form.GetType().GetField("treeList1", flags).GetValue(form);
                    var grid = (PropertyGrid)form.GetType().GetField("propertyGrid1", flags).GetValue(form);
                    tree.FocusedNode = tree.Nodes[0];
                    GridItem root = grid.SelectedGridItem;
                    while (root.Parent != null)
                        root = root.Parent;
                    // The row the grid shows for the property, changed as the grid does and reported by its caption.
                    GridItem row = root.GridItems[0].GridItems.Cast<GridItem>().Single(i => i.PropertyDescriptor.Name == property);
                    row.PropertyDescriptor.SetValue(row.Parent.Value, value);
                    typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", flags).Invoke(grid, new object[] { new PropertyValueChangedEventArgs(row, null) });
                    control.SetBasTool(null);
                    form.Close();
                });
            };
            change(pointLayer, "Height", 7f);
            change(pointLayer, "Width", 9f);
            change(pointLayer, "Color", 5);
            change(lineLayer, "SymbolNo", "12-3");
            change(lineLayer, "Color", 6);
            change(regionLayer, "SymbolNo", 4);
            change(regionLayer, "FillColor", 9);
            change(annLayer, "Height", 4f);
            change(annLayer, "Color", 3);
            Assert.Equal(new[] { 7f, 9f }, new[] { ((PntInfo)points.GetInfo(1)).Height, ((PntInfo)points.GetInfo(1)).Width });
            Assert.Equal(5, ((PntInfo)points.GetInfo(1)).OutClr[0]);
            Assert.Equal(new[] { 12, 3, 6 }, new[] { ((LinInfo)lines.GetInfo(1)).LinStyID, ((LinInfo)lines.GetInfo(1)).LibID, ((LinInfo)lines.GetInfo(1)).OutClr[0] });
            Assert.Equal(new[] { 4, 9 }, new[] { ((RegInfo)regions.GetInfo(1)).PatID, ((RegInfo)regions.GetInfo(1)).FillClr });
            TextAnnInfo annInfo = (TextAnnInfo)((TextAnno)anns.GetGeometry(1)).GetAnnInfo();
            Assert.Equal(new object[] { 4f, 3 }, new object[] { annInfo.Height, annInfo.Color });
        }

        [Fact]
        public void LayersMadeActiveFromTheTree_StayActiveOnePerKind_AndEnableBuffer()
        {
            VectorLayer points = Layer(NewClass(GeomType.Point), "pnts", LayerState.Visible);
            VectorLayer lines = Layer(NewClass(GeomType.Line), "lines", LayerState.Visible);
            VectorLayer regions = Layer(NewClass(GeomType.Region), "regs", LayerState.Visible);
            VectorLayer moreLines = Layer(NewClass(GeomType.Line), "lines2", LayerState.Visible);
            OpenMap(points, lines, regions, moreLines);
            ClickState("Active", points);
            ClickState("Active", lines);
            ClickState("Active", regions);
            Assert.True(Enabled<BufferAnalyse>());
            ClickState("Active", moreLines);
            Assert.Equal(new[] { LayerState.Active, LayerState.Editable, LayerState.Active, LayerState.Active },
                new[] { points.State, lines.State, regions.State, moreLines.State });
        }

        [Fact]
        public void PasteOfCopiedPointLineAndRegion_AddsEachOnceToTheLayerOfItsKind()
        {
            SFeatureCls points = NewClass(GeomType.Point, new Dot(20, 20));
            SFeatureCls lines = NewClass(GeomType.Line, Line(10, 60, 80, 70));
            SFeatureCls regions = NewClass(GeomType.Region, Box(40, 10, 60, 30));
            var anns = new AnnotationCls(DataBase.OpenTempDB());
            anns.Create("a" + Guid.NewGuid().ToString("N").Substring(0, 8));
            var annLayer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = "anns", URL = anns.URL };
            annLayer.AttachData(anns);
            annLayer.State = LayerState.Editable;
            VectorLayer pointLayer = Layer(points, "pnts", LayerState.Editable), lineLayer = Layer(lines, "lines", LayerState.Editable),
                regionLayer = Layer(regions, "regs", LayerState.Editable);
            MapControl control = OpenMap(pointLayer, lineLayer, regionLayer, annLayer);
            TestHost.Ui(() =>
            {
                SelectSet set = control.ActiveMap.GetSelectSet();
                set.Clear();
                foreach (MapLayer layer in new MapLayer[] { pointLayer, lineLayer, regionLayer })
                    set.Append(layer, new System.Collections.Generic.List<long> { 1 });
            });
            TestHost.Ui(() => ((ICommand)App.PluginContainer.Plugins["RalteTec.MapEditor.Plugin.Copy"]).OnClick());
            TestHost.Ui(() => ((ICommand)App.PluginContainer.Plugins["RalteTec.MapEditor.Plugin.Paste"]).OnClick());
            Assert.Equal(new long[] { 2, 2, 2, 0 }, new long[] { points.Count, lines.Count, regions.Count, anns.Count });
        }

        // The select tool's cut key on a point and a line, then Paste with no editable point layer: the line moves into the editable
        // line layer and the point, which no layer takes, stays in its own.
        [Fact]
        public void SelectLinCutKeyThenPaste_APointWithNoEditableLayerToPasteInto_StaysInItsLayer()
        {
            SFeatureCls points = NewClass(GeomType.Point, new Dot(20, 20));
            SFeatureCls lines = NewClass(GeomType.Line, Line(10, 60, 80, 70));
            VectorLayer pointLayer = Layer(points, "pnts", LayerState.Visible), lineLayer = Layer(lines, "lines", LayerState.Editable);
            MapControl control = OpenMap(pointLayer, lineLayer);
            Run<SelectLin>();
            TestHost.Ui(() =>
            {
                SelectSet set = control.ActiveMap.GetSelectSet();
                set.Clear();
                set.Append(pointLayer, new System.Collections.Generic.List<long> { 1 });
                set.Append(lineLayer, new System.Collections.Generic.List<long> { 1 });
            });
            var cut = TestHost.Ui(() => new RalteTec.MapEditor.HotKeyHelp(control.HotKeyManage).UniversalEditGroup.CutFunc);
            TestHost.Ui(() => TestHost.Call(control, "OnKeyDown", new KeyEventArgs(cut.Key | cut.Modifiers1 | cut.Modifiers2)));
            TestHost.Ui(() => ((ICommand)App.PluginContainer.Plugins["RalteTec.MapEditor.Plugin.Paste"]).OnClick());
            Assert.Equal(new long[] { 1, 1 }, new long[] { points.Count, lines.Count });
        }

        [Fact]
        public void RegionInput_WithPointLineAndRegionLayersMadeActive_WritesIntoTheRegionLayerMadeActiveLast()
        {
            VectorLayer points = Layer(NewClass(GeomType.Point), "pnts", LayerState.Visible);
            VectorLayer lines = Layer(NewClass(GeomType.Line), "lines", LayerState.Visible);
            var regions = NewClass(GeomType.Region);
            VectorLayer regionLayer = Layer(regions, "regs", LayerState.Visible);
            MapControl control = OpenMap(points, lines, regionLayer);
            ClickState("Active", points);
            ClickState("Active", lines);
            ClickState("Active", regionLayer);
            Run<InputBrokenReg>();
            ClickMap(control, 10, 10);
            ClickMap(control, 60, 10);
            ClickMap(control, 60, 60);
            ClickMap(control, 60, 60, MouseButtons.Right);
            Assert.Equal(new long[] { 0, 0, 1 }, new long[] { ((SFeatureCls)points.GetData()).Count, ((SFeatureCls)lines.GetData()).Count, regions.Count });
        }
    }
}
