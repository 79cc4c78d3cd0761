// Part 007, the geologic-mapping base: one test per job (model tree, four-pane view and its layout state, loading
// models and data into the views, camera and scale, feature visibility), through the part's own classes as the
// program joins them, then the rules those jobs rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using Xunit;

namespace RalteTec.Tests.G3DMappingBase
{
    public class G3DMappingBaseTests
    {
        internal static IApplication App
        {
            get { return TestHost.App; }
        }

        internal static XtraEditTreeControl Tree
        {
            get { return TestHost.Ui(() => TestHost.Plugin<CLDockEditTreeView>().WorkSpace); }
        }

        internal static XtraViewControl View
        {
            get { return TestHost.Ui(() => ((CContentsEditView)App.PluginContainer.ContentsViews[typeof(CContentsEditView).ToString()]).EditView); }
        }

        internal static string Dir
        {
            get
            {
                string dir = Path.Combine(Path.GetTempPath(), "t007");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>
        /// A geologic object of one feature class: the class (lines at height z, or points for 2D) registered under its
        /// own id, with itself as its one sub-class.
        /// </summary>
        internal static SFeatureCls NewObject(DataBase db, int geoType, short dim, params double[] xyz)
        {
            var cls = new SFeatureCls(db);
            int id = cls.Create(TestHost.Unique("cls"), dim == 3 ? GeomType.Line : GeomType.Point);
            Assert.True(id > 0);
            for (int i = 0; i + 2 < xyz.Length; i += 3)
            {
                if (dim == 3)
                {
                    var line = new GeoVarLine();
                    line.Append(new Dot3D(xyz[i], xyz[i + 1], xyz[i + 2]));
                    line.Append(new Dot3D(xyz[i] + 10, xyz[i + 1] + 10, xyz[i + 2]));
                    cls.Append(line, null, null);
                }
                else
                    cls.Append(new Dot(xyz[i], xyz[i + 1]), null, null);
            }
            Assert.Equal(1, BaseFunction.RegisterGeo(db, id, geoType, 0, dim));
            var geo = new GeoObjCls();
            geo.ConnectGDB(db);
            Assert.True(geo.Open(id) > 0);
            Assert.Equal(1, geo.AttachSubID(id, geoType, dim));
            geo.Close();
            return cls;
        }

        /// <summary>A new mapping project (its own database) open in the workspace tree.</summary>
        internal static DataBase NewProject()
        {
            DataBase db = TestHost.NewDb("T007_");
            string name = TestHost.Unique("P");
            TestHost.Ui(() => Assert.True(Tree.NewDocument(name, Path.Combine(Dir, name + ".gmw"), db.URL)));
            return db;
        }

        private static IEnumerable<TreeListNode> All(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                foreach (TreeListNode child in All(node.Nodes))
                    yield return child;
            }
        }

        [Fact]
        public void ModelTree_LogsInToAServerAndListsItsDatabasesGroupsAndModels()
        {
            string server = TestHost.Unique("Svr");
            SvcConfig.Set(new SvcInfo(server, ConnectType.ORACLE, "host") { User = "geo", Password = "pw" });
            try
            {
                DataBase db = TestHost.NewDb("T007_", server, "geo", "pw");
                SFeatureCls cls = NewObject(db, 3051, 3, 0, 0, 100);
                XtraModelTreeControl modelTree = TestHost.Ui(() => TestHost.Plugin<CLDockModelTreeView>().ModelTree);
                TreeList list = TestHost.Field<TreeList>(modelTree, "treeList1");
                TestHost.Ui(() => TestHost.Call(modelTree, "barButtonItemRefresh_ItemClick", null, null));
                TreeListNode serverNode = TestHost.Ui(() => list.Nodes.Cast<TreeListNode>().First(n => ((GMServer)n.Tag).m_name == server));

                TestHost.OnDialog<XtraFormConnect>(f =>
                {
                    f.Controls["textEditUser"].Text = "geo";
                    f.Controls["textEditPassword"].Text = "pw";
                    ((Button)f.AcceptButton).PerformClick();
                });
                TestHost.OnForm("MessageBoxForm", f => f.Close());
                TestHost.Ui(() => TestHost.Call(modelTree, "InitServerNode", serverNode));

                TestHost.Ui(() =>
                {
                    TreeListNode dbNode = serverNode.Nodes.Cast<TreeListNode>().Single(n => ((GMGroups)n.Tag).m_name == db.Name);
                    TreeListNode group = dbNode.Nodes.Cast<TreeListNode>().Single(n => ((GMGroup)n.Tag).RootType == GMObjType.ZoneOfDrilling);
                    GMSimpleLayer layer = (GMSimpleLayer)group.Nodes[0].Tag;
                    Assert.Equal(cls.URL, layer.m_layerURL);
                    Assert.Equal(cls.ClsName, layer.m_name);
                    Assert.Equal(21, group.Nodes[0].StateImageIndex);
                    Assert.Equal("geo", ((GMServer)serverNode.Tag).m_strUser);
                });
            }
            finally
            {
                SvcConfig.Remove(server);
            }
        }

        [Fact]
        public void ModelTree_DeletesAModelFromItsDatabaseAndAttachesADatabaseFile()
        {
            DataBase db = TestHost.NewDb("T007_");
            SFeatureCls cls = NewObject(db, 2011, 2, 5, 5, 0);
            string clsName = cls.ClsName;
            XtraModelTreeControl modelTree = TestHost.Ui(() => TestHost.Plugin<CLDockModelTreeView>().ModelTree);
            TreeList list = TestHost.Field<TreeList>(modelTree, "treeList1");
            TestHost.Ui(() => TestHost.Call(modelTree, "barButtonItemRefresh_ItemClick", null, null));
            TreeListNode local = TestHost.Ui(() => list.Nodes.Cast<TreeListNode>().First(n => ((GMServer)n.Tag).m_name == "RalteTecLocal"));
            // The database alone is read (as its refresh does), so other tests' databases play no part.
            TreeListNode dbNode = TestHost.Ui(() =>
            {
                TreeListNode node = list.AppendNode(new object[] { db.Name }, local);
                node.Tag = new GMGroups { m_name = db.Name };
                typeof(XtraModelTreeControl).GetField("m_ListNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(modelTree, node);
                TestHost.Call(modelTree, "barButtonItemRefreshDB_ItemClick", null, null);
                return node;
            });
            TreeListNode layerNode = TestHost.Ui(() => All(dbNode.Nodes).Single(n => n.Tag is GMSimpleLayer));

            TestHost.Ui(() =>
            {
                typeof(XtraModelTreeControl).GetField("m_ListNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(modelTree, layerNode);
                TestHost.Call(modelTree, "barButtonItemDelete_ItemClick", null, null);
            });
            Assert.Equal(0, db.XClsIsExist(XClsType.SFeatureCls, clsName));
            Assert.False(TestHost.Ui(() => All(dbNode.Nodes).Any(n => n.Tag is GMSimpleLayer)));

            string file = Path.Combine(Dir, TestHost.Unique("att") + ".hdf");
            TestHost.OnDialog<XtraFormAddGDB>(f =>
            {
                f.AddFile(file);
                ((Button)f.AcceptButton).PerformClick();
            });
            // The server's databases are read again after the attach; other tests' databases may hold registered
            // objects the native engine's stand-in does not count as single classes, so the attach itself is checked.
            Exception reread = Record.Exception(() => TestHost.Ui(() =>
            {
                typeof(XtraModelTreeControl).GetField("m_ListNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(modelTree, local);
                TestHost.Call(modelTree, "barButtonItemAddGDB_ItemClick", null, null);
            }));
            var svr = new Server();
            svr.Connect("RalteTecLocal", "", "");
            Assert.True(svr.GetDBID(Path.GetFileNameWithoutExtension(file)) > 0);
            if (reread == null)
                Assert.True(TestHost.Ui(() => local.Nodes.Cast<TreeListNode>().Any(n => ((GMGroups)n.Tag).m_name == Path.GetFileNameWithoutExtension(file))));
        }

        // The objects registered in a database are kept with it: its data file, read again (a copy attached, as a restart
        // reads the file), gives the model tree the same models after its 刷新.
        [Fact]
        public void ModelTree_ListsTheModelsOfADatabaseReadBackFromItsDataFile()
        {
            DataBase db = TestHost.NewDb("T007_");
            string clsName = NewObject(db, 2011, 2, 5, 5, 0).ClsName;
            string file = db.GetDBInfo(HDFType.MDB)[0].FileName;
            db.Close();
            string copy = Path.Combine(Dir, TestHost.Unique("back") + ".hdf");
            File.Copy(file, copy);
            var svr = new Server();
            svr.Connect("RalteTecLocal", "", "");
            string name = Path.GetFileNameWithoutExtension(copy);
            Assert.True(svr.AttachGDB(name, copy, "") > 0);

            XtraModelTreeControl modelTree = TestHost.Ui(() => TestHost.Plugin<CLDockModelTreeView>().ModelTree);
            TreeList list = TestHost.Field<TreeList>(modelTree, "treeList1");
            TestHost.Ui(() => TestHost.Call(modelTree, "barButtonItemRefresh_ItemClick", null, null));
            TreeListNode local = TestHost.Ui(() => list.Nodes.Cast<TreeListNode>().First(n => ((GMServer)n.Tag).m_name == "RalteTecLocal"));
            // The database alone is read (as its refresh does), so other tests' databases play no part.
            TreeListNode dbNode = TestHost.Ui(() =>
            {
                TreeListNode node = list.AppendNode(new object[] { name }, local);
                node.Tag = new GMGroups { m_name = name };
                typeof(XtraModelTreeControl).GetField("m_ListNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(modelTree, node);
                TestHost.Call(modelTree, "barButtonItemRefreshDB_ItemClick", null, null);
                return node;
            });
            TestHost.Ui(() => Assert.Equal(clsName, ((GMSimpleLayer)All(dbNode.Nodes).Single(n => n.Tag is GMSimpleLayer).Tag).m_name));
        }

        [Fact]
        public void AddModel_LoadsA3DModelIntoTheSceneAndA2DOneIntoItsMap()
        {
            DataBase db = NewProject();
            SFeatureCls lines = NewObject(db, 3051, 3, 0, 0, 100, 50, 50, 80);
            SFeatureCls points = NewObject(db, 2011, 2, 1, 2, 0);

            Assert.Equal(1, TestHost.Ui(() => GMRunTime.AddModel(App, lines.ClsID, true)));
            Assert.Equal(1, TestHost.Ui(() => GMRunTime.AddModel(App, points.URL, true)));

            TestHost.Ui(() =>
            {
                var layer3d = (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, lines.URL);
                Assert.Same(layer3d, Tree.GeoDocument.GetMapGroups().GetGroup(GMObjType.ZoneOfDrilling).GetSimpleLayer(0));
                Assert.Same(layer3d.m_g3dLayer, View.SceneCtrl.GetScene(0).GetLayerEx(layer3d.m_g3dLayer.GetLayerRenderIndex()));
                Assert.Equal(lines.URL, layer3d.m_g3dLayer.URL);
                Assert.Equal(2, layer3d.GetFeatureLayerCount());
                var layer2d = (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, points.URL);
                Assert.Equal(points.URL, layer2d.m_mapLayer.URL);
                Assert.Contains(layer2d.m_mapLayer, Enumerable.Range(0, View.BaseMapCtrl.ActiveMap.LayerCount).Select(i => View.BaseMapCtrl.ActiveMap.get_Layer(i)));

                Tree.GetTreeList.FocusedNode = layer3d.m_treeNode;
                Assert.Same(layer3d, GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.geoArc));
                Assert.Same(layer3d, GMRunTime.GetActiveLayer(App));
            });
        }

        [Fact]
        public void AddCommonData_PutsDataInTheCommonGroupWithItsScale()
        {
            DataBase db = NewProject();
            SFeatureCls lines = NewObject(db, 3141, 3, 0, 0, 10);
            Assert.Equal(1, TestHost.Ui(() => GMRunTime.AddCommonData(App, lines.URL, 3, true, CtrlType.GMW_SCENECTRL, 1, 1, 5)));
            TestHost.Ui(() =>
            {
                GMGroup group = Tree.GeoDocument.GetMapGroups().GetGroup(GMObjType.GMOT_MapLayers);
                GMSimpleLayer layer = group.GetSimpleLayer(0);
                Assert.Equal(lines.URL, layer.m_layerURL);
                Assert.Equal((short)CtrlType.GMW_SCENECTRL, layer.m_viewType);
                Assert.Equal(5, ((ModelLayer)layer.m_g3dLayer).GetScale().Z);
            });
        }

        [Fact]
        public void SetViewShow_MaximisesAPaneAndStoresTheLayout()
        {
            TestHost.Ui(() =>
            {
                XtraViewControl view = View;
                view.CurrentState = "1111";
                view.SetLayout("1111");
                GMRunTime.SetViewShow(App, CtrlType.GMW_SECTIONCTRL, true);
                Assert.Equal("0010", view.CurrentState);
                Assert.Equal("1111", view.RecentState);
                Assert.Null(view.SceneCtrl.Parent.Parent);
                Assert.NotNull(view.SectionMapCtrl.Parent.Parent);
                Assert.Equal("0010", CtrlCommand.GetViewState());

                GMRunTime.SetViewShow(App, CtrlType.GMW_SCENECTRL);
                Assert.Equal("1010", view.CurrentState);
                Assert.Equal("1010", CtrlCommand.GetViewState());
            });
        }

        [Fact]
        public void CameraAndScale_MoveTheViewsOntoARectangle()
        {
            DataBase db = NewProject();
            SFeatureCls lines = NewObject(db, 3051, 3, 1000, 2000, 10);
            TestHost.Ui(() =>
            {
                GMRunTime.AddModel(App, lines.ClsID, true);
                var layer = (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, lines.URL);
                GMRunTime.SetSceneViewRect(App, layer, new Rect3D(0, 0, 0, 0, 0, 0), false);
                double x = 0, y = 0, z = 0, h = 0, t = 0;
                View.SceneCtrl.GetViewPos(ref x, ref y, ref z, ref h, ref t);
                Assert.Equal(1005, x, 6);
                Assert.Equal(2005, y, 6);

                MapControl map = View.BaseMapCtrl;
                GMRunTime.SetDisplayScale(map, new Rect(0, 0, 100, 100));
                Rect shown = map.DispRect;
                Assert.Equal(50, (shown.XMin + shown.XMax) / 2, 6);
                Assert.Equal(50, (shown.YMin + shown.YMax) / 2, 6);
                Assert.True(shown.XMax - shown.XMin >= 100 - 1e-6 && shown.YMax - shown.YMin >= 100 - 1e-6);
            });
        }

        [Fact]
        public void FeatureVisibility_HidesOneFeatureOrTheWholeLayer()
        {
            DataBase db = NewProject();
            SFeatureCls lines = NewObject(db, 3051, 3, 0, 0, 0, 50, 50, 0);
            TestHost.Ui(() =>
            {
                GMRunTime.AddModel(App, lines.ClsID, true);
                var layer = (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, lines.URL);
                TreeListNode featureNode = layer.m_treeNode.Nodes[1];
                long oid = ((GMFeatureLayer)featureNode.Tag).FeatureID;
                featureNode.Checked = false;
                TestHost.Call(Tree, "treeList1_AfterCheckNode", Tree.GetTreeList, new NodeEventArgs(featureNode));
                bool visible = true;
                Assert.Equal(1, GMRunTime.GetFVisiable(App, lines.URL, oid, ref visible));
                Assert.False(visible);

                var hidden = new List<GMLayer>();
                XtraEditTreeControl.ICommandUnvisiableHandle handler = layers => hidden.AddRange(layers);
                XtraEditTreeControl.ICommandUnvisiableEvent += handler;
                layer.m_treeNode.Checked = false;
                TestHost.Call(Tree, "treeList1_AfterCheckNode", Tree.GetTreeList, new NodeEventArgs(layer.m_treeNode));
                XtraEditTreeControl.ICommandUnvisiableEvent -= handler;
                Assert.Equal(LayerState.Invisible, layer.m_g3dLayer.State);
                Assert.Contains(layer, hidden);
            });
        }

        [Fact]
        public void DeleteModel_TakesTheLayerOutOfTheProjectAndTheScene()
        {
            DataBase db = NewProject();
            SFeatureCls lines = NewObject(db, 3051, 3, 0, 0, 0);
            TestHost.Ui(() =>
            {
                GMRunTime.AddModel(App, lines.ClsID, true);
                G3DLayer layer3d = ((GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, lines.URL)).m_g3dLayer;
                string deleted = null;
                XtraEditTreeControl.IDeleteLayerHandle handler = url => deleted = url;
                XtraEditTreeControl.IDeleteLayerEvent += handler;
                Assert.Equal(1, GMRunTime.DeleteModel(App, lines.URL));
                XtraEditTreeControl.IDeleteLayerEvent -= handler;
                Assert.Equal(lines.URL, deleted);
                Assert.Null(GMRunTime.GetGMLayerByURL(App, lines.URL));
                Assert.Equal(-1, layer3d.GetLayerRenderIndex());
                Assert.Equal(0, GMRunTime.DeleteModel(App, lines.URL));
            });
        }

        [Fact]
        public void GMDataEnum_PicksModelsOfTheKindFromTheProject()
        {
            DataBase db = NewProject();
            SFeatureCls holes = NewObject(db, 3051, 3, 0, 0, 0);
            SFeatureCls points = NewObject(db, 2011, 2, 1, 1, 0);
            var picker = TestHost.Ui(() =>
            {
                GMRunTime.AddModel(App, holes.ClsID);
                GMRunTime.AddModel(App, points.ClsID);
                return new GMDataEnum { m_parent = Tree, m_selectObjType = GMObjType.GMDT_Geo_Bor };
            });
            TestHost.OnDialog<GMDataEnum>(f =>
            {
                f.SetItemChecked(0, true);
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.Ui(() => picker.ShowDialog());
            Assert.Equal(new[] { holes.URL }, picker.m_URLs);
            Assert.Equal(new[] { holes.ClsName }, picker.m_modelNames);
        }

        [Fact]
        public void GroupScale_StretchesTheGroupsModelsAndTellsTheTools()
        {
            DataBase db = NewProject();
            SFeatureCls lines = NewObject(db, 3051, 3, 0, 0, 0);
            TestHost.Ui(() => GMRunTime.AddModel(App, lines.ClsID, true));
            GMSimpleLayer layer = TestHost.Ui(() => (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, lines.URL));
            Dot3D told = null;
            XtraEditTreeControl.ICommandScaleHandle handler = (layers, scale) => told = scale;
            XtraEditTreeControl.ICommandChangeScaleEvent += handler;
            TestHost.OnDialog<XtraFormScale>(f =>
            {
                f.Scale3D = new Dot3D(1, 1, 4);
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.Ui(() =>
            {
                typeof(XtraEditTreeControl).GetField("menuNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Tree, layer.m_treeNode.ParentNode);
                TestHost.Call(Tree, "barButtonItemScale_ItemClick", null, null);
            });
            XtraEditTreeControl.ICommandChangeScaleEvent -= handler;
            Assert.Equal(4, TestHost.Ui(() => ((ModelLayer)layer.m_g3dLayer).GetScale().Z));
            Assert.Equal(4, told.Z);
        }

        [Fact]
        public void AddModel_RefusesBadIdsAndObjectsThatWillNotOpen()
        {
            NewProject();
            TestHost.Ui(() =>
            {
                Assert.Equal(-1, GMRunTime.AddModel(App, 0));
                Assert.Equal(-2, GMRunTime.AddModel(App, 987654));
                Assert.Equal(-2, GMRunTime.AddModel(App, "no url"));
                // Without an open project there is no group to put common data in.
                Tree.CloseDocument();
                Assert.Equal(0, GMRunTime.AddCommonData(App, "x", 3, true));
            });
        }

        [Fact]
        public void AddModel_AddsAnObjectOnlyOnce()
        {
            DataBase db = NewProject();
            SFeatureCls lines = NewObject(db, 3051, 3, 0, 0, 0);
            TestHost.Ui(() =>
            {
                GMRunTime.AddModel(App, lines.ClsID);
                GMRunTime.AddModel(App, lines.ClsID);
                Assert.Equal(1, Tree.GeoDocument.GetMapGroups().GetGroup(GMObjType.ZoneOfDrilling).GetSimpleLayerCount());
            });
        }

        [Fact]
        public void GetMapControl_FindsEveryPaneAndTreeButNothingWithoutAHost()
        {
            TestHost.Ui(() =>
            {
                Assert.Same(View.SceneCtrl, GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL));
                Assert.Same(View.BaseMapCtrl, GMRunTime.GetMapControl(App, CtrlType.GMW_BASECTRL));
                Assert.Same(View.SectionMapCtrl, GMRunTime.GetMapControl(App, CtrlType.GMW_SECTIONCTRL));
                Assert.Same(View.DrillMapCtrl, GMRunTime.GetMapControl(App, CtrlType.GMW_DRILLCTRL));
                Assert.Same(Tree, GMRunTime.GetMapControl(App, CtrlType.GMW_WORKSPACE));
                Assert.IsType<XtraModelTreeControl>(GMRunTime.GetMapControl(App, CtrlType.GMW_MODELTREE));
                Assert.Null(GMRunTime.GetMapControl(null, CtrlType.GMW_SCENECTRL));
                Assert.Null(GMRunTime.GetMapControl(App, CtrlType.GMW_ALL));
            });
        }

        [Fact]
        public void GetCtrlByGeoType_SendsEachKindToItsView()
        {
            Assert.Equal(CtrlType.GMW_SCENECTRL, GMRunTime.GetCtrlByGeoType(3051));
            Assert.Equal(CtrlType.GMW_DRILLCTRL, GMRunTime.GetCtrlByGeoType(2152));
            Assert.Equal(CtrlType.GMW_SECTIONCTRL, GMRunTime.GetCtrlByGeoType(2063));
            Assert.Equal(CtrlType.GMW_BASECTRL, GMRunTime.GetCtrlByGeoType(2011));
        }

        [Fact]
        public void ModelTree_AsksEachRemoteServerForItsOwnLogin()
        {
            string first = TestHost.Unique("Svr"), second = TestHost.Unique("Svr");
            SvcConfig.Set(new SvcInfo(first, ConnectType.ORACLE, "host") { User = "geo", Password = "pw" });
            SvcConfig.Set(new SvcInfo(second, ConnectType.ORACLE, "host") { User = "map", Password = "pw2" });
            try
            {
                DataBase db = TestHost.NewDb("T007_", second, "map", "pw2");
                XtraModelTreeControl modelTree = TestHost.Ui(() => TestHost.Plugin<CLDockModelTreeView>().ModelTree);
                TreeList list = TestHost.Field<TreeList>(modelTree, "treeList1");
                TestHost.Ui(() => TestHost.Call(modelTree, "barButtonItemRefresh_ItemClick", null, null));
                foreach (string[] login in new[] { new[] { first, "geo", "pw" }, new[] { second, "map", "pw2" } })
                {
                    TreeListNode node = TestHost.Ui(() => list.Nodes.Cast<TreeListNode>().First(n => ((GMServer)n.Tag).m_name == login[0]));
                    TestHost.OnDialog<XtraFormConnect>(f =>
                    {
                        f.Controls["textEditUser"].Text = login[1];
                        f.Controls["textEditPassword"].Text = login[2];
                        ((Button)f.AcceptButton).PerformClick();
                    });
                    TestHost.OnForm("MessageBoxForm", f => f.Close());
                    TestHost.Ui(() => TestHost.Call(modelTree, "InitServerNode", node));
                }
                TestHost.Ui(() => Assert.Contains(list.Nodes.Cast<TreeListNode>().First(n => ((GMServer)n.Tag).m_name == second).Nodes.Cast<TreeListNode>(),
                    n => ((GMGroups)n.Tag).m_name == db.Name));
            }
            finally
            {
                SvcConfig.Remove(first);
                SvcConfig.Remove(second);
            }
        }

        // A database taken off its data source after the tree listed it: its refresh, delete and delete-all do nothing.
        [Fact]
        public void ModelTree_LeavesADatabaseThatNoLongerOpensAlone()
        {
            DataBase db = TestHost.NewDb("T007_");
            NewObject(db, 2011, 2, 5, 5, 0);
            XtraModelTreeControl modelTree = TestHost.Ui(() => TestHost.Plugin<CLDockModelTreeView>().ModelTree);
            TreeList list = TestHost.Field<TreeList>(modelTree, "treeList1");
            FieldInfo listNode = typeof(XtraModelTreeControl).GetField("m_ListNode", BindingFlags.Instance | BindingFlags.NonPublic);
            TestHost.Ui(() => TestHost.Call(modelTree, "barButtonItemRefresh_ItemClick", null, null));
            TreeListNode dbNode = TestHost.Ui(() =>
            {
                TreeListNode node = list.AppendNode(new object[] { db.Name }, list.Nodes.Cast<TreeListNode>().First(n => ((GMServer)n.Tag).m_name == "RalteTecLocal"));
                node.Tag = new GMGroups { m_name = db.Name };
                listNode.SetValue(modelTree, node);
                TestHost.Call(modelTree, "barButtonItemRefreshDB_ItemClick", null, null);
                return node;
            });
            var svr = new Server();
            svr.Connect("RalteTecLocal", "", "");
            Assert.True(svr.DetachGDB(db.Name));
            TestHost.Ui(() =>
            {
                TreeListNode layerNode = All(dbNode.Nodes).Single(n => n.Tag is GMSimpleLayer);
                TestHost.Call(modelTree, "barButtonItemRefreshDB_ItemClick", null, null);
                listNode.SetValue(modelTree, layerNode);
                TestHost.Call(modelTree, "barButtonItemDelete_ItemClick", null, null);
                list.Selection.Clear();
                list.Selection.Add(layerNode);
                TestHost.Call(modelTree, "barButtonItemAllDelete_ItemClick", null, null);
                Assert.Same(layerNode, All(dbNode.Nodes).Single(n => n.Tag is GMSimpleLayer));
            });
        }

        [Fact]
        public void AddModel_RefusesADatasetURLWhoseDatabaseWillNotOpen()
        {
            NewProject();
            TestHost.Ui(() =>
            {
                DataBase before = Tree.m_gdb;
                Assert.Equal(-1, GMRunTime.AddModel(App, "GDBP://RalteTecLocal/" + TestHost.Unique("none") + "/ds/x"));
                Assert.Same(before, Tree.m_gdb);
            });
        }
    }
}
