/*
 * Hosts the page-layout view as a contents view. OnCreate builds the layout control and hands it
 * the application; both OnCreate and OnActive refresh the scale bar. OnClose clears the layout
 * control and destroys the layout edit dock window. The scale bar is bound to the layout element
 * that shows the first non-null map in the document, and it is left alone while the layout editor
 * is loaded.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class LayoutView : ILayoutContentsView
    {
        #region 变量声明
        private LayoutViewCtrl layoutView;
        private IApplication app;
        #endregion
        #region 方法实现
        #endregion

        #region IContentsView接口实现
        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_LayoutView_16; }
        }
        public string Caption
        {
            get { return Resources.String_LayoutView; }
        }
        public bool ControlBox
        {
            get { return true; }
        }
        public bool InitCreate
        {
            get { return false; }
        }
        public string Name
        {
            get { return ToString(); }
        }
        public Control ObjecthWnd
        {
            // Null until OnCreate has run; the LayoutControl property below also needs OnCreate to
            // have run first.
            get { return layoutView; }
        }
        public void OnActive(bool isActive)
        {
            if (isActive)
            {
                RefreshScale();
            }
        }
        public void OnClose()
        {
            WorkSpacePanel.ClearlayoutControl(this.layoutView.layoutControl);

            if (app != null)
            {
                RalteTec.PluginEngine.IDockWindow idock = null;
                // When no layout edit window is registered, TryGetValue leaves idock null, so
                // closing only clears the control and raises the state change.
                app.PluginContainer.DockWindows.TryGetValue("RalteTec.WorkSpace.Plugin.LayoutEditView", out idock);
                if (idock != null)
                {
                    app.PluginContainer.DestroyDockWindow(idock);
                }
                app.StateManager.OnStateChanged(this, new RalteTec.PluginEngine.StateEventArgs());
            }
        }
        public void OnCreate(IApplication hook)
        {
            app = hook;
            layoutView = new LayoutViewCtrl();
            layoutView._hk = app;
            RefreshScale();
        }

        private void RefreshScale()
        {
            // Skipped when CommMethods.HasLoadedLayoutEditor reports that the layout editor is
            // loaded, and also before OnCreate has set app.
            if (app!=null && !CommMethods.HasLoadedLayoutEditor(app))
            {
                GeoMap.Map mapobj = null;
                GeoMap.Maps maps = app.Document.GetMaps();
                if (maps != null)
                {
                    int count = maps.Count;
                    // The loop stops at the first non-null map: with maps [null, A, B], the scale
                    // bar follows A.
                    for (int i = 0; i < count; i++)
                    {
                        mapobj = maps.GetMap(i);
                        if (mapobj != null)
                        {
                            break;
                        }
                    }
                }
                if (mapobj != null)
                {
                    GeoMap.Layout layoutobj = app.Document.GetLayout();
                    if (layoutobj != null)
                    {
                        // The cast gives null when the layout's element for this map is not a
                        // MapElement, and the scale bar is then left unchanged.
                        GeoMap.MapElement selectedMap = layoutobj.GetElementByMap(mapobj) as GeoMap.MapElement;
                        if (selectedMap != null)
                        {
                            ScaleBar.SetMapElement(selectedMap);
                        }
                    }
                }
            }
        }
        #endregion

        #region ILayoutContentsView 成员

        public RalteTec.GISControl.LayoutControl LayoutControl
        {
            get
            {
                return this.layoutView.layoutControl;
            }
        }

        #endregion
    }
}
