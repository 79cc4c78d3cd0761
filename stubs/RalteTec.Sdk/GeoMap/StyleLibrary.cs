// Stand-in for the GIS SDK's style library.
namespace RalteTec.GeoMap
{
    public class StyleLibrary
    {
        public void Close()
        {
        }
        public Styles GetStyles(StyleElementType legendBoard)
        {
            return default;
        }
        public bool Open(System.Guid legendBoardGuid, RalteTec.PlugUtility.ManagerFilter filter)
        {
            return default;
        }
    }
}
