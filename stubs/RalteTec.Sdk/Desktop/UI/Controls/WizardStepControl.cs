// Stand-in for the GIS SDK's wizard step control.
namespace RalteTec.Desktop.UI.Controls
{
    /// <summary>The steps of a wizard as a list (a node per page, its Tag the page); choosing one raises WizardStepChanged.</summary>
    public class WizardStepControl : System.Windows.Forms.UserControl
    {
        private readonly DevExpress.XtraTreeList.TreeList steps = new DevExpress.XtraTreeList.TreeList();
        private bool locating;

        public WizardStepControl(DevExpress.XtraWizard.WizardPage[] arg1)
        {
            steps.Dock = System.Windows.Forms.DockStyle.Fill;
            steps.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Step", FieldName = "Step", Visible = true });
            foreach (DevExpress.XtraWizard.WizardPage page in arg1 ?? new DevExpress.XtraWizard.WizardPage[0])
                steps.AppendNode(new object[] { page != null ? page.Text : "" }, null, page);
            steps.FocusedNodeChanged += (s, e) =>
            {
                CurrentStep = e.Node != null ? e.Node.Tag as DevExpress.XtraWizard.BaseWizardPage : null;
                if (!locating)
                    WizardStepChanged?.Invoke(this, e);
            };
            Controls.Add(steps);
        }
        public delegate void WizardStepChangedEventHandler(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e);
        public event Desktop.UI.Controls.WizardStepControl.WizardStepChangedEventHandler WizardStepChanged;
        /// <summary>Marks the page's step as the current one (without raising WizardStepChanged).</summary>
        public void LocateStep(DevExpress.XtraWizard.WizardPage wizardPage)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in steps.Nodes)
            {
                if (node.Tag == wizardPage)
                {
                    locating = true;
                    steps.FocusedNode = node;
                    locating = false;
                    CurrentStep = wizardPage;
                    return;
                }
            }
        }
        public DevExpress.XtraWizard.BaseWizardPage CurrentStep { get; set; }
    }
}
