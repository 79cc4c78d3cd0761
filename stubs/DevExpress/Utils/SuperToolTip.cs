// Stands in for DevExpress.Utils.SuperToolTip on WinForms: a tooltip made of text lines.
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        public Collection<string> Items { get; } = new Collection<string>();

        internal string Text { get { return string.Join("\n", Items); } }
    }
}
