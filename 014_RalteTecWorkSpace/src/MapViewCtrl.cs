using System;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.WorkSpace
{
	/// <summary>
	/// 地图视图控件：承载地图控件，并把鼠标位置和显示比例显示到状态栏
	/// </summary>
	internal class MapViewCtrl : UserControl
	{
		private readonly IApplication _hk;
		private System.ComponentModel.IContainer components;
		internal MapControl mapControl1;

		public MapViewCtrl(IApplication hk)
		{
			_hk = hk;
			InitializeComponent();
			mapControl1.RefreshStateBarDisplayScale += new MapControl.RefreshStateBarDisplayScaleEventHandle(mapControl1_RefreshStateBarDisplayScale);
			mapControl1.MouseMove += new MouseEventHandler(mapControl1_MouseMove);
		}

		#region 响应事件
		private void mapControl1_RefreshStateBarDisplayScale(object sender, EventArgs e)
		{
			IStatic s = null;
			_hk.PluginContainer.Statics.TryGetValue(typeof(SRatio).ToString(), out s);
			if (s != null)
			{
				_hk.PluginContainer.SetStaticCaption(s, Plugin.Properties.Resources.String_DisplayRatio + mapControl1.DispScale.ToString("F6"));
			}
		}

		private void mapControl1_MouseMove(object sender, MouseEventArgs e)
		{
			IStatic s = null;
			_hk.PluginContainer.Statics.TryGetValue(typeof(SPosition).ToString(), out s);
			if (s != null)
			{
				double lx = 0, ly = 0, mx = 0, my = 0;
				mapControl1.Transformation.WpToLp(e.X, e.Y, ref lx, ref ly);
				mapControl1.Transformation.LpToMp(lx, ly, ref mx, ref my);
				_hk.PluginContainer.SetStaticCaption(s, Plugin.Properties.Resources.String_CurrentCoordinateX + mx.ToString("F" + SetStatCrdPrm.Current.decimalDigits) + Plugin.Properties.Resources.String_CurrentCoordinateY + my.ToString("F" + SetStatCrdPrm.Current.decimalDigits));
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mapControl1 = new MapControl();
			this.SuspendLayout();
			this.mapControl1.BackColor = Color.White;
			this.mapControl1.Dock = DockStyle.Fill;
			this.mapControl1.Location = new Point(0, 0);
			this.mapControl1.Name = "mapControl1";
			this.mapControl1.ShowContextMenu = true;
			this.mapControl1.Size = new Size(287, 211);
			this.mapControl1.TabIndex = 0;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.mapControl1);
			this.Name = "MapViewCtrl";
			this.Size = new Size(287, 211);
			this.ResumeLayout(false);
		}
	}
}
