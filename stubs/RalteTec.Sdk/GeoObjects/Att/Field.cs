// Stand-in for the GIS SDK's attribute field definition.
namespace RalteTec.GeoObjects.Att
{
    [System.Serializable]
    public class Field : System.IDisposable
    {
        public Field()
        {
            FieldName = "";
            FieldType = FieldType.CharString;
            MskLength = 20;
            PtcPosition = -1;
            Editable = 1;
        }

        public string FieldName { get; set; }
        public string FldName
        {
            get { return FieldName; }
            set { FieldName = value; }
        }
        public FieldType FieldType { get; set; }
        /// <summary>Display (mask) length in characters.</summary>
        public int MskLength { get; set; }
        /// <summary>Digits after the decimal point.</summary>
        public int PointLength { get; set; }
        public int FieldLength { get; set; }
        /// <summary>Position in the record; -1 lets the field list number it.</summary>
        public int PtcPosition { get; set; }
        public short Editable { get; set; }
        public bool PtFlag { get; set; }
        public int FClsID { get; set; }
        public int WgtID { get; set; }
        public int Handle
        {
            get { return GetHashCode(); }
        }

        public Field Clone()
        {
            return (Field)MemberwiseClone();
        }

        public void Dispose()
        {
        }
        private ExtField extField;

        /// <summary>The field's extended properties (default value, nullability, shape); null when none were set.</summary>
        public ExtField GetExtField()
        {
            return extField;
        }
        public void SetExtField(ExtField ext)
        {
            extField = ext;
        }
    }
}
