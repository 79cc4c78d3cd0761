// Stand-in for the GIS SDK's attribute field types (callers spell each type several ways; one value per type).
namespace RalteTec.GeoObjects.Att
{
    public enum FieldType
    {
        Unknown = 0, fldUnknown = Unknown, enumFldTypeNULL = Unknown,
        Boolean = 1, enumFldTypeBool = Boolean,
        Byte = 2, SmallInt = Byte, FIELDTYPE_INT8 = Byte, enumFldTypeByte = Byte,
        Short = 3, fldShort = Short, FIELDTYPE_INT16 = Short, enumFldTypeShort = Short,
        Int = 4, Integer = Int, fldInt = Int, enumFldInt = Int, dbField_Int = Int, FIELDTYPE_INT32 = Int, enumFldTypeInt = Int,
        Long = 5, LONG = Long, fldLong = Long, FIELDTYPE_INT64 = Long, enumFldTypeLong = Long,
        Float = 6, SmallFloat = Float, fldFloat = Float, FieldTypeFlt = Float, dbField_Float = Float, FIELDTYPE_SINGLE = Float, enumFldTypeFloat = Float,
        Double = 7, fldDouble = Double, enumFldDouble = Double, FLDTYPE_DOUBLE = Double, FIELDTYPE_DOUBLE = Double, T_DOUBLE = Double,
        ftNumber = Double, enumFldTypeDouble = Double,
        Char = 8, CHAR = Char, FLDTYPE_CHAR = Char, FieldTypeChar = Char, SmallChar = Char, eFtCharType = Char, enumFldTypeChar = Char,
        CharString = 9, String = CharString, ftString = CharString, fldStr = CharString, FLDTYPE_STRING = CharString, FIELDTYPE_STRING = CharString,
        enumFldString = CharString,
        WChar = 10,
        Text = 11,
        Date = 12, DateType = Date, enumFldTypeDate = Date,
        Time = 13, enumFldTypeTime = Time,
        DateTime = 14,
        GUID = 15, FIELDTYPE_ROWGUID = GUID,
        AutoID = 16, FIELDTYPE_ROWID = AutoID, enumFldTypeAutoID = AutoID,
        IDRef = 17, enumFldTypeIDRef = IDRef,
        Color = 18, enumFldColor = Color,
        Decimal = 101,
    }
}
