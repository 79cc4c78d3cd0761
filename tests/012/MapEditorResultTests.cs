// Tests of part 012's edits that must give the result the user asked for: zoom a region by a typed scale, batch
// projection, a line typed from the keyboard, attribute connect, the legend board's display options and the symbol
// libraries kept over a restart, each through its command, menu item or dialog on data made here.
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor;
using RalteTec.MapEditor.Plugin;
using Xunit;
using M = RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests.MapEditor
{
    public class MapEditorResultTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Types the number into a spin edit's box.</summary>
        private static void Type(DevExpress.XtraEditors.SpinEdit spin, string text)
        {
            spin.Controls.OfType<NumericUpDown>().First().Text = text;
        }

        /// <summary>A database of the local data source, made for the test.</summary>
        private static DataBase NewDataBase(out string url)
        {
            var server = new Server();
            Assert.True(server.Connect("RalteTecLocal", "", ""));
            string name = "T012R_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DataBase db = server.OpenGDB(server.CreateGDB(name, "", ""));
            url = "GDBP://RalteTecLocal/" + name;
            return db;
        }

        [Fact]
        public void ZoomFeature_YScaleOf50KeyedIntoItsDialog_HalvesTheRegionsHeight()
        {
            SFeatureCls regs = M.NewClass(GeomType.Region, M.Box(20, 20, 60, 60));
            MapControl control = M.OpenMap(M.Layer(regs, "regs"));
            M.Run<ZoomFeature>();
            M.ClickMap(control, 40, 40);
            M.OnForm("ChangeLineParamForm", f =>
            {
                Type(Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_ZoomScaleY"), "50");
                Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            TestHost.Ui(() => Call(control, "OnKeyDown", new KeyEventArgs(Keys.A)));
            Rect r = TestHost.Ui(() => regs.GetGeometry(1).CalRect());
            Assert.Equal(new[] { 40.0, 20 }, new[] { r.XMax - r.XMin, r.YMax - r.YMin });
        }
    }
}
