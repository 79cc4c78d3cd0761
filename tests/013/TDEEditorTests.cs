// Tests of part 013 (the 3D scene editor) through its commands, tools and dialogs as the program joins them:
// a scene view is opened on a scene made here, a command is clicked, the scene is clicked or the dialog answered,
// then the result is read back from the feature classes and the scene.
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
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.TDEEditor.Plugin;
using Xunit;

namespace RalteTec.Tests.TDEEditor
{
    public class TDEEditorTests
    {
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "ralte013-" + Guid.NewGuid().ToString("N"));

        // An exception the answer to a dialog threw (the answer runs on the UI thread).
        private static Exception answerError;

        private static IApplication App
        {
            get { return TestHost.App; }
        }

        /// <summary>A new document with one scene holding the layers, shown in a scene view looking at all of them.</summary>
        private static SceneControl OpenScene(params G3DLayer[] layers)
        {
            return TestHost.Ui(() =>
            {
                App.Document.Close(false);
                App.Document.New();
                var scene = new Scene { Name = "scene1" };
                foreach (G3DLayer layer in layers)
                    scene.Append(layer);
                App.Document.GetScenes().Append(scene);
                App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewScene", scene);
                SceneControl control = ((ISceneContentsView)App.ActiveContentsView).SceneControl;
                control.SetViewRect(new Rect3D(-100, -100, 0, 100, 100, 50));
                return control;
            });
        }

        /// <summary>The test database of the local data source (made once).</summary>
        private static DataBase Gdb()
        {
            var server = new Server();
            server.Connect("RalteTecLocal", "", "");
            int id = server.GetDBID("t013");
            if (id <= 0)
                id = server.CreateGDB("t013", null, null);
            return server.OpenGDB(id);
        }

        private static string NewName()
        {
            return "c" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static SFeatureCls NewClass(GeomType type)
        {
            var cls = new SFeatureCls(Gdb());
            cls.Create(NewName(), type);
            return cls;
        }

        private static string TempFile(string name)
        {
            Directory.CreateDirectory(Dir);
            return Path.Combine(Dir, Guid.NewGuid().ToString("N").Substring(0, 6) + name);
        }

        /// <summary>Clicks the first button of a button editor.</summary>
        private static void PressEditButton(Control root, string name)
        {
            var edit = TestHost.Find<DevExpress.XtraEditors.ButtonEdit>(root, name);
            typeof(DevExpress.XtraEditors.ButtonEdit).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(edit, new object[] { new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(edit.Properties.Buttons[0]) });
        }

        /// <summary>A closed box from (x0,y0,z0) to (x1,y1,z1) as a body of 12 triangles.</summary>
        private static GeoAnyEntity Box(double x0, double y0, double z0, double x1, double y1, double z1)
        {
            var dots = new Dots3D();
            foreach (double z in new[] { z0, z1 })
            {
                dots.Append(x0, y0, z);
                dots.Append(x1, y0, z);
                dots.Append(x1, y1, z);
                dots.Append(x0, y1, z);
            }
            uint[] triangles = { 0, 2, 1, 0, 3, 2, 4, 5, 6, 4, 6, 7, 0, 1, 5, 0, 5, 4, 1, 2, 6, 1, 6, 5, 2, 3, 7, 2, 7, 6, 3, 0, 4, 3, 4, 7 };
            var body = new GeoAnyEntity();
            body.AppendSurface().Set(dots, triangles, null, null);
            return body;
        }

        /// <summary>A model layer over a class of bodies with the boxes (the scene's active layer).</summary>
        private static ModelLayer BoxLayer(out SFeatureCls cls, params GeoAnyEntity[] boxes)
        {
            cls = NewClass(GeomType.Entity);
            foreach (GeoAnyEntity box in boxes)
                cls.Append(box, null, new RalteTec.GeoObjects.Info.EntityInfo());
            var layer = new ModelLayer { Name = "boxes", URL = cls.URL };
            layer.AttachData(cls);
            layer.State = LayerState.Active;
            return layer;
        }

        /// <summary>Clicks the scene window at the point (a press and a release of the button).</summary>
        private static void ClickScene(SceneControl control, Point point, MouseButtons button = MouseButtons.Left)
        {
            TestHost.Ui(() => TestHost.Click(control, point, button));
        }

        private static Point Center(SceneControl control)
        {
            return TestHost.Ui(() => new Point(control.Width / 2, control.Height / 2));
        }

        /// <summary>Answers the next form with the type name that opens, as TestHost.OnForm does; an exception the answer throws is
        /// kept for WaitFor to report.</summary>
        private static System.Windows.Forms.Timer OnForm(string typeName, Action<Form> answer)
        {
            return TestHost.OnForm(typeName, form =>
            {
                try
                {
                    answer(form);
                }
                catch (Exception e)
                {
                    answerError = e;
                }
            });
        }

        private static void AnswerMessageBox(DialogResult result)
        {
            OnForm("MessageBoxForm", f => f.DialogResult = result);
        }

        /// <summary>Waits (up to 10 s) until the condition holds, letting the UI thread run meanwhile.</summary>
        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200; i++)
            {
                Exception error = answerError;
                answerError = null;
                if (error != null)
                    throw new Exception("The dialog's answer failed: " + error.Message, error);
                if (TestHost.Ui(condition))
                    return true;
                System.Threading.Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>Sets a named editor of the form: its Value, else its EditValue, else its Text.</summary>
        private static void SetValue(Control root, string name, object value)
        {
            Control control = TestHost.Find<Control>(root, name);
            foreach (string property in new[] { "Value", "EditValue", "Text" })
            {
                PropertyInfo info = control.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.Public);
                if (info != null && info.CanWrite)
                {
                    object converted = info.PropertyType == typeof(object) ? value : Convert.ChangeType(value, info.PropertyType);
                    info.SetValue(control, converted, null);
                    return;
                }
            }
        }

        private static void Press(Control root, string name)
        {
            TestHost.Find<Button>(root, name).PerformClick();
        }

        private static Rect3D Extent(SFeatureCls cls, long id)
        {
            return ((IGeometry3D)cls.GetGeometry(id)).CalRect3D();
        }

        /// <summary>Edits the item with the caption in a property grid as the grid does: its value set, the change told.</summary>
        private static void EditProperty(PropertyGrid grid, string label, object value)
        {
            Func<GridItem> find = () =>
            {
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null)
                    root = root.Parent;
                return All(root).First(i => i.Label == label);
            };
            GridItem item = find();
            object old = item.Value;
            object owner = item.Parent != null && item.Parent.Value != null && item.Parent.GridItemType == GridItemType.Property ? item.Parent.Value : grid.SelectedObject;
            item.PropertyDescriptor.SetValue(owner, value);
            grid.Refresh();
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(find(), old) });
        }

        private static IEnumerable<GridItem> All(GridItem item)
        {
            yield return item;
            foreach (GridItem child in item.GridItems)
                foreach (GridItem g in All(child))
                    yield return g;
        }

        /// <summary>A closed ring through the corners (as a region or a line class's line).</summary>
        private static GeoVarLine Ring(params double[] xy)
        {
            var line = new GeoVarLine();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                line.Append(new Dot3D(xy[i], xy[i + 1], 0));
            return line;
        }

        private static GeoPolygon Square(double x0, double y0, double x1, double y1)
        {
            var lines = new GeoLines();
            lines.Append(Ring(x0, y0, x1, y0, x1, y1, x0, y1, x0, y0));
            var polygon = new GeoPolygon();
            polygon.Append(lines);
            return polygon;
        }

        /// <summary>A 3D vector layer over a class of the geometries.</summary>
        private static Vector3DLayer VectorLayer(GeomType type, out SFeatureCls cls, params IGeometry[] geometries)
        {
            cls = NewClass(type);
            foreach (IGeometry g in geometries)
                cls.Append(g, null, null);
            var layer = new Vector3DLayer { Name = "vectors", URL = cls.URL, State = LayerState.Visible };
            layer.AttachData(cls);
            return layer;
        }

        private static SFeatureCls Opened(string url)
        {
            var cls = new SFeatureCls();
            return cls.Open(url) ? cls : null;
        }

        /// <summary>Closes the wait form of a long job with its button once the job has ended.</summary>
        private static void CloseWaitFormWhenDone()
        {
            OnForm("WaitForm", w =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    Button button = w.Controls.OfType<Button>().First();
                    if (w.IsDisposed || !w.Visible)
                        timer.Stop();
                    else if (button.Text == "关闭")
                    {
                        timer.Stop();
                        button.PerformClick();
                    }
                };
                timer.Start();
            });
        }

        private static int Triangles(SFeatureCls cls)
        {
            int n = 0;
            for (long id = 1; id < 1000; id++)
                n += Triangles(cls.GetGeometry(id));
            return n;
        }

        private static int Triangles(IGeometry g)
        {
            int n = 0;
            if (g is GeoAnyEntity)
                for (int i = 0; i < ((GeoAnyEntity)g).GetSurfaceNum(); i++)
                    n += ((GeoAnyEntity)g).GetSurface(i).GetTriangleNum();
            else if (g is GeoAnySurface)
                n += ((GeoAnySurface)g).GetTriangleNum();
            else if (g is GeoMultiEntity)
                for (int i = 0; i < ((GeoMultiEntity)g).GetNum(); i++)
                    n += Triangles(((GeoMultiEntity)g).Get(i));
            else if (g is GeoMultiSurface)
                for (int i = 0; i < ((GeoMultiSurface)g).GetNum(); i++)
                    n += Triangles(((GeoMultiSurface)g).Get(i));
            return n;
        }

        [Fact]
        public void Delete_PickedModel_IsRemovedFromItsClass()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            TestHost.Click<DeleteCommand>();
            AnswerMessageBox(DialogResult.OK);
            ClickScene(control, Center(control));
            Assert.Equal(0, cls.Count);
        }
    
        [Fact]
        public void Move_PickedModel_ByTheOffsetsGiven()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            TestHost.Click<MoveCommand>();
            OnForm("MoveModelForm", f =>
            {
                SetValue(f, "ztBarContainerEdit_X", 30.0);
                SetValue(f, "ztBarContainerEdit_Z", 5.0);
                Press(f, "simpleButton_OK");
            });
            ClickScene(control, Center(control));
            Assert.True(WaitFor(() => Extent(cls, 1).XMin > 19));
            Rect3D moved = Extent(cls, 1);
            Assert.Equal(20, moved.XMin, 6);
            Assert.Equal(5, moved.ZMin, 6);
        }

        [Fact]
        public void Rotate_PickedModel_AboutItsCentre()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-20, -5, 0, 20, 5, 10)));
            TestHost.Click<RotateCommand>();
            OnForm("RotateModelForm", f =>
            {
                SetValue(f, "zTBarContainerEdit_zDegree", 90.0);
                Press(f, "simpleButton_OK");
            });
            ClickScene(control, Center(control));
            Assert.True(WaitFor(() => Extent(cls, 1).YMax > 15));
            Rect3D turned = Extent(cls, 1);
            Assert.Equal(-5, turned.XMin, 6);
            Assert.Equal(20, turned.YMax, 6);
        }

        [Fact]
        public void Rotate_SecondModelPickedWhileTheFormIsOpen_IsNotGivenTheFirstOnesTurn()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-60, -5, 0, -20, 5, 10), Box(20, -10, 0, 40, 10, 10)));
            bool turned = false;
            TestHost.Click<RotateCommand>();
            OnForm("RotateModelForm", f =>
            {
                SetValue(f, "zTBarContainerEdit_zDegree", 90.0);
                turned = true;
            });
            ClickPoints(control, false, -40, 0);
            Assert.True(WaitFor(() => turned));
            ClickPoints(control, false, 30, 0);
            TestHost.Ui(() => Press(System.Windows.Forms.Application.OpenForms.Cast<Form>().First(x => x.GetType().Name == "RotateModelForm"), "simpleButton_OK"));
            Rect3D second = Extent(cls, 2);
            Assert.Equal(new[] { 20.0, -10, 40, 10 }, new[] { second.XMin, second.YMin, second.XMax, second.YMax });
        }
    
        [Fact]
        public void GraphicParameters_FillColourOfPickedModel_IsStored()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            TestHost.Click<SceneParamModify>();
            bool edited = false;
            OnForm("ModifyGraphParam", f =>
            {
                EditProperty(TestHost.Find<PropertyGrid>(f, "propertyGrid1"), RalteTec.UI.Controls.Properties.Resources.String_FillColor, 5);
                edited = true;
                f.Close();
            });
            ClickScene(control, Center(control));
            Assert.True(WaitFor(() => edited));
            Assert.Equal(5, cls.GetInfo(1).FillColor);
        }

        [Fact]
        public void Attributes_ValueEditedForPickedModel_IsStored()
        {
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "name", FieldType = RalteTec.GeoObjects.Att.FieldType.String });
            var cls = new SFeatureCls(Gdb());
            cls.Create("att" + Guid.NewGuid().ToString("N").Substring(0, 6), GeomType.Entity, 0, 0, fields);
            var att = new RalteTec.GeoObjects.Att.Record(cls.Fields);
            att.SetValue("name", "old");
            cls.Append(Box(-10, -10, 0, 10, 10, 20), att, new RalteTec.GeoObjects.Info.EntityInfo());
            var layer = new ModelLayer { Name = "boxes", URL = cls.URL, State = LayerState.Active };
            layer.AttachData(cls);
            SceneControl control = OpenScene(layer);
            TestHost.Click<SceneAttributeModify>();
            bool edited = false;
            OnForm("ModifyFieldValue", f =>
            {
                var grid = TestHost.Descendants(f).OfType<DevExpress.XtraVerticalGrid.VGridControl>().First();
                var row = grid.Rows.Cast<DevExpress.XtraVerticalGrid.Rows.BaseRow>().First(r => ((RalteTec.GeoObjects.Att.Field)r.Tag).FieldName == "name");
                grid.SetCellValue(row, 0, "new");
                edited = true;
                f.Close();
            });
            ClickScene(control, Center(control));
            Assert.True(WaitFor(() => edited));
            Assert.Equal("new", cls.GetAtt(1).GetValue("name"));
        }
    
        [Fact]
        public void ImageOutput_WritesTheViewToTheFile()
        {
            SFeatureCls cls;
            OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            string file = TempFile("view.png");
            OnForm("ImageOutputForm", f =>
            {
                TestHost.OnFileDialog(file);
                PressEditButton(f, "buttonEdit_ResultPath");
                Press(f, "simpleButton_OK");
            });
            TestHost.Click<ImageOutputCommand>();
            Assert.True(File.Exists(file));
            using (var image = Image.FromFile(file))
                Assert.True(image.Width > 0);
        }

        [Fact]
        public void ImageOutput_SizeTurnedIntoInchesAndBackIntoPixels_IsTheViewSizeAgain()
        {
            SFeatureCls cls;
            OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            decimal[] sizes = null;
            OnForm("ImageOutputForm", f =>
            {
                var width = TestHost.Find<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_Width");
                var height = TestHost.Find<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_Height");
                var unit = TestHost.Find<DevExpress.XtraEditors.ComboBoxEdit>(f, "comboBoxEdit_Unit1");
                decimal w = width.Value, h = height.Value;
                SetValue(f, "spinEdit_Dpi", 96);
                unit.SelectedIndex = 0;
                unit.SelectedIndex = 1;
                unit.SelectedIndex = 0;
                sizes = new[] { w, h, Math.Round(width.Value), Math.Round(height.Value) };
                f.Close();
            });
            TestHost.Click<ImageOutputCommand>();
            Assert.True(WaitFor(() => sizes != null));
            Assert.Equal(sizes[0], sizes[2]);
            Assert.Equal(sizes[1], sizes[3]);
        }

        [Fact]
        public void VideoOutput_RecordsTheViewIntoAnAviFile()
        {
            SFeatureCls cls;
            OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            string file = TempFile("fly.avi");
            bool started = false;
            OnForm("VideoOutputForm", f =>
            {
                TestHost.OnFileDialog(file);
                PressEditButton(f, "buttonEdit_ResultPath");
                Press(f, "simpleButton_Start");
                started = true;
            });
            TestHost.Click<VideoOutputCommand>();
            Assert.True(WaitFor(() => started));
            System.Threading.Thread.Sleep(300);
            TestHost.Ui(() =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().First(x => x.GetType().Name == "VideoOutputForm");
                Press(form, "simpleButton_End");
                Press(form, "simpleButton_Exit");
            });
            Assert.True(new FileInfo(file).Length > 0);
            Assert.Equal("RIFF", new string(File.ReadAllBytes(file).Take(4).Select(b => (char)b).ToArray()));
        }

        [Fact]
        public void VideoOutput_DialogClosedWhileRecording_EndsTheRecording()
        {
            SFeatureCls cls;
            OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            string file = TempFile("closed.avi");
            bool started = false;
            OnForm("VideoOutputForm", f =>
            {
                TestHost.OnFileDialog(file);
                PressEditButton(f, "buttonEdit_ResultPath");
                Press(f, "simpleButton_Start");
                started = true;
            });
            TestHost.Click<VideoOutputCommand>();
            Assert.True(WaitFor(() => started));
            System.Threading.Thread.Sleep(300);
            TestHost.Ui(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().First(x => x.GetType().Name == "VideoOutputForm").Close());
            Assert.True(File.Exists(file));
            Assert.Equal("RIFF", new string(File.ReadAllBytes(file).Take(4).Select(b => (char)b).ToArray()));
        }

        [Fact]
        public void PointCloud_AddedFromTextFile_AndRemoved()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            string file = TempFile("dots.txt");
            File.WriteAllText(file, "1 2 3\n4 5 6\n7,8,9\n");
            TestHost.OnFileDialog(file);
            TestHost.Click<AddDotsCommand>();
            Assert.Equal(3, TestHost.Ui(() => CloudDots(control)));
            TestHost.Click<RemoveDotsCommand>();
            Assert.Equal(0, TestHost.Ui(() => CloudDots(control)));
        }

        private static int CloudDots(SceneControl control)
        {
            var clouds = (IEnumerable<Dots3D>)typeof(SceneControl).GetProperty("DotClouds", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control, null);
            return clouds.Sum(d => d.Count);
        }

        // The imported model's layer names its class, so the smoothing takes it as its source layer.
        [Fact]
        public void ImportModel_ObjFile_BecomesALayerOfTheSceneThatSmooths()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            string file = TempFile("pyramid.obj");
            File.WriteAllText(file, "v 0 0 0\nv 10 0 0\nv 10 10 0\nv 0 10 0\nv 5 5 8\nf 1 2 5\nf 2 3 5\nf 3 4 5\nf 4 1 5\nf 1 4 3 2\n");
            string url = Gdb().URL + "/sfcls/" + NewName();
            OnForm("DataTrans3D", f =>
            {
                SetValue(f, "textBox_File", file);
                SetValue(f, "textBox_Result", url);
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            TestHost.Click<DataTrans3DCommand>();
            var imported = new SFeatureCls();
            Assert.True(imported.Open(url));
            Assert.Equal(1, imported.Count);
            Assert.Equal(6, ((GeoAnySurface)imported.GetGeometry(1)).GetTriangleNum());
            Assert.Equal(2, TestHost.Ui(() => control.GetScene(0).LayerCount));
            SFeatureCls smoothed = FilterWithForm<SmoothCommand>("SmoothForm", f =>
            {
                var source = TestHost.Find<RalteTec.Desktop.UI.Controls.LayerSelectComboBox>(f, "layerSelectComboBox_SourceCls");
                ListBox list = source.Properties.PopupControl.Controls.OfType<ListBox>().First();
                list.SelectedIndex = list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(imported.ClsName);
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            });
            Assert.NotNull(smoothed);
            Assert.Equal(6, Triangles(smoothed));
            Assert.True(Extent(smoothed, 1).ZMax < 8);
        }

        [Fact]
        public void SkyLine_OfTheView_IsALineClassShownInTheScene()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            TestHost.Click<CreateSkyLine>();
            Scene scene = TestHost.Ui(() => control.GetScene(0));
            Assert.Equal(2, scene.LayerCount);
            var line = (SFeatureCls)scene.GetLayer(1).GetData();
            Assert.Equal(GeomType.Line, line.GeomType);
            Dots3D dots = ((IGeoLine)line.GetGeometry(1)).Get3Dots();
            Assert.Equal(20, Enumerable.Range(0, dots.Count).Max(i => dots.GetItem(i).Z), 6);
        }
    
        // Closed bodies of the height given, one for each region, added as a layer of the scene; as the copy mode says, with no
        // fields (0), the regions' fields (1) or their fields and values (2). The second region's hole stays open in its floor and
        // roof and has walls of its own.
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void BuildFromRegions_ClosedBodies_OfTheHeightGiven_CopyingTheAttributeFieldsOrTheAttributes(int mode)
        {
            SFeatureCls regions;
            GeoPolygon holed = Square(20, 0, 30, 10);
            holed.Append(Square(23, 3, 27, 7).Get(0));
            SceneControl control = OpenScene(VectorLayer(GeomType.Region, out regions, Square(0, 0, 10, 10), holed));
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "岩性", FieldType = RalteTec.GeoObjects.Att.FieldType.CharString, FieldLength = 20 });
            regions.Fields = fields;
            var att = new RalteTec.GeoObjects.Att.Record(regions.Fields);
            att.SetValue("岩性", "砂岩");
            regions.UpdateAtt(1, att);
            OnForm("Create3DModelForm", f =>
            {
                SetValue(f, "buttonEdit_StrHeight", "30");
                TestHost.Find<DevExpress.XtraEditors.CheckEdit>(f, "checkEdit_AddLayer").Checked = true;
                TestHost.Find<DevExpress.XtraEditors.ComboBoxEdit>(f, "comboBoxEdit_TransMode").SelectedIndex = mode;
                Press(f, "simpleButton_OK");
            });
            TestHost.Click<CreateClosedSursByReg>();
            SFeatureCls result = Opened(regions.URL + "_result");
            Assert.NotNull(result);
            Assert.Equal(GeomType.Surface, result.GeomType);
            Assert.Equal(2, result.Count);
            Rect3D body = Extent(result, 1);
            Assert.Equal(30, body.ZMax - body.ZMin, 6);
            Assert.Equal(10, body.XMax - body.XMin, 6);
            var open = (GeoMultiSurface)result.GetGeometry(2);
            Assert.Equal(3, open.GetNum());
            Assert.Equal(new[] { 100.0 - 16, 100 - 16, 0 }, Enumerable.Range(0, 3).Select(i => Math.Round(PlanArea(open.Get(i)), 6)).ToArray());
            Assert.Equal(2 * (4 + 4), open.Get(2).GetTriangleNum());
            Assert.Equal(2, TestHost.Ui(() => control.GetScene(0).LayerCount));
            Assert.Equal(mode == 0 ? -1 : 0, result.Fields.FindField("岩性"));
            if (mode > 0)
                Assert.Equal(mode == 2 ? "砂岩" : null, result.GetAtt(1).GetValue("岩性"));
        }

        /// <summary>The area in plan of the surface's triangles, counter-clockwise positive.</summary>
        private static double PlanArea(GeoAnySurface surface)
        {
            Dots3D p = surface.GetPoints();
            uint[] t = surface.GetTriangles();
            return Enumerable.Range(0, t.Length / 3).Sum(i =>
            {
                Dot3D a = p.GetItem((int)t[3 * i]), b = p.GetItem((int)t[3 * i + 1]), c = p.GetItem((int)t[3 * i + 2]);
                return ((b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X)) / 2;
            });
        }

        [Fact]
        public void BuildFromRegions_IntoAClassNamedInADataset_MakesItInThatDataset()
        {
            SFeatureCls regions;
            OpenScene(VectorLayer(GeomType.Region, out regions, Square(0, 0, 10, 10)));
            DataBase db = Gdb();
            string dataset = NewName(), name = NewName();
            int dsID = db.CreateFds(dataset, 0);
            OnForm("Create3DModelForm", f =>
            {
                SetValue(f, "buttonEdit_StrHeight", "30");
                TestHost.OnDialog<RalteTec.UI.Controls.GDBSaveFileDialog>(d =>
                {
                    var tree = TestHost.Find<TreeView>(d, "treeView_Catalog");
                    TreeNode source = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "RalteTecLocal");
                    source.Expand();
                    TreeNode database = source.Nodes.Cast<TreeNode>().Single(n => n.Text == db.Name);
                    database.Expand();
                    tree.SelectedNode = database.Nodes.Cast<TreeNode>().Single(n => n.Text == dataset);
                    TestHost.Find<Control>(d, "textBox_Name").Text = name;
                    Press(d, "button_OK");
                });
                PressEditButton(f, "buttonEdit_desLayer");
                Press(f, "simpleButton_OK");
            });
            TestHost.Click<CreateClosedSursByReg>();
            int id = db.XClsIsExist(XClsType.SFeatureCls, name);
            Assert.True(id > 0);
            Assert.Contains(id, db.GetXclses(XClsType.SFeatureCls, dsID));
        }

        [Fact]
        public void BuildFromLines_VerticalWalls_OfTheHeightGiven()
        {
            SFeatureCls lines;
            OpenScene(VectorLayer(GeomType.Line, out lines, Ring(0, 0, 50, 0, 50, 40)));
            OnForm("Create3DModelForm", f =>
            {
                SetValue(f, "textEdit_Height", "25");
                Press(f, "simpleButton_OK");
            });
            TestHost.Click<CreateVerticalSursByLine>();
            SFeatureCls result = Opened(lines.URL + "_result");
            Assert.NotNull(result);
            Assert.Equal(1, result.Count);
            Rect3D wall = Extent(result, 1);
            Assert.Equal(25, wall.ZMax - wall.ZMin, 6);
            Assert.Equal(50, wall.XMax - wall.XMin, 6);
        }

        [Fact]
        public void BuildFromLines_WithTheOffsetBoxCleared_BuildsTheWallsWithNoOffset()
        {
            SFeatureCls lines;
            OpenScene(VectorLayer(GeomType.Line, out lines, Ring(0, 0, 50, 0, 50, 40)));
            OnForm("Create3DModelForm", f =>
            {
                SetValue(f, "textEdit_Height", "25");
                SetValue(f, "textEdit_HeightOffSet", "");
                try
                {
                    Press(f, "simpleButton_OK");
                }
                catch
                {
                    f.Close();
                    throw;
                }
            });
            TestHost.Click<CreateVerticalSursByLine>();
            SFeatureCls result = Opened(lines.URL + "_result");
            Assert.NotNull(result);
            Assert.Equal(1, result.Count);
            Assert.Equal(0, Extent(result, 1).ZMin, 6);
        }
    
        [Fact]
        public void BuildFromPickedRegion_ClosedSurfaceInTheActiveModelLayer()
        {
            SFeatureCls regions, surfaces = NewClass(GeomType.Surface);
            var models = new ModelLayer { Name = "models", URL = surfaces.URL, State = LayerState.Active };
            models.AttachData(surfaces);
            SceneControl control = OpenScene(VectorLayer(GeomType.Region, out regions, Square(-10, -10, 10, 10)), models);
            TestHost.Click<CreateClosedSursByPickReg>();
            OnForm("CreateModelForm", f =>
            {
                SetValue(f, "textEdit_Width", "15");
                SetValue(f, "textEdit_Offset", "0");
                Press(f, "simpleButton_OK");
            });
            ClickScene(control, Center(control));
            Assert.True(WaitFor(() => surfaces.Count == 1));
            Rect3D built = Extent(surfaces, 1);
            Assert.Equal(15, built.ZMax - built.ZMin, 6);
            Assert.Equal(20, built.XMax - built.XMin, 6);
        }

        // OK reads the greyed Height box, which keeps its preset value; the picked region is laid flat at the Offset typed, its hole open.
        [Fact]
        public void BuildFromPickedRegion_HorizontalSurfaceAtTheOffsetTyped()
        {
            SFeatureCls regions, surfaces = NewClass(GeomType.Surface);
            var models = new ModelLayer { Name = "models", URL = surfaces.URL, State = LayerState.Active };
            models.AttachData(surfaces);
            GeoPolygon holed = Square(-10, -10, 10, 10);
            holed.Append(Square(2, 2, 6, 6).Get(0));
            SceneControl control = OpenScene(VectorLayer(GeomType.Region, out regions, holed), models);
            TestHost.Click<CreateHorizontalSursByPickReg>();
            OnForm("CreateModelForm", f =>
            {
                SetValue(f, "textEdit_Offset", "7");
                try
                {
                    Press(f, "simpleButton_OK");
                }
                catch
                {
                    // A failing OK leaves the dialog open, and the click on the scene waiting for it.
                    f.Close();
                    throw;
                }
            });
            ClickScene(control, Center(control));
            Assert.True(WaitFor(() => surfaces.Count == 1));
            var surface = (GeoAnySurface)surfaces.GetGeometry(1);
            Assert.Equal(new[] { 7.0, 7 }, new[] { surface.CalRect3D().ZMin, surface.CalRect3D().ZMax });
            Assert.Equal(400 - 16, PlanArea(surface), 6);
        }
    
        [Fact]
        public void CutByAxisPlane_SplitsTheActiveLayerIntoTwoClasses()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            string[] urls = null;
            OnForm("CutSfclsByXYZForm", f =>
            {
                // The plane's slider, moved as a drag moves it, over z -5..25 (the box's range widened by a quarter): 30% is z 4.
                TestHost.Find<DevExpress.XtraEditors.ZoomTrackBarControl>(f, "zoomTrackBarControl").Value = 30;
                urls = new[] { TestHost.Find<Control>(f, "buttonEdit_Result1").Text, TestHost.Find<Control>(f, "buttonEdit_Result2").Text };
                CloseWaitFormWhenDone();
                Press(f, "simpleButton_Cut");
                f.Close();
            });
            TestHost.Click<CutSfclsByXYZ>();
            Assert.True(WaitFor(() => urls != null && Opened(urls[1]) != null && System.Windows.Forms.Application.OpenForms.Cast<Form>().All(x => x.GetType().Name != "CutSfclsByXYZForm")));
            SFeatureCls below = Opened(urls[0]), above = Opened(urls[1]);
            Assert.Equal(0, Extent(below, 1).ZMin, 6);
            Assert.Equal(20, Extent(above, 1).ZMax, 6);
            // The box's sides are cut through at the plane (z 4): the pieces meet there.
            Assert.Equal(4, Extent(below, 1).ZMax, 6);
            Assert.Equal(4, Extent(above, 1).ZMin, 6);
            Assert.Equal(3, TestHost.Ui(() => control.GetScene(0).LayerCount));
        }

        [Fact]
        public void CutByPlaneThroughAB_SplitsTheActiveLayerIntoTwoClasses()
        {
            SFeatureCls cls;
            OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            string[] urls = null;
            OnForm("CutSfclsByABForm", f =>
            {
                SetValue(f, "spinEdit_AX", 0m);
                SetValue(f, "spinEdit_AY", -50m);
                SetValue(f, "spinEdit_BX", 0m);
                SetValue(f, "spinEdit_BY", 50m);
                urls = new[] { TestHost.Find<Control>(f, "buttonEdit_Result1").Text, TestHost.Find<Control>(f, "buttonEdit_Result2").Text };
                CloseWaitFormWhenDone();
                Press(f, "simpleButton_Cut");
                f.Close();
            });
            TestHost.Click<CutSfclsByAB>();
            Assert.True(WaitFor(() => urls != null && Opened(urls[1]) != null && System.Windows.Forms.Application.OpenForms.Cast<Form>().All(x => x.GetType().Name != "CutSfclsByABForm")));
            SFeatureCls left = Opened(urls[0]), right = Opened(urls[1]);
            Assert.Equal(-10, Extent(left, 1).XMin, 6);
            Assert.Equal(10, Extent(right, 1).XMax, 6);
            Assert.Equal(0, Extent(left, 1).XMax, 6);
            Assert.Equal(0, Extent(right, 1).XMin, 6);
        }
    
        /// <summary>Answers a cut form: keeps its result URLs, cuts, waits for the cut and closes the form. Returns the two classes.</summary>
        private static SFeatureCls[] CutWithForm(string formName, Action<Form> fill, Action start)
        {
            string[] urls = null;
            bool closed = false;
            OnForm(formName, f =>
            {
                if (fill != null)
                    fill(f);
                urls = new[] { TestHost.Find<Control>(f, "buttonEdit_Result1").Text, TestHost.Find<Control>(f, "buttonEdit_Result2").Text };
                CloseWaitFormWhenDone();
                Press(f, "simpleButton_Cut");
                f.Close();
                closed = true;
            });
            start();
            Assert.True(WaitFor(() => closed));
            return urls.Select(Opened).ToArray();
        }

        /// <summary>The piece of the box (-10..10 across) a body through it cut out of its top and bottom: narrower than the box.</summary>
        private static void CutOutOfTopAndBottom(SFeatureCls inside)
        {
            Rect3D r = Extent(inside, 1);
            Assert.True(r.XMin > -10 && r.XMax < 10 && r.YMin > -10 && r.YMax < 10, r.XMin + ".." + r.XMax + ", " + r.YMin + ".." + r.YMax);
            Assert.Equal(0, r.ZMin, 6);
            Assert.Equal(20, r.ZMax, 6);
        }

        [Fact]
        public void CutByCylinder_ThePieceInTheCylinderGoesToTheFirstClass()
        {
            SFeatureCls cls;
            OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            SFeatureCls[] results = CutWithForm("CutByCylinderForm", null, () => TestHost.Click<CutSfclsByCylinder>());
            CutOutOfTopAndBottom(results[0]);
            Assert.Equal(20, Extent(results[1], 1).XMax - Extent(results[1], 1).XMin, 6);
        }

        [Fact]
        public void CutByBox_ThePieceInTheBoxGoesToTheFirstClass()
        {
            SFeatureCls cls;
            OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            SFeatureCls[] results = CutWithForm("CutByBoxForm", null, () => TestHost.Click<CutEntityByDrawEntity>());
            CutOutOfTopAndBottom(results[0]);
            Assert.Equal(20, Extent(results[1], 1).XMax - Extent(results[1], 1).XMin, 6);
        }

        // Along X the box's length runs along Y and its width up Z, each by default half the model's extent there.
        [Fact]
        public void CutByBox_AlongX_TheBoxIsHalfTheModelAcrossYAndUpZ()
        {
            SFeatureCls cls;
            OpenScene(BoxLayer(out cls, Box(-10, -20, 0, 10, 20, 10)));
            SFeatureCls[] results = CutWithForm("CutByBoxForm", f => TestHost.Find<DevExpress.XtraEditors.CheckEdit>(f, "checkEdit_X").Checked = true,
                () => TestHost.Click<CutEntityByDrawEntity>());
            Rect3D r = Extent(results[0], 1);
            Assert.Equal(new[] { -10.0, 10, 5, 10 }, new[] { r.YMin, r.YMax, r.ZMin, r.ZMax }.Select(v => Math.Round(v, 6)).ToArray());
        }

        [Fact]
        public void CutByPipe_AlongTheDrawnLine()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            Point c = Center(control);
            Action start = () =>
            {
                TestHost.Click<CutEntityByPipe>();
                ClickScene(control, new Point(c.X - 60, c.Y));
                ClickScene(control, new Point(c.X + 60, c.Y));
                ClickScene(control, new Point(c.X + 60, c.Y), MouseButtons.Right);
            };
            SFeatureCls[] results = CutWithForm("CutByPipeForm", null, start);
            // The tunnel runs through the box's sides: its mouths, cut out of them, go to the first class.
            Rect3D mouths = Extent(results[0], 1);
            Assert.True(mouths.YMin > -10 && mouths.YMax < 10 && mouths.ZMin > 0 && mouths.ZMax < 20);
            Assert.Equal(20, mouths.XMax - mouths.XMin, 6);
            // A second cut is offered names no class has yet, and fills those classes.
            SFeatureCls[] again = CutWithForm("CutByPipeForm", null, start);
            Assert.Empty(again.Where(r => r != null).Select(r => r.URL).Intersect(results.Where(r => r != null).Select(r => r.URL)));
            Assert.Equal(mouths.ZMax, Extent(again[0], 1).ZMax, 6);
        }
    
        /// <summary>Answers the form of result classes with OK; returns (after the job) the two classes.</summary>
        private static Func<SFeatureCls[]> ResultsOf(string formName)
        {
            string[] urls = null;
            OnForm(formName, f =>
            {
                urls = new[] { TestHost.Find<Control>(f, "buttonEdit_Result1").Text, TestHost.Find<Control>(f, "buttonEdit_Result2").Text };
                CloseWaitFormWhenDone();
                Press(f, "simpleButton_OK");
            });
            return () =>
            {
                Assert.True(WaitFor(() => urls != null && System.Windows.Forms.Application.OpenForms.Cast<Form>().All(x => x.GetType().Name != "WaitForm")));
                return urls.Select(Opened).ToArray();
            };
        }

        /// <summary>The two pieces of the box (-10..10 in y) a cut across y gave meet inside it: where the one ends, the other begins.</summary>
        private static void MeetAcrossY(SFeatureCls[] pieces)
        {
            Rect3D a = Extent(pieces[0], 1), b = Extent(pieces[1], 1);
            double at = Math.Min(a.YMax, b.YMax);
            Assert.True(at > -10 && at < 10, at.ToString());
            Assert.Equal(at, Math.Max(a.YMin, b.YMin), 6);
        }

        /// <summary>Draws a line across the scene window through its centre (two clicks, then the right button ends it).</summary>
        private static void DrawLineAcross(SceneControl control)
        {
            Point c = Center(control);
            ClickScene(control, new Point(c.X - 60, c.Y + 5));
            ClickScene(control, new Point(c.X + 60, c.Y + 5));
            ClickScene(control, new Point(c.X + 60, c.Y + 5), MouseButtons.Right);
        }

        [Fact]
        public void CutByDrawnSurface_SplitsTheLayerIntoTheTwoResultClasses()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            Func<SFeatureCls[]> results = ResultsOf("CutSfclsForm");
            TestHost.Click<CutSfclsByDrawSurfaceCmd>();
            DrawLineAcross(control);
            SFeatureCls[] classes = results();
            Assert.True(classes.All(r => r != null && r.Count == 1));
            MeetAcrossY(classes);
        }

        [Fact]
        public void CutPickedModel_ByDrawnSurface()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20), Box(40, 40, 0, 50, 50, 5)));
            Func<SFeatureCls[]> results = ResultsOf("CutFeatureForm");
            TestHost.Click<CutSfclsBySelect>();
            ClickScene(control, Center(control));
            DrawLineAcross(control);
            MeetAcrossY(results());
        }
    
        // The check lists the faulty feature of a layer with a repeated triangle; a clean layer beside it is told to have none,
        // with no feature listed, in a box of the main window's thread (the check runs on a thread of its own, under a progress
        // dialog; a box of that thread takes no clicks).
        [Fact]
        public void TopologyCheck_FindsTheRepeatedTriangle_AndSaysACleanLayerHasNone()
        {
            GeoAnyEntity faulty = Box(-10, -10, 0, 10, 10, 20);
            GeoAnySurface surface = faulty.GetSurface(0);
            surface.Set(surface.GetPoints(), surface.GetTriangles().Concat(new uint[] { 0, 2, 1 }).ToArray(), null, null);
            SFeatureCls cls, clean;
            OpenScene(BoxLayer(out cls, faulty, Box(30, 30, 0, 40, 40, 10)), BoxLayer(out clean, Box(-10, -10, 0, 10, 10, 20)));
            var messages = new string[2];
            bool ofTheMainThread = false;
            int[] faultyFeatures = null;
            OnForm("TopoCheckForm", f =>
            {
                var layers = TestHost.Find<DevExpress.XtraEditors.ImageComboBoxEdit>(f, "imageComboBoxEdit_Layers");
                faultyFeatures = Enumerable.Range(0, 2).Select(i =>
                {
                    layers.SelectedIndex = i;
                    System.Windows.Forms.Timer box = OnForm("MessageBoxForm", m =>
                    {
                        messages[i] = (string)m.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m);
                        ofTheMainThread = !m.InvokeRequired;
                        m.Close();
                    });
                    CloseWaitFormWhenDone();
                    Press(f, "simpleButton_Check");
                    box.Dispose();
                    return TestHost.Find<DevExpress.XtraTreeList.TreeList>(f, "treeList_OID").Nodes.Count;
                }).ToArray();
                f.Close();
            });
            TestHost.Click<TopoCheckSfcls>();
            Assert.True(WaitFor(() => faultyFeatures != null));
            string none = (string)typeof(TopoCheckSfcls).Assembly.GetType("RalteTec.TDEEditor.Plugin.Properties.Resources")
                .GetProperty("String_NoneErrorInfo", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            Assert.Equal(new[] { 1, 0 }, faultyFeatures);
            Assert.Equal(new[] { null, none }, messages);
            Assert.True(ofTheMainThread);
        }

        // Process with the first error row focused, as Check leaves it, repairs the body (a repeated point, an unused point, a
        // repeated and a degenerate triangle: 10 -> 8 points, 14 -> 12 triangles) and leaves the error list empty, no row focused.
        [Fact]
        public void TopologyProcess_WithTheFirstErrorRowFocused_RepairsTheBody()
        {
            GeoAnyEntity faulty = Box(-10, -10, 0, 10, 10, 20);
            GeoAnySurface surface = faulty.GetSurface(0);
            Dots3D dots = surface.GetPoints();
            dots.Append(10, 10, 0);
            dots.Append(0, 0, 50);
            surface.Set(dots, surface.GetTriangles().Concat(new uint[] { 0, 8, 1, 0, 8, 2 }).ToArray(), null, null);
            SFeatureCls cls;
            OpenScene(BoxLayer(out cls, faulty));
            object[] after = null;
            OnForm("TopoCheckForm", f =>
            {
                var errors = TestHost.Find<DevExpress.XtraTreeList.TreeList>(f, "treeList_Errors");
                CloseWaitFormWhenDone();
                Press(f, "simpleButton_Check");
                Assert.Same(errors.Nodes[0], errors.FocusedNode);
                CloseWaitFormWhenDone();
                Press(f, "simpleButton_Process");
                GeoAnySurface repaired = ((GeoAnyEntity)cls.GetGeometry(1)).GetSurface(0);
                after = new object[] { repaired.GetPoints().Count, repaired.GetTriangleNum(), errors.Nodes.Count, errors.FocusedNode };
                f.Close();
            });
            TestHost.Click<TopoCheckSfcls>();
            Assert.True(WaitFor(() => after != null));
            Assert.Equal(new object[] { 8, 12, 0, null }, after);
        }
    
        /// <summary>A terrain layer over a grid file: a round hill 100 high at (0,0) on a 200 x 200 plain at height 0.</summary>
        private static TerrainLayer Hill()
        {
            string file = TempFile("hill.asc");
            var text = new System.Text.StringBuilder("ncols 40\nnrows 40\nxllcorner -100\nyllcorner -100\ncellsize 5\n");
            for (int r = 0; r < 40; r++)
            {
                for (int c = 0; c < 40; c++)
                {
                    double x = -100 + c * 5 + 2.5, y = 100 - r * 5 - 2.5;
                    double h = Math.Max(0, 100 - Math.Sqrt(x * x + y * y) * 2);
                    text.Append(h.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture)).Append(' ');
                }
                text.Append('\n');
            }
            File.WriteAllText(file, text.ToString());
            return new TerrainLayer { Name = "hill", URL = file, State = LayerState.Visible };
        }

        /// <summary>The result line the scene window shows at its foot.</summary>
        private static string ResultText(SceneControl control)
        {
            return TestHost.Ui(() => control.Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault() ?? "");
        }

        /// <summary>Clicks the points (scene x, y of the view OpenScene sets), then ends with the right button, in one step of the
        /// window (the view is not laid out again within it); returns the scene points of the pixels clicked.</summary>
        private static Dot3D[] ClickPoints(SceneControl control, bool end, params int[] xy)
        {
            return TestHost.Ui(() =>
            {
                double scale = Math.Min(control.Width, control.Height) / 200.0;
                Point[] at = Enumerable.Range(0, xy.Length / 2).Select(i => new Point(control.Width / 2 + (int)Math.Round(xy[2 * i] * scale), control.Height / 2 - (int)Math.Round(xy[2 * i + 1] * scale))).ToArray();
                Dot3D[] clicked = at.Select(p => control.WpToLp(p.X, p.Y)).ToArray();
                foreach (Point p in at)
                    TestHost.Click(control, p, MouseButtons.Left);
                if (end)
                    TestHost.Click(control, at[0], MouseButtons.Right);
                return clicked;
            });
        }

        [Fact]
        public void Slope_OfTheDrawnRegion_IsShown()
        {
            SceneControl control = OpenScene(Hill());
            TestHost.Click<GradeAnalyze>();
            ClickPoints(control, true, -60, -60, 60, -60, 60, 60, -60, 60);
            string text = ResultText(control);
            Assert.True(text.StartsWith("Slope: mean"), text);
        }

        [Fact]
        public void Aspect_OfTheDrawnRegion_IsShown()
        {
            SceneControl control = OpenScene(Hill());
            TestHost.Click<SlopeDirectionAnalyze>();
            ClickPoints(control, true, -60, -60, 60, -60, 60, 60, -60, 60);
            string text = ResultText(control);
            Assert.True(text.StartsWith("Aspect: mean"), text);
        }

        [Fact]
        public void PointQuery_GivesTheTerrainHeightThere()
        {
            SceneControl control = OpenScene(Hill());
            TestHost.Click<SingleDotInfoQuery>();
            ClickPoints(control, false, 0, 0);
            string text = ResultText(control);
            double z = double.Parse(text.Split(new[] { "Z " }, StringSplitOptions.None)[1].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
            Assert.True(z > 90, text);
        }

        // A raster class of the catalog dropped on a scene in the workspace tree is the scene's terrain, kept over Save and Open: a
        // ramp rising 1 in 1 eastwards (x + 78 at each cell centre) gives its height, slope 45 and aspect 270 where the query clicks.
        [Fact]
        public void RasterClassDroppedOnTheSceneInTheTree_IsItsTerrain_KeptOverSaveAndOpen()
        {
            string grid = TempFile("ramp.asc");
            File.WriteAllText(grid, "ncols 40\nnrows 30\nxllcorner -80\nyllcorner -60\ncellsize 4\n"
                + string.Concat(Enumerable.Repeat(string.Join(" ", Enumerable.Range(0, 40).Select(c => c * 4)) + "\n", 30)));
            DataBase db = TestHost.NewDb("t67");
            string url = db.URL + "/ras/" + Path.GetFileNameWithoutExtension(grid);
            TestHost.OnFileDialog(grid);
            Assert.True((bool)TestHost.Ui(() => new RalteTec.DataConvert.ImExportFunction().Invoke(App, "DataImport \"Grid|*.asc\" \"" + db.URL + "/ras/*\" \"True\"")));
            SceneControl control = OpenScene();
            Scene scene = TestHost.Ui(() => App.Document.GetScenes().GetScene(0));
            RalteTec.Desktop.UI.Controls.WorkSpaceTree tree = RalteTec.WorkSpace.WorkSpacePanel.Tree;
            TestHost.Ui(() =>
            {
                tree.FocusedNode = tree.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => n.Tag == scene);
                Rectangle node = ((TreeView)tree).SelectedNode.Bounds;
                Point at = tree.PointToScreen(new Point(node.X + 2, node.Y + node.Height / 2));
                TestHost.Call(tree, "OnDragDrop", new DragEventArgs(new DataObject(url), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            });
            Assert.IsType<TerrainLayer>(TestHost.Ui(() => scene.GetLayer(0)));
            TestHost.Click<SingleDotInfoQuery>();
            Dot3D clicked = ClickPoints(control, false, 20, 10)[0];
            Assert.InRange(Number(ResultText(control), "Z "), clicked.X + 78 - 0.006, clicked.X + 78 + 0.006);
            Assert.Contains("slope 45  aspect 270", ResultText(control));
            string path = TempFile(".mapx");
            TestHost.Ui(() => App.Document.SaveAs(path));
            TestHost.Click<RalteTec.WorkSpace.Plugin.CmdClose>();
            TestHost.OnFileDialog(path);
            TestHost.Click<RalteTec.WorkSpace.Plugin.CmdOpen>();
            G3DLayer read = TestHost.Ui(() => App.Document.GetScenes().GetScene(0).GetLayer(0));
            Rect3D extent = TestHost.Ui(() => Assert.IsType<TerrainLayer>(read).GetExtent());
            Assert.Equal(new[] { -80.0, -60, 0, 80, 60, 156 }, new[] { extent.XMin, extent.YMin, extent.ZMin, extent.XMax, extent.YMax, extent.ZMax });
        }

        [Theory]
        [InlineData(new[] { -90, 0, 90, 0 }, "The two points do not see each other")]
        [InlineData(new[] { -90, -90, -90, 90 }, "The two points see each other")]
        public void TwoPointVisibility_AcrossTheHillIsBlocked_OnOpenGroundClear(int[] points, string result)
        {
            SceneControl control = OpenScene(Hill());
            TestHost.Click<IsEyeableOfTwoDots>();
            ClickPoints(control, false, points);
            Assert.Equal(result, ResultText(control));
        }
    
        [Fact]
        public void TwoPointVisibility_ClickedAgain_TakesTheFirstResultOff()
        {
            SceneControl control = OpenScene(Hill());
            Func<int> graphics = () => TestHost.Ui(() => ((IEnumerable<Graphics3D>)Internal(control, "GraphicsList")).Count());
            int before = graphics();
            TestHost.Click<IsEyeableOfTwoDots>();
            ClickPoints(control, false, -90, 0, 90, 0);
            Assert.True(graphics() > before);
            TestHost.Click<IsEyeableOfTwoDots>();
            Assert.Equal(before, graphics());
        }

        /// <summary>Opens an analysis form with the command and answers it (on the UI thread), then waits for the answer.</summary>
        private static void OpenForm<TCommand>(string formName, Action<Form> answer) where TCommand : class, ICommand
        {
            bool answered = false;
            OnForm(formName, f =>
            {
                answer(f);
                answered = true;
            });
            TestHost.Click<TCommand>();
            Assert.True(WaitFor(() => answered));
        }

        private static double Number(string text, string label)
        {
            string rest = text.Substring(text.IndexOf(label, StringComparison.Ordinal) + label.Length).Trim();
            return double.Parse(rest.Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Flood_ToTheHeightGiven_CoversTheLowGroundOfTheRegion_InTheColourPicked()
        {
            SceneControl control = OpenScene(Hill());
            Form form = null;
            OpenForm<FloodAnalyze>("FloodAnalyzeForm", f => form = f);
            // The water level is typed through the keyboard straight after the colour is picked, its box holding the focus (its
            // text selected, as Ctrl+A does).
            var level = TestHost.Ui(() => TestHost.Find<DevExpress.XtraEditors.SpinEdit>(form, "spinEdit_Height"));
            TestHost.Ui(() => level.Focus());
            TestHost.Ui(() =>
            {
                NumericUpDown box = level.Controls.OfType<NumericUpDown>().Single();
                box.Select(0, box.Text.Length);
            });
            TestHost.PickColor(TestHost.Ui(() => TestHost.Find<RalteTec.Desktop.UI.Controls.ColorSelectComboBox>(form, "colorSelectComboBox1")), 2);
            Control focused = TestHost.Ui(() => TestHost.Descendants(form).First(c => c.Focused));
            foreach (char key in "50\t")
                TestHost.Post(focused, 0x100, (IntPtr)key, IntPtr.Zero);
            Assert.True(WaitFor(() => !level.ContainsFocus), TestHost.Ui(() => level.Text));
            Assert.Equal(50m, TestHost.Ui(() => level.Value));
            TestHost.Ui(() => Press(form, "simpleButton_SelAnalyzeArea"));
            ClickPoints(control, true, -60, -60, 60, -60, 60, 60, -60, 60);
            double area = Number(ResultText(control), "Flooded area:");
            Assert.True(area > 0 && area < 14400, ResultText(control));
            int blue = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary().GetColorLibrary().GetColor(2).ToArgb();
            Assert.True(TestHost.Ui(() =>
            {
                using (var shown = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(shown, new Rectangle(Point.Empty, control.Size));
                    return Enumerable.Range(0, shown.Width * shown.Height).Any(i => shown.GetPixel(i % shown.Width, i / shown.Width).ToArgb() == blue);
                }
            }));
        }

        [Fact]
        public void CutFill_AtTheHeightGiven_GivesCutAndFill()
        {
            SceneControl control = OpenScene(Hill());
            OpenForm<GavageCal>("CutFillCubicCalForm", f =>
            {
                SetValue(f, "spinEdit_Height", 50m);
                Press(f, "simpleButton_AnalyzeArea");
            });
            ClickPoints(control, true, -60, -60, 60, -60, 60, 60, -60, 60);
            string text = ResultText(control);
            Assert.True(Number(text, "Cut:") > 0 && Number(text, "Fill:") > 0, text);
        }

        [Fact]
        public void Viewshed_FromThePointPicked_CountsTheVisibleCells()
        {
            SceneControl control = OpenScene(Hill());
            OpenForm<EyeableRangeAnalyze>("ViewshedForm", f => Press(f, "simpleButton_SelViewPnt"));
            ClickPoints(control, false, -90, 0);
            string text = ResultText(control);
            Assert.StartsWith("Visible cells:", text);
            double seen = Number(text, "Visible cells:");
            Assert.True(seen > 0 && seen < 1600, text);
            // A later click is the new viewpoint: on the hill's slope the hill hides more of the ground.
            ClickPoints(control, false, -20, -30);
            Assert.True(Number(ResultText(control), "Visible cells:") < seen, ResultText(control));
        }

        [Fact]
        public void DynamicViewshed_AlongTheDrawnRoute()
        {
            SceneControl control = OpenScene(Hill());
            OpenForm<DynamicViewShedAnalyze>("DynamicViewShedAnalyzeForm", f => Press(f, "simpleButton_SelPath"));
            ClickPoints(control, true, -90, -90, -90, 90);
            TestHost.Ui(() => Press(System.Windows.Forms.Application.OpenForms.Cast<Form>().First(x => x.GetType().Name == "DynamicViewShedAnalyzeForm"), "simpleButton_Start"));
            Assert.True(Number(ResultText(control), "Cells seen along the route:") > 0, ResultText(control));
        }
    
        private static object Internal(SceneControl control, string property)
        {
            return TestHost.Ui(() => typeof(SceneControl).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control, null));
        }

        [Fact]
        public void TerrainSection_AlongTheDrawnLine()
        {
            SceneControl control = OpenScene(Hill());
            OnForm("TerrCutInfoForm", f => Press(f, "simpleButton_OK"));
            TestHost.Click<TerrainSectionAnalyze>();
            ClickPoints(control, true, -90, 0, 90, 0);
            string text = ResultText(control);
            Assert.StartsWith("Section: length", text);
            Assert.True(Number(text, "heights") >= 0 && text.Contains(" to 9"), text);
        }

        [Fact]
        public void TerrainSection_LineWidthLeftEmpty_DrawsTheSection()
        {
            SceneControl control = OpenScene(Hill());
            OnForm("TerrCutInfoForm", f =>
            {
                SetValue(f, "textEdit_LinWidth", "");
                try
                {
                    Press(f, "simpleButton_OK");
                }
                finally
                {
                    f.Close();
                }
            });
            TestHost.Click<TerrainSectionAnalyze>();
            Assert.True(WaitFor(() => true));
            ClickPoints(control, true, -90, 0, 90, 0);
            Assert.StartsWith("Section: length", ResultText(control));
        }

        [Fact]
        public void SurfaceDistance_OverTheHill_IsLongerThanTheStraightLine()
        {
            SceneControl control = OpenScene(Hill());
            OnForm("DistanceMeasureForm", f => Press(f, "simpleButton_OK"));
            TestHost.Click<TerrainSurdistanceCal>();
            ClickPoints(control, true, -90, 0, 90, 0);
            string text = ResultText(control);
            // The dialog's own choice, the surface distance: measured over the ground, and named so.
            Assert.StartsWith("Length (Surface):", text);
            double length = Number(text, "):");
            Assert.True(length > 180 && length < 400, text);
        }

        [Fact]
        public void Area_OfTheDrawnRegion()
        {
            SceneControl control = OpenScene(Hill());
            OnForm("AreaMeasureForm", f => Press(f, "simpleButton_OK"));
            TestHost.Click<AreaMeasureAnalyze>();
            Dot3D[] clicked = ClickPoints(control, true, -50, -50, 50, -50, 50, 50, -50, 50);
            string text = ResultText(control);
            Assert.StartsWith("Area (Horizontal):", text);
            // The square the clicked pixels give in the scene: a side of about 100, less or more what rounding to whole
            // pixels makes of it on this screen.
            Assert.Equal((clicked[2].X - clicked[0].X) * (clicked[2].Y - clicked[0].Y), Number(text, "):"), 2);
        }

        // Sunlight: the altitude and azimuth set in its settings window in plane mode are where the scene is lit from.
        [Fact]
        public void SunLight_AnglesSetInPlaneMode_AreWhereTheSceneIsLitFrom()
        {
            SceneControl control = OpenScene(Hill());
            Form settings = null;
            OnForm("SunLightInfoForm", f =>
            {
                settings = f;
                TestHost.Find<DevExpress.XtraEditors.CheckEdit>(f, "checkEdit_IsPlaneMode").Checked = true;
                SetValue(f, "spinEdit_Altitude", 30m);
                SetValue(f, "spinEdit_Azimuth", 120m);
            });
            TestHost.Click<SunLightAnalyze>();
            Func<double[]> direction = () => TestHost.Ui(() => (double[])Internal(control, "SunDirection"));
            bool lit = WaitFor(() => direction() != null && direction()[0] == 30 && direction()[1] == 120);
            TestHost.Ui(() => settings.Close());
            Assert.True(lit, string.Join(", ", direction() ?? new double[0]));
        }

        [Fact]
        public void Explode_MovesTheModelsApart_AndResetPutsThemBack()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-30, -10, 0, -10, 10, 20), Box(10, -10, 0, 30, 10, 20)));
            OnForm("BombParamForm", f => Press(f, "simpleButton_OK"));
            TestHost.Click<BombToolAnalyze>();
            var offsets = (System.Collections.IDictionary)Internal(control, "Offsets");
            Assert.True(WaitFor(() => offsets.Count == 2));
            TestHost.Click<BombToolReSet>();
            Assert.Equal(0, offsets.Count);
        }

        // The explosion settings typed into their boxes as a user types them; the dialog is cancelled if OK leaves it open.
        private static void ExplodeWithTyped(string box, string text)
        {
            OnForm("BombParamForm", f =>
            {
                TestHost.Find<DevExpress.XtraEditors.TextEdit>(f, box).Controls.OfType<TextBox>().First().Text = text;
                try
                {
                    Press(f, "simpleButton_OK");
                }
                finally
                {
                    if (f.DialogResult != DialogResult.OK)
                        f.DialogResult = DialogResult.Cancel;
                }
            });
            TestHost.Click<BombToolAnalyze>();
        }

        [Fact]
        public void Explode_WithTheRadialScaleBoxEmptied_KeepsTheScaleAndMovesTheModelsApart()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-30, -10, 0, -10, 10, 20), Box(10, -10, 0, 30, 10, 20)));
            ExplodeWithTyped("textEdit_RadioScale", "");
            var offsets = (System.Collections.IDictionary)Internal(control, "Offsets");
            Assert.True(WaitFor(() => offsets.Count == 2));
            Assert.Equal(2.0f, TestHost.Field<BombInfo>(TestHost.Plugin<BombToolAnalyze>(), "info").RadioScale);
        }

        [Fact]
        public void Explode_ADecimalFrameCountTyped_IsRefusedInTheBox_AndOKStartsTheExplosion()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-30, -10, 0, -10, 10, 20), Box(10, -10, 0, 30, 10, 20)));
            ExplodeWithTyped("textEdit_FrameNum", "2.5");
            var offsets = (System.Collections.IDictionary)Internal(control, "Offsets");
            Assert.True(WaitFor(() => offsets.Count == 2));
            Assert.Equal(20, TestHost.Field<BombInfo>(TestHost.Plugin<BombToolAnalyze>(), "info").BombFrameNum);
        }

        [Fact]
        public void ClearAnalysis_EndsTheToolAndTakesItsResultOff()
        {
            SceneControl control = OpenScene(Hill());
            TestHost.Click<SingleDotInfoQuery>();
            ClickPoints(control, false, 0, 0);
            Assert.NotEqual("", ResultText(control));
            TestHost.Click<ClearAnalyzeTool>();
            Assert.Null(TestHost.Ui(() => control.GetActiveTool()));
            Assert.Equal("", ResultText(control));
        }
    
        /// <summary>A model layer (active) over a surface class with one n x n grid surface over -50..50: flat at 0 but for a
        /// spike 50 high in the middle.</summary>
        private static ModelLayer SpikedGrid(out SFeatureCls cls, int n = 10)
        {
            var dots = new Dots3D();
            for (int j = 0; j <= n; j++)
                for (int i = 0; i <= n; i++)
                    dots.Append(-50 + 100.0 * i / n, -50 + 100.0 * j / n, i == n / 2 && j == n / 2 ? 50 : 0);
            var triangles = new List<uint>();
            for (int j = 0; j < n; j++)
                for (int i = 0; i < n; i++)
                {
                    uint a = (uint)(j * (n + 1) + i), b = a + 1, c = a + (uint)(n + 1), d = c + 1;
                    triangles.AddRange(new[] { a, b, d, a, d, c });
                }
            var surface = new GeoAnySurface();
            surface.Set(dots, triangles.ToArray(), null, null);
            cls = NewClass(GeomType.Surface);
            cls.Append(surface, null, new RalteTec.GeoObjects.Info.SurfaceInfo());
            var layer = new ModelLayer { Name = "grid", URL = cls.URL, State = LayerState.Active };
            layer.AttachData(cls);
            return layer;
        }

        /// <summary>Answers a filter form (smooth, subdivide, simplify) with its source layer and a new result class (given after
        /// the other choices, as choosing a source layer proposes one); returns the result class once the form is done.</summary>
        private static SFeatureCls FilterWithForm<TCommand>(string formName, Action<Form> fill = null) where TCommand : class, ICommand
        {
            string url = Gdb().URL + "/sfcls/" + NewName();
            OnForm(formName, f =>
            {
                if (fill != null)
                    fill(f);
                SetValue(f, "buttonEdit_ResultCls", url);
                CloseWaitFormWhenDone();
                Press(f, "simpleButton_OK");
            });
            TestHost.Click<TCommand>();
            Assert.True(WaitFor(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().All(x => x.GetType().Name != formName && x.GetType().Name != "WaitForm")));
            return Opened(url);
        }

        [Fact]
        public void Smooth_LowersTheSpike_KeepingTheTriangles_AndItsLayerChooserShowsTheLayerNameWhole()
        {
            SFeatureCls cls;
            ModelLayer layer = SpikedGrid(out cls);
            layer.Name = "lenses6_result";
            OpenScene(layer);
            bool drawnWhole = false;
            SFeatureCls result = FilterWithForm<SmoothCommand>("SmoothForm", f =>
            {
                // The chooser's list draws the name on its line as on a line three times as high: its underscore is not cut off.
                var list = (ListBox)TestHost.Find<RalteTec.Desktop.UI.Controls.LayerSelectComboBox>(f, "layerSelectComboBox_SourceCls").Properties.PopupControl.Controls[0];
                Func<Bitmap> draw = () =>
                {
                    var bitmap = new Bitmap(list.Width, list.Height);
                    list.DrawToBitmap(bitmap, new Rectangle(Point.Empty, list.Size));
                    return bitmap;
                };
                int height = list.ItemHeight;
                Bitmap onItsLine = draw();
                list.ItemHeight = 3 * height;
                Bitmap onATallLine = draw();
                list.ItemHeight = height;
                drawnWhole = Enumerable.Range(0, list.Width).All(x => Enumerable.Range(0, list.Height).All(y => onItsLine.GetPixel(x, y) == onATallLine.GetPixel(x, y)));
            });
            Assert.True(drawnWhole);
            Assert.NotNull(result);
            Assert.Equal(200, Triangles(result));
            Assert.True(Extent(result, 1).ZMax < 50);
        }

        [Fact]
        public void Subdivide_Simple_SplitsEachTriangleIntoFour()
        {
            SFeatureCls cls;
            OpenScene(SpikedGrid(out cls));
            SFeatureCls result = FilterWithForm<SubdivisionCommand>("SubdivisionForm", f => TestHost.Find<DevExpress.XtraEditors.ComboBoxEdit>(f, "comboBoxEdit_SubdivisionAlgorithm").SelectedIndex = 1);
            // The simple subdivision splits each of the 200 triangles into four at its edges' midpoints; the spike's top stays.
            Assert.Equal(800, Triangles(result));
            Assert.Equal(50, Extent(result, 1).ZMax, 6);
        }

        [Fact]
        public void Simplify_AtHalf_KeepsHalfTheTriangles()
        {
            SFeatureCls cls;
            OpenScene(SpikedGrid(out cls));
            SFeatureCls result = FilterWithForm<SimplifyCommand>("SimplifyForm", f => SetValue(f, "spinEdit_Rate", 50m));
            // Half of the 200 triangles are kept (an edge collapsed on the border takes one triangle with it, inside two).
            Assert.InRange(Triangles(result), 99, 100);
        }
    
        private static void DoubleClickScene(SceneControl control, Point point)
        {
            TestHost.Ui(() => typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 2, point.X, point.Y, 0) }));
        }

        private static Control InMainWindow(string typeName)
        {
            return TestHost.Descendants(TestHost.App).FirstOrDefault(c => c.GetType().Name == typeName);
        }

        [Fact]
        public void PathFly_AlongTheDoubleClickedNodes_MovesTheView()
        {
            SceneControl control = OpenScene(Hill());
            TestHost.Click<PathFlyCommand>();
            Control fly = TestHost.Ui(() => InMainWindow("PathFlyCtrl"));
            Assert.NotNull(fly);
            TestHost.Ui(() => TestHost.Find<DevExpress.XtraEditors.CheckEdit>(fly, "checkEdit_ShowPath").Checked = true);
            Point c = Center(control);
            DoubleClickScene(control, new Point(c.X - 100, c.Y));
            DoubleClickScene(control, new Point(c.X + 100, c.Y));
            double x0 = 0, y0 = 0, z0 = 0, h = 0, t = 0;
            TestHost.Ui(() => control.GetViewPos(ref x0, ref y0, ref z0, ref h, ref t));
            TestHost.Ui(() => Press(fly, "simpleButton_StartEndFly"));
            Assert.True(WaitFor(() =>
            {
                double x = 0, y = 0, z = 0, hh = 0, tt = 0;
                control.GetViewPos(ref x, ref y, ref z, ref hh, ref tt);
                return Math.Abs(x - x0) > 1;
            }));
        }
    
        // Fly manager: keys typed after a click on a path node's cell go into it, its first key opening the cell's editor: numbers
        // with Tab between the cells are the node's position, one in its spin cell its turn angle, one in its height cell (after the
        // spin cell's editor closed and a dialog, the path's save dialog, has closed) its height, Return closing each editor with
        // its value posted and the grid keeping the keys.
        [Fact]
        public void PathFly_NumbersTypedAfterAClickOnANodesCells_AreTheNodesPositionAngleAndHeight()
        {
            OpenScene(Hill());
            TestHost.Click<PathFlyCommand>();
            Control fly = TestHost.Ui(() => InMainWindow("PathFlyCtrl"));
            TestHost.Ui(() => ClickBarItem(fly, "barBtnItem_Add"));
            DataGridView grid = TestHost.Ui(() => TestHost.Find<Control>(fly, "gridControl1").Controls.OfType<DataGridView>().Single());
            Func<RalteTec.G3DAnalysis.PathFly.PathFlyNodeInfo> node = () =>
                ((List<RalteTec.G3DAnalysis.PathFly.PathFlyNodeInfo>)fly.GetType().GetField("nodeInfoLst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fly))[0];
            ClickCell(grid, 0, 0);
            TestHost.Type(fly, "250\t180\t");
            Assert.True(WaitFor(() => node().Pos.X == 250 && node().Pos.Y == 180));
            ClickCell(grid, 3, 0);
            TestHost.Type(fly, "130\r");
            Assert.True(WaitFor(() => node().RotateAngle == 130f));
            TestHost.OnFileDialog(TempFile(".pat"));
            TestHost.Ui(() => Press(fly, "simpleButton_Save"));
            ClickCell(grid, 2, 0);
            TestHost.Type(fly, "58\r");
            Assert.True(WaitFor(() => grid.Focused && !grid.Controls.OfType<DevExpress.XtraEditors.TextEdit>().Any()));
            Assert.Equal(58.0, TestHost.Ui(() => node().Pos.Z));
        }

        /// <summary>Clicks the grid's cell (a press and a release of the left button, as window messages).</summary>
        private static void ClickCell(DataGridView grid, int column, int row)
        {
            TestHost.Ui(() =>
            {
                Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
                IntPtr at = (IntPtr)((cell.Y + cell.Height / 2) << 16 | (cell.X + cell.Width / 2));
                foreach (int message in new[] { 0x201, 0x202 })
                    TestHost.SendMessage(grid, message, (IntPtr)(message == 0x201 ? 1 : 0), at);
            });
        }

        private static void ClickBarItem(Control owner, string field)
        {
            var item = (DevExpress.XtraBars.BarItem)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
            item.PerformClick();
        }

        [Fact]
        public void Particles_RainAddedWhereClicked_IsARenderElementOfTheScene()
        {
            SceneControl control = OpenScene(Hill());
            TestHost.Click<ParticleManageCommand>();
            TestHost.Ui(() => ClickBarItem(InMainWindow("ParticleManageCtrl"), "barButtonItem_Rain"));
            AnswerMessageBox(DialogResult.OK);
            ClickScene(control, Center(control));
            Scene scene = TestHost.Ui(() => control.GetScene(0));
            Assert.True(WaitFor(() => scene.GetRenderElementNum(0) == 1));
            var rain = (ParticleElement)scene.GetRenderElement(0, 0);
            Assert.Equal(DefParticleType.Rain, rain.TemplateType);
            Assert.True(Math.Abs(rain.Position.X) < 2 && Math.Abs(rain.Position.Y) < 2);
        }

        [Fact]
        public void Water_AddedWhereClicked_IsARenderElementOfTheScene()
        {
            SceneControl control = OpenScene(Hill());
            TestHost.Click<WaterEffectManage>();
            TestHost.Ui(() => ClickBarItem(InMainWindow("WaterManageCtrl"), "barButtonItem_Add"));
            AnswerMessageBox(DialogResult.OK);
            ClickScene(control, Center(control));
            Scene scene = TestHost.Ui(() => control.GetScene(0));
            Assert.True(WaitFor(() => scene.GetRenderElementNum(1) == 1));
            Assert.IsType<WaterElement>(scene.GetRenderElement(1, 0));
        }
    
        [Fact]
        public void LinkSceneWithMap_MovingTheSceneMovesTheMap()
        {
            RalteTec.GISControl.MapControl map = null;
            TestHost.Ui(() =>
            {
                App.Document.Close(false);
                App.Document.New();
                var points = NewClass(GeomType.Point);
                points.Append(new Dot(0, 0), null, null);
                points.Append(new Dot(100, 50), null, null);
                var layer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = "points", URL = points.URL };
                layer.AttachData(points);
                var m = new Map { Name = "map1" };
                m.Append(layer);
                App.Document.GetMaps().Append(m);
                App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewMap", m);
                map = ((IMapContentsView)App.ActiveContentsView).MapControl;
                var scene = new Scene { Name = "scene1" };
                scene.Append(Hill());
                App.Document.GetScenes().Append(scene);
                App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewScene", scene);
            });
            SceneControl control = TestHost.Ui(() => ((ISceneContentsView)App.ActiveContentsView).SceneControl);
            OnForm("SceneReferForm", f =>
            {
                var edit = TestHost.Find<DevExpress.XtraEditors.ImageComboBoxEdit>(f, "imageComboBoxEdit_Map");
                for (int i = 0; i < edit.Properties.Items.Count; i++)
                {
                    if (edit.Properties.Items[i].Value == map)
                        edit.SelectedIndex = i;
                }
                Press(f, "simpleButton_OK");
            });
            TestHost.Click<SceneReferMap>();
            TestHost.Ui(() => control.SetViewRect(new Rect3D(1000, 1000, 0, 1200, 1200, 10)));
            Rect shown = TestHost.Ui(() => map.DispRect);
            Assert.Equal(1100, (shown.XMin + shown.XMax) / 2, 0);
            Assert.Equal(1100, (shown.YMin + shown.YMax) / 2, 0);
        }

        [Fact]
        public void SetSceneRelation_ThePickedSceneFollowsTheMapAndMovesIt_UntilNoneIsPicked()
        {
            IMapContentsView mapView = null;
            TestHost.Ui(() =>
            {
                App.Document.Close(false);
                App.Document.New();
                var points = NewClass(GeomType.Point);
                points.Append(new Dot(0, 0), null, null);
                points.Append(new Dot(200, 100), null, null);
                var layer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = "points", URL = points.URL };
                layer.AttachData(points);
                var m = new Map { Name = "map1" };
                m.Append(layer);
                App.Document.GetMaps().Append(m);
                App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewMap", m);
                mapView = (IMapContentsView)App.ActiveContentsView;
            });
            RalteTec.GISControl.MapControl map = mapView.MapControl;
            string caption = new SceneReferPlugin().Caption;
            TestHost.Ui(() => TestHost.App.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == "Windows")
                .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick());
            var tree = TestHost.Find<DevExpress.XtraTreeList.TreeList>(TestHost.Ui(() => TestHost.Plugin<SceneReferPlugin>().ChildHWND), "treeList1");
            try
            {
                // The scene view is opened once the dock is there.
                SceneControl scene = TestHost.Ui(() =>
                {
                    var s = new Scene { Name = "scene1" };
                    s.Append(Hill());
                    App.Document.GetScenes().Append(s);
                    App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewScene", s);
                    return ((ISceneContentsView)App.ActiveContentsView).SceneControl;
                });
                Assert.Equal("None", PickInSceneCell(tree, mapView, "scene1"));
                // The scene's view: its centre and the width it shows.
                Func<double[]> sceneCentre = () => TestHost.Ui(() =>
                {
                    double x = 0, y = 0, z = 0, heading = 0, tilt = 0;
                    scene.GetViewPos(ref x, ref y, ref z, ref heading, ref tilt);
                    return new[] { x, y, scene.WpToLp(scene.Width, 0).X - scene.WpToLp(0, 0).X };
                });
                Func<double[]> mapCentre = () => TestHost.Ui(() => new[] { (map.DispRect.XMin + map.DispRect.XMax) / 2, (map.DispRect.YMin + map.DispRect.YMax) / 2 });

                // The map zoomed in with its tool at a point off its centre: the scene is centred where the map now is.
                TestHost.Ui(() => App.PluginContainer.ActiveContentsView(mapView));
                TestHost.Click<RalteTec.WorkSpace.Plugin.ZoomIn>();
                TestHost.Ui(() => TestHost.Click(map, new Point(map.Width / 4, map.Height / 4)));
                double[] zoomed = mapCentre();
                Assert.Equal(zoomed, sceneCentre(), new CentreComparer());

                // The scene dragged: the map is centred where the scene now is.
                TestHost.Ui(() => App.PluginContainer.ActiveContentsView(App.PluginContainer.ContentsViews.Values.OfType<ISceneContentsView>().First(v => v.SceneControl == scene)));
                TestHost.Ui(() =>
                {
                    Point from = new Point(scene.Width / 2, scene.Height / 2);
                    TestHost.Mouse(scene, "OnMouseDown", from);
                    TestHost.Mouse(scene, "OnMouseMove", new Point(from.X + 40, from.Y + 30));
                    TestHost.Mouse(scene, "OnMouseUp", new Point(from.X + 40, from.Y + 30));
                });
                double[] dragged = sceneCentre();
                Assert.NotEqual(zoomed, dragged, new CentreComparer());
                Assert.Equal(dragged, mapCentre(), new CentreComparer());
                // The map shown again, in its new place, leaves the scene as it was dragged.
                TestHost.Ui(() => App.PluginContainer.ActiveContentsView(mapView));
                Assert.Equal(dragged[2], sceneCentre()[2], 6);
                Assert.Equal(dragged, mapCentre(), new CentreComparer());

                // None unlinks: the map zoomed again leaves the scene where it was.
                Assert.Equal("scene1", PickInSceneCell(tree, mapView, "None"));
                TestHost.Ui(() => App.PluginContainer.ActiveContentsView(mapView));
                TestHost.Click<RalteTec.WorkSpace.Plugin.ZoomIn>();
                TestHost.Ui(() => TestHost.Click(map, new Point(map.Width / 4, map.Height / 4)));
                Assert.NotEqual(dragged, mapCentre(), new CentreComparer());
                Assert.Equal(dragged, sceneCentre(), new CentreComparer());
            }
            finally
            {
                TestHost.Ui(() => App.PluginContainer.DestroyDockWindow(TestHost.Plugin<SceneReferPlugin>()));
            }
        }

        /// <summary>Clicks the Scene view cell of the map view's row, as the mouse does, picks the item with the description in the
        /// editor that opens and ends the edit with Return; returns the description the cell showed before.</summary>
        private static string PickInSceneCell(DevExpress.XtraTreeList.TreeList tree, IMapContentsView mapView, string description)
        {
            DevExpress.XtraEditors.ImageComboBoxEdit editor = TestHost.Ui(() =>
            {
                TreeNode row = ((TreeView)tree).Nodes.Cast<TreeNode>().First(n => ((DevExpress.XtraTreeList.Nodes.TreeListNode)n.Tag).Tag == mapView);
                int y = row.Bounds.Y + row.Bounds.Height / 2;
                DevExpress.XtraTreeList.Columns.TreeListColumn column = tree.Columns["SceneView"];
                Point at = Enumerable.Range(0, tree.Width).Select(x => new Point(x, y)).First(p => tree.CalcHitInfo(p).Column == column);
                TestHost.Click(tree, new Point(at.X + 10, y));
                return tree.Controls.OfType<DevExpress.XtraEditors.ImageComboBoxEdit>().Single();
            });
            string shown = TestHost.Ui(() => editor.SelectedItem.Description);
            TestHost.Ui(() => editor.SelectedIndex = editor.Properties.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>()
                .ToList().FindIndex(i => i.Description == description));
            TestHost.Type(editor, "\r");
            Assert.True(WaitFor(() => !tree.Controls.Contains(editor)));
            return shown;
        }

        private sealed class CentreComparer : IEqualityComparer<double[]>
        {
            public bool Equals(double[] a, double[] b)
            {
                return Math.Abs(a[0] - b[0]) < 1e-6 && Math.Abs(a[1] - b[1]) < 1e-6;
            }

            public int GetHashCode(double[] a)
            {
                return 0;
            }
        }
    
        // Rules and error paths the jobs rest on.

        [Fact]
        public void Delete_NotConfirmed_KeepsTheModel()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            TestHost.Click<DeleteCommand>();
            AnswerMessageBox(DialogResult.Cancel);
            ClickScene(control, Center(control));
            Assert.Equal(1, cls.Count);
        }

        [Fact]
        public void Delete_ClickOnEmptyGround_DeletesNothing()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            TestHost.Click<DeleteCommand>();
            ClickPoints(control, false, 80, 80);
            Assert.Equal(1, cls.Count);
        }

        [Fact]
        public void Move_Cancelled_LeavesTheModelWhereItWas()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            bool answered = false;
            TestHost.Click<MoveCommand>();
            OnForm("MoveModelForm", f =>
            {
                SetValue(f, "ztBarContainerEdit_X", 30.0);
                Press(f, "simpleButton_Cancel");
                answered = true;
            });
            ClickScene(control, Center(control));
            Assert.True(WaitFor(() => answered));
            Assert.Equal(-10, Extent(cls, 1).XMin, 6);
        }

        [Fact]
        public void ImageOutput_ToAnExistingFile_IsRefusedAndTheFileKept()
        {
            SFeatureCls cls;
            OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            string file = TempFile("old.png");
            File.WriteAllText(file, "old");
            OnForm("ImageOutputForm", f =>
            {
                TestHost.OnFileDialog(file);
                AnswerMessageBox(DialogResult.Yes);
                PressEditButton(f, "buttonEdit_ResultPath");
                AnswerMessageBox(DialogResult.OK);
                Press(f, "simpleButton_OK");
                f.Close();
            });
            TestHost.Click<ImageOutputCommand>();
            Assert.Equal("old", File.ReadAllText(file));
        }

        [Fact]
        public void BuildFromRegions_IntoAClassThatExists_BuildsNothing()
        {
            SFeatureCls regions;
            OpenScene(VectorLayer(GeomType.Region, out regions, Square(0, 0, 10, 10)));
            SFeatureCls taken = NewClass(GeomType.Entity);
            OnForm("Create3DModelForm", f =>
            {
                SetValue(f, "buttonEdit_desLayer", taken.URL);
                AnswerMessageBox(DialogResult.OK);
                Press(f, "simpleButton_OK");
                f.Close();
            });
            TestHost.Click<CreateClosedSursByReg>();
            Assert.Equal(0, taken.Count);
            Assert.Null(Opened(regions.URL + "_result"));
        }

        [Fact]
        public void TerrainAnalysis_WithoutTerrain_ShowsNoResult()
        {
            SFeatureCls cls;
            SceneControl control = OpenScene(BoxLayer(out cls, Box(-10, -10, 0, 10, 10, 20)));
            TestHost.Click<GradeAnalyze>();
            ClickPoints(control, true, -60, -60, 60, -60, 60, 60);
            Assert.Equal("", ResultText(control));
        }

        [Fact]
        public void CreateModelSplitButton_IsEnabledWhileAnyOfItsEntriesIs()
        {
            SFeatureCls cls;
            OpenScene(VectorLayer(GeomType.Region, out cls, Square(0, 0, 10, 10)));
            Assert.False(TestHost.Ui(() => App.PluginContainer.PluginIsEnable(TestHost.Plugin<CreateClosedSursByReg>())));
            Assert.True(TestHost.Ui(() => App.PluginContainer.PluginIsEnable(TestHost.Plugin<CreateClosedEntitysByReg>())));
            ToolStripSplitButton split = TestHost.Ui(() => TestHost.App.Controls.OfType<ToolStripPanel>().SelectMany(p => p.Controls.OfType<ToolStrip>())
                .SelectMany(s => s.Items.OfType<ToolStripSplitButton>())
                .First(b => b.DropDownItems.Cast<ToolStripItem>().Any(i => i.Text == TestHost.Plugin<CreateClosedEntitysByReg>().Caption)));
            Assert.True(TestHost.Ui(() => split.Enabled));
        }
    }
}
