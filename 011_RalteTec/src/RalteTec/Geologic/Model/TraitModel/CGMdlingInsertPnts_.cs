/*
 * Static helpers that pass managed geometry and feature-class objects to native routines in
 * Module1 or NativeInterop. Each helper casts the Handle of its arguments to the matching native
 * struct pointer and forwards it together with its plain parameters. Most helpers check their
 * arguments for null and return 0 without calling native code. No state is shared and no call
 * order is required. Results come back either as the return value or in the native object behind
 * an output argument's handle, such as pResSurf, lines, multA/multB or result.
 */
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
            // A null Dots gives 0.0 without reading any handle.
            if (dots == null)
                return 0.0;
            IntPtr pHandle = dots.Handle;
            unsafe
            {
                // The Dots handle is read as a CVarLine, the same native type the interpolation
                // methods below use for Dots3D.
                CVarLine* pdot = (CVarLine*)pHandle.ToPointer();
                // nDotCount comes from Module1.duq and is later passed to egm as the length that
                // goes with the D_DOT buffer; a value below 1 returns 0 before egm runs.
                int nDotCount = Module1.duq(pdot);
                if (nDotCount < 1)
                    return 0;

                // egm is reached only when Module1.dup returns exactly 2; any other value also
                // returns 0, so a caller cannot tell this case apart from a null or empty input.
                if (Module1.dup(pdot) != 2)
                    return 0;
                // The pointer from Module1.duo is reinterpreted as D_DOT*, so its memory must have
                // the D_DOT layout; dFactor is passed unchanged and egm's double is returned as
                // is.
                return Module1.egm((D_DOT*)Module1.duo(pdot), nDotCount, dFactor);


            }

        }

        //G3DT4 LOOP细分
        // 细分次数默认取3
        public static int TLS3LoopSubdivision(GeoAnySurface pSurfA, ref GeoAnySurface pResSurf, int LoopWeight, double threshold)
        {
            // Both surfaces must be non-null; otherwise the method returns 0 and the native
            // surface behind pResSurf stays as it was.
            if (pSurfA != null && pResSurf != null)
            {
                unsafe
                {
                    // pResSurf's existing handle is passed as the destination pointer and the ref
                    // variable is never reassigned, so the caller must supply an already-created
                    // surface.
                    CAnySurface* pDesSurfNat = (CAnySurface*)pResSurf.Handle.ToPointer();
                    System.IntPtr ptr = pSurfA.Handle;
                    CAnySurface* pSrcSurfNat = (CAnySurface*)ptr.ToPointer();
                    // threshold is narrowed to float, and the last two arguments are fixed at 3
                    // and false, so no caller can change them.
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
                    // Wired the same way as TLS3LoopSubdivision, with the same fixed 3 and false,
                    // but it calls G3DTLoopSubdivision instead.
                    return Module1.G3DTLoopSubdivision(pSrcSurfNat, pDesSurfNat, LoopWeight, (float)threshold, 3, false);
                }
            }
            return 0;
        }


        // 消除重复边
        public static int TRemoveRepeatedEdge(GeoAnySurface pSurfOri, ref GeoAnySurface pSurfDes)
        {

            // Neither argument is checked for null, so a null pSurfDes or pSurfOri raises a
            // NullReferenceException when its Handle is read.
            System.IntPtr ptr1 = pSurfDes.Handle;
            unsafe
            {
                CAnySurface* pResSurfNat = (CAnySurface*)ptr1.ToPointer();
                System.IntPtr ptr = pSurfOri.Handle;
                CAnySurface* pSurfNat = (CAnySurface*)ptr.ToPointer();

                // The source surface goes first and the destination second; Module1.egd's int is
                // returned unchanged.
                return Module1.egd(pSurfNat, pResSurfNat);
            }
        }

        //根据面求切线

        public static int G3DCutSurfaceBySurface(GeoAnySurface anysurfaceA, GeoAnySurface anysurfaceB,
            Dot3D dot, GeoMultiSurface multA, GeoMultiSurface multB)
        {
            // multA and multB are not part of this check, but their handles are read below, so
            // they must be non-null as well.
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
                    return Module1.G3DTCutSurfaceBySurface(anysurfA, anysurfB, d3dot, multSurfA, multSurfB);
                }
            }
            return 0;
        }

        // 根据层序和面要素类，求左右边界线
        /// <summary>
        /// 求两个面的交线，交线加入 lines，返回交线条数
        /// </summary>
        public static unsafe int G3DInterSurfacesLine(GeoAnySurface surfA, GeoAnySurface surfB, GeoLines lines)
        {
            if (surfA == null || surfB == null || lines == null)
                return 0;
            // Only the two surfaces are converted to native pointers; lines is handed over as the
            // managed GeoLines object.
            return NativeInterop.G3DT_InterSurfacesLine((CAnySurface*)surfA.Handle.ToPointer(), (CAnySurface*)surfB.Handle.ToPointer(), lines);
        }

        /// <summary>
        /// 判断一组面能否围成封闭体（容差 tolerance），返回 1 表示封闭
        /// </summary>
        public static unsafe long G3DSecDIFLibAPI_ISEntity(GeoAnySurface[] surfaces, double tolerance)
        {
            // A null or empty array returns 0, the same value as a set that is not closed.
            if (surfaces == null || surfaces.Length == 0)
                return 0;
            // A new GeoAnyEntity is built for the check, and each non-null surface is copied with
            // CAnySurfaceFun.SetEqual into the surface that CAnyEntityFun.GetSur returns; null
            // entries are skipped.
            GeoAnyEntity entity = new GeoAnyEntity();
            foreach (GeoAnySurface s in surfaces)
                if (s != null)
                    CAnySurfaceFun.SetEqual(CAnyEntityFun.GetSur((CAnyEntity*)entity.Handle.ToPointer()), (CAnySurface*)s.Handle.ToPointer());
            // CheckEntitiyClose's bool is mapped to 1 or 0 and widened to long.
            return GeoMode.CheckEntitiyClose(entity, null) ? 1 : 0;
        }

        /// <summary>
        /// 距离反比插值：在 dots 的范围内按间距 gap 生成网格点，高程由 dots 按距离的 power 次方反比加权（搜索半径 radius，最多 num 个点）
        /// </summary>
        public static unsafe void InterpPntByDistIns(ref Dots3D result, Dots3D dots, double gap, double radius, double power, int num)
        {
            // A null result is replaced before its handle is read, so the caller gets a non-null
            // Dots3D back even when dots is null.
            if (result == null)
                result = new Dots3D();
            // With null dots no grid is computed and result keeps whatever it already held.
            if (dots != null)
                NativeInterop.G3DT_InterpGrid((CVarLine*)dots.Handle.ToPointer(), (CVarLine*)result.Handle.ToPointer(), gap, radius, power, num);
        }

        /// <summary>
        /// 克里金插值（以距离平方反比近似），参数同上
        /// </summary>
        public static unsafe void InterpPntByKring(ref Dots3D result, Dots3D dots, double gap, double radius, double nugget)
        {
            if (result == null)
                result = new Dots3D();
            // gap and radius are passed through, while power is fixed at 2 and the point-count
            // argument at 0.
            if (dots != null)
                NativeInterop.G3DT_InterpGrid((CVarLine*)dots.Handle.ToPointer(), (CVarLine*)result.Handle.ToPointer(), gap, radius, 2, 0);
        }

        /// <summary>
        /// 多层 B 样条插值（以距离反比近似），参数同上
        /// </summary>
        public static unsafe void InterpPntByMutilBSpline(ref Dots3D result, Dots3D dots, double gap, double radius, int level, int m, int n)
        {
            if (result == null)
                result = new Dots3D();
            // This makes the same G3DT_InterpGrid call as InterpPntByKring, with power 2 and count
            // 0.
            if (dots != null)
                NativeInterop.G3DT_InterpGrid((CVarLine*)dots.Handle.ToPointer(), (CVarLine*)result.Handle.ToPointer(), gap, radius, 2, 0);
        }

        /// <summary>
        /// Returns 0 without native work if any argument is null; otherwise it returns the int from
        /// Module1.Sec_GetBoundLines.
        /// </summary>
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
                    // Each name is converted to a native sbyte* buffer that this method owns and
                    // must release once the native call is done.
                    sbyte* strName_SName = Module1.ManagedString2UnmanagedStringA(StrName);
                    sbyte* leftfld_name = Module1.ManagedString2UnmanagedStringA(LeftFld);
                    sbyte* rightfld_name = Module1.ManagedString2UnmanagedStringA(RightFld);
                    int ret = Module1.Sec_GetBoundLines(Surfs_SurfsCls, strName_SName, LineCls_SurfsCls, leftfld_name, rightfld_name);
                    // The buffers are freed with Module1.dtv only after Sec_GetBoundLines has
                    // returned, and only for non-null conversions; freeing them earlier would hand
                    // the native call released memory.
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
