/*
 * Sets up the map-sheet ribbon group on the tools page: a top-level command item followed by a
 * drop-down of four map-frame commands, all identified by full type names. Its properties expose
 * these two entries in insertion order and a caption from String_MapFrmNo.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.MapEditor.Plugin
{
    #region 图幅分组类 RibbonPageGroupMap
    /// <summary>
    /// 图幅分组类。
    /// </summary>
    public class RibbonPageGroupMapsheet : IRibbonPageGroup
    {
        // <summary>
        // 初始化 <see cref="RibbonPageGroupMapsheet"/> 类的新实例.
        // </summary>
        public RibbonPageGroupMapsheet()
        {
            #region 生成图幅号
            // The four children appear in this order and are all built with the single-argument
            // Item form.
            List<IItem> MapFrameItemList = new List<IItem>();
            MapFrameItemList.AddRange(new IItem[] {
                new Item(typeof(MapFrameBasicCommand).ToString()),
                new Item(typeof(MapFrameStandardCommand).ToString()),
                new Item(typeof(MapFrameCustomCommand).ToString()),
                new Item(typeof(MapFrameGridCommand).ToString())
            });
            #endregion

            itemList = new List<IItem>();
            // The plain item comes before the drop-down; the drop-down's caption is
            // String_MapFrame, a different resource from the group Text.
            itemList.AddRange(new IItem[] { new Item(typeof(MapFrmNoCommand).ToString(),false,true),
                    new SubItem(Resources.String_MapFrame,MapFrameItemList.ToArray(),
                    typeof(GenerateFrameSubItem).ToString(),false,true)
            });
        }

        #region IRibbonPageGroup 成员
        public string ClickKey
        {
            get
            {
                return "";
            }
        }

        private List<IItem> itemList = null;

        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }
                // Each call copies the list into a new array of two entries.
                return itemList.ToArray();
            }
        }

        public string Name
        {
            get 
            {
                // Returns the class's full type name, as ToString is not overridden.
                return ToString();
            }
        }

        public string PageKey
        {
            get 
            {
                return typeof(RibbonPageTools).ToString();
            }
        }

        public bool ShowCaptionButton
        {
            get 
            {
                return false;
            }
        }

        public string Text
        {
            get 
            {
                return Resources.String_MapFrmNo;
            }
        }

        #endregion
    }
    #endregion
}
