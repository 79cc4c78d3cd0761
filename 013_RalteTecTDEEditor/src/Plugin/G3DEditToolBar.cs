/*
 * Declares the 3D scene editing toolbar for the plugin engine. The constructor builds an ordered
 * list of items, each named by a command type's full name and ending with a drop-down entry that
 * groups the add-dots and remove-dots commands. IItems hands that list out as an array, and
 * AttachContentsViewKey names the scene view content the bar belongs to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor.Plugin
{
    public class G3DEditToolBar : IToolBar
    {
        /// <summary>
        /// 工具条--3d场景图编辑工具条
        /// </summary>
        public G3DEditToolBar()
        {
            // The sub-items are built first because SubItem takes them as an array, together with
            // the add-dots command name.
            List<IItem> subItemList = new List<IItem>();
            subItemList.AddRange(new IItem[] {
                new Item(typeof(AddDotsCommand).ToString()),
                new Item(typeof(RemoveDotsCommand).ToString())
            });

            // The order of this list is the order the items are handed out; the true argument on
            // some entries is passed to Item and SubItem as given.
            this.itemList = new List<IItem>();
            this.itemList.AddRange(new IItem[] {
                new Item(typeof(SceneReferMap).ToString()),
                new Item(typeof(DeleteCommand).ToString(),true),
                new Item(typeof(MoveCommand).ToString()),
                new Item(typeof(RotateCommand).ToString()),
                new Item(typeof(SceneParamModify).ToString(), true),
                new Item(typeof(SceneAttributeModify).ToString()),
                new Item(typeof(PathFlyCommand).ToString(), true),
                new Item(typeof(ParticleManageCommand).ToString()),
                new Item(typeof(WaterEffectManage).ToString()),
                new Item(typeof(VideoOutputCommand).ToString(),true),
                new Item(typeof(ImageOutputCommand).ToString()),
                new SubItem("",subItemList.ToArray(),typeof(AddDotsCommand).ToString(),true) 
            });
        }


        #region IPlugin 成员

        public String Caption
        {
            get { return Resources.String_Edit3DToolBar; }
        }

        #endregion

        #region IBar 成员

        public string Name
        {
            get { return "G3DEditToolBar"; }
        }

        public IItem[] IItems
        {
            get
            {
                // The constructor always sets the list, so the null branch is reached only if the
                // field is left unset.
                if (null == itemList)
                {
                    return null;
                }

                // ToArray returns a new array on each call, so callers cannot change the toolbar's
                // own list.
                return itemList.ToArray();
            }
        }

        public String AttachContentsViewKey
        {
            get { return "RalteTec.WorkSpace.Plugin.SceneView"; }
        }
        /// <summary>
        /// Filled once in the constructor and read only by IItems.
        /// </summary>
        private System.Collections.Generic.List<IItem> itemList;

        #endregion
    }
}
