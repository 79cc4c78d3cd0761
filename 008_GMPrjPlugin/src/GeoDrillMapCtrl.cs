/*
 * Toggles the drill-hole column chart pane of the edit view. The layout is a four-character string
 * of '0'/'1' flags held by the XtraViewControl and saved through CtrlCommand, and this command
 * owns the character at index 3. OnClick flips that flag, keeps the previous state, applies the
 * new layout and saves it. The check mark is synced there and also by IsChecked, which OnCreate
 * subscribes to EventContents.IsICommandCheckedEvent.
 */
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;

namespace GMPrjPlugin
{
    //钻孔柱状图CtrlCommand
    public class GeoDrillMapCtrl : ICommand
    {
        private bool flag = true;
        #region ICommand 成员
        private IApplication hk;
        public System.Drawing.Bitmap Bitmap
        {
            get { return null; }
        }
        public string Caption
        {
            get { return "钻孔柱状图"; }
        }
        public string Category
        {
            get { return null; }
        }
        public bool Checked
        {
            get { return flag; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string Message
        {
            get { return "钻孔柱状图"; }
        }
        public string Name
        {
            get
            {
                return "钻孔柱状图";
            }
        }

        public void OnClick()
        {
            //获得当前显示的View
            IContentsView view = null;
            hk.PluginContainer.ContentsViews.TryGetValue(typeof(CContentsEditView).ToString(), out view);
            XtraViewControl xtraView = (view as CContentsEditView).EditView;
            // When this pane is the only one shown ("0001"), the click is ignored, so the last
            // visible pane cannot be switched off.
            if ("0001" == xtraView.CurrentState)
            {
                return;
            }
            // A StringBuilder lets a single character be replaced; for example "0101" becomes
            // "0100" and the check mark is cleared.
            StringBuilder state = new StringBuilder(xtraView.CurrentState);
            if ('0' == state[3])
            {
                state[3] = '1';
                hk.PluginContainer.SetCommandCheckState(this, true);
            }
            else
            {
                state[3] = '0';
                hk.PluginContainer.SetCommandCheckState(this, false);
            }
            // The old layout must be copied before CurrentState is overwritten, so RecentState
            // holds the state that was in effect before this click.
            xtraView.RecentState = xtraView.CurrentState;
            xtraView.CurrentState = state.ToString();
            xtraView.SetLayout(xtraView.CurrentState);
            // Saves the new state through CtrlCommand, where OnCreate reads it back to set the
            // initial check mark.
            CtrlCommand.SetViewState(xtraView.CurrentState);
        }
        public void OnCreate(IApplication app)
        {
            if (app != null)
            {
                hk = app;
                EventContents.IsICommandCheckedEvent += new EventContents.IsICommandCheckedHandle(IsChecked);

                // If no state has been saved yet, the check mark is left as the container has it.
                string viewState = CtrlCommand.GetViewState();
                if (viewState == null)
                {
                    return;
                }
                if ('0' == viewState[3])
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
        /// Handler for the broadcast state string. It recomputes the check mark from index 3 and
        /// ignores a null state.
        /// </summary>
        private void IsChecked(string viewState)
        {
            if (viewState == null)
                return;
            if (viewState[3] == '1')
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
