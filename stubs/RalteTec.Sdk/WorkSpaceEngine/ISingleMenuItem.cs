// Stand-in for the host's workspace engine contract: a context-menu entry; a click is passed on by the entry's type name (FireMenuItemClickEvent) and to its OnClick(DocumentItem) where it has one.
namespace RalteTec.WorkSpaceEngine
{
    public interface ISingleMenuItem : IMenuItem
    {
    }
}
