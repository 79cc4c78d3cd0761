/*
 * Hosts a PropertyView as a dock window at the bottom and keeps it in step with workspace events.
 * OnCreate must run before the handlers or BrowseProperty, because it builds the view and
 * subscribes to the static WorkSpacePanel events. Removing the browsed layer or its parent closes
 * the view. An attribute-structure change arrives as a before/after pair of menu events: the first
 * empties the attribute control and the second restores it, with attCls and attSet holding the
 * saved state in between.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using RalteTec.WorkSpace;

namespace RalteTec.MapEditor.Plugin
{
	public class DwPropertyView : IDockWindow
	{
		#region	私有变量

		PropertyView   pv = null;

		/// <summary>
		/// Record set taken out of the attribute control by BeforeSetAttStruct and handed back by
		/// AfterSetAttStruct; null outside that pair.
		/// </summary>
		RecordSet      attSet = null;

		IApplication   app = null;

		/// <summary>
		/// Vector class saved together with attSet; when set, its Handle equals that of the item's
		/// data.
		/// </summary>
		IVectorCls     attCls = null;

		#endregion

		public DwPropertyView()
		{
		}
		
		#region IDockWindow 成员

		public Bitmap Bitmap       { get { return RalteTec.Desktop.Resources.Png_Attribute_16; } }
		public string Caption      { get { return Properties.Resources.String_AttributeView; } }
		public Control ChildHWND   { get { return pv; } }
		public DockingStyle DefaultDock      { get { return DockingStyle.Bottom; } }
		public bool InitCreate     { get { return true; } }
		/// <summary>
		/// Name comes from ToString, which this class does not override, so it is the full type
		/// name.
		/// </summary>
		public string Name         { get { return ToString(); } }
		public void OnActive(bool isActive)
		{
		}

		public void OnCreate(IApplication hook)
		{
			pv = new PropertyView(hook);

			app = hook;

			// The handlers attach to static events, so they fire for layer removals and menu
			// clicks anywhere in the workspace.
			WorkSpacePanel.RemoveLayerEvent += new WorkSpacePanel.RemoveLayerHandler(WorkSpacePanel_RemoveLayerEvent);
			WorkSpacePanel.Remove3DLayerEvent += new WorkSpacePanel.Remove3DLayerHandler(WorkSpacePanel_Remove3DLayerEvent);
			WorkSpacePanel.MenuItemOnClickEvent += new RalteTec.WorkSpaceEngine.MenuItemOnClickHandler(WorkSpacePanel_MenuItemOnClickEvent);
		}

		public void OnDestroy()
		{
		}
		#endregion

		#region IConnect 成员

		public void OnConnection(IApplication hook)
		{
		}

		public void OnDisconnection()
		{
		}
		#endregion

		/// <summary>
		/// Forwards to the view, which is null until OnCreate has run.
		/// </summary>
		public void BrowseProperty(RalteTec.GeoMap.DocumentItem item,RecordSet set ) 
		{  
			pv.BrowseProperty( item, set);
		}
		
		private void WorkSpacePanel_RemoveLayerEvent(Map map, MapLayer ly)
		{
			if (map != null && ly != null)
			{
				MapLayer layerBrowsed = pv.CurrentMapLayer;
				if (layerBrowsed != null)
				{
					Map owerMap = GetOwnerMap(layerBrowsed);
					// Because && binds tighter than ||, the view closes in two cases: the owning
					// map and the layer both match by handle, or the removed layer's handle equals
					// ParentLayerHandle, whatever map it belongs to.
					if (owerMap != null && map.Handle == owerMap.Handle && ly.Handle == layerBrowsed.Handle ||
						   ly.Handle == pv.ParentLayerHandle)
					{
						pv.CloseBrowseProperty();
					}
				}
			}
		}

		void WorkSpacePanel_Remove3DLayerEvent(Scene scene, G3DLayer layer3D)
		{
			if (scene != null && layer3D != null)
			{
				G3DLayer layerBrowsed = pv.Current3DLayer;
				if (layerBrowsed != null)
				{
					Scene owerMap = GetOwnerScene(layerBrowsed);
					// Same precedence as the 2D case: either the scene and the layer both match,
					// or the removed layer is the parent layer.
					if (owerMap != null && scene.Handle == owerMap.Handle && layer3D.Handle == layerBrowsed.Handle ||
						   layer3D.Handle == pv.ParentLayerHandle)
					{
						pv.CloseBrowseProperty();
					}
				}
			}
		}

		void WorkSpacePanel_MenuItemOnClickEvent(string typeName, DocumentItem item)
		{
			// Menu clicks that arrive before OnCreate has built the view are ignored.
			if (pv == null)
				return;

			// The type is compared by its name string; LookRecords activates this dock window and
			// browses the item with no record set given.
			if (typeName == typeof(LookRecords).ToString())
			{
				app.PluginContainer.ActiveDockWindow(this);
				pv.BrowseProperty(item, null);
			}
			else if (typeName == "[RalteTec.WorkSpace.Style.BeforeSetAttStruct]")
			{
				// State from an earlier pair is cleared first, so AfterSetAttStruct restores only
				// what this call saves.
				attCls = null;
				attSet = null;

				if (item != null)
				{
					IVectorCls tempvc = null;

					// Only these three layer types yield a vector class; for any other item tempvc
					// stays null and nothing is saved.
					if (item is MapLayer)
						tempvc = (item as MapLayer).GetData() as IVectorCls;
					else if (item is Vector3DLayer)
						tempvc = (item as Vector3DLayer).GetData() as IVectorCls;
					else if (item is ModelLayer)
						tempvc = (item as ModelLayer).GetData() as IVectorCls;

					if (tempvc != null)
					{
						IVectorCls vc1 = null;
						RecordSet r1 = null;
						pv.GetDataInAttControl(ref vc1, ref r1);
						// The control is emptied only when it shows the same class as the item,
						// compared by Handle; its contents are kept for the After branch.
						if (vc1 != null && vc1.Handle == tempvc.Handle)
						{
							attCls = vc1;
							attSet = r1;
							pv.SetDataToAttControl(null, null);
						}
					}
				}
			}
			else if (typeName == "[RalteTec.WorkSpace.Style.AfterSetAttStruct]")
			{
				// After the change, the saved data is reattached only if the control is still
				// empty, then the saved state is cleared in every case.
				if (attCls != null || attSet != null)
				{
					IVectorCls vc2 = null;
					RecordSet r2 = null;
					pv.GetDataInAttControl(ref vc2, ref r2);
					if (vc2 == null)
						pv.SetDataToAttControl(attCls, attSet);
				}

				attCls = null;
				attSet = null;
			}
		}

		/// <summary>
		/// Walks up the Parent chain recursively and returns the first Map found, or null if the
		/// chain ends first; a layer inside a group inside a map resolves to that map in three
		/// calls.
		/// </summary>
		private Map GetOwnerMap(DocumentItem docItem)
		{
			Map owerMap = null;
			if (docItem != null)
			{
				if (docItem is Map)
				{
					owerMap = docItem as Map;
				}
				else if (docItem.Parent != null)
				{
					owerMap = GetOwnerMap(docItem.Parent);
				}
			}

			return owerMap;
		}

		/// <summary>
		/// Same walk as GetOwnerMap, stopping at the first Scene instead.
		/// </summary>
		private Scene GetOwnerScene(DocumentItem docItem)
		{
			Scene owerScene = null;
			if (docItem != null)
			{
				if (docItem is Scene)
				{
					owerScene = docItem as Scene;
				}
				else if (docItem.Parent != null)
				{
					owerScene = GetOwnerScene(docItem.Parent);
				}
			}

			return owerScene;
		}
	}
}
