// Stands in for DevExpress.XtraEditors.RadioGroup on WinForms: radio buttons from Properties.Items; the checked one's Value is the edit value.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : BaseEdit
    {
        RadioButton[] buttons = new RadioButton[0];
        int selectedIndex = -1;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        protected override void OnPropertiesChanged()
        {
            SuspendLayout();
            foreach (RadioButton b in buttons) { Controls.Remove(b); b.Dispose(); }
            RadioGroupItemCollection items = Properties.Items;
            RadioButton[] made = new RadioButton[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                RadioButton b = new RadioButton { Text = items[i].Description, AutoCheck = false, Enabled = !Properties.ReadOnly };
                b.Click += (s, e) => { if (index != selectedIndex) SelectByUser(index); };
                Forward(b);
                made[i] = b;
            }
            buttons = made;
            Controls.AddRange(made);
            if (selectedIndex >= items.Count) selectedIndex = -1;
            // An edit value given before the items (as a designer's resources do) selects its item once they come.
            if (selectedIndex < 0 && EditValue != null) WriteInner(EditValue);
            ShowSelection();
            ResumeLayout();
        }

        // Items side by side when the group is too low to stack them, else one under another.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int n = buttons.Length;
            if (n == 0) return;
            bool across = Height < n * 22;
            for (int i = 0; i < n; i++)
                buttons[i].Bounds = across
                    ? new Rectangle(4 + i * (Width - 4) / n, 0, (Width - 4) / n, Height)
                    : new Rectangle(4, i * Height / n, Width - 4, Height / n);
        }

        void ShowSelection()
        {
            for (int i = 0; i < buttons.Length; i++) buttons[i].Checked = i == selectedIndex;
        }

        void SelectByUser(int index)
        {
            int old = selectedIndex;
            selectedIndex = index;
            if (!OnInnerChanged()) selectedIndex = old;
            else { ShowSelection(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected override object ReadInner() { return selectedIndex >= 0 ? Properties.Items[selectedIndex].Value : null; }

        protected override void WriteInner(object value)
        {
            selectedIndex = -1;
            for (int i = 0; i < Properties.Items.Count && selectedIndex < 0; i++)
                if (Equals(Properties.Items[i].Value, value)) selectedIndex = i;
            ShowSelection();
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
                selectedIndex = value < Properties.Items.Count ? value : -1;
                ShowSelection();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedIndexChanged;
    }
}
