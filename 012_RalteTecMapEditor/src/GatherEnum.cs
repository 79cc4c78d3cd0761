namespace RalteTec.MapEditor
{
    public enum GatherEnum
    {
        Gather,
        Visible,
        UnVisible,
    }
}
