/*
 * Defines two menu bars for the plugin engine. Each constructor fills a fixed-size array with
 * items whose keys are the full type names of command or view-control classes, and the array is
 * handed out unchanged through IItems alongside a fixed caption and name. Neither class holds any
 * other state.
 */
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;

namespace GMPrjPlugin
{
    public class GMPMenuBar : RalteTec.PluginEngine.IMenuBar
    {
        private RalteTec.PluginEngine.IItem[] items;
        public GMPMenuBar()
        {
            int index = 0;
            // The array length must equal the number of slots filled below: five here, so index
            // runs 0 to 4; adding an entry without enlarging the array throws
            // IndexOutOfRangeException.
            items = new RalteTec.PluginEngine.IItem[5];
            items[index] = new RalteTec.PluginEngine.Item();
            // The post-increment sets Key on the slot just created and only then advances index,
            // so each pair of lines fills exactly one slot.
            items[index++].Key = typeof(GMPCreateCommand).ToString();
            items[index] = new RalteTec.PluginEngine.Item();
            items[index++].Key = typeof(GMPOpenCommand).ToString();
            items[index] = new RalteTec.PluginEngine.Item();
            items[index++].Key = typeof(GMPSaveCommand).ToString();
            items[index] = new RalteTec.PluginEngine.Item();
            items[index++].Key = typeof(GMPSaveAsCommand).ToString();
            items[index] = new RalteTec.PluginEngine.Item();
            items[index++].Key = typeof(GMPCloseCommand).ToString();
        }
        public string AttachContentsViewKey
        {
            // An empty string, so no contents view key is given for this bar.
            get { return ""; }
        }

        public string Caption
        {
            get { return "项目"; }
        }

        public RalteTec.PluginEngine.IItem[] IItems
        {
            get { return items; }
        }

        public string Name
        {
            get { return "GMPMenuBar"; }
        }
    }

    public class GMLayoutMenuBar : RalteTec.PluginEngine.IMenuBar
    {
        private RalteTec.PluginEngine.IItem[] items;
        public GMLayoutMenuBar()
        {
            int index = 0;
            // Four slots, one per view-control type assigned below.
            items = new RalteTec.PluginEngine.IItem[4];
            items[index] = new RalteTec.PluginEngine.Item();
            items[index++].Key = typeof(GMSceneCtrl).ToString ();
            items[index] = new RalteTec.PluginEngine.Item();	
            items[index++].Key = typeof(GMGeoBaseMapCtrl).ToString ();
            items[index] = new RalteTec.PluginEngine.Item();
            items[index++].Key = typeof(GeoSectionMapCtrl).ToString ();
            items[index] = new RalteTec.PluginEngine.Item();
            items[index++].Key = typeof(GeoDrillMapCtrl).ToString ();
        }
       
        public string AttachContentsViewKey
        {
            get { return ""; }
        }
        public string Caption
        {
            get { return "视图布局"; }
        }
        public RalteTec.PluginEngine.IItem[] IItems
        {
            get { return items; }
        }
        public string Name
        {
            get {return "GMLayoutMenuBar";}
        }
    }
}
