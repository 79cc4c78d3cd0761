/*
 * Provides the map editing commands for moving, sequential copy, array copy, origin mirror,
 * symmetry-axis mirror and format brush, plus one display-only sub-item that carries the mirror
 * caption. Each command gets the application hook in OnCreate, keeps it in its hk field and
 * subscribes to the state manager's StateChangedEvent. After that, the handler passes its state
 * mask to the desktop state manager instead of relying on the Enabled property. A click reads the
 * MapControl only when the active view is an IMapContentsView, then builds the matching edit tool
 * and gives it to the control through SetBasTool, so the control, not the command, performs the
 * edit. OnCreate must run with a hook before OnClick, because OnClick reads hk without a check.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor.Plugin
{
    #region 移动

    /// <summary>
    /// Command that puts a MoveItemTool on the active map control. Its caption, icon, category and
    /// messages all come from resources. This class sets the pattern that every other command in
    /// the file repeats with a different tool.
    /// </summary>
    public class Move : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        /// <summary>
        /// The application hook. It is set only by OnCreate and stays null if OnCreate never runs
        /// or receives null. OnClick and the state handler both read it without a null check.
        /// </summary>
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_MoveElement_16; }
        }


        /// <summary>
        /// In Windows Forms captions, the "&amp;" in "(&amp;M)" marks M as the access key, so M is
        /// underlined in menus and Alt+M triggers the command.
        /// </summary>
        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MoveElement + "(&M)"; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CommonEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// This property always returns false. The command's real on/off state is driven from
        /// StateManager_StateChangedEvent through the desktop state manager.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MoveElement; }
        }

        public string Name
        {
            get { return "Move"; }
        }
        /// <summary>
        /// A click does nothing when there is no active view, or when the active view is not a map
        /// contents view.
        /// </summary>
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    // The `is` test just above ensures this `as` cast gives a view rather than
                    // null.
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    MoveItemTool m_Tool = new MoveItemTool(mapCtrl, SelectDataType.DataTypeAll);
                    // A new tool instance is built on every click and handed to the map control.
                    // The command keeps no reference to it, so from here on the map control drives
                    // the move.
                    mapCtrl.SetBasTool(m_Tool);
                }
            }
        }

        /// <summary>
        /// Stores the hook and subscribes the state handler only for a non-null hook. If OnCreate
        /// is called twice with a hook, the handler is added twice and then runs twice for each
        /// state change.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;

                // From here on, every StateChangedEvent raised by this hook's state manager runs
                // the handler below.
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_MoveElement; }
        }
        #endregion

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The mask joins three StateEnum flags with bitwise OR: State_MapControl,
            // State_MapControl_VectorData and State_MapControl_NotLayout. Every command in this
            // file uses this same combination.
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            // Passes the hook, this command, the event arguments, the mask and false to
            // DesktopStateManager.SetPluginEnable. For this class, that call is the whole of the
            // enabling logic.
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
        }

    }
    #endregion

    #region 顺序复制
    /// <summary>
    /// Same pattern as Move, but the click installs a CopyTool. The tool is built with the map
    /// control, null and DataTypeAll.
    /// </summary>
    public class SequenCopy : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_CopyElement_16; }
        }

        public string Caption
        {
            // "(&C)" makes C the access key for this caption.
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_EquenCopyElement + "(&C)"; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CommonEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_EquenCopyElement; }
        }

        public string Name
        {
            get { return "SequenCopy"; }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    // The null second argument and DataTypeAll are passed as shown. The CopyTool
                    // itself decides what those values mean.
                    CopyTool m_Tool = new CopyTool(mapCtrl, null, SelectDataType.DataTypeAll);
                    mapCtrl.SetBasTool(m_Tool);
                }
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;

                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_EquenCopyElement; }
        }
        #endregion

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
        }

    }
    #endregion

    #region 阵列复制

    /// <summary>
    /// Same pattern as Move, but the click installs a CopyArrayTool. Unlike the CopyTool above, it
    /// takes only the map control and null, with no SelectDataType argument.
    /// </summary>
    public class ArrayCopy : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_ArrayCopy_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ArrayCopy + "(&R)"; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CommonEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ArrayCopy; }
        }

        public string Name
        {
            get { return "ArrayCopy"; }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    // Each click builds a fresh CopyArrayTool, so any state the previous instance
                    // held is not carried over.
                    CopyArrayTool m_Tool = new CopyArrayTool(mapCtrl, null);
                    mapCtrl.SetBasTool(m_Tool);
                }
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;

                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ArrayCopy; }
        }
        #endregion

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
        }

    }
    #endregion

    #region 要素镜像
    /// <summary>
    /// Display-only sub-item. It supplies the icon, caption, message and tooltip for the
    /// element-mirror entry, and has no click handler, hook or state handling.
    /// </summary>
    public class MyBmp03 : RalteTec.PluginEngine.ISubItem
    {
        #region ISubItem 成员
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // The choice depends on Application.IsRibbon: outside ribbon mode it returns the
                // resource ending in _16, and in ribbon mode the one ending in _32.
                if(!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return RalteTec.Desktop.Resources.Png_ItemMirror_16;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_ItemMirror_32;
                }
            }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ElementMirror; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ElementMirror; }
        }

        public string Name
        {
            // The class does not override ToString, so this returns the full type name
            // "RalteTec.MapEditor.Plugin.MyBmp03". Renaming the class or its namespace changes
            // Name.
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ElementMirror; }
        }

        public bool Group
        {
            // This property always returns true.
            get { return true; }
        }
        #endregion
    }

    /// <summary>
    /// Same pattern as Move, but the click installs an OriginMirrorTool, built with the map
    /// control, null and DataTypeAll.
    /// </summary>
    public class OriginMiirror : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {

        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            // Unlike MyBmp03, this getter returns the 16-pixel resource whether or not ribbon mode
            // is active.
            get
            {
                return RalteTec.Desktop.Resources.Png_OriginMiirror_16;
            }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_OriginMirror + "(&O)"; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CommonEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Name
        {
            get { return "OriginMiirror"; }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_OriginMirror; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_OriginMirror; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    // Each click gives the map control a fresh OriginMirrorTool.
                    OriginMirrorTool m_Tool = new OriginMirrorTool(mapCtrl, null, SelectDataType.DataTypeAll);
                    mapCtrl.SetBasTool(m_Tool);
                }
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;

                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
        }

    }

    /// <summary>
    /// Same pattern as Move, but the click installs a SymmetryMirrorTool, built with the map
    /// control, null and DataTypeAll.
    /// </summary>
    public class SymmetryMirror : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_SymmetryMirror_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_SymmetryAxisMirror + "(&S)"; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CommonEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Name
        {
            get { return "SymmetryMirror"; }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_SymmetryAxisMirror; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_SymmetryAxisMirror; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    // The constructor arguments match the origin mirror command; only the tool
                    // type differs.
                    SymmetryMirrorTool m_Tool = new SymmetryMirrorTool(mapCtrl, null, SelectDataType.DataTypeAll);
                    mapCtrl.SetBasTool(m_Tool);
                }
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;

                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
        }

    }
    #endregion

    #region 格式刷
    /// <summary>
    /// Installs a FormatBrushTool, built with the map control and null. Its state handler adds
    /// checks on top of the shared SetPluginEnable call.
    /// </summary>
    public class FormatBrush1 : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_FormatBrush_16; }
        }
        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_FormatBrush + "(&F)"; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CommonEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Name
        {
            get { return "FormatBrush1"; }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_FormatBrush; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_FormatBrush; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    FormatBrushTool m_Tool = new FormatBrushTool(mapCtrl, null);
                    mapCtrl.SetBasTool(m_Tool);
                }
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;

                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        #endregion

        /// <summary>
        /// Runs the shared SetPluginEnable check first. Only when that returns true does it rework
        /// the result and report it through PluginContainer.PluginEnable. When it returns false,
        /// this handler makes no further call.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
            if (result)
            {
                // Cleared so that one of the two conditions below must turn it back on.
                result = false;
                // This reads the active view as a map contents view with no `is` test. That relies
                // on SetPluginEnable having returned true for a mask that includes
                // State_MapControl.
                MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                // With the legend board enabled, the command is enabled no matter what is
                // selected.
                if (mapCtrl != null && mapCtrl.EnableLegendBoard == true)
                {
                    result = true;
                }
                else
                {
                    SelectSet lSelectSet = DesktopStateManager.GetSelectSet(hk);
                    if (lSelectSet != null)
                    {
                        // Without the legend board, the selection count decides. For example, a
                        // count of 1 enables the command, while 0 or 2 disables it. A null
                        // SelectSet also leaves it disabled.
                        int lCount = CommMethods.GetSelectCount(lSelectSet);

                        if (lCount == 1)
                        {
                            result = true;
                        }
                    }
                }

                // Reports the value decided above, overriding whatever SetPluginEnable set for
                // this command.
                this.hk.PluginContainer.PluginEnable(this, result);
            }
        }
    }
    #endregion
}
