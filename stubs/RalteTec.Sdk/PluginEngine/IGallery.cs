// Stand-in for the host's plug-in contract: a gallery of image items.
using System.Drawing;

namespace RalteTec.PluginEngine
{
    public interface IGallery : IPlugin
    {
        string Message { get; }
        string Tooltip { get; }
        bool Enabled { get; }
        bool AllowHoverImages { get; }
        int ColumnCount { get; }
        int RowCount { get; }
        int PopupColumnCount { get; }
        int PopupRowCount { get; }
        Size ImageSize { get; }
        Size HoverImageSize { get; }
        Size PopupImageSize { get; }
        bool DrawImageBackground { get; }
        bool ShowGroupCaption { get; }
        bool ShowItemText { get; }
        GalleryItem[] GalleryItems { get; }
        IItem[] IItems { get; }
        void ItemClick(GalleryItem item);
    }
}
