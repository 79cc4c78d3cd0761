namespace RalteTec.MapEditor
{
    public enum DealResult
    {
        CONTINUE,
        CANCEL,
    }
}
