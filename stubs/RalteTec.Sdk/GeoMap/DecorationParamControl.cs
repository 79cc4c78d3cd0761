// Stand-in for the GIS SDK's decoration param control: the editor of one decoration's parameters (the values of its XML content, one row each).
namespace RalteTec.GeoMap
{
    public class DecorationParamControl : System.Windows.Forms.UserControl
    {
        private readonly RalteTec.Desktop.UI.Controls.ParamEditControl paramEdit = new RalteTec.Desktop.UI.Controls.ParamEditControl { Dock = System.Windows.Forms.DockStyle.Fill };

        public DecorationParamControl()
        {
            Controls.Add(paramEdit);
            paramEdit.ParamValueChanged += () => ParamValueChanged?.Invoke();
        }

        /// <summary>Edits a decoration of the kind as the XML gives it.</summary>
        public DecorationParamControl(string type, string xml)
            : this()
        {
            Decoration decoration = MapDecoration.New(type);
            decoration.FromXML(xml);
            Decoration = decoration;
            paramEdit.Init(xml, null, null);
        }

        /// <summary>The decoration edited.</summary>
        public object Decoration { get; set; }

        public bool Changed
        {
            get { return paramEdit.IsChanged(); }
        }

        public event RalteTec.Desktop.UI.Controls.ParamEditControl.ParamSetHandler ParamValueChanged;

        /// <summary>The decoration with the edited values, as XML.</summary>
        public string Xml
        {
            get
            {
                var decoration = Decoration as Decoration;
                if (decoration == null)
                    return null;
                decoration.FromXML(paramEdit.Save());
                return decoration.ToXML();
            }
        }
    }
}
