// Stands in for DevExpress.XtraEditors.SplitContainerControl on WinForms: a SplitContainer with two SplitGroupPanels.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer
    {
        int splitterPosition = -1;
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel(this, true);
            Panel2 = new SplitGroupPanel(this, false);
            SplitterMoved += (s, e) => { if (splitterPosition >= 0) splitterPosition = SplitterPosition; };
        }

        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }

        // Horizontal means the two panels stand side by side.
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : System.Windows.Forms.FixedPanel.None;
                ApplyPosition();
            }
        }

        // The size of the fixed panel (Panel2 when it is the fixed one, else Panel1). With no fixed panel it is Panel1's size at the
        // control's size then (the designed one), the panels keeping that proportion as the control is resized (the base scales them).
        public int SplitterPosition
        {
            get { return fixedPanel == SplitFixedPanel.Panel2 ? Length - SplitterDistance - SplitterWidth : SplitterDistance; }
            set { splitterPosition = value; ApplyPosition(); }
        }

        int Length { get { return Orientation == Orientation.Vertical ? Width : Height; } }

        void ApplyPosition()
        {
            if (splitterPosition < 0) return;
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? Length - splitterPosition - SplitterWidth : splitterPosition;
            distance = Math.Min(distance, Length - Panel2MinSize - SplitterWidth);
            if (distance >= Panel1MinSize && distance != SplitterDistance) SplitterDistance = distance;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (fixedPanel != SplitFixedPanel.None) ApplyPosition();
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both; }
            set
            {
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }
    }
}
