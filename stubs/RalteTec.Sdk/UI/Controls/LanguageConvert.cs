// Stand-in for the GIS SDK's language convert.
namespace RalteTec.UI.Controls
{
    public static class LanguageConvert
    {
        // The display names of coded values, in code order (the one language the program ships). A value kept as its
        // display name is the same string instance, so values compare equal as objects.
        private static readonly string[] fontShapes = { "Normal", "Left italic", "Italic", "Left shear", "Right shear" };
        private static readonly string[] fillModes = { "Common gradient", "Linear gradient", "Rectangular gradient", "Circle gradient" };
        private static readonly string[] lineStyles = { "General mode", "Mark line", "Gradual line", "Electric line", "Arrow line" };
        private static readonly string[] adjustTypes = { "Broken line", "Smooth line", "No adjustment" };
        private static readonly string[] headTypes = { "Round head", "Flat head", "Square head" };
        private static readonly string[] jointTypes = { "Round", "Square", "Butt" };
        private static readonly string[] makeTypes = { "By point", "By rule" };
        // The one name each field type shows (the enum gives a type several names, and any of them may come out of its ToString).
        private static readonly string[] fieldTypes = { "Unknown", "Boolean", "Byte", "Short", "Integer", "Long", "Float", "Double", "Char", "String",
            "WChar", "Text", "Date", "Time", "DateTime", "GUID", "AutoID", "IDRef", "Color" };

        /// <summary>The code of a display name (-1 when it is none of them).</summary>
        private static int CodeOf(string[] names, string text)
        {
            return System.Array.IndexOf(names, text);
        }

        /// <summary>The display name of a code (the code as text when out of range).</summary>
        private static string NameOf(string[] names, int code)
        {
            return code >= 0 && code < names.Length ? names[code] : code.ToString();
        }

        /// <summary>A value kept as its display name (or code): its display name, as the one shared instance where it is one of them.</summary>
        private static string Display(string[] names, object value)
        {
            if (value is int || value is short || value is byte || value is sbyte)
                return NameOf(names, System.Convert.ToInt32(value));
            string text = value as string;
            int code = CodeOf(names, text);
            return code >= 0 ? names[code] : text;
        }

        /// <summary>The code of a font shape's display name (0, Normal, for an unknown one).</summary>
        public static int AnnFontShapeConvert(string ifnx)
        {
            return System.Math.Max(0, CodeOf(fontShapes, ifnx));
        }
        /// <summary>The background expansion a text shows (its number; 0 when it has none).</summary>
        public static float BackGroudExpConvert(string backExp)
        {
            float value;
            return backExp != null && float.TryParse(System.Text.RegularExpressions.Regex.Match(backExp, @"-?\d+(\.\d+)?").Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }
        public static string BGOrContourConvert(int backOrOutline)
        {
            switch (backOrOutline)
            {
                case 1: return "Background";
                case 2: return "Contour";
                default: return "None";
            }
        }
        /// <summary>The display name of a field type (one of the enum's names for it, so it parses back).</summary>
        public static string FieldTypeConvert(RalteTec.GeoObjects.Att.FieldType fieldType)
        {
            int code = (int)fieldType;
            return code >= 0 && code < fieldTypes.Length ? fieldTypes[code] : fieldType.ToString();
        }
        /// <summary>The layer state (a GeoMap.LayerState value) a state name shows; -1 for an unknown name.</summary>
        public static int LayerStateConvert(string state)
        {
            RalteTec.GeoMap.LayerState value;
            return System.Enum.TryParse(state, true, out value) ? (int)value : -1;
        }
        /// <summary>The adjust type of its display name (altMove, break line, for an unknown one).</summary>
        public static RalteTec.GeoObjects.Info.LinAdjustType LinAdjustTypeConvert(string arg1)
        {
            return (RalteTec.GeoObjects.Info.LinAdjustType)System.Math.Max(0, CodeOf(adjustTypes, arg1));
        }
        /// <summary>A decorating point style is kept as the text shown.</summary>
        public static object LinDePntTypeConvert(string dePntType)
        {
            return dePntType;
        }
        /// <summary>A mark mode is kept as the text shown.</summary>
        public static object LineMarkModeConvert(string arg1)
        {
            return arg1;
        }
        /// <summary>The line style of a line mode's display name (COMM, general mode, for an unknown one).</summary>
        public static RalteTec.GeoObjects.Info.LineStyle LineStyleConvert(string strLinStyID)
        {
            return (RalteTec.GeoObjects.Info.LineStyle)System.Math.Max(0, CodeOf(lineStyles, strLinStyID));
        }
        /// <summary>A line head type is kept as its display name.</summary>
        public static string LinHeadTypeConvert(string arg1)
        {
            return Display(headTypes, arg1);
        }
        /// <summary>A line joint type is kept as its display name.</summary>
        public static string LinJointTypeConvert(string arg1)
        {
            return Display(jointTypes, arg1);
        }
        /// <summary>A control point style is kept as the text shown.</summary>
        public static object LinPntTypeConvert(string pntType)
        {
            return pntType;
        }
        /// <summary>A line making method is kept as its display name.</summary>
        public static string LinStyleMakeTypeConvert(string arg1)
        {
            return Display(makeTypes, arg1);
        }
        /// <summary>A line type is kept as the text shown.</summary>
        public static object LinTypeConvert(string arg1)
        {
            return arg1;
        }
        /// <summary>The code of a fill mode's display name (0, common gradient, for an unknown one).</summary>
        public static int RegPatFillModeConvert(string arg1)
        {
            return System.Math.Max(0, CodeOf(fillModes, arg1));
        }
        /// <summary>The line style number a text shows (0 when it has none).</summary>
        public static int SpecificLinTypeConvert(string strLinType)
        {
            int value;
            return strLinType != null && int.TryParse(System.Text.RegularExpressions.Regex.Match(strLinType, @"-?\d+").Value, out value) ? value : 0;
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

        /// <summary>The kind of class a display name (or kind name) gives, also after a geometry ("Point Simple Feature Classes"); Unknown when none does.</summary>
        public static RalteTec.GeoDataBase.XClsType XClsTypeConvert(this string name)
        {
            foreach (var pair in clsTypeNames)
            {
                if (pair.Value == name || name != null && name.EndsWith(" " + pair.Value))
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
            switch (type)
            {
                case RalteTec.GeoObjects.SpatialRef.SRefEPType.EPGeodeticBeijing54: return "Beijing 1954";
                case RalteTec.GeoObjects.SpatialRef.SRefEPType.EPInternationa1980: return "International 1980";
                default: return type.ToString();
            }
        }

        public static string SRefPrjTypeConvert(RalteTec.GeoObjects.SpatialRef.SRefPrjType type)
        {
            switch (type)
            {
                case RalteTec.GeoObjects.SpatialRef.SRefPrjType.SRT_UTM: return "UTM";
                case RalteTec.GeoObjects.SpatialRef.SRefPrjType.SP_PrjZone: return "Gauss-Kruger (zones)";
                case RalteTec.GeoObjects.SpatialRef.SRefPrjType.SRPT_DEGREE: return "None (longitude and latitude)";
                case RalteTec.GeoObjects.SpatialRef.SRefPrjType.PgrMercator: return "Mercator";
                default: return type.ToString();
            }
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
            return NameOf(fontShapes, ifnx);
        }
        public static string BackGroudExpConvert(float backExp)
        {
            return backExp.ToString(System.Globalization.CultureInfo.InvariantCulture);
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
            return NameOf(adjustTypes, (int)adjustFlg);
        }
        public static object LinDePntTypeConvert(object dePntType)
        {
            return dePntType != null ? dePntType.ToString() : "";
        }
        public static object LineMarkModeConvert(object linMode)
        {
            return linMode != null ? linMode.ToString() : "";
        }
        public static string LineStyleConvert(RalteTec.GeoObjects.Info.LineStyle linStyle)
        {
            return NameOf(lineStyles, (int)linStyle);
        }
        public static string LinHeadTypeConvert(object headType)
        {
            return Display(headTypes, headType);
        }
        public static string LinJointTypeConvert(object jointType)
        {
            return Display(jointTypes, jointType);
        }
        public static object LinPntTypeConvert(object pntType)
        {
            return pntType != null ? pntType.ToString() : "";
        }
        public static string LinStyleMakeTypeConvert(object makeMethod)
        {
            return Display(makeTypes, makeMethod);
        }
        public static object LinTypeConvert(object lineType)
        {
            return lineType != null ? lineType.ToString() : "";
        }
        public static string RegPatFillModeConvert(int fillMode)
        {
            return NameOf(fillModes, fillMode);
        }
        /// <summary>The line style number is shown as it is.</summary>
        public static int SpecificLinTypeConvert(int linStyID)
        {
            return linStyID;
        }
    }
}
