// Stand-in for the GIS SDK's scene pick tool: a click picks the models under it, nearest first.
using System.Windows.Forms;

namespace RalteTec.Scene3D
{
    public class PickTool : BasTool
    {
        public delegate void PickHandler(object sender, Pick3DEventArgs e);

        private readonly SceneControl control;
        private int tolerance = 4;
        private bool pickUp;

        public PickTool(SceneControl control)
        {
            this.control = control;
        }

        public event PickHandler Picked;

        /// <summary>How near (in pixels) a click must be to a line or point to pick it.</summary>
        public void SetPickTolerance(int pixels)
        {
            tolerance = pixels;
        }

        public void SetPickTolerance(uint pixels)
        {
            tolerance = (int)pixels;
        }

        /// <summary>Also reports the models under the mouse while it moves.</summary>
        public void StartPickUp(bool pickUp)
        {
            this.pickUp = pickUp;
        }

        public void StopPickUp()
        {
            pickUp = false;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (IsStarted && pickUp)
                Pick(e.X, e.Y);
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (IsStarted && e.Button == MouseButtons.Left)
            {
                Pick(e.X, e.Y);
                return 1;
            }
            return 0;
        }

        private void Pick(int x, int y)
        {
            Result3DSet set = new Result3DSet();
            foreach (ScenePick.Hit hit in ScenePick.AtPoint(control, x, y, null, tolerance))
                set.Add(new Result3DItem(new ModelInfo { LayerIndex = (uint)hit.Layer.GetLayerRenderIndex(), ModelID = (uint)hit.Id, SddEntity = (uint)hit.SceneIndex + 1 }, hit.Position));
            Picked?.Invoke(this, new Pick3DEventArgs(set.Num > 0, set));
        }
    }
}
