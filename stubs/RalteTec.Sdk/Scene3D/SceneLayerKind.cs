// Stand-in for the GIS SDK's layer filters of a scene: which layers a layer kind and a layer control let through (used by the scene stand-ins).
using RalteTec.GeoMap;
using RalteTec.GeoObjects;

namespace RalteTec.Scene3D
{
    internal static class SceneLayerKind
    {
        // The kinds of the layer, as the bits of the layer kinds that name it: a vector layer by its geometry, a model
        // layer by surface or body, a terrain layer as terrain (or raster).
        internal static EditLayerType KindOf(G3DLayer layer)
        {
            if (layer is TerrainLayer)
                return EditLayerType.Terrain | EditLayerType.Raster;
            GeomType geom = layer.GeometryType;
            if (layer is ModelLayer)
                return geom == GeomType.Entity ? EditLayerType.EntityModel : EditLayerType.SurfaceModel;
            if (layer is Vector3DLayer)
            {
                switch (geom)
                {
                    case GeomType.Point: return EditLayerType.Point;
                    case GeomType.Line: return EditLayerType.Line;
                    case GeomType.Region: return EditLayerType.Region;
                    case GeomType.Surface: return EditLayerType.SurfaceModel;
                    case GeomType.Entity: return EditLayerType.EntityModel;
                }
                return EditLayerType.Vector;
            }
            return EditLayerType.Dynamic;
        }

        internal static bool Matches(G3DLayer layer, EditLayerType type)
        {
            return (KindOf(layer) & type) != 0;
        }

        // Whether the layer's state is what the control asks for: any state, visible, editable, or the active layer.
        internal static bool Passes(G3DLayer layer, SelectLayerControl control)
        {
            switch (Level(control))
            {
                case 1: return layer.IsVisible;
                case 2: return layer.State == LayerState.Editable || layer.State == LayerState.Active;
                case 3: return layer.State == LayerState.Active;
            }
            return true;
        }

        private static int Level(SelectLayerControl control)
        {
            switch (control)
            {
                case SelectLayerControl.Visible: return 1;
                case SelectLayerControl.Editable: return 2;
                case SelectLayerControl.Active: return 3;
            }
            return 0;
        }
    }
}
