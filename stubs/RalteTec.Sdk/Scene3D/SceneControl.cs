// Stand-in for the GIS SDK's 3D scene control: holds the scenes it shows and a basic 3D tool that gets the mouse
// and keys. No 3D renderer: it draws the scenes' features plainly, seen from straight above.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RalteTec.GeoMap;
using Color = System.Drawing.Color;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.Scene3D
{
    public class SceneControl : UserControl
    {
        private readonly List<Scene> scenes = new List<Scene>();
        private BasTool activeTool;
        private bool inputEnabled = true;
        private readonly List<Graphics3D> graphics = new List<Graphics3D>();
        private readonly Dictionary<uint, Model> models = new Dictionary<uint, Model>();
        private readonly List<CustomDisplay> customDisplays = new List<CustomDisplay>();
        private readonly List<Dots3D> dotClouds = new List<Dots3D>();
        private uint lastModelId;
        private OutPut output;
        private Camera camera = new Camera();
        private Point dragFrom;
        private bool dragging;

        // The view: the world point at the centre of the control, the world width the control shows, and the heading,
        // tilt and roll the view was given (the stand-in draws from straight above).
        private double centerX, centerY, centerZ, viewWidth;
        private double heading, tilt, roll;
        private bool viewSet;

        private Label resultLabel;

        public delegate void SceneJumpEventHandle(object sender, JumpedEventArgs e);

        /// <summary>Raised when the view moves (pan, zoom, jump, a new view rectangle).</summary>
        public event SceneJumpEventHandle Jumped;

        public SceneControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.FromArgb(32, 40, 56);
            ForeColor = Color.White;
            AllowDrop = true;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SceneMode Mode { get; set; }

        public IntPtr ViewHandle
        {
            get { return Handle; }
        }

        private Label3DManager labelMgr;

        /// <summary>The label manager of this view (one per view).</summary>
        public Label3DManager GetLabelMgr()
        {
            if (labelMgr == null)
            {
                labelMgr = new Label3DManager();
                labelMgr.SetActiveView(this);
            }
            return labelMgr;
        }

        public int GetSceneNum()
        {
            return scenes.Count;
        }

        public Scene GetScene(int index)
        {
            return index >= 0 && index < scenes.Count ? scenes[index] : null;
        }

        /// <summary>The scene of a model's scene entity (ModelInfo.SddEntity: 1 for the first scene, 0 for none).</summary>
        public Scene GetScene(uint sddEntity)
        {
            return GetScene((int)sddEntity - 1);
        }

        public Scene GetScene()
        {
            return GetScene(0);
        }

        /// <summary>The scene entity of the scene (1 for the first scene, 0 when the control does not show it).</summary>
        public int GetSceneID(Scene scene)
        {
            return scenes.IndexOf(scene) + 1;
        }

        /// <summary>Shows a scene in the control; returns its index.</summary>
        public int Append(Scene scene)
        {
            if (scene == null)
                return -1;
            if (!scenes.Contains(scene))
                scenes.Add(scene);
            if (!viewSet)
                Reset();
            Invalidate();
            return scenes.IndexOf(scene);
        }

        public bool Remove(Scene scene)
        {
            bool removed = scenes.Remove(scene);
            Invalidate();
            return removed;
        }

        public void RemoveAll()
        {
            scenes.Clear();
            models.Clear();
            graphics.Clear();
            customDisplays.Clear();
            dotClouds.Clear();
            viewSet = false;
            Invalidate();
        }

        /// <summary>Puts the view back to its start position: the whole of the scenes.</summary>
        public void Reset()
        {
            Rect3D extent = SceneExtent();
            if (extent != null)
                SetView((extent.XMin + extent.XMax) / 2, (extent.YMin + extent.YMax) / 2, (extent.ZMin + extent.ZMax) / 2,
                    Math.Max(extent.XMax - extent.XMin, (extent.YMax - extent.YMin) * ViewAspect) * 1.1);
        }

        public void Refresh(Scene scene)
        {
            Invalidate();
        }

        public void UpdateScene(Scene scene, int layerRenderIndex, LayerOperType operType)
        {
            Invalidate();
        }

        public void UpdateScene(Scene scene, uint layerRenderIndex, LayerOperType operType)
        {
            Invalidate();
        }

        public bool UpdateScene(Scene scene, long layerRenderIndex, long modelId, ModelOperType operType)
        {
            Invalidate();
            return scene != null;
        }

        /// <summary>Redraws after a change of a render element (water, particles); shows or hides it for Show and Hide.</summary>
        public void UpdateScene(Scene scene, short elementType, int index, LayerOperType operType)
        {
            Render3DElement element = scene != null ? scene.GetRenderElement(elementType, index) : null;
            if (element != null && (operType == LayerOperType.Show || operType == LayerOperType.Hide))
                element.SetProperty("visible", operType == LayerOperType.Show);
            Invalidate();
        }

        public void UpdateScene(Scene scene, int layerRenderIndex)
        {
            Invalidate();
        }

        /// <summary>Redraws after a change of the layer of that render index (no change kind given).</summary>
        public void UpdateScene(Scene scene, uint arg2, object arg3)
        {
            Invalidate();
        }

        public void UpdateScene(Scene scene, string url, bool reload)
        {
            Invalidate();
        }

        #region Models, graphics and point clouds shown over the scenes

        /// <summary>Shows a model over the scenes; returns its id.</summary>
        public uint Append(Model model)
        {
            models[++lastModelId] = model;
            model.Id = lastModelId;
            Invalidate();
            return lastModelId;
        }

        public void Remove(uint modelId)
        {
            models.Remove(modelId);
            Invalidate();
        }

        /// <summary>Loads a point cloud from a text file of "x y z" lines (space, comma, tab or semicolon separated).</summary>
        public bool Append(string file)
        {
            if (!File.Exists(file))
                return false;
            Dots3D dots = new Dots3D();
            System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split(new[] { ' ', ',', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries);
                double x, y, z = 0;
                if (parts.Length >= 2 && double.TryParse(parts[0], System.Globalization.NumberStyles.Float, inv, out x)
                    && double.TryParse(parts[1], System.Globalization.NumberStyles.Float, inv, out y)
                    && (parts.Length < 3 || double.TryParse(parts[2], System.Globalization.NumberStyles.Float, inv, out z)))
                    dots.Append(new Dot3D(x, y, z));
            }
            if (dots.Count == 0)
                return false;
            dotClouds.Add(dots);
            Invalidate();
            return true;
        }

        /// <summary>Takes the loaded point clouds off the control.</summary>
        public void RemoveDots()
        {
            dotClouds.Clear();
            Invalidate();
        }

        public new Graphics3D CreateGraphics()
        {
            Graphics3D g = new Graphics3D(this);
            graphics.Add(g);
            return g;
        }

        public void DeleteGraphics(Graphics3D g)
        {
            graphics.Remove(g);
            Invalidate();
        }

        public OutPut GetOutPut()
        {
            if (output == null)
                output = new OutPut(this);
            return output;
        }

        #endregion

        /// <summary>Makes the tool the one the mouse and keys go to: the old tool is stopped and cancelled, the new one activated.</summary>
        public void SetActiveTool(BasTool tool)
        {
            if (activeTool == tool)
                return;
            BasTool old = activeTool;
            activeTool = tool;
            if (old != null)
            {
                if (old.IsStarted)
                    old.Stop();
                old.RaiseCancel();
            }
            if (tool != null)
                tool.RaiseActive();
            Invalidate();
        }

        public BasTool GetActiveTool()
        {
            return activeTool;
        }

        /// <summary>Ends the work of the active tool (it stays the active tool until another is set).</summary>
        public void StopTool()
        {
            if (activeTool != null)
            {
                if (activeTool.IsStarted)
                    activeTool.Stop();
                activeTool.RaiseUnactive();
            }
        }

        /// <summary>Lets the mouse move and zoom the view while no tool takes it.</summary>
        public void EnableInputTool(bool enable)
        {
            inputEnabled = enable;
        }

        /// <summary>Marks the selected features of the scene.</summary>
        public void StartCustomDisplay(Scene scene, Select3DSet set, CustomDisplayType type)
        {
            if (scene == null || set == null)
                return;
            foreach (Select3DSetItem item in set.Get())
            {
                if (item.Layer != null)
                    StartCustomDisplay(scene, (uint)item.Layer.GetLayerRenderIndex(), item.IDList.ConvertAll(id => (uint)id).ToArray(), type);
            }
        }

        /// <summary>Marks the models (ids) of the layer (render index) of the scene.</summary>
        public void StartCustomDisplay(Scene scene, uint layerIndex, uint[] ids, CustomDisplayType type)
        {
            StartCustomDisplay(scene, layerIndex, ids, type, 0);
        }

        public void StartCustomDisplay(Scene scene, uint layerIndex, uint[] ids, CustomDisplayType type, int color)
        {
            if (scene == null || ids == null)
                return;
            customDisplays.Add(new CustomDisplay { Scene = scene, LayerIndex = layerIndex, Layer = scene.GetLayerEx((int)layerIndex), Ids = new HashSet<uint>(ids), Type = type });
            Invalidate();
        }

        /// <summary>The render node of the model (id) of the layer (render index) of the scene; null when there is no such layer.</summary>
        public Render3DNode GetRenderNode(Scene scene, uint layerIndex, uint modelId)
        {
            return scene != null && scene.GetLayerEx((int)layerIndex) != null ? new Render3DNode(this, scene, layerIndex, modelId) : null;
        }

        /// <summary>Ends every mark.</summary>
        public void StopCustomDisplay()
        {
            customDisplays.Clear();
            Invalidate();
        }

        public void StopCustomDisplay(Scene scene, uint layerIndex, uint[] ids)
        {
            foreach (CustomDisplay display in customDisplays)
                if (display.Scene == scene && display.LayerIndex == layerIndex && ids != null)
                    display.Ids.ExceptWith(ids);
            customDisplays.RemoveAll(d => d.Ids.Count == 0);
            Invalidate();
        }

        private class CustomDisplay
        {
            public Scene Scene;
            public uint LayerIndex;
            public G3DLayer Layer;
            public HashSet<uint> Ids;
            public CustomDisplayType Type;
        }

        // Shows a tool's result (a measure, an analysis) in a line at the foot of the view; null takes it away.
        internal void ShowResult(string text)
        {
            if (resultLabel == null)
            {
                resultLabel = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 20, BackColor = Color.FromArgb(48, 56, 72), ForeColor = Color.White };
                Controls.Add(resultLabel);
            }
            resultLabel.Text = text ?? "";
            resultLabel.Visible = !string.IsNullOrEmpty(text);
        }

        // Where the sun stands (altitude and azimuth in degrees) while a sunlight tool lights the scenes; null when none does.
        internal double[] SunDirection { get; set; }

        // How far models are pushed from where they stand (an exploded view), by layer and model id.
        internal Dictionary<KeyValuePair<G3DLayer, long>, Dot3D> Offsets { get; } = new Dictionary<KeyValuePair<G3DLayer, long>, Dot3D>();

        // The mark the model has, or null when it has none.
        internal CustomDisplayType? MarkOf(Scene scene, int layerIndex, long id)
        {
            foreach (CustomDisplay display in customDisplays)
                // A mark goes with the layer it was made on, not with a later layer at the same index.
                if (display.Scene == scene && display.LayerIndex == layerIndex && display.Layer == scene.GetLayerEx(layerIndex) && display.Ids.Contains((uint)id))
                    return display.Type;
            return null;
        }

        #region View

        public bool GetCamera(ref Camera camera)
        {
            this.camera.Control = this;
            this.camera.SetPosition(new Dot3D(centerX, centerY, centerZ + viewWidth));
            camera = this.camera;
            return true;
        }

        public void SetCamera(Camera camera)
        {
            if (camera == null)
                return;
            this.camera = camera;
            Dot3D pos = camera.GetPosition();
            SetView(pos.X, pos.Y, centerZ, viewWidth);
        }

        /// <summary>Where the view looks: the point at its centre, and its heading, tilt and roll.</summary>
        public void GetViewPos(ref double x, ref double y, ref double z, ref double heading, ref double tilt, ref double roll)
        {
            x = centerX;
            y = centerY;
            z = centerZ;
            heading = this.heading;
            tilt = this.tilt;
            roll = this.roll;
        }

        public void GetViewPos(ref double x, ref double y, ref double z, ref double heading, ref double tilt)
        {
            double r = 0;
            GetViewPos(ref x, ref y, ref z, ref heading, ref tilt, ref r);
        }

        public void SetViewPos(double x, double y, double z, int heading, int tilt, bool jump)
        {
            Jump(x, y, z, heading, tilt, 0);
        }

        /// <summary>Moves the view to look at the point with the heading, tilt and roll.</summary>
        public void Jump(double x, double y, double z, double heading, double tilt, double roll)
        {
            this.heading = heading;
            this.tilt = tilt;
            this.roll = roll;
            SetView(x, y, z, viewWidth > 0 ? viewWidth : 1000);
        }

        /// <summary>Moves the view onto the model (id) of the layer (render index) of the scene.</summary>
        public void Jump2(Scene scene, uint layerIndex, uint modelId)
        {
            G3DLayer layer = scene != null ? scene.GetLayerEx((int)layerIndex) : null;
            Rect3D r = layer != null ? SceneData.Extent(layer, modelId) : null;
            if (r != null)
                SetView((r.XMin + r.XMax) / 2, (r.YMin + r.YMax) / 2, (r.ZMin + r.ZMax) / 2,
                    Math.Max(Math.Max(r.XMax - r.XMin, (r.YMax - r.YMin) * ViewAspect) * 1.5, 1));
        }

        public void SetViewRect(Rect rect)
        {
            if (rect != null)
                SetView((rect.XMin + rect.XMax) / 2, (rect.YMin + rect.YMax) / 2, centerZ, Math.Max(rect.XMax - rect.XMin, (rect.YMax - rect.YMin) * ViewAspect));
        }

        public void SetViewRect(Rect3D rect)
        {
            if (rect != null)
                SetView((rect.XMin + rect.XMax) / 2, (rect.YMin + rect.YMax) / 2, (rect.ZMin + rect.ZMax) / 2, Math.Max(rect.XMax - rect.XMin, (rect.YMax - rect.YMin) * ViewAspect));
        }

        /// <summary>The scene point under the window point: on the topmost model there, else at height 0.</summary>
        public Dot3D WpToLp(int x, int y)
        {
            double wx = centerX + (x - Width / 2.0) / Scale;
            double wy = centerY - (y - Height / 2.0) / Scale;
            return new Dot3D(wx, wy, SceneData.HeightAt(this, wx, wy));
        }

        /// <summary>Builds the skyline of the view (its highest points across the view, along the heading) as a 3D line class in
        /// the geodatabase; url gets the class's URL, or stays empty when it cannot be written.</summary>
        public void CreateSkyLine(Scene scene, string gdbUrl, ref string url)
        {
            string created = SkyLine.Create(this, scene, gdbUrl);
            if (!string.IsNullOrEmpty(created))
                url = created;
        }

        /// <summary>Turns earth-centred X, Y, Z of a globe scene into longitude, latitude (degrees) and height.</summary>
        public void CartesianToGeodetic(ref double x, ref double y, ref double z)
        {
            const double a = 6378137.0, e2 = 6.69437999014e-3;
            double lon = Math.Atan2(y, x), p = Math.Sqrt(x * x + y * y);
            double lat = Math.Atan2(z, p * (1 - e2)), n = a;
            for (int i = 0; i < 5; i++)
            {
                n = a / Math.Sqrt(1 - e2 * Math.Sin(lat) * Math.Sin(lat));
                lat = Math.Atan2(z + e2 * n * Math.Sin(lat), p);
            }
            z = p / Math.Cos(lat) - n;
            x = lon * 180 / Math.PI;
            y = lat * 180 / Math.PI;
        }

        private void SetView(double x, double y, double z, double width)
        {
            centerX = x;
            centerY = y;
            centerZ = z;
            viewWidth = width > 0 ? width : 1;
            viewSet = true;
            Invalidate();
            Jumped?.Invoke(this, new JumpedEventArgs(ViewRect));
        }

        private double ViewAspect
        {
            get { return Height > 0 ? (double)Width / Height : 1; }
        }

        // Pixels per world unit.
        internal double Scale
        {
            get { return viewSet && viewWidth > 0 && Width > 0 ? Width / viewWidth : 1; }
        }

        // The world rectangle the control shows.
        internal Rect ViewRect
        {
            get
            {
                double halfW = Width / 2.0 / Scale, halfH = Height / 2.0 / Scale;
                return new Rect(centerX - halfW, centerY - halfH, centerX + halfW, centerY + halfH);
            }
        }

        internal PointF ToScreen(double x, double y)
        {
            return new PointF((float)(Width / 2.0 + (x - centerX) * Scale), (float)(Height / 2.0 - (y - centerY) * Scale));
        }

        internal IEnumerable<Scene> Scenes
        {
            get { return scenes; }
        }

        internal IEnumerable<Model> Models
        {
            get { return models.Values; }
        }

        internal IEnumerable<Graphics3D> GraphicsList
        {
            get { return graphics; }
        }

        internal IEnumerable<Dots3D> DotClouds
        {
            get { return dotClouds; }
        }

        private Rect3D SceneExtent()
        {
            Rect3D extent = null;
            foreach (Scene scene in scenes)
            {
                Rect3D r = null;
                scene.GetExtent(ref r);
                if (r == null)
                    continue;
                if (extent == null)
                    extent = r;
                else
                    extent.Union(r);
            }
            return extent;
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!viewSet && scenes.Count > 0)
                Reset();
            SceneDrawing.Draw(this, e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (activeTool != null)
            {
                if (e.Button == MouseButtons.Right)
                    activeTool.OnContextMenu(e.X, e.Y);
                activeTool.OnMouseDown(this, e);
            }
            else if (inputEnabled && e.Button == MouseButtons.Left)
            {
                dragging = true;
                dragFrom = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (activeTool != null)
                activeTool.OnMouseMove(this, e);
            else if (dragging && viewSet)
            {
                centerX -= (e.X - dragFrom.X) / Scale;
                centerY += (e.Y - dragFrom.Y) / Scale;
                dragFrom = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (activeTool != null)
                activeTool.OnMouseUp(this, e);
            else if (dragging)
            {
                dragging = false;
                SetView(centerX, centerY, centerZ, viewWidth);
            }
        }

        // Class URLs dragged from the catalog (joined with ';') become layers of the scene shown, as on the scene in the workspace tree.
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = e.Data.GetDataPresent(typeof(string)) && GetScene() != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            foreach (string url in ((string)e.Data.GetData(typeof(string))).Split(';'))
                RalteTec.Desktop.UI.Controls.WorkSpaceTree.AddClassLayer(GetScene(), url);
            Invalidate();
        }

        // A plug-in's 3D tool gets double clicks through the control's MouseDoubleClick event, which it hooks itself;
        // the control passes them on only to the SDK's own tools.
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (activeTool != null && activeTool.GetType().Assembly == typeof(SceneControl).Assembly)
                activeTool.OnMouseDbClick(this, e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (activeTool != null)
                activeTool.OnMouseWheel(this, e);
            else if (inputEnabled && viewSet)
                SetView(centerX, centerY, centerZ, viewWidth * (e.Delta > 0 ? 0.8 : 1.25));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (activeTool != null)
                activeTool.OnKeyDown(this, e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (activeTool != null)
                activeTool.OnKeyUp(this, e);
        }
        // The 3D symbols shown over the scenes (a symbol preview), each with its system library.
        private readonly List<KeyValuePair<System.Guid, RalteTec.GeoMap.Symbol3D>> symbols = new List<KeyValuePair<System.Guid, RalteTec.GeoMap.Symbol3D>>();

        /// <summary>Shows a 3D symbol of a system library in the view.</summary>
        public void Append(System.Guid sysLibGuid, RalteTec.GeoMap.Symbol3D symbol3D, int arg3)
        {
            if (symbol3D == null)
                return;
            symbols.Add(new KeyValuePair<System.Guid, RalteTec.GeoMap.Symbol3D>(sysLibGuid, symbol3D));
            Invalidate();
        }
        /// <summary>Builds the level-of-detail cache of a model layer of the scene (no renderer here: reports whether the layer exists).
        /// The ratio kind sets its levels itself; the absolute and min-max kinds take a percent above 0.</summary>
        public static bool Gen3DDataCache2(Scene scene, int modelLayerIndex, LodType newLodType, float lodPercent)
        {
            return scene != null && modelLayerIndex >= 0 && (newLodType == LodType.LOD_TYPE_RATIO || lodPercent > 0);
        }
        private byte skyStartFlag;

        /// <summary>The view's sky box settings (StartFlag above 0: shown).</summary>
        public void GetSky(ref Sky m_Sky)
        {
            if (m_Sky == null)
                m_Sky = new Sky();
            m_Sky.StartFlag = skyStartFlag;
        }
        public void SetSky(Sky m_Sky)
        {
            if (m_Sky == null)
                return;
            skyStartFlag = m_Sky.StartFlag;
            Invalidate();
        }
        /// <summary>Whether the navigation tool and the plotting tool window are shown over the view.</summary>
        public bool NavigateToolShown { get; private set; } = true;
        public bool PlantUIShown { get; private set; } = true;

        public void ShowNavigateTool(bool arg1)
        {
            NavigateToolShown = arg1;
            Invalidate();
        }
        public void ShowPlantUIState(bool arg1)
        {
            PlantUIShown = arg1;
            Invalidate();
        }
    }
}
