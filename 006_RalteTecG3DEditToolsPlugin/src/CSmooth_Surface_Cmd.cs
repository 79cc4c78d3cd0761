/*
 * Registers a toolbar command in the edit-tools category with a fixed caption and icon. Clicking
 * it builds a new CSmoothSurfaceCls for the host application, and OnCreate must have run first to
 * supply that application.
 */
using System.Drawing;
using RalteTec.PluginEngine;

public class CSmooth_Surface_Cmd : ICommand, IPlugin
{
    private IApplication App;
    private CSmoothSurfaceCls CActionObj;

    public Bitmap Bitmap
    {
        get { return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_smoothSurface; }
    }

    public string Caption
    {
        get { return "光滑面"; }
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
        get { return "光滑面"; }
    }

    public string Tooltip
    {
        get { return "光滑面"; }
    }

    public void OnClick()
    {
        // Until OnCreate receives a non-null hook, App is null and clicks do nothing; each later
        // click replaces the stored instance with a new one.
        if (App != null)
            CActionObj = new CSmoothSurfaceCls(App);
    }

    public void OnCreate(IApplication hook)
    {
        if (hook != null)
        {
            App = hook;
            App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }
    }

    /// <summary>
    /// Every state change in the application re-enables this command, whatever the new state is.
    /// </summary>
    private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
    {
        App.PluginContainer.PluginEnable(this, true);
    }
}
