// Stand-in for the host's workspace engine contract: a tree item clicked.
namespace RalteTec.WorkSpaceEngine
{
    public delegate void ClickNodeHandler(RalteTec.GeoMap.DocumentItem item);
}
