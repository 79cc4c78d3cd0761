// Stands in for DevExpress.XtraWizard.WizardPageValidatingEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;

namespace DevExpress.XtraWizard
{
    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);

    public class WizardPageValidatingEventArgs : EventArgs
    {
        public WizardPageValidatingEventArgs(Direction direction) { Direction = direction; }
        public Direction Direction { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
}
