/*
 * Shows legend items as a scrolling grid of square cells and lets the user hover over, select and
 * inspect them; each cell holds a symbol image with its caption underneath. Init wires the paint,
 * mouse, scroll and size handlers once. After that, each mouse move turns the pointer position
 * plus the vertical scroll value into a row and a column, then into an index in m_AllLegendItems.
 * The click, double-click, timer and GetMouseEnable paths repeat that arithmetic on the last
 * stored pointer location. Painting renders each visible cell into its own bitmap through
 * DrawCellImage, then composes them off-screen before copying to the screen. Symbol images are
 * rendered once per item and kept in a normal and a faded cache until UpdateDrawItemImage or
 * ClearDrawItemImage drops them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图例滚动控件
    /// </summary>
    public class LegendScrollableControl : DevExpress.XtraEditors.XtraScrollableControl
    {
        /// <summary>
        /// 是否显示图例项悬浮说明
        /// </summary>
        public bool m_ShowToolTip = true;

        /// <summary>
        /// Borderless 1×1 label with no text that InitHeight places just below the last grid row.
        /// As a child control it gives the scrollable area its full height. Its Visible flag also
        /// records whether the grid overflows the control.
        /// </summary>
        private LabelControl m_LabelControl = new LabelControl();

        /// <summary>
        /// Side of each square cell in pixels. Every hit test divides pointer coordinates by it and
        /// every layout multiplies by it. Init also uses it as the scroll bar's small change.
        /// </summary>
        private int m_CellSize = 64;

        /// <summary>
        /// Symbol image side. With the offsets below it fixes the cell layout: the image sits at
        /// (16, 8) sized 32×32, and the caption band starts at 32 + 8 + 8 = 48 and is 64 − 48 = 16
        /// pixels tall.
        /// </summary>
        private int m_ImageSize = 32;

        private int m_ImageXOffset = 16;

        private int m_ImageYOffset = 8;

        private int m_TextYOffset = 8;

        /// <summary>
        /// 列表控件中的所有图例项
        /// </summary>
        public List<DrawLegendItem> m_AllLegendItems;

        /// <summary>
        /// Shows the hovered item's tooltip text. It is hidden whenever the hovered index changes
        /// or the pointer leaves.
        /// </summary>
        private DevExpress.Utils.ToolTipController m_ToolTipController = new DevExpress.Utils.ToolTipController();

        /// <summary>
        /// Last pointer position in client coordinates, written at the end of every mouse move. The
        /// click, double-click, timer and GetMouseEnable paths hit-test this value rather than
        /// their own event position.
        /// </summary>
        private Point m_ToolTipLocation = new System.Drawing.Point(0, 0);

        /// <summary>
        /// Index of the hovered item, or −1 when the pointer is off the grid. It drives
        /// CurCursorSelectLegendItem and the hover frame in Paint.
        /// </summary>
        private int m_LastIndex = -1;

        /// <summary>
        /// Hover delay, created in Init. It restarts on every change of hovered cell and stops in
        /// its own tick, so a tooltip appears only after the pointer rests 100 ms on one cell.
        /// </summary>
        private System.Windows.Forms.Timer m_timer;

        /// <summary>
        /// Guards Init so handlers are attached only on the first call; later calls only change the
        /// library Guid.
        /// </summary>
        private bool m_FirstInit = true;

        /// <summary>
        /// Passed to the symbol renderer in GetImage. Changing it through Init leaves images
        /// already cached as they are.
        /// </summary>
        private Guid m_SysLibGuid = System.Guid.Empty;

        private Color m_TextColor = Color.Black;

        private Color m_TextColorSelected = Color.Blue;

        /// <summary>
        /// Alpha, out of 255, given to disabled items, both in their faded image pixels and in
        /// their caption text.
        /// </summary>
        private int m_DisableAlpha = 30;

        /// <summary>
        /// Rendered symbol per item, keyed by item reference. GetImage fills this and
        /// m_Item2ImageDisable together, so an item is in both or in neither.
        /// </summary>
        private Dictionary<DrawLegendItem, Image> m_Item2Image = new Dictionary<DrawLegendItem, Image>();

        /// <summary>
        /// Faded copy of each image in m_Item2Image, made by GetImageDisable and shown while the
        /// item is disabled.
        /// </summary>
        private Dictionary<DrawLegendItem, Image> m_Item2ImageDisable = new Dictionary<DrawLegendItem, Image>();

        /// <summary>
        /// Raised with no arguments whenever the hovered item changes, including when the pointer
        /// leaves the grid. Listeners read CurCursorSelectLegendItem for the new one.
        /// </summary>
        public event LegendChangedHandler LegendChangedOnMouseMoveEvent;

        /// <summary>
        /// Raised with no arguments after the selection changes through the property, a click or a
        /// double-click. Listeners read SelectLegendItem for the new value.
        /// </summary>
        public event LegendChangedHandler SelectedLegendChanged;

        /// <summary>
        /// 触发尺寸变化事件
        /// </summary>
        public void FireSizeChange()
        {
            // Raising SizeChanged runs DcScrollableControl_SizeChanged, which repositions the
            // label through InitHeight once Init has attached that handler.
            this.OnSizeChanged(EventArgs.Empty);
        }

        #region 初始化

        /// <summary>
        /// 初始化，设置系统库Guid
        /// </summary>
        /// <param name="guid"></param>
        public void Init(Guid guid)
        {
            // The Guid is stored on every call, but only the first call builds the timer and wires
            // handlers. Calling Init again therefore does not subscribe the events twice.
            m_SysLibGuid = guid;

            if (m_FirstInit)
            {
                // The mouse-move and mouse-leave handlers use this timer, so it must exist before
                // they are attached below.
                m_timer = new Timer();
                m_timer.Interval = 100;
                m_timer.Tick += new EventHandler(TimerTick);

                m_LabelControl.Text = "";
                m_LabelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                m_LabelControl.AutoSizeMode = LabelAutoSizeMode.None;
                m_LabelControl.Size = new System.Drawing.Size(1, 1);
                m_LabelControl.BackColor = System.Drawing.Color.Transparent;
                // As a child, the label becomes part of the scrollable content; it sits at the
                // origin until InitHeight moves it.
                this.Controls.Add(m_LabelControl);


                // One scroll-arrow step equals one cell row of 64 pixels.
                this.ScrollBarSmallChange = m_CellSize;

                this.Paint += new PaintEventHandler(DcScrollableControl_Paint);
                this.MouseMove += new MouseEventHandler(MouseMoveEvent);

                // Every scroll change repaints, because Paint derives the visible rows from
                // VScrollBar.Value.
                this.VScrollBar.ValueChanged += new EventHandler(VScrollBar_ValueChanged);

                this.SizeChanged += new EventHandler(DcScrollableControl_SizeChanged);
                this.MouseWheel += new MouseEventHandler(DcScrollableControl_MouseWheel);
                this.MouseClick += new MouseEventHandler(DcScrollableControl_MouseClick);

                this.MouseDoubleClick += new MouseEventHandler(DcScrollableControl_MouseDoubleClick);

                this.MouseLeave += new EventHandler(DcScrollableControl_MouseLeave);

                // Sets the scroll extent the first time the control is shown, when it has a real
                // size; the handler detaches itself afterwards.
                this.VisibleChanged += new EventHandler(DcScrollableControl_VisibleChanged);
            }

            m_FirstInit = false;
        }

        /// <summary>
        /// Get 系统库Guid
        /// </summary>
        /// <returns></returns>
        public Guid GetSysLibGuid()
        {
            return m_SysLibGuid;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 当前选中的图例项
        /// </summary>
        public DrawLegendItem SelectLegendItem
        {
            set
            {
                // A disabled item is ignored without raising anything, while null is accepted and
                // clears the selection. Setting the same item again still raises
                // SelectedLegendChanged and repaints.
                if (value != null && !value.Enable)
                {
                    return;
                }

                m_SelectLegendItem = value;

                FireSelectedLegendChanged();

                this.Refresh();
            }
            get
            {
                return m_SelectLegendItem;
            }
        }

        /// <summary>
        /// 当前鼠标光标处在的图例项
        /// </summary>
        public DrawLegendItem CurCursorSelectLegendItem
        {
            get
            {
                if (m_AllLegendItems != null)
                {
                    // Maps the hover index to an item. A value of −1, set when the pointer is off
                    // the grid or has left, yields null.
                    if (m_LastIndex < 0)
                    {
                        return null;
                    }
                    else
                    {
                        return m_AllLegendItems[m_LastIndex];
                    }
                }

                return null;
            }
        }

        #endregion

        /// <summary>
        /// Disposes the hover timer, which exists only if Init ran, and the tooltip controller; the
        /// cached symbol images are not touched here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                if (m_timer != null)
                {
                    this.m_timer.Dispose();
                }

                m_ToolTipController.Dispose();
            }
        }

        #region 滚动事件
        void DcScrollableControl_VisibleChanged(object sender, EventArgs e)
        {
            // InitHeight needs a real size, so it runs on the first showing and then unsubscribes,
            // leaving later updates to SizeChanged.
            if (this.Visible)
            {
                InitHeight();

                this.VisibleChanged -= DcScrollableControl_VisibleChanged;
            }
        }

        void DcScrollableControl_MouseLeave(object sender, EventArgs e)
        {
            HideToolTip();

            // Clearing the hover index before Refresh removes the hover frame, and the event then
            // tells listeners that nothing is hovered.
            m_LastIndex = -1;

            this.Refresh();

            FireLegendChangedOnMouseMoveEvent();
        }

        /// <summary>
        /// 鼠标双击，执行相应的操作
        /// </summary>
        void DcScrollableControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_AllLegendItems == null)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            this.Focus();

            int colCount = GetColCount();

            // Same hit test as MouseMoveEvent, applied to the stored pointer position. With 3
            // columns and scroll value 100, a point at (150, 40) gives content y 140, row 2,
            // column 2, and index 3 × 2 + 2 = 8.
            int x = m_ToolTipLocation.X;
            int y = this.VScrollBar.Value + m_ToolTipLocation.Y;

            int row = y / m_CellSize;
            int column = x / m_CellSize;

            int curIndex = colCount * row + column;

            //选中的图标
            if (x < colCount * m_CellSize && curIndex < m_AllLegendItems.Count)
            {
                DrawLegendItem item = m_AllLegendItems[curIndex];
                // Double-click only ever selects. Unlike a single click it never clears, and it
                // returns without raising anything when the hit item is already selected or
                // disabled.
                if (item == m_SelectLegendItem)
                {
                    return;
                }

                if (!item.Enable)
                {
                    return;
                }

                m_SelectLegendItem = item;

                FireSelectedLegendChanged();

                this.Refresh();
            }
        }

        /// <summary>
        /// 鼠标单击，执行相应的操作
        /// </summary>
        void DcScrollableControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_AllLegendItems == null)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            this.Focus();

            int colCount = GetColCount();

            int x = m_ToolTipLocation.X;
            int y = this.VScrollBar.Value + m_ToolTipLocation.Y;

            int row = y / m_CellSize;
            int column = x / m_CellSize;

            int curIndex = colCount * row + column;

            //选中的图标
            if (x < colCount * m_CellSize && curIndex < m_AllLegendItems.Count)
            {
                DrawLegendItem item = m_AllLegendItems[curIndex];
                // Clicking the selected item again deselects it. Clicking a disabled item returns
                // early, so the previous selection stays and nothing is raised.
                if (item == m_SelectLegendItem)
                {
                    m_SelectLegendItem = null;
                }
                else
                {
                    if (!item.Enable)
                    {
                        return;
                    }

                    m_SelectLegendItem = item;
                }

                FireSelectedLegendChanged();

                this.Refresh();
            }
            else
            {
                //去消选中图例
                if (m_SelectLegendItem != null)
                {
                    // A click on empty space clears any selection; this includes the strip right
                    // of the grid and the area below the last item. Nothing is raised if there was
                    // no selection.
                    m_SelectLegendItem = null;

                    FireSelectedLegendChanged();

                    this.Refresh();
                }
            }
        }

        void DcScrollableControl_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        void DcScrollableControl_SizeChanged(object sender, EventArgs e)
        {
            InitHeight();
        }

        void DcScrollableControl_Scroll(object sender, XtraScrollEventArgs e)
        {
        }

        void VScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
        }

        void VScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }
        #endregion

        void DcScrollableControl_Paint(object sender, PaintEventArgs e)
        {
            if (m_AllLegendItems == null)
            {
                return;
            }

            // Everything is drawn into an off-screen bitmap the size of the control and copied to
            // the screen in one step. Nothing is drawn while the item list is null.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

            using (Bitmap cacheBitmap = new Bitmap(rect.Width, rect.Height))
            {
                using (Graphics cacheBitGraphic = Graphics.FromImage(cacheBitmap))
                {
                    Point mousePos = this.PointToClient(Control.MousePosition);
                    int colCount = GetColCount();
                    // Splits the scroll offset into whole rows and the pixels of the top row
                    // scrolled out of view. startRow begins one past the row under the top edge,
                    // and the checks below step it back when there is no partial row.
                    int firstYOffset = this.VScrollBar.Value % m_CellSize;
                    int startRow = this.VScrollBar.Value / m_CellSize + 1;
                    // The extra row covers a partly visible row at the bottom. Indexes past the
                    // list end are skipped, and drawing beyond the bitmap is clipped.
                    int endRow = startRow + this.Height / m_CellSize + 1;

                    if (startRow >= 0)
                    {
                        int topYOffset = 0;

                        // Traced at scroll 128, the offset is 0, so startRow drops from 3 to 2 and
                        // row 2 starts at y 0. At scroll 0 the next check drops startRow from 1 to
                        // 0. At scroll 100 the offset is 36, startRow stays 2, and row 1 shows its
                        // bottom 28 pixels.
                        if (firstYOffset % m_CellSize == 0 && this.VScrollBar.Value > 0)
                        {
                            startRow--;
                        }

                        if (this.VScrollBar.Value == 0)
                        {
                            startRow--;
                        }

                        // A top row that is cut off is drawn on its own. The full cell is
                        // rendered, only its bottom 64 − firstYOffset pixels are copied to the top
                        // of the frame, and the full rows are then shifted down by that height
                        // (topYOffset).
                        if (firstYOffset > 0 && startRow - 1 >= 0)
                        {
                            topYOffset = m_CellSize - firstYOffset;

                            int i = startRow - 1;
                            int showRow = 0;
                            // Runs exactly once, for row startRow − 1.
                            while (i <= startRow - 1)
                            {
                                for (int j = 0; j < colCount; j++)
                                {
                                    int curIndex = i * colCount + j;

                                    if (curIndex < m_AllLegendItems.Count)
                                    {
                                        Point textOffSet = new Point(j * m_CellSize, 0);
                                        Rectangle rectText = new Rectangle(textOffSet, new Size(m_CellSize, m_CellSize - firstYOffset));
                                        Color curColor = m_TextColor;
                                        string drawText = GetSymbolNoText(curIndex);
                                        bool inMouse = rectText.Contains(mousePos);
                                        bool isSelectItem = m_AllLegendItems[curIndex] == m_SelectLegendItem;

                                        if (isSelectItem)
                                        {
                                            curColor = m_TextColorSelected;
                                        }

                                        ///图符
                                        Bitmap imageBmp = new Bitmap(m_CellSize, m_CellSize);
                                        using (Graphics bmpGraphic = Graphics.FromImage(imageBmp))
                                        {
                                            DrawCellImage(bmpGraphic, curIndex, curColor, drawText, inMouse, isSelectItem);
                                        }

                                        {
                                            // The source rectangle takes the bottom
                                            // rectText.Height pixels of the cell bitmap, which is
                                            // the part still in view.
                                            Rectangle sourceDrawRect = new Rectangle(0, imageBmp.Height - rectText.Height, rectText.Width, rectText.Height);

                                            cacheBitGraphic.DrawImage(imageBmp,
                                            rectText, sourceDrawRect, GraphicsUnit.Pixel);

                                            imageBmp.Dispose();
                                        }
                                    }
                                }

                                i++;
                                showRow++;
                            }
                        }

                        ///正常显示
                        {
                            // Full-height rows from startRow onward, stacked below topYOffset.
                            // showRow counts screen rows while i is the grid row.
                            for (int i = startRow, showRow = 0; i < endRow; i++)
                            {
                                for (int j = 0; j < colCount; j++)
                                {
                                    int curIndex = i * colCount + j;

                                    if (curIndex < m_AllLegendItems.Count)
                                    {
                                        Point textOffSet = new Point(j * m_CellSize, showRow * m_CellSize + topYOffset);
                                        Rectangle rectText = new Rectangle(textOffSet, new Size(m_CellSize, m_CellSize));
                                        Color curColor = m_TextColor;
                                        string drawText = GetSymbolNoText(curIndex);
                                        // The m_LastIndex test keeps the hover frame off after the
                                        // pointer has left the grid or the control, even if the
                                        // cursor still lies over a cell.
                                        bool inMouse = rectText.Contains(mousePos) && !(m_LastIndex == -1);
                                        bool isSelectItem = m_AllLegendItems[curIndex] == m_SelectLegendItem;

                                        if (isSelectItem)
                                        {
                                            curColor = m_TextColorSelected;
                                        }

                                        ///图符
                                        Bitmap imageBmp = new Bitmap(m_CellSize, m_CellSize);
                                        using (Graphics bmpGraphic = Graphics.FromImage(imageBmp))
                                        {
                                            // Each cell is rendered into a fresh 64×64 bitmap,
                                            // which is disposed right after it is copied into the
                                            // frame.
                                            DrawCellImage(bmpGraphic, curIndex, curColor, drawText, inMouse, isSelectItem);
                                        }

                                        cacheBitGraphic.DrawImage(imageBmp, rectText);

                                        imageBmp.Dispose();
                                    }
                                }

                                showRow++;
                            }
                        }
                    }
                }

                // Copies the composed frame to the screen in a single DrawImage.
                e.Graphics.DrawImage(cacheBitmap, rect);
            }
        }

        /// <summary>
        /// 清除绘制图标缓存
        /// </summary>
        public void ClearDrawItemImage()
        {
            // Disposes every image in both caches; the next paint re-renders each symbol through
            // GetImage.
            foreach (KeyValuePair<DrawLegendItem, Image> kvp in m_Item2Image)
            {
                kvp.Value.Dispose();
            }

            m_Item2Image.Clear();

            foreach (KeyValuePair<DrawLegendItem, Image> kvp in m_Item2ImageDisable)
            {
                kvp.Value.Dispose();
            }

            m_Item2ImageDisable.Clear();
        }

        /// <summary>
        /// 更新绘制图标缓存
        /// </summary>
        /// <param name="item"></param>
        public void UpdateDrawItemImage(DrawLegendItem item)
        {
            // Drops one item's cached images so its next paint renders it again. An item with
            // nothing cached is left as it is.
            if (m_Item2Image.ContainsKey(item))
            {
                m_Item2Image[item].Dispose();
                m_Item2Image.Remove(item);
            }

            if (m_Item2ImageDisable.ContainsKey(item))
            {
                m_Item2ImageDisable[item].Dispose();
                m_Item2ImageDisable.Remove(item);
            }
        }

        /// <summary>
        /// 滚动到最后
        /// </summary>
        public void ScrollToLast()
        {
            // The label is visible only when the grid overflows the control, so nothing scrolls
            // otherwise. FireSizeChange then runs InitHeight, which moves the label for the new
            // scroll value.
            if (m_LabelControl.Visible)
            {
                this.VScrollBar.Value = this.VScrollBar.Maximum;
                FireSizeChange();
            }
        }

        /// <summary>
        /// 滚动到当前选中图例项位置处
        /// </summary>
        public void ScrollToSelectItem()
        {
            if (m_AllLegendItems == null)
            {
                return;
            }

            if (!m_LabelControl.Visible)
            {
                return;
            }

            int index = -1;
            int count = m_AllLegendItems.Count;
            // Linear search by reference. A null or absent selection leaves index at −1, and
            // nothing scrolls.
            for (int i = 0; i < count; i++)
            {
                if (m_AllLegendItems[i] == m_SelectLegendItem)
                {
                    index = i;
                    break;
                }
            }

            if (index <= -1)
            {
                return;
            }

            int colCount = GetColCount();
            if (colCount == 0)
            {
                return;
            }

            // Finds the range of rows that count as visible, using the same steps as Paint. It
            // also shifts endRow, then trims one row so that a partly shown bottom row counts as
            // out of view.
            int firstYOffset = this.VScrollBar.Value % m_CellSize;
            int startRow = this.VScrollBar.Value / m_CellSize + 1;
            int endRow = startRow + this.Height / m_CellSize;

            if (startRow < 0)
            {
                return;
            }

            if (firstYOffset % m_CellSize == 0 && this.VScrollBar.Value > 0)
            {
                startRow--;
                endRow--;
            }

            if (this.VScrollBar.Value == 0)
            {
                startRow--;
                endRow--;
            }

            if (firstYOffset > 0 && startRow - 1 >= 0)
            {
                startRow--;
                endRow--;
            }

            endRow--;

            // Traced with scroll 100, height 200 and 3 columns: startRow 2 and endRow 5. The
            // partial top row moves them to 1 and 4, and the trim leaves rows 1 to 3. Item 13 lies
            // in row 4, so the scroll value becomes 4 × 64 = 256.
            int remainder = 0;
            int itemRow = Math.DivRem(index, colCount, out remainder);
            if (itemRow < 0)
            {
                return;
            }

            // An item already inside the visible range leaves the scroll position alone.
            if (itemRow >= startRow && itemRow <= endRow)
            {
                return;
            }

            int value = itemRow * m_CellSize;
            // Scrolling puts the item's row at the top. The cap keeps the value within the scroll
            // bar's range.
            value = value > this.VScrollBar.Maximum ? this.VScrollBar.Maximum : value;

            this.VScrollBar.Value = value;
        }

        /// <summary>
        /// 当前鼠标位置处是否可用
        /// </summary>
        /// <returns></returns>
        public bool GetMouseEnable()
        {
            // Hit-tests the last stored pointer position like the click handlers and reports that
            // item's Enable flag. Off the grid or past the last item it returns false.
            int colCount = GetColCount();

            int x = m_ToolTipLocation.X;
            int y = this.VScrollBar.Value + m_ToolTipLocation.Y;

            int row = y / m_CellSize;
            int column = x / m_CellSize;

            int curIndex = colCount * row + column;

            //选中的图标
            if (x < colCount * m_CellSize && curIndex < m_AllLegendItems.Count)
            {
                DrawLegendItem item = m_AllLegendItems[curIndex];

                return item.Enable;
            }

            return false;
        }

        /// <summary>
        /// 获取图例项对应图符
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private Image GetImage(DrawLegendItem item)
        {
            Image image = null;

            // Looks in the cache matching the item's current Enable flag, so toggling Enable
            // switches images without re-rendering.
            if (item.Enable)
            {
                m_Item2Image.TryGetValue(item, out image);
            }
            else
            {
                m_Item2ImageDisable.TryGetValue(item, out image);
            }

            if (image == null)
            {
                // On a miss, the symbol is rendered from the item's geometry info at 32×32 with
                // the current library Guid, and the normal and faded versions are stored together.
                // Filling both dictionaries at once keeps the Add calls from meeting an existing
                // key. If rendering yields null, nothing is cached and the next paint tries again.
                RalteTec.GeoObjects.Info.GeomInfo info = item.Tag.GetGeomInfo();
                image = RalteTec.UI.Controls.DrawSymbolItem.DrawSymbolToImage(info, new Size(m_ImageSize, m_ImageSize), 9, m_SysLibGuid);

                if (image != null)
                {
                    Image disableImage = GetImageDisable(image);
                    m_Item2Image.Add(item, image);
                    m_Item2ImageDisable.Add(item, disableImage);

                    if (!item.Enable)
                    {
                        image = disableImage;
                    }
                }
            }

            return image;
        }

        /// <summary>
        /// 获取禁用符号图片
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private Image GetImageDisable(Image image)
        {
            Image imageRet = null;

            if (image != null)
            {
                // Works on a clone, so the cached normal image is untouched. Each pixel keeps its
                // colour but gets alpha m_DisableAlpha, giving a faded copy.
                Bitmap bmp = image.Clone() as Bitmap;

                for (int x = 0; x < bmp.Width; x++)
                {
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        bmp.SetPixel(x, y, Color.FromArgb(m_DisableAlpha, c.R, c.G, c.B));
                    }
                }

                imageRet = bmp;
            }

            return imageRet;
        }

        /// <summary>
        /// 绘制图标
        /// </summary>
        /// <param name="g2"></param>
        /// <param name="index"></param>
        /// <param name="textColor"></param>
        /// <param name="text"></param>
        /// <param name="inMouse"></param>
        private void DrawCellImage(Graphics g2, int index, Color textColor, string text, bool inMouse, bool isSelectItem)
        {
            // Draws one complete cell at the origin of a 64×64 surface, in layers: white
            // background and grey frame, symbol, centred caption, then the hover and selection
            // frames, which paint over the grey one.
            DrawLegendItem drawLegendItem = m_AllLegendItems[index];
            bool enable = drawLegendItem.Enable;

            //绘制背景颜色线
            g2.Clear(Color.White);
            System.Drawing.Pen pen = new System.Drawing.Pen(enable ? Color.FromArgb(255, 160, 160, 160) : Color.FromArgb(255, 160, 160, 160));
            g2.DrawRectangle(pen, 1, 1, m_CellSize - 2, m_CellSize - 2);
            pen.Dispose();

            //图符
            Image image = GetImage(drawLegendItem);
            if (image != null)
            {
                Rectangle rectImage = new Rectangle(m_ImageXOffset, m_ImageYOffset, m_ImageSize, m_ImageSize);
                g2.DrawImage(image, rectImage);
            }

            //绘制注记
            Color drawTextColor = enable ? textColor : System.Drawing.Color.FromArgb(m_DisableAlpha, textColor.R, textColor.G, textColor.B);
            // Disabled items get caption text at alpha m_DisableAlpha, matching their faded image.
            using (SolidBrush brush = new SolidBrush(drawTextColor))
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;

                // Caption band: from y 48 to the bottom of the cell, 16 pixels tall and the full
                // cell width.
                Rectangle rectText = new Rectangle(0, m_ImageSize + m_ImageYOffset + m_TextYOffset, m_CellSize, m_CellSize - m_ImageSize - m_ImageYOffset - m_TextYOffset);
                g2.DrawString(text, this.Font, brush, rectText, format);

                format.Dispose();
            }

            // The black hover frame is drawn only for enabled items, so hovering over a disabled
            // cell shows no frame.
            if (inMouse)
            {
                if (enable)
                {
                    using (Pen p = new Pen(Color.FromArgb(0, 0, 0)))
                    {
                        g2.DrawRectangle(p, new Rectangle(1, 1, m_CellSize - 2, m_CellSize - 2));
                    }
                }
            }

            // Selection uses two nested blue frames. They are drawn last so they cover the hover
            // frame.
            if (isSelectItem)
            {
                g2.DrawRectangle(Pens.Blue, new Rectangle(1, 1, m_CellSize - 2, m_CellSize - 2));

                g2.DrawRectangle(Pens.Blue, new Rectangle(2, 2, m_CellSize - 4, m_CellSize - 4));
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseMoveEvent(object sender, MouseEventArgs e)
        {
            if (m_AllLegendItems == null)
            {
                return;
            }

            int colCount = GetColCount();
            int x = e.Location.X;
            // Adding the scroll value turns the pointer's client y into a content y before it is
            // divided into a row and a column.
            int y = this.VScrollBar.Value + e.Location.Y;

            int row = y / m_CellSize;
            int column = x / m_CellSize;

            int curIndex = colCount * row + column;

            if (x < colCount * m_CellSize && curIndex < m_AllLegendItems.Count)
            {
                // Work happens only when the hovered cell changes: the old hint is hidden,
                // listeners are told, cells are repainted and the timer restarts. Moving within
                // one cell therefore does not reset the tooltip delay.
                if (curIndex != m_LastIndex)
                {
                    m_ToolTipController.HideHint();
                    m_LastIndex = curIndex;

                    FireLegendChangedOnMouseMoveEvent();

                    this.Refresh();

                    if (m_timer.Enabled)
                    {
                        m_timer.Stop();
                    }

                    m_timer.Start();
                }
            }
            else
            {
                // Moving off the grid, into the right strip or below the last item, clears the
                // hover once; further moves there do nothing.
                if (m_LastIndex != -1)
                {
                    m_LastIndex = -1;
                    m_ToolTipController.HideHint();
                    this.Refresh();

                    FireLegendChangedOnMouseMoveEvent();
                }
            }

            // Stored after the index logic so that TimerTick and the click handlers see the latest
            // position.
            m_ToolTipLocation = e.Location;
        }

        /// <summary>
        /// 悬浮设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerTick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per hover change.
            m_timer.Stop();

            if (m_AllLegendItems == null)
            {
                return;
            }

            int colCount = GetColCount();

            int x = m_ToolTipLocation.X;
            // Hit-tests again with the current scroll value, so a scroll made after the timer
            // started changes which item's tooltip appears.
            int y = this.VScrollBar.Value + m_ToolTipLocation.Y;

            int row = y / m_CellSize;
            int column = x / m_CellSize;

            int curIndex = colCount * row + column;

            if (m_ShowToolTip && x < colCount * m_CellSize && curIndex >= 0 && curIndex < m_AllLegendItems.Count)
            {
                // Shows the item's GetToolTip text at the stored pointer, converted to screen
                // coordinates. With m_ShowToolTip off or no item under the pointer, the hint is
                // hidden instead.
                m_ToolTipController.ShowHint(m_AllLegendItems[curIndex].GetToolTip(), this.PointToScreen(m_ToolTipLocation));
            }
            else
            {
                m_ToolTipController.HideHint();
            }
        }

        #region 辅助函数
        /// <summary>
        /// 初始化控件滚动条等属性
        /// </summary>
        private void InitHeight()
        {
            // When every item fits, the label is hidden and left where it is. ScrollToLast and
            // ScrollToSelectItem check that visibility before scrolling.
            if (!ShowVScrollBar())
            {
                m_LabelControl.Visible = false;
                return;
            }
            else
            {
                m_LabelControl.Visible = true;
            }

            int colCount = GetColCount();

            if (colCount == 0)
            {
                return;
            }

            int remainder = 0;
            // The row count is the ceiling of items divided by columns. For example, 10 items in 3
            // columns give 3 rows with remainder 1, so 4 rows and a content height of 256.
            int rowCount = Math.DivRem(m_AllLegendItems.Count, colCount, out remainder);

            if (remainder > 0)
            {
                rowCount++;
            }

            // Child positions are relative to the scrolled view, so the scroll value is subtracted
            // to keep the label 1 pixel below the last row in content terms.
            m_LabelControl.Location = new System.Drawing.Point(0, rowCount * m_CellSize - this.VScrollBar.Value + 1);
        }

        /// <summary>
        /// 触发图例项选中状态改变事件
        /// </summary>
        private void FireLegendChangedOnMouseMoveEvent()
        {
            if (LegendChangedOnMouseMoveEvent != null)
            {
                LegendChangedOnMouseMoveEvent();
            }
        }

        /// <summary>
        /// 触发鼠标选中图例项改变事件
        /// </summary>
        private void FireSelectedLegendChanged()
        {
            if (SelectedLegendChanged != null)
            {
                SelectedLegendChanged();
            }
        }

        /// <summary>
        /// 隐藏悬浮
        /// </summary>
        private void HideToolTip()
        {
            // Stops a pending hover timer before hiding, so no tooltip pops up after the pointer
            // has left.
            if (m_timer.Enabled)
            {
                m_timer.Stop();
            }

            m_ToolTipController.HideHint();
        }

        /// <summary>
        /// Backing field for SelectLegendItem. The click handlers write it directly and do their
        /// own disabled-item check.
        /// </summary>
        private DrawLegendItem m_SelectLegendItem;
        /// <summary>
        /// 获取当前图例每行显示图例项个数
        /// </summary>
        /// <returns></returns>
        private int GetColCount()
        {
            // Usable width excludes the scroll bar when ShowVScrollBar says one is needed, using
            // 18 pixels if the bar reports zero width. The result is the floor of width / 64: 220
            // − 17 = 203 gives 3 columns, and a narrow control gives 0.
            int realDrawWidth = this.Width;

            if (ShowVScrollBar())
            {
                realDrawWidth = this.Width - (this.VScrollBar.Width == 0 ? 18 : this.VScrollBar.Width);
            }

            int remainder = 0;
            int colCount = Math.DivRem(realDrawWidth, m_CellSize, out remainder);

            return colCount;
        }

        /// <summary>
        /// 是否显示滚动条
        /// </summary>
        /// <returns></returns>
        private bool ShowVScrollBar()
        {
            // True when the whole-cell capacity of the full client area is smaller than the item
            // count. A 200×300 control holds 3 × 4 = 12 cells, so 13 or more items need scrolling.
            // It is false while the list is null.
            return m_AllLegendItems != null && this.Width / m_CellSize * (this.Height / m_CellSize) < m_AllLegendItems.Count;
        }

        /// <summary>
        /// 获取index处注记
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string GetSymbolNoText(int index)
        {
            // Returns an empty caption when there is no list; otherwise index must lie within the
            // list.
            if (m_AllLegendItems == null)
            {
                return "";
            }

            return m_AllLegendItems[index].Caption;
        }

        #endregion

    }

    /// <summary>
    /// 绘制图例项
    /// </summary>
    public class DrawLegendItem
    {
        /// <summary>
        /// 图例信息
        /// </summary>
        public RalteTec.GeoMap.LegendBoardItemInfo Tag;

        /// <summary>
        /// 图例名称
        /// </summary>
        public string Caption
        {
            get
            {
                // Reads straight from the wrapped legend info, so it reflects later changes to
                // Tag.
                return Tag.LegendName;
            }
        }

        /// <summary>
        /// 图例项可用性
        /// </summary>
        public bool Enable = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tag"></param>
        public DrawLegendItem(RalteTec.GeoMap.LegendBoardItemInfo tag)
        {
            Tag = tag;
        }

        /// <summary>
        /// 获取图例项ToolTip字符串
        /// </summary>
        /// <returns></returns>
        public string GetToolTip()
        {
            // Builds CRLF-separated text. Name and description lines always come first, then lines
            // for point, line, region or text-annotation geometry; any other geometry kind adds
            // nothing.
            string legendBoardInfo = null;
            RalteTec.GeoObjects.Info.GeomInfo info = Tag.GetGeomInfo();
            if (info is RalteTec.GeoObjects.Info.PntInfo)
            {
                RalteTec.GeoObjects.Info.PntInfo pntInfo = info as RalteTec.GeoObjects.Info.PntInfo;

                string symIDStr = RalteTec.MapEditor.Plugin.Properties.Resources.String_PointSymbolID + pntInfo.SymID;
                string heightAndWidthStr = RalteTec.MapEditor.Plugin.Properties.Resources.String_HeightAndWidth + pntInfo.Height.ToString("F2") + "×" + pntInfo.Width.ToString("F2");
                // Only the first entry of OutClr is shown.
                string colorStr = RalteTec.MapEditor.Plugin.Properties.Resources.String_ColorEx + pntInfo.OutClr[0].ToString();
                legendBoardInfo = symIDStr + "\r\n" + heightAndWidthStr + "\r\n" + colorStr;
            }
            else if (info is RalteTec.GeoObjects.Info.LinInfo)
            {
                RalteTec.GeoObjects.Info.LinInfo linInfo = info as RalteTec.GeoObjects.Info.LinInfo;

                string lineStyle = RalteTec.MapEditor.Plugin.Properties.Resources.String_LinStyNo + linInfo.LinStyID.ToString() + "-" + linInfo.LibID.ToString();
                // Only the first pen width is shown, with four decimals.
                string widthStr = RalteTec.MapEditor.Plugin.Properties.Resources.String_LinWidth + linInfo.OutPenW[0].ToString("F4");

                legendBoardInfo = lineStyle + "\r\n" + widthStr;
            }
            else if (info is RalteTec.GeoObjects.Info.RegInfo)
            {
                string drawModeDesc = null;
                RalteTec.GeoObjects.Info.RegInfo regionInfo = info as RalteTec.GeoObjects.Info.RegInfo;

                // Fill modes 0 to 3 get a description, and mode 0 also gets a pattern ID line. Any
                // other mode leaves drawModeDesc null.
                switch (regionInfo.FillMode)
                {
                    case 0:
                        drawModeDesc = RalteTec.MapEditor.Plugin.Properties.Resources.String_FillModeCommon;
                        drawModeDesc = drawModeDesc + "\r\n" + RalteTec.MapEditor.Plugin.Properties.Resources.String_NoPattern + regionInfo.PatID;
                        break;
                    case 1:
                        drawModeDesc = RalteTec.MapEditor.Plugin.Properties.Resources.String_FillModeLinear;
                        break;
                    case 2:
                        drawModeDesc = RalteTec.MapEditor.Plugin.Properties.Resources.String_FillModeRectangular;
                        break;
                    case 3:
                        drawModeDesc = RalteTec.MapEditor.Plugin.Properties.Resources.String_FillModeOval;
                        break;
                }

                legendBoardInfo = drawModeDesc;
            }
            else if (info is RalteTec.GeoObjects.Info.TextAnnInfo)
            {
                RalteTec.GeoObjects.Info.TextAnnInfo textInfo = info as RalteTec.GeoObjects.Info.TextAnnInfo;

                string heightAndWidthStr = RalteTec.MapEditor.Plugin.Properties.Resources.String_HeightAndWidth + textInfo.Height.ToString("F2") + "×" + textInfo.Width.ToString("F2");

                legendBoardInfo = heightAndWidthStr;
            }

            // Resource strings act as prefixes, and the legend name and description fill the {0}
            // placeholder.
            string legendName = string.Format(RalteTec.MapEditor.Plugin.Properties.Resources.String_NameEx + "{0}", Tag.LegendName);
            string legendDesc = string.Format(RalteTec.MapEditor.Plugin.Properties.Resources.String_Description + "{0}", Tag.LegendDescribe);
            string baseInfo = legendName + "\r\n" + legendDesc;

            // legendBoardInfo stays null for an unmatched geometry kind or fill mode, and then
            // only the two base lines are returned, with no trailing line break.
            if (legendBoardInfo == null)
            {
                return baseInfo;
            }
            else
            {
                return (baseInfo + "\r\n" + legendBoardInfo);
            }
        }
    }
}
