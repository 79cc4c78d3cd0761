namespace RalteTec.MapEditor
{
    public delegate void LegendChangedHandler();
}
