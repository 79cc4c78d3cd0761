// Stand-in for the GIS SDK's ways of marking models in a scene (callers spell each way several ways; one value per way).
namespace RalteTec.Scene3D
{
    public enum CustomDisplayType
    {
        Highlight = 0, HighLight = Highlight, Hightlight = Highlight, HiLight = Highlight, CUSDISHighLight = Highlight,
        CustomDisplayType_Highlight = Highlight, CustomDisplayType_ScenHigh = Highlight, CustomHilighted = Highlight,
        SetHighLight = Highlight, SetHighlightLimit = Highlight, ByDefined = Highlight, Entity = Highlight, KeyModel = Highlight,
        Focus = Highlight, CUSTOM_DISPLAY_YELLOW = Highlight, D5 = Highlight, emCustomDisplayBasMarker = Highlight,
        N3DCustomDisplayType_GeoLine = Highlight, Point = Highlight, UpdateModel = Highlight, CDTSurround = Highlight,
        Select = 1, SELECTED = Select, CDT_Selected = Select, CS_CUSTOMDISP_SELECTED = Select, Customize_Selection = Select,
        ESelect = Select, ffSELECTION = Select, PickedCD = Select, CDT_EDIT_OBJ = Select, CUSDISOnlyObj = Select,
        Flash = 2, Flicker = Flash, Flk = Flash, cdtBlink = Flash,
        Transparent = 3, SHADING = Transparent, ffREVERSIONSELECT = Transparent, Unfocus = Transparent, CustomDisplayOver = Transparent,
        HIDE = 4,
        Normal = 5,
    }
}
