// Stand-in for the GIS SDK's legend board style: a legend board kept as a library style (handed out and taken in as a
// copy, so closing a board read from it leaves the style's board as it is).
namespace RalteTec.GeoMap
{
    public class LegendBoardStyle : Style
    {
        private LegendBoard info = new LegendBoard();

        public System.Guid SysLibraryGuid { get; set; }

        public LegendBoard GetInfo()
        {
            return info.Copy();
        }

        public void SetInfo(LegendBoard board)
        {
            info = board != null ? board.Copy() : new LegendBoard();
        }

        public override Style Clone()
        {
            var clone = (LegendBoardStyle)base.Clone();
            clone.info = info.Copy();
            return clone;
        }
    }
}
