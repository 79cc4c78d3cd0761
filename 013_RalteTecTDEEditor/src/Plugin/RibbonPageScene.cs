/*
 * Declares the scene editing ribbon category and the page inside it, each exposing fixed values
 * through read-only properties. The page points to the category through CategoryKey, the groups in
 * RibbonPageGroupScene.cs point to the page through PageKey, and the category attaches to a
 * content view through a literal key.
 */
using RalteTec.Desktop.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.TDEEditor.Plugin.Properties;
using RalteTec.WorkSpace.Plugin;

using DevExpress.XtraBars.Ribbon;
using System.Drawing;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 场景Ribbon页签分类类。
    /// Ribbon视图可视化为一个视图分类，分类下面有一组视图页签
    /// </summary>
    public class RibbonPageCategoryScene : IRibbonPageCategory
    {
        #region IRibbonPageCategory 成员

        /// <summary>
        /// 视图Key
        /// </summary>
        public string AttachContentsViewKey
        {
            // A literal in the same namespace-qualified form as typeof(...).ToString(), so it must
            // match the scene view type's full name exactly; unlike the other keys, it does not
            // follow a rename.
            get { return "RalteTec.WorkSpace.Plugin.SceneView"; }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color
        {
            get
            {
                // The three-argument FromArgb makes an opaque colour (alpha 255) with red 231,
                // green 193 and blue 253.
                return Color.FromArgb(231, 193, 253);
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get { return Resources.String_SceneEdit; }
        }
      
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visible
        {
            get
            {
                return true;
            }
        }
        #endregion
    }

    /// <summary>
    /// 场景编辑Ribbon页签类。
    /// 此页签将包含编辑地图有关命令
    /// </summary>
    public class RibbonPageScene : IRibbonPage
    {
        #region IRibbonPage 成员

        /// <summary>
        /// Ribbon页签分类Key
        /// </summary>
        public string CategoryKey
        {
            // Uses the category's full type name, which equals the category's Name because
            // ToString is not overridden there.
            get { return typeof(RibbonPageCategoryScene).ToString(); }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get { return Resources.String_Edit3D; }
        }

        /// <summary>
        /// 是否选择
        /// </summary>
        public bool Selected 
        {
            get { return true; }
        }

        #endregion    
    }
}
