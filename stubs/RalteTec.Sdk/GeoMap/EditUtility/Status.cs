// Stand-in for the GIS SDK's status.
namespace RalteTec.GeoMap.EditUtility
{
    public enum Status
    {
        CHOICELINEOBJECT,
    }
}
