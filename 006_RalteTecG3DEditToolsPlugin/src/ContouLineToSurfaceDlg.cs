/*
 * Lets the user pick 3D line models in a scene and sort them into two lists, left and right, and
 * then joins each list into one polyline for building a surface. Each list item is a numeric index
 * that maps through two dictionaries to a ModelInfo. AddModel registers a picked model, or
 * unregisters one picked again, and tints it in the scene with its list's colour. The build button
 * fetches each list's line geometry from its feature class and links it into boundLin and
 * boundLinRight, reversing the right line if asked. It then raises OnEnd so callers can read the
 * result through GetData, and ClearAllData resets the lists, dictionaries and scene tinting.
 * Colours and the joining method are loaded from and saved to a shared parameter singleton, and an
 * optional overlay draws each line's direction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using Geometry = RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;

using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.TraitModel;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 轮廓线构面参数设置对话框
    /// </summary>
    public class ContouLineToSurfaceDlg : DevExpress.XtraEditors.XtraForm
    {
        RalteTec.PluginEngine.IApplication App;
        /// <summary>
        /// Scene control used to look up scenes and layers, to start and stop custom display of
        /// models, and to place the dialog on screen.
        /// </summary>
        RalteTec.Scene3D.SceneControl Ctrl;

        /// <summary>
        /// Items in both list boxes are index strings such as "3", which StrToModel resolves
        /// through indexModelDict; they are not the model keys built by ModelToStr.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_OutLin;
        private System.Windows.Forms.ListBox listBox_InLin;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.GroupControl groupBox2;

        /// <summary>
        /// Joined polyline of the left list, filled by GetOutBoundLinLeft; boundLinRight is the
        /// same for the right list. GetData hands out clones of both.
        /// </summary>
        Geometry.Dots3D boundLin = null;
        Geometry.Dots3D boundLinRight = null;

        /// <summary>
        /// 用名字索引到index
        /// </summary>
        Dictionary<string, int> modelIndexDict = null;
        /// <summary>
        /// 用index索引到模型
        /// </summary>
        Dictionary<int, ModelInfo> indexModelDict = null;

        private System.Windows.Forms.Button button_Mdl;
        private System.Windows.Forms.Button button_Cancel;
        private PictureEdit pictureEdit1;
        private LabelControl labelControl1;
        private ComboBoxEdit comboBoxSplineFun;

        /// <summary>
        /// Colour pickers for the right and left lists; their SelectColorNumber values are colour
        /// numbers in the system colour library and tint the scene models of each list.
        /// </summary>
        private RalteTec.UI.Controls.ColorSelectComboBox colorSelectComboBox_InClr;
        private RalteTec.UI.Controls.ColorSelectComboBox colorSelectComboBox_BoundClr;

        /// <summary>
        /// colorlib is resolved in the constructor and turns colour numbers into RGB for list text
        /// and group captions; color is a scratch value reused by each conversion.
        /// </summary>
        private RalteTec.GeoMap.ColorLibrary colorlib;
        private RalteTec.GeoMap.Color color;
        private RalteTec.GeoMap.SystemLibrary systemlib;
        private RalteTec.UI.Controls.ColorSelectComboBox comBoxSurClr;
        private LabelControl labelControl2;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        /// <summary>
        /// checkEdit1 toggles the direction overlay; checkEditChangeDir reverses the right joined
        /// line after linking.
        /// </summary>
        private CheckEdit checkEdit1;
        private CheckEdit checkEditChangeDir;

        /// <summary>
        /// 绘制时选择的所有的二维点
        /// </summary>
        private Geometry.Dots d2dLinDot = null;//绘制的点

        /// <summary>
        /// Raised by button_Mdl_Click only after both lists have been joined; handlers must call
        /// GetData during the event, because ClearAllData runs right after it returns.
        /// </summary>
        public delegate void EndEvent();
        public event EndEvent OnEnd;
        /// <summary>
        /// 画线方向
        /// </summary>
        private G3DDrawLineCls DrawObj = null;

        private System.ComponentModel.IContainer components = null;


        public ContouLineToSurfaceDlg(RalteTec.PluginEngine.IApplication app, RalteTec.Scene3D.SceneControl ctrl)
        {
            this.App = app;
            this.Ctrl = ctrl;

            boundLin = new Geometry.Dots3D();
            boundLinRight = new Geometry.Dots3D();

            // The two maps are inverses kept in step: the string key from ModelToStr maps to an
            // index, and the index maps back to the ModelInfo. AppendMdl, RemoveMdl and
            // ClearAllData update both together.
            modelIndexDict = new Dictionary<string, int>();
            indexModelDict = new Dictionary<int, RalteTec.Scene3D.ModelInfo>();

            // Replaced by checkEdit1_CheckedChanged whenever the overlay is rebuilt, and disposed
            // and set to null by each clearing path.
            DrawObj = new G3DDrawLineCls(Ctrl);

            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();


            // The order of these four items fixes the integer interpType that GetData returns and
            // SaveParam stores; LoadParam falls back to index 0 for a stored value of 4 or more.
            this.comboBoxSplineFun.Properties.Items.Add("最短路径");
            this.comboBoxSplineFun.Properties.Items.Add("同步前进");
            this.comboBoxSplineFun.Properties.Items.Add("最小表面积");
            this.comboBoxSplineFun.Properties.Items.Add("最短对角线");

            this.comboBoxSplineFun.SelectedIndex = 0;

            //设置颜色
            comBoxSurClr.Init(null, null);
            this.colorSelectComboBox_BoundClr.Init(null, null);
            this.colorSelectComboBox_InClr.Init(null, null);
            this.comboBoxSplineFun.SelectedIndex = 0;
            // Default colour numbers, which LoadParam overwrites when the parameter singleton
            // exists.
            this.colorSelectComboBox_BoundClr.SelectColorNumber = 6;
            this.colorSelectComboBox_InClr.SelectColorNumber = 5;
            this.comBoxSurClr.SelectColorNumber = 10;
            LoadParam();
            //位置移到到右边
            {
                // Puts the dialog's top-right corner at the control's top-right corner: a control
                // at screen (100,50) with width 800 and a dialog 326 wide gives X = 100 + 800 −
                // 326 = 574 and Y = 50.
                Point currlocation = Ctrl.PointToScreen(new Point(0, 0));

                //根据Ctrl窗口的宽度调整
                int X = currlocation.X + Ctrl.Size.Width - this.Width;
                int Y = currlocation.Y;
                // Manual start position keeps WinForms from replacing the computed Location when
                // the form is shown.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(X, Y);
            }
            //以下是设置颜色的
            systemlib = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();//获得颜色对象
            colorlib = systemlib.GetColorLibrary();

            // Converts each list's colour number to RGB so its text and group caption match the
            // tint its models get in the scene; this runs after LoadParam, so it uses the loaded
            // numbers.
            color = colorlib.GetColorByNo(colorSelectComboBox_BoundClr.SelectColorNumber);
            byte bRed, bGreen, bBlue;
            color.GetRGB(out bRed, out bGreen, out bBlue);
            this.listBox_OutLin.ForeColor = Color.FromArgb(bRed, bGreen, bBlue);
            this.groupBox1.AppearanceCaption.ForeColor = Color.FromArgb(bRed, bGreen, bBlue);

            color = colorlib.GetColorByNo(colorSelectComboBox_InClr.SelectColorNumber);
            color.GetRGB(out bRed, out bGreen, out bBlue);
            this.listBox_InLin.ForeColor = Color.FromArgb(bRed, bGreen, bBlue);
            this.groupBox2.AppearanceCaption.ForeColor = Color.FromArgb(bRed, bGreen, bBlue);
        }

        /// <summary>
        /// 按图层过滤刷新列表中线的显示
        /// </summary>
        public void SetLayerVisiable(List<string> linUrls)
        {
            // Passes the URL list as the sender; both handlers detect a List<string> sender and
            // retint only items whose layer URL is in the list.
            listBox_OutLin_SelectedIndexChanged(linUrls, null);
            listBox_InLin_SelectedIndexChanged(linUrls, null);
        }


        /// <summary>
        /// 从选择的模型中获取线坐标
        /// </summary>
        /// <param name="Ctrl">场景控件</param>
        /// <param name="selModels">选择的模型</param>
        /// <param name="lineList">输出的线坐标列表</param>
        /// <returns>获取的线个数</returns>
        private int GetGeoAnyLine(RalteTec.Scene3D.SceneControl Ctrl, List<RalteTec.Scene3D.ModelInfo> selModels, ref List<Geometry.Dots3D> lineList)
        {
            // Appends one Dots3D per line found and returns how many it appended. lineList is
            // never cleared, so a caller can call it twice to merge two selections. An empty
            // selection returns 0 without creating the list.
            if (selModels.Count < 1)
            {
                return 0;
            }

            int pos = 0;
            int i, j;
            Geometry.IGeometry geo;
            Geometry.IGeoLine geoLin;
            Geometry.GeoLines geoLins;
            Scene3D.ModelInfo selectedModel;

            geo = null;
            geoLin = null;
            geoLins = null;
            selectedModel = null;
            SFeatureCls fcls = null;

            if (lineList == null)
            {
                lineList = new List<Geometry.Dots3D>();
            }

            for (i = 0; i < selModels.Count; i++)
            {
                selectedModel = selModels[i];

                // The feature class is reached through the model's scene (SddEntity) and layer
                // (LayerIndex); layers whose data is not an SFeatureCls are skipped.
                fcls = Ctrl.GetScene(selectedModel.SddEntity).GetLayerEx((int)selectedModel.LayerIndex).GetData() as SFeatureCls;

                if (fcls == null)
                {
                    continue;
                }

                geo = fcls.GetGeometry((long)selectedModel.ModelID);

                if (geo == null)
                {
                    continue;
                }

                // A single line adds one entry and a GeoLines adds one per member. For example,
                // one IGeoLine model plus one GeoLines of 3 parts gives a count of 4; other
                // geometry types add nothing.
                if (geo is Geometry.IGeoLine)
                {
                    geoLin = geo as Geometry.IGeoLine;

                    lineList.Add(geoLin.Get3Dots());
                    //记录选择的线个数
                    pos++;
                }
                else
                {
                    if (geo is Geometry.GeoLines)
                    {
                        geoLins = geo as Geometry.GeoLines;

                        for (j = 0; j < geoLins.Count; j++)
                        {
                            lineList.Add(geoLins[j].Get3Dots());
                            //记录选择的线个数
                            pos++;
                        }
                    }
                }
            }

            return pos;
        }

        /// <summary>
        /// Builds the dictionary key "ModelID-LayerIndex-SddEntity"; ModelID 12 on layer 3 gives a
        /// key starting "12-3-", so the same model in another scene or layer gets a different key.
        /// </summary>
        private void ModelToStr(Scene3D.ModelInfo model, ref string str)
        {
            str = model.ModelID.ToString();
            str += "-";
            str += model.LayerIndex.ToString();
            str += "-";
            str += model.SddEntity.ToString();
        }

        /// <summary>
        /// Parses the list text as an index and looks it up in indexModelDict, replacing model with
        /// the stored ModelInfo. Text that does not parse becomes 0, and AppendMdl starts at 1, so
        /// such text returns false.
        /// </summary>
        private bool StrToModel(string str, ref Scene3D.ModelInfo model)
        {
            if (model == null)
            {
                model = new Scene3D.ModelInfo();
            }

            int pos = 0;

            pos = 0;
            int.TryParse(str, out pos);

            bool exsit = indexModelDict.TryGetValue(pos, out model);
            if (exsit == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves every list item in display order and appends the found models. It creates the
        /// list when null, so callers can pass null and then read Count.
        /// </summary>
        private void GetModelInfoByListBox(ListBox box, ref List<Scene3D.ModelInfo> models)
        {
            if (models == null)
            {
                models = new List<Scene3D.ModelInfo>();
            }

            string str = "";
            Scene3D.ModelInfo model = null;
            for (int i = 0; i < box.Items.Count; i++)
            {
                model = null;
                str = box.Items[i].ToString();
                if (StrToModel(str, ref model) == true)
                {
                    models.Add(model);
                }
            }
        }

        /// <summary>
        /// 获取外边框左边
        /// </summary>
        private int GetOutBoundLinLeft()
        {
            // Returns -1 (with a warning) when the left list resolves to no models, 0 when
            // AutoLinkLines cannot join the lines, and 1 when boundLin holds the joined line.
            List<Geometry.Dots3D> Dotslist = new List<Geometry.Dots3D>();
            List<Scene3D.ModelInfo> models = null;
            GetModelInfoByListBox(listBox_OutLin, ref models);
            if (models.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("没有左边轮廓线", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return -1;
            }
            GetGeoAnyLine(this.Ctrl, models, ref Dotslist);

            // Cleared first so an earlier successful join is not kept into this attempt.
            boundLin.Clear();
            List<int> res = null;
            if (GeoMode.AutoLinkLines(Dotslist, ref boundLin, ref res) <= 0)
            {
                System.Windows.Forms.MessageBox.Show("选择的线列表不能连接成一条轮廓线", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Dotslist = null;
                models = null;
                return 0;
            }

            Dotslist = null;
            models = null;
            return 1;
        }

        /// <summary>
        /// 获取外边框右边
        /// </summary>
        /// <returns></returns>
        private int GetOutBoundLinRight()
        {
            // Same contract as GetOutBoundLinLeft, but it reads the right list and writes
            // boundLinRight.
            List<Geometry.Dots3D> Dotslist = new List<Geometry.Dots3D>();
            List<Scene3D.ModelInfo> models = null;
            List<int> res = null;

            GetModelInfoByListBox(listBox_InLin, ref models);
            if (models.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("没有右边边轮廓线", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return -1;
            }
            GetGeoAnyLine(this.Ctrl, models, ref Dotslist);

            boundLinRight.Clear();
            if (GeoMode.AutoLinkLines(Dotslist, ref boundLinRight, ref res) <= 0)
            {
                System.Windows.Forms.MessageBox.Show("选择的线列表不能连接成一条轮廓线", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Dotslist = null;
                models = null;
                return 0;
            }
            // Only the right line can be reversed, and only after linking, so the option flips the
            // whole joined result rather than single pieces.
            if (this.checkEditChangeDir.Checked == true)
            {
                ToolAPI.ReverseLine(boundLinRight);
            }

            Dotslist = null;
            models = null;
            return 1;
        }

        /// <summary>
        /// 将模型编号转为index编号
        /// </summary>
        /// <param name="strCode"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        bool FindIndexByModelCode(string strCode, out int index)
        {
            bool res = modelIndexDict.TryGetValue(strCode, out index);
            return res;
        }

        /// <summary>
        /// 向模型列表中添加一个模型
        /// </summary>
        int AppendMdl(string strCode, Scene3D.ModelInfo model)
        {
            // The new index is the largest existing index plus one, or 1 when the map is empty:
            // existing {1, 2, 5} gives 6. Freed indices are reused only when they were the
            // largest.
            int maxIndex = 1;

            //寻找最大索引号
            if (modelIndexDict.Count > 0)
            {
                Dictionary<string, int>.ValueCollection values = modelIndexDict.Values;
                for (var ptr = values.GetEnumerator(); ptr.MoveNext(); )
                {
                    if (maxIndex < ptr.Current)
                    {
                        maxIndex = ptr.Current;
                    }
                }
                maxIndex++;
            }
            //记录
            modelIndexDict[strCode] = maxIndex;
            indexModelDict[maxIndex] = model;
            return maxIndex;
        }

        /// <summary>
        /// 删除一个模型
        /// </summary>
        /// <param name="strCode"></param>
        void RemoveMdl(string strCode)
        {
            // Removes the model from both maps and refreshes the direction overlay; the caller
            // must remove the list item itself.
            int index = 0;
            bool bFind = FindIndexByModelCode(strCode, out index);

            if (bFind == false)
            {
                return;
            }

            modelIndexDict.Remove(strCode);
            indexModelDict.Remove(index);

            checkEdit1_CheckedChanged(null, null);
        }

        /// <summary>
        /// 加入一个模型
        /// </summary>
        /// <param name="model"></param>
        /// <param name="pickUp">表示选中还是加入。true  表示选中状态设置，false表示加入</param>
        public void AddModel(RalteTec.Scene3D.ModelInfo model, bool pickUp)
        {
            // Acts as a toggle. A model already registered is ignored when pickUp is true; when
            // pickUp is false its tint is stopped and it is removed from the maps and from its
            // list. An unregistered model is added whatever pickUp is.
            string strMdlCode = "";
            ModelToStr(model, ref strMdlCode);

            //索引
            int index = -1;
            bool bFind = false;
            bFind = FindIndexByModelCode(strMdlCode, out index);
            if (bFind == true)//找到了
            {
                if (pickUp == true)
                {
                    return;
                }

                //clear
                Ctrl.StopCustomDisplay(Ctrl.GetScene(model.SddEntity),
                model.LayerIndex, new uint[1] { model.ModelID });

                RemoveMdl(strMdlCode);
                int removeItemPos = -1;
                // The right list is searched first; the left list is used only when the index is
                // not found there.
                removeItemPos = listBox_InLin.Items.IndexOf(index.ToString());
                if (removeItemPos != -1)
                {
                    listBox_InLin.Items.RemoveAt(removeItemPos);
                    return;
                }

                removeItemPos = listBox_OutLin.Items.IndexOf(index.ToString());

                listBox_OutLin.Items.RemoveAt(removeItemPos);
            }
            else//找不到
            {
                index = AppendMdl(strMdlCode, model);
                // New models fill the lists alternately: counts 0/0 put it left, 1/0 put it right,
                // 1/1 put it left again.
                if (listBox_InLin.Items.Count >= listBox_OutLin.Items.Count)
                {
                    Ctrl.StartCustomDisplay(Ctrl.GetScene(model.SddEntity),
                    model.LayerIndex, new uint[1] { model.ModelID }, CustomDisplayType.Transparent, this.colorSelectComboBox_BoundClr.SelectColorNumber);

                    listBox_OutLin.Items.Add(index.ToString());
                }
                else//左边已满
                {
                    Ctrl.StartCustomDisplay(Ctrl.GetScene(model.SddEntity),
                    model.LayerIndex, new uint[1] { model.ModelID }, CustomDisplayType.Transparent, this.colorSelectComboBox_InClr.SelectColorNumber);

                    listBox_InLin.Items.Add(index.ToString());
                }
            }
            // Rebuilds the direction overlay so it matches the changed lists.
            checkEdit1_CheckedChanged(null, null);
        }

        public void GetData(ref Geometry.Dots3D outLin, ref Geometry.Dots3D inLin, ref Geometry.Dots3D holeDots, ref int clr,
         out bool bInset, out double dXGap, out double dYGap, out int interpType)
        {
            // Returns clones so the caller can keep the lines after ClearAllData empties boundLin
            // and boundLinRight.
            outLin = boundLin.Clone();
            inLin = boundLinRight.Clone();

            bInset = false;
            dXGap = 0;
            dYGap = 0;
            // The combo index, 0 to 3, in the order the items were added in the constructor.
            interpType = comboBoxSplineFun.SelectedIndex;
            clr = comBoxSurClr.SelectColorNumber;
        }

        /// <summary>
        /// 清除所有数据，包括一切
        /// </summary>
        public void ClearAllData(bool bDelHoleData)
        {
            // Disposes the overlay and 2D buffer, empties lines and lists, stops the tint of every
            // registered model, and then clears both maps.
            if (this.DrawObj != null)
            {
                DrawObj.Dispose();
                DrawObj = null;
            }
            if (d2dLinDot != null)
            {
                d2dLinDot.Dispose();
                d2dLinDot = null;
            }
            boundLin.Clear();
            boundLinRight.Clear();

            this.listBox_OutLin.Items.Clear();
            this.listBox_InLin.Items.Clear();

            Scene3D.ModelInfo model = null;
            // The tint must be stopped before the maps are cleared, because indexModelDict is the
            // only record of which models are tinted.
            for (var ptr = indexModelDict.Values.GetEnumerator(); ptr.MoveNext(); )
            {
                model = ptr.Current;
                if (model != null)
                {
                    Ctrl.StopCustomDisplay(Ctrl.GetScene(model.SddEntity),
                    model.LayerIndex, new uint[1] { model.ModelID });
                }
            }
            this.modelIndexDict.Clear();
            this.indexModelDict.Clear();
        }

        /// <summary>
        /// 将一条三维线转为二维线
        /// </summary>
        private void Conver3DLinTo2D(Geometry.Dots3D linDots, ref Geometry.Dots d2dDot)
        {
            // Copies the X and Y of each point into d2dLinDot, dropping Z and reusing the existing
            // buffer. Empty input returns and leaves the buffer as it was.
            if (linDots.Count < 1)
            {
                return;
            }

            if (d2dLinDot == null)
            {
                d2dLinDot = new Geometry.Dots();
            }
            else
            {
                d2dLinDot.Clear();
            }

            Geometry.Dot3D coord3D = new Geometry.Dot3D();

            //逐点取XY坐标
            for (int i = 0; i < linDots.Count; i++)
            {
                coord3D = linDots.GetItem(i);
                d2dLinDot.Append(coord3D.X, coord3D.Y);
            }

            coord3D.Dispose(); coord3D = null;
        }

        private void button_Mdl_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            // Both helpers run even if the first fails, so two warnings may appear. On failure the
            // lists stay intact so the user can adjust them. If either list is empty, everything
            // is cleared and OnEnd is not raised.
            if (listBox_InLin.Items.Count > 0 && listBox_OutLin.Items.Count > 0)
            {
                long boundPoint1 = GetOutBoundLinLeft();
                long boundPoint2 = GetOutBoundLinRight();

                if (!(boundPoint1 > 0 && boundPoint2 > 0))
                {
                    return;
                }
            }
            else
            {
                ClearAllData(true);
                return;
            }

            if (OnEnd != null)
            {
                OnEnd();
            }

            ClearAllData(false);
        }

        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            // Drops all picked lines and their scene tint; the saved parameters are untouched.
            this.DialogResult = DialogResult.Cancel;
            ClearAllData(false);
        }

        private void LinToSurParam_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Parameters are saved before clearing so the current colours and method persist
            // across sessions.
            SaveParam();
            ClearAllData(true);
        }

        /// <summary>
        /// Public entry points equivalent to the &gt;&gt; and &lt;&lt; buttons.
        /// </summary>
        public void OnChangeLinToInLin(object sender, System.EventArgs e)
        {
            MoveLin(this.listBox_OutLin, this.listBox_InLin, colorSelectComboBox_InClr.SelectColorNumber);
        }

        public void OnChangeLinToOutLin(object sender, System.EventArgs e)
        {
            MoveLin(listBox_InLin, listBox_OutLin, colorSelectComboBox_BoundClr.SelectColorNumber);
        }

        /// <summary>
        /// Moves the selected items from box1 to box2 and retints each moved model with clr by
        /// stopping and then restarting its custom display.
        /// </summary>
        private void MoveLin(ListBox box1, ListBox box2, int clr)
        {
            //将选中的移动到另外一个框中
            int i = 0;
            string strLin = "";
            Scene3D.ModelInfo model = new Scene3D.ModelInfo();
            List<Scene3D.ModelInfo> models = new List<Scene3D.ModelInfo>();

            // Runs backwards from the last selected item so removing items does not shift the
            // positions of selected items not yet visited. Items with no map entry still move but
            // are not retinted.
            for (i = box1.SelectedItems.Count - 1; i > -1; i--)
            {
                strLin = box1.SelectedItems[i].ToString();
                if (StrToModel(strLin, ref model) == true)
                {
                    models.Add(model);
                }
                box2.Items.Add(strLin);
                box1.Items.Remove(box1.SelectedItems[i]);
            }

            box1.SelectedItems.Clear();
            box1.SelectedItem = null;

            // A single one-element array is reused for each start and stop call.
            uint[] luints = new uint[1];
            Scene3D.Scene scene = null;

            for (i = 0; i < models.Count; i++)
            {
                model = models[i];
                luints[0] = model.ModelID;
                scene = Ctrl.GetScene(model.SddEntity);
                Ctrl.StopCustomDisplay(scene, model.LayerIndex, luints);
                Ctrl.StartCustomDisplay(scene, model.LayerIndex, luints, CustomDisplayType.Transparent, clr);
            }

            luints = null;
            model = null;
            models = null;
        }

        /// <summary>
        /// 按列表的选择状态设置线的显示
        /// </summary>
        /// <param name="box"></param>
        /// <param name="clr"></param>
        /// <param name="layerUrlList">如果此参数为空，表示不按图层过滤</param>
        private void SelectedIndexChanged(ListBox box, int clr, List<string> layerUrlList)
        {
            // Every resolvable item in box is highlighted if selected, otherwise tinted
            // transparent with clr. When layerUrlList is non-null, items whose feature class URL
            // fails ToolAPI.IsCodeInList_IgnoreCase against it are left as they are.
            int i = 0;
            uint[] modelIds = new uint[1];
            string strCode = "";
            Scene3D.Scene scene = null;
            Scene3D.ModelInfo model = new Scene3D.ModelInfo();

            SFeatureCls fcls = null;

            for (i = box.Items.Count - 1; i > -1; i--)
            {
                strCode = box.Items[i].ToString();
                if (StrToModel(strCode, ref model) == false)
                {
                    continue;
                }

                scene = Ctrl.GetScene(model.SddEntity);
                if (layerUrlList != null)
                {
                    fcls = scene.GetLayerEx((int)model.LayerIndex).GetData() as RalteTec.GeoDataBase.SFeatureCls;
                    if (fcls == null || ToolAPI.IsCodeInList_IgnoreCase(layerUrlList, fcls.URL) == false)
                    {
                        continue;
                    }
                }

                modelIds[0] = model.ModelID;
                if (box.SelectedItems.Contains(box.Items[i]) == true)
                {
                    Ctrl.StartCustomDisplay(scene, model.LayerIndex, modelIds, CustomDisplayType.Highlight);
                }
                else
                {
                    Ctrl.StartCustomDisplay(scene, model.LayerIndex, modelIds, CustomDisplayType.Transparent, clr);
                }
            }

            model = null;
            modelIds = null;
        }

        private void listBox_OutLin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A List<string> sender comes from SetLayerVisiable and turns on layer filtering;
            // normal selection events pass the list box and retint every item.
            if (sender is List<string>)
            {
                List<string> layerUls = sender as List<string>;
                SelectedIndexChanged(this.listBox_OutLin, this.colorSelectComboBox_BoundClr.SelectColorNumber, layerUls);
            }
            else
            {
                SelectedIndexChanged(this.listBox_OutLin, this.colorSelectComboBox_BoundClr.SelectColorNumber, null);
            }
        }

        private void listBox_InLin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (sender is List<string>)
            {
                List<string> layerUls = sender as List<string>;
                SelectedIndexChanged(this.listBox_InLin, this.colorSelectComboBox_InClr.SelectColorNumber, layerUls);
            }
            else
            {
                SelectedIndexChanged(this.listBox_InLin, this.colorSelectComboBox_InClr.SelectColorNumber, null);
            }
        }


        /// <summary>
        /// Runs in the constructor before the list colours are read. It restores the three colour
        /// numbers and the joining method; a stored Type outside the four items falls back to 0.
        /// </summary>
        private void LoadParam()
        {
            ModelingParamMngCls paramMngCls = ModelingParamMngCls.GetSingleton();
            if (paramMngCls == null)
            {
                return;
            }
            ContourLinData linData = paramMngCls.ctrLinData;
            this.colorSelectComboBox_BoundClr.SelectColorNumber = linData.LefClr;
            this.colorSelectComboBox_InClr.SelectColorNumber = linData.RightClr;
            this.comBoxSurClr.SelectColorNumber = linData.SurClr;
            comboBoxSplineFun.SelectedIndex = linData.Type < comboBoxSplineFun.Properties.Items.Count ? linData.Type : 0;
        }

        /// <summary>
        /// Copies the current choices into the singleton's ctrLinData and persists them with
        /// SaveConfigParam; called from FormClosing and publicly.
        /// </summary>
        public void SaveParam()
        {
            ModelingParamMngCls paramMngCls = ModelingParamMngCls.GetSingleton();
            if (paramMngCls == null)
            {
                return;
            }
            ContourLinData linData = paramMngCls.ctrLinData;
            linData.LefClr = this.colorSelectComboBox_BoundClr.SelectColorNumber;
            linData.RightClr = this.colorSelectComboBox_InClr.SelectColorNumber;
            linData.SurClr = this.comBoxSurClr.SelectColorNumber;
            linData.Type = comboBoxSplineFun.SelectedIndex;

            paramMngCls.SaveConfigParam();
        }

        private void colorSelectComboBox_BoundClr_SelectColorChangedEvent()
        {
            // Retints the left list's models with the new colour, keeping selected ones
            // highlighted, then recolours the list text and caption to match.
            SelectedIndexChanged(this.listBox_OutLin, this.colorSelectComboBox_BoundClr.SelectColorNumber, null);

            color = colorlib.GetColorByNo(colorSelectComboBox_BoundClr.SelectColorNumber);
            byte bRed, bGreen, bBlue;
            color.GetRGB(out bRed, out bGreen, out bBlue);
            this.listBox_OutLin.ForeColor = Color.FromArgb(bRed, bGreen, bBlue);
            this.groupBox1.AppearanceCaption.ForeColor = Color.FromArgb(bRed, bGreen, bBlue);
        }

        private void colorSelectComboBox_InClr_SelectColorChangedEvent()
        {
            // Same as the left-colour handler, for the right list and groupBox2.
            SelectedIndexChanged(this.listBox_InLin, this.colorSelectComboBox_InClr.SelectColorNumber, null);
            color = colorlib.GetColorByNo(colorSelectComboBox_InClr.SelectColorNumber);
            byte bRed, bGreen, bBlue;
            color.GetRGB(out bRed, out bGreen, out bBlue);
            this.listBox_InLin.ForeColor = Color.FromArgb(bRed, bGreen, bBlue);
            this.groupBox2.AppearanceCaption.ForeColor = Color.FromArgb(bRed, bGreen, bBlue);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            MoveLin(this.listBox_OutLin, this.listBox_InLin, colorSelectComboBox_InClr.SelectColorNumber);
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            MoveLin(this.listBox_InLin, this.listBox_OutLin, colorSelectComboBox_BoundClr.SelectColorNumber);
        }

        /// <summary>
        /// For a 2-point line, pos is the first point and dir is second minus first. Longer lines
        /// use the second and third points: (0,0,0),(1,0,0),(1,2,0) gives pos (1,0,0) and dir
        /// (0,2,0). Null or shorter lines leave both outputs as passed, and a null item gives dir
        /// (0,0,1).
        /// </summary>
        private void GetLineDir_Pos(Geometry.Dots3D line, ref Geometry.Dot3D outDir, ref Geometry.Dot3D pos)
        {
            if (line == null)
            {
                return;
            }
            if (line.Count < 2)
            {
                return;
            }
            Geometry.Dot3D coord3D;
            if (line.Count == 2)
            {
                pos = (Geometry.Dot3D)line.GetItem(0);
                coord3D = (Geometry.Dot3D)line.GetItem(1);
                if (coord3D != null)
                {
                    outDir.X = coord3D.X - pos.X;
                    outDir.Y = coord3D.Y - pos.Y;
                    outDir.Z = coord3D.Z - pos.Z;
                }
                else
                {
                    outDir.X = 0;
                    outDir.Y = 0;
                    outDir.Z = 1;
                }
                return;
            }
            pos = (Geometry.Dot3D)line.GetItem(1);
            coord3D = (Geometry.Dot3D)line.GetItem(2);
            if (coord3D != null)
            {
                outDir.X = coord3D.X - pos.X;
                outDir.Y = coord3D.Y - pos.Y;
                outDir.Z = coord3D.Z - pos.Z;
            }
            else
            {
                outDir.X = 0;
                outDir.Y = 0;
                outDir.Z = 1;
            }
        }

        /// <summary>
        /// Also called directly after list changes to rebuild the overlay. Unchecked, it only
        /// disposes the overlay; checked, it collects the lines of both lists and draws one
        /// direction at one position per line.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit1.Checked == false)
            {
                if (this.DrawObj != null)
                {
                    DrawObj.Dispose(); DrawObj = null;
                }
                return;
            }
            List<Geometry.Dots3D> lineDatas = new List<Geometry.Dots3D>();
            List<Scene3D.ModelInfo> modelesList = null;
            // Right-list lines are gathered first, then left-list lines, into the same lineDatas.
            GetModelInfoByListBox(this.listBox_InLin, ref modelesList);
            if (modelesList.Count > 0)
            {
                GetGeoAnyLine(this.Ctrl, modelesList, ref lineDatas);
            }
            // GetModelInfoByListBox appends, so the shared list is emptied before it is refilled
            // from the left list.
            modelesList.Clear();
            GetModelInfoByListBox(this.listBox_OutLin, ref modelesList);
            if (modelesList.Count > 0)
            {
                GetGeoAnyLine(this.Ctrl, modelesList, ref lineDatas);
            }
            Geometry.Dots3D dirs = new Geometry.Dots3D();
            Geometry.Dots3D positions = new Geometry.Dots3D();
            // Lines of fewer than two points still append the caller-created dir and pos
            // unchanged, keeping dirs and positions aligned with lineDatas.
            for (int i = 0; i < lineDatas.Count; i++)
            {
                Geometry.Dot3D dir = new Geometry.Dot3D();
                Geometry.Dot3D pos = new Geometry.Dot3D();
                GetLineDir_Pos(lineDatas[i], ref dir, ref pos);
                // dirs receives directions and positions receives positions, and they are passed
                // to DrawLinesDirection in that order.
                dirs.Append(dir);
                positions.Append(pos);
            }
            // With no lines, any old overlay is removed and nothing is drawn.
            if (dirs.Count < 1)
            {
                if (this.DrawObj != null)
                {
                    DrawObj.Dispose(); DrawObj = null;
                }
                return;
            }
            // The previous overlay is disposed before a new one is created, so only one direction
            // drawing stays in the scene.
            if (this.DrawObj != null)
            {
                DrawObj.Dispose(); DrawObj = null;
            }
            DrawObj = new G3DDrawLineCls(this.Ctrl);
            DrawObj.DrawLinesDirection(dirs, positions);
        }

        private void ContouLineToSurfaceDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // ClearAllData in FormClosing has usually already disposed the overlay; the null check
            // makes this a no-op then.
            if (this.DrawObj != null)
            {
                DrawObj.Dispose(); DrawObj = null;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only designer components; scene tinting is removed by ClearAllData, not
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both list boxes use MultiExtended selection, which lets MoveLin move several lines at
        /// once. The selection, colour-change, button, FormClosing and FormClosed handlers are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox_OutLin = new System.Windows.Forms.ListBox();
            this.listBox_InLin = new System.Windows.Forms.ListBox();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.colorSelectComboBox_BoundClr = new RalteTec.UI.Controls.ColorSelectComboBox();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.colorSelectComboBox_InClr = new RalteTec.UI.Controls.ColorSelectComboBox();
            this.button_Mdl = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxSplineFun = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comBoxSurClr = new RalteTec.UI.Controls.ColorSelectComboBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditChangeDir = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSplineFun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditChangeDir.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox_OutLin
            // 
            this.listBox_OutLin.ForeColor = System.Drawing.Color.Red;
            this.listBox_OutLin.FormattingEnabled = true;
            this.listBox_OutLin.ItemHeight = 14;
            this.listBox_OutLin.Location = new System.Drawing.Point(5, 26);
            this.listBox_OutLin.Name = "listBox_OutLin";
            this.listBox_OutLin.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_OutLin.Size = new System.Drawing.Size(127, 158);
            this.listBox_OutLin.TabIndex = 0;
            this.listBox_OutLin.SelectedIndexChanged += new System.EventHandler(this.listBox_OutLin_SelectedIndexChanged);
            // 
            // listBox_InLin
            // 
            this.listBox_InLin.ForeColor = System.Drawing.Color.Blue;
            this.listBox_InLin.FormattingEnabled = true;
            this.listBox_InLin.ItemHeight = 14;
            this.listBox_InLin.Location = new System.Drawing.Point(6, 26);
            this.listBox_InLin.Name = "listBox_InLin";
            this.listBox_InLin.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_InLin.Size = new System.Drawing.Size(127, 158);
            this.listBox_InLin.TabIndex = 1;
            this.listBox_InLin.SelectedIndexChanged += new System.EventHandler(this.listBox_InLin_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.groupBox1.Appearance.BorderColor = System.Drawing.Color.Black;
            this.groupBox1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.groupBox1.Appearance.Options.UseBackColor = true;
            this.groupBox1.Appearance.Options.UseBorderColor = true;
            this.groupBox1.Appearance.Options.UseFont = true;
            this.groupBox1.Appearance.Options.UseForeColor = true;
            this.groupBox1.Appearance.Options.UseTextOptions = true;
            this.groupBox1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.groupBox1.AppearanceCaption.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.AppearanceCaption.Options.UseForeColor = true;
            this.groupBox1.Controls.Add(this.listBox_OutLin);
            this.groupBox1.Controls.Add(this.colorSelectComboBox_BoundClr);
            this.groupBox1.Location = new System.Drawing.Point(2, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(137, 227);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.Text = "轮廓线列表";
            // 
            // colorSelectComboBox_BoundClr
            // 
            this.colorSelectComboBox_BoundClr.Location = new System.Drawing.Point(5, 191);
            this.colorSelectComboBox_BoundClr.Name = "colorSelectComboBox_BoundClr";
            this.colorSelectComboBox_BoundClr.SelectColorNumber = 0;
            this.colorSelectComboBox_BoundClr.Size = new System.Drawing.Size(127, 23);
            this.colorSelectComboBox_BoundClr.TabIndex = 20;
            this.colorSelectComboBox_BoundClr.SelectColorChangedEvent += new RalteTec.UI.Controls.ColorChangedHandler(this.colorSelectComboBox_BoundClr_SelectColorChangedEvent);
            // 
            // groupBox2
            // 
            this.groupBox2.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Appearance.Options.UseForeColor = true;
            this.groupBox2.AppearanceCaption.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.AppearanceCaption.Options.UseForeColor = true;
            this.groupBox2.Controls.Add(this.listBox_InLin);
            this.groupBox2.Controls.Add(this.colorSelectComboBox_InClr);
            this.groupBox2.Location = new System.Drawing.Point(181, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(137, 227);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.Text = "轮廓线列表";
            // 
            // colorSelectComboBox_InClr
            // 
            this.colorSelectComboBox_InClr.Location = new System.Drawing.Point(7, 191);
            this.colorSelectComboBox_InClr.Name = "colorSelectComboBox_InClr";
            this.colorSelectComboBox_InClr.SelectColorNumber = 0;
            this.colorSelectComboBox_InClr.Size = new System.Drawing.Size(127, 23);
            this.colorSelectComboBox_InClr.TabIndex = 19;
            this.colorSelectComboBox_InClr.SelectColorChangedEvent += new RalteTec.UI.Controls.ColorChangedHandler(this.colorSelectComboBox_InClr_SelectColorChangedEvent);
            // 
            // button_Mdl
            // 
            this.button_Mdl.Location = new System.Drawing.Point(163, 297);
            this.button_Mdl.Name = "button_Mdl";
            this.button_Mdl.Size = new System.Drawing.Size(75, 23);
            this.button_Mdl.TabIndex = 11;
            this.button_Mdl.Text = "建模";
            this.button_Mdl.UseVisualStyleBackColor = true;
            this.button_Mdl.Click += new System.EventHandler(this.button_Mdl_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(244, 297);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 12;
            this.button_Cancel.Text = "清空";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(3, 268);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Size = new System.Drawing.Size(312, 1);
            this.pictureEdit1.TabIndex = 13;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(181, 240);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "拼接方法:";
            // 
            // comboBoxSplineFun
            // 
            this.comboBoxSplineFun.Location = new System.Drawing.Point(233, 237);
            this.comboBoxSplineFun.Name = "comboBoxSplineFun";
            this.comboBoxSplineFun.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxSplineFun.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxSplineFun.Size = new System.Drawing.Size(85, 21);
            this.comboBoxSplineFun.TabIndex = 15;
            // 
            // comBoxSurClr
            // 
            this.comBoxSurClr.Location = new System.Drawing.Point(64, 237);
            this.comBoxSurClr.Name = "comBoxSurClr";
            this.comBoxSurClr.SelectColorNumber = 0;
            this.comBoxSurClr.Size = new System.Drawing.Size(75, 23);
            this.comBoxSurClr.TabIndex = 20;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 240);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 21;
            this.labelControl2.Text = "面颜色：";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(140, 85);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(42, 23);
            this.simpleButton1.TabIndex = 22;
            this.simpleButton1.Text = ">>";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(140, 132);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(42, 23);
            this.simpleButton2.TabIndex = 23;
            this.simpleButton2.Text = "<<";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(5, 275);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "显示线方向";
            this.checkEdit1.Size = new System.Drawing.Size(83, 19);
            this.checkEdit1.TabIndex = 24;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // checkEditChangeDir
            // 
            this.checkEditChangeDir.Location = new System.Drawing.Point(107, 275);
            this.checkEditChangeDir.Name = "checkEditChangeDir";
            this.checkEditChangeDir.Properties.Caption = "改变线方向";
            this.checkEditChangeDir.Size = new System.Drawing.Size(85, 19);
            this.checkEditChangeDir.TabIndex = 25;
            // 
            // ContouLineToSurfaceDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 323);
            this.Controls.Add(this.checkEditChangeDir);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.comBoxSurClr);
            this.Controls.Add(this.comboBoxSplineFun);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Mdl);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContouLineToSurfaceDlg";
            this.ShowIcon = false;
            this.Text = "轮廓线构面参数设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LinToSurParam_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ContouLineToSurfaceDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSplineFun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditChangeDir.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
