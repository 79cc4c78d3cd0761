/*
 * Lets the user build a 3D geological body from surfaces shown in a scene. Surfaces of a source
 * feature class are added from outside through AddMode(long): the first one sets the reference
 * attributes (lastRcd) and fill info (lastInfo), and each later one must match that reference on
 * the checked attribute fields. The search buttons look for more surfaces that
 * GeoMode.CheckSurfacesLink reports as linked to every checked source surface. They search the
 * source class first and then the checked other surface layers, listing hits from other layers as
 * "layer#oid" strings. Building gathers every listed surface, checks closure, converts them into a
 * GeoAnyEntity and appends it to the entity layer with the reference attributes. The closure check
 * can instead draw the lines it returns as tubes in a temporary graphics layer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects.Att;
using RalteTec.G3DMappingBase;
using RalteTec.Scene3D;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model;
using RalteTec.UI.Controls;
using RalteTec.G3DAnalysis.GeoModeling;


namespace RalteTec.G3DEditTools.Plugin
{
    public partial class CreateEntity : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Scene control that hosts the scene. Used for highlighting, jumping, scene updates and
        /// creating temporary graphics.
        /// </summary>
        private RalteTec.Scene3D.SceneControl control;
        /// <summary>
        /// First scene of the control. It stays null when the control has no scene.
        /// </summary>
        private RalteTec.Scene3D.Scene scene;
        private RalteTec.PluginEngine.IApplication App;
        /// <summary>
        /// URL of the source layer. OpenInit opens it as OriSfcls.
        /// </summary>
        private string sfclsURL = "";
        /// <summary>
        /// Source feature class. It supplies geometry and attributes for every plain oid in the
        /// source lists and the search over the class itself.
        /// </summary>
        private RalteTec.GeoDataBase.SFeatureCls OriSfcls = null;
        /// <summary>
        /// Source layer passed in by the caller. Its name is left out of the searchable layers, and
        /// its render index is used to highlight source oids.
        /// </summary>
        private RalteTec.Scene3D.G3DLayer Layer = null;
        /// <summary>
        /// Separator between layer name and oid in listBoxControlLinkOids entries. Entries are
        /// written as name + spit + oid and split on it again when read back.
        /// </summary>
        private string spit = "#";
        /// <summary>
        /// Layer resolved from the most recently parsed "layer#oid" entry. Both the double-click
        /// handler and GetData overwrite it.
        /// </summary>
        private RalteTec.Scene3D.G3DLayer nowLayer = null;
        /// <summary>
        /// Attributes of the first surface added through AddMode(long). They are the comparison
        /// reference for later additions and the attributes of the built entity.
        /// </summary>
        private RalteTec.GeoObjects.Att.Record lastRcd = null;
        /// <summary>
        /// Surface info of that first surface. Its FillColor becomes the built entity's fill
        /// colour.
        /// </summary>
        private RalteTec.GeoObjects.Info.SurfaceInfo lastInfo = null;
        /// <summary>
        /// Searchable surface layers keyed by layer name. InitSearchLayer fills it, and every
        /// "layer#oid" entry is resolved through it.
        /// </summary>
        private Dictionary<string, RalteTec.Scene3D.G3DLayer> str_Layer = new Dictionary<string, RalteTec.Scene3D.G3DLayer>();
        /// <summary>
        /// Feature class of the entity layer that receives built bodies. It is null until an entity
        /// layer is found and opened successfully.
        /// </summary>
        private RalteTec.GeoDataBase.SFeatureCls SaveEntity = null;
        /// <summary>
        /// Layer owning SaveEntity. Its render index tells the scene which layer gained the new
        /// entity.
        /// </summary>
        private RalteTec.Scene3D.G3DLayer entityLayer = null;
        /// <summary>
        /// Temporary scene graphics that show open lines from the closure check. It is created
        /// lazily and cleared before each redraw and on close.
        /// </summary>
        private RalteTec.Scene3D.Graphics3D graphics = null; 

        /// <summary>
        /// Needs a scene in the control. Opens the source class, fills the field and layer lists,
        /// and tries to open the entity layer as the save target.
        /// </summary>
        public CreateEntity(G3DLayer lyer, RalteTec.PluginEngine.IApplication app, RalteTec.Scene3D.SceneControl ctrl)
        {
            InitializeComponent();
            Layer = lyer;
            App = app;
            control = ctrl;
            // With no scene the constructor stops here, so OriSfcls, SaveEntity and every list
            // stay empty.
            if (control.GetSceneNum() > 0)
            {
                scene = control.GetScene(0);
                
            }
            else
            {
                return;
            }
            // Must be set before OpenInit, which opens the feature class at this URL.
            sfclsURL = Layer.URL;
            buttonEditOpenCls.Text = sfclsURL;
            OpenInit();
            InitSearchLayer();
            //保存构体初始化
            var layer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.GeomAnyEntity);
            // If no entity layer is found or it fails to open, SaveEntity stays null and
            // simpleButton5_Click tries again when building.
            if (layer != null && layer.m_g3dLayer != null)
            {
                entityLayer = layer.m_g3dLayer;
                SaveEntity = new SFeatureCls();
                if (!SaveEntity.Open(layer.m_g3dLayer.URL))
                {
                    SaveEntity.Dispose();
                    SaveEntity = null;
                }
            }

        }

        /// <summary>
        /// 初始化3维场景图层
        /// </summary>
        void InitSearchLayer()
        {
            // Needs both control and scene, since layers are read from the scene.
            if (control == null || scene == null)
            {
                return;
            }
            // The dictionary is keyed by layer name, so of two surface layers with the same name
            // only the first is listed.
            str_Layer.Clear();
            for (int i = 0; i < scene.LayerCount; i++)
            {
               G3DLayer _layer= scene.GetLayer(i);
               // Only surface layers can supply surfaces to link with, so other geometry types are
               // skipped.
               if (_layer.GeometryType != GeomType.GeomAnySurface)
               {
                   continue;
               }
               // The source layer is left out because its own surfaces are searched separately by
               // SearchSelfSfcls.
               if (_layer.Name==Layer.Name)
               {
                   continue;
               }
               if (str_Layer.ContainsKey(_layer.Name))
               {
                   continue;
               }
               str_Layer.Add(_layer.Name, _layer);
               this.checkedListBoxControlLayers.Items.Add(false, _layer.Name);
            }
        }

        //初始化
        private void OpenInit()
        {
            // The opened class is kept in OriSfcls for the life of the form and closed in
            // CreateEntity_FormClosed.
            OriSfcls = new SFeatureCls();
            //打开要素类
            if (!OriSfcls.Open(sfclsURL))
            {
                // If opening fails, the attribute field list stays empty, so IsRcdsEqual compares
                // no field values.
                return;
            }
            //提取属性结构
            RalteTec.GeoObjects.Att.Fields fields = OriSfcls.Fields;
            if (fields == null)
            {
                return;
            }
            // 遍历属性结构
            for(int i = 0; i < fields.Count; i++)
            {
                RalteTec.GeoObjects.Att.Field field = fields.GetItem(i);
                if(field == null)
                {
                    continue;
                }
                string name = field.FieldName;
                // Names are compared case-insensitively, so "ID" or "MPAREA" are hidden as well.
                // These fields are never offered as matching criteria.
                if(string.Compare(name,"id",true) == 0)
                {
                    continue;
                }
                if (string.Compare(name, "mpArea", true) == 0)
                {
                    continue;
                }
                if (string.Compare(name, "mpPerimeter", true) == 0)
                {
                    continue;
                }
                this.checkedListBoxControlRcd.Items.Add(false, name);
            }

        }

        /// <summary>
        /// 判断属性结构同一性
        /// </summary>
        private bool IsRcdsEqualS(Record rcd1,Record rcd2)
        {
            // Returns true only when both records and their field collections exist and the field
            // counts are equal. No field values are compared.
            if (rcd1 == null || rcd2 == null)
            {
                return false;
            }
            if (rcd1.Fields == null || rcd2.Fields == null)
            {
                return false;
            }
            int num = rcd1.Fields.Count;
            if (num != rcd2.Fields.Count)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 外部调用添加选中体
        /// </summary>
        public void AddMode(string layerName,int oid)
        {
            // Layers that are not in the searchable set are ignored, so only names listed by
            // InitSearchLayer can enter the link list.
            if(!str_Layer.ContainsKey(layerName))
            {
                return;
            }
            // Builds the "layer#oid" key, e.g. "Fault1" and 12 give "Fault1#12". The same key is
            // used for duplicate checks in Search.
            string mode = layerName + spit + oid.ToString();
            if(!listBoxControlLinkOids.Items.Contains(mode))
            {
                listBoxControlLinkOids.Items.Add(mode);
            }
        }

        /// <summary>
        /// 外部添加体
        /// </summary>
        public void AddMode(long oid)
        {
            // The first oid of an empty list becomes the reference. Its attributes and surface
            // info are stored and are not checked against anything.
            if (this.checkedListBoxControlOIDS.Items.Count == 0)
            {
                this.checkedListBoxControlOIDS.Items.Add(false, oid.ToString());
                lastRcd = OriSfcls.GetAtt(oid);
                lastInfo = OriSfcls.GetInfo(oid) as SurfaceInfo;
            }
            else
            {
                // Later oids are compared with the reference on the checked attribute fields. A
                // mismatch or a null reference record rejects the oid silently. The same oid can
                // still be added twice.
                Record rcd = OriSfcls.GetAtt(oid);
                if (!IsRcdsEqual(lastRcd, rcd))
                {
                    return;
                }
                this.checkedListBoxControlOIDS.Items.Add(false, oid.ToString());
            }
        }

        /// <summary>
        /// 双击选择结构局面
        /// </summary>
        private void listBoxControlOriOId_DoubleClick(object sender, EventArgs e)
        {
            int oid = 0;
            // Items in this list are oids found by a source search, so the text must parse as an
            // integer.
            int sel = this.listBoxControlOriOId.SelectedIndex;
            if (sel < 0)
            {
                return;
            }
            if(!int.TryParse(this.listBoxControlOriOId.Items[sel].ToString(),out oid))
            {
                return;
            }
            int layerIndex = Layer.GetLayerRenderIndex();
            // Clears the previous highlight so that only the double-clicked surface is shown.
            control.StopCustomDisplay();
            // Highlights the surface in the source layer, addressed by the layer's render index
            // and the oid.
            control.StartCustomDisplay(scene, (uint)layerIndex, new uint[] { (uint)oid }, CustomDisplayType.CDTSurround);//非定位高亮使用
            if (checkEditJump.Checked)
            {
                control.Jump2(scene, (uint)layerIndex,(uint)oid);//定位高亮使用
            }
        }

        /// <summary>
        /// 两体相等判定
        /// </summary>
        private bool IsRcdsEqual(Record rcd0, Record rcd2)
        {
            // Records need equal field counts. Then each checked attribute field must hold equal
            // values in both records.
            if (rcd0 == null || rcd2 == null)
            {
                return false;
            }
            if (rcd0.Fields == null || rcd2.Fields == null)
            {
                return false;
            }
            int num = rcd0.Fields.Count;
            if (num != rcd2.Fields.Count)
            {
                return false;
            }
            // Reads the checked field names at the moment of the call, so changing the checks
            // changes later comparisons and searches.
            List<string> names = new List<string>();
            for (int i = 0; i < this.checkedListBoxControlRcd.Items.Count; i++)
            {
                if(this.checkedListBoxControlRcd.Items[i].CheckState==CheckState.Checked)
                {
                    names.Add(this.checkedListBoxControlRcd.Items[i].ToString());
                }
            }
            for (int i = 0; i < names.Count; i++)
            {
                object value0 = rcd0.GetValue(names[i]);
                object value2 = rcd2.GetValue(names[i]);
                // A null value on either side counts as a match for that field.
                if (value0 == null || value2 == null)
                {
                    continue;
                }
                // Uses object.Equals, so values of different boxed types, such as int 1 and long
                // 1, are not equal. With no checked field any two records with equal field counts
                // match.
                if(!value0.Equals(value2))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends to oidStrs, and to the link list, every surface of the layer that is linked to
        /// all source surfaces. Entries already in the link list are skipped, so repeated searches
        /// add no duplicates.
        /// </summary>
        private void Search(List<GeoAnySurface> oriSurface, G3DLayer layer, ref List<string> oidStrs)
        {
            if (oriSurface == null || layer == null)
            {
                return;
            }
            if(oidStrs==null)
            {
                oidStrs = new List<string>();
            }
            // Union of the source bounding rectangles, used as a cheap pre-filter before the
            // costly link test.
            Rect range = GetMaxRect(oriSurface);
            SFeatureCls sfcls = layer.GetData() as SFeatureCls;
            if (sfcls == null)
            {
                return;
            }
            bool isEqal = true;
            // Walks the record set returned by Select(null). Each continue in the loop jumps to
            // MoveNext, so it moves on to the next record.
            RecordSet rcds = sfcls.Select(null);
            string mode = "";
            if (rcds != null)
            {
                if(rcds.MoveFirst())
                {
                    do
                    {
                        if(rcds.IsEOF)
                        {
                            break;
                        }
                        mode = layer.Name + spit + rcds.CurrentID.ToString();
                        if (listBoxControlLinkOids.Items.Contains(mode))
                        {
                            continue;
                        }
                        GeoAnySurface su = sfcls.GetGeometry(rcds.CurrentID) as GeoAnySurface;
                        if(su==null)
                        {
                            continue; 
                        }
                        Rect r = su.CalRect();
                        // When either rectangle is missing, for example with an empty source list,
                        // the pre-filter is skipped.
                        if (range != null && r != null)
                        {
                            if (!IsRectInterRect(range, r))
                            {
                                continue;
                            }
                        }
                        isEqal = true;

                        // A candidate must be linked to every source surface, not just one. With
                        // an empty source list the loop never runs and every surface of the layer
                        // is accepted.
                        foreach (GeoAnySurface su0 in oriSurface)
                        {
                            if (!GeoMode.CheckSurfacesLink(su0, su, null, null))
                            {
                                isEqal = false;
                                break;
                            }
                        }
                        if (!isEqal)
                        {
                            continue;
                        }
                        oidStrs.Add(mode);
                        listBoxControlLinkOids.Items.Add(mode);
                    } while (rcds.MoveNext());
                }
                // The record set is released whether or not MoveFirst succeeded.
                rcds.Detach();
                rcds.Dispose();
                rcds = null;
            }
        }

        private void SearchLayers(List<GeoAnySurface> oriSurface, int oid,ref List<string> oids)
        {
            if (oriSurface == null)
            {
                return;
            }
            if (oids == null)
            {
                oids = new List<string>();
            }
            
            // Only checked layers are searched. Names missing from str_Layer are skipped.
            int total = this.checkedListBoxControlLayers.Items.Count;
            for (int i = 0; i < total; i++)
            {
                if (this.checkedListBoxControlLayers.Items[i].CheckState != CheckState.Checked)
                {
                    continue;
                }
                string name = this.checkedListBoxControlLayers.Items[i].ToString();
                if (!str_Layer.ContainsKey(name))
                {
                    continue;
                }
                G3DLayer layer = str_Layer[name];
                Search(oriSurface, layer, ref oids);
            }
        }

        /// <summary>
        /// Tests overlap in X and Y only, with a 0.00001 tolerance, so touching rectangles count.
        /// For example, rect0.XMax = 10 and rect1.XMin = 10.000005 still intersect because
        /// 10.000005 is not above 10.00001.
        /// </summary>
        private bool IsRectInterRect(Rect rect0, Rect rect1)
        {
            if (rect0.XMin > rect1.XMax + 0.00001)
            {
                return false;
            }
            if (rect1.XMin > rect0.XMax + 0.00001)
            {
                return false;
            }
            if (rect0.YMin > rect1.YMax + 0.00001)
            {
                return false;
            }
            if (rect1.YMin > rect0.YMax + 0.00001)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the XY bounding rectangle of all surfaces, or null for a null or empty list. For
        /// example, [0,0]-[5,5] and [3,-2]-[8,4] give [0,-2]-[8,5].
        /// </summary>
        private Rect GetMaxRect(List<GeoAnySurface> sufs)
        {
            Rect ret = null;
            if (sufs == null)
            {
                return ret;
            }
            if (sufs.Count < 1)
            {
                return null;
            }
            // The rectangle of the first surface is widened in place by each later one.
            ret = sufs[0].CalRect();
            for (int i = 1; i < sufs.Count; i++)
            {
                Rect r = sufs[i].CalRect();
                ret.XMin = ret.XMin < r.XMin ? ret.XMin : r.XMin;
                ret.YMin = ret.YMin < r.YMin ? ret.YMin : r.YMin;
                ret.XMax = ret.XMax > r.XMax ? ret.XMax : r.XMax;
                ret.YMax = ret.YMax > r.YMax ? ret.YMax : r.YMax;
            }
            return ret;
        }

        /// <summary>
        /// Collects oids of the source class that pass three tests. Each must match the attributes
        /// of oid, overlap the source bounds and be linked to every source surface.
        /// </summary>
        private void SearchSelfSfcls(List<GeoAnySurface> oriSurfaces, int oid, ref List<long> oids)
        {
            // oid is the reference record. When it is 0, for example because no source item was
            // checked, nothing is searched.
            if (oid <= 0 || oriSurfaces == null)
            {
                return;
            }
            if (oids == null)
            {
                oids = new List<long>();
            }
            bool isEqal = true;
            // Reference attributes for the filter below. If this is null, IsRcdsEqual rejects
            // every candidate that has a record.
            Record oriRcd = OriSfcls.GetAtt((long)oid);
            //以oriSurfaces的范围为搜索范围
            Rect range = GetMaxRect(oriSurfaces);
            RecordSet rcds = OriSfcls.Select(null);
            if (rcds != null)
            {
                Record rcd = null;
                if (rcds.MoveFirst())
                {
                    do
                    {
                        if (rcds.IsEOF)
                        {
                            break;
                        }
                        // The reference itself, oids already in the source list and oids already
                        // found are all left out.
                        if (rcds.CurrentID == oid)
                        {
                            continue;
                        }
                        if(this.checkedListBoxControlOIDS.Items.Contains(rcds.CurrentID.ToString()))
                        {
                            continue;
                        }
                        if (oids.Contains(rcds.CurrentID))
                        {
                            continue;
                        }
                        rcd = OriSfcls.GetAtt(rcds.CurrentID);
                        // A candidate without an attribute record skips the attribute test and
                        // goes on to the geometry tests.
                        if (rcd != null)
                        {
                            if (!IsRcdsEqual(rcd, oriRcd))
                            {
                                continue;
                            }
                        }
                        GeoAnySurface su = OriSfcls.GetGeometry(rcds.CurrentID) as GeoAnySurface;
                        if (su == null)
                        {
                            continue;
                        }
                        //判断外包矩形的相交性
                        Rect r = su.CalRect();
                        if(range!=null&&r!=null)
                        {
                            if(!IsRectInterRect(range,r))
                            {
                                continue;
                            }
                        }
                        isEqal = true;
                        foreach (GeoAnySurface su0 in oriSurfaces)
                        {
                            if (!GeoMode.CheckSurfacesLink(su0, su, null, null))
                            {
                                isEqal = false;
                                break;
                            }
                        }
                        if(!isEqal)
                        {
                            continue;
                        }
                        oids.Add(rcds.CurrentID);
                    } while (rcds.MoveNext());
                    rcds.Detach();
                    rcds.Dispose();
                    rcds = null;
                }
            }

        }

        /// <summary>
        /// 搜索
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // After the loop, oid holds the parse result of the last checked item. TryParse sets
            // it to 0 when that item fails to parse. This value is the attribute reference for
            // SearchSelfSfcls.
            int oid = 0;
            // Both result lists are cleared, so this button runs a fresh search of both the source
            // class and the other layers.
            this.listBoxControlOriOId.Items.Clear();
            this.listBoxControlLinkOids.Items.Clear();
            List<GeoAnySurface> oriSurface = new List<GeoAnySurface>();
            List<long> sufOids = new List<long>();
            List<string> oidStrs = new List<string>();
            for (int i = 0; i < this.checkedListBoxControlOIDS.Items.Count; i++ )
            {
                // Only checked source items take part as surfaces to link against.
                if(this.checkedListBoxControlOIDS.Items[i].CheckState!=CheckState.Checked)
                {
                    continue;
                }
                if(!int.TryParse(this.checkedListBoxControlOIDS.Items[i].ToString(),out oid))
                {
                    continue;
                }
                GeoAnySurface su =  OriSfcls.GetGeometry(oid) as GeoAnySurface;
                if(su==null)
                {
                    continue;
                }
                oriSurface.Add(su);
            }
            
            //搜索自己的图层
            SearchSelfSfcls(oriSurface, oid, ref sufOids);
            for (int i = 0; i < sufOids.Count; i++)
            {
                // The oids are added as long values. Later readers parse them back from ToString.
                listBoxControlOriOId.Items.Add(sufOids[i]);
            }
            //搜索其他图层
            SearchLayers(oriSurface, oid, ref oidStrs);
        }

        /// <summary>
        /// 待选辅助构造体双击事件
        /// </summary>
        private void listBoxControlLinkOids_DoubleClick(object sender, EventArgs e)
        {
            int oid = 0;
            int sel = this.listBoxControlLinkOids.SelectedIndex;
            if (sel < 0)
            {
                return;
            }
            string name = "";
            // Entries have the form "layer#oid". Split with RemoveEmptyEntries must give exactly
            // two parts, so a layer name containing "#" cannot be resolved here.
            name = this.listBoxControlLinkOids.Items[sel].ToString();
            string str_oid = "0";
            string type = "";
            List<string> splitList = new List<string>();
            splitList.Add(spit);
            string[] strs = name.Split(splitList.ToArray(), StringSplitOptions.RemoveEmptyEntries);
            if(strs.GetLength(0)!=2)
            {
                return;
            }
            type = strs[0];
            str_oid = strs[1];

            if (!int.TryParse(str_oid, out oid))
            {
                return;
            }

            if (!str_Layer.ContainsKey(type))
            {
                return;
            }
            // The highlight uses the render index of the entry's own layer, not the source layer.
            nowLayer = str_Layer[type];
            control.StopCustomDisplay();
            int layerIndex = nowLayer.GetLayerRenderIndex();
            control.StartCustomDisplay(scene, (uint)layerIndex, new uint[] { (uint)oid }, CustomDisplayType.CDTSurround);
            if (checkEditJump.Checked)
            {
                control.Jump2(scene, (uint)layerIndex, (uint)oid);
            }
        }


        private void CreateEntity_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes any highlight, closes and disposes both feature classes, and clears
            // temporary graphics. Order does not matter between these steps.
            control.StopCustomDisplay();
            if(OriSfcls != null)
            {
                OriSfcls.Close();
                OriSfcls.Dispose();
                OriSfcls = null;
            }
            if (SaveEntity != null)
            {
                SaveEntity.Close();
                SaveEntity.Dispose();
                SaveEntity = null;
            }
            if (graphics != null)
            {
                graphics.RemoveAll();
            }
        }

        /// <summary>
        /// 源数据除CheckBox中的选择体
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (this.checkedListBoxControlOIDS.SelectedIndex < 0)
            {
                return;
            }
            // Removing an item does not change lastRcd or lastInfo. They change only when
            // AddMode(long) is called on an empty list.
            this.checkedListBoxControlOIDS.Items.RemoveAt(this.checkedListBoxControlOIDS.SelectedIndex);
        }

        /// <summary>
        /// 移除src数据对应的图层
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            if (this.listBoxControlOriOId.SelectedIndex < 0)
            {
                return;
            }
            // Also removes any highlight, which may belong to the removed item.
            this.listBoxControlOriOId.Items.RemoveAt(this.listBoxControlOriOId.SelectedIndex);
            control.StopCustomDisplay();
        }

        /// <summary>
        /// 移除辅助图层
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (this.listBoxControlLinkOids.SelectedIndex < 0)
            {
                return;
            }
            this.listBoxControlLinkOids.Items.RemoveAt(this.listBoxControlLinkOids.SelectedIndex);
            control.StopCustomDisplay();
        }

        #region 构体逻辑
        /// <summary>
        /// 解析搜索图层与原始图层几何
        /// </summary>
        private void GetAllSurface(ref List<GeoAnySurface> surfaces,ref Record rcd)        
        {
            // Fills surfaces from three sources in turn: all source items, all oids found in the
            // source class, and all "layer#oid" entries. The rcd argument is not changed.
            String str = "";
            long  oid=0;
            // Every source item is taken, checked or not. The check state matters only for
            // searching.
            for(int i=0;i<this.checkedListBoxControlOIDS.Items.Count;i++)
            {
                str = checkedListBoxControlOIDS.Items[i].ToString();
                if(!long.TryParse(str,out oid))
                {
                    continue;
                }
                GeoAnySurface surface = null;
                surface = OriSfcls.GetGeometry(oid) as GeoAnySurface;
                if (surface != null)
                {
                    surfaces.Add(surface);
                }
            }
            for(int i=0;i<this.listBoxControlOriOId.Items.Count;i++)
            {
                str = listBoxControlOriOId.Items[i].ToString();
                if (!long.TryParse(str, out oid))
                {
                    continue;
                }
                GeoAnySurface surface = null;
                surface = OriSfcls.GetGeometry(oid) as GeoAnySurface;
                if (surface != null)
                {
                    surfaces.Add(surface);
                }
            }
            // Adds the linked surfaces from other layers after the source surfaces.
            GetData(ref surfaces);
        }

        private void GetData(ref List<GeoAnySurface> surfaces)
        {
            int oid = 0;
            String str = "";
            string str_oid = "0";
            string type = "";
            // Each entry must have the form "layer#oid". A malformed entry or an unknown layer
            // is skipped, and later entries are still collected.
            for(int i=0;i<this.listBoxControlLinkOids.Items.Count;i++)
            {
                str = this.listBoxControlLinkOids.Items[i].ToString();
                List<string> splitList = new List<string>();
                splitList.Add(spit);
                string[] strs = str.Split(splitList.ToArray(), StringSplitOptions.RemoveEmptyEntries);
                if (strs.GetLength(0) != 2)
                {
                    continue;
                }
                type = strs[0];
                str_oid = strs[1];
                if (!int.TryParse(str_oid, out oid))
                {
                    continue;
                }
                if (!str_Layer.ContainsKey(type))
                {
                    continue;
                }
                // Overwrites the shared nowLayer field with each entry's layer.
                nowLayer = str_Layer[type];
                if (nowLayer == null)
                {
                    continue;
                }
                SFeatureCls sfc = nowLayer.GetData() as SFeatureCls;
                if (sfc == null)
                {
                    continue;
                }
                GeoAnySurface surface = sfc.GetGeometry((long)oid) as GeoAnySurface;
                if (surface == null)
                {
                    continue;
                }
                surfaces.Add(surface);
            }
        }
        #endregion
        /// <summary>
        /// Builds a body from all listed surfaces. The body is stored in the entity layer with the
        /// reference record's attributes and fill colour, then shown in the scene.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // Retries opening the entity layer in case none was active when the form was created.
            if (SaveEntity == null)
            {
                var layer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.GeomAnyEntity);
                if (layer != null && layer.m_g3dLayer != null)
                {
                    entityLayer = layer.m_g3dLayer;
                    SaveEntity = new SFeatureCls();
                    if (!SaveEntity.Open(layer.m_g3dLayer.URL))
                    {
                        SaveEntity.Dispose();
                        SaveEntity = null;
                    }
                }
                if (SaveEntity == null)
                {
                    MessageBox.Show("无存储位置！");
                    return;
                } 
            }
            // A reference surface must have been added through AddMode(long). Without one there
            // are no attributes or colour for the new body.
            if (lastRcd == null || lastInfo == null)
            {
                return;
            }
            // Gives the target class the field structure of the reference record so that lastRcd
            // can be appended to it.
            SaveEntity.Fields = lastRcd.Fields;    
            List<GeoAnySurface> surfaces = new List<GeoAnySurface>();
            Record rcd = new Record();
            GetAllSurface(ref surfaces, ref rcd);
            if (surfaces.Count < 1)
            {
                return;
            }
            //判断是否封闭
            long cntCls = CGMdlingInsertPnts_.G3DSecDIFLibAPI_ISEntity(surfaces.ToArray(), 0.00001);
            if (cntCls < 1)
            {
                DialogResult dresult = MessageBox.Show("所选择的地质面不封闭，是否继续构体？", "提示", MessageBoxButtons.YesNo);
                if(dresult!= DialogResult.Yes)
                {
                    return;
                }
            }

            GeoAnyEntity entity = new GeoAnyEntity();
            // Conversion results of 0 or less abort without a message.
            if(GeoMode.SurfaceToEntity(surfaces.ToArray(),ref entity)<=0)
            {
                return;
            }
            int num = entity.GetSurfaceNum();
            EntityInfo entInfo = new EntityInfo();
            entInfo.FillColor = lastInfo.FillColor;
            if (!SaveEntity.HasOpen())
            {
                return;
            }
            // The new body takes the attributes of the first source surface, whichever surfaces it
            // was built from.
            long oid = SaveEntity.Append(entity, lastRcd,entInfo);
            int snapIndex = entityLayer.GetLayerRenderIndex();
            // Tells the scene to add the new oid on the entity layer's render index so that it
            // appears without a reload.
            control.UpdateScene(scene, snapIndex, (uint)oid, ModelOperType.MOT_ADD);
        }

        /// <summary>
        /// 源数据搜索
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            int oid = 0;
            // Clears only the source results. Linked entries from other layers are kept.
            this.listBoxControlOriOId.Items.Clear();
            List<long> sufOids = new List<long>();
            List<GeoAnySurface> oriSurface = new List<GeoAnySurface>();
            for (int i = 0; i < this.checkedListBoxControlOIDS.Items.Count; i++)
            {
                if (this.checkedListBoxControlOIDS.Items[i].CheckState != CheckState.Checked)
                {
                    continue;
                }
                if (!int.TryParse(this.checkedListBoxControlOIDS.Items[i].ToString(), out oid))
                {
                    continue;
                }
                GeoAnySurface su = OriSfcls.GetGeometry(oid) as GeoAnySurface;
                if (su == null)
                {
                    continue;
                }
                oriSurface.Add(su);
            }
            //搜索自己的图层
            SearchSelfSfcls(oriSurface, oid, ref sufOids);
            for (int i = 0; i < sufOids.Count; i++)
            {
                listBoxControlOriOId.Items.Add(sufOids[i]);
            }
        }

        /// <summary>
        /// 搜索辅助图层体
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            int oid = 0;
            // Clears only the linked entries. Source results are kept.
            this.listBoxControlLinkOids.Items.Clear();
            List<GeoAnySurface> oriSurface = new List<GeoAnySurface>();
            List<string> oidStrs = new List<string>();
            for (int i = 0; i < this.checkedListBoxControlOIDS.Items.Count; i++)
            {
                if (this.checkedListBoxControlOIDS.Items[i].CheckState != CheckState.Checked)
                {
                    continue;
                }
                if (!int.TryParse(this.checkedListBoxControlOIDS.Items[i].ToString(), out oid))
                {
                    continue;
                }
                GeoAnySurface su = OriSfcls.GetGeometry(oid) as GeoAnySurface;
                if (su == null)
                {
                    continue;
                }
                oriSurface.Add(su);
            }

            //搜索其他图层
            SearchLayers(oriSurface, oid, ref oidStrs);
        }

        /// <summary>
        /// 判断线是否封闭
        /// </summary>
        public bool isLineClose(Dots3D dot)
        {
            // A line is closed when it has at least three dots and ToolAPI.IsSameDot, with 1.0 as
            // its third argument, treats the first and last dots as the same. Two dots always give
            // false.
            if (dot == null)
            {
                return false;
            }
            int num = dot.Count;
            if (num <= 2)
            {
                return false;
            }
            if (ToolAPI.IsSameDot(dot.GetItem(0),dot.GetItem(num-1),1.0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the body from all listed surfaces without saving it and checks whether it is
        /// closed.
        /// </summary>
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            List<GeoAnySurface> surfaces = new List<GeoAnySurface>();
            Record rcd = new Record();
            GetAllSurface(ref surfaces, ref rcd);
            if (surfaces.Count < 1)
            {
                return;
            }

            GeoAnyEntity entity = new GeoAnyEntity();
            if (GeoMode.SurfaceToEntity(surfaces.ToArray(), ref entity) <= 0)
            {
                return;
            }

            GeoLines ls = new GeoLines();
            // A closed body offers to build directly through the build handler, then clears any
            // earlier tube display.
            if (GeoMode.CheckEntitiyClose(entity, ls))
            {
                if (MessageBox.Show("当前体封闭了！是否直接构体？", "判断封闭性", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                {
                    simpleButton5_Click(null, null);
                }
                if(graphics!=null)
                {
                    graphics.RemoveAll();
                }
                return;
            }
            SurfaceInfo info = new SurfaceInfo();
            info.FillColor = 7;
            info.PatID = -1;
            // Tube cross-section used to draw each returned line.
            PipeCircleSec pipeSec = null;
            pipeSec = new PipeCircleSec((uint)25, 10.0,9.0);
            PipeModelInfo lastObject = new PipeModelInfo();
            lastObject.CBType = CornerBuildMode.CBMAuto;
            lastObject.IsDoubleCreate = false;
            lastObject.IsShowEdges = false;
            List<uint> allIndex = new List<uint>();
            List<GeoMultiSurface> surs = new List<GeoMultiSurface>();
            // Each line in ls is turned into a tube surface by CreatePipeSurByLine.
            for (int i = 0; i < ls.Count; i++ )
            {
                GeoVarLine line = ls[i] as GeoVarLine;
                GeoMultiSurface geoMuiSur = new GeoMultiSurface();
                GeoModelCommon.CreatePipeSurByLine(geoMuiSur,line,pipeSec,lastObject, (float)0.0, null,1);
                surs.Add(geoMuiSur);
            }
            // One graphics object is created once and reused. It is cleared before drawing, so
            // only the latest check result is shown.
            if(graphics==null)
            {
                graphics = control.CreateGraphics();
            }
            else
            {
                graphics.RemoveAll();
            }
            SurfaceInfo sinfo = new SurfaceInfo();
            sinfo.FillColor = 7;
            //添加到Graphics
            for(int i=0;i<surs.Count;i++)
            {
                // Each tube surface is wrapped in a Model with a fill colour before it is appended
                // to the scene graphics.
                Model model = new Model();
                model = model.FromGeometry(surs[i]);
                model.SetSurfaceInfo(sinfo);
                graphics.Append(model);
            }
        }

        /// <summary>
        /// Clears the tube display drawn by the closure check. The lists and the scene data are not
        /// changed.
        /// </summary>
        private void simpleButton9_Click(object sender, EventArgs e)
        {
            if(graphics!=null)
            {
                graphics.RemoveAll();
            }
        }


        /// <summary>
        /// 搜索子项
        /// </summary>
        private void simpleButtonSSub0_Click(object sender, EventArgs e)
        {
            int oid = 0;
            int sel = this.listBoxControlOriOId.SelectedIndex;
            if (sel < 0)
            {
                return;
            }
            // Items in this list are plain oids of the source class.
            string name = this.listBoxControlOriOId.Items[sel].ToString();
            if (!int.TryParse(name, out oid))
            {
                return;
            }
            GeoAnySurface surface = OriSfcls.GetGeometry(oid) as GeoAnySurface;
            if (surface == null)
            {
                return;
            }
        }

        private void simpleButtonSSub1_Click(object sender, EventArgs e)
        {
            int sel = this.listBoxControlLinkOids.SelectedIndex;
            if(sel<0)
            {
                return;
            }
            // Reads a "layer#oid" entry with the same parsing rules as the double-click handler.
            string name = this.listBoxControlLinkOids.Items[sel].ToString();
            int oid=0;
            List<string> splitList = new List<string>();
            splitList.Add(spit);
            string[] strs = name.Split(splitList.ToArray(), StringSplitOptions.RemoveEmptyEntries);
            if (strs.GetLength(0) != 2)
            {
                return;
            }
            string type = strs[0];
            string str_oid = strs[1];
            if (!int.TryParse(str_oid, out oid))
            {
                return;
            }
            if (!str_Layer.ContainsKey(type))
            {
                return;
            }
            G3DLayer layer = str_Layer[type];
            if(layer==null)
            {
                return;
            }
            SFeatureCls sfcls = layer.GetData() as SFeatureCls;
            GeoAnySurface surface = sfcls.GetGeometry((long)oid) as GeoAnySurface;
            if (surface == null)
            {
                return;
            }
        }

        private void simpleButton10_Click(object sender, EventArgs e)
        {
            // Empties the source list. The next AddMode(long) call then sets a new reference
            // record and surface info.
            this.checkedListBoxControlOIDS.Items.Clear();
        }

     }
}
