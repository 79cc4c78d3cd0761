/*
 * Registers a plugin command that, on each click, hands the application to a new CLineToSurfCls
 * object. It also re-evaluates its own availability whenever the application state changes, so the
 * command stays usable only while the active-layer manager reports an active surface layer in the
 * scene control.
 */
using System;
using System.Drawing;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.G3DEditTools.Plugin;

public class CLine_To_Surf_Cmd : ICommand, IPlugin
{
	private IApplication App;
	/// <summary>
	/// Holds the most recently created tool object; each click replaces it with a fresh one.
	/// </summary>
	private CLineToSurfCls CActionObj = null;

	#region 命令属性

	public Bitmap Bitmap
	{
		get
		{
			return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_CicleToSurface;
		}
	}

	public string Caption
	{
		get
		{
			return "封闭线构面";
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
		get
		{
			return false;
		}
	}

	public bool Enabled
	{
		get
		{
			return true;
		}
	}

	public string Message
	{
		get
		{
			return "";
		}
	}

	public string Name
	{
		get
		{
			return "封闭线构面";
		}
	}

	public string Tooltip
	{
		get
		{
			return "封闭线构面";
		}
	}
	#endregion

	#region 命令动作

	public void OnClick()
	{
		if (App != null)
		{
			// Clicks before OnCreate has stored a host do nothing.
			CActionObj = new CLineToSurfCls(App);
		}
	}

	public void OnCreate(IApplication hook)
	{
		if (hook != null)
		{
			this.App = hook;
			// Availability is recomputed on every state change, not when the Enabled property is
			// read.
			this.App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
		}
	}

	private void StateManager_StateChangedEvent(Object sender, StateEventArgs e)
	{
		SceneControl tmpctrl = (SceneControl)GMRunTime.GetMapControl(this.App, CtrlType.GMW_SCENECTRL);
		// The active-layer manager is a singleton obtained for the current scene control, and the
		// lookup asks for a surface layer.
		GMSimpleLayer tmpgsLayer = RalteTec.G3DEditTools.Plugin.ActiveLayerMng.CreateSingleton(tmpctrl).GetActiveLayer(this.App, GeomType.GeomTypeSurface, true);
		// With no active surface layer the command is disabled; otherwise it is enabled again.
		if (tmpgsLayer == null)
		{
			this.App.PluginContainer.PluginEnable(this, false);
		}
		else
			this.App.PluginContainer.PluginEnable(this, true);
	}
	#endregion
};
