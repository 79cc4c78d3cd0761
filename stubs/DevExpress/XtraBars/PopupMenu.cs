// Stands in for DevExpress.XtraBars.PopupMenu on WinForms: shows its item links as a ContextMenuStrip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize, IDXDropDownControl
    {
        ContextMenuStrip strip;

        public PopupMenu()
        {
            ItemLinks = new BarItemLinkCollection();
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public PopupMenu(IContainer container) : this() { container?.Add(this); }

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        // Shows the menu at a point on the screen, with the given bar manager's items.
        public void ShowPopup(BarManager manager, Point point)
        {
            if (manager != null) Manager = manager;
            ShowPopup(point);
        }

        // Shows the menu at a point on the screen.
        public void ShowPopup(Point point)
        {
            CancelEventArgs e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            HidePopup();
            strip = new ContextMenuStrip();
            ItemLinks.Fill(strip.Items, Manager);
            ContextMenuStrip shown = strip;
            shown.Closed += (s, a) => { CloseUp?.Invoke(this, EventArgs.Empty); shown.BeginInvoke(new MethodInvoker(shown.Dispose)); };
            shown.Show(point);
            Popup?.Invoke(this, EventArgs.Empty);
        }

        void HidePopup() { if (strip != null && !strip.IsDisposed) strip.Close(); }

        void IDXDropDownControl.Show(IDXMenuManager manager, Control control, Point pos) { ShowPopup(control.PointToScreen(pos)); }
        void IDXDropDownControl.Hide() { HidePopup(); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
