// Stands in for DevExpress.XtraBars.Ribbon.GalleryControl on WinForms: shows its gallery's groups and items in a ListView.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryControl : Control, ISupportInitialize
    {
        readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.LargeIcon, HideSelection = false, ShowItemToolTips = true };
        bool showing;

        public GalleryControl()
        {
            Gallery = new GalleryControlGallery(this);
            Controls.Add(list);
            list.MouseDown += (s, e) => OnMouseDown(e);
            list.MouseUp += (s, e) => OnMouseUp(e);
            list.MouseClick += (s, e) => { if (list.GetItemAt(e.X, e.Y)?.Tag is GalleryItem item) Click(item); };
            list.MouseDoubleClick += (s, e) => { if (list.GetItemAt(e.X, e.Y)?.Tag is GalleryItem item) Gallery.RaiseItemDoubleClick(item); };
            list.SelectedIndexChanged += (s, e) => TakeSelection();
        }

        public GalleryControlGallery Gallery { get; }
        public int DesignGalleryGroupIndex { get; set; }
        public int DesignGalleryItemIndex { get; set; }

        void Click(GalleryItem item)
        {
            if (Gallery.ItemCheckMode == ItemCheckMode.SingleCheck)
                foreach (GalleryItem other in Gallery.GetCheckedItems()) if (other != item) other.Checked = false;
            if (Gallery.ItemCheckMode != ItemCheckMode.None) item.Checked = true;
            Gallery.RaiseItemClick(item);
        }

        // With several items checkable, the ListView selection is what is checked.
        void TakeSelection()
        {
            if (showing || Gallery.ItemCheckMode != ItemCheckMode.Multiple) return;
            foreach (ListViewItem i in list.Items) ((GalleryItem)i.Tag).Checked = i.Selected;
        }

        // The designer sizes the control while its layout is suspended and resumes it without a layout pass, so the
        // docked list would keep its first size: it follows the client area itself.
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            list.Bounds = ClientRectangle;
        }

        public RibbonHitInfo CalcHitInfo(Point pt) { return new RibbonHitInfo(list.GetItemAt(pt.X, pt.Y)?.Tag as GalleryItem); }

        internal void MakeVisible(GalleryItem item)
        {
            foreach (ListViewItem i in list.Items) if (i.Tag == item) i.EnsureVisible();
        }

        // An item's new image (a thumbnail drawn later) is drawn in the item's place; the list stays as it is.
        internal void ShowImage(GalleryItem item)
        {
            foreach (ListViewItem i in list.Items)
                if (i.Tag == item && item.Image != null) { list.LargeImageList.Images.Add(item.Image); i.ImageIndex = list.LargeImageList.Images.Count - 1; }
        }

        // Rebuilds the list from the gallery's groups and items.
        internal void ShowGallery()
        {
            showing = true;
            list.BeginUpdate();
            list.Items.Clear();
            list.Groups.Clear();
            ImageList images = new ImageList { ImageSize = Gallery.ImageSize, ColorDepth = ColorDepth.Depth32Bit };
            ImageList source = ImageCollection.ToImageList(Gallery.Images);
            foreach (GalleryItemGroup g in Gallery.Groups)
            {
                ListViewGroup group = new ListViewGroup(g.Caption);
                list.Groups.Add(group);
                foreach (GalleryItem item in g.Items)
                {
                    Image image = item.Image ?? (source != null && item.ImageIndex >= 0 && item.ImageIndex < source.Images.Count ? source.Images[item.ImageIndex] : null);
                    int index = -1;
                    if (image != null) { images.Images.Add(image); index = images.Images.Count - 1; }
                    list.Items.Add(new ListViewItem(item.Caption, index, group) { Tag = item, ToolTipText = item.Hint, Selected = item.Checked });
                }
            }
            list.LargeImageList?.Dispose();
            list.LargeImageList = images;
            list.EndUpdate();
            showing = false;
        }

        public void BeginInit() { }
        public void EndInit() { ShowGallery(); }
    }
}
