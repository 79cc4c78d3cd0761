/*
 * Toggles the three-dimensional edit view part of the edit view and keeps this command's check
 * mark in step with it. The layout is held as a string of flag characters, and this command owns
 * index 0. GMGeoBaseMapCtrl edits index 1 of the same string. OnClick finds the edit view through
 * the plugin container's view map, flips its flag, saves the old string as RecentState, reapplies
 * the layout and stores the result through CtrlCommand. OnCreate sets the first check mark from
 * the stored state. It also subscribes IsChecked, so broadcast state strings update the mark
 * later.
 */
using System.Text;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using System.Drawing;

namespace GMPrjPlugin
{
    /// <summary>
    /// 三维场景控制
    /// </summary>
    public class GMSceneCtrl : ICommand
    {
        XtraViewControl viewCtrl = null;//视图


        /// <summary>
        /// Set by OnCreate. OnClick reads the plugin container through it without testing it for
        /// null.
        /// </summary>
        RalteTec.PluginEngine.IApplication hk = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "三维编辑视图"; }
        }

        public string Category
        {
            get { return null; }
        }

        public bool Checked
        {
            // Reported as checked. The shown check mark is set through SetCommandCheckState.
            get { return true; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "三维编辑视图"; }
        }

        public string Name
        {
            get { return "三维编辑视图"; }
        }

        public void OnClick()
        {
            IContentsView _cont = null;
            // Each lookup step returns early on null: no view map, no registered edit view, or a
            // view without an EditView.
            if (null==hk.PluginContainer.ContentsViews)
            {
                return;
            }
            hk.PluginContainer.ContentsViews.TryGetValue(typeof(RalteTec.G3DMappingBase.CContentsEditView).ToString(), out _cont);
            if (null == _cont)
            {
                return;
            }
            XtraViewControl viewCtrl = (_cont as CContentsEditView).EditView;
            if (null == viewCtrl)
            {
                return;
            }
            // When the state is exactly "1000", this command's flag is the only '1' and the click
            // does nothing. So this toggle cannot produce "0000" from "1000".
            if ("1000" != viewCtrl.CurrentState)
            {
                System.Text.StringBuilder curState = new StringBuilder(viewCtrl.CurrentState);
                if (null == curState)
                {
                    return;
                }
                // Example: "0100" becomes "1100" and the check is shown; "1100" becomes "0100" and
                // the check is removed.
                if ('0' == curState[0])
                {
                    //启用
                    curState[0] = '1';
                    //菜单状态改变
                    hk.PluginContainer.SetCommandCheckState(this, true);
                }
                else
                {
                    //不启用
                    curState[0] = '0';
                    //菜单状态改变
                    hk.PluginContainer.SetCommandCheckState(this, false);
                }
                // The previous string is kept in RecentState before CurrentState changes, so
                // SetLayout sees both.
                viewCtrl.RecentState = viewCtrl.CurrentState;
                viewCtrl.CurrentState = curState.ToString();
                viewCtrl.SetLayout(viewCtrl.CurrentState);
                // Stores the new state through CtrlCommand, where OnCreate reads it back with
                // GetViewState.
                CtrlCommand.SetViewState(viewCtrl.CurrentState);
            }
        }


        public void OnCreate(RalteTec.PluginEngine.IApplication app)
        {
            if (null != app)
            {
                hk = app;
                // Subscribed before the null check below, so IsChecked is registered even without
                // a stored state.
                EventContents.IsICommandCheckedEvent += new RalteTec.G3DMappingBase.EventContents.IsICommandCheckedHandle(IsChecked);

                string viewState = RalteTec.G3DMappingBase.CtrlCommand.GetViewState();
                if (null == viewState)
                {
                    return;
                }
                // '0' at index 0 clears the check mark, and any other character sets it.
                // IsChecked, by contrast, sets it only for '1'.
                if ('0' == viewState[0])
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
        /// 判断是否启用插件
        /// </summary>
        /// <param name="viewState"></param>
        private void IsChecked(string viewState)
        {
            // Runs on each EventContents state broadcast. A null string leaves the mark unchanged.
            if (null == viewState) return;
            if (viewState[0] == '1')
                hk.PluginContainer.SetCommandCheckState(this, true);
            else
                hk.PluginContainer.SetCommandCheckState(this, false);
        }

    }
}
