/*
 * Builds the snap ribbon group for the start page. It holds one SubItem around two snap-setting
 * commands, then two button groups of three snap-mode commands each. Button-group keys are formed
 * from a localized resource string plus a digit.
 */
using RalteTec.PluginEngine;

using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;
namespace RalteTec.MapEditor.Plugin
{
    //Ribbon按钮
    [RalteTec.PluginEngine.RibbonPageGroupExport(MenuGroupType.RibbonPageGroup, "")]
    public class RibbonPageGroupSnap : IRibbonPageGroup
    {
        private List<IItem> itemList;

        public RibbonPageGroupSnap()
        {
            List<IItem> _itemListOne = new List<IItem>();
            // EnableSnap is also the type name passed as the SubItem's third argument below, so it
            // appears both as a child and as that key.
            _itemListOne.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.Item(typeof(EnableSnap).ToString()),
                new RalteTec.PluginEngine.Item(typeof(SnapOption).ToString())                

             });

            List<IItem> _itemListTwo = new List<IItem>();
            // SnapMid, last of three, gets an extra true argument, as SnapNear does in the next
            // list.
            _itemListTwo.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.Item(typeof(SnapIntersect).ToString()), 
                new RalteTec.PluginEngine.Item(typeof(SnapEnd).ToString()), 
                new RalteTec.PluginEngine.Item(typeof(SnapMid).ToString(), true) 
             });

            List<IItem> _itemListOfThree = new List<IItem>();
            _itemListOfThree.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.Item(typeof(SnapCoord).ToString()),
                new RalteTec.PluginEngine.Item(typeof(SnapVertical).ToString()), 
                new RalteTec.PluginEngine.Item(typeof(SnapNear).ToString(), true) 
             });

            #region 子项菜单
            //子项菜单
            itemList = new List<IItem>();
            // String_SnapDot + 1 is string concatenation with an int, so the two keys end in "1"
            // and "2"; a resource value of "Dot" would give "Dot1" and "Dot2". Unlike the fixed
            // "Edit1" and "Edit2" keys in the data-edit groups, these keys change with the
            // resource text.
            itemList.AddRange(new IItem[] {
               new RalteTec.PluginEngine.SubItem(Resources.String_Snap, _itemListOne.ToArray(), typeof(EnableSnap).ToString(), false, true) ,
                new RalteTec.PluginEngine.ButtonGroup(Resources.String_SnapDot+1, _itemListTwo.ToArray()),
                new RalteTec.PluginEngine.ButtonGroup(Resources.String_SnapDot+2, _itemListOfThree.ToArray())
             });
            #endregion

        }

        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns a fresh three-element array each time, or null only if the constructor had not
        /// run its assignment.
        /// </summary>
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
            get { return ""; }
        }

        public string PageKey
        {
            get { return typeof(RibbonPageStart).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        /// <summary>
        /// String_Snap serves as both this group's caption and the first SubItem's caption.
        /// </summary>
        public string Text
        {
            get
            {
                return Resources.String_Snap; 
            
            }
        }

        #endregion
    }
}
