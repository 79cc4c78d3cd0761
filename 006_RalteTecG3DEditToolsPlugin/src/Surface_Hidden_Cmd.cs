/*
 * Plugin command that stores the application in OnCreate, creates a new HiddenSurCls on each
 * click, and re-enables itself on every application state change.
 */
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Edit3DTools;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.GeoDataBase;
using RalteTec.Scene3D;
using RalteTec.G3DEditTools.Plugin;

/// <summary>
/// Declared in the global namespace, so its type key in SurfaceEditToolBar is the bare class name.
/// </summary>
public class Surface_Hidden_Cmd : RalteTec.PluginEngine.ICommand
{
    private IApplication App;
    HiddenSurCls SurHidden;

    #region ICommand接口成员

    public System.Drawing.Bitmap Bitmap
    {
        // Fully qualified because this file has no namespace of its own.
        get { return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SeeSurface; }
    }

    public string Caption
    {
        get { return "隐藏面"; }
    }

    public string Category
    {
        get { return "编辑工具"; }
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
        get { return ""; }
    }

    public string Name
    {
        get { return "隐藏面"; }
    }

    public string Tooltip
    {
        get { return "隐藏面"; }
    }


    public void OnClick()
    {
        if (App != null)
        {
            // Only constructs HiddenSurCls with the application and keeps the newest instance; a
            // click before OnCreate does nothing.
            SurHidden = new HiddenSurCls(this.App);
        }
    }

    public void OnCreate(IApplication hook)
    {
        if (hook != null)
        {
            this.App = hook;
            // Subscribed only for a non-null hook, so the handler can rely on App being set.
            App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }
    }

    void StateManager_StateChangedEvent(object sender, StateEventArgs e)
    {
        App.PluginContainer.PluginEnable(this, true);
    }

    #endregion
}
