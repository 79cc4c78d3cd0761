/*
 * Describes one ribbon group of the tools page: the constructor builds a single drop-down entry
 * whose three children are named by their command types' full names, and the IRibbonPageGroup
 * properties expose that entry plus fixed keys and the caption.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
	#region 数据分组
	/// <summary>
	/// 数据投影转换等。
	/// </summary>
	public class RPGDataProject : IRibbonPageGroup
    {
        public RPGDataProject()
        {
            #region 投影转换
            // Children keep the order they are added in; the second is built with an extra true
            // argument, unlike its neighbours.
            List<IItem> projectItemList = new List<IItem>();
            projectItemList.AddRange(new IItem[] { new Item(typeof(SimplePntProjectCalss).ToString()),
                new Item(typeof(MutiClsProjectClass).ToString(), true),
                new Item(typeof(ElpTransCommand).ToString())
            });
            #endregion

            itemList = new List<IItem>();
            // The same resource string serves as this entry's caption and as the group Text, so
            // editing that resource changes both.
            itemList.Add(new SubItem(Resources.String_ProjectTransformation, projectItemList.ToArray(),
                typeof(SubItemProject).ToString(),false,true));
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
                // With no ToString override in the class, this yields the full type name.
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
                return Resources.String_ProjectTransformation;
            }
        }

        #endregion
    }
    #endregion
}
