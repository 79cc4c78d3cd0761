// Stand-in for the GIS SDK's kinds of query cursor (callers spell each kind several ways; one value per kind).
namespace RalteTec.GeoDataBase
{
    public enum SetCursorType
    {
        Static = 0, STATIC = Static, ctStatic = Static, eStatic = Static, CursorStatic = Static, CURSOR_STATIC = Static, STATICCURSOR = Static,
        STATIC_CURSOR = Static, Query = Static, Readonly = Static, SetCursorType_ReadOnly = Static,
        ForwardOnly = 1, CrtForwardOnly = ForwardOnly, CursorTypeForwadOnly = ForwardOnly, forwardCursor = ForwardOnly,
        Dynamic = 2, DynamicCursor = Dynamic, CursorDynamic = Dynamic, CursorTypeDynamic = Dynamic, CrtDynamicReadOnly = Dynamic,
        UpdateCursor = 3, CURSOR_UPDATE = UpdateCursor, DynamicUpdatable = UpdateCursor, UpdateInsertable = UpdateCursor, UpdateKnown = UpdateCursor,
        WithoutSpatial = 4,
        SETCUTSOR_ALL_ID_GO_ONE_BY_ONE = 5
    }
}
