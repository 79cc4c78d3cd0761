/*
 * Defines the data-edit ribbon page and three ribbon groups that attach to it. Every entry names a
 * command by the full type-name string of its command class. The page reports its own runtime type
 * name as Name, and each group here returns typeof(DataEditPage).ToString() as PageKey. Those two
 * strings are equal, and that equality is what links the groups to this page. Each group builds
 * its item tree once, in its constructor, into a private list, and IItems hands out a fresh array
 * copy on every read. Captions come from the plugin's resource strings.
 */
using RalteTec.PluginEngine;
using System.Collections.Generic;
using RalteTec.MapEditor.Plugin.Properties;


namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 数据编辑
    /// </summary>
    [RalteTec.PluginEngine.RibbonPageExport(MenuGroupType.RibbonPage, "")]
    public class DataEditPage : IRibbonPage
    {
        #region IRibbonPage 成员

        /// <summary>
        /// The key is the full namespace-qualified name of the RibbonPageCategoryEdit type, so
        /// renaming or moving that class changes this string.
        /// </summary>
        public string CategoryKey
        {
            get
            {
                return typeof(RibbonPageCategoryEdit).ToString();
            }

        }

        /// <summary>
        /// GetType() gives the runtime type, so a subclass would report its own name. For this
        /// class the value equals typeof(DataEditPage).ToString(), which is the PageKey every group
        /// in this file returns.
        /// </summary>
        public string Name
        {
            get
            {
                return this.GetType().ToString();
            }

        }

        public string Text
        {
            get
            {
                return Resources.String_DataEdit;
            }
        }

        /// <summary>
        /// Reports false on every read; there is no setter or state behind it.
        /// </summary>
        public bool Selected
        {
            get
            {
                return false;
            }
        }

        #endregion 
    }



    //添加Ribbon数据编辑下的分组菜单
    /// <summary>
    /// 几何编辑的输入分组
    /// </summary>
    [RalteTec.PluginEngine.RibbonPageGroupExport(MenuGroupType.RibbonPageGroup, "")]
    public class RibbonPageGroupElement : IRibbonPageGroup
    {
        /// <summary>
        /// Top-level items of this group. They are filled once in the constructor and afterwards
        /// only read, through IItems.
        /// </summary>
        private List<IItem> itemList;

        /// <summary>
        /// Builds two nested lists, of five and four entries, and wraps each in a ButtonGroup
        /// placed after a leading GDSelect item.
        /// </summary>
        public RibbonPageGroupElement()
        {
            List<IItem> _itemListOne = new List<IItem>();
            _itemListOne.AddRange(new IItem[] { 

                new RalteTec.PluginEngine.Item(typeof(AddPnt).ToString()),
                new RalteTec.PluginEngine.Item(typeof(AddRandomLine).ToString()),
                new RalteTec.PluginEngine.Item(typeof(AddRectangleLine).ToString()),
                new RalteTec.PluginEngine.Item(typeof(AddArcLine).ToString()),
                new RalteTec.PluginEngine.Item(typeof(AddCircleLine).ToString())

             });

            List<IItem> _itemListTwo = new List<IItem>();
            _itemListTwo.AddRange(new IItem[] { 

                new RalteTec.PluginEngine.Item(typeof(AddRandomReg).ToString()), 
                new RalteTec.PluginEngine.Item(typeof(AddRectangleReg).ToString()),
                new RalteTec.PluginEngine.Item(typeof(AddCircleReg).ToString()), 
                new RalteTec.PluginEngine.Item(typeof(AddAnn).ToString())
             });
            itemList = new List<IItem>();
            // IItems returns entries in this array order: the GDSelect item, passed false and true
            // as extra arguments, then the button groups keyed "Edit1" and "Edit2". The next group
            // in this file reuses the same two keys.
            this.itemList.AddRange(new IItem[] {
                new RalteTec.PluginEngine.Item(typeof(GDSelect).ToString(),false,true), 
                new RalteTec.PluginEngine.ButtonGroup("Edit1",_itemListOne.ToArray()),
                new RalteTec.PluginEngine.ButtonGroup("Edit2",_itemListTwo.ToArray())
            });

        }

        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// ToArray copies the list, so a caller that changes the returned array does not alter
        /// itemList. The null branch runs only if itemList is unassigned, and the constructor
        /// always assigns it.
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

        public string Name
        {
            get
            {
                return this.GetType().ToString();
            }
        }

        /// <summary>
        /// This string equals DataEditPage.Name, so renaming DataEditPage changes both sides
        /// together.
        /// </summary>
        public string PageKey
        {
            get
            {
                return typeof(DataEditPage).ToString();
            }
        }

        public bool ShowCaptionButton
        {
            get
            {
                return false;
            }
        }

        public string Text
        {
            get
            {
                return Resources.String_Input;
            }
        }

        #endregion
    }

    //添加Ribbon数据编辑下的分组菜单
    /// <summary>
    /// 几何编辑的编辑分组
    /// </summary>
    [RalteTec.PluginEngine.RibbonPageGroupExport(MenuGroupType.RibbonPageGroup, "")]
    public class RibbonPageGroupLayoutEdit : IRibbonPageGroup
    {
        private List<IItem> itemList;

        /// <summary>
        /// Same layout as RibbonPageGroupElement: a leading EditGeomInfo item, then two button
        /// groups, here holding two and seven entries.
        /// </summary>
        public RibbonPageGroupLayoutEdit()
        {
            List<IItem> _itemListOne = new List<IItem>();

            _itemListOne.AddRange(new IItem[] {  
                new RalteTec.PluginEngine.Item(typeof(GDFontBar).ToString()),
                new RalteTec.PluginEngine.Item(typeof(GDFontSizeBar).ToString())
            });

            List<IItem> _itemListTwo = new List<IItem>();
            _itemListTwo.AddRange(new IItem[] {                
                new RalteTec.PluginEngine.Item(typeof(GDBoldFont).ToString()),
                new RalteTec.PluginEngine.Item(typeof(GDItalicFont).ToString()),
                new RalteTec.PluginEngine.Item(typeof(GDUnderlineFont).ToString()),
               
                new RalteTec.PluginEngine.Item(typeof(GDPntEditor).ToString()),
                new RalteTec.PluginEngine.Item(typeof(GDLinEditor).ToString()),
                new RalteTec.PluginEngine.Item(typeof(GDRegEditor).ToString()),
                new RalteTec.PluginEngine.Item(typeof(GDTextEditor).ToString())
             });
            itemList = new List<IItem>();
            // EditGeomInfo gets false and true, like GDSelect. Unlike the input group, the first
            // ButtonGroup here receives an extra true argument.
            this.itemList.AddRange(new IItem[] {
                new RalteTec.PluginEngine.Item(typeof(EditGeomInfo).ToString(),false,true), 
                new RalteTec.PluginEngine.ButtonGroup("Edit1",_itemListOne.ToArray(),true),
                new RalteTec.PluginEngine.ButtonGroup("Edit2",_itemListTwo.ToArray())

            });
        }

        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns a new copy of itemList on each read, or null only if the constructor had not
        /// assigned the list.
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

        public string Name
        {
            get
            {
                return this.GetType().ToString();
            }
        }

        public string PageKey
        {
            get
            {
                return typeof(DataEditPage).ToString();
            }
        }

        public bool ShowCaptionButton
        {
            get
            {
                return false;
            }
        }

        public string Text
        {
            get
            {
                return Resources.String_Edit;
            }
        }

        #endregion
    }

    /// <summary>
    /// 即显编辑的编辑分组
    /// </summary>
    [RalteTec.PluginEngine.RibbonPageGroupExport(MenuGroupType.RibbonPageGroup, "")]
    public class RibbonPageGroupQuickMapEdit : IRibbonPageGroup
    {
        private List<IItem> itemList;

        /// <summary>
        /// No nested groups: three flat items, each passed false and false explicitly rather than
        /// relying on the shorter constructor.
        /// </summary>
        public RibbonPageGroupQuickMapEdit()
        {
            itemList = new List<IItem>();
            this.itemList.AddRange(new IItem[] {
                new RalteTec.PluginEngine.Item(typeof(CmdRectQuickMap).ToString(),false,false), 
                new RalteTec.PluginEngine.Item(typeof(CmdPolygonQuickMap).ToString(),false,false),
                new RalteTec.PluginEngine.Item(typeof(CmdWholeRangeQuickMap).ToString(),false,false)

            });

        }

        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get
            {
                return string.Empty;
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
                return itemList.ToArray();
            }
        }

        public string Name
        {
            get
            {
                return this.GetType().ToString();
            }
        }

        /// <summary>
        /// Same page key as the other two groups, so all three groups attach to DataEditPage.
        /// </summary>
        public string PageKey
        {
            get
            {
                return typeof(DataEditPage).ToString();
            }
        }

        public bool ShowCaptionButton
        {
            get
            {
                return false;
            }
        }

        public string Text
        {
            get
            {
                return Resources.String_InstantMap;
            }
        }

        #endregion
    }
}
