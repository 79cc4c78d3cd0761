namespace RalteTec.MapEditor.Plugin.Properties {
    internal partial class Resources {
        
        internal static string String_SelectGElement {
            get {
                return ResourceManager.GetString("String_SelectGElement", resourceCulture);
            }
        }
        
        internal static string String_SelectGraphicsElement {
            get {
                return ResourceManager.GetString("String_SelectGraphicsElement", resourceCulture);
            }
        }
        
        internal static string String_Selection {
            get {
                return ResourceManager.GetString("String_Selection", resourceCulture);
            }
        }
        
        internal static string String_SelectItemsCount {
            get {
                return ResourceManager.GetString("String_SelectItemsCount", resourceCulture);
            }
        }
        
        internal static string String_SelectItemToMove {
            get {
                return ResourceManager.GetString("String_SelectItemToMove", resourceCulture);
            }
        }
        
        internal static string String_SelectLine {
            get {
                return ResourceManager.GetString("String_SelectLine", resourceCulture);
            }
        }
        
        internal static string String_SelectLineItemToAddNode {
            get {
                return ResourceManager.GetString("String_SelectLineItemToAddNode", resourceCulture);
            }
        }
        
        internal static string String_SelectLineItemToCopy {
            get {
                return ResourceManager.GetString("String_SelectLineItemToCopy", resourceCulture);
            }
        }
        
        internal static string String_SelectLineItemToDivideReg {
            get {
                return ResourceManager.GetString("String_SelectLineItemToDivideReg", resourceCulture);
            }
        }
        
        internal static string String_SelectLineItemToExtShrt {
            get {
                return ResourceManager.GetString("String_SelectLineItemToExtShrt", resourceCulture);
            }
        }
        
        internal static string String_SelectLineItemToMove {
            get {
                return ResourceManager.GetString("String_SelectLineItemToMove", resourceCulture);
            }
        }
        
        internal static string String_SelectLineItemToRotate {
            get {
                return ResourceManager.GetString("String_SelectLineItemToRotate", resourceCulture);
            }
        }
        
        internal static string String_SelectLineItemTransform {
            get {
                return ResourceManager.GetString("String_SelectLineItemTransform", resourceCulture);
            }
        }
        
        internal static string String_SelectLinItemToBlunt {
            get {
                return ResourceManager.GetString("String_SelectLinItemToBlunt", resourceCulture);
            }
        }
        
        internal static string String_SelectLinItemToChangeDir {
            get {
                return ResourceManager.GetString("String_SelectLinItemToChangeDir", resourceCulture);
            }
        }
        
        internal static string String_SelectLneBoundaryToModify {
            get {
                return ResourceManager.GetString("String_SelectLneBoundaryToModify", resourceCulture);
            }
        }
        
        internal static string String_SelectLneItemToDelNode {
            get {
                return ResourceManager.GetString("String_SelectLneItemToDelNode", resourceCulture);
            }
        }
        
        internal static string String_SelectMapFrame {
            get {
                return ResourceManager.GetString("String_SelectMapFrame", resourceCulture);
            }
        }
        
        internal static string String_SelectMapLayer {
            get {
                return ResourceManager.GetString("String_SelectMapLayer", resourceCulture);
            }
        }
        
        internal static string String_SelectMotherRegForPickSubReg {
            get {
                return ResourceManager.GetString("String_SelectMotherRegForPickSubReg", resourceCulture);
            }
        }
        
        internal static string String_SelectNearGeneratrixItem {
            get {
                return ResourceManager.GetString("String_SelectNearGeneratrixItem", resourceCulture);
            }
        }
        
        internal static string String_SelectOneAtLeast {
            get {
                return ResourceManager.GetString("String_SelectOneAtLeast", resourceCulture);
            }
        }
        
        internal static string String_SelectOtherLneToConnect {
            get {
                return ResourceManager.GetString("String_SelectOtherLneToConnect", resourceCulture);
            }
        }
        
        internal static string String_SelectPoint {
            get {
                return ResourceManager.GetString("String_SelectPoint", resourceCulture);
            }
        }
        
        internal static string String_SelectPointAndAnn {
            get {
                return ResourceManager.GetString("String_SelectPointAndAnn", resourceCulture);
            }
        }
        
        internal static string String_SelectPointSymbol {
            get {
                return ResourceManager.GetString("String_SelectPointSymbol", resourceCulture);
            }
        }
        
        internal static string String_SelectRefRegAfterMerging {
            get {
                return ResourceManager.GetString("String_SelectRefRegAfterMerging", resourceCulture);
            }
        }
        
        internal static string String_SelectRefRegAsIntersectionResult {
            get {
                return ResourceManager.GetString("String_SelectRefRegAsIntersectionResult", resourceCulture);
            }
        }
        
        internal static string String_SelectRefRegAsMergeResult {
            get {
                return ResourceManager.GetString("String_SelectRefRegAsMergeResult", resourceCulture);
            }
        }
        
        internal static string String_SelectRefRegAsOppCollOfInterResult {
            get {
                return ResourceManager.GetString("String_SelectRefRegAsOppCollOfInterResult", resourceCulture);
            }
        }
        
        internal static string String_SelectRefRegAsWipeOutsideResult {
            get {
                return ResourceManager.GetString("String_SelectRefRegAsWipeOutsideResult", resourceCulture);
            }
        }
        
        internal static string String_SelectRefRegAsWipeResult {
            get {
                return ResourceManager.GetString("String_SelectRefRegAsWipeResult", resourceCulture);
            }
        }
        
        internal static string String_SelectRegBoundaryAddNodeOrCancel {
            get {
                return ResourceManager.GetString("String_SelectRegBoundaryAddNodeOrCancel", resourceCulture);
            }
        }
        
        internal static string String_SelectRegBoundaryDeleteNodeOrCancel {
            get {
                return ResourceManager.GetString("String_SelectRegBoundaryDeleteNodeOrCancel", resourceCulture);
            }
        }
        
        internal static string String_SelectRegBoundaryModifyNodeOrCancel {
            get {
                return ResourceManager.GetString("String_SelectRegBoundaryModifyNodeOrCancel", resourceCulture);
            }
        }
        
        internal static string String_SelectRegion {
            get {
                return ResourceManager.GetString("String_SelectRegion", resourceCulture);
            }
        }
        
        internal static string String_SelectRegionToSmoothBoundary {
            get {
                return ResourceManager.GetString("String_SelectRegionToSmoothBoundary", resourceCulture);
            }
        }
        
        internal static string String_SelectRegItemToCopy {
            get {
                return ResourceManager.GetString("String_SelectRegItemToCopy", resourceCulture);
            }
        }
        
        internal static string String_SelectRegItemToMergeToRefReg {
            get {
                return ResourceManager.GetString("String_SelectRegItemToMergeToRefReg", resourceCulture);
            }
        }
        
        internal static string String_SelectRegItemToMove {
            get {
                return ResourceManager.GetString("String_SelectRegItemToMove", resourceCulture);
            }
        }
        
        internal static string String_SelectRegItemToRotate {
            get {
                return ResourceManager.GetString("String_SelectRegItemToRotate", resourceCulture);
            }
        }
        
        internal static string String_SelectRegItemTransform {
            get {
                return ResourceManager.GetString("String_SelectRegItemTransform", resourceCulture);
            }
        }
        
        internal static string String_SelectResourceFile {
            get {
                return ResourceManager.GetString("String_SelectResourceFile", resourceCulture);
            }
        }
        
        internal static string String_SelectRowOfGCP {
            get {
                return ResourceManager.GetString("String_SelectRowOfGCP", resourceCulture);
            }
        }
        
        internal static string String_SelectSameLine {
            get {
                return ResourceManager.GetString("String_SelectSameLine", resourceCulture);
            }
        }
        
        internal static string String_SelectSaveDirectory {
            get {
                return ResourceManager.GetString("String_SelectSaveDirectory", resourceCulture);
            }
        }
        
        internal static string String_SelectSaveFolder {
            get {
                return ResourceManager.GetString("String_SelectSaveFolder", resourceCulture);
            }
        }
        
        internal static string String_SelectSecondJoinLayer {
            get {
                return ResourceManager.GetString("String_SelectSecondJoinLayer", resourceCulture);
            }
        }
        
        internal static string String_SelectSetContains {
            get {
                return ResourceManager.GetString("String_SelectSetContains", resourceCulture);
            }
        }
        
        internal static string String_SelectSetEmpty {
            get {
                return ResourceManager.GetString("String_SelectSetEmpty", resourceCulture);
            }
        }
        
        internal static string String_SelectSingleRegRarefyBoundary {
            get {
                return ResourceManager.GetString("String_SelectSingleRegRarefyBoundary", resourceCulture);
            }
        }
        
        internal static string String_SelectSingleSeveralRegRarefyBoundary {
            get {
                return ResourceManager.GetString("String_SelectSingleSeveralRegRarefyBoundary", resourceCulture);
            }
        }
        
        internal static string String_SelectStyle {
            get {
                return ResourceManager.GetString("String_SelectStyle", resourceCulture);
            }
        }
        
        internal static string String_SelectSystemLibraryToConvert {
            get {
                return ResourceManager.GetString("String_SelectSystemLibraryToConvert", resourceCulture);
            }
        }
        
        internal static string String_SelectTrgItemToConnectLin {
            get {
                return ResourceManager.GetString("String_SelectTrgItemToConnectLin", resourceCulture);
            }
        }
        
        internal static string String_SeledFieldIsCombo {
            get {
                return ResourceManager.GetString("String_SeledFieldIsCombo", resourceCulture);
            }
        }
        
        internal static string String_SeleteLayer {
            get {
                return ResourceManager.GetString("String_SeleteLayer", resourceCulture);
            }
        }
        
        internal static string String_SeleteLayerNo {
            get {
                return ResourceManager.GetString("String_SeleteLayerNo", resourceCulture);
            }
        }
        
        internal static string String_SelfIntersectedArc {
            get {
                return ResourceManager.GetString("String_SelfIntersectedArc", resourceCulture);
            }
        }
        
        internal static string String_SelfIntersectRegion {
            get {
                return ResourceManager.GetString("String_SelfIntersectRegion", resourceCulture);
            }
        }
        
        internal static string String_SelFormatBrushItems {
            get {
                return ResourceManager.GetString("String_SelFormatBrushItems", resourceCulture);
            }
        }
        
        internal static string String_SelItemsToCompose {
            get {
                return ResourceManager.GetString("String_SelItemsToCompose", resourceCulture);
            }
        }
        
        internal static string String_SelItemsToMeasure {
            get {
                return ResourceManager.GetString("String_SelItemsToMeasure", resourceCulture);
            }
        }
        
        internal static string String_SelItemsToResolve {
            get {
                return ResourceManager.GetString("String_SelItemsToResolve", resourceCulture);
            }
        }
        
        internal static string String_SelLineToAssignPnts {
            get {
                return ResourceManager.GetString("String_SelLineToAssignPnts", resourceCulture);
            }
        }
        
        internal static string String_SelMirrorItems {
            get {
                return ResourceManager.GetString("String_SelMirrorItems", resourceCulture);
            }
        }
        
        internal static string String_SelPntsToAlign {
            get {
                return ResourceManager.GetString("String_SelPntsToAlign", resourceCulture);
            }
        }
        
        internal static string String_SelPntsToCopy {
            get {
                return ResourceManager.GetString("String_SelPntsToCopy", resourceCulture);
            }
        }
        
        internal static string String_SelPntsToMidifyAngle {
            get {
                return ResourceManager.GetString("String_SelPntsToMidifyAngle", resourceCulture);
            }
        }
        
        internal static string String_SelPointToMove {
            get {
                return ResourceManager.GetString("String_SelPointToMove", resourceCulture);
            }
        }
        
        internal static string String_SelPosteriorString {
            get {
                return ResourceManager.GetString("String_SelPosteriorString", resourceCulture);
            }
        }
        
        internal static string String_SelPriorString {
            get {
                return ResourceManager.GetString("String_SelPriorString", resourceCulture);
            }
        }
        
        internal static string String_SelRasFileModifySymbolName {
            get {
                return ResourceManager.GetString("String_SelRasFileModifySymbolName", resourceCulture);
            }
        }
        
        internal static string String_SelRightCorrPntFile {
            get {
                return ResourceManager.GetString("String_SelRightCorrPntFile", resourceCulture);
            }
        }
        
        internal static string String_SeparaFeature {
            get {
                return ResourceManager.GetString("String_SeparaFeature", resourceCulture);
            }
        }
        
        internal static string String_SeparateAllInnerOuter {
            get {
                return ResourceManager.GetString("String_SeparateAllInnerOuter", resourceCulture);
            }
        }
        
        internal static string String_SeparateFeature {
            get {
                return ResourceManager.GetString("String_SeparateFeature", resourceCulture);
            }
        }
        
        internal static string String_SeparateInnerOuter {
            get {
                return ResourceManager.GetString("String_SeparateInnerOuter", resourceCulture);
            }
        }
        
        internal static string String_SetCancel {
            get {
                return ResourceManager.GetString("String_SetCancel", resourceCulture);
            }
        }
        
        internal static string String_SetChamferRadiusClickOK {
            get {
                return ResourceManager.GetString("String_SetChamferRadiusClickOK", resourceCulture);
            }
        }
        
        internal static string String_SetClassName {
            get {
                return ResourceManager.GetString("String_SetClassName", resourceCulture);
            }
        }
        
        internal static string String_SetClose {
            get {
                return ResourceManager.GetString("String_SetClose", resourceCulture);
            }
        }
        
        internal static string String_SetCurrentPntAnn {
            get {
                return ResourceManager.GetString("String_SetCurrentPntAnn", resourceCulture);
            }
        }
        
        internal static string String_SetDataName {
            get {
                return ResourceManager.GetString("String_SetDataName", resourceCulture);
            }
        }
        
        internal static string String_SetDataPath {
            get {
                return ResourceManager.GetString("String_SetDataPath", resourceCulture);
            }
        }
        
        internal static string String_SetExit {
            get {
                return ResourceManager.GetString("String_SetExit", resourceCulture);
            }
        }
        
        internal static string String_SetFileFailed {
            get {
                return ResourceManager.GetString("String_SetFileFailed", resourceCulture);
            }
        }
        
        internal static string String_SetFinish {
            get {
                return ResourceManager.GetString("String_SetFinish", resourceCulture);
            }
        }
        
        internal static string String_SetFinishExit {
            get {
                return ResourceManager.GetString("String_SetFinishExit", resourceCulture);
            }
        }
        
        internal static string String_SetLineLocationAsExample {
            get {
                return ResourceManager.GetString("String_SetLineLocationAsExample", resourceCulture);
            }
        }
        
        internal static string String_SetLineParam {
            get {
                return ResourceManager.GetString("String_SetLineParam", resourceCulture);
            }
        }
        
        internal static string String_SetMakeField {
            get {
                return ResourceManager.GetString("String_SetMakeField", resourceCulture);
            }
        }
        
        internal static string String_SetModifyParam {
            get {
                return ResourceManager.GetString("String_SetModifyParam", resourceCulture);
            }
        }
        
        internal static string String_SetPntAnn {
            get {
                return ResourceManager.GetString("String_SetPntAnn", resourceCulture);
            }
        }
        
        internal static string String_SetPntAnnOpen {
            get {
                return ResourceManager.GetString("String_SetPntAnnOpen", resourceCulture);
            }
        }
        
        internal static string String_SetPreciseInput {
            get {
                return ResourceManager.GetString("String_SetPreciseInput", resourceCulture);
            }
        }
        
        internal static string String_SetRarefyFactorClickOK {
            get {
                return ResourceManager.GetString("String_SetRarefyFactorClickOK", resourceCulture);
            }
        }
        
        internal static string String_SetRarefyLinAutoRarefy {
            get {
                return ResourceManager.GetString("String_SetRarefyLinAutoRarefy", resourceCulture);
            }
        }
        
        internal static string String_SetRarefyLinAutoSmooth {
            get {
                return ResourceManager.GetString("String_SetRarefyLinAutoSmooth", resourceCulture);
            }
        }
        
        internal static string String_SetRasterFile {
            get {
                return ResourceManager.GetString("String_SetRasterFile", resourceCulture);
            }
        }
        
        internal static string String_SetRegionParam {
            get {
                return ResourceManager.GetString("String_SetRegionParam", resourceCulture);
            }
        }
        
        internal static string String_SetShiftDown {
            get {
                return ResourceManager.GetString("String_SetShiftDown", resourceCulture);
            }
        }
        
        internal static string String_SetShiftLeft {
            get {
                return ResourceManager.GetString("String_SetShiftLeft", resourceCulture);
            }
        }
        
        internal static string String_SetShiftRight {
            get {
                return ResourceManager.GetString("String_SetShiftRight", resourceCulture);
            }
        }
        
        internal static string String_SetShiftUp {
            get {
                return ResourceManager.GetString("String_SetShiftUp", resourceCulture);
            }
        }
        
        internal static string String_SetSmoothType {
            get {
                return ResourceManager.GetString("String_SetSmoothType", resourceCulture);
            }
        }
        
        internal static string String_Setting {
            get {
                return ResourceManager.GetString("String_Setting", resourceCulture);
            }
        }
        
        internal static string String_SettingPixel {
            get {
                return ResourceManager.GetString("String_SettingPixel", resourceCulture);
            }
        }
        
        internal static string String_SetValidPath {
            get {
                return ResourceManager.GetString("String_SetValidPath", resourceCulture);
            }
        }
        
        internal static string String_SFCls {
            get {
                return ResourceManager.GetString("String_SFCls", resourceCulture);
            }
        }
        
        internal static string String_Sfcls6x {
            get {
                return ResourceManager.GetString("String_Sfcls6x", resourceCulture);
            }
        }
        
        internal static string String_Sfcls6xFilter {
            get {
                return ResourceManager.GetString("String_Sfcls6xFilter", resourceCulture);
            }
        }
        
        internal static string String_Sfcls6xLinFilter {
            get {
                return ResourceManager.GetString("String_Sfcls6xLinFilter", resourceCulture);
            }
        }
        
        internal static string String_Sfcls6xPntAnclsFilter {
            get {
                return ResourceManager.GetString("String_Sfcls6xPntAnclsFilter", resourceCulture);
            }
        }
        
        internal static string String_Sfcls6xPntFilter {
            get {
                return ResourceManager.GetString("String_Sfcls6xPntFilter", resourceCulture);
            }
        }
        
        internal static string String_Sfcls6xRegFilter {
            get {
                return ResourceManager.GetString("String_Sfcls6xRegFilter", resourceCulture);
            }
        }
        
        internal static string String_SfclsAncls6xFileFilter {
            get {
                return ResourceManager.GetString("String_SfclsAncls6xFileFilter", resourceCulture);
            }
        }
        
        internal static string String_SfclsRegLin6xRegLinFilter {
            get {
                return ResourceManager.GetString("String_SfclsRegLin6xRegLinFilter", resourceCulture);
            }
        }
        
        internal static string String_SfclsSfcls {
            get {
                return ResourceManager.GetString("String_SfclsSfcls", resourceCulture);
            }
        }
        
        internal static string String_Shadow {
            get {
                return ResourceManager.GetString("String_Shadow", resourceCulture);
            }
        }
        
        internal static string String_ShiftDown {
            get {
                return ResourceManager.GetString("String_ShiftDown", resourceCulture);
            }
        }
        
        internal static string String_ShiftLeft {
            get {
                return ResourceManager.GetString("String_ShiftLeft", resourceCulture);
            }
        }
        
        internal static string String_ShiftRight {
            get {
                return ResourceManager.GetString("String_ShiftRight", resourceCulture);
            }
        }
        
        internal static string String_ShiftUp {
            get {
                return ResourceManager.GetString("String_ShiftUp", resourceCulture);
            }
        }
        
        internal static string String_ShortAxisBigZero {
            get {
                return ResourceManager.GetString("String_ShortAxisBigZero", resourceCulture);
            }
        }
        
        internal static string String_ShowAddPoint {
            get {
                return ResourceManager.GetString("String_ShowAddPoint", resourceCulture);
            }
        }
        
        internal static string String_ShowColorList {
            get {
                return ResourceManager.GetString("String_ShowColorList", resourceCulture);
            }
        }
        
        internal static string String_ShowColorsegment {
            get {
                return ResourceManager.GetString("String_ShowColorsegment", resourceCulture);
            }
        }
        
        internal static string String_ShowDelete {
            get {
                return ResourceManager.GetString("String_ShowDelete", resourceCulture);
            }
        }
        
        internal static string String_ShowMove {
            get {
                return ResourceManager.GetString("String_ShowMove", resourceCulture);
            }
        }
        
        internal static string String_ShowMovePointOneByOne {
            get {
                return ResourceManager.GetString("String_ShowMovePointOneByOne", resourceCulture);
            }
        }
        
        internal static string String_ShowRedo {
            get {
                return ResourceManager.GetString("String_ShowRedo", resourceCulture);
            }
        }
        
        internal static string String_ShowRetreatPoint {
            get {
                return ResourceManager.GetString("String_ShowRetreatPoint", resourceCulture);
            }
        }
        
        internal static string String_ShowReverseInput {
            get {
                return ResourceManager.GetString("String_ShowReverseInput", resourceCulture);
            }
        }
        
        internal static string String_ShowScope {
            get {
                return ResourceManager.GetString("String_ShowScope", resourceCulture);
            }
        }
        
        internal static string String_ShowSnapDroopPoint {
            get {
                return ResourceManager.GetString("String_ShowSnapDroopPoint", resourceCulture);
            }
        }
        
        internal static string String_ShowSnapEndPoint {
            get {
                return ResourceManager.GetString("String_ShowSnapEndPoint", resourceCulture);
            }
        }
        
        internal static string String_ShowSnapIntersectPoint {
            get {
                return ResourceManager.GetString("String_ShowSnapIntersectPoint", resourceCulture);
            }
        }
        
        internal static string String_ShowSnapMidPoint {
            get {
                return ResourceManager.GetString("String_ShowSnapMidPoint", resourceCulture);
            }
        }
        
        internal static string String_ShowSnapNearestPoint {
            get {
                return ResourceManager.GetString("String_ShowSnapNearestPoint", resourceCulture);
            }
        }
        
        internal static string String_ShowSnapPointOnLine {
            get {
                return ResourceManager.GetString("String_ShowSnapPointOnLine", resourceCulture);
            }
        }
        
        internal static string String_ShowSnapStartPoint {
            get {
                return ResourceManager.GetString("String_ShowSnapStartPoint", resourceCulture);
            }
        }
        
        internal static string String_ShowSymbol {
            get {
                return ResourceManager.GetString("String_ShowSymbol", resourceCulture);
            }
        }
        
        internal static string String_ShowUndo {
            get {
                return ResourceManager.GetString("String_ShowUndo", resourceCulture);
            }
        }
        
        internal static string String_ShowZoomIn {
            get {
                return ResourceManager.GetString("String_ShowZoomIn", resourceCulture);
            }
        }
        
        internal static string String_ShowZoomOut {
            get {
                return ResourceManager.GetString("String_ShowZoomOut", resourceCulture);
            }
        }
        
        internal static string String_SignOnly {
            get {
                return ResourceManager.GetString("String_SignOnly", resourceCulture);
            }
        }
        
        internal static string String_SimpleInformation {
            get {
                return ResourceManager.GetString("String_SimpleInformation", resourceCulture);
            }
        }
        
        internal static string String_SingleArrow {
            get {
                return ResourceManager.GetString("String_SingleArrow", resourceCulture);
            }
        }
        
        internal static string String_SingleProject {
            get {
                return ResourceManager.GetString("String_SingleProject", resourceCulture);
            }
        }
        
        internal static string String_SingleValueTheme {
            get {
                return ResourceManager.GetString("String_SingleValueTheme", resourceCulture);
            }
        }
        
        internal static string String_Small {
            get {
                return ResourceManager.GetString("String_Small", resourceCulture);
            }
        }
        
        internal static string String_SmoothCurve {
            get {
                return ResourceManager.GetString("String_SmoothCurve", resourceCulture);
            }
        }
        
        internal static string String_SmoothCurveRegion {
            get {
                return ResourceManager.GetString("String_SmoothCurveRegion", resourceCulture);
            }
        }
        
        internal static string String_SmoothLin {
            get {
                return ResourceManager.GetString("String_SmoothLin", resourceCulture);
            }
        }
        
        internal static string String_SmoothLine {
            get {
                return ResourceManager.GetString("String_SmoothLine", resourceCulture);
            }
        }
        
        internal static string String_SmoothReg {
            get {
                return ResourceManager.GetString("String_SmoothReg", resourceCulture);
            }
        }
        
        internal static string String_SmoothSuccessfully {
            get {
                return ResourceManager.GetString("String_SmoothSuccessfully", resourceCulture);
            }
        }
        
        internal static string String_Snap {
            get {
                return ResourceManager.GetString("String_Snap", resourceCulture);
            }
        }
        
        internal static string String_SnapCross {
            get {
                return ResourceManager.GetString("String_SnapCross", resourceCulture);
            }
        }
        
        internal static string String_SnapCrutch {
            get {
                return ResourceManager.GetString("String_SnapCrutch", resourceCulture);
            }
        }
        
        internal static string String_SnapDot {
            get {
                return ResourceManager.GetString("String_SnapDot", resourceCulture);
            }
        }
        
        internal static string String_SnapDroopPoint {
            get {
                return ResourceManager.GetString("String_SnapDroopPoint", resourceCulture);
            }
        }
        
        internal static string String_SnapEdit {
            get {
                return ResourceManager.GetString("String_SnapEdit", resourceCulture);
            }
        }
        
        internal static string String_SnapEndPoint {
            get {
                return ResourceManager.GetString("String_SnapEndPoint", resourceCulture);
            }
        }
        
        internal static string String_SnapHeadTail {
            get {
                return ResourceManager.GetString("String_SnapHeadTail", resourceCulture);
            }
        }
        
        internal static string String_SnapIntersectPoint {
            get {
                return ResourceManager.GetString("String_SnapIntersectPoint", resourceCulture);
            }
        }
        
        internal static string String_SnapMiddle {
            get {
                return ResourceManager.GetString("String_SnapMiddle", resourceCulture);
            }
        }
        
        internal static string String_SnapMidPoint {
            get {
                return ResourceManager.GetString("String_SnapMidPoint", resourceCulture);
            }
        }
        
        internal static string String_SnapNearestPoint {
            get {
                return ResourceManager.GetString("String_SnapNearestPoint", resourceCulture);
            }
        }
        
        internal static string String_SnapOptions {
            get {
                return ResourceManager.GetString("String_SnapOptions", resourceCulture);
            }
        }
        
        internal static string String_SnapParamSet {
            get {
                return ResourceManager.GetString("String_SnapParamSet", resourceCulture);
            }
        }
        
        internal static string String_SnapPointOnLine {
            get {
                return ResourceManager.GetString("String_SnapPointOnLine", resourceCulture);
            }
        }
        
        internal static string String_SnapSetting {
            get {
                return ResourceManager.GetString("String_SnapSetting", resourceCulture);
            }
        }
        
        internal static string String_SnapStartPoint {
            get {
                return ResourceManager.GetString("String_SnapStartPoint", resourceCulture);
            }
        }
        
        internal static string String_SnapToolBar {
            get {
                return ResourceManager.GetString("String_SnapToolBar", resourceCulture);
            }
        }
        
        internal static string String_SnapVertical {
            get {
                return ResourceManager.GetString("String_SnapVertical", resourceCulture);
            }
        }
        
        internal static string String_SoleTheme {
            get {
                return ResourceManager.GetString("String_SoleTheme", resourceCulture);
            }
        }
        
        internal static string String_Song {
            get {
                return ResourceManager.GetString("String_Song", resourceCulture);
            }
        }
        
        internal static string String_SourceCls {
            get {
                return ResourceManager.GetString("String_SourceCls", resourceCulture);
            }
        }
        
        internal static string String_SourceClsEmpty {
            get {
                return ResourceManager.GetString("String_SourceClsEmpty", resourceCulture);
            }
        }
        
        internal static string String_SourceDataCannotNull {
            get {
                return ResourceManager.GetString("String_SourceDataCannotNull", resourceCulture);
            }
        }
        
        internal static string String_SourceDataError {
            get {
                return ResourceManager.GetString("String_SourceDataError", resourceCulture);
            }
        }
        
        internal static string String_SourceDataName {
            get {
                return ResourceManager.GetString("String_SourceDataName", resourceCulture);
            }
        }
        
        internal static string String_SourcePath {
            get {
                return ResourceManager.GetString("String_SourcePath", resourceCulture);
            }
        }
        
        internal static string String_SourceSRef {
            get {
                return ResourceManager.GetString("String_SourceSRef", resourceCulture);
            }
        }
        
        internal static string String_SourceSRS {
            get {
                return ResourceManager.GetString("String_SourceSRS", resourceCulture);
            }
        }
        
        internal static string String_SourceSRSIsNull {
            get {
                return ResourceManager.GetString("String_SourceSRSIsNull", resourceCulture);
            }
        }
        
        internal static string String_SourcesScale {
            get {
                return ResourceManager.GetString("String_SourcesScale", resourceCulture);
            }
        }
        
        internal static string String_SouthEarth {
            get {
                return ResourceManager.GetString("String_SouthEarth", resourceCulture);
            }
        }
        
        internal static string String_SpaceIllegal {
            get {
                return ResourceManager.GetString("String_SpaceIllegal", resourceCulture);
            }
        }
        
        internal static string String_SpaceTooLittle {
            get {
                return ResourceManager.GetString("String_SpaceTooLittle", resourceCulture);
            }
        }
        
        internal static string String_Spare {
            get {
                return ResourceManager.GetString("String_Spare", resourceCulture);
            }
        }
        
        internal static string String_SpatialAnalysis {
            get {
                return ResourceManager.GetString("String_SpatialAnalysis", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery {
            get {
                return ResourceManager.GetString("String_SpatialQuery", resourceCulture);
            }
        }
        
        internal static string String_SpatialRefere {
            get {
                return ResourceManager.GetString("String_SpatialRefere", resourceCulture);
            }
        }
        
        internal static string String_SpecialColor {
            get {
                return ResourceManager.GetString("String_SpecialColor", resourceCulture);
            }
        }
        
        internal static string String_SpecialColorChangedIsSave {
            get {
                return ResourceManager.GetString("String_SpecialColorChangedIsSave", resourceCulture);
            }
        }
        
        internal static string String_SQLExpression {
            get {
                return ResourceManager.GetString("String_SQLExpression", resourceCulture);
            }
        }
        
        internal static string String_Square {
            get {
                return ResourceManager.GetString("String_Square", resourceCulture);
            }
        }
        
        internal static string String_Square1 {
            get {
                return ResourceManager.GetString("String_Square1", resourceCulture);
            }
        }
        
        internal static string String_SquareHead {
            get {
                return ResourceManager.GetString("String_SquareHead", resourceCulture);
            }
        }
        
        internal static string String_SquareKilometer {
            get {
                return ResourceManager.GetString("String_SquareKilometer", resourceCulture);
            }
        }
        
        internal static string String_SquareMeter {
            get {
                return ResourceManager.GetString("String_SquareMeter", resourceCulture);
            }
        }
        
        internal static string String_SquenceOfPointCoordinate {
            get {
                return ResourceManager.GetString("String_SquenceOfPointCoordinate", resourceCulture);
            }
        }
        
        internal static string String_StandardEllipse {
            get {
                return ResourceManager.GetString("String_StandardEllipse", resourceCulture);
            }
        }
        
        internal static string String_StandFrameClip {
            get {
                return ResourceManager.GetString("String_StandFrameClip", resourceCulture);
            }
        }
        
        internal static string String_StartAngle {
            get {
                return ResourceManager.GetString("String_StartAngle", resourceCulture);
            }
        }
        
        internal static string String_StartColor {
            get {
                return ResourceManager.GetString("String_StartColor", resourceCulture);
            }
        }
        
        internal static string String_StartEndAngleInvaild {
            get {
                return ResourceManager.GetString("String_StartEndAngleInvaild", resourceCulture);
            }
        }
        
        internal static string String_StartTime {
            get {
                return ResourceManager.GetString("String_StartTime", resourceCulture);
            }
        }
        
        internal static string String_StatisticsTheme {
            get {
                return ResourceManager.GetString("String_StatisticsTheme", resourceCulture);
            }
        }
        
        internal static string String_Status {
            get {
                return ResourceManager.GetString("String_Status", resourceCulture);
            }
        }
        
        internal static string String_StepTooMin {
            get {
                return ResourceManager.GetString("String_StepTooMin", resourceCulture);
            }
        }
        
        internal static string String_StringFindReplace {
            get {
                return ResourceManager.GetString("String_StringFindReplace", resourceCulture);
            }
        }
        
        internal static string String_StuffedCircle {
            get {
                return ResourceManager.GetString("String_StuffedCircle", resourceCulture);
            }
        }
        
        internal static string String_Style {
            get {
                return ResourceManager.GetString("String_Style", resourceCulture);
            }
        }
    }
}
