// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit on WinForms: the settings of a PictureEdit.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;

        public PictureSizeMode SizeMode
        {
            get { return sizeMode; }
            set { sizeMode = value; OnPropertiesChanged(); }
        }

        public bool ShowMenu { get; set; } = true;
        public int CustomHeight { get; set; }

        internal override Control CreateEditor() { return new PictureEdit(this); }
    }
}
