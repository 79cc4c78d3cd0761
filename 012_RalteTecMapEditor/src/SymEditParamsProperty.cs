namespace RalteTec.MapEditor
{
    public class SymEditParamsProperty
    {
        public SymEditParamsProperty(RalteTec.GeoMap.EditUtility.EditDefParam tag)
        {
        }
        public object editParam { get; set; }
    }
}
