// Stand-in for the host's plug-in contract: one picture entry of an IGallery.
using System.Drawing;

namespace RalteTec.PluginEngine
{
    public class GalleryItem
    {
        public GalleryItem(string caption, string description, Image image, Image hoverImage, string groupKey, string hint)
        {
            Caption = caption;
            Description = description;
            Image = image;
            HoverImage = hoverImage;
            GroupKey = groupKey;
            Hint = hint;
        }

        public string Caption { get; private set; }
        public string Description { get; private set; }
        public Image Image { get; private set; }
        public Image HoverImage { get; private set; }
        public string GroupKey { get; private set; }
        public string Hint { get; private set; }
        public bool Checked { get; internal set; }
    }
}
