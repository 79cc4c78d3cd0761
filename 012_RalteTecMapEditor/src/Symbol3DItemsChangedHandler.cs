namespace RalteTec.MapEditor
{
    public delegate void Symbol3DItemsChangedHandler(object sender, RalteTec.MapEditor.Symbol3DItemsChangedEventArgs e);
}
