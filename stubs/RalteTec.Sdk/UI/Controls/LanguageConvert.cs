// Stand-in for the GIS SDK's language convert.
namespace RalteTec.UI.Controls
{
    public static class LanguageConvert
    {
        public static int AnnFontShapeConvert(string ifnx)
        {
            return default;
        }
        public static float BackGroudExpConvert(string backExp)
        {
            return default;
        }
        public static string BGOrContourConvert(int backOrOutline)
        {
            switch (backOrOutline)
            {
                case 1: return "背景";
                case 2: return "轮廓";
                default: return "无";
            }
        }
        /// <summary>The display name of a field type.</summary>
        public static string FieldTypeConvert(RalteTec.GeoObjects.Att.FieldType fieldType)
        {
            return fieldType.ToString();
        }
        /// <summary>The layer state (a GeoMap.LayerState value) a state name shows; -1 for an unknown name.</summary>
        public static int LayerStateConvert(string state)
        {
            RalteTec.GeoMap.LayerState value;
            return System.Enum.TryParse(state, true, out value) ? (int)value : -1;
        }
        public static RalteTec.GeoObjects.Info.LinAdjustType LinAdjustTypeConvert(string arg1)
        {
            return default;
        }
        public static object LinDePntTypeConvert(string dePntType)
        {
            return default;
        }
        public static object LineMarkModeConvert(string arg1)
        {
            return default;
        }
        public static RalteTec.GeoObjects.Info.LineStyle LineStyleConvert(string strLinStyID)
        {
            RalteTec.GeoObjects.Info.LineStyle style;
            return System.Enum.TryParse(strLinStyID, out style) ? style : default(RalteTec.GeoObjects.Info.LineStyle);
        }
        public static string LinHeadTypeConvert(string arg1)
        {
            return default;
        }
        public static string LinJointTypeConvert(string arg1)
        {
            return default;
        }
        public static object LinPntTypeConvert(string pntType)
        {
            return default;
        }
        public static string LinStyleMakeTypeConvert(string arg1)
        {
            return default;
        }
        public static object LinTypeConvert(string arg1)
        {
            return default;
        }
        public static int RegPatFillModeConvert(string arg1)
        {
            return default;
        }
        public static int SpecificLinTypeConvert(string strLinType)
        {
            return default;
        }
        private static readonly System.Collections.Generic.KeyValuePair<RalteTec.GeoDataBase.XClsType, string>[] clsTypeNames =
        {
            new System.Collections.Generic.KeyValuePair<RalteTec.GeoDataBase.XClsType, string>(RalteTec.GeoDataBase.XClsType.FeatureDataSet, "Feature Datasets"),
            new System.Collections.Generic.KeyValuePair<RalteTec.GeoDataBase.XClsType, string>(RalteTec.GeoDataBase.XClsType.SFeatureCls, "Simple Feature Classes"),
            new System.Collections.Generic.KeyValuePair<RalteTec.GeoDataBase.XClsType, string>(RalteTec.GeoDataBase.XClsType.AnnotationCls, "Annotation Classes"),
            new System.Collections.Generic.KeyValuePair<RalteTec.GeoDataBase.XClsType, string>(RalteTec.GeoDataBase.XClsType.ObjectCls, "Object Classes"),
            new System.Collections.Generic.KeyValuePair<RalteTec.GeoDataBase.XClsType, string>(RalteTec.GeoDataBase.XClsType.RelationCls, "Relation Classes"),
            new System.Collections.Generic.KeyValuePair<RalteTec.GeoDataBase.XClsType, string>(RalteTec.GeoDataBase.XClsType.GNetLinkCls, "Network Classes"),
            new System.Collections.Generic.KeyValuePair<RalteTec.GeoDataBase.XClsType, string>(RalteTec.GeoDataBase.XClsType.MapSet, "Map Sets"),
            new System.Collections.Generic.KeyValuePair<RalteTec.GeoDataBase.XClsType, string>(RalteTec.GeoDataBase.XClsType.RasterCatalog, "Raster Catalogs"),
            new System.Collections.Generic.KeyValuePair<RalteTec.GeoDataBase.XClsType, string>(RalteTec.GeoDataBase.XClsType.RasterDataset, "Raster Datasets")
        };

        /// <summary>The display name of a kind of class (the name of its folder in a catalog).</summary>
        public static string XClsTypeConvert(RalteTec.GeoDataBase.XClsType clsType)
        {
            foreach (var pair in clsTypeNames)
            {
                if (pair.Key == clsType)
                    return pair.Value;
            }
            return clsType.ToString();
        }

        /// <summary>The kind of class a display name (or kind name) gives; Unknown when none does.</summary>
        public static RalteTec.GeoDataBase.XClsType XClsTypeConvert(this string name)
        {
            foreach (var pair in clsTypeNames)
            {
                if (pair.Value == name)
                    return pair.Key;
            }
            RalteTec.GeoDataBase.XClsType type;
            return System.Enum.TryParse(name, out type) ? type : RalteTec.GeoDataBase.XClsType.Unknown;
        }

        public static string SRefTypeConvert(RalteTec.GeoObjects.SpatialRef.SRefType type)
        {
            switch (type)
            {
                case RalteTec.GeoObjects.SpatialRef.SRefType.SRT_Geograph: return "Geographic Coordinate Systems";
                case RalteTec.GeoObjects.SpatialRef.SRefType.SRT_PRJ: return "Projected Coordinate Systems";
                case RalteTec.GeoObjects.SpatialRef.SRefType.SRT_NONEARTH: return "Non-Earth Coordinate Systems";
                default: return "User Coordinate Systems";
            }
        }

        public static string SRefEPTypeConvert(RalteTec.GeoObjects.SpatialRef.SRefEPType type)
        {
            return type.ToString();
        }

        public static string SRefPrjTypeConvert(RalteTec.GeoObjects.SpatialRef.SRefPrjType type)
        {
            return type.ToString();
        }

        public static string WgtTypeConvert(RalteTec.GeoDataBase.Net.WgtType type)
        {
            return type == RalteTec.GeoDataBase.Net.WgtType.Edge ? "Edge weight" : "Node weight";
        }

        public static string WgtDataTypeConvert(RalteTec.GeoDataBase.Net.WgtDataType type)
        {
            return type.ToString();
        }

        public static string RelTypeConvert(RalteTec.GeoDataBase.RelType type)
        {
            switch (type)
            {
                case RalteTec.GeoDataBase.RelType.OneToOne: return "1:1";
                case RalteTec.GeoDataBase.RelType.OneToMany: return "1:N";
                default: return "M:N";
            }
        }

        public static string RelCardTypeConvert(RalteTec.GeoDataBase.RelCardType type)
        {
            return type.ToString();
        }

        public static string RelNotifyTypeConvert(RalteTec.GeoDataBase.RelNotifyType type)
        {
            return type.ToString();
        }

        public static string RasDataTypeConvert(RalteTec.GeoDataBase.GeoRaster.RasDataType type)
        {
            return type.ToString();
        }

        public static string DomainTypeConvert(RalteTec.GeoDataBase.DomainType type)
        {
            return type == RalteTec.GeoDataBase.DomainType.DMT_CODE ? "Coded values" : "Range";
        }
        public static string AnnFontShapeConvert(int ifnx)
        {
            return default;
        }
        public static string BackGroudExpConvert(float backExp)
        {
            return default;
        }
        /// <summary>The background-or-contour number of its display name (0 none, 1 background, 2 contour).</summary>
        public static int BGOrContourConvert(string text)
        {
            for (int i = 0; i < 3; i++)
                if (BGOrContourConvert(i) == text)
                    return i;
            return 0;
        }
        public static string LinAdjustTypeConvert(RalteTec.GeoObjects.Info.LinAdjustType adjustFlg)
        {
            return default;
        }
        public static object LinDePntTypeConvert(object dePntType)
        {
            return default;
        }
        public static object LineMarkModeConvert(object linMode)
        {
            return default;
        }
        public static string LineStyleConvert(RalteTec.GeoObjects.Info.LineStyle linStyle)
        {
            return linStyle.ToString();
        }
        public static string LinHeadTypeConvert(object headType)
        {
            return default;
        }
        public static string LinJointTypeConvert(object jointType)
        {
            return default;
        }
        public static object LinPntTypeConvert(object pntType)
        {
            return default;
        }
        public static string LinStyleMakeTypeConvert(object makeMethod)
        {
            return default;
        }
        public static object LinTypeConvert(object lineType)
        {
            return default;
        }
        public static string RegPatFillModeConvert(int fillMode)
        {
            return default;
        }
        public static int SpecificLinTypeConvert(int linStyID)
        {
            return default;
        }
    }
}
