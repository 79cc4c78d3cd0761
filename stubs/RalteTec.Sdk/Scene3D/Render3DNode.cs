// Stand-in for the GIS SDK's render node: one model of a scene layer as the scene control draws it (shown or hidden).
namespace RalteTec.Scene3D
{
    public class Render3DNode
    {
        private readonly SceneControl control;
        private readonly Scene scene;
        private readonly uint layerIndex;
        private readonly uint modelId;

        internal Render3DNode(SceneControl control, Scene scene, uint layerIndex, uint modelId)
        {
            this.control = control;
            this.scene = scene;
            this.layerIndex = layerIndex;
            this.modelId = modelId;
        }

        /// <summary>The scene layer the model is in (null when the scene has no such layer).</summary>
        public G3DLayer Layer
        {
            get { return scene != null ? scene.GetLayerEx((int)layerIndex) : null; }
        }

        public uint ModelID
        {
            get { return modelId; }
        }

        /// <summary>Shows or hides the model in the control (a hidden model is marked HIDE, which the control does not draw).</summary>
        public void SetVisible(bool visible)
        {
            control.StopCustomDisplay(scene, layerIndex, new[] { modelId });
            if (!visible)
                control.StartCustomDisplay(scene, layerIndex, new[] { modelId }, CustomDisplayType.HIDE);
        }
    }
}
