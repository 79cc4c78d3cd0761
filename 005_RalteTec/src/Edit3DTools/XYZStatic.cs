/*
 * Defines two status-bar items for the plugin framework: a coordinate field aligned right and a
 * status field aligned left, both in category 状态栏. Their properties return fixed values, except
 * Width, which scales the primary screen width. Their OnCreate and OnDoubleClick hooks do nothing.
 */
using System.Windows.Forms;

using RalteTec.PluginEngine;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;

namespace RalteTec.Edit3DTools
{
    public class XYZStatic : IStatic
    {

        #region IStatic 成员

        public StaticAlignment Alignment
        {
            get { return StaticAlignment.Right; }
        }

        public StaticItemSize AutoSize
        {
            get { return StaticItemSize.MinWidth; }
        }

        public string Caption
        {
            get { return "坐标:"; }
        }

        public string Category
        {
            get { return "状态栏"; }
        }

        public string Name
        {
            get { return "坐标:"; }
        }

        public int Width
        {
            get {
                int nwidth = Screen.PrimaryScreen.Bounds.Width;

                // Example: a primary screen 1920 pixels wide gives (int)(0.3125 × 1920) = 600; the
                // cast drops any fraction.
                nwidth = (int)(0.3125 * nwidth);
                return nwidth;
            }
        }

        #endregion

        #region IPlugin 成员

        /// <summary>
        /// Empty, so the item keeps no reference to the hook.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            
        }

        public void OnDoubleClick()
        {

        }

        #endregion
    }


    /// <summary>
    /// Status item on the left whose width is half the primary screen.
    /// </summary>
    public class OperateStatic:IStatic
    {
        #region IStatic 成员

        public StaticAlignment Alignment
        {
            get { return StaticAlignment.Left; }
        }

        public RalteTec.PluginEngine.StaticItemSize AutoSize
        {
            get { return StaticItemSize.MinContent; }
        }

        public string Caption
        {
            get { return "状态:"; }
        }

        public string Category
        {
            get { return "状态栏"; }
        }

        public string Name
        {
            get { return "状态:"; }
        }

        public int Width {
            get {

                int nwidth = Screen.PrimaryScreen.Bounds.Width;

                // Example: a width of 1920 gives 960 pixels. Together with XYZStatic the two items
                // take 81.25% of the screen width.
                nwidth = (int)(0.5 * nwidth);
                return nwidth;
            }
        }

        #endregion

        #region IPlugin 成员

        public void OnCreate(IApplication hook)
        {
            
        }

        public void OnDoubleClick()
        {
           
        }

        #endregion
    }

}
