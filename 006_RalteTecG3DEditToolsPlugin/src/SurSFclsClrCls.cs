/*
 * Implements a scene tool that recolours every feature of the active 3D surface or entity class
 * from a colour table edited in LutEditForm. SurSFclsClr validates the active layer, remembers its
 * class in SFcls and opens the form modelessly. Each ClrLayerEvent from the form then runs
 * SurLayerClrParam_Event, which rewrites the colours of all features inside one history
 * transaction and refreshes the model. Stop closes the form if it is still open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.Edit3D.History;
using RalteTec.GeoObjects.Att;
using RalteTec.Edit3DTools;
using RalteTec.G3DMapping.Com;
using RalteTec.G3DAnalysis;
using RalteTec.G3DMapping;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap;

public class SurSFclsClrCls : BasTool
{
	private IApplication App = null;
	private SceneControl Ctrl = null;
	private SFeatureCls SFcls = null;
	
	private IStatic OperStatic = null;
	private RalteTec.G3DEditTools.Plugin.LutEditForm SurLayClrDlg = null;//设置表设色窗体
	
	public SurSFclsClrCls(IApplication hook)
	{
		App = hook;
		Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
		if (Ctrl != null)
		{
			// The constructor only activates the tool; the colour form opens when SurSFclsClr is
			// called.
			Ctrl.SetActiveTool(this);
			Start();
		}

		App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
		if (OperStatic != null)
		{
			App.PluginContainer.SetStaticCaption(OperStatic, "类分层设色");
		}
		SurLayClrDlg = null;
		SFcls = null;
	}

	~SurSFclsClrCls()
	{
		if (SurLayClrDlg != null)
		{
			SurLayClrDlg.Dispose();
			SurLayClrDlg = null;
		}
		SFcls = null;
	}

	public override void Start()
	{
		base.Start();
	}

	public override void Stop()
	{
		if (OperStatic != null)
		{
			App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
		}

		if (SurLayClrDlg != null)
		{
			SurLayClrDlg.Close();
			SurLayClrDlg = null;
		}
		base.Stop();
	}

	public override int OnKeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
		{
			Ctrl.SetActiveTool(null);
			return 0;
		}

		return base.OnKeyUp(sender, e);
	}

	public void SurSFclsClr()
	{
		// Each failed check shows its own message and leaves any open form and SFcls unchanged.
		GMSimpleLayer layer = GMRunTime.GetActiveLayer(App);
		if (layer == null)
		{
			MessageBox.Show("请将三维面或体图层设置为当前编辑！", @"提示");
			return;
		}

		if (layer.m_g3dLayer == null)
		{
			MessageBox.Show("当前编辑图层不是三维面或体数据，请重新设置！", @"提示");
			return;
		}
		
		var cls = layer.m_g3dLayer.GetData() as SFeatureCls;
		if (cls == null)
		{
			MessageBox.Show("当前编辑图层未加载数据，请加载数据！", @"提示");
			return;
		}

		// Only surface and entity classes are accepted; other geometry types are rejected.
		if (cls.GeomType != GeomType.GeomTypeSurface && cls.GeomType != GeomType.GeomTypeEntity)
		{
			MessageBox.Show("当前编辑图层不是三维面或体数据，请重新设置！", @"提示");
			return;
		}

		// An earlier form is closed so that only one colour form exists at a time.
		if (SurLayClrDlg != null)
		{
			SurLayClrDlg.Close();
			SurLayClrDlg = null;
		}
		
		SFcls = cls;
		
		SurLayClrDlg = new RalteTec.G3DEditTools.Plugin.LutEditForm(App, cls, 0, 0, 0);//设置表编辑窗体
		SurLayClrDlg.StartPosition = FormStartPosition.Manual;
		SurLayClrDlg.Location = new Point(0, 0);
		// Closing the form nulls the field, so Stop or a later call won't close it twice.
		SurLayClrDlg.FormClosing += dlg_FormClosed;
		SurLayClrDlg.ClrLayerEvent += SurLayerClrParam_Event;
		// The form is shown modelessly, owned by the main window, so the scene stays usable while
		// colours are edited.
		SurLayClrDlg.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));//打开设置表编辑窗体
	}

	private void SurLayerClrParam_Event(List<ClrTblInfo> clrData)
	{
		if (SFcls == null)
			return;

		RecordSet resultSet = SFcls.SelectAllFeature();
		if (resultSet == null || resultSet.Count < 1)
			return;

		bool flag = false;
		GeoAnySurface surface = null;
		GeoAnyEntity entity = null;
		EntityInfo entityInfo = null;
		SurfaceInfo surfaceInfo = null;

		// The info object passed to Update matches the class type, and its FillColor is set to 0.
		if (SFcls.GeomType == GeomType.GeomTypeSurface)
		{
			surfaceInfo = new SurfaceInfo();
			surfaceInfo.FillColor = 0;
		}
		else
		{
			entityInfo = new EntityInfo();
			entityInfo.FillColor = 0;
		}
		// All features are recorded into one history step, so a single undo reverts the whole
		// recolouring.
		HistorySingle.Initialize(Ctrl);
		HistorySingle.Start(ToString());

		resultSet.MoveFirst();
		do
		{
			if (resultSet.IsEOF)
				break;
			// Inside do-while, continue jumps to MoveNext, so features without geometry are
			// skipped, not re-read.
			if (resultSet.Geometry == null)
				continue;
			// Set once any feature is processed; it decides whether the model is refreshed at the
			// end.
			flag = true;
			HistorySingle.AppendOperData(SFcls, resultSet.CurrentID, OperationType.OperationTypeModify);//添加历史
			if (resultSet.Geometry is GeoAnySurface)
			{
				surface = resultSet.Geometry as GeoAnySurface;
				SurfTexApp.SetAnySurfaceClr(ref surface, clrData);
				SFcls.Update(resultSet.CurrentID, surface, null, surfaceInfo);
			}
			else
			{
				// Any geometry that is not a GeoAnySurface is treated as a GeoAnyEntity, and each
				// of its surfaces is recoloured before the entity is written back.
				entity = resultSet.Geometry as GeoAnyEntity;
				for (int i = 0; i < entity.GetSurfaceNum(); i++)
				{
					surface = entity.GetSurface(i);
					SurfTexApp.SetAnySurfaceClr(ref surface, clrData);
				}
				SFcls.Update(resultSet.CurrentID, entity, null, entityInfo);
			}
		} while (resultSet.MoveNext());

		HistorySingle.End();
		if (entityInfo != null)
		{
			entityInfo.Dispose();
			entityInfo = null;
		}
		if (surfaceInfo != null)
		{
			surfaceInfo.Dispose();
			surfaceInfo = null;
		}

		if (flag)
		{
			// The scene model is reloaded only if at least one feature was updated.
			GMRunTime.UpdateModel(App, SFcls.URL);
		}
	}

	private void dlg_FormClosed(object sender, FormClosingEventArgs e)
	{
		SurLayClrDlg = null;
	}
}
