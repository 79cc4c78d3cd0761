// Stand-in for the host's plug-in contract: an editable combo box on a tool bar.
namespace RalteTec.PluginEngine
{
    public interface IEditCombobox : IPlugin
    {
        string Category { get; }
        string Message { get; }
        string Tooltip { get; }
        bool Enabled { get; }
        int Width { get; }
        int DropDownRows { get; }
        bool Editable { get; }
        bool IsDropDown { get; }
        ComboBoxItem[] Items { get; }
        object Value { get; }
        void EditValueChanged(object value);
    }
}
