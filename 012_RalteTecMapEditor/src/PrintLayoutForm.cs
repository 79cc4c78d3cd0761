/*
 * Runs a modal dialog that sets up a printer, page orientation, paper size, paper source and page
 * margins, and places a rectangular map layout on the page. Two flags hold the shared state:
 * isUpdating stops event handlers from re-entering while the code itself writes into controls, and
 * printer holds the one Printer that every paper, margin and orientation query reads. Choosing a
 * printer builds a new Printer, copies the old settings into it, then fills the paper and source
 * lists. Margin edits are checked against the paper size and clamped to the printer's minimums.
 * The scale is recomputed from the layout size against the map's data extent. The preview panel
 * redraws the paper, margin and layout rectangles, and Ctrl plus left drag moves the layout
 * offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using Color = System.Drawing.Color;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// A fixed-size dialog with two tabs: printer and page settings on the first, layout size,
    /// offset and preview on the second. Callers read Printer and PrintRange after it closes, and
    /// both are also settable before it is shown.
    /// </summary>
    internal class PrintLayoutForm : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_MapWidth;
        private DevExpress.XtraEditors.TextEdit textEdit_MapHeight;
        private DevExpress.XtraEditors.TextEdit textEdit_MapScale;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Middle;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_AdjustByPaper;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MapSize;
        private DevExpress.XtraEditors.LabelControl mapScaleLabel;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Vertical;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Horizontal;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_PaperType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Paper;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_PrinterName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl paperTypeLabel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_State;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PrinterProperty;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_Direction;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_DirectionMargin;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Bottom;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Right;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Left;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Top;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private System.Windows.Forms.Panel panel_Layout;
        private System.Windows.Forms.Panel panel_Margin;
        private System.Windows.Forms.Panel panel_Paper;
        private System.Windows.Forms.Panel panel_Preview;
        private DevExpress.XtraEditors.LabelControl labelControl_PaperWidth;
        private DevExpress.XtraEditors.LabelControl labelControl_PaperHeight;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.TextEdit textEdit_MapDataWidth;
        private DevExpress.XtraEditors.TextEdit textEdit_MapDataHeight;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private RalteTec.PlugUtility.StrapControl strapControl_Split;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Turn;
        private DevExpress.XtraEditors.TextEdit textEdit_MapYOffset;
        private DevExpress.XtraEditors.TextEdit textEdit_MapXOffset;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        /// <summary>
        /// Map whose Range gives the data extent that the scale and the read-only data size boxes
        /// are derived from.
        /// </summary>
        private Map map;
        /// <summary>
        /// Re-entrancy guard: while true, the change handlers skip their cascading work, so code
        /// that writes into several linked editors does not trigger recalculation for each write.
        /// </summary>
        private bool isUpdating;
        /// <summary>
        /// Pen colours for the paper outline, the dashed margin outline and the layout outline;
        /// each is shared by its legend panel and by the preview drawing.
        /// </summary>
        private Color colorPaper;
        private Color colorMargin;
        private Color colorLayout;
        /// <summary>
        /// Current printer; it is replaced and the old one disposed when another printer name is
        /// chosen or when the Printer property is set to a different object.
        /// </summary>
        private Printer printer;
        /// <summary>
        /// True between a Ctrl plus left press on the preview and the mouse release; only while it
        /// is set does mouse movement drag the layout.
        /// </summary>
        private bool isCapture;
        /// <summary>
        /// Last mouse position in preview panel pixels; each move measures from it and then
        /// overwrites it, so the offset grows step by step rather than from the first press.
        /// </summary>
        private Point ptDown;

        /// <summary>
        /// Disposes the designer component container when disposing; the Printer held in printer is
        /// not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗口代码

        /// <summary>
        /// Designer-built control tree: it creates the editors, applies localised resources and
        /// wires every change, click, paint and mouse handler used below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintLayoutForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Turn = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_MapYOffset = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_MapWidth = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_MapXOffset = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_MapHeight = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_MapScale = new DevExpress.XtraEditors.TextEdit();
            this.buttonEdit_Middle = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEdit_AdjustByPaper = new DevExpress.XtraEditors.ButtonEdit();
            this.comboBoxEdit_MapSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.mapScaleLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_State = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_PrinterProperty = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_PrinterName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Horizontal = new DevExpress.XtraEditors.CheckEdit();
            this.strapControl_Split = new RalteTec.PlugUtility.StrapControl();
            this.pictureEdit_Direction = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit_DirectionMargin = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Bottom = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_Vertical = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Right = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Left = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_PaperType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_Top = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_Paper = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.paperTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.panel_Preview = new System.Windows.Forms.Panel();
            this.panel_Paper = new System.Windows.Forms.Panel();
            this.panel_Layout = new System.Windows.Forms.Panel();
            this.panel_Margin = new System.Windows.Forms.Panel();
            this.labelControl_PaperWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_PaperHeight = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_MapDataWidth = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_MapDataHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapYOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapXOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Middle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_AdjustByPaper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MapSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PrinterName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Horizontal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strapControl_Split)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Direction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_DirectionMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Bottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Vertical.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Right.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Left.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PaperType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Top.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Paper.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapDataWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapDataHeight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.simpleButton_Turn);
            this.groupControl3.Controls.Add(this.textEdit_MapYOffset);
            this.groupControl3.Controls.Add(this.textEdit_MapWidth);
            this.groupControl3.Controls.Add(this.textEdit_MapXOffset);
            this.groupControl3.Controls.Add(this.textEdit_MapHeight);
            this.groupControl3.Controls.Add(this.textEdit_MapScale);
            this.groupControl3.Controls.Add(this.buttonEdit_Middle);
            this.groupControl3.Controls.Add(this.buttonEdit_AdjustByPaper);
            this.groupControl3.Controls.Add(this.comboBoxEdit_MapSize);
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Controls.Add(this.mapScaleLabel);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Controls.Add(this.labelControl15);
            this.groupControl3.Controls.Add(this.labelControl9);
            this.groupControl3.Controls.Add(this.labelControl10);
            this.groupControl3.Name = "groupControl3";
            // 
            // simpleButton_Turn
            // 
            resources.ApplyResources(this.simpleButton_Turn, "simpleButton_Turn");
            this.simpleButton_Turn.Name = "simpleButton_Turn";
            this.simpleButton_Turn.Click += new System.EventHandler(this.simpleButton_Turn_Click);
            // 
            // textEdit_MapYOffset
            // 
            resources.ApplyResources(this.textEdit_MapYOffset, "textEdit_MapYOffset");
            this.textEdit_MapYOffset.Name = "textEdit_MapYOffset";
            this.textEdit_MapYOffset.Properties.Mask.EditMask = resources.GetString("textEdit_MapYOffset.Properties.Mask.EditMask");
            this.textEdit_MapYOffset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_MapYOffset.Properties.Mask.MaskType")));
            this.textEdit_MapYOffset.EditValueChanged += new System.EventHandler(this.textEdit_MapYOffset_EditValueChanged);
            this.textEdit_MapYOffset.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Numeric_EditValueChanging);
            // 
            // textEdit_MapWidth
            // 
            resources.ApplyResources(this.textEdit_MapWidth, "textEdit_MapWidth");
            this.textEdit_MapWidth.Name = "textEdit_MapWidth";
            this.textEdit_MapWidth.Properties.Mask.EditMask = resources.GetString("textEdit_MapWidth.Properties.Mask.EditMask");
            this.textEdit_MapWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_MapWidth.Properties.Mask.MaskType")));
            this.textEdit_MapWidth.EditValueChanged += new System.EventHandler(this.textEdit_HeightWidth_EditValueChanged);
            this.textEdit_MapWidth.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Numeric_EditValueChanging);
            // 
            // textEdit_MapXOffset
            // 
            resources.ApplyResources(this.textEdit_MapXOffset, "textEdit_MapXOffset");
            this.textEdit_MapXOffset.Name = "textEdit_MapXOffset";
            this.textEdit_MapXOffset.Properties.Mask.EditMask = resources.GetString("textEdit_MapXOffset.Properties.Mask.EditMask");
            this.textEdit_MapXOffset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_MapXOffset.Properties.Mask.MaskType")));
            this.textEdit_MapXOffset.EditValueChanged += new System.EventHandler(this.textEdit_MapXOffset_EditValueChanged);
            this.textEdit_MapXOffset.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Numeric_EditValueChanging);
            // 
            // textEdit_MapHeight
            // 
            resources.ApplyResources(this.textEdit_MapHeight, "textEdit_MapHeight");
            this.textEdit_MapHeight.Name = "textEdit_MapHeight";
            this.textEdit_MapHeight.Properties.Mask.EditMask = resources.GetString("textEdit_MapHeight.Properties.Mask.EditMask");
            this.textEdit_MapHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_MapHeight.Properties.Mask.MaskType")));
            this.textEdit_MapHeight.EditValueChanged += new System.EventHandler(this.textEdit_HeightWidth_EditValueChanged);
            this.textEdit_MapHeight.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Numeric_EditValueChanging);
            // 
            // textEdit_MapScale
            // 
            resources.ApplyResources(this.textEdit_MapScale, "textEdit_MapScale");
            this.textEdit_MapScale.Name = "textEdit_MapScale";
            this.textEdit_MapScale.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_MapScale.Properties.Mask.MaskType")));
            this.textEdit_MapScale.EditValueChanged += new System.EventHandler(this.textEdit_MapScale_EditValueChanged);
            this.textEdit_MapScale.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Numeric_EditValueChanging);
            // 
            // buttonEdit_Middle
            // 
            resources.ApplyResources(this.buttonEdit_Middle, "buttonEdit_Middle");
            this.buttonEdit_Middle.Name = "buttonEdit_Middle";
            this.buttonEdit_Middle.Properties.AllowFocused = false;
            this.buttonEdit_Middle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEdit_Middle.Properties.Buttons"))), resources.GetString("buttonEdit_Middle.Properties.Buttons1"), ((int)(resources.GetObject("buttonEdit_Middle.Properties.Buttons2"))), ((bool)(resources.GetObject("buttonEdit_Middle.Properties.Buttons3"))), ((bool)(resources.GetObject("buttonEdit_Middle.Properties.Buttons4"))), ((bool)(resources.GetObject("buttonEdit_Middle.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonEdit_Middle.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("buttonEdit_Middle.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), ((DevExpress.Utils.AppearanceObject)(serializableAppearanceObject1)), resources.GetString("buttonEdit_Middle.Properties.Buttons8"), resources.GetObject("buttonEdit_Middle.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("buttonEdit_Middle.Properties.Buttons10"))), ((bool)(resources.GetObject("buttonEdit_Middle.Properties.Buttons11"))))});
            this.buttonEdit_Middle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_Middle.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Middle_ButtonClick);
            // 
            // buttonEdit_AdjustByPaper
            // 
            resources.ApplyResources(this.buttonEdit_AdjustByPaper, "buttonEdit_AdjustByPaper");
            this.buttonEdit_AdjustByPaper.Name = "buttonEdit_AdjustByPaper";
            this.buttonEdit_AdjustByPaper.Properties.AllowFocused = false;
            this.buttonEdit_AdjustByPaper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEdit_AdjustByPaper.Properties.Buttons"))), resources.GetString("buttonEdit_AdjustByPaper.Properties.Buttons1"), ((int)(resources.GetObject("buttonEdit_AdjustByPaper.Properties.Buttons2"))), ((bool)(resources.GetObject("buttonEdit_AdjustByPaper.Properties.Buttons3"))), ((bool)(resources.GetObject("buttonEdit_AdjustByPaper.Properties.Buttons4"))), ((bool)(resources.GetObject("buttonEdit_AdjustByPaper.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonEdit_AdjustByPaper.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("buttonEdit_AdjustByPaper.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), ((DevExpress.Utils.AppearanceObject)(serializableAppearanceObject2)), resources.GetString("buttonEdit_AdjustByPaper.Properties.Buttons8"), resources.GetObject("buttonEdit_AdjustByPaper.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("buttonEdit_AdjustByPaper.Properties.Buttons10"))), ((bool)(resources.GetObject("buttonEdit_AdjustByPaper.Properties.Buttons11"))))});
            this.buttonEdit_AdjustByPaper.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_AdjustByPaper.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_AdjustByPaper_ButtonClick);
            // 
            // comboBoxEdit_MapSize
            // 
            resources.ApplyResources(this.comboBoxEdit_MapSize, "comboBoxEdit_MapSize");
            this.comboBoxEdit_MapSize.Name = "comboBoxEdit_MapSize";
            this.comboBoxEdit_MapSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_MapSize.Properties.Buttons"))))});
            this.comboBoxEdit_MapSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_MapSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_MapSize_SelectedIndexChanged);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // mapScaleLabel
            // 
            resources.ApplyResources(this.mapScaleLabel, "mapScaleLabel");
            this.mapScaleLabel.Name = "mapScaleLabel";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            this.xtraTabPage1.Controls.Add(this.groupControl5);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl_State);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.simpleButton_PrinterProperty);
            this.groupControl1.Controls.Add(this.comboBoxEdit_PrinterName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // labelControl_State
            // 
            resources.ApplyResources(this.labelControl_State, "labelControl_State");
            this.labelControl_State.Name = "labelControl_State";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // simpleButton_PrinterProperty
            // 
            resources.ApplyResources(this.simpleButton_PrinterProperty, "simpleButton_PrinterProperty");
            this.simpleButton_PrinterProperty.Name = "simpleButton_PrinterProperty";
            this.simpleButton_PrinterProperty.Click += new System.EventHandler(this.simpleButton_PrinterProperty_Click);
            // 
            // comboBoxEdit_PrinterName
            // 
            resources.ApplyResources(this.comboBoxEdit_PrinterName, "comboBoxEdit_PrinterName");
            this.comboBoxEdit_PrinterName.Name = "comboBoxEdit_PrinterName";
            this.comboBoxEdit_PrinterName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_PrinterName.Properties.Buttons"))))});
            this.comboBoxEdit_PrinterName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_PrinterName.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_PrinterName_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // groupControl5
            // 
            resources.ApplyResources(this.groupControl5, "groupControl5");
            this.groupControl5.Controls.Add(this.checkEdit_Horizontal);
            this.groupControl5.Controls.Add(this.strapControl_Split);
            this.groupControl5.Controls.Add(this.pictureEdit_Direction);
            this.groupControl5.Controls.Add(this.pictureEdit_DirectionMargin);
            this.groupControl5.Controls.Add(this.labelControl13);
            this.groupControl5.Controls.Add(this.labelControl12);
            this.groupControl5.Controls.Add(this.spinEdit_Bottom);
            this.groupControl5.Controls.Add(this.checkEdit_Vertical);
            this.groupControl5.Controls.Add(this.spinEdit_Right);
            this.groupControl5.Controls.Add(this.spinEdit_Left);
            this.groupControl5.Controls.Add(this.comboBoxEdit_PaperType);
            this.groupControl5.Controls.Add(this.spinEdit_Top);
            this.groupControl5.Controls.Add(this.comboBoxEdit_Paper);
            this.groupControl5.Controls.Add(this.labelControl5);
            this.groupControl5.Controls.Add(this.labelControl11);
            this.groupControl5.Controls.Add(this.labelControl4);
            this.groupControl5.Controls.Add(this.labelControl3);
            this.groupControl5.Controls.Add(this.paperTypeLabel);
            this.groupControl5.Controls.Add(this.labelControl2);
            this.groupControl5.Name = "groupControl5";
            // 
            // checkEdit_Horizontal
            // 
            resources.ApplyResources(this.checkEdit_Horizontal, "checkEdit_Horizontal");
            this.checkEdit_Horizontal.Name = "checkEdit_Horizontal";
            this.checkEdit_Horizontal.Properties.AutoWidth = true;
            this.checkEdit_Horizontal.Properties.Caption = resources.GetString("checkEdit_Horizontal.Properties.Caption");
            this.checkEdit_Horizontal.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_Horizontal.CheckedChanged += new System.EventHandler(this.checkEdit_Horizontal_CheckedChanged);
            // 
            // strapControl_Split
            // 
            resources.ApplyResources(this.strapControl_Split, "strapControl_Split");
            this.strapControl_Split.Name = "strapControl_Split";
            // 
            // pictureEdit_Direction
            // 
            resources.ApplyResources(this.pictureEdit_Direction, "pictureEdit_Direction");
            this.pictureEdit_Direction.Name = "pictureEdit_Direction";
            this.pictureEdit_Direction.Properties.AllowFocused = false;
            this.pictureEdit_Direction.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit_Direction.Properties.Appearance.BackColor")));
            this.pictureEdit_Direction.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_Direction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit_Direction.Properties.NullText = resources.GetString("pictureEdit_Direction.Properties.NullText");
            this.pictureEdit_Direction.Properties.ShowMenu = false;
            // 
            // pictureEdit_DirectionMargin
            // 
            resources.ApplyResources(this.pictureEdit_DirectionMargin, "pictureEdit_DirectionMargin");
            this.pictureEdit_DirectionMargin.Name = "pictureEdit_DirectionMargin";
            this.pictureEdit_DirectionMargin.Properties.AllowFocused = false;
            this.pictureEdit_DirectionMargin.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit_DirectionMargin.Properties.Appearance.BackColor")));
            this.pictureEdit_DirectionMargin.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_DirectionMargin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit_DirectionMargin.Properties.NullText = resources.GetString("pictureEdit_DirectionMargin.Properties.NullText");
            this.pictureEdit_DirectionMargin.Properties.ShowMenu = false;
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // spinEdit_Bottom
            // 
            resources.ApplyResources(this.spinEdit_Bottom, "spinEdit_Bottom");
            this.spinEdit_Bottom.Name = "spinEdit_Bottom";
            this.spinEdit_Bottom.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Bottom.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Bottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Bottom.Properties.Mask.EditMask = resources.GetString("spinEdit_Bottom.Properties.Mask.EditMask");
            this.spinEdit_Bottom.EditValueChanged += new System.EventHandler(this.spinEdit_Margin_EditValueChanged);
            this.spinEdit_Bottom.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Margin_EditValueChanging);
            // 
            // checkEdit_Vertical
            // 
            resources.ApplyResources(this.checkEdit_Vertical, "checkEdit_Vertical");
            this.checkEdit_Vertical.Name = "checkEdit_Vertical";
            this.checkEdit_Vertical.Properties.AutoWidth = true;
            this.checkEdit_Vertical.Properties.Caption = resources.GetString("checkEdit_Vertical.Properties.Caption");
            this.checkEdit_Vertical.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_Vertical.CheckedChanged += new System.EventHandler(this.checkEdit_Vertical_CheckedChanged);
            // 
            // spinEdit_Right
            // 
            resources.ApplyResources(this.spinEdit_Right, "spinEdit_Right");
            this.spinEdit_Right.Name = "spinEdit_Right";
            this.spinEdit_Right.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Right.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Right.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Right.Properties.Mask.EditMask = resources.GetString("spinEdit_Right.Properties.Mask.EditMask");
            this.spinEdit_Right.EditValueChanged += new System.EventHandler(this.spinEdit_Margin_EditValueChanged);
            this.spinEdit_Right.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Margin_EditValueChanging);
            // 
            // spinEdit_Left
            // 
            resources.ApplyResources(this.spinEdit_Left, "spinEdit_Left");
            this.spinEdit_Left.Name = "spinEdit_Left";
            this.spinEdit_Left.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Left.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Left.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Left.Properties.Mask.EditMask = resources.GetString("spinEdit_Left.Properties.Mask.EditMask");
            this.spinEdit_Left.EditValueChanged += new System.EventHandler(this.spinEdit_Margin_EditValueChanged);
            this.spinEdit_Left.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Margin_EditValueChanging);
            // 
            // comboBoxEdit_PaperType
            // 
            resources.ApplyResources(this.comboBoxEdit_PaperType, "comboBoxEdit_PaperType");
            this.comboBoxEdit_PaperType.Name = "comboBoxEdit_PaperType";
            this.comboBoxEdit_PaperType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_PaperType.Properties.Buttons"))))});
            this.comboBoxEdit_PaperType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_PaperType.SelectedValueChanged += new System.EventHandler(this.comboBoxEdit_PaperType_SelectedValueChanged);
            // 
            // spinEdit_Top
            // 
            resources.ApplyResources(this.spinEdit_Top, "spinEdit_Top");
            this.spinEdit_Top.Name = "spinEdit_Top";
            this.spinEdit_Top.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Top.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Top.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Top.Properties.Mask.EditMask = resources.GetString("spinEdit_Top.Properties.Mask.EditMask");
            this.spinEdit_Top.EditValueChanged += new System.EventHandler(this.spinEdit_Margin_EditValueChanged);
            this.spinEdit_Top.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Margin_EditValueChanging);
            // 
            // comboBoxEdit_Paper
            // 
            resources.ApplyResources(this.comboBoxEdit_Paper, "comboBoxEdit_Paper");
            this.comboBoxEdit_Paper.Name = "comboBoxEdit_Paper";
            this.comboBoxEdit_Paper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Paper.Properties.Buttons"))))});
            this.comboBoxEdit_Paper.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Paper.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Paper_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // paperTypeLabel
            // 
            resources.ApplyResources(this.paperTypeLabel, "paperTypeLabel");
            this.paperTypeLabel.Name = "paperTypeLabel";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.groupControl6);
            this.xtraTabPage2.Controls.Add(this.groupControl4);
            this.xtraTabPage2.Controls.Add(this.groupControl3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // groupControl6
            // 
            resources.ApplyResources(this.groupControl6, "groupControl6");
            this.groupControl6.Controls.Add(this.panel_Preview);
            this.groupControl6.Controls.Add(this.panel_Paper);
            this.groupControl6.Controls.Add(this.panel_Layout);
            this.groupControl6.Controls.Add(this.panel_Margin);
            this.groupControl6.Controls.Add(this.labelControl_PaperWidth);
            this.groupControl6.Controls.Add(this.labelControl_PaperHeight);
            this.groupControl6.Controls.Add(this.labelControl21);
            this.groupControl6.Controls.Add(this.labelControl22);
            this.groupControl6.Controls.Add(this.labelControl20);
            this.groupControl6.Controls.Add(this.labelControl19);
            this.groupControl6.Controls.Add(this.labelControl18);
            this.groupControl6.Name = "groupControl6";
            // 
            // panel_Preview
            // 
            this.panel_Preview.BackColor = System.Drawing.Color.White;
            this.panel_Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Preview, "panel_Preview");
            this.panel_Preview.Name = "panel_Preview";
            this.panel_Preview.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Preview_Paint);
            this.panel_Preview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Preview_MouseDown);
            this.panel_Preview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Preview_MouseMove);
            this.panel_Preview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Preview_MouseUp);
            // 
            // panel_Paper
            // 
            this.panel_Paper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Paper, "panel_Paper");
            this.panel_Paper.Name = "panel_Paper";
            this.panel_Paper.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paper_Paint);
            // 
            // panel_Layout
            // 
            this.panel_Layout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Layout, "panel_Layout");
            this.panel_Layout.Name = "panel_Layout";
            this.panel_Layout.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Layout_Paint);
            // 
            // panel_Margin
            // 
            this.panel_Margin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel_Margin, "panel_Margin");
            this.panel_Margin.Name = "panel_Margin";
            this.panel_Margin.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Margin_Paint);
            // 
            // labelControl_PaperWidth
            // 
            resources.ApplyResources(this.labelControl_PaperWidth, "labelControl_PaperWidth");
            this.labelControl_PaperWidth.Name = "labelControl_PaperWidth";
            // 
            // labelControl_PaperHeight
            // 
            resources.ApplyResources(this.labelControl_PaperHeight, "labelControl_PaperHeight");
            this.labelControl_PaperHeight.Name = "labelControl_PaperHeight";
            // 
            // labelControl21
            // 
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // labelControl22
            // 
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // groupControl4
            // 
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Controls.Add(this.textEdit_MapDataWidth);
            this.groupControl4.Controls.Add(this.textEdit_MapDataHeight);
            this.groupControl4.Controls.Add(this.labelControl17);
            this.groupControl4.Controls.Add(this.labelControl16);
            this.groupControl4.Name = "groupControl4";
            // 
            // textEdit_MapDataWidth
            // 
            resources.ApplyResources(this.textEdit_MapDataWidth, "textEdit_MapDataWidth");
            this.textEdit_MapDataWidth.Name = "textEdit_MapDataWidth";
            this.textEdit_MapDataWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_MapDataWidth.Properties.Mask.MaskType")));
            this.textEdit_MapDataWidth.Properties.ReadOnly = true;
            // 
            // textEdit_MapDataHeight
            // 
            resources.ApplyResources(this.textEdit_MapDataHeight, "textEdit_MapDataHeight");
            this.textEdit_MapDataHeight.Name = "textEdit_MapDataHeight";
            this.textEdit_MapDataHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_MapDataHeight.Properties.Mask.MaskType")));
            this.textEdit_MapDataHeight.Properties.ReadOnly = true;
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // PrintLayoutForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintLayoutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MapSettingForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapYOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapXOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Middle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_AdjustByPaper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MapSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PrinterName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Horizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strapControl_Split)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Direction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_DirectionMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Bottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Vertical.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Right.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Left.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PaperType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Top.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Paper.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapDataWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MapDataHeight.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public PrintLayoutForm(Map map)
        {
            // Controls must exist before any field or list is filled, because the list fills below
            // fire handlers that read them.
            InitializeComponent();

            this.map = map;
            this.colorPaper = Color.Black;
            this.colorMargin = Color.Gray;
            this.colorLayout = Color.Red;

            // Held true for the whole constructor so the index changes below do not cascade; the
            // printer-name handler does not test this flag, so selecting index 0 still creates the
            // first Printer.
            this.isUpdating = true;
            // 打印机设置
            this.comboBoxEdit_PrinterName.Properties.Items.Clear();
            // InstalledPrinters is wrapped in try/catch so a failure while enumerating only leaves
            // the printer list empty instead of stopping the dialog from opening.
            try
            {
                System.Drawing.Printing.PrinterSettings.StringCollection printers = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
                if (printers != null)
                {
                    foreach (string name in printers)
                    {
                        comboBoxEdit_PrinterName.Properties.Items.Add(name);
                    }
                }
            }
            catch
            {
            }
            // Selecting index 0 raises SelectedIndexChanged, which builds the Printer and fills
            // the paper and source lists; with no printers the whole paper and margin group is
            // disabled instead.
            if (this.comboBoxEdit_PrinterName.Properties.Items.Count > 0)
            {
                this.comboBoxEdit_PrinterName.SelectedIndex = 0;
            }
            else
            {
                this.groupControl5.Enabled = false;
            }

            // 布局设置
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_Large + "A0", 914, 1292));
            // Size entries are width then height, as mm values written out in the code. Their
            // order fixes the indices that GetLayoutSizeIndex returns: 0 is the first large A0 and
            // 6 is A4 (210 x 297); the plain custom string is always last.
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("A0", 841, 1189));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("A1", 594, 841));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("A2", 420, 594));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_Large + "A3/B", 329, 483));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("A3", 297, 420));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("A4", 210, 297));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("A5", 148, 210));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("B5", 182, 257));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("B4", 257, 364));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("B3", 364, 514));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("B2", 515, 728));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("B1", 728, 1030));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("B1(" + RalteTec.MapEditor.Plugin.Properties.Resources.String_Horizontal + ")", 1030, 728));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem("B0", 1030, 1456));
            this.comboBoxEdit_MapSize.Properties.Items.Add(new MapManager.LayoutSizeItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_Large + "B0", 1118, 1580));
            // The custom entry is a plain string, not a LayoutSizeItem, so picking it leaves the
            // width and height boxes as they are, and GetLayoutSizeIndex falls back to it when no
            // preset matches.
            this.comboBoxEdit_MapSize.Properties.Items.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_Custom);

            this.pictureEdit_DirectionMargin.Image = this.pictureEdit_Direction.Image = RalteTec.Desktop.Resources.Png_Vertical_48;
            // Index 0 is the first large A0 entry. The selection is made while isUpdating is true,
            // so the width and height boxes are not filled from it here.
            this.comboBoxEdit_MapSize.SelectedIndex = 0;

            // The data extent is shown as a plain difference of the bounds; a map with a null
            // Range leaves both read-only boxes empty.
            Rect range = this.map.Range;
            if (range != null)
            {
                this.textEdit_MapDataWidth.EditValue = (range.XMax - range.XMin);
                this.textEdit_MapDataHeight.EditValue = (range.YMax - range.YMin);
            }

            this.isUpdating = false;
        }

        /// <summary>
        /// Setting a different printer disposes the current one first; assigning the same instance
        /// again keeps it alive. In both cases the controls are reloaded from the printer.
        /// </summary>
        public Printer Printer
        {
            get
            {
                return this.printer;
            }
            set
            {
                if (this.printer != null && this.printer != value)
                {
                    this.printer.Dispose();
                }
                this.printer = value;
                RefreshPrinter();
            }
        }

        /// <summary>
        /// 获取页面来源
        /// </summary>
        /// <param name="ptr"></param>
        /// <returns></returns>
        private int GetPaperSource(Printer ptr, string srcName)
        {
            // Returns -1 unless both a printer and a non-empty source name are given; otherwise
            // the index comes from the printer's own lookup.
            int index = -1;
            var name = srcName;
            if (!string.IsNullOrEmpty(name) && ptr != null)
            {
                index = ptr.GetPaperSourceIndex(srcName);
            }
            return index;
        }

        /// <summary>
        /// 获取页边距
        /// </summary>
        /// <returns></returns>
        private System.Windows.Forms.Padding GetEdgeMargin()
        {
            // Margins are truncated to whole numbers (12.7 becomes 12), and without a printer all
            // four sides are 0.
            System.Windows.Forms.Padding padd = new System.Windows.Forms.Padding();
            if (this.printer != null)
            {
                padd.Left = (int)(this.printer.LeftMargin);
                padd.Top = (int)(this.printer.TopMargin);
                padd.Right = (int)(this.printer.RightMargin);
                padd.Bottom = (int)(this.printer.BottomMargin);
            }
            return padd;
        }

        /// <summary>
        /// 获取最小页边距
        /// </summary>
        /// <returns></returns>
        private System.Windows.Forms.Padding GetMinEdgeMargin()
        {
            // Same truncation as GetEdgeMargin, applied to the printer's minimum margins; these
            // minimums are the lower bounds that the margin spin editors are clamped to.
            System.Windows.Forms.Padding padd = new System.Windows.Forms.Padding();
            if (this.printer != null)
            {
                padd.Left = (int)(this.printer.MinLeftMargin);
                padd.Top = (int)(this.printer.MinTopMargin);
                padd.Right = (int)(this.printer.MinRightMargin);
                padd.Bottom = (int)(this.printer.MinBottomMargin);
            }
            return padd;
        }

        /// <summary>
        /// 横式
        /// </summary>
        private void checkEdit_Horizontal_CheckedChanged(object sender, EventArgs e)
        {
            // Setting both Checked values makes the two boxes behave as a radio pair; isUpdating
            // stops the nested CheckedChanged from re-running this handler or the vertical one.
            if (!this.isUpdating)
            {
                this.isUpdating = true;

                this.checkEdit_Vertical.Checked = false;
                this.checkEdit_Horizontal.Checked = true;

                // Both direction pictures, on the paper tab and beside the margins, always show
                // the same orientation image.
                this.pictureEdit_DirectionMargin.Image = this.pictureEdit_Direction.Image = RalteTec.Desktop.Resources.Png_Horizontal_48;
               
                if (this.printer != null)
                {
                    this.printer.Orientation = PageOrientation.Horizontal;
                }

                this.isUpdating = false;
            }
        }

        /// <summary>
        /// 竖式
        /// </summary>
        private void checkEdit_Vertical_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the horizontal handler: it forces vertical on, horizontal off, the
            // vertical image, and portrait on the printer.
            if (!this.isUpdating)
            {
                this.isUpdating = true;

                this.checkEdit_Vertical.Checked = true;
                this.checkEdit_Horizontal.Checked = false;

                this.pictureEdit_DirectionMargin.Image = this.pictureEdit_Direction.Image = RalteTec.Desktop.Resources.Png_Vertical_48;

                if (this.printer != null)
                {
                    this.printer.Orientation = PageOrientation.Vertical;
                }

                this.isUpdating = false;
            }
        }

        private void comboBoxEdit_PrinterName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both paper lists are cleared even when no name is selected, so an empty selection
            // leaves them empty.
            this.comboBoxEdit_Paper.Properties.Items.Clear();
            this.comboBoxEdit_PaperType.Properties.Items.Clear();

            var name = this.comboBoxEdit_PrinterName.SelectedItem as string;
            if (!string.IsNullOrEmpty(name))
            {
                // A fresh Printer is built for the chosen name, and InitPrinter copies margins,
                // copy count, paper, source, page range and orientation from the old one before
                // the old one is disposed. The copy must come first because the old instance is
                // disposed just after.
                Printer ptr = new Printer();
                ptr.Name = name;
                InitPrinter(printer, ptr);
                if (this.printer != null)
                {
                    this.printer.Dispose();
                }
                this.printer = ptr;

                int n = ptr.PaperCount;
                for (int i = 0; i < n; i++)
                {
                    this.comboBoxEdit_Paper.Properties.Items.Add(new MapManager.MyPaper(ptr, i));
                }
                // The list index equals the printer's paper index, because items were added in
                // order 0 to PaperCount - 1; selecting it raises the paper handler, which writes
                // CurPaper back.
                this.comboBoxEdit_Paper.SelectedIndex = ptr.CurPaper;

                n = ptr.PaperSourceCount;
                for (int i = 0; i < n; i++)
                {
                    this.comboBoxEdit_PaperType.Properties.Items.Add(new MapManager.MyPaperSource(ptr, i));
                }
                this.comboBoxEdit_PaperType.SelectedIndex = ptr.CurPaperSource;

                // Orientation follows the check box, not the copied printer setting, so a printer
                // switch keeps what the user sees.
                if (this.printer != null)
                {
                    this.printer.Orientation = checkEdit_Horizontal.Checked ? PageOrientation.Horizontal : PageOrientation.Vertical;
                }

                // Writes the spin editor margins into the new printer and raises each one to at
                // least that printer's minimum.
                SaveEdgeMargin();
            }
            this.labelControl_State.Text = GetPrinterState();
        }

        private string GetPrinterState()
        {
            if (this.printer != null)
            {
                // Without a printer the status falls back to the ready text from resources.
                return this.printer.GetState();
            }
            else
            {
                return Plugin.Properties.Resources.String_Ready;
            }
        }

        /// <summary>
        /// Validates a margin before it is committed. Non-numeric or negative input is refused.
        /// Input is also refused when left plus right reaches the paper width, or top plus bottom
        /// reaches the height, with width and height swapped for landscape. Example: paper 297 x
        /// 210 landscape with top 120 and bottom 100 gives 220, which is at least 210, so the edit
        /// is refused. A value below the printer minimum is replaced by the minimum on all four
        /// editors, and the typed value itself is cancelled.
        /// </summary>
        private void spinEdit_Margin_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string value = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(value) && !this.isUpdating)
                {
                    // If conversion throws, nv stays 0 and Cancel is already set, so the later
                    // checks cannot re-accept the value.
                    float nv = 0.0f;
                    try
                    {
                        nv = Convert.ToSingle(e.NewValue.ToString());
                    }
                    catch
                    {
                        e.Cancel = true;
                    }

                    if (nv < 0)
                    {
                        e.Cancel = true;
                    }

                    if (!e.Cancel)
                    {
                        // Starts from the printer's stored margins and replaces only the side
                        // being edited, so the sum checks use the pending value together with the
                        // other three committed ones.
                        var padd = GetEdgeMargin();
                        if (sender == this.spinEdit_Left)
                        {
                            padd.Left = (int)nv;
                        }
                        else if (sender == this.spinEdit_Top)
                        {
                            padd.Top = (int)nv;
                        }
                        else if (sender == this.spinEdit_Right)
                        {
                            padd.Right = (int)nv;
                        }
                        else if (sender == this.spinEdit_Bottom)
                        {
                            padd.Bottom = (int)nv;
                        }
                        int width = GetPaperWidth();
                        int height = GetPaperHeight();
                        // Landscape swap without a temporary: with width 210 and height 297 the
                        // steps give 507, then height 210, then width 297.
                        if (!IsVertical())
                        {
                            width += height;
                            height = width - height;
                            width -= height;
                        }
                        if (padd.Left + padd.Right >= width)
                        {
                            e.Cancel = true;
                        }
                        if (padd.Top + padd.Bottom >= height)
                        {
                            e.Cancel = true;
                        }

                        if (!e.Cancel)
                        {
                            bool edit = false;
                            var minpadd = GetMinEdgeMargin();
                            if (padd.Left < minpadd.Left)
                            {
                                padd.Left = minpadd.Left;
                                edit = true;
                            }
                            if (padd.Top < minpadd.Top)
                            {
                                padd.Top = minpadd.Top;
                                edit = true;
                            }
                            if (padd.Right < minpadd.Right)
                            {
                                padd.Right = minpadd.Right;
                                edit = true;
                            }
                            if (padd.Bottom < minpadd.Bottom)
                            {
                                padd.Bottom = minpadd.Bottom;
                                edit = true;
                            }
                            // Cancelling stops the out-of-range value itself from being committed.
                            // The clamped values are then written to all four editors under
                            // isUpdating, so this handler and the changed handler stay quiet, and
                            // ProcessEdgeChanged is called directly to save them.
                            if (edit)
                            {
                                e.Cancel = true;

                                this.isUpdating = true;
                                this.spinEdit_Left.Text = padd.Left.ToString();
                                this.spinEdit_Top.Text = padd.Top.ToString();
                                this.spinEdit_Right.Text = padd.Right.ToString();
                                this.spinEdit_Bottom.Text = padd.Bottom.ToString();
                                ProcessEdgeChanged();
                                this.isUpdating = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Syncs the printer's paper index, then updates the width and height labels for the
        /// current orientation. Layout width is paper width minus left and right margins; height is
        /// paper height minus top and bottom margins. A side is left at the full paper size when
        /// its margins are not smaller than it. Example: 210 x 297 portrait with left and right 10
        /// and top and bottom 15 gives 190 x 267.
        /// </summary>
        private void comboBoxEdit_Paper_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.printer != null)
            {
                this.printer.CurPaper = this.comboBoxEdit_Paper.SelectedIndex;
            }

            var padd = GetEdgeMargin();
            // width0 holds the horizontal margin total first and is then reused for the vertical
            // total.
            int width0 = padd.Left + padd.Right;
            double width = GetPaperWidth();
            double height = GetPaperHeight();
            if (!IsVertical())
            {
                width += height;
                height = width - height;
                width -= height;
            }
            this.labelControl_PaperWidth.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_Width + ":" + ((int)width);
            this.labelControl_PaperHeight.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_Height + ":" + ((int)height);

            width = width > width0 ? width - width0 : width;
            width0 = padd.Top + padd.Bottom;
            height = height > width0 ? height - width0 : height;

            if (!this.isUpdating)
            {
                // The layout boxes are refitted to the paper only when the selected size index
                // equals Count - 2, the last preset before the custom string.
                if (this.comboBoxEdit_MapSize.SelectedIndex == this.comboBoxEdit_MapSize.Properties.Items.Count - 2)
                {
                    this.isUpdating = true;

                    this.textEdit_MapWidth.Text = ((int)width).ToString();
                    this.textEdit_MapHeight.Text = ((int)height).ToString();

                    // After fitting, the size list is reselected from the new width and height;
                    // the custom entry is chosen when they match no preset.
                    this.comboBoxEdit_MapSize.SelectedIndex = GetLayoutSizeIndex((int)width, (int)height);
                    ReCalcScale();
                    this.isUpdating = false;
                }
            }
        }

        private void comboBoxEdit_PaperType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.printer != null)
            {
                // The source list was filled in index order, so the selected index is passed
                // straight on as the printer's source index.
                this.printer.CurPaperSource = this.comboBoxEdit_PaperType.SelectedIndex;
            }
        }

        /// <summary>
        /// Margin changes the user commits are saved and may refit the layout; changes written by
        /// code under isUpdating are skipped.
        /// </summary>
        private void spinEdit_Margin_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.isUpdating)
            {
                ProcessEdgeChanged();
            }
        }

        private void simpleButton_PrinterProperty_Click(object sender, EventArgs e)
        {
            if (this.printer != null)
            {
                // The printer's property dialog can change paper, margins or orientation, so all
                // controls are reloaded only when it reports a change.
                if (this.printer.SetPrintProperty())
                {
                    RefreshPrinter();
                }
            }
        }

        /// <summary>
        /// Returns the current paper's width from the printer's raw size after integer division by
        /// 10 (2100 becomes 210, 2105 also 210), or 0 with no printer; the value is always in
        /// portrait terms, and callers swap it for landscape.
        /// </summary>
        private int GetPaperWidth()
        {
            int w = 0;
            int h = 0;
            if (this.printer != null)
            {
                this.printer.GetPaperSize(this.printer.CurPaper, out w, out h);
                w /= 10;
                h /= 10;
            }
            return w;
        }

        /// <summary>
        /// Counterpart of GetPaperWidth that returns the height after the same division by 10, and
        /// 0 without a printer.
        /// </summary>
        private int GetPaperHeight()
        {
            int w = 0;
            int h = 0;
            if (this.printer != null)
            {
                this.printer.GetPaperSize(this.printer.CurPaper, out w, out h);
                w /= 10;
                h /= 10;
            }
            return h;
        }

        /// <summary>
        /// Returns an empty string without a printer; otherwise the name of the paper at the
        /// printer's current index.
        /// </summary>
        private string GetPaperName()
        {
            string name = "";
            if (this.printer != null)
            {
                name = this.printer.GetPaperName(this.printer.CurPaper);
            }
            return name;
        }

        /// <summary>
        /// Returns an empty string without a printer; otherwise the name of the printer's current
        /// paper source.
        /// </summary>
        private string GetPaperSourceName()
        {
            string name = "";
            if (this.printer != null)
            {
                name = this.printer.GetPaperSourceName(this.printer.CurPaperSource);
            }
            return name;
        }

        /// <summary>
        /// Defaults to portrait when there is no printer, so paper sizes (then 0) are never
        /// swapped.
        /// </summary>
        private bool IsVertical()
        {
            bool b = true;
            if (this.printer != null)
            {
                b = this.printer.Orientation == PageOrientation.Vertical;
            }
            return b;
        }


        private void InitPrinter(Printer srcPtr, Printer tgtPtr)
        {
            // Does nothing when either printer is null or both are the same object, so a first
            // printer selection, with no previous printer, starts from the new printer's own
            // defaults.
            if (srcPtr != null && tgtPtr != null && srcPtr != tgtPtr)
            {
                tgtPtr.BottomMargin = srcPtr.BottomMargin;
                tgtPtr.CopyCount = srcPtr.CopyCount;
                tgtPtr.CurPaper = srcPtr.CurPaper;
                tgtPtr.CurPaperSource = srcPtr.CurPaperSource;
                tgtPtr.FromPage = srcPtr.FromPage;
                tgtPtr.IsPartialPrint = srcPtr.IsPartialPrint;
                tgtPtr.LeftMargin = srcPtr.LeftMargin;
                tgtPtr.Orientation = srcPtr.Orientation;
                tgtPtr.RightMargin = srcPtr.RightMargin;
                tgtPtr.ToPage = srcPtr.ToPage;
                tgtPtr.TopMargin = srcPtr.TopMargin;
            }
        }

        /// <summary>
        /// 刷新打印机
        /// </summary>
        private void RefreshPrinter()
        {
            // Reloads every printer-bound control from this.printer under isUpdating, so the
            // margin, paper and check box handlers do not write back while the fields are filled.
            this.isUpdating = true;
            if (this.printer != null)
            {
                this.spinEdit_Bottom.Text = ((int)this.printer.BottomMargin).ToString();
                this.spinEdit_Right.Text = ((int)this.printer.RightMargin).ToString();
                this.spinEdit_Left.Text = ((int)this.printer.LeftMargin).ToString();
                this.spinEdit_Top.Text = ((int)this.printer.TopMargin).ToString();

                // The printer-name handler is detached while the name text is set, so this
                // programmatic selection cannot create and swap in another Printer.
                this.comboBoxEdit_PrinterName.SelectedIndexChanged -= comboBoxEdit_PrinterName_SelectedIndexChanged;
                comboBoxEdit_PrinterName.Text = this.printer.Name;
                this.comboBoxEdit_PrinterName.SelectedIndexChanged += comboBoxEdit_PrinterName_SelectedIndexChanged;

                int n = printer.PaperCount;
                comboBoxEdit_Paper.Properties.Items.Clear();
                for (int i = 0; i < n; i++)
                {
                    this.comboBoxEdit_Paper.Properties.Items.Add(new MapManager.MyPaper(this.printer, i));
                }
                // Selecting the paper index raises the paper handler; with isUpdating true it
                // still sets CurPaper and the size labels, but it does not refit the layout.
                this.comboBoxEdit_Paper.SelectedIndex = this.printer.CurPaper;

                n = this.printer.PaperSourceCount;
                comboBoxEdit_PaperType.Properties.Items.Clear();
                for (int i = 0; i < n; i++)
                {
                    this.comboBoxEdit_PaperType.Properties.Items.Add(new MapManager.MyPaperSource(this.printer, i));
                }
                this.comboBoxEdit_PaperType.SelectedIndex = this.printer.CurPaperSource;

                // The horizontal box is derived from the vertical one, so the two can never both
                // be checked after a refresh.
                this.checkEdit_Vertical.Checked = IsVertical();
                this.checkEdit_Horizontal.Checked = !this.checkEdit_Vertical.Checked;
                if (this.checkEdit_Vertical.Checked)
                {
                   this.pictureEdit_DirectionMargin.Image = this.pictureEdit_Direction.Image = RalteTec.Desktop.Resources.Png_Vertical_48;
                }
                else
                {
                     this.pictureEdit_DirectionMargin.Image = this.pictureEdit_Direction.Image = RalteTec.Desktop.Resources.Png_Horizontal_48;
                }

                this.labelControl_State.Text = GetPrinterState();
            }
            this.isUpdating = false;
        }

        /// <summary>
        /// 保存页边距
        /// </summary>
        private void SaveEdgeMargin()
        {
            // The editor texts are parsed as floats and truncated, so 12.9 is stored as 12;
            // non-numeric text makes Convert.ToSingle throw here.
            System.Windows.Forms.Padding padd = new System.Windows.Forms.Padding();
            padd.Left = (int)Convert.ToSingle(this.spinEdit_Left.Text);
            padd.Top = (int)Convert.ToSingle(this.spinEdit_Top.Text);
            padd.Right = (int)Convert.ToSingle(this.spinEdit_Right.Text);
            padd.Bottom = (int)Convert.ToSingle(this.spinEdit_Bottom.Text);
            if (this.printer != null)
            {
                this.printer.LeftMargin = padd.Left;
                this.printer.TopMargin = padd.Top;
                this.printer.RightMargin = padd.Right;
                this.printer.BottomMargin = padd.Bottom;

                // The caller's isUpdating value is saved and restored rather than cleared, because
                // this method runs both inside guarded sections and from unguarded handlers.
                bool edit = this.isUpdating;
                this.isUpdating = true;
                // Each editor shows the larger of the requested margin and the printer minimum,
                // for example requested 2 with minimum 5 shows 5, and the clamped values are then
                // read back and stored on the printer.
                this.spinEdit_Left.Text = ((int)Math.Max(this.printer.MinLeftMargin, this.printer.LeftMargin)).ToString();
                this.spinEdit_Top.Text = ((int)Math.Max(this.printer.MinTopMargin, this.printer.TopMargin)).ToString();
                this.spinEdit_Right.Text = ((int)Math.Max(this.printer.MinRightMargin, this.printer.RightMargin)).ToString();
                this.spinEdit_Bottom.Text = ((int)Math.Max(this.printer.MinBottomMargin, this.printer.BottomMargin)).ToString();
                this.isUpdating = edit;

                padd.Left = (int)Convert.ToSingle(this.spinEdit_Left.Text);
                padd.Top = (int)Convert.ToSingle(this.spinEdit_Top.Text);
                padd.Right = (int)Convert.ToSingle(this.spinEdit_Right.Text);
                padd.Bottom = (int)Convert.ToSingle(this.spinEdit_Bottom.Text);
                this.Printer.LeftMargin = padd.Left;
                this.Printer.TopMargin = padd.Top;
                this.Printer.RightMargin = padd.Right;
                this.Printer.BottomMargin = padd.Bottom;
            }
        }

        /// <summary>
        /// 页边距发生改变时处理
        /// </summary>
        private void ProcessEdgeChanged()
        {
            // Margins are saved first, because the fitting below reads them back from the printer
            // through GetEdgeMargin.
            SaveEdgeMargin();

            // Same size-list condition and same paper-minus-margins fitting as the paper handler,
            // so a margin change refits the layout only when that preset is selected.
            if (this.comboBoxEdit_MapSize.SelectedIndex == this.comboBoxEdit_MapSize.Properties.Items.Count - 2)
            {
                var padd = GetEdgeMargin();
                int width0 = padd.Left + padd.Right;
                double width = GetPaperWidth();
                double height = GetPaperHeight();
                if (!IsVertical())
                {
                    width += height;
                    height = width - height;
                    width -= height;
                }
                this.labelControl_PaperWidth.Text =  RalteTec.MapEditor.Plugin.Properties.Resources.String_Width + ":" + ((int)width);
                this.labelControl_PaperHeight.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_Height + ":" + ((int)height);

                width = width > width0 ? width - width0 : width;
                width0 = padd.Top + padd.Bottom;
                height = height > width0 ? height - width0 : height;

                this.isUpdating = true;

                this.textEdit_MapWidth.Text = ((int)width).ToString();
                this.textEdit_MapHeight.Text = ((int)height).ToString();

                this.comboBoxEdit_MapSize.SelectedIndex = GetLayoutSizeIndex((int)width, (int)height);
                ReCalcScale();
                this.isUpdating = false;
            }
        }

        public Rect PrintRange
        {
            get
            {
                Rect ret = new Rect();
                double x0 = Convert.ToDouble(textEdit_MapXOffset.Text);
                double y0 = Convert.ToDouble(textEdit_MapYOffset.Text);
                double w = Convert.ToDouble(textEdit_MapWidth.Text);
                double h = Convert.ToDouble(textEdit_MapHeight.Text);

                ret.XMin = x0;
                ret.YMin = y0;
                ret.XMax = x0 + w;
                ret.YMax = y0 + h;

                return ret;
            }
            set
            {
                // All fields are set under isUpdating, so the size-list and size handlers do not
                // overwrite the incoming values. The scale is computed once at the end, from the
                // new width and height.
                this.isUpdating = true;
                Rect range = value;
                double h = range.YMax - range.YMin;
                double w = range.XMax - range.XMin;
                // Sizes are truncated to int before matching, so a 210.7-wide range still selects
                // the A4 entry when its height truncates to 297.
                this.comboBoxEdit_MapSize.SelectedIndex = GetLayoutSizeIndex((int)w, (int)h);
                this.textEdit_MapXOffset.EditValue = range.XMin;
                this.textEdit_MapYOffset.EditValue = range.YMin;
                this.textEdit_MapHeight.EditValue = h;
                this.textEdit_MapWidth.EditValue = w;

                ReCalcScale();
                this.isUpdating = false;
            }
        }

        /// <summary>
        /// Shared validator for the numeric text boxes: non-numeric text is refused, and negatives
        /// are refused for every box except the two offsets, which may go below zero to place the
        /// layout left of or below the paper.
        /// </summary>
        private void textEdit_Numeric_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string value = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(value))
                {
                    float nv = 0.0f;
                    try
                    {
                        nv = Convert.ToSingle(e.NewValue.ToString());
                    }
                    catch
                    {
                        e.Cancel = true;
                    }

                    if (sender != textEdit_MapXOffset && sender != textEdit_MapYOffset && nv < 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void buttonEdit_AdjustByPaper_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Unlike the paper and margin handlers, this button fits the layout to the paper minus
            // margins whatever size entry is selected.
            this.isUpdating = true;

            var padd = GetEdgeMargin();
            int width0 = padd.Left + padd.Right;
            double width = GetPaperWidth();
            double height = GetPaperHeight();
            if (!IsVertical())
            {
                width += height;
                height = width - height;
                width -= height;
            }
            this.labelControl_PaperWidth.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_Width + ":" + ((int)width);
            this.labelControl_PaperHeight.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_Height + ":" + ((int)height);

            width = width > width0 ? width - width0 : width;
            width0 = padd.Top + padd.Bottom;
            height = height > width0 ? height - width0 : height;

            this.textEdit_MapWidth.Text = ((int)width).ToString();
            this.textEdit_MapHeight.Text = ((int)height).ToString();

            this.comboBoxEdit_MapSize.SelectedIndex = GetLayoutSizeIndex((int)width, (int)height);
            ReCalcScale();
            this.isUpdating = false;
        }

        /// <summary>
        /// Centres the layout on the full paper without regard to margins. Example: landscape A4 as
        /// 297 x 210 with a 200 x 150 layout gives offsets 48.5 and 30, rounded to one decimal.
        /// </summary>
        private void buttonEdit_Middle_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            double wd, ht;
            // Nothing happens if either size box does not parse as a number.
            if (!double.TryParse(textEdit_MapWidth.Text, out wd) || !double.TryParse(textEdit_MapHeight.Text, out ht))
                return;
            this.isUpdating = true;
            var padd = GetEdgeMargin();
            int paperWidth = GetPaperWidth();
            int paperHeight = GetPaperHeight();
            if (!IsVertical())
            {
                paperWidth += paperHeight;
                paperHeight = paperWidth - paperHeight;
                paperWidth -= paperHeight;
            }
            double x = (paperWidth - wd) / 2;
            double y = (paperHeight - ht) / 2;
            this.textEdit_MapXOffset.Text = Math.Round(x, 1).ToString();
            this.textEdit_MapYOffset.Text = Math.Round(y, 1).ToString();
            this.panel_Preview.Invalidate();
            this.isUpdating = false;
        }

        /// <summary>
        /// A width or height change typed by the user recomputes the scale and reselects the
        /// matching size entry; the preview is redrawn in every case, including writes made under
        /// isUpdating.
        /// </summary>
        private void textEdit_HeightWidth_EditValueChanged(object sender, EventArgs e)
        {
            double ht, wd;
            if (!this.isUpdating && double.TryParse(textEdit_MapHeight.Text, out ht) && double.TryParse(textEdit_MapWidth.Text, out wd))
            {
                this.isUpdating = true;
                ReCalcScale();
                this.comboBoxEdit_MapSize.SelectedIndex = GetLayoutSizeIndex(wd, ht);
                this.isUpdating = false;
            }
            this.panel_Preview.Invalidate();
        }

        /// <summary>
        /// A typed scale is multiplied by the map's data extent to give new layout dimensions,
        /// rounded to one decimal, and then the size list is reselected. The size list is still
        /// reselected when Range is null, using the values parsed from the boxes.
        /// </summary>
        private void textEdit_MapScale_EditValueChanged(object sender, EventArgs e)
        {
            double scale, ht, wd;
            if (!this.isUpdating && double.TryParse(textEdit_MapScale.Text, out scale) && double.TryParse(textEdit_MapHeight.Text, out ht) && double.TryParse(textEdit_MapWidth.Text, out wd))
            {
                this.isUpdating = true;

                var range = this.map.Range;
                if (range != null)
                {
                    ht = (map.Range.XMax - map.Range.XMin) * scale;
                    wd = (map.Range.YMax - map.Range.YMin) * scale;
                    textEdit_MapHeight.Text = Math.Round(wd, 1).ToString();
                    textEdit_MapWidth.Text = Math.Round(ht, 1).ToString();
                }
                this.comboBoxEdit_MapSize.SelectedIndex = GetLayoutSizeIndex(ht, wd);
                this.isUpdating = false;
            }
        }

        private void comboBoxEdit_MapSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a preset writes its width and height, truncated to whole numbers, into the
            // size boxes and recomputes the scale; picking the custom string changes nothing.
            if (!this.isUpdating)
            {
                this.isUpdating = true;
                if (this.comboBoxEdit_MapSize.SelectedItem != null && this.comboBoxEdit_MapSize.SelectedItem is MapManager.LayoutSizeItem)
                {
                    var obj = comboBoxEdit_MapSize.SelectedItem as MapManager.LayoutSizeItem;
                    this.textEdit_MapHeight.Text = ((int)obj.Height).ToString();
                    this.textEdit_MapWidth.Text = ((int)obj.Width).ToString();
                    ReCalcScale();
                }
                this.isUpdating = false;
            }
        }

        /// <summary>
        /// Scale is the smaller of layout width over data width and layout height over data height,
        /// so the whole extent fits inside the layout. Example: data 1000 x 500 and layout 210 x
        /// 297 give 0.21 and 0.594, so the scale is 0.21. A data side narrower than double.Epsilon
        /// gives 0 on that axis, which makes the result 0.
        /// </summary>
        private void ReCalcScale()
        {
            // The scale is reset to 0 first, so with a null map Range the box shows 0 instead of a
            // stale value.
            this.textEdit_MapScale.EditValue = 0;
            var range = this.map.Range;
            if (range != null)
            {
                double ht = Convert.ToDouble(textEdit_MapHeight.Text);
                double wd = Convert.ToDouble(textEdit_MapWidth.Text);
                double xs = range.XMax - range.XMin < double.Epsilon ? 0 : wd / (range.XMax - range.XMin);
                double ys = range.YMax - range.YMin < double.Epsilon ? 0 : ht / (range.YMax - range.YMin);
                double s = xs < ys ? xs : ys;
                this.textEdit_MapScale.EditValue = ((float)s).ToString();
            }
        }

        /// <summary>
        /// 获得布局尺寸的下标
        /// </summary>
        /// <param name="with"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private int GetLayoutSizeIndex(double with, double height)
        {
            // Defaults to the last item, the custom entry. It returns the first preset whose width
            // and height both match within 1e-6, so 210, 297 gives index 6 and 297, 210 gives the
            // custom index, because no landscape A4 entry exists.
            int idx = this.comboBoxEdit_MapSize.Properties.Items.Count - 1;
            for (int i = 0; i < this.comboBoxEdit_MapSize.Properties.Items.Count; i++)
            {
                var it = this.comboBoxEdit_MapSize.Properties.Items[i];
                if (it is MapManager.LayoutSizeItem)
                {
                    var obj = it as MapManager.LayoutSizeItem;
                    if (with - obj.Width > -1e-6 && with - obj.Width < 1e-6
                        && height - obj.Height > -1e-6 && height - obj.Height < 1e-6)
                    {
                        idx = i;
                        break;
                    }
                }
            }
            return idx;
        }

        /// <summary>
        /// Swaps layout width and height, for example 210 x 297 becomes 297 x 210, then reselects
        /// the size entry and recomputes the scale for the rotated shape.
        /// </summary>
        private void simpleButton_Turn_Click(object sender, EventArgs e)
        {
            double wd, ht;
            if (!double.TryParse(textEdit_MapWidth.Text, out wd) || !double.TryParse(textEdit_MapHeight.Text, out ht))
                return;
            this.isUpdating = true;

            this.textEdit_MapWidth.EditValue = ht;
            this.textEdit_MapHeight.EditValue = wd;

            this.comboBoxEdit_MapSize.SelectedIndex = GetLayoutSizeIndex(ht, wd);
            ReCalcScale();
            this.isUpdating = false;
        }

        /// <summary>
        /// Paints the paper legend swatch: the panel's own border is turned off and a rectangle one
        /// pixel inside the client area is drawn in the paper colour, on a Graphics taken from the
        /// panel handle.
        /// </summary>
        private void DrawPaperLabel()
        {
            var g = System.Drawing.Graphics.FromHwnd(this.panel_Paper.Handle);
            if (g != null)
            {
                var pen = new Pen(this.colorPaper);
                this.panel_Paper.BorderStyle = BorderStyle.None;
                Rectangle rect = this.panel_Paper.ClientRectangle;
                rect.Inflate(-1, -1);
                g.DrawRectangle(pen, rect);
                pen.Dispose();
                g.Dispose();
            }
        }

        /// <summary>
        /// Margin legend swatch, drawn like the paper swatch but in the margin colour with a dashed
        /// pen, so it matches the dashed margin rectangle in the preview.
        /// </summary>
        private void DrawMarginLabel()
        {
            var g = System.Drawing.Graphics.FromHwnd(this.panel_Margin.Handle);
            if (g != null)
            {
                var pen = new Pen(this.colorMargin);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                this.panel_Margin.BorderStyle = BorderStyle.None;
                Rectangle rect = this.panel_Margin.ClientRectangle;
                rect.Inflate(-1, -1);
                g.DrawRectangle(pen, rect);
                pen.Dispose();
                g.Dispose();
            }
        }

        /// <summary>
        /// Layout legend swatch, drawn in the layout colour as a solid rectangle to match the
        /// layout outline in the preview.
        /// </summary>
        private void DrawLayoutLabel()
        {
            var g = System.Drawing.Graphics.FromHwnd(this.panel_Layout.Handle);
            if (g != null)
            {
                var pen = new Pen(this.colorLayout);
                this.panel_Layout.BorderStyle = BorderStyle.None;
                Rectangle rect = this.panel_Layout.ClientRectangle;
                rect.Inflate(-1, -1);
                g.DrawRectangle(pen, rect);
                pen.Dispose();
                g.Dispose();
            }
        }

        /// <summary>
        /// Draws the preview in paper units multiplied by CalcRelScale. The paper is centred, the
        /// dashed margin area lies inside it, and the layout rectangle is placed at the entered
        /// offsets from the paper corner. Any exception, for example from non-numeric size text, is
        /// caught, so a bad value only leaves the preview incomplete.
        /// </summary>
        private void DrawPreview()
        {
            System.Drawing.Graphics g = null;
            try
            {
                g = System.Drawing.Graphics.FromHwnd(this.panel_Preview.Handle);
                if (g != null)
                {
                    // Moves the origin to the bottom edge and flips the Y axis, so offsets grow
                    // upward from the paper's bottom-left corner, the same direction the mouse
                    // drag uses.
                    g.TranslateTransform(0, this.panel_Preview.ClientRectangle.Bottom);
                    g.ScaleTransform(1, -1);

                    double scale = CalcRelScale();
                    // Here width holds the panel's Height and height holds its Width; the centring
                    // below depends on this pairing.
                    int width = this.panel_Preview.Height;
                    int height = this.panel_Preview.Width;
                    double xMin = -1, yMin = -1;
                    double paperHeight = 0;
                    double paperWidth = 0;
                    double emgLeft = 0, emgTop = 0, emgRight = 0, emgBottom = 0;
                    double wd = 0, ht = 0;

                    var padd = GetEdgeMargin();
                    paperHeight = GetPaperHeight();
                    paperWidth = GetPaperWidth();
                    if (!IsVertical())
                    {
                        paperHeight += paperWidth;
                        paperWidth = paperHeight - paperWidth;
                        paperHeight -= paperWidth;
                    }
                    if (paperHeight > 0 && paperWidth > 0)
                    {
                        paperHeight *= scale;
                        paperWidth *= scale;
                        // Centring example: a 200 px wide panel and paper 210 wide at scale 0.404
                        // gives about 84.8 px of paper, so xMin is about 57.6.
                        xMin = (height - paperWidth) / 2;
                        yMin = (width - paperHeight) / 2;
                    }
                    if (paperHeight > 0 && paperWidth > 0)
                    {
                        emgLeft = padd.Left * scale;
                        emgTop = padd.Top * scale;
                        emgRight = padd.Right * scale;
                        emgBottom = padd.Bottom * scale;
                    }
                    if (paperHeight > 0 && paperWidth > 0)
                    {
                        double marginHeight = paperHeight - (emgTop + emgBottom);
                        double marginWidth = paperWidth - (emgLeft + emgRight);
                        if (marginHeight > 0 && marginWidth > 0)
                        {
                            var pen = new Pen(this.colorMargin);
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            // Because Y is flipped, the margin rectangle starts at the bottom
                            // margin above yMin, not at the top one.
                            g.DrawRectangle(pen, (float)(xMin + emgLeft), (float)(yMin + emgBottom), (float)marginWidth, (float)marginHeight);
                            pen.Dispose();
                        }
                        if (paperHeight > 0 && paperWidth > 0)
                        {
                            var pen = new Pen(this.colorPaper);
                            g.DrawRectangle(pen, (float)xMin, (float)yMin, (float)paperWidth, (float)paperHeight);
                            pen.Dispose();
                        }
                    }

                    ht = Convert.ToDouble(textEdit_MapHeight.Text);
                    wd = Convert.ToDouble(textEdit_MapWidth.Text);
                    // When CalcRelScale returned -1 because no paper size is known, the scaled
                    // sizes turn negative. The layout alone is then fitted to 80 percent of the
                    // panel and centred.
                    if (wd > 0 && ht > 0)
                    {
                        ht *= scale;
                        wd *= scale;
                        if (wd > 0 && ht > 0)
                        {
                            double x = xMin + Convert.ToDouble(textEdit_MapXOffset.Text) * scale;
                            double y = yMin + Convert.ToDouble(textEdit_MapYOffset.Text) * scale;
                            var pen = new Pen(this.colorLayout);
                            g.DrawRectangle(pen, (float)x, (float)y, (float)wd, (float)ht);
                            pen.Dispose();
                        }
                        else
                        {
                            ht = Convert.ToDouble(textEdit_MapHeight.Text);
                            wd = Convert.ToDouble(textEdit_MapWidth.Text);
                            double s1 = 0.8 * width / ht;
                            double s2 = 0.8 * height / wd;
                            double sc = Math.Min(s1, s2);
                            ht *= sc;
                            wd *= sc;
                            xMin = (height - wd) / 2;
                            yMin = (width - ht) / 2;
                            var pen = new Pen(this.colorLayout);
                            g.DrawRectangle(pen, (float)xMin, (float)yMin, (float)wd, (float)ht);
                            pen.Dispose();
                        }
                    }

                    g.ResetTransform();
                    g.Dispose();
                }
            }
            catch
            {
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }
        }

        /// <summary>
        /// Each legend panel repaints its swatch on Paint; the event's own Graphics is not used,
        /// since the draw helpers open their own from the handle.
        /// </summary>
        private void panel_Paper_Paint(object sender, PaintEventArgs e)
        {
            DrawPaperLabel();
        }

        private void panel_Margin_Paint(object sender, PaintEventArgs e)
        {
            DrawMarginLabel();
        }

        private void panel_Layout_Paint(object sender, PaintEventArgs e)
        {
            DrawLayoutLabel();
        }

        private void panel_Preview_Paint(object sender, PaintEventArgs e)
        {
            DrawPreview();
        }

        /// <summary>
        /// Scale that fits the paper, orientation applied, into 80 percent of the preview in both
        /// directions. Example: panel 200 x 150 with portrait paper 210 x 297 gives 0.8*150/297 =
        /// 0.404 and 0.8*200/210 = 0.762, so 0.404. With zero paper size both values stay -1, and
        /// the result is -1.
        /// </summary>
        private double CalcRelScale()
        {
            double scale = -1;
            double s1 = -1, s2 = -1;
            int width = this.panel_Preview.Height;
            int height = this.panel_Preview.Width;
            var padd = GetEdgeMargin();
            double paperHeight = GetPaperHeight();
            double paperWidth = GetPaperWidth();
            if (!IsVertical())
            {
                paperHeight += paperWidth;
                paperWidth = paperHeight - paperWidth;
                paperHeight -= paperWidth;
            }
            if (paperHeight > 0 && paperWidth > 0)
            {
                s1 = 0.8 * width / paperHeight;
                s2 = 0.8 * height / paperWidth;
            }
            scale = Math.Min(s1, s2);

            return scale;
        }

        /// <summary>
        /// Offset edits made by the user only redraw the preview; they do not change scale or size
        /// selection.
        /// </summary>
        private void textEdit_MapYOffset_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.isUpdating)
            {
                this.panel_Preview.Invalidate();
            }
        }

        private void textEdit_MapXOffset_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.isUpdating)
            {
                this.panel_Preview.Invalidate();
            }
        }

        private void panel_Preview_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only with the left button while exactly Ctrl is held. Mouse capture
            // keeps move and up events coming to the preview panel even when the pointer leaves
            // it.
            if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                InterAPI.SetCapture(new System.Runtime.InteropServices.HandleRef(this, this.panel_Preview.Handle));
                this.isCapture = true;
                this.panel_Preview.Cursor = MyCursors.MoveItem;
                this.ptDown = e.Location;
            }
        }

        private void panel_Preview_MouseMove(object sender, MouseEventArgs e)
        {
            // Converts the pixel motion into paper units and adds it to the offsets. Y is divided
            // by the negative scale because screen Y grows downward while the preview's Y grows
            // upward. Example: at scale 0.5, 10 px right adds 20 and 10 px down subtracts 20.
            if (this.isCapture && e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                this.isUpdating = true;
                double scale = CalcRelScale();
                double dx = (e.X - this.ptDown.X) / scale;
                double dy = (e.Y - this.ptDown.Y) / -scale;

                double x = Convert.ToDouble(textEdit_MapXOffset.Text) + dx;
                double y = Convert.ToDouble(textEdit_MapYOffset.Text) + dy;
                // Offsets are rounded to one decimal; ptDown then moves to the current point, so
                // the next step measures only new motion.
                this.textEdit_MapXOffset.Text = Math.Round(x, 1).ToString();
                this.textEdit_MapYOffset.Text = Math.Round(y, 1).ToString();

                this.ptDown = e.Location;
                this.panel_Preview.Invalidate();
                this.isUpdating = false;
            }
        }

        private void panel_Preview_MouseUp(object sender, MouseEventArgs e)
        {
            // Capture is released on any button-up after a drag began, even if Ctrl was let go
            // first.
            if (this.isCapture)
            {
                InterAPI.ReleaseCapture();
                this.isCapture = false;
                this.panel_Preview.Cursor = Cursors.Default;
                this.ptDown = new Point(-1, -1);
            }
        }

        private void MapSettingForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even when an editor has focus, and
            // it closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // DialogResult is set explicitly before Close, so callers can tell Cancel apart from
            // OK.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // OK sets DialogResult to OK in code before closing; callers read Printer and
            // PrintRange only in that case.
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
