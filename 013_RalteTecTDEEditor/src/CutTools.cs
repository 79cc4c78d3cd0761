/*
 * Provides four scene tools that only open and close a cutting dialog. Each one keeps the
 * SceneControl, opens its form through a static ShowForm call when the tool becomes active, and
 * closes it through the static CloseForm when the tool is cancelled. No mouse or key handling is
 * done here, so these tools react only to activation and cancellation.
 */
using RalteTec.G3DAnalysis.GeoModeling;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoMap;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// Tool for CutSfclsByXYZForm; the stored control is handed to the form on activation.
    /// </summary>
    class CutByXYZ : BasTool
    {
        private SceneControl control;               //视图控件
        public CutByXYZ(SceneControl control)
        {
            this.control = control;
            this.Active += new ToolEventHandler(CutByXYZ_Active);
            this.Cancel += new ToolEventHandler(CutByXYZ_Cancel);
        }
        /// <summary>
        /// Closing goes through the form's static method, so the tool holds no reference to the
        /// dialog it opened.
        /// </summary>
        void CutByXYZ_Cancel(object sender, ToolEventArgs e)
        {
            CutSfclsByXYZForm.CloseForm();
        }

        void CutByXYZ_Active(object sender, ToolEventArgs e)
        {
            CutSfclsByXYZForm.ShowForm(control);
        }
    }

    /// <summary>
    /// Same pattern as CutByXYZ, using CutSfclsByABForm.
    /// </summary>
    class CutByAB : BasTool
    {
        private SceneControl control;               //视图控件

        public CutByAB(SceneControl control)
        {
            this.control = control;
            this.Active += new ToolEventHandler(CutByAB_Active);
            this.Cancel += new ToolEventHandler(CutByAB_Cancel);
        }
        void CutByAB_Cancel(object sender, ToolEventArgs e)
        {
            CutSfclsByABForm.CloseForm();
        }

        void CutByAB_Active(object sender, ToolEventArgs e)
        {
            CutSfclsByABForm.ShowForm(control);
        }
    }

    /// <summary>
    /// Same pattern, using CutByCylinderForm.
    /// </summary>
    class CutByCylinder : BasTool
    {
        private SceneControl control;               //视图控件
        public CutByCylinder(SceneControl control)
        {
            this.control = control;
            this.Active += new ToolEventHandler(CutByCylinder_Active);
            this.Cancel += new ToolEventHandler(CutByCylinder_Cancel);
        }
        void CutByCylinder_Cancel(object sender, ToolEventArgs e)
        {
            CutByCylinderForm.CloseForm();
        }
        void CutByCylinder_Active(object sender, ToolEventArgs e)
        {
            CutByCylinderForm.ShowForm(control);
        }
    }

    /// <summary>
    /// Same pattern, using CutByBoxForm; each activation calls ShowForm again with the stored
    /// control.
    /// </summary>
    class CutByBox : BasTool
    {
        private SceneControl control;               //视图控件

        public CutByBox(SceneControl control)
        {
            this.control = control;
            this.Active += new ToolEventHandler(CutByBox_Active);
            this.Cancel += new ToolEventHandler(CutByBox_Cancel);
        }

        void CutByBox_Cancel(object sender, ToolEventArgs e)
        {
            CutByBoxForm.CloseForm();
        }

        void CutByBox_Active(object sender, ToolEventArgs e)
        {
            CutByBoxForm.ShowForm(control);
        }

    }
}
