// Stand-in for the GIS SDK's spatial reference description (kept as set; no projection engine behind it).
namespace RalteTec.GeoObjects.SpatialRef
{
    [System.Serializable]
    public class SRefData : System.IDisposable
    {
        public SRefData()
        {
            Rate = 1;
            Unit = SRefLenUnit.SRLU_Meter;
            AngUnit = SRefLenUnit.SRLU_Degree;
        }

        public string SRSName { get; set; }
        public int SRSID { get; set; }
        public string ProjName { get; set; }
        public string Abbreviation { get; set; }
        public SRefType Type { get; set; }
        public SRefLenUnit Unit { get; set; }
        public SRefLenUnit AngUnit { get; set; }
        /// <summary>Map units per unit of the reference (the scale factor).</summary>
        public double Rate { get; set; }

        public SRefData Clone()
        {
            return (SRefData)MemberwiseClone();
        }

        public void Dispose()
        {
        }
        public object Lon { get; set; }
        public SRefPrjType ProjType { get; set; }
        public SRefEPType Spheroid { get; set; }
        public int Zone { get; set; }
        public SRefZoneType ZoneType { get; set; }
    }
}
