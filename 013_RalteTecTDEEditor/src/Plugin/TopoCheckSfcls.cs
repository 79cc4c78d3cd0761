/*
 * Plugin command that opens the 3D topology check form for the active scene view. OnCreate stores
 * the application hook and subscribes to its state changes. On each change, the handler enables
 * the command only when the scene has at least one editable simple-feature layer, and closes the
 * check form when a scene has none. OnClick opens the form through TopoCheckForm.ShowCheckForm.
 */
using System.Drawing;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using RalteTec.TDEEditor.Plugin.Properties;
using RalteTec.WorkSpace.Plugin;
using RalteTec.PluginEngine;

namespace RalteTec.TDEEditor.Plugin
#region//RalteTec.TDEEditor.Plugin  TopoCheck.cs 命名空间MapGIS.TDEEditor.Plugin
{
#region//RalteTec.TDEEditor.Plugin  TopoCheck.cs TopoCheckSfcls
	public class TopoCheckSfcls :ICommand, IPlugin
	{
		#region//TopoCheckSfcls 变量
	
		/// <summary>
		/// Hook from OnCreate. It stays null if OnCreate received null; then no state handler is
		/// attached and OnClick does nothing.
		/// </summary>
		private IApplication hk;
		
		#endregion//TopoCheckSfcls 变量
		#region//TopoCheckSfcls 命令插件名称及属性
		public Bitmap Bitmap
		{
			get
			{
				// Returns the 16-pixel icon for classic menus and the 32-pixel icon for the
				// ribbon.
				if (!Application.IsRibbon)
				{
					return Resources.Png_3DTopoCheck_16;
				}
				else
				{
					return Resources.Png_3DTopoCheck_32;
				}
			}
		}
		
		public string Caption
		{
			get
			{
				return Resources.String_3DTopoCheck;
			}
		}
		public string Category
		{
			get
			{
				return Resources.String_3DCut;
			}
		}
		public bool Checked
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Always false here; the live enabled state is pushed by StateManager_StateChangedEvent
		/// through PluginContainer.PluginEnable.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return false;
			}
		}
		public string Message
		{
			get
			{
				return Resources.String_3DTopoCheck;
			}
		}
        public string Name
        {
            get
            {
                return "TopoCheckSfcls";
            }
        }
		public void OnClick()
		{
			// Acts only in a scene view that has a SceneControl; in any other view the click is
			// ignored.
			if (this.hk != null && this.hk.ActiveContentsView != null && this.hk.ActiveContentsView is ISceneContentsView)
			{
				SceneControl sceneControl = (this.hk.ActiveContentsView as ISceneContentsView).SceneControl;
				if (sceneControl != null)
				{
					TopoCheckForm.ShowCheckForm(hk);
				}
			}
		}
		public void OnCreate(IApplication hook)
		{
			if (hook != null)
			{
				this.hk = hook;
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
			}
		}

        /// <summary>
        /// When the active view is not a scene, the command is disabled but an open form is left
        /// alone. The form is closed only when a scene exists with no editable simple-feature
        /// layers.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool isEnable = false;
            if (this.hk.ActiveContentsView != null && this.hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl sceneControl = (this.hk.ActiveContentsView as ISceneContentsView).SceneControl;

                if (sceneControl != null)
                {
                    System.Collections.Generic.List<G3DLayer> editLayers = CommMethod.GetEditLayers(sceneControl, EditLayerType.EditableSFcls, SelectLayerControl.All);
                    if (editLayers != null && editLayers.Count > 0)
                    {
                        isEnable = true;
                    }
                    if (!isEnable)
                    {
                        TopoCheckForm.CloseForm();
                    }
                }
            }
            this.hk.PluginContainer.PluginEnable(this, isEnable);
        }
		public string Tooltip
		{
			get
			{
				return Resources.String_3DTopoCheck;
			}
		}
		#endregion//TopoCheckSfcls 命令插件名称及属性
	}
#endregion//TopoCheckSfcls
}//RalteTec.TDEEditor.Plugin  TopoCheck.cs
#endregion//RalteTec.TDEEditor.Plugin  TopoCheck.cs 命名空间MapGIS.TDEEditor.Plugin
