// Part 009, the section-edit plug-in: one test per job, run from the job's tool bar command as the program joins it (the
// dialogs it opens answered, the picks and clicks sent to the views), then the rules the jobs rest on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DSectionEdit.Plugin;
using RalteTec.G3DSectionEdit.Plugin.自动建模界面;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GISControl;
using RalteTec.Tests.G3DMappingBase;
using Xunit;

namespace RalteTec.Tests.SectionEdit
{
    public class SectionEditTests
    {
        private static MapControl Map
        {
            get { return G3DMappingBaseTests.View.BaseMapCtrl; }
        }

        /// <summary>The outer rings of the features of a region class, rounded to 0.1, in id order.</summary>
        private static List<List<double[]>> Rings(SFeatureCls cls)
        {
            var rings = new List<List<double[]>>();
            RecordSet set = cls.Select((QueryDef)null);
            for (bool ok = set.MoveFirst(); ok; ok = set.MoveNext())
            {
                Dots d = ((GeoPolygon)set.Geometry).Get(0).GetLine(0).Get2Dots();
                rings.Add(Enumerable.Range(0, d.Count).Select(i => new[] { Math.Round(d.GetItem(i).X, 1), Math.Round(d.GetItem(i).Y, 1) }).ToList());
            }
            return rings;
        }

        private static bool Has(List<double[]> ring, double x, double y)
        {
            return ring.Any(p => Math.Abs(p[0] - x) < 0.2 && Math.Abs(p[1] - y) < 0.2);
        }

        private static SFeatureCls Open(string url)
        {
            var cls = new SFeatureCls();
            Assert.True(cls.Open(url), url);
            return cls;
        }

        private static void Text(Form form, string field, string text)
        {
            TestHost.Field<TextEdit>(form, field).Text = text;
        }

        private static void Ok(Form form)
        {
            TestHost.Call(form, form is DragParam || form is FaultParam || form is AttStruSel || form is UserSurfaceSfcls || form is CreateSurfaceForm || form is SaveUntilCell
                ? "simpleButtonOK_Click" : "simpleButton_OK_Click", null, EventArgs.Empty);
        }

        /// <summary>Job 1 from its button: the section model and its dialog's cutting plane give the virtual section (the dialog
        /// first handed to turn, where given).</summary>
        private static DummySectionData StartVirtualSection(out SFeatureCls section, Action<DummSection> turn = null)
        {
            DataBase db = SectionData.NewProject();
            section = SectionData.NewSectionModel(db);
            // A virtual section another job left uncommitted: the prompt to clear it is answered Yes.
            DummySectionData left = DummySectionData.CreateSingtion();
            if (left.GetSectionURL() != "" && left.Section3DLayer != null)
                TestHost.OnForm("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
            TestHost.Click<UnitlMakeDumSectionMode>();
            DummSection dialog = SectionData.Open<DummSection>();
            Assert.NotNull(dialog);
            turn?.Invoke(dialog);
            TestHost.Ui(() => TestHost.Call(dialog, "simpleButton1_Click", null, EventArgs.Empty));
            return DummySectionData.CreateSingtion();
        }

        /// <summary>The plan range of the cutting plane the dialog shows over the scene.</summary>
        private static Rect3D Plane(DummSection dialog)
        {
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            var graphics = TestHost.Field<RalteTec.Scene3D.Graphics3D>(dialog, "grapah3d");
            var models = (IEnumerable<KeyValuePair<uint, RalteTec.Scene3D.Model>>)typeof(RalteTec.Scene3D.Graphics3D).GetProperty("Models", flags).GetValue(graphics);
            return ((GeoAnySurface)typeof(RalteTec.Scene3D.Model).GetProperty("Geometry", flags).GetValue(models.Single().Value)).CalRect3D();
        }

        /// <summary>The fault (or split) tool of the current click: a line over the virtual section, its parameters answered.</summary>
        /// <returns>The fault line as drawn: where it crosses height y, and its unit direction.</returns>
        private static Fault DrawFault(double distance)
        {
            double[] a = SectionData.OnPixel(Map.Transformation, 500, 110), b = SectionData.OnPixel(Map.Transformation, 600, -10);
            TestHost.OnDialog<FaultParam>(f =>
            {
                Text(f, "textEditDis", distance.ToString());
                Ok(f);
            });
            SectionData.ClickAt(Map, Map.Transformation, 500, 110);
            SectionData.ClickAt(Map, Map.Transformation, 600, -10);
            return new Fault { A = a, B = b };
        }

        private class Fault
        {
            public double[] A, B;

            public double XAt(double y)
            {
                return A[0] + (y - A[1]) / (B[1] - A[1]) * (B[0] - A[0]);
            }

            /// <summary>The point of the fault at height y, moved d along it (towards its end).</summary>
            public double[] At(double y, double d)
            {
                double len = Math.Sqrt((B[0] - A[0]) * (B[0] - A[0]) + (B[1] - A[1]) * (B[1] - A[1]));
                return new[] { XAt(y) + d * (B[0] - A[0]) / len, y + d * (B[1] - A[1]) / len };
            }
        }

        [Fact]
        public void StartVirtualSection_BuildsTheSectionTheCuttingPlaneMakesAcrossTheModel()
        {
            SFeatureCls section;
            DummySectionData data = StartVirtualSection(out section, dialog => TestHost.Ui(() =>
            {
                // The rotation slider, moved as a drag moves it, turns the plane shown from north-south to 45 degrees, and back.
                var slider = TestHost.Find<ZoomTrackBarControl>(dialog, "zoomTrackBarControlRound");
                Assert.Equal(0, Plane(dialog).XMax - Plane(dialog).XMin, 6);
                slider.Value = 135;
                Assert.Equal("45", TestHost.Field<TextEdit>(dialog, "textEditAng").Text);
                Assert.Equal(Plane(dialog).YMax - Plane(dialog).YMin, Plane(dialog).XMax - Plane(dialog).XMin, 6);
                slider.Value = 90;
                Assert.Equal(0, Plane(dialog).XMax - Plane(dialog).XMin, 6);
            }));

            // Two boreholes where the north-south plane meets the sections, joined into the two strata of the track lines.
            List<List<double[]>> regions = Rings(Open(data.GetSectionURL()));
            Assert.Equal(2, regions.Count);
            Assert.Contains(regions, r => Has(r, 50, 100) && Has(r, 1050, 60));
            Assert.Contains(regions, r => Has(r, 50, 0) && Has(r, 1050, 60));
            Assert.NotNull(data.Section3DLayer);
            // Its 3D view stands upright on the plane, from one section to the other.
            Rect3D range = Open(data.temSectionURL).GetRange3D();
            Assert.Equal(50, range.XMin, 6);
            Assert.Equal(50, range.XMax, 6);
            Assert.Equal(20, range.YMin, 6);
            Assert.Equal(80, range.YMax, 6);
            Assert.Contains("虚拟剖面_地层区", TestHost.Ui(() => Enumerable.Range(0, Map.ActiveMap.LayerCount).Select(i => Map.ActiveMap.get_Layer(i).Name).ToList()));
        }

        [Fact]
        public void AddFault_CutsTheStrataAlongTheFaultAndShiftsThemApart()
        {
            SFeatureCls section;
            DummySectionData data = StartVirtualSection(out section);
            TestHost.Click<DumSectionAddFault>();
            Assert.IsType<MakeSectionFault>(TestHost.Ui(() => Map.ActiveTool));
            Fault fault = DrawFault(10);

            List<List<double[]>> regions = Rings(Open(data.GetSectionURL()));
            Assert.Equal(4, regions.Count);
            // The boundary at 60 meets the fault 10 up on one side and 10 down on the other.
            double[] up = fault.At(60, -10), down = fault.At(60, 10);
            Assert.Contains(regions, r => Has(r, 50, 60) && Has(r, up[0], up[1]) && Has(r, fault.XAt(0), 0));
            Assert.Contains(regions, r => Has(r, 1050, 60) && Has(r, down[0], down[1]) && Has(r, fault.XAt(0), 0));
        }

        [Fact]
        public void CommitVirtualSection_ImportsItIntoThe3DSectionAndClearsIt()
        {
            SFeatureCls section;
            DummySectionData data = StartVirtualSection(out section);
            TestHost.Click<ImportDummySection>();

            SFeatureCls model = Open(section.URL);
            Assert.Equal(4, model.Count);
            for (long id = 3; id <= 4; id++)
            {
                Rect3D r = ((GeoAnySurface)model.GetGeometry(id)).CalRect3D();
                Assert.Equal(50, r.XMin, 6);
                Assert.True(r.YMin >= 20 - 1e-6 && r.YMax <= 80 + 1e-6);
            }
            Assert.Equal(4, Open(section.URL.Replace("/sfcls/", "/sfcls/钻孔中心线.")).Count);
            Assert.Equal("", data.GetSectionURL());
            Assert.DoesNotContain("虚拟剖面_地层区", TestHost.Ui(() => Enumerable.Range(0, Map.ActiveMap.LayerCount).Select(i => Map.ActiveMap.get_Layer(i).Name).ToList()));
        }

        [Fact]
        public void ExtractUnitCells_SavesEachCellsSectionsAndLayoutLines()
        {
            DataBase db = SectionData.NewProject();
            SFeatureCls section = SectionData.NewSectionModel(db);
            TestHost.OnDialog<SaveUntilCell>(f =>
            {
                Text(f, "textEditName", "单元");
                Ok(f);
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Click<UnitlSectionSave>();

            string prefix = section.URL.Substring(0, section.URL.LastIndexOf('/') + 1);
            Assert.Equal(2, Open(prefix + "单元0.@" + section.ClsName).Count);
            Assert.Equal(1, Open(prefix + "平面布置线.单元0.@" + section.ClsName).Count);
        }

        [Fact]
        public void InteractiveModelling_BuildsAssistLinesThenStrataSurfacesThenBodies()
        {
            DataBase db = SectionData.NewProject();
            SFeatureCls section = SectionData.NewSectionModel(db);
            string ds = db.URL + "/ds/" + db.GetXclsName(XClsType.FeatureDataSet, section.DsID) + "/sfcls/";
            TestHost.OnDialog<AttStruSel>(f =>
            {
                Text(f, "textEditLine", ds + "辅助线");
                Ok(f);
            });
            TestHost.Click<UnitlSectionModeCreateLine>();
            Assert.Equal(2, Open(ds + "辅助线").Count);

            TestHost.OnDialog<CreateSurfaceForm>(f =>
            {
                Text(f, "textEditURL", ds + "地层面");
                Ok(f);
            });
            TestHost.Click<UnitlSectionModeCreateSurface>();
            Rect3D surface = ((GeoAnySurface)Open(ds + "地层面").GetGeometry(1)).CalRect3D();
            Assert.Equal(20, surface.YMin, 6);
            Assert.Equal(80, surface.YMax, 6);
            Assert.Equal(100, surface.ZMax, 6);

            TestHost.OnDialog<UserSurfaceSfcls>(f =>
            {
                Text(f, "textEditURL", ds + "地层体");
                Ok(f);
            });
            TestHost.Click<UnitlSectionModeCreateEntity>();
            Assert.Equal(1, Open(ds + "地层体").Count);
            TestHost.Click<UnitlSectionModeEnd>();
        }

        [Fact]
        public void OneShotModelling_BuildsTheAssistLinesOfEveryCell()
        {
            DataBase db = SectionData.NewProject();
            SFeatureCls section = SectionData.NewSectionModel(db);
            string url = db.URL + "/ds/" + db.GetXclsName(XClsType.FeatureDataSet, section.DsID) + "/sfcls/全部辅助线";
            TestHost.OnDialog<AttStruSel>(f =>
            {
                Text(f, "textEditLine", url);
                Ok(f);
            });
            TestHost.Click<UnitlSectionMode>();

            SFeatureCls lines = Open(url);
            Assert.Equal(2, lines.Count);
            // Each is the upper edge of a section, along it at the top.
            Dots3D top = ((GeoVarLine)lines.GetGeometry(1)).Get3Dots();
            Assert.All(Enumerable.Range(0, top.Count), i => Assert.Equal(100, top.GetItem(i).Z, 6));
        }

        [Fact]
        public void EndModelling_DropsTheModellingSession()
        {
            DataBase db = SectionData.NewProject();
            SFeatureCls section = SectionData.NewSectionModel(db);
            TestHost.OnDialog<AttStruSel>(f => Ok(f));
            TestHost.Click<UnitlSectionModeCreateLine>();
            Assert.NotNull(UnitCellModeSingle.getObj());

            TestHost.Click<UnitlSectionModeEnd>();
            Assert.Null(UnitCellModeSingle.getObj());
        }

        /// <summary>Job 8's start: the picked section of the link model (with the boreholes given) laid out in 2D on the map; the 2D
        /// section class.</summary>
        private static SFeatureCls StartLinkedEditing(out SFeatureCls section, double pickX = 25, params double[] moreHoles)
        {
            DataBase db = SectionData.NewProject();
            section = SectionData.NewLinkSection(db, moreHoles);
            // The edit works on the map's first region layer: a virtual section left from another job is taken off.
            TestHost.Ui(() => Map.ActiveMap.RemoveAll());
            TestHost.Click<LinkEditStart>();
            SectionData.SceneDoubleClickAt(pickX, 20);
            SFeatureCls section2D = TestHost.Ui(() => Enumerable.Range(0, Map.ActiveMap.LayerCount).Select(i => Map.ActiveMap.get_Layer(i))
                .Where(l => l.Name == "联动编辑_临时二维剖面").Select(l => l.GetData() as SFeatureCls).FirstOrDefault());
            Assert.NotNull(section2D);
            TestHost.Ui(() => Map.DispRect = new Rect(-10, -10, 110, 110));
            return section2D;
        }

        /// <summary>The x where the boundary the two blocks share crosses height y.</summary>
        private static double OnBoundary(SFeatureCls section2D, double y)
        {
            List<double[]> ring = Rings(section2D)[0];
            for (int i = 1; i < ring.Count; i++)
            {
                double[] a = ring[i - 1], b = ring[i];
                if (Math.Max(a[0], b[0]) > 30 && (a[1] - y) * (b[1] - y) <= 0 && a[1] != b[1])
                    return a[0] + (y - a[1]) / (b[1] - a[1]) * (b[0] - a[0]);
            }
            return double.NaN;
        }

        /// <summary>The points of the 3D section's surface.</summary>
        private static List<double[]> Points3D(SFeatureCls section, long id)
        {
            Dots3D d = ((GeoAnySurface)Open(section.URL).GetGeometry(id)).GetPoints();
            return Enumerable.Range(0, d.Count).Select(i => new[] { Math.Round(d.GetItem(i).X, 1), Math.Round(d.GetItem(i).Y, 1), Math.Round(d.GetItem(i).Z, 1) }).ToList();
        }

        /// <summary>Adds a point to the boundary the two blocks share, dragged to (65, 30); the map point of the pixel it lands on.</summary>
        private static double[] AddBoundaryPoint()
        {
            TestHost.Click<LinkEditAddPnt>();
            SectionData.ClickAt(Map, Map.Transformation, 50, 50);
            SectionData.DragAt(Map, Map.Transformation, 50, 30, 65, 30);
            SectionData.ClickAt(Map, Map.Transformation, 90, 90, MouseButtons.Right);
            return SectionData.OnPixel(Map.Transformation, 65, 30);
        }

        // Either block picked lays out the same section (its trace by the block's section).
        [Theory]
        [InlineData(25.0)]
        [InlineData(75.0)]
        public void LinkedEditing_ShowsThePickedSectionIn2DAndEndingTakesItAway(double pickX)
        {
            SFeatureCls section;
            SFeatureCls section2D = StartLinkedEditing(out section, pickX);
            List<List<double[]>> regions = Rings(section2D);
            Assert.Equal(2, regions.Count);
            Assert.True(Has(regions[0], 0, 0) && Has(regions[0], 50, 100));
            Assert.True(Has(regions[1], 50, 0) && Has(regions[1], 100, 100));
            Assert.IsType<SectionLinkEdit>(TestHost.Ui(() => Map.ActiveTool));

            TestHost.Click<LinkEditEnd>();
            Assert.Null(LinkEditSingle.GetObj());
            Assert.DoesNotContain("联动编辑_临时二维剖面", TestHost.Ui(() => Enumerable.Range(0, Map.ActiveMap.LayerCount).Select(i => Map.ActiveMap.get_Layer(i).Name).ToList()));
        }

        [Fact]
        public void BoundaryVertexEditing_AddsMovesAndRemovesPointsInBothViews()
        {
            SFeatureCls section;
            SFeatureCls section2D = StartLinkedEditing(out section);
            // Add: the shared boundary gets a point, dragged to (65, 30).
            double[] p = AddBoundaryPoint(), q = SectionData.OnPixel(Map.Transformation, 40, 30);
            Assert.All(Rings(section2D), r => Assert.True(Has(r, p[0], p[1])));
            Assert.Contains(new[] { p[0], 20, p[1] }, Points3D(section, 1), new Coords());
            Assert.Contains(new[] { p[0], 20, p[1] }, Points3D(section, 2), new Coords());

            // Move: the point goes to (40, 30).
            TestHost.Click<LinkEditMovePnt0>();
            SectionData.ClickAt(Map, Map.Transformation, OnBoundary(section2D, 65), 65);
            SectionData.DragAt(Map, Map.Transformation, p[0], p[1], 40, 30);
            SectionData.ClickAt(Map, Map.Transformation, 90, 90, MouseButtons.Right);
            Assert.All(Rings(section2D), r => Assert.True(Has(r, q[0], q[1]) && !Has(r, p[0], p[1])));

            // Smooth move: the point is dragged to (70, 40), points near it follow.
            TestHost.OnDialog<DragParam>(f => Ok(f));
            TestHost.Click<LinkEditMovePnt1>();
            SectionData.ClickAt(Map, Map.Transformation, OnBoundary(section2D, 65), 65);
            SectionData.DragAt(Map, Map.Transformation, q[0], q[1], 70, 40);
            SectionData.ClickAt(Map, Map.Transformation, 90, 90, MouseButtons.Right);
            double top = SectionData.OnPixel(Map.Transformation, 70, 40)[1], moved = OnBoundary(section2D, top);
            Assert.True(moved > 65, moved.ToString());

            // Remove: the boundary is straight again, in 2D and in 3D.
            TestHost.Click<LinkEditRemovePnt>();
            SectionData.ClickAt(Map, Map.Transformation, OnBoundary(section2D, 65), 65);
            SectionData.ClickAt(Map, Map.Transformation, OnBoundary(section2D, top), top);
            SectionData.ClickAt(Map, Map.Transformation, 90, 90, MouseButtons.Right);
            Assert.All(Rings(section2D), r => Assert.Equal(5, r.Count));
            Assert.All(Points3D(section, 1), d => Assert.True(d[0] == 0 || d[0] == 50));
            TestHost.Click<LinkEditEnd>();
        }

        [Fact]
        public void BoundarySmoothingAndThinning_RoundTheBoundaryAndThinItAgain()
        {
            SFeatureCls section;
            SFeatureCls section2D = StartLinkedEditing(out section);
            AddBoundaryPoint();

            TestHost.OnDialog<RalteTec.MapEditor.SmoothParams>(f => Ok(f));
            TestHost.Click<LinkEditSmooth>();
            SectionData.ClickAt(Map, Map.Transformation, OnBoundary(section2D, 90), 90);
            int smoothed = Rings(section2D)[0].Count;
            Assert.True(smoothed > 6, smoothed.ToString());
            Assert.Equal(smoothed - 1, Points3D(section, 1).Count);

            TestHost.OnDialog<RalteTec.MapEditor.InputRadius>(f =>
            {
                f.Radius = double.Parse(TestHost.Field<TextEdit>(f, "textEdit_Length").Text) / 11;
                Ok(f);
            });
            TestHost.Click<LinkEditReduce>();
            SectionData.ClickAt(Map, Map.Transformation, OnBoundary(section2D, 90), 90);
            Assert.True(Rings(section2D)[0].Count < smoothed);
            TestHost.Click<LinkEditEnd>();
        }

        [Fact]
        public void SplitRegionByLine_CutsTheVirtualSectionsStrata()
        {
            SFeatureCls section;
            DummySectionData data = StartVirtualSection(out section);
            TestHost.Click<LinkEditSpitReg>();
            Fault line = DrawFault(0);

            List<List<double[]>> regions = Rings(Open(data.GetSectionURL()));
            Assert.Equal(4, regions.Count);
            Assert.Equal(2, regions.Count(r => Has(r, line.XAt(60), 60) && Has(r, 50, 60)));
        }

        [Fact]
        public void UndoRedoAndJump_TakeBackAndRedoTheEditAndTurnTheSceneToTheSection()
        {
            SFeatureCls section;
            SFeatureCls section2D = StartLinkedEditing(out section);
            double[] p = AddBoundaryPoint();

            TestHost.Click<LinkEditUndo>();
            Assert.All(Rings(section2D), r => Assert.Equal(5, r.Count));
            Assert.Equal(4, Points3D(section, 1).Count);
            TestHost.Click<LinkEditRedo>();
            Assert.All(Rings(section2D), r => Assert.True(Has(r, p[0], p[1])));
            Assert.Contains(new[] { p[0], 20, p[1] }, Points3D(section, 1), new Coords());

            // The jump looks at the middle of the section (plan x 50) from beside it.
            TestHost.Click<LinkEditJump>();
            var scene = G3DMappingBaseTests.View.SceneCtrl;
            double x = TestHost.Ui(() => (double)TestHost.Field<double>(scene, "centerX"));
            double y = TestHost.Ui(() => (double)TestHost.Field<double>(scene, "centerY"));
            Assert.Equal(50, x, 3);
            Assert.NotEqual(20, y, 3);
            TestHost.Click<LinkEditEnd>();
        }

        private class Coords : IEqualityComparer<double[]>
        {
            public bool Equals(double[] a, double[] b)
            {
                return a.Length == b.Length && a.Zip(b, (p, q) => Math.Abs(p - q) < 0.2).All(t => t);
            }

            public int GetHashCode(double[] a)
            {
                return 0;
            }
        }

        // ---- the rules the jobs rest on

        [Fact]
        public void StartVirtualSection_WithoutAnActiveSectionLayer_OpensNoDialog()
        {
            SectionData.NewProject();
            TestHost.Ui(() =>
            {
                foreach (DummSection open in Application.OpenForms.OfType<DummSection>().ToList())
                    open.Hide();
            });
            TestHost.Click<UnitlMakeDumSectionMode>();
            Assert.Null(SectionData.Open<DummSection>());
        }

        [Fact]
        public void StartVirtualSection_IsEnabledOnlyForAnActive3DSection()
        {
            DataBase db = SectionData.NewProject();
            SFeatureCls section = SectionData.NewSectionModel(db);
            var command = TestHost.Plugin<UnitlMakeDumSectionMode>();
            Assert.True(TestHost.Ui(() => TestHost.App.PluginContainer.PluginIsEnable(command)));

            SectionData.NewProject();
            TestHost.Ui(() => TestHost.App.StateManager.OnStateChanged(null, new RalteTec.PluginEngine.StateEventArgs()));
            Assert.False(TestHost.Ui(() => TestHost.App.PluginContainer.PluginIsEnable(command)));
        }

        [Fact]
        public void AddFault_CancelledParameters_LeaveTheSectionAsItWas()
        {
            SFeatureCls section;
            DummySectionData data = StartVirtualSection(out section);
            TestHost.Click<DumSectionAddFault>();
            TestHost.OnDialog<FaultParam>(f => TestHost.Call(f, "Close"));
            SectionData.ClickAt(Map, Map.Transformation, 500, 110);
            SectionData.ClickAt(Map, Map.Transformation, 600, -10);
            Assert.Equal(2, Rings(Open(data.GetSectionURL())).Count);
        }

        [Fact]
        public void BoundaryVertexEditing_KeepsTheNodesOfAnArc()
        {
            SFeatureCls section;
            SFeatureCls section2D = StartLinkedEditing(out section);
            TestHost.Click<LinkEditRemovePnt>();
            SectionData.ClickAt(Map, Map.Transformation, 50, 50);
            SectionData.ClickAt(Map, Map.Transformation, 50, 100);
            SectionData.ClickAt(Map, Map.Transformation, 90, 90, MouseButtons.Right);
            Assert.All(Rings(section2D), r => Assert.True(Has(r, 50, 100) && Has(r, 50, 0)));
            TestHost.Click<LinkEditEnd>();
        }

        // Exact input (its hot key, the cursor at the top end of the boundary) moves that end alone of the open boundary arc.
        [Fact]
        public void BoundaryVertexEditing_ExactInputForAnEndOfTheBoundary_MovesThatEndOnly()
        {
            SFeatureCls section;
            SFeatureCls section2D = StartLinkedEditing(out section);
            TestHost.Click<LinkEditMovePnt0>();
            SectionData.ClickAt(Map, Map.Transformation, 50, 50);
            TestHost.OnDialog<RalteTec.MapEditor.MoveDots>(f =>
            {
                TestHost.Field<TextEdit>(f, "textEdit_X").Text = "60";
                TestHost.Call(f, "simpleButton_OK_Click", null, EventArgs.Empty);
            });
            TestHost.Ui(() =>
            {
                double wx = 0, wy = 0;
                Map.Transformation.LpToWp(50, 100, ref wx, ref wy);
                TestHost.Call(Map, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, (int)Math.Round(wx), (int)Math.Round(wy), 0));
                RalteTec.GISControl.HotKey key = new RalteTec.MapEditor.HotKeyHelp(Map.HotKeyManage).InputEditGroup.AccurateInput;
                TestHost.Call(Map, "OnKeyDown", new KeyEventArgs(key.Key | key.Modifiers1 | key.Modifiers2));
            });
            Assert.All(Rings(section2D), r => Assert.True(Has(r, 60, 100) && Has(r, 50, 0)));
            TestHost.Click<LinkEditEnd>();
        }

        // With boreholes at chainage 100 and then 60, the jump still looks at the middle of the section (plan x 50).
        [Fact]
        public void Jump_WithTheBoreholesNotInChainageOrder_LooksAtTheMiddleOfTheSection()
        {
            SFeatureCls section;
            StartLinkedEditing(out section, 25, 60);
            TestHost.Click<LinkEditJump>();
            Assert.Equal(50, TestHost.Ui(() => (double)TestHost.Field<double>(G3DMappingBaseTests.View.SceneCtrl, "centerX")), 3);
            TestHost.Click<LinkEditEnd>();
        }

        // Interactive picking turned on after the active section layer has gone keeps the dialog working.
        [Fact]
        public void StartVirtualSection_InteractivePickWithoutAnActiveSectionLayer_TurnsThePickOn()
        {
            SFeatureCls section;
            DummSection shown = null;
            StartVirtualSection(out section, dialog =>
            {
                shown = dialog;
                SectionData.NewProject();
                TestHost.Ui(() => TestHost.Find<CheckEdit>(dialog, "checkEdit1").Checked = true);
            });
            Assert.False(TestHost.Ui(() => TestHost.Find<Control>(shown, "groupBox1").Enabled));
            TestHost.Ui(() => shown.Close());
        }

        /// <summary>Job 8's start once more, on the section of the project open: the 2D section class.</summary>
        private static SFeatureCls LinkedEditingAgain()
        {
            TestHost.Click<LinkEditStart>();
            SectionData.SceneDoubleClickAt(25, 20);
            TestHost.Ui(() => Map.DispRect = new Rect(-10, -10, 110, 110));
            return TestHost.Ui(() => Enumerable.Range(0, Map.ActiveMap.LayerCount).Select(i => Map.ActiveMap.get_Layer(i))
                .Where(l => l.Name == "联动编辑_临时二维剖面").Select(l => l.GetData() as SFeatureCls).FirstOrDefault());
        }

        [Fact]
        public void LinkedEditing_ASecondSession_Updates3DSectionToo_AndTheNextLaysTheEditedRegionsOutWithOneClosingPoint()
        {
            SFeatureCls section;
            StartLinkedEditing(out section);
            TestHost.Click<LinkEditEnd>();
            LinkedEditingAgain();
            double[] p = AddBoundaryPoint();
            Assert.Contains(new[] { p[0], 20, p[1] }, Points3D(section, 1), new Coords());
            Assert.Contains(new[] { p[0], 20, p[1] }, Points3D(section, 2), new Coords());
            TestHost.Click<LinkEditEnd>();
            List<List<double[]>> regions = Rings(LinkedEditingAgain());
            Assert.Equal(2, regions.Count);
            Assert.All(regions, r => Assert.Equal(6, r.Count));
            TestHost.Click<LinkEditEnd>();
        }

        [Fact]
        public void BoundaryEditing_WithoutALinkedEditingSession_SaysSo()
        {
            TestHost.Ui(() => LinkEditSingle.Clear());
            string message = null;
            TestHost.OnForm("MessageBoxForm", f =>
            {
                message = TestHost.Field<string>(f, "msgbox_text");
                f.Close();
            });
            TestHost.Click<LinkEditAddPnt>();
            Assert.Contains("没有启动工具", message);
        }

        [Fact]
        public void SectionHole_OutlineDrawnInsideALargerRegion_CutsTheHoleOut()
        {
            DataBase db = SectionData.NewProject();
            var ring = new GeoLines();
            ring.Append(TestHost.Line(0, 0, 100, 0, 100, 100, 0, 100, 0, 0));
            var square = new GeoPolygon();
            square.Append(ring);
            SFeatureCls regions = SectionData.Class(db, 0, TestHost.Unique("R"), RalteTec.GeoObjects.GeomType.Region, null);
            regions.Append(square, null, new RalteTec.GeoObjects.Info.RegInfo { FillClr = 3 });
            Assert.Equal(1, TestHost.Ui(() => RalteTec.G3DMappingBase.GMRunTime.AddCommonData(SectionData.App, regions.URL, 2, true)));
            SectionData.Activate(regions.URL);
            TestHost.Ui(() =>
            {
                Map.DispRect = new Rect(-10, -10, 110, 110);
                Map.SetBasTool(new MakeSectionHole(SectionData.App));
            });

            foreach (double[] p in new[] { new[] { 30.0, 30 }, new[] { 70.0, 30 }, new[] { 70.0, 70 }, new[] { 30.0, 70 } })
                SectionData.ClickAt(Map, Map.Transformation, p[0], p[1]);
            SectionData.ClickAt(Map, Map.Transformation, 50, 50, MouseButtons.Right);

            List<List<double[]>> pieces = Rings(Open(regions.URL));
            Assert.Equal(2, pieces.Count);
            Assert.Single(pieces, r => Has(r, 0, 0) && Has(r, 100, 100));
            Assert.Single(pieces, r => r.All(q => q[0] > 20 && q[0] < 80 && q[1] > 20 && q[1] < 80));
        }

        [Fact]
        public void EndingLinkedEditing_HidesItsToolBar_WhichStaysInTheWindowToBeDisposedWithIt_AndTheToolBarsMenuShowsItAgain()
        {
            ToolStrip bar = TestHost.Ui(() => TestHost.App.Controls.OfType<ToolStripPanel>()
                .SelectMany(p => p.Controls.OfType<ToolStrip>()).First(s => s.Text == "二三维联动编辑工具条"));
            Func<bool> shown = () => TestHost.Ui(() => bar.Visible);
            TestHost.Click<LinkEditStart>();
            TestHost.Click<LinkEditEnd>();
            Assert.False(shown());
            Assert.Same(TestHost.App, TestHost.Ui(() => bar.TopLevelControl));
            TestHost.Ui(() => TestHost.App.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Windows").DropDownItems
                .OfType<ToolStripMenuItem>().First(i => i.Text == "Tool bars").DropDownItems.OfType<ToolStripMenuItem>()
                .First(i => i.Text == "二三维联动编辑工具条").PerformClick());
            Assert.True(shown());
        }
    }
}
