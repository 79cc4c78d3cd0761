/*
 * Status bar element with an empty caption and name, placed at the far alignment, whose width is
 * scaled from the primary screen width.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class SBlank : IStatic, IPlugin
    {
        #region 接口成员
        public StaticAlignment Alignment
        {
            get { return StaticAlignment.Far; }
        }
        public StaticItemSize AutoSize
        {
            get { return StaticItemSize.Pass; }
        }
        public string Caption
        {
            get { return ""; }
        }
        public string Category
        {
            get { return Resources.String_StatusBar; }
        }
        public string Name
        {
            get { return ""; }
        }
        public void OnCreate(IApplication hook)
        {

        }
        public int Width
        {
            get
            {
                int width = Screen.PrimaryScreen.Bounds.Width;
                // The width is 135/972 of the primary screen width, truncated: a 1920-pixel screen
                // gives 259200 / 972 = 266.67, returned as 266.
                width = (int)(width * 135.0 / 972);
                return width;
            }
        }
        public void OnDoubleClick()
        {
           
        }
        #endregion
       
    }
}
