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
            foreach (XElement item in XDocument.Load(path).Root.Elements("HotKey"))
                keys[(string)item.Attribute("Command")] = (string)item.Attribute("Key");
            return true;
        }

        public bool Save(string path)
        {
            var root = new XElement("HotKeyConfig");
            foreach (var pair in keys)
                root.Add(new XElement("HotKey", new XAttribute("Command", pair.Key), new XAttribute("Key", pair.Value ?? "")));
            new XDocument(root).Save(path);
            return true;
        }
        public void Append(HotKey hotkey)
        {
        }
        public bool Get(ref HotKey hotkey)
        {
            return default;
        }
        public int Update(HotKey hotkey)
        {
            return default;
        }
    }
}
