/*
 * Keeps a symbol's editable line, region and annotation feature classes in step with temporary
 * classes regenerated from the symbol, and manages the editor state around that. RefreshData and
 * RefreshXcls clear the temporary classes, have VectorSymbol.SymbolToXcls refill them inside a
 * square of side scale, and pass the resulting per-item OID list to UpdateCls. The sync reuses
 * existing features in cursor order, appends what is missing, deletes what is left over,
 * recalculates ranges and rebuilds the shared oidsOper. UpdateClsByEditHistory also refreshes the
 * grid and anchor point, and records every change inside one edit-history unit.
 * UpdateSelectAndFlashSet relies on oidsOper positions matching tree node order. Smaller helpers
 * map symbol item types to geometry types and labels, copy spatial reference and field structure
 * between classes, read the color and pen modes from the property grid, and add extra fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public partial class SymbolEditForm : XtraForm
    {
        /// <summary>
        /// 从内部数据cls中更新数据
        /// </summary>
        void UpdateCls(OIDsListOper tmpOidsOper)
        {
            // Collects the OIDs already present in each of the three classes, in cursor order.
            // These act as slots: the k-th line item of the symbol overwrites the k-th existing
            // line feature, and the same holds for regions and annotations.
            List<long> linOidList = new List<long>(), regOidList = new List<long>(), annOidList = new List<long>();
            QueryDef sqlFilter = new QueryDef();
            // A static cursor is requested, and the same filter object is reused for the line,
            // region and annotation selects below.
            sqlFilter.CursorType = SetCursorType.Static;
            RecordSet set = linCls.Select(sqlFilter);
            // A null record set leaves that class with no reusable OIDs, so every item of that
            // type is appended as a new feature.
            if (set != null)
            {
                set.MoveFirst();
                while (!set.IsEOF)
                {
                    linOidList.Add(set.CurrentID);
                    set.MoveNext();
                }
                set.Dispose();
            }

            set = regCls.Select(sqlFilter);
            if (set != null)
            {
                set.MoveFirst();
                while (!set.IsEOF)
                {
                    regOidList.Add(set.CurrentID);
                    set.MoveNext();
                }
                set.Dispose();
            }

            set = annCls.Select(sqlFilter);
            if (set != null)
            {
                set.MoveFirst();
                while (!set.IsEOF)
                {
                    annOidList.Add(set.CurrentID);
                    set.MoveNext();
                }
                set.Dispose();
            }


            //更新信息
            IGeometry geom = null; ;
            // These three locals receive the out values of each temporary-class Get call and are
            // overwritten on every pass of the loop.
            Record attRec = null;
            GeomInfo info = null;


            //循环内存cls中的数据过程中，线步数，面步数，注记步数
            int oidsCount = tmpOidsOper.Count;
            // These are three parallel output lists with one entry per handled item, in symbol
            // order. At each position only the list for that item's type holds the real OID, and
            // the other two hold 0. For example, items [Line, Text, Line] give lin [a,0,b], reg
            // [0,0,0] and ann [0,c,0].
            List<long> linOidList2 = new List<long>(), regOidList2 = new List<long>(), annOidList2 = new List<long>();

            // These are per-type cursors into the existing OID lists. Each one counts how many
            // items of its type have been written, so after the loop it also tells whether
            // leftover features remain.
            int linIndex = 0;
            int regIndex = 0;
            int annIndex = 0;
            for (int i = 0; i < oidsCount; i++)
            {
                long oid = tmpOidsOper.GetOid(i);
                GeomType geomType = tmpOidsOper.GetGeomType(i);
                // Geometry types other than text, line and region match no case and add no entry
                // to the three output lists.
                switch (geomType)
                {
                    case GeomType.enumGeomText:
                        {
                            tmpAnnCls.Get(oid, out geom, out attRec, out info);
                            // An existing annotation OID is reused while one remains, and
                            // otherwise a new feature is appended. For example, with 2 existing
                            // annotations and 3 text items, the first two are updated in place and
                            // the third is appended.
                            if (annIndex < annOidList.Count)
                            {
                                long curOid = annOidList[annIndex];
                                annCls.Update(curOid, geom, attRec, info);
                                linOidList2.Add(0);
                                regOidList2.Add(0);
                                annOidList2.Add(curOid);
                                annIndex++;
                            }
                            else
                            {
                                long newOid = annCls.Append(geom, attRec, info);
                                linOidList2.Add(0);
                                regOidList2.Add(0);
                                annOidList2.Add(newOid);
                                annIndex++;
                            }
                        }
                        break;
                    case GeomType.enumGeomLine:
                        {
                            tmpLinCls.Get(oid, out geom, out attRec, out info);
                            // This uses the same reuse-or-append rule as the text case, but driven
                            // by the line cursor and the line OID list.
                            if (linIndex < linOidList.Count)
                            {
                                long curOid = linOidList[linIndex];
                                linCls.Update(curOid, geom, attRec, info);
                                linOidList2.Add(curOid);
                                regOidList2.Add(0);
                                annOidList2.Add(0);
                                linIndex++;
                            }
                            else
                            {
                                long newOid = linCls.Append(geom, attRec, info);
                                linOidList2.Add(newOid);
                                regOidList2.Add(0);
                                annOidList2.Add(0);
                                linIndex++;
                            }
                        }
                        break;
                    case GeomType.enumGeomRegion:
                        {
                            tmpRegCls.Get(oid, out geom, out attRec, out info);
                            // This uses the same reuse-or-append rule for regions. The region OID
                            // goes into the middle list, and zeros go into the line and annotation
                            // lists.
                            if (regIndex < regOidList.Count)
                            {
                                long curOid = regOidList[regIndex];
                                regCls.Update(curOid, geom, attRec, info);
                                linOidList2.Add(0);
                                regOidList2.Add(curOid);
                                annOidList2.Add(0);
                                regIndex++;
                            }
                            else
                            {
                                long newOid = regCls.Append(geom, attRec, info);
                                linOidList2.Add(0);
                                regOidList2.Add(newOid);
                                annOidList2.Add(0);
                                regIndex++;
                            }
                        }
                        break;
                }
            }

            //依据前面计算的三类计数，删除其余要素
            if (linIndex < linOidList.Count)
            {
                foreach (long oid in linOidList)
                {
                    if (!linOidList2.Contains(oid))
                    {
                        linCls.Delete(oid);
                    }
                }
            }
            if (regIndex < regOidList.Count)
            {
                foreach (long oid in regOidList)
                {
                    if (!regOidList2.Contains(oid))
                    {
                        regCls.Delete(oid);
                    }
                }
            }
            if (annIndex < annOidList.Count)
            {
                foreach (long oid in annOidList)
                {
                    if (!annOidList2.Contains(oid))
                    {
                        annCls.Delete(oid);
                    }
                }
            }

            // Extents are recalculated only after all updates, appends and deletes, so each class
            // range covers the final geometry.
            linCls.CalRange();
            regCls.CalRange();
            annCls.CalRange();
            // This replaces the form's oidsOper, which UpdateSelectAndFlashSet later indexes by
            // tree position. Note that the constructor takes the annotation list first, then line,
            // then region.
            oidsOper = new OIDsListOper(annOidList2.ToArray(), linOidList2.ToArray(), regOidList2.ToArray());
        }

        /// <summary>
        /// 依据编辑历史
        /// </summary>
        /// <param name="tmpOidsOper"></param>
        void UpdateClsByEditHistory(OIDsListOper tmpOidsOper)
        {
            // This opens one edit-history unit named after the form. Every atomic operation
            // appended below belongs to it, up to the End call at the bottom of the method.
            mapCtrl.EditHistory.Start(this.ToString());
            mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);

            //更新网格图层
            List<Dots> lineData = new List<Dots>();
            // This builds an 11 by 11 grid that divides the frame into ten steps each way. For a
            // frame from 0 to 100 the step is 10. horzLine holds a fixed x running from YMin to
            // YMax, and vertLine holds a fixed y running from XMin to XMax, giving 22 two-point
            // lines, interleaved horzLine then vertLine.
            double width = frmRect.XMax - frmRect.XMin;
            double height = frmRect.YMax - frmRect.YMin;

            double horzOffset = width / 10;
            double vertOffset = height / 10;

            for (int i = 0; i <= 10; ++i)
            {
                Dots horzLine = new Dots();
                horzLine.Append(new Dot(frmRect.XMin + i * horzOffset, frmRect.YMin));
                horzLine.Append(new Dot(frmRect.XMin + i * horzOffset, frmRect.YMax));

                Dots vertLine = new Dots();
                vertLine.Append(new Dot(frmRect.XMin, frmRect.YMin + i * vertOffset));
                vertLine.Append(new Dot(frmRect.XMax, frmRect.YMin + i * vertOffset));

                lineData.Add(horzLine);
                lineData.Add(vertLine);
            }

            QueryDef sqlFilter = new QueryDef();
            sqlFilter.CursorType = SetCursorType.Static;
            RecordSet set = gridLinCls.Select(sqlFilter);
            // The grid is rewritten only when the grid class already holds exactly as many
            // features as lineData (22). Features are overwritten in cursor order with lineData
            // entries, and each update operation is appended to the history before the feature is
            // changed.
            if (set != null && gridLinCls.Count == lineData.Count)
            {
                int index = 0;
                set.MoveFirst();
                while (!set.IsEOF)
                {
                    long oid = set.CurrentID;
                    VectorAtomOperData atomOp = new VectorAtomOperData();
                    atomOp.OperType = OperationType.Update;
                    atomOp.OperDataType = OperationDataType.Line;
                    atomOp.SetOperData(gridLinLayer, oid, true);
                    mapCtrl.EditHistory.Append(atomOp);//更新操作
                    IGeometry geom = new GeoVarLine(lineData[index]);
                    gridLinCls.Update(oid, geom, null, null);
                    index++;
                    set.MoveNext();
                }
                set.Detach();
            }
            gridLinCls.CalRange();

            //如果为点符号更新点符号定位点坐标
            if (frmRect != null)
            {
                // x and y are half the frame's width and height, that is, the frame centre
                // measured from its lower-left corner. xo and yo express them in ten-thousandths
                // of scale. For example, width 20 and scale 10 give x = 10 and xo = 10000. The
                // short cast drops the fraction, and the value must fit the short range, so
                // x/scale must stay below 3.2767.
                double x = (frmRect.XMax + frmRect.XMin) / 2 - frmRect.XMin;
                double y = (frmRect.YMax + frmRect.YMin) / 2 - frmRect.YMin;
                double xo = x / scale * 10000;
                double yo = y / scale * 10000;
                SDot orgDot = new SDot();
                orgDot.X = (short)xo;
                orgDot.Y = (short)yo;
                if (symbol != null)
                {
                    // The symbol receives the scaled short coordinates, while the point feature
                    // below stores the unscaled x and y.
                    symbol.SetOrgXY(orgDot);
                    //更新定位点
                    sqlFilter = new QueryDef();
                    sqlFilter.CursorType = SetCursorType.Static;
                    set = pntCls.Select(sqlFilter);
                    // The anchor feature is moved only when the point class holds exactly one
                    // feature. The loop breaks after the first record, so at most one update is
                    // recorded.
                    if (set != null && pntCls.Count == 1)
                    {
                        set.MoveFirst();
                        while (!set.IsEOF)
                        {
                            long oid = set.CurrentID;
                            VectorAtomOperData atomOp = new VectorAtomOperData();
                            atomOp.OperType = OperationType.Update;
                            atomOp.OperDataType = OperationDataType.Point;
                            atomOp.SetOperData(pntLayer, oid, true);
                            mapCtrl.EditHistory.Append(atomOp);//更新操作
                            Dot3D dot = new Dot3D(x, y, 0);
                            GeoPoints geom = new GeoPoints();
                            geom.Append(dot);
                            pntCls.Update(oid, geom, null, null);
                            break;
                        }
                        set.Detach();
                    }
                    pntCls.CalRange();
                }
            }

            //从内部数据cls中更新数据
            List<long> linOidList = new List<long>(), regOidList = new List<long>(), annOidList = new List<long>();
            sqlFilter = new QueryDef();
            sqlFilter.CursorType = SetCursorType.Static;
            set = linCls.Select(sqlFilter);
            if (set != null)
            {
                set.MoveFirst();
                while (!set.IsEOF)
                {
                    linOidList.Add(set.CurrentID);
                    set.MoveNext();
                }
                set.Dispose();
            }

            set = regCls.Select(sqlFilter);
            if (set != null)
            {
                set.MoveFirst();
                while (!set.IsEOF)
                {
                    regOidList.Add(set.CurrentID);
                    set.MoveNext();
                }
                set.Dispose();
            }

            set = annCls.Select(sqlFilter);
            if (set != null)
            {
                set.MoveFirst();
                while (!set.IsEOF)
                {
                    annOidList.Add(set.CurrentID);
                    set.MoveNext();
                }
                set.Dispose();
            }


            //更新信息
            IGeometry geom2 = null; ;
            Record attRec = null;
            GeomInfo info = null;


            //循环内存cls中的数据过程中，线步数，面步数，注记步数
            int oidsCount = tmpOidsOper.Count;
            // These are parallel output lists, as in UpdateCls. Each handled item adds exactly one
            // nonzero OID, to the list of its own type.
            List<long> linOidList2 = new List<long>(), regOidList2 = new List<long>(), annOidList2 = new List<long>();


            int linIndex = 0;
            int regIndex = 0;
            int annIndex = 0;
            // The items are walked in the order given by tmpOidsOper, which sets which existing
            // OID each item reuses.
            for (int i = 0; i < oidsCount; i++)
            {
                long oid = tmpOidsOper.GetOid(i);
                GeomType geomType = tmpOidsOper.GetGeomType(i);
                switch (geomType)
                {
                    case GeomType.enumGeomText:
                        {
                            tmpAnnCls.Get(oid, out geom2, out attRec, out info);
                            // The update is registered under the annotation layer with the
                            // existing OID, before annCls.Update overwrites that feature.
                            if (annIndex < annOidList.Count)
                            {
                                long curOid = annOidList[annIndex];
                                VectorAtomOperData atomOp = new VectorAtomOperData();
                                atomOp.OperType = OperationType.Update;
                                atomOp.OperDataType = OperationDataType.Annotation;
                                atomOp.SetOperData(annLayer, curOid, true);
                                mapCtrl.EditHistory.Append(atomOp);//更新操作
                                annCls.Update(curOid, geom2, attRec, info);
                                linOidList2.Add(0);
                                regOidList2.Add(0);
                                annOidList2.Add(curOid);
                                annIndex++;
                            }
                            else
                            {
                                long newOid = annCls.Append(geom2, attRec, info);
                                //插入编辑操作
                                VectorAtomOperData atomOp = new VectorAtomOperData();
                                atomOp.OperType = OperationType.Insert;
                                atomOp.OperDataType = OperationDataType.Annotation;
                                atomOp.SetOperData(annLayer, newOid, true);
                                mapCtrl.EditHistory.Append(atomOp);//插入操作
                                linOidList2.Add(0);
                                regOidList2.Add(0);
                                annOidList2.Add(newOid);
                                annIndex++;
                            }
                        }
                        break;
                    case GeomType.enumGeomLine:
                        {
                            tmpLinCls.Get(oid, out geom2, out attRec, out info);
                            // This is the line branch. The operation is recorded against linLayer,
                            // and the reused or new OID goes into the first output list.
                            if (linIndex < linOidList.Count)
                            {
                                long curOid = linOidList[linIndex];
                                VectorAtomOperData atomOp = new VectorAtomOperData();
                                atomOp.OperType = OperationType.Update;
                                atomOp.OperDataType = OperationDataType.Line;
                                atomOp.SetOperData(linLayer, curOid, true);
                                mapCtrl.EditHistory.Append(atomOp);//更新操作
                                linCls.Update(curOid, geom2, attRec, info);
                                linOidList2.Add(curOid);
                                regOidList2.Add(0);
                                annOidList2.Add(0);
                                linIndex++;
                            }
                            else
                            {
                                long newOid = linCls.Append(geom2, attRec, info);
                                //插入编辑操作
                                VectorAtomOperData atomOp = new VectorAtomOperData();
                                atomOp.OperType = OperationType.Insert;
                                atomOp.OperDataType = OperationDataType.Line;
                                atomOp.SetOperData(linLayer, newOid, true);
                                mapCtrl.EditHistory.Append(atomOp);//插入操作
                                linOidList2.Add(newOid);
                                regOidList2.Add(0);
                                annOidList2.Add(0);
                                linIndex++;
                            }
                        }
                        break;
                    case GeomType.enumGeomRegion:
                        {
                            tmpRegCls.Get(oid, out geom2, out attRec, out info);
                            // This is the region branch. The operation is recorded against
                            // regLayer, and the OID goes into the middle output list.
                            if (regIndex < regOidList.Count)
                            {
                                long curOid = regOidList[regIndex];
                                VectorAtomOperData atomOp = new VectorAtomOperData();
                                atomOp.OperType = OperationType.Update;
                                atomOp.OperDataType = OperationDataType.Region;
                                atomOp.SetOperData(regLayer, curOid, true);
                                mapCtrl.EditHistory.Append(atomOp);//更新操作
                                regCls.Update(curOid, geom2, attRec, info);
                                linOidList2.Add(0);
                                regOidList2.Add(curOid);
                                annOidList2.Add(0);
                                regIndex++;
                            }
                            else
                            {
                                long newOid = regCls.Append(geom2, attRec, info);
                                //插入编辑操作
                                VectorAtomOperData atomOp = new VectorAtomOperData();
                                atomOp.OperType = OperationType.Insert;
                                atomOp.OperDataType = OperationDataType.Region;
                                atomOp.SetOperData(regLayer, newOid, true);
                                mapCtrl.EditHistory.Append(atomOp);//插入操作
                                linOidList2.Add(0);
                                regOidList2.Add(newOid);
                                annOidList2.Add(0);
                                regIndex++;
                            }
                        }
                        break;
                }
            }

            // Leftover features beyond the symbol's items are deleted, and each deletion is recorded
            // in the same transaction.
            if (linIndex < linOidList.Count)
            {
                // Each OID left out of the output list is deleted, with a delete operation
                // recorded just before the class change.
                foreach (long oid in linOidList)
                {
                    if (!linOidList2.Contains(oid))
                    {
                        VectorAtomOperData atomOp = new VectorAtomOperData();
                        atomOp.OperType = OperationType.Delete;
                        atomOp.OperDataType = OperationDataType.Line;
                        atomOp.SetOperData(linLayer, oid, true);
                        mapCtrl.EditHistory.Append(atomOp);//删除操作
                        linCls.Delete(oid);
                    }
                }
            }
            if (regIndex < regOidList.Count)
            {
                foreach (long oid in regOidList)
                {
                    if (!regOidList2.Contains(oid))
                    {
                        VectorAtomOperData atomOp = new VectorAtomOperData();
                        atomOp.OperType = OperationType.Delete;
                        atomOp.OperDataType = OperationDataType.Region;
                        atomOp.SetOperData(regLayer, oid, true);
                        mapCtrl.EditHistory.Append(atomOp);//删除操作
                        regCls.Delete(oid);
                    }
                }
            }
            if (annIndex < annOidList.Count)
            {
                foreach (long oid in annOidList)
                {
                    if (!annOidList2.Contains(oid))
                    {
                        VectorAtomOperData atomOp = new VectorAtomOperData();
                        atomOp.OperType = OperationType.Delete;
                        atomOp.OperDataType = OperationDataType.Annotation;
                        atomOp.SetOperData(annLayer, oid, true);
                        mapCtrl.EditHistory.Append(atomOp);//删除操作
                        annCls.Delete(oid);
                    }
                }
            }
            // Ranges are recalculated after all changes, and oidsOper is rebuilt in annotation,
            // line, region argument order, as in UpdateCls.
            linCls.CalRange();
            regCls.CalRange();
            annCls.CalRange();
            oidsOper = new OIDsListOper(annOidList2.ToArray(), linOidList2.ToArray(), regOidList2.ToArray());

            // This closes the edit-history unit opened at the top, so every grid, anchor, update,
            // insert and delete operation above belongs to one unit.
            mapCtrl.EditHistory.End();
        }
        /// <summary>
        /// 根据缩放更新数据,比例比如当前是以1绘制，设置为2，则以2倍无线放大
        /// </summary>
        /// <param name="oldScale"></param>
        /// <returns>符号是否删除，如果成功,符号依然存在则返回true,符号不存在则返回false</returns>
        bool RefreshData(double oldScale)
        {
            //获取当前数据
            bool found = this.XclsToSymbol(oldScale, true);
            //缩放调整符号并重新提取XCLS
            tmpLinCls.Clear();
            // The temporary classes are emptied before regeneration, so they hold only the
            // features produced at the new scale.
            tmpRegCls.Clear();
            tmpAnnCls.Clear();
            long[] linOids, regOids, annOids;
            // The symbol is expanded into the temporary classes inside a square of side scale. The
            // out arrays list, per type, the OIDs of the generated features, and they feed the
            // OIDsListOper used by UpdateCls.
            VectorSymbol.SymbolToXcls(symbol, new Rect(0, 0, scale, scale),
                tmpLinCls, tmpRegCls, tmpAnnCls,
                out linOids, out regOids, out annOids, mapCtrl.DispScale);
            //更新数据
            UpdateCls(new OIDsListOper(annOids, linOids, regOids));

            //保存当前选中
            int oldCount = treeList1.Nodes.Count, oldIndex = 0;
            if (treeList1.FocusedNode != null)
            {
                oldIndex = Convert.ToInt32(treeList1.FocusedNode[0]);
            }
            //重新初始化树
            InitSymbolItemTree();

            //设置树选中
            int newCount = treeList1.Nodes.Count;
            // bUpdating is set while focus is changed in code and cleared right after. If the tree
            // grew, the last node is focused. If the count is unchanged, the node at the old
            // position is focused. If it shrank, this code does not set focus. For example, 4
            // nodes focused at 2 become 5 nodes focused on the last, or 4 nodes focused on node 2.
            bUpdating = true;
            if (newCount > oldIndex)
            {
                if (oldCount < newCount)
                {
                    treeList1.FocusedNode = treeList1.Nodes.LastNode;
                }
                else if (oldCount == newCount)
                {
                    treeList1.FocusedNode = treeList1.Nodes[oldIndex];
                }
            }
            bUpdating = false;
            if (treeList1.FocusedNode != null)
            {
                DisplaySingleItemInfo(treeList1.FocusedNode.Tag as SymbolItem);
            }
            else
            {
                DisplaySingleItemInfo(null);
            }

            // The frame is scaled by the ratio of new to old scale. For example, an old scale of 1
            // and a new scale of 2 double the frame.
            AdjustFrame(scale / oldScale);

            // This returns the flag obtained from XclsToSymbol at the start, before any
            // regeneration.
            return found;
        }
        /// <summary>
        /// 强制刷新符号
        /// </summary>
        void RefreshXcls()
        {
            // This regenerates the temporary classes at the current scale and syncs them without
            // recording edit history. Unlike RefreshData, it does not call XclsToSymbol, rebuild
            // the tree or adjust the frame.
            tmpLinCls.Clear();
            tmpRegCls.Clear();
            tmpAnnCls.Clear();
            long[] linOids, regOids, annOids;
            VectorSymbol.SymbolToXcls(symbol, new Rect(0, 0, scale, scale),
                tmpLinCls, tmpRegCls, tmpAnnCls,
                out linOids, out regOids, out annOids, mapCtrl.DispScale);
            //更新数据,开始编辑
            UpdateCls(new OIDsListOper(annOids, linOids, regOids));

            // The selection is refreshed after UpdateCls, because it reads the oidsOper that
            // UpdateCls just rebuilt. Then the map is repainted.
            UpdateSelectAndFlashSet();
            mapCtrl.TryRefresh();
        }
        /// <summary>
        /// 更新选中和闪烁集，注意symbol中列出的线要素，面要素，注记要素被保证和集合中顺序对应，之前已经保证
        /// </summary>
        void UpdateSelectAndFlashSet()
        {
            // Nothing changes unless flashing is on. When it is, the current flash is ended, the
            // selection is rebuilt, and flashing restarts.
            if (!this.isFlash)
                return;
            mapCtrl.EndFlash();
            SelectSet selSet = map.GetSelectSet();
            // Tree node i is paired with oidsOper position i, so the tree order must match the
            // item order used to build oidsOper. The node's item type picks the layer.
            for (int i = 0; i < treeList1.Nodes.Count; i++)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.Nodes[i];
                SymbolItem item = node.Tag as SymbolItem;
                GeomType geomType = GetGeomTypeBySymbolItem(item);
                long oid = oidsOper.GetOid(i);
                RalteTec.GeoMap.MapLayer layer = null;
                switch (geomType)
                {
                    case GeomType.enumGeomText:
                        layer = annLayer;
                        break;
                    case GeomType.enumGeomLine:
                        layer = linLayer;
                        break;
                    case GeomType.enumGeomRegion:
                        layer = regLayer;
                        break;
                }
                // Checked nodes add their feature to the selection and unchecked nodes remove it,
                // so the selection mirrors the check boxes.
                if (node.Checked)
                {
                    selSet.Append(layer, new List<long>() { oid });
                }
                else
                {
                    selSet.Remove(layer, oid);
                }
            }
            SelectSetChanged(selSet);
            mapCtrl.FlashSelectSet();
        }
        void SelectSetChanged(SelectSet selSet)
        {
            // This finds the first selection entry whose layer handle equals the region layer's
            // handle and takes its OID count. If there is no such entry, the count stays 0.
            List<SelectSetItem> items = selSet.Get();
            int regCount = 0;
            for (int i = 0; i < items.Count; i++)
            {
                SelectSetItem item = items[i];
                if (item.Layer.Handle == regLayer.Handle)
                {
                    regCount = item.IDList.Count;
                    break;
                }
            }
            // Both region wipe buttons are enabled only when exactly two regions are selected.
            // One, three or more disable them.
            this.barButtonItem_RegionWipe.Enabled = regCount == 2;
            this.barButtonItem_RegionWipeOutside.Enabled = regCount == 2;
        }

        /// <summary>
        /// 获取要素类型名
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private string GetSymbolItemTypeCName(SymbolItem item)
        {
            // A null item, or a type with no case below, yields an empty string.
            string name = "";
            if (item != null)
            {
                switch (item.Type)
                {
                    case SymbolItemType.enumSIText:
                        name = Resources.String_Annotation;
                        break;
                    case SymbolItemType.enumSILxarc:
                        name = Resources.String_ArcElement;
                        break;
                    case SymbolItemType.enumSICirle:
                        {
                            // Circles get a filled or hollow label from IsFill, the same flag that
                            // GetGeomTypeBySymbolItem uses to choose between region and line.
                            bool isFill = (item as CircleSymbolItem).IsFill;
                            name = isFill ? Resources.String_StuffedCircle : Resources.String_HollowCircle;
                        }
                        break;
                    case SymbolItemType.enumSILinear:
                        name = Resources.String_LineElement;
                        break;
                    case SymbolItemType.enumSIRegion:
                        name = Resources.String_RegionElement;
                        break;
                    case SymbolItemType.enumSITTF:
                        name = Resources.String_TTFSymbol;
                        break;
                    case SymbolItemType.enumSIUnknown:
                        name = Resources.String_Unknown;
                        break;
                }
            }
            return name;
        }

        /// <summary>
        /// 依据编辑类型获取要素类型
        /// </summary>
        private GeomType GetGeomTypeBySymbolItem(SymbolItem item)
        {
            // Null items, enumSIUnknown and any unlisted type stay enumGeomUnknow.
            GeomType type = GeomType.enumGeomUnknow;
            if (item != null)
            {
                switch (item.Type)
                {
                    case SymbolItemType.enumSIText:
                    // TTF items are stored as annotation features alongside text. Arc and linear
                    // items both map to line.
                    case SymbolItemType.enumSITTF:
                        type = GeomType.enumGeomText;
                        break;
                    case SymbolItemType.enumSILxarc:
                        type = GeomType.enumGeomLine;
                        break;
                    case SymbolItemType.enumSILinear:
                        type = GeomType.enumGeomLine;
                        break;
                    case SymbolItemType.enumSIRegion:
                        type = GeomType.enumGeomRegion;
                        break;
                    case SymbolItemType.enumSICirle:
                        {
                            // A filled circle is stored as a region and a hollow circle as a line.
                            // For example, an item with IsFill true goes to the region class and
                            // layer.
                            bool isFill = (item as CircleSymbolItem).IsFill;
                            if (isFill)
                            {
                                type = GeomType.enumGeomRegion;
                            }
                            else
                            {
                                type = GeomType.enumGeomLine;
                            }
                        }
                        break;
                    case SymbolItemType.enumSIUnknown:
                    default:
                        break;
                }
            }
            return type;
        }

        public void UpdateSR(IVectorCls regCls, IVectorCls linCls)
        {
            // When both classes live in the same database handle, the ID is copied directly.
            if (linCls.GDataBase.Handle == regCls.GDataBase.Handle)
            {
                linCls.SrID = regCls.SrID;
            }
            else
            {
                // When the databases differ, the region class's reference is looked up in the
                // source database and matched by SRSName in the target. If no match exists it is
                // appended there. A negative ID from lookup or append leaves linCls.SrID
                // unchanged, and a missing source reference changes nothing.
                SpatialRefMng srMng1 = new SpatialRefMng(regCls.GDataBase);
                SpatialRefMng srMng2 = new SpatialRefMng(linCls.GDataBase);
                SRefData srRef = srMng1.Get(regCls.SrID);
                if (srRef != null)
                {
                    int srID = srMng2.GetID(srRef.SRSName);
                    if (srID >= 0)
                    {
                        linCls.SrID = srID;
                    }
                    else
                    {
                        srID = srMng2.Append(srRef);
                        if (srID >= 0)
                            linCls.SrID = srID;
                    }
                }
            }
        }

        public void UpdateStruct(IVectorCls regCls, IVectorCls linCls)
        {
            // This builds the line class's field list from the region class's fields. mpArea and
            // mpPerimeter, matched case-insensitively, are removed and an mpLength double field is
            // added.
            Fields regFlds = regCls.Fields;

            List<string> tmpFlds = new List<string>();
            for (int i = 0; i < regFlds.Count; ++i)
            {
                Field fld = regFlds.GetItem(i);
                if (string.Compare(fld.FieldName, "mpArea", true) == 0 ||
                    string.Compare(fld.FieldName, "mpPerimeter", true) == 0)
                {
                    tmpFlds.Add(fld.FieldName);
                }
            }

            // Names are gathered first and deleted in a second loop, so deleting does not shift
            // the indices of the scan above.
            for (int i = 0; i < tmpFlds.Count; ++i)
            {
                regFlds.DeleteField(tmpFlds[i]);
            }

            // mpLength is an editable double with mask length 15 and 6 decimal places.
            Field mpLenFld = new Field();
            mpLenFld.Editable = 1;
            mpLenFld.FieldType = FieldType.enumFldDouble;
            mpLenFld.MskLength = 15;
            mpLenFld.PointLength = 6;
            mpLenFld.FieldName = "mpLength";
            regFlds.AppendField(mpLenFld);

            // This assigns the adjusted field list to the line class.
            linCls.Fields = regFlds;
        }
        
        /// <summary>
        /// 获取当前的线色彩模式
        /// </summary>
        /// <returns></returns>
        private SymbolItemColorUseMode GetCurColorMode()
        {
            SymbolItemColorUseMode mode = SymbolItemColorUseMode.enumSICUMByNode;
            // Property grid row 0 holds the color mode. Its value is compared by reference against
            // the combo box items in order (node, line, TNode, LNode). If no item matches, the
            // result falls back to ByNode.
            object curValue = this.gridControl.Rows[0].Properties.Value;
            if (curValue == this.colorTypeCBEdit.Items[0])
            {
                mode = SymbolItemColorUseMode.enumSICUMByNode;
            }
            else if (curValue == this.colorTypeCBEdit.Items[1])
            {
                mode = SymbolItemColorUseMode.enumSICUMByLine;
            }
            else if (curValue == this.colorTypeCBEdit.Items[2])
            {
                mode = SymbolItemColorUseMode.enumSICUMByTNode;
            }
            else if (curValue == this.colorTypeCBEdit.Items[3])
            {
                mode = SymbolItemColorUseMode.enumSICUMByLNode;
            }
            return mode;
        }

        /// <summary>
        /// 获取当前的线宽模式
        /// </summary>
        /// <returns></returns>
        private SymbolItemPenWidthUseMode GetCurPenMode()
        {
            SymbolItemPenWidthUseMode mode = SymbolItemPenWidthUseMode.enumSPWUMByDot;
            // Row 1 holds the pen width mode, read the same way against penTypeCBEdit items 0 to
            // 3. If no item matches, the result falls back to ByDot.
            object curValue = this.gridControl.Rows[1].Properties.Value;
            if (curValue == this.penTypeCBEdit.Items[0])
            {
                mode = SymbolItemPenWidthUseMode.enumSPWUMByDot;
            }
            else if (curValue == this.penTypeCBEdit.Items[1])
            {
                mode = SymbolItemPenWidthUseMode.enumSPWUMByLi;
            }
            else if (curValue == this.penTypeCBEdit.Items[2])
            {
                mode = SymbolItemPenWidthUseMode.enumSPWUMByNode;
            }
            else if (curValue == this.penTypeCBEdit.Items[3])
            {
                mode = SymbolItemPenWidthUseMode.enumSPWUMByLNode;
            }
            return mode;
        }

        /// <summary>
        /// 添加额外字段
        /// </summary>
        /// <param name="xcls"></param>
        private void AppendExtField(IVectorCls xcls)
        {
            if (xcls != null)
            {
                Fields flds = xcls.Fields;
                if (flds != null)
                {
                    // A single pass records which of the six extra fields already exist, using
                    // exact case-sensitive name matches. Only missing ones are added, so a repeat
                    // call adds nothing.
                    bool bhasColorMode = false, bhasPenWidthMode = false;
                    bool bhasPenWidth = false, bhasColor = false, bhasFontName = false, bhasCodeChar = false;
                    int count = flds.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        Field fld = flds.GetItem(i);
                        if (fld != null)
                        {
                            if (fld.FieldName == "ColorMode")
                                bhasColorMode = true;
                            if (fld.FieldName == "PenWidthMode")
                                bhasPenWidthMode = true;

                            if (fld.FieldName == "PenWidth")
                                bhasPenWidth = true;
                            if (fld.FieldName == "Color")
                                bhasColor = true;
                            if (fld.FieldName == "FontName")
                                bhasFontName = true;
                            if (fld.FieldName == "CodeChar")
                                bhasCodeChar = true;
                        }
                    }

                    {
                        // ColorMode and PenWidthMode are integer fields with mask length 5, added
                        // to every class type.
                        if (!bhasColorMode)
                        {
                            Field colorModeFld = new Field();
                            colorModeFld.FieldName = "ColorMode";
                            colorModeFld.FieldType = FieldType.enumFldInt;
                            colorModeFld.MskLength = 5;
                            flds.AppendField(colorModeFld);
                        }
                        if (!bhasPenWidthMode)
                        {
                            Field penWidthModeFld = new Field();
                            penWidthModeFld.FieldName = "PenWidthMode";
                            penWidthModeFld.FieldType = FieldType.enumFldInt;
                            penWidthModeFld.MskLength = 5;
                            flds.AppendField(penWidthModeFld);
                        }

                        // PenWidth, Color, FontName and CodeChar are added only when the class is
                        // an annotation class.
                        if (xcls.ClsType == XClsType.enumCtAnno)
                        {
                            if (!bhasPenWidth)
                            {
                                Field penWidthFld = new Field();
                                penWidthFld.FieldName = "PenWidth";
                                penWidthFld.FieldType = FieldType.enumFldDouble;
                                penWidthFld.MskLength = 15;
                                flds.AppendField(penWidthFld);
                            }
                            if (!bhasColor)
                            {
                                Field colorFld = new Field();
                                colorFld.FieldName = "Color";
                                colorFld.FieldType = FieldType.enumFldColor;
                                colorFld.MskLength = 9;
                                flds.AppendField(colorFld);
                            }
                            if (!bhasFontName)
                            {
                                Field fontFld = new Field();
                                fontFld.FieldName = "FontName";
                                fontFld.FieldType = FieldType.enumFldString;
                                fontFld.FieldLength = 50;
                                fontFld.MskLength = 50;
                                flds.AppendField(fontFld);
                            }
                            if (!bhasCodeChar)
                            {
                                Field codeCharFld = new Field();
                                codeCharFld.FieldName = "CodeChar";
                                codeCharFld.FieldType = FieldType.enumFldColor;
                                codeCharFld.MskLength = 9;
                                flds.AppendField(codeCharFld);
                            }
                        }
                    }

                    // The edited field list is assigned back to the class after all appends.
                    xcls.Fields = flds;
                }
            }
        }

        /// <summary>
        /// 触发符号更新事件
        /// </summary>
        private void PostUpdateEvent()
        {
            // If no handler is subscribed, nothing happens. Otherwise the current symbol is passed
            // to the handler.
            if (updateSymbolHandler != null)
            {
                updateSymbolHandler(symbol);
            }
        }

        /// <summary>
        /// 调整符号化范围
        /// </summary>
        /// <param name="scale"></param>
        private void AdjustFrame(double scale)
        {
            // This scales the frame about the origin. Width and height are read before XMin and
            // YMin change, because XMax and YMax are rebuilt from the new minimums. For example,
            // (10,10)-(30,20) scaled by 2 becomes (20,20)-(60,40).
            if (frmRect != null)
            {
                double width = frmRect.XMax - frmRect.XMin;
                double height = frmRect.YMax - frmRect.YMin;

                frmRect.XMin = frmRect.XMin * scale;
                frmRect.YMin = frmRect.YMin * scale;
                frmRect.XMax = frmRect.XMin + width * scale;
                frmRect.YMax = frmRect.YMin + height * scale;
            }
        }
    }
}
