/*
 * Toggles the geographic map part of the edit view and keeps this command's check mark in step
 * with it. The view layout is held as a string of flag characters, and this command owns the
 * character at index 1: '1' turns the geographic map on and '0' turns it off. GMSceneCtrl edits
 * index 0 of the same string. OnClick flips the flag, keeps the old string as RecentState,
 * reapplies the layout and stores the new state through CtrlCommand. OnCreate sets the initial
 * check mark from the stored state and subscribes IsChecked, so later broadcasts keep the mark
 * current.
 */
using System.Text;
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using System.Drawing;

namespace GMPrjPlugin
{
   public class GMGeoBaseMapCtrl:  ICommand
    {
        RalteTec.PluginEngine.IApplication hk = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "地理地图"; }
        }

        public string Category
        {
            get { return null; }
        }

        public bool Checked
        {
            // Reported as checked. The visible check mark is driven through SetCommandCheckState
            // in OnCreate, OnClick and IsChecked.
            get { return true; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "地理地图"; }
        }

        public string Name
        {
            get { return "地理地图"; }
        }

        public void OnClick()
        {
            IContentsView _cont = null;
            // Edit views are registered under the full type name of CContentsEditView. TryGetValue
            // leaves _cont null when no such view is registered.
            hk.PluginContainer.ContentsViews.TryGetValue(typeof(RalteTec.G3DMappingBase.CContentsEditView).ToString(), out _cont);
            XtraViewControl viewCtrl = (_cont as CContentsEditView).EditView;

            // When the state is exactly "0100", this command's flag is the only '1' and the click
            // does nothing. So this toggle cannot turn "0100" into "0000".
            if ("0100" != viewCtrl.CurrentState)
            {
                // Example: "1100" becomes "1000" and the check is removed; "1000" becomes "1100"
                // and the check is shown.
                System.Text.StringBuilder curState = new System.Text.StringBuilder(viewCtrl.CurrentState);
                //地理地图
                if ('0' == curState[1])
                {
                    //启用
                    curState[1] = '1';
                    //菜单状态改变
                    hk.PluginContainer.SetCommandCheckState(this, true);
                }
                else
                {
                    //不启用
                    curState[1] = '0';
                    //菜单状态改变
                    hk.PluginContainer.SetCommandCheckState(this, false);
                }

                // The old string is saved as RecentState before CurrentState is replaced, so
                // SetLayout runs with both values in place.
                viewCtrl.RecentState = viewCtrl.CurrentState;
                viewCtrl.CurrentState = curState.ToString();
                viewCtrl.SetLayout(viewCtrl.CurrentState);
                // Stores the new state through CtrlCommand, the same class that OnCreate reads it
                // back from with GetViewState.
                CtrlCommand.SetViewState(viewCtrl.CurrentState);
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication app)
        {
            if (null!=app)
            {
                hk = app;
                // Subscribed before the null check below, so IsChecked is registered even when no
                // stored state exists.
                EventContents.IsICommandCheckedEvent += new EventContents.IsICommandCheckedHandle(IsChecked);


                string viewState = RalteTec.G3DMappingBase.CtrlCommand.GetViewState();
                // With no stored state, no check mark is set here.
                if (null == viewState)
                {
                    return;
                }
                //地理地图状态
                if ('0' == viewState[1])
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
        /// 判断插件是否启用
        /// </summary>
        /// <param name="viewState"></param>
        private void IsChecked(string viewState)
        {
            // Runs for each EventContents state broadcast. A null state leaves the check mark
            // unchanged.
            if (null == viewState) return;
            if (viewState[1] == '1')
                hk.PluginContainer.SetCommandCheckState(this, true);
            else
                hk.PluginContainer.SetCommandCheckState(this, false);
        }
    }
}
