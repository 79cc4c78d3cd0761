/*
 * Registers an "other modeling" command with the host in the data-import category, with no icon.
 * Each click creates a new `G3DOhterModeling` form and shows it without passing any host
 * reference. `OnCreate` keeps nothing.
 */
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoMap;
using RalteTec.UI.Controls;
using RalteTec.G3DMapping.Com;


using System.Windows.Forms;
using RalteTec.G3DMappingBase;

namespace VelvoLor
{
    public class ModeCommand : ICommand
    {
        /// <summary>
        /// Holds only the most recently created form, and each click overwrites it.
        /// </summary>
        private G3DOhterModeling mode;
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "其他建模"; }
        }

        public string Category
        {
            get { return "数据导入与检查"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "其他建模"; }
        }

        public string Name
        {
            get { return "其他建模"; }
        }

        public void OnClick()
        {
            // A new form is created on every click, even if an earlier one is still shown.
            mode = new G3DOhterModeling();
            mode.Show();
        }

        public string Tooltip
        {
            get { return "其他建模"; }
        }

        #endregion

        #region IPlugin 成员

        /// <summary>
        /// The hook is ignored, so this command does not depend on the host.
        /// </summary>
        public void OnCreate(IApplication hook)
        {


        }

        #endregion
    }
}
