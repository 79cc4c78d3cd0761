namespace RalteTec.Geologic.Model.GeologicModelCommon
{
    //地质模型数据类型:GeoObjCls.GetGeoType 返回注册时的类型
    public enum GeoModelDataType
    {
        /// <summary>
        /// Unit-cell section: PmToUnitCell registers the section's data set with GeomType.eGT3DSectionUnit,
        /// so a class whose registered type is this one counts as a unit-cell section.
        /// </summary>
        Section3d_unit = RalteTec.GeoObjects.GeomType.eGT3DSectionUnit
    }
}
