using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 选取属性结构：取所选要素类（URL）的属性结构
    /// </summary>
    public class GetFields : XtraForm
    {
        private IApplication App;
        private TextEdit textEditUrl;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        /// <summary>选定的属性结构</summary>
        public Fields ResFields = null;

        public GetFields(IApplication app)
        {
            App = app;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SFeatureCls cls = new SFeatureCls();
            if (!cls.Open(textEditUrl.Text.Trim()))
            {
                XtraMessageBox.Show("打开要素类失败！", "提示");
                return;
            }
            ResFields = cls.Fields != null ? cls.Fields.Clone() : null;
            cls.Close();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.textEditUrl = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            FormRows.Label(this, "要素类:", 12, 12);
            this.textEditUrl.Location = new Point(110, 12);
            this.textEditUrl.Size = new Size(300, 20);
            this.Controls.Add(this.textEditUrl);
            FormRows.Buttons(this, this.btnOK, this.btnCancel, 46);
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.Text = "选取属性结构";
            this.ResumeLayout(false);
        }
    }
}
