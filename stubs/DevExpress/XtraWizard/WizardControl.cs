// Stands in for DevExpress.XtraWizard.WizardControl on WinForms: one page at a time, with Back, Next (Finish) and Cancel buttons;
// Finish (when FinishClick does not cancel it) and Cancel or Escape close the form the wizard is on.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWizard
{
    public class WizardControl : Control, ISupportInitialize
    {
        const int TitleHeight = 40, ButtonBarHeight = 40;
        readonly Button back = new Button(), next = new Button(), cancel = new Button { Text = "Cancel" };
        BaseWizardPage selected;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            Dock = DockStyle.Fill;
            foreach (Button b in new[] { back, next, cancel }) { b.Size = new Size(80, 25); Controls.Add(b); }
            back.Click += (s, e) => Go(SelectedPageIndex - 1, Direction.Backward);
            next.Click += (s, e) => { if (SelectedPageIndex == Pages.Count - 1) Finish(); else Go(SelectedPageIndex + 1, Direction.Forward); };
            cancel.Click += (s, e) => CloseForm(DialogResult.Cancel);
            UpdateButtons();
        }

        public WizardPageCollection Pages { get; }
        public WizardAppearanceCollection Appearance { get; } = new WizardAppearanceCollection();
        public NavigationMode NavigationMode { get; set; }
        public string NextText { get; set; } = "Next >";
        public string PreviousText { get; set; } = "< Back";

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler FinishClick;

        public BaseWizardPage SelectedPage
        {
            get { return selected; }
            set
            {
                int index = Pages.IndexOf(value);
                if (index >= 0) Go(index, index < SelectedPageIndex ? Direction.Backward : Direction.Forward, false);
            }
        }

        public int SelectedPageIndex
        {
            get { return Pages.IndexOf(selected); }
            set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; }
        }

        void Go(int index, Direction direction, bool validate = true)
        {
            if (index < 0 || index >= Pages.Count || Pages[index] == selected) return;
            if (validate && selected is WizardPage page && !page.Validate(direction)) return;
            BaseWizardPage previous = selected;
            WizardPageChangingEventArgs e = new WizardPageChangingEventArgs(previous, Pages[index], direction);
            SelectedPageChanging?.Invoke(this, e);
            if (e.Cancel) return;
            selected = e.Page ?? Pages[index];
            ShowSelected();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(previous, selected, direction));
        }

        void Finish()
        {
            if (selected is WizardPage page && !page.Validate(Direction.Forward)) return;
            CancelEventArgs e = new CancelEventArgs();
            FinishClick?.Invoke(this, e);
            if (!e.Cancel) CloseForm(DialogResult.OK);
        }

        // Closes the form the wizard is on with a result (its FinishClick handler may have closed it already).
        void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            if (form == null || form.IsDisposed) return;
            if (form.Modal) form.DialogResult = result;
            else form.Close();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData != Keys.Escape) return base.ProcessDialogKey(keyData);
            CloseForm(DialogResult.Cancel);
            return true;
        }

        internal void OnPagesChanged(BaseWizardPage added)
        {
            if (added != null && added.Parent != this) Controls.Add(added);
            if (selected == null && Pages.Count > 0) selected = Pages[0];
            ShowSelected();
        }

        void ShowSelected()
        {
            foreach (BaseWizardPage p in Pages) p.Visible = p == selected;
            UpdateButtons();
            PerformLayout();
            Invalidate();
        }

        void UpdateButtons()
        {
            int index = SelectedPageIndex;
            back.Text = PreviousText;
            next.Text = index == Pages.Count - 1 ? "Finish" : NextText;
            back.Enabled = index > 0;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            UpdateButtons();
            Rectangle area = new Rectangle(0, TitleHeight, Width, Math.Max(0, Height - TitleHeight - ButtonBarHeight));
            foreach (BaseWizardPage p in Pages) p.Bounds = area;
            int y = Height - ButtonBarHeight + 8;
            cancel.Location = new Point(Width - 90, y);
            next.Location = new Point(Width - 175, y);
            back.Location = new Point(Width - 260, y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Font font = Appearance.PageTitle.Options.UseFont ? Appearance.PageTitle.Font : Font;
            TextRenderer.DrawText(e.Graphics, selected?.Text, font, new Rectangle(10, 0, Width - 20, TitleHeight), ForeColor, TextFormatFlags.VerticalCenter);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, TitleHeight - 1, Width, TitleHeight - 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - ButtonBarHeight, Width, Height - ButtonBarHeight);
        }

        public void BeginInit() { }
        public void EndInit() { ShowSelected(); }
    }

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        readonly WizardControl owner;

        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }

        public void AddRange(BaseWizardPage[] pages)
        {
            foreach (BaseWizardPage p in pages) Add(p);
        }

        protected override void InsertItem(int index, BaseWizardPage item)
        {
            base.InsertItem(index, item);
            owner.OnPagesChanged(item);
        }
    }

    public class WizardAppearanceCollection
    {
        public AppearanceObject PageTitle { get; } = new AppearanceObject();
    }
}
