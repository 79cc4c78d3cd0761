using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.G3DMapping.Com;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using MgMath = RalteTec.G3DAnalysis.Math3D;
using TOPOSFCLS = RalteTec.Analysis.SpatialAnalysis.TopoSFCls;
using TraitModel = RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DSectionEdit.Plugin.自动建模界面;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// <see cref="DevExpress.XtraEditors.XtraForm"/>
    /// </summary>
    public partial class DummSection : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Lower-cased URLs of the stratum surface classes made by createSurface.
        /// DeleteModeSfclsLayer deletes each of them from the scene and from Modeobj when
        /// removeSurface is set.
        /// </summary>
        private List<string> surfacesStrList = null;
        /// <summary>
        /// Lower-cased URLs of the entity classes that createEntity filled and showed; each URL is
        /// added once.
        /// </summary>
        private List<string> entitysStrList = null;
        /// <summary>
        /// Lower-cased assistant-line URLs gathered when the cut dialog closes.
        /// DeleteModeSfclsLayer removes every entry except the current line from Modeobj, comparing
        /// without case.
        /// </summary>
        private List<string> lineStrList = null;


        /// <summary>
        /// Planar layout line class opened from crackURL by AutoMode_Click and reused for every
        /// further cell; ResultSfclsClose closes it.
        /// </summary>
        private SFeatureCls crackSfclsMode = null;
        /// <summary>
        /// Cell polygons built from the planar layout lines by UpdatePick. currID and each entry of
        /// NeedModeIDs are indices into this collection, and the pick surfaces carry the same index
        /// in their ID field.
        /// </summary>
        GeoPolygons polygons = null;
        private string saveURL;

        public event EventHand OnOk = null;
        public event EventHand onStart = null;
        /// <summary>
        /// Raised after a section is built by either confirm path and after the dialog is
        /// cancelled.
        /// </summary>
        public event EventHand onEnd = null;
        /// <summary>
        /// Raised when the current-cell box is cleared, before the section layer's visibility call
        /// runs.
        /// </summary>
        public event EventHand onHightShow = null;
        /// <summary>
        /// Forwarded from the parameter dialog after CatchType has taken the dialog's doType.
        /// </summary>
        public event EventHand DoTypeChange = null;
        /// <summary>
        /// Raised when interactive pick is toggled; the sender argument is the boxed new checked
        /// state, not the form.
        /// </summary>
        public event EventHand StartPickUp = null;
        /// <summary>
        /// Raised by the confirm button instead of the plane-based build while interactive pick is
        /// checked.
        /// </summary>
        public event EventHand MakeSection = null;
        public event EventHand NotShowCutSurface = null;

        /// <summary>
        /// Base dataset name. pmLine, pmReg, pmZkCenter and sectionLine are this name plus a
        /// suffix, so the default gives names such as "虚拟剖面_地层线"; the Get* helpers also use it as
        /// the dataset part of the URL.
        /// </summary>
        public string pmName = "虚拟剖面";
        public string pmLine = "";
        public string pmReg = "";
        public string sectionLine = "";
        public string pmZkCenter = "";//钻孔中心线
        /// <summary>
        /// Layer holding the 3D section. GetRange3D overwrites it with the application's active
        /// any-surface layer each time it runs.
        /// </summary>
        public GMSimpleLayer ActiveLayer = null;
        /// <summary>
        /// Cell indices into polygons that AutoMode_Click models one after another and
        /// SaveUntilCell saves.
        /// </summary>
        public List<int> NeedModeIDs = null;
        /// <summary>
        /// Index of the current cell polygon; -1 until a DummSection_Init overload sets it.
        /// </summary>
        public int currID = -1;
        public SFeatureCls pickSfcls = null;//拾取的建模区面数据
        public ModelLayer pickModeLayer = null;
        public Scene Mscene = null; //场景,用于绘制拾取面时候取消临时拾取面而用
        public Scene Mscene2 = null;//场景，自动建模的场景
        public  double zMax = 1000;//虚拟剖面中钻孔长度
        public double zMin = - 1000;
        public bool isCatching = false;
        public bool radioButtonMakeSection_Checked = false;
        /// <summary>
        /// Set to true at the end of a successful Init.
        /// </summary>
        public bool canCatch = false;
        /// <summary>
        /// Tab page index or doType reported by the parameter dialog; -1 until that dialog reports
        /// one.
        /// </summary>
        public int CatchType = 0;
        /// <summary>
        /// Fault class URL taken from the parameter dialog when it opens or its tab changes.
        /// </summary>
        public string CatchFURL = "";
        /// <summary>
        /// Number of cell polygons found by UpdatePick; with exactly one, no pick surfaces are made
        /// and OnModeAll models cell 0 directly.
        /// </summary>
        public int polygonsNum = 0;
        private GeoAnySurface modeRangeSurface = null;//虚拟剖面使用的建模范围面
        private GeoPolygon showPolygon = null;//锁定范围;
        /// <summary>
        /// URL of the planar layout line class, derived from the section class by
        /// ComFunClass.GetCrackURL in UpdatePick and reopened by the modelling and saving code.
        /// </summary>
        private string crackURL = "";
        /// <summary>
        /// Render index of the pick layer in Mscene; -1 means the layer is not in the scene yet.
        /// </summary>
        private long pickLayer = -1;
        /// <summary>
        /// Working box of the model, padded by 2 in X and Y and by 5 in Z; it drives the preview
        /// plane, the move scale and the fallback search area.
        /// </summary>
        private Rect3D rect3D = null;
        /// <summary>
        /// Unit vector along the plane's trace in plan, set by CalcDir from the rotation slider.
        /// </summary>
        private Dot planeDir = null;
        /// <summary>
        /// Unit vector perpendicular to planeDir; the move slider offsets the plane along it.
        /// </summary>
        private Dot moveDir = null;
        private Dot center = null;
        /// <summary>
        /// Ids returned by grapah3d.Append for the preview plane; ClearEntity removes each of them
        /// from the scene control.
        /// </summary>
        private List<uint> entIndex = null;

        SceneControl control = null;
        MapControl mapCtrl = null;
        //左侧标识图层，地层区图层，横断面线图层
        VectorLayer vLayerLeft = null;
        VectorLayer vLayerRight = null;
        VectorLayer vLayerSectionReg = null;
        VectorLayer vLayerSectionLine = null;
        IApplication App = null;
        /// <summary>
        /// Display scale of the section's model layer, read in Init and applied to the preview
        /// plane and to each result layer added to the scene.
        /// </summary>
        Dot3D scale = null;
        Graphics3D grapah3d = null;
        /// <summary>
        /// Plan points of the dummy boreholes built so far in one run; its count (0, 1 or 2) picks
        /// the borehole name and whether the second hole is shifted and the lines are joined.
        /// </summary>
        Dots3D DummyPmLine = null;
        /// <summary>
        /// Output line class "&lt;pmName&gt;_地层线" holding the borehole interval lines and the lines
        /// joining the two holes.
        /// </summary>
        SFeatureCls DummyStratumLine = null;
        /// <summary>
        /// Output region class "&lt;pmName&gt;_地层区" built by topology from the stratum lines.
        /// </summary>
        SFeatureCls DummyStratumReg = null;
        /// <summary>
        /// Output class "&lt;pmName&gt;_轨迹线" holding one centre line and record per dummy borehole.
        /// </summary>
        SFeatureCls DummyZKCenter = null;
        /// <summary>
        /// Output class "&lt;pmName&gt;_平面布置线" holding the section's plan trace as a single line.
        /// </summary>
        SFeatureCls DummySectionLine = null;
        /// <summary>
        /// First vertex of the previous borehole's first interval line, used to place the second
        /// borehole beside it.
        /// </summary>
        Dot lastZKStart = null;
        /// <summary>
        /// Vertical scale written by MakeDummyBHole; the collar height stored for each borehole is
        /// scaled by it.
        /// </summary>
        double dyScale = 0;
        /// <summary>
        /// Interval lists of the boreholes built so far; when it holds two, the stratum lines
        /// between them are joined.
        /// </summary>
        List<List<TraitModel.DummyBH>> BHList = null;
        SFeatureCls Section3DFcls = null;
        /// <summary>
        /// Borehole centre-line class found next to the section class by FindZKCenterFcls.
        /// </summary>
        SFeatureCls zkCenterFcls = null;
        /// <summary>
        /// When set, its width replaces the default offset of 1000 used to place the second
        /// borehole.
        /// </summary>
        Rect DumPm1Rect = null;
        /// <summary>
        /// Ids of the section features chosen for the two ends; intersection searches skip any id
        /// already in it.
        /// </summary>
        List<Int64> modeList = null;
        /// <summary>
        /// Plan diagonal of rect3D; the move slider's full range spans this distance.
        /// </summary>
        float MoveMaxDis = 0;
        /// <summary>
        /// Section feature currently in use; MakeDummyBHole receives it and the intersection
        /// searches skip it.
        /// </summary>
        int modeID = -1;
        /// <summary>
        /// Set by the DummSection_Init overloads and cleared after a section is built; while false,
        /// GetSurface returns null and the slider handlers do nothing.
        /// </summary>
        private bool canDo = false;
        /// <summary>
        /// World distance per move slider step: MoveMaxDis divided by the slider range.
        /// </summary>
        double dsScale = 1.0;
        private RalteTec.PlugUtility.XProgress.WaitDialog waitDialog = null;
        private RalteTec.PlugUtility.XProgress.WaitDialog InitwaitDialog = null;
        /// <summary>
        /// Attribute field names chosen in AttStruSel; the selection dialog is shown only while
        /// this list is empty.
        /// </summary>
        List<string> fildName = new List<string>();
        //自动建模
        SFeatureCls saveLineSfcls = null;
        /// <summary>
        /// Target class for stratum surfaces, chosen in createSurface.
        /// </summary>
        SFeatureCls saveSurfaceSfcls = null;
        /// <summary>
        /// Target class for stratum bodies, chosen in createEntity.
        /// </summary>
        SFeatureCls saveEntitySfcls = null;
        /// <summary>
        /// True when assistant lines go to a class this code did not get from the user, so
        /// ResultSfclsClose removes that class and DeleteModeSfclsLayer deletes its model.
        /// </summary>
        bool removeLine = true;
        /// <summary>
        /// Same rule as removeLine, for the stratum surface class.
        /// </summary>
        bool removeSurface = true;
        //地层优先级，覆盖区域
        SFeatureCls userSfcls = null;
        SFeatureCls userFaultSfcls = null;//断层优先级，覆盖区域
        string zkPathStr = "";
        string zkLayPathStr = "";
        string zkModePathStr = "";
        string assLineURL = "";
        string assResultLine = "";
        string assResultSurface = "";
        //自动处理模式窗体对话框
        ParamChange paramDlg = null;
        //剪断处理界面
        G3DChargeCut chargeDlg = null;
        //建模处理类
        GeoSecGridModel Modeobj = null;
        //剖面模式联合剪断界面
        SectionFaultInfo data = null;
        IntPtr ptrData = IntPtr.Zero;
        //剖面模式剪断界面
        AssistLinCutInfo dataCharge = null;
        IntPtr ptrDataCharge = IntPtr.Zero;
        /// <summary>
        /// Number of cells finished by RunMode; once it reaches NeedModeIDs.Count the result
        /// classes are closed.
        /// </summary>
        int hasModeNum = 0;
        /// <summary>
        /// Options read from the field-selection dialog; clearSfcls makes createEntity clear a
        /// newly opened result class.
        /// </summary>
        bool createTem = false;
        bool clearSfcls = false;
        int currModelingIndex = 0;//指向NeedModeIDs
        /// <summary>
        /// mpLayer values recorded by the record-set search of CalcSegInterSurfaceSfcls; both are
        /// reset to 0 before each plane-based build and then stored as the section's mapID.
        /// </summary>
        int mapID0 = 0;
        int mapID1 = 0;
        /// <summary>
        /// Set when the parameter or cut dialog closes with Abort, Cancel, No or None;
        /// AutoMode_Click then returns -1.
        /// </summary>
        public bool abort = false;
        long addres = 0;
        /// <summary>
        /// 初始化 <see cref="DummSection"/> 类的新实例。
        /// </summary>
        public DummSection(IApplication app)
        {
            // Designer controls must exist before the handlers below touch the sliders and labels.
            InitializeComponent();
            entIndex = new List<uint>();
            App = app;
            this.App.ApplicationClosingEvent += App_ApplicationClosingEvent;
            control = (SceneControl)GMRunTime.GetMapControl(this.App, CtrlType.GMW_SCENECTRL);
            mapCtrl = (MapControl)GMRunTime.GetMapControl(this.App, CtrlType.GMW_BASECTRL);
            // Removes virtual-section layers left in the 2D map by an earlier run before the base
            // control becomes the edit control.
            RemoveMapControlLayer();
            GMRunTime.SetEditControl(this.App, CtrlType.GMW_BASECTRL);
            center = new Dot();
            planeDir = new Dot();
            moveDir = new Dot();
            // Unit scale until Init reads the model layer's scale.
            scale = new Dot3D(1, 1, 1);
            modeList = new List<Int64>();
            canDo = false;
            DummyStratumLine = null;
            DummyStratumReg = null;
            DummyZKCenter = null;
            DummySectionLine = null;
            radioButtonMakeSection_Checked = false;
            canCatch = false;
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;//这条语句是解决跨线程调用控件的问题。  
            this.StartPosition = FormStartPosition.Manual;
            currID = -1;
            // -1 until the parameter dialog reports a tab or type.
            CatchType = -1;
            mapID0 = 0;
            mapID1 = 0;
        }

        /// <summary>
        /// Releases everything the form created when the application closes: map layers, the
        /// virtual-section dataset, the model result layers and the borehole model.
        /// </summary>
        void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            this.RemoveMapControlLayer();
            this.RemoveDummySectionDS();
            this.DeleteModeSfclsLayer();//删除模型地层线，地层面
            this.DeleteZKModeLayer();
        }

        void App_ApplicationClosedEvent(ApplicationClosedEventArgs args)
        {
            this.RemoveMapControlLayer();
            this.RemoveDummySectionDS();
            this.DeleteModeSfclsLayer();
            this.DeleteZKModeLayer();
        }

        /// <summary>
        /// Returns AutoMode_Click's result: 0 when no cell is selected, negative on missing data,
        /// cancel or abort, and 1 when the first cell's modelling started.
        /// </summary>
        public int OnMode(object sender, EventArgs e)
        {
            int ret = AutoMode_Click(sender, e);
            return ret;
        }

        /// <summary>
        /// Selects every cell and models them. Returns 0 when there is no section, or when there
        /// are several cells and no pick class; otherwise the OnMode result.
        /// </summary>
        public int OnModeAll()
        {
            // Hides the pick surfaces before modelling starts.
            this.ReMovePicklayer();
            if (this.Section3DFcls == null)
            {
                return 0;
            }
            // With one cell UpdatePick made no pick class, so cell 0 is modelled directly.
            if (this.polygonsNum == 1)
            {
                NeedModeIDs = new List<int>();//自动建模待选
                NeedModeIDs.Add(0);
                return this.OnMode(null, null);
            }
            if (this.pickSfcls == null)
            {
                return 0;
            }
            // NeedModeIDs is reused when it exists, so an earlier selection is dropped before
            // refilling.
            if (NeedModeIDs == null)
            {
                NeedModeIDs = new List<int>();//自动建模待选
            }
            else
            {
                NeedModeIDs.Clear();
            }
            // Reads the "ID" field of every pick surface, which CreatePickSurfaceSfcls set to the
            // polygon index; three polygons give NeedModeIDs 0, 1, 2 in record order.
            RecordSet set = this.pickSfcls.SelectAllFeature();
            Record cur = null;
            if (set.MoveFirst())
            {
                do
                {
                    if (set.IsEOF)
                    {
                        break;
                    }
                    cur = set.Att;
                    if (cur == null)
                    {
                        continue;
                    }
                    int a = (int)cur.GetValue("ID");
                    
                    this.NeedModeIDs.Add(a);

                } while (set.MoveNext());
            }
            // The record set is detached from its class before it is disposed.
            set.Detach();
            set.Dispose();
            int ret = this.OnMode(null, null);
            return ret;
        }

        /// <summary>
        /// Shows the pick layer again; the render index is read fresh before the scene is updated.
        /// </summary>
        public void ShowPickLayer()
        {
            if (this.pickModeLayer == null)
            {
                return;
            }
            pickModeLayer.SetVisible(true);
            pickLayer = pickModeLayer.GetLayerRenderIndex();
            control.UpdateScene(Mscene, (int)pickLayer, LayerOperType.LOPER_SHOW);
        }

        public void ReMovePicklayer()
        {
            if (this.pickModeLayer == null)
            {
                return;
            }
            pickModeLayer.SetVisible(false);
            pickLayer = pickModeLayer.GetLayerRenderIndex();
            control.UpdateScene(Mscene, (int)pickLayer, LayerOperType.LOPER_HIDE);
        }

        /// <summary>
        /// Entry for saving the selected cells; see SaveUntilCell.
        /// </summary>
        public void OnSave(object sender, EventArgs e)
        {
            this.SaveUntilCell();
        }
        /// <summary>
        /// Imports the virtual section into the active section class. Precondition: DummyStratumReg
        /// was created, since its database and dataset locate the files. Returns 1 after import and
        /// a refresh of the active layer in scene 0, otherwise 0.
        /// </summary>
        public int Auto_Import()
        {
            //先查找整个剖面数据源之下的文件
            string modName = "";
            DataBase gdb = this.DummyStratumReg.GDataBase;
            String url = gdb.URL;
            int dsId = this.DummyStratumReg.DsID;
            String dsName = gdb.GetXclsName(XClsType.xcls_FDS, dsId);
            // Dataset path "<gdb URL>/ds/<dataset name>"; the import reads its classes from the
            // "/sfcls/" folder under it.
            modName = url + "/ds/" + dsName;
            List<string> strLstBase = new List<string>();
            List<string> strLstShort = new List<string>();
            List<string> strLstAtt = new List<string>();
            //查找文件
            ComFunClass.AutoSerachFileFromDS(modName, ref strLstBase, ref strLstShort, ref strLstAtt);
            // Exactly one line class with one matching attribute class must be found; none or
            // several abort with 0.
            if (strLstBase.Count != strLstAtt.Count || strLstBase.Count != 1)
            {
                return 0;
            }
            TraitModel.SectImpotParam para1 = new TraitModel.SectImpotParam();
            para1.strPubPath = modName + "/sfcls/";
            para1.strRegName = strLstAtt[0];
            para1.strLinName = strLstBase[0];
            DummySectionData data1 = DummySectionData.CreateSingtion();
            if (this.Section3DFcls.HasOpen())
            {

                // The feature ids stored in the singleton's mapID by a build step select which
                // section features are involved; a result below 1 counts as failure.
                int ret1 = ComFunClass.ImportSection(this.Section3DFcls, para1, data1.mapID, 2);
                if (ret1 < 1)
                {
                    return 0;
                }
                else
                {
                    if (this.control != null)
                    {
                        Scene currScene = this.control.GetScene(0);
                        if (currScene != null)
                        {
                            //三维图层
                            int index = 0;
                            // ActiveLayer must hold a layer here; its render index is refreshed so
                            // the imported features appear.
                            index = this.ActiveLayer.m_g3dLayer.GetLayerRenderIndex();
                            this.control.UpdateScene(currScene, index, LayerOperType.LOPER_REFRESH);
                        }
                    }
                    return 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Same file search as Auto_Import, but imports into the temporary class "三维临时虚拟剖面" of the
        /// same database and stores that class's URL in the singleton. After a successful build the
        /// URL is added to the 3D scene. Returns 1 on success, 0 otherwise.
        /// </summary>
        public int Auto_ImportToShow()
        {
            //先查找整个剖面数据源之下的文件
            string modName = "";
            DataBase gdb = this.DummyStratumReg.GDataBase;
            String url = gdb.URL;
            int dsId = this.DummyStratumReg.DsID;
            String dsName = gdb.GetXclsName(XClsType.xcls_FDS, dsId);
            modName = url + "/ds/" + dsName;//找剖面的文件的名字
            List<string> strLstBase = new List<string>();
            List<string> strLstShort = new List<string>();
            List<string> strLstAtt = new List<string>();
            //查找文件
            ComFunClass.AutoSerachFileFromDS(modName, ref strLstBase, ref strLstShort, ref strLstAtt);
            if (strLstBase.Count != strLstAtt.Count || strLstBase.Count != 1)
            {
                return 0;
            }
            TraitModel.SectImpotParam para1 = new TraitModel.SectImpotParam();
            para1.strPubPath = modName + "/sfcls/";
            para1.strRegName = strLstAtt[0];
            para1.strLinName = strLstBase[0];
            DummySectionData data1 = DummySectionData.CreateSingtion();

            SFeatureCls fClsCtr1 = new SFeatureCls(gdb);
            int fClsId1 = ComFunClass.FindID(gdb, 0, "三维临时虚拟剖面");
            // An existing class is reopened and cleared so an earlier virtual section does not
            // stay in it.
            if (fClsId1 >= 1)
            {
                if (!fClsCtr1.Open(fClsId1, 1))
                {
                    return 0;
                }
                fClsCtr1.Clear();
            }
            else
            {
                // Create returns the new class id; 0 means failure and is checked below.
                fClsId1 = fClsCtr1.Create("三维临时虚拟剖面", GeomType.geoAnySurface, 0, 1, null);
            }
            if (fClsId1 == 0)
            {
                return 0;
            }
            int ret1 = ComFunClass.ImportSection(fClsCtr1, para1, data1.mapID, 2);
            if (ret1 < 1)
            {
                fClsCtr1.Close();
                fClsCtr1.Dispose();
                return 0;
            }
            else
            {
                // The URL is read before Close because the build step adds this class to the scene
                // by URL later.
                data1.temSectionURL = fClsCtr1.URL;
                fClsCtr1.Close();
            }
            fClsCtr1.Dispose();
            fClsCtr1 = null;
            return 1;
        }

        /// <summary>
        /// Drops Z from each point of line and appends the result to the planar layout line class
        /// of section3d. It then runs arc clipping on that class with a 1e-3 tolerance, so the new
        /// line is cut where it meets existing layout lines.
        /// </summary>
        public void Auto_AppendCrackLine(SFeatureCls section3d, Dots3D line)
        {
            string crackUrl = section3d.URL;//平面布置线的循环体
            crackUrl = ComFunClass.GetCrackURL(section3d);
            SFeatureCls crackSfclsMode = new SFeatureCls();
            if (crackSfclsMode != null)
            {
                if (crackSfclsMode.Open(crackUrl))
                {
                    var dots = new Dots();
                    for (int i = 0; i < line.Count;i++ )
                    {
                        Dot dotTmp = new Dot(line.GetItem(i).X,line.GetItem(i).Y);
                        dots.Append(dotTmp);
                    }
                    GeoVarLine værLine = new GeoVarLine(dots);
                    crackSfclsMode.Append(værLine,null,null);

                    //裁剪平面布置线
                    Analysis.SpatialAnalysis.SpatialAnalysis sa = new Analysis.SpatialAnalysis.SpatialAnalysis();
                    // Points closer than 1e-3 are treated as one point during clipping.
                    sa.Tolerance = 1e-3;
                    sa.SetClipArcMode(Analysis.SpatialAnalysis.ClipLineMode.USE_ARC_BASED);
                    sa.SetClipType(
                        Analysis.SpatialAnalysis.ClipRefMode.REF_OBJ_IS_SAME | Analysis.SpatialAnalysis.ClipRefMode.REF_OBJ_CONTAIN |
                        Analysis.SpatialAnalysis.ClipRefMode.REF_OBJ_COVERED);
                    ObjectIDs intersectIDs,differIDs;
                    bool mark = sa.ClipArcEx(crackSfclsMode, null, out intersectIDs, out differIDs);
                    sa.Dispose();
                    crackSfclsMode.Close();
                }
            }
        }

        /// <summary>
        /// Returns the 3D box of the active any-surface layer's data and stores that layer in
        /// ActiveLayer. Gives null when there is no layer or no 3D layer, and an empty box when the
        /// layer is not a model layer or holds no SFeatureCls.
        /// </summary>
        private Rect3D GetRange3D(bool bRealValue = true)
        {
            Rect3D range = new Rect3D();
            this.ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.geoAnySurface);//获取剖面数据，获取三维范围
            if (ActiveLayer == null)
            {
                return null;
            }
            G3DLayer g3dLayer = ActiveLayer.m_g3dLayer;
            if (g3dLayer == null)
            {
                return null;
            }
            if (g3dLayer is ModelLayer)
            {
                SFeatureCls cls = g3dLayer.GetData() as SFeatureCls;
                if (cls != null)
                {
                    range = cls.GetRange3D();
                }
            }
            return range;
        }
        /// <summary>
        /// Redraws the preview plane from the current slider values. The old plane entities and
        /// graphics object are removed first, so at most one preview plane is shown.
        /// </summary>
        public void UpdateSurface()
        {
            if (this.ActiveLayer == null)
            {
                return;
            }
            this.ClearEntity();
            // Slider range 0 to 180 maps to -90 to 90 degrees; slider 120 gives 30.
            double ang = -90 + this.zoomTrackBarControlRound.Value;
            var suf = this.GetSurface(this.rect3D, ang);
            if (suf == null)
            {
                return;
            }
            Model model = new Model();
            model = model.FromGeometry(suf);
            if (model == null)
            {
                return;
            }
            SurfaceInfo pInfo = new SurfaceInfo();
            pInfo.FillColor = 3;
            pInfo.TransparentColor = 0;
            model.SetSurfaceInfo(pInfo);
            
            //添加到图层
            //如果存在，删除现有的平面
            if (grapah3d != null)
            {
                // Deleting the previous graphics object before creating a new one keeps a single
                // preview in the scene.
                control.DeleteGraphics(grapah3d);
            }
            //显示平面
            grapah3d = control.CreateGraphics();
            
            this.entIndex.Add(grapah3d.Append(model));
            // ClearEntity emptied the list, so this loop scales just the new plane by the model
            // layer's scale to match the section display.
            foreach (uint id in this.entIndex)
            {
                grapah3d.SetScale(id, this.scale);
            }
            long tmpmID = model.GetModelID();
        }
        /// <summary>
        /// 清空平面
        /// </summary>
        private void ClearEntity()
        {
            // Removes each preview entity by id from the scene control and forgets the ids.
            foreach (uint index in this.entIndex)
                control.Remove(index);
            this.entIndex.Clear();
        }


        /// <summary>
        /// 虚拟剖面对话框确定时响应函数
        /// </summary>
        public void MakeDummySection(
            RalteTec.GeoObjects.Geometry.Dot3D dotBegin, int modeid0, RalteTec.GeoObjects.Geometry.Dot3D dotEnd, int modeid1)
        {
            // Does nothing until a DummSection_Init overload has set canDo.
            if (!this.canDo)
            {
                return;
            }
            /******************开启进度条************************/
            if (waitDialog == null)
            {
                waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
            }
            if (waitDialog != null)
            {
                RalteTec.PlugUtility.XProgress.SetProgress(
                    waitDialog, "生成虚拟剖面", "进行中，请耐心等待...", 1, 2, false);
            }
            /***闭开启进度条**********************************/
            int tmp = this.RunToMakeDummySection(dotBegin, modeid0, dotEnd, modeid1);
            /******************开启进度条************************/
            if (waitDialog != null)
            {
                RalteTec.PlugUtility.XProgress.SetProgress(
                    waitDialog, "生成虚拟剖面", "进行中，请耐心等待...", 2, 2, false);
                waitDialog.close();
                waitDialog = null;
            }
            /***闭开启进度条**********************************/
            if (tmp >= 1)
            {
                // On success the preview is deleted, canDo is cleared so slider events stop
                // redrawing, the form is hidden with OK, and the temporary 3D section is added to
                // the scene.
                if (this.grapah3d != null && control != null)
                {
                    control.DeleteGraphics(this.grapah3d);
                }
                this.canDo = false;
                control.StopCustomDisplay();
                if (this.onEnd != null)
                {
                    this.onEnd(null, null);
                }
                this.DialogResult = DialogResult.OK;
                this.Hide();
                DummySectionData data2 = DummySectionData.CreateSingtion();
                GMRunTime.AddCommonData(this.App, data2.temSectionURL,
                3, true, CtrlType.GMW_SCENECTRL);

                // The temporary pick surfaces are no longer needed once a section exists.
                this.FreeTemPickSfcls();
                return;

            }
        }

        /// <summary>
        /// Builds the section between dotBegin on feature modeid0 and dotEnd on feature modeid1.
        /// Returns 0 when the inputs give no usable ends, -1 when a borehole fails, and 1 when
        /// lines, regions, centre lines and the temporary 3D import are written.
        /// </summary>
        private int RunToMakeDummySection(
            RalteTec.GeoObjects.Geometry.Dot3D dotBegin, int modeid0, RalteTec.GeoObjects.Geometry.Dot3D dotEnd, int modeid1)
        {
            if (this.Section3DFcls == null)
            {
                return 0;
            }
            DataBase gdb = this.Section3DFcls.GDataBase;
            int dsID = ComFunClass.GetDSID(gdb, this.pmName);
            //文件名
            this.pmLine = this.pmName + "_地层线";
            this.pmReg = this.pmName + "_地层区";
            this.pmZkCenter = this.pmName + "_轨迹线";
            this.sectionLine = this.pmName + "_平面布置线";
            //创建文件：有文件则直接打开
            if (this.DummyStratumLine == null)
            {
                this.DummyStratumLine = this.GetDummSectionLine(gdb, this.Section3DFcls.Fields);
            }
            else { this.DummyStratumLine.Clear(); }
            if (this.DummyStratumReg == null)
            {
                this.DummyStratumReg = this.GetDummSectionReg(gdb, this.Section3DFcls.Fields);
            }
            else { this.DummyStratumReg.Clear(); }
            if (this.DummyZKCenter == null)
            {
                this.DummyZKCenter = this.GetDummSectionZkCenter(gdb);
            }
            else { this.DummyZKCenter.Clear(); }
            if (this.DummySectionLine == null)
            {
                this.DummySectionLine = this.GetDummySectionLine2(gdb);
            }
            else { this.DummySectionLine.Clear(); }

            // Copies, so the ref searches below do not change the caller's points.
            Dot3D[] ends = new Dot3D[2];
            ends[0] = new Dot3D(dotBegin.X, dotBegin.Y, dotBegin.Z);
            ends[1] = new Dot3D(dotEnd.X, dotEnd.Y, dotEnd.Z);
            modeList = new List<long>();
            modeList.Add(modeid0);
            modeList.Add(modeid1);
            //求端点与模型的交点
            if (CalcSegInterSurface(this.Section3DFcls, modeid0, dotBegin, dotEnd, ref ends[0]) <= 0)
            {
                return 0;
            }
            // The second end is searched the other way, from dotEnd toward dotBegin, on feature
            // modeid1.
            if (CalcSegInterSurface(this.Section3DFcls, modeid1, dotEnd, dotBegin, ref ends[1]) <= 0)
            {
                return 0;
            }
            long retBH = 0;
            Dot[] startTmpDot = new Dot[2];
            // Maps each 3D end to its 2D section position; the X of these points decides the order
            // in which the boreholes are built.
            for (int k = 0; k < 2; k++)
            {
                startTmpDot[k] = new Dot();
                TraitModel.DummyBH.Calc3DSectionDotToDot(this.Section3DFcls, this.zkCenterFcls, (int)modeList[k], ends[k], 1000, -1, ref startTmpDot[k]);
            }
            // Ends within 1e-3 of each other would give two holes at one place, so the build
            // stops.
            if (ComFunClass.isSameDot(ends[0], ends[1], 1e-3))
            {
                return 0;
            }
            DummySectionData data2 = DummySectionData.CreateSingtion();
            if (data2 != null)
            {
                List<int> tmpList = new List<int>();
                tmpList.Add(modeid0);
                tmpList.Add(modeid1);
                // Feature ids stored for Auto_Import; the plane-based build stores mpLayer values
                // here instead.
                data2.mapID = tmpList.ToArray();
            }
            Rect rectTop = new Rect();//自动剖面区域范围 
            if (this.rect3D != null)
            {
                rectTop.XMin = rect3D.XMin;
                rectTop.XMax = rect3D.XMax;
                rectTop.YMin = rect3D.YMin;
                rectTop.YMax = rect3D.YMax;
            }
            else
            {
                rectTop = showPolygon.CalRect();
            }
            // The borehole with the smaller section X is always built first and gets delType 1,
            // the other -1. For X values 500 and 200 the loop runs i = 1 then 0, so the end at X
            // 200 gets 1.
            bool needChange = false;
            if (startTmpDot[0].X >= startTmpDot[1].X)
            {
                needChange = true;
            }
            short delType = 0;
            int i;
            //据钻孔，地层号属性值，建辅助线
            if (needChange)
            {
                for (i = 1; i >= 0; i--)
                {
                    modeID = (int)modeList[i];
                    if (i == 1)
                    {
                        delType = 1;
                    }
                    else
                    {
                        delType = -1;
                    }
                    // No rectangle is passed, so MakeDummyBHFunction builds without a range limit.
                    retBH = this.MakeDummyBHFunction(this.Section3DFcls, this.zkCenterFcls, ends[i], null, delType);
                    if (retBH <= 0)
                    {
                        break;
                    }
                }
            }
            else
            {
                for (i = 0; i < modeList.Count; i++)
                {
                    modeID = (int)modeList[i];
                    if (i == 0)
                    {
                        delType = 1;
                    }
                    else
                    {
                        delType = -1;
                    }
                    retBH = this.MakeDummyBHFunction(this.Section3DFcls, this.zkCenterFcls, ends[i], null, delType);
                    if (retBH <= 0)
                    {
                        break;
                    }
                }
            }

            // A failed hole clears the hole points and closes all four dummy classes before
            // returning. Other temporary data is left as it is.
            if (retBH <= 0)
            {
                if (this.DummyPmLine != null)
                {
                    this.DummyPmLine.Clear();
                }
                if (this.BHList != null)
                {
                    this.BHList.Clear();
                }
                this.DummyStratumReg.Close();
                this.DummyStratumLine.Close();
                this.DummyZKCenter.Close();
                this.DummySectionLine.Close();
                return -1;
            }

            // The old region layer is detached and removed before a new one wraps the refilled
            // class, so the map holds one "虚拟剖面_地层区" layer, the name RemoveMapControlLayer looks
            // for.
            if (this.vLayerSectionReg != null)
            {
                this.vLayerSectionReg.DetachData();
                this.mapCtrl.ActiveMap.Remove(this.vLayerSectionReg);
                this.vLayerSectionReg = null;
            }
            this.vLayerSectionReg = new VectorLayer(VectorLayerType.MultiType);
            this.vLayerSectionReg.AttachData(this.DummyStratumReg);
            this.vLayerSectionReg.Name = "虚拟剖面_地层区";
            this.mapCtrl.ActiveMap.Append(this.vLayerSectionReg);
            // Left in Editing state so the user can edit the regions in the 2D map.
            this.vLayerSectionReg.State = RalteTec.GeoMap.LayerState.Editing;

            if (this.vLayerSectionLine != null)
            {
                this.vLayerSectionLine.DetachData();
                this.mapCtrl.ActiveMap.Remove(this.vLayerSectionLine);
                this.vLayerSectionLine = null;
            }
            this.vLayerSectionLine = new VectorLayer(VectorLayerType.MultiType);
            this.vLayerSectionLine.AttachData(this.DummyStratumLine);
            this.vLayerSectionLine.Name = "虚拟剖面_地层线";
            this.vLayerSectionLine.State = RalteTec.GeoMap.LayerState.Editing;
            // Same replacement for the line layer named "虚拟剖面_地层线".
            this.mapCtrl.ActiveMap.Append(this.vLayerSectionLine);
            this.mapCtrl.TryRefresh();
            this.mapCtrl.Restore();
            this.mapCtrl.Restore();

            if (data2 != null)
            {
                // The singleton gets the region URL, the borehole points and the section layer
                // before the import, which reads mapID from it.
                data2.SetSection(this.DummyStratumReg.URL);
                data2.SetSectionLine(this.DummyPmLine);
                data2.Section3DLayer = this.ActiveLayer;
            }
            // Fills the temporary 3D section class whose URL the caller adds to the scene.
            retBH = this.Auto_ImportToShow();
            //更新建模后用来关联地物体的平面布置量数据源
            Dots dotsZK2D = new Dots();
            // The plan trace of the section is the two borehole points without Z, saved as one
            // line in DummySectionLine.
            for (i = 0; i < DummyPmLine.Count; i++)
            {
                dotsZK2D.Append(new Dot(DummyPmLine.GetItem(i).X, DummyPmLine.GetItem(i).Y));
            }
            GeoVarLine værLine = new GeoVarLine(dotsZK2D);
            this.DummySectionLine.Append(værLine, null, null);
            //剖面的颜色
            RecordSet RDS = this.DummyStratumLine.Select(null);
            LinInfo linInfo = new LinInfo();
            linInfo.OutClr = new Int32[3];
            // Colour index 1 is written to every stratum line after the regions took their colours
            // in GiveRegSfclsRecord, so regions keep the per-layer colours while all lines share
            // one colour.
            int[] ds = { 1, 0, 0 };
            linInfo.OutClr = ds;
            if (RDS != null)
            {
                if (RDS.MoveFirst())
                {
                    do
                    {
                        if (RDS.IsEOF)
                        {
                            break;
                        }
                        DummyStratumLine.UpdateInfo(RDS.CurrentID, linInfo);
                    } while (RDS.MoveNext());

                }
                RDS.Detach();
                RDS.Dispose();

            }
            this.mapCtrl.TryRefresh();
            // Clearing the points lets the next build start again at count 0, with the hole names
            // "临时虚拟剖面1" and "临时虚拟剖面2".
            this.DummyPmLine.Clear();
            this.DummyStratumReg.Close();
            this.DummyStratumLine.Close();
            this.DummyZKCenter.Close();
            this.DummySectionLine.Close();
            if (this.App != null)
            {
                // Raises a state change so the application updates its state after the new layers
                // were added.
                this.App.StateManager.OnStateChanged(this, new StateEventArgs());
            }
            return 1;
        }

        /// <summary>
        /// Plane-based build used by the confirm button: the preview plane's trace gives a line,
        /// the nearest section features at each end inside the current cell give the borehole
        /// positions, and the rest matches the point-based build.
        /// </summary>
        private int RunToMakeDummySection()
        {
            if (this.Section3DFcls == null)
            {
                return 0;
            }
            double ang = -90 + this.zoomTrackBarControlRound.Value;
            GeoAnySurface geoSuf = this.GetSurface(this.rect3D, ang);
            if (geoSuf == null)
            {
                return 0;
            }
            Dots3D geoDots = geoSuf.GetPoints();
            // The trace is taken at the middle height of rect3D.
            double z = this.rect3D.ZMax * 0.5 + this.rect3D.ZMin * 0.5;
            Dot3D start = new Dot3D(geoDots.GetItem(0).X, geoDots.GetItem(0).Y, z);
            Dot3D end = null;
            int i = 1;
            // GetSurface's first two vertices are the two trace ends at the bottom, so this loop
            // normally stops at vertex 1; a vertex within 0.01 of the start in X and Y is skipped.
            for (; i < geoSuf.GetPointNum(); i++)
            {
                Dot3D tmp = new Dot3D(geoDots.GetItem(i).X, geoDots.GetItem(i).Y, z);

                if (Math.Abs(tmp.X - start.X) > 0.01 || Math.Abs(tmp.Y - start.Y) > 0.01)
                {
                    end = new Dot3D(tmp.X, tmp.Y, tmp.Z);
                    break;
                }
            }
            if (end == null)
            {
                return 0;
            }
            //获取结果数据源
            DataBase gdb = this.Section3DFcls.GDataBase;
            int dsID = ComFunClass.GetDSID(gdb, this.pmName);
            //文件名
            this.pmLine = this.pmName + "_地层线";
            this.pmReg = this.pmName + "_地层区";
            this.pmZkCenter = this.pmName + "_轨迹线";
            this.sectionLine = this.pmName + "_平面布置线";
            //创建文件
            if (this.DummyStratumLine == null)
            {
                this.DummyStratumLine = this.GetDummSectionLine(gdb, this.Section3DFcls.Fields);
            }
            else { this.DummyStratumLine.Clear(); }
            if (this.DummyStratumReg == null)
            {
                this.DummyStratumReg = this.GetDummSectionReg(gdb, this.Section3DFcls.Fields);
            }
            else { this.DummyStratumReg.Clear(); }
            if (this.DummyZKCenter == null)
            {
                this.DummyZKCenter = this.GetDummSectionZkCenter(gdb);
            }
            else { this.DummyZKCenter.Clear(); }
            if (this.DummySectionLine == null)
            {
                this.DummySectionLine = this.GetDummySectionLine2(gdb);
            }
            else { this.DummySectionLine.Clear(); }

            //当前单元格范围内的剖面记录集
            this.showPolygon = this.polygons[this.currID];
            RecordSet sectionSet = this.GetSectionSetInPolygon(this.Section3DFcls, this.showPolygon);
            // modeList is emptied so the first search excludes no feature, and mapID0/mapID1 are
            // reset so the record-set search records fresh mpLayer values.
            modeList.Clear();
            Dot3D[] ends = new Dot3D[2];
            ends[0] = new Dot3D();
            mapID0 = 0;
            mapID1 = 0;
            if (sectionSet == null)
            {
                // Fallback when the cell query gave no record set: search the whole class within
                // showPolygon or rect3D.
                modeID = (int)CalcSegInterSurfaceSfcls(this.Section3DFcls, this.rect3D, start, end, ref ends[0]);
            }
            else
            {
                modeID = (int)CalcSegInterSurfaceSfcls(sectionSet, start, end, ref ends[0]);
            }
            if (modeID <= 0)
            {
                return 0;
            }
            modeList.Add(modeID);
            ends[1] = new Dot3D();
            if (sectionSet == null)
            {
                // The second end is searched from the other trace end; the first feature is now in
                // modeList and in modeID and is skipped, and the record-set search also skips
                // features whose mpLayer equals mapID0.
                modeID = (int)CalcSegInterSurfaceSfcls(this.Section3DFcls, this.rect3D, end, start, ref ends[1]);
            }
            else 
            {
                modeID = (int)CalcSegInterSurfaceSfcls(sectionSet, end, start, ref ends[1]);
            }
            if (modeID <= 0)
            {
                return 0;
            }
            modeList.Add(modeID);
            // The cell record set served both searches and is released only now.
            if (sectionSet != null)
            {
                sectionSet.Detach();
                sectionSet.Dispose();
            }

            long retBH = 0;
            Dot[] startTmpDot = new Dot[2];
            for (int k = 0; k < 2; k++)
            {
                startTmpDot[k] = new Dot();
                TraitModel.DummyBH.Calc3DSectionDotToDot(this.Section3DFcls, this.zkCenterFcls, (int)modeList[k], ends[k], 1000, -1, ref startTmpDot[k]);
            }
            // Both ends on one feature, or within 1e-3 of each other, give no section.
            if (modeList[0] == modeList[1] || ComFunClass.isSameDot(ends[0], ends[1], 1e-3))
            {
                return 0;
            }

            DummySectionData data2 = DummySectionData.CreateSingtion();
            if (data2 != null)
            {
               
                List<int> tmpList = new List<int>();
                // Unlike the point-based build, mapID holds the mpLayer values found by the
                // search, not feature ids.
                tmpList.Add(mapID0);
                tmpList.Add(mapID1);
                data2.mapID = tmpList.ToArray();
            }
            Rect rectTop = new Rect();//自动剖面区域范围 
            if (this.rect3D != null)
            {
                rectTop.XMin = rect3D.XMin;
                rectTop.XMax = rect3D.XMax;
                rectTop.YMin = rect3D.YMin;
                rectTop.YMax = rect3D.YMax;
            }
            else
            {
                rectTop = showPolygon.CalRect();
            }

            bool needChange = false;
            if (startTmpDot[0].X >= startTmpDot[1].X)
            {
                needChange = true;
            }
            short delType = 0;
            // Same ordering rule as the point-based build: the end with the smaller section X is
            // built first with delType 1.
            if (needChange)
            {
                for (i = 1; i >= 0; i--)
                {
                    modeID = (int)modeList[i];
                    if (i == 1)
                    {
                        delType = 1;
                    }
                    else
                    {
                        delType = -1;
                    }
                    retBH = this.MakeDummyBHFunction(this.Section3DFcls, this.zkCenterFcls, ends[i], null, delType);
                    if (retBH <= 0)
                    {
                        break;
                    }
                }
            }
            else
            {
                for (i = 0; i < modeList.Count; i++)
                {
                    modeID = (int)modeList[i];
                    if (i == 0)
                    {
                        delType = 1;
                    }
                    else
                    {
                        delType = -1;
                    }
                    retBH = this.MakeDummyBHFunction(this.Section3DFcls, this.zkCenterFcls, ends[i], null, delType);
                    if (retBH <= 0)
                    {
                        break;
                    }
                }
            }

            // On failure the four classes are closed and the borehole state is reset so the next
            // build starts clean.
            if (retBH <= 0)
            {
                this.DummyStratumReg.Close();
                this.DummyStratumLine.Close();
                this.DummyZKCenter.Close();
                this.DummySectionLine.Close();
                if (this.DummyPmLine != null)
                {
                    this.DummyPmLine.Clear();
                }
                if (this.BHList != null)
                {
                    this.BHList.Clear();
                }
                return -1;

            }
            if (this.vLayerSectionReg != null)
            {
                this.vLayerSectionReg.DetachData();
                this.mapCtrl.ActiveMap.Remove(this.vLayerSectionReg);
                this.vLayerSectionReg = null;
            }
            this.vLayerSectionReg = new VectorLayer(VectorLayerType.MultiType);
            this.vLayerSectionReg.AttachData(this.DummyStratumReg);
            this.vLayerSectionReg.Name = "虚拟剖面_地层区";
            this.mapCtrl.ActiveMap.Append(this.vLayerSectionReg);
            this.vLayerSectionReg.State = RalteTec.GeoMap.LayerState.Editing;

            if (this.vLayerSectionLine != null)
            {
                this.vLayerSectionLine.DetachData();
                this.mapCtrl.ActiveMap.Remove(this.vLayerSectionLine);
                this.vLayerSectionLine = null;
            }
            this.vLayerSectionLine = new VectorLayer(VectorLayerType.MultiType);
            this.vLayerSectionLine.AttachData(this.DummyStratumLine);
            this.vLayerSectionLine.Name = "虚拟剖面_地层线";
            this.vLayerSectionLine.State = RalteTec.GeoMap.LayerState.Editing;
            this.mapCtrl.ActiveMap.Append(this.vLayerSectionLine);
            this.mapCtrl.TryRefresh();
            this.mapCtrl.Restore();
            this.mapCtrl.Restore();

            if (data2 != null)
            {
                data2.SetSection(this.DummyStratumReg.URL);
                data2.SetSectionLine(this.DummyPmLine);
                data2.Section3DLayer = this.ActiveLayer;
            }
            // Fills the temporary 3D section class that simpleButton1_Click then adds to the
            // scene.
            retBH = this.Auto_ImportToShow();
            //更新建模后用来关联地物体的平面布置量数据源
            Dots dotsZK2D = new Dots();
            for (i = 0; i < DummyPmLine.Count; i++)
            {
                dotsZK2D.Append(new Dot(DummyPmLine.GetItem(i).X, DummyPmLine.GetItem(i).Y));
            }
            GeoVarLine tmpLine = new GeoVarLine(dotsZK2D);
            this.DummySectionLine.Append(tmpLine, null, null);
            //剖面的颜色
            RecordSet RDS = this.DummyStratumLine.Select(null);
            LinInfo linInfo = new LinInfo();
            linInfo.OutClr = new Int32[3];
            // One colour index for all stratum lines, written after the regions took the per-layer
            // colours.
            int[] ds = { 1, 0, 0 };
            linInfo.OutClr = ds;
            if (RDS != null)
            {
                if (RDS.MoveFirst())
                {
                    do
                    {
                        if (RDS.IsEOF)
                        {
                            break;
                        }
                        DummyStratumLine.UpdateInfo(RDS.CurrentID, linInfo);
                    } while (RDS.MoveNext());

                }
                RDS.Detach();
                RDS.Dispose();

            }

            this.mapCtrl.TryRefresh();
            // Resetting the points makes the next build name its first hole "临时虚拟剖面1" again.
            this.DummyPmLine.Clear();
            this.DummyStratumReg.Close();
            this.DummyStratumLine.Close();
            this.DummyZKCenter.Close();
            this.DummySectionLine.Close();
            if (this.App != null)
            {
                this.App.StateManager.OnStateChanged(this, new StateEventArgs());
            }

            return 1;
        }


        /// <summary>
        /// Builds one dummy borehole at dot on section feature modeID and writes its interval lines
        /// and a centre line with its record. On the second hole it joins the two holes' intervals
        /// and builds the regions. Returns MakeDummyBHole's count when that is 0 or less, otherwise
        /// 1.
        /// </summary>
        private int MakeDummyBHFunction(SFeatureCls section3d, SFeatureCls zkCenter, Dot3D dot, Rect rect, short delType = 0)
        {
           
            if (section3d == null || zkCenter == null || dot == null)
            {
                return 0;
            }
            // Passed by ref; the loops below read retNum entries from it after the call.
            TraitModel.DummyBH[] retBH = new TraitModel.DummyBH[1];
            double deepMax = 1000.0;
            double X = 0.0;
            double Y = 0.0;
            // Reset so the value used below is the one this call writes.
            this.dyScale = -1;
            string zkName = "";
            if (this.DummyPmLine == null)
            {
                this.DummyPmLine = new Dots3D();
            }
            // The name follows the number of holes already built: none gives "临时虚拟剖面1", one gives
            // "临时虚拟剖面2"; RemoveMapControlLayer and RemoveDummySectionDS look for these names.
            if (this.DummyPmLine.Count == 0)
            {
                zkName = "临时虚拟剖面1";
            }
            if (this.DummyPmLine.Count == 1)
            {
                zkName = "临时虚拟剖面2";
            }
            int retNum = TraitModel.TwoThreeDimensionSectAPI.MakeDummyBHole(ref retBH, section3d, zkCenter, dot, modeID, zkName, ref deepMax, ref this.dyScale, delType, rect);
            if (retNum <= 0)
            {
                return retNum;
            }
            else
            {
                
                // The point is added only after success, so the count equals the holes actually
                // built.
                this.DummyPmLine.Append(dot);
                if (this.BHList == null)
                {
                    this.BHList = new System.Collections.Generic.List<System.Collections.Generic.List<TraitModel.DummyBH>>();
                }

                LinInfo bhInfo = new LinInfo();
                bhInfo.OutClr = new Int32[3];
                //修正断面钻孔的平移位置
                double off = 1000d;
                if (this.DumPm1Rect != null)
                {
                    off = this.DumPm1Rect.XMax - this.DumPm1Rect.XMin;
                }
                // The second hole is moved right when its top lies within off of the first hole's
                // top. With the last top at X 100, a new top at 40 and off 1000, the gap -60
                // raises off to 1060 and the new top moves to 1100, 1000 right of the first. A new
                // top at 2000 is not moved.
                if (this.DummyPmLine.Count == 2)
                {
                    if (Math.Abs(retBH[0].BHLine.GetItem(0).X - lastZKStart.X) < off)
                    {
                        if (retBH[0].BHLine.GetItem(0).X - lastZKStart.X < 0)
                        {
                            off += Math.Abs(retBH[0].BHLine.GetItem(0).X - lastZKStart.X);
                        }
                        for (int i = 0; i < retNum; i++)
                        {
                            Dots dots = new Dots();
                            for (int j = 0; j < retBH[i].BHLine.Count; j++)
                            {

                                Dot dotTmp = retBH[i].BHLine.GetItem(j);
                                dotTmp.X += off;
                                dots.Append(dotTmp);

                            }
                            // Each line is replaced by a copy of its shifted points.
                            retBH[i].BHLine.Clear();
                            retBH[i].BHLine = dots.Clone();
                        }
                    }
                    else
                    {
                        off = Math.Abs(retBH[0].BHLine.GetItem(0).X - lastZKStart.X);
                    }
                }
                System.Collections.Generic.List<TraitModel.DummyBH> tmpbhList = new List<TraitModel.DummyBH>();
                // Each interval line is stored with its record and colour index BHLayerColor, the
                // colour GiveRegSfclsRecord later copies to the regions.
                for (int i = 0; i < retNum; i++)
                {
                    GeoVarLine værLine = new GeoVarLine(retBH[i].BHLine);
                    int[] rr = { retBH[i].BHLayerColor, 0, 0 };
                    bhInfo.OutClr = rr;
                    this.DummyStratumLine.Append(værLine, retBH[i].BHRcd, bhInfo);
                    if ( tmpbhList!= null)
                    {
                        tmpbhList.Add(retBH[i]);
                    }
                }
                if (BHList != null && tmpbhList!=null)
                {
                    BHList.Add(tmpbhList);
                }

                //再添加至钻孔中心线数据
                Record dumpRecord = new Record();
                dumpRecord.Fields = this.DummyZKCenter.Fields;
                dumpRecord.SetValue("横坐标", dot.X);
                dumpRecord.SetValue("纵坐标", dot.Y);
                // Collar height is the section Y of the first interval's first point times dyScale
                // over 1000; Y 250 with dyScale 2000 gives 500.
                double oriZ = retBH[0].BHLine.GetItem(0).Y;//孔口高程
                oriZ = oriZ*this.dyScale / 1000;
                dumpRecord.SetValue("孔口标高", oriZ);
                dumpRecord.SetValue("钻孔编码", "虚拟孔" + this.DummyPmLine.Count.ToString());
                dumpRecord.SetValue("IsCross", true);
                Dots dots2D = new Dots();
                Dot start = retBH[0].BHLine.GetItem(0);
                // The centre line runs from the first point of the first interval to the last
                // point of the last interval.
                int len = retBH[retNum - 1].BHLine.Count;
                Dot end = retBH[retNum - 1].BHLine.GetItem(len - 1);
                
                dots2D.Append(start);
                dots2D.Append(end);

                X = start.X;
                Y = (start.Y + end.Y) / 2;
                // Kept so the next hole of this build can be placed relative to this one.
                this.lastZKStart = start;
                GeoVarLine værLine2 = new GeoVarLine(dots2D);
                this.DummyZKCenter.Append(værLine2, dumpRecord, bhInfo);
                Dot centerLineDot = new Dot(X, Y);
                //第二个不为空时再添加剖面线
                 if (this.BHList.Count == 2)
                {
                    Fields field = section3d.Fields;
                    short tmpIndex = -1;
                    if (field != null)
                    {
                        for (short i = 0; i < field.Count; i++)
                        {
                            if (field.GetItem(i).FieldName.Contains("地层区编码") || field.GetItem(i).FieldName.Contains("地层编码"))
                            {
                                tmpIndex = i;
                                break;
                            }
                        }
                    }
                    retNum = TraitModel.DummyBH.MakeDummySectionLine(ref this.DummyStratumLine, this.BHList[0].ToArray(), this.BHList[0].Count, this.BHList[1].ToArray(), this.BHList[1].Count, tmpIndex);
                    
                }

                //更新剖面区
                if (this.DummyPmLine.Count >= 2)
                {
                    AutoModeCls.BuildTop(this.DummyStratumLine);
                    this.DummyStratumReg.Fields = this.DummyStratumLine.Fields;
                    AppendFields(ref this.DummyStratumReg);
                    // The region class was cleared before this build, so it may have no range yet;
                    // the line range is used then.
                    Rect range = this.DummyStratumReg.Range != null ? this.DummyStratumReg.Range : this.DummyStratumLine.Range;
                    TOPOSFCLS topoCreateLin2Top = new TOPOSFCLS(this.DummyStratumReg, range);
                    topoCreateLin2Top.SetTolerace(1e-4);
                    topoCreateLin2Top.LinArc2Reg(this.DummyStratumLine);
                    //为每个地层面添加记录
                    GiveRegSfclsRecord(this.DummyStratumLine, this.DummyStratumReg);
                    // Emptied so a later build starts with no holes.
                    this.BHList.Clear();
                    topoCreateLin2Top.Close();
                }


                return 1;
            }
        }
        /// <summary>
        /// Gives each region the attributes and colour of one stratum line lying inside it. Each
        /// region takes the first unused line found inside its polygon buffered by 0.01; a line is
        /// used once, and a region with no such line keeps its defaults.
        /// </summary>
        private void GiveRegSfclsRecord(SFeatureCls line,SFeatureCls reg)
        {
            if (line == null || reg == null)
            {
                return;
            }
            if (reg.Fields == null)
            {
                reg.Fields = line.Fields;
            }
            QueryDef selectDef = new QueryDef();
            selectDef.CursorType = SetCursorType.DynamicUpdatable;
            RecordSet regSet= reg.Select(null);
            
            RecordSet lineSet = line.Select(null);
            List<Int64> ids = new List<long>();
            if (regSet == null || lineSet == null)
            {
                return;
            }
            if (regSet.MoveFirst())
            {
                do
                {
                    if (regSet.IsEOF)
                    {
                        break;
                    }
                    GeoPolygon poly = regSet.Geometry as GeoPolygon;
                    if (poly == null)
                    {
                        continue;
                    }
                    // The small buffer lets lines lying on the region's own boundary count as
                    // contained.
                    GeoPolygon newRegPoly = poly.Buffer(0.01,0.01) as GeoPolygon;
                    if (lineSet.MoveFirst())
                    {
                        do
                        {
                            if ( lineSet.IsEOF)
                            {
                                break;
                            }
                            // Lines already given to a region are skipped, so two regions never
                            // take the same line.
                            if (IsLongIn( ids, lineSet.CurrentID))
                            {
                                continue;
                            }
                            GeoVarLine geoVarLine = lineSet.Geometry as GeoVarLine;
                            if (newRegPoly.Contains(geoVarLine))
                            {
                                ids.Add(lineSet.CurrentID);
                                reg.UpdateAtt(regSet.CurrentID, lineSet.Att);
                                RegInfo regInfo = reg.GetInfo(regSet.CurrentID) as RegInfo;
                                if (regInfo != null)
                                {
                                    LinInfo linInfo = lineSet.Info as LinInfo;
                                    //更新色彩
                                    if (linInfo.OutClr != null)
                                    {
                                        // The first colour entry of the line becomes the region's
                                        // fill colour.
                                        regInfo.FillClr = linInfo.OutClr[0];
                                        reg.UpdateInfo(regSet.CurrentID, regInfo);
                                    }
                                }
                              // Only the first matching line is used for a region.
                              break;
                            }
                        } while (lineSet.MoveNext());
                    }
                } while (regSet.MoveNext());
            }
            regSet.Detach();
            regSet.Dispose();
            lineSet.Detach();
            lineSet.Dispose();
        }
        //ok
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (this.checkEdit1.Checked)
            {
                if (this.MakeSection != null)
                {
                    this.MakeSection(sender, e);
                }
                return;
            }
            // Does nothing until a DummSection_Init overload has set canDo.
            if (!this.canDo)
            {
                return;
            }
        
            /******************开启进度条************************/
            if (waitDialog == null)
            {
                waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
            }
            if (waitDialog != null)
            {
                RalteTec.PlugUtility.XProgress.SetProgress(
                    waitDialog, "生成虚拟剖面", "进行中，请耐心等待...", 1, 2, false);
            }
            /***闭开启进度条**********************************/
            int tmp = this.RunToMakeDummySection();
            /******************开启进度条************************/
            if (waitDialog != null)
            {
                RalteTec.PlugUtility.XProgress.SetProgress(
                    waitDialog, "生成虚拟剖面", "进行中，请耐心等待...", 2, 2, true);
                waitDialog.close();
                waitDialog = null;
            }
            /***闭开启进度条**********************************/
            if (tmp >= 1)
            {
                if (this.grapah3d != null && control!=null)
                {
                    control.DeleteGraphics(this.grapah3d);
                }
                this.canDo = false;
                control.StopCustomDisplay();
                if (this.onEnd != null)
                {
                    this.onEnd(sender, e);
                }
                this.DialogResult = DialogResult.OK;
                this.Hide();
                DummySectionData data2 = DummySectionData.CreateSingtion();
                GMRunTime.AddCommonData(this.App, data2.temSectionURL,
                3, true, CtrlType.GMW_SCENECTRL);
                this.FreeTemPickSfcls();
                return;
            }
        }

        /// <summary>
        /// Closes the pick class and removes it from its database; when that database's name is
        /// "TEMPGDB" in any case, the temporary database is freed too. pickModeLayer stays, so
        /// CreatePickSurfaceSfcls can attach new data to it.
        /// </summary>
        public void FreeTemPickSfcls()
        {
            if (this.pickModeLayer == null || this.pickSfcls == null)
            {
                return;
            }
            DataBase gdb = this.pickSfcls.GDataBase;
            int dsID = this.pickSfcls.ClsID;
            string dsName = this.pickSfcls.ClsName;
            bool ret = false;
            
            // In the ReadyForUse state the layer is not detached first; in any other state it is
            // detached before the class is closed.
            if (this.pickModeLayer.State == RalteTec.GeoMap.LayerState.ReadyForUse)
            {
                ret = this.pickSfcls.Close();
                String sName = gdb.Name;
                sName = sName.ToUpper();
                ret = SFeatureCls.Remove(gdb, dsID);
                if (sName == "TEMPGDB" && gdb != null)
                {
                    ret = DataBase.FreeTempDB(gdb);
                }
            }
            else
            {
                ret = this.pickModeLayer.DetachData();
                ret = this.pickSfcls.Close();
                String sName = gdb.Name;
                sName = sName.ToUpper();
                ret = SFeatureCls.Remove(gdb, dsID);
                if (sName == "TEMPGDB" && gdb != null)
                {
                    ret = DataBase.FreeTempDB(gdb);
                }
            }
            this.pickSfcls = null;
        }

        /// <summary>
        /// Shows the new angle in the text box and redraws the preview.
        /// textEditAng_EditValueChanged maps the text back by the same rule, so slider 135 gives
        /// "45" and slider 135 again.
        /// </summary>
        private void OnEditAngValueChanged(object sender, EventArgs e)
        {
            if (this.ActiveLayer == null || !this.canDo)
            {
                return;
            }
            double val = -90 + this.zoomTrackBarControlRound.Value;
            this.textEditAng.Text = val.ToString();
            UpdateSurface();
        }

        /// <summary>
        /// Returns the preview plane as a vertical rectangle of two triangles through the current
        /// trace, or null while canDo is false. The rotation gives the trace direction and the move
        /// slider offsets it along moveDir by (value - 50) * dsScale, so value 70 with dsScale 14
        /// moves it 280 units.
        /// </summary>
        private GeoAnySurface GetSurface(Rect3D rect, double ang)
        {
            
            if (!canDo)
            {
                return null;
            }
            Dots3D geoDots = new Dots3D();
            double z = (rect.ZMax + rect.ZMin) / 2;
            // The angle is passed negated, with the box, to CalcPlane, which fills geoDots.
            MgMath.PosionCheck.CalcPlane(ang * -1, 0, rect, ref geoDots);
            // The first point is appended again to close the outline before the offset is applied.
            geoDots.Append(geoDots.GetItem(0));
            Dot3D[] ps = new Dot3D[5];
            for (int i = 0; i < geoDots.Count; i++)
            {
                Dot3D tmp = geoDots.GetItem(i);
                tmp.X = tmp.X + (this.zoomtrackBarControlMove.Value - 50) * dsScale * moveDir.X;
                tmp.Y = tmp.Y + (this.zoomtrackBarControlMove.Value - 50) * dsScale * moveDir.Y;
                ps[i] = new Dot3D(tmp.X, tmp.Y, z);
            }
            Dots3D dots2D = new Dots3D();
            dots2D.Append(ps[0]);
            // The first and third outline points define the trace used below.
            dots2D.Append(ps[2]);
            //选择贯穿位置
            bool IsPoistive = MgMath.PosionCheck.ExtendFoldLinToBoxF(rect, ref dots2D);
            Dot3D p0 = dots2D.GetItem(0);
            Dot3D p1 = dots2D.GetItem(1);

            geoDots.Clear();
            // The rectangle reaches 2 below the box bottom and 2 above its top so it covers the
            // whole model height.
            Dot3D p2 = new Dot3D(p0.X, p0.Y, this.rect3D.ZMin - 2);
            geoDots.Append(p2);
            Dot3D p3 = new Dot3D(p1.X, p1.Y, this.rect3D.ZMin - 2);
            geoDots.Append(p3);
            Dot3D p4 = new Dot3D(p0.X, p0.Y, this.rect3D.ZMax + 2);
            geoDots.Append(p4);
            Dot3D p5 = new Dot3D(p1.X, p1.Y, this.rect3D.ZMax + 2);
            geoDots.Append(p5);
            GeoAnySurface geoSuf = new GeoAnySurface();
            // Triangles (p2, p3, p5) and (p2, p5, p4) cover the rectangle spanned by the bottom
            // and top points of both trace ends.
            uint[] parts = { 0, 1, 3, 0, 3, 2 };
            int flagtmp = geoSuf.Set(geoDots, parts, null, null);
            return geoSuf;
        }

        /// <summary>
        /// Recomputes the move direction and redraws the preview, but only when the moved plane
        /// still crosses the current cell polygon; otherwise the slider keeps its new value and the
        /// old preview stays.
        /// </summary>
        private void OnEditDisValueChanged(object sender, EventArgs e)
        {
            if (this.ActiveLayer == null||this.rect3D==null||!canDo)
            {
                return;
            }
            CalcDir();
            // This is the squared length, which is 1 for the unit vector CalcDir produces, so the
            // division keeps moveDir as it is.
            double len = Math.Pow(moveDir.X, 2) + Math.Pow(moveDir.Y, 2);
            moveDir.X /= len;
            moveDir.Y /= len;
            if (!this.UpdateMoveControl())
            {
                return;
            }
            UpdateSurface();
        }
        /// <summary>
        /// Sets planeDir and moveDir from the rotation slider. Slider 90 gives angle 0, planeDir
        /// (0, 1) and moveDir (1, 0), so the plane runs along Y and moves along X; slider 180 gives
        /// planeDir (1, 0) and moveDir (0, -1).
        /// </summary>
        private void CalcDir()
        {
            Dots3D geoDots = new Dots3D();
            double val = -90 + this.zoomTrackBarControlRound.Value;
            this.planeDir = new Dot();
            double tmp = 90 - val;
            planeDir.X = 1 * Math.Cos(tmp * Math.PI / 180);
            planeDir.Y = 1 * Math.Sin(tmp * Math.PI / 180);
            moveDir.X = planeDir.Y;
            moveDir.Y = planeDir.X * -1;
        }

        /// <summary>
        /// 初始一切参数
        /// </summary>
        public bool Init(bool appendScene = true)
        {
            /******************开启进度条************************/
            if (InitwaitDialog == null)
            {
                InitwaitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
            }
            if (InitwaitDialog != null)
            {
                RalteTec.PlugUtility.XProgress.SetProgress(
                    InitwaitDialog, "数据预处理", "进行中，请耐心等待...", 1, 2, false);
            }         
            //获取剖面数据
            if (this.ActiveLayer == null)
            {
                System.Windows.Forms.MessageBox.Show("无活动图层！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                if (InitwaitDialog != null)
                {
                    InitwaitDialog.close();
                    InitwaitDialog = null;
                }
                return false;
            }
            G3DLayer g3dLayer = this.ActiveLayer.m_g3dLayer;
            if (g3dLayer == null)
            {
                System.Windows.Forms.MessageBox.Show("获取图层失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                if (InitwaitDialog != null)
                {
                    InitwaitDialog.close();
                    InitwaitDialog = null;
                }
                return false;
            }      
            GMLayer gmLayer = GMRunTime.GetGMLayerByURL(this.App, g3dLayer.URL);
            ModelLayer modeLayertmp = g3dLayer as ModelLayer;
            if (modeLayertmp != null)
            {
                // The section's display scale is kept to scale preview and result layers the same
                // way.
                scale = modeLayertmp.GetScale();
            }
            if (gmLayer == null)
            {
                if (InitwaitDialog != null)
                {
                    InitwaitDialog.close();
                    InitwaitDialog = null;
                }
                System.Windows.Forms.MessageBox.Show("获取图层失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
            // Only the three geo type codes listed are accepted as section or cell data.
            if (gmLayer.m_geoType != 3062
                && gmLayer.m_geoType != 3135
                 && gmLayer.m_geoType != 3141
                )
            {
                System.Windows.Forms.MessageBox.Show("活动图层不是三维剖面或单元格数据！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                if (InitwaitDialog != null)
                {
                    InitwaitDialog.close();
                    InitwaitDialog = null;
                }
                return false;
            }
            this.Section3DFcls = g3dLayer.GetData() as SFeatureCls;
            if (this.Section3DFcls == null)
            {
                System.Windows.Forms.MessageBox.Show("没有获取到三维剖面数据！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                if (InitwaitDialog != null)
                {
                    InitwaitDialog.close();
                    InitwaitDialog = null;
                }
                return false;
            }
            //查找剖面对应的钻孔中心线数据源
            this.zkCenterFcls=this.FindZKCenterFcls(this.Section3DFcls);
            if (this.zkCenterFcls == null)
            {
                System.Windows.Forms.MessageBox.Show("没有剖面对应的钻孔中心线数据！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                if (InitwaitDialog != null)
                {
                    InitwaitDialog.close();
                    InitwaitDialog = null;
                }
                return false;
            }

            // Dropping the references makes the next build open or create the output classes again
            // instead of clearing closed objects.
            if (this.radioButtonMakeSection_Checked)
            {
                this.DummyStratumLine = null;
                this.DummyStratumReg = null;
                this.DummyZKCenter = null;
                this.DummySectionLine = null;
            }

            // Builds the cell polygons and, with more than one cell, the pick surfaces;
            // appendScene decides whether they are shown.
            this.UpdatePick(this.Section3DFcls,appendScene);
            canCatch = true;

            /******************开启进度条************************/
            if (InitwaitDialog != null)
            {
                RalteTec.PlugUtility.XProgress.SetProgress(
                    InitwaitDialog, "数据预处理", "进行中，请耐心等待...", 2, 2, false);
                InitwaitDialog.close();
                InitwaitDialog = null;
            }
            /***闭开启进度条**********************************/
            return true;
        }


        /// <summary>
        /// Sets up the plane tools for a given box and modelling range surface. rct is changed in
        /// place and kept as rect3D: its Z range is widened to the model's, then padded. The move
        /// scale is derived, only cell features stay shown, and the first preview is drawn.
        /// </summary>
        public void DummSection_Init(Rect3D rct, GeoAnySurface suf)
        {
            //获取模型范围
            Rect3D rctTmp = this.GetRange3D(true);
            this.modeRangeSurface = suf;
            // Z is widened to cover the model: a box with Z 0 to 50 over a model with Z -20 to 80
            // becomes -20 to 80.
            if(rctTmp != null && rct.ZMin>rctTmp.ZMin)
            {
                rct.ZMin = rctTmp.ZMin;                
            }

            if(rctTmp != null && rct.ZMax<rctTmp.ZMax)
            {
                rct.ZMax = rctTmp.ZMax;
            }
            this.rect3D = rct;
          
            if (this.rect3D == null)
            {
                return;
            }
            
            // Padding of 2 in plan and 5 in height keeps the plane and searches slightly beyond
            // the data.
            this.rect3D.XMin -= 2;
            this.rect3D.XMax += 2;
            this.rect3D.YMin -= 2;
            this.rect3D.YMax += 2;
            this.rect3D.ZMax += 5;
            this.rect3D.ZMin -= 5;
            
            
            this.center.X = (this.rect3D.XMin + this.rect3D.XMax) / 2;
            this.center.Y = (this.rect3D.YMin + this.rect3D.YMax) / 2;
            this.labelXMin.Text = "0";
            // Plan diagonal; a padded box of 60 by 80 gives 100. If the slider spans 0 to 100,
            // each step then moves the plane 1 unit and the middle value 50 means no offset.
            this.MoveMaxDis = (float)Math.Sqrt(Math.Pow(this.rect3D.XMax - this.rect3D.XMin, 2) + Math.Pow(this.rect3D.YMax - this.rect3D.YMin, 2));

            this.dsScale = this.MoveMaxDis / (zoomtrackBarControlMove.Properties.Maximum - zoomtrackBarControlMove.Properties.Minimum);
            this.labelXMax.Text = this.MoveMaxDis.ToString();
            // Shows only the section features inside the cell polygons; polygons must have been
            // built by Init.
            this.button1_Click(null, null);
            // canDo must be set before the preview, because GetSurface returns null while it is
            // false.
            canDo = true;
            CalcDir();
            UpdateSurface();
            return;
        }

        /// <summary>
        /// Tells whether the plane trace at the current slider values crosses the current cell
        /// polygon. Returns false when currID is past the polygon count, and true when no plane can
        /// be built.
        /// </summary>
        private bool UpdateMoveControl()
        {
            if (polygons.Count <= currID)
            {
                return false;
            }
            double ang = -90 + this.zoomTrackBarControlRound.Value;
            GeoAnySurface geoSuf = this.GetSurface(this.rect3D, ang);
            if (geoSuf == null)
            {
                return true;
            }
            Dots3D geoDots = geoSuf.GetPoints();
            double z = this.rect3D.ZMax * 0.5 + this.rect3D.ZMin * 0.5;
            // The trace runs from the plane's first vertex to its first vertex that differs by
            // more than 0.01 in X or Y.
            Dot start = new Dot(geoDots.GetItem(0).X, geoDots.GetItem(0).Y);
            Dot end = null;
            for (int i = 1; i < geoSuf.GetPointNum(); i++)
            {
                Dot3D tmp = new Dot3D(geoDots.GetItem(i).X, geoDots.GetItem(i).Y, z);

                if (Math.Abs(tmp.X - start.X) > 0.01 || Math.Abs(tmp.Y - start.Y) > 0.01)
                {
                    end = new Dot(tmp.X, tmp.Y);
                    break;
                }
            }
            Dots dots = new Dots();
            dots.Append(start);
            dots.Append(end);
            GeoPolygon geoPoly = polygons[currID];//平面布置线面数据
            GeoVarLine value = new GeoVarLine(dots);
            return geoPoly.Intersects(value);
        }

        
        /// <summary>
        /// Sets up the plane tools from the active layer's range with the first cell current. The
        /// current cell is shown only when its box is checked, and the preview is drawn only when
        /// radioButtonMakeSection_Checked is set.
        /// </summary>
        public void DummSection_Init()
        {
            this.rect3D = this.GetRange3D(true);
            if (this.rect3D == null)
            {
                return;
            }

            this.rect3D.XMin -= 2;
            this.rect3D.XMax += 2;
            this.rect3D.YMin -= 2;
            this.rect3D.YMax += 2;
            this.rect3D.ZMax += 5;
            this.rect3D.ZMin -= 5;


            this.center.X = (this.rect3D.XMin + this.rect3D.XMax) / 2;
            this.center.Y = (this.rect3D.YMin + this.rect3D.YMax) / 2;
            this.labelXMin.Text = "0";
            this.MoveMaxDis = (float)Math.Sqrt(Math.Pow(this.rect3D.XMax - this.rect3D.XMin, 2) + Math.Pow(this.rect3D.YMax - this.rect3D.YMin, 2));

            this.dsScale = this.MoveMaxDis / (zoomtrackBarControlMove.Properties.Maximum - zoomtrackBarControlMove.Properties.Minimum);
            this.labelXMax.Text = this.MoveMaxDis.ToString();
            currID = 0;
            if (checkBox1.Checked)
            {
                ShowCurrUntilCell(currID);
            }
            canDo = true;
            CalcDir();
            if (radioButtonMakeSection_Checked)
            {
                UpdateSurface();
            }
            return;
        }
        /// <summary>
        /// Same as the range-surface overload for box and scale, but makes cell id current, shows
        /// it when its box is checked, and draws the preview only when
        /// radioButtonMakeSection_Checked is set. rct is changed in place.
        /// </summary>
        public void DummSection_Init(Rect3D rct, int id)
        {
            //获取模型范围
            Rect3D rctTmp = this.GetRange3D(true);
            if (rctTmp != null)
            {
                if (rct.ZMin > rctTmp.ZMin)
                {
                    rct.ZMin = rctTmp.ZMin;
                }

                if (rct.ZMax < rctTmp.ZMax)
                {
                    rct.ZMax = rctTmp.ZMax;
                }
            }
            this.rect3D = rct;

            if (this.rect3D == null)
            {
                return;
            }

            this.rect3D.XMin -= 2;
            this.rect3D.XMax += 2;
            this.rect3D.YMin -= 2;
            this.rect3D.YMax += 2;
            this.rect3D.ZMax += 5;
            this.rect3D.ZMin -= 5;


            this.center.X = (this.rect3D.XMin + this.rect3D.XMax) / 2;
            this.center.Y = (this.rect3D.YMin + this.rect3D.YMax) / 2;
            this.labelXMin.Text = "0";
            this.MoveMaxDis = (float)Math.Sqrt(Math.Pow(this.rect3D.XMax - this.rect3D.XMin, 2) + Math.Pow(this.rect3D.YMax - this.rect3D.YMin, 2));

            this.dsScale = this.MoveMaxDis / (zoomtrackBarControlMove.Properties.Maximum - zoomtrackBarControlMove.Properties.Minimum);
            this.labelXMax.Text = this.MoveMaxDis.ToString();
            currID = id;
            if (checkBox1.Checked)
            {
                ShowCurrUntilCell(currID);
            }
            canDo = true;
            CalcDir();
            if (radioButtonMakeSection_Checked)
            {
                UpdateSurface();

            }
            return;
        }
        /// <summary>
        /// Shows only the section features inside the modelling range surface's outline buffered by
        /// 1; nothing changes when none lie inside.
        /// </summary>
        private void ShowCurrUntilCell()
        {
            List<long> mList = new List<long>();
            this.showPolygon = null;
            GeoPolygon p = AnySurfaceToPolygon(this.modeRangeSurface);
            if (p != null)
            {
                showPolygon = p.Buffer(1, 1) as GeoPolygon;
            }

            AutoModeCls.GetSectionUntilCells(this.Section3DFcls, this.showPolygon, ref mList);
            if (mList.Count < 1)
            {
                return;
            }
            List<long> mList2 = new List<long>();
            // The same pair of visibility calls as in button1_Click: first an empty list, then the
            // list of features to show.
            GMRunTime.SetFSetVisiable(App, ActiveLayer, mList2, false, true);
            GMRunTime.SetFSetVisiable(App, ActiveLayer, mList, true, false);            
        }

        /// <summary>
        /// Shows only the section features of cell id; an id past the polygon count or a cell with
        /// no features changes nothing.
        /// </summary>
        private void ShowCurrUntilCell(int id)
        {
            if (polygons.Count <= id)
            {
                return;
            }
            List<long> mList = new List<long>();
            this.showPolygon = null;
            this.showPolygon = polygons[id];
            AutoModeCls.GetSectionUntilCells(this.Section3DFcls, this.showPolygon, ref mList);
            if (mList.Count < 1)
            {
                return;
            }
            List<long> mList2 = new List<long>();
            GMRunTime.SetFSetVisiable(App, ActiveLayer, mList2, false, true);
            GMRunTime.SetFSetVisiable(App, ActiveLayer, mList, true, false);
    
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="poly">区域范围，根据剖面范围划分的区域</param>
        /// <param name="h">开始高程</param>
        /// <returns></returns>
        private GeoAnySurface PolygonToSurface(GeoPolygon poly, double h)
        {
            // Builds a horizontal surface at height h over the polygon; returns null when that
            // fails.
            GeoAnySurface surface = new GeoAnySurface();

            if (RalteTec.G3DAnalysis.GeoModeling.GeoModelCommon.CreateHorizontalSurByReg(surface, poly, (float)h) < 1)
            {
                return null;
            }

            return surface;
        }
        /// <summary>
        /// Builds the pick surfaces in a temporary database: one horizontal surface per cell
        /// polygon at the section's mid-height, with field "ID" set to the polygon index and fill
        /// colour index + 1. OnModeAll and GetPolygon_pickSurface read this ID back. With
        /// appendScene the surfaces are shown in the displayed scene.
        /// </summary>
        private void CreatePickSurfaceSfcls(GeoPolygons polys,bool appendScene = true)
        {
            if (this.Section3DFcls == null || polys == null)
            {
                return;
            }
            DataBase tempDB = DataBase.OpenTempDB();
            pickSfcls = new SFeatureCls(tempDB);
            int dsID = Section3DFcls.DsID;//创建剖面，地层线，地层面空间的临时数据
            // The class name includes the section class name, so each section has its own pick
            // class, reused and cleared on the next call.
            string pickName = "临时拾取面" + Section3DFcls.ClsName;
            int cls = ComFunClass.FindID(tempDB,dsID,pickName);
            Fields fields = new Fields();
            Field fie = new Field();//ID
            fie.FieldName = "ID";
            fie.FieldType = FieldType.dbField_Int;
            fie.MskLength = 15;
            fie.Editable = 2;
            fie.PointLength = 0;
            fie.PtcPosition = -1;
            fields.AppendField(fie);
            if (cls <= 0)
            {
                cls = pickSfcls.Create(pickName, GeomType.geoAnySurface, dsID, 0, fields);
                if (cls <= 0)
                {
                    return;
                }
            }
            else
            {
                if (pickSfcls.Open(cls, dsID))
                {
                    pickSfcls.Clear();
                }
                else
                {
                    return;
                }
            }

            // A reopened class without fields gets the ID field, so the records below can set it.
            if (pickSfcls.Fields != null)
            {
                if (pickSfcls.Fields.Count == 0)
                {
                    pickSfcls.Fields = fields;
                }
            }
            SurfaceInfo sf = new SurfaceInfo();
            sf.FillColor = 5;
            sf.TransparentColor = 50;
            sf.LibID = 0;
            sf.PatID = -1;
            sf.TextureScale = 1;
            Rect3D r3 = this.Section3DFcls.GetRange3D();
            double tmpZ = 0;
            if (r3 != null)
            {
                tmpZ = (r3.ZMax + r3.ZMin) / 2;
            }
            Record rd = new Record();
            rd.Fields = fields;
            // Three polygons give records with ID 0, 1, 2 and fill colours 1, 2, 3, so
            // neighbouring cells differ in colour.
            for (int i = 0; i < polys.Count;i++ )
            {
                rd.SetValue("ID", i);
                sf.FillColor = i + 1;
                pickSfcls.Append(PolygonToSurface(polys[i], tmpZ), rd, sf);
            }
            if (!appendScene)
            {
                return;
            }
            if (pickModeLayer == null)
            {
                pickModeLayer = new ModelLayer();
                pickModeLayer.AttachData(pickSfcls);
            }
            else
            {
                pickModeLayer.DetachData();
                pickModeLayer.AttachData(pickSfcls);
            }

            if (this.Mscene == null)
            {
                this.Mscene = control.GetScene(0);//一定要获取到正在显示的场景，这里如果用Mscene2会导致重新加载一遍该图层！
                pickLayer = this.Mscene.Append(pickModeLayer);
            }
            else
            {
                pickModeLayer.SetVisible(true);
                pickLayer = pickModeLayer.GetLayerRenderIndex();
                // -1 means the layer is not in the scene, so it is appended and added; otherwise
                // the existing render entry is refreshed.
                if (pickLayer == -1)
                {
                    pickLayer = this.Mscene.Append(pickModeLayer);
                    control.UpdateScene(Mscene, (int)pickLayer, LayerOperType.LOPER_ADD);
                }
                else
                {
                    control.UpdateScene(Mscene, (int)pickLayer, LayerOperType.LOPER_REFRESH);
                }
            }
        }

        /// <summary>
        /// Opens the planar layout lines of the section, rebuilds their topology when it has
        /// errors, and splits them into cell polygons. A failed open shows a message and leaves
        /// polygons as before. With exactly one polygon no pick surfaces are built; with zero or
        /// several, CreatePickSurfaceSfcls runs.
        /// </summary>
        private void UpdatePick(SFeatureCls section, bool appendScene = true)
        {
            DataBase gdb = section.GDataBase;
            string url = section.URL;
            // The layout line URL is derived from the section class and kept for the modelling and
            // saving code.
            url = ComFunClass.GetCrackURL(section);
            crackURL = url;
            SFeatureCls crackfcls = new SFeatureCls();
            if (crackfcls.Open(crackURL))
            {
                if (AutoModeCls.HasTopErrors(crackfcls))
                {
                    AutoModeCls.BuildTop(crackfcls);
                }
                polygons = new GeoPolygons();

                List<long> lstPickPlyID = new List<long>();
                AutoModeCls.BuildUntilCellsPolygon(crackfcls, ref polygons, ref lstPickPlyID);
            }
            else
            {

                System.Windows.Forms.MessageBox.Show("获取平面布置线数据失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;//不存在裂隙数据则退出
            }

            //基于裂隙投影构建建模区域面和拾取面
            if (polygons == null)
            {
                return;
            }

            if (polygons.Count >= 1)
            {
                this.polygonsNum = polygons.Count;
                if (polygonsNum == 1)
                {
                    if (this.NeedModeIDs == null)
                    {
                        this.NeedModeIDs = new List<int>();
                        modeList.Add(0);
                    }
                    return;
                }
            }
            //创建临时数据源以保存拾取面,并创建地物体图层显示
            CreatePickSurfaceSfcls(polygons, appendScene);
        }
        /// <summary>
        /// Opens and clears, or creates, the line class pmLine with the given fields in dataset
        /// "&lt;gdb URL&gt;/ds/&lt;pmName&gt;". gdb may be replaced by the database the URL
        /// resolves to; returns null when that dataset is not found.
        /// </summary>
        private SFeatureCls GetDummSectionLine(DataBase gdb, Fields filds)
        {
            StringBuilder sb = new StringBuilder("");
            SFeatureCls dummyLineSF = null;
            sb.Append(gdb.URL);
            sb.Append(@"/ds/");
            sb.Append(this.pmName);
            string dsStr = sb.ToString();
            int dsID = 0;
            ComFunClass.GetGDB_DSID(dsStr, ref gdb, ref dsID);
            if (gdb == null || dsID <= 0)
            {
                return null;
            }
            dummyLineSF = new SFeatureCls(gdb);
            int indexDummyLine = ComFunClass.FindID(gdb, dsID, this.pmLine);
            if (indexDummyLine >= 1)
            {
                dummyLineSF.Open(indexDummyLine, 1);
                dummyLineSF.Clear();
            }
            else
            {
                dummyLineSF.Create(this.pmLine, GeomType.geoLine, dsID, 0, filds);
            }
            return dummyLineSF;
        }


        /// <summary>
        /// Same lookup as GetDummSectionLine for the plan trace class sectionLine, created without
        /// fields.
        /// </summary>
        private SFeatureCls GetDummySectionLine2(DataBase gdb)
        {
            StringBuilder sb = new StringBuilder("");
            SFeatureCls dummyLineSF = null;
            sb.Append(gdb.URL);
            sb.Append(@"/ds/");
            sb.Append(this.pmName);
            string dsStr = sb.ToString();
            int dsID = 0;
            ComFunClass.GetGDB_DSID(dsStr, ref gdb, ref dsID);
            if (gdb == null || dsID <= 0)
            {
                return null;
            }
            dummyLineSF = new SFeatureCls(gdb);
            int indexDummyLine = ComFunClass.FindID(gdb, dsID, this.sectionLine);
            if (indexDummyLine >= 1)
            {
                dummyLineSF.Open(indexDummyLine, 1);
                dummyLineSF.Clear();
            }
            else
            {
                dummyLineSF.Create(this.sectionLine, GeomType.geoLine, dsID, 0, null);
            }
            return dummyLineSF;
        }

        /// <summary>
        /// Same lookup for the region class pmReg, created as a polygon class with the section's
        /// fields.
        /// </summary>
        private SFeatureCls GetDummSectionReg(DataBase gdb, Fields filds)
        {
            StringBuilder sb = new StringBuilder("");
            SFeatureCls dummyLineSF = null;
            sb.Append(gdb.URL);
            sb.Append(@"/ds/");
            sb.Append(this.pmName);
            string dsStr = sb.ToString();
            int dsID = 0;
            ComFunClass.GetGDB_DSID(dsStr, ref gdb, ref dsID);
            if (gdb == null || dsID <= 0)
            {
                return null;
            }
            dummyLineSF = new SFeatureCls(gdb);
            int indexDummyLine = ComFunClass.FindID(gdb, dsID, this.pmReg);
            if (indexDummyLine >= 1)
            {
                dummyLineSF.Open(indexDummyLine, 1);
                dummyLineSF.Clear();
            }
            else
            {
                dummyLineSF.Create(this.pmReg, GeomType.geoPolygon, dsID, 0, filds);
            }
            return dummyLineSF;
        }

        /// <summary>
        /// Same lookup for the centre-line class pmZkCenter, using the borehole record fields from
        /// DummyBH.CreateBHRecord. MakeDummyBHFunction writes fields such as "横坐标" and "孔口标高" into
        /// these records.
        /// </summary>
        private SFeatureCls GetDummSectionZkCenter(DataBase gdb)
        {
            Fields filds = TraitModel.DummyBH.CreateBHRecord();
            StringBuilder sb = new StringBuilder("");
            SFeatureCls dummyLineSF = null;
            sb.Append(gdb.URL);
            sb.Append(@"/ds/");
            sb.Append(this.pmName);
            string dsStr = sb.ToString();
            int dsID = 0;
            ComFunClass.GetGDB_DSID(dsStr, ref gdb, ref dsID);
            if (gdb == null || dsID <= 0)
            {
                return null;
            }
            dummyLineSF = new SFeatureCls(gdb);
            int indexDummyLine = ComFunClass.FindID(gdb, dsID, this.pmZkCenter);
            if (indexDummyLine >= 1)
            {
                dummyLineSF.Open(indexDummyLine, 1);
                dummyLineSF.Clear();
            }
            else
            {
                dummyLineSF.Create(this.pmZkCenter, GeomType.geoLine, dsID, 0, filds);
            }
            // An opened class without fields gets the borehole fields so the records can be
            // written.
            if (dummyLineSF.Fields == null)
            {
                dummyLineSF.Fields = filds;
            }
            return dummyLineSF;
        }
        /// <summary>
        /// 根据剖面查找对应的钻孔中心线文件
        /// </summary>
        /// <param name="sectFcls"></param>
        /// <returns></returns>
        private SFeatureCls FindZKCenterFcls(SFeatureCls sectFcls)
        {
            if (sectFcls == null)
            {
                return null;
            }
            SFeatureCls fcls = new SFeatureCls(sectFcls.GDataBase);
            if (fcls == null)
            {
                return null;
            }
            string curURL = sectFcls.URL;
            string vgridName = "/sfcls/";
            if (curURL.Contains("@")) //单个cls
            {
                string l_curURL = curURL.ToLower();
                int count = l_curURL.LastIndexOf('@');
                string clsName = sectFcls.ClsName;
                if (curURL.Length - (count + 1) < 1)
                {
                    return null;
                }
                string fileExt = l_curURL.Substring(count + 1, curURL.Length - (count + 1));

                int index = curURL.LastIndexOf(vgridName);
                string vgridPath = curURL.Substring(0, index + vgridName.Length);
                curURL = vgridPath + "钻孔中心线." + fileExt;
            }
            else
            {
                string clsName = sectFcls.ClsName;
                int index = curURL.LastIndexOf(vgridName);
                string vgridPath = curURL.Substring(0, index + vgridName.Length);
                curURL = vgridPath + "钻孔中心线." + clsName;
            }
            if (fcls.Open(curURL))
            {
                return fcls;
            }
            if (fcls.Open(curURL + ".wl"))
            {
                return fcls;
            }
            return null;
        }

        /// <summary>
        /// Adds the fields mpArea and mpPerimeter (float, 6 decimals) and mpLayer (int) unless all
        /// three exist. The check runs only when there are at least three fields; when only some
        /// exist, all three are appended again. A class without fields gets a new field list.
        /// </summary>
        public static void AppendFields(ref SFeatureCls sfcls)
        {
            if (sfcls == null)
            {
                return;
            }
            if (sfcls.Fields != null)
            {
                bool[] descr ={ false, false, false };
                if (sfcls.Fields.Count >= 3)
                {
                    for (int i = 0; i < sfcls.Fields.Count; i++)
                    {
                        if (sfcls.Fields.GetItem(i).FieldName == "mpArea")
                        {
                            descr[0] = true;
                        }
                        else if (sfcls.Fields.GetItem(i).FieldName == "mpPerimeter")
                        {
                            descr[1] = true;
                        }
                        else if (sfcls.Fields.GetItem(i).FieldName == "mpLayer")
                        {
                            descr[2] = true;
                        }

                    }
                    if (descr[0] && descr[1] && descr[2])
                    {
                        return;
                    }
                }
            }
            Field fieldArea = new Field();
            Field fieldPerimeter = new Field();
            Field fieldLayer = new Field();

            fieldArea.FieldName = "mpArea";
            fieldArea.FieldType = FieldType.dbField_Float;
            fieldArea.MskLength = 15;
            fieldArea.Editable = 1;
            fieldArea.PointLength = 6;
            fieldArea.PtcPosition = -1;

            fieldPerimeter.FieldName = "mpPerimeter";
            fieldPerimeter.FieldType = FieldType.dbField_Float;
            fieldPerimeter.Editable = 1;
            fieldPerimeter.MskLength = 15;
            fieldPerimeter.PointLength = 6;
            fieldPerimeter.PtcPosition = -1;


            fieldLayer.FieldName = "mpLayer";
            fieldLayer.FieldType = FieldType.dbField_Int;
            fieldLayer.Editable = 1;
            fieldLayer.MskLength = 10;
            fieldLayer.PtcPosition = -1;
            Fields newField1 = new Fields();
            if (sfcls.Fields != null)
            {
                sfcls.Fields.AppendField(fieldArea);
                sfcls.Fields.AppendField(fieldPerimeter);
                sfcls.Fields.AppendField(fieldLayer);
            }
            else
            {
                newField1.AppendField(fieldArea);
                newField1.AppendField(fieldPerimeter);
                newField1.AppendField(fieldLayer);
                sfcls.Fields = newField1;
            }

        }
        /// <summary>
        /// 是否包含键
        /// </summary>
        /// <param name="pool"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        public static bool IsLongIn(List<long> pool, long k)
        {
            foreach (long tmp in pool)
            {
                if (tmp == k)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 将包络盒转化为多边形
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        private GeoPolygon RectToPolygon(Rect3D rect)
        {
            if (rect == null)
            {
                return null;
            }
            GeoPolygon polygon = new GeoPolygon();
            GeoLines lines = new GeoLines();
            GeoVarLine vLine = new GeoVarLine();
            Dot dot1 = new Dot(rect.XMin, rect.YMin);
            Dot dot2 = new Dot(rect.XMax, rect.YMin);
            Dot dot3 = new Dot(rect.XMax, rect.YMax);
            Dot dot4 = new Dot(rect.XMin, rect.YMax);
            Dot dot5 = new Dot(dot1.X, dot1.Y);
            vLine.Append(dot1);
            vLine.Append(dot2);
            vLine.Append(dot3);
            vLine.Append(dot4);
            vLine.Append(dot5);

            lines.Append(vLine);
            polygon.Append(lines);
            return polygon;
        }

        /// <summary>
        /// Projects the first boundary ring of the surface to plan and returns it as a polygon,
        /// closed when its ends differ by more than 1e-3. Returns null when no boundary is found or
        /// the ring has two points or fewer.
        /// </summary>
        private GeoPolygon AnySurfaceToPolygon(GeoAnySurface suf)
        {
            GeoPolygon polygon = new GeoPolygon();
            List<Dots3D> bd = new List<Dots3D>();
            int ret = TraitModel.GeoMode.G3DGetSurfaceBoundary(suf, ref bd);
            if (ret<=0 )
            {
                return null;
            }
            Dots dots = new Dots();
            for (int i = 0; i < bd[0].Count; i++)
            {
                dots.Append(new Dot(bd[0].GetItem(i).X, bd[0].GetItem(i).Y));
            }
            int num = dots.Count;
            if (num <= 2)
            {
                return null;
            }
            if (!ComFunClass.isSameDot(dots.GetItem(0), dots.GetItem(num - 1), 1e-3))
            {
                dots.Append( dots.GetItem(0));
            }
          

            GeoVarLine oneLine = new GeoVarLine(dots);
            GeoLines newLines = new GeoLines();
            newLines.Append(oneLine);
            polygon.Append(newLines);
            return polygon;
        }
        /// <summary>
        /// 获取 在多边形内部的区域记录集（三维剖面的记录集）
        /// </summary>
        /// <param name="section"></param>
        /// <param name="poly"></param>
        /// <returns></returns>
        private RecordSet GetSectionSetInPolygon(SFeatureCls section, GeoPolygon poly)
        {
            RecordSet set = null;
            QueryDef selectDef = new QueryDef();
            selectDef.CursorType = SetCursorType.Static;
            GeoPolygon newPolygon = null;
            if (poly == null)
            {
                newPolygon = RectToPolygon(rect3D);
            }
            else
            {
                newPolygon = poly.Buffer(0.1, 0.1) as GeoPolygon;
            }
            if (newPolygon == null)
            {
                return null;
            }
            selectDef.SetSpatial(newPolygon, SpaQueryMode.Include);
            set = section.Select(selectDef);
            return set;
        }
        /// <summary>
        /// Finds where the line through start and end crosses feature oid and returns the hit
        /// nearest start. The segment runs from the mirror image of end through start to end, so
        /// hits on both sides of start count: start (10,0,0) and end (30,0,0) search from (-10,0,0)
        /// to (30,0,0). Returns 1 with inter set, else 0.
        /// </summary>
        private long CalcSegInterSurface(SFeatureCls sfcls, long oid, Dot3D start, Dot3D end, ref Dot3D inter)//计算线段与模型的交点，并返回与start最近的交点
        {
            if (sfcls == null || oid <= 0 || start == null || end == null)
            {
                return 0;
            }
            inter = new Dot3D();
            GeoAnySurface geo = sfcls.GetGeometry(oid) as GeoAnySurface;
            if (geo == null)
            {
                return 0;
            }
            Dot3D tmpEnd = new Dot3D();
            tmpEnd.X = start.X + (start.X - end.X);
            tmpEnd.Y = start.Y + (start.Y - end.Y);
            tmpEnd.Z = start.Z + (start.Z - end.Z);

            Dots3D pts = new Dots3D();
            int ret = TraitModel.GeoMode.CalcSegInterSurface(geo, tmpEnd, end, ref pts);
            if (ret <= 0)
            {
                return 0;
            }
            double minDis = double.MaxValue;
            double tmp = 0.0;
            int index = -1;
            for (int i = 0; i < pts.Count; i++)
            {
                Dot3D point = pts.GetItem(i);
                tmp = Math.Sqrt(Math.Pow(start.X - point.X, 2) + Math.Pow(start.Y - point.Y, 2) + Math.Pow(start.Z - point.Z, 2));
                if (tmp < minDis)
                {
                    index = i; minDis = tmp;
                }
            }
            if (index == -1)
            {
                return 0;
            }
            inter = pts.GetItem(index);
            return 1;
        }
        /// <summary>
        /// 获取线段与层的交点
        /// </summary>
        /// <param name="sfcls"></param>
        /// <param name="rect"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="inter"></param>
        /// <returns></returns>
        private long CalcSegInterSurfaceSfcls(SFeatureCls sfcls, Rect3D rect, Dot3D start, Dot3D end, ref Dot3D inter)//线面相交
        {
            if ((sfcls == null || start == null || end == null || inter == null))
            {
                return 0;
            }
            if (sfcls.GeomType != GeomType.geoAnySurface)
            {
                return 0;
            }
            QueryDef queryDef = new QueryDef();
            queryDef.CursorType = SetCursorType.DynamicUpdatable;
            GeoPolygon tmp = null;
            GeoPolygon prm = showPolygon;
            if (prm == null)
            {
                tmp = RectToPolygon(rect3D);
            }
            else
            {
                tmp = prm.Buffer(0.1, 0.1) as GeoPolygon;
            }
            if (tmp == null)
            {
                return 0;
            }
            queryDef.SetSpatial(tmp, SpaQueryMode.Include);
            RecordSet set = sfcls.Select(queryDef);
            if (set == null)
            {
                return 0;
            }
            long retMid = 0;
            IGeometry geo = new GeoAnySurface();
            Record tmpRcd = new Record();
            GeomInfo info = new SurfaceInfo();
            Dots3D interDots = new Dots3D();

            List<long> modeIDRet = new List<long>();
            Dots3D interDotsTmp = new Dots3D();
            if (set.MoveFirst())
            {
                do
                {
                    if (set.IsEOF)
                    {
                        break;
                    }
                    if (set.CurrentID == modeID)
                    {
                        continue;
                    }
                    if (IsLongIn(modeList, set.CurrentID))
                    {
                        continue;
                    }
                    if (!set.Get(out geo, out tmpRcd, info))
                    {
                        continue;
                    }
                    if (TraitModel.GeoMode.CalcSegInterSurface(geo as GeoAnySurface, start, end, ref interDots) < 1)
                    {
                        continue;
                    }
                    retMid = set.CurrentID;
                    // Only the first hit of each feature is considered.
                    inter = new Dot3D(interDots.GetItem(0).X, interDots.GetItem(0).Y, interDots.GetItem(0).Z);
                    if (ComFunClass.isSameDot(start, inter, 1e-3) || ComFunClass.isSameDot(end, inter, 1e-3))
                    {
                        continue;
                    }
                    interDotsTmp.Append(inter);
                    modeIDRet.Add(retMid);
                } while (set.MoveNext());
            }
            set.Detach();
            set.Dispose();
            double minDis = double.MaxValue;
            if (interDotsTmp.Count <= 0 || modeIDRet.Count != interDotsTmp.Count)
            {
                return 0;
            }
            double tmpDis = 0.0;
            int index = -1;
            for (int i = 0; i < interDotsTmp.Count; i++)
            {
                Dot3D point = interDotsTmp.GetItem(i);
                tmpDis = Math.Sqrt(Math.Pow(start.X - point.X, 2) + Math.Pow(start.Y - point.Y, 2) + Math.Pow(start.Z - point.Z, 2));
                if (tmpDis < minDis)
                {
                    index = i; minDis = tmpDis;
                }
            }
            if (index == -1)
            {
                return 0;
            }
            retMid = modeIDRet[index];
            inter = interDotsTmp.GetItem(index);
            return retMid;
        }
        /// <summary>
        /// Same nearest-hit search over a given record set, which this method does not release. It
        /// also skips features whose mpLayer equals mapID0 and records mpLayer values into mapID0
        /// and mapID1. inter must be non-null on entry.
        /// </summary>
        private long CalcSegInterSurfaceSfcls(RecordSet set, Dot3D start, Dot3D end, ref Dot3D inter)
        {
            if ( start == null || end == null || inter == null)
            {
                return 0;
            }
            if (set == null)
            {
                return 0;
            }
            long retMid = 0;
            IGeometry geo = new GeoAnySurface();
            Record tmpRcd = new Record();
            GeomInfo info = new SurfaceInfo();
            Dots3D interDots = new Dots3D();

            List<long> modeIDRet = new List<long>();
            Dots3D interDotsTmp = new Dots3D();
            if (set.MoveFirst())
            {
                do
                {
                    if (set.IsEOF)
                    {
                        break;
                    }
                    if (set.CurrentID == modeID)
                    {
                        continue;
                    }
                    if (IsLongIn(modeList, set.CurrentID))
                    {
                        continue;
                    }
                    if (!set.Get(out geo, out tmpRcd, info))
                    {
                        continue;
                    }
                    // mpLayer must be set as an integer on each record read here.
                    int mIDTmp = (int)tmpRcd.GetValue("mpLayer");
                    if (mapID0 == mIDTmp)
                    {
                        continue;
                    }
                    if (TraitModel.GeoMode.CalcSegInterSurface(geo as GeoAnySurface, start, end, ref interDots) < 1)
                    {
                        continue;
                    }
                    retMid = set.CurrentID;
                    inter = new Dot3D(interDots.GetItem(0).X, interDots.GetItem(0).Y, interDots.GetItem(0).Z);
                    // Hits within 1e-3 of an end are dropped, but their mpLayer is still recorded
                    // below.
                    if (!ComFunClass.isSameDot(start, inter, 1e-3) && !ComFunClass.isSameDot(end, inter, 1e-3))
                    {
                        interDotsTmp.Append(inter);
                        modeIDRet.Add(retMid);
                    }
                    //记录模型号
                    if (mapID1 == 0 && mapID0 != 0)
                    {
                        mapID1 = mIDTmp;
                    }
                    if (mapID0 == 0)
                    {
                        mapID0 = mIDTmp;
                    }
                } while (set.MoveNext());
            }
            double minDis = double.MaxValue;
            if (interDotsTmp.Count <= 0 || modeIDRet.Count != interDotsTmp.Count)
            {
                return 0;
            }
            double tmpDis = 0.0;
            int index = -1;
            for (int i = 0; i < interDotsTmp.Count; i++)
            {
                Dot3D point = interDotsTmp.GetItem(i);
                tmpDis = Math.Sqrt(Math.Pow(start.X - point.X, 2) + Math.Pow(start.Y - point.Y, 2) + Math.Pow(start.Z - point.Z, 2));
                if (tmpDis < minDis)
                {
                    index = i; minDis = tmpDis;
                }
            }
            if (index == -1)
            {
                return 0;
            }
            retMid = modeIDRet[index];
            inter = interDotsTmp.GetItem(index);
            return retMid;
        }

        /// <summary>
        /// Maps the typed angle to the slider: "30.7" gives 30 and slider 120; text that does not
        /// parse counts as 0, slider 90.
        /// </summary>
        private void textEditAng_EditValueChanged(object sender, EventArgs e)
        {
            double tmp = 0.0;
            if (!double.TryParse(textEditAng.Text, out tmp))
            {
                tmp = 0;
            }
            this.zoomTrackBarControlRound.Value = (int)tmp + 90;

        }

        /// <summary>
        /// Collects the distinct section features inside all cell polygons and passes them to the
        /// two visibility calls, so the display shows the cells; with no such features the second
        /// call is skipped.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            isCatching = false;
            List<long> mList = new List<long>();
            List<long> tmpIDList = new List<long>();
            for (int i = 0; i < polygons.Count;i++ )
            {
                mList.Clear();
                AutoModeCls.GetSectionUntilCells(this.Section3DFcls, polygons[i], ref mList);
                foreach (long it in mList)
                {
                    if (!IsLongIn(tmpIDList, it))
                    {
                        tmpIDList.Add(it);
                    }
                }
            }
            //隐藏掉所有单元段模型
            GMRunTime.SetFSetVisiable(App, ActiveLayer, tmpIDList, false, true);
            if (tmpIDList.Count < 1)
            {
                return;
            }

            GMRunTime.SetFSetVisiable(App, ActiveLayer, tmpIDList, true, false);
        }

        /// <summary>
        /// Returns the OID of the pick surface whose ID field equals k, or 0 when none matches or
        /// there is no pick class. If the filtered query gives no set, all features are scanned;
        /// with several matches the last one wins.
        /// </summary>
        private int GetPolygon_pickSurface(int k)
        {
            int retID = 0; 
            if (this.pickSfcls == null)
            {
                return 0;
            }
            QueryDef queryDef = new QueryDef();
            queryDef.CursorType = SetCursorType.DynamicUpdatable;
            queryDef.Filter = "ID=%" + k.ToString();
            RecordSet set=null;
            set = this.pickSfcls.Select(queryDef);
            if (set == null)
            {
                set = this.pickSfcls.SelectAllFeature();
            }
            if (set == null)
            {
                return retID;
            }
            Record data = null;
            if (set.MoveFirst())
            {
                do
                {
                    if (set.IsEOF)
                    {
                        break;
                    }
                    data = this.pickSfcls.GetAtt(set.CurrentID);
                    if (data != null)
                    {
                        int ltemp = (int)data.GetValue("ID");
                        if (k == ltemp)
                        {
                            retID = (int)set.CurrentID;
                        }
                    }
                } while (set.MoveNext());
            }
            set.Detach();
            set.Dispose();
            return retID;
        }
        /// <summary>
        /// 在三维里查找是否包含某条数据
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        private int FindLayerIndex(Scene scene, string url)
        {
            if (scene == null)
            {
                return -1;
            }
            //没找到则返回-1
            string lLayerURL;
            string l_url = url.ToLower();
            long count = scene.LayerCount;
            int index = -1;
            G3DLayer curG3DLayer = null;
            for (int i = 0; i < count; i++)
            {
                curG3DLayer = scene.GetLayer(i);
                if (curG3DLayer == null)
                {
                    continue;
                }
                lLayerURL = curG3DLayer.URL.ToLower();
                if (string.Compare(lLayerURL, l_url) == 0)
                {
                    index = (int)curG3DLayer.GetLayerRenderIndex();
                    break;
                }
            }
            return index;
        }
        /// <summary>
        /// 创建建模结果数据：辅助线、地质面、地层体
        /// </summary>
        private int CreateResult(DataBase gdb, Fields flds, string dsName, string name, ref List<long> sfclsIDs)
        {
            if (gdb == null)
            {
                return 0;
            }
            sfclsIDs.Clear();
            int dsID = ComFunClass.GetDSID(gdb, dsName);
            long lineID = 0;
            long surfaceID = 0;
            long entityID = 0;
            if (dsID >= 1)
            {
                lineID = ComFunClass.FindID(gdb, dsID, "辅助线." + name);
                sfclsIDs.Add(lineID);
                surfaceID = ComFunClass.FindID(gdb, dsID, "地质面." + name);
                sfclsIDs.Add(surfaceID);
                entityID = ComFunClass.FindID(gdb, dsID, name);
                sfclsIDs.Add(entityID);
            }
            else
            {
                dsID = gdb.CreateFds(dsName, 0);
                if (dsID <= 0)
                {
                    return 0;
                }
                SFeatureCls lineCls = new SFeatureCls(gdb);
                lineID = lineCls.Create("辅助线." + name, GeomType.geoLine, dsID, 0, null);
                if (lineID <= 0)
                {
                    return 0;
                }
                sfclsIDs.Add(lineID);
                SFeatureCls surfaceCls = new SFeatureCls(gdb);
                surfaceID = surfaceCls.Create("地质面." + name, GeomType.geoAnySurface, dsID, 0, null);
                if (surfaceID <= 0)
                {
                    return 0;
                }
                sfclsIDs.Add(surfaceID);
                SFeatureCls entityCls = new SFeatureCls(gdb);
                entityID = entityCls.Create(name, GeomType.geoAnyBody, dsID, 0, flds);
                if (entityID <= 0)
                {
                    return 0;
                }
                sfclsIDs.Add(entityID);
            }
            return dsID;
        }
        /// <summary>
        /// 查找或创建建模结果数据，返回数据集ID
        /// </summary>
        private int CreateResult2(DataBase gdb, Fields flds, string dsName, string name, bool createTem, bool createEnt, ref List<long> sfclsIDs)
        {
            if (gdb == null)
            {
                return -1;
            }
            sfclsIDs.Clear();
            int dsID = ComFunClass.GetDSID(gdb, dsName);
            if (dsID < 1)
            {
                dsID = gdb.CreateFds(dsName, 0);
                if (dsID <= 0 && dsName != "")
                {
                    return -2;
                }
            }
            if (createTem)
            {
                string[] temNames = { "辅助线." + name, "地质面." + name };
                GeomType[] temTypes = { GeomType.geoLine, GeomType.geoAnySurface };
                for (int i = 0; i < temNames.Length; i++)
                {
                    long temID = ComFunClass.FindID(gdb, dsID, temNames[i]);
                    if (temID <= 0)
                    {
                        SFeatureCls temCls = new SFeatureCls(gdb);
                        temID = temCls.Create(temNames[i], temTypes[i], dsID, 0, null);
                        if (temID <= 0)
                        {
                            return -1;
                        }
                    }
                    sfclsIDs.Add(temID);
                }
            }
            if (createEnt)
            {
                long entID = ComFunClass.FindID(gdb, dsID, name);
                if (entID <= 0)
                {
                    SFeatureCls entCls = new SFeatureCls(gdb);
                    entID = entCls.Create(name, GeomType.geoAnyBody, dsID, 0, flds);
                    if (entID <= 0)
                    {
                        return -1;
                    }
                }
                sfclsIDs.Add(entID);
            }
            return dsID;
        }
        /// <summary>
        /// 将多边形内的剖面单元拷贝到结果数据
        /// </summary>
        private void AppendToResult(SFeatureCls sfclsSection, GeoPolygon poly, SFeatureCls resultsfcls)
        {
            List<long> mList = new List<long>();
            AutoModeCls.GetSectionUntilCells(sfclsSection, poly, ref mList);
            List<long> ids = new List<long>();
            foreach (long id in mList)
            {
                ids.Add(id);
            }
            List<long> newIDs = new List<long>();
            TraitModel.GeoMode.CopyGeomTo(resultsfcls, sfclsSection, ids, ref newIDs);
        }
        /// <summary>
        /// 保存选中的单元格及其平面布置线
        /// </summary>
        private void SaveUntilCell()
        {
            if (NeedModeIDs == null)
            {
                return;
            }
            if (NeedModeIDs.Count <= 0)
            {
                return;
            }
            if (this.Section3DFcls == null)
            {
                System.Windows.Forms.MessageBox.Show("保存失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            DataBase gdb = this.Section3DFcls.GDataBase;
            if (gdb == null)
            {
                System.Windows.Forms.MessageBox.Show("保存失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            List<int> ids = NeedModeIDs;
            string cellName = "";
            string clsName = "";
            Fields flds = this.Section3DFcls.Fields;
            int cellClsID = 0;
            int lineClsID = 0;
            int dsID = this.Section3DFcls.DsID;
            SaveUntilCell dlg = new SaveUntilCell(this.Section3DFcls.GDataBase, this.Section3DFcls.DsID);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            dsID = dlg.dsID;
            SFeatureCls crackSfcls = new SFeatureCls(gdb);
            // Without the layout line class nothing is saved.
            if (!crackSfcls.Open(crackURL))
            {
                return;
            }
            foreach (int id in ids)
            {
                SFeatureCls cellSfcls = new SFeatureCls(gdb);
                cellName = dlg.cellName + id.ToString();
                clsName = cellName + ".@" + this.Section3DFcls.ClsName;
                cellClsID = ComFunClass.FindID(gdb, dsID, clsName);
                if (cellClsID >= 1)
                {
                    cellSfcls.Open(cellClsID, dsID);
                    cellSfcls.Clear();
                }
                else
                {
                    cellClsID = cellSfcls.Create(clsName, GeomType.geoAnySurface, dsID, 0, flds);
                }
                if (cellClsID <= 0)
                {
                    continue;
                }
                // Registers the class with one of the three geo type codes Init accepts, so a
                // saved cell can itself be used as the active layer.
                RalteTec.Geologic.Model.ObjCls.BaseFunction.RegisterGeo(gdb, cellClsID, 3135, 0, 3);
                if (polygons.Count > id)
                {
                    AppendToResult(this.Section3DFcls, polygons[id], cellSfcls);
                }
                // Each saved cell is added to the application and scaled like the section.
                GMRunTime.AddModel(App, cellSfcls.URL, false);
                this.SetScale(cellSfcls.URL, scale);
                cellSfcls.Close();
                //保存单元格的平面布置线
                List<Dots> points = new List<Dots>();
                if (crackSfcls.HasOpen())
                {
                    if (AutoModeCls.GetModeVarLine(polygons[id], crackSfcls, ref points) >= 1)
                    {
                        SFeatureCls lineSfcls = new SFeatureCls(gdb);
                        clsName = "平面布置线." + cellName + ".@" + this.Section3DFcls.ClsName;
                        lineClsID = ComFunClass.FindID(gdb, dsID, clsName);
                        if (lineClsID >= 1)
                        {
                            lineSfcls.Open(lineClsID, dsID);
                            lineSfcls.Clear();
                        }
                        else
                        {
                            lineClsID = lineSfcls.Create(clsName, GeomType.geoLine, dsID, 0, null);
                        }
                        if (lineClsID >= 1)
                        {
                            for (int i = 0; i < points.Count; i++)
                            {
                                GeoVarLine varLine = new GeoVarLine(points[i]);
                                lineSfcls.Append(varLine, null, null);
                            }
                        }
                        lineSfcls.Close();
                    }
                }
            }
            crackSfcls.Close();
            System.Windows.Forms.MessageBox.Show("保存完成！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
        }
        /// <summary>
        /// 开始自动建模
        /// </summary>
        private int AutoMode_Click(object sender, EventArgs e)
        {
            if (NeedModeIDs == null)
            {
                return 0;
            }
            if (NeedModeIDs.Count <= 0)
            {
                return 0;
            }
            if (this.Section3DFcls == null)
            {
                System.Windows.Forms.MessageBox.Show("建模失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return -1;
            }
            DataBase gdb = this.Section3DFcls.GDataBase;
            if (gdb == null)
            {
                System.Windows.Forms.MessageBox.Show("建模失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return -2;
            }
            AttStruSel dlg = null;
            // The field dialog is shown only once; later calls reuse the chosen fields and paths.
            if (fildName.Count == 0)
            {
                Fields flds = this.Section3DFcls.Fields;
                List<string> names = new List<string>();
                for (int i = 0; i < flds.Count; i++)
                {
                    names.Add(flds.GetItem(i).FieldName);
                }
                DummySectionData secData = DummySectionData.CreateSingtion();
                long index = -1;
                // The preselected field is the single name stored in the shared data by an earlier
                // run, else "地层编码".
                if (secData.SelFildNames != null)
                {
                    if (secData.SelFildNames.Count == 1)
                    {
                        index = names.IndexOf(secData.SelFildNames[0]);
                    }
                }
                if (index <= -1)
                {
                    index = names.IndexOf("地层编码");
                }
                dlg = new AttStruSel(names, index, App);
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return -3;
                }
                fildName = dlg.selName;
                saveURL = dlg.URL;
                createTem = dlg.createTem;
                clearSfcls = dlg.clearSfcls;
                zkPathStr = dlg.zkPathStr;
                zkLayPathStr = dlg.zkLayPathStr;
                assLineURL = dlg.LineURL;
                // The first chosen field is stored for the next preselection.
                secData.SelFildNames = new List<string>();
                secData.SelFildNames.Add(fildName[0]);
            }
            crackSfclsMode = new SFeatureCls(gdb);
            if (!crackSfclsMode.Open(crackURL))
            {
                System.Windows.Forms.MessageBox.Show("打开剖面平面布置线失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return -10;
            }
            // Control and fault classes are opened only when the dialog was shown in this call.
            if (dlg != null && dlg.CtrlURL != "")
            {
                userSfcls = new SFeatureCls();
                if (!userSfcls.Open(dlg.CtrlURL))
                {
                    userSfcls = null;
                }
            }
            if (dlg != null && dlg.FaultURL != "")
            {
                userFaultSfcls = new SFeatureCls();
                if (!userFaultSfcls.Open(dlg.FaultURL))
                {
                    userFaultSfcls.Dispose();
                    userFaultSfcls = null;
                }
            }
            // An assistant line class is created at assLineURL; if creation fails the existing
            // class is opened and cleared, and if that fails too, no class is used.
            if (assLineURL != "")
            {
                saveLineSfcls = new SFeatureCls();
                if (saveLineSfcls.Create(assLineURL, GeomType.geoLine) <= 0)
                {
                    if (saveLineSfcls.Open(assLineURL))
                    {
                        saveLineSfcls.Clear();
                    }
                    else
                    {
                        saveLineSfcls = null;
                    }
                }
            }
            // Without a user-given line class, the assistant lines are treated as temporary and
            // removed later.
            if (saveLineSfcls == null)
            {
                removeLine = true;
            }
            else
            {
                removeLine = false;
            }
            hasModeNum = 0;
            currModelingIndex = 0;
            long ret = 0;
            if (currModelingIndex < NeedModeIDs.Count)
            {
                ret = doUntilcellMode(crackSfclsMode, NeedModeIDs[currModelingIndex]);
            }
            if (abort || Modeobj == null)
            {
                return -1;
            }
            return 1;
        }
        /// <summary>
        /// 更新场景
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="url"></param>
        private void UpdateScene(Scene scene, string url,bool add = false)
        {
            if (scene == null)
            {
                if (this.control.GetSceneNum() >= 1)
                {
                    scene = this.control.GetScene(0);//一定要获取到正在显示的场景，这里如果用Mscene2会导致重新加载一遍该图层！
                }
            }
            if (scene == null)
            {
                return;
            }
            int index = this.FindLayerIndex(scene, url);
            if (index < 0 && add)
            {
                GMRunTime.AddCommonData(this.App, url, 3, true, CtrlType.GMW_SCENECTRL);
                this.SetScale(url, scale);
            }
            else
            {
                control.UpdateScene(scene, index, LayerOperType.LOPER_REFRESH);
            }
        }
        /// <summary>
        /// Copies every feature of sfclsT into sfclsSrc: type 0 appends, type 1 clears sfclsSrc
        /// first, other types do nothing. An empty sfclsT leaves sfclsSrc untouched even for type
        /// 1.
        /// </summary>
        private void DealTwoSfcls(ref SFeatureCls sfclsSrc, SFeatureCls sfclsT, int type)
        {
            if (sfclsSrc == null || sfclsT == null)
            {
                return;
            }

            RecordSet set = sfclsT.Select(null);
            if (set == null)
            {
                return;
            }
            
            List<int> oids = new List<int>();
            if (set.MoveFirst())
            {
                do
                {
                    if (set.IsEOF)
                    {
                        break;
                    }
                    oids.Add((int)set.CurrentID);
                } while (set.MoveNext());
            }
            set.Detach();
            set.Dispose();
            if (oids.Count == 0)
            {
                return;
            }
            if (type == 0)
            {
                this.CopyFromTo(sfclsSrc, sfclsT, oids);
            }
            else if (type == 1)
            {
                
                if (sfclsSrc.Clear())
                {
                    this.CopyFromTo(sfclsSrc, sfclsT, oids);
                }
            }
        }

        /// <summary>
        /// Appends geometry, attributes and display info of each listed feature.
        /// </summary>
        private void CopyFromTo(SFeatureCls sfclsSrc, SFeatureCls sfclsT, List<int> oids)
        {
            if (sfclsSrc == null || sfclsT == null || oids == null)
            {
                return;
            }
            foreach (int id in oids)
            {
                sfclsSrc.Append(sfclsT.GetGeometry(id), sfclsT.GetAtt(id), sfclsT.GetInfo(id));
            }
        }
        public int CreateResultAll()
        {
            return 1;
        }

        /// <summary>
        /// Starts modelling cell index with a new GeoSecGridModel. With layout lines in the cell,
        /// it either opens the parameter dialog, whose close handler continues, or builds assistant
        /// lines at once and then opens the cut dialog or shows the lines. Returns 0 with a state
        /// change when the index is out of range or the model was dropped, else 1.
        /// </summary>
        private int doUntilcellMode(SFeatureCls crackSfcls, int index)
        {
            if (polygons.Count <= index)
            {
                App.StateManager.OnStateChanged(null, null);
                return 0;
            }
            long ret = 0;
            List<Dots> points = new List<Dots>();
            Modeobj = new GeoSecGridModel();
            Modeobj.SetDataSourceParam(Section3DFcls, fildName);
            Modeobj.SetBoreHoleParam(zkPathStr, zkLayPathStr);
            //得到一个建模区域内的平面布置线
            if (AutoModeCls.GetModeVarLine(polygons[index], crackSfcls, ref points) >= 1)
            {
                Modeobj.SetOptionalParam(points, userSfcls, userFaultSfcls);
                Modeobj.InitParam();
                // A result of 1 means fault information needs user input; data receives it by ref.
                if (Modeobj.GetSecFaultInfo(ref data) == 1)
                {
                    DlgShow(data);
                }
                else
                {
                    // Assistant lines are built straight away when no fault input is needed.
                    ret = Modeobj.CreateAssistLinMode(saveLineSfcls);
                    if (ret >= 1)
                    {
                        if (data!=null)
                        {
                            data.DetachData();
                            data.Dispose();
                            data = null;
                        }
         
                        DeleteZKModeLayer();//每个单元段模型构建前都移除钻孔模型

                        // The model may supply a borehole model class, which is added to the
                        // application in place of the one removed above.
                        string zkModUrl = Modeobj.GetBoreHoleMdlUrl();
                        this.zkModePathStr = zkModUrl;
                        if (zkModUrl != null)
                        {
                            if (zkModUrl != "")
                            {
                                int lid = 0;
                                SFeatureCls fcls = new SFeatureCls();
                                if (fcls.Open(zkModUrl))
                                {
                                    lid = fcls.ClsID;
                                }
                                GMRunTime.AddModel(App, fcls.URL, true);
                                fcls.Close();
                                fcls.Dispose();
                                fcls = null;
                            }
                        }
                    }

                    // A result of 1 means lines need cutting; the cut dialog takes over, otherwise
                    // the lines are shown now.
                    if (Modeobj.GetCutLinInfo(ref dataCharge) == 1)
                    {
                        DlgChargeNeedCut(dataCharge);
                    }
                    else
                    {
                        if (ret == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("构建的辅助线存在错误！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                        string url = Modeobj.GetAssistLineUrl();
                        UpdateScene(null, url, true);
                    }
                    
                }
                
                // A negative build result drops the model, so this method then returns 0.
                if (ret < 0)
                {
                    Modeobj.Dispose();
                    Modeobj = null;
                }
            }

            if (Modeobj == null)
            {
                App.StateManager.OnStateChanged(null, null);
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Adds the body class and, when present, the assistant line and surface classes to the 3D
        /// control, each scaled like the section.
        /// </summary>
        private void AppendToShow()
        {
            long ret =GMRunTime.AddCommonData(App, saveEntitySfcls.URL, 3, true, CtrlType.GMW_SCENECTRL);
            this.SetScale(saveEntitySfcls.URL, scale);
            if (saveLineSfcls != null)
            {
                GMRunTime.AddCommonData(App, saveLineSfcls.URL, 3, false, CtrlType.GMW_SCENECTRL);
                this.SetScale(saveLineSfcls.URL, scale);
            }
            if (saveSurfaceSfcls != null)
            {
                GMRunTime.AddCommonData(App, saveSurfaceSfcls.URL, 3, false, CtrlType.GMW_SCENECTRL);
                this.SetScale(saveSurfaceSfcls.URL, scale);
            }
        }
     

        /// <summary>
        /// 剖面的剪断、联合剪断处理对话框
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int DlgChargeNeedCut(UInt32 address)
        {
            if (address == 0)
            {
                return 0;
            }
            this.ptrDataCharge = IntPtr.Zero;
            try
            {
                this.ptrDataCharge = new IntPtr((long)address);
            }
            catch (Exception)
            {
                return 0;
            }
            if (this.ptrDataCharge == IntPtr.Zero)
            {
                return -1;
            }
            dataCharge = new AssistLinCutInfo(this.ptrDataCharge, false);
            GMRunTime.SetFSetVisiable(App, ActiveLayer, null, false, true);
            chargeDlg = null;

            chargeDlg = new G3DChargeCut(this.App,dataCharge);

            chargeDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(chargeDlg_FormClosed);
            chargeDlg.CheckNeedCut += new G3DChargeCut.Check(chargeDlg_CheckNeedCut);
            chargeDlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Form tmpForm = this.control.ParentForm;
            if (tmpForm!=null)
            {
                System.Drawing.Point p1 = this.control.PointToScreen(new System.Drawing.Point(0, 0));
                chargeDlg.Location = new System.Drawing.Point(p1.X, p1.Y);
            }
            chargeDlg.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
            return 0;
        }
        /// <summary>
        /// 剖面的剪断、联合剪断处理对话框
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int DlgChargeNeedCut(AssistLinCutInfo info)
        {
            GMRunTime.SetFSetVisiable(App, ActiveLayer, null, false, true);
            chargeDlg = null;

            chargeDlg = new G3DChargeCut(this.App, info);

            chargeDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(chargeDlg_FormClosed);
            chargeDlg.CheckNeedCut += new G3DChargeCut.Check(chargeDlg_CheckNeedCut);
            chargeDlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

            Form tmpForm = this.control.ParentForm;
            if (tmpForm != null)
            {
                System.Drawing.Point p1 = this.control.PointToScreen(new System.Drawing.Point(0, 0));
                chargeDlg.Location = new System.Drawing.Point(p1.X, p1.Y);
            }
            chargeDlg.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
            return 0;
        }
        /// <summary>
        /// Applies the cut choices to the model. If more cuts are needed the dialog is refilled and
        /// the user repeats; otherwise it gets null and an error message appears when the result is
        /// 0.
        /// </summary>
        void chargeDlg_CheckNeedCut()
        {
            if (this.chargeDlg.Visible && Modeobj != null)
            {
                /*******************开启进度条************************/
                if (waitDialog == null)
                {
                    waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
                }
                if (waitDialog != null)
                {
                    RalteTec.PlugUtility.XProgress.SetProgress(
                        waitDialog, "进行剪断处理", "进行中，请耐心等待...", 1, 2, true);
                }
                long ret = Modeobj.SetCutLinInfo(dataCharge);
                /******************开启进度条************************/
                if (waitDialog != null)
                {
                    RalteTec.PlugUtility.XProgress.SetProgress(
                        waitDialog, "进行剪断处理", "进行中，请耐心等待...", 2, 2, true);
                    waitDialog.close();
                    waitDialog = null;
                }
                /***闭开启进度条**********************************/


                if (Modeobj.GetCutLinInfo(ref dataCharge) == 1)
                {
                    this.chargeDlg.Update(dataCharge);
                }
                else
                {
                    this.chargeDlg.Update(null);
                    if (ret == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("构建的辅助线存在错误！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
            }
        }
        /// <summary>
        /// Restores section visibility and releases the cut information. Abort, Cancel, No or None
        /// stop modelling and drop the model; any other result records the assistant line URL, adds
        /// it to the scene and refreshes it.
        /// </summary>
        private void chargeDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            GMRunTime.SetFSetVisiable(App, ActiveLayer, null, true, true);
            if (this.dataCharge != null)
            {
                this.dataCharge.DetachData();
                this.dataCharge.Dispose();
                this.dataCharge = null;
            }
            abort = false;
            if (chargeDlg.DialogResult == System.Windows.Forms.DialogResult.Abort
                || chargeDlg.DialogResult == System.Windows.Forms.DialogResult.Cancel
                || chargeDlg.DialogResult == System.Windows.Forms.DialogResult.No
                || chargeDlg.DialogResult == System.Windows.Forms.DialogResult.None
                )
            {
                abort = true;                
                Modeobj.Dispose();
                Modeobj = null;
                App.StateManager.OnStateChanged(null, null);
            }
            else
            {
                long ret = 1;
                string url = Modeobj.GetAssistLineUrl();
                assResultLine = url;
                if (lineStrList == null)
                {
                    lineStrList = new List<string>();
                }
                if (url != null)
                {
                    string tmp = url.ToLower();
                    if (!lineStrList.Contains(tmp))
                    {
                        lineStrList.Add(tmp);
                    }
                }
                if (url != null && ret == 1)
                {
                    GMRunTime.AddCommonData(App, url, 3, true, CtrlType.GMW_SCENECTRL);
                }
                if (url != null)
                {
                    UpdateScene(null, url, false);
                }
            }
        }

        /// <summary>
        /// Opens the parameter dialog for the given fault information, modeless, at the top-left of
        /// the 3D control. Its close handler continues modelling; section features are hidden when
        /// the dialog shows fault lines.
        /// </summary>
        public void DlgShow(RalteTec.Geologic.Model.ArealModel.SectionFaultInfo info)
        {
            paramDlg = new ParamChange(App,info);
            paramDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(paramDlg_FormClosed);
            paramDlg.Shown += new EventHandler(paramDlg_Shown);
            paramDlg.DoTypeChange += new ParamChange.OnMsg(paramDlg_DoTypeChange);
            paramDlg.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl1_SelectedPageChanged);
            paramDlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Form tmp = this.control.ParentForm;
            
            if (tmp != null)
            {
                System.Drawing.Point p1 = this.control.PointToScreen(new System.Drawing.Point(0, 0));
                paramDlg.Location = new System.Drawing.Point(p1.X, p1.Y);
            }
            paramDlg.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
            if (paramDlg.ShowFLine)
            {
                GMRunTime.SetFSetVisiable(App, ActiveLayer, null, false, true);
            }
            this.CatchFURL = paramDlg.FaultURL;
        }
        /// <summary>
        /// 剖面剪断参数设置对话框
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int DlgShow(UInt32 address)
        {
            DeleteZKModeLayer();//每次构建单元格模型之前都要移除钻孔模型

            string zkModUrl = Modeobj.GetBoreHoleMdlUrl();
            this.zkModePathStr = zkModUrl;
            if (zkModUrl != null)
            {
                int lid = 0;
                SFeatureCls fcls = new SFeatureCls();
                if (fcls.Open(zkModUrl))
                {
                    lid = fcls.ClsID;
                }
                GMRunTime.AddModel(App, fcls.URL, true);
                fcls.Close();
                fcls.Dispose();
                fcls = null;
            }

            if (address == 0)
            {
                return 2;
            }
            addres = address;
            this.ptrData = IntPtr.Zero;
            try
            {
                this.ptrData = new IntPtr((long)address);
            }
            catch (Exception)
            {
                return 2;
            }
            if (this.ptrData == IntPtr.Zero)
            {
                return 2;
            }
            data = new SectionFaultInfo(this.ptrData, false);
            paramDlg = new ParamChange(App, data);

            paramDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(paramDlg_FormClosed);
            paramDlg.Shown += new EventHandler(paramDlg_Shown);
            paramDlg.DoTypeChange += new ParamChange.OnMsg(paramDlg_DoTypeChange);
            paramDlg.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl1_SelectedPageChanged);
            paramDlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Form tmp = this.control.ParentForm;
            
            if (tmp!=null)
            {
                System.Drawing.Point p1 = this.control.PointToScreen(new System.Drawing.Point(0, 0));
                paramDlg.Location = new System.Drawing.Point(p1.X, p1.Y);
            }
            paramDlg.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
            if (paramDlg.ShowFLine)
            {
                GMRunTime.SetFSetVisiable(App, ActiveLayer, null, false, true);
            }
            this.CatchFURL = paramDlg.FaultURL;
            return 1;
        }

        /// <summary>
        /// Keeps the dialog's doType and forwards the change to subscribers.
        /// </summary>
        void paramDlg_DoTypeChange(object sender, EventArgs e)
        {
            this.CatchType = paramDlg.doType;
            if (this.DoTypeChange != null)
            {
                this.DoTypeChange(sender, e);
            }
        }
        void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (this.paramDlg == null)
            {
                this.CatchType = -1;
            }
            // The tab index selects how picks are handled, and the fault URL may differ per tab.
            this.CatchType = paramDlg.xtraTabControl1.SelectedTabPageIndex;
            this.CatchFURL = paramDlg.FaultURL;
        }
        /// <summary>
        /// The following methods forward picks and queries to the open parameter dialog and return
        /// false, -1, an empty list or null while no dialog exists.
        /// </summary>
        public bool AddFault(List<uint> oids)
        {
            if (this.paramDlg != null)
            {
                return this.paramDlg.AddFault(oids); 
            }
            return false;
        }
        public bool DelFault(int oid)
        {
            if (this.paramDlg != null)
            {
                return this.paramDlg.DelFault(oid); 
            }
            return false;
        }
        /// <summary>
        /// Needs exactly two ids; tab 0 adds a connection, tab 1 an interlayer connection, any
        /// other tab nothing.
        /// </summary>
        public bool AddConnectionToDialog(List<uint> con)
        {
            if (con == null)
            {
                return false;
            }
            if (con.Count != 2)
            {
                return false;
            }
            if (this.paramDlg == null)
            {
                return false;
            }
            if (this.paramDlg.xtraTabControl1.SelectedTabPageIndex == 0)
            {
                return this.paramDlg.AddConnection(con); 
            }
            else if (this.paramDlg.xtraTabControl1.SelectedTabPageIndex == 1)
            {
                return this.paramDlg.AddInterLayerConnection(con); 
            }
            return false;
        }
        public SFeatureCls GetFaultSfcls()
        {
            if (this.paramDlg != null)
            {
                return this.paramDlg.FaultSfcls;
            }
            return null;
        }
        public bool isFID(int oid)
        {
            if (this.paramDlg != null)
            {
                return this.paramDlg.IsFID(oid);
            }
            return false;
        }

        public Int64 GetFaultList(Int64 oid)
        {
            Int64 retID = -1;
            if (this.paramDlg != null)
            {
                retID = this.paramDlg.GetFOids(oid); 
            }
            return retID;
        }

        public List<Int64> GetFs(Int64 index)
        {
            List<Int64> ss = new List<long>();

            if (this.paramDlg != null)
            {
                ss = this.paramDlg.GetFIndexs(index); 
            }
            return ss;
        }
        public bool isInterSin(int oid)
        {
            if (this.paramDlg != null)
            {
                return this.paramDlg.IsInterSufIn(oid);
            }
            return false;
        }
        /// <summary>
        /// 显示中间断层
        /// </summary>
        /// <param name="id"></param>
        public void ShowFSurface(int id)
        {
            if (this.paramDlg != null)
            {
                this.paramDlg.ShowfSurface(id);
            }
        }
        
        void paramDlg_Shown(object sender, EventArgs e)
        {
            // The first tab shown sets CatchType before any tab change.
            this.CatchType = paramDlg.xtraTabControl1.SelectedTabPageIndex;
        }
        private void RunMode()
        {
            if (Modeobj != null)
            {
                GMRunTime.SetFSetVisiable(App, ActiveLayer, null, true, true);

                long modRet = 0;
                if (modRet <= 0)
                {
                    Modeobj.Dispose();
                    Modeobj = null;
                    System.Windows.Forms.MessageBox.Show("建模失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                    this.ResultSfclsClose(true);
                }
                else
                {
                    Modeobj.Dispose();
                    Modeobj = null;
                    if (data != null)
                    {
                        data.DetachData();
                        data.Dispose();
                        data = null;
                    }
                    AppendToShow();
                    currModelingIndex++;
                    if (crackSfclsMode == null)
                    {
                        crackSfclsMode = new SFeatureCls();
                    }

                    if (crackSfclsMode.HasOpen())
                    {
                        if (currModelingIndex < NeedModeIDs.Count)
                        {
                            doUntilcellMode(crackSfclsMode,NeedModeIDs[currModelingIndex]); 
                        }
                    }
                    else
                    {
                        crackSfclsMode.Open(crackURL);
                        if (currModelingIndex < NeedModeIDs.Count)
                        {
                            doUntilcellMode(crackSfclsMode,NeedModeIDs[currModelingIndex]); 
                        }
                    }
                    hasModeNum++;
                    if (hasModeNum == NeedModeIDs.Count)
                    {
                        ResultSfclsClose(false);
                    }
                }
                return;
            }
        }
        /// <summary>
        /// Closes the classes used in modelling. The surface and line classes are also removed from
        /// their database when removeSurface or removeLine is set, meaning they were not given by
        /// the user.
        /// </summary>
        private void ResultSfclsClose(bool remove =false)
        {

            DataBase db = null;
            int id = 0;
            bool ret = false;
            if (crackSfclsMode != null)
            {
                crackSfclsMode.Close();
            }
            if (userSfcls != null)
            {
                userSfcls.Close();
            }
            if (userFaultSfcls != null)
            {
                userFaultSfcls.Close();
            }
            if (saveEntitySfcls != null)
            {
                ret = saveEntitySfcls.Close();
            }
            if (saveSurfaceSfcls != null)
            {
                if (this.removeSurface)
                {
                    // Database and class id are read before Close because Remove runs after the
                    // class is closed.
                    db = saveSurfaceSfcls.GDataBase;
                    id = saveSurfaceSfcls.ClsID;
                }
                ret = saveSurfaceSfcls.Close();
                if (this.removeSurface)
                {
                    ret = RalteTec.GeoDataBase.SFeatureCls.Remove(db, id);
                }
            }
            if (saveLineSfcls != null)
            {
                if (this.removeLine)
                {
                    db = saveLineSfcls.GDataBase;
                    id = saveLineSfcls.ClsID;
                }
                ret = saveLineSfcls.Close();
                if (this.removeLine)
                {
                    ret = RalteTec.GeoDataBase.SFeatureCls.Remove(db, id);
                }
            }
        }

        /// <summary>
        /// Continues modelling after the parameter dialog closes. Abort, Cancel, No or None, which
        /// includes a close that leaves DialogResult at None, stop and drop the model. Otherwise
        /// the edited fault data goes back to the model and assistant lines are built; then the cut
        /// dialog opens or the lines are shown.
        /// </summary>
        void paramDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            GMRunTime.SetFSetVisiable(App, ActiveLayer, null, true, true);
            abort = false;
            if (paramDlg.DialogResult == System.Windows.Forms.DialogResult.Abort
                || paramDlg.DialogResult == System.Windows.Forms.DialogResult.Cancel
                || paramDlg.DialogResult == System.Windows.Forms.DialogResult.No
                || paramDlg.DialogResult == System.Windows.Forms.DialogResult.None
                )
            {
                abort = true;
                Modeobj.Dispose();
                Modeobj = null;
                App.StateManager.OnStateChanged(null, null);
                return;
            }
            if (Modeobj!=null)
            {
                long ret = 0;
                //开始构建建模数据
                /*****************开启进度条************************/
                if (waitDialog == null)
                {
                    waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
                }
                if (waitDialog != null)
                {
                    RalteTec.PlugUtility.XProgress.SetProgress(
                        waitDialog, "构建地层辅助线", "进行中，请耐心等待...", 1, 2,false);
                }
                /***闭开启进度条**********************************/
                Modeobj.SetSecFaultInfo(ref data);
                ret = Modeobj.CreateAssistLinMode(saveLineSfcls);
                /******************开启进度条************************/
                if (waitDialog != null)
                {
                    RalteTec.PlugUtility.XProgress.SetProgress(
                        waitDialog, "构建地层辅助线", "进行中，请耐心等待...", 2, 2,false);
                    waitDialog.close();
                    waitDialog = null;
                }
                /***闭开启进度条**********************************/
                DeleteZKModeLayer();//每次构建单元格模型之前都要移除钻孔模型

                string zkModUrl = Modeobj.GetBoreHoleMdlUrl();
                this.zkModePathStr = zkModUrl;
                if (zkModUrl != null)
                {
                    if (zkModUrl != "")
                    {
                        int lid = 0;
                        SFeatureCls fcls = new SFeatureCls();
                        if (fcls.Open(zkModUrl))
                        {
                            lid = fcls.ClsID;
                        }
                        GMRunTime.AddModel(App, fcls.URL, true);
                        fcls.Close();
                        fcls.Dispose();
                        fcls = null;
                    }
                }

                if (data != null)
                {
                    data.DetachData();
                    data.Dispose();
                    data = null;
                }

                // When cutting is needed the cut dialog continues the flow and nothing is shown
                // here.
                if (Modeobj.GetCutLinInfo(ref dataCharge) == 1)
                {
                    this.DlgChargeNeedCut(this.dataCharge);
                    return;
                }
                if (ret == 0)
                {
                    System.Windows.Forms.MessageBox.Show("构建的辅助线存在错误！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                
                string url = Modeobj.GetAssistLineUrl();
                UpdateScene(null, url, true);
            }
        }
        void DummSection_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (this.mapCtrl != null)
            {
                if (this.mapCtrl.ActiveMap != null)
                {
                    this.mapCtrl.ActiveMap.Remove(this.vLayerLeft);
                    this.mapCtrl.ActiveMap.Remove(this.vLayerRight);
                    this.mapCtrl.ActiveMap.Remove(this.vLayerSectionReg);
                    this.mapCtrl.TryRefresh();
                }
            }
        }

        /// <summary>
        /// Derives the output class names from pmName when the form loads.
        /// </summary>
        void DummSection_Load(object sender, EventArgs e)
        {
            this.pmLine = this.pmName + "_地层线";
            this.pmReg = this.pmName + "_地层区";
            this.pmZkCenter = this.pmName + "_轨迹线";

        }
        /// <summary>
        /// Calls the section layer's visibility with an empty list and both flags true; cancel,
        /// form closing and clearing the current-cell box all use it.
        /// </summary>
        private void radioButtonShowPm_Click(object sender, EventArgs e)
        {
            List<long> mList = new List<long>();
            GMRunTime.SetFSetVisiable(App, ActiveLayer, mList, true, true);
        }

        /// <summary>
        /// Cancel: runs the visibility call, removes the three map layers, closes the form and then
        /// raises onEnd.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.radioButtonShowPm_Click(sender, e);
            this.mapCtrl.ActiveMap.Remove(this.vLayerLeft);
            this.mapCtrl.ActiveMap.Remove(this.vLayerRight);
            this.mapCtrl.ActiveMap.Remove(this.vLayerSectionReg);
            this.mapCtrl.TryRefresh();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            if (this.onEnd != null)
            {
                this.onEnd(sender, e);
            }
        }

        /// <summary>
        /// Interactive pick disables both slider groups. Only when StartPickUp has a subscriber is
        /// the preview removed (checked) or redrawn (cleared) before the event is raised.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBox1.Enabled = !this.checkEdit1.Checked;
            this.groupBox2.Enabled = !this.checkEdit1.Checked;
            if (this.StartPickUp != null)
            {
                if (this.checkEdit1.Checked)
                {
                    if (grapah3d != null)
                    {
                        control.DeleteGraphics(this.grapah3d);
                        grapah3d = null;
                    }
                }
                else
                {
                    this.UpdateSurface();
                }
                this.StartPickUp((object)this.checkEdit1.Checked, e);
            }
        }

        private void DummSection_FormClosing(object sender, FormClosingEventArgs e)
        {
            radioButtonShowPm_Click(sender, e);
        }

        /// <summary>
        /// Removes the virtual-section layers from the active 2D map: the region layer (after
        /// leaving Editing for ReadOnly), the line layer, and the first layers named "临时虚拟剖面1" and
        /// "临时虚拟剖面2" whose URL contains "虚拟剖面", whose data is closed first.
        /// </summary>
        private void RemoveMapControlLayer()
        {

            if (mapCtrl == null)
            {
                return;
            }
            if (mapCtrl.ActiveMap == null)
            {
                return;
            }
            long count = mapCtrl.ActiveMap.LayerCount;
            MapLayer delLaryer1 = null;
            MapLayer delLaryer2 = null;
            MapLayer delLaryer3 = null;
            MapLayer delLaryer4 = null;
            for (int i = 0; i < count; i++)
            {
                MapLayer tmp = mapCtrl.ActiveMap.get_Layer(i);
                if (tmp.Name == "虚拟剖面_地层区")
                {
                    // The region layer leaves Editing and the state change is raised before
                    // removal.
                    tmp.State = RalteTec.GeoMap.LayerState.ReadOnly;
                    App.StateManager.OnStateChanged(null, null);
                    delLaryer3 = tmp;
                }

                if (tmp.Name == "虚拟剖面_地层线")
                {
                    delLaryer4 = tmp;
                }

                if (tmp.URL.Contains("虚拟剖面"))
                {
                    if (tmp.Name == "临时虚拟剖面1")
                    {
                        SFeatureCls tmpCls = tmp.GetData() as SFeatureCls;
                        if (tmpCls != null)
                        {
                            bool ret = tmpCls.Close();
                        }

                        if (delLaryer1 == null)
                        {
                            delLaryer1 = tmp;
                        }
                    }
                    if (tmp.Name == "临时虚拟剖面2")
                    {
                        SFeatureCls tmpCls = tmp.GetData() as SFeatureCls;
                        if (tmpCls != null)
                        {
                            bool ret = tmpCls.Close();
                        }

                        if (delLaryer2 == null)
                        {
                            delLaryer2 = tmp;
                        }
                    }
                    count = mapCtrl.ActiveMap.LayerCount;
                }
            }
            // Removal happens after the loop so the indices stay valid while iterating.
            mapCtrl.ActiveMap.Remove(delLaryer1);
            mapCtrl.ActiveMap.Remove(delLaryer2);
            mapCtrl.ActiveMap.Remove(delLaryer3);
            mapCtrl.ActiveMap.Remove(delLaryer4);
            mapCtrl.TryRefresh();
        }
        /// <summary>
        /// Removes the virtual-section classes from the section's database: the named temporary
        /// classes, then every feature class of dataset "虚拟剖面" and the dataset itself.
        /// </summary>
        private void RemoveDummySectionDS()
        {
            if (this.Section3DFcls == null)
            {
                return;
            }
            DataBase gdb = this.Section3DFcls.GDataBase;
            if (gdb == null)
            {
                return;
            }
            bool ret = false;
            int index9 = ComFunClass.FindID(gdb, "临时虚拟剖面1");
            if (index9 >= 1)
            {
                ret = SFeatureCls.Remove(gdb, index9);
            }
            int index5 = ComFunClass.FindID(gdb, "临时虚拟剖面2");
            if (index5 >= 1)
            {
                ret = SFeatureCls.Remove(gdb, index5);
            }
            int index4 = ComFunClass.FindID(gdb, "虚拟_临时剖面3");
            if (index4 >= 1)
            {
                ret = SFeatureCls.Remove(gdb, index4);
            }
            int index2 = ComFunClass.GetDSID(gdb, "虚拟剖面");
            if (index2 <= 0)
            {
                return;
            }
            List<int> nameList = gdb.GetXclses(XClsType.xcls_SF, index2);
            for (int i = 0; i < nameList.Count; i++)
            {
                ret = SFeatureCls.Remove(gdb, nameList[i]);
            }
            gdb.RemoveFds(index2);
        }

        /// <summary>
        /// Returns the list position of the layer with this URL in the displayed scene, not its
        /// render index; -1 when missing or without a control.
        /// </summary>
        public int GetURLIndex(String url)
        {
            if (control == null)
            {
                return -1;
            }
            Scene scene = control.GetScene(0);//一定要获取到正在显示的场景，这里如果用Mscene2会导致重新加载一遍该图层！
            int index = -1;
            if (scene != null)
            {
                long count = scene.LayerCount;
                G3DLayer tmp = null;
                String tmpStr;
                String _url = url.ToLower();
                for (int i = 0; i < count; i++)
                {
                    tmp = scene.GetLayer(i);
                    if (tmp == null)
                    {
                        continue;
                    }
                    tmpStr = tmp.URL.ToLower();
                    if (String.Compare(tmpStr, _url) == 0)//不区分大小写
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Applies the section's display scale to the model layer with this URL in the displayed
        /// scene and refreshes it; other layer types are only refreshed.
        /// </summary>
        private void SetScale(string layerUrl,Dot3D s)
        {
            if ( control == null)
            {
                return;
            }
            Scene scene = control.GetScene(0);
            int index = -1;
            if (scene != null)
            {
                long count = scene.LayerCount;
                G3DLayer tmp = null;
                String tmpStr;
                String _url = layerUrl.ToLower();
                bool find = false;
                for (int i = 0; i < count; i++)
                {
                    tmp = scene.GetLayer(i);
                    if (tmp == null)
                    {
                        continue;
                    }
                    tmpStr = tmp.URL.ToLower();
                    if (String.Compare(tmpStr, _url) == 0)//不区分大小写
                    {
                        find = true;
                        index = tmp.GetLayerRenderIndex();
                        break;
                    }
                }
                if (find)
                {
                    ModelLayer tmpModeLayer = tmp as ModelLayer;
                    if (tmpModeLayer != null)
                    {
                        tmpModeLayer.SetScale(scale);
                    }

                    control.UpdateScene(scene, index, LayerOperType.LOPER_REFRESH);
                }
            }
            return;
        }
        /// <summary>
        /// Releases modelling outputs. Open surface and body classes are closed and dropped; with a
        /// scene present, temporary assistant line models and recorded surface models are deleted
        /// and removed from Modeobj. Does nothing without Modeobj, so it must run before the model
        /// is disposed.
        /// </summary>
        private void DeleteModeSfclsLayer()
        {
            if (Modeobj == null || control == null)
            {
                return;
            }
    
            if (saveSurfaceSfcls != null)
            {
                if (saveSurfaceSfcls.HasOpen())
                {
                    bool ret = saveSurfaceSfcls.Close();
                    saveSurfaceSfcls.Dispose();
                    saveSurfaceSfcls = null;
                }
            }
            
            if (saveEntitySfcls != null)
            {
                if (saveEntitySfcls.HasOpen())
                {
                    saveEntitySfcls.Close();
                    saveEntitySfcls.Dispose();
                    saveEntitySfcls = null;
                }
            }
            if (this.control.GetSceneNum() <= 0)
            {
                return;
            }

             String url;
             String tmpURL;
            if (removeLine)
            {
                // The line recorded when the cut dialog closed is preferred; the model's current
                // line URL is the fallback.
                url = assResultLine;
                if (url == "")
                {
                    url = Modeobj.GetAssistLineUrl();
                }
                GMRunTime.DeleteModel(App, url);
                Modeobj.RemoveURLSfcls(url);
                if (lineStrList !=  null)
                {
                    for (int i = 0; i < lineStrList.Count;i++ )
                    {
                        // Compared without case because the list holds lower-cased URLs; the
                        // current line was removed just above.
                        if (String.Compare(url, lineStrList[i], true) == 0)
                        {
                            continue;
                        }
                        Modeobj.RemoveURLSfcls(lineStrList[i]);
                    }
                }
            }

            if (removeSurface)
            {

                tmpURL = assResultSurface;
                if (surfacesStrList != null)
                {
                    for (int i = 0; i < surfacesStrList.Count; i++)
                    {
                        GMRunTime.DeleteModel(App, surfacesStrList[i]);
                        Modeobj.RemoveURLSfcls(surfacesStrList[i]);

                    }
                }

            }


        }
        /// <summary>
        /// Removes the borehole model at zkModePathStr from the application and from Modeobj, then
        /// removes its class from the database.
        /// </summary>
        private void DeleteZKModeLayer()
        {
            if (this.zkModePathStr == "")
            {
                return;
            }
            if (control != null)
            {
                GMRunTime.DeleteModel(App, this.zkModePathStr);
                if (Modeobj != null)
                {
                    Modeobj.RemoveURLSfcls(this.zkModePathStr);
                }
            }
            SFeatureCls cls = new SFeatureCls();
            DataBase gdb = null;
            int dsid = 0;
            if (cls.Open(this.zkModePathStr))
            {
                gdb = cls.GDataBase;
                dsid = cls.ClsID;
                cls.Close();
                cls.Dispose();
                cls = null;
            }
            bool ret = SFeatureCls.Remove(gdb, dsid);
        }

        public int createLine()
        {
            return 1;
        }
        /// <summary>
        /// Builds stratum surfaces from the current model into a user-chosen class, or a temporary
        /// one when none is given. Results of 0 or more are shown and their URL recorded; 0 also
        /// shows an error message. Returns -1 on cancel, else 1.
        /// </summary>
        public int createSurface()
        {
            if (Modeobj != null)
            {
                CreateSurfaceForm dlg = CreateSurfaceForm.GetSingleDlg();
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return -1;
                }
                if (dlg.URL != "")
                {
                    saveSurfaceSfcls = new SFeatureCls();
                    // Creation at the chosen URL is tried first; if it fails the existing class is
                    // opened and cleared, and if that fails too, no target is used.
                    if (saveSurfaceSfcls.Create(dlg.URL, GeomType.geoAnySurface) <= 0)
                    {
                        if (saveSurfaceSfcls.Open(dlg.URL))
                        {
                            saveSurfaceSfcls.Clear();
                        }
                        else
                        {
                            saveSurfaceSfcls = null;
                        }
                    }
                }
                if (saveSurfaceSfcls != null)
                {
                    removeSurface = false;
                }
                else
                {
                    removeSurface = true;
                }
                /******************开启进度条************************/
                if (waitDialog == null)
                {
                    waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
                }
                if (waitDialog != null)
                {
                    RalteTec.PlugUtility.XProgress.SetProgress(
                        waitDialog, "构建地层辅助面", "进行中，请耐心等待...", 1, 2, false);
                }
                /***闭开启进度条**********************************/
                long ret = Modeobj.CreateSurfaceMode(saveSurfaceSfcls,dlg.smooth,dlg.subDiv);
                /******************开启进度条************************/
                if (waitDialog != null)
                {
                    RalteTec.PlugUtility.XProgress.SetProgress(
                        waitDialog, "构建地层辅助面", "进行中，请耐心等待...", 2, 2, false);
                    waitDialog.close();
                    waitDialog = null;
                }
                /***闭开启进度条**********************************/
                if (ret >=0)
                {
                    String url = Modeobj.GetStratSurfaceUrl();
                    assResultSurface = url;
                    if (url != null)
                    {
                        UpdateScene(null, url, true);
                    }
                    if (surfacesStrList == null)
                    {
                        surfacesStrList = new List<string>();
                    }
                    // url is recorded only when GetStratSurfaceUrl returned one.
                    string tmp = url != null ? url.ToLower() : null;
                    if (tmp != null && !surfacesStrList.Contains(tmp))
                    {
                        surfacesStrList.Add(tmp);
                    }
                }
                if (ret == 0)
                {
                    System.Windows.Forms.MessageBox.Show("构建的辅助面存在错误！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            return 1;
        }
        /// <summary>
        /// Builds stratum bodies from the model's surfaces into a chosen class. Returns 0 with no
        /// section, no surface URL, a cancelled dialog or a failed open, -5 with an empty target
        /// URL, -8 when no target class exists, else 1.
        /// </summary>
        public int createEntity()
        {
            if (this.Section3DFcls == null)
            {
                return 0;
            }
            //将辅助面数据和控制体数据合并，得到最终的建模数据
            if (Modeobj != null)
            {
                String surUrl = Modeobj.GetStratSurfaceUrl();
                if (surUrl == null)
                {
                    return 0;
                }
                UserSurfaceSfcls dlg = new UserSurfaceSfcls(surUrl);
                // The previous body class prefills the dialog and is closed so it can be reopened
                // or replaced.
                if (this.saveEntitySfcls != null)
                {
                    dlg.URL = this.saveEntitySfcls.URL;
                    this.saveEntitySfcls.Close();
                    this.saveEntitySfcls.Dispose();
                    this.saveEntitySfcls = null;
                }
                String selectUrl = "";
                int addType = 0;
                

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    selectUrl = dlg.CtrlURL;
                    addType = dlg.AddType;
                    // Type 1 replaces the surface features with those of the chosen control class.
                    if (addType == 1)
                    {
                        SFeatureCls fcls1 = new SFeatureCls();
                        SFeatureCls fcls2 = new SFeatureCls();
                        if (fcls1.Open(surUrl) && fcls2.Open(selectUrl))
                        {
                            this.DealTwoSfcls(ref fcls1, fcls2, addType);
                            fcls1.Close();
                            fcls2.Close();
                            fcls1.Dispose();
                            fcls2.Dispose();
                        }
                    }
                    // An extra class, when given, is appended to the surfaces.
                    if (dlg.AddURL != "")
                    {

                        SFeatureCls fcls1 = new SFeatureCls();
                        SFeatureCls fcls2 = new SFeatureCls();
                        if (fcls1.Open(surUrl) && fcls2.Open(dlg.AddURL))
                        {
                            this.DealTwoSfcls(ref fcls1, fcls2, 0);
                            fcls1.Close();
                            fcls2.Close();
                            fcls1.Dispose();
                            fcls2.Dispose();
                        }
                    }



                    if (this.saveEntitySfcls == null)
                    {
                        String url = dlg.URL;
                        if (url == "")
                        {
                            return -5;
                        }
                        String dsName = ComFunClass.GetDSName(url);
                        String name = ComFunClass.GetName(url);
                        DataBase gdb = null;
                        string path = ComFunClass.GetGDBPath(url);
                        // The database named by the URL is opened, falling back to the section's
                        // database.
                        gdb = DataBase.OpenByURL(path);
                        if (gdb == null)
                        {
                            gdb = this.Section3DFcls.GDataBase;   
                        }

                        List<long> sfclsIDs = new List<long>();
                        Fields flds = this.Section3DFcls.Fields;
                        int clsID = ComFunClass.FindID(gdb, name);
                        int dsID = ComFunClass.GetDSID(gdb, dsName);
                        long tmpRet = 0;
                        if (clsID <= 0)
                        {
                            // Without a dataset name the class is created at database level;
                            // otherwise the dataset is found or created with the body class only.
                            if (dsName == "")
                            {
                                this.saveEntitySfcls = new SFeatureCls(gdb);
                                this.saveEntitySfcls.Create(name, GeomType.geoAnyBody, 0, 1, flds);
                            }
                            else
                            {
                                tmpRet = CreateResult2(gdb, flds, dsName, name, false, true, ref sfclsIDs);
                                if (tmpRet >= 1)
                                {
                                    this.saveEntitySfcls = new SFeatureCls(gdb);
                                    if (this.saveEntitySfcls.Open((int)sfclsIDs[0], (int)tmpRet))
                                    {
                                        if (clearSfcls)
                                        {                                           
                                            this.saveEntitySfcls.Clear();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //打开已有的数据
                            this.saveEntitySfcls = new SFeatureCls(gdb);
                            // Dataset id 0 is mapped to 1 before opening an existing class.
                            if (dsID == 0)
                            {
                                dsID = 1;
                            }
                            if (!this.saveEntitySfcls.Open(clsID, dsID))
                            {
                                return 0;
                            }
                        }
                    }
                    // Clearing the body class also refreshes its layer so old bodies disappear
                    // from the scene.
                    if (dlg.clearEnity)
                    {
                        if (this.saveEntitySfcls != null)
                        {
                            if (this.saveEntitySfcls.HasOpen())
                            {
                                this.saveEntitySfcls.Clear();
                            }
                            UpdateScene(null, this.saveEntitySfcls.URL, false);
                        }
                    }
                    String refreshUrl = Modeobj.GetStratSurfaceUrl();
                    if (refreshUrl != null)
                    {
                        UpdateScene(null, refreshUrl, false);
                    }
                }else{
                    return 0;
                }



                if (this.saveEntitySfcls == null)
                {
                    System.Windows.Forms.MessageBox.Show("创建保存结果数据失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return -8;
                }
                /******************开启进度条************************/
                if (waitDialog == null)
                {
                    waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
                }
                if (waitDialog != null)
                {
                    RalteTec.PlugUtility.XProgress.SetProgress(
                        waitDialog, "构建地层体", "进行中，请耐心等待...", 1, 2, false);
                }
                                                                   
                /***闭开启进度条**********************************/
                long ret = Modeobj.CreateEntityMode(saveEntitySfcls);
                /******************开启进度条************************/
                if (waitDialog != null)
                {
                    RalteTec.PlugUtility.XProgress.SetProgress(
                        waitDialog, "构建地层体", "进行中，请耐心等待...", 2, 2, false);
                    waitDialog.close();
                    waitDialog = null;
                }
                /***闭开启进度条**********************************/
                if (ret >= 0)
                {
                    if (this.saveEntitySfcls.HasOpen())
                    {
                        UpdateScene(null, this.saveEntitySfcls.URL, true);
                        if (entitysStrList == null)
                        {
                            entitysStrList = new List<string>();
                        }
                        string tmp = this.saveEntitySfcls.URL.ToLower();
                        if (!entitysStrList.Contains(tmp))
                        {
                            entitysStrList.Add(tmp);
                        }
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// True when a model exists, i.e. assistant lines have been started.
        /// </summary>
        public bool hasCreateLine()
        {
            if (Modeobj == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checked shows only the current cell; cleared raises onHightShow and runs the shared
        /// visibility call.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                ShowCurrUntilCell(currID);
            }
            else
            {
                if (this.onHightShow != null)
                {
                    this.onHightShow(sender, e);
                }
                this.radioButtonShowPm_Click(sender, e);
            }
        }

        void Test()
        {
            Modeobj = new GeoSecGridModel();
            Modeobj.SetDataSourceParam(Section3DFcls, fildName);
         
            Modeobj.InitParam();
            Modeobj.CreateAssistLinMode(saveLineSfcls);
            Modeobj.CreateSurfaceMode(saveSurfaceSfcls,false,0);
            Modeobj.CreateEntityMode(saveEntitySfcls);
        }

        /// <summary>
        /// Releases the form's resources. DeleteModeSfclsLayer must run before Modeobj is disposed,
        /// because it returns at once without a model; the borehole model is removed last, after
        /// the model is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (grapah3d != null && control!=null)
            {
                control.DeleteGraphics(this.grapah3d);
            }
            FreeTemPickSfcls();
            DeleteModeSfclsLayer();
            if (Modeobj != null)
            {
                Modeobj.Dispose();
                Modeobj = null;
            }
            this.ResultSfclsClose();
            this.DeleteZKModeLayer();
            base.Dispose(disposing);
        }
    }
}
