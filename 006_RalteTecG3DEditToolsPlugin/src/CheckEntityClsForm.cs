/*
 * Checks every solid in a simple feature class for closure and lets the user inspect the open ones
 * in the 3D scene. The constructor does all the scanning: it opens the layer's feature class,
 * prepares a temporary surface class shown through an extra model layer, and lists the record IDs
 * whose entity, or any part of it, fails GeoMode.CheckEntitiyClose. Selecting IDs afterwards
 * rechecks them, turns their open edges into pipe surfaces in the temporary class, and highlights
 * and flashes the result. Closing the form releases the source class and deletes the temporary
 * layer and class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.G3DAnalysis.GeoModeling;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.PlugUtility;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CheckEntityClsForm : XtraForm
    {
        private IApplication App;
        private SceneControl control;
        private SFeatureCls sfcls;
        private Scene scene;
        private G3DLayer Layer;
        private PipeModelInfo paramInfo;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private TextEdit textEdit1;
        private ListBoxControl listBoxControl1;
        private GroupControl groupControl3;
        private MemoEdit memoEdit1;
        /// <summary>
        /// Starts at -1 and is re-read from the layer on every click before it is used for Jump2
        /// and the flash display.
        /// </summary>
        private int LayerIndex = -1;
        private Graphics3D graphics = null;
        private LinInfo info3d = null;
        /// <summary>
        /// Render index of the temporary layer, read once after it is appended; UpdateScene, Jump2
        /// and the highlight display all use it.
        /// </summary>
        private int temLinelayerIndex = -1;
        private ModelLayer temLineLayer = null;
        private SFeatureCls LineSfcls = null;
        /// <summary>
        /// Cross-section shared by every pipe surface built around an open edge in the click
        /// handler.
        /// </summary>
        private PipeCircleSec CircleSec = null;
        /// <summary>
        /// Stays true while the constructor scans records, so selection changes reach the click
        /// handler only after the scan has finished.
        /// </summary>
        private bool isRunning = true;
        private IContainer components = null;

        public CheckEntityClsForm(IApplication app, G3DLayer layer)
        {
            InitializeComponent();
            App = app;
            control = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            Layer = layer;

            // With no scene the constructor stops here, leaving sfcls and the temporary class
            // null; the click and close handlers check for those nulls.
            if (control.GetSceneNum() < 1)
                return;
            scene = control.GetScene(0);

            graphics = control.CreateGraphics();
            textEdit1.Text = Layer.URL;
            LayerIndex = Layer.GetLayerRenderIndex();

            sfcls = new SFeatureCls();
            // If the class cannot be opened, sfcls stays assigned but unopened, and the click
            // handler's HasOpen check then returns early.
            if (!sfcls.Open(layer.URL))
                return;

            LineSfcls = new SFeatureCls(sfcls.GDataBase);
            // The temporary surface class is first created in the source class's own database as
            // TemSurf; a result of zero or less means that failed, and a new class is then created
            // under the source URL with the current long time string appended.
            if (LineSfcls.Create("TemSurf", GeomType.Surface, 0, 1, (Fields)null) <= 0)
            {
                LineSfcls = new SFeatureCls();
                string timeStamp = DateTime.Now.ToLongTimeString();
                LineSfcls.Create(sfcls.URL + timeStamp, GeomType.Surface);
            }
            if (LineSfcls == null)
                return;
            // Without an open temporary class, no layer is added and no scan runs, so the list
            // stays empty.
            if (!LineSfcls.HasOpen())
                return;

            // Pipe settings used for every open-edge surface: arc corners, a single build, and no
            // edges shown.
            CircleSec = new PipeCircleSec(6, 10d, 9d);
            paramInfo = new PipeModelInfo();
            paramInfo.CBType = CornerBuildMode.Arc;
            paramInfo.IsDoubleCreate = false;
            paramInfo.IsShowEdges = false;

            temLineLayer = new ModelLayer();
            temLineLayer.URL = LineSfcls.URL;
            // The layer is appended to scene 0 before its render index is read, so that index
            // refers to the layer's place in this scene.
            scene.Append(temLineLayer);
            temLinelayerIndex = temLineLayer.GetLayerRenderIndex();

            RecordSet rcdSet = sfcls.Select((QueryDef)null);
            if (rcdSet == null)
                return;

            GeometryType geomType = GeometryType.Unknown;
            GeoLines openLines = new GeoLines();
            XProgress.WaitDialog waitDialog = null;
            waitDialog = XProgress.CreateWaitDialog();
            XProgress.SetProgress(waitDialog, "检查体封闭性", "进行中，请耐心等待...", 0m, rcdSet.Count, false);
            bool isClosed = true;
            isRunning = true;
            if (rcdSet.MoveFirst())
            {
                do
                {
                    // The loop body stops on IsEOF; otherwise it continues for as long as MoveNext
                    // returns true.
                    if (rcdSet.IsEOF)
                        break;
                    geomType = sfcls.GetGeometryType(rcdSet.CurrentID);
                    isClosed = true;
                    XProgress.SetProgress(waitDialog, "检查体封闭性", "进行中，请耐心等待...", 1m, rcdSet.Count, false);
                    // Only GeoAnyEntity and GeoMultiEntity records are checked; any other geometry
                    // type keeps isClosed true and is never listed.
                    switch (geomType)
                    {
                        case GeometryType.GeoAnyEntity:
                            GeoAnyEntity entity = sfcls.GetGeometry(rcdSet.CurrentID) as GeoAnyEntity;
                            if (!GeoMode.CheckEntitiyClose(entity, openLines))
                                isClosed = false;
                            break;
                        // A multi-entity stops at its first open part, because one open part is
                        // enough to list the record; that is why the click handler rechecks every
                        // part to gather all open edges.
                        case GeometryType.GeoMultiEntity:
                            GeoMultiEntity multiEntity = sfcls.GetGeometry(rcdSet.CurrentID) as GeoMultiEntity;
                            for (int i = 0; i < multiEntity.GetNum(); i++)
                            {
                                if (!GeoMode.CheckEntitiyClose(multiEntity.Get(i), openLines))
                                {
                                    isClosed = false;
                                    break;
                                }
                            }
                            break;
                    }
                    // IDs are stored as text; the click handler parses these strings back into
                    // record IDs.
                    if (!isClosed)
                        listBoxControl1.Items.Add(rcdSet.CurrentID.ToString());
                } while (rcdSet.MoveNext());
            }
            rcdSet.Detach();
            rcdSet.Dispose();
            rcdSet = null;
            if (waitDialog != null)
            {
                waitDialog.close();
                waitDialog = null;
            }
            // From here on, selection changes in the list call the click handler.
            isRunning = false;

            // When no solid is open, the result memo says so; otherwise it stays empty until an ID
            // is selected.
            if (listBoxControl1.Items.Count == 0)
            {
                List<string> lines = new List<string>();
                lines.Add("当前简单要素类无不封闭体！");
                memoEdit1.Lines = lines.ToArray();
            }

            info3d = new LinInfo();
            info3d.LinStyID = 1;
            List<int> outColors = new List<int>();
            outColors.Add(7);
            outColors.Add(1);
            outColors.Add(1);
            info3d.OutClr = outColors.ToArray();
        }

        /// <summary>
        /// The click handler runs with null arguments, which it never reads.
        /// </summary>
        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isRunning)
                listBoxControl1_Click(null, null);
        }

        private void CheckEntityClsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sfcls != null)
            {
                sfcls.Close();
                sfcls.Dispose();
                sfcls = null;
            }
            control.StopCustomDisplay();
            // The temporary layer is removed from the scene before its class is deleted.
            if (temLineLayer != null)
                scene.Remove(temLineLayer);
            if (LineSfcls != null)
            {
                // The database and class ID are read before Close and Dispose, because
                // SFeatureCls.Remove needs them after the object is released and the field is
                // cleared.
                DataBase db = LineSfcls.GDataBase;
                int clsID = LineSfcls.ClsID;
                LineSfcls.Close();
                LineSfcls.Dispose();
                LineSfcls = null;
                SFeatureCls.Remove(db, clsID);
            }
        }

        private void listBoxControl1_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rechecks the selected IDs and shows the result both in the memo and in the scene; it
        /// returns early when the source class is null, unopened or nothing is selected.
        /// </summary>
        private void listBoxControl1_Click(object sender, EventArgs e)
        {
            if (sfcls == null)
                return;
            if (!sfcls.HasOpen())
                return;
            BaseListBoxControl.SelectedIndexCollection indices = listBoxControl1.SelectedIndices;
            if (indices.Count <= 0)
                return;

            LayerIndex = Layer.GetLayerRenderIndex();
            long id = 0L;
            List<uint> ids = new List<uint>();
            GeoAnyEntity entity = null;
            GeoMultiEntity multiEntity = null;
            GeometryType geomType = GeometryType.Unknown;
            GeoLines openLines = new GeoLines();
            List<string> messages = new List<string>();
            List<long> openIds = new List<long>();

            // Items that do not parse as a long are skipped. Each parsed ID is kept as a uint for
            // the flash display, and the open edges of all selected solids collect in the single
            // openLines collection.
            for (int i = 0; i < indices.Count; i++)
            {
                if (!long.TryParse(listBoxControl1.Items[indices[i]].ToString(), out id))
                    continue;
                ids.Add((uint)id);
                geomType = sfcls.GetGeometryType(id);
                switch (geomType)
                {
                    case GeometryType.GeoAnyEntity:
                        entity = sfcls.GetGeometry(id) as GeoAnyEntity;
                        if (!GeoMode.CheckEntitiyClose(entity, openLines))
                            openIds.Add(id);
                        break;
                    case GeometryType.GeoMultiEntity:
                        // Every part of a multi-entity is rechecked so all its open edges are
                        // collected and the solid is reported as open.
                        multiEntity = sfcls.GetGeometry(id) as GeoMultiEntity;
                        bool partOpen = false;
                        for (int j = 0; j < multiEntity.GetNum(); j++)
                        {
                            if (!GeoMode.CheckEntitiyClose(multiEntity.Get(j), openLines))
                                partOpen = true;
                        }
                        if (partOpen)
                            openIds.Add(id);
                        break;
                }
            }
            // One identical line is written per open solid. For example, selecting IDs 12 and 30
            // with only 30 open gives one "not closed" line, while two closed solids give the
            // single "closed" line.
            for (int i = 0; i < openIds.Count; i++)
                messages.Add("体不封闭，有悬挂弧段！");
            if (messages.Count == 0)
                messages.Add("体是封闭的！");
            memoEdit1.Lines = messages.ToArray();

            // Any highlight or flash from a previous click is stopped before the new display
            // starts.
            control.StopCustomDisplay();
            if (openIds.Count >= 1)
            {
                // The temporary class is emptied so that only the current selection's open edges
                // are shown.
                if (LineSfcls != null)
                    LineSfcls.Clear();
                long newId = 0L;
                SurfaceInfo surfInfo = new SurfaceInfo();
                surfInfo.FillColor = 7;
                surfInfo.PatID = -1;
                List<uint> newIds = new List<uint>();
                // Each open edge becomes a pipe surface built from CircleSec and paramInfo with
                // fill colour 7; only appends that return a positive ID are highlighted.
                for (int i = 0; i < openLines.Count; i++)
                {
                    GeoMultiSurface surface = new GeoMultiSurface();
                    GeoModelCommon.CreatePipeSurByLine(surface, openLines[i] as GeoVarLine, CircleSec, paramInfo, 0f, (RasterDataSet)null, 1d);
                    newId = LineSfcls.Append(surface, (Record)null, surfInfo);
                    if (newId > 0L)
                        newIds.Add((uint)newId);
                }
                control.UpdateScene(scene, temLinelayerIndex, LayerOperType.Update);
                // The camera jumps to newId, which holds the result of the last append.
                control.Jump2(scene, (uint)temLinelayerIndex, (uint)newId);
                control.StartCustomDisplay(scene, (uint)temLinelayerIndex, newIds.ToArray(), CustomDisplayType.Highlight);
            }
            else
            {
                // With no open solid, earlier drawings and pipe surfaces are cleared and the view
                // jumps to id, the last selected item that parsed.
                if (graphics != null)
                    graphics.RemoveAll();
                if (LineSfcls != null)
                    LineSfcls.Clear();
                control.UpdateScene(scene, temLinelayerIndex, LayerOperType.Update);
                control.Jump2(scene, (uint)LayerIndex, (uint)id);
            }
            // In both branches every parsed selected ID flashes in the source layer.
            control.StartCustomDisplay(scene, (uint)LayerIndex, ids.ToArray(), CustomDisplayType.Flash);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog: a read-only box showing the layer URL, the list of open
        /// solid IDs on the left and a read-only result memo on the right. It also wires the list's
        /// selection, click and double-click events and the form's FormClosed event.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new GroupControl();
            this.textEdit1 = new TextEdit();
            this.groupControl2 = new GroupControl();
            this.listBoxControl1 = new ListBoxControl();
            this.groupControl3 = new GroupControl();
            this.memoEdit1 = new MemoEdit();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((ISupportInitialize)(this.listBoxControl1)).BeginInit();
            ((ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Location = new Point(0, 1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(296, 52);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "检查要素类";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new Point(5, 26);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new Size(286, 21);
            this.textEdit1.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.listBoxControl1);
            this.groupControl2.Location = new Point(1, 58);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(138, 282);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "不封闭体列表";
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.Dock = DockStyle.Fill;
            this.listBoxControl1.Location = new Point(2, 23);
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.Size = new Size(134, 257);
            this.listBoxControl1.TabIndex = 0;
            this.listBoxControl1.SelectedIndexChanged += new EventHandler(this.listBoxControl1_SelectedIndexChanged);
            this.listBoxControl1.Click += new EventHandler(this.listBoxControl1_Click);
            this.listBoxControl1.DoubleClick += new EventHandler(this.listBoxControl1_DoubleClick);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.memoEdit1);
            this.groupControl3.Location = new Point(153, 57);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(138, 282);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "检查结果";
            // 
            // memoEdit1
            // 
            this.memoEdit1.Dock = DockStyle.Fill;
            this.memoEdit1.Location = new Point(2, 23);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Size = new Size(134, 257);
            this.memoEdit1.TabIndex = 0;
            // 
            // CheckEntityClsForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(298, 384);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckEntityClsForm";
            this.ShowIcon = false;
            this.Text = "体封闭性检查";
            this.FormClosed += new FormClosedEventHandler(this.CheckEntityClsForm_FormClosed);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.listBoxControl1)).EndInit();
            ((ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
