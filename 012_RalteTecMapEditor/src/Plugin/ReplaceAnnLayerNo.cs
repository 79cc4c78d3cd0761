/*
 * Menu command that opens the ReplaceLayerNo dialog on the annotation edit layer of the active map
 * view. OnCreate has to run first, because it stores the application hook that OnClick reads. It
 * also subscribes to state changes, and each change is forwarded to
 * DesktopStateManager.SetPluginEnable with the annotation-active state. The Enabled getter itself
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
	/// 替换注记对象编号
	/// </summary>
	public class ReplaceAnnLayerNo : ICommand, IPlugin
	{
		/// <summary>
		/// Set only by OnCreate, and only with a non-null hook; OnClick reads it without a null
		/// check.
		/// </summary>
		private IApplication hk;

		#region ICommand 成员

		public Bitmap Bitmap
		{
			get { return RalteTec.Desktop.Resources.Png_ReplaceAnnLayerNo_16; }
		}

		public string Caption
		{
			get { return Resources.String_ReplaceAnnotation + "(&A)"; }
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
			get { return Resources.String_ReplaceAnnotation; }
		}

		public string Name
		{
			get { return "ReplaceAnnLayerNo "; }
		}

		public void OnClick()
		{
			if(hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
			{
				var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
				var editLayers = mapControl.ActiveMap.GetEditLayer(EditLayerType.Annotation,
					SelectLayerControl.StopStateSelect);
				if(editLayers != null && editLayers.Count > 0)
				{
					// Only the first returned layer is used, and only when it is a VectorLayer; a
					// null or empty list, or another layer type, ends the click with no dialog.
					var layer = editLayers[0] as VectorLayer;
					if(layer != null)
					{
						// Shown modally; the using block disposes the dialog once it closes.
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
			get { return Resources.String_ReplaceAnnLayerNo; }
		}

		#endregion

		#region Methods

		private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
		{
			DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Ann_Active, false);
		}

		#endregion

		#endregion
	}
}
