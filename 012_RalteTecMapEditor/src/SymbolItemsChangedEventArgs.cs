/*
 * Event data carrying a flag, a SymbolGeomType and a Symbol list. All three are set once in the
 * constructor and exposed through read-only properties.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.XtraNavBar;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号化的事件参数
    /// </summary>
    public class SymbolItemsChangedEventArgs : EventArgs
    {
        private bool flag;
        private SymbolGeomType type;
        private List<Symbol> items;

        public SymbolItemsChangedEventArgs(bool flag, SymbolGeomType type, List<Symbol> items)
        {
            this.flag = flag;
            this.type = type;
            this.items = items;
        }

        /// <summary>
        /// 标志
        /// </summary>
        public bool Flag
        {
            get { return this.flag; }
        }

        public SymbolGeomType Type
        {
            get { return this.type; }
        }

        /// <summary>
        /// Returns the same list instance passed to the constructor. Changes a handler makes to it
        /// are seen by the sender and by any later handler.
        /// </summary>
        public List<Symbol> Items
        {
            get { return this.items; }
        }
    }
}
