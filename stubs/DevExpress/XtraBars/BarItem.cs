// Stands in for DevExpress.XtraBars.BarItem on WinForms: a command shown by ToolStrip items that raises ItemClick when clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        readonly List<KeyValuePair<ToolStripItem, BarItemLink>> shown = new List<KeyValuePair<ToolStripItem, BarItemLink>>();
        string caption, hint;
        bool enabled = true;
        Image glyph;
        int imageIndex = -1;
        BarItemVisibility visibility = BarItemVisibility.Always;
        SuperToolTip superTip;

        internal BarManager Manager { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public int Width { get; set; }
        public string ShortcutKeyDisplayString { get; set; }

        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; Sync(); } }
        public string Caption { get { return caption; } set { caption = value; Sync(); } }
        public string Hint { get { return hint; } set { hint = value; Sync(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; Sync(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Sync(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Sync(); } }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick() { OnClick(null); }

        internal virtual void OnClick(BarItemLink link) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, link)); }

        // The image shown: the Glyph, else the manager's image at ImageIndex.
        internal Image Image
        {
            get
            {
                if (glyph != null || imageIndex < 0) return glyph;
                ImageList images = ImageCollection.ToImageList(Manager?.Images);
                return images != null && imageIndex < images.Images.Count ? images.Images[imageIndex] : null;
            }
        }

        // Makes the ToolStrip item that shows this item through a link, on a bar or in a menu.
        internal ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu, bool onStatusBar)
        {
            ToolStripItem t = Create(link, inMenu, onStatusBar);
            shown.Add(new KeyValuePair<ToolStripItem, BarItemLink>(t, link));
            Show(t, link);
            return t;
        }

        protected virtual ToolStripItem Create(BarItemLink link, bool inMenu, bool onStatusBar)
        {
            ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            t.Click += (s, e) => OnClick(link);
            return t;
        }

        // Puts the item's current settings on one of its ToolStrip items.
        protected virtual void Show(ToolStripItem t, BarItemLink link)
        {
            t.Text = caption;
            t.ToolTipText = superTip?.Text ?? hint ?? caption;
            t.Enabled = enabled;
            t.Image = Image;
            t.Available = visibility != BarItemVisibility.Never;
            // Mono places an item hidden before its strip was first laid out only when the strip lays out again.
            if (t.Available && t.Placement == ToolStripItemPlacement.None) t.Owner?.PerformLayout();
            if (t.Owner is ToolStripDropDownMenu || t is ToolStripMenuItem)
                t.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            else
            {
                BarItemPaintStyle style = link?.PaintStyle ?? PaintStyle;
                t.DisplayStyle = style == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText
                    : style == BarItemPaintStyle.Caption || t.Image == null || (Blank(t.Image) && !string.IsNullOrEmpty(caption)) ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            }
            if (t is ToolStripMenuItem m) m.ShortcutKeyDisplayString = ShortcutKeyDisplayString;
            if (Alignment == BarItemLinkAlignment.Right) t.Alignment = ToolStripItemAlignment.Right;
            if (Width > 0 && !(t is ToolStripMenuItem)) { t.AutoSize = false; t.Width = Width; }
        }

        // The project's images are blank placeholders: an item whose glyph shows nothing is shown by its caption.
        static bool Blank(Image image)
        {
            Bitmap b = image as Bitmap;
            if (b == null || b.Width * b.Height > 4096) return false;
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (b.GetPixel(x, y).A != 0) return false;
            return true;
        }

        protected void Sync()
        {
            shown.RemoveAll(p => p.Key.IsDisposed);
            foreach (var p in shown) Show(p.Key, p.Value);
        }
    }
}
