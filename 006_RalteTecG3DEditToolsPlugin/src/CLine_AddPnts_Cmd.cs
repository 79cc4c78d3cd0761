/*
 * Toolbar command "线上加点" in the "编辑工具" category: OnCreate stores the application and subscribes to
 * its state changes, and each click creates a CLineAppendPntsCls for the application. Clicks
 * before OnCreate has received a non-null hook do nothing.
 */
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;

using RalteTec.G3DMappingBase;
using RalteTec.G3DEditTools.Plugin;
using RalteTec.Edit3D;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 线上加点
    /// </summary>
    public class CLine_AddPnts_Cmd : ICommand, IPlugin
    {
        #region 成员变量
        /// <summary>
        /// Set only by OnCreate with a non-null hook. OnClick checks it before doing anything.
        /// </summary>
        private IApplication App = null;
        //线上加点类
        CLineAppendPntsCls LineAddPntObj = null;
        #endregion

        #region 接口函数实现
        public Bitmap Bitmap
        {
            get { return global::RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_AddPnt; }
        }

        public string Caption
        {
            get { return "线上加点"; }
        }

        public string Category
        {
            get { return "编辑工具"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return ""; }
        }

        public string Name
        {
            get { return "线上加点"; }
        }

        public string Tooltip
        {
            get { return "线上加点"; }
        }

        public void OnClick()
        {

            if (null != App)
            {
                // Each click builds a new object and overwrites the field that held the previous
                // one.
                LineAddPntObj = new CLineAppendPntsCls(App);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (null != hook)
            {
                App = hook;
                // The subscription is never removed here.
                App.StateManager.StateChangedEvent += this.StateManager_StateChangedEvent;
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Re-enables the command on every state change, whatever the event arguments.
            App.PluginContainer.PluginEnable(this, true);
        }
        #endregion
    }
}
