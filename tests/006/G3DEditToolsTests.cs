// Part 006, the 3D edit plug-in: one test per job of its menu and tool bars (the command the host registered, clicked
// as its item is, its dialog answered, the result checked in the feature classes), then the rules they rest on.
using System.Linq;
using System.Windows.Forms;
using RalteTec.Edit3DTools;
using RalteTec.G3DEditTools.Plugin;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Tests.Edit3D;
using Xunit;

namespace RalteTec.Tests.G3DEditTools
{
    public class G3DEditToolsTests
    {
        [Fact]
        public void DeleteLine_ADoubleClickedLineGoesAndUndoRedoTakeItBackAndAgain()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CDel_Line_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 0);
            Assert.Empty(EditScene.Ids(s.Lines));
            EditScene.StopTool();
            TestHost.Click<CmdEdit3DToolUndo>();
            long back = EditScene.Ids(s.Lines).Single();
            Assert.Equal(100, EditScene.Dots(s.Lines, back).GetItem(1).X);
            TestHost.Click<CmdEdit3DToolRedo>();
            Assert.Empty(EditScene.Ids(s.Lines));
        }

        // Two lines of the same ID in two classes under the pick: the one the arrow key moves the chooser to is deleted.
        [Fact]
        public void DeleteLine_TheCandidateChosenWithTheArrowKeyIsDeleted_WhenTwoShareAnId()
        {
            EditScene s = EditScene.Open();
            var other = s.AddClass("lin", RalteTec.GeoObjects.GeomType.Line);
            EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.AddLine(other, 0, 0, 100, 100, 0, 100);
            EditScene.Fit();
            int chosenIndex = -1;
            uint chosenLayer = 0;
            TestHost.OnDialog<DeleteObjsForm>(f =>
            {
                var list = TestHost.Find<ListBox>(f, "listBox_selset");
                TestHost.SendMessage(list, 0x100, (System.IntPtr)System.Windows.Forms.Keys.Down, System.IntPtr.Zero);
                chosenIndex = list.SelectedIndex;
                chosenLayer = TestHost.Field<System.Collections.Generic.List<RalteTec.Scene3D.Result3DItem>>(f, "list")[1].Info.LayerIndex;
                EditScene.Press(f, "确定");
            });
            TestHost.Click<CDel_Line_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 0);
            EditScene.StopTool();
            Assert.Equal(1, chosenIndex);
            bool first = chosenLayer == (uint)TestHost.Ui(() => EditScene.Layer(s.Lines).m_g3dLayer.GetLayerRenderIndex());
            Assert.Empty(EditScene.Ids(first ? s.Lines : other));
            Assert.Single(EditScene.Ids(first ? other : s.Lines));
        }

        [Fact]
        public void CutLine_ALineCutAtAVertexBecomesTwoLinesThatKeepItsHeights()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 40, 50, 0, 60, 100, 0, 80);
            TestHost.Ui(() => s.Lines.UpdateInfo(oid, new RalteTec.GeoObjects.Info.LinInfo { OutClr = new[] { 1 } }));
            EditScene.Fit();
            TestHost.Click<CLine_Cut_Cmd>();
            EditScene.Mouse("DoubleClick", 25, 0);
            EditScene.Mouse("Move", 50, 0);
            EditScene.Mouse("DoubleClick", 50, 0);
            EditScene.StopTool();
            long[] ids = EditScene.Ids(s.Lines);
            Assert.Equal(2, ids.Length);
            Assert.Equal(50, EditScene.Dots(s.Lines, oid).GetItem(EditScene.Dots(s.Lines, oid).Count - 1).X, 6);
            Dots3D a = EditScene.Dots(s.Lines, oid), b = EditScene.Dots(s.Lines, ids.Single(id => id != oid));
            Assert.Equal(new double[] { 40, 60 }, Enumerable.Range(0, a.Count).Select(i => a.GetItem(i).Z));
            Assert.Equal(new double[] { 60, 80 }, Enumerable.Range(0, b.Count).Select(i => b.GetItem(i).Z));
        }

        [Fact]
        public void AddPointsOnLine_ASecondPickOnTheLineInsertsAVertex()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.Fit();
            EditScene.Pick<CLine_AddPnts_Cmd>(50, 0, 30, 0);
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.Equal(3, dots.Count);
            Assert.Equal(30, dots.GetItem(1).X, 0);
        }
    

        [Fact]
        public void TwoPointLine_ALineJoinsTheSnappedPointsOfTwoPickedLines()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 100, 0, 100, 100);
            EditScene.AddLine(s.Lines, 100, 0, 120, 100, 100, 120);
            EditScene.Fit();
            TestHost.Click<CLine_Create_Cmd>();
            EditScene.Mouse("DoubleClick", 0, 50);
            EditScene.Mouse("DoubleClick", 100, 50);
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
        public void LinkLines_TwoPickedLinesBecomeOneWithTheEndTheyShareOnce()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 100, 50, 0, 100);
            EditScene.AddLine(s.Lines, 50, 0, 100, 100, 0, 100);
            EditScene.Fit();
            EditScene.Pick<CLink_Lines_Cmd>(20, 0, 80, 0);
            long oid = EditScene.Ids(s.Lines).Single();
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.Equal(100, System.Math.Abs(dots.GetItem(dots.Count - 1).X - dots.GetItem(0).X), 6);
            Assert.Equal(new double[] { 0, 50, 100 }, Enumerable.Range(0, dots.Count).Select(i => dots.GetItem(i).X));
        }

        [Fact]
        public void DeletePointsOnLine_TheSnappedVertexIsRemoved()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 50, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CLine_DelPnts_Cmd>();
            EditScene.Mouse("DoubleClick", 25, 0);
            EditScene.Mouse("Move", 50, 0);
            EditScene.Mouse("DoubleClick", 50, 0);
            EditScene.StopTool();
            Dots3D dots = EditScene.Dots(s.Lines, oid);
            Assert.Equal(2, dots.Count);
            Assert.Equal(100, dots.GetItem(1).X, 6);
        }

        [Fact]
        public void SmoothLineClass_EveryLineOfTheActiveClassIsSmoothed()
        {
            EditScene s = EditScene.Open();
            long a = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 80, 100, 200, 0, 100, 300, 80, 100);
            long b = EditScene.AddLine(s.Lines, 0, 200, 100, 100, 280, 100, 200, 200, 100);
            TestHost.OnDialog<SmoothParm>(f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "20";
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Click<CLineSFcls_Smooth_Cmd>();
            Assert.True(EditScene.Dots(s.Lines, a).Count > 4);
            Assert.True(EditScene.Dots(s.Lines, b).Count > 3);
        }
    

        [Fact]
        public void ModellingParameters_TheDialogsValuesAreKeptAndSaved()
        {
            EditScene.Open();
            TestHost.OnDialog<ModelingParamForm>(f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "9";
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.Click<CModeling_Param_Set_Cmd>();
            EditScene.Settle();
            Assert.Equal(9, ModelingParamMngCls.GetSingleton().colour);
            string saved = System.IO.File.ReadAllText(System.IO.Path.Combine(Application.StartupPath, "建模参数.xml"));
            Assert.Contains("colour=\"9\"", saved);
        }

        [Fact]
        public void SnapParameters_TheCheckedSnapKindsReachTheLineTools()
        {
            EditScene.Open();
            InputLineParam.LoadParam();
            Assert.Equal(0x1000 | 0x2000, InputLineParam.PickType);
        }

        [Fact]
        public void EditGeometryParameters_ThePickedLinesColourChanges()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.OnDialog<EditGeomsInfoParam>(f =>
            {
                ((RalteTec.GeoObjects.Info.LinInfo)f.gInfo).OutClr = new[] { 7, 1, 1 };
                f.Changed = true;
                f.Close();
            });
            TestHost.Click<CEdit_Param_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 0);
            EditScene.Settle();
            EditScene.StopTool();
            var info = TestHost.Ui(() => (RalteTec.GeoObjects.Info.LinInfo)s.Lines.GetInfo(oid));
            Assert.Equal(7, info.OutClr[0]);
        }

        [Fact]
        public void EditRecords_ThePickedLinesAttributeChanges()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.OnDialog<EditRecordsParam>(f =>
            {
                f.RecordEdit.SetValue("名称", "断层F1");
                f.Changed = true;
                f.Close();
            });
            TestHost.Click<CEdit_Rcds_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 0);
            EditScene.Settle();
            EditScene.StopTool();
            Assert.Equal("断层F1", TestHost.Ui(() => s.Lines.GetAtt(oid).GetFldToStr("名称")));
        }

        [Fact]
        public void ParameterToAttribute_EachLinesColourIsWrittenToTheField()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            EditScene.Activate(s.Lines);
            TestHost.OnDialog<GeoInfoModifyRecord>(f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().Last().SelectedIndex = 1;
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => EditScene.App.StateManager.OnStateChanged(null, null));
            TestHost.Click<ParamModifyRecord>();
            EditScene.Settle();
            Assert.Equal("3", TestHost.Ui(() => s.Lines.GetAtt(oid).GetFldToStr("层号")));
        }

        [Fact]
        public void ParameterToParameter_SolidsOfTheOldColourGetTheNewOne()
        {
            EditScene s = EditScene.Open();
            long a = EditScene.AddBox(s.Solids, 0, 0, 10, 0, 10);
            long b = EditScene.AddBox(s.Solids, 20, 0, 10, 0, 10);
            TestHost.Ui(() => s.Solids.UpdateInfo(b, new RalteTec.GeoObjects.Info.EntityInfo { FillColor = 8 }));
            TestHost.Ui(() => EditScene.Activate(s.Solids));
            TestHost.OnDialog<GeoInfoModifyGeoInfo>(f =>
            {
                var edits = f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().Where(t => !(t is DevExpress.XtraEditors.ComboBoxEdit)).ToArray();
                edits[0].Text = "5";
                edits[1].Text = "2";
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => EditScene.App.StateManager.OnStateChanged(null, null));
            TestHost.Click<ParamModifyParam>();
            EditScene.Settle();
            Assert.Equal(2, TestHost.Ui(() => s.Solids.GetInfo(a).FillColor));
            Assert.Equal(8, TestHost.Ui(() => s.Solids.GetInfo(b).FillColor));
        }

        [Fact]
        public void SelectCopyPaste_ASelectedLineIsCopiedIntoTheActiveLineClass()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            var target = s.AddClass("lin", RalteTec.GeoObjects.GeomType.Line);
            EditScene.Fit();
            TestHost.Click<CSelect_Obj_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 0);
            TestHost.Click<CCopy_Obj_Cmd>();
            TestHost.Click<CPaste_Obj_Cmd>();
            EditScene.StopTool();
            long copy = EditScene.Ids(target).Single();
            Assert.Equal(100, EditScene.Dots(target, copy).GetItem(1).X, 6);
            Assert.Single(EditScene.Ids(s.Lines));
        }

        [Fact]
        public void StopAll_EndsTheActiveTool()
        {
            EditScene s = EditScene.Open();
            TestHost.Click<CDel_Line_Cmd>();
            Assert.NotNull(TestHost.Ui(() => EditScene.Scene.GetActiveTool()));
            TestHost.Click<CmdEdit3DToolStopAll>();
            Assert.Null(TestHost.Ui(() => EditScene.Scene.GetActiveTool()));
        }

        // The operation item of the status bar names the tool's operation while it is active and no operation once it stops.
        [Fact]
        public void StatusItems_ShowTheOperationOfTheActiveTool_AndNoneOnceItStops()
        {
            EditScene.Open();
            System.Func<string[]> texts = () => TestHost.Ui(() => TestHost.App.Controls.OfType<StatusStrip>().SelectMany(b => b.Items.Cast<ToolStripItem>()).Select(i => i.Text).ToArray());
            TestHost.Click<CDel_Line_Cmd>();
            string[] active = texts();
            TestHost.Click<CmdEdit3DToolStopAll>();
            string[] stopped = texts();
            Assert.Contains("删除线", active);
            Assert.DoesNotContain("删除线", stopped);
            Assert.Contains("无操作", stopped);
        }
    

        private static RalteTec.GeoObjects.Geometry3D.GeoAnySurface Surface(EditScene s, long oid)
        {
            return TestHost.Ui(() => (RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid));
        }

        [Fact]
        public void SurfacePoints_APointIsAddedWhereTheSurfaceIsPickedAndRemovedAgain()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            EditScene.Pick<SurfaceAddPointCmd>(30, 40);
            Assert.Equal(5, Surface(s, oid).GetPointNum());
            EditScene.Pick<CSurfaceRemovePnt_Cmd2>(30, 40);
            Assert.Equal(4, Surface(s, oid).GetPointNum());
        }

        [Fact]
        public void SurfaceShape_SubdividingAPickedSurfaceGivesMoreTriangles()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            EditScene.Pick<Subdivision_Surface_Cmd>(30, 40);
            Assert.Equal(8, Surface(s, oid).GetTriangleNum());
        }

        [Fact]
        public void TraceContours_TheSurfacesContoursAreWrittenToTheChosenLineClass()
        {
            EditScene s = EditScene.Open();
            var tilted = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var d = new Dots3D();
            d.Append(new Dot3D(0, 0, 0));
            d.Append(new Dot3D(100, 0, 100));
            d.Append(new Dot3D(100, 100, 100));
            d.Append(new Dot3D(0, 100, 0));
            tilted.Set(d, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            TestHost.Ui(() => s.Surfaces.Append(tilted, null, new RalteTec.GeoObjects.Info.SurfaceInfo()));
            EditScene.Fit();
            TestHost.OnDialog<SurTraceContourForm>(f =>
            {
                var edits = f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().Where(t => !(t is DevExpress.XtraEditors.ComboBoxEdit)).ToArray();
                edits[0].Text = s.Lines.URL;
                edits[1].Text = "10";
                edits[2].Text = "20";
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.Click<TraceContour_Surface_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 50);
            EditScene.Settle();
            EditScene.StopTool();
            Assert.True(EditScene.Ids(s.Lines).Length >= 4);
            Assert.All(EditScene.Ids(s.Lines), id => Assert.Equal(0, (EditScene.Dots(s.Lines, id).GetItem(0).Z - 10) % 20, 6));
        }

        [Fact]
        public void SurfaceColours_TheLayerTableColoursThePickedSurface()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            TestHost.Click<Surface_Fea_Clr_Cmd>();
            EditScene.Mouse("DoubleClick", 30, 40);
            LutEditForm form = EditScene.Form<LutEditForm>();
            EditScene.Press(form, "应用");
            TestHost.Ui(() => form.Close());
            EditScene.StopTool();
            uint[] colours = Surface(s, oid).GetColor();
            Assert.NotNull(colours);
            Assert.Equal(4, colours.Length);
        }

        // The texture chooser offers classes too: a line class picked in it gives the surface its texture.
        [Fact]
        public void SurfaceTexture_AClassPickedInTheChooserTexturesThePickedSurface()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            TestHost.OnDialog<SetSurTexForm>(f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(d =>
                {
                    d.Controls.Find("textBox_Name", true).Single().Text = s.Db.Name;
                    ((Button)d.Controls.Find("button_OK", true).Single()).PerformClick();
                    ListViewItem item = ((ListView)d.Controls.Find("listView_Items", true).Single()).Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == s.Lines.ClsName);
                    if (item != null)
                        item.Selected = true;
                    ((Button)d.Controls.Find(item != null ? "button_OK" : "button_Cancel", true).Single()).PerformClick();
                });
                Control path = f.Controls.Find("buttonEdit_Path", true).Single();
                path.Controls.OfType<Button>().First().PerformClick();
                EditScene.Press(f, path.Text == s.Lines.URL ? "确定" : "取消");
            });
            var refusal = TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Click<Set_Surface_Tex_Cmd>();
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.Settle();
            EditScene.StopTool();
            TestHost.Ui(() => refusal.Stop());
            Assert.True(TestHost.Ui(() => s.Surfaces.GetInfo(oid).PatID) > 0);
        }

        [Fact]
        public void HideSurface_APickedSurfaceIsHidden()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            EditScene.Pick<Surface_Hidden_Cmd>(30, 40);
            var model = EditScene.Model(s.Surfaces, oid);
            object mark = TestHost.Ui(() => typeof(RalteTec.Scene3D.SceneControl).GetMethod("MarkOf", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(EditScene.Scene, new object[] { EditScene.Scene.GetScene(0), (int)model.LayerIndex, (long)oid }));
            Assert.Equal(RalteTec.Scene3D.CustomDisplayType.HIDE, mark);
        }

        // A tool of an earlier click, collected while the latest one is in use, leaves undo of a hide working.
        [Fact]
        public void HideSurface_UndoShowsTheSurfaceAgain_AfterAnEarlierToolIsCollected()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            for (int i = 0; i < 3; i++)
                TestHost.Click<Surface_Hidden_Cmd>();
            for (int i = 0; i < 2; i++)
            {
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            EditScene.Mouse("DoubleClick", 30, 40);
            EditScene.StopTool();
            var model = EditScene.Model(s.Surfaces, oid);
            System.Func<object> mark = () => TestHost.Ui(() => typeof(RalteTec.Scene3D.SceneControl).GetMethod("MarkOf", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(EditScene.Scene, new object[] { EditScene.Scene.GetScene(0), (int)model.LayerIndex, (long)oid }));
            Assert.Equal(RalteTec.Scene3D.CustomDisplayType.HIDE, mark());
            TestHost.Click<CmdEdit3DToolUndo>();
            Assert.NotEqual(RalteTec.Scene3D.CustomDisplayType.HIDE, mark());
        }

        [Fact]
        public void SurfaceOperations_TwoAdjacentSurfacesAreMergedIntoOne()
        {
            EditScene s = EditScene.Open();
            EditScene.AddSurface(s.Surfaces, 0, 0, 50, 50);
            EditScene.AddSurface(s.Surfaces, 50, 0, 50, 50);
            EditScene.Fit();
            EditScene.Pick<CCombine_Surfs_Cmd>(20, 20, 80, 20);
            long merged = EditScene.Ids(s.Surfaces).Single();
            Assert.Equal(4, Surface(s, merged).GetTriangleNum());
        }

        [Fact]
        public void SurfaceCrossing_TheSameLinesWhicheverSurfaceIsPickedFirst()
        {
            EditScene s = EditScene.Open();
            EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            var tilted = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var d = new Dots3D();
            d.Append(new Dot3D(40, -50, 0));
            d.Append(new Dot3D(60, -50, 100));
            d.Append(new Dot3D(60, 150, 100));
            d.Append(new Dot3D(40, 150, 0));
            tilted.Set(d, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            TestHost.Ui(() => s.Surfaces.Append(tilted, null, new RalteTec.GeoObjects.Info.SurfaceInfo { FillColor = 5 }));
            EditScene.Activate(s.Lines);
            EditScene.Fit();
            foreach (double[] picks in new[] { new[] { 20.0, 20, 50, -30 }, new[] { 50.0, -30, 20, 20 } })
            {
                TestHost.Click<CSurf_Cut_GetLines_Cmd>();
                EditScene.Mouse("DoubleClick", picks[0], picks[1]);
                EditScene.Mouse("DoubleClick", picks[2], picks[3]);
                EditScene.StopTool();
            }
            long[] ids = EditScene.Ids(s.Lines);
            Assert.Equal(ids.Length / 2 * 2, ids.Length);
            Assert.NotEmpty(ids);
            var ends = ids.Select(id => EditScene.Dots(s.Lines, id)).SelectMany(l => new[] { l.GetItem(0), l.GetItem(l.Count - 1) }).ToArray();
            Assert.All(ends, p => { Assert.Equal(50, p.X, 6); Assert.Equal(50, p.Z, 6); });
            Assert.Equal(new[] { 0.0, 100 }, new[] { ends.Take(ends.Length / 2).Min(p => p.Y), ends.Take(ends.Length / 2).Max(p => p.Y) });
            Assert.Equal(new[] { 0.0, 100 }, new[] { ends.Skip(ends.Length / 2).Min(p => p.Y), ends.Skip(ends.Length / 2).Max(p => p.Y) });
        }

        [Fact]
        public void SeparatePoints_NewResultClassesAreMadeAndFilled()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 10, 50, 0, 20, 100, 0, 30);
            var points = s.AddClass("pnt", RalteTec.GeoObjects.GeomType.Point);
            TestHost.Ui(() =>
            {
                var p = new GeoPoints();
                p.Append(new Dot3D(20, 50, 5));
                points.Append(p, null, null);
            });
            string root = s.Db.URL + "/sfcls/";
            string[] results = { root + TestHost.Unique("sl"), root + TestHost.Unique("sp"), root + TestHost.Unique("sa") };
            TestHost.OnDialog<SeparationPointParam>(f =>
            {
                var edits = f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().ToArray();
                string[] urls = { s.Lines.URL, points.URL, results[0], results[1], results[2] };
                for (int i = 0; i < 5; i++)
                    edits[i].Text = urls[i];
                TestHost.OnForm("MessageBoxForm", m => m.Close());
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.Click<Separation_Point_Cmd>();
            EditScene.Settle();
            EditScene.StopTool();
            int[] counts = TestHost.Ui(() => results.Select(u => { var c = new RalteTec.GeoDataBase.SFeatureCls(); return c.Open(u) ? (int)c.Count : -1; }).ToArray());
            Assert.Equal(new[] { 1, 1, 4 }, counts);
        }

        [Fact]
        public void SplitByFault_ThePointsOnEachSideOfThePickedFaultGoToTheTwoChosenClasses()
        {
            EditScene s = EditScene.Open();
            var tilted = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var d = new Dots3D();
            d.Append(new Dot3D(0, 0, 0));
            d.Append(new Dot3D(40, 0, 0));
            d.Append(new Dot3D(40, 40, 100));
            d.Append(new Dot3D(0, 40, 100));
            tilted.Set(d, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            TestHost.Ui(() => s.Surfaces.Append(tilted, null, new RalteTec.GeoObjects.Info.SurfaceInfo { FillColor = 5 }));
            EditScene.AddSurface(s.Surfaces, 60, 0, 40, 50);
            EditScene.Fit();
            string root = s.Db.URL + "/sfcls/";
            string[] results = { root + TestHost.Unique("up"), root + TestHost.Unique("dn") };
            TestHost.OnDialog<RalteTec.G3DEditTools.Plugin.面上删点.SpitDots>(f =>
            {
                f.Controls.Find("buttonEdit_Res1", true).Single().Text = results[0];
                f.Controls.Find("buttonEdit_Res2", true).Single().Text = results[1];
                EditScene.Press(f, "确定");
            });
            EditScene.Pick<CSpitSurfaceDotsWithFault_Cmd>(20, 20, 80, 20);
            EditScene.Settle();
            double[][] heights = TestHost.Ui(() => results.Select(u =>
            {
                var c = new RalteTec.GeoDataBase.SFeatureCls();
                if (!c.Open(u))
                    return new double[0];
                var z = new System.Collections.Generic.List<double>();
                RalteTec.GeoDataBase.RecordSet set = c.SelectAllFeature();
                for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                    z.Add(((GeoPoints)c.GetGeometry(set.CurrentID)).GetDots().GetItem(0).Z);
                return z.OrderBy(v => v).ToArray();
            }).ToArray());
            Assert.Equal(new[] { 100.0, 100 }, heights[0]);
            Assert.Equal(new[] { 0.0, 0 }, heights[1]);
        }

        [Fact]
        public void SurfaceBoundary_ThePickedSurfacesBoundaryBecomesALine()
        {
            EditScene s = EditScene.Open();
            EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Activate(s.Lines);
            EditScene.Fit();
            TestHost.Ui(() => EditScene.App.StateManager.OnStateChanged(null, null));
            EditScene.Pick<Get_Surface_Lin_Cmd>(30, 40);
            long line = EditScene.Ids(s.Lines).Single();
            Assert.True(EditScene.Dots(s.Lines, line).Count >= 4);
        }

        [Fact]
        public void ClosedLineToSurface_ASurfaceIsBuiltInsideThePickedLine()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 50, 100, 0, 50, 100, 100, 60, 0, 100, 60, 0, 0, 50);
            EditScene.Activate(s.Surfaces);
            EditScene.Fit();
            TestHost.Click<CLine_To_Surf_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 0);
            LinToSurParam form = EditScene.Form<LinToSurParam>();
            EditScene.Press(form, "构面");
            EditScene.StopTool();
            long oid = EditScene.Ids(s.Surfaces).Single();
            Assert.True(Surface(s, oid).GetTriangleNum() >= 2);
        }
    

        [Fact]
        public void SurfacesToSolid_SixPickedFacesBecomeASolid()
        {
            EditScene s = BoxFaces();
            TestHost.Click<CSurf_To_Entys_Cmd>();
            PickBoxFaces();
            // Ctrl + right click builds the solid (the tool's own handler for it); were the faces not closed, it would ask first.
            var question = TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Ui(() => ((CSurfToEntyCls)EditScene.Scene.GetActiveTool()).CreateEntityBySurf());
            TestHost.Ui(() => question.Stop());
            EditScene.StopTool();
            long oid = EditScene.Ids(s.Solids).Single();
            Assert.Equal(6, TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnyEntity)s.Solids.GetGeometry(oid)).GetSurfaceNum()));
        }

        /// <summary>The six faces of the box (0, 0, 0)-(100, 100, 100) in the surface class, the solid class active, the view fitted.</summary>
        private static EditScene BoxFaces()
        {
            EditScene s = EditScene.Open();
            var box = EditScene.Box(0, 0, 100, 0, 100);
            TestHost.Ui(() =>
            {
                for (int i = 0; i < box.GetSurfaceNum(); i++)
                    s.Surfaces.Append(box.GetSurface(i), null, new RalteTec.GeoObjects.Info.SurfaceInfo { FillColor = 4 });
            });
            EditScene.Activate(s.Solids);
            EditScene.Fit();
            return s;
        }

        /// <summary>Picks the six faces of the fitted box (0, 0)-(100, 100) as seen from above, where a pick toggles each face
        /// under it: top and bottom in the middle, each upright side 2 pixels outside its outline, where no other face is.</summary>
        private static void PickBoxFaces()
        {
            double pixel = TestHost.Ui(() => 100.0 / (EditScene.ToScreen(100, 0).X - EditScene.ToScreen(0, 0).X));
            EditScene.Mouse("DoubleClick", 50, 50);
            EditScene.Mouse("DoubleClick", -2 * pixel, 50);
            EditScene.Mouse("DoubleClick", 100 + 2 * pixel, 50);
            EditScene.Mouse("DoubleClick", 50, -2 * pixel);
            EditScene.Mouse("DoubleClick", 50, 100 + 2 * pixel);
        }

        [Fact]
        public void SurfacesToSolidByDialog_PickedFacesAreListedAndBuiltIntoTheCurrentSolidClass()
        {
            EditScene s = BoxFaces();
            TestHost.Click<CSurf_To_Entys_Cmd2>();
            PickBoxFaces();
            SurfaceLinkToEntity form = EditScene.Form<SurfaceLinkToEntity>();
            Assert.Equal(6, TestHost.Ui(() => form.Controls.Find("listBoxControlOIDs", true).OfType<ListBox>().Single().Items.Count));
            EditScene.Press(form, "构体");
            TestHost.Ui(() => form.Close());
            EditScene.StopTool();
            long oid = EditScene.Ids(s.Solids).Single();
            Assert.Equal(6, TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnyEntity)s.Solids.GetGeometry(oid)).GetSurfaceNum()));
        }

        [Fact]
        public void SolidBoundary_ThePickedSolidsEdgesBecomeLines()
        {
            EditScene s = EditScene.Open();
            EditScene.AddBox(s.Solids, 0, 0, 100, 0, 100);
            EditScene.Activate(s.Lines);
            EditScene.Fit();
            EditScene.Pick<Get_Entity_Lin_Cmd>(50, 50);
            Assert.NotEmpty(EditScene.Ids(s.Lines));
        }

        [Fact]
        public void SolidFaceDelete_TheFacePickedAfterTheSolidIsLeftOutOfTheRebuiltSolid()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddBox(s.Solids, 0, 0, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CEnty_Dele_Surface_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 50);
            EditScene.Mouse("DoubleClick", 50, 50);
            // Ctrl + right click rebuilds the solid (the tool's own handler for it); it is open now, so the tool asks first.
            TestHost.OnForm("MessageBoxForm", f => EditScene.Press(f, "Yes"));
            TestHost.Ui(() => ((CEntyDeleSurfaceCls)EditScene.Scene.GetActiveTool()).CreateEntityBySurf());
            EditScene.StopTool();
            Assert.Equal(5, TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnyEntity)s.Solids.GetGeometry(oid)).GetSurfaceNum()));
        }

        [Fact]
        public void SolidFaceDelete_ClosingTheProgramTakesTheShownFacesLayerOutOfTheScene()
        {
            EditScene s = EditScene.Open();
            EditScene.AddBox(s.Solids, 0, 0, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CEnty_Dele_Surface_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 50);
            System.Func<bool> shown = () => TestHost.Ui(() => Enumerable.Range(0, EditScene.Scene.GetSceneNum()).Select(EditScene.Scene.GetScene)
                .Any(sc => Enumerable.Range(0, sc.LayerCount).Any(i => sc.GetLayer(i).Name == "GeoTempSurCls")));
            Assert.True(shown());
            var tool = TestHost.Ui(() => (CEntyDeleSurfaceCls)EditScene.Scene.GetActiveTool());
            TestHost.Ui(() => TestHost.Field<RalteTec.PluginEngine.ApplicationClosingHandler>(tool, "AppClosingEvent")(new RalteTec.PluginEngine.ApplicationClosingEventArgs()));
            Assert.False(shown());
            EditScene.StopTool();
        }

        [Fact]
        public void MergeSolids_TwoPickedSolidsBecomeOne()
        {
            EditScene s = EditScene.Open();
            EditScene.AddBox(s.Solids, 0, 0, 50, 0, 50);
            EditScene.AddBox(s.Solids, 50, 0, 50, 0, 50);
            EditScene.Fit();
            EditScene.Pick<CCombine_Entys_Cmd>(20, 20, 80, 20);
            long oid = EditScene.Ids(s.Solids).Single();
            Assert.True(TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnyEntity)s.Solids.GetGeometry(oid)).GetSurfaceNum()) >= 6);
        }

        [Fact]
        public void ClosureCheck_ListsTheSolidsThatAreNotClosed()
        {
            EditScene s = EditScene.Open();
            EditScene.AddBox(s.Solids, 0, 0, 50, 0, 50);
            var open = EditScene.Box(100, 0, 50, 0, 50);
            var fiveFaces = new RalteTec.GeoObjects.Geometry3D.GeoAnyEntity();
            for (int i = 1; i < 6; i++)
            {
                var f = open.GetSurface(i);
                fiveFaces.AppendSurface().Set(f.GetPoints(), f.GetTriangles(), null, null);
            }
            long openId = TestHost.Ui(() => s.Solids.Append(fiveFaces, null, new RalteTec.GeoObjects.Info.EntityInfo()));
            EditScene.Activate(s.Solids);
            TestHost.Ui(() => EditScene.App.StateManager.OnStateChanged(null, null));
            TestHost.Click<CheckEntitySFClsCMD>();
            CheckEntityClsForm form = EditScene.Form<CheckEntityClsForm>();
            string[] listed = TestHost.Ui(() => form.Controls.Find("listBoxControl1", true).OfType<ListBox>().Single().Items.Cast<object>().Select(o => o.ToString()).ToArray());
            TestHost.Ui(() => form.Close());
            Assert.Equal(new[] { openId.ToString() }, listed);
        }

        [Fact]
        public void AppendClasses_TheFeaturesOfTheListedClassesAreAppendedToTheTarget()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 100, 100, 0, 100);
            var other = s.AddClass("lin", RalteTec.GeoObjects.GeomType.Line);
            EditScene.AddLine(other, 0, 50, 100, 100, 50, 100);
            EditScene.AddLine(other, 0, 80, 100, 100, 80, 100);
            string target = s.Db.URL + "/sfcls/" + TestHost.Unique("sum");
            TestHost.OnDialog<CombineSFclsParam>(f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.MemoEdit>().Single().Text = s.Lines.URL + "\r\n" + other.URL;
                f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First(t => !(t is DevExpress.XtraEditors.MemoEdit)).Text = target;
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Click<Combine_SFcls_Cmd>();
            EditScene.Settle();
            var sum = new RalteTec.GeoDataBase.SFeatureCls();
            Assert.True(TestHost.Ui(() => sum.Open(target)));
            Assert.Equal(3, TestHost.Ui(() => sum.Count));
        }
    

        [Fact]
        public void ContourLinesToSurface_ASurfaceSpansTheTwoPickedLines()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 0, 100, 0, 0);
            EditScene.AddLine(s.Lines, 0, 100, 50, 100, 100, 50);
            EditScene.Activate(s.Surfaces);
            EditScene.Fit();
            TestHost.Click<CContouLine_To_Surf_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 0);
            EditScene.Mouse("DoubleClick", 50, 100);
            ContouLineToSurfaceDlg form = EditScene.Form<ContouLineToSurfaceDlg>();
            EditScene.Press(form, "建模");
            EditScene.StopTool();
            long oid = EditScene.Ids(s.Surfaces).Single();
            var rect = TestHost.Ui(() => ((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)s.Surfaces.GetGeometry(oid)).CalRect3D());
            Assert.Equal(0, rect.ZMin, 6);
            Assert.Equal(50, rect.ZMax, 6);
        }

        [Fact]
        public void AutoMergeSolids_SolidsWithTheSameNameBecomeOne()
        {
            EditScene s = EditScene.Open();
            foreach (double x in new[] { 0.0, 50.0, 200.0 })
            {
                long id = EditScene.AddBox(s.Solids, x, 0, 50, 0, 50);
                TestHost.Ui(() =>
                {
                    var att = s.Solids.GetAtt(id);
                    att.SetValue("名称", x < 100 ? "砂岩" : "泥岩");
                    s.Solids.UpdateAtt(id, att);
                });
            }
            string target = s.Db.URL + "/sfcls/" + TestHost.Unique("ent");
            TestHost.OnDialog<AutoCombineEntParam>(f =>
            {
                f.Controls.OfType<DevExpress.XtraEditors.MemoEdit>().Single().Text = s.Solids.URL;
                var edits = f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().Where(t => !(t is DevExpress.XtraEditors.MemoEdit)).ToArray();
                edits[0].Text = "名称";
                edits[1].Text = target;
                ((Button)f.AcceptButton).PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            TestHost.Click<Auto_Combine_Ent_Cmd>();
            EditScene.Settle();
            EditScene.StopTool();
            var merged = new RalteTec.GeoDataBase.SFeatureCls();
            Assert.True(TestHost.Ui(() => merged.Open(target)));
            Assert.Equal(2, TestHost.Ui(() => merged.Count));
        }
    

        private static System.Collections.Generic.IEnumerable<string> Keys(RalteTec.PluginEngine.IItem[] items)
        {
            foreach (var item in (items ?? new RalteTec.PluginEngine.IItem[0]).Where(i => i != null))
            {
                if (item is RalteTec.PluginEngine.SubItem sub)
                {
                    foreach (string key in Keys(sub.Items))
                        yield return key;
                }
                else
                    yield return item.Key;
            }
        }

        [Fact]
        public void Bars_EveryItemOfTheMenuAndToolBarsIsARegisteredCommand()
        {
            var container = TestHost.App.PluginContainer;
            var bars = new RalteTec.PluginEngine.IBar[]
            {
                container.MenuBars[typeof(Edit3DToolsMenu).ToString()], container.ToolBars[typeof(CustomToolBar).ToString()],
                container.ToolBars[typeof(LineEditToolBar).ToString()], container.ToolBars[typeof(SurfaceEditToolBar).ToString()],
                container.ToolBars[typeof(EntityToolBar).ToString()],
            };
            string[] keys = bars.SelectMany(b => Keys(b.IItems)).Distinct().ToArray();
            Assert.True(keys.Length > 60);
            Assert.Empty(keys.Where(k => !container.Commands.ContainsKey(k)));
        }

        // ---- rules and error paths the jobs rest on

        [Fact]
        public void DeleteLine_LeavesSurfacesUnderThePickAlone()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddSurface(s.Surfaces, 0, 0, 100, 50);
            EditScene.Fit();
            EditScene.Pick<CDel_Line_Cmd>(30, 40);
            Assert.Equal(new[] { oid }, EditScene.Ids(s.Surfaces));
        }

        [Fact]
        public void CutLine_APickOnAnotherLineDoesNotCutTheSelectedOne()
        {
            EditScene s = EditScene.Open();
            long a = EditScene.AddLine(s.Lines, 0, 0, 100, 50, 0, 100, 100, 0, 100);
            EditScene.AddLine(s.Lines, 0, 100, 100, 100, 100, 100);
            EditScene.Fit();
            TestHost.Click<CLine_Cut_Cmd>();
            EditScene.Mouse("DoubleClick", 25, 0);
            EditScene.Mouse("Move", 50, 100);
            EditScene.Mouse("DoubleClick", 50, 100);
            EditScene.StopTool();
            Assert.Equal(2, EditScene.Ids(s.Lines).Length);
            Assert.Equal(3, EditScene.Dots(s.Lines, a).Count);
        }

        // A cut between vertices is made at the clicked place on the line, with the line's height there; a click whose
        // nearest place on the line is its end cuts nothing.
        [Fact]
        public void CutLine_BetweenVerticesThePiecesMeetAtTheClickedPlace_AndNoClickEmptiesTheLine()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 40, 50, 0, 60, 100, 0, 80);
            EditScene.Fit();
            double pixel = 100.0 / TestHost.Ui(() => EditScene.ToScreen(100, 0).X - EditScene.ToScreen(0, 0).X);
            TestHost.Click<CLine_Cut_Cmd>();
            EditScene.Mouse("DoubleClick", 25, 0);
            EditScene.Mouse("DoubleClick", 10, 0);
            EditScene.Mouse("DoubleClick", 75, 0);
            EditScene.Mouse("DoubleClick", 100 + 2 * pixel, 0);
            EditScene.StopTool();
            Dots3D[] others = EditScene.Ids(s.Lines).Where(id => id != oid).Select(id => EditScene.Dots(s.Lines, id)).ToArray();
            Dots3D a = EditScene.Dots(s.Lines, oid), b = others.Single(d => d.Count > 1);
            Dot3D cut = a.GetItem(1);
            Assert.Equal(2, a.Count);
            Assert.All(others, d => Assert.NotEqual(0, d.Count));
            Assert.Equal(new[] { cut.X, 50, 100 }, Enumerable.Range(0, b.Count).Select(i => b.GetItem(i).X));
            Assert.InRange(cut.X, 10 - pixel, 10 + pixel);
            Assert.Equal(40 + cut.X * 0.4, cut.Z, 6);
            Assert.Equal(cut.Z, b.GetItem(0).Z, 6);
        }

        [Fact]
        public void ClosedLineToSurface_RefusesToBuildWithoutABoundaryLine()
        {
            EditScene s = EditScene.Open();
            EditScene.Activate(s.Surfaces);
            TestHost.Click<CLine_To_Surf_Cmd>();
            LinToSurParam form = EditScene.Form<LinToSurParam>();
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            EditScene.Press(form, "构面");
            EditScene.Settle();
            EditScene.StopTool();
            Assert.Empty(EditScene.Ids(s.Surfaces));
        }

        [Fact]
        public void Undo_OfACutGivesTheWholeLineBack()
        {
            EditScene s = EditScene.Open();
            long oid = EditScene.AddLine(s.Lines, 0, 0, 100, 50, 0, 100, 100, 0, 100);
            EditScene.Fit();
            TestHost.Click<CLine_Cut_Cmd>();
            EditScene.Mouse("DoubleClick", 25, 0);
            EditScene.Mouse("Move", 50, 0);
            EditScene.Mouse("DoubleClick", 50, 0);
            EditScene.StopTool();
            Assert.Equal(2, EditScene.Ids(s.Lines).Length);
            TestHost.Click<CmdEdit3DToolUndo>();
            Assert.Equal(new[] { oid }, EditScene.Ids(s.Lines));
            Assert.Equal(3, EditScene.Dots(s.Lines, oid).Count);
        }

        // ---- faults mended in the tools of 006

        // A right double click drops the selection and the pending start point: the next point snapped on a line picked
        // again starts a new line instead of ending one at the dropped point.
        [Fact]
        public void TwoPointLine_ARightDoubleClickDropsThePendingStartPoint()
        {
            EditScene s = EditScene.Open();
            EditScene.AddLine(s.Lines, 0, 0, 100, 0, 100, 100);
            EditScene.AddLine(s.Lines, 100, 0, 120, 100, 100, 120);
            EditScene.Fit();
            TestHost.Click<CLine_Create_Cmd>();
            EditScene.Mouse("DoubleClick", 0, 50);
            EditScene.Mouse("Move", 0, 100);
            EditScene.Mouse("DoubleClick", 0, 100);
            EditScene.Mouse("DoubleClick", 50, 50, MouseButtons.Right);
            EditScene.Mouse("DoubleClick", 0, 50);
            EditScene.Mouse("DoubleClick", 100, 50);
            EditScene.Mouse("Move", 100, 100);
            EditScene.Mouse("DoubleClick", 100, 100);
            EditScene.Mouse("Move", 0, 0);
            EditScene.Mouse("DoubleClick", 0, 0);
            EditScene.StopTool();
            long[] ids = EditScene.Ids(s.Lines);
            Assert.Equal(3, ids.Length);
            Dots3D dots = EditScene.Dots(s.Lines, ids.Max());
            Assert.Equal(new double[] { 100, 100, 120 }, new[] { dots.GetItem(0).X, dots.GetItem(0).Y, dots.GetItem(0).Z });
            Assert.Equal(new double[] { 0, 0, 100 }, new[] { dots.GetItem(dots.Count - 1).X, dots.GetItem(dots.Count - 1).Y, dots.GetItem(dots.Count - 1).Z });
        }

        // The class colours a new class count gives are kept when the lowest value is edited next (the colours are taken
        // again from the colour table, which the new count fills).
        [Fact]
        public void SurfaceColours_ANewLowestValueKeepsTheColoursOfANewClassCount()
        {
            EditScene s = EditScene.Open();
            var tilted = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var d = new Dots3D();
            d.Append(new Dot3D(0, 0, 0));
            d.Append(new Dot3D(100, 0, 100));
            d.Append(new Dot3D(100, 100, 100));
            d.Append(new Dot3D(0, 100, 0));
            tilted.Set(d, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            TestHost.Ui(() => s.Surfaces.Append(tilted, null, new RalteTec.GeoObjects.Info.SurfaceInfo()));
            EditScene.Fit();
            System.Drawing.Color[] counted = null, edited = null;
            TestHost.OnDialog<ClassColorFrom>(f =>
            {
                try
                {
                    TestHost.Find<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit1").Value = 2;
                    counted = f.classItems.Select(c => c.ItemColor).ToArray();
                    TestHost.Find<DevExpress.XtraEditors.TextEdit>(f, "textEdit1").Focus();
                    TestHost.Type(f, "10");
                    TestHost.Find<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit1").Focus();
                    edited = f.classItems.Select(c => c.ItemColor).ToArray();
                }
                finally
                {
                    EditScene.Press(f, "确定");
                }
            });
            TestHost.Click<Surface_Fea_Clr_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 50);
            LutEditForm form = EditScene.Form<LutEditForm>();
            EditScene.Press(form, "分层设置...");
            TestHost.Ui(() => form.Close());
            EditScene.StopTool();
            Assert.Equal(2, counted.Length);
            Assert.Equal(counted, edited);
        }

        // A larger highest value typed digit by digit, its first digit not above the lowest value, is taken whole.
        [Fact]
        public void SurfaceColours_ALargerHighestValueTypedDigitByDigitIsTaken()
        {
            EditScene s = EditScene.Open();
            var tilted = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var d = new Dots3D();
            d.Append(new Dot3D(0, 0, 20));
            d.Append(new Dot3D(100, 0, 100));
            d.Append(new Dot3D(100, 100, 100));
            d.Append(new Dot3D(0, 100, 20));
            tilted.Set(d, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            TestHost.Ui(() => s.Surfaces.Append(tilted, null, new RalteTec.GeoObjects.Info.SurfaceInfo()));
            EditScene.Fit();
            double top = 0;
            TestHost.OnDialog<ClassColorFrom>(f =>
            {
                try
                {
                    TestHost.Find<DevExpress.XtraEditors.TextEdit>(f, "textEdit2").Focus();
                    TestHost.Type(f, "500");
                    TestHost.Find<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit1").Focus();
                    top = f.classItems.Last().RightValue;
                }
                finally
                {
                    EditScene.Press(f, "确定");
                }
            });
            TestHost.Click<Surface_Fea_Clr_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 50);
            LutEditForm form = EditScene.Form<LutEditForm>();
            EditScene.Press(form, "分层设置...");
            TestHost.Ui(() => form.Close());
            EditScene.StopTool();
            Assert.Equal(500, top);
        }

        // A highest value cleared and left is refused: the old value comes back and the classes keep it.
        [Fact]
        public void SurfaceColours_AClearedHighestValueIsRefused()
        {
            EditScene s = EditScene.Open();
            var tilted = new RalteTec.GeoObjects.Geometry3D.GeoAnySurface();
            var d = new Dots3D();
            d.Append(new Dot3D(0, 0, 0));
            d.Append(new Dot3D(100, 0, 100));
            d.Append(new Dot3D(100, 100, 100));
            d.Append(new Dot3D(0, 100, 0));
            tilted.Set(d, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            TestHost.Ui(() => s.Surfaces.Append(tilted, null, new RalteTec.GeoObjects.Info.SurfaceInfo()));
            EditScene.Fit();
            string shown = null;
            double top = 0;
            TestHost.OnDialog<ClassColorFrom>(f =>
            {
                try
                {
                    var box = TestHost.Find<DevExpress.XtraEditors.TextEdit>(f, "textEdit2");
                    box.Focus();
                    TestHost.Type(f, "\b");
                    TestHost.Find<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit1").Focus();
                    shown = box.Text;
                    top = f.classItems.Last().RightValue;
                }
                finally
                {
                    EditScene.Press(f, "确定");
                }
            });
            TestHost.Click<Surface_Fea_Clr_Cmd>();
            EditScene.Mouse("DoubleClick", 50, 50);
            LutEditForm form = EditScene.Form<LutEditForm>();
            EditScene.Press(form, "分层设置...");
            TestHost.Ui(() => form.Close());
            EditScene.StopTool();
            Assert.Equal("100", shown);
            Assert.Equal(100, top);
        }

        // A multi-part solid with an open part, chosen in the list, is reported open.
        [Fact]
        public void ClosureCheck_AChosenMultiPartSolidWithAnOpenPartIsReportedOpen()
        {
            EditScene s = EditScene.Open();
            var open = EditScene.Box(100, 0, 50, 0, 50);
            var multi = new RalteTec.GeoObjects.Geometry3D.GeoMultiEntity();
            multi.Append(EditScene.Box(0, 0, 50, 0, 50));
            var fiveFaces = multi.Append();
            for (int i = 1; i < 6; i++)
            {
                var f = open.GetSurface(i);
                fiveFaces.AppendSurface().Set(f.GetPoints(), f.GetTriangles(), null, null);
            }
            long id = TestHost.Ui(() => s.Solids.Append(multi, null, new RalteTec.GeoObjects.Info.EntityInfo()));
            EditScene.Activate(s.Solids);
            TestHost.Ui(() => EditScene.App.StateManager.OnStateChanged(null, null));
            TestHost.Click<CheckEntitySFClsCMD>();
            CheckEntityClsForm form = EditScene.Form<CheckEntityClsForm>();
            string[] report = TestHost.Ui(() =>
            {
                ListBox list = form.Controls.Find("listBoxControl1", true).OfType<ListBox>().Single();
                list.SelectedIndex = list.Items.IndexOf(id.ToString());
                return TestHost.Find<DevExpress.XtraEditors.MemoEdit>(form, "memoEdit1").Lines;
            });
            TestHost.Ui(() => form.Close());
            Assert.Equal(new[] { "体不封闭，有悬挂弧段！" }, report);
        }
    }
}
