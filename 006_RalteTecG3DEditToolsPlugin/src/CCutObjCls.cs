/*
 * Registers a "cut element" command with the plugin host. The command supplies a fixed icon,
 * caption, category and tooltip, and on creation subscribes to the host's state-change event. On
 * each state change the command is enabled only while CSelectObjsCls.IsPickMdl() is true, and an X
 * key arriving as the sender of that change runs OnClick. OnClick builds a CCutObjCls, whose
 * constructor does all the work: it sets OperType.Type to 1, turns on close-pick, broadcasts a
 * state change with null arguments and sets the status caption. The instance is dropped at once.
 */
using System;
using System.Windows.Forms;

/*    RS统一手动工具    */

/*    GeoObject    */
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry3D;

using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model;

using RalteTec.GeoDataBase;
using RalteTec.GeoMap;


/*    Mark3D    */
using RalteTec.Scene3D;
using RalteTec.Edit3D.History;
using static RalteTec.G3DMappingBase.XtraEditTreeControl;


namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 剪切图元命令
    /// </summary>
    public class CCut_Obj_Cmd : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        /// <summary>
        /// Set only by OnCreate with a non-null hook, so OnClick does nothing until the host has
        /// created the command.
        /// </summary>
        private PluginEngine.IApplication App;

        public System.Drawing.Bitmap Bitmap
        {
            get { return global::RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_CutElement; }
        }

        public string Caption
        {
            get { return "剪切图元"; }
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
            get { return "剪切图元"; }
        }

        public string Name
        {
            get { return "剪切图元"; }
        }

        public string Tooltip
        {
            get { return "剪切图元"; }
        }

        public void OnClick()
        {
            if (App != null)
            {
                CCutObjCls cls = new CCutObjCls(App);
                // The constructor has already applied every effect, so the object has nothing left
                // to do and is not kept.
                cls = null;
            }
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                App.StateManager.StateChangedEvent += new PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// 状态改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, PluginEngine.StateEventArgs e)
        {
            // The enabled state is recomputed on every state change, so the command follows
            // whatever the current pick state is.
            bool bSuccess = CSelectObjsCls.IsPickMdl();
            App.PluginContainer.PluginEnable(this, bSuccess);

            // The shortcut fires only while the command is enabled; a null sender or any sender
            // that is not KeyEventArgs skips it.
            if (bSuccess && (sender != null) && (sender is KeyEventArgs))
            {
                KeyEventArgs args = sender as KeyEventArgs;
                if (args.KeyCode == Keys.X)
                {
                    this.OnClick();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// 剪切图元
    /// </summary>
    public class CCutObjCls
    {
        private PluginEngine.IApplication App;

        private PluginEngine.IStatic OperStatic = null; //操作信息

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hook"></param>
        public CCutObjCls(PluginEngine.IApplication hook)
        {
            App = hook;
            // Both shared settings are changed before the broadcast below, so any handler it
            // triggers sees the new values.
            OperType.Type = 1;
            CSelectObjsCls.SetClosePick(true);
            // A null sender fails the KeyEventArgs check in CCut_Obj_Cmd's handler, so this
            // broadcast refreshes enabled states without re-entering OnClick.
            App.StateManager.OnStateChanged(null, null);

            // The static is looked up by the full type name of OperateStatic; if none is
            // registered, TryGetValue leaves OperStatic null and the caption is skipped.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "剪切图元");
            }
        }
    }
}
