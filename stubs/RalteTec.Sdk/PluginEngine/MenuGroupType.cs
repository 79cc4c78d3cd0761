// Stand-in for the GIS SDK's menu group type.
namespace RalteTec.PluginEngine
{
    public enum MenuGroupType
    {
        RibbonPageGroup,
        RibbonPage,
    }
}
