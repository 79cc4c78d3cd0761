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
    }
}
