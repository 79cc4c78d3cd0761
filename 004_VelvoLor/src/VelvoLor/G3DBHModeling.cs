/*
 * A single-instance dialog that collects the borehole data paths, a boundary (rectangle or
 * polygon), a radius, a side count, a model name and a target database. It then drives a GeoBHMode
 * instance to build a borehole model and add the result to the scene. SetPath or the open-file
 * handlers fill the path boxes and call UpdateData, which pushes the boundary and paths into
 * GeoBHMode, runs OnInit and lists the candidate holes. buttonOK_Click validates the input, passes
 * the style and the checked holes to GeoBHMode, and calls WorkProgram, which runs OnDO and adds
 * the new feature class to the scene. Progress reaches PorcessMSG through the static
 * GeoBHMode.Getmsg delegate and is shown in a wait dialog that buttonOK_Click closes afterwards.
 */
using DevExpress.XtraEditors;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DMapping.Com;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelvoLor
{
    public class G3DBHModeling : XtraForm
    {
        public IApplication App;//应用框体
        private GeoBHMode geoBHMode;//钻孔建模类
        private Geo_MapGlobeInfo mapGlobeinfo;//场景调度信息
        public Rect modeRect = null;//钻孔边界，矩形
        public Dots modeReg = null;//钻孔边界，多边形
        /// <summary>
        /// Boundary selector: 0 makes UpdateData use modeRect through OnSetRange, and 1 makes it
        /// use modeReg through OnSetReg.
        /// </summary>
        private Int16 modeType = 0;//钻孔边界类型
        /// <summary>
        /// Set by UpdateData only when both paths are non-empty; otherwise it keeps its previous
        /// value.
        /// </summary>
        public int nHoleCount = 0;//场景中已经存在的钻孔个数

        /// <summary>
        /// Replaced in buttonOK_Click by the database opened from textBoxSavePath; WorkProgram uses
        /// it to open the result feature class.
        /// </summary>
        public DataBase GDB = new DataBase();//数据库

        /// <summary>
        /// Created on the first progress message; lastPos holds the previous position so that each
        /// update passes only the increment.
        /// </summary>
        XProgress.WaitDialog waitDialog = null;
        private int lastPos = 0;
        /// <summary>
        /// True while WorkProgram runs; the Esc handler ignores the key during that time.
        /// </summary>
        private bool isRunning = false;

        private G3DBHModeling()
        {
            InitializeComponent();
            //实例化钻孔建模类
            this.geoBHMode = new GeoBHMode();
            //消息实例化，动态获取处理方法
            GeoBHMode.GetMSG getmsg = new GeoBHMode.GetMSG(PorcessMSG);
            //绑定消息
            GeoBHMode.Getmsg = null;
            GeoBHMode.Getmsg += getmsg;

            Control.CheckForIllegalCrossThreadCalls = false;

            //初始化数据
            textBoxHoleRadius.Text = "10";
            textBoxSideSeties.Text = "18";
            textBoxModelName.Text = "钻孔模型";
        }
        //单实例化钻孔建模窗体
        private static G3DBHModeling Singletion = null;
        /// <summary>
        /// Returns the existing instance when there is one. The hook is stored only on first
        /// creation, so later calls keep the first App.
        /// </summary>
        public static G3DBHModeling CreateObject(IApplication hook)
        {
            if (Singletion == null)
            {
                Singletion = new G3DBHModeling();
                Singletion.App = hook;
                return Singletion;
            }
            else
            {
                return Singletion;
            }
        }

        /// <summary>
        /// Rectangle boundary variant: it sets modeType 0, stores the rectangle, fills both path
        /// boxes and rebuilds the hole list.
        /// </summary>
        public void SetPath(Rect rect, string zkPath, string zkLaypath)
        {
            //设置边框一个外接矩形
            modeType = 0;
            modeRect = rect;
            //设置钻孔路径
            this.textBoxHolePath.Text = zkPath;
            this.textBoxHoleLayPath.Text = zkLaypath;
            UpdateData();
        }
        //通过多边形实现设置
        public void SetPath(Dots reg, string zkPath, string zkLaypath)
        {
            // Polygon boundary variant: modeType 1 makes UpdateData call OnSetReg with this
            // polygon.
            modeType = 1;
            modeReg = reg;
            this.textBoxHolePath.Text = zkPath;
            this.textBoxHoleLayPath.Text = zkLaypath;
            UpdateData();
        }
        /// <summary>
        /// 初始化钻孔信息列表
        /// </summary>
        private void UpdateData()
        {
            // The list is cleared first, so if either path is empty the list stays empty.
            this.listViewHolePointList.Items.Clear();
            if (this.textBoxHolePath.Text != "" && this.textBoxHoleLayPath.Text != "")
            {
                vecStr pHoleStr = new vecStr();
                if (modeType == 0)
                {
                    // The boundary and the paths are handed over before OnInit. Only after OnInit
                    // does GetModeHoleStrList fill pHoleStr with the hole names.
                    geoBHMode.OnSetRange(modeRect);
                }
                else
                {
                    geoBHMode.OnSetReg(modeReg);
                }
                geoBHMode.OnSetZK_Lay(this.textBoxHolePath.Text, this.textBoxHoleLayPath.Text);

                geoBHMode.OnInit();
                geoBHMode.GetModeHoleStrList(pHoleStr);
                int nLen = pHoleStr.GetSize();
                int i = 0;
                while (i < nLen)
                {
                    // Each hole is added already checked, so all of them are modeled unless the
                    // user unchecks some.
                    this.listViewHolePointList.Items.Add(pHoleStr[i], true);
                    ++i;
                }
                pHoleStr = null;
                nHoleCount = nLen;
            }
        }
        //钻孔建模结果保存的数据库
        private void buttonSavePath_Click(object sender, EventArgs e)
        {
            // The folder dialog is limited to IGDS-type folders; cancelling leaves the save path
            // unchanged.
            GDBSelectFolderDialog dlg = new GDBSelectFolderDialog();
            dlg.Title = "选择数据库路径";
            dlg.FolderType = FolderType.IGDS;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                this.textBoxSavePath.Text = dlg.SelectedPath;
            }
        }
        //执行钻孔建模实际操作的方法
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int nModeID = 0;
            // The database is reopened from the save path on every OK press; if it cannot be
            // opened, nothing else runs.
            GDB = DataBase.OpenByURL(textBoxSavePath.Text);
            if (GDB == null)
            {
                MessageBox.Show("当前数据库不存在，请选择其他数据库！", "提示");
                return;
            }
            geoBHMode.OnSetGDB(GDB);//保存的数据库
            // This checks the hole data path, not the save path.
            if (this.textBoxHolePath.Text == "")
            {
                MessageBox.Show("请输入保存路径！", "提示");
                return;
            }

            if (this.textBoxHoleRadius.Text == "")
            {
                MessageBox.Show("请输入钻孔半径！", "提示");
                return;
            }
            
            
            ZKstytle pStytle = new ZKstytle();
            double dR;
            int Side;
            // Both fields must parse. The column radius is half the hole radius, the cone radius
            // equals it, and the heights are fixed. For example, radius 10 gives a column radius
            // of 5 and a cone radius of 10, with column height 5 and cone height 3.
            if (double.TryParse(this.textBoxHoleRadius.Text, out dR) && int.TryParse(this.textBoxSideSeties.Text, out Side))
            {
                pStytle.dHoleR = dR;
                pStytle.nSideSeries = Side;
                pStytle.columnR = dR / 2;
                pStytle.columnH = 5;
                pStytle.coneR = dR;
                pStytle.coneH = 3;
                pStytle.createMode = false;
                geoBHMode.OnSetMoreParam(pStytle);
            }
            else
            {
                MessageBox.Show("请输入正确格式的钻孔半径！", "提示");
                return;
            }

            // The radius mask accepts values like "0", so this check is what rejects a zero or
            // negative radius or side count.
            if (dR <= 0 || Side <= 0)
            {
                MessageBox.Show("输入数据不正确！", "提示");
                return;
            }

            if (this.textBoxModelName.Text == "")
            {
                MessageBox.Show("请输入钻孔名称！", "提示");
                return;
            }
            // A positive ID means a model with this name already exists in GDB, so names must be
            // unique per database.
            nModeID = ComFunClass.FindID(GDB, this.textBoxModelName.Text);
            if (nModeID > 0)
            {
                MessageBox.Show("钻孔模型已经存在，请更改钻孔模型名称！", "提示");
                return;
            }
            geoBHMode.OnSetModeName(this.textBoxModelName.Text);
            vecStr pHole = new vecStr();
            // Only checked items are collected, and each one is cast to string as it was added in
            // UpdateData.
            List<object> pItems = this.listViewHolePointList.Items.GetCheckedValues();
            foreach (string item in pItems)
            {
                pHole.insert(item);
            }
            if (pHole.GetSize() < 1)
            {
                MessageBox.Show("请选择钻孔点！", "提示");
                return;
            }

            geoBHMode.SetHoleModelStr(pHole);
            // WorkProgram runs on this thread, so the handler waits until modeling ends.
            // Afterwards the wait dialog is closed and lastPos is reset for the next run.
            this.WorkProgram();
            if (waitDialog != null)
            {
                waitDialog.close();
                waitDialog = null;
                lastPos = 0;
            }
            MessageBox.Show("建模完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
                

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        //打开钻孔数据集
        private void buttonOpenHole_Click(object sender, EventArgs e)
        {
            GMDataEnum frm = new GMDataEnum();
            // The data chooser is parented to the workspace tree control and limited to borehole
            // objects.
            frm.m_parent = (XtraEditTreeControl)GMRunTime.GetMapControl(App, CtrlType.GMW_WORKSPACE);
            frm.Name = "选择钻孔数据";
            frm.m_selectObjType = GMObjType.GMDT_Geo_Bor;
            DialogResult res = frm.ShowDialog();
            //对于选择框体为空，直接清空基本对象数据，把地质图设置为null
            if (frm.m_URLs.Count < 1 || frm.m_modelNames.Count < 1)
            {
                frm.Dispose();
                frm = null;
                return;
            }
            string zkPath = frm.m_URLs[0];//获取字符串，在场景中的位置，自己设计的子串
            frm.Dispose();
            frm = null;
            this.textBoxHolePath.Text = zkPath;
            // The layer path is derived from the hole path: a hole path P becomes P.Lay.
            string zkLayPath = this.textBoxHolePath.Text + ".Lay";
            this.textBoxHoleLayPath.Text = zkLayPath;
            UpdateData();
        }
        private void buttonOpenHolelay_Click(object sender, EventArgs e)
        {
            GDBOpenFileDialog odlg = new GDBOpenFileDialog();
            odlg.Title = "选择钻孔基本数据";
            odlg.Filter = "钻孔简单要素类|sfcls";
            odlg.Multiselect = false;
            if (odlg.ShowDialog() == DialogResult.OK)
            {
                string shpPath = odlg.FileName;
                // Only line-geometry feature classes are accepted as layer data; anything else
                // shows a message and changes nothing.
                if (!ComFunClass.ISURLThisType(shpPath, GeomType.Lin))
                {
                    MessageBox.Show("选择钻孔分层数据！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                    return;
                }
                this.textBoxHoleLayPath.Text = odlg.FileName;
                UpdateData();
            }
        }

        private void G3DBHModeling_Load(object sender, EventArgs e)
        {
            /*
             * 窗体初始化时，读取场景调度
             * 获取默认数据保存的数据库路径
             * */
            GeoMappingCfg pCfg = new GeoMappingCfg();
            // Reads the scene settings so that the save path defaults to the current database URL.
            mapGlobeinfo = new Geo_MapGlobeInfo();
            if (mapGlobeinfo != null && pCfg != null)
            {
                //调用方法，得到当前场景调度的数据
                //结果是传回一个mapGlobeinfo调度信息类，保存了场景调度的信息
                pCfg.GetGMGC(ref mapGlobeinfo);
                this.textBoxSavePath.Text = mapGlobeinfo.szCurGDBURL;
            }
            //打开数据库，查询当前数据库中是否存在钻孔模型
            DataBase pDB = DataBase.OpenByURL(this.textBoxSavePath.Text);
            // If the default model name already exists in that database, the current time is
            // appended to make the name differ.
            int nModeID = ComFunClass.FindID(pDB, this.textBoxModelName.Text);
            if (pDB != null)
            {
                pDB.Close();
                pDB = null;
            }
            if (nModeID > 0)
            {
                this.textBoxModelName.Text = "钻孔模型" + DateTime.Now.ToLongTimeString();
            }
        }
        //多线程建模
        public delegate void SetThread();
        /// <summary>
        /// Runs WorkProgram asynchronously through the delegate's BeginInvoke, without a callback.
        /// </summary>
        public void WorkThread()
        {
            SetThread st = new SetThread(WorkProgram);
            if (st != null)
            {
                st.BeginInvoke(null, null);
            }
        }

        //执行钻孔建模的操作
        public void WorkProgram()
        {
            #region 设置建模窗体内控件状态
            // Input controls are disabled and isRunning is set, so parameters cannot change and
            // Esc cannot close the form during modeling.
            this.buttonOK.Enabled = false;
            this.groupBox1.Enabled = false;
            this.textBoxHoleRadius.Enabled = false;
            this.textBoxModelName.Enabled = false;
            this.textBoxSideSeties.Enabled = false;
            isRunning = true;
            #endregion

            #region 建模操作
            //执行钻孔建模操作
            long nFID = geoBHMode.OnDO();

            // The ID of the feature class that OnDO produced; a value below 1 means nothing is
            // added to the scene.
            int nModeID = geoBHMode.GetModeSfclsID();

            if (nModeID >= 1)
            {
                if (GDB != null)
                {
                    // If the feature class opens, the model is added by its URL; otherwise it is
                    // added by ID. In both cases the class is closed and disposed afterwards.
                    SFeatureCls pSFCls = new SFeatureCls(GDB);//钻孔空间类
                    //打开空间要素类对象（钻孔文件路径）
                    if (pSFCls.Open(nModeID, 1) == true)
                    {
                        //将钻孔模型添加到场景
                        GMRunTime.AddModel(App, pSFCls.URL, false);
                    }
                    else//没有打开钻孔
                    {
                        //将钻孔模型添加到场景
                        GMRunTime.AddModel(App, nModeID, false);
                    }
                    pSFCls.Close();
                    pSFCls.Dispose();
                    pSFCls = null;
                }
                else
                {
                    // Without an open database, the model is added by ID alone.
                    GMRunTime.AddModel(App, nModeID, false);
                }
            }

            #endregion

            #region 设置建模窗体内控件状态
            // Restores the control states that were changed at the start of the method.
            isRunning = false;
            this.buttonOK.Enabled = true;
            this.groupBox1.Enabled = true;
            this.textBoxHoleRadius.Enabled = true;
            this.textBoxModelName.Enabled = true;
            this.textBoxSideSeties.Enabled = true;
            #endregion
        }

        /// <summary>
        /// pos is a running total out of 100, and the dialog receives only the difference. For
        /// example, reports of 30 and then 45 pass 30 and then 15.
        /// </summary>
        public void PorcessMSG(int pos, string msg)
        {
            if (waitDialog == null)
                waitDialog = XProgress.CreateWaitDialog(this.ParentForm);
            XProgress.SetProgress(waitDialog, "钻孔建模", msg, pos - lastPos, 100, false);
            lastPos = pos;
        }

        //全选按钮的响应事件
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // Checks every hole in the list.
            for (int i = 0; i < this.listViewHolePointList.Items.Count; i++)
            {
                this.listViewHolePointList.SetItemChecked(i, true);
            }
        }
        //反选按钮的响应时间
        private void buttonInvertsSelection_Click(object sender, EventArgs e)
        {
            bool flag = false;
            // Flips the check state of each hole.
            for (int i = 0; i < this.listViewHolePointList.Items.Count; i++)
            {
                flag = this.listViewHolePointList.GetItemChecked(i);
                this.listViewHolePointList.SetItemChecked(i, !flag);
            }
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void G3DBHModeling_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape. Because KeyPreview is set, the form receives the key even
            // when a child control has focus.
            if (!isRunning && e.KeyChar == 27)//按了Esc键
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // 变量设置为 null, 当程序或插件被卸载时，静态类并不会被释放，设置为null防止内存泄漏
            Singletion = null;
            this.geoBHMode = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The layer path box and its label are hidden and disabled, so that path
        /// is set only from code. The side-count mask allows only whole numbers that do not start
        /// with 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.buttonCancel = new SimpleButton();
            this.buttonOK = new SimpleButton();
            this.listViewHolePointList = new CheckedListBoxControl();
            this.buttonSelectAll = new SimpleButton();
            this.buttonInvertsSelection = new SimpleButton();
            this.groupBox1 = new GroupControl();
            this.groupControl1 = new GroupControl();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSavePath = new ButtonEdit();
            this.textBoxModelName = new TextEdit();
            this.textBoxSideSeties = new TextEdit();
            this.textBoxHoleRadius = new TextEdit();
            this.label5 = new LabelControl();
            this.label4 = new LabelControl();
            this.label3 = new LabelControl();
            this.label2 = new LabelControl();
            this.groupControl2 = new GroupControl();
            this.textBoxHoleLayPath = new ButtonEdit();
            this.textBoxHolePath = new ButtonEdit();
            this.label7 = new LabelControl();
            this.label6 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.listViewHolePointList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSavePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxModelName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSideSeties.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHoleRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHoleLayPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHolePath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(186, 385);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(96, 385);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // listViewHolePointList
            // 
            this.listViewHolePointList.Location = new System.Drawing.Point(2, 25);
            this.listViewHolePointList.Name = "listViewHolePointList";
            this.listViewHolePointList.Size = new System.Drawing.Size(252, 147);
            this.listViewHolePointList.TabIndex = 1;
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(95, 176);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectAll.TabIndex = 8;
            this.buttonSelectAll.Text = "全选";
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonInvertsSelection
            // 
            this.buttonInvertsSelection.Location = new System.Drawing.Point(178, 176);
            this.buttonInvertsSelection.Name = "buttonInvertsSelection";
            this.buttonInvertsSelection.Size = new System.Drawing.Size(75, 23);
            this.buttonInvertsSelection.TabIndex = 8;
            this.buttonInvertsSelection.Text = "反选";
            this.buttonInvertsSelection.Click += new System.EventHandler(this.buttonInvertsSelection_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewHolePointList);
            this.groupBox1.Controls.Add(this.buttonInvertsSelection);
            this.groupBox1.Controls.Add(this.buttonSelectAll);
            this.groupBox1.Location = new System.Drawing.Point(4, 63);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(263, 201);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "选择的钻孔集合";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.textBoxSavePath);
            this.groupControl1.Controls.Add(this.textBoxModelName);
            this.groupControl1.Controls.Add(this.textBoxSideSeties);
            this.groupControl1.Controls.Add(this.textBoxHoleRadius);
            this.groupControl1.Controls.Add(this.label5);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Location = new System.Drawing.Point(4, 270);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(263, 108);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "参数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(116, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 14);
            this.label1.TabIndex = 19;
            this.label1.Text = "米";
            // 
            // textBoxSavePath
            // 
            this.textBoxSavePath.Location = new System.Drawing.Point(59, 81);
            this.textBoxSavePath.Name = "textBoxSavePath";
            this.textBoxSavePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxSavePath.Properties.ReadOnly = true;
            this.textBoxSavePath.Size = new System.Drawing.Size(198, 21);
            this.textBoxSavePath.TabIndex = 3;
            this.textBoxSavePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonSavePath_Click);
            // 
            // textBoxModelName
            // 
            this.textBoxModelName.Location = new System.Drawing.Point(59, 54);
            this.textBoxModelName.Name = "textBoxModelName";
            this.textBoxModelName.Size = new System.Drawing.Size(199, 21);
            this.textBoxModelName.TabIndex = 2;
            // 
            // textBoxSideSeties
            // 
            this.textBoxSideSeties.Location = new System.Drawing.Point(195, 27);
            this.textBoxSideSeties.Name = "textBoxSideSeties";
            this.textBoxSideSeties.Properties.Mask.BeepOnError = true;
            this.textBoxSideSeties.Properties.Mask.EditMask = "[1-9]\\d*";
            this.textBoxSideSeties.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxSideSeties.Size = new System.Drawing.Size(62, 21);
            this.textBoxSideSeties.TabIndex = 1;
            // 
            // textBoxHoleRadius
            // 
            this.textBoxHoleRadius.Location = new System.Drawing.Point(59, 27);
            this.textBoxHoleRadius.Name = "textBoxHoleRadius";
            this.textBoxHoleRadius.Properties.Mask.BeepOnError = true;
            this.textBoxHoleRadius.Properties.Mask.EditMask = "[0-9]*\\.?[0-9]*";
            this.textBoxHoleRadius.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxHoleRadius.Size = new System.Drawing.Size(55, 21);
            this.textBoxHoleRadius.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 14);
            this.label5.TabIndex = 12;
            this.label5.Text = "存储路径:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 14);
            this.label4.TabIndex = 11;
            this.label4.Text = "模型名称:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(139, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 14);
            this.label3.TabIndex = 14;
            this.label3.Text = "侧面级数:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 14);
            this.label2.TabIndex = 13;
            this.label2.Text = "钻孔半径:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.textBoxHoleLayPath);
            this.groupControl2.Controls.Add(this.textBoxHolePath);
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Controls.Add(this.label6);
            this.groupControl2.Location = new System.Drawing.Point(4, 5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(263, 53);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "钻孔路径";
            // 
            // textBoxHoleLayPath
            // 
            this.textBoxHoleLayPath.Enabled = false;
            this.textBoxHoleLayPath.Location = new System.Drawing.Point(62, 53);
            this.textBoxHoleLayPath.Name = "textBoxHoleLayPath";
            this.textBoxHoleLayPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxHoleLayPath.Properties.ReadOnly = true;
            this.textBoxHoleLayPath.Size = new System.Drawing.Size(200, 21);
            this.textBoxHoleLayPath.TabIndex = 1;
            this.textBoxHoleLayPath.Visible = false;
            // 
            // textBoxHolePath
            // 
            this.textBoxHolePath.Location = new System.Drawing.Point(62, 27);
            this.textBoxHolePath.Name = "textBoxHolePath";
            this.textBoxHolePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxHolePath.Properties.ReadOnly = true;
            this.textBoxHolePath.Size = new System.Drawing.Size(196, 21);
            this.textBoxHolePath.TabIndex = 0;
            this.textBoxHolePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenHole_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(5, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 14);
            this.label7.TabIndex = 4;
            this.label7.Text = "分层路径：";
            this.label7.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(5, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "钻孔路径：";
            // 
            // G3DBHModeling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 412);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G3DBHModeling";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "钻孔建模";
            this.Load += new System.EventHandler(this.G3DBHModeling_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.G3DBHModeling_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.listViewHolePointList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSavePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxModelName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSideSeties.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHoleRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHoleLayPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHolePath.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private SimpleButton buttonCancel;
        private SimpleButton buttonOK;
        /// <summary>
        /// The checked items in this list are the holes that buttonOK_Click passes to
        /// SetHoleModelStr.
        /// </summary>
        private CheckedListBoxControl listViewHolePointList;
        private SimpleButton buttonSelectAll;
        private SimpleButton buttonInvertsSelection;
        private GroupControl groupBox1;
        private GroupControl groupControl1;
        private System.Windows.Forms.Label label1;
        private ButtonEdit textBoxSavePath;
        private TextEdit textBoxModelName;
        private TextEdit textBoxSideSeties;
        private TextEdit textBoxHoleRadius;
        private LabelControl label5;
        private LabelControl label4;
        private LabelControl label3;
        private LabelControl label2;
        private GroupControl groupControl2;
        private ButtonEdit textBoxHoleLayPath;
        private ButtonEdit textBoxHolePath;
        private LabelControl label7;
        private LabelControl label6;
    }
}
