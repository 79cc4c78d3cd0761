namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图形参数控件中的参数改变
    /// </summary>
    public delegate void GeoInfoChangedEventHandler(object sender, System.EventArgs e);
}
