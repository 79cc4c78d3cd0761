/*
 * Edits a font library in a grid. A TrueType library is shown as a fixed table of 64 slots, each
 * with Chinese and Western preview images and two font-name dropdowns, and a vector library as a
 * read-only list of its existing fonts. The constructor and UpdateFontLibUI take the library and
 * set the type radio buttons, then InitFontLibUI rebuilds the grid from it. Edits flow back
 * through event handlers that find a font by the focused or right-clicked row handle, which equals
 * the slot number because TrueType rows are added in order 0 to 63 and sorting and filtering are
 * off. On the default system library the first fntLmt slots cannot be renamed or deleted.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using RalteTec.GeoMap;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using RalteTec.GeoObjects.Info;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using Font = RalteTec.GeoMap.Font;

namespace RalteTec.MapEditor
{
    public partial class FontLibUI : XtraUserControl
    {
        /// <summary>
        /// The library being edited. Every handler checks it for null before touching the grid
        /// data, except the radio-button change handler.
        /// </summary>
        internal FontLibrary fontLib;
        /// <summary>
        /// Guid of the default system library, read once in the constructor. It keeps its initial
        /// value when no default library is found.
        /// </summary>
        private Guid defaultGuid = Guid.Empty;
        /// <summary>
        /// Count of leading slots protected on the default library. With 5, rows 0 to 4 are locked
        /// and row 5 onward can be edited and deleted.
        /// </summary>
        private int fntLmt = 5;
        /// <summary>
        /// Font names offered in both dropdowns, rebuilt on each TrueType grid rebuild.
        /// </summary>
        private List<string> fontLst;
        /// <summary>
        /// True only while UpdateFontLibUI sets the radio buttons, so that
        /// checkEdit1_CheckedChanged does not rebuild the grid halfway through.
        /// </summary>
        private bool isInit;
        /// <summary>
        /// Set when the edited library's system library is the default one. It turns on the slot
        /// protection in the popup and dropdown handlers.
        /// </summary>
        private bool isDefaultLib;
        /// <summary>
        /// Alternates on each user-driven CheckedChanged, so that of two consecutive events only
        /// the first rebuilds the grid.
        /// </summary>
        private bool isChanged;

        public FontLibUI(FontLibrary fontLibrary)
        {
            // Designer setup must come first: the handlers and UpdateFontLibUI below use the
            // controls it creates.
            InitializeComponent();
            this.popupMenu1.BeforePopup += new CancelEventHandler(popupMenu1_BeforePopup);
            // The default library's guid must be known before UpdateFontLibUI, because that method
            // compares against it to set isDefaultLib.
            SystemLibrary findLib = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            if (findLib != null)
                defaultGuid = findLib.Guid;           
            UpdateFontLibUI(fontLibrary);
        }

        /// <summary>
        /// Rebinds the control to another library, so one instance can be reused. It always ends
        /// with a full grid rebuild.
        /// </summary>
        public void UpdateFontLibUI(FontLibrary fontLibrary)
        {
            fontLib = fontLibrary;
            isInit = true;
            if (defaultGuid == fontLib.GetSystemLibrary().Guid) {
                isDefaultLib = true;
            }
            else {
                isDefaultLib = false;
            }
            // A LibType outside these two cases leaves both radio buttons as they were.
            switch (fontLib.LibType)
            {
                case FontLibType.TTF:
                    checkEdit_TTFFontLibrary.Checked = true;
                    checkEdit_VectorFontLibrary.Checked = false;
                    break;
                case FontLibType.Vector:
                    checkEdit_TTFFontLibrary.Checked = false;
                    checkEdit_VectorFontLibrary.Checked = true;
                    break;
            }
            isInit = false;
            // Called after isInit is cleared. The rebuild is not affected by that flag, but it
            // follows the radio state set above.
            InitFontLibUI();
        }

        private void InitFontLibUI()
        {
            //清理网格
            this.gridView1.BeginUpdate();
            // Grid columns are created from the bound DataTable's schema. Clearing them and the
            // data source here lets the new table bring its own columns.
            gridView1.Columns.Clear();
            gridControl1.DataSource = null;
            if (fontLib != null && fontLib.LibType == FontLibType.TTF)
            {
                //2.绘制字体
                this.repositoryItemComboBox1.BeginUpdate();
                this.repositoryItemComboBox2.BeginUpdate();
                repositoryItemComboBox1.Items.Clear();
                repositoryItemComboBox2.Items.Clear();
                // The same list feeds both dropdowns, so Chinese and Western names come from one
                // set of installed TrueType fonts.
                string[] fontNames = TrueTypeFont.GetFontNames();
                fontLst = new List<string>();//重建当前字库的字体表
                if (fontNames != null)
                {
                    for (int i = 0; i < fontNames.Length;i++ )
                    {
                        fontLst.Add(fontNames[i]);//重建当前字库的字体表
                        repositoryItemComboBox1.Items.Add(fontNames[i]);
                        repositoryItemComboBox2.Items.Add(fontNames[i]);
                    }
                }
                this.repositoryItemComboBox1.EndUpdate();
                this.repositoryItemComboBox2.EndUpdate();

                DataTable dt = new DataTable();
                dt.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_FontNumber);
                dt.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_ChineseStyle, typeof(Image));
                dt.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.WestStyle, typeof(Image));
                dt.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_ChineseFont);
                dt.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_WestFont);

                // All 64 slots are listed, filled or not, so that row handle i stays equal to font
                // number i for the edit and delete handlers.
                for (int i = 0; i < 64; i++)
                {
                    TrueTypeFont ttf = fontLib.GetFontByNo(i) as TrueTypeFont;
                    if (ttf != null)
                    {
                        // Wider 60-pixel preview for the Chinese sample. The Western preview below
                        // is 40 pixels, and both fall back to a blank bitmap when rendering gives
                        // nothing.
                        Image chs = GetImageFrFont(ttf, 60, 20, RalteTec.MapEditor.Plugin.Properties.Resources.String_PeldaviaCyber);
                        if (chs == null)
                            chs = GetDefaultImage();
                        Image en = GetImageFrFont(ttf, 40, 20, "Peldavia");
                        if (en == null)
                            en = GetDefaultImage();
                        string chsFont = ttf.Name;
                        string enFont = ttf.EnName;
                        DataRow dr = dt.NewRow();
                        dr.ItemArray = new object[] { i, chs, en, chsFont, enFont };
                        dt.Rows.Add(dr);
                    }
                    else
                    {
                        // Each blank cell gets its own bitmap instance.
                        Bitmap defaultPic = GetDefaultImage();
                        Bitmap defaultPic2 = GetDefaultImage();
                        DataRow dr = dt.NewRow();
                        dr.ItemArray = new  object[] { i, defaultPic, defaultPic2, "", "" };
                        dt.Rows.Add(dr);
                    }
                }

                // Columns are indexed only after binding, because that is when the grid builds
                // them from the table: 0 is the number, 1 and 2 are the previews, 3 and 4 are the
                // names.
                gridControl1.DataSource = dt;

                //字似号
                for (int i = 0; i < 3; i++)
                {
                    gridView1.Columns[i].OptionsColumn.AllowMove = false;
                    gridView1.Columns[i].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    gridView1.Columns[i].OptionsColumn.AllowEdit = false;
                    gridView1.Columns[i].OptionsColumn.FixedWidth = true;
                    gridView1.Columns[i].OptionsFilter.AllowFilter = false;
                }

                //中外文和字体
                for (int i = 3; i < 5; i++)
                {
                    gridView1.Columns[i].OptionsColumn.AllowMove = false;
                    gridView1.Columns[i].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    gridView1.Columns[i].OptionsFilter.AllowFilter = false;
                }

                //设置样式渲染器
                gridView1.Columns[1].ColumnEdit = repositoryItemPictureEdit1;
                gridView1.Columns[2].ColumnEdit = repositoryItemPictureEdit1;
                gridView1.Columns[3].ColumnEdit = repositoryItemComboBox1;
                gridView1.Columns[4].ColumnEdit = repositoryItemComboBox2;
            }
            else if (fontLib != null && fontLib.LibType == FontLibType.Vector)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_FontNumber);
                dt.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_Style, typeof(Image));
                dt.Columns.Add(RalteTec.MapEditor.Plugin.Properties.Resources.String_ChineseFont);
                // Bound before rows are added. Rows appended to the bound table afterwards still
                // show in the grid.
                gridControl1.DataSource = dt;

                //字似号
                for (int i = 0; i < 3; i++)
                {
                    gridView1.Columns[i].OptionsColumn.AllowMove = false;
                    gridView1.Columns[i].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    gridView1.Columns[i].OptionsColumn.AllowEdit = false;
                    gridView1.Columns[i].OptionsColumn.FixedWidth = true;
                    gridView1.Columns[i].OptionsFilter.AllowFilter = false;
                }
                gridView1.Columns[1].ColumnEdit = repositoryItemPictureEdit1;

                // Iterates by index over the fonts that exist. The number column shows vf.FontNo,
                // so in this view the row handle need not match the font number.
                for (int i = 0; i < fontLib.Count; i++)
                {
                    VectorFont vf = fontLib.GetFont(i) as VectorFont;
                    if (vf != null)
                    {
                        Image pre = GetImageFrFont(vf, 60, 20, RalteTec.MapEditor.Plugin.Properties.Resources.String_PeldaviaCyber);
                        if (pre == null)
                            pre = GetDefaultImage();
                        DataRow dr = dt.NewRow();
                        dr.ItemArray = new object[] { vf.FontNo, pre, vf.Name };
                        dt.Rows.Add(dr);
                    }
                }
            }
            this.gridView1.EndUpdate();
        }

        /// <summary>
        /// Blank 60×20 placeholder, used wherever a preview cannot be rendered or a slot is empty.
        /// </summary>
        private Bitmap GetDefaultImage()
        {
            return new Bitmap(60, 20);
        }

        private bool IsExist(string name)
        {
            bool isExist = false;
            if (fontLst != null)
            {
                foreach (string fNm in fontLst)
                {
                    if (fNm == name)
                    {
                        isExist = true;
                        break;
                    }
                }
            }
            return isExist;
        }

        /// <summary>
        /// Renders text in the given font to an image by drawing a text annotation through the
        /// library's system library. Both font fields of the annotation are set to the font's
        /// number. Returns null when there is no system library or the PNG byte array is empty, and
        /// callers then fall back to GetDefaultImage.
        /// </summary>
        private Image GetImageFrFont(Font font, int width, int height, string text) 
	    { 
		    Image chFontRes = null; 
		    TextAnnInfo txtAnnInfo = new TextAnnInfo(); 
		    txtAnnInfo.Chnt = font.FontNo;
		    txtAnnInfo.Color = 1; 
		    txtAnnInfo.Ifnt = font.FontNo;
		    txtAnnInfo.IsHzpl = true; 
		    txtAnnInfo.Width = 14.0f; 
		    txtAnnInfo.Height = 14.0f; 
		    txtAnnInfo.OffsetX = 0.0f; 
		    txtAnnInfo.OffsetY = 0.0f;  
		 
		    byte[] PngBts = null; 
		    int ch = 9; 
		    if (fontLib != null && fontLib.GetSystemLibrary() != null) 
		    { 
			    PngBts = DrawSymbolItem.DrawText(txtAnnInfo, new Size(width,height), text, ch, fontLib.GetSystemLibrary().Guid, StringAlignment.Center); 
			    // An empty result means nothing was drawn; decoding it as a stream would fail.
			    if (PngBts.Length > 0)
			    { 
				    chFontRes = Image.FromStream(new MemoryStream(PngBts)); 
			    } 
		    } 
		    return chFontRes; 
	    }

        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            // Re-enabled on every popup so that a block left from an earlier protected row does
            // not stick. On non-default libraries deletion is always allowed.
            barButton_DelFont.Enabled = true;
            if (isDefaultLib)
            {
                // On the default library, deletion is blocked for the protected slots 0 to
                // fntLmt-1, judged by the right-clicked row stamped on the menu links.
                int row = popupMenu1.ItemLinks.Count > 0 && popupMenu1.ItemLinks[0].Data is int ? (int)popupMenu1.ItemLinks[0].Data : gridView1.FocusedRowHandle;
                if (row < fntLmt)
                {
                    barButton_DelFont.Enabled = false;
                }
                else
                {
                    barButton_DelFont.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Shared by both radio buttons. It only rebuilds when the library's type already matches
        /// the checked button; checkEdit1_EditValueChanging sets that type just before.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                if (!isChanged && fontLib != null)
                {
                    isChanged = true;
                    if (checkEdit_TTFFontLibrary.Checked)
                    {
                        if (fontLib.LibType == FontLibType.TTF)
                        {
                            InitFontLibUI();
                        }
                    }
                    else if (checkEdit_VectorFontLibrary.Checked)
                    {
                        if (fontLib.LibType == FontLibType.Vector)
                        {
                            InitFontLibUI();
                        }
                    }
                }
                else
                {
                    // Skips the second event of the pair and re-arms the flag for the next user
                    // change.
                    isChanged = false;
                }
            }
        }

        /// <summary>
        /// Chinese-name dropdown in column 3. The focused row handle is taken as the font number:
        /// an existing font is renamed, and an empty slot gets a new TrueTypeFont. For example,
        /// picking a name on empty row 7 adds a font at number 7. The preview in column 1 is then
        /// redrawn.
        /// </summary>
        private void repositoryItemComboBox1_EditValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit combo = sender as ComboBoxEdit;
            if (combo != null && fontLib != null)
            {
                int row = gridView1.FocusedRowHandle;
                Font ttf = fontLib.GetFontByNo(row);                
                string text = Convert.ToString(combo.EditValue);
                if (ttf != null)
                {                                  
                    ttf.Name = text;
                    fontLib.UpdateFont(ttf);
                }
                else
                {
                    TrueTypeFont tf = new TrueTypeFont();
                    tf.SetFontName(text);
                    fontLib.AddFont(row, tf);
                    // Re-read from the library so that the preview is drawn from the font as
                    // stored.
                    ttf = fontLib.GetFontByNo(row);
                }

                Image img = GetImageFrFont(ttf, 60, 20, RalteTec.MapEditor.Plugin.Properties.Resources.String_PeldaviaCyber);
                if (img == null)
                    img = GetDefaultImage();
                this.gridView1.SetRowCellValue(row, gridView1.Columns[1], img);
            }
        }

        /// <summary>
        /// Western-name counterpart of the handler above. It sets EnName, or creates a font through
        /// SetEnFontName, and redraws the 40-pixel preview in column 2.
        /// </summary>
        private void repositoryItemComboBox2_EditValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit combo = sender as ComboBoxEdit;
            if (combo != null && fontLib != null)
            {
                int row = gridView1.FocusedRowHandle;
                Font ttf = fontLib.GetFontByNo(row);
                string text = Convert.ToString(combo.EditValue);
                if (ttf != null)
                {
                    ttf.EnName = text;
                    fontLib.UpdateFont(ttf);
                }
                else
                {
                    TrueTypeFont tf = new TrueTypeFont();
                    tf.SetEnFontName(text);
                    fontLib.AddFont(row, tf);
                    ttf = fontLib.GetFontByNo(row);
                }

                Image img = GetImageFrFont(ttf, 40, 20, "Peldavia");
                if (img == null)
                    img = GetDefaultImage();
                this.gridView1.SetRowCellValue(row, gridView1.Columns[2], img);
            }
        }

        /// <summary>
        /// Shared by both name dropdowns. On the default library it cancels opening the list for
        /// protected rows, so those fonts cannot be renamed through the grid.
        /// </summary>
        private void repositoryItemComboBox1_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (isDefaultLib)
            {
                int row = gridView1.FocusedRowHandle;
                if (row < fntLmt)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The row handle comes from the link data stamped in gridControl1_MouseUp. The row is
        /// reset to blanks in place rather than removed, so the slot stays listed and the
        /// row-to-number mapping holds.
        /// </summary>
        private void barButton_DelFont_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (fontLib != null && fontLib.LibType == FontLibType.TTF)
            {
                int hand = (int)e.Link.Data;
                Font ttf = fontLib.GetFontByNo(hand);
                if (ttf != null)
                {
                    fontLib.RemoveFont(ttf.FontNo);
                    DataRow dr = gridView1.GetDataRow(hand);
                    dr.ItemArray = new object[] { hand, GetDefaultImage(), GetDefaultImage(), "", "" };
                }
            }
        }

        private void gridControl1_MouseUp(object sender, MouseEventArgs e)
        {
            // The delete menu is offered only for TrueType libraries and only when the right-click
            // lands on a data row.
            if (e.Button == MouseButtons.Right && fontLib != null && fontLib.LibType == FontLibType.TTF)
            {
                GridHitInfo hitInfo = this.gridView1.CalcHitInfo(e.Location);
                if (hitInfo.InRow)
                {
                    // Each link carries the clicked row, so BeforePopup and the delete handler act
                    // on that row, not on the focused one.
                    foreach (DevExpress.XtraBars.BarItemLink m in popupMenu1.ItemLinks)
                    {
                        m.Data = hitInfo.RowHandle;
                    }                               
                    this.popupMenu1.ShowPopup(this.gridControl1.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// Shared by both name dropdowns. It rejects a name the system cannot build a FontFamily
        /// from, whose constructor throws, shows the error and keeps the old value. Null or empty
        /// values pass unchecked.
        /// </summary>
        private void repositoryItemComboBox1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string text = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(text))
                {
                    try
                    {
                        using (System.Drawing.FontFamily fontFmy = new System.Drawing.FontFamily(text)) { }
                    }
                    catch (System.Exception ex)
                    {
                        XMessageBox.Information(ex.Message);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs before a radio button changes. Checking one assigns the matching type to the
        /// library and reads it back; if the library did not take the new type, the change is
        /// cancelled and the old button stays checked. Only the vector case shows a message.
        /// </summary>
        private void checkEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            CheckEdit check = sender as CheckEdit;
            if (check == checkEdit_TTFFontLibrary)
            {
                if ((bool)e.NewValue)
                {
                    fontLib.LibType = FontLibType.TTF;
                    if (fontLib.LibType != FontLibType.TTF)
                    {
                        e.Cancel = true;
                    }
                }
            }
            else if (check == checkEdit_VectorFontLibrary)
            {
                if ((bool)e.NewValue)
                {
                    fontLib.LibType = FontLibType.Vector;
                    if (fontLib.LibType != FontLibType.Vector)
                    {
                        XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NotExistVectorFont);
                        e.Cancel = true;
                    }
                }
            }
        }       
    }
}
