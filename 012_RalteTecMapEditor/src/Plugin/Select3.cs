/*
 * Selects map elements by an attribute query rather than by clicking on the map. A click clears
 * the map control's current tool and runs SelectData.SelectDataByAtt on that control. Only when
 * the query reports success does it announce a state change and install a SelectData tool, whose
 * own state changes are then passed to the state manager.
 */
using System;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;

namespace RalteTec.MapEditor.Plugin
{
    #region 属性选择要素集/命令类
    /// <summary>
    /// 以查询的方式选择符合查询条件的地图图元
    /// </summary>
    public class Select3 : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_SelectByAttribute_16;
            }
        }

        public string Caption
        {
            get
            {
                return RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectByAttribute + "(&S)";
            }
        }

        public string Category
        {
            get
            {
                return RalteTec.MapEditor.Plugin.Properties.Resources.String_CommonEdit;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return false;
            }
        }

        public string Message
        {
            get
            {
                return RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectByAttribute;
            }
        }

        public string Name
        {
            get
            {
                // This returns "AttSel", not the class name Select3, so any lookup by Name must
                // use "AttSel".
                return "AttSel";
            }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
                {
                    MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                    // The current tool is cleared before the query runs. If SelectDataByAtt
                    // returns false, the map control is left with no tool.
                    mapCtrl.SetBasTool(null);
                    bool bRet = SelectData.SelectDataByAtt(mapCtrl);
                    if (bRet)
                    {
                        // This is announced right after a successful query, before the SelectData
                        // tool is installed.
                        this.hk.StateManager.OnStateChanged(this, new StateEventArgs());

                        SelectData m_Tool = new SelectData(mapCtrl, null, SelectDataType.DataTypeAll);
                        // As with the clipboard commands, the tool's state changes are turned into
                        // state-manager notifications, and the handler is never removed.
                        m_Tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                        mapCtrl.SetBasTool(m_Tool);
                    }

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
            // Enabling relies only on the shared SetPluginEnable call with the usual three-flag
            // mask.
            bool result = DesktopStateManager.SetPluginEnable(hk, this, e, enumState, false);
        }

        public string Tooltip
        {
            get
            {
                return RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectByAttribute;
            }
        }
        #endregion

    }
    #endregion
}
