/*
 * Shows a map's common decorations in a tree list, one checkable row each, with an editable
 * content cell and a button that opens a property dialog. Init clears the list, gets a decoration
 * set from the CommonMapDecoration and adds a row for each name in commonDecorations that the map
 * has, keeping that order. AddDecoration picks an editor for each row and records it in
 * hashNodeRepositoryItem, and treeList_CustomNodeCellEdit hands that editor back to the grid. Cell
 * edits go back to the decoration in treeList_CellValueChanged, and text typed for names in
 * hashDecorationLength is cut to a GB2312 byte limit before it is accepted. ModifyOutFlags copies
 * the checkboxes into output flags and depends on the rows keeping commonDecorations' order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Columns;

using RalteTec.UI.Controls;
using RalteTec.PlugUtility;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    public class DecorationListControl : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TreeList treeList;
        private RepositoryItemPictureEdit contentPictureEdit;
        private TreeListColumn typeColumn;
        private TreeListColumn contentColumn;
        private TreeListColumn editColumn;
        private RepositoryItemButtonEdit editButtonEdit;
        private RepositoryItemMemoEdit contentMemoEdit;
        private RepositoryItemTextEdit contentScaleNumEdit;
        private RepositoryItemTextEdit contentTextEdit;
        /// <summary>
        /// Column index of the content cell. Column 0 holds the decoration name and column 2 holds
        /// the edit button.
        /// </summary>
        private const int IndexParam = 1;
        /// <summary>
        /// The index of a name here is also its position in OutFlags, so ModifyOutFlags depends on
        /// this order.
        /// </summary>
        private string[] commonDecorations = new string[11];
        private const int NumCommonDecoration = 11;
        private CommonMapDecoration commonMapDecoration = null;
        /// <summary>
        /// Maps each node to the editor used for its content cell. AddDecoration fills it and Clear
        /// empties it, together with the nodes.
        /// </summary>
        private Hashtable hashNodeRepositoryItem = new Hashtable();
        /// <summary>
        /// GB2312 byte limits on the text of six decoration names; names not listed have no limit.
        /// It is looked up with node[0], the name shown in column 0.
        /// </summary>
        private Hashtable hashDecorationLength = new Hashtable();

        public DecorationListControl()
        {
            commonDecorations[0] = "主标题";
            commonDecorations[1] = "副标题";
            commonDecorations[2] = "密级";
            commonDecorations[3] = "出版单位";
            commonDecorations[4] = "左下角附注";
            commonDecorations[5] = "右下角附注";
            commonDecorations[6] = "接图表";
            commonDecorations[7] = "数字比例尺";
            commonDecorations[8] = "直线比例尺";
            commonDecorations[9] = "坡度尺";
            commonDecorations[10] = "偏角图";

            // Limits count bytes, not characters: a two-byte Chinese character uses 2 of them, so
            // 31 bytes fit 15 such characters plus one ASCII character.
            hashDecorationLength["主标题"] = 31;
            hashDecorationLength["副标题"] = 31;
            hashDecorationLength["密级"] = 31;
            hashDecorationLength["出版单位"] = 63;
            hashDecorationLength["左下角附注"] = 127;
            hashDecorationLength["右下角附注"] = 127;

            // The editors are created here, so the settings that follow must come after this call.
            InitializeComponent();

            this.Dock = DockStyle.Fill;

            editButtonEdit.TextEditStyle = TextEditStyles.DisableTextEditor;
            editButtonEdit.ButtonClick += new ButtonPressedEventHandler(param_ButtonClick);

            // Picture rows are four rows high, 4 × 21 = 84 pixels, and UpdateParamWithImage draws
            // images at this height.
            contentPictureEdit.CustomHeight = treeList.RowHeight * 4;
            contentMemoEdit.AutoHeight = true;
        }

        public void Clear()
        {
            // Nodes and the editor map are cleared together, so the map never holds keys for nodes
            // that are gone.
            treeList.ClearNodes();
            hashNodeRepositoryItem.Clear();

            commonMapDecoration = null;
        }

        public void Init(CommonMapDecoration commonMapDecoration)
        {
            // Because of this call, calling Init again replaces the rows, and a null argument
            // leaves the list empty.
            Clear();

            this.commonMapDecoration = commonMapDecoration;
            if (this.commonMapDecoration == null)
                return;

            // A null result leaves the list empty; otherwise each common name is looked up in it.
            MapDecoration mapDecoration = this.commonMapDecoration.EnterSuperMode();
            if (mapDecoration == null)
                return;

            for (int i = 0; i < NumCommonDecoration; ++i)
            {
                // A name the map lacks gives a null here, which AddDecoration skips. The list can
                // then have fewer than eleven rows but keeps commonDecorations' order.
                AddDecoration(mapDecoration.Get(commonDecorations[i]));
            }
        }

        public void ModifyOutFlags(CommonDecorationInfo commonInfo)
        {
            if (commonInfo == null)
                return;

            // The nodes follow commonDecorations' order, each setting the flag of its own name. The
            // flag of a decoration the map lacks, which has no node, is left unchanged.
            TreeListNode node = treeList.Nodes.FirstNode;
            for (int i = 0; i < NumCommonDecoration; ++i)
            {
                // Names are compared ignoring case, and the node pointer moves on only when a row
                // matches.
                if (node != null && string.Compare((string)node[0], commonDecorations[i], true) == 0)
                {
                    // A checked row writes 1 and any other state writes 0.
                    commonInfo.OutFlags[i] = (byte)(node.Checked ? 1 : 0);
                    node = node.NextNode;
                }
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.typeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.contentColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.contentPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.contentMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.contentScaleNumEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.contentTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentPictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentScaleNumEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.typeColumn,
            this.contentColumn,
            this.editColumn});
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsView.ShowCheckBoxes = true;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowRoot = false;
            this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.contentPictureEdit,
            this.editButtonEdit,
            this.contentMemoEdit,
            this.contentScaleNumEdit,
            this.contentTextEdit});
            this.treeList.RowHeight = 21;
            this.treeList.Size = new System.Drawing.Size(300, 400);
            this.treeList.TabIndex = 9;
            this.treeList.TreeLevelWidth = 12;
            this.treeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.treeList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanged);
            // 
            // typeColumn
            // 
            this.typeColumn.Caption = "typeColumn";
            this.typeColumn.FieldName = "typeColumn";
            this.typeColumn.MinWidth = 100;
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.OptionsColumn.AllowEdit = false;
            this.typeColumn.OptionsColumn.AllowMove = false;
            this.typeColumn.Visible = true;
            this.typeColumn.VisibleIndex = 0;
            this.typeColumn.Width = 100;
            // 
            // contentColumn
            // 
            this.contentColumn.Caption = "contentColumn";
            this.contentColumn.FieldName = "contentColumn";
            this.contentColumn.Name = "contentColumn";
            this.contentColumn.OptionsColumn.AllowMove = false;
            this.contentColumn.Visible = true;
            this.contentColumn.VisibleIndex = 1;
            this.contentColumn.Width = 251;
            // 
            // editColumn
            // 
            this.editColumn.Caption = "editColumn";
            this.editColumn.ColumnEdit = this.editButtonEdit;
            this.editColumn.FieldName = "editColumn";
            this.editColumn.MinWidth = 25;
            this.editColumn.Name = "editColumn";
            this.editColumn.OptionsColumn.FixedWidth = true;
            this.editColumn.Visible = true;
            this.editColumn.VisibleIndex = 2;
            this.editColumn.Width = 25;
            // 
            // editButtonEdit
            // 
            this.editButtonEdit.AutoHeight = false;
            this.editButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.editButtonEdit.Name = "editButtonEdit";
            // 
            // contentPictureEdit
            // 
            this.contentPictureEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentPictureEdit.Name = "contentPictureEdit";
            this.contentPictureEdit.ShowMenu = false;
            // 
            // contentMemoEdit
            // 
            this.contentMemoEdit.Name = "contentMemoEdit";
            this.contentMemoEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemMemoEdit_EditValueChanging);
            // 
            // contentScaleNumEdit
            // 
            this.contentScaleNumEdit.AutoHeight = false;
            this.contentScaleNumEdit.Name = "contentScaleNumEdit";
            this.contentScaleNumEdit.ReadOnly = true;
            // 
            // contentTextEdit
            // 
            this.contentTextEdit.AutoHeight = false;
            this.contentTextEdit.Name = "contentTextEdit";
            this.contentTextEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemTextEdit_EditValueChanging);
            // 
            // DecorationListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Name = "DecorationListControl";
            this.Size = new System.Drawing.Size(300, 400);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentPictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentScaleNumEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentTextEdit)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void AddDecoration(Decoration decoration)
        {
            if (decoration == null)
                return;

            // Appends a top-level node (parent -1), checked by default, with the name in column 0
            // and empty content.
            TreeListNode node = treeList.AppendNode(new object[] { decoration.Name, "" }, -1, CheckState.Checked);
            if (node != null)
            {
                node.Tag = decoration;

                RepositoryItem repositoryItem = null;
                // The first test that matches wins. The link table and the two corner notes get
                // the multi-line editor, the numeric scale gets the read-only text editor, other
                // text and title decorations get the single-line editor, and the rest show an
                // image.
                if (decoration.GetType() == typeof(DecorationLinkTable) ||
                    string.Compare(decoration.Name, "左下角附注", true) == 0 ||
                    string.Compare(decoration.Name, "右下角附注", true) == 0)
                {
                    repositoryItem = contentMemoEdit;
                }
                else if (string.Compare(decoration.Name, "数字比例尺", true) == 0)
                {
                    repositoryItem = contentScaleNumEdit;
                }
                else if (decoration.GetType() == typeof(DecorationText) || decoration.GetType() == typeof(DecorationTitle))
                {
                    repositoryItem = contentTextEdit;
                }
                else
                {
                    // The content cell is emptied before UpdateNodeParam draws the image into it.
                    node.SetValue(IndexParam, null);
                    repositoryItem = contentPictureEdit;
                }

                if (repositoryItem != null)
                    hashNodeRepositoryItem[node] = repositoryItem;

                // Fills the content cell from the decoration's current state.
                UpdateNodeParam(node);
            }
        }

        // 更新节点参数
        private void UpdateNodeParam(TreeListNode node)
        {
            if (node == null)
                return;

            if (node.Tag == null)
                return;

            Decoration decoration = (Decoration)node.Tag;
            string name = decoration.Name;

            // The types are compared exactly, so any other subclass falls through to the image
            // branch. DecorationTitle is read through the DecorationText cast.
            if (decoration.GetType() == typeof(DecorationText) || decoration.GetType() == typeof(DecorationTitle))
            {
                node.SetValue(IndexParam, ((DecorationText)decoration).GetText());
            }
            else if (decoration.GetType() == typeof(DecorationLinkTable))
            {
                node.SetValue(IndexParam, LinkTable2CellText((DecorationLinkTable)decoration));
            }
            else
            {
                UpdateParamWithImage(node);
            }
        }

        // 节点上的修饰物用Image来描述的话就要调用此函数了
        private void UpdateParamWithImage(TreeListNode node)
        {
            if (node == null)
                return;

            node.SetValue(IndexParam, null);
            Decoration dec = (Decoration)node.Tag;
            // The image is sized to the content column's visible width and the 84-pixel picture
            // height. A null image leaves the cell empty.
            Size size = new Size(treeList.Columns[IndexParam].VisibleWidth, contentPictureEdit.CustomHeight);
            Image image = DecorationTool.DrawDecoration((Decoration)node.Tag, size);
            if (image != null)
                node.SetValue(IndexParam, image);
        }

        #region tool
        /// <summary>
        /// Lays out the eight cells as three CRLF-ended lines: fields 5;6;7, then 3;4, then 0;1;2.
        /// With fields 0..7 set to "a".."h", the result is "f;g;h\r\nd;e\r\na;b;c\r\n".
        /// </summary>
        private string LinkTable2CellText(DecorationLinkTable table)
        {
            string text = "";
            text += table.GetText((short)5) + ";" +
                    table.GetText((short)6) + ";" +
                    table.GetText((short)7) + "\r\n";
            text += table.GetText((short)3) + ";" +
                    table.GetText((short)4) + "\r\n";
            text += table.GetText((short)0) + ";" +
                    table.GetText((short)1) + ";" +
                    table.GetText((short)2) + "\r\n";

            return text;
        }

        /// <summary>
        /// Lines are split on '\n' (each losing its closing '\r') and fields on ';'. Fields are
        /// filled in order 0..7 from the first line onward. Missing lines or fields become "", and
        /// extra fields are dropped.
        /// </summary>
        private void CellText2LinkTable(DecorationLinkTable table, string strText)
        {
            string content = string.Copy(strText);
            char[] trimReturn = new char[] { '\r' };
            content.Trim(trimReturn);

            char[] splitter0 = new char[] { '\n' };
            char[] splitter1 = new char[] { ';' };

            // A closing CRLF leaves an empty last line. For "f;g;h\r\nd;e\r\na;b;c\r\n" there are
            // four lines and the fourth is never read.
            string[] lines = content.Split(splitter0);

            // All eight slots start as "", so SetText always receives eight non-null strings.
            string[] texts = new string[8]{"","","","","","","","",};

            if (lines.Length > 0)
            {
                string[] inner = lines[0].TrimEnd(trimReturn).Split(splitter1);
                if (inner.Length > 0)
                {
                    texts[0] = inner[0];
                }
                if (inner.Length > 1)
                {
                    texts[1] = inner[1];
                }
                if (inner.Length > 2)
                {
                    texts[2] = inner[2];
                }
                if (lines.Length > 1)
                {
                    inner = lines[1].TrimEnd(trimReturn).Split(splitter1);
                    if (inner.Length > 0)
                    {
                        texts[3] = inner[0];
                    }
                    if (inner.Length > 1)
                    {
                        texts[4] = inner[1];
                    }
                    if (lines.Length > 2)
                    {
                        inner = lines[2].TrimEnd(trimReturn).Split(splitter1);
                        if (inner.Length > 0)
                        {
                            texts[5] = inner[0];
                        }
                        if (inner.Length > 1)
                        {
                            texts[6] = inner[1];
                        }
                        if (inner.Length > 2)
                        {
                            texts[7] = inner[2];
                        }
                    }
                }
            }

            table.SetText(texts[0], texts[1], texts[2], texts[3], texts[4], texts[5], texts[6], texts[7]);
        }

        /// <summary>
        /// Returns false when the text fits maxLength in GB2312 bytes. Otherwise it shows a
        /// message, stores the cut text through the ref parameter and returns true.
        /// </summary>
        private bool ControlLength(ref string text, int maxLength)
        {
            System.Text.Encoding code = System.Text.Encoding.GetEncoding("GB2312");
            byte[] bytes = code.GetBytes(text);
            if (bytes.Length <= maxLength)
            {
                return false;
            }

            // 如果超出长度，响应之
            XMessageBox.Information(string.Format(RalteTec.MapEditor.Plugin.Properties.Resources.String_LongMaxLength, maxLength));

            // 截断
            byte[] unicodeBytes = System.Text.Encoding.Unicode.GetBytes(text);
            // The loop walks the UTF-16 little-endian bytes. Each even (low) byte counts 1, and
            // each odd (high) byte adds 1 only when nonzero, so ASCII counts 1 and a character
            // with a nonzero high byte counts 2.
            int count = 0;
            int iBytes = 0;
            for (; iBytes < unicodeBytes.GetLength(0) && count < maxLength; ++iBytes)
            {
                if (iBytes % 2 == 0)
                {
                    count++;
                }
                else
                {
                    if (unicodeBytes[iBytes] > 0)
                        count++;
                }
            }
            // Ending on an odd index means the cut falls inside a character. Take "ab中" (bytes 61
            // 00 62 00 2D 4E) with limit 3: the loop stops at iBytes 5, byte 4E is nonzero, so
            // iBytes goes back to 4 and "ab" remains. For "abc", byte 5 is 00, iBytes goes to 6
            // and "abc" remains.
            if (iBytes % 2 == 1)
            {
                // 前移
                if (unicodeBytes[iBytes] > 0)
                    --iBytes;
                // 后移
                else
                    ++iBytes;
            }
            text = System.Text.Encoding.Unicode.GetString(unicodeBytes, 0, iBytes);
            // Leading and trailing whitespace is removed from the cut text.
            text = text.Trim();

            return true;
        }

        #endregion

        #region event

        private void treeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Only the content column is overridden. A node with no entry in the map keeps the
            // column's default editor.
            if (IndexParam == e.Column.AbsoluteIndex && hashNodeRepositoryItem.ContainsKey(e.Node))
                e.RepositoryItem = (RepositoryItem)hashNodeRepositoryItem[e.Node];

        }

        private void treeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only text, title and link-table values are written back here. Image cells change
            // only through the dialog opened by param_ButtonClick.
            Decoration decoration = (Decoration)e.Node.Tag;
            string type = decoration.Type;
            if (decoration.GetType() == typeof(DecorationText) || decoration.GetType() == typeof(DecorationTitle))
            {
                ((DecorationText)decoration).SetText((string)e.Value);
            }
            else if (decoration.GetType() == typeof(DecorationLinkTable))
            {
                CellText2LinkTable((DecorationLinkTable)decoration, (string)e.Value);
            }
        }

        // 修饰物参数, 对每种修饰物调用对应的DecorationForm
        private void param_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The decoration is taken from the focused row's Tag, and a row without one is
            // ignored.
            TreeListNode node = this.treeList.FocusedNode;
            Decoration decoration = node.Tag as Decoration;
            if (decoration == null)
                return;

            string xml = decoration.ToXML();

            #region 如果是数字比例尺, 去掉xml中的text节点
            // For the numeric scale, the content/text element is removed before the dialog gets
            // the XML. If parsing fails, the exception is swallowed and the unchanged XML is used.
            bool bDigitScaleRmText = false;
            if (string.Compare(decoration.Name, "数字比例尺",true) == 0)
            {
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                try
                {
                    xmlDocument.LoadXml(xml);
                    System.Xml.XmlElement textNode = xmlDocument.DocumentElement.SelectSingleNode("content/text") as System.Xml.XmlElement;
                    if (textNode != null)
                    {
                        textNode.ParentNode.RemoveChild(textNode);
                        xml = xmlDocument.OuterXml;
                        bDigitScaleRmText = true;
                    }
                }
                catch { }
            }
            #endregion

            // 这种方式把LinkTable也考虑进来了
            DecorationForm form = new DecorationForm(xml, decoration.Type, decoration.GetSystemLib());
            form.SuitToControl = false;
            form.Text = decoration.Name + RalteTec.MapEditor.Plugin.Properties.Resources.String_Property;
            if (bDigitScaleRmText)
            {
                // When the text element was removed, the dialog's own DecorationText is given the
                // original decoration's text.
                DecorationParamControl control = form.DecorationControl.OwnerControl as DecorationParamControl;
                if (control != null)
                {
                    DecorationText decText = control.Decoration as DecorationText;
                    if (decText != null)
                    {
                        decText.SetText((decoration as DecorationText).GetText());
                    }
                }
            }

            if (form.ShowDialog()==DialogResult.OK)
            {
                DecorationControl control = form.DecorationControl;
                // The row is redrawn only after OK and only when FromXML reports success.
                if (control != null && decoration.FromXML(control.Xml))
                {
                    UpdateNodeParam(node);
                }
            }
        }

        private void repositoryItemTextEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            TreeListNode node = this.treeList.FocusedNode;
            // node[0] is the decoration name, and names missing from hashDecorationLength are not
            // limited.
            if (hashDecorationLength.ContainsKey(node[0]))
            {
                int maxLength = Convert.ToInt32(hashDecorationLength[node[0]]);
                TextEdit editor = sender as TextEdit;
                string text = Convert.ToString(e.NewValue);
                if (ControlLength(ref text, maxLength))
                {
                    // The handler is detached while NewValue is replaced and then attached again,
                    // so it stays out of any change event the assignment raises.
                    editor.EditValueChanging -= new ChangingEventHandler(repositoryItemTextEdit_EditValueChanging);
                    e.NewValue = text;
                    editor.EditValueChanging += new ChangingEventHandler(repositoryItemTextEdit_EditValueChanging);
                }
            }
        }

        /// <summary>
        /// The same byte limit applies to multi-line cells. The corner notes get 127 bytes, and the
        /// link table's name has no entry, so it has no limit.
        /// </summary>
        private void repositoryItemMemoEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            TreeListNode node = this.treeList.FocusedNode;
            if (hashDecorationLength.ContainsKey(node[0]))
            {
                int maxLength = Convert.ToInt32(hashDecorationLength[node[0]]);
                TextEdit editor = sender as TextEdit;
                string text = Convert.ToString(e.NewValue);
                if (ControlLength(ref text, maxLength))
                {
                    editor.EditValueChanging -= new ChangingEventHandler(repositoryItemMemoEdit_EditValueChanging);
                    e.NewValue = text;
                    editor.EditValueChanging += new ChangingEventHandler(repositoryItemMemoEdit_EditValueChanging);
                }
            }
        }
        #endregion
    }
}
