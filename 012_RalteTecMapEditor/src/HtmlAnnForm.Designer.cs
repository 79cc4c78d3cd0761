using System;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    public partial class HtmlAnnForm 
    {
        // 文本标注界面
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
        /// This wires Shown to HtmlAnnForm_Shown, where the rich edit events are attached.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlAnnForm));
            this.SuspendLayout();
            // 
            // HtmlAnnForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HtmlAnnForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.HtmlAnnForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
