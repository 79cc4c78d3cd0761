// Stand-in for the GIS SDK's pick up cln info.
namespace RalteTec.GeoObjects.Att
{
    public class PickUpClnInfo
    {
        public string DefaultDesc { get; set; }
        public string DefaultName { get; set; }
        public int DescFldNo { get; set; }
        public int DescTye { get; set; }
        public RalteTec.GeoMap.MapLayer Layer { get; set; }
        public int NameFldNo { get; set; }
        public int NameTye { get; set; }
    }
}
