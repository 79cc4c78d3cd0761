/*
 * Declares four ribbon tabs and the three button groups of the Start tab. Each page and group
 * names itself by its full type name through ToString. Each group's PageKey returns the Start
 * page's type name, which ties the groups to that tab. Buttons are Item, ButtonGroup or SubItem
 * entries that hold command type names as strings, not command instances. Each group fills its
 * list once in its constructor and hands out copies through IItems. Only the Start page reports
 * itself as selected.
 */
using RalteTec.PluginEngine;

namespace RalteTec.WorkSpace.Plugin
{
    /// <summary>
    /// 开始选择卡
    /// </summary>
    public class RibbonPageStart : IRibbonPage
    {
        #region IRibbonPage 成员

        /// <summary>
        /// 所属的目录名
        /// </summary>
        public string CategoryKey
        {
            // No category key is given for this page; the Tools, Settings and Analysis pages
            // return null in the same way.
            get { return null; }
        }

        /// <summary>
        /// 唯一的标识
        /// </summary>
        public string Name
        {
            // ToString is not overridden in this class, so this is the full type name, the same
            // string the groups return from PageKey.
            get { return ToString(); }
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        public string Text
        {
            get { return Properties.Resources.String_Start; }
        }

        /// <summary>
        /// 获取是否处于选中状态
        /// </summary>
        public bool Selected
        {
            // This is the only page that returns true; the other three pages return false.
            get { return true; }
        }

        #endregion
    }

    /// <summary>
    /// 文件按钮组
    /// </summary>
    public class RibbonPageGroupFile : IRibbonPageGroup
    {
        #region 变量

        /// <summary>
        /// Filled once in the constructor; the code shown never changes it afterwards.
        /// </summary>
        System.Collections.Generic.List<IItem> itemList;

        #endregion

        #region 构造函数

        public RibbonPageGroupFile()
        {
            itemList = new System.Collections.Generic.List<IItem>();

            // Create and Open are built with two extra arguments, false and true, which Save, Save
            // As and Close are built without.
            IItem[] groupItems = new IItem[]
            {
                new Item(typeof(RalteTec.WorkSpace.Plugin.CmdCreate).ToString(), false,true),
                new Item(typeof(RalteTec.WorkSpace.Plugin.CmdOpen).ToString(), false,true),
                new Item(typeof(RalteTec.WorkSpace.Plugin.CmdSave).ToString()),
                new Item(typeof(RalteTec.WorkSpace.Plugin.CmdSaveAs).ToString()),
                new Item(typeof(RalteTec.WorkSpace.Plugin.CmdClose).ToString())
            };
            // The array order is the order IItems returns, so reordering it changes the order of
            // the file buttons.
            itemList.AddRange(groupItems);
        }

        #endregion

        #region IRibbonPageGroup 成员

        /// <summary>
        /// 功能按钮的命令类名
        /// </summary>
        public string ClickKey
        {
            get { return ""; }
        }

        /// <summary>
        /// 功能按钮成员的集合
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                    return null;
                // ToArray returns a new array, so a caller that changes it leaves the group's own
                // list untouched.
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// 标识
        /// </summary>
        public string Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// 功能按钮组所属选项卡类名
        /// </summary>
        public string PageKey
        {
            // Equals the string RibbonPageStart.Name returns, because both come from that type's
            // name.
            get { return typeof(RibbonPageStart).ToString(); }
        }

        /// <summary>
        /// 显示按钮
        /// </summary>
        public bool ShowCaptionButton
        {
            get { return false; }
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        public string Text
        {
            get { return Properties.Resources.String_Document; }
        }

        #endregion
    }

    /// <summary>
    /// 常用按钮组
    /// </summary>
    public class RibbonPageGroupCommon : IRibbonPageGroup
    {
        #region 变量

        System.Collections.Generic.List<IItem> itemList;

        #endregion

        #region 构造函数

        public RibbonPageGroupCommon()
        {
            // Seven view commands, including CommandEagleEye; they are bundled into one
            // ButtonGroup below.
            IItem[] BtnViewOper = new IItem[]
            {
				new Item(typeof(ZoomIn).ToString()),
				new Item(typeof(ZoomOut).ToString()),
				new Item(typeof(MoveWindow).ToString()),
				new Item(typeof(Restore).ToString()),
				new Item(typeof(PreWindow).ToString()),
				new Item(typeof(OriginalDisplay).ToString()),
                new Item(typeof(CommandEagleEye).ToString())
            };

            // Four edit commands, bundled into a second ButtonGroup.
            IItem[] BtnEditOper = new IItem[]
            {
				new Item(typeof(Undo).ToString()),
				new Item(typeof(Redo).ToString()),
				new Item(typeof(ClearTool).ToString()),
				new Item(typeof(ScaleBar).ToString())
            };

            // Each ButtonGroup puts its array under a localized caption, so this group exposes two
            // entries instead of eleven separate buttons.
            ButtonGroup groupViewOper = new ButtonGroup(Properties.Resources.String_ViewOper, BtnViewOper);
            ButtonGroup groupEditOper = new ButtonGroup(Properties.Resources.String_EditOper, BtnEditOper);

            // The list is created after the arrays here; the order of the two Add calls sets the
            // order IItems returns.
            itemList = new System.Collections.Generic.List<IItem>();
            itemList.Add(groupViewOper);
            itemList.Add(groupEditOper);
        }

        #endregion

        #region IRibbonPageGroup 成员

        /// <summary>
        /// 功能按钮的命令类名
        /// </summary>
        public string ClickKey
        {
            get { return ""; }
        }

        /// <summary>
        /// 功能按钮成员的集合
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                    return null;
                // This is a copy, as in the file group, so changing it does not touch the stored
                // list.
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// 标识
        /// </summary>
        public string Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// 功能按钮组所属选项卡类名
        /// </summary>
        public string PageKey
        {
            // Also ties this group to the Start tab through RibbonPageStart's type name.
            get { return typeof(RibbonPageStart).ToString(); }
        }

        /// <summary>
        /// 显示按钮
        /// </summary>
        public bool ShowCaptionButton
        {
            get { return false; }
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        public string Text
        {
            get { return Properties.Resources.String_Map; }
        }

        #endregion
    }

    /// <summary>
    /// 打印按钮组
    /// </summary>
    public class RibbonPageGroupPrint : IRibbonPageGroup
    {
        #region 变量

        System.Collections.Generic.List<IItem> itemList;

        #endregion

        #region 构造函数

        public RibbonPageGroupPrint()
        {
            // Three printer commands that become the children of the first SubItem below.
            IItem[] groupItems = new IItem[]
            {
                new Item(typeof(RalteTec.WorkSpace.Plugin.HPPrint).ToString()),
                new Item(typeof(RalteTec.WorkSpace.Plugin.CanonPrint).ToString()),
                new Item(typeof(RalteTec.WorkSpace.Plugin.EpsonPrint).ToString())
            };

            // Two file output commands that become the children of the second SubItem.
            IItem[] groupItemsSub2 = new IItem[]
            {
                new Item(typeof(RalteTec.WorkSpace.Plugin.OutRasterFile).ToString()),
                new Item(typeof(RalteTec.WorkSpace.Plugin.OutEPSFile).ToString()),
            };

            itemList = new System.Collections.Generic.List<IItem>();

            // Five top-level entries: three plain commands, then two SubItem entries, each made of
            // a caption, its child array and a type name of its own.
            IItem[] items = new IItem[]
            {
                new Item(typeof(PrintSetting).ToString(), false,true),
                new Item(typeof(PrePrintView).ToString(), false,true),
                new Item(typeof(RalteTec.WorkSpace.Plugin.Print).ToString()),
                new SubItem(Properties.Resources.String_RasterPrint, groupItems, typeof(RasterPrintSubItem).ToString()),
                new SubItem(Properties.Resources.String_OutputFile, groupItemsSub2, typeof(OutputFileSubItem).ToString())
            };

            // The nested arrays are not added to the list directly; they reach the ribbon only
            // through their SubItem entries.
            itemList.AddRange(items);
        }

        #endregion

        #region IRibbonPageGroup 成员

        /// <summary>
        /// 功能按钮的命令类名
        /// </summary>
        public string ClickKey
        {
            get { return ""; }
        }

        /// <summary>
        /// 功能按钮成员的集合
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                    return null;
                // Returns a new array on each call, so callers cannot change the group's entries.
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// 标识
        /// </summary>
        public string Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// 功能按钮组所属选项卡类名
        /// </summary>
        public string PageKey
        {
            // Also points at the Start tab, so all three groups in this file share that page.
            get { return typeof(RibbonPageStart).ToString(); }
        }

        /// <summary>
        /// 显示按钮
        /// </summary>
        public bool ShowCaptionButton
        {
            get { return false; }
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        public string Text
        {
            get { return Properties.Resources.String_Print; }
        }

        #endregion
    }

    /// <summary>
    /// 工具选择卡
    /// </summary>
    public class RibbonPageTools : IRibbonPage
    {
        #region IRibbonPage 成员

        /// <summary>
        /// 所属的目录名
        /// </summary>
        public string CategoryKey
        {
            // Tools, Settings and Analysis only provide a name, a caption and an unselected state;
            // no group in this file names them in its PageKey.
            get { return null; }
        }

        /// <summary>
        /// 唯一的标识
        /// </summary>
        public string Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        public string Text
        {
            get { return Properties.Resources.String_Tool; }
        }

        /// <summary>
        /// 获取是否处于选中状态
        /// </summary>
        public bool Selected
        {
            // Not selected at start, because only the Start page returns true.
            get { return false; }
        }

        #endregion
    }

    /// <summary>
    /// 设置选项卡
    /// </summary>
    public class RibbonPageSettings : IRibbonPage
    {
        #region IRibbonPage 成员

        /// <summary>
        /// 所属的目录名
        /// </summary>
        public string CategoryKey
        {
            get { return null; }
        }

        /// <summary>
        /// 唯一的标识
        /// </summary>
        public string Name
        {
            // As with the other pages, the identifier is the full type name.
            get { return ToString(); }
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        public string Text
        {
            get { return Properties.Resources.String_Setting; }
        }

        /// <summary>
        /// 获取是否处于选中状态
        /// </summary>
        public bool Selected
        {
            get { return false; }
        }

        #endregion
    }

    /// <summary>
    /// 分析选项卡
    /// </summary>
    public class RibbonPageAnalysis : IRibbonPage
    {
        #region IRibbonPage 成员

        /// <summary>
        /// 所属的目录名
        /// </summary>
        public string CategoryKey
        {
            get { return null; }
        }

        /// <summary>
        /// 唯一的标识
        /// </summary>
        public string Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        public string Text
        {
            get { return Properties.Resources.String_Analysis; }
        }

        /// <summary>
        /// 获取是否处于选中状态
        /// </summary>
        public bool Selected
        {
            // Also returns false, like Tools and Settings.
            get { return false; }
        }

        #endregion
    }
}
