namespace RalteTec.MapEditor
{
    public class ModifyLayername
    {
        public ModifyLayername(RalteTec.GISControl.MapControl mapcontrol)
        {
        }
        public void ShowDialog()
        {
        }
    }
}
