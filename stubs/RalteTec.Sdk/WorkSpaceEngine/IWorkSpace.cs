// Stand-in for the host's workspace engine contract: the workspace tree's menus and the views of its maps.
namespace RalteTec.WorkSpaceEngine
{
    public interface IWorkSpace
    {
    }
}
