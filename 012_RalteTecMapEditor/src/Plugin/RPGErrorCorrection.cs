/*
 * Ribbon group for the tools page holding one plain item, the command named by GeoCheckCommand's
 * full type name, with its caption read from the String_ErrorCorrection resource.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    #region 错误纠正分组
    /// <summary>
    /// 对存在错误的数据进行纠正。
    /// </summary>
    public class RPGErrorCorrection : IRibbonPageGroup
    {
        public RPGErrorCorrection()
        {
            itemList = new List<IItem>();
            // Items are keyed by the command's type name string, so renaming or moving that type
            // changes the key.
            itemList.Add(new Item(typeof(GeoCheckCommand).ToString(), false, true));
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
                // ToArray hands out a new array on each call, so callers cannot add to or remove
                // from the stored list.
                return itemList.ToArray();
            }
        }

        public string Name
        {
            get 
            {
                return ToString();
            }
        }

        public string PageKey
        {
            get 
            {
                return typeof(WorkSpace.Plugin.RibbonPageTools).ToString();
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
                return Resources.String_ErrorCorrection;
            }
        }

        #endregion
    }
    #endregion
}
