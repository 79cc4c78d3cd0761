// Stands in for DevExpress.Skins.SkinElement on WinForms: one drawn part of a skin and its colours.
using System.Drawing;

namespace DevExpress.Skins
{
    public class SkinElement
    {
        internal SkinElement(Color back) { Color = new SkinColor { BackColor = back }; }

        public SkinColor Color { get; }
    }

    public class SkinColor
    {
        public Color BackColor { get; set; }
    }
}
