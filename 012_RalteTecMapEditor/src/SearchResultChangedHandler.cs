namespace RalteTec.MapEditor
{
    public delegate void SearchResultChangedHandler(object sender, RalteTec.MapEditor.SearchResultChangedEventArgs e);
}
