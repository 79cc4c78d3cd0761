/*
 * Keeps a single PickModeUntilCell2 in a static field shared by the section-modelling commands.
 * GetSingletion creates it on first call; later calls return the existing object and ignore their
 * arguments. getObj returns it, or null. Clear stops, disposes and nulls it, so the next
 * GetSingletion builds a fresh one.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DSectionEdit.Plugin.UI;
using RalteTec.G3DMappingBase;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class UnitCellModeSingle
    {
        private static PickModeUntilCell2 singleModeObj;
        private UnitCellModeSingle(RalteTec.PluginEngine.IApplication app,PickUntilOper oper)
        {
            singleModeObj = new PickModeUntilCell2(app, oper);
        }
        public static PickModeUntilCell2 GetSingletion(RalteTec.PluginEngine.IApplication app ,PickUntilOper oper)
        {   
            if (singleModeObj == null)
            {
                singleModeObj = new PickModeUntilCell2(app,oper);
            }
            return singleModeObj;
        }
        public static PickModeUntilCell2 getObj()
        {
           
            return singleModeObj;
        }
        public static void Clear()
        {
            if (singleModeObj != null)
            {
                singleModeObj.Stop();
                singleModeObj.Dispose();
                singleModeObj = null;
            }
        }
    }
}
