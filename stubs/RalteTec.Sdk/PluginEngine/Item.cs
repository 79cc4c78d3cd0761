// Stand-in for the host's plug-in contract: a bar entry; Group starts a new group, with a separator before it.
namespace RalteTec.PluginEngine
{
    public class Item : IItem
    {
        public Item()
        {
        }

        public Item(string key)
        {
            Key = key;
        }

        public Item(string key, bool group)
            : this(key)
        {
            Group = group;
        }

        public Item(string key, bool group, bool showLargeImage)
            : this(key, group)
        {
            ShowLargeImage = showLargeImage;
        }

        public string Key { get; set; }
        public bool Group { get; set; }
        public bool ShowLargeImage { get; set; }
    }
}
