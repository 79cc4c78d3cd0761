/*
 * Toolbar command for class layered colouring of surfaces. It has no bitmap, and its button stays
 * enabled after every state change. OnCreate stores the application, and OnClick creates a
 * SurSFclsClrCls and calls SurSFclsClr on it.
 */
using System.Windows.Forms;
using System.Drawing;

using RalteTec.UI.Controls;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects.Info;
using RalteTec.Scene3D;
using RalteTec.Geologic.Model;
using RalteTec.G3DAnalysis;
using RalteTec.Geologic.Map;
using RalteTec.Edit3D.History;
using static RalteTec.PlugUtility.XProgress;
using RalteTec.Edit3DTools;
using RalteTec.G3DEditTools.Plugin;

public class Surface_SFcls_Clr_Cmd : RalteTec.PluginEngine.ICommand
{
	#region ICommand 成员
	private RalteTec.PluginEngine.IApplication App;
	/// <summary>
	/// Holds the most recent SurSFclsClrCls; each click replaces it.
	/// </summary>
	private SurSFclsClrCls Obj;

	public Bitmap Bitmap
	{
		get
		{
			return null;
		}
	}

	public string Caption
	{
		get
		{
			return "类分层设色";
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
			return "类分层设色";
		}
	}

	public string Tooltip
	{
		get
		{
			return "类分层设色";
		}
	}

	public void OnClick()
	{
		if (App != null)
		{
		    // The work runs through SurSFclsClr right after construction, so the object needs no
		    // further calls.
		    Obj = new SurSFclsClrCls(App);
		    Obj.SurSFclsClr();
		}
	}

	public void OnCreate(RalteTec.PluginEngine.IApplication hook)
	{
		if (hook != null)
		{
			App = hook;
			// Without a non-null hook, App stays null and OnClick does nothing.
			App.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
		}
	}
	#endregion

	#region 事件处理
	private void StateManager_StateChangedEvent(object sender, RalteTec.PluginEngine.StateEventArgs e)
	{
		// The button is re-enabled unconditionally on every state change.
		App.PluginContainer.PluginEnable(this, true);//修改按钮状态
	}
	#endregion
}
