namespace RalteTec.MapEditor.Plugin.Properties {
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalteTec.MapEditor.Plugin.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string NumberGreaterThan200ReSelect {
            get {
                return ResourceManager.GetString("NumberGreaterThan200ReSelect", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Png_AlignHorizontal_16 {
            get {
                object obj = ResourceManager.GetObject("Png_AlignHorizontal_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_AlignVertical_16 {
            get {
                object obj = ResourceManager.GetObject("Png_AlignVertical_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_AttributeCheck_16 {
            get {
                object obj = ResourceManager.GetObject("Png_AttributeCheck_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_AttributeCheck_32 {
            get {
                object obj = ResourceManager.GetObject("Png_AttributeCheck_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Close_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Close_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_ConnectCompletely_122_134 {
            get {
                object obj = ResourceManager.GetObject("Png_ConnectCompletely_122_134", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_ConnectUnCompletely_122_134 {
            get {
                object obj = ResourceManager.GetObject("Png_ConnectUnCompletely_122_134", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Gen3DDataCache_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Gen3DDataCache_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_GeoInfoCheck_16 {
            get {
                object obj = ResourceManager.GetObject("Png_GeoInfoCheck_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_GeoInfoCheck_32 {
            get {
                object obj = ResourceManager.GetObject("Png_GeoInfoCheck_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_GeoMutiCheck_16 {
            get {
                object obj = ResourceManager.GetObject("Png_GeoMutiCheck_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_LinEdit_16 {
            get {
                object obj = ResourceManager.GetObject("Png_LinEdit_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Open_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Open_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Output_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Output_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_QuickMapPolygon_16 {
            get {
                object obj = ResourceManager.GetObject("Png_QuickMapPolygon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_QuickMapRect_16 {
            get {
                object obj = ResourceManager.GetObject("Png_QuickMapRect_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_QuickMapWhole_16 {
            get {
                object obj = ResourceManager.GetObject("Png_QuickMapWhole_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SaveAs_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SaveAs_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Save_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Save_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SnapIntersect_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SnapIntersect_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SnapMid_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SnapMid_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SnapNear_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SnapNear_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SnapVertical_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SnapVertical_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_VectorLayerDisp_16 {
            get {
                object obj = ResourceManager.GetObject("Png_VectorLayerDisp_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_ViewOption_16 {
            get {
                object obj = ResourceManager.GetObject("Png_ViewOption_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string String_3DEntitySymbol {
            get {
                return ResourceManager.GetString("String_3DEntitySymbol", resourceCulture);
            }
        }
        
        internal static string String_3DLineSymbol {
            get {
                return ResourceManager.GetString("String_3DLineSymbol", resourceCulture);
            }
        }
        
        internal static string String_3DPointSymbol {
            get {
                return ResourceManager.GetString("String_3DPointSymbol", resourceCulture);
            }
        }
        
        internal static string String_3DRegionSymbol {
            get {
                return ResourceManager.GetString("String_3DRegionSymbol", resourceCulture);
            }
        }
        
        internal static string String_3DSymbolLibrary {
            get {
                return ResourceManager.GetString("String_3DSymbolLibrary", resourceCulture);
            }
        }
        
        internal static string String_6XData {
            get {
                return ResourceManager.GetString("String_6XData", resourceCulture);
            }
        }
        
        internal static string String_6XFontLibraryPathNotEmpty {
            get {
                return ResourceManager.GetString("String_6XFontLibraryPathNotEmpty", resourceCulture);
            }
        }
        
        internal static string String_6XSymbolColorLibraryPathNotEmpty {
            get {
                return ResourceManager.GetString("String_6XSymbolColorLibraryPathNotEmpty", resourceCulture);
            }
        }
        
        internal static string String_6XSystemLibraryConvertFailed {
            get {
                return ResourceManager.GetString("String_6XSystemLibraryConvertFailed", resourceCulture);
            }
        }
        
        internal static string String_6XSystemLibraryConvertSucceed {
            get {
                return ResourceManager.GetString("String_6XSystemLibraryConvertSucceed", resourceCulture);
            }
        }
        
        internal static string String_6XSystemLibraryNameContainIllegalCharacter {
            get {
                return ResourceManager.GetString("String_6XSystemLibraryNameContainIllegalCharacter", resourceCulture);
            }
        }
        
        internal static string String_6XSystemLibraryNameNotEmpty {
            get {
                return ResourceManager.GetString("String_6XSystemLibraryNameNotEmpty", resourceCulture);
            }
        }
        
        internal static string String_6XSystemLibraryPathNotEmpty {
            get {
                return ResourceManager.GetString("String_6XSystemLibraryPathNotEmpty", resourceCulture);
            }
        }
        
        internal static string String_6xPointCannotBeUsed {
            get {
                return ResourceManager.GetString("String_6xPointCannotBeUsed", resourceCulture);
            }
        }
        
        internal static string String_ACls {
            get {
                return ResourceManager.GetString("String_ACls", resourceCulture);
            }
        }
        
        internal static string String_AbsoluteDirection {
            get {
                return ResourceManager.GetString("String_AbsoluteDirection", resourceCulture);
            }
        }
        
        internal static string String_AbsoluteDirectionAngle {
            get {
                return ResourceManager.GetString("String_AbsoluteDirectionAngle", resourceCulture);
            }
        }
        
        internal static string String_AbsoluteDirectionAngleLength {
            get {
                return ResourceManager.GetString("String_AbsoluteDirectionAngleLength", resourceCulture);
            }
        }
        
        internal static string String_AbsoluteDirectionLength {
            get {
                return ResourceManager.GetString("String_AbsoluteDirectionLength", resourceCulture);
            }
        }
        
        internal static string String_ActiveArvs {
            get {
                return ResourceManager.GetString("String_ActiveArvs", resourceCulture);
            }
        }
        
        internal static string String_ActualCoord {
            get {
                return ResourceManager.GetString("String_ActualCoord", resourceCulture);
            }
        }
        
        internal static string String_ActualX {
            get {
                return ResourceManager.GetString("String_ActualX", resourceCulture);
            }
        }
        
        internal static string String_ActualY {
            get {
                return ResourceManager.GetString("String_ActualY", resourceCulture);
            }
        }
        
        internal static string String_AddBookMark {
            get {
                return ResourceManager.GetString("String_AddBookMark", resourceCulture);
            }
        }
        
        internal static string String_AddBookmarkInteractive {
            get {
                return ResourceManager.GetString("String_AddBookmarkInteractive", resourceCulture);
            }
        }
        
        internal static string String_AddDot {
            get {
                return ResourceManager.GetString("String_AddDot", resourceCulture);
            }
        }
        
        internal static string String_AddElement {
            get {
                return ResourceManager.GetString("String_AddElement", resourceCulture);
            }
        }
        
        internal static string String_AddGroup {
            get {
                return ResourceManager.GetString("String_AddGroup", resourceCulture);
            }
        }
        
        internal static string String_AddNodeOnLine {
            get {
                return ResourceManager.GetString("String_AddNodeOnLine", resourceCulture);
            }
        }
        
        internal static string String_AddNodeToRegBoundary {
            get {
                return ResourceManager.GetString("String_AddNodeToRegBoundary", resourceCulture);
            }
        }
        
        internal static string String_AddPointToGeneratrix {
            get {
                return ResourceManager.GetString("String_AddPointToGeneratrix", resourceCulture);
            }
        }
        
        internal static string String_AddPointToLine {
            get {
                return ResourceManager.GetString("String_AddPointToLine", resourceCulture);
            }
        }
        
        internal static string String_AddToLayer {
            get {
                return ResourceManager.GetString("String_AddToLayer", resourceCulture);
            }
        }
        
        internal static string String_AdvancedTools {
            get {
                return ResourceManager.GetString("String_AdvancedTools", resourceCulture);
            }
        }
        
        internal static string String_AlignCoordinate {
            get {
                return ResourceManager.GetString("String_AlignCoordinate", resourceCulture);
            }
        }
        
        internal static string String_AllFiles {
            get {
                return ResourceManager.GetString("String_AllFiles", resourceCulture);
            }
        }
        
        internal static string String_AllLayers {
            get {
                return ResourceManager.GetString("String_AllLayers", resourceCulture);
            }
        }
        
        internal static string String_AllType {
            get {
                return ResourceManager.GetString("String_AllType", resourceCulture);
            }
        }
        
        internal static string String_AnalyticCircle {
            get {
                return ResourceManager.GetString("String_AnalyticCircle", resourceCulture);
            }
        }
        
        internal static string String_AnalyticEllipse {
            get {
                return ResourceManager.GetString("String_AnalyticEllipse", resourceCulture);
            }
        }
        
        internal static string String_Ancls6xPntFilter {
            get {
                return ResourceManager.GetString("String_Ancls6xPntFilter", resourceCulture);
            }
        }
        
        internal static string String_And {
            get {
                return ResourceManager.GetString("String_And", resourceCulture);
            }
        }
        
        internal static string String_Angle {
            get {
                return ResourceManager.GetString("String_Angle", resourceCulture);
            }
        }
        
        internal static string String_AngleBetween2Lin {
            get {
                return ResourceManager.GetString("String_AngleBetween2Lin", resourceCulture);
            }
        }
        
        internal static string String_AngleMeasure {
            get {
                return ResourceManager.GetString("String_AngleMeasure", resourceCulture);
            }
        }
        
        internal static string String_Ann {
            get {
                return ResourceManager.GetString("String_Ann", resourceCulture);
            }
        }
        
        internal static string String_AnnAsAttr {
            get {
                return ResourceManager.GetString("String_AnnAsAttr", resourceCulture);
            }
        }
        
        internal static string String_AnnAttributeFalied {
            get {
                return ResourceManager.GetString("String_AnnAttributeFalied", resourceCulture);
            }
        }
        
        internal static string String_AnnAttributeSucceed {
            get {
                return ResourceManager.GetString("String_AnnAttributeSucceed", resourceCulture);
            }
        }
        
        internal static string String_AnnFont {
            get {
                return ResourceManager.GetString("String_AnnFont", resourceCulture);
            }
        }
        
        internal static string String_AnnFontNo {
            get {
                return ResourceManager.GetString("String_AnnFontNo", resourceCulture);
            }
        }
        
        internal static string String_AnnFontSizeIncorrect {
            get {
                return ResourceManager.GetString("String_AnnFontSizeIncorrect", resourceCulture);
            }
        }
        
        internal static string String_AnnItemParam {
            get {
                return ResourceManager.GetString("String_AnnItemParam", resourceCulture);
            }
        }
        
        internal static string String_AnnLayoutHeightIncorrect {
            get {
                return ResourceManager.GetString("String_AnnLayoutHeightIncorrect", resourceCulture);
            }
        }
        
        internal static string String_AnnLayoutWidthIncorrect {
            get {
                return ResourceManager.GetString("String_AnnLayoutWidthIncorrect", resourceCulture);
            }
        }
        
        internal static string String_AnnTextNotEmpty {
            get {
                return ResourceManager.GetString("String_AnnTextNotEmpty", resourceCulture);
            }
        }
        
        internal static string String_AnnTextToAtt {
            get {
                return ResourceManager.GetString("String_AnnTextToAtt", resourceCulture);
            }
        }
        
        internal static string String_AnnToField {
            get {
                return ResourceManager.GetString("String_AnnToField", resourceCulture);
            }
        }
        
        internal static string String_Annotation {
            get {
                return ResourceManager.GetString("String_Annotation", resourceCulture);
            }
        }
        
        internal static string String_AnnotationContents {
            get {
                return ResourceManager.GetString("String_AnnotationContents", resourceCulture);
            }
        }
        
        internal static string String_AnnotationEditParam {
            get {
                return ResourceManager.GetString("String_AnnotationEditParam", resourceCulture);
            }
        }
        
        internal static string String_AnnotationEx {
            get {
                return ResourceManager.GetString("String_AnnotationEx", resourceCulture);
            }
        }
        
        internal static string String_AnnotationInfomation {
            get {
                return ResourceManager.GetString("String_AnnotationInfomation", resourceCulture);
            }
        }
        
        internal static string String_AnnotationKeyboardInput {
            get {
                return ResourceManager.GetString("String_AnnotationKeyboardInput", resourceCulture);
            }
        }
        
        internal static string String_AnnotationLayer {
            get {
                return ResourceManager.GetString("String_AnnotationLayer", resourceCulture);
            }
        }
        
        internal static string String_AnnotationParmDefault {
            get {
                return ResourceManager.GetString("String_AnnotationParmDefault", resourceCulture);
            }
        }
        
        internal static string String_AnnotationParmInput {
            get {
                return ResourceManager.GetString("String_AnnotationParmInput", resourceCulture);
            }
        }
        
        internal static string String_AppendStringField {
            get {
                return ResourceManager.GetString("String_AppendStringField", resourceCulture);
            }
        }
        
        internal static string String_Arc {
            get {
                return ResourceManager.GetString("String_Arc", resourceCulture);
            }
        }
        
        internal static string String_ArcAngle {
            get {
                return ResourceManager.GetString("String_ArcAngle", resourceCulture);
            }
        }
        
        internal static string String_ArcElement {
            get {
                return ResourceManager.GetString("String_ArcElement", resourceCulture);
            }
        }
        
        internal static string String_ArcInfomation {
            get {
                return ResourceManager.GetString("String_ArcInfomation", resourceCulture);
            }
        }
        
        internal static string String_ArcLine {
            get {
                return ResourceManager.GetString("String_ArcLine", resourceCulture);
            }
        }
        
        internal static string String_ArcRadiusMustPlus {
            get {
                return ResourceManager.GetString("String_ArcRadiusMustPlus", resourceCulture);
            }
        }
        
        internal static string String_ArcRegion {
            get {
                return ResourceManager.GetString("String_ArcRegion", resourceCulture);
            }
        }
        
        internal static string String_AreaMeasure {
            get {
                return ResourceManager.GetString("String_AreaMeasure", resourceCulture);
            }
        }
        
        internal static string String_ArrayCopy {
            get {
                return ResourceManager.GetString("String_ArrayCopy", resourceCulture);
            }
        }
        
        internal static string String_ArrowLenZoomScale {
            get {
                return ResourceManager.GetString("String_ArrowLenZoomScale", resourceCulture);
            }
        }
        
        internal static string String_ArrowLine {
            get {
                return ResourceManager.GetString("String_ArrowLine", resourceCulture);
            }
        }
        
        internal static string String_ArrowWidthZoomScale {
            get {
                return ResourceManager.GetString("String_ArrowWidthZoomScale", resourceCulture);
            }
        }
        
        internal static string String_ArvsConner {
            get {
                return ResourceManager.GetString("String_ArvsConner", resourceCulture);
            }
        }
        
        internal static string String_ArvsMid {
            get {
                return ResourceManager.GetString("String_ArvsMid", resourceCulture);
            }
        }
        
        internal static string String_PeldaviaCyber {
            get {
                return ResourceManager.GetString("String_PeldaviaCyber", resourceCulture);
            }
        }
        
        internal static string String_ArvsOut {
            get {
                return ResourceManager.GetString("String_ArvsOut", resourceCulture);
            }
        }
        
        internal static string String_AskEntireMapAutocut {
            get {
                return ResourceManager.GetString("String_AskEntireMapAutocut", resourceCulture);
            }
        }
        
        internal static string String_AskToRelateLegend {
            get {
                return ResourceManager.GetString("String_AskToRelateLegend", resourceCulture);
            }
        }
        
        internal static string String_AssignPntsAlongLinTip {
            get {
                return ResourceManager.GetString("String_AssignPntsAlongLinTip", resourceCulture);
            }
        }
        
        internal static string String_AssistTools {
            get {
                return ResourceManager.GetString("String_AssistTools", resourceCulture);
            }
        }
        
        internal static string String_AtLeastOneDataCombine {
            get {
                return ResourceManager.GetString("String_AtLeastOneDataCombine", resourceCulture);
            }
        }
        
        internal static string String_AtLeastOneFieldToConnect {
            get {
                return ResourceManager.GetString("String_AtLeastOneFieldToConnect", resourceCulture);
            }
        }
        
        internal static string String_AtleastTwoDot {
            get {
                return ResourceManager.GetString("String_AtleastTwoDot", resourceCulture);
            }
        }
        
        internal static string String_AttConnectDataCannotNull {
            get {
                return ResourceManager.GetString("String_AttConnectDataCannotNull", resourceCulture);
            }
        }
        
        internal static string String_AttField {
            get {
                return ResourceManager.GetString("String_AttField", resourceCulture);
            }
        }
        
        internal static string String_Attribute {
            get {
                return ResourceManager.GetString("String_Attribute", resourceCulture);
            }
        }
        
        internal static string String_AttributeCheck {
            get {
                return ResourceManager.GetString("String_AttributeCheck", resourceCulture);
            }
        }
        
        internal static string String_AttributeCombine {
            get {
                return ResourceManager.GetString("String_AttributeCombine", resourceCulture);
            }
        }
        
        internal static string String_AttributeConnect {
            get {
                return ResourceManager.GetString("String_AttributeConnect", resourceCulture);
            }
        }
        
        internal static string String_AttributeSummary {
            get {
                return ResourceManager.GetString("String_AttributeSummary", resourceCulture);
            }
        }
        
        internal static string String_AttributeTool {
            get {
                return ResourceManager.GetString("String_AttributeTool", resourceCulture);
            }
        }
        
        internal static string String_AttributeTools {
            get {
                return ResourceManager.GetString("String_AttributeTools", resourceCulture);
            }
        }
        
        internal static string String_AttributeView {
            get {
                return ResourceManager.GetString("String_AttributeView", resourceCulture);
            }
        }
        
        internal static string String_AudioFile {
            get {
                return ResourceManager.GetString("String_AudioFile", resourceCulture);
            }
        }
        
        internal static string String_AutoArvs {
            get {
                return ResourceManager.GetString("String_AutoArvs", resourceCulture);
            }
        }
        
        internal static string String_AutoSearchSubRegion {
            get {
                return ResourceManager.GetString("String_AutoSearchSubRegion", resourceCulture);
            }
        }
        
        internal static string String_AutoSearchSubRegionTip {
            get {
                return ResourceManager.GetString("String_AutoSearchSubRegionTip", resourceCulture);
            }
        }
        
        internal static string String_AverageValue {
            get {
                return ResourceManager.GetString("String_AverageValue", resourceCulture);
            }
        }
        
        internal static string String_Background {
            get {
                return ResourceManager.GetString("String_Background", resourceCulture);
            }
        }
        
        internal static string String_BackgroundColor {
            get {
                return ResourceManager.GetString("String_BackgroundColor", resourceCulture);
            }
        }
        
        internal static string String_BackgroundExp {
            get {
                return ResourceManager.GetString("String_BackgroundExp", resourceCulture);
            }
        }
        
        internal static string String_BackgroundOrContour {
            get {
                return ResourceManager.GetString("String_BackgroundOrContour", resourceCulture);
            }
        }
        
        internal static string String_BackText {
            get {
                return ResourceManager.GetString("String_BackText", resourceCulture);
            }
        }
        
        internal static string String_Band {
            get {
                return ResourceManager.GetString("String_Band", resourceCulture);
            }
        }
        
        internal static string String_BaseDisplay {
            get {
                return ResourceManager.GetString("String_BaseDisplay", resourceCulture);
            }
        }
        
        internal static string String_BaseOn {
            get {
                return ResourceManager.GetString("String_BaseOn", resourceCulture);
            }
        }
        
        internal static string String_BatchedDelete {
            get {
                return ResourceManager.GetString("String_BatchedDelete", resourceCulture);
            }
        }
        
        internal static string String_BatchProject {
            get {
                return ResourceManager.GetString("String_BatchProject", resourceCulture);
            }
        }
        
        internal static string String_BeginAndEndMarkMode {
            get {
                return ResourceManager.GetString("String_BeginAndEndMarkMode", resourceCulture);
            }
        }
        
        internal static string String_BeginBufferAnalyse {
            get {
                return ResourceManager.GetString("String_BeginBufferAnalyse", resourceCulture);
            }
        }
        
        internal static string String_BeginConvertGraph {
            get {
                return ResourceManager.GetString("String_BeginConvertGraph", resourceCulture);
            }
        }
        
        internal static string String_BeginElementMerge {
            get {
                return ResourceManager.GetString("String_BeginElementMerge", resourceCulture);
            }
        }
        
        internal static string String_Begining {
            get {
                return ResourceManager.GetString("String_Begining", resourceCulture);
            }
        }
        
        internal static string String_BeginInteractiveSpatialQuery {
            get {
                return ResourceManager.GetString("String_BeginInteractiveSpatialQuery", resourceCulture);
            }
        }
        
        internal static string String_BeginMarkMode {
            get {
                return ResourceManager.GetString("String_BeginMarkMode", resourceCulture);
            }
        }
        
        internal static string String_BeginOverLayerAnalyses {
            get {
                return ResourceManager.GetString("String_BeginOverLayerAnalyses", resourceCulture);
            }
        }
        
        internal static string String_BeginRefresh {
            get {
                return ResourceManager.GetString("String_BeginRefresh", resourceCulture);
            }
        }
        
        internal static string String_BeginSpatialQuery {
            get {
                return ResourceManager.GetString("String_BeginSpatialQuery", resourceCulture);
            }
        }
        
        internal static string String_BetPntThreePnt {
            get {
                return ResourceManager.GetString("String_BetPntThreePnt", resourceCulture);
            }
        }
        
        internal static string String_Between {
            get {
                return ResourceManager.GetString("String_Between", resourceCulture);
            }
        }
        
        internal static string String_BluntingCorner {
            get {
                return ResourceManager.GetString("String_BluntingCorner", resourceCulture);
            }
        }
        
        internal static string String_BluntingLineChamfer {
            get {
                return ResourceManager.GetString("String_BluntingLineChamfer", resourceCulture);
            }
        }
        
        internal static string String_Bold {
            get {
                return ResourceManager.GetString("String_Bold", resourceCulture);
            }
        }
        
        internal static string String_BookMark {
            get {
                return ResourceManager.GetString("String_BookMark", resourceCulture);
            }
        }
        
        internal static string String_BookMarkExist {
            get {
                return ResourceManager.GetString("String_BookMarkExist", resourceCulture);
            }
        }
        
        internal static string String_BookmarkManagement {
            get {
                return ResourceManager.GetString("String_BookmarkManagement", resourceCulture);
            }
        }
        
        internal static string String_BookMarkNameEmpty {
            get {
                return ResourceManager.GetString("String_BookMarkNameEmpty", resourceCulture);
            }
        }
        
        internal static string String_BookmarkTool {
            get {
                return ResourceManager.GetString("String_BookmarkTool", resourceCulture);
            }
        }
        
        internal static string String_BookmarkView {
            get {
                return ResourceManager.GetString("String_BookmarkView", resourceCulture);
            }
        }
        
        internal static string String_BottomAlignment {
            get {
                return ResourceManager.GetString("String_BottomAlignment", resourceCulture);
            }
        }
        
        internal static string String_Break {
            get {
                return ResourceManager.GetString("String_Break", resourceCulture);
            }
        }
        
        internal static string String_BreakLin {
            get {
                return ResourceManager.GetString("String_BreakLin", resourceCulture);
            }
        }
        
        internal static string String_BrowseAttribute {
            get {
                return ResourceManager.GetString("String_BrowseAttribute", resourceCulture);
            }
        }
        
        internal static string String_BrowseAttribute1 {
            get {
                return ResourceManager.GetString("String_BrowseAttribute1", resourceCulture);
            }
        }
        
        internal static string String_BrowseLayerClsAttr {
            get {
                return ResourceManager.GetString("String_BrowseLayerClsAttr", resourceCulture);
            }
        }
        
        internal static string String_BufferAnalyse {
            get {
                return ResourceManager.GetString("String_BufferAnalyse", resourceCulture);
            }
        }
        
        internal static string String_BufferRadius {
            get {
                return ResourceManager.GetString("String_BufferRadius", resourceCulture);
            }
        }
        
        internal static string String_Butt {
            get {
                return ResourceManager.GetString("String_Butt", resourceCulture);
            }
        }
        
        internal static string String_ByPoint {
            get {
                return ResourceManager.GetString("String_ByPoint", resourceCulture);
            }
        }
        
        internal static string String_ByRule {
            get {
                return ResourceManager.GetString("String_ByRule", resourceCulture);
            }
        }
        
        internal static string String_CalcError {
            get {
                return ResourceManager.GetString("String_CalcError", resourceCulture);
            }
        }
        
        internal static string String_CalTrueAreaFailed {
            get {
                return ResourceManager.GetString("String_CalTrueAreaFailed", resourceCulture);
            }
        }
        
        internal static string String_CalTrueAreaSucceed {
            get {
                return ResourceManager.GetString("String_CalTrueAreaSucceed", resourceCulture);
            }
        }
        
        internal static string String_CalTrueLenFailed {
            get {
                return ResourceManager.GetString("String_CalTrueLenFailed", resourceCulture);
            }
        }
        
        internal static string String_CalTrueLenSucceed {
            get {
                return ResourceManager.GetString("String_CalTrueLenSucceed", resourceCulture);
            }
        }
        
        internal static string String_Cancel {
            get {
                return ResourceManager.GetString("String_Cancel", resourceCulture);
            }
        }
        
        internal static string String_Canceling {
            get {
                return ResourceManager.GetString("String_Canceling", resourceCulture);
            }
        }
        
        internal static string String_CannotGenAnnByPntAtt {
            get {
                return ResourceManager.GetString("String_CannotGenAnnByPntAtt", resourceCulture);
            }
        }
        
        internal static string String_CannotSaveRCatAsFile {
            get {
                return ResourceManager.GetString("String_CannotSaveRCatAsFile", resourceCulture);
            }
        }
        
        internal static string String_CatalogEnvironment {
            get {
                return ResourceManager.GetString("String_CatalogEnvironment", resourceCulture);
            }
        }
        
        internal static string String_CellHeight {
            get {
                return ResourceManager.GetString("String_CellHeight", resourceCulture);
            }
        }
        
        internal static string String_CellWidth {
            get {
                return ResourceManager.GetString("String_CellWidth", resourceCulture);
            }
        }
        
        internal static string String_CenterProjectLineFirstLatitude {
            get {
                return ResourceManager.GetString("String_CenterProjectLineFirstLatitude", resourceCulture);
            }
        }
        
        internal static string String_CenterProjectLineFirstLongitude {
            get {
                return ResourceManager.GetString("String_CenterProjectLineFirstLongitude", resourceCulture);
            }
        }
        
        internal static string String_CenterProjectLineSecondLatitude {
            get {
                return ResourceManager.GetString("String_CenterProjectLineSecondLatitude", resourceCulture);
            }
        }
        
        internal static string String_CenterProjectLineSecondLongitude {
            get {
                return ResourceManager.GetString("String_CenterProjectLineSecondLongitude", resourceCulture);
            }
        }
        
        internal static string String_CenterRadius {
            get {
                return ResourceManager.GetString("String_CenterRadius", resourceCulture);
            }
        }
        
        internal static string String_CenterRadiusArc {
            get {
                return ResourceManager.GetString("String_CenterRadiusArc", resourceCulture);
            }
        }
        
        internal static string String_CenterRadiusArcRegion {
            get {
                return ResourceManager.GetString("String_CenterRadiusArcRegion", resourceCulture);
            }
        }
        
        internal static string String_CenterRadiusCircleLine {
            get {
                return ResourceManager.GetString("String_CenterRadiusCircleLine", resourceCulture);
            }
        }
        
        internal static string String_CenterRadiusCircleRegion {
            get {
                return ResourceManager.GetString("String_CenterRadiusCircleRegion", resourceCulture);
            }
        }
        
        internal static string String_CentiMeter {
            get {
                return ResourceManager.GetString("String_CentiMeter", resourceCulture);
            }
        }
        
        internal static string String_CentralMeridianLongitude {
            get {
                return ResourceManager.GetString("String_CentralMeridianLongitude", resourceCulture);
            }
        }
        
        internal static string String_ChamferRadius {
            get {
                return ResourceManager.GetString("String_ChamferRadius", resourceCulture);
            }
        }
        
        internal static string String_ChamferRadiusSet {
            get {
                return ResourceManager.GetString("String_ChamferRadiusSet", resourceCulture);
            }
        }
        
        internal static string String_ChangeAllLineDirection {
            get {
                return ResourceManager.GetString("String_ChangeAllLineDirection", resourceCulture);
            }
        }
        
        internal static string String_ChangeAnnotation {
            get {
                return ResourceManager.GetString("String_ChangeAnnotation", resourceCulture);
            }
        }
        
        internal static string String_ChangeCurrentAnnLayer {
            get {
                return ResourceManager.GetString("String_ChangeCurrentAnnLayer", resourceCulture);
            }
        }
        
        internal static string String_ChangeCurrentLineLayer {
            get {
                return ResourceManager.GetString("String_ChangeCurrentLineLayer", resourceCulture);
            }
        }
        
        internal static string String_ChangeCurrentPointLayer {
            get {
                return ResourceManager.GetString("String_ChangeCurrentPointLayer", resourceCulture);
            }
        }
        
        internal static string String_ChangeCurrentRegionLayer {
            get {
                return ResourceManager.GetString("String_ChangeCurrentRegionLayer", resourceCulture);
            }
        }
        
        internal static string String_ChangeLayerSwitch {
            get {
                return ResourceManager.GetString("String_ChangeLayerSwitch", resourceCulture);
            }
        }
        
        internal static string String_ChangeLayerSwitchAnnotation {
            get {
                return ResourceManager.GetString("String_ChangeLayerSwitchAnnotation", resourceCulture);
            }
        }
        
        internal static string String_ChangeLayerSwitchLine {
            get {
                return ResourceManager.GetString("String_ChangeLayerSwitchLine", resourceCulture);
            }
        }
        
        internal static string String_ChangeLayerSwitchPoint {
            get {
                return ResourceManager.GetString("String_ChangeLayerSwitchPoint", resourceCulture);
            }
        }
        
        internal static string String_ChangeLayerSwitchRegion {
            get {
                return ResourceManager.GetString("String_ChangeLayerSwitchRegion", resourceCulture);
            }
        }
        
        internal static string String_ChangeLine {
            get {
                return ResourceManager.GetString("String_ChangeLine", resourceCulture);
            }
        }
        
        internal static string String_ChangeLineDirection {
            get {
                return ResourceManager.GetString("String_ChangeLineDirection", resourceCulture);
            }
        }
        
        internal static string String_ChangePoint {
            get {
                return ResourceManager.GetString("String_ChangePoint", resourceCulture);
            }
        }
        
        internal static string String_ChangeRegion {
            get {
                return ResourceManager.GetString("String_ChangeRegion", resourceCulture);
            }
        }
        
        internal static string String_CharSpace {
            get {
                return ResourceManager.GetString("String_CharSpace", resourceCulture);
            }
        }
        
        internal static string String_CheckError {
            get {
                return ResourceManager.GetString("String_CheckError", resourceCulture);
            }
        }
        
        internal static string String_CheckFail {
            get {
                return ResourceManager.GetString("String_CheckFail", resourceCulture);
            }
        }
        
        internal static string String_CheckRange {
            get {
                return ResourceManager.GetString("String_CheckRange", resourceCulture);
            }
        }
        
        internal static string String_CheckSegmentation {
            get {
                return ResourceManager.GetString("String_CheckSegmentation", resourceCulture);
            }
        }
        
        internal static string String_CheckTools {
            get {
                return ResourceManager.GetString("String_CheckTools", resourceCulture);
            }
        }
        
        internal static string String_ChineseFont {
            get {
                return ResourceManager.GetString("String_ChineseFont", resourceCulture);
            }
        }
        
        internal static string String_ChineseStyle {
            get {
                return ResourceManager.GetString("String_ChineseStyle", resourceCulture);
            }
        }
        
        internal static string String_ChooseaBand {
            get {
                return ResourceManager.GetString("String_ChooseaBand", resourceCulture);
            }
        }
        
        internal static string String_ChooseDelete {
            get {
                return ResourceManager.GetString("String_ChooseDelete", resourceCulture);
            }
        }
        
        internal static string String_ChooseOne {
            get {
                return ResourceManager.GetString("String_ChooseOne", resourceCulture);
            }
        }
        
        internal static string String_ChooseSegmentation {
            get {
                return ResourceManager.GetString("String_ChooseSegmentation", resourceCulture);
            }
        }
        
        internal static string String_Circle {
            get {
                return ResourceManager.GetString("String_Circle", resourceCulture);
            }
        }
        
        internal static string String_CircleCenter {
            get {
                return ResourceManager.GetString("String_CircleCenter", resourceCulture);
            }
        }
        
        internal static string String_CircleCenterX {
            get {
                return ResourceManager.GetString("String_CircleCenterX", resourceCulture);
            }
        }
        
        internal static string String_CircleCenterY {
            get {
                return ResourceManager.GetString("String_CircleCenterY", resourceCulture);
            }
        }
        
        internal static string String_CircleGradient {
            get {
                return ResourceManager.GetString("String_CircleGradient", resourceCulture);
            }
        }
        
        internal static string String_CircleLine {
            get {
                return ResourceManager.GetString("String_CircleLine", resourceCulture);
            }
        }
        
        internal static string String_CircleRadiusUnLessZero {
            get {
                return ResourceManager.GetString("String_CircleRadiusUnLessZero", resourceCulture);
            }
        }
        
        internal static string String_CircleReg {
            get {
                return ResourceManager.GetString("String_CircleReg", resourceCulture);
            }
        }
        
        internal static string String_CircleRegine {
            get {
                return ResourceManager.GetString("String_CircleRegine", resourceCulture);
            }
        }
        
        internal static string String_CircleSelect {
            get {
                return ResourceManager.GetString("String_CircleSelect", resourceCulture);
            }
        }
        
        internal static string String_CirclrInfomation {
            get {
                return ResourceManager.GetString("String_CirclrInfomation", resourceCulture);
            }
        }
        
        internal static string String_CircumCircleLine {
            get {
                return ResourceManager.GetString("String_CircumCircleLine", resourceCulture);
            }
        }
        
        internal static string String_CircumCircleRegion {
            get {
                return ResourceManager.GetString("String_CircumCircleRegion", resourceCulture);
            }
        }
        
        internal static string String_Class {
            get {
                return ResourceManager.GetString("String_Class", resourceCulture);
            }
        }
        
        internal static string String_ClassificationSection {
            get {
                return ResourceManager.GetString("String_ClassificationSection", resourceCulture);
            }
        }
        
        internal static string String_ClearAllOverLap {
            get {
                return ResourceManager.GetString("String_ClearAllOverLap", resourceCulture);
            }
        }
        
        internal static string String_ClearError {
            get {
                return ResourceManager.GetString("String_ClearError", resourceCulture);
            }
        }
        
        internal static string String_ClearExistFrameData {
            get {
                return ResourceManager.GetString("String_ClearExistFrameData", resourceCulture);
            }
        }
        
        internal static string String_ClearOverLap {
            get {
                return ResourceManager.GetString("String_ClearOverLap", resourceCulture);
            }
        }
        
        internal static string String_ClearRepeatAnn {
            get {
                return ResourceManager.GetString("String_ClearRepeatAnn", resourceCulture);
            }
        }
        
        internal static string String_ClickAtCutLocation {
            get {
                return ResourceManager.GetString("String_ClickAtCutLocation", resourceCulture);
            }
        }
        
        internal static string String_ClickDeleteSingleLine {
            get {
                return ResourceManager.GetString("String_ClickDeleteSingleLine", resourceCulture);
            }
        }
        
        internal static string String_ClickDeleteSingleReg {
            get {
                return ResourceManager.GetString("String_ClickDeleteSingleReg", resourceCulture);
            }
        }
        
        internal static string String_ClickLeftMouseToCutPnt {
            get {
                return ResourceManager.GetString("String_ClickLeftMouseToCutPnt", resourceCulture);
            }
        }
        
        internal static string String_ClickLinItemSetFirstEndpoint {
            get {
                return ResourceManager.GetString("String_ClickLinItemSetFirstEndpoint", resourceCulture);
            }
        }
        
        internal static string String_ClickLinItemSetSecondEndpoint {
            get {
                return ResourceManager.GetString("String_ClickLinItemSetSecondEndpoint", resourceCulture);
            }
        }
        
        internal static string String_ClickModifySingleLine {
            get {
                return ResourceManager.GetString("String_ClickModifySingleLine", resourceCulture);
            }
        }
        
        internal static string String_ClickModifySingleReg {
            get {
                return ResourceManager.GetString("String_ClickModifySingleReg", resourceCulture);
            }
        }
        
        internal static string String_ClickSelMirrorOrigin {
            get {
                return ResourceManager.GetString("String_ClickSelMirrorOrigin", resourceCulture);
            }
        }
        
        internal static string String_ClickToDelSingleItem {
            get {
                return ResourceManager.GetString("String_ClickToDelSingleItem", resourceCulture);
            }
        }
        
        internal static string String_ClickToDrawClipPolygon {
            get {
                return ResourceManager.GetString("String_ClickToDrawClipPolygon", resourceCulture);
            }
        }
        
        internal static string String_ClickToInputCircleCenter {
            get {
                return ResourceManager.GetString("String_ClickToInputCircleCenter", resourceCulture);
            }
        }
        
        internal static string String_ClickToInputEndAngleDot {
            get {
                return ResourceManager.GetString("String_ClickToInputEndAngleDot", resourceCulture);
            }
        }
        
        internal static string String_ClickToInputEndPoint {
            get {
                return ResourceManager.GetString("String_ClickToInputEndPoint", resourceCulture);
            }
        }
        
        internal static string String_ClickToInputStartAngleDot {
            get {
                return ResourceManager.GetString("String_ClickToInputStartAngleDot", resourceCulture);
            }
        }
        
        internal static string String_ClickToInputStartPoint {
            get {
                return ResourceManager.GetString("String_ClickToInputStartPoint", resourceCulture);
            }
        }
        
        internal static string String_ClickToModSingleAnn {
            get {
                return ResourceManager.GetString("String_ClickToModSingleAnn", resourceCulture);
            }
        }
        
        internal static string String_ClickToModSingleItem {
            get {
                return ResourceManager.GetString("String_ClickToModSingleItem", resourceCulture);
            }
        }
        
        internal static string String_ClickToModSinglePnt {
            get {
                return ResourceManager.GetString("String_ClickToModSinglePnt", resourceCulture);
            }
        }
        
        internal static string String_ClipBegin {
            get {
                return ResourceManager.GetString("String_ClipBegin", resourceCulture);
            }
        }
        
        internal static string String_ClipCannotCreateDestCls {
            get {
                return ResourceManager.GetString("String_ClipCannotCreateDestCls", resourceCulture);
            }
        }
        
        internal static string String_ClipEnd {
            get {
                return ResourceManager.GetString("String_ClipEnd", resourceCulture);
            }
        }
        
        internal static string String_ClipFailed {
            get {
                return ResourceManager.GetString("String_ClipFailed", resourceCulture);
            }
        }
        
        internal static string String_ClipFailedMaybeNoOverlap {
            get {
                return ResourceManager.GetString("String_ClipFailedMaybeNoOverlap", resourceCulture);
            }
        }
        
        internal static string String_ClipFailedTotalTime {
            get {
                return ResourceManager.GetString("String_ClipFailedTotalTime", resourceCulture);
            }
        }
        
        internal static string String_ClipNoMeaning {
            get {
                return ResourceManager.GetString("String_ClipNoMeaning", resourceCulture);
            }
        }
        
        internal static string String_ClipOutput {
            get {
                return ResourceManager.GetString("String_ClipOutput", resourceCulture);
            }
        }
        
        internal static string String_ClipRegEmpty {
            get {
                return ResourceManager.GetString("String_ClipRegEmpty", resourceCulture);
            }
        }
        
        internal static string String_ClipRegNotIntersectWithMap {
            get {
                return ResourceManager.GetString("String_ClipRegNotIntersectWithMap", resourceCulture);
            }
        }
        
        internal static string String_Close {
            get {
                return ResourceManager.GetString("String_Close", resourceCulture);
            }
        }
        
        internal static string String_CloseBrokenLine {
            get {
                return ResourceManager.GetString("String_CloseBrokenLine", resourceCulture);
            }
        }
        
        internal static string String_Coincidence {
            get {
                return ResourceManager.GetString("String_Coincidence", resourceCulture);
            }
        }
        
        internal static string String_Colon {
            get {
                return ResourceManager.GetString("String_Colon", resourceCulture);
            }
        }
        
        internal static string String_Color {
            get {
                return ResourceManager.GetString("String_Color", resourceCulture);
            }
        }
        
        internal static string String_Color1 {
            get {
                return ResourceManager.GetString("String_Color1", resourceCulture);
            }
        }
        
        internal static string String_ColorEx {
            get {
                return ResourceManager.GetString("String_ColorEx", resourceCulture);
            }
        }
        
        internal static string String_ColorLibrary {
            get {
                return ResourceManager.GetString("String_ColorLibrary", resourceCulture);
            }
        }
        
        internal static string String_ColorNameLengthNotGreaterThan31Bytes {
            get {
                return ResourceManager.GetString("String_ColorNameLengthNotGreaterThan31Bytes", resourceCulture);
            }
        }
        
        internal static string String_ColorNameNotEmpty {
            get {
                return ResourceManager.GetString("String_ColorNameNotEmpty", resourceCulture);
            }
        }
        
        internal static string String_ColorNo {
            get {
                return ResourceManager.GetString("String_ColorNo", resourceCulture);
            }
        }
        
        internal static string String_ColorTotalCount {
            get {
                return ResourceManager.GetString("String_ColorTotalCount", resourceCulture);
            }
        }
        
        internal static string String_CombineCrossInner {
            get {
                return ResourceManager.GetString("String_CombineCrossInner", resourceCulture);
            }
        }
        
        internal static string String_CombineDataCount {
            get {
                return ResourceManager.GetString("String_CombineDataCount", resourceCulture);
            }
        }
        
        internal static string String_CombinedCount {
            get {
                return ResourceManager.GetString("String_CombinedCount", resourceCulture);
            }
        }
        
        internal static string String_CombineDifFields {
            get {
                return ResourceManager.GetString("String_CombineDifFields", resourceCulture);
            }
        }
        
        internal static string String_CombineResult {
            get {
                return ResourceManager.GetString("String_CombineResult", resourceCulture);
            }
        }
        
        internal static string String_CombineToExisted {
            get {
                return ResourceManager.GetString("String_CombineToExisted", resourceCulture);
            }
        }
        
        internal static string String_CombineToNew {
            get {
                return ResourceManager.GetString("String_CombineToNew", resourceCulture);
            }
        }
        
        internal static string String_Combining {
            get {
                return ResourceManager.GetString("String_Combining", resourceCulture);
            }
        }
        
        internal static string String_CommonEdit {
            get {
                return ResourceManager.GetString("String_CommonEdit", resourceCulture);
            }
        }
        
        internal static string String_CommonEditToolbar {
            get {
                return ResourceManager.GetString("String_CommonEditToolbar", resourceCulture);
            }
        }
        
        internal static string String_CommonGradient {
            get {
                return ResourceManager.GetString("String_CommonGradient", resourceCulture);
            }
        }
        
        internal static string String_CommonTools {
            get {
                return ResourceManager.GetString("String_CommonTools", resourceCulture);
            }
        }
        
        internal static string String_CommonUsedEdit {
            get {
                return ResourceManager.GetString("String_CommonUsedEdit", resourceCulture);
            }
        }
        
        internal static string String_CommunicationLine {
            get {
                return ResourceManager.GetString("String_CommunicationLine", resourceCulture);
            }
        }
        
        internal static string String_Compatible {
            get {
                return ResourceManager.GetString("String_Compatible", resourceCulture);
            }
        }
        
        internal static string String_CompatibleToDest {
            get {
                return ResourceManager.GetString("String_CompatibleToDest", resourceCulture);
            }
        }
        
        internal static string String_CompatibleToSource {
            get {
                return ResourceManager.GetString("String_CompatibleToSource", resourceCulture);
            }
        }
        
        internal static string String_Completed {
            get {
                return ResourceManager.GetString("String_Completed", resourceCulture);
            }
        }
        
        internal static string String_ConbineFeatures {
            get {
                return ResourceManager.GetString("String_ConbineFeatures", resourceCulture);
            }
        }
        
        internal static string String_Concentration {
            get {
                return ResourceManager.GetString("String_Concentration", resourceCulture);
            }
        }
        
        internal static string String_ConditionofSQL {
            get {
                return ResourceManager.GetString("String_ConditionofSQL", resourceCulture);
            }
        }
        
        internal static string String_ConfirmReged6xMidware {
            get {
                return ResourceManager.GetString("String_ConfirmReged6xMidware", resourceCulture);
            }
        }
        
        internal static string String_ConnectFieldsSamenamed {
            get {
                return ResourceManager.GetString("String_ConnectFieldsSamenamed", resourceCulture);
            }
        }
        
        internal static string String_Connecting {
            get {
                return ResourceManager.GetString("String_Connecting", resourceCulture);
            }
        }
        
        internal static string String_Connection {
            get {
                return ResourceManager.GetString("String_Connection", resourceCulture);
            }
        }
        
        internal static string String_ConnectMode {
            get {
                return ResourceManager.GetString("String_ConnectMode", resourceCulture);
            }
        }
        
        internal static string String_ConnectResult {
            get {
                return ResourceManager.GetString("String_ConnectResult", resourceCulture);
            }
        }
        
        internal static string String_ConnectSucceed {
            get {
                return ResourceManager.GetString("String_ConnectSucceed", resourceCulture);
            }
        }
        
        internal static string String_Contain {
            get {
                return ResourceManager.GetString("String_Contain", resourceCulture);
            }
        }
        
        internal static string String_Contained {
            get {
                return ResourceManager.GetString("String_Contained", resourceCulture);
            }
        }
        
        internal static string String_ContinueOrNot {
            get {
                return ResourceManager.GetString("String_ContinueOrNot", resourceCulture);
            }
        }
        
        internal static string String_ContinueToConnect {
            get {
                return ResourceManager.GetString("String_ContinueToConnect", resourceCulture);
            }
        }
        
        internal static string String_Contour {
            get {
                return ResourceManager.GetString("String_Contour", resourceCulture);
            }
        }
        
        internal static string String_ContourColor {
            get {
                return ResourceManager.GetString("String_ContourColor", resourceCulture);
            }
        }
        
        internal static string String_ContourWidth {
            get {
                return ResourceManager.GetString("String_ContourWidth", resourceCulture);
            }
        }
        
        internal static string String_ControlPntFileOrTypeError {
            get {
                return ResourceManager.GetString("String_ControlPntFileOrTypeError", resourceCulture);
            }
        }
        
        internal static string String_ControlPntRadius {
            get {
                return ResourceManager.GetString("String_ControlPntRadius", resourceCulture);
            }
        }
        
        internal static string String_ControlPntStyle {
            get {
                return ResourceManager.GetString("String_ControlPntStyle", resourceCulture);
            }
        }
        
        internal static string String_ConvertKeyboard {
            get {
                return ResourceManager.GetString("String_ConvertKeyboard", resourceCulture);
            }
        }
        
        internal static string String_ConvertMouse {
            get {
                return ResourceManager.GetString("String_ConvertMouse", resourceCulture);
            }
        }
        
        internal static string String_CoordinateDotsList {
            get {
                return ResourceManager.GetString("String_CoordinateDotsList", resourceCulture);
            }
        }
        
        internal static string String_CoordinateInvalid {
            get {
                return ResourceManager.GetString("String_CoordinateInvalid", resourceCulture);
            }
        }
        
        internal static string String_CoordinateToAtt {
            get {
                return ResourceManager.GetString("String_CoordinateToAtt", resourceCulture);
            }
        }
    }
}
