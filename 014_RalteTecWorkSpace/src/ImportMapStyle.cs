/*
 * Shows a dialog for importing a map style file into the given map. Choosing a file parses it into
 * the shared styleInfos list. The dialog then matches each listed vector layer to one style
 * record, by exact name, partial name or class code, or lets the user pick a record from the style
 * column. Each mode box clears the other three and reruns its match. The isUpdating flag stops the
 * cascade of change events that these programmatic edits raise. On OK, the checked layers, a
 * parallel list of style indexes and a combined option flag are passed to
 * MapStyleTool.ImportMapStyle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using RalteTec.GeoObjects;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.WorkSpace
{
	internal partial class ImportMapStyle : XtraForm
	{
		/// <summary>
		/// Parsed style records of the chosen file; it starts empty, so any match run before a file
		/// is loaded finds nothing.
		/// </summary>
		List<LayerStyleInfo> styleInfos = new List<LayerStyleInfo>();
		Map map;
		IApplication app;
		/// <summary>
		/// Re-entrancy guard shared by every event handler, so controls set from code do not run
		/// their own handlers in the middle of an update.
		/// </summary>
		bool isUpdating;

		public ImportMapStyle(Map map, IApplication app)
		{
			InitializeComponent();
			this.map = map;
			this.app = app;
			
			// The style column stays read-only until custom mode turns editing on.
			styleCol.OptionsColumn.AllowEdit = false;
			// The images are added in the order point, line, region, text, which is the order of
			// the state image indexes 0 to 3 that InitUI assigns.
			treeList_Layers.StateImageList = imageCollection1;
			imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsPnt_16);
			imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsLin_16);
			imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsReg_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_ACls_16);
			
			InitUI();
		}

		#region 属性

		public string FileName
		{
			get 
            {
                return buttonEdit_Path.Text;
            }
			set
			{
				buttonEdit_Path.Text = value;
			}
		}

		/// <summary>
		/// 保存标志的标志（多个标志通过或操作的可组合值）
		/// </summary>
		public long StyleFlag
		{
			get 
            { 
                // Each checked option ORs its bits into the flag, so several options combine
                // freely; with nothing checked the result is 0.
                long flag = 0;
				if (checkEdit_Common.Checked)
				{
					// Because & binds tighter than |, this takes AttributeFlag, clears the SRS,
					// system library and stat bits from it, and then adds DisAttFlag. The SRS and
					// system library bits are therefore set only by their own boxes.
					flag |= MapStyleTool.AttributeFlag & ~(MapStyleTool.LyrSrsFlag) & ~(MapStyleTool.LyrSysLibFlag) & ~(MapStyleTool.LyrStatFlag) | MapStyleTool.DisAttFlag;
				}

				if (checkEdit_Label.Checked)
				{
					flag |= MapStyleTool.LabelFlag;
				}

				if (checkEdit_Theme.Checked)
				{
					flag |= MapStyleTool.ThemesFlag;
				}

				if (checkEdit_SRS.Checked)
				{
					flag |= MapStyleTool.LyrSrsFlag;
				}

				if (checkEdit_SystemLibrary.Checked)
				{
					flag |= MapStyleTool.LyrSysLibFlag;
				}

				if (checkEdit_MapInfo.Checked)
				{
					flag |= MapStyleTool.MapInfoFlag;
				}

				return flag;
            }
		}

		/// <summary>
		/// 获取图层的列表
		/// </summary>
		public List<MapLayer> LayerList
		{
			get
			{
                List<MapLayer> layerList = new List<MapLayer>();
                // Only top-level nodes are walked, and they use the same filter as StyleList, so
                // the entry at index i of both lists refers to the same layer.
                foreach (TreeListNode node in treeList_Layers.Nodes)
                {
                    if (node.Checked && node.Tag is LayerAndStyle)
                    {
                        layerList.Add((node.Tag as LayerAndStyle).Layer);
                    }
                }
                return layerList;
			}
		}

		/// <summary>
		/// 获取风格索引的列表
		/// </summary>
		public List<int> StyleList
		{
			get
			{
				// Each checked layer adds one entry, with -1 standing for a layer that has no
				// style. For example, three checked layers where only the middle one is unmatched
				// give [a, -1, c], where a and c are the Index values of the first and third
				// layers' styles.
				List<int> styleList = new List<int>();
                foreach (TreeListNode node in treeList_Layers.Nodes)
                {
                    if (node.Checked && node.Tag is LayerAndStyle)
                    {
                        LayerStyleInfo lsi = (node.Tag as LayerAndStyle).Style;
                        if (lsi != null)
                        {
                            styleList.Add((int)lsi.Index);
                        }
                        else
                        {
                            //-1表示不操作
                            styleList.Add(-1);
                        }
                    }
                }
                return styleList;
			}
		}

		#endregion

		#region private function

		private void InitUI()
		{
            treeList_Layers.BeginUpdate();
            treeList_Layers.Nodes.Clear();
            // The map is passed in as the root, so only its own layers, including those nested in
            // plain group layers, are listed.
            List<DocumentItem> layers = GetVectorLayers(map);
            foreach (DocumentItem item in layers)
            {
                VectorLayer vLayer = item as VectorLayer;
                // Layers whose geometry is none of the four handled types keep -1 and get no node.
                int iStateImageIndex = -1;
                switch (vLayer.GeometryType)
                {
                    case GeomType.Point:
                        iStateImageIndex = 0;
                        break;
                    case GeomType.Line:
                        iStateImageIndex = 1;
                        break;
                    case GeomType.Region:
                        iStateImageIndex = 2;
                        break;
                    case GeomType.Text:
                        iStateImageIndex = 3;
                        break;
                    default:
                        break;
                }

                if (iStateImageIndex >= 0)
                {

                    TreeListNode node = treeList_Layers.AppendNode(new object[] { vLayer.Name }, -1);
                    // Layers whose state is anything other than Normal start out checked.
                    node.Checked = vLayer.State != LayerState.Normal;
                    node.StateImageIndex = iStateImageIndex;
                    LayerAndStyle temp = new LayerAndStyle();
                    temp.Layer = vLayer;
                    node.Tag = temp;
                }
            }
            treeList_Layers.EndUpdate();
            // Called with null args to set the select-all box from the initial node checks; the
            // handler does not read its arguments.
            treeList_Layers_AfterCheckNode(treeList_Layers, null);
		}

        /// <summary>
        /// 获取矢量图层
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<DocumentItem> GetVectorLayers(DocumentItem item)
        {
            List<DocumentItem> layerList = new List<DocumentItem>();
            // Recurses from document to maps to layers, flattening every reachable VectorLayer
            // into one list in traversal order. Other item types add nothing.
            if (item is Document)
            {
                Maps maps = (item as Document).GetMaps();
                int iMapCount = maps.Count;
                for (int i = 0; i < iMapCount; i++)
                {
                    layerList.AddRange(GetVectorLayers(maps.GetMap(i)));
                }
            }
            else if (item is Map)
            {
                Map map = item as Map;
                int iLayerCount = map.LayerCount;
                for (int i = 0; i < iLayerCount; i++)
                {
                    layerList.AddRange(GetVectorLayers(map[i]));
                }
            }
            else if (item is GroupLayer)
            {
                // Only a group whose exact type is GroupLayer or FileLayer6x is entered; other
                // GroupLayer subclasses and their children are skipped.
                if (item.GetType() == typeof(GroupLayer) || item.GetType() == typeof(FileLayer6x))
                {
                    GroupLayer groupLayer = item as GroupLayer;
                    int iLayerCount = groupLayer.Count;
                    for (int iLayer = 0; iLayer < iLayerCount; iLayer++)
                    {
                        layerList.AddRange(GetVectorLayers(groupLayer[iLayer]));
                    }
                }
            }
            else if (item is VectorLayer)
            {
                layerList.Add(item);
            }
            return layerList;
        }

		/// <summary>
		/// Re-runs whichever automatic match is active; in custom mode the picked styles are
		/// re-found in the current list.
		/// </summary>
		private void RefreshTree()
		{
			if (checkEdit_AllName.Checked)
			{
				RefreshByName(true);
			}
			else if (checkEdit_PartName.Checked)
			{
				RefreshByName(false);
			}
			else if (checkEdit_ClassCode.Checked)
			{
				RefreshByClassCode();
			}
			else if (checkEdit_Custom.Checked)
			{
				RefreshByCustom();
			}
		}

		/// <summary>
		/// 刷新树
		/// </summary>
        /// <param name="bAllName">true:全字匹配   false:部分匹配</param>
        private void RefreshByName(bool bAllName)
		{
			// Overwrites every node's style with a fresh match, so choices made earlier in custom
			// mode are lost. A layer with no match gets a null style and an empty cell.
			foreach(TreeListNode node in treeList_Layers.Nodes)
			{
                LayerAndStyle data = node.Tag as LayerAndStyle;
				if (data != null)
				{
					data.Style = FindLayerStyleInfo(data.Layer,bAllName);
					MyLayerStyleInfo myLSI = new MyLayerStyleInfo();
					myLSI.Style = data.Style;
					node.SetValue(styleCol, myLSI);
				}
			}
		}

		/// <summary>
		/// 刷新树
		/// </summary>
		private void RefreshByClassCode()
		{
			foreach(TreeListNode node in treeList_Layers.Nodes)
			{
                LayerAndStyle data = node.Tag as LayerAndStyle;
				if (data != null)
				{
					data.Style = FindStyleInfoByClassCode(data.Layer);
                    MyLayerStyleInfo myLSI = new MyLayerStyleInfo();
					myLSI.Style = data.Style;
					node.SetValue(styleCol, myLSI);
				}
			}
		}

		/// <summary>
		/// 刷新树
		/// </summary>
		private void RefreshByCustom()
		{
			foreach(TreeListNode node in treeList_Layers.Nodes)
			{
                LayerAndStyle data = node.Tag as LayerAndStyle;
				if (data != null)
				{
					// The previous choice may belong to a list that a newly loaded file has
					// replaced, so it is looked up again by type, subtype and name. It becomes
					// null if the new file has no such record.
					data.Style = FindLayerStyleInfo(data.Style);
                    MyLayerStyleInfo myLSI = new MyLayerStyleInfo();
					myLSI.Style = data.Style;
					node.SetValue(styleCol, myLSI);
				}
			}
		}

		/// <summary>
		/// 根据图层名称,匹配图层
		/// </summary>
		/// <param name="layer">图层</param>
		/// <param name="bAllName">true:全字匹配;false:部分匹配</param>
		/// <returns></returns>
		private LayerStyleInfo FindLayerStyleInfo(MapLayer layer, bool bAllName)
		{
			// Returns null for non-vector layers, empty names, unsupported geometry or no match.
			// Otherwise the first match in file order wins.
			LayerStyleInfo lsi = null;
			if(layer is VectorLayer)
			{
				string strName = layer.Name;
				GeomType gType = (layer as VectorLayer).GeometryType;
				if (!string.IsNullOrEmpty(strName))
				{
					// Text layers match only LabelLayer records. Point, line and region layers
					// match only SimpleLayer records whose LyrSubType equals the numeric GeomType.
					if (gType == GeomType.Text)
					{
						if (bAllName)
						{
							foreach (LayerStyleInfo temp in this.styleInfos)
							{
								if (temp.LyrType == LayerType.LabelLayer && string.Compare(strName, temp.LayerName, true) == 0)
								{
									lsi = temp;
									break;
								}
							}
						}
						else
						{
							foreach (LayerStyleInfo temp in this.styleInfos)
							{
								// Partial match means the layer name contains the record name,
								// ignoring case. For example, a layer named "MainRoad" matches a
								// record named "road".
								if (temp.LyrType == LayerType.LabelLayer && strName.IndexOf(temp.LayerName, StringComparison.CurrentCultureIgnoreCase) >= 0)
								{
									lsi = temp;
									break;
								}
							}
						}
					}
					else if(gType == GeomType.Line || gType == GeomType.Point || gType == GeomType.Region)
					{
						if (bAllName)
						{
							foreach (LayerStyleInfo temp in this.styleInfos)
							{
								if (temp.LyrType == LayerType.SimpleLayer && temp.LyrSubType == (int)gType && string.Compare(strName, temp.LayerName, true) == 0)
								{
									lsi = temp;
									break;
								}
							}
						}
						else
						{
							foreach (LayerStyleInfo temp in this.styleInfos)
							{
								if (temp.LyrType == LayerType.SimpleLayer && temp.LyrSubType == (int)gType && strName.IndexOf(temp.LayerName, StringComparison.CurrentCultureIgnoreCase) >= 0)
								{
									lsi = temp;
									break;
								}
							}
						}
					}
				}
			}
			return lsi;
		}

		/// <summary>
		/// 在当前风格列表中查找与给定风格同类型、同名称的风格
		/// </summary>
		/// <param name="lsi">图层风格</param>
		/// <returns></returns>
		private LayerStyleInfo FindLayerStyleInfo(LayerStyleInfo lsi)
		{
			LayerStyleInfo lsiT = null;
			if (lsi != null)
			{
				foreach (LayerStyleInfo temp in this.styleInfos)
				{
					// The name comparison ignores case, while type and subtype must be equal.
					if (temp.LyrType == lsi.LyrType && temp.LyrSubType == lsi.LyrSubType && string.Compare(temp.LayerName, lsi.LayerName, true) == 0)
					{
						lsiT = temp;
						break;
					}
				}
			}
			return lsiT;
		}

		/// <summary>
		/// 根据地物分类码匹配图层
		/// </summary>
		/// <param name="mapLayer">图层</param>
		/// <returns></returns>
		private LayerStyleInfo FindStyleInfoByClassCode(MapLayer mapLayer)
		{
			LayerStyleInfo lsi = null;
			if(mapLayer is VectorLayer)
			{
				GeomType gType= (mapLayer as VectorLayer).GeometryType;
				int code = 0;
				// The code comes from the layer's "LayerClassCode" property. A missing property, a
				// non-int value, or a value of 0 or less leaves code at 0, and no match is
				// attempted.
				object obj = null;
				if (mapLayer.GetProperty("LayerClassCode", out obj) && obj is int)
				{
					code = (int)obj;
				}
				if (code > 0)
				{
					if (gType == GeomType.Text)
					{
						foreach (LayerStyleInfo temp in this.styleInfos)
						{
							if (temp.LengendClassCode == code && temp.LyrType == LayerType.LabelLayer)
							{
								lsi = temp;
								break;
							}
						}
					}
					else if(gType == GeomType.Line || gType == GeomType.Point || gType == GeomType.Region)
					{
						// Like name matching, the class code match also compares the geometry
						// subtype, so a layer only receives a style of its own geometry.
						foreach (LayerStyleInfo temp in this.styleInfos)
						{
							if (temp.LengendClassCode == code && temp.LyrType == LayerType.SimpleLayer && temp.LyrSubType == (int)gType)
							{
								lsi = temp;
								break;
							}
						}
					}
				}
			}
			return lsi;
		}

		/// <summary>
		/// Rebuilds the style column's drop-down for the focused layer so that it offers only
		/// records that fit its geometry, using the same type and subtype rules as name matching.
		/// </summary>
		private void InitComboxEdit()
		{
			if(treeList_Layers.FocusedNode != null)
            {
                LayerAndStyle lsi = treeList_Layers.FocusedNode.Tag as LayerAndStyle;
				if (lsi != null)
				{
					VectorLayer layer = lsi.Layer as VectorLayer;
					if (layer != null)
					{
						// The single repository combo is shared by every row, so its items are
						// cleared and refilled whenever focus moves.
						stylesCBEdit.Items.Clear();
						switch (layer.GeometryType)
						{
							case GeomType.Text:
								foreach (LayerStyleInfo temp in styleInfos)
								{
									if(temp.LyrType == LayerType.LabelLayer)
									{
										// Records are wrapped so that the combo shows each
										// record's LayerName through ToString.
										MyLayerStyleInfo tempInfo = new MyLayerStyleInfo();
										tempInfo.Style = temp;
										stylesCBEdit.Items.Add(tempInfo);
									}
								}
								break;
							case GeomType.Line:
								foreach (LayerStyleInfo temp in styleInfos)
								{
									if(temp.LyrSubType == (int)GeomType.Line && temp.LyrType == LayerType.SimpleLayer)
									{
										MyLayerStyleInfo tempInfo = new MyLayerStyleInfo();
										tempInfo.Style = temp;
										stylesCBEdit.Items.Add(tempInfo);
									}
								}
								break;
							case GeomType.Point:
								foreach (LayerStyleInfo temp in styleInfos)
								{
									if(temp.LyrSubType == (int)GeomType.Point && temp.LyrType == LayerType.SimpleLayer)
									{
										MyLayerStyleInfo tempInfo = new MyLayerStyleInfo();
										tempInfo.Style = temp;
										stylesCBEdit.Items.Add(tempInfo);
									}
								}
								break;
							case GeomType.Region:
								foreach (LayerStyleInfo temp in styleInfos)
								{
									if(temp.LyrSubType == (int)GeomType.Region && temp.LyrType == LayerType.SimpleLayer)
									{
										MyLayerStyleInfo tempInfo = new MyLayerStyleInfo();
										tempInfo.Style = temp;
										stylesCBEdit.Items.Add(tempInfo);
									}
								}
								break;
							default:
								break;
						}
					}
				}
			}
		}

		#endregion

		#region event handle

		private void checkEdit_AllName_CheckedChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				isUpdating = true;
				styleCol.OptionsColumn.AllowEdit = false;
				// The four mode boxes behave like radio buttons. Setting the clicked box back to
				// true means that unchecking the active mode keeps it selected and reruns its
				// match.
				checkEdit_AllName.Checked = true;
				checkEdit_PartName.Checked = false;
				checkEdit_ClassCode.Checked = false;
				checkEdit_Custom.Checked = false;
				RefreshByName(true);
				isUpdating = false;
			}
		}

		private void checkEdit_PartName_CheckedChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				isUpdating = true;
				styleCol.OptionsColumn.AllowEdit = false;
				checkEdit_AllName.Checked = false;
				checkEdit_PartName.Checked = true;
				checkEdit_ClassCode.Checked = false;
				checkEdit_Custom.Checked = false;
				RefreshByName(false);
				isUpdating = false;
			}
		}

		private void checkEdit_ClassCode_CheckedChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				isUpdating = true;
				styleCol.OptionsColumn.AllowEdit = false;
				checkEdit_AllName.Checked = false;
				checkEdit_PartName.Checked = false;
				checkEdit_ClassCode.Checked = true;
				checkEdit_Custom.Checked = false;
				RefreshByClassCode();
				isUpdating = false;
			}
		}

		private void checkEdit_Custom_CheckedChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				isUpdating = true;
				// Custom mode unlocks the style column but keeps the current styles, so the user
				// can adjust the result of an automatic match.
				styleCol.OptionsColumn.AllowEdit = true;
				checkEdit_AllName.Checked = false;
				checkEdit_PartName.Checked = false;
				checkEdit_ClassCode.Checked = false;
				checkEdit_Custom.Checked = true;
				isUpdating = false;
			}
		}

		private void checkEdit_SelectAll_CheckedChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				isUpdating = true;
				foreach (TreeListNode node in treeList_Layers.Nodes)
				{
					// Each node takes the box's value; the guard keeps the tree's check handler
					// from running while nodes change.
					node.Checked = checkEdit_SelectAll.Checked;
				}
				isUpdating = false;
			}
		}

		private void treeList_Layers_AfterCheckNode(object sender, NodeEventArgs e)
		{
			if (!isUpdating)
			{
				isUpdating = true;
				// Both flags start true; one node of each kind clears both, and the loop then
				// stops early.
				bool bAllChecked = true;
				bool bAllUnchecked = true;
				foreach (TreeListNode node in treeList_Layers.Nodes)
				{
					if (node.Checked)
					{
						bAllUnchecked = false;
					}
					else
					{
						bAllChecked = false;
					}
					if (!bAllChecked && !bAllUnchecked)
					{
						break;
					}
				}
				// Equal flags occur for a mixed tree (both false) or an empty tree (both true). A
				// null EditValue then gives the box an indeterminate state. For example, one
				// checked and one unchecked node give false and false, so the box is set to null.
				if (bAllChecked == bAllUnchecked)
				{
					checkEdit_SelectAll.EditValue = null;
				}
				else if (bAllChecked)
				{
					checkEdit_SelectAll.Checked = true;
				}
				else if (bAllUnchecked)
				{
					checkEdit_SelectAll.Checked = false;
				}

				isUpdating = false;
			}
		}

		private void treeList_Layers_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			if (!isUpdating)
			{
				isUpdating = true;
				InitComboxEdit();
				isUpdating = false;
			}
		}


		private void treeList_Layers_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
		{
			if (!isUpdating)
			{
				isUpdating = true;
				// A change of focused column also refreshes the list, so entering the style cell
				// always shows choices for the current row.
				InitComboxEdit();
				isUpdating = false;
			}
		}

		/// <summary>
        /// 图层列表节点关联的图层风格数据
		/// </summary>
        private class LayerAndStyle
		{
			/// <summary>
			/// Layer is set once when the node is created; Style stays null until a match or a pick
			/// fills it, and StyleList reads it from here.
			/// </summary>
			public MapLayer Layer;
			public LayerStyleInfo Style;
		}

		/// <summary>
		/// 下拉列表里显示的数据
		/// </summary>
		class MyLayerStyleInfo
		{
			public LayerStyleInfo Style;
			/// <summary>
			/// Returns the record's LayerName, which both the drop-down and the style cell show.
			/// </summary>
			public override string ToString()
			{
				if (Style != null)
				{
					return Style.LayerName;
				}
				else
				{
					return null;
				}
			}
		}

		private void buttonEdit_Path_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			using (OpenFileDialog ofDlgo = new OpenFileDialog())
			{
				ofDlgo.Filter = Plugin.Properties.Resources.String_MapstyFilter;
				if (ofDlgo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.buttonEdit_Path.Text = ofDlgo.FileName;
					// The old list is dropped first, so a failed parse does not leave the previous
					// file's records in place.
					this.styleInfos = null;
					try
					{
						if (System.IO.File.Exists(this.buttonEdit_Path.Text))
						{
							string styleStatement = "";
							// The file is read as UTF-8 text; the parsed statement text is not
							// used here.
							RalteTec.GeoMap.MapStyleTool.ParseMapStyle(System.IO.File.ReadAllText(this.FileName, System.Text.Encoding.UTF8), out this.styleInfos, out styleStatement);
						}
					}
					finally
					{
						// Runs even if parsing throws, so styleInfos is never left null for later
						// lookups.
						if (this.styleInfos == null)
						{
							this.styleInfos = new List<LayerStyleInfo>();
						}
					}
					// Matching reruns against the new records in whichever mode is active.
					this.RefreshTree();
				}
			}
		}

		/// <summary>
		/// 将下拉列表中选中的风格设置给当前焦点节点对应的图层
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void stylesCBEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				isUpdating = true;
				DevExpress.XtraEditors.ComboBoxEdit comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
				if (comboBox != null)
				{
					// The sender is the in-place editor, and the picked wrapper is stored in the
					// focused node's data, which is where StyleList reads it.
					MyLayerStyleInfo mylsi = comboBox.SelectedItem as MyLayerStyleInfo;
					if (mylsi != null)
					{
                        LayerAndStyle lsi = treeList_Layers.FocusedNode.Tag as LayerAndStyle;
						if (lsi != null)
						{
							lsi.Style = mylsi.Style;
						}
					}
				}
				isUpdating = false;
			}
		}

		private void simpleButton_OK_Click(object sender, EventArgs e)
		{
			if(string.IsNullOrEmpty(FileName))
			{
				XMessageBox.Information(Plugin.Properties.Resources.String_NoSelectStyle);
				return;
			}
			if(!System.IO.File.Exists(FileName))
			{
				XMessageBox.Information(Plugin.Properties.Resources.String_MapstyFilter);
				return ;
			}
			bool bOK = true;
			// The file is read again at confirm time, and the layers, style indexes and flag are
			// taken from the current state of the dialog.
			long resultCode = RalteTec.GeoMap.MapStyleTool.ImportMapStyle(map, System.IO.File.ReadAllText(FileName, System.Text.Encoding.UTF8), LayerList, StyleList, StyleFlag, 1);
			// Each of the three mismatch codes asks the user a question with the second button as
			// default. Answering No keeps the dialog open, and any other code closes it with OK.
			if (resultCode == MapStyleTool.MatchErrorVersion)
			{
				if (XMessageBox.QuestionEx(Plugin.Properties.Resources.String_AskWithStyNotMate, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
				{
					bOK = false;
				}
			}
			else if (resultCode == MapStyleTool.MatchErrorLyrType)
			{
				if (XMessageBox.QuestionEx(Plugin.Properties.Resources.String_AskWithLyNotMate, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
				{
					bOK = false;
				}
			}
			else if (resultCode == MapStyleTool.MatchErrorNotFindSystemLib)
			{
				if (XMessageBox.QuestionEx(Plugin.Properties.Resources.String_AskWithNoSysLib, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
				{
					bOK = false;
				}
			}
	
			if (bOK)
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
		}

		private void simpleButton_Cancel_Click(object sender, EventArgs e)
		{
			// The designer also gives this button a Cancel DialogResult, so setting it here gives
			// the same outcome.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		#endregion
	}
}
