/*
 * Turns the boundaries of 3D surfaces into a new line feature class. CSurfBnd_toLine_Cmd is the
 * menu command: OnCreate subscribes to application state changes, so the command is enabled only
 * while an active surface layer exists, and OnClick builds a CSurfBndToLineCls and at once calls
 * SurfBoundToLines. That method checks the active layer, finds a free class name, asks for output
 * settings through SurBoundToLinParamSet and creates left and right neighbourhood text fields. It
 * then passes the source and new classes to CGMdlingInsertPnts_.G3DGetBoundLines. On success it
 * can add the result to the scene, scaled like the source layer, and it closes the new class in
 * either case.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.Edit3D.History;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;


namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 面边界转线命令
    /// </summary>
    public class CSurfBnd_toLine_Cmd : ICommand
    {
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Properties.Resources.Png_SurfaceToLineCls; } //图片
        }

        public string Caption
        {
            get { return "面边界转线"; } //控件标题
        }

        public string Category
        {
            get { return "编辑工具"; } //所在目录
        }

        public bool Checked
        {
            // The command is never shown as checked, and Enabled stays true; its real availability
            // is switched through PluginEnable in the state handler.
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; } //控件的正常状态
        }

        public string Message
        {
            get { return ""; } //鼠标经过时状态条的描述
        }

        public string Name
        {
            get { return "面边界转线"; } //控件名称
        }

        public void OnClick()
        {
            if (App == null)
                return;

            // A new tool object is created on every click and replaces the previous reference; its
            // constructor already makes it the active tool before SurfBoundToLines runs.
            CActionObj = new CSurfBndToLineCls(App);

            CActionObj.SurfBoundToLines();
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook == null)
                return;
            this.App = hook;

            // The handler is subscribed only when a non-null hook is given, so from then on the
            // enable state follows StateManager changes.
            this.App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        public string Tooltip
        {
            get { return "面边界转线"; } //鼠标经过控件给出的提示
        }

        #endregion

        /// <summary>
        /// On every application state change, enable this command only while an active 3D surface
        /// layer can be found; otherwise grey it out.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The scene control and active layer are looked up again on every state change rather
            // than cached.
            SceneControl CScene = (SceneControl)(RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, G3DMappingBase.CtrlType.GMW_SCENECTRL));

            GMSimpleLayer CurSLayer = ActiveLayerMng.CreateSingleton(CScene).GetActiveLayer(App, GeomType.eGeoSurface, true);

            if (null == CurSLayer)
            {
                App.PluginContainer.PluginEnable(this, false);
                return;
            }

            App.PluginContainer.PluginEnable(this, true);
        }
        private RalteTec.PluginEngine.IApplication App;
        CSurfBndToLineCls CActionObj;
    }//end of CSurfBnd_toLine_Cmd


    public class CSurfBndToLineCls : BasTool
    {
        private RalteTec.PluginEngine.IApplication App;//应用接口
        private RalteTec.Scene3D.SceneControl Ctrl;//球面控件
        private PluginEngine.IStatic OperStatic = null; //3维操作状态条

        /// <summary>
        /// 构造函数
        /// 获取GeoScene控件
        /// </summary>
        /// <param name="hook"></param>
        public CSurfBndToLineCls(RalteTec.PluginEngine.IApplication hook)
        {
            App = hook;

            // Unlike the pick-driven tools, this one registers no mouse or pick handlers; all the
            // work happens in SurfBoundToLines, which the command calls right after construction.
            Ctrl = (SceneControl)RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, G3DMappingBase.CtrlType.GMW_SCENECTRL);
            if (Ctrl != null)
            {
                this.Ctrl.SetActiveTool(this);
                this.Start();
            }

            //设置窗体状态条
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "面边界转线");
            }
        }

        /////////////////////////////////////////////////////////////////////
        //启动
        public override void Start()
        {

            base.Start();
        }

        //停止
        public override void Stop()
        {
            if (OperStatic != null)
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            base.Stop();
        }

        #region 用户交互

        #region 获取用户输入的文件名、文件路径以及需要的数据
        /// <summary>
        /// 设置属性字段
        /// </summary>
        /// <param name="fields">Fields</param>
        public void CreateFieldByName(ref Fields fields)
        {
            int nIndex = 0;
            Field fdItem = new Field();

            //设置左邻域字段
            fdItem.Editable = 1;
            // One Field object is configured once and appended twice; only FieldName changes
            // between the appends, so both fields share the character type, the length of 255 and
            // the other settings. It is disposed after both appends.
            fdItem.MskLength = 255;
            fdItem.PointLength = 0;
            fdItem.PtcPosition = -1;
            fdItem.PtFlag = true; //需要- appenddata
            fdItem.FieldType = FieldType.eFtCharType;
            fdItem.FieldName = SurBoundLinFld.strLeftFldName;
            nIndex = fields.AppendField(fdItem);

            //设置右邻域字段
            fdItem.FieldName = SurBoundLinFld.strRightFldName;
            nIndex = fields.AppendField(fdItem);

            fdItem.Dispose();
            fdItem = null;
        }
        #endregion

        /// <summary>
        /// 面边界转线
        /// </summary>
        public void SurfBoundToLines()
        {
            // Each check below shows a message box and returns before anything is created: no
            // active surface layer, an active layer with no 3D layer, or a layer whose data is not
            // an SFeatureCls.
            GMSimpleLayer CurSLayer = ActiveLayerMng.CreateSingleton(Ctrl).GetActiveLayer(App, GeomType.eGeoSurface, false);
            if (null == CurSLayer)
            {
                MessageBox.Show("请将三维面图层设置为当前编辑！", "提示");
                return;
            }
            if (null == CurSLayer.m_g3dLayer)
            {
                MessageBox.Show("当前编辑图层不是三维面数据！", "提示");
                return;
            }
            var CurModelLayer = CurSLayer.m_g3dLayer as ModelLayer;
            Dot3D CurScale = null;
            // CurScale stays null when the 3D layer is not a ModelLayer, and the result is then
            // displayed at unit scale.
            if (CurModelLayer != null)
            {
                CurScale = CurModelLayer.GetScale();
            }

            SFeatureCls CurFeaCls = CurSLayer.m_g3dLayer.GetData() as SFeatureCls;
            if (CurFeaCls == null)
            {
                MessageBox.Show("当前编辑图层未加载数据，请加载三维面数据！", "提示");
                return;
            }

            #region 从当前编辑的三维面获取栅格模型的属性字段，并创建参数传递结构
            Fields OldFlds = null;
            List<string> VecPreFldName = null;
            OldFlds = CurFeaCls.Fields;          
            // Only the field names are kept, to pass to the parameter dialog; OldFlds is then
            // cleared, so it stays null unless new fields are created below.
            if (OldFlds != null)
            {
                Field fld = null;
                VecPreFldName = new List<string>();
                for (int i = 0; i < OldFlds.Count; i++)
                {
                    fld = OldFlds[i];
                    VecPreFldName.Add(fld.FieldName);
                }
                OldFlds = null;                
            }

            string strLRnBndName = @"_边界线";
            string strNewDirName = "";
            string strNewClsName = "";
            string strSubName ="";
            DataBase pGDB = CurFeaCls.GDataBase;
            strNewDirName = CurFeaCls.URL + strLRnBndName;
            strNewClsName = CurFeaCls.ClsName + strLRnBndName;

            #region 获取合法要素类名
            
            // The probe has no upper bound: it tries suffix 0, 1, 2 and so on, and stops at the
            // first class name for which XClsIsExist returns below 1. For example, if the names
            // ending in 0 and 1 both exist, j becomes 2, and that same digit is appended to
            // strNewDirName, which becomes the path the dialog suggests.
            for (int j = 0; ; j++)
            {
                strSubName = strNewClsName + j.ToString();
                if (pGDB.XClsIsExist(XClsType.emXClsFeature, strSubName) < 1)
                {
                    strNewDirName += j.ToString();
                    break;
                }
            }
            #endregion

            SurBoundToLinParamSet params_Form = new SurBoundToLinParamSet(ref VecPreFldName, strNewDirName);
            // Cancel, or any other result than OK, disposes the dialog and returns before a
            // feature class is created.
            if (params_Form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                params_Form.Dispose();
                params_Form = null;
                return;
            }

            SFeatureCls pNewFeaCls = new SFeatureCls();
            string strNewClsDir = "";
            string new_clsName = "";
            bool bIsShow = false;
            params_Form.GetData(out strNewClsDir, out new_clsName, out bIsShow); //获取面边界线要素类名
            params_Form.Dispose();
            params_Form = null;

            // The two neighbourhood fields are created only when the dialog returned a non-empty
            // class name; otherwise the new class is given null Fields.
            if (new_clsName.Length > 0)
            {
                OldFlds = new Fields();
                CreateFieldByName(ref OldFlds);
            }

            // The new class is opened at the directory chosen in the dialog and then given the
            // fields; the local Fields object is disposed right after the assignment.
            pNewFeaCls.Open(strNewClsDir);
            pNewFeaCls.Fields = OldFlds;
            if (OldFlds != null)
            {
                OldFlds.Dispose();
                OldFlds = null;
            }
            #endregion
            
            long lOperNum = 0;

            //执行提取面边界线操作
            lOperNum = CGMdlingInsertPnts_.G3DGetBoundLines(CurFeaCls, new_clsName, pNewFeaCls,
                SurBoundLinFld.strLeftFldName, SurBoundLinFld.strRightFldName);
            // The count returned by G3DGetBoundLines decides the outcome: any value above zero
            // counts as success, and zero or less as failure.
            if(lOperNum > 0)
            {
                if(bIsShow)
                {
                    // The result is shown with the source layer's X, Y and Z scale when that layer
                    // is a ModelLayer, and otherwise with 1.0 on each axis.
                    if(CurScale == null)
                    {
                        GMRunTime.AddCommonData(App, pNewFeaCls.URL, (short)3,true, CtrlType.GMW_SCENECTRL, 1.0, 1.0, 1.0);
                    }
                    else
                    {
                        GMRunTime.AddCommonData(App, pNewFeaCls.URL, (short)3, true, CtrlType.GMW_SCENECTRL,
                            CurScale.X, CurScale.Y, CurScale.Z);
                    }
                }
                MessageBox.Show("面边界转线成功！", "提示");
            }
            else
            {
                MessageBox.Show("面边界转线失败！", "提示");
            }
            // Reached after both success and failure, so once the new class has been opened it is
            // closed and disposed on every path.
            pNewFeaCls.Close();
            pNewFeaCls.Dispose();
            pNewFeaCls = null;
        }//end of SurfBoundToLines

        #endregion 用户交互

       
    }//end of CSurfBndToLineCls
 }//end of namespace RalteTec.G3DEditTools.Plugin
