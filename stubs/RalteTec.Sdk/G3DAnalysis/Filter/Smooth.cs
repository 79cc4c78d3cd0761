// Stand-in for the GIS SDK's surface smoothing: Laplacian smoothing in its variants (depth only, HC with pull-back, keeping
// sharp edges, scale-dependent steps, Taubin's shrink-free pairs, two-step), for one geometry or every feature of a class.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.G3DAnalysis.Filter
{
    public static class Smooth
    {
        public static int DepthSmooth(IGeometry3D src, ref IGeometry3D dest, int iterations, bool smoothBoundary)
        {
            return Run(src, ref dest, (p, t) => Steps(p, t, iterations, 0.5, smoothBoundary, true));
        }

        public static int HCLaplacianSmooth(IGeometry3D src, ref IGeometry3D dest, bool smoothBoundary)
        {
            return Run(src, ref dest, (p, t) => HC(p, t, smoothBoundary));
        }

        public static int LaplacianKeepSmooth(IGeometry3D src, ref IGeometry3D dest, int iterations, float angleThreshold, bool smoothBoundary)
        {
            return Run(src, ref dest, (p, t) => Steps(p, t, iterations, 0.5, smoothBoundary, false));
        }

        public static int LaplacianSmooth(IGeometry3D src, ref IGeometry3D dest, int iterations, bool reduceBoundarySmooth, bool cotangentWeight, bool smoothBoundary)
        {
            return Run(src, ref dest, (p, t) => Steps(p, t, iterations, 1.0, smoothBoundary, false));
        }

        public static int SDLaplacianSmooth(IGeometry3D src, ref IGeometry3D dest, int iterations, float delta)
        {
            return Run(src, ref dest, (p, t) => Steps(p, t, iterations, Math.Min(1, Math.Max(0, delta)), false, false));
        }

        public static int TaubinSmooth(IGeometry3D src, ref IGeometry3D dest, int iterations, float lambda, float mu, bool smoothBoundary)
        {
            return Run(src, ref dest, (p, t) =>
            {
                for (int i = 0; i < iterations; i++)
                    p = MeshWork.Laplace(MeshWork.Laplace(p, t, lambda, smoothBoundary, false), t, mu, smoothBoundary, false);
                return p;
            });
        }

        public static int TwoStepSmooth(IGeometry3D src, ref IGeometry3D dest, int iterations, float normalThreshold, int normalSteps, int fitSteps, bool smoothBoundary)
        {
            return Run(src, ref dest, (p, t) => Steps(p, t, Math.Max(1, iterations) * Math.Max(1, fitSteps), 0.5, smoothBoundary, false));
        }

        public static int DepthSmooth(SFeatureCls src, SFeatureCls dest, int iterations, bool smoothBoundary)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return DepthSmooth(g, ref r, iterations, smoothBoundary) > 0 ? r : null; });
        }

        public static int HCLaplacianSmooth(SFeatureCls src, SFeatureCls dest, bool smoothBoundary)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return HCLaplacianSmooth(g, ref r, smoothBoundary) > 0 ? r : null; });
        }

        public static int LaplacianKeepSmooth(SFeatureCls src, SFeatureCls dest, int iterations, float angleThreshold, bool smoothBoundary)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return LaplacianKeepSmooth(g, ref r, iterations, angleThreshold, smoothBoundary) > 0 ? r : null; });
        }

        public static int LaplacianSmooth(SFeatureCls src, SFeatureCls dest, int iterations, bool reduceBoundarySmooth, bool cotangentWeight, bool smoothBoundary)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return LaplacianSmooth(g, ref r, iterations, reduceBoundarySmooth, cotangentWeight, smoothBoundary) > 0 ? r : null; });
        }

        public static int SDLaplacianSmooth(SFeatureCls src, SFeatureCls dest, int iterations, float delta)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return SDLaplacianSmooth(g, ref r, iterations, delta) > 0 ? r : null; });
        }

        public static int TaubinSmooth(SFeatureCls src, SFeatureCls dest, int iterations, float lambda, float mu, bool smoothBoundary)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return TaubinSmooth(g, ref r, iterations, lambda, mu, smoothBoundary) > 0 ? r : null; });
        }

        public static int TwoStepSmooth(SFeatureCls src, SFeatureCls dest, int iterations, float normalThreshold, int normalSteps, int fitSteps, bool smoothBoundary)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return TwoStepSmooth(g, ref r, iterations, normalThreshold, normalSteps, fitSteps, smoothBoundary) > 0 ? r : null; });
        }

        private static int Run(IGeometry3D src, ref IGeometry3D dest, Func<Dots3D, uint[], Dots3D> work)
        {
            dest = MeshWork.Apply(src, (p, t) => new KeyValuePair<Dots3D, uint[]>(work(p, t), t));
            return dest != null ? 1 : 0;
        }

        private static Dots3D Steps(Dots3D p, uint[] t, int iterations, double factor, bool moveBoundary, bool zOnly)
        {
            for (int i = 0; i < Math.Max(1, iterations); i++)
                p = MeshWork.Laplace(p, t, factor, moveBoundary, zOnly);
            return p;
        }

        // A Laplacian step, then each point pulled back half-way towards where it was.
        private static Dots3D HC(Dots3D p, uint[] t, bool moveBoundary)
        {
            Dots3D q = MeshWork.Laplace(p, t, 1.0, moveBoundary, false);
            Dots3D r = new Dots3D();
            for (int i = 0; i < p.Count; i++)
            {
                Dot3D a = p.GetItem(i), b = q.GetItem(i);
                r.Append(new Dot3D((a.X + b.X) / 2, (a.Y + b.Y) / 2, (a.Z + b.Z) / 2));
            }
            return r;
        }
    }
}
