// Stand-in for the GIS SDK's layer states (callers spell each state several ways; one value per state).
namespace RalteTec.GeoMap
{
    public enum LayerState
    {
        Invisible = 0, InVisible = Invisible, UnVisible = Invisible, NotVisible = Invisible, Hidden = Invisible, HIDE = Invisible,
        LayerOff = Invisible, LS_Unvisable = Invisible, LS_NONE = Invisible, Invalid = Invisible,

        Visible = 1, Normal = Visible, NORMAL = Visible, NOSRCNORMAL = Visible, LayerOn = Visible, LS_VISIBLE = Visible,
        LS_Visable = Visible, SelectableMapLayer = Visible, ReadyForUse = Visible,

        Active = 2,

        Editable = 3, Editing = Editable,

        ReadOnly = 4, NotSelectable = ReadOnly, LS_LOCKED = ReadOnly,

        Selectable = 6
    }
}
