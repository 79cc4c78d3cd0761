/*
 * Bulk-edits the display attributes of points. Each check box marks one attribute as part of the
 * operation and enables the control that holds its value. The constructor fills those controls
 * from the map's default point settings. NeedModify tests whether a point already has every
 * checked value, and Modify writes the checked values onto a point. IsModifyCondition and
 * PntInfoModifyFlag tell a caller which attributes are selected.
 */
using System;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;

namespace RalteTec.MapEditor
{
    internal partial class ModifyPntInfo : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The controls are built first. Only for a point layer are the symbol and color pickers
        /// bound to the layer's library and filled from defaults. Any other geometry type leaves
        /// every control at its designer values.
        /// </summary>
        public ModifyPntInfo(IApplication app, VectorLayer vLayer)
        {
            InitializeComponent();

            // With a null layer the control is still usable, but the pickers are never given a
            // library to draw from.
            if (vLayer == null)
                return;

            //目标图层数据为点时
            if (vLayer.GeometryType == GeomType.enumGEOPOINT)
            {
                //图元符号
                Guid libGUID = vLayer.SysLibrary.Guid;
                // The three color pickers and the symbol picker use the same library GUID, so the
                // numbers they return refer to that library's entries.
                this.symbolSelectButton_PntSignNo.Init(libGUID, SymbolGeomType.enumPNTSYM);
                //颜色
                this.colorSelectComboBox_Color.Init(libGUID, null, true);
                this.colorSelectComboBox_VariableColor1.Init(libGUID, null, true);
                this.colorSelectComboBox_VariableColor2.Init(libGUID, null, true);
                //取得设置界面默认值
                Map map = UMParamByParam.GetMap(vLayer);
                // Without an application there is no view to read defaults from, so the controls
                // keep their designer values.
                if (app != null)
                {
                    IContentsView view = null;
                    // The map view is looked up by the map handle joined with "$MapView".
                    // TryGetValue leaves view null when no such key exists.
                    app.PluginContainer.ContentsViews.TryGetValue(map.Handle + "$MapView", out view);
                    if (view == null)
                    {
                        // As a fallback the active view is used. The as-cast gives null when it is
                        // not a map view, so the next test skips the defaults.
                        view = app.ActiveContentsView as IMapContentsView;
                    }
                    if (view is IMapContentsView)
                    {
                        // Both objects are passed by ref, so GetDefObjInfo can fill or replace
                        // them. If the info comes back null, the controls are left unchanged.
                        GeomInfo defobjParam = new PntInfo();
                        Record defobjAtt = new Record();
                        (view as IMapContentsView).MapControl.GisEnvironment.GetDefObjInfo(ref defobjParam, ref defobjAtt);
                        if (defobjParam != null)
                        {
                            // Index 0 of OutClr and OutPenW feeds the main color and pen width,
                            // and indices 1 and 2 feed the two variable ones. Modify and
                            // NeedModify use the same slots.
                            this.symbolSelectButton_PntSignNo.SelectSymbolNumber = (defobjParam as PntInfo).SymID;
                            // Casting through float keeps the shown value at float precision.
                            // NeedModify compares at that same precision after Convert.ToSingle,
                            // so an unchanged default still matches exactly.
                            this.spinEdit_Height.Value = (decimal)(float)(defobjParam as PntInfo).Height;
                            this.spinEdit_Width.Value = (decimal)(float)(defobjParam as PntInfo).Width;
                            this.spinEdit_Angle.Value = (decimal)(float)(defobjParam as PntInfo).Angle;
                            this.colorSelectComboBox_Color.SelectColorNumber = (defobjParam as PntInfo).OutClr[0];
                            this.colorSelectComboBox_VariableColor1.SelectColorNumber = (defobjParam as PntInfo).OutClr[1];
                            this.colorSelectComboBox_VariableColor2.SelectColorNumber = (defobjParam as PntInfo).OutClr[2];
                            this.spinEdit_PenWidth.Value = (decimal)(float)(defobjParam as PntInfo).OutPenW[0];
                            this.spinEdit_VariableWidth1.Value = (decimal)(float)(defobjParam as PntInfo).OutPenW[1];
                            this.spinEdit_VariableWidth2.Value = (decimal)(float)(defobjParam as PntInfo).OutPenW[2];
                        }
                    }
                }
            }
        }

        #region 属性
        //空间修改条件
        public bool IsModifyCondition
        {
            get
            {
                // True when at least one of the eleven check boxes is checked. With nothing
                // checked, Modify would leave every point as it is.
                return this.checkEdit_PntSignNo.Checked || this.checkEdit_Height.Checked || this.checkEdit_Width.Checked
                    || this.checkEdit_Angle.Checked || this.checkEdit_Color.Checked || this.checkEdit_VariableColor1.Checked
                     || this.checkEdit_VariableColor2.Checked || this.checkEdit_PenWidth.Checked || this.checkEdit_VariableWidth1.Checked
                     || this.checkEdit_VariableWidth2.Checked || this.checkEdit_Ovrpnt.Checked;
            }
        }

        //修改标记
        public PntInfoFlag PntInfoModifyFlag
        {
            get
            {
                // A new flag object is built on each read, so changing the returned object has no
                // effect on the control. Color, VariableColor1 and VariableColor2 map to
                // OutPenColor1 to 3, and PenWidth, VariableWidth1 and VariableWidth2 map to
                // OutPenWidth1 to 3.
                PntInfoFlag flag = new PntInfoFlag();
                flag.SymID = this.checkEdit_PntSignNo.Checked;
                flag.Height = this.checkEdit_Height.Checked;
                flag.Width = this.checkEdit_Width.Checked;
                flag.Angle = this.checkEdit_Angle.Checked;
                flag.OutPenColor1 = this.checkEdit_Color.Checked;
                flag.OutPenColor2 = this.checkEdit_VariableColor1.Checked;
                flag.OutPenColor3 = this.checkEdit_VariableColor2.Checked;
                flag.OutPenWidth1 = this.checkEdit_PenWidth.Checked;
                flag.OutPenWidth2 = this.checkEdit_VariableWidth1.Checked;
                flag.OutPenWidth3 = this.checkEdit_VariableWidth2.Checked;
                flag.Ovprnt = this.checkEdit_Ovrpnt.Checked;
                return flag;
            }
        }
        #endregion

        #region 判断当前要素是否满足修改条件
        /// <summary>
        /// Returns true when every checked attribute equals the value in its control; unchecked
        /// attributes are ignored. A null point or no checked box gives true. Numeric values are
        /// compared exactly as floats. Example: Height checked at 3 and a point with height 2.5
        /// gives false.
        /// </summary>
        public bool NeedModify(PntInfo pntInfo)
        {
            bool result = true;
            if (pntInfo != null)
            {
                // The else-if chain stops at the first checked attribute that differs. Later
                // checks are skipped because the result is already false.
                if (this.checkEdit_PntSignNo.Checked && pntInfo.SymID != this.symbolSelectButton_PntSignNo.SelectSymbolNumber)
                {
                    result = false;
                }
                else if (this.checkEdit_Height.Checked && pntInfo.Height != Convert.ToSingle(this.spinEdit_Height.Value))
                {
                    result = false;
                }
                else if (this.checkEdit_Width.Checked && pntInfo.Width != Convert.ToSingle(this.spinEdit_Width.Value))
                {
                    result = false;
                }
                else if (this.checkEdit_Angle.Checked && pntInfo.Angle != Convert.ToSingle(this.spinEdit_Angle.Value))
                {
                    result = false;
                }
                else if (this.checkEdit_Color.Checked && pntInfo.OutClr[0] != this.colorSelectComboBox_Color.SelectColorNumber)
                {
                    result = false;
                }
                else if (this.checkEdit_VariableColor1.Checked && pntInfo.OutClr[1] != this.colorSelectComboBox_VariableColor1.SelectColorNumber)
                {
                    result = false;
                }
                else if (this.checkEdit_VariableColor2.Checked && pntInfo.OutClr[2] != this.colorSelectComboBox_VariableColor2.SelectColorNumber)
                {
                    result = false;
                }
                else if (this.checkEdit_PenWidth.Checked && pntInfo.OutPenW[0] != Convert.ToSingle(this.spinEdit_PenWidth.Value))
                {
                    result = false;
                }
                else if (this.checkEdit_VariableWidth1.Checked && pntInfo.OutPenW[1] != Convert.ToSingle(this.spinEdit_VariableWidth1.Value))
                {
                    result = false;
                }
                else if (this.checkEdit_VariableWidth2.Checked && pntInfo.OutPenW[2] != Convert.ToSingle(this.spinEdit_VariableWidth2.Value))
                {
                    result = false;
                }
                else if (this.checkEdit_Ovrpnt.Checked && pntInfo.Ovprnt != Convert.ToBoolean(this.imageComboBoxEdit_Ovrpnt.EditValue))
                {
                    // The overprint choice is the combo's EditValue passed through
                    // Convert.ToBoolean, the same conversion Modify uses to write it.
                    result = false;
                }
            }
            return result;
        }
        #endregion

        #region 修改要素
        //修改要素
        public void Modify(ref PntInfo pntInfo)
        {
            // A null point is left alone. Each checked attribute overwrites its field, and
            // unchecked fields keep their current values. The method assigns fields on the object
            // and never replaces the reference itself.
            if (pntInfo != null)
            {
                if (this.checkEdit_PntSignNo.Checked)
                {
                    pntInfo.SymID = this.symbolSelectButton_PntSignNo.SelectSymbolNumber;
                }
                if (this.checkEdit_Height.Checked)
                {
                    pntInfo.Height = Convert.ToSingle(this.spinEdit_Height.Value);
                }
                if (this.checkEdit_Width.Checked)
                {
                    pntInfo.Width = Convert.ToSingle(this.spinEdit_Width.Value);
                }
                if (this.checkEdit_Angle.Checked)
                {
                    pntInfo.Angle = Convert.ToSingle(this.spinEdit_Angle.Value);
                }
                if (this.checkEdit_Color.Checked)
                {
                    // A new three-element array replaces OutClr, copying the two untouched slots
                    // from the current array. When several color boxes are checked, each step
                    // reads the array the step before built. Example: old {5,6,7}, Color set to 1
                    // and VariableColor1 set to 2 gives {1,6,7} and then {1,2,7}.
                    pntInfo.OutClr = new int[] { this.colorSelectComboBox_Color.SelectColorNumber, pntInfo.OutClr[1], pntInfo.OutClr[2] };
                }
                if (this.checkEdit_VariableColor1.Checked)
                {
                    pntInfo.OutClr = new int[] { pntInfo.OutClr[0], this.colorSelectComboBox_VariableColor1.SelectColorNumber, pntInfo.OutClr[2] };
                }
                if (this.checkEdit_VariableColor2.Checked)
                {
                    pntInfo.OutClr = new int[] { pntInfo.OutClr[0], pntInfo.OutClr[1], this.colorSelectComboBox_VariableColor2.SelectColorNumber };
                }
                if (this.checkEdit_PenWidth.Checked)
                {
                    // Pen widths are rebuilt the same way as colors, so each checked slot keeps
                    // the slots already written above it.
                    pntInfo.OutPenW = new float[] { Convert.ToSingle(this.spinEdit_PenWidth.Value), pntInfo.OutPenW[1], pntInfo.OutPenW[2] };
                }
                if (this.checkEdit_VariableWidth1.Checked)
                {
                    pntInfo.OutPenW = new float[] { pntInfo.OutPenW[0], Convert.ToSingle(this.spinEdit_VariableWidth1.Value), pntInfo.OutPenW[2] };
                }
                if (this.checkEdit_VariableWidth2.Checked)
                {
                    pntInfo.OutPenW = new float[] { pntInfo.OutPenW[0], pntInfo.OutPenW[1], Convert.ToSingle(this.spinEdit_VariableWidth2.Value) };
                }
                if (this.checkEdit_Ovrpnt.Checked)
                {
                    // Overprint is written from the combo's EditValue. Convert.ToBoolean decides
                    // how the selected item's value becomes a flag.
                    pntInfo.Ovprnt = Convert.ToBoolean(this.imageComboBoxEdit_Ovrpnt.EditValue);
                }
            }
        }
        #endregion

        /// <summary>
        /// All eleven check boxes share this handler. It enables the matching input only while its
        /// box is checked, so a value can be edited only for an attribute that takes part. A sender
        /// that is none of these boxes changes nothing. The enabled state before the first change
        /// is not set here.
        /// </summary>
        private void pntCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit checkEdit = sender as CheckEdit;
            if (checkEdit == this.checkEdit_PntSignNo)
            {
                this.symbolSelectButton_PntSignNo.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_Height)
            {
                this.spinEdit_Height.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_Width)
            {
                this.spinEdit_Width.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_Angle)
            {
                this.spinEdit_Angle.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_Color)
            {
                this.colorSelectComboBox_Color.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_VariableColor1)
            {
                this.colorSelectComboBox_VariableColor1.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_VariableColor2)
            {
                this.colorSelectComboBox_VariableColor2.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_PenWidth)
            {
                this.spinEdit_PenWidth.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_VariableWidth1)
            {
                this.spinEdit_VariableWidth1.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_VariableWidth2)
            {
                this.spinEdit_VariableWidth2.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_Ovrpnt)
            {
                this.imageComboBoxEdit_Ovrpnt.Enabled = checkEdit.Checked;
            }
        }
    }
}
