// Tests of part 014 (the workspace / document shell) through its commands, dialogs and tree menus as the
// program joins them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.WorkSpace;
using RalteTec.WorkSpace.Plugin;
using RalteTec.WorkSpaceEngine;
using Xunit;

namespace RalteTec.Tests.WorkSpace
{
    public class WorkSpaceTests : IDisposable
    {
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "ralte014-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(Dir))
            {
                Directory.Delete(Dir, true);
            }
        }

        private static IApplication App
        {
            get { return TestHost.App; }
        }

        private static Document Doc
        {
            get { return TestHost.App.Document; }
        }

        private static string TempFile(string name)
        {
            Directory.CreateDirectory(Dir);
            return Path.Combine(Dir, Guid.NewGuid().ToString("N").Substring(0, 6) + name);
        }

        /// <summary>A fresh document with one map holding a point layer over a class with points from (0,0) to (100,50), in the
        /// spatial reference named (none by default).</summary>
        private static Map NewDocumentWithMap(string sref = null)
        {
            Map map = null;
            TestHost.Ui(() =>
            {
                Doc.Close(false);
                Doc.New();
                var server = new Server();
                server.Connect("RalteTecLocal", "", "");
                string dbName = "ws" + Guid.NewGuid().ToString("N").Substring(0, 8);
                server.CreateGDB(dbName, null, null);
                DataBase db = server.OpenGDB(dbName);
                var cls = new SFeatureCls(db);
                cls.Create("pts" + Guid.NewGuid().ToString("N").Substring(0, 6), GeomType.Point);
                if (sref != null)
                    cls.SrID = db.SpatialRefMng.GetID(sref);
                cls.Append(new Dot(0, 0), null, null);
                cls.Append(new Dot(100, 50), null, null);
                var layer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = "points", URL = cls.URL };
                layer.AttachData(cls);
                map = new Map { Name = "map1" };
                map.Append(layer);
                Doc.GetMaps().Append(map);
            });
            return map;
        }

        private static MapControl OpenMapView(Map map)
        {
            TestHost.Ui(() => App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewMap", map));
            return TestHost.Ui(() => ((IMapContentsView)App.ActiveContentsView).MapControl);
        }

        [Fact]
        public void Start_RegistersFileMenuToolBarStatusBarAndWorkspaceDock()
        {
            PluginContainer container = App.PluginContainer;
            Assert.True(container.MenuBars.ContainsKey(typeof(FileMenuBar).ToString()));
            Assert.True(container.ToolBars.ContainsKey(typeof(ToolbarUsual).ToString()));
            Assert.True(container.StatusBars.ContainsKey(typeof(StatusBarUsual).ToString()));
            Assert.True(container.DockWindows.ContainsKey(typeof(DwWorkSpace).ToString()));
            Assert.Same(Doc, WorkSpacePanel.Tree.Document);
        }

        // The dialog opens on the template tree's first node (no position saved), whose gallery lists the templates.
        [Fact]
        public void NewDocument_FromEmptyMapTemplate_HasAMapWithItsView()
        {
            string[] shown = null;
            TestHost.OnForm("NewDocumentForm", form =>
            {
                var gallery = TestHost.Find<DevExpress.XtraBars.Ribbon.GalleryControl>(form, "galleryControl");
                var items = gallery.Gallery.Groups.SelectMany(g => g.Items).ToList();
                shown = items.Select(i => i.Caption).ToArray();
                typeof(DevExpress.XtraBars.Ribbon.GalleryControl).GetMethod("Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(gallery, new object[] { items.First(i => i.Caption == "空地图") });
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
            });
            TestHost.Click<CmdCreate>();
            Assert.Equal(new[] { "空文档", "空地图", "空场景" }, shown);
            Assert.Equal(1, Doc.GetMaps().Count);
            Assert.IsAssignableFrom<IMapContentsView>(App.ActiveContentsView);
        }

        [Fact]
        public void SaveAs_ThenSave_WritesTheDocumentFile_AndKeepsItInTheRecentFiles()
        {
            Map map = NewDocumentWithMap();
            string path = TempFile(".mapx");
            TestHost.OnFileDialog(path);
            TestHost.Click<CmdSaveAs>();
            Assert.Equal(path, Doc.GetFilePath());
            string kept = Path.Combine(Path.GetDirectoryName(typeof(RalteTec.AppLoader.MainForm).Assembly.Location), "RalteTecApplication.RecentFiles.txt");
            Assert.Contains("RecentDocument\t" + path, File.ReadAllLines(kept));
            TestHost.Ui(() => map.Name = "renamed");
            TestHost.Click<CmdSave>();
            Assert.Contains("renamed", File.ReadAllText(path));
        }

        [Fact]
        public void Close_EmptiesTheDocumentAndClosesItsViews_AMapViewHoldingTheFocusToo_AgainAfterReopening()
        {
            for (int round = 0; round < 2; round++)
            {
                Map map = NewDocumentWithMap();
                MapControl control = OpenMapView(map);
                TestHost.Ui(() => TestHost.App.ActiveControl = control);
                TestHost.Click<CmdClose>();
                Assert.Equal(0, Doc.GetMaps().Count);
                Assert.False(App.PluginContainer.ContentsViews.ContainsKey(map.Handle + "$MapView"));
            }
        }

        [Fact]
        public void MainWindow_LiesWithinTheScreen_EveryTopMenuIsPlacedOnTheMenuBar_AndEveryShownToolBarWithinTheWindow()
        {
            Assert.True(TestHost.Ui(() => Screen.PrimaryScreen.WorkingArea.Contains(TestHost.App.Bounds)));
            Assert.Empty(TestHost.Ui(() => TestHost.App.MainMenuStrip.Items.Cast<ToolStripItem>()
                .Where(i => i.Placement != ToolStripItemPlacement.Main).Select(i => i.Text).ToList()));
            Assert.Empty(TestHost.Ui(() => TestHost.App.Controls.OfType<ToolStripPanel>().SelectMany(p => p.Controls.OfType<ToolStrip>()
                .Where(s => s.Visible && (s.Right > p.ClientSize.Width || s.Width == 0))).Select(s => s.Text).ToList()));
        }

        [Fact]
        public void SplitButtonWithAnEmptyCaption_ShowsItsCommandsCaption()
        {
            string entry = TestHost.Plugin<RalteTec.G3DSectionEdit.Plugin.UnitlSectionModeCreateLine>().Caption;
            ToolStripSplitButton split = TestHost.Ui(() => TestHost.App.Controls.OfType<ToolStripPanel>().SelectMany(p => p.Controls.OfType<ToolStrip>())
                .SelectMany(s => s.Items.OfType<ToolStripSplitButton>()).First(b => b.DropDownItems.Cast<ToolStripItem>().Any(i => i.Text == entry)));
            Assert.Equal(TestHost.Plugin<RalteTec.G3DSectionEdit.Plugin.UnitlSectionMode2>().Caption, TestHost.Ui(() => split.Text));
        }

        // A map's spatial reference (here not its layer's) and layers and a scene's layers' states (hidden, editable, set in the
        // workspace tree) come back after Save, Close and Open, and the document reopens from the recent files.
        [Fact]
        public void Open_ReadsMapsAndLayersBack_AndRecentFilesReopen()
        {
            Map map = NewDocumentWithMap();
            TestHost.Ui(() => map.SRSInfo = new SpatialRefMng().Get(new SpatialRefMng().GetID("高斯大地坐标系_西安80_39带3_北")));
            var scene = new Scene { Name = "scene1" };
            G3DLayer hidden = new Vector3DLayer { Name = "hidden", URL = map.get_Layer(0).URL }, editable = new Vector3DLayer { Name = "editable", URL = map.get_Layer(0).URL };
            TestHost.Ui(() =>
            {
                scene.Append(hidden);
                scene.Append(editable);
                Doc.GetScenes().Append(scene);
            });
            foreach (var entry in new[] { Tuple.Create(hidden, "Visible"), Tuple.Create(editable, "Editable") })
                TestHost.Ui(() => WorkSpacePanel.Tree.BuildMenu(entry.Item1).Items.OfType<ToolStripMenuItem>().First(i => i.Text.StartsWith(entry.Item2)).PerformClick());
            string path = TempFile(".mapx");
            TestHost.Ui(() => Doc.SaveAs(path));
            TestHost.Click<CmdClose>();
            TestHost.OnFileDialog(path);
            TestHost.Click<CmdOpen>();
            Assert.Equal("map1", Doc.GetMaps().GetMap(0).Name);
            Assert.Equal("points", Doc.GetMaps().GetMap(0).get_Layer(0).Name);
            Assert.Equal("高斯大地坐标系_西安80_39带3_北", Doc.GetMaps().GetMap(0).SRSInfo?.SRSName);
            Scene read = TestHost.Ui(() => Doc.GetScenes().GetScene(0));
            Assert.Equal(new[] { LayerState.Invisible, LayerState.Editable }, TestHost.Ui(() => new[] { read.GetLayer(0).State, read.GetLayer(1).State }));
            IRecentFileGroup recent = App.RecentFileManager["RecentDocument"];
            Assert.Equal(path, recent[0]);
            TestHost.Click<CmdClose>();
            TestHost.Ui(() => ((RecentFileGroup)recent).Click(path));
            Assert.Equal(path, Doc.GetFilePath());
        }

        [Fact]
        public void Exit_IsCancelledWhenTheDocumentRefusesToClose()
        {
            NewDocumentWithMap();
            Document.ClosingDocumentHandle refuse = (s, e) => e.Cancel = true;
            TestHost.Ui(() => Doc.ClosingDocument += refuse);
            try
            {
                TestHost.Click<CmdExit>();
                Assert.True(TestHost.Ui(() => TestHost.App.Visible));
            }
            finally
            {
                TestHost.Ui(() => Doc.ClosingDocument -= refuse);
            }
        }

        [Fact]
        public void WorkspaceTree_ShowsTheDocumentsMapsAndLayers()
        {
            Map map = NewDocumentWithMap();
            TestHost.Ui(() => map.Append(new GroupLayer { Name = "group" }));
            string[] texts = TestHost.Ui(() => Texts(WorkSpacePanel.Tree.Nodes).ToArray());
            Assert.Contains("map1", texts);
            Assert.Contains("points", texts);
            Assert.Contains("group", texts);
        }

        private static IEnumerable<string> Texts(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in nodes)
            {
                yield return Convert.ToString(node.GetValue(0));
                foreach (string text in Texts(node.Nodes))
                    yield return text;
            }
        }

        [Fact]
        public void MapSceneAndLayoutWindows_Open()
        {
            Map map = NewDocumentWithMap();
            var scene = new Scene { Name = "scene1" };
            TestHost.Ui(() => Doc.GetScenes().Append(scene));
            OpenMapView(map);
            TestHost.Ui(() => App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewScene", scene));
            Assert.Same(scene, TestHost.Ui(() => ((ISceneContentsView)App.ActiveContentsView).SceneControl.GetScene(0)));
            TestHost.Click<OpenLayoutView>();
            Assert.Same(Doc.GetLayout(), TestHost.Ui(() => ((ILayoutContentsView)App.ActiveContentsView).LayoutControl.ActiveLayout));
            Assert.True(App.PluginContainer.ContentsViews.ContainsKey(map.Handle + "$MapView"));
        }

        // Closing the selected view's tab (a middle click, the host's close) among three shows the view that follows it, made active.
        [Fact]
        public void ClosingTheSelectedViewsTab_ShowsTheFollowingView()
        {
            Map map = NewDocumentWithMap();
            var scene = new Scene { Name = "scene1" };
            TestHost.Ui(() => Doc.GetScenes().Append(scene));
            OpenMapView(map);
            TestHost.Ui(() => App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewScene", scene));
            IContentsView sceneView = TestHost.Ui(() => App.ActiveContentsView);
            TestHost.Click<OpenLayoutView>();
            IContentsView layoutView = TestHost.Ui(() => App.ActiveContentsView);
            TestHost.Ui(() =>
            {
                App.PluginContainer.ActiveContentsView(sceneView);
                var centre = (TabControl)sceneView.ObjecthWnd.Parent.Parent;
                Rectangle tab = centre.GetTabRect(centre.SelectedIndex);
                TestHost.Click(centre, new Point(tab.X + tab.Width / 2, tab.Y + tab.Height / 2), MouseButtons.Middle);
            });
            Assert.Same(layoutView, TestHost.Ui(() => App.ActiveContentsView));
            Assert.True(TestHost.Ui(() => layoutView.ObjecthWnd.Parent.Visible && layoutView.ObjecthWnd.Visible));
        }

        [Fact]
        public void OriginalDisplay_OnTheLayoutView_CentresThePage()
        {
            NewDocumentWithMap();
            TestHost.Click<OpenLayoutView>();
            LayoutControl control = TestHost.Ui(() => ((ILayoutContentsView)App.ActiveContentsView).LayoutControl);
            TestHost.Click<OriginalDisplay>();
            TestHost.Ui(() =>
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            });
            double width = 0, height = 0;
            TestHost.Ui(() => Doc.GetLayout().GetLayoutSize(ref width, ref height));
            Rect shown = TestHost.Ui(() => control.Transformation.GetDispRect());
            Assert.Equal(width / 2, (shown.XMin + shown.XMax) / 2, 6);
            Assert.Equal(height / 2, (shown.YMin + shown.YMax) / 2, 6);
        }

        [Fact]
        public void ZoomInZoomOutPanAndRestore_ChangeTheView()
        {
            MapControl control = OpenMapView(NewDocumentWithMap());
            TestHost.Click<RalteTec.WorkSpace.Plugin.Restore>();
            double width = TestHost.Ui(() => control.DispRect.XMax - control.DispRect.XMin);
            var centre = TestHost.Ui(() => new Point(control.ViewWidth / 2, control.ViewHeight / 2));
            TestHost.Click<ZoomIn>();
            TestHost.Ui(() => TestHost.Click(control, centre));
            Assert.Equal(width / 2, TestHost.Ui(() => control.DispRect.XMax - control.DispRect.XMin), 6);
            TestHost.Click<ZoomOut>();
            TestHost.Ui(() => TestHost.Click(control, centre));
            Assert.Equal(width, TestHost.Ui(() => control.DispRect.XMax - control.DispRect.XMin), 6);
            double left = TestHost.Ui(() => control.DispRect.XMin);
            TestHost.Click<MoveWindow>();
            TestHost.Ui(() =>
            {
                var method = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                method.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, centre.X, centre.Y, 0) });
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 0, centre.X + 10, centre.Y, 0) });
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, centre.X + 10, centre.Y, 0) });
            });
            Assert.True(TestHost.Ui(() => control.DispRect.XMin) < left);
            TestHost.Click<RalteTec.WorkSpace.Plugin.Restore>();
            Assert.Equal(width, TestHost.Ui(() => control.DispRect.XMax - control.DispRect.XMin), 6);
        }

        [Fact]
        public void PreviousView_GoesBackToTheViewBeforeTheZoom()
        {
            MapControl control = OpenMapView(NewDocumentWithMap());
            TestHost.Click<RalteTec.WorkSpace.Plugin.Restore>();
            Rect before = TestHost.Ui(() => control.DispRect);
            TestHost.Ui(() => control.SetMapScale(control.GetMapScale() / 4));
            TestHost.Click<PreWindow>();
            Assert.Equal(before.XMin, TestHost.Ui(() => control.DispRect.XMin), 6);
            Assert.Equal(before.XMax, TestHost.Ui(() => control.DispRect.XMax), 6);
        }

        [Fact]
        public void EagleEye_ShowsTheMapInItsOwnWindow()
        {
            MapControl control = OpenMapView(NewDocumentWithMap());
            TestHost.Click<CommandEagleEye>();
            Form eagle = TestHost.Ui(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "EagleEye" && f.Visible));
            Assert.NotNull(eagle);
            MapControl eagleMap = TestHost.Ui(() => eagle.Controls.OfType<MapControl>().First());
            Assert.Same(control.ActiveMap, eagleMap.ActiveMap);
            TestHost.Click<CommandEagleEye>();
            Assert.True(TestHost.Ui(() => eagle.IsDisposed || !eagle.Visible));
        }

        [Fact]
        public void EagleEye_AClickAfterADrawnFrame_CentresTheFrameOnTheClick()
        {
            MapControl control = OpenMapView(NewDocumentWithMap());
            TestHost.Ui(() => control.DispRect = new Rect(45, 20, 55, 30));
            TestHost.Click<CommandEagleEye>();
            Form eagle = TestHost.Ui(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "EagleEye" && f.Visible));
            MapControl eagleMap = TestHost.Field<MapControl>(eagle, "eagleMapControl");
            try
            {
                Size size = TestHost.Ui(() => eagleMap.ClientSize);
                Point from = new Point(size.Width / 16, size.Height / 16), to = new Point(size.Width / 2, size.Height / 4), click = new Point(size.Width * 3 / 4, size.Height * 3 / 4);
                TestHost.Ui(() =>
                {
                    TestHost.Mouse(eagleMap, "OnMouseMove", from);
                    TestHost.Mouse(eagleMap, "OnMouseDown", from);
                    TestHost.Mouse(eagleMap, "OnMouseMove", to);
                    TestHost.Mouse(eagleMap, "OnMouseUp", to);
                    TestHost.Mouse(eagleMap, "OnMouseMove", click);
                    TestHost.Click(eagleMap, click);
                });
                double x = 0, y = 0, x1 = 0, y1 = 0;
                TestHost.Ui(() => eagleMap.Transformation.WpToLp(click.X, click.Y, ref x, ref y));
                TestHost.Ui(() => eagleMap.Transformation.WpToLp(click.X + 1, click.Y, ref x1, ref y1));
                Rect shown = TestHost.Ui(() => control.DispRect);
                Assert.InRange(Math.Abs((shown.XMin + shown.XMax) / 2 - x), 0, Math.Abs(x1 - x));
                Assert.InRange(Math.Abs((shown.YMin + shown.YMax) / 2 - y), 0, Math.Abs(x1 - x));
            }
            finally
            {
                TestHost.Click<CommandEagleEye>();
            }
        }

        [Fact]
        public void UndoRedoAndClearTool()
        {
            MapControl control = OpenMapView(NewDocumentWithMap());
            Rect before = TestHost.Ui(() => control.DispRect);
            TestHost.Ui(() =>
            {
                control.EditHistory.Start("edit");
                control.EditHistory.End();
                control.SetMapScale(control.GetMapScale() * 3);
            });
            TestHost.Click<RalteTec.WorkSpace.Plugin.Undo>();
            Assert.Equal(before.XMin, TestHost.Ui(() => control.DispRect.XMin), 6);
            Assert.True(TestHost.Ui(() => control.EditHistory.CanRedo));
            TestHost.Click<Redo>();
            Assert.True(TestHost.Ui(() => control.EditHistory.CanUndo));
            TestHost.Click<ZoomIn>();
            TestHost.Ui(() => control.ActiveMap.GetSelectSet().Append(control.ActiveMap.get_Layer(0), new List<long> { 1 }));
            TestHost.Click<ClearTool>();
            Assert.Equal(0, TestHost.Ui(() => control.ActiveMap.GetSelectSet().Count));
            Assert.Null(TestHost.Ui(() => control.ActiveTool));
        }

        [Fact]
        public void ScaleBox_SetsTheMapScale_AndStatusBarShowsThePositionAndTheWholeRatio()
        {
            // A geographic map's scale: the view's width in metres along its centre latitude over its pixels at 96 dpi.
            MapControl control = OpenMapView(NewDocumentWithMap("地理坐标系(西安)_度"));
            var scaleBar = (ScaleBar)App.PluginContainer.EditComboboxes[typeof(ScaleBar).ToString()];
            Func<double> implied = () => TestHost.Ui(() => (control.DispRect.XMax - control.DispRect.XMin) * Math.PI / 180 * 6378140
                * Math.Cos((control.DispRect.YMin + control.DispRect.YMax) / 360 * Math.PI) / (control.ViewWidth * 0.0254 / 96));
            ToolStripItem box = TestHost.Ui(() => TestHost.Descendants(TestHost.App).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripComboBox>())
                .First(b => b.ToolTipText == scaleBar.Tooltip));
            double shown = 0;
            Assert.True(TestHost.Poll(() => double.TryParse(TestHost.Ui(() => box.Text).Replace("1:", ""), out shown) && Math.Abs(shown / implied() - 1) < 0.02), shown + " for " + implied());
            TestHost.Ui(() => scaleBar.EditValueChanged("1:350000"));
            Assert.Equal(350000, TestHost.Ui(() => control.GetMapScale()), 0);
            Assert.InRange(implied(), 350000 * 0.98, 350000 * 1.02);
            TestHost.Ui(() => typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0) }));
            // The view's drawing puts the ratio in its item, which shows it whole (the text no wider than the item).
            TestHost.Ui(() => control.Refresh());
            string ratio = "Ratio: " + TestHost.Ui(() => control.DispScale.ToString("F6"));
            ToolStripItem[] items = TestHost.Ui(() => TestHost.App.Controls.OfType<StatusStrip>().First().Items.Cast<ToolStripItem>().ToArray());
            Assert.NotNull(TestHost.Ui(() => items.FirstOrDefault(i => i.Text.StartsWith("X: "))));
            ToolStripItem ratioItem = TestHost.Ui(() => items.FirstOrDefault(i => i.Text == ratio));
            Assert.NotNull(ratioItem);
            Assert.True(TestHost.Ui(() => TextRenderer.MeasureText(ratio, ratioItem.Font).Width <= ratioItem.Width), ratio);
        }

        [Fact]
        public void ScaleBox_OfALayoutMapFrame_GivesAMapInMillimetresTheScaleOfTheSameMapInMetres()
        {
            NewDocumentWithMap();
            var scaleBar = (ScaleBar)App.PluginContainer.EditComboboxes[typeof(ScaleBar).ToString()];
            ToolStripItem box = TestHost.Ui(() => TestHost.Descendants(TestHost.App).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripComboBox>())
                .First(b => b.ToolTipText == scaleBar.Tooltip));
            Func<RalteTec.GeoObjects.SpatialRef.SRefLenUnit, double, string> shown = (unit, width) => TestHost.Ui(() =>
            {
                var map = new Map { Name = "frame", SRSInfo = new RalteTec.GeoObjects.SpatialRef.SRefData { Type = RalteTec.GeoObjects.SpatialRef.SRefType.SRT_GIS, Unit = unit } };
                var frame = new MapElement(map);
                frame.SetRange(new Rect(0, 0, 100, 50));
                frame.SetViewRange(new Rect(0, 0, width, width / 2));
                ScaleBar.SetMapElement(frame);
                string text = box.Text;
                ScaleBar.RemoveMapElement(frame);
                return text;
            });
            Assert.Equal(shown(RalteTec.GeoObjects.SpatialRef.SRefLenUnit.SRLU_Meter, 2000), shown(RalteTec.GeoObjects.SpatialRef.SRefLenUnit.SRLU_Millimeter, 2000000));
        }

        /// <summary>Records the calls a function gets, in place of the map editor's while a test runs.</summary>
        private class RecordingFunction : IFunction
        {
            public readonly List<object> Calls = new List<object>();

            public object Invoke(object obj, object arg)
            {
                Calls.Add(obj);
                return null;
            }
        }

        /// <summary>Double-clicks the status bar's item whose text starts so (the view drawn and the mouse moved over it first).</summary>
        private static ToolStripItem DoubleClickStatusItem(MapControl control, string start)
        {
            TestHost.Ui(() => { control.Refresh(); TestHost.Mouse(control, "OnMouseMove", new Point(5, 5)); });
            ToolStripItem item = TestHost.Ui(() => TestHost.App.Controls.OfType<StatusStrip>().First().Items.Cast<ToolStripItem>().First(i => i.Text.StartsWith(start)));
            TestHost.Ui(() => typeof(ToolStripItem).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty }));
            return item;
        }

        // The position item shows X and Y whole at the most decimal digits its dialog offers, on a view of Gauss-Kruger metres.
        [Fact]
        public void PositionItem_ShowsXAndYWhole_AtTheMostDigitsItsDialogOffers()
        {
            MapControl control = OpenMapView(NewDocumentWithMap("高斯大地坐标系_西安80_39带3_北"));
            TestHost.Ui(() => control.DispRect = new Rect(39483000, 4420000, 39484000, 4421000));
            TestHost.OnForm("SetStatCrdPrm", form =>
            {
                var digits = TestHost.Find<DevExpress.XtraEditors.SpinEdit>(form, "spinEdit_Digits");
                digits.Value = digits.Properties.MaxValue;
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
            });
            ToolStripItem item = DoubleClickStatusItem(control, "X: ");
            TestHost.Ui(() => TestHost.Mouse(control, "OnMouseMove", new Point(5, 5)));
            string text = TestHost.Ui(() => item.Text);
            Assert.Matches(@"^X: \d{8}\.\d{9}  Y: \d{7}\.\d{9}$", text);
            // Its text no wider than the item, the next item laid out beyond it.
            ToolStripItem next = TestHost.Ui(() => item.Owner.Items[item.Owner.Items.IndexOf(item) + 1]);
            Assert.True(TestHost.Ui(() => TextRenderer.MeasureText(text, item.Font).Width <= item.Width && next.Bounds.X >= item.Bounds.Right), text);
        }

        // The ratio dialog refuses a value that is no number greater than 0, saying so, and leaves the view's ratio.
        [Fact]
        public void RatioDialog_RefusesAValueThatIsNoNumberGreaterThan0_SayingSo()
        {
            MapControl control = OpenMapView(NewDocumentWithMap());
            double ratio = TestHost.Ui(() => control.DispScale);
            string message = null;
            TestHost.OnForm("ShowRate", form =>
            {
                TestHost.Find<Control>(form, "textEdit_Rate").Text = "7,5x";
                TestHost.OnForm("MessageBoxForm", box => { message = TestHost.Field<string>(box, "msgbox_text"); box.Close(); });
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
                TestHost.Find<Button>(form, "simpleButton_Cancel").PerformClick();
            });
            DoubleClickStatusItem(control, "Ratio: ");
            Assert.Equal("The ratio must be a number greater than 0.", message);
            Assert.Equal(ratio, TestHost.Ui(() => control.DispScale));
        }

        [Fact]
        public void PrintSettingPrintPreviewAndExports_GoToTheMapEditorForAMapView()
        {
            OpenMapView(NewDocumentWithMap());
            const string key = "RalteTec.MapEditor.Plugin.InterFunction";
            var recorder = new RecordingFunction();
            IFunction real;
            App.PluginContainer.Functions.TryGetValue(key, out real);
            App.PluginContainer.Functions[key] = recorder;
            try
            {
                TestHost.Click<PrintSetting>();
                TestHost.Click<PrePrintView>();
                TestHost.Click<Print>();
                TestHost.Click<OutRasterFile>();
                TestHost.Click<OutEPSFile>();
            }
            finally
            {
                if (real != null)
                    App.PluginContainer.Functions[key] = real;
                else
                    App.PluginContainer.Functions.Remove(key);
            }
            Assert.Equal(new object[] { "LayoutMapSetting", "PrePrintView", "Print", "OutRasterFile", "OutEPSFile" }, recorder.Calls.ToArray());
        }

        [Fact]
        public void RasterPrint_SendsTheChosenImageToThePrinter()
        {
            string image = TempFile(".jpg");
            using (var bitmap = new Bitmap(8, 8))
                bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Jpeg);
            TestHost.OnFileDialog(image);
            if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0)
                TestHost.Click<HPPrint>();
            else
                Assert.IsType<System.Drawing.Printing.InvalidPrinterException>(Assert.ThrowsAny<Exception>(() => TestHost.Click<HPPrint>()).InnerException);
        }

        [Fact]
        public void WebPicture_WritesAnImageOfTheChosenMap()
        {
            NewDocumentWithMap();
            string path = TempFile(".png");
            TestHost.OnForm("OutputWebImg", form =>
            {
                TestHost.Find<Control>(form, "buttonEdit_File").Text = path;
                TestHost.Find<Control>(form, "textEdit_Width").Text = "64";
                TestHost.Find<Control>(form, "textEdit_Height").Text = "48";
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
            });
            TestHost.Click<OutputWebPicture>();
            using (var image = Image.FromFile(path))
                Assert.Equal(new Size(64, 48), image.Size);
        }

        [Fact]
        public void LayerTreeMenu_NewLayerAddsAClassLayerToTheMap()
        {
            Map map = NewDocumentWithMap();
            string db = TestHost.Ui(() => ((SFeatureCls)map.get_Layer(0).GetData()).GDataBase.URL);
            TestHost.OnForm("NewMapLayer", form =>
            {
                ((ComboBox)TestHost.Find<Control>(form, "comboBox_GeomType")).SelectedIndex = 1;
                TestHost.Find<Control>(form, "textBox_Database").Text = db;
                TestHost.Find<Control>(form, "textBox_Name").Text = "roads";
                TestHost.Find<Button>(form, "button_OK").PerformClick();
            });
            TestHost.ClickMenu("NewLayer", map);
            MapLayer layer = map.get_Layer(1);
            Assert.Equal("roads", layer.Name);
            Assert.Equal(GeomType.Line, ((SFeatureCls)layer.GetData()).GeomType);
            // The default fields carry the names the editor reads: the sub-layer number and, for lines, the length.
            Fields fields = ((SFeatureCls)layer.GetData()).Fields;
            Assert.Equal(new[] { "mpLayer", "mpLength" }, Enumerable.Range(0, fields.Count).Select(i => fields.GetItem(i).FieldName));
        }

        [Fact]
        public void LayerTreeMenu_AddServerLayerAddsAnImageLayer()
        {
            Map map = NewDocumentWithMap();
            TestHost.OnForm("AddServerLayerForm", form =>
            {
                TestHost.Find<Control>(form, "buttonEdit_URL").Text = "http://localhost/tiles/world";
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
            });
            TestHost.ClickMenu("AddServerLayer", map);
            var layer = Assert.IsType<ImageLayer>(map.get_Layer(1));
            Assert.Equal("http://localhost/tiles/world", layer.URL);
        }

        // The server list offers the image map service type, whose browse button picks a tile file for the layer.
        [Fact]
        public void LayerTreeMenu_AddServerLayer_TheImageServiceTypeBrowsesForATileFile()
        {
            Map map = NewDocumentWithMap();
            string tiles = TempFile(".tdf");
            File.WriteAllText(tiles, "");
            TestHost.OnForm("AddServerLayerForm", form =>
            {
                var types = TestHost.Find<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboBoxEdit_Types");
                types.SelectedIndex = types.Properties.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "ArcGIS_IMSHttp");
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(d =>
                {
                    TestHost.Find<Control>(d, "textBox_Name").Text = tiles;
                    TestHost.Find<Button>(d, "button_OK").PerformClick();
                });
                Control url = TestHost.Find<Control>(form, "buttonEdit_URL");
                url.Controls.OfType<Button>().First().PerformClick();
                TestHost.Find<Button>(form, url.Text == tiles ? "simpleButton_OK" : "simpleButton_Cancel").PerformClick();
            });
            TestHost.ClickMenu("AddServerLayer", map);
            var layer = Assert.IsType<ImageLayer>(map.get_Layer(1));
            Assert.Equal(tiles, layer.URL);
        }

        [Fact]
        public void LayerTreeMenu_CustomSortOrdersTheLayersByName()
        {
            Map map = NewDocumentWithMap();
            TestHost.Ui(() =>
            {
                map.Append(new VectorLayer { Name = "c" });
                map.Append(new VectorLayer { Name = "a" });
            });
            TestHost.OnForm("SortLayerOption", form =>
            {
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_Name")).Checked = true;
                ((DevExpress.XtraEditors.RadioGroup)TestHost.Find<Control>(form, "radioGroup_Name")).SelectedIndex = 0;
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
            });
            TestHost.ClickMenu("SortByCustom", map);
            Assert.Equal(new[] { "a", "c", "points" }, Enumerable.Range(0, map.LayerCount).Select(i => map.get_Layer(i).Name).ToArray());
        }

        [Fact]
        public void LayerTreeMenu_EditFieldsChangesTheAttributeStructure()
        {
            Map map = NewDocumentWithMap();
            VectorLayer layer = (VectorLayer)map.get_Layer(0);
            var cls = (SFeatureCls)layer.GetData();
            int before = cls.Fields.Count;
            TestHost.OnForm("FieldsStructureEditor", form =>
            {
                ((RalteTec.Desktop.UI.Controls.FieldsStructureEditor)form).FieldsTable.Rows.Add("height", "Double", 8, 2);
                form.DialogResult = DialogResult.OK;
            });
            TestHost.ClickMenu("EditFields", layer);
            Assert.Equal(before + 1, cls.Fields.Count);
        }

        [Fact]
        public void ImportLayerStyleAndMapStyle_CopyTheStylesProperties()
        {
            Map map = NewDocumentWithMap();
            MapLayer layer = map.get_Layer(0);
            var styled = new VectorLayer(VectorLayerType.SFClsLayer) { Name = "points" };
            styled.GeometryType = GeomType.Point;
            styled.SetProperty("LineWidth", "3");
            string layerStyle = TempFile(".lysty");
            File.WriteAllText(layerStyle, MapStyleTool.ExportLayerStyle(styled));
            TestHost.OnForm("ImportLayerStyle", form =>
            {
                TestHost.Find<Control>(form, "buttonEdit_Path").Text = layerStyle;
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_Common")).Checked = true;
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", form => form.Close());
            TestHost.Ui(() => App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.ImportLayerStyle", layer));
            Assert.Equal("3", layer.GetPropertyEx("LineWidth"));

            var styledMap = new Map { Name = "style" };
            styled.SetProperty("LineWidth", "5");
            styledMap.Append(styled);
            string mapStyle = TempFile(".mapsty");
            File.WriteAllText(mapStyle, MapStyleTool.ExportMapStyle(styledMap));
            TestHost.OnForm("ImportMapStyle", form =>
            {
                TestHost.OnFileDialog(mapStyle);
                TestHost.Find<Control>(form, "buttonEdit_Path").Controls.OfType<Button>().First().PerformClick();
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_AllName")).Checked = true;
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_SelectAll")).Checked = true;
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_Common")).Checked = true;
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", form => form.Close());
            TestHost.Ui(() => App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.ImportMapStyle", map));
            Assert.Equal("5", layer.GetPropertyEx("LineWidth"));

            // Custom: a click on the layer's Style cell opens its combo box of the file's point styles; the one picked is applied on OK.
            var wells = new VectorLayer(VectorLayerType.SFClsLayer) { Name = "wells", SymbolShow = true };
            wells.GeometryType = GeomType.Point;
            wells.SetProperty("LineWidth", "7");
            styledMap.Append(wells);
            File.WriteAllText(mapStyle, MapStyleTool.ExportMapStyle(styledMap));
            TestHost.OnForm("ImportMapStyle", form =>
            {
                TestHost.OnFileDialog(mapStyle);
                TestHost.Find<Control>(form, "buttonEdit_Path").Controls.OfType<Button>().First().PerformClick();
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_Custom")).Checked = true;
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_SelectAll")).Checked = true;
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_Common")).Checked = true;
                var tree = TestHost.Find<DevExpress.XtraTreeList.TreeList>(form, "treeList_Layers");
                Rectangle row = ((TreeView)tree).Nodes[0].Bounds;
                int y = row.Y + row.Height / 2;
                int[] xs = Enumerable.Range(0, tree.ClientSize.Width).Where(x => tree.CalcHitInfo(new Point(x, y)).Column == tree.Columns[1]).ToArray();
                TestHost.Click(tree, new Point((xs.First() + xs.Last()) / 2, y));
                ComboBox list = TestHost.Descendants(tree).OfType<ComboBox>().Single();
                list.SelectedIndex = list.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("wells");
                Button ok = TestHost.Find<Button>(form, "simpleButton_OK");
                ok.Focus();
                ok.PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", form => form.Close());
            TestHost.Ui(() => App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.ImportMapStyle", map));
            Assert.Equal(new object[] { "7", true }, new object[] { layer.GetPropertyEx("LineWidth"), ((VectorLayer)layer).SymbolShow });
        }

        [Fact]
        public void ImportMapStyle_ByClassCode_GivesALayerTheStyleOfItsOwnGeometry()
        {
            Map map = NewDocumentWithMap();
            MapLayer layer = map.get_Layer(0);
            TestHost.Ui(() => layer.SetProperty("LayerClassCode", 5));
            var styledMap = new Map { Name = "style" };
            foreach (var style in new[] { Tuple.Create("roads", GeomType.Line, "9"), Tuple.Create("wells", GeomType.Point, "7") })
            {
                var styled = new VectorLayer(VectorLayerType.SFClsLayer) { Name = style.Item1 };
                styled.GeometryType = style.Item2;
                styled.SetProperty("LayerClassCode", 5);
                styled.SetProperty("LineWidth", style.Item3);
                styledMap.Append(styled);
            }
            string mapStyle = TempFile(".mapsty");
            File.WriteAllText(mapStyle, MapStyleTool.ExportMapStyle(styledMap));
            TestHost.OnForm("ImportMapStyle", form =>
            {
                TestHost.OnFileDialog(mapStyle);
                TestHost.Find<Control>(form, "buttonEdit_Path").Controls.OfType<Button>().First().PerformClick();
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_ClassCode")).Checked = true;
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_SelectAll")).Checked = true;
                ((DevExpress.XtraEditors.CheckEdit)TestHost.Find<Control>(form, "checkEdit_Common")).Checked = true;
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", form => form.Close());
            TestHost.Ui(() => App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.ImportMapStyle", map));
            Assert.Equal("7", layer.GetPropertyEx("LineWidth"));
        }

        [Fact]
        public void RecentFile_ThatNoLongerExists_IsRemovedWhenTheUserSaysYes()
        {
            string missing = Path.Combine(Dir, "gone.mapx");
            IRecentFileGroup recent = App.RecentFileManager["RecentDocument"];
            TestHost.Ui(() => recent.Insert(0, missing));
            bool asked = false;
            TestHost.OnForm("MessageBoxForm", form =>
            {
                asked = true;
                form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick();
            });
            TestHost.Ui(() => ((RecentFileGroup)recent).Click(missing));
            Assert.True(asked);
            Assert.False(TestHost.Ui(() => Enumerable.Range(0, recent.Count).Any(i => recent[i] == missing)));
            Assert.NotEqual(missing, Doc.GetFilePath());
        }

        [Fact]
        public void NewDocument_WithAMissingTemplate_SaysSoAndCreatesNothing()
        {
            TestHost.Ui(() => { Doc.Close(false); Doc.New(); });
            bool told = false, stillOpen = false;
            TestHost.OnForm("NewDocumentForm", form =>
            {
                TestHost.Find<Control>(form, "buttonEdit_TemplatePath").Text = Path.Combine(Dir, "missing.mapx");
                TestHost.OnForm("MessageBoxForm", box => { told = true; box.Close(); });
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
                stillOpen = form.Visible;
                TestHost.Find<Button>(form, "simpleButton_Cancel").PerformClick();
            });
            TestHost.Click<CmdCreate>();
            Assert.True(told);
            Assert.True(stillOpen);
            Assert.Equal(0, Doc.GetMaps().Count);
        }

        // A map style's layers come ticked as the style says (their check boxes drawn); OK makes each ticked layer's class,
        // with the style's fields, in the chosen database's dataset under its prefixed name, shown in the new map, when the
        // database holds one of the name outside the dataset.
        [Fact]
        public void NewDocument_FromAMapStyle_MakesTheTickedLayersClassesInTheChosenDatabase()
        {
            TestHost.Ui(() => { Doc.Close(false); Doc.New(); });
            var server = new Server();
            server.Connect("RalteTecLocal", "", "");
            string dbName = "st" + Guid.NewGuid().ToString("N").Substring(0, 8);
            server.CreateGDB(dbName, null, null);
            DataBase db = server.OpenGDB(dbName);
            int outside = new SFeatureCls(db).Create("p_wells", GeomType.Point, 0, 0, null);
            int ds = db.CreateFds("ds1", 0);
            string style = TempFile(".mapsty");
            File.WriteAllText(style, "<MapStyle Version=\"1\" Name=\"geology\">"
                + "<LayerStyle Version=\"1\" Name=\"wells\" Type=\"SimpleLayer\" SubType=\"1\" State=\"Visible\" IsCreate=\"true\">"
                + "<Field Name=\"depth\" Type=\"Double\" Length=\"8\" MskLength=\"8\" PointLength=\"2\" /></LayerStyle>"
                + "<LayerStyle Version=\"1\" Name=\"faults\" Type=\"SimpleLayer\" SubType=\"2\" State=\"Visible\" IsCreate=\"false\" /></MapStyle>");
            bool[] ticked = null;
            bool boxesDrawn = false;
            TestHost.OnForm("NewDocumentForm", form =>
            {
                TestHost.Find<Control>(form, "buttonEdit_TemplatePath").Text = style;
                var layers = TestHost.Find<DevExpress.XtraTreeList.TreeList>(form, "treelist_Layers");
                ticked = layers.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Checked).ToArray();
                boxesDrawn = ((TreeView)layers).CheckBoxes && ((TreeView)layers).StateImageList == null;
                TestHost.Find<Control>(form, "comboBoxEdit_GDBPath").Text = db.URL + "/ds/ds1";
                TestHost.Find<Control>(form, "textEdit_Prefix").Text = "p_";
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
            });
            TestHost.Click<CmdCreate>();
            Assert.Equal(new[] { true, false }, ticked);
            Assert.True(boxesDrawn);
            MapLayer layer = TestHost.Ui(() => Doc.GetMaps().GetMap(0).get_Layer(0));
            Assert.Equal("p_wells", layer.Name);
            Assert.Equal(1, TestHost.Ui(() => Doc.GetMaps().GetMap(0).LayerCount));
            var cls = (SFeatureCls)TestHost.Ui(() => layer.GetData());
            Assert.NotEqual(outside, cls.ClsID);
            Assert.Equal(ds, db.GetXclsInfo(XClsType.SFeatureCls, cls.ClsID).DsID);
            Assert.Equal(GeomType.Point, cls.GeomType);
            Assert.NotNull(cls.Fields.GetItem("depth"));
            Assert.Equal(0, db.XClsIsExist(XClsType.SFeatureCls, "p_faults"));
        }

        [Fact]
        public void LayerTreeMenu_ActiveEntry_KeepsOneActiveLayerOfAKindPerMap_AndChecksTheStates()
        {
            Map map = NewDocumentWithMap();
            MapLayer first = map.get_Layer(0);
            var second = new VectorLayer { Name = "second" };
            second.AttachData(first.GetData());
            TestHost.Ui(() => map.Append(second));
            Func<DocumentItem, string, ToolStripMenuItem> entry = (item, caption) => TestHost.Ui(() =>
                WorkSpacePanel.Tree.BuildMenu(item).Items.OfType<ToolStripMenuItem>().First(i => i.Text.StartsWith(caption)));
            ToolStripMenuItem activeFirst = entry(first, "Active"), activeSecond = entry(second, "Active");
            TestHost.Ui(() => activeFirst.PerformClick());
            TestHost.Ui(() => activeSecond.PerformClick());
            Assert.Equal(LayerState.Editable, first.State);
            Assert.Equal(LayerState.Active, second.State);
            Assert.True(entry(first, "Editable").Checked);
            Assert.False(entry(first, "Active").Checked);
            Assert.True(entry(second, "Active").Checked);
        }

        // New group layer on a scene's node adds a 3D group; a class of the catalog dropped on the group's node and a server layer
        // added through the group's menu lie in it, and the group comes back holding both after Save, Close and Open.
        [Fact]
        public void SceneTreeMenu_NewGroupLayer_AddsA3DGroupTakingDroppedClassesAndServerLayers_KeptOverSaveAndOpen()
        {
            string url = NewDocumentWithMap().get_Layer(0).URL;
            var tree = WorkSpacePanel.Tree;
            Action<DocumentItem, string> click = (item, caption) => TestHost.Ui(() =>
                tree.BuildMenu(item).Items.OfType<ToolStripMenuItem>().First(i => i.Text == caption).PerformClick());
            click(Doc, "New scene");
            Scene scene = TestHost.Ui(() => Doc.GetScenes().GetScene(0));
            click(scene, "New group layer");
            var group = Assert.IsType<Group3DLayer>(TestHost.Ui(() => scene.GetLayer(0)));
            TestHost.Ui(() =>
            {
                tree.FocusedNode = tree.FindNodeByFieldValue("Name", group.Name);
                Rectangle node = ((TreeView)tree).SelectedNode.Bounds;
                Point at = tree.PointToScreen(new Point(node.X + 2, node.Y + node.Height / 2));
                TestHost.Call(tree, "OnDragDrop", new DragEventArgs(new DataObject(url), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            });
            TestHost.OnForm("AddServerLayerForm", form =>
            {
                TestHost.Find<Control>(form, "buttonEdit_URL").Text = "http://localhost/tiles/world";
                TestHost.Find<Button>(form, "simpleButton_OK").PerformClick();
            });
            TestHost.ClickMenu("AddServerLayer", group);
            string path = TempFile(".mapx");
            TestHost.Ui(() => Doc.SaveAs(path));
            TestHost.Click<CmdClose>();
            TestHost.OnFileDialog(path);
            TestHost.Click<CmdOpen>();
            var read = Assert.IsType<Group3DLayer>(TestHost.Ui(() => Doc.GetScenes().GetScene(0).GetLayer(0)));
            Assert.Equal(2, read.Count);
            Assert.Equal(url, Assert.IsType<Vector3DLayer>(read.GetLayer(0)).URL);
            Assert.Equal("http://localhost/tiles/world", Assert.IsType<Server3DLayer>(read.GetLayer(1)).MapServer?.URL);
        }

        // A drag of the splitter above the bottom dock 100 px up makes the dock 100 px taller, the status strip as tall as it was.
        [Fact]
        public void BottomSplitter_DraggedUp_TheBottomDockGrowsByTheDrag()
        {
            Func<Type, Control> bottom = type => TestHost.Ui(() => TestHost.App.Controls.Cast<Control>().First(c => c.Dock == DockStyle.Bottom && type.IsInstanceOfType(c)));
            Control splitter = bottom(typeof(Splitter)), dock = bottom(typeof(TabControl)), status = bottom(typeof(StatusStrip));
            int[] before = TestHost.Ui(() => new[] { dock.Height, status.Height });
            Action<int> drag = dy => TestHost.Ui(() =>
            {
                TestHost.Mouse(splitter, "OnMouseDown", new Point(50, 1));
                TestHost.Mouse(splitter, "OnMouseMove", new Point(50, 1 + dy));
                TestHost.Mouse(splitter, "OnMouseUp", new Point(50, 1 + dy));
            });
            drag(-100);
            Assert.Equal(new[] { before[0] + 100, before[1] }, TestHost.Ui(() => new[] { dock.Height, status.Height }));
            drag(100);
        }
    }
}
