/*
 * Lists the symbols of a symbol library in a virtual-mode list view and lets the user create,
 * edit, rename, delete, cut, copy, paste, reclassify, import and export them through a popup menu
 * and keyboard shortcuts. vtImages is the shared backing store: each MyItem pairs a ListViewItem,
 * whose Tag is the Symbol, with a preview image that is drawn on first request, and every row
 * index the view uses is an index into it, so VirtualListSize must change in step with each add,
 * insert and remove. RefreshUI must run first to set the library, guid, background color and
 * geometry filter, after which InitSymbolLibUI rebuilds vtImages and listView1_RetrieveVirtualItem
 * renders previews into the two image lists. Changes go back through symbolLib Update, Insert or
 * Remove followed by Save, and listeners learn of them through the five events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    public partial class SymbolLibUI : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised with the total row count, the selected count and the focused item when the
        /// selection changes (only while visible and outside a rebuild), and again after a delete
        /// or a cut.
        /// </summary>
        public event LibStatusChangedHandler LibStatusChangedEvent;
        /// <summary>
        /// The boolean is true for symbols that were added or changed (rename, edit, create, paste,
        /// import) and false for symbols being removed (delete, cut), matching the meaning of the
        /// flag in UpdateItems.
        /// </summary>
        public event SymbolItemsChangedHandler SymbolItemsChangedEvent;
        /// <summary>
        /// SearchSymbol raises this with the matching list items, which may be an empty list.
        /// </summary>
        public event SearchResultChangedHandler SearchResultChangedEvent;
        /// <summary>
        /// Carries the list items touched by an edit, a rename, a delete or a cut, with a flag that
        /// is true when those items are being removed.
        /// </summary>
        public event PopuCommandFinishedHandler PopuCommandFinishedEvent;
        /// <summary>
        /// Raised with null event arguments after class names change through reclassification or
        /// the class manager.
        /// </summary>
        public event SymbolClassesChangedHandler SymbolClassesChangedEvent;

        /// <summary>
        /// Virtual mode is turned on only after InitListView has put fresh image lists in place and
        /// set the row count to 0. In virtual mode the view stores no items of its own and asks
        /// listView1_RetrieveVirtualItem for each row it paints, so the count stays at 0 until
        /// RefreshUI loads a library.
        /// </summary>
        public SymbolLibUI()
        {
            InitializeComponent();
            // Must exist before InitListView runs, because that method clears and enumerates it.
            vtImages = new List<MyItem>();
            InitListView(true);
            listView1.VirtualMode = true;
            listView1.CacheVirtualItems += new CacheVirtualItemsEventHandler(listView1_CacheVirtualItems);
            listView1.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(listView1_RetrieveVirtualItem);
            listView1.VirtualListSize = 0;
            // Enabled states are computed here, each time the menu opens, because they depend on
            // the current selection and on the clipboard.
            popupMenu1.BeforePopup += new CancelEventHandler(popupMenu1_BeforePopup);
        }

        /// <summary>
        /// Returns the stored color number as it is, with no recalculation.
        /// </summary>
        private int RecalBackColor()
        {
            return backColor;
        }

        #region ListView
        /// <summary>
        /// Replaces both image lists with new empty ones (48x48 large, 32x32 small, 8-bit color)
        /// and detaches the view from the old lists before disposing them, so the view never refers
        /// to a disposed list. With bClearItem true it also empties the view and vtImages,
        /// disposing every cached preview. With false the rows stay, but any ImageIndex they hold
        /// now points into an empty list, so the caller has to reset those indices, as
        /// UpdateBackColor does.
        /// </summary>
        private void InitListView(bool bClearItem = true)
        {
            if (bClearItem)
            {
                // Shrinking the row count first stops the view from asking for rows while vtImages
                // is being cleared further down.
                listView1.VirtualListSize = 0;
            }
            listView1.SmallImageList = null;
            listView1.LargeImageList = null;
            smallImageList.Images.Clear();
            largeImageList.Images.Clear();
            largeImageList.Dispose();
            smallImageList.Dispose();
            largeImageList = new ImageList();
            smallImageList = new ImageList();
            largeImageList.ColorDepth = ColorDepth.Depth8Bit;
            // Previews are rendered at this size in RetrieveVirtualItem, and the same image is
            // also added to the small list, which stores it at 32x32.
            largeImageList.ImageSize = new System.Drawing.Size(48, 48);
            largeImageList.TransparentColor = System.Drawing.Color.Transparent;
            smallImageList.ColorDepth = ColorDepth.Depth8Bit;
            smallImageList.ImageSize = new System.Drawing.Size(32, 32);
            smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            listView1.SmallImageList = smallImageList;
            listView1.LargeImageList = largeImageList;
            if (bClearItem)
            {
                foreach (MyItem myItem in vtImages)
                {
                    if (myItem.Image != null)
                    {
                        myItem.Image.Dispose();
                    }
                }
                vtImages.Clear();
            }
        }

        /// <summary>
        /// Rebuilds vtImages from every symbol in the whole library, in library order, with no
        /// preview yet. isInit stays set for the whole rebuild so that the selection events fired
        /// while the selection is cleared do not raise LibStatusChangedEvent. isDefaultLib is
        /// recomputed from guid, so RefreshUI has to set guid before calling this method.
        /// </summary>
        private void InitSymbolLibUI(RalteTec.GeoMap.SymbolLibrary symbolLibrary)
        {
            listView1.BeginUpdate();
            isInit = true;
            listView1.SelectedIndices.Clear();
            isDefaultLib = guid == GetDefaultGuid();
            InitListView(true);
            if (symbolLibrary != null)
            {
                // Only non-null symbols get a row, so a row index matches the library index only
                // while GetSymbol returns a symbol for every position.
                int count = symbolLibrary.SymbolCount;
                for (int i = 0; i < count; i++)
                {
                    RalteTec.GeoMap.Symbol symbol = symbolLibrary.GetSymbol(i);
                    if (symbol != null)
                    {
                        string typeName = GetSymbolTypeName(symbol.GeomType);
                        string noText = symbol.SymbolNo.ToString();
                        // A line symbol is identified by its number together with its sub-number,
                        // so its number cell reads, for example, "12-3", while other types show
                        // only "12".
                        if (symbol.GeomType == GeoMap.SymbolGeomType.SymbolLine)
                        {
                            noText = noText + "-" + symbol.SymbolSubNo.ToString();
                        }
                        // The cell order (name, type, number, class) is relied on by SearchSymbol
                        // through sub-items 0, 2 and 3, by UpdateListViewItem, and by the class
                        // updates that write sub-item 3. An image index of -1 means no preview has
                        // been assigned yet.
                        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(new string[] { symbol.Name, typeName, noText, symbol.ClassName }, -1);
                        item.Tag = symbol;
                        vtImages.Add(new MyItem(item, null));
                    }
                }
                // The row count is set once, after all rows are added. A null library leaves it at
                // the 0 set by InitListView.
                listView1.VirtualListSize = vtImages.Count;
            }
            isInit = false;
            listView1.EndUpdate();
        }

        /// <summary>
        /// Performs the same rebuild as the library overload, but over a Symbols collection that
        /// RefreshUI has already filtered to one geometry type.
        /// </summary>
        private void InitSymbolLibUI(RalteTec.GeoMap.Symbols symbols)
        {
            listView1.BeginUpdate();
            isInit = true;
            listView1.SelectedIndices.Clear();
            isDefaultLib = guid == GetDefaultGuid();
            InitListView(true);
            if (symbols != null)
            {
                int count = symbols.Count;
                for (int i = 0; i < count; i++)
                {
                    RalteTec.GeoMap.Symbol symbol = symbols.GetSymbol(i);
                    if (symbol != null)
                    {
                        string typeName = GetSymbolTypeName(symbol.GeomType);
                        string noText = symbol.SymbolNo.ToString();
                        if (symbol.GeomType == GeoMap.SymbolGeomType.SymbolLine)
                        {
                            noText = noText + "-" + symbol.SymbolSubNo.ToString();
                        }
                        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(new string[] { symbol.Name, typeName, noText, symbol.ClassName }, -1);
                        item.Tag = symbol;
                        vtImages.Add(new MyItem(item, null));
                    }
                }
                listView1.VirtualListSize = vtImages.Count;
            }
            isInit = false;
            listView1.EndUpdate();
        }

        public System.Windows.Forms.View GetViewState()
        {
            return listView1.View;
        }

        public void UpdateListView(System.Windows.Forms.View viewFlag)
        {

            // Changes only the display mode. Refresh then makes the view ask for its visible rows
            // again.
            listView1.View = viewFlag;

            listView1.Refresh();
        }

        /// <summary>
        /// Fires before the view asks for a range of rows. The image lists gain one entry for each
        /// row drawn for the first time and are not trimmed anywhere else, so once the small list
        /// holds more than 2000 images every cached preview is disposed and both lists are cleared.
        /// Rows are then redrawn one at a time as RetrieveVirtualItem is asked for them. The reset
        /// covers all rows, whatever range e names.
        /// </summary>
        private void listView1_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            if (smallImageList.Images.Count <= 2000)
            {
                return;
            }
            foreach (MyItem myItem in vtImages)
            {
                // Setting -1 before the lists are cleared makes RetrieveVirtualItem append a
                // freshly drawn image instead of pointing at an index in the emptied lists.
                myItem.Item.ImageIndex = -1;
                if (myItem.Image != null)
                {
                    myItem.Image.Dispose();
                }
                myItem.Image = null;
            }
            smallImageList.Images.Clear();
            largeImageList.Images.Clear();
        }

        /// <summary>
        /// Supplies the row at e.ItemIndex from vtImages. The symbol preview is drawn once through
        /// DrawSymbol, kept on the MyItem and added to both image lists the first time the row has
        /// no ImageIndex. Later requests for the same row reuse both the cached image and its
        /// index.
        /// </summary>
        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            int index = e.ItemIndex;
            // Indices outside vtImages are skipped, which guards against the window between a
            // change to vtImages and the matching change to VirtualListSize.
            if (e.Item == null && index >= 0 && index < vtImages.Count)
            {
                MyItem myItem = vtImages[index];
                if (myItem.Image == null)
                {
                    RalteTec.GeoMap.Symbol symbol = myItem.Item.Tag as RalteTec.GeoMap.Symbol;
                    System.Drawing.Image image = null;
                    // The image is drawn at the large list's size with the current background
                    // color number and the library guid. A change to either makes cached previews
                    // stale, which is why UpdateBackColor drops them.
                    byte[] buffer = RalteTec.UI.Controls.DrawSymbolItem.DrawSymbol(symbol.GeomType, symbol.SymbolNo, symbol.SymbolSubNo, largeImageList.ImageSize, backColor, guid);
                    // A null or empty buffer leaves the image null, and the row is then shown with
                    // image index -1, that is, without a picture.
                    if (buffer != null && buffer.Length > 0)
                    {
                        // The stream is left open because an image decoded from a stream with GDI+
                        // needs that stream for as long as the image lives.
                        image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(buffer));
                    }
                    myItem.Image = image;
                }
                // Index holds the position at which the item was last handed to the view. When
                // rows above it have been removed, the row is now requested at a lower index, so a
                // new item is built from the same cells, image index and Tag instead of reusing
                // the one tied to the old position. For example, an item last shown at 10, with
                // two rows above it deleted, is requested as 8; since 10 > 8 it is rebuilt.
                if (myItem.Item.Index > index)
                {
                    List<System.Windows.Forms.ListViewItem.ListViewSubItem> vSubItems = new List<System.Windows.Forms.ListViewItem.ListViewSubItem>();
                    foreach (System.Windows.Forms.ListViewItem.ListViewSubItem item in myItem.Item.SubItems)
                    {
                        vSubItems.Add(item);
                    }
                    System.Windows.Forms.ListViewItem newItem = new System.Windows.Forms.ListViewItem(vSubItems.ToArray(), myItem.Item.ImageIndex);
                    newItem.Tag = myItem.Item.Tag;
                    myItem.Item = newItem;
                }
                // Only a row that has an image but no index gets a new slot. Rows that already
                // have an index keep it, so the lists do not grow on every repaint.
                if (myItem.Image != null)
                {
                    if (myItem.Item.ImageIndex < 0)
                    {
                        // The new index is the small list's count before the add. Both lists are
                        // filled and cleared together, so it is the same position in the large
                        // list: with 5 images held, the new image lands at 5 in both.
                        int imageIndex = smallImageList.Images.Count;
                        smallImageList.Images.Add(myItem.Image);
                        largeImageList.Images.Add(myItem.Image);
                        myItem.Item.ImageIndex = imageIndex;
                    }
                }
                else
                {
                    myItem.Item.ImageIndex = -1;
                }
                e.Item = myItem.Item;
            }
        }

        /// <summary>
        /// On a right-click, a selected row under the pointer becomes focused and is stored as the
        /// Data of each menu link. The menu opens at the click point whether or not a row was hit,
        /// and popupMenu1_BeforePopup sets which items it enables.
        /// </summary>
        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                System.Windows.Forms.ListViewItem item = listView1.GetItemAt(e.Location.X, e.Location.Y);
                if (item != null && item.Selected)
                {
                    // The focus matters because rename, properties and create all act on
                    // FocusedItem, not on the whole selection.
                    item.Focused = true;
                    foreach (DevExpress.XtraBars.BarItemLink link in popupMenu1.ItemLinks)
                    {
                        link.Data = item;
                    }
                }
                popupMenu1.ShowPopup(listView1.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Only a selected row opens the editor. EditSymbol applies CheckEditable itself and shows
        /// a message for locked line symbols.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                System.Windows.Forms.ListViewItem item = listView1.GetItemAt(e.Location.X, e.Location.Y);
                if (item != null && item.Selected)
                {
                    EditSymbol(item);
                }
            }
        }

        /// <summary>
        /// e.Item is a virtual row index into vtImages. Editing is cancelled silently for locked
        /// symbols, because showTip defaults to false here.
        /// </summary>
        private void listView1_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Item >= 0)
            {
                System.Windows.Forms.ListViewItem item = vtImages[e.Item].Item;
                if (item != null)
                {
                    RalteTec.GeoMap.Symbol symbol = item.Tag as RalteTec.GeoMap.Symbol;
                    if (symbol != null && !CheckEditable(symbol))
                    {
                        e.CancelEdit = true;
                    }
                }
            }
        }

        /// <summary>
        /// Commits an in-place rename. A null Label means the user cancelled the edit, and nothing
        /// happens. The name is measured in bytes of the default system encoding, not in
        /// characters: with a two-byte-per-character encoding, 25 such characters (50 bytes) pass
        /// and 26 (52 bytes) are refused. When accepted, the symbol is updated and the library
        /// saved before listeners are told.
        /// </summary>
        private void listView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Item >= 0)
            {
                System.Windows.Forms.ListViewItem item = vtImages[e.Item].Item;
                if (item != null)
                {
                    RalteTec.GeoMap.Symbol symbol = item.Tag as RalteTec.GeoMap.Symbol;
                    if (symbol != null && e.Label != null)
                    {
                        string name = e.Label;
                        if (!string.IsNullOrEmpty(name))
                        {
                            byte[] bytes = Encoding.Default.GetBytes(name);
                            if (bytes.Length <= 51)
                            {
                                symbol.Name = name;
                                // Update writes the changed name back into the library, and Save
                                // then persists it. The list cell already shows the new label once
                                // the edit is accepted.
                                symbolLib.Update(symbol);
                                symbolLib.Save();
                                List<RalteTec.GeoMap.Symbol> symbols = new List<GeoMap.Symbol>();
                                symbols.Add(symbol);
                                if (SymbolItemsChangedEvent != null)
                                {
                                    SymbolItemsChangedEventArgs eventargs = new SymbolItemsChangedEventArgs(true, geomType, symbols);
                                    SymbolItemsChangedEvent(this, eventargs);
                                }
                            }
                            else
                            {
                                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_NameLengthCannotGreaterThan51bytes);
                                // Cancelling puts the previous label back in the view.
                                e.CancelEdit = true;
                            }
                        }
                        else
                        {
                            // An empty label is refused with a message, and the old name is kept.
                            RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_SymbolNotEmptyName);
                            e.CancelEdit = true;
                        }
                    }
                }
            }
        }

        private void listView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While Ctrl is held, KeyPress delivers control characters in which each letter maps
            // to its position in the alphabet, which is why the codes below are compared. Each
            // handler is called with null arguments, and none of them reads its arguments.
            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                if (e.KeyChar == 3)
                {
                    //Ctrl + C
                    barBtnItemCopy_ItemClick(null, null);
                }
                else if (e.KeyChar == 22)
                {
                    //Ctrl + V
                    barBtnItemPaste_ItemClick(null, null);
                }
                else if (e.KeyChar == 24)
                {
                    //Ctrl + X
                    barBtnItemCut_ItemClick(null, null);
                }
                else if (e.KeyChar == 1)
                {
                    //Ctrl + A
                    listView1.BeginUpdate();
                    listView1.SelectedIndices.Clear();
                    // In virtual mode Items.Count equals VirtualListSize, so every row in vtImages
                    // is selected, one index at a time, inside BeginUpdate and EndUpdate.
                    int count = listView1.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        listView1.SelectedIndices.Add(i);
                    }
                    listView1.EndUpdate();
                }
            }
        }

        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete is handled on KeyUp and only with no modifier held, so combinations such as
            // Shift+Delete are ignored. The delete handler still asks for confirmation.
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Delete)
            {
                barBtnItemDel_ItemClick(null, null);
            }
        }

        /// <summary>
        /// A virtual list reports single-item changes here and range changes (for example
        /// Shift+click) in the handler below, so both raise the same status report. Reports are
        /// suppressed while isInit is set during rebuilds and while the control is hidden.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!isInit && Visible && LibStatusChangedEvent != null)
            {
                System.Windows.Forms.ListView.SelectedIndexCollection indices = listView1.SelectedIndices;
                LibStatusChangedEventArgs eventargs = new LibStatusChangedEventArgs(Plugin.Properties.Resources.String_SymbolLibrary, vtImages.Count, indices.Count, listView1.FocusedItem);
                LibStatusChangedEvent(listView1, eventargs);
            }
        }

        private void listView1_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            if (!isInit && Visible && LibStatusChangedEvent != null)
            {
                System.Windows.Forms.ListView.SelectedIndexCollection indices = listView1.SelectedIndices;
                LibStatusChangedEventArgs eventargs = new LibStatusChangedEventArgs(Plugin.Properties.Resources.String_SymbolLibrary, vtImages.Count, indices.Count, listView1.FocusedItem);
                LibStatusChangedEvent(listView1, eventargs);
            }
        }

        #endregion

        /// <summary>
        /// The focused item is one handed out by RetrieveVirtualItem, so its Tag is the Symbol.
        /// Returns null when no row is focused.
        /// </summary>
        public RalteTec.GeoMap.Symbol GetFocusedSymbol()
        {
            RalteTec.GeoMap.Symbol symbol = null;
            if (listView1.FocusedItem != null)
            {
                symbol = listView1.FocusedItem.Tag as RalteTec.GeoMap.Symbol;
            }
            return symbol;
        }
        /// <summary>
        /// Maps each selected virtual index to its vtImages row. The array follows the order of
        /// SelectedIndices and is empty when nothing is selected.
        /// </summary>
        public RalteTec.GeoMap.Symbol[] GetSelectSymbols()
        {
            List<RalteTec.GeoMap.Symbol> cSymbol = new List<RalteTec.GeoMap.Symbol>();
            foreach (int vSymbolListSelect in listView1.SelectedIndices)
            {
                // A row whose Tag is not a Symbol adds a null entry to the array.
                cSymbol.Add(vtImages[vSymbolListSelect].Item.Tag as RalteTec.GeoMap.Symbol);

            }

            RalteTec.GeoMap.Symbol[] tSymbols = cSymbol.ToArray();
            return tSymbols;
        }

        /// <summary>
        /// Applies a new background color number. The list's back color is looked up in the default
        /// system library, the image lists are replaced while the rows are kept, and every row
        /// loses its cached preview and image index, so RetrieveVirtualItem redraws it with the new
        /// color on the next request.
        /// </summary>
        public void UpdateBackColor(int clrNo)
        {
            listView1.BeginUpdate();
            backColor = clrNo;
            RefreshBackColor();
            // false keeps vtImages, so the rows survive and only their images have to be rebuilt.
            InitListView(false);
            foreach (MyItem myItem in vtImages)
            {
                RalteTec.GeoMap.Symbol symbol = myItem.Item.Tag as RalteTec.GeoMap.Symbol;
                if (symbol != null)
                {
                    myItem.Image = null;

                    int count = listView1.VirtualListSize;
                    // A stored Index at or past the current row count refers to a position the
                    // view no longer has, so the item is rebuilt from its cells and Tag, in the
                    // same way RetrieveVirtualItem handles rows that have shifted.
                    if (myItem.Item.Index >= count)
                    {
                        List<System.Windows.Forms.ListViewItem.ListViewSubItem> vSubItems = new List<System.Windows.Forms.ListViewItem.ListViewSubItem>();
                        foreach (System.Windows.Forms.ListViewItem.ListViewSubItem item in myItem.Item.SubItems)
                        {
                            vSubItems.Add(item);
                        }
                        System.Windows.Forms.ListViewItem newItem = new System.Windows.Forms.ListViewItem(vSubItems.ToArray(), myItem.Item.ImageIndex);
                        newItem.Tag = myItem.Item.Tag;
                        myItem.Item = newItem;
                    }

                    // -1 makes RetrieveVirtualItem add the newly drawn image to the fresh image
                    // lists.
                    myItem.Item.ImageIndex = -1;
                }
            }
            listView1.EndUpdate();
        }

        /// <summary>
        /// Runs a case-insensitive substring search over one cell of every row in vtImages,
        /// including rows not on screen. The cell is chosen by comparing searchWay with localized
        /// captions: number gives cell 2, name cell 0, class cell 3, and any other value falls back
        /// to the name cell. For example, "12" searched by number matches "12", "112" and "12-3".
        /// Nothing is searched when the view has no rows.
        /// </summary>
        public void SearchSymbol(string searchWay, string lookKey)
        {
            if (listView1.Items.Count > 0)
            {
                List<System.Windows.Forms.ListViewItem> searchItems = new List<System.Windows.Forms.ListViewItem>();
                int substrIndex = 0;
                if (searchWay == Plugin.Properties.Resources.String_SearchByNo)
                {
                    substrIndex = 2;
                }
                else if (searchWay == Plugin.Properties.Resources.String_SearchByName)
                {
                    substrIndex = 0;
                }
                else if (searchWay == Plugin.Properties.Resources.String_SearchByClass)
                {
                    substrIndex = 3;
                }
                for (int i = 0; i < vtImages.Count; i++)
                {
                    string subStr = "";
                    System.Windows.Forms.ListViewItem item = vtImages[i].Item;
                    subStr = item.SubItems[substrIndex].Text;
                    if (subStr.ToLower().Contains(lookKey.ToLower()))
                    {
                        searchItems.Add(item);
                    }
                }
                if (SearchResultChangedEvent != null)
                {
                    // The results go out together with the number 1, whatever they contain.
                    SearchResultChangedEventArgs eventargs = new SearchResultChangedEventArgs(1, searchItems);
                    SearchResultChangedEvent(this, eventargs);
                }
            }
        }

        /// <summary>
        /// Loads or switches the library being shown. guid comes from the system library that owns
        /// symbolLibary and drives both isDefaultLib and preview rendering. With a geometry filter,
        /// SelectSymbols narrows the list to that type; GeomTypeNone lists the whole library.
        /// symbolLibary is dereferenced at once, so it must not be null.
        /// </summary>
        public void RefreshUI(RalteTec.GeoMap.SymbolLibrary symbolLibary, int backClr, RalteTec.GeoMap.SymbolGeomType geomtype)
        {
            guid = symbolLibary.GetSystemLibrary().Guid;
            symbolLib = symbolLibary;
            backColor = backClr;
            geomType = geomtype;
            // The back color is applied before the rebuild so that the rows appear on the new
            // color.
            RefreshBackColor();
            if (geomType != GeoMap.SymbolGeomType.GeomTypeNone)
            {
                RalteTec.GeoMap.Symbols symbols = new GeoMap.Symbols();
                symbolLib.SelectSymbols(geomType, ref symbols);
                InitSymbolLibUI(symbols);
            }
            else
            {
                InitSymbolLibUI(symbolLib);
            }
        }

        /// <summary>
        /// Brings the rows in line with symbols changed outside this list. With flag true, a symbol
        /// already shown (matched on type, number and sub-number) has its row refreshed, and one
        /// not yet shown is inserted at its library position if it passes the geometry filter. With
        /// flag false, matching rows are removed and the selection is cleared, because the indices
        /// have shifted.
        /// </summary>
        public void UpdateItems(bool flag, List<RalteTec.GeoMap.Symbol> items)
        {
            listView1.BeginUpdate();
            if (flag)
            {
                foreach (RalteTec.GeoMap.Symbol symbol in items)
                {
                    MyItem myItem = FindMyItem(symbol);
                    if (myItem != null)
                    {
                        UpdateListViewItem(symbol, myItem);
                    }
                    else if (geomType == GeoMap.SymbolGeomType.GeomTypeNone || symbol.GeomType == geomType)
                    {
                        // The position is the symbol's index in the library or in the filtered
                        // list. A result of -1 makes AppendListViewItem append the row at the end.
                        int index = CalNewSymbolIndex(symbol);
                        AppendListViewItem(symbol, index);
                    }
                }
            }
            else
            {
                int removedNum = 0;
                foreach (RalteTec.GeoMap.Symbol symbol in items)
                {
                    MyItem myItem = FindMyItem(symbol);
                    if (myItem != null)
                    {
                        vtImages.Remove(myItem);
                        removedNum++;
                    }
                }
                // Only rows actually found are counted, so VirtualListSize stays equal to
                // vtImages.Count. For example, if 3 symbols are passed and 2 are shown, the size
                // drops by 2.
                listView1.VirtualListSize -= removedNum;
                listView1.SelectedIndices.Clear();
            }
            listView1.EndUpdate();
        }

        /// <summary>
        /// Replays a command chosen on search results against this list. Each given item is matched
        /// to a row by symbol identity and selected, and the matching row is focused if the search
        /// item was focused. operType then picks the action: 0 cut, 1 copy, 2 delete, 3 rename from
        /// the search item's new text, 4 properties, 5 and 6 export the selection. A null or empty
        /// list does nothing, and focusedItem must not be null.
        /// </summary>
        public void SearchpopupItemClick(int operType, List<System.Windows.Forms.ListViewItem> selItems, System.Windows.Forms.ListViewItem focusedItem)
        {
            if (selItems == null || selItems.Count <= 0)
            {
                return;
            }
            listView1.BeginUpdate();
            listView1.SelectedIndices.Clear();
            foreach (System.Windows.Forms.ListViewItem selItem in selItems)
            {
                RalteTec.GeoMap.Symbol symbol = selItem.Tag as RalteTec.GeoMap.Symbol;
                MyItem myItem = FindMyItem(symbol);
                // IndexOf a null MyItem returns -1, so search items whose symbol is no longer
                // listed are skipped.
                int index = vtImages.IndexOf(myItem);
                if (index >= 0)
                {
                    listView1.SelectedIndices.Add(index);
                }
            }
            RalteTec.GeoMap.Symbol focusedSymbol = focusedItem.Tag as RalteTec.GeoMap.Symbol;
            MyItem focusedMyItem = FindMyItem(focusedSymbol);
            // The row here gets focus only if the search item was focused in the search view, so
            // property and rename act on the same symbol there and here.
            if (focusedMyItem != null && focusedItem.Focused)
            {
                focusedMyItem.Item.Focused = true;
            }
            listView1.EndUpdate();

            switch (operType)
            {
                case 0:
                    barBtnItemCut_ItemClick(null, null);
                    break;
                case 1:
                    barBtnItemCopy_ItemClick(null, null);
                    break;
                case 2:
                    barBtnItemDel_ItemClick(null, null);
                    break;
                case 3:
                    // For a rename, the text the user typed into the search view is copied into
                    // the first cell here, written to the symbol, and saved. Listeners then
                    // receive the change and the finished command with a flag of false, meaning
                    // the row was not removed.
                    if (focusedMyItem != null)
                    {
                        focusedMyItem.Item.Text = focusedItem.Text;
                        focusedMyItem.Item.SubItems[0].Text = focusedItem.SubItems[0].Text;
                        RalteTec.GeoMap.Symbol symbol = focusedMyItem.Item.Tag as RalteTec.GeoMap.Symbol;
                        if (symbol != null)
                        {
                            symbol.Name = focusedMyItem.Item.Text;
                            symbolLib.Update(symbol);
                            symbolLib.Save();
                            List<RalteTec.GeoMap.Symbol> symbols = new List<GeoMap.Symbol>();
                            symbols.Add(symbol);
                            if (SymbolItemsChangedEvent != null)
                            {
                                SymbolItemsChangedEventArgs eventargs = new SymbolItemsChangedEventArgs(true, geomType, symbols);
                                SymbolItemsChangedEvent(this, eventargs);
                            }
                            List<System.Windows.Forms.ListViewItem> items = new List<System.Windows.Forms.ListViewItem>();
                            items.Add(focusedMyItem.Item);
                            if (PopuCommandFinishedEvent != null)
                            {
                                PopuCommandFinishedEventArgs eventargs = new PopuCommandFinishedEventArgs(0, false, items);
                                PopuCommandFinishedEvent(this, eventargs);
                            }
                        }
                    }
                    break;
                case 4:
                    barButtonItem_Property_ItemClick(null, null);
                    break;
                case 5:
                case 6:
                    barButtonItem_Export_ItemClick(null, null);
                    break;
            }
        }

        #region Symbol
        public RalteTec.GeoMap.SymbolLibrary SymbolLib
        {
            get
            {
                return symbolLib;
            }
        }

        public int BackClr
        {
            get
            {
                return backColor;
            }
        }

        /// <summary>
        /// In virtual mode this is VirtualListSize, which normally equals vtImages.Count.
        /// </summary>
        public int Count
        {
            get
            {
                return listView1.Items.Count;
            }
        }

        /// <summary>
        /// Maps a geometry type to the localized label shown in the type cell. Region and
        /// region-side symbols share the region label, and any unlisted type gives "".
        /// </summary>
        internal static string GetSymbolTypeName(RalteTec.GeoMap.SymbolGeomType geomType)
        {
            string typeName = "";
            switch (geomType)
            {
                case GeoMap.SymbolGeomType.SymbolPoint:
                    typeName = Plugin.Properties.Resources.String_PntSymbol;
                    break;
                case GeoMap.SymbolGeomType.SymbolLine:
                    typeName = Plugin.Properties.Resources.String_LineSymbol;
                    break;
                case GeoMap.SymbolGeomType.SymbolRegion:
                    typeName = Plugin.Properties.Resources.String_RegSymbol;
                    break;
                case GeoMap.SymbolGeomType.SymbolRegionSide:
                    typeName = Plugin.Properties.Resources.String_RegSymbol;
                    break;
                case GeoMap.SymbolGeomType.SymbolModel:
                    typeName = Plugin.Properties.Resources.String_ModelSymbol;
                    break;
                case GeoMap.SymbolGeomType.GeomTypeNone:
                    typeName = Plugin.Properties.Resources.String_Unknown;
                    break;
            }
            return typeName;
        }

        /// <summary>
        /// A narrower mapping used in dialog titles: only point, line and region get a label, and
        /// every other type gives "", which leaves just the action text in the title.
        /// </summary>
        private string GetSymGeomTypeCh(RalteTec.GeoMap.SymbolGeomType type)
        {
            string typeName = "";
            switch (type)
            {
                case GeoMap.SymbolGeomType.SymbolPoint:
                    typeName = Plugin.Properties.Resources.String_PntSymbol;
                    break;
                case GeoMap.SymbolGeomType.SymbolLine:
                    typeName = Plugin.Properties.Resources.String_LineSymbol;
                    break;
                case GeoMap.SymbolGeomType.SymbolRegion:
                    typeName = Plugin.Properties.Resources.String_RegSymbol;
                    break;
            }
            return typeName;
        }

        /// <summary>
        /// Returns the guid of the default system library, or the empty guid when none is
        /// configured. InitSymbolLibUI compares it with guid to set isDefaultLib.
        /// </summary>
        private Guid GetDefaultGuid()
        {
            Guid defGuid = Guid.Empty;
            RalteTec.GeoMap.SystemLibrary defSysLib = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            if (defSysLib != null)
            {
                defGuid = defSysLib.Guid;
            }
            return defGuid;
        }

        /// <summary>
        /// Treats backColor as a color number in the default system library's color table, not in
        /// the current library's, and applies its RGB to the list as an opaque color. If any lookup
        /// returns null, the previous back color stays.
        /// </summary>
        private void RefreshBackColor()
        {
            RalteTec.GeoMap.SystemLibrary defSysLib = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            if (defSysLib != null)
            {
                RalteTec.GeoMap.ColorLibrary colorLib = defSysLib.GetColorLibrary();
                if (colorLib != null)
                {
                    RalteTec.GeoMap.Color color = colorLib.GetColorByNo(backColor);
                    if (color != null)
                    {
                        byte r, g, b;
                        color.GetRGB(out r, out g, out b);
                        listView1.BackColor = System.Drawing.Color.FromArgb(r, g, b);
                    }
                }
            }
        }
        #endregion

        #region ListView Item操作
        /// <summary>
        /// A symbol's identity here is its geometry type, number and sub-number, not the object
        /// reference, so a cloned or reloaded Symbol still finds its row. The first match wins, and
        /// a null symbol or no match gives null.
        /// </summary>
        private System.Windows.Forms.ListViewItem FindSymbol(RalteTec.GeoMap.Symbol symbol)
        {
            System.Windows.Forms.ListViewItem item = null;
            if (symbol != null)
            {
                foreach (MyItem myitem in vtImages)
                {
                    RalteTec.GeoMap.Symbol vSB = myitem.Item.Tag as RalteTec.GeoMap.Symbol;
                    if (vSB != null && vSB.GeomType == symbol.GeomType && vSB.SymbolNo == symbol.SymbolNo
                        && vSB.SymbolSubNo == symbol.SymbolSubNo)
                    {
                        item = myitem.Item;
                        break;
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// Uses the same identity test as FindSymbol but returns the backing MyItem, which
        /// UpdateItems, the search replay and the edit callback need in order to reach both the row
        /// and its cached image.
        /// </summary>
        private MyItem FindMyItem(RalteTec.GeoMap.Symbol symbol)
        {
            MyItem myitem = null;
            if (symbol != null)
            {
                foreach (MyItem myItem in vtImages)
                {
                    RalteTec.GeoMap.Symbol vSB = myItem.Item.Tag as RalteTec.GeoMap.Symbol;
                    if (vSB != null && vSB.GeomType == symbol.GeomType && vSB.SymbolNo == symbol.SymbolNo
                        && vSB.SymbolSubNo == symbol.SymbolSubNo)
                    {
                        myitem = myItem;
                        break;
                    }
                }
            }
            return myitem;
        }

        /// <summary>
        /// Works out where a newly seen symbol belongs: its index in the filtered list when a type
        /// filter is on, otherwise its index in the whole library. The result is -1 when the symbol
        /// is not found or the filtered list is empty, and AppendListViewItem then appends the row
        /// at the end.
        /// </summary>
        private int CalNewSymbolIndex(RalteTec.GeoMap.Symbol symbol)
        {
            int index = -1;
            if (geomType != GeoMap.SymbolGeomType.GeomTypeNone)
            {
                RalteTec.GeoMap.Symbols symbols = new GeoMap.Symbols();
                symbolLib.SelectSymbols(geomType, ref symbols);
                if (symbols.Count > 0)
                {
                    index = symbols.IndexOf(symbol);
                }
            }
            else
            {
                index = symbolLib.IndexOf(symbol);
            }
            return index;
        }

        /// <summary>
        /// Rewrites all four cells and the Tag from the symbol and drops the cached preview,
        /// setting the image to null and the index to -1, so the row is redrawn with its new look
        /// on the next request. The row's position in vtImages does not change.
        /// </summary>
        private void UpdateListViewItem(RalteTec.GeoMap.Symbol symbol, MyItem myItem)
        {
            if (myItem != null)
            {
                System.Windows.Forms.ListViewItem item = myItem.Item;
                string typeName = GetSymbolTypeName(symbol.GeomType);
                string noText = "";
                // Line symbols show "number-subnumber" and every other type shows only the number,
                // the same format used when the rows were first built.
                if (symbol.GeomType != GeoMap.SymbolGeomType.SymbolLine)
                {
                    noText = symbol.SymbolNo.ToString();
                }
                else
                {
                    noText = symbol.SymbolNo.ToString() + "-" + symbol.SymbolSubNo.ToString();
                }
                item.Text = symbol.Name;
                item.SubItems[0].Text = symbol.Name;
                item.SubItems[1].Text = typeName;
                item.SubItems[2].Text = noText;
                item.SubItems[3].Text = symbol.ClassName;
                item.Tag = symbol;
                myItem.Image = null;
                myItem.Item = item;
                item.ImageIndex = -1;
            }
        }

        /// <summary>
        /// Creates a row for symbol and inserts it at index when index lies inside vtImages,
        /// otherwise appends it. It then raises the row count by one, scrolls to the row, focuses
        /// it and adds it to the selection. For example, with 10 rows, index 4 inserts at 4 and
        /// shifts the old rows 4 to 9 down to 5 to 10; index -1 or 10 appends at 10. Returns the
        /// new MyItem.
        /// </summary>
        private MyItem AppendListViewItem(RalteTec.GeoMap.Symbol symbol, int index)
        {
            MyItem myItem = null;
            if (symbol != null)
            {
                string typeName = GetSymbolTypeName(symbol.GeomType);
                string noText = "";
                if (symbol.GeomType != GeoMap.SymbolGeomType.SymbolLine)
                {
                    noText = symbol.SymbolNo.ToString();
                }
                else
                {
                    noText = symbol.SymbolNo.ToString() + "-" + symbol.SymbolSubNo.ToString();
                }
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(new string[] { symbol.Name, typeName, noText, symbol.ClassName }, -1);
                item.ImageIndex = -1;
                item.Tag = symbol;
                bool inserted = false;
                myItem = new MyItem(item, null);
                if (index >= 0 && index < vtImages.Count)
                {
                    vtImages.Insert(index, myItem);
                    inserted = true;
                }
                else
                {
                    vtImages.Add(new MyItem(item, null));
                }
                // The row count has to grow with every addition to vtImages so that the view and
                // the bounds check in RetrieveVirtualItem agree.
                listView1.VirtualListSize += 1;
                int newIndex = index;
                if (!inserted)
                {
                    newIndex = vtImages.Count - 1;
                }
                listView1.EnsureVisible(newIndex);
                listView1.FocusedItem = item;
                // Adds to the current selection rather than replacing it, so several rows added in
                // one paste or import all end up selected.
                listView1.SelectedIndices.Add(newIndex);
            }
            return myItem;
        }
        #endregion

        #region ContextMenu Item操作
        /// <summary>
        /// Works out which commands the menu enables. Raster creation is off in a line-filtered
        /// list. Delete, move, copy, export and cut need at least one selected row, while rename
        /// and property need exactly one. Export all needs any row, and paste needs clipboard
        /// content of the current geometry type. Last, the Move submenu is rebuilt from the
        /// library's classes.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            barButtonItem_CreateRasSymbol.Enabled = geomType != GeoMap.SymbolGeomType.SymbolLine;
            bool hasSelected = listView1.SelectedIndices.Count > 0;
            barButtonItem_Del.Enabled = hasSelected;
            barSubItem_Move.Enabled = hasSelected;
            barButtonItem_Copy.Enabled = hasSelected;
            barButtonItem_Export.Enabled = hasSelected;
            barButtonItem_Cut.Enabled = hasSelected;
            bool singleSelected = listView1.SelectedIndices.Count == 1;
            barButtonItem_ReName.Enabled = singleSelected;
            barButtonItem_Property.Enabled = singleSelected;
            barButtonItem_AllExport.Enabled = vtImages.Count > 0;
            barButtonItem_Paste.Enabled = RalteTec.WorkSpaceEngine.SystemLibClipBoard.HasType(geomType);
            // In the default library or a line-filtered list, the commands that modify symbols
            // stay on only if at least one selected symbol passes CheckEditable. editable starts
            // false, so an empty selection turns them off as well.
            if (isDefaultLib || geomType == GeoMap.SymbolGeomType.SymbolLine)
            {
                bool editable = false;
                foreach (int vSymbolListSelect in listView1.SelectedIndices)
                {
                    RalteTec.GeoMap.Symbol symbol = vtImages[vSymbolListSelect].Item.Tag as RalteTec.GeoMap.Symbol;
                    editable = CheckEditable(symbol);
                    if (editable)
                    {
                        break;
                    }
                }
                if (!editable)
                {
                    barButtonItem_Del.Enabled = false;
                    barButtonItem_Cut.Enabled = false;
                    barSubItem_Move.Enabled = false;
                    barButtonItem_ReName.Enabled = false;
                    barButtonItem_Property.Enabled = false;
                }
            }
            InitClassesMenu();
        }

        /// <summary>
        /// Rebuilds the Move submenu. Every current link is removed, and its item is removed from
        /// the bar manager. Then one button is created for each non-empty class name, wired to
        /// item_ItemClick and registered with the bar manager. The links to the new-class and
        /// unclassified buttons are added back at the end, each starting its own group. If the
        /// library has no class collection, the submenu stays empty.
        /// </summary>
        private void InitClassesMenu()
        {
            if (symbolLib != null)
            {
                List<DevExpress.XtraBars.BarItem> items = new List<DevExpress.XtraBars.BarItem>();
                // Items and links are first copied into lists because removing them while
                // enumerating ItemLinks would change the collection being iterated.
                foreach (DevExpress.XtraBars.BarItemLink link in barSubItem_Move.ItemLinks)
                {
                    items.Add(link.Item);
                }
                //清空Item
                foreach (DevExpress.XtraBars.BarItem item in items)
                {
                    barManager1.Items.Remove(item);
                }
                //清空Link
                List<DevExpress.XtraBars.BarItemLink> links = new List<DevExpress.XtraBars.BarItemLink>();
                foreach (DevExpress.XtraBars.BarItemLink link in barSubItem_Move.ItemLinks)
                {
                    links.Add(link);
                }
                foreach (DevExpress.XtraBars.BarItemLink link in links)
                {
                    barSubItem_Move.RemoveLink(link);
                }
                RalteTec.GeoMap.SymbolClasses classes = symbolLib.GetSymbolClasses();
                if (classes != null)
                {
                    int classCount = classes.Count;
                    for (int i = 0; i < classCount; i++)
                    {
                        string name = classes.GetClassName(i);
                        if (!string.IsNullOrEmpty(name))
                        {
                            DevExpress.XtraBars.BarButtonItem newItem = new DevExpress.XtraBars.BarButtonItem();
                            newItem.Caption = name;
                            // All class buttons share one handler, which reads the caption as the
                            // class name, so the caption must be exactly the class name.
                            newItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(item_ItemClick);
                            barManager1.Items.Add(newItem);
                            barSubItem_Move.AddItem(newItem);
                        }
                    }
                    DevExpress.XtraBars.BarItemLink link1 = barSubItem_Move.AddItem(barButtonItem_NewClass);
                    link1.BeginGroup = true;
                    DevExpress.XtraBars.BarItemLink link2 = barSubItem_Move.AddItem(barButtonItem_UnClassified);
                    link2.BeginGroup = true;
                }
            }
        }

        /// <summary>
        /// Assigns a class name to each selected symbol that passes CheckEditable, with null
        /// treated as "" (unclassified). A row's class cell changes only when Update reports
        /// success, so the list never shows a class the library did not accept. The library is
        /// saved once at the end, after which the list is refreshed and the event raised.
        /// </summary>
        private void UpdateClassName(string name)
        {
            if (name == null) name = "";
            if (symbolLib != null)
            {
                foreach (int vSymbolListSelect in listView1.SelectedIndices)
                {
                    RalteTec.GeoMap.Symbol vSB = vtImages[vSymbolListSelect].Item.Tag as RalteTec.GeoMap.Symbol;
                    if (CheckEditable(vSB))
                    {
                        if (vSB != null)
                        {
                            vSB.ClassName = name;
                            if (symbolLib.Update(vSB))
                            {
                                vtImages[vSymbolListSelect].Item.SubItems[3].Text = name;
                            }
                        }
                    }
                }
                symbolLib.Save();
                listView1.Refresh();
                if (SymbolClassesChangedEvent != null)
                {
                    SymbolClassesChangedEvent(this, null);
                }
            }
        }
        #endregion

        #region Edit Symbol
        /// <summary>
        /// Returns whether a symbol may be changed. In the default system library, a symbol whose
        /// position among all symbols of its own type lies below the limit for the list's filter
        /// type is locked; for example, with pntLmt 5 in a point list, index 3 is locked and index
        /// 5 is not. In a line-filtered list, line symbol number 1 is also locked, with a message
        /// when showTip is true. An unfiltered list applies no limit.
        /// </summary>
        private bool CheckEditable(RalteTec.GeoMap.Symbol symbol, bool showTip = false)
        {
            bool isEditable = true;
            int index = -1;
            if (symbol != null)
            {
                RalteTec.GeoMap.Symbols symbols = new GeoMap.Symbols();
                // The position is taken among symbols of the symbol's own type, while the limit is
                // picked by the list's filter type. A null symbol keeps an index of -1.
                symbolLib.SelectSymbols(symbol.GeomType, ref symbols);
                index = symbols.IndexOf(symbol);
            }
            if (isDefaultLib)
            {
                switch (geomType)
                {
                    case GeoMap.SymbolGeomType.SymbolLine:
                        {
                            if (index < linLmt)
                            {
                                isEditable = false;
                            }
                        }
                        break;
                    case GeoMap.SymbolGeomType.SymbolPoint:
                        {
                            if (index < pntLmt)
                            {
                                isEditable = false;
                            }
                        }
                        break;
                    case GeoMap.SymbolGeomType.SymbolRegion:
                        {
                            if (index < regLmt)
                            {
                                isEditable = false;
                            }
                        }
                        break;
                }
            }
            if (geomType == GeoMap.SymbolGeomType.SymbolLine)
            {
                if (symbol.SymbolNo == 1)
                {
                    if (showTip)
                    {
                        RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_LineSymbolNumber1CannotEdit);
                    }
                    isEditable = false;
                }
            }
            return isEditable;
        }

        /// <summary>
        /// Opens the modal editor that matches the symbol's class: SymbolEditForm for vector
        /// symbols, RasSymbolEditForm for raster ones, with false for editing an existing symbol.
        /// While the dialog is open, its UpdateSymbolEvent sends saved changes to
        /// dlg_UpdateSymbolEvent. Locked symbols and any other symbol class open nothing.
        /// </summary>
        private void EditSymbol(System.Windows.Forms.ListViewItem lvi)
        {
            if (lvi != null)
            {
                RalteTec.GeoMap.Symbol symbol = lvi.Tag as RalteTec.GeoMap.Symbol;
                if (CheckEditable(symbol, true))
                {
                    RalteTec.GeoMap.VectorSymbol vecSB = symbol as RalteTec.GeoMap.VectorSymbol;
                    RalteTec.GeoMap.RasterSymbol rasSB = symbol as RalteTec.GeoMap.RasterSymbol;
                    if (vecSB != null)
                    {
                        SymbolEditForm dlg = new SymbolEditForm(symbolLib, vecSB, false);
                        dlg.UpdateSymbolEvent += dlg_UpdateSymbolEvent;
                        // The title joins the type label, the edit label, a dash and the symbol
                        // name.
                        dlg.Text = GetSymGeomTypeCh(vecSB.GeomType) + Plugin.Properties.Resources.String_Edit + "-" + vecSB.Name;
                        dlg.ShowDialog();
                        dlg.Dispose();
                    }
                    else if (rasSB != null)
                    {
                        RasSymbolEditForm dlg = new RasSymbolEditForm(symbolLib, rasSB, false);
                        dlg.UpdateSymbolEvent += dlg_UpdateSymbolEvent;
                        dlg.Text = Plugin.Properties.Resources.String_RasterSymbol + Plugin.Properties.Resources.String_Edit + "-" + rasSB.Name;
                        dlg.ShowDialog();
                        dlg.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Callback for both the edit and the create dialogs. A row already shown is refreshed in
        /// place; otherwise a new row is inserted at the symbol's library position, focused and
        /// selected. After that, listeners receive the symbol as changed and the row as a finished
        /// command that was not removed.
        /// </summary>
        private void dlg_UpdateSymbolEvent(RalteTec.GeoMap.Symbol symbol)
        {
            if (symbol != null)
            {
                MyItem myitem = FindMyItem(symbol);
                if (myitem != null)
                {
                    UpdateListViewItem(symbol, myitem);
                }
                else
                {
                    int index = CalNewSymbolIndex(symbol);
                    myitem = AppendListViewItem(symbol, index);
                }
                // myitem is never null here, because AppendListViewItem returns a MyItem for any
                // non-null symbol.
                System.Windows.Forms.ListViewItem lvItem = myitem.Item;
                List<RalteTec.GeoMap.Symbol> symbols = new List<GeoMap.Symbol>();
                symbols.Add(symbol);
                if (SymbolItemsChangedEvent != null)
                {
                    SymbolItemsChangedEventArgs eventargs = new SymbolItemsChangedEventArgs(true, geomType, symbols);
                    SymbolItemsChangedEvent(this, eventargs);
                }
                List<System.Windows.Forms.ListViewItem> items = new List<System.Windows.Forms.ListViewItem>();
                items.Add(lvItem);
                if (PopuCommandFinishedEvent != null)
                {
                    PopuCommandFinishedEventArgs eventargs = new PopuCommandFinishedEventArgs(0, false, items);
                    PopuCommandFinishedEvent(this, eventargs);
                }
            }
        }
        #endregion

        #region Add Symbol
        /// <summary>
        /// Opens the vector symbol creator. If the focused row is selected and holds a vector
        /// symbol, that symbol is handed to the dialog with the create flag true. Otherwise,
        /// including when the focused row holds a raster symbol and the cast gives null, a new
        /// vector symbol of the list's type is used, or a point symbol when the list is unfiltered.
        /// </summary>
        private void barBtnItemCreate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RalteTec.GeoMap.Symbol symbol = null;
            if (listView1.FocusedItem != null && listView1.FocusedItem.Selected)
            {
                symbol = listView1.FocusedItem.Tag as RalteTec.GeoMap.VectorSymbol;
            }
            if (symbol == null)
            {
                RalteTec.GeoMap.SymbolGeomType type = geomType;
                if (type == GeoMap.SymbolGeomType.GeomTypeNone)
                {
                    type = GeoMap.SymbolGeomType.SymbolPoint;
                }
                symbol = new RalteTec.GeoMap.VectorSymbol(type);
            }
            RalteTec.GeoMap.VectorSymbol vecSB = symbol as RalteTec.GeoMap.VectorSymbol;
            if (vecSB != null)
            {
                SymbolEditForm dlg = new SymbolEditForm(symbolLib, vecSB, true);
                dlg.UpdateSymbolEvent += dlg_UpdateSymbolEvent;
                // The title uses the list's filter type, so in an unfiltered list the type part is
                // "".
                dlg.Text = Plugin.Properties.Resources.String_Create + GetSymGeomTypeCh(geomType);
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }

        /// <summary>
        /// The raster counterpart of create, using RasSymbolEditForm, with no title set.
        /// popupMenu1_BeforePopup disables this command in line-filtered lists.
        /// </summary>
        private void barBtnItemCreateRasSymbol_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RalteTec.GeoMap.Symbol symbol = null;
            if (listView1.FocusedItem != null && listView1.FocusedItem.Selected)
            {
                symbol = listView1.FocusedItem.Tag as RalteTec.GeoMap.RasterSymbol;
            }
            if (symbol == null)
            {
                RalteTec.GeoMap.SymbolGeomType type = geomType;
                if (type == GeoMap.SymbolGeomType.GeomTypeNone)
                {
                    type = GeoMap.SymbolGeomType.SymbolPoint;
                }
                symbol = new RalteTec.GeoMap.RasterSymbol(type);
            }
            RalteTec.GeoMap.RasterSymbol rasSB = symbol as RalteTec.GeoMap.RasterSymbol;
            if (rasSB != null)
            {
                RasSymbolEditForm dlg = new RasSymbolEditForm(symbolLib, rasSB, true);
                dlg.UpdateSymbolEvent += dlg_UpdateSymbolEvent;
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }
        #endregion

        #region Delete Symbol
        /// <summary>
        /// Deletes the selection after a confirmation that shows how many rows are selected. The
        /// selected symbols are collected and listeners are notified before anything is removed.
        /// Then only the symbols passing CheckEditable are removed from the library and from
        /// vtImages, the row count shrinks by the number actually removed, the selection is
        /// cleared, the library is saved, and the new status is reported.
        /// </summary>
        private void barBtnItemDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int selectednum = listView1.SelectedIndices.Count;
            if (selectednum > 0 && RalteTec.PlugUtility.XMessageBox.QuestionEx(Plugin.Properties.Resources.String_IsSureDeleteItems1 + selectednum.ToString() + Plugin.Properties.Resources.String_IsSureDeleteItems2, Plugin.Properties.Resources.String_Prompt) == System.Windows.Forms.DialogResult.Yes)
            {
                List<System.Windows.Forms.ListViewItem> deletedItems = new List<System.Windows.Forms.ListViewItem>();
                List<RalteTec.GeoMap.Symbol> deletedSymbos = new List<RalteTec.GeoMap.Symbol>();
                foreach (int vSymbolListSelect in listView1.SelectedIndices)
                {
                    RalteTec.GeoMap.Symbol symbol = vtImages[vSymbolListSelect].Item.Tag as RalteTec.GeoMap.Symbol;
                    if (symbol != null)
                    {
                        deletedSymbos.Add(symbol);
                        deletedItems.Add(vtImages[vSymbolListSelect].Item);
                    }
                }

                if (SymbolItemsChangedEvent != null)
                {
                    SymbolItemsChangedEventArgs eventargs = new SymbolItemsChangedEventArgs(false, geomType, deletedSymbos);
                    SymbolItemsChangedEvent(this, eventargs);
                }
                if (PopuCommandFinishedEvent != null)
                {
                    PopuCommandFinishedEventArgs eventargs = new PopuCommandFinishedEventArgs(0, true, deletedItems);
                    PopuCommandFinishedEvent(this, eventargs);
                }
                listView1.BeginUpdate();
                if (selectednum > 0)
                {
                    // Rows are collected first and removed afterwards, because removing while
                    // iterating SelectedIndices would shift the indices still to be visited. With
                    // rows 2 and 5 selected, removing row 2 first would turn the old row 5 into
                    // row 4.
                    List<MyItem> deletedMyItems = new List<MyItem>();
                    foreach (int vSymbolListSelect in listView1.SelectedIndices)
                    {
                        RalteTec.GeoMap.Symbol symbol = vtImages[vSymbolListSelect].Item.Tag as RalteTec.GeoMap.Symbol;
                        if (symbol != null && CheckEditable(symbol))
                        {
                            // Removes by type, number and sub-number, the same identity FindMyItem
                            // uses.
                            symbolLib.Remove(symbol.GeomType, symbol.SymbolNo, symbol.SymbolSubNo);
                            deletedMyItems.Add(vtImages[vSymbolListSelect]);
                        }
                    }
                    // selectednum is reused as the count of rows actually removed, so
                    // VirtualListSize still equals vtImages.Count when locked rows are skipped.
                    selectednum = 0;
                    foreach (MyItem item in deletedMyItems)
                    {
                        vtImages.Remove(item);
                        selectednum++;
                    }
                    listView1.VirtualListSize -= selectednum;
                    listView1.SelectedIndices.Clear();
                }
                listView1.EndUpdate();
                symbolLib.Save();

                if (LibStatusChangedEvent != null)
                {
                    System.Windows.Forms.ListView.SelectedIndexCollection indices = listView1.SelectedIndices;
                    LibStatusChangedEventArgs eventargs = new LibStatusChangedEventArgs(Plugin.Properties.Resources.String_SymbolLibrary, vtImages.Count, indices.Count, listView1.FocusedItem);
                    LibStatusChangedEvent(listView1, eventargs);
                }
            }
        }
        #endregion

        #region Cut 操作
        /// <summary>
        /// Cuts the selected symbols that pass CheckEditable. They are gathered and listeners
        /// notified, and then SystemLibClipBoard.CutData moves them to the clipboard and returns
        /// the library indices it removed. Only the rows matching those indices are dropped, so a
        /// symbol the clipboard did not take keeps its row. The library is saved and the status
        /// reported whenever anything passed the check.
        /// </summary>
        private void barBtnItemCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (symbolLib != null)
            {
                Dictionary<int, MyItem> items = new Dictionary<int, MyItem>();
                List<RalteTec.GeoMap.Symbol> symbols = new List<GeoMap.Symbol>();
                List<System.Windows.Forms.ListViewItem> lvItems = new List<System.Windows.Forms.ListViewItem>();
                foreach (int vSymbolListSelect in listView1.SelectedIndices)
                {
                    RalteTec.GeoMap.Symbol symbol = vtImages[vSymbolListSelect].Item.Tag as RalteTec.GeoMap.Symbol;
                    if (symbol != null && CheckEditable(symbol))
                    {
                        symbols.Add(symbol);
                        // Each row is keyed by its index in the whole library, so the indices
                        // CutData returns can be mapped straight back to rows.
                        items.Add(symbolLib.IndexOf(symbol), vtImages[vSymbolListSelect]);
                        lvItems.Add(vtImages[vSymbolListSelect].Item);
                    }
                }

                if (symbols.Count > 0 && lvItems.Count > 0)
                {
                    if (SymbolItemsChangedEvent != null)
                    {
                        SymbolItemsChangedEventArgs eventargs = new SymbolItemsChangedEventArgs(false, geomType, symbols);
                        SymbolItemsChangedEvent(this, eventargs);
                    }
                    if (PopuCommandFinishedEvent != null)
                    {
                        PopuCommandFinishedEventArgs eventargs = new PopuCommandFinishedEventArgs(0, true, lvItems);
                        PopuCommandFinishedEvent(this, eventargs);
                    }

                    List<int> removedIndics = RalteTec.WorkSpaceEngine.SystemLibClipBoard.CutData(symbolLib.GetSystemLibrary(), symbols);
                    if (removedIndics != null)
                    {
                        listView1.BeginUpdate();
                        int removedNum = 0;
                        foreach (int i in removedIndics)
                        {
                            MyItem vMyItem = null;
                            // An index that has no entry leaves vMyItem null and is skipped, and
                            // only matched rows count toward removedNum.
                            items.TryGetValue(i, out vMyItem);
                            if (vMyItem != null)
                            {
                                vtImages.Remove(vMyItem);
                                removedNum += 1;
                            }
                        }
                        listView1.VirtualListSize -= removedNum;
                        listView1.SelectedIndices.Clear();
                        listView1.EndUpdate();
                    }
                    symbolLib.Save();

                    if (LibStatusChangedEvent != null)
                    {
                        System.Windows.Forms.ListView.SelectedIndexCollection indices = listView1.SelectedIndices;
                        LibStatusChangedEventArgs eventargs = new LibStatusChangedEventArgs(Plugin.Properties.Resources.String_SymbolLibrary, vtImages.Count, indices.Count, listView1.FocusedItem);
                        LibStatusChangedEvent(listView1, eventargs);
                    }
                }
            }
        }
        #endregion

        #region Copy 操作
        /// <summary>
        /// Places every selected symbol on the shared clipboard together with its owning system
        /// library, whether it is editable or not. Nothing in the library changes. Paste is later
        /// enabled by checking the clipboard's content type.
        /// </summary>
        private void barBtnItemCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<RalteTec.GeoMap.Symbol> symbols = new List<GeoMap.Symbol>();
            foreach (int vSymbolListSelect in listView1.SelectedIndices)
            {
                RalteTec.GeoMap.Symbol item = vtImages[vSymbolListSelect].Item.Tag as RalteTec.GeoMap.Symbol;
                if (item != null)
                {
                    symbols.Add(item);
                }
            }

            RalteTec.WorkSpaceEngine.SystemLibClipBoard.CopyData(symbolLib.GetSystemLibrary(), symbols);
        }
        #endregion

        #region Paste 操作
        /// <summary>
        /// Pastes clipboard symbols. Each one is cloned (vector or raster; any other class is
        /// skipped) and kept only if it fits the list's filter. Its class is added to the library
        /// if missing, it is inserted under the first free symbol number, and it gets a row at its
        /// computed position. A symbol with no free number, or one Insert rejects, is skipped
        /// without a message. The library is saved once, and listeners get the pasted list, which
        /// may be empty.
        /// </summary>
        private void barBtnItemPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<RalteTec.GeoMap.Symbol> symbols = RalteTec.WorkSpaceEngine.SystemLibClipBoard.SymbolList;
            if (symbols != null && symbolLib != null)
            {
                listView1.BeginUpdate();

                // Class names are cached here so that a missing class is appended only once, even
                // when, say, three pasted symbols share it.
                List<string> list = new List<string>();
                RalteTec.GeoMap.SymbolClasses classes = symbolLib.GetSymbolClasses();
                for (int j = 0; j < classes.Count; j++)
                {
                    list.Add(classes.GetClassName(j));
                }
                List<RalteTec.GeoMap.Symbol> pastedSymbols = new List<GeoMap.Symbol>();
                foreach (RalteTec.GeoMap.Symbol symbol in symbols)
                {
                    RalteTec.GeoMap.Symbol vecSB = null;
                    if (symbol is RalteTec.GeoMap.VectorSymbol)
                    {
                        vecSB = (symbol as RalteTec.GeoMap.VectorSymbol).Clone();
                    }
                    else if (symbol is RalteTec.GeoMap.RasterSymbol)
                    {
                        vecSB = (symbol as RalteTec.GeoMap.RasterSymbol).Clone();
                    }
                    if (vecSB != null)
                    {
                        if (geomType == GeoMap.SymbolGeomType.GeomTypeNone || vecSB.GeomType == geomType)
                        {
                            string className = vecSB.ClassName;
                            if (!string.IsNullOrEmpty(className) && !list.Contains(className))
                            {
                                classes.Append(className);
                                list.Add(className);
                            }
                            // The symbol takes the first number returned, so [7, 9, 12] inserts it
                            // as number 7. An empty array means this type has no free number.
                            int[] cans = symbolLib.GetCanUseSymbolNos(vecSB.GeomType);

                            if (cans.Length > 0)
                            {
                                // An Insert result above 0 counts as success. The row's position
                                // is computed only afterwards, because it depends on where the
                                // library placed the symbol.
                                if (symbolLib.Insert(cans[0], vecSB) > 0)
                                {
                                    int index = CalNewSymbolIndex(vecSB);
                                    AppendListViewItem(vecSB, index);
                                    pastedSymbols.Add(vecSB);
                                }
                            }
                        }
                    }
                }
                symbolLib.Save();
                listView1.EndUpdate();
                if (SymbolItemsChangedEvent != null)
                {
                    SymbolItemsChangedEventArgs eventargs = new SymbolItemsChangedEventArgs(true, geomType, pastedSymbols);
                    SymbolItemsChangedEvent(this, eventargs);
                }

            }
        }
        #endregion

        #region ReName 操作
        /// <summary>
        /// Starts in-place editing of the focused row, and listView1_AfterLabelEdit commits the
        /// result. A locked symbol shows its message here because showTip is true.
        /// </summary>
        private void barButtonItem_ReName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.ListViewItem item = listView1.FocusedItem;
            if (item != null)
            {
                RalteTec.GeoMap.Symbol symbol = item.Tag as RalteTec.GeoMap.Symbol;
                if (symbol != null && CheckEditable(symbol, true))
                {
                    item.BeginEdit();
                }
            }
        }
        #endregion

        #region Property 操作
        /// <summary>
        /// Opens the same editor as a double-click, for the focused row only, whatever else is
        /// selected.
        /// </summary>
        private void barButtonItem_Property_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.ListViewItem item = listView1.FocusedItem;
            if (item != null) 
            {
                EditSymbol(item);
            }
        }
        #endregion

        #region Class操作
        //单符号调整类别
        private void item_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The caption of each class button built in InitClassesMenu is the class name itself.
            UpdateClassName(e.Item.Caption);

        }

        private void barButtonItem_UnClassified_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An empty class name marks the selected symbols as unclassified.
            UpdateClassName("");
        }

        /// <summary>
        /// Asks for a new class name, appends it to the library's classes and assigns it to the
        /// selected editable symbols. UpdateClassName then saves the library and raises the classes
        /// event.
        /// </summary>
        private void barButtonItem_NewClass_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (symbolLib != null)
            {
                RalteTec.GeoMap.SymbolClasses classes = symbolLib.GetSymbolClasses();
                if (classes != null)
                {
                    using (SetClassNameForm dlg = new SetClassNameForm(classes))
                    {
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            classes.Append(dlg.Catagory);
                            UpdateClassName(dlg.Catagory);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The class manager works on the library's class collection directly. On OK the library is
        /// saved, the class cells are reread and listeners are told. On any other result nothing is
        /// saved here.
        /// </summary>
        private void barButtonItem_Manage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (symbolLib != null)
            {
                RalteTec.GeoMap.SymbolClasses classes = symbolLib.GetSymbolClasses();
                if (classes != null)
                {
                    using (ClassManageForm dlg = new ClassManageForm(classes))
                    {
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            symbolLib.Save();
                            UpdateSymbolClasses();
                            if (SymbolClassesChangedEvent != null)
                            {
                                SymbolClassesChangedEvent(this, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rereads each row's class from the library by position: row i takes the class of the i-th
        /// symbol in the filtered collection, or in the whole library when unfiltered. This relies
        /// on vtImages being in that same order, as InitSymbolLibUI builds it. Positions with no
        /// symbol keep their current text.
        /// </summary>
        public void UpdateSymbolClasses()
        {
            if (symbolLib != null)
            {
                int count = vtImages.Count;
                if (geomType != GeoMap.SymbolGeomType.GeomTypeNone)
                {
                    RalteTec.GeoMap.Symbols symbols = new GeoMap.Symbols();
                    symbolLib.SelectSymbols(geomType, ref symbols);
                    for (int i = 0; i < count; i++)
                    {
                        RalteTec.GeoMap.Symbol symbol = symbols.GetSymbol(i);
                        if (symbol != null)
                        {
                            vtImages[i].Item.SubItems[3].Text = symbol.ClassName;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < count; i++)
                    {
                        RalteTec.GeoMap.Symbol symbol = symbolLib.GetSymbol(i);
                        if (symbol != null)
                        {
                            vtImages[i].Item.SubItems[3].Text = symbol.ClassName;
                        }
                    }
                }
                listView1.Refresh();
            }
        }

        /// <summary>
        /// Imports symbols from an XML file. The point, line and region symbols are counted before
        /// and after XMLFileToSymbol, and those at the new tail positions of each type are taken as
        /// the imported ones; for example, 40 points before and 45 after makes positions 40 to 44
        /// new. Matching rows are appended, everything imported is reported, and the library is
        /// saved. A failed import changes nothing here.
        /// </summary>
        private void barButtonItem_Import_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (symbolLib != null)
            {
                System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
                dlg.Filter = "XML Files(*.xml)|*.xml";
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    List<RalteTec.GeoMap.Symbol> symbols = new List<GeoMap.Symbol>();
                    RalteTec.GeoMap.Symbols oldPnt = new GeoMap.Symbols();
                    RalteTec.GeoMap.Symbols oldLin = new GeoMap.Symbols();
                    RalteTec.GeoMap.Symbols oldReg = new GeoMap.Symbols();
                    symbolLib.SelectSymbols(GeoMap.SymbolGeomType.SymbolPoint, ref oldPnt);
                    symbolLib.SelectSymbols(GeoMap.SymbolGeomType.SymbolLine, ref oldLin);
                    symbolLib.SelectSymbols(GeoMap.SymbolGeomType.SymbolRegion, ref oldReg);
                    int oldPntCount = oldPnt.Count;
                    int oldLinCount = oldLin.Count;
                    int oldRegCount = oldReg.Count;
                    if (symbolLib.XMLFileToSymbol(dlg.FileName))
                    {
                        RalteTec.GeoMap.Symbols newPnt = new GeoMap.Symbols();
                        RalteTec.GeoMap.Symbols newLin = new GeoMap.Symbols();
                        RalteTec.GeoMap.Symbols newReg = new GeoMap.Symbols();
                        symbolLib.SelectSymbols(GeoMap.SymbolGeomType.SymbolPoint, ref newPnt);
                        symbolLib.SelectSymbols(GeoMap.SymbolGeomType.SymbolLine, ref newLin);
                        symbolLib.SelectSymbols(GeoMap.SymbolGeomType.SymbolRegion, ref newReg);
                        int newPntCount = newPnt.Count;
                        int newLinCount = newLin.Count;
                        int newRegCount = newReg.Count;

                        listView1.BeginUpdate();
                        for (int i = oldPntCount; i < newPntCount; i++)
                        {
                            RalteTec.GeoMap.Symbol symbol = newPnt.GetSymbol(i);
                            symbols.Add(symbol);
                            if (geomType == GeoMap.SymbolGeomType.GeomTypeNone || geomType == GeoMap.SymbolGeomType.SymbolPoint)
                            {
                                // -1 appends the row at the end of the list, whatever its position
                                // in the library.
                                AppendListViewItem(symbol, -1);

                            }
                        }
                        for (int i = oldLinCount; i < newLinCount; i++)
                        {
                            RalteTec.GeoMap.Symbol symbol = newLin.GetSymbol(i);
                            symbols.Add(symbol);
                            if (geomType == GeoMap.SymbolGeomType.GeomTypeNone || geomType == GeoMap.SymbolGeomType.SymbolLine)
                            {
                                AppendListViewItem(symbol, -1);
                            }
                        }
                        for (int i = oldRegCount; i < newRegCount; i++)
                        {
                            RalteTec.GeoMap.Symbol symbol = newReg.GetSymbol(i);
                            symbols.Add(symbol);
                            if (geomType == GeoMap.SymbolGeomType.GeomTypeNone || geomType == GeoMap.SymbolGeomType.SymbolRegion)
                            {
                                AppendListViewItem(symbol, -1);
                            }
                        }
                        symbolLib.Save();
                        listView1.EndUpdate();
                        if (symbols.Count > 0 && SymbolItemsChangedEvent != null)
                        {
                            SymbolItemsChangedEventArgs eventargs = new SymbolItemsChangedEventArgs(true, geomType, symbols);
                            SymbolItemsChangedEvent(this, eventargs);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected symbols to the chosen XML file, the same action as operType 5 and 6
        /// in SearchpopupItemClick. Nothing happens when no row is selected or the dialog is
        /// cancelled.
        /// </summary>
        private void barButtonItem_Export_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (symbolLib != null)
            {
                RalteTec.GeoMap.Symbol[] symbols = GetSelectSymbols();
                if (symbols != null && symbols.Length > 0)
                {
                    System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                    dlg.Filter = "XML Files(*.xml)|*.xml";
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        symbolLib.SymbolsToXML(dlg.FileName, symbols);
                    }
                }
            }
        }

        /// <summary>
        /// Exports from the library, not from the rows. With a type filter, only symbols of that
        /// type are written through the Symbols collection; an unfiltered list writes the whole
        /// library through SymbolToXML.
        /// </summary>
        private void barButtonItem_AllExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (symbolLib != null)
            {
                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                dlg.Filter = "Xml Files|*.xml";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (geomType != GeoMap.SymbolGeomType.GeomTypeNone)
                    {
                        RalteTec.GeoMap.Symbols symbols = new GeoMap.Symbols();
                        symbolLib.SelectSymbols(geomType, ref symbols);
                        symbols.SymbolsToXMLFile(dlg.FileName, symbolLib);
                    }
                    else
                    {
                        symbolLib.SymbolToXML(dlg.FileName);
                    }
                }
            }
        }
        #endregion
    }
}
