using System.Windows.Forms;
using System;
using RalteTec.GeoObjects.Info;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.MapEditor
{
    internal class PntInfoControl : DevExpress.XtraEditors.XtraUserControl
    {
        private GeomInfo geoInfo;
        private System.ComponentModel.IContainer components = null;

        internal event GeoInfoChangedEventHandler GeoInfoChanged;
        bool isEvent = true;
        public PntInfoControl(RalteTec.GeoMap.VectorLayer vLayer)
        {
            InitializeComponent();
            if (vLayer != null)
            {
                VecLayer = vLayer;
            };
        }

        public RalteTec.GeoMap.VectorLayer VecLayer
        {
            set
            {
                var vLayer = value;
                if (vLayer != null)
                {
                    var libID = vLayer.SysLibrary.Guid;
                    this.symbolSelectButtonPnt_SymbolNo.Init(libID, GeoMap.SymbolGeomType.Point);
                    this.colorSelectComboBox_SymbolColor.Init(libID, null, true);
                    this.colorSelectComboBox_VariableColor1.Init(libID, null, true);
                    this.colorSelectComboBox_VariableColor2.Init(libID, null, true);
                }
            }
        }

        public GeomInfo GeoInfo
        {
            get
            {
                return geoInfo;
            }
            set
            {
                geoInfo = value;
                if (geoInfo is PntInfo)
                {
                    isEvent = false;
                    PntInfo pntInfo = geoInfo as PntInfo;
                    symbolSelectButtonPnt_SymbolNo.SelectSymbolNumber = pntInfo.SymID;
                    spinEdit_SymbolHeight.Value = (Decimal)(float)pntInfo.Height;
                    spinEdit_SymbolWidth.Value = (Decimal)(float)pntInfo.Width;
                    colorSelectComboBox_SymbolColor.SelectColorNumber = pntInfo.OutClr[0];
                    colorSelectComboBox_VariableColor1.SelectColorNumber = pntInfo.OutClr[1];
                    colorSelectComboBox_VariableColor2.SelectColorNumber = pntInfo.OutClr[2];
                    spinEdit_PenWidth.Value = (Decimal)pntInfo.OutPenW[0];
                    spinEdit_VariablePenWidth1.Value = (Decimal)pntInfo.OutPenW[1];
                    spinEdit_VariablePenWidth2.Value = (Decimal)pntInfo.OutPenW[2];
                    comboBoxEdit_Ovprnt.SelectedIndex = pntInfo.Ovprnt ? 0 : 1;
                    isEvent = true;
                }
            }
        }

        private void TriggerEvent()
        {
            if (GeoInfoChanged != null)
                GeoInfoChanged(this, new EventArgs());
        }

        private void symbolSelectButtonPnt101_EditValueChanged(object sender, EventArgs e)
        {
            if (isEvent)
            {
                if (geoInfo is PntInfo)
                {
                    ((PntInfo)geoInfo).SymID = symbolSelectButtonPnt_SymbolNo.SelectSymbolNumber;
                }
                TriggerEvent();
            }
        }

        private void spinEditPnt102_EditValueChanged(object sender, EventArgs e)
        {
            if (isEvent)
            {
                if (geoInfo is PntInfo)
                {
                    ((PntInfo)geoInfo).Height = Convert.ToSingle( spinEdit_SymbolHeight.Value );
                }
                TriggerEvent();
            }
        }

        private void spinEditPnt103_EditValueChanged(object sender, EventArgs e)
        {
            if (isEvent)
            {
                if (geoInfo is PntInfo)
                {
                    ((PntInfo)geoInfo).Width = Convert.ToSingle( spinEdit_SymbolWidth.Value );
                }
                TriggerEvent();
            }
        }

        private void colorSelectComboBoxPnt105_ColorChangedOnClick()
        {
            if (isEvent)
            {
                if (geoInfo is PntInfo)
                {
                    ((PntInfo)geoInfo).OutClr = new int[] { colorSelectComboBox_SymbolColor.SelectColorNumber, ((PntInfo)geoInfo).OutClr[1], ((PntInfo)geoInfo).OutClr[2] };
                }
                TriggerEvent();
            }
        }

        private void colorSelectComboBoxPnt106_ColorChangedOnClick()
        {
            if (isEvent)
            {
                if (geoInfo is PntInfo)
                {
                    ((PntInfo)geoInfo).OutClr = new int[] { ((PntInfo)geoInfo).OutClr[0], colorSelectComboBox_VariableColor1.SelectColorNumber, ((PntInfo)geoInfo).OutClr[2] };
                }
                TriggerEvent();
            }
        }

        private void colorSelectComboBoxPnt107_ColorChangedOnClick()
        {
            if (isEvent)
            {
                if (geoInfo is PntInfo)
                {
                    ((PntInfo)geoInfo).OutClr = new int[] { ((PntInfo)geoInfo).OutClr[0], ((PntInfo)geoInfo).OutClr[1], colorSelectComboBox_VariableColor2.SelectColorNumber };
                }
                TriggerEvent();
            }
        }

        private void spinEditPnt108_EditValueChanged(object sender, EventArgs e)
        {
            if (isEvent)
            {
                if (geoInfo is PntInfo)
                {
                    ((PntInfo)geoInfo).OutPenW = new float[] { Convert.ToSingle( spinEdit_PenWidth.Value ), ((PntInfo)geoInfo).OutPenW[1], ((PntInfo)geoInfo).OutPenW[2] };
                }
                TriggerEvent();
            }
        }

        private void spinEditPnt109_EditValueChanged(object sender, EventArgs e)
        {
            if (isEvent)
            {
                if (geoInfo is PntInfo)
                {
                    ((PntInfo)geoInfo).OutPenW = new float[] { ((PntInfo)geoInfo).OutPenW[0], Convert.ToSingle( spinEdit_VariablePenWidth1.Value ), ((PntInfo)geoInfo).OutPenW[2] };
                }
                TriggerEvent();
            }
        }

        private void spinEditPnt110_EditValueChanged(object sender, EventArgs e)
        {
            if (isEvent)
            {
                if (geoInfo is PntInfo)
                {
                    ((PntInfo)geoInfo).OutPenW = new float[] { ((PntInfo)geoInfo).OutPenW[0], ((PntInfo)geoInfo).OutPenW[1], Convert.ToSingle( spinEdit_VariablePenWidth2.Value ) };
                }
                TriggerEvent();
            }
        }

        private void comboBoxEdit_Ovprnt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isEvent)
            {
                if (geoInfo is PntInfo)
                {
                    ((PntInfo)geoInfo).Ovprnt = comboBoxEdit_Ovprnt.SelectedIndex == 0;
                }
                TriggerEvent();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PntInfoControl));
            this.symbolSelectButtonPnt_SymbolNo = new RalteTec.Desktop.UI.Controls.SymbolSelectButton();
            this.spinEdit_VariablePenWidth2 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_VariablePenWidth1 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_PenWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_SymbolWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_SymbolHeight = new DevExpress.XtraEditors.SpinEdit();
            this.colorSelectComboBox_SymbolColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorSelectComboBox_VariableColor1 = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorSelectComboBox_VariableColor2 = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Ovprnt = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolSelectButtonPnt_SymbolNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariablePenWidth2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariablePenWidth1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PenWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SymbolWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SymbolHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_SymbolColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VariableColor1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VariableColor2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ovprnt.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // symbolSelectButtonPnt_SymbolNo
            // 
            resources.ApplyResources(this.symbolSelectButtonPnt_SymbolNo, "symbolSelectButtonPnt_SymbolNo");
            this.symbolSelectButtonPnt_SymbolNo.Name = "symbolSelectButtonPnt_SymbolNo";
            this.symbolSelectButtonPnt_SymbolNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.symbolSelectButtonPnt_SymbolNo.Properties.Mask.EditMask = resources.GetString("symbolSelectButtonPnt_SymbolNo.Properties.Mask.EditMask");
            this.symbolSelectButtonPnt_SymbolNo.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("symbolSelectButtonPnt_SymbolNo.Properties.Mask.IgnoreMaskBlank")));
            this.symbolSelectButtonPnt_SymbolNo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("symbolSelectButtonPnt_SymbolNo.Properties.Mask.MaskType")));
            this.symbolSelectButtonPnt_SymbolNo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("symbolSelectButtonPnt_SymbolNo.Properties.Mask.UseMaskAsDisplayFormat")));
            this.symbolSelectButtonPnt_SymbolNo.SelectSymbolNumber = -1;
            this.symbolSelectButtonPnt_SymbolNo.SelectSymbolSubNumber = -1;
            this.symbolSelectButtonPnt_SymbolNo.EditValueChanged += new System.EventHandler(this.symbolSelectButtonPnt101_EditValueChanged);
            // 
            // spinEdit_VariablePenWidth2
            // 
            resources.ApplyResources(this.spinEdit_VariablePenWidth2, "spinEdit_VariablePenWidth2");
            this.spinEdit_VariablePenWidth2.Name = "spinEdit_VariablePenWidth2";
            this.spinEdit_VariablePenWidth2.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_VariablePenWidth2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_VariablePenWidth2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_VariablePenWidth2.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_VariablePenWidth2.EditValueChanged += new System.EventHandler(this.spinEditPnt110_EditValueChanged);
            // 
            // spinEdit_VariablePenWidth1
            // 
            resources.ApplyResources(this.spinEdit_VariablePenWidth1, "spinEdit_VariablePenWidth1");
            this.spinEdit_VariablePenWidth1.Name = "spinEdit_VariablePenWidth1";
            this.spinEdit_VariablePenWidth1.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_VariablePenWidth1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_VariablePenWidth1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_VariablePenWidth1.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_VariablePenWidth1.EditValueChanged += new System.EventHandler(this.spinEditPnt109_EditValueChanged);
            // 
            // spinEdit_PenWidth
            // 
            resources.ApplyResources(this.spinEdit_PenWidth, "spinEdit_PenWidth");
            this.spinEdit_PenWidth.Name = "spinEdit_PenWidth";
            this.spinEdit_PenWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PenWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_PenWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_PenWidth.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_PenWidth.EditValueChanged += new System.EventHandler(this.spinEditPnt108_EditValueChanged);
            // 
            // spinEdit_SymbolWidth
            // 
            resources.ApplyResources(this.spinEdit_SymbolWidth, "spinEdit_SymbolWidth");
            this.spinEdit_SymbolWidth.Name = "spinEdit_SymbolWidth";
            this.spinEdit_SymbolWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_SymbolWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_SymbolWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_SymbolWidth.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_SymbolWidth.EditValueChanged += new System.EventHandler(this.spinEditPnt103_EditValueChanged);
            // 
            // spinEdit_SymbolHeight
            // 
            resources.ApplyResources(this.spinEdit_SymbolHeight, "spinEdit_SymbolHeight");
            this.spinEdit_SymbolHeight.Name = "spinEdit_SymbolHeight";
            this.spinEdit_SymbolHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_SymbolHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_SymbolHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_SymbolHeight.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_SymbolHeight.EditValueChanged += new System.EventHandler(this.spinEditPnt102_EditValueChanged);
            // 
            // colorSelectComboBox_SymbolColor
            // 
            resources.ApplyResources(this.colorSelectComboBox_SymbolColor, "colorSelectComboBox_SymbolColor");
            this.colorSelectComboBox_SymbolColor.Name = "colorSelectComboBox_SymbolColor";
            this.colorSelectComboBox_SymbolColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_SymbolColor.Properties.Buttons"))))});
            this.colorSelectComboBox_SymbolColor.SelectColorNumber = 0;
            this.colorSelectComboBox_SymbolColor.ColorChangedOnClick += new RalteTec.Desktop.UI.Controls.ColorChangedHandler(this.colorSelectComboBoxPnt105_ColorChangedOnClick);
            // 
            // colorSelectComboBox_VariableColor1
            // 
            resources.ApplyResources(this.colorSelectComboBox_VariableColor1, "colorSelectComboBox_VariableColor1");
            this.colorSelectComboBox_VariableColor1.Name = "colorSelectComboBox_VariableColor1";
            this.colorSelectComboBox_VariableColor1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_VariableColor1.Properties.Buttons"))))});
            this.colorSelectComboBox_VariableColor1.SelectColorNumber = 0;
            this.colorSelectComboBox_VariableColor1.ColorChangedOnClick += new RalteTec.Desktop.UI.Controls.ColorChangedHandler(this.colorSelectComboBoxPnt106_ColorChangedOnClick);
            // 
            // colorSelectComboBox_VariableColor2
            // 
            resources.ApplyResources(this.colorSelectComboBox_VariableColor2, "colorSelectComboBox_VariableColor2");
            this.colorSelectComboBox_VariableColor2.Name = "colorSelectComboBox_VariableColor2";
            this.colorSelectComboBox_VariableColor2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_VariableColor2.Properties.Buttons"))))});
            this.colorSelectComboBox_VariableColor2.SelectColorNumber = 0;
            this.colorSelectComboBox_VariableColor2.ColorChangedOnClick += new RalteTec.Desktop.UI.Controls.ColorChangedHandler(this.colorSelectComboBoxPnt107_ColorChangedOnClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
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
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // comboBoxEdit_Ovprnt
            // 
            resources.ApplyResources(this.comboBoxEdit_Ovprnt, "comboBoxEdit_Ovprnt");
            this.comboBoxEdit_Ovprnt.Name = "comboBoxEdit_Ovprnt";
            this.comboBoxEdit_Ovprnt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Ovprnt.Properties.Buttons"))))});
            this.comboBoxEdit_Ovprnt.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Ovprnt.Properties.Items"),
            resources.GetString("comboBoxEdit_Ovprnt.Properties.Items1")});
            this.comboBoxEdit_Ovprnt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Ovprnt.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Ovprnt_SelectedIndexChanged);
            // 
            // PntInfoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Ovprnt);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.symbolSelectButtonPnt_SymbolNo);
            this.Controls.Add(this.spinEdit_VariablePenWidth2);
            this.Controls.Add(this.spinEdit_VariablePenWidth1);
            this.Controls.Add(this.spinEdit_PenWidth);
            this.Controls.Add(this.spinEdit_SymbolWidth);
            this.Controls.Add(this.spinEdit_SymbolHeight);
            this.Controls.Add(this.colorSelectComboBox_SymbolColor);
            this.Controls.Add(this.colorSelectComboBox_VariableColor1);
            this.Controls.Add(this.colorSelectComboBox_VariableColor2);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl1);
            this.Name = "PntInfoControl";
            ((System.ComponentModel.ISupportInitialize)(this.symbolSelectButtonPnt_SymbolNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariablePenWidth2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariablePenWidth1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PenWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SymbolWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SymbolHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_SymbolColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VariableColor1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VariableColor2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ovprnt.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RalteTec.Desktop.UI.Controls.SymbolSelectButton symbolSelectButtonPnt_SymbolNo;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VariablePenWidth2;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VariablePenWidth1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PenWidth;
        private DevExpress.XtraEditors.SpinEdit spinEdit_SymbolWidth;
        private DevExpress.XtraEditors.SpinEdit spinEdit_SymbolHeight;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_SymbolColor;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_VariableColor1;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_VariableColor2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Ovprnt;
    }
}
