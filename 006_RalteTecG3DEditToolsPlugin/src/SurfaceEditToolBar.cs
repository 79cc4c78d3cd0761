/*
 * Describes the surface-editing toolbar to the plugin engine as an array of items keyed by command
 * type names. The constructor fills a fixed 100-slot array in order, with i as the next free
 * index. It fills 20 entries. Three of them are drop-down SubItems with their own child commands
 * (line-to-surface builders, surface edit modes, and move/copy), and the others are single
 * commands.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;
namespace RalteTec.G3DEditTools.Plugin
{
    public class SurfaceEditToolBar:IToolBar
    {

        #region Constructors
        public SurfaceEditToolBar()
		{
            // Slots 20 to 99 stay null, and IItems returns the array with them included.
            items = new IItem[100];
            // i must be incremented after every assignment, or the next entry would overwrite the
            // previous one.
            int i = 0;
            //线构面
            List<IItem> si_items = new List<IItem>();
            // Children of the line-to-surface drop-down: two plugin commands and one command from
            // Edit3DTools.
            Item T1 = new Item();
            T1.Key = typeof(CLine_To_Surf_Cmd).ToString();
            T1.Group = false;
            si_items.Add(T1);

            Item T2 = new Item();
            T2.Key = typeof(CContouLine_To_Surf_Cmd).ToString();
            T2.Group = false;
            si_items.Add(T2);

            Item T5 = new Item();
            T5.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DDragLinToSurface).ToString();
            T5.Group = false;
            si_items.Add(T5);

            SubItem sout1 = new SubItem();
            sout1.Items = si_items.ToArray();
            // The drop-down reuses its first child's key and is the only SubItem here given a
            // Caption.
            sout1.Key = typeof(CLine_To_Surf_Cmd).ToString();
            sout1.Caption = "线构面";
            sout1.Group = true;
            items[i] = sout1;
            i++;
            //删除面
            items[i] = new Item();
            // Keys come from typeof(...).ToString(), so they are full type names, such as that of
            // CDel_Surface_Cmd declared next to DeleteObjCls.
            items[i].Key = typeof(CDel_Surface_Cmd).ToString();
            items[i].Group = true;
            i++;
            //降低面精度
            items[i] = new Item();
            items[i].Key = typeof(CRemove_Rept_Pnts_Cmd).ToString();
            items[i].Group = false;
            i++;
            //添加节点
            items[i] = new Item();
            items[i].Key = typeof(SurfaceAddPointCmd).ToString();
            items[i].Group = false;
            i++;
            //删除节点
            items[i] = new Item();
            items[i].Key = typeof(CSurfaceRemovePnt_Cmd).ToString();
            items[i].Group = false;
            i++;
            //删除节点删除边
            items[i] = new Item();
            items[i].Key = typeof(CSurfaceRemovePnt_Cmd2).ToString();
            items[i].Group = false;
            i++;
            //编辑面
            List<IItem> si_items2 = new List<IItem>();
            Item T6 = new Item();
            T6.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolFaceEdit).ToString();
            T6.Group = false;
            // Children of the edit drop-down have ShowLargeImage turned off, as do those of the
            // move drop-down.
            T6.ShowLargeImage = false;
            si_items2.Add(T6);

            Item T7 = new Item();
            T7.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolFaceJoinPntEdit).ToString();
            T7.Group = false;
            T7.ShowLargeImage = false;
            si_items2.Add(T7);


            Item T9 = new Item();
            T9.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolSurfaceSmoothMovePntEdit).ToString();
            T9.Group = false;
            T9.ShowLargeImage = false;
            si_items2.Add(T9);

            SubItem sout2 = new SubItem();
            sout2.Items = si_items2.ToArray();
            sout2.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolFaceEdit).ToString();
            // This drop-down has Group false, while the other two set it to true.
            sout2.Group = false;
            items[i] = sout2;
            i++;
            //面光滑
            items[i] = new Item();
            items[i].Key = typeof(CSmooth_Surface_Cmd).ToString();
            // Besides the first and last drop-downs, the surface delete and smoothing entries are
            // the only ones with Group true.
            items[i].Group = true;
            i++;
            //柱体分割
            items[i] = new Item();
            items[i].Key = typeof(Subdivision_Surface_Cmd).ToString();
            items[i].Group = false;
            i++;
            //划面分割
            items[i] = new Item();
            items[i].Key = typeof(CExtend_Surface_Cmd).ToString();
            items[i].Group = false;
            i++;
            //追踪等值线
            items[i] = new Item();
            items[i].Key = typeof(TraceContour_Surface_Cmd).ToString();
            items[i].Group = false;
            i++;
            //添加面属性
            items[i] = new Item();
            items[i].Key = typeof(Surface_Fea_Clr_Cmd).ToString();
            items[i].Group = false;
            i++;
            //贴纹理图
            items[i] = new Item();
            items[i].Key = typeof(Set_Surface_Tex_Cmd).ToString();
            items[i].Group = false;
            i++;
            //面隐藏
            items[i] = new Item();
            // Surface_Hidden_Cmd is declared outside any namespace, so this key is just its bare
            // class name.
            items[i].Key = typeof(Surface_Hidden_Cmd).ToString();
            items[i].Group = false;
            i++;
            //组合
            items[i] = new Item();
            items[i].Key = typeof(CCombine_Surfs_Cmd).ToString();
            items[i].Group = false;
            i++;
            //面切割
            items[i] = new Item();
            items[i].Key = typeof(CSurf_Cut_Cmd).ToString();
            items[i].Group = false;
            i++;
            //面切割
            items[i] = new Item();
            items[i].Key = typeof(CSurf_Cut_GetLines_Cmd).ToString();
            items[i].Group = false;
            i++;
            //提取面边线
            items[i] = new Item();
            items[i].Key = typeof(Get_Surface_Lin_Cmd).ToString();
            items[i].Group = false;
            i++;
            //提取面边界
            items[i] = new Item();
            items[i].Key = typeof(CSurfBnd_toLine_Cmd).ToString();
            items[i].Group = false;
            i++;
            //移动图元
            List<IItem> si_items3 = new List<IItem>();
            Item T10 = new Item();
            T10.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolMoveFaceEnt).ToString();
            T10.Group = false;
            T10.ShowLargeImage = false;
            si_items3.Add(T10);

            Item T11 = new Item();
            T11.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolCopyFaceEnt).ToString();
            T11.Group = false;
            T11.ShowLargeImage = false;
            si_items3.Add(T11);

            SubItem sout3 = new SubItem();
            sout3.Items = si_items3.ToArray();
            sout3.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolMoveFaceEnt).ToString();
            sout3.Group = true;
            items[i] = sout3;
            i++;
		}
		#endregion
        /// <summary>
        /// Filled only in the constructor and returned as is by IItems, null slots included.
        /// </summary>
        private IItem[] items;
        #region  IToolBar 成员

        public string AttachContentsViewKey
        {
            // Empty string: no contents view key is given for this toolbar.
            get { return ""; }
        }

        public string Caption
        {
            get { return "面编辑工具条"; }
        }

        public IItem[] IItems
        {
            get { return items; }
        }

        public string Name
        {
            get { return "面编辑工具条"; }
        }

        #endregion
    }
}
