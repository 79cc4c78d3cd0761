using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public partial class SnapTool3D
    {
        /// <summary>
        /// 在场景控件上建立三维吸附工具
        /// </summary>
        public SnapTool3D(SceneControl control)
        {
            m_control = control;
            m_Snaptor = new G3DSnaptor();
            m_Scale = new Dot3D(1, 1, 1);
            m_dotShow = null;
            m_strLabelOnly = "";
            m_strLabelDotOnly = "";
            m_strLabelTemp0 = "";
            m_strLabelTemp1 = "";
            m_tolerance = 5;
            m_currentType = SnapType3D.Snaptor3DNone;
            m_Snaptor.SetSnaptorRadius(m_tolerance);
            if (control != null && control.GetSceneNum() > 0)
                m_Snaptor.SetSnaptorData(control.GetScene(0));
        }

        /// <summary>
        /// 鼠标移动时吸附：吸附点为鼠标下的场景点（按比例缩放），返回 1 表示吸附成功
        /// </summary>
        public int OnMouseMove(object sender, MouseEventArgs e, int flag)
        {
            if (m_control == null || e == null)
                return 0;
            m_Snaptor.StartSnaptor();
            Dot3D p = m_control.WpToLp(e.X, e.Y);
            m_dotShow = new Dot3D(p.X / m_Scale.X, p.Y / m_Scale.Y, p.Z / m_Scale.Z);
            m_isSuccess = Snap3DConfig.IsSnap || flag != 0;
            m_currentType = m_isSuccess ? SnapType3D.Snaptor3DOnSurf : SnapType3D.Snaptor3DNone;
            m_Snaptor.EndSnaptor();
            return m_isSuccess ? 1 : 0;
        }

        /// <summary>
        /// 鼠标移动时在给定模型上吸附（第一个模型记为吸附的模型），返回 1 表示吸附成功
        /// </summary>
        public int OnMouseMovePickLabel(object sender, MouseEventArgs e, List<ModelInfo> models)
        {
            int ok = OnMouseMove(sender, e, 1);
            if (ok > 0 && models != null && models.Count > 0)
                m_modelInfo = models[0];
            return ok;
        }

        /// <summary>
        /// 释放吸附工具：清除标注，释放吸附器
        /// </summary>
        public void ReleaseSnapTool()
        {
            if (m_control != null)
                ResetState();
            if (m_Snaptor != null)
            {
                m_Snaptor.Dispose();
                m_Snaptor = null;
            }
        }
    }
}
