/*
 * Defines the data management toolbar as a fixed, ordered set of eight command entries, each named
 * by the full type name of its command class. The list is built once in the constructor and handed
 * out through IItems, so constructor order is the order the entries appear. AttachContentsViewKey
 * ties the toolbar to the content view identified by CVContentView's type name.
 */
using RalteTec.GDBManager.Plugin.Properties;
using RalteTec.PluginEngine;
using System.Collections.Generic;

namespace RalteTec.GDBManager.Plugin
{
	/// <summary>
    /// 数据管理条。
	/// </summary>
    internal class GDBManagerToolBar : IToolBar
    {
        #region 成员变量

        /// <summary>
        /// Assigned only in the constructor and never replaced, so after construction it is not
        /// null.
        /// </summary>
        private List<IItem> itemList;

        #endregion

        #region 构造函数

        public GDBManagerToolBar()
        {
            itemList = new List<IItem>();
            // Entries use typeof(...).ToString(), which matches the Name each command class
            // reports, so the host can pair an entry with its command by string. UpOneLevel,
            // ViewTile and ActivateDWSearch are built with the extra true argument.
            itemList.AddRange(
                new IItem[] 
                {
                    // 当前位置
                    new Item(typeof(CurrentLocation).ToString()), 

                    // 上一级
                    new Item(typeof(UpOneLevel).ToString(), true),

                    // 平铺
                    new Item(typeof(ViewTile).ToString(), true), 

                    // 大图标
                    new Item(typeof(ViewLargeSize).ToString()),

                    // 小图标
                    new Item(typeof(ViewSmallSize).ToString()),

                    // 详细信息
                    new Item(typeof(ViewDetails).ToString()),

                    // 数据搜索
                    new Item(typeof(ActivateDWSearch).ToString(), true),

                    // 打开目录管理器
                    new Item(typeof(ActivateDWGDBCatalog).ToString())
                }
                );
        }

        #endregion 构造函数

        #region 属性

        public string AttachContentsViewKey
        {
            get 
            {
                // Uses the same full-type-name convention as the item keys.
                return typeof(CVContentView).ToString();
            }
        }

        /// <summary>
        /// 获取标题。
        /// </summary>
        public string Caption
        {
            get 
            {
                return Resources.String_DataManageToolBar;
            }
        }

        public IItem[] IItems
        {
            get 
            {
                if (itemList == null)
                {
                    return null;
                }
                // ToArray returns a fresh copy on each read, so callers cannot change the
                // toolbar's own list.
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// 获取实例名称。
        /// </summary>
        public string Name
        {
            get 
            {
                // Object.ToString is not overridden, so this is the full type name.
                return ToString();
            }
        }

        #endregion
    }
}
