/*
 * Describes the Tools menu for the plugin engine as a fixed, ordered list of items, where each
 * plain Item is built from a command type's full name and four groups are nested as SubItems. The
 * list is built once in the constructor and not changed afterwards. Callers read it through
 * IItems, which hands out a fresh array, or by position through GetItem, whose positions follow
 * the order of the initializer below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 菜单按钮
    /// </summary>
    public class ToolsMenuBar : IMenuBar
    {
        /// <summary>
        /// 所有按钮的列表
        /// </summary>
        private List<IItem> itemList;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ToolsMenuBar()
        {
            // Projection-transformation group; each Item receives typeof(...).ToString(), the full
            // type name, so renaming or moving a command class changes the string the menu
            // carries.
            List<IItem> subItemList1 = new List<IItem>();
            subItemList1.AddRange(new Item[] { 
                new Item(typeof(SimplePntProjectCalss).ToString()), 
                new Item(typeof(MutiClsProjectClass).ToString()),
                new Item(typeof(ElpTransCommand).ToString())});


            // Rule-check group; the list numbers do not follow menu order, since list 3 is
            // attached before list 2 in itemList.
            List<IItem> subItemList2 = new List<IItem>();
            subItemList2.AddRange(new Item[] { 
                new Item(typeof(CheckAttRule).ToString()),
                new Item(typeof(CheckTopoRule).ToString()),
                new Item(typeof(CheckRelRule).ToString()),
                new Item(typeof(CheckConnectRule).ToString()) 
            });


            // Map-frame group, attached under String_MapFrame.
            List<IItem> subItemList3 = new List<IItem>();
            subItemList3.AddRange(new Item[] { 
                new Item(typeof(MapFrameBasicCommand).ToString()),
                new Item(typeof(MapFrameStandardCommand).ToString()),
                new Item(typeof(MapFrameCustomCommand).ToString()),
                new Item(typeof(MapFrameGridCommand).ToString()) 
            });

            // Attribute-tool group, attached under String_AttributeTool.
            List<IItem> subItemList4 = new List<IItem>();
            subItemList4.AddRange(new Item[] { 
                new Item(typeof(CommandAttributeCombine).ToString()),
                new Item(typeof(CommandAttributeConnect).ToString()),
                new Item(typeof(CommandAttributeSummary).ToString()) 
            });

            // Top-level order: ten entries, four of them submenus built from the lists above.
            itemList = new List<IItem>();
            itemList.AddRange(new IItem[] {
                new Item(typeof(EditToolBoxCommand).ToString()),
                new Item(typeof(MapFrmNoCommand).ToString(),true),
                new Item(typeof(GeoCheckCommand).ToString()),
                new SubItem(Properties.Resources.String_ProjectTransformation, subItemList1.ToArray()),
                new SubItem(Properties.Resources.String_MapFrame, subItemList3.ToArray()),
                // 规则检查
                new SubItem(Properties.Resources.String_RuleCheck, subItemList2.ToArray(),"",true), 
                new Item(typeof(CommandGeoInfoCheck).ToString()),
                new Item(typeof(CommandAttributeCheck).ToString()),
                new SubItem(Properties.Resources.String_AttributeTool, subItemList4.ToArray(),"",true),
                new Item(typeof(CheckOutputCommand).ToString(),true),
                
            });

        }

        #region IMenuBar Members

        /// <summary>
        /// 菜单栏名称"工具(&T)"
        /// </summary>
        public string Caption
        {
            // The "&" in "(&T)" marks T as the menu access key, following the standard WinForms
            // mnemonic convention.
            get { return Plugin.Properties.Resources.String_Tool + "(&T)"; }
        }

        /// <summary>
        /// 菜单栏按钮列表
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                // The constructor always assigns itemList, so this null branch is not reached in
                // the shown code.
                if (itemList == null)
                {
                    return null;
                }
                // ToArray returns a new array, so callers cannot reorder or replace entries in the
                // internal list.
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// 返回AttachContentsViewKey属性的值
        /// </summary>
        public string AttachContentsViewKey
        {
            // No content view is attached to this menu.
            get { return null; }
        }

        #endregion

        #region IPlugin Members
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            // ToString is not overridden here, so Name is the full type name
            // RalteTec.MapEditor.Plugin.ToolsMenuBar.
            get { return this.ToString(); }
        }
        #endregion


        /// <summary>
        /// 得到菜单项
        /// </summary>
        /// <param name="pos">指定菜单索引值</param>
        /// <returns></returns>
        public IItem GetItem(int pos)
        {
            // A position at or past the count yields null; with the ten top-level entries,
            // GetItem(9) is the output command and GetItem(10) is null.
            if (itemList == null || itemList.Count <= pos)
            {
                return null;
            }
            return itemList[pos];
        }
    }
}
