// Part 009 tests: the input the jobs run on — a mapping project with a 3D section model (two upright sections, their
// borehole track lines and the plan layout lines of the modelling cell), loaded into the 3D scene and made active.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.PluginEngine;
using RalteTec.Tests.G3DMappingBase;
using Xunit;
using Record = RalteTec.GeoObjects.Att.Record;
using Application = System.Windows.Forms.Application;
using Timer = System.Windows.Forms.Timer;

namespace RalteTec.Tests.SectionEdit
{
    internal static class SectionData
    {
        internal static IApplication App
        {
            get { return TestHost.App; }
        }

        /// <summary>A new database with a mapping project open on it.</summary>
        internal static DataBase NewProject()
        {
            DataBase db = TestHost.NewDb("T009_");
            string dir = Path.Combine(Path.GetTempPath(), "t009");
            Directory.CreateDirectory(dir);
            string name = TestHost.Unique("P");
            TestHost.Ui(() => Assert.True(G3DMappingBaseTests.Tree.NewDocument(name, Path.Combine(dir, name + ".gmw"), db.URL)));
            return db;
        }

        /// <summary>An upright rectangle (two triangles) from (x0, y0) to (x1, y1), z from 0 to top.</summary>
        internal static GeoAnySurface Upright(double x0, double y0, double x1, double y1, double top)
        {
            var dots = new Dots3D();
            dots.Append(new Dot3D(x0, y0, 0));
            dots.Append(new Dot3D(x1, y1, 0));
            dots.Append(new Dot3D(x1, y1, top));
            dots.Append(new Dot3D(x0, y0, top));
            var s = new GeoAnySurface();
            s.Set(dots, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            return s;
        }

        internal static SFeatureCls Class(DataBase db, int dsID, string name, GeomType type, Fields fields)
        {
            var cls = new SFeatureCls(db);
            Assert.True(cls.Create(name, type, dsID, 0, fields) > 0);
            return cls;
        }

        /// <summary>A section class (surfaces with the fields mpLayer and 地层编码), named of the prefix, in a new dataset D.</summary>
        private static SFeatureCls SectionClass(DataBase db, string prefix, out int ds, out Fields fields)
        {
            ds = db.CreateFds(TestHost.Unique("D"), 0);
            fields = new Fields();
            fields.AppendField(new Field { FieldName = "mpLayer", FieldType = FieldType.Int, FieldLength = 10 });
            fields.AppendField(new Field { FieldName = "地层编码", FieldType = FieldType.String, FieldLength = 20 });
            return Class(db, ds, TestHost.Unique(prefix), GeomType.Surface, fields);
        }

        /// <summary>Registers the class as 3D sections and adds it to the scene.</summary>
        private static void Register(DataBase db, SFeatureCls section)
        {
            Assert.Equal(1, BaseFunction.RegisterGeo(db, section.ClsID, 3062, 0, 3));
            var geo = new GeoObjCls();
            geo.ConnectGDB(db);
            Assert.True(geo.Open(section.ClsID) > 0);
            Assert.Equal(1, geo.AttachSubID(section.ClsID, 3062, 3));
            geo.Close();
            Assert.Equal(1, TestHost.Ui(() => GMRunTime.AddModel(App, section.URL, true)));
        }

        /// <summary>
        /// The section model in dataset D: section S (two east-west sections, y = 20 and y = 80, x 0..100, z 0..100, layers 1
        /// and 2), registered as 3D sections; its borehole tracks (one hole, two strata) and the plan layout lines of one cell
        /// (the rectangle x 0..100, y 10..90, clear of the origin). The section is added to the scene and made the active
        /// surface layer.
        /// </summary>
        internal static SFeatureCls NewSectionModel(DataBase db)
        {
            SFeatureCls section = SectionClass(db, "S", out int ds, out Fields fields);
            for (int i = 0; i < 2; i++)
            {
                var rcd = new Record(fields);
                rcd.SetValue("mpLayer", i + 1);
                rcd.SetValue("地层编码", "Q" + (i + 1));
                double y = i == 0 ? 20 : 80;
                section.Append(Upright(0, y, 100, y, 100), rcd, null);
            }
            SFeatureCls holes = Class(db, ds, "钻孔中心线." + section.ClsName, GeomType.Line, null);
            foreach (double[] z in new[] { new[] { 100.0, 60 }, new[] { 60.0, 0 } })
            {
                var line = new GeoVarLine();
                line.Append(new Dot3D(50, 50, z[0]));
                line.Append(new Dot3D(50, 50, z[1]));
                holes.Append(line, null, null);
            }
            SFeatureCls layout = Class(db, ds, "平面布置线." + section.ClsName, GeomType.Line, null);
            var cell = new Dots();
            foreach (double[] p in new[] { new[] { 0.0, 10 }, new[] { 100.0, 10 }, new[] { 100.0, 90 }, new[] { 0.0, 90 }, new[] { 0.0, 10 } })
                cell.Append(new Dot(p[0], p[1]));
            layout.Append(new GeoVarLine(cell), null, null);

            Register(db, section);
            Activate(section.URL);
            return section;
        }

        /// <summary>
        /// A one-section model for linked editing, in dataset D: section L on the plane y = 20, z 0..100, of two blocks side by side
        /// (x 0..50 and 50..100, sharing the boundary x = 50), registered as a 3D section, and its track class whose line 1 is the
        /// section's plan trace (0,20)-(100,20) and line 2 a borehole at its far end (then one at each further chainage given).
        /// Added to the scene.
        /// </summary>
        internal static SFeatureCls NewLinkSection(DataBase db, params double[] moreHoles)
        {
            SFeatureCls section = SectionClass(db, "L", out int ds, out Fields fields);
            foreach (double x in new[] { 0.0, 50 })
            {
                var rcd = new Record(fields);
                rcd.SetValue("mpLayer", 1);
                rcd.SetValue("地层编码", x == 0 ? "Q1" : "Q2");
                section.Append(Upright(x, 20, x + 50, 20, 100), rcd, null);
            }
            var trackFields = new Fields();
            trackFields.AppendField(new Field { FieldName = "mpLayer", FieldType = FieldType.Int, FieldLength = 10 });
            trackFields.AppendField(new Field { FieldName = "横坐标", FieldType = FieldType.Double, FieldLength = 20 });
            trackFields.AppendField(new Field { FieldName = "纵坐标", FieldType = FieldType.Double, FieldLength = 20 });
            SFeatureCls tracks = Class(db, ds, "钻孔中心线." + section.ClsName, GeomType.Line, trackFields);
            var trace = new GeoVarLine();
            trace.Append(new Dot3D(0, 20, 0));
            trace.Append(new Dot3D(100, 20, 0));
            var track = new Record(trackFields);
            track.SetValue("mpLayer", 1);
            track.SetValue("横坐标", 0.0);
            track.SetValue("纵坐标", 20.0);
            tracks.Append(trace, track, null);
            // A borehole at the section's far end (x = 100), and the further ones: its line on the section and its collar in plan.
            foreach (double x in new[] { 100.0 }.Concat(moreHoles))
            {
                var hole = new GeoVarLine();
                hole.Append(new Dot(x, 100));
                hole.Append(new Dot(x, 0));
                var rcd = new Record(trackFields);
                rcd.SetValue("mpLayer", 1);
                rcd.SetValue("横坐标", x);
                rcd.SetValue("纵坐标", 20.0);
                tracks.Append(hole, rcd, null);
            }

            Register(db, section);
            return section;
        }

        /// <summary>Double-clicks the scene at the pixel of a plan point (a pick of what lies there).</summary>
        internal static void SceneDoubleClickAt(double x, double y)
        {
            TestHost.Ui(() =>
            {
                Control scene = G3DMappingBaseTests.View.SceneCtrl;
                var p = (System.Drawing.PointF)scene.GetType().GetMethod("ToScreen", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scene, new object[] { x, y });
                TestHost.Call(scene, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0));
            });
        }

        /// <summary>Makes the layer of the URL the active layer (as a click on its node in the project tree does).</summary>
        internal static GMSimpleLayer Activate(string url)
        {
            return TestHost.Ui(() =>
            {
                var layer = (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, url);
                G3DMappingBaseTests.Tree.GetTreeList.FocusedNode = layer.m_treeNode;
                return layer;
            });
        }

        /// <summary>Sends a mouse button press and release to a view at the pixel of a map point (as a click on it does).</summary>
        internal static void ClickAt(Control view, RalteTec.GeoMap.Transformation trans, double x, double y, MouseButtons button = MouseButtons.Left)
        {
            DragAt(view, trans, x, y, x, y, button);
        }

        /// <summary>Presses the button at one map point, moves to another and releases it there.</summary>
        internal static void DragAt(Control view, RalteTec.GeoMap.Transformation trans, double x0, double y0, double x1, double y1, MouseButtons button = MouseButtons.Left)
        {
            TestHost.Ui(() =>
            {
                TestHost.Call(view, "OnMouseDown", Mouse(trans, x0, y0, button));
                if (x1 != x0 || y1 != y0)
                    TestHost.Call(view, "OnMouseMove", Mouse(trans, x1, y1, button));
                TestHost.Call(view, "OnMouseUp", Mouse(trans, x1, y1, button));
            });
        }

        /// <summary>The map point of the pixel a click at (x, y) lands on.</summary>
        internal static double[] OnPixel(RalteTec.GeoMap.Transformation trans, double x, double y)
        {
            return TestHost.Ui(() =>
            {
                MouseEventArgs e = Mouse(trans, x, y, MouseButtons.Left);
                double lx = 0, ly = 0;
                trans.WpToLp(e.X, e.Y, ref lx, ref ly);
                return new[] { lx, ly };
            });
        }

        private static MouseEventArgs Mouse(RalteTec.GeoMap.Transformation trans, double x, double y, MouseButtons button)
        {
            double wx = 0, wy = 0;
            trans.LpToWp(x, y, ref wx, ref wy);
            return new MouseEventArgs(button, 1, (int)Math.Round(wx), (int)Math.Round(wy), 0);
        }

        /// <summary>The open form of the type (shown by the job), or null.</summary>
        internal static T Open<T>() where T : Form
        {
            return TestHost.Ui(() => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible));
        }
    }
}
