/*
 * Opens graphic-element editing when clicked: OnClick gets the DataEditManager for the host
 * application and calls its EditGeomInfo. OnCreate stores the host and subscribes to state changes
 * and contents-view switches. Both handlers enable the command only while a map contents view is
 * active. The ribbon layout picks a _32 icon and a different caption resource; the other layouts
 * use the _16 icon and String_EditGeomInfo.
 */
using System.Drawing;

using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 图元编辑
    /// </summary>
    public class EditGeomInfo : ICommand
    {
        /// <summary>
        /// Null until OnCreate; GetDataEditManager receives this field as it stands.
        /// </summary>
        private IApplication app = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return Application.IsRibbon ?
                    Desktop.Resources.Png_EditGeomInfo_32 :
                    Desktop.Resources.Png_EditGeomInfo_16;
            }
        }

        public string Caption
        {
            get
            {
                // In the ribbon, String_GraphParams is used as the caption, while Message and
                // Tooltip stay on String_EditGeomInfo in every layout.
                return Application.IsRibbon ? Properties.Resources.String_GraphParams : Properties.Resources.String_EditGeomInfo;
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_DataEdit;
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
                // Constant false; availability comes from the PluginEnable calls in the handlers.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_EditGeomInfo;
            }
        }

        public string Name
        {
            get
            {
                return "EditGeomInfo";
            }
        }

        public void OnClick()
        {
            DataEditManager dataEditManager = DataEditManager.GetDataEditManager(app);
            // Takes no argument here, so anything it edits is found by the manager itself.
            dataEditManager.EditGeomInfo();
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            if (app != null)
            {
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
            // Re-runs the map-view check each time the container switches views.
            hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }
        //视图改变事件
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            //激活会话在地图视图上
            app.PluginContainer.PluginEnable(this, contentsView is IMapContentsView);
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (app != null)
            {
                //激活会话在地图视图上
                IMapContentsView contentsView = app.ActiveContentsView as IMapContentsView;
                // The as-cast yields null for any non-map view, or for no view, and that disables
                // the command.
                app.PluginContainer.PluginEnable(this, contentsView != null);
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_EditGeomInfo;
            }
        }

        #endregion
    }
}
