// Tests of part 012's commands as the layer states of the map enable them: a layer made active from the workspace
// tree's layer menu, the flags that stand for a map of vector data, and the layer an edit writes into.
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using RalteTec.PluginEngine;
using Xunit;
using static RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests.MapEditor
{
    public class MapEditorStateTests
    {
        private static bool Enabled<T>() where T : class, IPlugin
        {
            return TestHost.Ui(() => App.PluginContainer.PluginIsEnable(TestHost.Plugin<T>()));
        }

        /// <summary>Clicks a state entry (by its caption) of the layer's workspace-tree menu.</summary>
        private static void ClickState(string caption, DocumentItem layer)
        {
            TestHost.Ui(() => RalteTec.WorkSpace.WorkSpacePanel.Tree.BuildMenu(layer).Items.OfType<ToolStripMenuItem>()
                .First(i => i.Text.StartsWith(caption)).PerformClick());
        }

        [Fact]
        public void RegionLayerMadeActiveFromTheTree_EnablesRegionInput()
        {
            VectorLayer regions = Layer(NewClass(GeomType.Region), "regs", LayerState.Visible);
            OpenMap(regions);
            Assert.False(Enabled<InputBrokenReg>());
            ClickState("Active", regions);
            Assert.Equal(LayerState.Active, regions.State);
            Assert.True(Enabled<InputBrokenReg>());
        }

        [Fact]
        public void DeleteElement_IsEnabledOnAMapOfVectorLayersOnly()
        {
            OpenMap();
            Assert.False(Enabled<Delete>());
            OpenMap(Layer(NewClass(GeomType.Line), "lines", LayerState.Visible));
            Assert.True(Enabled<Delete>());
        }

        [Fact]
        public void RegionInput_WritesIntoTheActiveRegionLayer_NotTheFirstLayer()
        {
            var points = NewClass(GeomType.Point);
            var regions = NewClass(GeomType.Region);
            MapControl control = OpenMap(Layer(points, "pnts", LayerState.Editable), Layer(regions, "regs", LayerState.Active));
            Run<InputBrokenReg>();
            ClickMap(control, 10, 10);
            ClickMap(control, 60, 10);
            ClickMap(control, 60, 60);
            ClickMap(control, 60, 60, MouseButtons.Right);
            Assert.Equal(1, regions.Count);
            Assert.Equal(0, points.Count);
        }

        [Fact]
        public void RegionTopologyCheck_OpensItsErrorWindowOverTheMainWindow()
        {
            OpenMap(Layer(NewClass(GeomType.Region, Box(10, 10, 40, 40), Box(30, 30, 60, 60)), "regs"));
            Run<RegTopError>();
            Form errors = TestHost.Ui(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "TopoErrorForm"));
            Assert.NotNull(errors);
            Assert.Same(TestHost.App, TestHost.Ui(() => errors.Owner));
            TestHost.Ui(() => errors.Close());
        }
    }
}
