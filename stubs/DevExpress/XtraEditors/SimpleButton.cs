// Stands in for DevExpress.XtraEditors.SimpleButton on WinForms: a Button.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        ToolTip tip;
        string toolTip;

        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public new AppearanceObject Appearance { get; }

        public BorderStyles ButtonStyle { get; set; }

        public bool AllowFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); TabStop = value; }
        }

        public string ToolTipTitle { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                if (tip == null) tip = new ToolTip();
                tip.ToolTipTitle = ToolTipTitle;
                tip.SetToolTip(this, value);
            }
        }
    }
}
