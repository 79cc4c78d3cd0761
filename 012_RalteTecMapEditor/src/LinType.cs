namespace RalteTec.MapEditor
{
    public enum LinType
    {
        Random,
        Bezier,
        Double,
        ArcCenter,
        ArcThreePnt,
        Rectangle,
        Paralle,
        CircleCenter,
        InscribedCircle,
        CircumCircle,
        Ellipse,
        VerLine,
        VertRectangle,
        LinkNode,
        Default = Random,
    }
}
