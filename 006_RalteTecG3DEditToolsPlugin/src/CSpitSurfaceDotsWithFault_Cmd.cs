/*
 * Defines the plugin command that starts the fault-split tool: each click builds a new
 * CSpitSurfaceDotsWhihFaultCls, which activates itself on the scene control. Unlike the
 * closed-line command, it re-enables itself on every state change without checking any layer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.Edit3D.History;
using RalteTec.GeoObjects.Att;
using RalteTec.Edit3DTools;
using RalteTec.GeoObjects.Geometry;
using RalteTec.G3DMapping.Com;

#region 用断层分离面工具命令定义
namespace RalteTec.G3DEditTools.Plugin
{
	public class CSpitSurfaceDotsWithFault_Cmd : ICommand, IPlugin
	{
		private IApplication App;
		/// <summary>
		/// Keeps only the latest tool instance; a new click replaces it without stopping the
		/// previous one here.
		/// </summary>
		private CSpitSurfaceDotsWhihFaultCls CombSurfsObj;

		#region 命令属性

		public Bitmap Bitmap
		{
			get
			{
				// No icon is supplied for this command.
				return null;
			}
		}

		public string Caption
		{
			get
			{
				return "用断层分离面";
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
				return "用断层分离面";
			}
		}

		public string Tooltip
		{
			get
			{
				return "用断层分离面";
			}
		}
		#endregion

		#region 命令动作

		public void OnClick()
		{
			if (App != null)
			{
				// Clicks before OnCreate has stored a host are ignored.
				CombSurfsObj = new CSpitSurfaceDotsWhihFaultCls(App);

			}
		}

		public void OnCreate(IApplication hook)
		{
			if (hook != null)
			{
				this.App = hook;
				this.App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
			}
		}

		private void StateManager_StateChangedEvent(Object sender, StateEventArgs e)
		{
			// Enabled unconditionally; the tool itself checks what the user picks.
			this.App.PluginContainer.PluginEnable(this, true);
		}
		#endregion
	};
}
#endregion
