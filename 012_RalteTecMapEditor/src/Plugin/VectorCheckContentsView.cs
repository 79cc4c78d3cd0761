/*
 * Plugin contents view that hosts a VectorCheckUC built on the application's document. OnCreate
 * stores the application, subscribes to the container's view-closing event and creates the
 * control, so ObjecthWnd returns null until OnCreate has run. When the container reports that this
 * view is closing, the control's document is closed.
 */
using RalteTec.PluginEngine;
using System.Windows.Forms;
using System.Drawing;

namespace RalteTec.MapEditor.Plugin
{
    public class VectorCheckContentsView : IContentsView, IPlugin
    {
        VectorCheckUC m_VectorCheckUC;
        IApplication m_App = null;

        #region IContentsView 成员
        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_GeoCheckCommand_16;
            }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ErrorCorrection; }
        }

        public bool ControlBox
        {
            get { return true; }
        }

        public bool InitCreate
        {
            // False, so the container does not build this view at startup.
            get { return false; }
        }

        public string Name
        {
            get { return ""; }
        }

        public System.Windows.Forms.Control ObjecthWnd
        {
            get {
                return m_VectorCheckUC;
            }
        }

        public void OnActive(bool isActive)
        {
           
        }

        public void OnClose()
        {
           
        }

        public void OnCreate(IApplication hook)
        {
            this.m_App = hook;
            this.m_App.PluginContainer.ContentsViewClosingEvent += new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            // Built after the closing subscription and bound to the document current at this
            // moment.
            m_VectorCheckUC = new VectorCheckUC(this.m_App.Document); 
        }

       

        void PluginContainer_ContentsViewClosingEvent(IContentsView contentsView, ContentsViewClosingEventArgs args)
        {
            // The closing event fires for every contents view, so only this view's own closing
            // closes the document.
            if (contentsView == this)
                m_VectorCheckUC.CloseDoc();
        }

        #endregion
    }
}
