// Stands in for DevExpress.Utils.ImageCollectionStreamer on WinForms: the stored form of an image collection.
namespace DevExpress.Utils
{
    public class ImageCollectionStreamer
    {
    }
}
