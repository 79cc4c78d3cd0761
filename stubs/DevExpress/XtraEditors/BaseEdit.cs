// Stands in for DevExpress.XtraEditors.BaseEdit on WinForms: an editor built on an inner WinForms control, with an edit value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        readonly RepositoryItem properties;
        object editValue;
        ToolTip tip;
        string toolTip;
        // True while the inner control is being set from code, so its change events are not taken as user input.
        protected bool Updating;
        // The WinForms control that shows and edits the value.
        protected readonly Control Inner;

        public BaseEdit() : this(null) { }

        internal BaseEdit(RepositoryItem item)
        {
            properties = item ?? CreateRepositoryItem();
            if (item == null) properties.OwnerEdit = this;
            properties.PropertiesChanged += Properties_Changed;
            Inner = CreateInner();
            if (Inner != null)
            {
                Inner.Dock = DockStyle.Fill;
                Controls.Add(Inner);
                Forward(Inner);
                // Tab and Shift+Tab go straight to the inner control: the editor, when Shift+Tab from the inner control gave it the
                // focus, handed it back to the inner control, so Shift+Tab never left the editor.
                SetStyle(ControlStyles.Selectable, false);
                // Focus that comes by the keyboard (Tab, Shift+Tab, the form opening on the editor), not by a click, selects
                // the whole text, so what is typed replaces it.
                Inner.GotFocus += (s, e) =>
                {
                    if (MouseButtons != MouseButtons.None) return;
                    (Inner as TextBoxBase)?.SelectAll();
                    (Inner as UpDownBase)?.Select(0, Inner.Text.Length);
                };
            }
            Size = new Size(100, 20);
            OnPropertiesChanged();
        }

        // Mono's multi-line TextBox takes back its first height when its handle is made, so the inner
        // control is fitted again once it exists.
        protected override void OnCreateControl() { base.OnCreateControl(); PerformLayout(); }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
        protected virtual Control CreateInner() { return null; }

        public RepositoryItem Properties { get { return properties; } }

        void Properties_Changed(object sender, EventArgs e) { OnPropertiesChanged(); }

        // Applies the settings in Properties to the inner control.
        protected virtual void OnPropertiesChanged() { }

        // Passes keyboard and mouse input on the inner control on as this editor's own events.
        protected void Forward(Control c)
        {
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.MouseDown += (s, e) => OnMouseDown(Translate(c, e));
            c.MouseUp += (s, e) => OnMouseUp(Translate(c, e));
            c.MouseMove += (s, e) => OnMouseMove(Translate(c, e));
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
        }

        MouseEventArgs Translate(Control c, MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + c.Left, e.Y + c.Top, e.Delta);
        }

        // Whether Enter moves the focus on to the next control.
        public bool EnterMoveNextControl { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Handled) Parent?.SelectNextControl(this, true, true, true, true);
        }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); properties.RaiseKeyPress(this, e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); properties.RaiseLeave(this, e); }
        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); properties.RaiseValidating(this, e); }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && Inner.CanFocus) Inner.Focus();
        }

        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (Inner != null) Inner.BackColor = BackColor; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); if (Inner != null) Inner.ForeColor = ForeColor; }

        public override string Text
        {
            get { return Inner != null ? Inner.Text : base.Text; }
            set { if (Inner != null) Inner.Text = value; else base.Text = value; }
        }

        public IDXMenuManager MenuManager { get; set; }

        public string ToolTipTitle { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                if (tip == null) tip = new ToolTip();
                tip.ToolTipTitle = ToolTipTitle;
                tip.SetToolTip(Inner ?? this, value);
            }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                value = Normalize(value);
                Updating = true;
                try { WriteInner(value); }
                finally { Updating = false; }
                SetValue(value);
            }
        }

        // Brings a value given from code into the editor's own value type.
        protected virtual object Normalize(object value) { return value; }
        // The value the inner control holds now.
        protected virtual object ReadInner() { return editValue; }
        // Shows a value in the inner control.
        protected virtual void WriteInner(object value) { }

        void SetValue(object value)
        {
            if (Equals(value, editValue)) return;
            editValue = value;
            OnEditValueChanged(EventArgs.Empty);
        }

        // Called when the user changed the inner control: asks EditValueChanging, then takes or reverts the value.
        // Returns false when a handler cancelled the change.
        protected bool OnInnerChanged()
        {
            if (Updating) return true;
            object value = ReadInner();
            if (Equals(value, editValue)) return true;
            ChangingEventArgs e = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, e);
            properties.RaiseEditValueChanging(this, e);
            if (e.Cancel || !Equals(e.NewValue, value))
            {
                Updating = true;
                try { WriteInner(e.Cancel ? editValue : e.NewValue); }
                finally { Updating = false; }
                if (e.Cancel) return false;
            }
            SetValue(e.NewValue);
            return true;
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
            properties.RaiseEditValueChanged(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { properties.PropertiesChanged -= Properties_Changed; tip?.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
