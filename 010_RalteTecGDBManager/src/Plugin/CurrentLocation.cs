using DevExpress.XtraTreeList.Nodes;
using RalteTec.UI.Controls;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin.Properties;
using RalteTec.GeoMap;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.GDBManager.Plugin
{
    internal class CurrentLocation : IEditCombobox,IPlugin
    {
        #region 成员
        /// <summary>
        /// Mirror of the combo box contents with the most recent entry at index 0; each insertion
        /// first removes one case-insensitive match so the entry is not listed twice.
        /// </summary>
        private List<ComboBoxItem> itemList = new List<ComboBoxItem>();
        IApplication app;
        /// <summary>
        /// Static, so it is shared by every instance; while false, EditValueChanged returns without
        /// touching the history or the tree.
        /// </summary>
        private static bool manualInput = true;
        public static bool ManualInput
        {
            get { return CurrentLocation.manualInput; }
            set { CurrentLocation.manualInput = value; }
        }
        #endregion

        #region IEditCombobox 成员

        public string Caption
        {
            get { return Resources.String_CurrLocation; }
        }

        public string Category
        {
            get { return Resources.String_Standard; }
        }

        public int DropDownRows
        {
            get { return 8; }
        }

        public bool Editable
        {
            get { return true; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool IsDropDown
        {
            get { return true; }
        }

        public ComboBoxItem[] Items
        {
            get { return itemList.ToArray(); }
        }

        public string Message
        {
            get { return ""; }
        }

        public string Name
        {
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get { return Resources.String_CurrLocation + Resources.String_SelectInputtedPath; }
        }

        public object Value
        {
            get { return null; }
        }

        public int Width
        {
            get { return 388; }
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            if (app != null)
            {
                // Without these subscriptions the history is neither loaded nor saved; with a null
                // hook the plugin does nothing, since EditValueChanged also checks app.
                app.ApplicationLoadedEvent += new ApplicationLoadedHandler(app_ApplicationLoadedEvent);
                app.ApplicationClosingEvent += new ApplicationClosingHandler(app_ApplicationClosingEvent);
            }
        }

        public void EditValueChanged(object value)
        {
            if (app != null && manualInput)
            {
                string path = value as string;
                //先检查是否已经有了
                foreach (ComboBoxItem item in itemList)
                {
                    if (string.Compare(item.value as string, path, true) == 0)
                    {
                        itemList.Remove(item);
                        app.PluginContainer.RemoveComboBoxItem(this, path);
                        break;
                    }
                }

                //填入记录
                ComboBoxItem newItem = new ComboBoxItem(path, path);
                // The re-added entry goes to the front, so choosing an existing path moves it to
                // the top instead of duplicating it.
                itemList.Insert(0, newItem);
                app.PluginContainer.AddComboBoxItem(this, newItem);
                //接下来操作定位文件夹
                if (path.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                {
                    path = path.Substring(7);
                    //GDBP://某数据库连接--具体的存储/要素类型/
                    string[] split = path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                    if (split != null && split.Length > 0)
                    {
                        //获取空间数据库连接路径
                        string connPath = split[0];
                        // Only the text after the first @ names the connection node, so "u@srv"
                        // looks up "srv"; without an @ the whole segment is used.
                        string name = "";
                        //如果连接路径中包含@
                        if (connPath.Contains("@"))
                        {
                            //则取@后面一部分
                            name = connPath.Substring(connPath.IndexOf("@") + 1);
                        }
                        else
                        {
                            name = connPath;
                        }
                        IDockWindow dw = null;
                        // The catalog window is looked up by its type's full name; if it is
                        // missing or of another type, nothing is located.
                        app.PluginContainer.DockWindows.TryGetValue(typeof(DWGDBCatalog).ToString(), out dw);
                        if (dw is DWGDBCatalog)
                        {
                            GDBCatalog ws = ((DWGDBCatalog)dw).Catalog;
                            // Walks the tree one level at a time from the root: connection,
                            // split[1], a fixed spatial-data node, a type node built from
                            // split[2], split[3], an optional type node from split[4], then
                            // split[5].
                            TreeListNode node = ws.GetTrNodeByName(null, name);
                            // The walk stops at whatever depth the path reaches, so a shorter path
                            // selects a shallower node, while a failed lookup at any level leaves
                            // node null.
                            if (node != null && split.Length > 1)
                            {
                                node = ws.GetTrNodeByName(node, split[1]);
                                if (node != null && split.Length > 2)
                                {
                                    node = ws.GetTrNodeByName(node, Resources.String_SpatialData);
                                    if (node != null)
                                    {
                                        // split[2] is not a node name itself; it is converted to
                                        // the label used for that type's node before the lookup.
                                        string type = LanguageConvert.XClsTypeConvert(WorkSpaceTree.GetTypeFromClsTypeStr(split[2]));
                                        node = ws.GetTrNodeByName(node, type);
                                        if (node != null && split.Length > 3)
                                        {
                                            node = ws.GetTrNodeByName(node, split[3]);
                                            if (node != null && split.Length > 4)
                                            {
                                                string type1 = split[4];
                                                // For "ras" (any case) the type-node step is skipped
                                                // and split[5] is searched directly under the
                                                // split[3] node.
                                                if (string.Compare(type1, "ras", true) != 0)
                                                {
                                                    type = LanguageConvert.XClsTypeConvert(WorkSpaceTree.GetTypeFromClsTypeStr(type1));
                                                    node = ws.GetTrNodeByName(node, type);
                                                }
                                                if (node != null && split.Length > 5)
                                                    node = ws.GetTrNodeByName(node, split[5]);
                                            }
                                        }
                                    }
                                }
                            }
                            // The deepest node reached is located only if no lookup along the way
                            // failed.
                            if(node!=null)
                                ((DWGDBCatalog)dw).Catalog.LocateToTrNode(node);
                        }
                    }
                }
            }
        }

        void app_ApplicationLoadedEvent()
        {
            #region 添加当前最近几次打开的文件夹名称
            string fileNames = ConfigurationManager.AppSettings["GDBCatalogLocations"];
            if (!string.IsNullOrEmpty(fileNames))
            {
                // The stored format is entries joined by '|'; empty segments are dropped.
                string[] files = fileNames.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (files != null && files.Length > 0)
                {
                    foreach (string file in files)
                    {
                        foreach (ComboBoxItem item in itemList)
                        {
                            if (string.Compare(item.value as string, file, true) == 0)
                            {
                                itemList.Remove(item);
                                app.PluginContainer.RemoveComboBoxItem(this, file);
                                break;
                            }
                        }
                        ComboBoxItem newItem = new ComboBoxItem(file, file);
                        // Each stored entry goes to the front, so the list ends up in the reverse
                        // of the stored order.
                        itemList.Insert(0, newItem);
                        app.PluginContainer.AddComboBoxItem(this, newItem);
                    }
                }
            }
            #endregion
        }

        void app_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            #region 保存当前最近几次打开的文件夹名称
            if (itemList != null)
            {
                string files = "";
                string file;
                foreach (ComboBoxItem item in itemList)
                {
                    file = item.value as string;
                    if (!string.IsNullOrEmpty(file))
                    {
                        // Joins non-empty values with '|' and no trailing separator, for example
                        // ["a", "b"] gives "a|b", and an empty list gives "".
                        files = files + (files != "" ? "|" : "") + file;
                    }
                }
                // Written even when empty, so an empty history also empties the setting.
                GlobalFunctions.SetAppSetting("GDBCatalogLocations", files);
            }
            #endregion
        }

        #endregion
    }
}
