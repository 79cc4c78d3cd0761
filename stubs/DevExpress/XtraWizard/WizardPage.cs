// Stands in for DevExpress.XtraWizard.WizardPage on WinForms: an interior wizard page; PageValidating is asked before leaving it.
namespace DevExpress.XtraWizard
{
    public class WizardPage : BaseWizardPage
    {
        public event WizardPageValidatingEventHandler PageValidating;

        internal bool Validate(Direction direction)
        {
            WizardPageValidatingEventArgs e = new WizardPageValidatingEventArgs(direction);
            PageValidating?.Invoke(this, e);
            if (!e.Valid && !string.IsNullOrEmpty(e.ErrorText)) System.Windows.Forms.MessageBox.Show(e.ErrorText);
            return e.Valid;
        }
    }
}
