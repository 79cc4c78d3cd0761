/*
 * Handles the symbol editor's scale box and its three save-as commands. Changing the scale first
 * writes the edited layers back into the symbol at the old scale, then resizes the frame. It then
 * recollects the symbol into cleared temporary classes at the new scale, rebuilds the item tree
 * and redraws the map. Each save-as command copies the source's spatial reference and structure,
 * then all records of the line, region or annotation class, into a new file chosen by the user.
 */
using System;
using System.Windows.Forms;
using System.Data;
using RalteTec.PlugUtility;

using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.MapEditor.Plugin.Properties;

using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;


namespace RalteTec.MapEditor
{
	public partial class SymbolEditForm : XtraForm
	{
		#region 控件事件
		
		/// <summary>
		/// 比例控件值修改事件
		/// </summary>
		private void barEditItem_Scale_EditValueChanged(object sender, EventArgs e)
		{
			// bUpdating blocks re-entry, since writing EditValue back on invalid input raises this
			// event again.
			if (!bUpdating)
			{
				bUpdating = true;

				// 判断字符串是否能转成数值
				string str = this.barEditItem_Scale.EditValue.ToString();
				// Accepted scales are above 0 and at most 10000; anything else, e.g. "0" or
				// "20000", restores oldScale into the box.
				double oldScale = scale;
				bool isErr = false;
				try
				{
					// If conversion throws, scale keeps its old value.
					this.scale = Convert.ToDouble(str);
				}
				catch
				{
					isErr = true;
				}

				// 比例值可转成双精度值，判断是否符合要求
				if (!isErr && (this.scale > 0 && this.scale <= 10000))
				{
					// 在修改比例前，按原比例将图层数据写回符号
					XclsToSymbol(oldScale, true);

					// The frame is scaled by the new/old ratio, e.g. going from 100 to 250 passes
					// 2.5.
					AdjustFrame(this.scale / oldScale);

					// 重新设置图幅大小后清空采图符号库的临时图层
					tmpLinCls.Clear();
					tmpRegCls.Clear();
					tmpAnnCls.Clear();

					//（重新）采集符号
					long[] addIDs, updateIDs, removeIDs;
					// Recollects the symbol into the cleared temporary classes over a square frame
					// whose side equals the new scale, returning the IDs added, updated and
					// removed.
					VectorSymbol.SymbolToXcls(this.symbol, new Rect(0, 0, this.scale, this.scale), tmpLinCls, tmpRegCls,
						tmpAnnCls, out addIDs, out updateIDs, out removeIDs, mapCtrl.DispScale);
					
					// 根据符号编辑历史更新图层
					UpdateClsByEditHistory(new OIDsListOper(removeIDs, addIDs, updateIDs));

					// 更新树形列表，并选择最近编辑的记录
					int nCountOld = this.treeList1.Nodes.Count;
					// The index comes from column 0 of the focused node. When the rebuilt tree has
					// more nodes, focus goes to the last one; with the same count, the node at the
					// old index is refocused. E.g. old 4 nodes, index 2 focused, new 5 focuses the
					// last node. With fewer nodes, focus stays as InitSymbolItemTree left it.
					int lastFocusedNodeIndex = 0;
					if (this.treeList1.FocusedNode != null)
						lastFocusedNodeIndex = Convert.ToInt32(this.treeList1.FocusedNode[0]);
					InitSymbolItemTree();
					int nCountNew = this.treeList1.Nodes.Count;
					if (nCountNew > lastFocusedNodeIndex)
					{
						if (nCountOld < nCountNew)
						{
							treeList1.FocusedNode = treeList1.Nodes.LastNode;
						}
						else if (nCountOld == nCountNew)
						{
							treeList1.FocusedNode = treeList1.Nodes[lastFocusedNodeIndex];
						}
					}
					if (this.treeList1.FocusedNode != null)
						DisplaySingleItemInfo(this.treeList1.FocusedNode.Tag as SymbolItem);
					else
						DisplaySingleItemInfo(null);

					// 刷新地图显示
					if (this.mapCtrl != null)
					{
						// Recomputes each class's range before Restore redraws the map.
						linCls.CalRange();
						regCls.CalRange();
						annCls.CalRange();
						this.mapCtrl.Restore();
					}
				}
				else
				{
					// 恢复原来值
					this.scale = oldScale;
					this.barEditItem_Scale.EditValue = this.scale.ToString();
				}

				bUpdating = false;
			}
		}

		/// <summary>
		/// 另存为线数据
		/// </summary>
		private void barButtonItem_SaveAsLineData_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Commits any pending grid cell edit before saving. Overwriting an existing file is
			// refused, and if Create returns 0 or less nothing is written.
			this.gridControl.CloseEditor();

			RalteTec.UI.Controls.GDBSaveFileDialog dlg = new RalteTec.UI.Controls.GDBSaveFileDialog();
			dlg.CanOverwrite = false;
			dlg.Filter = Resources.String_SFCls + "|sfcls";
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string path = dlg.FileName;

				SFeatureCls saveCls = new SFeatureCls();
				if (saveCls.Create(path, GeomType.GeomPolyline) > 0)
				{
					// Spatial reference and field structure are copied to the new class before any
					// records are added.
					UpdateSR(linCls, saveCls);

					UpdateStruct(linCls, saveCls);

					// An empty QueryDef selects every record. The record set is detached after the
					// copy, and the new class is closed even when the selection is null.
					RecordSet recordSet = linCls.Select(new QueryDef());
					if (recordSet != null)
					{
						saveCls.AddSet(recordSet);
						recordSet.Detach();
					}

					saveCls.Close();
				}
			}
		}

		/// <summary>
		/// 另存为面数据
		/// </summary>
		private void barButtonItem_SaveAsRegionData_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.gridControl.CloseEditor();

			RalteTec.UI.Controls.GDBSaveFileDialog dlg = new RalteTec.UI.Controls.GDBSaveFileDialog();
			dlg.CanOverwrite = false;
			dlg.Filter = Resources.String_SFCls + "|sfcls";
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string path = dlg.FileName;

				SFeatureCls saveCls = new SFeatureCls();
				// Same steps as the line export, applied to the region class.
				if (saveCls.Create(path, GeomType.GeomRegion) > 0)
				{
					UpdateSR(regCls, saveCls);

					UpdateStruct(regCls, saveCls);

					RecordSet recordSet = regCls.Select(new QueryDef());
					if (recordSet != null)
					{
						saveCls.AddSet(recordSet);
						recordSet.Detach();
					}

					saveCls.Close();
				}
			}
		}
		
		/// <summary>
		/// 另存为注记数据
		/// </summary>
		private void barButtonItem_SaveAsAnnotationData_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.gridControl.CloseEditor();

			RalteTec.UI.Controls.GDBSaveFileDialog dlg = new RalteTec.UI.Controls.GDBSaveFileDialog();
			dlg.CanOverwrite = false;
			dlg.Filter = Resources.String_ACls + "|acls";
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string path = dlg.FileName;

				// The annotation file is created without a geometry type, unlike the two
				// feature-class exports.
				AnnotationCls saveCls = new AnnotationCls();
				if (saveCls.Create(path) > 0)
				{
					UpdateSR(annCls, saveCls);

					UpdateStruct(annCls, saveCls);

					RecordSet recordSet = annCls.Select(new QueryDef());
					if (recordSet != null)
					{
						saveCls.AddSet(recordSet);
						recordSet.Detach();
					}

					saveCls.Close();
				}
			}
		}
		#endregion
	}
}
