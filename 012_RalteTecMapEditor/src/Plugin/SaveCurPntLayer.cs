/*
 * Menu command that saves the point layer of the active map view through the SaveCurLayer helper.
 * OnCreate must come before OnClick, because it stores the hook that OnClick reads. It also
 * subscribes to state changes, each handed to DesktopStateManager.SetPluginEnable with the
 * point-active state. The Enabled getter itself reports false.
 */
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
	/// <summary>
	/// 保存当前点图层
	/// </summary>
	public class SaveCurPntLayer:ICommand, IPlugin
	{
		/// <summary>
		/// Assigned only in OnCreate, and only for a non-null hook; OnClick reads it unchecked.
		/// </summary>
		private IApplication hk;

		#region ICommand 成员

		public Bitmap Bitmap
		{
			get { return RalteTec.Desktop.Resources.Png_SaveCurPntLayer_16; }
		}

		public string Caption
		{
			get { return Resources.String_SavePoint + "(&P)"; }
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
			get { return Resources.String_SavePoint; }
		}

		public string Name
		{
			get { return "SaveCurPntLayer "; }
		}

		public void OnClick()
		{
			if(hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
			{
				var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
				// The code 0 selects the point layer kind; the line, region and annotation save
				// commands pass 1, 2 and 3 to the same helper.
				var saveLayer = new SaveCurLayer(mapControl, 0);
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
			get { return Resources.String_SavePointCurrentLayer; }
		}

		#endregion

		#region Methods

		private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
		{
			DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Pnt_Active, false);
		}

		#endregion

		#endregion
	}
}
