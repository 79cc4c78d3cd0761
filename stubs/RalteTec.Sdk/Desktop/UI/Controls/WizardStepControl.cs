// Stand-in for the GIS SDK's wizard step control.
namespace RalteTec.Desktop.UI.Controls
{
    public class WizardStepControl : System.Windows.Forms.UserControl
    {
        public WizardStepControl(DevExpress.XtraWizard.WizardPage[] arg1)
        {
        }
        public delegate void WizardStepChangedEventHandler(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e);
        public event Desktop.UI.Controls.WizardStepControl.WizardStepChangedEventHandler WizardStepChanged;
        public void LocateStep(DevExpress.XtraWizard.WizardPage wizardPage)
        {
        }
        public DevExpress.XtraWizard.BaseWizardPage CurrentStep { get; set; }
    }
}
