using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 层号编辑的公共操作：层号存放在要素属性的mpLayer字段中
    /// </summary>
    internal static class LayerNoEdit
    {
        internal const string FieldName = "mpLayer";

        /// <summary>图层数据是否有层号字段（没有时提示）</summary>
        internal static bool HasLayerNoField(VectorLayer layer)
        {
            IVectorCls cls = layer == null ? null : layer.GetData() as IVectorCls;
            Fields fields = cls == null ? null : cls.Fields;
            for (int i = 0; fields != null && i < fields.Count; i++)
            {
                if (fields.GetItem(i).FieldName == FieldName)
                    return true;
            }
            RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_NomplayerField);
            return false;
        }

        /// <summary>要素的层号（无值为-1）</summary>
        internal static int GetLayerNo(Record att)
        {
            object value = att == null ? null : att.get_FldVal(FieldName);
            int no;
            return value != null && int.TryParse(System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), out no) ? no : -1;
        }

        /// <summary>改写要素的层号</summary>
        internal static bool SetLayerNo(IVectorCls cls, long id, int layerNo)
        {
            IGeometry geometry;
            Record att;
            GeomInfo info;
            if (cls == null || !cls.Get(id, out geometry, out att, out info) || att == null)
                return false;
            att.SetValue(FieldName, layerNo);
            return cls.Update(id, geometry, att, info);
        }
    }
}
