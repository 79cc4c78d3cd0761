// Tests of part 012's jobs that draw or change a line's points on the map (input tools and their sketches, rarefy,
// blunt corners, double lines, rotation), through the commands as the main window runs them on a map made here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using RalteTec.PluginEngine;
using Xunit;
using static RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests.MapEditor
{
    public class MapEditorSketchTests
    {
        // Input point with chosen parameters opens the graphic parameter dialog at the first click; the point is stored with the
        // symbol number typed into its grid (the row clicked, its text selected as Ctrl+A does, then OK clicked).
        [Fact]
        public void InputPointWithChosenParameters_TheClickOpensTheParameterDialog_ThePointTakesWhatIsTyped()
        {
            var points = NewClass(GeomType.Point);
            MapControl control = OpenMap(Layer(points, "pnts"));
            bool shown = false;
            TestHost.OnDialog<RalteTec.Desktop.UI.Controls.EditGraphParam>(f =>
            {
                shown = true;
                PropertyGrid grid = TestHost.Descendants(f).OfType<PropertyGrid>().Single();
                grid.SelectedGridItem = grid.SelectedGridItem.Parent.GridItems.Cast<GridItem>().Single(item => item.Label == "SymID");
                TextBox box = TestHost.Descendants(grid).OfType<TextBox>().Single(c => c.Visible);
                box.Focus();
                box.SelectAll();
                TestHost.Type(f, "7");
                Button ok = TestHost.Descendants(f).OfType<Button>().Single(b => b.DialogResult == DialogResult.OK);
                TestHost.Post(ok, 0x201, (IntPtr)1, (IntPtr)(5 << 16 | 5));
                TestHost.Post(ok, 0x202, IntPtr.Zero, (IntPtr)(5 << 16 | 5));
            });
            Run<InputPntParam>();
            ClickMap(control, 30, 40);
            Assert.True(shown);
            Assert.Equal(7, TestHost.Ui(() => ((RalteTec.GeoObjects.Info.PntInfo)points.GetInfo(Ids(points).Single())).SymID));
        }

        [Fact]
        public void EllipseRegionLeftUnfinished_IsNotSavedByTheNextPointAndLineInput()
        {
            var points = NewClass(GeomType.Point);
            var lines = NewClass(GeomType.Line);
            var regions = NewClass(GeomType.Region);
            // The point layer is made active last: the current edit layer the point input writes into.
            VectorLayer regionLayer = Layer(regions, "regs"), lineLayer = Layer(lines, "lines");
            MapControl control = OpenMap(Layer(points, "pnts"), lineLayer, regionLayer);
            Run<InputEllipseReg>();
            ClickMap(control, 50, 50);
            ClickMap(control, 80, 50);
            ClickMap(control, 80, 50, MouseButtons.Right);
            Run<InputPntDefault>();
            ClickMap(control, 20, 20);
            Run<InputBrokenLine>();
            ClickMap(control, 10, 80);
            ClickMap(control, 40, 90);
            ClickMap(control, 40, 90, MouseButtons.Right);
            Assert.Equal(new long[] { 1, 1, 0 }, new long[] { points.Count, lines.Count, regions.Count });
            Assert.Equal(2, Vertices(lines, Ids(lines)[0]).Count);
        }

        /// <summary>Rests the mouse near the map point, presses the exact-point key (A) where the main window's focus is and types the
        /// point into the dialog it opens, then OK.</summary>
        private static void TypePoint(MapControl control, string x, string y)
        {
            TestHost.OnForm("InputLocationForm", form =>
            {
                form.Controls.Find("textEdit_X", true).First().Text = x;
                form.Controls.Find("textEdit_Y", true).First().Text = y;
                form.Controls.Find("simpleButtonOK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            Mouse(control, "OnMouseMove", double.Parse(x) + 1, double.Parse(y) + 1, MouseButtons.None);
            TestHost.Type(TestHost.App, "a");
        }

        // Each point is typed in the dialog that A opens, pressed again after the last dialog's OK with no click on the map.
        [Fact]
        public void PointsTypedInTheExactPointDialog_AreStoredAsTyped()
        {
            var regions = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(regions, "regs"));
            Run<InputBrokenReg>();
            TypePoint(control, "20.5", "12.25");
            TypePoint(control, "70.125", "15.5");
            TypePoint(control, "45.75", "80.375");
            ClickMap(control, 45.75, 80.375, MouseButtons.Right);
            Assert.Equal(new[] { 20.5, 12.25, 70.125, 15.5, 45.75, 80.375, 20.5, 12.25 }, Vertices(regions, 1).SelectMany(d => new[] { d.X, d.Y }).ToArray());
            // Region with holes closes its ring by a click on the first point's pixel: the ring closes on the typed point.
            Run<InputHolesReg>();
            TypePoint(control, "10.5", "20.25");
            TypePoint(control, "60.125", "20.75");
            TypePoint(control, "35.375", "70.5");
            ClickContextMenu(control, 50, 50, 0);
            Assert.Equal(new[] { 10.5, 20.25, 60.125, 20.75, 35.375, 70.5, 10.5, 20.25 }, Vertices(regions, 2).SelectMany(d => new[] { d.X, d.Y }).ToArray());
        }

        /// <summary>Clicks the entry (by its place) of the context menu a right click on the map shows.</summary>
        private static void ClickContextMenu(MapControl control, double x, double y, int entry)
        {
            ClickMap(control, x, y, MouseButtons.Right);
            TestHost.Ui(() =>
            {
                var menu = (DevExpress.XtraBars.PopupMenu)control.ActiveTool.GetType().GetField("popupMenu1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control.ActiveTool);
                var strip = (ContextMenuStrip)typeof(DevExpress.XtraBars.PopupMenu).GetField("strip", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(menu);
                strip.Items[entry].PerformClick();
            });
        }

        [Fact]
        public void RegionWithHoles_TheOuterSquareAndTheSquareDrawnAfterPartialFinish_AreStoredAsOneRegionWithAHole()
        {
            var regions = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(regions, "regs"));
            // A view of projected coordinates, its pixels no round number of map units; points are given from its corner.
            const double x0 = 437216.5, y0 = 3971180.25;
            TestHost.Ui(() => control.DispRect = new Rect(x0, y0, x0 + 97.3, y0 + 97.3));
            Action<double, double> click = (x, y) => ClickMap(control, x0 + x, y0 + y);
            Run<InputHolesReg>();
            // A pixel clicked twice is refused with the message, and the drawing goes on.
            var messages = new List<string>();
            System.Windows.Forms.Timer answer = TestHost.OnForm("MessageBoxForm", m => { messages.Add(TestHost.Field<string>(m, "msgbox_text")); m.Close(); });
            foreach (double[] p in new[] { new[] { 5.0, 5 }, new[] { 95.0, 5 }, new[] { 95.0, 5 }, new[] { 95.0, 95 }, new[] { 5.0, 95 } })
                click(p[0], p[1]);
            TestHost.Ui(() => answer.Stop());
            Assert.Equal(new[] { "The point falls on the previous point and is not added: click elsewhere." }, messages);
            ClickContextMenu(control, x0 + 5, y0 + 95, 1);
            foreach (double[] p in new[] { new[] { 30.0, 30 }, new[] { 70.0, 30 }, new[] { 70.0, 70 }, new[] { 30.0, 70 } })
                click(p[0], p[1]);
            ClickContextMenu(control, x0 + 30, y0 + 70, 0);
            Assert.Equal(1, regions.Count);
            var region = (GeoPolygon)TestHost.Ui(() => regions.GetGeometry(1));
            Assert.Equal(2, region.CircleNum);
            Rect outer = region.Get(0).CalRect(), hole = region.Get(1).CalRect();
            // Within the clicks' pixels.
            double[] expected = { 5, 5, 95, 95, 30, 30, 70, 70 }, actual = { outer.XMin - x0, outer.YMin - y0, outer.XMax - x0, outer.YMax - y0,
                hole.XMin - x0, hole.YMin - y0, hole.XMax - x0, hole.YMax - y0 };
            for (int i = 0; i < 8; i++)
                Assert.InRange(actual[i], expected[i] - 1, expected[i] + 1);
        }

        // Key A in Rectangle region opens the exact rectangle dialog: its labels, boxes, check boxes and buttons show their texts
        // apart from one another, and the rectangle typed from its top-left corner, length and width is stored as typed.
        [Fact]
        public void RectangleTypedInTheExactRectangleDialog_IsLaidOutAndStoredAsTyped()
        {
            var regions = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(regions, "regs"));
            Run<InputRectReg>();
            var faults = new List<string>();
            TestHost.OnForm("InputRectLocationForm", form =>
            {
                foreach (Control parent in new Control[] { form }.Concat(form.Controls.OfType<DevExpress.XtraEditors.GroupControl>()))
                {
                    List<Control> shown = parent.Controls.Cast<Control>().Where(c => c.Visible).ToList();
                    faults.AddRange(shown.Where(c => !(c is DevExpress.XtraEditors.TextEdit) && c.Text.Trim() == "").Select(c => c.Name + " has no text"));
                    faults.AddRange(from a in shown from b in shown where string.CompareOrdinal(a.Name, b.Name) < 0 && a.Bounds.IntersectsWith(b.Bounds) select a.Name + " overlaps " + b.Name);
                }
                foreach (string[] typed in new[] { new[] { "textEditX", "20.5" }, new[] { "textEditY", "80.25" }, new[] { "textEditLength", "60.75" }, new[] { "textEditWidth", "30.5" } })
                    form.Controls.Find(typed[0], true).First().Text = typed[1];
                form.Controls.Find("simpleButtonOK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            Mouse(control, "OnMouseMove", 50, 50, MouseButtons.None);
            TestHost.Type(TestHost.App, "a");
            Assert.Empty(faults);
            Assert.Equal(new[] { 20.5, 49.75, 81.25, 49.75, 81.25, 80.25, 20.5, 80.25, 20.5, 49.75 }, Vertices(regions, 1).SelectMany(d => new[] { d.X, d.Y }).ToArray());
        }

        // OK in the exact rectangle dialog with its length box emptied tells that the length must be positive and keeps the
        // dialog open; the length typed then is the one stored.
        [Fact]
        public void RectangleDialog_OKWithTheLengthBoxEmptied_TellsTheLengthMustBePositive_ThenStoresTheLengthTyped()
        {
            var regions = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(regions, "regs"));
            Run<InputRectReg>();
            var messages = new List<string>();
            System.Windows.Forms.Timer answer = TestHost.OnForm("MessageBoxForm", m => { messages.Add(TestHost.Field<string>(m, "msgbox_text")); m.Close(); });
            TestHost.OnForm("InputRectLocationForm", form =>
            {
                foreach (string[] typed in new[] { new[] { "textEditX", "20.5" }, new[] { "textEditY", "80.25" }, new[] { "textEditLength", "" }, new[] { "textEditWidth", "30.5" } })
                    form.Controls.Find(typed[0], true).First().Text = typed[1];
                var ok = form.Controls.Find("simpleButtonOK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First();
                ok.PerformClick();
                form.Controls.Find("textEditLength", true).First().Text = "60.75";
                ok.PerformClick();
            });
            Mouse(control, "OnMouseMove", 50, 50, MouseButtons.None);
            TestHost.Type(TestHost.App, "a");
            TestHost.Ui(() => answer.Stop());
            Assert.Equal(new[] { "The rectangle's length must be greater than 0." }, messages);
            Assert.Equal(new[] { 20.5, 49.75, 81.25, 49.75, 81.25, 80.25, 20.5, 80.25, 20.5, 49.75 }, Vertices(regions, 1).SelectMany(d => new[] { d.X, d.Y }).ToArray());
        }

        // A hole drawn as a rectangle across the outline (Rectangle region in Region with holes) is refused with the warning at
        // Partial finish, and the region keeps its outline alone.
        [Fact]
        public void RegionWithHoles_ARectangleHoleCrossingTheOutline_IsRefusedWithTheWarning()
        {
            var regions = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(regions, "regs"));
            Run<InputHolesReg>();
            ClickContextMenu(control, 50, 95, 7);
            DragMap(control, 10, 15, 80, 85);
            ClickContextMenu(control, 50, 95, 1);
            DragMap(control, 60, 30, 95, 60);
            int warnings = 0;
            TestHost.OnForm("MessageBoxForm", m => { warnings++; m.Close(); });
            ClickContextMenu(control, 50, 95, 1);
            ClickContextMenu(control, 50, 95, 0);
            Assert.Equal(1, warnings);
            var region = (GeoPolygon)TestHost.Ui(() => regions.GetGeometry(1));
            Assert.Equal(1, region.CircleNum);
        }

        // Composite line input: after a segment drawn straight up, the context menu's relative direction and length with angle 0
        // and length 10 goes on 10 upward.
        [Fact]
        public void InputParseLine_RelativeDirectionAndLengthAfterASegmentDrawnUp_GoesOnUpward()
        {
            var lines = NewClass(GeomType.Line);
            MapControl control = OpenMap(Layer(lines, "lines"));
            Run<InputParseLine>();
            ClickMap(control, 50, 20);
            ClickMap(control, 50, 50);
            TestHost.OnDialog<RalteTec.MapEditor.AngleLengthForm>(f =>
            {
                f.AngleInput = 0;
                f.LengthInput = 10;
                f.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            });
            Func<string, ToolStripItem> entry = name => TestHost.Ui(() =>
            {
                object tool = control.ActiveTool;
                var menu = TestHost.Field<DevExpress.XtraBars.PopupMenu>(tool, "popupMenu");
                var strip = TestHost.Field<ContextMenuStrip>(menu, "strip");
                string caption = TestHost.Field<DevExpress.XtraBars.BarItem>(tool, name).Caption;
                return strip.Items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>())).First(i => i.Text == caption);
            });
            ClickMap(control, 50, 50, MouseButtons.Right);
            ToolStripItem relAngleLength = entry("relAngleLengthBItem");
            TestHost.Ui(() => relAngleLength.PerformClick());
            ClickMap(control, 50, 60, MouseButtons.Right);
            ToolStripItem finish = entry("finishBItem");
            TestHost.Ui(() => finish.PerformClick());
            List<Dot> dots = Vertices(lines, Ids(lines)[0]);
            Assert.Equal(dots[dots.Count - 2].X, dots[dots.Count - 1].X, 6);
            Assert.Equal(dots[dots.Count - 2].Y + 10, dots[dots.Count - 1].Y, 6);
        }

        /// <summary>A circle of n vertices about (cx, cy), the first repeated at the end.</summary>
        private static GeoLines Circle(double cx, double cy, double r, int n)
        {
            var xy = new List<double>();
            for (int i = 0; i <= n; i++)
            {
                double a = 2 * Math.PI * (i % n) / n;
                xy.Add(cx + r * Math.Cos(a));
                xy.Add(cy + r * Math.Sin(a));
            }
            return Line(xy.ToArray());
        }

        /// <summary>Answers the next tolerance (or radius) dialog with the value typed into its box and OK.</summary>
        private static void TypeValue(string value)
        {
            TestHost.OnDialog<RalteTec.MapEditor.AbstractForm>(form =>
            {
                form.Controls.OfType<DevExpress.XtraEditors.SpinEdit>().First().Text = value;
                form.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            });
        }

        [Fact]
        public void RarefyLine_ACircleOfRadius30WithTolerance2_KeepsThePointsThatKeepItRound()
        {
            var lines = NewClass(GeomType.Line, Circle(50, 50, 30, 72));
            MapControl control = OpenMap(Layer(lines, "lines"));
            TypeValue("2");
            Run<AbstractLine>();
            ClickMap(control, 80, 50);
            List<Dot> kept = Vertices(lines, 1);
            Assert.InRange(kept.Count, 9, 40);
            // The middle of each kept side is no farther than the tolerance inside the circle.
            for (int i = 1; i < kept.Count; i++)
            {
                double mx = (kept[i - 1].X + kept[i].X) / 2 - 50, my = (kept[i - 1].Y + kept[i].Y) / 2 - 50;
                Assert.InRange(Math.Sqrt(mx * mx + my * my), 28, 30.01);
            }
        }

        [Fact]
        public void BluntingCorner_RoundsTheCornerOfTheClickedLineWithTheGivenRadius_WithNoRepeatedVertex()
        {
            var lines = NewClass(GeomType.Line, Line(10, 10, 50, 10, 50, 60));
            MapControl control = OpenMap(Layer(lines, "lines"));
            TypeValue("5");
            Run<BluntAngle>();
            ClickMap(control, 30, 10);
            List<Dot> points = Vertices(lines, 1);
            Assert.True(points.Count > 4);
            Assert.DoesNotContain(points, d => Math.Abs(d.X - 50) < 1e-6 && Math.Abs(d.Y - 10) < 1e-6);
            // Between the two ends every point is on the arc of radius 5 touching both sides.
            foreach (Dot d in points.Skip(1).Take(points.Count - 2))
                Assert.Equal(5, Math.Sqrt((d.X - 45) * (d.X - 45) + (d.Y - 15) * (d.Y - 15)), 6);
            // Blunting the rounded line again (its arc's short sides meet halfway) writes no point twice in a row.
            ClickMap(control, 30, 10);
            points = Vertices(lines, 1);
            Assert.True(points.Count > 4);
            Assert.All(points.Skip(1).Select((d, i) => Math.Abs(d.X - points[i].X) + Math.Abs(d.Y - points[i].Y)), gap => Assert.True(gap > 1e-6));
        }

        [Fact]
        public void DoubleLineWithoutTheMiddleLine_SavesOnlyTheTwoSides_MitredAtTheCorner()
        {
            var lines = NewClass(GeomType.Line);
            MapControl control = OpenMap(Layer(lines, "lines"));
            TestHost.OnForm("SetDBlineDlg", form =>
            {
                form.Controls.Find("textEdit_Distance", true).First().Text = "10";
                ((DevExpress.XtraEditors.CheckEdit)form.Controls.Find("checkEdit_MiddleLine", true).First()).Checked = false;
                ((Button)form.Controls.Find("simpleButton_OK", true).First()).PerformClick();
            });
            TestHost.Ui(() => ((ICommand)TestHost.App.PluginContainer.Plugins["RalteTec.MapEditor.Plugin.InputDoubleLine"]).OnClick());
            ClickMap(control, 10, 20);
            ClickMap(control, 50, 20);
            ClickMap(control, 50, 70);
            ClickMap(control, 50, 70, MouseButtons.Right);
            List<long> ids = Ids(lines);
            Assert.Equal(2, ids.Count);
            // The corner of each side is where its two sides, 5 from the clicked ones, meet (within the clicks' pixel).
            var corners = ids.Select(id => Vertices(lines, id)[1]).OrderBy(d => d.X).ToList();
            double[] expected = { 45, 25, 55, 15 }, actual = { corners[0].X, corners[0].Y, corners[1].X, corners[1].Y };
            for (int i = 0; i < 4; i++)
                Assert.InRange(actual[i], expected[i] - 0.5, expected[i] + 0.5);
        }

        [Fact]
        public void RotatePolygon_TurnsTheSelectedRegionAboutTheCentreMovedToTheClickedCorner()
        {
            var regions = NewClass(GeomType.Region, Box(20, 20, 40, 40));
            MapControl control = OpenMap(Layer(regions, "regs"));
            // A refusal ("Features made of parsed symbol items are not supported.") is told in a message box: closed here and counted.
            bool refused = false;
            var watch = TestHost.Ui(() => new Timer { Interval = 50 });
            watch.Tick += delegate
            {
                Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    refused = true;
                    box.Close();
                }
            };
            TestHost.Ui(() => watch.Start());
            Run<RotateFeature>();
            DragMap(control, 10, 10, 50, 50);
            TestHost.Ui(() => watch.Dispose());
            Assert.False(refused);
            // The centre starts in the middle of the region: it is dragged to the corner (40, 40).
            Mouse(control, "OnMouseMove", 30, 30, MouseButtons.None);
            Mouse(control, "OnMouseDown", 30, 30, MouseButtons.Left);
            Mouse(control, "OnMouseMove", 40, 40, MouseButtons.Left);
            Mouse(control, "OnMouseUp", 40, 40, MouseButtons.Left);
            // A quarter turn counter-clockwise about it: from east of the centre to north of it.
            Mouse(control, "OnMouseMove", 60, 40, MouseButtons.None);
            Mouse(control, "OnMouseDown", 60, 40, MouseButtons.Left);
            Mouse(control, "OnMouseMove", 40, 60, MouseButtons.Left);
            Mouse(control, "OnMouseUp", 40, 60, MouseButtons.Left);
            Rect box = TestHost.Ui(() => regions.GetGeometry(1).CalRect());
            // Within what the clicks' pixels move the centre and the angle.
            double[] expected = { 40, 20, 60, 40 }, actual = { box.XMin, box.YMin, box.XMax, box.YMax };
            for (int i = 0; i < 4; i++)
                Assert.InRange(actual[i], expected[i] - 1.5, expected[i] + 1.5);
        }
    }
}
