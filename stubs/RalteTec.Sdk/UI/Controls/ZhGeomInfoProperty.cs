// Stand-in for the GIS SDK's property object of a geometry's display info (shown in a property grid): the info being
// edited, the library its symbols come from, and which items may be edited.
using System;
using System.ComponentModel;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public abstract class ZhGeomInfoProperty : IGeoInfoProperty
    {
        protected ZhGeomInfoProperty(Guid sysLibGuid, GeomInfo info)
        {
            SysLibGuid = sysLibGuid;
            GeoInfo = info;
        }

        protected ZhGeomInfoProperty(DocumentItem layer, GeomInfo info)
            : this(Guid.Empty, info)
        {
            Layer = layer;
        }

        /// <summary>The info edited (the grid edits it in place).</summary>
        [Browsable(false)]
        public GeomInfo GeoInfo { get; private set; }

        [Browsable(false)]
        public Guid SysLibGuid { get; private set; }

        [Browsable(false)]
        public DocumentItem Layer { get; private set; }

        [Browsable(false)]
        public GeomInfoMask Mask { get; private set; }

        /// <summary>Which items of the info may be edited.</summary>
        public void SetMask(GeomInfoMask mask)
        {
            Mask = mask;
        }
    }
}
