// Stand-in for the GIS SDK's select event args: what a select tool picked.
namespace RalteTec.GISControl.IATool
{
    public class SelectEventArgs : RalteTec.GeoMap.ToolEventArgs
    {
        public SelectEventArgs(bool isPoint, bool isSuccess, RalteTec.GeoMap.SelectSet selectSet)
        {
            IsPoint = isPoint;
            IsSuccess = isSuccess;
            SelSet = selectSet;
        }

        public object Geom { get; set; }
        public bool IsPoint { get; set; }
        public bool IsSuccess { get; set; }
        public RalteTec.GeoMap.SelectSet SelSet { get; set; }
    }
}
