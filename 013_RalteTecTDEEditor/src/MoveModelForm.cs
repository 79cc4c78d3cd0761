/*
 * Previews and applies a translation of one selected model feature in a 3D scene. The constructor
 * loads the first ID of the first selection item from a model layer's feature class. InitUI then
 * sizes three offset sliders from that class's bounding box, and AppendEntity draws a moved clone
 * as a temporary scene entity. Each slider change rebuilds the preview. OK writes the moved
 * geometry back and refreshes the layer, while Cancel or closing only removes the preview
 * entities. A static field holds one shared instance, which ShowForm reuses or recreates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Runtime.InteropServices;

using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry3D;

using RalteTec.Scene3D;

using RalteTec.PlugUtility;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 模型移动窗口
    /// </summary>
    public partial class MoveModelForm : DevExpress.XtraEditors.XtraForm
    {
        #region Private Fields

        /// <summary>
        /// 移动操作的当前窗口
        /// </summary>
        static MoveModelForm moveForm = null;

        /// <summary>
        /// Scene control that receives and removes the preview entities; the SceneControl setter
        /// clears previews before replacing it, so their ids are removed from the control that
        /// created them.
        /// </summary>
        private SceneControl sceneCtrl;

        /// <summary>
        /// 操作的空间数据包围盒
        /// </summary>
        private Rect3D rt3d;

        /// <summary>
        /// Set while InitUI writes slider ranges and values, so the EditValueChanged handler does
        /// not rebuild the preview halfway through initialisation.
        /// </summary>
        private bool bUpdating;

        /// <summary>
        /// 在场景中显示的结果对象集合
        /// </summary>
        private List<uint> entitys = new List<uint>();

        /// <summary>
        /// 操作的要素OID
        /// </summary>
        private uint oid;
        /// <summary>
        /// Original feature data filled by cls.Get in the constructor; these stay null when no
        /// model feature is selected, and rcd and geomInfo are passed back unchanged when OK saves
        /// newGeometry.
        /// </summary>
        private IGeometry geometry;
        private Record rcd;
        private GeomInfo geomInfo;

        /// <summary>
        /// 变化后的空间数据
        /// </summary>
        private IGeometry newGeometry;

        /// <summary>
        /// 模型层在场景图层中的索引号
        /// </summary>
        private int layerIndex = -1;

        /// <summary>
        /// 操作的场景
        /// </summary>
        private Scene scene;

        /// <summary>
        /// 操作的模型要素类数据集
        /// </summary>
        private SFeatureCls cls;

        /// <summary>
        /// 保存父窗口句柄
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;

        /// <summary>
        /// 设置焦点到指定窗口
        /// </summary>
        /// <param name="hWnd">指定窗口句柄</param>
        /// <returns>窗口句柄</returns>
        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // Control.FromHandle returns null for a handle that is not a control in this process,
            // including the default IntPtr.Zero, and then nothing is focused; the return value is
            // always zero.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            return System.IntPtr.Zero;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ctrl">当前场景控件SceneControl</param>
        /// <param name="selset">当前选中的对象集合Select3DSet</param>
        public MoveModelForm(SceneControl ctrl, Select3DSet selset)
        {
            InitializeComponent();

            sceneCtrl = ctrl;

            // Only the first selection item and its first ID are used; with no usable selection
            // the fields keep their defaults, the sliders are still set up, and AppendEntity draws
            // nothing because geometry is null.
            if (CommMethod.GetSelectCount(selset) > 0)
            {
                scene = sceneCtrl.GetScene(0);
                Select3DSetItem item = selset.Get()[0];
                if (item != null && item.IDList != null && item.IDList.Count > 0 && item.Layer != null)
                {
                    ModelLayer ml = item.Layer as ModelLayer;
                    if (ml != null)
                    {
                        // Render index kept for UpdateScene when the move is saved.
                        layerIndex = ml.GetLayerRenderIndex();
                        cls = ml.GetData() as SFeatureCls;
                        if (cls != null)
                        {
                            oid = (uint)item.IDList[0];
                            cls.Get(oid, out geometry, out rcd, out geomInfo);
                        }
                    }
                }
            }

            // InitUI must run before AppendEntity because AppendEntity reads the slider values;
            // InitUI resets them to 0, so the first preview sits at the original position.
            InitUI();

            AppendEntity();
        }

        /// <summary>
        /// 当前场景控件SceneControl
        /// </summary>
        public SceneControl SceneControl
        {
            get
            {
                return sceneCtrl;
            }
            set
            {
                // Previews are removed through the old control before the new one is stored.
                ClearEntity();

                sceneCtrl = value;
            }
        }

        /// <summary>
        /// 根据选择的模型要素类，获取用于确定移动范围的包围盒
        /// </summary>
        /// <returns>包围盒</returns>
        private Rect3D GetRange3D()
        {
            // A default Rect3D is returned when there is no feature class or it reports no range.
            Rect3D rt = new Rect3D();
            if (cls != null)
            {
                Rect3D rt2 = cls.GetRange3D();

                if(rt2 != null)
                {
                    rt = rt2;

                    double dX = rt2.XMax - rt2.XMin;
                    double dY = rt2.YMax - rt2.YMin;
                    double dZ = rt2.ZMax - rt2.ZMin;

                    // Any zero extent is padded so its slider gets a nonzero range; e.g. a 20 x 0
                    // x 5 box gives dMax 20, dY becomes 2, and YMin/YMax move out by 0.1 each, a
                    // span of 0.2; if every extent is zero, dMax 10 pads each axis to a 0.1 span.
                    double dMax = Math.Max(Math.Max(dX, dY), dZ);

                    if (dMax == 0)
                        dMax = 10;

                    // 防止由于范围为0而没有滑动条的问题

                    if(dX == 0)
                    {
                        dX = dMax / 10;
                        rt.XMin = rt2.XMin - dX * 0.05;
                        rt.XMax = rt2.XMax + dX * 0.05;
                    }

                    if (dY == 0)
                    {
                        dY = dMax / 10;
                        rt.YMin = rt2.YMin - dY * 0.05;
                        rt.YMax = rt2.YMax + dY * 0.05;
                    }

                    if (dZ == 0)
                    {
                        dZ = dMax / 10;
                        rt.ZMin = rt2.ZMin - dZ * 0.05;
                        rt.ZMax = rt2.ZMax + dZ * 0.05;
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// 初始化显示界面
        /// </summary>
        private void InitUI()
        {
            bUpdating = true;

            rt3d = GetRange3D();

            if (rt3d != null)
            {
                double lenX = rt3d.XMax - rt3d.XMin;
                double lenY = rt3d.YMax - rt3d.YMin;
                double lenZ = rt3d.ZMax - rt3d.ZMin;

                ztBarContainerEdit_X.Text = "0";
                // Each slider spans plus or minus five times the box extent on its axis, rounded
                // to 4 decimals; e.g. lenX 0.2 gives -1 to 1.
                ztBarContainerEdit_X.Min = Math.Round(-5 * lenX, 4);
                ztBarContainerEdit_X.Max = Math.Round(5 * lenX, 4);
                ztBarContainerEdit_X.Value = 0;

                ztBarContainerEdit_Y.Text = "0";
                ztBarContainerEdit_Y.Min = Math.Round(-5 * lenY, 4);
                ztBarContainerEdit_Y.Max = Math.Round(5 * lenY, 4);
                ztBarContainerEdit_Y.Value = 0;

                ztBarContainerEdit_Z.Text = "0";
                ztBarContainerEdit_Z.Min = Math.Round(-5 * lenZ, 4);
                ztBarContainerEdit_Z.Max = Math.Round(5 * lenZ, 4);
                ztBarContainerEdit_Z.Value = 0;
            }
            else
            {
                ztBarContainerEdit_X.Text = "0";
                ztBarContainerEdit_X.Min = 0;
                ztBarContainerEdit_X.Max = 100;
                ztBarContainerEdit_X.Value = 0;

                ztBarContainerEdit_Y.Text = "0";
                ztBarContainerEdit_Y.Min = 0;
                ztBarContainerEdit_Y.Max = 100;
                ztBarContainerEdit_Y.Value = 0;

                ztBarContainerEdit_Z.Text = "0";
                ztBarContainerEdit_Z.Min = 0;
                ztBarContainerEdit_Z.Max = 100;
                ztBarContainerEdit_Z.Value = 0;
            }

            bUpdating = false;
        }

        /// <summary>
        /// 根据用户操作进度值实时显示界面
        /// </summary>
        /// <param name="bClear">是否先将原有结果对象在场景中删除，即清空</param>
        private void AppendEntity(bool bClear = true)
        {
            if (bClear)
                ClearEntity();

            // The stored original is cloned so every preview starts from the unmoved geometry; a
            // clone that is not IGeometry3D becomes null and no preview is drawn.
            newGeometry = geometry != null ? geometry.Clone() as IGeometry3D : null;
            if (newGeometry != null)
            {
                double dX = ztBarContainerEdit_X.Value;
                double dY = ztBarContainerEdit_Y.Value;
                double dZ = ztBarContainerEdit_Z.Value;

                // Only these four geometry types are moved; any other 3D geometry is previewed at
                // its original position.
                if (newGeometry is GeoAnySurface)
                {
                    newGeometry = (newGeometry as GeoAnySurface).Move(dX, dY, dZ);
                }
                else if (newGeometry is GeoAnyEntity)
                {
                    newGeometry = (newGeometry as GeoAnyEntity).Move(dX, dY, dZ);
                }
                else if (newGeometry is GeoMultiSurface)
                {
                    newGeometry = (newGeometry as GeoMultiSurface).Move(dX, dY, dZ);
                }
                else if (newGeometry is GeoMultiEntity)
                {
                    newGeometry = (newGeometry as GeoMultiEntity).Move(dX, dY, dZ);
                }

                // FromGeometry's result replaces the empty model; when it is null no entity is
                // appended.
                Model model = new Model();
                model = model.FromGeometry(newGeometry);
                if (model != null)
                {
                    SurfaceInfo surInfo = new SurfaceInfo();
                    // Fixed surface style for the preview model.
                    surInfo.FillColor = 3;
                    surInfo.TransparentColor = 0;
                    model.SetSurfaceInfo(surInfo);

                    // The id returned by Append is recorded so ClearEntity can remove this entity
                    // later.
                    uint ol = sceneCtrl.Append(model);
                    entitys.Add(ol);
                }
            }
        }

        /// <summary>
        /// 清空结果对象
        /// </summary>
        private void ClearEntity()
        {
            // Every recorded id is removed and the list is emptied, so a second call, such as OK
            // followed by FormClosed, does nothing.
            foreach (uint key in entitys)
            {
                sceneCtrl.Remove(key);
            }

            entitys.Clear();
        }

        /// <summary>
        /// 确定操作
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // newGeometry still holds the geometry of the last preview, so the saved result
            // matches the current slider values.
            ClearEntity();

            if (cls != null)
            {
                if (cls.Update(oid, newGeometry, rcd, geomInfo))
                {
                    // The class range is recalculated and the scene refreshed only when Update
                    // succeeds; the dialog closes with OK even if it fails.
                    cls.CalRange();

                    sceneCtrl.UpdateScene(scene, layerIndex, oid, ModelOperType.SMO_MOVE);
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so the feature keeps its original geometry.
            ClearEntity();

            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        ///  关闭窗口事件响应
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.FormClosedEventArgs">FormClosedEventArgs</see> that contains the event data.</param>
        private void MoveModelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the form closes, including after OK and Cancel; focus then returns to
            // the handle given by SetParentHandle.
            ClearEntity();
            sceneCtrl.StopCustomDisplay();
            SetFocus(_pHandle);
        }

        /// <summary>
        /// 移动滑动条数值变化事件
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void ztBarContainerEdit_X_EditValueChanged(object sender, EventArgs e)
        {
            // Shared by all three sliders; each change rebuilds the preview from the original
            // geometry using all three current values, so offsets are absolute rather than
            // cumulative.
            if (!bUpdating)
                AppendEntity();
        }

        #endregion

        #region Static Function

        /// <summary>
        /// 在当前所在的窗口显示Form窗口
        /// </summary>

        /// <param name="sceceCtrl">当前场景控件SceneControl</param>
        /// <param name="selset">当前选中的对象集合Select3DSet</param>
        /// <returns>返回结果MoveModelForm</returns>
        public static MoveModelForm ShowForm(SceneControl sceceCtrl, Select3DSet selset)
        {
            // A disposed instance is replaced by a new one at its old location, while a live
            // instance is reused as is, keeping its earlier selection and ignoring the selset
            // argument.
            if (moveForm == null)
            {
                moveForm = new MoveModelForm(sceceCtrl, selset);
                moveForm.StartPosition = FormStartPosition.CenterParent;
            }
            else if (moveForm.IsDisposed || moveForm.Disposing)
            {
                Point pt = moveForm.Location;

                moveForm = new MoveModelForm(sceceCtrl, selset);
                moveForm.StartPosition = FormStartPosition.Manual;
                moveForm.Location = pt;
            }
            else if (moveForm != null)
            {
                moveForm.StartPosition = FormStartPosition.Manual;
            }

            // A visible form is only brought to the front; otherwise it is shown owned by the main
            // window.
            moveForm.SetParentHandle(XHelp.GetMainWindowHandle());
            if (moveForm.Visible)
                moveForm.Activate();
            else
                moveForm.Show(new Win32Window(XHelp.GetMainWindowHandle()));

            return moveForm;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        public static void CloseForm()
        {
            // Only a visible instance is closed; the static reference stays set, and ShowForm
            // replaces it once it is disposed.
            if (moveForm != null && moveForm.Visible)
            {
                moveForm.Close();
            }
        }

        /// <summary>
        /// 模型移动对话框
        /// </summary>
        public static MoveModelForm MoveForm
        {
            get { return moveForm; }
        }

        /// <summary>
        /// 设置父窗口句柄
        /// </summary>
        /// <param name="handle">父窗口句柄</param>
        public void SetParentHandle(IntPtr handle)
        {
            // The stored handle receives focus when the form closes.
            _pHandle = handle;
        }
        #endregion
    }

}
