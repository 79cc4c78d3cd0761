// Stand-in for the GIS SDK's operation type.
namespace RalteTec.GeoMap
{
    public enum OperationType
    {
        UPDATE,
        ADD,
        DELETE,
        REMOVE,
        OPUT_NEW,
        Update,
        Insert,
        Modify,
        OperationNull,
        Add,
        Delete,
        OperationTypeAdd,
        otpGeomUpdate,
    }
}
