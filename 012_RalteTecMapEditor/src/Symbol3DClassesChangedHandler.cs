namespace RalteTec.MapEditor
{
    public delegate void Symbol3DClassesChangedHandler(object sender, System.EventArgs e);
}
