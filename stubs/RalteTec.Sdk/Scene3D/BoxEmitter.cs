// Stand-in for the GIS SDK's box particle emitter: particles start anywhere in a box.
namespace RalteTec.Scene3D
{
    public class BoxEmitter : Emitter
    {
        private float width = 60, height = 60, depth;

        internal BoxEmitter()
            : base(EmitterType.BoxEmitterType)
        {
        }

        public void GetBoxInfo(ref float width, ref float height, ref float depth)
        {
            width = this.width;
            height = this.height;
            depth = this.depth;
        }

        public void SetBoxInfo(float width, float height, float depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }
    }
}
