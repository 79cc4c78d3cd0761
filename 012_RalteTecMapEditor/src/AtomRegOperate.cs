/*
 * Runs polygon edits (Merge, Intersect, RemoveVoerlap, Subtract, EraseOutter) on the selected
 * features of the first editable vector layer and writes the results back into the same feature
 * class. RegOperate collects the selected ids for that layer and passes them to Operate. Operate
 * checks the count, lets the user pick a reference feature in SelectReferReg, opens an
 * edit-history transaction and dispatches to MergeReg or DoOtherOperReg. Both workers overwrite
 * existing ids with result parts first, append any extra parts, delete leftover ids and record
 * each change in the edit history. Operate then flashes and selects the produced ids, raises
 * UpdateDataEvent and redraws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalteTec.GeoDataBase;

using RalteTec.GeoMap;

using RalteTec.GeoObjects.Geometry;

using RalteTec.MapEditor.Plugin;
using RalteTec.GISControl;

using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using System.Windows.Forms;

using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 提供原子拓扑效果的面操作
    /// </summary>
    public class AtomRegOperate
    {
        /// <summary>
        /// Control whose active map, select set, edit history and display every operation reads and
        /// writes; it is set once by the constructor.
        /// </summary>
        private MapControl mapControl = null;
        /// <summary>
        /// The chosen operation stays fixed for the instance's lifetime. It decides the tip index,
        /// the selection-count rule, the dialog description and which geometry operation runs.
        /// </summary>
        private RegOperType operType;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">地图控件</param>
        /// <param name="trans">地图控件坐标转换类</param>
        /// <param name="operType">操作类型</param>
        public AtomRegOperate(MapControl control, Transformation trans, RegOperType operType)
        {
            mapControl = control;
           
            this.operType = operType;
            // Each operation type maps to its own tip index, which is passed to RegOperTipMessage;
            // an unlisted type leaves it at 0.
            int tipIndex = 0;
            switch (this.operType)
            {
                case RegOperType.Merge:
                    tipIndex = 16;
                    break;
                case RegOperType.Intersect:
                    tipIndex = 17;
                    break;
                case RegOperType.RemoveVoerlap:
                    tipIndex = 18;
                    break;
                case RegOperType.Subtract:
                    tipIndex = 19;
                    break;
                case RegOperType.EraseOutter:
                    tipIndex = 20;
                    break;
            }
            RegOperTipMessage tip = new RegOperTipMessage(tipIndex, mapControl);

        }
        /// <summary>
        /// Backing delegate for UpdateDataEvent. Operate invokes it once after a run that produced
        /// at least one id, before the select set is replaced.
        /// </summary>
        private UpdateDataHandler updateDataHandler;
        /// <summary>
        /// 更新数据事件句柄
        /// </summary>
        public event UpdateDataHandler UpdateDataEvent
        {
            add { updateDataHandler += value; }
            remove { updateDataHandler -= value; }
        }
        /// <summary>
        /// 执行面操作
        /// </summary>
        public void RegOperate()
        {
            // Without a control or an active map the call does nothing.
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                //根据当前选择集获取第一个要素所在的图层
                List<MapLayer> list = mapControl.ActiveMap.GetEditLayer(EditLayerType.VECTOR_LAYER, SelectLayerControl.NORMAL_MODE);
                if (list != null && list.Count > 0)
                {
                    // Only the first edit layer returned is used; selections on any other layer
                    // are ignored.
                    MapLayer layer = list[0];
                    SFeatureCls featCls = layer.GetData() as SFeatureCls;
                    if (featCls != null)
                    {
                        // Stops any earlier flashing so that only the ids gathered below flash
                        // while the dialog is open.
                        this.mapControl.EndFlash();
                        //取出数据
                        RalteTec.GeoObjects.Geometry.ObjectIDs oids = null;
                         
                        List<RalteTec.GeoMap.SelectSetItem> selectList = mapControl.ActiveMap.GetSelectSet().Get();
                        if (selectList != null)
                        {
                            foreach (RalteTec.GeoMap.SelectSetItem item in selectList)
                            {
                                // The select set entry is matched to this layer by handle, and the
                                // loop breaks at the first match. If no entry matches, oids stays
                                // null and Operate returns false without showing the dialog.
                                if (item.Layer != null && item.Layer.Handle == layer.Handle)
                                {
                                    oids = new RalteTec.GeoObjects.Geometry.ObjectIDs();
                                    foreach (long i in item.IDList)
                                    {
                                        RalteTec.GeoObjects.Geometry.ObjectID id = new RalteTec.GeoObjects.Geometry.ObjectID();
                                        id.Int64Val = i;
                                        oids.Append(id);
                                        this.mapControl.StartFlash(item.Layer, i);
                                    }

                                    break;
                                }
                            }
                        }
                        Operate(featCls, layer, oids);
                    }
                }
            }
        }

        /// <summary>
        /// 原子拓扑效果的面操作的具体实现
        /// </summary>
        /// <param name="regCls">层数据</param>
        /// <param name="layer">图层对象</param>
        /// <param name="oids">待操作的面对象id集合</param>
        /// <returns></returns>
        private bool Operate(SFeatureCls regCls, MapLayer layer,
            ObjectIDs oids)
        {
            // For Merge the result is true only when ids were produced. For the other operations
            // it is DoOtherOperReg's result, which is true whenever the geometry operation
            // returned a non-null geometry.
            bool result = false;

            if (oids != null)
            {
                bool canOpreate = true;//是否可进行动作的状态位，便于函数集成
                // Merge needs at least two selected features and every other operation exactly
                // two. For example, three selected features allow a merge but not an intersection.
                if ((operType != RegOperType.Merge && oids.Count != 2) ||
                    (operType == RegOperType.Merge && oids.Count < 2))
                    canOpreate = false;
                if (canOpreate)
                {
                    SelectReferReg form = new SelectReferReg(this.mapControl, layer,
                        oids);
                    form.Description = GetDescription();
                    // The dialog supplies ReferOid, the id chosen as reference. Cancelling skips
                    // all edits, but the form is still disposed and selection flashing is restored
                    // below.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        ObjectIDs produceOids = null;
                        RalteTec.GeoObjects.Geometry.ObjectID referOid = new RalteTec.GeoObjects.Geometry.ObjectID();
                        referOid.Int64Val = form.ReferOid;
                        // The history transaction is opened before either worker runs because the
                        // workers append their update, add and delete records into it.
                        this.mapControl.EditHistory.AppendDevEnv(this.mapControl.ActiveMap.Handle);
                        this.mapControl.EditHistory.Start(this.ToString());
                        switch (operType)
                        {
                            case RegOperType.Merge:
                                MergeReg(layer, regCls, oids, referOid, out produceOids);
                                result = (produceOids != null && produceOids.Count > 0);
                                break;
                            default:
                                // The non-reference id is whichever of the two selected ids
                                // differs from ReferOid: if the first one is the reference, the
                                // second is taken.
                                ObjectID anotherOid = oids.GetItem(0);
                                if (anotherOid.Int64Val == referOid.Int64Val)
                                    anotherOid = oids.GetItem(1);
                                result = DoOtherOperReg(layer, regCls, referOid, anotherOid, out produceOids);
                                break;
                        }
                        //闪烁显示
                        bool isComplete = false;
                        // Only a run that produced ids ends the history here, flashes the results,
                        // notifies listeners and reselects. Otherwise the history is ended further
                        // down without these steps.
                        if (produceOids != null && produceOids.Count > 0)
                        {
                            this.mapControl.EndFlash();
                            List<long> oidList = new List<long>();
                            for (int i = 0; i < produceOids.Count; i++)
                            {
                                oidList.Add(produceOids.GetItem(i).Int64Val);
                                this.mapControl.StartFlash(layer, produceOids.GetItem(i).Int64Val);
                            }
                            this.mapControl.EditHistory.End();
                            isComplete = true;

                            if (updateDataHandler != null)
                            {
                                updateDataHandler();
                            }
                            //更新选择集中的数据
                            GeoMap.SelectSet selectSet = this.mapControl.ActiveMap.GetSelectSet();
                            // Replacing the selection with the produced ids makes the later
                            // FlashSelectSet highlight the results instead of the original
                            // features.
                            selectSet.Clear();
                            selectSet.Append(layer, oidList);

                            // When TryRefresh reports no refresh (zero or less), the produced
                            // features are drawn directly in selected mode. For that drawing the
                            // layer's source spatial reference is set on the transformation, and
                            // it is restored right after.
                            if (this.mapControl.TryRefresh() <= 0)
                            {
                                TransParam transParam = OperTransformation.SetSourceSRef(this.mapControl.Transformation, layer);

                                for (int i = 0; i < produceOids.Count; i++)
                                {
                                    EditXORDraw.DrawElem(this.mapControl.Display, layer, produceOids.GetItem(i).Int64Val, EditDrawMode.FEATURE_SELECTED, true);
                                }
                                OperTransformation.ResumeSourceSRef(transParam);
                            }
                        }
                        // Makes sure End is called once for the Start above, also when nothing was
                        // produced.
                        if (!isComplete)
                        {
                            this.mapControl.EditHistory.End();
                        }
                    }
                    form.Dispose();
                    // Flashing is reset to the current select set. After a successful run it holds
                    // the produced ids; otherwise it still holds the original selection.
                    this.mapControl.EndFlash();
                    this.mapControl.FlashSelectSet();
                }
            }
            return result;
        }

        /// <summary>
        /// 面的合并操作
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="regCls"></param>
        /// <param name="oids"></param>
        /// <param name="referOid"></param>
        /// <param name="rOids"></param>
        private void MergeReg(MapLayer layer, SFeatureCls regCls, ObjectIDs oids, ObjectID referOid, out ObjectIDs rOids)
        {
            rOids = null;
            RalteTec.GeoObjects.Geometry.IGeometry referGeom = null;
            RalteTec.GeoObjects.Att.Record referRecord;
            RalteTec.GeoObjects.Info.GeomInfo referInfo;
            // The reference feature's record and geometry info are read first and reused for every
            // result part, so all merged features take the reference's attributes. If the
            // reference cannot be read, nothing changes and rOids stays null.
            if (regCls.Get(referOid.Int64Val, out referGeom, out referRecord, out referInfo))
            {
                //1.获取所有选中对象的几何对象信息，封装为一个面串对象
                RalteTec.GeoObjects.Geometry.GeoPolygons regPolygons = new RalteTec.GeoObjects.Geometry.GeoPolygons();
                // Every selected id, the reference included, contributes its geometry. A single
                // polygon is appended as is, a multi-polygon is split into its parts, and any
                // other geometry type is skipped.
                for (int i = 0; i < oids.Count; i++)
                {

                    RalteTec.GeoObjects.Geometry.ObjectID anotherOid = oids.GetItem(i);

                    RalteTec.GeoObjects.Geometry.IGeometry another = regCls.GetGeometry(anotherOid.Int64Val);
                    if (another is RalteTec.GeoObjects.Geometry.GeoPolygon)
                        regPolygons.Append(another as RalteTec.GeoObjects.Geometry.GeoPolygon);
                    else if (another is RalteTec.GeoObjects.Geometry.GeoPolygons)
                    {
                        RalteTec.GeoObjects.Geometry.GeoPolygons another_1 = another as RalteTec.GeoObjects.Geometry.GeoPolygons;
                        for (int j = 0; j < another_1.Count; j++)
                        {
                            regPolygons.Append(another_1[j]);
                        }
                    }
                }
                //2.对面串对象做合并得到结果对象
                RalteTec.GeoObjects.Geometry.GeoPolygons result = regPolygons.Merge() as RalteTec.GeoObjects.Geometry.GeoPolygons;

                // If Merge does not return a GeoPolygons with at least one part, no feature is
                // touched and rOids stays null.
                if (result != null && result.Count > 0)
                {
                    List<long> oidList = OID2List(oids);
                    // Moving the reference id to the front makes the first result part overwrite
                    // the reference feature. If the reference is not among the selected ids, the
                    // order stays as selected.
                    if (oidList.Remove(referOid.Int64Val))
                        oidList.Insert(0, referOid.Int64Val);
                    rOids = new ObjectIDs();
                    //3.将结果对象作为合并得到的对象，将其他对象删除
                    for (int i = 0; i < result.Count; i++)
                    {
                        // Result parts first overwrite the selected ids, the reference id first and
                        // then the others in selection order, and are only appended once every id
                        // is used. For example, three selected ids and
                        // one merged part give one update and two deletes. Two ids and three parts
                        // give two updates and one new feature.
                        if (oidList.Count > 0)
                        {
                            // The update record is added to the history before the write. If
                            // Update fails, RemovePreData drops that record and the id stays at
                            // the front of the list for the next part.
                            VectorAtomOperData dataUpdate = new VectorAtomOperData();
                            dataUpdate.OperType = OperationType.UPDATE;
                            dataUpdate.OperDataType = OperationDataType.SPATIAL_DATA;
                            dataUpdate.SetOperData(layer, oidList[0]);
                            this.mapControl.EditHistory.Append(dataUpdate);
                            if ((layer.GetData() as RalteTec.GeoDataBase.SFeatureCls).Update(oidList[0], result[i], referRecord, referInfo))
                            {
                                RalteTec.GeoObjects.Geometry.ObjectID id = new RalteTec.GeoObjects.Geometry.ObjectID();
                                id.Int64Val = (oidList[0]);
                                rOids.Append(id);
                                oidList.RemoveAt(0);
                            }
                            else
                                this.mapControl.EditHistory.RemovePreData();
                        }
                        else
                        {
                            // Extra parts become new features. The ADD record is appended only
                            // after Append returns an id of 0 or more, and topology is computed
                            // for the new feature right away.
                            long newOid = regCls.Append(result[i], referRecord, referInfo);
                            if (newOid >= 0)
                            {
                                regCls.CalcGeomFeature(newOid);//计算拓扑关系

                                ObjectID id = new ObjectID();
                                id.Int64Val=( newOid);
                                rOids.Append(id);
                                VectorAtomOperData dataAdd = new VectorAtomOperData();
                                dataAdd.OperType = OperationType.ADD;
                                dataAdd.OperDataType = OperationDataType.SPATIAL_DATA;
                                dataAdd.SetOperData(layer, newOid);
                                this.mapControl.EditHistory.Append(dataAdd);
                            }
                        }
                    }
                    // Ids that no part overwrote are deleted. Each DELETE record is added first
                    // and dropped again if the layer fails to delete the feature.
                    foreach (long item in oidList)
                    {
                        //删除原始操作要素
                        VectorAtomOperData dataDel = new VectorAtomOperData();
                        dataDel.OperType = OperationType.DELETE;
                        dataDel.OperDataType = OperationDataType.SPATIAL_DATA;
                        dataDel.SetOperData(layer, item);
                        this.mapControl.EditHistory.Append(dataDel);
                        if (!layer.Delete(item))
                            this.mapControl.EditHistory.RemovePreData();
                    }
                    // Topology is recalculated for the reference id once all updates, adds and
                    // deletes are done.
                    regCls.CalcGeomFeature(referOid.Int64Val);//计算拓扑关系
                }
            }
        }
        /// <summary>
        /// 除合并外的其他操作
        /// </summary>
        /// <param name="layer">参照要素要素所在图层</param>
        /// <param name="regCls">面类</param>
        /// <param name="referOid">参照面</param>
        /// <param name="anotherOid">非参照要素面</param>
        /// <param name="rOids">操作结果</param>
        /// <returns>是否找到目标要素</returns>
        private bool DoOtherOperReg(MapLayer layer, SFeatureCls regCls,
            ObjectID referOid, ObjectID anotherOid, out ObjectIDs rOids)
        {
            bool result = false;
            rOids = null;
            RalteTec.GeoObjects.Geometry.IGeometry referGeom = null;
            RalteTec.GeoObjects.Att.Record referRecord;
            RalteTec.GeoObjects.Info.GeomInfo referInfo;
            // As in MergeReg, the reference feature's record and info are attached to every result
            // part, and a reference that cannot be read leaves everything unchanged with a false
            // result.
            if (regCls.Get(referOid.Int64Val, out referGeom, out referRecord, out referInfo))
            {
                // Both geometries must implement IGeometryExp for the set operations; otherwise
                // the result stays false and no edit is made.
                if (referGeom is RalteTec.GeoObjects.Geometry.IGeometryExp)
                {
                    RalteTec.GeoObjects.Geometry.IGeometry another = regCls.GetGeometry(anotherOid.Int64Val);
                    if (another != null && another is RalteTec.GeoObjects.Geometry.IGeometryExp)
                    {
                        RalteTec.GeoObjects.Geometry.IGeometryExp refer = referGeom as RalteTec.GeoObjects.Geometry.IGeometryExp;

                        RalteTec.GeoObjects.Geometry.IGeometry after = null;

                        // The reference is always the left operand. Subtract keeps the part of the
                        // reference outside the other feature, and RemoveVoerlap keeps the areas
                        // covered by exactly one of the two. Intersect and EraseOutter both keep
                        // the shared area.
                        switch (operType)
                        {
                            case RegOperType.Intersect:
                                after = refer.Intersection(another);
                                break;
                            case RegOperType.RemoveVoerlap:
                                after = refer.SymmetricDifference(another);
                                break;
                            case RegOperType.Subtract:
                                after = refer.Difference(another);
                                break;
                            case RegOperType.EraseOutter:
                                after = refer.Intersection(another);
                                break;
                        }
                        if (after != null)
                        {
                            // The result becomes true as soon as a geometry is returned, even if
                            // it holds no polygon parts and nothing is written.
                            result = true;
                            List<RalteTec.GeoObjects.Geometry.IGeometry> regPg = new List<IGeometry>();
                            // A single polygon, or each part of a polygon collection, becomes one
                            // entry. Any other result type leaves the list empty, and all edits
                            // are skipped.
                            if (after is RalteTec.GeoObjects.Geometry.GeoPolygon)
                            {
                                regPg.Add(after);
                            }
                            else if (after is RalteTec.GeoObjects.Geometry.GeoPolygons)
                            {
                                RalteTec.GeoObjects.Geometry.GeoPolygons tempArr = after as RalteTec.GeoObjects.Geometry.GeoPolygons;
                                for (int i = 0; i < tempArr.Count; i++)
                                    regPg.Add(tempArr[i]);
                            }
                            if (regPg.Count > 0)
                            {
                                // These are the ids that result parts may overwrite, in order.
                                // Intersect and RemoveVoerlap reuse both features: one part
                                // updates the reference and deletes the other, while three parts
                                // update both and append one new feature. Subtract and EraseOutter
                                // reuse only the reference, so the other feature is left as it is.
                                List<long> list = new List<long> { referOid.Int64Val, anotherOid.Int64Val };
                                if (operType == RegOperType.EraseOutter || operType == RegOperType.Subtract)
                                    list = new List<long>() { referOid.Int64Val };
                                rOids = new ObjectIDs();
                                //将结果集依次修改参照面，余下的直接添加；否则将另一个要素面删除
                                for (int i = 0; i < regPg.Count; i++)
                                {
                                    // Same write order as in MergeReg: listed ids are updated
                                    // first, and remaining parts are appended as new features.
                                    if (list.Count > 0)
                                    {
                                        VectorAtomOperData dataUpdate = new VectorAtomOperData();
                                        dataUpdate.OperType = OperationType.UPDATE;
                                        dataUpdate.OperDataType = OperationDataType.SPATIAL_DATA;
                                        dataUpdate.SetOperData(layer, list[0]);
                                        this.mapControl.EditHistory.Append(dataUpdate);
                                        if ((layer.GetData() as RalteTec.GeoDataBase.SFeatureCls).Update(list[0], regPg[i], referRecord, referInfo))
                                        {
                                            ObjectID id = new ObjectID();
                                            id.Int64Val = (list[0]);
                                            rOids.Append(id);
                                            list.RemoveAt(0);
                                        }
                                        else
                                            this.mapControl.EditHistory.RemovePreData();
                                    }
                                    else
                                    {
                                        long newOid = regCls.Append(regPg[i], referRecord, referInfo);
                                        if (newOid >= 0)
                                        {
                                            regCls.CalcGeomFeature(newOid);//计算拓扑关系
                                            ObjectID id = new ObjectID();
                                            id.Int64Val=( newOid);
                                            rOids.Append(id);
                                            VectorAtomOperData dataAdd = new VectorAtomOperData();
                                            dataAdd.OperType = OperationType.ADD;
                                            dataAdd.OperDataType = OperationDataType.SPATIAL_DATA;
                                            dataAdd.SetOperData(layer, newOid);
                                            this.mapControl.EditHistory.Append(dataAdd);
                                        }
                                    }
                                }
                                // For Intersect and RemoveVoerlap with a single result part, this
                                // deletes the non-reference feature.
                                foreach (long item in list)
                                {
                                    //删除原始操作要素
                                    VectorAtomOperData dataDel = new VectorAtomOperData();
                                    dataDel.OperType = OperationType.DELETE;
                                    dataDel.OperDataType = OperationDataType.SPATIAL_DATA;
                                    dataDel.SetOperData(layer, item);
                                    this.mapControl.EditHistory.Append(dataDel);
                                    if (!layer.Delete(item))
                                        this.mapControl.EditHistory.RemovePreData();
                                }
                                regCls.CalcGeomFeature(referOid.Int64Val);//计算拓扑关系
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Merge, Intersect and RemoveVoerlap show String_SelectedToBeRefer in the dialog, while
        /// Subtract and EraseOutter show String_SelectedToBeDelete. An unlisted type yields an
        /// empty string.
        /// </summary>
        private string GetDescription()
        {
            string des = "";
            switch (operType)
            {
                case RegOperType.Merge:
                    des = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectedToBeRefer;
                    break;
                case RegOperType.Intersect:
                    des = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectedToBeRefer;
                    break;
                case RegOperType.RemoveVoerlap:
                    des = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectedToBeRefer;
                    break;
                case RegOperType.Subtract:
                    des = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectedToBeDelete;
                    break;
                case RegOperType.EraseOutter:
                    des = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectedToBeDelete;
                    break;
            }
            return des;
        }
        /// <summary>
        /// OID转换 
        /// </summary>
        /// <param name="oids"></param>
        /// <returns></returns>
        private List<long> OID2List(ObjectIDs oids)
        {
            // Copies each id's Int64Val into the list in order; a null collection yields an empty
            // list.
            List<long> list = new List<long>();
            if (oids != null)
            {
                int count = oids.Count;
                for (int i = 0; i < count; i++)
                {
                    list.Add(oids.GetItem(i).Int64Val);
                }
            }
            return list;
        }
    }
}
