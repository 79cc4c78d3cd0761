// Stand-in for the GIS SDK's kinds of particle emitter (callers spell each kind several ways; one value per kind).
namespace RalteTec.Scene3D
{
    public enum EmitterType
    {
        UnknownEmitterType = 0,
        PointEmitterType = 1, Point = PointEmitterType,
        BoxEmitterType = 2, Box = BoxEmitterType,
    }
}
