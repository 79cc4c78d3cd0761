/*
 * Supplies the menu group button for the intersection-cut commands. It is an ISubItem with a _32
 * icon resource, one resource string used as caption, message and tooltip, and a separator flag
 * fixed at true. It holds no state and handles no clicks.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    ///命令按钮容器
    /// </summary>
    public class MyBmpCutIntersect : ISubItem
    {
        /// <summary>
        ///获取子按钮工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                
                return RalteTec.Desktop.Resources.Png_CutIntersect_32;
            }
        }
        /// <summary>
        /// 获取子按钮的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // One resource string, String_IntersectionCut, is reused for the caption, message
                // and tooltip.
                return Resources.String_IntersectionCut;
            }
        }
        /// <summary>
        /// 获取子按钮的提示信息 
        /// </summary>
        public string Message
        {
            get
            {
                return Resources.String_IntersectionCut;
            }
        }
        /// <summary>
        /// 获取子按钮的名称
        /// </summary>
        public string Name
        {
            get
            {
                // ToString is not overridden in the shown class, so this returns the full type
                // name, RalteTec.MapEditor.Plugin.MyBmpCutIntersect.
                return this.ToString();
            }
        }

        /// <summary>
        /// 获取子按钮的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_IntersectionCut;
            }
        }

        /// <summary>
        /// 设置子按钮是否显示分割线
        /// </summary>
        public bool Group
        {
            // A constant true, as in MyBmpTopoProcess.
            get { return true; }
        }
    }
}
