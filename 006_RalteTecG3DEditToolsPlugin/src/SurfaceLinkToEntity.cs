/*
 * Collects surface objects handed in through AddMode as "layerName#oid" entries in a list box,
 * highlights them in the 3D scene, and builds one solid entity from them into a surface layer
 * chosen in the combo box. AddMode records each entry's layer by name in str_layer, and every
 * method that walks the list parses entries back into a name and object ID and resolves the layer
 * through that dictionary. The closure-check button assembles the surfaces into an entity and,
 * when it is open, draws the returned lines as pipe tubes in a Graphics3D overlay. The build
 * button appends the entity, with the selected entry's attributes and fill color, to the target
 * layer and refreshes the scene.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.G3DAnalysis.GeoModeling;
using RalteTec.Geologic.Model;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.PlugUtility;
using TraitModel = RalteTec.Geologic.Model.TraitModel;

namespace RalteTec.G3DEditTools.Plugin
{
    public partial class SurfaceLinkToEntity : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Separator between layer name and object ID in each list entry, such as "Faults#12". A
        /// layer name that itself contains it splits into three parts, and that entry is rejected.
        /// </summary>
        String spit = "#";
        List<string> sfclsnames = new List<string>();//选择的要素类
        /// <summary>
        /// Handed out by GetModes; DeleteMode removes entries from it by matching layer URL.
        /// </summary>
        List<ModelInfo> infos = new List<ModelInfo>();//选择的数据;
        List<G3DLayer> allLayers = new List<G3DLayer>();
        /// <summary>
        /// Maps layer name to layer for every layer that has contributed an entry through AddMode;
        /// entries are only usable when their layer name is found here.
        /// </summary>
        Dictionary<string, G3DLayer> str_layer = new Dictionary<string, G3DLayer>();
        /// <summary>
        /// Candidate target layers for the built entity, keyed by name and filled once by
        /// InitSaveLayer.
        /// </summary>
        Dictionary<string, G3DLayer> Save_layer = new Dictionary<string, G3DLayer>();
        /// <summary>
        /// Overlay that holds the open-edge tubes drawn by the closure check; it is cleared on
        /// build, cancel and close.
        /// </summary>
        Graphics3D graphics = null;
        private SceneControl control;
        private Scene scene;
        private IApplication APP;
        public SurfaceLinkToEntity(IApplication app, SceneControl ctrl)
        {
            InitializeComponent();
            control = ctrl;
            scene = control.GetScene(0);
            graphics = control.CreateGraphics();
            APP = app;
            // Runs after InitializeComponent because it fills comboBoxEdit1, which must already
            // exist.
            InitSaveLayer();
           
        }

        /// <summary>
        /// 初始化保存图层的数量
        /// </summary>
        private void InitSaveLayer()
        {
            // With no control or scene the combo stays empty, so the build handler later returns
            // at its SelectedIndex check.
            if (control == null || scene == null)
                return;
            for (int i = 0; i < scene.LayerCount; i++)
            {
                G3DLayer layer = scene.GetLayer(i);

                // Only surface layers can receive the built entity.
                if (layer.GeometryType != GeomType.enumGeomAnySurface)
                    continue;
                // With duplicate names the first layer is kept, but the name is still listed
                // again, so both combo items resolve to that first layer.
                if (!Save_layer.ContainsKey(layer.Name))
                {
                    Save_layer.Add(layer.Name, layer);
                }

                comboBoxEdit1.Properties.Items.Add(layer.Name);

            }
            // Preselects the first layer so the build has a target without user action.
            if (Save_layer.Count > 0)
            {
                comboBoxEdit1.SelectedIndex = 0;
            }
        }

        
        #region 公共方法初始函数

        public List<ModelInfo> GetModes()
        {
            // Returns the form's own list object, so changes made by the caller affect the form's
            // state.
            return  infos;
        }
        /// <summary>
        /// 将选择好的数据加载到list中
        /// </summary>
        /// <param name="layers"></param>
        /// <param name="info"></param>
        public void AddMode(List<G3DLayer> layers, List<ModelInfo> info)
        {
            // Pairs layers[k] with info[k] by position; null or different-length lists make the
            // call do nothing. Only each info's ModelID is used.
            if (layers == null || info == null)
                return;
            if (layers.Count != info.Count)
                return;

            int indexL = -1;
            string temp = "";
            for (int k = 0; k < layers.Count; k++)
            {
                temp = layers[k].Name + spit + info[k].ModelID.ToString();

                // Works as a toggle: an entry already present is removed, so passing the same
                // layer and ID twice leaves no entry. str_layer keeps the layer either way.
                indexL = listBoxControlOIDs.Items.IndexOf(temp);

                if (indexL >= 0)
                {
                    listBoxControlOIDs.Items.RemoveAt(indexL);
                   
                }
                else
                {
                    if (!str_layer.ContainsKey(layers[k].Name))
                    {
                        str_layer.Add(layers[k].Name, layers[k]);
                    }
                    listBoxControlOIDs.Items.Add(temp);
                }
            }
            // Redraws highlights for what remains, then selects the last entry, or -1 when the
            // list is empty.
            HightMode();
            listBoxControlOIDs.SelectedIndex = listBoxControlOIDs.Items.Count-1;
        }
        /// <summary>
        /// 获取选择对象的集合
        /// </summary>
        /// <param name="suflist"></param>
        /// <param name="rcd"></param>
        /// <param name="ginfo"></param>
        /// <returns></returns>
        public int GetGeoAnySurface(ref List<GeoAnySurface> suflist, ref Record rcd, ref SurfaceInfo ginfo)
        {
            // Collects geometry for every parseable entry, but fills rcd and ginfo only from the
            // selected entry, so with no selection the caller's values are left as passed. The
            // return value is always 1.
            SFeatureCls pCls=null;
            Record rcd1 = null; 
            string LayerName = "";
            string selStr="";
            int oid=0;
            for(int i=0;i<listBoxControlOIDs.Items.Count;i++)
            {
                selStr =  (listBoxControlOIDs.Items[i]).ToString();
                if (!GetLayerName(selStr, ref LayerName, ref oid))
                    continue;

                if (!str_layer.ContainsKey(LayerName))
                    continue;
                G3DLayer pLayer = str_layer[LayerName];
                if (pLayer == null)
                    continue;
                pCls = pLayer.GetData() as SFeatureCls;
                if (pCls == null)
                    continue;
                IGeometry geo = pCls.GetGeometry(oid);
                if (geo != null && geo is GeoAnySurface)
                {
                    suflist.Add(geo as GeoAnySurface);
                }
                // The record and info come from the selected entry even when its geometry is not a
                // GeoAnySurface.
                if(listBoxControlOIDs.SelectedIndex ==i)
                {
                    rcd1 = pCls.GetAtt(oid);
                    rcd = rcd1;
                    ginfo = (SurfaceInfo)pCls.GetInfo(oid);
                }
            
            }
            return 1;
        }

        /// <summary>
        /// 获取listbox中 图层名称和oid
        /// </summary>
        /// <param name="selStr"></param>
        /// <param name="LayerName"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        private bool  GetLayerName(string selStr,ref string LayerName,ref int oid)
        {
            List<string> splitChara = new List<string>();
            splitChara.Add(spit);
            // RemoveEmptyEntries makes "L#" and "#5" yield one part and "A#B#3" yield three; all
            // of these fail the two-part check.
            string[] temp = selStr.Split(splitChara.ToArray(),StringSplitOptions.RemoveEmptyEntries);
            if (temp.GetLength(0) != 2)
            {
                LayerName = "";
                oid = 0;
                return false;
            }

            LayerName = temp[0];
            // On a non-numeric ID, LayerName already holds the first part and oid is 0, since
            // TryParse sets its out value on failure.
            if (!int.TryParse(temp[1],out oid))
            {
               
                return false;
            }


            return true;
        }

        /// <summary>
        /// 所有选择的集合
        /// </summary>
        private void HightMode()
        {
            int oid = 0;
            string selStr = "";
            string LayerName="";
            // Clears all custom display first, then re-highlights each entry one call at a time,
            // so removed entries lose their highlight.
            control.StopCustomDisplay();

            for (int i = 0; i < listBoxControlOIDs.Items.Count; i++)
            {
                selStr = selStr = (listBoxControlOIDs.Items[i]).ToString();
                if (!GetLayerName(selStr,ref LayerName ,ref oid))
                    continue;
                if (!str_layer.ContainsKey(LayerName))
                    continue;
                G3DLayer pLayer = str_layer[LayerName];
                int iLayer = pLayer.GetLayerRenderIndex(); 
                // Objects are addressed by the layer's render index plus the object ID as uint.
                control.StartCustomDisplay(scene, (uint)iLayer,new uint[1]{(uint)oid}, CustomDisplayType.CUSDISHighLight);
            }
        }
        /// <summary>
        /// 删除图层
        /// </summary>
        /// <param name="selStr"></param>
        private bool DeleteMode(string selStr)
        {
            int oid = 0;
            string LayerName = "";
            if (!GetLayerName(selStr, ref LayerName, ref oid))
                return false;
            if (!str_layer.ContainsKey(LayerName))
                return false;
            G3DLayer pLater = str_layer[LayerName];

             // Clears all custom display, then stops it for this one object on its layer.
             control.StopCustomDisplay();
            int iLayer = pLater.GetLayerRenderIndex(); 
            control.StopCustomDisplay(scene, (uint)iLayer,new uint[1]{(uint)oid});
            G3DLayer tempLayer = null;
            // Removes only the first infos entry whose layer URL matches, compared
            // case-insensitively. Matching is by layer, not by object, so each call removes at
            // most one entry.
            for (int i = 0; i < infos.Count; i++)
            {
                tempLayer = scene.GetLayerEx((int)infos[i].LayerIndex);
                if(String.Compare(tempLayer.URL,pLater.URL,true) ==0)
                {
                    infos.RemoveAt(i);
                    break;
                }
            }
            return true;
        }
        #endregion

        #region 从listbox中移除
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // Removes only the list entry; str_layer and infos are left unchanged.
            int index = listBoxControlOIDs.SelectedIndex;
            if (index < 0)
                return;

            listBoxControlOIDs.Items.RemoveAt(index);

            HightMode();
        }
        #endregion

        #region 获取表中的数据
        private void listBoxControlOIDs_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the selection handler to isolate the selected object again.
            listBoxControlOIDs_SelectedIndexChanged(null, null);
        }

        private void GetData(ref List<GeoAnySurface> surfaces )
        {
            int oid = 0;
            string selStr = "0";
            string LayerName = "";
            // Unlike GetGeoAnySurface, a malformed entry or unregistered layer ends the whole
            // scan. For entries "A#1", "bad", "B#2", only A's surface is collected. A null layer,
            // non-feature data or non-surface geometry skips just that entry.
            for (int i = 0; i < listBoxControlOIDs.Items.Count; i++)
            {
                selStr = (listBoxControlOIDs.Items[i]).ToString();
                List<string> splitChara = new List<string>();
                splitChara.Add(spit);
                string[] temp = selStr.Split(splitChara.ToArray(), StringSplitOptions.RemoveEmptyEntries);
                if (temp.GetLength(0) != 2)
                {
                    return;
                }
                LayerName = temp[0];
                selStr = temp[1];
                if (!int.TryParse(selStr, out oid))
                {
                    return;
                }
                if (!str_layer.ContainsKey(LayerName))
                    return;
                G3DLayer pLayer = str_layer[LayerName];
                if (pLayer == null)
                    continue;

                SFeatureCls pTempFea = pLayer.GetData() as SFeatureCls;
                if (pTempFea == null)
                    continue;
                GeoAnySurface geoAny = pTempFea.GetGeometry(oid) as GeoAnySurface;
                if (geoAny == null)
                    continue;
                surfaces.Add(geoAny);
            }
        }


        #endregion

        #region  判断面的封闭性
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            List<GeoAnySurface> suflist = new List<GeoAnySurface>();
            Record rcd = new Record();
            GetData(ref suflist);
            if (suflist.Count < 1)
            {
                return;
            }
            GeoAnyEntity pEntity = new GeoAnyEntity();
            // A result of zero or less is treated as failure and ends the check silently.
            if (TraitModel.GeoMode.SurfaceToEntity(suflist.ToArray(), ref pEntity) <= 0)
                return;
            GeoLines pTemp = new GeoLines();
            // When the entity is not closed, pTemp is read afterwards as the lines to draw as
            // tubes.
            if (TraitModel.GeoMode.CheckEntitiyClose(pEntity, pTemp))
            {
                // Answering Yes runs the build handler; the overlay is cleared in both cases.
                if (MessageBox.Show("当前体封闭了！是否直接构体？", "判断封闭性", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    simpleButton2_Click(null, null);
                }
                if (graphics != null)
                    graphics.RemoveAll();
                return;
            }

            #region get info
            SurfaceInfo pGinfo = new SurfaceInfo();
            pGinfo.FillColor = 7;
            pGinfo.PatID = -1;
            PipeCircleSec pSec = null;
            pSec = new PipeCircleSec(25, 10, 9);
            PipeModelInfo info = new PipeModelInfo();
            info.CBType = CornerBuildMode.CBPip;
            info.IsDoubleCreate = false;
            info.IsShowEdges = false;

            List<uint> oids = new List<uint>();

            List<GeoMultiSurface> tubelist = new List<GeoMultiSurface>();
            for (int i = 0; i < pTemp.Count; i++)
            {
                // Each item is cast with "as", so an item that is not a GeoVarLine is passed on as
                // null.
                GeoVarLine line = pTemp[i] as GeoVarLine;
                GeoMultiSurface temp = new GeoMultiSurface();
                GeoModelCommon.CreatePipeSurByLine(temp, line, pSec, info, 0f, null, 1.0);
                tubelist.Add(temp);
            }

            // Reuses the overlay and clears earlier tubes, so repeated checks do not stack
            // drawings.
            if (graphics == null)
            {
                graphics = control.CreateGraphics();
            }
            else
            {
                graphics.RemoveAll();
            }

            // All tubes share one SurfaceInfo with fill color 7.
            SurfaceInfo tempInfo = new SurfaceInfo();
            tempInfo.FillColor = 7;
            for (int i = 0; i < tubelist.Count; i++)
            {
                Model pModel = new Model();
                pModel = pModel.FromGeometry(tubelist[i]);
                pModel.SetSurfaceInfo(tempInfo);
               graphics.Append(pModel);
            }
            #endregion
        }
        #endregion

        #region  构体

        private void simpleButton2_Click(object sender, EventArgs e)
        {

            SFeatureCls saveCls = null;
            G3DLayer saveLayer = null;
            if (saveCls == null)
            {
                // Without a selected target layer nothing is built.
                if (comboBoxEdit1.SelectedIndex < 0)
                    return;
                string name = ((comboBoxEdit1.Properties.Items[comboBoxEdit1.SelectedIndex]).ToString());
                if (!Save_layer.ContainsKey(name))
                {
                    return;
                }
                saveLayer = Save_layer[name];
                if (saveLayer == null)
                    return;
                saveCls = new SFeatureCls();
                // The target feature class is opened from the layer URL; the exit paths below
                // close and dispose it.
                saveCls.Open(saveLayer.URL);
                if (saveCls == null)
                {
                    MessageBox.Show("无存储位置！");
                    return;
                }
            }

            #region -get surface instance
            List<GeoAnySurface> suflist = new List<GeoAnySurface>();
            Record rcd = new Record();
            SurfaceInfo sourceInfo = new SurfaceInfo();
            // rcd and sourceInfo come from the selected list entry, and keep their freshly built
            // defaults when none is selected.
            int iRst = GetGeoAnySurface(ref suflist, ref rcd, ref sourceInfo);
            if (suflist.Count < 1)
            {
                saveCls.Close();
                saveCls.Dispose();
                saveCls = null;
                return;
            }
            #endregion

            #region -判断简单性
            // A result below 1 counts as not closed, checked with tolerance 1e-5. Declining runs
            // the closure check to draw the open edges, then aborts.
            long iRrt = TraitModel.CGMdlingInsertPnts_.G3DSecDIFLibAPI_ISEntity(suflist.ToArray(), 1e-5);

            if (iRrt < 1)
            {
                MessageBoxButtons dr = MessageBoxButtons.YesNo;
                DialogResult drRst = MessageBox.Show("所选择的地质面不封闭，是否继续构体？", "提示", dr);
                if (drRst != DialogResult.Yes)
                {
                    this.simpleButton1_Click(null, null);
                    saveCls.Close();
                    saveCls.Dispose();
                    saveCls = null;
                    return;
                }

            }
            #endregion


            #region -build entity
            GeoAnyEntity pEntity = new GeoAnyEntity();
            if (TraitModel.GeoMode.SurfaceToEntity(suflist.ToArray(), ref pEntity) <= 0)
            {
                saveCls.Close();
                saveCls.Dispose();
                return;
            }
            int iNum = pEntity.GetSurfaceNum();
            #endregion


            #region -set info
            EntityInfo ginfo = new EntityInfo();
            // Only the fill color is carried over from the source surface's info.
            ginfo.FillColor = sourceInfo.FillColor;


            if (!saveCls.HasOpen())
            {
                saveCls.Dispose();
                return;
            }

            // An object ID of zero or less is treated as a failed append.
            long oid = saveCls.Append(pEntity, rcd, ginfo);
            if (oid <= 0)
            {
                saveCls.Close();
                saveCls.Dispose();
                return;
            }
            int iLayer = saveLayer.GetLayerRenderIndex();
            // Tells the scene a model was appended at the new ID on the target layer's render
            // index, so it appears without a reload.
            control.UpdateScene(scene, iLayer, (uint)oid, ModelOperType.ModelAppend);
            saveCls.Close();
            saveCls.Dispose();
            saveCls = null;
            control.StopCustomDisplay();
            if (graphics != null)
                graphics.RemoveAll();
            // The list is emptied after a successful build; str_layer keeps its layers.
            listBoxControlOIDs.Items.Clear();
            #endregion

        }


        #endregion

        #region 当刷新的时候
        private void listBoxControlOIDs_SelectedIndexChanged(object sender, EventArgs e)
        {
            

            // All highlights are redrawn first, then the selected object is started with
            // only-object display on top of them.
            HightMode();
            int index = listBoxControlOIDs.SelectedIndex;
            // No selection leaves only the highlights drawn.
            if (index < 0)
                return;
            string selStr =  (listBoxControlOIDs.Items[index]).ToString();
            string LayerName = "";
            int oid = 0;
            if (!GetLayerName(selStr, ref LayerName, ref oid))
                return;

            G3DLayer pLayer = null;
            if (!str_layer.ContainsKey(LayerName))
                return;

            pLayer = str_layer[LayerName];
            if (pLayer == null)
                return;

            int iLayer = pLayer.GetLayerRenderIndex(); 
            control.StartCustomDisplay(scene, (uint)iLayer,new uint[1]{(uint)oid}, CustomDisplayType.CUSDISOnlyObj);
        }   
        #endregion

        #region 取消
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            // Empties the list and the overlay; the form stays open.
            listBoxControlOIDs.Items.Clear();
            if (graphics != null)
            {
                graphics.RemoveAll();
            }
        }
        #endregion

        #region  将焦点返回主界面
        /// <summary>
        /// Win32 SetFocus gives keyboard focus to the window with the given handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetFocus")]
        public static extern IntPtr SetFocus(IntPtr hand);

        #endregion

        #region 当退出的时候
        private void SurfaceLinkToEntity_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the overlay tubes so they do not stay in the scene after the form closes.
            if (graphics != null)
            {
                graphics.RemoveAll();
            }

            // Hands keyboard focus back to the main window, whose handle XHelp supplies.
            SetFocus(XHelp.GetMainWindowHandle());
        }   
        #endregion
    }
}
