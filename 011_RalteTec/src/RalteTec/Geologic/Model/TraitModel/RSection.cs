/*
 * Connects managed geometry and section objects to native geological modelling routines. RSection
 * forwards section setup and creation to a native CRSection taken from its SectionHandle, and
 * returns 0 when that pointer is null. GeoMode holds static helpers that turn each managed
 * argument into its native pointer through Handle, call the matching native routine and return its
 * integer result, or 0 for null arguments. G3DRotate is the one helper computed in managed code.
 * Output surfaces and cut lines must be created by the caller and are filled in place;
 * SurfaceToEntity creates its entity when none is given.
 */
using System;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Geometry;
using System.Collections.Generic;
using RalteTec.GeoObjects;

namespace RalteTec.Geologic.Model.TraitModel
{
    public class RSection : IDisposable
    {
        private readonly SectionHandle m_obj;

        public virtual unsafe IntPtr Handle
        {
            get
            {
                // Casts the SectionHandle to the native CRSection pointer and exposes it as an
                // IntPtr for other native calls.
                return (IntPtr)((CRSection*)m_obj);
            }
        }

        public unsafe int InitData()
        {
            CRSection* p = (CRSection*)m_obj;
            if (p == null)
                return 0;
            return CRSectionFun.InitData(p);
        }

        public unsafe int DealSelData()
        {
            CRSection* p = (CRSection*)m_obj;
            if (p != null)
                return CRSectionFun.DealSelData(p);
            return 0;
        }

        /// <summary>
        /// Sends nothing when either the frame data or the native section is missing. The frame
        /// data's Handle is passed as a Geo_SECTFRAMEDATA pointer.
        /// </summary>
        public unsafe void SetSectFrameData(SECTPARAM FData)
        {
            CRSection* p = (CRSection*)m_obj;

            if (FData == null || p == null)
                return;
            IntPtr ptr = FData.Handle;
            CRSectionFun.SetSectFrameData(p, (Geo_SECTFRAMEDATA*)ptr.ToPointer());
        }

        /// <summary>
        /// The gdb argument is not used; only the native section pointer reaches MakeSect.
        /// </summary>
        public unsafe int MakeSect(DataBase gdb)
        {
            CRSection* p = (CRSection*)m_obj;

            if (p != null)
                return CRSectionFun.MakeSect(p);
            return 0;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_obj.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public partial class GeoMode
    {
        /// <summary>
        /// Because the field is static, one handler is shared by every caller of GeoMode.
        /// </summary>
        public static GeoMode.GetMSG SectImportMsgHand;
        /// <summary>
        /// Returns 1 only when the native extension gives at least 1. The surface is then rebuilt
        /// in place: first G3DXRebuildSurfaceTop with tolerance 1e-05, then
        /// G3DXRebuildSurfaceOrient. A null input or a failed extension returns 0 without any
        /// rebuild.
        /// </summary>
        public static unsafe int G3DExtendSurface(GeoAnySurface surface)
        {
            if (surface == null)
                return 0;
            CAnySurface* p = (CAnySurface*)surface.Handle.ToPointer();
            if (p == null)
                return 0;
            if (GeoModelLib.G3DXExtendSurface(p) < 1)
                return 0;
            GeoModelLib.G3DXRebuildSurfaceTop(p, 1e-05, true);
            GeoModelLib.G3DXRebuildSurfaceOrient(p);
            return 1;
        }

        /// <summary>
        /// Rotates every dot by ang degrees about an axis through center: rType 0 turns about X, 1
        /// about Y and 2 about Z. Any other rType, or a null list or center, leaves dots untouched.
        /// Points are shifted so that center is the origin, rotated, shifted back and written into
        /// the same list.
        /// </summary>
        public static void G3DRotate(ref Dots3D dots, Dot3D center, int rType, double ang)
        {
            int i;
            double d,cos,sin,iY,iZ;
            Dot3D dot3d1, dot3d2, dot3d3, dot3d4, dot3d5;
            Dots3D dots3d;
            int count;
            Dots3D dots3d1;

            Dots3D dots3d3 = dots;
            if (dots3d3 != null && center != null && rType >= 0 && rType <= 2)
            {
                count = dots3d3.Count;
                dots3d1 = new Dots3D();
                for (i = 0; i < count; i++)
                {
                    dot3d4 = dots.GetItem(i);
                    Dot3D dot3d6 = new Dot3D(dot3d4.X - center.X, dot3d4.Y - center.Y, dot3d4.Z - center.Z);
                    dots3d1.Append(dot3d6);
                }
                dots3d = new Dots3D();
                // Converts degrees to radians (pi/180).
                ang = ang * 0.017453292519943295;
                sin = Math.Sin(ang);
                cos = Math.Cos(ang);
                if (rType == 0)
                {
                    for (i = 0; i < count; i++)
                    {
                        dot3d1 = dots3d1.GetItem(i);
                        d = dot3d1.X;
                        // Right-handed rotation about X: Y and Z mix while X is kept.
                        iY = dot3d1.Y * cos - dot3d1.Z * sin;
                        iZ = dot3d1.Z * cos + dot3d1.Y * sin;
                        dots3d.Append(new Dot3D(d, iY, iZ));
                    }
                }
                else if (rType == 1)
                {
                    for (i = 0; i < count; i++)
                    {
                        dot3d3 = dots3d1.GetItem(i);
                        // Rotation about Y: X and Z mix while Y is kept.
                        d = dot3d3.Z * sin + dot3d3.X * cos;
                        iY = dot3d3.Y;
                        iZ = dot3d3.Z * cos - dot3d3.X * sin;
                        dots3d.Append(new Dot3D(d, iY, iZ));
                    }
                }
                else if (rType == 2)
                {
                    for (i = 0; i < count; i++)
                    {
                        dot3d2 = dots3d1.GetItem(i);
                        // Example with ang 90 and center at the origin: cos is about 0 and sin is
                        // 1, so (1,0,0) gives x = 1*0 - 0*1 = 0 and y = 0*0 + 1*1 = 1, which is
                        // (0,1,0).
                        d = dot3d2.X * cos - dot3d2.Y * sin;
                        iY = dot3d2.Y * cos + dot3d2.X * sin;
                        iZ = dot3d2.Z;
                        dots3d.Append(new Dot3D(d, iY, iZ));
                    }
                }
                // Clearing first is needed because the rotated points are appended to the caller's
                // own list, which would otherwise hold both the old and new points.
                dots.Clear();
                for (i = 0; i < count; i++)
                {
                    dot3d5 = dots3d.GetItem(i);
                    dots.Append(new Dot3D(dot3d5.X + center.X, dot3d5.Y + center.Y, dot3d5.Z + center.Z));
                }
            }
        }

        public static unsafe int CalcSurfaceNormals(ref GeoAnySurface anysurface)
        {
            GeoAnySurface geoAnySurface = anysurface;
            if (geoAnySurface == null)
                return 0;
            CAnySurface* p = (CAnySurface*)geoAnySurface.Handle.ToPointer();
            if (p == null)
                return 0;
            return GeoModelLib2.GetFaceVertexsNormal(p);
        }

        public static unsafe int CreateSurface(Dots3D line1, Dots3D line2, List<Dots3D> ctrlSeg, int funtype, ref GeoAnySurface geoanysurface)
        {
            if (line1 != null && line2 != null && geoanysurface != null)
            {
                CVarLine* p;
                CVarLine* p1;
                CAnySurface* p2;
                p1= (CVarLine*)line1.Handle.ToPointer();
                p = (CVarLine*)line2.Handle.ToPointer();
                p2 = (CAnySurface*)geoanysurface.Handle.ToPointer();
                // Both lines must be three-dimensional. Their point buffers and counts go straight
                // to the native builder, which writes into the caller's surface. Any non-null
                // ctrlSeg makes the method return 0 without building anything.
                if (CVarLineFun.GetDimension(p1) == 3 && CVarLineFun.GetDimension(p) == 3)
                {
                    if (ctrlSeg == null)
                        return CAnySurfaceFun.CreateSurfaceByDots(p2, (D_3DOT*)CVarLineFun.GetPntsBuf(p1), CVarLineFun.GetPntNum(p1), (D_3DOT*)CVarLineFun.GetPntsBuf(p), CVarLineFun.GetPntNum(p), funtype);
                    return 0;
                }
                return 0;
            }
            return 0;
        }

        public static unsafe int G3DGetEntityBoundary(GeoAnyEntity entity, ref List<Dots3D> boundary)
        {
            if (entity == null)
                return 0;
            var pEntity = entity.Handle.ToPointer();
            var pSurface = new GeoAnySurface();
            var p2 = pSurface.Handle;
            CAnySurface* pSur = (CAnySurface*)p2.ToPointer();
            // The entity is first converted into a fresh surface with tolerance 2e-05, and the
            // boundary is then taken from that surface by G3DGetSurfaceBoundary.
            GeoModelLib.G3DXAnyEntity2Surface((CAnyEntity*)pEntity, pSur, 2e-05, true);
            return G3DGetSurfaceBoundary(pSurface, ref boundary);
        }

        public static unsafe int LineAddPoint(GeoVarLine GeoLine, Dot3D dot)
        {
            if (GeoLine != null && dot != null)
            {
                IntPtr hLine = GeoLine.Handle;
                IntPtr hDot = dot.Handle;
                return GeoModelLib.AddLinePoint((CAnyLine*)hLine.ToPointer(), (D_3DOT*)hDot.ToPointer());
            }
            return 0;

        }

        public static unsafe int LineDelPoint(GeoVarLine geoLine, Dot3D dot)
        {
            if (geoLine != null && dot != null)
            {
                IntPtr hLine = geoLine.Handle;
                IntPtr pDot = dot.Handle;
                return GeoModelLib.DelLinePoint((CAnyLine*)hLine.ToPointer(), (D_3DOT*)pDot.ToPointer());
            }
            return 0;
        }

        public static unsafe int CutLine(GeoVarLine geoLine, Dot3D d3dot, ref GeoVarLine pAnyLineOut1, ref GeoVarLine pAnyLineOut2)
        {
            // Both output lines must already exist, because the native cut writes the two pieces
            // into them; 0 is returned if either is null.
            if (geoLine != null && d3dot != null && pAnyLineOut1 != null)
            {
                
                GeoVarLine PAnline2 = pAnyLineOut2;
                if (PAnline2 != null)
                {
                    IntPtr pgeoLine = geoLine.Handle;
                    IntPtr pDot = d3dot.Handle;
                    IntPtr pAnline1 = pAnyLineOut1.Handle;
                    IntPtr line = PAnline2.Handle;
                    return GeoModelLib.GeoLineCut((CAnyLine*)pgeoLine.ToPointer(), (D_3DOT*)pDot.ToPointer(), (CAnyLine*)pAnline1.ToPointer(), (CAnyLine*)line.ToPointer());
                }
            }
            return 0;
        }

        public static unsafe int LinkLine(GeoVarLine geoLine1, GeoVarLine geoLine2)
        {
            if (geoLine2 != null && geoLine1 != null)
            {
                IntPtr hGeoLine2 = geoLine2.Handle;
                IntPtr hGeoLine = geoLine1.Handle;
                // The handles are passed in the order geoLine1, then geoLine2.
                return GeoModelLib.GeoLineLink((CAnyLine*)hGeoLine.ToPointer(), (CAnyLine*)hGeoLine2.ToPointer());
            }
            return 0;
        }

        public static unsafe int SurfaceToEntity(GeoAnySurface[] surfaceList, ref GeoAnyEntity outEnt)
        {
            if (surfaceList == null)
                return 0;
            if (surfaceList.Length < 1)
                return 0;
            // A missing output entity is created here, which is why outEnt is passed by ref.
            if (outEnt == null)
                outEnt = new GeoAnyEntity();
            // Null entries are skipped. The result is 1 for any non-empty array, even when every
            // entry is null.
            for (int i = 0; i < surfaceList.Length; i++)
            {
                if (surfaceList[i] != null)
                {
                    IntPtr hOutEnt = outEnt.Handle;
                    IntPtr hSur = surfaceList[i].Handle;
                    // Each surface is copied with SetEqual into the surface obtained from the
                    // entity, and G3DXSetAnySurData then runs on that copy.
                    CAnySurface* cAnySur = CAnyEntityFun.GetSur((CAnyEntity*)hOutEnt.ToPointer());
                    CAnySurfaceFun.SetEqual(cAnySur, (CAnySurface*)hSur.ToPointer());
                    GeoModelLib.G3DXSetAnySurData(cAnySur);
                }
            }
            return 1;
        }

        public static unsafe int DSISmooth(ref GeoAnySurface geoSur, double eps, Dots3D sampDots)
        {
            if (geoSur == null)
                return 0;
            int pCount = 0;
            D_3DOT* p2=(D_3DOT*)0;
            IntPtr p ;
            IntPtr hSur = geoSur.Handle;
            void* pTrgSur = hSur.ToPointer();
            // Sample dots are optional: with none, or with an empty list, a null buffer and a
            // count of 0 go to the native smoother. The Dots3D handle is read as a CVarLine to
            // reach its point buffer.
            if (sampDots != null)
            {
                pCount = sampDots.Count;
                if (pCount > 0)
                {
                    p = sampDots.Handle;
                    p2 = (D_3DOT*)CVarLineFun.GetPntsBuf((CVarLine*)p.ToPointer());
                }
            }
            return GeoModelLibAdv.G3DXDSSmooth((CAnySurface*)pTrgSur, eps, p2, pCount);
        }
        public delegate void GetMSG(int pos, string msg);
    }
}
