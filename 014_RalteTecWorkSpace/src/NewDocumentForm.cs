/*
 * Runs a dialog that picks a template or project file and, for map style files, a target database
 * and per-layer options, then builds or opens a document from that choice. The constructor fills a
 * category tree whose nodes carry gallery groups of file items. Focusing a node shows the groups
 * of that node and its descendants, and putting an item's path into the path box drives the side
 * panel and the layer list. Thumbnails for items without an image are drawn by a background helper
 * and handed back on the gallery's thread. NewDocument shows the dialog and reads DocInfo, GDBPath
 * and StyleParam after OK, while the last tree node, path, thumbnail size and database list
 * persist in the executable's appSettings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars.Ribbon;
using GalleryItem = DevExpress.XtraBars.Ribbon.GalleryItem;

using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using RalteTec.PlugUtility;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GISControl;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace
{
    /// <summary>
    /// 新建工程对话框类
    /// </summary>
    internal partial class NewDocumentForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Default width of the style panel. The constructor replaces it with the measured value,
        /// and readonly lets only the constructor assign it.
        /// </summary>
        readonly int panel2Width = 220;

        /// <summary>
        /// Platform interface from the constructor. InitRecentNode reads its recent-file manager,
        /// so it must be assigned before that call, as the constructor does.
        /// </summary>
        private IApplication app;

        /// <summary>
        /// Background thumbnail drawer. ShowNodeView queues work on it, StopDrawImage empties its
        /// queue, and FormClosing ends its thread.
        /// </summary>
        internal ThreadDrawHelp threadDrawImage;

        /// <summary>
        /// bShowNext only decides whether the do-not-show-again box is visible. The box's checked
        /// state is the inverse of the stored ShowNewDocumentDialog setting.
        /// </summary>
        public NewDocumentForm(IApplication app, bool bShowNext)
        {
            InitializeComponent();
            // The width the form gains or loses when the style panel is shown or hidden. It is
            // read from the designer layout after InitializeComponent, so it includes the
            // splitter, and ChangUI adds or subtracts exactly this amount. It is taken from the
            // splitter position because Mono lays out the panels only later.
            panel2Width = splitContainer1.Width - splitContainer1.SplitterDistance;
            //设置树状结构的图标
            treelist_Layers.StateImageList = imageCollection1;
            // The five state images are appended in this fixed order, and InitStyleInfo picks them
            // by index: 0 to 2 for vector layers by subtype, 3 for raster layers and 4 for X
            // layers. Reordering these lines changes the icons shown.
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsPnt_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsLin_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsReg_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_ACls_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_RasterDs_16);

            threadDrawImage = new ThreadDrawHelp();
            // Finished thumbnails come back through this event, which may fire off the UI thread,
            // so the handler marshals onto the gallery.
            threadDrawImage.FinishDrawImageEvent += threadDrawImage_FinishDrawImageEvent;
            DrawImageHelp.CreateTempFolder();

            // Attaches the template database to the local server before ReadGDBPaths. When no
            // paths are saved, the fallback list can then include it.
            AttachTmplGDB();
            this.app = app;
            // The path box starts out typed as an empty document. Every later selection sets Text
            // and Tag together, and DocInfo reads both.
            buttonEdit_TemplatePath.Tag = TemplateType.EmptyDoc;
            checkEdit_NoLongerShow.Visible = bShowNext;
            // Checked means the user asked not to see the dialog again, hence the negation of the
            // stored show flag.
            checkEdit_NoLongerShow.Checked = !ReadShowDialog();
            // Gives the saved paths or, when none are saved, the local server's databases.
            // SaveGDBPaths writes the current path first, so index 0 shows the most recently used
            // one.
            List<string> paths = ReadGDBPaths();
            comboBoxEdit_GDBPath.Properties.Items.AddRange(paths);
            comboBoxEdit_GDBPath.SelectedIndex = 0;

            // The three built-in project files are written from embedded resources before the tree
            // is filled. The fixed gallery items in InitRootNode then point at files that exist
            // and pass OK's existence check, and the templates folder is guaranteed a .mapx file
            // so its group is created.
            ReleaseEmptyDoc();
            ReleaseEmptyMap();
            ReleaseEmptyScene();

            string strTemplateFolder = EnvConfig.GetConfigDirectory(SysConfigDirType.Templates);
            // The first top-level node gets no group of its own, so focusing it shows every group
            // beneath it.
            TreeListNode rootNode = treeList_Template.AppendNode(new object[] { Resources.String_NewDoc }, -1);
            // The first child lists the templates folder itself, including the three built-in
            // items. The next child lists its MapStyle subfolder.
            InitRootNode(treeList_Template.AppendNode(new object[] { Resources.String_MyDoc }, rootNode), strTemplateFolder);
            InitNode(treeList_Template.AppendNode(new object[] { Resources.String_Style }, rootNode), Path.Combine(strTemplateFolder, "MapStyle"));

            // This category node has no group either. Focusing it shows the groups of its four
            // subfolder children, in the order they are appended.
            TreeListNode templateNode = treeList_Template.AppendNode(new object[] { Resources.String_Template }, rootNode);
            InitNode(treeList_Template.AppendNode(new object[] { Resources.String_CommonTemplate }, templateNode), Path.Combine(strTemplateFolder, "CoomMap"));
            InitNode(treeList_Template.AppendNode(new object[] { Resources.String_ThemeTemplate }, templateNode), Path.Combine(strTemplateFolder, "ThemeMap"));
            InitNode(treeList_Template.AppendNode(new object[] { Resources.String_StdSizeTemplate }, templateNode), Path.Combine(strTemplateFolder, "StandardSize"));
            InitNode(treeList_Template.AppendNode(new object[] { Resources.String_CustomTemplate }, templateNode), Path.Combine(strTemplateFolder, "CustomTemplates"));

            // The recent list is a second top-level node and is not expanded with the first tree.
            InitRecentNode(treeList_Template.AppendNode(new object[] { Resources.String_Recent }, -1));

            rootNode.ExpandAll();

            // Restores the saved tree position. ShowNodeView is then called directly for whichever
            // node has focus, so the gallery is filled and its first item selected even when the
            // focus did not change.
            string strTreeLevel = ReadTreeLevel();
            SetTreeLevel(strTreeLevel);
            ShowNodeView(treeList_Template.FocusedNode);

            //定位至上次打开路径
            string lastPath = ReadLastPath();
            // A saved file path that appears in the shown gallery overrides the first-item
            // selection made just above. A path no longer on disk is ignored.
            LocateLastItem(lastPath);

            // While isUpdating is true, setting the three size buttons does not trigger their
            // handlers, which would otherwise uncheck each other and call ShowViewLevel again.
            isUpdating = true;
            int level = ReadImageLevel();
            // Only the levels 0, 4 and 8 check a button. A stored 5, for example, gives a 124 by
            // 92 image size with no button checked.
            ShowViewLevel(level);
            checkEdit_SmallImage.Checked = level == 0;
            checkEdit_MiddleImage.Checked = level == 4;
            checkEdit_LargeImage.Checked = level == 8;

            // With no path selected, EditValueChanged has not run, so the style panel is collapsed
            // here explicitly.
            if (buttonEdit_TemplatePath.Text == "")
            {
                ChangUI("");
            }
            isUpdating = false;
        }

        /// <summary>
        /// 获取文档信息
        /// </summary>
        public TemplateInfo DocInfo
        {
            get
            {
                // Built anew on each read from the path box. The cast holds because every Tag
                // assignment in this class stores a TemplateType.
                return new TemplateInfo((TemplateType)buttonEdit_TemplatePath.Tag, buttonEdit_TemplatePath.Text);
            }
        }

        /// <summary>
        /// 获取工作空间路径
        /// </summary>
        public string GDBPath
        {
            get
            {
                // Uses the combo box text, so a typed path counts as much as one picked from the
                // list.
                return comboBoxEdit_GDBPath.Text;
            }
        }

        /// <summary>
        /// 获取地图样式信息
        /// </summary>
        public StyleInfo StyleParam
        {
            get
            {
                // Stays null unless the path box names an existing file, and NewDocument skips
                // building the map when it is null.
                StyleInfo info = null;
                if (File.Exists(buttonEdit_TemplatePath.Text))
                {
                    info = new StyleInfo(buttonEdit_TemplatePath.Text);
                    LayerStyleInfo info1;
                    // Each layer node's Tag is the LayerStyleInfo made in InitStyleInfo, possibly
                    // edited by FieldEdit. The node's check box is copied into IsCreate to say
                    // whether that layer is built.
                    foreach (TreeListNode node in treelist_Layers.Nodes)
                    {
                        info1 = node.Tag as LayerStyleInfo;
                        info1.IsCreate = node.Checked;
                        info.LayerInfos.Add(info1);
                    }

                    // The map name field is read-only in the designer, so this is the name parsed
                    // from the style file.
                    info.MapName = textEdit_Map.Text;
                    info.Prefix = textEdit_Prefix.Text;
                    info.Postfix = textEdit_Postfix.Text;

                    // Each of the five option boxes maps to one MapStyleTool bit, set when checked
                    // and cleared when not. The flag starts at 0 in a new StyleInfo.
                    if (checkEdit_Common.Checked)
                    {
                        info.Flag |= MapStyleTool.AttributeFlag;
                    }
                    else
                    {
                        info.Flag &= ~MapStyleTool.AttributeFlag;
                    }
                    if (checkEdit_Display.Checked)
                    {
                        info.Flag |= MapStyleTool.DisAttFlag;
                    }
                    else
                    {
                        info.Flag &= ~MapStyleTool.DisAttFlag;
                    }
                    if (checkEdit_Fields.Checked)
                    {
                        info.Flag |= MapStyleTool.FieldsFlag;
                    }
                    else
                    {
                        info.Flag &= ~MapStyleTool.FieldsFlag;
                    }
                    if (checkEdit_Label.Checked)
                    {
                        info.Flag |= MapStyleTool.LabelFlag;
                    }
                    else
                    {
                        info.Flag &= ~MapStyleTool.LabelFlag;
                    }
                    if (checkEdit_Theme.Checked)
                    {
                        info.Flag |= MapStyleTool.ThemesFlag;
                    }
                    else
                    {
                        info.Flag &= ~MapStyleTool.ThemesFlag;
                    }
                }
                return info;
            }
        }

        #region 静态方法

        /// <summary>
        /// 新建工程
        /// </summary>
        /// <param name="app">平台接口</param>
        /// <param name="doc">当前工程,如果没值则默认取当前activeDoc</param>
        /// <param name="bShowNext">显示添加数据对话框</param>
        public static void NewDocument(IApplication app, Document doc, bool bShowNext)
        {
            // With no platform, the method returns without showing a dialog.
            if (app == null)
            {
                return;
            }
            NewDocumentForm dlg = new NewDocumentForm(app, bShowNext);
            // The dialog is owned by the process's main window so it stays over it. Any result
            // other than OK leaves the current document untouched.
            if (dlg.ShowDialog(new Win32Window(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle)) == DialogResult.OK)
            {
                string workSpacePath = dlg.GDBPath;

                TemplateInfo info = dlg.DocInfo;
                if (info != null)
                {
                    // Tree updates are suspended only while the current document closes.
                    app.WorkSpaceEngine.BeginUpdateTree();
                    if (doc == null)
                        doc = app.Document;
                    // Nothing is built or opened unless Close reports success. On failure the
                    // current document remains as it was.
                    bool bRet = doc.Close(false);
                    app.WorkSpaceEngine.EndUpdateTree();
                    if (bRet)
                    {
                        // The extension test on the lowercased, trimmed path comes before the type
                        // switch. A .mapsty file is therefore always built as a style map,
                        // whatever TemplateType its group gave it.
                        string path = info.FilePath.ToLower().Trim();
                        if (path.EndsWith(".mapsty"))
                        {
                            // The current document is reset to a new, empty one before the style
                            // map is added.
                            doc.New();
                            doc.Title = Resources.String_MapDocument;
                            StyleInfo styleInfo = dlg.StyleParam;
                            if (styleInfo != null)
                            {
                                // The style file is read with the system default encoding. It is
                                // then rewritten to keep only the layers marked for creation and
                                // the chosen map name before the map is created in the chosen
                                // database.
                                string mapStyle = File.ReadAllText(info.FilePath, Encoding.Default);
                                mapStyle = MapStyleTool.RefactoringMapStyle(mapStyle, styleInfo.LayerInfos, styleInfo.MapName);
                                if (!string.IsNullOrEmpty(mapStyle))
                                {
                                    Map map = MapStyleTool.CreateMapByMapStyle(mapStyle, workSpacePath, styleInfo.Prefix, styleInfo.Postfix, styleInfo.Flag, 0);
                                    if (map != null)
                                    {
                                        // A non-negative index from Append means the map was
                                        // added. Only then is it flagged to open its view and the
                                        // preview is requested.
                                        if (doc.GetMaps().Append(map) >= 0)
                                        {
                                            map.SetPropertyEx("InitOpenView", true.ToString());
                                            app.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewMap", map);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Built-in, style and template documents are loaded from the file's
                            // XML text into the current document. Recent and custom files are
                            // opened by path through Open.
                            switch (info.Type)
                            {
                                case TemplateType.EmptyDoc:
                                case TemplateType.StyleDoc:
                                case TemplateType.Template:
                                    doc.FromXML(File.ReadAllText(info.FilePath, Encoding.Default));
                                    // Only template documents have AdaptionToElement turned off on
                                    // their layout after loading.
                                    if (info.Type == TemplateType.Template)
                                    {
                                        Layout layout = doc.GetLayout();
                                        layout.SetPropertyEx("AdaptionToElement", false.ToString());
                                    }
                                    // Every loaded map is checked, and those saved with
                                    // InitOpenView equal to true, compared case-insensitively, get
                                    // their preview opened.
                                    Maps maps = doc.GetMaps();
                                    int mapCount = maps.Count;
                                    for (int i = 0; i < mapCount; i++)
                                    {
                                        Map map = maps.GetMap(i);
                                        if (map != null)
                                        {
                                            string strOpenView = map.GetPropertyEx("InitOpenView");
                                            if (!string.IsNullOrEmpty(strOpenView))
                                            {
                                                if (string.Compare(strOpenView, "true", true) == 0)
                                                {
                                                    app.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewMap", map);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case TemplateType.Recent:
                                case TemplateType.Custom:
                                    doc.Open(info.FilePath);
                                    break;
                            }
                        }
                    }
                }
            }
            // The dialog is disposed on every path after ShowDialog, whether or not OK was
            // pressed.
            dlg.Dispose();
        }

        /// <summary>
        /// 根据点线区注记四图层样式模版创建文档
        /// </summary>
        /// <param name="app">平台接口</param>
        public static void CreateNewDocument(IApplication app)
        {
            if (app == null)
            {
                return;
            }
            // Uses one fixed style file in the MapStyle template folder. If it is missing, the
            // method does nothing and the current document is left as is.
            string path = Path.Combine(EnvConfig.GetConfigDirectory(SysConfigDirType.Templates), @"MapStyle\点线区注记四图层.mapsty");
            if (File.Exists(path))
            {
                Document doc = app.Document;
                doc.New();
                doc.Title = Resources.String_MapDocument;
                StyleInfo styleInfo = new StyleInfo(path);
                string mapStyle = File.ReadAllText(path, Encoding.Default);
                string mapName;
                List<LayerStyleInfo> layerInfos;
                // Every parsed layer is marked for creation, so the map gets all layers of the
                // style. A non-positive count leaves the list empty.
                int count = MapStyleTool.ParseMapStyle(mapStyle, out layerInfos, out mapName);
                if (count > 0 && layerInfos != null)
                {
                    foreach (LayerStyleInfo info in layerInfos)
                    {
                        info.IsCreate = true;
                        styleInfo.LayerInfos.Add(info);
                    }
                }
                // The map name joins two resource strings with the digit 1.
                styleInfo.MapName = Resources.String_New + Resources.String_Map + "1";
                // All five option bits are set, which matches the defaults InitStyleInfo gives the
                // dialog's check boxes.
                styleInfo.Flag |= MapStyleTool.AttributeFlag | MapStyleTool.DisAttFlag | MapStyleTool.FieldsFlag | MapStyleTool.LabelFlag | MapStyleTool.ThemesFlag;
                mapStyle = MapStyleTool.RefactoringMapStyle(mapStyle, styleInfo.LayerInfos, styleInfo.MapName);
                if (!string.IsNullOrEmpty(mapStyle))
                {
                    // The map is created in a temporary database with an empty prefix and postfix,
                    // rather than in a user-chosen database.
                    DataBase db = DataBase.OpenTempDB();
                    if (db != null)
                    {
                        Map map = MapStyleTool.CreateMapByMapStyle(mapStyle, db.URL, "", "", styleInfo.Flag, 0);
                        if (map != null)
                        {
                            if (doc.GetMaps().Append(map) >= 0)
                            {
                                map.SetPropertyEx("InitOpenView", true.ToString());
                                app.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewMap", map);
                                // If the platform has a map control for the new map, Restore is
                                // called on it.
                                MapControl mapCtrl = app.WorkSpaceEngine.GetMapControl(map);
                                if (mapCtrl != null)
                                {
                                    mapCtrl.Restore();
                                }

                            }
                        }
                    }
                }
                // Reached whether or not a map was added, so the new document starts without
                // unsaved changes.
                doc.ClearDirty();
            }
        }

        #endregion

        #region 事件

        private void galleryControl_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            if (e.Item != null)
            {
                // The item Tag holds the full file path set in InitRootNode, InitNode or
                // InitRecentNode.
                string path = e.Item.Tag as string;
                buttonEdit_TemplatePath.Text = path;
                // Setting Text raises EditValueChanged, which resizes the dialog and reloads the
                // layer list. The type comes from the group caption through GetItemType.
                buttonEdit_TemplatePath.Tag = GetItemType(e.Item.GalleryGroup.Caption);
            }
        }

        private void galleryControl_Gallery_ItemDoubleClick(object sender, GalleryItemClickEventArgs e)
        {
            // Double-clicking confirms at once, with the same validation and saved settings as the
            // OK button.
            simpleButton_OK_Click(this, EventArgs.Empty);
        }

        private void buttonEdit_TemplatePath_EditValueChanged(object sender, EventArgs e)
        {
            // The database box and settings button are enabled only for .mapsty paths. OK relies
            // on that enabled state to decide whether to validate and save the database path.
            comboBoxEdit_GDBPath.Enabled = simpleButton_Setting.Enabled = buttonEdit_TemplatePath.Text.ToLower().EndsWith(".mapsty");
            ChangUI(buttonEdit_TemplatePath.Text);
            // Runs after ChangUI, so the layer list is refilled for each new path and cleared for
            // a path that is not a style file.
            InitStyleInfo(buttonEdit_TemplatePath.Text);
        }

        private void buttonEdit_TemplatePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Resources.String_TemplateFilter;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A file picked here is typed Custom. A .mapx file is confirmed at once, while a
                // .mapsty file leaves the dialog open so its options can be set.
                buttonEdit_TemplatePath.Text = dlg.FileName;
                buttonEdit_TemplatePath.Tag = TemplateType.Custom;
                if (dlg.FileName.ToLower().EndsWith(".mapx"))
                {
                    simpleButton_OK_Click(this, EventArgs.Empty);
                }
            }
            dlg.Dispose();
        }

        private void comboBoxEdit_GDBPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the second, plain button added in the designer. Index 0 is the predefined
            // drop-down button, which the combo handles itself.
            if (e.Button.Index == 1)//file db
            {
                GDBSelectFolderDialog dlg = new GDBSelectFolderDialog();
                dlg.FolderType = FolderType.FileGDB;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // A chosen folder replaces the text but is not added to the list until
                    // SaveGDBPaths runs on OK.
                    comboBoxEdit_GDBPath.Text = dlg.SelectedPath;
                }
                dlg.Dispose();
            }
        }

        private void treeList_Template_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Refocusing a node refills the gallery and reselects its first item, which replaces
            // the current path.
            ShowNodeView(e.Node);
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // A missing template file stops the confirmation with a message, and the dialog stays
            // open.
            if (!File.Exists(buttonEdit_TemplatePath.Text))
            {
                XMessageBox.Information(Resources.String_TemplateNotExist);
                return;
            }
            // Only style files need a database. A path ending in /ds/<name> opens the database in
            // front of that part and checks that the named dataset exists. Any other text is
            // opened whole as a database URL.
            if (comboBoxEdit_GDBPath.Enabled)
            {
                string gdbPath = "";
                string fdsName = "";
                bool bFds = GetFdsInfo(comboBoxEdit_GDBPath.Text, out gdbPath, out fdsName);
                // A null result from OpenByURL means the path could not be opened. The dialog then
                // stays open after the message.
                DataBase db = DataBase.OpenByURL(bFds ? gdbPath : comboBoxEdit_GDBPath.Text);
                if (db == null)
                {
                    XMessageBox.Information(Resources.String_InvalidGDBPath);
                    return;
                }
                else
                {
                    if (bFds)
                    {
                        // A count of 0 or less means the dataset is absent. The database is closed
                        // before the dialog returns to the user.
                        if (db.XClsIsExist(XClsType.FDS, fdsName) <= 0)
                        {
                            if (db != null)
                            {
                                db.Close();
                            }
                            XMessageBox.Information(Resources.String_InvalidFds);
                            return;
                        }
                    }
                }
                // The database was opened only to validate the path and is closed again here.
                if (db != null)
                {
                    db.Close();
                }
            }
            // The setting is written only when the box is visible, so a dialog opened without it
            // keeps the stored choice.
            if (checkEdit_NoLongerShow.Visible)
            {
                WriteShowDialog(!checkEdit_NoLongerShow.Checked);
            }
            // Writes the level of whichever size button is checked: 0, 4 or 8. With none checked,
            // the stored level is left as it was.
            if (checkEdit_SmallImage.Checked)
            {
                WriteImageLevel(0);
            }
            if (checkEdit_MiddleImage.Checked)
            {
                WriteImageLevel(4);
            }
            if (checkEdit_LargeImage.Checked)
            {
                WriteImageLevel(8);
            }
            // The path list is saved only when a database was used, that is, for style files.
            if (comboBoxEdit_GDBPath.Enabled)
            {
                SaveGDBPaths();
            }
            // Saves the tree position and the selected path for the next opening, then closes with
            // OK so NewDocument goes on to build the document.
            WriteTreeLevel(GetTreeLevel());
            WriteLastPath(buttonEdit_TemplatePath.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button Cancel as its DialogResult and makes it the
            // form's CancelButton, so Escape ends the same way.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Re-entry guard shared by the three size buttons and the constructor's setup. While it is
        /// true, their CheckedChanged handlers do nothing.
        /// </summary>
        private bool isUpdating = false;
        private void checkEdit_LargeImage_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the other buttons' Checked raises their handlers, which return at once
            // because the flag is set. Clicking the checked button to turn it off checks it again,
            // so one size stays selected.
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_LargeImage.Checked = true;
                checkEdit_MiddleImage.Checked = false;
                checkEdit_SmallImage.Checked = false;

                // Level 8 gives 8*12+64 by 8*12+32, that is 160 by 128, the size set in the
                // designer.
                ShowViewLevel(8);
                isUpdating = false;
            }
        }

        private void checkEdit_MiddleImage_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_LargeImage.Checked = false;
                checkEdit_MiddleImage.Checked = true;
                checkEdit_SmallImage.Checked = false;

                // Level 4 gives 112 by 80.
                ShowViewLevel(4);
                isUpdating = false;
            }
        }

        private void checkEdit_SmallImage_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_LargeImage.Checked = false;
                checkEdit_MiddleImage.Checked = false;
                checkEdit_SmallImage.Checked = true;

                // Level 0 gives 64 by 32.
                ShowViewLevel(0);
                isUpdating = false;
            }
        }

        private void simpleButton_Setting_Click(object sender, EventArgs e)
        {
            // The button text doubles as the panel state. The click flips it, and ChangUI then
            // opens the panel for "<" or closes it for ">", but only while a style file is
            // selected.
            if (simpleButton_Setting.Text == "<")
            {
                simpleButton_Setting.Text = ">";
            }
            else
            {
                simpleButton_Setting.Text = "<";
            }
            ChangUI(buttonEdit_TemplatePath.Text);
        }
        #endregion

        private void NewDocumentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the thumbnail thread on any close, including OK, Cancel and the window's close
            // box.
            threadDrawImage.EndThead();
        }

        private void treelist_Layers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click and the context menu item both open the field editor for the focused
            // layer node.
            FieldEdit();
        }

        private void fieldEditItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FieldEdit();
        }

        private void treelist_Layers_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu opens only when MouseDown left a node focused, that is, when the right
            // click landed on a layer.
            if (e.Button == MouseButtons.Right)
            {
                if (treelist_Layers.FocusedNode != null)
                {
                    popupMenu1.ShowPopup(treelist_Layers.PointToScreen(e.Location));
                }
            }
        }

        private void treelist_Layers_MouseDown(object sender, MouseEventArgs e)
        {
            // Any button press moves focus to the node under the cursor. Over empty space
            // info.Node is null and is assigned as it is, which keeps the context menu from
            // opening.
            TreeListHitInfo info = treelist_Layers.CalcHitInfo(e.Location);
            treelist_Layers.FocusedNode = info.Node;
        }

        /// <summary>
        /// Opens or closes the style panel and keeps the form width and the OK and Cancel positions
        /// in step. Width changes only when Panel2Collapsed actually flips, so repeated calls in
        /// the same state do not grow or shrink the form twice.
        /// </summary>
        private void ChangUI(string path)
        {
            bool bShowFromMapstyle = false;
            if (!string.IsNullOrEmpty(path))
            {
                string fileName = path.Trim().ToLower();
                if (fileName.EndsWith(".mapsty"))
                {
                    bShowFromMapstyle = true;
                }
            }
            if (bShowFromMapstyle)
            {
                // For a style file, "<" means the panel should be open and ">" means it should be
                // closed.
                if (simpleButton_Setting.Text == "<")
                {
                    //折叠状态，需要展开
                    //计算位置
                    if (splitContainer1.Panel2Collapsed)
                    {
                        splitContainer1.Panel2Collapsed = false;
                        Width += panel2Width;
                        // Cancel is right-aligned with the settings button, and OK sits left of
                        // Cancel with both margins in between. For example, Setting.Right 600,
                        // widths 75 and margins 3 give Cancel.Left 525 and OK.Left 444.
                        simpleButton_Cancel.Left = simpleButton_Setting.Right - simpleButton_Cancel.Width;
                        simpleButton_OK.Left = simpleButton_Cancel.Left - simpleButton_OK.Width - (simpleButton_Cancel.Margin.Left + simpleButton_OK.Margin.Right);
                    }
                }
                else if (simpleButton_Setting.Text == ">")//当前是折叠状态
                {
                    if (!splitContainer1.Panel2Collapsed)
                    {
                        splitContainer1.Panel2Collapsed = true;
                        Width -= panel2Width;

                        simpleButton_Cancel.Left = simpleButton_Setting.Right - simpleButton_Cancel.Width;
                        simpleButton_OK.Left = simpleButton_Cancel.Left - simpleButton_OK.Width - (simpleButton_Cancel.Margin.Left + simpleButton_OK.Margin.Right);
                    }
                }
            }
            else//折叠
            {
                // Any path that is not a style file, including an empty one, closes the panel
                // regardless of the button text.
                if (!splitContainer1.Panel2Collapsed)
                {
                    splitContainer1.Panel2Collapsed = true;
                    Width -= panel2Width;

                    simpleButton_Cancel.Left = simpleButton_Setting.Right - simpleButton_Cancel.Width;
                    simpleButton_OK.Left = simpleButton_Cancel.Left - simpleButton_OK.Width - (simpleButton_Cancel.Margin.Left + simpleButton_OK.Margin.Right);
                }
            }
        }

        private void InitStyleInfo(string fileName)
        {
            // Every option is reset to its default before parsing. A missing or unparsable file
            // therefore leaves an empty list, no map name and all five boxes checked.
            textEdit_Map.Text = "";
            treelist_Layers.Nodes.Clear();
            textEdit_Prefix.Text = "";
            textEdit_Postfix.Text = "";
            checkEdit_Common.Checked = true;
            checkEdit_Display.Checked = true;
            checkEdit_Fields.Checked = true;
            checkEdit_Label.Checked = true;
            checkEdit_Theme.Checked = true;

            // An empty or missing path stops after the reset, which is the normal case for .mapx
            // selections.
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                string strMapStyle = File.ReadAllText(fileName, Encoding.Default);
                string mapName;
                List<LayerStyleInfo> layerInfos;
                // The returned count must be positive before the map name or the layers are used.
                int count = MapStyleTool.ParseMapStyle(strMapStyle, out layerInfos, out mapName);
                if (count > 0)
                {
                    textEdit_Map.Text = mapName;
                    if (layerInfos != null)
                    {
                        foreach (LayerStyleInfo info in layerInfos)
                        {
                            if (info != null)
                            {
                                // The LayerStyleInfo is stored in the node Tag, where StyleParam
                                // and FieldEdit read it back.
                                TreeListNode node = treelist_Layers.AppendNode(new object[] { info.LayerName }, null, info);
                                if (info.LyrType == LayerType.VectorLayer)
                                {
                                    // Subtype 1 picks image 0, subtype 2 picks image 1 and subtype
                                    // 3 picks image 2 of the images added in the constructor.
                                    node.StateImageIndex = info.LyrSubType - 1;
                                }
                                else if (info.LyrType == LayerType.RasterLayer)
                                {
                                    node.StateImageIndex = 3;
                                }
                                else if (info.LyrType == LayerType.XLayer)
                                {
                                    node.StateImageIndex = 4;
                                }
                                // The check box starts from the parsed IsCreate value, and
                                // StyleParam copies it back when the dialog is read.
                                node.Checked = info.IsCreate;
                            }
                        }
                    }
                }
            }
        }

        private void FieldEdit()
        {
            TreeListNode node = treelist_Layers.FocusedNode;
            if (node != null)
            {
                // The database is located the same way as in the OK check: the database in front
                // of a /ds/<name> path, otherwise the whole text.
                LayerStyleInfo info = node.Tag as LayerStyleInfo;
                string gdbPath = "";
                string fdsName = "";
                if (!GetFdsInfo(GDBPath, out gdbPath, out fdsName))
                {
                    gdbPath = GDBPath;
                }
                // Opened without a null check. The editor receives whatever OpenByURL returned,
                // and the database is closed after the editor shuts.
                DataBase db = DataBase.OpenByURL(gdbPath);
                FieldsStructureEditor dlg = new FieldsStructureEditor(db, info.attStru);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The edited fields are written back into the object in the node Tag, so
                    // StyleParam passes them on to map creation.
                    info.attStru = dlg.ClassFields;
                }
                dlg.Dispose();
                if (db != null)
                {
                    db.Close();
                }
            }
        }

        private void InitRootNode(TreeListNode node, string path)
        {
            // Builds the gallery group for the templates folder itself. The group is created and
            // stored in the node Tag only if the folder holds at least one .mapsty or .mapx file;
            // otherwise the node has no group.
            if (node != null && path != null)
            {
                if (Directory.Exists(path))
                {
                    string[] styleFiles = Directory.GetFiles(path, "*.mapsty");
                    string[] files = Directory.GetFiles(path, "*.mapx");
                    if ((styleFiles != null && styleFiles.Length > 0) ||
                        (files != null && files.Length > 0))
                    {
                        GalleryItemGroup group = new GalleryItemGroup();
                        // The group caption is the node caption, which GetItemType later maps back
                        // to a template type.
                        group.Caption = node[0] as string;
                        group.Tag = path;

                        node.Tag = group;
                        GalleryItem item = null;
                        // The three built-in items always come first, with fixed images, so they
                        // need no drawn thumbnail.
                        string defFileName = Path.Combine(path, "空文档.mapx");
                        //需要新添加一个空文档
                        item = new GalleryItem();
                        item.Caption = Path.GetFileNameWithoutExtension(defFileName);
                        item.Image = Resources.Png_EmptyDoc_128;
                        item.Tag = defFileName;
                        group.Items.Add(item);

                        defFileName = Path.Combine(path, "空地图.mapx");
                        //需要新添加一个空地图
                        GalleryItem item1 = new GalleryItem();
                        item1.Caption = Path.GetFileNameWithoutExtension(defFileName);
                        item1.Image = Resources.Png_EmptyMap_128;
                        item1.Tag = defFileName;
                        group.Items.Add(item1);

                        defFileName = Path.Combine(path, "空场景.mapx");
                        //需要新添加一个空场景
                        GalleryItem item2 = new GalleryItem();
                        item2.Caption = Path.GetFileNameWithoutExtension(defFileName);
                        item2.Image = Resources.Png_EmptyScene_128;
                        item2.Tag = defFileName;
                        group.Items.Add(item2);

                        // Style files get a fixed icon. Project files added below get a null
                        // image, which ShowNodeView queues for drawing.
                        foreach (string fileName in styleFiles)
                        {
                            //添加主题图模板
                            GalleryItem item11 = new GalleryItem();
                            item11.Caption = Path.GetFileNameWithoutExtension(fileName);
                            item11.Image = Resources.Png_AppLoader_128;
                            item11.Tag = fileName;
                            group.Items.Add(item11);
                        }

                        string strDefFileName;

                        foreach (string fileName in files)
                        {
                            strDefFileName = Path.GetFileName(fileName);
                            // Built-in files, matched by name ignoring case, are skipped here
                            // because they were already added above.
                            if (string.Compare(strDefFileName, "空文档.mapx", true) != 0 &&
                                string.Compare(strDefFileName, "空地图.mapx", true) != 0 &&
                                string.Compare(strDefFileName, "空场景.mapx", true) != 0)
                            {
                                //添加工程图
                                GalleryItem item12 = new GalleryItem();
                                item12.Caption = Path.GetFileNameWithoutExtension(fileName);
                                item12.Image = null;
                                item12.Tag = fileName;
                                group.Items.Add(item12);
                            }
                        }
                    }
                }
            }
        }

        private void InitNode(TreeListNode node, string path)
        {
            // Works like InitRootNode for a subfolder, without the built-in items. Style files are
            // listed before project files.
            if (node != null && path != null)
            {
                if (Directory.Exists(path))
                {
                    string[] styleFiles = Directory.GetFiles(path, "*.mapsty");
                    string[] files = Directory.GetFiles(path, "*.mapx");
                    if ((styleFiles != null && styleFiles.Length > 0) ||
                        (files != null && files.Length > 0))
                    {
                        GalleryItemGroup group = new GalleryItemGroup();
                        group.Caption = node[0] as string;
                        group.Tag = path;

                        node.Tag = group;

                        foreach (string fileName in styleFiles)
                        {
                            GalleryItem item = new GalleryItem();
                            //title
                            item.Caption = Path.GetFileNameWithoutExtension(fileName);
                            item.Image = Resources.Png_AppLoader_128;
                            item.Tag = fileName;
                            group.Items.Add(item);
                        }

                        foreach (string fileName in files)
                        {
                            GalleryItem item = new GalleryItem();
                            item.Caption = Path.GetFileNameWithoutExtension(fileName);
                            item.Image = null;
                            item.Tag = fileName;
                            group.Items.Add(item);
                        }
                    }
                }
            }
        }

        private void InitRecentNode(TreeListNode node)
        {
            if (node != null && app != null)
            {
                // Lists the platform's RecentDocument group. The gallery group is made whenever
                // the list is non-empty, but only existing .mapx files become items, so the group
                // can end up empty.
                IRecentFileGroup gp = app.RecentFileManager["RecentDocument"];
                if (gp != null)
                {
                    int count = gp.Count;
                    if (count > 0)
                    {
                        GalleryItemGroup group = new GalleryItemGroup();
                        group.Caption = node[0] as string;
                        group.Tag = "RecentDocument";

                        node.Tag = group;
                        for (int i = 0; i < count; i++)
                        {
                            string fileName = gp[i];
                            if (File.Exists(fileName) && fileName.ToLower().EndsWith(".mapx"))
                            {
                                GalleryItem item = new GalleryItem();
                                item.Caption = Path.GetFileNameWithoutExtension(fileName);
                                item.Image = null;
                                item.Tag = fileName;
                                group.Items.Add(item);
                            }
                        }
                    }
                }
            }
        }

        private void ShowNodeView(TreeListNode node)
        {
            // Replaces the gallery with the groups of the node and all its descendants, then
            // starts drawing their missing thumbnails.
            if (node != null)
            {
                // Pending thumbnails from the previous view are dropped first.
                StopDrawImage();
                //开启线程统一绘制图片
                List<ThreadData> datas = new List<ThreadData>();
                List<GalleryItemGroup> groups = GetNodeGroups(node);
                if (groups != null)
                {
                    // Groups are added between BeginUpdate and EndUpdate, so the gallery repaints
                    // once.
                    galleryControl.Gallery.BeginUpdate();
                    galleryControl.Gallery.Groups.Clear();
                    bool isStandSize;
                    foreach (GalleryItemGroup group in groups)
                    {
                        galleryControl.Gallery.Groups.Add(group);
                        isStandSize = IsStandSize(group.Caption);
                        foreach (GalleryItem item in group.Items)
                        {
                            if (item.Image == null)
                            {
                                // Each item with no image is queued with its file path. The third
                                // argument is 1 for the standard-size group and 0 for all others.
                                datas.Add(new ThreadData(item.Tag as string, item, isStandSize ? 1 : 0));
                            }
                        }
                    }
                    //设置选择状态
                    if (groups.Count > 0)
                    {
                        GalleryItemCollection items = groups[0].Items;
                        if (items != null && items.Count > 0)
                        {
                            // The first item of the first group becomes the selection, which also
                            // sets the path box and its type. With no groups or items, the
                            // previous path stays.
                            items[0].Checked = true;

                            buttonEdit_TemplatePath.Text = items[0].Tag as string;
                            buttonEdit_TemplatePath.Tag = GetItemType(groups[0].Caption);

                            galleryControl.Gallery.MakeVisible(items[0]);
                        }
                    }

                    galleryControl.Gallery.EndUpdate();
                }

                // Work is queued only after EndUpdate, once the items are in the gallery.
                foreach (ThreadData data in datas)
                {
                    threadDrawImage.AddData(data);
                }
            }
        }

        private List<GalleryItemGroup> GetNodeGroups(TreeListNode node)
        {
            // Collects groups depth-first: the node's own group, then each child's groups in
            // order. For example, the template category node yields its four subfolder groups.
            List<GalleryItemGroup> groups = new List<GalleryItemGroup>();
            if (node != null)
            {
                if (node.Tag is GalleryItemGroup)
                {
                    groups.Add(node.Tag as GalleryItemGroup);
                }
                if (node.HasChildren)
                {
                    foreach (TreeListNode childNode in node.Nodes)
                    {
                        groups.AddRange(GetNodeGroups(childNode));
                    }
                }
            }
            return groups;
        }

        private TemplateType GetItemType(string key)
        {
            // Maps a group caption to a type by comparing it with the tree's resource captions.
            // Any other caption, including null, gives Custom.
            TemplateType type = TemplateType.Custom;
            if (key == Resources.String_MyDoc)
            {
                type = TemplateType.EmptyDoc;
            }
            else if (key == Resources.String_Style)
            {
                type = TemplateType.StyleDoc;
            }
            else if (key == Resources.String_CommonTemplate ||
                    key == Resources.String_ThemeTemplate ||
                    key == Resources.String_StdSizeTemplate ||
                    key == Resources.String_CustomTemplate)
            {
                type = TemplateType.Template;
            }
            else if (key == Resources.String_Recent)
            {
                type = TemplateType.Recent;
            }
            return type;
        }

        /// <summary>
        /// 是否为标准版张模版
        /// </summary>
        private bool IsStandSize(string key)
        {
            // Case-insensitive match against the standard-size node caption, which decides the
            // thumbnail mode passed to the drawer.
            if (string.Compare(key, Resources.String_StdSizeTemplate, true) == 0)
            {
                return true;
            }
            return false;
        }

        private void ShowViewLevel(int level)
        {
            // The image grows by 12 pixels per level in each direction from 64 by 32. Level 0
            // gives 64 by 32, 4 gives 112 by 80 and 8 gives 160 by 128.
            galleryControl.Gallery.ImageSize = new Size(level * 12 + 64, level * 12 + 32);
        }

        private void ReleaseEmptyDoc()
        {
            // Writes the embedded empty-document project to the templates folder only when it is
            // missing. An existing file is left in place, and a failed write is ignored.
            string confDir = EnvConfig.GetConfigDirectory(SysConfigDirType.Templates);
            string strFileName = Path.Combine(confDir, "空文档.mapx");
            if (!File.Exists(strFileName))
            {
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"RalteTec.WorkSpace.Plugin.Resources.Mapx_EmptyDoc.mapx");
                byte[] bytes = new byte[stream.Length];
                stream.Read(bytes, 0, (int)stream.Length);
                try
                {
                    File.WriteAllBytes(strFileName, bytes);
                }
                catch { }
                stream.Close();
            }
        }

        private void ReleaseEmptyMap()
        {
            // Same steps as ReleaseEmptyDoc, for the built-in empty map file.
            string confDir = EnvConfig.GetConfigDirectory(SysConfigDirType.Templates);
            string strFileName = Path.Combine(confDir, "空地图.mapx");
            if (!File.Exists(strFileName))
            {
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"RalteTec.WorkSpace.Plugin.Resources.Mapx_EmptyMap.mapx");
                byte[] bytes = new byte[stream.Length];
                stream.Read(bytes, 0, (int)stream.Length);
                try
                {
                    File.WriteAllBytes(strFileName, bytes);
                }
                catch { }
                stream.Close();
            }
        }

        private void ReleaseEmptyScene()
        {
            // Same steps as ReleaseEmptyDoc, for the built-in empty scene file.
            string confDir = EnvConfig.GetConfigDirectory(SysConfigDirType.Templates);
            string strFileName = Path.Combine(confDir, "空场景.mapx");
            if (!File.Exists(strFileName))
            {
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"RalteTec.WorkSpace.Plugin.Resources.Mapx_EmptyScene.mapx");
                byte[] bytes = new byte[stream.Length];
                stream.Read(bytes, 0, (int)stream.Length);
                try
                {
                    File.WriteAllBytes(strFileName, bytes);
                }
                catch { }
                stream.Close();
            }
        }

        private void SaveGDBPaths()
        {
            // The current text goes first and the list items follow, so the path just used heads
            // the saved list. WriteGDBPaths drops any later duplicate of it.
            List<string> paths = new List<string>();
            paths.Add(comboBoxEdit_GDBPath.Text);

            foreach (object obj in comboBoxEdit_GDBPath.Properties.Items)
            {
                string path = obj as string;
                if (!string.IsNullOrEmpty(path))
                {
                    paths.Add(path);
                }
            }

            WriteGDBPaths(paths);
        }

        /// <summary>
        /// 判断是否使用更新文件空间中FDS,例如： GDBP://RalteTecLocal/SDE/ds/fds1 返回 true,gdbPath=GDBP://RalteTecLocal/SDE,fdsName=fds1
        /// </summary>
        private bool GetFdsInfo(string url, out string gdbPath, out string fdsName)
        {
            bool bRet = false;
            gdbPath = null;
            fdsName = null;
            if (!string.IsNullOrEmpty(url))
            {
                string strData = url.ToLower().Trim();
                if (strData.StartsWith("gdbp://"))
                {
                    int index1 = strData.LastIndexOf('/');
                    if (index1 > 0)//最后一个'/'
                    {
                        string tempName = strData.Substring(index1 + 1);
                        strData = strData.Substring(0, index1);
                        int index2 = strData.LastIndexOf('/');
                        if (index2 > 0)
                        {
                            string dsName = strData.Substring(index2 + 1);
                            if (dsName == "ds")
                            {
                                fdsName = tempName;
                                gdbPath = strData.Substring(0, index2);
                                bRet = true;
                            }
                        }
                    }
                }
            }
            return bRet;
        }

        private static void AttachTmplGDB()
        {
            // Attaches Templates.HDF from the templates folder to the local server under the name
            // Templates. This happens only when the file exists and the server reports no id above
            // 0 for that name.
            string strFolder = EnvConfig.GetConfigDirectory(SysConfigDirType.Templates);
            string strGDBPath = Path.Combine(strFolder, "Templates.HDF");
            if (File.Exists(strGDBPath))
            {
                Server server = new Server();
                if (server.Connect("RalteTecLocal", "", ""))
                {
                    int retgdbID = server.GetDBID("Templates");
                    if (retgdbID <= 0)
                    {
                        server.AttachGDB("Templates", strGDBPath, null);
                    }
                    server.DisConnect();
                }
            }
        }

        #region 界面选择显示

        /// <summary>
        /// 树状选择层级信息
        /// </summary>
        private string GetTreeLevel()
        {
            // Builds an id path from the focused node up to the root, each id followed by a dash.
            // A child with id 3 under a root with id 0 gives "0-3-", and no focus gives an empty
            // string.
            string strData = "";

            TreeListNode node = treeList_Template.FocusedNode;

            while (node != null)
            {
                strData = node.Id + "-" + strData;
                node = node.ParentNode;
            }
            return strData;
        }

        /// <summary>
        /// 设置树状层级信息
        /// </summary>
        private TreeListNode SetTreeLevel(string level)
        {
            // Follows an id path from GetTreeLevel down the tree, matching one id per depth, and
            // focuses the last node matched. Parts that do not parse are skipped, and at a depth
            // with no match the search stays under the previous node.
            TreeListNode node = null;
            if (!string.IsNullOrEmpty(level))
            {
                string[] nums = level.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                if (nums != null && nums.Length > 0)
                {
                    List<int> ids = new List<int>();
                    int id;
                    foreach (string num in nums)
                    {
                        id = -1;
                        try
                        {
                            id = Convert.ToInt32(num);
                            ids.Add(id);
                        }
                        catch { }
                    }
                    if (ids.Count > 0)
                    {

                        TreeListNodes nodes = treeList_Template.Nodes;

                        if (nodes != null)
                        {
                            foreach (int id1 in ids)
                            {
                                if (nodes != null)
                                {
                                    foreach (TreeListNode child in nodes)
                                    {
                                        if (child.Id == id1)
                                        {
                                            node = child;
                                            break;
                                        }
                                    }
                                    if (node != null)
                                    {
                                        nodes = node.Nodes;
                                    }
                                }
                            }
                            if (node != null)
                            {
                                treeList_Template.FocusedNode = node;
                            }
                        }
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// 定位到上次打开的模版项
        /// </summary>
        private void LocateLastItem(string lastPath)
        {
            // Runs only if the saved path still exists. Comparison uses trimmed strings and
            // ignores case, and the first matching item in gallery order is checked and selected.
            if (!string.IsNullOrEmpty(lastPath) && File.Exists(lastPath))
            {
                //定位到上次打开位置
                foreach (GalleryItemGroup group in galleryControl.Gallery.Groups)
                {
                    bool bFind = false;
                    foreach (GalleryItem item in group.Items)
                    {
                        string strTag = item.Tag as string;
                        if (!string.IsNullOrEmpty(strTag) && string.Compare(strTag.Trim().ToLower(), lastPath.Trim().ToLower(), true) == 0)
                        {
                            item.Checked = true;
                            buttonEdit_TemplatePath.Text = item.Tag as string;
                            buttonEdit_TemplatePath.Tag = GetItemType(group.Caption);
                            galleryControl.Gallery.MakeVisible(item);
                            bFind = true;
                            break;
                        }
                    }
                    if (bFind)
                    {
                        break;
                    }
                }
            }
        }

        private void StopDrawImage()
        {
            //停止线程绘制
            threadDrawImage.ClearQueue();
        }

        #endregion

        #region 静态配置参数
        /// <summary>
        /// 写入再次显示该对话框
        /// </summary>
        /// <param name="bShow"></param>
        public static void WriteShowDialog(bool bShow)
        {
            // Stored as "True" or "False" by bool.ToString. ReadShowDialog treats only a
            // case-insensitive "false" as off.
            WriteAppSetting("ShowNewDocumentDialog", bShow.ToString());
        }

        /// <summary>
        /// 读取是否再次显示该对话框
        /// </summary>
        public static bool ReadShowDialog()
        {
            // Defaults to true, so a missing or unrecognised value shows the dialog.
            bool bShow = true;
            string strValue = ConfigurationManager.AppSettings["ShowNewDocumentDialog"];
            if (!string.IsNullOrEmpty(strValue) && string.Compare(strValue, "false", true) == 0)
            {
                bShow = false;
            }
            return bShow;
        }

        /// <summary>
        /// 写入图片大小
        /// </summary>
        private void WriteImageLevel(int level)
        {
            WriteAppSetting("NewDocumentDialogImageSize", level.ToString());
        }

        /// <summary>
        /// 读取图片大小
        /// </summary>
        private static int ReadImageLevel()
        {
            // Defaults to 8, and a parsed value is clamped to 0..8. For example, "12" gives 8,
            // "-3" gives 0 and "abc" gives 8.
            int level = 8;
            string strValue = ConfigurationManager.AppSettings["NewDocumentDialogImageSize"];
            if (!string.IsNullOrEmpty(strValue))
            {
                try
                {
                    level = Convert.ToInt32(strValue);
                }
                catch
                {
                    level = 8;
                }
                if (level < 0)
                {
                    level = 0;
                }
                if (level > 8)
                {
                    level = 8;
                }
            }
            return level;
        }

        /// <summary>
        /// 写入最近使用的数据库路径列表
        /// </summary>
        private static void WriteGDBPaths(List<string> paths)
        {
            // Keeps the first of any paths that match ignoring case, then joins at most 16 of
            // them, each followed by '|'. A null list writes an empty string.
            string strValue = "";
            if (paths != null)
            {
                List<string> distinctPaths = new List<string>();
                foreach (string path in paths)
                {
                    bool bHas = false;
                    foreach (string newPath in distinctPaths)
                    {
                        if (string.Compare(path, newPath, true) == 0)
                        {
                            bHas = true;
                            break;
                        }
                    }
                    if (!bHas)
                    {
                        distinctPaths.Add(path);
                    }
                }

                for (int i = 0; i < distinctPaths.Count && i < 16/*最多存放16个*/; i++)
                {
                    strValue += distinctPaths[i] + "|";
                }
            }
            WriteAppSetting("NewDocumentDialogPaths", strValue);
        }

        /// <summary>
        /// 读取最近使用的数据库路径列表
        /// </summary>
        private static List<string> ReadGDBPaths()
        {
            List<string> paths = new List<string>();
            string strPaths = ConfigurationManager.AppSettings["NewDocumentDialogPaths"];
            if (!string.IsNullOrEmpty(strPaths))
            {
                // Splitting drops empty parts, including the one after the trailing '|'.
                // Duplicates are skipped ignoring case, keeping the first spelling.
                string[] path = strPaths.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (path != null)
                {
                    for (int i = 0; i < path.Length && paths.Count <= 16; i++)
                    {
                        bool bHas = false;
                        string thePath = path[i];
                        foreach (string thePath1 in paths)
                        {
                            if (string.Compare(thePath1, thePath, true) == 0)
                            {
                                bHas = true;
                                break;
                            }
                        }
                        if (!bHas)
                        {
                            paths.Add(path[i]);
                        }
                    }
                }
            }

            // When nothing is saved, each named database on the local server is offered as a GDBP
            // URL under that server's name.
            if (paths.Count <= 0)
            {
                Server server = new Server();
                if (server.Connect("RalteTecLocal", "", ""))
                {
                    List<int> ids = server.GDBIDs;
                    if (ids != null && ids.Count > 0)
                    {
                        foreach (int id in ids)
                        {
                            string name = server.GetDBName(id);
                            if (!string.IsNullOrEmpty(name))
                            {
                                paths.Add("GDBP://RalteTecLocal/" + name);
                            }
                        }
                    }
                    server.DisConnect();
                }
            }
            return paths;
        }

        /// <summary>
        /// 写入树状选择层级信息
        /// </summary>
        /// <param name="level"></param>
        private static void WriteTreeLevel(string level)
        {
            WriteAppSetting("NewDocumentTreeLevel", level);
        }

        /// <summary>
        /// 读取树状选择层级信息
        /// </summary>
        private static string ReadTreeLevel()
        {
            // Returned as stored, null when the key is absent. SetTreeLevel then focuses nothing
            // new.
            return ConfigurationManager.AppSettings["NewDocumentTreeLevel"];
        }

        /// <summary>
        /// 写入上次打开的文件路径
        /// </summary>
        private static void WriteLastPath(string path)
        {
            WriteAppSetting("NewDocumentLastPath", path);
        }

        /// <summary>
        /// 读取上次打开的文件路径
        /// </summary>
        private static string ReadLastPath()
        {
            return ConfigurationManager.AppSettings["NewDocumentLastPath"];
        }

        /// <summary>
        /// 写入配置项：AppSettings在运行时只读，写到程序配置文件并重新读入
        /// </summary>
        private static void WriteAppSetting(string key, string value)
        {
            // Opens the executable's own configuration file. Removing before adding makes the
            // stored value exactly the new one, and the refresh lets the next AppSettings read in
            // this process see it.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
        /// <summary>
        /// 写入工程设置选项
        /// </summary>
        public static void WriteInitDocumentOption(string flag)
        {
            WriteAppSetting("InitDocumentOption", flag);
        }

        /// <summary>
        /// 读取工程设置选项
        /// </summary>
        public static string ReadInitDocumentOption()
        {
            // Returned as stored, null when the key is absent.
            return ConfigurationManager.AppSettings["InitDocumentOption"];
        }

        /// <summary>
        /// 读取是否禁用UI标题
        /// </summary>
        public static string ReadDisableAppTitle()
        {
            // Returned as stored, null when the key is absent.
            return ConfigurationManager.AppSettings["DisableAppTitle"];
        }
        #endregion

        /// <summary>
        /// 绘制图片完成事件
        /// </summary>
        private void threadDrawImage_FinishDrawImageEvent(ThreadData data)
        {
            // The item comes from the data's Tag. Its image is assigned on the gallery's thread
            // through XThread.DoThreadSafe, and a null image leaves the item unchanged.
            if (data != null && data.Tag is GalleryItem)
            {
                GalleryItem item = data.Tag as GalleryItem;
                XThread.DoThreadSafe(galleryControl, () =>
                {
                    if (data.img != null)
                    {
                        item.Image = data.img;
                    }
                });
            }
        }

        #region 辅助类
        /// <summary>
        /// 文档类型枚举变量
        /// </summary>
        public enum TemplateType
        {
            /// <summary>
            /// Set from the gallery group: built-in folder, style folder, the four template folders
            /// and the recent list. Custom covers browsed files and unknown groups.
            /// </summary>
            EmptyDoc,
            StyleDoc,
            Template,
            Recent,
            Custom
        }
        /// <summary>
        /// 模板信息-mapx工程或mapsty样式表
        /// </summary>
        public class TemplateInfo
        {
            /// <summary>
            /// Type and path as read from the path box when DocInfo was taken. Later changes to the
            /// dialog do not update it.
            /// </summary>
            private TemplateType type;
            private string filePath;

            /// <summary>
            /// 模版文档信息构造方法
            /// </summary>
            /// <param name="type">文档类型</param>
            /// <param name="filePath">文件路径</param>
            public TemplateInfo(TemplateType type, string filePath)
            {
                this.type = type;
                this.filePath = filePath;
            }

            /// <summary>
            /// 样式文档类型
            /// </summary>
            public TemplateType Type
            {
                get { return type; }
                set { type = value; }
            }

            /// <summary>
            /// 样式完整路径
            /// </summary>
            public string FilePath
            {
                get { return filePath; }
                set { filePath = value; }
            }
        }

        /// <summary>
        /// 样式信息
        /// </summary>
        public class StyleInfo
        {
            /// <summary>
            /// Bit set of MapStyleTool flags. It stays 0 until StyleParam or CreateNewDocument sets
            /// bits.
            /// </summary>
            private long flag = 0;
            private string fileName = string.Empty;
            private string mapName = string.Empty;
            /// <summary>
            /// Layers of the style, in parse order. Each one's IsCreate decides whether
            /// RefactoringMapStyle keeps it.
            /// </summary>
            private List<LayerStyleInfo> layerInfos = new List<LayerStyleInfo>();
            private string prefix = string.Empty;
            private string postfix = string.Empty;

            /// <summary>
            /// 构造默认空样式信息
            /// </summary>
            public StyleInfo()
            {
                layerInfos = new List<LayerStyleInfo>();
            }

            /// <summary>
            /// 构造带文件名空样式信息
            /// </summary>
            /// <param name="fileName">文件路径信息</param>
            public StyleInfo(string fileName)
            {
                this.fileName = fileName;
                layerInfos = new List<LayerStyleInfo>();
            }

            /// <summary>
            /// 构造地图样式信息
            /// </summary>
            /// <param name="fileName">文件路径信息</param>
            /// <param name="mapName">地图名称</param>
            /// <param name="layerInfos">样式说明</param>
            public StyleInfo(string fileName, string mapName, List<LayerStyleInfo> layerInfos)
            {
                this.fileName = fileName;
                this.mapName = mapName;
                this.layerInfos = layerInfos;
                // A null list is replaced by an empty one, so LayerInfos is non-null after this
                // constructor. The setter can still store null later.
                if (this.layerInfos == null)
                {
                    this.layerInfos = new List<LayerStyleInfo>();
                }
            }

            /// <summary>
            /// 文件路径信息
            /// </summary>
            public string FileName
            {
                get { return fileName; }
            }

            /// <summary>
            /// 地图名称
            /// </summary>
            public string MapName
            {
                get { return mapName; }
                set { mapName = value; }
            }

            /// <summary>
            /// 样式说明
            /// </summary>
            public List<LayerStyleInfo> LayerInfos
            {
                get { return layerInfos; }
                set { layerInfos = value; }
            }

            /// <summary>
            /// 地图样式
            /// </summary>
            public long Flag
            {
                get { return flag; }
                set { flag = value; }
            }

            /// <summary>
            /// 目标地图图层统一前缀
            /// </summary>
            public string Prefix
            {
                get { return prefix; }
                set { prefix = value; }
            }

            /// <summary>
            /// 目标地图图层统一后缀
            /// </summary>
            public string Postfix
            {
                get { return postfix; }
                set { postfix = value; }
            }
        }
        #endregion
    }
}
