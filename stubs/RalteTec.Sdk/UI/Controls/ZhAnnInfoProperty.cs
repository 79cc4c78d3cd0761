// Stand-in for the GIS SDK's property object of an annotation display info: one expandable item with its parameters.
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhAnnInfoProperty : ZhGeomInfoProperty
    {
        public ZhAnnInfoProperty(VectorLayer vLayer, TextAnnInfo textAnnInfo)
            : base(vLayer, textAnnInfo ?? new TextAnnInfo())
        {
            String_AnnItemParam = new ZhAnnInfo((TextAnnInfo)GeoInfo);
        }

        public ZhAnnInfoProperty(System.Guid sysLibGuid, TextAnnInfo textAnnInfo)
            : base(sysLibGuid, textAnnInfo ?? new TextAnnInfo())
        {
            String_AnnItemParam = new ZhAnnInfo((TextAnnInfo)GeoInfo);
        }

        [ZhDisplayName("String_AnnItemParam")]
        public ZhAnnInfo String_AnnItemParam { get; private set; }
    }
}
