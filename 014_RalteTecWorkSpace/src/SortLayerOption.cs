/*
 * A dialog that reorders the layers of a map or group layer in place by one chosen key: name,
 * resource path, type text, a user-ordered list of layer states, or a user-ordered list of
 * geometry categories. The check edits act as a single-choice switch, and the isUpdating flag
 * stops their CheckedChanged handlers from re-entering one another. Apply reads the chosen option
 * and passes the document item to one of the recursive SortBy methods. Each of these walks one
 * level with an insertion sort that moves layers as it goes, then descends into group layers.
 * GetNameIndex and GetStateIndex work out each insertion slot. OK applies and closes, Apply
 * applies and leaves the dialog open, and Cancel closes without sorting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.UI.Controls;

namespace RalteTec.WorkSpace
{
    /// <summary>
    /// 图层排序选项窗口
    /// </summary>
    internal class SortLayerOption : XtraForm
    {
        /// <summary>
        /// 文档对象
        /// </summary>
        private DocumentItem documentItem;
        /// <summary>
        /// 排序选择项是否正在更新
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private IContainer components;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        private SimpleButton simpleButton_Apply;
        private GroupControl groupControl_Sort;
        /// <summary>
        /// For the three radio groups, Apply reads SelectedIndex 0 as ascending and any other index
        /// as descending.
        /// </summary>
        private RadioGroup radioGroup_Type;
        private RadioGroup radioGroup_Path;
        private RadioGroup radioGroup_Name;
        private CheckEdit checkEdit_Default;
        private CheckEdit checkEdit_State;
        private CheckEdit checkEdit_Type;
        private CheckEdit checkEdit_Path;
        private CheckEdit checkEdit_Name;
        /// <summary>
        /// The top-to-bottom order of these state captions is the state priority used by
        /// SortByState. The up and down buttons change it by swapping items.
        /// </summary>
        private ListBoxControl listBoxControl_State;
        private SimpleButton simpleButton_Down;
        private SimpleButton simpleButton_Up;
        /// <summary>
        /// The order of the root nodes in this list is the geometry priority used by
        /// SortByGeomType. Column 1 of each node holds its numeric code as a string.
        /// </summary>
        private TreeList treeList_Type;
        private TreeListColumn treeListColumn_Name;
        /// <summary>
        /// Holds the code strings "0" to "4" that Apply reads as node[1]. These match the values
        /// returned by GetLayerGeomValue.
        /// </summary>
        private TreeListColumn treeListColumn_TagHide;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="documentItem"></param>
        public SortLayerOption(DocumentItem documentItem)
        {
            // The controls must exist before InitUI touches them, so InitializeComponent has to
            // run first.
            InitializeComponent();
            this.documentItem = documentItem;
            // Selects the default geometry-type mode when the dialog opens.
            InitUI();
        }

        #region 排序操作

        /// <summary>
        /// 排序操作
        /// </summary>
        private void Apply()
        {
            // Moving many layers would otherwise refresh the shared workspace tree once per move.
            // The matching EndUpdate runs after the sort.
            WorkSpacePanel.Tree.BeginUpdate();
            // The options are tested in a fixed order (name, path, type, state, default). The
            // handlers normally leave exactly one of them checked, and if none is checked nothing
            // is sorted.
            if (checkEdit_Name.Checked)//名称
            {
                bool asc = radioGroup_Name.SelectedIndex == 0;
                SortByName(documentItem, asc);
            }
            else if (checkEdit_Path.Checked)//资源路径
            {
                bool asc = radioGroup_Path.SelectedIndex == 0;
                SortByPath(documentItem, asc);
            }
            else if (checkEdit_Type.Checked)//类型
            {
                bool asc = radioGroup_Type.SelectedIndex == 0;
                SortByType(documentItem, asc);
            }
            else
            {
                if (checkEdit_State.Checked)//状态
                {
                    // The current order of the list box items becomes the priority list. Each
                    // caption is converted to a state and cast to int, which is the same cast
                    // SortByState applies to layer.State.
                    List<int> states = new List<int>();
                    foreach (string state in listBoxControl_State.Items)
                    {
                        states.Add((int)LanguageConvert.LayerStateConvert(state));
                    }
                    SortByState(documentItem, states);
                }
                else if (checkEdit_Default.Checked)//默认
                {
                    List<int> types = new List<int>();
                    // -2 (layers with no other code) and -1 (group layers) are placed ahead of
                    // every user-ordered category, so those layers always sort to the front.
                    types.Add(-2);
                    types.Add(-1);
                    foreach (TreeListNode node in treeList_Type.Nodes)
                    {
                        // node[1] is the hidden tag column, and its string "0" to "4" is parsed to
                        // match the codes returned by GetLayerGeomValue.
                        types.Add(Convert.ToInt32(node[1]));
                    }

                    SortByGeomType(documentItem, types);
                }
            }
            WorkSpacePanel.Tree.EndUpdate();
        }

        /// <summary>
        /// 按名称排序
        /// </summary>
        /// <param name="documentItem"></param>
        /// <param name="asc"></param>
        private void SortByName(DocumentItem documentItem, bool asc)
        {
            // Runs an insertion sort on one level. names mirrors the order of layers 0..i-1
            // already sorted, and each layer's slot is found by GetNameIndex. The list stays in
            // step with the layers only if Move shifts the layer from position i to position
            // index. Example, ascending: the names b, a, c give i=1 with index 0, so Move(1,0)
            // yields a, b. Then c gets -1 and stays where it is.
            if (documentItem is Map)
            {
                Map map = documentItem as Map;
                int count = map.LayerCount;
                if (count > 0)
                {
                    List<string> names = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer layer = map.get_Layer(i);
                        string name = layer.Name;
                        // A result of -1 means the name belongs after every name seen so far. That
                        // is position i, where the layer already sits.
                        int index = GetNameIndex(names, name, asc);
                        if (index < 0)
                        {
                            names.Add(name);
                        }
                        else
                        {
                            names.Insert(index, name);
                        }
                        // A layer appended to the end needs no move, and the first layer always
                        // gets -1 because names is still empty.
                        if (i > 0 && index >= 0)
                        {
                            map.Move(i, index);
                        }

                        // The test uses the exact type, so subclasses of GroupLayer are not
                        // descended into. `layer` still refers to the same object after the Move,
                        // so the recursion sorts the right group.
                        if (layer.GetType() == typeof(GroupLayer))
                        {
                            SortByName(layer, asc);
                        }
                    }
                }
            }
            else if (documentItem is GroupLayer)
            {
                // Same insertion sort as the Map branch, but over the children of a group layer.
                GroupLayer grpLayer = documentItem as GroupLayer;
                int count = grpLayer.Count;
                if (count > 0)
                {
                    List<string> names = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer layer = grpLayer[i];
                        string name = layer.Name;
                        int index = GetNameIndex(names, name, asc);
                        if (index < 0)
                        {
                            names.Add(name);
                        }
                        else
                        {
                            names.Insert(index, name);
                        }
                        if (i > 0 && index >= 0)
                        {
                            grpLayer.Move(i, index);
                        }

                        if (layer.GetType() == typeof(GroupLayer))
                        {
                            SortByName(layer, asc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按路径排序
        /// </summary>
        /// <param name="documentItem"></param>
        /// <param name="asc"></param>
        private void SortByPath(DocumentItem documentItem, bool asc)
        {
            // Same insertion sort as SortByName, but keyed on each layer's URL.
            if (documentItem is Map)
            {
                Map map = documentItem as Map;
                int count = map.LayerCount;
                if (count > 0)
                {
                    List<string> paths = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer layer = map.get_Layer(i);
                        string url = layer.URL;
                        // Paths are compared case-insensitively, while names use the default
                        // case-sensitive current-culture comparison.
                        int index = GetNameIndex(paths, url, asc, StringComparison.CurrentCultureIgnoreCase);
                        if (index < 0)
                        {
                            paths.Add(url);
                        }
                        else
                        {
                            paths.Insert(index, url);
                        }
                        if (i > 0 && index >= 0)
                        {
                            map.Move(i, index);
                        }

                        if (layer.GetType() == typeof(GroupLayer))
                        {
                            SortByPath(layer, asc);
                        }
                    }
                }
            }
            else if (documentItem is GroupLayer)
            {
                GroupLayer grpLayer = documentItem as GroupLayer;
                int count = grpLayer.Count;
                if (count > 0)
                {
                    List<string> paths = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer layer = grpLayer[i];
                        string url = layer.URL;
                        int index = GetNameIndex(paths, url, asc, StringComparison.CurrentCultureIgnoreCase);
                        if (index < 0)
                        {
                            paths.Add(url);
                        }
                        else
                        {
                            paths.Insert(index, url);
                        }
                        if (i > 0 && index >= 0)
                        {
                            grpLayer.Move(i, index);
                        }

                        if (layer.GetType() == typeof(GroupLayer))
                        {
                            SortByPath(layer, asc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按类型排序
        /// </summary>
        /// <param name="documentItem"></param>
        /// <param name="asc"></param>
        private void SortByType(DocumentItem documentItem, bool asc)
        {
            // Same insertion sort, keyed on the text of layer.Type.ToString(). The result is
            // therefore ordered alphabetically by that text, not by numeric value.
            if (documentItem is Map)
            {
                Map map = documentItem as Map;
                int count = map.LayerCount;
                if (count > 0)
                {
                    List<string> types = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer layer = map.get_Layer(i);
                        string type = layer.Type.ToString();
                        int index = GetNameIndex(types, type, asc);
                        if (index < 0)
                        {
                            types.Add(type);
                        }
                        else
                        {
                            types.Insert(index, type);
                        }
                        if (i > 0 && index >= 0)
                        {
                            map.Move(i, index);
                        }

                        if (layer.GetType() == typeof(GroupLayer))
                        {
                            SortByType(layer, asc);
                        }
                    }
                }
            }
            else if (documentItem is GroupLayer)
            {
                GroupLayer grpLayer = documentItem as GroupLayer;
                int count = grpLayer.Count;
                if (count > 0)
                {
                    List<string> types = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer layer = grpLayer[i];
                        string type = layer.Type.ToString();
                        int index = GetNameIndex(types, type, asc);
                        if (index < 0)
                        {
                            types.Add(type);
                        }
                        else
                        {
                            types.Insert(index, type);
                        }
                        if (i > 0 && index >= 0)
                        {
                            grpLayer.Move(i, index);
                        }

                        if (layer.GetType() == typeof(GroupLayer))
                        {
                            SortByType(layer, asc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按状态排序
        /// </summary>
        /// <param name="documentItem"></param>
        /// <param name="states"></param>
        private void SortByState(DocumentItem documentItem, List<int> states)
        {
            // Insertion sort in which states gives the wanted order of state codes and states2
            // mirrors the codes of the layers already placed at this level. The same priority list
            // is passed down to nested groups.
            if (documentItem is Map)
            {
                Map map = documentItem as Map;
                int count = map.LayerCount;
                if (count > 0)
                {
                    List<int> states2 = new List<int>();
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer layer = map.get_Layer(i);
                        int state = (int)layer.State;
                        // A state missing from the priority list gets -1, so that layer stays at
                        // the end of the sorted part.
                        int index = GetStateIndex(states, states2, state);
                        if (index < 0)
                        {
                            states2.Add(state);
                        }
                        else
                        {
                            states2.Insert(index, state);
                        }
                        if (i > 0 && index >= 0)
                        {
                            map.Move(i, index);
                        }

                        if (layer.GetType() == typeof(GroupLayer))
                        {
                            SortByState(layer, states);
                        }
                    }
                }
            }
            else if (documentItem is GroupLayer)
            {
                GroupLayer grpLayer = documentItem as GroupLayer;
                int count = grpLayer.Count;
                if (count > 0)
                {
                    List<int> states2 = new List<int>();
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer layer = grpLayer[i];
                        int state = (int)layer.State;
                        int index = GetStateIndex(states, states2, state);
                        if (index < 0)
                        {
                            states2.Add(state);
                        }
                        else
                        {
                            states2.Insert(index, state);
                        }
                        if (i > 0 && index >= 0)
                        {
                            grpLayer.Move(i, index);
                        }

                        if (layer.GetType() == typeof(GroupLayer))
                        {
                            SortByState(layer, states);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按几何类型排序
        /// </summary>
        /// <param name="documentItem"></param>
        /// <param name="geomTypes"></param>
        private void SortByGeomType(DocumentItem documentItem, List<int> geomTypes)
        {
            // Insertion sort keyed on the category code from GetLayerGeomValue, ranked by the
            // priority list Apply built ([-2, -1, then the tree order]). Every code
            // GetLayerGeomValue can return is in that list.
            if (documentItem is Map)
            {
                Map map = documentItem as Map;
                int count = map.LayerCount;
                if (count > 0)
                {
                    List<int> geomTypes2 = new List<int>();
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer layer = map.get_Layer(i);
                        int geomType = GetLayerGeomValue(layer);
                        int index = GetStateIndex(geomTypes, geomTypes2, geomType);
                        if (index < 0)
                        {
                            geomTypes2.Add(geomType);
                        }
                        else
                        {
                            geomTypes2.Insert(index, geomType);
                        }
                        if (i > 0 && index >= 0)
                        {
                            map.Move(i, index);
                        }

                        if (layer.GetType() == typeof(GroupLayer))
                        {
                            SortByGeomType(layer, geomTypes);
                        }
                    }
                }
            }
            else if (documentItem is GroupLayer)
            {
                GroupLayer grpLayer = documentItem as GroupLayer;
                int count = grpLayer.Count;
                if (count > 0)
                {
                    List<int> geomTypes2 = new List<int>();
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer layer = grpLayer[i];
                        int geomType = GetLayerGeomValue(layer);
                        int index = GetStateIndex(geomTypes, geomTypes2, geomType);
                        if (index < 0)
                        {
                            geomTypes2.Add(geomType);
                        }
                        else
                        {
                            geomTypes2.Insert(index, geomType);
                        }
                        if (i > 0 && index >= 0)
                        {
                            grpLayer.Move(i, index);
                        }

                        if (layer.GetType() == typeof(GroupLayer))
                        {
                            SortByGeomType(layer, geomTypes);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取图层几何类型编号
        /// </summary>
        /// <param name="layer"></param>
        private int GetLayerGeomValue(MapLayer layer)
        {
            // The checks run in sequence and each may overwrite the result. The default -2 is kept
            // by layers that match no type and by vector layers with any other geometry.
            int geomType = -2;
            if (layer is GroupLayer)
            {
                geomType = -1;
            }
            if (layer is RasterLayer || layer is RasCatalogLayer)
            {
                // Raster and raster-catalog layers share code 0 with the tree node listed first.
                geomType = 0;
            }
            if (layer is VectorLayer)
            {
                GeomType gType = (layer as VectorLayer).GeometryType;
                // Region, line, point and annotation map to 1 to 4, the same codes as the tree
                // nodes.
                switch (gType)
                {
                    case GeomType.Reg:
                        geomType = 1;
                        break;
                    case GeomType.Lin:
                        geomType = 2;
                        break;
                    case GeomType.Pnt:
                        geomType = 3;
                        break;
                    case GeomType.Ann:
                        geomType = 4;
                        break;
                    default:
                        geomType = -2;
                        break;
                }
            }
            return geomType;
        }

        /// <summary>
        /// 获取状态的索引
        /// </summary>
        /// <param name="states">预设的状态序列</param>
        /// <param name="lyStates">已确定好的图层状态序列</param>
        /// <param name="state">当前正在处理的状态</param>
        private int GetStateIndex(List<int> states, List<int> lyStates, int state)
        {
            // The result is the slot where `state` should be inserted into lyStates, which is kept
            // ordered by each code's position in `states`. A result of -1 means append at the end.
            int index = -1;
            // If the same code already appears after the first slot, the new entry goes just after
            // its last occurrence, which keeps equal layers in their original order. If that
            // occurrence is the last entry, the result stays -1 and the entry is appended.
            int index2 = lyStates.LastIndexOf(state);
            if (index2 > 0)
            {
                if (index2 < lyStates.Count - 1)
                {
                    index = index2 + 1;
                }
            }
            else
            {
                // Reached when the code is absent from lyStates or occurs only at slot 0. In the
                // slot-0 case, the rank search below gives slot 1, or -1 when the list has one
                // entry.
                int count = lyStates.Count;
                index2 = states.IndexOf(state);
                if (index2 >= 0 && count > 0)
                {
                    // The code ranks before the first placed code, so it goes to the front.
                    if (index2 < states.IndexOf(lyStates[0]))
                    {
                        index = 0;
                    }
                    else
                    {
                        // Finds the adjacent pair whose ranks bracket the new code's rank.
                        // Example: with states [-2,-1,3,1,2,0,4], lyStates [-1,1] and state 3, the
                        // ranks are 2 against 1 and 3, which gives slot 1.
                        for (int i = 0; i < count - 1; i++)
                        {
                            int index3 = states.IndexOf(lyStates[i]);
                            int index4 = states.IndexOf(lyStates[i + 1]);
                            if (index2 >= index3 && index2 < index4)
                            {
                                index = i + 1;
                                break;
                            }
                        }
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// 获取名称的索引
        /// </summary>
        /// <param name="names">已确定好的图层名称序列</param>
        /// <param name="name">当前正在处理的图层名称</param>
        /// <param name="asc">排序是否为升序</param>
        /// <param name="strComp">字符串比较规则</param>
        private int GetNameIndex(List<string> names, string name, bool asc, StringComparison strComp = StringComparison.CurrentCulture)
        {
            // Finds the slot for `name` in the already sorted `names`, or returns -1 to append. On
            // an empty list the result is always -1.
            int index = -1;
            int count = names.Count;
            if (count > 0)
            {
                if (asc)
                {
                    // Ascending order: if the first name compares greater, the new name goes to
                    // the front.
                    if (String.Compare(names[0], name, strComp) > 0)
                    {
                        index = 0;
                    }
                    else
                    {
                        // Looks for the pair where names[i] <= name < names[i+1]. Example:
                        // ["a","c"] with "b" gives slot 1. Ties land after existing equal names,
                        // and "d" finds no pair, so the result is -1.
                        for (int i = 0; i < count - 1; i++)
                        {
                            if (String.Compare(names[i], name, strComp) <= 0 &&
                                String.Compare(names[i + 1], name, strComp) > 0)
                            {
                                index = i + 1;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Descending order mirrors the ascending branch: the new name goes to the
                    // front when the first name compares smaller.
                    if (String.Compare(names[0], name, strComp) < 0)
                    {
                        index = 0;
                    }
                    else
                    {
                        for (int i = 0; i < count - 1; i++)
                        {
                            // Looks for the pair where names[i] >= name > names[i+1]. Equal names
                            // again land after the existing ones.
                            if (String.Compare(names[i], name, strComp) >= 0 &&
                                String.Compare(names[i + 1], name, strComp) < 0)
                            {
                                index = i + 1;
                                break;
                            }
                        }
                    }
                }
            }
            return index;
        }

        #endregion

        #region UI更新

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitUI()
        {
            // isUpdating is cleared so the handler call below is not skipped, and its earlier
            // value is restored afterwards.
            bool isUp = isUpdating;
            isUpdating = false;
            // Called directly with null arguments to put the controls into default geometry-type
            // mode.
            checkEdit_Default_CheckedChanged(null, null);

            // Starts with the first state selected so the up and down buttons have an item to work
            // on.
            listBoxControl_State.SelectedIndex = 0;
            
            isUpdating = isUp;
        }

        #endregion

        #region UI事件

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // The layers are sorted before the dialog result is set and the form closes.
            Apply();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without calling Apply, so layers already reordered by the Apply button stay
            // as they are.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 应用按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Apply_Click(object sender, EventArgs e)
        {
            // Sorts with the current options but leaves the dialog open, so the user can try
            // another order.
            Apply();
        }

        /// <summary>
        /// 上移按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Up_Click(object sender, EventArgs e)
        {
            // The buttons act on whichever list matches the chosen mode. In name, path and type
            // modes they are disabled.
            if (checkEdit_State.Checked)
            {
                int index = listBoxControl_State.SelectedIndex;
                if (index > 0)
                {
                    index--;
                    // The selection moves first, so SelectedItem then returns the item above. The
                    // two writes swap it with the originally selected item. Example: [A,B,C] with
                    // B selected becomes [B,A,C] with B still selected.
                    listBoxControl_State.SelectedIndex = index;
                    string pre = listBoxControl_State.SelectedItem as string;
                    listBoxControl_State.Items[index] = listBoxControl_State.Items[index + 1] as string;
                    listBoxControl_State.Items[index + 1] = pre;
                }
            }
            else if (checkEdit_Default.Checked)
            {
                TreeListNode selectNode = treeList_Type.FocusedNode;
                int index = treeList_Type.Nodes.IndexOf(selectNode);
                if (index > 0)
                {
                    // Moves the focused root node one place up. Apply reads the new order from
                    // Nodes.
                    treeList_Type.SetNodeIndex(selectNode, index - 1);
                }
            }
        }

        /// <summary>
        /// 下移按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Down_Click(object sender, EventArgs e)
        {
            if (checkEdit_State.Checked)
            {
                int index = listBoxControl_State.SelectedIndex;
                // Stops at the last item. The swap below mirrors the one for the up button, moving
                // the selected item one place down.
                if (index < listBoxControl_State.Items.Count - 1)
                {
                    index++;
                    listBoxControl_State.SelectedIndex = index;
                    // After the selection moves down, SelectedItem is the item below, and it is
                    // swapped with the original item at index-1.
                    string pre = listBoxControl_State.SelectedItem as string;
                    listBoxControl_State.Items[index] = listBoxControl_State.Items[index - 1] as string;
                    listBoxControl_State.Items[index - 1] = pre;
                }
            }
            else if (checkEdit_Default.Checked)
            {
                TreeListNode selectNode = treeList_Type.FocusedNode;
                int index = treeList_Type.Nodes.IndexOf(selectNode);
                if (index < treeList_Type.Nodes.Count - 1)
                {
                    // Moves the focused root node one place down, within the node count.
                    treeList_Type.SetNodeIndex(selectNode, index + 1);
                }
            }
        }

        /// <summary>
        /// 排序选项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_Name_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked on the other check edits raises their CheckedChanged events. The
            // flag makes those nested calls return at once instead of overriding this choice.
            if (!isUpdating)
            {
                isUpdating = true;
                SuspendLayout();

                // The option whose event fired is forced on. Only its own radio group is enabled.
                checkEdit_Name.Checked = true;
                radioGroup_Name.Enabled = true;

                checkEdit_Path.Checked = false;
                radioGroup_Path.Enabled = false;

                checkEdit_Type.Checked = false;
                radioGroup_Type.Enabled = false;

                checkEdit_State.Checked = false;
                listBoxControl_State.Enabled = false;

                checkEdit_Default.Checked = false;
                treeList_Type.Enabled = false;

                // Reordering applies only to the state and default modes, so the up and down
                // buttons are disabled here.
                simpleButton_Up.Enabled = false;
                simpleButton_Down.Enabled = false;

                ResumeLayout();
                isUpdating = false;
            }
        }

        /// <summary>
        /// 排序选项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_Path_CheckedChanged(object sender, EventArgs e)
        {
            // Same switch pattern as the name option, but it enables only the path direction
            // group.
            if (!isUpdating)
            {
                isUpdating = true;
                SuspendLayout();

                checkEdit_Name.Checked = false;
                radioGroup_Name.Enabled = false;

                checkEdit_Path.Checked = true;
                radioGroup_Path.Enabled = true;

                checkEdit_Type.Checked = false;
                radioGroup_Type.Enabled = false;

                checkEdit_State.Checked = false;
                listBoxControl_State.Enabled = false;

                checkEdit_Default.Checked = false;
                treeList_Type.Enabled = false;

                simpleButton_Up.Enabled = false;
                simpleButton_Down.Enabled = false;

                ResumeLayout();
                isUpdating = false;
            }
        }

        /// <summary>
        /// 排序选项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_Type_CheckedChanged(object sender, EventArgs e)
        {
            // Same switch pattern, but it enables only the type direction group.
            if (!isUpdating)
            {
                isUpdating = true;
                SuspendLayout();

                checkEdit_Name.Checked = false;
                radioGroup_Name.Enabled = false;

                checkEdit_Path.Checked = false;
                radioGroup_Path.Enabled = false;

                checkEdit_Type.Checked = true;
                radioGroup_Type.Enabled = true;

                checkEdit_State.Checked = false;
                listBoxControl_State.Enabled = false;

                checkEdit_Default.Checked = false;
                treeList_Type.Enabled = false;

                simpleButton_Up.Enabled = false;
                simpleButton_Down.Enabled = false;

                ResumeLayout();
                isUpdating = false;
            }
        }

        /// <summary>
        /// 排序选项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_State_CheckedChanged(object sender, EventArgs e)
        {
            // Selects state mode, which enables the state list and the up and down buttons used to
            // reorder it.
            if (!isUpdating)
            {
                isUpdating = true;
                SuspendLayout();

                checkEdit_Name.Checked = false;
                radioGroup_Name.Enabled = false;

                checkEdit_Path.Checked = false;
                radioGroup_Path.Enabled = false;

                checkEdit_Type.Checked = false;
                radioGroup_Type.Enabled = false;

                checkEdit_State.Checked = true;
                listBoxControl_State.Enabled = true;

                checkEdit_Default.Checked = false;
                treeList_Type.Enabled = false;

                // The up and down buttons now reorder the state list.
                simpleButton_Up.Enabled = true;
                simpleButton_Down.Enabled = true;

                ResumeLayout();
                isUpdating = false;
            }
        }

        /// <summary>
        /// 排序选项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_Default_CheckedChanged(object sender, EventArgs e)
        {
            // Selects default mode, which enables the geometry tree and the up and down buttons.
            // InitUI also calls this handler at startup.
            if (!isUpdating)
            {
                isUpdating = true;
                SuspendLayout();

                checkEdit_Name.Checked = false;
                radioGroup_Name.Enabled = false;

                checkEdit_Path.Checked = false;
                radioGroup_Path.Enabled = false;

                checkEdit_Type.Checked = false;
                radioGroup_Type.Enabled = false;

                checkEdit_State.Checked = false;
                listBoxControl_State.Enabled = false;

                checkEdit_Default.Checked = true;
                treeList_Type.Enabled = true;

                simpleButton_Up.Enabled = true;
                simpleButton_Down.Enabled = true;

                ResumeLayout();
                isUpdating = false;
            }
        }

        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, and the base
            // form is disposed in either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. It fills the geometry tree with five fixed
        /// nodes whose hidden tags are "0" to "4" and loads the four state captions from resources.
        /// It also sets OK and Cancel as the accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SortLayerOption));
            simpleButton_OK = new SimpleButton();
            simpleButton_Cancel = new SimpleButton();
            simpleButton_Apply = new SimpleButton();
            groupControl_Sort = new GroupControl();
            treeList_Type = new TreeList();
            treeListColumn_Name = new TreeListColumn();
            treeListColumn_TagHide = new TreeListColumn();
            simpleButton_Down = new SimpleButton();
            simpleButton_Up = new SimpleButton();
            listBoxControl_State = new ListBoxControl();
            radioGroup_Type = new RadioGroup();
            radioGroup_Path = new RadioGroup();
            radioGroup_Name = new RadioGroup();
            checkEdit_Default = new CheckEdit();
            checkEdit_State = new CheckEdit();
            checkEdit_Type = new CheckEdit();
            checkEdit_Path = new CheckEdit();
            checkEdit_Name = new CheckEdit();
            ((ISupportInitialize)groupControl_Sort).BeginInit();
            groupControl_Sort.SuspendLayout();
            ((ISupportInitialize)treeList_Type).BeginInit();
            ((ISupportInitialize)listBoxControl_State).BeginInit();
            ((ISupportInitialize)radioGroup_Type.Properties).BeginInit();
            ((ISupportInitialize)radioGroup_Path.Properties).BeginInit();
            ((ISupportInitialize)radioGroup_Name.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_Default.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_State.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_Type.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_Path.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_Name.Properties).BeginInit();
            SuspendLayout();
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(simpleButton_OK, "simpleButton_OK");
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Click += new EventHandler(simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(simpleButton_Cancel, "simpleButton_Cancel");
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.Name = "simpleButton_Cancel";
            simpleButton_Cancel.Click += new EventHandler(simpleButton_Cancel_Click);
            // 
            // simpleButton_Apply
            // 
            resources.ApplyResources(simpleButton_Apply, "simpleButton_Apply");
            simpleButton_Apply.Name = "simpleButton_Apply";
            simpleButton_Apply.Click += new EventHandler(simpleButton_Apply_Click);
            // 
            // groupControl_Sort
            // 
            resources.ApplyResources(groupControl_Sort, "groupControl_Sort");
            groupControl_Sort.Controls.Add(treeList_Type);
            groupControl_Sort.Controls.Add(simpleButton_Down);
            groupControl_Sort.Controls.Add(simpleButton_Up);
            groupControl_Sort.Controls.Add(listBoxControl_State);
            groupControl_Sort.Controls.Add(radioGroup_Type);
            groupControl_Sort.Controls.Add(radioGroup_Path);
            groupControl_Sort.Controls.Add(radioGroup_Name);
            groupControl_Sort.Controls.Add(checkEdit_Default);
            groupControl_Sort.Controls.Add(checkEdit_State);
            groupControl_Sort.Controls.Add(checkEdit_Type);
            groupControl_Sort.Controls.Add(checkEdit_Path);
            groupControl_Sort.Controls.Add(checkEdit_Name);
            groupControl_Sort.Name = "groupControl_Sort";
            // 
            // treeList_Type
            // 
            treeList_Type.Columns.AddRange(new TreeListColumn[] { treeListColumn_Name, treeListColumn_TagHide });
            resources.ApplyResources(treeList_Type, "treeList_Type");
            treeList_Type.Name = "treeList_Type";
            treeList_Type.BeginUnboundLoad();
            treeList_Type.AppendNode(new object[] { "栅格和其他类型", "0" }, -1);
            treeList_Type.AppendNode(new object[] { "区约束类型", "1" }, -1);
            treeList_Type.AppendNode(new object[] { "线约束类型", "2" }, -1);
            treeList_Type.AppendNode(new object[] { "点约束类型", "3" }, -1);
            treeList_Type.AppendNode(new object[] { "注记", "4" }, -1);
            treeList_Type.EndUnboundLoad();
            treeList_Type.OptionsBehavior.Editable = false;
            treeList_Type.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList_Type.OptionsView.ShowColumns = false;
            treeList_Type.OptionsView.ShowHorzLines = false;
            treeList_Type.OptionsView.ShowIndicator = false;
            treeList_Type.OptionsView.ShowRoot = false;
            treeList_Type.OptionsView.ShowVertLines = false;
            // 
            // treeListColumn_Name
            // 
            resources.ApplyResources(treeListColumn_Name, "treeListColumn_Name");
            treeListColumn_Name.FieldName = "treeListColumn1";
            treeListColumn_Name.Name = "treeListColumn_Name";
            // 
            // treeListColumn_TagHide
            // 
            resources.ApplyResources(treeListColumn_TagHide, "treeListColumn_TagHide");
            treeListColumn_TagHide.FieldName = "treeListColumn2";
            treeListColumn_TagHide.Name = "treeListColumn_TagHide";
            // 
            // simpleButton_Down
            // 
            resources.ApplyResources(simpleButton_Down, "simpleButton_Down");
            simpleButton_Down.Name = "simpleButton_Down";
            simpleButton_Down.Click += new EventHandler(simpleButton_Down_Click);
            // 
            // simpleButton_Up
            // 
            resources.ApplyResources(simpleButton_Up, "simpleButton_Up");
            simpleButton_Up.Name = "simpleButton_Up";
            simpleButton_Up.Click += new EventHandler(simpleButton_Up_Click);
            // 
            // listBoxControl_State
            // 
            listBoxControl_State.Items.AddRange(new object[] {
                resources.GetString("listBoxControl_State.Items"),
                resources.GetString("listBoxControl_State.Items1"),
                resources.GetString("listBoxControl_State.Items2"),
                resources.GetString("listBoxControl_State.Items3")});
            resources.ApplyResources(listBoxControl_State, "listBoxControl_State");
            listBoxControl_State.Name = "listBoxControl_State";
            // 
            // radioGroup_Type
            // 
            resources.ApplyResources(radioGroup_Type, "radioGroup_Type");
            radioGroup_Type.Name = "radioGroup_Type";
            radioGroup_Type.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(resources.GetObject("radioGroup_Type.Properties.Items"), resources.GetString("radioGroup_Type.Properties.Items1")),
                new RadioGroupItem(resources.GetObject("radioGroup_Type.Properties.Items2"), resources.GetString("radioGroup_Type.Properties.Items3"))});
            // 
            // radioGroup_Path
            // 
            resources.ApplyResources(radioGroup_Path, "radioGroup_Path");
            radioGroup_Path.Name = "radioGroup_Path";
            radioGroup_Path.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(resources.GetObject("radioGroup_Path.Properties.Items"), resources.GetString("radioGroup_Path.Properties.Items1")),
                new RadioGroupItem(resources.GetObject("radioGroup_Path.Properties.Items2"), resources.GetString("radioGroup_Path.Properties.Items3"))});
            // 
            // radioGroup_Name
            // 
            resources.ApplyResources(radioGroup_Name, "radioGroup_Name");
            radioGroup_Name.Name = "radioGroup_Name";
            radioGroup_Name.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(resources.GetObject("radioGroup_Name.Properties.Items"), resources.GetString("radioGroup_Name.Properties.Items1")),
                new RadioGroupItem(resources.GetObject("radioGroup_Name.Properties.Items2"), resources.GetString("radioGroup_Name.Properties.Items3"))});
            // 
            // checkEdit_Default
            // 
            resources.ApplyResources(checkEdit_Default, "checkEdit_Default");
            checkEdit_Default.Name = "checkEdit_Default";
            checkEdit_Default.Properties.AutoWidth = true;
            checkEdit_Default.Properties.Caption = resources.GetString("checkEdit_Default.Properties.Caption");
            checkEdit_Default.Properties.CheckStyle = CheckStyles.Radio;
            checkEdit_Default.CheckedChanged += new EventHandler(checkEdit_Default_CheckedChanged);
            // 
            // checkEdit_State
            // 
            resources.ApplyResources(checkEdit_State, "checkEdit_State");
            checkEdit_State.Name = "checkEdit_State";
            checkEdit_State.Properties.AutoWidth = true;
            checkEdit_State.Properties.Caption = resources.GetString("checkEdit_State.Properties.Caption");
            checkEdit_State.Properties.CheckStyle = CheckStyles.Radio;
            checkEdit_State.CheckedChanged += new EventHandler(checkEdit_State_CheckedChanged);
            // 
            // checkEdit_Type
            // 
            resources.ApplyResources(checkEdit_Type, "checkEdit_Type");
            checkEdit_Type.Name = "checkEdit_Type";
            checkEdit_Type.Properties.AutoWidth = true;
            checkEdit_Type.Properties.Caption = resources.GetString("checkEdit_Type.Properties.Caption");
            checkEdit_Type.Properties.CheckStyle = CheckStyles.Radio;
            checkEdit_Type.CheckedChanged += new EventHandler(checkEdit_Type_CheckedChanged);
            // 
            // checkEdit_Path
            // 
            resources.ApplyResources(checkEdit_Path, "checkEdit_Path");
            checkEdit_Path.Name = "checkEdit_Path";
            checkEdit_Path.Properties.AutoWidth = true;
            checkEdit_Path.Properties.Caption = resources.GetString("checkEdit_Path.Properties.Caption");
            checkEdit_Path.Properties.CheckStyle = CheckStyles.Radio;
            checkEdit_Path.CheckedChanged += new EventHandler(checkEdit_Path_CheckedChanged);
            // 
            // checkEdit_Name
            // 
            resources.ApplyResources(checkEdit_Name, "checkEdit_Name");
            checkEdit_Name.Name = "checkEdit_Name";
            checkEdit_Name.Properties.AutoWidth = true;
            checkEdit_Name.Properties.Caption = resources.GetString("checkEdit_Name.Properties.Caption");
            checkEdit_Name.Properties.CheckStyle = CheckStyles.Radio;
            checkEdit_Name.CheckedChanged += new EventHandler(checkEdit_Name_CheckedChanged);
            // 
            // SortLayerOption
            // 
            AcceptButton = simpleButton_OK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = simpleButton_Cancel;
            Controls.Add(groupControl_Sort);
            Controls.Add(simpleButton_Apply);
            Controls.Add(simpleButton_Cancel);
            Controls.Add(simpleButton_OK);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SortLayerOption";
            ShowIcon = false;
            ShowInTaskbar = false;
            ((ISupportInitialize)groupControl_Sort).EndInit();
            groupControl_Sort.ResumeLayout(false);
            ((ISupportInitialize)treeList_Type).EndInit();
            ((ISupportInitialize)listBoxControl_State).EndInit();
            ((ISupportInitialize)radioGroup_Type.Properties).EndInit();
            ((ISupportInitialize)radioGroup_Path.Properties).EndInit();
            ((ISupportInitialize)radioGroup_Name.Properties).EndInit();
            ((ISupportInitialize)checkEdit_Default.Properties).EndInit();
            ((ISupportInitialize)checkEdit_State.Properties).EndInit();
            ((ISupportInitialize)checkEdit_Type.Properties).EndInit();
            ((ISupportInitialize)checkEdit_Path.Properties).EndInit();
            ((ISupportInitialize)checkEdit_Name.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
