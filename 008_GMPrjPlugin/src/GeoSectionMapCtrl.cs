/*
 * Toggles the section view pane of the edit view. It works on the same four-character '0'/'1'
 * layout string as the other view commands, but owns the character at index 2. A click flips that
 * flag, records the prior state in RecentState, applies the layout and saves it through
 * CtrlCommand. The check mark is set on the container during the click, at creation from the saved
 * state, and by IsChecked whenever EventContents.IsICommandCheckedEvent is raised.
 */
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;

namespace GMPrjPlugin
{
    //剖面视图CtrlCommand
    public class GeoSectionMapCtrl : ICommand
    {
        #region ICommand 成员
        private IApplication hk;
        public System.Drawing.Bitmap Bitmap
        {
            get { return null; }
        }
        public string Caption
        {
            get { return "剖面视图"; }
        }
        public string Category
        {
            get { return null; }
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
            get { return "剖面视图"; }
        }
        public string Name
        {
            get
            {
                return "剖面视图";
            }
        }
        public void OnClick()
        {
            //获得当前显示的View
            IContentsView view = null;
            hk.PluginContainer.ContentsViews.TryGetValue(typeof(CContentsEditView).ToString(), out view);
            XtraViewControl xtraView = (view as CContentsEditView).EditView;
            // The click does nothing while "0010" is the current state, that is, when the section
            // view is the only pane visible, so the layout never ends up with this pane as the
            // sole one removed.
            if ("0010" == xtraView.CurrentState)
            {
                return;
            }
            // The string is copied into a StringBuilder so that index 2 can be changed in place;
            // for example "0011" becomes "0001" and the command is unchecked.
            StringBuilder state = new StringBuilder(xtraView.CurrentState);
            if ('0' == state[2])
            {
                state[2] = '1';
                hk.PluginContainer.SetCommandCheckState(this, true);
            }
            else
            {
                state[2] = '0';
                hk.PluginContainer.SetCommandCheckState(this, false);
            }
            // This must run before CurrentState changes, or RecentState would receive the new
            // layout instead of the one being replaced.
            xtraView.RecentState = xtraView.CurrentState;
            xtraView.CurrentState = state.ToString();
            xtraView.SetLayout(xtraView.CurrentState);
            // The saved state is what OnCreate later reads to restore the check mark.
            CtrlCommand.SetViewState(xtraView.CurrentState);
        }
        public void OnCreate(IApplication app)
        {
            if (app != null)
            {
                hk = app;
                EventContents.IsICommandCheckedEvent += new EventContents.IsICommandCheckedHandle(IsChecked);

                // If no state has been saved, the method returns and the check mark is not
                // changed.
                string viewState = CtrlCommand.GetViewState();
                if (viewState == null)
                {
                    return;
                }
                if ('0' == viewState[2])
                    hk.PluginContainer.SetCommandCheckState(this, false);
                else
                    hk.PluginContainer.SetCommandCheckState(this, true);
            }
        }
        public string Tooltip
        {
            get { return null; }
        }
        #endregion
        /// <summary>
        /// Keeps the check mark in step with index 2 of any state string raised through the event.
        /// A null string is skipped.
        /// </summary>
        private void IsChecked(string viewState)
        {
            if (viewState == null)
                return;
            if (viewState[2] == '1')
            {
                hk.PluginContainer.SetCommandCheckState(this, true);
            }
            else
            {
                hk.PluginContainer.SetCommandCheckState(this, false);
            }
        }
    }
}
