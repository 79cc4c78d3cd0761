// Tests of part 012's edit jobs that pick a feature on the map and change the layers (region split by a line, sub-region
// search, label points, line direction...), through the commands as the main window runs them on a map made here.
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
        /// <summary>A single line as the line input tools store it.</summary>
        private static GeoVarLine VarLine(params double[] xy)
        {
            var dots = new Dots3D();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                dots.Append(xy[i], xy[i + 1], 0);
            return new GeoVarLine(dots);
        }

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
            var server = new Server();
            Assert.True(server.Connect("RalteTecLocal", "", ""));
            DataBase db = server.OpenGDB(server.CreateGDB("T012L_" + Guid.NewGuid().ToString("N").Substring(0, 8), "", ""));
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
            OnForm("MessageBoxForm", f => f.Close());
            Run<RegLabelCombine>();
            Assert.Equal(new object[] { "granite", "" }, TestHost.Ui(() => new[] { regs.GetAtt(1).GetValue("name"), regs.GetAtt(2).GetValue("name") ?? "" }));
        }

        [Fact]
        public void SnapIntersect_APointInputNearTheCrossingOfTwoLines_LandsOnTheCrossing()
        {
            var lines = NewClass(GeomType.Line, VarLine(20, 45, 70, 45), VarLine(40, 20, 40, 70));
            var pts = NewClass(GeomType.Point);
            MapControl control = OpenMap(Layer(pts, "pts"), Layer(lines, "lines", LayerState.Visible));
            Run<EnableSnap>();
            Run<SnapIntersect>();
            try
            {
                Run<InputPntDefault>();
                ClickMap(control, 40.798, 44.172);
            }
            finally
            {
                Run<SnapIntersect>();
                Run<EnableSnap>();
            }
            Dot3D dot = PointOf(pts, Ids(pts)[0]);
            Assert.Equal(40, dot.X, 6);
            Assert.Equal(45, dot.Y, 6);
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
        public void LineToReg_IntoAnExistingRegionLayer_AddsTheRegionTheLinesEnclose()
        {
            var lines = NewClass(GeomType.Line, VarLine(10, 10, 60, 10, 60, 60), VarLine(60, 60, 10, 60, 10, 10));
            var regs = NewClass(GeomType.Region);
            OpenMap(Layer(NewClass(GeomType.Point), "pts", LayerState.Visible), Layer(regs, "regs", LayerState.Visible), Layer(lines, "lines"));
            OnForm("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
            OnForm("LinArc2RegForm", form =>
            {
                ((DevExpress.XtraEditors.CheckEdit)form.Controls.Find("checkEdit2", true).First()).Checked = true;
                var combo = (RalteTec.Desktop.UI.Controls.LayerSelectComboBox)form.Controls.Find("layerSelectComboBoxInput", true).First();
                var list = combo.Properties.PopupControl.Controls.OfType<ListBox>().First();
                list.SelectedIndex = 1;
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                form.Controls.Find("simpleButtonOK", true).OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            });
            Run<LineToReg>();
            Assert.Equal(1, regs.Count);
            Assert.Equal(new[] { 10.0, 10, 60, 60 }, TestHost.Ui(() => { Rect r = regs.GetGeometry(Ids(regs)[0]).CalRect(); return new[] { r.XMin, r.YMin, r.XMax, r.YMax }; }));
        }
    }
}
