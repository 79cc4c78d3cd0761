using System;

using RalteTec.Geologic.Model.ArealModel;
using RalteTec.GeoDataBase;

using RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// Each method returns 0 without touching native code while m_native is null, and the
    /// constructor always leaves it null.
    /// </summary>
    public class GeoSecGridModel : IDisposable
    {
        unsafe private CSecGridAutoMdl* m_native;
        /// <summary>
        /// 构造函数
        /// </summary>
        unsafe public GeoSecGridModel()
        {
            m_native = null;
        }

        /// <summary>
        /// Calls dvm on the native object before deleting it. Setting m_native to null afterwards
        /// makes a second call do nothing.
        /// </summary>
        unsafe private void ReleaseNative()
        {
            if (null != m_native) // 需要释放
            {
                CSecGridAutoMdl* ptrNew = m_native;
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

            nRes = Module1.dvi(m_native);

            return nRes;

        }

        unsafe public int SetSecFaultInfo(ref SectionFaultInfo SecFaultInfo)
        {
            if (null == m_native)
                return 0;

            IntPtr ptr =  SecFaultInfo.Handle;
            CSecFaultInfo* SecFaultInfoPTR = (CSecFaultInfo*)ptr.ToPointer();
            Module1.dve(m_native, SecFaultInfoPTR);

            // Reports 1 whatever dve did, so a return of 1 only means a native object was present.
            return 1;
    
        }

        unsafe public int CreateAssistLinMode(RalteTec.GeoDataBase.SFeatureCls sfclsLine)
        {
            if (null == m_native)
                return 0;

            // A null feature class is passed on as a null pointer. CreateEntityMode instead
            // returns 0 for a null class.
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
                return 1;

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

            // smooth and subNum go to duz unchanged; no range is checked here.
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

        protected virtual void Dispose(bool bDisposing)
        {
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
