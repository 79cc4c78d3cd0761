// Stands in for DevExpress.XtraWizard.BaseWizardPage on WinForms: a page of a WizardControl (a panel; its Text is the title).
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class BaseWizardPage : Panel
    {
    }
}
