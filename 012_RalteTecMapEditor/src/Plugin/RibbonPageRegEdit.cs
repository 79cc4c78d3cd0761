/*
 * Declares the region-editing ribbon page. CategoryKey attaches it to the category named by
 * RibbonPageCategoryEdit's full type name; its title is String_RegionEdit, and Selected always
 * reports false.
 */
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 区编辑，RibbonPage自定义工具箱
    /// </summary>
    public class RibbonPageRegEdit : RalteTec.PluginEngine.IRibbonPage
    {
        #region IRibbonPage 接口实现

        /// <summary>
        /// 标签所属目录的标识
        /// </summary>
        public string CategoryKey
        {
            get
            {
                // The category is given as a full type name string rather than held as an object.
                return typeof(RibbonPageCategoryEdit).ToString();
            }
        }

        /// <summary>
        /// 唯一标识
        /// </summary>
        public string Name
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 标签标题
        /// </summary>
        public string Text
        {
            get
            {
                return Properties.Resources.String_RegionEdit;
            }
        }

        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool Selected
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
