namespace RalteTec.MapEditor.Plugin.Properties {
    internal partial class Resources {

        internal static string String_FailedCreateDestCls {
            get {
                return ResourceManager.GetString("String_FailedCreateDestCls", resourceCulture);
            }
        }
        
        internal static string String_FailedOpenSelData {
            get {
                return ResourceManager.GetString("String_FailedOpenSelData", resourceCulture);
            }
        }
        
        internal static string String_FailedOpenSourceCls {
            get {
                return ResourceManager.GetString("String_FailedOpenSourceCls", resourceCulture);
            }
        }
        
        internal static string String_FailedToCreateSFCls {
            get {
                return ResourceManager.GetString("String_FailedToCreateSFCls", resourceCulture);
            }
        }
        
        internal static string String_FailedUpdataDestFields {
            get {
                return ResourceManager.GetString("String_FailedUpdataDestFields", resourceCulture);
            }
        }
        
        internal static string String_FailMerge {
            get {
                return ResourceManager.GetString("String_FailMerge", resourceCulture);
            }
        }
        
        internal static string String_FailOverLayerAnalyses {
            get {
                return ResourceManager.GetString("String_FailOverLayerAnalyses", resourceCulture);
            }
        }
        
        internal static string String_FailReason {
            get {
                return ResourceManager.GetString("String_FailReason", resourceCulture);
            }
        }
        
        internal static string String_FailReasonCorrectError {
            get {
                return ResourceManager.GetString("String_FailReasonCorrectError", resourceCulture);
            }
        }
        
        internal static string String_False {
            get {
                return ResourceManager.GetString("String_False", resourceCulture);
            }
        }
        
        internal static string String_FalseLinWidth {
            get {
                return ResourceManager.GetString("String_FalseLinWidth", resourceCulture);
            }
        }
        
        internal static string String_Feature {
            get {
                return ResourceManager.GetString("String_Feature", resourceCulture);
            }
        }
        
        internal static string String_Field {
            get {
                return ResourceManager.GetString("String_Field", resourceCulture);
            }
        }
        internal static string String_FieldArea {
            get {
                return ResourceManager.GetString("String_FieldArea", resourceCulture);
            }
        }
        internal static string String_FieldDifference {
            get {
                return ResourceManager.GetString("String_FieldDifference", resourceCulture);
            }
        }
        internal static string String_FieldLength {
            get {
                return ResourceManager.GetString("String_FieldLength", resourceCulture);
            }
        }
        internal static string String_FieldName {
            get {
                return ResourceManager.GetString("String_FieldName", resourceCulture);
            }
        }
        internal static string String_FieldNotEmpty {
            get {
                return ResourceManager.GetString("String_FieldNotEmpty", resourceCulture);
            }
        }
        internal static string String_FieldPerimeter {
            get {
                return ResourceManager.GetString("String_FieldPerimeter", resourceCulture);
            }
        }
        internal static string String_FieldRenameMode {
            get {
                return ResourceManager.GetString("String_FieldRenameMode", resourceCulture);
            }
        }
        internal static string String_FieldTotalArea {
            get {
                return ResourceManager.GetString("String_FieldTotalArea", resourceCulture);
            }
        }
        internal static string String_FieldTotalLength {
            get {
                return ResourceManager.GetString("String_FieldTotalLength", resourceCulture);
            }
        }
        internal static string String_FieldTotalPerimeter {
            get {
                return ResourceManager.GetString("String_FieldTotalPerimeter", resourceCulture);
            }
        }
        internal static string String_FieldType {
            get {
                return ResourceManager.GetString("String_FieldType", resourceCulture);
            }
        }
        internal static string String_FieldValue {
            get {
                return ResourceManager.GetString("String_FieldValue", resourceCulture);
            }
        }
        internal static string String_File {
            get {
                return ResourceManager.GetString("String_File", resourceCulture);
            }
        }
        internal static string String_FillColor {
            get {
                return ResourceManager.GetString("String_FillColor", resourceCulture);
            }
        }
        internal static string String_FillMode {
            get {
                return ResourceManager.GetString("String_FillMode", resourceCulture);
            }
        }
        internal static string String_FillModeCommon {
            get {
                return ResourceManager.GetString("String_FillModeCommon", resourceCulture);
            }
        }
        internal static string String_FillModeLinear {
            get {
                return ResourceManager.GetString("String_FillModeLinear", resourceCulture);
            }
        }
        internal static string String_FillModeOval {
            get {
                return ResourceManager.GetString("String_FillModeOval", resourceCulture);
            }
        }
        internal static string String_FillModeRectangular {
            get {
                return ResourceManager.GetString("String_FillModeRectangular", resourceCulture);
            }
        }
        internal static string String_FillthePolygon {
            get {
                return ResourceManager.GetString("String_FillthePolygon", resourceCulture);
            }
        }
        internal static string String_FillthePolygonFourColor {
            get {
                return ResourceManager.GetString("String_FillthePolygonFourColor", resourceCulture);
            }
        }
        internal static string String_FilterSelectSet {
            get {
                return ResourceManager.GetString("String_FilterSelectSet", resourceCulture);
            }
        }
        internal static string String_FindNoConnectRecords {
            get {
                return ResourceManager.GetString("String_FindNoConnectRecords", resourceCulture);
            }
        }
        internal static string String_FindResult1 {
            get {
                return ResourceManager.GetString("String_FindResult1", resourceCulture);
            }
        }
        internal static string String_FindResult2 {
            get {
                return ResourceManager.GetString("String_FindResult2", resourceCulture);
            }
        }
        internal static string String_Finish {
            get {
                return ResourceManager.GetString("String_Finish", resourceCulture);
            }
        }
        internal static string String_FinishBufferAnalyseSumTime {
            get {
                return ResourceManager.GetString("String_FinishBufferAnalyseSumTime", resourceCulture);
            }
        }
        internal static string String_FinishConvertGraph {
            get {
                return ResourceManager.GetString("String_FinishConvertGraph", resourceCulture);
            }
        }
        internal static string String_FinishDelete {
            get {
                return ResourceManager.GetString("String_FinishDelete", resourceCulture);
            }
        }
        internal static string String_Finished {
            get {
                return ResourceManager.GetString("String_Finished", resourceCulture);
            }
        }
        internal static string String_FinishedFormatBrush {
            get {
                return ResourceManager.GetString("String_FinishedFormatBrush", resourceCulture);
            }
        }
        internal static string String_FinishExit {
            get {
                return ResourceManager.GetString("String_FinishExit", resourceCulture);
            }
        }
        internal static string String_FinishInteractiveSpatialQuerySumTime {
            get {
                return ResourceManager.GetString("String_FinishInteractiveSpatialQuerySumTime", resourceCulture);
            }
        }
        internal static string String_FinishMergeSumTime {
            get {
                return ResourceManager.GetString("String_FinishMergeSumTime", resourceCulture);
            }
        }
        internal static string String_FinishOverLayerAnalysesSumTime {
            get {
                return ResourceManager.GetString("String_FinishOverLayerAnalysesSumTime", resourceCulture);
            }
        }
        internal static string String_FinishRefresh {
            get {
                return ResourceManager.GetString("String_FinishRefresh", resourceCulture);
            }
        }
        internal static string String_FinishSpatialQuerySumTime {
            get {
                return ResourceManager.GetString("String_FinishSpatialQuerySumTime", resourceCulture);
            }
        }
        internal static string String_FirstStandardLatitude {
            get {
                return ResourceManager.GetString("String_FirstStandardLatitude", resourceCulture);
            }
        }
        internal static string String_FlatHead {
            get {
                return ResourceManager.GetString("String_FlatHead", resourceCulture);
            }
        }
        internal static string String_Flattening {
            get {
                return ResourceManager.GetString("String_Flattening", resourceCulture);
            }
        }
        internal static string String_FldComplexCondition {
            get {
                return ResourceManager.GetString("String_FldComplexCondition", resourceCulture);
            }
        }
        internal static string String_Font {
            get {
                return ResourceManager.GetString("String_Font", resourceCulture);
            }
        }
        internal static string String_FontCode {
            get {
                return ResourceManager.GetString("String_FontCode", resourceCulture);
            }
        }
        internal static string String_FontHeight {
            get {
                return ResourceManager.GetString("String_FontHeight", resourceCulture);
            }
        }
        internal static string String_FontLibrary {
            get {
                return ResourceManager.GetString("String_FontLibrary", resourceCulture);
            }
        }
        internal static string String_FontName {
            get {
                return ResourceManager.GetString("String_FontName", resourceCulture);
            }
        }
        internal static string String_FontNo {
            get {
                return ResourceManager.GetString("String_FontNo", resourceCulture);
            }
        }
        internal static string String_FontNumber {
            get {
                return ResourceManager.GetString("String_FontNumber", resourceCulture);
            }
        }
        internal static string String_FontStyle {
            get {
                return ResourceManager.GetString("String_FontStyle", resourceCulture);
            }
        }
        internal static string String_FontWidth {
            get {
                return ResourceManager.GetString("String_FontWidth", resourceCulture);
            }
        }
        internal static string String_Foot {
            get {
                return ResourceManager.GetString("String_Foot", resourceCulture);
            }
        }
        internal static string String_FormatBrush {
            get {
                return ResourceManager.GetString("String_FormatBrush", resourceCulture);
            }
        }
        internal static string String_FormatBrushOption {
            get {
                return ResourceManager.GetString("String_FormatBrushOption", resourceCulture);
            }
        }
        internal static string String_FormatOption {
            get {
                return ResourceManager.GetString("String_FormatOption", resourceCulture);
            }
        }
        internal static string String_FormofManifestation {
            get {
                return ResourceManager.GetString("String_FormofManifestation", resourceCulture);
            }
        }
        internal static string String_ForQuantity {
            get {
                return ResourceManager.GetString("String_ForQuantity", resourceCulture);
            }
        }
        internal static string String_FourColorTheme {
            get {
                return ResourceManager.GetString("String_FourColorTheme", resourceCulture);
            }
        }
        internal static string String_FrameLinkEdge {
            get {
                return ResourceManager.GetString("String_FrameLinkEdge", resourceCulture);
            }
        }
        internal static string String_FrameNoError {
            get {
                return ResourceManager.GetString("String_FrameNoError", resourceCulture);
            }
        }
        internal static string String_FromNotBigTo {
            get {
                return ResourceManager.GetString("String_FromNotBigTo", resourceCulture);
            }
        }
        internal static string String_FullLineGradual {
            get {
                return ResourceManager.GetString("String_FullLineGradual", resourceCulture);
            }
        }
        internal static string String_Gather {
            get {
                return ResourceManager.GetString("String_Gather", resourceCulture);
            }
        }
        internal static string String_GatherFailResult {
            get {
                return ResourceManager.GetString("String_GatherFailResult", resourceCulture);
            }
        }
        internal static string String_GatherSuccessResult {
            get {
                return ResourceManager.GetString("String_GatherSuccessResult", resourceCulture);
            }
        }
        internal static string String_GCPFilter {
            get {
                return ResourceManager.GetString("String_GCPFilter", resourceCulture);
            }
        }
        internal static string String_GDBDatasFilter {
            get {
                return ResourceManager.GetString("String_GDBDatasFilter", resourceCulture);
            }
        }
        internal static string String_GDBPathNotEmpty {
            get {
                return ResourceManager.GetString("String_GDBPathNotEmpty", resourceCulture);
            }
        }
        internal static string String_Gen3DDataCache {
            get {
                return ResourceManager.GetString("String_Gen3DDataCache", resourceCulture);
            }
        }
        internal static string String_Gen3DDataCacheSuccessfully {
            get {
                return ResourceManager.GetString("String_Gen3DDataCacheSuccessfully", resourceCulture);
            }
        }
        internal static string String_GenAnnByPntAtt {
            get {
                return ResourceManager.GetString("String_GenAnnByPntAtt", resourceCulture);
            }
        }
        internal static string String_GeneralMode {
            get {
                return ResourceManager.GetString("String_GeneralMode", resourceCulture);
            }
        }
        internal static string String_Generate {
            get {
                return ResourceManager.GetString("String_Generate", resourceCulture);
            }
        }
        internal static string String_GenerateDataNow {
            get {
                return ResourceManager.GetString("String_GenerateDataNow", resourceCulture);
            }
        }
        internal static string String_GeneratePointLayer {
            get {
                return ResourceManager.GetString("String_GeneratePointLayer", resourceCulture);
            }
        }
        internal static string String_GenPointFileByAnn {
            get {
                return ResourceManager.GetString("String_GenPointFileByAnn", resourceCulture);
            }
        }
        internal static string String_GeographicCoordinate {
            get {
                return ResourceManager.GetString("String_GeographicCoordinate", resourceCulture);
            }
        }
        internal static string String_GeographicCoorSysBjDeg {
            get {
                return ResourceManager.GetString("String_GeographicCoorSysBjDeg", resourceCulture);
            }
        }
        internal static string String_GeomInfoCheck {
            get {
                return ResourceManager.GetString("String_GeomInfoCheck", resourceCulture);
            }
        }
        internal static string String_GetRecordsetFailed {
            get {
                return ResourceManager.GetString("String_GetRecordsetFailed", resourceCulture);
            }
        }
        internal static string String_GetSourRecordsFailed {
            get {
                return ResourceManager.GetString("String_GetSourRecordsFailed", resourceCulture);
            }
        }
        internal static string String_GoOnAddNodeOnLine {
            get {
                return ResourceManager.GetString("String_GoOnAddNodeOnLine", resourceCulture);
            }
        }
        internal static string String_GoOnAddNodeToRegBoundary {
            get {
                return ResourceManager.GetString("String_GoOnAddNodeToRegBoundary", resourceCulture);
            }
        }
        internal static string String_GoOnCutPntOnTgtLine {
            get {
                return ResourceManager.GetString("String_GoOnCutPntOnTgtLine", resourceCulture);
            }
        }
        internal static string String_GoOnDragLinItem {
            get {
                return ResourceManager.GetString("String_GoOnDragLinItem", resourceCulture);
            }
        }
        internal static string String_GoOnDragRegItem {
            get {
                return ResourceManager.GetString("String_GoOnDragRegItem", resourceCulture);
            }
        }
        internal static string String_GoOnInputPnt {
            get {
                return ResourceManager.GetString("String_GoOnInputPnt", resourceCulture);
            }
        }
        internal static string String_GoOnPressLeftMouseMoveLine {
            get {
                return ResourceManager.GetString("String_GoOnPressLeftMouseMoveLine", resourceCulture);
            }
        }
        internal static string String_GoOnSelectANodeOnLneToDel {
            get {
                return ResourceManager.GetString("String_GoOnSelectANodeOnLneToDel", resourceCulture);
            }
        }
        internal static string String_GoOnSelectANodeRegBoundaryDelete {
            get {
                return ResourceManager.GetString("String_GoOnSelectANodeRegBoundaryDelete", resourceCulture);
            }
        }
        internal static string String_GoOnSelectNodeToDrag {
            get {
                return ResourceManager.GetString("String_GoOnSelectNodeToDrag", resourceCulture);
            }
        }
        internal static string String_GoOnSelectOtherLneToConnect {
            get {
                return ResourceManager.GetString("String_GoOnSelectOtherLneToConnect", resourceCulture);
            }
        }
        internal static string String_GradientAngle {
            get {
                return ResourceManager.GetString("String_GradientAngle", resourceCulture);
            }
        }
        internal static string String_GradualLine {
            get {
                return ResourceManager.GetString("String_GradualLine", resourceCulture);
            }
        }
        internal static string String_GraduatedTheme {
            get {
                return ResourceManager.GetString("String_GraduatedTheme", resourceCulture);
            }
        }
        internal static string String_GraphicElemetAtt {
            get {
                return ResourceManager.GetString("String_GraphicElemetAtt", resourceCulture);
            }
        }
        internal static string String_GraphParams {
            get {
                return ResourceManager.GetString("String_GraphParams", resourceCulture);
            }
        }
        internal static string String_GroupName {
            get {
                return ResourceManager.GetString("String_GroupName", resourceCulture);
            }
        }
        internal static string String_GTNotSame {
            get {
                return ResourceManager.GetString("String_GTNotSame", resourceCulture);
            }
        }
        internal static string String_HangingArc {
            get {
                return ResourceManager.GetString("String_HangingArc", resourceCulture);
            }
        }
        internal static string String_HasDependsDelError {
            get {
                return ResourceManager.GetString("String_HasDependsDelError", resourceCulture);
            }
        }
        internal static string String_HasExisted {
            get {
                return ResourceManager.GetString("String_HasExisted", resourceCulture);
            }
        }
        internal static string String_HasExistedJudge1 {
            get {
                return ResourceManager.GetString("String_HasExistedJudge1", resourceCulture);
            }
        }
        internal static string String_HasExistedJudge2 {
            get {
                return ResourceManager.GetString("String_HasExistedJudge2", resourceCulture);
            }
        }
        internal static string String_HasFieldNutNull {
            get {
                return ResourceManager.GetString("String_HasFieldNutNull", resourceCulture);
            }
        }
        internal static string String_HasSameNamedFields {
            get {
                return ResourceManager.GetString("String_HasSameNamedFields", resourceCulture);
            }
        }
        internal static string String_HasXDots {
            get {
                return ResourceManager.GetString("String_HasXDots", resourceCulture);
            }
        }
        internal static string String_HaveNoSegmentation {
            get {
                return ResourceManager.GetString("String_HaveNoSegmentation", resourceCulture);
            }
        }
        internal static string String_Height {
            get {
                return ResourceManager.GetString("String_Height", resourceCulture);
            }
        }
        internal static string String_HeightAndWidth {
            get {
                return ResourceManager.GetString("String_HeightAndWidth", resourceCulture);
            }
        }
        internal static string String_HeightTakeValue {
            get {
                return ResourceManager.GetString("String_HeightTakeValue", resourceCulture);
            }
        }
        internal static string String_Help {
            get {
                return ResourceManager.GetString("String_Help", resourceCulture);
            }
        }
        internal static string String_HighlighteEffect {
            get {
                return ResourceManager.GetString("String_HighlighteEffect", resourceCulture);
            }
        }
        internal static string String_HighPrecisionField {
            get {
                return ResourceManager.GetString("String_HighPrecisionField", resourceCulture);
            }
        }
        internal static string String_Histogram {
            get {
                return ResourceManager.GetString("String_Histogram", resourceCulture);
            }
        }
        internal static string String_Hollow {
            get {
                return ResourceManager.GetString("String_Hollow", resourceCulture);
            }
        }
        internal static string String_HollowCircle {
            get {
                return ResourceManager.GetString("String_HollowCircle", resourceCulture);
            }
        }
        internal static string String_Horizontal {
            get {
                return ResourceManager.GetString("String_Horizontal", resourceCulture);
            }
        }
        internal static string String_HorizontalAlign {
            get {
                return ResourceManager.GetString("String_HorizontalAlign", resourceCulture);
            }
        }
        internal static string String_HorizontalAlignBottom {
            get {
                return ResourceManager.GetString("String_HorizontalAlignBottom", resourceCulture);
            }
        }
        internal static string String_HorizontalAlignTop {
            get {
                return ResourceManager.GetString("String_HorizontalAlignTop", resourceCulture);
            }
        }
        internal static string String_HorizontalCoordIncorrect {
            get {
                return ResourceManager.GetString("String_HorizontalCoordIncorrect", resourceCulture);
            }
        }
        internal static string String_HorizontalScale {
            get {
                return ResourceManager.GetString("String_HorizontalScale", resourceCulture);
            }
        }
        internal static string String_Hour {
            get {
                return ResourceManager.GetString("String_Hour", resourceCulture);
            }
        }
        internal static string String_IllegalCoord {
            get {
                return ResourceManager.GetString("String_IllegalCoord", resourceCulture);
            }
        }
        internal static string String_ImageFile {
            get {
                return ResourceManager.GetString("String_ImageFile", resourceCulture);
            }
        }
        internal static string String_ImageMustLess500M {
            get {
                return ResourceManager.GetString("String_ImageMustLess500M", resourceCulture);
            }
        }
        internal static string String_ImportFailed {
            get {
                return ResourceManager.GetString("String_ImportFailed", resourceCulture);
            }
        }
        internal static string String_ImportFileNotMoreThan64K {
            get {
                return ResourceManager.GetString("String_ImportFileNotMoreThan64K", resourceCulture);
            }
        }
        internal static string String_ImportTheme {
            get {
                return ResourceManager.GetString("String_ImportTheme", resourceCulture);
            }
        }
        internal static string String_In {
            get {
                return ResourceManager.GetString("String_In", resourceCulture);
            }
        }
        internal static string String_Inch {
            get {
                return ResourceManager.GetString("String_Inch", resourceCulture);
            }
        }
        internal static string String_InEmptyAndOutOrig {
            get {
                return ResourceManager.GetString("String_InEmptyAndOutOrig", resourceCulture);
            }
        }
        internal static string String_InfoNumberNotEditable {
            get {
                return ResourceManager.GetString("String_InfoNumberNotEditable", resourceCulture);
            }
        }
        internal static string String_Inner {
            get {
                return ResourceManager.GetString("String_Inner", resourceCulture);
            }
        }
        internal static string String_InOutCross {
            get {
                return ResourceManager.GetString("String_InOutCross", resourceCulture);
            }
        }
        internal static string String_InOutSep {
            get {
                return ResourceManager.GetString("String_InOutSep", resourceCulture);
            }
        }
        internal static string String_Input {
            get {
                return ResourceManager.GetString("String_Input", resourceCulture);
            }
        }
        internal static string String_InputAbsoluteCoordinatePoint {
            get {
                return ResourceManager.GetString("String_InputAbsoluteCoordinatePoint", resourceCulture);
            }
        }
        internal static string String_InputAnnContinue {
            get {
                return ResourceManager.GetString("String_InputAnnContinue", resourceCulture);
            }
        }
        internal static string String_InputAnnOnClick {
            get {
                return ResourceManager.GetString("String_InputAnnOnClick", resourceCulture);
            }
        }
        internal static string String_InputAnnotation {
            get {
                return ResourceManager.GetString("String_InputAnnotation", resourceCulture);
            }
        }
        internal static string String_InputArc {
            get {
                return ResourceManager.GetString("String_InputArc", resourceCulture);
            }
        }
        internal static string String_InputCenterCircleRegion {
            get {
                return ResourceManager.GetString("String_InputCenterCircleRegion", resourceCulture);
            }
        }
        internal static string String_InputCircleInRegion {
            get {
                return ResourceManager.GetString("String_InputCircleInRegion", resourceCulture);
            }
        }
        internal static string String_InputCircleOutRegion {
            get {
                return ResourceManager.GetString("String_InputCircleOutRegion", resourceCulture);
            }
        }
        internal static string String_InputCircumscribedTriangleFirstPnt {
            get {
                return ResourceManager.GetString("String_InputCircumscribedTriangleFirstPnt", resourceCulture);
            }
        }
        internal static string String_InputCircumscribedTriangleSecondPnt {
            get {
                return ResourceManager.GetString("String_InputCircumscribedTriangleSecondPnt", resourceCulture);
            }
        }
        internal static string String_InputCircumscribedTriangleThirdPnt {
            get {
                return ResourceManager.GetString("String_InputCircumscribedTriangleThirdPnt", resourceCulture);
            }
        }
        internal static string String_InputClassName {
            get {
                return ResourceManager.GetString("String_InputClassName", resourceCulture);
            }
        }
        internal static string String_InputCoordinate {
            get {
                return ResourceManager.GetString("String_InputCoordinate", resourceCulture);
            }
        }
        internal static string String_InputCoordinateInDot {
            get {
                return ResourceManager.GetString("String_InputCoordinateInDot", resourceCulture);
            }
        }
        internal static string String_InputCorrectValue {
            get {
                return ResourceManager.GetString("String_InputCorrectValue", resourceCulture);
            }
        }
        internal static string String_InputCorrExp {
            get {
                return ResourceManager.GetString("String_InputCorrExp", resourceCulture);
            }
        }
        internal static string String_InputDiagonalPnt {
            get {
                return ResourceManager.GetString("String_InputDiagonalPnt", resourceCulture);
            }
        }
        internal static string String_InputDiagonalPnt1 {
            get {
                return ResourceManager.GetString("String_InputDiagonalPnt1", resourceCulture);
            }
        }
        internal static string String_InputDotCoordinate {
            get {
                return ResourceManager.GetString("String_InputDotCoordinate", resourceCulture);
            }
        }
        internal static string String_InputEdit {
            get {
                return ResourceManager.GetString("String_InputEdit", resourceCulture);
            }
        }
        internal static string String_InputEllipseCenter {
            get {
                return ResourceManager.GetString("String_InputEllipseCenter", resourceCulture);
            }
        }
        internal static string String_InputEllipseRegion {
            get {
                return ResourceManager.GetString("String_InputEllipseRegion", resourceCulture);
            }
        }
        internal static string String_InputExistID {
            get {
                return ResourceManager.GetString("String_InputExistID", resourceCulture);
            }
        }
        internal static string String_InputFirstPnt {
            get {
                return ResourceManager.GetString("String_InputFirstPnt", resourceCulture);
            }
        }
        internal static string String_InputFirstPntInLargeRegion {
            get {
                return ResourceManager.GetString("String_InputFirstPntInLargeRegion", resourceCulture);
            }
        }
        internal static string String_InputFirstPntOnClick {
            get {
                return ResourceManager.GetString("String_InputFirstPntOnClick", resourceCulture);
            }
        }
        internal static string String_InputFourthPoint {
            get {
                return ResourceManager.GetString("String_InputFourthPoint", resourceCulture);
            }
        }
        internal static string String_InputInscribedTriangleFirstPnt {
            get {
                return ResourceManager.GetString("String_InputInscribedTriangleFirstPnt", resourceCulture);
            }
        }
        internal static string String_InputInscribedTriangleSecondPnt {
            get {
                return ResourceManager.GetString("String_InputInscribedTriangleSecondPnt", resourceCulture);
            }
        }
        internal static string String_InputInscribedTriangleThirdPnt {
            get {
                return ResourceManager.GetString("String_InputInscribedTriangleThirdPnt", resourceCulture);
            }
        }
        internal static string String_InputLayerFrtDataNullCheck {
            get {
                return ResourceManager.GetString("String_InputLayerFrtDataNullCheck", resourceCulture);
            }
        }
        internal static string String_InputLayerFrtNullSelect {
            get {
                return ResourceManager.GetString("String_InputLayerFrtNullSelect", resourceCulture);
            }
        }
        internal static string String_InputLayerSndDataNullCheck {
            get {
                return ResourceManager.GetString("String_InputLayerSndDataNullCheck", resourceCulture);
            }
        }
        internal static string String_InputLayerSndNullSelect {
            get {
                return ResourceManager.GetString("String_InputLayerSndNullSelect", resourceCulture);
            }
        }
        internal static string String_InputLength {
            get {
                return ResourceManager.GetString("String_InputLength", resourceCulture);
            }
        }
        internal static string String_InputLine {
            get {
                return ResourceManager.GetString("String_InputLine", resourceCulture);
            }
        }
        internal static string String_InputLineTopoToReg {
            get {
                return ResourceManager.GetString("String_InputLineTopoToReg", resourceCulture);
            }
        }
        internal static string String_InputNextPnt {
            get {
                return ResourceManager.GetString("String_InputNextPnt", resourceCulture);
            }
        }
        internal static string String_InputNextPntInLargeRegion {
            get {
                return ResourceManager.GetString("String_InputNextPntInLargeRegion", resourceCulture);
            }
        }
        internal static string String_InputNullDataCheck {
            get {
                return ResourceManager.GetString("String_InputNullDataCheck", resourceCulture);
            }
        }
        internal static string String_InputPnt {
            get {
                return ResourceManager.GetString("String_InputPnt", resourceCulture);
            }
        }
        internal static string String_InputPntContinue {
            get {
                return ResourceManager.GetString("String_InputPntContinue", resourceCulture);
            }
        }
        internal static string String_InputPntOnClick {
            get {
                return ResourceManager.GetString("String_InputPntOnClick", resourceCulture);
            }
        }
        internal static string String_InputPointAndAnn {
            get {
                return ResourceManager.GetString("String_InputPointAndAnn", resourceCulture);
            }
        }
        internal static string String_InputPointSymbol {
            get {
                return ResourceManager.GetString("String_InputPointSymbol", resourceCulture);
            }
        }
        internal static string String_InputPrompt {
            get {
                return ResourceManager.GetString("String_InputPrompt", resourceCulture);
            }
        }
        internal static string String_InputRadius {
            get {
                return ResourceManager.GetString("String_InputRadius", resourceCulture);
            }
        }
        internal static string String_InputRadiusStep {
            get {
                return ResourceManager.GetString("String_InputRadiusStep", resourceCulture);
            }
        }
        internal static string String_InputRandomRegion {
            get {
                return ResourceManager.GetString("String_InputRandomRegion", resourceCulture);
            }
        }
        internal static string String_InputRegion {
            get {
                return ResourceManager.GetString("String_InputRegion", resourceCulture);
            }
        }
        internal static string String_InputRelativeCoordinatePoint {
            get {
                return ResourceManager.GetString("String_InputRelativeCoordinatePoint", resourceCulture);
            }
        }
        internal static string String_InputResultClsPath {
            get {
                return ResourceManager.GetString("String_InputResultClsPath", resourceCulture);
            }
        }
        internal static string String_InputResultDirectory {
            get {
                return ResourceManager.GetString("String_InputResultDirectory", resourceCulture);
            }
        }
        internal static string String_InputResultDirectory1 {
            get {
                return ResourceManager.GetString("String_InputResultDirectory1", resourceCulture);
            }
        }
        internal static string String_InputRightLayerNum {
            get {
                return ResourceManager.GetString("String_InputRightLayerNum", resourceCulture);
            }
        }
        internal static string String_InputSecondPnt {
            get {
                return ResourceManager.GetString("String_InputSecondPnt", resourceCulture);
            }
        }
        internal static string String_InputSecondPntInLargeRegion {
            get {
                return ResourceManager.GetString("String_InputSecondPntInLargeRegion", resourceCulture);
            }
        }
        internal static string String_InputSmoothRegion {
            get {
                return ResourceManager.GetString("String_InputSmoothRegion", resourceCulture);
            }
        }
        internal static string String_InputTextAnn {
            get {
                return ResourceManager.GetString("String_InputTextAnn", resourceCulture);
            }
        }
        internal static string String_InputTheCentreOfACircle {
            get {
                return ResourceManager.GetString("String_InputTheCentreOfACircle", resourceCulture);
            }
        }
        internal static string String_InputThirdPnt {
            get {
                return ResourceManager.GetString("String_InputThirdPnt", resourceCulture);
            }
        }
        internal static string String_InputThirdPntInLargeRegion {
            get {
                return ResourceManager.GetString("String_InputThirdPntInLargeRegion", resourceCulture);
            }
        }
        internal static string String_InputToleranceRadius {
            get {
                return ResourceManager.GetString("String_InputToleranceRadius", resourceCulture);
            }
        }
        internal static string String_InputValidCoordinate {
            get {
                return ResourceManager.GetString("String_InputValidCoordinate", resourceCulture);
            }
        }
        internal static string String_InputValuableNum {
            get {
                return ResourceManager.GetString("String_InputValuableNum", resourceCulture);
            }
        }
        internal static string String_InscribedCircleLine {
            get {
                return ResourceManager.GetString("String_InscribedCircleLine", resourceCulture);
            }
        }
        internal static string String_InscribedCircleRegion {
            get {
                return ResourceManager.GetString("String_InscribedCircleRegion", resourceCulture);
            }
        }
        internal static string String_InsertDot {
            get {
                return ResourceManager.GetString("String_InsertDot", resourceCulture);
            }
        }
        internal static string String_InsertFailed {
            get {
                return ResourceManager.GetString("String_InsertFailed", resourceCulture);
            }
        }
        internal static string String_InstantMap {
            get {
                return ResourceManager.GetString("String_InstantMap", resourceCulture);
            }
        }
    }
}
