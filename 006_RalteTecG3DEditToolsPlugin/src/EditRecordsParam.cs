/*
 * Shows the attribute records of selected 3D scene models in a dialog and lets the user edit them,
 * grouped in a tree by class name. The caller passes four lists that run in parallel, where one
 * index means one model: models, records, geometry types and class names. InitOID builds one root
 * node for each distinct class and one child node for each model ID, then highlights the focused
 * model in the SceneControl and greys out the other listed models. Selecting a node loads a cloned
 * record into the FieldValueEditor. For a class node it loads a merged record in which fields that
 * differ are null. Edits set Changed, and they are reported through RecordChanged when focus
 * leaves the node or the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RalteTec.GeoObjects.Att;
using RalteTec.Scene3D;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoObjects;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    ///  修改图元属性
    /// </summary>
    public partial class EditRecordsParam : DevExpress.XtraEditors.XtraForm
    {
         
        #region 构造函数

        /// <summary>
        /// 传入场景控件及选中的模型、属性记录、几何类型和类名
        /// </summary>
        public EditRecordsParam(RalteTec.Scene3D.SceneControl ctrl, List<ModelInfo> mds, List<Record> rcd, List<RalteTec.GeoObjects.GeometryType> types, List<string> clsName)
        {
            // InitializeComponent must run first because it creates treeList1 and splitContainer1;
            // the designer's state image list is then replaced by ImageListSurface.
            InitializeComponent();
            control = ctrl;
            modes = mds;
            rcds = rcd;
            GeoTypes = types;
            clsNames = clsName;
            // The order of these four images fixes the StateImageIndex values used in InitOID: 0
            // for line or circle, 1 for surface, 2 for entity or ellipsoid, 3 for each model child
            // node.
            ImageListSurface = new System.Windows.Forms.ImageList();
            ImageListSurface.Images.Add(RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SfClsLin_16);
            ImageListSurface.Images.Add(RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SfClsSurface_16);
            ImageListSurface.Images.Add(RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SfClsEntity_16);
            ImageListSurface.Images.Add(RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_obj);
            treeList1.StateImageList = ImageListSurface;
            // InitOID must run before the editor is built, because it sets ObjRecord to a clone of
            // the first model placed in the tree, which is the record the editor starts with.
            InitOID();
            
            if (this.fieldValueEditor != null)
            {
                fieldValueEditor.Dispose();
                fieldValueEditor = null;
                if (this.splitContainer1.Panel2.Controls.Count == 0)
                {
                    this.splitContainer1.Panel2.Controls.Add(this.fieldValueEditor);
                }
            }
            // The editor reports cell edits through FieldVlalueChanged, whose handler copies
            // CurrentRecord into ObjRecord and sets Changed.
            fieldValueEditor = new FieldValueEditor(this.ObjRecord);
            fieldValueEditor.Dock = DockStyle.Fill;
            this.splitContainer1.Panel2.Controls.Add(this.fieldValueEditor);
            fieldValueEditor.FieldVlalueChanged += fieldValueEditor_FieldVlalueChanged;
            // GeoTypes[0] throws on an empty list, so the constructor needs at least one geometry
            // type; Changed is cleared because loading the first record is not a user edit.
            GeoType = GeoTypes[0];
            Changed = false;
        }

        /// <summary>
        /// Rebuilds the tree, the class-to-node map and layer_oids from the current parallel lists,
        /// then focuses the first model node and sets the scene highlighting for it.
        /// </summary>
        private void InitOID()
        {
            List<GeometryType> types = new List<GeometryType>();
            int inde = 0;
            if (FilterclsName == null)
            {
                FilterclsName = new List<string>();
            }
            else
            {
                FilterclsName.Clear();
            }
            this.treeList1.Nodes.Clear();
            // inde advances for every entry, duplicates included, so each distinct class keeps the
            // geometry type of its first occurrence; e.g. clsNames [A, B, A] with types [Line,
            // Surface, Entity] gives FilterclsName [A, B] and types [Line, Surface].
            foreach (var allClass in clsNames)
            {
                if (FilterclsName.Contains(allClass))
                {
                    inde++;
                    continue;
                }
                FilterclsName.Add(allClass);
                types.Add(GeoTypes[inde++]);
            }
            str_node.Clear();
            int index = 0;
            foreach(var allClass in FilterclsName)
            {
                TreeListNode node = treeList1.AppendNode(new object[] { allClass }, -1);
                str_node.Add(allClass, node);
                // Geometry types not named here leave the root node's state image unset.
                switch(types[index++])
	            {
                    case GeometryType.GeoLine:
                    case GeometryType.GeoCircle:
                        node.StateImageIndex = 0;
                        break;
                    case GeometryType.GeoSurface:
                    case GeometryType.GeoSurface3D:
                        node.StateImageIndex = 1;
                        break;
                    case GeometryType.GeoEntity:
                    case GeometryType.GeoEllipsoid:
                        node.StateImageIndex = 2;
                        break;
		            default:
                        break;
	            }
            }
            bool ischose = false;
            ModelInfo focusedModel = null;
            layer_oids = new Dictionary<uint, List<uint>>();
            // i indexes modes, clsNames and rcds together, so clsNames and rcds must be at least
            // as long as modes; a model whose class has no root node gets no child node.
            for (int i = 0; i < modes.Count; i++)
			{
                if (!str_node.ContainsKey(clsNames[i]))
                {
                    continue;
                }
                TreeListNode node = str_node[clsNames[i]];
                if (node == null)
                {
                    continue;
                }
                TreeListNode son = treeList1.AppendNode(new object[] { modes[i].ModelID }, node);
                // Only the first child added is focused; its record is cloned so edits do not
                // touch rcds until UpdateRecord merges them back.
                if (!ischose)
                {
                    this.treeList1.FocusedNode = son;
                    ischose = true;
                    focusedModel = modes[i];
                    ObjRecord = rcds[i].Clone();
                }
                // Every listed model ID is grouped under its LayerIndex, so the display calls can
                // grey out all listed models one layer at a time.
                if (layer_oids.ContainsKey(modes[i].LayerIndex))
                {
                    layer_oids[modes[i].LayerIndex].Add(modes[i].ModelID);
                }
                else
                {
                    List<uint> oids = new List<uint>();
                    oids.Add(modes[i].ModelID);
                    layer_oids.Add(modes[i].LayerIndex, oids);
                }
                son.StateImageIndex = 3;
			}
            foreach (var item in str_node)
            {
                if (item.Value != null)
                {
                    item.Value.ExpandAll();
                }
            }
            //找到当前鼠标选中节点的模型
            ModelInfo info = null;
            if(this.treeList1.FocusedNode != null)
            {
                string clsName = treeList1.FocusedNode.ParentNode.GetValue(0) as string;//几何体类型
                uint oid = (uint)(this.treeList1.FocusedNode.GetValue(0));
                info = FindMode(clsName, oid);
            }
            
            // 开始自定义显示
            control.StopCustomDisplay(); // 停止自定义显示
            // Every layer's models are first set to Unfocus and the focused model is then set to
            // Focus; all calls use the scene of the focused model's SddEntity.
            if (focusedModel != null)
            {
                //变灰
                foreach (var IndexAndOids in layer_oids)
                {
                    control.StartCustomDisplay(control.GetScene(focusedModel.SddEntity), IndexAndOids.Key, IndexAndOids.Value.ToArray(), CustomDisplayType.Unfocus);
                }
                control.StartCustomDisplay(control.GetScene(focusedModel.SddEntity), focusedModel.LayerIndex, new uint[] { focusedModel.ModelID }, CustomDisplayType.Focus);
            }
        }

        /// <summary>
        /// 重新设置信息
        /// </summary>
        public void SetInfo(List<ModelInfo> mds, List<Record> rcd, List<GeometryType> types, List<string> clsName)
        {
            // An empty model list clears highlighting, the tree and the editor panel and keeps the
            // old lists; the editor object itself survives, so a later non-empty call re-adds it
            // to the empty Panel2.
            if (mds.Count <= 0)
            {
                control.StopCustomDisplay();
                treeList1.Nodes.Clear();
                this.splitContainer1.Panel2.Controls.Clear();
                return;
            }
            modes = mds;
            rcds = rcd;
            GeoTypes = types;
            clsNames = clsName;
            // Both lists must be non-empty here; this ObjRecord is replaced inside InitOID by the
            // clone for the first model actually placed in the tree.
            GeoType = GeoTypes[0];
            ObjRecord = rcds[0].Clone();
            InitOID();
            // The existing editor is reused by pointing CurrentRecord at the new ObjRecord, so the
            // FieldVlalueChanged handler is not subscribed a second time.
            if (this.fieldValueEditor != null)
            {
                fieldValueEditor.CurrentRecord = ObjRecord;
                fieldValueEditor.Invalidate();
                if (this.splitContainer1.Panel2.Controls.Count == 0)
                {
                    this.splitContainer1.Panel2.Controls.Add(this.fieldValueEditor);
                }
            }
            else
            {
                fieldValueEditor = new FieldValueEditor(this.ObjRecord);
                fieldValueEditor.Dock = DockStyle.Fill;
                this.splitContainer1.Panel2.Controls.Clear();
                this.splitContainer1.Panel2.Controls.Add(this.fieldValueEditor);
                fieldValueEditor.FieldVlalueChanged += fieldValueEditor_FieldVlalueChanged;
            }
            // Cleared so that no edit from the previous set of models is reported for the new one.
            Changed = false;
            EditRecordParam_Load(null, null);
        }

        /// <summary>
        /// Closes the active cell editor of the field grid; the FieldVlalueChanged handler calls
        /// the same method before it reads CurrentRecord.
        /// </summary>
        public void DoChange()
        {
            fieldValueEditor.CloseEditor();
        }
       #endregion

        #region 事件
        /// <summary>
        /// 属性单元格更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fieldValueEditor_FieldVlalueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // The editor is closed before CurrentRecord is read; Changed then makes the next focus
            // change or form close report the edit.
            fieldValueEditor.CloseEditor();
            ObjRecord = fieldValueEditor.CurrentRecord;
            Changed = true;
        }
        /// <summary>
        /// 得到有值字段的索引
        /// </summary>
        /// <param name="indexs"></param>
        private void GetUpdateIndex(ref List<int> indexs)
        {
            // Appends to the caller's list without clearing it, and leaves it unchanged when the
            // record or its fields are null; null values are skipped because null marks a field
            // whose values differ among merged records.
            if (ObjRecord == null)
            {
                return;
            }
            if (ObjRecord.Fields == null)
            {
                return;
            }
            int count = ObjRecord.Fields.Count;
            for (int i = 0; i < count; i++)
            {
                if (ObjRecord.GetValue(i) == null)
                {
                    continue;
                }
                indexs.Add(i);
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditRecordParam_Load(object sender, EventArgs e)
        {
            if (GeoType == GeometryType.GeoLine || GeoType == GeometryType.GeoCircle)
            {
 
            }
            if (GeoType == GeometryType.GeoSurface || GeoType == GeometryType.GeoSurface3D)
            {
 
            }
            if (GeoType == GeometryType.GeoEntity || GeoType == GeometryType.GeoEllipsoid)
            {
 
            }
        }
        /// <summary>
        /// 关闭了窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditRecordParam_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Edits are reported on close only when a node is focused, an edit was made and a
            // handler is attached; unlike the focus-change path, UpdateRecord is not called here,
            // so the cached rcds entries are not rewritten.
            if (treeList1.FocusedNode != null && Changed && RecordChanged != null)
            {
                string clsName = "";
                TreeListNode focusedNode = treeList1.FocusedNode;
                // A class node reports every child model that FindMode resolves, and raises the
                // event only if at least one was found.
                if (focusedNode.ParentNode == null)//选中父节点
                {
                    clsName = focusedNode.GetValue(0) as string;//几何体类型
                    List<ModelInfo> mds = new List<ModelInfo>();
                    ModelInfo modes = null;
                    for (int j = 0; j < focusedNode.Nodes.Count; j++)
			        {
                        if (focusedNode.Nodes[j] == null)
                        {
                            continue;
                        }
                        uint oid = (uint)(focusedNode.Nodes[j].GetValue(0));
                        modes = FindMode(clsName, oid);
                        if (modes == null)
                        {
                            continue;
                        }
                        mds.Add(modes);
			        }
                    if (mds.Count >= 1)
                    {
                        RecordChanged(mds);
                    }
                }
                else
                {
                    // A model node reports just that model, and nothing is raised if FindMode
                    // finds no match.
                    clsName = focusedNode.ParentNode.GetValue(0) as string;//几何体类型
                    uint oid = (uint)(focusedNode.GetValue(0));
                    ModelInfo modes = FindMode(clsName, oid);
                    List<ModelInfo> mds = new List<ModelInfo>();
                    if (modes == null)
                    {
                        return;
                    }
                    mds.Add(modes);
                    RecordChanged(mds);
                }
            }
        }
        /// <summary>
        /// 按Esc关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditRecordParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview, set in the designer, lets the form receive the key before its child
            // controls; Escape is character 27, which equals Keys.Escape, and closing runs
            // EditRecordParam_FormClosed.
            if (e.KeyChar == (int)System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Matches layer, ModelID and SddEntity, and returns a clone so that editor changes stay
        /// out of rcds; returns null when no model matches.
        /// </summary>
        private Record FindRecord(ModelInfo mode)
        {
            for (int i = 0; i < modes.Count; i++)
            {
                if (mode.LayerIndex == modes[i].LayerIndex && mode.ModelID == modes[i].ModelID && mode.SddEntity == modes[i].SddEntity)
                {
                    return rcds[i].Clone();
                }
            }
            return null;
        }
        /// <summary>
        /// Compares only ModelID and class name, because tree nodes hold just those two values; the
        /// first match wins and the layer is not compared.
        /// </summary>
        private ModelInfo FindMode(string sfcls, uint oid)
        {
            for (int i = 0; i < modes.Count; i++)
            {
                if (modes[i].ModelID != oid)
                {
                    continue;
                }
                if (clsNames[i] != (sfcls))
                {
                    continue;
                }
                return modes[i];
            }
            return null;
        }
        /// <summary>
        /// Each index matching layer, ModelID and SddEntity gets ObjRecord's non-null values merged
        /// in, and rcds[i] is then replaced by a clone of the merged record.
        /// </summary>
        private void UpdateRecord(ModelInfo mode)
        {
            Record rcd = null;
            for (int i = 0; i < modes.Count; i++)
            {
                if (mode.LayerIndex == modes[i].LayerIndex && mode.ModelID == modes[i].ModelID && mode.SddEntity == modes[i].SddEntity)
                {
                    rcd = rcds[i];
                    UpdateRecord(ref rcd);
                    rcds[i] = rcd.Clone();
                }
            }
        }

        /// <summary>
        /// Copies ObjRecord's values by field index and skips nulls, and does nothing unless both
        /// records exist and have the same field count. For example, merged edits {Name=null,
        /// Height=5} applied to {Name="a", Height=3} give {Name="a", Height=5}.
        /// </summary>
        private void UpdateRecord(ref Record rcd)
        {
            if (rcd == null || ObjRecord == null)
            {
                return;
            }
            if (rcd.Fields == null || ObjRecord.Fields == null)
            {
                return;
            }
            int count = rcd.Fields.Count;
            if (ObjRecord.Fields.Count != count)
            {
                return;
            }
            object value = null;
            for (int i = 0; i < count; i++)
            {
                value = ObjRecord.GetValue(i);
                if (value == null)
                {
                    continue;
                }
                rcd.SetValue(i, value);
            }
        }

        /// <summary>
        /// Narrows rcdSrc to the values it shares with currTem and sets every differing field to
        /// null. For example, {Name="a", Height=3} against {Name="b", Height=3} becomes {Name=null,
        /// Height=3}, so the editor shows only common values.
        /// </summary>
        private void GetAllSameRecord(ref Record rcdSrc, Record currTem)
        {
            if (rcdSrc == null || currTem == null)
            {
                return;
            }
            if (rcdSrc.Fields == null || currTem.Fields == null)
            {
                return;
            }
            if (rcdSrc.Fields.Count <= 0 || currTem.Fields.Count <= 0)
            {
                return;
            }
            int count = rcdSrc.Fields.Count;
            object valueSrc = null;
            object valueTem = null;
            for (int i = 0; i < count; i++)
            {
                valueSrc = rcdSrc.GetValue(i);
                valueTem = currTem.GetValue(i);
                // object.Equals treats two nulls as equal and compares boxed values by value, so
                // two boxed ints of 3 match.
                if (object.Equals(valueSrc, valueTem))
                {
                    rcdSrc.SetValue(i, valueSrc);
                    continue;
                }
                rcdSrc.SetValue(i, null);
            }
        }
        #endregion
        

        /// <summary>
        /// Writes back and reports edits made on the node being left, then loads the newly focused
        /// model, or the merged record of a class, into the editor and updates the scene
        /// highlighting.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (treeList1.Nodes.Count <= 0)
            {
                return;
            }
            //首先判断是否已经改变  
            if (e.OldNode != null)
            {
                // Edits on the old node are written into rcds and reported only when a handler is
                // attached; otherwise they are not written back.
                if (Changed && RecordChanged != null)
                {
                    if (e.OldNode.ParentNode != null)//除了选中的不是父亲节点的都刷新一遍
                    {
                        string clsName = e.OldNode.ParentNode.GetValue(0) as string;//几何体类型
                        uint oid = (uint)(e.OldNode.GetValue(0));
                        ModelInfo modes = FindMode(clsName, oid);
                        List<ModelInfo> mds = new List<ModelInfo>();
                        if (modes != null)
                        {
                            mds.Add(modes);
                            UpdateRecord(modes);
                            RecordChanged(mds);
                        }
                    }
                    else//选中的是父亲节点，将数据刷新成父亲，其余的刷新
                    {
                        // For a class node, the same edited values are merged into every child
                        // model's cached record, and all of them are reported in one RecordChanged
                        // call.
                        string clsName = e.OldNode.GetValue(0) as string;//几何体类型
                        List<ModelInfo> mds = new List<ModelInfo>();
                        ModelInfo modes = null;
                        for (int j = 0; j < e.OldNode.Nodes.Count; j++)
                        {
                            if (e.OldNode.Nodes[j] == null)
                            {
                                continue;
                            }
                            uint oid = (uint)(e.OldNode.Nodes[j].GetValue(0));
                            modes = FindMode(clsName, oid);
                            if (modes == null)
                            {
                                continue;
                            }
                            mds.Add(modes);
                            UpdateRecord(modes);
                        }
                        if (mds.Count >= 1)
                        {
                            RecordChanged(mds);
                        }
                    }
                }
            }

            if (e.Node != null)
            {

                // For a class node, the children's records are merged, so the editor shows only
                // the values that all of them share.
                if (e.Node.ParentNode == null)//选中父节点
                {
                    string clsName = e.Node.GetValue(0) as string;//几何体类型
                    List<ModelInfo> mds = new List<ModelInfo>();
                    ModelInfo info = null;
                    List<uint> oids = new List<uint>();
                    Record rcd = null;
                    for (int i = 0; i < e.Node.Nodes.Count;i++)
			        {
                        if (e.Node.Nodes[i] == null)
                        {
                            continue;
                        }
                        uint oid = (uint)(e.Node.Nodes[i].GetValue(0));
                        ModelInfo mode= FindMode(clsName, oid);
                        if (mode == null)
                        {
                            continue;
                        }
                        Record tem = FindRecord(mode);
                        // The first found record is taken as the base and each later one narrows
                        // it; rcd stays null when no child resolves to a model.
                        if (rcd == null)
                        {
                            rcd = tem;
                        }
                        else
                        {
                            GetAllSameRecord(ref rcd, tem);
                        }
                        oids.Add(mode.ModelID);
                        info = mode;
			        }
                    // 开始自定义显示
                    ObjRecord = rcd;
                    // info holds the last model found, and its scene and layer are used to focus
                    // all of the collected model IDs.
                    if (info != null)
                    {
                        control.StopCustomDisplay();
                        //变灰
                        foreach (var IndexAndOids in layer_oids)
                        {
                            control.StartCustomDisplay(control.GetScene(info.SddEntity), IndexAndOids.Key, IndexAndOids.Value.ToArray(), CustomDisplayType.Unfocus);
                        }
                        control.StartCustomDisplay(control.GetScene(info.SddEntity), info.LayerIndex, oids.ToArray(), CustomDisplayType.Focus);
                    }
                    // When no child resolved, ObjRecord is null and the editor keeps showing its
                    // previous record.
                    if (this.fieldValueEditor != null && ObjRecord != null)
                    {
                        if (this.fieldValueEditor != null)
                        {
                            fieldValueEditor.CurrentRecord = ObjRecord;
                            fieldValueEditor.Invalidate();
                            if (this.splitContainer1.Panel2.Controls.Count == 0)
                            {
                                this.splitContainer1.Panel2.Controls.Add(this.fieldValueEditor);
                            }
                        }
                        else
                        {
                            fieldValueEditor = new FieldValueEditor(this.ObjRecord);
                            fieldValueEditor.Dock = DockStyle.Fill;
                            this.splitContainer1.Panel2.Controls.Clear();
                            this.splitContainer1.Panel2.Controls.Add(this.fieldValueEditor);
                            fieldValueEditor.FieldVlalueChanged += fieldValueEditor_FieldVlalueChanged;
                        }
                    }
                    return;
                }
                else
                {
                    // A model node shows that model's own cloned record and focuses only that
                    // model in the scene.
                    string clsName = e.Node.ParentNode.GetValue(0) as string;//几何体类型
                    uint oid = (uint)(e.Node.GetValue(0));
                    ModelInfo modes = FindMode(clsName, oid);
                    if (modes == null)
                    {return;}
                    // 开始自定义显示
                    control.StopCustomDisplay();
                    //变灰
                    foreach (var IndexAndOids in layer_oids)
                    {
                        control.StartCustomDisplay(control.GetScene(modes.SddEntity), IndexAndOids.Key, IndexAndOids.Value.ToArray(), CustomDisplayType.Unfocus);
                    }
                    control.StartCustomDisplay(control.GetScene(modes.SddEntity), modes.LayerIndex, new uint[] { modes.ModelID }, CustomDisplayType.Focus);
                    ObjRecord = FindRecord(modes);
                    // With no record found, Changed is cleared so nothing is reported for this
                    // selection.
                    if (ObjRecord == null)
                    {
                        Changed = false;
                        return;
                    }
                    if (this.fieldValueEditor == null)
                    {
                        return;
                    }
                    if (this.fieldValueEditor != null)
                    {
                        fieldValueEditor.CurrentRecord = ObjRecord;
                        fieldValueEditor.Invalidate();
                        if (this.splitContainer1.Panel2.Controls.Count == 0)
                        {
                            this.splitContainer1.Panel2.Controls.Add(this.fieldValueEditor);
                        }
                    }
                    else
                    {
                        fieldValueEditor = new FieldValueEditor(this.ObjRecord);
                        fieldValueEditor.Dock = DockStyle.Fill;
                        this.splitContainer1.Panel2.Controls.Clear();
                        this.splitContainer1.Panel2.Controls.Add(this.fieldValueEditor);
                        fieldValueEditor.FieldVlalueChanged += fieldValueEditor_FieldVlalueChanged;
                    }
                }
            }
            // The new selection starts with no pending edit once the old node's edits have been
            // handled.
            Changed = false;
        }

        /// <summary>
        /// Receives the models whose records were edited, so handlers can apply RecordEdit to each
        /// of them.
        /// </summary>
        public delegate void RecordChangedHand(List<ModelInfo> modes);

        public event RecordChangedHand RecordChanged;


        /// <summary>
        /// The record currently shown in the editor; when a class node is selected, null fields
        /// mean the selected models differ in that field.
        /// </summary>
        public Record RecordEdit
        {
            get { return ObjRecord; }
        }


        /// <summary>
        /// Set by a cell edit and cleared on every new load; while it is set, the next focus change
        /// or form close reports the edit.
        /// </summary>
        public bool Changed = false;
        private RalteTec.Scene3D.SceneControl control;
        private RalteTec.Desktop.UI.Controls.FieldValueEditor fieldValueEditor;
        private ImageList ImageListSurface;
        private SplitContainerControl splitContainer1;
        /// <summary>
        /// The record being edited. It is a clone or a merge and never an entry of rcds itself, so
        /// edits reach rcds only through UpdateRecord.
        /// </summary>
        private Record ObjRecord;//通过record来改变图层数据
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private ImageList imageList1;
        /// <summary>
        /// Maps a LayerIndex to the IDs of all listed models on that layer; it is rebuilt by
        /// InitOID and used to grey out every listed model.
        /// </summary>
        private Dictionary<uint, List<uint>> layer_oids = null;
        /// <summary>
        /// Maps each distinct class name to its root tree node, so model nodes can be attached
        /// under the right class.
        /// </summary>
        private Dictionary<string, TreeListNode> str_node = new Dictionary<string, TreeListNode>();
        /// <summary>
        /// Taken from the first geometry type passed in, and read only by EditRecordParam_Load.
        /// </summary>
        private RalteTec.GeoObjects.GeometryType GeoType;
        /// <summary>
        /// Parallel to modes, clsNames and GeoTypes: index i holds model i's cached record.
        /// </summary>
        private List<Record> rcds;
        private List<ModelInfo> modes; 
        private List<string> clsNames;
        private List<RalteTec.GeoObjects.GeometryType> GeoTypes;
        /// <summary>
        /// The distinct class names in order of first appearance, one for each root node of the
        /// tree.
        /// </summary>
        private List<string> FilterclsName;

    }
}
