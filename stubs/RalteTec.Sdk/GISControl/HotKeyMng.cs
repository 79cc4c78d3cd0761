// Stand-in for the GIS SDK's hot-key table of a map view (key name -> command), loaded from and saved to XML.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace RalteTec.GISControl
{
    public class HotKeyMng
    {
        private readonly Dictionary<string, string> keys = new Dictionary<string, string>();

        public string this[string command]
        {
            get
            {
                string key;
                return keys.TryGetValue(command, out key) ? key : null;
            }
            set { keys[command] = value; }
        }

        public bool Load(string path)
        {
            if (!File.Exists(path))
                return false;
            keys.Clear();
            hotKeys.Clear();
            foreach (XElement item in XDocument.Load(path).Root.Elements("HotKey"))
            {
                if (item.Attribute("Group") != null)
                {
                    System.Windows.Forms.Keys key, mod1, mod2;
                    System.Enum.TryParse((string)item.Attribute("Key"), out key);
                    System.Enum.TryParse((string)item.Attribute("Modifiers1"), out mod1);
                    System.Enum.TryParse((string)item.Attribute("Modifiers2"), out mod2);
                    Append(new HotKey { GroupName = (string)item.Attribute("Group"), FuncName = (string)item.Attribute("Func"), Key = key, Modifiers1 = mod1, Modifiers2 = mod2 });
                }
                else
                    keys[(string)item.Attribute("Command")] = (string)item.Attribute("Key");
            }
            return true;
        }

        public bool Save(string path)
        {
            var root = new XElement("HotKeyConfig");
            foreach (var pair in keys)
                root.Add(new XElement("HotKey", new XAttribute("Command", pair.Key), new XAttribute("Key", pair.Value ?? "")));
            foreach (HotKey h in hotKeys)
                root.Add(new XElement("HotKey", new XAttribute("Group", h.GroupName ?? ""), new XAttribute("Func", h.FuncName ?? ""),
                    new XAttribute("Key", h.Key), new XAttribute("Modifiers1", h.Modifiers1), new XAttribute("Modifiers2", h.Modifiers2)));
            new XDocument(root).Save(path);
            return true;
        }
        // The hot keys of the editing functions, one per group and function name.
        private readonly List<HotKey> hotKeys = new List<HotKey>();

        private int IndexOf(HotKey hotkey)
        {
            return hotKeys.FindIndex(h => h.GroupName == hotkey.GroupName && h.FuncName == hotkey.FuncName);
        }

        /// <summary>Adds a hot key (replacing the one of the same group and function).</summary>
        public void Append(HotKey hotkey)
        {
            if (hotkey == null)
                return;
            int i = IndexOf(hotkey);
            var copy = new HotKey { GroupName = hotkey.GroupName, FuncName = hotkey.FuncName, Key = hotkey.Key, Modifiers1 = hotkey.Modifiers1, Modifiers2 = hotkey.Modifiers2 };
            if (i >= 0)
                hotKeys[i] = copy;
            else
                hotKeys.Add(copy);
        }
        /// <summary>Fills the keys of the hot key of that group and function; false when there is none.</summary>
        public bool Get(ref HotKey hotkey)
        {
            int i = hotkey != null ? IndexOf(hotkey) : -1;
            if (i < 0)
                return false;
            hotkey.Key = hotKeys[i].Key;
            hotkey.Modifiers1 = hotKeys[i].Modifiers1;
            hotkey.Modifiers2 = hotKeys[i].Modifiers2;
            return true;
        }
        /// <summary>Changes the keys of a stored hot key: 1, or 0 when there is none of that group and function.</summary>
        public int Update(HotKey hotkey)
        {
            if (hotkey == null || IndexOf(hotkey) < 0)
                return 0;
            Append(hotkey);
            return 1;
        }
    }
}
