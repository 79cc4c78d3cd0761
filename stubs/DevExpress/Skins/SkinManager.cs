// Stands in for DevExpress.Skins.SkinManager on WinForms: the registry of skins (one plain look here).
namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();

        public SkinContainerCollection Skins { get; } = new SkinContainerCollection();
    }
}
