// Stands in for DevExpress.XtraBars.Ribbon.GalleryItemGroup on WinForms: a captioned group of gallery items.
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemGroup
    {
        public GalleryItemGroup() { Items = new GalleryItemCollection(this); }

        internal GalleryControlGallery Gallery { get; set; }
        internal void Changed() { Gallery?.Changed(); }

        public GalleryItemCollection Items { get; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public GalleryItemGroupCaptionAlignment CaptionAlignment { get; set; }
        public Control CaptionControl { get; set; }
    }

    public class GalleryItemCollection : Collection<GalleryItem>
    {
        readonly GalleryItemGroup group;

        internal GalleryItemCollection(GalleryItemGroup group) { this.group = group; }

        protected override void InsertItem(int index, GalleryItem item) { item.GalleryGroup = group; base.InsertItem(index, item); group.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); group.Changed(); }
        protected override void ClearItems() { base.ClearItems(); group.Changed(); }
    }
}
