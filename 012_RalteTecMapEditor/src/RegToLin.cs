/*
 * Converts the polygon features of the map's first edit layer into line features in a target line
 * feature class. Activating the tool runs the whole job in `RegToLin_Active`: it picks the source
 * class, then takes the target either from `SetLinCls` or from a `RegToLinForm` dialog. For a
 * newly created target it copies the spatial reference, field structure and scale.
 * `ConvertRecords` feeds each source geometry through `AddLinItem` and `AppendLins`, which append
 * every ring as a line and log it in one edit-history session. Afterwards the length field is
 * filled, a layer is added for a new class, `DataChanged` fires, and the tool clears itself from
 * the map control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;

namespace RalteTec.MapEditor
{
    public class RegToLin : GISBasTool
    {
        /// <summary>
        /// Target layer whose handle is registered with the edit history and whose features are
        /// logged there. It is set by `SetLinLayer` but overwritten by the dialog's choice whenever
        /// the dialog is shown.
        /// </summary>
        private MapLayer tgtLayer = null;
        /// <summary>
        /// Preset target class. When non-null the dialog is skipped, so `Oids` stays null (every
        /// source record is converted) and `newLayer_` stays false (no structure or reference
        /// copying, no layer creation).
        /// </summary>
        private SFeatureCls tgtCls = null;
        /// <summary>
        /// Supplies the active map, the edit history and `SetBasTool`; every conversion step
        /// depends on it.
        /// </summary>
        private MapControl mapControl = null;
        /// <summary>
        /// Backing delegate for `DataChanged`, updated only through the add/remove loops below and
        /// invoked after a successful conversion.
        /// </summary>
        private DataChangedHandler dataChangedHandler = null;

        public RegToLin(MapControl control)
            : base()
        {
            mapControl = control;
            base.Active += new ToolEventHandler(this.RegToLin_Active);
        }

        public event DataChangedHandler DataChanged
        {
              add     
              {
			    // This subscribe does not use a lock. If another thread replaced dataChangedHandler between the
			    // read and the swap, CompareExchange returns the newer value and the loop retries
			    // with it, so no handler is lost.
			    DataChangedHandler eh = dataChangedHandler;
			    DataChangedHandler eh1;
			    do 
			    {
				    eh1 = eh;
				    DataChangedHandler eh2 = (DataChangedHandler)Delegate.Combine(eh1, value);
				    eh = System.Threading.Interlocked.CompareExchange<DataChangedHandler>(ref dataChangedHandler, eh2, eh1);
			    } while ((object) eh != (object) eh1);
              }
              remove
              {
                // This uses the same retry loop as add. Removing a handler that was never added
                // leaves dataChangedHandler unchanged.
                DataChangedHandler eh = dataChangedHandler;
			    DataChangedHandler eh1;
			    do 
                {
				    eh1 = eh;
				    DataChangedHandler eh2 = (DataChangedHandler)Delegate.Remove(eh1, value);
				    eh = System.Threading.Interlocked.CompareExchange<DataChangedHandler>(ref dataChangedHandler, eh2, eh1);
			    } while ((object) eh != (object) eh1);
              }
        }


        /// <summary>
        /// 工具子类型,用于修正工具
        /// </summary>
        public override int SubType
        {
            // Always 0; nothing in this class reads it.
            get { return 0; }
        }

        /// <summary>
        /// All context-menu, key and mouse handlers return 0 and do nothing; this tool does its
        /// work once, on activation, not through interaction on the map.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 0;
        }

        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 0;
        }

        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Pre-setting a class here makes the next activation convert into it directly, without
        /// asking the user.
        /// </summary>
        public void SetLinCls(RalteTec.GeoDataBase.SFeatureCls linCls)
        {
            tgtCls = linCls;
        }

        /// <summary>
        /// Only feeds `tgtLayer`; a later activation that shows the dialog replaces it.
        /// </summary>
        public void SetLinLayer(MapLayer linLayer)
        {
            tgtLayer = linLayer;
        }

        /// <summary>
        /// 将服务器配准参数,比例尺更新至线文件
        /// </summary>
        private void UpdateSRS(SFeatureCls regCls, SFeatureCls linCls)
        {
            // If either class is null, the target's spatial reference is left untouched.
            if (null != regCls && null != linCls)
            {
                // Both classes share a database, so the source's reference ID is already valid in
                // the target's reference manager and can be copied as is.
                if (linCls.GDataBase.Handle == regCls.GDataBase.Handle)
                {
                    linCls.SrID = regCls.SrID;
                }
                else
                {
                    //更新配准信息
                    using(RalteTec.GeoObjects.SpatialRef.SRefData pSRefData = regCls.GDataBase.SpatialRefMng.Get(regCls.SrID))
                    {
                        if (null != pSRefData)
                        {
                            // In a different database the reference data must be added to the
                            // target's own manager first. A negative returned ID leaves the
                            // target's `SrID` unchanged, and a null lookup result also changes
                            // nothing.
                            int id_ = linCls.GDataBase.SpatialRefMng.AppendEx(pSRefData);
                            if (id_ >= 0)
                            {
                                linCls.SrID = id_;
                            }
                        }
                    }
                }
            }
        }

        /// <summary> 将源要素类的结构更新至线要素类 </summary>
        private void UpdateStruct(SFeatureCls regCls, SFeatureCls linCls)
        {
            if (null != regCls && null != linCls)
            {
                using (RalteTec.GeoObjects.Att.Fields pFields = regCls.Fields)
                {
                    //剔除面积、周长字段
                    List<string> fiels_ = new List<string>();
                    for (int i = 0; i < pFields.Count; i++)
                    {
                        using (Field field = pFields.GetItem(i))
                        {
                            // The case-insensitive match means names like `MPAREA` are removed as
                            // well.
                            if (String.Compare(field.FieldName, "mpArea", true) == 0 || String.Compare(field.FieldName, "mpPerimeter", true) == 0)
                                fiels_.Add(field.FieldName);
                        }
                    }
                    for (int i = 0; i < fiels_.Count; i++)
                    {
                        pFields.DeleteField(fiels_[i]);
                    }
                    //添加长度
                    pFields.AppendField(RalteTec.Desktop.UI.Controls.RalteTecDefaultValues.DefaultFieldLength);

                    //更新结构
                    linCls.Fields = pFields;
                }
            }
        }

        /// <summary>
        /// 将记录从面要素类迁移至线要素类
        /// </summary>
        /// <param name="regCls">面要素类</param>
        /// <param name="oids">指定的Oids</param>
        /// <param name="linCls">线要素类</param>
        /// <param name="linLayer">线图层</param>
        private bool ConvertRecords(SFeatureCls regCls, List<long> oids, SFeatureCls linCls, MapLayer linLayer)
        {
            // Stays false if either class is null, or if the all-records query yields no record
            // set or an empty one.
            bool bResult_ = false;
            if (null != regCls && null != linCls)
            {
                // A null or empty `oids` list both fall through to converting every record; only a
                // non-empty list limits the conversion. For example, `[5, 9]` makes two `Get`
                // calls, both inside one history session.
                if (null != oids && oids.Count > 0)
                {
                    IGeometry pGeom = null;
                    Record pAtt = null;
                    GeomInfo pGeomInfo = null;
                    using (EditHistory eh = mapControl.EditHistory)
                    {
                        // `Start` and `End` bracket the whole batch, so all appended lines are
                        // recorded in one history session.
                        eh.Start(this.ToString());
                        if (null != tgtLayer)
                        {
                            eh.AppendDevEnv(tgtLayer.Handle);
                        }
                        foreach (long id in oids)
                        {
                            // Each record's geometry, attributes and geometry info are fetched,
                            // handed to `AddLinItem`, then disposed before the next ID.
                            regCls.Get(id, out pGeom, out pAtt, out pGeomInfo);

                            //添加
                            this.AddLinItem(linCls, pGeom, pAtt, eh, linLayer);

                            if (null != pAtt) pAtt.Dispose();
                            if (null != pGeomInfo && pGeomInfo is IDisposable)
                            {
                                (pGeomInfo as IDisposable).Dispose();
                            }
                            if (null != pGeom && pGeom is IDisposable)
                            {
                                (pGeom as IDisposable).Dispose();
                            }
                        }
                        eh.End();
                    }
                    // Returned as true for any non-empty ID list, whatever each `Get` produced.
                    bResult_ = true;
                }
                else
                {
                    QueryDef pQuery = new QueryDef();
                    try
                    {
                        // Static cursor for the full scan of the source class.
                        pQuery.CursorType = SetCursorType.CURSOR_STATIC;
                        using (RecordSet pRset = regCls.Select(pQuery))
                        {
                            if (null != pRset)
                            {
                                if (!pRset.IsEmpty)
                                {
                                    using (EditHistory eh = mapControl.EditHistory)
                                    {
                                        eh.Start(this.ToString());
                                        if (null != tgtLayer)
                                        {
                                            eh.AppendDevEnv(tgtLayer.Handle);
                                        }

                                        Record pAtt = null;
                                        IGeometry pGeom = null;
                                        pRset.MoveFirst();
                                        while (!pRset.IsEOF)
                                        {
                                            pAtt = pRset.Att;
                                            pGeom = pRset.Geometry;
                                            // Geometry from the record set is disposed after each
                                            // append.
                                            this.AddLinItem(linCls, pGeom, pAtt, eh, linLayer);
                                            if (null != pGeom && pGeom is IDisposable)
                                            {
                                                (pGeom as IDisposable).Dispose();
                                            }
                                            pRset.MoveNext();
                                        }
                                        eh.End();
                                    }
                                    bResult_ = true;
                                }
                                // `Detach` is called whenever a record set was returned, including
                                // an empty one.
                                pRset.Detach();
                            }
                        }
                    }
                    finally
                    {
                        // The query definition is disposed even if selection or conversion throws.
                        if (null != pQuery) pQuery.Dispose();
                    }
                }
            }

            return bResult_;
        }
        /// <summary>
        /// 添加线项
        /// </summary>
        private void AddLinItem(SFeatureCls linCls, IGeometry geometry, Record rcd, EditHistory eh, MapLayer linLayer)
        {
            if (null != geometry)
            {
                // A single style object is shared by every line appended from this geometry and
                // disposed once all its rings are done.
                using (LinInfo linInfo = new LinInfo())
                {
                    linInfo.LinStyID = 1;                                       //线GID，系统内定唯一样式
                    linInfo.OutClr = new int[] { 1 };                           //线颜色1，黑色
                    linInfo.OutPenW = new float[] { 0.05F };                    //线宽0.05毫米
                    linInfo.XScale = 10;                                        //线符号间隔
                    linInfo.YScale = 10;                                        //线符号间隔
                    linInfo.Ovprnt = true;                                      //盖印

                    //送编辑线线型GID为1，颜色1，宽度0.05
                    if (geometry.Type == RalteTec.GeoObjects.GeometryType.GeoPolygons)
                    {
                        RalteTec.GeoObjects.Geometry.GeoPolygons pGeoPolygons = geometry as RalteTec.GeoObjects.Geometry.GeoPolygons;
                        for (int i = 0; i < pGeoPolygons.Count; i++)
                        {
                            using (RalteTec.GeoObjects.Geometry.GeoPolygon pPolygon = pGeoPolygons[i])
                            {
                                AppendLins(linCls, pPolygon, rcd, linInfo, eh, linLayer);
                            }
                        }
                    }
                    else
                    {
                        // Any geometry that is not a `GeoPolygon` casts to null here, and
                        // `AppendLins` then appends nothing for it.
                        AppendLins(linCls, geometry as GeoPolygon, rcd, linInfo, eh, linLayer);
                    }
                }
            }
        }

        /// <summary>
        /// 响应主框架抛出的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegToLin_Active(object sender, ToolEventArgs e)
        {
            // If there is no map control or active map, nothing runs and the tool is not cleared.
            if (null != mapControl && null != mapControl.ActiveMap)
            {
                //检查是否有编辑图层
                List<MapLayer> layers = mapControl.ActiveMap.GetEditLayer(EditLayerType.LayerOperateAll, SelectLayerControl.ActiveAndSelect);
                if (null != layers && layers.Count > 0)
                {
                    // Only the first edit layer returned is converted, even when several are
                    // selected.
                    MapLayer layer = layers[0];
                    // The source class is disposed when the handler finishes, after conversion and
                    // layer creation.
                    using (SFeatureCls regCls = layer.GetData() as SFeatureCls)
                    {
                        if (null != regCls)
                        {
                            SFeatureCls linCls_ = tgtCls;
                            List<long> Oids = null;
                            bool newLayer_ = false;

                            //弹框选取目标线文件
                            if (null == linCls_)
                            {
                                using (RegToLinForm form_ = new RegToLinForm(mapControl))
                                {
                                    if (form_.ShowDialog() == DialogResult.OK)
                                    {
                                        linCls_ = form_.LinCls;
                                        tgtLayer = form_.LinLayer;
                                        // When the dialog is cancelled or returns no class,
                                        // `linCls_` stays null and the handler goes straight to
                                        // clearing the tool.
                                        if (null != linCls_)
                                        {
                                            newLayer_ = form_.NewLayer;

                                            // A null ID list is the signal `ConvertRecords` uses
                                            // for "all records".
                                            if (form_.AllOids)
                                            {
                                                Oids = null;
                                            }
                                            else
                                            {
                                                Oids = form_.SelectItems;
                                            }
                                        }
                                    }
                                }
                            }
                            if (null != linCls_)
                            {
                                // Only a target created by the dialog receives the source's
                                // reference, structure and scale; an existing target keeps its
                                // own.
                                if (newLayer_)
                                {
                                    this.UpdateSRS(regCls, linCls_);
                                    this.UpdateStruct(regCls, linCls_);
                                    linCls_.ScaleX = regCls.ScaleX;
                                    linCls_.ScaleY = regCls.ScaleY;
                                }

                                //转换
                                if (this.ConvertRecords(regCls, Oids, linCls_, tgtLayer))
                                {
                                    //更新长度字段
                                    using (Fields pFields_ = linCls_.Fields)
                                    {
                                        if (null != pFields_)
                                        {
                                            // The first field named `mpLength`,
                                            // case-insensitively, receives the computed lengths.
                                            // With no such field, this step is skipped.
                                            int fidx_ = -1;
                                            for (int i = 0; i < pFields_.Count; i++)
                                            {
                                                using (Field field = pFields_.GetItem(i))
                                                {
                                                    if (String.Compare(field.FieldName, "mpLength", true) == 0)
                                                    {
                                                        fidx_ = i;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (fidx_ >= 0)
                                            {
                                                linCls_.LengthToField(false, fidx_);
                                            }
                                        }
                                    }

                                    //迁移成功，建立图层，并添加至文档，否则释放资源
                                    if (newLayer_)
                                    {
                                        //绘制
                                        if (linCls_.URL.StartsWith("file:///", StringComparison.OrdinalIgnoreCase))
                                        {
                                            using (FileLayer6x fl = new FileLayer6x())
                                            {
                                                fl.AttachData(linCls_);
                                                fl.Name = linCls_.ClsName;
                                                fl.URL = linCls_.URL;
                                                fl.ConnectData();
                                                if (fl.AttachData(linCls_))
                                                {
                                                    // A negative result from `Append` means the map did
                                                    // not take the layer, so the data is detached and
                                                    // the class closed instead.
                                                    if (mapControl.ActiveMap.Append(fl) < 0)
                                                    {
                                                        fl.DetachData();
                                                        linCls_.Close();
                                                    }
                                                }
                                                else linCls_.Close();
                                            }
                                        }
                                        else
                                        {
                                            //建立图层
                                            using (VectorLayer vl = new VectorLayer(VectorLayerType.LayerLin))
                                            {
                                                vl.Name = linCls_.ClsName;
                                                if (vl.AttachData(linCls_))
                                                {
                                                    if (mapControl.ActiveMap.Append(vl) < 0)
                                                    {
                                                        vl.DetachData();
                                                        linCls_.Close();
                                                    }
                                                }
                                                else linCls_.Close();
                                            }
                                        }
                                    }

                                    // Raised after every successful conversion, into either a new
                                    // or an existing target.
                                    if (null != dataChangedHandler)
                                    {
                                        dataChangedHandler(this, EventArgs.Empty);
                                    }
                                }
                                else
                                {
                                    //释放
                                    if (newLayer_)
                                    {
                                        // After a failed conversion into a new target, the class
                                        // is closed and removed from its database by ID so nothing
                                        // empty is left behind, and the user is told it failed. An
                                        // existing target is left as it is.
                                        using (DataBase dataBase = linCls_.GDataBase)
                                        {
                                            linCls_.Close();
                                            SFeatureCls.Remove(dataBase, linCls_.ClsID);

                                            RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_RegionToLineFaild);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                // Resetting the basic tool makes the conversion a one-shot action, successful or
                // not.
                mapControl.SetBasTool(null);
            }
        }
        private void AppendLins(SFeatureCls linCls, GeoPolygon gPgn, Record rcd, LinInfo lInfo, EditHistory eh, MapLayer linLayer)
        {
            // A null polygon, such as a non-polygon geometry cast in `AddLinItem`, produces no
            // lines.
            if (null != gPgn)
            {
                //得到轮廓线
                for (int j = 0; j < gPgn.CircleNum; j++)
                {
                    long id = 0;
                    OperationDataType operationDataType = OperationDataType.OperationDataTypeLinClass;
                    using (GeoLines pLines = gPgn.Get(j))
                    {
                        // A ring holding a single line is appended as a simple line and logged as
                        // a line-class operation. A ring with several parts is appended as one
                        // multi-line and logged as a multi-line-class operation.
                        if (pLines.Count == 1)
                        {
                            IGeoLine pLine = pLines[0];
                            id = linCls.Append(pLine, rcd, lInfo);
                            operationDataType = OperationDataType.OperationDataTypeLinClass;
                            // Only the single-line case disposes the extracted line here; the
                            // multi-line collection is disposed by the enclosing `using`.
                            if (null != pLine && pLine is IDisposable)
                            {
                                (pLine as IDisposable).Dispose();
                            }
                        }
                        else
                        {
                            id = linCls.Append(pLines, rcd, lInfo);
                            operationDataType = OperationDataType.OperationDataTypeLinMClass;
                        }

                        //编辑历史
                        if (id > 0 && null != eh && null != linLayer)
                        {
                            linCls.CalcGeomFeature(id);

                            //This spatial object is added to the history
                            using (VectorAtomOperData atomOperData = new VectorAtomOperData())
                            {
                                atomOperData.OperType = OperationType.OperationTypeAdd;
                                atomOperData.OperDataType = operationDataType;        //数据类型
                                // The `long` feature ID is narrowed to `int` for the history
                                // record.
                                atomOperData.SetOperData(linLayer, (int)id, true);   //将此空间对象加入历史
                                eh.Append(atomOperData);
                            }
                        }
                    }
                }
            }
        }
    }
}
