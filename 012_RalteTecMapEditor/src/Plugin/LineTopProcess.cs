/*
 * Declares the topology-processing group for the line editing menus and four commands that run
 * line topology checks. MyBmpTopoProcess is an ISubItem container that only supplies an icon, a
 * caption and a separator flag. LineTopError, ClearShortLine, ClearOverlayLine and CleatSelfCross
 * share one pattern: OnCreate stores the host and subscribes to state changes tied to
 * StateEnum.Line_Active. OnClick then fills a fresh TopoCheckOption with its own subset of flags
 * and passes it, with the active map view's MapControl, to LineTopoCheckError.CheckLineTopoError.
 * The four commands differ only in those flags, their texts and icons.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
using RalteTec.Analysis.SpatialAnalysis;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    ///命令按钮容器
    /// </summary>
    public class MyBmpTopoProcess : ISubItem
    {
        /// <summary>
        ///获取子按钮工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                
                // The container returns the _32 icon resource, while every command in this file
                // returns a _16 one.
                return RalteTec.Desktop.Resources.Png_TopoProcess_32;
            }
        }
        /// <summary>
        /// 获取子按钮的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // The same resource string serves as caption, message and tooltip, with no
                // access-key suffix, unlike the commands.
                return Resources.String_TopoOperate;
            }
        }
        /// <summary>
        /// 获取子按钮的提示信息 
        /// </summary>
        public string Message
        {
            get
            {
                return Resources.String_TopoOperate;
            }
        }
        /// <summary>
        /// 获取子按钮的名称
        /// </summary>
        public string Name
        {
            get
            {
                // The shown class does not override ToString, so object.ToString yields the full
                // type name, RalteTec.MapEditor.Plugin.MyBmpTopoProcess.
                return this.ToString();
            }
        }

        /// <summary>
        /// 获取子按钮的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_TopoOperate;
            }
        }

        /// <summary>
        /// 设置子按钮是否显示分割线
        /// </summary>
        public bool Group
        {
            // A constant true, the same value MyBmpCutIntersect returns.
            get { return true; }
        }
    }

    /// <summary>
    ///线拓扑错误检查插件类
    /// </summary> 
    public class LineTopError : ICommand, IPlugin
    {
        /// <summary>
        /// Host application stored by OnCreate. OnClick reads it unchecked, so OnCreate must
        /// receive a non-null hook before the first click.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        ///获取插件工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                
                return RalteTec.Desktop.Resources.Png_LineTopError_16;
            }
        }
        /// <summary>
        /// 获取菜单的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // "(&L)" makes L the access key.
                return Resources.String_LineTopologyErrorsCheck + "(&L)";
            }
        }
        /// <summary>
        /// 获取菜单所属的类目。 
        /// 通过类目，可以调整菜单的显示效果
        /// </summary>
        public string Category
        {
            get
            {
                return Resources.String_LineEdit;
            }
        }

        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            // A fixed false. Enabling goes through the state-change handler instead.
            get { return false; }
        }
        public string Message
        {
            get
            {
                return Resources.String_LineTopologyErrorsCheck;
            }
        }
        /// <summary>
        /// 获取菜单的名称
        /// </summary>
        public string Name
        {
            get { return "LineTopError"; }
        }

        /// <summary>
        /// 菜单响应事件
        /// </summary>
        public void OnClick()
        {
            // The check runs only when an active view exists and it is an IMapContentsView.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                    // A new option object is created on each click, so no flag set by one command
                    // carries over to another. Flags not assigned here keep whatever
                    // TopoCheckOption sets by itself.
                    TopoCheckOption pOption = new TopoCheckOption();
                    // Four checks are requested together here. ClearOverlayLine sets RepeatArc
                    // alone, and CleatSelfCross shares SelfCross.
                    pOption.DangleArc = true;
                    pOption.RepeatArc = true;
                    pOption.AcrossArc = true;
                    pOption.SelfCross = true;

                    // The same call serves all four commands in this file, and only pOption
                    // differs between them.
                    LineTopoCheckError.CheckLineTopoError(pMapControl, pOption);
                }
            }
        }
        /// <summary>
        /// 当鼠标按下时菜单产生的操作
        /// </summary>
        /// <param name="hook">传递的应用程序对象</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Line_Active is used by all four commands in this file, unlike Line_Editable commands
            // such as RotateLine.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取插件的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_LineTopologyErrorsCheck;
            }
        }

    }

    /// <summary>
    ///删除微短线插件类
    /// </summary> 
    public class ClearShortLine : ICommand, IPlugin
    {
        /// <summary>
        /// Set by OnCreate and read unchecked by OnClick, so OnCreate with a non-null hook must
        /// come first.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        ///获取插件工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                
                return RalteTec.Desktop.Resources.Png_ClearShortLine_16;
            }
        }
        /// <summary>
        /// 获取菜单的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // "(&R)" sets R as the caption's access key.
                return Resources.String_RemoveMicroShortLine + "(&R)";
            }
        }
        /// <summary>
        /// 获取菜单所属的类目。 
        /// 通过类目，可以调整菜单的显示效果
        /// </summary>
        public string Category
        {
            get
            {
                return Resources.String_LineEdit;
            }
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
            get
            {
                return Resources.String_RemoveMicroShortLine;
            }
        }
        /// <summary>
        /// 获取菜单的名称
        /// </summary>
        public string Name
        {
            get { return "ClearShortLine"; }
        }

        /// <summary>
        /// 菜单响应事件
        /// </summary>
        public void OnClick()
        {
            // No active view, or a non-map view, means no check is run.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                    // Only ShortArc is assigned, so DangleArc, RepeatArc, AcrossArc and SelfCross
                    // are not set by this command.
                    TopoCheckOption pOption = new TopoCheckOption();
                    pOption.ShortArc = true;

                    // The same entry point as LineTopError, with a single flag set.
                    LineTopoCheckError.CheckLineTopoError(pMapControl, pOption);
                }
            }
        }
        /// <summary>
        /// 当鼠标按下时菜单产生的操作
        /// </summary>
        /// <param name="hook">传递的应用程序对象</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Forwards state changes with Line_Active, as the other commands in this file do.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取插件的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_RemoveMicroShortLine;
            }
        }

    }

    /// <summary>
    /// 删除重叠线插件类
    /// </summary> 
    public class ClearOverlayLine : ICommand, IPlugin
    {
        /// <summary>
        /// Stored by OnCreate. OnClick dereferences it with no guard, so a non-null hook must have
        /// been supplied first.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        ///获取插件工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                
                return RalteTec.Desktop.Resources.Png_ClearOverlayLine_16;
            }
        }
        /// <summary>
        /// 获取菜单的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // "(&D)" designates D as the access key.
                return Resources.String_RemoveOverlayLine + "(&D)";
            }
        }
        /// <summary>
        /// 获取菜单所属的类目。 
        /// 通过类目，可以调整菜单的显示效果
        /// </summary>
        public string Category
        {
            get
            {
                return Resources.String_LineEdit;
            }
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
            get
            {
                return Resources.String_RemoveOverlayLine;
            }
        }
        /// <summary>
        /// 获取菜单的名称
        /// </summary>
        public string Name
        {
            get { return "ClearOverlayLine"; }
        }

        /// <summary>
        /// 菜单响应事件
        /// </summary>
        public void OnClick()
        {
            // The click is ignored without an active IMapContentsView.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                    TopoCheckOption pOption = new TopoCheckOption();
                    // RepeatArc is the only flag set here. LineTopError sets it too, along with
                    // three others.
                    pOption.RepeatArc = true;

                    LineTopoCheckError.CheckLineTopoError(pMapControl, pOption);
                }
            }
        }
        /// <summary>
        /// 当鼠标按下时菜单产生的操作
        /// </summary>
        /// <param name="hook">传递的应用程序对象</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Enabling follows Line_Active.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取插件的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_RemoveOverlayLine;
            }
        }

    }

    /// <summary>
    /// 删除重叠拐角/自相交插件类
    /// </summary> 
    public class CleatSelfCross : ICommand, IPlugin
    {
        /// <summary>
        /// Host from OnCreate. It must be non-null before OnClick, which uses it unchecked.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        ///获取插件工具条显示的位图
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                
                return RalteTec.Desktop.Resources.Png_CleatSelfCross_16;
            }
        }
        /// <summary>
        /// 获取菜单的标题名称 
        /// </summary>
        public string Caption
        {
            get
            {
                // "(&C)" gives C as the access key.
                return Resources.String_RemoveOverlayCorSelfcross + "(&C)";
            }
        }
        /// <summary>
        /// 获取菜单所属的类目。 
        /// 通过类目，可以调整菜单的显示效果
        /// </summary>
        public string Category
        {
            get
            {
                return Resources.String_LineEdit;
            }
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
            get
            {
                return Resources.String_RemoveOverlayCorSelfcross;
            }
        }
        /// <summary>
        /// 获取菜单的名称
        /// </summary>
        public string Name
        {
            get { return "CleatSelfCross"; }
        }

        /// <summary>
        /// 菜单响应事件
        /// </summary>
        public void OnClick()
        {
            // Without an active IMapContentsView nothing is checked.
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is IMapContentsView)
                {
                    MapControl pMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                    TopoCheckOption pOption = new TopoCheckOption();
                    // SelfCross is paired with RepeatDot, the one flag in this file that no other
                    // command sets.
                    pOption.SelfCross = true;
                    pOption.RepeatDot = true;

                    // The shared check routine, called with the two flags set here.
                    LineTopoCheckError.CheckLineTopoError(pMapControl, pOption);
                }
            }
        }
        /// <summary>
        /// 当鼠标按下时菜单产生的操作
        /// </summary>
        /// <param name="hook">传递的应用程序对象</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Forwards state changes with Line_Active.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        /// <summary>
        /// 获取插件的工具提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_RemoveOverlayCorSelfcross;
            }
        }

    }
}
