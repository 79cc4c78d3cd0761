/*
 * Menu command that opens the ReplaceLayerNo dialog on the line edit layer of the active map view.
 * OnCreate must be called before OnClick, since it keeps the application hook that OnClick depends
 * on. It also subscribes to state changes, passing each one to DesktopStateManager.SetPluginEnable
 * with the line-active state. The Enabled getter itself reports false.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
	/// <summary>
	/// 替换线对象编号
	/// </summary>
	public class ReplaceLinLayerNo : ICommand, IPlugin
	{
		/// <summary>
		/// Assigned only in OnCreate, and only for a non-null hook; OnClick dereferences it
		/// directly.
		/// </summary>
		private IApplication hk;

		#region ICommand 成员

		public Bitmap Bitmap
		{
			get { return RalteTec.Desktop.Resources.Png_ReplaceLinLayerNo_16; }
		}

		public string Caption
		{
			get { return Resources.String_ReplaceLine + "(&L)"; }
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
			get { return Resources.String_ReplaceLine; }
		}

		public string Name
		{
			get { return "ReplaceLinLayerNo"; }
		}

		public void OnClick()
		{
			if(hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
			{
				var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
				var editLayers = mapControl.ActiveMap.GetEditLayer(EditLayerType.Line,
					SelectLayerControl.StopStateSelect);
				if(editLayers != null && editLayers.Count > 0)
				{
					// Only the first edit layer is taken, and only if it is a VectorLayer; a null
					// or empty list, or any other layer type, leaves the click without a dialog.
					var layer = editLayers[0] as VectorLayer;
					if(layer != null)
					{
						// The dialog runs modally and is disposed by the using block after it
						// closes.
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
			get { return Resources.String_ReplaceLineLayerNo; }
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
