using System.Drawing;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 填图编辑视图（内容视图）：承载四窗格视图 XtraViewControl。
    /// Created at start under its type name, the key GMRunTime looks it up by. As a map view it offers the 2D pane
    /// being edited (EditMapCtrl), so the 2D editing commands work on it.
    /// </summary>
    public class CContentsEditView : IMapContentsView
    {
        private XtraViewControl editView;
        private IApplication app;

        /// <summary>四窗格视图</summary>
        public XtraViewControl EditView
        {
            get { return editView; }
        }

        #region IMapContentsView

        public MapControl MapControl
        {
            get { return editView != null ? editView.EditMapCtrl : null; }
        }

        public ITool ActiveTool
        {
            get { return null; }
            set { }
        }

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_SceneView_16; }
        }

        public string Caption
        {
            get { return "填图编辑视图"; }
        }

        public bool ControlBox
        {
            get { return false; }
        }

        public bool InitCreate
        {
            get { return true; }
        }

        public string Name
        {
            get { return ToString(); }
        }

        public Control ObjecthWnd
        {
            get { return editView; }
        }

        public void OnActive(bool isActive)
        {
        }

        public void OnClose()
        {
            if (editView != null)
                editView.Dispose();
            editView = null;
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            editView = new XtraViewControl();
        }

        #endregion
    }
}
