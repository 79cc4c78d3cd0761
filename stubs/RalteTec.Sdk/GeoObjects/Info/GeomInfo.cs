// Stand-in for the GIS SDK's display information of a geometry (the base of point, line, region ... infos).
namespace RalteTec.GeoObjects.Info
{
    [System.Serializable]
    public class GeomInfo
    {
        /// <summary>The kind of geometry the information is for.</summary>
        public virtual GeomType Type
        {
            get { return GeomType.Unknown; }
        }

        // The fill of surfaces and bodies: colour number, pattern (texture) number, transparency and texture scale.
        public int FillColor { get; set; }
        public int PatID { get; set; }
        public int TransparentColor { get; set; }
        public float TextureScale { get; set; }

        public virtual GeomInfo Clone()
        {
            return (GeomInfo)MemberwiseClone();
        }
        [field: System.NonSerialized]
        public DevExpress.XtraEditors.Controls.ImageComboBoxItem Ovprnt { get; set; }
    }
}
