/*
 * Declares the usual status bar. It holds four elements named by the full names of their types:
 * blank, progress, position and ratio, in that order. The bar is tied to the map view.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class StatusBarUsual : IStatusBar
    {
        #region IStatusBar接口实现
        public StatusBarUsual()
        {
            itemList = new List<IItem>();

            // Position and ratio pass true as the second argument; blank and progress do not.
            itemList.AddRange(new IItem[]
                                  {
                                      new Item(typeof(SBlank).ToString()),
                                      new Item(typeof(SProgress).ToString()),
                                      new Item(typeof(SPosition).ToString(), true),
                                      new Item(typeof(SRatio).ToString(), true),
                                  });
        }
        #endregion
        #region ImenuBar接口实现
        public string Caption
        {
            get { return Resources.String_StatusBar; }
        }

        public string Name
        {
            get { return ""; }
        }
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                    return null;
                return itemList.ToArray();
            }
        }
        public string AttachContentsViewKey
        {
            // Keyed by MapView's full type name, which links this bar to that contents view.
            get { return typeof(MapView).ToString(); }
        }
        public bool IsDefaultStatusBar
        {
            // Returns false, so this bar is not marked as the default status bar.
            get { return false; }
        }
        #endregion
        #region 变量声明

        private List<IItem> itemList;

        #endregion
    }
}
