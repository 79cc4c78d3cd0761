/*
 * Defines the settings menu for the plugin host. The constructor fills a fixed list of six command
 * items, each identified by the full type name of its command class. The host reads the items back
 * one at a time by position or all together as an array.
 */
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 系统选项菜单
    /// </summary>
    public class SetOptionMenuBar : IMenuBar
    {
        List<IItem> itemList;

        public SetOptionMenuBar()
        {
            this.itemList = new List<IItem>();

            // Each item is keyed by Type.ToString(), which is the namespace-qualified class name.
            // The order in this list is the order GetItem and IItems return.
            itemList.AddRange(new IItem[]{new Item(typeof(ReSetEnvir).ToString()),
                                          new Item(typeof(EditParam).ToString()),
                                          new Item(typeof(ViewCtrl).ToString()),
                                          new Item(typeof(SceneOption).ToString()),
                                          new Item(typeof(StyleLibManager).ToString(), true),
                                          new Item(typeof(SystemLibCommand).ToString())});
        }

        public string Caption
        {
            get
            {
                // In Windows Forms text, "&S" makes S the menu access key.
                return RalteTec.MapEditor.Plugin.Properties.Resources.String_Setting + @"(&S)";
            }
        }

        public IItem GetItem(int pos)
        {
            // A position at or past the end of the list gives null instead of an exception.
            if (itemList == null || itemList.Count <= pos)
                return null;

            return itemList[pos];
        }

        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                    return null;

                // ToArray builds a new array on each call, so changing the array does not change
                // the stored list.
                return itemList.ToArray();
            }
        }

        public string AttachContentsViewKey
        {
            get { return null; }
        }

        public string Name
        {
            get { return "Set"; }
        }
    }
}
