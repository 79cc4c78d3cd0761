/*
 * Provides three map editing commands for the map in the active view: element merging, spatial
 * query through a dialog, and interactive spatial query. Each command keeps the application hook
 * from OnCreate, subscribes to the state manager, and on click requires an active map contents
 * view before using its MapControl. Merge and SpatialQuery open modal forms inside using blocks,
 * so each form is disposed as soon as ShowDialog returns. ExtractFeature instead creates an
 * interactive query object and starts it directly. Merge passes the no-layer and document-open
 * flags to SetPluginEnable, while the two query commands also pass the inactive-contents and
 * no-map flags.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using System.Windows.Forms;

namespace RalteTec.MapEditor.Plugin
{
    public class Merge : ICommand
    {
        #region ICommand 成员
        /// <summary>
        /// Application hook, null until OnCreate gets a non-null hook. OnClick reads it without a
        /// null check.
        /// </summary>
        private IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_MergeElement_16;
            }
        }

        public string Caption
        {
            get
            {
                // U becomes the menu access key shown after the merge caption text.
                return Properties.Resources.String_ElementMerge+ "(&U)";
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonEdit;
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
                return Properties.Resources.String_ElementMerge;
            }
        }

        public string Name
        {
            get
            {
                return "Merge";
            }
        }

        public void OnClick()
        {
            // With no active view, or one that is not a map contents view, nothing is opened.
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The merge form gets both the application document and the MapControl. The using
                // block disposes it once the modal dialog closes.
                using (MergeFeatureForm form = new MergeFeatureForm(hk.Document,mapControl))
                    form.ShowDialog();
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                //添加事件
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Availability is driven by the no-layer and document-open flags only.
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.NoneLayer | StateEnum.StateDocumentOpen, false);
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_ElementMerge;

            }
        }
    }

    public class SpatialQuery : ICommand
    {
        #region ICommand 成员
        private IApplication hk = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_SpatialQuery_16;
            }
        }

        public string Caption
        {
            get
            {
                // Q becomes the access key for the spatial query caption.
                return Properties.Resources.String_SpatialQuery + "(&Q)";
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonEdit;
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
                return Properties.Resources.String_SpatialQuery;
            }
        }

        public string Name
        {
            get
            {
                return "SpatialQuery";
            }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The query form needs only the MapControl, and the using block disposes it after
                // ShowDialog returns.
                using (RalteTec.MapEditor.Plugin.SpatialQueryForm form = new SpatialQueryForm(mapControl))
                    form.ShowDialog();
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_SpatialQuery;

            }
        }
        #endregion
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Unlike Merge, this command also passes the inactive-contents and no-map flags.
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.NoStateContentsInActive | StateEnum.NoneLayer | StateEnum.NoneMap | StateEnum.StateDocumentOpen, false);
        }
    }

    public class ExtractFeature : ICommand
    {
        #region ICommand 成员
        private IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_ExtractFeature_16;
            }
        }

        public string Caption
        {
            get
            {
                // T becomes the access key for the interactive spatial query caption.
                return Properties.Resources.String_InteractiveSpatialQuery+ "(&T)"; 
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonEdit;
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
                return Properties.Resources.String_InteractiveSpatialQuery;
            }
        }

        public string Name
        {
            get
            {
                return "ExtractFeature";
            }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // A fresh query object is made per click. IASpatialQuery starts the query on the
                // map control without a dialog being shown here.
                RalteTec.MapEditor.InterActiveQuery query = new InterActiveQuery(mapControl);
                query.IASpatialQuery();

            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_InteractiveSpatialQuery;

            }
        }
        #endregion
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Uses the same four state flags as SpatialQuery.
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.NoStateContentsInActive | StateEnum.NoneLayer | StateEnum.NoneMap | StateEnum.StateDocumentOpen, false);
        }

    }
}
