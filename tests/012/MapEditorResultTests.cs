// Tests of part 012's edits that must give the result the user asked for: zoom a region by a typed scale, batch
// projection, a line typed from the keyboard and the symbol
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
        /// <summary>Types the number into a spin edit's box.</summary>
        private static void Type(DevExpress.XtraEditors.SpinEdit spin, string text)
        {
            spin.Controls.OfType<NumericUpDown>().First().Text = text;
        }

        /// <summary>A database of the local data source, made for the test.</summary>
        private static DataBase NewDataBase(out string url)
        {
            DataBase db = TestHost.NewDb("T012R_");
            url = db.URL;
            return db;
        }

        [Fact]
        public void ZoomFeature_YScaleOf50KeyedIntoItsDialog_HalvesTheRegionsHeight()
        {
            SFeatureCls regs = M.NewClass(GeomType.Region, M.Box(20, 20, 60, 60));
            MapControl control = M.OpenMap(M.Layer(regs, "regs"));
            M.Run<ZoomFeature>();
            M.ClickMap(control, 40, 40);
            TestHost.OnForm("ChangeLineParamForm", f =>
            {
                Type(TestHost.Field<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit_ZoomScaleY"), "50");
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            TestHost.Ui(() => TestHost.Call(control, "OnKeyDown", new KeyEventArgs(Keys.A)));
            Rect r = TestHost.Ui(() => regs.GetGeometry(1).CalRect());
            Assert.Equal(new[] { 40.0, 20 }, new[] { r.XMax - r.XMin, r.YMax - r.YMin });
        }

        /// <summary>A class of (117.5, 30.5) and (118, 31) in degrees (Xi'an 1980).</summary>
        private static SFeatureCls GeographicPoints(DataBase db)
        {
            var pts = new SFeatureCls(db);
            pts.Create("pts", GeomType.Point);
            pts.SrID = db.SpatialRefMng.GetID("地理坐标系(西安)_度");
            pts.Append(new Dot(117.5, 30.5), null, null);
            pts.Append(new Dot(118, 31), null, null);
            return pts;
        }

        /// <summary>Projects the class in the batch projection to the Gauss-Kruger zone 39 (3 degrees), its name with "_gk", the
        /// batch change's other choices made by target; the row after the run.</summary>
        private static DataRow ProjectInBatch(SFeatureCls pts, Action<Form> target)
        {
            return ProjectInBatch(pts.URL, target);
        }

        private static DataRow ProjectInBatch(string source, Action<Form> target, string sref = "高斯大地坐标系_西安80_39带3_北", string sourceRef = null)
        {
            DataRow row = null;
            Action<string> pick = name => TestHost.OnDialog<RalteTec.GeoObjects.SpatialRef.SpatialReferenceManager>(s =>
            {
                var list = s.Controls.OfType<DevExpress.XtraEditors.ListBoxControl>().First();
                list.SelectedIndex = list.Items.IndexOf(name);
                s.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            });
            TestHost.OnForm("AllKindsMuticlsProjectForm", f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBOpenFileDialog>(d => { d.FileNames = new[] { source }; d.DialogResult = DialogResult.OK; });
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "AppendsimpleButton1").PerformClick();
                TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").SelectRow(0);
                if (sourceRef != null)
                {
                    TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").FocusedRowHandle = 0;
                    pick(sourceRef);
                    TestHost.Call(f, "repositoryItemButtonEdit1_ButtonClick", null, null);
                }
                TestHost.OnForm("MutiplyForm", m =>
                {
                    pick(sref);
                    TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(m, "buttonEdit_SRef").Controls.OfType<Button>().First(b => b.Visible).PerformClick();
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_Suffix").Checked = true;
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(m, "textEdit_Suffix").Text = "_gk";
                    target(m);
                    TestHost.Field<DevExpress.XtraEditors.SimpleButton>(m, "simpleButton_OK").PerformClick();
                });
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "mutiplysimpleButton3").PerformClick();
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "OKsimpleButton1").PerformClick();
                row = TestHost.Field<DataTable>(f, "dataTable").Rows[0];
                f.Close();
            });
            TestHost.Click<MutiClsProjectClass>();
            return row;
        }

        // A class of geographic points, and one of the next zone west at 1:10000 in millimetres, go into the zone as the single
        // point projection puts them: the second, (114.37, 22.61), through longitude and latitude, where the Transverse Mercator
        // formula gives it, to a millimetre.
        [Fact]
        public void MutiClsProjectClass_APointClassOfGeographicReferenceOrOfTheNextZone_IsProjectedAsTheSinglePointProjectionProjectsIt()
        {
            string url;
            DataBase db = NewDataBase(out url);
            SFeatureCls pts = GeographicPoints(db);
            var zone38 = new SFeatureCls(db);
            zone38.Create("pts38", GeomType.Point);
            zone38.SrID = db.SpatialRefMng.GetID("1:1万_西安80_38带3_北");
            zone38.Append(new Dot(53804.1645, 250139.6862), null, null);
            Action<Form> intoTheDataBase = m =>
            {
                TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_GDB").Checked = true;
                TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(m, "buttonEdit_GDB").Text = url;
            };
            DataRow row = ProjectInBatch(pts, intoTheDataBase), row38 = ProjectInBatch(zone38, intoTheDataBase);
            Assert.Equal(new[] { ProjDestDataErrorType.NoError, ProjDestDataErrorType.NoError }, new[] { (ProjDestDataErrorType)row[12], (ProjDestDataErrorType)row38[12] });
            var projected = new SFeatureCls();
            var projected38 = new SFeatureCls();
            Assert.True(projected.Open(url + "/sfcls/pts_gk"));
            Assert.True(projected38.Open(url + "/sfcls/pts38_gk"));
            Dot first = (Dot)projected.GetGeometry(1), first38 = (Dot)projected38.GetGeometry(1);
            // The single-point projection gives (548000, 3375650) for (117.5, 30.5) in this zone.
            Assert.Equal(548000, first.X, 0);
            Assert.Equal(3375650, first.Y, 0);
            Assert.InRange(first38.X, 229529.840, 229529.842);
            Assert.InRange(first38.Y, 2503737.330, 2503737.332);
            Assert.Equal("高斯大地坐标系_西安80_39带3_北", projected.GDataBase.SpatialRefMng.Get(projected.SrID).SRSName);
        }

        // A raster file of degrees, 113.8..114.05 x 22.9..23.1, given that reference in its row, goes into the zone at 1:10000 in a
        // dataset named with the prefix: its range starts at x 47948.04, where the single-point projection puts (113.8, 22.9), and
        // at y 253346.44, where it puts (114, 22.9) on the central meridian (1.39 below that corner), and its cells move with it.
        [Fact]
        public void MutiClsProjectClass_ARasterFileOfDegrees_IsProjectedIntoTheZoneAsADatasetNamedWithItsPrefix()
        {
            string url;
            DataBase db = NewDataBase(out url);
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t012r_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            System.IO.Directory.CreateDirectory(folder);
            string file = System.IO.Path.Combine(folder, "relief7.msi");
            System.IO.File.WriteAllLines(file, new[] { "ncols 25", "nrows 20", "xllcorner 113.8", "yllcorner 22.9", "cellsize 0.01" }
                .Concat(Enumerable.Range(0, 20).Select(r => string.Join(" ", Enumerable.Range(0, 25).Select(c => r * 100 + c)))));
            DataRow row = ProjectInBatch(file, m =>
            {
                TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_Prefix").Checked = true;
                TestHost.Field<DevExpress.XtraEditors.TextEdit>(m, "textEdit_Prefix").Text = "p7_";
                TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_GDB").Checked = true;
                TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(m, "buttonEdit_GDB").Text = url;
            }, "1:1万_西安80_38带3_北", "地理坐标系(西安)_度");
            Assert.Equal(ProjDestDataErrorType.NoError, (ProjDestDataErrorType)row[12]);
            var projected = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet(db);
            Assert.True(projected.Open("p7_relief7_gk"));
            Rect range = projected.GetMapRange();
            Assert.InRange(range.XMin, 47948.03, 47948.05);
            Assert.InRange(range.YMin, 253346.43, 253346.45);
            // (113.805, 22.905), the centre of the source's bottom left cell, is (47999.41, 253403.14) in the zone.
            Assert.Equal(1900, projected.GetCellValue((int)((range.YMax - 253403.14) / projected.YResolution), (int)((47999.41 - range.XMin) / projected.XResolution)));
            Assert.Equal("1:1万_西安80_38带3_北", projected.GetProj().SRSName);
        }

        // A projection the stand-in has no formula for (a Gauss-Kruger plane onto the default plane, which lies nowhere on the
        // earth) fails: the row tells so and no class is left.
        [Fact]
        public void MutiClsProjectClass_OntoAPlaneNoProjectionReaches_IsReportedFailed()
        {
            string url;
            DataBase db = NewDataBase(out url);
            var pts = new SFeatureCls(db);
            pts.Create("pts", GeomType.Point);
            pts.SrID = db.SpatialRefMng.GetID("高斯大地坐标系_西安80_39带3_北");
            pts.Append(new Dot(229529.841, 2503737.331), null, null);
            DataRow row = ProjectInBatch(pts.URL, m =>
            {
                TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_GDB").Checked = true;
                TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(m, "buttonEdit_GDB").Text = url;
            }, "DEFAULT Sref");
            Assert.Equal(ProjDestDataErrorType.ConvertError, (ProjDestDataErrorType)row[12]);
            Assert.False(new SFeatureCls().Open(url + "/sfcls/pts_gk"));
        }

        // Into a disk folder, through a seven-parameter transformation that turns 36" about the Z axis: the point file
        // written opens back as a class, its first point where (117.49, 30.5) projects (547039.78, 3375645.40), 36" west.
        [Fact]
        public void MutiClsProjectClass_IntoAFolderThroughASevenParameterTransformation_WritesAPointFileOfTheMovedPoints()
        {
            string url;
            SFeatureCls pts = GeographicPoints(NewDataBase(out url));
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t012p_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            System.IO.Directory.CreateDirectory(folder);
            string list = System.IO.Path.Combine(RalteTec.GeoDataBase.Config.EnvConfig.GetConfigDirectory(RalteTec.GeoDataBase.Config.SysConfigDirType.ElpTrans), "TransLst.dat");
            string kept = System.IO.File.Exists(list) ? System.IO.File.ReadAllText(list) : null;
            System.IO.File.WriteAllLines(list, new[] { "rz36\t1\t1\t1\t0\t0\t0\t0\t0\t36\t0" });
            DataRow row;
            try
            {
                row = ProjectInBatch(pts, m =>
                {
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_Folder").Checked = true;
                    TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(m, "buttonEdit_Folder").Text = folder;
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_ElpTrans").Checked = true;
                    TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(m, "comboBoxEdit_ElpTrans").SelectedIndex = 1;
                });
            }
            finally
            {
                if (kept != null)
                    System.IO.File.WriteAllText(list, kept);
                else
                    System.IO.File.Delete(list);
            }
            Assert.Equal(ProjDestDataErrorType.NoError, (ProjDestDataErrorType)row[12]);
            var written = new SFeatureCls();
            Assert.True(written.Open("file:///" + System.IO.Path.Combine(folder, "pts_gk.wt")));
            Assert.Equal(2, written.Count);
            Dot first = (Dot)written.GetGeometry(1);
            Assert.InRange(first.X, 547039.68, 547039.88);
            Assert.InRange(first.Y, 3375645.30, 3375645.50);
            written.Close();
        }

        // The point file a batch projection writes into a folder keeps the class's fields, values and reference; added back in
        // the batch dialog, it shows that reference and is projected again, into a database, with them: back to degrees.
        [Fact]
        public void MutiClsProjectClass_TheFileWrittenIntoAFolder_IsAddedBackAndProjectedAgain_KeepingTheFieldsAndReference()
        {
            string url;
            SFeatureCls pts = GeographicPoints(NewDataBase(out url));
            var fields = new RalteTec.GeoObjects.Att.Fields();
            fields.AppendField(new RalteTec.GeoObjects.Att.Field { FieldName = "code", FieldType = RalteTec.GeoObjects.Att.FieldType.Int });
            pts.Fields = fields;
            var att = new RalteTec.GeoObjects.Att.Record(pts.Fields);
            att.SetFldFromStr("code", "7");
            pts.UpdateAtt(1, att);
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t012p_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            System.IO.Directory.CreateDirectory(folder);
            DataRow first = ProjectInBatch(pts, m =>
            {
                TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_Folder").Checked = true;
                TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(m, "buttonEdit_Folder").Text = folder;
            });
            DataRow again = ProjectInBatch(System.IO.Path.Combine(folder, "pts_gk.wt"), m =>
            {
                TestHost.Field<DevExpress.XtraEditors.CheckEdit>(m, "checkEdit_GDB").Checked = true;
                TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(m, "buttonEdit_GDB").Text = url;
            }, "地理坐标系(西安)_度");
            Assert.Equal(new[] { ProjDestDataErrorType.NoError, ProjDestDataErrorType.NoError }, new[] { (ProjDestDataErrorType)first[12], (ProjDestDataErrorType)again[12] });
            Assert.Equal(new object[] { "pts_gk_gk", "高斯大地坐标系_西安80_39带3_北" }, new[] { again[4], again[2] });
            var written = new SFeatureCls();
            var projected = new SFeatureCls();
            Assert.True(written.Open("file:///" + System.IO.Path.Combine(folder, "pts_gk.wt")));
            Assert.True(projected.Open(url + "/sfcls/pts_gk_gk"));
            Assert.Equal(new[] { "7", "7" }, new[] { written.GetAtt(1).GetFldToStr("code"), projected.GetAtt(1).GetFldToStr("code") });
            Dot back = (Dot)projected.GetGeometry(1);
            Assert.Equal(new[] { 117.5, 30.5 }, new[] { Math.Round(back.X, 6), Math.Round(back.Y, 6) });
            Assert.Equal("地理坐标系(西安)_度", projected.GDataBase.SpatialRefMng.Get(projected.SrID).SRSName);
            written.Close();
        }

        [Fact]
        public void KeyboardInputLine_PointsTypedAsTheDialogOpens_AreSavedAsALine()
        {
            SFeatureCls lines = M.NewClass(GeomType.Line);
            M.OpenMap(M.Layer(lines, "lines"));
            bool memoShown = false, xShown = true;
            TestHost.OnForm("ManualLineForm", f =>
            {
                memoShown = TestHost.Field<Control>(f, "memoEdit1").Visible;
                xShown = TestHost.Field<Control>(f, "textEdit_X").Visible;
                TestHost.Field<Control>(f, "memoEdit1").Text = "10,10\r\n50 20\r\n80,60";
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            M.Run<KeyboardInputLine>();
            Assert.True(memoShown);
            Assert.False(xShown);
            Assert.Equal(new[] { 10.0, 50, 80 }, M.Vertices(lines, M.Ids(lines).Single()).Select(d => d.X).ToArray());
        }

        // One coordinate row followed by a blank line is one point, not a line: the dialog says two rows are needed, and
        // nothing is saved.
        [Fact]
        public void KeyboardInputLine_OneRowAndABlankLine_IsRefusedAndSavesNoLine()
        {
            SFeatureCls lines = M.NewClass(GeomType.Line);
            M.OpenMap(M.Layer(lines, "lines"));
            bool told = false;
            TestHost.OnForm("ManualLineForm", f =>
            {
                TestHost.Field<Control>(f, "memoEdit1").Text = "10,10\r\n\r\n";
                var box = TestHost.OnForm("MessageBoxForm", m => { told = true; m.Close(); });
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
                box.Stop();
                if (f.Visible)
                    f.Close();
            });
            M.Run<KeyboardInputLine>();
            Assert.True(told);
            Assert.Empty(M.Ids(lines));
        }

        [Fact]
        public void SymbolLibrary_ASymbolRenamedInTheManager_IsInTheLibraryReadAgainFromItsFile()
        {
            string dir = System.IO.Path.Combine(RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Slib, "lib" + Guid.NewGuid().ToString("N").Substring(0, 8));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "Slib"));
            SystemLibrarys libraries = SystemLibrarys.GetSystemLibrarys();
            libraries.ReOpen();
            SystemLibrary library = Enumerable.Range(0, libraries.Count).Select(libraries.GetSystemLibrary).First(l => l.FilePath == dir);
            var symbol = new VectorSymbol(SymbolGeomType.sgmPoint) { Name = "well", ClassName = "地层" };
            symbol.Append(new CircleSymbolItem { Center = new SDot { X = 5000, Y = 5000 }, Radius = 2000 });
            library.GetSymbolLibrary().Insert(0, symbol);
            TestHost.OnForm("SystemLibManageForm", f =>
            {
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(f, "treeList1");
                tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => n.Tag == library).Nodes[0].Nodes[0];
                var ui = TestHost.Field<SymbolLibUI>(f, "pntSymbolLibUI");
                TestHost.Call(ui, "listView1_AfterLabelEdit", ui, new LabelEditEventArgs(0, "spring"));
                f.Close();
            });
            TestHost.Click<SystemLibCommand>();
            // The library as the next start reads it: a new one on the same folder.
            var read = new SymbolLibrary { FilePath = library.GetSymbolLibrary().FilePath };
            read.ReOpen();
            var kept = (VectorSymbol)read.GetSymbol(SymbolGeomType.sgmPoint, symbol.SymbolNo, 0);
            Assert.Equal(new object[] { "spring", "地层", 2000.0 }, new object[] { kept.Name, kept.ClassName, ((CircleSymbolItem)kept.GetItem(0)).Radius });
        }

        [Fact]
        public void LineToReg_OKAsTheDialogOpens_AddsTheRegionsOfTheClosedAndCrossingLinesInANewLayer()
        {
            string url;
            DataBase db = NewDataBase(out url);
            var lines = new SFeatureCls(db);
            lines.Create("lines", GeomType.Line);
            foreach (double[] xy in new[] { new double[] { 10, 10, 40, 10, 40, 40, 10, 40, 10, 10 }, new double[] { 50, 20, 90, 20 }, new double[] { 55, 10, 70, 60 }, new double[] { 85, 10, 65, 60 } })
            {
                var dots = new Dots3D();
                for (int i = 0; i + 1 < xy.Length; i += 2)
                    dots.Append(xy[i], xy[i + 1], 0);
                lines.Append(new GeoVarLine(dots), null, null);
            }
            M.OpenMap(M.Layer(M.NewClass(GeomType.Point), "pts", LayerState.Editable), M.Layer(lines, "lines"), M.Layer(M.NewClass(GeomType.Region), "regs", LayerState.Editable));
            TestHost.OnForm("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
            TestHost.OnForm("LinArc2RegForm", f =>
            {
                TestHost.OnDialog<RalteTec.UI.Controls.GDBSaveFileDialog>(d => { d.FileName = url + "/sfcls/faces"; d.DialogResult = DialogResult.OK; });
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButtonOK").PerformClick();
            });
            M.Run<LineToReg>();
            var faces = new SFeatureCls();
            Assert.True(faces.Open(url + "/sfcls/faces"));
            // The closed line's square, and the triangle the three crossing lines enclose.
            Assert.Equal(new[] { 10.0, 58 }, M.Ids(faces).Select(id => Math.Round(faces.GetGeometry(id).CalRect().XMin)).OrderBy(x => x).ToArray());
        }
    }
}
