/*
 * Runs an interactive cut-and-fill terrain analysis in a 3D scene from a dialog. The constructor
 * builds a TerrainAnalyzeToolEx, seeds a CutFillAnalyzeInfo with starting colours and a reference
 * height, makes the tool the scene's active tool and starts it. Each colour or height edit fetches
 * the tool's current info, changes one field, pushes it back with SetAnalyzeInfo and restarts the
 * tool. The tool's Analyze event carries results back into the read-only boxes. The shared
 * isResponse flag keeps the form's own writes to editors from being sent back to the tool, and
 * closing the form clears and stops the tool.
 */
namespace RalteTec.TDEEditor
{
    using DevExpress.XtraEditors;
    using RalteTec.Desktop.UI.Controls;
    using RalteTec.GeoMap;
    using RalteTec.Scene3D;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class CutFillCubicCalForm : XtraForm
    {
        private IContainer components;
        private ColorSelectComboBox colorSelectComboBox_Cut;
        private ColorSelectComboBox colorSelectComboBox_Fill;
        private ColorSelectComboBox colorSelectComboBox_UnDeal;
        /// <summary>
        /// Local copy of the analysis settings. Handlers replace it with the tool's current info
        /// when GetAnalyzeInfo returns a positive count, and keep the old instance otherwise.
        /// </summary>
        private CutFillAnalyzeInfo cutFillAnalyzeInfo;
        private TerrainAnalyzeToolEx cutFillAnalyzeTool;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private GroupControl groupControl3;
        /// <summary>
        /// When false, editor change handlers return without touching the tool. It is lowered
        /// around code that sets editor values itself.
        /// </summary>
        private bool isResponse;
        private LabelControl labelControl1;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private LabelControl labelControl13;
        private LabelControl labelControl14;
        private LabelControl labelControl15;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        /// <summary>
        /// Window handle that receives focus on closing. It stays IntPtr.Zero until SetParentHandle
        /// is called.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;
        private SimpleButton simpleButton_AnalyzeArea;
        private SimpleButton simpleButton_Exit;
        private SpinEdit spinEdit_Height;
        private TextEdit textEdit_Area;
        private TextEdit textEdit_CutVolume;
        private TextEdit textEdit_FillVolume;
        private TextEdit textEdit_Range;

        public CutFillCubicCalForm(SceneControl sceneControl)
        {
            this.isResponse = true;
            this.InitializeComponent();
            this.colorSelectComboBox_Cut.Init(null, null, true);
            this.colorSelectComboBox_Fill.Init(null, null, true);
            this.colorSelectComboBox_UnDeal.Init(null, null, true);
            // The tool must exist before the editors are filled below, because their change
            // handlers call into it once isResponse is true again.
            this.cutFillAnalyzeTool = new TerrainAnalyzeToolEx(sceneControl, 3);
            this.cutFillAnalyzeInfo = new CutFillAnalyzeInfo();
            this.cutFillAnalyzeInfo.FillClr = 5;
            this.cutFillAnalyzeInfo.CutClr = 2;
            this.cutFillAnalyzeInfo.NoCutFillClr = 3;
            this.cutFillAnalyzeInfo.Height = 0.0;
            // Suppresses the change handlers while the editors are loaded from the defaults, so
            // loading them does not restart the tool four times.
            this.isResponse = false;
            this.colorSelectComboBox_Fill.SelectColorNumber = this.cutFillAnalyzeInfo.FillClr;
            this.colorSelectComboBox_Cut.SelectColorNumber = this.cutFillAnalyzeInfo.CutClr;
            this.colorSelectComboBox_UnDeal.SelectColorNumber = this.cutFillAnalyzeInfo.NoCutFillClr;
            this.spinEdit_Height.Value = Convert.ToDecimal(this.cutFillAnalyzeInfo.Height);
            this.isResponse = true;
            // Settings are pushed and events wired before the tool becomes active, so the first
            // Analyze result already reaches the handler.
            this.cutFillAnalyzeTool.SetAnalyzeInfo(this.cutFillAnalyzeInfo);
            this.cutFillAnalyzeTool.Analyze += new TerrainAnalyzeTool.AnalyzeHandler(this.cutFillAnalyzeTool_Analyze);
            this.cutFillAnalyzeTool.Cancel += new ToolEventHandler(this.cutFillAnalyzeTool_Cancel);
            sceneControl.SetActiveTool(this.cutFillAnalyzeTool);
            this.cutFillAnalyzeTool.Start();
        }

        /// <summary>
        /// Copies a finished analysis into the editors. Each value is rounded to four decimals, for
        /// example a SurfaceArea of 12.345678 shows as 12.3457.
        /// </summary>
        private void cutFillAnalyzeTool_Analyze(object sender, TerrainAnalyzeArgs args)
        {
            TerrainAnalyzeInfo analyzeInfo = null;
            // A positive return means the tool supplied current info. If that info is not a
            // CutFillAnalyzeInfo, the cast yields null and nothing is displayed.
            if (this.cutFillAnalyzeTool.GetAnalyzeInfo(ref analyzeInfo) > 0)
            {
                this.cutFillAnalyzeInfo = analyzeInfo as CutFillAnalyzeInfo;
            }
            if (this.cutFillAnalyzeInfo != null)
            {
                // Writing the height text would otherwise fire spinEdit_Height_EditValueChanged,
                // which would push the height back and restart the tool in a loop.
                this.isResponse = false;
                this.spinEdit_Height.Text = Math.Round(this.cutFillAnalyzeInfo.Height, 4).ToString();
                this.isResponse = true;
                // Shown as min~max. MinHgh 10.123456 and MaxHgh 20.5 display as 10.1235~20.5.
                this.textEdit_Range.Text = Math.Round(this.cutFillAnalyzeInfo.MinHgh, 4) + "~" + Math.Round(this.cutFillAnalyzeInfo.MaxHgh, 4);
                this.textEdit_Area.Text = Math.Round(this.cutFillAnalyzeInfo.SurfaceArea, 4).ToString();
                this.textEdit_FillVolume.Text = Math.Round(this.cutFillAnalyzeInfo.FillVolume, 4).ToString();
                this.textEdit_CutVolume.Text = Math.Round(this.cutFillAnalyzeInfo.CutVolume, 4).ToString();
            }
        }

        /// <summary>
        /// Cancelling the tool clears its drawing and closes the form. Close then raises
        /// FormClosed, which clears the tool again and stops it.
        /// </summary>
        private void cutFillAnalyzeTool_Cancel(object sender, ToolEventArgs e)
        {
            if (this.cutFillAnalyzeTool != null)
            {
                this.cutFillAnalyzeTool.Clear();
            }
            base.Close();
        }

        /// <summary>
        /// The same fetch, patch, push and restart sequence is repeated for the fill and
        /// no-cut-fill colours, each changing only its own colour field.
        /// </summary>
        private void colorSelectComboBox_Cut_ColorChangedOnClick()
        {
            if (this.isResponse)
            {
                TerrainAnalyzeInfo analyzeInfo = null;
                if (this.cutFillAnalyzeTool.GetAnalyzeInfo(ref analyzeInfo) > 0)
                {
                    this.cutFillAnalyzeInfo = analyzeInfo as CutFillAnalyzeInfo;
                }
                if (this.cutFillAnalyzeInfo != null)
                {
                    this.cutFillAnalyzeInfo.CutClr = this.colorSelectComboBox_Cut.SelectColorNumber;
                    this.cutFillAnalyzeTool.SetAnalyzeInfo(this.cutFillAnalyzeInfo);
                    this.cutFillAnalyzeTool.Start();
                }
            }
        }

        private void colorSelectComboBox_Fill_ColorChangedOnClick()
        {
            if (this.isResponse)
            {
                TerrainAnalyzeInfo analyzeInfo = null;
                if (this.cutFillAnalyzeTool.GetAnalyzeInfo(ref analyzeInfo) > 0)
                {
                    this.cutFillAnalyzeInfo = analyzeInfo as CutFillAnalyzeInfo;
                }
                if (this.cutFillAnalyzeInfo != null)
                {
                    this.cutFillAnalyzeInfo.FillClr = this.colorSelectComboBox_Fill.SelectColorNumber;
                    this.cutFillAnalyzeTool.SetAnalyzeInfo(this.cutFillAnalyzeInfo);
                    this.cutFillAnalyzeTool.Start();
                }
            }
        }

        private void colorSelectComboBox_UnDeal_ColorChangedOnClick()
        {
            if (this.isResponse)
            {
                TerrainAnalyzeInfo analyzeInfo = null;
                if (this.cutFillAnalyzeTool.GetAnalyzeInfo(ref analyzeInfo) > 0)
                {
                    this.cutFillAnalyzeInfo = analyzeInfo as CutFillAnalyzeInfo;
                }
                if (this.cutFillAnalyzeInfo != null)
                {
                    this.cutFillAnalyzeInfo.NoCutFillClr = this.colorSelectComboBox_UnDeal.SelectColorNumber;
                    this.cutFillAnalyzeTool.SetAnalyzeInfo(this.cutFillAnalyzeInfo);
                    this.cutFillAnalyzeTool.Start();
                }
            }
        }

        /// <summary>
        /// Runs after every kind of close and leaves the tool stopped with its results cleared.
        /// </summary>
        private void CutFillCubicCalForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.cutFillAnalyzeTool.Clear();
            this.cutFillAnalyzeTool.Stop();
        }

        private void CutFillCubicCalForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If no control matches the stored handle, which includes the unset IntPtr.Zero,
            // nothing gets focus.
            SetFocus(this._pHandle);
        }

        private void CutFillCubicCalForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is set, so Escape reaches this handler even while a child editor has
            // focus.
            if (e.KeyChar == '\x001b')
            {
                base.Close();
            }
        }

        /// <summary>
        /// Only designer components are disposed here. The analysis tool is released through Clear
        /// and Stop when the form closes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Texts and positions come from the form's resources, the height spinner
        /// steps by 100, and the four result boxes are read-only. Change, click and close handlers
        /// are attached here, after each colour box's initial SelectColorNumber of 0 is set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CutFillCubicCalForm));
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.colorSelectComboBox_Cut = new ColorSelectComboBox();
            this.colorSelectComboBox_Fill = new ColorSelectComboBox();
            this.colorSelectComboBox_UnDeal = new ColorSelectComboBox();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.spinEdit_Height = new SpinEdit();
            this.labelControl6 = new LabelControl();
            this.simpleButton_AnalyzeArea = new SimpleButton();
            this.labelControl7 = new LabelControl();
            this.labelControl8 = new LabelControl();
            this.labelControl9 = new LabelControl();
            this.textEdit_Area = new TextEdit();
            this.textEdit_CutVolume = new TextEdit();
            this.textEdit_FillVolume = new TextEdit();
            this.groupControl1 = new GroupControl();
            this.labelControl12 = new LabelControl();
            this.labelControl11 = new LabelControl();
            this.textEdit_Range = new TextEdit();
            this.groupControl2 = new GroupControl();
            this.labelControl15 = new LabelControl();
            this.labelControl14 = new LabelControl();
            this.labelControl13 = new LabelControl();
            this.groupControl3 = new GroupControl();
            this.simpleButton_Exit = new SimpleButton();
            this.colorSelectComboBox_Cut.Properties.BeginInit();
            this.colorSelectComboBox_Fill.Properties.BeginInit();
            this.colorSelectComboBox_UnDeal.Properties.BeginInit();
            this.spinEdit_Height.Properties.BeginInit();
            this.textEdit_Area.Properties.BeginInit();
            this.textEdit_CutVolume.Properties.BeginInit();
            this.textEdit_FillVolume.Properties.BeginInit();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.textEdit_Range.Properties.BeginInit();
            this.groupControl2.BeginInit();
            this.groupControl2.SuspendLayout();
            this.groupControl3.BeginInit();
            this.groupControl3.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            manager.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            manager.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            manager.ApplyResources(this.colorSelectComboBox_Cut, "colorSelectComboBox_Cut");
            this.colorSelectComboBox_Cut.Name = "colorSelectComboBox_Cut";
            this.colorSelectComboBox_Cut.Properties.AccessibleDescription = manager.GetString("colorSelectComboBox_Cut.Properties.AccessibleDescription");
            this.colorSelectComboBox_Cut.Properties.AccessibleName = manager.GetString("colorSelectComboBox_Cut.Properties.AccessibleName");
            this.colorSelectComboBox_Cut.Properties.AutoHeight = (bool)manager.GetObject("colorSelectComboBox_Cut.Properties.AutoHeight");
            this.colorSelectComboBox_Cut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)manager.GetObject("colorSelectComboBox_Cut.Properties.Buttons")) });
            this.colorSelectComboBox_Cut.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)manager.GetObject("colorSelectComboBox_Cut.Properties.Mask.AutoComplete");
            this.colorSelectComboBox_Cut.Properties.Mask.BeepOnError = (bool)manager.GetObject("colorSelectComboBox_Cut.Properties.Mask.BeepOnError");
            this.colorSelectComboBox_Cut.Properties.Mask.EditMask = manager.GetString("colorSelectComboBox_Cut.Properties.Mask.EditMask");
            this.colorSelectComboBox_Cut.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("colorSelectComboBox_Cut.Properties.Mask.IgnoreMaskBlank");
            this.colorSelectComboBox_Cut.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)manager.GetObject("colorSelectComboBox_Cut.Properties.Mask.MaskType");
            this.colorSelectComboBox_Cut.Properties.Mask.PlaceHolder = (char)manager.GetObject("colorSelectComboBox_Cut.Properties.Mask.PlaceHolder");
            this.colorSelectComboBox_Cut.Properties.Mask.SaveLiteral = (bool)manager.GetObject("colorSelectComboBox_Cut.Properties.Mask.SaveLiteral");
            this.colorSelectComboBox_Cut.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("colorSelectComboBox_Cut.Properties.Mask.ShowPlaceHolders");
            this.colorSelectComboBox_Cut.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("colorSelectComboBox_Cut.Properties.Mask.UseMaskAsDisplayFormat");
            this.colorSelectComboBox_Cut.Properties.NullValuePrompt = manager.GetString("colorSelectComboBox_Cut.Properties.NullValuePrompt");
            this.colorSelectComboBox_Cut.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("colorSelectComboBox_Cut.Properties.NullValuePromptShowForEmptyValue");
            this.colorSelectComboBox_Cut.SelectColorNumber = 0;
            this.colorSelectComboBox_Cut.ColorChangedOnClick += new ColorChangedHandler(this.colorSelectComboBox_Cut_ColorChangedOnClick);
            manager.ApplyResources(this.colorSelectComboBox_Fill, "colorSelectComboBox_Fill");
            this.colorSelectComboBox_Fill.Name = "colorSelectComboBox_Fill";
            this.colorSelectComboBox_Fill.Properties.AccessibleDescription = manager.GetString("colorSelectComboBox_Fill.Properties.AccessibleDescription");
            this.colorSelectComboBox_Fill.Properties.AccessibleName = manager.GetString("colorSelectComboBox_Fill.Properties.AccessibleName");
            this.colorSelectComboBox_Fill.Properties.AutoHeight = (bool)manager.GetObject("colorSelectComboBox_Fill.Properties.AutoHeight");
            this.colorSelectComboBox_Fill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)manager.GetObject("colorSelectComboBox_Fill.Properties.Buttons")) });
            this.colorSelectComboBox_Fill.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)manager.GetObject("colorSelectComboBox_Fill.Properties.Mask.AutoComplete");
            this.colorSelectComboBox_Fill.Properties.Mask.BeepOnError = (bool)manager.GetObject("colorSelectComboBox_Fill.Properties.Mask.BeepOnError");
            this.colorSelectComboBox_Fill.Properties.Mask.EditMask = manager.GetString("colorSelectComboBox_Fill.Properties.Mask.EditMask");
            this.colorSelectComboBox_Fill.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("colorSelectComboBox_Fill.Properties.Mask.IgnoreMaskBlank");
            this.colorSelectComboBox_Fill.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)manager.GetObject("colorSelectComboBox_Fill.Properties.Mask.MaskType");
            this.colorSelectComboBox_Fill.Properties.Mask.PlaceHolder = (char)manager.GetObject("colorSelectComboBox_Fill.Properties.Mask.PlaceHolder");
            this.colorSelectComboBox_Fill.Properties.Mask.SaveLiteral = (bool)manager.GetObject("colorSelectComboBox_Fill.Properties.Mask.SaveLiteral");
            this.colorSelectComboBox_Fill.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("colorSelectComboBox_Fill.Properties.Mask.ShowPlaceHolders");
            this.colorSelectComboBox_Fill.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("colorSelectComboBox_Fill.Properties.Mask.UseMaskAsDisplayFormat");
            this.colorSelectComboBox_Fill.Properties.NullValuePrompt = manager.GetString("colorSelectComboBox_Fill.Properties.NullValuePrompt");
            this.colorSelectComboBox_Fill.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("colorSelectComboBox_Fill.Properties.NullValuePromptShowForEmptyValue");
            this.colorSelectComboBox_Fill.SelectColorNumber = 0;
            this.colorSelectComboBox_Fill.ColorChangedOnClick += new ColorChangedHandler(this.colorSelectComboBox_Fill_ColorChangedOnClick);
            manager.ApplyResources(this.colorSelectComboBox_UnDeal, "colorSelectComboBox_UnDeal");
            this.colorSelectComboBox_UnDeal.Name = "colorSelectComboBox_UnDeal";
            this.colorSelectComboBox_UnDeal.Properties.AccessibleDescription = manager.GetString("colorSelectComboBox_UnDeal.Properties.AccessibleDescription");
            this.colorSelectComboBox_UnDeal.Properties.AccessibleName = manager.GetString("colorSelectComboBox_UnDeal.Properties.AccessibleName");
            this.colorSelectComboBox_UnDeal.Properties.AutoHeight = (bool)manager.GetObject("colorSelectComboBox_UnDeal.Properties.AutoHeight");
            this.colorSelectComboBox_UnDeal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)manager.GetObject("colorSelectComboBox_UnDeal.Properties.Buttons")) });
            this.colorSelectComboBox_UnDeal.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)manager.GetObject("colorSelectComboBox_UnDeal.Properties.Mask.AutoComplete");
            this.colorSelectComboBox_UnDeal.Properties.Mask.BeepOnError = (bool)manager.GetObject("colorSelectComboBox_UnDeal.Properties.Mask.BeepOnError");
            this.colorSelectComboBox_UnDeal.Properties.Mask.EditMask = manager.GetString("colorSelectComboBox_UnDeal.Properties.Mask.EditMask");
            this.colorSelectComboBox_UnDeal.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("colorSelectComboBox_UnDeal.Properties.Mask.IgnoreMaskBlank");
            this.colorSelectComboBox_UnDeal.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)manager.GetObject("colorSelectComboBox_UnDeal.Properties.Mask.MaskType");
            this.colorSelectComboBox_UnDeal.Properties.Mask.PlaceHolder = (char)manager.GetObject("colorSelectComboBox_UnDeal.Properties.Mask.PlaceHolder");
            this.colorSelectComboBox_UnDeal.Properties.Mask.SaveLiteral = (bool)manager.GetObject("colorSelectComboBox_UnDeal.Properties.Mask.SaveLiteral");
            this.colorSelectComboBox_UnDeal.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("colorSelectComboBox_UnDeal.Properties.Mask.ShowPlaceHolders");
            this.colorSelectComboBox_UnDeal.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("colorSelectComboBox_UnDeal.Properties.Mask.UseMaskAsDisplayFormat");
            this.colorSelectComboBox_UnDeal.Properties.NullValuePrompt = manager.GetString("colorSelectComboBox_UnDeal.Properties.NullValuePrompt");
            this.colorSelectComboBox_UnDeal.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("colorSelectComboBox_UnDeal.Properties.NullValuePromptShowForEmptyValue");
            this.colorSelectComboBox_UnDeal.SelectColorNumber = 0;
            this.colorSelectComboBox_UnDeal.ColorChangedOnClick += new ColorChangedHandler(this.colorSelectComboBox_UnDeal_ColorChangedOnClick);
            manager.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            manager.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            manager.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.AccessibleDescription = manager.GetString("spinEdit_Height.Properties.AccessibleDescription");
            this.spinEdit_Height.Properties.AccessibleName = manager.GetString("spinEdit_Height.Properties.AccessibleName");
            this.spinEdit_Height.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)manager.GetObject("spinEdit_Height.Properties.Appearance.GradientMode");
            this.spinEdit_Height.Properties.Appearance.Image = (System.Drawing.Image)manager.GetObject("spinEdit_Height.Properties.Appearance.Image");
            this.spinEdit_Height.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Height.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Height.Properties.AutoHeight = (bool)manager.GetObject("spinEdit_Height.Properties.AutoHeight");
            this.spinEdit_Height.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.spinEdit_Height.Properties.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.spinEdit_Height.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)manager.GetObject("spinEdit_Height.Properties.Mask.AutoComplete");
            this.spinEdit_Height.Properties.Mask.BeepOnError = (bool)manager.GetObject("spinEdit_Height.Properties.Mask.BeepOnError");
            this.spinEdit_Height.Properties.Mask.EditMask = manager.GetString("spinEdit_Height.Properties.Mask.EditMask");
            this.spinEdit_Height.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("spinEdit_Height.Properties.Mask.IgnoreMaskBlank");
            this.spinEdit_Height.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)manager.GetObject("spinEdit_Height.Properties.Mask.MaskType");
            this.spinEdit_Height.Properties.Mask.PlaceHolder = (char)manager.GetObject("spinEdit_Height.Properties.Mask.PlaceHolder");
            this.spinEdit_Height.Properties.Mask.SaveLiteral = (bool)manager.GetObject("spinEdit_Height.Properties.Mask.SaveLiteral");
            this.spinEdit_Height.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("spinEdit_Height.Properties.Mask.ShowPlaceHolders");
            this.spinEdit_Height.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("spinEdit_Height.Properties.Mask.UseMaskAsDisplayFormat");
            this.spinEdit_Height.Properties.NullValuePrompt = manager.GetString("spinEdit_Height.Properties.NullValuePrompt");
            this.spinEdit_Height.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("spinEdit_Height.Properties.NullValuePromptShowForEmptyValue");
            this.spinEdit_Height.EditValueChanged += new EventHandler(this.spinEdit_Height_EditValueChanged);
            manager.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            manager.ApplyResources(this.simpleButton_AnalyzeArea, "simpleButton_AnalyzeArea");
            this.simpleButton_AnalyzeArea.Name = "simpleButton_AnalyzeArea";
            this.simpleButton_AnalyzeArea.Click += new EventHandler(this.simpleButton_AnalyzeArea_Click);
            manager.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            manager.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            manager.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            manager.ApplyResources(this.textEdit_Area, "textEdit_Area");
            this.textEdit_Area.Name = "textEdit_Area";
            this.textEdit_Area.Properties.AccessibleDescription = manager.GetString("textEdit_Area.Properties.AccessibleDescription");
            this.textEdit_Area.Properties.AccessibleName = manager.GetString("textEdit_Area.Properties.AccessibleName");
            this.textEdit_Area.Properties.AutoHeight = (bool)manager.GetObject("textEdit_Area.Properties.AutoHeight");
            this.textEdit_Area.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)manager.GetObject("textEdit_Area.Properties.Mask.AutoComplete");
            this.textEdit_Area.Properties.Mask.BeepOnError = (bool)manager.GetObject("textEdit_Area.Properties.Mask.BeepOnError");
            this.textEdit_Area.Properties.Mask.EditMask = manager.GetString("textEdit_Area.Properties.Mask.EditMask");
            this.textEdit_Area.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("textEdit_Area.Properties.Mask.IgnoreMaskBlank");
            this.textEdit_Area.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)manager.GetObject("textEdit_Area.Properties.Mask.MaskType");
            this.textEdit_Area.Properties.Mask.PlaceHolder = (char)manager.GetObject("textEdit_Area.Properties.Mask.PlaceHolder");
            this.textEdit_Area.Properties.Mask.SaveLiteral = (bool)manager.GetObject("textEdit_Area.Properties.Mask.SaveLiteral");
            this.textEdit_Area.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("textEdit_Area.Properties.Mask.ShowPlaceHolders");
            this.textEdit_Area.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("textEdit_Area.Properties.Mask.UseMaskAsDisplayFormat");
            this.textEdit_Area.Properties.NullValuePrompt = manager.GetString("textEdit_Area.Properties.NullValuePrompt");
            this.textEdit_Area.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("textEdit_Area.Properties.NullValuePromptShowForEmptyValue");
            this.textEdit_Area.Properties.ReadOnly = true;
            manager.ApplyResources(this.textEdit_CutVolume, "textEdit_CutVolume");
            this.textEdit_CutVolume.Name = "textEdit_CutVolume";
            this.textEdit_CutVolume.Properties.AccessibleDescription = manager.GetString("textEdit_CutVolume.Properties.AccessibleDescription");
            this.textEdit_CutVolume.Properties.AccessibleName = manager.GetString("textEdit_CutVolume.Properties.AccessibleName");
            this.textEdit_CutVolume.Properties.AutoHeight = (bool)manager.GetObject("textEdit_CutVolume.Properties.AutoHeight");
            this.textEdit_CutVolume.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)manager.GetObject("textEdit_CutVolume.Properties.Mask.AutoComplete");
            this.textEdit_CutVolume.Properties.Mask.BeepOnError = (bool)manager.GetObject("textEdit_CutVolume.Properties.Mask.BeepOnError");
            this.textEdit_CutVolume.Properties.Mask.EditMask = manager.GetString("textEdit_CutVolume.Properties.Mask.EditMask");
            this.textEdit_CutVolume.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("textEdit_CutVolume.Properties.Mask.IgnoreMaskBlank");
            this.textEdit_CutVolume.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)manager.GetObject("textEdit_CutVolume.Properties.Mask.MaskType");
            this.textEdit_CutVolume.Properties.Mask.PlaceHolder = (char)manager.GetObject("textEdit_CutVolume.Properties.Mask.PlaceHolder");
            this.textEdit_CutVolume.Properties.Mask.SaveLiteral = (bool)manager.GetObject("textEdit_CutVolume.Properties.Mask.SaveLiteral");
            this.textEdit_CutVolume.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("textEdit_CutVolume.Properties.Mask.ShowPlaceHolders");
            this.textEdit_CutVolume.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("textEdit_CutVolume.Properties.Mask.UseMaskAsDisplayFormat");
            this.textEdit_CutVolume.Properties.NullValuePrompt = manager.GetString("textEdit_CutVolume.Properties.NullValuePrompt");
            this.textEdit_CutVolume.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("textEdit_CutVolume.Properties.NullValuePromptShowForEmptyValue");
            this.textEdit_CutVolume.Properties.ReadOnly = true;
            manager.ApplyResources(this.textEdit_FillVolume, "textEdit_FillVolume");
            this.textEdit_FillVolume.Name = "textEdit_FillVolume";
            this.textEdit_FillVolume.Properties.AccessibleDescription = manager.GetString("textEdit_FillVolume.Properties.AccessibleDescription");
            this.textEdit_FillVolume.Properties.AccessibleName = manager.GetString("textEdit_FillVolume.Properties.AccessibleName");
            this.textEdit_FillVolume.Properties.AutoHeight = (bool)manager.GetObject("textEdit_FillVolume.Properties.AutoHeight");
            this.textEdit_FillVolume.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)manager.GetObject("textEdit_FillVolume.Properties.Mask.AutoComplete");
            this.textEdit_FillVolume.Properties.Mask.BeepOnError = (bool)manager.GetObject("textEdit_FillVolume.Properties.Mask.BeepOnError");
            this.textEdit_FillVolume.Properties.Mask.EditMask = manager.GetString("textEdit_FillVolume.Properties.Mask.EditMask");
            this.textEdit_FillVolume.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("textEdit_FillVolume.Properties.Mask.IgnoreMaskBlank");
            this.textEdit_FillVolume.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)manager.GetObject("textEdit_FillVolume.Properties.Mask.MaskType");
            this.textEdit_FillVolume.Properties.Mask.PlaceHolder = (char)manager.GetObject("textEdit_FillVolume.Properties.Mask.PlaceHolder");
            this.textEdit_FillVolume.Properties.Mask.SaveLiteral = (bool)manager.GetObject("textEdit_FillVolume.Properties.Mask.SaveLiteral");
            this.textEdit_FillVolume.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("textEdit_FillVolume.Properties.Mask.ShowPlaceHolders");
            this.textEdit_FillVolume.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("textEdit_FillVolume.Properties.Mask.UseMaskAsDisplayFormat");
            this.textEdit_FillVolume.Properties.NullValuePrompt = manager.GetString("textEdit_FillVolume.Properties.NullValuePrompt");
            this.textEdit_FillVolume.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("textEdit_FillVolume.Properties.NullValuePromptShowForEmptyValue");
            this.textEdit_FillVolume.Properties.ReadOnly = true;
            manager.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.colorSelectComboBox_Cut);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.colorSelectComboBox_Fill);
            this.groupControl1.Controls.Add(this.spinEdit_Height);
            this.groupControl1.Controls.Add(this.colorSelectComboBox_UnDeal);
            this.groupControl1.Name = "groupControl1";
            manager.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            manager.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            manager.ApplyResources(this.textEdit_Range, "textEdit_Range");
            this.textEdit_Range.Name = "textEdit_Range";
            this.textEdit_Range.Properties.AccessibleDescription = manager.GetString("textEdit_Range.Properties.AccessibleDescription");
            this.textEdit_Range.Properties.AccessibleName = manager.GetString("textEdit_Range.Properties.AccessibleName");
            this.textEdit_Range.Properties.AutoHeight = (bool)manager.GetObject("textEdit_Range.Properties.AutoHeight");
            this.textEdit_Range.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)manager.GetObject("textEdit_Range.Properties.Mask.AutoComplete");
            this.textEdit_Range.Properties.Mask.BeepOnError = (bool)manager.GetObject("textEdit_Range.Properties.Mask.BeepOnError");
            this.textEdit_Range.Properties.Mask.EditMask = manager.GetString("textEdit_Range.Properties.Mask.EditMask");
            this.textEdit_Range.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("textEdit_Range.Properties.Mask.IgnoreMaskBlank");
            this.textEdit_Range.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)manager.GetObject("textEdit_Range.Properties.Mask.MaskType");
            this.textEdit_Range.Properties.Mask.PlaceHolder = (char)manager.GetObject("textEdit_Range.Properties.Mask.PlaceHolder");
            this.textEdit_Range.Properties.Mask.SaveLiteral = (bool)manager.GetObject("textEdit_Range.Properties.Mask.SaveLiteral");
            this.textEdit_Range.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("textEdit_Range.Properties.Mask.ShowPlaceHolders");
            this.textEdit_Range.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("textEdit_Range.Properties.Mask.UseMaskAsDisplayFormat");
            this.textEdit_Range.Properties.NullValuePrompt = manager.GetString("textEdit_Range.Properties.NullValuePrompt");
            this.textEdit_Range.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("textEdit_Range.Properties.NullValuePromptShowForEmptyValue");
            this.textEdit_Range.Properties.ReadOnly = true;
            manager.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.textEdit_FillVolume);
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Controls.Add(this.labelControl14);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.textEdit_CutVolume);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.textEdit_Area);
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Name = "groupControl2";
            manager.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            manager.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            manager.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            manager.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.textEdit_Range);
            this.groupControl3.Controls.Add(this.labelControl11);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Name = "groupControl3";
            manager.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.simpleButton_Exit.Click += new EventHandler(this.simpleButton_Exit_Click);
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.simpleButton_Exit;
            base.Controls.Add(this.simpleButton_Exit);
            base.Controls.Add(this.simpleButton_AnalyzeArea);
            base.Controls.Add(this.groupControl3);
            base.Controls.Add(this.groupControl2);
            base.Controls.Add(this.groupControl1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CutFillCubicCalForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.CutFillCubicCalForm_FormClosing);
            base.FormClosed += new FormClosedEventHandler(this.CutFillCubicCalForm_FormClosed);
            base.KeyPress += new KeyPressEventHandler(this.CutFillCubicCalForm_KeyPress);
            this.colorSelectComboBox_Cut.Properties.EndInit();
            this.colorSelectComboBox_Fill.Properties.EndInit();
            this.colorSelectComboBox_UnDeal.Properties.EndInit();
            this.spinEdit_Height.Properties.EndInit();
            this.textEdit_Area.Properties.EndInit();
            this.textEdit_CutVolume.Properties.EndInit();
            this.textEdit_FillVolume.Properties.EndInit();
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.textEdit_Range.Properties.EndInit();
            this.groupControl2.EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.groupControl3.EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Starts a new analysis area and empties the result boxes until the next Analyze event
        /// fills them.
        /// </summary>
        private void simpleButton_AnalyzeArea_Click(object sender, EventArgs e)
        {
            TerrainAnalyzeInfo analyzeInfo = null;
            if (this.cutFillAnalyzeTool.GetAnalyzeInfo(ref analyzeInfo) > 0)
            {
                this.cutFillAnalyzeInfo = analyzeInfo as CutFillAnalyzeInfo;
            }
            if (this.cutFillAnalyzeInfo != null)
            {
                // StartReg is 1 only for this push and start. It is reset afterward so later
                // pushes from the colour and height handlers carry 0.
                this.cutFillAnalyzeInfo.StartReg = 1;
                this.cutFillAnalyzeTool.SetAnalyzeInfo(this.cutFillAnalyzeInfo);
                this.cutFillAnalyzeTool.Start();
                this.cutFillAnalyzeInfo.StartReg = 0;
                this.textEdit_Area.Text = "";
                this.textEdit_CutVolume.Text = "";
                this.textEdit_FillVolume.Text = "";
                this.textEdit_Range.Text = "";
            }
        }

        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Unlike the colour handlers, a height change also calls UpdateData after restarting the
        /// tool.
        /// </summary>
        private void spinEdit_Height_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                TerrainAnalyzeInfo analyzeInfo = null;
                if (this.cutFillAnalyzeTool.GetAnalyzeInfo(ref analyzeInfo) > 0)
                {
                    this.cutFillAnalyzeInfo = analyzeInfo as CutFillAnalyzeInfo;
                }
                if (this.cutFillAnalyzeInfo != null)
                {
                    // The spinner holds a decimal and the info stores a double, so the value is
                    // converted before it is pushed.
                    this.cutFillAnalyzeInfo.Height = Convert.ToDouble(this.spinEdit_Height.Value);
                    this.cutFillAnalyzeTool.SetAnalyzeInfo(this.cutFillAnalyzeInfo);
                    this.cutFillAnalyzeTool.Start();
                    this.cutFillAnalyzeTool.UpdateData();
                }
            }
        }

        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            // The return value is always IntPtr.Zero and the caller ignores it.
            return System.IntPtr.Zero;
        }
        /// <summary>
        /// Call this before the form closes so that focus returns to the given window.
        /// </summary>
        public void SetParentHandle(IntPtr handle)
        {
            this._pHandle = handle;
        }
    }
}
