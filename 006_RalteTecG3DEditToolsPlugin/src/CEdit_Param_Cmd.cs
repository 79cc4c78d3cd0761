/*
 * Plugin command that receives the host application in OnCreate and starts a new CEditParamCls on
 * each click. It re-enables itself whenever the host's state changes, and its toolbar properties
 * are fixed constants.
 */
using RalteTec.PluginEngine;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;
using RalteTec.Scene3D;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CEdit_Param_Cmd : ICommand
    {
        public CEdit_Param_Cmd()
        {
        }

        /// <summary>
        /// Host application. It stays null until OnCreate gets a non-null hook, and OnClick does
        /// nothing while it is null.
        /// </summary>
        IApplication App;

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_AttributeModifyParam_16; }

        }

        public string Caption
        {
            get { return "修改图元参数"; }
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
            get { return "修改图元参数"; }
        }

        public string Tooltip
        {
            get { return "修改图元参数"; }
        }

        /// <summary>
        /// Holds only the most recent CEditParamCls, because each click replaces the reference with
        /// a new instance.
        /// </summary>
        CEditParamCls CombEntysObj = null;

        public void OnClick()
        {
            if (App != null)
            {
               CombEntysObj = new CEditParamCls(App);
            }
        }

        /// <summary>
        /// A null hook leaves App unset and subscribes to nothing, so later clicks have no effect.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Re-enables the command on every state change, whatever the new state is.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            App.PluginContainer.PluginEnable(this, true);//默认为可用
        }
    }
}
