// Stand-in for the host's plug-in contract: a named run of items shown side by side.
namespace RalteTec.PluginEngine
{
    public class ButtonGroup : Item
    {
        public ButtonGroup(string name, IItem[] items)
        {
            Key = name;
            Items = items;
        }

        public ButtonGroup(string name, IItem[] items, bool group)
            : this(name, items)
        {
            Group = group;
        }

        public IItem[] Items { get; set; }
    }
}
