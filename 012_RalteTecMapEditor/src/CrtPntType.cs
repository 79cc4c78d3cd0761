namespace RalteTec.MapEditor
{
    public enum CrtPntType
    {
        PntDefault,
        AnnDefault,
        PntByLine,
        PntParam,
        PntMulti,
        AnnParam,
        AnnKeyBoard,
        AnnImage,
        AnnLayout,
    }
}
