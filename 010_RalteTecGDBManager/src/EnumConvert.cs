/*
 * Converts AddType and SaveType values to display strings taken from the plugin resources and back
 * again. Formatting returns the enum name for values without a resource entry. Parsing falls back
 * to a default value when the text matches no resource string.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using RalteTec.GeoObjects;
using RalteTec.GDBManager.Plugin.Properties;
using RalteTec.GeoObjects.Metadata;
using System.Resources;
namespace RalteTec.GDBManager
{
    internal static class EnumConvert
    {
        public static string ConvertAddType(AddType addType)
        {
            // For any value other than Picture, the unlocalized enum name is returned, and the
            // string overload does not map that name back.
            var str = addType.ToString();

            switch (addType)
            {
                case AddType.Picture:
                    str = Resources.String_Picture;
                    break;
            }
            return str;
        }

        public static AddType ConvertAddType(string strAddType)
        {
            // Picture is the default, so any input returns Picture, including null or text that
            // matches nothing.
            var addType = AddType.Picture;

            if (strAddType == Resources.String_Picture)
                addType = AddType.Picture;

            return addType;
        }

        public static string ConvertSaveType(SaveType saveType)
        {
            var str = saveType.ToString();

            switch (saveType)
            {
                case SaveType.Path:
                    str = Resources.String_Path;
                    break;
                case SaveType.Data:
                    str = Resources.String_Data;
                    break;
            }
            return str;
        }

        public static SaveType ConvertSaveType(string strSaveType)
        {
            // The comparison is exact and case-sensitive against the current resource text, so
            // null or unmatched text yields Data.
            var saveType = SaveType.Data;

            if (strSaveType == Resources.String_Data)
                saveType = SaveType.Data;
            else if (strSaveType == Resources.String_Path)
                saveType = SaveType.Path;

            return saveType;
        }
    }
}
