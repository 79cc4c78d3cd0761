using System.Collections.Generic;
using RalteTec.G3DMappingBase;
using RalteTec.GeoMap;
using RalteTec.GISControl;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public partial class ImportDummySection
    {
        /// <summary>
        /// 从二维视图中移去虚拟剖面的图层（地层区、地层线与两个临时剖面图层）
        /// </summary>
        private void RemoveMapControlLayer()
        {
            MapControl mapCtrl = GMRunTime.GetMapControl(App, CtrlType.GMW_BASECTRL) as MapControl;
            if (mapCtrl == null || mapCtrl.ActiveMap == null)
            {
                return;
            }
            List<MapLayer> layers = new List<MapLayer>();
            for (int i = 0; i < mapCtrl.ActiveMap.LayerCount; i++)
            {
                MapLayer layer = mapCtrl.ActiveMap.get_Layer(i);
                if (layer.Name == "虚拟剖面_地层区" || layer.Name == "虚拟剖面_地层线"
                    || (layer.URL.Contains("虚拟剖面") && (layer.Name == "临时虚拟剖面1" || layer.Name == "临时虚拟剖面2")))
                {
                    layers.Add(layer);
                }
            }
            foreach (MapLayer layer in layers)
            {
                mapCtrl.ActiveMap.Remove(layer);
            }
            mapCtrl.TryRefresh();
        }
    }
}
