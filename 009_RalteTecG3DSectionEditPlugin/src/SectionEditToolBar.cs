/*
 * Describes the section-editing toolbar as a fixed array of item descriptors. The array is built
 * once in the constructor and returned unchanged through IItems. Each descriptor is keyed by a
 * command's full type name, the same key form UnitlMakeDumSectionMode uses to look this toolbar
 * up.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class SectionEditToolBar : IToolBar
    {
        IItem[] items;
        public SectionEditToolBar()
        {
            // Only slots 0 to 4 are filled below. Slots 5 to 9 stay null and are returned by
            // IItems as they are.
            items = new IItem[10];
            items[0] = new Item() { Key = typeof(UnitlSectionSave).ToString(), Group = true };
            items[1] = new Item() { Key = typeof(UnitlMakeDumSectionMode).ToString(), Group = true };
            items[2] = new Item() { Key = typeof(DumSectionAddFault).ToString(), Group = false };
            items[3] = new Item() { Key = typeof(ImportDummySection).ToString(), Group = false };

            List<IItem> subItems = new List<IItem>();
            subItems.Add(new Item() { Key = typeof(UnitlSectionModeCreateLine).ToString(), Group = true, ShowLargeImage = false });
            subItems.Add(new Item() { Key = typeof(UnitlSectionModeCreateSurface).ToString(), Group = true, ShowLargeImage = false });
            subItems.Add(new Item() { Key = typeof(UnitlSectionModeCreateEntity).ToString(), Group = true, ShowLargeImage = false });
            // Slot 4 nests the three creation commands under the UnitlSectionMode2 key. Each
            // nested item has ShowLargeImage turned off, and the container has an empty caption.
            items[4] = new SubItem() { Items = subItems.ToArray(), Key = typeof(UnitlSectionMode2).ToString(), Caption = "", Group = true };
        }

        #region IToolBar 成员

        public string AttachContentsViewKey
        {
            get { return ""; }
        }

        #endregion

        #region IBar 成员

        public string Caption
        {
            get { return "半自动交互建模工具条"; }
        }

        public IItem[] IItems
        {
            get { return items; }
        }

        public string Name
        {
            get { return "半自动交互建模工具条"; }
        }

        #endregion
    }
}
