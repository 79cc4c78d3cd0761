/*
 * Defines the edit-tool commands that the plugin engine drives through ICommand. Each command
 * returns fixed labels and an icon, keeps the IApplication handed to OnCreate, and on OnClick
 * builds a new edit-tool object from App, often with an integer mode. Several tool classes are
 * shared between commands and differ only by that integer: G3DMoveSurfacesEdit gets 0 to 3,
 * G3DSurfaceEditPlus 0 to 2, and EditToolSmoothLine 0 or 1. OnCreate has to run before OnClick,
 * because until then App is null and null is what the tool constructor would receive. Undo and
 * redo go through the shared HistorySingle, which only the undo command's OnCreate binds to the
 * application, and the stop command clears the scene's active tool and then broadcasts a STOP/ALL
 * state change to every subscriber.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using RalteTec.UI;
using RalteTec.Scene3D;
using RalteTec.G3DMappingBase;
using RalteTec.Edit3D.History;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 复制线
    /// </summary>
    public class CmdEdit3DToolCopyLine : ICommand
    {
        /// <summary>
        /// Icon shown for the command, read from the project's embedded resources; every get
        /// returns the same resource property, so swapping the image means changing only this
        /// resource name.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_CopyLine ;
            }
        }
        /// <summary>
        /// Caption, Message, Name and Tooltip all return the same literal here and in every other
        /// command, so a relabel has to touch all four getters to keep them matching.
        /// </summary>
        public string Caption
        {
            get
            {
                return "复制线";
            }
        }
        /// <summary>
        /// Every command in this file returns the identical string 编辑工具, which keeps them in one
        /// category; a mismatched character would place this command in a category of its own.
        /// </summary>
        public string Category
        {
            get
            {
                return "编辑工具";
            }
        }

        /// <summary>
        /// Fixed at false, so the command never reports a pressed or toggled state, even while its
        /// tool is active.
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// Fixed at true; in this file enabled state only changes through
        /// App.PluginContainer.PluginEnable, which the drag-line and stop commands call from their
        /// state handlers.
        /// </summary>
        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get
            {
                return "复制线";
            }
        }

        public string Name
        {
            get
            {
                return "复制线";
            }
        }

        public string Tooltip
        {
            get
            {
                return "复制线";
            }
        }
        /// <summary>
        /// Holds the latest tool built by OnClick; each click overwrites it with a fresh instance,
        /// so this command keeps no reference to an earlier one.
        /// </summary>
        private EditToolMoveLines MoveObj = null;
        /// <summary>
        /// Passes mode 1 to EditToolMoveLines, and this command is captioned 复制线; the tool receives
        /// App as stored by OnCreate, or null if OnCreate never got a hook.
        /// </summary>
        public void OnClick()
        {
            MoveObj = new EditToolMoveLines(App,1);
        }

        private IApplication App = null;
        /// <summary>
        /// A null hook is ignored, leaving App null and the handler unsubscribed; calling OnCreate
        /// twice with a non-null hook would attach the handler twice.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                // The subscription gives StateManager a reference to this command, so the handler
                // runs on every state change, including the STOP/ALL one sent by
                // CmdEdit3DToolStopAll.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }

    /// <summary>
    /// 光滑线
    /// </summary>
    public class CmdEdit3DToolSmoothLine : ICommand
    {
        /// <summary>
        /// Uses the 16-pixel smooth-line resource, while the segmented variant below uses
        /// Png_SegSmoothLine.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_SmoothLine_16;
            }
        }
        public string Caption
        {
            get
            {
                return "光滑线";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "光滑线";
            }
        }

        public string Name
        {
            get
            {
                return "光滑线";
            }
        }

        public string Tooltip
        {
            get
            {
                return "光滑线";
            }
        }
        /// <summary>
        /// Typed as EditToolSmoothLine, as in CmdEdit3DToolSegSmoothLine; the two commands differ
        /// only by the integer passed in OnClick.
        /// </summary>
        private EditToolSmoothLine MoveObj = null;
        public void OnClick()
        {
            // Mode 0 selects the plain 光滑线 behaviour of EditToolSmoothLine, and
            // CmdEdit3DToolSegSmoothLine passes 1 for 分段光滑线.
            MoveObj = new EditToolSmoothLine(App, 0);
        }

        private IApplication App = null;
        /// <summary>
        /// Same pattern as every tool command: a hook is stored only when non-null, and only then
        /// is the state handler attached.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }

    /// <summary>
    /// 分段光滑线
    /// </summary>
    public class CmdEdit3DToolSegSmoothLine : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_SegSmoothLine;
            }
        }
        public string Caption
        {
            get
            {
                return "分段光滑线";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "分段光滑线";
            }
        }

        public string Name
        {
            get
            {
                return "分段光滑线";
            }
        }

        public string Tooltip
        {
            get
            {
                return "分段光滑线";
            }
        }
        /// <summary>
        /// Holds an EditToolSmoothLine even though this is the segmented command; the mode given in
        /// OnClick is what sets it apart.
        /// </summary>
        private EditToolSmoothLine MoveObj = null;
        public void OnClick()
        {
            // Mode 1 is the segmented case; mode 0 is used by CmdEdit3DToolSmoothLine.
            MoveObj = new EditToolSmoothLine(App,1);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }

    /// <summary>
    /// 移动面片
    /// </summary>
    public class CmdEdit3DToolMoveFaceEnt : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_MoveSurface;
            }
        }
        public string Caption
        {
            get
            {
                return "移动面";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "移动面";
            }
        }

        public string Name
        {
            get
            {
                return "移动面";
            }
        }

        public string Tooltip
        {
            get
            {
                return "移动面";
            }
        }
        /// <summary>
        /// Four commands share G3DMoveSurfacesEdit: 移动面 passes 0, 复制面 1, 移动体 2 and 复制体 3.
        /// </summary>
        private G3DMoveSurfacesEdit MoveObj = null;
        public void OnClick()
        {
            // Mode 0 is the 移动面 case; changing this number would give the command another
            // command's behaviour.
            MoveObj = new G3DMoveSurfacesEdit(App, 0);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }
    /// <summary>
    /// 复制面片
    /// </summary>
    public class CmdEdit3DToolCopyFaceEnt : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_CopySurfaceItem;
            }
        }
        public string Caption
        {
            get
            {
                return "复制面";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "复制面";
            }
        }

        public string Name
        {
            get
            {
                return "复制面";
            }
        }

        public string Tooltip
        {
            get
            {
                return "复制面";
            }
        }
        /// <summary>
        /// Same tool class as the move-surface command; only the constructor mode differs.
        /// </summary>
        private G3DMoveSurfacesEdit MoveObj = null;
        public void OnClick()
        {
            // Mode 1 of G3DMoveSurfacesEdit is the 复制面 case.
            MoveObj = new G3DMoveSurfacesEdit(App, 1);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }
    /// <summary>
    /// 移动体
    /// </summary>
    public class CmdEdit3DToolMoveEntity : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_MoveEntity;
            }
        }
        public string Caption
        {
            get
            {
                return "移动体";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "移动体";
            }
        }

        public string Name
        {
            get
            {
                return "移动体";
            }
        }

        public string Tooltip
        {
            get
            {
                return "移动体";
            }
        }
        /// <summary>
        /// Shares the G3DMoveSurfacesEdit type with the face commands; whether faces or entities
        /// are handled follows only from the mode passed below.
        /// </summary>
        private G3DMoveSurfacesEdit MoveObj = null;
        /// <summary>
        /// 移动体片
        /// </summary>
        public void OnClick()
        {
            // Mode 2 of G3DMoveSurfacesEdit is the 移动体 case.
            MoveObj = new G3DMoveSurfacesEdit(App, 2);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }
    /// <summary>
    /// 复制体片
    /// </summary>
    public class CmdEdit3DToolCopyEntity : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_CopyEntityItem;
            }
        }
        public string Caption
        {
            get
            {
                return "复制体";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "复制体";
            }
        }

        public string Name
        {
            get
            {
                return "复制体";
            }
        }

        public string Tooltip
        {
            get
            {
                return "复制体";
            }
        }
        private G3DMoveSurfacesEdit MoveObj = null;
        public void OnClick()
        {
            // Mode 3 of G3DMoveSurfacesEdit is the 复制体 case, the highest mode any command in this
            // file passes to that class.
            MoveObj = new G3DMoveSurfacesEdit(App, 3);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }
    /// <summary>
    /// 面上移点
    /// </summary>
    public class CmdEdit3DToolFaceEdit : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_SurfaceMovePnt;
            }
        }
        public string Caption
        {
            get
            {
                return "面上移点";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "面上移点";
            }
        }

        public string Name
        {
            get
            {
                return "面上移点";
            }
        }

        public string Tooltip
        {
            get
            {
                return "面上移点";
            }
        }
        /// <summary>
        /// G3DSurfaceEditPlus is shared by three commands: 面上移点 passes 0, 面焊接点 1 and 面平滑移动点 2.
        /// </summary>
        private G3DSurfaceEditPlus editObj = null;
        public void OnClick()
        {
            // Mode 0 of G3DSurfaceEditPlus is the 面上移点 case.
            editObj = new G3DSurfaceEditPlus(App, 0);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }
    /// <summary>
    /// Command captioned 面焊接点, which opens G3DSurfaceEditPlus in mode 1.
    /// </summary>
    public class CmdEdit3DToolFaceJoinPntEdit : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_SurfaceJoinPnt;
            }
        }
        public string Caption
        {
            get
            {
                return "面焊接点";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "面焊接点";
            }
        }

        public string Name
        {
            get
            {
                return "面焊接点";
            }
        }

        public string Tooltip
        {
            get
            {
                return "面焊接点";
            }
        }
        private G3DSurfaceEditPlus editObj = null;
        public void OnClick()
        {
            // Mode 1 of G3DSurfaceEditPlus is the 面焊接点 case.
            editObj = new G3DSurfaceEditPlus(App, 1);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }

    /// <summary>
    /// Command captioned 面平滑移动点, which opens G3DSurfaceEditPlus in mode 2.
    /// </summary>
    public class CmdEdit3DToolSurfaceSmoothMovePntEdit : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_SurfaceSmoothMovePnt;
            }
        }
        public string Caption
        {
            get
            {
                return "面平滑移动点";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "面平滑移动点";
            }
        }

        public string Name
        {
            get
            {
                return "面平滑移动点";
            }
        }

        public string Tooltip
        {
            get
            {
                return "面平滑移动点";
            }
        }
        private G3DSurfaceEditPlus editObj = null;
        public void OnClick()
        {
            // Mode 2 is the highest of the three G3DSurfaceEditPlus modes used in this file.
            editObj = new G3DSurfaceEditPlus(App, 2);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }
    /// <summary>
    /// Command captioned 旋转图元, which builds a G3DEditRound from App alone, without a mode.
    /// </summary>
    public class CmdEdit3DToolRound : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_RotateModel_16;
            }
        }
        public string Caption
        {
            get
            {
                return "旋转图元";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "旋转图元";
            }
        }

        public string Name
        {
            get
            {
                return "旋转图元";
            }
        }

        public string Tooltip
        {
            get
            {
                return "旋转图元";
            }
        }
        private G3DEditRound editObj = null;
        public void OnClick()
        {
            // G3DEditRound takes only the application, so this command has no variants; App must
            // already be set by OnCreate.
            editObj = new G3DEditRound(App);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }
    /// <summary>
    /// Command captioned 三角形编辑, which builds a G3DSurfaceTraiangleEdit from App alone.
    /// </summary>
    public class CmdEdit3DToolTriangle : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_TriangleEdit;
            }
        }
        public string Caption
        {
            get
            {
                return "三角形编辑";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "三角形编辑";
            }
        }

        public string Name
        {
            get
            {
                return "三角形编辑";
            }
        }

        public string Tooltip
        {
            get
            {
                return "三角形编辑";
            }
        }
        private G3DSurfaceTraiangleEdit editObj = null;
        public void OnClick()
        {
            // Like the rotate command, no mode is passed; each click replaces editObj with a new
            // instance.
            editObj = new G3DSurfaceTraiangleEdit(App);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
    }

    /// <summary>
    /// 拉线生成面
    /// </summary>
    public class CmdEdit3DDragLinToSurface : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_LineToSurface;
            }
        }
        public string Caption
        {
            get
            {
                return "拉线生成面";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "拉线生成面";
            }
        }

        public string Name
        {
            get
            {
                return "拉线生成面";
            }
        }

        public string Tooltip
        {
            get
            {
                return "拉线生成面";
            }
        }
        /// <summary>
        /// Holds the most recent G3DDragLineToSurface; each click builds a new one from App.
        /// </summary>
        private G3DDragLineToSurface editObj = null;
        public void OnClick()
        {
            editObj = new G3DDragLineToSurface(App);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;

                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        /// <summary>
        /// Recomputes whether this command may be used each time any state change is broadcast, so
        /// the button follows the active layer instead of the fixed Enabled property.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Starts disabled, so any case where no matching layer is found leaves the command
            // disabled.
            bool bEnable = false;
            // Asks GMRunTime for the active layer of geometry type simpleC; App cannot be null
            // here because the handler is only attached after App was set.
            var lay = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.simpleC);
            // Example: if a state change fires while no simpleC layer is active, the lookup
            // returns null, bEnable stays false and the command is disabled until a later change
            // finds one.
            if (lay != null)
            {
                bEnable = true;
            }
            // Pushes the result through the plugin container, which is how this command changes
            // its enabled state while the Enabled getter keeps returning true.
            App.PluginContainer.PluginEnable(this, bEnable);
        }
    }

    /// <summary>
    /// 清空状态
    /// </summary>
    public class CmdEdit3DToolStopAll : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.Png_Stop_16;
            }
        }
        public string Caption
        {
            get
            {
                return "清空状态";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "清空状态";
            }
        }

        public string Name
        {
            get
            {
                return "清空状态";
            }
        }

        public string Tooltip
        {
            get
            {
                return "清空状态";
            }
        }

        /// <summary>
        /// Does nothing when OnCreate never ran or when the scene control can't be obtained as a
        /// SceneControl, since the as cast then gives null.
        /// </summary>
        public void OnClick()
        {
            if (App == null)
            {
                return;
            }
            // The control is looked up again on each click and kept in the field, which the state
            // handler reads afterwards.
            control = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            if (control == null)
            {
                return;
            }
            // Clearing the active tool comes before the broadcast, so by the time subscribers
            // react to STOP/ALL the scene no longer has a tool installed.
            control.SetActiveTool(null);
            // The state object carries the two strings STOP and ALL that subscribers receive in
            // their StateEventArgs.
            PluginEngine.StateEventArgs evt = new StateEventArgs("STOP", "ALL");
            // Raises the state change with App as sender, which runs every subscribed handler: the
            // drag-line command re-checks its layer, and this command's own handler now sees
            // control set and enables itself.
            App.StateManager.OnStateChanged(App, evt);
        }
        /// <summary>
        /// Stays null until the first click that finds a SceneControl; the state handler uses it to
        /// tell whether that has happened yet.
        /// </summary>
        SceneControl control;
        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {

            // Unlike the tool commands there is no null check, so hook must be non-null here,
            // because App.StateManager is dereferenced on the next line.
            App = hook;
            App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            
            // Subscribes to EventContents events for when a GMP is closed or opened; each OnCreate
            // call adds another subscription.
            RalteTec.G3DMappingBase.EventContents.GMPClosedEvent += EventContents_GMPClosedEvent;
            RalteTec.G3DMappingBase.EventContents.GMPOpenedEvent += EventContents_GMPOpenedEvent;

        }

        /// <summary>
        /// Whenever the GMP-opened event fires, the shared HistorySingle is cleared, calling ReSet
        /// first and then RemoveAll.
        /// </summary>
        void EventContents_GMPOpenedEvent(object obj)
        {
            HistorySingle.ReSet();
            HistorySingle.RemoveAll();
        }

        void EventContents_GMPClosedEvent(object obj)
        {
        }

        /// <summary>
        /// Enables the command only after a click has found a scene control; before that, state
        /// changes leave its enabled state as it was.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (control != null)
            {
                App.PluginContainer.PluginEnable(this, true);
            }
        }
    }

    /// <summary>
    /// 撤消
    /// </summary>
    public class CmdEdit3DToolUndo : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                // Uses the undo resource image, and the redo command uses the matching redo
                // resource.
                return RalteTec.Edit3DTools.Properties.Resources.undo;
            }
        }
        public string Caption
        {
            get
            {
                return "撤销";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "撤销";
            }
        }

        public string Name
        {
            get
            {
                return "撤销";
            }
        }

        public string Tooltip
        {
            get
            {
                return "撤销";
            }
        }

        /// <summary>
        /// Delegates to the shared HistorySingle, which works on the application bound in this
        /// class's OnCreate.
        /// </summary>
        public void OnClick()
        {
            HistorySingle.UnDo();
        }

        private IApplication App = null;
        /// <summary>
        /// Binds the shared history to the application and keeps no state handler; the hook is
        /// passed on without a null check.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            App = hook;
            // CmdEdit3DToolRedo never binds an application, so redo relies on this call having
            // been made.
            HistorySingle.SetApplication(App);
        }
    }

    public class CmdEdit3DToolRedo : ICommand
    {
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Edit3DTools.Properties.Resources.redo;
            }
        }
        public string Caption
        {
            get
            {
                return "重做";
            }
        }
        public string Category
        {
            get
            {
                return "编辑工具";
            }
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
            get
            {
                return "重做";
            }
        }

        public string Name
        {
            get
            {
                return "重做";
            }
        }

        public string Tooltip
        {
            get
            {
                return "重做";
            }
        }

        /// <summary>
        /// Runs the redo step on the same HistorySingle that undo and the GMP-opened reset act on.
        /// </summary>
        public void OnClick()
        {
            HistorySingle.ReDo();
        }

        /// <summary>
        /// Redo keeps no application reference of its own, since HistorySingle receives it through
        /// CmdEdit3DToolUndo.OnCreate.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
        }
    }
}
