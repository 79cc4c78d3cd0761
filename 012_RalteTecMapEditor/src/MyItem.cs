/*
 * Pairs an optional ListViewItem with an optional Image, both set through the constructor or the
 * setters. When the Item getter finds an item whose Index is at or past its ListView's item count,
 * it builds a new ListViewItem from that item's subitems, image index and tag. The new item
 * replaces the stored one and is returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    class MyItem
    {
        public MyItem(ListViewItem item = null,Image image=null)
        {
            this.item = item;
            this.image = image;
        }

        public ListViewItem Item
        {
            get
            {
                if (item != null)
                {
                    ListView lv = item.ListView;
                    // An item whose ListView is null is returned unchanged. The rebuilt item
                    // belongs to no ListView.
                    if (lv != null&&item.Index >= lv.Items.Count)
                    {
                        List<ListViewItem.ListViewSubItem> subItems = new List<ListViewItem.ListViewSubItem>();
                        foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                        {
                            subItems.Add(subItem);
                        }
                        ListViewItem temp = new ListViewItem(subItems.ToArray(), item.ImageIndex);
                        temp.Tag = item.Tag;
                        item = temp;
                    }
                }
                return item;
            }
            set
            {
                item = value;
            }
        }
        public Image Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
            }
        }
        private ListViewItem item;
        private Image image;
    }
}
