// Stands in for DevExpress.Skins.SkinContainerCollection on WinForms: skins by name; every name gets the plain look.
using System.Collections.Generic;

namespace DevExpress.Skins
{
    public class SkinContainerCollection
    {
        readonly Dictionary<string, SkinContainer> byName = new Dictionary<string, SkinContainer>();

        public SkinContainer this[string name]
        {
            get
            {
                SkinContainer c;
                if (!byName.TryGetValue(name ?? string.Empty, out c)) byName[name ?? string.Empty] = c = new SkinContainer();
                return c;
            }
        }
    }
}
