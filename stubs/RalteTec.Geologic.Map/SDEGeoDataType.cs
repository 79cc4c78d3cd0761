// Stand-in for the GIS SDK's geologic data types of the spatial data engine (the geo type codes of 3D section data).
namespace RalteTec.Geologic.Map
{
    public enum SDEGeoDataType
    {
        /// <summary>三维剖面数据集</summary>
        ciVirtualSection3DDataSet = 3060,
        /// <summary>三维剖面图层（剖面面）</summary>
        ciSection3DLayer = 3062
    }
}
