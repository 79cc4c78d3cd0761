using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.Scene3D;

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// The modelling calls on lines, surfaces, bodies and sections; each hands the native handles of its
    /// arguments to the model library and returns its result (0 or less for failure).
    /// </summary>
    public partial class GeoMode
    {
        /// <summary>
        /// Spline through the points: about interDis apart, at least minNum points; the axes not flagged run
        /// straight. The result goes into smoothDots; it returns its point count.
        /// </summary>
        public static unsafe int SplineInter(Dots3D dots, double interDis, int minNum, bool interX, bool interY, bool interZ, ref Dots3D smoothDots)
        {
            if (dots == null || dots.Count < 2)
                return 0;
            if (smoothDots == null)
                smoothDots = new Dots3D();
            return GeoModelLib.G3DXSplineInter((CVarLine*)dots.Handle.ToPointer(), interDis, minNum, interX, interY, interZ, (CVarLine*)smoothDots.Handle.ToPointer());
        }

        /// <summary>Cubic spline through the points about dis apart with at least num points, into resDots.</summary>
        public static unsafe int CubicSplineInter3d(ref Dots3D resDots, Dots3D dots, double dis, int num)
        {
            if (dots == null || dots.Count < 2)
                return 0;
            if (resDots == null)
                resDots = new Dots3D();
            return GeoModelLib.G3DXSplineInter((CVarLine*)dots.Handle.ToPointer(), dis, num, true, true, true, (CVarLine*)resDots.Handle.ToPointer());
        }

        /// <summary>Parametric curve through the points about dis apart, into resDots.</summary>
        public static unsafe int InterpParaCurve(Dots3D dots, double dis, ref Dots3D resDots)
        {
            if (dots == null || dots.Count < 2)
                return 0;
            if (resDots == null)
                resDots = new Dots3D();
            return GeoModelLib.G3DXSplineInter((CVarLine*)dots.Handle.ToPointer(), dis, 2, true, true, true, (CVarLine*)resDots.Handle.ToPointer());
        }

        /// <summary>
        /// Imports a section map: the regions (sec's region class) become upright surfaces in regFCls, their
        /// outlines 3D lines in linFCls (when given), the positioning lines 3D lines in borderlineFCls, placed
        /// along the section line. Returns the number of surfaces, 0 or less on failure.
        /// </summary>
        public static unsafe int ImportSectMap(DataBase db, SectImpotParam sec, SFeatureCls regFCls, SFeatureCls linFCls, SFeatureCls borderlineFCls,
                                               bool split, bool keepAtt, bool texture, double dxScale, double dyScale, bool reverse, IntPtr callBack)
        {
            if (db == null || sec == null || regFCls == null)
                return 0;
            return NativeInterop.SecDIFLibAPI_ImportSectMap((tag_SectInfoParam*)sec.Handle.ToPointer(), (CSFeatureCls*)regFCls.Handle.ToPointer(),
                linFCls == null ? null : (CSFeatureCls*)linFCls.Handle.ToPointer(), borderlineFCls == null ? null : (CSFeatureCls*)borderlineFCls.Handle.ToPointer(),
                texture, dxScale, dyScale);
        }

        /// <summary>Imports num section maps one after the other (see ImportSectMap); the number of surfaces.</summary>
        public static int ImportSectMapCell(DataBase db, SectImpotParam[] secs, int num, SFeatureCls regFCls, SFeatureCls linFCls, SFeatureCls borderlineFCls,
                                            bool split, bool keepAtt, bool texture, double dxScale, double dyScale, IntPtr callBack)
        {
            if (secs == null)
                return 0;
            // Each region carries the number of its section (mpLayer, from 1) and a 剖面编号 field for the caller.
            if (regFCls != null && regFCls.Fields != null && regFCls.Fields.FindField("mpLayer") < 0)
            {
                Fields fields = regFCls.Fields.Clone();
                fields.AppendField(new Field { FieldName = "mpLayer", FieldType = FieldType.LONG, FieldLength = 10 });
                fields.AppendField(new Field { FieldName = "剖面编号", FieldType = FieldType.String, FieldLength = 64 });
                regFCls.UpdateFields(fields);
            }
            int made = 0;
            for (int i = 0; i < num && i < secs.Length; i++)
            {
                var before = new HashSet<long>(RegionIDs(regFCls));
                int n = ImportSectMap(db, secs[i], regFCls, linFCls, borderlineFCls, split, keepAtt, texture, dxScale, dyScale, false, callBack);
                if (n > 0)
                    made += n;
                foreach (long id in RegionIDs(regFCls))
                {
                    if (before.Contains(id))
                        continue;
                    Record att = regFCls.GetAtt(id) ?? new Record(regFCls.Fields);
                    att.SetValue("mpLayer", i + 1);
                    regFCls.UpdateAtt(id, att);
                }
            }
            return made;
        }

        private static List<long> RegionIDs(SFeatureCls cls)
        {
            var ids = new List<long>();
            RecordSet set = cls != null ? cls.Select(new QueryDef()) : null;
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
                ids.Add(set.CurrentID);
            return ids;
        }

        /// <summary>The attribute structure of the feature class at the URL (null when there is none).</summary>
        public static unsafe Fields GetFCLSAttStru(string url)
        {
            sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(url);
            Fields fields = NativeInterop.GetFclsFields(p);
            NativeInterop.delete_array(p);
            return fields;
        }

        /// <summary>The attribute structure of the feature class clsID of the database.</summary>
        public static unsafe Fields GetFCLSAttStru(DataBase db, int clsID, int type)
        {
            if (db == null)
                return null;
            SFeatureCls cls = new SFeatureCls(db);
            return cls.Open(clsID) ? cls.Fields : null;
        }

        /// <summary>Creates the result feature class of the kind in the database; its id (0 on failure).</summary>
        public static int CreateResultSFCLS(DataBase db, string name, int dsID, SFCLSTYPE type, Fields fields)
        {
            if (db == null || string.IsNullOrEmpty(name))
                return 0;
            GeomType geomType = type == SFCLSTYPE.FCLS_PNT ? GeomType.Point : type == SFCLSTYPE.FCLS_LIN ? GeomType.Line :
                type == SFCLSTYPE.FCLS_REG ? GeomType.Region : type == SFCLSTYPE.FCLS_SURFACE || type == SFCLSTYPE.BOTTOM ? GeomType.Surface : GeomType.Entity;
            return new SFeatureCls(db).Create(name, geomType, dsID, 0, fields);
        }

        /// <summary>The outlines (border edges) of the surface; their number.</summary>
        public static unsafe int G3DGetSurfaceBoundary(GeoAnySurface surface, ref List<Dots3D> boundary)
        {
            if (surface == null)
                return 0;
            if (boundary == null)
                boundary = new List<Dots3D>();
            return GeoModelLib.G3DXGetSurfaceBoundary((CAnySurface*)surface.Handle.ToPointer(), boundary);
        }

        /// <summary>The window point of a scene point in the view of control.</summary>
        public static void Project3DToScreen(Dot3D dot, SceneControl control, ref Dot pnt)
        {
            if (dot == null || control == null)
                return;
            Dot3D a = control.WpToLp(0, 0), b = control.WpToLp(100, 100);
            double sx = (b.X - a.X) / 100, sy = (b.Y - a.Y) / 100;
            pnt = new Dot(sx != 0 ? (dot.X - a.X) / sx : 0, sy != 0 ? (dot.Y - a.Y) / sy : 0);
        }

        /// <summary>Whether the body is closed (every edge shared by two triangles); its open edges go to lines.</summary>
        public static unsafe bool CheckEntitiyClose(GeoAnyEntity entity, GeoLines lines)
        {
            if (entity == null)
                return false;
            return GeoModelLib.G3DXCheckEntityClose((CAnyEntity*)entity.Handle.ToPointer(), lines) == 1;
        }

        /// <summary>A box body centred at center with edge length size, stretched by scale, into entity.</summary>
        public static unsafe int CreateCube(Dot3D center, double size, Dot3D scale, ref GeoAnyEntity entity)
        {
            if (center == null || size <= 0)
                return 0;
            if (entity == null)
                entity = new GeoAnyEntity();
            double sx = scale != null ? scale.X : 1, sy = scale != null ? scale.Y : 1, sz = scale != null ? scale.Z : 1;
            return GeoModelLib.G3DXCreateBox((CAnyEntity*)entity.Handle.ToPointer(), center.X, center.Y, center.Z, size * sx, size * sy, size * sz);
        }

        /// <summary>Joins the lines end to end (nearest ends first) into one line; order gets the line indexes used.</summary>
        public static unsafe int AutoLinkLines(List<Dots3D> lines, ref Dots3D result, ref List<int> order)
        {
            if (lines == null || lines.Count == 0)
                return 0;
            if (result == null)
                result = new Dots3D();
            if (order == null)
                order = new List<int>();
            return GeoModelLib.G3DXAutoLinkLines(lines, (CVarLine*)result.Handle.ToPointer(), order);
        }

        /// <summary>The points where the segment from dot1 to dot2 crosses the surface; their number.</summary>
        public static unsafe int CalcSegInterSurface(GeoAnySurface surface, Dot3D dot1, Dot3D dot2, ref Dots3D inter)
        {
            if (surface == null || dot1 == null || dot2 == null)
                return 0;
            if (inter == null)
                inter = new Dots3D();
            return GeoModelLib.G3DXSegInterSurface((CAnySurface*)surface.Handle.ToPointer(), (D_3DOT*)dot1.Handle.ToPointer(), (D_3DOT*)dot2.Handle.ToPointer(), (CVarLine*)inter.Handle.ToPointer());
        }

        /// <summary>Puts the surfaces together into one surface; their number.</summary>
        public static unsafe int UnionSurface(GeoAnySurface[] surfaces, ref GeoAnySurface result)
        {
            if (surfaces == null || surfaces.Length == 0)
                return 0;
            if (result == null)
                result = new GeoAnySurface();
            var ent = new GeoAnyEntity();
            foreach (GeoAnySurface s in surfaces)
                if (s != null)
                    CAnySurfaceFun.SetEqual(CAnyEntityFun.GetSur((CAnyEntity*)ent.Handle.ToPointer()), (CAnySurface*)s.Handle.ToPointer());
            GeoModelLib.G3DXAnyEntity2Surface((CAnyEntity*)ent.Handle.ToPointer(), (CAnySurface*)result.Handle.ToPointer(), 2e-05, true);
            return ent.GetSurfaceNum();
        }

        /// <summary>Puts the bodies together into one body; their number.</summary>
        public static unsafe int UnionEntity(GeoAnyEntity[] entities, ref GeoAnyEntity result)
        {
            if (entities == null || entities.Length == 0)
                return 0;
            if (result == null)
                result = new GeoAnyEntity();
            int n = 0;
            foreach (GeoAnyEntity e in entities)
            {
                if (e == null)
                    continue;
                for (int i = 0; i < e.GetSurfaceNum(); i++)
                    CAnySurfaceFun.SetEqual(CAnyEntityFun.GetSur((CAnyEntity*)result.Handle.ToPointer()), (CAnySurface*)e.GetSurface(i).Handle.ToPointer());
                n++;
            }
            return n;
        }

        /// <summary>A surface through the section lines (one strip between each two); the number of strips.</summary>
        public static unsafe long CreateNurbsSurface(ref GeoMultiSurface surfaces, List<Dots3D> lines)
        {
            if (lines == null || lines.Count < 2)
                return 0;
            if (surfaces == null)
                surfaces = new GeoMultiSurface();
            long n = 0;
            for (int i = 0; i + 1 < lines.Count; i++)
            {
                GeoAnySurface s = surfaces.Append();
                n += CAnySurfaceFun.CreateSurfaceByDots((CAnySurface*)s.Handle.ToPointer(), (D_3DOT*)CVarLineFun.GetPntsBuf((CVarLine*)lines[i].Handle.ToPointer()), lines[i].Count,
                    (D_3DOT*)GeoModelLib.G3DXCopyPoints((CVarLine*)lines[i + 1].Handle.ToPointer()), lines[i + 1].Count, 0);
            }
            return n;
        }

        /// <summary>A fault surface through the fault top lines (see CreateNurbsSurface).</summary>
        public static long CreateFaultSurByTop(ref GeoMultiSurface surfaces, List<Dots3D> lines)
        {
            return CreateNurbsSurface(ref surfaces, lines);
        }

        /// <summary>
        /// Checks crossing 2D sections: urls holds three strings a section (its name, the URL of its borehole
        /// tracks, the URL of its stratum regions). Where two sections cross, their strata are compared (checkLine:
        /// boundaries, checkReg: thicknesses, checkAtt: the fields), within the tolerance; each mismatch goes to the
        /// log file. Returns the number of crossings checked.
        /// </summary>
        public static unsafe int Check2DSectConsistency(vecStr urls, Fields fields, bool checkAtt, bool checkLine, bool checkReg, double tolerance, string logFile)
        {
            if (urls == null)
                return 0;
            var sections = new List<string[]>();
            for (int i = 0; i + 2 < urls.GetSize(); i += 3)
                sections.Add(new[] { urls[i], urls[i + 1], urls[i + 2] });
            return NativeEngine.SectionCheck.Check(sections, fields, checkAtt, checkLine, checkReg, tolerance,
                msg => ObjCls.BaseGmInfo.GeoCfgLog(msg, logFile), (n, msg) => SectImportMsgHand?.Invoke(n, msg));
        }

        public static void UpDateGeoInfo(SFeatureCls cls, int id, EntityInfo info)
        {
            if (cls != null && info != null)
                cls.UpdateInfo(id, info);
        }

        public static void UpDateGeoInfo(SFeatureCls cls, int id, SurfaceInfo info)
        {
            if (cls != null && info != null)
                cls.UpdateInfo(id, info);
        }

        /// <summary>Copies the features ids of src to dest; newIds gets their new ids.</summary>
        public static void CopyGeomTo(SFeatureCls dest, SFeatureCls src, List<long> ids, ref List<long> newIds)
        {
            if (newIds == null)
                newIds = new List<long>();
            if (src == null || dest == null || ids == null)
                return;
            foreach (long id in ids)
                newIds.Add(dest.Append(src.GetGeometry(id), src.GetAtt(id), src.GetInfo(id)));
        }

        /// <summary>Deletes the feature id of the class; 1 when it was there.</summary>
        public static int DelFeaFromSFcls(SFeatureCls cls, int id)
        {
            return cls != null && cls.Delete(id) ? 1 : 0;
        }

        /// <summary>
        /// A triangulated surface over the outline and the inner lines and points (fan from the first outline
        /// point, inner points added); the number of triangles.
        /// </summary>
        public static unsafe long tnCreateAnySurface(GeoAnySurface surface, Dots3D outline, List<Dots3D> lines, Dots3D points, Dots3D holes, int type, List<double> values, int num, double tolerance)
        {
            if (surface == null || outline == null || outline.Count < 3)
                return 0;
            return GeoModelLib.G3DXTriangulate((CAnySurface*)surface.Handle.ToPointer(), (CVarLine*)outline.Handle.ToPointer(), points == null ? null : (CVarLine*)points.Handle.ToPointer());
        }

        /// <summary>Adds the point to the surface (splitting the triangle under it); 1 when added.</summary>
        public static unsafe int AddPntToSurface(ref GeoAnySurface surface, Dot3D dot, double precision)
        {
            if (surface == null || dot == null)
                return 0;
            return GeoModelLib.G3DXAddSurfacePoint((CAnySurface*)surface.Handle.ToPointer(), (D_3DOT*)dot.Handle.ToPointer(), precision);
        }

        /// <summary>Removes point index of the surface with its triangles (the hole filled when asked); 1 when removed.</summary>
        public static unsafe int RemovePntFromSurface(GeoAnySurface surface, int index, bool fillHole)
        {
            if (surface == null)
                return 0;
            return GeoModelLib.G3DXRemoveSurfacePoint((CAnySurface*)surface.Handle.ToPointer(), index, fillHole);
        }

        /// <summary>Splits every triangle into four at its edge midpoints.</summary>
        public static unsafe int MidPointSubdivision(ref GeoAnySurface surface)
        {
            if (surface == null)
                return 0;
            CAnySurface* p = (CAnySurface*)surface.Handle.ToPointer();
            return Module1.G3DTLoopSubdivision(p, p, 0, 0f, 1, false);
        }

        /// <summary>
        /// The Quaternary cover: the surfaces of the 3D map class wpID that carry one of names (within the boundary
        /// class at regPath, when given) moved down by the thickness layer into class bottomFID and closed into bodies
        /// into class entFID (0: none); the number of surfaces taken. dist (the inner to outer boundary ratio) is not used.
        /// </summary>
        public static unsafe int GeoModeDSJ(DataBase db, int wpID, int type, string regPath, vecStr names, double dist, double layer, int entFID, int bottomFID)
        {
            if (db == null || regPath == null)
                return 0;
            var list = new List<string>();
            for (int i = 0; names != null && i < names.GetSize(); i++)
                list.Add(names[i]);
            sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(regPath);
            int n = NativeInterop.GeoModeDSJ((CGDataBase*)db.Handle.ToPointer(), wpID, p, list, layer, entFID, bottomFID);
            NativeInterop.delete_array(p);
            return n;
        }

        /// <summary>The crossing point of the segments p1-p2 and p3-p4 (in inter); false when they do not cross.</summary>
        public static bool CalcInter(Dot p1, Dot p2, Dot p3, Dot p4, ref Dot inter)
        {
            if (p1 == null || p2 == null || p3 == null || p4 == null)
                return false;
            double d = (p2.X - p1.X) * (p4.Y - p3.Y) - (p2.Y - p1.Y) * (p4.X - p3.X);
            if (d == 0)
                return false;
            double t = ((p3.X - p1.X) * (p4.Y - p3.Y) - (p3.Y - p1.Y) * (p4.X - p3.X)) / d;
            double u = ((p3.X - p1.X) * (p2.Y - p1.Y) - (p3.Y - p1.Y) * (p2.X - p1.X)) / d;
            if (t < 0 || t > 1 || u < 0 || u > 1)
                return false;
            inter = new Dot(p1.X + t * (p2.X - p1.X), p1.Y + t * (p2.Y - p1.Y));
            return true;
        }

        /// <summary>Whether the two surfaces share a point (within 1e-6); the shared points go to dots1 and dots2 when given.</summary>
        public static unsafe bool CheckSurfacesLink(GeoAnySurface surface1, GeoAnySurface surface2, Dots3D dots1, Dots3D dots2)
        {
            if (surface1 == null || surface2 == null)
                return false;
            return GeoModelLib.G3DXSurfacesLink((CAnySurface*)surface1.Handle.ToPointer(), (CAnySurface*)surface2.Handle.ToPointer(),
                dots1 == null ? null : (CVarLine*)dots1.Handle.ToPointer(), dots2 == null ? null : (CVarLine*)dots2.Handle.ToPointer()) > 0;
        }

        /// <summary>The points of the surface on each side of the fault surface (above into up, below into down); 1 when both exist.</summary>
        public static unsafe int SpitSurfaceDotWithExpendFault(GeoAnySurface surface, GeoAnySurface fault, ref Dots3D up, ref Dots3D down)
        {
            if (surface == null || fault == null)
                return 0;
            if (up == null)
                up = new Dots3D();
            if (down == null)
                down = new Dots3D();
            return GeoModelLib.G3DXSplitPointsBySurface((CAnySurface*)surface.Handle.ToPointer(), (CAnySurface*)fault.Handle.ToPointer(), (CVarLine*)up.Handle.ToPointer(), (CVarLine*)down.Handle.ToPointer());
        }
    }
}
