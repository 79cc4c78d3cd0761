/*
 * Builds a ribbon group for the tools page with one drop-down entry that gathers eight
 * vector-adjustment commands, each named by its type's full name; the IRibbonPageGroup properties
 * then report that entry, the page key, an empty click key and the String_Vector caption.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.MapEditor.Plugin
{
    #region 矢量分组
    /// <summary>
    /// 用于纯矢量图。
    /// </summary>
    public class RPGGoVector : IRibbonPageGroup
    {
        public RPGGoVector()
        {
            #region 矢量调整
            List<IItem> rvsItemList = new List<IItem>();
            // Order here is the order of the children; the second, fifth and eighth are built with
            // an extra true argument.
            rvsItemList.AddRange(new IItem[] { new Item(typeof(RvsSetOppositeToolCommand).ToString()),
                new Item(typeof(IArvsToolCommand).ToString(), true),
                new Item(typeof(AutoRvsToolCommand).ToString()),
                new Item(typeof(HeightTakeValueToolCommand).ToString()),
                new Item(typeof(IArvsConnerToolCommand).ToString(), true),
                new Item(typeof(IArvsOutToolCommand).ToString()),
                new Item(typeof(IArvsMidToolCommand).ToString()),
                new Item(typeof(RvsValueSetCommand).ToString(), true)
            });
            #endregion

            itemList = new List<IItem>();
            // String_Vector doubles as the entry caption and the group Text.
            itemList.Add(new SubItem(Resources.String_Vector, rvsItemList.ToArray(),
                typeof(SubItemGoVector).ToString(),false,true));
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
                return itemList.ToArray();
            }
        }

        public string Name
        {
            get 
            {
                // Full type name, since ToString is not overridden here.
                return ToString();
            }
        }

        public string PageKey
        {
            get 
            {
                // Uses the imported RibbonPageTools type, giving the same key string the other
                // groups build with a qualified name.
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
                return Resources.String_Vector;
            }
        }

        #endregion
    }
    #endregion
}
