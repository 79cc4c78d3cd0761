/*
 * Menu item that is always visible and enabled. When clicked, it adds a server layer through
 * StaticFunction.AddServerLayer, passing the workspace stored in OnCreate together with the
 * clicked document item.
 */
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using RalteTec.WorkSpaceEngine;
using System.Drawing;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
	/// <summary>
	/// 功能：	添加空间服务文档类
	/// </summary>
    class AddServerLayer : ISingleMenuItem
    {
        #region 接口实现

        public bool BeginGroup
        {
            get { return false; }
        }

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_AddServeLayer_16; }
        }

        public string Caption
        {
            get { return RalteTec.WorkSpace.Plugin.Properties.Resources.String_AddServerLayer + "(&I)"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public void OnClick(DocumentItem item)
        {
            StaticFunction.AddServerLayer(workSpace, item);
        }

        public void OnCreate(IWorkSpace ws)
        {
            workSpace = ws;
        }

        #endregion
        /// <summary>
        /// Stays null until OnCreate runs, so OnCreate must be called before OnClick.
        /// </summary>
        IWorkSpace workSpace = null;
    }
}
