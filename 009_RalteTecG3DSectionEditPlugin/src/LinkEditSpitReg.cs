/*
 * Starts a line-split-region operation by constructing a MakeSectionFault with the application
 * hook on each click. It does not touch the shared object in LinkEditSingle. Availability follows
 * the current section data instead: the state handler enables the command only when
 * DummySectionData reports a non-empty section URL and a non-null Section3DLayer.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 断面分割
    /// </summary>
    public class LinkEditSpitReg : RalteTec.PluginEngine.ICommand
    {
        /// <summary>
        /// ICommand 成员
        /// </summary>
        public Bitmap Bitmap
        {
            get { return RalteTec.G3DSectionEdit.Plugin.Properties.Resources.Png_RegSplit_16; }
        }
        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Caption
        {
            get { return "线分割区"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Category
        {
            get { return "联动编辑"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public bool Enabled
        {
            // Constant true. The state handler decides availability through PluginEnable.
            get { return true; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Message
        {
            get { return "线分割区"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Name
        {
            get { return "线分割区"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Tooltip
        {
            get { return "线分割区"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public void OnClick()
        {
            makeObj = null;
            // Each click builds a new MakeSectionFault from hk and replaces the one held in
            // makeObj.
            makeObj = new MakeSectionFault(hk);
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Section state comes from the object returned by DummySectionData.CreateSingtion, not
            // from the edit object the other commands check.
            DummySectionData dumSection = DummySectionData.CreateSingtion();
            // Both conditions must hold for the command to be enabled. For example, a set URL with
            // a null Section3DLayer still disables it.
            if (dumSection.GetSectionURL() == "" || dumSection.Section3DLayer == null)
            {
                hk.PluginContainer.PluginEnable(this, false);
            }
            else
                hk.PluginContainer.PluginEnable(this, true);
        }

        private RalteTec.PluginEngine.IApplication hk;
        /// <summary>
        /// Keeps the latest MakeSectionFault referenced after OnClick returns.
        /// </summary>
        private MakeSectionFault makeObj = null;
    }
}
