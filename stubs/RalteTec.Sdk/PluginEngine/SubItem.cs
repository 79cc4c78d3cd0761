// Stand-in for the host's plug-in contract: a drop-down entry holding its own items.
namespace RalteTec.PluginEngine
{
    public class SubItem : Item
    {
        public SubItem()
        {
        }

        public SubItem(string caption, IItem[] items)
        {
            Caption = caption;
            Items = items;
        }

        public SubItem(string caption, IItem[] items, string key)
            : this(caption, items)
        {
            Key = key;
        }

        public SubItem(string caption, IItem[] items, string key, bool group)
            : this(caption, items, key)
        {
            Group = group;
        }

        public SubItem(string caption, IItem[] items, string key, bool group, bool showLargeImage)
            : this(caption, items, key, group)
        {
            ShowLargeImage = showLargeImage;
        }

        public string Caption { get; set; }
        public IItem[] Items { get; set; }
    }
}
