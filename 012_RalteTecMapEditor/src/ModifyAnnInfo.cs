/*
 * Lets the user pick, per attribute, which text annotation properties to change, and then compares
 * or writes those choices against a TextAnnInfo. The constructor fills the combo lists, and for a
 * text layer it seeds every editor from the map control's default text object. Each attribute has
 * a check box that enables its editor through one shared handler, and only checked attributes take
 * part in NeedModify and Modify. The none/background/outline choice is kept as 0, 1 or 2, and
 * BackExp and BackClr are read or written for background or for outline depending on that mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.WorkSpaceEngine;

namespace RalteTec.MapEditor
{
    //此界面包括了文本注记的属性内容
    internal partial class ModifyAnnInfo : DevExpress.XtraEditors.XtraUserControl
    {
        #region  构造函数

        /// <summary>
        /// Either argument may be null. The combo lists are still filled, but no editor is
        /// initialised or seeded unless the layer is a text layer, and no defaults are read without
        /// an application.
        /// </summary>
        public ModifyAnnInfo(IApplication app, VectorLayer vLayer)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            // The order of these five strings is the list order of the font style combo, and
            // AnnFontShapeConvert maps between this text and the Ifnx value.
            comboBoxEdit_FontStyle.Properties.Items.AddRange(new string[] { 
                RalteTec.MapEditor.Plugin.Properties.Resources.String_Normal, 
                RalteTec.MapEditor.Plugin.Properties.Resources.String_LeftItalic, 
                RalteTec.MapEditor.Plugin.Properties.Resources.String_Italic, 
                RalteTec.MapEditor.Plugin.Properties.Resources.String_LeftShear,
                RalteTec.MapEditor.Plugin.Properties.Resources.String_RightShear });

            // The order matters: index 0 is none, 1 is background and 2 is outline. The
            // SelectedIndexChanged handler reads the index directly, and BGOrContourConvert uses
            // the same 0/1/2 codes.
            comboBoxEdit_BackgroudOrOutline.Properties.Items.AddRange(new string[] { 
                RalteTec.MapEditor.Plugin.Properties.Resources.String_None,
                RalteTec.MapEditor.Plugin.Properties.Resources.String_Background, 
                RalteTec.MapEditor.Plugin.Properties.Resources.String_Contour });

            // Font and colour pickers are initialised only for text layers, so on other layers
            // they are left without Init and keep their designer values.
            if (vLayer != null && vLayer.GeometryType == GeomType.enumGeomText)
            {
                // 初始化字体相关控件
                System.Guid projguid = vLayer.SysLibrary.Guid;
                // The font and colour pickers are tied to the layer's system library through its
                // Guid.
                fontSelectComboBox_Font.Init(projguid);

                // 初始化颜色选择相关控件
                colorSelectComboBox_Color.Init(projguid, null, true);
                colorSelectComboBox_BackColor.Init(projguid, null, true);
                colorSelectComboBox_OutlineColor.Init(projguid, null, true);

                // 根据图层获取当前选择的文本信息
                Map map = UMParamByParam.GetMap(vLayer);
                // The default text settings come through the application's contents views, so
                // without an application the editors keep their designer defaults.
                if (app != null)
                {
                    RalteTec.PluginEngine.IContentsView contentsView = null;
                    // Looks up the view for this map by the key made of the map handle followed by
                    // "$MapView".
                    app.PluginContainer.ContentsViews.TryGetValue(map.Handle.ToString() + "$MapView", out contentsView);
                    // If no view is registered for this map, the active view is used, but only
                    // when it is a map view; otherwise contentsView stays null.
                    if (contentsView == null)
                         contentsView = app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView;
                     

                     if (contentsView is RalteTec.PluginEngine.IMapContentsView)
                     {
                         //文本统一标注
                        if (contentsView is RalteTec.PluginEngine.IMapContentsView)
                         {
                             // A fresh TextAnnInfo and Record are passed by ref, so GetDefObjInfo
                             // can fill them or replace them with the environment's defaults.
                             GeomInfo geomInfo = new TextAnnInfo();
                             GeoObjects.Att.Record record = new Record();
                            (contentsView as RalteTec.PluginEngine.IMapContentsView).MapControl.GisEnvironment.GetDefObjInfo(ref geomInfo, ref record);

                            // Each field of the default annotation is copied into its editor, so
                            // the dialog opens showing the current default text style.
                            if (geomInfo != null)
                            {
                                fontSelectComboBox_Font.SelectFontNo = (geomInfo as TextAnnInfo).Ifnt;
                                comboBoxEdit_FontStyle.Text = UI.Controls.LanguageConvert.AnnFontShapeConvert((geomInfo as TextAnnInfo).Ifnx);
                                // The float cast comes before the decimal cast, so the value the
                                // spin edit shows has float precision.
                                spinEdit_Height.Value = (decimal)(float)(geomInfo as TextAnnInfo).Height;
                                spinEdit_Width.Value = (decimal)(float)(geomInfo as TextAnnInfo).Width;
                                colorSelectComboBox_Color.SelectColorNumber = (geomInfo as TextAnnInfo).Color;
                                spinEdit_Space.Value = (decimal)(float)(geomInfo as TextAnnInfo).Space;
                                spinEdit_Angle.Value = (decimal)(float)(geomInfo as TextAnnInfo).Angle;
                                // The boolean flags go straight into the image combos as
                                // EditValue. The item values that come from resources must
                                // therefore match true and false, so that Convert.ToBoolean reads
                                // them back.
                                imageComboBoxEdit_Horizontal.EditValue = (geomInfo as TextAnnInfo).IsHzpl;
                                imageComboBoxEdit_Bold.EditValue = (geomInfo as TextAnnInfo).Bold;
                                imageComboBoxEdit_Hollow.EditValue = (geomInfo as TextAnnInfo).Hollow;
                                imageComboBoxEdit_Underline.EditValue = (geomInfo as TextAnnInfo).UnderLine;
                                imageComboBoxEdit_Strikeline.EditValue = (geomInfo as TextAnnInfo).StrikeOut;
                                imageComboBoxEdit_Shadow.EditValue = (geomInfo as TextAnnInfo).Shadow;

                                // Back wins over OutLine: if both flags are set, the mode is 1
                                // (background). With neither set, the mode is 0.
                                int backOrOutline = 0;
                                if ((geomInfo as TextAnnInfo).Back)
                                    backOrOutline = 1;
                                else if ((geomInfo as TextAnnInfo).OutLine)
                                    backOrOutline = 2;

                                comboBoxEdit_BackgroudOrOutline.Text = UI.Controls.LanguageConvert.BGOrContourConvert(backOrOutline);
                                // BackExp and BackClr are shared fields. In background mode they
                                // seed the background expansion and background colour, and in
                                // outline mode the outline width and outline colour.
                                if ((geomInfo as TextAnnInfo).Back)
                                {
                                    comboBoxEdit_BackExp.Text = UI.Controls.LanguageConvert.BackGroudExpConvert((geomInfo as TextAnnInfo).BackExp);
                                    colorSelectComboBox_BackColor.SelectColorNumber = (geomInfo as TextAnnInfo).BackClr;
                                }
                                else if ((geomInfo as TextAnnInfo).OutLine)
                                {
                                    // The outline width is shown as the text of the float. Modify
                                    // and NeedModify parse it back with Convert.ToSingle.
                                    comboBoxEdit_OutlineWidth.EditValue = ((geomInfo as TextAnnInfo).BackExp.ToString());
                                    colorSelectComboBox_OutlineColor.SelectColorNumber = (geomInfo as TextAnnInfo).BackClr;
                                }
                            }
                        }
                     }
                 }
             }
         }
        #endregion


        #region  方法

        //是否需要修改
        public bool NeedModify(RalteTec.GeoObjects.Info.TextAnnInfo annInfo)
        {
            // The result starts as true and becomes false at the first checked attribute whose
            // value differs from the editor's. It stays true when annInfo is null or when nothing
            // is checked.
            bool bRes = true;
            if (annInfo != null)
            {
                // This is an else-if chain, so checking stops at the first mismatch, in the order
                // font, style, height, width, colour, space, angle, then the flags. Numbers are
                // compared exactly after conversion to float: a height of 3.5 against a spin value
                // of 3.50 matches, and 3.5 against 3.6 gives false.
                if (checkEdit_Font.Checked && annInfo.Ifnt != fontSelectComboBox_Font.SelectFontNo)
                    bRes = false;
                else if (checkEdit_FontStyle.Checked && annInfo.Ifnx != UI.Controls.LanguageConvert.AnnFontShapeConvert(comboBoxEdit_FontStyle.Text))
                    bRes = false;
                else if (checkEdit_Height.Checked && annInfo.Height != Convert.ToSingle(spinEdit_Height.Value))
                    bRes = false;
                else if (checkEdit_Width.Checked && annInfo.Width != Convert.ToSingle(spinEdit_Width.Value))
                    bRes = false;
                else if (checkEdit_Color.Checked && annInfo.Color != colorSelectComboBox_Color.SelectColorNumber)
                    bRes = false;
                else if (checkEdit_Space.Checked && annInfo.Space != Convert.ToSingle(spinEdit_Space.Value))
                    bRes = false;
                else if (checkEdit_Angle.Checked && annInfo.Angle != Convert.ToSingle(spinEdit_Angle.Value))
                    bRes = false;
                else if (checkEdit_Horizontal.Checked && annInfo.IsHzpl != Convert.ToBoolean(imageComboBoxEdit_Horizontal.EditValue))
                    bRes = false;
                else if (checkEdit_Bold.Checked && annInfo.Bold != Convert.ToBoolean(imageComboBoxEdit_Bold.EditValue))
                    bRes = false;
                else if (checkEdit_Hollow.Checked && annInfo.Hollow != Convert.ToBoolean(imageComboBoxEdit_Hollow.EditValue))
                    bRes = false;
                else if (checkEdit_Underline.Checked && annInfo.UnderLine != Convert.ToBoolean(imageComboBoxEdit_Underline.EditValue))
                    bRes = false;
                else if (checkEdit_Strikeline.Checked && annInfo.StrikeOut != Convert.ToBoolean(imageComboBoxEdit_Strikeline.EditValue))
                    bRes = false;
                else if (checkEdit_Shadow.Checked && annInfo.Shadow != Convert.ToBoolean(imageComboBoxEdit_Shadow.EditValue))
                    bRes = false;
                else
                {
                    // backOrOutline is the mode chosen in the combo, and backOrOutline1 is the
                    // annotation's own mode, with the same Back-before-OutLine order the
                    // constructor uses.
                    int backOrOutline = UI.Controls.LanguageConvert.BGOrContourConvert(comboBoxEdit_BackgroudOrOutline.Text);
                    int backOrOutline1 = 0;
                    if (annInfo.Back)
                        backOrOutline1 = 1;
                    else if (annInfo.OutLine)
                        backOrOutline1 = 2;
                    // A mode mismatch counts only when the mode check box is ticked. When it
                    // counts, the background and outline details are not looked at.
                    if (checkEdit_BackgroudOrOutline.Checked && backOrOutline1 != backOrOutline)
                    {
                        bRes = false;
                    }
                    else
                    {
                        //底图底线
                        if (backOrOutline == 1)
                        {
                            // The detail checks follow the combo's mode even when the mode box is
                            // unticked. They also require the annotation to be in that mode: an
                            // annotation with OutLine, tested with only BackColor ticked and the
                            // combo set to background, gives false.
                            if (checkEdit_BackExp.Checked && !(annInfo.Back && annInfo.BackExp ==
                                 UI.Controls.LanguageConvert.BackGroudExpConvert(comboBoxEdit_BackExp.Text)))
                            {
                                bRes = false;
                            }
                            else if (checkEdit_BackColor.Checked && !(annInfo.Back && annInfo.BackClr == colorSelectComboBox_BackColor.SelectColorNumber))
                            {
                                bRes = false;
                            }
                        }
                        else if (backOrOutline == 2)
                        {
                            // In outline mode, BackExp is compared as the outline width parsed
                            // from the combo text. For example, text "2" matches a BackExp of 2.0.
                            if (checkEdit_OutlineWidth.Checked && !(annInfo.OutLine && annInfo.BackExp ==
                                Convert.ToSingle(comboBoxEdit_OutlineWidth.Text)))
                            {
                                bRes = false;
                            }
                            else if (checkEdit_OutlineColor.Checked && !(annInfo.OutLine &&
                                annInfo.BackClr == colorSelectComboBox_OutlineColor.SelectColorNumber))
                            {
                                bRes = false;
                            }
                        }
                    }
                }
            }

            // This returns true for a null annotation, so callers cannot tell null from "all
            // checked values already match".
            return bRes;
        }

        //修改注记参数
        public void Modify(ref RalteTec.GeoObjects.Info.TextAnnInfo annInfo)
        {
            // Only the fields whose check box is ticked are overwritten, and unchecked fields keep
            // the annotation's values. A null annotation is ignored.
            if (annInfo != null)
            {
                // Each line is independent, unlike NeedModify, so every checked attribute is
                // written, not only those up to the first one that differs.
                if (checkEdit_Font.Checked)
                    annInfo.Ifnt = fontSelectComboBox_Font.SelectFontNo;
                if (checkEdit_FontStyle.Checked)
                    annInfo.Ifnx = UI.Controls.LanguageConvert.AnnFontShapeConvert(comboBoxEdit_FontStyle.Text);
                if (checkEdit_Height.Checked)
                    annInfo.Height = Convert.ToSingle(spinEdit_Height.Value);
                if (checkEdit_Width.Checked)
                    annInfo.Width = Convert.ToSingle(spinEdit_Width.Value);
                if (checkEdit_Color.Checked)
                    annInfo.Color = colorSelectComboBox_Color.SelectColorNumber;
                if (checkEdit_Space.Checked)
                    annInfo.Space = Convert.ToSingle(spinEdit_Space.Value);
                if (checkEdit_Angle.Checked)
                    annInfo.Angle = Convert.ToSingle(spinEdit_Angle.Value);

                if (checkEdit_Horizontal.Checked)
                    annInfo.IsHzpl = Convert.ToBoolean(imageComboBoxEdit_Horizontal.EditValue);
                if (checkEdit_Bold.Checked)
                    annInfo.Bold = Convert.ToBoolean(imageComboBoxEdit_Bold.EditValue);
                if (checkEdit_Hollow.Checked)
                    annInfo.Hollow = Convert.ToBoolean(imageComboBoxEdit_Hollow.EditValue);
                if (checkEdit_Underline.Checked)
                    annInfo.UnderLine = Convert.ToBoolean(imageComboBoxEdit_Underline.EditValue);
                if (checkEdit_Strikeline.Checked)
                    annInfo.StrikeOut = Convert.ToBoolean(imageComboBoxEdit_Strikeline.EditValue);
                if (checkEdit_Shadow.Checked)
                    annInfo.Shadow = Convert.ToBoolean(imageComboBoxEdit_Shadow.EditValue);
                // Setting the mode clears the other flag, so Back and OutLine are never both true
                // afterwards. Choosing none (0) clears both flags.
                if (checkEdit_BackgroudOrOutline.Checked)
                {
                    int backOrOutline = UI.Controls.LanguageConvert.BGOrContourConvert(comboBoxEdit_BackgroudOrOutline.Text);
                    annInfo.Back = (backOrOutline == 1);
                    annInfo.OutLine = (backOrOutline == 2);
                }


                // This branch reads annInfo.Back after the mode may have been rewritten just
                // above, so the details go to the new mode. For example, an annotation in outline
                // mode switched to background with BackColor ticked gets Back=true, OutLine=false
                // and BackClr from the background picker. If the annotation ends in mode 0,
                // BackExp and BackClr are left untouched.
                if (annInfo.Back)
                {
                    if (checkEdit_BackExp.Checked)
                        annInfo.BackExp = UI.Controls.LanguageConvert.BackGroudExpConvert(comboBoxEdit_BackExp.Text);
                    if (checkEdit_BackColor.Checked)
                        annInfo.BackClr = colorSelectComboBox_BackColor.SelectColorNumber;
                }
                else if (annInfo.OutLine)
                {
                    // The outline width is stored in the same BackExp field that holds the
                    // background expansion in background mode.
                    if (checkEdit_OutlineWidth.Checked)
                        annInfo.BackExp = Convert.ToSingle(comboBoxEdit_OutlineWidth.Text);
                    if (checkEdit_OutlineColor.Checked)
                        annInfo.BackClr = colorSelectComboBox_OutlineColor.SelectColorNumber;
                }
            }
        }

        #endregion


        #region  事件

        //checkEdit的状态修改触发
        private void annCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // All the attribute check boxes share this handler, which enables or disables only the
            // editor paired with the box that changed.
            DevExpress.XtraEditors.CheckEdit edit = sender as DevExpress.XtraEditors.CheckEdit;
            // checkEdit_BackgroudOrOutline has no branch here, so ticking it never changes whether
            // the mode combo is enabled. A sender that is not a CheckEdit becomes null and matches
            // nothing.
            if (edit == checkEdit_Font)
                fontSelectComboBox_Font.Enabled = edit.Checked;
            else if (edit == checkEdit_FontStyle)
                comboBoxEdit_FontStyle.Enabled = edit.Checked;
            else if (edit == checkEdit_Height)
                spinEdit_Height.Enabled = edit.Checked;
            else if (edit == checkEdit_Width)
                spinEdit_Width.Enabled = edit.Checked;
            else if (edit == checkEdit_Color)
                colorSelectComboBox_Color.Enabled = edit.Checked;
            else if (edit == checkEdit_Space)
                spinEdit_Space.Enabled = edit.Checked;
            else if (edit == checkEdit_Angle)
                spinEdit_Angle.Enabled = edit.Checked;
            else if (edit == checkEdit_Horizontal)
                imageComboBoxEdit_Horizontal.Enabled = edit.Checked;
            else if (edit == checkEdit_Bold)
                imageComboBoxEdit_Bold.Enabled = edit.Checked;
            else if (edit == checkEdit_Hollow)
                imageComboBoxEdit_Hollow.Enabled = edit.Checked;
            else if (edit == checkEdit_Underline)
                imageComboBoxEdit_Underline.Enabled = edit.Checked;
            else if (edit == checkEdit_Strikeline)
                imageComboBoxEdit_Strikeline.Enabled = edit.Checked;
            else if (edit == checkEdit_Shadow)
                imageComboBoxEdit_Shadow.Enabled = edit.Checked;
            else if (edit == checkEdit_BackExp)
                comboBoxEdit_BackExp.Enabled = edit.Checked;
            else if (edit == checkEdit_BackColor)
                colorSelectComboBox_BackColor.Enabled = edit.Checked;
            else if (edit == checkEdit_OutlineWidth)
                comboBoxEdit_OutlineWidth.Enabled = edit.Checked;
            else if (edit == checkEdit_OutlineColor)
                colorSelectComboBox_OutlineColor.Enabled = edit.Checked;
        }

        //底图或底线改变
        private void comboBoxEdit_BackgroudOrOutline_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index follows the item order set in the constructor: 1 shows only the background
            // panel, 2 shows only the outline panel, and 0 or -1 (no selection) hides both.
            int backOrOutline = comboBoxEdit_BackgroudOrOutline.SelectedIndex;
            panelControl_Back.Visible = backOrOutline == 1;
            panelControl_Counter.Visible = backOrOutline == 2;
        }

        #endregion
    }
}
