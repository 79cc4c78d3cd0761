// Stands in for DevExpress.XtraTab.XtraTabControl on WinForms: a TabControl of XtraTabPages.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage shownPage;

        public XtraTabControl() { Appearance = new AppearanceObject(this); }

        public new AppearanceObject Appearance { get; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        /// <summary>False hides the row of page headers: the pages then take the whole control.</summary>
        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set { showTabHeader = value; PerformLayout(); }
        }
        DefaultBoolean showTabHeader = DefaultBoolean.Default;

        public override System.Drawing.Rectangle DisplayRectangle
        {
            get { return showTabHeader == DefaultBoolean.False ? ClientRectangle : base.DisplayRectangle; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.Cancel) return;
            TabPageChangingEventArgs args = new TabPageChangingEventArgs(shownPage, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage previous = shownPage;
            shownPage = SelectedTabPage;
            if (previous != shownPage) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, shownPage));
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (shownPage == null) shownPage = SelectedTabPage;
        }

        /// <summary>A page selected before the handle exists is shown with no change raised (WinForms raises none then).</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            shownPage = SelectedTabPage;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
