using RalteTec.GeoObjects.Geometry;
using RalteTec.Scene3D;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 编辑对象：所选模型及其移动前的线
    /// </summary>
    public class EditMode
    {
        private ModelInfo mode;

        /// <summary>
        /// 模型信息（图层、场景、ID）
        /// </summary>
        public ModelInfo Mode
        {
            get { return mode; }
        }

        /// <summary>
        /// 模型的线
        /// </summary>
        public GeoVarLine Line { get; set; }

        public void SetModeInfo(ModelInfo info)
        {
            mode = info;
        }
    }
}
