/*
 * Provides the clipboard-style commands for cutting, copying and pasting map elements, plus
 * commands for deleting elements and for modifying their parameters or attribute fields. Each
 * command stores the application hook in OnCreate and subscribes to the state manager's
 * StateChangedEvent. Each click installs a tool on the active map control. The cut, copy and paste
 * commands also subscribe to their tool's StateChanged and pass it back to the state manager as a
 * state change. Their handlers then enable them from the selection count, or from two AppDomain
 * data slots, and always report the outcome through PluginEnable. The delete and modify commands
 * rely only on SetPluginEnable, and the two modify tools also receive the hook.
 */
using System;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using System.Media;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.WorkSpaceEngine;
using RalteTec.GeoDataBase;

namespace RalteTec.MapEditor.Plugin
{
    #region 剪切
    /// <summary>
    /// Cut command, internal to this assembly. On click it installs a CutTool, and it is enabled
    /// only while something is selected.
    /// </summary>
    internal class Cut : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_CutElement_16;
            }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CutElement + "(&U)"; }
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
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CutElement; }
        }

        public string Name
        {
            get { return "Cut"; }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    CutTool m_Tool = new CutTool(mapCtrl, null);
                    // A handler is added to each new tool's StateChanged. This command never
                    // removes it, so every tool it created keeps a reference back to the command.
                    m_Tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                    mapCtrl.SetBasTool(m_Tool);
                }
            }
        }

        /// <summary>
        /// Turns the tool's StateChanged into a state-manager notification, with this command as
        /// sender and a newly constructed StateEventArgs. The tool's own event argument is not
        /// passed on.
        /// </summary>
        private void tool_StateChanged(object sender, Object e)
        {
            this.hk.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        /// <summary>
        /// Same hook storage and subscription as the other commands. Without a non-null hook, both
        /// OnClick and tool_StateChanged would find hk unset.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;

                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Unlike the editing commands, this handler always reaches PluginEnable. A false from
        /// SetPluginEnable therefore also ends in PluginEnable(this, false).
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
            if(result)
            {
                // Starts from disabled, so a null SelectSet or an empty selection keeps the
                // command off.
                result = false;
                SelectSet lSelectSet = DesktopStateManager.GetSelectSet(hk);
                if(lSelectSet != null)
                {
                    int lCount = CommMethods.GetSelectCount(lSelectSet);
                    // Any positive count enables Cut. For example, 3 selected elements give true,
                    // and 0 gives false.
                    if(lCount > 0)
                    {
                        result = true;
                    }
                }
            }
            // Reached on every path, so the outcome decided above always overrides what
            // SetPluginEnable set for this command.
            this.hk.PluginContainer.PluginEnable(this, result);
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CutElement; }
        }
        #endregion

    }
    #endregion

    #region 复制
    /// <summary>
    /// Copy command, internal to this assembly. It has the same structure and enabling rule as Cut,
    /// but installs a CopyData tool.
    /// </summary>
    internal class Copy : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_CopyItem_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CopyElement + "(&C)"; }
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
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CopyElement; }
        }

        public string Name
        {
            get { return "Copy"; }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    CopyData m_Tool = new CopyData(mapCtrl, null);
                    // As with Cut, changes reported by the tool come back through
                    // tool_StateChanged, and the handler is never removed.
                    m_Tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                    mapCtrl.SetBasTool(m_Tool);
                }
            }
        }

        private void tool_StateChanged(object sender, Object e)
        {
            this.hk.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;

                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
            // The same rule as Cut: the shared check must pass and at least one element must be
            // selected.
            if(result)
            {
                result = false;
                SelectSet lSelectSet = DesktopStateManager.GetSelectSet(hk);
                if(lSelectSet != null)
                {
                    int lCount = CommMethods.GetSelectCount(lSelectSet);
                    if(lCount > 0)
                    {
                        result = true;
                    }
                }
            }
            this.hk.PluginContainer.PluginEnable(this, result);
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CopyElement; }
        }
        #endregion

    }
    #endregion

    #region 粘贴
    /// <summary>
    /// Paste command, internal to this assembly. It installs a PasteTool, and its enabled state
    /// depends on data stored in the current AppDomain rather than on the selection.
    /// </summary>
    internal class Paste : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_PasteItem_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_PastElement + "(&P)"; }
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
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_PastElement; }
        }

        public string Name
        {
            get { return "Paste"; }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    PasteTool m_Tool = new PasteTool(mapCtrl, null);
                    // The tool's state changes are passed on to the state manager in the same way
                    // as for Cut and Copy.
                    m_Tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                    mapCtrl.SetBasTool(m_Tool);
                }
            }
        }

        private void tool_StateChanged(object sender, Object e)
        {
            this.hk.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;

                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
            if(result)
            {
                result = false;
                // AppDomain.GetData returns null for a name that has never been stored with
                // SetData. Paste stays disabled until one of these two names holds an object, and
                // the key strings must match exactly where the data is stored.
                object lPasteData = AppDomain.CurrentDomain.GetData("AtomCopyDataEditOper");
                object lCutData = AppDomain.CurrentDomain.GetData("AtomCutDataEditOper");
                // Either slot alone is enough. For example, cut data with no copy data still
                // enables Paste.
                if(lPasteData != null || lCutData != null)
                {
                    result = true;
                }
            }
            // This is always called, so a failed shared check or two empty slots both end in
            // PluginEnable(this, false).
            this.hk.PluginContainer.PluginEnable(this, result);
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_PastElement; }
        }
        #endregion

    }
    #endregion

    #region 删除
    /// <summary>
    /// Installs a DeleteTool, built with the map control, null and DataTypeAll. Unlike Cut and
    /// Copy, its handler adds no selection check of its own.
    /// </summary>
    public class Delete : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_EditDelete_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_DeleteElement + "(&D)"; }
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
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_DeleteElement; }
        }

        public string Name
        {
            get { return "Delete"; }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    DeleteTool m_Tool = new DeleteTool(mapCtrl, null, SelectDataType.DataTypeAll);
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

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            // The shared SetPluginEnable call is the only enabling logic here. There is no
            // PluginEnable call, so a non-empty selection is not required at this level.
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_DeleteElement; }
        }
        #endregion

    }
    #endregion

    #region 要素修改 参数
    /// <summary>
    /// Installs a ModifyGraphParamTool. This tool, unlike most tools here, receives the application
    /// hook as well as the map control.
    /// </summary>
    public class ParamModify : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_AttributeModifyParam_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyElementParms + "(&P)"; }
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
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyElementParms; }
        }

        public string Name
        {
            get { return "ParamModify"; }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    // The hook is passed first, so the tool depends on OnCreate having stored a
                    // hook.
                    ModifyGraphParamTool m_Tool = new ModifyGraphParamTool(hk, mapCtrl, SelectDataType.DataTypeAll);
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
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyElementParms; }
        }
        #endregion

    }
    #endregion

    #region 简单要素修改
    /// <summary>
    /// Installs a ModifyFieldValueTool, which also receives the hook. Its enabling rule is the
    /// shared SetPluginEnable call alone.
    /// </summary>
    public class AttributeModify : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_AttributeModifyAttr_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyElementAttr + "(&A)"; }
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
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyElementAttr; }
        }

        public string Name
        {
            get { return "AttributeModify"; }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    // Built with the hook, the map control and DataTypeAll, in the same order as
                    // ModifyGraphParamTool.
                    ModifyFieldValueTool m_Tool = new ModifyFieldValueTool(hk, mapCtrl, SelectDataType.DataTypeAll);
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

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            StateEnum enumState = StateEnum.State_MapControl | StateEnum.State_MapControl_VectorData | StateEnum.State_MapControl_NotLayout;
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyElementAttr; }
        }
        #endregion

    }
    #endregion
}
