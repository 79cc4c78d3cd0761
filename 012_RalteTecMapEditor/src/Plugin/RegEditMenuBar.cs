/*
 * Defines the region-edit menu as a tree built once in the constructor. Each leaf is an Item
 * holding the full type name of a command class, obtained from typeof(...).ToString(), and each
 * SubItem wraps an array of child items under a resource caption. The inner lists (arc region,
 * circle region, region input, overlay) are filled first, because their arrays are passed into the
 * SubItems of the outer lists. The host reads the top level through IItems or GetItem by position.
 */
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;


namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 面菜单
    /// </summary>
    public class RegEditMenuBar : IMenuBar
    {
        #region IMenuBar 成员

        /// <summary>
        /// 菜单标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The "(&R)" suffix makes R the access key for the menu caption.
                return Resources.String_RegionEdit + "(&R)";
            }
        }
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string Name
        {
            get
            {
                return "RegionEdit";
            }
        }
        /// <summary>
        /// Top-level entries in display order; assigned once in the constructor and not replaced,
        /// so after construction it is never null.
        /// </summary>
        private System.Collections.Generic.List<IItem> itemList;

        #endregion
        /// <summary>
        /// 添加菜单中的下拉菜单
        /// </summary>
        public RegEditMenuBar()
        {


            // Child lists must be complete before they are wrapped, since SubItem receives a
            // ToArray copy; anything added to the list afterwards would not appear in the menu.
            System.Collections.Generic.List<IItem> inputArcRegionLst = new System.Collections.Generic.List<IItem>();
            //输入圆弧面
            inputArcRegionLst.AddRange(new IItem[]{
                                           new Item(typeof(InputDotArcReg).ToString()),           
                            
                                           new Item(typeof(InputCircleArcReg).ToString())
                                    });

            // Circle-region input commands, shown as a three-entry submenu.
            System.Collections.Generic.List<IItem> inputCircleRegList = new System.Collections.Generic.List<IItem>();
            //输入圆面
            inputCircleRegList.AddRange(new IItem[]{
                                           new Item(typeof(InputCentCircleReg).ToString()),  

                                           new Item(typeof(InputInscribeCircleReg).ToString()),  

                                           new Item(typeof(InputCircumCircleReg).ToString())

                                    });


            // The region-input list nests the arc and circle submenus, giving three levels: the
            // region menu, then region input, then arc or circle region, then the commands.
            System.Collections.Generic.List<IItem> inputRegLst = new System.Collections.Generic.List<IItem>();
            //输入面
            inputRegLst.AddRange(new IItem[]{
                                                 new Item(typeof(InputBrokenReg).ToString()),
                                           
                                                 new Item(typeof(InputBezierReg).ToString()),                        
                            
                                                 new Item(typeof(InputVertReg).ToString()),
                            
                                                 new SubItem(Resources.String_ArcRegion,inputArcRegionLst.ToArray()),

                                                 new Item(typeof(InputRectReg).ToString()),
                                                 
                                                 new Item(typeof(InputVertRectReg).ToString()),
                                                 
                                                 new Item(typeof(InputParallelogramReg).ToString()),
                                                 
                                                 new SubItem(Resources.String_CircleRegine,inputCircleRegList.ToArray()),
                                                 
                                                 new Item(typeof(InputEllipseReg).ToString()),
                                                new Item(typeof(InputHolesReg).ToString()),
                                                new Item(typeof(InputTopoReg).ToString()),
                                                new Item(typeof(TopToReg).ToString())
                                    });

            // Overlay commands, collected into their own submenu at the top level.
            System.Collections.Generic.List<IItem> regOverlayLst = new System.Collections.Generic.List<IItem>();
            //面叠加
            regOverlayLst.AddRange(new IItem[]{
                                                  new Item(typeof(CollectionOfUnion).ToString()),
                                                  
                                                  new Item(typeof(CollectionOfInter).ToString()),
                                                  
                                                  new Item(typeof(OppCollOfInter).ToString()),
                                                  
                                                  new Item(typeof(Wipe).ToString()),
                                                  
                                                  new Item(typeof(WipeOutside).ToString())
                                    });


            itemList = new System.Collections.Generic.List<IItem>();

            // Array order is the menu order and also the index used by GetItem: position 0 is
            // SelectReg, 1 is the region-input SubItem, 2 is EditRegParam, and the last of the 26
            // entries, position 25, is RegTopError.
            itemList.AddRange(new IItem[]{
                                             new Item(typeof(SelectReg).ToString()),  

                                             
                                            new SubItem(Resources.String_InputRegion,inputRegLst.ToArray(),
                                            typeof(InputRegParamSet).ToString()),
                                            
                                            new Item(typeof(EditRegParam).ToString(),true),    
                                                                            
                                            new Item(typeof(EditRegAtt).ToString()),
                                            
                                            new Item(typeof(DeleteReg).ToString(),true),
                                            
                                            new Item(typeof(MoveReg).ToString()),
                                            
                                           new Item(typeof(CopyReg).ToString()),
                                           
                                           new Item(typeof(AddPointOnLine1).ToString(),true),
                                           
                                           new Item(typeof(DeletePointOnLine1).ToString()),
                                           
                                           new Item(typeof(MovePointOnLine1).ToString()),
                                           
                                           new Item(typeof(SmoothLine1).ToString()),
                                           
                                           new Item(typeof(AbstractLine1).ToString()),
                                           
                                           new Item(typeof(WholeSparse).ToString()),
                                           
                                           new Item(typeof(RegSplitByLin).ToString(),true),
                                           
                                           new Item(typeof(RegSplit).ToString()),
                                           
                                           new Item(typeof(RegUnion).ToString()),
                                           
                                           new Item(typeof(RotateFeature).ToString()),

                                           new Item(typeof(ZoomFeature).ToString()),
                                           
                                           new SubItem(Resources.String_RegOverlay,regOverlayLst.ToArray(),"",true),
                                           
                                           new Item(typeof(TopReg).ToString(),true),
                                   
                                           new Item(typeof(AutoSearchChildReg).ToString()),
                                           
                                           new Item(typeof(HandSearchChildReg).ToString()),

                                           new Item(typeof(EditRegLabel).ToString(),true),

                                           new Item(typeof(RegLabelCombine).ToString()),
                                           
                                           new Item(typeof(ArcToLine).ToString()),
                                           
                                           new Item(typeof(RegTopError).ToString())
                                              });
        }
        /// <summary>
        /// 得到菜单中指定的下拉菜单项
        /// </summary>
        /// <param name="pos">位置</param>
        /// <returns>指定的下拉菜单中项</returns>
        public IItem GetItem(int pos)
        {
            // Any pos at or past Count returns null; with 26 entries, GetItem(26) yields null. A
            // negative pos passes this check, and the list indexer then throws
            // ArgumentOutOfRangeException.
            if (itemList == null || itemList.Count <= pos)
            {
                return null;
            }
            // Only top-level entries are reachable by position; commands inside submenus come
            // through their SubItem.
            return itemList[pos];
        }
        /// <summary>
        /// 得到可用的下拉菜单项
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }
                else
                {
                    // ToArray builds a new array on each call, so a caller changing it does not
                    // alter the menu's own list.
                    return itemList.ToArray();
                }
            }
        }
        /// <summary>
        /// 获取依附视图Key
        /// </summary>
        public string AttachContentsViewKey
        {
            // Returns null rather than a view key for this menu bar.
            get { return null; }
        }


    }
}
