namespace RalteTec.Geologic.Model.VolumeModel
{
    public enum VRenderMode
    {
        /// <summary>
        /// Each render mode selects a different cell object. Slice pairs with 3134 and entity with
        /// 3136 in GMObjType.
        /// </summary>
        VRM_SLICE =0,        //切片模式 对应3D对象类型：GM_3D_CELL_ASSIT_LIN
        VRM_VOLUME=1,        //体绘制模式
        VRM_BIRCKS=2,        //块模式
        VRM_DNYMIC=3        //实体模式 对应3D对象类型：GM_3D_CELL_ENTITY
    }
}
