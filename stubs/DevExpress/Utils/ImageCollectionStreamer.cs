// Stands in for DevExpress.Utils.ImageCollectionStreamer: the images a designer stored for an ImageCollection.
// In a .resx it is written as the number of images (its converter reads "7"); the collection gets that many
// blank images, so the designer's SetKeyName calls find them.
using System.ComponentModel;

namespace DevExpress.Utils
{
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(int count) { Count = count; }

        public int Count { get; private set; }
    }
}
