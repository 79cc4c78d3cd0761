// Stand-in for the GIS SDK's geologic data registration kinds: the geo type codes a class is registered with.
namespace RalteTec.Geologic.Loadin
{
    public static class RegType
    {
        /// <summary>三维剖面（剖面面，3062）</summary>
        public const int GSDRAPE_G3D = 3062;
        /// <summary>单元格边界面（3135）</summary>
        public const int Boundary = 3135;
    }
}
