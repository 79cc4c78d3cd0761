namespace RalteTec.MapEditor
{
    public static class SetSDotFormEx
    {
        public static void CloseForm()
        {
        }
        public static SetSDotForm ShowForm(RalteTec.GISControl.MapControl mapCtrl, SymbolEditForm source)
        {
            return default;
        }
    }
}
