namespace RalteTec.MapEditor
{
    public class DecorationControl : DevExpress.XtraEditors.XtraUserControl
    {
        public DecorationControl(object type, object arg2, object arg3, bool arg4)
        {
        }
        public event RalteTec.Desktop.UI.Controls.ParamEditControl.ParamSetHandler ParamValueChanged;
        public bool Changed { get; set; }
        public System.Windows.Forms.Control OwnerControl { get; set; }
        public object Xml { get; set; }
    }
}
