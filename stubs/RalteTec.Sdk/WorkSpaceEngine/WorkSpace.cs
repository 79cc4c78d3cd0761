// Stand-in for the host's workspace engine: the object behind IApplication.WorkSpaceEngine.
namespace RalteTec.WorkSpaceEngine
{
    public class WorkSpace : IWorkSpace
    {
    }
}
