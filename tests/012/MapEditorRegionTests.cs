// Tests of part 012's region overlay commands (wipe, wipe outside, the collection merge/intersect) and the layer-name
// dialog, through the commands as the main window runs them on a map made here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using RalteTec.PluginEngine;
using Xunit;
using static RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests
{
    public class MapEditorRegionTests
    {
        /// <summary>Selects both regions, runs the command and answers its dialog with the region to operate on.</summary>
        private static void Operate<T>(SFeatureCls cls, long refer) where T : class, ICommand
        {
            MapControl control = OpenMap(Layer(cls, "regs"));
            SelectIds(control, TestHost.Ui(() => control.ActiveMap[0]), Ids(cls).ToArray());
            TestHost.OnDialog<RalteTec.MapEditor.SelectReferReg>(form =>
            {
                var tree = form.Controls.Find("treeList1", true).OfType<DevExpress.XtraTreeList.TreeList>().First();
                tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => (long)n.GetValue(0) == refer);
                form.DialogResult = DialogResult.OK;
            });
            Run<T>();
        }

        /// <summary>The area of a stored region (outer rings less holes), by the shoelace rule.</summary>
        private static double Area(SFeatureCls cls, long id)
        {
            return TestHost.Ui(() =>
            {
                IGeometry geometry = cls.GetGeometry(id);
                var parts = new List<GeoPolygon>();
                if (geometry is GeoPolygon)
                    parts.Add((GeoPolygon)geometry);
                else
                    for (int i = 0; i < ((GeoPolygons)geometry).Count; i++)
                        parts.Add(((GeoPolygons)geometry)[i]);
                double area = 0;
                foreach (GeoPolygon part in parts)
                    for (int c = 0; c < part.CircleNum; c++)
                    {
                        Dots d = part.Get(c).GetLine(0).Get2Dots();
                        double ring = 0;
                        for (int k = 0; k + 1 < d.Count; k++)
                            ring += d.GetItem(k).X * d.GetItem(k + 1).Y - d.GetItem(k + 1).X * d.GetItem(k).Y;
                        area += (c == 0 ? 1 : -1) * Math.Abs(ring / 2);
                    }
                return area;
            });
        }

        private static bool Holds(SFeatureCls cls, long id, double x, double y)
        {
            return TestHost.Ui(() => ((GeoPolygon)cls.GetGeometry(id)).Contains(new GeoPoint { Dot = new Dot3D(x, y, 0) }));
        }

        [Fact]
        public void Wipe_TheChosenRegionLosesTheOverlap_AndTheOtherStays()
        {
            var cls = NewClass(GeomType.Region, Box(10, 10, 60, 60), Box(40, 40, 90, 90));
            Operate<Wipe>(cls, 1);
            Assert.Equal(2500 - 400, Area(cls, 1), 6);
            Assert.False(Holds(cls, 1, 50, 50));
            Assert.True(Holds(cls, 1, 20, 50));
            Assert.Equal(2500, Area(cls, 2), 6);
        }

        [Fact]
        public void WipeOutside_TheChosenRegionKeepsOnlyTheOverlap()
        {
            var cls = NewClass(GeomType.Region, Box(10, 10, 60, 60), Box(40, 40, 90, 90));
            Operate<WipeOutside>(cls, 2);
            Assert.Equal(400, Area(cls, 2), 6);
            Rect box = TestHost.Ui(() => cls.GetGeometry(2).CalRect());
            Assert.Equal(new[] { 40.0, 40, 60, 60 }, new[] { box.XMin, box.YMin, box.XMax, box.YMax });
            Assert.Equal(2500, Area(cls, 1), 6);
        }

        [Fact]
        public void Wipe_ByARegionInside_LeavesAHole_AndByADisjointOneChangesNothing()
        {
            var cls = NewClass(GeomType.Region, Box(10, 10, 60, 60), Box(30, 30, 40, 40));
            Operate<Wipe>(cls, 1);
            Assert.Equal(2, TestHost.Ui(() => ((GeoPolygon)cls.GetGeometry(1)).CircleNum));
            Assert.Equal(2500 - 100, Area(cls, 1), 6);
            Assert.False(Holds(cls, 1, 35, 35));

            var apart = NewClass(GeomType.Region, Box(10, 10, 30, 30), Box(50, 50, 70, 70));
            Operate<Wipe>(apart, 1);
            Assert.Equal(400, Area(apart, 1), 6);
            Assert.Equal(2, apart.Count);
        }

        [Fact]
        public void Wipe_ByABandAcross_KeepsOnePartUnderItsIdAndAddsTheOther()
        {
            var cls = NewClass(GeomType.Region, Box(10, 10, 60, 60), Box(30, 0, 40, 70));
            Operate<Wipe>(cls, 1);
            Assert.Equal(new long[] { 1, 2, 3 }, Ids(cls).OrderBy(id => id).ToArray());
            Assert.Equal(new[] { 1000.0, 1000, 700 }, new long[] { 1, 3, 2 }.Select(id => Math.Round(Area(cls, id), 6)).ToArray());
        }

        [Fact]
        public void WipeOutside_OfARegionWithAHole_KeepsTheHoleWhereItFallsInTheOverlap()
        {
            var ring = new GeoPolygon();
            ring.Append(Line(10, 10, 60, 10, 60, 60, 10, 60, 10, 10));
            ring.Append(Line(20, 20, 20, 30, 30, 30, 30, 20, 20, 20));
            var cls = NewClass(GeomType.Region, ring, Box(15, 15, 45, 45));
            Operate<WipeOutside>(cls, 1);
            Assert.Equal(900 - 100, Area(cls, 1), 6);
            Assert.False(Holds(cls, 1, 25, 25));
            Assert.True(Holds(cls, 1, 40, 40));
        }

        [Fact]
        public void CollectionOfUnion_TwoOverlappingRegionsBecomeOneOutline()
        {
            var cls = NewClass(GeomType.Region, Box(10, 10, 60, 60), Box(40, 40, 90, 90));
            Operate<CollectionOfUnion>(cls, 1);
            Assert.Equal(new long[] { 1 }, Ids(cls).ToArray());
            Assert.Equal(2500 + 2500 - 400, Area(cls, 1), 6);
        }

        [Fact]
        public void CollectionOfInter_LeavesTheOverlapOnly()
        {
            var cls = NewClass(GeomType.Region, Box(10, 10, 60, 60), Box(40, 40, 90, 90));
            Operate<CollectionOfInter>(cls, 1);
            Assert.Equal(new long[] { 1 }, Ids(cls).ToArray());
            Assert.Equal(400, Area(cls, 1), 6);
        }

        [Fact]
        public void OppCollOfInter_LeavesTheTwoPartsOutsideTheOverlap()
        {
            var cls = NewClass(GeomType.Region, Box(10, 10, 60, 60), Box(40, 40, 90, 90));
            Operate<OppCollOfInter>(cls, 1);
            Assert.Equal(2, cls.Count);
            Assert.Equal(2 * (2500 - 400), Ids(cls).Sum(id => Area(cls, id)), 6);
        }

        [Fact]
        public void ModifyLayerName_TheLayerChosenInTheDialogTakesTheNewName()
        {
            MapControl control = OpenMap(Layer(NewClass(GeomType.Region), "regs"), Layer(NewClass(GeomType.Line), "lines"));
            TestHost.OnDialog<RalteTec.MapEditor.ModifyLayername>(form =>
            {
                form.Controls.Find("comboBoxEdit_Layer", true).OfType<DevExpress.XtraEditors.ComboBoxEdit>().First().SelectedIndex = 1;
                form.Controls.Find("textEdit_Name", true).OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "roads";
                form.Controls.Find("simpleButton_OK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            Run<ModifyLayerName>();
            Assert.Equal(new[] { "regs", "roads" }, TestHost.Ui(() => new[] { control.ActiveMap[0].Name, control.ActiveMap[1].Name }));
        }

        [Fact]
        public void SpatialAnalyse_EraseOfTwoRegionLayers_CutsTheOverlapOutOfTheInputRegions()
        {
            DataBase db = TestHost.NewDb("T012E_");
            var input = new SFeatureCls(db);
            input.Create("input", GeomType.Region);
            input.Append(Box(10, 10, 60, 60), null, null);
            input.Append(Box(70, 10, 90, 30), null, null);
            var overlay = new SFeatureCls(db);
            overlay.Create("overlay", GeomType.Region);
            overlay.Append(Box(40, 40, 80, 80), null, null);
            new SFeatureCls(db).Create("points", GeomType.Point);
            OpenMap(Layer(input, "input"), Layer(overlay, "overlay"));
            string url = db.URL + "/sfcls/erased";
            string[] listed = null;
            TestHost.OnDialog<RalteTec.UI.Controls.GDBSaveFileDialog>(dialog =>
            {
                // The result dialog opens the database typed and lists its classes of the result's kind (regions).
                dialog.Controls.Find("textBox_Name", true).First().Text = db.URL;
                ((Button)dialog.Controls.Find("button_OK", true).First()).PerformClick();
                listed = ((ListView)dialog.Controls.Find("listView_Items", true).First()).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                dialog.Controls.Find("textBox_Name", true).First().Text = "erased";
                ((Button)dialog.Controls.Find("button_OK", true).First()).PerformClick();
            });
            TestHost.OnDialog<RalteTec.MapEditor.OverLayerForm>(form =>
            {
                var second = (RalteTec.Desktop.UI.Controls.LayerSelectComboBox)form.Controls.Find("layerSelectComboBox1", true).First();
                var list = second.Properties.PopupControl.Controls.OfType<ListBox>().First();
                list.SelectedIndex = 1;
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                ((DevExpress.XtraEditors.ComboBoxEdit)form.Controls.Find("comboBoxEdit3", true).First()).SelectedIndex = 2;
                form.Controls.Find("textEdit1", true).First().Text = "0.0001";
                form.Controls.Find("buttonEdit1", true).First().Controls.OfType<Button>().First().PerformClick();
                form.Controls.Find("OK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
                form.Close();
            });
            Run<SpatialAnalyse>();
            var result = new SFeatureCls();
            Assert.True(TestHost.Ui(() => result.Open(url, 0)));
            Assert.Equal(new[] { 400.0, 2500 - 400 }, Ids(result).Select(id => Math.Round(Area(result, id), 6)).OrderBy(a => a).ToArray());
            Assert.Equal(new[] { "input", "overlay" }, listed);
        }

        // Typing the tolerance from its decimal point (".5") leaves the dialog up and takes the number typed.
        [Fact]
        public void SpatialAnalyse_ToleranceTypedFromItsDecimalPoint_TakesTheNumberTyped()
        {
            OpenMap(Layer(NewClass(GeomType.Region, Box(10, 10, 60, 60)), "input"), Layer(NewClass(GeomType.Region, Box(40, 40, 80, 80)), "overlay"));
            Exception typing = null;
            double tolerance = 0;
            TestHost.OnDialog<RalteTec.MapEditor.OverLayerForm>(form =>
            {
                Control text = form.Controls.Find("textEdit1", true).First();
                try
                {
                    text.Text = ".";
                    text.Text = ".5";
                }
                catch (Exception ex)
                {
                    typing = ex;
                }
                tolerance = TestHost.Field<double>(form, "Tolerance");
                form.Close();
            });
            Run<SpatialAnalyse>();
            Assert.Null(typing);
            Assert.Equal(0.5, tolerance);
        }
    }
}
