/*
 * Supplies only the display data for a grouped sub-item entry. That data is an image chosen by
 * ribbon mode, one resource string reused as caption, message and tooltip, a name taken from the
 * type, and a Group flag that is always true. It keeps no state and starts no tool.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// @示菜魏统逃美工具x的子工具。
    /// </summary>
    public class CutByDrawSurface : ISubItem
    {
        public CutByDrawSurface()
        {
        }

        /// <summary>
        ///  ​象关联的Bitmap。 
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                // In ribbon mode the Png_CutByDrawSurface_32 resource is returned; otherwise the
                // Png_CutSurfaceByDrawSurface_16 image is returned.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return Properties.Resources.Png_CutByDrawSurface_32;
                }
                else
                {
                    return Properties.Resources.Png_CutSurfaceByDrawSurface_16;
                }
            }
        }

        /// <summary>
        ///  ​象显示的文本。 
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_CutByDrawSurface; }
        }

        /// <summary>
        /// ​象所承y的功能的描述。 
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_CutByDrawSurface; }
        }

        /// <summary>
        /// ​象的名Q。 
        /// </summary>
        public string Name
        {
            // The class has no ToString override, so this returns Object.ToString, which is the
            // namespace-qualified type name.
            get { return this.ToString(); }
        }

        /// <summary>
        /// 屏幕上显示的工具^（在工具栏墩故強Q的文本）。 
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_CutByDrawSurface; }
        }

        public bool Group
        {
            get
            {
                return true;
            }
        }
    }
}
