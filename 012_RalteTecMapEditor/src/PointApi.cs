namespace RalteTec.MapEditor
{
    public class PointApi
    {
        public int x { get; set; }
        public int y { get; set; }
    }
}
