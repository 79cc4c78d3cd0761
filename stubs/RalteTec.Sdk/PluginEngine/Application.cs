// Stand-in for the host's plug-in contract: how the host lays out its commands.
namespace RalteTec.PluginEngine
{
    public static class Application
    {
        /// <summary>The host shows classic menus and tool bars.</summary>
        public static bool IsRibbon
        {
            get { return false; }
        }
    }
}
