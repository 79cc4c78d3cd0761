// Stand-in for the GIS SDK's states of a long operation step.
namespace RalteTec.GeoDataBase
{
    public enum ProgressStatus
    {
        Running = 0,
        Succeeded = 1,
        Failed = 2
    }
}
