// Stand-in for the GIS SDK's property object of a region display info: one expandable item with its parameters.
using System;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhRegInfoProperty : ZhGeomInfoProperty
    {
        public ZhRegInfoProperty(Guid sysLibGuid, RegInfo info)
            : base(sysLibGuid, info ?? new RegInfo())
        {
            String_RegionItemParam = new ZhRegInfo((RegInfo)GeoInfo);
        }

        public ZhRegInfoProperty(DocumentItem layer, RegInfo info)
            : base(layer, info ?? new RegInfo())
        {
            String_RegionItemParam = new ZhRegInfo((RegInfo)GeoInfo);
        }

        [ZhDisplayName("区参数")]
        public ZhRegInfo String_RegionItemParam { get; private set; }
    }
}
