// Stands in for DevExpress.XtraBars.Ribbon.GalleryItem on WinForms: a picture with a caption in a gallery group.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItem
    {
        bool isChecked;
        Image image;

        public string Caption { get; set; }
        public string Hint { get; set; }
        public Image Image
        {
            get { return image; }
            set { image = value; GalleryGroup?.Gallery?.ShowImage(this); }
        }
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public GalleryItemGroup GalleryGroup { get; internal set; }

        public bool Checked
        {
            get { return isChecked; }
            set { if (isChecked == value) return; isChecked = value; GalleryGroup?.Changed(); }
        }
    }
}
