// Part 005, the 3D edit tools: one test per command and status item that 006's bars place, through the commands the
// host registered (clicked as their bar items are), then the rules they rest on.
using System.Linq;
using System.Windows.Forms;
using RalteTec.Edit3DTools;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Tests.G3DMappingBase;
using Xunit;

namespace RalteTec.Tests.Edit3D
{
    public class Edit3DToolsTests
    {
        [Fact]
        public void KeyboardLine_TypedPointsBecomeALineOfTheActiveLineClass()
        {
            EditScene s = EditScene.Open();
            TestHost.OnDialog<Input3DLineCustom>(f =>
            {
                // one point a line, broken as a typed Enter breaks it in the memo under Mono
                f.Controls.Find("memoEdit1", true).First().Text = "0 0 100\n50 0 100\n50 50 120";
                f.Controls.Find("simpleButton1", true).OfType<Button>().First().PerformClick();
            });
            TestHost.Click<CmdEdit3DToolKeyBordCreateLine>();
            EditScene.Settle();
            long oid = EditScene.Ids(s.Lines).Single();
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.Equal(3, dots.Count);
            Assert.Equal(120, dots.GetItem(2).Z);
        }

        [Fact]
        public void SmoothLine_ADoubleClickedLineGetsASplineThroughItsPoints()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 80, 100, 200, 0, 100, 300, 80, 100, 400, 0, 100);
            EditScene.Fit();
            TestHost.OnDialog<SmoothParm>(f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "20";
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.Click<CmdEdit3DToolSmoothLine>();
            EditScene.Mouse("DoubleClick", 100, 80);
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.True(dots.Count > 5);
            Assert.Equal(400, dots.GetItem(dots.Count - 1).X, 3);
            EditScene.StopTool();
        }
    

        [Fact]
        public void MoveLine_ThePickedLineMovesAlongTheDraggedXArrowByTheDraggedAmount()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolMoveLine>();
            EditScene.Mouse("DoubleClick", 50, 0);
            double unit = EditScene.DragHandle(40, 0, 30, 17);
            EditScene.StopTool();
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.Equal(30 * unit, dots.GetItem(0).X, 6);
            Assert.Equal(0, dots.GetItem(0).Y, 6);
            Assert.Equal(100, dots.GetItem(1).Z, 6);
        }

        [Fact]
        public void CopyLine_ACopyOfThePickedLineIsAddedWhereTheXOYPlaneHandleIsDragged()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolCopyLine>();
            EditScene.Mouse("DoubleClick", 50, 0);
            double unit = EditScene.DragHandle(15, -15, 20, -10);
            EditScene.StopTool();
            long[] ids = EditScene.Ids(s.Lines);
            Assert.Equal(2, ids.Length);
            Assert.Equal(0, EditScene.Dots(s.Lines, oid).GetItem(0).Y, 6);
            Dot3D copy = EditScene.Dots(s.Lines, ids.Single(i => i != oid)).GetItem(0);
            Assert.Equal(new[] { 20 * unit, 10 * unit, 100 }, new[] { copy.X, copy.Y, copy.Z }, new Near());
        }
    

        [Fact]
        public void MoveSurface_ThePickedSurfaceMovesUpTheDraggedZArrowByTheDraggedAmount_ThenByTheTypedOffset()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolMoveFaceEnt>();
            EditScene.Mouse("DoubleClick", 30, 40);
            double unit = EditScene.DragHandle(-28, 28, -20, 20);
            var points = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints());
            Assert.Equal(new[] { 0, 0, 50 + 20 * System.Math.Sqrt(2) * unit }, new[] { points.GetItem(0).X, points.GetItem(0).Y, points.GetItem(0).Z }, new Near());
            TestHost.OnDialog<MoveParam>(f => EditScene.MoveBy(f, 10, 0, 5));
            EditScene.Key(Keys.E);
            EditScene.Settle();
            EditScene.StopTool();
            points = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints());
            Assert.Equal(10, points.GetItem(0).X, 6);
            Assert.Equal(55 + 20 * System.Math.Sqrt(2) * unit, points.GetItem(0).Z, 6);
        }

        [Fact]
        public void CopySolid_ACopyOfThePickedSolidIsAddedUpTheDraggedYArrow()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddBox(s.Solids, 0, 0, 50, 0, 50);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolCopyEntity>();
            EditScene.Mouse("DoubleClick", 25, 25);
            double unit = EditScene.DragHandle(0, -40, 9, -25);
            EditScene.StopTool();
            long copy = EditScene.Ids(s.Solids).Single(i => i != oid);
            var rect = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnyEntity)s.Solids.GetGeometry(copy)).CalRect3D());
            Assert.Equal(new[] { 0, 25 * unit, 0 }, new[] { rect.XMin, rect.YMin, rect.ZMin }, new Near());
            Assert.Equal(0, TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnyEntity)s.Solids.GetGeometry(oid)).CalRect3D()).YMin, 6);
        }

        [Fact]
        public void Rotate_ThePickedSurfaceTurnsByTheTypedAngle()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolRound>();
            EditScene.Mouse("DoubleClick", 30, 40);
            TestHost.OnDialog<RoundMode>(f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().Single(t => !(t is DevExpress.XtraEditors.RadioGroup)).Text = "90";
                ((Button)f.AcceptButton).PerformClick();
                f.Close();
            });
            EditScene.Key(Keys.E);
            EditScene.Settle();
            EditScene.StopTool();
            var rect = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).CalRect3D());
            Assert.Equal(100, rect.XMax - rect.XMin, 3);
            Assert.NotEqual(0, TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints().GetItem(0).X), 3);
        }
    

        [Fact]
        public void Rotate_ThePickedSurfaceTurnsAboutXByTheXRingDragged_AndASecondDragOnItGoesOnTurning()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolRound>();
            EditScene.Mouse("DoubleClick", 30, 40);
            System.Func<RalteTec.GeoObjects.Geometry3D.Rect3D> extent = () => TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).CalRect3D());
            // the middle of the X ring, dragged 20 pixels down: 20 degrees
            EditScene.DragHandle(-30, -12, 0, 20);
            Assert.Equal(new[] { 100, 100 * System.Math.Sin(System.Math.PI / 9) }, new[] { extent().XMax - extent().XMin, extent().ZMax - extent().ZMin }, new Near());
            EditScene.DragHandle(-30, -12, 0, 20);
            EditScene.StopTool();
            Assert.Equal(new[] { 100, 100 * System.Math.Sin(2 * System.Math.PI / 9) }, new[] { extent().XMax - extent().XMin, extent().ZMax - extent().ZMin }, new Near());
        }

        [Fact]
        public void CreateLine_ASegmentJoinsTheTwoSnappedLineEnds()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 100, 0, 100, 100);
            EditScene.AddLine(s.Lines, 100, 0, 120, 100, 100, 120);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolCreateLine>();
            EditScene.Mouse("Move", 0, 100);
            EditScene.Mouse("DoubleClick", 0, 100);
            EditScene.Mouse("Move", 100, 100);
            EditScene.Mouse("DoubleClick", 100, 100);
            EditScene.StopTool();
            long[] ids = EditScene.Ids(s.Lines);
            Assert.Equal(3, ids.Length);
            Dots3D dots = EditScene.Dots(s.Lines, ids.Max());
            Assert.Equal(100, dots.GetItem(0).Z, 6);
            Assert.Equal(120, dots.GetItem(dots.Count - 1).Z, 6);
        }
    

        [Fact]
        public void MovePoint_ALineDoubleClickedByTheMouseIsPicked_AndItsSnappedVertexMovesWhereTheXOYPlaneHandleIsDragged()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 50, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolMovePnt>();
            EditScene.DoubleClick(25, 0);
            EditScene.Click(50, 0);
            Assert.Equal(50, EditScene.Handle().X, 3);
            double unit = EditScene.DragHandle(15, -15, 20, -10);
            EditScene.StopTool();
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.Equal(new[] { 50 + 20 * unit, 10 * unit, 100 }, new[] { dots.GetItem(1).X, dots.GetItem(1).Y, dots.GetItem(1).Z }, new Near());
            Assert.Equal(0, dots.GetItem(0).Y, 6);
        }

        [Fact]
        public void SurfacePoint_TheSnappedVertexOfThePickedSurfaceMovesUpTheDraggedZArrow()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolFaceEdit>();
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.Click(99.5, 99.5);
            double unit = EditScene.DragHandle(-28, 28, -20, 20);
            EditScene.StopTool();
            var points = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints());
            Assert.Equal(new[] { 100, 100, 50 + 20 * System.Math.Sqrt(2) * unit }, new[] { points.GetItem(2).X, points.GetItem(2).Y, points.GetItem(2).Z }, new Near());
            Assert.Equal(50, points.GetItem(0).Z, 6);
        }

        [Fact]
        public void SurfacePoint_OfTwoStackedSurfacesTheUpperOneDoubleClickedIsTheOneEdited()
        {
            EditScene s = EditScene.Open();
            long low = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            long high = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 80);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolFaceEdit>();
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.Click(99.5, 99.5);
            double unit = EditScene.DragHandle(-28, 28, -20, 20);
            EditScene.StopTool();
            Assert.Equal(80 + 20 * System.Math.Sqrt(2) * unit, TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(high)).GetPoints()).GetItem(2).Z, 6);
            Assert.Equal(50, TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(low)).GetPoints()).GetItem(2).Z, 6);
        }

        [Fact]
        public void SurfacePoint_ASolidDoubleClickedAfterASurfaceIsNotOverwrittenByThatSurface()
        {
            EditScene s = EditScene.Open();
            EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            long solid = EditScene.AddBox(s.Solids, 200, 0, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolFaceEdit>();
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.Mouse("DoubleClick", 250, 50);
            EditScene.Click(299.5, 99.5);
            EditScene.DragHandle(-28, 28, -20, 20);
            EditScene.StopTool();
            Assert.Equal(6, TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnyEntity)s.Solids.GetGeometry(solid)).GetSurfaceNum()));
        }

        [Fact]
        public void SurfaceWeldPoint_TheSnappedCornerJumpsOntoTheLinesEnd()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.AddLine(s.Lines, 120, 130, 70, 200, 130, 70);
            EditScene.Activate(s.Surfaces);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolFaceJoinPntEdit>();
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.Click(100, 100);
            EditScene.Mouse("Move", 120, 130);
            EditScene.Mouse("Down", 120, 130, MouseButtons.Right);
            EditScene.Mouse("Up", 120, 130, MouseButtons.Right);
            EditScene.StopTool();
            var points = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints());
            Assert.Equal(new[] { 120.0, 130, 70 }, new[] { points.GetItem(2).X, points.GetItem(2).Y, points.GetItem(2).Z });
            Assert.Equal(50, points.GetItem(0).Z, 6);
        }

        [Fact]
        public void SurfaceSmoothMovePoint_TheVertexMovesDownTheDraggedZArrowAndItsNeighboursFollow()
        {
            EditScene s = EditScene.Open();
            var grid = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var dots = new Dots3D();
            for (int j = 0; j < 3; j++)
                for (int i = 0; i < 3; i++)
                    dots.Append(new Dot3D(i * 50, j * 50, 50));
            grid.Set(dots, new uint[] { 0, 1, 4, 0, 4, 3, 1, 2, 5, 1, 5, 4, 3, 4, 7, 3, 7, 6, 4, 5, 8, 4, 8, 7 }, null, null);
            long oid = TestHost.Ui(() => s.Surfaces.Append(grid, null, new RalteTec.GeoObjects.Info.SurfaceInfo { FillColor = 4 }));
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolSurfaceSmoothMovePntEdit>();
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.Click(50, 50);
            double dz = 20 * System.Math.Sqrt(2) * EditScene.DragHandle(-7, 7, 20, -20);
            EditScene.StopTool();
            var points = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints());
            Assert.Equal(new[] { 50, 50, 50 - dz }, new[] { points.GetItem(4).X, points.GetItem(4).Y, points.GetItem(4).Z }, new Near());
            Assert.InRange(points.GetItem(1).Z, 50 - dz, 49.999);
        }

        [Fact]
        public void SurfaceSmoothMovePoint_OnALayerShownTwiceAsHighTheNeighboursFollowOnlyTheDrag()
        {
            EditScene s = EditScene.Open();
            var grid = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var dots = new Dots3D();
            for (int j = 0; j < 3; j++)
                for (int i = 0; i < 3; i++)
                    dots.Append(new Dot3D(i * 50, j * 50, 50));
            grid.Set(dots, new uint[] { 0, 1, 4, 0, 4, 3, 1, 2, 5, 1, 5, 4, 3, 4, 7, 3, 7, 6, 4, 5, 8, 4, 8, 7 }, null, null);
            long oid = TestHost.Ui(() => s.Surfaces.Append(grid, null, new RalteTec.GeoObjects.Info.SurfaceInfo { FillColor = 4 }));
            TestHost.Ui(() => ((RalteTec.Scene3D.ModelLayer)EditScene.Layer(s.Surfaces).m_g3dLayer).SetScale(new Dot3D(1, 1, 2)));
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolSurfaceSmoothMovePntEdit>();
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.Click(50, 50);
            // dragged in the shown heights: half of it in the surface's own
            double dz = 10 * System.Math.Sqrt(2) * EditScene.DragHandle(-7, 7, 20, -20);
            EditScene.StopTool();
            var points = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints());
            Assert.Equal(50 - dz, points.GetItem(4).Z, 6);
            Assert.InRange(points.GetItem(1).Z, 50 - dz, 49.999);
        }

        [Fact]
        public void SurfaceSmoothMovePoint_AZeroTypedOffsetLeavesTheNeighboursWhereTheyWere()
        {
            EditScene s = EditScene.Open();
            var grid = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var dots = new Dots3D();
            for (int j = 0; j < 3; j++)
                for (int i = 0; i < 3; i++)
                    dots.Append(new Dot3D(i * 50, j * 50, 50));
            grid.Set(dots, new uint[] { 0, 1, 4, 0, 4, 3, 1, 2, 5, 1, 5, 4, 3, 4, 7, 3, 7, 6, 4, 5, 8, 4, 8, 7 }, null, null);
            long oid = TestHost.Ui(() => s.Surfaces.Append(grid, null, new RalteTec.GeoObjects.Info.SurfaceInfo { FillColor = 4 }));
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolSurfaceSmoothMovePntEdit>();
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.Click(50, 50);
            TestHost.OnDialog<MoveParam>(f => EditScene.MoveBy(f, 0, 0, 0));
            EditScene.Key(Keys.E);
            EditScene.Settle();
            EditScene.StopTool();
            Dot3D dot = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints().GetItem(1));
            Assert.Equal(new[] { 50.0, 0, 50 }, new[] { dot.X, dot.Y, dot.Z });
        }

        [Fact]
        public void SurfaceSmoothMovePoint_TheRadiusSetByRKeepsAfterAnotherKeyIsReleased()
        {
            EditScene s = EditScene.Open();
            var grid = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var dots = new Dots3D();
            for (int j = 0; j < 3; j++)
                for (int i = 0; i < 3; i++)
                    dots.Append(new Dot3D(i * 50, j * 50, 50));
            grid.Set(dots, new uint[] { 0, 1, 4, 0, 4, 3, 1, 2, 5, 1, 5, 4, 3, 4, 7, 3, 7, 6, 4, 5, 8, 4, 8, 7 }, null, null);
            long oid = TestHost.Ui(() => s.Surfaces.Append(grid, null, new RalteTec.GeoObjects.Info.SurfaceInfo { FillColor = 4 }));
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolSurfaceSmoothMovePntEdit>();
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.Click(50, 50);
            EditScene.Key(Keys.R);
            EditParam dlg = EditScene.Form<EditParam>();
            TestHost.Ui(() => dlg.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "10");
            EditScene.Press(dlg, "确定");
            TestHost.Ui(() => dlg.Close());
            EditScene.Key(Keys.ShiftKey);
            EditScene.Click(50, 50);
            EditScene.DragHandle(-7, 7, 20, -20);
            EditScene.StopTool();
            var points = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints());
            Assert.True(points.GetItem(4).Z < 49.999);
            Assert.Equal(50, points.GetItem(1).Z, 6);
        }

        [Fact]
        public void SurfacePoint_WithTheBoundaryLockedAPickedInnerVertexMovesAndTheBoundaryStays()
        {
            EditScene s = EditScene.Open();
            var grid = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var dots = new Dots3D();
            for (int j = 0; j < 3; j++)
                for (int i = 0; i < 3; i++)
                    dots.Append(new Dot3D(i * 50, j * 50, 50));
            grid.Set(dots, new uint[] { 0, 1, 4, 0, 4, 3, 1, 2, 5, 1, 5, 4, 3, 4, 7, 3, 7, 6, 4, 5, 8, 4, 8, 7 }, null, null);
            long oid = TestHost.Ui(() => s.Surfaces.Append(grid, null, new RalteTec.GeoObjects.Info.SurfaceInfo { FillColor = 4 }));
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolFaceEdit>();
            EditScene.Key(Keys.L);
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.Click(50, 50);
            double dz = 20 * System.Math.Sqrt(2) * EditScene.DragHandle(-7, 7, 20, -20);
            EditScene.StopTool();
            var points = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints());
            Assert.Equal(new[] { 50, 50, 50 - dz }, new[] { points.GetItem(4).X, points.GetItem(4).Y, points.GetItem(4).Z }, new Near());
            Assert.Equal(50, points.GetItem(1).Z, 6);
        }

        [Fact]
        public void PolylineAndCurve_StartedOffTheLinesTheyTakeTheirPointsOnceFromTheFirstSnap()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 100, 10, 100, 100, 10);
            EditScene.AddLine(s.Lines, 0, -20, 10, 100, -20, 10);
            EditScene.Fit();
            var ends = new System.Collections.Generic.List<Dot3D>();
            foreach (bool curve in new[] { false, true })
            {
                if (curve)
                    TestHost.Click<CmdEdit3DToolCreateSmoothLine>();
                else
                    TestHost.Click<CmdEdit3DToolCreateBrakeLine>();
                // Nothing under the first clicks: no point yet (no height to take it at).
                EditScene.Mouse("Move", 30, 40);
                EditScene.Mouse("DoubleClick", 30, 40);
                EditScene.Mouse("Move", 0, 100);
                EditScene.Mouse("DoubleClick", 0, 100);
                EditScene.Mouse("Move", 60, 40);
                // The end is the scene point of the pixel clicked, near (60, 40) by what a pixel spans.
                ends.Add(EditScene.Mouse("DoubleClick", 60, 40));
                EditScene.Mouse("DoubleClick", 60, 40, MouseButtons.Right);
                EditScene.StopTool();
            }
            long[] made = EditScene.Ids(s.Lines).Skip(2).ToArray();
            Assert.Equal(2, made.Length);
            for (int k = 0; k < 2; k++)
            {
                Dots3D line = EditScene.Dots(s.Lines, made[k]);
                Assert.Equal(0, line.GetItem(0).X, 6);
                Assert.NotEqual(0, line.GetItem(1).X, 6);
                Assert.Equal(ends[k].X, line.GetItem(line.Count - 1).X, 6);
                Assert.Equal(10, line.GetItem(line.Count - 1).Z, 6);
            }
        }

        [Fact]
        public void DragLineToSurface_ASurfaceSpansThePickedLineAndItsCopyDraggedUpTheYArrow()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DDragLinToSurface>();
            EditScene.Mouse("DoubleClick", 50, 0);
            double unit = EditScene.DragHandle(0, -40, 0, -25);
            EditScene.StopTool();
            long oid = EditScene.Ids(s.Surfaces).Single();
            var rect = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).CalRect3D());
            Assert.Equal(new[] { 0, 25 * unit, 100, 100 }, new[] { rect.YMin, rect.YMax, rect.ZMin, rect.ZMax }, new Near());
        }

        // ---- rules and error paths the jobs rest on

        [Fact]
        public void SmoothMovePoint_TheNeighboursFollowPartlyAndTheEndsStay()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 25, 0, 100, 50, 0, 100, 75, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolLineSmoothMovePnt>();
            EditScene.Mouse("DoubleClick", 40, 0);
            EditScene.Click(50, 0);
            double dz = 20 * System.Math.Sqrt(2) * EditScene.DragHandle(-28, 28, -20, 20);
            EditScene.StopTool();
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.Equal(new[] { 50, 0, 100 + dz }, new[] { dots.GetItem(2).X, dots.GetItem(2).Y, dots.GetItem(2).Z }, new Near());
            Assert.InRange(dots.GetItem(1).Z, 100.001, 100 + dz - 0.001);
            Assert.Equal(100, dots.GetItem(0).Z, 6);
        }

        [Fact]
        public void SmoothMovePoint_AZeroTypedOffsetLeavesTheNeighboursWhereTheyWere()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 25, 0, 100, 50, 0, 100, 75, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolLineSmoothMovePnt>();
            EditScene.Mouse("DoubleClick", 40, 0);
            EditScene.Click(50, 0);
            TestHost.OnDialog<MoveParam>(f => EditScene.MoveBy(f, 0, 0, 0));
            EditScene.Key(Keys.E);
            EditScene.Settle();
            EditScene.StopTool();
            Dot3D dot = EditScene.Dots(s.Lines, oid).GetItem(1);
            Assert.Equal(new[] { 25.0, 0, 100 }, new[] { dot.X, dot.Y, dot.Z });
        }

        [Fact]
        public void SmoothMovePoint_TheRadiusSetByRKeepsAfterAnotherKeyIsReleased()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 25, 0, 100, 50, 0, 100, 75, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolLineSmoothMovePnt>();
            EditScene.Mouse("DoubleClick", 40, 0);
            EditScene.Click(50, 0);
            EditScene.Key(Keys.R);
            EditParam dlg = EditScene.Form<EditParam>();
            TestHost.Ui(() => dlg.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "10");
            EditScene.Press(dlg, "确定");
            TestHost.Ui(() => dlg.Close());
            EditScene.Key(Keys.ShiftKey);
            EditScene.Click(50, 0);
            EditScene.DragHandle(-28, 28, -20, 20);
            EditScene.StopTool();
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.True(dots.GetItem(2).Z > 100.001);
            Assert.Equal(100, dots.GetItem(1).Z, 6);
        }

        [Fact]
        public void WeldPoint_TheHeldVertexJumpsOntoTheOtherLinesSnappedVertex()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 50, 0, 100, 100, 0, 100);
            EditScene.AddLine(s.Lines, 0, 50, 120, 100, 50, 120);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolLineJoinPnt>();
            EditScene.Mouse("DoubleClick", 25, 0);
            EditScene.Click(50, 0);
            EditScene.Mouse("Move", 100, 50);
            EditScene.Mouse("Down", 100, 50, MouseButtons.Right);
            EditScene.Mouse("Up", 100, 50, MouseButtons.Right);
            EditScene.StopTool();
            Dot3D moved = EditScene.Dots(s.Lines, oid).GetItem(1);
            Assert.Equal(new[] { 100.0, 50, 120 }, new[] { moved.X, moved.Y, moved.Z });
        }

        [Fact]
        public void KeyboardLine_RefusesASinglePoint()
        {
            EditScene s = EditScene.Open();
            TestHost.OnDialog<Input3DLineCustom>(f =>
            {
                f.Controls.Find("memoEdit1", true).First().Text = "0 0 100";
                TestHost.OnForm("MessageBoxForm", m => { m.Close(); f.Close(); });
                f.Controls.Find("simpleButton1", true).OfType<Button>().First().PerformClick();
            });
            TestHost.Click<CmdEdit3DToolKeyBordCreateLine>();
            EditScene.Settle();
            EditScene.StopTool();
            Assert.Empty(EditScene.Ids(s.Lines));
        }

        [Fact]
        public void CopyLine_AfterTheDraggedCopyIsUndone_PickingTheLineAgainCopiesItAgain()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolCopyLine>();
            EditScene.Mouse("DoubleClick", 50, 0);
            EditScene.DragHandle(15, -15, 20, -10);
            Assert.Equal(2, EditScene.Ids(s.Lines).Length);
            TestHost.Click<CmdEdit3DToolUndo>();
            Assert.Equal(new[] { oid }, EditScene.Ids(s.Lines));
            EditScene.Mouse("DoubleClick", 50, 0);
            EditScene.StopTool();
            Assert.Equal(2, EditScene.Ids(s.Lines).Length);
        }

        [Fact]
        public void EKey_BeforeAnyPick_TheDragLineAndRotateToolsWaitForOne()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DDragLinToSurface>();
            EditScene.Key(Keys.E);
            Assert.Null(EditScene.Form<MoveParam>());
            EditScene.StopTool();
            TestHost.Click<CmdEdit3DToolRound>();
            EditScene.Key(Keys.E);
            RoundMode dlg = EditScene.Form<RoundMode>();
            TestHost.Ui(() =>
            {
                dlg.Controls.OfType<DevExpress.XtraEditors.TextEdit>().Single(t => !(t is DevExpress.XtraEditors.RadioGroup)).Text = "90";
                ((Button)dlg.AcceptButton).PerformClick();
                dlg.Close();
            });
            EditScene.StopTool();
            Assert.Equal(0, TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).GetPoints().GetItem(0).X), 6);
        }

        [Fact]
        public void Rotate_AFirstPickOnTwoStackedSurfacesTakesTheTopOne()
        {
            EditScene s = EditScene.Open();
            long low = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            long top = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 60);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolRound>();
            EditScene.Mouse("DoubleClick", 30, 40);
            TestHost.OnDialog<RoundMode>(f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().Single(t => !(t is DevExpress.XtraEditors.RadioGroup)).Text = "90";
                ((Button)f.AcceptButton).PerformClick();
                f.Close();
            });
            EditScene.Key(Keys.E);
            EditScene.Settle();
            EditScene.StopTool();
            System.Func<long, double> x0 = id => TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(id)).GetPoints().GetItem(0).X);
            Assert.NotEqual(0, x0(top), 3);
            Assert.Equal(0, x0(low), 6);
        }

        [Fact]
        public void TriangleSwap_BothNewTrianglesKeepTheSurfacesWinding()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolTriangle>();
            EditScene.Key(Keys.ShiftKey);
            EditScene.Key(Keys.ShiftKey);
            EditScene.Mouse("DoubleClick", 70, 30);
            EditScene.Mouse("DoubleClick", 30, 70);
            EditScene.StopTool();
            var surface = TestHost.Ui(() => (RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid));
            uint[] t = TestHost.Ui(() => surface.GetTriangles());
            Dots3D p = TestHost.Ui(() => surface.GetPoints());
            Assert.Equal(6, t.Length);
            for (int i = 0; i < 6; i += 3)
            {
                Assert.Contains(1u, t.Skip(i).Take(3));
                Assert.Contains(3u, t.Skip(i).Take(3));
                Dot3D a = p.GetItem((int)t[i]), b = p.GetItem((int)t[i + 1]), c = p.GetItem((int)t[i + 2]);
                Assert.True((b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X) > 0);
            }
        }

        [Fact]
        public void TriangleDelete_TheSurfaceKeepsItsVertexColours()
        {
            EditScene s = EditScene.Open();
            var square = EditScene.Square(0, 0, 100, 50);
            square.Set(square.GetPoints(), square.GetTriangles(), null, new uint[] { 0xFF0000FF, 0xFF00FF00, 0xFFFF0000, 0xFFFFFFFF });
            long oid = TestHost.Ui(() => s.Surfaces.Append(square, null, new RalteTec.GeoObjects.Info.SurfaceInfo { FillColor = 4 }));
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolTriangle>();
            EditScene.Mouse("DoubleClick", 70, 30);
            EditScene.StopTool();
            var surface = TestHost.Ui(() => (RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid));
            Assert.Equal(3, surface.GetTriangles().Length);
            Assert.Equal(new uint[] { 0xFF0000FF, 0xFF00FF00, 0xFFFF0000, 0xFFFFFFFF }, surface.GetColor());
        }

        [Fact]
        public void SegSmoothLine_TheRunBetweenTheTwoSnappedVerticesIsSmoothedWithNoVertexTwice()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 80, 100, 200, 0, 100, 300, 80, 100, 400, 0, 100);
            EditScene.Fit();
            TestHost.OnDialog<SmoothParm>(f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "20";
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.Click<CmdEdit3DToolSegSmoothLine>();
            EditScene.Settle();
            EditScene.Mouse("DoubleClick", 100, 80);
            EditScene.Click(100, 80);
            EditScene.Click(300, 80);
            // Ctrl and a right click smooth the run (the key state cannot be given here).
            TestHost.Ui(() => TestHost.Call(EditScene.Scene.GetActiveTool(), "DoSegSmoothLine"));
            EditScene.StopTool();
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.True(dots.Count > 5);
            Assert.Equal(new[] { 0, 400.0 }, new[] { dots.GetItem(0).X, dots.GetItem(dots.Count - 1).X });
            for (int i = 1; i < dots.Count; i++)
                Assert.False(dots.GetItem(i).X == dots.GetItem(i - 1).X && dots.GetItem(i).Y == dots.GetItem(i - 1).Y, "vertex " + i + " repeats the one before");
        }

        [Fact]
        public void SnapParams_ARadiusTypedWithAPointIsReadAsDecimal_UnderACommaCulture()
        {
            EditScene.Open();
            System.Func<string, double> save = radius =>
            {
                TestHost.OnDialog<ComParamForm>(f =>
                {
                    var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    f.Controls.Find("textEdit1", true).First().Text = radius;
                    f.Controls.Find("simpleButton1", true).OfType<Button>().First().PerformClick();
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                });
                TestHost.Click<RalteTec.G3DEditTools.Plugin.CModeling_CatchDotParam_Set_Cmd>();
                return TestHost.Ui(() => ComParamForm.GetSingle().CatchR);
            };
            double typed = save("12.5");
            save("10"); // back to the radius the other tests snap with
            Assert.Equal(12.5, typed);
        }

        [Fact]
        public void MoveParam_RelativeAxesAddTheOffsetAndAbsoluteOnesReplaceTheCoordinate()
        {
            TestHost.Ui(() =>
            {
                double x = 0, y = 0, z = 0;
                var dlg = new MoveParam(10, 20, 30);
                dlg.OnOk += () => { x = dlg.isXPos ? dlg.X : 10 + dlg.X; y = dlg.isYPos ? dlg.Y : 20 + dlg.Y; z = dlg.Z; };
                var checks = dlg.Controls.OfType<CheckBox>().ToArray();
                var edits = dlg.Controls.OfType<DevExpress.XtraEditors.TextEdit>().ToArray();
                checks[0].Checked = false;
                edits[0].Text = "5";
                edits[1].Text = "7";
                dlg.Show();
                ((Button)dlg.AcceptButton).PerformClick();
                dlg.Dispose();
                Assert.Equal(15, x);
                Assert.Equal(7, y);
                Assert.Equal(30, z);
            });
        }

        // Coordinates equal to six places.
        private class Near : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return System.Math.Abs(a - b) < 1e-6; }

            public int GetHashCode(double a) { return 0; }
        }

        [Fact]
        public void SmoothParm_RefusesANonPositiveStep()
        {
            TestHost.Ui(() =>
            {
                var dlg = new SmoothParm(1, 200);
                dlg.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "0";
                TestHost.OnForm("MessageBoxForm", m => m.Close());
                dlg.Show();
                ((Button)dlg.AcceptButton).PerformClick();
                Assert.Equal(200, dlg.sDis);
                Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
                dlg.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "5";
                ((Button)dlg.AcceptButton).PerformClick();
                Assert.Equal(5, dlg.sDis);
                dlg.Dispose();
            });
        }

        [Fact]
        public void MoveLinesPlus_ThePickedLineMovesAlongTheDraggedXArrowByTheDraggedAmount()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Ui(() => new EditToolMoveLinesPlus(EditScene.App, 0));
            EditScene.Mouse("DoubleClick", 50, 0);
            double unit = EditScene.DragHandle(40, 0, 30, 17);
            EditScene.StopTool();
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.Equal(30 * unit, dots.GetItem(0).X, 6);
            Assert.Equal(0, dots.GetItem(0).Y, 6);
            Assert.Equal(100, dots.GetItem(1).Z, 6);
        }

        [Fact]
        public void Undo_ADrawnLineTakenBackLeavesItsLayersFeatureNodes()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 100, 0, 100, 100);
            EditScene.AddLine(s.Lines, 100, 0, 120, 100, 100, 120);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolCreateLine>();
            EditScene.Mouse("Move", 0, 100);
            EditScene.Mouse("DoubleClick", 0, 100);
            EditScene.Mouse("Move", 100, 100);
            EditScene.Mouse("DoubleClick", 100, 100);
            EditScene.StopTool();
            long added = EditScene.Ids(s.Lines).Max();
            TestHost.Click<CmdEdit3DToolUndo>();
            Assert.Equal(2, EditScene.Ids(s.Lines).Length);
            var layer = EditScene.Layer(s.Lines);
            Assert.DoesNotContain(added, TestHost.Ui(() => Enumerable.Range(0, layer.GetFeatureLayerCount()).Select(i => layer.GetFeatureLayer(i).FeatureID).ToArray()));
        }

        [Fact]
        public void History_ANodeRecordedWithNoHistoryIsNotAppended()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            TestHost.Ui(() =>
            {
                var scene = EditScene.Scene;
                RalteTec.Edit3D.History.HistorySingle.RemoveAll();
                var node = scene.GetRenderNode(scene.GetScene(0), EditScene.Model(s.Lines, oid).LayerIndex, (uint)oid);
                Assert.Equal(0, RalteTec.Edit3D.History.HistorySingle.AppendOperData(scene.GetScene(0), node, RalteTec.GeoObjects.GeometryType.geoLine, RalteTec.GeoMap.OperationType.Modify));
            });
        }

        [Fact]
        public void MovePoint_AVertexOfAnotherLineOfTheFirstLayerIsNotTakenUp()
        {
            EditScene s = EditScene.Open();
            long a = EditScene.AddLine(s.Lines, 0, 0, 100, 50, 0, 100, 100, 0, 100);
            long b = EditScene.AddLine(s.Lines, 0, 50, 100, 50, 50, 100, 100, 50, 100);
            EditScene.Fit();
            Assert.Equal(0u, EditScene.Model(s.Lines, a).LayerIndex);
            TestHost.Click<CmdEdit3DToolMovePnt>();
            EditScene.DoubleClick(25, 0);
            EditScene.Click(50, 50);
            // a drag where the move handle would be on the other line's vertex
            var scene = EditScene.Scene;
            double u = TestHost.Ui(() => scene.WpToLp(1, 0).X - scene.WpToLp(0, 0).X);
            for (int i = 0; i <= 4; i++)
                EditScene.Mouse(i == 0 ? "Down" : "Move", 50 + (15 + 5 * i) * u, 50 + (15 + 2.5 * i) * u);
            EditScene.Mouse("Up", 50 + 35 * u, 50 + 25 * u);
            EditScene.StopTool();
            Assert.Equal(new double[] { 0, 0, 0 }, Enumerable.Range(0, 3).Select(i => EditScene.Dots(s.Lines, a).GetItem(i).Y));
            Assert.Equal(new double[] { 50, 50, 50 }, Enumerable.Range(0, 3).Select(i => EditScene.Dots(s.Lines, b).GetItem(i).Y));
        }

        [Fact]
        public void MovePoint_ADashedSpanOfAnEvenNumberOfStepsIsCutIntoDashes()
        {
            var lines = new GeoLines();
            TestHost.Ui(() => new EditToolMovePnt(null, 0).Do_BrokenLine(ref lines, new Dot3D(0, 0, 0), new Dot3D(2, 0, 0), 1));
            Assert.True(lines.Count > 0);
        }
            [Fact]
        public void Undo_AMovedPointGoesBackAfterItsLayerIsRemovedFromTheProject()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 50, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CmdEdit3DToolMovePnt>();
            EditScene.DoubleClick(25, 0);
            EditScene.Click(50, 0);
            EditScene.DragHandle(15, -15, 20, -10);
            EditScene.StopTool();
            TestHost.Ui(() => G3DMappingBaseTests.Tree.DeleteModel(s.Lines.URL));
            TestHost.Click<CmdEdit3DToolUndo>();
            Assert.Equal(0, EditScene.Dots(s.Lines, oid).GetItem(1).Y, 6);
        }
    }
}
