// Stand-in for the host's workspace engine: the ordered context-menu entries of one kind of tree item.
using System.Collections.Generic;

namespace RalteTec.WorkSpaceEngine
{
    internal class MenuExtander : IMenuExtander
    {
        private readonly List<IMenuItem> items = new List<IMenuItem>();

        public int InsertItem(IMenuItem item, int pos)
        {
            if (item == null)
                return -1;
            pos = pos < 0 ? 0 : pos > items.Count ? items.Count : pos;
            items.Insert(pos, item);
            return pos;
        }

        public bool RemoveItem(IMenuItem item)
        {
            return items.Remove(item);
        }

        public IMenuItem[] GetItems()
        {
            return items.ToArray();
        }
    }
}
