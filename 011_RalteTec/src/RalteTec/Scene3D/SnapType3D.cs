namespace RalteTec.Scene3D
{
    // 枚举类型 SnapType3D 捕捉方式
    public enum SnapType3D
    {
        /// <summary>
        /// Each value is a single bit, so modes can be combined with | and tested with &amp;. The
        /// enum has no [Flags] attribute, so ToString prints a number for combinations.
        /// </summary>
        Snaptor3DOnSurf = 0x00010000,    // 吸附地表
        Snaptor3DBoundary = 0x00008000,  // 捕捉边界
        Snaptor3DMiddle = 0x00004000,   // 捕捉中点
        Snaptor3DNode = 0x00002000,    // 捕捉顶点
        Snaptor3DHead = 0x00001000,    // 捕捉始末点
        /// <summary>
        /// Zero means no snapping, and it is the default of an unset field.
        /// </summary>
        Snaptor3DNone = 0x00000000,    // 无捕捉
    };
}
