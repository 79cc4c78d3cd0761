/*
 * Builds a fixed list of toolbar entries for entity editing, each keyed by the full type name of a
 * command class, and hands that list to the plugin host through IItems. Every entry is created
 * once in the constructor, and the properties only return what was built there. Two of the entries
 * are drop-down groups (SubItem), and each group's key repeats the key of its first child.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTec.Edit3DTools;
using RalteTec;

namespace RalteTec.G3DEditTools.Plugin
{
    public class EntityToolBar : IToolBar
    {
        /// <summary>
        /// Sized for 20 entries, but the constructor fills only indices 0 through 7, so the
        /// remaining 12 slots stay null and are returned as part of IItems.
        /// </summary>
        private IItem[] items;

        public EntityToolBar()
        {
            this.items = new IItem[20];
            // count is the next free index: each entry is written at items[count] and count is
            // then incremented, ending at 8.
            int count = 0;

            //编辑专属
            List<IItem> listSubItem = new List<IItem>();
            // Children of the first drop-down are built with ShowLargeImage false, while the
            // top-level entries leave that property unset.
            listSubItem.Add(new Item()
            {
                Key = typeof(CSurf_To_Entys_Cmd).ToString(),
                Group=false,
                ShowLargeImage=false
            });
            listSubItem.Add(new Item()
            {
                Key = typeof(CSurf_To_Entys_Cmd2).ToString(),
                Group = false,
                ShowLargeImage = false
            });


            // Index 0: the drop-down takes the same type name as its first child, so the group and
            // that command share one key.
            this.items[count] = new SubItem()
            {
                Items = listSubItem.ToArray(),
                Key = typeof(CSurf_To_Entys_Cmd).ToString(),
                Group = false
            };

            count++;
            // Index 1 is one of only two entries built with Group set to true; the other is the
            // move/copy drop-down at index 7.
            this.items[count] = new Item()
            {
                Key = typeof(CDel_Entity_Cmd).ToString(),
                Group = true
            };
            count++;
            this.items[count] = new Item()
            {
                Key = typeof(CEnty_Add_Surface_Cmd).ToString(),
                Group = false
            };
            count++;
            this.items[count] = new Item()
            {
                Key = typeof(CEnty_Dele_Surface_Cmd).ToString(),
                Group = false
            };
            count++;
            this.items[count] = new Item()
            {
                Key = typeof(Get_Entity_Lin_Cmd).ToString(),
                Group = false
            };
            count++;
            this.items[count] = new Item()
            {
                Key = typeof(CCombine_Entys_Cmd).ToString(),
                Group = false
            };
            count++;
            this.items[count] = new Item()
            {
                //自动组合实体命令
                Key = typeof(Auto_Combine_Ent_Cmd).ToString(),
                Group = false
            };
            count++;

            //编辑专属
            listSubItem = new List<IItem>();
            listSubItem.Add(new Item()
            {
                Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolMoveEntity).ToString(),
                Group = false,
                ShowLargeImage = false
            });
            listSubItem.Add(new Item()
            {
                Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolCopyEntity).ToString(),
                Group = false,
                ShowLargeImage = false
            });


            // Index 7, the last filled slot, is a drop-down keyed by the move command, with the
            // copy command as its second child.
            this.items[count] = new SubItem()
            {
                Items =listSubItem.ToArray(),
                Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolMoveEntity).ToString(),
                Group = true
            };

            count++;
        }

        public string AttachContentsViewKey
        {
            get
            {
                return "";
            }
        }

        public string Caption
        {
            get { return "体编辑工具条"; }
        }

        public IItem[] IItems
        {
            get { return this.items; }
        }

        public string Name
        {
            get { return "体编辑工具条"; }
        }
    }
}
