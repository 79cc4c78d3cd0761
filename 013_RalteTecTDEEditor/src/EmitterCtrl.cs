/*
 * Shows and edits the first emitter of a 3D particle effect across two tab pages: position,
 * direction and box size on one, and emission rate, angle, colours and min/max motion ranges on
 * the other. Setting ParticleEffect picks emitter 0, and InitInfo copies its values into the
 * editors while isInit is raised, so the change handlers neither write back nor notify. After
 * that, each handler rebuilds one emitter property from all the editors of its group, then calls
 * TriggerEvent, which raises ParticleChangedEvent for listeners.
 */
namespace RalteTec.TDEEditor
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using DevExpress.XtraEditors;
	using maping= RalteTec.GeoObjects.Geometry ;
	using RalteTec.Scene3D;

	/// <summary>
	/// EmitterCtrl 的摘要说明。
	/// </summary>
	public class EmitterCtrl : DevExpress.XtraEditors.XtraUserControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage_BasicInfo;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage_MotionParam;
		private DevExpress.XtraEditors.GroupControl groupControl_Position;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.GroupControl groupControl_ParticleParam;
		private DevExpress.XtraEditors.SpinEdit spinEdit_EmitterAngle;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.GroupControl groupControl_MotionParam;
		private DevExpress.XtraEditors.SpinEdit spinEdit_Emission;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraEditors.LabelControl labelControl25;
		private DevExpress.XtraEditors.LabelControl labelControl24;
		private DevExpress.XtraEditors.LabelControl labelControl23;
		private DevExpress.XtraEditors.LabelControl labelControl29;
		private DevExpress.XtraEditors.LabelControl labelControl28;
		private DevExpress.XtraEditors.LabelControl labelControl27;
		private DevExpress.XtraEditors.LabelControl labelControl30;
		private DevExpress.XtraEditors.LabelControl labelControl26;
		private DevExpress.XtraEditors.LabelControl labelControl31;
		private DevExpress.XtraEditors.ColorEdit colorEdit_StartColor;
		private DevExpress.XtraEditors.ColorEdit colorEdit_EndColor;
		private DevExpress.XtraEditors.GroupControl groupControl_Direction;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.SpinEdit spinEdit_DirectZ;
		private DevExpress.XtraEditors.SpinEdit spinEdit_DirectY;
		private DevExpress.XtraEditors.SpinEdit spinEdit_DirectX;
		private DevExpress.XtraEditors.GroupControl groupControl_Size;
		private DevExpress.XtraEditors.SpinEdit spinEdit_SizeY;
		private DevExpress.XtraEditors.SpinEdit spinEdit_SizeX;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.SpinEdit spinEdit_PosZ;
		private DevExpress.XtraEditors.SpinEdit spinEdit_PosY;
		private DevExpress.XtraEditors.SpinEdit spinEdit_PosX;
		private DevExpress.XtraEditors.SpinEdit spinEdit_VelocityMin;
		private DevExpress.XtraEditors.SpinEdit spinEdit_VelocityMax;
		private DevExpress.XtraEditors.SpinEdit spinEdit_TimeLiveMin;
		private DevExpress.XtraEditors.SpinEdit spinEdit_TimeLiveMax;
		private DevExpress.XtraEditors.SpinEdit spinEdit_DurationMin;
		private DevExpress.XtraEditors.SpinEdit spinEdit_DurationMax;
		private DevExpress.XtraEditors.SpinEdit spinEdit_DelayMin;
		private DevExpress.XtraEditors.SpinEdit spinEdit_DelayMax;

		/// <summary>
		/// Effect last assigned through ParticleEffect; may be null.
		/// </summary>
		RalteTec.Scene3D.ParticleEffect effect;
		/// <summary>
		/// Emitter at index 0 of effect, the one object every handler writes into; null when there
		/// is no effect or GetEmitter returns null.
		/// </summary>
		Emitter emitter;
		/// <summary>
		/// While true, handlers skip their writes and TriggerEvent stays silent; it is raised
		/// during InitInfo and stays raised for as long as emitter is null.
		/// </summary>
		bool isInit = false;//加载时不触发事件

		#region 事件

		/// <summary>
		/// Raised without arguments after a user edit has been applied to the emitter, and never
		/// while isInit is set.
		/// </summary>
		public event ParticleChangedEventHandler ParticleChangedEvent;

		#endregion

		public EmitterCtrl()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing explicitly and only if it was created.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// Builds the two tab pages and their group boxes, taking text, sizes and positions from
		/// the resource file. Each X/Y/Z triple, each Min/Max pair and both colour editors share
		/// one handler, so editing any member of a group rewrites the whole group. The motion range
		/// editors use buffered firing, so their change events arrive after a delay rather than at
		/// once.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmitterCtrl));
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage_BasicInfo = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl_Size = new DevExpress.XtraEditors.GroupControl();
			this.spinEdit_SizeY = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_SizeX = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl_Direction = new DevExpress.XtraEditors.GroupControl();
			this.spinEdit_DirectZ = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_DirectY = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_DirectX = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl_Position = new DevExpress.XtraEditors.GroupControl();
			this.spinEdit_PosZ = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_PosY = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_PosX = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPage_MotionParam = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl_MotionParam = new DevExpress.XtraEditors.GroupControl();
			this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.spinEdit_VelocityMin = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_VelocityMax = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_TimeLiveMin = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_TimeLiveMax = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_DurationMin = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_DurationMax = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_DelayMin = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_DelayMax = new DevExpress.XtraEditors.SpinEdit();
			this.groupControl_ParticleParam = new DevExpress.XtraEditors.GroupControl();
			this.colorEdit_EndColor = new DevExpress.XtraEditors.ColorEdit();
			this.colorEdit_StartColor = new DevExpress.XtraEditors.ColorEdit();
			this.spinEdit_Emission = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.spinEdit_EmitterAngle = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage_BasicInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Size)).BeginInit();
			this.groupControl_Size.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_SizeY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_SizeX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Direction)).BeginInit();
			this.groupControl_Direction.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DirectZ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DirectY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DirectX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Position)).BeginInit();
			this.groupControl_Position.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosZ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosX.Properties)).BeginInit();
			this.xtraTabPage_MotionParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_MotionParam)).BeginInit();
			this.groupControl_MotionParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_VelocityMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_VelocityMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_TimeLiveMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_TimeLiveMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DurationMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DurationMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DelayMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DelayMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_ParticleParam)).BeginInit();
			this.groupControl_ParticleParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEdit_EndColor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEdit_StartColor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_Emission.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_EmitterAngle.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// xtraTabControl1
			// 
			resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_BasicInfo;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPage_BasicInfo,
			this.xtraTabPage_MotionParam});
			// 
			// xtraTabPage_BasicInfo
			// 
			resources.ApplyResources(this.xtraTabPage_BasicInfo, "xtraTabPage_BasicInfo");
			this.xtraTabPage_BasicInfo.Controls.Add(this.groupControl_Size);
			this.xtraTabPage_BasicInfo.Controls.Add(this.groupControl_Direction);
			this.xtraTabPage_BasicInfo.Controls.Add(this.groupControl_Position);
			this.xtraTabPage_BasicInfo.Name = "xtraTabPage_BasicInfo";
			// 
			// groupControl_Size
			// 
			resources.ApplyResources(this.groupControl_Size, "groupControl_Size");
			this.groupControl_Size.Controls.Add(this.spinEdit_SizeY);
			this.groupControl_Size.Controls.Add(this.spinEdit_SizeX);
			this.groupControl_Size.Controls.Add(this.labelControl9);
			this.groupControl_Size.Controls.Add(this.labelControl13);
			this.groupControl_Size.Name = "groupControl_Size";
			// 
			// spinEdit_SizeY
			// 
			resources.ApplyResources(this.spinEdit_SizeY, "spinEdit_SizeY");
			this.spinEdit_SizeY.Name = "spinEdit_SizeY";
			this.spinEdit_SizeY.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_SizeY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_SizeY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_SizeY.Properties.MaxValue = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.spinEdit_SizeY.EditValueChanged += new System.EventHandler(this.spinEdit_SizeX_EditValueChanged);
			// 
			// spinEdit_SizeX
			// 
			resources.ApplyResources(this.spinEdit_SizeX, "spinEdit_SizeX");
			this.spinEdit_SizeX.Name = "spinEdit_SizeX";
			this.spinEdit_SizeX.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_SizeX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_SizeX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_SizeX.Properties.MaxValue = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.spinEdit_SizeX.EditValueChanged += new System.EventHandler(this.spinEdit_SizeX_EditValueChanged);
			// 
			// labelControl9
			// 
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// labelControl13
			// 
			resources.ApplyResources(this.labelControl13, "labelControl13");
			this.labelControl13.Name = "labelControl13";
			// 
			// groupControl_Direction
			// 
			resources.ApplyResources(this.groupControl_Direction, "groupControl_Direction");
			this.groupControl_Direction.Controls.Add(this.spinEdit_DirectZ);
			this.groupControl_Direction.Controls.Add(this.spinEdit_DirectY);
			this.groupControl_Direction.Controls.Add(this.spinEdit_DirectX);
			this.groupControl_Direction.Controls.Add(this.labelControl4);
			this.groupControl_Direction.Controls.Add(this.labelControl5);
			this.groupControl_Direction.Controls.Add(this.labelControl6);
			this.groupControl_Direction.Name = "groupControl_Direction";
			// 
			// spinEdit_DirectZ
			// 
			resources.ApplyResources(this.spinEdit_DirectZ, "spinEdit_DirectZ");
			this.spinEdit_DirectZ.Name = "spinEdit_DirectZ";
			this.spinEdit_DirectZ.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_DirectZ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_DirectZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_DirectZ.EditValueChanged += new System.EventHandler(this.spinEdit_DirectX_EditValueChanged);
			// 
			// spinEdit_DirectY
			// 
			resources.ApplyResources(this.spinEdit_DirectY, "spinEdit_DirectY");
			this.spinEdit_DirectY.Name = "spinEdit_DirectY";
			this.spinEdit_DirectY.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_DirectY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_DirectY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_DirectY.EditValueChanged += new System.EventHandler(this.spinEdit_DirectX_EditValueChanged);
			// 
			// spinEdit_DirectX
			// 
			resources.ApplyResources(this.spinEdit_DirectX, "spinEdit_DirectX");
			this.spinEdit_DirectX.Name = "spinEdit_DirectX";
			this.spinEdit_DirectX.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_DirectX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_DirectX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_DirectX.EditValueChanged += new System.EventHandler(this.spinEdit_DirectX_EditValueChanged);
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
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
			// groupControl_Position
			// 
			resources.ApplyResources(this.groupControl_Position, "groupControl_Position");
			this.groupControl_Position.Controls.Add(this.spinEdit_PosZ);
			this.groupControl_Position.Controls.Add(this.spinEdit_PosY);
			this.groupControl_Position.Controls.Add(this.spinEdit_PosX);
			this.groupControl_Position.Controls.Add(this.labelControl3);
			this.groupControl_Position.Controls.Add(this.labelControl2);
			this.groupControl_Position.Controls.Add(this.labelControl1);
			this.groupControl_Position.Name = "groupControl_Position";
			// 
			// spinEdit_PosZ
			// 
			resources.ApplyResources(this.spinEdit_PosZ, "spinEdit_PosZ");
			this.spinEdit_PosZ.Name = "spinEdit_PosZ";
			this.spinEdit_PosZ.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_PosZ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_PosZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_PosZ.EditValueChanged += new System.EventHandler(this.spinEdit_PosX_EditValueChanged);
			// 
			// spinEdit_PosY
			// 
			resources.ApplyResources(this.spinEdit_PosY, "spinEdit_PosY");
			this.spinEdit_PosY.Name = "spinEdit_PosY";
			this.spinEdit_PosY.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_PosY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_PosY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_PosY.EditValueChanged += new System.EventHandler(this.spinEdit_PosX_EditValueChanged);
			// 
			// spinEdit_PosX
			// 
			resources.ApplyResources(this.spinEdit_PosX, "spinEdit_PosX");
			this.spinEdit_PosX.Name = "spinEdit_PosX";
			this.spinEdit_PosX.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_PosX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_PosX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_PosX.EditValueChanged += new System.EventHandler(this.spinEdit_PosX_EditValueChanged);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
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
			// xtraTabPage_MotionParam
			// 
			resources.ApplyResources(this.xtraTabPage_MotionParam, "xtraTabPage_MotionParam");
			this.xtraTabPage_MotionParam.Controls.Add(this.groupControl_MotionParam);
			this.xtraTabPage_MotionParam.Controls.Add(this.groupControl_ParticleParam);
			this.xtraTabPage_MotionParam.Name = "xtraTabPage_MotionParam";
			// 
			// groupControl_MotionParam
			// 
			resources.ApplyResources(this.groupControl_MotionParam, "groupControl_MotionParam");
			this.groupControl_MotionParam.Controls.Add(this.labelControl28);
			this.groupControl_MotionParam.Controls.Add(this.labelControl27);
			this.groupControl_MotionParam.Controls.Add(this.labelControl30);
			this.groupControl_MotionParam.Controls.Add(this.labelControl26);
			this.groupControl_MotionParam.Controls.Add(this.labelControl25);
			this.groupControl_MotionParam.Controls.Add(this.labelControl11);
			this.groupControl_MotionParam.Controls.Add(this.labelControl10);
			this.groupControl_MotionParam.Controls.Add(this.labelControl24);
			this.groupControl_MotionParam.Controls.Add(this.labelControl12);
			this.groupControl_MotionParam.Controls.Add(this.labelControl29);
			this.groupControl_MotionParam.Controls.Add(this.labelControl23);
			this.groupControl_MotionParam.Controls.Add(this.labelControl31);
			this.groupControl_MotionParam.Controls.Add(this.labelControl22);
			this.groupControl_MotionParam.Controls.Add(this.labelControl20);
			this.groupControl_MotionParam.Controls.Add(this.labelControl7);
			this.groupControl_MotionParam.Controls.Add(this.spinEdit_VelocityMin);
			this.groupControl_MotionParam.Controls.Add(this.spinEdit_VelocityMax);
			this.groupControl_MotionParam.Controls.Add(this.spinEdit_TimeLiveMin);
			this.groupControl_MotionParam.Controls.Add(this.spinEdit_TimeLiveMax);
			this.groupControl_MotionParam.Controls.Add(this.spinEdit_DurationMin);
			this.groupControl_MotionParam.Controls.Add(this.spinEdit_DurationMax);
			this.groupControl_MotionParam.Controls.Add(this.spinEdit_DelayMin);
			this.groupControl_MotionParam.Controls.Add(this.spinEdit_DelayMax);
			this.groupControl_MotionParam.Name = "groupControl_MotionParam";
			// 
			// labelControl28
			// 
			resources.ApplyResources(this.labelControl28, "labelControl28");
			this.labelControl28.Name = "labelControl28";
			// 
			// labelControl27
			// 
			resources.ApplyResources(this.labelControl27, "labelControl27");
			this.labelControl27.Name = "labelControl27";
			// 
			// labelControl30
			// 
			resources.ApplyResources(this.labelControl30, "labelControl30");
			this.labelControl30.Name = "labelControl30";
			// 
			// labelControl26
			// 
			resources.ApplyResources(this.labelControl26, "labelControl26");
			this.labelControl26.Name = "labelControl26";
			// 
			// labelControl25
			// 
			resources.ApplyResources(this.labelControl25, "labelControl25");
			this.labelControl25.Name = "labelControl25";
			// 
			// labelControl11
			// 
			resources.ApplyResources(this.labelControl11, "labelControl11");
			this.labelControl11.Name = "labelControl11";
			// 
			// labelControl10
			// 
			resources.ApplyResources(this.labelControl10, "labelControl10");
			this.labelControl10.Name = "labelControl10";
			// 
			// labelControl24
			// 
			resources.ApplyResources(this.labelControl24, "labelControl24");
			this.labelControl24.Name = "labelControl24";
			// 
			// labelControl12
			// 
			resources.ApplyResources(this.labelControl12, "labelControl12");
			this.labelControl12.Name = "labelControl12";
			// 
			// labelControl29
			// 
			resources.ApplyResources(this.labelControl29, "labelControl29");
			this.labelControl29.Name = "labelControl29";
			// 
			// labelControl23
			// 
			resources.ApplyResources(this.labelControl23, "labelControl23");
			this.labelControl23.Name = "labelControl23";
			// 
			// labelControl31
			// 
			resources.ApplyResources(this.labelControl31, "labelControl31");
			this.labelControl31.Name = "labelControl31";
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
			// labelControl7
			// 
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// spinEdit_VelocityMin
			// 
			resources.ApplyResources(this.spinEdit_VelocityMin, "spinEdit_VelocityMin");
			this.spinEdit_VelocityMin.Name = "spinEdit_VelocityMin";
			this.spinEdit_VelocityMin.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_VelocityMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_VelocityMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_VelocityMin.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.spinEdit_VelocityMin.Properties.MaxValue = new decimal(new int[] {
			1410065408,
			2,
			0,
			0});
			this.spinEdit_VelocityMin.EditValueChanged += new System.EventHandler(this.spinEdit_VelocityMin_EditValueChanged);
			// 
			// spinEdit_VelocityMax
			// 
			resources.ApplyResources(this.spinEdit_VelocityMax, "spinEdit_VelocityMax");
			this.spinEdit_VelocityMax.Name = "spinEdit_VelocityMax";
			this.spinEdit_VelocityMax.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_VelocityMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_VelocityMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_VelocityMax.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.spinEdit_VelocityMax.Properties.MaxValue = new decimal(new int[] {
			1410065408,
			2,
			0,
			0});
			this.spinEdit_VelocityMax.EditValueChanged += new System.EventHandler(this.spinEdit_VelocityMin_EditValueChanged);
			// 
			// spinEdit_TimeLiveMin
			// 
			resources.ApplyResources(this.spinEdit_TimeLiveMin, "spinEdit_TimeLiveMin");
			this.spinEdit_TimeLiveMin.Name = "spinEdit_TimeLiveMin";
			this.spinEdit_TimeLiveMin.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_TimeLiveMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_TimeLiveMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_TimeLiveMin.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.spinEdit_TimeLiveMin.Properties.MaxValue = new decimal(new int[] {
			1410065408,
			2,
			0,
			0});
			this.spinEdit_TimeLiveMin.EditValueChanged += new System.EventHandler(this.spinEdit_TimeLiveMin_EditValueChanged);
			// 
			// spinEdit_TimeLiveMax
			// 
			resources.ApplyResources(this.spinEdit_TimeLiveMax, "spinEdit_TimeLiveMax");
			this.spinEdit_TimeLiveMax.Name = "spinEdit_TimeLiveMax";
			this.spinEdit_TimeLiveMax.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_TimeLiveMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_TimeLiveMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_TimeLiveMax.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.spinEdit_TimeLiveMax.Properties.MaxValue = new decimal(new int[] {
			1410065408,
			2,
			0,
			0});
			this.spinEdit_TimeLiveMax.EditValueChanged += new System.EventHandler(this.spinEdit_TimeLiveMin_EditValueChanged);
			// 
			// spinEdit_DurationMin
			// 
			resources.ApplyResources(this.spinEdit_DurationMin, "spinEdit_DurationMin");
			this.spinEdit_DurationMin.Name = "spinEdit_DurationMin";
			this.spinEdit_DurationMin.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_DurationMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_DurationMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_DurationMin.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.spinEdit_DurationMin.Properties.MaxValue = new decimal(new int[] {
			1410065408,
			2,
			0,
			0});
			this.spinEdit_DurationMin.EditValueChanged += new System.EventHandler(this.spinEdit_DurationMin_EditValueChanged);
			// 
			// spinEdit_DurationMax
			// 
			resources.ApplyResources(this.spinEdit_DurationMax, "spinEdit_DurationMax");
			this.spinEdit_DurationMax.Name = "spinEdit_DurationMax";
			this.spinEdit_DurationMax.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_DurationMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_DurationMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_DurationMax.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.spinEdit_DurationMax.Properties.MaxValue = new decimal(new int[] {
			1410065408,
			2,
			0,
			0});
			this.spinEdit_DurationMax.EditValueChanged += new System.EventHandler(this.spinEdit_DurationMin_EditValueChanged);
			// 
			// spinEdit_DelayMin
			// 
			resources.ApplyResources(this.spinEdit_DelayMin, "spinEdit_DelayMin");
			this.spinEdit_DelayMin.Name = "spinEdit_DelayMin";
			this.spinEdit_DelayMin.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_DelayMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_DelayMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_DelayMin.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.spinEdit_DelayMin.Properties.MaxValue = new decimal(new int[] {
			1410065408,
			2,
			0,
			0});
			this.spinEdit_DelayMin.EditValueChanged += new System.EventHandler(this.spinEdit_DelayMin_EditValueChanged);
			// 
			// spinEdit_DelayMax
			// 
			resources.ApplyResources(this.spinEdit_DelayMax, "spinEdit_DelayMax");
			this.spinEdit_DelayMax.Name = "spinEdit_DelayMax";
			this.spinEdit_DelayMax.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_DelayMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_DelayMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_DelayMax.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.spinEdit_DelayMax.Properties.MaxValue = new decimal(new int[] {
			1410065408,
			2,
			0,
			0});
			this.spinEdit_DelayMax.EditValueChanged += new System.EventHandler(this.spinEdit_DelayMin_EditValueChanged);
			// 
			// groupControl_ParticleParam
			// 
			resources.ApplyResources(this.groupControl_ParticleParam, "groupControl_ParticleParam");
			this.groupControl_ParticleParam.Controls.Add(this.colorEdit_EndColor);
			this.groupControl_ParticleParam.Controls.Add(this.colorEdit_StartColor);
			this.groupControl_ParticleParam.Controls.Add(this.spinEdit_Emission);
			this.groupControl_ParticleParam.Controls.Add(this.labelControl8);
			this.groupControl_ParticleParam.Controls.Add(this.spinEdit_EmitterAngle);
			this.groupControl_ParticleParam.Controls.Add(this.labelControl16);
			this.groupControl_ParticleParam.Controls.Add(this.labelControl15);
			this.groupControl_ParticleParam.Controls.Add(this.labelControl14);
			this.groupControl_ParticleParam.Name = "groupControl_ParticleParam";
			// 
			// colorEdit_EndColor
			// 
			resources.ApplyResources(this.colorEdit_EndColor, "colorEdit_EndColor");
			this.colorEdit_EndColor.Name = "colorEdit_EndColor";
			this.colorEdit_EndColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit_EndColor.Properties.Buttons"))))});
			this.colorEdit_EndColor.ColorChanged += new System.EventHandler(this.colorEdit_StartColor_ColorChanged);
			// 
			// colorEdit_StartColor
			// 
			resources.ApplyResources(this.colorEdit_StartColor, "colorEdit_StartColor");
			this.colorEdit_StartColor.Name = "colorEdit_StartColor";
			this.colorEdit_StartColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit_StartColor.Properties.Buttons"))))});
			this.colorEdit_StartColor.ColorChanged += new System.EventHandler(this.colorEdit_StartColor_ColorChanged);
			// 
			// spinEdit_Emission
			// 
			resources.ApplyResources(this.spinEdit_Emission, "spinEdit_Emission");
			this.spinEdit_Emission.Name = "spinEdit_Emission";
			this.spinEdit_Emission.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_Emission.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_Emission.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_Emission.Properties.MaxValue = new decimal(new int[] {
			1215752192,
			23,
			0,
			0});
			this.spinEdit_Emission.EditValueChanged += new System.EventHandler(this.spinEdit_Emission_EditValueChanged);
			// 
			// labelControl8
			// 
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// spinEdit_EmitterAngle
			// 
			resources.ApplyResources(this.spinEdit_EmitterAngle, "spinEdit_EmitterAngle");
			this.spinEdit_EmitterAngle.Name = "spinEdit_EmitterAngle";
			this.spinEdit_EmitterAngle.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_EmitterAngle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_EmitterAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_EmitterAngle.Properties.MaxValue = new decimal(new int[] {
			360,
			0,
			0,
			0});
			this.spinEdit_EmitterAngle.EditValueChanged += new System.EventHandler(this.spinEdit_EmitterAngle_EditValueChanged);
			// 
			// labelControl16
			// 
			resources.ApplyResources(this.labelControl16, "labelControl16");
			this.labelControl16.Name = "labelControl16";
			// 
			// labelControl15
			// 
			resources.ApplyResources(this.labelControl15, "labelControl15");
			this.labelControl15.Name = "labelControl15";
			// 
			// labelControl14
			// 
			resources.ApplyResources(this.labelControl14, "labelControl14");
			this.labelControl14.Name = "labelControl14";
			// 
			// EmitterCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraTabControl1);
			this.Name = "EmitterCtrl";
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage_BasicInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Size)).EndInit();
			this.groupControl_Size.ResumeLayout(false);
			this.groupControl_Size.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_SizeY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_SizeX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Direction)).EndInit();
			this.groupControl_Direction.ResumeLayout(false);
			this.groupControl_Direction.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DirectZ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DirectY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DirectX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Position)).EndInit();
			this.groupControl_Position.ResumeLayout(false);
			this.groupControl_Position.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosZ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosX.Properties)).EndInit();
			this.xtraTabPage_MotionParam.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl_MotionParam)).EndInit();
			this.groupControl_MotionParam.ResumeLayout(false);
			this.groupControl_MotionParam.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_VelocityMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_VelocityMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_TimeLiveMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_TimeLiveMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DurationMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DurationMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DelayMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_DelayMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_ParticleParam)).EndInit();
			this.groupControl_ParticleParam.ResumeLayout(false);
			this.groupControl_ParticleParam.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEdit_EndColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEdit_StartColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_Emission.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_EmitterAngle.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		public RalteTec.Scene3D.ParticleEffect ParticleEffect
		{
			get{return effect;}
			// Replaces the edited effect and refreshes every editor from its first emitter.
			set
			{
				this.effect=value;
				// Only the emitter at index 0 is edited; any other emitters of the effect are left
				// untouched.
				this.emitter=(effect!=null)?effect.GetEmitter(0):null;
				// With no emitter, the editors stay inert until an effect is set again.
				isInit = (emitter==null);

				InitInfo();
			}
		}
		
		//根据数据对象，初始化控件
		private void InitInfo()
		{
			if(emitter!=null)
			{
				// Raised before the editors are filled because each assignment below fires its
				// editor's change handler; without it, a handler would write a half-updated triple
				// back, e.g. a new X together with the old Y and Z.
				isInit = true;


				//位置
				maping.Dot3D myDot3D= emitter.Offset;
				spinEdit_PosX.EditValue = myDot3D.X;
				spinEdit_PosY.EditValue = myDot3D.Y;
				spinEdit_PosZ.EditValue = myDot3D.Z;

				//方向
				maping.Dot3D direct= emitter.Direction;
				spinEdit_DirectX.EditValue= direct.X ;
				spinEdit_DirectY.EditValue= direct.Y ;
				spinEdit_DirectZ.EditValue= direct.Z ;

				// The size group is shown only for box emitters; for other types the size editors
				// keep whatever values they held before.
				this.groupControl_Size.Visible = emitter is BoxEmitter;//默认盒子的相关参数初始化
				if(emitter is BoxEmitter)
				{
					BoxEmitter v=emitter as BoxEmitter;
					float cw=0,ch=0,cb=0;
					// GetBoxInfo fills width, height and a third dimension through ref; only the
					// first two are shown.
					v.GetBoxInfo(ref cw,ref ch,ref cb);
					this.spinEdit_SizeX.EditValue = cw;
					this.spinEdit_SizeY.EditValue = ch;
				}
	
				// The editors hold decimals, while the handlers convert their values back to float
				// or double for the emitter.
				this.spinEdit_Emission.EditValue = emitter.EmissionRate;

				this.spinEdit_EmitterAngle.EditValue = emitter.Angle;

				this.colorEdit_StartColor.Color = emitter.GetStartColour();
				this.colorEdit_EndColor.Color = emitter.GetEndColour();

				
				this.spinEdit_VelocityMin.EditValue = emitter.MinVelocity;
				this.spinEdit_VelocityMax.EditValue = emitter.MaxVelocity;
				this.spinEdit_TimeLiveMin.EditValue = emitter.MinLiveTime;
				this.spinEdit_TimeLiveMax.EditValue = emitter.MaxLiveTime;
				this.spinEdit_DurationMin.EditValue = emitter.MinDuration;
				this.spinEdit_DurationMax.EditValue = emitter.MaxDuration;
				this.spinEdit_DelayMin.EditValue = emitter.MinRepeatDelay;
				this.spinEdit_DelayMax.EditValue = emitter.MaxRepeatDelay;


				// Lowered last, so later user edits flow through to the emitter again.
				isInit = false;
			}
		}

		//触发粒子数据更改事件
		private void TriggerEvent()
		{
			// Checked here as well as in each handler, so a handler that skipped its write also
			// sends no notification.
			if(!isInit && ParticleChangedEvent!=null )
				ParticleChangedEvent();
		}

		/// <summary>
		/// 粒子效果发生器位置更改
		/// </summary>
		private void spinEdit_PosX_EditValueChanged(object sender, System.EventArgs e)
		{
			// Runs for any of the three position editors, and the whole offset is rebuilt from all
			// three: with X = 1 and Z = 2, changing Y to 5 sets Offset to (1, 5, 2).
			if (!isInit)
			{
				maping::Dot3D myDot3D = new RalteTec.GeoObjects.Geometry.Dot3D(
					Convert.ToDouble(this.spinEdit_PosX.EditValue),
					Convert.ToDouble(this.spinEdit_PosY.EditValue),
					Convert.ToDouble(this.spinEdit_PosZ.EditValue));
				emitter.Offset = myDot3D;
			}
			TriggerEvent();
		}

		/// <summary>
		/// 粒子效果器每秒喷出粒子数
		/// </summary>
		private void spinEdit_Emission_EditValueChanged(object sender, System.EventArgs e)
		{
			if(!isInit)
			{
				emitter.EmissionRate=Convert.ToSingle(this.spinEdit_Emission.EditValue);
			}
			TriggerEvent();
		}

		/// <summary>
		/// 粒子效果器的方向偏移度
		/// </summary>
		private void spinEdit_EmitterAngle_EditValueChanged(object sender, System.EventArgs e)
		{
			if(!isInit)
			{
				emitter.Angle=Convert.ToSingle(this.spinEdit_EmitterAngle.EditValue);
			}
			TriggerEvent();
		}

		/// <summary>
		/// 粒子效果初始颜色
		/// </summary>
		private void colorEdit_StartColor_ColorChanged(object sender, System.EventArgs e)
		{
			if (!isInit)
			{
				// Fired by either colour editor; both ends of the range are always resent
				// together.
				emitter.SetColourRange(this.colorEdit_StartColor.Color, this.colorEdit_EndColor.Color);
			}
			TriggerEvent();
		}

		/// <summary>
		/// 粒子效果发生器方向更改
		/// </summary>
		private void spinEdit_DirectX_EditValueChanged(object sender, System.EventArgs e)
		{
			if (!isInit)
			{
				// As with position, all three direction editors feed one vector, so each change
				// resends the full direction.
				maping::Dot3D direct = new RalteTec.GeoObjects.Geometry.Dot3D(
					Convert.ToDouble(this.spinEdit_DirectX.EditValue),
					Convert.ToDouble(this.spinEdit_DirectY.EditValue),
					Convert.ToDouble(this.spinEdit_DirectZ.EditValue));
				emitter.Direction = direct;
			}
			TriggerEvent();
		}

		//粒子效果发生器粒子运动速度的最小值
		private void spinEdit_VelocityMin_EditValueChanged(object sender, System.EventArgs e)
		{
			if(!isInit)
			{
				// Both bounds are resent from the two editors, whichever of them changed; the
				// lifetime, duration and delay handlers below follow the same pattern.
				emitter.SetVelocityRange(Convert.ToSingle(this.spinEdit_VelocityMin.EditValue),Convert.ToSingle(this.spinEdit_VelocityMax.EditValue));
			}
			TriggerEvent();
		}

		//粒子效果发生器粒子寿命的最小值
		private void spinEdit_TimeLiveMin_EditValueChanged(object sender, System.EventArgs e)
		{
			if(!isInit)
			{
				emitter.SetTimeLiveRange(Convert.ToSingle(this.spinEdit_TimeLiveMin.EditValue),Convert.ToSingle(this.spinEdit_TimeLiveMax.EditValue));
			}
			TriggerEvent();
		}

		//粒子发射器喷射粒子的持续时间
		private void spinEdit_DurationMin_EditValueChanged(object sender, System.EventArgs e)
		{
			if(!isInit)
			{
				emitter.SetDurationRange(Convert.ToSingle(this.spinEdit_DurationMin.EditValue),Convert.ToSingle(this.spinEdit_DurationMax.EditValue));
			}
			TriggerEvent();
		}
		
		//粒子发射器重复喷射粒子之间的间隔时间
		private void spinEdit_DelayMin_EditValueChanged(object sender, System.EventArgs e)
		{
			if(!isInit)
			{
				emitter.SetRepeatDelayRange(Convert.ToSingle(this.spinEdit_DelayMin.EditValue),Convert.ToSingle(this.spinEdit_DelayMax.EditValue));
			}
			TriggerEvent();
		}
		
		//盒子的长宽
		private void spinEdit_SizeX_EditValueChanged(object sender, System.EventArgs e)
		{
			// Does nothing for emitters that are not boxes, whose size group is hidden.
			if(!isInit && (emitter is BoxEmitter))
			{
				BoxEmitter v=emitter as BoxEmitter;
				float cw=0,ch=0,cb=0;
				// The current box is read first so that its third dimension, cb, is written back
				// unchanged; only width and height come from the editors.
				v.GetBoxInfo(ref cw,ref ch,ref cb);
				v.SetBoxInfo(
					Convert.ToSingle(this.spinEdit_SizeX.EditValue),
					Convert.ToSingle(this.spinEdit_SizeY.EditValue),cb);
				// Unlike the other handlers, this one raises the event only when a box size was
				// actually written.
				TriggerEvent();
			}
		}
	}
}
