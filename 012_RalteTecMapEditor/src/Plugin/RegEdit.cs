/*
 * Provides the menu and toolbar commands for editing polygon (region) layers on a map. Each
 * ICommand stores the application in OnCreate and subscribes to its state-change event, so
 * OnCreate must run before OnClick or the handler can use the stored application. On every state
 * change, each command recomputes its own enabled state and pushes it through
 * DesktopStateManager.SetPluginEnable or PluginContainer.PluginEnable. Clicking either installs an
 * interactive tool on the active MapControl with SetBasTool, or, for the union, intersection and
 * RemoveVoerlap commands, runs an AtomRegOperate immediately. Those immediate operations raise a
 * fresh state change when their data updates, which makes every subscribed command re-evaluate its
 * enabled state.
 */
using System.Linq;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// Switches region boundary editing into point-deletion mode. Unlike the simplify and smooth
    /// commands, it keeps an already active RegEdgeOperation and only changes its mode instead of
    /// replacing it.
    /// </summary>
    public class DeletePointOnLine1 : ICommand
    {
        /// <summary>
        /// Set only by OnCreate, and only when a non-null application is passed. OnClick reads it
        /// directly, so OnCreate must have received a non-null application first.
        /// </summary>
        private IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_DeletePointOnLine1_16; }
        }

        public string Caption
        {
            // The "(&E)" suffix marks E as the menu access key in Windows Forms-style captions.
            // Tooltip and Message use the same resource string without the suffix.
            get { return Properties.Resources.String_RegionBoundaryDeletePoint + "(&E)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// Returns a constant. The enabled state this command actually sets is pushed through the
        /// plugin container in StateManager_StateChangedEvent.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }
        public string Name
        {
            get { return "DeletePointOnLine1"; }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_RegionBoundaryDeletePoint; }
        }
        public string Message
        {
            get {return Properties.Resources.String_RegionBoundaryDeletePoint;} 
        }
        public void OnClick()
        {
            // Does nothing unless the active contents view is a map view, because only
            // IMapContentsView supplies the MapControl used below.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The control's current tool decides the branch: an edge tool already installed by
                // another command is reused, and anything else is replaced.
                GISBasTool tool = active_control.ActiveTool;
                // When a RegEdgeOperation is already active, for example one started by
                // AbstractLine1 in Sparse mode, only its operation type changes to DelPnt, and the
                // same tool instance stays installed.
                if (tool is RegEdgeOperation)
                {
                    (tool as RegEdgeOperation).ChangOpType(RegEdgeOperType.DelPnt);
                }
                else
                {
                    // No edge tool is active, so a new one is built for this control in DelPnt
                    // mode and installed with SetBasTool.
                    RegEdgeOperation createTool = new RegEdgeOperation(active_control, null, RegEdgeOperType.DelPnt);
                    active_control.SetBasTool(createTool);
                }
            }
        }

        /// <summary>
        /// A null hook leaves the command with no stored application and no subscription to state
        /// changes.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                // After this subscription, every StateManager state change calls the handler
                // below, including changes raised by other commands in this file.
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Recomputes the enabled state on each state change. The command is offered only when an
        /// editable polygon layer is active and that layer's parent is not a FileLayer6x. Whether
        /// it is then enabled is decided by SetPluginEnable with Polygon_Active.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (this.hk != null)
            {
                // Resolves the map control from the application, then its active layer restricted
                // to polygon editing. A null result means no polygon layer is active for editing.
                MapLayer maplayer = CommMethods.GetActiveLayer(CommMethods.GetMapControl(this.hk), EditLayerType.Polygon);
                // Both conditions must hold. A polygon layer whose parent is a FileLayer6x is
                // treated the same as having no layer.
                if (maplayer != null && (!(maplayer.Parent is FileLayer6x)))
                {
                    DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Active, true);
                }
                else
                {
                    // The command is disabled outright without consulting the state manager.
                    this.hk.PluginContainer.PluginEnable(this, false);
                }
            }
            else
            {
                this.hk.PluginContainer.PluginEnable(this, false);
            }
        }

        #endregion
    }

    /// <summary>
    /// Installs a boundary edge tool in Sparse mode. It always creates a new RegEdgeOperation, even
    /// when one is already active, so any current edge mode such as DelPnt is discarded.
    /// </summary>
    public class AbstractLine1 : ICommand
    {
        private IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_AbstractLine1_16; }
        }

        public string Caption
        {
            // The "(&Y)" suffix sets Y as the access key for the caption only.
            get { return Properties.Resources.String_RegionBoundarySimplify + "(&Y)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return "AbstractLine1"; }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_RegionBoundarySimplify; }
        }
        public string Message
        {
            get {return Properties.Resources.String_RegionBoundarySimplify;} 
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Unlike DeletePointOnLine1, this does not check the active tool, so a running
                // edge operation is replaced rather than switched.
                RegEdgeOperation createTool = new RegEdgeOperation(active_control, null, RegEdgeOperType.Sparse);
                active_control.SetBasTool(createTool);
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

        /// <summary>
        /// Uses the same enabling rule as DeletePointOnLine1: an active polygon layer that is not
        /// under a FileLayer6x, then SetPluginEnable with Polygon_Active.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (this.hk != null)
            {
                MapLayer maplayer = CommMethods.GetActiveLayer(CommMethods.GetMapControl(this.hk), EditLayerType.Polygon);
                if (maplayer != null && (!(maplayer.Parent is FileLayer6x)))
                {
                    DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Active, true);
                }
                else
                {
                    this.hk.PluginContainer.PluginEnable(this, false);
                }
            }
            else
            {
                this.hk.PluginContainer.PluginEnable(this, false);
            }
        }

        #endregion
    }

    /// <summary>
    /// Installs a fresh RegEdgeOperation in Smooth mode. It follows the same structure and enabling
    /// rule as AbstractLine1 and differs only in the mode and resources.
    /// </summary>
    public class SmoothLine1 : ICommand
    {
        private IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_SmoothLine1_16; }
        }

        public string Caption
        {
            // The "(&H)" suffix sets H as the access key for the caption only.
            get { return Properties.Resources.String_RegionBoundarySmooth + "(&H)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return "SmoothLine1"; }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_RegionBoundarySmooth; }
        }
        public string Message
        {
            get {return Properties.Resources.String_RegionBoundarySmooth;} 
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Always builds a new tool, so any edge tool already installed on the control is
                // replaced.
                RegEdgeOperation createTool = new RegEdgeOperation(active_control, null, RegEdgeOperType.Smooth);
                active_control.SetBasTool(createTool);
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

        /// <summary>
        /// Follows the same layer and FileLayer6x checks as the other boundary edge commands before
        /// delegating to SetPluginEnable.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (this.hk != null)
            {
                MapLayer maplayer = CommMethods.GetActiveLayer(CommMethods.GetMapControl(this.hk), EditLayerType.Polygon);
                if (maplayer != null && (!(maplayer.Parent is FileLayer6x)))
                {
                    DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Active, true);
                }
                else
                {
                    this.hk.PluginContainer.PluginEnable(this, false);
                }
            }
            else
            {
                this.hk.PluginContainer.PluginEnable(this, false);
            }
        }

        #endregion
    }
    /// <summary>
    /// Splits a region by an existing line through a SplitRegByLine tool installed on the active
    /// map control.
    /// </summary>
    public class RegSplit : ICommand
    {
        IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RegSplit_16; }
        }

        public string Caption
        {
            get { return Properties.Resources.String_DivideRegionbyLine + "(&L)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return Properties.Resources.String_DivideRegionbyLine; }
        }
        public string Name
        {
            get { return "RegSplit"; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Constructed with the active control and a null second argument, like the other
                // tools in this file, then made the control's tool by SetBasTool.
                SplitRegByLine splitTool = new SplitRegByLine(active_control, null);              
                active_control.SetBasTool(splitTool);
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

        /// <summary>
        /// Unlike the boundary edge commands, there is no active-layer or FileLayer6x check here.
        /// Enablement depends only on SetPluginEnable with Polygon_Active.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Active, true);
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_DivideRegionbyLine; }
        }
        #endregion
    }

    /// <summary>
    /// Splits a region along a line the user draws, via SplitRegByDrawLine. It follows the same
    /// click and enabling structure as RegSplit.
    /// </summary>
    public class RegSplitByLin : ICommand
    {
        IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RegSplitByLin_16; }
        }

        public string Caption
        {
            // The "(&N)" suffix sets N as the access key for the caption only.
            get { return Properties.Resources.String_DivideRegionbyDrawingLine + "(&N)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return "RegSplitByLin"; }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_DivideRegionbyDrawingLine; }
        }
        public string Message
        {
            get { return Properties.Resources.String_DivideRegionbyDrawingLine; } 
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Replaces whatever tool is active on the control with the draw-line split tool.
                SplitRegByDrawLine splitTool = new SplitRegByDrawLine(active_control, null);
                active_control.SetBasTool(splitTool);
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

        /// <summary>
        /// Enablement comes only from SetPluginEnable with Polygon_Active, with no layer-type or
        /// selection check.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Active, true);
        }

        #endregion
    }
    /// <summary>
    /// Installs UniteRegTool for interactively uniting regions. This differs from
    /// CollectionOfUnion, which merges the current selection immediately on click.
    /// </summary>
    public class RegUnion : ICommand
    {
        IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RegUnion_16; }
        }

        public string Caption
        {
            get { return Properties.Resources.String_UnionRegion+"(&R)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return Properties.Resources.String_UnionRegion; }
        }
        public string Name
        {
            get { return "RegUnion"; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The tool is only installed here; the uniting itself happens in the tool, not in
                // this command.
                UniteRegTool uniteTool = new UniteRegTool(active_control, null);
                active_control.SetBasTool(uniteTool);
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

        /// <summary>
        /// Enables through SetPluginEnable with Polygon_Active alone, like the split commands.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Active, true);
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_UnionRegion; }
        }
        #endregion
    }
    /// <summary>
    /// Installs a RotateTool that works on regions, passing SelectDataType.Select_Region as the
    /// data type to select.
    /// </summary>
    public class RotateFeature : ICommand
    {
        IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RegRotate_16; }
        }

        public string Caption
        {
            get { return Properties.Resources.String_RotatePolygon + "(&R)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return Properties.Resources.String_RotatePolygon; }
        }
        public string Name
        {
            get { return ""; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // This command and ZoomFeature guard against a null MapControl before building the
                // tool; the edge and split commands do not.
                if (active_control != null)
                {
                    RotateTool createTool = new RotateTool(active_control, null, SelectDataType.Select_Region);
                    active_control.SetBasTool(createTool);
                }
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

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Keyed on Polygon_Editable instead of Polygon_Active, with false as the last
            // argument, so its enablement can differ from the region edit commands above.
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Editable, false);
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_RotatePolygon; }
        }
        #endregion
    }
    /// <summary>
    /// Installs a ZoomTool over regions. It mirrors RotateFeature apart from the tool type and
    /// resources.
    /// </summary>
    public class ZoomFeature : ICommand
    {
        IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RegChange_16; }
        }

        public string Caption
        {
            // The "(&C)" suffix sets C as the access key for the caption only.
            get { return Properties.Resources.String_ZoomPolygon + "(&C)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return Properties.Resources.String_ZoomPolygon; }
        }
        public string Name
        {
            get { return ""; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;
                if (active_control != null)
                {
                    // Select_Region restricts the tool to region features, as in RotateFeature.
                    ZoomTool createTool = new ZoomTool(active_control, null, SelectDataType.Select_Region);
                    active_control.SetBasTool(createTool);
                }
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

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Uses the same Polygon_Editable rule as RotateFeature rather than the Polygon_Active
            // rule of the boundary commands.
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Editable, false);
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_ZoomPolygon; }
        }
        #endregion
    }
    /// <summary>
    /// A grouping sub-item for the region overlay commands. It carries only display data, and Group
    /// returns true.
    /// </summary>
    public class CollectionSubItem : ISubItem
    {
        #region ISubItem 成员

        public Bitmap Bitmap
        {
            get
            {
                // Evaluated on every read, so the icon follows the current IsRibbon value: the _32
                // resource under the ribbon UI and the _16 resource otherwise.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return RalteTec.Desktop.Resources.Png_CollectionSubItem_32;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_CollectionSubItem_16;
                }
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_RegOverlay; }
        }
        public string Message
        {
            get { return Properties.Resources.String_RegOverlay; }
        }
        public string Name
        {
            // Concatenating with "" yields ToString(). This class does not override it, so
            // object.ToString supplies the namespace-qualified type name.
            get { return "" + ToString(); }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_RegOverlay; }
        }

        public bool Group
        {
            get { return true; }
        }
        #endregion
    }
    /// <summary>
    /// Merges the selected regions as soon as it is clicked, with no interactive tool. It is
    /// enabled only when the layer conditions hold and at least two features are selected.
    /// </summary>
    public class CollectionOfUnion : ICommand
    {
        private IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RegionU_16; }
        }

        public string Caption
        {
            get { return Properties.Resources.String_Union + "(&U)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return Properties.Resources.String_Union; }
        }
        public string Name
        {
            get { return "CollectionOfUnion"; }
        }

        public void OnClick()
        {

            // The same map-view guard as the tool commands; a click in any other view does
            // nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;


                // The AtomRegOperate is built in Merge mode and is not installed on the control;
                // it only carries out the operation.
                AtomRegOperate createTool = new AtomRegOperate(active_control, null, RegOperType.Merge);
                // The subscription must come before RegOperate so that an update raised during the
                // operation reaches tool_UpdateDataEvent.
                createTool.UpdateDataEvent += new UpdateDataHandler(tool_UpdateDataEvent);
                createTool.RegOperate();

            }
        }

        /// <summary>
        /// Raises a fresh state change with this command as sender. Every subscribed command, this
        /// one included, then recomputes its enabled state against the changed data and selection.
        /// </summary>
        void tool_UpdateDataEvent()
        {
            hk.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// The command is enabled only if three gates all pass: an active polygon layer not under a
        /// FileLayer6x, a true result from SetPluginEnable for Polygon_Active, and a selection of
        /// at least two features.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (this.hk != null)
            {
                MapLayer maplayer = CommMethods.GetActiveLayer(CommMethods.GetMapControl(this.hk), EditLayerType.Polygon);
                if (maplayer != null && (!(maplayer.Parent is FileLayer6x)))
                {
                    // The returned bool serves as the first gate. If it is false, the selection is
                    // never consulted.
                    bool state = DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Active, false);
                    if (state)
                    {
                        // Resets to false so that a null selection set or too few selected
                        // features leaves the command disabled.
                        state = false;
                        SelectSet selLib = DesktopStateManager.GetSelectSet(this.hk);
                        if (selLib != null)
                        {
                            int selCount = CommMethods.GetSelectCount(selLib);
                            // A union needs two or more features. For example, 2 or 5 selected
                            // enables it, while 0 or 1 keeps it disabled.
                            if (selCount >= 2)
                            {
                                state = true;
                            }

                        }
                    }
                    // Pushes the combined result, so the selection count has the final word
                    // whenever the layer check passes.
                    this.hk.PluginContainer.PluginEnable(this, state);
                }
                else
                {
                    this.hk.PluginContainer.PluginEnable(this, false);
                }
            }
            else
            {
                this.hk.PluginContainer.PluginEnable(this, false);
            }

        }

        public string Tooltip
        {
            get { return Properties.Resources.String_Union; }
        }

        #endregion
    }
    /// <summary>
    /// Intersects the selected regions immediately with AtomRegOperate in Intersect mode. It
    /// differs from CollectionOfUnion in the operation and in requiring exactly two selected
    /// features.
    /// </summary>
    public class CollectionOfInter : ICommand
    {
        private IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RegionI_16; }
        }

        public string Caption
        {
            get { return Properties.Resources.String_Intersection + "(&I)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return Properties.Resources.String_Intersection; }
        }
        public string Name
        {
            get { return ""; }
        }

        public void OnClick()
        {
            
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;


                // Built in Intersect mode and run at once; it is not installed as the control's
                // tool.
                AtomRegOperate createTool = new AtomRegOperate(active_control, null, RegOperType.Intersect);
                // Subscribed before RegOperate, so a data update during the operation triggers a
                // state refresh.
                createTool.UpdateDataEvent += new UpdateDataHandler(tool_UpdateDataEvent);
                createTool.RegOperate();

            }
        }

        /// <summary>
        /// Re-raises a state change so that all commands re-evaluate after the intersection changes
        /// the data.
        /// </summary>
        void tool_UpdateDataEvent()
        {
            hk.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Uses the same gates as CollectionOfUnion, except that the selection count must be
        /// exactly two.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (this.hk != null)
            {
                MapLayer maplayer = CommMethods.GetActiveLayer(CommMethods.GetMapControl(this.hk), EditLayerType.Polygon);
                if (maplayer != null && (!(maplayer.Parent is FileLayer6x)))
                {
                    bool state = DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Active, false);
                    if (state)
                    {
                        state = false;
                        SelectSet selLib = DesktopStateManager.GetSelectSet(this.hk);
                        if (selLib != null)
                        {
                            int selCount = CommMethods.GetSelectCount(selLib);
                            // Exactly two features: 2 selected enables the command, while 1 or 3
                            // disables it, unlike the union's rule of two or more.
                            if (selCount == 2)
                            {
                                state = true;
                            }

                        }
                    }
                    // The selection check decides the final state whenever the polygon layer
                    // conditions hold.
                    this.hk.PluginContainer.PluginEnable(this, state);
                }
                else
                {
                    this.hk.PluginContainer.PluginEnable(this, false);
                }
            }
            else
            {
                this.hk.PluginContainer.PluginEnable(this, false);
            }
            
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_Intersection; }
        }
        #endregion
    }
    /// <summary>
    /// Runs AtomRegOperate in RemoveVoerlap mode on the selection immediately. It is enabled like
    /// CollectionOfInter, requiring exactly two selected features.
    /// </summary>
    public class OppCollOfInter : ICommand
    {
        private IApplication hk = null;
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RegionV_16; }
        }

        public string Caption
        {
            // The "(&O)" suffix sets O as the access key for the caption only.
            get { return Properties.Resources.String_OppCollOfInter + "(&O)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return Properties.Resources.String_OppCollOfInter; }
        }
        public string Name
        {
            get { return "OppCollOfInter"; }
        }

        public void OnClick()
        {
            
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl active_control = (hk.ActiveContentsView as IMapContentsView).MapControl;


                // The operation type is used exactly as declared; the call runs at once and no
                // tool is installed.
                AtomRegOperate createTool = new AtomRegOperate(active_control, null, RegOperType.RemoveVoerlap);
                createTool.UpdateDataEvent += new UpdateDataHandler(tool_UpdateDataEvent);
                createTool.RegOperate();

            }
        }

        /// <summary>
        /// Refreshes every subscribed command's enabled state after the operation updates the data.
        /// </summary>
        void tool_UpdateDataEvent()
        {
            hk.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// The same three gates as CollectionOfInter: the layer checks, SetPluginEnable for
        /// Polygon_Active, and exactly two selected features.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (this.hk != null)
            {
                MapLayer maplayer = CommMethods.GetActiveLayer(CommMethods.GetMapControl(this.hk), EditLayerType.Polygon);
                if (maplayer != null && (!(maplayer.Parent is FileLayer6x)))
                {
                    bool state = DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Active, false);
                    if (state)
                    {
                        state = false;
                        SelectSet selLib = DesktopStateManager.GetSelectSet(this.hk);
                        if (selLib != null)
                        {
                            int selCount = CommMethods.GetSelectCount(selLib);
                            // A count of 2 enables the command; any other count, including a null
                            // selection set, leaves it disabled.
                            if (selCount == 2)
                            {
                                state = true;
                            }

                        }
                    }
                    this.hk.PluginContainer.PluginEnable(this, state);
                }
                else
                {
                    this.hk.PluginContainer.PluginEnable(this, false);
                }
            }
            else
            {
                this.hk.PluginContainer.PluginEnable(this, false);
            }
            
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_OppCollOfInter; }
        }
        #endregion
    }
} 
