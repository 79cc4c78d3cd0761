// Stand-in for the GIS SDK's hot key.
namespace RalteTec.GISControl
{
    public class HotKey
    {
        public string FuncName { get; set; }
        public string GroupName { get; set; }
        public System.Windows.Forms.Keys Key { get; set; }
        public System.Windows.Forms.Keys Modifiers1 { get; set; }
        public System.Windows.Forms.Keys Modifiers2 { get; set; }
    }
}
