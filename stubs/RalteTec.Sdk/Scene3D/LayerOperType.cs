// Stand-in for the GIS SDK's kinds of layer change passed to view updates (several spellings; one value per kind).
namespace RalteTec.Scene3D
{
    public enum LayerOperType
    {
        Other = 0,
        Add = 1, EAdd = Add, LOPER_ADD = Add, INSERT = Add, INSERT_ALL = Add,
        Remove = 2, ERemove = Remove, DELETE = Remove, LayerRemove = Remove,
        Update = 3, Modify = Update, LOT_UPDATE = Update, CHANGEPROP = Update, EDataChange = Update, GL_UPDATEDATA = Update, enumLayerUpdate = Update,
        Refresh = 4, LOPER_REFRESH = Refresh, RefreshALL = Refresh, FullRefresh = Refresh, CMT_RECALUBOUND = Refresh, RenderAvailableRangeChanged = Refresh,
        Show = 5, LOPER_SHOW = Show, SetEnable = Show,
        Hide = 6, LOPER_HIDE = Hide, UNVISIBLE = Hide,
        STATE = 7,
        LOT_OPEN = 8,
        LOT_CLOSE = 9,
        SetLayerAsObjectType = 10
    }
}
