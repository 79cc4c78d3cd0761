// Stands in for DevExpress.XtraBars.Ribbon.Gallery.GalleryControlGallery on WinForms: the groups and settings of a GalleryControl.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public class GalleryControlGallery
    {
        readonly GalleryControl owner;
        int updating;
        Size imageSize = new Size(32, 32);

        public GalleryControlGallery() : this(null) { }

        internal GalleryControlGallery(GalleryControl owner)
        {
            this.owner = owner;
            Groups = new GalleryItemGroupCollection(this);
        }

        public GalleryItemGroupCollection Groups { get; }
        // A new image size lays the items out again at it.
        public Size ImageSize { get { return imageSize; } set { imageSize = value; Changed(); } }
        public object Images { get; set; }
        public bool ShowItemText { get; set; }
        public ItemCheckMode ItemCheckMode { get; set; }
        public ShowScrollBar ShowScrollBar { get; set; }
        public GalleryScrollMode ScrollMode { get; set; }
        public float ScrollSpeed { get; set; }
        public DevExpress.Utils.Drawing.ImageLayoutMode ItemImageLayout { get; set; }
        public bool ClearSelectionOnClickEmptySpace { get; set; }
        public bool AllowMarqueeSelection { get; set; }
        public bool AllowFilter { get; set; }

        public event GalleryItemClickEventHandler ItemClick;
        public event GalleryItemClickEventHandler ItemDoubleClick;

        internal void RaiseItemClick(GalleryItem item) { ItemClick?.Invoke(owner, new GalleryItemClickEventArgs(item)); }
        internal void RaiseItemDoubleClick(GalleryItem item) { ItemDoubleClick?.Invoke(owner, new GalleryItemClickEventArgs(item)); }

        public List<GalleryItem> GetCheckedItems()
        {
            return Groups.SelectMany(g => g.Items).Where(i => i.Checked).ToList();
        }

        public void MakeVisible(GalleryItem item) { owner?.MakeVisible(item); }
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating <= 0) { updating = 0; Changed(); } }
        public void RefreshGallery() { Changed(); }

        internal void Changed() { if (updating == 0) owner?.ShowGallery(); }
        internal void ShowImage(GalleryItem item) { owner?.ShowImage(item); }
    }

    public class GalleryItemGroupCollection : Collection<GalleryItemGroup>
    {
        readonly GalleryControlGallery gallery;

        internal GalleryItemGroupCollection(GalleryControlGallery gallery) { this.gallery = gallery; }

        // Groups are never hidden here, so every group is visible.
        public List<GalleryItemGroup> VisibleGroups { get { return this.ToList(); } }
        public int VisibleGroupsCount { get { return Count; } }

        protected override void InsertItem(int index, GalleryItemGroup item) { item.Gallery = gallery; base.InsertItem(index, item); gallery.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); gallery.Changed(); }
        protected override void ClearItems() { base.ClearItems(); gallery.Changed(); }
    }
}
