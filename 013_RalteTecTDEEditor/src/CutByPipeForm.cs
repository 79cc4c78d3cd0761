/*
 * Builds a pipe-shaped surface along a trajectory line at a chosen depth, previews it in the 3D
 * scene, and cuts the active model layer's feature class with it into up to two new result
 * classes. The constructor adds the depth bar and subscribes to layer property changes. InitUI
 * then takes default sizes from the active layer's 3D range, proposes result names, makes the
 * layer transparent and draws a first preview. Every change of section type, size or depth redraws
 * the preview through AppendSurface, which calls GetCutSurface, while bUpdating stops handlers
 * from firing each other. Cut runs CutData on a worker STA thread behind a modal wait form that
 * shows progress and reports cancellation, and ShowForm and CloseForm manage one static instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Color = System.Drawing.Color;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.G3DAnalysis.ModelCut;
using RalteTec.G3DAnalysis.GeoModeling;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using RalteTec.TDEEditor.Plugin.Properties;
using RalteTec.UI.Controls;
using RalteTec.WorkSpace;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 管道切割通过窗体
    /// </summary>
    public class CutByPipeForm : XtraForm
    {
        /// <summary>
        /// False only while CutData runs; waitForm_CanCancel reads it to refuse closing the wait
        /// form until the worker has finished.
        /// </summary>
        private bool hasCompleted = true;
        /// <summary>
        /// Handle set through SetParentHandle (ShowForm passes the main window handle); when the
        /// form closes, focus goes back to the control found for it, and zero means none.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;

        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // Control.FromHandle gives null for a handle that no WinForms control in this process
            // owns, and then nothing receives focus; the method always returns zero.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            return System.IntPtr.Zero;
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the static WorkSpacePanel event stops
            // holding a reference to this form once it is disposed; it pairs with the subscription
            // in the constructor.
            WorkSpacePanel.Layer3DPropertyChangedEvent -= new WorkSpacePanel.Layer3DPropertyChangedHandler(WorkSpacePanel_Layer3DPropertyChangedEvent);
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutByPipeForm));
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_Result2 = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEdit_Result1 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cut = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.spinEdit_Length = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Sections = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Radius = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Height = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Sections = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Radius = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Arch = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Circle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Polygon = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_SavePipe = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Length.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Sections.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Radius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Arch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Circle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Polygon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.buttonEdit_Result2);
            this.groupControl3.Controls.Add(this.buttonEdit_Result1);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Name = "groupControl3";
            // 
            // buttonEdit_Result2
            // 
            resources.ApplyResources(this.buttonEdit_Result2, "buttonEdit_Result2");
            this.buttonEdit_Result2.Name = "buttonEdit_Result2";
            this.buttonEdit_Result2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Result2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Result_ButtonClick);
            // 
            // buttonEdit_Result1
            // 
            resources.ApplyResources(this.buttonEdit_Result1, "buttonEdit_Result1");
            this.buttonEdit_Result1.Name = "buttonEdit_Result1";
            this.buttonEdit_Result1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Result1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Result_ButtonClick);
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
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.simpleButton_Exit.Click += new System.EventHandler(this.simpleButton_Exit_Click);
            // 
            // simpleButton_Cut
            // 
            resources.ApplyResources(this.simpleButton_Cut, "simpleButton_Cut");
            this.simpleButton_Cut.Name = "simpleButton_Cut";
            this.simpleButton_Cut.Click += new System.EventHandler(this.simpleButton_Cut_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.panelControl1);
            this.groupControl2.Controls.Add(this.spinEdit_Length);
            this.groupControl2.Controls.Add(this.spinEdit_Sections);
            this.groupControl2.Controls.Add(this.spinEdit_Radius);
            this.groupControl2.Controls.Add(this.spinEdit_Height);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.labelControl_Sections);
            this.groupControl2.Controls.Add(this.labelControl_Radius);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Name = "panelControl1";
            // 
            // spinEdit_Length
            // 
            resources.ApplyResources(this.spinEdit_Length, "spinEdit_Length");
            this.spinEdit_Length.Name = "spinEdit_Length";
            this.spinEdit_Length.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Length.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Length.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Length.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            this.spinEdit_Length.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // spinEdit_Sections
            // 
            resources.ApplyResources(this.spinEdit_Sections, "spinEdit_Sections");
            this.spinEdit_Sections.Name = "spinEdit_Sections";
            this.spinEdit_Sections.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Sections.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Sections.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Sections.Properties.Mask.EditMask = resources.GetString("spinEdit_Sections.Properties.Mask.EditMask");
            this.spinEdit_Sections.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            this.spinEdit_Sections.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // spinEdit_Radius
            // 
            resources.ApplyResources(this.spinEdit_Radius, "spinEdit_Radius");
            this.spinEdit_Radius.Name = "spinEdit_Radius";
            this.spinEdit_Radius.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Radius.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Radius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Radius.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            this.spinEdit_Radius.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // spinEdit_Height
            // 
            resources.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Height.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Height.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Height.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            this.spinEdit_Height.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl_Sections
            // 
            resources.ApplyResources(this.labelControl_Sections, "labelControl_Sections");
            this.labelControl_Sections.Name = "labelControl_Sections";
            // 
            // labelControl_Radius
            // 
            resources.ApplyResources(this.labelControl_Radius, "labelControl_Radius");
            this.labelControl_Radius.Name = "labelControl_Radius";
            // 
            // checkEdit_Arch
            // 
            resources.ApplyResources(this.checkEdit_Arch, "checkEdit_Arch");
            this.checkEdit_Arch.Name = "checkEdit_Arch";
            this.checkEdit_Arch.Properties.AutoWidth = true;
            this.checkEdit_Arch.Properties.Caption = resources.GetString("checkEdit_Arch.Properties.Caption");
            this.checkEdit_Arch.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Arch.Properties.RadioGroupIndex = 2;
            this.checkEdit_Arch.TabStop = false;
            this.checkEdit_Arch.CheckedChanged += new System.EventHandler(this.checkEdit_Arch_CheckedChanged);
            // 
            // checkEdit_Circle
            // 
            resources.ApplyResources(this.checkEdit_Circle, "checkEdit_Circle");
            this.checkEdit_Circle.Name = "checkEdit_Circle";
            this.checkEdit_Circle.Properties.AutoWidth = true;
            this.checkEdit_Circle.Properties.Caption = resources.GetString("checkEdit_Circle.Properties.Caption");
            this.checkEdit_Circle.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Circle.Properties.RadioGroupIndex = 0;
            this.checkEdit_Circle.CheckedChanged += new System.EventHandler(this.checkEdit_Circle_CheckedChanged);
            // 
            // checkEdit_Polygon
            // 
            resources.ApplyResources(this.checkEdit_Polygon, "checkEdit_Polygon");
            this.checkEdit_Polygon.Name = "checkEdit_Polygon";
            this.checkEdit_Polygon.Properties.AutoWidth = true;
            this.checkEdit_Polygon.Properties.Caption = resources.GetString("checkEdit_Polygon.Properties.Caption");
            this.checkEdit_Polygon.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Polygon.Properties.RadioGroupIndex = 1;
            this.checkEdit_Polygon.TabStop = false;
            this.checkEdit_Polygon.CheckedChanged += new System.EventHandler(this.checkEdit_Polygon_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkEdit_Polygon);
            this.groupControl1.Controls.Add(this.checkEdit_Circle);
            this.groupControl1.Controls.Add(this.checkEdit_Arch);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // simpleButton_SavePipe
            // 
            resources.ApplyResources(this.simpleButton_SavePipe, "simpleButton_SavePipe");
            this.simpleButton_SavePipe.Name = "simpleButton_SavePipe";
            this.simpleButton_SavePipe.Click += new System.EventHandler(this.simpleButton_SavePipe_Click);
            // 
            // CutByPipeForm
            // 
            this.AcceptButton = this.simpleButton_Cut;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Exit;
            this.Controls.Add(this.simpleButton_SavePipe);
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.simpleButton_Cut);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutByPipeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CutByPipeForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Length.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Sections.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Radius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Arch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Circle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Polygon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region 属性

        /// <summary>
        /// 三维球控件
        /// </summary>
        public SceneControl SceneControl
        {
            get
            {
                return sceneCtrl;
            }
            set
            {
                // Preview graphics are cleared before the control is swapped, because graphics3D
                // was created by the old scene control and must be deleted from that same control.
                ClearEntity();
                sceneCtrl = value;
            }
        }

        /// <summary>
        /// 结果1
        /// </summary>
        private string ResultURL1
        {
            // The box text is read only when the cut runs, so a path typed by hand counts the same
            // as one picked through the save dialog.
            get { return buttonEdit_Result1.Text; }
        }

        /// <summary>
        /// 结果2
        /// </summary>
        private string ResultURL2
        {
            // Same as ResultURL1, for the second result class that receives the other side of the
            // cut.
            get { return buttonEdit_Result2.Text; }
        }

        #endregion
        #region 实现

        #region 变量

        /// <summary>
        /// 横切窗口
        /// </summary>
        private static CutByPipeForm cutForm;
        /// <summary>
        /// 三维球控件
        /// </summary>
        private SceneControl sceneCtrl;
        /// <summary>
        /// 是否是更新状态
        /// </summary>
        private bool bUpdating;
        /// <summary>
        /// 管道轨迹线
        /// </summary>
        private IGeoLine line;
        /// <summary>
        /// 数值区间控件
        /// </summary>
        private ZTBarControl ztBarCtrl;
        /// <summary>
        /// 等待窗体
        /// </summary>
        private PlugUtility.WaitForm waitForm;
        /// <summary>
        /// 模型图层缩放比例
        /// </summary>
        private Dot3D scale;
        /// <summary>
        /// 三维绘制对象
        /// </summary>
        private Graphics3D graphics3D;

        #endregion

        #region 方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="sceneCtrl">三维球控件</param>
        /// <param name="line">管道轨迹线</param>
        public CutByPipeForm(SceneControl sceneCtrl, IGeoLine line)
        {
            // Must come first: every control used below, including panelControl1 and the spin
            // edits, is created here.
            InitializeComponent();//必须最先调用
            this.sceneCtrl = sceneCtrl;
            this.line = line;
            // The depth bar is built in code and docked into panelControl1; its ValueChanged
            // redraws the preview at the new depth.
            ztBarCtrl = new ZTBarControl();
            ztBarCtrl.Dock = DockStyle.Fill;
            ztBarCtrl.Caption = Resources.String_TunnelDepth;
            ztBarCtrl.ValueChanged += new EventHandler(ztBarCtrl_ValueChanged);
            panelControl1.Controls.Add(ztBarCtrl);
            // Paired with the removal in Dispose; the handler redraws the preview when the active
            // layer's 3D scale changes.
            WorkSpacePanel.Layer3DPropertyChangedEvent += new WorkSpacePanel.Layer3DPropertyChangedHandler(WorkSpacePanel_Layer3DPropertyChangedEvent);
            // Runs last because it needs ztBarCtrl, sceneCtrl and line to be set.
            InitUI();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitUI()
        {
            // Set so the CheckedChanged and ValueChanged handlers fired by the assignments below
            // skip their redraws; AppendSurface is called once, explicitly, at the end.
            bUpdating = true;
            checkEdit_Circle.Checked = true;
            checkEdit_Polygon.Checked = false;
            checkEdit_Arch.Checked = false;
            // GetRange3D always returns an object and caches the layer scale as a side effect, so
            // line is the part of this check that decides whether defaults get filled.
            Rect3D range = GetRange3D();
            if (range != null && line != null)
            {
                // Defaults come from the Z extent, rounded to four decimals: for Z from 0 to 100
                // the bar spans 0..100, radius and height become 10, length becomes 20 and the
                // depth starts at 20.
                ztBarCtrl.Min = Math.Round(range.ZMin, 4);
                ztBarCtrl.Max = Math.Round(range.ZMax, 4);
                spinEdit_Radius.Text = Math.Round((range.ZMax - range.ZMin) / 10, 4).ToString();
                spinEdit_Height.Text = spinEdit_Radius.Text;
                spinEdit_Length.Text = Math.Round((range.ZMax - range.ZMin) / 5, 4).ToString();
                ztBarCtrl.Value = Math.Round(range.ZMin + (range.ZMax - range.ZMin) / 5, 4);
                // Order: propose result names, make the source layer transparent so the pipe
                // inside it stays visible, then draw the preview.
                FillResultPath();
                TranslucentLayer();
                AppendSurface();
            }
            bUpdating = false;
        }

        /// <summary>
        /// 横切
        /// </summary>
        private void CutData()
        {
            // Runs on the worker thread started by simpleButton_Cut_Click; the flag blocks the
            // wait form from closing until the end of this method.
            hasCompleted = false;
            // Null unless the active edit layer is a ModelLayer holding an SFeatureCls.
            SFeatureCls sfcls = GetActiveData();
            DataBase db;
            // The result is cast with as, so anything other than an SFeatureCls becomes null; the
            // database comes back through db and is closed at the end of this method.
            SFeatureCls resultCls1 = CommMethod.CreateVectCLS(ResultURL1, sfcls, out db) as SFeatureCls;
            DataBase db2;
            SFeatureCls resultCls2 = CommMethod.CreateVectCLS(ResultURL2, sfcls, out db2) as SFeatureCls;
            // The cut goes ahead if at least one result class exists; when neither does, only the
            // failure message is shown.
            if (resultCls1 != null || resultCls2 != null)
            {
                // Built from the current form values at the current depth, the same way as the
                // preview.
                IGeometry3D surface = GetCutSurface();
                if (surface != null)
                {
                    GeomInfo info1 = CommMethod.CreateInfo(sfcls, Color.Green);
                    GeomInfo info2 = CommMethod.CreateInfo(sfcls, Color.Orange);
                    G3DModelCut cut = new G3DModelCut();
                    cut.CutProgress += new G3DModelCut.CutProHandler(cut_CutProgress);
                    waitForm.SetProgress(Resources.String_TunnelCutting, Resources.String_CuttingSFcls + sfcls.ClsName, 0, 100);
                    // If only one result class exists, it is passed for both result slots: with
                    // resultCls1 null, both slots receive resultCls2, still paired with info1
                    // (green) and info2 (orange).
                    int count = cut.CutSFCls(sfcls, surface, null, resultCls1 != null ? resultCls1 : resultCls2, info1, resultCls2 != null ? resultCls2 : resultCls1, info2);
                    // After a cancel, the wait form is closed here; the checks below then delete
                    // the new classes and skip the final message.
                    if (waitForm.Canceled)
                    {
                        waitForm.Close();
                    }
                    if (resultCls1 != null)
                    {
                        // ClsID and URL are read before Close because only these values are needed
                        // afterwards, either to remove the class or to load it as a layer.
                        int clsId = resultCls1.ClsID;
                        string url = resultCls1.URL;
                        resultCls1.Close();
                        // A cut that produced nothing (count zero or negative) or was cancelled
                        // leaves no empty result: the class just created is removed from its
                        // database.
                        if (count <= 0 || waitForm.Canceled)
                        {
                            SFeatureCls.Remove(db, clsId);
                        }
                        else
                        {
                            if (!waitForm.Canceled)
                            {
                                AddModelLayer(url);
                            }
                        }
                    }
                    if (resultCls2 != null)
                    {
                        int clsId2 = resultCls2.ClsID;
                        string url2 = resultCls2.URL;
                        resultCls2.Close();
                        // Same rule as the first result class, applied with its own database db2.
                        if (count <= 0 || waitForm.Canceled)
                        {
                            SFeatureCls.Remove(db2, clsId2);
                        }
                        else
                        {
                            if (!waitForm.Canceled)
                            {
                                AddModelLayer(url2);
                            }
                        }
                    }
                    if (!waitForm.Canceled)
                    {
                        // The final message reports success only when count is positive.
                        waitForm.SetProgress(Resources.String_TunnelCutting, Resources.String_CutSFcls + (count > 0 ? Resources.String_Sucess : Resources.String_Fail) + "!", 100, 100, true);
                    }
                }
                else
                {
                    // No surface could be built, so both newly created classes are removed before
                    // failure is reported.
                    if (resultCls1 != null)
                    {
                        int clsId = resultCls1.ClsID;
                        resultCls1.Close();
                        SFeatureCls.Remove(db, clsId);
                    }
                    if (resultCls2 != null)
                    {
                        int clsId2 = resultCls2.ClsID;
                        resultCls2.Close();
                        SFeatureCls.Remove(db2, clsId2);
                    }
                    waitForm.SetProgress(Resources.String_TunnelCutting, Resources.String_CutSFcls + Resources.String_Fail + "!", 100, 100, true);
                }
            }
            else
            {
                // Neither result path produced a class, so the message asks for a valid path and
                // no cut takes place.
                waitForm.SetProgress(Resources.String_TunnelCutting, Resources.String_FailedCreateAndInputPath, 0, 100, false, true);
            }
            // Both out databases are closed on every path through the method, including failure
            // and cancel.
            if (db != null)
            {
                db.Close();
            }
            if (db2 != null)
            {
                db2.Close();
            }
            // Set back so waitForm_CanCancel allows the wait form to close.
            hasCompleted = true;
        }

        /// <summary>
        /// Last progress fraction shown to the user; the Cut click resets it to zero before each
        /// run so the first update gets through.
        /// </summary>
        double oldprogress = 0;
        /// <summary>
        /// 横切进度控制
        /// </summary>
        /// <param name="sfcls">矢量要素类</param>
        /// <param name="oid">当前OID</param>
        /// <param name="progress">百分比</param>
        /// <param name="cancel">返回取消标记</param>
        void cut_CutProgress(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg)
        {
            // Throttles updates to steps of at least 0.01: starting from 0, a report of 0.005 is
            // skipped and 0.012 is shown as 1 percent.
            if (progress - oldprogress >= 0.01)
            {
                waitForm.SetProgress(Resources.String_TunnelCutting, Resources.String_CuttingSFcls + sfcls.ClsName + "，OID=" + oid, (int)(progress * 100), 100);
                oldprogress = progress;
            }
            // Passed back on every call, even throttled ones, so a cancel reaches the cut without
            // waiting for the next visible step.
            cancel = waitForm.Canceled;
        }

        /// <summary>
        /// 追加地表通道
        /// </summary>
        /// <param name="bClear">是否首先清空实体集合</param>
        private void AppendSurface(bool bClear = true)
        {
            // Every caller uses the default, so each redraw replaces the previous preview instead
            // of stacking on it.
            if (bClear)
            {
                ClearEntity();
            }
            // Null when no section type is checked or when the pipe comes out empty, and then
            // nothing is drawn.
            IGeometry3D surface = GetCutSurface();
            if (surface != null)
            {
                Model model = new Model();
                // The result of FromGeometry replaces the empty model created above; a null result
                // skips drawing.
                model = model.FromGeometry(surface as IGeometry);
                if (model != null)
                {
                    SurfaceInfo sfInfo = new SurfaceInfo();
                    sfInfo.FillColor = 3;
                    sfInfo.TransparentColor = 0;
                    model.SetSurfaceInfo(sfInfo);
                    // Created lazily on the scene control and reused until ClearEntity deletes it.
                    if (graphics3D == null)
                    {
                        graphics3D = sceneCtrl.CreateGraphics();
                    }
                    uint index = graphics3D.Append(model);
                    if (index >= 0)
                    {
                        // Uses the layer scale cached by GetRange3D or the scale-change handler,
                        // so the preview lines up with the scaled model.
                        if (scale != null)
                        {
                            graphics3D.SetScale(index, scale);
                        }
                        graphics3D.HightDispMdl(index, true, "");
                    }
                }
            }
        }

        /// <summary>
        /// 获取用于切割的地表形状
        /// </summary>
        /// <returns></returns>
        private IGeometry3D GetCutSurface()
        {
            // Result stays null unless the pipe surface has content, which callers use as their
            // failure signal.
            IGeometry3D result = null;
            PipeModelInfo info = new PipeModelInfo();
            info.CBType = CornerBuildMode.MCB_PIPE;
            info.SMType = CornerSmootMode.MCM_TaperSecAngle;
            info.CornerPara = 10;
            info.IsDoubleCreate = true;
            info.IsShowEdges = false;

            GeoMultiSurface surface = new GeoMultiSurface();
            // One depth value for the whole pipe, taken from the bar and narrowed to float for the
            // builder.
            double depth = ztBarCtrl.Value;
            if (checkEdit_Circle.Checked)
            {
                double r = Convert.ToDouble(spinEdit_Radius.Text);
                int unitNum = Convert.ToInt32(spinEdit_Sections.EditValue);
                PipeCircleSec circle = new PipeCircleSec();
                circle.New(unitNum, r, 0);
                GeoModelCommon.CreatePipeSurByLine(surface, line as GeoVarLine, circle, info, (float)depth, null, 1);
            }
            else if (checkEdit_Polygon.Checked)
            {
                // Same inputs as the circle case, with the radius field giving the circumradius
                // and the sections field the number of polygon sides.
                double outRadius = Convert.ToDouble(spinEdit_Radius.Text);
                int sideNum = Convert.ToInt32(spinEdit_Sections.EditValue);

                PipePolySec polyon = new PipePolySec();
                polyon.New(sideNum, outRadius, 0);
                GeoModelCommon.CreatePipeSurByLine(surface, line as GeoVarLine, polyon, info, (float)depth, null, 1);
            }
            else if (checkEdit_Arch.Checked)
            {
                // The arch case reads all four fields: radius gives the top radius, sections gives
                // the top segment count, and height and length give the section's height and
                // width.
                double topR = Convert.ToDouble(spinEdit_Radius.Text);
                int topSideNum = Convert.ToInt32(spinEdit_Sections.EditValue);
                double height = Convert.ToDouble(spinEdit_Height.Text);
                double width = Convert.ToDouble(spinEdit_Length.Text);

                PipeArchSec arch = new PipeArchSec();
                arch.New(topSideNum, width, height, topR, 0);
                GeoModelCommon.CreatePipeSurByLine(surface, line as GeoVarLine, arch, info, (float)depth, null, 1);
            }
            // Only a non-empty surface is returned; otherwise result stays null.
            if (!surface.IsEmpty)
            {
                result = surface;
            }
            return result;
        }

        /// <summary>
        /// 获取可用图层三维要素集合
        /// </summary>
        /// <returns></returns>
        private SFeatureCls GetActiveData()
        {
            // Null when the active edit layer is not a ModelLayer or its data is not an
            // SFeatureCls.
            SFeatureCls sfcls = null;
            G3DLayer activeLayer = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.EditModelLayer);
            if (activeLayer is ModelLayer)
            {
                sfcls = activeLayer.GetData() as SFeatureCls;
            }
            return sfcls;
        }

        /// <summary>
        /// 获取3维区域
        /// </summary>
        /// <param name="bRealValue">是否取真值</param>
        /// <returns></returns>
        private Rect3D GetRange3D(bool bRealValue = true)
        {
            // Returned as an empty Rect3D, not null, when no model layer with a range is active.
            Rect3D result = new Rect3D();
            G3DLayer activeLayer = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.EditModelLayer);
            if (activeLayer is ModelLayer)
            {
                SFeatureCls sfcls = activeLayer.GetData() as SFeatureCls;
                if (sfcls != null)
                {
                    Rect3D range = sfcls.GetRange3D();
                    if (range != null)
                    {
                        // Caches the layer's scale for the preview, saved paths and new result
                        // layers.
                        scale = (activeLayer as ModelLayer).GetScale();
                        result = range;
                        double dx = range.XMax - range.XMin;
                        double dy = range.YMax - range.YMin;
                        double dz = range.ZMax - range.ZMin;
                        // Largest extent over all axes, 10 if all are zero; a zero-width axis is
                        // padded using d / 10.
                        double d = Math.Max(Math.Max(dx, dy), dz);
                        if (d == 0)
                        {
                            d = 10;
                        }
                        // Padded mode widens every axis by 10% of its extent: X from 0 to 100
                        // becomes -10 to 110.
                        if (!bRealValue)
                        {
                            if (dx == 0)
                            {
                                dx = d / 10;
                            }
                            if (dy == 0)
                            {
                                dy = d / 10;
                            }
                            if (dz == 0)
                            {
                                dz = d / 10;
                            }
                            result.XMin = range.XMin - dx * 0.1;
                            result.XMax = range.XMax + dx * 0.1;
                            result.YMin = range.YMin - dy * 0.1;
                            result.YMax = range.YMax + dy * 0.1;
                            result.ZMin = range.ZMin - dz * 0.1;
                            result.ZMax = range.ZMax + dz * 0.1;
                        }
                        else
                        {
                            // Real-value mode, the default and the only form used here, leaves
                            // nonzero axes untouched and widens a flat one by 5% of d / 10: with d
                            // = 100 and Z fixed at 5, Z becomes 4.5 to 5.5.
                            if (dx == 0)
                            {
                                dx = d / 10;
                                result.XMin = range.XMin - dx * 0.05;
                                result.XMax = range.XMax + dx * 0.05;
                            }
                            if (dy == 0)
                            {
                                dy = d / 10;
                                result.YMin = range.YMin - dy * 0.05;
                                result.YMax = range.YMax + dy * 0.05;
                            }
                            if (dz == 0)
                            {
                                dz = d / 10;
                                result.ZMin = range.ZMin - dz * 0.05;
                                result.ZMax = range.ZMax + dz * 0.05;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 清空实体
        /// </summary>
        private void ClearEntity()
        {
            // Removes every preview model and the graphics object itself; clearing the field lets
            // AppendSurface create a fresh one next time.
            if (graphics3D != null)
            {
                graphics3D.RemoveAll();
                sceneCtrl.DeleteGraphics(graphics3D);
                graphics3D = null;
            }
        }

        /// <summary>
        /// 透明化图层
        /// </summary>
        /// <param name="trans"></param>
        private void TranslucentLayer(bool trans = true)
        {
            if (sceneCtrl != null)
            {
                if (trans)
                {
                    // Collects the ID of every record in the active class with a static cursor,
                    // then asks the scene to draw those features of the layer transparent.
                    G3DLayer activeLayer = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.EditModelLayer);
                    if (activeLayer is ModelLayer)
                    {
                        SFeatureCls sfCls = activeLayer.GetData() as SFeatureCls;
                        if (sfCls != null)
                        {
                            Scene scene = sceneCtrl.GetScene(0);
                            List<uint> idxs = new List<uint>();
                            QueryDef qDef = new QueryDef();
                            qDef.CursorType = SetCursorType.CursorStatic;
                            RecordSet rs = sfCls.Select(qDef);
                            if (rs != null)
                            {
                                rs.MoveFirst();
                                while (!rs.IsEOF)
                                {
                                    idxs.Add((uint)rs.CurrentID);
                                    rs.MoveNext();
                                }
                                // Detaches the record set once the IDs are copied out, since only
                                // the ID list is needed afterwards.
                                rs.Detach();
                            }
                            int index = activeLayer.GetLayerRenderIndex();
                            // Uses the first scene and the layer's render index; the false branch
                            // below ends this custom display.
                            sceneCtrl.StartCustomDisplay(scene, (uint)index, idxs.ToArray(), CustomDisplayType.Transparent);
                        }
                    }
                }
                else
                {
                    // Called on form close to return the layer to normal drawing.
                    sceneCtrl.StopCustomDisplay();
                }
            }
        }

        /// <summary>
        /// 填充结果路径
        /// </summary>
        private void FillResultPath()
        {
            G3DLayer activeLayer = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.EditModelLayer);
            if (activeLayer is ModelLayer)
            {
                SFeatureCls sfcls = activeLayer.GetData() as SFeatureCls;
                if (sfcls != null)
                {
                    DataBase db = sfcls.GDataBase;
                    if (db != null)
                    {
                        string oldclsname = sfcls.ClsName;
                        if (!string.IsNullOrEmpty(oldclsname))
                        {
                            // Worked names for class A: if A_cut is free, result 1 is URL +
                            // "_cut"; the second loop must move off that suffix, so it tries _cut0
                            // (then _cut1 and so on) and result 2 becomes URL + "_cut0".
                            int count = 0;
                            string nameWith = "_cut";
                            // A positive result from XClsIsExist counts as taken. If A_cut is
                            // taken, count moves to _cut0 and later numbers, and the second name
                            // keeps counting from there.
                            while (db.XClsIsExist(XClsType.ModelCls, oldclsname + nameWith) > 0)
                            {
                                nameWith = "_cut" + (count++);
                            }
                            buttonEdit_Result1.Text = sfcls.URL + nameWith;

                            string nameWith0 = nameWith;
                            // The equality test forces at least one step, so the two proposed
                            // names always differ.
                            while (db.XClsIsExist(XClsType.ModelCls, oldclsname + nameWith) > 0 || nameWith == nameWith0)
                            {
                                nameWith = "_cut" + (count++);
                            }
                            buttonEdit_Result2.Text = sfcls.URL + nameWith;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 添加模型图层
        /// </summary>
        /// <param name="url">模型路径</param>
        private void AddModelLayer(string url)
        {
            if (sceneCtrl != null && !string.IsNullOrEmpty(url))
            {
                Scene scene = sceneCtrl.GetScene(0);
                if (scene != null)
                {
                    string layerName = Resources.String_NewModelLayer;
                    // The layer name is the text after the last "/", for example A_cut from a URL
                    // ending in /A_cut; without a slash past position 0, the resource default name
                    // is used.
                    int start = url.LastIndexOf("/");
                    if (start > 0)
                    {
                        layerName = url.Substring(start + 1);
                    }
                    ModelLayer modelLayer = new ModelLayer();
                    modelLayer.URL = url;
                    modelLayer.Name = layerName;
                    if (scale != null)
                    {
                        // The new layer gets the source layer's scale so both results overlay the
                        // original model.
                        modelLayer.SetScale(scale);
                    }
                    // The layer is added only if its data connects.
                    if (modelLayer.ConnectData())
                    {
                        // AddModelLayer is called from CutData on the worker thread, so the append
                        // is marshalled to the scene control's thread when InvokeRequired is true.
                        if (sceneCtrl.InvokeRequired)
                        {
                            sceneCtrl.Invoke(
                                 (MethodInvoker)delegate
                                 {
                                     //添加图层
                                     scene.Append(modelLayer);
                                 }
                            );
                        }
                        else
                        {
                            //添加图层
                            scene.Append(modelLayer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 三维图层属性发生变化
        /// </summary>
        /// <param name="layer">三维图层</param>
        /// <param name="propertyName">属性发生变化名称</param>
        private void WorkSpacePanel_Layer3DPropertyChangedEvent(G3DLayer layer, string propertyName)
        {
            // Reacts only to Scale3D changes, only while the form is shown, and only for the
            // active model layer (matched by Handle); it then re-reads the scale and redraws the
            // preview.
            if (propertyName == "Scale3D" && cutForm.Visible)
            {
                G3DLayer activeLayer = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.EditModelLayer);
                if (activeLayer != null && layer.Handle == activeLayer.Handle)
                {
                    scale = (activeLayer as ModelLayer).GetScale();
                    AppendSurface();
                }
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CutByPipeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the preview, returns the layer to normal drawing, then gives focus back to
            // the parent window.
            ClearEntity();
            TranslucentLayer(false);
            if (_pHandle != IntPtr.Zero)
            {
                SetFocus(_pHandle);
            }
        }

        /// <summary>
        /// 横切深度改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ztBarCtrl_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while InitUI sets the bar's range and initial value.
            if (!bUpdating)
            {
                AppendSurface();
            }
        }

        /// <summary>
        /// 选择结果路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_Result_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Shared by both result boxes; sender decides which one gets the chosen path, and the
            // dialog is disposed whether or not OK was pressed.
            GDBSaveFileDialog gdbFile = new GDBSaveFileDialog();
            gdbFile.Filter = Resources.String_SFCls + "|sfcls";
            if (DialogResult.OK == gdbFile.ShowDialog())
            {
                if (sender is DevExpress.XtraEditors.ButtonEdit)
                {
                    (sender as DevExpress.XtraEditors.ButtonEdit).Text = gdbFile.FileName;
                }
            }
            gdbFile.Dispose();
        }

        /// <summary>
        /// 横切管道选择调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_Circle_CheckedChanged(object sender, EventArgs e)
        {
            // The three radios use different RadioGroupIndex values (0, 1, 2), so the editor does
            // not uncheck the others; each handler sets all three itself and raises bUpdating so
            // the other two handlers don't run.
            if (!bUpdating)
            {
                bUpdating = true;
                checkEdit_Circle.Checked = true;
                checkEdit_Polygon.Checked = false;
                checkEdit_Arch.Checked = false;
                // Height and length apply only to the arch section, so they are hidden for
                // circles.
                labelControl1.Visible = false;
                labelControl2.Visible = false;
                spinEdit_Height.Visible = false;
                spinEdit_Length.Visible = false;
                labelControl_Radius.Text = Resources.String_CircleRadius;
                labelControl_Sections.Text = Resources.String_SectionsCount;
                // Mask n0 limits the sections field to whole numbers, which GetCutSurface converts
                // with Convert.ToInt32.
                spinEdit_Sections.Properties.Mask.EditMask = "n0";
                AppendSurface();
                bUpdating = false;
            }
        }

        /// <summary>
        /// 横切管道选择调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_Polygon_CheckedChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                bUpdating = true;
                checkEdit_Circle.Checked = false;
                checkEdit_Polygon.Checked = true;
                checkEdit_Arch.Checked = false;
                labelControl1.Visible = false;
                labelControl2.Visible = false;
                spinEdit_Height.Visible = false;
                spinEdit_Length.Visible = false;
                // For polygons, the radius field means circumradius and the sections field means
                // side count.
                labelControl_Radius.Text = Resources.String_Circumradius;
                labelControl_Sections.Text = Resources.String_PolygonSidesCount;
                spinEdit_Sections.Properties.Mask.EditMask = "n0";
                AppendSurface();
                bUpdating = false;
            }
        }

        /// <summary>
        /// 横切管道选择调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_Arch_CheckedChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                bUpdating = true;
                checkEdit_Circle.Checked = false;
                checkEdit_Polygon.Checked = false;
                checkEdit_Arch.Checked = true;
                // The arch section is the only one that shows and uses height and length.
                labelControl1.Visible = true;
                labelControl2.Visible = true;
                spinEdit_Height.Visible = true;
                spinEdit_Length.Visible = true;
                spinEdit_Sections.Properties.Mask.EditMask = "n0";
                labelControl_Radius.Text = Resources.String_ArchRadius;
                labelControl_Sections.Text = Resources.String_TopSegmentsCount;
                AppendSurface();
                bUpdating = false;
            }
        }

        /// <summary>
        /// 进行合法判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // A null new value passes. Other values are cancelled when they don't parse with the
            // current culture or are zero or less, so "abc", "0" and "-2" are all rejected.
            if (e.NewValue != null)
            {
                string sValue = e.NewValue.ToString();
                double v = 0;
                try
                {
                    v = Convert.ToDouble(sValue);
                }
                catch
                {
                    e.Cancel = true;
                }
                if (v <= 0)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 数值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Every accepted size change redraws the preview; the flag also stops the redraw from
            // running again inside itself.
            if (!bUpdating)
            {
                bUpdating = true;
                AppendSurface();
                bUpdating = false;
            }
        }

        /// <summary>
        /// 保存管道轨迹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_SavePipe_Click(object sender, EventArgs e)
        {
            // Does nothing without a trajectory line; the dialog is disposed after either choice.
            if (line != null)
            {
                SaveFileDialog fileDlg = new SaveFileDialog();
                fileDlg.Title = Resources.String_SavePath;
                fileDlg.Filter = Resources.String_PathFiles + "(*.pat)|*.pat";
                if (DialogResult.OK == fileDlg.ShowDialog())
                {
                    //获取最终数据
                    Dots3D dots = new Dots3D();
                    // The path is written at the current depth and in scaled coordinates; when no
                    // scale is cached, each point is written unscaled.
                    Dots3D ldots = line.Get3Dots();
                    // One Z value for every point, taken from the current depth on the bar.
                    double z = ztBarCtrl.Value;
                    for (int i = 0; i < ldots.Count; i++)
                    {
                        Dot3D dot = ldots.GetItem(i);
                        Dot3D dot3 = new Dot3D();
                        if (scale != null)
                        {
                            dot3.X = dot.X * scale.X;
                            dot3.Y = dot.Y * scale.Y;
                            dot3.Z = z * scale.Z;
                        }
                        else
                        {
                            dot3.X = dot.X;
                            dot3.Y = dot.Y;
                            dot3.Z = z;
                        }
                        dots.Append(dot3);
                    }
                    //写入文件
                    int result = G3DModelCut.ExportLinToFile(new GeoVarLine(dots), fileDlg.FileName);
                    // A positive return from ExportLinToFile counts as success.
                    if (result > 0)
                    {
                        XMessageBox.Information(Resources.String_SaveSuccessfully);
                    }
                    else
                    {
                        XMessageBox.Information(Resources.String_SaveFailed);
                    }
                }
                fileDlg.Dispose();
            }
        }

        /// <summary>
        /// 横切按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Cut_Click(object sender, EventArgs e)
        {
            // A new wait form for each run; its CanCancel callback decides whether it may close.
            waitForm = new PlugUtility.WaitForm(false, true);
            waitForm.CanCancel += new PlugUtility.WaitForm.CanCancelHandler(waitForm_CanCancel);
            oldprogress = 0;
            // CutData runs on its own STA thread while ShowDialog keeps the UI responsive, owned
            // by the main window until the wait form closes.
            Thread intThread = new Thread(new ThreadStart(CutData));
            intThread.SetApartmentState(ApartmentState.STA);
            intThread.Start();
            waitForm.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle()));
        }

        /// <summary>
        /// 取消回调
        /// </summary>
        /// <returns></returns>
        bool waitForm_CanCancel()
        {
            // Returns false and shows a please-wait message while CutData is still running; true
            // once it has set hasCompleted.
            bool bResult = true;
            if (!hasCompleted)
            {
                bResult = false;
            }
            if (!bResult)
            {
                waitForm.SetMessage(Resources.String_RequestCancellationWait);
            }
            return bResult;
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            // Also set through the button's DialogResult; Close then raises FormClosed, which
            // clears the preview.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region 静态方法

        /// <summary>
        /// 显示横切窗口
        /// </summary>
        public static CutByPipeForm ShowForm(SceneControl sceceCtrl, IGeoLine line)
        {
            // One shared instance. The first time, it is centred on the parent; a disposed
            // instance is rebuilt at its old location; a live one is reused, keeping its original
            // scene control and line and ignoring the arguments.
            if (cutForm == null)
            {
                cutForm = new CutByPipeForm(sceceCtrl, line);
                cutForm.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                if (cutForm.IsDisposed || cutForm.Disposing)
                {
                    Point pt = cutForm.Location;
                    cutForm = new CutByPipeForm(sceceCtrl, line);
                    cutForm.StartPosition = FormStartPosition.Manual;
                    cutForm.Location = pt;
                }
                else if (cutForm != null)
                {
                    cutForm.StartPosition = FormStartPosition.Manual;
                }
            }
            // The parent handle is refreshed on every call so focus goes back to the current main
            // window when the form closes.
            cutForm.SetParentHandle(XHelp.GetMainWindowHandle());

            // An open form is brought to the front; otherwise it is shown non-modal, owned by the
            // main window.
            if (cutForm.Visible)
            {
                cutForm.Activate();
            }
            else
            {
                cutForm.Show(new Win32Window(XHelp.GetMainWindowHandle()));
            }
            return cutForm;
        }

        /// <summary>
        /// 关闭属性窗口
        /// </summary>
        public static void CloseForm()
        {
            // Only a visible instance is closed; a hidden or never-created one is left as is.
            if (cutForm != null && cutForm.Visible)
            {
                cutForm.Close();
            }
        }

        /// <summary>
        /// 横切过程窗口
        /// </summary>
        public static CutByPipeForm CutForm { get { return cutForm; } }

        /// <summary>
        /// 设置父窗口句柄
        /// </summary>
        public void SetParentHandle(IntPtr handle)
        {
            // Stored only; used on FormClosed to give focus back to that window.
            _pHandle = handle;
        }

        #endregion

        #endregion

        #region 控件

        /// <summary>
        /// Designer-created controls; buttonEdit_Result1 and buttonEdit_Result2 hold the result
        /// class paths read at cut time.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Result1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cut;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Sections;
        private DevExpress.XtraEditors.LabelControl labelControl_Radius;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Length;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Height;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Arch;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Circle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Polygon;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Sections;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Radius;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Result2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SavePipe;
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
