/*
 * Dispatches string-tagged requests either to MapManager's print and export actions or to the
 * ViewCtrl of the view-item attribute window. The tag comes in obj, and arg does double duty: an
 * IApplication is handed to MapManager before dispatch, and for other tags arg is the bool or
 * handler that the tag needs. Unknown tags and a non-string obj return null.
 */
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using static RalteTec.GeoMap.SelectSet;

namespace RalteTec.MapEditor.Plugin
{
	class InterFunction : IFunction
	{
		#region IFunction 成员

		public object Invoke(object obj, object arg)
		{
			object retObj = null;
			
			// Any call whose arg is an application updates MapManager, even if the tag then does
			// nothing.
			if (arg is RalteTec.PluginEngine.IApplication)
				MapManager.SetApplication( arg as RalteTec.PluginEngine.IApplication);

			string tagValue = obj as string;
            switch (tagValue)
            {
				case "PrePrintView":
					MapManager.GetMapManager(null).PrePrint();
					break;

                case "LayoutMapSetting":
                    MapManager.GetMapManager(null).LayoutMapSetting();
                    break;

				case "Print":
					MapManager.GetMapManager(null).Print(true);
					break;

				case "OutRasterFile":
					MapManager.GetMapManager(null).OutRasterFile();
					break;

				case "OutEPSFile":
					MapManager.GetMapManager(null).OutEPSFile();
					break;

				// Ignored when the window has no ViewCtrl or when arg is not a bool.
				case "SetKeepOnOtherView":
					ViewItemAttr viewCtrlAtrr1 = DwViewItemAttr.ViewCtrl;
                    if (viewCtrlAtrr1 != null)
                    {
                        if (arg is bool)
                            viewCtrlAtrr1.KeepOnOtherView = (bool)arg;
                    }
					break;

				// Returns a boxed bool, or null when there is no ViewCtrl.
				case "GetKeepOnOtherView":
					ViewItemAttr  viewCtrlAtrr2 = DwViewItemAttr.ViewCtrl;
					if (viewCtrlAtrr2 != null)
						retObj = viewCtrlAtrr2.KeepOnOtherView;
					break;

				case "GetSelectionOfSelectSetView":
					ViewItemAttr  viewCtrlAtrr3 = DwViewItemAttr.ViewCtrl;
					if (viewCtrlAtrr3 != null)
						retObj = viewCtrlAtrr3.GetSelection();
					break;

				// Adds the caller's handler to whichever ViewCtrl exists now; nothing happens if
				// arg is not a SelectSetChangedHandler.
				case "AddSelectionChangedEvent":
                    if (arg is SelectSetChangedHandler)
                    {
                        ViewItemAttr  viewCtrlAtrr4 = DwViewItemAttr.ViewCtrl;
                        if (viewCtrlAtrr4 != null)
                            viewCtrlAtrr4.SelectionChanged += arg as SelectSetChangedHandler;
                    }
					break;

				// Removal mirrors the add case and likewise needs a ViewCtrl and a handler-typed
				// arg.
				case "RemoveSelectionChangedEvent":
                    if (arg is SelectSetChangedHandler)
                    {
                        ViewItemAttr  viewCtrlAtrr5 = DwViewItemAttr.ViewCtrl;
                        if (viewCtrlAtrr5 != null)
                            viewCtrlAtrr5.SelectionChanged -= arg as SelectSetChangedHandler;
                    }
					break;
			}

			return retObj;
		}

		#endregion
	}
}
