/*
 * Shows plugin commands as clickable links in a grouped navigation bar whose layout the user can
 * edit and which is kept between sessions. The constructor builds the designer controls and wires
 * the two context menus. It then loads the group and item layout from an XML file beside the
 * assembly, or from an embedded resource when that file is absent. Each link's item name is the
 * full type name of its command; that name is the key used to find the command on click, to match
 * plugin enable and visibility changes, and to fill the shared name list. Right-click menus add,
 * delete, reorder and choose links. When the control is disposed, the current groups and links are
 * written back to the same XML file unless loading it failed.
 */
using System;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Reflection;

using DevExpress.Skins;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Properties = RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Hosts the nav bar, its two popup menus and the bar manager created in InitializeComponent.
    /// All editing actions work through the DcSelectedGroup and DcSelectedLink properties of
    /// navBarControl1.
    /// </summary>
    public class EditToolBoxUserControl : UserControl
    {
        /// <summary>
        /// Host application. It supplies the state manager, whose begin and end events bracket
        /// redraws, and the plugin container, which holds commands keyed by name.
        /// </summary>
        private IApplication _Hook;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Start colour for the gradient of unselected group captions. SetGroupBackColor replaces
        /// it whenever a skin provides a Dock element colour.
        /// </summary>
        private Color _GroupBackColor = Color.FromArgb(191, 219, 255);

        /// <summary>
        /// One entry is added for each link created, so a name listed twice in the XML appears
        /// twice, and List.Remove drops only the first match. The plugin change handlers check this
        /// list before scanning the groups.
        /// </summary>
        private List<string> _AllRegCommand = new List<string>(); //其中存储的是命令类型的字符串

        // Set when the layout file could not be read, so the stored layout is not overwritten.
        private bool _LayoutLoadFailed = false;

        /// <summary>
        /// Event subscriptions come first. InitializeComponent must run before InitPopupMenu and
        /// InitToolBox because both use controls it creates. Every handler attached here is
        /// detached again in Dispose.
        /// </summary>
        public EditToolBoxUserControl(IApplication hk)
        {
            _Hook = hk;
            _Hook.StateManager.BeginStateChangedEvent += new StateChangedTimeHandler(StateManager_BeginStateChangedEvent);
            _Hook.StateManager.EndStateChangedEvent += new StateChangedTimeHandler(StateManager_EndStateChangedEvent);
            // The enable and visible events exist only on the concrete PluginContainer type. With
            // any other container, links keep the enabled state they were given when created.
            PluginContainer pluginContainer = _Hook.PluginContainer as PluginContainer;
            if (pluginContainer != null)
            {
                pluginContainer.PluginEnableChanged += new PluginEnableChangedHandler(PluginContainer_PluginEnableChanged);
                pluginContainer.PluginVisibleChanged += new PluginVisibleChangedHandler(PluginContainer_PluginVisibleChanged);
            }

            InitializeComponent();
            InitPopupMenu();
            // Clears the two designer-made groups and rebuilds the bar from XML.
            InitToolBox();
            // Reads the caption gradient colour from the current skin before the first paint. The
            // StyleChanged handler attached next repeats this whenever the skin changes.
            SetGroupBackColor();
            defaultLookAndFeel1.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);

            navBarControl1.DcSelectedGroupChangedEvent += new DcSelectedGroupChangedHandler(navBarControl1_DcSelectedGroupChangedEvent);
            navBarControl1.DcSelectedLinkChangedEvent += new DcSelectedLinkChangedHandler(navBarControl1_DcSelectedLinkChangedEvent);
        }

        /// <summary>
        /// Pairs with the end handler below so the nav bar holds off repainting for the whole
        /// application state change and redraws once at the end.
        /// </summary>
        void StateManager_BeginStateChangedEvent(object sender, object e)
        {
            navBarControl1.BeginUpdate();
        }

        void StateManager_EndStateChangedEvent(object sender, object e)
        {
            navBarControl1.EndUpdate();
        }

        #region 插件Command事件

        /// <summary>
        /// Finds the first link whose item name equals the plugin's full type name and shows or
        /// hides its item. The scan returns after that link, so only one link per command is
        /// updated. Plugins whose name is not in _AllRegCommand are ignored without scanning.
        /// </summary>
        private void PluginContainer_PluginVisibleChanged(IPlugin plugin, bool visible)
        {
            if (plugin == null)
                return;
            string key = plugin.GetType().ToString();
            if (_AllRegCommand.Contains(key))
            {
                foreach (NavBarGroup group in navBarControl1.Groups)
                {
                    foreach (NavBarItemLink item in group.ItemLinks)
                    {
                        if (item.ItemName == key)
                        {
                            item.Item.Visible = visible;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same search as the visibility handler, but a link already in the requested
        /// state is passed over and the search continues. The first link whose state differs is
        /// updated, and then the method returns.
        /// </summary>
        void PluginContainer_PluginEnableChanged(IPlugin plugin, bool enable)
        {
            if (plugin == null)
                return;
            string key = plugin.GetType().ToString();

            if (_AllRegCommand.Contains(key))
            {
                foreach (NavBarGroup group in navBarControl1.Groups)
                {
                    foreach (NavBarItemLink item in group.ItemLinks)
                    {
                        if (item.ItemName == key && item.Item.Enabled != enable)
                        {
                            item.Item.Enabled = enable;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Item names hold command keys, so the clicked item's name is looked up in the command
        /// dictionary. XML-only placeholders and names with no registered command find nothing, and
        /// the click does nothing.
        /// </summary>
        void Item_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            RalteTec.PluginEngine.ICommand command = null;
            _Hook.PluginContainer.Commands.TryGetValue(e.Link.Item.Name, out command);
            if (command != null)
                command.OnClick();
        }
        #endregion

        #region XML工具箱
        /// <summary>
        /// 初始化工具箱
        /// </summary>
        private void InitToolBox()
        {
            // BeginUpdate and EndUpdate batch all group and link additions into one redraw.
            navBarControl1.BeginUpdate();
            navBarControl1.Groups.Clear();

            // The layout file sits beside the executing assembly. SaveXml writes to the same path.
            string configPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EditToolBoxConfig.xml");
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities that the document
            // refers to.
            doc.XmlResolver = null;
            try
            {
                // A saved file takes precedence over the embedded default, which is used only when
                // no file exists.
                if (File.Exists(configPath))
                    doc.Load(configPath);
                else
                    doc.LoadXml(Properties.Resources.Xml_EditToolBoxConfig);
            }
            catch
            {
                // Any load error is swallowed here, and the group selection below runs on whatever
                // the document then holds.
                _LayoutLoadFailed = true;
            }
            // The expected shape is an edittoolbox root containing group elements (caption,
            // expanded) that contain item elements (name, caption, hint). This is the same shape
            // SaveXml writes.
            XmlNodeList groupList = doc.SelectNodes("edittoolbox/group");
            foreach (XmlNode groupNode in groupList)
            {
                XmlElement groupElement = groupNode as XmlElement;

                NavBarGroup navBarGroup = navBarControl1.Groups.Add();
                navBarGroup.Caption = groupElement.GetAttribute("caption");
                // Only the exact text "True" expands a group. That is what bool.ToString produces
                // in SaveXml, so "true" or any other value loads the group collapsed.
                navBarGroup.Expanded = groupElement.GetAttribute("expanded") == "True";
                navBarGroup.GroupStyle = NavBarGroupStyle.SmallIconsList;
                navBarGroup.Tag = null;

                XmlNodeList itemList = groupElement.SelectNodes("item");
                foreach (XmlNode itemNode in itemList)
                {
                    XmlElement itemElement = itemNode as XmlElement;
                    RalteTec.PluginEngine.ICommand command = null;
                    // A name that resolves to a registered command gets a live link built from
                    // that command. An unknown name becomes a disabled placeholder that keeps the
                    // caption and hint stored in the XML.
                    _Hook.PluginContainer.Commands.TryGetValue(itemElement.GetAttribute("name"), out command);
                    if (command != null)
                    {
                        AddCommandNavBarItem(command, navBarGroup);
                    }
                    else
                    {
                        AddCommandNavBarItem(itemElement, navBarGroup);
                    }
                }
            }
            navBarControl1.EndUpdate();
        }

        /// <summary>
        /// Names the item with the command's full type name, the same form of key that the enable
        /// and visible handlers build from a plugin's type. The link's initial enabled state comes
        /// from the container; later changes arrive through PluginEnableChanged.
        /// </summary>
        private void AddCommandNavBarItem(RalteTec.PluginEngine.ICommand command, NavBarGroup barGroup)
        {
            // Null input adds no link and leaves _AllRegCommand unchanged.
            if (command == null || barGroup == null)
                return;
            NavBarItemLink itemLink = barGroup.AddItem();
            itemLink.Item.Name = command.GetType().ToString();
            itemLink.Item.Caption = command.Caption;
            itemLink.Item.Enabled = _Hook.PluginContainer.PluginIsEnable(command);
            // Delegates sizing to GetNavBarItemImage, so every link image ends up 16 by 16.
            itemLink.Item.SmallImage = GetNavBarItemImage(command.GetType().ToString());
            itemLink.Item.Hint = command.Tooltip;
            itemLink.Item.LinkClicked += new NavBarLinkEventHandler(Item_LinkClicked);

            _AllRegCommand.Add(itemLink.Item.Name);
        }

        /// <summary>
        /// Builds the placeholder for a name with no registered command. It always starts disabled
        /// and takes its caption and hint from the XML. Its image falls back to the default bitmap
        /// because the lookup in GetNavBarItemImage finds no command.
        /// </summary>
        private void AddCommandNavBarItem(XmlElement itemElement, NavBarGroup barGroup)
        {
            if (itemElement == null || barGroup == null)
                return;
            NavBarItemLink itemLink = barGroup.AddItem();
            itemLink.Item.Name = itemElement.GetAttribute("name");
            itemLink.Item.Caption = itemElement.GetAttribute("caption");
            itemLink.Item.Enabled = false;
            itemLink.Item.SmallImage = GetNavBarItemImage(itemElement.GetAttribute("name"));
            itemLink.Item.Hint = itemElement.GetAttribute("hint");
            itemLink.Item.LinkClicked += new NavBarLinkEventHandler(Item_LinkClicked);
            // Placeholders are registered too, so a later PluginEnableChanged for a type with this
            // name can still enable the link.
            _AllRegCommand.Add(itemLink.Item.Name);
        }

        /// <summary>
        /// Rebuilds the file from the live nav bar: group order, captions and expanded state, then
        /// each link's name, caption and hint in display order. Enabled state and images are not
        /// stored. Errors reach the caller, and Dispose catches IO and access errors.
        /// </summary>
        private void SaveXml()
        {
            string configPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EditToolBoxConfig.xml");
            XmlDocument doc = new XmlDocument();
            XmlElement toolboxElement = doc.CreateElement("edittoolbox");
            doc.AppendChild(toolboxElement);
            foreach (NavBarGroup group in navBarControl1.Groups)
            {
                XmlElement groupElement = doc.CreateElement("group");
                groupElement.SetAttribute("caption", group.Caption);
                // bool.ToString gives "True" or "False", which InitToolBox compares against
                // "True".
                groupElement.SetAttribute("expanded", group.Expanded.ToString());
                toolboxElement.AppendChild(groupElement);
                foreach (NavBarItemLink itemLink in group.ItemLinks)
                {
                    XmlElement itemElement = doc.CreateElement("item");
                    itemElement.SetAttribute("name", itemLink.ItemName);
                    itemElement.SetAttribute("caption", itemLink.Item.Caption);
                    itemElement.SetAttribute("hint", itemLink.Item.Hint);
                    groupElement.AppendChild(itemElement);
                }
            }
            // Replaces the whole file at configPath, so any group or link removed from the bar is
            // gone the next time it loads.
            doc.Save(configPath);
        }
        #endregion

        #region 上下文菜单和子项操作
        /// <summary>
        /// Builds both context menus in code on top of the empty designer menus. Group-menu buttons
        /// all carry the Name "popupMenuGroup" with Ids 1, 2, 3, 5 and 6. Link-menu buttons carry
        /// "popupMenuItem" with Ids 1 to 3. PopupMenu_ItemClick switches on Name first because the
        /// Ids overlap between the two menus.
        /// </summary>
        private void InitPopupMenu()
        {
            popupMenuGroup.BeforePopup += new System.ComponentModel.CancelEventHandler(PopupMenuGroup_BeforePopup);
            popupMenuItem.BeforePopup += new System.ComponentModel.CancelEventHandler(PopupMenuItem_BeforePopup);

            BarButtonItem item1 = new BarButtonItem();
            BarButtonItem item2 = new BarButtonItem();
            BarButtonItem item3 = new BarButtonItem();
            BarButtonItem item4 = new BarButtonItem();
            BarButtonItem item5 = new BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroup)).BeginInit();
            // 
            // item1
            // 
            this.barManager1.Items.Add(item1);
            item1.Caption = Properties.Resources.String_DeleteGroup;
            // Ids are set by hand. The BeforePopup handlers and PopupMenu_ItemClick test these
            // exact values, so changing one means changing all three places.
            item1.Id = 1;
            item1.Name = "popupMenuGroup";
            item1.ItemClick += new ItemClickEventHandler(PopupMenu_ItemClick);
            // 
            // item2
            // 
            item2.Caption = Properties.Resources.String_AddGroup;
            item2.Id = 2;
            item2.Name = "popupMenuGroup";
            item2.ItemClick += new ItemClickEventHandler(PopupMenu_ItemClick);
            // 
            // item3
            // 
            item3.Caption = Properties.Resources.String_Selection + "...";
            item3.Id = 3;
            item3.Name = "popupMenuGroup";
            item3.ItemClick += new ItemClickEventHandler(PopupMenu_ItemClick);
            // 
            // item4
            // 
            item4.Caption = Properties.Resources.String_ShiftUp;
            item4.Id = 5;
            item4.Name = "popupMenuGroup";
            item4.ItemClick += new ItemClickEventHandler(PopupMenu_ItemClick);
            // 
            // item5
            // 
            item5.Caption = Properties.Resources.String_Down;
            item5.Id = 6;
            item5.Name = "popupMenuGroup";
            item5.ItemClick += new ItemClickEventHandler(PopupMenu_ItemClick);
            // 
            // popupMenuGroup
            // 
            this.popupMenuGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(item1),
            new DevExpress.XtraBars.LinkPersistInfo(item2),
            new DevExpress.XtraBars.LinkPersistInfo(item3),
            new DevExpress.XtraBars.LinkPersistInfo(item4, true),
            new DevExpress.XtraBars.LinkPersistInfo(item5)});
            // Assigning the bar manager lets the menu show its links through barManager1.
            this.popupMenuGroup.Manager = this.barManager1;
            this.popupMenuGroup.Name = "popupMenuGroup";

            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroup)).EndInit();


            BarButtonItem linkItem1 = new BarButtonItem();
            BarButtonItem linkItem2 = new BarButtonItem();
            BarButtonItem linkItem3 = new BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuItem)).BeginInit();
            // 
            // linkItem1
            // 
            this.barManager1.Items.Add(linkItem1);
            linkItem1.Caption = Properties.Resources.String_Delete;
            linkItem1.Id = 1;
            linkItem1.Name = "popupMenuItem";
            linkItem1.ItemClick += new ItemClickEventHandler(PopupMenu_ItemClick);
            // 
            // linkItem2
            // 
            linkItem2.Caption = Properties.Resources.String_ShiftUp;
            linkItem2.Id = 2;
            linkItem2.Name = "popupMenuItem";
            linkItem2.ItemClick += new ItemClickEventHandler(PopupMenu_ItemClick);
            // 
            // linkItem3
            // 
            linkItem3.Caption = Properties.Resources.String_Down;
            linkItem3.Id = 3;
            linkItem3.Name = "popupMenuItem";
            linkItem3.ItemClick += new ItemClickEventHandler(PopupMenu_ItemClick);
            // 
            // popupMenuItem
            // 
            this.popupMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(linkItem1),
            new DevExpress.XtraBars.LinkPersistInfo(linkItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(linkItem3)});
            this.popupMenuItem.Manager = this.barManager1;
            this.popupMenuItem.Name = "popupMenuItem";

            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuItem)).EndInit();
        }

        /// <summary>
        /// Runs before each display of the group menu and sets which entries fit the current
        /// selection. Delete and choose-commands need a selected group. Move up needs an index
        /// above 0, and move down needs an index below the last. With 3 groups and the third
        /// selected, index 2 enables up and disables down, because 2 &lt; 2 fails. If IndexOf gives
        /// -1 for no selection, both moves are disabled. Add group (Id 2) is never touched here.
        /// </summary>
        void PopupMenuGroup_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //右键菜单前先确定菜单项状态
            bool groupSelected = (navBarControl1.DcSelectedGroup != null);
            int groupIndex = navBarControl1.Groups.IndexOf(navBarControl1.DcSelectedGroup);
            int groupMAXIndex = navBarControl1.Groups.Count - 1;
            foreach (BarItemLink itemLink in this.popupMenuGroup.ItemLinks)
            {
                if (itemLink.Item.Id == 1 || itemLink.Item.Id == 3 || itemLink.Item.Id == 4)
                {
                    itemLink.Item.Enabled = groupSelected;
                }
                if (itemLink.Item.Id == 5)
                {
                    itemLink.Item.Enabled = groupIndex > 0;
                }
                else if (itemLink.Item.Id == 6)
                {
                    itemLink.Item.Enabled = groupIndex >= 0 && groupIndex < groupMAXIndex;
                }
            }
        }

        /// <summary>
        /// Adjusts entries only when a link is selected. With no selection, the menu shows with
        /// whatever states the previous popup left. Delete (Id 1) is not changed here. For example,
        /// in a group with links at indexes 0 to 3, selecting index 0 disables up and enables down.
        /// </summary>
        void PopupMenuItem_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (navBarControl1.DcSelectedLink != null)
            {
                int linkIndex = navBarControl1.DcSelectedLink.Group.ItemLinks.IndexOf(navBarControl1.DcSelectedLink);
                int linkMAXIndex = navBarControl1.DcSelectedLink.Group.ItemLinks.Count - 1;
                foreach (BarItemLink itemLink in this.popupMenuItem.ItemLinks)
                {
                    if (itemLink.Item.Id == 2)
                    {
                        itemLink.Item.Enabled = linkIndex > 0;
                    }
                    else if (itemLink.Item.Id == 3)
                    {
                        itemLink.Item.Enabled = linkIndex >= 0 && linkIndex < linkMAXIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the menu (Name), then on the entry (Id). Group-menu actions work on
        /// navBarControl1.DcSelectedGroup and link-menu actions on DcSelectedLink. The BeforePopup
        /// handlers have already disabled entries whose selection or index would be out of range.
        /// </summary>
        private void PopupMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "popupMenuGroup":
                    switch (e.Item.Id)
                    {
                        case 1: //删除组
                            // The second button is the default, so pressing Enter alone does not
                            // confirm the deletion.
                            if (XMessageBox.Question(Properties.Resources.String_SureDeleteGroup, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                            {
                                // Walks backwards so RemoveAt does not shift links not yet
                                // visited. Each link's click handler is detached and its name
                                // dropped from _AllRegCommand before removal, which keeps the list
                                // in step with the bar.
                                for (int i = navBarControl1.DcSelectedGroup.ItemLinks.Count - 1; i >= 0; i--)
                                {
                                    NavBarItemLink itemLink = navBarControl1.DcSelectedGroup.ItemLinks[i];
                                    itemLink.Item.LinkClicked -= new NavBarLinkEventHandler(Item_LinkClicked);
                                    _AllRegCommand.Remove(itemLink.ItemName);
                                    navBarControl1.DcSelectedGroup.ItemLinks.RemoveAt(i);
                                }
                                navBarControl1.Groups.Remove(navBarControl1.DcSelectedGroup);
                                navBarControl1.DcSelectedGroup = null;
                                // After the group is removed, a selected link that belonged to it
                                // has no group left, so that selection is cleared too.
                                if (navBarControl1.DcSelectedLink != null &&
                                    navBarControl1.DcSelectedLink.Group == null)
                                {
                                    navBarControl1.DcSelectedLink = null;
                                }
                            }
                            break;
                        case 2: //新建组
                            GroupNameForm groupNameForm = new GroupNameForm();
                            // The new group is appended last, expanded and empty. Links are added
                            // to it later through the choose-commands entry.
                            if (groupNameForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                NavBarGroup addGroup = navBarControl1.Groups.Add();
                                addGroup.Expanded = true;
                                addGroup.Caption = groupNameForm.NewText;
                                addGroup.GroupStyle = NavBarGroupStyle.SmallIconsList;
                            }
                            break;
                        case 3: //选择命令
                            // The dialog receives the names of every link now shown and returns
                            // the full set the user wants, not only additions.
                            AddItemForm addItemForm = new AddItemForm(_Hook, GetHaveRegistCommand());
                            if (addItemForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                navBarControl1.BeginUpdate();
                                List<string> newCommands = addItemForm.GetNewCommands();
                                // Reconciles every group with the returned set. A kept link's name
                                // is struck from newCommands so it is not added again. Any link
                                // not in the set is detached, unregistered and removed, walking
                                // backwards for the same index reason as group delete. For
                                // example, if the bar shows A and B and the dialog returns B and
                                // C, A is removed, B stays where it is, and C is added.
                                foreach (NavBarGroup item in navBarControl1.Groups)
                                {
                                    for (int i = item.ItemLinks.Count - 1; i >= 0; i--)
                                    {
                                        NavBarItemLink itemLink = item.ItemLinks[i];
                                        if (newCommands.Contains(itemLink.ItemName))
                                        {
                                            newCommands.Remove(itemLink.ItemName);
                                        }
                                        else
                                        {
                                            itemLink.Item.LinkClicked -= new NavBarLinkEventHandler(Item_LinkClicked);
                                            _AllRegCommand.Remove(itemLink.ItemName);
                                            item.ItemLinks.RemoveAt(i);
                                        }
                                    }
                                }
                                // Whatever remains in newCommands is new and goes into the
                                // selected group. Names with no registered command are skipped and
                                // get no placeholder.
                                foreach (string item in newCommands)
                                {
                                    RalteTec.PluginEngine.ICommand command = null;
                                    _Hook.PluginContainer.Commands.TryGetValue(item, out command);
                                    if (command != null)
                                    {
                                        AddCommandNavBarItem(command, navBarControl1.DcSelectedGroup);
                                    }
                                }
                                navBarControl1.EndUpdate();
                            }
                            break;
                        // Index bounds rely on PopupMenuGroup_BeforePopup, which enables up only
                        // above index 0 and down only below the last index.
                        case 5: //组上移
                            int groupIndex = navBarControl1.Groups.IndexOf(navBarControl1.DcSelectedGroup);
                            navBarControl1.Groups.Move(groupIndex, groupIndex - 1);
                            break;
                        case 6: //组下移
                            int groupIndex6 = navBarControl1.Groups.IndexOf(navBarControl1.DcSelectedGroup);
                            navBarControl1.Groups.Move(groupIndex6, groupIndex6 + 1);
                            break;
                    }
                    break;
                case "popupMenuItem":
                    switch (e.Item.Id)
                    {
                        case 1: //删除命令
                            // Delete, up and down all act on the link selected in the bar.
                            DeleteToolItem(navBarControl1.DcSelectedLink);
                            break;
                        case 2: //命令上移
                            NarBarItemMove(navBarControl1.DcSelectedLink, true);
                            break;
                        case 3: //命令下移
                            NarBarItemMove(navBarControl1.DcSelectedLink, false);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Prefers the command's own bitmap and otherwise uses the tree-plus resource. An image
        /// that is not exactly 16 by 16, such as 32x32 or 16x24, is scaled into a new 16x16 Bitmap.
        /// A 16x16 image is returned as it is.
        /// </summary>
        private Image GetNavBarItemImage(string commandName)
        {
            RalteTec.PluginEngine.ICommand command = null;
            _Hook.PluginContainer.Commands.TryGetValue(commandName, out command);
            Image image = command != null && command.Bitmap != null ? command.Bitmap : Desktop.Resources.Bmp_TreePlus_9;
            if (image.Width != 16 || image.Height != 16)
            {
                image = new Bitmap(image, new Size(16, 16));
            }
            return image;
        }

        /// <summary>
        /// Maps a fixed set of command type names to 16-pixel resource images and returns null for
        /// any other name.
        /// </summary>
        private Image GetEditToolImage(string commandName)
        {
            switch (commandName)
            {
                case "RalteTec.MapEditor.Plugin.InputPntDefault":
                    return(Desktop.Resources.Png_InputPntDefault_16);
                case "RalteTec.MapEditor.Plugin.InputPntParam":
                    return Desktop.Resources.Png_InputPntParam_16;
                case "RalteTec.MapEditor.Plugin.ClearReptPnt":
                    return Desktop.Resources.Png_ClearReptPnt_16;
                case "RalteTec.MapEditor.Plugin.InputAnnoDef":
                    return Desktop.Resources.Png_InputAnnoDef_16;
                case "RalteTec.MapEditor.Plugin.InputAnnoParam":
                    return Desktop.Resources.Png_InputAnnoParam_16;
                case "RalteTec.MapEditor.Plugin.InputAnnoKeyb":
                    return Desktop.Resources.Png_InputAnnoKeyb_16;
                case "RalteTec.MapEditor.Plugin.CutString":
                    return Desktop.Resources.Png_CutString_16;
                case "RalteTec.MapEditor.Plugin.LinkString":
                    return Desktop.Resources.Png_LinkString_16;
                case "RalteTec.MapEditor.Plugin.KeyboardInputLine":
                    return Desktop.Resources.Png_InputLinKeyboard_16;
                case "RalteTec.MapEditor.Plugin.InputDoubleLine":
                    return Desktop.Resources.Png_InputDoubleLine_16;
                case "RalteTec.MapEditor.Plugin.LinkNodeByLine":
                    return Desktop.Resources.Png_InputLinLinkPoint_16;
                case "RalteTec.MapEditor.Plugin.ParallelLine":
                    return Desktop.Resources.Png_ParallelLine_16;
                case "RalteTec.MapEditor.Plugin.CopyLine":
                    return Desktop.Resources.Png_CopyLine_16;
                case "RalteTec.MapEditor.Plugin.MoveLine":
                    return Desktop.Resources.Png_MoveLine_16;
                case "RalteTec.MapEditor.Plugin.CutLine":
                    return Desktop.Resources.Png_CutLin_16;
                case "RalteTec.MapEditor.Plugin.CutLineAdv":
                    return Desktop.Resources.Png_CutLineAdv_16;
                case "RalteTec.MapEditor.Plugin.ChangeDirection":
                    return Desktop.Resources.Png_ChangeDirection_16;
                case "RalteTec.MapEditor.Plugin.ProlongOrShorten":
                    return Desktop.Resources.Png_ProlongOrShorten_16;
                case "RalteTec.MapEditor.Plugin.NearLineDef":
                    return Desktop.Resources.Png_NearLineDef_16;
                case "RalteTec.MapEditor.Plugin.NearLineAPnt":
                    return Desktop.Resources.Png_NearLineAPnt_16;
                case "RalteTec.MapEditor.Plugin.BluntLineAngle":
                    return Desktop.Resources.Png_BluntLineAngle_16;
                case "RalteTec.MapEditor.Plugin.JoinLine":
                    return Desktop.Resources.Png_JoinLine_16;
                case "RalteTec.MapEditor.Plugin.AbstractLine":
                    return Desktop.Resources.Png_AbstractLine_16;
                case "RalteTec.MapEditor.Plugin.SmoothLine":
                    return Desktop.Resources.Png_SmoothLine_16;
                case "RalteTec.MapEditor.Plugin.RotateLine":
                    return Desktop.Resources.Png_RotateLine_16;
                case "RalteTec.MapEditor.Plugin.ChangeLine":
                    return Desktop.Resources.Png_ChangeLine_16;
                case "RalteTec.MapEditor.Plugin.InputBrokenReg":
                    return Desktop.Resources.Png_InputBrokenReg_16;
                case "RalteTec.MapEditor.Plugin.CopyReg":
                    return Desktop.Resources.Png_CopyReg_16;
                case "RalteTec.MapEditor.Plugin.MovePointOnLine1":
                    return Desktop.Resources.Png_MovePointOnLine1_16;
                case "RalteTec.MapEditor.Plugin.AddPointOnLine1":
                    return Desktop.Resources.Png_AddPointOnLine_16;
                case "RalteTec.MapEditor.Plugin.DeletePointOnLine1":
                    return Desktop.Resources.Png_DeletePointOnLine1_16;
                case "RalteTec.MapEditor.Plugin.AbstractLine1":
                    return Desktop.Resources.Png_AbstractLine1_16;
                case "RalteTec.MapEditor.Plugin.SmoothLine1":
                    return Desktop.Resources.Png_SmoothLine1_16;
                case "RalteTec.MapEditor.Plugin.RegSplitByLin":
                    return Desktop.Resources.Png_RegSplitByLin_16;
                case "RalteTec.MapEditor.Plugin.RegUnion":
                    return Desktop.Resources.Png_RegUnion_16;
                case "RalteTec.MapEditor.Plugin.AutoSearchChildReg":
                    return Desktop.Resources.Png_AutoSearchChildReg_16;
                case "RalteTec.MapEditor.Plugin.ReplacePntLayerNo":
                    return Desktop.Resources.Png_ReplacePntLayerNo_16;
                case "RalteTec.MapEditor.Plugin.ReplaceLinLayerNo":
                    return Desktop.Resources.Png_ReplaceLinLayerNo_16;
                case "RalteTec.MapEditor.Plugin.ReplaceRegLayerNo":
                    return Desktop.Resources.Png_ReplaceRegLayerNo_16;
                case "RalteTec.MapEditor.Plugin.ReplaceAnnLayerNo":
                    return Desktop.Resources.Png_ReplaceAnnLayerNo_16;
                case "RalteTec.MapEditor.Plugin.UpdatePntLayerNo":
                    return Desktop.Resources.Png_UpdatePntLayerNo_16;
                case "RalteTec.MapEditor.Plugin.UpdateLinLayerNo":
                    return Desktop.Resources.Png_UpdateLinLayerNo_16;
                case "RalteTec.MapEditor.Plugin.UpdateRegLayerNo":
                    return Desktop.Resources.Png_UpdateRegLayerNo_16;
                case "RalteTec.MapEditor.Plugin.UpdateAnnLayerNo":
                    return Desktop.Resources.Png_UpdateAnnLayerNo_16;
                case "RalteTec.MapEditor.Plugin.SetCurPntLayerNo":
                    return Desktop.Resources.Png_SetCurPntLayerNo_16;
                case "RalteTec.MapEditor.Plugin.SetCurLinLayerNo":
                    return Desktop.Resources.Png_SetCurLinLayerNo_16;
                case "RalteTec.MapEditor.Plugin.SetCurRegLayerNo":
                    return Desktop.Resources.Png_SetCurRegLayerNo_16;
                case "RalteTec.MapEditor.Plugin.SetCurAnnLayerNo":
                    return Desktop.Resources.Png_SetCurAnnLayerNo_16;
                case "RalteTec.MapEditor.Plugin.SaveCurPntLayer":
                    return Desktop.Resources.Png_SaveCurPntLayer_16;
                case "RalteTec.MapEditor.Plugin.SaveCurLinLayer":
                    return Desktop.Resources.Png_SaveCurLinLayer_16;
                case "RalteTec.MapEditor.Plugin.SaveCurRegLayer":
                    return Desktop.Resources.Png_SaveCurRegLayer_16;
                case "RalteTec.MapEditor.Plugin.SaveCurAnnLayer":
                    return Desktop.Resources.Png_SaveCurAnnLayer_16;
                case "RalteTec.MapEditor.Plugin.DelCurPntLayer":
                    return Desktop.Resources.Png_DelCurPntLayer_16;
                case "RalteTec.MapEditor.Plugin.DelCurLinLayer":
                    return Desktop.Resources.Png_DelCurLinLayer_16;
                case "RalteTec.MapEditor.Plugin.DelCurRegLayer":
                    return Desktop.Resources.Png_DelCurRegLayer_16;
                case "RalteTec.MapEditor.Plugin.DelCurAnnLayer":
                    return Desktop.Resources.Png_DelCurAnnLayer_16;
                case "RalteTec.MapEditor.Plugin.TurnOnOffPntLayer":
                    return Desktop.Resources.Png_TurnOnOffPntLayer_16;
                case "RalteTec.MapEditor.Plugin.TurnOnOffLinLayer":
                    return Desktop.Resources.Png_TurnOnOffLinLayer_16;
                case "RalteTec.MapEditor.Plugin.TurnOnOffRegLayer":
                    return Desktop.Resources.Png_TurnOnOffRegLayer_16;
                case "RalteTec.MapEditor.Plugin.TurnOnOffAnnLayer":
                    return Desktop.Resources.Png_TurnOnOffAnnLayer_16;
                case "RalteTec.MapEditor.Plugin.ModifyLayerName":
                    return Desktop.Resources.Png_ModifyLayerName_16;
            }
            return null;
        }

        /// <summary>
        /// Collects the item names of every link across all groups in display order, placeholders
        /// and repeats included. The list goes to AddItemForm as the current selection.
        /// </summary>
        private List<string> GetHaveRegistCommand()
        {
            List<string> temp = new List<string>();
            foreach (NavBarGroup item in navBarControl1.Groups)
            {
                foreach (NavBarItemLink item2 in item.ItemLinks)
                {
                    temp.Add(item2.Item.Name);
                }
            }
            return temp;
        }

        /// <summary>
        /// Removes the link for the given item from its group, clears the bar's selected link and
        /// drops one matching entry from _AllRegCommand, all inside one update.
        /// </summary>
        private void DeleteToolItem(NavBarItemLink itemLink)
        {
            navBarControl1.BeginUpdate();
            itemLink.Group.ItemLinks.Remove(itemLink.Item);
            navBarControl1.DcSelectedLink = null;
            _AllRegCommand.Remove(itemLink.ItemName);
            navBarControl1.EndUpdate();
        }

        /// <summary>
        /// Moves the link one place within its own group and selects it again so the highlight
        /// follows it. For example, moving down a link at index 1 calls Move(1, 2). Bounds rely on
        /// PopupMenuItem_BeforePopup, and a null link leaves only an empty update.
        /// </summary>
        private void NarBarItemMove(NavBarItemLink itemLink, bool moveUp)
        {
            navBarControl1.BeginUpdate();
            if (moveUp)
            {
                if (itemLink != null)
                {
                    int index = itemLink.Group.ItemLinks.IndexOf(itemLink);
                    itemLink.Group.ItemLinks.Move(index, index - 1);
                    navBarControl1.DcSelectedLink = itemLink;
                }
            }
            else
            {
                if (itemLink != null)
                {
                    int index = itemLink.Group.ItemLinks.IndexOf(itemLink);
                    itemLink.Group.ItemLinks.Move(index, index + 1);
                    navBarControl1.DcSelectedLink = itemLink;
                }
            }
            navBarControl1.EndUpdate();
        }
        #endregion

        #region 鼠标单击效果
        /// <summary>
        /// Reruns the skin colour lookup so unselected group captions follow a skin change.
        /// </summary>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            SetGroupBackColor();
        }

        /// <summary>
        /// Looks up the skin container by the active skin name and takes the back colour of the
        /// first "Dock" element found among its skins. If no skin has one, the previous colour
        /// stays.
        /// </summary>
        private void SetGroupBackColor()
        {
            SkinContainer sk = SkinManager.Default.Skins[defaultLookAndFeel1.LookAndFeel.SkinName];
            var skins = sk.GetSkins();
            foreach (Skin item in skins)
            {
                SkinElement element = item["Dock"];
                if (element != null)
                {
                    _GroupBackColor = element.Color.BackColor;
                    break;
                }
            }
        }
        #endregion

        void navBarControl1_DcSelectedGroupChangedEvent()
        {

        }

        void navBarControl1_DcSelectedLinkChangedEvent()
        {
        }

        /// <summary>
        /// A left click on a caption, outside the group's own button, toggles expansion. A right
        /// click opens the link menu over a link and the group menu anywhere else. Control
        /// coordinates are converted to screen coordinates for ShowPopup.
        /// </summary>
        private void navBarControl1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            NavBarHitInfo ni = navBarControl1.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left && ni.Group != null && ni.InGroupCaption && !ni.InGroupButton)
            {
                ni.Group.Expanded = !ni.Group.Expanded;
            }
            if (e.Button == MouseButtons.Right)
            {
                if (ni.InLink)
                {
                    popupMenuItem.ShowPopup(navBarControl1.PointToScreen(new Point(e.X, e.Y)));
                }
                else
                {
                    popupMenuGroup.ShowPopup(navBarControl1.PointToScreen(new Point(e.X, e.Y)));
                }
            }
        }

        private void navBarControl1_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
            // Turning off the default cursors stops the standard drag-and-drop cursors from being
            // applied during drag feedback.
            e.UseDefaultCursors = false;
        }

        /// <summary>
        /// Paints group captions entirely and sets Handled so the view's own caption painting is
        /// skipped. Selected, hot or pressed captions get a tan frame and a two-part gold gradient.
        /// Others get a blue frame and a vertical gradient from the skin colour to white. The
        /// expand glyph and the caption text are drawn on top in both cases.
        /// </summary>
        private void navBarControl1_CustomDrawGroupCaption(object sender, DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventArgs e)
        {
            DevExpress.XtraNavBar.ViewInfo.NavGroupInfoArgs args = e.ObjectInfo as DevExpress.XtraNavBar.ViewInfo.NavGroupInfoArgs;
            Rectangle bounds = e.RealBounds;

            Rectangle rect = bounds;
            // Insets the rectangle by one pixel on each side. The outer ring left visible from the
            // bounds fill forms the frame.
            rect.Inflate(-1, -1);
            if (args.Group == navBarControl1.DcSelectedGroup || e.ObjectInfo.State == DevExpress.Utils.Drawing.ObjectState.Hot || e.ObjectInfo.State == DevExpress.Utils.Drawing.ObjectState.Pressed)
            {
                using (SolidBrush borderBrush = new SolidBrush(Color.FromArgb(194, 177, 142)))
                    e.Graphics.FillRectangle(borderBrush, bounds);

                Rectangle rect1 = rect;
                // Halves the inner rectangle, and an odd height gives the extra pixel to the lower
                // half. For example, height 21 makes a 10-pixel top at Y and an 11-pixel bottom at
                // Y+10.
                rect1.Height = rect.Height / 2;

                Rectangle rect2 = rect;
                rect2.Y += rect1.Height;
                rect2.Height = rect.Height - rect1.Height;

                using (LinearGradientBrush firstBrush = new LinearGradientBrush(rect1, Color.White, Color.FromArgb(255, 234, 154), LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(firstBrush, rect1);

                using (LinearGradientBrush secondBrush = new LinearGradientBrush(rect2, Color.FromArgb(255, 221, 91), Color.FromArgb(255, 235, 159), LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(secondBrush, rect2);
            }
            else
            {
                using (SolidBrush blueBrush = new SolidBrush(Color.FromArgb(111, 157, 217)))
                    e.Graphics.FillRectangle(blueBrush, bounds);


                using (LinearGradientBrush brush = new LinearGradientBrush(rect, _GroupBackColor, Color.White, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(brush, rect);
                // A line in the skin colour across the top row of the inner rectangle.
                using (Pen p = new Pen(_GroupBackColor))
                    e.Graphics.DrawLine(p, rect.X, rect.Y, rect.X + rect.Width - 1, rect.Y);
            }
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                using (SolidBrush textBrush = new SolidBrush(Color.Black))
                {
                    Rectangle textbounds = rect;
                    // Text starts 13 pixels right of the inner edge, which leaves room for the
                    // glyph drawn at X+1, Y+6 at the tree bitmap's own size.
                    textbounds.X += 13;
                    e.Graphics.DrawImage(args.Group.Expanded ? Desktop.Resources.Bmp_TreeMinus_9 : Desktop.Resources.Bmp_TreePlus_9, new Rectangle(rect.X + 1, rect.Y + 6, Desktop.Resources.Bmp_TreeMinus_9.Width, Desktop.Resources.Bmp_TreePlus_9.Height));
                    e.Graphics.DrawString(args.Group.Caption, e.Appearance.Font, textBrush, textbounds, format);
                }
                e.Handled = true;
            }
        }

        private void navBarControl1_CustomDrawLink(object sender, DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventArgs e)
        {
        }

        private void navBarControl1_GetHint(object sender, DevExpress.XtraNavBar.NavBarGetHintEventArgs e)
        {
            if (e.Link != null)
            {
                // Shows the item's own hint for a hovered link: the command tooltip, or the hint
                // stored in the XML for a placeholder.
                e.Hint = e.Link.Item.Hint;
            }
        }

        private void navBarControl1_CustomDrawGroupClientBackground(object sender, DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventArgs e)
        {
            // The group client area, its foreground and the whole control background are all
            // filled white and marked handled, so no skin background shows behind the links.
            e.Graphics.FillRectangle(Brushes.White, e.RealBounds);
            e.Handled = true;
        }

        private void navBarControl1_CustomDrawGroupClientForeground(object sender, DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, e.RealBounds);
            e.Handled = true;
        }

        private void navBarControl1_CustomDrawBackground(object sender, DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, e.RealBounds);
            e.Handled = true;
        }

        private void navBarControl1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        /// <summary>
        /// The layout is saved before the base class disposes the NavBar, while the groups and
        /// links can still be read. SaveXml runs only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes from the application's state manager and plugin container so their
            // events no longer call into this control after disposal.
            if (disposing)
            {
                _Hook.StateManager.BeginStateChangedEvent -= new StateChangedTimeHandler(StateManager_BeginStateChangedEvent);
                _Hook.StateManager.EndStateChangedEvent -= new StateChangedTimeHandler(StateManager_EndStateChangedEvent);
                PluginContainer pluginContainer = _Hook.PluginContainer as PluginContainer;
                if (pluginContainer != null)
                {
                    pluginContainer.PluginEnableChanged -= new PluginEnableChangedHandler(PluginContainer_PluginEnableChanged);
                    pluginContainer.PluginVisibleChanged -= new PluginVisibleChangedHandler(PluginContainer_PluginVisibleChanged);
                }
                //在销毁窗口时保存组件的记录
                if (!_LayoutLoadFailed)
                {
                    // IO and access errors, such as a read-only folder beside the assembly, are
                    // swallowed so that disposal still completes.
                    try
                    {
                        SaveXml();
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }

            // Releases the designer components, including barManager1, the popup menus and
            // defaultLookAndFeel1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditToolBoxUserControl));
            this.navBarControl1 = new DcNavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuGroup = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuItem = new DevExpress.XtraBars.PopupMenu(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuItem)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl1
            // 
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.DcSelectedGroup = this.navBarGroup2;
            this.navBarControl1.DcSelectedLink = null;
            this.navBarControl1.ExplorerBarGroupInterval = 1;
            this.navBarControl1.ExplorerBarGroupOuterIndent = 1;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2});
            this.navBarControl1.HotTrackedItemCursor = System.Windows.Forms.Cursors.Default;
            this.navBarControl1.MenuManager = this.barManager1;
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.UltraFlatExplorerBarViewInfoRegistrator();
            this.navBarControl1.CustomDrawGroupCaption += new DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventHandler(this.navBarControl1_CustomDrawGroupCaption);
            this.navBarControl1.CustomDrawLink += new DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventHandler(this.navBarControl1_CustomDrawLink);
            this.navBarControl1.CustomDrawGroupClientBackground += new DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventHandler(this.navBarControl1_CustomDrawGroupClientBackground);
            this.navBarControl1.CustomDrawGroupClientForeground += new DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventHandler(this.navBarControl1_CustomDrawGroupClientForeground);
            this.navBarControl1.CustomDrawBackground += new DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventHandler(this.navBarControl1_CustomDrawBackground);
            this.navBarControl1.GetHint += new DevExpress.XtraNavBar.NavBarGetHintEventHandler(this.navBarControl1_GetHint);
            this.navBarControl1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.navBarControl1_GiveFeedback);
            this.navBarControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.navBarControl1_MouseUp);
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroup2
            // 
            resources.ApplyResources(this.navBarGroup2, "navBarGroup2");
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // popupMenuGroup
            // 
            this.popupMenuGroup.Manager = this.barManager1;
            this.popupMenuGroup.Name = "popupMenuGroup";
            // 
            // popupMenuItem
            // 
            this.popupMenuItem.Manager = this.barManager1;
            this.popupMenuItem.Name = "popupMenuItem";
            // 
            // EditToolBoxUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EditToolBoxUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuItem)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Nav bar holding the groups and links. Its DcSelectedGroup and DcSelectedLink drive the
        /// menus, the moves and the caption highlight.
        /// </summary>
        private DcNavBarControl navBarControl1;
        /// <summary>
        /// Designer group, removed when InitToolBox clears the groups.
        /// </summary>
        private NavBarGroup navBarGroup1;
        /// <summary>
        /// Group-actions menu, filled in InitPopupMenu and shown by navBarControl1_MouseUp away
        /// from links.
        /// </summary>
        private PopupMenu popupMenuGroup;
        /// <summary>
        /// Link-actions menu, filled in InitPopupMenu and shown by navBarControl1_MouseUp over a
        /// link.
        /// </summary>
        private PopupMenu popupMenuItem;
        /// <summary>
        /// Supplies the skin name read by SetGroupBackColor and raises StyleChanged when the skin
        /// changes.
        /// </summary>
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        /// <summary>
        /// Owns the popup menus' buttons and the four dock controls, and serves as the nav bar's
        /// menu manager.
        /// </summary>
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Second designer group, also removed by InitToolBox.
        /// </summary>
        private NavBarGroup navBarGroup2;

        #endregion
    }
}
