// Stand-in for the host's workspace engine contract: a context-menu entry holding a submenu.
namespace RalteTec.WorkSpaceEngine
{
    public interface ISubItem : IMenuItem
    {
        IMenuItem[] Items { get; }
    }
}
