namespace RalteTec.MapEditor.Plugin.Properties{
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   查找类似 \r\n请输入点符号参数： 的本地化字符串。
        /// </summary>
        internal static string String_ModifyPointSymbolParm {
            get {
                return ResourceManager.GetString("String_ModifyPointSymbolParm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 区域修改 的本地化字符串。
        /// </summary>
        internal static string String_ModifyRegion {
            get {
                return ResourceManager.GetString("String_ModifyRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 区域属性修改 的本地化字符串。
        /// </summary>
        internal static string String_ModifyRegionAtt {
            get {
                return ResourceManager.GetString("String_ModifyRegionAtt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入修改层号： 的本地化字符串。
        /// </summary>
        internal static string String_ModifyRegionLayerNo {
            get {
                return ResourceManager.GetString("String_ModifyRegionLayerNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 区域参数修改 的本地化字符串。
        /// </summary>
        internal static string String_ModifyRegionParms {
            get {
                return ResourceManager.GetString("String_ModifyRegionParms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入按比例缩放线宽的相关参数： 的本地化字符串。
        /// </summary>
        internal static string String_ModifyRelevantAttr {
            get {
                return ResourceManager.GetString("String_ModifyRelevantAttr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入要替换的内容： 的本地化字符串。
        /// </summary>
        internal static string String_ModifyString {
            get {
                return ResourceManager.GetString("String_ModifyString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批处理修改字符串 的本地化字符串。
        /// </summary>
        internal static string String_ModifyText {
            get {
                return ResourceManager.GetString("String_ModifyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  
        ///请输入修改参数： 的本地化字符串。
        /// </summary>
        internal static string String_ModifyUniform {
            get {
                return ResourceManager.GetString("String_ModifyUniform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 修改对象属性 的本地化字符串。
        /// </summary>
        internal static string String_ModifyViewItemAttTool {
            get {
                return ResourceManager.GetString("String_ModifyViewItemAttTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请鼠标左键单击点图元。 的本地化字符串。
        /// </summary>
        internal static string String_MouseLeftSelectPntItem {
            get {
                return ResourceManager.GetString("String_MouseLeftSelectPntItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请点击鼠标左键设置引线上的节点；双击结束，右键取消。 的本地化字符串。
        /// </summary>
        internal static string String_MouseLug {
            get {
                return ResourceManager.GetString("String_MouseLug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标左键确定原始参考线。 的本地化字符串。
        /// </summary>
        internal static string String_MouseSelectSourceRefLine {
            get {
                return ResourceManager.GetString("String_MouseSelectSourceRefLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 移动 的本地化字符串。
        /// </summary>
        internal static string String_Move {
            get {
                return ResourceManager.GetString("String_Move", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标左键拖动活动要素节点图表。 的本地化字符串。
        /// </summary>
        internal static string String_MoveChartTheme {
            get {
                return ResourceManager.GetString("String_MoveChartTheme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标左键确定偏移位置。 的本地化字符串。
        /// </summary>
        internal static string String_MoveContinue {
            get {
                return ResourceManager.GetString("String_MoveContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 复位编辑 的本地化字符串。
        /// </summary>
        internal static string String_MoveEdit {
            get {
                return ResourceManager.GetString("String_MoveEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标拖动选中的要素。 的本地化字符串。
        /// </summary>
        internal static string String_MoveElement {
            get {
                return ResourceManager.GetString("String_MoveElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标左键确定起点，拖动到终点。 的本地化字符串。
        /// </summary>
        internal static string String_MoveLine {
            get {
                return ResourceManager.GetString("String_MoveLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请鼠标右键单击对象，钝角化选中的线拖动鼠标右键结束。 的本地化字符串。
        /// </summary>
        internal static string String_MoveMouseSelectBluntAngle {
            get {
                return ResourceManager.GetString("String_MoveMouseSelectBluntAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按鼠标左键拖动，定位椭圆的长轴方向。 的本地化字符串。
        /// </summary>
        internal static string String_MoveMouseToSetAEllipseAxis {
            get {
                return ResourceManager.GetString("String_MoveMouseToSetAEllipseAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按鼠标左键拖动设置椭圆的长短轴。 的本地化字符串。
        /// </summary>
        internal static string String_MoveMouseToSetEllipseSize {
            get {
                return ResourceManager.GetString("String_MoveMouseToSetEllipseSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请点击鼠标右键设置起点,左键设置最佳方向，右键结束 的本地化字符串。
        /// </summary>
        internal static string String_MoveOnClick {
            get {
                return ResourceManager.GetString("String_MoveOnClick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标左键移动点。 的本地化字符串。
        /// </summary>
        internal static string String_MovePoint {
            get {
                return ResourceManager.GetString("String_MovePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标左键移动选中的注记。 的本地化字符串。
        /// </summary>
        internal static string String_MovePointAnn {
            get {
                return ResourceManager.GetString("String_MovePointAnn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标左键移动当前点，右击定位到下个点。 的本地化字符串。
        /// </summary>
        internal static string String_MovePointOneByOne {
            get {
                return ResourceManager.GetString("String_MovePointOneByOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标左键移动点到线上位置。 的本地化字符串。
        /// </summary>
        internal static string String_MovePointOnLine {
            get {
                return ResourceManager.GetString("String_MovePointOnLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标左键拖动选中的区域。 的本地化字符串。
        /// </summary>
        internal static string String_MoveRegion {
            get {
                return ResourceManager.GetString("String_MoveRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择多个图例库。 的本地化字符串。
        /// </summary>
        internal static string String_MultiLibToLegend {
            get {
                return ResourceManager.GetString("String_MultiLibToLegend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 多支撑线 的本地化字符串。
        /// </summary>
        internal static string String_MultiLineSupport {
            get {
                return ResourceManager.GetString("String_MultiLineSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 复合点符号 的本地化字符串。
        /// </summary>
        internal static string String_MultiPointSymbol {
            get {
                return ResourceManager.GetString("String_MultiPointSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请按住鼠标左键拖动选中的注记。 的本地化字符串。
        /// </summary>
        internal static string String_MutifyPntAnn {
            get {
                return ResourceManager.GetString("String_MutifyPntAnn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称 的本地化字符串。
        /// </summary>
        internal static string String_Name {
            get {
                return ResourceManager.GetString("String_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 镜像 的本地化字符串。
        /// </summary>
        internal static string String_Name1 {
            get {
                return ResourceManager.GetString("String_Name1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 地图属性 的本地化字符串。
        /// </summary>
        internal static string String_NameEx {
            get {
                return ResourceManager.GetString("String_NameEx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称已被占用，或含有非法字符，重新命名该活动要素？ 的本地化字符串。
        /// </summary>
        internal static string String_NameExistOrInvalidRename {
            get {
                return ResourceManager.GetString("String_NameExistOrInvalidRename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 对象名错误，重命名？ 的本地化字符串。
        /// </summary>
        internal static string String_NameExistOrInvalidRename1 {
            get {
                return ResourceManager.GetString("String_NameExistOrInvalidRename1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称已存在，是否重命名该活动要素？ 的本地化字符串。
        /// </summary>
        internal static string String_NameExistReName {
            get {
                return ResourceManager.GetString("String_NameExistReName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 对象名已存在，重命名？ 的本地化字符串。
        /// </summary>
        internal static string String_NameExistReName1 {
            get {
                return ResourceManager.GetString("String_NameExistReName1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称的字节长度不能超过51个，请重新输入字换号！ 的本地化字符串。
        /// </summary>
        internal static string String_NameLengthCannotGreaterThan51bytes {
            get {
                return ResourceManager.GetString("String_NameLengthCannotGreaterThan51bytes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名字不能为空或者为根目录，请重新输入名称！ 的本地化字符串。
        /// </summary>
        internal static string String_NameNotEmpty {
            get {
                return ResourceManager.GetString("String_NameNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 靠线 的本地化字符串。
        /// </summary>
        internal static string String_NearLine {
            get {
                return ResourceManager.GetString("String_NearLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 是否需要重命名？ 的本地化字符串。
        /// </summary>
        internal static string String_NeedRename {
            get {
                return ResourceManager.GetString("String_NeedRename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 首帧条形编号新生成到： 的本地化字符串。
        /// </summary>
        internal static string String_NewFrameNo {
            get {
                return ResourceManager.GetString("String_NewFrameNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新建要素属性信息不完整，是否继续？ 的本地化字符串。
        /// </summary>
        internal static string String_NewInfoNotFull {
            get {
                return ResourceManager.GetString("String_NewInfoNotFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新插入要素属性信息不完整，继续添加要素？ 的本地化字符串。
        /// </summary>
        internal static string String_NewInsertItem {
            get {
                return ResourceManager.GetString("String_NewInsertItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新插入值点： 的本地化字符串。
        /// </summary>
        internal static string String_NewInsertValue {
            get {
                return ResourceManager.GetString("String_NewInsertValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新建图层 的本地化字符串。
        /// </summary>
        internal static string String_NewLayer {
            get {
                return ResourceManager.GetString("String_NewLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新建图例 的本地化字符串。
        /// </summary>
        internal static string String_NewLegend {
            get {
                return ResourceManager.GetString("String_NewLegend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新建图例模版 的本地化字符串。
        /// </summary>
        internal static string String_NewLegendBoard {
            get {
                return ResourceManager.GetString("String_NewLegendBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新生成线上注记与原线顶端对齐. 的本地化字符串。
        /// </summary>
        internal static string String_NewlineTopAlignment {
            get {
                return ResourceManager.GetString("String_NewlineTopAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新建专题输出参数块 的本地化字符串。
        /// </summary>
        internal static string String_NewResultCls {
            get {
                return ResourceManager.GetString("String_NewResultCls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 下一步 的本地化字符串。
        /// </summary>
        internal static string String_Next {
            get {
                return ResourceManager.GetString("String_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 下一步进行文字拷贝. 的本地化字符串。
        /// </summary>
        internal static string String_NextText {
            get {
                return ResourceManager.GetString("String_NextText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 否 的本地化字符串。
        /// </summary>
        internal static string String_No {
            get {
                return ResourceManager.GetString("String_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无可编辑的激活线性图层，不允许编辑。 的本地化字符串。
        /// </summary>
        internal static string String_NoActivatedLineLayer {
            get {
                return ResourceManager.GetString("String_NoActivatedLineLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无坐标纠正 的本地化字符串。
        /// </summary>
        internal static string String_NoAdjust {
            get {
                return ResourceManager.GetString("String_NoAdjust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有可编辑的注记分类图层，不允许编辑！ 的本地化字符串。
        /// </summary>
        internal static string String_NoAnnClsLayer {
            get {
                return ResourceManager.GetString("String_NoAnnClsLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有找到类型为区域的属性字段！（区域编码不需要进行修改） 的本地化字符串。
        /// </summary>
        internal static string String_NoAnnItem {
            get {
                return ResourceManager.GetString("String_NoAnnItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不打断 的本地化字符串。
        /// </summary>
        internal static string String_NoBreak {
            get {
                return ResourceManager.GetString("String_NoBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有可裁剪的区域图层，不允许编辑。 的本地化字符串。
        /// </summary>
        internal static string String_NoCutRegionLayer {
            get {
                return ResourceManager.GetString("String_NoCutRegionLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有可以切割的图层 的本地化字符串。
        /// </summary>
        internal static string String_NoCuttingLayer {
            get {
                return ResourceManager.GetString("String_NoCuttingLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有找到需要切割的图层。地图切割取消。 的本地化字符串。
        /// </summary>
        internal static string String_NoCuttingLayerMap {
            get {
                return ResourceManager.GetString("String_NoCuttingLayerMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有可以编辑的注记图层，无法完成操作！ 的本地化字符串。
        /// </summary>
        internal static string String_NoEditableAnnLayer {
            get {
                return ResourceManager.GetString("String_NoEditableAnnLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有可以编辑的%s分类图层，不允许编辑。 的本地化字符串。
        /// </summary>
        internal static string String_NoEditableLayerC {
            get {
                return ResourceManager.GetString("String_NoEditableLayerC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无可编辑的线图层，不允许编辑，请重新选择编辑图层。 的本地化字符串。
        /// </summary>
        internal static string String_NoEditableLinLayers {
            get {
                return ResourceManager.GetString("String_NoEditableLinLayers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有可编辑的点注记图层 的本地化字符串。
        /// </summary>
        internal static string String_NoEditablePointAnnLayer {
            get {
                return ResourceManager.GetString("String_NoEditablePointAnnLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无可编辑的区图层，不允许编辑，请重新选择编辑图层。 的本地化字符串。
        /// </summary>
        internal static string String_NoEditableRegLayers {
            get {
                return ResourceManager.GetString("String_NoEditableRegLayers", resourceCulture);
            }
        }
        
        internal static string String_NoError {
            get {
                return ResourceManager.GetString("String_NoError", resourceCulture);
            }
        }
        
        internal static string String_NoJoinItem {
            get {
                return ResourceManager.GetString("String_NoJoinItem", resourceCulture);
            }
        }
        
        internal static string String_NoJoinItemInRange {
            get {
                return ResourceManager.GetString("String_NoJoinItemInRange", resourceCulture);
            }
        }
        
        internal static string String_NoLayerToLegend {
            get {
                return ResourceManager.GetString("String_NoLayerToLegend", resourceCulture);
            }
        }
        
        internal static string String_NoLayerToQueryC {
            get {
                return ResourceManager.GetString("String_NoLayerToQueryC", resourceCulture);
            }
        }
        
        internal static string String_NoLessThanNotEditable1 {
            get {
                return ResourceManager.GetString("String_NoLessThanNotEditable1", resourceCulture);
            }
        }
        
        internal static string String_NoLessThanNotEditable2 {
            get {
                return ResourceManager.GetString("String_NoLessThanNotEditable2", resourceCulture);
            }
        }
        
        internal static string String_NoMapLayer {
            get {
                return ResourceManager.GetString("String_NoMapLayer", resourceCulture);
            }
        }
        
        internal static string String_NoMatch {
            get {
                return ResourceManager.GetString("String_NoMatch", resourceCulture);
            }
        }
        
        internal static string String_NomplayerField {
            get {
                return ResourceManager.GetString("String_NomplayerField", resourceCulture);
            }
        }
        
        internal static string String_NondeformationLatitude {
            get {
                return ResourceManager.GetString("String_NondeformationLatitude", resourceCulture);
            }
        }
        
        internal static string String_None {
            get {
                return ResourceManager.GetString("String_None", resourceCulture);
            }
        }
        
        internal static string String_NoneSystemLibraryCannotConvert {
            get {
                return ResourceManager.GetString("String_NoneSystemLibraryCannotConvert", resourceCulture);
            }
        }
        
        internal static string String_NonsupportAnalysisSymbolItem {
            get {
                return ResourceManager.GetString("String_NonsupportAnalysisSymbolItem", resourceCulture);
            }
        }
        
        internal static string String_NoPattern {
            get {
                return ResourceManager.GetString("String_NoPattern", resourceCulture);
            }
        }
        
        internal static string String_NoPointAnnClsLayer {
            get {
                return ResourceManager.GetString("String_NoPointAnnClsLayer", resourceCulture);
            }
        }
        
        internal static string String_NoRegionLayerToQuery {
            get {
                return ResourceManager.GetString("String_NoRegionLayerToQuery", resourceCulture);
            }
        }
        
        internal static string String_Normal {
            get {
                return ResourceManager.GetString("String_Normal", resourceCulture);
            }
        }
        
        internal static string String_NorthEarth {
            get {
                return ResourceManager.GetString("String_NorthEarth", resourceCulture);
            }
        }
        
        internal static string String_NoSameFields {
            get {
                return ResourceManager.GetString("String_NoSameFields", resourceCulture);
            }
        }
        
        internal static string String_NoSameNamedFields {
            get {
                return ResourceManager.GetString("String_NoSameNamedFields", resourceCulture);
            }
        }
        
        internal static string String_NoStringTypeAttrField {
            get {
                return ResourceManager.GetString("String_NoStringTypeAttrField", resourceCulture);
            }
        }
        
        internal static string String_NotAllow {
            get {
                return ResourceManager.GetString("String_NotAllow", resourceCulture);
            }
        }
        
        internal static string String_NotAllowSaveEmptySymbol {
            get {
                return ResourceManager.GetString("String_NotAllowSaveEmptySymbol", resourceCulture);
            }
        }
        
        internal static string String_NotComplexCondition {
            get {
                return ResourceManager.GetString("String_NotComplexCondition", resourceCulture);
            }
        }
        
        internal static string String_NotContainSpecialChar {
            get {
                return ResourceManager.GetString("String_NotContainSpecialChar", resourceCulture);
            }
        }
        
        internal static string String_NotCross {
            get {
                return ResourceManager.GetString("String_NotCross", resourceCulture);
            }
        }
        
        internal static string String_NotEmptyName {
            get {
                return ResourceManager.GetString("String_NotEmptyName", resourceCulture);
            }
        }
        
        internal static string String_NotExistFolder {
            get {
                return ResourceManager.GetString("String_NotExistFolder", resourceCulture);
            }
        }
        
        internal static string String_NotExistScale {
            get {
                return ResourceManager.GetString("String_NotExistScale", resourceCulture);
            }
        }
        
        internal static string String_NotExistVectorFont {
            get {
                return ResourceManager.GetString("String_NotExistVectorFont", resourceCulture);
            }
        }
        
        internal static string String_NotFindGCP {
            get {
                return ResourceManager.GetString("String_NotFindGCP", resourceCulture);
            }
        }
        
        internal static string String_NotForPolygon {
            get {
                return ResourceManager.GetString("String_NotForPolygon", resourceCulture);
            }
        }
        
        internal static string String_Notice {
            get {
                return ResourceManager.GetString("String_Notice", resourceCulture);
            }
        }
        
        internal static string String_NoTopoError {
            get {
                return ResourceManager.GetString("String_NoTopoError", resourceCulture);
            }
        }
        
        internal static string String_NoVisibleAnnClsLayer {
            get {
                return ResourceManager.GetString("String_NoVisibleAnnClsLayer", resourceCulture);
            }
        }
        
        internal static string String_Number {
            get {
                return ResourceManager.GetString("String_Number", resourceCulture);
            }
        }
        
        internal static string String_Number1 {
            get {
                return ResourceManager.GetString("String_Number1", resourceCulture);
            }
        }
        
        internal static string String_OCls {
            get {
                return ResourceManager.GetString("String_OCls", resourceCulture);
            }
        }
        
        internal static string String_OldFrameNo {
            get {
                return ResourceManager.GetString("String_OldFrameNo", resourceCulture);
            }
        }
        
        internal static string String_OneAttributeField {
            get {
                return ResourceManager.GetString("String_OneAttributeField", resourceCulture);
            }
        }
        
        internal static string String_OneItemOnly {
            get {
                return ResourceManager.GetString("String_OneItemOnly", resourceCulture);
            }
        }
        
        internal static string String_OnlyRenderGridLayerAllowed {
            get {
                return ResourceManager.GetString("String_OnlyRenderGridLayerAllowed", resourceCulture);
            }
        }
        
        internal static string String_OnOffPointAndAnn {
            get {
                return ResourceManager.GetString("String_OnOffPointAndAnn", resourceCulture);
            }
        }
        
        internal static string String_Open {
            get {
                return ResourceManager.GetString("String_Open", resourceCulture);
            }
        }
        
        internal static string String_OpenACls {
            get {
                return ResourceManager.GetString("String_OpenACls", resourceCulture);
            }
        }
        
        internal static string String_OpenDataFile {
            get {
                return ResourceManager.GetString("String_OpenDataFile", resourceCulture);
            }
        }
        
        internal static string String_OpenGDB {
            get {
                return ResourceManager.GetString("String_OpenGDB", resourceCulture);
            }
        }
        
        internal static string String_OpenLegend {
            get {
                return ResourceManager.GetString("String_OpenLegend", resourceCulture);
            }
        }
        
        internal static string String_OpenLegendFail {
            get {
                return ResourceManager.GetString("String_OpenLegendFail", resourceCulture);
            }
        }
        
        internal static string String_OpenLinSFCls {
            get {
                return ResourceManager.GetString("String_OpenLinSFCls", resourceCulture);
            }
        }
        
        internal static string String_OpenNetSFClsFailed {
            get {
                return ResourceManager.GetString("String_OpenNetSFClsFailed", resourceCulture);
            }
        }
        
        internal static string String_OpenPntSFCls {
            get {
                return ResourceManager.GetString("String_OpenPntSFCls", resourceCulture);
            }
        }
        
        internal static string String_OpenRegSFCls {
            get {
                return ResourceManager.GetString("String_OpenRegSFCls", resourceCulture);
            }
        }
        
        internal static string String_OpenSourceDataFail {
            get {
                return ResourceManager.GetString("String_OpenSourceDataFail", resourceCulture);
            }
        }
        
        internal static string String_OpenTempDataBaseFailed {
            get {
                return ResourceManager.GetString("String_OpenTempDataBaseFailed", resourceCulture);
            }
        }
        
        internal static string String_OpenVClsFilter {
            get {
                return ResourceManager.GetString("String_OpenVClsFilter", resourceCulture);
            }
        }
        
        internal static string String_Operating {
            get {
                return ResourceManager.GetString("String_Operating", resourceCulture);
            }
        }
        
        internal static string String_Operation {
            get {
                return ResourceManager.GetString("String_Operation", resourceCulture);
            }
        }
        
        internal static string String_OperationFinishTimes {
            get {
                return ResourceManager.GetString("String_OperationFinishTimes", resourceCulture);
            }
        }
        
        internal static string String_OperationIllegal {
            get {
                return ResourceManager.GetString("String_OperationIllegal", resourceCulture);
            }
        }
        
        internal static string String_OppCollOfInter {
            get {
                return ResourceManager.GetString("String_OppCollOfInter", resourceCulture);
            }
        }
        
        internal static string String_OrCancel {
            get {
                return ResourceManager.GetString("String_OrCancel", resourceCulture);
            }
        }
        
        internal static string String_OrClickMouseRightSetComLine {
            get {
                return ResourceManager.GetString("String_OrClickMouseRightSetComLine", resourceCulture);
            }
        }
        
        internal static string String_OrFinish {
            get {
                return ResourceManager.GetString("String_OrFinish", resourceCulture);
            }
        }
        
        internal static string String_OrFinishRightButtnFinish {
            get {
                return ResourceManager.GetString("String_OrFinishRightButtnFinish", resourceCulture);
            }
        }
        
        internal static string String_OrigClsMappingNotIn {
            get {
                return ResourceManager.GetString("String_OrigClsMappingNotIn", resourceCulture);
            }
        }
        
        internal static string String_OriginalForm {
            get {
                return ResourceManager.GetString("String_OriginalForm", resourceCulture);
            }
        }
        
        internal static string String_OriginMirror {
            get {
                return ResourceManager.GetString("String_OriginMirror", resourceCulture);
            }
        }
        
        internal static string String_OriginProjectionLatitude {
            get {
                return ResourceManager.GetString("String_OriginProjectionLatitude", resourceCulture);
            }
        }
        
        internal static string String_OrPressF9ToShortenLine {
            get {
                return ResourceManager.GetString("String_OrPressF9ToShortenLine", resourceCulture);
            }
        }
        
        internal static string String_OrSelectRegTypeRightButton {
            get {
                return ResourceManager.GetString("String_OrSelectRegTypeRightButton", resourceCulture);
            }
        }
        
        internal static string String_OrthogonalLine {
            get {
                return ResourceManager.GetString("String_OrthogonalLine", resourceCulture);
            }
        }
        
        internal static string String_OrthogonalLineRegion {
            get {
                return ResourceManager.GetString("String_OrthogonalLineRegion", resourceCulture);
            }
        }
        
        internal static string String_OrthogonalRectangle {
            get {
                return ResourceManager.GetString("String_OrthogonalRectangle", resourceCulture);
            }
        }
        
        internal static string String_OrthogonalRectangularRegion {
            get {
                return ResourceManager.GetString("String_OrthogonalRectangularRegion", resourceCulture);
            }
        }
        
        internal static string String_Output {
            get {
                return ResourceManager.GetString("String_Output", resourceCulture);
            }
        }
        
        internal static string String_OutputPSFile {
            get {
                return ResourceManager.GetString("String_OutputPSFile", resourceCulture);
            }
        }
        
        internal static string String_OutputRasterFile {
            get {
                return ResourceManager.GetString("String_OutputRasterFile", resourceCulture);
            }
        }
        
        internal static string String_OutRectangleCrossed {
            get {
                return ResourceManager.GetString("String_OutRectangleCrossed", resourceCulture);
            }
        }
        
        internal static string String_OutSize {
            get {
                return ResourceManager.GetString("String_OutSize", resourceCulture);
            }
        }
        
        internal static string String_Overlap {
            get {
                return ResourceManager.GetString("String_Overlap", resourceCulture);
            }
        }
        
        internal static string String_Overlay3DBar {
            get {
                return ResourceManager.GetString("String_Overlay3DBar", resourceCulture);
            }
        }
        
        internal static string String_OverlayAnalyse {
            get {
                return ResourceManager.GetString("String_OverlayAnalyse", resourceCulture);
            }
        }
        
        internal static string String_OverlayBar {
            get {
                return ResourceManager.GetString("String_OverlayBar", resourceCulture);
            }
        }
        
        internal static string String_OverlayCircle {
            get {
                return ResourceManager.GetString("String_OverlayCircle", resourceCulture);
            }
        }
        
        internal static string String_OverlayHalfCircle {
            get {
                return ResourceManager.GetString("String_OverlayHalfCircle", resourceCulture);
            }
        }
        
        internal static string String_OverRight {
            get {
                return ResourceManager.GetString("String_OverRight", resourceCulture);
            }
        }
        
        internal static string String_OvprntOutPut {
            get {
                return ResourceManager.GetString("String_OvprntOutPut", resourceCulture);
            }
        }
        
        internal static string String_PageAnnotation {
            get {
                return ResourceManager.GetString("String_PageAnnotation", resourceCulture);
            }
        }
        
        internal static string String_PaperSizeWH {
            get {
                return ResourceManager.GetString("String_PaperSizeWH", resourceCulture);
            }
        }
        
        internal static string String_ParallelDisInputError {
            get {
                return ResourceManager.GetString("String_ParallelDisInputError", resourceCulture);
            }
        }
        
        internal static string String_ParallelLines {
            get {
                return ResourceManager.GetString("String_ParallelLines", resourceCulture);
            }
        }
        
        internal static string String_ParallelNumInputError {
            get {
                return ResourceManager.GetString("String_ParallelNumInputError", resourceCulture);
            }
        }
        
        internal static string String_Parallelogram {
            get {
                return ResourceManager.GetString("String_Parallelogram", resourceCulture);
            }
        }
        
        internal static string String_ParallelogramRegion {
            get {
                return ResourceManager.GetString("String_ParallelogramRegion", resourceCulture);
            }
        }
        
        internal static string String_Param {
            get {
                return ResourceManager.GetString("String_Param", resourceCulture);
            }
        }
        
        internal static string String_ParamFormatImage {
            get {
                return ResourceManager.GetString("String_ParamFormatImage", resourceCulture);
            }
        }
        
        internal static string String_ParamInputError {
            get {
                return ResourceManager.GetString("String_ParamInputError", resourceCulture);
            }
        }
        
        internal static string String_ParamsInput {
            get {
                return ResourceManager.GetString("String_ParamsInput", resourceCulture);
            }
        }
        
        internal static string String_ParmAttrInterchange {
            get {
                return ResourceManager.GetString("String_ParmAttrInterchange", resourceCulture);
            }
        }
        
        internal static string String_ParseCompositeLine {
            get {
                return ResourceManager.GetString("String_ParseCompositeLine", resourceCulture);
            }
        }
        
        internal static string String_ParseCompositeLineTip {
            get {
                return ResourceManager.GetString("String_ParseCompositeLineTip", resourceCulture);
            }
        }
        
        internal static string String_PartFinishRightButtonPartFinish {
            get {
                return ResourceManager.GetString("String_PartFinishRightButtonPartFinish", resourceCulture);
            }
        }
        
        internal static string String_PartialFinish {
            get {
                return ResourceManager.GetString("String_PartialFinish", resourceCulture);
            }
        }
        
        internal static string String_Paste {
            get {
                return ResourceManager.GetString("String_Paste", resourceCulture);
            }
        }
        
        internal static string String_PastElement {
            get {
                return ResourceManager.GetString("String_PastElement", resourceCulture);
            }
        }
        
        internal static string String_PasteSucceed {
            get {
                return ResourceManager.GetString("String_PasteSucceed", resourceCulture);
            }
        }
        
        internal static string String_PatternAngle {
            get {
                return ResourceManager.GetString("String_PatternAngle", resourceCulture);
            }
        }
        
        internal static string String_PatternColor {
            get {
                return ResourceManager.GetString("String_PatternColor", resourceCulture);
            }
        }
        
        internal static string String_PatternID {
            get {
                return ResourceManager.GetString("String_PatternID", resourceCulture);
            }
        }
        
        internal static string String_PatternPenWidth {
            get {
                return ResourceManager.GetString("String_PatternPenWidth", resourceCulture);
            }
        }
        
        internal static string String_PatternSize {
            get {
                return ResourceManager.GetString("String_PatternSize", resourceCulture);
            }
        }
        
        internal static string String_PenWidth {
            get {
                return ResourceManager.GetString("String_PenWidth", resourceCulture);
            }
        }
        
        internal static string String_PickupLegend {
            get {
                return ResourceManager.GetString("String_PickupLegend", resourceCulture);
            }
        }
        
        internal static string String_PictureAnnotation {
            get {
                return ResourceManager.GetString("String_PictureAnnotation", resourceCulture);
            }
        }
        
        internal static string String_PictureFile {
            get {
                return ResourceManager.GetString("String_PictureFile", resourceCulture);
            }
        }
        
        internal static string String_Pie {
            get {
                return ResourceManager.GetString("String_Pie", resourceCulture);
            }
        }
        
        internal static string String_PinpointLocate {
            get {
                return ResourceManager.GetString("String_PinpointLocate", resourceCulture);
            }
        }
        
        internal static string String_PixelValue {
            get {
                return ResourceManager.GetString("String_PixelValue", resourceCulture);
            }
        }
        
        internal static string String_Plugin {
            get {
                return ResourceManager.GetString("String_Plugin", resourceCulture);
            }
        }
        
        internal static string String_PntSymbol {
            get {
                return ResourceManager.GetString("String_PntSymbol", resourceCulture);
            }
        }
        
        internal static string String_Point {
            get {
                return ResourceManager.GetString("String_Point", resourceCulture);
            }
        }
        
        internal static string String_PointAlongLinePointSymbol {
            get {
                return ResourceManager.GetString("String_PointAlongLinePointSymbol", resourceCulture);
            }
        }
        
        internal static string String_PointconnectedLine {
            get {
                return ResourceManager.GetString("String_PointconnectedLine", resourceCulture);
            }
        }
        
        internal static string String_PointConnectedLinesRegion {
            get {
                return ResourceManager.GetString("String_PointConnectedLinesRegion", resourceCulture);
            }
        }
        
        internal static string String_PointEdit {
            get {
                return ResourceManager.GetString("String_PointEdit", resourceCulture);
            }
        }
        
        internal static string String_PointEditParam {
            get {
                return ResourceManager.GetString("String_PointEditParam", resourceCulture);
            }
        }
        
        internal static string String_PointEditToolbar {
            get {
                return ResourceManager.GetString("String_PointEditToolbar", resourceCulture);
            }
        }
        
        internal static string String_PointEditTools {
            get {
                return ResourceManager.GetString("String_PointEditTools", resourceCulture);
            }
        }
        
        internal static string String_PointEx {
            get {
                return ResourceManager.GetString("String_PointEx", resourceCulture);
            }
        }
        
        internal static string String_PointItemParam {
            get {
                return ResourceManager.GetString("String_PointItemParam", resourceCulture);
            }
        }
        
        internal static string String_PointLayer {
            get {
                return ResourceManager.GetString("String_PointLayer", resourceCulture);
            }
        }
        
        internal static string String_PointProperty {
            get {
                return ResourceManager.GetString("String_PointProperty", resourceCulture);
            }
        }
        
        internal static string String_PointSymbolColor {
            get {
                return ResourceManager.GetString("String_PointSymbolColor", resourceCulture);
            }
        }
        
        internal static string String_PointSymbolID {
            get {
                return ResourceManager.GetString("String_PointSymbolID", resourceCulture);
            }
        }
        
        internal static string String_PointSymbolLineWidth {
            get {
                return ResourceManager.GetString("String_PointSymbolLineWidth", resourceCulture);
            }
        }
        
        internal static string String_PointSymbolNo {
            get {
                return ResourceManager.GetString("String_PointSymbolNo", resourceCulture);
            }
        }
        
        internal static string String_PointSymbolParmDefault {
            get {
                return ResourceManager.GetString("String_PointSymbolParmDefault", resourceCulture);
            }
        }
        
        internal static string String_PointSymbolParmInput {
            get {
                return ResourceManager.GetString("String_PointSymbolParmInput", resourceCulture);
            }
        }
        
        internal static string String_PointSymbolSize {
            get {
                return ResourceManager.GetString("String_PointSymbolSize", resourceCulture);
            }
        }
        
        internal static string String_Polygon {
            get {
                return ResourceManager.GetString("String_Polygon", resourceCulture);
            }
        }
        
        internal static string String_PolygonCut {
            get {
                return ResourceManager.GetString("String_PolygonCut", resourceCulture);
            }
        }
        
        internal static string String_PolygonIllegal {
            get {
                return ResourceManager.GetString("String_PolygonIllegal", resourceCulture);
            }
        }
        
        internal static string String_PolygonProperty {
            get {
                return ResourceManager.GetString("String_PolygonProperty", resourceCulture);
            }
        }
        
        internal static string String_PolygonQuickMap {
            get {
                return ResourceManager.GetString("String_PolygonQuickMap", resourceCulture);
            }
        }
        
        internal static string String_PolygonSelect {
            get {
                return ResourceManager.GetString("String_PolygonSelect", resourceCulture);
            }
        }
        
        internal static string String_PolygonToMap {
            get {
                return ResourceManager.GetString("String_PolygonToMap", resourceCulture);
            }
        }
        
        internal static string String_Polygram {
            get {
                return ResourceManager.GetString("String_Polygram", resourceCulture);
            }
        }
        
        internal static string String_Polyline {
            get {
                return ResourceManager.GetString("String_Polyline", resourceCulture);
            }
        }
        
        internal static string String_PolylineRegion {
            get {
                return ResourceManager.GetString("String_PolylineRegion", resourceCulture);
            }
        }
        
        internal static string String_PositionPoint {
            get {
                return ResourceManager.GetString("String_PositionPoint", resourceCulture);
            }
        }
        
        internal static string String_PreciseInput {
            get {
                return ResourceManager.GetString("String_PreciseInput", resourceCulture);
            }
        }
        
        internal static string String_PressLBtnSymmetricalAxis {
            get {
                return ResourceManager.GetString("String_PressLBtnSymmetricalAxis", resourceCulture);
            }
        }
        
        internal static string String_PressLBtnVaryParams {
            get {
                return ResourceManager.GetString("String_PressLBtnVaryParams", resourceCulture);
            }
        }
        
        internal static string String_PressLButtonToDrag {
            get {
                return ResourceManager.GetString("String_PressLButtonToDrag", resourceCulture);
            }
        }
    }
}
