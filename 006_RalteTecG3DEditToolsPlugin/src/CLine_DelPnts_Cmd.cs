/*
 * Exposes the line vertex-deletion tool as a toolbar command. OnCreate saves the host application
 * and subscribes to state changes, and OnClick creates a new CLineDelPntsCls, whose constructor
 * makes it the scene's active tool. The remaining members return constant icon, text, category and
 * status values.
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
using Array=System.Array;
using Single=System.Single;
using RalteTec.GeoObjects.Info;
using RalteTec.G3DEditTools.Plugin.Properties;

namespace RalteTec.G3DEditTools.Plugin
{
        /// <summary>
        /// 线上删点。
        /// </summary>
        public class CLine_DelPnts_Cmd : ICommand, IPlugin
        {
                /// <summary>
                /// Assigned only in OnCreate; a click before that, or after a null hook, does
                /// nothing.
                /// </summary>
                private RalteTec.PluginEngine.IApplication App;
                /// <summary>
                /// Keeps the most recent tool; each click builds another tool and replaces this
                /// reference.
                /// </summary>
                private CLineDelPntsCls LineDelPntObj;

		#region ICommand Members

		public System.Drawing.Bitmap Bitmap
		{
			get { return Resources.Png_DeletePnt; }
		}

		public string Caption
		{
			get
			{
				return "线上删点";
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
				return "线上删点";
			}
		}

		public string Tooltip
		{
			get
			{
				return "线上删点";
			}
		}

		public void OnClick()
		{
			if (null == App)
			{
				return;
			}

			// The stored handle is passed on, and the new tool locates the scene control from it.
			LineDelPntObj = new CLineDelPntsCls(App);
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
			// Any state change re-enables the command, consistent with Enabled always returning
			// true.
			App.PluginContainer.PluginEnable(this, true);     		
		}
		#endregion
	}
}
