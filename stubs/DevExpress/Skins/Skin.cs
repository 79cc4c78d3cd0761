// Stands in for DevExpress.Skins.Skin on WinForms: the elements of a skin by name, drawn in system colours.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Skins
{
    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

        public SkinElement this[string name]
        {
            get
            {
                SkinElement e;
                if (!elements.TryGetValue(name, out e)) elements[name] = e = new SkinElement(SystemColors.Control);
                return e;
            }
        }
    }
}
