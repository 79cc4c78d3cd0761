/*
 * Shows a dialog that lists the validation rules of one rule type for a chosen map layer, runs the
 * checked rules on a background thread, and passes the errors to a dockable result view. The
 * constructor fixes the rule type, builds the grid columns for it, and fills the layer combo box
 * with only those editable layers that have rules of that type. Picking a layer fills the grid.
 * Start collects the checked rule IDs, and DoCheck sends each one to attribute/relation
 * validation, CheckTopoRule or CheckConnectRule. DoCheck stores the results in checkedResults and
 * checkedResultsEx, then closes the dialog with OK on the UI thread. DisplayCheckedResult reads
 * those two dictionaries, so it only has data after a check has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Net;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using RalteTec.PluginEngine;
using Net = RalteTec.GeoDataBase.Net;

namespace RalteTec.MapEditor
{
	internal class CheckRules : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The rule type is fixed here for the dialog's lifetime, because the grid columns, the
		/// layer filter and the check dispatch in DoCheck all switch on it.
		/// </summary>
		public CheckRules(IApplication app, RuleType ruleType)
		{
			InitializeComponent();

			this.ruleType = ruleType;
			// The search tolerance only feeds the topology checks, so its panel is hidden for
			// every other rule type.
			panelControl_Tolerance.Visible = ruleType == RuleType.Topo;

			// GetClsImageIndex returns positions in this collection for the combo box icons, so
			// this order (point, line, region, annotation, object, net) must stay in step with
			// that method.
			imageCollection1.Images.AddRange(new System.Drawing.Image[]
			{
				Desktop.Resources.Png_SfClsPnt_16,
				Desktop.Resources.Png_SfClsLin_16,
				Desktop.Resources.Png_SfClsReg_16,
				Desktop.Resources.Png_ACls_16,
				Desktop.Resources.Png_OCls_16,
				Desktop.Resources.Png_NetCls_16
			});

			// Column 0 (the check box, whose name is a single space) and column 1 (RuleID) are
			// read by position in the check handlers and in simpleButton_Start_Click, so they must
			// stay first. Every other column name must equal a grid column's FieldName.
			dataTable = new DataTable();
			dataTable.Columns.Add(" ", typeof(bool));
			dataTable.Columns.Add("RuleID", typeof(Int32));
			gridControl1.DataSource = dataTable;

			switch (this.ruleType)
			{
				case RuleType.Att:
					dataTable.Columns.Add("AttSubType");
					dataTable.Columns.Add("AttField");
					dataTable.Columns.Add("AttDomain");

					this.gridColumn_AttSubType.Visible = true;
					this.gridColumn_AttField.Visible = true;
					this.gridColumn_AttDomain.Visible = true;
					break;
				case RuleType.Topo:
					dataTable.Columns.Add("TopoRuleType");
					dataTable.Columns.Add("TopoDestCls");

					this.gridColumn_TopoRuleType.Visible = true;
					this.gridColumn_TopoDestCls.Visible = true;
					break;
				case RuleType.Relation:
					dataTable.Columns.Add("RelRCls");
					dataTable.Columns.Add("OrigCls");
					dataTable.Columns.Add("DestCls");
					dataTable.Columns.Add("OrigCard");
					dataTable.Columns.Add("DestCard");

					this.gridColumn_RelRCls.Visible = true;
					this.gridColumn_RelOrigCls.Visible = true;
					this.gridColumn_RelDestCls.Visible = true;
					this.gridColumn_RelOrigCard.Visible = true;
					this.gridColumn_RelDestCard.Visible = true;
					break;
				// Both connectivity rule kinds share one column layout, because
				// imageComboBoxEdit1_SelectedIndexChanged lists edge-edge and edge-node rules
				// together whichever of the two was chosen.
				case RuleType.E2ERuleInFD:
				case RuleType.E2NRuleInFD:
					dataTable.Columns.Add("ConRuleType");
					dataTable.Columns.Add("OrigCls");
					dataTable.Columns.Add("DestCls");
					dataTable.Columns.Add("OrigCard");
					dataTable.Columns.Add("DestCard");

					this.gridColumn_ConRuleType.Visible = true;
					this.gridColumn_RelOrigCls.Visible = true;
					this.gridColumn_RelDestCls.Visible = true;
					this.gridColumn_RelOrigCard.Visible = true;
					this.gridColumn_RelDestCard.Visible = true;
					break;
			}

			this.app = app;
			if ((this.app != null) && (this.app.ActiveContentsView is IMapContentsView))
			{
				MapControl mapControl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
				Map map = mapControl.ActiveMap;
				if (map != null)
				{
					List<MapLayer> layers = null;
					switch (this.ruleType)
					{
						case RuleType.Topo:
							// Topology rules are only looked up on layers returned for the
							// SVectorSreenD edit type, while attribute and relation rules use
							// feature, object and annotation layers. In every case only selectable
							// layers are used.
							layers = map.GetEditLayer(EditLayerType.SVectorSreenD, SelectLayerControl.OnlySelectable);
							break;
						case RuleType.Att:
						case RuleType.Relation:
							layers = map.GetEditLayer(EditLayerType.FeaLayer | EditLayerType.ObjLayer |
								EditLayerType.AnnoLayer, SelectLayerControl.OnlySelectable);
							break;
						case RuleType.E2ERuleInFD:
						case RuleType.E2NRuleInFD:
							layers = map.GetEditLayer(EditLayerType.NetLayer, SelectLayerControl.OnlySelectable);
							break;
					}

					if (layers != null)
					{
						// A layer is offered only when its class has at least one rule of the
						// dialog's type, so layers with nothing to check never appear in the combo
						// box.
						foreach (MapLayer layer in layers)
						{
							bool isExist = false;
							IBasCls cls = layer.GetData();
							if ((cls != null) && (cls.GDataBase != null))
							{
								DataBase db = cls.GDataBase;
								int clsID = cls.ClsID;
								switch (this.ruleType)
								{
									case RuleType.Att:
									case RuleType.Topo:
										List<int> ids = cls.GDataBase.RuleMng.GetIDList(clsID, this.ruleType);
										isExist = (ids != null) && (ids.Count > 0);
										break;
									// For either connectivity type, a net layer qualifies if it
									// has rules of either kind. For example, a class with only
									// edge-node rules is still listed when the dialog was opened
									// for edge-edge rules.
									case RuleType.E2ERuleInFD:
									case RuleType.E2NRuleInFD:
										ids = cls.GDataBase.RuleMng.GetIDList(clsID, RuleType.E2ERuleInFD);
										isExist = (ids != null) && (ids.Count > 0);
										if (!isExist)
										{
											ids = cls.GDataBase.RuleMng.GetIDList(clsID, RuleType.E2NRuleInFD);
											isExist = (ids != null) && (ids.Count > 0);
										}
										break;
									// Relation rules are keyed by relation class ID, not by the
									// layer's class ID, so the layer's relation list is searched
									// until one relation has rules.
									case RuleType.Relation:
										if (cls is IVectorCls)
										{
											IVectorCls vCls = cls as IVectorCls;
											List<int> relIDs = vCls.Relations;
											if ((relIDs != null) && (relIDs.Count > 0))
											{
												foreach (int relID in relIDs)
												{
													List<int> ids2 = cls.GDataBase.RuleMng.GetIDList(relID, this.ruleType);
													isExist = (ids2 != null) && (ids2.Count > 0);
													if (isExist)
													{
														break;
													}
												}
											}
										}
										break;
								}
							}

							if (isExist)
							{
								imageComboBoxEdit1.Properties.Items.Add(new ImageComboBoxItem(layer.Name, layer, GetClsImageIndex(cls)));
							}
						}

						// Setting SelectedIndex raises SelectedIndexChanged, which fills the grid
						// for the first layer. With no qualifying layer the grid stays empty, and
						// nothing is selected.
						if (imageComboBoxEdit1.Properties.Items.Count > 0)
						{
							imageComboBoxEdit1.SelectedIndex = 0;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reuses the CheckRuleView dock window if the plugin container already has one under that
		/// type name, and creates it otherwise. It then hands over the current layer and both
		/// result dictionaries, and brings the window to the front.
		/// </summary>
		public void DisplayCheckedResult()
		{
			if (app != null)
			{
				IDockWindow dockWindow = null;
				app.PluginContainer.DockWindows.TryGetValue(typeof(Plugin.CheckRuleView).ToString(), out dockWindow);
				if (dockWindow == null)
				{
					dockWindow = app.PluginContainer.CreateDockWindow(typeof(Plugin.CheckRuleView).ToString());
				}

				// This assumes a layer is selected. The result dictionaries are null until DoCheck
				// has run once.
				MapLayer layer = (imageComboBoxEdit1.SelectedItem as ImageComboBoxItem).Value as MapLayer;
				(dockWindow as Plugin.CheckRuleView).rulesCheckedResults.ListRuleErrors(layer, checkedResults, checkedResultsEx);
				app.PluginContainer.ActiveDockWindow(dockWindow);
			}
		}

		private void imageComboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Rows from the previously selected layer are cleared first, so the grid only ever
			// shows rules of one layer.
			dataTable.Rows.Clear();

			MapLayer layer = (imageComboBoxEdit1.SelectedItem as ImageComboBoxItem).Value as MapLayer;
			IBasCls cls = layer.GetData();
			if ((cls != null) && (cls.GDataBase != null))
			{
				DataBase db = cls.GDataBase;
				switch (ruleType)
				{
					case RuleType.Att:
						List<int> ruleIDs = db.RuleMng.GetIDList(cls.ClsID, ruleType);
						if (ruleIDs != null)
						{
							foreach (int ruleID in ruleIDs)
							{
								// The rule's subtype code is shown by name. A code of 0 or less,
								// or a code not found in the class's subtypes, leaves the subtype
								// cell blank.
								AttRule rule = db.RuleMng.Get(ruleID, out int clsID) as AttRule;
								string strSubType = "";
								if ((rule.SubType > 0) && (cls is IVectorCls))
								{
									SubTypes subTypes = (cls as IVectorCls).SubTypes;
									if (subTypes != null)
									{
										for (int i = 0; i < subTypes.Count; i++)
										{
											SubType subType = subTypes.GetItem(i);
											if (subType.Code == rule.SubType)
											{
												strSubType = subType.name;
												break;
											}
										}
									}
								}

								// The five values follow the Att column order: check, ID, subtype,
								// field, domain. Every row starts checked.
								dataTable.Rows.Add(new object[] { true, ruleID, strSubType, rule.FldName, db.DomainMng.Get(rule.DmnID).Name });
							}
						}
						break;
					case RuleType.Topo:
						List<int> topoRuleIDs = db.RuleMng.GetIDList(cls.ClsID, ruleType);
						if (topoRuleIDs != null)
						{
							foreach (int topoRuleID in topoRuleIDs)
							{
								TopoRule rule = db.RuleMng.Get(topoRuleID, out int clsID) as TopoRule;
								string destClsName = "";
								// A rule that checks a class against itself shows no destination
								// name, which matches CheckTopoRule passing a null destination
								// class in that case.
								if (rule.DestClsID != rule.OrigClsID)
								{
									destClsName = db.GetXclsName(XClsType.FeatureCls, rule.DestClsID);
								}

								dataTable.Rows.Add(new object[] { true, topoRuleID, rule.Name, destClsName });
							}
						}
						break;
					case RuleType.Relation:
						if (cls is IVectorCls)
						{
							IVectorCls vCls = cls as IVectorCls;
							List<int> relIDs = vCls.Relations;
							if ((relIDs != null) && (relIDs.Count > 0))
							{
								foreach (int relID in relIDs)
								{
									List<int> ruleIDs2 = db.RuleMng.GetIDList(relID, ruleType);
									if (ruleIDs2 != null)
									{
										string relName = db.GetXclsName(XClsType.RelCls, relID);
										foreach (int ruleID in ruleIDs2)
										{
											RelRule rule = db.RuleMng.Get(ruleID, out int clsID) as RelRule;
											if (rule != null)
											{
												// The clsID returned by RuleMng.Get is used here as
												// the relation class ID whose origin and destination
												// classes are read. A missing RClsInfo gives IDs of
												// 0, which GetClsNameAndSubType turns into empty
												// names.
												RClsInfo info = db.GetXclsInfo(XClsType.RelCls, clsID) as RClsInfo;
												int origClsID = (info != null) ? info.OrigClsID : 0;
												int destClsID = (info != null) ? info.DestClsID : 0;
												string origClsName, origSubTypeName, destClsName, destSubTypeName;

												GetClsNameAndSubType(db, origClsID, rule.OrigSubType, out origClsName, out origSubTypeName);
												GetClsNameAndSubType(db, destClsID, rule.DestSubType, out destClsName, out destSubTypeName);

												// A resolved subtype is appended in brackets after
												// the class name, for example "Roads(" + the
												// localized subtype label + "Main)".
												if (!string.IsNullOrEmpty(origSubTypeName))
												{
													origClsName = origClsName + "(" + Plugin.Properties.Resources.String_Subtype + origSubTypeName + ")";
												}

												if (!string.IsNullOrEmpty(destSubTypeName))
												{
													destClsName = destClsName + "(" + Plugin.Properties.Resources.String_Subtype + destSubTypeName + ")";
												}

												// Cardinality is shown as "min - max". For example,
												// OrigMinCard 0 and OrigMaxCard 1 give "0 - 1".
												dataTable.Rows.Add(new object[] { true, ruleID, relName, origClsName, destClsName, rule.OrigMinCard + " - " + rule.OrigMaxCard, rule.DestMinCard + " - " + rule.DestMaxCard });
											}
										}
									}
								}
							}
						}
						break;
					case RuleType.E2ERuleInFD:
					case RuleType.E2NRuleInFD:
						// Edge-edge rules are listed first, then edge-node rules, both from the
						// same class ID regardless of which connectivity type the dialog was
						// opened for.
						List<int> netRuleIDs = db.RuleMng.GetIDList(cls.ClsID, RuleType.E2ERuleInFD);
						if (netRuleIDs != null)
						{
							foreach (int netRuleID in netRuleIDs)
							{
								E2ERule rule = db.RuleMng.Get(netRuleID, out int clsID) as E2ERule;
								if (rule != null)
								{
									string fromClsName, fromSubTypeName, toClsName, toSubTypeName;

									GetClsNameAndSubType(db, rule.FromClsID, rule.FromSubType, out fromClsName, out fromSubTypeName);
									GetClsNameAndSubType(db, rule.ToClsID, rule.ToSubType, out toClsName, out toSubTypeName);

									if (!string.IsNullOrEmpty(fromSubTypeName))
									{
										fromClsName = fromClsName + "(" + Plugin.Properties.Resources.String_Subtype + fromSubTypeName + ")";
									}

									if (!string.IsNullOrEmpty(toSubTypeName))
									{
										toClsName = toClsName + "(" + Plugin.Properties.Resources.String_Subtype + toSubTypeName + ")";
									}

									// Only five values are given, so the two cardinality columns
									// are left empty for edge-edge rules.
									dataTable.Rows.Add(new object[] { true, netRuleID, Plugin.Properties.Resources.String_EdgeEdgeConnectRule,
										fromClsName, toClsName });
								}
							}
						}

						netRuleIDs = db.RuleMng.GetIDList(cls.ClsID, RuleType.E2NRuleInFD);
						if (netRuleIDs != null)
						{
							foreach (int netRuleID in netRuleIDs)
							{
								E2NRule rule = db.RuleMng.Get(netRuleID, out int clsID) as E2NRule;
								if (rule != null)
								{
									string edgeClsName, edgeSubTypeName, nodeClsName, nodeSubTypeName;

									GetClsNameAndSubType(db, rule.EdgeClsID, rule.EdgeSubType, out edgeClsName, out edgeSubTypeName);
									GetClsNameAndSubType(db, rule.NodeClsID, rule.NodeSubType, out nodeClsName, out nodeSubTypeName);

									if (!string.IsNullOrEmpty(edgeSubTypeName))
									{
										edgeClsName = edgeClsName + "(" + Plugin.Properties.Resources.String_Subtype + edgeSubTypeName + ")";
									}

									if (!string.IsNullOrEmpty(nodeSubTypeName))
									{
										nodeClsName = nodeClsName + "(" + Plugin.Properties.Resources.String_Subtype + nodeSubTypeName + ")";
									}

									dataTable.Rows.Add(new object[] { true, netRuleID, Plugin.Properties.Resources.String_EdgeNodeConnectRule,
										edgeClsName, nodeClsName, rule.EdgeMinCard + " - " + rule.EdgeMaxCard, rule.NodeMinCard + " - " + rule.NodeMaxCard });
								}
							}
						}
						break;
				}
			}

			// The columns are refit after every refill, because the visible columns and their
			// content change with each layer and rule type.
			gridView1.BestFitColumns();
		}

		/// <summary>
		/// Sets the check flag on every row at once, and enables Start only when all rows are now
		/// checked.
		/// </summary>
		private void checkEdit_CheckedAll_CheckedChanged(object sender, EventArgs e)
		{
			bool bChecked = checkEdit_CheckedAll.Checked;
			foreach (DataRow dataRow in dataTable.Rows)
			{
				dataRow[0] = bChecked;
			}
			simpleButton_Start.Enabled = bChecked;
		}

		/// <summary>
		/// Keeps Start enabled while at least one row is checked. Checking a row enables it
		/// straight away. Unchecking a row scans the other rows for any that are still checked.
		/// </summary>
		private void repositoryItemCheckEdit_Check_CheckedChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.CheckEdit checkEdit_Check = sender as DevExpress.XtraEditors.CheckEdit;
			if (checkEdit_Check != null)
			{
				bool bChecked = checkEdit_Check.Checked;
				if (!bChecked)
				{
					DataRow focusedDataRow = gridView1.GetFocusedDataRow();
					foreach (DataRow dataRow in dataTable.Rows)
					{
						// The focused row is the one being edited, so its new state comes from the
						// editor through bChecked and not from its DataRow value.
						if (dataRow == focusedDataRow)
						{
							continue;
						}
						if (Convert.ToBoolean(dataRow[0]))
						{
							bChecked = true;
							break;
						}
					}
				}
				simpleButton_Start.Enabled = bChecked;
			}
		}

		private void spinEdit_Radius_KeyPress(object sender, KeyPressEventArgs e)
		{
			//禁止输入非法字符
			if (e.KeyChar == '-')
			{
				// Only the minus key is swallowed, so a negative tolerance cannot be typed.
				e.Handled = true;
			}
		}

		private void simpleButton_Start_Click(object sender, EventArgs e)
		{
			// A second click while a check is still running is ignored, so only one worker thread
			// writes the result dictionaries at a time.
			if ((checkThread != null) && checkThread.IsAlive)
			{
				return;
			}

			List<int> ruleIDs = new List<int>();
			foreach (DataRow dataRow in dataTable.Rows)
			{
				// Column 0 holds the check flag and column 1 the rule ID. The casts rely on the
				// bool and Int32 column types set in the constructor.
				if ((bool)dataRow[0])
				{
					ruleIDs.Add((int)dataRow[1]);
				}
			}

			if (ruleIDs.Count == 0)
			{
				return;
			}

			//开启进度条
			marqueeProgress = new MarqueeProgress();
			marqueeProgress.Show();

			MapLayer layer = (imageComboBoxEdit1.SelectedItem as ImageComboBoxItem).Value as MapLayer;

			// The thread entry point takes a single object, so the layer and the rule IDs travel
			// packed in this order. DoCheck unpacks them by position and needs exactly two
			// entries.
			List<object> obj = new List<object>();
			obj.AddRange(new object[] { layer, ruleIDs });

			//开启线程传参数
			System.Threading.Thread thread = new System.Threading.Thread(DoCheck);
			// The worker runs in a single-threaded apartment with the UI thread's culture, so
			// culture-dependent resource lookups on that thread match the dialog's language.
			thread.SetApartmentState(System.Threading.ApartmentState.STA);
			thread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
			checkThread = thread;
			thread.Start(obj);
		}

		/// <summary>
		/// Runs on the worker thread. It checks each selected rule ID in turn and keeps only rules
		/// that produced errors or polygons, so a rule with no problems has no key in either
		/// dictionary.
		/// </summary>
		private void DoCheck(object obj)
		{
			List<object> checkParam = obj as List<object>;
			if ((checkParam != null) && (checkParam.Count == 2))
			{
				MapLayer layer = checkParam[0] as MapLayer;
				List<int> ruleIDs = checkParam[1] as List<int>;

				IBasCls cls = layer.GetData();
				if (cls != null)
				{
					// Fresh dictionaries are made on every run, so results from an earlier run on
					// another layer never mix with the new ones.
					checkedResults = new Dictionary<int, List<RuleError>>();
					checkedResultsEx = new Dictionary<int, GeoPolygons>();
					double tolerance = Convert.ToDouble(spinEdit_Radius.EditValue);
					foreach (int ruleID in ruleIDs)
					{
						switch (ruleType)
						{
							case RuleType.Att:
							case RuleType.Relation:
								List<RuleError> rulesErrors = (cls as IVectorCls).ValidateRule(ruleID);
								if ((rulesErrors != null) && (rulesErrors.Count > 0))
								{
									checkedResults.Add(ruleID, rulesErrors);
								}
								break;
							case RuleType.Topo:
								GeoPolygons polygons;
								// Only the topology path can yield polygons, and it stores them
								// under the rule ID separately from the per-object errors.
								List<RuleError> rulesErrors2 = CheckTopoRule(cls as SFeatureCls, ruleID, tolerance, out polygons);
								if ((rulesErrors2 != null) && (rulesErrors2.Count > 0))
								{
									checkedResults.Add(ruleID, rulesErrors2);
								}
								if ((polygons != null) && (polygons.Count > 0))
								{
									checkedResultsEx.Add(ruleID, polygons);
								}
								break;
							case RuleType.E2ERuleInFD:
							case RuleType.E2NRuleInFD:
								List<RuleError> rulesErrors3 = CheckConnectRule(cls as Net.NetCls, ruleID);
								if ((rulesErrors3 != null) && (rulesErrors3.Count > 0))
								{
									checkedResults.Add(ruleID, rulesErrors3);
								}
								break;
						}
					}
				}
			}

			// The progress window and DialogResult belong to the UI thread, so closing is
			// marshalled back with Invoke. This happens even when the parameters or the class were
			// missing.
			Invoke(new CloseTimeCallback(CloseTimeCallBack));
		}

		private delegate void CloseTimeCallback();

		/// <summary>
		/// Closes the progress window if it is still open, then sets DialogResult to OK, which
		/// closes the modal dialog and signals the caller that results are ready.
		/// </summary>
		private void CloseTimeCallBack()
		{
			if ((marqueeProgress != null) && (!marqueeProgress.IsDisposed))
			{
				marqueeProgress.Close();
			}

			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Chooses the combo box icon from the class kind. Point, line and region feature classes
		/// get 0, 1 and 2. Annotation, object and net classes get 3, 4 and 5. Any other class, or a
		/// feature class of another geometry type, falls back to 2.
		/// </summary>
		private int GetClsImageIndex(IBasCls cls)
		{
			int imageIndex = 2;
			if (cls is SFeatureCls)
			{
				switch ((cls as SFeatureCls).GeomType)
				{
					case GeomType.Point:
						imageIndex = 0;
						break;
					case GeomType.Line:
						imageIndex = 1;
						break;
					case GeomType.Region:
						imageIndex = 2;
						break;
				}
			}
			else if (cls is AnnotationCls)
			{
				imageIndex = 3;
			}
			else if (cls is ObjectCls)
			{
				imageIndex = 4;
			}
			else if (cls is Net.NetCls)
			{
				imageIndex = 5;
			}

			return imageIndex;
		}

		/// <summary>
		/// Resolves a class ID to a display name by trying feature, then annotation, then object
		/// classes, and stops at the first non-empty name. If no lookup returns a name, the object
		/// class type remains. It returns true only when a name was found. A null database or an ID
		/// of 0 or less gives two empty strings and false.
		/// </summary>
		private bool GetClsNameAndSubType(DataBase db, Int32 clsID, Int32 subType, out string clsName, out string strSubType)
		{
			clsName = "";
			strSubType = "";
			if ((db != null) && (clsID > 0))
			{
				XClsType type = XClsType.FeatureCls;
				clsName = db.GetXclsName(type, clsID);
				if (string.IsNullOrEmpty(clsName))
				{
					type = XClsType.AnnoCls;
					clsName = db.GetXclsName(type, clsID);
					if (string.IsNullOrEmpty(clsName))
					{
						type = XClsType.ObjCls;
						clsName = db.GetXclsName(type, clsID);
					}
				}

				// The subtype name is looked up only for codes above 0. The class is opened with
				// the kind whose name was found, read, and closed again, so nothing stays open.
				if (subType > 0)
				{
                    IVectorCls vCls = null;
                    switch (type)
                    {
                        case XClsType.FeatureCls:
                            vCls = new SFeatureCls(db);
                            break;
                        case XClsType.AnnoCls:
                            vCls = new AnnotationCls(db);
                            break;
                        case XClsType.ObjCls:
                            vCls = new ObjectCls(db);
                            break;
                    }

                    if ((vCls != null) && vCls.Open(clsID, 0))
                    {
                        SubTypes subTypes = vCls.SubTypes;
						if (subTypes != null)
						{
							for (int i = 0; i < subTypes.Count; i++)
							{
								SubType st = subTypes[i];
								if (st.Code == subType)
								{
									strSubType = st.name;
									break;
								}
							}
						}

                        vCls.Close();
					}
				}
			}

			return !string.IsNullOrEmpty(clsName);
		}

		/// <summary>
		/// Runs one topology rule on the origin class with the given tolerance and turns the
		/// offending object IDs into RuleError entries. The gap check returns polygons instead,
		/// through the out parameter. A null origin class gives null.
		/// </summary>
		private List<RuleError> CheckTopoRule(SFeatureCls origCls, Int32 ruleID, double tolerance, out GeoPolygons polygons)
		{
			polygons = null;
			List<RuleError> checkedResults = null;

			if (origCls != null)
			{
				DataBase db = origCls.GDataBase;
				int tempClsID;
				TopoRule topoRule = db.RuleMng.Get(ruleID, out tempClsID) as TopoRule;

				// When the rule's origin and destination are the same class, no destination is
				// opened and null is passed to the check, so the class is tested against itself. A
				// destination that fails to open skips the whole check and returns null.
				SFeatureCls dstCls = topoRule.OrigClsID != topoRule.DestClsID ? new SFeatureCls(db) : null;
				if ((dstCls == null) || (dstCls.Open(topoRule.DestClsID, 0)))
				{
					DataCheck dataCheck = new DataCheck();
					// The DataCheck progress display is turned off, because this runs on a worker
					// thread while the dialog's own progress window is shown.
					dataCheck.EnableShowProgress(false);
					dataCheck.SetTolerance(tolerance);

					ObjectIDs outIDs = null;
					bool isEvenID = false;
					switch (topoRule.TopoType)
					{
						case TopoRuleType.GeomDangle:
							dataCheck.CheckPntRegRelation(origCls, dstCls, out outIDs, 1);
							break;
						case TopoRuleType.CommonNode:
							dataCheck.CheckPntLineRelation(origCls, dstCls, out outIDs, 3);
							break;
						case TopoRuleType.AllGeomCoincide:
							dataCheck.CheckPntLineRelation(origCls, dstCls, out outIDs, 0);
							break;
						case TopoRuleType.CoincidePnt:
							dataCheck.CheckPntRegRelation(origCls, dstCls, out outIDs, 0);
							break;
						case TopoRuleType.LineCoveredBy:
							dataCheck.CheckLineRegRelation(origCls, dstCls, out outIDs, 4);
							break;
						case TopoRuleType.NoPseudo:
							dataCheck.CheckLineLineRelation(origCls, dstCls, out outIDs, 0);
							break;
						case TopoRuleType.CoincideLine:
							dataCheck.CheckLinePntRelation(origCls, dstCls, out outIDs, 0);
							break;
						case TopoRuleType.Dangle:
							dataCheck.CheckDangleDotLine(origCls, null, out outIDs);
							break;
						case TopoRuleType.Cross:
							dataCheck.CheckCrossLine(origCls, null, out outIDs);
							break;
						case TopoRuleType.NoOverLap:
							dataCheck.CheckIsLineTouchLine(origCls, null, ref outIDs);
							break;
						case TopoRuleType.DangleNode:
							dataCheck.CheckMultLine(origCls, null, out outIDs);
							break;
						case TopoRuleType.NoSelfCover:
							dataCheck.CheckPartOverlapLine(origCls, null, out outIDs);
							break;
						case TopoRuleType.NoMultipart:
							dataCheck.CheckLineLineRelation(origCls, dstCls, out outIDs, 1);
							isEvenID = true;
							break;
						case TopoRuleType.NoSelfCross:
							dataCheck.CheckSelfCrossLine(origCls, null, out outIDs);
							break;
						case TopoRuleType.NoSelfCoveredBy:
							dataCheck.CheckSelfOverlapLine(origCls, null, out outIDs);
							break;
						case TopoRuleType.NoPos:
							dataCheck.CheckRegRegRelation(origCls, dstCls, out outIDs, 2);
							break;
						case TopoRuleType.NoBoundaryOverlay:
							dataCheck.CheckRegLineRelation(origCls, dstCls, out outIDs, 0);
							break;
						case TopoRuleType.NoHole:
							dataCheck.CheckRegPntRelation(origCls, dstCls, out outIDs, 0);
							break;
						case TopoRuleType.NoOverlap:
							dataCheck.CheckRegRegRelation(origCls, dstCls, out outIDs, 4);
							break;
						case TopoRuleType.NoDangle:
							dataCheck.CheckRegRegRelation(origCls, dstCls, out outIDs, 3);
							break;
						case TopoRuleType.NoNeibor:
							dataCheck.CheckRegRegRelation(origCls, dstCls, out outIDs, 1);
							break;
						case TopoRuleType.NoSliver:
							// Only this case fills polygons and leaves outIDs null, so it adds no
							// RuleError entries.
							dataCheck.CheckRegGap(origCls, out polygons);
							break;
						case TopoRuleType.NoMipart:
							dataCheck.CheckOverlapReg(origCls, null, out outIDs);
							break;
						case TopoRuleType.MoreBoundary:
							dataCheck.CheckRegRegRelation(origCls, dstCls, out outIDs, 0);
							isEvenID = true;
							break;
						default:
							break;
					}

					if (outIDs != null)
					{
						checkedResults = new List<RuleError>();
						// For the two rule types that set isEvenID, only every third entry of
						// outIDs is read. For example, seven entries give indices 0, 3 and 6. All
						// other types read each entry.
						int step = isEvenID ? 3 : 1;
						List<long> checkObjIDs = new List<long>();
						for (int i = 0; i < outIDs.Count; i += step)
						{
							long objID = outIDs.GetItem(i).Int64Val;
							// IDs of 0 or less are skipped, and each object is reported once per
							// rule even if the check listed it several times.
							if ((objID > 0) && !checkObjIDs.Contains(objID))
							{
								checkObjIDs.Add(objID);
								RuleError ruleError = new RuleError();
								ruleError.clsIDType = RuleClsIDType.OrigClsID;
								ruleError.ruleID = Convert.ToUInt32(ruleID);
								ruleError.OID = objID;
								checkedResults.Add(ruleError);
							}
						}
					}

					// Only a destination class opened here is closed. A shared origin class is
					// left open for the caller.
					if (dstCls != null)
					{
						dstCls.Close();
					}
				}
			}

			return checkedResults;
		}

		/// <summary>
		/// Checks one connectivity rule across a net class and returns one RuleError per failing
		/// feature. It returns null for a null class or when a participating class cannot be
		/// opened. For other rule types it also returns null, because neither branch runs.
		/// </summary>
		private List<RuleError> CheckConnectRule(Net.NetCls netCls, Int32 ruleID)
		{
			List<RuleError> checkedResults = null;

			if (netCls != null)
			{
				DataBase db = netCls.GDataBase;
				int clsID;
				IRule rule = db.RuleMng.Get(ruleID, out clsID);
				if (rule.Type == RuleType.E2ERuleInFD)
				{
					E2ERule e2eRule = rule as E2ERule;
					SFeatureCls edgeCls = new SFeatureCls(db);
					SFeatureCls nodeCls = new SFeatureCls(db);
					bool edgeOpened = edgeCls.Open(e2eRule.FromClsID, 0);
					// If only the first class opened, it is closed before the message and early
					// return, so no class is left open on failure.
					if (!edgeOpened || !nodeCls.Open(e2eRule.ToClsID, 0))
					{
						if (edgeOpened)
						{
							edgeCls.Close();
						}
						XMessageBox.Information(Plugin.Properties.Resources.String_OpenNetSFClsFailed);
						return null;
					}

					QueryDef queryDef = new QueryDef();
					queryDef.CursorType = SetCursorType.Static;
					if (e2eRule.FromSubType > 0)
					{
						// The filter compares the subtype field with the rule's code. It is
						// applied only for codes above 0, so code 0 selects every edge feature.
						queryDef.Filter = edgeCls.SubTypeFieldName + " = " + e2eRule.FromSubType;
					}

					RecordSet recordSet = edgeCls.Select(queryDef);
					if (recordSet != null)
					{
						// Builds a lookup from each class ID listed in the rule to the subtype
						// codes allowed for it. CheckE2ERuleAtNode uses it to decide whether a
						// node at an edge end counts.
						Dictionary<int, List<int>> e2eRuleNodes = new Dictionary<int, List<int>>();
						for (int i = 0; i < e2eRule.Count; i++)
						{
							int fromClsID, fromSubType;
							e2eRule.Get(i, out fromClsID, out fromSubType);
							if (!e2eRuleNodes.ContainsKey(fromClsID))
							{
								e2eRuleNodes.Add(fromClsID, new List<int>());
							}

							e2eRuleNodes[fromClsID].Add(fromSubType);
						}

						checkedResults = new List<RuleError>();
						recordSet.MoveFirst();
						while (!recordSet.IsEOF)
						{
							// GetEdge gives the net edge ID for this feature (held in nodID). An
							// edge that is not in the net cannot be matched, so it is reported as
							// an error.
							int nodID = netCls.GetEdge(e2eRule.FromClsID, Convert.ToInt32(recordSet.CurrentID));
							bool isExist = false;
							if (nodID > 0)
							{
								int fromNodID, toNodID;
								netCls.GetEdgeFromToNod(nodID, out fromNodID, out toNodID);
								// An edge passes if either of its end nodes satisfies the rule.
								// The second node is only checked when the first fails.
								isExist = CheckE2ERuleAtNode(netCls, fromNodID, e2eRule, e2eRuleNodes, nodeCls) ||
								CheckE2ERuleAtNode(netCls, toNodID, e2eRule, e2eRuleNodes, nodeCls);
							}

							if (!isExist)
							{
								RuleError ruleError = new RuleError();
								ruleError.clsIDType = RuleClsIDType.OrigClsID;
								ruleError.ruleID = Convert.ToUInt32(ruleID);
								ruleError.OID = recordSet.CurrentID;
								checkedResults.Add(ruleError);
							}

							recordSet.MoveNext();
						}

						recordSet.Dispose();
					}

					edgeCls.Close();
					nodeCls.Close();
				}
				else if (rule.Type == RuleType.E2NRuleInFD)
				{
					E2NRule e2nRule = rule as E2NRule;
					SFeatureCls edgeCls = new SFeatureCls(db);
					SFeatureCls nodeCls = new SFeatureCls(db);
					bool edgeOpened = edgeCls.Open(e2nRule.EdgeClsID, 0);
					if (!edgeOpened || !nodeCls.Open(e2nRule.NodeClsID, 0))
					{
						if (edgeOpened)
						{
							edgeCls.Close();
						}
						XMessageBox.Information(Plugin.Properties.Resources.String_OpenNetSFClsFailed);
						return null;
					}

					checkedResults = new List<RuleError>();
					// The node-side pass runs only when EdgeMinCard is above -1. It counts, for
					// each node feature, the connected edges of the rule's edge class and subtype.
					if (e2nRule.EdgeMinCard > -1)
					{
						QueryDef queryDef = new QueryDef();
						queryDef.CursorType = SetCursorType.Static;
						if (e2nRule.NodeSubType > 0)
						{
							queryDef.Filter = nodeCls.SubTypeFieldName + " = " + e2nRule.NodeSubType;
						}

						RecordSet recordSet = nodeCls.Select(queryDef);
						if (recordSet != null)
						{
							recordSet.MoveFirst();
							while (!recordSet.IsEOF)
							{
								Net.NetElemGeom netElem = new Net.NetElemGeom();
								netElem.FClsID = e2nRule.NodeClsID;
								netElem.FID = recordSet.CurrentID;
								int nodID = netCls.GetNod(netElem);
								if (nodID > 0)
								{
									List<int> connEdgeIDs = netCls.GetNodeConnEdgeIDs(nodID);
									int edgeNum = 0;
									if (connEdgeIDs != null)
									{
										foreach (int edgeID in connEdgeIDs)
										{
											int tempClsID;
											Int64 fid;
											Int16 subID;
											if (netCls.GetElement(edgeID, Net.ElemType.E, out tempClsID, out fid, out subID))
											{
												if (tempClsID == e2nRule.EdgeClsID)
												{
													int subType = 0;
													Record att = edgeCls.GetAtt(fid);
													if ((att != null) && (edgeCls.SubTypeFieldName != ""))
													{
														// A class without a subtype field, or a missing
														// record, counts as subtype 0, so a rule subtype of
														// 0 matches untyped features.
														subType = Convert.ToInt32(att.get_FldVal(edgeCls.SubTypeFieldName));
													}

													if (subType == e2nRule.EdgeSubType)
													{
														edgeNum++;
													}
												}

												// Counting stops once the maximum is passed, since
												// any larger count fails the same way. For example,
												// with EdgeMaxCard 2 the third matching edge ends
												// the loop with edgeNum 3.
												if (edgeNum > e2nRule.EdgeMaxCard)
												{
													break;
												}
											}
										}
									}

									// The allowed range includes both ends. For example, with min
									// 1 and max 2, counts of 1 or 2 pass, while 0 or 3 are
									// reported. Node errors carry NetClsID as their ID type and
									// the node feature's ID.
									if ((edgeNum > e2nRule.EdgeMaxCard) || (edgeNum < e2nRule.EdgeMinCard))
									{
										RuleError ruleError = new RuleError();
										ruleError.clsIDType = RuleClsIDType.NetClsID;
										ruleError.ruleID = Convert.ToUInt32(ruleID);
										ruleError.OID = recordSet.CurrentID;
										checkedResults.Add(ruleError);
									}
								}

								recordSet.MoveNext();
							}

							recordSet.Dispose();
						}
					}
					// The edge-side pass runs only when NodeMinCard is above -1. It counts how
					// many of an edge's two end nodes (0, 1 or 2) belong to the rule's node class
					// and subtype.
					if (e2nRule.NodeMinCard > -1)
					{
						QueryDef queryDef = new QueryDef();
						queryDef.CursorType = SetCursorType.Static;
						if (e2nRule.EdgeSubType > 0)
						{
							queryDef.Filter = edgeCls.SubTypeFieldName + " = " + e2nRule.EdgeSubType;
						}

						RecordSet recordSet = edgeCls.Select(queryDef);
						if (recordSet != null)
						{
							recordSet.MoveFirst();
							while (!recordSet.IsEOF)
							{
								int nodID = netCls.GetEdge(e2nRule.EdgeClsID, Convert.ToInt32(recordSet.CurrentID));
								if (nodID > 0)
								{
									int fromNodID, toNodID;
									netCls.GetEdgeFromToNod(nodID, out fromNodID, out toNodID);

									int nodeNum = 0;
									// An end ID of 0 or less is treated as no node there and adds
									// nothing to the count.
									if (fromNodID > 0)
									{
										int tempClsID;
										Int64 fid;
										Int16 subID;
										if (netCls.GetElement(fromNodID, Net.ElemType.N, out tempClsID, out fid, out subID) &&
										tempClsID == e2nRule.NodeClsID)
										{
											int subType = 0;
											Record att = nodeCls.GetAtt(fid);
											if ((att != null) && (nodeCls.SubTypeFieldName != ""))
											{
												subType = Convert.ToInt32(att.get_FldVal(nodeCls.SubTypeFieldName));
											}

											if (subType == e2nRule.NodeSubType)
											{
												nodeNum++;
											}
										}
									}

									if (toNodID > 0)
									{
										int tempClsID;
										Int64 fid;
										Int16 subID;
										if (netCls.GetElement(toNodID, Net.ElemType.N, out tempClsID, out fid, out subID) && 
										tempClsID == e2nRule.NodeClsID)
										{
											int subType = 0;
											Record att = nodeCls.GetAtt(fid);
											if ((att != null) && (nodeCls.SubTypeFieldName != ""))
											{
												subType = Convert.ToInt32(att.get_FldVal(nodeCls.SubTypeFieldName));
											}

											if (subType == e2nRule.NodeSubType)
											{
												nodeNum++;
											}
										}
									}

									// For example, with NodeMinCard 2 and NodeMaxCard 2, an edge
									// whose from-node matches but whose to-node does not gives
									// nodeNum 1 and is reported under the edge feature's ID.
									if ((nodeNum > e2nRule.NodeMaxCard) || (nodeNum < e2nRule.NodeMinCard))
									{
										RuleError ruleError = new RuleError();
										ruleError.clsIDType = RuleClsIDType.OrigClsID;
										ruleError.ruleID = Convert.ToUInt32(ruleID);
										ruleError.OID = recordSet.CurrentID;
										checkedResults.Add(ruleError);
									}
								}

								recordSet.MoveNext();
							}

							recordSet.Dispose();
						}
					}
					edgeCls.Close();
					nodeCls.Close();
				}
			}

			return checkedResults;
		}

		/// <summary>
		/// Returns true when the node belongs to a class listed in the rule, has one of that
		/// class's allowed subtypes, and touches at least one edge of the rule's ToClsID with
		/// ToSubType. The node's class is opened and closed here for its subtype. toCls must
		/// already be open, because edge subtypes are read from it.
		/// </summary>
		private bool CheckE2ERuleAtNode(Net.NetCls netCls, Int32 nodeID, E2ERule e2eRule, Dictionary<Int32, List<Int32>> e2eRuleNodes, SFeatureCls toCls)
		{
			bool isExist = false;
			if ((netCls != null) && (nodeID > 0) && (e2eRule != null) && (e2eRuleNodes != null))
			{
				int tempClsID;
				Int64 fid;
				Int16 subID;
				if (netCls.GetElement(nodeID, Net.ElemType.N, out tempClsID, out fid, out subID) && e2eRuleNodes.ContainsKey(tempClsID))
				{
					int subType = 0;
					SFeatureCls nodCls = new SFeatureCls(netCls.GDataBase);
					if (nodCls.Open(tempClsID, 0))
					{
						Record att = nodCls.GetAtt(fid);
						if ((att != null) && (nodCls.SubTypeFieldName != ""))
						{
							subType = Convert.ToInt32(att.get_FldVal(nodCls.SubTypeFieldName));
						}

						nodCls.Close();
					}

					// The node subtype defaults to 0 when its class cannot be opened or has no
					// subtype field, so only rules that allow code 0 accept such nodes.
					if (e2eRuleNodes[tempClsID].Contains(subType))
					{
						List<int> connEdgeIDs = netCls.GetNodeConnEdgeIDs(nodeID);
						if (connEdgeIDs != null)
						{
							int edgeClsID;
							Int64 edgeFid;
							Int16 edgeSubID;
							foreach (int edgeID in connEdgeIDs)
							{
								if (netCls.GetElement(edgeID, Net.ElemType.E, out edgeClsID, out edgeFid, out edgeSubID))
								{
									if (edgeClsID == e2eRule.ToClsID)
									{
										int edgeSubType = 0;
										Record att = toCls.GetAtt(edgeFid);
										if ((att != null) && (toCls.SubTypeFieldName != ""))
										{
											edgeSubType = Convert.ToInt32(att.get_FldVal(toCls.SubTypeFieldName));
										}

										if (edgeSubType == e2eRule.ToSubType)
										{
											isExist = true;
											break;
										}
									}
								}
							}
						}
					}
				}
			}

			return isExist;
		}

		#region 释放
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows
		/// <summary>
		/// Builds the controls. Each grid column's FieldName must match a DataTable column name
		/// added in the constructor, including the single space used for the check column. The
		/// type-specific columns are switched on later by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckRules));
			this.repositoryItemCheckEdit_Check = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Check = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_RuleID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_AttSubType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_AttField = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_AttDomain = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_TopoRuleType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_TopoDestCls = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_RelRCls = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_ConRuleType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_RelOrigCls = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_RelDestCls = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_RelOrigCard = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_RelDestCard = new DevExpress.XtraGrid.Columns.GridColumn();
			this.simpleButton_Start = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.spinEdit_Radius = new DevExpress.XtraEditors.SpinEdit();
			this.panelControl_Tolerance = new DevExpress.XtraEditors.PanelControl();
			this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection();
			this.checkEdit_CheckedAll = new DevExpress.XtraEditors.CheckEdit();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Check)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_Radius.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Tolerance)).BeginInit();
			this.panelControl_Tolerance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_CheckedAll.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// repositoryItemCheckEdit_Check
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit_Check, "repositoryItemCheckEdit_Check");
			this.repositoryItemCheckEdit_Check.Name = "repositoryItemCheckEdit_Check";
			this.repositoryItemCheckEdit_Check.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.repositoryItemCheckEdit_Check.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_Check_CheckedChanged);
			// 
			// gridControl1
			// 
			resources.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Check,
            this.gridColumn_RuleID,
            this.gridColumn_AttSubType,
            this.gridColumn_AttField,
            this.gridColumn_AttDomain,
            this.gridColumn_TopoRuleType,
            this.gridColumn_TopoDestCls,
            this.gridColumn_RelRCls,
            this.gridColumn_ConRuleType,
            this.gridColumn_RelOrigCls,
            this.gridColumn_RelDestCls,
            this.gridColumn_RelOrigCard,
            this.gridColumn_RelDestCard});
			this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsCustomization.AllowColumnMoving = false;
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsSelection.MultiSelect = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowIndicator = false;
			// 
			// gridColumn_Check
			// 
			this.gridColumn_Check.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Check.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumn_Check, "gridColumn_Check");
			this.gridColumn_Check.ColumnEdit = this.repositoryItemCheckEdit_Check;
			this.gridColumn_Check.FieldName = " ";
			this.gridColumn_Check.Name = "gridColumn_Check";
			this.gridColumn_Check.OptionsColumn.AllowMove = false;
			this.gridColumn_Check.OptionsColumn.AllowSize = false;
			this.gridColumn_Check.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_Check.OptionsColumn.FixedWidth = true;
			this.gridColumn_Check.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_RuleID
			// 
			this.gridColumn_RuleID.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_RuleID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumn_RuleID, "gridColumn_RuleID");
			this.gridColumn_RuleID.FieldName = "RuleID";
			this.gridColumn_RuleID.Name = "gridColumn_RuleID";
			this.gridColumn_RuleID.OptionsColumn.AllowEdit = false;
			this.gridColumn_RuleID.OptionsColumn.AllowMove = false;
			this.gridColumn_RuleID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_RuleID.OptionsColumn.ReadOnly = true;
			this.gridColumn_RuleID.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_AttSubType
			// 
			this.gridColumn_AttSubType.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_AttSubType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumn_AttSubType, "gridColumn_AttSubType");
			this.gridColumn_AttSubType.FieldName = "AttSubType";
			this.gridColumn_AttSubType.Name = "gridColumn_AttSubType";
			this.gridColumn_AttSubType.OptionsColumn.AllowEdit = false;
			this.gridColumn_AttSubType.OptionsColumn.AllowMove = false;
			this.gridColumn_AttSubType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_AttSubType.OptionsColumn.ReadOnly = true;
			this.gridColumn_AttSubType.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_AttField
			// 
			this.gridColumn_AttField.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_AttField.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumn_AttField, "gridColumn_AttField");
			this.gridColumn_AttField.FieldName = "AttField";
			this.gridColumn_AttField.Name = "gridColumn_AttField";
			this.gridColumn_AttField.OptionsColumn.AllowEdit = false;
			this.gridColumn_AttField.OptionsColumn.AllowMove = false;
			this.gridColumn_AttField.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_AttField.OptionsColumn.ReadOnly = true;
			this.gridColumn_AttField.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_AttDomain
			// 
			this.gridColumn_AttDomain.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_AttDomain.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumn_AttDomain, "gridColumn_AttDomain");
			this.gridColumn_AttDomain.FieldName = "AttDomain";
			this.gridColumn_AttDomain.Name = "gridColumn_AttDomain";
			this.gridColumn_AttDomain.OptionsColumn.AllowEdit = false;
			this.gridColumn_AttDomain.OptionsColumn.AllowMove = false;
			this.gridColumn_AttDomain.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_AttDomain.OptionsColumn.ReadOnly = true;
			this.gridColumn_AttDomain.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_TopoRuleType
			// 
			this.gridColumn_TopoRuleType.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_TopoRuleType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumn_TopoRuleType, "gridColumn_TopoRuleType");
			this.gridColumn_TopoRuleType.FieldName = "TopoRuleType";
			this.gridColumn_TopoRuleType.Name = "gridColumn_TopoRuleType";
			this.gridColumn_TopoRuleType.OptionsColumn.AllowEdit = false;
			this.gridColumn_TopoRuleType.OptionsColumn.AllowMove = false;
			this.gridColumn_TopoRuleType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_TopoRuleType.OptionsColumn.ReadOnly = true;
			this.gridColumn_TopoRuleType.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_TopoDestCls
			// 
			this.gridColumn_TopoDestCls.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_TopoDestCls.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumn_TopoDestCls, "gridColumn_TopoDestCls");
			this.gridColumn_TopoDestCls.FieldName = "TopoDestCls";
			this.gridColumn_TopoDestCls.Name = "gridColumn_TopoDestCls";
			this.gridColumn_TopoDestCls.OptionsColumn.AllowEdit = false;
			this.gridColumn_TopoDestCls.OptionsColumn.AllowMove = false;
			this.gridColumn_TopoDestCls.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_TopoDestCls.OptionsColumn.ReadOnly = true;
			this.gridColumn_TopoDestCls.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_RelRCls
			// 
			this.gridColumn_RelRCls.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_RelRCls.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumn_RelRCls, "gridColumn_RelRCls");
			this.gridColumn_RelRCls.FieldName = "RelRCls";
			this.gridColumn_RelRCls.Name = "gridColumn_RelRCls";
			this.gridColumn_RelRCls.OptionsColumn.AllowEdit = false;
			this.gridColumn_RelRCls.OptionsColumn.AllowMove = false;
			this.gridColumn_RelRCls.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_RelRCls.OptionsColumn.ReadOnly = true;
			this.gridColumn_RelRCls.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_ConRuleType
			// 
			this.gridColumn_ConRuleType.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_ConRuleType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumn_ConRuleType, "gridColumn_ConRuleType");
			this.gridColumn_ConRuleType.FieldName = "ConRuleType";
			this.gridColumn_ConRuleType.Name = "gridColumn_ConRuleType";
			this.gridColumn_ConRuleType.OptionsColumn.AllowEdit = false;
			this.gridColumn_ConRuleType.OptionsColumn.AllowMove = false;
			this.gridColumn_ConRuleType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_ConRuleType.OptionsColumn.ReadOnly = true;
			this.gridColumn_ConRuleType.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_RelOrigCls
			// 
			resources.ApplyResources(this.gridColumn_RelOrigCls, "gridColumn_RelOrigCls");
			this.gridColumn_RelOrigCls.FieldName = "OrigCls";
			this.gridColumn_RelOrigCls.Name = "gridColumn_RelOrigCls";
			this.gridColumn_RelOrigCls.OptionsColumn.AllowEdit = false;
			this.gridColumn_RelOrigCls.OptionsColumn.AllowMove = false;
			this.gridColumn_RelOrigCls.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_RelOrigCls.OptionsColumn.ReadOnly = true;
			this.gridColumn_RelOrigCls.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_RelDestCls
			// 
			resources.ApplyResources(this.gridColumn_RelDestCls, "gridColumn_RelDestCls");
			this.gridColumn_RelDestCls.FieldName = "DestCls";
			this.gridColumn_RelDestCls.Name = "gridColumn_RelDestCls";
			this.gridColumn_RelDestCls.OptionsColumn.AllowEdit = false;
			this.gridColumn_RelDestCls.OptionsColumn.AllowMove = false;
			this.gridColumn_RelDestCls.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_RelDestCls.OptionsColumn.ReadOnly = true;
			this.gridColumn_RelDestCls.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_RelOrigCard
			// 
			resources.ApplyResources(this.gridColumn_RelOrigCard, "gridColumn_RelOrigCard");
			this.gridColumn_RelOrigCard.FieldName = "OrigCard";
			this.gridColumn_RelOrigCard.Name = "gridColumn_RelOrigCard";
			this.gridColumn_RelOrigCard.OptionsColumn.AllowEdit = false;
			this.gridColumn_RelOrigCard.OptionsColumn.AllowMove = false;
			this.gridColumn_RelOrigCard.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_RelOrigCard.OptionsColumn.ReadOnly = true;
			this.gridColumn_RelOrigCard.OptionsFilter.AllowFilter = false;
			// 
			// gridColumn_RelDestCard
			// 
			resources.ApplyResources(this.gridColumn_RelDestCard, "gridColumn_RelDestCard");
			this.gridColumn_RelDestCard.FieldName = "DestCard";
			this.gridColumn_RelDestCard.Name = "gridColumn_RelDestCard";
			this.gridColumn_RelDestCard.OptionsColumn.AllowEdit = false;
			this.gridColumn_RelDestCard.OptionsColumn.AllowMove = false;
			this.gridColumn_RelDestCard.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_RelDestCard.OptionsColumn.ReadOnly = true;
			this.gridColumn_RelDestCard.OptionsFilter.AllowFilter = false;
			// 
			// simpleButton_Start
			// 
			resources.ApplyResources(this.simpleButton_Start, "simpleButton_Start");
			this.simpleButton_Start.Name = "simpleButton_Start";
			this.simpleButton_Start.Click += new System.EventHandler(this.simpleButton_Start_Click);
			// 
			// simpleButton_Cancel
			// 
			resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
			this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButton_Cancel.Name = "simpleButton_Cancel";
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// spinEdit_Radius
			// 
			resources.ApplyResources(this.spinEdit_Radius, "spinEdit_Radius");
			this.spinEdit_Radius.EnterMoveNextControl = true;
			this.spinEdit_Radius.Name = "spinEdit_Radius";
			this.spinEdit_Radius.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_Radius.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.spinEdit_Radius.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.spinEdit_Radius_KeyPress);
			// 
			// panelControl_Tolerance
			// 
			this.panelControl_Tolerance.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_Tolerance.Controls.Add(this.spinEdit_Radius);
			this.panelControl_Tolerance.Controls.Add(this.labelControl2);
			resources.ApplyResources(this.panelControl_Tolerance, "panelControl_Tolerance");
			this.panelControl_Tolerance.Name = "panelControl_Tolerance";
			// 
			// imageComboBoxEdit1
			// 
			resources.ApplyResources(this.imageComboBoxEdit1, "imageComboBoxEdit1");
			this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
			this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit1.Properties.Buttons"))))});
			this.imageComboBoxEdit1.Properties.SmallImages = this.imageCollection1;
			this.imageComboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit1_SelectedIndexChanged);
			// 
			// imageCollection1
			// 
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			// 
			// checkEdit_CheckedAll
			// 
			resources.ApplyResources(this.checkEdit_CheckedAll, "checkEdit_CheckedAll");
			this.checkEdit_CheckedAll.Name = "checkEdit_CheckedAll";
			this.checkEdit_CheckedAll.Properties.AllowFocused = false;
			this.checkEdit_CheckedAll.Properties.Caption = resources.GetString("checkEdit_CheckedAll.Properties.Caption");
			this.checkEdit_CheckedAll.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedAll_CheckedChanged);
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.checkEdit_CheckedAll);
			this.panelControl1.Controls.Add(this.gridControl1);
			this.panelControl1.Controls.Add(this.panelControl_Tolerance);
			this.panelControl1.Name = "panelControl1";
			// 
			// CheckRules
			// 
			this.AcceptButton = this.simpleButton_Start;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButton_Cancel;
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.imageComboBoxEdit1);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.simpleButton_Cancel);
			this.Controls.Add(this.simpleButton_Start);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckRules";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Check)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_Radius.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Tolerance)).EndInit();
			this.panelControl_Tolerance.ResumeLayout(false);
			this.panelControl_Tolerance.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_CheckedAll.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Host application, used to reach the active map and the plugin dock windows. When it is
		/// null the layer list stays empty and DisplayCheckedResult does nothing.
		/// </summary>
		private IApplication app;
		private RuleType ruleType;
		private DataTable dataTable;
		/// <summary>
		/// Progress window shown while the worker runs. It is created on each Start and closed by
		/// CloseTimeCallBack.
		/// </summary>
		private MarqueeProgress marqueeProgress;
		/// <summary>
		/// Last worker thread started. It is kept only so a new Start is ignored while this one is
		/// alive.
		/// </summary>
		private System.Threading.Thread checkThread;
		/// <summary>
		/// Gap polygons per rule ID, filled only by topology checks that return polygons.
		/// </summary>
		private Dictionary<int, GeoPolygons> checkedResultsEx;
		/// <summary>
		/// Errors per rule ID from the last run. Only rules with at least one error get a key.
		/// </summary>
		private Dictionary<int, List<RuleError>> checkedResults;

		private System.ComponentModel.IContainer components = null; // 创建 设计器必需的。
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Start;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SpinEdit spinEdit_Radius;
		private DevExpress.XtraEditors.PanelControl panelControl_Tolerance;
		private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Check;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RuleID;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AttSubType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AttField;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AttDomain;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TopoRuleType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TopoDestCls;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RelRCls;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ConRuleType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RelOrigCls;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RelDestCls;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RelOrigCard;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RelDestCard;
		private DevExpress.XtraEditors.CheckEdit checkEdit_CheckedAll;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Check;
		private DevExpress.XtraEditors.PanelControl panelControl1;
	}
}
