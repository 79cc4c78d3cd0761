// Stand-in for the GIS SDK's legend board style: a legend board kept as a library style.
namespace RalteTec.GeoMap
{
    public class LegendBoardStyle : Style
    {
        private LegendBoard info = new LegendBoard();

        public System.Guid SysLibraryGuid { get; set; }

        public LegendBoard GetInfo()
        {
            return info;
        }

        public void SetInfo(LegendBoard board)
        {
            info = board ?? new LegendBoard();
        }
    }
}
