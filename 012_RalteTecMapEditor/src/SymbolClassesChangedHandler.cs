namespace RalteTec.MapEditor
{
    public delegate void SymbolClassesChangedHandler(object sender, System.EventArgs e);
}
