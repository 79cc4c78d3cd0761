// Reads an ImageCollectionStreamer from its .resx text, the number of images.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Utils
{
    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            return text != null ? new ImageCollectionStreamer(int.Parse(text.Trim(), CultureInfo.InvariantCulture)) : base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var streamer = value as ImageCollectionStreamer;
            return destinationType == typeof(string) && streamer != null ? streamer.Count.ToString(CultureInfo.InvariantCulture) : base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
