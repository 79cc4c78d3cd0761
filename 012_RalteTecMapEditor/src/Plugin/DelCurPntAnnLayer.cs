/*
 * Supplies only display data for a grouped sub-item to delete the current point layer: an icon,
 * one resource string used as caption, message and tooltip, and a name.
 */
using System.Drawing;

using RalteTec.PluginEngine;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
	/// <summary>
	/// 删除当前点图层
	/// </summary>
	public class DelCurPntAnnLayer : ISubItem
	{
		#region ISubItem 成员

		public Bitmap Bitmap
		{
			get { return RalteTec.Desktop.Resources.Png_DelCurPntLayer_16; }
		}

		public string Caption
		{
			get { return Resources.String_DeletePointAnn; }
		}

		public string Message
		{
			get { return Resources.String_DeletePointAnn; }
		}

		public string Name
		{
			// ToString is not overridden here, so this returns the full type name.
			get { return ToString(); }
		}

		public string Tooltip
		{
			get { return Resources.String_DeletePointAnn; }
		}

		public bool Group
		{
			get { return true; }
		}

		#endregion
	}
}
