namespace RalteTec.MapEditor
{
    public delegate void SymbolInfoChangedHandle();
}
