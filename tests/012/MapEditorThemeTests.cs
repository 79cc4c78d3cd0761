// Tests of part 012's thematic maps (job 37): each kind of theme made from the new-theme dialog on a layer, shown and
// edited in the themes dock, and a layer's themes exported to a file and imported into another layer.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.MapEditor;
using RalteTec.MapEditor.Plugin;
using Xunit;
using M = RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests
{
    public class MapEditorThemeTests
    {
        /// <summary>A point class with a string field "kind" and a number field "n", one point a (kind, n).</summary>
        private static VectorLayer Points(params object[] kindN)
        {
            return M.Layer(PointClass(kindN), "pts");
        }

        private static SFeatureCls PointClass(params object[] kindN)
        {
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "kind", FieldType = RalteTec.GeoObjects.Att.FieldType.String });
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "n", FieldType = RalteTec.GeoObjects.Att.FieldType.Double });
            var cls = new SFeatureCls(DataBase.OpenTempDB());
            cls.Create("c" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Point, 0, 0, fields);
            for (int i = 0; i + 1 < kindN.Length; i += 2)
            {
                var rec = new RalteTec.GeoObjects.Att.Record(fields.Clone());
                rec.SetFldFromStr("kind", (string)kindN[i]);
                rec.SetFldFromStr("n", Convert.ToString(kindN[i + 1], System.Globalization.CultureInfo.InvariantCulture));
                cls.Append(new Dot(10 * i, 10 * i), rec, null);
            }
            return cls;
        }

        private static RalteTec.Scene3D.Vector3DLayer Points3D(params object[] kindN)
        {
            SFeatureCls cls = PointClass(kindN);
            var layer = new RalteTec.Scene3D.Vector3DLayer { Name = "pts3d", URL = cls.URL, State = LayerState.Visible };
            layer.AttachData(cls);
            return layer;
        }

        /// <summary>Makes a theme of the kind (its place in the dialog's list) on the field (-1: none) from the layer's menu.</summary>
        private static Theme Create(MapLayer layer, int kind, int field)
        {
            Answer(kind, field);
            TestHost.ClickMenu("CreateTheme", layer);
            return layer.Themes.GetTheme(layer.Themes.Count - 1);
        }

        private static void Answer(int kind, int field)
        {
            TestHost.OnForm("XtraForm", f =>
            {
                var combos = f.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().ToList();
                combos[0].SelectedIndex = kind;
                combos[1].SelectedIndex = field;
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>Focuses the theme (or its item) of the layer in the workspace tree; the themes dock's panel.</summary>
        private static ThemesUI Focus(MapLayer layer, Theme theme, int itemIndex = -1)
        {
            return TestHost.Ui(() =>
            {
                WorkSpaceTree tree = RalteTec.WorkSpace.WorkSpacePanel.Tree;
                var handler = (Delegate)typeof(WorkSpaceTree).GetField("FocusedNodeChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
                handler.DynamicInvoke(tree, new WorkSpaceTree.ItemEventArgs(layer) { Theme = theme, ThemeInfoIndex = itemIndex });
                return TestHost.Plugin<ThemesView>().panel.ui;
            });
        }

        /// <summary>Applies the dock's edits (its Apply button; with auto-apply on they are in already).</summary>
        private static void Apply(ThemesUI ui)
        {
            TestHost.Ui(() =>
            {
                if (TestHost.Field<DevExpress.XtraEditors.SimpleButton>(ui, "simpleButton1").Enabled)
                    typeof(ThemesUI).GetMethod("simpleButton1_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, new object[] { null, EventArgs.Empty });
            });
        }

        // A multi-class theme on a field gets an item a class (value) of the field; the dock lists them.
        [Fact]
        public void CreateTheme_MultiClassOnAField_AnItemAValue_ListedInTheDock()
        {
            VectorLayer layer = Points("b", 1, "a", 2, "b", 3);
            M.OpenMap(layer);
            var theme = (MultiClassTheme)Create(layer, 1, 0);
            Assert.Equal(new[] { "a", "b" }, Enumerable.Range(0, theme.ItemCount).Select(i => theme.GetItem(i).Caption));
            ThemesUI ui = Focus(layer, theme);
            var grid = TestHost.Ui(() => TestHost.Field<DataGridView>(TestHost.Field<MultiExpClassThemeUI>(ui, "mltExpTHUI"), "grid"));
            Assert.Equal(new[] { "a", "b" }, TestHost.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList()));
        }

        // A chart theme shows as a pie with the pie panel; picking "Bar" in the dock makes it a bar chart with the bar panel.
        [Fact]
        public void CreateTheme_Chart_TheDockTurnsThePieIntoABar()
        {
            VectorLayer layer = Points("a", 1, "b", 4);
            M.OpenMap(layer);
            var theme = (ChartTheme)Create(layer, 4, 1);
            Assert.Equal("n", theme.GetItemExp(0));
            ThemesUI ui = Focus(layer, theme);
            ChartThemeUI chartUi = TestHost.Ui(() => TestHost.Field<ChartThemeUI>(ui, "chartTHUI"));
            Assert.True(TestHost.Ui(() => TestHost.Field<DevExpress.XtraEditors.PanelControl>(chartUi, "panelControl_Prop").Controls[0] is PiePropUserControl));
            TestHost.Ui(() => TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(chartUi, "comboBoxEdit_ChartType").SelectedIndex = 2);
            Assert.Equal(ChartType.Bar, theme.ChartType);
            Assert.True(TestHost.Ui(() => TestHost.Field<DevExpress.XtraEditors.PanelControl>(chartUi, "panelControl_Prop").Controls[0] is BarPropUserControl));
        }

        // An up-arrow click on the bar panel's Max height steps it by its increment, once, and the chart keeps the new height.
        [Fact]
        public void CreateTheme_ChartBar_MaxHeightsUpArrowStepsItOnce()
        {
            VectorLayer layer = Points("a", 1, "b", 4);
            M.OpenMap(layer);
            var theme = (ChartTheme)Create(layer, 4, 1);
            ChartThemeUI chartUi = TestHost.Ui(() => TestHost.Field<ChartThemeUI>(Focus(layer, theme), "chartTHUI"));
            TestHost.Ui(() => TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(chartUi, "comboBoxEdit_ChartType").SelectedIndex = 2);
            int changes = 0;
            decimal stepped = TestHost.Ui(() =>
            {
                var bar = (BarPropUserControl)TestHost.Field<DevExpress.XtraEditors.PanelControl>(chartUi, "panelControl_Prop").Controls[0];
                var spin = TestHost.Field<DevExpress.XtraEditors.SpinEdit>(bar, "spinEdit_MaxHeight");
                NumericUpDown arrows = spin.Controls.OfType<NumericUpDown>().Single();
                decimal next = arrows.Value + spin.Properties.Increment;
                bar.UpDateView += (s, e) => changes++;
                arrows.UpButton();
                return next;
            });
            Assert.Equal(1, changes);
            Assert.Equal((double)stepped, theme.RepresentInfo.MaxLength, 6);
        }

        // A dot-density theme, focused under its layer in the workspace tree, opens in the dock with its layer, type and dot
        // value apart from one another; a value edited there is written to the theme.
        [Fact]
        public void CreateTheme_DotDensity_TheDockShowsAndEditsItsDotValue()
        {
            VectorLayer layer = Points("a", 1, "b", 4);
            M.OpenMap(layer);
            var theme = (DotDensityTheme)Create(layer, 3, 1);
            ThemesUI ui = Focus(layer, theme);
            DotDensityThemeUI panel = TestHost.Ui(() => TestHost.Field<DotDensityThemeUI>(ui, "dotDsyTHUI"));
            var overlaps = TestHost.Ui(() => (from parent in TestHost.Descendants(panel) where !(parent is DevExpress.XtraEditors.BaseEdit)
                let shown = parent.Controls.Cast<Control>().Where(c => c.Visible).ToList()
                from a in shown from b in shown where string.CompareOrdinal(a.Name, b.Name) < 0 && a.Bounds.IntersectsWith(b.Bounds)
                select a.Name + " overlaps " + b.Name).ToList());
            Assert.Empty(overlaps);
            var spin = TestHost.Ui(() => TestHost.Field<DevExpress.XtraEditors.SpinEdit>(panel, "spinEdit_DotValue"));
            Assert.Equal(Convert.ToDecimal(theme.Value), TestHost.Ui(() => spin.Value));
            TestHost.Ui(() => spin.Value = 7);
            Assert.Equal(7.0, Convert.ToDouble(theme.Value));
        }

        // Four colours: of three regions in a row, each touching the next, neighbours get different colours.
        [Fact]
        public void CreateTheme_FourColour_TouchingRegionsDiffer()
        {
            SFeatureCls regions = M.NewClass(GeomType.Reg, M.Box(0, 0, 10, 10), M.Box(10, 0, 20, 10), M.Box(20, 0, 30, 10));
            VectorLayer layer = M.Layer(regions, "regs");
            M.OpenMap(layer);
            var theme = (FourColorTheme)Create(layer, 7, -1);
            long[] ids = M.Ids(regions).ToArray();
            Assert.NotEqual(theme.GetColorIndex(ids[0]), theme.GetColorIndex(ids[1]));
            Assert.NotEqual(theme.GetColorIndex(ids[1]), theme.GetColorIndex(ids[2]));
            Assert.Equal(theme.GetColorIndex(ids[0]), theme.GetColorIndex(ids[2]));
        }

        // An item of a unique theme focused in the tree is edited in the simple panel: its new colour is written to the item.
        [Fact]
        public void UniqueThemeItem_ColourChangedInTheDock_IsWrittenToTheItem()
        {
            VectorLayer layer = Points("b", 1, "a", 2);
            M.OpenMap(layer);
            var theme = (UniqueTheme)Create(layer, 0, 0);
            ThemesUI ui = Focus(layer, theme, 1);
            TestHost.Ui(() => TestHost.Field<DevExpress.XtraEditors.SpinEdit>(TestHost.Field<SimpleThemeUI>(ui, "smpTHUI"), "spinEdit_Color").Value = 9);
            Apply(ui);
            Assert.Equal(9, ((PntInfo)theme.GetItem(1).GeoInfo).OutClr[0]);
            Assert.NotEqual(9, ((PntInfo)theme.GetItem(0).GeoInfo).OutClr[0]);
        }

        // The themes of a layer exported to a file come back whole when the file is imported into another layer.
        [Fact]
        public void ExportTheme_ThenImportTheme_GivesTheOtherLayerTheSameThemes()
        {
            VectorLayer layer = Points("b", 1, "a", 2);
            VectorLayer other = Points("c", 3);
            M.OpenMap(layer, other);
            var unique = (UniqueTheme)Create(layer, 0, 0);
            var chart = (ChartTheme)Create(layer, 4, 1);
            chart.ChartType = ChartType.Bar;
            string file = Path.Combine(Path.GetTempPath(), "th" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xml");
            TestHost.OnFileDialog(file);
            TestHost.ClickMenu("ExportTheme", layer);
            Assert.True(File.Exists(file));
            TestHost.OnFileDialog(file);
            TestHost.ClickMenu("ImportTheme", other);
            Assert.Equal(2, other.Themes.Count);
            var unique2 = (UniqueTheme)other.Themes.GetTheme(0);
            Assert.Equal(unique.FieldName, unique2.FieldName);
            Assert.Equal(new[] { "a", "b" }, Enumerable.Range(0, unique2.Count).Select(i => ((UniqueThemeInfo)unique2.GetItem(i)).Value));
            Assert.Equal(((PntInfo)unique.GetItem(1).GeoInfo).OutClr, ((PntInfo)unique2.GetItem(1).GeoInfo).OutClr);
            var chart2 = (ChartTheme)other.Themes.GetTheme(1);
            Assert.Equal(ChartType.Bar, chart2.ChartType);
            Assert.Equal(chart.RepresentInfo.MinRadius, chart2.RepresentInfo.MinRadius);
        }

        // On a 3D layer: a unique theme of the field joins the layer's 3D themes, is listed in the dock, and its export
        // imports into another 3D layer.
        [Fact]
        public void CreateTheme_UniqueOnA3DLayer_ListedInTheDock_AndExportedIntoAnother()
        {
            RalteTec.Scene3D.Vector3DLayer layer = Points3D("b", 1, "a", 2), other = Points3D("c", 3);
            TestHost.Ui(() =>
            {
                TestHost.App.Document.Close(false);
                TestHost.App.Document.New();
                var scene = new RalteTec.Scene3D.Scene { Name = "scene1" };
                TestHost.App.Document.GetScenes().Append(scene);
                scene.Append(layer);
                scene.Append(other);
            });
            Answer(0, 0);
            TestHost.ClickMenu("CreateTheme", layer);
            var theme = (UniqueTheme3D)layer.Get3DThemes().GetTheme(0);
            Assert.Equal(new[] { "a", "b" }, Enumerable.Range(0, theme.GetItemCount()).Select(i => ((UniqueThemeInfo)theme.GetItem(i)).Value));
            Themes3DUI ui = TestHost.Ui(() =>
            {
                WorkSpaceTree tree = RalteTec.WorkSpace.WorkSpacePanel.Tree;
                var handler = (Delegate)typeof(WorkSpaceTree).GetField("FocusedNodeChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
                handler.DynamicInvoke(tree, new WorkSpaceTree.ItemEventArgs(layer) { Theme3D = theme, ThemeInfoIndex = -1 });
                return TestHost.Plugin<ThemesView>().panel.ui3D;
            });
            var grid = TestHost.Ui(() => TestHost.Field<DataGridView>(TestHost.Field<MultiExpClassTheme3DUI>(ui, "single3DTHUI"), "grid"));
            Assert.Equal(2, TestHost.Ui(() => grid.Rows.Count));
            string file = Path.Combine(Path.GetTempPath(), "th" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xml");
            TestHost.OnFileDialog(file);
            TestHost.ClickMenu("ExportTheme", layer);
            TestHost.OnFileDialog(file);
            TestHost.ClickMenu("ImportTheme", other);
            var imported = (UniqueTheme3D)other.Get3DThemes().GetTheme(0);
            Assert.Equal("kind", imported.FieldName);
            Assert.Equal(((PntInfo3D)theme.GetItem(1).GeoInfo).FillColor, ((PntInfo3D)imported.GetItem(1).GeoInfo).FillColor);
        }

        // A raster's range theme: five ranges of its cell values at first; the dock's sections dialog makes three.
        [Fact]
        public void CreateTheme_RasterRanges_TheSectionsDialogReclassesThem()
        {
            string file = Path.Combine(Path.GetTempPath(), "ras" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".asc");
            File.WriteAllText(file, "ncols 4\nnrows 1\nxllcorner 0\nyllcorner 0\ncellsize 10\n0 5 10 15\n");
            var raster = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet();
            Assert.True(raster.OpenByURL(file, default(RalteTec.GeoDataBase.GeoRaster.RasAccessType)));
            var layer = new RasterLayer { Name = "ras", URL = file, State = LayerState.Visible };
            layer.AttachData(raster);
            M.OpenMap(layer);
            var theme = (RasRangeTheme)Create(layer, 0, -1);
            Assert.Equal(5, theme.GetItemCount());
            RSThemeUI rsUi = TestHost.Ui(() => TestHost.Field<RSThemeUI>(Focus(layer, theme), "rsRangeTHUI"));
            TestHost.OnForm("SectionsSet", f =>
            {
                TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_LayerCount").Value = 3;
                typeof(SectionsSet).GetMethod("simpleButton_OK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
            });
            TestHost.Ui(() => typeof(RSThemeUI).GetMethod("simpleButton_Sections_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rsUi, new object[] { null, EventArgs.Empty }));
            Assert.Equal(3, theme.GetItemCount());
            double start, end;
            theme.GetItem(0, out start, out end);
            Assert.Equal(0, start);
            Assert.Equal(5, end);
        }

        // The chart panel scrolls in the themes dock (brought to the front): the pie's start angle bar, scrolled into view, lies
        // in the dock, and a drag of its knob to the bar's middle turns the pie about half round.
        [Fact]
        public void CreateTheme_Chart_ThePieBarsScrollIntoTheDockAndDrag()
        {
            VectorLayer layer = Points("a", 1, "b", 4);
            M.OpenMap(layer);
            var theme = (ChartTheme)Create(layer, 4, 1);
            ChartThemeUI chartUi = TestHost.Ui(() => TestHost.Field<ChartThemeUI>(Focus(layer, theme), "chartTHUI"));
            TestHost.Ui(() => TestHost.App.PluginContainer.ActiveDockWindow(TestHost.Plugin<ThemesView>()));
            TestHost.Ui(() =>
            {
                var panel = TestHost.Field<DevExpress.XtraEditors.PanelControl>(chartUi, "panelControl_Prop");
                var bar = TestHost.Field<TrackBar>(panel.Controls[0], "trackBarControl_StartAngle");
                var dock = TestHost.App.Controls.OfType<TabControl>().First(t => t.Dock == DockStyle.Bottom);
                panel.ScrollControlIntoView(bar);
                Rectangle shown = bar.RectangleToScreen(bar.ClientRectangle);
                Assert.True(panel.RectangleToScreen(panel.ClientRectangle).Contains(shown) && dock.RectangleToScreen(dock.DisplayRectangle).Contains(shown));
                // Drawn as the user sees it before the drag (Mono's track bar places its knob where it draws it).
                using (var drawn = new Bitmap(bar.Width, bar.Height))
                    bar.DrawToBitmap(drawn, bar.ClientRectangle);
                TestHost.Mouse(bar, "OnMouseDown", new Point(12, 12));
                TestHost.Mouse(bar, "OnMouseMove", new Point(bar.Width / 2, 12));
                TestHost.Mouse(bar, "OnMouseUp", new Point(bar.Width / 2, 12));
            });
            Assert.InRange(theme.RepresentInfo.StartAngle, 135, 225);
        }
    }
}
