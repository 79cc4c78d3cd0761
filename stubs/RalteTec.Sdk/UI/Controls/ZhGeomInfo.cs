// Stand-in for the GIS SDK's editable display parameters of a geometry, shown as one expandable item of a property
// object: a copy of the info whose items the grid edits, written back by GetGeomInfo.
using System.ComponentModel;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ZhGeomInfo
    {
        internal ZhGeomInfo(GeomInfo info)
        {
            Info = info;
        }

        [Browsable(false)]
        internal GeomInfo Info { get; private set; }

        /// <summary>Writes the edited parameters into the info (a copy of the edited info when none is given).</summary>
        public void GetGeomInfo(ref GeomInfo info)
        {
            if (info == null)
            {
                info = Info != null ? Info.Clone() : null;
                return;
            }
            WriteTo(info);
        }

        internal virtual void WriteTo(GeomInfo info)
        {
            info.FillColor = Info.FillColor;
            info.PatID = Info.PatID;
            info.TransparentColor = Info.TransparentColor;
            info.TextureScale = Info.TextureScale;
        }

        public override string ToString()
        {
            return "";
        }
    }
}
