using System;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

using RalteTec.GeoDataBase;

using System.Windows.Forms;

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// 通过平均间距因子求插入点的平均间距
    /// </summary>
    public class CGMdlingInsertPnts_
    {
        // 根据平均间距因子求间距
        public static double CalGapByFactor(Dots dots, double dFactor)
        {
            // A null line gives a spacing of 0.0, the same value as the other rejected inputs
            // below, so callers cannot tell the cases apart.
            if (dots == null)
                return 0.0;
            IntPtr pHandle = dots.Handle;
            unsafe
            {
                CVarLine* pdot = (CVarLine*)pHandle.ToPointer();
                int nDotCount = Module1.duq(pdot);
                // An empty line has no spacing to compute, so the native routine is never reached
                // with a count below 1.
                if (nDotCount < 1)
                    return 0;

                // The point buffer is only handed on when Module1.dup reports 2. Any other value
                // returns 0 so the buffer is never read under a different layout.
                if (Module1.dup(pdot) != 2)
                    return 0;
                // The buffer from Module1.duo is passed with the count read above, so both must
                // describe the same line.
                return Module1.egm((D_DOT*)Module1.duo(pdot), nDotCount, dFactor);


            }

        }

        //G3DT4 LOOP细分
        // 细分次数默认取3
        public static int TLS3LoopSubdivision(GeoAnySurface pSurfA, ref GeoAnySurface pResSurf, int LoopWeight, double threshold)
        {
            // Both surfaces must exist because their native handles are dereferenced. Otherwise 0
            // is returned and the result surface is left untouched.
            if (pSurfA != null && pResSurf != null)
            {
                unsafe
                {
                    CAnySurface* pDesSurfNat = (CAnySurface*)pResSurf.Handle.ToPointer();
                    System.IntPtr ptr = pSurfA.Handle;
                    CAnySurface* pSrcSurfNat = (CAnySurface*)ptr.ToPointer();
                    // The threshold is narrowed to float, so digits beyond float precision are
                    // lost. The subdivision count is fixed at 3, matching the comment above.
                    return Module1.G3DTLS3LoopSubdivision(pSrcSurfNat, pDesSurfNat, LoopWeight, (float)threshold, 3, false);
                }
            }
            return 0;
        }

        //G3DT4 LOOP细分
        // 细分次数默认取3
        public static int TLoopSubdivision(GeoAnySurface pSurfA, ref GeoAnySurface pResSurf, int LoopWeight, double threshold)
        {
            if (pSurfA != null && pResSurf != null)
            {
                unsafe
                {
                    CAnySurface* pDesSurfNat = (CAnySurface*)pResSurf.Handle.ToPointer();
                    System.IntPtr ptr = pSurfA.Handle;
                    CAnySurface* pSrcSurfNat = (CAnySurface*)ptr.ToPointer();
                    // Same call shape as TLS3LoopSubdivision, with the threshold narrowed to float
                    // and 3 subdivisions.
                    return Module1.G3DTLoopSubdivision(pSrcSurfNat, pDesSurfNat, LoopWeight, (float)threshold, 3, false);
                }
            }
            return 0;
        }


        // 消除重复边
        public static int TRemoveRepeatedEdge(GeoAnySurface pSurfOri, ref GeoAnySurface pSurfDes)
        {

            System.IntPtr ptr1 = pSurfDes.Handle;
            unsafe
            {
                CAnySurface* pResSurfNat = (CAnySurface*)ptr1.ToPointer();
                System.IntPtr ptr = pSurfOri.Handle;
                CAnySurface* pSurfNat = (CAnySurface*)ptr.ToPointer();

                // The result goes into the surface passed as pSurfDes. The original surface is
                // read through its own handle.
                return Module1.egd(pSurfNat, pResSurfNat);
            }
        }

        //根据面求切线

        public static int G3DCutSurfaceBySurface(GeoAnySurface anysurfaceA, GeoAnySurface anysurfaceB,
            Dot3D dot, GeoMultiSurface multA, GeoMultiSurface multB)
        {
            // Only the two surfaces and the point are checked here. multA and multB are
            // dereferenced without a check, so they must be non-null.
            if (anysurfaceB != null && anysurfaceA != null && dot != null)
            {
                unsafe
                {
                    IntPtr pHandle = dot.Handle;
                    D_3DOT* d3dot = (D_3DOT*)pHandle.ToPointer();
                    CMultiSurface* multSurfA = (CMultiSurface*)multA.Handle.ToPointer();
                    CMultiSurface* multSurfB = (CMultiSurface*)multB.Handle.ToPointer();
                    CAnySurface* anysurfB = (CAnySurface*)anysurfaceB.Handle.ToPointer();
                    CAnySurface* anysurfA = (CAnySurface*)anysurfaceA.Handle.ToPointer();
                    // The cut results are written into the native objects behind multA and multB.
                    return Module1.G3DTCutSurfaceBySurface((CAnySurface*)anysurfA, (CAnySurface*)anysurfB, d3dot, (CMultiSurface*)multSurfA, (CMultiSurface*)multSurfB);
                }
            }
            return 0;
        }

        // 根据层序和面要素类，求左右边界线
        public static int G3DGetBoundLines(
            SFeatureCls SurfsCls, String StrName, SFeatureCls LineCls, String LeftFld, String RightFld)
        {
            if (SurfsCls != null && StrName != null && LineCls != null && LeftFld != null && RightFld != null)
            {
                unsafe
                {
                    System.IntPtr ptr1 = SurfsCls.Handle;
                    CSFeatureCls* Surfs_SurfsCls = (CSFeatureCls*)ptr1.ToPointer();
                    CSFeatureCls* LineCls_SurfsCls = (CSFeatureCls*)LineCls.Handle.ToPointer();
                    // Each name is converted to a native ANSI string. That copy must be freed with
                    // Module1.dtv after the call, in the order shown.
                    sbyte* strName_SName = Module1.ManagedString2UnmanagedStringA(StrName);
                    sbyte* leftfld_name = Module1.ManagedString2UnmanagedStringA(LeftFld);
                    sbyte* rightfld_name = Module1.ManagedString2UnmanagedStringA(RightFld);
                    // The conversions are freed only after this call returns, so the native
                    // routine can read them throughout.
                    int ret = (int)Module1.Sec_GetBoundLines(Surfs_SurfsCls, strName_SName, LineCls_SurfsCls, leftfld_name, rightfld_name);
                    if (strName_SName != null)
                        Module1.dtv(strName_SName);
                    if (leftfld_name != null)
                        Module1.dtv(leftfld_name);
                    if (rightfld_name != null)
                        Module1.dtv(rightfld_name);
                    return ret;
                }
            }
            return 0;
        }

    }
}
