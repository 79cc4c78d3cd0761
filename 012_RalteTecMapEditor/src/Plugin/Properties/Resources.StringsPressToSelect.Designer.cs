namespace RalteTec.MapEditor.Plugin.Properties {
    internal partial class Resources {

        internal static string String_PressLButtonToMove {
            get {
                return ResourceManager.GetString("String_PressLButtonToMove", resourceCulture);
            }
        }

        internal static string String_Preview {
            get {
                return ResourceManager.GetString("String_Preview", resourceCulture);
            }
        }

        internal static string String_PrimeMeridian {
            get {
                return ResourceManager.GetString("String_PrimeMeridian", resourceCulture);
            }
        }

        internal static string String_Print {
            get {
                return ResourceManager.GetString("String_Print", resourceCulture);
            }
        }

        internal static string String_PrintPreview {
            get {
                return ResourceManager.GetString("String_PrintPreview", resourceCulture);
            }
        }

        internal static string String_Process {
            get {
                return ResourceManager.GetString("String_Process", resourceCulture);
            }
        }

        internal static string String_ProcessInvalidPart {
            get {
                return ResourceManager.GetString("String_ProcessInvalidPart", resourceCulture);
            }
        }

        internal static string String_Progress {
            get {
                return ResourceManager.GetString("String_Progress", resourceCulture);
            }
        }

        internal static string String_Project {
            get {
                return ResourceManager.GetString("String_Project", resourceCulture);
            }
        }

        internal static string String_ProjectCut {
            get {
                return ResourceManager.GetString("String_ProjectCut", resourceCulture);
            }
        }

        internal static string String_ProjectionCenterLatitude {
            get {
                return ResourceManager.GetString("String_ProjectionCenterLatitude", resourceCulture);
            }
        }

        internal static string String_ProjectionCenterScaleFactor {
            get {
                return ResourceManager.GetString("String_ProjectionCenterScaleFactor", resourceCulture);
            }
        }

        internal static string String_ProjectionFalseEasting {
            get {
                return ResourceManager.GetString("String_ProjectionFalseEasting", resourceCulture);
            }
        }

        internal static string String_ProjectionFalseNorthing {
            get {
                return ResourceManager.GetString("String_ProjectionFalseNorthing", resourceCulture);
            }
        }

        internal static string String_ProjectionType {
            get {
                return ResourceManager.GetString("String_ProjectionType", resourceCulture);
            }
        }

        internal static string String_ProjectProgressBar {
            get {
                return ResourceManager.GetString("String_ProjectProgressBar", resourceCulture);
            }
        }

        internal static string String_ProjectTransformation {
            get {
                return ResourceManager.GetString("String_ProjectTransformation", resourceCulture);
            }
        }

        internal static string String_ProjectWrong {
            get {
                return ResourceManager.GetString("String_ProjectWrong", resourceCulture);
            }
        }

        internal static string String_ProjErrorInfo {
            get {
                return ResourceManager.GetString("String_ProjErrorInfo", resourceCulture);
            }
        }

        internal static string String_ProjPlaneArea {
            get {
                return ResourceManager.GetString("String_ProjPlaneArea", resourceCulture);
            }
        }

        internal static string String_Prompt {
            get {
                return ResourceManager.GetString("String_Prompt", resourceCulture);
            }
        }

        internal static string String_PromptNameLength {
            get {
                return ResourceManager.GetString("String_PromptNameLength", resourceCulture);
            }
        }

        internal static string String_Property {
            get {
                return ResourceManager.GetString("String_Property", resourceCulture);
            }
        }

        internal static string String_PropertyWindowPopuped {
            get {
                return ResourceManager.GetString("String_PropertyWindowPopuped", resourceCulture);
            }
        }

        internal static string String_ProvideKindsSC {
            get {
                return ResourceManager.GetString("String_ProvideKindsSC", resourceCulture);
            }
        }

        internal static string String_QuantitativelyAnalysis {
            get {
                return ResourceManager.GetString("String_QuantitativelyAnalysis", resourceCulture);
            }
        }

        internal static string String_QueryFailed {
            get {
                return ResourceManager.GetString("String_QueryFailed", resourceCulture);
            }
        }

        internal static string String_QueryRate {
            get {
                return ResourceManager.GetString("String_QueryRate", resourceCulture);
            }
        }

        internal static string String_QueryResult {
            get {
                return ResourceManager.GetString("String_QueryResult", resourceCulture);
            }
        }

        internal static string String_QuickMap {
            get {
                return ResourceManager.GetString("String_QuickMap", resourceCulture);
            }
        }

        internal static string String_Radian {
            get {
                return ResourceManager.GetString("String_Radian", resourceCulture);
            }
        }

        internal static string String_RadianUnit {
            get {
                return ResourceManager.GetString("String_RadianUnit", resourceCulture);
            }
        }

        internal static string String_Radius {
            get {
                return ResourceManager.GetString("String_Radius", resourceCulture);
            }
        }

        internal static string String_RadiusLength {
            get {
                return ResourceManager.GetString("String_RadiusLength", resourceCulture);
            }
        }

        internal static string String_RandomLin {
            get {
                return ResourceManager.GetString("String_RandomLin", resourceCulture);
            }
        }

        internal static string String_RandomReg {
            get {
                return ResourceManager.GetString("String_RandomReg", resourceCulture);
            }
        }

        internal static string String_RandomTheme {
            get {
                return ResourceManager.GetString("String_RandomTheme", resourceCulture);
            }
        }

        internal static string String_RangeAndUnit {
            get {
                return ResourceManager.GetString("String_RangeAndUnit", resourceCulture);
            }
        }

        internal static string String_RangeOfSRSInvalid {
            get {
                return ResourceManager.GetString("String_RangeOfSRSInvalid", resourceCulture);
            }
        }

        internal static string String_RarefyLine {
            get {
                return ResourceManager.GetString("String_RarefyLine", resourceCulture);
            }
        }

        internal static string String_RasFile {
            get {
                return ResourceManager.GetString("String_RasFile", resourceCulture);
            }
        }

        internal static string String_RasRGBTheme {
            get {
                return ResourceManager.GetString("String_RasRGBTheme", resourceCulture);
            }
        }

        internal static string String_RasterCatalog {
            get {
                return ResourceManager.GetString("String_RasterCatalog", resourceCulture);
            }
        }

        internal static string String_RasterDataSet {
            get {
                return ResourceManager.GetString("String_RasterDataSet", resourceCulture);
            }
        }

        internal static string String_RasterFile {
            get {
                return ResourceManager.GetString("String_RasterFile", resourceCulture);
            }
        }

        internal static string String_RasterSymbol {
            get {
                return ResourceManager.GetString("String_RasterSymbol", resourceCulture);
            }
        }

        internal static string String_Ready {
            get {
                return ResourceManager.GetString("String_Ready", resourceCulture);
            }
        }

        internal static string String_ReBuildAllReg {
            get {
                return ResourceManager.GetString("String_ReBuildAllReg", resourceCulture);
            }
        }

        internal static string String_RebuildArea {
            get {
                return ResourceManager.GetString("String_RebuildArea", resourceCulture);
            }
        }

        internal static string String_RebuildAreaFailed {
            get {
                return ResourceManager.GetString("String_RebuildAreaFailed", resourceCulture);
            }
        }

        internal static string String_RebuildAreaSucceed {
            get {
                return ResourceManager.GetString("String_RebuildAreaSucceed", resourceCulture);
            }
        }

        internal static string String_RebuildLenFailed {
            get {
                return ResourceManager.GetString("String_RebuildLenFailed", resourceCulture);
            }
        }

        internal static string String_RebuildLength {
            get {
                return ResourceManager.GetString("String_RebuildLength", resourceCulture);
            }
        }

        internal static string String_RebuildLenSucceed {
            get {
                return ResourceManager.GetString("String_RebuildLenSucceed", resourceCulture);
            }
        }

        internal static string String_ReBuildReg {
            get {
                return ResourceManager.GetString("String_ReBuildReg", resourceCulture);
            }
        }

        internal static string String_RecordsCount {
            get {
                return ResourceManager.GetString("String_RecordsCount", resourceCulture);
            }
        }

        internal static string String_Rect {
            get {
                return ResourceManager.GetString("String_Rect", resourceCulture);
            }
        }

        internal static string String_Rectangle {
            get {
                return ResourceManager.GetString("String_Rectangle", resourceCulture);
            }
        }

        internal static string String_RectangleRegion {
            get {
                return ResourceManager.GetString("String_RectangleRegion", resourceCulture);
            }
        }

        internal static string String_RectangularGradient {
            get {
                return ResourceManager.GetString("String_RectangularGradient", resourceCulture);
            }
        }

        internal static string String_RectangularLenWid {
            get {
                return ResourceManager.GetString("String_RectangularLenWid", resourceCulture);
            }
        }

        internal static string String_RectLengthMustPlus {
            get {
                return ResourceManager.GetString("String_RectLengthMustPlus", resourceCulture);
            }
        }

        internal static string String_RectLengthWidth {
            get {
                return ResourceManager.GetString("String_RectLengthWidth", resourceCulture);
            }
        }

        internal static string String_RectQuickMap {
            get {
                return ResourceManager.GetString("String_RectQuickMap", resourceCulture);
            }
        }

        internal static string String_RectRegion {
            get {
                return ResourceManager.GetString("String_RectRegion", resourceCulture);
            }
        }

        internal static string String_RectToMap {
            get {
                return ResourceManager.GetString("String_RectToMap", resourceCulture);
            }
        }

        internal static string String_RectWidthMustPlus {
            get {
                return ResourceManager.GetString("String_RectWidthMustPlus", resourceCulture);
            }
        }

        internal static string String_Redo {
            get {
                return ResourceManager.GetString("String_Redo", resourceCulture);
            }
        }

        internal static string String_ReduceMustPlus {
            get {
                return ResourceManager.GetString("String_ReduceMustPlus", resourceCulture);
            }
        }

        internal static string String_ReduceNotLarge {
            get {
                return ResourceManager.GetString("String_ReduceNotLarge", resourceCulture);
            }
        }

        internal static string String_ReflectRecord {
            get {
                return ResourceManager.GetString("String_ReflectRecord", resourceCulture);
            }
        }

        internal static string String_Refresh {
            get {
                return ResourceManager.GetString("String_Refresh", resourceCulture);
            }
        }

        internal static string String_RegEdgeEdit {
            get {
                return ResourceManager.GetString("String_RegEdgeEdit", resourceCulture);
            }
        }

        internal static string String_RegFiles {
            get {
                return ResourceManager.GetString("String_RegFiles", resourceCulture);
            }
        }

        internal static string String_Region {
            get {
                return ResourceManager.GetString("String_Region", resourceCulture);
            }
        }

        internal static string String_RegionBoundaryAddPoint {
            get {
                return ResourceManager.GetString("String_RegionBoundaryAddPoint", resourceCulture);
            }
        }

        internal static string String_RegionBoundaryDeletePoint {
            get {
                return ResourceManager.GetString("String_RegionBoundaryDeletePoint", resourceCulture);
            }
        }

        internal static string String_RegionBoundaryMovePoint {
            get {
                return ResourceManager.GetString("String_RegionBoundaryMovePoint", resourceCulture);
            }
        }

        internal static string String_RegionBoundarySimplify {
            get {
                return ResourceManager.GetString("String_RegionBoundarySimplify", resourceCulture);
            }
        }

        internal static string String_RegionBoundarySmooth {
            get {
                return ResourceManager.GetString("String_RegionBoundarySmooth", resourceCulture);
            }
        }

        internal static string String_RegionBoundarytoLine {
            get {
                return ResourceManager.GetString("String_RegionBoundarytoLine", resourceCulture);
            }
        }

        internal static string String_RegionChink {
            get {
                return ResourceManager.GetString("String_RegionChink", resourceCulture);
            }
        }

        internal static string String_RegionEdit {
            get {
                return ResourceManager.GetString("String_RegionEdit", resourceCulture);
            }
        }

        internal static string String_RegionEditParam {
            get {
                return ResourceManager.GetString("String_RegionEditParam", resourceCulture);
            }
        }

        internal static string String_RegionEditToolbar {
            get {
                return ResourceManager.GetString("String_RegionEditToolbar", resourceCulture);
            }
        }

        internal static string String_RegionEditTools {
            get {
                return ResourceManager.GetString("String_RegionEditTools", resourceCulture);
            }
        }

        internal static string String_RegionElement {
            get {
                return ResourceManager.GetString("String_RegionElement", resourceCulture);
            }
        }

        internal static string String_RegionFileCut {
            get {
                return ResourceManager.GetString("String_RegionFileCut", resourceCulture);
            }
        }

        internal static string String_RegionInfoSetting {
            get {
                return ResourceManager.GetString("String_RegionInfoSetting", resourceCulture);
            }
        }

        internal static string String_RegionItemParam {
            get {
                return ResourceManager.GetString("String_RegionItemParam", resourceCulture);
            }
        }

        internal static string String_RegionLayer {
            get {
                return ResourceManager.GetString("String_RegionLayer", resourceCulture);
            }
        }

        internal static string String_RegionsUpdate {
            get {
                return ResourceManager.GetString("String_RegionsUpdate", resourceCulture);
            }
        }

        internal static string String_RegionToLineFaild {
            get {
                return ResourceManager.GetString("String_RegionToLineFaild", resourceCulture);
            }
        }

        internal static string String_RegionTopologyErrorsChecking {
            get {
                return ResourceManager.GetString("String_RegionTopologyErrorsChecking", resourceCulture);
            }
        }

        internal static string String_RegionTopologyRestore {
            get {
                return ResourceManager.GetString("String_RegionTopologyRestore", resourceCulture);
            }
        }

        internal static string String_RegionWithHoles {
            get {
                return ResourceManager.GetString("String_RegionWithHoles", resourceCulture);
            }
        }

        internal static string String_RegJustFourDotsCanNotDel {
            get {
                return ResourceManager.GetString("String_RegJustFourDotsCanNotDel", resourceCulture);
            }
        }

        internal static string String_RegOverlay {
            get {
                return ResourceManager.GetString("String_RegOverlay", resourceCulture);
            }
        }

        internal static string String_RegSymbol {
            get {
                return ResourceManager.GetString("String_RegSymbol", resourceCulture);
            }
        }

        internal static string String_ReInput {
            get {
                return ResourceManager.GetString("String_ReInput", resourceCulture);
            }
        }

        internal static string String_RelateLegend {
            get {
                return ResourceManager.GetString("String_RelateLegend", resourceCulture);
            }
        }

        internal static string String_RelateLegendFirst {
            get {
                return ResourceManager.GetString("String_RelateLegendFirst", resourceCulture);
            }
        }

        internal static string String_Relation {
            get {
                return ResourceManager.GetString("String_Relation", resourceCulture);
            }
        }

        internal static string String_RelativeDirection {
            get {
                return ResourceManager.GetString("String_RelativeDirection", resourceCulture);
            }
        }

        internal static string String_RelativeDirectionAngle {
            get {
                return ResourceManager.GetString("String_RelativeDirectionAngle", resourceCulture);
            }
        }

        internal static string String_RelativeDirectionAngleLength {
            get {
                return ResourceManager.GetString("String_RelativeDirectionAngleLength", resourceCulture);
            }
        }

        internal static string String_RelativeDirectionLength {
            get {
                return ResourceManager.GetString("String_RelativeDirectionLength", resourceCulture);
            }
        }

        internal static string String_RemoveMicroShortLine {
            get {
                return ResourceManager.GetString("String_RemoveMicroShortLine", resourceCulture);
            }
        }

        internal static string String_RemoveOverlayCorSelfcross {
            get {
                return ResourceManager.GetString("String_RemoveOverlayCorSelfcross", resourceCulture);
            }
        }

        internal static string String_RemoveOverlayCorSelfcrossMouse {
            get {
                return ResourceManager.GetString("String_RemoveOverlayCorSelfcrossMouse", resourceCulture);
            }
        }

        internal static string String_RemoveOverlayLine {
            get {
                return ResourceManager.GetString("String_RemoveOverlayLine", resourceCulture);
            }
        }

        internal static string String_RemoveRepeatedPoint {
            get {
                return ResourceManager.GetString("String_RemoveRepeatedPoint", resourceCulture);
            }
        }

        internal static string String_RemoveRepeatedPointAnn {
            get {
                return ResourceManager.GetString("String_RemoveRepeatedPointAnn", resourceCulture);
            }
        }

        internal static string String_RenewOneBookmark {
            get {
                return ResourceManager.GetString("String_RenewOneBookmark", resourceCulture);
            }
        }

        internal static string String_RepeatedArc {
            get {
                return ResourceManager.GetString("String_RepeatedArc", resourceCulture);
            }
        }

        internal static string String_Replace {
            get {
                return ResourceManager.GetString("String_Replace", resourceCulture);
            }
        }

        internal static string String_ReplaceAnnLayerNo {
            get {
                return ResourceManager.GetString("String_ReplaceAnnLayerNo", resourceCulture);
            }
        }

        internal static string String_ReplaceAnnotation {
            get {
                return ResourceManager.GetString("String_ReplaceAnnotation", resourceCulture);
            }
        }

        internal static string String_ReplaceLayerNo {
            get {
                return ResourceManager.GetString("String_ReplaceLayerNo", resourceCulture);
            }
        }

        internal static string String_ReplaceLine {
            get {
                return ResourceManager.GetString("String_ReplaceLine", resourceCulture);
            }
        }

        internal static string String_ReplaceLineLayerNo {
            get {
                return ResourceManager.GetString("String_ReplaceLineLayerNo", resourceCulture);
            }
        }

        internal static string String_ReplacePoint {
            get {
                return ResourceManager.GetString("String_ReplacePoint", resourceCulture);
            }
        }

        internal static string String_ReplacePointAndAnn {
            get {
                return ResourceManager.GetString("String_ReplacePointAndAnn", resourceCulture);
            }
        }

        internal static string String_ReplacePointLayerNo {
            get {
                return ResourceManager.GetString("String_ReplacePointLayerNo", resourceCulture);
            }
        }

        internal static string String_ReplaceRegion {
            get {
                return ResourceManager.GetString("String_ReplaceRegion", resourceCulture);
            }
        }

        internal static string String_ReplaceRegionLayerNo {
            get {
                return ResourceManager.GetString("String_ReplaceRegionLayerNo", resourceCulture);
            }
        }

        internal static string String_ResolveSucceed {
            get {
                return ResourceManager.GetString("String_ResolveSucceed", resourceCulture);
            }
        }

        internal static string String_ResultClsCreateFailed {
            get {
                return ResourceManager.GetString("String_ResultClsCreateFailed", resourceCulture);
            }
        }

        internal static string String_ResultName {
            get {
                return ResourceManager.GetString("String_ResultName", resourceCulture);
            }
        }

        internal static string String_RetreatPoint {
            get {
                return ResourceManager.GetString("String_RetreatPoint", resourceCulture);
            }
        }

        internal static string String_ReverseInput {
            get {
                return ResourceManager.GetString("String_ReverseInput", resourceCulture);
            }
        }

        internal static string String_RevolveLine {
            get {
                return ResourceManager.GetString("String_RevolveLine", resourceCulture);
            }
        }

        internal static string String_RGBTheme {
            get {
                return ResourceManager.GetString("String_RGBTheme", resourceCulture);
            }
        }

        internal static string String_RightAlignment {
            get {
                return ResourceManager.GetString("String_RightAlignment", resourceCulture);
            }
        }

        internal static string String_RightBottomCoordinate {
            get {
                return ResourceManager.GetString("String_RightBottomCoordinate", resourceCulture);
            }
        }

        internal static string String_RightShear {
            get {
                return ResourceManager.GetString("String_RightShear", resourceCulture);
            }
        }

        internal static string String_RightTopCoordinate {
            get {
                return ResourceManager.GetString("String_RightTopCoordinate", resourceCulture);
            }
        }

        internal static string String_RightTopDot {
            get {
                return ResourceManager.GetString("String_RightTopDot", resourceCulture);
            }
        }

        internal static string String_Ring {
            get {
                return ResourceManager.GetString("String_Ring", resourceCulture);
            }
        }

        internal static string String_RotatePointTip {
            get {
                return ResourceManager.GetString("String_RotatePointTip", resourceCulture);
            }
        }

        internal static string String_RotatePolygon {
            get {
                return ResourceManager.GetString("String_RotatePolygon", resourceCulture);
            }
        }

        internal static string String_RotationAngle {
            get {
                return ResourceManager.GetString("String_RotationAngle", resourceCulture);
            }
        }

        internal static string String_Round {
            get {
                return ResourceManager.GetString("String_Round", resourceCulture);
            }
        }

        internal static string String_RoundHead {
            get {
                return ResourceManager.GetString("String_RoundHead", resourceCulture);
            }
        }

        internal static string String_RSFCls {
            get {
                return ResourceManager.GetString("String_RSFCls", resourceCulture);
            }
        }

        internal static string String_RuleCheck {
            get {
                return ResourceManager.GetString("String_RuleCheck", resourceCulture);
            }
        }

        internal static string String_RvsSetOpposite {
            get {
                return ResourceManager.GetString("String_RvsSetOpposite", resourceCulture);
            }
        }

        internal static string String_RvsValueSet {
            get {
                return ResourceManager.GetString("String_RvsValueSet", resourceCulture);
            }
        }

        internal static string String_SameNameChange {
            get {
                return ResourceManager.GetString("String_SameNameChange", resourceCulture);
            }
        }

        internal static string String_SameNamedData {
            get {
                return ResourceManager.GetString("String_SameNamedData", resourceCulture);
            }
        }

        internal static string String_SameValue {
            get {
                return ResourceManager.GetString("String_SameValue", resourceCulture);
            }
        }

        internal static string String_SaveAnnCurrentLayer {
            get {
                return ResourceManager.GetString("String_SaveAnnCurrentLayer", resourceCulture);
            }
        }

        internal static string String_SaveAnnotation {
            get {
                return ResourceManager.GetString("String_SaveAnnotation", resourceCulture);
            }
        }

        internal static string String_SaveAsDecoration {
            get {
                return ResourceManager.GetString("String_SaveAsDecoration", resourceCulture);
            }
        }

        internal static string String_SaveCurrentLayer {
            get {
                return ResourceManager.GetString("String_SaveCurrentLayer", resourceCulture);
            }
        }

        internal static string String_SaveFollowingsToOrigDir {
            get {
                return ResourceManager.GetString("String_SaveFollowingsToOrigDir", resourceCulture);
            }
        }

        internal static string String_SaveLegendBoard {
            get {
                return ResourceManager.GetString("String_SaveLegendBoard", resourceCulture);
            }
        }

        internal static string String_SaveLine {
            get {
                return ResourceManager.GetString("String_SaveLine", resourceCulture);
            }
        }

        internal static string String_SaveLineCurrentLayer {
            get {
                return ResourceManager.GetString("String_SaveLineCurrentLayer", resourceCulture);
            }
        }

        internal static string String_SavePath {
            get {
                return ResourceManager.GetString("String_SavePath", resourceCulture);
            }
        }

        internal static string String_SavePntAnn {
            get {
                return ResourceManager.GetString("String_SavePntAnn", resourceCulture);
            }
        }

        internal static string String_SavePoint {
            get {
                return ResourceManager.GetString("String_SavePoint", resourceCulture);
            }
        }

        internal static string String_SavePointAndAnn {
            get {
                return ResourceManager.GetString("String_SavePointAndAnn", resourceCulture);
            }
        }

        internal static string String_SavePointCurrentLayer {
            get {
                return ResourceManager.GetString("String_SavePointCurrentLayer", resourceCulture);
            }
        }

        internal static string String_SaveRegineCurrentLayer {
            get {
                return ResourceManager.GetString("String_SaveRegineCurrentLayer", resourceCulture);
            }
        }

        internal static string String_SaveRegion {
            get {
                return ResourceManager.GetString("String_SaveRegion", resourceCulture);
            }
        }

        internal static string String_SavingResultName {
            get {
                return ResourceManager.GetString("String_SavingResultName", resourceCulture);
            }
        }

        internal static string String_Scale100W {
            get {
                return ResourceManager.GetString("String_Scale100W", resourceCulture);
            }
        }

        internal static string String_Scale10W {
            get {
                return ResourceManager.GetString("String_Scale10W", resourceCulture);
            }
        }

        internal static string String_Scale1W {
            get {
                return ResourceManager.GetString("String_Scale1W", resourceCulture);
            }
        }

        internal static string String_Scale25000 {
            get {
                return ResourceManager.GetString("String_Scale25000", resourceCulture);
            }
        }

        internal static string String_Scale25W {
            get {
                return ResourceManager.GetString("String_Scale25W", resourceCulture);
            }
        }

        internal static string String_Scale5000 {
            get {
                return ResourceManager.GetString("String_Scale5000", resourceCulture);
            }
        }

        internal static string String_Scale50W {
            get {
                return ResourceManager.GetString("String_Scale50W", resourceCulture);
            }
        }

        internal static string String_Scale5W {
            get {
                return ResourceManager.GetString("String_Scale5W", resourceCulture);
            }
        }

        internal static string String_ScaleUnLessZero {
            get {
                return ResourceManager.GetString("String_ScaleUnLessZero", resourceCulture);
            }
        }

        internal static string String_ScatterChart {
            get {
                return ResourceManager.GetString("String_ScatterChart", resourceCulture);
            }
        }

        internal static string String_SceneOption {
            get {
                return ResourceManager.GetString("String_SceneOption", resourceCulture);
            }
        }

        internal static string String_ScopeTheme {
            get {
                return ResourceManager.GetString("String_ScopeTheme", resourceCulture);
            }
        }

        internal static string String_Script {
            get {
                return ResourceManager.GetString("String_Script", resourceCulture);
            }
        }

        internal static string String_SeaMile {
            get {
                return ResourceManager.GetString("String_SeaMile", resourceCulture);
            }
        }

        internal static string String_SearchByClass {
            get {
                return ResourceManager.GetString("String_SearchByClass", resourceCulture);
            }
        }

        internal static string String_SearchByCMYK {
            get {
                return ResourceManager.GetString("String_SearchByCMYK", resourceCulture);
            }
        }

        internal static string String_SearchByName {
            get {
                return ResourceManager.GetString("String_SearchByName", resourceCulture);
            }
        }

        internal static string String_SearchByNo {
            get {
                return ResourceManager.GetString("String_SearchByNo", resourceCulture);
            }
        }

        internal static string String_SearchByRGB {
            get {
                return ResourceManager.GetString("String_SearchByRGB", resourceCulture);
            }
        }

        internal static string String_SearchResult {
            get {
                return ResourceManager.GetString("String_SearchResult", resourceCulture);
            }
        }

        internal static string String_Second {
            get {
                return ResourceManager.GetString("String_Second", resourceCulture);
            }
        }

        internal static string String_SecondStandardLatitude {
            get {
                return ResourceManager.GetString("String_SecondStandardLatitude", resourceCulture);
            }
        }

        internal static string String_Segment {
            get {
                return ResourceManager.GetString("String_Segment", resourceCulture);
            }
        }

        internal static string String_SegmentationForm {
            get {
                return ResourceManager.GetString("String_SegmentationForm", resourceCulture);
            }
        }

        internal static string String_SegmentationTheme {
            get {
                return ResourceManager.GetString("String_SegmentationTheme", resourceCulture);
            }
        }

        internal static string String_Segments {
            get {
                return ResourceManager.GetString("String_Segments", resourceCulture);
            }
        }

        internal static string String_SelAlignType {
            get {
                return ResourceManager.GetString("String_SelAlignType", resourceCulture);
            }
        }

        internal static string String_SelClipRegOpenFailed {
            get {
                return ResourceManager.GetString("String_SelClipRegOpenFailed", resourceCulture);
            }
        }

        internal static string String_SelCopyingItems {
            get {
                return ResourceManager.GetString("String_SelCopyingItems", resourceCulture);
            }
        }

        internal static string String_SelDataNoFields {
            get {
                return ResourceManager.GetString("String_SelDataNoFields", resourceCulture);
            }
        }

        internal static string String_SelDataNoRecords {
            get {
                return ResourceManager.GetString("String_SelDataNoRecords", resourceCulture);
            }
        }

        internal static string String_SelDataNoValidKeyFields {
            get {
                return ResourceManager.GetString("String_SelDataNoValidKeyFields", resourceCulture);
            }
        }

        internal static string String_SelectALineToBeGeneratrix {
            get {
                return ResourceManager.GetString("String_SelectALineToBeGeneratrix", resourceCulture);
            }
        }

        internal static string String_SelectALineToBeSubline {
            get {
                return ResourceManager.GetString("String_SelectALineToBeSubline", resourceCulture);
            }
        }

        internal static string String_SelectAllFrame {
            get {
                return ResourceManager.GetString("String_SelectAllFrame", resourceCulture);
            }
        }

        internal static string String_SelectAnExistingLayer {
            get {
                return ResourceManager.GetString("String_SelectAnExistingLayer", resourceCulture);
            }
        }

        internal static string String_SelectAnn {
            get {
                return ResourceManager.GetString("String_SelectAnn", resourceCulture);
            }
        }

        internal static string String_SelectANodeOnLneToDel {
            get {
                return ResourceManager.GetString("String_SelectANodeOnLneToDel", resourceCulture);
            }
        }

        internal static string String_SelectANodeRegBoundaryDelete {
            get {
                return ResourceManager.GetString("String_SelectANodeRegBoundaryDelete", resourceCulture);
            }
        }

        internal static string String_SelectANodeToDrag {
            get {
                return ResourceManager.GetString("String_SelectANodeToDrag", resourceCulture);
            }
        }

        internal static string String_SelectByAttribute {
            get {
                return ResourceManager.GetString("String_SelectByAttribute", resourceCulture);
            }
        }

        internal static string String_SelectCacheCatalog {
            get {
                return ResourceManager.GetString("String_SelectCacheCatalog", resourceCulture);
            }
        }

        internal static string String_SelectClosedLinePosition {
            get {
                return ResourceManager.GetString("String_SelectClosedLinePosition", resourceCulture);
            }
        }

        internal static string String_SelectCorrLin {
            get {
                return ResourceManager.GetString("String_SelectCorrLin", resourceCulture);
            }
        }

        internal static string String_SelectCutRegFile {
            get {
                return ResourceManager.GetString("String_SelectCutRegFile", resourceCulture);
            }
        }

        internal static string String_SelectDecoration {
            get {
                return ResourceManager.GetString("String_SelectDecoration", resourceCulture);
            }
        }

        internal static string String_Selected {
            get {
                return ResourceManager.GetString("String_Selected", resourceCulture);
            }
        }

        internal static string String_SelectEdgeLayer {
            get {
                return ResourceManager.GetString("String_SelectEdgeLayer", resourceCulture);
            }
        }

        internal static string String_SelectedNDatas {
            get {
                return ResourceManager.GetString("String_SelectedNDatas", resourceCulture);
            }
        }

        internal static string String_SelectedToBeDelete {
            get {
                return ResourceManager.GetString("String_SelectedToBeDelete", resourceCulture);
            }
        }

        internal static string String_SelectedToBeRefer {
            get {
                return ResourceManager.GetString("String_SelectedToBeRefer", resourceCulture);
            }
        }

        internal static string String_SelectElement {
            get {
                return ResourceManager.GetString("String_SelectElement", resourceCulture);
            }
        }

        internal static string String_SelectExtractionReg {
            get {
                return ResourceManager.GetString("String_SelectExtractionReg", resourceCulture);
            }
        }

        internal static string String_SelectExtSubAddNode {
            get {
                return ResourceManager.GetString("String_SelectExtSubAddNode", resourceCulture);
            }
        }

        internal static string String_SelectExtSubLinToCrossGeneratrix {
            get {
                return ResourceManager.GetString("String_SelectExtSubLinToCrossGeneratrix", resourceCulture);
            }
        }

        internal static string String_SelectFirstJoinLayer {
            get {
                return ResourceManager.GetString("String_SelectFirstJoinLayer", resourceCulture);
            }
        }

        internal static string String_SelectFolder {
            get {
                return ResourceManager.GetString("String_SelectFolder", resourceCulture);
            }
        }
    }
}
