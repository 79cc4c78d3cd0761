/*
 * Lets the user pick one model feature in the 3D scene and rotate it, either by dragging a
 * rotation handle or by typing values into a dialog. A left double-click triggers a pick.
 * pickTool_Picked then opens the feature class behind the picked layer, loads the geometry, places
 * the handle and a marker at the picked point, and records an undo step. Pressing on the handle
 * chooses an axis. OnMouseMove turns pointer travel into an angle and hands it to Update, which
 * rotates the geometry about the picked point, writes it back and refreshes the scene. Layer-tree
 * events, project open and close, undo/redo, Tab and a right double-click reset the selection, and
 * Stop detaches every handler and releases the helpers.
 */
using System;
using System.Collections.Generic;
using RalteTec.Scene3D;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Map;
using RalteTec.GeoMap;
using System.Drawing;
using Color = System.Drawing.Color;
using RalteTec.Edit3DTools; 
using RalteTec.PlugUtility; 

namespace RalteTec.Edit3DTools
{
  /// <summary>
  /// The constructor makes this instance the scene control's active tool, and the overridden mouse
  /// and key handlers below share the editing state held in the fields.
  /// </summary>
  public class G3DEditRound:BasTool
  {
      /// <summary>
      /// Host application; when it is null the constructor returns before wiring anything, so the
      /// tool stays inert.
      /// </summary>
      RalteTec.PluginEngine.IApplication App = null;
      private RalteTec.Scene3D.SceneControl control = null;
      /// <summary>
      /// Selection helper whose Picked event drives pickTool_Picked; a pick happens only when
      /// OnMouseDbClick forwards a left double-click to it.
      /// </summary>
      private PickTool pickTool = null;

      /// <summary>
      /// Rotation handle; it is disposed and recreated whenever a different object is picked or the
      /// state is reset, so a new handle never keeps the old position.
      /// </summary>
      private G3DEditRoundTool roundTool = null;
      /// <summary>
      /// Feature class opened from the picked layer's URL and owned by this tool. It is closed and
      /// disposed on repick, reset and Stop, and its URL is matched against layer-tree events.
      /// </summary>
      private SFeatureCls editsfcls=null;
      private G3DLayer editLayer = null;
      /// <summary>
      /// Identity (layer index, model ID, scene entity) of the object being rotated.
      /// </summary>
      private ModelInfo mdinfo = null;
      /// <summary>
      /// Identity of the previous accepted pick, used to tell a repeat pick of the same object from
      /// a new one; ReSetState sets its three parts to zero.
      /// </summary>
      private ModelInfo LastInfo = null;
      private Scene editScene = null;
      /// <summary>
      /// Per-axis scale of the model layer. nowDot is held in scaled scene coordinates, and Update
      /// divides by this to get back to data coordinates; it starts at (1,1,1) and keeps its last
      /// value for layers that are not ModelLayer.
      /// </summary>
      private Dot3D scale = null;

      /// <summary>
      /// Current geometry for each supported type; only the one matching editType is used, and
      /// Update replaces it with the rotated result after every step.
      /// </summary>
      private GeoAnySurface editSurface = null;
      private GeoAnyEntity editAntEntity = null;
      private GeoVarLine editVarline = null;
      /// <summary>
      /// Rotation centre in scene coordinates (the pick's local position times scale); it also
      /// anchors the marker and the angle labels.
      /// </summary>
      private Dot3D nowDot = null;
      /// <summary>
      /// Geometry type of the opened feature class; only any-surface, any-entity and line are
      /// accepted.
      /// </summary>
      private GeomType editType = GeomType.eGTUnknown;
      /// <summary>
      /// True once an object is held. It gates all handle interaction and makes pickTool_Picked
      /// ignore further picks until a double-click or reset clears it.
      /// </summary>
      private bool hasSurface = false;

      private Dot3D lastDot = null;
      /// <summary>
      /// Screen point of the last processed drag step; the pixel distance from it becomes the next
      /// angle increment.
      /// </summary>
      private Dot lastDot2d = null;
      /// <summary>
      /// Axis reported by the handle on mouse down: -1 for none, 0 for X, 1 for Y, 2 for Z.
      /// dlg_OnOK also overwrites it with the dialog's axis.
      /// </summary>
      private int moveType = -1;
      /// <summary>
      /// True from a mouse down that hit the handle until the next mouse up.
      /// </summary>
      private bool lbtnDown = false;


      private Label3DManager label3DMgr = null;
      /// <summary>
      /// Opaque green packed as an ARGB uint for the 3D labels.
      /// </summary>
      private uint colValue = 0;

      /// <summary>
      /// Status-bar panels for the operation caption and the coordinates; either may be null if the
      /// host has not registered it, and then its captions are skipped.
      /// </summary>
      private RalteTec.PluginEngine.IStatic operateStatic = null;
      private RalteTec.PluginEngine.IStatic xyzStatic = null;
      /// <summary>
      /// Angle accumulated over the current drag, shown in the label. It is reset on mouse down,
      /// undo/redo and reset, and the modulo keeps it inside (-360, 360).
      /// </summary>
      private double Ang = 0.0;


      /// <summary>
      /// Draws the marker at nowDot; after a repick or reset it is null until pickTool_Picked
      /// creates it again.
      /// </summary>
      private G3DDrawLineCls drawObj = null;
      /// <summary>
      /// Marker size; SetVisible(true) redraws the marker at twice this value.
      /// </summary>
      private int pntSize=12;
       /// <summary>
       /// Modeless dialog opened with the E key.
       /// </summary>
       private RoundMode RoundDlg = null;
       /// <summary>
       /// Kept so RemoveEvent can detach the same delegate instance it attached.
       /// </summary>
       private System.Windows.Forms.MouseEventHandler dbMouseHand=null;

       //树控件
       private XtraEditTreeControl.ICommandUnvisiableHandle TreeHand = null;
       /// <summary>
       /// These handler fields are kept only so RemoveEvent can detach them and null them.
       /// </summary>
       private XtraEditTreeControl.ICommandVisiableHandle TreeHandVisible = null;
       private XtraEditTreeControl.IDeleteLayerHandle TreeDelHand = null;
       private XtraEditTreeControl.ICommandScaleHandle treeScaleHand=null;
       //打开gmp事件
       RalteTec.G3DMappingBase.EventContents.GMPOpenedHandle GMPOpen = null;
       //关闭gmp事件
       RalteTec.G3DMappingBase.EventContents.GMPClosedHandle GMPClose = null;
      /// <summary>
      /// Order matters here: status panels first, then the scene control; a missing host or control
      /// returns early with no events attached, so Stop on such an instance would touch null
      /// members.
      /// </summary>
      public G3DEditRound(RalteTec.PluginEngine.IApplication app)
      {
          App = app;
          if (App == null)
          {
              return;
          }
          // Panels are looked up by the type's full name; TryGetValue leaves the out field null
          // when none is registered.
          App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);
          App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);
          control = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as RalteTec.Scene3D.SceneControl;
          if (control == null)
          {
              return;
          }
          // Closing the application calls Stop, which runs the teardown.
          App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);
          dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
          control.MouseDoubleClick += dbMouseHand;
          pickTool = new PickTool(control);
          roundTool = new G3DEditRoundTool(control);
          pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);
          // Pick tolerance handed to PickTool as the literal 8.
          pickTool.SetPickTolerance(8);
          hasSurface = false;

          label3DMgr = new Label3DManager();
          label3DMgr.SetActiveView(control);

          Color col = Color.FromArgb(255, 0, 255, 0);
          // ToArgb returns a signed int; in the default unchecked context the cast to uint keeps
          // the same bit pattern.
          colValue = (uint)col.ToArgb(); 

          scale = new Dot3D(1, 1, 1);
          // The tool is made active before Start begins picking.
          control.SetActiveTool(this);
          if (operateStatic != null)
          {
              string showMsg = "旋转图元";
              App.PluginContainer.SetStaticCaption(operateStatic, showMsg);
          }
          Start();

          drawObj = new G3DDrawLineCls(control); 
          // The history singleton is bound to this control so the undo steps recorded at pick,
          // mouse down and dialog OK apply to it; after any undo or redo, Ang is reset.
          RalteTec.Edit3D.History.HistorySingle.Initialize(control);
          RalteTec.Edit3D.History.HistorySingle.AfterRedoUndoEvent += new GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);

          AddEvent();
      }
      /// <summary>
      /// Detaches everything AddEvent and the constructor attached. Each handler field is nulled
      /// after removal, so a second call skips those branches.
      /// </summary>
      private void RemoveEvent()
      {
          if (dbMouseHand != null)
          {
              control.MouseDoubleClick -= dbMouseHand;
              dbMouseHand = null;
          }
          if (TreeHand != null)
          {
              XtraEditTreeControl.ICommandUnvisiableEvent -= TreeHand;
              TreeHand = null;
          }
          if (TreeHandVisible != null)
          {
              XtraEditTreeControl.ICommandVisiableEvent -= TreeHandVisible;
              TreeHandVisible = null;
          }
          if (TreeDelHand != null)
          {
              XtraEditTreeControl.IDeleteLayerEvent -= TreeDelHand;
              TreeDelHand = null;
          }


          if (GMPOpen != null)
          {
              RalteTec.G3DMappingBase.EventContents.GMPOpenedEvent -= GMPOpen;
              GMPOpen = null;
          }
          if (GMPClose != null)
          {
              RalteTec.G3DMappingBase.EventContents.GMPClosedEvent -= GMPClose;
              GMPClose = null;
          }
          if (treeScaleHand != null)
          {
              XtraEditTreeControl.ICommandChangeScaleEvent -= treeScaleHand;
              treeScaleHand = null;
          }
          // Removal with a fresh delegate works because C# delegate removal matches on target and
          // method rather than on instance.
          RalteTec.Edit3D.History.HistorySingle.AfterRedoUndoEvent -= new GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
          App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);
      }
      /// <summary>
      /// These events are reached through type names, so they are static; the subscriptions keep
      /// this instance reachable until RemoveEvent runs from Stop.
      /// </summary>
      private void AddEvent()
      {
          TreeHand = new XtraEditTreeControl.ICommandUnvisiableHandle(XtraEditTreeControl_ICommandUnvisiableEvent);
          XtraEditTreeControl.ICommandUnvisiableEvent += TreeHand;
          TreeHandVisible = new XtraEditTreeControl.ICommandVisiableHandle(XtraEditTreeControl_ICommandVisiableEvent);
          XtraEditTreeControl.ICommandVisiableEvent += TreeHandVisible;
          TreeDelHand = new XtraEditTreeControl.IDeleteLayerHandle(XtraEditTreeControl_IDeleteLayerEvent);
          XtraEditTreeControl.IDeleteLayerEvent += TreeDelHand;

          treeScaleHand = new XtraEditTreeControl.ICommandScaleHandle(XtraEditTreeControl_ICommandChangeScaleEvent);
          XtraEditTreeControl.ICommandChangeScaleEvent += treeScaleHand;

          GMPOpen = new RalteTec.G3DMappingBase.EventContents.GMPOpenedHandle(EventContents_GMPOpenedEvent);
          RalteTec.G3DMappingBase.EventContents.GMPOpenedEvent += GMPOpen;
          GMPClose = new RalteTec.G3DMappingBase.EventContents.GMPClosedHandle(EventContents_GMPClosedEvent);
          RalteTec.G3DMappingBase.EventContents.GMPClosedEvent += GMPClose;
      }

      /// <summary>
      /// 修改比例尺
      /// </summary>
      void XtraEditTreeControl_ICommandChangeScaleEvent(List<GMLayer> layers, Dot3D scale0)
      {
          if (layers == null)
          {
              return;
          }
          if (editsfcls == null)
          {
              return;
          }
          string selectUrl = editsfcls.URL.ToLower();
          for (int i = 0; i < layers.Count; ++i)
          {
              if (layers[i] == null)
              {
                  continue;
              }
              if (layers[i].m_layerURL == null)
              {
                  continue;
              }
              // The mapping is inside the loop but changes selectUrl only the first time.
              if (selectUrl.Contains("/fds/"))
              {
                  selectUrl = selectUrl.Replace("/fds/", "/ds/");
              }
              string layerUrl = layers[i].m_layerURL.ToLower();
              if (layerUrl.Contains("/fds/"))
              {
                  layerUrl = layerUrl.Replace("/fds/", "/ds/");
              }
              if (string.Compare(selectUrl, layerUrl, true) == 0)
              {
                  // The ratio needs the old scale, so this rescaling has to run before scale is
                  // overwritten below.
                  if (roundTool != null && nowDot!=null)
                  {
                      nowDot.X *= scale0.X / scale.X;
                      nowDot.Y *= scale0.Y / scale.Y;
                      nowDot.Z *= scale0.Z / scale.Z;
                      roundTool.onMoveToPosition(nowDot);
                  }
                  if (drawObj != null && nowDot != null)
                  {
                      Dots3D dots1 = new Dots3D();
                      dots1.Append(nowDot);
                      drawObj.DrawLine(dots1, true, 7, pntSize);
                  }
                  scale = scale0.Clone();
                  // Only the first matching layer is handled.
                  return;
              }
          }
      }

      /// <summary>
      /// 关闭gmp事件
      /// </summary>
      void EventContents_GMPClosedEvent(object obj)
      {
          ReSetState();
      }
      /// <summary>
      /// 打开gmp事件
      /// </summary>
      void EventContents_GMPOpenedEvent(object obj)
      {
          ReSetState();
      }
      /// <summary>
      /// 删除图层
      /// </summary>
      void XtraEditTreeControl_IDeleteLayerEvent(string url)
      {
          if (url == null)
          {
              return;
          }
          if (editsfcls == null)
          {
              return;
          }
          string selectUrl = editsfcls.URL.ToLower();
          if (selectUrl.Contains("/fds/"))
          {
              selectUrl = selectUrl.Replace("/fds/", "/ds/");
          }
          string delurl = url.ToLower();
          if (delurl.Contains("/fds/"))
          {
              delurl = delurl.Replace("/fds/", "/ds/");
          }
          if (string.Compare(selectUrl, delurl, true) == 0)
          {
              ReSetState();
          }
      }
      /// <summary>
      /// 置为显示
      /// </summary>
      void XtraEditTreeControl_ICommandVisiableEvent(List<GMLayer> layers)
      {
          if (layers == null)
          {
              return;
          }
          if (editsfcls == null)
          {
              return;
          }
          string selectUrl = editsfcls.URL.ToLower();
          for (int i = 0; i < layers.Count; ++i)
          {
              if (layers[i] == null)
              {
                  continue;
              }
              if (layers[i].m_layerURL == null)
              {
                  continue;
              }
              if (selectUrl.Contains("/fds/"))
              {
                  selectUrl = selectUrl.Replace("/fds/", "/ds/");
              }
              string layerUrl = layers[i].m_layerURL.ToLower();
              if (layerUrl.Contains("/fds/"))
              {
                  layerUrl = layerUrl.Replace("/fds/", "/ds/");
              }
              if (string.Compare(selectUrl, layerUrl, true) == 0)
              {
                  SetVisible(true);
                  return;
              }
          }
      }
      /// <summary>
      /// 置为不可见
      /// </summary>
      void XtraEditTreeControl_ICommandUnvisiableEvent(List<GMLayer> layers)
      {
          if (layers == null)
          {
              return;
          }
          if (editsfcls == null)
          {
              return;
          }
          string selectUrl = editsfcls.URL.ToLower();
          for (int i = 0; i < layers.Count; ++i)
          {
              if (layers[i] == null)
              {
                  continue;
              }
              if (layers[i].m_layerURL == null)
              {
                  continue;
              }
              if (selectUrl.Contains("/fds/"))
              {
                  selectUrl = selectUrl.Replace("/fds/", "/ds/");
              }
              string layerUrl = layers[i].m_layerURL.ToLower();
              if (layerUrl.Contains("/fds/"))
              {
                  layerUrl = layerUrl.Replace("/fds/", "/ds/");
              }
              if (string.Compare(selectUrl, layerUrl, true) == 0)
              {
                  SetVisible(false);
                  return;
              }
          }
      }
 //赋值
      void HistorySingle_AfterRedoUndoEvent(object sender, GeoMap.HistoryEventArgs e)
      {
          Ang=0.0;
       }
      /// <summary>
      /// Runs only for a successful pick while nothing is held. Early returns before hasSurface is
      /// set leave it false, so the next double-click can pick again.
      /// </summary>
      void pickTool_Picked(object sender, Pick3DEventArgs e)
      {
          if (e.IsSuccess && !hasSurface)
          {
              if (e.Sel3DSet.Num==1 || mdinfo == null)
              {
                  // mdinfo is only refreshed when exactly one object is hit. With several hits the
                  // previous mdinfo is reused, or the first hit is taken when there is none yet.
                  mdinfo = new ModelInfo();
                  mdinfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                  mdinfo.ModelID = e.Sel3DSet[0].Info.ModelID;
                  mdinfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
              }

              // A first pick stores its identity and goes on to load. Picking the same object
              // again only sets hasSurface and keeps the handle, feature class and geometry as
              // they are. A different object replaces the identity and gets a new handle and no
              // marker until it is redrawn below.
              if (LastInfo == null)
              {
                  LastInfo = new ModelInfo();
                  LastInfo.LayerIndex = mdinfo.LayerIndex;
                  LastInfo.ModelID = mdinfo.ModelID;
                  LastInfo.SddEntity = mdinfo.SddEntity;
              }
              else
              {
                  if (LastInfo.LayerIndex == mdinfo.LayerIndex && LastInfo.SddEntity== mdinfo.SddEntity && LastInfo.ModelID==mdinfo.ModelID)
                  {
                      hasSurface = true;
                      return;
                  }
                  else
                  {
                      LastInfo.LayerIndex = mdinfo.LayerIndex;
                      LastInfo.ModelID = mdinfo.ModelID;
                      LastInfo.SddEntity = mdinfo.SddEntity;

                      if (roundTool != null)
                      {
                          roundTool.Dispose();
                          roundTool = null;
                      }
                      if (drawObj != null)
                      {
                          drawObj.Dispose();
                          drawObj = null;
                      }
                      roundTool = new G3DEditRoundTool(control);
                  } 
              }

              // The scene is found by entity and the layer by index; failing either returns
              // without holding anything.
              editScene = control.GetScene(mdinfo.SddEntity); 
              if (editScene == null)
              {
                  return;
              }
              editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
              if (editLayer == null)
              {
                  return;
              }  
              GMLayer gmlayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL); 
              // Only a ModelLayer supplies a scale; otherwise the previous scale stays in effect.
              ModelLayer mdlayer = editLayer as ModelLayer;
              if (mdlayer != null)
              {
                  scale = mdlayer.GetScale();
              }
              // The old class is closed and disposed only when it is open; otherwise the reference
              // is simply replaced.
              if (editsfcls != null)
              {
                  if (editsfcls.HasOpen())
                  {
                      editsfcls.Close();
                      editsfcls.Dispose();
                      editsfcls = null; 
                  }
              }
              editsfcls = new SFeatureCls();
              // On failure the new, unopened class stays in editsfcls and nothing is held.
              bool isOK = editsfcls.Open(editLayer.URL);
              if (!isOK)
              {
                  return;
              }

              // Local position of the first hit; it is scaled into scene coordinates further down.
              nowDot = e.Sel3DSet[0].LocalPos.Clone();
              editType = editsfcls.GeomType;
              // Unsupported geometry gets a label at the pick point and no selection; the next
              // OnMouseMove removes the label.
              if (editType != GeomType.eGTAnySurface && editType != GeomType.eGTAnyEntity && editType != GeomType.eGTLine)
              {
                  label3DMgr.RemoveLabelAll();
                  label3DMgr.AddLabelText("非法对象", nowDot, "宋体", 20, colValue, true, 1e20, 1e-20);
                  return;
              } 
              if (editType == GeomType.eGTAnySurface)
              {
                  editSurface = editsfcls.GetGeometry(mdinfo.ModelID) as GeoAnySurface;
                  if (editSurface == null)
                  {
                      return;
                  }
              }
              if (editType == GeomType.eGTAnyEntity)
              {
                  editAntEntity = editsfcls.GetGeometry(mdinfo.ModelID) as GeoAnyEntity;
                  if (editAntEntity == null)
                  {
                      return;
                  }
              }
              if (editType == GeomType.eGTAnySurface)
              {
                  editSurface = editsfcls.GetGeometry(mdinfo.ModelID) as GeoAnySurface;
                  if (editSurface == null)
                  {
                      return;
                  }
              }
              if (editType == GeomType.eGTAnyEntity)
              {
                  editAntEntity = editsfcls.GetGeometry(mdinfo.ModelID) as GeoAnyEntity;
                  if (editAntEntity == null)
                  {
                      return;
                  }
              }
              if (editType == GeomType.eGTLine)
              {
                  editVarline = editsfcls.GetGeometry(mdinfo.ModelID) as GeoVarLine;
                  if (editVarline == null)
                  {
                      return;
                  }
              }

              // Scales into scene coordinates; for example, local (10,20,5) with scale (1,1,2)
              // gives (10,20,10), and Update divides back to (10,20,5).
              nowDot.X = nowDot.X * scale.X;
              nowDot.Y = nowDot.Y * scale.Y;
              nowDot.Z = nowDot.Z * scale.Z;

              roundTool.InitPos(nowDot);


              if (xyzStatic != null)
              {
                  string showMsg = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                  App.PluginContainer.SetStaticCaption(xyzStatic, showMsg);
              }

              // drawObj is disposed when a different object is picked, so it is recreated here.
              if(drawObj==null)
              {
                  drawObj = new G3DDrawLineCls(control);
              }
              Dots3D dots = new Dots3D();
              dots.Append(nowDot);
              drawObj.DrawLine(dots, true, 7, pntSize);
              // The object is held from here on, and an undo step for it is recorded before any
              // rotation touches it.
              hasSurface = true;
              RalteTec.Edit3D.History.HistorySingle.Start("旋转图元");
              RalteTec.Edit3D.History.HistorySingle.AppendOperData(editsfcls, mdinfo.ModelID, GeoMap.OperationType.Update);
              RalteTec.Edit3D.History.HistorySingle.End();
          }
      }
       
      /// <summary>
      /// Closing the application runs the full teardown in Stop.
      /// </summary>
      void App_ApplicationClosingEvent(RalteTec.PluginEngine.ApplicationClosingEventArgs args)
      {
          Stop();
      }
      /// <summary>
      /// Planar Euclidean distance between two screen points; (0,0) and (3,4) give 5.
      /// </summary>
      double calcDis(Dot dot1, Dot dot2)
      {
          return Math.Sqrt(Math.Pow(dot1.X- dot2.X, 2) + Math.Pow(dot1.Y - dot2.Y, 2));
      }
      /// <summary>
      /// Rotates the held geometry by the given per-axis increments about nowDot, converted to data
      /// coordinates, then writes it back with its attributes and info unchanged. Each result
      /// replaces the held geometry, so successive calls add up and callers pass only the increment
      /// since the last step. It needs a prior successful pick, because only editsfcls is checked
      /// before nowDot, mdinfo and editLayer are used.
      /// </summary>
      void Update(double dx, double dy, double dz)
      {
          if (editsfcls == null)
          {
              return;
          }
          Dot3D dotTemp = new Dot3D();
          dotTemp.X = nowDot.X / scale.X;
          dotTemp.Y = nowDot.Y / scale.Y;
          dotTemp.Z = nowDot.Z / scale.Z;
          if (editType == GeomType.eGTAnySurface)
          {
              GeoAnySurface anySf = editSurface.Rotate(dotTemp, dx, dy, dz);
              editsfcls.Update(mdinfo.ModelID, anySf, editsfcls.GetAtt(mdinfo.ModelID), editsfcls.GetInfo(mdinfo.ModelID));
              editSurface = anySf;
          }
          else if (editType == GeomType.eGTAnyEntity)
          {
              GeoAnyEntity antEnt = editAntEntity.Rotate(dotTemp, dx, dy, dz);
              editsfcls.Update(mdinfo.ModelID, antEnt, editsfcls.GetAtt(mdinfo.ModelID), editsfcls.GetInfo(mdinfo.ModelID));
              editAntEntity = antEnt;
          }
          else if (editType == GeomType.eGTLine)
          {
              // Lines rotate about one axis only, chosen by moveType (0 is X, 1 is Y, 2 is Z).
              // Only the matching angle is used. As with the other types, the centre passed here is
              // in data coordinates.
              Dots3D dots = editVarline.Get3Dots();
              double ang = 0.0;
              if (moveType == 0)
              {
                  ang = dx;
              }
              if (moveType == 1)
              {
                  ang = dy;
              }
              if (moveType == 2)
              {
                  ang = dz;
              }
              GeoMode.G3DRotate(ref dots, dotTemp, moveType, ang);
              GeoVarLine varLine = new GeoVarLine(dots);
              editsfcls.Update(mdinfo.ModelID, varLine, editsfcls.GetAtt(mdinfo.ModelID), editsfcls.GetInfo(mdinfo.ModelID));
              editVarline = varLine; 
          }
          // The scene refresh uses the layer's render index, not the layer index from mdinfo.
          int layerindex = editLayer.GetLayerRenderIndex();
          control.UpdateScene(control.GetScene(mdinfo.SddEntity), layerindex, mdinfo.ModelID, ModelOperType.Update);
      }
      /// <summary>
      /// Double-clicks reach the tool only through this control subscription, which forwards them
      /// to OnMouseDbClick.
      /// </summary>
      void control_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
      {
          this.OnMouseDbClick(sender, e);
      }
      /// <summary>
      /// The pick helper is started before the base tool.
      /// </summary>
      public override void Start()
      {
          this.pickTool.Start();
          base.Start();
      }
      /// <summary>
      /// Full teardown: events are detached first, then the handle, marker, feature class and
      /// dialog are released and the status captions are restored. roundTool stays null afterwards,
      /// because only ReSetState recreates it.
      /// </summary>
      public override void Stop()
      {
          RemoveEvent();
          control.Cursor = System.Windows.Forms.Cursors.Default;
          if (roundTool != null)
          {
              roundTool.Dispose();
              roundTool = null;
          }
          if (drawObj != null)
          {
              drawObj.Dispose();
              drawObj = null;
          }

          if (editsfcls != null)
          {
              if (editsfcls.HasOpen())
              {
                  editsfcls.Close();
                  editsfcls.Dispose(); 
                  editsfcls = null;
              }
          }
          if (operateStatic != null)
          {
              string showMsg = "无操作";
              App.PluginContainer.SetStaticCaption(operateStatic, showMsg);
          }

          if (xyzStatic != null)
          {
              string showMsg = "坐标:";
              App.PluginContainer.SetStaticCaption(xyzStatic, showMsg);
          }
          if (RoundDlg != null)
          {
              RoundDlg.Dispose();
              RoundDlg = null;
          }
          this.pickTool.Stop();
          base.Stop();
      }
      /// <summary>
      /// Hiding hides the handle and redraws the marker with no points; showing draws the marker at
      /// nowDot at twice pntSize.
      /// </summary>
      private void SetVisible(bool bVisible)
      {
          if (roundTool != null)
          {
              roundTool.SetVisible(bVisible);
          }
          if(!bVisible)
          {
              if (drawObj != null)
              {
                  drawObj.DrawLine(null, true, 0, pntSize);
              }
          }
          else
          {
              if (nowDot != null && drawObj != null)
              {
                  Dots3D dots1 = new Dots3D();
                  dots1.Append(nowDot);
                  drawObj.DrawLine(dots1, true, 7, 2 * pntSize);
              }
          }
      }
      /// <summary>
      /// Drops the held selection but keeps the tool running. The handle is recreated only if one
      /// existed, the marker is released until the next pick, and LastInfo is zeroed so the next
      /// pick loads again. The class is closed only if open. mdinfo, nowDot and the geometry fields
      /// keep their values.
      /// </summary>
      private void ReSetState()
      {
          if (control != null)
          {
              control.Cursor = System.Windows.Forms.Cursors.Default;
          }
          hasSurface = false;
          if (roundTool != null)
          {
              roundTool.Dispose();
              roundTool = null;
              roundTool = new G3DEditRoundTool(control);
          }

          if (drawObj != null)
          {
              drawObj.Dispose();
              drawObj = null;
          }

          if (LastInfo != null)
          {
              LastInfo.LayerIndex = 0;
              LastInfo.ModelID = 0;
              LastInfo.SddEntity = 0;
          }
          if (editsfcls != null)
          {
              if (editsfcls.HasOpen())
              {
                  editsfcls.Close();
                  editsfcls.Dispose();
                  editsfcls = null;
              }
          }
          Ang = 0;
      }
      /// <summary>
      /// A left double-click clears hasSurface and passes the event to the pick helper's mouse-up,
      /// which is what starts a new pick; a right double-click resets. It always returns 1.
      /// </summary>
      public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
      {
          if (e.Button == System.Windows.Forms.MouseButtons.Left)
          {
              hasSurface = false;
              this.pickTool.OnMouseUp(sender, e);
          }
          if (e.Button == System.Windows.Forms.MouseButtons.Right)
          {
              ReSetState();
          }  
          return 1;
      }
      /// <summary>
      /// Starts a drag only for a left press on the handle while an object is held. The input tool
      /// is disabled for the drag, the start point and Ang are reset, surface and entity geometry
      /// is reloaded from the class, and an undo step is recorded before any movement. Line
      /// geometry is not reloaded and keeps the value from the last Update or pick.
      /// </summary>
      public override int OnMouseDown(object sender, MouseEventArgs e)
      {
          if (e.Button == System.Windows.Forms.MouseButtons.Left)
          {
              if (roundTool != null && hasSurface)
              {
                  lastDot = new Dot3D();
                  moveType = roundTool.onMouseDown(sender, e, ref lastDot);
                  if (moveType != -1)
                  {
                      control.EnableInputTool(false);
                      lastDot2d = new Dot(e.X, e.Y);
                      lbtnDown = true;
                      Ang = 0;
                      if (editType == GeomType.eGTAnySurface && editsfcls != null)
                      {
                          editSurface = editsfcls.GetGeometry(mdinfo.ModelID) as GeoAnySurface;
                          // When the stored geometry does not cast, this returns 0 before the undo
                          // step is recorded.
                          if (editSurface == null)
                          {
                              return 0;
                          }
                      }
                      if (editType == GeomType.eGTAnyEntity && editsfcls != null)
                      {
                          editAntEntity = editsfcls.GetGeometry(mdinfo.ModelID) as GeoAnyEntity;
                          if (editAntEntity == null)
                          {
                              return 0;
                          }
                      }
                      RalteTec.Edit3D.History.HistorySingle.Start("旋转图元");
                      RalteTec.Edit3D.History.HistorySingle.AppendOperData(editsfcls, mdinfo.ModelID, GeoMap.OperationType.Update);
                      RalteTec.Edit3D.History.HistorySingle.End();
                      

                  }
              }
          }
          return base.OnMouseDown(sender, e);
      }

      /// <summary>
      /// Ends any drag and re-enables the input tool for every button.
      /// </summary>
      public override int OnMouseUp(object sender, MouseEventArgs e)
      {
          if (roundTool != null && e.Button == System.Windows.Forms.MouseButtons.Left)
          {
              roundTool.onMouseUp(sender, e);
          }
          lbtnDown = false;
          control.EnableInputTool(true);
          return base.OnMouseUp(sender, e);
      }

      /// <summary>
      /// All labels are cleared on each move, so an angle label shows only during a drag. Without a
      /// held object the base handler runs alone. Otherwise the handle first gets the move for its
      /// own feedback, and during a drag it is called again with a copy of nowDot; a result of 1 or
      /// more applies a rotation.
      /// </summary>
      public override int OnMouseMove(object sender, MouseEventArgs e)
      {
          control.Cursor = System.Windows.Forms.Cursors.Default;
          Dot3D dot3d;
          if (label3DMgr != null)
          {
              label3DMgr.RemoveLabelAll();
          }
          if (roundTool == null || !hasSurface)
          {
              return base.OnMouseMove(sender, e);
          }
          if (roundTool != null && hasSurface)
          {
              dot3d = new Dot3D();
              roundTool.onMouseMove(sender, e, ref dot3d);
          }
          if (label3DMgr == null)
          {
              label3DMgr = new Label3DManager();
              label3DMgr.SetActiveView(control);
          }

          if (lbtnDown && moveType >= 0)
          {
              Dot3D dot3d1=new Dot3D(nowDot.X, nowDot.Y,nowDot.Z);
              int retunm=0;
              retunm = roundTool.onMouseMove(sender, e, ref dot3d1);  
              double xang = 0.0;
              double yang = 0.0;
              double zang = 0.0;
              string showMsg = "";
              // Each step's angle is the pixel distance since the last step, so one pixel of
              // travel adds one unit. For X and Y the sign is negative unless the pointer moved
              // down; for Z it is negative unless it moved right. For example, from (100,100) to
              // (97,96) the distance is 5 and Y fell, giving -5.
              if (retunm >= 1)
              {
                  if (moveType == 0)
                  {
                      xang = calcDis(lastDot2d, new Dot(e.X, e.Y));
                      if (e.Y - lastDot2d.Y <= 0)
                      {
                          xang *= -1;
                      }
                      lastDot2d.X = e.X;
                      lastDot2d.Y = e.Y;
                      Ang += xang;
                      // C# % keeps the sign, so 358 + 5 becomes 3 and -358 - 5 becomes -3.
                      Ang %= 360;
                      {
                          showMsg = "绕X轴旋转" + Ang.ToString("0.00") + "度";
                          label3DMgr.AddLabelText(showMsg, nowDot, "宋体", 20, colValue, true, 1e20, 1e-20);
                      }
                  }
                  if (moveType == 1)
                  {
                      yang = calcDis(lastDot2d, new Dot(e.X, e.Y));
                      if (e.Y - lastDot2d.Y <= 0)
                      {
                          yang *= -1;
                      }
                      lastDot2d.X = e.X;
                      lastDot2d.Y = e.Y;
                      Ang += yang;
                      Ang %= 360;
                      {
                          showMsg = "绕Y轴旋转" + Ang.ToString("0.00") +"度";
                          label3DMgr.AddLabelText(showMsg, nowDot, "宋体", 20, colValue, true, 1e20, 1e-20);
                      } 
                  }
                  if (moveType == 2)
                  {
                      zang = calcDis(lastDot2d, new Dot(e.X, e.Y));
                      if (e.X - lastDot2d.X <= 0)
                      {
                          zang *= -1;
                      }
                      lastDot2d.X = e.X;
                      lastDot2d.Y = e.Y;
                      Ang += zang;
                      Ang %= 360;
                      {
                          showMsg = "绕Z轴旋转" + Ang.ToString("0.00") + "度";
                          label3DMgr.AddLabelText(showMsg, nowDot, "宋体", 20, colValue, true, 1e20, 1e-20);
                      } 
                  }
                  // Only the active axis carries a nonzero increment; the other two stay zero.
                  Update(xang, yang, zang);
              }
          }
          return base.OnMouseMove(sender, e);
      }
      public override int OnKeyDown(object sender, KeyEventArgs e)
      {
          return base.OnKeyDown(sender, e);
      }
      /// <summary>
      /// Escape clears the control's active tool and Tab resets; both return 0 without calling the
      /// base. E replaces any open dialog with a new one, puts it at the control's top-left in
      /// screen coordinates when the control sits in a form, and shows it modeless, owned by the
      /// main window.
      /// </summary>
      public override int OnKeyUp(object sender, KeyEventArgs e)
      {
            if (e.KeyCode == Keys.Escape)
            {
                control.SetActiveTool(null);
                return 0;
            }
            if (e.KeyCode == Keys.Tab)
            {
                ReSetState();
                return 0;
            }
            if (e.KeyCode == Keys.E)
            {
                if (RoundDlg != null)
                {
                    RoundDlg.Dispose();
                }
                RoundDlg = new RoundMode();
                Form mainform = control.ParentForm;
                if (mainform != null)
                {
                    RoundDlg.StartPosition = FormStartPosition.Manual;
                    Point point = control.PointToScreen(new Point(0, 0));
                    RoundDlg.Location = new Point(point.X, point.Y);
                }
                RoundDlg.OnOK += new RoundMode.InputAndChange(dlg_OnOK);
                RoundDlg.FormClosed += new FormClosedEventHandler(dlg_FormClosed);
                if (!RoundDlg.Visible)
                {
                    RoundDlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                }
            }
          return base.OnKeyUp(sender, e);
      }
      void dlg_FormClosed(object sender, FormClosedEventArgs e)
      {
          // The sender check keeps the reference when a dialog that E has already replaced closes
          // later.
          if (sender == RoundDlg)
          {
              RoundDlg = null;
          }
      }
      /// <summary>
      /// The dialog applies one rotation with its own axis and angles, recorded for undo first. It
      /// does nothing until an object is picked, since mdinfo and editsfcls are used directly.
      /// </summary>
      void dlg_OnOK(double x)
      {
          if (mdinfo == null || editsfcls == null)
          {
              return;
          }
          RalteTec.Edit3D.History.HistorySingle.Start("旋转图元");
          RalteTec.Edit3D.History.HistorySingle.AppendOperData(editsfcls, mdinfo.ModelID, GeoMap.OperationType.Update);
          RalteTec.Edit3D.History.HistorySingle.End();
          // The axis and angles come from RoundMode's type-level members, not from the argument;
          // setting moveType lets the line branch of Update use the dialog's axis.
          moveType = RoundMode.roundType;
          Update(RoundMode.Angx, RoundMode.Angy, RoundMode.Angz);
      }
      /// <summary>
      /// Each helper rotates about one axis only; for line geometry Update still picks the angle by
      /// moveType, so it must match that axis.
      /// </summary>
      void dlg_OnzChange(double x)
      {
          this.Update(0, 0, x);
      }
      void dlg_OnyChange(double x)
      {
          this.Update(0, x, 0);
      }
      void dlg_OnxChange(double x)
      {
          this.Update(x, 0, 0);
      }
  }
}
