/*
 * Lists the map's vector layers as a flat, checkable tree, including layers nested at any depth in
 * group layers, and attaches a PickUpClnInfo tag to each node that holds its legend name and
 * description settings. The right-hand editors always show and write back the tag of the focused
 * node. On OK the tags of the checked nodes go to LegendBoard.PickUpClnFromLayers, and on success
 * a style library dialog opens. The shared isUpdating flag stops event handlers from reacting
 * while code itself sets control values. The static PickUp is the entry point: it checks for
 * layers and for a single shared system library before showing the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

using RalteTec.Desktop.UI.Controls;

using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;


using RalteTec.PlugUtility;
using PluginResources = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor
{
    internal partial class PickUpLegend : XtraForm
    {
        /// <summary>
        /// Source of the layers listed in the tree and of the legend board name used in
        /// PickupLegend.
        /// </summary>
        private Map map;
        /// <summary>
        /// Re-entrancy guard, true while code is changing controls, so the CheckedChanged,
        /// SelectedIndexChanged and EditValueChanged handlers neither save half-loaded values into
        /// a tag nor trigger one another.
        /// </summary>
        private bool isUpdating;

        internal PickUpLegend(Map map)
        {
            InitializeComponent();

            // The order of the AddImage calls below is an index contract with AddMapLayer: indexes
            // 0 to 3 are geometry icons used as StateImageIndex, and 4 to 7 are layer-state icons
            // used as ImageIndex. Reordering the calls changes which icons the nodes show.
            treeList_Layers.StateImageList = this.imageCollection;

            this.imageCollection.AddImage(RalteTec.Desktop.Resources.Png_SfClsPnt_16);
            this.imageCollection.AddImage(RalteTec.Desktop.Resources.Png_SfClsLin_16);
            this.imageCollection.AddImage(RalteTec.Desktop.Resources.Png_SfClsReg_16);
            this.imageCollection.AddImage(RalteTec.Desktop.Resources.Png_ACls_16);
            this.imageCollection.AddImage(RalteTec.Desktop.Resources.Png_NodeActive_16);
            this.imageCollection.AddImage(RalteTec.Desktop.Resources.Png_NodeEditable_16);
            this.imageCollection.AddImage(RalteTec.Desktop.Resources.Png_NodeVisible_16);
            this.imageCollection.AddImage(RalteTec.Desktop.Resources.Png_NodeUnVisible_16);

            // The map must be assigned before InitInfo, which reads its layers.
            this.map = map;
            InitInfo();
        }

        /// <summary>
        /// 创建图例
        /// </summary>
        /// <param name="map">地图</param>
        public static bool PickUp(Map map)
        {
            // Returns true only when the dialog closes with OK. A null map returns false without a
            // message.
            bool isCreated = false;

            if (map != null)
            {
                if (map.LayerCount > 0)
                {
                    // IsSameLib is also false when no vector layer has a library, so that case
                    // shows the same message as mixed libraries.
                    if (IsSameLib(map))
                    {
                        using (var form = new PickUpLegend(map))
                        {
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                isCreated = true;
                            }
                        }
                    }
                    else
                    {
                        XMessageBox.Information(PluginResources.String_MultiLibToLegend);
                    }
                }
                else
                {
                    XMessageBox.Information(PluginResources.String_NoLayerToLegend);
                }
            }

            return isCreated;
        }

        /// <summary>
        /// 判断图层中包含的要素类的系统库是否相同
        /// </summary>
        /// <param name="map">地图</param>
        public static bool IsSameLib(Map map)
        {
            // Collects the SysLibrary Guid of every VectorLayer in the map and skips layers with
            // no library. The result is true only when at least one Guid was found and all are
            // equal. For example, A and A gives true, A and B gives false, and none gives false.
            var isSameLib = false;

            if (map != null)
            {
                var vectorLayers = map.GetEditLayer(EditLayerType.L_VECTORLAYER,
                    SelectLayerControl.SKL_ALLLAYER);

                if (vectorLayers != null)
                {
                    var list = new List<Guid>();

                    foreach (var layer in vectorLayers)
                    {
                        if (layer is VectorLayer)
                        {
                            var lib = (layer as VectorLayer).SysLibrary;
                            if (lib != null)
                            {
                                list.Add(lib.Guid);
                            }
                        }
                    }

                    if (list.Count > 0)
                    {
                        var guid = list[0];
                        isSameLib = list.TrueForAll(g => g == guid);
                    }
                }
            }
            return isSameLib;
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // DialogResult follows the outcome of PickupLegend, so a failed pick closes the dialog
            // as Cancel.
            if (PickupLegend())
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();

            // The style dialog opens only after a successful pick. GetSystemLibrary can still read
            // the tree here because PickUp disposes this form only after ShowDialog returns.
            if (DialogResult == DialogResult.OK)
            {
                using (StyleLibManagerForm form = new StyleLibManagerForm())
                {
                    form.InitStyleType = StyleElementType.FillClr;
                    form.InitSystemLib = this.GetSystemLibrary();
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 默认用系统库中图层名
        /// </summary>
        private void checkEdit_Default_CheckedChanged(object sender, EventArgs e)
        {
            // The parameter panel stays disabled while default naming is on. Turning default on
            // reloads the editors from the focused tag and saves them back. Turning it off only
            // re-enables the panel.
            this.groupControl_Parameter.Enabled = !this.checkEdit_Default.Checked;
            if (this.checkEdit_Default.Checked && !isUpdating)
            {
                isUpdating = true;

                ShowFocusInfo();
                SaveNodeInfo();

                isUpdating = false;
            }
        }

        /// <summary>
        /// 焦点发生改变
        /// </summary>
        private void treeList_Layers_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // The new node is already focused when this handler runs, so ShowFocusInfo loads its
            // tag. The guard keeps the combo and text changes made during loading from being saved
            // back as edits.
            if (!isUpdating)
            {
                isUpdating = true;
                ShowFocusInfo();
                isUpdating = false;
            }
        }

        /// <summary>
        /// 名称取图层中字段
        /// </summary>
        private void checkEdit_NameField_CheckedChanged(object sender, EventArgs e)
        {
            // Whichever way the change went, this handler forces this option on and the other off,
            // so clicking an already selected option cannot leave both unchecked. The guard makes
            // the partner's CheckedChanged, raised by these assignments, do nothing. It then saves
            // all editors to the focused tag.
            if (!isUpdating)
            {
                isUpdating = true;

                this.checkEdit_NameField.Checked = true;
                this.checkEdit_NameCustom.Checked = false;

                this.comboBoxEdit_NameField.Enabled = true;
                this.textEdit_NameCustom.Enabled = false;

                SaveNodeInfo();

                isUpdating = false;
            }
        }

        /// <summary>
        /// 名称自定义
        /// </summary>
        private void checkEdit_NameCustom_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the name-field handler: custom text becomes the only name option and the
            // text box the only enabled name editor.
            if (!isUpdating)
            {
                isUpdating = true;

                this.checkEdit_NameField.Checked = false;
                this.checkEdit_NameCustom.Checked = true;

                this.comboBoxEdit_NameField.Enabled = false;
                this.textEdit_NameCustom.Enabled = true;

                SaveNodeInfo();

                isUpdating = false;
            }
        }

        /// <summary>
        /// 名称取图层字段索引改变
        /// </summary>
        private void comboBoxEdit_NameField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each editor change is saved straight into the focused node's tag, so no separate
            // commit step is needed when focus moves.
            if (!isUpdating)
            {
                isUpdating = true;
                SaveNodeInfo();
                isUpdating = false;
            }
        }

        /// <summary>
        /// 名称自定义文本改变
        /// </summary>
        private void textEdit_NameCustom_EditValueChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                SaveNodeInfo();
                isUpdating = false;
            }
        }

        /// <summary>
        /// 描述取图层字段
        /// </summary>
        private void checkEdit_DescriptionField_CheckedChanged(object sender, EventArgs e)
        {
            // Same forced radio pairing as for the name, applied to the description editors.
            if (!isUpdating)
            {
                isUpdating = true;

                this.checkEdit_DescriptionField.Checked = true;
                this.checkEdit_DescriptionCustom.Checked = false;

                this.comboBoxEdit_DescriptionField.Enabled = true;
                this.textEdit_DescriptionCustom.Enabled = false;

                SaveNodeInfo();

                isUpdating = false;
            }
        }

        /// <summary>
        /// 描述自定义
        /// </summary>
        private void checkEdit_DescriptionCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;

                this.checkEdit_DescriptionField.Checked = false;
                this.checkEdit_DescriptionCustom.Checked = true;

                this.comboBoxEdit_DescriptionField.Enabled = false;
                this.textEdit_DescriptionCustom.Enabled = true;

                SaveNodeInfo();

                isUpdating = false;
            }
        }

        /// <summary>
        /// 描述取图层字段索引改变
        /// </summary>
        private void comboBoxEdit_DescriptionField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                SaveNodeInfo();
                isUpdating = false;
            }
        }

        /// <summary>
        /// 描述自定义文本改变
        /// </summary>
        private void textEdit_DescriptionCustom_EditValueChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                SaveNodeInfo();
                isUpdating = false;
            }
        }

        /// <summary>
        /// 全选标识图层
        /// </summary>
        private void checkEdit_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Only root nodes are iterated, which covers every layer because AddMapLayer appends
            // all of them at the root. The guard stops AfterCheckNode from recomputing the
            // select-all state halfway through the loop.
            if (!isUpdating)
            {
                isUpdating = true;

                var isChecked = checkEdit_SelectAll.Checked;
                foreach (TreeListNode node in treeList_Layers.Nodes)
                {
                    node.Checked = isChecked;
                }

                isUpdating = false;
            }
        }

        /// <summary>
        /// 更改选中状态
        /// </summary>
        private void treeList_Layers_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Only user-driven check changes reach UpdateState. Programmatic changes made under
            // the guard are skipped.
            if (!isUpdating)
            {
                UpdateState();
            }
        }

        /// <summary>
        /// 初始化图层信息
        /// </summary>
        private void InitInfo()
        {
            // The guard stays on while the tree is built, so setting node checks and the two check
            // boxes below does not run their handlers.
            this.isUpdating = true;

            var count = this.map.LayerCount;
            for (int i = 0; i < count; i++)
            {
                var mapLayer = this.map.get_Layer(i);

                if (mapLayer is VectorLayer)
                {
                    AddMapLayer(mapLayer as VectorLayer);
                }
                else if (mapLayer is GroupLayer)
                {
                    // Group layers are flattened: their vector layers become root nodes in
                    // depth-first order.
                    ListLayerInGroup(mapLayer as GroupLayer);
                }
            }

            // This matches the checked state that AddMapLayer gives every node.
            checkEdit_SelectAll.Checked = true;
            checkEdit_Default.Checked = true;
            this.groupControl_Parameter.Enabled = false;

            // Loads the editors from whichever node the tree has focused after the build. The
            // panel is disabled anyway while default naming is on.
            ShowFocusInfo();

            this.isUpdating = false;
        }

        /// <summary>
        /// 根据焦点结点，显示图层字段列表和相应取图层名称索引和描述索引
        /// </summary>
        private void ShowFocusInfo()
        {
            // The local copy shadows the field and restores the caller's value at the end, so a
            // call from an already guarded handler leaves the guard on.
            var isUpdating = this.isUpdating;
            this.isUpdating = true;

            var node = this.treeList_Layers.FocusedNode;
            if (node != null)
            {
                if(node.Tag is PickUpClnInfo)
                {
                    var picInfo = node.Tag as PickUpClnInfo;

                    this.labelControl_LayerName.Text = picInfo.Layer.Name;

                    var fieldList = GetLayerFields(picInfo.Layer);

                    // Both combos are rebuilt from the same field list for every focused layer, so
                    // index i means the same field in each.
                    comboBoxEdit_NameField.Properties.Items.Clear();
                    comboBoxEdit_DescriptionField.Properties.Items.Clear();

                    foreach (var name in fieldList)
                    {
                        this.comboBoxEdit_NameField.Properties.Items.Add(name);
                        this.comboBoxEdit_DescriptionField.Properties.Items.Add(name);
                    }

                    // NameTye 1 means take the name from a field, and any other value means custom
                    // text. SaveNodeInfo writes only 1 or 0.
                    if (picInfo.NameTye == 1)
                    {
                        this.checkEdit_NameField.Checked = true;
                        this.checkEdit_NameCustom.Checked = false;

                        this.comboBoxEdit_NameField.Enabled = true;
                        this.textEdit_NameCustom.Enabled = false;
                    }
                    else
                    {
                        this.checkEdit_NameField.Checked = false;
                        this.checkEdit_NameCustom.Checked = true;

                        this.comboBoxEdit_NameField.Enabled = false;
                        this.textEdit_NameCustom.Enabled = true;
                    }
                    // Set after the items are filled, so the stored zero-based field number
                    // selects the matching entry.
                    this.comboBoxEdit_NameField.SelectedIndex = picInfo.NameFldNo;
                    // The custom text is loaded even in field mode, so switching back to custom
                    // shows the text kept earlier.
                    this.textEdit_NameCustom.Text = picInfo.DefaultName;

                    if (picInfo.DescTye == 1)
                    {
                        this.checkEdit_DescriptionField.Checked = true;
                        this.checkEdit_DescriptionCustom.Checked = false;

                        this.comboBoxEdit_DescriptionField.Enabled = true;
                        this.textEdit_DescriptionCustom.Enabled = false;
                    }
                    else
                    {
                        this.checkEdit_DescriptionField.Checked = false;
                        this.checkEdit_DescriptionCustom.Checked = true;

                        this.comboBoxEdit_DescriptionField.Enabled = false;
                        this.textEdit_DescriptionCustom.Enabled = true;
                    }
                    this.comboBoxEdit_DescriptionField.SelectedIndex = picInfo.DescFldNo;
                    this.textEdit_DescriptionCustom.Text = picInfo.DefaultDesc;
                }
            }

            this.isUpdating = isUpdating;
        }

        /// <summary>
        /// Builds display labels with one-based numbers, so fields ID and NAME become "&lt;1&gt;
        /// ID" and "&lt;2&gt; NAME". Choosing the second entry stores index 1. Layers whose data is
        /// not IVectorCls, or that have no fields, give an empty list.
        /// </summary>
        private List<string> GetLayerFields(MapLayer layer)
        {
            var fieldList = new List<string>();

            var clsVector = layer.GetData() as IVectorCls;
            if (clsVector != null)
            {
                var fields = clsVector.Fields;
                if (fields != null)
                {
                    var count = fields.Count;

                    for (int i = 0; i < count; i++)
                    {
                        fieldList.Add("<" + (i + 1) + "> " + fields.GetItem(i).FieldName);
                    }
                }
            }

            return fieldList;
        }

        /// <summary>
        /// 添加矢量图层
        /// </summary>
        /// <param name="layer">矢量图层</param>
        private void AddMapLayer(VectorLayer layer)
        {
            // Null layers, layers in state LS_NONE and layers of unknown geometry get no node.
            if (layer != null
                    && layer.State != LayerState.LS_NONE
                    && layer.GeometryType != GeomType.eGT_UnKnown)
            {
                // A null parent makes this a root node, so the tree is flat.
                var node = treeList_Layers.AppendNode(new object[] { layer.Name }, null);

                // New tags start in custom-text mode for both name and description, with field
                // index 0 and the resource default text.
                var pickInfoTag = new PickUpClnInfo();
                pickInfoTag.NameTye = 0;
                pickInfoTag.NameFldNo = 0;
                pickInfoTag.DefaultName = PluginResources.String_NewLegend;
                pickInfoTag.DescTye = 0;
                pickInfoTag.DescFldNo = 0;
                pickInfoTag.DefaultDesc = PluginResources.String_NewLegend;
                pickInfoTag.Layer = layer;
                node.Tag = pickInfoTag;
                node.Checked = true;

                // Geometry types not listed here keep the tree's default state image.
                switch (layer.GeometryType)
                {
                    case GeomType.eGT_Point:
                        node.StateImageIndex = 0;
                        break;
                    case GeomType.eGT_Polyline:
                        node.StateImageIndex = 1;
                        break;
                    case GeomType.eGT_Polygon:
                        node.StateImageIndex = 2;
                        break;
                    case GeomType.eGT_Annotation:
                        node.StateImageIndex = 3;
                        break;
                }

                var state = layer.State;

                // Image 5 is used for locked layers, 6 for visible ones and 4 for any other state
                // that reaches this point. The same index is used whether or not the node is
                // selected.
                int imageIndex = 4;
                if (state == LayerState.LS_LOCKED) { imageIndex = 5; }
                else if (state == LayerState.LS_VISIBLE) { imageIndex = 6; }
                else if (state == LayerState.LS_NONE) { imageIndex = 7; }
                node.ImageIndex = imageIndex;
                node.SelectImageIndex = imageIndex;
            }

        }

        /// <summary>
        /// 组图层中列出图层
        /// </summary>
        /// <param name="group">组图层</param>
        private void ListLayerInGroup(GroupLayer group)
        {
            if (group != null)
            {
                // Recurses into nested groups, so every vector layer at any depth is added in the
                // group's order.
                for (int i = 0; i < group.Count; i++)
                {
                    var layer = group[i];
                    if (layer is VectorLayer)
                    {
                        AddMapLayer(layer as VectorLayer);
                    }
                    else if (layer is GroupLayer)
                    {
                        ListLayerInGroup(layer as GroupLayer);
                    }
                }
            }
        }

        /// <summary>
        /// 更新选中状态
        /// </summary>
        private void UpdateState()
        {
            // Sets the select-all box to three states: checked when all nodes are checked,
            // unchecked when none are, and null (indeterminate) when mixed. For example, 2 of 3
            // checked gives null. With no nodes both tests are true, and the box ends unchecked.
            bool isAllChecked = false;
            bool isAllUnChecked = false;

            var nodeList = new List<TreeListNode>();

            foreach (TreeListNode node in treeList_Layers.Nodes)
            {
                nodeList.Add(node);
            }

            isAllChecked = nodeList.TrueForAll(node => node.Checked == true);
            isAllUnChecked = nodeList.TrueForAll(node => node.Checked == false);

            // The guard keeps the select-all handler from pushing its new value back onto every
            // node.
            isUpdating = true;

            if (isAllChecked) { checkEdit_SelectAll.Checked = true; }

            if (isAllUnChecked) { checkEdit_SelectAll.Checked = false; }

            if (!isAllChecked && !isAllUnChecked) { checkEdit_SelectAll.EditValue = null; }

            isUpdating = false;
        }

        /// <summary>
        /// 保存当前编辑器选项到结点
        /// </summary>
        private void SaveNodeInfo()
        {
            // Writes all six editor values into the focused tag on every call, even when only one
            // changed. Every caller holds the guard first, so the control changes made elsewhere
            // cannot interleave with this write.
            var node = treeList_Layers.FocusedNode;
            if (node != null)
            {
                if (node.Tag is PickUpClnInfo)
                {
                    var picInfo = node.Tag as PickUpClnInfo;

                    if (this.checkEdit_NameField.Checked) { picInfo.NameTye = 1; }
                    else { picInfo.NameTye = 0; }
                    // SelectedIndex is -1 when no entry is selected, and the cast stores that -1
                    // unchanged.
                    picInfo.NameFldNo = (short)(this.comboBoxEdit_NameField.SelectedIndex);
                    picInfo.DefaultName = this.textEdit_NameCustom.Text;

                    if (this.checkEdit_DescriptionField.Checked) { picInfo.DescTye = 1; }
                    else { picInfo.DescTye = 0; }
                    picInfo.DescFldNo = (short)(this.comboBoxEdit_DescriptionField.SelectedIndex);
                    picInfo.DefaultDesc = this.textEdit_DescriptionCustom.Text;
                }
            }
        }

        /// <summary>
        /// 拾取图例
        /// </summary>
        private bool PickupLegend()
        {
            // Collects the tags of the checked root nodes and calls PickUpClnFromLayers with them.
            // It succeeds only when at least one layer is checked and that call returns a positive
            // count.
            bool isSuccess = false;

            var nodeList = new List<PickUpClnInfo>();

            foreach (TreeListNode node in treeList_Layers.Nodes)
            {
                if (node.Checked && node.Tag is PickUpClnInfo)
                {
                    nodeList.Add(node.Tag as PickUpClnInfo);
                }
            }

            // Default naming overwrites the mode and text of every checked tag but keeps their
            // field numbers. The tags stay changed even if the pick then fails.
            if (this.checkEdit_Default.Checked)
            {
                foreach (var info in nodeList)
                {
                    info.NameTye = 0;
                    info.DefaultName = PluginResources.String_NewLegend;

                    info.DescTye = 0;
                    info.DefaultDesc = PluginResources.String_NewLegend;
                }
            }

            var name = this.map.Name;
            // An empty or null map name falls back to the resource board name.
            if (string.IsNullOrEmpty(name)) { name = PluginResources.String_NewLegendBoard; }

            if (nodeList.Count > 0 && LegendBoard.PickUpClnFromLayers(nodeList, name) > 0)
            {
                isSuccess = true;
            }

            return isSuccess;
        }

        /// <summary>
        /// 获取图层中的系统库
        /// </summary>
        private SystemLibrary GetSystemLibrary()
        {
            // Returns the library of the first checked layer that has one, or null if none do.
            // PickUp opens this form only when all libraries found are equal, so the first one
            // stands for the rest.
            SystemLibrary sysLib = null;

            foreach (TreeListNode node in treeList_Layers.Nodes)
            {
                if (node.Checked && node.Tag is PickUpClnInfo)
                {
                    var pickInfo = node.Tag as PickUpClnInfo;
                    if (pickInfo.Layer is VectorLayer)
                    {
                        var layer = pickInfo.Layer as VectorLayer;

                        sysLib = layer.SysLibrary;

                        if (sysLib != null) break;
                    }
                }
            }
            return sysLib;
        }
    }
}
