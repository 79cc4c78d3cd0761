/*
 * Status bar element for the current location; double-clicking it opens a modal SetStatCrdPrm
 * dialog built from the stored application hook.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class SPosition : IStatic, IPlugin
    {
        #region 接口成员
        private IApplication _hk;
        public StaticAlignment Alignment
        {
            get { return StaticAlignment.Center; }
        }
        public StaticItemSize AutoSize
        {
            get { return StaticItemSize.Pass; }
        }
        public string Caption
        {
            get { return Resources.String_CurrentLocation; }
        }
        public string Category
        {
            get { return Resources.String_StatusBar; }
        }
        public string Name
        {
            get { return Resources.String_CurrentLocation; }
        }
        public void OnCreate(IApplication hook)
        {
            _hk = hook;
        }
        public int Width
        {
            get
            {
                int width = Screen.PrimaryScreen.Bounds.Width;
                // Uses 189/972 of the screen width: a 1920-pixel screen gives 362880 / 972 =
                // 373.33, truncated to 373.
                width = (int)(width * 189.0 / 972);
                return width;
            }
        }
        public void OnDoubleClick()
        {
            // OnCreate must have stored _hk first. The dialog is disposed after it closes, and the
            // field keeps that disposed instance.
            st = new SetStatCrdPrm(_hk);
            st.ShowDialog();
            st.Dispose();
        }

        #endregion
        private SetStatCrdPrm st;
    }
}
