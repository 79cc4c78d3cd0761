/*
 * Menu command that opens the ReplaceLayerNo dialog on the polygon edit layer of the active map
 * view. OnCreate has to run before OnClick, because it stores the application hook that OnClick
 * reads. It also subscribes to state changes, and each change goes to
 * DesktopStateManager.SetPluginEnable with the polygon-active state. The Enabled getter itself
 * reports false.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
	/// <summary>
	/// 替换面对象编号
	/// </summary>
	public class ReplaceRegLayerNo : ICommand, IPlugin
	{
		/// <summary>
		/// Set only by OnCreate, and only with a non-null hook; OnClick reads it with no null
		/// check.
		/// </summary>
		private IApplication hk;

		#region ICommand 成员

		public Bitmap Bitmap
		{
			get { return RalteTec.Desktop.Resources.Png_ReplaceRegLayerNo_16; }
		}

		public string Caption
		{
			get { return Resources.String_ReplaceRegion + "(&R)"; }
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
			get { return Resources.String_ReplaceRegion; }
		}

		public string Name
		{
			get { return "ReplaceRegLayerNo"; }
		}

		public void OnClick()
		{
			if(hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
			{
				var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
				var editLayers = mapControl.ActiveMap.GetEditLayer(EditLayerType.Polygon,
					SelectLayerControl.StopStateSelect);
				if(editLayers != null && editLayers.Count > 0)
				{
					// Only the first polygon edit layer is used, and only if it is a VectorLayer;
					// a null or empty list, or another layer type, ends the click silently.
					var layer = editLayers[0] as VectorLayer;
					if(layer != null)
					{
						// Shown modally and disposed by the using block once closed.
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
			get { return Resources.String_ReplaceRegionLayerNo; }
		}

		#endregion

		#region Methods

		private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
		{
			DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Polygon_Active, false);
		}

		#endregion

		#endregion
	}
}
