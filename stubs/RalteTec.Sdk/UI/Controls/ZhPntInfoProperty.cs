// Stand-in for the GIS SDK's property object of a point display info: one expandable item with its parameters.
using System;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhPntInfoProperty : ZhGeomInfoProperty
    {
        public ZhPntInfoProperty(Guid sysLibGuid, PntInfo info)
            : base(sysLibGuid, info ?? new PntInfo())
        {
            String_PointItemParam = new ZhPntInfo((PntInfo)GeoInfo);
        }

        public ZhPntInfoProperty(DocumentItem layer, PntInfo info)
            : base(layer, info ?? new PntInfo())
        {
            String_PointItemParam = new ZhPntInfo((PntInfo)GeoInfo);
        }

        [ZhDisplayName("String_PointItemParam")]
        public ZhPntInfo String_PointItemParam { get; private set; }
    }
}
