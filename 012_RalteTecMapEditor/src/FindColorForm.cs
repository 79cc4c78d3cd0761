/*
 * Provides a modeless find-by-color dialog tied to one ColorLibUI, plus a static helper that
 * reuses a single shared instance of it. The user picks RGB, CMYK on a 0-255 scale, or CMYK in
 * percent. Each mode change relabels and re-ranges the value editors. Find Next turns the values
 * into a comma-separated string and passes it to SearchColor1, with 1 for RGB or 2 for CMYK. The
 * dialog closes itself when its ColorLibUI is disposed or hidden, unhooks those handlers while
 * closing, and hands keyboard focus back to the window set through SetParentHandle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;
using DevExpress.XtraEditors;

namespace RalteTec.MapEditor
{
	public class FindColorForm : XtraForm
	{
		/// <summary>
		/// Search target whose Disposed and VisibleChanged events drive this dialog's lifetime;
		/// they are hooked in the constructor and unhooked in FindColorForm_FormClosing.
		/// </summary>
		private ColorLibUI colorLibUI = null;

		/// <summary>
		/// Win32 SetFocus, used on close to return keyboard focus to the owning window.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "SetFocus")]
		private static extern IntPtr SetFocus(IntPtr hWnd);

		/// <summary>
		/// Window that receives focus on close; it stays IntPtr.Zero until SetParentHandle is
		/// called.
		/// </summary>
		private IntPtr _pHandle = IntPtr.Zero;

		public FindColorForm(ColorLibUI clrUI)
		{
			InitializeComponent();
			this.colorLibUI = clrUI;
			if (this.colorLibUI != null)
			{
				this.colorLibUI.Disposed += new EventHandler(colorLibUI_Disposed);
				this.colorLibUI.VisibleChanged += new EventHandler(listView_VisibleChanged);
			}
		}

		private void colorLibUI_Disposed(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Closes the dialog as soon as the ColorLibUI becomes hidden, so no search stays open
		/// against an invisible list.
		/// </summary>
		private void listView_VisibleChanged(object sender, EventArgs e)
		{
			if (!this.colorLibUI.Visible)
				Close();
		}

		#region 控件事件响应
		/// <summary>
		/// Modes 0 and 1 keep the current numbers, set the 0-255 range and round to integers,
		/// differing only in labels and whether K is shown. Mode 2 converts byte values to percent,
		/// e.g. 128 becomes Math.Round(50.196) = 50.
		/// </summary>
		private void radioGroup_Mode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.radioGroup_Mode.SelectedIndex == 0)
			{
				this.labelControl1.Text = "R:";
				this.spinEdit_R.Properties.Mask.EditMask = "n0";
				this.spinEdit_R.Properties.MinValue = 0;
				this.spinEdit_R.Properties.MaxValue = 255;
				this.spinEdit_R.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_R.EditValue));

				this.labelControl2.Text = "G:";
				this.spinEdit_G.Properties.Mask.EditMask = "n0";
				this.spinEdit_G.Properties.MinValue = 0;
				this.spinEdit_G.Properties.MaxValue = 255;
				this.spinEdit_G.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_G.EditValue));
				
				this.labelControl3.Text = "B:";
				this.spinEdit_B.Properties.Mask.EditMask = "n0";
				this.spinEdit_B.Properties.MinValue = 0;
				this.spinEdit_B.Properties.MaxValue = 255;
				this.spinEdit_B.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_B.EditValue));

				this.labelControl4.Visible = false;
				this.spinEdit_K.Visible = false;
			}
			else if (this.radioGroup_Mode.SelectedIndex == 1)
			{
				this.labelControl1.Text = "C:";
				this.spinEdit_R.Properties.Mask.EditMask = "n0";
				this.spinEdit_R.Properties.MinValue = 0;
				this.spinEdit_R.Properties.MaxValue = 255;
				this.spinEdit_R.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_R.EditValue));

				this.labelControl2.Text = "M:";
				this.spinEdit_G.Properties.Mask.EditMask = "n0";
				this.spinEdit_G.Properties.MinValue = 0;
				this.spinEdit_G.Properties.MaxValue = 255;
				this.spinEdit_G.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_G.EditValue));

				this.labelControl3.Text = "Y:";
				this.spinEdit_B.Properties.Mask.EditMask = "n0";
				this.spinEdit_B.Properties.MinValue = 0;
				this.spinEdit_B.Properties.MaxValue = 255;
				this.spinEdit_B.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_B.EditValue));

				this.labelControl4.Visible = true;
				this.spinEdit_K.Visible = true;
				this.spinEdit_K.Properties.Mask.EditMask = "n0";
				this.spinEdit_K.Properties.MinValue = 0;
				this.spinEdit_K.Properties.MaxValue = 255;
				this.spinEdit_K.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_K.EditValue));
			}
			else if (this.radioGroup_Mode.SelectedIndex == 2)
			{
				this.labelControl1.Text = "C:";
				// Switching to percent rescales the existing byte-scale values, then narrows the
				// range to 0-100.
				this.spinEdit_R.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_R.EditValue) / 255.0 * 100);
				this.spinEdit_R.Properties.Mask.EditMask = "P0";
				this.spinEdit_R.Properties.MinValue = 0;
				this.spinEdit_R.Properties.MaxValue = 100;

				this.labelControl2.Text = "M:";
				this.spinEdit_G.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_G.EditValue) / 255.0 * 100);
				this.spinEdit_G.Properties.Mask.EditMask = "P0";
				this.spinEdit_G.Properties.MinValue = 0;
				this.spinEdit_G.Properties.MaxValue = 100;

				this.labelControl3.Text = "Y:";
				this.spinEdit_B.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_B.EditValue) / 255.0 * 100);
				this.spinEdit_B.Properties.Mask.EditMask = "P0";
				this.spinEdit_B.Properties.MinValue = 0;
				this.spinEdit_B.Properties.MaxValue = 100;

				this.labelControl4.Visible = true;
				this.spinEdit_K.Visible = true;
				this.spinEdit_K.EditValue = Math.Round(Convert.ToDouble(this.spinEdit_K.EditValue) / 255.0 * 100);
				this.spinEdit_K.Properties.Mask.EditMask = "P0";
				this.spinEdit_K.Properties.MinValue = 0;
				this.spinEdit_K.Properties.MaxValue = 100;
			}
		}

		/// <summary>
		/// Builds the search string from the editors. An RGB of 255, 128, 0 is sent as "255,128,0".
		/// CMYK is always sent in percent: mode 1 converts each 0-255 value, e.g. C = 191 gives 191
		/// / 255 * 100 = 74.9, which Convert.ToByte rounds to 75, while mode 2 sends its values
		/// unchanged.
		/// </summary>
		private void simpleButton_FindNext_Click(object sender, EventArgs e)
		{
			bool isFound = false;

			if (this.radioGroup_Mode.SelectedIndex == 0)
			{
				byte r = 0;
				byte g = 0;
				byte b = 0;

				r = Convert.ToByte(this.spinEdit_R.EditValue);
				g = Convert.ToByte(this.spinEdit_G.EditValue);
				b = Convert.ToByte(this.spinEdit_B.EditValue);

				string findStr = r.ToString() + "," + g.ToString() + "," + b.ToString();

				isFound = this.colorLibUI.SearchColor1(1, findStr);
			}
			else if (this.radioGroup_Mode.SelectedIndex == 1
				|| this.radioGroup_Mode.SelectedIndex == 2)
			{
				byte c = 0;
				byte m = 0;
				byte y = 0;
				byte k = 0;

				if (this.radioGroup_Mode.SelectedIndex == 1)
				{
					c = Convert.ToByte(Convert.ToByte(this.spinEdit_R.EditValue) / 255.0 * 100);
					m = Convert.ToByte(Convert.ToByte(this.spinEdit_G.EditValue) / 255.0 * 100);
					y = Convert.ToByte(Convert.ToByte(this.spinEdit_B.EditValue) / 255.0 * 100);
					k = Convert.ToByte(Convert.ToByte(this.spinEdit_K.EditValue) / 255.0 * 100);
				}
				else
				{
					c = Convert.ToByte(this.spinEdit_R.EditValue);
					m = Convert.ToByte(this.spinEdit_G.EditValue);
					y = Convert.ToByte(this.spinEdit_B.EditValue);
					k = Convert.ToByte(this.spinEdit_K.EditValue);
				}

				string findStr = c.ToString() + "," + m.ToString() + "," + y.ToString() + "," + k.ToString();

				isFound = this.colorLibUI.SearchColor1(2, findStr);
			}

			// Brings focus back to this dialog after the search, before any no-match notice is
			// shown.
			this.Focus();
			if (!isFound)
			{
				XMessageBox.Information(Resources.String_NoMatch);
			}
		}

		/// <summary>
		/// This button is also the form's CancelButton, so pressing Esc runs this handler as well.
		/// </summary>
		private void simpleButton_Cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
		#endregion

		/// <summary>
		/// 设置父窗体句柄
		/// </summary>
		public void SetParentHandle(IntPtr handle)
		{
			_pHandle = handle;
		}

		/// <summary>
		/// Detaches from the ColorLibUI so its later Dispose or visibility change does not call
		/// Close on this form again, then restores focus to the stored parent window.
		/// </summary>
		private void FindColorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.colorLibUI.Disposed -= new EventHandler(colorLibUI_Disposed);
			this.colorLibUI.VisibleChanged -= new EventHandler(listView_VisibleChanged);
			SetFocus(_pHandle);
		}

		#region 窗体设计器生成的代码
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Texts, positions and masks come from the form's resources. Each spin editor steps by 10,
		/// and R, G and B start with a maximum of 255. Enter presses Find Next and Esc presses
		/// Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindColorForm));
			this.spinEdit_R = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.spinEdit_G = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.spinEdit_B = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.spinEdit_K = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton_FindNext = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl_Mode = new DevExpress.XtraEditors.GroupControl();
			this.radioGroup_Mode = new DevExpress.XtraEditors.RadioGroup();
			this.groupControl_Value = new DevExpress.XtraEditors.GroupControl();
			this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_R.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_G.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_B.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_K.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Mode)).BeginInit();
			this.groupControl_Mode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_Mode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Value)).BeginInit();
			this.groupControl_Value.SuspendLayout();
			this.SuspendLayout();
			// 
			// spinEdit_R
			// 
			resources.ApplyResources(this.spinEdit_R, "spinEdit_R");
			this.spinEdit_R.Name = "spinEdit_R";
			this.spinEdit_R.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_R.Properties.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.spinEdit_R.Properties.Mask.EditMask = resources.GetString("spinEdit_R.Properties.Mask.EditMask");
			this.spinEdit_R.Properties.MaxValue = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// spinEdit_G
			// 
			resources.ApplyResources(this.spinEdit_G, "spinEdit_G");
			this.spinEdit_G.Name = "spinEdit_G";
			this.spinEdit_G.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_G.Properties.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.spinEdit_G.Properties.Mask.EditMask = resources.GetString("spinEdit_G.Properties.Mask.EditMask");
			this.spinEdit_G.Properties.MaxValue = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// spinEdit_B
			// 
			resources.ApplyResources(this.spinEdit_B, "spinEdit_B");
			this.spinEdit_B.Name = "spinEdit_B";
			this.spinEdit_B.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_B.Properties.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.spinEdit_B.Properties.Mask.EditMask = resources.GetString("spinEdit_B.Properties.Mask.EditMask");
			this.spinEdit_B.Properties.MaxValue = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// spinEdit_K
			// 
			resources.ApplyResources(this.spinEdit_K, "spinEdit_K");
			this.spinEdit_K.Name = "spinEdit_K";
			this.spinEdit_K.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_K.Properties.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.spinEdit_K.Properties.Mask.EditMask = resources.GetString("spinEdit_K.Properties.Mask.EditMask");
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// simpleButton_FindNext
			// 
			resources.ApplyResources(this.simpleButton_FindNext, "simpleButton_FindNext");
			this.simpleButton_FindNext.Name = "simpleButton_FindNext";
			this.simpleButton_FindNext.Click += new System.EventHandler(this.simpleButton_FindNext_Click);
			// 
			// groupControl_Mode
			// 
			this.groupControl_Mode.Controls.Add(this.radioGroup_Mode);
			resources.ApplyResources(this.groupControl_Mode, "groupControl_Mode");
			this.groupControl_Mode.Name = "groupControl_Mode";
			// 
			// radioGroup_Mode
			// 
			resources.ApplyResources(this.radioGroup_Mode, "radioGroup_Mode");
			this.radioGroup_Mode.Name = "radioGroup_Mode";
			this.radioGroup_Mode.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroup_Mode.Properties.Appearance.BackColor")));
			this.radioGroup_Mode.Properties.Appearance.Options.UseBackColor = true;
			this.radioGroup_Mode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup_Mode.Properties.Items"), resources.GetString("radioGroup_Mode.Properties.Items1")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup_Mode.Properties.Items2"), resources.GetString("radioGroup_Mode.Properties.Items3")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup_Mode.Properties.Items4"), resources.GetString("radioGroup_Mode.Properties.Items5"))});
			this.radioGroup_Mode.SelectedIndexChanged += new System.EventHandler(this.radioGroup_Mode_SelectedIndexChanged);
			// 
			// groupControl_Value
			// 
			this.groupControl_Value.Controls.Add(this.spinEdit_R);
			this.groupControl_Value.Controls.Add(this.spinEdit_G);
			this.groupControl_Value.Controls.Add(this.spinEdit_B);
			this.groupControl_Value.Controls.Add(this.labelControl4);
			this.groupControl_Value.Controls.Add(this.spinEdit_K);
			this.groupControl_Value.Controls.Add(this.labelControl3);
			this.groupControl_Value.Controls.Add(this.labelControl1);
			this.groupControl_Value.Controls.Add(this.labelControl2);
			resources.ApplyResources(this.groupControl_Value, "groupControl_Value");
			this.groupControl_Value.Name = "groupControl_Value";
			// 
			// simpleButton_Cancel
			// 
			resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
			this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButton_Cancel.Name = "simpleButton_Cancel";
			this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
			// 
			// FindColorForm
			// 
			this.AcceptButton = this.simpleButton_FindNext;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButton_Cancel;
			this.Controls.Add(this.simpleButton_Cancel);
			this.Controls.Add(this.groupControl_Value);
			this.Controls.Add(this.groupControl_Mode);
			this.Controls.Add(this.simpleButton_FindNext);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindColorForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindColorForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_R.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_G.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_B.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_K.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Mode)).EndInit();
			this.groupControl_Mode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_Mode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Value)).EndInit();
			this.groupControl_Value.ResumeLayout(false);
			this.groupControl_Value.PerformLayout();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.SpinEdit spinEdit_R;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SpinEdit spinEdit_G;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SpinEdit spinEdit_B;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SpinEdit spinEdit_K;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.SimpleButton simpleButton_FindNext;
		private DevExpress.XtraEditors.GroupControl groupControl_Mode;
		private DevExpress.XtraEditors.RadioGroup radioGroup_Mode;
		private DevExpress.XtraEditors.GroupControl groupControl_Value;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
		#endregion
	}

	#region 内部类
	/// <summary>
	/// 窗体调用相关类
	/// </summary>
	internal class FindColorFormEx
	{
		/// <summary>
		/// The shared dialog instance, reused across ShowForm calls while it is alive and bound to
		/// the same ColorLibUI.
		/// </summary>
		private static FindColorForm findColorForm = null; //对话框实例

		/// <summary>
		/// ColorLibUI the cached dialog was built for; passing a different one forces a new dialog.
		/// </summary>
		private static ColorLibUI findColorFormUI = null;

		/// <summary>
		/// Returns the shared dialog for clrUI, closing and replacing it when it was disposed or
		/// belongs to another ColorLibUI. A hidden dialog is shown with clrUI's handle as owner and
		/// as the window to refocus on close; a visible one is just activated.
		/// </summary>
		public static FindColorForm ShowForm(ColorLibUI clrUI)
		{			
			// 如无对话框实例或已释放...
			if ((findColorForm != null) && !findColorForm.IsDisposed && (findColorFormUI != clrUI))
			{
				findColorForm.Close();
			}
			if ((findColorForm == null) || findColorForm.IsDisposed || (findColorFormUI != clrUI))
			{
				findColorForm = new FindColorForm(clrUI); // 创建对话框实例。
				findColorFormUI = clrUI;
			}

			if (findColorForm != null)
			{
				// 如不可见...
				if (!findColorForm.Visible)
				{
					// 设置父窗体对话框句柄
					findColorForm.SetParentHandle(clrUI.Handle);

					findColorForm.Show(new Win32Window(clrUI.Handle));// 显示对话框
				}
				else
				{
					findColorForm.Activate();// 激活对话框
				}
			}

			return findColorForm;// 返回对话框实例。
		}

		/// <summary>
		/// Closes the shared dialog only if it is visible; the instance stays cached, and ShowForm
		/// replaces it once it is disposed.
		/// </summary>
		public static void CloseForm()
		{
			if (findColorForm != null && findColorForm.Visible)
			{
				findColorForm.Close();
			}
		}
	}
	#endregion
}
