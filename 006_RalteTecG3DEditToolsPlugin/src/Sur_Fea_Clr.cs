/*
 * Provides a plugin command whose click creates a scene tool for editing the layered colours of a
 * picked surface model. The command keeps the application hook from OnCreate and builds a new
 * SurFeaClrCls on each OnClick. The tool makes itself the scene's active tool and starts a
 * PickTool. Pressing X toggles picking, and a successful pick passes the selection to
 * Func_Actions, which opens a LutEditForm for the first surface-type model. The form's
 * colour-layer event records history, recolours the geometry and refreshes the scene; its flash
 * event highlights the model, and closing it clears the selection.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using RalteTec.Edit3DTools;
using RalteTec.Edit3D.History;

using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.ArealModel;


using RalteTec.GeoMap;
using static RalteTec.GeoMap.Symbol;

using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

using RalteTec.UI.Controls;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;

using DevExpress.XtraGrid.Columns;

using RalteTec.Scene3D;
using DevExpress.XtraTreeList.Nodes;

using RalteTec.G3DAnalysis;
using RalteTec.G3DMappingBase;

using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// Exposes the tool to the plugin container through fixed caption, category, icon and name
    /// values, with Checked always false and Enabled always true.
    /// </summary>
    public class Surface_Fea_Clr_Cmd : ICommand, IPlugin
    {
        private IApplication App = null;
        private SurFeaClrCls Obj = null;

        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SurfaceColorEdit;
            }
        }

        public string Caption
        {
            get
            {
                return "分层设色";
            }
        }

        public string Category
        {
            get
            {
                return "编辑工具";
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public string Message
        {
            get
            {
                return "";
            }
        }

        public string Name
        {
            get
            {
                return "分层设色";
            }
        }

        public string Tooltip
        {
            get
            {
                return "分层设色";
            }
        }

        /// <summary>
        /// Does nothing until OnCreate has supplied a hook; each click builds a new tool, whose
        /// constructor activates it, and replaces the reference held in Obj.
        /// </summary>
        public void OnClick()
        {
            if (App != null)
            {
                Obj = new SurFeaClrCls(App);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                // On every application state change the container is asked to enable this command
                // again, so it stays available whatever the state.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            App.PluginContainer.PluginEnable(this, true);
        }
    }

    /// <summary>
    /// Scene tool that links picking, the colour-table dialog and the history and update calls for
    /// one selected model at a time.
    /// </summary>
    public class SurFeaClrCls : BasTool
    {
        IStatic OperStatic = null;

        private IApplication App = null;
        private SceneControl Ctrl = null;
        private PickTool PickTool = null;

        // 是否捕获的标记
        private bool PickUp = false;

        // 选中到的对象
        private ModelInfo SelModel = null;

        /// <summary>
        /// Kept so that Stop can remove the same delegate from the control.
        /// </summary>
        System.Windows.Forms.MouseEventHandler MouseDoubleEvent = null;
        LutEditForm SurLayClrDlg = null;

        public SurFeaClrCls(IApplication hook)
        {
            App = hook;
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            // When the application has no scene control, the picker, the double-click hook and
            // activation are all skipped.
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
                MouseDoubleEvent = new System.Windows.Forms.MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;

                Ctrl.SetActiveTool(this);
                this.Start();
            }
            SelModel = new ModelInfo();

            // The status static is looked up by the OperateStatic type name; when it is found, its
            // caption shows this tool until Stop resets it.
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "分层设色");
            }

            PickUp = false;
            SurLayClrDlg = null;
        }
        ~SurFeaClrCls()
        {
            if (SelModel != null)
            {
                SelModel = null;
            }
            if (SurLayClrDlg != null)
            {
                SurLayClrDlg.Dispose();
                SurLayClrDlg = null;
            }
        }
        #region

        /// <summary>
        /// Routes the control's double-clicks into OnMouseDbClick, which forwards them to the
        /// picker as a mouse-up.
        /// </summary>
        private void Ctrl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// Failed picks are ignored; successful ones hand the whole selection set to Func_Actions.
        /// </summary>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }
        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }

        /// <summary>
        /// Tears down in order: caption reset, double-click unhook, dialog close, highlight and
        /// pick stop, base stop, then PickTool disposal. Afterwards the null PickTool makes
        /// OnMouseUp return 0.
        /// </summary>
        public override void Stop()
        {
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }

            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }

            if (SurLayClrDlg != null)
            {
                SurLayClrDlg.Close();
                SurLayClrDlg = null;
            }

            SelModel = null;

            Ctrl.StopCustomDisplay();
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();

            PickTool.Dispose();
            PickTool = null;
        }

        /// <summary>
        /// Mouse-up reaches the picker only while picking is toggled on with X; otherwise the base
        /// tool handles it.
        /// </summary>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (PickTool == null)
                return 0;
            if (PickUp)
                return PickTool.OnMouseUp(sender, e);
            return base.OnMouseUp(sender, e);
        }

        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
            }
            return 0;
        }

        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 1;
        }

        /// <summary>
        /// X flips PickUp and starts or stops pick mode to match, so the first press calls
        /// StartPickUp(false) and the second calls StopPickUp. Escape clears the active tool and
        /// returns without calling the base handler.
        /// </summary>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.X)
            {
                PickUp = !PickUp;
                if (PickUp == true)
                    PickTool.StartPickUp(false);
                else
                    PickTool.StopPickUp();
            }
            if (e.KeyCode == Keys.Escape)
            {
                Ctrl.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }
        /// <summary>
        /// A double-click is passed to the picker as a mouse-up even when PickUp is off.
        /// </summary>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// Scans the set for the first valid model whose layer data is a surface or any-surface
        /// feature class, and the break leaves item and Fcls on that model. For example, with a
        /// line model followed by two surface models, only the first surface model is used. If no
        /// model qualifies, iCnt stays 0 and no dialog opens.
        /// </summary>
        public void Func_Actions(Result3DSet set)
        {
            int i = 0;
            long iCnt = 0;
            Result3DItem item = null;

            // 统计面状选择对象数量
            SFeatureCls Fcls = null;
            for (i = 0; i < set.Num; i++)
            {
                item = set[i];
                if (!ToolAPI.IsValidModel(item.Info))
                    continue;

                Fcls = Ctrl.GetScene(item.Info.SddEntity).GetLayerEx((int)item.Info.LayerIndex).GetData() as SFeatureCls;
                if (Fcls != null && (Fcls.GeomType == GeomType.TYP_SURFACE || Fcls.GeomType == GeomType.TYP_ANYSURFACE))
                {
                    iCnt++;
                    break;
                }
            }
            if (iCnt < 1)
                return;

            // Closing the previous dialog fires its FormClosing handler, which clears SelModel, so
            // SelModel is assigned only after this step and at most one editor stays open.
            if (SurLayClrDlg != null)
            {
                SurLayClrDlg.Close();
                SurLayClrDlg = null;
            }
            SelModel = item.Info;
            SurLayClrDlg = new LutEditForm(App, Fcls, (uint)(SelModel.ModelID), 0.0, 0.0);

            // A manual start position with a default Point puts the dialog at screen coordinates
            // (0,0), owned by the main window.
            SurLayClrDlg.StartPosition = FormStartPosition.Manual;
            SurLayClrDlg.Location = new System.Drawing.Point();
            // The handler named dlg_FormClosed is attached to FormClosing, so it runs before the
            // form finishes closing.
            SurLayClrDlg.FormClosing += new FormClosingEventHandler(dlg_FormClosed);
            SurLayClrDlg.ClrLayerEvent += new LutEditForm.SurClrLayerEvent(SurLayerClrParam_Event);
            SurLayClrDlg.FlashMdl += new LutEditForm.FlashMdlEvent(FlashMdl_Event);
            SurLayClrDlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
        }

        /// <summary>
        /// Applies the editor's colour table to the selected model. The feature class and the 3D
        /// geometry are read again from the scene, and if either is missing the method returns with
        /// nothing changed.
        /// </summary>
        private void SurLayerClrParam_Event(System.Collections.Generic.List<ClrTblInfo> clrData)
        {
            SFeatureCls Fcls = Ctrl.GetScene(SelModel.SddEntity).GetLayerEx((int)SelModel.LayerIndex).GetData() as SFeatureCls;
            if (null == Fcls)
                return;

            IGeometry3D Obj3D = null;
            Obj3D = Fcls.GetGeometry((long)SelModel.ModelID) as IGeometry3D;
            if (null == Obj3D)
                return;

            // History for the geometry update is recorded before the geometry is recoloured and
            // written back.
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start(this.ToString());
            HistorySingle.AppendOperData(Fcls, (long)(SelModel.ModelID), OperationType.OT_UPDATEGEOM);
            HistorySingle.End();

            // A single any-surface is recoloured directly; any other geometry is taken as a
            // GeoAnyEntity, and each of its sub-surfaces is recoloured in turn before the whole
            // entity is updated.
            if (Obj3D is GeoAnySurface)
            {
                GeoAnySurface SurTri = Obj3D as GeoAnySurface;
                SurfTexApp.SetAnySurfaceClr(ref SurTri, clrData);

                SurfaceInfo ky = new SurfaceInfo();
                ky.FillColor = 0;
                Fcls.Update((long)SelModel.ModelID, SurTri, null, ky);
                ky.Dispose();
                ky = null;
            }
            else
            {
                GeoAnyEntity SurMesh = Obj3D as GeoAnyEntity;
                GeoAnySurface SurTri = null;
                for (int Ti = 0; Ti < SurMesh.GetSurfaceNum(); Ti++)
                {
                    SurTri = SurMesh.GetSurface(Ti);
                    SurfTexApp.SetAnySurfaceClr(ref SurTri, clrData);
                }
                EntityInfo ky = new EntityInfo();
                ky.FillColor = 0;
                Fcls.Update((long)SelModel.ModelID, SurMesh, null, ky);
                ky.Dispose();
                ky = null;
            }
            // Tells the scene that this model was modified, so the display shows the new colours.
            Ctrl.UpdateScene(Ctrl.GetScene(SelModel.SddEntity), (int)SelModel.LayerIndex, SelModel.ModelID, ModelOperType.ModelOper_Modify);
        }

        /// <summary>
        /// Removes any highlight and drops both the selection and the dialog reference; Stop and
        /// Func_Actions depend on this reset when they close the dialog.
        /// </summary>
        private void dlg_FormClosed(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Ctrl.StopCustomDisplay();
            SelModel = null;
            SurLayClrDlg = null;
        }
        /// <summary>
        /// True highlights the selected model with the selection-style custom display, and false
        /// removes that highlight; both branches read SelModel, which is set while the dialog is
        /// open.
        /// </summary>
        private void FlashMdl_Event(bool bFlash)
        {
            if (bFlash == true)
            {
                Ctrl.StartCustomDisplay(Ctrl.GetScene(SelModel.SddEntity), SelModel.LayerIndex, new uint[1] { SelModel.ModelID }, CustomDisplayType.Customize_Selection);
            }
            else
                Ctrl.StopCustomDisplay(Ctrl.GetScene(SelModel.SddEntity), SelModel.LayerIndex, new uint[1] { SelModel.ModelID });
        }
        #endregion
    }
}
