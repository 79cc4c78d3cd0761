/*
 * Describes the File menu bar. The constructor builds a fixed list of entries once, and each entry
 * names its command by the full name of its type. The interface members expose that list either by
 * position or as an array copy. Raster printing is a submenu that holds three device-specific
 * print entries.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class FileMenuBar : IMenuBar
    {
        #region ImenuBar接口实现
        public FileMenuBar()
        {
            var printdevicemenu = new List<IItem>();            
            // These are the entries of the raster-print submenu; ToArray hands the SubItem below
            // its own array.
            printdevicemenu.AddRange(new IItem[] { new Item(typeof(HPPrint).ToString()), new Item(typeof(CanonPrint).ToString()), new Item(typeof(EpsonPrint).ToString())});
            itemList = new List<IItem>();
            // Only the save, open-layout-view and exit entries pass true as the second argument.
            itemList.AddRange(new IItem[]
                                  {
                                      new Item(typeof(CmdCreate).ToString()),
                                      new Item(typeof(CmdOpen).ToString()),
                                      new Item(typeof(CmdSave).ToString(), true),
                                      new Item(typeof(CmdSaveAs).ToString()),
                                      new Item(typeof(CmdClose).ToString()),
                                      new Item(typeof(OpenLayoutView).ToString(), true),
                                      new Item(typeof(PrintSetting).ToString()),
                                      new Item(typeof(PrePrintView).ToString()),
                                      new Item(typeof(Print).ToString()),
                                      new SubItem(Resources.String_RasterPrint ,printdevicemenu.ToArray()),
                                      new Item(typeof(CmdExit).ToString(), true),
                                  });
        }

        public string Caption
        {
            // The (&F) suffix makes F the access key in the menu caption.
            get { return Resources.String_File + "(&F)"; }
        }
        public IItem GetItem(int pos)
        {
            if (itemList == null)
                return null;
            // pos must be between 0 and 10, matching the eleven entries added in the constructor;
            // any other value makes the list indexer throw ArgumentOutOfRangeException.
            return itemList[pos];
        }

        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                    return null;
                // Each call returns a new array, so callers cannot change the internal list
                // through it.
                return itemList.ToArray();
            }
        }
        public string AttachContentsViewKey
        {
            get { return null; }
        }
        public string Name
        {
            get { return ToString(); }
        }
        #endregion
        #region 变量声明


        private List<IItem> itemList;
        #endregion
    }
}
