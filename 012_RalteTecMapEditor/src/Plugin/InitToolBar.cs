/*
 * Keeps region-editing UI data in step with the active map view. OnConnection stores the
 * application, runs InitTool on the current map view and subscribes to view changes and state
 * changes. InitTool and every state change call ListeningGD, which moves the single
 * layer_PropertyChanged subscription onto the active map's GraphicsData.RegLayer. A
 * "systemlibrary" property change on that layer, and InitTool when no tool is active, refresh the
 * UI through a new GDSelectData. OnDisconnection removes the layer subscription and both event
 * subscriptions.
 */
using System;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor.Plugin
{
    public class InitToolBar : IConnect
    {
        /// <summary>
        /// Host application saved by OnConnection. It is the source of both event subscriptions
        /// removed in OnDisconnection, and CommMethods.GetMapControl reads the current map control
        /// from it.
        /// </summary>
        private IApplication app;
        /// <summary>
        /// Map view that InitTool works on. It is replaced only when a map view with a different
        /// map control becomes active, and IsSameHandle clears it when its map control has been
        /// disposed.
        /// </summary>
        private IMapContentsView ltView;
        /// <summary>
        /// The one layer that currently carries layer_PropertyChanged, kept so ListeningGD and
        /// OnDisconnection can detach it before it is replaced or dropped.
        /// </summary>
        RalteTec.GeoMap.MapLayer listenLayer;

        public void OnConnection(IApplication hook)
        {
            app = hook;
            ltView = app.ActiveContentsView as IMapContentsView;
            // Runs once against the view that is active at connection time, before the change
            // events are hooked up.
            InitTool();

            hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            hook.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // On every state change the listener is re-aimed at the active map of the current map
            // control; a null control leaves the existing listener in place.
            var mapControl = CommMethods.GetMapControl(app);
            if (null != mapControl)
            {
                ListeningGD(mapControl.ActiveMap);
            }
        }

        /// <summary>
        /// 监听当前视图控件是否变化
        /// </summary>
        /// <param name="contentsView"></param>
        /// <param name="oldContentsView"></param>
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            //先只做地图控件的判断
            if (contentsView is IMapContentsView && !IsSameHandle(contentsView as IMapContentsView))
            {
                // Views that are not map views never get here and leave ltView unchanged.
                ltView = contentsView as IMapContentsView;
                InitTool();
            }
        }

        /// <summary>
        /// Detaches the layer listener and the view and state subscriptions made in OnConnection.
        /// </summary>
        public void OnDisconnection()
        {
            if (listenLayer != null)
            {
                listenLayer.PropertyChanged -= new MapLayer.PropertyChangeHandle(layer_PropertyChanged);
            }
            // Clearing the field after detaching means a later ListeningGD call has nothing left
            // to remove.
            listenLayer = null;
            if (app != null)
            {
                app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                app.StateManager.StateChangedEvent -= new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        /// <summary>
        /// 主要作用在将内部工具条句柄传入工具条中，提供与地图交互功能
        /// </summary>
        private void InitTool()
        {
            if (null != ltView)
            {
                var mapControl = ltView.MapControl;
                // Setup is skipped while any tool is active on the control, so in that case
                // neither the listener nor the refresh runs.
                if (null != mapControl && null == mapControl.ActiveTool)
                {
                    ListeningGD(mapControl.ActiveMap);

                    GDSelectData gdOper = new GDSelectData(mapControl);
                    gdOper.RefreshUIInfo();
                }
            }
        }

        private void ListeningGD(Map map)
        {
            if (listenLayer != null)
            {
                // The old layer is detached first, so this field never leaves more than one layer
                // holding the handler, even when the new map has no region layer.
                listenLayer.PropertyChanged -= new MapLayer.PropertyChangeHandle(layer_PropertyChanged);
            }
            listenLayer = null;
            if (null != map)
            {
                RalteTec.GeoMap.GraphicsData graphicsData = map.GraphicsData;
                if (null != graphicsData)
                {
                    RalteTec.GeoMap.MapLayer layer = graphicsData.RegLayer;
                    if (null != layer)
                    {
                        layer.PropertyChanged += new MapLayer.PropertyChangeHandle(layer_PropertyChanged);
                    }
                    // Stored even when null, so the next detach step finds nothing to remove.
                    listenLayer = layer;
                }
            }
        }

        void layer_PropertyChanged(object sender, LayerEventArgs e)
        {
            // ToLower makes the match case-insensitive, so "SystemLibrary" triggers a refresh.
            // Other property names are ignored.
            if (e != null
                && e.PropertyName.ToLower() == "systemlibrary")
            {
                // The map control is taken from the application, not from the layer that raised
                // the event.
                var mapControl = CommMethods.GetMapControl(app);
                if (null != mapControl)
                {
                    GDSelectData gdOper = new GDSelectData(mapControl);
                    gdOper.RefreshUIInfo();
                }
            }
        }

        /// <summary>
        /// 判断当前视图与ltView是否相同
        /// </summary>
        /// <param name="contentsView"></param>
        /// <returns></returns>
        private bool IsSameHandle(IMapContentsView contentsView)
        {
            // Reference equality settles identical view objects; only different objects go on to
            // the handle comparison.
            bool flag = ltView == contentsView;

            if (!flag)
            {
                IntPtr tempHandle = IntPtr.Zero;
                if (ltView != null && ltView.MapControl != null)
                {
                    // A missing or disposed control counts as IntPtr.Zero. A disposed control in
                    // ltView also clears ltView as a side effect.
                    if (ltView.MapControl.IsDisposed)
                    {
                        ltView = null;
                    }
                    else
                    {
                        tempHandle = ltView.MapControl.Handle;
                    }
                }

                IntPtr handle = IntPtr.Zero;
                if (null != contentsView
                    && contentsView.MapControl != null
                    && !contentsView.MapControl.IsDisposed)
                {
                    handle = contentsView.MapControl.Handle;
                }
                // Example: ltView null with a new view whose live control has handle H gives 0 ==
                // H, false, so InitTool runs. Two views with disposed controls give 0 == 0, true,
                // and the change is ignored.
                flag = tempHandle == handle;
            }

            return flag;
        }
    }
}
