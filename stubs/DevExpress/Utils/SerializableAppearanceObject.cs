// Stands in for DevExpress.Utils.SerializableAppearanceObject on WinForms.
namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
