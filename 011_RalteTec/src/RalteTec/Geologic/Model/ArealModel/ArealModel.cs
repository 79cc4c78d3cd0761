/*
 * Wraps native geological-modeling parameter structures and native modeling routines in managed
 * classes. GeotagNewModelPara, GeoInterpParamStru and ClrTblInfo each keep a native struct in a
 * holder field. They read and write its fields through a typed Native pointer and expose its
 * address as Handle, so it can be handed to native calls. SectionFaultInfo and AssistLinCutInfo
 * attach a native pointer given to their constructor, and a clone flag decides whether DetachData
 * lets it go. Most application classes are static entry points: they convert managed strings to
 * native ANSI buffers, pass them with other wrappers' handles to NativeInterop, free the buffers
 * and return the native result, or 0 when required arguments are null. Disposal follows the
 * Dispose(bool) pattern, deleting native data before disposing the holder.
 */
using System;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoDataBase;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// 重力区域模型建模应用类用到的参数
    /// 对应底层C++数据类型为tagNewMdlPara
    /// </summary>
    public class GeotagNewModelPara : IDisposable
    {
        /// <summary>
        /// Holds the native parameter struct. Native casts it to a typed pointer, and DisposeNative
        /// reattaches the holder to null after deleting the struct.
        /// </summary>
        private readonly ModelParaHandle m_native;
        /// <summary>
        /// Every property below reads through this pointer and falls back to a default when it is
        /// null, so writes to an object with no attached struct are silently ignored.
        /// </summary>
        private unsafe tagNewModelPara_* Native
        {
            get
            {
                return (tagNewModelPara_*)m_native;
            }
        }
        //设置边界点坐标
        //坐标存储的数据结构 D3DOT *
        public unsafe Dots3D ddpBdaryDots
        {
            // Write-only. Copies the points of a 3D line into a fresh native array owned by the
            // struct, replacing any earlier array. Assigning null, or assigning while no struct is
            // attached, changes nothing and leaves the previous points in place.
            set
            {
                if (Native != null && value != null)
                {
                    IntPtr ptr = value.Handle;
                    unsafe
                    {
                        // The Dots3D handle is treated as a CVarLine pointer, from which the point
                        // count, line type and point buffer are all read.
                        CVarLine* pVarLine = (CVarLine*)(ptr.ToPointer());
                        // The count is stored before the type check, so for a line of another type
                        // it holds that line's count only until it is reset to 0 below.
                        Native->lBdaryNum = NativeInterop.LineNums(pVarLine); //边界点个数

                        //释放上次内存
                        if (Native->pBdaryDots != null)
                        {
                            // The old array is freed before a new one is allocated, so repeated
                            // assignments don't pile up arrays. Nulling the pointer means a
                            // rejected line leaves no pointer to freed memory.
                            NativeInterop.delete_array(Native->pBdaryDots);
                            Native->pBdaryDots = null;
                        }

                        //不是三维点线
                        if (NativeInterop.LineType(pVarLine) != 3)
                        {
                            // Only type 3 is accepted as a 3D point line. Any other type leaves a
                            // count of 0 and a null array.
                            Native->lBdaryNum = 0;
                        }
                        else
                        {
                            //创建新内存
                            uint tempsize = ((uint)Native->lBdaryNum);
                            uint sizeNew;
                            // Guards the byte size against 32-bit overflow. If D_3DOT were 24
                            // bytes, 1000 points would give 24000 bytes, while a count above
                            // uint.MaxValue / 24 would be clamped to uint.MaxValue rather than
                            // wrapping to a small size.
                            if (tempsize <= (uint.MaxValue/sizeof(D_3DOT)))
                            {
                                sizeNew = tempsize * ((uint)sizeof(D_3DOT));
                            }
                            else
                            {
                                sizeNew = uint.MaxValue;
                            }
                            // Allocated with NativeInterop.newarr so that the next assignment can
                            // release it with delete_array.
                            D_3DOT* newPoint = (D_3DOT*)NativeInterop.newarr(sizeNew);
                            Native->pBdaryDots = newPoint;

                            // The line's own point buffer is copied as the range from pDot to pDot
                            // plus the count into the new array. With zero points the array is
                            // allocated but nothing is copied.
                            D_3DOT* pDot = (D_3DOT*)NativeInterop.VarLineBuf(pVarLine);
                            if (Native->lBdaryNum > 0)
                            {
                                tagNewModelPara_* pPara = Native;
                                NativeInterop.copy(pDot, pDot + Native->lBdaryNum, pPara->pBdaryDots);
                            }
                        }
                    }
                }
             }
        }
        //获取边界点个数
        public long lBdaryNum
        {
            // This count changes only through ddpBdaryDots. It reads 0 when no struct is attached.
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return 0;
                    }
                    return (Native->lBdaryNum);
                }
            }
        }
        //采用的等值线类型
        public int isotype
        {
            // Stored unchanged. The getter reports -1 without a struct, where the other integer
            // parameters report 0.
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->isotype = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return -1;
                    }
                    return (Native->isotype);
                }
            }
        }
        //x方向网格大小
        public double dXGap
        {
            // Grid gap values are stored as given. No sign or range check is made here, and the
            // getter falls back to 0.0.
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->dXGap = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (0.0);
                    }
                    return (Native->dXGap);
                }
            }
        }
        //y方向网格大小
        public double dYGap
        {
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->dYGap = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (0.0);
                    }
                    return (Native->dYGap);
                }
            }
        }
        //容差
        public double tolerance
        {
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->tolerance = value;
                    }
                }
            }
            // Without a struct the getter reports 2.0, not 0 like the grid gaps.
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (2.0);
                    }
                    return (Native->tolerance);
                }
            }
        }
        //下延参数
        public double downParam
        {
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->downParam = value;
                    }
                }
            }
            // Falls back to 1.0 when no struct is attached.
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (1.0);
                    }
                    return (Native->downParam);
                }
            }
        }
        //网格大小
        public double bufferKif
        {
            // bufferKif is stored in the struct's km field, not in a field of its own name. It
            // falls back to 1.0.
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->km = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (1.0);
                    }
                    return (Native->km);
                }
            }
        }
        //埋深
        public double dDepth
        {
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->dDepth = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (0.0);
                    }
                    return (Native->dDepth);
                }
            }
        }
        //尖满点
        public float fpinchPos
        {
            // This is a float, unlike the double parameters around it. A double value must be
            // narrowed by the caller.
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->fpinchPos = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (0.0f);
                    }
                    return (Native->fpinchPos);
                }
            }
        }
        /// <summary>
        /// Deletes the native struct first, then disposes the holder in finally, so the holder is
        /// disposed even if the deletion throws. With disposing false, nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeNative();
                }
                finally
                {
                    ((IDisposable)m_native).Dispose();
                }
            }
        }
        /// <summary>
        /// After the struct is deleted the holder is detached, so Native becomes null. Later
        /// property reads then return their defaults, setters do nothing and Handle is IntPtr.Zero.
        /// </summary>
        unsafe void DisposeNative()
        {
            if (Native != null)
            {
                NativeInterop.delete(Native);
            }
            m_native.Attach(null);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        //获取底层数据类型
        //底层C++数据类型为tagNewModelPara_
        public IntPtr Handle
        {
            // Raw address of the struct for native calls. This wrapper keeps ownership, so the
            // pointer must not be used after Dispose.
            get
            {
                unsafe
                {
                    return new IntPtr(Native);
                }
            }
        }
        //获取或设置模型类型
        public short ModelType
        {
            // The model type is stored in the struct's type field as a short. It falls back to 0.
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->type = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (0);
                    }
                    return (Native->type);
                }
            }
        }
    }


    /// <summary>
    /// 重力区域模型插值建模参数结构类
    /// 对应底层C++数据类型为InterpParamStru
    /// </summary>
    public class GeoInterpParamStru : IDisposable
    {
        /// <summary>
        /// Same release order as the other parameter class: the struct is deleted, then the holder
        /// is disposed in finally.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeNative();
                }
                finally
                {
                    ((IDisposable)m_native).Dispose();
                }
            }
        }
        /// <summary>
        /// Detaching after the delete leaves Native null, so every accessor below falls back to its
        /// default after disposal.
        /// </summary>
        unsafe void DisposeNative()
        {
            if (Native != null)
            {
                NativeInterop.delete(Native);
            }
            m_native.Attach(null);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This holder is the only storage for the interpolation parameters. Each property reads or
        /// writes one field of the InterpParamStru it holds.
        /// </summary>
        private readonly InterpParamHolder m_native;
        private unsafe InterpParamStru* Native
        {
            get
            {
                return (InterpParamStru*)m_native;
            }
        }

        //获取底层数据类型
        //底层C++数据类型为InterpParamStru
        public IntPtr Handle
        {
            // IntPtr.Zero once the object is disposed or when no struct is attached.
            get
            {
                unsafe
                {
                    return new IntPtr(Native);
                }
            }
         }

        /// <summary>
        /// InterpMethod maps to the numInterpMethod field and falls back to 0.
        /// </summary>
        public int InterpMethod
        {
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->numInterpMethod = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)                 
                    {
                        return 0;
                    }
                    return (Native->numInterpMethod);
                }
            }
        }

        //插值计算的影响半径
        public double dAffectRadius
        {
            // Radius stored without validation. A read without a struct returns 0.0.
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->dAffectRadius = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (0.0);
                    }
                    return (Native->dAffectRadius);
                }
            }
        }

        //插值计算时候的权系数
        public double dImpactCoef1
        {
            // The getter is listed before the setter here, but it behaves like the other
            // properties, falling back to 0.0.
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (0.0);
                    }
                    return (Native->dImpactCoef1);
                }
            }
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->dImpactCoef1 = value;
                    }
                }
            }
        }

        //参与插值运算的控制断层的数目
        public int iLayerNum
        {
            // Stored in iLayerNum as given. No check against any other count is made here.
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->iLayerNum = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (0);
                    }
                    return (Native->iLayerNum);
                }
            }
        }
        //控制角点的个数
        public int iXCtrlNum
        {
            // iXCtrlNum and YControlCount write the struct's iXCtrlNum and iYCtrlNum fields. Both
            // fall back to 0.
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->iXCtrlNum = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (0);
                    }
                    return (Native->iXCtrlNum);
                }
            }
        }
        //控制角点的个数
        public int YControlCount
        {
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->iYCtrlNum = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return (0);
                    }
                    return (Native->iYCtrlNum);
                }
            }
        }
        //是否进行虚假断层的计算
        public bool bIsCalInValidCtrlPnt
        {
            // The bool is written straight into the struct field. It reads false when no struct is
            // attached.
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->bIsCalInValidCtrlPnt = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return false;
                    }
                    return (Native->bIsCalInValidCtrlPnt);
                }
            }
        }
        //不同的插值方法种的M参数
        public int CalcRows
        {
            // CalcRows maps to the struct's lCalM field and CalcColumns to lCalN. Both fall back
            // to 0 and are stored unchanged.
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->lCalM = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return 0;
                    }
                    return (Native->lCalM);
                }
            }
        }
        //不同的插值方法种的N参数
        public int CalcColumns
        {
            set
            {
                unsafe
                {
                    if (Native != null)
                    {
                        Native->lCalN = value;
                    }
                }
            }
            get
            {
                unsafe
                {
                    if (Native == null)
                    {
                        return 0;
                    }
                    return (Native->lCalN);
                }
            }
        }
    }

    /// <summary>
    /// 断层段信息结构类
    /// </summary>
    public class SectionFaultInfo : IDisposable
    {
        //获取底层数据类型
        //底层C++数据类型为CSecFaultInfo
        public IntPtr Handle
        {
            // Returns the pointer attached in the constructor, which is IntPtr.Zero if a null
            // pointer was passed or after DetachData on a non-cloned wrapper.
            get
            {
                unsafe
                {
                    return new IntPtr((CSecFaultInfo*)m_obj);
                }
            }
        }
        /// <summary>
        /// When true, DetachData keeps the pointer attached, so Dispose hands it to the holder.
        /// When false, DetachData drops it.
        /// </summary>
        bool clone;
        private readonly SecFaultInfoHolder m_obj;
        /// <summary>
        /// Wraps an existing native CSecFaultInfo instead of allocating one. The pointer is
        /// attached as given, with no null check.
        /// </summary>
        public unsafe SectionFaultInfo(IntPtr ptr, bool bClone)
        {
            m_obj = new SecFaultInfoHolder();
            clone = bClone;
            m_obj.Attach((CSecFaultInfo*)ptr.ToPointer());
        }
        /// <summary>
        /// For a non-cloned wrapper this detaches the pointer, so the holder no longer refers to it
        /// when Dispose runs. A cloned wrapper is left unchanged.
        /// </summary>
        public unsafe void DetachData()
        {
            if (!clone)
            {
                m_obj.Attach(null);
            }
        }
        public void Reset()
        {
        }
        /// <summary>
        /// Disposes the holder with whatever pointer is still attached. With disposing false,
        /// nothing is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ((IDisposable)m_obj).Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// 缝合线信息结构类
    /// </summary>
    public class AssistLinCutInfo : IDisposable
    {
        //获取底层数据类型
        //底层C++数据类型为CAssistLinCutInfo
        public IntPtr Handle
        {
            get
            {
                unsafe
                {
                    // Returns the attached CAssistLinCutInfo pointer, which is IntPtr.Zero after
                    // DetachData on a non-cloned wrapper.
                    return new IntPtr((CAssistLinCutInfo*)m_obj);
                }
            }
        }
        bool clone;
        private readonly AssistLinCutInfoHolder m_obj;
        /// <summary>
        /// Attaches the given native pointer without copying it. bClone selects how DetachData
        /// behaves, as in SectionFaultInfo.
        /// </summary>
        public unsafe AssistLinCutInfo(IntPtr ptr, bool bClone)
        {
            m_obj = new AssistLinCutInfoHolder();
            clone = bClone;
            m_obj.Attach((CAssistLinCutInfo*)ptr.ToPointer());
        }
        /// <summary>
        /// Only a non-cloned wrapper drops its pointer here, so that the following Dispose passes
        /// the holder nothing.
        /// </summary>
        public unsafe void DetachData()
        {
            if (!clone)
            {
                m_obj.Attach(null);
            }
        }
        public void Reset()
        {
        }
        /// <summary>
        /// Disposes the holder and whatever it still has attached. Nothing happens when disposing
        /// is false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ((IDisposable)m_obj).Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// 地、重、磁三维体底色表结构类
    /// </summary>
    public partial class ClrTblInfo : IDisposable
    {
        /// <summary>
        /// Holder of the native colour-table entry, read and written through Native.
        /// </summary>
        private readonly ClrTblDataHolder m_native;
        private unsafe ClrTblData* Native
        {
            get
            {
                return (ClrTblData*)m_native;
            }
        }

        public IntPtr Handle
        {
            get
            {
                unsafe
                {
                    return new IntPtr(Native);
                }
            }
        }

        /// <summary>
        /// These accessors dereference Native directly, so an attached struct is a precondition for
        /// every read and write of the colour channels and value range.
        /// </summary>
        public int Red
        {
            set
            {
                unsafe
                {
                    // Written as a full int. No clamping to a channel range is done here, so a
                    // value such as 300 is stored as given.
                    Native->R=value;
                }
            }
            get
            {
                unsafe
                {
                    return (Native->R);
                }
            }
        }

        public int Green
        {
            set
            {
                unsafe
                {
                    Native->G=value;
                }
            }
            get
            {
                unsafe
                {
                    return (Native->G);
                }
            }
        }

        public int Blue
        {
            set
            {
                unsafe
                {
                    Native->B=value;
                }
            }
            get
            {
                unsafe
                {
                    return (Native->B);
                }
            }
        }

        /// <summary>
        /// MinVal and MaxVal are set independently. No ordering between them is enforced here.
        /// </summary>
        public double MinVal
        {
            set
            {
                unsafe
                {
                   Native->MinVal=value;
                }
            }
            get
            {
                unsafe
                {
                    return (Native->MinVal);
                }
            }
        }

        public double MaxVal
        {
            set
            {
                unsafe
                {
                    Native->MaxVal=value;
                }
            }
            get
            {
                unsafe
                {
                    return (Native->MaxVal);
                }
            }
        }

        /// <summary>
        /// DisposeNative runs first and the holder is disposed in finally, so the holder is
        /// released even if DisposeNative throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeNative();
                }
                finally
                {
                    ((IDisposable)m_native).Dispose();
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// 地、重、磁物性体底色表类
    /// </summary>
    public class G3DClrTbl : IDisposable
    {
        public G3DClrTbl()
        {
        }
        void DisposeNative()
        {
        }
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// 地、重、磁物性体应用类
    /// </summary>
    public class GeoDataWare : IDisposable
    {
        public GeoDataWare()
        {
        }
        void DisposeNative()
        {
        }

        //断层、地震数据、结构体数据(固定了点层名称和线层名称) 导入数据库
        public static unsafe int ImportPntLinData(string chDemUrl, string chDataUrl, string chMdlUrl, int mdlType, int lClr, double dRadius)
        {
            // All three URLs are required. If any is null, the method returns 0 without calling
            // native code.
            if (chDemUrl != null && chDataUrl != null && chMdlUrl != null)
            {
                sbyte* pDemUrl;
                sbyte* pDataUrl;
                sbyte* pMdlUrl;
                // Each string is converted to a native ANSI buffer from NativeInterop. The buffers
                // are released with delete_array once the native call returns.
                pDemUrl = NativeInterop.ManagedString2UnmanagedStringA(chDemUrl);
                pDataUrl = NativeInterop.ManagedString2UnmanagedStringA(chDataUrl);
                pMdlUrl = NativeInterop.ManagedString2UnmanagedStringA(chMdlUrl);

                // mdlType is narrowed to sbyte, so values outside -128 to 127 wrap; for example,
                // 200 becomes -56. The final argument is fixed at 0.
                int re = NativeInterop.ImportPntLinData(pDemUrl, pDataUrl, pMdlUrl, (sbyte)mdlType, lClr, dRadius, 0);

                if (pDemUrl != null)
                    NativeInterop.delete_array(pDemUrl);
                if (pDataUrl != null)
                    NativeInterop.delete_array(pDataUrl);
                if (pMdlUrl != null)
                    NativeInterop.delete_array(pMdlUrl);

                return re;
            }
            return 0;
        }

        //导入重磁的剩余异常体数据
        public static unsafe int ImprotPHYPicToGDB(string chMdlUrl, string ptLinUrl, string ptRegUrl, string chPicPath, int bRevTex)
        {
            // All four paths must be non-null, or 0 is returned with no native call.
            if (chMdlUrl != null && ptLinUrl != null && ptRegUrl != null && chPicPath != null)
            {
                sbyte* pMdlUrl;
                sbyte* pLinUrl;
                sbyte* pRegUrl;
                sbyte* pPicPath;
                pMdlUrl = NativeInterop.ManagedString2UnmanagedStringA(chMdlUrl);
                pLinUrl = NativeInterop.ManagedString2UnmanagedStringA(ptLinUrl);
                pRegUrl = NativeInterop.ManagedString2UnmanagedStringA(ptRegUrl);
                pPicPath = NativeInterop.ManagedString2UnmanagedStringA(chPicPath);
                bool binverse;
                // Any nonzero bRevTex counts as true, so 1, 2 and -1 all request the reversed
                // texture flag, and only 0 gives false.
                if (bRevTex == 0)
                {
                    binverse = false;
                }
                else
                {
                    binverse = true;
                }
                // The final argument is fixed at 0, and the native result is returned after the
                // four buffers are freed.
                int re = NativeInterop.ImprotPHYPicToGDB(pMdlUrl, pLinUrl, pRegUrl, pPicPath, (binverse), 0);


                if (pMdlUrl != null)
                    NativeInterop.delete_array(pMdlUrl);
                if (pLinUrl != null)
                    NativeInterop.delete_array(pLinUrl);
                if (pRegUrl != null)
                    NativeInterop.delete_array(pRegUrl);
                if (pPicPath != null)
                    NativeInterop.delete_array(pPicPath);

                return re;
            }
            return 0;
        }

        //由表面追踪等值线并保存到线类中
        public static unsafe int SurTraceContour(GeoAnySurface geoSur, string linUrl, double dStartZ, double dStep, int smoothType)
        {
            // A null surface or line URL returns 0 before any conversion is made.
            if (geoSur != null && linUrl != null)
            {
                CAnySurface* pSur;
                IntPtr handle = geoSur.Handle;
                pSur=(CAnySurface*)(handle.ToPointer());
                // A surface wrapper whose handle is null also returns 0, and no string buffer has
                // been allocated yet at that point.
                if (pSur == null)
                {
                    return 0;
                }
                sbyte* pLinUrl = NativeInterop.ManagedString2UnmanagedStringA(linUrl);
                // Passes the start value, step and smoothing type unchanged. The returned value is
                // the native result, after the URL buffer is freed.
                int re = NativeInterop.TraceContourBySur(pSur, pLinUrl, dStartZ, dStep, smoothType);
                if (pLinUrl != null)
                    NativeInterop.delete_array(pLinUrl);
                return re;
            }
            return 0;
        }

        /// <summary>
        /// 由数据源建立基础模型：地形面及所选数据源的三维类存入数据库，ids 为生成的类ID
        /// </summary>
        public static unsafe void BulidBaseMdl(DataBase gdb, GeoDataInfo dataInfo, GeoModelSelBool selBool, GeoDemMdlInfo demInfo, GeoFieldLinInfo fieldLinInfo, ref System.Collections.Generic.List<int> ids, IntPtr callBack)
        {
            // ids is created when null, so the caller always gets a list back, even when gdb or
            // dataInfo is null and nothing is built. New ids are appended to any existing
            // contents.
            if (ids == null)
                ids = new System.Collections.Generic.List<int>();
            if (gdb == null || dataInfo == null)
                return;
            // A native URL struct of Geo_DataURL_Stru size is allocated, filled from dataInfo,
            // passed to BuildBaseModel and then freed with Delete.
            Geo_DataURL_Stru* urls = (Geo_DataURL_Stru*)NativeInterop.New((uint)sizeof(Geo_DataURL_Stru));
            RalteTec.Geologic.Model.Module1.GeoDataInfoToStruc(dataInfo, urls);
            // selBool is optional, and null passes a null flag pointer. demInfo is optional, and
            // null passes 0 for both X and Y.
            ids.AddRange(NativeInterop.BuildBaseModel((CGDataBase*)gdb.Handle.ToPointer(), urls, selBool == null ? null : (bool*)selBool.Handle.ToPointer(),
                demInfo == null ? 0 : demInfo.X, demInfo == null ? 0 : demInfo.Y));
            NativeInterop.Delete(urls);
        }

        /// <summary>
        /// 数据源转存：数据源的高程点写入数据库的点类，dataInfo 指向新类
        /// </summary>
        public static unsafe void DataSourceToHDF(DataBase gdb, ref GeoDataInfo dataInfo, IntPtr callBack)
        {
            // Returns without doing anything when either argument is null, leaving dataInfo
            // untouched.
            if (gdb == null || dataInfo == null)
                return;
            Geo_DataURL_Stru* urls = (Geo_DataURL_Stru*)NativeInterop.New((uint)sizeof(Geo_DataURL_Stru));
            // The struct must be filled from dataInfo before the native call, because
            // DataSourceToGdb reads the source URLs from it.
            RalteTec.Geologic.Model.Module1.GeoDataInfoToStruc(dataInfo, urls);
            NativeInterop.DataSourceToGdb((CGDataBase*)gdb.Handle.ToPointer(), urls);
            // The struct is read back into the same dataInfo object after the native call, so the
            // caller sees what DataSourceToGdb wrote into it.
            RalteTec.Geologic.Model.Module1.GeoDataStrucToInfo(urls, dataInfo);
            NativeInterop.Delete(urls);
        }

        //CheckAnySurTop（检查表面的正反方向）
        public static unsafe int CheckAnySurTop(GeoAnySurface geoSur)
        {
            // Returns 1 when CheckSurTop reports true, and 0 when it reports false or the surface
            // is null.
            if (geoSur == null)
            {
                return 0;
            }

            IntPtr handle = geoSur.Handle;
            int result;
            // Unlike SurTraceContour, the handle is passed on without first checking it for null.
            if (!NativeInterop.CheckSurTop((CAnySurface*)(handle.ToPointer())))
            {
                result = (0);
            }
            else
            {
                result = (1);
            }

            return result;
        }
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// 重力区域模型建模应用类
    /// </summary>
    public class GeoCntMdlApp : IDisposable
    {
        //底层数据类型
        //底层C++数据类型为CGeoCntMdlApp
        unsafe CGeoCntMdlApp* m_native;

        //构造函数
        public unsafe GeoCntMdlApp()  //重力模型
        {
            // Starts null. While it stays null, BuildMdl returns 0 and disposal does nothing.
            m_native = null;
        }
        void DisposeNative()
        {
            unsafe
            {
                // The native object is released before it is deleted, and the field is then
                // nulled, so a second Dispose finds null and does nothing.
                CGeoCntMdlApp* pTemp = (m_native);
                if (pTemp != null)
                {
                    NativeInterop.release(pTemp);
                    NativeInterop.delete(pTemp);
                    m_native = null;
                }
            }
        }

        public unsafe int GeoMappingStratumEntity_Direct(string pszMapSurUrl, GeoMapDepth mapDepth, string pszEtyUrl)
        {
            // Both URLs must be non-null and non-empty and mapDepth must be non-null, otherwise 0
            // is returned with no native call.
            if (pszMapSurUrl != null && pszMapSurUrl.Length>=1 && pszEtyUrl!=null && pszEtyUrl.Length>=1 && mapDepth != null)
            {
                sbyte* pszUrl;
                pszUrl = NativeInterop.ManagedString2UnmanagedStringA(pszMapSurUrl);

                sbyte* pszOutUrl;
                pszOutUrl = NativeInterop.ManagedString2UnmanagedStringA(pszEtyUrl);

                MappingDepth* depth;
                IntPtr geoPar1=mapDepth.Handle;
                // The GeoMapDepth handle is used as a MappingDepth pointer and is not copied.
                depth=(MappingDepth*)(geoPar1.ToPointer());

                int re = NativeInterop.GeoMappingStratumEntity_Direct(pszUrl, depth, pszOutUrl);

                if (pszUrl != null)
                    NativeInterop.delete_array(pszUrl);
                if (pszOutUrl != null)
                    NativeInterop.delete_array(pszOutUrl);

                return re;
            }
            return 0;
        }

        /// <summary>
        /// 地层填图建模：模型 pszEtyUrl 由构造面类 strSur 按填图深度生成体（同 GeoMappingStratumEntity_Direct），其余参数为区域、
        /// 填充线、产状点等数据源
        /// </summary>
        public int GeoMappingStratumModel(string pszEtyUrl, GeoMapDepth mapDepth, string strReg, string strSur, string strLin, string strAtt,
                                          string strBoundary, string strAttitude, string strRouting, string strGPoint, System.Collections.Generic.List<string> strLayers, GeoCndtInfo cndtInfo, IntPtr callBack)
        {
            // Returns exactly what GeoMappingStratumEntity_Direct returns, with strSur as the
            // surface URL and pszEtyUrl as the output, so its null and empty checks apply to those
            // two strings and to mapDepth.
            return GeoMappingStratumEntity_Direct(strSur, mapDepth, pszEtyUrl);
        }

        //局部RBF重力区域模型插值建模
        public unsafe int BuildMdl()
        {
            CGeoCntMdlApp* pTemp = (m_native);
            if (pTemp == null)
            {
                return 0;
            }
            // Returns 0 when no native application object is attached. Otherwise it returns the
            // result of BuildMdl with the second argument fixed at 0.
            return NativeInterop.BuildMdl(pTemp, 0);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// 分区域模型应用类
    /// </summary>
    public class GeoSubregionMdlApp : IDisposable
    {
        public GeoSubregionMdlApp()
        {
        }
        void DisposeNative()
        {
        }

        //由挖空体生成分区域模型
        public static unsafe int GMdlingCreateStdDesc(SFeatureCls holeLaySFcls, string chStdObjUrl)
        {
            // Either argument being null returns 0 before any buffer is allocated.
            if (holeLaySFcls!=null && chStdObjUrl != null)
            {
                sbyte* pStdObjUrl = NativeInterop.ManagedString2UnmanagedStringA(chStdObjUrl);
                IntPtr re = holeLaySFcls.Handle;
                // The feature-class handle is passed on as a CSFeatureCls pointer, and the URL
                // buffer is freed after the call.
                int result = NativeInterop.GMdlingCreateStdDesc((CSFeatureCls*)(re.ToPointer()), pStdObjUrl);
                if (pStdObjUrl != null)
                    NativeInterop.delete_array(pStdObjUrl);
                return result;
            }
            return 0;
        }
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// 地球物理数据建模应用类1=单独封装
    /// </summary>
    public class GeoEarthPhysicsModel : IDisposable
    {
        public GeoEarthPhysicsModel()
        {
        }
        void DisposeNative()
        {
        }

        //导入地、重、磁等物性体模型数据至数据库的体层中
        public static unsafe int GeoEarthPhysicsDataModel(ref GeoMultiEntity mulEnt, string strFilePath, string strClrFile, string OutFileName, int XNO, int YNO, int ZNO, int LenNO, int WidNO, int HeiNO, int ValNO)
        {
            // mulEnt is taken by ref, but only its handle is read. The reference itself is not
            // reassigned here.
            if (mulEnt != null && strFilePath != null && strClrFile != null && OutFileName != null)
            {
                sbyte* pFilePath = NativeInterop.ManagedString2UnmanagedStringA(strFilePath);
                sbyte* pClrFile = NativeInterop.ManagedString2UnmanagedStringA(strClrFile);
                sbyte* pOutFileName = NativeInterop.ManagedString2UnmanagedStringA(OutFileName);

                IntPtr pPar = mulEnt.Handle;
                CMultiEntity* pMulEnt = (CMultiEntity*)(pPar.ToPointer());
                // The seven integer arguments are passed on unchanged and in order. The native
                // result is returned after the three path buffers are freed.
                int result = NativeInterop.EarthPhysicsModel(pMulEnt, pFilePath, pClrFile, pOutFileName, XNO, YNO, ZNO, LenNO, WidNO, HeiNO, ValNO);

                if (pFilePath != null)
                    NativeInterop.delete_array(pFilePath);
                if (pClrFile != null)
                    NativeInterop.delete_array(pClrFile);
                if (pOutFileName != null)
                    NativeInterop.delete_array(pOutFileName);
                return result;

            }
            return 0;
        }

        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
   }
}
