/*
 * Supplies a grouped menu header for clipping and four clipping commands: polygon clipping,
 * clipping by a region file, project clipping and standard-frame clipping. Each command stores the
 * application hook in OnCreate and subscribes to the state manager's change event. OnClick
 * dereferences that hook, so it depends on OnCreate having run with a non-null hook. On click,
 * each command checks that the active contents view is a map contents view, takes its MapControl
 * and hands it, or the map and document, to a tool or dialog that carries out the operation. All
 * four commands pass the same three state flags to DesktopStateManager.SetPluginEnable when the
 * state changes.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// Header item that groups the clip commands under one icon and caption. It has no click
    /// handling of its own; it only reports icon, texts and a Group value of true.
    /// </summary>
    public class MyBmpClipTools : ISubItem
    {

        #region ISubItem 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Ribbon layouts get the _32 icon resource and other layouts get the _16 one.
                if (!Application.IsRibbon)
                    return RalteTec.Desktop.Resources.Png_ClipTools_16;
                else
                    return RalteTec.Desktop.Resources.Png_ClipTools_32;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_Cut; }
        }


        public string Message
        {
            get
            {
                return Properties.Resources.String_Cut;
            }
        }

        public string Name
        {
            // ToString is not overridden, so this returns the full type name,
            // RalteTec.MapEditor.Plugin.MyBmpClipTools.
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_Cut; }
        }

        public bool Group
        {
            get { return true; }
        }
        #endregion
    }

    public class MultiPolygonCls : ICommand
    {
        #region 成员变量
        /// <summary>
        /// Application hook, null until OnCreate receives a non-null hook. OnClick reads
        /// ActiveContentsView from it without a null check.
        /// </summary>
        private IApplication hk = null;
        #endregion

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_MultiPolygonCls_16;
            }
        }
        public string Caption
        {
            get
            {
                // The ampersand makes P the menu access key. The caption is the resource text
                // followed by "(P)", with the P underlined.
                return Properties.Resources.String_PolygonCut + "(&P)";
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
                // Constant false here. The state-change handler below is where availability is
                // worked out from the application state.
                return false;
            }
        }
        public string Name
        {
            get
            {
                return "MultiPolygonCls";
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_PolygonCut;
            }

        }
        public string Message
        {
            get
            {
                return Properties.Resources.String_PolygonCut;
            }
        }
        public void OnClick()
        {
            // With no active view, or with an active view that is not a map contents view, the
            // click does nothing.
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
               // A new clipping tool is built on each click and started at once on the current
               // MapControl.
               MapEditor.Plugin.ClipByPolygonTool clip = new MapEditor.Plugin.ClipByPolygonTool(mapControl);
               clip.Clip();
            }
        }

        /// <summary>
        /// A null hook leaves hk unset and subscribes no handler, so later clicks would have no
        /// hook to read.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                //添加事件
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion ICommand成员

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The incoming state event is handed over together with the combined flags for
            // inactive contents, an active file and an active layer, plus false.
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.NoStateContentsInActive | StateEnum.StateContentsActiveFile | StateEnum.StateContentsActiveLayer, false);//在图层视图中可用
        }

    }

    public class RegFileClip : ICommand
    {
        #region ICommand 成员
        private IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_RegFileClip_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_RegionFileCut + "(&F)";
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

        public string Name
        {
            get
            {
                return "RegFileClip";
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_RegionFileCut;

            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_RegionFileCut;
            }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Region-file clipping uses a tool from the RalteTec.MapEditor namespace rather
                // than the Plugin namespace, started through ClipByRegFile.
                MapEditor.ClipByRegFileTool clip = new MapEditor.ClipByRegFileTool(mapControl);
               clip.ClipByRegFile();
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
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.NoStateContentsInActive |StateEnum.StateContentsActiveFile  | StateEnum.StateContentsActiveLayer, false);//在图层视图中可用
        }
    }

    public class ProjectClip : ICommand
    {
        #region ICommand 成员
        private IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_ProjectClip_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_ProjectCut + "(&Q)";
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
                return Properties.Resources.String_ProjectCut;
            }
        }

        public string Name
        {
            get
            {
                return "ProjectClip";
            }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The project clip dialog receives the application's document and the control's
                // active map, not the MapControl itself.
                MapEditor.Plugin.ClipProject clip = new ClipProject(hk.Document, mapControl.ActiveMap);
                clip.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // explicitly once the modal loop returns.
                clip.Dispose();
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
                return Properties.Resources.String_ProjectCut;

            }
        }
        #endregion
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.NoStateContentsInActive | StateEnum.StateContentsActiveFile  | StateEnum.StateContentsActiveLayer, false);//在图层视图中可用
        }
    }

    public class StdFrmClip : ICommand
    {
        #region ICommand 成员
        private IApplication hk = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_StdFrmClip_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_StandFrameClip + "(&S)";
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
                return Properties.Resources.String_StandFrameClip;
            }
        }

        public string Name
        {
            get
            {
                return "StdFrmClip";
            }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The standard-frame clip form takes the whole MapControl, is shown modally, and
                // is then disposed explicitly in the same way as the project clip dialog.
                MapEditor.Plugin.StdClipForm form = new StdClipForm(mapControl);
                form.ShowDialog();
                form.Dispose();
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
                return Properties.Resources.String_StandFrameClip;

            }
        }
        #endregion
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.NoStateContentsInActive | StateEnum.StateContentsActiveFile | StateEnum.StateContentsActiveLayer, false);//在图层视图中可用
        }
    }
}
