// Stand-in for the GIS SDK's edit def graph param.
namespace RalteTec.GISControl
{
    /// <summary>Edits the view environment's default graphic parameters of new points, lines, regions or annotations in the
    /// graphic parameter dialog; on OK they become the default.</summary>
    public static class EditDefGraphParam
    {
        public static void ShowGraphParam(MapControl mapControl, RalteTec.GeoObjects.GeomType gEOM_POINT_TYPE, bool arg3)
        {
            ShowGraphParam(mapControl, gEOM_POINT_TYPE);
        }
        public static void ShowGraphParam(MapControl mapControl, RalteTec.GeoObjects.GeomType eRegion)
        {
            if (mapControl == null || mapControl.GisEnvironment == null)
                return;
            RalteTec.GeoObjects.Info.GeomInfo info;
            switch (eRegion)
            {
                case RalteTec.GeoObjects.GeomType.Point: info = new RalteTec.GeoObjects.Info.PntInfo(); break;
                case RalteTec.GeoObjects.GeomType.Line: info = new RalteTec.GeoObjects.Info.LinInfo(); break;
                case RalteTec.GeoObjects.GeomType.Region: info = new RalteTec.GeoObjects.Info.RegInfo(); break;
                case RalteTec.GeoObjects.GeomType.Annotation: info = new RalteTec.GeoObjects.Info.TextAnnInfo(); break;
                default: return;
            }
            var record = new RalteTec.GeoObjects.Att.Record();
            mapControl.GisEnvironment.GetDefObjInfo(ref info, ref record);
            using (var dialog = new RalteTec.Desktop.UI.Controls.EditGraphParam(info))
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    mapControl.GisEnvironment.SetDefObjInfo(info, record);
            }
        }
        public static void ShowGraphParamEx(MapControl mapCtrl, RalteTec.GeoObjects.GeomType gT_Region, bool arg3)
        {
            ShowGraphParam(mapCtrl, gT_Region);
        }
    }
}
