namespace RalteTec.MapEditor.Plugin.Properties {
    internal partial class Resources {
        
        internal static string String_InteractiveSpatialQuery {
            get {
                return ResourceManager.GetString("String_InteractiveSpatialQuery", resourceCulture);
            }
        }
        
        internal static string String_InterpolationDensityTooLow {
            get {
                return ResourceManager.GetString("String_InterpolationDensityTooLow", resourceCulture);
            }
        }
        
        internal static string String_IntersectedArc {
            get {
                return ResourceManager.GetString("String_IntersectedArc", resourceCulture);
            }
        }
        
        internal static string String_Intersection {
            get {
                return ResourceManager.GetString("String_Intersection", resourceCulture);
            }
        }
        
        internal static string String_IntersectionCut {
            get {
                return ResourceManager.GetString("String_IntersectionCut", resourceCulture);
            }
        }
        
        internal static string String_IntersectOper {
            get {
                return ResourceManager.GetString("String_IntersectOper", resourceCulture);
            }
        }
        
        internal static string String_IntervalInPnts {
            get {
                return ResourceManager.GetString("String_IntervalInPnts", resourceCulture);
            }
        }
        
        internal static string String_InvaildEdgeLayer {
            get {
                return ResourceManager.GetString("String_InvaildEdgeLayer", resourceCulture);
            }
        }
        
        internal static string String_InvaildFirstJoinLayer {
            get {
                return ResourceManager.GetString("String_InvaildFirstJoinLayer", resourceCulture);
            }
        }
        
        internal static string String_InvaildSecondJoinLayer {
            get {
                return ResourceManager.GetString("String_InvaildSecondJoinLayer", resourceCulture);
            }
        }
        
        internal static string String_InvaildSRSofMap {
            get {
                return ResourceManager.GetString("String_InvaildSRSofMap", resourceCulture);
            }
        }
        
        internal static string String_InvalidCharInPath {
            get {
                return ResourceManager.GetString("String_InvalidCharInPath", resourceCulture);
            }
        }
        
        internal static string String_InvalidFrameURL {
            get {
                return ResourceManager.GetString("String_InvalidFrameURL", resourceCulture);
            }
        }
        
        internal static string String_InvalidLonLat {
            get {
                return ResourceManager.GetString("String_InvalidLonLat", resourceCulture);
            }
        }
        
        internal static string String_InvalidRange {
            get {
                return ResourceManager.GetString("String_InvalidRange", resourceCulture);
            }
        }
        
        internal static string String_InvalidTfh {
            get {
                return ResourceManager.GetString("String_InvalidTfh", resourceCulture);
            }
        }
        
        internal static string String_IsolatedNode {
            get {
                return ResourceManager.GetString("String_IsolatedNode", resourceCulture);
            }
        }
        
        internal static string String_IsSureDeleteItems1 {
            get {
                return ResourceManager.GetString("String_IsSureDeleteItems1", resourceCulture);
            }
        }
        
        internal static string String_IsSureDeleteItems2 {
            get {
                return ResourceManager.GetString("String_IsSureDeleteItems2", resourceCulture);
            }
        }
        
        internal static string String_Italic {
            get {
                return ResourceManager.GetString("String_Italic", resourceCulture);
            }
        }
        
        internal static string String_ItalicType {
            get {
                return ResourceManager.GetString("String_ItalicType", resourceCulture);
            }
        }
        
        internal static string String_Item {
            get {
                return ResourceManager.GetString("String_Item", resourceCulture);
            }
        }
        
        internal static string String_ItemLayers {
            get {
                return ResourceManager.GetString("String_ItemLayers", resourceCulture);
            }
        }
        
        internal static string String_Items {
            get {
                return ResourceManager.GetString("String_Items", resourceCulture);
            }
        }
        
        internal static string String_ItemsCount {
            get {
                return ResourceManager.GetString("String_ItemsCount", resourceCulture);
            }
        }
        
        internal static string String_JoinFaily {
            get {
                return ResourceManager.GetString("String_JoinFaily", resourceCulture);
            }
        }
        
        internal static string String_JoinItemInvalid {
            get {
                return ResourceManager.GetString("String_JoinItemInvalid", resourceCulture);
            }
        }
        
        internal static string String_JoinLayersNotSame {
            get {
                return ResourceManager.GetString("String_JoinLayersNotSame", resourceCulture);
            }
        }
        
        internal static string String_JoinString {
            get {
                return ResourceManager.GetString("String_JoinString", resourceCulture);
            }
        }
        
        internal static string String_JoinSuccessfully {
            get {
                return ResourceManager.GetString("String_JoinSuccessfully", resourceCulture);
            }
        }
        
        internal static string String_JustOneDotCanNotDelete {
            get {
                return ResourceManager.GetString("String_JustOneDotCanNotDelete", resourceCulture);
            }
        }
        
        internal static string String_KeyboardInputLine {
            get {
                return ResourceManager.GetString("String_KeyboardInputLine", resourceCulture);
            }
        }
        
        internal static string String_KeyboardInputLineTip {
            get {
                return ResourceManager.GetString("String_KeyboardInputLineTip", resourceCulture);
            }
        }
        
        internal static string String_KiloMeter {
            get {
                return ResourceManager.GetString("String_KiloMeter", resourceCulture);
            }
        }
        
        internal static string String_LabelPointsMerge {
            get {
                return ResourceManager.GetString("String_LabelPointsMerge", resourceCulture);
            }
        }
        
        internal static string String_Large {
            get {
                return ResourceManager.GetString("String_Large", resourceCulture);
            }
        }
        
        internal static string String_LatitudeError {
            get {
                return ResourceManager.GetString("String_LatitudeError", resourceCulture);
            }
        }
        
        internal static string String_LatitudeInvalid {
            get {
                return ResourceManager.GetString("String_LatitudeInvalid", resourceCulture);
            }
        }
        
        internal static string String_LatitudeProjectionCenter {
            get {
                return ResourceManager.GetString("String_LatitudeProjectionCenter", resourceCulture);
            }
        }
        
        internal static string String_LatitudeProjectionRegionPoints {
            get {
                return ResourceManager.GetString("String_LatitudeProjectionRegionPoints", resourceCulture);
            }
        }
        
        internal static string String_Layer {
            get {
                return ResourceManager.GetString("String_Layer", resourceCulture);
            }
        }
        
        internal static string String_LayerDisplayControl {
            get {
                return ResourceManager.GetString("String_LayerDisplayControl", resourceCulture);
            }
        }
        
        internal static string String_LayerEdit {
            get {
                return ResourceManager.GetString("String_LayerEdit", resourceCulture);
            }
        }
        
        internal static string String_LayerEditPrompt {
            get {
                return ResourceManager.GetString("String_LayerEditPrompt", resourceCulture);
            }
        }
        
        internal static string String_LayerFileEmpty {
            get {
                return ResourceManager.GetString("String_LayerFileEmpty", resourceCulture);
            }
        }
        
        internal static string String_LayerInfo {
            get {
                return ResourceManager.GetString("String_LayerInfo", resourceCulture);
            }
        }
        
        internal static string String_LayerItemsCount {
            get {
                return ResourceManager.GetString("String_LayerItemsCount", resourceCulture);
            }
        }
        
        internal static string String_LayerN {
            get {
                return ResourceManager.GetString("String_LayerN", resourceCulture);
            }
        }
        
        internal static string String_LayerName {
            get {
                return ResourceManager.GetString("String_LayerName", resourceCulture);
            }
        }
        
        internal static string String_LayerNameEx {
            get {
                return ResourceManager.GetString("String_LayerNameEx", resourceCulture);
            }
        }
        
        internal static string String_LayerNameFile {
            get {
                return ResourceManager.GetString("String_LayerNameFile", resourceCulture);
            }
        }
        
        internal static string String_LayerNameFileEmpty {
            get {
                return ResourceManager.GetString("String_LayerNameFileEmpty", resourceCulture);
            }
        }
        
        internal static string String_LayerNo {
            get {
                return ResourceManager.GetString("String_LayerNo", resourceCulture);
            }
        }
        
        internal static string String_LayerNomplayer {
            get {
                return ResourceManager.GetString("String_LayerNomplayer", resourceCulture);
            }
        }
        
        internal static string String_LayerObject {
            get {
                return ResourceManager.GetString("String_LayerObject", resourceCulture);
            }
        }
        
        internal static string String_Layers {
            get {
                return ResourceManager.GetString("String_Layers", resourceCulture);
            }
        }
        
        internal static string String_LayerSelectSetStat {
            get {
                return ResourceManager.GetString("String_LayerSelectSetStat", resourceCulture);
            }
        }
        
        internal static string String_LayerStructure {
            get {
                return ResourceManager.GetString("String_LayerStructure", resourceCulture);
            }
        }
        
        internal static string String_LayerUrl {
            get {
                return ResourceManager.GetString("String_LayerUrl", resourceCulture);
            }
        }
        
        internal static string String_LayName {
            get {
                return ResourceManager.GetString("String_LayName", resourceCulture);
            }
        }
        
        internal static string String_LayoutAnn {
            get {
                return ResourceManager.GetString("String_LayoutAnn", resourceCulture);
            }
        }
        
        internal static string String_LayoutMapSetting {
            get {
                return ResourceManager.GetString("String_LayoutMapSetting", resourceCulture);
            }
        }
        
        internal static string String_LayoutSetting {
            get {
                return ResourceManager.GetString("String_LayoutSetting", resourceCulture);
            }
        }
        
        internal static string String_Leaved {
            get {
                return ResourceManager.GetString("String_Leaved", resourceCulture);
            }
        }
        
        internal static string String_LeftAlignment {
            get {
                return ResourceManager.GetString("String_LeftAlignment", resourceCulture);
            }
        }
        
        internal static string String_LeftBottomDot {
            get {
                return ResourceManager.GetString("String_LeftBottomDot", resourceCulture);
            }
        }
        
        internal static string String_LeftButtonDragToRotateReg {
            get {
                return ResourceManager.GetString("String_LeftButtonDragToRotateReg", resourceCulture);
            }
        }
        
        internal static string String_LeftItalic {
            get {
                return ResourceManager.GetString("String_LeftItalic", resourceCulture);
            }
        }
        
        internal static string String_LeftMouseClickLinItem {
            get {
                return ResourceManager.GetString("String_LeftMouseClickLinItem", resourceCulture);
            }
        }
        
        internal static string String_LeftMouseDragToRotateLine {
            get {
                return ResourceManager.GetString("String_LeftMouseDragToRotateLine", resourceCulture);
            }
        }
        
        internal static string String_LeftShear {
            get {
                return ResourceManager.GetString("String_LeftShear", resourceCulture);
            }
        }
        
        internal static string String_LeftValue {
            get {
                return ResourceManager.GetString("String_LeftValue", resourceCulture);
            }
        }
        
        internal static string String_LegendFilter {
            get {
                return ResourceManager.GetString("String_LegendFilter", resourceCulture);
            }
        }
        
        internal static string String_LegendPanel {
            get {
                return ResourceManager.GetString("String_LegendPanel", resourceCulture);
            }
        }
        
        internal static string String_Length {
            get {
                return ResourceManager.GetString("String_Length", resourceCulture);
            }
        }
        
        internal static string String_LengthBigZero {
            get {
                return ResourceManager.GetString("String_LengthBigZero", resourceCulture);
            }
        }
        
        internal static string String_LengthenShorten {
            get {
                return ResourceManager.GetString("String_LengthenShorten", resourceCulture);
            }
        }
        
        internal static string String_LengthenShortenLine {
            get {
                return ResourceManager.GetString("String_LengthenShortenLine", resourceCulture);
            }
        }
        
        internal static string String_LengthUnit {
            get {
                return ResourceManager.GetString("String_LengthUnit", resourceCulture);
            }
        }
        
        internal static string String_LessFourDot {
            get {
                return ResourceManager.GetString("String_LessFourDot", resourceCulture);
            }
        }
        
        internal static string String_LibraryManage {
            get {
                return ResourceManager.GetString("String_LibraryManage", resourceCulture);
            }
        }
        
        internal static string String_LinAdjustMethod {
            get {
                return ResourceManager.GetString("String_LinAdjustMethod", resourceCulture);
            }
        }
        
        internal static string String_LinBodyLenScale {
            get {
                return ResourceManager.GetString("String_LinBodyLenScale", resourceCulture);
            }
        }
        
        internal static string String_LinBodyWidth {
            get {
                return ResourceManager.GetString("String_LinBodyWidth", resourceCulture);
            }
        }
        
        internal static string String_Line {
            get {
                return ResourceManager.GetString("String_Line", resourceCulture);
            }
        }
        
        internal static string String_LinearGradient {
            get {
                return ResourceManager.GetString("String_LinearGradient", resourceCulture);
            }
        }
        
        internal static string String_LineColor {
            get {
                return ResourceManager.GetString("String_LineColor", resourceCulture);
            }
        }
        
        internal static string String_LineEdit {
            get {
                return ResourceManager.GetString("String_LineEdit", resourceCulture);
            }
        }
        
        internal static string String_LineEditParam {
            get {
                return ResourceManager.GetString("String_LineEditParam", resourceCulture);
            }
        }
        
        internal static string String_LineEditToolbar {
            get {
                return ResourceManager.GetString("String_LineEditToolbar", resourceCulture);
            }
        }
        
        internal static string String_LineEditTools {
            get {
                return ResourceManager.GetString("String_LineEditTools", resourceCulture);
            }
        }
        
        internal static string String_LineElement {
            get {
                return ResourceManager.GetString("String_LineElement", resourceCulture);
            }
        }
        
        internal static string String_LineEx {
            get {
                return ResourceManager.GetString("String_LineEx", resourceCulture);
            }
        }
        
        internal static string String_LineFiles {
            get {
                return ResourceManager.GetString("String_LineFiles", resourceCulture);
            }
        }
        
        internal static string String_LineFromArc {
            get {
                return ResourceManager.GetString("String_LineFromArc", resourceCulture);
            }
        }
        
        internal static string String_LineFromArcTip {
            get {
                return ResourceManager.GetString("String_LineFromArcTip", resourceCulture);
            }
        }
        
        internal static string String_LineGenerateMethod {
            get {
                return ResourceManager.GetString("String_LineGenerateMethod", resourceCulture);
            }
        }
        
        internal static string String_LineHead {
            get {
                return ResourceManager.GetString("String_LineHead", resourceCulture);
            }
        }
        
        internal static string String_LineItemParam {
            get {
                return ResourceManager.GetString("String_LineItemParam", resourceCulture);
            }
        }
        
        internal static string String_LineJustTwoDotsCanNotDel {
            get {
                return ResourceManager.GetString("String_LineJustTwoDotsCanNotDel", resourceCulture);
            }
        }
        
        internal static string String_LineLayer {
            get {
                return ResourceManager.GetString("String_LineLayer", resourceCulture);
            }
        }
        
        internal static string String_LineMode {
            get {
                return ResourceManager.GetString("String_LineMode", resourceCulture);
            }
        }
        
        internal static string String_LineNodeAdjustment {
            get {
                return ResourceManager.GetString("String_LineNodeAdjustment", resourceCulture);
            }
        }
        
        internal static string String_LineProperty {
            get {
                return ResourceManager.GetString("String_LineProperty", resourceCulture);
            }
        }
        
        internal static string String_LinesColor {
            get {
                return ResourceManager.GetString("String_LinesColor", resourceCulture);
            }
        }
        
        internal static string String_LineStyleID {
            get {
                return ResourceManager.GetString("String_LineStyleID", resourceCulture);
            }
        }
        
        internal static string String_lineSubID {
            get {
                return ResourceManager.GetString("String_lineSubID", resourceCulture);
            }
        }
        
        internal static string String_LineSymbol {
            get {
                return ResourceManager.GetString("String_LineSymbol", resourceCulture);
            }
        }
        
        internal static string String_LineSymbolNumber1CannotEdit {
            get {
                return ResourceManager.GetString("String_LineSymbolNumber1CannotEdit", resourceCulture);
            }
        }
        
        internal static string String_LineToArcPolygon {
            get {
                return ResourceManager.GetString("String_LineToArcPolygon", resourceCulture);
            }
        }
        
        internal static string String_LineToArcRegion {
            get {
                return ResourceManager.GetString("String_LineToArcRegion", resourceCulture);
            }
        }
        
        internal static string String_LineTopologyCheck {
            get {
                return ResourceManager.GetString("String_LineTopologyCheck", resourceCulture);
            }
        }
        
        internal static string String_LineTopologyErrorsCheck {
            get {
                return ResourceManager.GetString("String_LineTopologyErrorsCheck", resourceCulture);
            }
        }
        
        internal static string String_LineTopologyProcess {
            get {
                return ResourceManager.GetString("String_LineTopologyProcess", resourceCulture);
            }
        }
        
        internal static string String_LineType {
            get {
                return ResourceManager.GetString("String_LineType", resourceCulture);
            }
        }
        
        internal static string String_LineWidth {
            get {
                return ResourceManager.GetString("String_LineWidth", resourceCulture);
            }
        }
        
        internal static string String_LinHeadLenScale {
            get {
                return ResourceManager.GetString("String_LinHeadLenScale", resourceCulture);
            }
        }
        
        internal static string String_LinHeadWidth {
            get {
                return ResourceManager.GetString("String_LinHeadWidth", resourceCulture);
            }
        }
        
        internal static string String_LinkLines {
            get {
                return ResourceManager.GetString("String_LinkLines", resourceCulture);
            }
        }
        
        internal static string String_LinStyNo {
            get {
                return ResourceManager.GetString("String_LinStyNo", resourceCulture);
            }
        }
        
        internal static string String_LinTailLenScale {
            get {
                return ResourceManager.GetString("String_LinTailLenScale", resourceCulture);
            }
        }
        
        internal static string String_LinTailStyle {
            get {
                return ResourceManager.GetString("String_LinTailStyle", resourceCulture);
            }
        }
        
        internal static string String_LinTailWidth {
            get {
                return ResourceManager.GetString("String_LinTailWidth", resourceCulture);
            }
        }
        
        internal static string String_LinWidth {
            get {
                return ResourceManager.GetString("String_LinWidth", resourceCulture);
            }
        }
        
        internal static string String_LittlePly {
            get {
                return ResourceManager.GetString("String_LittlePly", resourceCulture);
            }
        }
        
        internal static string String_LoadCutFrame {
            get {
                return ResourceManager.GetString("String_LoadCutFrame", resourceCulture);
            }
        }
        
        internal static string String_LogFile {
            get {
                return ResourceManager.GetString("String_LogFile", resourceCulture);
            }
        }
        
        internal static string String_LongAxisBigZero {
            get {
                return ResourceManager.GetString("String_LongAxisBigZero", resourceCulture);
            }
        }
        
        internal static string String_LongitudeError {
            get {
                return ResourceManager.GetString("String_LongitudeError", resourceCulture);
            }
        }
        
        internal static string String_LongitudeInvalid {
            get {
                return ResourceManager.GetString("String_LongitudeInvalid", resourceCulture);
            }
        }
        
        internal static string String_LongMaxLength {
            get {
                return ResourceManager.GetString("String_LongMaxLength", resourceCulture);
            }
        }
        
        internal static string String_LookOverSymbol {
            get {
                return ResourceManager.GetString("String_LookOverSymbol", resourceCulture);
            }
        }
        
        internal static string String_LoopDependsNeedRepair {
            get {
                return ResourceManager.GetString("String_LoopDependsNeedRepair", resourceCulture);
            }
        }
        
        internal static string String_LowerLimit {
            get {
                return ResourceManager.GetString("String_LowerLimit", resourceCulture);
            }
        }
        
        internal static string String_LowPrecisionField {
            get {
                return ResourceManager.GetString("String_LowPrecisionField", resourceCulture);
            }
        }
        
        internal static string String_LugToBatchModify {
            get {
                return ResourceManager.GetString("String_LugToBatchModify", resourceCulture);
            }
        }
        
        internal static string String_MajorAxis {
            get {
                return ResourceManager.GetString("String_MajorAxis", resourceCulture);
            }
        }
        
        internal static string String_Make {
            get {
                return ResourceManager.GetString("String_Make", resourceCulture);
            }
        }
        
        internal static string String_MakeAnnAsAtt {
            get {
                return ResourceManager.GetString("String_MakeAnnAsAtt", resourceCulture);
            }
        }
        
        internal static string String_MakeSureAtLeastTwoPnts {
            get {
                return ResourceManager.GetString("String_MakeSureAtLeastTwoPnts", resourceCulture);
            }
        }
        
        internal static string String_ManageMapBookmark {
            get {
                return ResourceManager.GetString("String_ManageMapBookmark", resourceCulture);
            }
        }
        
        internal static string String_ManualPickSubRegion {
            get {
                return ResourceManager.GetString("String_ManualPickSubRegion", resourceCulture);
            }
        }
        
        internal static string String_ManualTopologyRegion {
            get {
                return ResourceManager.GetString("String_ManualTopologyRegion", resourceCulture);
            }
        }
        
        internal static string String_ManualTopologyRegTip {
            get {
                return ResourceManager.GetString("String_ManualTopologyRegTip", resourceCulture);
            }
        }
        
        internal static string String_MapArea {
            get {
                return ResourceManager.GetString("String_MapArea", resourceCulture);
            }
        }
        
        internal static string String_MapArea1 {
            get {
                return ResourceManager.GetString("String_MapArea1", resourceCulture);
            }
        }
        
        internal static string String_MapConvert {
            get {
                return ResourceManager.GetString("String_MapConvert", resourceCulture);
            }
        }
        
        internal static string String_MapDocument {
            get {
                return ResourceManager.GetString("String_MapDocument", resourceCulture);
            }
        }
        
        internal static string String_MapEdit {
            get {
                return ResourceManager.GetString("String_MapEdit", resourceCulture);
            }
        }
        
        internal static string String_MapFrame {
            get {
                return ResourceManager.GetString("String_MapFrame", resourceCulture);
            }
        }
        
        internal static string String_MapFrameBasic {
            get {
                return ResourceManager.GetString("String_MapFrameBasic", resourceCulture);
            }
        }
        
        internal static string String_MapFrameCustom {
            get {
                return ResourceManager.GetString("String_MapFrameCustom", resourceCulture);
            }
        }
        
        internal static string String_MapFrameGrid {
            get {
                return ResourceManager.GetString("String_MapFrameGrid", resourceCulture);
            }
        }
        
        internal static string String_MapFrameInformation {
            get {
                return ResourceManager.GetString("String_MapFrameInformation", resourceCulture);
            }
        }
        
        internal static string String_MapFrameStandard {
            get {
                return ResourceManager.GetString("String_MapFrameStandard", resourceCulture);
            }
        }
        
        internal static string String_MapFrmNo {
            get {
                return ResourceManager.GetString("String_MapFrmNo", resourceCulture);
            }
        }
        
        internal static string String_RalteTecFile {
            get {
                return ResourceManager.GetString("String_RalteTecFile", resourceCulture);
            }
        }
        
        internal static string String_MapLength {
            get {
                return ResourceManager.GetString("String_MapLength", resourceCulture);
            }
        }
        
        internal static string String_MapPerimeter {
            get {
                return ResourceManager.GetString("String_MapPerimeter", resourceCulture);
            }
        }
        
        internal static string String_MapPrint {
            get {
                return ResourceManager.GetString("String_MapPrint", resourceCulture);
            }
        }
        
        internal static string String_MapPrintBar {
            get {
                return ResourceManager.GetString("String_MapPrintBar", resourceCulture);
            }
        }
        
        internal static string String_MapSelectSetStat {
            get {
                return ResourceManager.GetString("String_MapSelectSetStat", resourceCulture);
            }
        }
        
        internal static string String_MapTotalArea {
            get {
                return ResourceManager.GetString("String_MapTotalArea", resourceCulture);
            }
        }
        
        internal static string String_MapTotalLength {
            get {
                return ResourceManager.GetString("String_MapTotalLength", resourceCulture);
            }
        }
        
        internal static string String_MapTotalPerimeter {
            get {
                return ResourceManager.GetString("String_MapTotalPerimeter", resourceCulture);
            }
        }
        
        internal static string String_MapView {
            get {
                return ResourceManager.GetString("String_MapView", resourceCulture);
            }
        }
        
        internal static string String_MarkColor {
            get {
                return ResourceManager.GetString("String_MarkColor", resourceCulture);
            }
        }
        
        internal static string String_MarkLine {
            get {
                return ResourceManager.GetString("String_MarkLine", resourceCulture);
            }
        }
        
        internal static string String_MarkMode {
            get {
                return ResourceManager.GetString("String_MarkMode", resourceCulture);
            }
        }
        
        internal static string String_MarkPointSymbolID {
            get {
                return ResourceManager.GetString("String_MarkPointSymbolID", resourceCulture);
            }
        }
        
        internal static string String_MatchStyle {
            get {
                return ResourceManager.GetString("String_MatchStyle", resourceCulture);
            }
        }
        
        internal static string String_MaximumValue {
            get {
                return ResourceManager.GetString("String_MaximumValue", resourceCulture);
            }
        }
        
        internal static string String_MeasureTools {
            get {
                return ResourceManager.GetString("String_MeasureTools", resourceCulture);
            }
        }
        
        internal static string String_MergeFaild {
            get {
                return ResourceManager.GetString("String_MergeFaild", resourceCulture);
            }
        }
        
        internal static string String_MergeOverLap {
            get {
                return ResourceManager.GetString("String_MergeOverLap", resourceCulture);
            }
        }
        
        internal static string String_MergeSuccessfully {
            get {
                return ResourceManager.GetString("String_MergeSuccessfully", resourceCulture);
            }
        }
        
        internal static string String_Meter {
            get {
                return ResourceManager.GetString("String_Meter", resourceCulture);
            }
        }
        
        internal static string String_MeterUnit {
            get {
                return ResourceManager.GetString("String_MeterUnit", resourceCulture);
            }
        }
        
        internal static string String_MicroshortArc {
            get {
                return ResourceManager.GetString("String_MicroshortArc", resourceCulture);
            }
        }
        
        internal static string String_MidPointMark {
            get {
                return ResourceManager.GetString("String_MidPointMark", resourceCulture);
            }
        }
        
        internal static string String_Mile {
            get {
                return ResourceManager.GetString("String_Mile", resourceCulture);
            }
        }
        
        internal static string String_MilliMeter {
            get {
                return ResourceManager.GetString("String_MilliMeter", resourceCulture);
            }
        }
        
        internal static string String_Millisecond {
            get {
                return ResourceManager.GetString("String_Millisecond", resourceCulture);
            }
        }
        
        internal static string String_Minimum {
            get {
                return ResourceManager.GetString("String_Minimum", resourceCulture);
            }
        }
        
        internal static string String_MinimumValue {
            get {
                return ResourceManager.GetString("String_MinimumValue", resourceCulture);
            }
        }
        
        internal static string String_MinorAxis {
            get {
                return ResourceManager.GetString("String_MinorAxis", resourceCulture);
            }
        }
        
        internal static string String_Minute {
            get {
                return ResourceManager.GetString("String_Minute", resourceCulture);
            }
        }
        
        internal static string String_Minutes {
            get {
                return ResourceManager.GetString("String_Minutes", resourceCulture);
            }
        }
        
        internal static string String_MM {
            get {
                return ResourceManager.GetString("String_MM", resourceCulture);
            }
        }
        
        internal static string String_ModelFile {
            get {
                return ResourceManager.GetString("String_ModelFile", resourceCulture);
            }
        }
        
        internal static string String_ModelSymbol {
            get {
                return ResourceManager.GetString("String_ModelSymbol", resourceCulture);
            }
        }
        
        internal static string String_Modify {
            get {
                return ResourceManager.GetString("String_Modify", resourceCulture);
            }
        }
        
        internal static string String_ModifyAllEditAnnLayer {
            get {
                return ResourceManager.GetString("String_ModifyAllEditAnnLayer", resourceCulture);
            }
        }
        
        internal static string String_ModifyAllEditLinLayer {
            get {
                return ResourceManager.GetString("String_ModifyAllEditLinLayer", resourceCulture);
            }
        }
        
        internal static string String_ModifyAllEditPntLayer {
            get {
                return ResourceManager.GetString("String_ModifyAllEditPntLayer", resourceCulture);
            }
        }
        
        internal static string String_ModifyAllEditRegLayer {
            get {
                return ResourceManager.GetString("String_ModifyAllEditRegLayer", resourceCulture);
            }
        }
        
        internal static string String_ModifyAngle {
            get {
                return ResourceManager.GetString("String_ModifyAngle", resourceCulture);
            }
        }
        
        internal static string String_ModifyAnnAtt {
            get {
                return ResourceManager.GetString("String_ModifyAnnAtt", resourceCulture);
            }
        }
        
        internal static string String_ModifyAnnLayerNo {
            get {
                return ResourceManager.GetString("String_ModifyAnnLayerNo", resourceCulture);
            }
        }
        
        internal static string String_ModifyAnnParm {
            get {
                return ResourceManager.GetString("String_ModifyAnnParm", resourceCulture);
            }
        }
        
        internal static string String_ModifyAnntation {
            get {
                return ResourceManager.GetString("String_ModifyAnntation", resourceCulture);
            }
        }
        
        internal static string String_ModifyAttrByA {
            get {
                return ResourceManager.GetString("String_ModifyAttrByA", resourceCulture);
            }
        }
        
        internal static string String_ModifyAttrByP {
            get {
                return ResourceManager.GetString("String_ModifyAttrByP", resourceCulture);
            }
        }
        
        internal static string String_ModifyCoordinateDots {
            get {
                return ResourceManager.GetString("String_ModifyCoordinateDots", resourceCulture);
            }
        }
        
        internal static string String_ModifyCurPointAndAnn {
            get {
                return ResourceManager.GetString("String_ModifyCurPointAndAnn", resourceCulture);
            }
        }
        
        internal static string String_ModifyCurrentLayer {
            get {
                return ResourceManager.GetString("String_ModifyCurrentLayer", resourceCulture);
            }
        }
        
        internal static string String_ModifyCurrentLayerofAnn {
            get {
                return ResourceManager.GetString("String_ModifyCurrentLayerofAnn", resourceCulture);
            }
        }
        
        internal static string String_ModifyCurrentLayerofLine {
            get {
                return ResourceManager.GetString("String_ModifyCurrentLayerofLine", resourceCulture);
            }
        }
        
        internal static string String_ModifyCurrentLayerofPoint {
            get {
                return ResourceManager.GetString("String_ModifyCurrentLayerofPoint", resourceCulture);
            }
        }
        
        internal static string String_ModifyCurrentLayerofRegine {
            get {
                return ResourceManager.GetString("String_ModifyCurrentLayerofRegine", resourceCulture);
            }
        }
        
        internal static string String_ModifyElementAttr {
            get {
                return ResourceManager.GetString("String_ModifyElementAttr", resourceCulture);
            }
        }
        
        internal static string String_ModifyElementParms {
            get {
                return ResourceManager.GetString("String_ModifyElementParms", resourceCulture);
            }
        }
        
        internal static string String_ModifyFinished {
            get {
                return ResourceManager.GetString("String_ModifyFinished", resourceCulture);
            }
        }
        
        internal static string String_ModifyLayerName {
            get {
                return ResourceManager.GetString("String_ModifyLayerName", resourceCulture);
            }
        }
        
        internal static string String_ModifyLayerNo {
            get {
                return ResourceManager.GetString("String_ModifyLayerNo", resourceCulture);
            }
        }
        
        internal static string String_ModifyLine {
            get {
                return ResourceManager.GetString("String_ModifyLine", resourceCulture);
            }
        }
        
        internal static string String_ModifyLineAttribute {
            get {
                return ResourceManager.GetString("String_ModifyLineAttribute", resourceCulture);
            }
        }
        
        internal static string String_ModifyLineLayerNo {
            get {
                return ResourceManager.GetString("String_ModifyLineLayerNo", resourceCulture);
            }
        }
        
        internal static string String_ModifyLineParameters {
            get {
                return ResourceManager.GetString("String_ModifyLineParameters", resourceCulture);
            }
        }
        
        internal static string String_ModifyParam {
            get {
                return ResourceManager.GetString("String_ModifyParam", resourceCulture);
            }
        }
        
        internal static string String_ModifyParamByA {
            get {
                return ResourceManager.GetString("String_ModifyParamByA", resourceCulture);
            }
        }
        
        internal static string String_ModifyParamByP {
            get {
                return ResourceManager.GetString("String_ModifyParamByP", resourceCulture);
            }
        }
        
        internal static string String_ModifyPntAndAnn {
            get {
                return ResourceManager.GetString("String_ModifyPntAndAnn", resourceCulture);
            }
        }
        
        internal static string String_ModifyPoint {
            get {
                return ResourceManager.GetString("String_ModifyPoint", resourceCulture);
            }
        }
        
        internal static string String_ModifyPointLayerNo {
            get {
                return ResourceManager.GetString("String_ModifyPointLayerNo", resourceCulture);
            }
        }
        
        internal static string String_ModifyPointSymbolAttr {
            get {
                return ResourceManager.GetString("String_ModifyPointSymbolAttr", resourceCulture);
            }
        }
    }
}
