/*
 * Dialog that lists the image files of one folder with thumbnails and returns the chosen file
 * name, without its path. The constructor creates the folder if it is missing and loads the list.
 * Import copies an outside image into the folder, and Delete removes files from disk and then from
 * the list. OK or a double-click stores the chosen name, which callers read through TextureName.
 * Each item's Tag holds its file name. Its ImageIndex points to the same slot in both image lists,
 * because every image is added to both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.TDEEditor.Plugin.Properties;
using RalteTec.PlugUtility;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 图片选择对话框
    /// </summary>
    public class PictureSelectForm : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private ListView listView1;
        private SimpleButton simpleButton_Cancel;
        private SimpleButton simpleButton_OK;
        private ColumnHeader columnHeader_Name;
        private ImageList imageList_Large;
        private ImageList imageList_Small;
        private SimpleButton simpleButton_Import;
        private SimpleButton simpleButton_Delete;
        /// <summary>
        /// Target folder for loading, importing and deleting; names are joined to it with a
        /// backslash.
        /// </summary>
        private string folderPath = "";
        /// <summary>
        /// Chosen file name, empty until set by TextureName, OK or a double-click.
        /// </summary>
        private string selFileName = "";
        public PictureSelectForm(string folderPath)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            this.folderPath = folderPath;
            // If the folder cannot be created, the error is swallowed, InitForm finds no folder,
            // and the list stays empty.
            if (!System.IO.Directory.Exists(this.folderPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(this.folderPath);
                }
                catch
                { }
            }
            InitForm(this.folderPath);
        }
        /// <summary>
        /// 获取设置选中的图片文件名
        /// </summary>
        public string TextureName
        {
            get
            {
                return selFileName;
            }

            // Selects and scrolls to the first item whose Tag equals the value exactly. If none
            // matches, the value is still stored but nothing is selected.
            set
            {
                selFileName = value;
                foreach (ListViewItem itemTemp in this.listView1.Items)
                {
                    string switchTemp = itemTemp.Tag as string;
                    if (switchTemp == selFileName)
                    {
                        itemTemp.Selected = true;
                        itemTemp.Focused = true;
                        itemTemp.EnsureVisible();
                        break;
                    }
                }
            }
        }

        // 加载文件夹中的图片
        private void InitForm(string folderPath)
        {
            if (System.IO.Directory.Exists(folderPath))
            {
                string[] files = System.IO.Directory.GetFiles(folderPath);
                for (int i = 0; i < files.Length; i++)
                {
                    // Takes the name after the last backslash, so "C:\tex\Grass.PNG" gives
                    // "Grass.PNG", which passes the case-insensitive ".png" test.
                    int iPos = files[i].LastIndexOf("\\");
                    string name = files[i].Substring(iPos + 1);
                    //图片格式
                    if (name.EndsWith(".png", StringComparison.CurrentCultureIgnoreCase) ||
                        name.EndsWith(".bmp", StringComparison.CurrentCultureIgnoreCase) ||
                        name.EndsWith(".jpg", StringComparison.CurrentCultureIgnoreCase) ||
                        name.EndsWith(".gif", StringComparison.CurrentCultureIgnoreCase) ||
                        name.EndsWith(".tif", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // The item is added before its image is read, so a file that fails to load
                        // still appears, with image index -1 and no thumbnail.
                        ListViewItem item = new System.Windows.Forms.ListViewItem(new string[] { name }, -1);
                        item.Tag = name;
                        this.listView1.Items.Add(item);
                        try
                        {
                            Image img;
                            // Copying into a new Bitmap and disposing the file image releases the
                            // file, so Delete can remove it later.
                            using (Image fileImg = Image.FromFile(files[i]))
                            {
                                img = new Bitmap(fileImg);
                            }
                            if (img != null)
                            {
                                // The index is read before adding; with three thumbnails loaded,
                                // the new image goes to slot 3 in both lists.
                                int iindex = this.imageList_Small.Images.Count;
                                this.imageList_Large.Images.Add(img);
                                this.imageList_Small.Images.Add(img);
                                item.ImageIndex = iindex;
                            }
                        }
                        catch
                        { }
                    }
                }
            }
        }


        /// <summary>
        /// A left double-click on an item returns OK with that name at once; a double-click on
        /// empty space does nothing.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListViewItem item = this.listView1.GetItemAt(e.Location.X, e.Location.Y);
                if (item != null)
                {
                    selFileName = item.Tag as string;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.simpleButton_Delete.Enabled = this.listView1.SelectedItems.Count > 0;
        }

        private void simpleButton_Import_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = Resources.String_Picture + "(*.png;*.bmp;*.jpg;*.gif;*.tif)|*.png;*.bmp;*.jpg;*.gif;*.tif";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string sFileName = dlg.FileName;
                int iPos = sFileName.LastIndexOf("\\");
                string sName = sFileName.Substring(iPos + 1);
                try
                {
                    // Copy does not overwrite, so an existing file of the same name makes it
                    // throw. In that case the catch shows the import-failed message and no item is
                    // added.
                    System.IO.File.Copy(sFileName, folderPath + "\\" + sName);
                    ListViewItem item = new System.Windows.Forms.ListViewItem(new string[] { sName }, -1);
                    item.Tag = sName;
                    this.listView1.Items.Add(item);
                    Image img;
                    // The thumbnail is read from the chosen source file, not from the copy in the
                    // folder.
                    using (Image srcImg = Image.FromFile(sFileName))
                    {
                        img = new Bitmap(srcImg);
                    }
                    if (img != null)
                    {
                        int iindex = this.imageList_Small.Images.Count;
                        this.imageList_Large.Images.Add(img);
                        this.imageList_Small.Images.Add(img);
                        item.ImageIndex = iindex;

                        item.Focused = true;
                        item.Selected = true;
                        item.EnsureVisible();
                    }
                }
                catch
                {
                    XMessageBox.Information(Resources.String_ImportFailed);
                }
            }
            dlg.Dispose();
        }

        private void simpleButton_Delete_Click(object sender, EventArgs e)
        {
            // Only items whose file existed and was deleted without error are collected for
            // removal from the list. Their images stay in the image lists, so the indexes of the
            // other items remain valid.
            List<ListViewItem> mListItemTemp = new List<ListViewItem>();
            foreach (ListViewItem itemTemp in this.listView1.SelectedItems)
            {
                string sfileName = folderPath + "\\" + itemTemp.Tag;
                if (System.IO.File.Exists(sfileName))
                {
                    try
                    {
                        System.IO.File.Delete(sfileName);
                        mListItemTemp.Add(itemTemp);
                    }
                    catch
                    { }
                }
            }
          
            // 在图片文件删除成功以后，再删除，避免图片打开受影响
            foreach (ListViewItem itemTemp in mListItemTemp)
            {
                this.listView1.Items.Remove(itemTemp);
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // When the focused item is not selected, the earlier name is kept. Setting
            // DialogResult closes a modal dialog with OK.
            if (this.listView1.FocusedItem != null && this.listView1.FocusedItem.Selected == true)
            {
                selFileName = this.listView1.FocusedItem.Tag as string;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns both image lists, so disposing it frees the
            // thumbnails.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureSelectForm));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader_Name = new System.Windows.Forms.ColumnHeader();
            this.imageList_Large = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Small = new System.Windows.Forms.ImageList(this.components);
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Import = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Name});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.LargeImageList = this.imageList_Large;
            this.listView1.Name = "listView1";
            this.listView1.SmallImageList = this.imageList_Small;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnHeader_Name
            // 
            resources.ApplyResources(this.columnHeader_Name, "columnHeader_Name");
            // 
            // imageList_Large
            // 
            this.imageList_Large.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList_Large, "imageList_Large");
            this.imageList_Large.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_Small
            // 
            this.imageList_Small.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList_Small, "imageList_Small");
            this.imageList_Small.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Import
            // 
            resources.ApplyResources(this.simpleButton_Import, "simpleButton_Import");
            this.simpleButton_Import.Name = "simpleButton_Import";
            this.simpleButton_Import.Click += new System.EventHandler(this.simpleButton_Import_Click);
            // 
            // simpleButton_Delete
            // 
            resources.ApplyResources(this.simpleButton_Delete, "simpleButton_Delete");
            this.simpleButton_Delete.Name = "simpleButton_Delete";
            this.simpleButton_Delete.Click += new System.EventHandler(this.simpleButton_Delete_Click);
            // 
            // PictureSelectForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Delete);
            this.Controls.Add(this.simpleButton_Import);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.listView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PictureSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
