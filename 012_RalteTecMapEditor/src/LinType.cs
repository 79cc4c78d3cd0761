namespace RalteTec.MapEditor
{
    public enum LinType
    {
        Default,
        Rectangle,
        CircleCenter,
        Bezier,
        Random,
        LinkNode,
        ArcCenter,
        Ellipse,
        Paralle,
        ArcThreePnt,
        CircumCircle,
        Double,
        InscribedCircle,
        VerLine,
        VertRectangle,
    }
}
