/*
 * Menu command that opens the ReplaceLayerNo dialog on the point edit layer of the active map
 * view. OnCreate must come before OnClick, since it keeps the application hook that OnClick uses.
 * It also subscribes to state changes, handing each one to DesktopStateManager.SetPluginEnable
 * with the point-active state. The Enabled getter itself reports false.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
	/// <summary>
	/// 替换点对象编号
	/// </summary>
	public class ReplacePntLayerNo : ICommand, IPlugin
	{
		/// <summary>
		/// Assigned only in OnCreate, and only for a non-null hook; OnClick uses it without
		/// checking.
		/// </summary>
		private IApplication hk;

		#region ICommand 成员

		public Bitmap Bitmap
		{
			get { return RalteTec.Desktop.Resources.Png_ReplacePntLayerNo_16; }
		}

		public string Caption
		{
			get { return Resources.String_ReplacePoint + "(&P)"; }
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
			get { return Resources.String_ReplacePoint; }
		}

		public string Name
		{
			get { return "ReplacePntLayerNo"; }
		}

		public void OnClick()
		{
			if(hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
			{
				var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
				var editLayers = mapControl.ActiveMap.GetEditLayer(EditLayerType.Point,
					SelectLayerControl.StopStateSelect);
				if(editLayers != null && editLayers.Count > 0)
				{
					// Only the first edit layer is taken, and only when it is a VectorLayer; a
					// null or empty list, or a different layer type, means no dialog is shown.
					var layer = editLayers[0] as VectorLayer;
					if(layer != null)
					{
						// Modal dialog; the using block disposes it after the user closes it.
						using(var optionUI = new ReplaceLayerNo(layer))
						{
							optionUI.ShowDialog();
						}
					}
				}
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
			get { return Resources.String_ReplacePointLayerNo; }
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
