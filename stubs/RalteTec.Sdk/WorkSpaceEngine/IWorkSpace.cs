// Stand-in for the host's workspace engine contract: the workspace tree's menus and the views of its maps.
using System;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.Scene3D;

namespace RalteTec.WorkSpaceEngine
{
    public interface IWorkSpace
    {
        event ClickNodeHandler ClickNodeEvent;
        IMenuExtander GetMenuExtand(Type nodeType);
        MapControl GetMapControl(Map map);
        void SetMapControl(Map map, MapControl mapControl);
        SceneControl GetSceneControl(Scene scene);
        void SetSceneControl(Scene scene, SceneControl sceneControl);
        LayoutControl GetLayoutControl(Document doc);
        void SetLayoutControl(Document doc, LayoutControl layoutControl);
        void FireMenuItemClickEvent(string typeName, DocumentItem item);
        void SetMenuItemEnable(IMenuItem item, bool enable);
        void BeginUpdateTree();
        void EndUpdateTree();
    }
}
