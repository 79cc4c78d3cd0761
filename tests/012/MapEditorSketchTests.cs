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
using Xunit;
using static RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests.MapEditor
{
    public class MapEditorSketchTests
    {
        [Fact]
        public void EllipseRegionLeftUnfinished_IsNotSavedByTheNextPointAndLineInput()
        {
            var points = NewClass(GeomType.Point);
            var lines = NewClass(GeomType.Line);
            var regions = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(points, "pnts"), Layer(lines, "lines"), Layer(regions, "regs"));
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
        public void BluntingCorner_RoundsTheCornerOfTheClickedLineWithTheGivenRadius()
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
        }
    }
}
