/*
 * A property panel for editing region styles in bulk: each style property (fill mode, fill, end
 * and pattern colours, pattern symbol, size and angle, outline pen width, transparency) has a
 * check box that switches its editor on or off. The constructor fills the editors from the map
 * view's default region info. Callers then read IsModifyCondition and RegInfoModifyFlag, test
 * objects with NeedModify and write values with Modify. All of these act only on checked
 * properties. The designer wires all nine check boxes to regCheckEdit_CheckedChanged, so the check
 * boxes are the single state that every member reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects.Info;
using RalteTec.UI.Controls;
using RalteTec.GeoObjects.Att;

namespace RalteTec.MapEditor
{
    internal partial class ModifyRegInfo : XtraUserControl
    {
        /// <summary>
        /// vLayer may be null; then the fill-mode list gets only its first item and none of the
        /// editors is initialised or filled.
        /// </summary>
        public ModifyRegInfo(IApplication app, VectorLayer vLayer)
        {
            InitializeComponent();

            // This item is always added first, so index 0 is the fallback chosen further down.
            comboBoxEdit_FillMode.Properties.Items.AddRange(new string[] {RalteTec.MapEditor.Plugin.Properties.Resources.String_CommonGradient});
            // The three gradient modes are offered only when the layer's parent is not a
            // FileLayer6x; for such layers the list keeps just the first entry.
            if (null != vLayer && false == vLayer.Parent is FileLayer6x)
            {
                comboBoxEdit_FillMode.Properties.Items.AddRange(new string[] {
                    RalteTec.MapEditor.Plugin.Properties.Resources.String_LinearGradient,	// 线性填充
                    RalteTec.MapEditor.Plugin.Properties.Resources.String_RectangularGradient,	// 矩形填充
                    RalteTec.MapEditor.Plugin.Properties.Resources.String_CircleGradient	// 圆形填充
                });
            }
            // Editors are initialised only for region layers; other layer types leave them
            // uninitialised.
            if (null != vLayer && vLayer.GeometryType == GeoObjects.GeomType.enumGeomRegion)
            {
                // All symbol and colour pickers share the layer's system library, so the numbers
                // they return index that library.
                Guid sysGuid = vLayer.SysLibrary.Guid;

                symbolSelectButton_Pattern.Init(sysGuid, SymbolGeomType.enumSymbolGeomPattern);
                colorSelectComboBox_FillColor.Init(sysGuid, null, true);
                colorSelectComboBox_PatternColor.Init(sysGuid, null, true);
                colorSelectComboBox_EndColor.Init(sysGuid, null, true);

                // 获取控件当前显示内容
                Map map = UMParamByParam.GetMap(vLayer);
                if (app != null)
                {
                    IContentsView contView = null;
                    // The map's view is looked up by its handle plus "$MapView"; if none is
                    // registered, the active view is used instead.
                    app.PluginContainer.ContentsViews.TryGetValue(map.Handle.ToString() + "$MapView", out contView);
                    if (null == contView)
                    {
                        contView = app.ActiveContentsView as IMapContentsView;
                    }

                    // If neither lookup yields a map contents view, the editors keep their
                    // designer defaults.
                    if (contView is IMapContentsView)
                    {
                        //---------------------获取图例设置-----------------------
                        GeomInfo shapeInfo = new RegInfo();
                        // GetDefObjInfo takes shapeInfo and record by ref and may replace them,
                        // which is why shapeInfo is checked for null afterwards.
                        Record record = new Record();
                        (contView as IMapContentsView).MapControl.GisEnvironment.GetDefObjInfo(ref shapeInfo, ref record);
                        //--------------------------------------------------------

                        if (shapeInfo != null)
                        {
                            // The stored fill mode is turned into its display string, so the combo
                            // text matches one of the items added above.
                            comboBoxEdit_FillMode.Text = LanguageConvert.RegPatFillModeConvert((shapeInfo as RegInfo).FillMode);
                            colorSelectComboBox_FillColor.SelectColorNumber = (shapeInfo as RegInfo).FillClr;
                            colorSelectComboBox_EndColor.SelectColorNumber = (shapeInfo as RegInfo).EndClr;
                            symbolSelectButton_Pattern.SelectSymbolNumber = (shapeInfo as RegInfo).PatID;
                            colorSelectComboBox_PatternColor.SelectColorNumber = (shapeInfo as RegInfo).PatClr;
                            spinEdit_PatternSize.Value = (decimal)(shapeInfo as RegInfo).PatHeight;
                            spinEdit_PatternAngle.Value = (decimal)(shapeInfo as RegInfo).Angle;
                            spinEdit_PenWidth.Value = (decimal)(shapeInfo as RegInfo).OutPenW;
                            spinEdit_Transparent.Value = (shapeInfo as RegInfo).Transparency;
                        }
                    }
                }
                // If no item ended up selected, for instance because the default text matched none
                // of the items, the first entry is forced so the combo is never blank.
                if(comboBoxEdit_FillMode.SelectedIndex == -1)
                {
                    comboBoxEdit_FillMode.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// True when at least one property is checked; false tells the caller there is nothing to
        /// apply.
        /// </summary>
        public bool IsModifyCondition
        {
            get
            {
                bool flag = checkEdit_FillMode.Checked ||
                    checkEdit_Transparent.Checked ||
                    checkEdit_FillColor.Checked ||
                    checkEdit_Pattern.Checked ||
                    checkEdit_PatternColor.Checked ||
                    checkEdit_PatternSize.Checked ||
                    checkEdit_PatternAngle.Checked ||
                    checkEdit_PenWidth.Checked ||
                    checkEdit_EndColor.Checked;
                return flag;
            }
        }

        /// <summary>
        /// A new flag object is built on each read, so changes to it don't affect the panel.
        /// </summary>
        public RegInfoFlag RegInfoModifyFlag
        {
            get
            {
                RegInfoFlag modifyFlag = new RegInfoFlag();
                modifyFlag.FillMode = checkEdit_FillMode.Checked;
                modifyFlag.Ovprnt = checkEdit_Transparent.Checked;
                modifyFlag.FillColor = checkEdit_FillColor.Checked;
                modifyFlag.SymID = checkEdit_Pattern.Checked;
                modifyFlag.PatColor = checkEdit_PatternColor.Checked;
                modifyFlag.PatHeight = checkEdit_PatternSize.Checked;
                // The single size editor drives both pattern height and width, so one check box
                // sets two flags.
                modifyFlag.PatWidth = checkEdit_PatternSize.Checked;    
                modifyFlag.PatAngle = checkEdit_PatternAngle.Checked;
                modifyFlag.OutPenWidth = checkEdit_PenWidth.Checked;
                modifyFlag.EndColor = checkEdit_EndColor.Checked;

                return modifyFlag;
            }
        }

        /// <summary>
        /// Returns true for a null regInfo, or when every checked property already equals its
        /// editor's value. The else-if chain stops at the first checked property that differs and
        /// returns false. For example, with only fill colour checked, regInfo.FillClr 3 and the
        /// picker on 5, the result is false; with the picker on 3 it is true.
        /// </summary>
        public bool NeedModify(RegInfo regInfo)
        {
            bool need = true;

            if (regInfo != null)
            {
                if (checkEdit_FillMode.Checked && regInfo.FillMode != LanguageConvert.RegPatFillModeConvert(comboBoxEdit_FillMode.Text))
                {
                    need = false;
                }
                else if (checkEdit_FillColor.Checked && regInfo.FillClr != colorSelectComboBox_FillColor.SelectColorNumber)
                {
                    need = false;
                }
                else if (checkEdit_Pattern.Checked && regInfo.PatID != symbolSelectButton_Pattern.SelectSymbolNumber)
                {
                    need = false;
                }
                else if (checkEdit_PatternColor.Checked && regInfo.PatClr != colorSelectComboBox_PatternColor.SelectColorNumber)
                {
                    need = false;
                }
                else if (checkEdit_PatternSize.Checked && (regInfo.PatHeight != Convert.ToSingle(spinEdit_PatternSize.Value) || regInfo.PatWidth != Convert.ToSingle(spinEdit_PatternSize.Value)))
                {
                    need = false;
                }
                else if (checkEdit_PatternAngle.Checked && regInfo.Angle != Convert.ToSingle(spinEdit_PatternAngle.Value))
                {
                    need = false;
                }
                else if (checkEdit_PenWidth.Checked && regInfo.OutPenW != Convert.ToSingle(spinEdit_PenWidth.Value))
                {
                    need = false;
                }
                else if (checkEdit_EndColor.Checked && regInfo.EndClr != colorSelectComboBox_EndColor.SelectColorNumber)
                {
                    need = false;
                }
                else if (checkEdit_Transparent.Checked && regInfo.Transparency != Convert.ToSByte(spinEdit_Transparent.Value))
                {
                    need = false;
                }
            }

            return need;
        }

        /// <summary>
        /// Writes only the checked properties into the given object and leaves the others
        /// unchanged; a null regInfo is ignored. Each field is set on its own, so the order of the
        /// blocks does not matter.
        /// </summary>
        public void Modify(ref RegInfo regInfo)
        {
            if (regInfo != null)
            {
                if (checkEdit_FillMode.Checked)
                {
                    regInfo.FillMode = LanguageConvert.RegPatFillModeConvert(comboBoxEdit_FillMode.Text);
                }
                if (checkEdit_FillColor.Checked)
                {
                    regInfo.FillClr = colorSelectComboBox_FillColor.SelectColorNumber;
                }
                if (checkEdit_Pattern.Checked)
                {
                    regInfo.PatID = symbolSelectButton_Pattern.SelectSymbolNumber;
                }
                if (checkEdit_PatternColor.Checked)
                {
                    regInfo.PatClr = colorSelectComboBox_PatternColor.SelectColorNumber;
                }
                if (checkEdit_PatternSize.Checked)
                {
                    // Height and width get the same value, which keeps the pattern square and
                    // matches the check in NeedModify.
                    regInfo.PatHeight = Convert.ToSingle(spinEdit_PatternSize.Value);
                    regInfo.PatWidth = Convert.ToSingle(spinEdit_PatternSize.Value);
                }
                if (checkEdit_PatternAngle.Checked)
                {
                    regInfo.Angle = Convert.ToSingle(spinEdit_PatternAngle.Value);
                }
                if (checkEdit_PenWidth.Checked)
                {
                    regInfo.OutPenW = Convert.ToSingle(spinEdit_PenWidth.Value);
                }
                if (checkEdit_EndColor.Checked)
                {
                    regInfo.EndClr = colorSelectComboBox_EndColor.SelectColorNumber;
                }
                if (checkEdit_Transparent.Checked)
                {
                    regInfo.Transparency = Convert.ToSByte(spinEdit_Transparent.Value);
                }
            }
        }

        /// <summary>
        /// Shared handler for all nine check boxes: it enables the editor that belongs to the
        /// sender and disables it when the box is cleared. A sender that matches none of them
        /// changes nothing.
        /// </summary>
        private void regCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit checkEdit = sender as DevExpress.XtraEditors.CheckEdit;
            if (checkEdit == checkEdit_FillMode)
            {
                comboBoxEdit_FillMode.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == checkEdit_FillColor)
            {
                colorSelectComboBox_FillColor.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == checkEdit_EndColor)
            {
                colorSelectComboBox_EndColor.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == checkEdit_Pattern)
            {
                symbolSelectButton_Pattern.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == checkEdit_PatternColor)
            {
                colorSelectComboBox_PatternColor.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == checkEdit_PatternSize)
            {
                spinEdit_PatternSize.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == checkEdit_PatternAngle)
            {
                spinEdit_PatternAngle.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == checkEdit_PenWidth)
            {
                spinEdit_PenWidth.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == checkEdit_Transparent)
            {
                spinEdit_Transparent.Enabled = checkEdit.Checked;
            }
        }
    }
}
