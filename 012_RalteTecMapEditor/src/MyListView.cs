using System.Collections.Generic;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// MyListView 类
    /// </summary>
    class MyListView : ListView
    {
        /// <summary>
        /// Virtual-mode list views do not apply shift-click range selection themselves, so a left
        /// click with only Shift held is handled here in the icon views.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            bool skip = false;

            //指示我们正处于虚拟模式并鼠标点击，如果用户单击的当前没有选中的项目 
            //要记住，我们pre-selected目前选择的项目。

            //在 WndProc 来捕获Shift + MouseClick 事件
            if (m.Msg == 0x201
            && ModifierKeys == Keys.Shift && VirtualMode && MultiSelect)
            {
                //在 Shift + MouseClick 过程中，.NET中存在一个Bug
                //我们making some checks manually

                if (View == View.LargeIcon || View == View.SmallIcon)
                {
                    // The low and high words of lParam hold the client x and y; they are read as
                    // signed 16-bit values so a negative coordinate stays negative.
                    int x = SignedLOWORD(m.LParam);
                    int y = SignedHIWORD(m.LParam);
                    ListViewHitTestInfo chi = HitTest(x, y);
                    if (chi != null && chi.Item != null)
                    {
                        int nClicked = chi.Item.Index;
                        if (nClicked >= 0)
                        {
                            // start custom Shift + LClick processing 
                            // (Part of the OS functionality that is missing in 
                            // Virtual Mode) 
                            BeginUpdate();
                            // Focus the list if not yet Focused. 
                            if (!this.Focused && this.CanFocus)
                            {
                                this.Focus();
                            }
                            // With no focused item there is no anchor, so only the clicked item
                            // gets selected.
                            int nFocused = -1;
                            // If the FocusedItem, then use it 
                            ListViewItem tviTemp = FocusedItem;
                            if (tviTemp != null)
                            {
                                nFocused = tviTemp.Index;
                            }
                            // start with clean selection 
                            SelectedIndices.Clear();
                            // Check if any items were Focused 
                            if (nFocused >= 0)
                            {
                                // Select items from the last Focused to 
                                // the current pre-selected 
                                int nStart = System.Math.Max(nFocused, nClicked);
                                // After this line nFocused is the lower bound and nStart the upper
                                // bound of the range, whichever way the user clicked.
                                nFocused = System.Math.Min(nFocused, nClicked);
                                // First select all between the current and previous focused item. 
                                try
                                {
                                    // The default handler runs first and may select items outside
                                    // the range; exceptions from it are swallowed so the clean-up
                                    // below still runs.
                                    base.WndProc(ref m);
                                }
                                catch { }
                                for (int i = nFocused; i <= nStart; i++)
                                {
                                    SelectedIndices.Add(i);
                                }

                                // Now remove overhead on both sides before we are done
                                List<int> overhead = new List<int>();
                                // Indices are gathered first and removed afterwards, because
                                // removing while enumerating SelectedIndices would change the
                                // collection mid-loop.
                                foreach (int i in SelectedIndices)
                                {
                                    if (i < nFocused || i > nStart)
                                    {
                                        overhead.Add(i);
                                    }
                                }
                                foreach (int i in overhead)
                                {
                                    SelectedIndices.Remove(i);
                                }
                            }
                            else
                            {
                                // Select the pre-selected item 
                                SelectedIndices.Add(nClicked);
                            }
                            // Restore FocusedItem 
                            if (tviTemp != null)
                            {
                                // Selection changes move the focus, so the old anchor is restored;
                                // a later shift-click then extends from the same item.
                                FocusedItem = tviTemp;
                            }
                            // Now re-enable the control and redraw 
                            EndUpdate();
                            // The message has already gone to the default handler or been replaced
                            // by manual selection, so it must not be passed on a second time.
                            skip = true;
                        }
                    }
                }
                // End Shift + Lclick processing 
            }

            if (!skip)
            {
                try
                {
                    // Every other message goes straight to the base handler, and any exception it
                    // throws is swallowed.
                    base.WndProc(ref m);
                }
                catch { }
            }
        }
        private static int SignedHIWORD(int n)
        {
            // For example, 0xFFFF0010 gives -1 here, and its low word gives 16.
            return unchecked((short)(((n >> 16) & 0xffff)));
        }
        private static int SignedHIWORD(System.IntPtr n)
        {
            // The pointer is narrowed to 32 bits first; only the low 32 bits of lParam carry the
            // packed coordinates.
            return SignedHIWORD(unchecked((int)(long)n));
        }
        private static int SignedLOWORD(int n)
        {
            return unchecked((short)((n & 0xFFFF)));
        }
        private static int SignedLOWORD(System.IntPtr n)
        {
            return SignedLOWORD(unchecked((int)(long)n));
        }
    }
}
