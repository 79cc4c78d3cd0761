/*
 * A WinForms user control that fills itself with one docked scene control and, when F5 is pressed
 * in that control, refreshes each non-null scene it holds.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
namespace RalteTec.WorkSpace
{
	/// <summary>
	/// 逻辑二三维一体化场景三维视图控件
	/// </summary>
	public class SceneViewCtrl : UserControl
	{
		internal IApplication _hk;
		private System.ComponentModel.IContainer components;
		internal SceneControl sceneControl1;
		public SceneViewCtrl()
		{
			InitializeComponent();
			// Wired after InitializeComponent because sceneControl1 is only created there.
			sceneControl1.KeyDown += new KeyEventHandler(sceneControl1_KeyDown);
		}
		/// <summary>
		/// F5快捷键，刷新Scene场景
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void sceneControl1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				if (sceneControl1 != null && sceneControl1.IsDisposed == false)
				{
					// Scenes are gathered first, so the refresh loop runs over a fixed set that
					// skips null slots.
					List<Scene> scenelist = new List<Scene>();
					// For example, if three scenes are reported and index 1 returns null, only
					// scenes 0 and 2 are refreshed.
					int num = sceneControl1.GetSceneNum();
					for (int i = 0; i < num; i++)
					{
						Scene scene = sceneControl1.GetScene(i);
						if (scene != null)
						{
							scenelist.Add(scene);
						}
					}

					foreach (Scene scene in scenelist)
					{
						sceneControl1.Refresh(scene);
					}

				}
			}

		}

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose call.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.sceneControl1 = new SceneControl();
			this.SuspendLayout();
			// 
			// sceneControl1
			// 
			this.sceneControl1.Dock = DockStyle.Fill;
			this.sceneControl1.Location = new Point(0, 0);
			this.sceneControl1.Name = "sceneControl1";
			this.sceneControl1.Size = new Size(287, 211);
			this.sceneControl1.TabIndex = 0;
			// 
			// SceneViewCtrl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.sceneControl1);
			this.Name = "SceneViewCtrl";
			this.Size = new Size(287, 211);
			this.ResumeLayout(false);
		}
	}
}
