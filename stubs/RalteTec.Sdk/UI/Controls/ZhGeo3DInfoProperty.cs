// Stand-in for the GIS SDK's property object of a surface's or body's display info.
using System;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public abstract class ZhGeo3DInfoProperty : ZhGeomInfoProperty
    {
        protected ZhGeo3DInfoProperty(Guid sysLibGuid, GeomInfo info)
            : base(sysLibGuid, info)
        {
        }

        protected ZhGeo3DInfoProperty(DocumentItem layer, GeomInfo info)
            : base(layer, info)
        {
        }
    }
}
