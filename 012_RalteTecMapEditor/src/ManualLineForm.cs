/*
 * Dialog that builds one line from typed values and saves it into the map's active line layer. The
 * combo box picks a free line, circle, ellipse or rectangle and switches which input fields are
 * shown; two groups of check boxes, kept mutually exclusive through the shared isUpdating flag,
 * choose the unit of the coordinates and of the lengths. On OK, MakeCreateLine parses the inputs
 * and calls ProcessLine, ProcessCircle, ProcessEllipse or ProcessRect, which use CalDestSRS and
 * ProjectTrans to turn the values into points in the map's spatial reference. SaveData then writes
 * the sketch node to the layer inside one edit-history step and redraws the new objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public partial class ManualLineForm : XtraForm
    {
        /// <summary>
        /// Map control passed in by the caller; every lookup of the active map, sketch list, edit
        /// history and environment goes through it, and each of those methods checks it for null.
        /// </summary>
        private MapControl mapControl;
        /// <summary>
        /// The map control's Transformation; SaveData sets its source reference to the target layer
        /// before saving and hands it to the XOR redraw.
        /// </summary>
        private Transformation trans;
        private LineTipMessage operLineTipMessage;

        /// <summary>
        /// InitializeComponent already selects a free line and the map-unit boxes, and those
        /// assignments run the change handlers, so the form starts with the coordinate list shown
        /// and the "same as coordinates" distance box hidden.
        /// </summary>
        public ManualLineForm(MapControl mapControl)
        {
            InitializeComponent();

            this.mapControl = mapControl;
            trans = this.mapControl.Transformation;

            // The tip object is created and processed once per dialog and is not referenced again
            // in this class.
            operLineTipMessage = new LineTipMessage(16, mapControl);
            operLineTipMessage.Process();
        }

        /// <summary>
        /// Meter, Degree and DDDMMSS are units the typed coordinates can be in; Map means map units
        /// for either coordinates or lengths; Reality is only produced by DistUnit and means a
        /// ground length measured in metres.
        /// </summary>
        enum Unit
        {
            Meter,
            Degree,
            DDDMMSS,
            Map,
            Reality
        }

        // 坐标类型
        private Unit CoordUnit
        {
            // Returns the first box that is both checked and visible, tested in the order metre,
            // degree, DDDMMSS, map; when none qualifies the result falls back to Unit.Map.
            get
            {
                Unit targ = Unit.Map;
                if (checkEdit_CoordM.Checked && checkEdit_CoordM.Visible)
                {
                    targ = Unit.Meter;
                }
                else if (checkEdit_CoordD.Checked && checkEdit_CoordD.Visible)
                {
                    targ = Unit.Degree;
                }
                else if (checkEdit_CoordDMS.Checked && checkEdit_CoordDMS.Visible)
                {
                    targ = Unit.DDDMMSS;
                }
                else if (checkEdit_CoordMp.Checked && checkEdit_CoordMp.Visible)
                {
                    targ = Unit.Map;
                }

                return targ;
            }
        }

        // 距离类型
        private Unit DistUnit
        {
            // Ground length wins over map length, and the third box, which is only visible when
            // coordinates are not in map units, makes lengths use the same unit as the
            // coordinates; e.g. degree coordinates with that box checked give Unit.Degree.
            get
            {
                Unit targ = Unit.Map;
                if (checkEdit_DistanceLp.Checked && checkEdit_DistanceLp.Visible)
                {
                    targ = Unit.Reality;
                }
                else if (checkEdit_DistanceMp.Checked && checkEdit_DistanceMp.Visible)
                {
                    targ = Unit.Map;
                }
                else if (checkEdit_DistanceDMS.Checked && checkEdit_DistanceDMS.Visible)
                {
                    targ = CoordUnit;
                }

                return targ;
            }
        }

        // 当前地图坐标系
        private SRefData MapSRS
        {
            // Returns the projection transform's reference when the active map has one switched
            // on, else the map's own reference; null when there is no control or no active map,
            // and every caller handles that null.
            get
            {
                SRefData targ = null;

                if (mapControl != null)
                {
                    Map map = mapControl.ActiveMap;
                    if (map != null)
                    {
                        if (map.IsProjTrans)
                        {
                            targ = map.GetProjTrans();
                        }
                        else
                        {
                            targ = map.SRSInfo;
                        }
                    }
                }

                return targ;
            }
        }

        // 创建线
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // The dialog only closes with OK when a line was actually saved; on any input error
            // MakeCreateLine has already shown a message and the form stays open for correction.
            if (MakeCreateLine())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        // 取消
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so Esc ends up here as well.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // 类型切换
        private void comboBoxEdit_LinType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The indexes follow the order of the four combo items loaded from resources, the same
            // order MakeCreateLine switches on; reordering the items means changing both switches.
            int targ = comboBoxEdit_LinType.SelectedIndex;
            switch (targ)
            {
                case 0:     // "任意线"
                    RandomVisible();
                    break;
                case 1:     // "圆"
                    CircleVisible();
                    break;
                case 2:     // "椭圆"
                    EllipseVisible();
                    break;
                case 3:     // "矩形"
                    RectangleVisible();
                    break;
                default:
                    break;
            }
        }

        private void RandomVisible()
        {
            // A free line is entered as a coordinate list, so the memo and its two example labels
            // are shown and every single-value field is hidden.
            egLabel1.Visible = egLabel2.Visible = true;
            memoEdit1.Visible = true;
            xCoordLabel.Visible = yCoordLabel.Visible = false;
            textEdit_X.Visible = textEdit_Y.Visible = false;
            xLengthLabel.Visible = yLengthLabel.Visible = false;
            textEdit_XLength.Visible = textEdit_YLength.Visible = false;
            // Lengths make no sense for a free line, so the distance-unit group is hidden;
            // DistUnit is not read on this path.
            groupControl3.Visible = false;

            gpControl.Text = Resources.String_CoordList;
        }

        private void CircleVisible()
        {
            egLabel1.Visible = egLabel2.Visible = false;
            memoEdit1.Visible = false;
            xCoordLabel.Visible = yCoordLabel.Visible = true;
            textEdit_X.Visible = textEdit_Y.Visible = true;
            // The assignment inside the parentheses hides the Y label and yields false, so the
            // outer negation shows the X label: a circle needs only one length, the radius.
            xLengthLabel.Visible = !(yLengthLabel.Visible = false);
            // Same trick for the text boxes: the Y length box is hidden and the X length box,
            // which MakeCreateLine reads as the radius, is shown.
            textEdit_XLength.Visible = !(textEdit_YLength.Visible = false);
            groupControl3.Visible = true;
            xCoordLabel.Text = Resources.String_CircleCenterX;
            yCoordLabel.Text = Resources.String_CircleCenterY;
            xLengthLabel.Text = Resources.String_RadiusLength;

            gpControl.Text = Resources.String_CenterRadius;
        }

        private void EllipseVisible()
        {
            egLabel1.Visible = egLabel2.Visible = false;
            memoEdit1.Visible = false;
            xCoordLabel.Visible = yCoordLabel.Visible = true;
            textEdit_X.Visible = textEdit_Y.Visible = true;
            // An ellipse needs both length boxes: X holds the semi-axis along X and Y the
            // semi-axis along Y, as MakeCreateLine reads them.
            xLengthLabel.Visible = yLengthLabel.Visible = true;
            textEdit_XLength.Visible = textEdit_YLength.Visible = true;
            groupControl3.Visible = true;
            xCoordLabel.Text = Resources.String_CircleCenterX;
            yCoordLabel.Text = Resources.String_CircleCenterY;
            xLengthLabel.Text = Resources.String_XSemiAxisLength;
            yLengthLabel.Text = Resources.String_YSemiAxisLength;

            gpControl.Text = Resources.String_EllipseRadius;
        }

        private void RectangleVisible()
        {
            egLabel1.Visible = egLabel2.Visible = false;
            memoEdit1.Visible = false;
            xCoordLabel.Visible = yCoordLabel.Visible = true;
            textEdit_X.Visible = textEdit_Y.Visible = true;
            xLengthLabel.Visible = yLengthLabel.Visible = true;
            textEdit_XLength.Visible = textEdit_YLength.Visible = true;
            groupControl3.Visible = true;
            // For a rectangle the point is its lower-left corner, and ProcessRect grows the shape
            // from there by the length along X and the width along Y.
            xCoordLabel.Text = Resources.String_DowmLeftX;
            yCoordLabel.Text = Resources.String_DowmLeftY;
            xLengthLabel.Text = Resources.String_Length + ": ";
            yLengthLabel.Text = Resources.String_Width + "：";

            gpControl.Text = Resources.String_RectangularLenWid;
        }

        // 合法性控制
        private void textEdit_XYLength_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Rejects an edit whose text is non-numeric or not greater than zero, so the length
            // boxes hold only positive numbers or nothing; e.g. "-5" and "0" are refused, "2.5"
            // and an empty box are accepted.
            if (e.NewValue != null)
            {
                string newValue = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(newValue))
                {
                    double d = 0;
                    try
                    {
                        // If parsing throws, d stays 0 and the check below cancels the edit as
                        // well, so the catch alone is not what rejects bad text.
                        d = Convert.ToDouble(newValue);
                    }
                    catch
                    {
                        e.Cancel = true;
                    }

                    if (d <= 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        // 定制线要素参数
        private void simpleButton_LinInfo_Click(object sender, EventArgs e)
        {
            // Opens the editor for the line parameters of this map control; it changes no field of
            // this dialog.
            EditDefGraphParam.ShowGraphParam(mapControl, GeomType.Line, true);
        }

        /// <summary>
        /// Shared by all seven check-box handlers: each handler sets several Checked values, which
        /// raises CheckedChanged on the other boxes, and this flag makes those nested calls return
        /// at once instead of bouncing between handlers.
        /// </summary>
        private bool isUpdating = false;        // 是否在更新，防止因程序出现交叉更新

        #region 坐标类型切换相关
        private void checkEdit_CoordM_CheckedChanged(object sender, EventArgs e)
        {
            // Any change, including the user clearing the box that is already on, lands here and
            // sets this box back to checked, so the four coordinate boxes behave like radio
            // buttons with exactly one checked.
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_CoordM.Checked = true;
                checkEdit_CoordD.Checked = false;
                checkEdit_CoordDMS.Checked = false;
                checkEdit_CoordMp.Checked = false;

                // With metre, degree or DDDMMSS coordinates the third distance box becomes visible
                // and takes this box's caption, showing that lengths would then use this same
                // unit.
                checkEdit_DistanceDMS.Visible = true;
                checkEdit_DistanceDMS.Text = checkEdit_CoordM.Text;

                isUpdating = false;
            }
        }

        private void checkEdit_CoordD_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_CoordM.Checked = false;
                checkEdit_CoordD.Checked = true;
                checkEdit_CoordDMS.Checked = false;
                checkEdit_CoordMp.Checked = false;

                checkEdit_DistanceDMS.Visible = true;
                checkEdit_DistanceDMS.Text = checkEdit_CoordD.Text;

                isUpdating = false;
            }
        }

        private void checkEdit_CoordDMS_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_CoordM.Checked = false;
                checkEdit_CoordD.Checked = false;
                checkEdit_CoordDMS.Checked = true;
                checkEdit_CoordMp.Checked = false;

                checkEdit_DistanceDMS.Visible = true;
                checkEdit_DistanceDMS.Text = checkEdit_CoordDMS.Text;

                isUpdating = false;
            }
        }

        private void checkEdit_CoordMp_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_CoordM.Checked = false;
                checkEdit_CoordD.Checked = false;
                checkEdit_CoordDMS.Checked = false;
                checkEdit_CoordMp.Checked = true;

                // Map coordinates have no separate unit for lengths to share, so the "same as
                // coordinates" box is hidden; CoordUnit and DistUnit both ignore invisible boxes.
                checkEdit_DistanceDMS.Visible = false;
                // If that hidden box was the chosen distance unit, the choice moves to map units;
                // these assignments run while isUpdating is set, so the distance handlers do not
                // react to them.
                if (checkEdit_DistanceDMS.Checked)
                {
                    checkEdit_DistanceMp.Checked = true;
                    checkEdit_DistanceDMS.Checked = false;
                }

                isUpdating = false;
            }
        }
        #endregion

        #region 距离类型切换相关
        private void checkEdit_DistanceLp_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                // Same radio-button pattern as the coordinate group: the clicked box is forced on
                // and the other two distance boxes off.
                checkEdit_DistanceLp.Checked = true;
                checkEdit_DistanceMp.Checked = false;
                checkEdit_DistanceDMS.Checked = false;

                isUpdating = false;
            }
        }

        private void checkEdit_DistanceMp_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_DistanceLp.Checked = false;
                checkEdit_DistanceMp.Checked = true;
                checkEdit_DistanceDMS.Checked = false;

                isUpdating = false;
            }
        }

        private void checkEdit_DistanceDMS_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_DistanceLp.Checked = false;
                checkEdit_DistanceMp.Checked = false;
                checkEdit_DistanceDMS.Checked = true;

                isUpdating = false;
            }
        }
        #endregion

        #region 制图

        // 取得活动的图层
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            // Returns the first active editable layer of the requested kind, or null when there is
            // no control, no active map or no such layer.
            MapLayer targ = null;

            Map map = null;
            if (mapControl != null)
            {
                map = mapControl.ActiveMap;
                if (map != null)
                {
                    List<MapLayer> layers = null;
                    layers = map.GetEditLayer(dataType, SelectLayerControl.Active);

                    if (layers != null && layers.Count > 0)
                    {
                        targ = layers[0];
                    }
                }
            }
            return targ;
        }

        /// <summary>
        /// 制作线
        /// </summary>
        private bool MakeCreateLine()
        {
            bool rtn = true;

            // Without an active line layer nothing is built and the user gets a message;
            // MakeCreateLine then returns false and the dialog stays open.
            MapLayer destLayer = GetAcitveLayer(EditLayerType.LinLayerType);
            if (destLayer != null)
            {
                int nLinTyp = comboBoxEdit_LinType.SelectedIndex; // 线类型, 0 - 任意线，1 - 圆，2 - 椭圆， 3 - 矩形
                switch (nLinTyp)
                {
                    case 0:     // 任意线
                        {
                            string dotsstr = memoEdit1.Text;
                            // Each memo line is one point; a carriage return left by "\r\n" line
                            // breaks is removed later by Trim.
                            string[] rows = dotsstr.Split('\n');
                            if (rows != null && rows.Length > 0)
                            {
                                // Only rows that are not blank are counted, so at least two
                                // coordinate rows are needed.
                                if (rows.Count(r => r.Trim().Length > 0) > 1)
                                {
                                    // Reset for each row below; the loop stops at the first row
                                    // that cannot be read, so every row must parse before anything
                                    // is saved.
                                    bool bError = false;

                                    Dots3D dts = new Dots3D();
                                    foreach (string row in rows)
                                    {
                                        if (row.Trim().Length > 0)
                                        {
                                            // Brackets are dropped and commas and tabs become
                                            // spaces, so "[100.5, 200]", "100.5,200" and
                                            // "100.5\t200" all end up as an X text and a Y text
                                            // separated by spaces.
                                            string rowDts = row;
                                            rowDts = rowDts.Replace("[", "");
                                            rowDts = rowDts.Replace("]", "");
                                            rowDts = rowDts.Replace(",", " ");
                                            rowDts = rowDts.Replace("\t", " ");
                                            rowDts = rowDts.Trim();
                                            // A row without any separator gives -1 here, and one
                                            // starting with a separator cannot occur after Trim,
                                            // so both land in the illegal-coordinate branch.
                                            int nIdx = rowDts.IndexOf(" ");
                                            if (nIdx > 0)
                                            {
                                                string xdts = rowDts.Substring(0, nIdx);
                                                // Everything after the first space is the Y text;
                                                // e.g. "[100.5, 200]" becomes "100.5  200", the
                                                // first space is at index 5, X is "100.5" and Y is
                                                // "200"; a third value such as "1 2 3" leaves "2 3",
                                                // which fails to parse.
                                                string ydts = rowDts.Substring(nIdx).Trim();
                                                double x = 0, y = 0;
                                                bError = false;
                                                try
                                                {
                                                    x = Convert.ToDouble(xdts);
                                                    y = Convert.ToDouble(ydts);
                                                }
                                                catch
                                                {
                                                    bError = true;
                                                }

                                                if (!bError)
                                                {
                                                    dts.Append(new Dot3D(x, y, 0));
                                                }
                                                else
                                                {
                                                    rtn = false;
                                                    XMessageBox.Information(Resources.String_IllegalCoord);
                                                    // Leaving the loop on the first bad row keeps rtn
                                                    // false, so no sketch node is created and nothing is
                                                    // saved.
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                rtn = false;
                                                XMessageBox.Information(Resources.String_IllegalCoord);
                                                break;
                                            }
                                        }
                                    }

                                    if (rtn)
                                    {
                                        // The node is created empty; the points are converted into
                                        // the map's reference by ProcessLine first and only then
                                        // appended, so the sketch never holds the raw typed
                                        // values.
                                        SketchNode skNode = mapControl.SketchList.CreateNode(NodeType.Line);
                                        ProcessLine(dts);
                                        skNode.AppendDots(dts);

                                        // SaveData writes the node into the layer and removes it
                                        // from the sketch list again.
                                        SaveData(mapControl, trans, mapControl.SketchList, skNode, destLayer);
                                    }
                                }
                                else
                                {
                                    rtn = false;
                                    XMessageBox.Information(Resources.String_CoordListNotLessTwo);
                                }
                            }
                            else
                            {
                                rtn = false;
                                XMessageBox.Information(Resources.String_CoordListNotEmpty);
                            }
                        }
                        break;
                    case 1:     // 圆
                        {
                            double x = 0;
                            double y = 0;
                            double rad = 0;
                            bool bErr = false;
                            try
                            {
                                x = Convert.ToDouble(textEdit_X.Text);
                                y = Convert.ToDouble(textEdit_Y.Text);
                                rad = Convert.ToDouble(textEdit_XLength.Text);
                            }
                            catch
                            {
                                bErr = true;
                            }

                            // The node is created before the points are computed, so when
                            // ProcessCircle returns nothing the node has to be deleted again to
                            // keep no empty sketch node behind.
                            if (!bErr && rad > 0)
                            {
                                SketchNode skNode = mapControl.SketchList.CreateNode(NodeType.Line);

                                Dots3D dts = ProcessCircle(x, y, rad);
                                // An empty result happens, for example, with ground lengths when
                                // no metric reference could be found for the centre; this counts
                                // as a parameter error.
                                if (dts == null || dts.Count == 0)
                                {
                                    mapControl.SketchList.DeleteNode(skNode);
                                    bErr = true;
                                }
                                else
                                {
                                    skNode.AppendDots(dts);

                                    SaveData(mapControl, trans, mapControl.SketchList, skNode, destLayer);
                                }
                            }

                            if (bErr)
                            {
                                rtn = false;
                                XMessageBox.Information(Resources.String_ParamInputError);
                            }
                        }
                        break;
                    case 2:     // 椭圆
                        {
                            double x = 0;
                            double y = 0;
                            double xRad = 0;
                            double yRad = 0;
                            bool bErr = false;
                            try
                            {
                                x = Convert.ToDouble(textEdit_X.Text);
                                y = Convert.ToDouble(textEdit_Y.Text);
                                xRad = Convert.ToDouble(textEdit_XLength.Text);
                                yRad = Convert.ToDouble(textEdit_YLength.Text);
                            }
                            catch
                            {
                                bErr = true;
                            }

                            // An ellipse needs both semi-axes positive; ProcessEllipse checks the
                            // same rule again and returns an empty list when it fails.
                            if (!bErr && xRad > 0 && yRad > 0)
                            {
                                SketchNode skNode = mapControl.SketchList.CreateNode(NodeType.Line);

                                Dots3D dts = ProcessEllipse(x, y, xRad, yRad);
                                if (dts == null || dts.Count == 0)
                                {
                                    mapControl.SketchList.DeleteNode(skNode);
                                    bErr = true;
                                }
                                else
                                {
                                    skNode.AppendDots(dts);

                                    SaveData(mapControl, trans, mapControl.SketchList, skNode, destLayer);
                                }
                            }

                            if (bErr)
                            {
                                rtn = false;
                                XMessageBox.Information(Resources.String_ParamInputError);
                            }
                        }
                        break;
                    case 3:     // 矩形
                        {
                            double x = 0;
                            double y = 0;
                            double w = 0;
                            double h = 0;
                            bool bErr = false;
                            try
                            {
                                x = Convert.ToDouble(textEdit_X.Text);
                                y = Convert.ToDouble(textEdit_Y.Text);
                                w = Convert.ToDouble(textEdit_XLength.Text);
                                h = Convert.ToDouble(textEdit_YLength.Text);
                            }
                            catch
                            {
                                bErr = true;
                            }

                            // Length and width must both be positive; the rest of this case
                            // follows the circle case step for step.
                            if (!bErr && w > 0 && h > 0)
                            {
                                SketchNode skNode = mapControl.SketchList.CreateNode(NodeType.Line);

                                Dots3D dts = ProcessRect(x, y, w, h);
                                if (dts == null || dts.Count == 0)
                                {
                                    mapControl.SketchList.DeleteNode(skNode);
                                    bErr = true;
                                }
                                else
                                {
                                    skNode.AppendDots(dts);

                                    SaveData(mapControl, trans, mapControl.SketchList, skNode, destLayer);
                                }
                            }

                            if (bErr)
                            {
                                rtn = false;
                                XMessageBox.Information(Resources.String_ParamInputError);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                rtn = false;
                XMessageBox.Information(Resources.String_NoActivatedLineLayer);
            }

            return rtn;
        }

        private void SaveData(MapControl mapControl, Transformation trans, GisSketchList sketchList, SketchNode skNode, MapLayer layer)
        {
            // The transformation is pointed at the target layer's reference before anything is
            // written, since the save and the later redraw both use this shared object.
            trans.SetSourceSRef(layer.GetSrefInfo());

            // Start and End bracket the save and the redraw, so the whole creation is one entry in
            // the edit history; the form's ToString text is the entry's label.
            mapControl.EditHistory.Start(this.ToString());
            mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

            LinInfo def_geomInfo = new LinInfo();
            Record def_attRecord = new Record();

            // The environment fills in the default line info and attribute record through these
            // references; the new objects are saved with those defaults.
            GeomInfo objEdit = def_geomInfo;
            mapControl.GisEnvironment.GetDefObjInfo(ref objEdit, ref def_attRecord);

            long[] ids;
            // Writes the sketch contents into the layer and returns the ids of the created
            // objects, which the redraw below uses.
            sketchList.SaveTo(layer, def_geomInfo, def_attRecord, out ids);

            // Clearing and deleting the node after saving removes the temporary shape from the
            // control's sketch list.
            skNode.ClearDots();
            sketchList.DeleteNode(skNode);

            // Only when the control did not refresh are the new objects drawn by hand, each in
            // select mode, so they show up on screen at once.
            if (mapControl.TryRefresh() <= 0)
            {
                if (ids != null)
                {
                    // The source reference is switched to the layer's for the XOR drawing and
                    // restored afterwards from the returned parameter.
                    TransParam param = OperTransformation.SetSourceSRef(this.trans, layer);
                    foreach (long id in ids)
                    {
                        EditXORDraw.DrawElem(mapControl.Display, layer, id, EditDrawMode.Select, true);
                    }
                    OperTransformation.ResumeSourceSRef(param);
                }
            }

            mapControl.EditHistory.End();
        }

        // 处理线
        private void ProcessLine(Dots3D dts)
        {
            if (dts != null && dts.Count > 0)
            {
                // The chosen input unit is expressed as a reference built from a copy of the
                // map's, so settings such as the spheroid are kept and only type and units change;
                // with no map reference an empty SRefData is used.
                SRefData srsDest = null;

                // tmp is the map's reference and the target of the conversion; when it is null
                // ProjectTrans does nothing and the points stay exactly as typed.
                SRefData tmp = MapSRS;
                if (tmp != null)
                {
                    srsDest = tmp.Clone();
                }
                if (srsDest == null)
                {
                    srsDest = new SRefData();
                }

                Unit unit = CoordUnit;
                switch (unit)
                {
                    case Unit.Meter:
                        {
                            // Metre coordinates are read as planar Mercator metres with scale rate
                            // 1.
                            srsDest.Type = SRefType.TypePlanar;
                            srsDest.ProjType = SRefPrjType.PgrMercator;
                            srsDest.Unit = SRefLenUnit.SRUMeter;
                            srsDest.Rate = 1;
                        }
                        break;
                    case Unit.Degree:
                        {
                            srsDest.Type = SRefType.TypeEarth;
                            srsDest.Unit = SRefLenUnit.SRUDegree;
                            srsDest.AngUnit = SRefLenUnit.SRUDegree;
                        }
                        break;
                    case Unit.DDDMMSS:
                        {
                            srsDest.Type = SRefType.TypeEarth;
                            srsDest.Unit = SRefLenUnit.SRUDDDMMSS;
                            srsDest.AngUnit = SRefLenUnit.SRUDDDMMSS;
                        }
                        break;
                    case Unit.Map:
                        {
                            // For map units the source is the map's own reference again, so the
                            // conversion below goes from the map's reference to itself.
                            srsDest = MapSRS;
                        }
                        break;
                    default:
                        break;
                }

                int cnt = dts.Count;
                for (int i = 0; i < cnt; i++)
                {
                    Dot3D dt = dts.GetItem(i);
                    // Converts each point in place from the input unit into the map's reference
                    // and writes it back into the list.
                    ProjectTrans(srsDest, tmp, dt);
                    dts.SetItem(i, dt);
                    dt.Dispose();
                }
            }
        }

        // 处理圆
        private Dots3D ProcessCircle(double x, double y, double radius)
        {
            Dots3D dts = new Dots3D();

            if (radius > 0)
            {
                // srsSour is the map's reference; every branch below ends with points in it,
                // converting from the coordinate unit and, for ground lengths, through a metric
                // plane.
                SRefData srsSour = MapSRS;
                SRefData srsDest = null;
                if (srsSour != null)
                {
                    srsDest = srsSour.Clone();
                }
                if (srsDest == null)
                {
                    srsDest = new SRefData();
                }

                // The edit parameters' reduce rate is handed to DisperseToDots, which turns the
                // circle into line points; GetReduceRate never returns zero or less.
                double redRate = GetReduceRate();
                Unit distUnit = DistUnit;
                Unit cordUnit = CoordUnit;

                // The distance unit decides in which reference the circle is drawn: map units draw
                // it directly in the map's reference, ground lengths in metres on a Gauss plane or
                // metre plane, and the coordinate unit in that unit.
                switch (distUnit)
                {
                    case Unit.Map:
                        {
                            // With map-unit lengths only the centre is converted from the
                            // coordinate unit to the map's reference; the radius is then used as
                            // is in map units.
                            if (cordUnit != Unit.Map && CalDestSRS(srsSour, ref srsDest, cordUnit))
                            {
                                Dot3D dt = new Dot3D();
                                dt.X = x;
                                dt.Y = y;
                                ProjectTrans(srsDest, srsSour, dt);
                                x = dt.X;
                                y = dt.Y;
                                dt.Dispose();
                            }

                            GeoCir cir = new GeoCir();
                            cir.Set(new Dot(x, y), radius);
                            cir.DisperseToDots(redRate);
                            dts = cir.Get3Dots();
                        }
                        break;
                    case Unit.Reality:
                        {
                            // The radius is metres on the ground, so the circle is drawn in a
                            // metric reference and converted back; e.g. degree coordinates 117.5,
                            // 39.9 with radius 500 on a Beijing 54 map use the Gauss zone 20
                            // plane, a 500 m circle, then return to degrees.
                            SRefData srsAdd20 = null;
                            if (CalDestSRS(srsSour, ref srsDest, cordUnit))
                            {
                                // Degree or DDDMMSS input means x is a longitude, so the Gauss
                                // zone plane is chosen from it.
                                if (cordUnit == Unit.Degree || cordUnit == Unit.DDDMMSS)
                                {
                                    CalDestSRS(srsDest, ref srsAdd20, x);
                                }
                                else if (srsSour != null && srsSour.Type == SRefType.TypeEarth)
                                {
                                    // With map coordinates on a geographic map, x is again a
                                    // longitude in the map's own angle unit.
                                    CalDestSRS(srsDest, ref srsAdd20, x);
                                }
                                else if (srsDest != null)
                                {
                                    // With a planar map, the input reference itself is reused as
                                    // the metric plane with metre units and scale rate 1.
                                    srsAdd20 = srsDest.Clone();
                                    srsAdd20.Rate = 1;
                                    srsAdd20.Unit = SRefLenUnit.SRUMeter;
                                    srsAdd20.AngUnit = SRefLenUnit.SRUMeter;
                                }
                            }

                            // When no metric reference was found, dts stays empty and
                            // MakeCreateLine reports a parameter error.
                            if (srsAdd20 != null)
                            {
                                Dot3D dt = new Dot3D();
                                dt.X = x;
                                dt.Y = y;
                                ProjectTrans(srsDest, srsAdd20, dt);
                                x = dt.X;
                                y = dt.Y;
                                dt.Dispose();

                                GeoCir cir = new GeoCir();
                                cir.Set(new Dot(x, y), radius);
                                cir.DisperseToDots(redRate);
                                dts = cir.Get3Dots();
                                // Each circle point goes from the metric plane to the map's
                                // reference, so the result is in the same reference as in the
                                // other branches.
                                ProjectTrans(srsAdd20, srsSour, dts);
                            }
                        }
                        break;
                    case Unit.Meter:
                    case Unit.Degree:
                    case Unit.DDDMMSS:
                        {
                            // Reached when lengths use the coordinate unit: the circle is drawn in
                            // the typed unit, e.g. a radius of 0.01 around degree coordinates, and
                            // then every point is converted to the map's reference.
                            GeoCir cir = new GeoCir();
                            cir.Set(new Dot(x, y), radius);
                            cir.DisperseToDots(redRate);
                            dts = cir.Get3Dots();
                            // If CalDestSRS fails, e.g. metre coordinates on a geographic map, the
                            // points are returned unconverted in the typed unit.
                            if (CalDestSRS(srsSour, ref srsDest, cordUnit) && cordUnit != Unit.Map)
                            {
                                ProjectTrans(srsDest, srsSour, dts);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return dts;
        }

        // 处理椭圆
        private Dots3D ProcessEllipse(double x, double y, double radiusX, double radiusY)
        {
            Dots3D dts = new Dots3D();

            if (radiusX > 0 && radiusY > 0)
            {
                SRefData srsSour = MapSRS;
                SRefData srsDest = null;
                if (srsSour != null)
                {
                    srsDest = srsSour.Clone();
                }
                if (srsDest == null)
                {
                    srsDest = new SRefData();
                }

                double redRate = GetReduceRate();
                Unit distUnit = DistUnit;
                Unit cordUnit = CoordUnit;

                // Same three paths as ProcessCircle, with two semi-axes instead of one radius.
                switch (distUnit)
                {
                    case Unit.Map:
                        {
                            if (cordUnit != Unit.Map && CalDestSRS(srsSour, ref srsDest, cordUnit))
                            {
                                Dot3D dt = new Dot3D();
                                dt.X = x;
                                dt.Y = y;
                                ProjectTrans(srsDest, srsSour, dt);
                                x = dt.X;
                                y = dt.Y;
                                dt.Dispose();
                            }

                            GeoEllipse elliptic = new GeoEllipse();
                            // The last argument sets the rotation to 0, so the semi-axes lie along
                            // the X and Y axes of whatever reference the ellipse is drawn in.
                            elliptic.Set(new Dot(x, y), radiusX, radiusY, 0);
                            elliptic.DisperseToDots(redRate);
                            dts = elliptic.Get3Dots();
                        }
                        break;
                    case Unit.Reality:
                        {
                            // Ground lengths: the ellipse is drawn with semi-axes in metres on the
                            // Gauss or metre plane chosen exactly as in ProcessCircle.
                            SRefData srsAdd20 = null;
                            if (CalDestSRS(srsSour, ref srsDest, cordUnit))
                            {
                                if (cordUnit == Unit.Degree || cordUnit == Unit.DDDMMSS)
                                {
                                    CalDestSRS(srsDest, ref srsAdd20, x);
                                }
                                else if (srsSour != null && srsSour.Type == SRefType.TypeEarth)
                                {
                                    CalDestSRS(srsDest, ref srsAdd20, x);
                                }
                                else if (srsDest != null)
                                {
                                    srsAdd20 = srsDest.Clone();
                                    srsAdd20.Rate = 1;
                                    srsAdd20.Unit = SRefLenUnit.SRUMeter;
                                    srsAdd20.AngUnit = SRefLenUnit.SRUMeter;
                                }
                            }

                            if (srsAdd20 != null)
                            {
                                Dot3D dt = new Dot3D();
                                dt.X = x;
                                dt.Y = y;
                                ProjectTrans(srsDest, srsAdd20, dt);
                                x = dt.X;
                                y = dt.Y;
                                dt.Dispose();

                                GeoEllipse elliptic = new GeoEllipse();
                                elliptic.Set(new Dot(x, y), radiusX, radiusY, 0);
                                elliptic.DisperseToDots(redRate);
                                dts = elliptic.Get3Dots();
                                // Each ellipse point goes from the metric plane to the map's
                                // reference.
                                ProjectTrans(srsAdd20, srsSour, dts);
                            }
                        }
                        break;
                    case Unit.Meter:
                    case Unit.Degree:
                    case Unit.DDDMMSS:
                        {
                            // Lengths in the coordinate unit: the ellipse is drawn in that unit
                            // and then converted point by point.
                            GeoEllipse elliptic = new GeoEllipse();
                            elliptic.Set(new Dot(x, y), radiusX, radiusY, 0);
                            elliptic.DisperseToDots(redRate);
                            dts = elliptic.Get3Dots();
                            if (CalDestSRS(srsSour, ref srsDest, cordUnit) && cordUnit != Unit.Map)
                            {
                                ProjectTrans(srsDest, srsSour, dts);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return dts;
        }

        // 处理矩形
        private Dots3D ProcessRect(double x, double y, double w, double h)
        {
            Dots3D dts = new Dots3D();

            if (w > 0 && h > 0)
            {
                SRefData srsSour = MapSRS;
                SRefData srsDest = null;
                if (srsSour != null)
                {
                    srsDest = srsSour.Clone();
                }
                if (srsDest == null)
                {
                    srsDest = new SRefData();
                }

                GetReduceRate();
                Unit distUnit = DistUnit;
                Unit cordUnit = CoordUnit;

                // Same three paths as ProcessCircle; a rectangle needs no discretisation, so it is
                // built straight from its five corner points.
                switch (distUnit)
                {
                    case Unit.Map:
                        {
                            if (cordUnit != Unit.Map && CalDestSRS(srsSour, ref srsDest, cordUnit))
                            {
                                Dot3D dt = new Dot3D();
                                dt.X = x;
                                dt.Y = y;
                                ProjectTrans(srsDest, srsSour, dt);
                                x = dt.X;
                                y = dt.Y;
                                dt.Dispose();
                            }

                            // Five points close the outline in the order lower-left, upper-left,
                            // upper-right, lower-right, lower-left; e.g. x 0, y 0, w 10, h 5 gives
                            // (0,0), (0,5), (10,5), (10,0), (0,0).
                            dts.Append(new Dot3D(x, y, 0));
                            dts.Append(new Dot3D(x, y + h, 0));
                            dts.Append(new Dot3D(x + w, y + h, 0));
                            dts.Append(new Dot3D(x + w, y, 0));
                            dts.Append(new Dot3D(x, y, 0));
                        }
                        break;
                    case Unit.Reality:
                        {
                            SRefData srsAdd20 = null;
                            if (CalDestSRS(srsSour, ref srsDest, cordUnit))
                            {
                                if (cordUnit == Unit.Degree || cordUnit == Unit.DDDMMSS)
                                {
                                    CalDestSRS(srsDest, ref srsAdd20, x);
                                }
                                else if (srsSour != null && srsSour.Type == SRefType.TypeEarth)
                                {
                                    CalDestSRS(srsDest, ref srsAdd20, x);
                                }
                                else if (srsDest != null)
                                {
                                    srsAdd20 = srsDest.Clone();
                                    srsAdd20.Rate = 1;
                                    srsAdd20.Unit = SRefLenUnit.SRUMeter;
                                    srsAdd20.AngUnit = SRefLenUnit.SRUMeter;
                                }
                            }

                            // Ground lengths: the corner is moved onto the metric plane and w and
                            // h are added there in metres.
                            if (srsAdd20 != null)
                            {
                                Dot3D dt = new Dot3D();
                                dt.X = x;
                                dt.Y = y;
                                ProjectTrans(srsDest, srsAdd20, dt);
                                x = dt.X;
                                y = dt.Y;
                                dt.Dispose();

                                dts.Append(new Dot3D(x, y, 0));
                                dts.Append(new Dot3D(x, y + h, 0));
                                dts.Append(new Dot3D(x + w, y + h, 0));
                                dts.Append(new Dot3D(x + w, y, 0));
                                dts.Append(new Dot3D(x, y, 0));

                                // All five corners go back from the metric plane to the map's
                                // reference, so in a Gauss plane the sides are true metres.
                                ProjectTrans(srsAdd20, srsSour, dts);
                            }
                        }
                        break;
                    case Unit.Meter:
                    case Unit.Degree:
                    case Unit.DDDMMSS:
                        {
                            // Lengths in the coordinate unit: w and h are added to the typed
                            // corner in that unit, e.g. degrees, before the corners are converted.
                            dts.Append(new Dot3D(x, y, 0));
                            dts.Append(new Dot3D(x, y + h, 0));
                            dts.Append(new Dot3D(x + w, y + h, 0));
                            dts.Append(new Dot3D(x + w, y, 0));
                            dts.Append(new Dot3D(x, y, 0));
                            if (CalDestSRS(srsSour, ref srsDest, cordUnit) && cordUnit != Unit.Map)
                            {
                                ProjectTrans(srsDest, srsSour, dts);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return dts;
        }

        // 点转换
        private void ProjectTrans(SRefData srsSour, SRefData srsDest, Dot3D dt)
        {
            // Converts dt in place from srsSour to srsDest; with either reference null, a null
            // point or a source without an abbreviation, dt is left unchanged.
            if (srsSour != null && srsDest != null && dt != null && !string.IsNullOrEmpty(srsSour.Abbreviation))
            {
                GeoPoint pnt = new GeoPoint(dt);
                // If the transformed object is not a GeoPoint or is null, dt stays unchanged and
                // nothing reports it.
                GeoPoint pntDst = pnt.TransSRS(srsSour, srsDest) as GeoPoint;
                if (pntDst != null)
                {
                    // All three coordinates are copied back into the caller's object, so callers
                    // read the result from the same Dot3D they passed in.
                    Dot3D destDt = pntDst.Get();
                    if (destDt != null)
                    {
                        dt.X = destDt.X;
                        dt.Y = destDt.Y;
                        dt.Z = destDt.Z;
                        destDt.Dispose();
                    }
                }
                pnt.Dispose();
                if (pntDst != null)
                {
                    pntDst.Dispose();
                }
            }
        }

        // 点组转换
        private void ProjectTrans(SRefData srsSour, SRefData srsDest, Dots3D dts)
        {
            // Converts every point in place through the single-point overload; a null list is
            // ignored.
            if (dts != null)
            {
                int cnt = dts.Count;
                for (int i = 0; i < cnt; i++)
                {
                    Dot3D dt = dts.GetItem(i);
                    ProjectTrans(srsSour, srsDest, dt);
                    dts.SetItem(i, dt);
                    dt.Dispose();
                }
            }
        }

        // 计算目标投影
        private bool CalDestSRS(SRefData srsSour, ref SRefData srsDest, Unit unit)
        {
            // Builds the reference that typed coordinates in the given unit belong to, starting
            // from a copy of srsSour; returns false when that unit cannot be expressed, and
            // srsDest is already replaced by the copy even then.
            bool rtn = false;

            if (srsSour != null)
            {
                srsDest = srsSour.Clone();
                if (srsDest != null)
                {
                    // A geographic source can only be re-expressed in angle units or kept as the
                    // map; metre input returns false and leaves the copy unchanged.
                    if (srsSour.Type == SRefType.TypeEarth)
                    {
                        switch (unit)
                        {
                            case Unit.Meter:
                                break;
                            case Unit.Degree:
                                {
                                    srsDest.Unit = SRefLenUnit.SRUDegree;
                                    srsDest.AngUnit = SRefLenUnit.SRUDegree;
                                    rtn = true;
                                }
                                break;
                            case Unit.DDDMMSS:
                                {
                                    srsDest.Unit = SRefLenUnit.SRUDDDMMSS;
                                    srsDest.AngUnit = SRefLenUnit.SRUDDDMMSS;
                                    rtn = true;
                                }
                                break;
                            case Unit.Map:
                                {
                                    srsDest = MapSRS;
                                    rtn = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // A planar source can take metres in its own projection, or switch to a
                        // geographic reference with degree or DDDMMSS units.
                        switch (unit)
                        {
                            case Unit.Meter:
                                {
                                    srsDest.Unit = SRefLenUnit.SRUMeter;
                                    srsDest.AngUnit = SRefLenUnit.SRUMeter;
                                    rtn = true;
                                }
                                break;
                            case Unit.Degree:
                                {
                                    srsDest.Type = SRefType.TypeEarth;
                                    srsDest.Unit = SRefLenUnit.SRUDegree;
                                    srsDest.AngUnit = SRefLenUnit.SRUDegree;
                                    rtn = true;
                                }
                                break;
                            case Unit.DDDMMSS:
                                {
                                    srsDest.Type = SRefType.TypeEarth;
                                    srsDest.Unit = SRefLenUnit.SRUDDDMMSS;
                                    srsDest.AngUnit = SRefLenUnit.SRUDDDMMSS;
                                    rtn = true;
                                }
                                break;
                            case Unit.Map:
                                {
                                    // In both branches map units return the map's reference
                                    // itself, which can be null when there is no active map.
                                    srsDest = MapSRS;
                                    rtn = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            return rtn;
        }

        // 计算目标投影,x为大地坐标
        private bool CalDestSRS(SRefData srsSour, ref SRefData srsDest, double x)
        {
            // For a geographic srsSour and a longitude x, looks up the 6-degree Gauss zone
            // reference in metres; returns false and leaves srsDest untouched when any step fails.
            bool rtn = false;

            if (srsSour != null)
            {
                if (srsSour.Type == SRefType.TypeEarth)
                {
                    int nZoneBelt = 0;
                    if (srsSour.AngUnit == SRefLenUnit.SRUDegree)
                    {
                        // Zone number from a decimal longitude; e.g. 117.5 gives (117.5 + 3) / 6 =
                        // 20.08, truncated to zone 20.
                        nZoneBelt = (int)((x + 3.0) / 6);    // 按大地坐标，计算所在6度带
                    }
                    else if (srsSour.AngUnit == SRefLenUnit.SRUDDDMMSS)
                    {
                        // For DDDMMSS, dividing by 10000 leaves the degrees before the decimal
                        // point; e.g. 1173000 gives 117.3, then (117.3 + 3) / 6 = 20.05, zone 20.
                        nZoneBelt = (int)((x / 10000 + 3.0) / 6);    // 按大地坐标，计算所在6度带
                    }

                    // Other angle units leave the zone at 0, which passes this range check; a
                    // longitude of -10 gives (int)(-7 / 6) = -1 and is rejected.
                    if (nZoneBelt >= 0 && nZoneBelt <= 60)
                    {
                        // Only the Beijing 54 and Xian 80 spheroids have a name built here; for
                        // any other spheroid the name stays empty and the method returns false.
                        string name = "";
                        if (srsSour.Spheroid == SRefEPType.EPGeodeticBeijing54)
                        {
                            name = "高斯大地坐标系_北京54_" + nZoneBelt + "带6_北";
                        }
                        else if (srsSour.Spheroid == SRefEPType.EPInternationa1980)
                        {
                            name = "高斯大地坐标系_西安80_" + nZoneBelt + "带6_北";
                        }

                        if (!string.IsNullOrEmpty(name))
                        {
                            // The reference is looked up by name in a temporary database, which is
                            // freed below whether or not the lookup found it.
                            DataBase dB = GDBURLHelp.OpenTempDataBase();
                            if (dB != null)
                            {
                                SpatialRefMng srsMng = dB.SpatialRefMng;
                                if (srsMng != null)
                                {
                                    // The found reference is forced to metres so that lengths
                                    // typed as ground distances can be used directly on this
                                    // plane.
                                    srsDest = srsMng.Get(srsMng.GetID(name));
                                    if (srsDest != null)
                                    {
                                        srsDest.Unit = SRefLenUnit.SRUMeter;
                                        srsDest.AngUnit = SRefLenUnit.SRUMeter;
                                        rtn = true;
                                    }
                                }

                                GDBURLHelp.FreeTempDataBase(dB);
                            }
                        }
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// 获取参数设置里面光滑阈值
        /// </summary>
        /// <returns></returns>
        private double GetReduceRate()
        {
            // Default smoothing threshold, used when there is no control or environment.
            double RedRate = 0.1;

            if (mapControl != null)
            {
                GisEnvironment env = mapControl.GisEnvironment;
                if (env != null)
                {
                    EditDefParam defParam = new EditDefParam();
                    // The edit parameters are filled by the environment, and their ReduceRate
                    // replaces the default.
                    env.GetEditParam(ref defParam);
                    RedRate = defParam.ReduceRate;
                }
            }
            // A configured value of zero or below is replaced by 0.1, so callers always pass a
            // positive rate to DisperseToDots.
            if (RedRate <= 0)
            {
                RedRate = 0.1;
            }

            return RedRate;
        }
        #endregion
    }
}
