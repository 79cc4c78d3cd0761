// Stands in for DevExpress.LookAndFeel.UserLookAndFeel on WinForms: the skin a control is painted with (one plain look here).
using System;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        string skinName = "DevExpress Style";

        public string SkinName
        {
            get { return skinName; }
            set { skinName = value; StyleChanged?.Invoke(this, EventArgs.Empty); }
        }

        public event EventHandler StyleChanged;
    }
}
