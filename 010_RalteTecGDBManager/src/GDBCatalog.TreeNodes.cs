/*
 * Builds and maintains the catalog tree of data sources, databases, type folders and classes, and
 * links it to the content view. Each node keeps its shown name in column 0, an ID in column 2
 * (database ID, class ID, or the owning dataset or raster catalog ID) and a URL path in column 3;
 * its Tag holds a Server, a DataBase or that URL string. Children are built lazily:
 * GetTrNodeByName builds a node's children without expanding it when it has none, and
 * FindClsContainerNode climbs to the level-2 spatial data node and then descends through dataset
 * folders. CreateXCls shows the matching creation dialog and returns the new ID, which
 * CreateXClsNode turns into a node under a container. Several helpers fetch the content view
 * registered under CVContentView's type name and forward display, preview and close requests to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Xml.XPath;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoObjects;
using RalteTec.UI.Controls;
using RalteTec.PlugUtility;
using RalteTec.GDBManager.Plugin;
using RalteTec.GDBManager.Plugin.TemplateUse;

namespace RalteTec.GDBManager
{
	//MapGIS数据浏览管理界面类
	internal partial class GDBCatalog : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// 断开所有的数据源及其打开的数据库
		/// </summary>
		internal void DisConnectAndClose()
		{
			if (this.treeList1.Nodes != null)
			{
				foreach (TreeListNode dsNode in this.treeList1.Nodes)
				{
					// Nodes whose Tag is not a Server, such as sources that failed to connect, are
					// skipped.
					Server svr = dsNode.Tag as Server;
					if (svr != null)
					{
						if (svr.HasConnect)
						{
							// Every open database under the source is closed before the source
							// itself is disconnected.
							foreach (TreeListNode dbNode in dsNode.Nodes)
							{
								DataBase db = dbNode.Tag as DataBase;
								if (db != null)
								{
									if (db.HasOpened)
									{
										db.Close();
									}
								}
							}
							svr.DisConnect();
						}
					}
				}
			}
		}

		/// <summary>
		/// 根据空间实体类型获取对应Cls类型的容器节点(包括数据源节点、数据集节点以及空间数据库文件夹等)
		/// </summary>
		/// <param name="trNode">当前节点</param>
		/// <param name="xClsType">实体类所属的Cls类型</param>
		/// <param name="dsID">实体类所属的数据集,独立实体类则设置为0</param>
		internal TreeListNode FindClsContainerNode(TreeListNode trNode, XClsType xClsType, int dsID)
		{
			TreeListNode retNode = null;
			TreeListNode parNode = null;
			// Level 0 is a data source node, so no container can be found from it and null is
			// returned.
			if (trNode != null && trNode.Level != 0)
			{
				if (trNode.Level == 1)
				{
					// A level-1 node is a database, so the spatial data folder is one of its own
					// children.
					parNode = GetTrNodeByName(trNode, Plugin.Properties.Resources.String_SpatialData);
				}
				else if (trNode.Level == 2)
				{
					// A level-2 node is a folder under a database, so the spatial data folder is
					// its sibling.
					parNode = GetTrNodeByName(trNode.ParentNode, Plugin.Properties.Resources.String_SpatialData);
				}
				else
				{
					// Deeper nodes climb back to their level-2 ancestor.
					parNode = GetTrNodeOnLevel2(trNode);
				}
				if (parNode != null && parNode.Tag is DataBase)
				{
					// Children are built without expanding, so the folder lookups below have nodes
					// to search while the tree on screen stays unchanged.
					if (!parNode.Expanded)
					{
						CreateSubNodeWithoutExpand(parNode);
					}
					string clsTypeName = LanguageConvert.XClsTypeConvert(xClsType);
					// A dsID of 0 means a class that belongs to no dataset, and -1 one that cannot be in a
					// dataset (a dataset, map set or raster catalog), so its container is found directly
					// under the spatial data node by the localized type name.
					if (dsID <= 0)
					{
						retNode = GetTrNodeByName(parNode, clsTypeName);
					}
					else
					{
						DataBase db = parNode.Tag as DataBase;
						switch (xClsType)
						{
							// These types can sit in a feature dataset, so the path is the feature
							// dataset list, then the dataset found by the name of dsID, then the
							// folder for the class type.
							case XClsType.ObjectCls:
							case XClsType.AnnotationCls:
							case XClsType.RelationCls:
							case XClsType.SimpleFeatureCls:
							case XClsType.GNetLinkCls:
								TreeListNode dsListNode = GetTrNodeByName(parNode, Plugin.Properties.Resources.String_FeatureDataset);
								if (dsListNode != null)
								{
									if (!dsListNode.Expanded)
									{
										CreateSubNodeWithoutExpand(dsListNode);
									}
									TreeListNode dsNode = GetTrNodeByName(dsListNode, db.GetXclsName(XClsType.FeatureDataSet, dsID));
									if (dsNode != null)
									{
										if (!dsNode.Expanded)
										{
											CreateSubNodeWithoutExpand(dsNode);
										}
										retNode = GetTrNodeByName(dsNode, clsTypeName);
									}
								}
								break;
							// Here dsID is a raster catalog ID. The raster catalog list is
							// refreshed so a newly created catalog is present, and the catalog
							// node itself is returned as the container.
							case XClsType.RasterDataset:
								parNode = GetTrNodeByName(parNode, Plugin.Properties.Resources.String_RasterCatalog);
								if (parNode != null)
								{
									RefreshNode(parNode);
									retNode = GetTrNodeByName(parNode, db.GetXclsName(XClsType.RasterCatalog, dsID));
								}
								break;
							default:
								break;
						}
					}
				}
			}
			return retNode;
		}

		/// <summary>
		/// 在目录上定位到某个节点
		/// </summary>
		/// <param name="trNode">要定位的节点</param>
		internal void LocateToTrNode(TreeListNode trNode)
		{
			if (trNode != null)
			{
				trNode.Expanded = true;
				// Setting FocusedNode to the node that already has focus changes nothing, so in
				// that case the content view is refreshed directly instead.
				if (this.treeList1.FocusedNode != trNode)
				{
					this.treeList1.FocusedNode = trNode;
					trNode.Selected = true;
				}
				else
				{
					this.ContentViewDisplayInfo(this.treeList1.FocusedNode);
				}
			}
		}

		/// <summary>
		/// 获取MapGIS空间数据库树上的数据源节点列表
		/// </summary>
		/// <returns>树节点列表</returns>
		internal TreeListNodes GetRootNodes()
		{
			return this.treeList1.Nodes;
		}

		/// <summary>
		/// 获取指定树节点中名称的子树节点
		/// </summary>
		/// <param name="parNode">父节点，当为null时表示在第一级数据源遍历</param>
		/// <param name="nodeName">子节点中显示在树上的名称</param>
		/// <returns>子节点</returns>
		internal TreeListNode GetTrNodeByName(TreeListNode parNode, string nodeName)
		{
			TreeListNode retNode = null;
			TreeListNodes curNodes = null;
			if (parNode == null)
			{
				curNodes = this.treeList1.Nodes;
			}
			else
			{
				// A node that has no children yet gets them built here. A node whose children were
				// already built is searched as it stands, so new items only appear after a
				// refresh.
				if (parNode.Nodes.Count == 0)
				{
					CreateSubNodeWithoutExpand(parNode);
				}
				curNodes = parNode.Nodes;
			}
			foreach (TreeListNode node in curNodes)
			{
				// The match is case-insensitive on column 0, the shown name, and the first match
				// wins. Null is returned when nothing matches.
				if (string.Compare(node[0] as string, nodeName, true) == 0)
				{
					retNode = node;
					break;
				}
			}
			return retNode;
		}

		/// <summary>
		/// 获取指定树节点的根节点（数据库级）
		/// </summary>
		/// <param name="trNode">指定节点</param>
		internal TreeListNode GetTrNodeOnLevel2(TreeListNode trNode)
		{
			TreeListNode retNode = null;
			if (trNode != null && trNode.Level >= 2)
			{
				// Climbs one parent per level above 2. For example, a node at level 5 steps up
				// three times (i = 5, 4, 3) and ends on its level-2 ancestor. Nodes above level 2
				// give null.
				for (int i = trNode.Level; i > 2; i--)
				{
					trNode = trNode.ParentNode;
				}
				retNode = trNode;
			}
			return retNode;
		}

		/// <summary>
		/// 刷新指定节点，该方法展开节点
		/// </summary>
		/// <param name="trNode">要刷新的节点</param>
		private void RefreshNode(TreeListNode trNode)
		{
			// Clearing the children and setting HasChildren keeps the expand button visible even
			// though the list is now empty.
			trNode.Nodes.Clear();
			trNode.HasChildren = true;
			// Collapsing and then expanding makes the tree run its expand step again on the
			// emptied node, even when it was already expanded.
			trNode.Expanded = false;
			trNode.Expanded = true;
			this.ContentViewDisplayInfo(trNode);

		}

		#region 私有方法
		/// <summary>
		/// 根据当前节点判断是否显示右键菜单
		/// </summary>
		/// <param name="trNode">要弹出右键菜单的节点</param>
		/// <param name="pnt">鼠标右键点击位置</param>
		internal void ShowPopupMenu(TreeListNode trNode, Point pnt)
		{
			ShowPopupMenu(trNode, pnt, false);
		}

		/// <summary>
		/// 刷新数据源
		/// </summary>
		/// <param name="delSvcs">要删除的数据源</param>
		/// <param name="addSvcNames">要添加的数据源</param>
		internal void RefreshDataServers(List<SvcInfo> delSvcs, List<string> addSvcNames)
		{
			if (delSvcs != null)
			{
				foreach (SvcInfo svc in delSvcs)
				{
					// Sources are matched by shown name among the root nodes only.
					TreeListNode trNode = this.GetTrNodeByName(null, svc.Name);
					this.treeList1.Nodes.Remove(trNode);
				}
			}
			if(addSvcNames !=null)
			{
				// Sorted names of every configured source. Each added node is appended at the end
				// and then moved to its place in this order. For example, configured names B, A, C
				// sort to A, B, C, so an added B is moved to index 1.
				List<string> svcNames = this.SortDataServer();
				foreach (string svcName in addSvcNames)
				{
					TreeListNode trnode = this.CreateDataSourceNode(svcName);
					this.treeList1.SetNodeIndex(trnode, svcNames.IndexOf(svcName));
				}
			}
		}

		/// <summary>
		/// 刷新数据源节点
		/// </summary>
		internal void RefreshDataServerNodes()
		{
			foreach (TreeListNode node in this.treeList1.Nodes)
			{
				Server svr = node.Tag as Server;
				// Only nodes without a connected Server are retried, using the saved login for
				// that source name. When the login is missing or the connection fails, the node is
				// left as it was.
				if (svr == null || !svr.HasConnect)
				{
					svr = new Server();
					string svrName = node[0] as string;
					string userName, pwd;
					userName = pwd = null;
					if (Server.GetLogInfo(svrName, out userName, out pwd))
					{
						if (svr.Connect(svrName, userName, pwd))
						{
							node.Tag = svr;
							// State image 0 marks a connected source and 1 an unconnected one,
							// matching CreateDataSourceNode.
							node.StateImageIndex = 0;
							node.HasChildren = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// 创建数据库节点
		/// </summary>
		/// <param name="ds">数据源</param>
		/// <param name="dbID">数据库ID</param>
		/// <param name="dsNode">数据源节点</param>
		/// <returns>数据库节点</returns>
		private TreeListNode CreateDataBaseNode(Server ds, int dbID, TreeListNode dsNode)
		{
			TreeListNode dbNode = null;
			if (ds != null && dsNode != null)
			{
				string dbName = ds.GetDBName(dbID);
				// The columns are name, name again, database ID, and the source URL joined to the
				// database name with "/".
				dbNode = this.treeList1.AppendNode(new object[] { dbName, dbName, dbID, ds.URL + "/" + dbName }, dsNode);
				dbNode.StateImageIndex = 2;
				// HasChildren is set without checking contents, so the database can be expanded
				// before anything under it is read.
				dbNode.HasChildren = true;
			}
			return dbNode;
		}

		/// <summary>
		/// 创建数据源节点
		/// </summary>
		/// <param name="dsName">数据源名称</param>
		/// <returns>树节点</returns>
		private TreeListNode CreateDataSourceNode(string dsName)
		{
			TreeListNode dsNode = this.treeList1.AppendNode(new object[] { dsName, dsName, 0, "GDBP://" + dsName }, -1);
			Server svr = this.TryConnectDataSource(dsName, null, null, false);
			dsNode.Tag = svr;
			// A failed connection leaves the Tag null and the node marked as unconnected. It can
			// be expanded only when the server reports at least one database.
			if (svr == null)
			{
				dsNode.StateImageIndex = 1;
			}
			else
			{
				dsNode.StateImageIndex = 0;
				List<int> dbIDs = svr.GDBIDs;
				if (dbIDs != null && dbIDs.Count > 0)
				{
					dsNode.HasChildren = true;
				}
			}
			return dsNode;
		}

		/// <summary>
		/// 根据Cls类型创建子级节点
		/// </summary>
		/// <param name="parNode">父节点</param>
		/// <param name="db">数据库</param>
		/// <param name="clsTypes">Cls类型</param>
		private void CreatePlaceHolderNode(TreeListNode parNode, DataBase db, params XClsType[] clsTypes)
		{
			if (parNode != null && db != null && clsTypes != null)
			{
				foreach (XClsType type in clsTypes)
				{
					string name = LanguageConvert.XClsTypeConvert(type);
					// The parent's column 2 gives the feature dataset ID, or 0 when it is empty. A
					// positive ID puts the dataset segment into the URL; for example, ID 4 gives
					// db.URL + "/" + dataset type path + "/" + name of dataset 4 + "/" + type
					// path.
					int fdsID = parNode[2] != null ? (int)parNode[2] : 0;
					string url = db.URL;
					if (fdsID > 0)
					{
						url += "/" + GlobalFunctions.GetTypeUrl(XClsType.FeatureDataSet) + "/" + db.GetXclsName(XClsType.FeatureDataSet, fdsID);
					}
					url += "/" + GlobalFunctions.GetTypeUrl(type);
					TreeListNode node = this.treeList1.AppendNode(new object[] { name, null, fdsID, url }, parNode);
					node.StateImageIndex = 6;
					// A type folder's Tag is the DataBase itself, unlike class nodes, whose Tag is
					// their URL string.
					node.Tag = db;
					List<int> ids = db.GetXclses(type, fdsID);
					// The folder can be expanded only when the database holds classes of this type
					// in that dataset.
					if (ids != null && ids.Count > 0)
					{
						node.HasChildren = true;
					}
				}

			}
		}

		/// <summary>
		/// 弹出对话框创建指定类型的实体类
		/// </summary>
		/// <param name="db">数据库</param>
		/// <param name="clsType">要创建的Cls类型</param>
		/// <param name="dsID">所属数据集ID，创建成功后为实际所属的数据集ID</param>
		/// <returns>新建实体类ID，未创建时为-1</returns>
		private int CreateXCls(DataBase db, XClsType clsType, ref int dsID)
		{
			// The result stays -1 when db is null, the dialog is cancelled, or the type has no
			// case below. dsID is updated only by the dialogs that report a dataset or catalog.
			int clsID = -1;
			if (db != null)
			{
				switch (clsType)
				{
					case XClsType.FeatureDataSet:
						using (CreateFeatureDataSet dlg = new CreateFeatureDataSet(db))
						{
							if (dlg.ShowDialog() == DialogResult.OK)
							{
								clsID = dlg.ClsID;
							}
						}
						break;
					case XClsType.SimpleFeatureCls:
						using (CreateSFeatureCls dlg = new CreateSFeatureCls(db, dsID))
						{
							if (dlg.ShowDialog() == DialogResult.OK)
							{
								dsID = dlg.DsID;
								clsID = dlg.ClsID;
							}
						}
						break;
					case XClsType.AnnotationCls:
						using (CreateAnnotationCls dlg = new CreateAnnotationCls(db, dsID))
						{
							if (dlg.ShowDialog() == DialogResult.OK)
							{
								dsID = dlg.DsID;
								clsID = dlg.ClsID;
							}
						}
						break;
					case XClsType.ObjectCls:
						using (CreateObjectCls dlg = new CreateObjectCls(db, dsID))
						{
							if (dlg.ShowDialog() == DialogResult.OK)
							{
								dsID = dlg.DsID;
								clsID = dlg.ClsID;
							}
						}
						break;
					case XClsType.RelationCls:
						//关系类至少需要两个实体类
						int clsCount = db.GetXclsNum(XClsType.SimpleFeatureCls, 0);
						if (clsCount < 2)
						{
							clsCount += db.GetXclsNum(XClsType.AnnotationCls, 0);
							if (clsCount < 2)
							{
								clsCount += db.GetXclsNum(XClsType.ObjectCls, 0);
								if (clsCount < 2)
								{
									List<int> fdsIDs = db.GetXclses(XClsType.FeatureDataSet, 0);
									if (fdsIDs != null)
									{
										foreach (int fdsID in fdsIDs)
										{
											clsCount += db.GetXclsNum(XClsType.SimpleFeatureCls, fdsID);
											if (clsCount >= 2)
											{
												break;
											}
											clsCount += db.GetXclsNum(XClsType.AnnotationCls, fdsID);
											if (clsCount >= 2)
											{
												break;
											}
											clsCount += db.GetXclsNum(XClsType.ObjectCls, fdsID);
											if (clsCount >= 2)
											{
												break;
											}
										}
									}
								}
							}
						}
						if (clsCount < 2)
						{
							XMessageBox.Information(Plugin.Properties.Resources.String_NoDatasToCrtRCls);
						}
						else
						{
							using (CreateRelationCls dlg = new CreateRelationCls(db, dsID))
							{
								if (dlg.ShowDialog() == DialogResult.OK)
								{
									dsID = dlg.DsID;
									clsID = dlg.ClsID;
								}
							}
						}
						break;
					case XClsType.GNetLinkCls:
						//网络类需要数据集中存在未建网的线简单要素类
						List<int> lineClsIDs = db.GetXclses(XClsType.SimpleFeatureCls, dsID);
						if (lineClsIDs != null && lineClsIDs.Count > 0)
						{
							// Walks the IDs from the end and removes each class that is not a line
							// class still without a network, stopping at the first one that is. So
							// a non-empty list afterwards means at least one usable line class
							// exists; for example, with [3, 5, 7], where 7 is a point class and 5
							// is an un-networked line, the list ends as [3, 5].
							for (int i = lineClsIDs.Count - 1; i >= 0; i--)
							{
								int sfClsID = lineClsIDs[i];
								SFClsInfo sfClsInfo = db.GetXclsInfo(XClsType.SimpleFeatureCls, sfClsID) as SFClsInfo;
								if (sfClsInfo.FType == GeomType.Line && sfClsInfo.GNetID <= 0)
								{
									break;
								}
								lineClsIDs.Remove(sfClsID);
							}
						}
						if (lineClsIDs == null || lineClsIDs.Count == 0)
						{
							XMessageBox.Information(Plugin.Properties.Resources.String_NoLinInDataset);
						}
						else
						{
							using (CreateGeoNetCls dlg = new CreateGeoNetCls(db, dsID))
							{
								if (dlg.ShowDialog() == DialogResult.OK)
								{
									clsID = dlg.ClsID;
								}
							}
						}
						break;
					case XClsType.RasterCatalog:
						// The catalog is created with -1 as its container, meaning no dataset.
						using (CreateRasterCatalog dlg = new CreateRasterCatalog(db, -1))
						{
							if (dlg.ShowDialog() == DialogResult.OK)
							{
								clsID = dlg.ClsID;
							}
						}
						break;
					case XClsType.RasterDataset:
						using (CreateRasterDataSet dlg = new CreateRasterDataSet(db))
						{
							if (dlg.ShowDialog() == DialogResult.OK)
							{
								clsID = dlg.ClsID;
								// A raster dataset reports its raster catalog through dsID, which
								// FindClsContainerNode later uses to find the catalog node.
								dsID = dlg.RasCatID;
							}
						}
						break;
					case XClsType.MapSet:
						using (CreateMapSet dlg = new CreateMapSet(db, false))
						{
							if (dlg.ShowDialog() == DialogResult.OK)
							{
								clsID = dlg.ClsID;
							}
						}
						break;
					default:
						break;
				}
			}
			return clsID;
		}

		/// <summary>
		/// 创建要素类节点
		/// </summary>
		/// <param name="parNode">要素类父节点</param>
		/// <param name="db">数据库</param>
		/// <param name="clsType">要素类型</param>
		/// <param name="clsID">要素类ID</param>
		private TreeListNode CreateXClsNode(TreeListNode parNode, DataBase db, XClsType clsType, int clsID)
		{
			TreeListNode clsNode = null;
			// Only positive class IDs produce a node. Column 2 of the parent is read as the owning
			// feature dataset ID, or the raster catalog ID when the parent is a catalog node.
			if (parNode != null && db != null && clsID > 0)
			{
				int fdsID = (int)parNode[2];
				string url = GlobalFunctions.GetTypeUrl(clsType);
				string url2 = db.URL;
				// A trailing "/" is ensured so every URL below can append segments without
				// doubling or missing separators.
				if (!url2.EndsWith("/"))
				{
					url2 += "/";
				}
				switch (clsType)
				{
					case XClsType.FeatureDataSet:
						string name = db.GetXclsName(clsType, clsID);
						// Feature datasets, map sets and raster catalogs sit directly under the
						// database, so their URL never has a dataset segment. For example, the URL
						// is db.URL + "/" + type path + "/" + name.
						string parUrl2 = url2 + url + "/" + name;
						clsNode = treeList1.AppendNode(new object[] { name, name, clsID, parUrl2 }, parNode);
						clsNode.StateImageIndex = 7;
						clsNode.Tag = parUrl2;
						// A feature dataset can always be expanded, whether or not it holds
						// classes.
						clsNode.HasChildren = true;
						break;
					case XClsType.SimpleFeatureCls:
						SFClsInfo sFClsInfo = db.GetXclsInfo(clsType, clsID) as SFClsInfo;
						// 13 is kept for geometry types not listed below.
						int stateImageIndex = 13; // 简单要素类ICon

						switch (sFClsInfo.FType)
						{
							case GeomType.Point:
								stateImageIndex = 8; //点ICon
								break;
							case GeomType.Line:
								stateImageIndex = 9; ///线ICon
								break;
							case GeomType.Region:
								stateImageIndex = 10; //面ICon
								break;
							case GeomType.Node:
								stateImageIndex = 11; //结点ICon
								break;
							case GeomType.Arc:
								stateImageIndex = 12; //弧段ICon
								break;
							default:
								break;
						}

						string sFClsInfoName = sFClsInfo.Name;
						string sFClsInfoParUrl = url2;
						// Classes inside a dataset get the feature dataset type path and the
						// dataset name inserted before their own type path and name.
						if (fdsID > 0)
						{
							sFClsInfoParUrl += GlobalFunctions.GetTypeUrl(XClsType.FeatureDataSet) + "/" + db.GetXclsName(XClsType.FeatureDataSet, fdsID) + "/";
						}
						sFClsInfoParUrl += url + "/" + sFClsInfoName;
						// Column 1 puts the numeric geometry type in front of the name, so classes
						// with the same name but different geometry get different column 1 values.
						clsNode = treeList1.AppendNode(new object[] { sFClsInfoName, ((int)sFClsInfo.FType).ToString() + sFClsInfoName, clsID, sFClsInfoParUrl }, parNode);
						clsNode.StateImageIndex = stateImageIndex;
						clsNode.Tag = sFClsInfoParUrl;
						break;
					case XClsType.AnnotationCls:
						string annoClsName = db.GetXclsName(clsType, clsID);
						string annoClsParUrl = url2;
						if (fdsID > 0)
						{
							annoClsParUrl += GlobalFunctions.GetTypeUrl(XClsType.FeatureDataSet) + "/" + db.GetXclsName(XClsType.FeatureDataSet, fdsID) + "/";
						}
						annoClsParUrl += url + "/" + annoClsName;
						clsNode = treeList1.AppendNode(new object[] { annoClsName, annoClsName, clsID, annoClsParUrl }, parNode);
						clsNode.StateImageIndex = 14;
						clsNode.Tag = annoClsParUrl;
						break;
					case XClsType.ObjectCls:
						string objClsName = db.GetXclsName(clsType, clsID);
						string objClsParUrl = url2;
						if (fdsID > 0)
						{
							objClsParUrl += GlobalFunctions.GetTypeUrl(XClsType.FeatureDataSet) + "/" + db.GetXclsName(XClsType.FeatureDataSet, fdsID) + "/";
						}
						objClsParUrl += url + "/" + objClsName;
						clsNode = treeList1.AppendNode(new object[] { objClsName, objClsName, clsID, objClsParUrl }, parNode);
						clsNode.StateImageIndex = 15;
						clsNode.Tag = objClsParUrl;
						break;
					case XClsType.RelationCls:
						string relClsName = db.GetXclsName(clsType, clsID);
						string relClsParUrl = url2;
						if (fdsID > 0)
						{
							relClsParUrl += GlobalFunctions.GetTypeUrl(XClsType.FeatureDataSet) + "/" + db.GetXclsName(XClsType.FeatureDataSet, fdsID) + "/";
						}
						relClsParUrl += url + "/" + relClsName;
						clsNode = treeList1.AppendNode(new object[] { relClsName, relClsName, clsID, relClsParUrl }, parNode);
						clsNode.StateImageIndex = 16;
						clsNode.Tag = relClsParUrl;
						break;
					case XClsType.GNetLinkCls:
						string gNetClsName = db.GetXclsName(clsType, clsID);
						string gNetClsParUrl = url2;
						if (fdsID > 0)
						{
							gNetClsParUrl += GlobalFunctions.GetTypeUrl(XClsType.FeatureDataSet) + "/" + db.GetXclsName(XClsType.FeatureDataSet, fdsID) + "/";
						}
						gNetClsParUrl += url + "/" + gNetClsName;
						clsNode = treeList1.AppendNode(new object[] { gNetClsName, gNetClsName, clsID, gNetClsParUrl }, parNode);
						clsNode.StateImageIndex = 17;
						clsNode.Tag = gNetClsParUrl;
						break;
					case XClsType.MapSet:
						string mapSetName = db.GetXclsName(XClsType.MapSet, clsID);
						string mapSetParUrl = url2 + url + "/" + mapSetName;
						clsNode = treeList1.AppendNode(new object[] { mapSetName, mapSetName, clsID, mapSetParUrl }, parNode);
						clsNode.StateImageIndex = 18;
						clsNode.Tag = mapSetParUrl;
						break;
					case XClsType.RasterCatalog:
						string rasCatName = db.GetXclsName(clsType, clsID);
						string rasCatParUrl = url2 + url + "/" + rasCatName;
						clsNode = treeList1.AppendNode(new object[] { rasCatName, rasCatName, clsID, rasCatParUrl }, parNode);
						clsNode.StateImageIndex = 19;
						clsNode.Tag = rasCatParUrl;
						List<int> rasDs = db.GetXclses(XClsType.RasterDataset, clsID);
						// A raster catalog can be expanded only when it holds raster datasets.
						if (rasDs != null && rasDs.Count > 0)
						{
							clsNode.HasChildren = true;
						}
						break;
					case XClsType.RasterDataset:
						string rasDsName = db.GetXclsName(clsType, clsID);
						string rasDsParUrl = url2;
						// Here fdsID is the owning raster catalog's ID, so the catalog segment is
						// inserted instead of a feature dataset segment.
						if (fdsID > 0)
						{
							rasDsParUrl += GlobalFunctions.GetTypeUrl(XClsType.RasterCatalog) + "/" + db.GetXclsName(XClsType.RasterCatalog, fdsID) + "/";
						}
						rasDsParUrl += url + "/" + rasDsName;
						clsNode = treeList1.AppendNode(new object[] { rasDsName, rasDsName, clsID, rasDsParUrl }, parNode);
						clsNode.StateImageIndex = 20;
						clsNode.Tag = rasDsParUrl;
						break;
					default:
						break;
				}
			}
			return clsNode;
		}

		/// <summary>
		/// 当选中节点是要素类目录树时，显示要素类目录树信息
		/// </summary>
		/// <param name="trNode"></param>
		private void ContentViewDisplayInfo(TreeListNode trNode)
		{
			// Nothing is shown for a node that does not have focus, so callers that want the view
			// updated must focus the node first.
			if (this.treeList1.FocusedNode == trNode)
			{
				if (app != null)
				{
					IContentsView ICV = null;
					app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out ICV);
					if (ICV != null)
					{
						if (ICV is CVContentView)
						{
							(ICV as CVContentView).DataCV.DisplayInfo(trNode);
						}
					}
				}
			}
		}

		/// <summary>
		/// 预览要素类
		/// </summary>
		/// <param name="trNode"></param>
		private void ContentViewPreviewXCls(TreeListNode trNode)
		{
			if (app != null)
			{
				IContentsView ICV = null;
				app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out ICV);
				if (ICV != null)
				{
					if (ICV is CVContentView)
					{
						// The node is focused before the preview, which keeps the tree selection
						// and the previewed class in step.
						if (this.treeList1.FocusedNode != trNode)
						{
							this.treeList1.FocusedNode = trNode;
							trNode.Selected = true;
						}
						if ((ICV as CVContentView).DataCV.xClsView != null)
						{
							(ICV as CVContentView).DataCV.xClsView.PreviewXCls(trNode);
						}
					}
				}
			}
		}

		/// <summary>
		/// 关闭数据
		/// </summary>
		private void ContentViewCloseData()
		{
			if (app != null)
			{
				IContentsView ICV = null;
				app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out ICV);
				if (ICV != null)
				{
					if (ICV is CVContentView)
					{
						(ICV as CVContentView).DataCV.previewView.StopDrawImage();
						if ((ICV as CVContentView).DataCV.xClsView != null)
						{
							(ICV as CVContentView).DataCV.xClsView.CloseCurrentData();
							(ICV as CVContentView).DataCV.xClsView.StopDrawImage();
						}
					}
				}
			}
		}

		/// <summary>
		/// 根据节点的Cls类型创建子节点
		/// </summary>
		/// <param name="parNode">要素类目录树节点</param>
		/// <param name="db">数据库</param>
		/// <param name="clsType">要素类类型</param>
		private void ExpandClsContainerNode(TreeListNode parNode, DataBase db, XClsType clsType)
		{
			if (parNode != null && db != null)
			{
				// The container's column 2 gives the dataset ID whose classes are listed. The IDs
				// come back from SortXcls and are turned into nodes in that order.
				int fdsID = (int)parNode[2];
				List<int> ids = SortXcls(db, clsType, fdsID);
				if (ids != null)
				{
					foreach (int clsID in ids)
					{
						this.CreateXClsNode(parNode, db, clsType, clsID);
					}
				}
			}
		}

		/// <summary>
		/// 获取Cls视图中当前要素类
		/// </summary>
		/// <returns></returns>
		private IBasCls GetDisplayCls()
		{
			// Null is returned when there is no application or no content view of this type.
			IBasCls cls = null;
			if (this.app != null)
			{
				IContentsView ICV = null;
				app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out ICV);
				if (ICV != null)
				{
					if (ICV is CVContentView)
					{
						cls = (ICV as CVContentView).DataCV.GetCurClsInXClsView();
					}
				}
			}
			return cls;
		}

		/// <summary>
		/// 判断记录日志是否已经打开
		/// </summary>
		private bool IsDBLogOpened(DataBase db)
		{
			bool isOpened = false;
			if (db != null)
			{
				// ODBC connections are treated as not connected, so the result is false for them.
				bool connected = (db.Server.ConnectType != ConnectType.ODBC);
				if (db.Server.ConnectType == ConnectType.Local)    //本地文件连接的情况下判断数据库是否已打开
				{
					// For local connections, the database counts as open only when it reports at
					// least one MDB entry.
					List<DBInfo> dbInfos = db.GetDBInfo(HDFType.MDB);
					connected = (dbInfos != null && dbInfos.Count > 0);
				}
				if (connected)  //判断是否已经打开了日志
				{
					List<ConfigOption> dbOptions = db.OptionItem;
					if (dbOptions != null)
					{
						foreach (ConfigOption option in dbOptions)
						{
							// Logging counts as enabled when the option named "启用日志" converts to
							// the integer 1. When the option is missing, the result stays false.
							if (option.Name == "启用日志")
							{
								isOpened = (Convert.ToInt32(option.Value) == 1);
								break;
							}
						}
					}
				}
			}
			return isOpened;
		}

		/// <summary>
		/// 刷新指定节点，该方法不展开节点
		/// </summary>
		/// <param name="trNode"></param>
		private void RefreshNodeWithoutExpand(TreeListNode trNode)
		{
			// Unlike RefreshNode, children are rebuilt in place and the node keeps its current
			// expanded state.
			trNode.Nodes.Clear();
			CreateSubNodeWithoutExpand(trNode);
			this.ContentViewDisplayInfo(trNode);
		}

		/// <summary>
		/// 移除预览对象
		/// </summary>
		private void RemovePreviewObj()
		{
			IContentsView ICV = null;
			// The content view is fetched from the same registry and under the same key as the
			// other helpers.
			app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out ICV);
			if (ICV != null)
			{
				if (ICV is CVContentView)
				{
					(ICV as CVContentView).DataCV.previewView.RemoveSelObj();
				}
			}
		}

		/// <summary>
		/// 显示字段列表
		/// </summary>
		/// <param name="cls">实体类</param>
		private void SetAttStruct(IBasCls cls)
		{
			if (this.app != null)
			{
				IContentsView ICV = null;
				app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out ICV);
				if (ICV != null)
				{
					if (ICV is CVContentView)
					{
						if ((ICV as CVContentView).DataCV.xClsView != null)
						{
							(ICV as CVContentView).DataCV.xClsView.SetAttStruct(cls);
						}
					}
				}
			}
		}

		/// <summary>
		/// 根据服务器名称排序（目前排序方式为按名称的比较进行升序排列，即A-Z）
		/// </summary>
		/// <returns>服务器名称</returns>
		private List<string> SortDataServer()
		{
			List<string> svcNames = new List<string>();
			// Names are read from the source configuration, not from the tree, so a name that is
			// configured but not shown still takes a place in the order.
			for (int i = 0; i < SvcConfig.Count; i++)
			{
				svcNames.Add(SvcConfig.Get(i).Name);
			}
			// Sorted with the default string comparison, which gives the ascending A-Z order used
			// to place nodes in RefreshDataServers.
			svcNames.Sort();
			return svcNames;
		}
		#endregion
	}
}
