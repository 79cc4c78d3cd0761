namespace RalteTec.MapEditor
{
    public delegate void PopuCommandFinishedHandler(object sender, RalteTec.MapEditor.PopuCommandFinishedEventArgs e);
}
