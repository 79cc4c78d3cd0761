/*
 * Applies colors or a texture to a native 3D surface through NativeInterop, reaching the surface
 * through its Handle. SetAnySurfaceClr flattens the color table into rows of five numbers.
 * SetAnySurfaceTex marshals the path to a native string around the texture call.
 */
using System;

namespace RalteTec.Geologic.Model.ArealModel
{
    public class SurfTexApp : IDisposable
    {
        public SurfTexApp()
        {
        }

        /// <summary>
        /// 按色表给面的各点着色（点的高程落在哪个色段就取哪个颜色）
        /// </summary>
        public static unsafe void SetAnySurfaceClr(ref RalteTec.GeoObjects.Geometry3D.GeoAnySurface surface, System.Collections.Generic.List<ClrTblInfo> clrTbl)
        {
            if (surface == null || clrTbl == null)
                return;
            // Each non-null entry becomes {MinVal, MaxVal, Red, Green, Blue} in that order. Null
            // entries are dropped, so a table holding only nulls sends an empty list.
            var table = new System.Collections.Generic.List<double[]>();
            foreach (ClrTblInfo c in clrTbl)
                if (c != null)
                    table.Add(new double[] { c.MinVal, c.MaxVal, c.Red, c.Green, c.Blue });
            NativeInterop.SurfTex_SetColors((CAnySurface*)surface.Handle.ToPointer(), table);
        }

        /// <summary>
        /// 给面贴纹理 path（影像、底图、地图文档、6x 文件或简单要素类；XRep、YRep 为两个方向的重复次数），返回纹理号（不存在时返回 0）
        /// </summary>
        public static unsafe int SetAnySurfaceTex(ref RalteTec.GeoObjects.Geometry3D.GeoAnySurface surface, string path, int mode, int xRep, int yRep)
        {
            if (surface == null || path == null)
                return 0;
            // The native path copy is released with delete_array after SurfTex_SetTexture returns.
            // xRep and yRep are passed straight through, and the returned id is not changed.
            sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(path);
            int id = NativeInterop.SurfTex_SetTexture((CAnySurface*)surface.Handle.ToPointer(), p, xRep, yRep);
            NativeInterop.delete_array(p);
            return id;
        }

        protected virtual void Dispose(bool bDisposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
