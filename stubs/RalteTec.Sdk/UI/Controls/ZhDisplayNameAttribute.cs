// Stand-in for the GIS SDK's caption of a property object's item: the text of a caption string by its name (or the
// text itself when no string has the name).
using System.ComponentModel;

namespace RalteTec.UI.Controls
{
    internal class ZhDisplayNameAttribute : DisplayNameAttribute
    {
        public ZhDisplayNameAttribute(string name)
            : base(Caption(name))
        {
        }

        private static string Caption(string name)
        {
            var property = typeof(Properties.Resources).GetProperty(name);
            return property != null ? (string)property.GetValue(null, null) : name;
        }
    }
}
