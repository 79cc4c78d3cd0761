/*
 * Previews and applies a rotation to one model entity picked in a 3D scene, in a modeless dialog.
 * The constructor or InitSelSet reads the first selected entity from a ModelLayer's SFeatureCls,
 * then InitUI places the pivot sliders around the class extent and sets each angle to zero. Every
 * slider change calls AppendEntity, which rotates a fresh clone of the stored geometry about the
 * pivot and appends a preview model and a pivot marker to the scene, keeping their ids in entitys
 * so ClearEntity can remove them. OK writes the rotated geometry back through cls.Update and
 * refreshes the layer; Cancel or closing only removes the preview. ShowForm keeps one static
 * instance, reusing it or creating a new one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.G3DAnalysis;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.UI.Controls;
using RalteTec.Desktop.UI.Controls;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using RalteTec.WorkSpace.Plugin;
namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 旋转实体对话框
    /// </summary>
    public partial class RotateModelForm : XtraForm
    {
        /// <summary>
        /// Single shared instance used by ShowForm, CloseForm and RotateForm; it is null until the
        /// first ShowForm call.
        /// </summary>
        private static RotateModelForm rotateForm = null;// 旋转模型窗口

        private SceneControl sceneCtrl = null;              // 场景控件
        /// <summary>
        /// Set while code assigns slider values so the EditValueChanged handler does not rebuild
        /// the preview on each programmatic change; it also stops AppendEntity from re-entering
        /// itself through those events.
        /// </summary>
        private bool bUpdating = false;                     // 是否正在更新中
        private UInt32 oid = 0;                             // 操作的实体的ID
        private IGeometry geometry = null;                  // 操作的实体几何要素
        /// <summary>
        /// Read together with geometry and geomInfo by InitInfo and passed back unchanged to
        /// cls.Update on OK.
        /// </summary>
        private Record rcd = null;                          // 操作的实体属性数据
        private GeomInfo geomInfo = null;                   // 操作的实体的几何显示信息
        /// <summary>
        /// Rotated clone built by AppendEntity. While it is null, OK writes back the unrotated
        /// geometry; InitSelSet resets it so the rotation of a previous entity is not saved for a
        /// new selection.
        /// </summary>
        private IGeometry newGeometry = null;               // 旋转后的实体几何要素
        private Scene scene = null;                         // 场景对象
        private SFeatureCls cls = null;                     // 要素类
        /// <summary>
        /// Scene ids of the preview model and pivot marker; they belong to the current sceneCtrl,
        /// so they must be removed before that control is replaced.
        /// </summary>
        private List<UInt32> entitys = new List<UInt32>();      // 标示对象
        /// <summary>
        /// Render index of the source ModelLayer, passed to UpdateScene after a successful write;
        /// it stays -1 until InitInfo finds a model layer.
        /// </summary>
        private int layerIndex = -1;                        // 模型图层索引


        /// <summary>
        /// Raised by the pick-up button. Picking is left to the subscriber, and UpdateCenterDot
        /// accepts the resulting hit set.
        /// </summary>
        internal event System.EventHandler EnablePickup;

        /// <summary>
        /// Order matters: sceneCtrl must be set before InitInfo calls sceneCtrl.GetScene, and
        /// InitInfo must fill cls before InitUI reads its extent.
        /// </summary>
        public RotateModelForm(SceneControl ctrl, Select3DSet selset)
        {
            InitializeComponent();

            sceneCtrl = ctrl;

            // 初始化编辑实体信息
            InitInfo(selset);

            // 初始化UI
            InitUI();
        }

        /// <summary>
        /// 获取和设置场景录入控件
        /// </summary>
        public SceneControl SceneControl
        {
            get
            {
                return sceneCtrl;
            }
            set
            {
                // Removes the preview from the old control first, since the ids in entitys are
                // only valid there.
                ClearEntity();
                sceneCtrl = value;
            }
        }

        /// <summary>
        /// 初始化编辑选择集
        /// </summary>
        /// <param name="selset">选择集</param>
        public void InitSelSet(Select3DSet selset)
        {
            // Dropping the old rotated geometry means an immediate OK saves the new entity
            // unchanged.
            newGeometry = null;

            // 初始化编辑实体信息
            InitInfo(selset);

            // 初始化UI
            InitUI();
        }

        /// <summary>
        /// Uses only the first hit, and only when it has a model and a Dot3D world position; null
        /// or empty sets are ignored. The three assignments run under bUpdating, so the preview is
        /// rebuilt once by AppendEntity instead of once per axis.
        /// </summary>
        public void UpdateCenterDot(Result3DSet selset)
        {
            if (selset != null && selset.Num > 0)
            {
                Result3DItem item = selset[0];
                if (item.HasModel)
                {
                    Dot3D dot = item.WorldPos as Dot3D;
                    if (dot != null)
                    {
                        bUpdating = true;

                        this.zTBarContainerEdit_PntX.Value = dot.X;
                        this.zTBarContainerEdit_PntY.Value = dot.Y;
                        this.zTBarContainerEdit_PntZ.Value = dot.Z;

                        bUpdating = false;

                        AppendEntity();
                    }
                }
            }
        }

        // 初始化UI
        private void InitUI()
        {
            // Held for the whole method so that setting Min, Max and values fires no preview
            // rebuilds.
            bUpdating = true;

            Rect3D rect = GetRange3D();
            if (rect != null)
            {
                // Spans come from GetRange3D, which pads flat axes, and are rounded to 4 decimals.
                // Example: X from 100 to 120 gives width 20 and center 110, so the X slider runs
                // from 10 to 210 (center plus or minus five widths).
                double dWidth = System.Math.Round(rect.XMax - rect.XMin, 4);
                double dHeight = System.Math.Round(rect.YMax - rect.YMin, 4);
                double dDepth = System.Math.Round(rect.ZMax - rect.ZMin, 4);

                Dot3D center = new Dot3D();
                center.X = System.Math.Round((rect.XMax + rect.XMin) / 2, 4);
                center.Y = System.Math.Round((rect.YMax + rect.YMin) / 2, 4);
                center.Z = System.Math.Round((rect.ZMax + rect.ZMin) / 2, 4);

                // 设置控件可修改范围
                this.zTBarContainerEdit_PntX.EditValue = center.X;
                zTBarContainerEdit_PntX.Min = center.X - dWidth * 5;
                zTBarContainerEdit_PntX.Max = center.X + dWidth * 5;
                zTBarContainerEdit_PntX.Value = center.X;

                this.zTBarContainerEdit_PntY.EditValue = center.Y;
                zTBarContainerEdit_PntY.Min = center.Y - dHeight * 5;
                zTBarContainerEdit_PntY.Max = center.Y + dHeight * 5;
                zTBarContainerEdit_PntY.Value = center.Y;

                this.zTBarContainerEdit_PntZ.EditValue = center.Z;
                zTBarContainerEdit_PntZ.Min = center.Z - dDepth * 5;
                zTBarContainerEdit_PntZ.Max = center.Z + dDepth * 5;
                zTBarContainerEdit_PntZ.Value = center.Z;
            }

            // 设置控件可修改范围
            this.zTBarContainerEdit_xDegree.Text = "0";
            // Each angle is limited to 0..360; typed values outside that range are rejected by the
            // EditValueChanging handler.
            zTBarContainerEdit_xDegree.Min = 0;
            zTBarContainerEdit_xDegree.Max = 360;
            zTBarContainerEdit_xDegree.Value = 0;

            // 设置控件可修改范围
            this.zTBarContainerEdit_yDegree.Text = "0";
            zTBarContainerEdit_yDegree.Min = 0;
            zTBarContainerEdit_yDegree.Max = 360;
            zTBarContainerEdit_yDegree.Value = 0;

            // 设置控件可修改范围
            this.zTBarContainerEdit_zDegree.Text = "0";
            zTBarContainerEdit_zDegree.Min = 0;
            zTBarContainerEdit_zDegree.Max = 360;
            zTBarContainerEdit_zDegree.Value = 0;

            bUpdating = false;
        }

        // 获取实体范围
        private Rect3D GetRange3D()
        {
            // Uses the extent of the whole feature class, not only the selected entity, and pads
            // any axis with zero span so the pivot sliders get a nonzero range.
            Rect3D rect = new Rect3D();
            if (cls != null)
            {
                // 获取实体范围
                Rect3D tempRect = cls.GetRange3D();
                if (tempRect != null)
                {
                    rect = tempRect;

                    // 计算实体宽度高度
                    double dWidth = tempRect.XMax - tempRect.XMin;
                    double dHeight = tempRect.YMax - tempRect.YMin;
                    double dDepth = tempRect.ZMax - tempRect.ZMin;

                    // 获取实体最大维度范围
                    double dOriDif = System.Math.Max(System.Math.Max(dWidth, dHeight), dDepth);

                    // 如果最大维度范围为0, 设置默认值
                    if (dOriDif == 0)
                    {
                        dOriDif = 10;
                    }

                    // 如果不存在X方向维度, 设置X方向默认值
                    if (dWidth == 0)
                    {
                        // Example: X span 0 and largest span 40 give dWidth 4, widening X by 0.2
                        // on each side to a span of 0.4.
                        dWidth = dOriDif / 10;
                        rect.XMin = tempRect.XMin - dWidth * 0.05;
                        rect.XMax = tempRect.XMax + dWidth * 0.05;
                    }

                    // 如果不存在Y方向维度, 设置Y方向默认值
                    if (dHeight == 0)
                    {
                        dHeight = dOriDif / 10;
                        rect.YMin = tempRect.YMin - dHeight * 0.05;
                        rect.YMax = tempRect.YMax + dHeight * 0.05;
                    }

                    // 如果不存在Z方向维度, 设置Z方向默认值
                    if (dDepth == 0)
                    {
                        dDepth = dOriDif / 10;
                        rect.ZMin = tempRect.ZMin - dDepth * 0.05;
                        rect.ZMax = tempRect.ZMax + dDepth * 0.05;
                    }
                }
            }

            return rect;
        }

        // 清除实体
        private void ClearEntity()
        {
            // Removes every tracked preview object from the scene control before the list is
            // emptied.
            foreach (UInt32 id in entitys)
            {
                sceneCtrl.Remove(id);
            }

            entitys.Clear();
        }

        // 添加实体
        private void AppendEntity(bool bClear = true)
        {
            // Without clearing, each call would add another preview model and marker on top of the
            // previous ones.
            if (bClear)
            {
                ClearEntity();
            }

            if (geometry != null)
            {
                // Each call starts from a clone of the unmodified geometry, so the slider angles
                // are absolute rather than added to the last preview. A geometry of a type not
                // matched below is previewed and saved unrotated.
                newGeometry = geometry.Clone() as IGeometry3D;
            }

            if (newGeometry != null)
            {
                // 获取旋转点坐标
                Dot3D drgPnt = new Dot3D();
                drgPnt.X = zTBarContainerEdit_PntX.Value;
                drgPnt.Y = zTBarContainerEdit_PntY.Value;
                drgPnt.Z = zTBarContainerEdit_PntZ.Value;

                // 获取旋转角度
                double xDegree = zTBarContainerEdit_xDegree.Value;
                double yDegree = zTBarContainerEdit_yDegree.Value;
                double zDegree = zTBarContainerEdit_zDegree.Value;

                // 对实体进行旋转
                if (newGeometry is GeoAnySurface)
                {
                    newGeometry = (newGeometry as GeoAnySurface).Rotate(drgPnt, xDegree, yDegree, zDegree);
                }
                else if (newGeometry is GeoAnyEntity)
                {
                    newGeometry = (newGeometry as GeoAnyEntity).Rotate(drgPnt, xDegree, yDegree, zDegree);
                }
                else if (newGeometry is GeoMultiSurface)
                {
                    newGeometry = (newGeometry as GeoMultiSurface).Rotate(drgPnt, xDegree, yDegree, zDegree);
                }
                else if (newGeometry is GeoMultiEntity)
                {
                    newGeometry = (newGeometry as GeoMultiEntity).Rotate(drgPnt, xDegree, yDegree, zDegree);
                }

                // 将旋转后的实体放置到场景中
                Model mdl = new Model();
                mdl = mdl.FromGeometry(newGeometry);
                if (mdl != null)
                {
                    SurfaceInfo surfInfo = new SurfaceInfo();
                    surfInfo.FillColor = 3;
                    surfInfo.TransparentColor = 0;
                    mdl.SetSurfaceInfo(surfInfo);

                    uint modelID = sceneCtrl.Append(mdl);
                    entitys.Add(modelID);
                }

                // 显示旋转中心点
                GeoPoints geoPoints = new GeoPoints();
                geoPoints.Append(drgPnt);
                Model mdlPnt = new Model();
                mdlPnt = mdlPnt.FromGeometry(geoPoints);
                if (mdlPnt != null)
                {
                    PntInfo ptInfo = new PntInfo();
                    ptInfo.SymID = 6;
                    ptInfo.Width = 10000008f;
                    ptInfo.Height = 10000008f;
                    ptInfo.Angle = 0f;
                    ptInfo.OutClr = new int[] { 7 };
                    ptInfo.Ovprnt = false;
                    mdlPnt.SetPointInfo(ptInfo);

                    uint modelID = sceneCtrl.Append(mdlPnt);
                    entitys.Add(modelID);
                }
            }
        }

        // 初始化编辑实体信息
        private void InitInfo(Select3DSet selset)
        {
            // Only the first selection item and the first id in it are used; a non-model layer or
            // data that is not an SFeatureCls leaves the fields as they were.
            if (CommMethod.GetSelectCount(selset) > 0)
            {
                // 获取场景对象
                scene = sceneCtrl.GetScene(0);

                // 获取操作的实体的ID和要素类
                Select3DSetItem setItem = selset.Get()[0];
                if (setItem != null && setItem.IDList != null && setItem.IDList.Count > 0 && setItem.Layer is ModelLayer)
                {
                    ModelLayer dem = setItem.Layer as ModelLayer;
                    cls = (dem.GetData() as SFeatureCls);
                    if (cls != null)
                    {
                        layerIndex = dem.GetLayerRenderIndex();

                        // 读取操作的实体的信息
                        oid = (uint)setItem.IDList[0];
                        // Fills geometry, rcd and geomInfo through out parameters; AppendEntity
                        // and OK both depend on them.
                        cls.Get(oid, out geometry, out rcd, out geomInfo);
                    }
                }
            }
        }

        // 确定
        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            // 清除实体
            ClearEntity();

            // 更新操作后的几何实体和几何显示信息
            if (cls != null && cls.Update(oid, newGeometry != null ? newGeometry : geometry, rcd, geomInfo))
            {
                // Saves newGeometry when a preview exists, otherwise the original geometry. The
                // scene refresh runs only when Update reports success, but the dialog closes with
                // OK either way.
                sceneCtrl.UpdateScene(scene, layerIndex, oid, ModelOperType.ModelOperUpdate);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // 取消
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // 清除实体
            ClearEntity();

            // Nothing is written; the stored entity keeps its shape.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // Control.FromHandle finds only windows owned by this process's WinForms controls, so
            // other handles do nothing. The returned zero is ignored by the caller.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            return System.IntPtr.Zero;
        }

        /// <summary>
        /// Set through SetParentHandle by ShowForm to the main window handle.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;                // 父窗体句柄

        // 关闭窗口
        private void RotateModelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 清除实体
            ClearEntity();

            // 清除图形点绘
            sceneCtrl.StopCustomDisplay();

            // Every close path (OK, Cancel, title bar, CloseForm) ends here, so the preview is
            // removed and focus returns to the parent.
            SetFocus(_pHandle);
        }

        private void zTBarContainerEdit_xDegree_EditValueChanged(object sender, EventArgs e)
        {
            // Shared by all six sliders, both pivot and angle. The flag skips rebuilds caused by
            // code and blocks nested rebuilds.
            if (bUpdating == false)
            {
                bUpdating = true;
                AppendEntity();
                bUpdating = false;
            }
        }

        // 文本更新前校验
        private void zTBarContainerEdit_xDegree_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Attached only to the three angle sliders. Text that fails conversion is cancelled,
            // and so is any number outside 0..360. Example: "abc", "400" and "-5" are each
            // rejected.
            if (e.NewValue != null)
            {
                string val = e.NewValue.ToString();
                double dVal = 0;
                try
                {
                    dVal = Convert.ToDouble(val);
                }
                catch
                {
                    e.Cancel = true;
                }
                if (dVal < 0 || dVal > 360)
                {
                    e.Cancel = true;
                }
            }
        }

        // 拾取中心点
        private void simpleButton_PickUp_Click(object sender, EventArgs e)
        {
            if (EnablePickup != null)
            {
                // Does nothing when no handler is subscribed.
                EnablePickup(this, EventArgs.Empty);
            }
        }

        public static RotateModelForm ShowForm(SceneControl sceceCtrl, Select3DSet selset)
        {
            // First call: create a form centered on its parent. A form closed after Show is
            // disposed, so a disposed instance is replaced by a new one at the old location. A
            // live instance is switched to the new scene control, clearing its preview, and
            // reloaded with the new selection.
            if (rotateForm == null)
            {
                rotateForm = new RotateModelForm(sceceCtrl, selset);
                rotateForm.StartPosition = FormStartPosition.CenterParent;
            }
            else if (rotateForm.IsDisposed || rotateForm.Disposing)
            {
                System.Drawing.Point pt = rotateForm.Location;
                rotateForm = new RotateModelForm(sceceCtrl, selset);
                rotateForm.StartPosition = FormStartPosition.Manual;
                rotateForm.Location = pt;
            }
            else if (rotateForm != null)
            {
                rotateForm.StartPosition = FormStartPosition.Manual;
                rotateForm.SceneControl = sceceCtrl;
                rotateForm.InitSelSet(selset);
            }

            // Reset on every call so the close handler returns focus to the current main window.
            rotateForm.SetParentHandle(XHelp.GetMainWindowHandle());
            if (rotateForm.Visible)
            {
                rotateForm.Activate();
            }
            else
            {
                // Owned by the main window so it stays above it without being modal.
                rotateForm.Show(new Win32Window(XHelp.GetMainWindowHandle()));
            }

            return rotateForm;
        }

        public static void CloseForm()
        {
            // rotateForm is not cleared here; the next ShowForm sees the disposed instance and
            // builds a new one.
            if (rotateForm != null && rotateForm.Visible)
            {
                rotateForm.Close();
            }
        }

        // 设置父窗体句柄
        public void SetParentHandle(IntPtr handle)
        {
            _pHandle = handle;
        }

        public static RotateModelForm RotateForm
        {
            get
            {
                return rotateForm;
            }
        }
    }
}
