/*
 * Lets the user place points along the line features in a map selection and hands the points back
 * to the caller. The constructor keeps only the line feature classes from the selection set, then
 * reads every selected line, collecting its vertices and length and showing the total length with
 * a default spacing of one tenth of it. On OK, in spacing mode the spacing is checked and each
 * line part is resampled at that spacing; the result is exposed through Dts, and MultiPnts reports
 * the single/multi point choice. Paired check boxes act as radio buttons, with a shared guard flag
 * that stops their handlers from triggering each other endlessly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 线上布点界面
    /// </summary>
    public partial class InputPntOnLinForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the Transformation used in Lp2MpDts; it is not read anywhere else here.
        /// </summary>
        private MapControl mapControl;
        private SRefData refData;
        /// <summary>
        /// Before OK this holds the vertices of every selected line joined end to end; GetDots then
        /// reuses the reference and refills it with the resampled points, which is what Dts
        /// returns.
        /// </summary>
        private Dots dts = new Dots();                                  // 存放选中的节线
        private List<ClsObjIDs> linLst = new List<ClsObjIDs>();         // 存储选中的线层
        /// <summary>
        /// Parallel to lenthLst: entry i of each list describes the same line part, and GetDots
        /// depends on that pairing.
        /// </summary>
        private List<Dots> dotsLst = new List<Dots>();                  // 存储每个选中的节线里面的所有节点
        private List<double> lenthLst = new List<double>();             // 存储每个选中的节线的长度

        /// <summary>
        /// 构造函数
        /// </summary>
        public InputPntOnLinForm(SelectSet selSet, MapControl mapControl, SRefData refData)
        {
            InitializeComponent();

            this.mapControl = mapControl;
            this.refData = refData;

            // Order matters: InitUI reads linLst, which InitList fills, and InitUI may also change
            // check box states set up by InitializeComponent.
            InitList(selSet);               // 初始化一些链表
            InitUI();                       // 初始化界面
        }

        /// <summary>
        /// 是否多点布点
        /// </summary>
        public bool MultiPnts
        {
            get
            {
                // Read by the caller after the dialog closes; the two point-mode boxes are kept
                // mutually exclusive by their CheckedChanged handlers.
                return this.checkEdit_MultiPnt.Checked;
            }
        }

        /// <summary>
        /// 输出获取的点集
        /// </summary>
        public Dots Dts
        {
            // Returns the original vertices when the on-line mode is active, or the resampled
            // points after OK in spacing mode.
            get { return dts; }
        }

        /// <summary>
        /// 初始化一些链表
        /// </summary>
        private void InitList(SelectSet selSet)
        {
            // A null or empty selection leaves linLst empty, so InitUI shows a total length of 0.
            if (selSet != null)
            {
                List<SelectSetItem> lstSetItem = selSet.Get();
                if (lstSetItem != null && lstSetItem.Count > 0)
                {
                    foreach (SelectSetItem setItem in lstSetItem)
                    {
                        SFeatureCls feaCls = setItem.Layer.GetData() as SFeatureCls;
                        // Keeps only layers whose data is an SFeatureCls of line geometry with a
                        // non-null ID list; any other selected layer is skipped silently.
                        if (feaCls != null && feaCls.GeomType == GeomType.enumGTGeoline && setItem.IDList != null)
                        {
                            ClsObjIDs item = new ClsObjIDs();
                            item.linCls = feaCls;
                            foreach (long oid in setItem.IDList)
                            {
                                item.oids.Add(oid);
                            }
                            linLst.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitUI()
        {
            // Rebuilds dotsLst and lenthLst from linLst, summing the length returned for each
            // selected object.
            double totalLength = 0;
            dotsLst.Clear();
            lenthLst.Clear();
            foreach (ClsObjIDs item in linLst)
            {
                for (int i = 0; i < item.oids.Count; i++)
                {
                    IGeometry geometry = item.linCls.GetGeometry(item.oids[i]);
                    totalLength += CalcLengthAndInitDots(geometry, item.linCls.GetGeometryType(item.oids[i]));
                }
            }
            this.textEdit_Length.EditValue = totalLength;
            // Default spacing gives ten intervals, e.g. a total length of 500 shows a spacing of
            // 50.
            this.textEdit_Distance.EditValue = totalLength / 10;
        }

        /// <summary>
        /// 计算长度并且获取点集,并返回长度
        /// </summary>
        private double CalcLengthAndInitDots(IGeometry geometry, GeometryType type)
        {
            // Returns 0 and adds nothing when the geometry is null or, in the default branch, is
            // not an IGeoLine.
            double length = 0;
            if (geometry != null)
            {
                Dots ptgs = new Dots();
                switch (type)
                {
                    // A complex line contributes one dotsLst/lenthLst entry per component, so
                    // GetDots resamples each component on its own and never spans the gaps between
                    // them.
                    case GeometryType.enumGTComplexGeoline: // complexGeoline
                        GeoLines complexLineObj = geometry as GeoLines;
                        for (int k = 0; k < complexLineObj.Count; k++)
                        {
                            dts.Append(complexLineObj[k].Get2Dots());
                            ptgs.Append(complexLineObj[k].Get2Dots());
                            dotsLst.Add(complexLineObj[k].Get2Dots());
                            lenthLst.Add(complexLineObj[k].CalLength());
                        }
                        // The returned length is the length of the whole complex line, which feeds
                        // the total shown in textEdit_Length.
                        length = complexLineObj.CalLength();
                        break;
                    default:
                        IGeoLine iGeoLine = geometry as IGeoLine;
                        if (iGeoLine != null)
                        {
                            dts.Append(iGeoLine.Get2Dots());
                            ptgs.Append(iGeoLine.Get2Dots());
                            dotsLst.Add(iGeoLine.Get2Dots());
                            length = iGeoLine.CalLength();
                            lenthLst.Add(length);
                        }
                        break;
                }

                // The test uses only the vertices of the current geometry, not the running total;
                // above 1000 it forces spacing mode, disables the on-line option and adds a note
                // label to groupControl2.
                if (ptgs.Count > 1000)   // 默认1000条点自动弹出间距输入界面
                {
                    this.checkEdit_OnLine.Checked = false;
                    this.checkEdit_OnLine.Enabled = false;
                    this.checkEdit_InputDistance.Checked = true;
                    LabelControl label = new LabelControl();
                    label.Text = string.Format("(" + Resources.String_DotsMoreThenX + ")", 1000);
                    label.Location = new System.Drawing.Point(162, 30);
                    this.groupControl2.Controls.Add(label);
                }
            }
            return length;
        }

        #region 点集的个数根据间隔均匀调整

        /// <summary>
        /// 生成点，一个点对应期望间隔,并将点集返回重新赋值
        /// </summary>
        private void GenDots()
        {
            // Resamples the joined vertex list dts as one path using RecurAddPnt, starting from
            // its first vertex; it runs only in spacing mode with a positive spacing that gives
            // fewer than 10000 intervals.
            if (this.checkEdit_InputDistance.Checked)   // 选中输出间距
            {
                double len = Convert.ToDouble(this.textEdit_Length.Text);
                double space = 0;
                try
                {
                    space = Convert.ToDouble(this.textEdit_Distance.Text);
                }
                catch
                {
                }
                int num = (int)(len / space);
                if (space > 0 && num < 10000)
                {
                    Dots ptgs = new Dots();
                    ptgs.Append(dts.GetItem(0));
                    // Both step arguments start at the full spacing, so the first new point lies
                    // one spacing from the start of the path.
                    RecurAddPnt(dts, ptgs, space, space);
                    dts = ptgs;
                }
            }
        }

        /// <summary>
        /// Resamples each line part in dotsLst separately, putting its first vertex and then
        /// floor(length / spacing) points at equal spacing along it into one list that replaces the
        /// contents of dts.
        /// </summary>
        private void GetDots()
        {
            if (this.checkEdit_InputDistance.Checked)   // 选中输出间距
            {
                double len = Convert.ToDouble(this.textEdit_Length.Text);
                double space = 0;
                try
                {
                    space = Convert.ToDouble(this.textEdit_Distance.Text);
                }
                catch
                {
                }
                // Same limits as the OK handler: no resampling for a spacing of 0 or less, or one
                // giving 10000 or more intervals, in which case dts keeps the original vertices.
                int num = (int)(len / space);
                if (space > 0 && num < 10000)
                {
                    Dots ptgs = new Dots();
                    for (int i = 0; i < dotsLst.Count; i++)
                    {
                        dts = dotsLst[i];
                        // Points per part come from that part's own length: a length of 25 with
                        // spacing 10 gives 2, so points lie at 0, 10 and 20 and the last 5 is
                        // dropped.
                        num = (int)(lenthLst[i] / space);
                        ptgs.Append(dts.GetItem(0));
                        double dis = 0;
                        Dot dot1 = dts.GetItem(0);
                        Dot dot2 = dts.GetItem(1);
                        double currentDis = 0;
                        double outX = 0;
                        double outY = 0;
                        // Each step walks a full spacing from dot1, which is the last placed point
                        // or the part's first vertex, and edits the part's vertex list as it goes.
                        for (int x = 0; x < num; x++)
                        {
                            currentDis = space;
                            dis = GisMath.DistanceOf2Pnt(dot1.X, dot1.Y, dot2.X, dot2.Y);
                            // Eats whole segments while the distance still to go exceeds the
                            // current segment, dropping passed vertices; the 1e-10 tolerance keeps
                            // a distance equal to the segment length, within rounding, on the
                            // current segment.
                            while (currentDis > dis && Math.Abs(currentDis - dis) > 1.0e-10)
                            {
                                dts.Remove(0);
                                dot1 = dot2;
                                if (dts.Count > 1)
                                {
                                    dot2 = dts.GetItem(1);
                                }
                                currentDis -= dis;
                                dis = GisMath.DistanceOf2Pnt(dot1.X, dot1.Y, dot2.X, dot2.Y);
                            }
                            // The new point replaces the first vertex so the next step measures
                            // from it; the part's Dots in dotsLst are changed in place.
                            if (GisMath.GetDotByDistance(dot1.X, dot1.Y, dot2.X, dot2.Y, currentDis, ref outX, ref outY))
                            {
                                dot1 = new Dot(outX, outY);
                                dts.SetItem(0, dot1);
                                ptgs.Append(dot1);
                            }
                        }
                    }
                    // dts at this point is the last part's list from dotsLst, so its contents are
                    // swapped for the collected points rather than a new object being assigned.
                    dts.Clear();
                    for (int i = 0; i < ptgs.Count; i++)
                    {
                        dts.Append(ptgs.GetItem(i));
                    }
                }
            }
        }

        /// <summary>
        /// 递归第一个点到第二点的距离是否大于设定间距，大于则添加点，否则删除
        /// </summary>
        /// <param name="sDots"></param>
        /// <param name="tDts"></param>
        /// <param name="tmpStep"></param>
        /// <param name="step"></param>
        private void RecurAddPnt(Dots sDots, Dots tDts, double tmpStep, double step)
        {
            // Walks sDots from its first vertex. tmpStep is the distance still needed before the
            // next point, and step is the full spacing it resets to.
            if (sDots.Count > 1)
            {
                Dot pnt1 = sDots.GetItem(0);
                Dot pnt2 = sDots.GetItem(1);
                double dis = GisMath.DistanceOf2Pnt(pnt1.X, pnt1.Y, pnt2.X, pnt2.Y);
                // When the first segment is long enough, a point is placed tmpStep along it and
                // becomes the new first vertex, so the next search starts from that point.
                if (dis >= tmpStep)
                {
                    double x = 0, y = 0;
                    if (GisMath.GetDotByDistance(pnt1.X, pnt1.Y, pnt2.X, pnt2.Y, tmpStep, ref x, ref y))
                    {
                        pnt1 = new Dot(x, y);

                        sDots.SetItem(0, pnt1);
                        tDts.Append(pnt1);
                    }
                    tmpStep = step;
                }
                else
                {
                    // Otherwise the segment is used up: its length is subtracted from the
                    // remaining distance and its start vertex dropped, e.g. 4 left to go on a
                    // 3-long segment leaves 1.
                    tmpStep -= dis;
                    sDots.Remove(0);
                }
                // Recursion stops when the rest of the path is shorter than the distance still
                // needed, so any leftover shorter than a spacing gets no point.
                if (CalcLength(sDots) >= tmpStep)
                {
                    RecurAddPnt(sDots, tDts, tmpStep, step);
                }
            }
        }

        /// <summary>
        /// 计算多点线的长度
        /// </summary>
        /// <param name="dts"></param>
        /// <returns></returns>
        private double CalcLength(Dots dts)
        {
            // Sums the straight distances between consecutive vertices; fewer than two vertices or
            // null gives 0.
            double dis = 0;
            if (dts != null && dts.Count > 1)
            {
                for (int i = 0; i < dts.Count - 1; i++)
                {
                    Dot p1 = dts.GetItem(i);
                    Dot p2 = dts.GetItem(i + 1);
                    dis += GisMath.DistanceOf2Pnt(p1.X, p1.Y, p2.X, p2.Y);
                }
            }
            return dis;
        }
        #endregion

        /// <summary>
        /// 获取地理坐标下的多线点集数据
        /// </summary>
        private void Lp2MpDts()
        {
            // Maps each point in dts through CoordinateTran.Lp2Mp with the map control's
            // Transformation and refData, skipping null points, and replaces dts with a clone of
            // the converted list.
            if (dts != null)
            {
                Dots ptgs = new Dots();
                GeoMap.Transformation transformation = mapControl.Transformation;
                int cnt = dts.Count;
                for (int i = 0; i < cnt; i++)
                {
                    Dot dot = dts.GetItem(i);
                    if (dot != null)
                    {
                        ptgs.Append(CoordinateTran.Lp2Mp(transformation, refData, dot));
                    }
                }
                dts = ptgs.Clone();
            }
        }
        #region 窗体事件

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Validation runs only in spacing mode; in on-line mode the dialog closes with dts
            // holding the original vertices.
            bool bContinue = true;
            if (this.checkEdit_InputDistance.Checked)   // 选中输出间距
            {
                double len = Convert.ToDouble(this.textEdit_Length.Text);
                double space = 0;
                try
                {
                    // Text that fails to convert is swallowed and leaves space at 0, so it is
                    // reported through the spacing-illegal message below.
                    space = Convert.ToDouble(this.textEdit_Distance.Text);
                }
                catch
                {
                }

                if (space <= 0)
                {
                    bContinue = false;
                    XMessageBox.Information(Resources.String_SpaceIllegal);
                }
                else if (len / space >= 10000)
                {
                    bContinue = false;
                    XMessageBox.Information(Resources.String_SpaceTooLittle);
                }
            }

            if (bContinue)
            {
                // The points must be produced before DialogResult is set, because the caller reads
                // Dts once the dialog has closed.
                GetDots();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // Also set by the button's designer DialogResult; setting it here makes the Click
            // handler close the form directly.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Set while a handler changes check boxes itself, so the CheckedChanged events raised by
        /// those changes skip the pairing logic instead of recursing.
        /// </summary>
        private bool bUpdating = false;

        /// <summary>
        /// Any change, even unchecking, leaves multi-point checked and single-point cleared, so
        /// clicking a checked box cannot clear both.
        /// </summary>
        private void checkEdit_MultiPnt_CheckedChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                bUpdating = true;
                this.checkEdit_MultiPnt.Checked = true;       // 联动
                this.checkEdit_SinglePnt.Checked = false;
                bUpdating = false;
            }
        }

        private void checkEdit_SinglePnt_CheckedChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                bUpdating = true;
                this.checkEdit_MultiPnt.Checked = false;       // 联动
                this.checkEdit_SinglePnt.Checked = true;
                bUpdating = false;
            }
        }

        private void checkEdit_OnLine_CheckedChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                bUpdating = true;
                this.checkEdit_OnLine.Checked = true;       // 联动
                this.checkEdit_InputDistance.Checked = false;
                bUpdating = false;
            }
        }

        /// <summary>
        /// When OnLine's handler clears this box, the guard skips the pairing block but the line
        /// below still runs, so the distance field is disabled in both directions.
        /// </summary>
        private void checkEdit_InputDistance_CheckedChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                bUpdating = true;
                this.checkEdit_OnLine.Checked = false;       // 联动
                this.checkEdit_InputDistance.Checked = true;
                bUpdating = false;
            }

            this.textEdit_Distance.Enabled = this.checkEdit_InputDistance.Checked;
        }

        #endregion
        /// <summary>
        /// Pairs one line feature class with the object IDs selected in it, as gathered by
        /// InitList.
        /// </summary>
        internal class ClsObjIDs
        {
            public SFeatureCls linCls;
            public List<long> oids = new List<long>();
        }
    }
}
