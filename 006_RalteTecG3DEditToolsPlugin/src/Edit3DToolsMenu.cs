/*
 * Builds the 3D editing menu bar in its constructor and exposes it through IMenuBar. Top-level
 * entries go into a fixed 100-slot array in creation order, tracked by itemsIndex. 26 slots are
 * filled, numbered 0 to 25, and the rest stay null. A single command is a plain Item keyed by the
 * full type name of its command class. A submenu is a SubItem whose Items array is copied from the
 * scratch list sitems, which is built just before it. IItems hands out the whole array.
 */
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.Edit3DTools;
namespace RalteTec.G3DEditTools.Plugin
{
    public class Edit3DToolsMenu : IMenuBar
    {
        /// <summary>
        /// Fixed-size storage whose unused slots after the last filled one remain null.
        /// </summary>
        private IItem[] items;

        public Edit3DToolsMenu()
        {
            // Points at the next free slot. Because it is advanced after every entry, it also
            // counts the top-level entries made so far, ending at 26.
            long itemsIndex = 0;

            #region 点菜单
            // Capacity is fixed at 100. Creating more than 100 top-level entries would throw
            // IndexOutOfRangeException when the menu is constructed.
            items = new IItem[100];
            #region modeling 按钮
            // Every plain entry follows the same steps: create a new Item in the current slot, set
            // Key to the command type's full name, set Group, then advance the index. If the
            // increment were missing, the next entry would overwrite this slot.
            items[itemsIndex] = new Item();
        items[itemsIndex].Key = typeof(CModeling_Param_Set_Cmd).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;

            //捕捉点菜单
            items[itemsIndex] = new Item();
            // Second entry of the modeling block, slot 1. Like the first, it has Group false and
            // does not set ShowLargeImage.
            items[itemsIndex].Key= typeof(CModeling_CatchDotParam_Set_Cmd).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;
            #endregion
            #region Edit菜单
            // Slots 2 to 5 hold the four parameter and record commands, including
            // ParamModifyRecord and ParamModifyParam, each keyed by its type name.
            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CEdit_Param_Cmd).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;

            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CEdit_Rcds_Cmd).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;

            //参数修改记录
            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(ParamModifyRecord).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;

            //参数修改
            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(ParamModifyParam).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;
            #endregion
            #region selectobj
            // Slots 6 to 9 hold the select, cut, copy and paste commands. Group is true only on
            // the first of the four, the select command.
            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CSelect_Obj_Cmd).ToString();
            items[itemsIndex].Group = true;
            itemsIndex++;

            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CCut_Obj_Cmd).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;

            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CCopy_Obj_Cmd).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;

            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CPaste_Obj_Cmd).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++; 
            #endregion 
            #endregion
            #region 撤消用的菜单

            // Slots 10 to 13 hold the round, undo, redo and stop-all commands. These also set
            // ShowLargeImage, which is true only on the first of them. Entries that never set it
            // keep whatever Item defaults to.
            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CmdEdit3DToolRound).ToString();
            items[itemsIndex].Group = true;
            items[itemsIndex].ShowLargeImage = true;
            itemsIndex++;

            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CmdEdit3DToolUndo).ToString();
            items[itemsIndex].Group = true;
            items[itemsIndex].ShowLargeImage = false;
            itemsIndex++;

            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CmdEdit3DToolRedo).ToString();
            items[itemsIndex].Group = false;
            items[itemsIndex].ShowLargeImage = false;
            itemsIndex++;

            //停止所有操作
            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CmdEdit3DToolStopAll).ToString();
            items[itemsIndex].Group = false;
            items[itemsIndex].ShowLargeImage = false;
            itemsIndex++;
            #endregion
            #region 线菜单
            //创建线菜单
            List<IItem> sitems = new List<IItem>();
            // Submenu children are gathered in sitems. item0 is only a reused variable: each child
            // is a fresh Item, so later assignments do not touch entries already added.
            Item item0 = new Item();
            item0.Key =typeof(CLine_Create_Cmd).ToString();
            item0.Group = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CmdEdit3DToolCreateLine).ToString();
            item0.Group = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(CmdEdit3DToolCreateBrakeLine).ToString();
            item0.Group = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CmdEdit3DToolCreateSmoothLine).ToString();
            item0.Group = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(CmdEdit3DToolKeyBordCreateLine).ToString();
            item0.Group = false;
            sitems.Add(item0);

            // Items receives the array made by ToArray from the five line-input children, so later
            // changes to sitems or item0 leave this submenu as built.
            SubItem item = new SubItem();
            item.Items = sitems.ToArray();
            // This submenu uses the same key as its first child, the CLine_Create_Cmd type name,
            // and it fills slot 14.
            item.Key = typeof(CLine_Create_Cmd).ToString();
            item.Caption = "输入线";
            item.Group = true;
            items[itemsIndex] = item;
            itemsIndex++;

            // Slot 15 is a single command placed between the two line submenus.
            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CDel_Line_Cmd).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;

                                // A fresh list is required here. Reusing the old one would not
                                // alter the line-input submenu, whose array is already copied, but
                                // it would carry its five children into this one.
                                sitems = new List<IItem>();
                                item0 = new Item();
                                item0.Key = typeof(CLink_Lines_Cmd).ToString();
                                // In the line-edit submenu, Group is true on the link, add-points,
                                // move-point, smooth-line and move-line children and false on the
                                // other six. ShowLargeImage is set only on the first six children.
                                item0.Group = true;
                                item0.ShowLargeImage = false;
                                sitems.Add(item0);
                                item0 = new Item();
                                item0.Key =typeof(CLine_Cut_Cmd).ToString();
                                item0.Group = false;
                                item0.ShowLargeImage = true;
                                sitems.Add(item0);

                                item0 = new Item();
                                item0.Key =typeof(CLine_AddPnts_Cmd).ToString();
                                item0.Group = true;
                                item0.ShowLargeImage = false;
                                sitems.Add(item0);

                                item0 = new Item();
                                item0.Key =typeof(CLine_DelPnts_Cmd).ToString();
                                item0.Group = false;
                                item0.ShowLargeImage = false;
                                sitems.Add(item0);

                                item0 = new Item();
                                item0.Key =typeof(CmdEdit3DToolMovePnt).ToString();
                                item0.Group = true;
                                item0.ShowLargeImage = true;
                                sitems.Add(item0);

                                item0 = new Item();
                                item0.Key =typeof(CmdEdit3DToolLineJoinPnt).ToString();
                                item0.Group = false;
                                item0.ShowLargeImage = false;
                                sitems.Add(item0);

                                //平滑移动线接点
                                item0 = new Item();
                                item0.Key =typeof(CmdEdit3DToolLineSmoothMovePnt).ToString();
                                item0.Group = false;
                                item0.ShowLargeImage = false;
                                sitems.Add(item0);

                                item0 = new Item();
                                item0.Key =typeof(CmdEdit3DToolSmoothLine).ToString();
                                item0.Group = true;
                                sitems.Add(item0);

                                item0 = new Item();
                                item0.Key = typeof(CmdEdit3DToolSegSmoothLine).ToString();
                                item0.Group = false;
                                sitems.Add(item0);

                                item0 = new Item();
                                item0.Key = typeof(CLineSFcls_Smooth_Cmd).ToString();
                                item0.Group = false;
                                sitems.Add(item0);

                                item0 = new Item();
                                item0.Key =typeof(CmdEdit3DToolMoveLine).ToString();
                                item0.Group = true;
                                sitems.Add(item0);

                                item0 = new Item();
                                item0.Key = typeof(CmdEdit3DToolCopyLine).ToString();
                                item0.Group = false;
                                sitems.Add(item0);

                                item = new SubItem();
                                item.Items = sitems.ToArray();
                                // The key is the same literal as the caption rather than a command
                                // type name. The whole eleven-child submenu takes a single slot,
                                // 16.
                                item.Key = "线编辑";
                                item.Caption = "线编辑";
                                item.Group = false;
                                items[itemsIndex] = item;
                                itemsIndex++;

                                sitems = new List<IItem>();
                                item0 = new Item();
                                item0.Key =typeof(CLine_To_Surf_Cmd).ToString();
                                item0.Group = false;
                                sitems.Add(item0);

                                item0 = new Item();
                                item0.Key = typeof(CContouLine_To_Surf_Cmd).ToString();
                                item0.Group = false;
                                sitems.Add(item0);

                                item = new SubItem();
                                item.Items = sitems.ToArray();
                                // Keyed by its first child's type name, with two children, and it
                                // fills slot 17.
                                item.Key = typeof(CLine_To_Surf_Cmd).ToString();
                                item.Caption = "线构面";
                                item.Group = true;
                                items[itemsIndex] = item;
                                itemsIndex++;

            // Slot 18 is the last entry of the line region.
            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof( CDel_Surface_Cmd).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;

            #endregion
            #region 面菜单
            // The surface-edit submenu is built in the same pattern with 22 children. Each child
            // sets ShowLargeImage to false explicitly, and Group is true on eight of them.
            sitems = new List<IItem>();
            item0 = new Item();
            item0.Key = typeof(CRemove_Rept_Pnts_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(SurfaceAddPointCmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CSurfaceRemovePnt_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CSurfaceRemovePnt_Cmd2).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(CmdEdit3DToolFaceEdit).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(CmdEdit3DToolFaceJoinPntEdit).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(CmdEdit3DToolSurfaceSmoothMovePntEdit).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CSmooth_Surface_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(Subdivision_Surface_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(CExtend_Surface_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(TraceContour_Surface_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);


            // The four entries from here on all set Group true: the feature color, class color,
            // texture and hide commands.
            item0 = new Item();
            item0.Key =typeof(Surface_Fea_Clr_Cmd).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(Surface_SFcls_Clr_Cmd).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(Set_Surface_Tex_Cmd).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(Surface_Hidden_Cmd).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            //缝合面
            item0 = new Item();
            item0.Key =typeof(CCombine_Surfs_Cmd).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CSurf_Cut_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);


            item0 = new Item();
            item0.Key =typeof(CSurf_Cut_GetLines_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(Get_Surface_Lin_Cmd).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CSurfBnd_toLine_Cmd).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(CmdEdit3DToolMoveFaceEnt).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CmdEdit3DToolCopyFaceEnt).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item = new SubItem();
            item.Items = sitems.ToArray();
            // Like the line-edit submenu, the key equals the caption literal. The submenu fills
            // slot 19.
            item.Key ="面编辑";
            item.Caption = "面编辑";
            item.Group = false;
            items[itemsIndex] = item;
            itemsIndex++;

            // This two-child submenu of CSurf_To_Entys_Cmd variants goes into slot 20.
            sitems = new List<IItem>();
            item0 = new Item();
            item0.Key =typeof(CSurf_To_Entys_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CSurf_To_Entys_Cmd2).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);
            // Keyed by its first child's type name. No Caption is assigned on this submenu.
            item = new SubItem();
            item.Items = sitems.ToArray();
            item.Key =typeof(CSurf_To_Entys_Cmd).ToString();
            item.Group = true;
            items[itemsIndex] = item;
            itemsIndex++;
            #endregion

            #region 体菜单

            // Slot 21 is a single command placed ahead of the body-edit submenu.
            items[itemsIndex] = new Item();
            items[itemsIndex].Key =typeof( CDel_Entity_Cmd).ToString();
            items[itemsIndex].Group = false;
            itemsIndex++;

            // The body-edit submenu holds eight children and ends with CheckEntitySFClsCMD. Group
            // is true on the move-entity, add-surface and combine-entities children.
            sitems = new List<IItem>();
            item0 = new Item();
            item0.Key =typeof(CmdEdit3DToolMoveEntity).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CmdEdit3DToolCopyEntity).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CEnty_Add_Surface_Cmd).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(CEnty_Dele_Surface_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(Get_Entity_Lin_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key = typeof(CCombine_Entys_Cmd).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            sitems.Add(item0);


            item0 = new Item();
            item0.Key = typeof(Auto_Combine_Ent_Cmd).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item0 = new Item();
            item0.Key =typeof(CheckEntitySFClsCMD).ToString();
            item0.Group = false;
            item0.ShowLargeImage = false;
            sitems.Add(item0);

            item = new SubItem();
            item.Items = sitems.ToArray();
            item.Key ="体编辑";
            item.Caption = "体编辑";
            item.Group = false;
            // The body-edit submenu takes slot 22.
            items[itemsIndex] = item;
            itemsIndex++;

            // The last three top-level entries fill slots 23 to 25, leaving itemsIndex at 26.
            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(Combine_SFcls_Cmd).ToString();
            items[itemsIndex].Group = true;
            items[itemsIndex].ShowLargeImage = false;
            itemsIndex++;

            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(Separation_Point_Cmd).ToString();
            items[itemsIndex].Group = false;
            items[itemsIndex].ShowLargeImage = false;
            itemsIndex++;
             
            items[itemsIndex] = new Item();
            items[itemsIndex].Key = typeof(CSpitSurfaceDotsWithFault_Cmd).ToString();
            items[itemsIndex].Group = false;
            items[itemsIndex].ShowLargeImage = false;
            itemsIndex++;
            #endregion 


        }

        #region IMenuBar 成员

        public string AttachContentsViewKey
        {
            // An empty string is returned, so this menu bar names no contents view.
            get { return ""; }
        }

        public string Caption
        {
            // The caption and the Name property below return the same literal.
            get { return "三维编辑"; }
        }

        public IItem[] IItems
        {
            // Returns the internal array itself, not a copy, so a caller gets all 100 slots,
            // including the null ones.
            get { return items; }
        }

        public string Name
        {
            get { return "三维编辑"; }
        }

        #endregion

       
    }

}
