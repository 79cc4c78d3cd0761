// Tests of part 012's edit jobs that pick a feature on the map and change the layers (region split by a line, sub-region
// search, label points, line direction...) and of its tools (projection, attribute connection, print layout, style
// libraries), through the commands as the main window runs them on a map made here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using Xunit;
using static RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests
{
    public class MapEditorEditTests
    {
        [Fact]
        public void RegSplit_ClickOnALineAcrossTheRegion_CutsTheRegionInTwo()
        {
            var regs = NewClass(GeomType.Region, Box(10, 10, 60, 60));
            var lines = NewClass(GeomType.Line, VarLine(35, 0, 35, 70));
            MapControl control = OpenMap(Layer(lines, "lines", LayerState.Visible), Layer(regs, "regs"));
            Run<RegSplit>();
            ClickMap(control, 35, 5);
            Assert.Equal(new[] { 10.0, 35.0 }, TestHost.Ui(() => Ids(regs).Select(id => regs.GetGeometry(id).CalRect().XMin).OrderBy(x => x).ToArray()));
        }

        [Fact]
        public void HandSearchChildReg_ThePickedRegionGetsTheRegionInsideItAsAHole()
        {
            var regs = NewClass(GeomType.Region, Box(10, 10, 60, 60), Box(30, 30, 40, 40), Box(70, 70, 80, 80));
            MapControl control = OpenMap(Layer(regs, "regs"));
            Run<HandSearchChildReg>();
            ClickMap(control, 15, 20);
            Assert.Equal(2, TestHost.Ui(() => ((GeoPolygon)regs.GetGeometry(1)).CircleNum));
            Assert.Equal(1, TestHost.Ui(() => ((GeoPolygon)regs.GetGeometry(3)).CircleNum));
        }

        [Fact]
        public void RegLabelCombine_TheRegionsOfThePickedClassTakeTheAttributesOfTheLabelPointsInside()
        {
            DataBase db = TestHost.NewDb("T012L_");
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "name", FieldType = RalteTec.GeoObjects.Att.FieldType.String });
            var regs = new SFeatureCls(db);
            regs.Create("regs", GeomType.Region, 0, 0, fields);
            regs.Append(Box(10, 10, 60, 60), null, null);
            regs.Append(Box(70, 70, 90, 90), null, null);
            var labels = new SFeatureCls(db);
            labels.Create("labels", GeomType.Point, 0, 0, fields);
            var att = new RalteTec.GeoObjects.Att.Record(labels.Fields);
            att.SetValue("name", "granite");
            labels.Append(new GeoPoint(new Dot(20, 20)), att, null);
            OpenMap(Layer(regs, "regs", LayerState.Visible), Layer(labels, "labels"));
            TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(dialog => { dialog.FileName = regs.URL; dialog.DialogResult = DialogResult.OK; });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            Run<RegLabelCombine>();
            Assert.Equal(new object[] { "granite", "" }, TestHost.Ui(() => new[] { regs.GetAtt(1).GetValue("name"), regs.GetAtt(2).GetValue("name") ?? "" }));
        }

        [Fact]
        public void ChangeDirection_PickALineOfAnEditableLayer_ClickToTurnIt_RightClickSaves()
        {
            var lines = NewClass(GeomType.Line, VarLine(20, 45, 50, 45, 70, 60));
            MapControl control = OpenMap(Layer(lines, "lines", LayerState.Editable));
            Run<ChangeDirection>();
            ClickMap(control, 30, 45);
            ClickMap(control, 30, 45);
            ClickMap(control, 30, 45, MouseButtons.Right);
            Assert.Equal(new[] { 70.0, 50, 20 }, Vertices(lines, 1).Select(d => d.X).ToArray());
        }

        [Fact]
        public void ModifyLineAttribute_ClickALine_TheValueEditedInTheDialogIsStored()
        {
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "name", FieldType = RalteTec.GeoObjects.Att.FieldType.String });
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "depth", FieldType = RalteTec.GeoObjects.Att.FieldType.Long });
            var lines = new SFeatureCls(DataBase.OpenTempDB());
            lines.Create("named" + Guid.NewGuid().ToString("N").Substring(0, 6), GeomType.Line, 0, 0, fields);
            var att = new RalteTec.GeoObjects.Att.Record(lines.Fields);
            att.SetValue("name", "fault");
            lines.Append(VarLine(20, 45, 70, 45), att, null);
            MapControl control = OpenMap(Layer(NewClass(GeomType.Point), "pts", LayerState.Editable), Layer(lines, "lines"));
            Run<ModifyLineAttribute>();
            ClickMap(control, 30, 45);
            Form form = TestHost.Ui(() => Application.OpenForms.OfType<RalteTec.MapEditor.ModifyFieldValue>().Single(f => f.Visible));
            var grid = TestHost.Ui(() => TestHost.Field<RalteTec.Desktop.UI.Controls.FieldValueEditor>(form, "fldValueEditor").Controls.OfType<DevExpress.XtraVerticalGrid.VGridControl>().Single());
            var rows = TestHost.Ui(() => grid.Rows.Cast<DevExpress.XtraVerticalGrid.Rows.BaseRow>().ToDictionary(r => ((RalteTec.GeoObjects.Att.Field)r.Tag).FieldName));
            TestHost.Ui(() =>
            {
                Assert.Equal("fault", rows["name"].Properties.Value);
                grid.SetCellValue(rows["name"], 0, "granite");
                // A number typed into a number field's row is stored as a number.
                grid.SetCellValue(rows["depth"], 0, "12");
                // A number too large for the field is refused: the row shows the value kept.
                grid.SetCellValue(rows["depth"], 0, "12345678901234567890");
                Assert.Equal(12L, rows["depth"].Properties.Value);
            });
            // Typed into the row's cell after a click on it, with Return, the number too large is refused there too: the cell's
            // editor closes, the cell showing the value kept.
            DataGridView cells = TestHost.Ui(() => grid.Controls.OfType<DataGridView>().Single());
            TestHost.Ui(() =>
            {
                System.Drawing.Rectangle cell = cells.GetCellDisplayRectangle(1, rows["depth"].Index, false);
                foreach (int message in new[] { 0x201, 0x202 })
                    TestHost.SendMessage(cells, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)((cell.Y + cell.Height / 2) << 16 | (cell.X + cell.Width / 2)));
            });
            TestHost.Type(form, "12345678901234567890");
            TestHost.Post(TestHost.Ui(() => TestHost.Descendants(form).First(c => c.Focused)), 0x100, (IntPtr)Keys.Return, IntPtr.Zero);
            TestHost.Poll(() => TestHost.Ui(() => !cells.IsCurrentCellInEditMode));
            Assert.Equal(new object[] { false, "12", 12L }, TestHost.Ui(() => new object[] { cells.IsCurrentCellInEditMode, cells.Rows[rows["depth"].Index].Cells[1].FormattedValue, rows["depth"].Properties.Value }));
            TestHost.Ui(() => form.Close());
            Assert.Equal(new object[] { "granite", 12L }, TestHost.Ui(() => new[] { lines.GetAtt(1).GetValue("name"), lines.GetAtt(1).GetValue("depth") }));
        }

        [Fact]
        public void LineToReg_IntoAnExistingRegionLayer_AddsTheRegionTheLinesEnclose()
        {
            var lines = NewClass(GeomType.Line, VarLine(10, 10, 60, 10, 60, 60), VarLine(60, 60, 10, 60, 10, 10));
            var regs = NewClass(GeomType.Region);
            OpenMap(Layer(NewClass(GeomType.Point), "pts", LayerState.Visible), Layer(regs, "regs", LayerState.Visible), Layer(lines, "lines"));
            TestHost.OnForm("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
            TestHost.OnForm("LinArc2RegForm", form =>
            {
                ((DevExpress.XtraEditors.CheckEdit)form.Controls.Find("checkEdit2", true).First()).Checked = true;
                form.Controls.Find("simpleButtonOK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            Run<LineToReg>();
            Assert.Equal(1, regs.Count);
            Assert.Equal(new[] { 10.0, 10, 60, 60 }, TestHost.Ui(() => { Rect r = regs.GetGeometry(Ids(regs)[0]).CalRect(); return new[] { r.XMin, r.YMin, r.XMax, r.YMax }; }));
        }

        [Fact]
        public void DeleteReg_AfterAMove_DeletesOnlyTheClickedRegion()
        {
            var regs = NewClass(GeomType.Region, Box(10, 10, 30, 30), Box(50, 50, 70, 70));
            MapControl control = OpenMap(Layer(regs, "regs"));
            Run<MoveReg>();
            ClickMap(control, 20, 20);
            double moved = DragMap(control, 20, 20, 25, 20);
            Run<DeleteReg>();
            ClickMap(control, 60, 60);
            Assert.Equal(new long[] { 1 }, Ids(regs).ToArray());
            // The drag moves by whole pixels: the region moves by what the two pixels are apart on the map.
            Assert.Equal(10 + moved, TestHost.Ui(() => regs.GetGeometry(1).CalRect().XMin), 6);
        }

        [Fact]
        public void AutoRvsToolCommand_TracesTheRastersLinesIntoTheEditableLineLayer()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ras" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".asc");
            var text = new System.Text.StringBuilder("ncols 20\nnrows 20\nxllcorner 0\nyllcorner 0\ncellsize 5\n");
            for (int row = 0; row < 20; row++)
                text.AppendLine(string.Join(" ", Enumerable.Range(0, 20).Select(col => (row == 10 && col >= 2 && col <= 17) || (col == 4 && row >= 2 && row <= 8) ? "1" : "0")));
            System.IO.File.WriteAllText(file, text.ToString());
            var raster = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet();
            Assert.True(raster.OpenByURL(file, default(RalteTec.GeoDataBase.GeoRaster.RasAccessType)));
            var rasterLayer = new RasterLayer { Name = "ras", URL = file, State = LayerState.Editable };
            rasterLayer.AttachData(raster);
            var lines = NewClass(GeomType.Line);
            OpenMap(rasterLayer, Layer(lines, "lines"));
            Run<AutoRvsToolCommand>();
            Assert.Equal(new[] { 30.0, 75 }, TestHost.Ui(() => Ids(lines).Select(id => ((IGeoLine)lines.GetGeometry(id)).CalLength()).OrderBy(l => l).ToArray()));
        }

        /// <summary>Clicks the button of a button edit.</summary>
        private static void ClickButton(Control buttonEdit)
        {
            buttonEdit.Controls.OfType<Button>().First(b => b.Visible).PerformClick();
        }

        // Attribute connect's wizard closes its form on Cancel and on Escape; data A chosen lists its fields to connect; A's fields
        // named as B's given a number (_1, _2, ...), which it does not open with, Finish connects them as fields of B and closes it.
        [Fact]
        public void CommandAttributeConnect_ClosesOnCancelAndEscape_DataAListsItsFields_AndAddANumberToTheSameNamedFieldsConnectsThemToB()
        {
            DataBase db = TestHost.NewDb("T012A_");
            Func<string, string, SFeatureCls> make = (name, value) =>
            {
                var fields = new RalteTec.GeoObjects.Att.Fields();
                fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "code", FieldType = RalteTec.GeoObjects.Att.FieldType.Int });
                fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "name", FieldType = RalteTec.GeoObjects.Att.FieldType.String });
                var cls = new SFeatureCls(db);
                cls.Create(name, GeomType.Point, 0, 0, fields);
                for (int i = 1; i <= 2; i++)
                {
                    var rec = new RalteTec.GeoObjects.Att.Record(cls.Fields);
                    rec.SetValue("code", i);
                    rec.SetValue("name", value + i);
                    cls.Append(new GeoPoint(new Dot(10 * i, 10)), rec, null);
                }
                return cls;
            };
            SFeatureCls a = make("wells", "w"), b = make("rocks", "r");
            OpenMap(Layer(a, "wells"));
            var results = new List<DialogResult>();
            int rows = -1, renameAsOpened = -1;
            Action<Action<Form>> open = answer =>
            {
                TestHost.OnForm("AttributeConnect", f =>
                {
                    answer(f);
                    results.Add(f.DialogResult);
                    if (f.DialogResult == DialogResult.None)
                        f.Close();
                });
                Run<CommandAttributeConnect>();
            };
            Func<Form, Control> wizard = f => TestHost.Field<Control>(f, "wizardControl1");
            open(f => wizard(f).Controls.OfType<Button>().Single(x => x.Text == "Cancel").PerformClick());
            open(f => typeof(Control).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(TestHost.Field<Control>(f, "buttonEdit_DataA"), new object[] { Keys.Escape }));
            open(f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(d => { d.FileName = a.URL; d.DialogResult = DialogResult.OK; });
                ClickButton(TestHost.Field<Control>(f, "buttonEdit_DataA"));
                rows = ((DevExpress.XtraGrid.Views.Grid.GridView)TestHost.Field<DevExpress.XtraGrid.GridControl>(f, "gridControl_ConnectFlds").MainView).RowCount;
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(d => { d.FileName = b.URL; d.DialogResult = DialogResult.OK; });
                ClickButton(TestHost.Field<Control>(f, "buttonEdit_DataB"));
                TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "comboBoxEdit_Dest").SelectedIndex = 1;
                Button next = wizard(f).Controls.OfType<Button>().Single(x => x.Text == "Next >");
                next.PerformClick();
                next.PerformClick();
                renameAsOpened = TestHost.Field<DevExpress.XtraEditors.RadioGroup>(f, "radioGroup_FldRename").SelectedIndex;
                TestHost.Field<Control>(f, "radioGroup_FldRename").Controls.OfType<RadioButton>().ElementAt(1).PerformClick();
                next.PerformClick();
            });
            Assert.Equal(new[] { DialogResult.Cancel, DialogResult.Cancel, DialogResult.OK }, results.ToArray());
            Assert.Equal(new[] { 2, 0 }, new[] { rows, renameAsOpened });
            var connected = new SFeatureCls();
            Assert.True(connected.Open(b.URL));
            Assert.Equal(new object[] { "r1", "w1", "r2", "w2" }, new long[] { 1, 2 }.SelectMany(id => new[] { connected.GetAtt(id).GetValue("name"), connected.GetAtt(id).GetValue("name_1") }).ToArray());
        }

        // Attribute connect into A, its default destination, with keys of other names on A and B: B's records are found by B's key
        // and their fields are connected to the matching records of A.
        [Fact]
        public void CommandAttributeConnect_IntoAWithKeysOfOtherNames_ConnectsBsFieldsByBsKey()
        {
            DataBase db = TestHost.NewDb("T012A_");
            Func<string, string, string, string, SFeatureCls> make = (name, key, text, value) =>
            {
                var fields = new RalteTec.GeoObjects.Att.Fields();
                fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = key, FieldType = RalteTec.GeoObjects.Att.FieldType.Int });
                fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = text, FieldType = RalteTec.GeoObjects.Att.FieldType.String });
                var cls = new SFeatureCls(db);
                cls.Create(name, GeomType.Point, 0, 0, fields);
                for (int i = 1; i <= 2; i++)
                {
                    var rec = new RalteTec.GeoObjects.Att.Record(cls.Fields);
                    rec.SetValue(key, i);
                    rec.SetValue(text, value + i);
                    cls.Append(new GeoPoint(new Dot(10 * i, 10)), rec, null);
                }
                return cls;
            };
            SFeatureCls a = make("wells", "code", "name", "w"), b = make("rocks", "num", "rock", "r");
            OpenMap(Layer(b, "rocks"));
            DialogResult result = DialogResult.None;
            TestHost.OnForm("AttributeConnect", f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(d => { d.FileName = a.URL; d.DialogResult = DialogResult.OK; });
                ClickButton(TestHost.Field<Control>(f, "buttonEdit_DataA"));
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(d => { d.FileName = b.URL; d.DialogResult = DialogResult.OK; });
                ClickButton(TestHost.Field<Control>(f, "buttonEdit_DataB"));
                TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "comboBoxEdit_Dest").SelectedIndex = 0;
                Button next = TestHost.Field<Control>(f, "wizardControl1").Controls.OfType<Button>().Single(x => x.Text == "Next >");
                next.PerformClick();
                next.PerformClick();
                next.PerformClick();
                result = f.DialogResult;
                if (result == DialogResult.None)
                    f.Close();
            });
            Run<CommandAttributeConnect>();
            Assert.Equal(DialogResult.OK, result);
            var connected = new SFeatureCls();
            Assert.True(connected.Open(a.URL));
            Assert.Equal(new object[] { "r1", "r2" }, new long[] { 1, 2 }.Select(id => connected.GetAtt(id).GetValue("rock")).ToArray());
        }

        // Job 38: a legend board picked up from the map holds an item a style of the layers (two points of one style give one); set
        // and opened it shows every item, a picked item styles the next point, its view options tick the kinds shown and give back
        // the ones ticked, and closing keeps the board.
        [Fact]
        public void LegendBoard_PickedUpSetAndOpened_ShowsAnItemAStyle_APickedItemStylesTheNextPoint_ItsViewOptionsTheKindsShown_AndClosingKeepsTheBoard()
        {
            string slib = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Slib, name = "lib" + Guid.NewGuid().ToString("N").Substring(0, 8);
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(slib, name));
            SystemLibrarys libraries = SystemLibrarys.GetSystemLibrarys();
            libraries.ReOpen();
            SystemLibrary library = Enumerable.Range(0, libraries.Count).Select(libraries.GetSystemLibrary).First(l => l.Name == name);
            var pts = NewClass(GeomType.Point);
            var regs = NewClass(GeomType.Region);
            TestHost.Ui(() =>
            {
                foreach (int[] p in new[] { new[] { 10, 2 }, new[] { 15, 2 }, new[] { 20, 5 } })
                    pts.Append(new Dot(p[0], p[0]), null, new RalteTec.GeoObjects.Info.PntInfo { SymID = p[1] });
                regs.Append(Box(60, 60, 90, 90), null, new RalteTec.GeoObjects.Info.RegInfo { PatID = 4 });
            });
            VectorLayer pntLayer = Layer(pts, "pts"), regLayer = Layer(regs, "regs", LayerState.Visible);
            pntLayer.SysLibrary = regLayer.SysLibrary = library;
            MapControl control = OpenMap(pntLayer, regLayer);
            Map map = TestHost.Ui(() => control.ActiveMap);
            TestHost.OnForm("PickUpLegend", f =>
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList_Layers").Nodes)
                    node.Checked = true;
                TestHost.OnDialog<RalteTec.Desktop.UI.Controls.StyleLibManagerForm>(m => m.Close());
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            TestHost.ClickMenu("PickupLegendItem", map);
            TestHost.OnDialog<RalteTec.Desktop.UI.Controls.StyleLibSelectorForm>(f =>
            {
                ListBox list = f.Controls.OfType<ListBox>().First();
                list.SelectedItem = list.Items.Cast<object>().First(entry => (Guid)entry.GetType().GetField("Library").GetValue(entry) == library.Guid);
                f.DialogResult = DialogResult.OK;
            });
            TestHost.ClickMenu("SetLegendBoardMenuItem", map);
            TestHost.ClickMenu("LookLegendBoardMenuItem", map);
            var board = TestHost.Ui(() => System.Windows.Forms.Application.OpenForms.OfType<RalteTec.MapEditor.LegendBoardForm>().Single());
            Func<LegendBoardItemType[]> shown = () => TestHost.Ui(() => TestHost.Field<RalteTec.MapEditor.LegendScrollableControl>(board, "m_UC").m_AllLegendItems.Select(item => item.Tag.LegendItemType).ToArray());
            Assert.Equal(new[] { LegendBoardItemType.PointType, LegendBoardItemType.PointType, LegendBoardItemType.RegionType }, shown());
            TestHost.Ui(() => TestHost.Field<RalteTec.MapEditor.LegendScrollableControl>(board, "m_UC").SelectLegendItem = TestHost.Field<RalteTec.MapEditor.LegendScrollableControl>(board, "m_UC").m_AllLegendItems[1]);
            Run<InputPntDefault>();
            ClickMap(control, 50, 80);
            Assert.Equal(5, TestHost.Ui(() => ((RalteTec.GeoObjects.Info.PntInfo)pts.GetInfo(4)).SymID));
            Func<Action<DevExpress.XtraEditors.CheckEdit[]>, bool[]> options = answer =>
            {
                bool[] ticked = null;
                TestHost.OnForm("LegendViewForm", f =>
                {
                    var kinds = TestHost.Field<DevExpress.XtraEditors.CheckEdit[]>(f, "checkEdit_ShowLegendItemType");
                    ticked = kinds.Select(k => k.Checked).ToArray();
                    answer(kinds);
                    TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
                });
                TestHost.Ui(() => TestHost.Call(board, "barButtonViewOption_ItemClick", null, null));
                return ticked;
            };
            Assert.Equal(new[] { true, true, true, true }, options(kinds => kinds[1].Checked = false));
            Assert.Equal(new[] { LegendBoardItemType.PointType, LegendBoardItemType.PointType, LegendBoardItemType.RegionType }, shown());
            Assert.Equal(new[] { true, false, true, true }, options(kinds => { }));
            TestHost.Ui(() => board.Close());
            var styles = new StyleLibrary();
            styles.Open(library.Guid, null);
            var kept = (LegendBoardStyle)styles.GetStyles(StyleElementType.LegendBoard).GetStyleByNo(0);
            Assert.Equal(new object[] { "map1", 3 }, new object[] { kept.Name, kept.GetInfo().GetCount() });
        }

        [Fact]
        public void ModifyPrmByPrm_ThePointsMeetingTheTypedConditionTakeTheTypedResult()
        {
            var pts = NewClass(GeomType.Point);
            TestHost.Ui(() =>
            {
                pts.Append(new Dot(10, 10), null, new RalteTec.GeoObjects.Info.PntInfo { SymID = 2, Height = 3 });
                pts.Append(new Dot(20, 20), null, new RalteTec.GeoObjects.Info.PntInfo { SymID = 5 });
            });
            VectorLayer layer = Layer(pts, "pts");
            OpenMap(layer);
            TestHost.OnForm("UMParamByParam", f =>
            {
                Control condition = TestHost.Field<Control>(f, "groupControl_Condition"), result = TestHost.Field<Control>(f, "groupControl_Result");
                ((DevExpress.XtraEditors.CheckEdit)condition.Controls.Find("checkEdit_Height", true)[0]).Checked = true;
                condition.Controls.Find("spinEdit_Height", true)[0].Controls.OfType<NumericUpDown>().First().Text = "3";
                ((DevExpress.XtraEditors.CheckEdit)result.Controls.Find("checkEdit_Angle", true)[0]).Checked = true;
                result.Controls.Find("spinEdit_Angle", true)[0].Controls.OfType<NumericUpDown>().First().Text = "45";
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            TestHost.ClickMenu("ModifyPrmByPrm", layer);
            Assert.Equal(new[] { 45f, 0f }, TestHost.Ui(() => new[] { ((RalteTec.GeoObjects.Info.PntInfo)pts.GetInfo(1)).Angle, ((RalteTec.GeoObjects.Info.PntInfo)pts.GetInfo(2)).Angle }));
        }

        [Fact]
        public void ModifyPrmByPrm_TheLinesOfTheAdjustmentChosenAsConditionTakeTheOneAndTheColourChosenAsResult()
        {
            var lines = NewClass(GeomType.Line);
            TestHost.Ui(() =>
            {
                lines.Append(VarLine(20, 45, 70, 45), null, new RalteTec.GeoObjects.Info.LinInfo { AdjustFlg = RalteTec.GeoObjects.Info.LinAdjustType.altMove });
                lines.Append(VarLine(20, 55, 70, 55), null, new RalteTec.GeoObjects.Info.LinInfo { AdjustFlg = RalteTec.GeoObjects.Info.LinAdjustType.altNoAdjust });
            });
            VectorLayer layer = Layer(lines, "lines");
            OpenMap(layer);
            TestHost.OnForm("UMParamByParam", f =>
            {
                foreach (var side in new[] { Tuple.Create("groupControl_Condition", 2), Tuple.Create("groupControl_Result", 1) })
                {
                    Control group = TestHost.Field<Control>(f, side.Item1);
                    ((DevExpress.XtraEditors.CheckEdit)group.Controls.Find("checkEdit_LinAdjust", true)[0]).Checked = true;
                    ((DevExpress.XtraEditors.ComboBoxEdit)group.Controls.Find("comboBoxEdit_LinAdjust", true)[0]).SelectedIndex = side.Item2;
                }
                Control result = TestHost.Field<Control>(f, "groupControl_Result");
                ((DevExpress.XtraEditors.CheckEdit)result.Controls.Find("checkEdit_LinColor", true)[0]).Checked = true;
                TestHost.PickColor((RalteTec.Desktop.UI.Controls.ColorSelectComboBox)result.Controls.Find("colorSelectComboBox_LinColor", true)[0], 4);
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            TestHost.ClickMenu("ModifyPrmByPrm", layer);
            Assert.Equal(new[] { RalteTec.GeoObjects.Info.LinAdjustType.altMove, RalteTec.GeoObjects.Info.LinAdjustType.altSmooth },
                TestHost.Ui(() => new[] { ((RalteTec.GeoObjects.Info.LinInfo)lines.GetInfo(1)).AdjustFlg, ((RalteTec.GeoObjects.Info.LinInfo)lines.GetInfo(2)).AdjustFlg }));
            Assert.Equal(new[] { 0, 4 }, TestHost.Ui(() => new[] { ((RalteTec.GeoObjects.Info.LinInfo)lines.GetInfo(1)).OutClr[0], ((RalteTec.GeoObjects.Info.LinInfo)lines.GetInfo(2)).OutClr[0] }));
        }
    }
}
