/*
 * Exposes the surface-subdivision tool as a toolbar command. OnCreate keeps the host application
 * and subscribes to its state changes. OnClick creates a SubdivisionSurfaceCls, whose constructor
 * makes itself the scene's active tool and starts its picker. The remaining members return fixed
 * icon, text, category and status values, so the command always reports itself enabled and
 * unchecked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.Edit3D;
using RalteTec.Edit3D.History;
using RalteTec.Edit3DTools;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.TraitModel;
using static RalteTec.PlugUtility.XProgress;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects.Info;
using Array=System.Array;
using Single=System.Single;
using RalteTec.G3DEditTools.Plugin.Properties;
using DevExpress.XtraEditors;
using RalteTec.G3DEditTools.Plugin;
using RalteTec.Edit3D;
using RalteTec.UI.Controls;

namespace RalteTec.G3DEditTools.Plugin
{
        /// <summary>
        /// 细分面。
        /// </summary>
        public class Subdivision_Surface_Cmd : ICommand, IPlugin
        {
                /// <summary>
                /// Set only by OnCreate. OnClick does nothing while it is null, so the host must
                /// call OnCreate with a non-null hook first.
                /// </summary>
                private RalteTec.PluginEngine.IApplication App;
                private SubdivisionSurfaceCls CActionObj;

		#region ICommand Members

		public System.Drawing.Bitmap Bitmap
		{
			get { return Resources.Png_SubDivSurface; }
		}

		public string Caption
		{
			get
			{
				return "细分面";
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
                return "细分面";
			}
		}

		public string Tooltip
		{
			get
			{
                return "细分面";
			}
		}

		public void OnClick()
		{
			if (null == App)
			{
				return;
			}

            // Each click constructs a new tool with the stored handle and replaces the previous
            // reference.
            CActionObj = new SubdivisionSurfaceCls(App);
		}

		public void OnCreate(RalteTec.PluginEngine.IApplication hook)
		{
			if (null == hook)
			{
				return;
			}
			App = hook;
			App.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);             
		}

		void StateManager_StateChangedEvent(object sender, RalteTec.PluginEngine.StateEventArgs e)
		{
			// Every state change re-enables the command without inspecting the event arguments.
			App.PluginContainer.PluginEnable(this, true);     		
		}
		#endregion
	}
}
