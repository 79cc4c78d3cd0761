// Stand-in for the GIS SDK's property object of a surface display info: one expandable item with its parameters.
using System;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhSurfaceInfoProperty : ZhGeo3DInfoProperty
    {
        public ZhSurfaceInfoProperty(Guid sysLibGuid, SurfaceInfo info)
            : base(sysLibGuid, info ?? new SurfaceInfo())
        {
            String_SurfaceItemParam = new ZhGeom3DInfo((SurfaceInfo)GeoInfo);
        }

        public ZhSurfaceInfoProperty(DocumentItem layer, SurfaceInfo info)
            : base(layer, info ?? new SurfaceInfo())
        {
            String_SurfaceItemParam = new ZhGeom3DInfo((SurfaceInfo)GeoInfo);
        }

        [ZhDisplayName("String_SurfaceItemParam")]
        public ZhGeom3DInfo String_SurfaceItemParam { get; private set; }
    }
}
