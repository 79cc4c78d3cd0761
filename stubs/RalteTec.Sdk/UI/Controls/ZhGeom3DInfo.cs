// Stand-in for the GIS SDK's editable display parameters of a surface or body: symbol (texture) number, fill colour,
// transparency and texture scale.
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhGeom3DInfo : ZhGeomInfo
    {
        internal ZhGeom3DInfo(GeomInfo info)
            : base(info)
        {
        }

        [ZhDisplayName("String_SymbolNo")]
        public int SymbolNo
        {
            get { return Info.PatID; }
            set { Info.PatID = value; }
        }

        [ZhDisplayName("String_FillColor")]
        public int FillColor
        {
            get { return Info.FillColor; }
            set { Info.FillColor = value; }
        }

        [ZhDisplayName("String_Transparency")]
        public short Transparency
        {
            get { return (short)Info.TransparentColor; }
            set { Info.TransparentColor = value; }
        }

        [ZhDisplayName("String_TextureScale")]
        public float TextureScale
        {
            get { return Info.TextureScale; }
            set { Info.TextureScale = value; }
        }
    }
}
