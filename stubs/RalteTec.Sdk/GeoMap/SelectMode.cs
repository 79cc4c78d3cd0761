// Stand-in for the GIS SDK's selection modes: the one nearest feature, or every feature hit (callers spell each mode several
// ways; one value per mode).
namespace RalteTec.GeoMap
{
    public enum SelectMode
    {
        Single = 0, Click = Single, CurOnly = Single, MODE_SINGLE = Single, NEAREST = Single, Nearest = Single, OnlyOne = Single, ONLYSINGLE = Single,
        Pick = Single, Point = Single, PointMode = Single, SEL_MODE_NEAR = Single, SELECT_SINGLE = Single, SelectMode_One = Single,
        SelectModeMinDis = Single, SelectOne = Single, SelFirst = Single, SELM_SINGLE = Single, SelMode_Pnt = Single, SelOne = Single,
        selWholeOne = Single, SingleSelect = Single, SM_NearestPoint = Single, sm_OnlyTopLayer = Single, SM_PIECE = Single, smHit = Single,
        smPoint = Single, Top = Single,
        Multi = 1, Add = Multi, Clear = Multi, Collectible = Multi, Default = Multi, E_RECT = Multi, enumSelectModeNew = Multi,
        enumSelectModeUnion = Multi, enumSelRect = Multi, eSelIntersect = Multi, GeoIntersec = Multi, HIGHLIGHT = Multi, Normal = Multi,
        Rubber = Multi, Rule = Multi, SEL_NORMAL = Multi, SelectAll = Multi, SelectElement = Multi, SelectLayer = Multi, SELECTLINE_MODE = Multi,
        SelectSet = Multi, selectSet = Multi, SelInView = Multi, SelMode_MutliLayer = Multi, SelModeAll = Multi, SET = Multi, UnReversal = Multi,
        ViewBase = Multi,
    }
}
