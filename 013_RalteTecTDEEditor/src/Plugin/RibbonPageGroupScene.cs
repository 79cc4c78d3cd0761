/*
 * Defines four ribbon groups for common scene tools, 3D modeling, cutting and 3D analysis. Each
 * group builds its list of command entries once in its constructor and hands out copies through
 * IItems. Every entry is identified by the full name of a command type, taken from
 * typeof(...).ToString(), and nested entries are ButtonGroup or SubItem objects holding their own
 * item arrays. All four groups return the full type name of RibbonPageScene as PageKey, so they
 * attach to the same ribbon page. They differ only in their item lists and in the resource string
 * that Text returns.
 */
using System.Collections.Generic;
using System.Linq;

using RalteTec.Desktop.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.TDEEditor.Plugin.Properties;
using RalteTec.WorkSpace.Plugin;


namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 场景ribbon视图页组关系类
    /// </summary>
    public class RibbonPageGroupRelateScene:IRibbonPageGroup
    {
        /// <summary>
        /// Top-level entries in display order; filled by the constructor and not modified
        /// afterwards by any member of this class.
        /// </summary>
        List<IItem> itemList;

        public RibbonPageGroupRelateScene() 
        {
            #region 常用工具

            itemList = new List<IItem>();
            itemList.Add(new Item(typeof(SceneReferMap).ToString(), false, true));

            // Delete, move and rotate are collected into one array so they enter the list as a
            // single ButtonGroup entry instead of three top-level items.
            List<IItem> deleteItem = new List<IItem>();
            deleteItem.AddRange(new IItem[] {new Item(typeof(DeleteCommand).ToString()), 
                                            new Item(typeof(MoveCommand).ToString()),
                                            new Item(typeof(RotateCommand).ToString())});


            List<IItem> paramItem = new List<IItem>();
            paramItem.AddRange(new IItem[] {new Item(typeof(SceneParamModify).ToString(), true),
                                            new Item(typeof(SceneAttributeModify).ToString())});


            // The two button groups are captioned by appending "1" and "2" to the shared
            // common-tools string, which keeps their captions distinct from each other and from
            // this group's Text. After this line the list holds three entries; the finished list
            // holds nine.
            itemList.AddRange(new IItem[] {new ButtonGroup(Resources.String_UsualTool+"1", deleteItem.ToArray(), true), 
                                           new ButtonGroup(Resources.String_UsualTool + "2", paramItem.ToArray(), false)});
            #endregion
            //漫游路径
            itemList.Add(new Item(typeof(PathFlyCommand).ToString(), true, false));

            //粒子特效编辑
            itemList.Add(new Item(typeof(ParticleManageCommand).ToString(), false, false));

            //水面设置
            itemList.Add(new Item(typeof(WaterEffectManage).ToString(), false, false));

            //视频导出
            itemList.Add(new Item(typeof(VideoOutputCommand).ToString(), true, false));

            //图片导出
            itemList.Add(new Item(typeof(ImageOutputCommand).ToString(), false, false));


            // The dots submenu is configured through property setters rather than the
            // five-argument SubItem constructor used in the analysis group. Its Key is the full
            // name of DotsSubItem, and its two children are the add and remove dot commands.
            SubItem subItem = new SubItem();
            subItem.Caption = Resources.String_DotsSubItem;
            subItem.ShowLargeImage = true;
            subItem.Key = typeof(DotsSubItem).ToString();

            subItem.Items = new IItem[]{ new Item(typeof(AddDotsCommand).ToString(), false, false),
                                        new Item(typeof(RemoveDotsCommand).ToString(), false, false)};
            itemList.Add(subItem);
        }

        #region IRibbonPageGroup 成员

        /// <summary>
        /// Returns an empty string, so this group names no click key; the other three groups do the
        /// same.
        /// </summary>
        public string ClickKey
        {
            get { return ""; }
        }

        public IItem[] IItems
        {
            get
            {
                // ToArray copies the list, so each call allocates a new array, and a caller that
                // replaces elements in it leaves the group's own list untouched. The null branch
                // applies only if itemList was never assigned, and the constructor always assigns
                // it.
                if (itemList == null)
                {
                    return null;
                }
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// ToString is not overridden here, so Name is the namespace-qualified type name, e.g.
        /// RalteTec.TDEEditor.Plugin.RibbonPageGroupRelateScene. That is the same form of string
        /// used for every key in this file.
        /// </summary>
        public string Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Matches the Name of RibbonPageScene because both come from its full type name, so
        /// renaming or moving that class changes the key consistently on both sides.
        /// </summary>
        public string PageKey
        {
            get { return typeof(RibbonPageScene).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        /// <summary>
        /// The group caption is the same resource string that the two ButtonGroup captions extend
        /// with a digit.
        /// </summary>
        public string Text
        {
            get { return Resources.String_UsualTool; }
        }

        #endregion

    }

    /// <summary>
    /// ribbon视图页组创建类
    /// </summary>
    public class RibbonPageGroupCreateModel:IRibbonPageGroup
    {
         /// <summary>
         /// Five top-level entries once built: one data-transfer command followed by four submenus.
         /// </summary>
         List<IItem> itemList;

         public RibbonPageGroupCreateModel()
        {
            itemList = new List<IItem>();
            itemList.Add(new Item(typeof(DataTrans3DCommand).ToString(), true, true));

            #region 按线创建模型子菜单

            SubItem createModelLine = new SubItem();
            // Group is set to true on the by-line and by-picked-line submenus and left at its
            // default on the two region submenus.
            createModelLine.Group = true;
            createModelLine.Caption = Resources.String_CreateModelByLine;
            createModelLine.Key = typeof(CreateModelByLine).ToString();
            // In each of the four submenus, the last child (the entity-creating command) is the
            // only one whose second argument is true.
            createModelLine.Items = new IItem[]{new Item(typeof(CreatePipeSursByLine).ToString(),false,false),
                                                new Item(typeof(CreateHorizontalSursByLine).ToString(),false,false),
                                                new Item(typeof(CreateVerticalSursByLine).ToString(),false,false),
                                                new Item(typeof(CreatePipeEntitysByLine).ToString(),true,false)};
            itemList.Add(createModelLine);
            #endregion menu

            #region 按封闭区域创建模型子菜单
            SubItem createModelReg = new SubItem();
            createModelReg.Caption = Resources.String_CreateModelByReg;
            createModelReg.Key = typeof(CreateModelByReg).ToString();
            createModelReg.Items = new IItem[]{new Item(typeof(CreateClosedSursByReg).ToString(),false,false),
                                                new Item(typeof(CreateHorizontalSursByReg).ToString(),false,false),
                                                new Item(typeof(CreateVerticalSursByReg).ToString(),false,false),
                                                new Item(typeof(CreateClosedEntitysByReg).ToString(),true,false)
                                                };
            itemList.Add(createModelReg);

            #endregion menu

            #region 按拾取的线创建模型子菜单
            SubItem createModelByPickLine = new SubItem();
            createModelByPickLine.Group = true;
            createModelByPickLine.Caption = Resources.String_CreateModelByPickLine;
            createModelByPickLine.Key = typeof(CreateModelByPickLine).ToString();
            // This submenu has three children, one fewer than the other three submenus, and lists
            // vertical before horizontal surfaces.
            createModelByPickLine.Items = new IItem[]{new Item(typeof(CreateVerticalSursByPickLine).ToString(),false,false),
                                                new Item(typeof(CreateHorizontalSursByPickLine).ToString(),false,false),
                                                new Item(typeof(CreatePipeEntitysByPickLine).ToString(),true,false)};
            itemList.Add(createModelByPickLine);
            #endregion menu

            #region 按拾取的区域创建模型子菜单
            SubItem createModelByPickReg = new SubItem();
            createModelByPickReg.Caption = Resources.String_CreateModelByPickReg;
            createModelByPickReg.Key = typeof(CreateModelByPickReg).ToString();
            createModelByPickReg.Items = new IItem[]{new Item(typeof(CreateClosedSursByPickReg).ToString(),false,false),
                                                     new Item(typeof(CreateVerticalSursByPickReg).ToString(),false,false),
                                                     new Item(typeof(CreateHorizontalSursByPickReg).ToString(),false,false),
                                                     new Item(typeof(CreateClosedEntitysByPickReg).ToString(),true,false)
                                                    };
            itemList.Add(createModelByPickReg);

            #endregion menu
        }

        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get { return ""; }
        }

        public RalteTec.PluginEngine.IItem[] IItems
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
            get { return ToString(); }
        }

        public string PageKey
        {
            // Uses the same scene page key, so the modeling group sits on the same page as the
            // common-tools group.
            get { return typeof(RibbonPageScene).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        public string Text
        {
            get { return Resources.String_3DModeling; }
        }

        #endregion
    }

    /// <summary>
    /// ribbon视图页组剖面类
    /// </summary>
    public class RibbonPageGroupCutModel : IRibbonPageGroup
    {
        List<IItem> itemList;

        public RibbonPageGroupCutModel()
        {
            itemList = new List<IItem>();
            // Seven top-level entries: this topology check, five cut commands added directly, and
            // a submenu for cutting by a drawn or selected surface.
            itemList.Add(new Item(typeof(TopoCheckSfcls).ToString(), false, true));
            // Calls with one or two arguments rely on the Item constructor's defaults for the
            // flags left out.
            itemList.Add(new Item(typeof(CutSfclsByXYZ).ToString(), true));
            itemList.Add(new Item(typeof(CutSfclsByCylinder).ToString()));
            itemList.Add(new Item(typeof(CutEntityByDrawEntity).ToString()));
            itemList.Add(new Item(typeof(CutSfclsByAB).ToString()));
            itemList.Add(new Item(typeof(CutEntityByPipe).ToString()));                       
            // Built with property setters; Group is never set, so it keeps whatever default
            // SubItem gives it.
            SubItem cutByDrawSurface = new SubItem();
            cutByDrawSurface.Caption = Resources.String_CutByDrawSurface;
            cutByDrawSurface.Key = typeof(CutByDrawSurface).ToString();
            cutByDrawSurface.Items = new IItem[] { new Item(typeof(CutSfclsByDrawSurfaceCmd).ToString()),
                                                    new Item(typeof(CutSfclsBySelect).ToString()) };
            itemList.Add(cutByDrawSurface);
        }

        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get { return ""; }
        }

        public RalteTec.PluginEngine.IItem[] IItems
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
            get { return ToString(); }
        }

        public string PageKey
        {
            get { return typeof(RibbonPageScene).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        public string Text
        {
            get { return Resources.String_CutModel; }
        }

        #endregion
    }
    /// <summary>
    /// ribbon视图页组三维分析类
    /// </summary>
    public class RibbonPageGroupAnalyze : IRibbonPageGroup
    {
         List<IItem> itemList;
         public RibbonPageGroupAnalyze()
         {
             // The child lists are assembled first because the SubItem constructor below takes
             // them as arrays when the top-level list is built.
             List<IItem> bombTool = new List<IItem>();
             bombTool.AddRange(new IItem[] { new Item(typeof(BombToolAnalyze).ToString()),
                                             new Item(typeof(BombToolReSet).ToString()) });
             
             List<IItem> smoothItems = new List<IItem>();
             smoothItems.AddRange(new IItem[] { new Item(typeof(SmoothCommand).ToString()),
                                                new Item(typeof(SmoothByPickModel).ToString()) });
             
             List<IItem> subDivisionItems = new List<IItem>();
             subDivisionItems.AddRange(new IItem[] { new Item(typeof(SubdivisionCommand).ToString()),
                                                     new Item(typeof(SubdivisionByPickModel).ToString())});
             
             List<IItem> simPlyfyItems = new List<IItem>();
             simPlyfyItems.AddRange(new IItem[] { new Item(typeof(SimplifyCommand).ToString()),
                                                  new Item(typeof(SimplifyByPickModel).ToString()) });

             List<IItem> terrainItems = new List<IItem>();
             // Nine terrain tools, from flood analysis to terrain sections, become the children of
             // the first submenu.
             terrainItems.AddRange(new IItem[] { new Item(typeof(FloodAnalyze).ToString()),
                                                 new Item(typeof(GradeAnalyze).ToString()),
                                                 new Item(typeof(SlopeDirectionAnalyze).ToString()),
                                                 new Item(typeof(GavageCal).ToString()),
                                                 new Item(typeof(SingleDotInfoQuery).ToString()),
                                                 new Item(typeof(IsEyeableOfTwoDots).ToString()),
                                                 new Item(typeof(EyeableRangeAnalyze).ToString()),
                                                 new Item(typeof(DynamicViewShedAnalyze).ToString()),
                                                 new Item(typeof(TerrainSectionAnalyze).ToString()) });

             itemList = new List<IItem>();
             // Nine top-level entries in order: the terrain and bomb-tool submenus, three plain
             // analysis commands, the smooth, subdivision and simplify submenus, and finally the
             // clear command. The clear command is the only plain Item here given explicit flags.
             // Each SubItem takes a caption, its children as an array, a key from a marker type,
             // and two flags.
             itemList.AddRange(new IItem[] {new SubItem(Resources.String_TerrainAnalyze, terrainItems.ToArray(), typeof(TerrainAnalyzeSubItem).ToString(),false,true),
                                            new SubItem(Resources.String_BombToolSubItem, bombTool.ToArray(), typeof(BombToolSubItem).ToString(), false, true),
                                            new Item(typeof(TerrainSurdistanceCal).ToString()), 
                                            new Item(typeof(AreaMeasureAnalyze).ToString()),
                                            new Item(typeof(SunLightAnalyze).ToString()),
                                            new SubItem(Resources.String_SmoothSubItem, smoothItems.ToArray(), typeof(SmoothSubItem).ToString(), true, false),
                                            new SubItem(Resources.String_SubdivisionSubItem, subDivisionItems.ToArray(), typeof(SubdivisionSubItem).ToString(), false, false),
                                            new SubItem(Resources.String_SimplifySubItem, simPlyfyItems.ToArray(), typeof(SimplifySubItem).ToString(), false, false),
                                            new Item(typeof(ClearAnalyzeTool).ToString(),true,true)});
         }
       


        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get { return ""; }
        }

        public RalteTec.PluginEngine.IItem[] IItems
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
            get { return ToString(); }
        }

        public string PageKey
        {
            get { return typeof(RibbonPageScene).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        public string Text
        {
            get { return Resources.String_3DAnalyze; }
        }

        #endregion
    }

}
