/*
 * Builds an extended-editing group on the start page out of four SubItem drop-downs. Each wraps a
 * list of command type names: two mirror commands, two map-conversion commands, four measuring
 * commands and four further tools. Every SubItem gets a resource caption and, as its third
 * argument, the type name of one of the MyBmp types rather than one of its children. The first two
 * SubItems also receive false and true, while the last two use the shorter constructor.
 */
using RalteTec.PluginEngine;
using System.Collections.Generic;
using RalteTec.GISControl;
using System.Windows.Forms;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 扩展编辑Ribbon分组
    /// </summary>
    [RalteTec.PluginEngine.RibbonPageGroupExport(MenuGroupType.RibbonPageGroup, "")]
    public class RibbonPageGroupExtEdit : IRibbonPageGroup
    {
        private List<IItem> itemList;

        public RibbonPageGroupExtEdit()
        {
            // Each child list is built separately and turned into an array only when passed to its
            // SubItem.
            List<IItem> _itemListOne = new List<IItem>();
            _itemListOne.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.Item(typeof(OriginMiirror).ToString()), 
                new RalteTec.PluginEngine.Item(typeof(SymmetryMirror).ToString())
            });


            List<IItem> _itemListTwo = new List<IItem>();
            _itemListTwo.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.Item(typeof(MouseMapCov).ToString()), 
                new RalteTec.PluginEngine.Item(typeof(KeybordMapCov).ToString())               
            });

            List<IItem> _itemListOfThree = new List<IItem>();
            _itemListOfThree.AddRange(new IItem[] {
                new RalteTec.PluginEngine.Item(typeof(DisMeasure).ToString()),
                new RalteTec.PluginEngine.Item(typeof(MeasureAngle).ToString()),
                new RalteTec.PluginEngine.Item(typeof(MeasureArea).ToString()),
                new RalteTec.PluginEngine.Item(typeof(MeasureElement).ToString())
            });


            List<IItem> _itemListOfFour = new List<IItem>();
            _itemListOfFour.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.Item(typeof(Combinate).ToString()),
                new RalteTec.PluginEngine.Item(typeof(Decompose).ToString()),
                new RalteTec.PluginEngine.Item(typeof(Common6).ToString()),
                new RalteTec.PluginEngine.Item(typeof(JoinEdgeCmd).ToString())
            });


            itemList = new List<IItem>();
            // The MyBmp types appear here only as type-name strings, so renaming one of those
            // classes changes the key passed to its SubItem.
            this.itemList.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.SubItem(Resources.String_ElementMirror, _itemListOne.ToArray(),typeof(MyBmp03).ToString(),false,true), 
                new RalteTec.PluginEngine.SubItem(Resources.String_MapConvert, _itemListTwo.ToArray(),typeof(MyBmp02).ToString(),false,true),
                new RalteTec.PluginEngine.SubItem(Resources.String_MeasureTools, _itemListOfThree.ToArray(),typeof(MyBmp01).ToString()),
                new RalteTec.PluginEngine.SubItem(Resources.String_AdvancedTools, _itemListOfFour.ToArray(),typeof(MyBmp04).ToString())
            });

        }

        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get { return ""; }
        }

        /// <summary>
        /// Each read returns a new four-element copy, or null only if itemList was never assigned.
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
            // Shares the start-page key with the assist, bookmark, snap and spatial-analysis
            // groups.
            get { return typeof(RibbonPageStart).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        /// <summary>
        /// The doubled semicolon is an empty statement and has no effect on the returned caption.
        /// </summary>
        public string Text
        {
            get { return Resources.String_ExtentEdit; ; }
        }
        #endregion
    }
}
