// Stands in for DevExpress.Utils.ImageCollection on WinForms: a list of images kept in an ImageList.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public ImageList.ImageCollection Images { get { return list.Images; } }

        ImageCollectionStreamer stream;

        /// <summary>Setting it adds the streamer's images (blank ones, of ImageSize).</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return stream; }
            set
            {
                stream = value;
                for (int i = 0; value != null && i < value.Count; i++)
                    list.Images.Add(new Bitmap(list.ImageSize.Width, list.ImageSize.Height));
            }
        }

        public Size ImageSize
        {
            get { return list.ImageSize; }
            set { list.ImageSize = value; }
        }

        public void AddImage(Image image) { list.Images.Add(image); }
        public void AddImage(Image image, string key) { list.Images.Add(key, image); }

        public void BeginInit() { }
        public void EndInit() { }

        // The ImageList behind an image source (an ImageCollection or an ImageList) that controls draw from.
        internal static ImageList ToImageList(object images)
        {
            return images is ImageCollection c ? c.list : images as ImageList;
        }
    }
}
