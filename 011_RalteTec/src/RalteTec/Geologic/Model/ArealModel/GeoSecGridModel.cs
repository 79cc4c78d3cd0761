/*
 * Wraps a native section-grid modelling object behind a managed class. The constructor allocates
 * the object, setters pass section lines, user lines, fault and cut info, and borehole URLs to it,
 * and the Create methods build assist-line, surface and entity results. Getters read back fault
 * info, cut info and result URLs. Managed inputs are handed over by turning their Handle into a
 * typed native pointer. The native object belongs to this wrapper and is freed once in Dispose,
 * after which the string getters return null. RemoveURLSfcls does not use the native object and
 * deletes a class by URL.
 */
using System;

using RalteTec.Geologic.Model.ArealModel;
using RalteTec.GeoDataBase;

using RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// Each method returns 0 without touching native code while m_native is null.
    /// </summary>
    public class GeoSecGridModel : IDisposable
    {
        /// <summary>
        /// Owned native model object; it becomes null only in ReleaseNative.
        /// </summary>
        unsafe private CSecGridAutoMdl* m_native;
        /// <summary>
        /// 构造函数
        /// </summary>
        unsafe public GeoSecGridModel()
        {
            // The native object comes from Module1.@new, is cast to the model pointer type, and is
            // released in ReleaseNative.
            m_native = (CSecGridAutoMdl*)Module1.@new(4);
        }

        unsafe private void ReleaseNative()
        {
            // Setting m_native to null after delete makes a second Dispose do nothing and turns
            // later calls into early returns.
            if (null != m_native) // 需要释放
            {
                CSecGridAutoMdl* ptrNew = m_native;
                // Module1.dvm receives the still-valid pointer before Module1.delete frees its
                // storage, so the two calls cannot be swapped.
                Module1.dvm(ptrNew);
                Module1.delete(ptrNew);
                m_native = null;
            }
        }

        unsafe public int InitParam()
        {
            int nRes;
            if (null == m_native)
                return 0;

            // The native result is returned unchanged.
            nRes = Module1.dvi(m_native);

            return nRes;

        }

        unsafe public int SetSecFaultInfo(ref SectionFaultInfo SecFaultInfo)
        {
            if (null == m_native)
                return 0;

            // The struct's Handle is reinterpreted as the native fault-info pointer. The method
            // returns 1 whatever Module1.dve does.
            IntPtr ptr =  SecFaultInfo.Handle;
            CSecFaultInfo* SecFaultInfoPTR = (CSecFaultInfo*)ptr.ToPointer();
            Module1.dve(m_native, SecFaultInfoPTR);

            return 1;
    
        }

        unsafe public int CreateAssistLinMode(RalteTec.GeoDataBase.SFeatureCls sfclsLine)
        {
            if (null == m_native)
                return 0;

            // A null class goes to native code as a null pointer instead of being rejected.
            // CreateEntityMode, by contrast, returns 0 for null.
            CSFeatureCls* pSFCls = null;
            if (null != sfclsLine)
            {
                IntPtr ptr = sfclsLine.Handle;
                pSFCls = (CSFeatureCls*)ptr.ToPointer();
            }

            return Module1.dva(m_native, pSFCls);            
        }

        unsafe public int SetCutLinInfo(AssistLinCutInfo assistLinCutInfo)
        {
            if (null == m_native)
                return 0;

            IntPtr ptr = assistLinCutInfo.Handle;
            CAssistLinCutInfo* pAssistLinCutInfo = (CAssistLinCutInfo*)ptr.ToPointer();

            return Module1.dvc(m_native, pAssistLinCutInfo);
        }

        unsafe public int CreateSurfaceMode(RalteTec.GeoDataBase.SFeatureCls sfclsSurface, bool smooth, int subNum)
        {  
            if(null == m_native)
                return 0;

            CSFeatureCls* pSFCls = null;
            if(null !=sfclsSurface)
            {
                IntPtr ptr = sfclsSurface.Handle;
                pSFCls = (CSFeatureCls*)ptr.ToPointer();
            }

            // smooth and subNum are passed through unchanged, and the native result is returned as
            // is.
            return Module1.duz(m_native, pSFCls, smooth, subNum);
        }

        unsafe public int CreateEntityMode(RalteTec.GeoDataBase.SFeatureCls sfclsEntity)
        {
            if (null == m_native || null == sfclsEntity)
                return 0;

             IntPtr ptr = sfclsEntity.Handle;
             CSFeatureCls* pSFCls = (CSFeatureCls*)ptr.ToPointer();
             return Module1.duy(m_native, pSFCls);
        }

        /// <summary>
        /// 设置数据源：剖面线类（各剖面的三维线）和参与建模的属性字段
        /// </summary>
        unsafe public void SetDataSourceParam(RalteTec.GeoDataBase.SFeatureCls sfclsSection, System.Collections.Generic.List<string> fields)
        {
            // The section class is added through NativeInterop.SecGrid_AddLines. A null class is
            // silently ignored.
            if (null != m_native && null != sfclsSection)
                NativeInterop.SecGrid_AddLines(m_native, (CSFeatureCls*)sfclsSection.Handle.ToPointer());
        }

        /// <summary>
        /// 设置可选参数：范围多边形、用户定义线类和断层线类（辅助线作为剖面线加入）
        /// </summary>
        unsafe public void SetOptionalParam(System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dots> regions, RalteTec.GeoDataBase.SFeatureCls userLines, RalteTec.GeoDataBase.SFeatureCls faultLines)
        {
            // Only userLines reaches native code, through the same line-adding call used for the
            // section class.
            if (null != m_native && null != userLines)
                NativeInterop.SecGrid_AddLines(m_native, (CSFeatureCls*)userLines.Handle.ToPointer());
        }

        unsafe public void SetBoreHoleParam(string holeUrl, string holeLayUrl)
        {
            if (null == m_native)
                return;
            // Both URLs are converted to native ANSI copies, handed to SecGrid_SetUrls, and
            // released with Module1.dtv right after that call.
            sbyte* p1 = Module1.ManagedString2UnmanagedStringA(holeUrl);
            sbyte* p2 = Module1.ManagedString2UnmanagedStringA(holeLayUrl);
            NativeInterop.SecGrid_SetUrls(m_native, p1, p2);
            Module1.dtv(p1);
            Module1.dtv(p2);
        }

        unsafe public int GetSecFaultInfo(ref SectionFaultInfo info)
        {
            if (null == m_native)
                return 0;
            // A null native fault pointer leaves info unchanged and returns 0. Otherwise info is
            // replaced by a new wrapper over that pointer, built with true as its second argument.
            void* p = NativeInterop.SecGrid_Fault(m_native);
            if (p == null)
                return 0;
            info = new SectionFaultInfo((IntPtr)p, true);
            return 1;
        }

        unsafe public int GetCutLinInfo(ref AssistLinCutInfo info)
        {
            if (null == m_native)
                return 0;
            // Same pattern as GetSecFaultInfo, but for the cut-line info pointer.
            void* p = NativeInterop.SecGrid_Cut(m_native);
            if (p == null)
                return 0;
            info = new AssistLinCutInfo((IntPtr)p, true);
            return 1;
        }

        /// <summary>
        /// The three URL getters differ only in the index 0, 1 or 2 they pass to SecGrid_Url.
        /// </summary>
        unsafe public string GetAssistLineUrl() { return null == m_native ? null : NativeInterop.SecGrid_Url(m_native, 0); }

        unsafe public string GetBoreHoleMdlUrl() { return null == m_native ? null : NativeInterop.SecGrid_Url(m_native, 1); }

        unsafe public string GetStratSurfaceUrl() { return null == m_native ? null : NativeInterop.SecGrid_Url(m_native, 2); }

        /// <summary>
        /// 删除地址所指的简单要素类
        /// </summary>
        public void RemoveURLSfcls(string url)
        {
            // Nothing happens when url is null or the class cannot be opened.
            RalteTec.GeoDataBase.SFeatureCls cls = new RalteTec.GeoDataBase.SFeatureCls();
            if (url != null && cls.Open(url))
            {
                RalteTec.GeoDataBase.DataBase db = cls.GDataBase;
                int id = cls.ClsID;
                // The database and class ID are read while the class is open. The class is then
                // closed before SFeatureCls.Remove deletes it by those two values.
                cls.Close();
                RalteTec.GeoDataBase.SFeatureCls.Remove(db, id);
            }
        }

        protected virtual void Dispose(bool bDisposing)
        {
            // The native object is released only on the disposing path.
            if (bDisposing)
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
