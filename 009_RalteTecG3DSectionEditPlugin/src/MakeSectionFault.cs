/*
 * Implements a map tool for a cross-section view that lets the user draw a two-point fault line
 * across a polygon layer and then splits and offsets that layer along it. Mouse handlers collect
 * two clicks, converted to map coordinates, into Line. A rubber-band preview is drawn on mouse
 * move, and the committed segments are redrawn after every refresh. When the second point arrives,
 * a FaultParam dialog supplies the fault type and offset distance. DoAdd then cuts the crossing
 * arcs, shifts them along the fault, splits and re-attributes regions, and rebuilds them through
 * temporary line and point classes. The tool detaches itself after a run, on cancel, or on a
 * non-left click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.G3DMappingBase;
using RalteTec.PlugUtility;
using System.Drawing;//定义绘图的对象，画笔对象
using Color = System.Drawing.Color;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.GeoMap;
using RalteTec.MapEditor;

namespace RalteTec.G3DSectionEdit.Plugin
{
    //定义绘制dot的方式
    public class MakeSectionFault : GISBasTool
    {
        /// <summary>
        /// Only checked for null in the mouse handlers; all drawing goes through EditXORDraw on the
        /// control's display instead.
        /// </summary>
        private Graphics graphics2D;
        //保存刚才画的点
        private Point oldPnt;
        private Pen pen;
        //最总取到的点列表（这个是从屏幕坐标获取且经过筛选后的点）
        System.Collections.Generic.List<System.Drawing.Point> Pnts;
        //是否按住鼠标左键
        public bool bCatch;//不是按住左键
        /// <summary>
        /// Fault line in map coordinates, filled with one dot per left-button release; it holds at
        /// most two dots before DoAdd runs and is cleared after every run, cancel or left
        /// double-click.
        /// </summary>
        public Dots Line;//GeoVarLine
        MapControl control;
        RalteTec.GeoMap.Map Activelayer2;
        private System.Collections.Generic.List<MapLayer> mapList = null;
        /// <summary>
        /// Editable cross-section layer whose URL contains the marker text; null means the tool was
        /// not installed and DoAdd returns at once.
        /// </summary>
        private RalteTec.GeoMap.MapLayer addLayer;
        private RalteTec.PluginEngine.IApplication App;
        /// <summary>
        /// Offset applied on each side of the fault, in map units; replaced by the dialog value
        /// before each DoAdd.
        /// </summary>
        private double fDis = 100;
        /// <summary>
        /// Fault type from the dialog; CutThisLine treats 1 as one ordering of the offset ends and
        /// any other value as the reversed ordering.
        /// </summary>
        private short FaultType = 1;

        public MakeSectionFault(RalteTec.PluginEngine.IApplication app)
        {
            App = app;
            control = (MapControl)GMRunTime.GetMapControl(App, CtrlType.GMW_BASECTRL);
            GMRunTime.SetEditControl(App, CtrlType.GMW_BASECTRL);
            graphics2D = Graphics.FromHwnd(control.ViewHandle);
            pen = new Pen(Color.Blue);
            Pnts = new System.Collections.Generic.List<System.Drawing.Point>();
            Line = new RalteTec.GeoObjects.Geometry.Dots();
            bCatch = false;
            control.MouseWheelZoom = true;
            // Subscribed so DrawLine repaints the committed segments after each map refresh; every
            // path that ends the tool unsubscribes it again.
            control.PostRefresh += control_PostRefresh;
            Activelayer2 = control.ActiveMap;
            mapList = Activelayer2.GetEditLayer(RalteTec.GeoMap.EditLayerType.XSectionLayerType, SelectLayerControl.EditableOnly);
            //根据URL判断
            addLayer = null;
            // Picks the first editable cross-section layer whose URL contains "虚拟剖面"; resetting to
            // null after each miss leaves addLayer null when nothing matches, including when the
            // list is empty.
            for (int i = 0; i < mapList.Count; i++)
            {
                addLayer = mapList[i];
                if (addLayer.URL.Contains("虚拟剖面"))
                {
                    break;
                }
                addLayer=null;
            }
            // Without a target layer the tool is never installed, so the control keeps its
            // previous tool.
            if (addLayer == null)
            {
                control.PostRefresh -= control_PostRefresh;
                return;
            }
            //设置当前状态
            control.SetBasTool(null);
            control.SetBasTool(this);
            control.Cursor = MyCursors.Arrow;
            control.Focus();
        }

        
        /// <summary>
        /// Redraws the committed fault segments, which a refresh otherwise paints over.
        /// </summary>
        void control_PostRefresh(object sender, EventArgs e)
        {
            DrawLine();
        }

        /// <summary>
        /// While a fault line is being drawn this returns 1 instead of deferring to the base
        /// handler.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (bCatch)//按住左键
            {
                return 1;
            }
            return base.OnContextMenu(X, Y);
        }

        /// <summary>
        /// A left double-click discards the dots collected so far and ends the in-progress state,
        /// leaving the tool active for a new line.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (e.Button == (MouseButtons.Left))
            {
                //清除所有点
                Pnts.Clear();
                bCatch = false;
                Line.Clear();
                control.Refresh();
                
            }
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// Only the left button starts point capture; the position is stored here, but dots are
        /// added on release, not on press.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            oldPnt.X = e.X;
            oldPnt.Y = e.Y;
            if (e.Button == (MouseButtons.Left))
            {
                bCatch = true;//按住了左键
            }

            return base.OnMouseDown(sender, e);
        }

        #region 按此绘制好的线，增加断层编辑
     
        /// <summary>
        /// Applies the drawn fault to the polygon class behind addLayer in place. Polygon-topology
        /// arcs that cross the fault and separate two regions are cut and offset by fDis. All other
        /// arcs are copied unchanged into a temporary line class, together with the fault line.
        /// Crossed regions are split and keep their attributes, label points capture the region
        /// attributes, and the regions are cleared and rebuilt from the line class. The labels are
        /// then combined back before the temporary classes are removed.
        /// </summary>
        public void DoAdd()
        {
            //没有可编辑的剖面图层，则不进行编辑
            if (addLayer == null)
            {
                return;
            }
            //选择的图层类型为面型
            SFeatureCls resultlin = new SFeatureCls();
            //判断图层为面类型
            if (!G3DMapping.Com.ComFunClass.ISURLThisType(addLayer.URL, GeomType.Reg))
            {
                //图层非面            
                return;
            }
            // Every early return up to the creation of the temporary classes leaves the layer
            // unchanged.
            if (!resultlin.Open(addLayer.URL))
            {
                return;
            }
            //计算选择要素
            GeoVarLine anyLine = new GeoVarLine(Line);//横剖面绘制的线
            // Only polygons the fault touches within the clean radius are split and re-attributed
            // later; an empty result means there is nothing to edit.
            List<long> reselem = CalSelRegElem(resultlin, anyLine);
            if (reselem.Count < 1)
            {
                resultlin.Close();
                return;
            }
            // The direction is 1 or -1 for a non-null line; 0 comes back only for a null line.
            short fdType=(short)ClacFDirType(anyLine);
            if (fdType == 0)
            {
                resultlin.Close();
                return;
            }

            //构建新的线图层
            DataBase db = resultlin.GDataBase;
            // The temporary classes live in the polygon class's own database and are removed at
            // the end; the point class copies the polygon fields so label points can carry region
            // attributes.
            SFeatureCls lingeocls = new SFeatureCls(db);
            SFeatureCls pntgeocls = new SFeatureCls(db);
            DateTime now = DateTime.Now;
            string linclsname = now.ToLongTimeString() + "Lin";
            string pntclsname = now.ToLongTimeString() + "Pnt";
            int lineclsid = lingeocls.Create(linclsname, GeomType.Lin, 0, 0, null);
            int pntclsid = pntgeocls.Create(pntclsname, GeomType.Pnt, 0, 1, resultlin.Fields);
            // The creation checks run after both classes are created; on a failed return, any
            // class that was created is removed.
            if (lineclsid <= 0)
            {
                if (pntclsid > 0)
                {
                    pntgeocls.Close();
                    SFeatureCls.Remove(db, pntclsid);
                }
                resultlin.Close();
                return;
            }
            if (pntclsid <= 0)
            {
                lingeocls.Close();
                SFeatureCls.Remove(db, lineclsid);
                resultlin.Close();
                return;
            }

            //剖分当前图层			
            TopoSFCls topSfcls = new TopoSFCls(resultlin);
            // Topology on the polygon class supplies the arc class iterated below and the
            // region-arc links used by GetArc_RegID and SpliteRegion.
            topSfcls.ConstructTopo();
            SFeatureCls arcsfcls = topSfcls.GetArcSfcls();
            RecordSet rset = arcsfcls.Select(null);
    
            GeoPolygon buffer = anyLine.Buffer(0, 20) as GeoPolygon;
            
            if (rset != null)
            {
                if (rset.MoveFirst())
                {
                    do
                    {
                        if (rset.IsEOF)
                        {
                            break;
                        }
                        GeoVarLine curvarline = rset.Geometry.Clone() as GeoVarLine;
                        // Arcs the fault does not cross are copied as they are.
                        if (!curvarline.Intersects(anyLine))
                        {
                            lingeocls.Append(curvarline);
                            continue;
                        }
                        long reg0 = -1, reg1 = -1;
                        GetArc_RegID(resultlin, topSfcls, rset.CurrentID, ref reg0, ref reg1);
                        // An arc with fewer than two bordering regions among those intersecting
                        // the current window, for example an outer boundary, is kept uncut.
                        if (reg0 <= 0 || reg1 <= 0)
                        {
                            lingeocls.Append(curvarline);
                            continue;
                        }



                        // Appends the arc's two offset halves in place of the arc itself.
                        CutAndMoveLine(lingeocls, curvarline, anyLine, fDis, fdType,FaultType);

                    } while (rset.MoveNext());
                }
                rset.Detach();
                rset.Dispose();
                rset = null;
            }



            // The fault itself joins the line class so the rebuilt regions are bounded by it.
            lingeocls.Append(anyLine);

            List<GeomInfo> regInfos = new List<GeomInfo>();//面附加属性

            // Each crossed region is split by the fault, and every resulting piece gets the
            // original region's attributes, so the label points created next carry them on both
            // sides.
            foreach (long element in reselem)
            {
                ObjectIDs newArcs = new ObjectIDs();
                ObjectIDs oldArc = new ObjectIDs();
                ObjectID oldArcid = new ObjectID();
                oldArcid.Int64Val = element;//旧图层的面ID
                oldArc.Append(oldArcid);
                GeomInfo regattri = resultlin.GetInfo(element);
                topSfcls.SpliteRegion(oldArc, anyLine, out newArcs);
                Rect arcRect = anyLine.CalRect();

                long newArcId = 0;

                RegInfo regInfo = regattri as RegInfo;
                for (int i = 0; i < newArcs.Count; i++)
                {
                    newArcId = newArcs.GetItem(i).Int64Val;
                    //增加记录到面文件 
                    resultlin.UpdateInfo(newArcId, regInfo);
                }
            }

            // Topology is reset after the splits and before label points are generated from the
            // updated regions.
            topSfcls.ReSetConstructTopo();
            TopoOperation topolabel = new TopoOperation();
            topolabel.Tolerance = 0.001;
            // On failure both temporary classes are removed and the method returns before the
            // regions are cleared.
            if (!topolabel.CreateLabelCls(resultlin, null, pntgeocls))
            {
                topolabel.Dispose();
                lingeocls.Close();
                pntgeocls.Close();
                SFeatureCls.Remove(db, lineclsid);
                SFeatureCls.Remove(db, pntclsid);
                resultlin.Close();
                topSfcls.Close();
                return;
            }
            // Every region is deleted here; regions come back only from the line class, so only
            // arcs appended to lingeocls above reappear as boundaries.
            resultlin.Clear();
            //修饰：弧段打断，合并，取点

            AutoModeCls.BuildTop(lingeocls);
            //生成新面图层,1重新赋线、2求面点
            // The rebuild is limited to the extent of the line class.
            TopoSFCls topo1 = new TopoSFCls(resultlin, lingeocls.Range);
            // Regions are rebuilt from the line arcs with a 0.001 tolerance, the same as the label
            // tolerance.
            topo1.SetTolerace(0.001);
            topo1.LinArc2Reg(lingeocls);
            topo1.Close();
            topo1.Dispose();
            topo1 = null;

            // Collects the ids of all rebuilt regions so the saved label points can be matched
            // back to them.
            ObjectIDs regids = new ObjectIDs();
            QueryDef querydef = new QueryDef();
            querydef.CursorType = SetCursorType.ForwardOnly;
            RecordSet regset = resultlin.Select(querydef);
            if (regset != null)
            {
                regset.MoveFirst();
                while (!regset.IsEOF)
                {
                    ObjectID pOID = new ObjectID();
                    pOID.Int64Val = regset.CurrentID;
                    regids.Append(pOID);
                    regset.MoveNext();
                }
                regset.Detach();
            }

            TopoOperation toplabel = new TopoOperation();
            toplabel.Tolerance = 0.001;
            // Restores attributes from the label points onto the rebuilt regions listed in regids.
            topolabel.CombineLabelCls(pntgeocls, resultlin, true, regids);
            

            //释放局部变量
            topolabel.Dispose();
            topolabel = null;
            // Both temporary classes are closed before they are removed from the database; the
            // return values are not checked.
            bool bret = lingeocls.Close();
            bret = pntgeocls.Close();

            bret = SFeatureCls.Remove(db, lineclsid);
            bret = SFeatureCls.Remove(db, pntclsid);
            resultlin.Close();
            topSfcls.Close();
            //刷新剖面图
            control.TryRefresh();
        }

        /// <summary>
        /// Finds up to two regions sharing the arc arcID and returns them in reg0 (first found) and
        /// reg1 (second found). Only regions intersecting the current display rectangle are
        /// searched, so an arc whose neighbour is off-screen fills only reg0 and leaves reg1 at its
        /// incoming value. A null topology sets both to -1; a null class leaves both unchanged.
        /// </summary>
        private void GetArc_RegID(SFeatureCls regCls, TopoSFCls topo, long arcID, ref long reg0, ref long reg1)
        {
            if (regCls == null)
            {
                return;
            }
            //根据显示窗口的范围、对象ID下弧段左右多边形ID
            Rect rect = control.DispRect;
            QueryDef qDef = new QueryDef();
            qDef.SetRect(rect, SpaQueryMode.Intersect);
            qDef.CursorType = SetCursorType.UpdateKnown;
            RecordSet rset = regCls.Select(qDef);
            List<long> ids = new List<long>();
            if (rset != null)
            {
                rset.MoveFirst();
                while (!rset.IsEOF)
                {
                    ids.Add(rset.CurrentID);
                    rset.MoveNext();
                }
                rset.Detach();
            }
            List<int> IDs = new List<int>();
            for (int i = 0; i < ids.Count; i++)
            {
                IDs.Add((int)ids[i]);
            }

            if (topo == null)
            {
                reg0 = -1;
                reg1 = -1;
            }
            else
            {
                int nCounts = 0;
                for (int i = 0; i < ids.Count; i++)
                {
                    // Checked at the start of each pass, so the loop ends on the pass after the
                    // second match.
                    if (nCounts == 2)//知道了两个
                    {
                        return;
                    }
                    ObjectIDs regarcids = topo.GetRegArcIDs(ids[i]);
                    for (int j = 0; j < regarcids.Count; j++)
                    {
                        // The break makes each region count at most once; the first match fills
                        // reg0 and the second fills reg1.
                        if (regarcids.GetItem(j).Int64Val == arcID)
                        {
                            nCounts++;
                            if (nCounts == 1)
                            {
                                reg0 = ids[i];
                            }
                            if (nCounts == 2)
                            {
                                reg1 = ids[i];
                            }
                            break;
                        }
                    }
                }
            }
        }

        //判断该线延伸的方向，线为空时返回0
        private int ClacFDirType(GeoVarLine var)
        {
            if (var == null)
            {
                return 0;
            }
            int fdType = 0;
            Dots dottem=var.Get2Dots();
            int cnt = dottem.Count;
            Dot sdot = dottem.GetItem(0);
            Dot edot = dottem.GetItem(cnt-1);
            // The result is 1 for a positive slope and -1 for a negative one, judged from the
            // first and last dots only. Example: start (0,0), end (10,5) has start Y not greater
            // and start X smaller, giving 1; start (0,5), end (10,0) gives -1. A vertical line
            // gives 1 when the start Y is greater, otherwise -1.
            if (sdot.Y > edot.Y)
            {
                if (sdot.X >= edot.X)
                {
                    fdType = 1;
                }
                else
                {
                    fdType = -1;
                }
            }
            else 
            {
                if (sdot.X >= edot.X)
                {
                    fdType = -1;
                }
                else
                {
                    fdType = 1;
                }
            }
            return fdType;
        }

        /// <summary>
        /// Cuts srcVarline at its first segment that crosses cutline and appends the two halves to
        /// ressfcls, each ending dis away from the crossing along the fault on opposite sides. The
        /// crossing is computed against the straight line from cutline's first dot to its last dot.
        /// ftype receives the fault type and cutftype the direction from ClacFDirType. Together
        /// with the source line's left-to-right direction, these choose which half goes toward
        /// which offset dot. Nothing is appended when no crossing point is found.
        /// </summary>
        private void CutThisLine(SFeatureCls ressfcls, GeoVarLine srcVarline, GeoVarLine cutline, double dis, short ftype, short cutftype)
        {
            if (ressfcls == null || srcVarline == null || cutline == null)
            {
                return;
            }
            Dots srcdots = srcVarline.Get2Dots();
            int srcintersectindex = 0;//源图层与刀线的交点在源图层上的位置
            Dot intdot = null;//交点
            bool bret = false;

            //求取交点及交点线段的位置
            int linecnt = cutline.Get2Dots().Count;
            // Stops at the first crossing segment; srcintersectindex then marks the dot before the
            // cut.
            for (int i = 0; i < srcdots.Count - 1; i++)
            {
                //循环处理每个小段
                GeoVarLine temp = new GeoVarLine();
                temp.Append(srcdots.GetItem(i));
                temp.Append(srcdots.GetItem(i + 1));
                srcintersectindex = i;
                if (temp.Intersects(cutline))//向量相交
                {
                    //计算交点
                    bret = GeoMode.CalcInter(temp.Get2Dots().GetItem(0), temp.Get2Dots().GetItem(1), cutline.Get2Dots().GetItem(0), cutline.Get2Dots().GetItem(linecnt - 1), ref intdot);
                    break;
                }
            }
            
            if (intdot == null || !bret)
            {
                return;
            }
            //起始点
            Dot fromDot = cutline.Get2Dots().GetItem(0);
            //终止点
            Dot toDot = cutline.Get2Dots().GetItem(linecnt - 1);
            // dis0 is the crossing's distance to the fault's start; scaling the vector toward that
            // start by dis/dis0 gives an offset of length dis along the fault.
            double dis0 = Math.Sqrt(Math.Pow(intdot.X - fromDot.X, 2) + Math.Pow(intdot.Y - fromDot.Y, 2));
            double dis1 = Math.Sqrt(Math.Pow(intdot.X - toDot.X, 2) + Math.Pow(intdot.Y - toDot.Y, 2));
            Dot splitdot0 = new Dot();
            Dot splitdot1 = new Dot();
            // Example: crossing (0,0), fault start (0,300), dis 100 gives dis0 = 300 and offset
            // (0,100), so splitdot0 = (0,100) and splitdot1 = (0,-100).
            double Xoff = (dis / dis0) * (fromDot.X - intdot.X);
            double Yoff = (dis / dis0) * (fromDot.Y - intdot.Y);
            splitdot0.X = intdot.X + Xoff;
            splitdot0.Y = intdot.Y + Yoff;
            double Xoffone = (dis / dis1) * (intdot.X - toDot.X);
            double Yoffone = (dis / dis1) * (intdot.Y - toDot.Y);
            // splitdot1 uses the same offset subtracted, making it the mirror of splitdot0 through
            // the crossing.
            splitdot1.X = intdot.X - Xoff;
            splitdot1.Y = intdot.Y - Yoff;

            //保证splitdot0在上方
            if (splitdot1.Y > splitdot0.Y)
            {
                // After this swap splitdot0 is the dot with the larger Y.
                Dot tempdot = new Dot();
                tempdot.X = splitdot0.X;
                tempdot.Y = splitdot0.Y;
                splitdot0.X = splitdot1.X;
                splitdot0.Y = splitdot1.Y;
                splitdot1.X = tempdot.X;
                splitdot1.Y = tempdot.Y;
            }
            Dots Line0 = new Dots();
            Dots Line1 = new Dots();
            //正断层开始与结束点换个顺序
            if (ftype == 1)//正断层
            {
                // For type 1 with direction 1, and for other types with any other direction, Line0
                // starts at the lower dot; the other two combinations give it the upper dot. Each
                // list holds an offset dot followed by the crossing.
                if (cutftype == 1)//奇数，起始点换回来
                {
                    Line0.Append(splitdot1);//新线结尾点
                    Line0.Append(new Dot(intdot.X, intdot.Y));
                    Line1.Append(splitdot0);//新线开始
                    Line1.Append(new Dot(intdot.X, intdot.Y));
                }
                else//偶数，起始点正常
                {
                    Line0.Append(splitdot0);//新线结尾点
                    Line0.Append(new Dot(intdot.X, intdot.Y));
                    Line1.Append(splitdot1);//新线开始
                    Line1.Append(new Dot(intdot.X, intdot.Y));
                }
            }
            else//逆断层，起始点都正常，开始点处理如上
            {
                if (cutftype == 1)//奇数，起始点换回来
                {
                    Line0.Append(splitdot0);//新线结尾点
                    Line0.Append(new Dot(intdot.X, intdot.Y));
                    Line1.Append(splitdot1);//新线开始
                    Line1.Append(new Dot(intdot.X, intdot.Y));
                }
                else//偶数，起始点正常
                {
                    Line0.Append(splitdot1);//新线结尾点
                    Line0.Append(new Dot(intdot.X, intdot.Y));
                    Line1.Append(splitdot0);//新线开始
                    Line1.Append(new Dot(intdot.X, intdot.Y));
                }

            }
            //切割输入的line
            Dots dotone = new Dots();
            Dots dottwo = new Dots();
            short Surlinetype=1;
            //求取原图层的方向
            for (int i = 0; i <= srcintersectindex; i++)
            {
                // The first half keeps every source dot up to and including the start of the
                // crossing segment.
                dotone.Append(srcdots.GetItem(i));
            }
            // A source line whose last dot has the larger X takes Line0 for its first half and
            // Line1 for its second; otherwise the two are swapped.
            if (srcdots.GetItem(srcdots.Count - 1).X > srcdots.GetItem(0).X)
            {
                Surlinetype = 1;
            }
            else
            {
                Surlinetype = -1;
            }
            //处理输出点
            if(Surlinetype==1)
            {
                //增加切割的
                dotone.Append(Line0.GetItem(0));
                // The first half runs to its offset dot and back to the crossing; the second
                // starts at the crossing, goes to its offset dot, then continues with the
                // remaining source dots, so both halves meet at the fault.
                dotone.Append(Line0.GetItem(1));
                dottwo.Append(Line1.GetItem(1));
                dottwo.Append(Line1.GetItem(0));
                for (int i = (srcintersectindex + 1); i < srcdots.Count; i++)
                {
                    dottwo.Append(srcdots.GetItem(i));
                }
            }
            else
            {
                //增加切割的
                dotone.Append(Line1.GetItem(0));
                dotone.Append(Line1.GetItem(1));
                dottwo.Append(Line0.GetItem(1));
                dottwo.Append(Line0.GetItem(0));
                for (int i = (srcintersectindex + 1); i < srcdots.Count; i++)
                {
                    dottwo.Append(srcdots.GetItem(i));
                }
            }
            //源图层一分二
            GeoVarLine lineone = new GeoVarLine(dotone);
            // These halves stand in for the original arc, which DoAdd does not append for a cut
            // arc.
            ressfcls.Append(lineone);
            GeoVarLine lintwo = new GeoVarLine(dottwo);
            ressfcls.Append(lintwo);

            return;
        }

        /// <summary>
        /// Passes type to CutThisLine as its fault type and fType as its direction; returns 0 only
        /// for a null class or source line, otherwise 1 whether or not a cut was made.
        /// </summary>
        private int CutAndMoveLine(SFeatureCls sfcls, GeoVarLine srcvarLine, GeoVarLine cutline, double dis, short fType, short type = 1)
        {
            if (sfcls == null || srcvarLine == null)
            {
                return 0;
            }

            CutThisLine(sfcls, srcvarLine, cutline, dis, type, fType);
            return 1;//切割和移动完毕
        }
        /// <summary>
        /// 计算选择线经过的面要素
        /// </summary>
        /// <param name="sfcls">面要素类</param>
        /// <param name="anyLine">线</param>
        private List<long> CalSelRegElem(SFeatureCls sfcls, GeoVarLine anyLine)
        {
            //获取编辑参数
            EditDefParam defParam = new EditDefParam();
            // The edit clean radius serves as the tolerance for every spatial test below.
            control.GisEnvironment.GetEditParam(ref defParam);

            List<long> reselem = new List<long>();

            //获取当前图层
            if (sfcls != null)
            {
                Rect linerect = anyLine.CalRect();

                QueryDef pQuery = new QueryDef();
                // A rectangle query narrows the candidates, and the exact geometry tests below
                // then filter them.
                pQuery.SetRect(linerect, SpaQueryMode.Intersect);
                pQuery.CursorType = SetCursorType.ForwardOnly;
                RecordSet rset = sfcls.Select(pQuery);
                if (rset != null)
                {
                    rset.MoveFirst();
                    while (!rset.IsEOF)
                    {
                        long oid = rset.CurrentID;
                        GeometryType geotype = sfcls.GetGeometryType(oid);
                        if (geotype == GeometryType.GeoPolygonType)
                        {
                            GeoPolygon polygon = sfcls.GetGeometry(oid) as GeoPolygon;
                            // A polygon is selected when it intersects, contains or overlaps the
                            // line within the tolerance.
                            if (polygon.Intersects(anyLine, defParam.CleanRadius) || polygon.Contains(anyLine, defParam.CleanRadius) || polygon.Overlaps(anyLine, defParam.CleanRadius))
                                reselem.Add(oid);
                        }
                        else if (geotype == GeometryType.GeoPolygonsType)
                        {
                            GeoPolygons polygons = sfcls.GetGeometry(oid) as GeoPolygons;
                            if (polygons != null)
                            {
                                int cnt = polygons.Count;
                                for (int i = 0; i < cnt; i++)
                                {
                                    GeoPolygon polygon = polygons[i];
                                    // A multi-part feature is added once, as soon as any part
                                    // matches.
                                    if (polygon != null && (polygon.Intersects(anyLine, defParam.CleanRadius) || polygon.Contains(anyLine, defParam.CleanRadius) || polygon.Overlaps(anyLine, defParam.CleanRadius)))
                                    {
                                        reselem.Add(oid);
                                        break;
                                    }
                                }
                            }
                        }
                        rset.MoveNext();
                    }
                    rset.Detach();
                }
            }
            return reselem;
        }

        /// <summary>
        /// Edit-history callback: a negative nop removes the previous history entry and returns 1.
        /// Otherwise a vector operation of type nop for oid is appended after the layer data is
        /// reconnected, and 0 is returned. A null class does nothing and also returns 0.
        /// </summary>
        private int topSfcls_CallBackEvent(SFeatureCls sfcls, long oid, short nop)
        {
            short ret = 0;
            if (nop < 0)//撤销
            {
                control.EditHistory.RemovePreData();
                ret = 1;
            }
            else
            {
                if (sfcls != null)
                {
                    // Detaching and reconnecting reloads the layer's data before the history entry
                    // refers to it.
                    addLayer.DetachData();
                    addLayer.ConnectData();
                    RalteTec.GeoMap.MapLayer thelayer = addLayer;
                    control.EditHistory.AppendDevEnv(thelayer.Handle);

                    if (thelayer != null)
                    {
                        VectorAtomOperData vecData = new VectorAtomOperData();
                        vecData.OperType = (OperationType)nop;
                        vecData.OperDataType = OperationDataType.VectorOperation;
                        vecData.SetOperData(thelayer, oid, true);
                        control.EditHistory.Append(vecData);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns addLayer only when its data has the same handle as sfcls, otherwise null.
        /// </summary>
        private RalteTec.GeoMap.MapLayer GetLayerBySfcls(SFeatureCls sfcls)
        {
            if (addLayer == null)
            {
                return null;
            }
            if(sfcls!=null )
            {
                MapLayer thelayer = addLayer;
                if (thelayer != null)
                {
                    IBasCls basCls = thelayer.GetData();
                    if (basCls != null && basCls.Handle == sfcls.Handle)
                        return thelayer;

                }

            }
            return null;
        }

        //几何切割的后续操作
        /// <summary>
        /// 几何切割后续操作
        /// </summary>
        /// <param name="sfcls0">切割要素类</param>
        /// <param name="oid">切割后的要素的objectID</param>
        /// <param name="nop"> nop if nop &lt; 0,then this is undo 1:切割完成</param>
        public void SpitCallBack(SFeatureCls sfcls0, int oid, short nop)
        {
            // Same history handling as topSfcls_CallBackEvent, except that it records a change
            // even for a null sfcls0 and returns nothing.
            if (nop < 0)//撤销
            {
                control.EditHistory.RemovePreData();
            }
            else
            {
                addLayer.DetachData();
                addLayer.ConnectData();
                RalteTec.GeoMap.MapLayer thelayer = addLayer;
                SFeatureCls sfcls = thelayer.GetData() as SFeatureCls;
                control.EditHistory.AppendDevEnv(thelayer.Handle);
                if (thelayer != null)
                {
                    VectorAtomOperData vecData = new VectorAtomOperData();
                    vecData.OperType = (OperationType)nop;
                    vecData.OperDataType = OperationDataType.VectorOperation;
                    vecData.SetOperData(thelayer, oid, true);
                    control.EditHistory.Append(vecData);
                }
            }
        }
        #endregion

        //弹起左键，并按记录运行
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Releases outside a drawing session go straight to the base tool.
            if (!bCatch)
            {
                return base.OnMouseUp(sender, e);
            }
            if (graphics2D == null)
            {
                return 0;
            }
            if (e.Button == (MouseButtons.Left))//只相应左键，记录坐标
            {
                double dx = 0;
                double dy = 0;
                // Screen pixels are converted to map coordinates, so Line holds map positions.
                control.Transformation.WpToLp((double)e.X, (double)e.Y, ref dx, ref dy);
                Line.Append(new Dot(dx, dy));//左键点击的点，由屏幕坐标换算得到
                oldPnt = new Point(e.X, e.Y);
            }
            else
            {
                //不记录
                Line.Clear();
                // Any button other than left cancels: the line is cleared and the tool is
                // detached.
                control.Refresh();
                //转换为普通光标
                control.PostRefresh -= control_PostRefresh;
                control.SetBasTool(null);
                return 0;
            }
            
            // The second release completes the line; the first click leaves one dot and keeps
            // bCatch set, and the second makes two.
            if (Line.Count == 2 && bCatch)
            {
                bCatch = false;
                if (Line.Count <= 1)//不操作
                {
                    Line.Clear();
                    control.Refresh();
                    return base.OnMouseUp(sender, e);
                }
                if (Line.Count != 2)//
                {
                    control.Refresh();//画点
                    return base.OnMouseUp(sender, e);
                }
                FaultParam faultset = new FaultParam() ;
                if (faultset.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancel clears the line and detaches the tool without editing.
                    Line.Clear();
                    control.Refresh();
                    //转换为普通光标控件
                    control.PostRefresh -= control_PostRefresh;
                    control.SetBasTool(null);
                    return 0;
                }
                // The dialog values replace the defaults before DoAdd reads them.
                FaultType =(short)faultset.fType ;
                fDis = faultset.fdis;
                //按照记录的Line，进行动作
                DoAdd();
                // After an edit the tool is detached, so each activation applies one fault.
                Line.Clear();
                control.Refresh();
                //转换为普通光标控件
                control.PostRefresh -= control_PostRefresh;
                control.SetBasTool(null);
            }
            return base.OnMouseUp(sender, e);
        }

        private void DrawLine()
        {
            // Draws every committed segment with the XOR pen and needs at least two dots.
            if (Line.Count < 2)
            {
                return;
            }
            EditXORDraw draw = new EditXORDraw(control.Display);
            draw.Begin();
            draw.SetPen(1.0d, 5);
            draw.SetUnitMode(UnitMode.UM_Screen);
            for (int i = 0; i < Line.Count - 1; i++)
            {
                draw.DrawLine(Line.GetItem(i), Line.GetItem(i + 1), false);
            }
            draw.EndNoBlt();
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return base.OnMouseWheel(sender, e);
        }

        //左键按下，并移动
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            
            // The preview is drawn only while a line is in progress and already has a first dot.
            if (!bCatch)
            {
                return base.OnMouseMove(sender, e);
            }
            if (graphics2D == null)
            {
                return 0;
            }
            if (Line.Count < 1)
            {
                return 0;
            }
            // The refresh comes first, so the view is redrawn before the new preview segment from
            // the last dot to the cursor is drawn.
            control.TryRefresh();
            EditXORDraw draw = new EditXORDraw(control.Display);
            draw.Begin();
            draw.SetPen(1.0d, 5);
            draw.SetUnitMode(UnitMode.UM_Screen);
            double dx, dy;
            dx = dy = 0.0f;
            dx = Line.GetItem(Line.Count - 1).X;
            dy = Line.GetItem(Line.Count - 1).Y;
            double x, y;
            x = y = 0.0f;
            control.Transformation.WpToLp((double)e.X, (double)e.Y, ref x, ref y);
            draw.DrawLine(new Dot(dx, dy), new Dot(x, y), false);            
            draw.EndNoBlt();
            return 0;

        }

        
       
    }
}
