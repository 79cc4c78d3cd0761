// Stands in for DevExpress.Skins.SkinContainer on WinForms: the skins of one look.
using System.Collections.Generic;

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        readonly List<Skin> skins = new List<Skin> { new Skin() };

        public List<Skin> GetSkins() { return skins; }
    }
}
