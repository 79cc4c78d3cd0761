// Stand-in for the host's plug-in contract: one entry of an IEditCombobox.
namespace RalteTec.PluginEngine
{
    public class ComboBoxItem
    {
        public string text;
        public string value;

        public ComboBoxItem(string text, string value)
        {
            this.text = text;
            this.value = value;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
