// Stand-in for the GIS SDK's layer controls of edits and queries: which layers, by state, a call takes (callers spell each
// control several ways; one value per control): any layer, visible layers, editable layers, or the active layer.
namespace RalteTec.GeoMap
{
    public enum SelectLayerControl
    {
        All = 0, All3D = All, AllLayer = All, AllLayerSet = All, ALLSELECT = All, AnyLayer = All, ArbitraryAnnLayer = All, CtrlOnWork = All,
        enumSelectLayerNormal = All, FixSelected = All, Lock = All, Map = All, NORMAL_MODE = All, Null = All, OrEnv = All,
        SelAllLayer = All, SELECT_ALL = All, SelectFix = All, SelectLayerControl_AllLayer = All, SKL_ALLLAYER = All, skNoFilterLayer = All,
        VECTOR = All,
        Visible = 1, AllVisable = Visible, AllVisibleLayer = Visible, CanSelect = Visible, CanSelectVisible = Visible, DspLayerOnly = Visible,
        E_SELECT_EXCLUD_Attach_Query_DIRSUB = Visible, emSelectable = Visible, eSelectable = Visible, eSelected = Visible, eSelStructure = Visible,
        Invisibled = Visible, Layer_Visible = Visible, LayerCtrl_ActVisible = Visible, LayerSelected = Visible, LC_SELECTABLE = Visible,
        LC_SELECTED = Visible, ONLY_SEL_SYMBOLIZE = Visible, ONLY_VISIBLE = Visible, OnlyAvailable = Visible, OnlyEntire = Visible,
        OnlySelectable = Visible, OpendAndLabeled = Visible, SelALLORFIRST = Visible, SELECT_SCATTER = Visible, SELECT_SELECTABLELAYER = Visible,
        Selectable = Visible, SelectableLayer = Visible, SelectableLayersOnly = Visible, SelectedLayer = Visible, SelectReferLayer = Visible,
        SelLayer = Visible, SelLayerCtrl_OnlySel = Visible, SelLayerUser = Visible, SetByEntity = Visible,
        slc_OnlySelectable = Visible, SLC_SELECTABLE = Visible, slcVisible = Visible, slLoad = Visible, UserSelectVisable = Visible,
        VisibleLayer = Visible, VisibleLayers = Visible,
        Editable = 2, ActiveOrEdit = Editable, AllEditLayer = Editable, CurrentEdit = Editable, Edit = Editable, EDITABLELAYER = Editable,
        EditableLayer = Editable, EditableNoCADOnce = Editable, EditableOnly = Editable, EditableSelectable = Editable, EditLayer = Editable,
        Editor = Editable, enumCurrentEditLayer = Editable, enumSelectLayerControlEditableOnly = Editable, Layer_Edit = Editable,
        OnlyEditable = Editable, OnlyEditableLayer = Editable, OpenByEdit = Editable, oThis = Editable, sbSelectToEdit = Editable,
        SEL_LAYERTYPE_EDITABLE = Editable, SELECT_SINGLE = Editable, SELECT_UNKNOW = Editable, SelectableAndEditable = Editable,
        SelectAndEditLayer = Editable, SelectEditableLayer = Editable, SelectLayerControl_AllWritableLayer = Editable, SelectLayerCtrl_Edit = Editable,
        SelEditable = Editable, sellayerCanEdit = Editable, SELLC_EDITLAYER = Editable, SLC_NONE = Editable, SLC_OnlyEditLayer = Editable,
        SLC_SELECTED = Editable, TOP_EDITABLE = Editable,
        // Region input writes into the current edit layer: an editable one (the active one first).
        SLC_AndControl = Editable,
        // The symbol editor's tools take the first of its editable layers of their kind.
        FindLayerOnly = Editable, SelectActiveLayerType = Editable, SLC_TOP = Editable,
        // Reversing a line picks it among the map's editable layers.
        SelActiveMapAndReferLayers = Editable,
        // Frame link edge lists the map's editable layers for its two sheets and the join line.
        SelectDisableAndStopFlash = Editable,
        Active = 3, ActiveAndSelect = Active, ActiveLayer = Active, E_ACTIVE_LAYER = Active, OneLayer = Active, OnlyActive = Active,
        OnlyActiveLayer = Active, OnlyCurrentLayer = Active, OnlyCurSelectLayer = Active, OnlyTopVisibleLayer = Active, sbSelectActive = Active,
        sctrlActiveLayer = Active, SELECT_OPERONLY = Active,
        SelectLayerActive = Active, SelectLayerControl_ActiveLayer = Active, SingleTopLayer = Active,
        slActive = Active, SLC_SEL_TOP = Active, slcActive = Active, StopStateSelect = Active, TopLayer = Active, TopOne = Active,
        VisibleActive = Active,
        // Saving the current sub-layer takes the layer chosen as the current one.
        SelOnly = Active,
    }
}
