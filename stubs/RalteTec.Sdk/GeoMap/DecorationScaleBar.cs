// Stand-in for the GIS SDK's decoration scale bar: a line scale of 1 cm parts below a map frame.
namespace RalteTec.GeoMap
{
    public class DecorationScaleBar : Decoration
    {
        /// <summary>The map's scale (the ground length of one paper unit), set by its map decoration.</summary>
        internal int Scale;

        public DecorationScaleBar()
        {
            Type = "ScaleBar";
        }
        /// <summary>Four 10 mm parts centred on the anchor, a tick at each part and its ground length in metres above it.</summary>
        internal override void MakeFeatures(DataCanvas dataCanvas)
        {
            double x0 = X - 20;
            Line(dataCanvas, Type, Name, x0, Y, x0 + 40, Y);
            for (int i = 0; i <= 4; i++)
            {
                Line(dataCanvas, Type, Name, x0 + 10 * i, Y, x0 + 10 * i, Y + 1.5);
                Text(dataCanvas, Type, Name, x0 + 10 * i, Y + 2, 2, (i * 10.0 * Scale / 1000).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }
}
