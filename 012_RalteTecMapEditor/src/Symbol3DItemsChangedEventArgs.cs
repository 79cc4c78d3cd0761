/*
 * Event data for a change to a list of Symbol3D items: the constructor stores a flag, a SymbolType
 * and the item list, and read-only properties hand them back unchanged.
 */
using RalteTec.GeoMap;
using System.Collections.Generic;

namespace RalteTec.MapEditor
{
    public class Symbol3DItemsChangedEventArgs : System.EventArgs
    {
        //事件 当前处于编辑状态（true）,false新建对象
        private bool flag;
        //记录列表里的symbol3d是新建的列表图层的还是列表图层下某个类型的图层
        private SymbolType type;
        //列表需要发生变化的类型值集合
        private List<Symbol3D> items;

        /// <summary>
        /// No argument is checked, so a null list is kept as null.
        /// </summary>
        public Symbol3DItemsChangedEventArgs(bool flag, SymbolType type, List<Symbol3D>items)
        {
            this.flag = flag;
            this.type = type;
            this.items = items;
        }
        public bool Flag
        {
            get
            {
                return this.flag;
            }
        }
        public SymbolType Type
        {
            get
            {
                return this.type;
            }
        }

        /// <summary>
        /// Returns the same list instance the raiser passed in, so changes made by either side show
        /// through to the other.
        /// </summary>
        public List<Symbol3D> Items
        {
            get
            {
                return this.items;
            }
        }
    }
}
