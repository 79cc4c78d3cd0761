// Stand-in for the GIS SDK's param edit control.
namespace RalteTec.Desktop.UI.Controls
{
    public class ParamEditControl : System.Windows.Forms.UserControl
    {
        public delegate void ParamSetHandler();

        public bool Init(System.Xml.XmlDocument frameParam, System.Xml.XmlDocument edit, RalteTec.GeoMap.SystemLibrary systemLibrary)
        {
            if (frameParam == null || edit == null)
                return false;
            Init(frameParam.OuterXml, edit.OuterXml, systemLibrary);
            return true;
        }
        public void Init(string frameParamXml, string xmlStr, RalteTec.GeoMap.SystemLibrary systemLibrary)
        {
        }
        public bool IsChanged()
        {
            return default;
        }
        public string Save()
        {
            return default;
        }
        public event RalteTec.Desktop.UI.Controls.ParamEditControl.ParamSetHandler ParamValueChanged;
        public void ExpandAll()
        {
        }
    }
}
