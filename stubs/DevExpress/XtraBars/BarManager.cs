// Stands in for DevExpress.XtraBars.BarManager on WinForms: owns bar items and bars; shows the bars as ToolStrips in its BarDockControls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        public BarManager()
        {
            Items = new BarItemCollection(this);
            Bars = new Bars(this);
        }

        public BarManager(IContainer container) : this() { container?.Add(this); }

        public Control Form { get; set; }
        public BarItemCollection Items { get; }
        public Bars Bars { get; }
        public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool AllowItemAnimatedHighlighting { get; set; } = true;
        public bool DockingEnabled { get; set; } = true;
        public bool CloseButtonAffectAllTabs { get; set; } = true;

        public void BeginInit() { }
        public void EndInit() { ShowBars(); }

        // Puts each bar's ToolStrip into the dock control for its dock style.
        void ShowBars()
        {
            if (Bars.Count == 0) return;
            var byDock = new Dictionary<BarDockControl, List<ToolStrip>>();
            foreach (Bar bar in Bars.OrderBy(b => b.DockRow).ThenBy(b => b.DockCol))
            {
                BarDockControl target = bar.DockStyle == BarDockStyle.Standalone ? bar.StandaloneBarDockControl : DockControls.FirstOrDefault(d => d.Dock == DockOf(bar.DockStyle));
                if (target == null) continue;
                if (!byDock.ContainsKey(target)) byDock[target] = new List<ToolStrip>();
                byDock[target].Add(bar.CreateStrip());
            }
            foreach (var pair in byDock) pair.Key.Show(pair.Value.ToArray());
        }

        static DockStyle DockOf(BarDockStyle style)
        {
            switch (style)
            {
                case BarDockStyle.Bottom: return DockStyle.Bottom;
                case BarDockStyle.Left: return DockStyle.Left;
                case BarDockStyle.Right: return DockStyle.Right;
                default: return DockStyle.Top;
            }
        }
    }

    public class Bars : Collection<Bar>
    {
        readonly BarManager manager;

        internal Bars(BarManager manager) { this.manager = manager; }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar b in bars) Add(b);
        }

        protected override void InsertItem(int index, Bar item)
        {
            item.Manager = manager;
            base.InsertItem(index, item);
        }
    }
}
