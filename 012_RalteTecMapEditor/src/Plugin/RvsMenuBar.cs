/*
 * Supplies the vector menu as a fixed list of eight command items, each named by the full type
 * name of its command class. The constructor fills the list once and IItems returns it as a new
 * array. Caption adds the "(&V)" mnemonic to the localized title. A null AttachContentsViewKey
 * leaves the menu unbound to any view.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class RvsMenuBar : RalteTec.PluginEngine.IMenuBar
    {
        private List<IItem> itemList;

        public RvsMenuBar()
        {
            this.itemList = new List<IItem>();
            // The order here is the menu order. Three entries pass true as a second argument to
            // Item.
            this.itemList.AddRange(
                new IItem[]{
                    new Item(typeof(RvsSetOppositeToolCommand).ToString()),
                    new Item(typeof(IArvsToolCommand).ToString(),true),
                    new Item(typeof(AutoRvsToolCommand).ToString()),
                    new Item(typeof(HeightTakeValueToolCommand).ToString()),
                    new Item(typeof(IArvsConnerToolCommand).ToString(),true),
                    new Item(typeof(IArvsOutToolCommand).ToString()),
                    new Item(typeof(IArvsMidToolCommand).ToString()),
                    new Item(typeof(RvsValueSetCommand).ToString(),true)
                }
            );
        }

        #region IMenuBar 成员

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Vector + "(&V)"; }
        }

        /// <summary>
        /// 菜单项列表
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }

                return itemList.ToArray();
            }
        }

        public string AttachContentsViewKey
        {
            get { return null; }
        }

        #endregion

        #region IPlugin 成员

        public string Name
        {
            // Returns an empty name rather than null.
            get { return ""; }
        }

        #endregion
    }
}
