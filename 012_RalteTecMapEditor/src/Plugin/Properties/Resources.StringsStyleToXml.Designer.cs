namespace RalteTec.MapEditor.Plugin.Properties {
    internal partial class Resources {
        
        /// <summary>
        ///   查找类似 风格文件 的本地化字符串。
        /// </summary>
        internal static string String_StyleFiles {
            get {
                return ResourceManager.GetString("String_StyleFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 样式库管理 的本地化字符串。
        /// </summary>
        internal static string String_StyleLibrayManage {
            get {
                return ResourceManager.GetString("String_StyleLibrayManage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 样式库选择 的本地化字符串。
        /// </summary>
        internal static string String_StyleLibraySelector {
            get {
                return ResourceManager.GetString("String_StyleLibraySelector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 （子区） 的本地化字符串。
        /// </summary>
        internal static string String_SubRegion {
            get {
                return ResourceManager.GetString("String_SubRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 差运算 的本地化字符串。
        /// </summary>
        internal static string String_SubtractOper {
            get {
                return ResourceManager.GetString("String_SubtractOper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 子类型： 的本地化字符串。
        /// </summary>
        internal static string String_Subtype {
            get {
                return ResourceManager.GetString("String_Subtype", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 求和 的本地化字符串。
        /// </summary>
        internal static string String_Sum {
            get {
                return ResourceManager.GetString("String_Sum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 统计图 的本地化字符串。
        /// </summary>
        internal static string String_Summary {
            get {
                return ResourceManager.GetString("String_Summary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总面积： 的本地化字符串。
        /// </summary>
        internal static string String_SumOfArea {
            get {
                return ResourceManager.GetString("String_SumOfArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总长度： 的本地化字符串。
        /// </summary>
        internal static string String_SumOfLength {
            get {
                return ResourceManager.GetString("String_SumOfLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总准确面积： 的本地化字符串。
        /// </summary>
        internal static string String_SumOfTrueArea {
            get {
                return ResourceManager.GetString("String_SumOfTrueArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总准确长度： 的本地化字符串。
        /// </summary>
        internal static string String_SumOfTrueLength {
            get {
                return ResourceManager.GetString("String_SumOfTrueLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您确定要删除此分组？ 的本地化字符串。
        /// </summary>
        internal static string String_SureDeleteGroup {
            get {
                return ResourceManager.GetString("String_SureDeleteGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您确认要整饰点线图层？ 的本地化字符串。
        /// </summary>
        internal static string String_SureGatherPntLinLyaer {
            get {
                return ResourceManager.GetString("String_SureGatherPntLinLyaer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 是否确认要删除指定节点 的本地化字符串。
        /// </summary>
        internal static string String_SureToDeleteDot {
            get {
                return ResourceManager.GetString("String_SureToDeleteDot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 配置已修改,是否保存? 的本地化字符串。
        /// </summary>
        internal static string String_SymbolChangeSave {
            get {
                return ResourceManager.GetString("String_SymbolChangeSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  符号随比例尺变化 的本地化字符串。
        /// </summary>
        internal static string String_SymbolFollowZoom {
            get {
                return ResourceManager.GetString("String_SymbolFollowZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 节点间距/ 的本地化字符串。
        /// </summary>
        internal static string String_SymbolGap {
            get {
                return ResourceManager.GetString("String_SymbolGap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 符号库 的本地化字符串。
        /// </summary>
        internal static string String_SymbolLibrary {
            get {
                return ResourceManager.GetString("String_SymbolLibrary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最小间距 的本地化字符串。
        /// </summary>
        internal static string String_SymbolMinGap {
            get {
                return ResourceManager.GetString("String_SymbolMinGap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编号 的本地化字符串。
        /// </summary>
        internal static string String_SymbolNo {
            get {
                return ResourceManager.GetString("String_SymbolNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 样式名称不能为空 的本地化字符串。
        /// </summary>
        internal static string String_SymbolNotEmptyName {
            get {
                return ResourceManager.GetString("String_SymbolNotEmptyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总点数： 的本地化字符串。
        /// </summary>
        internal static string String_SymbolTotalCount {
            get {
                return ResourceManager.GetString("String_SymbolTotalCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 对称差运算 的本地化字符串。
        /// </summary>
        internal static string String_SymmetricDiffOper {
            get {
                return ResourceManager.GetString("String_SymmetricDiffOper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 对称轴镜象 的本地化字符串。
        /// </summary>
        internal static string String_SymmetryAxisMirror {
            get {
                return ResourceManager.GetString("String_SymmetryAxisMirror", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 符段数值不一致，建议使用高级处理。 的本地化字符串。
        /// </summary>
        internal static string String_SysLibNotUnanimous {
            get {
                return ResourceManager.GetString("String_SysLibNotUnanimous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 部分符段数值不一致，建议使用高级处理。 的本地化字符串。
        /// </summary>
        internal static string String_SysLibsNotUnanimous {
            get {
                return ResourceManager.GetString("String_SysLibsNotUnanimous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统默认 的本地化字符串。
        /// </summary>
        internal static string String_SystemDefault {
            get {
                return ResourceManager.GetString("String_SystemDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分类编码表转换6.x格式失败。 的本地化字符串。
        /// </summary>
        internal static string String_SystemLibraryConvertTo6XFailed {
            get {
                return ResourceManager.GetString("String_SystemLibraryConvertTo6XFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分类编码表转换6.x格式成功。 的本地化字符串。
        /// </summary>
        internal static string String_SystemLibraryConvertTo6XSucceed {
            get {
                return ResourceManager.GetString("String_SystemLibraryConvertTo6XSucceed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分类编码名称已经存在，是否重命名？ 的本地化字符串。
        /// </summary>
        internal static string String_SystemLibraryHasExistedRename {
            get {
                return ResourceManager.GetString("String_SystemLibraryHasExistedRename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分类编码管理 的本地化字符串。
        /// </summary>
        internal static string String_SystemLibraryManage {
            get {
                return ResourceManager.GetString("String_SystemLibraryManage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分类编码名称不能为空 的本地化字符串。
        /// </summary>
        internal static string String_SystemLibraryNameNotEmpty {
            get {
                return ResourceManager.GetString("String_SystemLibraryNameNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 （切换圆弧） 的本地化字符串。
        /// </summary>
        internal static string String_TangentArc {
            get {
                return ResourceManager.GetString("String_TangentArc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目标类名 的本地化字符串。
        /// </summary>
        internal static string String_TargetClassName {
            get {
                return ResourceManager.GetString("String_TargetClassName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目标类名不能为空 的本地化字符串。
        /// </summary>
        internal static string String_TargetClsNameCannotNull {
            get {
                return ResourceManager.GetString("String_TargetClsNameCannotNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目标数据源路径 的本地化字符串。
        /// </summary>
        internal static string String_TargetDataDir {
            get {
                return ResourceManager.GetString("String_TargetDataDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目标数据不能为空 的本地化字符串。
        /// </summary>
        internal static string String_TargetDataError {
            get {
                return ResourceManager.GetString("String_TargetDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目标数据源名称 的本地化字符串。
        /// </summary>
        internal static string String_TargetDataName {
            get {
                return ResourceManager.GetString("String_TargetDataName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目标名称不能为空 的本地化字符串。
        /// </summary>
        internal static string String_TargetNameNotEmpty {
            get {
                return ResourceManager.GetString("String_TargetNameNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 临时线层 的本地化字符串。
        /// </summary>
        internal static string String_TempLineLayer {
            get {
                return ResourceManager.GetString("String_TempLineLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 创建临时简单要素类失败 的本地化字符串。
        /// </summary>
        internal static string String_TemporarySFClsFaild {
            get {
                return ResourceManager.GetString("String_TemporarySFClsFaild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 万米 的本地化字符串。
        /// </summary>
        internal static string String_TenThousand {
            get {
                return ResourceManager.GetString("String_TenThousand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 文字 的本地化字符串。
        /// </summary>
        internal static string String_Text {
            get {
                return ResourceManager.GetString("String_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 文本注记 的本地化字符串。
        /// </summary>
        internal static string String_TextAnn {
            get {
                return ResourceManager.GetString("String_TextAnn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 文本注记图层数： 的本地化字符串。
        /// </summary>
        internal static string String_TextAnnCount {
            get {
                return ResourceManager.GetString("String_TextAnnCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 文字颜色 的本地化字符串。
        /// </summary>
        internal static string String_TextColor {
            get {
                return ResourceManager.GetString("String_TextColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Text文件 的本地化字符串。
        /// </summary>
        internal static string String_TextFile {
            get {
                return ResourceManager.GetString("String_TextFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 文字属性 的本地化字符串。
        /// </summary>
        internal static string String_TextProperty {
            get {
                return ResourceManager.GetString("String_TextProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 要素 的本地化字符串。
        /// </summary>
        internal static string String_The {
            get {
                return ResourceManager.GetString("String_The", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 专题图*.MAP文件 的本地化字符串。
        /// </summary>
        internal static string String_ThematicMapUse {
            get {
                return ResourceManager.GetString("String_ThematicMapUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 专题图 的本地化字符串。
        /// </summary>
        internal static string String_Theme {
            get {
                return ResourceManager.GetString("String_Theme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 专题属性设置 的本地化字符串。
        /// </summary>
        internal static string String_ThemeAttribute {
            get {
                return ResourceManager.GetString("String_ThemeAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 理论坐标 的本地化字符串。
        /// </summary>
        internal static string String_TheoryCoord {
            get {
                return ResourceManager.GetString("String_TheoryCoord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 理论X 的本地化字符串。
        /// </summary>
        internal static string String_TheoryX {
            get {
                return ResourceManager.GetString("String_TheoryX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 理论Y 的本地化字符串。
        /// </summary>
        internal static string String_TheoryY {
            get {
                return ResourceManager.GetString("String_TheoryY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 高程值 的本地化字符串。
        /// </summary>
        internal static string String_ThreeDimensionalH {
            get {
                return ResourceManager.GetString("String_ThreeDimensionalH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 三维点 的本地化字符串。
        /// </summary>
        internal static string String_ThreeDimensionalP {
            get {
                return ResourceManager.GetString("String_ThreeDimensionalP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 三维区 的本地化字符串。
        /// </summary>
        internal static string String_ThreeDimensionalPoly {
            get {
                return ResourceManager.GetString("String_ThreeDimensionalPoly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 三点在一条直线上 的本地化字符串。
        /// </summary>
        internal static string String_ThreeDotOnOneLine {
            get {
                return ResourceManager.GetString("String_ThreeDotOnOneLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 （三点圆弧） 的本地化字符串。
        /// </summary>
        internal static string String_ThreePointArc {
            get {
                return ResourceManager.GetString("String_ThreePointArc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 （三点圆弧面） 的本地化字符串。
        /// </summary>
        internal static string String_ThreePointArcRegion {
            get {
                return ResourceManager.GetString("String_ThreePointArcRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 （三点外接圆） 的本地化字符串。
        /// </summary>
        internal static string String_ThreePointCircumcircleLine {
            get {
                return ResourceManager.GetString("String_ThreePointCircumcircleLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 三段式 的本地化字符串。
        /// </summary>
        internal static string String_ThreeSection {
            get {
                return ResourceManager.GetString("String_ThreeSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 图幅接边 的本地化字符串。
        /// </summary>
        internal static string String_TileJunctionBar {
            get {
                return ResourceManager.GetString("String_TileJunctionBar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 标题 的本地化字符串。
        /// </summary>
        internal static string String_Title {
            get {
                return ResourceManager.GetString("String_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不能大于最小节点距离： 的本地化字符串。
        /// </summary>
        internal static string String_ToleranceNotInScope {
            get {
                return ResourceManager.GetString("String_ToleranceNotInScope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工具 的本地化字符串。
        /// </summary>
        internal static string String_Tool {
            get {
                return ResourceManager.GetString("String_Tool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工具集 的本地化字符串。
        /// </summary>
        internal static string String_Tools {
            get {
                return ResourceManager.GetString("String_Tools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 子项太多，建议采用删除要素的方式！ 的本地化字符串。
        /// </summary>
        internal static string String_TooManySubItems {
            get {
                return ResourceManager.GetString("String_TooManySubItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 待操作 的本地化字符串。
        /// </summary>
        internal static string String_ToOperate {
            get {
                return ResourceManager.GetString("String_ToOperate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 顶端对齐 的本地化字符串。
        /// </summary>
        internal static string String_TopAlignment {
            get {
                return ResourceManager.GetString("String_TopAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最顶层： 的本地化字符串。
        /// </summary>
        internal static string String_TopLayer {
            get {
                return ResourceManager.GetString("String_TopLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 地貌图 的本地化字符串。
        /// </summary>
        internal static string String_Topography {
            get {
                return ResourceManager.GetString("String_Topography", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 拓扑重建 的本地化字符串。
        /// </summary>
        internal static string String_TopologyRebuild {
            get {
                return ResourceManager.GetString("String_TopologyRebuild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 图幅失败： 的本地化字符串。
        /// </summary>
        internal static string String_TopologyRegionFaild {
            get {
                return ResourceManager.GetString("String_TopologyRegionFaild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 失败的图幅号为： 的本地化字符串。
        /// </summary>
        internal static string String_TopologyRegionFaildX {
            get {
                return ResourceManager.GetString("String_TopologyRegionFaildX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 拓扑处理 的本地化字符串。
        /// </summary>
        internal static string String_TopoOperate {
            get {
                return ResourceManager.GetString("String_TopoOperate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总面积： 的本地化字符串。
        /// </summary>
        internal static string String_TotalArea {
            get {
                return ResourceManager.GetString("String_TotalArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总长度： 的本地化字符串。
        /// </summary>
        internal static string String_TotalLength {
            get {
                return ResourceManager.GetString("String_TotalLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 完整保留 的本地化字符串。
        /// </summary>
        internal static string String_Totally {
            get {
                return ResourceManager.GetString("String_Totally", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总准确面积： 的本地化字符串。
        /// </summary>
        internal static string String_TotalRealArea {
            get {
                return ResourceManager.GetString("String_TotalRealArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总准确长度： 的本地化字符串。
        /// </summary>
        internal static string String_TotalRealLength {
            get {
                return ResourceManager.GetString("String_TotalRealLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 线转面 的本地化字符串。
        /// </summary>
        internal static string String_TransformLine {
            get {
                return ResourceManager.GetString("String_TransformLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 透明度（％）： 的本地化字符串。
        /// </summary>
        internal static string String_Transparency {
            get {
                return ResourceManager.GetString("String_Transparency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 真 的本地化字符串。
        /// </summary>
        internal static string String_True {
            get {
                return ResourceManager.GetString("String_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 准确线宽： 的本地化字符串。
        /// </summary>
        internal static string String_TrueLinWidth {
            get {
                return ResourceManager.GetString("String_TrueLinWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 TTF符号 的本地化字符串。
        /// </summary>
        internal static string String_TTFSymbol {
            get {
                return ResourceManager.GetString("String_TTFSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 TTF码为自动转换 的本地化字符串。
        /// </summary>
        internal static string String_TTFSymbolInfomation {
            get {
                return ResourceManager.GetString("String_TTFSymbolInfomation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显隐图层 的本地化字符串。
        /// </summary>
        internal static string String_TurnOnOffLayer {
            get {
                return ResourceManager.GetString("String_TurnOnOffLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 双点中线 的本地化字符串。
        /// </summary>
        internal static string String_TwoDotsMidMark {
            get {
                return ResourceManager.GetString("String_TwoDotsMidMark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 子项至少2个 的本地化字符串。
        /// </summary>
        internal static string String_TwoItemLeast {
            get {
                return ResourceManager.GetString("String_TwoItemLeast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 类型： 的本地化字符串。
        /// </summary>
        internal static string String_Type {
            get {
                return ResourceManager.GetString("String_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不截割生成线 的本地化字符串。
        /// </summary>
        internal static string String_UncutGeneratrix {
            get {
                return ResourceManager.GetString("String_UncutGeneratrix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 下划线式 的本地化字符串。
        /// </summary>
        internal static string String_Underline {
            get {
                return ResourceManager.GetString("String_Underline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 撤销 的本地化字符串。
        /// </summary>
        internal static string String_Undo {
            get {
                return ResourceManager.GetString("String_Undo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 增加统一前缀 的本地化字符串。
        /// </summary>
        internal static string String_UnifiedAddPrefix {
            get {
                return ResourceManager.GetString("String_UnifiedAddPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 增加统一后缀 的本地化字符串。
        /// </summary>
        internal static string String_UnifiedAddSuffix {
            get {
                return ResourceManager.GetString("String_UnifiedAddSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 统一修改 的本地化字符串。
        /// </summary>
        internal static string String_UnifiedModify {
            get {
                return ResourceManager.GetString("String_UnifiedModify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 统一专题值 的本地化字符串。
        /// </summary>
        internal static string String_UnifiedTheme {
            get {
                return ResourceManager.GetString("String_UnifiedTheme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 并运算 的本地化字符串。
        /// </summary>
        internal static string String_Union {
            get {
                return ResourceManager.GetString("String_Union", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 （组合成新多边形） 的本地化字符串。
        /// </summary>
        internal static string String_UnionRegion {
            get {
                return ResourceManager.GetString("String_UnionRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合并 的本地化字符串。
        /// </summary>
        internal static string String_UniteOper {
            get {
                return ResourceManager.GetString("String_UniteOper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未知 的本地化字符串。
        /// </summary>
        internal static string String_Unknown {
            get {
                return ResourceManager.GetString("String_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未知错误！ 的本地化字符串。
        /// </summary>
        internal static string String_UnknownError {
            get {
                return ResourceManager.GetString("String_UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未知类型 的本地化字符串。
        /// </summary>
        internal static string String_UnknownType {
            get {
                return ResourceManager.GetString("String_UnknownType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未知错误 的本地化字符串。
        /// </summary>
        internal static string String_UnkownError {
            get {
                return ResourceManager.GetString("String_UnkownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不可见 的本地化字符串。
        /// </summary>
        internal static string String_UnVisible {
            get {
                return ResourceManager.GetString("String_UnVisible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 更新书签 的本地化字符串。
        /// </summary>
        internal static string String_UpdateBookmark {
            get {
                return ResourceManager.GetString("String_UpdateBookmark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 更改线波过渡点ID 的本地化字符串。
        /// </summary>
        internal static string String_UpdateGCPID {
            get {
                return ResourceManager.GetString("String_UpdateGCPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 更新图例项 的本地化字符串。
        /// </summary>
        internal static string String_UpdateLegendItem {
            get {
                return ResourceManager.GetString("String_UpdateLegendItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 左上角坐标X： 的本地化字符串。
        /// </summary>
        internal static string String_UpperLeftX {
            get {
                return ResourceManager.GetString("String_UpperLeftX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 左上角坐标Y： 的本地化字符串。
        /// </summary>
        internal static string String_UpperLeftY {
            get {
                return ResourceManager.GetString("String_UpperLeftY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 耗时 的本地化字符串。
        /// </summary>
        internal static string String_UsedTime {
            get {
                return ResourceManager.GetString("String_UsedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 值 的本地化字符串。
        /// </summary>
        internal static string String_Value {
            get {
                return ResourceManager.GetString("String_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 属性值未分级 的本地化字符串。
        /// </summary>
        internal static string String_ValueNotClassify {
            get {
                return ResourceManager.GetString("String_ValueNotClassify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 属性值不在值域范围内 的本地化字符串。
        /// </summary>
        internal static string String_ValueNotInDomain {
            get {
                return ResourceManager.GetString("String_ValueNotInDomain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 渐变颜色1： 的本地化字符串。
        /// </summary>
        internal static string String_VariableColor1 {
            get {
                return ResourceManager.GetString("String_VariableColor1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 渐变颜色2： 的本地化字符串。
        /// </summary>
        internal static string String_VariableColor2 {
            get {
                return ResourceManager.GetString("String_VariableColor2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 渐变线宽1： 的本地化字符串。
        /// </summary>
        internal static string String_VariableLineWidth1 {
            get {
                return ResourceManager.GetString("String_VariableLineWidth1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 渐变线宽2： 的本地化字符串。
        /// </summary>
        internal static string String_VariableLineWidth2 {
            get {
                return ResourceManager.GetString("String_VariableLineWidth2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 渐变笔宽1： 的本地化字符串。
        /// </summary>
        internal static string String_VariablePenWidth1 {
            get {
                return ResourceManager.GetString("String_VariablePenWidth1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 渐变笔宽2： 的本地化字符串。
        /// </summary>
        internal static string String_VariablePenWidth2 {
            get {
                return ResourceManager.GetString("String_VariablePenWidth2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 矢量纠正 的本地化字符串。
        /// </summary>
        internal static string String_VectCorrect {
            get {
                return ResourceManager.GetString("String_VectCorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 矢量纠正过程 的本地化字符串。
        /// </summary>
        internal static string String_VectCorrProcess {
            get {
                return ResourceManager.GetString("String_VectCorrProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 矢量 的本地化字符串。
        /// </summary>
        internal static string String_Vector {
            get {
                return ResourceManager.GetString("String_Vector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 矢量纠错 的本地化字符串。
        /// </summary>
        internal static string String_VectorErrorCorrect {
            get {
                return ResourceManager.GetString("String_VectorErrorCorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 矢量图层显示 的本地化字符串。
        /// </summary>
        internal static string String_VectorLayerDisplay {
            get {
                return ResourceManager.GetString("String_VectorLayerDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 注记靠左 的本地化字符串。
        /// </summary>
        internal static string String_VerticalAlignLeft {
            get {
                return ResourceManager.GetString("String_VerticalAlignLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 首末注记对齐 的本地化字符串。
        /// </summary>
        internal static string String_VerticalAlignRight {
            get {
                return ResourceManager.GetString("String_VerticalAlignRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转换参数文件中表明的转换方式与相对标准图幅不符 的本地化字符串。
        /// </summary>
        internal static string String_VerticalCoordIncorrect {
            get {
                return ResourceManager.GetString("String_VerticalCoordIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 视频文件 的本地化字符串。
        /// </summary>
        internal static string String_VideoFile {
            get {
                return ResourceManager.GetString("String_VideoFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 视图 的本地化字符串。
        /// </summary>
        internal static string String_View {
            get {
                return ResourceManager.GetString("String_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 查看要素 的本地化字符串。
        /// </summary>
        internal static string String_ViewItemAttribute {
            get {
                return ResourceManager.GetString("String_ViewItemAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 视图选项 的本地化字符串。
        /// </summary>
        internal static string String_ViewOptions {
            get {
                return ResourceManager.GetString("String_ViewOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 输出 的本地化字符串。
        /// </summary>
        internal static string String_ViewOutput {
            get {
                return ResourceManager.GetString("String_ViewOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 可见 的本地化字符串。
        /// </summary>
        internal static string String_Visible {
            get {
                return ResourceManager.GetString("String_Visible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 可见图层： 的本地化字符串。
        /// </summary>
        internal static string String_VisibleLayer {
            get {
                return ResourceManager.GetString("String_VisibleLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 可见图层列表 的本地化字符串。
        /// </summary>
        internal static string String_VisibleLayers {
            get {
                return ResourceManager.GetString("String_VisibleLayers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在处理，请稍使用... 的本地化字符串。
        /// </summary>
        internal static string String_Wait {
            get {
                return ResourceManager.GetString("String_Wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 西文字体 的本地化字符串。
        /// </summary>
        internal static string String_WestFont {
            get {
                return ResourceManager.GetString("String_WestFont", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 是否进行整饰！ 的本地化字符串。
        /// </summary>
        internal static string String_WhetherGather {
            get {
                return ResourceManager.GetString("String_WhetherGather", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 整体范围快速移图 的本地化字符串。
        /// </summary>
        internal static string String_WholeRangeQuickMap {
            get {
                return ResourceManager.GetString("String_WholeRangeQuickMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全图范围 的本地化字符串。
        /// </summary>
        internal static string String_WholeRangeToMap {
            get {
                return ResourceManager.GetString("String_WholeRangeToMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 节点抽稀 的本地化字符串。
        /// </summary>
        internal static string String_WholeRegRarefy {
            get {
                return ResourceManager.GetString("String_WholeRegRarefy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 宽度： 的本地化字符串。
        /// </summary>
        internal static string String_Width {
            get {
                return ResourceManager.GetString("String_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 宽度和高度必须 的本地化字符串。
        /// </summary>
        internal static string String_WidthHeightNotZero {
            get {
                return ResourceManager.GetString("String_WidthHeightNotZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 擦去 的本地化字符串。
        /// </summary>
        internal static string String_Wipe {
            get {
                return ResourceManager.GetString("String_Wipe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 （相交部分外侧保留） 的本地化字符串。
        /// </summary>
        internal static string String_WipeOutside {
            get {
                return ResourceManager.GetString("String_WipeOutside", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 错误信息： 的本地化字符串。
        /// </summary>
        internal static string String_WrongInfo {
            get {
                return ResourceManager.GetString("String_WrongInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 文件类型错误 的本地化字符串。
        /// </summary>
        internal static string String_WrongType {
            get {
                return ResourceManager.GetString("String_WrongType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 错误的界面数据 的本地化字符串。
        /// </summary>
        internal static string String_WrongUIData {
            get {
                return ResourceManager.GetString("String_WrongUIData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X因子 的本地化字符串。
        /// </summary>
        internal static string String_XFactor {
            get {
                return ResourceManager.GetString("String_XFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X线文件 的本地化字符串。
        /// </summary>
        internal static string String_XLineFile {
            get {
                return ResourceManager.GetString("String_XLineFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X点文件 的本地化字符串。
        /// </summary>
        internal static string String_XPointFile {
            get {
                return ResourceManager.GetString("String_XPointFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X区文件集 的本地化字符串。
        /// </summary>
        internal static string String_XRegFile {
            get {
                return ResourceManager.GetString("String_XRegFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 x轴半径： 的本地化字符串。
        /// </summary>
        internal static string String_XSemiAxisLength {
            get {
                return ResourceManager.GetString("String_XSemiAxisLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转换参数中X,Y不能存储在同一个字段 的本地化字符串。
        /// </summary>
        internal static string String_XYCanNotSaveToSameFlds {
            get {
                return ResourceManager.GetString("String_XYCanNotSaveToSameFlds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 码 的本地化字符串。
        /// </summary>
        internal static string String_Yard {
            get {
                return ResourceManager.GetString("String_Yard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 是 的本地化字符串。
        /// </summary>
        internal static string String_Yes {
            get {
                return ResourceManager.GetString("String_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Y因子 的本地化字符串。
        /// </summary>
        internal static string String_YFactor {
            get {
                return ResourceManager.GetString("String_YFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 y轴半径： 的本地化字符串。
        /// </summary>
        internal static string String_YSemiAxisLength {
            get {
                return ResourceManager.GetString("String_YSemiAxisLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正源数据 的本地化字符串。
        /// </summary>
        internal static string String_TalsaRa {
            get {
                return ResourceManager.GetString("String_TalsaRa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 放大 的本地化字符串。
        /// </summary>
        internal static string String_ZoomIn {
            get {
                return ResourceManager.GetString("String_ZoomIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 缩小 的本地化字符串。
        /// </summary>
        internal static string String_ZoomOut {
            get {
                return ResourceManager.GetString("String_ZoomOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 放大区面 的本地化字符串。
        /// </summary>
        internal static string String_ZoomPolygon {
            get {
                return ResourceManager.GetString("String_ZoomPolygon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 注记 的本地化字符串。
        /// </summary>
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 西文符号库 的本地化字符串。
        /// </summary>
        internal static string WestStyle {
            get {
                return ResourceManager.GetString("WestStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EditToolBoxConfig 的本地化字符串。
        /// </summary>
        internal static string Xml_EditToolBoxConfig {
            get {
                return ResourceManager.GetString("Xml_EditToolBoxConfig", resourceCulture);
            }
        }
    }
}
