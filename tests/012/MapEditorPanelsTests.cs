// Tests of part 012's smaller dialogs, panels and docks that its commands open and then read: the topology check,
// hot keys, annotation to attribute, angles, SQL sentences, the query dialogs, the colour pickers, the 3D style panels
// and symbol pages, the view-field-value dock and the print preview, each through the command or dialog that opens it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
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
using M = RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests.MapEditor
{
    public class MapEditorPanelsTests
    {
        /// <summary>Edits a property of the object in the grid with its dialog editor, as the grid's "..." button does.</summary>
        private static void EditInGrid(object target, string property)
        {
            PropertyDescriptor prop = TypeDescriptor.GetProperties(target)[property];
            var editor = (UITypeEditor)prop.GetEditor(typeof(UITypeEditor));
            prop.SetValue(target, editor.EditValue(null, null, prop.GetValue(target)));
        }

        /// <summary>Presses keys in a dialog as the keyboard does (its key handling first).</summary>
        private static void PressKeys(Form form, Keys keys)
        {
            var message = new Message();
            form.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { message, keys });
        }

        /// <summary>A point class with a string field "kind", a point a kind (in a database of the local server when named).</summary>
        private static SFeatureCls Points(bool named, params string[] kinds)
        {
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "kind", FieldType = RalteTec.GeoObjects.Att.FieldType.String });
            DataBase db = named ? TestHost.NewDb("T012P_") : DataBase.OpenTempDB();
            var cls = new SFeatureCls(db);
            cls.Create("c" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Point, 0, 0, fields);
            for (int i = 0; i < kinds.Length; i++)
            {
                var rec = new RalteTec.GeoObjects.Att.Record(fields.Clone());
                rec.SetFldFromStr("kind", kinds[i]);
                cls.Append(new Dot(20 + 30 * i, 50), rec, null);
            }
            return cls;
        }

        // The topology rule check lists the regions that overlap and the line that crosses itself.
        [Fact]
        public void CheckTopoRule_ListsTheOverlappingRegionsAndTheSelfCrossingLine()
        {
            SFeatureCls regions = M.NewClass(GeomType.Reg, M.Box(10, 10, 50, 50), M.Box(40, 40, 80, 80), M.Box(60, 5, 90, 30));
            SFeatureCls lines = M.NewClass(GeomType.Lin, M.Line(5, 90, 30, 90, 30, 95), M.Line(40, 85, 70, 95, 70, 85, 40, 95));
            regions.GDataBase.RuleMng.Append(regions.ClsID, new TopoRule { Name = "overlap", TopoType = TopoRuleType.NoOverlap, OrigClsID = regions.ClsID, DestClsID = regions.ClsID });
            lines.GDataBase.RuleMng.Append(lines.ClsID, new TopoRule { Name = "self cross", TopoType = TopoRuleType.NoSelfCross, OrigClsID = lines.ClsID, DestClsID = lines.ClsID });
            M.OpenMap(M.Layer(regions, "regions"), M.Layer(lines, "lines", LayerState.Editable));
            Func<int, List<int>> check = index =>
            {
                TestHost.OnForm("CheckRules", f =>
                {
                    TestHost.Field<DevExpress.XtraEditors.ImageComboBoxEdit>(f, "imageComboBoxEdit1").SelectedIndex = index;
                    TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_Start").PerformClick();
                });
                TestHost.Click<CheckTopoRule>();
                return TestHost.Ui(() =>
                {
                    DataTable table = TestHost.Field<DataTable>(TestHost.Plugin<CheckRuleView>().ChildHWND, "dataTable");
                    return table.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["OID"])).ToList();
                });
            };
            Assert.Equal(new[] { 1, 2 }, check(0));
            Assert.Equal(new[] { 2 }, check(1));
        }

        // A hot key of the edit parameters, pressed anew in its key dialog, shows the modifiers held (Shift alone as Shift) and is kept
        // in HotKeyConfig.xml, Alt with it.
        [Fact]
        public void EditParam_PreciseInputKeyPressedAnew_IsKeptInHotKeyConfig()
        {
            string shown = null;
            MapControl control = M.OpenMap(M.Layer(M.NewClass(GeomType.Point, new Dot(50, 50)), "pts"));
            RalteTec.GISControl.HotKey old = TestHost.Ui(() => new HotKeyHelp(control.HotKeyManage).InputEditGroup.AccurateInput);
            string file = Path.Combine(Path.GetDirectoryName(typeof(HotKeyHelp).Assembly.Location), "HotKeyConfig.xml");
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                TestHost.OnForm("GisEnvironmentParam", f =>
                {
                    var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList1");
                    tree.FocusedNode = tree.Nodes[1].Nodes[1];
                    TestHost.OnForm("ShortcutKeyEditor", k =>
                    {
                        TestHost.Field<DevExpress.XtraEditors.TextEdit>(k, "textEdit_Key").Focus();
                        foreach (Keys keys in new[] { Keys.Shift | Keys.P, Keys.Control | Keys.Alt | Keys.K, Keys.Alt | Keys.Shift | Keys.P })
                        {
                            PressKeys(k, keys);
                            shown += (shown == null ? "" : " ") + TestHost.Field<DevExpress.XtraEditors.TextEdit>(k, "textEdit_Key").Text;
                        }
                        k.DialogResult = DialogResult.OK;
                    });
                    EditInGrid(TestHost.Field<PropertyGrid>(f, "propertyGrid1").SelectedObject, "String_PreciseInput");
                    TestHost.Call(f, "simpleButton_OK_Click", null, EventArgs.Empty);
                });
                TestHost.Click<EditParam>();
                RalteTec.GISControl.HotKey key = new HotKeyHelp().InputEditGroup.AccurateInput;
                Assert.Equal("Shift+P Ctrl+Alt+K Alt+Shift+P", shown);
                Assert.Equal(new[] { Keys.P, Keys.Alt, Keys.Shift }, new[] { key.Key, key.Modifiers1, key.Modifiers2 });
            }
            finally
            {
                TestHost.Ui(() => control.HotKeyManage.Update(old));
                if (kept != null)
                    File.WriteAllText(file, kept);
                else
                    File.Delete(file);
            }
        }

        // The symbol editor's parameter settings: an edit parameter changed in the grid becomes the editor map's.
        [Fact]
        public void SymbolEditor_ParameterSetting_CleanRadiusSetInTheGrid_BecomesTheMapsEditParameter()
        {
            var symbol = new VectorSymbol(SymbolGeomType.SymbolLine) { Name = "p" };
            SymbolEditForm form = TestHost.Ui(() =>
            {
                var f = new SymbolEditForm(SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary().GetSymbolLibrary(), symbol, true);
                f.Show();
                return f;
            });
            try
            {
                TestHost.OnForm("SymGisEnvironmentParam", f =>
                {
                    var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList1");
                    tree.FocusedNode = tree.Nodes[1];
                    tree.FocusedNode = tree.Nodes[0];
                    object page = TestHost.Field<PropertyGrid>(f, "propertyGrid1").SelectedObject;
                    TypeDescriptor.GetProperties(page)["CleanRadius"].SetValue(page, 0.25);
                    TestHost.Call(f, "simpleButton1_Click", null, EventArgs.Empty);
                });
                TestHost.Ui(() => TestHost.Call(form, "barButtonItem_ParameterSetting_ItemClick", null, null));
                var param = new RalteTec.GeoMap.EditUtility.EditDefParam();
                TestHost.Ui(() => TestHost.Field<MapControl>(form, "mapCtrl").GisEnvironment.GetEditParam(ref param));
                Assert.Equal(0.25, param.CleanRadius);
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

        // Annotation to attribute: each annotation's text goes into the string field chosen in the dialog.
        [Fact]
        public void AnnoToAttr_TheChosenFieldTakesEachAnnotationsText()
        {
            AnnotationCls cls;
            VectorLayer layer = M.AnnLayer(out cls, 20, 20, "Granite", 60, 60, "Basalt");
            TestHost.Ui(() =>
            {
                var fields = new RalteTec.GeoObjects.Att.Fields();
                fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "n", FieldType = RalteTec.GeoObjects.Att.FieldType.Long });
                fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "rock", FieldType = RalteTec.GeoObjects.Att.FieldType.String });
                cls.Fields = fields;
            });
            M.OpenMap(layer);
            TestHost.OnForm("AnnToField", f =>
            {
                Assert.Equal(new object[] { "rock" }, TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(f, "listBoxControl_Fields").Items.Cast<object>());
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            M.Run<AnnoToAttr>();
            Assert.Equal(new[] { "Granite", "Basalt" }, TestHost.Ui(() => new long[] { 1, 2 }.Select(id => cls.GetAtt(id).GetFldToStr("rock")).ToArray()));
        }

        // Rotating a point: the precise-input key opens the angle dialog at the point's angle; its angle becomes the point's.
        [Fact]
        public void RoatePnt_AngleKeyedIntoItsDialog_BecomesThePointsAngle()
        {
            SFeatureCls cls = M.NewClass(GeomType.Point);
            TestHost.Ui(() => cls.Append(new Dot(50, 50), null, new RalteTec.GeoObjects.Info.PntInfo()));
            MapControl control = M.OpenMap(M.Layer(cls, "pts"));
            M.Run<RoatePnt>();
            M.ClickMap(control, 50, 50);
            double start = double.NaN;
            TestHost.OnForm("ModifyAngle", f =>
            {
                start = (double)TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_Angle").Value;
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_Angle").Value = 200;
                f.DialogResult = DialogResult.OK;
            });
            TestHost.Ui(() => TestHost.Call(control, "OnKeyDown", new KeyEventArgs(Keys.A)));
            Assert.Equal(0, start);
            Assert.Equal(-160, TestHost.Ui(() => (double)((RalteTec.GeoObjects.Info.PntInfo)cls.GetInfo(1)).Angle));
        }

        // Modify parameters by attribute: the field's values are listed for the condition, and the condition is saved by name.
        [Fact]
        public void ModifyPrmByAtt_ListsTheFieldsValues_AndSavesTheConditionUnderItsName()
        {
            VectorLayer layer = M.Layer(Points(false, "b", "a", "b"), "pts");
            M.OpenMap(layer);
            string name = "kind " + Guid.NewGuid().ToString("N").Substring(0, 6);
            object[] values = null;
            TestHost.OnForm("UMParamByAttr", f =>
            {
                object query = TestHost.Field<object>(f, "query");
                TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(query, "listBoxControl_Fields").SelectedIndex = 0;
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(query, "simpleButton_GetFldValue").PerformClick();
                values = TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(query, "listBoxControl_FldValues").Items.Cast<object>().ToArray();
                TestHost.Field<DevExpress.XtraEditors.MemoEdit>(query, "memoEdit_SQL").Text = "kind = 'a'";
                TestHost.OnForm("SaveSQLSentence", s =>
                {
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(s, "textEdit_Name").Text = name;
                    TestHost.Field<DevExpress.XtraEditors.SimpleButton>(s, "simpleButton_OK").PerformClick();
                });
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(query, "simpleButton_Save").PerformClick();
                f.Close();
            });
            TestHost.ClickMenu("ModifyPrmByAtt", layer);
            Assert.Equal(new object[] { "'b'", "'a'" }, values);
            Assert.Contains(name, TestHost.Ui(() => TestHost.Field<ListBox>(new RalteTec.Desktop.UI.Controls.SQLrecords(), "list").Items.Cast<object>().ToList()));
        }

        // Modify parameters by attribute: a condition built from the field, the sign button and the value is
        // what the query test counts the features of.
        [Fact]
        public void ModifyPrmByAtt_ConditionBuiltWithItsButtons_QueryTestTellsHowManyFeaturesMeetIt()
        {
            VectorLayer layer = M.Layer(Points(false, "b", "a", "b"), "pts");
            M.OpenMap(layer);
            string message = null, condition = null;
            TestHost.OnForm("UMParamByAttr", f =>
            {
                object query = TestHost.Field<object>(f, "query");
                Action<DevExpress.XtraEditors.ListBoxControl, int> doubleClick = (list, index) =>
                {
                    list.SelectedIndex = index;
                    TestHost.Call(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                };
                doubleClick(TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(query, "listBoxControl_Fields"), 0);
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(query, "simpleButton_SignEqual").PerformClick();
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(query, "simpleButton_GetFldValue").PerformClick();
                doubleClick(TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(query, "listBoxControl_FldValues"), 0);
                condition = TestHost.Field<DevExpress.XtraEditors.MemoEdit>(query, "memoEdit_SQL").Text;
                TestHost.OnForm("MessageBoxForm", m =>
                {
                    message = TestHost.Field<string>(m, "msgbox_text");
                    m.Close();
                });
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(query, "simpleButton_QueryTest").PerformClick();
                f.Close();
            });
            TestHost.ClickMenu("ModifyPrmByAtt", layer);
            Assert.Equal("kind='b'", condition);
            Assert.Equal("Found 2 records that match the condition.", message);
        }

        // Modify parameters by attribute: a date field's value picked from its list is a date in the condition, and the
        // query test counts the features of that day.
        [Fact]
        public void ModifyPrmByAtt_DateValuePickedFromItsList_QueryTestCountsTheFeaturesOfThatDay()
        {
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "day", FieldType = RalteTec.GeoObjects.Att.FieldType.DateType });
            var cls = new SFeatureCls(DataBase.OpenTempDB());
            cls.Create("c" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Point, 0, 0, fields);
            foreach (string day in new[] { "2024-01-05", "2023-03-01", "2024-01-05" })
            {
                var rec = new RalteTec.GeoObjects.Att.Record(fields.Clone());
                rec.SetFldFromStr("day", day);
                cls.Append(new Dot(20, 50), rec, null);
            }
            VectorLayer layer = M.Layer(cls, "pts");
            M.OpenMap(layer);
            string message = null, condition = null;
            TestHost.OnForm("UMParamByAttr", f =>
            {
                object query = TestHost.Field<object>(f, "query");
                Action<DevExpress.XtraEditors.ListBoxControl, int> doubleClick = (list, index) =>
                {
                    list.SelectedIndex = index;
                    TestHost.Call(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                };
                doubleClick(TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(query, "listBoxControl_Fields"), 0);
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(query, "simpleButton_SignEqual").PerformClick();
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(query, "simpleButton_GetFldValue").PerformClick();
                doubleClick(TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(query, "listBoxControl_FldValues"), 0);
                condition = TestHost.Field<DevExpress.XtraEditors.MemoEdit>(query, "memoEdit_SQL").Text;
                TestHost.OnForm("MessageBoxForm", m =>
                {
                    message = TestHost.Field<string>(m, "msgbox_text");
                    m.Close();
                });
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(query, "simpleButton_QueryTest").PerformClick();
                f.Close();
            });
            TestHost.ClickMenu("ModifyPrmByAtt", layer);
            Assert.Equal("day=#2024-01-05#", condition);
            Assert.Equal("Found 2 records that match the condition.", message);
        }

        // Modify parameters by attribute: a function picked from the Function button's list is computed by the query test,
        // as is one whose argument holds parentheses (a comma inside them not parting its arguments); a condition that cannot
        // be computed says the query failed.
        [Fact]
        public void ModifyPrmByAtt_FunctionPickedFromItsList_QueryTestCountsWhatItComputes()
        {
            VectorLayer layer = M.Layer(Points(false, "b", "a", "b"), "pts");
            M.OpenMap(layer);
            var messages = new List<string>();
            string condition = null;
            TestHost.OnForm("UMParamByAttr", f =>
            {
                object query = TestHost.Field<object>(f, "query");
                var button = TestHost.Field<DevExpress.XtraEditors.DropDownButton>(query, "dropDownButton_Function");
                TestHost.Click(button, new System.Drawing.Point(button.Width - 4, button.Height / 2));
                TreeView tree = TestHost.Field<TreeView>(query, "treeList1");
                tree.Nodes[1].Expand();
                System.Drawing.Rectangle at = tree.Nodes[1].Nodes.Cast<TreeNode>().First(n => n.Text == "Upper()").Bounds;
                TestHost.Call(tree, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, at.X + at.Width / 2, at.Y + at.Height / 2, 0));
                var sql = TestHost.Field<DevExpress.XtraEditors.MemoEdit>(query, "memoEdit_SQL");
                sql.Text = sql.Text.Insert(sql.SelectionStart, "kind");
                sql.Text += " = 'B'";
                condition = sql.Text;
                foreach (string filter in new[] { condition, "Sqrt(kind) > 1", "Upper((kind)) = 'B'", "Left(IIF(kind = 'a', 'yes', 'no'), 1) = 'y'" })
                {
                    sql.Text = filter;
                    TestHost.OnForm("MessageBoxForm", m => { messages.Add(TestHost.Field<string>(m, "msgbox_text")); m.Close(); });
                    TestHost.Field<DevExpress.XtraEditors.SimpleButton>(query, "simpleButton_QueryTest").PerformClick();
                }
                f.Close();
            });
            TestHost.ClickMenu("ModifyPrmByAtt", layer);
            Assert.Equal("Upper(kind) = 'B'", condition);
            Assert.Equal(new[] { "Found 2 records that match the condition.", "The query failed.", "Found 2 records that match the condition.",
                "Found 1 records that match the condition." }, messages);
        }

        // Array copy: the selected point is copied into the rows and columns keyed into its dialog, at their spacing.
        [Fact]
        public void ArrayCopy_TwoRowsOfTwoColumns_CopiesThePointAtTheSpacings()
        {
            SFeatureCls cls = M.NewClass(GeomType.Point, new Dot(20, 50));
            VectorLayer layer = M.Layer(cls, "pts");
            MapControl control = M.OpenMap(layer);
            M.SelectIds(control, layer, 1);
            TestHost.OnForm("CopyArray", f =>
            {
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_Row").Value = 2;
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_Column").Value = 2;
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_RowGap").Value = 5;
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_ColumnGap").Value = 10;
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_Angle").Value = 0;
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            M.Run<ArrayCopy>();
            Assert.Equal(new[] { "20,50", "20,55", "30,50", "30,55" }, M.Ids(cls).Select(id => M.PointOf(cls, id)).Select(d => Math.Round(d.X, 6) + "," + Math.Round(d.Y, 6)).OrderBy(s => s));
        }

        // Array copy at an angle: the columns step the column spacing along the angle, whatever the row spacing.
        [Fact]
        public void ArrayCopy_ColumnsAtNinetyDegrees_StepTheColumnSpacingAlongTheAngle()
        {
            SFeatureCls cls = M.NewClass(GeomType.Point, new Dot(20, 50));
            VectorLayer layer = M.Layer(cls, "pts");
            MapControl control = M.OpenMap(layer);
            M.SelectIds(control, layer, 1);
            TestHost.OnForm("CopyArray", f =>
            {
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_Row").Value = 1;
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_Column").Value = 2;
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_RowGap").Value = 5;
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_ColumnGap").Value = 10;
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_Angle").Value = 90;
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            M.Run<ArrayCopy>();
            Assert.Equal(new[] { "20,50", "20,60" }, M.Ids(cls).Select(id => M.PointOf(cls, id)).Select(d => Math.Round(d.X, 6) + "," + Math.Round(d.Y, 6)).OrderBy(s => s));
        }

        // Attribute summary on a region class: its attribute-table button shows the class's records; an operation chosen reloads
        // the field grid, which focuses its first field, so a count runs with no field clicked; the sum of area logs the regions'
        // total area and how many regions it took; the areas rebuilt into a field are summed under the sum node, the log naming it.
        [Fact]
        public void AttributeSummary_TheTableCountSumOfAreaAndSumOfTheRebuiltAreaField_ShowAndLogWhatTheyGive()
        {
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "h", FieldType = RalteTec.GeoObjects.Att.FieldType.Double });
            var cls = new SFeatureCls(TestHost.NewDb("T012S_"));
            cls.Create("r" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Region, 0, 0, fields);
            cls.Append(M.Box(0, 0, 10, 10), null, null);
            cls.Append(M.Box(20, 0, 40, 20), null, null);
            int rows = -1;
            string output = null;
            TestHost.OnForm("AttributeSummary", f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(dialog => { dialog.FileName = cls.URL; dialog.DialogResult = DialogResult.OK; });
                TestHost.Call(f, "buttonEdit_Data_ButtonClick", null, null);
                TestHost.OnForm("ViewAttribute", v =>
                {
                    rows = TestHost.Field<AttControl>(v, "attControl").Controls.OfType<DataGridView>().First().Rows.Count;
                    v.Close();
                });
                TestHost.Call(f, "simpleButton_Attribute_Click", null, EventArgs.Empty);
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList1");
                var memo = TestHost.Field<DevExpress.XtraEditors.MemoEdit>(f, "memoEdit_Output");
                Action<Func<DevExpress.XtraTreeList.Nodes.TreeListNode, bool>, bool> run = (node, fieldClicked) =>
                {
                    tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(node);
                    if (fieldClicked)
                        TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").FocusedRowHandle = 0;
                    string before = memo.Text;
                    TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_Execute").PerformClick();
                    // The summary runs on its own thread and writes its lines back when done.
                    for (DateTime end = DateTime.Now.AddSeconds(20); memo.Text == before && DateTime.Now < end; )
                        System.Windows.Forms.Application.DoEvents();
                };
                tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => (int)n[1] == 2);
                run(n => (int)n[1] == 1, false);
                foreach (string node in new[] { "总面积：", "Rebuild area", "求和" })
                    run(n => (string)n[0] == node, true);
                output = memo.Text;
                f.Close();
            });
            TestHost.Click<CommandAttributeSummary>();
            Assert.Equal(2, rows);
            string count = (string)typeof(CommandAttributeSummary).Assembly.GetType("RalteTec.MapEditor.Plugin.Properties.Resources")
                .GetProperty("String_CountComplexCondition", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            Assert.Contains(string.Format(count, 2.0), output);
            Assert.Contains("总面积：500（2个要素）", output);
            Assert.Contains("求和 of field h over the records matching the condition: 500", output);
        }

        // A sum run after its condition was typed and then unticked takes every record: the unticked condition is not applied.
        [Fact]
        public void AttributeSummary_ConditionTypedThenUnticked_TheSumTakesEveryRecord()
        {
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "h", FieldType = RalteTec.GeoObjects.Att.FieldType.Double });
            var cls = new SFeatureCls(TestHost.NewDb("T012S_"));
            cls.Create("r" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Region, 0, 0, fields);
            foreach (double h in new[] { 5.0, 10.0 })
            {
                var rec = new RalteTec.GeoObjects.Att.Record(cls.Fields);
                rec.SetValue("h", h);
                cls.Append(M.Box(0, 0, 10, 10), rec, null);
            }
            string output = null;
            TestHost.OnForm("AttributeSummary", f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(dialog => { dialog.FileName = cls.URL; dialog.DialogResult = DialogResult.OK; });
                TestHost.Call(f, "buttonEdit_Data_ButtonClick", null, null);
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList1");
                var memo = TestHost.Field<DevExpress.XtraEditors.MemoEdit>(f, "memoEdit_Output");
                tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => (int)n[1] == 2);
                TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").FocusedRowHandle = 0;
                var where = TestHost.Field<DevExpress.XtraEditors.CheckEdit>(f, "checkEdit_Where");
                where.Checked = true;
                TestHost.OnForm("QueryExpressForm", q =>
                {
                    ((QueryExpressForm)q).SqlExpress = "h > 100";
                    TestHost.Field<DevExpress.XtraEditors.SimpleButton>(q, "simpleButton_OK").PerformClick();
                });
                TestHost.Call(f, "buttonEdit_SQL_ButtonClick", null, null);
                where.Checked = false;
                string before = memo.Text;
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_Execute").PerformClick();
                for (DateTime end = DateTime.Now.AddSeconds(20); memo.Text == before && DateTime.Now < end; )
                    System.Windows.Forms.Application.DoEvents();
                output = memo.Text;
                f.Close();
            });
            TestHost.Click<CommandAttributeSummary>();
            Assert.Contains("over the records matching the condition: 15", output);
        }

        // Coordinates to attribute on an annotation class of one double field, its Y axis unticked: the anchors' X are
        // written into that field, the log telling how many records took them.
        [Fact]
        public void AttributeSummary_CoordinatesToAttributeWithOneDoubleFieldAndXOnly_WritesTheAnchorsX()
        {
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "x", FieldType = RalteTec.GeoObjects.Att.FieldType.Double });
            var anns = new AnnotationCls(TestHost.NewDb("T012S_"));
            anns.Create("a" + Guid.NewGuid().ToString("N").Substring(0, 8));
            TestHost.Ui(() => anns.Fields = fields);
            anns.Append(new TextAnno { AnchorDot = new Dot(12, 30), Text = "a" }, null, null);
            anns.Append(new TextAnno { AnchorDot = new Dot(40, 70), Text = "b" }, null, null);
            Exception error = null;
            string output = null;
            TestHost.OnForm("AttributeSummary", f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(dialog => { dialog.FileName = anns.URL; dialog.DialogResult = DialogResult.OK; });
                TestHost.Call(f, "buttonEdit_Data_ButtonClick", null, null);
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList1");
                tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => (int)n[1] == 6);
                TestHost.OnForm("PositionToAtttibute", p =>
                {
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(p, "checkEdit_Y").Checked = false;
                    TestHost.Field<DevExpress.XtraEditors.SimpleButton>(p, "simpleButton_OK").PerformClick();
                });
                var memo = TestHost.Field<DevExpress.XtraEditors.MemoEdit>(f, "memoEdit_Output");
                string before = memo.Text;
                error = Xunit.Record.Exception(() => TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_Execute").PerformClick());
                for (DateTime end = DateTime.Now.AddSeconds(20); error == null && memo.Text == before && DateTime.Now < end; )
                    System.Windows.Forms.Application.DoEvents();
                output = memo.Text;
                f.Close();
            });
            TestHost.Click<CommandAttributeSummary>();
            Assert.Null(error);
            Assert.Contains("Coordinates written to the attributes of 2 records", output);
        }

        // Coordinates to attribute on a point class of one double field, its X axis ticked and its Y axis not: the
        // points' X are written into that field, the log telling how many records took them.
        [Fact]
        public void AttributeSummary_CoordinatesToAttributeOnAPointClass_WritesThePointsX()
        {
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "x", FieldType = RalteTec.GeoObjects.Att.FieldType.Double });
            var cls = new SFeatureCls(TestHost.NewDb("T012S_"));
            cls.Create("p" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Point, 0, 0, fields);
            cls.Append(new GeoPoint(new Dot(12, 30)), new RalteTec.GeoObjects.Att.Record(cls.Fields), null);
            cls.Append(new GeoPoint(new Dot(40, 70)), new RalteTec.GeoObjects.Att.Record(cls.Fields), null);
            string output = null;
            TestHost.OnForm("AttributeSummary", f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(dialog => { dialog.FileName = cls.URL; dialog.DialogResult = DialogResult.OK; });
                TestHost.Call(f, "buttonEdit_Data_ButtonClick", null, null);
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList1");
                tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => (int)n[1] == 6);
                TestHost.OnForm("PositionToAtttibute", p =>
                {
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(p, "checkEdit_X").Checked = true;
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(p, "checkEdit_Y").Checked = false;
                    TestHost.Field<DevExpress.XtraEditors.SimpleButton>(p, "simpleButton_OK").PerformClick();
                });
                var memo = TestHost.Field<DevExpress.XtraEditors.MemoEdit>(f, "memoEdit_Output");
                string before = memo.Text;
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_Execute").PerformClick();
                for (DateTime end = DateTime.Now.AddSeconds(20); memo.Text == before && DateTime.Now < end; )
                    System.Windows.Forms.Application.DoEvents();
                output = memo.Text;
                f.Close();
            });
            TestHost.Click<CommandAttributeSummary>();
            Assert.Contains("Coordinates written to the attributes of 2 records", output);
            Assert.Equal(new[] { 12.0, 40.0 }, M.Ids(cls).Select(id => Convert.ToDouble(cls.GetAtt(id).get_FldVal("x"))).OrderBy(x => x));
        }

        // Select by attribute: the condition built on the chosen layer's field selects the features that meet it.
        [Fact]
        public void Select3_ConditionOnTheLayersFieldValue_SelectsTheFeaturesMeetingIt()
        {
            VectorLayer layer = M.Layer(Points(false, "b", "a", "b"), "pts");
            MapControl control = M.OpenMap(layer);
            object[] values = null;
            TestHost.OnForm("QueryExpressForm", f =>
            {
                TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(f, "listBoxControl_Fields").SelectedIndex = 0;
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_GetValues").PerformClick();
                values = TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(f, "listBoxControl_Values").Items.Cast<object>().ToArray();
                ((QueryExpressForm)f).SqlExpress = "kind = 'b'";
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            M.Run<Select3>();
            Assert.Equal(new object[] { "'b'", "'a'" }, values);
            Assert.Equal(new long[] { 1, 3 }, TestHost.Ui(() => control.ActiveMap.GetSelectSet().Get().Single().IDList.OrderBy(i => i).ToArray()));
        }

        // Interactive spatial query: the ticked layer's features inside the rectangle clicked go to a new layer.
        [Fact]
        public void ExtractFeature_RectangleOverTheTickedLayer_PutsThePointsInsideIntoANewLayer()
        {
            SFeatureCls cls = Points(true, "a", "b", "c");
            MapControl control = M.OpenMap(M.Layer(cls, "pts"));
            TestHost.OnForm("InterActiveQueryForm", f => TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick());
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            M.Run<ExtractFeature>();
            M.ClickMap(control, 10, 40);
            M.ClickMap(control, 60, 60);
            MapLayer result = TestHost.Ui(() => control.ActiveMap.get_Layer(control.ActiveMap.LayerCount - 1));
            Assert.Equal("pts_Query", result.Name);
            Assert.Equal(2, TestHost.Ui(() => M.Ids((IVectorCls)result.GetData()).Count));
        }

        // Interactive spatial query over two layers with a condition on the first only: the second layer's result has all its
        // points inside the rectangle, not only those meeting the first layer's condition.
        [Fact]
        public void ExtractFeature_ConditionOnTheFirstLayerOnly_TheSecondLayersPointsAreNotFilteredByIt()
        {
            MapControl control = M.OpenMap(M.Layer(Points(true, "a", "b", "c"), "pts"), M.Layer(Points(true, "a", "b", "c"), "qts"));
            string[] names = null;
            TestHost.OnForm("InterActiveQueryForm", f =>
            {
                var rows = TestHost.Field<DataTable>(f, "layerTable").Rows;
                names = rows.Cast<DataRow>().Select(r => (string)r["图层"]).ToArray();
                rows[0]["条件"] = "kind = 'a'";
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            M.Run<ExtractFeature>();
            M.ClickMap(control, 10, 40);
            M.ClickMap(control, 60, 60);
            Func<string, int> found = name => TestHost.Ui(() => Enumerable.Range(0, control.ActiveMap.LayerCount).Select(i => control.ActiveMap.get_Layer(i))
                .Where(l => l.Name == name + "_Query").Select(l => M.Ids((IVectorCls)l.GetData()).Count).SingleOrDefault());
            Assert.Equal(new[] { 1, 2 }, names.Select(found).ToArray());
        }

        // Separating a feature among several under the click: the one chosen in the list is the one separated.
        [Fact]
        public void Decompose_TheFeatureChosenAmongTheOverlapping_IsSeparated()
        {
            GeoLines twoParts = M.Line(10, 50, 90, 50);
            twoParts.Append(M.Line(10, 70, 90, 70).GetLine(0));
            SFeatureCls cls = M.NewClass(GeomType.Line, M.Line(10, 50, 90, 50), twoParts);
            MapControl control = M.OpenMap(M.Layer(cls, "lines"));
            string[] entries = null;
            TestHost.OnForm("SingleSelectOidForm", f =>
            {
                var list = TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(f, "listBoxControl_Items");
                entries = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                list.SelectedIndex = 1;
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            M.Run<Decompose>();
            M.ClickMap(control, 50, 50);
            Assert.Equal(new[] { "lines  OID: 1", "lines  OID: 2" }, entries);
            Assert.Equal(3, M.Ids(cls).Count);
        }

        // The colour editor's lightness bar: a click at its top makes the edited colour white, which the library gets.
        [Fact]
        public void ColorLibrary_CreateColour_TopOfTheLightnessBarGivesWhite()
        {
            string dir = Path.Combine(RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Slib, "lib" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Path.Combine(dir, "Slib"));
            Directory.CreateDirectory(Path.Combine(dir, "Clib"));
            SystemLibrarys.GetSystemLibrarys().ReOpen();
            SystemLibrarys libraries = SystemLibrarys.GetSystemLibrarys();
            SystemLibrary library = Enumerable.Range(0, libraries.Count).Select(i => libraries.GetSystemLibrary(i)).First(l => l.Name == Path.GetFileName(dir));
            ColorLibrary colors = library.GetColorLibrary();
            int count = colors.ColorCount;
            TestHost.OnDialog<SystemLibManageForm>(f =>
            {
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList1");
                tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => n.Tag == library).Nodes[2];
                TestHost.OnDialog<ColorEditForm>(c =>
                {
                    Control bar = TestHost.Field<Control>(TestHost.Field<RGBcolorEditUI>(c, "rgbEditUI"), "lControl");
                    TestHost.Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 0, 0));
                    c.DialogResult = DialogResult.OK;
                });
                TestHost.Call(TestHost.Field<ColorLibUI>(f, "colorLibUI"), "barButtonItem_CreateClr_ItemClick", null, null);
                f.Close();
            });
            TestHost.Click<SystemLibCommand>();
            Assert.Equal(count + 1, colors.ColorCount);
            Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 255), colors.GetColor(count));
        }

        // The line colour picker of the edit bar: its swatches are the library's colours; a click makes that the line colour.
        [Fact]
        public void GDLinEditor_ClickOnASwatch_MakesItsColourTheLineColour()
        {
            M.OpenMap(M.Layer(M.NewClass(GeomType.Line, M.Line(0, 0, 100, 100)), "lines"));
            var picker = TestHost.Ui(() => (ColorScrollableControl)TestHost.Plugin<GDLinEditor>().DropDownControl);
            TestHost.Ui(() =>
            {
                picker.Size = new System.Drawing.Size(200, 200);
                TestHost.Call(picker, "panel_Swatches_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 2 + 20 + 9, 2 + 9, 0));
            });
            var info = TestHost.Ui(() =>
            {
                Type manager = typeof(GDLinEditor).Assembly.GetType("RalteTec.MapEditor.DataEditManager");
                object edits = manager.GetMethod("GetDataEditManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { M.App });
                return (RalteTec.GeoObjects.Info.LinInfo)manager.GetMethod("GetGeomInfo").Invoke(edits, new object[] { GeomType.enumGTLin });
            });
            Assert.Equal(2, picker.SelectColorNumber);
            Assert.Equal(2, info.OutClr[0]);
        }

        // The font size box of the edit bar: a size typed after text that is no size becomes the annotations' size.
        [Fact]
        public void GDFontSizeBar_SizeTypedAfterTextThatIsNoSize_BecomesTheAnnotationSize()
        {
            M.OpenMap(M.Layer(M.NewClass(GeomType.Line, M.Line(0, 0, 100, 100)), "lines"));
            var info = TestHost.Ui(() =>
            {
                GDFontSizeBar bar = TestHost.Plugin<GDFontSizeBar>();
                bar.EditValueChanged("abc");
                bar.EditValueChanged("20");
                Type manager = typeof(GDFontSizeBar).Assembly.GetType("RalteTec.MapEditor.DataEditManager");
                object edits = manager.GetMethod("GetDataEditManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { M.App });
                return (RalteTec.GeoObjects.Info.TextAnnInfo)manager.GetMethod("GetGeomInfo").Invoke(edits, new object[] { GeomType.geomAnn });
            });
            Assert.Equal(20, info.Height);
        }

        // A simple theme of a 3D point layer: the colour set in the themes dock becomes the theme's point colour.
        [Fact]
        public void SimpleTheme3D_ColourSetInTheDock_BecomesTheThemesPointColour()
        {
            SFeatureCls cls = Points(false, "a");
            var layer = new RalteTec.Scene3D.Vector3DLayer { Name = "pts3d", URL = cls.URL, State = LayerState.Visible };
            layer.AttachData(cls);
            TestHost.Ui(() =>
            {
                M.App.Document.Close(false);
                M.App.Document.New();
                var scene = new RalteTec.Scene3D.Scene { Name = "scene1" };
                M.App.Document.GetScenes().Append(scene);
                scene.Append(layer);
            });
            TestHost.OnForm("XtraForm", f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().First().SelectedIndex = 3;
                f.DialogResult = DialogResult.OK;
            });
            TestHost.ClickMenu("CreateTheme", layer);
            var theme = (SimpleTheme3D)layer.Get3DThemes().GetTheme(0);
            TestHost.Ui(() =>
            {
                RalteTec.Desktop.UI.Controls.WorkSpaceTree tree = RalteTec.WorkSpace.WorkSpacePanel.Tree;
                var handler = (Delegate)typeof(RalteTec.Desktop.UI.Controls.WorkSpaceTree).GetField("FocusedNodeChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
                handler.DynamicInvoke(tree, new RalteTec.Desktop.UI.Controls.WorkSpaceTree.ItemEventArgs(layer) { Theme3D = theme, ThemeInfoIndex = -1 });
                var ui = TestHost.Field<SimpleTheme3DUI>(TestHost.Plugin<ThemesView>().panel.ui3D, "smp3DTHUI");
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(TestHost.Field<PntInfo3DControl>(ui, "pntInfo3DCtrl"), "spinEdit_Color").Value = 7;
            });
            Assert.Equal(7, theme.GetInfo().GeoInfo.FillColor);
        }

        // The 3D symbol editor: a surface symbol's item colour and a model symbol's rotation edited on their pages are kept.
        [Fact]
        public void Symbol3DEditForm_SurfaceItemColourAndModelRotation_AreKeptByTheLibrary()
        {
            SystemLibrary system = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            var surface = new SurfaceSymbol3D();
            surface.SetName("rock");
            var item = new SurSymbolItem();
            item.SetFillColor(5, true);
            surface.AddItem(item);
            var model = new PointSymbol3D();
            model.SetName("house");
            model.SetBaseModel(new RalteTec.GeoObjects.Geometry3D.GeoAnySurface(), null);
            TestHost.Ui(() => { system.GetSymbol3DLibrary().AddSymbol(surface); system.GetSymbol3DLibrary().AddSymbol(model); });
            Func<Symbol3D, string, Action<Control>, Symbol3D> edit = (symbol, page, change) => TestHost.Ui(() =>
            {
                using (var form = new Symbol3DEditForm(system, symbol))
                {
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    change(TestHost.Field<Control>(form, page));
                    TestHost.Call(form, "simpleButton_OK_Click", null, EventArgs.Empty);
                    return form.NewSymbol3D;
                }
            });
            var savedSurface = (SurfaceSymbol3D)edit(surface, "sur3DSymbolInfoUI", ui => TestHost.Field<DevExpress.XtraEditors.SpinEdit>(ui, "spinEdit_FillColor").Value = 9);
            var savedModel = (PointSymbol3D)edit(model, "modelSymbolInfoUI", ui => TestHost.Field<DevExpress.XtraEditors.SpinEdit[]>(ui, "spinEdit_Angle")[2].Value = 45);
            SurSymbolItem savedItem = null;
            savedSurface.GetItem(0, ref savedItem);
            float x = 0, y = 0, z = 0;
            savedModel.GetAngle(ref x, ref y, ref z);
            Assert.Equal(9, savedItem.GetFillColor(true));
            Assert.Equal(45f, z);
        }

        // Viewing a feature: the clicked feature is listed in the element attribute dock with its attributes and coordinates,
        // also on a map opened after the dock.
        [Fact]
        public void CmdViewFieldValue_ClickedFeature_IsListedInTheDockWithItsAttributes()
        {
            MapControl control = M.OpenMap(M.Layer(Points(false, "c", "d"), "first"));
            M.Run<CmdViewFieldValue>();
            control = M.OpenMap(M.Layer(Points(false, "b", "a"), "pts"));
            M.Run<CmdViewFieldValue>();
            M.ClickMap(control, 50, 50);
            ViewItemAttr dock = TestHost.Ui(() => DwViewItemAttr.ViewCtrl);
            Assert.Equal(new object[] { "pts  OID: 2" }, TestHost.Ui(() => TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(dock, "listBoxControl_Items").Items.Cast<object>().ToArray()));
            DataGridView grid = TestHost.Field<DataGridView>(dock, "grid_Attributes");
            Assert.Equal(new object[] { "kind", "a" }, TestHost.Ui(() => new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value }));
            Assert.Equal(new object[] { "50, 50" }, TestHost.Ui(() => TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(dock, "listBoxControl_Dots").Items.Cast<object>().ToArray()));
        }

        // Print preview after the layout map setting: the output range set there (500 by 100 mm from the corner of an A4
        // page upright with 10 mm margins, 190 by 277 mm to print on) is previewed over the three pages it takes.
        [Fact]
        public void LayoutMapSettingThenRunPrintView_TheRangeSetIsPreviewedOverThePagesItTakes()
        {
            M.OpenMap(M.Layer(M.NewClass(GeomType.Region, M.Box(0, 0, 100, 100)), "regs"));
            TestHost.OnForm("PrintLayoutForm", f =>
            {
                var paper = TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "comboBoxEdit_Paper");
                paper.SelectedIndex = paper.Properties.Items.IndexOf("A4");
                TestHost.Field<DevExpress.XtraEditors.CheckEdit>(f, "checkEdit_Vertical").Checked = true;
                foreach (string side in new[] { "Left", "Right", "Top", "Bottom" })
                    TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_" + side).Value = 10;
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_MapXOffset").Text = "0";
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_MapYOffset").Text = "0";
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_MapWidth").Text = "500";
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_MapHeight").Text = "100";
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            M.Run<LayoutMapSetting>();
            int pages = -1;
            TestHost.OnForm("PreviewForm", f =>
            {
                pages = TestHost.Field<VScrollBar>(TestHost.Field<Control>(f, "previewControl"), "vScrollBar_Pages").Maximum + 1;
                f.Close();
            });
            TestHost.Click<RunPrintView>();
            Assert.Equal(3, pages);
        }

        // The layout setting with the map width cleared and then typed anew: the scale follows the width typed.
        [Fact]
        public void LayoutMapSetting_MapWidthClearedThenTyped_TheScaleFollowsIt()
        {
            M.OpenMap(M.Layer(M.NewClass(GeomType.Region, M.Box(0, 0, 100, 100)), "regs"));
            Exception error = null;
            string scale = null;
            TestHost.OnForm("PrintLayoutForm", f =>
            {
                var width = TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_MapWidth");
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_MapHeight").Text = "1000";
                error = Xunit.Record.Exception(() => width.Text = "");
                width.Text = "50";
                scale = TestHost.Field<DevExpress.XtraEditors.TextEdit>(f, "textEdit_MapScale").Text;
                f.Close();
            });
            M.Run<LayoutMapSetting>();
            Assert.Null(error);
            Assert.Equal(0.5, double.Parse(scale));
        }

        /// <summary>Runs the batch projection with the transformation list (TransLst.dat of the library settings) holding the names.</summary>
        private static void InBatchProjection(string[] transNames, Action<Form> act)
        {
            string list = Path.Combine(RalteTec.GeoDataBase.Config.EnvConfig.GetConfigDirectory(RalteTec.GeoDataBase.Config.SysConfigDirType.EnumLib), "TransLst.dat");
            string kept = File.Exists(list) ? File.ReadAllText(list) : null;
            File.WriteAllLines(list, transNames);
            try
            {
                TestHost.OnForm("AllKindsMuticlsProjectForm", f =>
                {
                    act(f);
                    f.Close();
                });
                TestHost.Click<MutiClsProjectClass>();
            }
            finally
            {
                if (kept != null)
                    File.WriteAllText(list, kept);
                else
                    File.Delete(list);
            }
        }

        private static void AddToProjection(Form f, params string[] files)
        {
            TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(d => { d.FileNames = files; d.DialogResult = DialogResult.OK; });
            TestHost.Call(f, "AppendsimpleButton1_Click", null, EventArgs.Empty);
        }

        // Batch projection's batch change: the ticked prefix, suffix, folder and ellipsoid parameters go to the chosen rows.
        [Fact]
        public void MutiClsProject_BatchChange_GivesTheRowsTheNamesFolderAndParameters()
        {
            SFeatureCls a = Points(true, "a"), b = Points(true, "b");
            DataRow[] rows = null;
            InBatchProjection(new[] { "T1", "T2" }, f =>
            {
                AddToProjection(f, a.URL, b.URL);
                var view = TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1");
                view.SelectRow(0);
                view.SelectRow(1);
                TestHost.OnForm("MutiplyForm", m =>
                {
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_Prefix").Checked = true;
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(m, "textEdit_Prefix").Text = "p_";
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_Suffix").Checked = true;
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(m, "textEdit_Suffix").Text = "_s";
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_Folder").Checked = true;
                    TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(m, "buttonEdit_Folder").Text = "/tmp/out";
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_ElpTrans").Checked = true;
                    TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(m, "comboBoxEdit_ElpTrans").SelectedIndex = 2;
                    m.DialogResult = DialogResult.OK;
                });
                TestHost.Call(f, "mutiplysimpleButton3_Click", null, EventArgs.Empty);
                rows = TestHost.Field<DataTable>(f, "dataTable").Rows.Cast<DataRow>().ToArray();
            });
            Assert.Equal(new[] { "p_" + a.ClsName + "_s", "p_" + b.ClsName + "_s" }, rows.Select(r => (string)r[4]));
            Assert.All(rows, r => Assert.Equal("/tmp/out", r[5]));
            Assert.All(rows, r => Assert.Equal("T2", ((ElpTransParam)r[14]).TransName));
        }

        // Batch projection of a raster: its parameters dialog starts from the row's and gives the row the ones chosen.
        [Fact]
        public void MutiClsProject_RasterRowParameters_AreTheOnesChosenInItsDialog()
        {
            string file = Path.Combine(Path.GetTempPath(), "ras" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".asc");
            File.WriteAllText(file, "ncols 2\nnrows 1\nxllcorner 0\nyllcorner 0\ncellsize 10\n1 2\n");
            DataRow row = null;
            int start = -1;
            InBatchProjection(new[] { "T1", "T2" }, f =>
            {
                AddToProjection(f, file);
                TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").FocusedRowHandle = 0;
                TestHost.OnForm("RsProjectValueForm", r =>
                {
                    start = TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(r, "comboBoxEdit_Type").SelectedIndex;
                    TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(r, "comboBoxEdit_Project").SelectedIndex = 1;
                    TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(r, "comboBoxEdit_Resample").SelectedIndex = 2;
                    TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(r, "comboBoxEdit_Type").SelectedIndex = 3;
                    TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(r, "comboBoxEdit_ElpTrans").SelectedIndex = 1;
                    r.DialogResult = DialogResult.OK;
                });
                TestHost.Call(f, "repositoryItemButtonEdit4_ButtonClick", null, null);
                row = TestHost.Field<DataTable>(f, "dataTable").Rows[0];
            });
            Assert.Equal(0, start);
            Assert.Equal(new[] { 1, 2, 3 }, (int[])row[11]);
            Assert.Equal("T1", ((ElpTransParam)row[14]).TransName);
        }

        // Precise input of a line: the ellipse, circle and slanted-rectangle dialogs start at the cursor's map point.
        [Fact]
        public void GalleryInputLine_PreciseInputKey_OpensTheShapesDialogAtTheCursor()
        {
            SFeatureCls cls = M.NewClass(GeomType.Line);
            MapControl control = M.OpenMap(M.Layer(cls, "lines"));
            Func<int, string, Func<Form, double[]>, double[]> start = (kind, form, read) =>
            {
                double[] values = null;
                TestHost.Ui(() =>
                {
                    var gallery = (GalleryInputLine)M.App.PluginContainer.Galleries[typeof(GalleryInputLine).ToString()];
                    gallery.ItemClick(gallery.GalleryItems[kind]);
                });
                TestHost.OnForm(form, f =>
                {
                    values = read(f);
                    f.DialogResult = DialogResult.OK;
                });
                TestHost.Ui(() =>
                {
                    System.Drawing.Point at = M.WindowPoint(control, 30, 40);
                    TestHost.Call(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 0));
                    TestHost.Call(control, "OnKeyDown", new KeyEventArgs(Keys.A));
                });
                return values.Select(v => Math.Round(v)).ToArray();
            };
            Assert.Equal(new double[] { 30, 40 }, start(11, "AnalyEllipForm", f => new[] { ((AnalyEllipForm)f).X, ((AnalyEllipForm)f).Y }));
            Assert.Equal(new double[] { 30, 40 }, start(8, "InputCircleCenterForm", f => new[] { ((InputCircleCenterForm)f).X, ((InputCircleCenterForm)f).Y }));
            Assert.Equal(new double[] { 30, 40, 10, 20 }, start(6, "InputVertRectForm", f =>
                new[] { ((InputVertRectForm)f).DotX, ((InputVertRectForm)f).DotY, ((InputVertRectForm)f).VerRectWidth, ((InputVertRectForm)f).VerRectHeight }));
        }

        // A raster range theme's sections dialog: the class width follows the number of classes over the value range.
        [Fact]
        public void RasterRangeTheme_SectionsDialog_ClassWidthFollowsTheCount()
        {
            string file = Path.Combine(Path.GetTempPath(), "ras" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".asc");
            File.WriteAllText(file, "ncols 4\nnrows 1\nxllcorner 0\nyllcorner 0\ncellsize 10\n0 5 10 15\n");
            var raster = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet();
            raster.OpenByURL(file, default(RalteTec.GeoDataBase.GeoRaster.RasAccessType));
            var layer = new RasterLayer { Name = "ras", URL = file, State = LayerState.Visible };
            layer.AttachData(raster);
            M.OpenMap(layer);
            TestHost.OnForm("XtraForm", f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().First().SelectedIndex = 0;
                f.DialogResult = DialogResult.OK;
            });
            TestHost.ClickMenu("CreateTheme", layer);
            Theme theme = layer.Themes.GetTheme(layer.Themes.Count - 1);
            decimal width = -1;
            TestHost.OnForm("SectionsSet", f =>
            {
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_LayerCount").Value = 4;
                width = TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_LayerSpace").Value;
                f.Close();
            });
            TestHost.Ui(() =>
            {
                RalteTec.Desktop.UI.Controls.WorkSpaceTree tree = RalteTec.WorkSpace.WorkSpacePanel.Tree;
                var handler = (Delegate)typeof(RalteTec.Desktop.UI.Controls.WorkSpaceTree).GetField("FocusedNodeChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
                handler.DynamicInvoke(tree, new RalteTec.Desktop.UI.Controls.WorkSpaceTree.ItemEventArgs(layer) { Theme = theme, ThemeInfoIndex = -1 });
                TestHost.Call(TestHost.Field<RSThemeUI>(TestHost.Plugin<ThemesView>().panel.ui, "rsRangeTHUI"), "simpleButton_Sections_Click", null, EventArgs.Empty);
            });
            Assert.Equal(3.75m, width);
        }
    }
}
