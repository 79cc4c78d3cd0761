/*
 * Edits a LineSymbol3D in place through DevExpress editors. The constructor builds the controls,
 * stores the symbol and library GUID, then copies the symbol's values into the editors while
 * isInit is set. Each editor's change handler writes its value back to the symbol unless isInit is
 * set, then calls TriggerEvent to raise SymbolInfoChangedEvent. Choosing a texture resource opens
 * a modal Resource3DLibForm, and storing the new texture reloads every editor. Combo indices are
 * one less than the symbol's texture type and mode values, but equal to its trim type.
 */
namespace RalteTec.MapEditor
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using GeoMap;

    /// <summary>
    /// 三维线符号属性编辑UI
    /// </summary>
    public class Lin3DSymbolInfoUI : XtraUserControl
    {
        #region  消息
        /// <summary>
        /// Backing delegate for SymbolInfoChangedEvent; it is null while no handler is attached.
        /// </summary>
        private SymbolInfoChangedHandle SymbolInfoChanged;

        /// <summary>
        /// Both accessors update the backing field without a lock: they combine or remove against a
        /// snapshot, and CompareExchange retries until no other thread has replaced the field in
        /// between, so concurrent subscriptions are not lost.
        /// </summary>
        public event SymbolInfoChangedHandle SymbolInfoChangedEvent
        {
            add
            {
                SymbolInfoChangedHandle handle2;
                SymbolInfoChangedHandle symbolInfoChanged = this.SymbolInfoChanged;
                do
                {
                    handle2 = symbolInfoChanged;
                    SymbolInfoChangedHandle handle3 = (SymbolInfoChangedHandle)Delegate.Combine(handle2, value);
                    symbolInfoChanged = System.Threading.Interlocked.CompareExchange<SymbolInfoChangedHandle>(
                        ref this.SymbolInfoChanged, handle3, handle2);
                }
                while (symbolInfoChanged != handle2);
            }
            remove
            {
                SymbolInfoChangedHandle handle2;
                SymbolInfoChangedHandle symbolInfoChanged = this.SymbolInfoChanged;
                do
                {
                    handle2 = symbolInfoChanged;
                    SymbolInfoChangedHandle handle3 = (SymbolInfoChangedHandle)Delegate.Remove(handle2, value);
                    symbolInfoChanged = System.Threading.Interlocked.CompareExchange<SymbolInfoChangedHandle>(
                        ref this.SymbolInfoChanged, handle3, handle2);
                }
                while (symbolInfoChanged != handle2);
            }
        }

        #endregion

        /// <summary>
        /// 当前系统GUID
        /// </summary>
        private Guid systemLibGuid = Guid.Empty;

        /// <summary>
        /// 初始化三维线符号属性编辑UI
        /// </summary>
        /// <param name="sysLibGuid">当前系统GUID</param>
        /// <param name="linSymbol3D">三维线符号</param>
        public Lin3DSymbolInfoUI(Guid sysLibGuid, LineSymbol3D linSymbol3D)
        {
            InitializeComponent();
            linSym3D = linSymbol3D;
            systemLibGuid = sysLibGuid;
            // Runs after InitializeComponent and after linSym3D is assigned, because loading
            // writes into those controls and reads from the symbol.
            InitSymbol3DInfoUI();
        }

        #region 属性

        private LineSymbol3D linSym3D;
        /// <summary>
        /// 界面是否正在初始化
        /// </summary>
        private bool isInit = false; 

        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化三维线符号属性编辑UI
        /// </summary>
        private void InitSymbol3DInfoUI()
        {
            isInit = true;
            this.buttonEdit_resID.EditValue = linSym3D.GetTexPic();
            float width = 0;
            float height = 0;
            linSym3D.GetUnitSize(ref width, ref height);
            this.spinEdit_Width.EditValue = width;
            this.spinEdit_Height.EditValue = height;
            // For example, texture type 3 selects index 2, and the TexType handler then makes trim
            // type, width and height read-only.
            comboBoxEdit_TexType.SelectedIndex = linSym3D.GetTexType() - 1;
            comboBoxEdit_TrimType.SelectedIndex = (int)linSym3D.GetTrimType();
            // Mode 1 selects index 0, which is the only index that enables the quality editor.
            comboBoxEdit_Mode.SelectedIndex = linSym3D.GetMode() - 1;
            this.spinEdit_LinWidth.EditValue = linSym3D.GetWidth();
            this.spinEdit_Quality.EditValue = linSym3D.GetQuality();
            isInit = false;
        }

        /// <summary>
        /// 修改事件
        /// </summary>
        private void TriggerEvent()
        {
            // Every change handler calls this even when its write was skipped, so this check is
            // what keeps loading from raising the event.
            if (!isInit)
            {
                if (SymbolInfoChanged != null)
                {
                    SymbolInfoChanged();
                }
            }

        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 选项卡上的按钮点击事件
        /// </summary>
        private void buttonEdit_resID_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The using block disposes the dialog whether or not it returns OK; only OK puts the
            // chosen number into the editor.
            using (Resource3DLibForm r3f = new Resource3DLibForm(systemLibGuid))
            {
                if (r3f.ShowDialog() == DialogResult.OK)
                {
                    this.buttonEdit_resID.Text = r3f.SelectNumber.ToString();
                }
            }
        }

        private void buttonEdit_resID_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                // Convert.ToInt32 turns a null EditValue into 0. After the texture is stored,
                // every editor is reloaded from the symbol, and isInit keeps the nested handlers
                // from writing back.
                linSym3D.SetTexPic(Convert.ToInt32(buttonEdit_resID.EditValue));
                InitSymbol3DInfoUI();
            }
            // Runs after the reload has cleared isInit, so the change is reported.
            TriggerEvent();
        }

        private void spinEdit_Height_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                // Both width and height spin edits use this handler, so the symbol always receives
                // the pair together.
                linSym3D.SetUnitSize(Convert.ToSingle(spinEdit_Width.EditValue), Convert.ToSingle(spinEdit_Height.EditValue));
            }
            TriggerEvent();
        }

        private void comboBoxEdit_TexType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool flag;
            // Index 2 locks trim type, width and height. The lock is applied even during loading,
            // so the initial read-only state matches the loaded type.
            if (comboBoxEdit_TexType.SelectedIndex == 2)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            comboBoxEdit_TrimType.Properties.ReadOnly = flag;
            spinEdit_Height.Properties.ReadOnly = flag;
            spinEdit_Width.Properties.ReadOnly = flag;

            if (!isInit)
            {
                // Stored as index + 1, e.g. index 0 becomes texture type 1.
                linSym3D.SetTexType(Convert.ToSByte(comboBoxEdit_TexType.SelectedIndex + 1));
            }
            TriggerEvent();
        }

        private void comboBoxEdit_TrimType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                // The trim index is stored unchanged, unlike texture type and mode.
                linSym3D.SetTrimType(Convert.ToSByte(comboBoxEdit_TrimType.SelectedIndex));
            }
            TriggerEvent();
        }

        private void comboBoxEdit_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool flag;
            if (comboBoxEdit_Mode.SelectedIndex == 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            // Quality is editable only for the first mode.
            spinEdit_Quality.Enabled = flag;

            if (!isInit)
            {
                linSym3D.SetMode(Convert.ToSByte(comboBoxEdit_Mode.SelectedIndex + 1));
            }
            TriggerEvent();
        }

        private void spinEdit_LinWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                // Reads Value rather than EditValue, unlike the width and height handler.
                linSym3D.SetWidth(Convert.ToSingle(spinEdit_LinWidth.Value));
            }
            TriggerEvent();
        }

        private void spinEdit_Quality_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                linSym3D.SetQuality(Convert.ToSingle(spinEdit_Quality.Value));
            }
            TriggerEvent();
        }

        private void spinEdit_Height_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Shared by all four spin edits. It cancels any new value whose text contains a minus
            // sign, so typing "-5" leaves the old value in place and EditValueChanged never fires.
            // A null value passes through.
            if (e.NewValue != null)
            {
                String l_newV = e.NewValue.ToString();
                if (l_newV.Contains("-"))
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region 编辑器部件
        private IContainer components;
        private ButtonEdit buttonEdit_resID;
        private LabelControl labelControl3;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl7;
        private ComboBoxEdit comboBoxEdit_TexType;
        private LabelControl labelControl8;
        private ComboBoxEdit comboBoxEdit_TrimType;
        private LabelControl labelControl9;
        private ComboBoxEdit comboBoxEdit_Mode;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        /// <summary>
        /// Height, width and line width step by 0.1 up to 100000. Quality is limited to 3 through
        /// 255.
        /// </summary>
        private SpinEdit spinEdit_Height;
        private SpinEdit spinEdit_Width;
        private SpinEdit spinEdit_LinWidth;
        private SpinEdit spinEdit_Quality;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private GroupControl groupControl3;
        #endregion

        /// <summary>
        /// 组件释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path disposes the components container, and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must run on both paths so that the control itself is released.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lin3DSymbolInfoUI));
            this.buttonEdit_resID = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_TexType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_TrimType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Mode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Height = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Width = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_LinWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Quality = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_resID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TexType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TrimType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LinWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Quality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonEdit_resID
            // 
            resources.ApplyResources(this.buttonEdit_resID, "buttonEdit_resID");
            this.buttonEdit_resID.Name = "buttonEdit_resID";
            this.buttonEdit_resID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_resID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            buttonEdit_resID.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEdit_resID_ButtonClick);
            buttonEdit_resID.EditValueChanged += new EventHandler(buttonEdit_resID_EditValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // comboBoxEdit_TexType
            // 
            resources.ApplyResources(this.comboBoxEdit_TexType, "comboBoxEdit_TexType");
            this.comboBoxEdit_TexType.Name = "comboBoxEdit_TexType";
            this.comboBoxEdit_TexType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit_TexType.Properties.Buttons"))});
            this.comboBoxEdit_TexType.Properties.Items.AddRange(new object[] {resources.GetString("comboBoxEdit_TexType.Properties.Items"), resources.GetString("comboBoxEdit_TexType.Properties.Items1"), resources.GetString("comboBoxEdit_TexType.Properties.Items2")});
            this.comboBoxEdit_TexType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TexType.SelectedIndexChanged += new EventHandler(comboBoxEdit_TexType_SelectedIndexChanged);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // comboBoxEdit_TrimType
            // 
            resources.ApplyResources(this.comboBoxEdit_TrimType, "comboBoxEdit_TrimType");
            this.comboBoxEdit_TrimType.Name = "comboBoxEdit_TrimType";
            this.comboBoxEdit_TrimType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit_TrimType.Properties.Buttons"))});
            this.comboBoxEdit_TrimType.Properties.Items.AddRange(new object[] {resources.GetString("comboBoxEdit_TrimType.Properties.Items"), resources.GetString("comboBoxEdit_TrimType.Properties.Items1"), resources.GetString("comboBoxEdit_TrimType.Properties.Items2")});
            this.comboBoxEdit_TrimType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TrimType.SelectedIndexChanged += new EventHandler(comboBoxEdit_TrimType_SelectedIndexChanged);
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // comboBoxEdit_Mode
            // 
            resources.ApplyResources(this.comboBoxEdit_Mode, "comboBoxEdit_Mode");
            this.comboBoxEdit_Mode.Name = "comboBoxEdit_Mode";
            this.comboBoxEdit_Mode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit_Mode.Properties.Buttons"))});
            this.comboBoxEdit_Mode.Properties.Items.AddRange(new object[] {resources.GetString("comboBoxEdit_Mode.Properties.Items"), resources.GetString("comboBoxEdit_Mode.Properties.Items1"), resources.GetString("comboBoxEdit_Mode.Properties.Items2")});
            this.comboBoxEdit_Mode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Mode.SelectedIndexChanged += new EventHandler(comboBoxEdit_Mode_SelectedIndexChanged);
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // spinEdit_Height
            // 
            resources.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Height.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Height.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Height.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Height.Properties.Increment = new decimal(new int[] {1, 0, 0, 65536});
            this.spinEdit_Height.Properties.MaxValue = new decimal(new int[] {100000, 0, 0, 0});
            this.spinEdit_Height.EditValueChanged += new EventHandler(spinEdit_Height_EditValueChanged);
            this.spinEdit_Height.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Height_EditValueChanging);
            // 
            // spinEdit_Width
            // 
            resources.ApplyResources(this.spinEdit_Width, "spinEdit_Width");
            this.spinEdit_Width.Name = "spinEdit_Width";
            this.spinEdit_Width.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Width.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Width.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Width.Properties.Increment = new decimal(new int[] {1, 0, 0, 65536});
            this.spinEdit_Width.Properties.MaxValue = new decimal(new int[] {100000, 0, 0, 0});
            this.spinEdit_Width.EditValueChanged += new EventHandler(spinEdit_Height_EditValueChanged);
            this.spinEdit_Width.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Height_EditValueChanging);
            // 
            // spinEdit_LinWidth
            // 
            resources.ApplyResources(this.spinEdit_LinWidth, "spinEdit_LinWidth");
            this.spinEdit_LinWidth.Name = "spinEdit_LinWidth";
            this.spinEdit_LinWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_LinWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_LinWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_LinWidth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_LinWidth.Properties.Increment = new decimal(new int[] {1, 0, 0, 65536});
            this.spinEdit_LinWidth.Properties.MaxValue = new decimal(new int[] {100000, 0, 0, 0});
            this.spinEdit_LinWidth.EditValueChanged += new EventHandler(spinEdit_LinWidth_EditValueChanged);
            this.spinEdit_LinWidth.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Height_EditValueChanging);
            // 
            // spinEdit_Quality
            // 
            resources.ApplyResources(this.spinEdit_Quality, "spinEdit_Quality");
            this.spinEdit_Quality.Name = "spinEdit_Quality";
            this.spinEdit_Quality.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Quality.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Quality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Quality.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Quality.Properties.MaxValue = new decimal(new int[] {255, 0, 0, 0});
            this.spinEdit_Quality.Properties.MinValue = new decimal(new int[] {3, 0, 0, 0});
            this.spinEdit_Quality.EditValueChanged += new EventHandler(spinEdit_Quality_EditValueChanged);
            this.spinEdit_Quality.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Height_EditValueChanging);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.buttonEdit_resID);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.comboBoxEdit_TrimType);
            this.groupControl1.Controls.Add(this.comboBoxEdit_TexType);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.spinEdit_Height);
            this.groupControl2.Controls.Add(this.spinEdit_Width);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Name = "groupControl2";
            // 
            // groupControl3
            // 
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.labelControl9);
            this.groupControl3.Controls.Add(this.spinEdit_Quality);
            this.groupControl3.Controls.Add(this.spinEdit_LinWidth);
            this.groupControl3.Controls.Add(this.comboBoxEdit_Mode);
            this.groupControl3.Controls.Add(this.labelControl10);
            this.groupControl3.Controls.Add(this.labelControl11);
            this.groupControl3.Name = "groupControl3";
            // 
            // Lin3DSymbolInfoUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "Lin3DSymbolInfoUI";
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_resID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TexType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TrimType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LinWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Quality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
