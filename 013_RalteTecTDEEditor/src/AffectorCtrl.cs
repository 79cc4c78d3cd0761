namespace RalteTec.TDEEditor
{
	using System;
	using System.Drawing;
	using DevExpress.XtraEditors;
	using maping = RalteTec.GeoObjects.Geometry;
	using RalteTec.Scene3D;

	/// <summary>
	/// AffectorCtrl：粒子效果影响器（作用在粒子上的恒定外力，如重力、风）的参数编辑
	/// </summary>
	public class AffectorCtrl : DevExpress.XtraEditors.XtraUserControl
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.GroupControl groupControl_Force;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SpinEdit spinEdit_ForceX;
		private DevExpress.XtraEditors.SpinEdit spinEdit_ForceY;
		private DevExpress.XtraEditors.SpinEdit spinEdit_ForceZ;

		RalteTec.Scene3D.ParticleEffect effect;
		bool isInit = false;//加载时不触发事件

		#region 事件

		/// <summary>
		/// 参数写回影响器后触发；加载参数时不触发
		/// </summary>
		public event ParticleChangedEventHandler ParticleChangedEvent;

		#endregion

		public AffectorCtrl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 编辑的粒子效果；设置时重新加载参数
		/// </summary>
		public RalteTec.Scene3D.ParticleEffect ParticleEffect
		{
			get { return effect; }
			set
			{
				this.effect = value;
				InitInfo();
			}
		}

		//根据数据对象，初始化控件
		private void InitInfo()
		{
			if (effect != null)
			{
				isInit = true;
				maping.Dot3D force = effect.LinearForce;
				spinEdit_ForceX.EditValue = force.X;
				spinEdit_ForceY.EditValue = force.Y;
				spinEdit_ForceZ.EditValue = force.Z;
				isInit = false;
			}
		}

		/// <summary>
		/// 外力的三个分量
		/// </summary>
		private void spinEdit_Force_EditValueChanged(object sender, System.EventArgs e)
		{
			if (!isInit && effect != null)
			{
				effect.LinearForce = new maping.Dot3D(Convert.ToDouble(spinEdit_ForceX.EditValue), Convert.ToDouble(spinEdit_ForceY.EditValue), Convert.ToDouble(spinEdit_ForceZ.EditValue));
				if (ParticleChangedEvent != null)
					ParticleChangedEvent();
			}
		}

		private void InitializeComponent()
		{
			this.groupControl_Force = new DevExpress.XtraEditors.GroupControl();
			this.groupControl_Force.Name = "groupControl_Force";
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1.Name = "labelControl1";
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2.Name = "labelControl2";
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3.Name = "labelControl3";
			this.spinEdit_ForceX = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_ForceX.Name = "spinEdit_ForceX";
			this.spinEdit_ForceY = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_ForceY.Name = "spinEdit_ForceY";
			this.spinEdit_ForceZ = new DevExpress.XtraEditors.SpinEdit();
			this.spinEdit_ForceZ.Name = "spinEdit_ForceZ";
			this.SuspendLayout();
			// 
			// groupControl_Force
			// 
			this.groupControl_Force.Text = RalteTec.TDEEditor.Plugin.Properties.Resources.String_Affector;
			this.groupControl_Force.Location = new Point(6, 6);
			this.groupControl_Force.Size = new Size(220, 110);
			this.labelControl1.Text = "X:";
			this.labelControl1.Location = new Point(12, 31);
			this.labelControl2.Text = "Y:";
			this.labelControl2.Location = new Point(12, 57);
			this.labelControl3.Text = "Z:";
			this.labelControl3.Location = new Point(12, 83);
			this.spinEdit_ForceX.Location = new Point(36, 28);
			this.spinEdit_ForceY.Location = new Point(36, 54);
			this.spinEdit_ForceZ.Location = new Point(36, 80);
			foreach (DevExpress.XtraEditors.SpinEdit edit in new[] { this.spinEdit_ForceX, this.spinEdit_ForceY, this.spinEdit_ForceZ })
			{
				edit.Size = new Size(170, 20);
				edit.Properties.IsFloatValue = true;
				edit.Properties.MinValue = -10000;
				edit.Properties.MaxValue = 10000;
				edit.EditValueChanged += new System.EventHandler(this.spinEdit_Force_EditValueChanged);
				this.groupControl_Force.Controls.Add(edit);
			}
			this.groupControl_Force.Controls.Add(this.labelControl1);
			this.groupControl_Force.Controls.Add(this.labelControl2);
			this.groupControl_Force.Controls.Add(this.labelControl3);
			// 
			// AffectorCtrl
			// 
			this.Controls.Add(this.groupControl_Force);
			this.Name = "AffectorCtrl";
			this.Size = new Size(232, 124);
			this.ResumeLayout(false);
		}
	}
}
