// Stands in for DevExpress.Utils.Drawing.ObjectInfoArgs on WinForms: the state an element is drawn in.
namespace DevExpress.Utils.Drawing
{
    public class ObjectInfoArgs
    {
        public ObjectState State { get; set; }
    }
}
