// Stands in for DevExpress.XtraNavBar.NavBarControl on WinForms: draws its groups (a caption over links or a control container) itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : Panel, ISupportInitialize
    {
        const int CaptionHeight = 22, LinkHeight = 20, ButtonWidth = 20;
        readonly Dictionary<NavBarGroup, Rectangle> captions = new Dictionary<NavBarGroup, Rectangle>();
        readonly Dictionary<NavBarItemLink, Rectangle> links = new Dictionary<NavBarItemLink, Rectangle>();
        readonly List<Rectangle> clients = new List<Rectangle>();
        readonly ToolTip tip = new ToolTip();
        object hot;
        int updating;

        public NavBarControl()
        {
            Groups = new NavGroupCollection(this);
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        public NavGroupCollection Groups { get; }
        public NavBarGroup ActiveGroup { get; set; }
        public object View { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public Cursor HotTrackedItemCursor { get; set; }
        public int ExplorerBarGroupInterval { get; set; }
        public int ExplorerBarGroupOuterIndent { get; set; }
        public SkinExplorerBarViewScrollStyle SkinExplorerBarViewScrollStyle { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();

        public event CustomDrawNavBarElementEventHandler CustomDrawGroupCaption;
        public event CustomDrawNavBarElementEventHandler CustomDrawLink;
        public event CustomDrawObjectEventHandler CustomDrawGroupClientBackground;
        public event CustomDrawObjectEventHandler CustomDrawGroupClientForeground;
        public event CustomDrawObjectEventHandler CustomDrawBackground;
        public event NavBarGetHintEventHandler GetHint;

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating <= 0) { updating = 0; LayoutGroups(); } }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        // Places the group captions, links and control containers one under another.
        internal void LayoutGroups()
        {
            if (updating > 0) return;
            captions.Clear();
            links.Clear();
            clients.Clear();
            int y = AutoScrollPosition.Y, width = ClientSize.Width;
            // Groups taller than the control leave room for the vertical scroll bar, so no horizontal one shows.
            if (AutoScrollMinSize.Height > ClientSize.Height) width -= SystemInformation.VerticalScrollBarWidth;
            foreach (NavBarGroup g in Groups)
            {
                if (g.ControlContainer != null) g.ControlContainer.Visible = false;
                if (!g.Visible) continue;
                captions[g] = new Rectangle(0, y, width, CaptionHeight);
                y += CaptionHeight;
                if (!g.Expanded) continue;
                if (g.GroupStyle == NavBarGroupStyle.ControlContainer && g.ControlContainer != null)
                {
                    if (g.ControlContainer.Parent != this) Controls.Add(g.ControlContainer);
                    g.ControlContainer.Bounds = new Rectangle(0, y, width, g.GroupClientHeight);
                    g.ControlContainer.Visible = true;
                    y += g.GroupClientHeight;
                }
                else
                {
                    int top = y;
                    foreach (NavBarItemLink link in g.ItemLinks)
                        if (link.Item.Visible) { links[link] = new Rectangle(8, y, width - 8, LinkHeight); y += LinkHeight; }
                    clients.Add(new Rectangle(0, top, width, y - top));
                }
            }
            AutoScrollMinSize = new Size(0, y - AutoScrollPosition.Y);
            Invalidate();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutGroups(); }
        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); LayoutGroups(); }

        public NavBarHitInfo CalcHitInfo(Point pt)
        {
            NavBarHitInfo hit = new NavBarHitInfo();
            foreach (var c in captions)
                if (c.Value.Contains(pt))
                {
                    hit.Group = c.Key;
                    hit.InGroupCaption = true;
                    hit.InGroupButton = pt.X >= c.Value.Right - ButtonWidth;
                }
            foreach (var l in links)
                if (l.Value.Contains(pt)) { hit.Link = l.Key; hit.Group = l.Key.Group; }
            return hit;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            NavBarHitInfo hit = CalcHitInfo(e.Location);
            if (hit.InGroupButton) hit.Group.Expanded = !hit.Group.Expanded;
            else if (hit.InLink && hit.Link.Item.Enabled) hit.Link.Item.RaiseLinkClicked(hit.Link);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            NavBarHitInfo hit = CalcHitInfo(e.Location);
            object now = (object)hit.Link ?? (hit.InGroupCaption ? hit.Group : null);
            if (now == hot) return;
            hot = now;
            Invalidate();
            NavBarGetHintEventArgs h = new NavBarGetHintEventArgs(hit.Group) { Link = hit.Link };
            if (now != null) GetHint?.Invoke(this, h);
            tip.SetToolTip(this, h.Hint);
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = null; Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            CustomDrawObjectEventArgs background = new CustomDrawObjectEventArgs(g) { RealBounds = ClientRectangle };
            CustomDrawBackground?.Invoke(this, background);
            if (!background.Handled) g.Clear(BackColor);
            foreach (Rectangle r in clients)
            {
                CustomDrawGroupClientBackground?.Invoke(this, new CustomDrawObjectEventArgs(g) { RealBounds = r });
                CustomDrawGroupClientForeground?.Invoke(this, new CustomDrawObjectEventArgs(g) { RealBounds = r });
            }
            AppearanceObject appearance = new AppearanceObject(this);
            foreach (var c in captions)
            {
                CustomDrawNavBarElementEventArgs args = new CustomDrawNavBarElementEventArgs(g)
                {
                    ObjectInfo = new NavGroupInfoArgs(c.Key) { State = hot == c.Key ? ObjectState.Hot : ObjectState.Normal },
                    RealBounds = c.Value, Appearance = appearance
                };
                CustomDrawGroupCaption?.Invoke(this, args);
                if (args.Handled) continue;
                g.FillRectangle(SystemBrushes.ControlLight, c.Value);
                TextRenderer.DrawText(g, c.Key.Caption, Font, new Rectangle(c.Value.X + 4, c.Value.Y, c.Value.Width - ButtonWidth - 4, c.Value.Height), ForeColor, TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(g, c.Key.Expanded ? "-" : "+", Font, new Rectangle(c.Value.Right - ButtonWidth, c.Value.Y, ButtonWidth, c.Value.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
            foreach (var l in links)
            {
                CustomDrawNavBarElementEventArgs args = new CustomDrawNavBarElementEventArgs(g)
                {
                    ObjectInfo = new ObjectInfoArgs { State = hot == l.Key ? ObjectState.Hot : ObjectState.Normal },
                    RealBounds = l.Value, Appearance = appearance
                };
                CustomDrawLink?.Invoke(this, args);
                if (args.Handled) continue;
                NavBarItem item = l.Key.Item;
                if (item.SmallImage != null) g.DrawImage(item.SmallImage, l.Value.X, l.Value.Y + 2, 16, 16);
                Color color = !item.Enabled ? SystemColors.GrayText : hot == l.Key ? SystemColors.HotTrack : ForeColor;
                TextRenderer.DrawText(g, item.Caption, Font, new Rectangle(l.Value.X + 20, l.Value.Y, l.Value.Width - 20, l.Value.Height), color, TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }
    }

    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
    }
}
