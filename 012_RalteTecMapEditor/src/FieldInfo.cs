/*
 * Bundles a field's name, expression text and attribute field type into one object, with public
 * fields that the constructor fills.
 */
namespace RalteTec.MapEditor
{
    public class FieldInfo
    {
        public FieldInfo(string name, string expre, RalteTec.GeoObjects.Att.FieldType type)
        {
            fldName = name;
            fldExpre = expre;
            fldType = type;
        }
        //字段名称
        public string fldName;
        //表达式
        public string fldExpre;
        //字段类型
        public RalteTec.GeoObjects.Att.FieldType fldType;
    }
}
