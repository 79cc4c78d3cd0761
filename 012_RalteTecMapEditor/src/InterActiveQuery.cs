/*
 * Starts an interactive spatial query on the active map. It checks for edit layers of type
 * enumEditLayerVectorOrRasVectorTag, then shows InterActiveQueryForm so the user can pick the
 * mode, query type and layers. On OK it installs a rectangle or polygon query tool on the map
 * control. When the map control or active map is null, or no such layer exists, it shows a notice
 * and clears the current tool.
 */
using System.Windows.Forms;

using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public class InterActiveQuery
    {
        private MapControl mapControl;

        public InterActiveQuery(MapControl control)
        {
            mapControl = control;
        }

        public void IASpatialQuery()
        {
            // Stays false unless at least one qualifying layer is found, and only this flag
            // decides whether the notice appears, so a cancelled dialog shows no notice.
            bool hasvlayer = false;
            if (mapControl != null)
            {
                Map map = mapControl.ActiveMap;
                if (map != null)
                {
                     System.Collections.Generic.List<MapLayer> maplayers = map.GetEditLayer(EditLayerType.enumEditLayerVectorOrRasVectorTag, SelectLayerControl.Null);
                     if (maplayers != null && maplayers.Count > 0)
                     {
                         hasvlayer = true;
                         InterActiveQueryForm frm = new InterActiveQueryForm(mapControl);
                         if (frm.ShowDialog() == DialogResult.OK)
                         {
                             GISBasTool tool = null;
                             // Any mode other than RECT falls through to the polygon tool.
                             if (frm.InteractMode == (int)INTERACTMODE.RECT)
                             {
                                 tool = new InterActiveQueryRectTool(mapControl, frm.QueryType, frm.LayerDataTable);
                             }
                             else
                             {
                                 tool = new InterActiveQueryPolygonTool(mapControl, frm.QueryType, frm.LayerDataTable);
                             }

                             mapControl.SetBasTool(tool);

                         }
                         // The form is disposed whether the user confirmed or cancelled.
                         frm.Dispose();
                     }
                    
                }
            }

            if (!hasvlayer)
            {
                XMessageBox.Information(Resources.String_NoLayerToQueryC);
                mapControl.SetBasTool(null);            
                       
            }
        }



    }


}
