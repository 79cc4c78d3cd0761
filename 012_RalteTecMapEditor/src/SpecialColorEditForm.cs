/*
 * Lets the user edit a color library's list of special colors, each stored as four CMYK bytes,
 * through a list of color swatches, four percentage sliders and four spin editors. One entry at a
 * time is loaded into the editors, tracked by curIndex. Changing a slider or a spin editor copies
 * the value to its partner, marks the entry dirty and repaints its swatch, while isUpdating stops
 * these mirrored writes from echoing back. Library bytes (0–255) are shown as percentages (0–100)
 * and converted back when written. Before the loaded entry changes, through selection, add, delete
 * or exit, PreChanged asks whether to keep unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    public partial class SpecialColorEditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Library being edited; when null the list stays empty and most actions do nothing.
        /// </summary>
        ColorLibrary clrLib = null;
        RalteTec.GeoMap.Color clr = null;
        /// <summary>
        /// Reentrancy guard shared by all handlers. It is set while code pushes values into
        /// controls, so the change events those writes raise return early instead of bouncing
        /// between slider and spin editor.
        /// </summary>
        bool isUpdating = false;
        /// <summary>
        /// True when the loaded entry's slider values differ from what was last loaded or saved;
        /// PreChanged consumes and clears it.
        /// </summary>
        bool isChanged = false;
        /// <summary>
        /// Set after any add, delete, save or confirmed write, and exposed through HasChanged so
        /// the caller can tell the library was touched.
        /// </summary>
        bool _hasChanged = false;
        private HDControl cHDCtrl;
        private HDControl mHDCtrl;
        private HDControl yHDCtrl;
        private HDControl kHDCtrl;

        /// <summary>
        /// Upper bound on entries; Add is disabled once the list holds 28 items.
        /// </summary>
        private int maxCount = 28;
        /// <summary>
        /// Index of the entry whose values are loaded into the editors; -1 means none. Setting it
        /// to -1 makes the next selection change reload even when the same item is chosen.
        /// </summary>
        private int curIndex = -1;
        public SpecialColorEditForm(RalteTec.GeoMap.ColorLibrary clrLibrary
            , RalteTec.GeoMap.Color sClr)
        {
            InitializeComponent();

            clrLib = clrLibrary;
            // Each channel gets a slider drawn in its ink color (cyan, magenta, yellow, black),
            // docked into the matching designer panel; its ValueChanged handler mirrors the value
            // into the spin editor.
            cHDCtrl = new HDControl();
            cHDCtrl.Dock = DockStyle.Fill;
            cHDCtrl.DisplayColor = System.Drawing.Color.FromArgb(0, 255, 255);
            cPanel.Controls.Add(cHDCtrl);
            cHDCtrl.ValueChanged += new EventHandler(cHDCtrl_ValueChanged);

            mHDCtrl = new HDControl();
            mHDCtrl.Dock = DockStyle.Fill;
            mHDCtrl.DisplayColor = System.Drawing.Color.FromArgb(255, 0, 255);
            mPanel.Controls.Add(mHDCtrl);
            mHDCtrl.ValueChanged += new EventHandler(mHDCtrl_ValueChanged);

            yHDCtrl = new HDControl();
            yHDCtrl.Dock = DockStyle.Fill;
            yHDCtrl.DisplayColor = System.Drawing.Color.FromArgb(255, 255, 0);
            yPanel.Controls.Add(yHDCtrl);
            yHDCtrl.ValueChanged += new EventHandler(yHDCtrl_ValueChanged);

            kHDCtrl = new HDControl();
            kHDCtrl.Dock = DockStyle.Fill;
            kHDCtrl.DisplayColor = System.Drawing.Color.FromArgb(0,0,0);
            kPanel.Controls.Add(kHDCtrl);
            kHDCtrl.ValueChanged += new EventHandler(kHDCtrl_ValueChanged);

            clr = sClr;
            // Runs after the handlers are attached; it raises isUpdating, so those handlers ignore
            // the initial values it sets.
            InitFormUI();
        }

        /// <summary>
        /// True once the form has changed the library.
        /// </summary>
        public bool HasChanged
        {
            get { return _hasChanged; }
        }
        /// <summary>
        /// Rebuilds the list and swatches from the library and loads entry 0 into the editors, with
        /// all change handlers suppressed.
        /// </summary>
        private void InitFormUI()
        {
            isUpdating = true;
            listView1.Items.Clear();
            largeImageList.Images.Clear();

            if (clrLib != null)
            {
                List<ListViewItem> lst = new List<ListViewItem>();
                int cnt = clrLib.SpecialColorCount;
                byte cValue = 0;
                byte mValue = 0;
                byte yValue = 0;
                byte kValue = 0;

                byte rValue = 0;
                byte gValue = 0;
                byte bValue = 0;
                System.Drawing.Color dispclr;
                System.Drawing.Bitmap bmp;
                ListViewItem item;
                // For each entry, reads its CMYK bytes, converts them to RGB through the library
                // and fills a bitmap of the image list's size with that color. The item's text is
                // its index, and its image index is the bitmap just appended, so item i uses image
                // i.
                for (int index = 0; index < cnt; index++)
                {
                    cValue = 0;
                    mValue = 0;
                    yValue = 0;
                    kValue = 0;
                    rValue = 0;
                    gValue = 0;
                    bValue = 0;

                    clrLib.GetSpecialColor(index, out cValue, out mValue, out yValue, out kValue);
                    clrLib.CmykToRgb(cValue, mValue, yValue, kValue, out rValue, out gValue, out bValue);
                    dispclr = System.Drawing.Color.FromArgb(rValue, gValue, bValue);

                    bmp = new Bitmap(largeImageList.ImageSize.Width, largeImageList.ImageSize.Height);
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        for (int y = 0; y < bmp.Height; y++)
                        {
                            bmp.SetPixel(x, y, dispclr);
                        }
                    }
                    largeImageList.Images.Add(bmp);
                    item = new ListViewItem(new string[] { index.ToString() }, largeImageList.Images.Count - 1);
                    lst.Add(item);

                }
                listView1.Items.AddRange(lst.ToArray());

                if (listView1.Items.Count > 0)
                {
                    listView1.Items[0].Selected = true;
                    int curIndex = 0;
                    this.curIndex = 0;
                    byte c = 0;
                    byte m = 0;
                    byte y = 0;
                    byte k = 0;
                    clrLib.GetSpecialColor(curIndex, out c, out m, out y, out k);

                    // Bytes map to percentages with integer division, which truncates: a stored
                    // 128 gives 12800 / 255 = 50.
                    this.cHDCtrl.Value = c * 100 / 255;
                    this.mHDCtrl.Value = m * 100 / 255;
                    this.yHDCtrl.Value = y * 100 / 255;
                    this.kHDCtrl.Value = k * 100 / 255;
                    this.spinEdit_C.Text = cHDCtrl.Value.ToString();
                    this.spinEdit_M.Text = mHDCtrl.Value.ToString();
                    this.spinEdit_Y.Text = yHDCtrl.Value.ToString();
                    this.spinEdit_K.Text = kHDCtrl.Value.ToString();
                }
                // At 28 or more entries Add is disabled.
                if (listView1.Items.Count >= maxCount)
                {
                    this.simpleButton_Add.Enabled = false;
                }
                // Delete stays disabled while the list is empty.
                if (listView1.Items.Count <= 0)
                {
                    this.simpleButton_Delete.Enabled = false;
                }
                listView1.Focus();
                listView1.Select();
            }
            isUpdating = false;
        }

        /// <summary>
        /// Vets a spin editor's proposed value. Null or empty text passes. Anything that does not
        /// parse as an integer or lies outside 0–100 cancels the edit, so "150" and "abc" are
        /// rejected and "42" passes.
        /// </summary>
        private void spinEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            string newvalue = null;
            if (e.NewValue == null)
            {
                return;
            }

            newvalue = e.NewValue.ToString();

            if (string.IsNullOrEmpty(newvalue))
            {
                return;
            }

            int val = 0;
            string s = e.NewValue.ToString();
            try
            {
                val = Convert.ToInt32(s);
            }
            catch
            {
                e.Cancel = true;
            }
            // After a failed parse val is still 0, but Cancel is already set.
            if (val < 0 || val > 100)
                e.Cancel = true;
        }
        /// <summary>
        /// Once all four spin editors hold text, applies their values to the sliders, marks the
        /// entry dirty and repaints its swatch from the new values.
        /// </summary>
        private void spinEdit_EditValueChanged(object _sender, EventArgs _e)
        {
            if (isUpdating)
            {
                return;
            }
            if (string.IsNullOrEmpty(spinEdit_C.Text) || string.IsNullOrEmpty(spinEdit_M.Text)
                || string.IsNullOrEmpty(spinEdit_Y.Text) || string.IsNullOrEmpty(spinEdit_K.Text))
            {
                return;
            }
            // Raised before setting the sliders so their ValueChanged handlers skip writing back
            // to the spin editors.
            isUpdating = true;

            int c = Convert.ToInt32(spinEdit_C.Text);
            int m = Convert.ToInt32(spinEdit_M.Text);
            int y = Convert.ToInt32(spinEdit_Y.Text);
            int k = Convert.ToInt32(spinEdit_K.Text);

            this.cHDCtrl.Value = c;
            this.mHDCtrl.Value = m;
            this.yHDCtrl.Value = y;
            this.kHDCtrl.Value = k;
            this.isChanged = true;

            UpdateImage(curIndex, false);
            isUpdating = false;
        }

        /// <summary>
        /// Mirrors the cyan slider into its spin editor; the guard keeps the resulting spin editor
        /// event from writing back. The magenta, yellow and black handlers below do the same for
        /// their channels.
        /// </summary>
        void cHDCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (isUpdating)
            {
                return;
            }
            isUpdating = true;
            this.spinEdit_C.Text = cHDCtrl.Value.ToString();
            this.isChanged = true;

            UpdateImage(curIndex, false);
            isUpdating = false;
        }

        void mHDCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (isUpdating)
            {
                return;
            }
            isUpdating = true;
            this.spinEdit_M.Text = mHDCtrl.Value.ToString();
            this.isChanged = true;

            UpdateImage(curIndex, false);
            isUpdating = false;
        }

        void yHDCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (isUpdating)
            {
                return;
            }
            isUpdating = true;
            this.spinEdit_Y.Text = yHDCtrl.Value.ToString();
            this.isChanged = true;

            UpdateImage(curIndex, false);
            isUpdating = false;
        }

        void kHDCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (isUpdating)
            {
                return;
            }
            isUpdating = true;
            this.spinEdit_K.Text = kHDCtrl.Value.ToString();
            this.isChanged = true;

            UpdateImage(curIndex, false);
            isUpdating = false;
        }

        /// <summary>
        /// Loads the newly focused entry into the editors after offering to save edits to the
        /// previous one. Reads FocusedItem rather than the selection, and returns early when that
        /// index is already loaded.
        /// </summary>
        private void listView1_SelectedIndexChanged(object _sender, EventArgs _e)
        {
            if (isUpdating)
            {
                return;
            }

            isUpdating = true;
            if (clrLib == null)
            {
                return;
            }
            if (listView1.FocusedItem == null)
            {
                isUpdating = false;
                return;
            }

            int curIndex = listView1.FocusedItem.Index;
            if (curIndex == this.curIndex)
            {
                isUpdating = false;
                return;
            }

            // Must run before curIndex changes, since PreChanged saves or resets the entry at
            // curIndex.
            PreChanged();
            this.curIndex = curIndex;

            byte r = 0;
            byte g = 0;
            byte b = 0;
            byte a = 0;
            // The out values are the entry's C, M, Y and K bytes in that order, matching the
            // slider assignments below.
            clrLib.GetSpecialColor(curIndex, out r, out g, out b, out a);

            this.cHDCtrl.Value = r * 100 / 255;
            this.mHDCtrl.Value = g * 100 / 255;
            this.yHDCtrl.Value = b * 100 / 255;
            this.kHDCtrl.Value = a * 100 / 255;
            this.spinEdit_C.Text = cHDCtrl.Value.ToString();
            this.spinEdit_M.Text = mHDCtrl.Value.ToString();
            this.spinEdit_Y.Text = yHDCtrl.Value.ToString();
            this.spinEdit_K.Text = kHDCtrl.Value.ToString();

            isUpdating = false;
        }

        /// <summary>
        /// Offers to save pending edits, then closes with DialogResult.OK, which replaces the
        /// Cancel result the button carries from the designer.
        /// </summary>
        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            PreChanged();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Appends an entry with all four bytes set to 100 and adds a matching list item and
        /// swatch. Those bytes are on the 0–255 scale, so the sliders show 10000 / 255 = 39 percent
        /// for each channel. A positive return from AddSpecialColor counts as success.
        /// </summary>
        private void simpleButton_Add_Click(object sender, EventArgs e)
        {
            PreChanged();
            if (clrLib != null && clrLib.AddSpecialColor(100, 100, 100, 100) > 0)
            {
                // Assigns the field, which briefly holds the new entry's index for the item text.
                curIndex = clrLib.SpecialColorCount - 1;
                byte red = 0;
                byte green = 0;
                byte blue = 0;
                clrLib.CmykToRgb(100, 100, 100, 100, out red, out green, out blue);
                System.Drawing.Bitmap bmp = new Bitmap(largeImageList.ImageSize.Width, largeImageList.ImageSize.Height);
                System.Drawing.Color dispclr = System.Drawing.Color.FromArgb(red
                    , green, blue);
                for (int x = 0; x < bmp.Width; x++)
                {
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        bmp.SetPixel(x, y, dispclr);
                    }
                }
                largeImageList.Images.Add(bmp);
                ListViewItem item = new ListViewItem(new string[] { curIndex.ToString() }, largeImageList.Images.Count - 1);
                listView1.Items.Add(item);
                listView1.FocusedItem = item;
                // Reset to -1 so that selecting the new item makes the selection handler load it
                // instead of treating it as already loaded.
                this.curIndex = -1;
                item.Selected = true;
            }
            // Button states are recomputed whether or not the add succeeded.
            this.simpleButton_Add.Enabled = (listView1.Items.Count < maxCount);
            this.simpleButton_Delete.Enabled = listView1.Items.Count > 0;
            listView1.Select();
            _hasChanged = true;
        }

        /// <summary>
        /// Removes only the library's last entry, whatever item is selected, then focuses the new
        /// last item.
        /// </summary>
        private void simpleButton_Delete_Click(object sender, EventArgs e)
        {
            if (clrLib != null)
            {
                // If the loaded entry is the one about to be removed, its unsaved edits are
                // dropped without asking; otherwise PreChanged offers to save them first.
                if (curIndex == listView1.Items.Count - 1)
                {
                    isChanged = false;
                }
                else
                {
                    PreChanged();
                }
                if (clrLib.RemoveLastSpecialColor())
                {
                    listView1.Items.Remove(listView1.Items[listView1.Items.Count - 1]);
                    if (listView1.Items.Count > 0)
                    {
                        listView1.FocusedItem = listView1.Items[listView1.Items.Count - 1];
                        // With curIndex at -1 the selection handler always reloads. It is also
                        // called directly, so the editors are refreshed even if setting Selected
                        // raises no event.
                        this.curIndex = -1;
                        listView1.FocusedItem.Selected = true;
                        listView1_SelectedIndexChanged(listView1, EventArgs.Empty);
                    }
                }
            }
            this.simpleButton_Delete.Enabled = listView1.Items.Count > 0;
            this.simpleButton_Add.Enabled = (listView1.Items.Count < maxCount);
            listView1.Select();
            _hasChanged = true;
        }

        /// <summary>
        /// Writes the slider percentages back as bytes to the focused entry and clears the dirty
        /// flag. Percent to byte rounds up: 50 gives 127.5, ceiling 128, so a stored 128
        /// round-trips unchanged; 100 gives 255.
        /// </summary>
        private void simpleButton_Save_Click(object sender, EventArgs e)
        {
            if (clrLib != null && listView1.FocusedItem != null)
            {
                int index = listView1.FocusedItem.Index;
                byte c = (byte)Math.Ceiling(cHDCtrl.Value * 255 / 100.0);
                byte m = (byte)Math.Ceiling(mHDCtrl.Value * 255 / 100.0);
                byte y = (byte)Math.Ceiling(yHDCtrl.Value * 255 / 100.0);
                byte k = (byte)Math.Ceiling(kHDCtrl.Value * 255 / 100.0);
                clrLib.SetSpecialColor(index, c, m, y, k);
                this.isChanged = false;
            }
            listView1.Select();
            _hasChanged = true;
        }

        /// <summary>
        /// When there are unsaved edits, asks whether to keep them. Yes writes the slider values
        /// into the entry at curIndex; No restores that entry's swatch from the library. Either way
        /// the dirty flag is cleared.
        /// </summary>
        private void PreChanged()
        {
            if (isChanged && clrLib != null)
            {
                if (DialogResult.Yes == XMessageBox.QuestionEx(
                    Plugin.Properties.Resources.String_SpecialColorChangedIsSave
                    , Plugin.Properties.Resources.String_Prompt))
                {
                    byte c = (byte)Math.Ceiling(cHDCtrl.Value * 255 / 100.0);
                    byte m = (byte)Math.Ceiling(mHDCtrl.Value * 255 / 100.0);
                    byte y = (byte)Math.Ceiling(yHDCtrl.Value * 255 / 100.0);
                    byte k = (byte)Math.Ceiling(kHDCtrl.Value * 255 / 100.0);
                    clrLib.SetSpecialColor(curIndex, c, m, y, k);
                    _hasChanged = true;
                }
                else
                {
                    UpdateImage(curIndex, true);
                }
                this.isChanged = false;
            }
        }

        /// <summary>
        /// Repaints the swatch of the item at index. With reset false it uses the live slider
        /// values, converted to bytes as in Save; with reset true it uses the bytes stored in the
        /// library. An out-of-range index, including -1, does nothing.
        /// </summary>
        private void UpdateImage(int index, bool reset)
        {
            if (index < 0 || index >= listView1.Items.Count || clrLib == null)
                return;

            byte c = (byte)Math.Ceiling(cHDCtrl.Value * 255 / 100.0);
            byte m = (byte)Math.Ceiling(mHDCtrl.Value * 255 / 100.0);
            byte y = (byte)Math.Ceiling(yHDCtrl.Value * 255 / 100.0);
            byte k = (byte)Math.Ceiling(kHDCtrl.Value * 255 / 100.0);
            if (reset)
            {
                // Overwrites the slider-derived bytes with the stored ones; the sliders themselves
                // are left as they are.
                clrLib.GetSpecialColor(index, out c, out m, out y, out k);
            }

            byte r = 0;
            byte g = 0;
            byte b = 0;
            clrLib.CmykToRgb(c, m, y, k, out r, out g, out b);

            System.Drawing.Color dispclr = System.Drawing.Color.FromArgb(r, g, b);
            System.Drawing.Bitmap bmp = new Bitmap(largeImageList.ImageSize.Width, largeImageList.ImageSize.Height);
            for (int x = 0; x < bmp.Width; x++)
            {
                for (int y1 = 0; y1 < bmp.Height; y1++)
                {
                    bmp.SetPixel(x, y1, dispclr);
                }
            }

            // The item's ImageIndex locates its bitmap; the old image is held so it can be
            // disposed after the replacement.
            ListViewItem item = this.listView1.Items[index];
            System.Drawing.Image img = largeImageList.Images[item.ImageIndex];

            // The new bitmap replaces the item's entry in place, so other items' ImageIndex
            // values stay valid.
            largeImageList.Images[item.ImageIndex] = bmp;
            // Redraws the list so the new swatch shows.
            listView1.Invalidate();
            img.Dispose();
            // Unless resetting, keeps focus and selection on the edited item, since later code reads FocusedItem.
            if (!spinEdit_C.ContainsFocus && !spinEdit_M.ContainsFocus
                && !spinEdit_Y.ContainsFocus && !spinEdit_K.ContainsFocus)
                listView1.Focus();
            if (!reset)
            {
                listView1.FocusedItem = item;
                item.Focused = true;
                item.Selected = true;
            }
        }
    }
}
