// Stands in for DevExpress.XtraEditors.PictureEdit on WinForms: a PictureBox whose Image is the edit value.
using System;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : PictureBox
    {
        readonly RepositoryItemPictureEdit properties;
        ToolTip tip;
        string toolTip;

        public PictureEdit() : this(null) { }

        internal PictureEdit(RepositoryItemPictureEdit item)
        {
            properties = item ?? new RepositoryItemPictureEdit();
            if (item == null) properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => ApplySizeMode();
            ApplySizeMode();
        }

        public RepositoryItemPictureEdit Properties { get { return properties; } }

        void ApplySizeMode()
        {
            switch (properties.SizeMode)
            {
                case PictureSizeMode.Zoom:
                case PictureSizeMode.Squeeze: SizeMode = PictureBoxSizeMode.Zoom; break;
                case PictureSizeMode.Stretch: SizeMode = PictureBoxSizeMode.StretchImage; break;
                default: SizeMode = PictureBoxSizeMode.Normal; break;
            }
        }

        public new System.Drawing.Image Image
        {
            get { return base.Image; }
            set { if (base.Image == value) return; base.Image = value; properties.RaiseEditValueChanged(this, EventArgs.Empty); }
        }

        public object EditValue
        {
            get { return Image; }
            set { Image = value as System.Drawing.Image; }
        }

        public IDXMenuManager MenuManager { get; set; }
        public string ToolTipTitle { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                if (tip == null) tip = new ToolTip();
                tip.ToolTipTitle = ToolTipTitle;
                tip.SetToolTip(this, value);
            }
        }
    }
}
