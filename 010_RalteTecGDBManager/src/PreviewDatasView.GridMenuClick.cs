/*
 * Handles the right-click menu commands of the grid that lists the children of the tree node in
 * selTrNode. Most commands are picked by the bar item's numeric Id. They map each selected grid
 * row back to its tree node through GridRowToNode and act on the database object behind it:
 * detach, delete, clear, move, change coordinate system, edit fields, copy or export. Commands
 * that remove objects first collect the affected DataRows and TreeListNodes, then take them out of
 * the shared dataTable and the tree after the loop. Names that failed are joined with "、" and
 * shown in one message at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;

using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase.Net;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase.GeoRaster;
using static RalteTec.Desktop.Resources;
using RalteTec.Desktop.UI.Controls;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraTreeList.DataSource;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
namespace RalteTec.GDBManager
{
	internal partial class PreviewDatasView : DevExpress.XtraEditors.XtraUserControl
	{
		#region 实现区======================================================================
		// 网格视图右键菜单点击响应
		private void GridPopupMenuItemClick(DevExpress.XtraBars.BarItem item)
		{
			// GetSelectedRows returns grid row handles. Nothing runs without a clicked item and at
			// least one selected row.
			int[] rows = this.gridView1.GetSelectedRows();
			if (item == null || rows == null || rows.Length <= 0) return;

			// Ids 23 and 25 reach a case that does nothing, and an unknown Id matches no case.
			// Each confirmation below uses the second button as the default.
			switch (item.Id)
			{
			case 1: // 分离数据库
				{
					// Detach needs a Server in the selected tree node's Tag. Without one, or if
					// the user does not confirm, the switch is left.
					Server gdbServer = this.selTrNode.Tag as Server;
					if (gdbServer == null || DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DetachDatabaseConfirmEx, MessageBoxDefaultButton.Button2))
						break;

					// 从datatable移除
					List<DataRow> coll = new List<DataRow>();
					// Rows and nodes are removed only after the loop. Removing them inside it
					// would change the view's row handles, which later iterations still pass to
					// GetDataRow and GridRowToNode.
					List<TreeListNode> collNode = new List<TreeListNode>();
					string failureStr = "";
					foreach (int row in rows)
					{
						DataRow dataRow = this.gridView1.GetDataRow(row);
						// A row is processed only when it has both a DataRow and a matching tree
						// node; rows missing either are skipped silently.
						TreeListNode selNode = GridRowToNode(row, true);
						if (dataRow != null && selNode != null)
						{
							// Only databases whose detach succeeds are queued for removal from the
							// grid and the tree; the others are reported by name.
							if (DetachDataBase(gdbServer, selNode))      // 移除DB
							{
								coll.Add(dataRow);
								collNode.Add(selNode);
							}
							else
							{
								// Column 1 holds the display name. Two failures named A and B give
								// "A" and then "A、B".
								failureStr += (failureStr != "" ? "、" : "") + dataRow[1];
							}
						}
					}

					// 移除datatable的行
					foreach (DataRow dataRow in coll)
						this.dataTable.Rows.Remove(dataRow);

					// 移除树节点
					foreach (TreeListNode node in collNode)
						node.ParentNode.Nodes.Remove(node);

					// One summary message lists every failed name, so a partial failure still
					// removes the databases that succeeded.
					if (failureStr != "")
					{
						XMessageBox.Information(Plugin.Properties.Resources.String_DBsDetachFailed + failureStr);
					}
				}
				break;
			case 2: // 删除数据库
				{
					// Same flow as detach, but DeleteDataBase removes the database rather than
					// detaching it.
					Server gdbServer = this.selTrNode.Tag as Server;
					if (gdbServer == null || DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteDatabaseConfirm, MessageBoxDefaultButton.Button2))
						break;

					// 从datatable移除
					List<DataRow> coll = new List<DataRow>();
					List<TreeListNode> collNode = new List<TreeListNode>();
					string failureStr = "";
					foreach (int row in rows)
					{
						DataRow dataRow = this.gridView1.GetDataRow(row);
						TreeListNode selNode = GridRowToNode(row, true);
						if (dataRow != null && selNode != null)
						{
							if (DeleteDataBase(gdbServer, selNode))      // 移除DB
							{
								collNode.Add(selNode);
								coll.Add(dataRow);
							}
							else
							{
								failureStr += (failureStr != "" ? "、" : "") + dataRow[1];
							}
						}
					}

					// 移除datatable的行
					foreach (DataRow dataRow in coll)
						this.dataTable.Rows.Remove(dataRow);

					// 移除树节点
					foreach (TreeListNode node in collNode)
						node.ParentNode.Nodes.Remove(node);

					if (failureStr != "")
					{
						XMessageBox.Information(Plugin.Properties.Resources.String_DBsDeleteFailed + failureStr);
					}
				}
				break;
			case 11: // 删除坐标系\值域结构
				{
					// The database comes from the selected node's Tag or, failing that, from its
					// parent's Tag.
					DataBase gdb = this.selTrNode.Tag is DataBase ? this.selTrNode.Tag as DataBase : this.selTrNode.ParentNode.Tag as DataBase;
					if (gdb == null)
						break;

					// 空间参考
					string isSRSStr = "";
					// At level 1 the selected node is treated as the domain folder. Deeper, the
					// column 0 text of the node from GetTrNodeOnLevel2 decides between spatial
					// references and domains.
					if (this.selTrNode.Level == 1)
						isSRSStr = Plugin.Properties.Resources.String_Domain;
					else
					{
						TreeListNode selTrNode = GetTrNodeOnLevel2(this.selTrNode);
						if (selTrNode != null)
							isSRSStr = selTrNode[0] as string;
					}
					// If the text matches neither resource string, nothing is deleted and no
					// message appears.
					if (isSRSStr == Plugin.Properties.Resources.String_SRS)
					{
						if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteSRefConfirm, MessageBoxDefaultButton.Button2))
							break;

						// 从datatable移除
						List<DataRow> coll = new List<DataRow>();
						List<TreeListNode> collNode = new List<TreeListNode>();
						string failureStr = "";
						foreach (int row in rows)
						{
							TreeListNode selTrNode = GridRowToNode(row, true);
							// Column 2 of the tree node holds the integer id passed to
							// SpatialRefMng.Delete. The cast throws if that cell is not a boxed
							// int.
							if (selTrNode != null && gdb.SpatialRefMng.Delete((int)selTrNode[2])) // 移除空间参考
							{
								collNode.Add(selTrNode);
								// The tree node is queued even when its grid row is null; only a
								// non-null row is queued for the table.
								DataRow dataRow = this.gridView1.GetDataRow(row);
								if (dataRow != null)
								{
									coll.Add(dataRow);
								}
							}
							else if (selTrNode != null)
							{
								// Failures here are named from tree column 0, not grid column 1 as
								// in the database cases.
								failureStr += (failureStr != "" ? "、" : "") + selTrNode[0];
							}
						}

						// 移除datatable的行
						foreach (DataRow dataRow in coll)
							this.dataTable.Rows.Remove(dataRow);

						// 移除树节点
						foreach (TreeListNode node in collNode)
							node.ParentNode.Nodes.Remove(node);

						if (failureStr != "")
						{
							XMessageBox.Information(Plugin.Properties.Resources.String_SRefsDeleteFailed + failureStr);
						}
					}
					else if (isSRSStr == Plugin.Properties.Resources.String_Domain)
					{
						if (DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_SureToDelDomains, MessageBoxDefaultButton.Button2))
							break;

						// 从datatable移除
						List<DataRow> coll = new List<DataRow>();
						List<TreeListNode> collNode = new List<TreeListNode>();
						string failureStr = "";
						foreach (int row in rows)
						{
							TreeListNode selTrNode = GridRowToNode(row, true);
							// Same as the spatial reference branch, but the id goes to
							// DomainMng.Delete.
							if (selTrNode != null && gdb.DomainMng.Delete((int)selTrNode[2]))     // 移除值域
							{
								collNode.Add(selTrNode);
								DataRow dataRow = this.gridView1.GetDataRow(row);
								if (dataRow != null)
								{
									coll.Add(dataRow);
								}
							}
							else if (selTrNode != null)
							{
								failureStr += (failureStr != "" ? "、" : "") + selTrNode[0];
							}
						}

						// 移除datatable的行
						foreach (DataRow dataRow in coll)
							this.dataTable.Rows.Remove(dataRow);

						// 移除树节点
						foreach (TreeListNode node in collNode)
							node.ParentNode.Nodes.Remove(node);

						if (failureStr != "")
						{
							XMessageBox.Information(Plugin.Properties.Resources.String_DomainssDelFailed + failureStr);
						}
					}
				}
				break;
			case 21: // 删除图层\影像图集\数据集
				{
					DataBase gdb = this.selTrNode.Tag is DataBase ? this.selTrNode.Tag as DataBase : this.selTrNode.ParentNode.Tag as DataBase;
					if (gdb == null || DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_DeleteDataConfirm, MessageBoxDefaultButton.Button2))
						break;

					// The row handles are copied into a list so the first pass can take network
					// rows out before the second pass.
					List<int> rowsL = new List<int>(); // 含网络类
					rowsL.AddRange(rows);

					// 从featrueDataset中移除，网络要优先移除
					List<DataRow> coll = new List<DataRow>();
					List<TreeListNode> collNode = new List<TreeListNode>();
					string failureStr = "";
					List<int> nedRow = null;
					foreach (int row in rowsL)
					{
						TreeListNode selTrNode = GridRowToNode(row, true);
						DataRow dataRow = this.gridView1.GetDataRow(row);
						// First pass: only rows whose type text in column 2 equals the network
						// class string.
						if (selTrNode != null && dataRow != null && dataRow[2] as string == Plugin.Properties.Resources.String_NCls)
						{
							string name = dataRow[1] as string;
							// 检查能否删除
							bool rt = gdb.XClsIsExist(XClsType.Network, name) <= 0;
							if (!rt)
							{
								rt = NetCls.Remove(gdb, name);
							}
							if (rt)
							{
								if (nedRow == null)
									nedRow = new List<int>();
								nedRow.Add(row);
								// Each node that is removed has its Tag cleared before it leaves
								// the tree.
								selTrNode.Tag = null;
								collNode.Add(selTrNode);
								coll.Add(dataRow);
							}
							else
							{
								failureStr += (failureStr != "" ? "、" : "") + dataRow[1];
							}
						}
					}
					// Network rows that were removed are dropped from rowsL so the second pass
					// does not handle them again. List.Remove drops the first equal handle.
					if (nedRow != null)
					{
						foreach (int index in nedRow)
						{
							rowsL.Remove(index);
						}
					}

					foreach (int row in rowsL)
					{
						TreeListNode selTrNode = GridRowToNode(row, true);
						DataRow dataRow = this.gridView1.GetDataRow(row);
						if (selTrNode != null && dataRow != null)
						{
							string name = dataRow[1] as string;
							string strType = dataRow[2] as string;
							// The type text from column 2 is converted to an XClsType. A class
							// that still exists is removed with the matching call.
							XClsType oType = LanguageConvert.XClsTypeConvert(strType);
							bool rt = gdb.XClsIsExist(oType, name) <= 0;
							if (!rt)
							{
								// Existing classes of a type with no case here keep rt false and
								// are reported as failures.
								switch (oType)
								{
								case XClsType.FeatureDataset:
									rt = RemoveFeatureDataset(gdb, (int)selTrNode[2]);
									break;
								case XClsType.Annotation:
									rt = AnnotationCls.Remove(gdb, name);
									break;
								case XClsType.Object:
									rt = ObjectCls.Remove(gdb, name);
									break;
								case XClsType.Relation:
									rt = RelationCls.Remove(gdb, name);
									break;
								case XClsType.RasterCatalog:
									rt = RasterCatalog.DeleteCatalog(gdb, (int)selTrNode[2], true);
									break;
								case XClsType.RasterDataset:
									int fID = (int)selTrNode[2];
									// The parent node's column 2 is the catalog id. At 0 or less
									// the raster dataset is deleted directly; otherwise it is
									// removed by its column 0 name from the opened catalog. If the
									// catalog fails to open, rt stays false.
									int cID = (int)selTrNode.ParentNode[2];
									if (cID <= 0)
									{
										rt = RasterDataSet.DeleteFromGDB(gdb, fID);
									}
									else
									{
										RasterCatalog rasT = new RasterCatalog(gdb);
										if (rasT.Open(cID))
										{
											rt = rasT.RemoveItem(selTrNode[0] as string, true);
											rasT.Close();
										}
									}
									break;
								case XClsType.SimpleFeature:
									rt = SFeatureCls.Remove(gdb, name);
									break;
								case XClsType.MapSet:
									rt = MapSet.Remove(gdb, (int)selTrNode[2]);
									break;
								default:
									break;
								}
							}
							if (rt)
							{
								selTrNode.Tag = null;
								collNode.Add(selTrNode);
								coll.Add(dataRow);
							}
							else
							{
								failureStr += (failureStr != "" ? "、" : "") + dataRow[1];
							}
						}
					}

					// 移除datatable的行
					foreach (DataRow dataRow in coll)
						this.dataTable.Rows.Remove(dataRow);

					// 移除树节点
					if (collNode != null && collNode.Count > 0)
					{
						// Removed nodes are taken from selTrNode.Nodes, so they must be direct
						// children of the selected node. BeginUpdate and EndUpdate make the tree
						// redraw once instead of once per node.
						TreeList tree = collNode[0].TreeList;
						tree.BeginUpdate();
						foreach (TreeListNode node in collNode)
							this.selTrNode.Nodes.Remove(node);
						tree.EndUpdate();
					}

					if (failureStr != "")
					{
						XMessageBox.Information(Plugin.Properties.Resources.String_DatasDelFeailed + failureStr);
					}
				}
				break;
			case 22: // 数据清空
				{
					DataBase gdb = this.selTrNode.Tag is DataBase ? this.selTrNode.Tag as DataBase : this.selTrNode.ParentNode.Tag as DataBase;
					if (gdb == null || DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_EmptyData, MessageBoxDefaultButton.Button2))
						break;
					
					// Clearing empties the class contents only, so no grid rows or tree nodes are
					// removed.
					string failureStr = "";
					foreach (int row in rows)
					{
						IVectorCls pCurCls = null;
						DataRow dataRow = this.gridView1.GetDataRow(row);
						if (dataRow != null)
						{
							string name = dataRow[1] as string;
							string strType = dataRow[2] as string;
							// The type text picks the class wrapper: six simple feature types,
							// annotation or object. Any other type leaves pCurCls null and the row
							// is skipped silently.
							if (strType == Plugin.Properties.Resources.String_SFCls ||
								strType == Plugin.Properties.Resources.String_PSFCls ||
								strType == Plugin.Properties.Resources.String_LSFCls ||
								strType == Plugin.Properties.Resources.String_RSFCls ||
								strType == Plugin.Properties.Resources.String_SSFCls ||
								strType == Plugin.Properties.Resources.String_ESFCls)
							{
								pCurCls = new SFeatureCls(gdb);
							}
							else if (strType == Plugin.Properties.Resources.String_ACls)
							{
								pCurCls = new AnnotationCls(gdb);
							}
							else if (strType == Plugin.Properties.Resources.String_OCls)
							{
								pCurCls = new ObjectCls(gdb);
							}
							if (pCurCls != null)
							{
								// Clear runs only if Open by name succeeds. A failure of either
								// step adds the name to the report.
								bool rt = pCurCls.Open(name, 0);
								if (rt)
								{
									rt = pCurCls.Clear();
									pCurCls.Close();
								}
								if (!rt)
								{
									// The same "、" joining as above: "A", then "A、B".
									failureStr += failureStr != "" ? "、" + name : name;
								}
							}
						}
					}
					if (failureStr != "")
					{
						XMessageBox.Information(Plugin.Properties.Resources.String_DatasClearFailed + failureStr);
					}
				}
				break;
			case 23:
			case 25: 
				break;
			case 24: // 复制
				{
					// Only nodes whose Tag is a string are copied.
					List<string> urlL = new List<string>();
					foreach (int row in rows)
					{
						TreeListNode trNode = GridRowToNode(row, true);
						if (trNode != null && trNode.Tag is string)
						{
							urlL.Add(trNode.Tag as string);
						}
					}
					if (urlL.Count > 0)
					{
						// The list goes on the clipboard under the custom format
						// GlobalFunctions.CopyMultiObjects, not as text.
						Clipboard.SetData(GlobalFunctions.CopyMultiObjects, urlL);
					}
				}
				break;
			case 26: // 移动
				{
					DataBase gdb = this.selTrNode.Tag is DataBase ? this.selTrNode.Tag as DataBase : this.selTrNode.ParentNode.Tag as DataBase;
					if (gdb == null)
						break;

					List<IXClsInfo> clsInfoL = new List<IXClsInfo>();
					// The destination id is taken once, from column 2 of the first valid row's
					// parent node.
					int destFDID = -1;
					List<DataRow> rowL = new List<DataRow>();
					List<TreeListNode> nodeL = new List<TreeListNode>();
					foreach (int row in rows)
					{
						DataRow dataRow = this.gridView1.GetDataRow(row);
						TreeListNode trNode = GridRowToNode(row, true);
						if (dataRow != null && trNode != null)
						{
							if (destFDID == -1)
								destFDID = (int)trNode.ParentNode[2];
							// The type text for moving is read from column 5, unlike column 2
							// elsewhere.
							XClsType xType = LanguageConvert.XClsTypeConvert(dataRow[5] as string);
							IXClsInfo info = gdb.GetXclsInfo(xType, (int)trNode[2]);
							// Simple feature classes with a GNetID above 0 belong to a network and
							// are left out. If nothing is left, a message is shown and the move
							// stops.
							if (!(info is SFClsInfo) || (info as SFClsInfo).GNetID <= 0)	// 不属于网络
							{
								clsInfoL.Add(info);
								nodeL.Add(trNode);
								rowL.Add(dataRow);
							}
						}
					}
					if (clsInfoL.Count <= 0)
					{
						XMessageBox.Information(Plugin.Properties.Resources.String_NetSFClsNotMove);
						break;
					}

					// The dialog gets the database, the current dataset id and the class infos.
					// Rows and nodes are removed only when it returns OK, and the form is disposed
					// in finally either way.
					MoveToFds frm = new MoveToFds(gdb, destFDID, clsInfoL);
					try
					{
						if(frm.ShowDialog() == DialogResult.OK)
						{
							// 移除datatable的行
							foreach (DataRow dataRow in rowL)
								this.dataTable.Rows.Remove(dataRow);

							// 移除树节点
							foreach (TreeListNode node in nodeL)
								node.ParentNode.Nodes.Remove(node);
						}
					}
					finally
					{
						if(frm != null)
						{
							frm.Dispose();
						}
					}
				}
				break;
			case 27: // 批量修改坐标系
				{
					DataBase gdb = this.selTrNode.Tag is DataBase ? this.selTrNode.Tag as DataBase : this.selTrNode.ParentNode.Tag as DataBase;
					if (gdb == null || DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_ModifiedDataSRS, MessageBoxDefaultButton.Button2))
						break;
					
					SpatialReferenceManager frm = new SpatialReferenceManager(gdb, 1, "");
					try
					{
						if (DialogResult.OK == frm.ShowDialog())
						{
							SRefData srsData = frm.SpatialReference;
							// If the dialog returns no spatial reference, the id 1 is used.
							int srsID = srsData != null ? srsData.SRSID : 1;
							foreach (int row in rows)
							{
								DataRow dataRow = this.gridView1.GetDataRow(row);
								TreeListNode trNode = GridRowToNode(row, true);
								if (dataRow != null && trNode != null)
								{
									int id = (int)trNode[2];
									// Here the class type comes from the node's Tag URL through
									// WorkSpaceTree.GetTypeFromUrl, not from a grid column.
									XClsType xType = WorkSpaceTree.GetTypeFromUrl(trNode.Tag as string);
									switch (xType)
									{
									case XClsType.Annotation:
										{
											AnnotationCls cls = new AnnotationCls(gdb);
											// The continue applies to the row loop, so a class
											// that fails to open is skipped without any report.
											if (!cls.Open(id, 0))
												continue; 
											// SrID is written only when it differs from the chosen
											// id; the class is then closed.
											if (cls.SrID != srsID)
												cls.SrID = srsID;
											cls.Close();
										} break;
									case XClsType.SimpleFeature:
										{
											SFeatureCls cls = new SFeatureCls(gdb);
											if (!cls.Open(id, 0))
												continue; 
											if (cls.SrID != srsID)
												cls.SrID = srsID;
											cls.Close();
										} break;
									case XClsType.MapSet:
										{
											MapSet cls = new MapSet(gdb);
											if (!cls.Open(id, 0))
												continue; 
											if (cls.SrID != srsID)
												cls.SrID = srsID;
											cls.Close();
										} break;
									case XClsType.RasterCatalog:
										{
											RasterCatalog cls = new RasterCatalog(gdb);
											if (!cls.Open(id))
												continue; 
											// Raster catalogs change their coordinate system
											// through their info object and SetInfo rather than an
											// SrID property.
											RcatInfo info = cls.ClsInfo as RcatInfo;
											if (info != null && srsID != info.SrID)
											{
												info.SrID = srsID;
												cls.SetInfo(info);
											}
											cls.Close();
										} break;
									case XClsType.RasterDataset:
										{
											RasterDataSet ds = new RasterDataSet(gdb);
											// A raster dataset is opened by its name in column 1
											// rather than by id. If it fails to open, the row is
											// skipped.
											if(ds.Open(dataRow[1] as string, RasAccessType.RasterAll))
											{
												RdsInfo info = ds.ClsInfo as RdsInfo;
												if (info != null && srsID != info.SrID)
												{
													info.SrID = srsID;
													ds.SetInfo(info);
												}
												ds.Close();
											}
										} break;
									default:
										break;
									}
								} // end if
							} // end loop
						}
					}
					finally
					{
						if(frm != null)
						{
							frm.Dispose();
						}
					}
				}
				break;

			// 复制数据URL
			case 1002:
				{
					// Each node's URL from GetURLFromTrNode is added with a trailing CRLF. With
					// rows A and B the text is "A\r\nB\r\n".
					string str = "";
					foreach (int row in rows)
					{
						TreeListNode trNode = GridRowToNode(row, true);
						if (trNode != null)
						{
							str += GetURLFromTrNode(trNode) + "\r\n";
						}
					}
					Clipboard.SetText(str);
				}
				break;

			// 数据导出
			case 2501:
				// Each export item passes a format index to GridDataExportItem; 2504 and 2505
				// share index 3.
				GridDataExportItem(0);
				break;
			case 2502:
				GridDataExportItem(1);
				break;
			case 2503:
				GridDataExportItem(2);
				break;
			case 2504:
			case 2505:
				GridDataExportItem(3);
				break;

			// 字段结构
			case 28:
				{
					DataBase gdb = this.selTrNode.Tag is DataBase ? this.selTrNode.Tag as DataBase : this.selTrNode.ParentNode.Tag as DataBase;
					if (gdb == null || DialogResult.OK != XMessageBox.Question(Plugin.Properties.Resources.String_ModifiedDataAS, MessageBoxDefaultButton.Button2))
						break;

					bool isSet = false;
					Fields fields = null;
					IVectorCls pCurCls = null;
					// 获取源数据的字段结构并选择性的修改
					// 目前只处理GDB图层数据
					DataRow selRow = this.gridView1.GetDataRow(rows[0]);
					if (selRow != null)
					{
						string name = selRow[1] as string;
						string strType = selRow[2] as string;
						{
							if (strType == Plugin.Properties.Resources.String_SFCls ||
								strType == Plugin.Properties.Resources.String_PSFCls ||
								strType == Plugin.Properties.Resources.String_LSFCls ||
								strType == Plugin.Properties.Resources.String_RSFCls ||
								strType == Plugin.Properties.Resources.String_SSFCls ||
								strType == Plugin.Properties.Resources.String_ESFCls)
							{
								pCurCls = new SFeatureCls(gdb);
							}
							else if (strType == Plugin.Properties.Resources.String_ACls)
							{
								pCurCls = new AnnotationCls(gdb);
							}
							else if (strType == Plugin.Properties.Resources.String_OCls)
							{
								pCurCls = new ObjectCls(gdb);
							}
							// The editor opens only if the class opens. The edited fields are kept
							// only on OK, and the class is closed after the dialog.
							if (pCurCls != null && pCurCls.Open(name, 0))
							{
								FieldsStructureEditor frm = new FieldsStructureEditor(pCurCls);
								try
								{
									if (DialogResult.OK == frm.ShowDialog())
									{
										isSet = true;
										fields = frm.ClassFields;
									}
								}
								finally
								{
									if(frm != null)
									{
										frm.Dispose();
									}
								}
								pCurCls.Close();
							}
						}
					}

					// 修改字段结构
					if (isSet)
					{
						// The fields edited on the first class are applied to every selected row,
						// including the first. Rows of other types are skipped.
						foreach (int row in rows)
						{
							pCurCls = null;
							DataRow dataRow = this.gridView1.GetDataRow(row);
							if (dataRow != null)
							{
								string name = dataRow[1] as string;
								string strType = dataRow[2] as string;
								{
									if (strType == Plugin.Properties.Resources.String_SFCls ||
										strType == Plugin.Properties.Resources.String_PSFCls ||
										strType == Plugin.Properties.Resources.String_LSFCls ||
										strType == Plugin.Properties.Resources.String_RSFCls ||
										strType == Plugin.Properties.Resources.String_SSFCls ||
										strType == Plugin.Properties.Resources.String_ESFCls)
									{
										pCurCls = new SFeatureCls(gdb);
									}
									else if (strType == Plugin.Properties.Resources.String_ACls)
									{
										pCurCls = new AnnotationCls(gdb);
									}
									else if (strType == Plugin.Properties.Resources.String_OCls)
									{
										pCurCls = new ObjectCls(gdb);
									}
									if (pCurCls != null && pCurCls.Open(name, 0))
									{
										// A negative UpdateFields result is an error code. It is
										// turned into a message whose title carries the class
										// name, and the loop continues.
										int rt = pCurCls.UpdateFields(fields);
										if (rt < 0)
										{
											XMessageBox.Information(FieldsStructureEditor.GetErrorMessage(rt), Plugin.Properties.Resources.String_AttStructureSetting + " - " + pCurCls.ClsName);
										}
										pCurCls.Close();
									}
								}
							}
						}
					}
				}
				break;
			} // end switch

		}

		#endregion
	}
}
