/*
 * Defines three plugin commands, for deleting lines, surfaces and entities, that differ only in
 * icon, texts and the geometry type they pass on. OnCreate stores the application and subscribes
 * to its state changes, and the handler re-enables the command each time. OnClick then builds a
 * new DeleteObjCls for the command's geometry type, and that tool activates itself on the scene
 * control. A click before OnCreate has received a non-null application does nothing.
 */
using System.Windows.Forms;
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Edit3DTools;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.Scene3D;
using RalteTec.GeoMap;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 删除线
    /// </summary>
    public class CDel_Line_Cmd : RalteTec.PluginEngine.ICommand
    {
        /// <summary>
        /// Null until OnCreate receives a non-null hook; OnClick checks it before creating a tool.
        /// </summary>
        private IApplication App;

        #region ICommand接口成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Properties.Resources.Png_LineDel_16; }
        }

        public string Caption
        {
            get { return "删除线"; }
        }

        public string Category
        {
            get { return "编辑工具"; }
        }

        public bool Checked
        {
            // The command always reports unchecked, and Enabled always returns true. The
            // state-change handler calls PluginEnable with true as well.
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "删除线"; }
        }

        public string Name
        {
            get { return "删除线"; }
        }

        public string Tooltip
        {
            get { return "删除线"; }
        }

        /// <summary>
        /// Holds the tool created by the most recent click.
        /// </summary>
        DeleteObjCls DelLineObj;
        public void OnClick()
        {
            if (App != null)
            {
                // The tool's constructor hooks into the scene control and starts picking, so
                // nothing else is called here.
                DelLineObj = new DeleteObjCls(this.App, GeomType.geomLine);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.App = hook;
                // Subscribed only when a non-null hook arrives, so the handler can rely on App
                // being set.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }


        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Enables the command on every state change, without reading the event arguments.
            App.PluginContainer.PluginEnable(this, true);
        }

        #endregion
    }

    /// <summary>
    /// 删除面[多选]
    /// </summary>
    public class CDel_Surface_Cmd : RalteTec.PluginEngine.ICommand
    {
        private IApplication App;
        /// <summary>
        /// Surface variant of the same pattern; it passes geomSurface and returns an empty Message.
        /// </summary>
        DeleteObjCls DelSurfObj;

        #region ICommand接口成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Properties.Resources.Png_DelSurface; }
        }

        public string Caption
        {
            get { return "删除面"; }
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
            // Empty, unlike the line command, whose message repeats its caption.
            get { return ""; }
        }

        public string Name
        {
            get { return "删除面"; }
        }

        public string Tooltip
        {
            get { return "删除面"; }
        }

        public void OnClick()
        {
            if (App != null)
            {
                // Several matching surfaces picked outside box-pick mode go to the chooser form,
                // which removes only the one selected there.
                DelSurfObj = new DeleteObjCls(this.App, GeomType.geomSurface);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.App = hook;
                // Same subscription as the other two commands: each state change re-enables this
                // command.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }


        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            App.PluginContainer.PluginEnable(this, true);
        }

        #endregion
    }

    /// <summary>
    /// 删除体
    /// </summary>
    public class CDel_Entity_Cmd : RalteTec.PluginEngine.ICommand
    {
        private IApplication App;
        /// <summary>
        /// Entity variant of the same command pattern; it passes geomEntity.
        /// </summary>
        DeleteObjCls DelEntyObj;
        #region ICommand接口成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Properties.Resources.Png_DelEntity; }
        }

        public string Caption
        {
            get { return "删除体"; }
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
            get { return "删除体"; }
        }

        public string Tooltip
        {
            get { return "删除体"; }
        }

        public void OnClick()
        {
            if (App != null)
            {
                // The new tool only deletes picked items whose feature class has entity geometry.
                DelEntyObj = new DeleteObjCls(this.App, GeomType.geomEntity);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.App = hook;
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }


        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            App.PluginContainer.PluginEnable(this, true);
        }

        #endregion
    }

}
