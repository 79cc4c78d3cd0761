/*
 * Supplies the bookmark menu to the plugin engine: a fixed name, a caption with B as its access
 * key, no attached contents view, and three items built from the full type names of
 * CmdBookMarkAdd, CmdBookMarkAdd2 and CmdBookMarkManage, the last with an extra true flag.
 */
using System.Collections.Generic;
using System.Linq;

using RalteTec.PluginEngine;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 书签菜单条
    /// </summary>
    public class BookMarkMenuBar : IMenuBar
    {
        private List<IItem> itemList;
        public BookMarkMenuBar()
        {
            itemList = new List<IItem>();
            itemList.AddRange(new IItem[]{
                new Item(typeof(CmdBookMarkAdd).ToString()),
                new Item(typeof(CmdBookMarkAdd2).ToString()),
                new Item(typeof(CmdBookMarkManage).ToString(), true)
            });
        }

        #region IMenuBar Members

        public string AttachContentsViewKey
        {
            get { return null; }
        }

        #endregion

        #region IBar Members

        public string Caption
        {
            get { return Properties.Resources.String_BookMark + "(&B)"; }
        }

        public RalteTec.PluginEngine.IItem[] IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }
                // A new array is returned on each call, so edits to it never reach itemList.
                return itemList.ToArray();
            }
        }

        public string Name
        {
            get { return "MenuBarBookMark"; }
        }

        #endregion
    }

   
}
