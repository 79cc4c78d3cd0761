/*
 * Defines the region-editing ribbon group on the page keyed by RibbonPageRegEdit's type name. The
 * constructor builds five lists of command entries, each referenced by a type-name string. Two of
 * them become button groups and three become sub-items, alongside two plain items. IItems returns
 * a copy of the assembled list.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// Ribbon插件分组类：【区基础编辑】分组
    /// </summary>
    public class RibbonPageGroupRegBaseEdit : IRibbonPageGroup
    {
        /// <summary>
        /// Built once in the constructor. Its order is the order in which entries appear in the
        /// group.
        /// </summary>
        private List<IItem> itemList = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public RibbonPageGroupRegBaseEdit()
        {
            #region 区编辑
            // Commands that change a whole region's parameters, attributes, position, scale or
            // rotation.
            List<IItem> regEditItemList = new List<IItem>();
            regEditItemList.AddRange(new IItem[] {
                new Item(typeof(EditRegParam).ToString()),
                new Item(typeof(EditRegAtt).ToString()),
                new Item(typeof(DeleteReg).ToString(), true),
                new Item(typeof(MoveReg).ToString()),
                new Item(typeof(CopyReg).ToString()),
                new Item(typeof(ZoomFeature).ToString(), true),
                new Item(typeof(RotateFeature).ToString()),
                new Item(typeof(ArcToLine).ToString(),true)
            });
            #endregion
            #region 区边界编辑
            // Commands that work on region edges and points, split regions or join them.
            List<IItem> regEdgeEditItemList = new List<IItem>();
            regEdgeEditItemList.AddRange(new IItem[] {
                new Item(typeof(AddPointOnLine1).ToString()),
                new Item(typeof(DeletePointOnLine1).ToString()),
                new Item(typeof(MovePointOnLine1).ToString()),
                new Item(typeof(SmoothLine1).ToString(),true),
                new Item(typeof(AbstractLine1).ToString()),
                new Item(typeof(WholeSparse).ToString()),
                new Item(typeof(RegSplitByLin).ToString(), true),
                new Item(typeof(RegSplit).ToString()),
                new Item(typeof(RegUnion).ToString())
            });
            #endregion
            #region 区叠加处理
            // Overlay commands. These five become the content of the SubItem keyed by
            // CollectionSubItem.
            List<IItem> regOverlayItemList = new List<IItem>();
            regOverlayItemList.AddRange(new IItem[] {
                new Item(typeof(CollectionOfUnion).ToString()),
                new Item(typeof(CollectionOfInter).ToString()),
                new Item(typeof(OppCollOfInter).ToString()),
                new Item(typeof(Wipe).ToString()),
                new Item(typeof(WipeOutside).ToString())
            });
            #endregion
            #region 子区查找
            // Child-region search commands, automatic and manual.
            List<IItem> subRegFindItemList = new List<IItem>();
            subRegFindItemList.AddRange(new IItem[] {
                new Item(typeof(AutoSearchChildReg).ToString()),
                new Item(typeof(HandSearchChildReg).ToString())
            });
            #endregion
            #region 编辑Label点
            // Label point commands, used by the last SubItem below.
            List<IItem> regLabelEditItemList = new List<IItem>();
            regLabelEditItemList.AddRange(new IItem[] {
                new Item(typeof(EditRegLabel).ToString()),
                new Item(typeof(RegLabelCombine).ToString())
            });
            #endregion
            itemList = new List<IItem>();
            // Overall order: two button groups, the overlay sub-item, two standalone topology
            // entries, then the label sub-item. The overlay sub-item is keyed by
            // CollectionSubItem, which is not one of its five entries, while the child-region and
            // label sub-items are keyed by their own first entry.
            itemList.AddRange(new IItem[] {
                new ButtonGroup(Properties.Resources.String_RegionEdit, regEditItemList.ToArray()),
                new ButtonGroup(Properties.Resources.String_RegEdgeEdit, regEdgeEditItemList.ToArray()),
                new SubItem(Properties.Resources.String_RegOverlay, regOverlayItemList.ToArray(),
                    typeof(CollectionSubItem).ToString(), true, true),
                new SubItem(Properties.Resources.String_SubRegion, subRegFindItemList.ToArray(),
                    typeof(AutoSearchChildReg).ToString()),
                new Item(typeof(TopReg).ToString()),
                new Item(typeof(RegTopError).ToString()),
                new SubItem("Label" + Properties.Resources.String_Dot, regLabelEditItemList.ToArray(),
                    typeof(EditRegLabel).ToString())
            });
        }
        #region IRibbonPageGroup 成员
        /// <summary>
        /// 分组调用命令的类型全名
        /// </summary>
        public string ClickKey
        {
            get { return ""; }
        }

        /// <summary>
        /// 分组所包含的项
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }
                // ToArray gives each caller its own array, so the internal list cannot be changed
                // from outside.
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// 分组的名称
        /// </summary>
        public string Name
        {
            get { return ""; }
        }

        /// <summary>
        /// 页Key
        /// </summary>
        public string PageKey
        {
            // This type-name string places the group on the RibbonPageRegEdit page, which is
            // shared with the region input, layer and selection groups.
            get { return typeof(RibbonPageRegEdit).ToString(); }
        }

        /// <summary>
        /// 是否显示分组标题右下角的按钮
        /// </summary>
        public bool ShowCaptionButton
        {
            get { return false; }
        }

        /// <summary>
        /// 分组的文本
        /// </summary>
        public string Text
        {
            // The group's visible label comes from the String_EditReg resource.
            get { return Properties.Resources.String_EditReg; }
        }
        #endregion
    }
}
