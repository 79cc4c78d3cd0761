// Stand-in for the GIS SDK's status a 3D tool returns from a mouse or key event.
namespace RalteTec.Scene3D
{
    public enum CMDStatus
    {
        csNoOperation = 0,
        csOK = 1,
        csHandled = 2,
    }
}
