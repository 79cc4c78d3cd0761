/*
 * A user control for choosing which line-style attributes to change and their new values, then
 * testing and applying them to LinInfo objects. The constructor fills the combo lists, binds the
 * symbol and colour pickers to the layer's system library, and preloads the editors from the
 * default object info. That info is reached through the map's contents view. Each check box is
 * paired with one editor: linCheckEdit_CheckedChanged enables that editor, LinInfoModifyFlag
 * reports which boxes are ticked, NeedModify compares a LinInfo with the ticked values, and Modify
 * writes them into it. All editors are created in InitializeComponent, so nothing may touch them
 * before it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.Desktop.UI.Controls;
using RalteTec.UI.Controls;
using Properties = RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 线修改属性控件
    /// </summary>
    internal partial class ModifyLinInfo : XtraUserControl
    {
        // 传入的图层
        private VectorLayer vLayer;

        // 默认线参数
        private LinInfo initLinInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="app"></param>
        /// <param name="vLayer"></param>
        public ModifyLinInfo(PluginEngine.IApplication app, VectorLayer vLayer)
        {
            // Must come first, because every control filled or read below is created here.
            this.InitializeComponent();
            // NeedModify and Modify turn the selected text back into a head type through
            // LanguageConvert, so these item texts and the converter's strings must stay in step.
            this.comboBoxEdit_LinHead.Properties.Items.AddRange(new string[] { Properties.Resources.String_RoundHead, Properties.Resources.String_FlatHead });
            //如果是6X文件则不加平方头
            if (vLayer != null && !(vLayer.Parent is FileLayer6x))
            {
                // The third head option is added only for a non-null layer whose parent is not a
                // FileLayer6x; with a null layer the list keeps just the round and flat entries.
                this.comboBoxEdit_LinHead.Properties.Items.Add(Properties.Resources.String_SquareHead);
            }
            this.comboBoxEdit_LinCorner.Properties.Items.AddRange(new string[] { Properties.Resources.String_Round, Properties.Resources.String_Square1, Properties.Resources.String_Butt });
            this.comboBoxEdit_LinAdjust.Properties.Items.AddRange(new string[] { Properties.Resources.String_BreakLin, Properties.Resources.String_SmoothLin, Properties.Resources.String_NoAdjust });
            this.comboBoxEdit_LinGenerate.Properties.Items.AddRange(new string[] { Properties.Resources.String_ByPoint, Properties.Resources.String_ByRule });

            // gInfo starts as an empty LinInfo because GetDefObjInfo takes it by ref; the null
            // check after that call covers the case where no default comes back.
            GeomInfo gInfo = new LinInfo();
            ////传入的对象
            this.vLayer = vLayer;
            // Only a line layer gets its pickers initialised and its defaults loaded; any other
            // layer keeps the designer values (colour number 0, symbol 1 with sub number 0) and
            // the combo fallbacks at the end.
            if (this.vLayer != null && this.vLayer.GeometryType == RalteTec.GeoObjects.GeomType.GeomLin)
            {
                Guid libGuid = vLayer.SysLibrary.Guid;
                // The symbol button is bound to the layer's library GUID and limited to line
                // symbol types.
                this.symbolSelectButton_LinSignNo.Init(libGuid, RalteTec.GeoMap.SymbolGeomType.LinType);

                this.colorSelectComboBox_LinColor.Init(libGuid, null, true);
                this.colorSelectComboBox_LinColor1.Init(libGuid, null, true);
                this.colorSelectComboBox_LinColor2.Init(libGuid, null, true);

                // Starting colour numbers 1, 2 and 3, used only when no default LinInfo is found
                // below.
                this.colorSelectComboBox_LinColor.SelectColorNumber = 1;
                this.colorSelectComboBox_LinColor1.SelectColorNumber = 2;
                this.colorSelectComboBox_LinColor2.SelectColorNumber = 3;

                // The map is needed only for its Handle, which builds the key of its contents
                // view.
                RalteTec.GeoMap.Map map = UMParamByParam.GetMap(this.vLayer);
                //获取默认对象属性
                if (app != null)
                {
                    //先根据文档句柄（字符串）获取文档目录视图
                    RalteTec.PluginEngine.IContentsView contentsView;
                    // The key is the map handle string followed by "$MapView"; when no entry
                    // matches, TryGetValue leaves contentsView null.
                    app.PluginContainer.ContentsViews.TryGetValue(map.Handle.ToString() + "$MapView", out contentsView);

                    //如果获取失败，则使用当前激活的目录视图
                    if (null == contentsView)
                    {
                        // The "as" cast yields null when the active view is not a map view, and
                        // then the type test below fails and no defaults are read.
                        contentsView = app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView;
                    }

                    if (contentsView is RalteTec.PluginEngine.IMapContentsView)
                    {
                        RalteTec.GeoObjects.Att.Record record = new RalteTec.GeoObjects.Att.Record();
                        (contentsView as RalteTec.PluginEngine.IMapContentsView).MapControl.GisEnvironment.GetDefObjInfo(ref gInfo,ref record);
                        if (null != gInfo)
                        {
                            // initLinInfo stays null when the default info is some other GeomInfo
                            // type, which skips the editor preload; Ovprnt is still taken from
                            // gInfo on the next line.
                            initLinInfo = gInfo as LinInfo;
                            //输出覆盖
                            imageComboBoxEdit_Ovrpnt.SelectedItem = gInfo.Ovprnt;
                        }
                    }
                }

                // Null when app is null, when no map contents view was found, or when the defaults
                // are not a LinInfo.
                if (initLinInfo != null)
                {
                    // The symbol number and sub number come from LinStyID and LibID, the same pair
                    // Modify writes back.
                    this.symbolSelectButton_LinSignNo.SelectSymbolNumber = initLinInfo.LinStyID;
                    this.symbolSelectButton_LinSignNo.SelectSymbolSubNumber = initLinInfo.LibID;
                    // OutClr and OutPenW are indexed 0 to 2 here, so the default LinInfo must
                    // carry at least three colours and three widths.
                    this.colorSelectComboBox_LinColor.SelectColorNumber = initLinInfo.OutClr[0];
                    this.colorSelectComboBox_LinColor1.SelectColorNumber = initLinInfo.OutClr[1];
                    this.colorSelectComboBox_LinColor2.SelectColorNumber = initLinInfo.OutClr[2];
                    this.spinEdit_Width.Value = (Decimal)initLinInfo.OutPenW[0];
                    this.spinEdit_VariableWidth1.Value = (Decimal)initLinInfo.OutPenW[1];
                    this.spinEdit_VariableWidth2.Value = (Decimal)initLinInfo.OutPenW[2];
                    // Each enum is shown as text through LanguageConvert; if that text is not one
                    // of the items, the selected index stays -1 and the fallback below applies.
                    this.comboBoxEdit_LinHead.Text = RalteTec.UI.Controls.LanguageConvert.LinHeadTypeConvert(initLinInfo.HeadType);
                    this.comboBoxEdit_LinCorner.Text = RalteTec.UI.Controls.LanguageConvert.LinJointTypeConvert(initLinInfo.JointType);
                    this.comboBoxEdit_LinAdjust.Text = RalteTec.UI.Controls.LanguageConvert.LinAdjustTypeConvert(initLinInfo.AdjustFlg);
                    this.comboBoxEdit_LinGenerate.Text = RalteTec.UI.Controls.LanguageConvert.LinStyleMakeTypeConvert(initLinInfo.MakeMethod);
                    this.spinEdit_LinScaleX.Value = (Decimal)initLinInfo.XScale;
                    this.spinEdit_LinScaleY.Value = (Decimal)initLinInfo.YScale;
                }
            }

            // Any combo still without a selection gets its first item; for example, on a non-line
            // layer the head combo shows the round head entry.
            if (comboBoxEdit_LinHead.SelectedIndex == -1)
            {
                comboBoxEdit_LinHead.SelectedIndex = 0;
            }

            if (comboBoxEdit_LinCorner.SelectedIndex == -1)
            {
                comboBoxEdit_LinCorner.SelectedIndex = 0;
            }

            if (comboBoxEdit_LinAdjust.SelectedIndex == -1)
            {
                comboBoxEdit_LinAdjust.SelectedIndex = 0;
            }

            if (comboBoxEdit_LinGenerate.SelectedIndex == -1)
            {
                comboBoxEdit_LinGenerate.SelectedIndex = 0;
            }
        }

        #region 属性
        // 是否修改了条件
        public bool IsModifyCondition
        {
            // True as soon as any one of the fourteen check boxes is ticked, false when none are.
            get
            {
                return this.checkEdit_LinSignNo.Checked
                        || this.checkEdit_LinColor.Checked || this.checkEdit_LinColor1.Checked
                        || this.checkEdit_LinColor2.Checked || this.checkEdit_Width.Checked
                        || this.checkEdit_VariableWidth1.Checked || this.checkEdit_VariableWidth2.Checked
                        || this.checkEdit_LinHead.Checked || this.checkEdit_LinCorner.Checked
                        || this.checkEdit_LinAdjust.Checked || this.checkEdit_LinGenerate.Checked
                        || this.checkEdit_LinScaleX.Checked || this.checkEdit_LinScaleY.Checked
                        || this.checkEdit_Ovrpnt.Checked;
            }
        }

        /// <summary>
        /// 线修改标记
        /// </summary>
        public LinInfoFlag LinInfoModifyFlag
        {
            get
            {
                // The single symbol box drives both SymID and LibID, because one picker supplies
                // both numbers. The colour and width boxes are shifted by one in name:
                // checkEdit_LinColor maps to OutPenColor1, checkEdit_LinColor1 to OutPenColor2,
                // checkEdit_LinColor2 to OutPenColor3, and the widths follow the same pattern.
                LinInfoFlag flag = new LinInfoFlag()
                {
                    SymID = this.checkEdit_LinSignNo.Checked,
                    LibID = this.checkEdit_LinSignNo.Checked,
                    OutPenColor1 = this.checkEdit_LinColor.Checked,
                    OutPenColor2 = this.checkEdit_LinColor1.Checked,
                    OutPenColor3 = this.checkEdit_LinColor2.Checked,
                    OutPenWidth1 = this.checkEdit_Width.Checked,
                    OutPenWidth2 = this.checkEdit_VariableWidth1.Checked,
                    OutPenWidth3 = this.checkEdit_VariableWidth2.Checked,
                    HeadType = this.checkEdit_LinHead.Checked,
                    JointType = this.checkEdit_LinCorner.Checked,
                    AdjustFlag = this.checkEdit_LinAdjust.Checked,
                    MakeMethod = this.checkEdit_LinGenerate.Checked,
                    XScale = this.checkEdit_LinScaleX.Checked,
                    YScale = this.checkEdit_LinScaleY.Checked,
                    Ovprnt=this.checkEdit_Ovrpnt.Checked
                };

                return flag;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 需要修改吗？
        /// </summary>
        /// <param name="linInfo"></param>
        /// <returns></returns>
        public bool NeedModify(LinInfo linInfo)
        {
            // The result stays true for a null linInfo and when every ticked attribute already
            // equals its editor value; it turns false on the first ticked attribute that differs.
            bool flag = true;

            if (null != linInfo)
            {
                if (null != linInfo)
                {
                    //修改符号
                    if (this.checkEdit_LinSignNo.Checked && (linInfo.LinStyID != this.symbolSelectButton_LinSignNo.SelectSymbolNumber
                        || linInfo.LibID != this.symbolSelectButton_LinSignNo.SelectSymbolSubNumber))
                    {
                        // The else-if chain stops at the first mismatch. For example, with the
                        // symbol box ticked, LinStyID 5 against a picker number of 7 returns false
                        // without checking colours or widths.
                        flag = false;
                    }
                    else if (this.checkEdit_LinColor.Checked && linInfo.OutClr[0] != this.colorSelectComboBox_LinColor.SelectColorNumber)
                    {
                        flag = false;
                    }
                    else if (this.checkEdit_LinColor1.Checked && linInfo.OutClr[1] != this.colorSelectComboBox_LinColor1.SelectColorNumber)
                    {
                        flag = false;
                    }
                    else if (this.checkEdit_LinColor2.Checked && linInfo.OutClr[2] != this.colorSelectComboBox_LinColor2.SelectColorNumber)
                    {
                        flag = false;
                    }
                    else if (this.checkEdit_Width.Checked && linInfo.OutPenW[0] != Convert.ToSingle(this.spinEdit_Width.Value))
                    {
                        // Widths are compared as floats after converting the spin decimal, so the
                        // match is exact float equality.
                        flag = false;
                    }
                    else if (this.checkEdit_VariableWidth1.Checked && linInfo.OutPenW[1] != Convert.ToSingle(this.spinEdit_VariableWidth1.Value))
                    {
                        flag = false;
                    }
                    else if (this.checkEdit_VariableWidth2.Checked && linInfo.OutPenW[2] != Convert.ToSingle(this.spinEdit_VariableWidth2.Value))
                    {
                        flag = false;
                    }
                    else if (this.checkEdit_LinHead.Checked && linInfo.HeadType != RalteTec.UI.Controls.LanguageConvert.LinHeadTypeConvert(this.comboBoxEdit_LinHead.Text))
                    {
                        // The head text is converted back into a head type before comparing, so
                        // the combo text must be one the converter recognises.
                        flag = false;
                    }
                    else if (this.checkEdit_LinCorner.Checked && linInfo.JointType != RalteTec.UI.Controls.LanguageConvert.LinJointTypeConvert(this.comboBoxEdit_LinCorner.Text))
                    {
                        flag = false;
                    }
                    else if (this.checkEdit_LinAdjust.Checked && linInfo.AdjustFlg != RalteTec.UI.Controls.LanguageConvert.LinAdjustTypeConvert(this.comboBoxEdit_LinAdjust.Text))
                    {
                        flag = false;
                    }
                    else if (this.checkEdit_LinGenerate.Checked && linInfo.MakeMethod != RalteTec.UI.Controls.LanguageConvert.LinStyleMakeTypeConvert(this.comboBoxEdit_LinGenerate.Text))
                    {
                        flag = false;
                    }
                    else if (this.checkEdit_LinScaleX.Checked && linInfo.XScale != (float)this.spinEdit_LinScaleX.Value)
                    {
                        // The explicit float cast gives the same single-precision value that
                        // Modify stores through Convert.ToSingle, so a value written by Modify
                        // compares as equal here.
                        flag = false;
                    }
                    else if (this.checkEdit_LinScaleY.Checked && linInfo.YScale != (float)this.spinEdit_LinScaleY.Value)
                    {
                        flag = false;
                    }
                    else if (this.checkEdit_Ovrpnt.Checked && linInfo.Ovprnt != Convert.ToBoolean(this.imageComboBoxEdit_Ovrpnt.EditValue))
                    {
                        // Convert.ToBoolean turns a null EditValue into false, so an empty
                        // overprint combo is treated as "off".
                        flag = false;
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="linInfo"></param>
        public void Modify(ref LinInfo linInfo)
        {
            // A null linInfo is left as it is; otherwise only the ticked attributes are
            // overwritten.
            if (null != linInfo)
            {
                if (this.checkEdit_LinSignNo.Checked)
                {
                    linInfo.LinStyID = this.symbolSelectButton_LinSignNo.SelectSymbolNumber;
                    linInfo.LibID = this.symbolSelectButton_LinSignNo.SelectSymbolSubNumber;
                }

                if (this.checkEdit_LinColor.Checked)
                {
                    // A new three-element array is built each time, keeping the other two entries.
                    // With OutClr {4,5,6}, where the first and third boxes are ticked and the
                    // pickers hold 9 and 8, the first step gives {9,5,6} and the later step gives
                    // {9,5,8}.
                    linInfo.OutClr = new Int32[] { this.colorSelectComboBox_LinColor.SelectColorNumber, linInfo.OutClr[1], linInfo.OutClr[2] };
                }

                if (this.checkEdit_LinColor1.Checked)
                {
                    linInfo.OutClr = new Int32[] { linInfo.OutClr[0], this.colorSelectComboBox_LinColor1.SelectColorNumber, linInfo.OutClr[2] };
                }

                if (this.checkEdit_LinColor2.Checked)
                {
                    linInfo.OutClr = new Int32[] { linInfo.OutClr[0], linInfo.OutClr[1], this.colorSelectComboBox_LinColor2.SelectColorNumber };
                }

                if (this.checkEdit_Width.Checked)
                {
                    // Widths are rebuilt the same way; the spin decimal is narrowed to float, and
                    // the two untouched slots are copied from the current array.
                    linInfo.OutPenW = new Single[] { Convert.ToSingle(this.spinEdit_Width.Value), linInfo.OutPenW[1], linInfo.OutPenW[2] };
                }

                if (this.checkEdit_VariableWidth1.Checked)
                {
                    linInfo.OutPenW = new Single[] { linInfo.OutPenW[0], Convert.ToSingle(this.spinEdit_VariableWidth1.Value), linInfo.OutPenW[2] };
                }

                if (this.checkEdit_VariableWidth2.Checked)
                {
                    linInfo.OutPenW = new Single[] { linInfo.OutPenW[0], linInfo.OutPenW[1], Convert.ToSingle(this.spinEdit_VariableWidth2.Value) };
                }

                if (this.checkEdit_LinHead.Checked)
                {
                    // The head type is read back from the combo text, which the constructor's
                    // fallback keeps on a valid item.
                    linInfo.HeadType = RalteTec.UI.Controls.LanguageConvert.LinHeadTypeConvert(this.comboBoxEdit_LinHead.Text);
                }


                if (this.checkEdit_LinCorner.Checked)
                {
                    linInfo.JointType = RalteTec.UI.Controls.LanguageConvert.LinJointTypeConvert(this.comboBoxEdit_LinCorner.Text);
                }

                if (this.checkEdit_LinAdjust.Checked)
                {
                    linInfo.AdjustFlg = RalteTec.UI.Controls.LanguageConvert.LinAdjustTypeConvert(this.comboBoxEdit_LinAdjust.Text);
                }

                if (this.checkEdit_LinGenerate.Checked)
                {
                    linInfo.MakeMethod = RalteTec.UI.Controls.LanguageConvert.LinStyleMakeTypeConvert(this.comboBoxEdit_LinGenerate.Text);
                }

                if (this.checkEdit_LinScaleX.Checked)
                {
                    // The X and Y scales are written as floats converted from the spin decimals,
                    // matching how NeedModify compares them.
                    linInfo.XScale = Convert.ToSingle(this.spinEdit_LinScaleX.Value);
                }

                if (this.checkEdit_LinScaleY.Checked)
                {
                    linInfo.YScale = Convert.ToSingle(this.spinEdit_LinScaleY.Value);
                }
                if (this.checkEdit_Ovrpnt.Checked)
                {
                    // A null EditValue becomes false, the same rule NeedModify uses.
                    linInfo.Ovprnt = Convert.ToBoolean(this.imageComboBoxEdit_Ovrpnt.EditValue);
                }
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 启用控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The designer wires every check box's CheckedChanged to this one handler, so the
            // sender tells which editor to switch.
            CheckEdit checkEdit = sender as DevExpress.XtraEditors.CheckEdit;

            // Matching is by reference against each field, and each branch makes its editor's
            // Enabled follow the box's Checked state.
            if (checkEdit == this.checkEdit_LinSignNo)
            {
                // The symbol picker can be used only while its box is ticked, and Modify reads it
                // only in that case.
                this.symbolSelectButton_LinSignNo.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_LinColor)
            {
                this.colorSelectComboBox_LinColor.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_LinColor1)
            {
                this.colorSelectComboBox_LinColor1.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_LinColor2)
            {
                this.colorSelectComboBox_LinColor2.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_Width)
            {
                this.spinEdit_Width.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_VariableWidth1)
            {
                this.spinEdit_VariableWidth1.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_VariableWidth2)
            {
                this.spinEdit_VariableWidth2.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_LinHead)
            {
                this.comboBoxEdit_LinHead.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_LinCorner)
            {
                this.comboBoxEdit_LinCorner.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_LinAdjust)
            {
                this.comboBoxEdit_LinAdjust.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_LinGenerate)
            {
                this.comboBoxEdit_LinGenerate.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_LinScaleX)
            {
                this.spinEdit_LinScaleX.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_LinScaleY)
            {
                this.spinEdit_LinScaleY.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_Ovrpnt)
            {
                // The overprint combo has its own box, as does each of the other twelve editors
                // above.
                this.imageComboBoxEdit_Ovrpnt.Enabled = checkEdit.Checked;
            }
        }
        #endregion
    }
}
