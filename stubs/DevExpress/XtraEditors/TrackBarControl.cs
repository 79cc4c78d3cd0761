// Stands in for DevExpress.XtraEditors.TrackBarControl on WinForms: a TrackBar whose Value is the edit value.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TrackBarControl : TrackBar
    {
        readonly RepositoryItemTrackBar properties;
        ToolTip tip;
        string toolTip;

        public TrackBarControl()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
            // Mono's TrackBar raises ValueChanged from its Value setter and its own drag and keys without calling
            // OnValueChanged, so the edit value's change is raised from the event, once per change.
            ValueChanged += (s, e) =>
            {
                EditValueChanged?.Invoke(this, e);
                properties.RaiseEditValueChanged(this, e);
            };
        }

        protected virtual RepositoryItemTrackBar CreateRepositoryItem() { return new RepositoryItemTrackBar(); }
        public RepositoryItemTrackBar Properties { get { return properties; } }

        void ApplyProperties()
        {
            Minimum = properties.Minimum;
            Maximum = Math.Max(properties.Minimum, properties.Maximum);
            SmallChange = properties.SmallChange;
            LargeChange = properties.LargeChange;
            TickStyle = properties.TickStyle;
            Enabled = !properties.ReadOnly;
            AutoSize = properties.AutoSize;
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToInt32(value); }
        }

        // A value outside Minimum..Maximum is taken as the nearest end (as DevExpress does), not refused.
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public event EventHandler EditValueChanged;


        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                if (tip == null) tip = new ToolTip();
                tip.SetToolTip(this, value);
            }
        }
    }
}
