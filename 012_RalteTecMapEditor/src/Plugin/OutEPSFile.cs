/*
 * Command that exports the active map view as a PS/EPS file by invoking the map editor function
 * with the tag "OutEPSFile". Its enabled state is pushed to the plugin container on each
 * contents-view change and each application state change, and is on only while a map contents view
 * is active. In ribbon mode it uses the 32-pixel icon and the short caption.
 */
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
	public class OutEPSFile : ICommand
	{
		IApplication m_app = null;

		public OutEPSFile()
		{
		}

		#region ICommand 成员

		public System.Drawing.Bitmap Bitmap      { get { return RalteTec.PluginEngine.Application.IsRibbon ? RalteTec.Desktop.Resources.Png_OutEPSFile_32 : RalteTec.Desktop.Resources.Png_OutEPSFile_16; } }
		public string        Caption     { get { return RalteTec.PluginEngine.Application.IsRibbon ? "PS/EPS" + Properties.Resources.String_File : Properties.Resources.String_OutputPSFile; } }
		public string        Category    { get { return Properties.Resources.String_MapPrint; } }
		public bool          Checked     { get { return false; } }
		public bool          Enabled     { get { return false; } }
		public string        Message     { get { return Properties.Resources.String_OutputPSFile; } }
		public string        Name        { get { return "OutEPSFile"; } }

		public void OnClick()
		{
			// Nothing happens unless the active view is a map view, and nothing is invoked if no
			// map editor function is found.
			if (CommMethods.IsMapView(m_app))
			{
				// MapManager gets the application here, because the argument sent with the tag is
				// an empty string and not an IApplication.
				MapManager.SetApplication(m_app);
                IFunction fun = CommMethods.GetMapEditorFunction(m_app);
                if (fun != null)
                {
                    fun.Invoke("OutEPSFile", "");
                }
			}
		}

		public void OnCreate(IApplication hook)
		{
			m_app = hook;
			
			if (m_app != null)
				m_app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

			hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
		}

		/// <summary>
		/// Enables the command only when the newly shown view is a map contents view.
		/// </summary>
		void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
		{
			m_app.PluginContainer.PluginEnable(this, contentsView is IMapContentsView);
		}

		/// <summary>
		/// State changes recheck the app's current active view, so they reach the same enable rule
		/// as a view change.
		/// </summary>
		void StateManager_StateChangedEvent(object sender, StateEventArgs e)
		{
			if (m_app != null)
			{
				IMapContentsView pContentsView = m_app.ActiveContentsView as IMapContentsView;
				m_app.PluginContainer.PluginEnable(this, pContentsView != null);
			}
		}

		public string        Tooltip     { get { return Properties.Resources.String_OutputPSFile; } }
		#endregion
	}
}
