// Part 011, the geology model library: one test per job its callers (parts 004-009) use, then the rules
// the jobs rest on. Each goes through the library's own classes as those parts call them.
using System;
using System.Collections.Generic;
using System.IO;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Geologic.Model.VolumeModel;
using Xunit;

namespace RalteTec.Tests.GeologicModel
{
    public class GeologicModelTests
    {
        private static SFeatureCls NewCls(DataBase db, string name, GeomType type, Fields fields = null)
        {
            var cls = new SFeatureCls(db);
            Assert.True(cls.Create(name, type, 0, 0, fields) > 0);
            return cls;
        }

        private static GeoAnySurface Square(double z)
        {
            var s = new GeoAnySurface();
            var d = new Dots3D();
            d.Append(new Dot3D(0, 0, z));
            d.Append(new Dot3D(10, 0, z));
            d.Append(new Dot3D(10, 10, z + 10));
            d.Append(new Dot3D(0, 10, z + 10));
            s.Set(d, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null);
            return s;
        }

        [Fact]
        public void TraitModelling_SplineInterThroughTheLinePoints()
        {
            var dots = new Dots3D();
            dots.Append(new Dot3D(0, 0, 0));
            dots.Append(new Dot3D(100, 50, 10));
            dots.Append(new Dot3D(200, 0, 20));
            Dots3D smooth = null;
            int n = GeoMode.SplineInter(dots, 10, 5, true, true, true, ref smooth);
            Assert.True(n > 20);
            Assert.Equal(n, smooth.Count);
            Assert.Equal(200, smooth.GetItem(n - 1).X, 6);
            // the curve passes through the middle point and bulges beyond the straight line next to it
            Assert.Contains(Enumerable(smooth), d => Math.Abs(d.X - 100) < 1e-6 && Math.Abs(d.Y - 50) < 1e-6);
            Assert.Contains(Enumerable(smooth), d => d.X > 80 && d.X < 90 && d.Y > 0.5 * d.X);
        }

        private static IEnumerable<Dot3D> Enumerable(Dots3D d)
        {
            for (int i = 0; i < d.Count; i++)
                yield return d.GetItem(i);
        }

        [Fact]
        public void SectionHandling_ImportSectMapStandsTheRegionsUpAlongTheSectionLine()
        {
            DataBase db = TestHost.NewDb("T011_");
            SFeatureCls trace = NewCls(db, "trace", GeomType.Line);
            trace.Append(TestHost.Line(1000, 2000, 1000, 2100), null, null);
            SFeatureCls regs = NewCls(db, "regs", GeomType.Line);
            regs.Append(TestHost.Line(0, 50, 40, 50, 40, 80, 0, 80), null, null);
            SFeatureCls pos = NewCls(db, "pos", GeomType.Line);
            pos.Append(TestHost.Line(20, 100, 20, 0), null, null);
            SFeatureCls surfaces = NewCls(db, "sect3d", GeomType.Surface), centre = NewCls(db, "centre", GeomType.Line);
            var sec = new SectImpotParam { strPubPath = db.URL + "/sfcls/", strSecLinName = "trace", strRegName = "regs", strLinName = "pos" };
            int n = GeoMode.ImportSectMap(db, sec, surfaces, null, centre, true, true, false, 0.02, 0.02, false, IntPtr.Zero);
            Assert.Equal(1, n);
            GeoAnySurface s = (GeoAnySurface)surfaces.GetGeometry(1);
            Rect3D r = s.CalRect3D();
            Assert.Equal(1000, r.XMin, 6);
            Assert.Equal(1000, r.XMax, 6);
            Assert.Equal(2000, r.YMin, 6);
            Assert.Equal(2040, r.YMax, 6);
            Assert.Equal(50, r.ZMin, 6);
            Assert.Equal(80, r.ZMax, 6);
            Assert.Equal(2, s.GetTriangleNum());
            Assert.Equal(1, centre.Count);
        }

        [Fact]
        public void HoleModelling_ImportedHolesBecomeOnePrismPerLayer()
        {
            string dir = Path.Combine(Path.GetTempPath(), "holes011_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "zk.csv"), new[] { "id,east,north,elev,deep", "ZK1,100,200,50,30", "ZK2,900,900,60,40" });
            File.WriteAllLines(Path.Combine(dir, "lay.csv"), new[] { "id,code,name,bottom", "ZK1,Q,soil,10", "ZK1,J,sand,30", "ZK2,Q,soil,40" });
            DataBase db = TestHost.NewDb("T011_");
            var import = new GeoBHImport();
            import.Put_DsType(1);
            import.Put_DSName(dir);
            Assert.Equal(1, import.OpenDs());
            var tables = new vecStr();
            import.Get_DSTable(tables);
            Assert.Equal(new[] { "lay", "zk" }, new[] { tables[0], tables[1] });
            import.Put_ZKTableName("zk");
            import.Put_ZKLayTableName("lay");
            var hole = new BHField { strHoleCode = "id", strX = "east", strY = "north", strHeight = "elev", strDepth = "deep" };
            var lay = new BHLayField { strHoleCode = "id", strStratCode = "code", strStratName = "name", strLayDepth = "bottom" };
            import.Put_ZKImportFields(hole);
            import.Put_ZKLayImportFields(lay);
            Assert.True(import.IsFieldsOkZK());
            Assert.True(import.CreateGDB(db, "zk", 0) > 0);
            Assert.Equal(2, import.DataImport());

            var mode = new GeoBHMode();
            var rect = new Rect(0, 0, 500, 500);
            mode.OnSetRange(rect);
            mode.OnSetZK_Lay(db.URL + "/sfcls/zk", db.URL + "/sfcls/zk.Lay");
            Assert.Equal(1, mode.OnInit());
            var holes = new vecStr();
            mode.GetModeHoleStrList(holes);
            Assert.Equal("ZK1", holes[0]);
            mode.OnSetGDB(db);
            var style = new ZKstytle { dHoleR = 5, nSideSeries = 8 };
            mode.OnSetMoreParam(style);
            mode.OnSetModeName("holes");
            mode.SetHoleModelStr(holes);
            Assert.Equal(2, mode.OnDO());
            var model = new SFeatureCls(db);
            Assert.True(model.Open(mode.GetModeSfclsID(), 1));
            Assert.Equal(2, model.Count);
            Rect3D second = ((GeoAnyEntity)model.GetGeometry(2)).CalRect3D();
            Assert.Equal(40, second.ZMax, 6);
            Assert.Equal(20, second.ZMin, 6);
            Assert.Equal(95, second.XMin, 6);
        }

        [Fact]
        public void ArealModel_SectionGridBuildsASurfaceBetweenTwoSectionLines()
        {
            DataBase db = TestHost.NewDb("T011_");
            SFeatureCls sections = NewCls(db, "sections", GeomType.Line);
            var a = new GeoVarLine();
            a.Append(new Dot3D(0, 0, 10));
            a.Append(new Dot3D(100, 0, 12));
            var b = new GeoVarLine();
            b.Append(new Dot3D(0, 50, 20));
            b.Append(new Dot3D(100, 50, 22));
            sections.Append(a, null, null);
            sections.Append(b, null, null);
            SFeatureCls surfaces = NewCls(db, "strata", GeomType.Surface);
            var grid = new GeoSecGridModel();
            Assert.Equal(1, grid.InitParam());
            grid.SetDataSourceParam(sections, new List<string>());
            Assert.Equal(1, grid.CreateSurfaceMode(surfaces, false, 0));
            Assert.Equal(surfaces.URL, grid.GetStratSurfaceUrl());
            Rect3D r = ((GeoAnySurface)surfaces.GetGeometry(1)).CalRect3D();
            Assert.Equal(10, r.ZMin, 6);
            Assert.Equal(22, r.ZMax, 6);
        }

        [Fact]
        public void Interpolation_DistanceInverseGridKeepsTheSampleHeights()
        {
            var samples = new Dots3D();
            samples.Append(new Dot3D(0, 0, 10));
            samples.Append(new Dot3D(10, 0, 20));
            samples.Append(new Dot3D(0, 10, 30));
            samples.Append(new Dot3D(10, 10, 40));
            Dots3D grid = null;
            CGMdlingInsertPnts_.InterpPntByDistIns(ref grid, samples, 5, 0, 2, 0);
            Assert.Equal(9, grid.Count);
            Assert.Equal(10, grid.GetItem(0).Z, 6);
            Assert.Equal(25, grid.GetItem(4).Z, 6);
            Assert.Equal(40, grid.GetItem(8).Z, 6);
        }

        [Fact]
        public void VolumeModel_RenderSettingsAreKept()
        {
            var model = new GeoVolumeMdl();
            GeoViewAnalysis view = model.GetViewAnalysis();
            view.setHeightScale(2.5);
            view.setMaxLevel(4);
            view.enableAlphaBlending(true);
            view.setRenderMode(VRenderMode.VRM_BIRCKS);
            Assert.Equal(2.5, view.getHeightScale());
            Assert.Equal(4, view.getMaxLevel());
            Assert.True(view.isEnableAlphaBlending());
            Assert.Equal(VRenderMode.VRM_BIRCKS, view.getRenderMode());
            Assert.Equal(0, model.CreateModel());
        }

        [Fact]
        public void Catalogue_GeologicalObjectsKeepTheirSubClasses()
        {
            DataBase db = TestHost.NewDb("T011_");
            var obj = new GeoObjCls();
            Assert.Equal(1, obj.ConnectGDB(db));
            long id = obj.Create("strata", (int)GMObjType.GM_3D_GEO_SURF, 0);
            Assert.True(id > 0);
            Assert.Equal(1, obj.AttachSubID(7, 3081, 3));
            List<int> ids = null, types = null;
            List<sbyte> dims = null;
            obj.GetSubIDs(ref ids, ref types, ref dims);
            Assert.Equal(new[] { 7 }, ids);
            Assert.Equal(1, BaseFunction.RegisterGeo(db, 42, 3062, 1, 3));
            int type = 0, dependent = 0, dim = 0;
            BaseFunction.GetRegisterGeo(db, 42, ref type, ref dependent, ref dim);
            Assert.Equal(new[] { 3062, 1, 3 }, new[] { type, dependent, dim });

            var cfg = new GeoMappingCfg();
            var globe = new Geo_MapGlobeInfo();
            cfg.GetGMGC(ref globe);
            globe.szCurGDBURL = db.URL;
            globe.szCurName = "prj";
            cfg.SetGMGC(globe);
            var info = new Geo_MapGlobeInfo();
            cfg.GetGMGC(ref info);
            Assert.Equal(db.URL, info.szCurGDBURL);
        }

        [Fact]
        public void EditTools_LineAddPointAndCutLine()
        {
            var line = new GeoVarLine();
            line.Append(new Dot3D(0, 0, 0));
            line.Append(new Dot3D(10, 0, 0));
            line.Append(new Dot3D(20, 0, 0));
            Assert.Equal(1, GeoMode.LineAddPoint(line, new Dot3D(5, 1, 0)));
            Assert.Equal(4, line.DotNum);
            Assert.Equal(5, line.Get3Dots().GetItem(1).X, 6);
            GeoVarLine left = new GeoVarLine(), right = new GeoVarLine();
            Assert.Equal(1, GeoMode.CutLine(line, new Dot3D(10, 0, 0), ref left, ref right));
            Assert.Equal(3, left.DotNum);
            Assert.Equal(2, right.DotNum);
        }

        [Fact]
        public void Snapping_NothingUnderTheMouse_IsNoSnap()
        {
            var control = new RalteTec.Scene3D.SceneControl { Width = 200, Height = 100 };
            var tool = new RalteTec.Scene3D.SnapTool3D(control);
            RalteTec.Scene3D.SnapStru snapped = null;
            tool.SnapClickEvent += s => snapped = s;
            RalteTec.Scene3D.Snap3DConfig.IsSnap = true;
            Assert.Equal(0, tool.OnMouseMove(control, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, 150, 40, 0), 0));
            tool.OnMouseDown(control, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 150, 40, 0));
            Assert.False(snapped.bSuccess);
            Assert.Null(snapped.modelInfo);
            tool.Dispose();
        }

        [Fact]
        public void TextureAndColour_SurfaceColouredByHeight()
        {
            GeoAnySurface s = Square(0);
            var low = new ClrTblInfo { MinVal = -1, MaxVal = 5, Red = 255, Green = 0, Blue = 0 };
            var high = new ClrTblInfo { MinVal = 5, MaxVal = 20, Red = 0, Green = 0, Blue = 255 };
            SurfTexApp.SetAnySurfaceClr(ref s, new List<ClrTblInfo> { low, high });
            uint[] c = s.GetColor();
            Assert.Equal(0xFF0000FFu, c[0]);
            Assert.Equal(0xFFFF0000u, c[2]);
        }

        // ---- rules and error paths

        [Fact]
        public void SplineInter_RefusesFewerThanTwoPoints()
        {
            var one = new Dots3D();
            one.Append(new Dot3D(1, 2, 3));
            Dots3D smooth = null;
            Assert.Equal(0, GeoMode.SplineInter(one, 10, 5, true, true, true, ref smooth));
            Assert.Equal(0, GeoMode.SplineInter(null, 10, 5, true, true, true, ref smooth));
        }

        [Fact]
        public void ImportSectMap_WithoutASectionLineFails()
        {
            DataBase db = TestHost.NewDb("T011_");
            SFeatureCls surfaces = NewCls(db, "sect", GeomType.Surface);
            var sec = new SectImpotParam { strPubPath = db.URL + "/sfcls/", strSecLinName = "missing", strRegName = "missing" };
            Assert.True(GeoMode.ImportSectMap(db, sec, surfaces, null, null, false, false, false, 1, 1, false, IntPtr.Zero) <= 0);
            Assert.Equal(0, GeoMode.ImportSectMap(db, null, surfaces, null, null, false, false, false, 1, 1, false, IntPtr.Zero));
        }

        [Fact]
        public void HoleModel_WithoutADatabaseBuildsNothing()
        {
            var mode = new GeoBHMode();
            Assert.Equal(0, mode.OnInit());
            Assert.Equal(0, mode.OnDO());
            Assert.Equal(0, mode.GetModeSfclsID());
        }

        [Fact]
        public void HoleImport_FieldsMustNameTableColumns()
        {
            string dir = Path.Combine(Path.GetTempPath(), "holes011_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "zk.csv"), new[] { "id,east,north", "ZK1,1,2" });
            var import = new GeoBHImport();
            import.Put_DSName(dir);
            import.Put_ZKTableName("zk");
            import.Put_ZKImportFields(new BHField { strHoleCode = "id", strX = "x", strY = "north" });
            Assert.False(import.IsFieldsOkZK());
            Assert.Equal(0, import.DataImport());
        }

        [Fact]
        public void DisposedModelObjectsGiveTheirNativeMemoryBack()
        {
            var field = new BHField { strHoleCode = "code" };
            Assert.Equal("code", field.strHoleCode);
            field.Dispose();
            var names = new vecStr();
            names.insert("a");
            names.insert("b");
            Assert.Equal(2, names.GetSize());
            Assert.Equal("b", names[1]);
            Assert.Null(names.GetString(2));
            names.Dispose();
        }
    }
}
