namespace RalteTec.MapEditor
{
    public delegate void SymbolItemsChangedHandler(object sender, RalteTec.MapEditor.SymbolItemsChangedEventArgs e);
}
