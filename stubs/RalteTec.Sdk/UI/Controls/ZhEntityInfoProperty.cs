// Stand-in for the GIS SDK's property object of a body display info: one expandable item with its parameters.
using System;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhEntityInfoProperty : ZhGeo3DInfoProperty
    {
        public ZhEntityInfoProperty(Guid sysLibGuid, EntityInfo info)
            : base(sysLibGuid, info ?? new EntityInfo())
        {
            String_EntityItemParam = new ZhGeom3DInfo((EntityInfo)GeoInfo);
        }

        public ZhEntityInfoProperty(DocumentItem layer, EntityInfo info)
            : base(layer, info ?? new EntityInfo())
        {
            String_EntityItemParam = new ZhGeom3DInfo((EntityInfo)GeoInfo);
        }

        [ZhDisplayName("String_EntityItemParam")]
        public ZhGeom3DInfo String_EntityItemParam { get; private set; }
    }
}
