// Stand-in for the host's workspace engine contract: a tree menu entry (by type name) clicked on a tree item.
namespace RalteTec.WorkSpaceEngine
{
    public delegate void MenuItemOnClickHandler(string typeName, RalteTec.GeoMap.DocumentItem item);
}
