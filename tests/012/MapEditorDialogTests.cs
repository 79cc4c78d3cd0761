// Tests of part 012's dialogs that a command opens and reads back: the dialog is answered as a user would fill it,
// and the command's result (the edited data, the chosen tool, the kept settings) is read.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GISControl;
using RalteTec.MapEditor;
using RalteTec.MapEditor.Plugin;
using Xunit;
using M = RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests.MapEditor
{
    public class MapEditorDialogTests
    {
        /// <summary>A static setting of the editor's internal classes (RvsValueClass, FormatParam).</summary>
        private static object Setting(string type, string name)
        {
            Type t = typeof(InitPlugin).Assembly.GetType("RalteTec.MapEditor." + type);
            MemberInfo m = t.GetMember(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)[0];
            return m is System.Reflection.FieldInfo ? ((System.Reflection.FieldInfo)m).GetValue(null) : ((PropertyInfo)m).GetValue(null);
        }

        [Fact]
        public void CutLineRatio_OneToThree_CutsTheClickedLineAtAQuarterOfItsLength()
        {
            SFeatureCls cls = M.NewClass(GeomType.Line, M.VarLine(10, 50, 90, 50));
            MapControl control = M.OpenMap(M.Layer(cls, "lines"));
            TestHost.OnDialog<CutLineForm>(f =>
            {
                TestHost.Field<RadioGroup>(f, "radioGroup_CutType").SelectedIndex = 1;
                TestHost.Field<SpinEdit>(f, "spinEdit_FenChild").Value = 1;
                TestHost.Field<SpinEdit>(f, "spinEdit_FenMother").Value = 3;
                f.DialogResult = DialogResult.OK;
            });
            M.Run<CutLineRatio>();
            M.ClickMap(control, 50, 50);
            List<long> ids = M.Ids(cls);
            Assert.Equal(2, ids.Count);
            Assert.Equal(new[] { 10.0, 30.0 }, M.Vertices(cls, ids[0]).Select(d => Math.Round(d.X, 6)));
            Assert.Equal(new[] { 30.0, 90.0 }, M.Vertices(cls, ids[1]).Select(d => Math.Round(d.X, 6)));
        }

        // Blunting corner: the radius dialog opens at the radius the command gives, and the radius typed in it is the tool's.
        [Fact]
        public void BluntAngle_RadiusDialog_StartsAtTheGivenRadius_AndTheTypedRadiusIsTheTools()
        {
            MapControl control = M.OpenMap(M.Layer(M.NewClass(GeomType.Line, M.VarLine(10, 10, 50, 50, 90, 10)), "lines"));
            decimal start = -1;
            TestHost.OnDialog<AbstractForm>(f =>
            {
                SpinEdit radius = f.Controls.OfType<SpinEdit>().Single();
                start = radius.Value;
                radius.Value = 2.5m;
                f.DialogResult = DialogResult.OK;
            });
            M.Run<BluntAngle>();
            Assert.Equal(10m, start);
            Assert.Equal(2.5, TestHost.Ui(() => TestHost.Field<double>(control.ActiveTool, "m_Eps")));
        }

        // Format brush option: with the attributes unticked, the brush gives the clicked point the selected point's symbol
        // and keeps the clicked point's own attribute.
        [Fact]
        public void FormatBrushOption_AttributesUnticked_TheBrushCopiesOnlyTheGraphicParameters()
        {
            var fields = new Fields();
            fields.AppendField(new Field { FieldName = "kind", FieldType = FieldType.String });
            var cls = new SFeatureCls(DataBase.OpenTempDB());
            cls.Create("c" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Point, 0, 0, fields);
            TestHost.Ui(() =>
            {
                foreach (var p in new[] { Tuple.Create(20.0, "a", 7), Tuple.Create(60.0, "b", 1) })
                {
                    var record = new RalteTec.GeoObjects.Att.Record(fields.Clone());
                    record.SetFldFromStr("kind", p.Item2);
                    cls.Append(new Dot(p.Item1, p.Item1), record, new RalteTec.GeoObjects.Info.PntInfo { SymID = p.Item3 });
                }
            });
            VectorLayer layer = M.Layer(cls, "pts");
            MapControl control = M.OpenMap(layer);
            TestHost.OnDialog<FormatOptionForm>(f =>
            {
                TestHost.Field<CheckEdit>(f, "checkEdit_Info").Checked = true;
                TestHost.Field<CheckEdit>(f, "checkEdit_Attr").Checked = false;
                TestHost.Call(f, "simpleButton_OK_Click");
            });
            M.Run<FormatBrushOption>();
            M.SelectIds(control, layer, 1);
            M.Run<FormatBrush>();
            M.ClickMap(control, 60, 60);
            Assert.Equal(7, TestHost.Ui(() => ((RalteTec.GeoObjects.Info.PntInfo)cls.GetInfo(2)).SymID));
            Assert.Equal("b", TestHost.Ui(() => cls.GetAtt(2).GetFldToStr("kind")));
        }

        /// <summary>A line class with a number field "高程" and a horizontal line at each y.</summary>
        private static SFeatureCls HeightLines(params double[] ys)
        {
            var fields = new Fields();
            fields.AppendField(new Field { FieldName = "高程", FieldType = FieldType.Double });
            fields.AppendField(new Field { FieldName = "名称", FieldType = FieldType.String });
            var cls = new SFeatureCls(DataBase.OpenTempDB());
            cls.Create("c" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Line, 0, 0, fields);
            foreach (double y in ys)
                cls.Append(M.VarLine(10, y, 90, y), new RalteTec.GeoObjects.Att.Record(cls.Fields), null);
            return cls;
        }

        [Fact]
        public void RvsValueSet_TheSettingsAreKeptForTheVectorisingTools()
        {
            string[] names = { "ReduceRadius", "Setp", "dMinLinLength", "setFields", "fieldName", "HeightUp" };
            Type settings = typeof(InitPlugin).Assembly.GetType("RalteTec.MapEditor.RvsValueClass");
            object[] kept = names.Select(n => Setting("RvsValueClass", n)).ToArray();
            try
            {
                RvsValueSet(names);
            }
            finally
            {
                // The settings are shared by the vectorising tools of the other tests.
                for (int i = 0; i < names.Length; i++)
                    settings.GetField(names[i]).SetValue(null, kept[i]);
            }
        }

        private static void RvsValueSet(string[] names)
        {
            M.OpenMap(M.Layer(HeightLines(20), "lines"));
            List<object> fields = null;
            TestHost.OnDialog<RvsValueSetForm>(f =>
            {
                var field = TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Field");
                fields = field.Properties.Items.ToList();
                field.SelectedIndex = 0;
                TestHost.Field<SpinEdit>(f, "spinEdit_ReduceRadius").Value = 0.8m;
                TestHost.Field<SpinEdit>(f, "spinEdit_Setp").Value = 6;
                TestHost.Field<SpinEdit>(f, "spinEdit_MinLinLength").Value = 2.5m;
                TestHost.Field<CheckEdit>(f, "checkEdit_SetFields").Checked = true;
                TestHost.Field<SpinEdit>(f, "spinEdit_HeightUp").Value = 25;
                TestHost.Call(f, "simpleButton_OK_Click");
            });
            M.Run<RvsValueSetCommand>();
            Assert.Equal(new object[] { "高程" }, fields);
            Assert.Equal(new object[] { 0.8, 6.0, 2.5, true, "高程", 25f }, names.Select(n => Setting("RvsValueClass", n)));
        }

        [Fact]
        public void HeightTakeValue_ALineDrawnAcrossThreeLines_GivesThemRisingHeightsFromTheDialog()
        {
            SFeatureCls cls = HeightLines(80, 20, 50);
            MapControl control = M.OpenMap(M.Layer(cls, "lines"));
            TestHost.OnDialog<HeightSetForm>(f =>
            {
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Field").SelectedIndex = 0;
                TestHost.Field<SpinEdit>(f, "spinEdit_CurrentHeight").Value = 100;
                TestHost.Field<SpinEdit>(f, "spinEdit_HeightUp").Value = 10;
                TestHost.Call(f, "simpleButton_OK_Click");
            });
            M.Run<HeightTakeValueToolCommand>();
            M.ClickMap(control, 50, 5);
            TestHost.Ui(() =>
            {
                System.Drawing.Point end = M.WindowPoint(control, 50, 95);
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.None, 0, end.X, end.Y, 0) });
            });
            M.ClickMap(control, 50, 95);
            Assert.Equal(new[] { 120.0, 100.0, 110.0 }, M.Ids(cls).Select(id => TestHost.Ui(() => Convert.ToDouble(cls.GetAtt(id).get_FldVal("高程")))));
        }

        [Fact]
        public void HeightTakeValue_ASecondClickOnTheStartPoint_EndsNoLineAndTheLineDrawnOnStillGivesHeights()
        {
            SFeatureCls cls = HeightLines(80, 20, 50);
            MapControl control = M.OpenMap(M.Layer(cls, "lines"));
            TestHost.OnDialog<HeightSetForm>(f =>
            {
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Field").SelectedIndex = 0;
                TestHost.Field<SpinEdit>(f, "spinEdit_CurrentHeight").Value = 100;
                TestHost.Field<SpinEdit>(f, "spinEdit_HeightUp").Value = 10;
                TestHost.Call(f, "simpleButton_OK_Click");
            });
            M.Run<HeightTakeValueToolCommand>();
            M.ClickMap(control, 50, 5);
            M.ClickMap(control, 50, 5);
            M.Mouse(control, "OnMouseMove", 50, 95, MouseButtons.None);
            M.ClickMap(control, 50, 95);
            Assert.Equal(new[] { 120.0, 100.0, 110.0 }, M.Ids(cls).Select(id => TestHost.Ui(() => Convert.ToDouble(cls.GetAtt(id).get_FldVal("高程")))));
        }

        [Fact]
        public void ChangeThemePos_TwoChartLayers_TheChosenOneIsMovedByTheTool()
        {
            VectorLayer lines = M.Layer(M.NewClass(GeomType.Line, M.VarLine(10, 10, 20, 20)), "lines");
            VectorLayer points = M.Layer(M.NewClass(GeomType.Point, new Dot(30, 30)), "points");
            foreach (VectorLayer layer in new[] { lines, points })
                layer.Themes.Append(new ChartTheme { Visible = true });
            MapControl control = M.OpenMap(lines, points);
            List<string> offered = null;
            TestHost.OnDialog<SelectLayerForm>(f =>
            {
                var list = TestHost.Field<ListBoxControl>(f, "listBoxControl_Layers");
                offered = list.Items.Cast<string>().ToList();
                list.SelectedIndex = 1;
                TestHost.Call(f, "simpleButton_OK_Click");
            });
            M.Run<ChangeThemePos>();
            Assert.Equal(new[] { "lines", "points" }, offered);
            Assert.Same(points, TestHost.Ui(() => ((MoveThemeTool)control.ActiveTool).Layer));
        }

        // With no saved layout the tool box opens on its default: the point, line and region edit commands in a group each,
        // every one a registered command.
        [Fact]
        public void EditToolBox_Default_GroupsThePointLineAndRegionEditCommands()
        {
            string caption = new EditToolBoxView().Caption;
            TestHost.Ui(() => TestHost.App.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == "Windows")
                .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick());
            var nav = TestHost.Field<DcNavBarControl>(TestHost.Ui(() => TestHost.Plugin<EditToolBoxView>().ChildHWND), "navBarControl1");
            Dictionary<string, List<string>> groups = TestHost.Ui(() => nav.Groups.Cast<DevExpress.XtraNavBar.NavBarGroup>()
                .ToDictionary(g => g.Caption, g => g.ItemLinks.Select(l => l.ItemName).ToList()));
            Assert.Equal(new[] { "Point edit", "Line edit", "Region edit" }, groups.Keys.Take(3));
            Assert.Contains(typeof(DeletePnt).ToString(), groups["Point edit"]);
            Assert.Contains(typeof(InputBrokenLine).ToString(), groups["Line edit"]);
            Assert.Contains(typeof(InputBrokenReg).ToString(), groups["Region edit"]);
            Assert.All(groups.Values.SelectMany(g => g), name => Assert.True(TestHost.App.PluginContainer.Commands.ContainsKey(name), name));
        }

        [Fact]
        public void EditToolBox_ChooseCommands_TheTickedCommandJoinsTheSelectedGroup()
        {
            string caption = new EditToolBoxView().Caption;
            TestHost.Ui(() => TestHost.App.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == "Windows")
                .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick());
            Control box = TestHost.Ui(() => TestHost.Plugin<EditToolBoxView>().ChildHWND);
            var nav = TestHost.Field<DcNavBarControl>(box, "navBarControl1");
            DevExpress.XtraNavBar.NavBarGroup group = TestHost.Ui(() => nav.Groups.Add());
            try
            {
                TestHost.Ui(() => nav.DcSelectedGroup = group);
                string key = typeof(global::VelvoLor.ZKImportTool).ToString();
                bool listed = false;
                TestHost.OnDialog<AddItemForm>(f =>
                {
                    var list = TestHost.Field<CheckedListBoxControl>(f, "checkedListBoxControl_Commands");
                    var item = list.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().First(i => (string)i.Value == key);
                    listed = item.CheckState == CheckState.Unchecked;
                    item.CheckState = CheckState.Checked;
                    f.DialogResult = DialogResult.OK;
                });
                TestHost.Ui(() => TestHost.Field<DevExpress.XtraBars.PopupMenu>(box, "popupMenuGroup").ItemLinks[2].Item.PerformClick());
                Assert.True(listed);
                Assert.Equal(new[] { key }, TestHost.Ui(() => group.ItemLinks.Select(l => l.ItemName).ToList()));
                // A click on the command in the box (its group opened) starts it: 钻孔导入 opens its import window.
                TestHost.Ui(() =>
                {
                    group.Expanded = true;
                    var link = group.ItemLinks.Cast<DevExpress.XtraNavBar.NavBarItemLink>().Single();
                    System.Drawing.Point at = Enumerable.Range(0, nav.AutoScrollMinSize.Height).Select(y => new System.Drawing.Point(20, y)).First(pt => nav.CalcHitInfo(pt).Link == link);
                    TestHost.SendMessage(nav, 0x201, (IntPtr)1, (IntPtr)(at.Y << 16 | at.X));
                    TestHost.SendMessage(nav, 0x202, IntPtr.Zero, (IntPtr)(at.Y << 16 | at.X));
                });
                Assert.True(TestHost.Ui(() => Application.OpenForms.OfType<global::VelvoLor.G3DZKImport>().Any(f => f.Visible)));
            }
            finally
            {
                TestHost.Ui(() =>
                {
                    nav.Groups.Remove(group);
                    nav.DcSelectedGroup = null;
                    foreach (Form f in Application.OpenForms.OfType<global::VelvoLor.G3DZKImport>().ToList())
                        f.Close();
                });
            }
        }

        [Fact]
        public void ElpTransParam_AddedInTheDialog_IsKeptInTheTransformationFile()
        {
            string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            TestHost.OnDialog<ElpTransForm>(f =>
            {
                TestHost.Call(f, "simpleButton_Add_Click");
                TestHost.Field<TextEdit>(f, "textEdit_Name").Text = name;
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_TransType").SelectedIndex = 1;
                SpinEdit[] spins = TestHost.Field<SpinEdit[]>(f, "spinEdits");
                spins[0].Value = -12.5m;
                spins[5].Value = 1.25m;
                spins[6].Value = 3.2m;
                TestHost.Call(f, "simpleButton_OK_Click");
            });
            M.Run<ElpTransCommand>();
            ElpTransParam kept = TestHost.Ui(() =>
            {
                ElpTransformation.LoadElpTransParam(Path.Combine(RalteTec.GeoDataBase.Config.EnvConfig.GetConfigDirectory(RalteTec.GeoDataBase.Config.SysConfigDirType.ElpTrans), "TransLst.dat"));
                return Enumerable.Range(0, ElpTransformation.ElpTransParamCount).Select(ElpTransformation.GetElpTransParam).Single(p => (string)p.TransName == name);
            });
            Assert.Equal(new object[] { 1, -12.5, 1.25, 3.2 }, new object[] { kept.TransType, kept.Dx, kept.Rz, kept.Dm });
        }

        [Fact]
        public void BatchProject_ARowsParameters_TakeTheChosenEllipsoidTransformation()
        {
            DataBase db = TestHost.NewDb("T012_");
            var cls = new SFeatureCls(db);
            cls.Create("lines", GeomType.Line);
            string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            TestHost.Ui(() =>
            {
                ElpTransformation.LoadElpTransParam(Path.Combine(RalteTec.GeoDataBase.Config.EnvConfig.GetConfigDirectory(RalteTec.GeoDataBase.Config.SysConfigDirType.ElpTrans), "TransLst.dat"));
                ElpTransformation.AppendElpTransParam(new ElpTransParam { TransName = name, Dx = 7 });
                ElpTransformation.SaveElpTransParam(Path.Combine(RalteTec.GeoDataBase.Config.EnvConfig.GetConfigDirectory(RalteTec.GeoDataBase.Config.SysConfigDirType.ElpTrans), "TransLst.dat"));
            });
            object kept = null;
            TestHost.OnDialog<AllKindsMuticlsProjectForm>(f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(o => { o.FileNames = new[] { cls.URL }; o.DialogResult = DialogResult.OK; });
                TestHost.Call(f, "AppendsimpleButton1_Click");
                TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").FocusedRowHandle = 0;
                TestHost.OnDialog<SfclsProjectValueForm>(s =>
                {
                    var combo = TestHost.Field<ComboBoxEdit>(s, "comboBoxEdit_TransMethod");
                    combo.SelectedIndex = combo.Properties.Items.IndexOf(name);
                    TestHost.Call(s, "simpleButton_OK_Click");
                });
                f.GetType().GetMethod("repositoryItemButtonEdit4_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, null });
                kept = TestHost.Field<DataTable>(f, "dataTable").Rows[0][14];
                f.Close();
            });
            M.Run<MutiClsProjectClass>();
            Assert.Equal(name, ((ElpTransParam)kept).TransName);
            Assert.Equal(7.0, ((ElpTransParam)kept).Dx);
        }

        [Fact]
        public void BatchProject_DesSrsPickedWithTheCellsButton_IsKeptWhenTheCellsEditorCloses()
        {
            DataBase db = TestHost.NewDb("T012_");
            var cls = new SFeatureCls(db);
            cls.Create("lines", GeomType.Line);
            object picked = null, kept = null;
            TestHost.OnDialog<AllKindsMuticlsProjectForm>(f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(o => { o.FileNames = new[] { cls.URL }; o.DialogResult = DialogResult.OK; });
                TestHost.Call(f, "AppendsimpleButton1_Click");
                var view = TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1");
                var desSrs = TestHost.Field<DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit>(f, "repositoryItemButtonEdit2");
                DataGridView grid = TestHost.Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").Controls.OfType<DataGridView>().Single();
                view.FocusedRowHandle = 0;
                view.FocusedColumn = view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().First(c => c.ColumnEdit == desSrs);
                grid.BeginEdit(true);
                TestHost.OnDialog<SpatialReferenceManager>(m =>
                {
                    ListBoxControl list = TestHost.Field<ListBoxControl>(m, "list");
                    list.SelectedIndex = list.Items.Count - 1;
                    picked = list.SelectedItem;
                    m.DialogResult = DialogResult.OK;
                });
                grid.Controls.OfType<ButtonEdit>().Single().Controls.OfType<Button>().First(b => b.Visible).PerformClick();
                view.CloseEditor();
                kept = TestHost.Field<DataTable>(f, "dataTable").Rows[0][3];
                f.Close();
            });
            M.Run<MutiClsProjectClass>();
            Assert.NotNull(picked);
            Assert.Equal(picked, kept);
        }

        [Fact]
        public void PolygonCut_LayersTickedInTheGrid_EnableClip()
        {
            SFeatureCls regions = M.NewClass(GeomType.Region, M.Box(20, 20, 60, 70));
            SFeatureCls points = M.NewClass(GeomType.Point, new Dot(30, 30));
            VectorLayer layer = M.Layer(regions, "regs");
            MapControl control = M.OpenMap(layer, M.Layer(points, "pts", LayerState.Visible));
            M.SelectIds(control, layer, 1);
            bool unticked = true, ticked = false;
            object[] rows = null;
            TestHost.OnForm("ClipForm", f =>
            {
                TestHost.Field<CheckEdit>(f, "checkEdit_SelectAll").Checked = true;
                TestHost.Field<CheckEdit>(f, "checkEdit_SelectAll").Checked = false;
                unticked = TestHost.Field<SimpleButton>(f, "simpleButton_Clip").Enabled;
                DataGridView grid = TestHost.Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").Controls.OfType<DataGridView>().Single();
                int isClip = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "IsClip").Index;
                MethodInfo mouseDown = typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (int row in new[] { 0, 1 })
                    mouseDown.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(isClip, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                ticked = TestHost.Field<SimpleButton>(f, "simpleButton_Clip").Enabled;
                rows = TestHost.Field<DataTable>(f, "dataTable").Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
                f.Close();
            });
            M.Run<MultiPolygonCls>();
            Assert.False(unticked);
            Assert.True(ticked);
            Assert.Equal(new object[] { true, true }, rows);
        }

        [Fact]
        public void Symbol3DEditor_ResourceButton_TheResourceChosenInTheListBecomesTheSymbolsTexture()
        {
            SystemLibrary system = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            string file = Path.Combine(Path.GetTempPath(), "t012tex.png");
            using (var bitmap = new System.Drawing.Bitmap(4, 4))
                bitmap.Save(file);
            int no = TestHost.Ui(() =>
            {
                Resource3DLibrary resources = system.GetResource3DLibrary();
                var res = new RalteTec.Desktop.UI.Controls.Resource3D();
                resources.FormResource(file, null, 0, ref res);
                resources.AddResource(res);
                return res.GetNo();
            });
            var symbol = new PointSymbol3D();
            TestHost.Ui(() => system.GetSymbol3DLibrary().AddSymbol(symbol));
            string shown = TestHost.Ui(() =>
            {
                using (var form = new Symbol3DEditForm(system, symbol))
                {
                    form.Show();
                    Application.DoEvents();
                    Pnt3DSymbolInfoUI ui = TestHost.Field<Pnt3DSymbolInfoUI>(form, "pnt3DSymbolInfoUI");
                    TestHost.OnDialog<Resource3DLibForm>(r =>
                    {
                        DataTable table = TestHost.Field<DataTable>(r, "dataTable");
                        TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(r, "gridView1").FocusedRowHandle = table.Rows.IndexOf(table.Rows.Cast<DataRow>().First(row => (int)row[0] == no));
                        TestHost.Call(r, "simpleButton_OK_Click");
                    });
                    ui.GetType().GetMethod("buttonEdit_resID_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, new object[] { null, null });
                    return TestHost.Field<ButtonEdit>(ui, "buttonEdit_resID").Text;
                }
            });
            Assert.Equal(no.ToString(), shown);
        }

        [Fact]
        public void MergeLine_TwoLinesMeetingAtASheetEdge_BecomeOneLineJoinedAtTheMiddleOfTheirEnds()
        {
            SFeatureCls cls = M.NewClass(GeomType.Line, M.VarLine(10, 50, 49.8, 50.2), M.VarLine(90, 50, 50.2, 50), M.VarLine(10, 80, 90, 80));
            M.OpenMap(M.Layer(cls, "lines"));
            TestHost.OnForm("MessageBoxForm", m => m.Close());
            TestHost.OnDialog<MergeLineForm>(f =>
            {
                TestHost.Field<SpinEdit>(f, "spinEdit_Tolerance").Value = 0.5m;
                TestHost.Call(f, "simpleButton_OK_Click");
            });
            M.Run<Common6>();
            Assert.Equal(new long[] { 1, 3 }, M.Ids(cls));
            Assert.Equal(new[] { "10,50", "50,50.1", "90,50" }, M.Vertices(cls, 1).Select(d => Math.Round(d.X, 6) + "," + Math.Round(d.Y, 6)));
        }

        [Fact]
        public void PolygonCut_ModifyClipPolygon_TheEditedVertexMovesInTheClipPolygon()
        {
            SFeatureCls regions = M.NewClass(GeomType.Region, M.Box(20, 20, 60, 70));
            VectorLayer layer = M.Layer(regions, "regs");
            MapControl control = M.OpenMap(layer);
            M.SelectIds(control, layer, 1);
            List<string> before = null, after = null;
            TestHost.OnForm("ClipForm", f =>
            {
                TestHost.OnDialog<ModifyPloygonForm>(p =>
                {
                    DataTable table = TestHost.Field<DataTable>(p, "dataTable");
                    before = table.Rows.Cast<DataRow>().Select(r => r[3] + "," + r[4]).ToList();
                    table.Rows[1][3] = 80.0;
                    TestHost.Call(p, "simpleButton_OK_Click");
                });
                TestHost.Call(f, "simpleButton_ModifyPolygon_Click");
                Dots dots = TestHost.Field<GeoPolygon>(f, "clipPolygon").Get(0).GetLine(0).Get2Dots();
                after = Enumerable.Range(0, dots.Count).Select(i => dots.GetItem(i).X + "," + dots.GetItem(i).Y).ToList();
                f.Close();
            });
            M.Run<MultiPolygonCls>();
            Assert.Equal(new[] { "20,20", "60,20", "60,70", "20,70" }, before);
            Assert.Equal(new[] { "20,20", "80,20", "60,70", "20,70", "20,20" }, after);
        }

        [Fact]
        public void ErrorCorrection_BatchCorrect_EveryChosenClassIsMovedByTheControlPoints()
        {
            DataBase db = TestHost.NewDb("T012_");
            var lines = new SFeatureCls(db);
            lines.Create("lines", GeomType.Line);
            lines.Append(M.VarLine(1, 2, 5, 6), null, null);
            var points = new SFeatureCls(db);
            points.Create("pts", GeomType.Point);
            points.Append(new Dot(3, 4), null, null);
            string gcp = Path.Combine(Path.GetTempPath(), "t012.gr1");
            File.WriteAllLines(gcp, new[] { "1\t0\t0\t100\t200\t0\t1\t", "2\t10\t0\t110\t200\t0\t1\t", "3\t0\t10\t100\t210\t0\t1\t" });
            TestHost.Click<GeoCheckCommand>();
            var check = (VectorCheckUC)TestHost.Ui(() => ((RalteTec.PluginEngine.IContentsView)TestHost.App.ActiveContentsView).ObjecthWnd);
            TestHost.OnForm("MessageBoxForm", m => m.Close());
            TestHost.OnDialog<MutiVectorCorrectForm>(f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(o => { o.FileNames = new[] { lines.URL, points.URL }; o.DialogResult = DialogResult.OK; });
                TestHost.Call(f, "simpleButton_Add_Click");
                TestHost.Field<ButtonEdit>(f, "buttonEdit_GCPFile").Text = gcp;
                TestHost.Call(f, "simpleButton_OK_Click");
            });
            TestHost.Ui(() => TestHost.Field<DevExpress.XtraBars.BarItem>(check, "barButtonMutiCheck").PerformClick());
            Assert.Equal(new[] { "101,202", "105,206" }, M.Vertices(lines, 1).Select(d => Math.Round(d.X, 6) + "," + Math.Round(d.Y, 6)));
            Assert.Equal("103,204", TestHost.Ui(() => { var d = (Dot)points.GetGeometry(1); return Math.Round(d.X, 6) + "," + Math.Round(d.Y, 6); }));
        }

        // The correction dialog moves a class in place by its formulas (E=x+250, N=2*y), then by a control point file
        // whose theory points lie 250 east of the practice ones.
        [Fact]
        public void ErrorCorrection_ByFormulasThenByControlPoints_MovesThePointsAsTheyGive()
        {
            DataBase db = TestHost.NewDb("T012_");
            var points = new SFeatureCls(db);
            points.Create("pts", GeomType.Point);
            points.Append(new Dot(3, 4), null, null);
            string gcp = Path.Combine(Path.GetTempPath(), "t012shift.gr1");
            File.WriteAllLines(gcp, new[] { "1\t0\t0\t250\t0\t0\t1\t", "2\t10\t0\t260\t0\t0\t1\t", "3\t0\t10\t250\t10\t0\t1\t" });
            TestHost.Click<GeoCheckCommand>();
            var check = (VectorCheckUC)TestHost.Ui(() => ((RalteTec.PluginEngine.IContentsView)TestHost.App.ActiveContentsView).ObjecthWnd);
            Func<string> at = () => TestHost.Ui(() => { var d = (Dot)points.GetGeometry(1); return Math.Round(d.X, 6) + "," + Math.Round(d.Y, 6); });
            var moved = new List<string>();
            TestHost.OnDialog<VectorCheckForm>(f =>
            {
                TestHost.Field<ButtonEdit>(f, "buttonEdit1").Text = points.URL;
                TestHost.Field<CheckEdit>(f, "checkEdit3").Checked = true;
                TestHost.Field<CheckEdit>(f, "checkEditCorrectByMath").Checked = true;
                TestHost.Field<TextEdit>(f, "textEdit1").Text = "x+250";
                TestHost.Field<TextEdit>(f, "textEdit2").Text = "2*y";
                TestHost.OnForm("MessageBoxForm", m => m.Close());
                TestHost.Call(f, "simpleButton1_Click");
                moved.Add(at());
                TestHost.Field<CheckEdit>(f, "checkEditCorrectByGCPFile").Checked = true;
                TestHost.Field<ButtonEdit>(f, "buttonEdit3").Text = gcp;
                TestHost.OnForm("MessageBoxForm", m => m.Close());
                TestHost.Call(f, "simpleButton1_Click");
                moved.Add(at());
                f.DialogResult = DialogResult.Cancel;
            });
            TestHost.Ui(() => TestHost.Field<DevExpress.XtraBars.BarItem>(check, "barButtonItemVectorCheck").PerformClick());
            Assert.Equal(new[] { "253,8", "503,8" }, moved);
        }

        [Fact]
        public void ErrorCorrection_VectorCheck_TheControlPointFileButtonTakesTheFileChosenInItsDialog()
        {
            string gcp = Path.Combine(Path.GetTempPath(), "t012v.gr1");
            File.WriteAllLines(gcp, new[] { "1\t0\t0\t100\t200\t0\t1\t" });
            TestHost.Click<GeoCheckCommand>();
            var check = (VectorCheckUC)TestHost.Ui(() => ((RalteTec.PluginEngine.IContentsView)TestHost.App.ActiveContentsView).ObjecthWnd);
            TestHost.OnForm("MessageBoxForm", m => m.Close());
            string chosen = null;
            TestHost.OnDialog<VectorCheckForm>(f =>
            {
                TestHost.OnForm("DialogForm", open =>
                {
                    open.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = gcp;
                    open.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                });
                f.GetType().GetMethod("buttonEdit3_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, null });
                chosen = TestHost.Field<ButtonEdit>(f, "buttonEdit3").Text;
                f.Close();
            });
            TestHost.Ui(() => TestHost.Field<DevExpress.XtraBars.BarItem>(check, "barButtonItemVectorCheck").PerformClick());
            Assert.Equal(gcp, chosen);
        }

        // The correction view's Input GCP: a click on a vertex of a data layer, snapped to it, opens the control point dialog
        // on that vertex; the theory point typed there joins the control points.
        [Fact]
        public void ErrorCorrection_InputGcp_AClickSnappedToAVertexAddsItsControlPoint()
        {
            DataBase db = TestHost.NewDb("T012_");
            var lines = new SFeatureCls(db);
            lines.Create("lines", GeomType.Line);
            lines.Append(M.VarLine(10, 20, 60, 20, 60, 70), null, null);
            TestHost.Click<GeoCheckCommand>();
            var check = (VectorCheckUC)TestHost.Ui(() => ((RalteTec.PluginEngine.IContentsView)TestHost.App.ActiveContentsView).ObjecthWnd);
            TestHost.OnDialog<VectorLayerManagerForm>(f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(o => { o.FileNames = new[] { lines.URL }; o.DialogResult = DialogResult.OK; });
                TestHost.Field<SimpleButton>(f, "simpleButtonAddLayerLeft").PerformClick();
                TestHost.Call(f, "simpleButtonOK_Click");
            });
            TestHost.Ui(() => TestHost.Field<DevExpress.XtraBars.BarItem>(check, "barButtonItemLayerManager").PerformClick());
            TestHost.Ui(() => TestHost.Field<DevExpress.XtraBars.BarItem>(check, "barButtonItemInputGCP").PerformClick());
            var left = TestHost.Field<MapControl>(check, "m_MapControlLeft");
            TestHost.OnDialog<AddGCPForm>(g =>
            {
                TestHost.Field<SpinEdit>(g, "spinEdit_TheoryX").Value = 310;
                g.DialogResult = DialogResult.OK;
            });
            TestHost.Ui(() =>
            {
                System.Drawing.Point at = M.WindowPoint(left, 60, 20);
                var args = new MouseEventArgs(MouseButtons.Left, 1, at.X + 1, at.Y + 1, 0);
                foreach (string name in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(left, new object[] { args });
            });
            DataTable gcps = TestHost.Field<DataTable>(check, "m_TableGCP");
            Assert.Equal(new object[] { 60.0, 20.0, 310.0, 20.0 }, TestHost.Ui(() => gcps.Rows.Cast<DataRow>().Single().ItemArray.Skip(1).Take(4).ToArray()));
        }

        // The correction view's layer manager: a name typed in a layer's name cell is the name the layer takes there.
        [Fact]
        public void ErrorCorrection_LayerManager_ANameTypedInTheGridRenamesTheLayer()
        {
            DataBase db = TestHost.NewDb("T012_");
            var lines = new SFeatureCls(db);
            lines.Create("lines", GeomType.Line);
            TestHost.Click<GeoCheckCommand>();
            var check = (VectorCheckUC)TestHost.Ui(() => ((RalteTec.PluginEngine.IContentsView)TestHost.App.ActiveContentsView).ObjecthWnd);
            TestHost.OnDialog<VectorLayerManagerForm>(f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(o => { o.FileNames = new[] { lines.URL }; o.DialogResult = DialogResult.OK; });
                TestHost.Field<SimpleButton>(f, "simpleButtonAddLayerLeft").PerformClick();
                TestHost.Call(f, "simpleButtonOK_Click");
            });
            TestHost.Ui(() => TestHost.Field<DevExpress.XtraBars.BarItem>(check, "barButtonItemLayerManager").PerformClick());
            TestHost.OnDialog<VectorLayerManagerForm>(f =>
            {
                var view = TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridViewLeft");
                DataGridView grid = TestHost.Field<DevExpress.XtraGrid.GridControl>(f, "gridControlLeft").Controls.OfType<DataGridView>().Single();
                view.FocusedRowHandle = 0;
                view.FocusedColumn = view.Columns[1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "roads";
                grid.EndEdit();
                TestHost.Call(f, "simpleButtonOK_Click");
            });
            TestHost.Ui(() => TestHost.Field<DevExpress.XtraBars.BarItem>(check, "barButtonItemLayerManager").PerformClick());
            Map left = TestHost.Field<Map>(check, "m_MapLeft");
            Assert.Equal("roads", TestHost.Ui(() => left.get_Layer(0).Name));
        }

        [Fact]
        public void StdFrmClip_TheSheetAtTheMapsCentre_ClipsTheLayersToItsFrame()
        {
            SFeatureCls lines = M.NewClass(GeomType.Line, M.VarLine(113.6, 22.55, 114.0, 22.55));
            M.OpenMap(M.Layer(lines, "lines"));
            string sheet = null;
            TestHost.OnForm("ClipForm", f => TestHost.Call(f, "simpleButton_Clip_Click"));
            TestHost.OnDialog<StdClipForm>(f =>
            {
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Scale").SelectedIndex = 3;
                sheet = TestHost.Field<TextEdit>(f, "textEdit_FrmNo").Text;
                TestHost.Call(f, "simpleButton_OK_Click");
            });
            M.Run<StdFrmClip>();
            Assert.Equal("F49E009024", sheet);
            var clipped = new SFeatureCls(lines.GDataBase);
            Assert.True(clipped.Open("lines_Clip"));
            Assert.Equal(new[] { 113.75, 114.0 }, M.Vertices(clipped, M.Ids(clipped).Single()).Select(d => Math.Round(d.X, 6)));
        }

        // The Clip region box shows the map's first region layer and drops down each; the one chosen there keeps what lies inside
        // it in every ticked layer, annotations too.
        [Fact]
        public void RegFileClip_TheChosenRegionLayer_KeepsWhatLiesInsideItInEveryTickedLayer_AnnotationsToo()
        {
            SFeatureCls regions = M.NewClass(GeomType.Region, M.Box(20, 20, 60, 70));
            SFeatureCls points = M.NewClass(GeomType.Point, new Dot(30, 30), new Dot(80, 80));
            AnnotationCls anns;
            M.OpenMap(M.Layer(regions, "regs"), M.Layer(points, "pts", LayerState.Editable), M.AnnLayer(out anns, 80, 80, "in", 40, 40, "out"),
                M.Layer(M.NewClass(GeomType.Region, M.Box(70, 70, 90, 90)), "regs2", LayerState.Visible));
            string clipRegion = null;
            string[] listed = null;
            TestHost.OnForm("ClipForm", f =>
            {
                var box = TestHost.Field<RalteTec.Desktop.UI.Controls.LayerSelectComboBox>(f, "layerSelectComboBox");
                clipRegion = box.Text;
                box.Controls.OfType<Button>().Single().PerformClick();
                // The list the box's button drops down, in its drop-down.
                ListBox list = box.Properties.PopupControl.Controls.OfType<ListBox>().Single(l => l.TopLevelControl is ToolStripDropDown);
                listed = list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                list.SelectedIndex = 1;
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                TestHost.Field<SimpleButton>(f, "simpleButton_Clip").PerformClick();
            });
            M.Run<RegFileClip>();
            Assert.Equal("regs", clipRegion);
            Assert.Equal(new[] { "regs", "regs2" }, listed);
            var clippedPoints = new SFeatureCls(points.GDataBase);
            Assert.True(TestHost.Ui(() => clippedPoints.Open("pts_Clip")));
            Assert.Equal(new[] { 80.0 }, M.Ids(clippedPoints).Select(id => M.PointOf(clippedPoints, id).X));
            var clippedAnns = new AnnotationCls(anns.GDataBase);
            Assert.True(TestHost.Ui(() => clippedAnns.Open("anns_Clip")));
            Assert.Equal(new[] { "in" }, TestHost.Ui(() => M.Ids(clippedAnns).Select(id => ((TextAnno)clippedAnns.GetGeometry(id)).Text).ToArray()));
        }

        [Fact]
        public void ProjectClip_ARegionLayersRegions_EachClipsTheCheckedLayersOnItsOwnIntoANewMap()
        {
            SFeatureCls lines = M.NewClass(GeomType.Line, M.VarLine(0, 50, 100, 50), M.VarLine(0, 90, 100, 90));
            // Two overlapping clip regions: the line keeps what lies in either, the overlap too.
            SFeatureCls regions = M.NewClass(GeomType.Region, M.Box(20, 20, 60, 70), M.Box(40, 30, 80, 60));
            M.OpenMap(M.Layer(lines, "lines"), M.Layer(regions, "regs"));
            TestHost.OnDialog<ClipProject>(f =>
            {
                TestHost.Field<CheckedListBoxControl>(f, "checkedListBoxControl_Layers").Items[1].CheckState = CheckState.Unchecked;
                TestHost.Field<TextEdit>(f, "textEdit_NewMap").Text = "clipped";
                TestHost.Call(f, "simpleButton_OK_Click");
            });
            M.Run<ProjectClip>();
            Map result = TestHost.Ui(() => TestHost.App.Document.GetMaps()[TestHost.App.Document.GetMaps().Count - 1]);
            Assert.Equal("clipped", result.Name);
            Assert.Equal(1, result.LayerCount);
            var cls = (SFeatureCls)result[0].GetData();
            List<Dot> dots = M.Vertices(cls, M.Ids(cls).Single());
            Assert.Equal(new[] { 20.0, 80.0 }, new[] { dots.First().X, dots.Last().X }.Select(x => Math.Round(x, 6)));
        }

        [Fact]
        public void JoinEdgeCmd_ThreeEditableLineLayers_AreListedAndTheSheetsLinesJoinAtTheJoinLine()
        {
            SFeatureCls left = M.NewClass(GeomType.Line, M.VarLine(10, 50, 49, 50));
            SFeatureCls right = M.NewClass(GeomType.Line, M.VarLine(51, 50.5, 90, 50.5));
            SFeatureCls join = M.NewClass(GeomType.Line, M.VarLine(50, 0, 50, 100));
            M.OpenMap(M.Layer(left, "left", LayerState.Editable), M.Layer(right, "right", LayerState.Editable), M.Layer(join, "join", LayerState.Editable));
            M.Run<JoinEdgeCmd>();
            Form form = TestHost.Ui(() => Application.OpenForms.OfType<JoinEdgeForm>().Single());
            // The check and the join report in message boxes, closed as they open.
            var closer = TestHost.Ui(() => new Timer { Interval = 50 });
            closer.Tick += delegate
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                    m.Close();
            };
            TestHost.Ui(() => closer.Start());
            try
            {
                TestHost.Ui(() =>
                {
                    foreach (var pick in new[] { "comboBoxEdit_LeftLayer:left", "comboBoxEdit_RightLayer:right", "comboBoxEdit_IoinLinLayer:join" })
                    {
                        ComboBoxEdit box = TestHost.Field<ComboBoxEdit>(form, pick.Split(':')[0]);
                        box.SelectedIndex = box.Properties.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(pick.Split(':')[1]);
                    }
                    TestHost.Field<TextEdit>(form, "textEdit_Tolerance").Text = "2";
                    TestHost.Field<CheckEdit>(form, "checkEdit_Geom").Checked = true;
                    TestHost.Field<SimpleButton>(form, "simpleButton_Check").PerformClick();
                    TestHost.Field<SimpleButton>(form, "simpleButton_Join").PerformClick();
                });
            }
            finally
            {
                TestHost.Ui(() =>
                {
                    closer.Dispose();
                    form.Close();
                });
            }
            Assert.Equal("50,50.25 50,50.25", string.Join(" ", new[] { M.Vertices(left, 1).Last(), M.Vertices(right, 1).First() }.Select(d => Math.Round(d.X, 6) + "," + Math.Round(d.Y, 6))));
        }

        [Fact]
        public void JoinEdgeCmd_APairsRowClicked_CentresTheViewOnThePairFarFromTheOrigin()
        {
            // Two pairs of lines whose ends nearly meet across the sheet edge at x 612500; the view shows 0..100.
            SFeatureCls left = M.NewClass(GeomType.Line, M.VarLine(612150, 3398300, 612498, 3398400), M.VarLine(612100, 3397700, 612499, 3397800));
            SFeatureCls right = M.NewClass(GeomType.Line, M.VarLine(612502, 3398401, 612850, 3398450), M.VarLine(612501, 3397802, 612900, 3397900));
            SFeatureCls join = M.NewClass(GeomType.Line, M.VarLine(612500, 3397000, 612500, 3399000));
            MapControl control = M.OpenMap(M.Layer(left, "left", LayerState.Editable), M.Layer(right, "right", LayerState.Editable), M.Layer(join, "join", LayerState.Editable));
            M.Run<JoinEdgeCmd>();
            Form form = TestHost.Ui(() => Application.OpenForms.OfType<JoinEdgeForm>().Single());
            try
            {
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(form, "infoTree");
                TestHost.Ui(() =>
                {
                    foreach (var pick in new[] { "comboBoxEdit_LeftLayer:left", "comboBoxEdit_RightLayer:right", "comboBoxEdit_IoinLinLayer:join" })
                    {
                        ComboBoxEdit box = TestHost.Field<ComboBoxEdit>(form, pick.Split(':')[0]);
                        box.SelectedIndex = box.Properties.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(pick.Split(':')[1]);
                    }
                    TestHost.Field<TextEdit>(form, "textEdit_Tolerance").Text = "5";
                    TestHost.Field<CheckEdit>(form, "checkEdit_Geom").Checked = true;
                    TestHost.Field<SimpleButton>(form, "simpleButton_Check").PerformClick();
                });
                Assert.Equal(2, TestHost.Ui(() => tree.Nodes.Count));
                foreach (int row in new[] { 1, 0 })
                {
                    TestHost.Ui(() => tree.FocusedNode = tree.Nodes[row]);
                    Rect pair = TestHost.Ui(() =>
                    {
                        var info = (RalteTec.GeoMap.EditUtility.JoinEdgeInfo)tree.Nodes[row].Tag;
                        Rect l = left.GetRect(info.LeftOID), r = right.GetRect(info.RightOID);
                        return new Rect(Math.Min(l.XMin, r.XMin), Math.Min(l.YMin, r.YMin), Math.Max(l.XMax, r.XMax), Math.Max(l.YMax, r.YMax));
                    });
                    Rect shown = TestHost.Ui(() => control.DispRect);
                    Assert.InRange((shown.XMin + shown.XMax) / 2, pair.XMin, pair.XMax);
                    Assert.InRange((shown.YMin + shown.YMax) / 2, pair.YMin, pair.YMax);
                }
            }
            finally
            {
                TestHost.Ui(() => form.Close());
            }
        }

        [Fact]
        public void FindAndReplaceAnnText_FindAllThenReplaceAll_ChangesTheFoundTextsOnly()
        {
            AnnotationCls cls;
            M.OpenMap(M.AnnLayer(out cls, 20, 20, "Granite", 60, 60, "Basalt"));
            M.Run<FindAndReplaceAnnText>();
            Form form = TestHost.Ui(() => Application.OpenForms.Cast<Form>().Single(f => f.Visible && f.GetType().Name == "FindAndReplace"));
            try
            {
                DataGridView grid = TestHost.Ui(() => TestHost.Field<DevExpress.XtraGrid.GridControl>(form, "gridControl1").Controls.OfType<DataGridView>().Single());
                TestHost.Ui(() =>
                {
                    TestHost.Field<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = TestHost.Field<DevExpress.XtraTab.XtraTabPage>(form, "xtraTabPage_Replace");
                    TestHost.Field<ComboBoxEdit>(form, "comboBoxEdit_FindText").Text = "Gran";
                    TestHost.Field<ComboBoxEdit>(form, "comboBoxEdit_ReplaceText").Text = "Dior";
                    TestHost.Field<SimpleButton>(form, "simpleButton_FindAll").PerformClick();
                    grid.Refresh();
                });
                Assert.Equal(new[] { "Granite" }, TestHost.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray()));
                TestHost.Ui(() => TestHost.Field<SimpleButton>(form, "simpleButton_ReplaceAll").PerformClick());
                Assert.Equal(new[] { "Diorite", "Basalt" }, TestHost.Ui(() => M.Ids(cls).Select(id => ((TextAnno)cls.GetGeometry(id)).Text).ToArray()));
            }
            finally
            {
                TestHost.Ui(() => form.Close());
            }
        }

        [Fact]
        public void FindAndReplaceAnnText_FindNext_CentresTheMapOnTheTextFoundFarFromTheOrigin()
        {
            AnnotationCls cls;
            MapControl control = M.OpenMap(M.AnnLayer(out cls, 20, 20, "Basalt", 612000, 3398000, "Granite"));
            M.Run<FindAndReplaceAnnText>();
            Form form = TestHost.Ui(() => Application.OpenForms.Cast<Form>().Single(f => f.Visible && f.GetType().Name == "FindAndReplace"));
            try
            {
                TestHost.Ui(() =>
                {
                    TestHost.Field<ComboBoxEdit>(form, "comboBoxEdit_FindText").Text = "Gran";
                    TestHost.Field<SimpleButton>(form, "simpleButton_FindNext").PerformClick();
                });
                Rect found = TestHost.Ui(() => cls.GetRect(2)), shown = TestHost.Ui(() => control.DispRect);
                Assert.InRange((shown.XMin + shown.XMax) / 2, found.XMin, found.XMax);
                Assert.InRange((shown.YMin + shown.YMax) / 2, found.YMin, found.YMax);
            }
            finally
            {
                TestHost.Ui(() => form.Close());
            }
        }

        [Fact]
        public void ModifyString_ClickOnAnAnnotation_OpensItsTextInTheAnnotationTextDialog()
        {
            AnnotationCls cls;
            MapControl control = M.OpenMap(M.AnnLayer(out cls, 20, 20, "Granite", 60, 60, "Basalt"));
            M.Run<ModifyString>();
            M.ClickMap(control, 20, 20);
            Form form = TestHost.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "ModifyAnnText"));
            try
            {
                Assert.NotNull(form);
                Func<DevExpress.XtraVerticalGrid.Rows.VGridRows, IEnumerable<object>> values = null;
                values = rows => rows.SelectMany(r => (r.Properties.Value == null ? new object[0] : new[] { r.Properties.Value }).Concat(values(r.ChildRows)));
                Assert.Equal(new object[] { "Granite" }, TestHost.Ui(() => values(TestHost.Field<DevExpress.XtraVerticalGrid.VGridControl>(form, "vGridControl1").Rows).ToArray()));
            }
            finally
            {
                TestHost.Ui(() => control.SetBasTool(null));
            }
        }

        [Fact]
        public void SymbolEditor_PositionControlPoint_TheDotFormSetsTheSymbolsOriginAndClosesWithTheTool()
        {
            var symbol = new VectorSymbol(SymbolGeomType.SymbolLine) { Name = "edge" };
            SymbolLibrary library = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary().GetSymbolLibrary();
            TestHost.Ui(() => library.Insert(0, symbol));
            SymbolEditForm form = TestHost.Ui(() => { var f = new SymbolEditForm(library, symbol, false); f.Show(); return f; });
            try
            {
                TestHost.Ui(() => TestHost.Field<DevExpress.XtraBars.BarItem>(form, "barButtonItem_PositonControlPoint").PerformClick());
                SetSDotForm dot = TestHost.Ui(() => Application.OpenForms.OfType<SetSDotForm>().Single());
                double scale = TestHost.Ui(() => (double)form.GetType().GetMethod("GetScale", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null));
                TestHost.Ui(() =>
                {
                    TestHost.Field<SpinEdit>(dot, "spinEdit_X").Value = (decimal)(scale * 0.25);
                    TestHost.Field<SpinEdit>(dot, "spinEdit_Y").Value = (decimal)(scale * 0.5);
                    TestHost.Call(dot, "simpleButton_Apply_Click");
                });
                SDot org = TestHost.Ui(() => form.GetSymbol().GetOrgXY());
                Assert.Equal(new[] { 2500, 5000 }, new[] { org.X, org.Y });
                TestHost.Ui(() => TestHost.Field<MapControl>(form, "mapCtrl").SetBasTool(null));
                Assert.Empty(TestHost.Ui(() => Application.OpenForms.OfType<SetSDotForm>().ToList()));
            }
            finally
            {
                TestHost.Ui(() =>
                {
                    form.GetType().GetField("dirty", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
                    form.Close();
                });
            }
        }

        /// <summary>Types the texts into the dialog's boxes one after another, as a user types over the text a box shows when the
        /// keyboard brings it the focus, and Tab pressed after each, Tab handed to the focused control as the message loop hands it
        /// before the window gets it.</summary>
        private static void TypeBoxes(Form form, params string[] texts)
        {
            foreach (string text in texts)
            {
                TestHost.Type(form, text);
                TestHost.Ui(() =>
                {
                    Control focused = TestHost.Descendants(form).First(c => c.Focused);
                    Message tab = Message.Create(focused.Handle, 0x100, (IntPtr)Keys.Tab, IntPtr.Zero);
                    focused.PreProcessMessage(ref tab);
                });
            }
        }

        // Rotate polygon, key A: the angle and the centre typed into the dialog, Tab from box to box, turn the selected region by
        // that angle about that centre.
        [Fact]
        public void RotatePolygon_KeyA_TurnsTheRegionByTheAngleAboutTheCentreTypedInTheDialog()
        {
            SFeatureCls regions = M.NewClass(GeomType.Region, M.Box(20, 20, 40, 40));
            MapControl control = M.OpenMap(M.Layer(regions, "regs"));
            M.Run<RotateFeature>();
            M.DragMap(control, 10, 10, 50, 50);
            TestHost.OnForm("RevolveLineParamForm", form =>
            {
                TypeBoxes(form, "90", "40", "40");
                TestHost.Find<SimpleButton>(form, "OKButton").PerformClick();
            });
            M.Mouse(control, "OnMouseMove", 50, 50, MouseButtons.None);
            TestHost.Type(TestHost.App, "a");
            Assert.Equal(new[] { 60.0, 20, 60, 40, 40, 40, 40, 20, 60, 20 }, M.Vertices(regions, 1).SelectMany(d => new[] { Math.Round(d.X, 9), Math.Round(d.Y, 9) }));
        }

        // Parallelogram region, key A: three points typed into the dialog, Tab from box to box, and its fourth-point button store the
        // parallelogram of the three points and the fourth it computes.
        [Fact]
        public void ParallelogramRegion_KeyA_StoresTheParallelogramOfTheThreeTypedPoints()
        {
            SFeatureCls regions = M.NewClass(GeomType.Region);
            MapControl control = M.OpenMap(M.Layer(regions, "regs"));
            M.Run<InputParallelogramReg>();
            TestHost.OnForm("InputParalleDotForm", form =>
            {
                TypeBoxes(form, "20", "20", "60", "20", "70", "50");
                TestHost.Find<SimpleButton>(form, "btnLastDot").PerformClick();
                TestHost.Find<SimpleButton>(form, "btnOK").PerformClick();
            });
            M.Mouse(control, "OnMouseMove", 50, 50, MouseButtons.None);
            TestHost.Type(TestHost.App, "a");
            Assert.Equal(new[] { 20.0, 20, 60, 20, 70, 50, 30, 50, 20, 20 }, M.Vertices(regions, 1).SelectMany(d => new[] { d.X, d.Y }));
        }

        // Layer display control: a click on a layer's check cell sets that layer, a click on the map row's cell every layer listed
        // (the map row mixed while they differ), the Active and Hidden layers tabs list the active and the hidden layer; OK stores
        // the choices in the layers, Cancel leaves them, reopening reads them back, and they are kept over Save, Close and Open.
        [Fact]
        public void VectorLayerDisplay_CellsClicked_SetTheLayersOnOk_AndAreKeptOverSaveAndOpen()
        {
            VectorLayer pts = M.Layer(M.NewClass(GeomType.Point, new Dot(30, 30)), "pts"), lines = M.Layer(M.NewClass(GeomType.Line, M.VarLine(10, 50, 90, 50)), "lines", LayerState.Invisible);
            M.OpenMap(pts, lines);
            Func<VectorLayer, bool[]> settings = layer => TestHost.Ui(() => new[] { layer.SymbolShow, layer.DispCoord, layer.FollowZoom });
            var seen = new List<object>();
            Action<Action<DevExpress.XtraTreeList.TreeList, Action<string, int>>, string> answer = (clicks, button) => TestHost.OnDialog<VectorLayerDisplayControlForm>(f =>
            {
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList_Layers");
                // A press and release on the middle of the cell of the row (the map's or a layer's name) and column.
                Action<string, int> click = (name, column) =>
                {
                    TreeNode row = ((TreeView)tree).Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>()))
                        .First(n => (string)((DevExpress.XtraTreeList.Nodes.TreeListNode)n.Tag)[0] == name);
                    int y = row.Bounds.Y + row.Bounds.Height / 2;
                    int[] xs = Enumerable.Range(0, tree.ClientSize.Width).Where(x => tree.CalcHitInfo(new System.Drawing.Point(x, y)).Column == tree.Columns[column]).ToArray();
                    TestHost.Click(tree, new System.Drawing.Point((xs.First() + xs.Last()) / 2, y));
                };
                clicks(tree, click);
                TestHost.Field<SimpleButton>(f, button).PerformClick();
            });
            answer((tree, click) =>
            {
                seen.Add(tree.Columns[0].Caption);
                click("pts", 1);
                seen.Add(tree.Nodes[0][1]);
                click("map1", 2);
                foreach (int tab in new[] { 1, 3 })
                {
                    TestHost.Field<DevExpress.XtraTab.XtraTabControl>(tree.FindForm(), "xtraTabControl").SelectedTabPageIndex = tab;
                    seen.Add(string.Join(",", tree.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n[0])));
                }
                click("map1", 3);
            }, "simpleButton_OK");
            M.Run<CmdVectorLayerDisplay>();
            Assert.Equal(new object[] { "All layers(2 layers)", null, "pts", "lines" }, seen);
            Assert.Equal(new[] { true, true, false }, settings(pts));
            Assert.Equal(new[] { false, true, true }, settings(lines));
            answer((tree, click) =>
            {
                seen.Add(string.Join(",", tree.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n[0] + ":" + n[1] + n[2] + n[3])));
                click("lines", 1);
            }, "simpleButton_Cancel");
            M.Run<CmdVectorLayerDisplay>();
            Assert.Equal("pts:TrueTrueFalse,lines:FalseTrueTrue", seen.Last());
            Assert.Equal(new[] { false, true, true }, settings(lines));
            string path = Path.Combine(Path.GetTempPath(), TestHost.Unique("t012layers") + ".mapx");
            TestHost.Ui(() => M.App.Document.SaveAs(path));
            TestHost.Click<RalteTec.WorkSpace.Plugin.CmdClose>();
            TestHost.OnFileDialog(path);
            TestHost.Click<RalteTec.WorkSpace.Plugin.CmdOpen>();
            Map read = TestHost.Ui(() => M.App.Document.GetMaps().GetMap(0));
            Assert.Equal(new[] { true, true, false }, settings((VectorLayer)TestHost.Ui(() => read.get_Layer(0))));
            Assert.Equal(new[] { false, true, true }, settings((VectorLayer)TestHost.Ui(() => read.get_Layer(1))));
        }
    }
}
