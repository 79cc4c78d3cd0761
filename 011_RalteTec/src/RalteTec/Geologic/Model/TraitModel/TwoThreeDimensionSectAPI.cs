using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// 二、三维联动剖面API
    /// </summary>
    public class TwoThreeDimensionSectAPI
    {
        /// <summary>
        /// Holds no state and has no members, so constructing it has no effect.
        /// </summary>
        public TwoThreeDimensionSectAPI()
        {
        }
    }
}
