namespace RalteTec.MapEditor
{
    public class AddItemForm : DevExpress.XtraEditors.XtraForm
    {
        public AddItemForm(RalteTec.PluginEngine.IApplication hook, System.Collections.Generic.List<string> list)
        {
        }
        public System.Collections.Generic.List<string> GetNewCommands()
        {
            return default;
        }
    }
}
