namespace RalteTec.MapEditor
{
    public class ViewAttribute
    {
        public ViewAttribute(RalteTec.GeoDataBase.IVectorCls currentCls)
        {
        }
        public void ShowDialog()
        {
        }
    }
}
