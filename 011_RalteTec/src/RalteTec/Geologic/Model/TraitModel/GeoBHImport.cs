/*
 * Drives a native CBHImport object that imports borehole data, held through an ImportHandle.
 * Callers use it in these ways: the Put_ methods feed in data-source, table, key and field
 * settings; vecStr containers receive queried tables and fields; IsFieldsOkZK and IsFieldsOkZKLay
 * check the field matches; OpenDs, DataImport and Close run the import; and CreateGDB creates
 * classes in a database. Every method first checks the native pointer read from m_obj, and when it
 * is null it does nothing or returns 0 or false. Each string is converted to an unmanaged narrow
 * string, which is freed right after its native call.
 */
using System;
using RalteTec.Geologic.Model.Utility;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    ///     GeoBHImport（地质模型构建中的钻孔数据导入类）
    /// </summary>
    public class GeoBHImport : IDisposable
    {
        /// <summary>
        /// Holds the native CBHImport pointer. Every (CBHImport*)m_obj cast below reads that
        /// pointer back, and Dispose disposes this handle.
        /// </summary>
        private readonly ImportHandle m_obj;

        public unsafe GeoBHImport()
        {
            m_obj = new ImportHandle();
            // The pointer from Module1.@new is attached to the handle, which makes it the object
            // every later call works on.
            m_obj.Attach((CBHImport*)Module1.@new(4));
        }

        public unsafe void Put_DSName(string value)
        {
            // When there is no native object, the string is not converted at all, so nothing is
            // allocated.
            if ((CBHImport*)m_obj != null)
            {
                // The unmanaged copy exists only for this call: delete_array frees it as soon as
                // the native setter returns.
                sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(value);
                NativeInterop.GeoBHImport_PutDSName((CBHImport*)m_obj, p);
                NativeInterop.delete_array(p);
            }
        }

        public unsafe void Put_UserName(string value)
        {
            if ((CBHImport*)m_obj != null)
            {
                // Same convert, pass and free sequence as Put_DSName, so the unmanaged text never
                // outlives the call.
                sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(value);
                NativeInterop.GeoBHImport_PutUserName((CBHImport*)m_obj, p);
                NativeInterop.delete_array(p);
            }
        }

        public unsafe void Put_Password(string value)
        {
            if ((CBHImport*)m_obj != null)
            {
                // The converted text is freed immediately after the native setter returns.
                sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(value);
                NativeInterop.GeoBHImport_PutPassword((CBHImport*)m_obj, p);
                NativeInterop.delete_array(p);
            }
        }

        public unsafe void Put_ZKTableName(string value)
        {
            if ((CBHImport*)m_obj != null)
            {
                sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(value);
                NativeInterop.GeoBHImport_PutZKTableName((CBHImport*)m_obj, p);
                NativeInterop.delete_array(p);
            }
        }

        public unsafe void Put_ZKLayTableName(string value)
        {
            if ((CBHImport*)m_obj != null)
            {
                sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(value);
                NativeInterop.GeoBHImport_PutZKLayTableName((CBHImport*)m_obj, p);
                NativeInterop.delete_array(p);
            }
        }

        public unsafe void Put_zkKeyValue(string value)
        {
            if ((CBHImport*)m_obj != null)
            {
                sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(value);
                NativeInterop.GeoBHImport_PutzkKeyValue((CBHImport*)m_obj, p);
                NativeInterop.delete_array(p);
            }
        }

        public unsafe void Put_zkLayKeyValue(string value)
        {
            if ((CBHImport*)m_obj != null)
            {
                sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(value);
                NativeInterop.GeoBHImport_PutzkLayKeyValue((CBHImport*)m_obj, p);
                NativeInterop.delete_array(p);
            }
        }

        public unsafe void Put_zkLayDepthKeyValue(string value)
        {
            if ((CBHImport*)m_obj != null)
            {
                sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(value);
                NativeInterop.GeoBHImport_PutzkLayDepthKeyValue((CBHImport*)m_obj, p);
                NativeInterop.delete_array(p);
            }
        }

        public unsafe void Put_ZKSelFields(vecStr fields)
        {
            // A null fields container is ignored; otherwise its Handle is passed as the native
            // string vector.
            if ((CBHImport*)m_obj != null && fields != null)
                NativeInterop.GeoBHImport_PutZKSelFields((CBHImport*)m_obj, (StdStringVector*)fields.Handle.ToPointer());
        }

        public unsafe void Put_ZKLaySelFilds(vecStr fields)
        {
            if ((CBHImport*)m_obj != null && fields != null)
                NativeInterop.GeoBHImport_PutZKLaySelFilds((CBHImport*)m_obj, (StdStringVector*)fields.Handle.ToPointer());
        }

        public unsafe void Put_ZKPntInfo(RalteTec.GeoObjects.Info.PntInfo info)
        {
            // info is passed to the native setter as the managed object, with no Handle conversion
            // here; a null info is ignored.
            if ((CBHImport*)m_obj != null && info != null)
                NativeInterop.GeoBHImport_PutZKPntInfo((CBHImport*)m_obj, info);
        }

        /// <summary>
        ///     在数据库中创建钻孔类和钻孔分层类（名称加 .Lay），返回钻孔类的ID
        /// </summary>
        public unsafe int CreateGDB(RalteTec.GeoDataBase.DataBase gdb, string name, int dsID)
        {
            // Returns 0 without any native call when the native object or gdb is missing, so a 0
            // result does not tell these cases apart from a native 0.
            if ((CBHImport*)m_obj == null || gdb == null)
                return 0;
            sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(name);
            // The database goes in by its native handle, and the returned id is saved before the
            // name buffer is freed.
            int id = NativeInterop.GeoBHImport_CreateGDB((CBHImport*)m_obj, (CGDataBase*)gdb.Handle.ToPointer(), p, dsID);
            NativeInterop.delete_array(p);
            return id;
        }

        /// <summary>
        ///     消息回调
        /// </summary>
        public static GetMSG Getmsg;

        /// <summary>
        ///     消息回调委托
        /// </summary>
        /// <param name="per">进度</param>
        /// <param name="msg">消息</param>
        public delegate void GetMSG(int per, string msg);

        #region IDispose

        /// <summary>
        ///     指向CBHImport的指针
        /// </summary>
        public virtual unsafe IntPtr Handle => new IntPtr((CBHImport*)m_obj);

        #endregion

        /// <summary>
        ///     数据类型
        /// </summary>
        /// <param name="type">待设置值</param>
        public unsafe void Put_DsType(Int16 type)
        {
            if ((CBHImport*)m_obj != null)
            {
                // The 16-bit type value is passed through unchanged.
                NativeInterop.GeoBHImport_PutDstype((CBHImport*)m_obj, type);
            }
        }

        /// <summary>
        ///     根据数据源获取表单列表
        /// </summary>
        /// <param name="TableList"></param>
        public unsafe void Get_DSTable(vecStr TableList)
        {
            // Both the native object and the container must exist. The list is passed by its
            // handle rather than returned.
            if (((CBHImport*)m_obj != null) && (TableList != null))
            {
                IntPtr pTableList = TableList.Handle;
                NativeInterop.GeoBHImport_GetDStable((CBHImport*)m_obj, (StdStringVector*)pTableList.ToPointer());
            }
        }

        /// <summary>
        ///     获取地层表字段列表
        /// </summary>
        /// <param name="zkFields"></param>
        public unsafe void Get_ZKTableFields(vecStr zkFields)
        {
            // Only the native object is checked, so a null zkFields throws NullReferenceException
            // when its Handle is read.
            if ((CBHImport*)m_obj != null)
            {
                IntPtr pZKFieldList = zkFields.Handle;
                NativeInterop.GeoBHImport_GetZKfields((CBHImport*)m_obj, (StdStringVector*)pZKFieldList.ToPointer());
            }
        }

        /// <summary>
        ///     获取地层层序表字段列表
        /// </summary>
        /// <param name="zkLayFields"></param>
        public unsafe void Get_ZKLayTableFields(vecStr zkLayFields)
        {
            // As in Get_ZKTableFields, a null zkLayFields throws when its Handle is read.
            if ((CBHImport*)m_obj != null)
            {
                var pZKFieldList = zkLayFields.Handle;
                NativeInterop.GeoBHImport_GetZKLayfields((CBHImport*)m_obj, (StdStringVector*)pZKFieldList.ToPointer());
            }
        }

        /// <summary>
        ///     设置地质数据 字段匹配
        /// </summary>
        public unsafe void Put_ZKImportFields(BHField Field)
        {
            if ((CBHImport*)m_obj != null)
            {
                // Field is not null-checked, so a null argument throws when Handle is read.
                var item = Field.Handle;
                NativeInterop.GeoBHImport_PutZKImportfields((CBHImport*)m_obj, (TBHDataField*)item.ToPointer());
            }
        }

        /// <summary>
        ///     设置地质数据层序表 字段匹配
        /// </summary>
        public unsafe void Put_ZKLayImportFields(BHLayField Field)
        {
            if ((CBHImport*)m_obj != null)
            {
                // The layer field mapping is passed by handle, and a null Field throws here as
                // well.
                var item = Field.Handle;
                NativeInterop.GeoBHImport_PutZKLayImportfields((CBHImport*)m_obj, (TBHLayDataField*)item.ToPointer());
            }
        }

        /// <summary>
        ///     检查地层表字段匹配是否正确
        /// </summary>
        public unsafe bool IsFieldsOkZK()
        {
            if ((CBHImport*)m_obj != null)
            {
                // Returns the native verdict on the stratum-table field matching.
                return NativeInterop.GeoBHImport_IsFieldsOKZK((CBHImport*)m_obj);
            }

            // false is also returned when there is no native object, so false alone does not mean
            // the native check failed.
            return false;
        }

        /// <summary>
        ///     检查地层层序表字段匹配是否正确
        /// </summary>
        public unsafe bool IsFieldsOkZKLay()
        {
            if ((CBHImport*)m_obj != null)
            {
                return NativeInterop.GeoBHImport_IsFieldsOKZKlay((CBHImport*)m_obj);
            }

            // As with IsFieldsOkZK, false also covers a missing native object.
            return false;
        }

        /// <summary>
        ///     设置使用UI选择的地层列表字段
        /// </summary>
        /// <param name="b">待设置值</param>
        public unsafe void Put_useSelZKFields(bool b)
        {
            if ((CBHImport*)m_obj != null)
            {
                NativeInterop.GeoBHImport_PutUseSelZKfields((CBHImport*)m_obj, b);
            }
        }

        /// <summary>
        ///     设置地质数据导入，使用层序图选中的地层列表字段
        /// </summary>
        public unsafe void Put_useSelZkLayFields(bool b)
        {
            if ((CBHImport*)m_obj != null)
            {
                NativeInterop.GeoBHImport_PutUseSelZKlayfields((CBHImport*)m_obj, b);
            }
        }

        /// <summary>
        ///     设置导入后数据是否XY互换
        /// </summary>
        public unsafe void SetXYCommute(bool b)
        {
            if ((CBHImport*)m_obj != null)
            {
                NativeInterop.GeoBHImport_SetXYCommute((CBHImport*)m_obj, b);
            }
        }

        /// <summary>
        ///     打开导入数据表()
        /// </summary>
        public unsafe int OpenDs()
        {
            if ((CBHImport*)m_obj != null)
            {
                // Returns the native result, or 0 when there is no native object.
                return NativeInterop.GeoBHImport_OpenDS((CBHImport*)m_obj);
            }

            return 0;
        }

        /// <summary>
        ///     地质数据导入开始
        /// </summary>
        public unsafe int DataImport()
        {
            if ((CBHImport*)m_obj != null)
            {
                // Returns the native import result, or 0 when there is no native object, so 0
                // cannot tell the two apart.
                return NativeInterop.GeoBHImport_DataImport((CBHImport*)m_obj);
            }

            return 0;
        }

        /// <summary>
        ///     数据导入结束
        /// </summary>
        public unsafe void Close()
        {
            if ((CBHImport*)m_obj != null)
            {
                // Forwards to the native close only when a native object exists.
                NativeInterop.GeoBHImport_Close((CBHImport*)m_obj);
            }
        }

        #region 抹平非托管代码的差异

        /// <summary>
        ///     抹平托管代码与非托管代码的差异方法
        /// </summary>
        public void Touch()
        {
        }

        #endregion

        #region IDispose接口

        /// <summary>
        ///     处理对象声明周期中，资源释放的类
        /// </summary>
        /// <param name="b">是够释放托管代码的资源</param>
        protected virtual void Dispose(bool b)
        {
            // Release goes through the handle's own Dispose; with b false nothing is released
            // here.
            if (b)
            {
                ((IDisposable)m_obj).Dispose();
            }
        }

        /// <summary>
        ///     用户dispose方法
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
