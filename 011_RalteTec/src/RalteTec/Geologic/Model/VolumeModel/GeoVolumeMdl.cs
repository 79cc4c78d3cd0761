/*
 * Wraps a native volume-model renderer in managed classes that hold raw pointers and pass each
 * call on to GeologicModelMethod. GeoVolumeMdl holds a CVolumeModel pointer, either borrowed or
 * allocated and built by itself. It hands out GeoViewAnalysis objects around the model's
 * VolumeRenderSet, which expose view settings, slices, ranges, the data source and the colour
 * table. GeoVolMdlPick and GeoTraceIsoAnalyze take those wrappers, pull the render set, data
 * source and colour table out of them, and pass them, with a DataBase handle, to native analysis
 * calls. Results come back as int status codes, and the managed side returns 0 itself when an
 * argument is null or out of range.
 */
using System;
using System.Runtime.InteropServices;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;

namespace RalteTec.Geologic.Model.VolumeModel
{
    /// <summary>
    /// GeoViewAnalysis 实现
    /// </summary>
    public class GeoViewAnalysis : IDisposable
    {
        /// <summary>
        /// Nothing in this class frees the render set; Dispose only drops the reference. Every
        /// method passes this pointer unchanged to a native call, so after Dispose they pass null.
        /// </summary>
        private unsafe VolumeRenderSet* m_VolRendSet;
        /// 构造函数 
        public unsafe GeoViewAnalysis(VolumeRenderSet* volRendSet)
        {
            // Stores the pointer as given without checking it; callers such as
            // VolMdlDynamicAnalyze test getRenderSet for null themselves.
            m_VolRendSet = volRendSet;
        }

        /// 释放体场景设置引用 
        private unsafe void ReleaseRenderSet()
        {
            // Sets the field to null without freeing anything, because the pointer came from
            // VolumeModel_GetViewAnalyze and this class never allocated it.
            m_VolRendSet = null;
        }

        //查询接口
        /// 获取体场景设置
        public unsafe VolumeRenderSet* getRenderSet ()
        {
            return m_VolRendSet;
        }

        ///   获取体场景数据源 
        public unsafe CVolumeDataBase* getDataSource ()
        {
            // Looked up through the render set on every call instead of being cached in a field,
            // so each call reflects whatever the native side currently reports.
            return (GeologicModelMethod.volmdlview_get_dataSource(m_VolRendSet));
        }

        ///   获取体场景数据色谱 
        public unsafe CColorTable* getColorTable ()
        {
            return (GeologicModelMethod.volmdlview_get_colortable(m_VolRendSet));
        }

        ///  获取体场景数据基本信息
        public unsafe int GetVolumeBaseInfo (ref GeoVolumeBaseInfo VBinfo)
        {	
            // Collects the base info from the render set's current data source, then copies it
            // into the memory behind VBinfo.Handle, so the caller's object is filled in place
            // rather than replaced; the return value is the constant 1.
            VolumeBaseInfo* pVBInfo = (GeologicModelMethod.collect_vol_base_info(GeologicModelMethod.volmdlview_get_dataSource(m_VolRendSet)));

            IntPtr iptr = VBinfo.Handle;
            // Destination comes first and source second: VBinfo's own storage receives the values
            // read from pVBInfo.
            GeologicModelMethod.copy_VolumeBaseInfo((VolumeBaseInfo*)iptr.ToPointer(), pVBInfo);
            return 1;
        }

        //属性操作接口
        ///   刷新视图 notifyUpdate 
        public unsafe void notifyUpdate ()
        {
            GeologicModelMethod.volmdlview_notifyUpdate(m_VolRendSet);
        }
        ///   场景发生大改变时如高度夸大倍数、最大层数等，需要重建纹理 
        public unsafe void notifyReCreate ()
        {
            GeologicModelMethod.volmdlview_notifyReCreate(m_VolRendSet);
        }
        /// 视图窗口发生改变时调用 
        public unsafe void notifyClearAll ()
        {
           GeologicModelMethod.volmdlview_notifyClearAll(m_VolRendSet);
        }
        ///   场景发生小改变时调用，如行、列、层数等增加固定的值 
        public unsafe void notifyReset ()
        {
           GeologicModelMethod.volmdlview_notifyReset(m_VolRendSet);
        }
        /// 获取最大层数 
        public unsafe int getMaxLevel ()
        {
           // This and the following getter/setter pairs only forward to native calls; the managed
           // object keeps no copy of any value.
           return (GeologicModelMethod.volmdlview_getMaxLevel(m_VolRendSet));
        }
        /// 设置最大层数 
        public unsafe void setMaxLevel (int level)
        {
           // The level is forwarded without any range check in this wrapper.
           GeologicModelMethod.volmdlview_setMaxLevel(m_VolRendSet, level);
        }
        /// 获取分块数  
        public unsafe int getTileGrid ()
        {
           return (GeologicModelMethod.volmdlview_getTileGrid(m_VolRendSet));
        }
        /// 设置分块数  
        public unsafe void setTileGrid (int tileGrid)
        {
            GeologicModelMethod.volmdlview_setTileGrid(m_VolRendSet, tileGrid);
        }
        /// 设置起始剖面 
        public unsafe void setRowColSlice (int row, int col, int slice)
        {
            // Row, column and slice are forwarded together in one native call rather than set one
            // at a time.
            GeologicModelMethod.volmdlview_setRowColSlice(m_VolRendSet, row, col, slice);
        }
        /// 设置高度放大倍数   
        public unsafe void setHeightScale (double scale)
        {
            GeologicModelMethod.volmdlview_setHeightScale(m_VolRendSet, scale);
        }
        /// 获取高度放大倍数   
        public unsafe double getHeightScale ()
        {
            return (GeologicModelMethod.volmdlview_getHeightScale(m_VolRendSet));
        }
        /// 设置剖面高度  
        public unsafe void setSliceHeight (double altitude)
        {
            GeologicModelMethod.volmdlview_setSliceHeight(m_VolRendSet, altitude);
        }
        /// 获取剖面高度  
        public unsafe double getSliceHeight ()
        {
            return (GeologicModelMethod.volmdlview_getSliceHeight(m_VolRendSet));
        }
        /// 设置是否指定透明度  
        public unsafe void enableManualAlpha([MarshalAs(UnmanagedType.U1)] bool manaul)
        {
            GeologicModelMethod.volmdlview_enableManualAlpha(m_VolRendSet, manaul);
        }
        /// 普通显示查询是否可设置透明度   
        public unsafe bool isEnabaleManualAlpha()
        {
            return (GeologicModelMethod.volmdlview_isEnabaleManualAlpha(m_VolRendSet));
        }
        /// 设置透明度  
	    public unsafe void setManualAlpha (byte alpha)
        {
            GeologicModelMethod.volmdlview_setManualAlpha(m_VolRendSet, alpha);
        }
        /// 获取透明度  
        public unsafe byte getManualAlpha ()
        {
            return (GeologicModelMethod.volmdlview_getManualAlpha(m_VolRendSet));
        }
        /// 设置alpha测试相关参数 
        public unsafe void setAlphaRejectSettings (int func, byte alpha)
        {
            GeologicModelMethod.volmdlview_setAlphaRejectSettings(m_VolRendSet, func, alpha);
        }
        /// 显示立体大地坐标系 
        public unsafe void showAxis ([MarshalAs(UnmanagedType.U1)] bool show)
        {
            GeologicModelMethod.volmdlview_showAxis(m_VolRendSet, show);
        }
        /// 是否显示立体大地坐标系 
        public unsafe bool isShowAxis ()
        {
            return (GeologicModelMethod.volmdlview_isShowAxis(m_VolRendSet));
        }
        /// 是否显示空间形体范围线 
        public unsafe void showBoundingBox ([MarshalAs(UnmanagedType.U1)] bool show)
        {
            GeologicModelMethod.volmdlview_showBoundingBox(m_VolRendSet, show);
        }
        /// 是否显示空间形体范围线 
        public unsafe bool isShowBoundingBox ()
        {
            return (GeologicModelMethod.volmdlview_isShowBoundingBox(m_VolRendSet));
        }
        /// "设置显示原始地理范围" 
        public unsafe void setRange (GeoRangeInfo range)
        {
            GeoRange* ran;
            // The native call receives a pointer straight into the memory behind range.Handle, not
            // a copy, so range has to stay alive for the duration of the call.
            IntPtr iptr = range.Handle;
            ran = (GeoRange*)iptr.ToPointer();
            GeologicModelMethod.volmdlview_setRange(m_VolRendSet, ran);
        }
        /// 获得原始总体范围  
        public unsafe GeoRangeInfo getRange ()
        {
            GeoRange* range;
            GeoRangeInfo Grange = new GeoRangeInfo();
            IntPtr iptr = Grange.Handle;
            // The native call returns a GeoRange pointer; rather than wrapping that pointer, the
            // following lines copy fields out of it into the new GeoRangeInfo, so the caller gets
            // a separate object.
            range = GeologicModelMethod.volmdlview_getRange(m_VolRendSet);

            // Grange.Handle is reinterpreted as a GeoRange so fields can be written straight into
            // its storage; exactly six fields are copied, the x and y centres and the x and y
            // minima and maxima, e.g. a native range with xMin 0, xMax 100 and xCenter 50 yields
            // those same three values.
            GeoRange* ran = (GeoRange*)iptr.ToPointer();
            ran->xCenter = range->xCenter;
            ran->yCenter = range->yCenter;

            ran->xMin = range->xMin;
            ran->xMax = range->xMax;
            ran->yMin = range->yMin;
            ran->yMax = range->yMax;
  
            return Grange;
        }

        /// 设置显示地理范围  
        public unsafe void setDisplayRange (GeoRangeInfo range)
        {
            GeoRange* ran;
            IntPtr iptr = range.Handle;
            ran = (GeoRange*)iptr.ToPointer();
            // As in setRange, the memory behind the handle is passed directly rather than copied.
            GeologicModelMethod.volmdlview_setDisplayRange(m_VolRendSet, ran);
        }
        /// 获得显示地理范围  
        public unsafe GeoRangeInfo getDisplayRange ()
        {
            GeoRange* range;
            GeoRangeInfo Grange = new GeoRangeInfo();
            IntPtr iptr = Grange.Handle;
            // Mirrors getRange but reads the display range, copying the same six fields into a
            // fresh GeoRangeInfo.
            range = GeologicModelMethod.volmdlview_getDisplayRange(m_VolRendSet);

            GeoRange* ran = (GeoRange*)iptr.ToPointer();
            ran->xCenter = range->xCenter;
            ran->yCenter = range->yCenter;

            ran->xMin = range->xMin;
            ran->xMax = range->xMax;
            ran->yMin = range->yMin;
            ran->yMax = range->yMax;
            return Grange;
        }

        //状态判断功能
        /// 判断体视图是否可以正常使用  
        public unsafe bool isOK ()
        {
            return (GeologicModelMethod.volmdlview_isOK(m_VolRendSet));
        }
        ///    是否开启渲染到屏幕方式
	    public unsafe bool isEnableRenderToScreen ()
        {
            return (GeologicModelMethod.volmdlview_isEnableRenderToScreen(m_VolRendSet));
        }
        /// 开启渲染到屏幕方式
        public unsafe void enableRenderToScreen([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            GeologicModelMethod.volmdlview_enableRenderToScreen(m_VolRendSet, enable);
        }
        ///增加X方向剖面  
        public unsafe void addXSlice (double xSliceHeight)
        {
            GeologicModelMethod.volmdlview_addXSlice(m_VolRendSet, xSliceHeight);
        }
        ///删除X方向剖面  
        public unsafe void removeXSlice (int index)
        {
            GeologicModelMethod.volmdlview_removeXSlice(m_VolRendSet, index);
        }
        ///删除最后一个X方向剖面  
        public unsafe void removeXSlice ()
        {
            GeologicModelMethod.volmdlview_removeXSlice(m_VolRendSet);
        }
        ///增加Y方向剖面  
        public unsafe void addYSlice (double ySliceHeight)
        {
	        GeologicModelMethod.volmdlview_addYSlice(m_VolRendSet,ySliceHeight);
        }
        ///删除Y方向剖面  
        public unsafe void removeYSlice (int index)
        {
            GeologicModelMethod.volmdlview_removeYSlice(m_VolRendSet, index);
        }
        ///删除最后一个Y方向剖面  
        public unsafe void removeYSlice ()
        {
            GeologicModelMethod.volmdlview_removeYSlice(m_VolRendSet);
        }
        ///增加Z方向剖面  
        public unsafe void addZSlice (double zSliceHeight)
        {
            GeologicModelMethod.volmdlview_addZSlice(m_VolRendSet, zSliceHeight);
        }
        ///删除Z方向剖面  
        public unsafe void removeZSlice (int index)
        {
            GeologicModelMethod.volmdlview_removeZSlice(m_VolRendSet, index);
        }
        ///删除最后一个Z方向剖面  
        public unsafe void removeZSlice ()
        {
            GeologicModelMethod.volmdlview_removeZSlice(m_VolRendSet);
        }
        ///设置渲染方式
        public unsafe void setRenderMode (VRenderMode mode)
        {
            // Converts the managed VRenderMode to the native VolumeRenderMode by a plain cast,
            // which keeps the underlying number, so both enums need matching values for each mode.
            GeologicModelMethod.volmdlview_setRenderMode(m_VolRendSet, (VolumeRenderMode)mode);
        }
        ///获取渲染方式
        public unsafe VRenderMode getRenderMode ()
        {
            // The reverse cast; a native value with no matching VRenderMode member is still
            // returned as that number.
            return (VRenderMode)GeologicModelMethod.volmdlview_getRenderMode(m_VolRendSet);
        }
        /// 获取最小属性值
        public unsafe double getMinAttribute ()
        {
            // Reads through the data source rather than the render set, so minimum and maximum
            // come from the data source the render set currently reports.
            return (GeologicModelMethod.volumedata_getMinAttrib(GeologicModelMethod.volmdlview_get_dataSource(m_VolRendSet)));
        }
        /// 获取最大属性值  
        public unsafe double getMaxAttribute ()
        {
            return (GeologicModelMethod.volumedata_getMaxAttrib(GeologicModelMethod.volmdlview_get_dataSource(m_VolRendSet)));
        }

        /// 是否开启Alpha混合功能  
        public unsafe bool isEnableAlphaBlending ()
        {
            return (GeologicModelMethod.volmdlview_isEnableAlphaBlending(m_VolRendSet));
        }
        /// 开启Alpha混合功能  
        public unsafe void enableAlphaBlending([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            GeologicModelMethod.volmdlview_enableAlphaBlending(m_VolRendSet, enable);
        }
        /// 重新定位视图中心点，重绘场景
        public unsafe void ResetDispaly()
        {
            // Reset is sent before ReCreate, and both notifications go out on every call.
            GeologicModelMethod.volmdlview_notifyReset(m_VolRendSet);
            GeologicModelMethod.volmdlview_notifyReCreate(m_VolRendSet);
        }
        /// <summary>
        /// Work is done only when disposeManagedResources is true; a false call leaves the pointer
        /// in place.
        /// </summary>
        protected virtual void Dispose(bool disposeManagedResources)
        {
            if (disposeManagedResources)
            {
                ReleaseRenderSet();
            }
        }
        public void Dispose()
        {
            // Calling Dispose a second time only sets the field to null again.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// GeoVolumeMdl 实现
    /// </summary>
    public class GeoVolumeMdl : IDisposable
    {
        /// <summary>
        /// Native model pointer; whether this object frees it depends on m_bFlag.
        /// </summary>
        private unsafe CVolumeModel* m_pVolMdlVisual;
        /// <summary>
        /// True only when the parameterless constructor allocated the model; ReleaseModel checks
        /// it, so a model passed in from outside is never deleted here.
        /// </summary>
        private bool m_bFlag;
        /// 构造函数 
        public unsafe GeoVolumeMdl(CVolumeModel* pVolMdl)
        {
            // Borrowed pointer: with m_bFlag false, Dispose leaves the model to whoever supplied
            // it.
            m_pVolMdlVisual = pVolMdl;
            m_bFlag = false;
        }
        //构造函数
        public unsafe GeoVolumeMdl()
        {
            // Allocates raw storage through vector_new, then builds the model in it with
            // new_VolumeModel; the pointer returned by new_VolumeModel becomes the field.
            CVolumeModel* pVolMdl = (CVolumeModel*)GeologicModelMethod.vector_new(136);
            try
            {
                if (pVolMdl != null)
                    m_pVolMdlVisual = GeologicModelMethod.new_VolumeModel(pVolMdl);
                else
                    m_pVolMdlVisual = null;
            }
            finally
            {
                // The finally block also runs if new_VolumeModel throws, so the raw block is
                // handed to vector_delete whenever no model pointer was stored.
                if (m_pVolMdlVisual == null)
                    GeologicModelMethod.vector_delete((byte*)pVolMdl);
            }
            // Set after the try, so the flag is true even when construction gave null;
            // ReleaseModel then finds a null pointer and skips freeing.
            m_bFlag = true;
        }
        //释放自建的体模型
        private unsafe void ReleaseModel()
        {
            if (m_bFlag)
            {
                // delete_VolumeModel runs before vector_delete, reversing the constructor's
                // vector_new followed by new_VolumeModel.
                CVolumeModel* volBodyMdl = m_pVolMdlVisual;
                if (volBodyMdl != null)
                {
                    GeologicModelMethod.delete_VolumeModel(volBodyMdl);
                    GeologicModelMethod.vector_delete((byte*)volBodyMdl);
                    // Clearing the field makes a second ReleaseModel do nothing and makes
                    // CreateModel return 0 afterwards.
                    m_pVolMdlVisual = null;
                }
            }
        }
        //设置数据库
        public unsafe int SetDataInfo(GeoDataSource dataSource)
        {
            CVolumeModel* pVolMdl = m_pVolMdlVisual;
            // Returns 0 when the model or dataSource is null, or when dataSource yields no
            // CVolumeDataBase; returns 1 only after the data base has been attached.
            if (pVolMdl != null && dataSource != null)
            {
                CVolumeDataBase* dataBase = dataSource.GetVolumeDataBase();
                if (dataBase == null)
                    return 0;
                GeologicModelMethod.VolumeModel_SetDataBase(pVolMdl, dataBase);
                return 1;
            }
            return 0;
        }
        //创建重绘
        public unsafe int CreateModel()
        {
            CVolumeModel* pVolMdl = m_pVolMdlVisual;
            if (pVolMdl == null)
                return 0;
            // Returns the native draw result directly; the managed side adds only the 0 for a null
            // model.
            return GeologicModelMethod.VolumeModel_Draw(pVolMdl);
        }
        //隐藏
        public unsafe void SetVisible([MarshalAs(UnmanagedType.U1)]bool visible)
        {
            CVolumeModel* pVolMdl = m_pVolMdlVisual;
            if (pVolMdl != null)
                GeologicModelMethod.VolumeModel_SetVisible(pVolMdl, visible);
        }

        /// 双击事件 
        public unsafe void DbClick()
        {
            CVolumeModel* pVolMdl = m_pVolMdlVisual;
            if (pVolMdl != null)
                GeologicModelMethod.VolumeModel_DBClickEvent(pVolMdl);
        }
        /// 获得属性变量 
        public unsafe GeoViewAnalysis GetViewAnalysis()
        {
            // Each call creates a new GeoViewAnalysis around the render set the model returns, so
            // the result itself is never null; callers check getRenderSet for a null pointer
            // instead.
            VolumeRenderSet* pVolRenSet = GeologicModelMethod.VolumeModel_GetViewAnalyze(m_pVolMdlVisual);
            return new GeoViewAnalysis(pVolRenSet);
        }

        protected virtual void Dispose(bool disposeManagedResources)
        {
            if (disposeManagedResources)
            {
                // Only ReleaseModel runs, and it acts only on models this object allocated.
                ReleaseModel();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

   /// <summary>
   /// 体模型地质分析模块实现
   /// </summary>
   public class GeoVolMdlPick:IDisposable
    {
        /// <summary>
        /// Holds no state; all working members are static, and Dispose does nothing.
        /// </summary>
        public GeoVolMdlPick()
        { }

        ///  动态分析统计
        public static unsafe int VolMdlDynamicAnalyze([MarshalAs(UnmanagedType.U1)] bool bStrat,GeoVolumeMdl geoVolMdl)
        {
            // Each step of the chain returns 0 on failure (null model, null wrapper or null render
            // set); otherwise the native status is returned and bStrat passes straight through.
            if (geoVolMdl == null)
                return 0;
            GeoViewAnalysis geoViewAnalysis = geoVolMdl.GetViewAnalysis();
            if (geoViewAnalysis == null)
                return 0;
            VolumeRenderSet* pVolRenSet = geoViewAnalysis.getRenderSet();
            if (pVolRenSet == null)
                return 0;
            //启用动态分析模块
            int bDyn_an = GeologicModelMethod.VolumeModel_StatisticDynamicAnalyze(bStrat, pVolRenSet);
            return (bDyn_an);
        }
        ///  开启、关闭属性查询功能
        public static unsafe int VolMdlPointQuery([MarshalAs(UnmanagedType.U1)] bool bStrat)
        {
            // No model or render set is passed; only the flag reaches the native call.
            int bState = GeologicModelMethod.VolumeModel_StatisticPointQuery(bStrat);
            return (bState);
        }
        ///  屏幕点查询功能
        public static unsafe int PointQuery_MousePnt(int x,int y)
        {
            // The screen coordinates x and y are forwarded unchanged, and the native status is
            // returned as is.
            int bState = GeologicModelMethod.VolumeModel_StatisticPointQuery_Dlg(x, y);
            return (bState);
        }
        protected virtual void Dispose(bool disposeManagedResources)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// 三维体模型等值分析模块实现
    /// </summary>
    public class GeoTraceIsoAnalyze : IDisposable
    {
        /// <summary>
        /// Holds no state; the trace methods take everything they need as parameters.
        /// </summary>
        public GeoTraceIsoAnalyze()
        { }

        ///  追踪等值线接口
        public unsafe int Trace_Iso_Line(GeoViewAnalysis ViewAnalysis , int layer, int step,DataBase  database)
        {
            if (ViewAnalysis == null)
                return 0;
            if (database == null)
                return 0;
            // Example: layer 0 with step 1 passes, while layer -1 or step 0 returns 0 before any
            // native call.
            if (layer < 0 || step < 1)
                return 0;
            // database.Handle is reinterpreted as a CGDataBase pointer and passed along with the
            // data source and colour table fetched from ViewAnalysis for this call.
            IntPtr iptr = database.Handle;
            int bDyn_an = GeologicModelMethod.VolumeModel_Trace_Iso_Line(ViewAnalysis.getDataSource(),
                                                     ViewAnalysis.getColorTable(), layer,
                                                     step, (CGDataBase*)iptr.ToPointer());
        return (bDyn_an);
        }

        ///  追踪等值面接口
        public unsafe int Trace_Iso_Surface(GeoViewAnalysis ViewAnalysis, int type, double tValue, DataBase database)
        {
            if (ViewAnalysis == null)
                return 0;
            if (database == null)
                return 0;
            // Unlike Trace_Iso_Line, type and tValue are not range-checked here and go straight to
            // the native call.
            IntPtr iptr = database.Handle;
            int bDyn_an = GeologicModelMethod.VolumeModel_Trace_Iso_Surface(ViewAnalysis.getDataSource(),
                                                        ViewAnalysis.getColorTable(), type, tValue,
                                                        (CGDataBase*)iptr.ToPointer());
            return (bDyn_an);
        }

        ///  追踪等值体接口
        public unsafe int Trace_Iso_Volume(GeoViewAnalysis ViewAnalysis,double tMinValue, double tMaxValue, int subNum, DataBase database)
        {
            if (ViewAnalysis == null)
                return 0;
            if (database == null)
                return 0;
            IntPtr iptr = database.Handle;
            // Only the volume trace also receives the render set besides the data source and
            // colour table; tMinValue, tMaxValue and subNum are passed as given, so for example a
            // minimum above the maximum reaches the native side unchanged.
            int bDyn_an = GeologicModelMethod.VolumeModel_Trace_Iso_Volume(ViewAnalysis.getRenderSet(),
                ViewAnalysis.getDataSource(), ViewAnalysis.getColorTable(), tMinValue,
                tMaxValue, subNum, (CGDataBase*)iptr.ToPointer());

            return (bDyn_an);
        }
        protected virtual void Dispose(bool disposeManagedResources)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// 三维体场景模型代数运算模块实现
    /// </summary>
    public class GeoVolumeMathOper : IDisposable
    {
        /// <summary>
        /// Holds no state and declares no operations; construction and Dispose do nothing.
        /// </summary>
        public GeoVolumeMathOper ()
        {
        }
        protected virtual void Dispose(bool disposeManagedResources)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
