// Part 008, the mapping-project plug-in: one test per job (project create, save, close and open; save as; the four
// pane toggles; the settings dialogs; 2D undo, redo and clear; 3D point snapping), each from its command as the host
// lists it, then the rules those jobs rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GMPrjPlugin;
using RalteTec.G3DMappingBase;
using RalteTec.G3DMPrjPlugin;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.Geologic.Map;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.Tests.G3DMappingBase;
using Xunit;

namespace RalteTec.Tests.GMPrjPlugin
{
    public class GMPrjPluginTests
    {
        private static XtraEditTreeControl Tree
        {
            get { return G3DMappingBaseTests.Tree; }
        }

        /// <summary>Creates a project from the 项目/创建 menu command; returns its file.</summary>
        private static string CreateProject()
        {
            TestHost.Ui(() => Tree.CloseDocument());
            string name = TestHost.Unique("GMP");
            TestHost.OnDialog<FormGMPCreate>(f =>
            {
                f.PrjName = name;
                f.PrjPath = G3DMappingBaseTests.Dir;
                f.GDBURL = "";
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.Click<GMPCreateCommand>();
            return Path.Combine(G3DMappingBaseTests.Dir, name + ".gmw");
        }

        [Fact]
        public void Project_IsCreatedSavedClosedAndOpenedAgainFromTheMenus()
        {
            string file = CreateProject();
            Assert.True(File.Exists(file));
            Assert.True(TestHost.Ui(() => Tree.m_isNewDoc));
            DataBase db = TestHost.Ui(() => Tree.m_gdb);
            Assert.Equal(Path.GetFileNameWithoutExtension(file), db.Name);
            SFeatureCls lines = G3DMappingBaseTests.NewObject(db, 3051, 3, 0, 0, 100);
            TestHost.Ui(() => GMRunTime.AddModel(G3DMappingBaseTests.App, lines.ClsID, true));

            // Save and close are offered only while a project is open.
            Assert.True(TestHost.Ui(() => G3DMappingBaseTests.App.PluginContainer.PluginIsEnable(TestHost.Plugin<GMPSaveCommand>())));
            TestHost.Click<GMPSaveCommand>();
            Assert.Contains(lines.URL, File.ReadAllText(file));

            // A project made in this session asks to be saved first; "不保存" lets the close go on.
            TestHost.OnDialog<XtraFormIsSave>(f => ((Button)f.Controls["simpleButtonNoSave"]).PerformClick());
            TestHost.Click<GMPCloseCommand>();
            Assert.Null(TestHost.Ui(() => Tree.RootNode));
            Assert.False(TestHost.Ui(() => G3DMappingBaseTests.App.PluginContainer.PluginIsEnable(TestHost.Plugin<GMPCloseCommand>())));
            Assert.Equal(0, TestHost.Ui(() => G3DMappingBaseTests.View.SceneCtrl.GetScene(0).LayerCount));

            TestHost.OnFileDialog(file);
            TestHost.Click<GMPOpenCommand>();
            TestHost.Ui(() =>
            {
                Assert.Equal(Path.GetFileNameWithoutExtension(file), ((GMGroups)Tree.RootNode.Tag).m_name);
                // Each group shows once (the field routes are one group).
                Assert.Single(Tree.RootNode.Nodes, n => (string)n.GetValue(0) == "野外路线");
                var layer = (GMSimpleLayer)GMRunTime.GetGMLayerByURL(G3DMappingBaseTests.App, lines.URL);
                Assert.Equal(lines.URL, layer.m_g3dLayer.URL);
                Assert.Equal(db.Name, Tree.m_gdb.Name);
                Assert.False(Tree.m_isNewDoc);
            });
        }

        [Fact]
        public void SaveAs_WritesTheProjectToAnotherFile()
        {
            CreateProject();
            string other = Path.Combine(G3DMappingBaseTests.Dir, TestHost.Unique("as") + ".gmw");
            TestHost.OnFileDialog(other);
            TestHost.Click<GMPSaveAsCommand>();
            Assert.True(File.Exists(other));
            Assert.Equal(other, TestHost.Ui(() => Tree.GeoDocument.FilePath));
        }

        [Fact]
        public void PaneToggles_ShowAndHideTheirPaneAndStoreTheLayout()
        {
            XtraViewControl view = G3DMappingBaseTests.View;
            TestHost.Ui(() =>
            {
                view.CurrentState = "1111";
                view.SetLayout("1111");
            });
            TestHost.Click<GMGeoBaseMapCtrl>();
            Assert.Equal("1011", TestHost.Ui(() => view.CurrentState));
            Assert.Null(TestHost.Ui(() => view.BaseMapCtrl.Parent.Parent));
            TestHost.Click<GeoSectionMapCtrl>();
            TestHost.Click<GeoDrillMapCtrl>();
            Assert.Equal("1000", TestHost.Ui(() => view.CurrentState));
            Assert.Equal("1000", CtrlCommand.GetViewState());
            // The last pane shown stays.
            TestHost.Click<GMSceneCtrl>();
            Assert.Equal("1000", TestHost.Ui(() => view.CurrentState));
            TestHost.Click<GMGeoBaseMapCtrl>();
            Assert.Equal("1100", TestHost.Ui(() => view.CurrentState));
            Assert.NotNull(TestHost.Ui(() => view.BaseMapCtrl.Parent.Parent));
        }

        [Fact]
        public void SettingsDialogs_StoreToleranceDepthDrillChartPathSavePathAndGdb()
        {
            TestHost.OnDialog<XtraFormAccuracy>(f => { f.Accuracy = "0.25"; ((Button)f.AcceptButton).PerformClick(); });
            TestHost.Click<GMSetAccuracyCommand>();
            Assert.Equal("0.25", GMConfigFile.GetValue("ACCURACY"));

            TestHost.OnDialog<XtraFormDepth>(f => { f.Depth = "350"; f.IsRelativeDepth = true; ((Button)f.AcceptButton).PerformClick(); });
            TestHost.Click<GMSetDepthCommand>();
            Assert.Equal("350", GMConfigFile.GetValue("DEPTH"));
            Assert.Equal("1", GMConfigFile.GetValue("RELATIVEDEPTH"));

            string cfg = Path.Combine(G3DMappingBaseTests.Dir, "drill.xml");
            File.WriteAllText(cfg, "<cfg/>");
            TestHost.OnDialog<XtraFormDrillCfg>(f => { f.DrillCfgPath = cfg; ((Button)f.AcceptButton).PerformClick(); });
            TestHost.Click<GMSetDrillCfgCommand>();
            Assert.Equal(cfg, GMConfigFile.GetValue("DRILLCFG"));

            TestHost.OnDialog<XtraFormPrjPath>(f => { f.PrjPath = G3DMappingBaseTests.Dir; ((Button)f.AcceptButton).PerformClick(); });
            TestHost.Click<GMSetSysPathCommand>();
            Assert.Equal(G3DMappingBaseTests.Dir, GMConfigFile.GetValue("PRJPATH"));

            CreateProject();
            DataBase other = TestHost.NewDb("T008_");
            TestHost.OnDialog<XtralFormGDB>(f => { f.GDBURL = other.URL; ((Button)f.AcceptButton).PerformClick(); });
            TestHost.Click<GMSetGDataBaseCommand>();
            for (int i = 0; i < 100 && GMConfigFile.GetValue("GDBURL") != other.URL; i++)
            {
                Thread.Sleep(50);
                TestHost.Ui(() => { });
            }
            Assert.Equal(other.URL, GMConfigFile.GetValue("GDBURL"));
            Assert.Equal(other.URL, XtraEditTreeControl.GDBURL);
            Assert.Equal(other.Name, TestHost.Ui(() => Tree.m_gdb.Name));
            // The next project starts with the linked GDB.
            Assert.Equal(other.URL, TestHost.Ui(() => new FormGMPCreate(G3DMappingBaseTests.App).GDBURL));
            GMConfigFile.SetValue("GDBURL", "");
        }

        [Fact]
        public void UndoRedoAndClear_WorkOnThe2DPaneOfTheEditView()
        {
            DataBase db = G3DMappingBaseTests.NewProject();
            SFeatureCls points = G3DMappingBaseTests.NewObject(db, 2011, 2, 1, 1, 0, 5, 5, 0);
            TestHost.Ui(() =>
            {
                var view = (CContentsEditView)G3DMappingBaseTests.App.PluginContainer.ContentsViews[typeof(CContentsEditView).ToString()];
                G3DMappingBaseTests.App.PluginContainer.ActiveContentsView(view);
                GMRunTime.AddModel(G3DMappingBaseTests.App, points.ClsID, true);
                MapControl map = view.MapControl;
                MapLayer layer = ((GMSimpleLayer)GMRunTime.GetGMLayerByURL(G3DMappingBaseTests.App, points.URL)).m_mapLayer;
                map.ActiveMap.GetSelectSet().Clear();
                map.ActiveMap.GetSelectSet().Append(layer, new List<long> { 1 });
                Assert.True(new DataEditOper(map.ActiveMap.GetSelectSet(), map.EditHistory).Delete());
            });
            Assert.Equal(1, points.Count);
            TestHost.Click<global::GMPrjPlugin.Undo>();
            Assert.Equal(2, points.Count);
            TestHost.Click<global::GMPrjPlugin.Redo>();
            Assert.Equal(1, points.Count);

            MapControl control = TestHost.Ui(() => ((IMapContentsView)G3DMappingBaseTests.App.ActiveContentsView).MapControl);
            TestHost.Ui(() => control.ActiveMap.GetSelectSet().Append(control.ActiveMap.get_Layer(0), new List<long> { 2 }));
            TestHost.Click<global::GMPrjPlugin.ClearTool>();
            Assert.Equal(0, TestHost.Ui(() => control.ActiveMap.GetSelectSet().Count));
        }

        [Fact]
        public void PointSnap_TogglesSnappingIn3D()
        {
            bool before = Snap3DConfig.IsSnap;
            TestHost.Click<GMPntSnaporCommand>();
            Assert.Equal(!before, Snap3DConfig.IsSnap);
            TestHost.Click<GMPntSnaporCommand>();
            Assert.Equal(before, Snap3DConfig.IsSnap);
        }

        [Fact]
        public void Create_RefusesAProjectThatExistsAlready()
        {
            string file = CreateProject();
            string name = Path.GetFileNameWithoutExtension(file);
            TestHost.OnDialog<XtraFormIsSave>(f => ((Button)f.Controls["simpleButtonNoSave"]).PerformClick());
            TestHost.OnDialog<FormGMPCreate>(f =>
            {
                f.PrjName = name;
                f.PrjPath = G3DMappingBaseTests.Dir;
                TestHost.OnForm("MessageBoxForm", box => { box.Close(); f.Close(); });
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.Click<GMPCreateCommand>();
            // The project stays as it was: still open, still the one made in this session.
            Assert.Equal(name, TestHost.Ui(() => ((GMGroups)Tree.RootNode.Tag).m_name));
            Assert.Equal(file, TestHost.Ui(() => Tree.GeoDocument.FilePath));
        }

        [Fact]
        public void Accuracy_RefusesAValueThatIsNotPositive()
        {
            GMConfigFile.SetValue("ACCURACY", "0.5");
            TestHost.OnDialog<XtraFormAccuracy>(f =>
            {
                f.Accuracy = "-1";
                TestHost.OnForm("MessageBoxForm", box => { box.Close(); f.Close(); });
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.Click<GMSetAccuracyCommand>();
            Assert.Equal("0.5", GMConfigFile.GetValue("ACCURACY"));
        }

        [Fact]
        public void CloseCancelledAtThePrompt_KeepsTheProjectOpen()
        {
            string file = CreateProject();
            TestHost.OnDialog<XtraFormIsSave>(f => ((Button)f.Controls["simpleButtonCancel"]).PerformClick());
            TestHost.Click<GMPCloseCommand>();
            Assert.Equal(Path.GetFileNameWithoutExtension(file), TestHost.Ui(() => ((GMGroups)Tree.RootNode.Tag).m_name));
            Assert.True(TestHost.Ui(() => G3DMappingBaseTests.App.PluginContainer.PluginIsEnable(TestHost.Plugin<GMPCloseCommand>())));
        }

        // With the project tree's pane closed (a middle click on its tab), Close, still enabled, does nothing.
        [Fact]
        public void CloseWithTheProjectTreePaneClosed_DoesNothing()
        {
            CreateProject();
            var container = G3DMappingBaseTests.App.PluginContainer;
            TestHost.Ui(() => container.DestroyDockWindow(TestHost.Plugin<CLDockEditTreeView>()));
            try
            {
                Assert.True(TestHost.Ui(() => container.PluginIsEnable(TestHost.Plugin<GMPCloseCommand>())));
                TestHost.Click<GMPCloseCommand>();
            }
            finally
            {
                TestHost.Ui(() => container.CreateDockWindow(typeof(CLDockEditTreeView).ToString()));
            }
        }

        [Fact]
        public void CreateCancelledAtThePrompt_OpensNoCreateDialog()
        {
            CreateProject();
            bool opened = false;
            TestHost.OnDialog<XtraFormIsSave>(f => ((Button)f.Controls["simpleButtonCancel"]).PerformClick());
            System.Windows.Forms.Timer watch = TestHost.OnForm("FormGMPCreate", f => { opened = true; f.Close(); });
            TestHost.Click<GMPCreateCommand>();
            TestHost.Ui(() => watch.Stop());
            Assert.False(opened);
        }

        /// <summary>The check mark of a host menu item, found by its caption path.</summary>
        private static bool MenuChecked(params string[] path)
        {
            return TestHost.Ui(() =>
            {
                ToolStripItemCollection items = TestHost.App.MainMenuStrip.Items;
                ToolStripMenuItem item = null;
                foreach (string caption in path)
                {
                    item = items.OfType<ToolStripMenuItem>().First(i => i.Text == caption);
                    items = item.DropDownItems;
                }
                return item.Checked;
            });
        }

        [Fact]
        public void ViewLayoutAndPointSnapItems_ShowTheStoredStates()
        {
            string state = CtrlCommand.GetViewState();
            Assert.Equal(state[1] == '1', MenuChecked("视图布局", "地理地图"));
            Assert.Equal(state[2] == '1', MenuChecked("视图布局", "剖面视图"));
            Assert.Equal(state[3] == '1', MenuChecked("视图布局", "钻孔柱状图"));
            bool snap = Snap3DConfig.IsSnap;
            TestHost.Click<GMPntSnaporCommand>();
            Assert.Equal(new[] { !snap, !snap }, new[] { Snap3DConfig.IsSnap, MenuChecked("Commands", "-", "点捕捉") });
            TestHost.Click<GMPntSnaporCommand>();
            Assert.Equal(new[] { snap, snap }, new[] { Snap3DConfig.IsSnap, MenuChecked("Commands", "-", "点捕捉") });
        }
    }

}
