/*
 * Implements an interactive scene tool that takes two picked surface models and passes them to
 * GeoMode.SpitSurfaceDotWithExpendFault, which fills two dot sets. Each dot set is then written
 * into a newly created point feature class at a URL chosen in a dialog. The constructor hooks
 * pick, double-click and tree-visibility handlers and activates the tool, and Stop unhooks them
 * and releases the pick tool. Each successful pick flows from PickTool_Picked to
 * Func_Combine_Surfs, which keeps the first surface highlighted in SelList and, on a second,
 * different surface, calls SpitSurfaceDots. GetGeoAnySurface resolves the selected entries to
 * geometries, and AddFields builds the attribute schema shared by both output classes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.G3DMapping;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.Edit3D.History;
using RalteTec.GeoObjects.Att;
using RalteTec.Edit3DTools;
using RalteTec.G3DAnalysis;
using RalteTec.G3DMapping.Com;
using RalteTec.GeoObjects.Geometry;


#region 断层分离面工具类
namespace RalteTec.G3DEditTools.Plugin
{
	public class CSpitSurfaceDotsWhihFaultCls : BasTool
	{
		private IApplication App;
		private SceneControl Ctrl;
		/// <summary>
		/// Status-bar item found by the OperateStatic type name; when it is missing, every caption
		/// update is skipped.
		/// </summary>
		private IStatic OperStatic = null;
		private PickTool PickTool;
		private MouseEventHandler MouseDoubleEvent = null;
		/// <summary>
		/// Between picks this holds only the first chosen surface; it briefly grows to two entries
		/// during a split and is then cleared.
		/// </summary>
		private List<ModelInfo> SelList;//选中ModelInfo链表
		private RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent;

		public CSpitSurfaceDotsWhihFaultCls(IApplication hook)
		{
			App = hook;
			Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;

			if (Ctrl != null)
			{
				PickTool = new PickTool(Ctrl);
				PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);

				MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
				Ctrl.MouseDoubleClick += MouseDoubleEvent;

				// Makes this object the control's active tool before the pick tool and base tool
				// are started.
				Ctrl.SetActiveTool(this);
				Start();
				LayerVisiableEvent = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
				RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
			}

			// The list is created even when no scene control was found, but no handlers are hooked
			// in that case.
			SelList = new List<ModelInfo>();
			App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
			if (OperStatic != null)
			{
				App.PluginContainer.SetStaticCaption(OperStatic, "用断层分离面");
			}

		}
		public void PickTool_Picked(object sender, Pick3DEventArgs e)
		{
			// 如果选择成功
			if (e.IsSuccess)
				Func_Combine_Surfs(e.Sel3DSet);
		}

		/// <summary>
		/// Double-clicks are routed through OnMouseDbClick, which feeds them to the pick tool as a
		/// mouse-up.
		/// </summary>
		private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			OnMouseDbClick(sender, e);
		}

		public void TreeControl_Visiable(List<RalteTec.Geologic.Map.GMLayer> layers)
		{
			List<GeomType> tmpgeomtypes = new List<GeomType>();
			tmpgeomtypes.Add(GeomType.GeomTypeSurface);
			// When layer visibility changes, ToolAPI reapplies the highlight for the entries in
			// SelList, restricted to surface layers.
			ToolAPI.TreeControlVisiable(layers, this.Ctrl, SelList, tmpgeomtypes, RalteTec.Scene3D.CustomDisplayType.CustomDisplayType_Highlight, 0, false, null);
			tmpgeomtypes = null;
		}

		#region 工具基本函数
		public override void Start()
		{
			PickTool.Start();
			base.Start();
		}

		/// <summary>
		/// Handlers are unhooked and the highlight stopped before the pick tool is stopped and
		/// disposed; afterwards PickTool and SelList are null.
		/// </summary>
		public override void Stop()
		{
			if (OperStatic != null)
			{
				App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
			}
			if (MouseDoubleEvent != null)
			{
				Ctrl.MouseDoubleClick -= MouseDoubleEvent;
				MouseDoubleEvent = null;
			}
			if (LayerVisiableEvent != null)
			{
				RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
				LayerVisiableEvent = null;
			}
			Ctrl.StopCustomDisplay();
			PickTool.Stop();
			base.Stop();
			SelList.Clear();
			SelList = null;
			PickTool.Dispose();
			PickTool = null;
		}

		public override int OnMouseUp(object sender, MouseEventArgs e)
		{
			// After Stop has nulled the pick tool, mouse-ups are swallowed with 0 instead of
			// reaching the base tool.
			if (PickTool == null)
				return 0;

			return base.OnMouseUp(sender, e);

		}
		public override int OnMouseDown(object sender, MouseEventArgs e)
		{
			// Mouse-down is ignored; picking is driven by mouse-up and double-click.
			return 0;
		}

		public override int OnKeyDown(object sender, KeyEventArgs e)
		{
			// Every key-down returns 1 without reaching the base tool.
			return 1;
		}

		public override int OnKeyUp(object sender, KeyEventArgs e)
		{

			// Escape clears the control's active tool and returns 0 without calling the base
			// handler.
			if (e.KeyCode == Keys.Escape)
			{
				Ctrl.SetActiveTool(null);
				return 0;
			}

			return base.OnKeyUp(sender, e);
		}

		public override int OnMouseMove(object sender, MouseEventArgs e)
		{
			// The cursor is reset to the default arrow on every mouse move.
			Ctrl.Cursor = Cursors.Default;
			return base.OnMouseMove(sender, e);
		}

		public override int OnMouseDbClick(object sender, MouseEventArgs e)
		{
			PickTool.OnMouseUp(sender, e);
			return base.OnMouseDbClick(sender, e);
		}
		#endregion


		#region 分离函数
		/// <summary>
		/// Example trace: picking surface A gives SelList = [A] and highlights A. Picking A again
		/// removes the highlight and clears the list, which acts as a deselect. Picking B instead
		/// removes A's highlight, makes the list [A, B], runs SpitSurfaceDots, and then clears the
		/// list so the next pick starts over.
		/// </summary>
		public void Func_Combine_Surfs(RalteTec.Scene3D.Result3DSet set)
		{
			//找出满足条件的面层
			int i = 0;
			int ValidSetOrder = -1;
			ModelInfo TmpInfo = null;
			SFeatureCls TmpSFCls = null;

			// Only the first hit whose model is valid and whose layer data is a surface
			// SFeatureCls is used; later hits in the same pick are ignored.
			for (i = 0; i < set.Num; i++)
			{
				TmpInfo = set[i].Info;
				if (!ToolAPI.IsValidModel(TmpInfo))
					continue;
				TmpSFCls = (Ctrl.GetScene(TmpInfo.SddEntity).GetLayerEx((int)TmpInfo.LayerIndex).GetData() as SFeatureCls);
				if (TmpSFCls == null)
					continue;
				if (TmpSFCls.GeomType == GeomType.GeomTypeSurface)
				{
					ValidSetOrder = i;
					break;
				}

			}

			// TmpInfo holds the matching entry only because the loop breaks on it; with no match
			// the pick changes nothing.
			if (ValidSetOrder < 0)
				return;
			if (SelList.Count < 1)
			{
				SelList.Add(TmpInfo);
				Ctrl.StartCustomDisplay(Ctrl.GetScene(SelList[0].SddEntity),
							   SelList[0].LayerIndex, new UInt32[] { SelList[0].ModelID }, CustomDisplayType.CustomDisplayType_Highlight);
			}
			else
			{
				// Sameness is tested before the first surface's highlight is removed; the
				// highlight is removed in both branches.
				bool sameflag = ToolAPI.SameModel(TmpInfo, SelList[0]);
				Ctrl.StopCustomDisplay(Ctrl.GetScene(SelList[0].SddEntity),
					SelList[0].LayerIndex, new UInt32[] { SelList[0].ModelID });
				if (sameflag)
					SelList.Clear();
				else
				{
					SelList.Add(TmpInfo);
					SpitSurfaceDots();
				}
				// The list is emptied in every case, so a split never reuses an old selection.
				SelList.Clear();
			}
		}
		public void SpitSurfaceDots()
		{
			if (SelList.Count < 2)
				return;
			//得到选择的模型链表对应的几何体信息链表
			List<GeoAnySurface> tmpsurfs = new List<GeoAnySurface>();
			// The return value is always 1; the count check is what matters. A selected model
			// whose layer is not an SFeatureCls, or whose geometry is not a GeoAnySurface, leaves
			// fewer than two surfaces, and the method stops.
			GetGeoAnySurface(ref tmpsurfs);
			if (tmpsurfs.Count != 2)
				return;
			int temres = 0;
			GeoAnySurface tmpsur = new GeoAnySurface();
			//运算
			Dots3D tmpdots1 = new Dots3D();
			Dots3D tmpdots2 = new Dots3D();
			string tmpGeoID = "";
			string tmpErrInfo = "";
			// The two result classes are chosen before the split; cancelling leaves without one.
			面上删点.SpitDots dlg = new 面上删点.SpitDots();
			DialogResult res = dlg.ShowDialog();
			// URL0 names the destination for the first dot set and URL1 the destination for the
			// second; both are read before the dialog is disposed.
			tmpGeoID = dlg.URL0;
			tmpErrInfo = dlg.URL1;
			dlg.Dispose();
			if (res != DialogResult.OK)
				return;

			RalteTec.PlugUtility.XProgress.WaitDialog prowp = null;
			prowp = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
			// Every exit path after this point closes the wait dialog before returning.
			RalteTec.PlugUtility.XProgress.SetProgress(prowp, "分离点", "分离中....", new decimal(1), 2, false);
			// A result below 1 counts as failure, and nothing is written to any database.
			temres = RalteTec.Geologic.Model.TraitModel.GeoMode.SpitSurfaceDotWithExpendFault(tmpsurfs[0], tmpsurfs[1], ref tmpdots1, ref tmpdots2);
			if (temres < 1)
			{
				if (prowp != null)
				{
					prowp.close();
					prowp = null;
				}
				return;
			}
			// ComFunClass splits the chosen URL into a database path, a dataset name and a class
			// name.
			string strGdbPath = ComFunClass.GetGDBPath(tmpGeoID);
			DataBase db = DataBase.OpenByURL(strGdbPath);
			if (db == null)
			{
				if (prowp != null)
				{
					prowp.close();
					prowp = null;
				}
				return;
			}
			string dsname = ComFunClass.GetDSName(tmpGeoID);
			int dsid = ComFunClass.GetDSID(db, dsname);
			string name = ComFunClass.GetName(tmpGeoID);
			// The same Fields instance defines the schema of both output classes.
			Fields fields = new Fields();
			AddFields(ref fields);
			SFeatureCls fcls = new SFeatureCls(db);
			// A return above 0 means the point class was created; if creation fails, the second
			// class is never attempted.
			if (fcls.Create(name, GeomType.GeomTypePoint, dsid, 0, fields) > 0)
			{

				// Each dot becomes its own feature with a single point, and only the Z attribute
				// is set from the dot's height.
				for (int i = 0; i < tmpdots1.Count; i++)
				{
					GeoPoints pts = new GeoPoints();
					RalteTec.GeoObjects.Att.Record p = new RalteTec.GeoObjects.Att.Record();
					p.Fields = fields;
					RalteTec.GeoObjects.Geometry.Dot3D d1 = tmpdots1.GetItem(i);
					p.SetValue(@"Z", d1.Z);
					pts.Append(d1);
					fcls.Append(pts, p, null);
					p.Dispose();
					p = null;
					pts.Dispose();
					pts = null;
				}
				// The first class and its database are closed before the second URL is opened, so
				// only one database is open at a time.
				fcls.Close();
				fcls.Dispose();
				fcls = null;
				db.Close();
				db.Dispose();
				db = null;

				strGdbPath = ComFunClass.GetGDBPath(tmpErrInfo);
				db = DataBase.OpenByURL(strGdbPath);
				if (db == null)
				{
					if (prowp != null)
					{
						prowp.close();
						prowp = null;
					}
					return;
				}
				dsname = ComFunClass.GetDSName(tmpErrInfo);
				dsid = ComFunClass.GetDSID(db, dsname);
				name = ComFunClass.GetName(tmpErrInfo);
				SFeatureCls fcls2 = new SFeatureCls(db);
				// Dots from the second set go to the class named by URL1, using the same per-dot
				// steps.
				if (fcls2.Create(name, GeomType.GeomTypePoint, dsid, 0, fields) > 0)
				{
					for (int i = 0; i < tmpdots2.Count; i++)
					{
						GeoPoints pts = new GeoPoints();
						RalteTec.GeoObjects.Att.Record p = new RalteTec.GeoObjects.Att.Record();
						p.Fields = fields;
						RalteTec.GeoObjects.Geometry.Dot3D d1 = tmpdots2.GetItem(i);
						p.SetValue(@"Z", d1.Z);
						pts.Append(d1);
						fcls2.Append(pts, p, null);
						p.Dispose();
						p = null;
						pts.Dispose();
						pts = null;
					}
					fcls2.Close();
					fcls2.Dispose();
					fcls2 = null;
					db.Close();
					db.Dispose();
					db = null;
					if (prowp != null)
					{
						prowp.close();
						prowp = null;
					}
				}
				else
				{
					// On a failed create the class object is only disposed, while the database is
					// still closed.
					fcls2.Dispose();
					db.Close();
					db.Dispose();
					db = null;
					if (prowp != null)
					{
						prowp.close();
						prowp = null;
					}
				}
			}
			else
			{
				fcls.Dispose();
				db.Close();
				db.Dispose();
				db = null;
				if (prowp != null)
				{
					prowp.close();
					prowp = null;
				}
			}
		}
		/// <summary>
		/// Builds three fields: mpArea and Z as floats 15 wide with 6 decimals, and mpLayer as a
		/// 10-character field. The ref parameter is replaced with a new Fields, so the instance the
		/// caller passed in is discarded.
		/// </summary>
		private void AddFields(ref Fields flds)
		{
			Field fd0 = new Field();
			Field fd1 = new Field();
			Field fd2 = new Field();
			fd0.FieldName = "mpArea";
			fd0.FieldType = FieldType.FieldTypeFlt;
			fd0.MskLength = 15;
			fd0.Editable = 1;
			fd0.PointLength = 6;
			fd0.PtcPosition = -1;
			fd1.FieldName = "Z";
			fd1.FieldType = FieldType.FieldTypeFlt;
			fd1.Editable = 1;
			fd1.MskLength = 15;
			fd1.PointLength = 6;
			fd1.PtcPosition = -1;
			fd2.FieldName = "mpLayer";
			fd2.FieldType = FieldType.FieldTypeChar;
			fd2.Editable = 1;
			fd2.MskLength = 10;
			fd2.PtcPosition = -1;

			flds = new Fields();
			flds.AppendField(fd0);
			flds.AppendField(fd1);
			flds.AppendField(fd2);
		}
		/// <summary>
		/// Appends to the caller's list instead of replacing it, skipping entries that have no
		/// layer class, no geometry or a non-surface geometry.
		/// </summary>
		public int GetGeoAnySurface(ref List<GeoAnySurface> suflist)
		{
			ModelInfo info = null;
			SFeatureCls tempcls = null;
			for (int i = 0; i < SelList.Count; i++)
			{
				info = SelList[i];
				tempcls = (Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex).GetData() as SFeatureCls);
				if (tempcls == null)
					continue;
				RalteTec.GeoObjects.Geometry.IGeometry tempgeo = tempcls.GetGeometry((long)info.ModelID);
				if (tempgeo == null)
					continue;
				if (tempgeo is RalteTec.GeoObjects.Geometry3D.GeoAnySurface)
					suflist.Add(tempgeo as RalteTec.GeoObjects.Geometry3D.GeoAnySurface);
			}
			return 1;
		}
		#endregion
	}
}
#endregion
