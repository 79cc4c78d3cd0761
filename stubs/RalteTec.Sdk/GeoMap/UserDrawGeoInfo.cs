// Stand-in for the GIS SDK's user draw info of a display: graphic info that overrides the features' own while set.
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap
{
    public class UserDrawGeoInfo
    {
        public RegInfo RegInfo { get; private set; }
        public LinInfo LinInfo { get; private set; }

        /// <summary>The colour used for annotations while set, -1 when none.</summary>
        public int Color { get; set; } = -1;

        public void SetRegInfo(RegInfo info)
        {
            RegInfo = info;
        }

        public void SetLinInfo(LinInfo info)
        {
            LinInfo = info;
        }

        public void ResetGeoInfo()
        {
            RegInfo = null;
            LinInfo = null;
            Color = -1;
        }
    }
}
