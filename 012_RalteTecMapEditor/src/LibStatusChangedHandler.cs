namespace RalteTec.MapEditor
{
    public delegate void LibStatusChangedHandler(object sender, RalteTec.MapEditor.LibStatusChangedEventArgs e);
}
