/*
 * Interactive 3D scene tool that edits the triangle index list of a complex any-surface feature.
 * It has three modes, cycled with Shift: mode 0 deletes the picked triangle or, with Ctrl held,
 * splits it around the picked point; mode 1 collects three existing vertices and appends them as a
 * new triangle on a right double-click; mode 2 takes two picked triangles that share an edge and
 * flips that edge. A left double-click goes to the pick tool. pickTool_Picked, or in mode 1 the
 * snap handler, reopens the feature class, loads the surface's points, triangles and per-point
 * arrays into fields, and finds the picked triangle by an area test. Each edit rewrites the
 * triangles field and calls Update, which recounts triangles, writes the geometry back and
 * refreshes the scene. Highlights share one graphics field, so each draw deletes the previous one
 * first.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Map;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using System.Collections.Generic;
using RalteTec.GeoObjects.Info;
using RalteTec.G3DMapping.Com;

using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.MapEditor;
namespace RalteTec.Edit3DTools
{
    /// <summary>三角面编辑</summary>
    public class G3DSurfaceTraiangleEdit : BasTool
    {
        private IApplication App = null;
        private SceneControl control = null;
        /// <summary>
        /// Surface loaded from editSfcls for the model in mdinfo; Update writes the edited arrays
        /// back into it.
        /// </summary>
        private GeoAnySurface editAnysurface = null;
        /// <summary>
        /// Feature class opened from the picked layer's URL; it is closed and disposed before each
        /// reopen and in Stop.
        /// </summary>
        private SFeatureCls editSfcls = null;
        private G3DLayer editLayer = null;
        private Scene editScene = null;
        /// <summary>
        /// Snapper used in mode 1; it is null after Stop, and OnMouseMove uses that to ignore
        /// moves.
        /// </summary>
        private SnapTool3D SnpatorObj = null;
        private PickTool pickTool;                                     //拾取对象
        private GeomType editSfclsType = GeomType.GeomUnknown;//编辑要素的类型
        private LinInfo Linfo;
        private Dot3D nowDot = null;//当前节点        
        /// <summary>
        /// Up to three vertices collected in mode 1, either from the nearest-vertex pick path or
        /// from snapped presses; cleared on a right double-click.
        /// </summary>
        private Dots3D triDots;//三角形的三个顶点
        /// <summary>
        /// Index into surfaceDots of the vertex nearest to the last mode-1 pick, or -1 if the
        /// surface has no points.
        /// </summary>
        private int pntIndex = -1;//当前拾取点
        /// <summary>
        /// -1 when the pick hits no triangle, which ends pickTool_Picked before any mode runs.
        /// </summary>
        private int triIndex = -1;//三角形所在索引

        /// <summary>
        /// Flat index list with three entries per triangle: triangle i uses triangles[3i],
        /// triangles[3i+1] and triangles[3i+2] as indices into surfaceDots.
        /// </summary>
        private uint[] triangles = null;//三角面片
        private uint[] topo = null; //拓扑关系
        /// <summary>
        /// These per-point arrays are written back unchanged by Update, unless AddPntToSurface has
        /// cleared them.
        /// </summary>
        private uint[] colors = null;//颜色列表
        private Dots3D normals = null;//法矢量列表
        private int texturelayerNum = 0;//纹理层数
        private Dots texturePos = null;//纹理拉伸数组
        /// <summary>
        /// Must equal triangles.Length / 3; Update recomputes it after each edit, and every loop
        /// over triangles uses it as its bound.
        /// </summary>
        private int triNum = 0;//三角形个数

        /// <summary>
        /// Layer index, model id and scene entity of the surface being edited; Update uses them to
        /// write back and refresh.
        /// </summary>
        private ModelInfo mdinfo = null;
        /// <summary>
        /// Model first loaded through a snap click; once it is set, snaps on any other model load
        /// nothing.
        /// </summary>
        private ModelInfo LastmdInfo = null;

        /// <summary>
        /// Point returned by the snapper on a mouse press in mode 1.
        /// </summary>
        private Dot3D moveingCatchDot = null;   //被抓到的点
        /// <summary>
        /// Scale taken from the picked ModelLayer and applied to every highlight graphic and vertex
        /// cube.
        /// </summary>
        private Dot3D scale = null;//比例尺

        /// <summary>
        /// Status-bar captions: one for the current coordinates, the other for the current mode.
        /// </summary>
        private IStatic xyzStatic = null;
        private IStatic operateStatic = null;

        /// <summary>
        /// When true, pickTool_Picked returns at once and a left double-click is not passed to the
        /// pick tool.
        /// </summary>
        private bool hasSurface = false; //是否选中三角面

        /// <summary>
        /// Labels are cleared on every mouse move and mouse up, so they last only until the pointer
        /// moves.
        /// </summary>
        private Label3DManager label3DMgr = null;//当前和上一个实体间的标注管理器
        private uint colValue = 0;



        /// <summary>
        /// Set by OnMouseMove in mode 1 while the snapper has caught a point; OnMouseDown collects
        /// a vertex only while it is true.
        /// </summary>
        private bool hasCatch = false;
        /// <summary>
        /// In mode 0 this turns a pick into a point insertion instead of a deletion.
        /// </summary>
        private bool ctrlDown = false;
        /// <summary>
        /// 0 is delete or split, 1 is add triangle and 2 is swap edge; releasing Shift cycles it
        /// modulo 3.
        /// </summary>
        private short editType = 0;
        /// <summary>
        /// The single temporary graphics layer for highlights; each draw deletes it and creates a
        /// new one, so only the latest highlight shows.
        /// </summary>
        private Graphics3D graphics = null;
        /// <summary>
        /// Edge length of the vertex cubes. DrawDot updates it from the view and DrawTriangle
        /// reuses it; it is 1 until DrawDot first runs.
        /// </summary>
        private double cubeSize = 1;

        private SurfaceInfo sinfo = null;//显示表面的信息


        //声明MouseEventHandle事件
        MouseEventHandler dbMouseHand = null;
        //声明OnSnapClickHand事件
        SnapTool3D.SnapDotEventHandler catchHand = null;

        /// <summary>
        /// Vertex indices of the first triangle picked in mode 2; tri1Indexs holds those of the
        /// second, and both are empty when no swap is pending.
        /// </summary>
        List<long> tri0Indexs = null;
        List<long> tri1Indexs = null;
        /// <summary>
        /// Triangle numbers of the picked pair, first then second; the in-place writer acts only
        /// when it holds exactly two.
        /// </summary>
        List<long> triNos = null;
        /// <summary>
        /// Vertex list of the surface; AddPntToSurface appends to it, and no edit removes points.
        /// </summary>
        Dots3D surfaceDots = null;//三角形的所有顶点

        /// <summary>
        /// Wires the tool to the scene control and makes it active. If app or the scene control is
        /// missing, it returns early and leaves the pick tool, snapper and index lists unset.
        /// </summary>
        public G3DSurfaceTraiangleEdit(IApplication app)
        {
            App = app;
            if (App == null)
            {
                return;
            }

            // The captions are looked up by the full type name of each static; either may stay
            // null, and each caption update checks for that.
            App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);
            control = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            if (control == null)
            {
                return;
            }
            App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);

            // The handler is kept in a field so Stop can unsubscribe the same delegate.
            dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;

            // The snapper serves mode 1: mouse moves test for a catch, and clicks raise
            // SnapClickEvent.
            SnpatorObj = new SnapTool3D(control);
            SnpatorObj.SetScale(1.0, 1.0, 1.0);
            catchHand = new SnapTool3D.SnapDotEventHandler(SnpatorObj_SnapClickEvent);
            SnpatorObj.SnapClickEvent += catchHand;
            moveingCatchDot = new Dot3D();

            label3DMgr = new Label3DManager();
            label3DMgr.SetActiveView(control);
            // Opaque green, used for the label shown when a picked layer is not an any-surface.
            System.Drawing.Color c = System.Drawing.Color.FromArgb(255, 0, 255, 0);
            colValue = (uint)(c.ToArgb());

            pickTool = new PickTool(control);
            pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);
            pickTool.SetPickTolerance(8);
            // Unit scale until a picked ModelLayer supplies its own.
            scale = new Dot3D(1.0, 1.0, 1.0);

            tri0Indexs = new List<long>();
            tri1Indexs = new List<long>();
            triNos = new List<long>();

            // Only DrawTriangle uses this style; DrawDot builds its own.
            sinfo = new SurfaceInfo();
            sinfo.FillColor = 6;
            sinfo.LibID = 0;
            sinfo.PatID = -1;
            sinfo.TextureScale = 1.0F;
            sinfo.TransparentColor = 0;
            // Outline style shared by DrawDot and DrawTriangle.
            Linfo = new LinInfo();
            Linfo.OutClr = new int[] { 5, 1, 1 };

            control.SetActiveTool(this);

            // editType is still 0 here, so only the first branch adds text; OnKeyUp repeats the
            // same caption building.
            if (operateStatic != null)
            {
                string str = "当前状态: ";
                if (editType == 0)
                {
                    str += "删除三角形或按下Ctrl键面上加点，Shift键切换工具";
                }
                if (editType == 1)
                {
                    str += "添加三角形，Shift键切换工具";
                }
                if (editType == 2)
                {
                    str += "交换三角形，Shift键切换工具";
                }
                App.PluginContainer.SetStaticCaption(operateStatic, str);
            }

            // Start also starts the pick tool, so picking works as soon as the tool is built.
            this.Start();
        }

        /// <summary>
        /// 可视化节点
        /// </summary>
        private void DrawDot(Dots3D pool)
        {
            // Replaces the temporary graphics with a cube at each point and, for two or more
            // points, an open polyline through them in order. Each cube's size is recomputed from
            // the view by ComFunClass.ScaleAxis and left in cubeSize, so DrawTriangle later draws
            // cubes of the last size computed.
            double length = 0.0;
            double CheckLen = 2;
            if (graphics != null)
            {
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            graphics = control.CreateGraphics();

            List<uint> ids = new List<uint>();
            for (int i = 0; i < pool.Count; i++)
            {
                GeoAnyEntity anyEntity = new GeoAnyEntity();
                ComFunClass.ScaleAxis(control, pool.GetItem(i), CheckLen, 10.0, ref length);
                cubeSize = length;
                // A point whose cube cannot be built is skipped here, but the polyline still
                // passes through it.
                if (RalteTec.Geologic.Model.TraitModel.GeoMode.CreateCube(pool.GetItem(i), cubeSize, scale, ref anyEntity) <= 0)
                {
                    continue;
                }
                Model md = new Model();
                md = md.FromGeometry(anyEntity);
                // This local style shadows the sinfo field, so these cubes are filled differently
                // from those DrawTriangle draws.
                SurfaceInfo sinfo = new SurfaceInfo();
                sinfo.FillColor = 3;
                sinfo.TransparentColor = 0;
                md.SetSurfaceInfo(sinfo);
                if (md != null)
                {
                    ids.Add(graphics.Append(md));
                    // Every id appended so far is rescaled, not only the new one; all end with the
                    // same scale.
                    foreach (uint id in ids)
                    {
                        graphics.SetScale(id, scale);
                    }
                }
            }
            // A single point gets only its cube; a line needs at least two points.
            if (pool.Count <= 1)
            {
                return;
            }
            Model model = new Model();
            GeoVarLine geoVarLine = new GeoVarLine(pool);
            GeoLines geoLines = new GeoLines();
            geoLines.Append(geoVarLine);
            model = model.FromGeometry(geoLines);
            model.SetLineInfo(Linfo);
            if (model != null)
            {
                uint id = graphics.Append(model);
                graphics.SetScale(id, scale);
            };
        }

        private void pickTool_Picked(object sender, Pick3DEventArgs e)//拾取对象之后,打开相应的文件
        {
            // Main handler for picks. It loads the picked surface into the fields, finds the
            // triangle under the picked world position and applies the current mode; a failed
            // lookup returns at that step.
            if (hasSurface)
            {
                return;
            }
            if (e.IsSuccess)
            {
                if (e.Sel3DSet.Num == 1 || mdinfo == null)
                {
                    mdinfo = new ModelInfo();
                    mdinfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                    mdinfo.ModelID = e.Sel3DSet[0].Info.ModelID;
                    mdinfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
                }
                // mdinfo is only refreshed when exactly one object is picked; otherwise the
                // previous model info is reused, or the first hit is taken when there is none yet.
                editScene = control.GetScene(mdinfo.SddEntity);
                if (editScene == null)
                {
                    return;
                }
                editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);//属性查询也可以根据Modelinfo中参数
                if (editLayer == null)
                {
                    return;
                }
                Geologic.Map.GMLayer mapLayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL);
                ModelLayer md = editLayer as ModelLayer;

                // Only a ModelLayer supplies a scale; for other layers the previous scale stays.
                if (md != null)
                {
                    scale = md.GetScale();
                }
                // The feature class is reopened on every pick, even for the same model, so the
                // arrays loaded below come from the stored geometry.
                if (editSfcls != null)
                {
                    if (editSfcls.HasOpen())
                    {
                        editSfcls.Close();
                        editSfcls.Dispose();
                        editSfcls = null;
                    }
                }
                editSfcls = new SFeatureCls();
                if (editSfcls.Open(editLayer.URL) == false)
                {
                    return;
                }
                // The pick position is kept in nowDot; it places the label below and is the point
                // inserted in mode 0 with Ctrl.
                nowDot = e.Sel3DSet[0].WorldPos.Clone();
                editSfclsType = editSfcls.GeomType;
                // Only complex any-surface layers can be edited; anything else gets a label, which
                // the next mouse move or mouse up clears.
                if (editSfclsType != GeomType.GeomComplexAnySurface)
                {
                    label3DMgr.RemoveLabelAll();
                    label3DMgr.AddLabelText("非法对象", nowDot, "宋体", 20, colValue, true, 1.0e20, 1.0e-20, ElevationType.Relative, "");
                    return;
                }
                else
                {
                    if (editSfclsType == GeomType.GeomComplexAnySurface)
                    {
                        editAnysurface = editSfcls.GetGeometry(mdinfo.ModelID) as GeoAnySurface;
                        if (editAnysurface == null)
                        {
                            return;
                        }
                    }
                    // The arrays are reloaded before each edit, so an edit builds on what Update
                    // last wrote.
                    surfaceDots = editAnysurface.GetPoints();
                    triangles = editAnysurface.GetTriangles();
                    triNum = editAnysurface.GetTriangleNum();
                    topo = editAnysurface.GetTopo();
                    colors = editAnysurface.GetColor();
                    normals = editAnysurface.GetNormalVector();
                    texturelayerNum = editAnysurface.GetTextureLayerNum();
                    texturePos = editAnysurface.GetTexturePosition(texturelayerNum);
                    // Every mode needs the pick to land on a triangle, including mode 1, which
                    // then uses the nearest vertex rather than the triangle.
                    triIndex = GetTriangleIndex(nowDot);
                    if (triIndex <= -1)
                    {
                        return;
                    }

                    //面上加点
                    if (ctrlDown && editType == 0)
                    {
                        // Splits the hit triangle into three around nowDot; the surface gains one
                        // point and, in net, two triangles.
                        AddPntToSurface(triIndex, nowDot);
                    }

                    //删除三角形
                    if (!ctrlDown && editType == 0)
                    {
                        // Removes the hit triangle; triangles after it move down one index.
                        DelTriFromSurface(triIndex);
                    }

                    //添加三角形
                    if (editType == 1)
                    {
                        // Each pick adds the surface vertex nearest to the pick point, up to
                        // three; further picks add nothing, and a right double-click commits or
                        // clears them.
                        if (triDots == null)
                        {
                            triDots = new Dots3D();
                        }
                        pntIndex = GetNearDotIndex(surfaceDots, nowDot);
                        if (pntIndex >= 0 && triDots.Count < 3)
                        {
                            triDots.Append(surfaceDots.GetItem(pntIndex));
                        }
                        // DrawDot shows the collected points; with three, DrawTriangle replaces
                        // that display with the filled triangle.
                        DrawDot(triDots);
                        if (triDots.Count == 3)
                        {
                            DrawTriangle(triDots.GetItem(0), triDots.GetItem(1), triDots.GetItem(2));
                        }
                    }

                    //交换三角形
                    if (editType == 2)
                    {
                        // The first pick records and highlights the first triangle; the second
                        // only records. With both held, a successful flip clears the pair and its
                        // highlight, while a refused one drops only the second pick, so another
                        // neighbour can be tried against the still-highlighted first.
                        if (tri0Indexs.Count == 0)
                        {
                            GetTriIndexs(triIndex, ref tri0Indexs);
                            triNos.Add(triIndex);
                            DrawTriangle(triIndex);
                        }
                        else if (tri1Indexs.Count == 0)
                        {
                            GetTriIndexs(triIndex, ref tri1Indexs);
                            triNos.Add(triIndex);
                        }
                        if (tri0Indexs.Count == 3 && tri1Indexs.Count == 3)
                        {
                            if (ChargeTriangel(tri0Indexs, tri1Indexs))
                            {
                                if (graphics != null)
                                {
                                    control.DeleteGraphics(graphics);
                                    graphics = null;
                                }
                                triNos.Clear();
                                tri1Indexs.Clear();
                                tri0Indexs.Clear();
                            }
                            else
                            {
                                triNos.RemoveAt(1);
                                tri1Indexs.Clear();
                            }
                        }
                    }
                    // Clears the snapper's state after each handled pick.
                    if (SnpatorObj != null)
                    {
                        SnpatorObj.ResetState();
                    }
                }
            }
        }

        private void GetTriIndexs(long index, ref List<long> indexs)
        {
            // Creates or clears the list first, so it always ends with exactly the three vertex
            // indices of the triangle; for index 2 it reads triangles[6], triangles[7] and
            // triangles[8].
            if (indexs == null)
            {
                indexs = new List<long>();
            }
            else
            {
                indexs.Clear();
            }

            indexs.Add(triangles[3 * index]);
            indexs.Add(triangles[3 * index + 1]);
            indexs.Add(triangles[3 * index + 2]);
        }
        private bool ChargeTriangel(List<long> tri0, List<long> tri1)
        {
            // Flips the shared edge of two triangles if allowed. They must share exactly two
            // vertex indices: sharing none, all three (the same triangle picked twice) or one
            // returns false. Each two-shared branch names the unshared vertex of tri1 and passes
            // the shared pair in tri1's cyclic order, (a1,b1), (c1,a1) or (b1,c1), to the writer.
            long a = tri0[0];
            long b = tri0[1];
            long c = tri0[2];

            long a1 = tri1[0];
            long b1 = tri1[1];
            long c1 = tri1[2];

            if ((!tri0.Contains(a1) && !tri0.Contains(b1)) && !tri0.Contains(c1))
            {
                return false;
            }

            if ((tri0.Contains(a1) && tri0.Contains(b1)) && tri0.Contains(c1))
            {
                return false;
            }

            // Receives the vertex of tri0 that lies off the shared edge.
            long c0 = -1;
            if ((tri0.Contains(a1) && tri0.Contains(b1)) && !tri0.Contains(c1))
            {
                // Example: with tri0 = [4,7,9] and tri1 = [7,4,12], 7 and 4 are shared and 12 is
                // not, CanChange yields c0 = 9, and the writer turns the pair into (9,12,7) and
                // (12,9,4), replacing edge 7–4 with edge 9–12.
                if (CanChange(tri0, a1, b1, c1, ref c0))
                {
                    ChargeTriangel(a1, b1, c0, c1);
                    return true;
                }
                else
                    return false;
            }
            if ((tri0.Contains(a1) && !tri0.Contains(b1)) && tri0.Contains(c1))
            {
                if (CanChange(tri0, a1, c1, b1, ref c0))
                {
                    ChargeTriangel(c1, a1, c0, b1);
                    return true;
                }
                else
                    return false;
            }
            if ((!tri0.Contains(a1) && tri0.Contains(b1)) && tri0.Contains(c1))
            {
                if (CanChange(tri0, c1, b1, a1, ref c0))
                {
                    ChargeTriangel(b1, c1, c0, a1);
                    return true;
                }
                else
                    return false;
            }
            // Only a single shared vertex reaches here: the triangles touch at a corner.
            return false;
        }

        private void ChargeTriangel(long samea, long sameb, long c0, long c1)
        {
            // Overwrites the two triangles in triNos in place: the first becomes (c0, c1, samea)
            // and the second (c1, c0, sameb), so the new edge c0–c1 is shared and edge samea–sameb
            // is gone. Triangle count and points are unchanged. triNos must hold the first and
            // second picked triangles in that order; any other count leaves the surface as it is.
            if (triNos.Count != 2)
            {
                return;
            }

            triangles[3 * triNos[0]] = (uint)c0;
            triangles[3 * triNos[0] + 1] = (uint)c1;
            triangles[3 * triNos[0] + 2] = (uint)samea;

            triangles[3 * triNos[1]] = (uint)c1;
            triangles[3 * triNos[1] + 1] = (uint)c0;
            triangles[3 * triNos[1] + 2] = (uint)sameb;
            Update();
        }

        private bool CanChange(List<long> tri0, long ina, long inb, long noinc, ref long noinc0)
        {
            // Finds the vertex of tri0 that is neither ina nor inb. It refuses the flip if any
            // triangle already holds both that vertex and noinc, because the new edge would then
            // already be in the mesh. All triNum triangles are scanned, including the pair itself,
            // and each of those holds only one of the two vertices.
            long nonSameIndex = -1;
            foreach (long var in tri0)
            {
                //和当前邻接三角形的非相同点
                if (var != ina && var != inb)
                {
                    nonSameIndex = var;
                }
            }

            // With two shared vertices exactly one is found; -1 remains only if every vertex of
            // tri0 equals ina or inb.
            if (nonSameIndex == -1)
            {
                return false;
            }
            noinc0 = nonSameIndex;

            //找到不能相连的点的三角形及其相邻三角形
            List<uint> trianglesCmp = new List<uint>();
            for (int i = 0; i < triNum; i++)
            {
                trianglesCmp.Clear();
                trianglesCmp.Add(triangles[3 * i]);
                trianglesCmp.Add(triangles[3 * i + 1]);
                trianglesCmp.Add(triangles[3 * i + 2]);
                if (trianglesCmp.Contains((uint)nonSameIndex) && trianglesCmp.Contains((uint)noinc))
                {
                    return false;
                }
            }
            return true;
        }

        private void SnpatorObj_SnapClickEvent(SnapStru snapStru)
        {
            // Handles snap clicks, but only in mode 1. The first successful snap on a model loads
            // that surface the same way as pickTool_Picked and records it in LastmdInfo. Later
            // snaps on that model only update nowDot and the coordinate caption.
            string str = "";
            if (snapStru.bSuccess == false || editType != 1)
            {
                return;
            }
            if (snapStru.modelInfo == null)
            {
                return;
            }
            // mdinfo is first built from the snap so it can be compared, and prevInfo restores it
            // on both early paths below.
            ModelInfo prevInfo = mdinfo;
            mdinfo = new ModelInfo();
            mdinfo.LayerIndex = snapStru.modelInfo.LayerIndex;
            mdinfo.ModelID = snapStru.modelInfo.ModelID;
            mdinfo.SddEntity = snapStru.modelInfo.SddEntity;
            if (LastmdInfo != null)
            {
                // A match needs layer index, model id and scene entity all equal.
                if (LastmdInfo.LayerIndex == mdinfo.LayerIndex && LastmdInfo.ModelID == mdinfo.ModelID && LastmdInfo.SddEntity == mdinfo.SddEntity)
                {
                    nowDot = snapStru.snapDot.Clone();
                    if (SnpatorObj != null)
                    {
                        SnpatorObj.ResetState();
                    }
                    if (xyzStatic != null)
                    {
                        str = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                        App.PluginContainer.SetStaticCaption(xyzStatic, str);
                    }
                    mdinfo = prevInfo;
                    return;
                }
                // A different model: nothing is loaded and the current surface stays.
                mdinfo = prevInfo;
                return;
            }
            editScene = control.GetScene(mdinfo.SddEntity);
            if (editScene == null)
            {
                return;
            }
            editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);//属性查询也可以根据Modelinfo中参数
            if (editLayer == null)
            {
                return;
            }
            Geologic.Map.GMLayer mapLayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL);
            ModelLayer md = editLayer as ModelLayer;

            if (md != null)
            {
                scale = md.GetScale();
            }

            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
            editSfcls = new SFeatureCls();
            if (editSfcls.Open(editLayer.URL) == false)
            {
                return;
            }

            editAnysurface = editSfcls.GetGeometry(mdinfo.ModelID) as GeoAnySurface;
            if (editAnysurface == null)
            {
                return;
            }
            // Recorded only after the geometry has loaded, so a failed load leaves LastmdInfo
            // unset and the next snap tries again.
            LastmdInfo = new ModelInfo();
            LastmdInfo.LayerIndex = mdinfo.LayerIndex;
            LastmdInfo.ModelID = mdinfo.ModelID;
            LastmdInfo.SddEntity = mdinfo.SddEntity;
            surfaceDots = editAnysurface.GetPoints();
            triangles = editAnysurface.GetTriangles();
            triNum = editAnysurface.GetTriangleNum();
            topo = editAnysurface.GetTopo();
            colors = editAnysurface.GetColor();
            normals = editAnysurface.GetNormalVector();
            texturelayerNum = editAnysurface.GetTextureLayerNum();
            texturePos = editAnysurface.GetTexturePosition(texturelayerNum);

            nowDot = snapStru.snapDot.Clone();
            if (SnpatorObj != null)
            {
                SnpatorObj.ResetState();
            }
            if (xyzStatic != null)
            {
                str = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                App.PluginContainer.SetStaticCaption(xyzStatic, str);
            }
        }

        /// <summary>从面上删除三角形</summary>
        private void DelTriFromSurface(int index)
        {
            // Rebuilds the index list without triangle index by copying the triples before and
            // after it. Example: with triNum 4 and index 1, triangles 0, 2 and 3 are kept, the
            // array goes from 12 to 9 entries and Update sets triNum to 3. Points are not removed,
            // so the per-point arrays still match the point count.
            int i1 = -1;
            int i2 = -1;
            int i3 = -1;
            List<uint> dots1234 = new List<uint>();
            for (int i = 0; i < index; i++)
            {
                i1 = 3 * i;
                i2 = 3 * i + 1;
                i3 = 3 * i + 2;
                dots1234.Add(triangles[i1]);
                dots1234.Add(triangles[i2]);
                dots1234.Add(triangles[i3]);
            }
            for (int i = index + 1; i < triNum; i++)
            {
                i1 = 3 * i;
                i2 = 3 * i + 1;
                i3 = 3 * i + 2;
                dots1234.Add(triangles[i1]);
                dots1234.Add(triangles[i2]);
                dots1234.Add(triangles[i3]);
            }
            triangles = dots1234.ToArray();
            Update();
        }

        /// <summary>在一个三角形面上加一个点</summary>
        /// <param name="index">三角形索引</param>
        /// <param name="dot">新添加的点</param>
        private void AddPntToSurface(int index, Dot3D dot)
        {
            // Replaces triangle index with three triangles fanned around the new point, each
            // keeping one original edge in its original direction: (v1,v2,p), (v2,v3,p) and
            // (v3,v1,p). They take positions index to index+2, so each later triangle's number
            // rises by two. Example: triNum 5, index 2 with vertices (10,11,12) and 20 points
            // gives p = 20; the array grows from 15 to 21 entries and Update sets triNum to 7.
            int i1 = -1;
            int i2 = -1;
            int i3 = -1;
            List<uint> dots1234 = new List<uint>();
            for (int i = 0; i < index; i++)
            {
                i1 = 3 * i;
                i2 = 3 * i + 1;
                i3 = 3 * i + 2;
                dots1234.Add(triangles[i1]);
                dots1234.Add(triangles[i2]);
                dots1234.Add(triangles[i3]);
            }
            i1 = 3 * index;
            i2 = 3 * index + 1;
            i3 = 3 * index + 2;
            surfaceDots.Append(dot);
            int npIndex = surfaceDots.Count - 1;
            // The new point has no colour, normal or texture position, so those per-point arrays
            // are dropped rather than written back one point short.
            colors = null;
            normals = null;
            texturelayerNum = 0;
            texturePos = null;
            dots1234.Add(triangles[i1]);
            dots1234.Add(triangles[i2]);
            dots1234.Add((uint)npIndex);
            dots1234.Add(triangles[i2]);
            dots1234.Add(triangles[i3]);
            dots1234.Add((uint)npIndex);
            dots1234.Add(triangles[i3]);
            dots1234.Add(triangles[i1]);
            dots1234.Add((uint)npIndex);
            for (int i = index + 1; i < triNum; i++)
            {
                i1 = 3 * i;
                i2 = 3 * i + 1;
                i3 = 3 * i + 2;
                dots1234.Add(triangles[i1]);
                dots1234.Add(triangles[i2]);
                dots1234.Add(triangles[i3]);
            }
            triangles = dots1234.ToArray();
            Update();
        }

        /// <summary>在面上加三角形</summary>
        private void AddTriangleToSurface(Dots3D dots)
        {
            // Commits the three points collected in mode 1. FindDot matches each point back to a
            // surface vertex index within 1.0; if any is not found, nothing changes. The new
            // triple is appended after all existing triangles in the collected order, so its
            // winding follows the order in which the points were collected.
            if (dots == null)
            {
                return;
            }
            if (dots.Count != 3)
            {
                return;
            }
            int a = ComFunClass.FindDot(surfaceDots, dots.GetItem(0), 1.0);
            int b = ComFunClass.FindDot(surfaceDots, dots.GetItem(1), 1.0);
            int c = ComFunClass.FindDot(surfaceDots, dots.GetItem(2), 1.0);
            if (a <= -1 || b <= -1 || c <= -1)
            {
                return;
            }
            int i1 = -1;
            int i2 = -1;
            int i3 = -1;
            List<uint> dots1234 = new List<uint>();
            // Copies every existing triple unchanged before the new one is added.
            for (int i = 0; i < triNum; i++)
            {
                i1 = 3 * i;
                i2 = 3 * i + 1;
                i3 = 3 * i + 2;
                dots1234.Add(triangles[i1]);
                dots1234.Add(triangles[i2]);
                dots1234.Add(triangles[i3]);
            }
            dots1234.Add((uint)a);
            dots1234.Add((uint)b);
            dots1234.Add((uint)c);
            triangles = dots1234.ToArray();
            Update();
        }

        private double calcDis(Dot3D dot1, Dot3D dot2)
        {
            // Euclidean distance in three dimensions; 0 when either point is null.
            if ((dot1 == null) || (dot2 == null))
            {
                return 0;
            }
            else
                return Math.Sqrt(Math.Pow(dot1.X - dot2.X, 2) + Math.Pow(dot1.Y - dot2.Y, 2) + Math.Pow(dot1.Z - dot2.Z, 2));
        }

        private int GetNearDotIndex(Dots3D pool, Dot3D dot)
        {
            // Linear scan for the closest point. The strict comparison keeps the first of equally
            // near points, and an empty pool returns -1.
            double minValue = double.MaxValue; double lendis = 0;
            int ind = -1;
            for (int i = 0; i < pool.Count; i++)
            {
                lendis = calcDis(dot, pool.GetItem(i));
                if (lendis < minValue)
                {
                    minValue = lendis;
                    ind = i;
                }
            }
            return ind;
        }

        /// <summary>
        /// Returns the index of the triangle that best contains the point by the area test, or -1
        /// for a null point or no match.
        /// </summary>
        private int GetTriangleIndex(Dot3D dot)
        {
            if (dot == null)
            {
                return -1;
            }
            int index = -1;
            int v1 = -1, v2 = -1, v3 = -1;
            double value = -1;
            double bestValue = double.MaxValue;
            double[] area = new double[4];
            // Every triangle is tested; ties keep the lower index because the comparison is
            // strict.
            for (int i = 0; i < triNum; i++)
            {
                v1 = 3 * i; v2 = 3 * i + 1; v3 = 3 * i + 2;
                Dot3D dot1 = surfaceDots.GetItem((int)triangles[v1]);
                Dot3D dot2 = surfaceDots.GetItem((int)triangles[v2]);
                Dot3D dot3 = surfaceDots.GetItem((int)triangles[v3]);
                area[0] = ComFunClass.CalcTriangleArea(dot1, dot2, dot3);
                area[1] = ComFunClass.CalcTriangleArea(dot1, dot2, dot);
                area[2] = ComFunClass.CalcTriangleArea(dot1, dot, dot3);
                area[3] = ComFunClass.CalcTriangleArea(dot, dot2, dot3);
                // For a point in the triangle's plane and inside it, the three sub-areas add up to
                // the whole, so value is about 0; outside, they exceed it. Example: area[0] = 10
                // with sub-areas 3, 3 and 4 gives 0 and qualifies, while 5, 4 and 5 give -4 and
                // fail.
                value = area[0] - (area[1] + area[2] + area[3]);
                // The tolerance is an absolute area of 1 in scene units, not relative to triangle
                // size; among the triangles within it the one with the smallest difference wins.
                if (Math.Abs(value) <= 1 && Math.Abs(value) < bestValue)
                {
                    bestValue = Math.Abs(value);
                    index = i;
                }
            }
            return index;
        }

        private int DrawTriangle(int triIndex)
        {
            // Looks up the three vertices of triangle triIndex and draws them; returns 0 for a
            // negative index or before any surface is loaded.
            if (triIndex <= -1 || triangles == null || surfaceDots == null)
            {
                return 0;
            }
            else
            {
                int i1 = 0;
                int i2 = 0;
                int i3 = 0;
                i1 = 3 * triIndex;
                i2 = 3 * triIndex + 1;
                i3 = 3 * triIndex + 2;
                return DrawTriangle(surfaceDots.GetItem((int)triangles[i1]), surfaceDots.GetItem((int)triangles[i2]), surfaceDots.GetItem((int)triangles[i3]));
            }
        }

        private int DrawTriangle(Dot3D dot1, Dot3D dot2, Dot3D dot3)
        {
            // Replaces the temporary graphics with the filled triangle, its closed outline and a
            // cube of size cubeSize at each corner. Returns 0 if a corner is null or a cube cannot
            // be built, and 1 otherwise; after a failed cube, the triangle and outline already
            // appended stay on screen.
            if (dot1 == null || dot2 == null || dot3 == null)
            {
                return 0;
            }

            if (graphics != null)
            {
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            graphics = control.CreateGraphics();
            if (graphics != null)
            {
                Model model = new Model();
                GeoAnySurface anySurface = new GeoAnySurface();
                Dots3D poss = new Dots3D();
                poss.Append(dot1);
                poss.Append(dot2);
                poss.Append(dot3);
                uint[] trigls = new uint[] { 0, 1, 2 };
                // A standalone any-surface holding the single triangle (0,1,2), with no colours,
                // normals or texture.
                int iret = anySurface.Set(poss, trigls, null, null, null, 0, null);
                model = model.FromGeometry(anySurface);
                model.SetSurfaceInfo(sinfo);
                if (model != null)
                {
                    uint id = graphics.Append(model);
                    graphics.SetScale(id, scale);
                }

                // The first point is repeated to close the outline.
                Dots3D poll = new Dots3D();
                poll.Append(dot1);
                poll.Append(dot2);
                poll.Append(dot3);
                poll.Append(dot1);

                Model model2 = new Model();
                GeoVarLine geoVarLine = new GeoVarLine(poll);
                GeoLines geoLines = new GeoLines();
                geoLines.Append(geoVarLine);
                model2 = model2.FromGeometry(geoLines);
                model2.SetLineInfo(Linfo);
                if (model2 != null)
                {
                    uint id = graphics.Append(model2);
                    graphics.SetScale(id, scale);
                }

                // The three cubes go into one multi-entity, so they form a single model.
                GeoMultiEntity multiEntity = new GeoMultiEntity();
                GeoAnyEntity cube1 = multiEntity.Append();
                if (RalteTec.Geologic.Model.TraitModel.GeoMode.CreateCube(dot1, cubeSize, scale, ref cube1) <= 0)
                {
                    return 0;
                }
                GeoAnyEntity cube2 = multiEntity.Append();
                if (RalteTec.Geologic.Model.TraitModel.GeoMode.CreateCube(dot2, cubeSize, scale, ref cube2) <= 0)
                {
                    return 0;
                }
                GeoAnyEntity cube3 = multiEntity.Append();
                if (RalteTec.Geologic.Model.TraitModel.GeoMode.CreateCube(dot3, cubeSize, scale, ref cube3) <= 0)
                {
                    return 0;
                }

                Model md = new Model();
                md = md.FromGeometry(multiEntity);
                md.SetSurfaceInfo(sinfo);
                List<uint> ids = new List<uint>();
                if (md != null)
                {
                    ids.Add(graphics.Append(md));
                    foreach (uint id in ids)
                        graphics.SetScale(id, scale);
                }
            }
            return 1;
        }

        private void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Routes the control's double-click to the tool's own handler.
            OnMouseDbClick(sender, e);
        }

        private void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            // Releases the tool's resources when the application closes.
            this.Stop();
        }
        /// <summary>Active-开始</summary>
        public override void Start()
        {
            // The pick tool is started before the base tool.
            pickTool.Start();
            base.Start();
        }

        /// <summary>Active-结束</summary>
        public override void Stop()
        {
            // Undoes the constructor's wiring. Removing the closing handler with a new delegate
            // works because delegates with the same target and method compare equal. After Stop,
            // SnpatorObj is null and OnMouseMove returns at once.
            string str = "";
            if (dbMouseHand != null)
            {
                control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }
            App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);
            control.Cursor = Cursors.Default;
            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
            if (graphics != null)
            {
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            if (SnpatorObj != null)
            {
                if (catchHand != null)
                {
                    SnpatorObj.SnapClickEvent -= catchHand;
                    catchHand = null;
                }
                SnpatorObj.Dispose();
                SnpatorObj = null;
            }
            if (operateStatic != null)
            {
                str = "无操作";
                App.PluginContainer.SetStaticCaption(operateStatic, str);
            }
            pickTool.Stop();
            base.Stop();
        }

        /// <summary>鼠标双击事件</summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A left double-click, while hasSurface is false, goes to the pick tool, whose Picked
            // event leads to pickTool_Picked, and returns without reaching base. Right
            // double-clicks act by mode.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!hasSurface)
                {
                    pickTool.OnMouseUp(sender, e);
                    return 1;
                }
            }

            //清除三角形交换边显示对象
            if (e.Button == System.Windows.Forms.MouseButtons.Right && editType == 2)
            {
                // Cancels a pending swap: the highlight and both recorded triangles are dropped.
                if (graphics != null)
                {
                    control.DeleteGraphics(graphics);
                    graphics = null;
                }
                triNos.Clear();
                tri1Indexs.Clear();
                tri0Indexs.Clear();
            }

            //在面上加三角形
            if (e.Button == System.Windows.Forms.MouseButtons.Right && editType == 1)
            {
                // Commits the collected points only when there are exactly three; fewer are simply
                // discarded. Either way the collection, highlight and snapper state are reset for
                // the next triangle.
                if (triDots == null)
                {
                    return 0;
                }
                if (triDots.Count == 3)
                {
                    AddTriangleToSurface(triDots);
                }
                triDots.Clear();
                if (graphics != null)
                {
                    control.DeleteGraphics(graphics);
                    graphics = null;
                }
                if (SnpatorObj != null)
                {
                    SnpatorObj.ResetState();
                }
            }
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>鼠标按下事件</summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // In mode 1, a left press while the snapper holds a catch toggles the snapped point in
            // triDots: a point within 1.0 of one already held is removed, otherwise a copy is
            // added. Once three are held, further presses only redraw the triangle.
            int index = -1;
            if (e.Button == System.Windows.Forms.MouseButtons.Left && editType == 1)
            {
                if (hasCatch == true)
                {
                    moveingCatchDot = SnpatorObj.OnMouseDown(sender, e);
                    if (triDots == null)
                    {
                        triDots = new Dots3D();
                    }
                    if (triDots.Count == 3)
                    {
                        DrawTriangle(triDots.GetItem(0), triDots.GetItem(1), triDots.GetItem(2));
                        return 0;
                    }
                    index = ComFunClass.FindDot(triDots, moveingCatchDot, 1.0);
                    if (index >= 0)
                    {
                        triDots.Remove(index);
                    }
                    else
                    {
                        triDots.Append(moveingCatchDot.Clone());
                    }
                    if (triDots.Count == 3)
                    {
                        DrawTriangle(triDots.GetItem(0), triDots.GetItem(1), triDots.GetItem(2));
                    }
                }
            }

            return base.OnMouseDown(sender, e);
        }

        /// <summary>IActive-鼠标抬起事件</summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Clears labels and re-enables the control's input tool on every release.
            if (label3DMgr != null)
            {
                label3DMgr.RemoveLabelAll();
            }
            control.EnableInputTool(true);
            return base.OnMouseUp(sender, e);
        }

        private void Update()
        {
            // The shared last step of every edit. triNum is recomputed first so it matches the new
            // triangles even when nothing can be written back; for example, 21 entries give 7
            // triangles.
            if (triangles != null)
            {
                triNum = triangles.Length / 3;
            }
            // Nothing is written while no surface is loaded, but the recomputed triNum still
            // stands.
            if (editSfcls == null || editAnysurface == null)
            {
                return;
            }
            // The colours, normals and texture positions read at pick time are written back with
            // the points, so the surface keeps them; the topology is not, as the edit has just
            // changed the triangles it describes.
            editAnysurface.Set(surfaceDots, triangles, null, colors, normals, texturelayerNum, texturePos);
            // Stores the geometry under the same model id with its existing attributes and info,
            // then updates the scene's copy of that model at the layer's render index.
            editSfcls.Update(mdinfo.ModelID, editAnysurface, editSfcls.GetAtt(mdinfo.ModelID), editSfcls.GetInfo(mdinfo.ModelID));
            int renderIndex = editLayer.GetLayerRenderIndex();
            control.UpdateScene(control.GetScene(mdinfo.SddEntity), renderIndex, mdinfo.ModelID, ModelOperType.ModelToBase);
        }

        /// <summary>IActive-鼠标移动事件</summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Labels last only until the next mouse move.
            if (label3DMgr != null)
            {
                label3DMgr.RemoveLabelAll();
            }
            // After Stop the snapper is gone, and moves are ignored without reaching base.
            if (SnpatorObj == null)
            {
                return 0;
            }
            control.Cursor = Cursors.Default;
            // Only mode 1 snaps; in other modes hasCatch keeps its last value, which OnMouseDown
            // ignores outside mode 1.
            if (editType == 1)
            {
                if (SnpatorObj.OnMouseMove(sender, e, 0) >= 1)
                {
                    control.Cursor = MyCursors.MoveDot;
                    hasCatch = true;
                }
                else
                {
                    hasCatch = false;
                }
            }
            return base.OnMouseMove(sender, e);
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed with Ctrl held sets ctrlDown; only OnKeyUp clears it.
            if (e.Control == true)
            {
                ctrlDown = true;
            }
            return base.OnKeyDown(sender, e);
        }
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            string str = "";
            // Escape deactivates the tool and returns before ctrlDown or the caption is touched.
            if (e.KeyCode == Keys.Escape)
            {
                control.SetActiveTool(null);
                return 0;
            }
            // Releasing any other key clears ctrlDown, so a later pick without a new Ctrl press
            // deletes rather than splits.
            ctrlDown = false;
            //切换工具
            if (e.KeyCode == Keys.ShiftKey)
            {
                // Shift cycles 0, 1, 2 and back to 0. Collected triDots and a pending swap pair
                // are kept across the switch.
                editType++;
                editType %= 3;
                if (SnpatorObj != null)
                {
                    SnpatorObj.ResetState();
                }
            }
            // The caption is rewritten on every key release, not only after a mode change.
            if (operateStatic != null)
            {
                str = "当前状态: ";
                if (editType == 0)
                {
                    str += "删除三角形或按下Ctrl键面上加点，Shift键切换工具";
                }
                if (editType == 1)
                {
                    str += "添加三角形，Shift键切换工具";
                }
                if (editType == 2)
                {
                    str += "交换三角形，Shift键切换工具";
                }
                App.PluginContainer.SetStaticCaption(operateStatic, str);
            }
            return base.OnKeyUp(sender, e);
        }
    }
}
