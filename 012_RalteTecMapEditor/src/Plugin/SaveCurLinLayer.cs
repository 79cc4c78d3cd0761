/*
 * Menu command that saves the line layer of the active map view through the SaveCurLayer helper.
 * OnCreate must be called before OnClick, because it keeps the hook that OnClick uses. It also
 * subscribes to state changes, passing each to DesktopStateManager.SetPluginEnable with the
 * line-active state. The Enabled getter itself reports false.
 */
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;
namespace RalteTec.MapEditor.Plugin
{
	/// <summary>
	/// 保存当前线图层
	/// </summary>
	public class SaveCurLinLayer : ICommand,IPlugin
	{
		/// <summary>
		/// Assigned only in OnCreate, and only for a non-null hook; OnClick uses it without a
		/// check.
		/// </summary>
		private IApplication hk;

		#region ICommand 成员

		public Bitmap Bitmap
		{
			get { return RalteTec.Desktop.Resources.Png_SaveCurLinLayer_16; }
		}

		public string Caption
		{
			get { return Resources.String_SaveLine + "(&L)"; }
		}

		public string Category
		{
			get { return Resources.String_LayerEdit; }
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
            get { return Resources.String_SaveLine; }
		}

		public string Name
		{
			get { return "SaveCurLinLayer"; }
		}

		public void OnClick()
		{
			if(hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
			{
				var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The code 1 selects the line layer kind; the point, region and annotation save
                // commands pass 0, 2 and 3 to the same helper.
                var saveLayer = new SaveCurLayer(mapControl, 1);
				saveLayer.SavecurLayer();
			}
		}

		public void OnCreate(IApplication hook)
		{
			if(hook != null)
			{
				hk = hook;
				hk.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
			}
		}

        #endregion

        #region Plugin Members

        #region Fields

        #endregion

        #region Events

        #endregion

        #region Properties

        public string Tooltip
		{
			get { return Resources.String_SaveLineCurrentLayer; }
		}

		#endregion

		#region Methods

		private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
		{
			DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, false);
		}

		#endregion

		#endregion
	}
}
