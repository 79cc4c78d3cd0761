// Parts 005 and 006: a mapping project open in the workspace tree with 3D line, surface and solid classes in the
// scene (each made the active layer of its kind, as a click in the tree does), and the snap parameters saved.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Map;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.Tests.G3DMappingBase;
using Xunit;

namespace RalteTec.Tests.Edit3D
{
    internal class EditScene
    {
        public DataBase Db;
        public SFeatureCls Lines;
        public SFeatureCls Surfaces;
        public SFeatureCls Solids;

        public static IApplication App
        {
            get { return TestHost.App; }
        }

        public static SceneControl Scene
        {
            get { return TestHost.Ui(() => (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL)); }
        }

        /// <summary>A new project with empty line, surface and solid classes shown in the scene and active; the scene is shown alone
        /// in the mapping view (as maximising it does), whatever panes the view was left with.</summary>
        public static EditScene Open()
        {
            var s = new EditScene();
            s.Db = TestHost.NewDb("T005_");
            string dir = Path.Combine(Path.GetTempPath(), "t005");
            Directory.CreateDirectory(dir);
            string name = TestHost.Unique("P");
            TestHost.Ui(() => Assert.True(G3DMappingBaseTests.Tree.NewDocument(name, Path.Combine(dir, name + ".gmw"), s.Db.URL)));
            s.Lines = s.AddClass("lin", GeomType.Line);
            s.Surfaces = s.AddClass("sur", GeomType.Surface);
            s.Solids = s.AddClass("ent", GeomType.Entity);
            SaveSnapParams();
            TestHost.Ui(() => GMRunTime.SetViewShow(App, CtrlType.GMW_SCENECTRL, true));
            return s;
        }

        /// <summary>A class of the kind, loaded into the scene and made the active layer of its kind.</summary>
        public SFeatureCls AddClass(string prefix, GeomType type)
        {
            var cls = new SFeatureCls(Db);
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "名称", FieldType = RalteTec.GeoObjects.Att.FieldType.CharString, FieldLength = 20 });
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "层号", FieldType = RalteTec.GeoObjects.Att.FieldType.Int });
            Assert.True(cls.Create(TestHost.Unique(prefix), type, 0, 0, fields) > 0);
            TestHost.Ui(() =>
            {
                Assert.Equal(1, GMRunTime.AddCommonData(App, cls.URL, 3, true, CtrlType.GMW_SCENECTRL));
                Activate(cls);
            });
            return cls;
        }

        public static void Activate(SFeatureCls cls)
        {
            TestHost.Ui(() =>
            {
                var layer = (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, cls.URL);
                G3DMappingBaseTests.Tree.GetTreeList.FocusedNode = layer.m_treeNode;
            });
        }

        public static GMSimpleLayer Layer(SFeatureCls cls)
        {
            return TestHost.Ui(() => (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, cls.URL));
        }

        /// <summary>The model of a feature as the scene knows it (scene 0, the class's layer).</summary>
        public static ModelInfo Model(SFeatureCls cls, long oid)
        {
            return TestHost.Ui(() => new ModelInfo
            {
                SddEntity = 1,
                LayerIndex = (uint)Layer(cls).m_g3dLayer.GetLayerRenderIndex(),
                ModelID = (uint)oid
            });
        }

        /// <summary>Snapping to line ends and vertices within 10 (the snap parameter form, answered once).</summary>
        public static void SaveSnapParams()
        {
            TestHost.OnDialog<RalteTec.Edit3DTools.ComParamForm>(f =>
            {
                f.Controls.Find("checkEditHead", true).OfType<CheckBox>().First().Checked = true;
                f.Controls.Find("checkEditNode", true).OfType<CheckBox>().First().Checked = true;
                f.Controls.Find("simpleButton1", true).OfType<Button>().First().PerformClick();
            });
            TestHost.Click<RalteTec.G3DEditTools.Plugin.CModeling_CatchDotParam_Set_Cmd>();
        }

        public static long AddLine(SFeatureCls cls, params double[] xyz)
        {
            var dots = new Dots3D();
            for (int i = 0; i + 2 < xyz.Length; i += 3)
                dots.Append(new Dot3D(xyz[i], xyz[i + 1], xyz[i + 2]));
            return TestHost.Ui(() => cls.Append(new GeoVarLine(dots), null, new RalteTec.GeoObjects.Info.LinInfo { OutClr = new[] { 3, 1, 1 } }));
        }

        /// <summary>A square surface (two triangles) of the side at height z, corner at (x, y).</summary>
        public static GeoAnySurface Square(double x, double y, double side, double z)
        {
            var s = new GeoAnySurface();
            var d = new Dots3D();
            d.Append(new Dot3D(x, y, z));
            d.Append(new Dot3D(x + side, y, z));
            d.Append(new Dot3D(x + side, y + side, z));
            d.Append(new Dot3D(x, y + side, z));
            s.Set(d, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            return s;
        }

        public static long AddSurface(SFeatureCls cls, double x, double y, double side, double z)
        {
            return TestHost.Ui(() => cls.Append(Square(x, y, side, z), null, new RalteTec.GeoObjects.Info.SurfaceInfo { FillColor = 4 }));
        }

        /// <summary>A closed box (six faces of two triangles) from (x, y, z0) to (x+side, y+side, z1).</summary>
        public static GeoAnyEntity Box(double x, double y, double side, double z0, double z1)
        {
            var e = new GeoAnyEntity();
            var p = new Dot3D[8];
            for (int i = 0; i < 8; i++)
                p[i] = new Dot3D(x + ((i & 1) != 0 ? side : 0), y + ((i & 2) != 0 ? side : 0), (i & 4) != 0 ? z1 : z0);
            int[][] faces = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } };
            foreach (int[] f in faces)
            {
                var d = new Dots3D();
                foreach (int i in f)
                    d.Append(p[i]);
                e.AppendSurface().Set(d, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            }
            return e;
        }

        public static long AddBox(SFeatureCls cls, double x, double y, double side, double z0, double z1)
        {
            return TestHost.Ui(() => cls.Append(Box(x, y, side, z0, z1), null, new RalteTec.GeoObjects.Info.EntityInfo { FillColor = 5 }));
        }

        public static Dots3D Dots(SFeatureCls cls, long oid)
        {
            return TestHost.Ui(() => ((GeoVarLine)cls.GetGeometry(oid)).Get3Dots());
        }

        public static long[] Ids(SFeatureCls cls)
        {
            return TestHost.Ui(() =>
            {
                var ids = new System.Collections.Generic.List<long>();
                RecordSet set = cls.SelectAllFeature();
                for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                    ids.Add(set.CurrentID);
                return ids.ToArray();
            });
        }

        /// <summary>The window point of a scene point (the stand-in scene is seen from above).</summary>
        public static System.Drawing.Point ToScreen(double x, double y)
        {
            return ToScreen(Scene, x, y);
        }

        private static System.Drawing.Point ToScreen(SceneControl scene, double x, double y)
        {
            var method = typeof(SceneControl).GetMethod("ToScreen", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            var p = (System.Drawing.PointF)method.Invoke(scene, new object[] { x, y });
            return System.Drawing.Point.Round(p);
        }

        /// <summary>A mouse event on the scene view at a scene point, as the view gets it ("Move", "Down", "Up", "DoubleClick"),
        /// at the window point of the view's layout then; gives the scene point of that pixel.</summary>
        public static Dot3D Mouse(string what, double x, double y, MouseButtons button = MouseButtons.Left)
        {
            SceneControl scene = Scene;
            return TestHost.Ui(() =>
            {
                System.Drawing.Point p = ToScreen(scene, x, y);
                Pixel(scene, what, p.X, p.Y, what == "Move" ? MouseButtons.None : button);
                return scene.WpToLp(p.X, p.Y);
            });
        }

        private static void Pixel(SceneControl scene, string what, int x, int y, MouseButtons button)
        {
            var e = new MouseEventArgs(button, what == "DoubleClick" ? 2 : 1, x, y, 0);
            typeof(Control).GetMethod("OnMouse" + what, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(scene, new object[] { e });
        }

        /// <summary>Where the active tool's move handle is, as the status bar shows it (当前坐标: X = …, Y = …, Z = …).</summary>
        public static Dot3D Handle()
        {
            string text = TestHost.Ui(() => TestHost.App.Controls.OfType<StatusStrip>().SelectMany(b => b.Items.Cast<ToolStripItem>()).Select(i => i.Text).Last(t => t != null && t.StartsWith("当前坐标")));
            double[] v = text.Substring(text.IndexOf(':') + 1).Split(',').Select(c => double.Parse(c.Split('=')[1])).ToArray();
            return new Dot3D(v[0], v[1], v[2]);
        }

        /// <summary>
        /// A drag of the move handle with the left button, as a mouse gives it: pressed (offX, offY) pixels off the handle's window
        /// point (on the arrow or plane handle drawn there), moved by (dx, dy) pixels in four steps, released. Gives the scene units
        /// one pixel spans in the drag, which runs in one step of the window (the view is not laid out again within it).
        /// </summary>
        public static double DragHandle(int offX, int offY, int dx, int dy)
        {
            Dot3D h = Handle();
            SceneControl scene = Scene;
            return TestHost.Ui(() =>
            {
                System.Drawing.Point p = ToScreen(scene, h.X, h.Y);
                p.Offset(offX, offY);
                Pixel(scene, "Move", p.X, p.Y, MouseButtons.None);
                Pixel(scene, "Down", p.X, p.Y, MouseButtons.Left);
                for (int i = 1; i <= 4; i++)
                    Pixel(scene, "Move", p.X + dx * i / 4, p.Y + dy * i / 4, MouseButtons.Left);
                Pixel(scene, "Up", p.X + dx, p.Y + dy, MouseButtons.Left);
                return scene.WpToLp(1, 0).X - scene.WpToLp(0, 0).X;
            });
        }

        /// <summary>A click on the scene view at a scene point: move there, press, release.</summary>
        public static void Click(double x, double y, MouseButtons button = MouseButtons.Left)
        {
            Mouse("Move", x, y);
            Mouse("Down", x, y, button);
            Mouse("Up", x, y, button);
        }

        /// <summary>A double click on the scene view at a scene point, as a mouse gives it: a click, a second press, the double click, the release.</summary>
        public static void DoubleClick(double x, double y)
        {
            Click(x, y);
            Mouse("Down", x, y);
            Mouse("DoubleClick", x, y);
            Mouse("Up", x, y);
        }

        /// <summary>A key released on the scene view.</summary>
        public static void Key(Keys key)
        {
            TestHost.Ui(() =>
            {
                var e = new KeyEventArgs(key);
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                typeof(Control).GetMethod("OnKeyDown", flags, null, new[] { typeof(KeyEventArgs) }, null).Invoke(Scene, new object[] { e });
                typeof(Control).GetMethod("OnKeyUp", flags, null, new[] { typeof(KeyEventArgs) }, null).Invoke(Scene, new object[] { e });
            });
        }

        /// <summary>Answers the move dialog: each axis an offset (not an absolute position).</summary>
        public static void MoveBy(RalteTec.Edit3DTools.MoveParam f, double dx, double dy, double dz)
        {
            foreach (CheckBox check in f.Controls.OfType<CheckBox>())
                check.Checked = false;
            var edits = f.Controls.OfType<DevExpress.XtraEditors.TextEdit>().ToArray();
            edits[0].Text = dx.ToString();
            edits[1].Text = dy.ToString();
            edits[2].Text = dz.ToString();
            ((Button)f.AcceptButton).PerformClick();
            f.Close();
        }

        /// <summary>The open form of the type (a modeless tool window), or null.</summary>
        public static T Form<T>() where T : Form
        {
            return TestHost.Ui(() => System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible));
        }

        /// <summary>Clicks the form's button with the caption.</summary>
        public static void Press(Form form, string caption)
        {
            TestHost.Ui(() => TestHost.Descendants(form).OfType<Button>().First(b => b.Text == caption).PerformClick());
        }

        /// <summary>Lets the UI thread run a while (dialogs answered by a timer get their turn).</summary>
        public static void Settle()
        {
            for (int i = 0; i < 8; i++)
            {
                System.Threading.Thread.Sleep(50);
                TestHost.Ui(() => { });
            }
        }

        /// <summary>Fits the view onto everything in the scene.</summary>
        public static void Fit()
        {
            TestHost.Ui(() => Scene.Reset());
        }

        /// <summary>Clicks the command, double-clicks the scene at each point (x, y pairs) and ends the tool.</summary>
        public static void Pick<T>(params double[] xy) where T : class, ICommand
        {
            TestHost.Click<T>();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                Mouse("DoubleClick", xy[i], xy[i + 1]);
            StopTool();
        }

        /// <summary>Ends whatever tool is active in the scene.</summary>
        public static void StopTool()
        {
            TestHost.Ui(() =>
            {
                BasTool tool = Scene.GetActiveTool();
                if (tool != null)
                    tool.Stop();
                Scene.SetActiveTool(null);
            });
        }
    }
}
