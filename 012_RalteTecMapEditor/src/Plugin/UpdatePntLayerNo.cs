/*
 * Menu command that installs an UpdateLayerNoSelectTool for selecting points on the map control,
 * and forwards the tool's state changes to the application's state manager. OnCreate must be
 * called before OnClick, because it stores the hook and subscribes to state changes. Each change
 * goes to DesktopStateManager.SetPluginEnable with the point-active state. The Enabled getter
 * itself reports false.
 */
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
	/// <summary>
	/// 修改点对象编号
	/// </summary>
	public class UpdatePntLayerNo : ICommand, IPlugin
	{
		/// <summary>
		/// Set only by OnCreate, and only with a non-null hook; OnClick and tool_StateChanged both
		/// dereference it directly.
		/// </summary>
		private IApplication hk;

		#region ICommand 成员

		public Bitmap Bitmap
		{
			get { return RalteTec.Desktop.Resources.Png_UpdatePntLayerNo_16; }
		}

		public string Caption
		{
			get { return Resources.String_ModifyPoint + "(&P)"; }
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
			get { return Resources.String_ModifyPoint; }
		}

		public string Name
		{
			get { return "UpdatePntLayerNo "; }
		}

		public void OnClick()
		{
			if(hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
			{
				var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
				// A new tool is made on every click, with null as its second argument, and
				// installed via SetBasTool.
				var updateTool = new UpdateLayerNoSelectTool(mapControl, null, SelectDataType.PointSelect);
				updateTool.StateChanged += tool_StateChanged;
				mapControl.SetBasTool(updateTool);
			}
		}

		private void tool_StateChanged(object sender, object e)
		{
            // Drops the tool's event data and raises a fresh StateEventArgs with this command as
            // sender.
            hk.StateManager.OnStateChanged(this, new StateEventArgs());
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
			get { return Resources.String_ModifyPointLayerNo; }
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
