namespace RalteTec.MapEditor.Plugin.Properties {
    internal partial class Resources {
        
        internal static string String_CoordinateToAttSucceed {
            get {
                return ResourceManager.GetString("String_CoordinateToAttSucceed", resourceCulture);
            }
        }
        
        internal static string String_CoordList {
            get {
                return ResourceManager.GetString("String_CoordList", resourceCulture);
            }
        }
        
        internal static string String_CoordListNotEmpty {
            get {
                return ResourceManager.GetString("String_CoordListNotEmpty", resourceCulture);
            }
        }
        
        internal static string String_CoordListNotLessTwo {
            get {
                return ResourceManager.GetString("String_CoordListNotLessTwo", resourceCulture);
            }
        }
        
        internal static string String_CoordPointOverlay {
            get {
                return ResourceManager.GetString("String_CoordPointOverlay", resourceCulture);
            }
        }
        
        internal static string String_Copy {
            get {
                return ResourceManager.GetString("String_Copy", resourceCulture);
            }
        }
        
        internal static string String_CopyElement {
            get {
                return ResourceManager.GetString("String_CopyElement", resourceCulture);
            }
        }
        
        internal static string String_CopyLine {
            get {
                return ResourceManager.GetString("String_CopyLine", resourceCulture);
            }
        }
        
        internal static string String_CopyPointAnn {
            get {
                return ResourceManager.GetString("String_CopyPointAnn", resourceCulture);
            }
        }
        
        internal static string String_CopyRegion {
            get {
                return ResourceManager.GetString("String_CopyRegion", resourceCulture);
            }
        }
        
        internal static string String_CopySucceed {
            get {
                return ResourceManager.GetString("String_CopySucceed", resourceCulture);
            }
        }
        
        internal static string String_Corner {
            get {
                return ResourceManager.GetString("String_Corner", resourceCulture);
            }
        }
        
        internal static string String_CorrectFail {
            get {
                return ResourceManager.GetString("String_CorrectFail", resourceCulture);
            }
        }
        
        internal static string String_CorrectSnapRadius {
            get {
                return ResourceManager.GetString("String_CorrectSnapRadius", resourceCulture);
            }
        }
        
        internal static string String_CorrectSuccess {
            get {
                return ResourceManager.GetString("String_CorrectSuccess", resourceCulture);
            }
        }
        
        internal static string String_Count {
            get {
                return ResourceManager.GetString("String_Count", resourceCulture);
            }
        }
        
        internal static string String_CountComplexCondition {
            get {
                return ResourceManager.GetString("String_CountComplexCondition", resourceCulture);
            }
        }
        
        internal static string String_Country {
            get {
                return ResourceManager.GetString("String_Country", resourceCulture);
            }
        }
        
        internal static string String_CountSucceeded {
            get {
                return ResourceManager.GetString("String_CountSucceeded", resourceCulture);
            }
        }
        
        internal static string String_Create {
            get {
                return ResourceManager.GetString("String_Create", resourceCulture);
            }
        }
        
        internal static string String_Create6xPointFailed {
            get {
                return ResourceManager.GetString("String_Create6xPointFailed", resourceCulture);
            }
        }
        
        internal static string String_CreateCorrectViewFailed {
            get {
                return ResourceManager.GetString("String_CreateCorrectViewFailed", resourceCulture);
            }
        }
        
        internal static string String_CreateFaild {
            get {
                return ResourceManager.GetString("String_CreateFaild", resourceCulture);
            }
        }
        
        internal static string String_CreateFrameFail {
            get {
                return ResourceManager.GetString("String_CreateFrameFail", resourceCulture);
            }
        }
        
        internal static string String_CreateFrameXclsFailed {
            get {
                return ResourceManager.GetString("String_CreateFrameXclsFailed", resourceCulture);
            }
        }
        
        internal static string String_CreateGridFaild {
            get {
                return ResourceManager.GetString("String_CreateGridFaild", resourceCulture);
            }
        }
        
        internal static string String_CreateLabelPoint {
            get {
                return ResourceManager.GetString("String_CreateLabelPoint", resourceCulture);
            }
        }
        
        internal static string String_CreateMapFrame {
            get {
                return ResourceManager.GetString("String_CreateMapFrame", resourceCulture);
            }
        }
        
        internal static string String_CreateSFClsFaild {
            get {
                return ResourceManager.GetString("String_CreateSFClsFaild", resourceCulture);
            }
        }
        
        internal static string String_CreateSuccessfully {
            get {
                return ResourceManager.GetString("String_CreateSuccessfully", resourceCulture);
            }
        }
        
        internal static string String_CreateSuccessOpenFail {
            get {
                return ResourceManager.GetString("String_CreateSuccessOpenFail", resourceCulture);
            }
        }
        
        internal static string String_CreateTargeDataFail {
            get {
                return ResourceManager.GetString("String_CreateTargeDataFail", resourceCulture);
            }
        }
        
        internal static string String_CreateTempSfclsFail {
            get {
                return ResourceManager.GetString("String_CreateTempSfclsFail", resourceCulture);
            }
        }
        
        internal static string String_CreateTheme {
            get {
                return ResourceManager.GetString("String_CreateTheme", resourceCulture);
            }
        }
        
        internal static string String_Cross {
            get {
                return ResourceManager.GetString("String_Cross", resourceCulture);
            }
        }
        
        internal static string String_Crossed {
            get {
                return ResourceManager.GetString("String_Crossed", resourceCulture);
            }
        }
        
        internal static string String_CurrentEditLayer {
            get {
                return ResourceManager.GetString("String_CurrentEditLayer", resourceCulture);
            }
        }
        
        internal static string String_CurrentSelectSet {
            get {
                return ResourceManager.GetString("String_CurrentSelectSet", resourceCulture);
            }
        }
        
        internal static string String_CurrentStatus {
            get {
                return ResourceManager.GetString("String_CurrentStatus", resourceCulture);
            }
        }
        
        internal static string String_CurrentSwitchStatus {
            get {
                return ResourceManager.GetString("String_CurrentSwitchStatus", resourceCulture);
            }
        }
        
        internal static string String_Custom {
            get {
                return ResourceManager.GetString("String_Custom", resourceCulture);
            }
        }
        
        internal static string String_Cut {
            get {
                return ResourceManager.GetString("String_Cut", resourceCulture);
            }
        }
        
        internal static string String_CutALine {
            get {
                return ResourceManager.GetString("String_CutALine", resourceCulture);
            }
        }
        
        internal static string String_CutAllSelfCross {
            get {
                return ResourceManager.GetString("String_CutAllSelfCross", resourceCulture);
            }
        }
        
        internal static string String_CutElement {
            get {
                return ResourceManager.GetString("String_CutElement", resourceCulture);
            }
        }
        
        internal static string String_CutFaild {
            get {
                return ResourceManager.GetString("String_CutFaild", resourceCulture);
            }
        }
        
        internal static string String_CutGeneratrix {
            get {
                return ResourceManager.GetString("String_CutGeneratrix", resourceCulture);
            }
        }
        
        internal static string String_Cuting {
            get {
                return ResourceManager.GetString("String_Cuting", resourceCulture);
            }
        }
        
        internal static string String_CutLayer {
            get {
                return ResourceManager.GetString("String_CutLayer", resourceCulture);
            }
        }
        
        internal static string String_CutLine {
            get {
                return ResourceManager.GetString("String_CutLine", resourceCulture);
            }
        }
        
        internal static string String_CutLineCSD {
            get {
                return ResourceManager.GetString("String_CutLineCSD", resourceCulture);
            }
        }
        
        internal static string String_CutOverLap {
            get {
                return ResourceManager.GetString("String_CutOverLap", resourceCulture);
            }
        }
        
        internal static string String_CutPntNotEndPnt {
            get {
                return ResourceManager.GetString("String_CutPntNotEndPnt", resourceCulture);
            }
        }
        
        internal static string String_CutSelfCross {
            get {
                return ResourceManager.GetString("String_CutSelfCross", resourceCulture);
            }
        }
        
        internal static string String_CutString {
            get {
                return ResourceManager.GetString("String_CutString", resourceCulture);
            }
        }
        
        internal static string String_CutSucceed {
            get {
                return ResourceManager.GetString("String_CutSucceed", resourceCulture);
            }
        }
        
        internal static string String_Cutting {
            get {
                return ResourceManager.GetString("String_Cutting", resourceCulture);
            }
        }
        
        internal static string String_D1155Example {
            get {
                return ResourceManager.GetString("String_D1155Example", resourceCulture);
            }
        }
        
        internal static string String_D325Example {
            get {
                return ResourceManager.GetString("String_D325Example", resourceCulture);
            }
        }
        
        internal static string String_DashedLineGradual {
            get {
                return ResourceManager.GetString("String_DashedLineGradual", resourceCulture);
            }
        }
        
        internal static string String_Data {
            get {
                return ResourceManager.GetString("String_Data", resourceCulture);
            }
        }
        
        internal static string String_DataEdit {
            get {
                return ResourceManager.GetString("String_DataEdit", resourceCulture);
            }
        }
        
        internal static string String_DataEditToolBar {
            get {
                return ResourceManager.GetString("String_DataEditToolBar", resourceCulture);
            }
        }
        
        internal static string String_DataNameDirNull {
            get {
                return ResourceManager.GetString("String_DataNameDirNull", resourceCulture);
            }
        }
        
        internal static string String_DataNoItems {
            get {
                return ResourceManager.GetString("String_DataNoItems", resourceCulture);
            }
        }
        
        internal static string String_DataOutOfRange {
            get {
                return ResourceManager.GetString("String_DataOutOfRange", resourceCulture);
            }
        }
        
        internal static string String_DataOutOfRangeCannotDraw {
            get {
                return ResourceManager.GetString("String_DataOutOfRangeCannotDraw", resourceCulture);
            }
        }
        
        internal static string String_Day {
            get {
                return ResourceManager.GetString("String_Day", resourceCulture);
            }
        }
        
        internal static string String_DBClickCurElem {
            get {
                return ResourceManager.GetString("String_DBClickCurElem", resourceCulture);
            }
        }
        
        internal static string String_DecimalDigits {
            get {
                return ResourceManager.GetString("String_DecimalDigits", resourceCulture);
            }
        }
        
        internal static string String_DeciMeter {
            get {
                return ResourceManager.GetString("String_DeciMeter", resourceCulture);
            }
        }
        
        internal static string String_DecoratePntAngle {
            get {
                return ResourceManager.GetString("String_DecoratePntAngle", resourceCulture);
            }
        }
        
        internal static string String_DecoratePntLength {
            get {
                return ResourceManager.GetString("String_DecoratePntLength", resourceCulture);
            }
        }
        
        internal static string String_DecoratePntsDistance {
            get {
                return ResourceManager.GetString("String_DecoratePntsDistance", resourceCulture);
            }
        }
        
        internal static string String_DecoratePntStyle {
            get {
                return ResourceManager.GetString("String_DecoratePntStyle", resourceCulture);
            }
        }
        
        internal static string String_DecorationFiles {
            get {
                return ResourceManager.GetString("String_DecorationFiles", resourceCulture);
            }
        }
        
        internal static string String_Default {
            get {
                return ResourceManager.GetString("String_Default", resourceCulture);
            }
        }
        
        internal static string String_DefaultSystemLibrary {
            get {
                return ResourceManager.GetString("String_DefaultSystemLibrary", resourceCulture);
            }
        }
        
        internal static string String_Degree {
            get {
                return ResourceManager.GetString("String_Degree", resourceCulture);
            }
        }
        
        internal static string String_DelAndUnDel {
            get {
                return ResourceManager.GetString("String_DelAndUnDel", resourceCulture);
            }
        }
        
        internal static string String_Delete {
            get {
                return ResourceManager.GetString("String_Delete", resourceCulture);
            }
        }
        
        internal static string String_DeleteAllGCP {
            get {
                return ResourceManager.GetString("String_DeleteAllGCP", resourceCulture);
            }
        }
        
        internal static string String_DeleteAllInnerPart {
            get {
                return ResourceManager.GetString("String_DeleteAllInnerPart", resourceCulture);
            }
        }
        
        internal static string String_DeleteAllInvalidReg {
            get {
                return ResourceManager.GetString("String_DeleteAllInvalidReg", resourceCulture);
            }
        }
        
        internal static string String_DeleteAllItem {
            get {
                return ResourceManager.GetString("String_DeleteAllItem", resourceCulture);
            }
        }
        
        internal static string String_DeleteAllSmallReg {
            get {
                return ResourceManager.GetString("String_DeleteAllSmallReg", resourceCulture);
            }
        }
        
        internal static string String_DeleteAnnCurrentLayer {
            get {
                return ResourceManager.GetString("String_DeleteAnnCurrentLayer", resourceCulture);
            }
        }
        
        internal static string String_DeleteAnnotation {
            get {
                return ResourceManager.GetString("String_DeleteAnnotation", resourceCulture);
            }
        }
        
        internal static string String_DeleteCurrentLayer {
            get {
                return ResourceManager.GetString("String_DeleteCurrentLayer", resourceCulture);
            }
        }
        
        internal static string String_DeleteEdge {
            get {
                return ResourceManager.GetString("String_DeleteEdge", resourceCulture);
            }
        }
        
        internal static string String_DeleteElement {
            get {
                return ResourceManager.GetString("String_DeleteElement", resourceCulture);
            }
        }
        
        internal static string String_DeleteEmpty {
            get {
                return ResourceManager.GetString("String_DeleteEmpty", resourceCulture);
            }
        }
        
        internal static string String_DeleteFailled {
            get {
                return ResourceManager.GetString("String_DeleteFailled", resourceCulture);
            }
        }
        
        internal static string String_DeleteGroup {
            get {
                return ResourceManager.GetString("String_DeleteGroup", resourceCulture);
            }
        }
        
        internal static string String_DeleteInnerPart {
            get {
                return ResourceManager.GetString("String_DeleteInnerPart", resourceCulture);
            }
        }
        
        internal static string String_DeleteInvalidReg {
            get {
                return ResourceManager.GetString("String_DeleteInvalidReg", resourceCulture);
            }
        }
        
        internal static string String_DeleteItemPrompt {
            get {
                return ResourceManager.GetString("String_DeleteItemPrompt", resourceCulture);
            }
        }
        
        internal static string String_DeleteLine {
            get {
                return ResourceManager.GetString("String_DeleteLine", resourceCulture);
            }
        }
        
        internal static string String_DeleteLine1 {
            get {
                return ResourceManager.GetString("String_DeleteLine1", resourceCulture);
            }
        }
        
        internal static string String_DeletelineCurrentLayer {
            get {
                return ResourceManager.GetString("String_DeletelineCurrentLayer", resourceCulture);
            }
        }
        
        internal static string String_DeleteNode {
            get {
                return ResourceManager.GetString("String_DeleteNode", resourceCulture);
            }
        }
        
        internal static string String_DeletePoint {
            get {
                return ResourceManager.GetString("String_DeletePoint", resourceCulture);
            }
        }
        
        internal static string String_DeletePointAnn {
            get {
                return ResourceManager.GetString("String_DeletePointAnn", resourceCulture);
            }
        }
        
        internal static string String_DeletePointCurrentLayer {
            get {
                return ResourceManager.GetString("String_DeletePointCurrentLayer", resourceCulture);
            }
        }
        
        internal static string String_DeletePointOnLine {
            get {
                return ResourceManager.GetString("String_DeletePointOnLine", resourceCulture);
            }
        }
        
        internal static string String_DeleteRegion {
            get {
                return ResourceManager.GetString("String_DeleteRegion", resourceCulture);
            }
        }
        
        internal static string String_DeleteRegionCurrentLayer {
            get {
                return ResourceManager.GetString("String_DeleteRegionCurrentLayer", resourceCulture);
            }
        }
        
        internal static string String_DeleteSmallReg {
            get {
                return ResourceManager.GetString("String_DeleteSmallReg", resourceCulture);
            }
        }
        
        internal static string String_DelFailed {
            get {
                return ResourceManager.GetString("String_DelFailed", resourceCulture);
            }
        }
        
        internal static string String_DelSingleOrMultiPnts {
            get {
                return ResourceManager.GetString("String_DelSingleOrMultiPnts", resourceCulture);
            }
        }
        
        internal static string String_DensityArea {
            get {
                return ResourceManager.GetString("String_DensityArea", resourceCulture);
            }
        }
        
        internal static string String_DensityTheme {
            get {
                return ResourceManager.GetString("String_DensityTheme", resourceCulture);
            }
        }
        
        internal static string String_Description {
            get {
                return ResourceManager.GetString("String_Description", resourceCulture);
            }
        }
        
        internal static string String_DesDataExist {
            get {
                return ResourceManager.GetString("String_DesDataExist", resourceCulture);
            }
        }
        
        internal static string String_DesDataFile {
            get {
                return ResourceManager.GetString("String_DesDataFile", resourceCulture);
            }
        }
        
        internal static string String_DesDataFileInExist {
            get {
                return ResourceManager.GetString("String_DesDataFileInExist", resourceCulture);
            }
        }
        
        internal static string String_DesDataFileIsNull {
            get {
                return ResourceManager.GetString("String_DesDataFileIsNull", resourceCulture);
            }
        }
        
        internal static string String_DesDataName {
            get {
                return ResourceManager.GetString("String_DesDataName", resourceCulture);
            }
        }
        
        internal static string String_DesDataNameIsNull {
            get {
                return ResourceManager.GetString("String_DesDataNameIsNull", resourceCulture);
            }
        }
        
        internal static string String_DesSRS {
            get {
                return ResourceManager.GetString("String_DesSRS", resourceCulture);
            }
        }
        
        internal static string String_DesSRSIsNull {
            get {
                return ResourceManager.GetString("String_DesSRSIsNull", resourceCulture);
            }
        }
        
        internal static string String_DestAbscissa {
            get {
                return ResourceManager.GetString("String_DestAbscissa", resourceCulture);
            }
        }
        
        internal static string String_DestClassNotEmpty {
            get {
                return ResourceManager.GetString("String_DestClassNotEmpty", resourceCulture);
            }
        }
        
        internal static string String_DestClsMappingNotIn {
            get {
                return ResourceManager.GetString("String_DestClsMappingNotIn", resourceCulture);
            }
        }
        
        internal static string String_DestClsNameTooLong {
            get {
                return ResourceManager.GetString("String_DestClsNameTooLong", resourceCulture);
            }
        }
        
        internal static string String_DestDataCannotNull {
            get {
                return ResourceManager.GetString("String_DestDataCannotNull", resourceCulture);
            }
        }
        
        internal static string String_DestDataDirIllegal {
            get {
                return ResourceManager.GetString("String_DestDataDirIllegal", resourceCulture);
            }
        }
        
        internal static string String_DestFieldsEmpty {
            get {
                return ResourceManager.GetString("String_DestFieldsEmpty", resourceCulture);
            }
        }
        
        internal static string String_DestinationCls {
            get {
                return ResourceManager.GetString("String_DestinationCls", resourceCulture);
            }
        }
        
        internal static string String_DestOrdinate {
            get {
                return ResourceManager.GetString("String_DestOrdinate", resourceCulture);
            }
        }
        
        internal static string String_DestSRef {
            get {
                return ResourceManager.GetString("String_DestSRef", resourceCulture);
            }
        }
        
        internal static string String_DifferentShowValue {
            get {
                return ResourceManager.GetString("String_DifferentShowValue", resourceCulture);
            }
        }
        
        internal static string String_DifferType {
            get {
                return ResourceManager.GetString("String_DifferType", resourceCulture);
            }
        }
        
        internal static string String_DirectApproximate {
            get {
                return ResourceManager.GetString("String_DirectApproximate", resourceCulture);
            }
        }
        
        internal static string String_Direction {
            get {
                return ResourceManager.GetString("String_Direction", resourceCulture);
            }
        }
        
        internal static string String_DirectionLength {
            get {
                return ResourceManager.GetString("String_DirectionLength", resourceCulture);
            }
        }
        
        internal static string String_DiscriminateOper {
            get {
                return ResourceManager.GetString("String_DiscriminateOper", resourceCulture);
            }
        }
        
        internal static string String_DisInDecAndCtrlPnts {
            get {
                return ResourceManager.GetString("String_DisInDecAndCtrlPnts", resourceCulture);
            }
        }
        
        internal static string String_DispCoordPnt {
            get {
                return ResourceManager.GetString("String_DispCoordPnt", resourceCulture);
            }
        }
        
        internal static string String_DistanceMeasure {
            get {
                return ResourceManager.GetString("String_DistanceMeasure", resourceCulture);
            }
        }
        
        internal static string String_DistancePerspectivePointSpherical {
            get {
                return ResourceManager.GetString("String_DistancePerspectivePointSpherical", resourceCulture);
            }
        }
        
        internal static string String_DistanceUnLessZero {
            get {
                return ResourceManager.GetString("String_DistanceUnLessZero", resourceCulture);
            }
        }
        
        internal static string String_DivideRegionbyDrawingLine {
            get {
                return ResourceManager.GetString("String_DivideRegionbyDrawingLine", resourceCulture);
            }
        }
        
        internal static string String_DivideRegionbyLine {
            get {
                return ResourceManager.GetString("String_DivideRegionbyLine", resourceCulture);
            }
        }
        
        internal static string String_DMS {
            get {
                return ResourceManager.GetString("String_DMS", resourceCulture);
            }
        }
        
        internal static string String_DMS1205030 {
            get {
                return ResourceManager.GetString("String_DMS1205030", resourceCulture);
            }
        }
        
        internal static string String_DMS320902 {
            get {
                return ResourceManager.GetString("String_DMS320902", resourceCulture);
            }
        }
        
        internal static string String_Dot {
            get {
                return ResourceManager.GetString("String_Dot", resourceCulture);
            }
        }
        
        internal static string String_DotABOverlap {
            get {
                return ResourceManager.GetString("String_DotABOverlap", resourceCulture);
            }
        }
        
        internal static string String_DotExistedRetreatIt {
            get {
                return ResourceManager.GetString("String_DotExistedRetreatIt", resourceCulture);
            }
        }
        
        internal static string String_Dots {
            get {
                return ResourceManager.GetString("String_Dots", resourceCulture);
            }
        }
        
        internal static string String_DotsMoreThenX {
            get {
                return ResourceManager.GetString("String_DotsMoreThenX", resourceCulture);
            }
        }
        
        internal static string String_DotsTooManyCanNotShow {
            get {
                return ResourceManager.GetString("String_DotsTooManyCanNotShow", resourceCulture);
            }
        }
        
        internal static string String_DottedLineGradual {
            get {
                return ResourceManager.GetString("String_DottedLineGradual", resourceCulture);
            }
        }
        
        internal static string String_DoubleArrow {
            get {
                return ResourceManager.GetString("String_DoubleArrow", resourceCulture);
            }
        }
        
        internal static string String_DoubleLine {
            get {
                return ResourceManager.GetString("String_DoubleLine", resourceCulture);
            }
        }
        
        internal static string String_DowmLeftX {
            get {
                return ResourceManager.GetString("String_DowmLeftX", resourceCulture);
            }
        }
        
        internal static string String_DowmLeftY {
            get {
                return ResourceManager.GetString("String_DowmLeftY", resourceCulture);
            }
        }
        
        internal static string String_Down {
            get {
                return ResourceManager.GetString("String_Down", resourceCulture);
            }
        }
        
        internal static string String_DragFourPnts {
            get {
                return ResourceManager.GetString("String_DragFourPnts", resourceCulture);
            }
        }
        
        internal static string String_DragFourPntsForReg {
            get {
                return ResourceManager.GetString("String_DragFourPntsForReg", resourceCulture);
            }
        }
        
        internal static string String_DragItemToAppointedLoc {
            get {
                return ResourceManager.GetString("String_DragItemToAppointedLoc", resourceCulture);
            }
        }
        
        internal static string String_DragLineItemTo {
            get {
                return ResourceManager.GetString("String_DragLineItemTo", resourceCulture);
            }
        }
        
        internal static string String_DragRegItemTo {
            get {
                return ResourceManager.GetString("String_DragRegItemTo", resourceCulture);
            }
        }
        
        internal static string String_DragToCopyPnts {
            get {
                return ResourceManager.GetString("String_DragToCopyPnts", resourceCulture);
            }
        }
        
        internal static string String_DragToDestLocContinue {
            get {
                return ResourceManager.GetString("String_DragToDestLocContinue", resourceCulture);
            }
        }
        
        internal static string String_DrawCenterRadiusManually {
            get {
                return ResourceManager.GetString("String_DrawCenterRadiusManually", resourceCulture);
            }
        }
        
        internal static string String_DrawStartPoint {
            get {
                return ResourceManager.GetString("String_DrawStartPoint", resourceCulture);
            }
        }
        
        internal static string String_EarthYAxisLongitude {
            get {
                return ResourceManager.GetString("String_EarthYAxisLongitude", resourceCulture);
            }
        }
        
        internal static string String_EdgeEdgeConnectRule {
            get {
                return ResourceManager.GetString("String_EdgeEdgeConnectRule", resourceCulture);
            }
        }
        
        internal static string String_EdgeNodeConnectRule {
            get {
                return ResourceManager.GetString("String_EdgeNodeConnectRule", resourceCulture);
            }
        }
        
        internal static string String_Edit {
            get {
                return ResourceManager.GetString("String_Edit", resourceCulture);
            }
        }
        
        internal static string String_EditGeomInfo {
            get {
                return ResourceManager.GetString("String_EditGeomInfo", resourceCulture);
            }
        }
        
        internal static string String_EditLayer {
            get {
                return ResourceManager.GetString("String_EditLayer", resourceCulture);
            }
        }
        
        internal static string String_EditLayerPrompt {
            get {
                return ResourceManager.GetString("String_EditLayerPrompt", resourceCulture);
            }
        }
        
        internal static string String_EditLayers {
            get {
                return ResourceManager.GetString("String_EditLayers", resourceCulture);
            }
        }
        
        internal static string String_EditLine {
            get {
                return ResourceManager.GetString("String_EditLine", resourceCulture);
            }
        }
        
        internal static string String_EditParameters {
            get {
                return ResourceManager.GetString("String_EditParameters", resourceCulture);
            }
        }
        
        internal static string String_EditParamSet {
            get {
                return ResourceManager.GetString("String_EditParamSet", resourceCulture);
            }
        }
        
        internal static string String_EditPointAndAnn {
            get {
                return ResourceManager.GetString("String_EditPointAndAnn", resourceCulture);
            }
        }
        
        internal static string String_EditReg {
            get {
                return ResourceManager.GetString("String_EditReg", resourceCulture);
            }
        }
        
        internal static string String_EditToolsBox {
            get {
                return ResourceManager.GetString("String_EditToolsBox", resourceCulture);
            }
        }
        
        internal static string String_EditToolsHotKeySet {
            get {
                return ResourceManager.GetString("String_EditToolsHotKeySet", resourceCulture);
            }
        }
        
        internal static string String_ElectricLine {
            get {
                return ResourceManager.GetString("String_ElectricLine", resourceCulture);
            }
        }
        
        internal static string String_ElementMeasure {
            get {
                return ResourceManager.GetString("String_ElementMeasure", resourceCulture);
            }
        }
        
        internal static string String_ElementMerge {
            get {
                return ResourceManager.GetString("String_ElementMerge", resourceCulture);
            }
        }
        
        internal static string String_ElementMirror {
            get {
                return ResourceManager.GetString("String_ElementMirror", resourceCulture);
            }
        }
        
        internal static string String_ElementsCount {
            get {
                return ResourceManager.GetString("String_ElementsCount", resourceCulture);
            }
        }
        
        internal static string String_Ellipse {
            get {
                return ResourceManager.GetString("String_Ellipse", resourceCulture);
            }
        }
        
        internal static string String_EllipseRadius {
            get {
                return ResourceManager.GetString("String_EllipseRadius", resourceCulture);
            }
        }
        
        internal static string String_EllipseRegion {
            get {
                return ResourceManager.GetString("String_EllipseRegion", resourceCulture);
            }
        }
        
        internal static string String_Ellipsoid {
            get {
                return ResourceManager.GetString("String_Ellipsoid", resourceCulture);
            }
        }
        
        internal static string String_EllipsoidFieldArea {
            get {
                return ResourceManager.GetString("String_EllipsoidFieldArea", resourceCulture);
            }
        }
        
        internal static string String_ElpTransParam {
            get {
                return ResourceManager.GetString("String_ElpTransParam", resourceCulture);
            }
        }
        
        internal static string String_Emphasizedifference {
            get {
                return ResourceManager.GetString("String_Emphasizedifference", resourceCulture);
            }
        }
        
        internal static string String_Emphasizedistribute {
            get {
                return ResourceManager.GetString("String_Emphasizedistribute", resourceCulture);
            }
        }
        
        internal static string String_Emphasizegeographicalposition {
            get {
                return ResourceManager.GetString("String_Emphasizegeographicalposition", resourceCulture);
            }
        }
        
        internal static string String_EmphasizeGraduated {
            get {
                return ResourceManager.GetString("String_EmphasizeGraduated", resourceCulture);
            }
        }
        
        internal static string String_Empty {
            get {
                return ResourceManager.GetString("String_Empty", resourceCulture);
            }
        }
        
        internal static string String_EnableSnap {
            get {
                return ResourceManager.GetString("String_EnableSnap", resourceCulture);
            }
        }
        
        internal static string String_EndAngle {
            get {
                return ResourceManager.GetString("String_EndAngle", resourceCulture);
            }
        }
        
        internal static string String_EndColor {
            get {
                return ResourceManager.GetString("String_EndColor", resourceCulture);
            }
        }
        
        internal static string String_EndMarkMode {
            get {
                return ResourceManager.GetString("String_EndMarkMode", resourceCulture);
            }
        }
        
        internal static string String_EndNotSave {
            get {
                return ResourceManager.GetString("String_EndNotSave", resourceCulture);
            }
        }
        
        internal static string String_EndSave {
            get {
                return ResourceManager.GetString("String_EndSave", resourceCulture);
            }
        }
        
        internal static string String_EndSearchAgain {
            get {
                return ResourceManager.GetString("String_EndSearchAgain", resourceCulture);
            }
        }
        
        internal static string String_EndTime {
            get {
                return ResourceManager.GetString("String_EndTime", resourceCulture);
            }
        }
        
        internal static string String_EntireMapAutocut {
            get {
                return ResourceManager.GetString("String_EntireMapAutocut", resourceCulture);
            }
        }
        
        internal static string String_EqualWidth {
            get {
                return ResourceManager.GetString("String_EqualWidth", resourceCulture);
            }
        }
        
        internal static string String_EquenCopyElement {
            get {
                return ResourceManager.GetString("String_EquenCopyElement", resourceCulture);
            }
        }
        
        internal static string String_ErrorCorrection {
            get {
                return ResourceManager.GetString("String_ErrorCorrection", resourceCulture);
            }
        }
        
        internal static string String_ErrorInfo {
            get {
                return ResourceManager.GetString("String_ErrorInfo", resourceCulture);
            }
        }
        
        internal static string String_EveryDotMark {
            get {
                return ResourceManager.GetString("String_EveryDotMark", resourceCulture);
            }
        }
        
        internal static string String_Example {
            get {
                return ResourceManager.GetString("String_Example", resourceCulture);
            }
        }
        
        internal static string String_ExistClassName {
            get {
                return ResourceManager.GetString("String_ExistClassName", resourceCulture);
            }
        }
        
        internal static string String_Exit {
            get {
                return ResourceManager.GetString("String_Exit", resourceCulture);
            }
        }
        
        internal static string String_ExportTheme {
            get {
                return ResourceManager.GetString("String_ExportTheme", resourceCulture);
            }
        }
        
        internal static string String_ExtendLine {
            get {
                return ResourceManager.GetString("String_ExtendLine", resourceCulture);
            }
        }
        
        internal static string String_ExtentEdit {
            get {
                return ResourceManager.GetString("String_ExtentEdit", resourceCulture);
            }
        }
        
        internal static string String_ExtractionInfoNull {
            get {
                return ResourceManager.GetString("String_ExtractionInfoNull", resourceCulture);
            }
        }
        
        internal static string String_ExtractionInfoNull1 {
            get {
                return ResourceManager.GetString("String_ExtractionInfoNull1", resourceCulture);
            }
        }
        
        internal static string String_FactorCount {
            get {
                return ResourceManager.GetString("String_FactorCount", resourceCulture);
            }
        }
        
        internal static string String_Fail {
            get {
                return ResourceManager.GetString("String_Fail", resourceCulture);
            }
        }
        
        internal static string String_FailBufferAnalyse {
            get {
                return ResourceManager.GetString("String_FailBufferAnalyse", resourceCulture);
            }
        }
        
        internal static string String_FailCreate6xFile {
            get {
                return ResourceManager.GetString("String_FailCreate6xFile", resourceCulture);
            }
        }
        
        internal static string String_FailedAddSourceField {
            get {
                return ResourceManager.GetString("String_FailedAddSourceField", resourceCulture);
            }
        }
        
        internal static string String_FailedCalculate {
            get {
                return ResourceManager.GetString("String_FailedCalculate", resourceCulture);
            }
        }
    }
}
