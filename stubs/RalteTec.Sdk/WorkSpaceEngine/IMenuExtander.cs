// Stand-in for the host's workspace engine contract: the context menu of one kind of tree item, which plug-ins extend.
namespace RalteTec.WorkSpaceEngine
{
    public interface IMenuExtander
    {
        /// <summary>Inserts an entry at a position (past the end appends); returns its index.</summary>
        int InsertItem(IMenuItem item, int pos);
        bool RemoveItem(IMenuItem item);
        IMenuItem[] GetItems();
    }
}
