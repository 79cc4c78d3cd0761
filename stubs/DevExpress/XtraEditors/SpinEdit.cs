// Stands in for DevExpress.XtraEditors.SpinEdit on WinForms: a NumericUpDown whose decimal Value is the edit value.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : ButtonEdit
    {
        const decimal Unbounded = 1000000000000000m;

        public SpinEdit() { base.EditValue = 0m; }
        internal SpinEdit(RepositoryItem item) : base(item) { base.EditValue = 0m; }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        NumericUpDown Spin { get { return (NumericUpDown)Inner; } }
        bool stepping;
        protected override int OwnButtons { get { return 1; } }

        protected override Control CreateInner()
        {
            NumericUpDown spin = new NumericUpDown { Minimum = -Unbounded, Maximum = Unbounded };
            // While the spin raises ValueChanged its value is the new one (Mono writes its text after): no text is read as typed then.
            spin.ValueChanged += (s, e) =>
            {
                stepping = true;
                try { OnInnerChanged(); }
                finally { stepping = false; }
            };
            spin.TextChanged += (s, e) => OnTextChanged(e);
            return spin;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            RepositoryItemSpinEdit p = Properties;
            bool limited = p.MinValue != 0 || p.MaxValue != 0;
            Spin.Minimum = limited ? p.MinValue : -Unbounded;
            Spin.Maximum = limited ? Math.Max(p.MinValue, p.MaxValue) : Unbounded;
            Spin.Increment = p.Increment;
            int digits = p.Mask.DecimalDigits();
            Spin.DecimalPlaces = digits >= 0 ? digits : (p.IsFloatValue ? 2 : 0);
            Spin.ReadOnly = p.ReadOnly;
        }

        protected override object Normalize(object value)
        {
            if (value == null || value is DBNull) return 0m;
            if (value is string s) { decimal.TryParse(s, out decimal d); return d; }
            return Convert.ToDecimal(value);
        }

        // A key typed into the grid cell that opened this in-place editor starts the number, as typed into the spin.
        internal override void TakeKey(char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            OnKeyPress(e);
            if (e.Handled || Spin.ReadOnly || !Properties.Mask.AllowsKey(key)) return;
            Spin.Text = key.ToString();
            Spin.Select(1, 0);
        }

        protected override object ReadInner() { return Spin.Value; }

        protected override void WriteInner(object value)
        {
            decimal d = (decimal)value;
            Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, d));
        }

        public decimal Value
        {
            get { return (decimal)EditValue; }
            set { EditValue = value; }
        }

        // A number typed and not yet taken (the spin takes it when it loses the focus) is the value, as a NumericUpDown
        // reads it on .NET.
        public override object EditValue
        {
            get
            {
                decimal typed;
                if (!Updating && !stepping && decimal.TryParse(Spin.Text, out typed) && typed != Spin.Value && typed >= Spin.Minimum && typed <= Spin.Maximum)
                    Spin.Value = typed;
                return base.EditValue;
            }
            set { base.EditValue = value; }
        }

        public event EventHandler ValueChanged;

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            ValueChanged?.Invoke(this, e);
        }
    }
}
