// Stand-in for the host's plug-in contract: the states a command's enabling can depend on (flags; a command asks for several at once).
// The layer flags (Ann/Line/Pnt/Polygon/RasterDataset/RasterCatalog × Active/Editable/Visible) are bits of their own; each of
// the other flags stands for the set of layer flags its callers mean (a map with such layers), so a command asking for it is
// enabled by the layers of the active map. The three flags the measure tools ask for all at once stand for no layer.
namespace RalteTec.PluginEngine
{
    [System.Flags]
    public enum StateEnum : long
    {
        Line_Active = 1L << 0,
        RasterDataset_Active = 1L << 5,
        Ann_Active = 1L << 7,
        Ann_Editable = 1L << 8,
        Ann_Visible = 1L << 9,
        Line_Editable = 1L << 15,
        Line_Visible = 1L << 16,
        Map_ActiveView_Exist = 1L << 18,
        OpenDocument = 1L << 25,
        Pnt_Active = 1L << 27,
        Pnt_Editable = 1L << 28,
        Pnt_Visible = 1L << 29,
        Polygon_Active = 1L << 32,
        Polygon_Editable = 1L << 33,
        Polygon_Visible = 1L << 34,
        RasterCatalog_Active = 1L << 36,
        RasterCatalog_Editable = 1L << 37,
        RasterCatalog_Visible = 1L << 38,
        RasterDataset_Editable = 1L << 39,
        RasterDataset_Visible = 1L << 40,
        View_Not_3DSphere_Mode = 1L << 49,
        Point_Active = Pnt_Active,
        Point_Editable = Pnt_Editable,
        Reg_Editable = Polygon_Editable,
        Ann_Act = Ann_Active,

        // Layers of one kind.
        Ann = Ann_Visible,
        Line = Line_Visible,
        Pnt = Pnt_Visible,
        Polygon = Polygon_Visible,
        // Point and annotation layers (the point edits).
        Map_Ani_Point = Pnt_Visible | Ann_Visible,
        Map_Anno = Pnt_Visible | Ann_Visible,
        // Lines to put points on or to link (asked for with an active point or region layer).
        PntOnline = Line_Visible,
        Graphic_Active = Line_Visible,
        // A raster to trace, and the editable raster and line layers the tracing tools read and write.
        Raster_MapDocExist = RasterDataset_Visible,
        State_UnVisualData = RasterDataset_Editable,
        State_DocVie = Line_Editable,
        // A map of vector data.
        State_MapControl_VectorData = Ann_Visible | Line_Visible | Pnt_Visible | Polygon_Visible,
        // A map with layers of any kind.
        State_MapControl = Ann_Visible | Line_Visible | Pnt_Visible | Polygon_Visible | RasterDataset_Visible | RasterCatalog_Visible,
        State_MapControl_NotLayout = State_MapControl,
        BasTool = State_MapControl,
        Map_Document = State_MapControl,
        View_Map = State_MapControl,
        Map_Layer = State_MapControl,
        Map_Open = State_MapControl,
        Map = State_MapControl,
        Layer = State_MapControl,
        Document = State_MapControl,
        ContentsActive = State_MapControl,
        NoneLayer = State_MapControl,
        NoneMap = State_MapControl,
        NoStateContentsInActive = State_MapControl,
        StateContentsActiveFile = State_MapControl,
        StateContentsActiveLayer = State_MapControl,
        StateDocumentOpen = State_MapControl,
    }
}
