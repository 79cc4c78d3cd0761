// Stand-in for the GIS SDK's fly-through: moves the view of the camera's scene along a path, a step every 50 ms.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.Scene3D;

namespace RalteTec.G3DAnalysis.PathFly
{
    public class G3DPathFly
    {
        public delegate void FlyStateChangeHandler(object sender, FlyStateChangeEventArgs e);

        private SceneControl control;
        private List<PathFlyNodeInfo> path = new List<PathFlyNodeInfo>();
        private SpeedInfo speed = new SpeedInfo();
        private FlyViewType viewType;
        private ModelInfo model;
        private bool followTerrain;
        private Timer timer;
        private double travelled;

        public event FlyStateChangeHandler FlyStateChange;

        public void CreatePathFly(Camera camera, List<PathFlyNodeInfo> path, FlyType type)
        {
            control = camera != null ? camera.Control : null;
            this.path = path ?? new List<PathFlyNodeInfo>();
        }

        public void SetViewType(FlyViewType type)
        {
            viewType = type;
        }

        public void SetSpeedInfo(SpeedInfo info)
        {
            if (info != null)
                speed = info;
        }

        /// <summary>The model shown flying (third-person view).</summary>
        public void SetModelInfo(ModelInfo model)
        {
            this.model = model;
        }

        public void SetIsFollowTerrain(bool follow)
        {
            followTerrain = follow;
        }

        public void Begin()
        {
            if (control == null || path.Count < 2)
                return;
            End();
            travelled = 0;
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => Step();
            timer.Start();
            FlyStateChange?.Invoke(this, new FlyStateChangeEventArgs(FlyStateType.FlyState_Fly));
        }

        public void End()
        {
            if (timer == null)
                return;
            timer.Stop();
            timer.Dispose();
            timer = null;
            FlyStateChange?.Invoke(this, new FlyStateChangeEventArgs(FlyStateType.FlyState_EndFly));
        }

        public bool IsFlying()
        {
            return timer != null;
        }

        public void DistroyPathFly()
        {
            End();
            path = new List<PathFlyNodeInfo>();
        }

        // Moves on by the distance of one step (the set speed, or the path length over the set time) and ends at the path's end.
        private void Step()
        {
            double length = 0;
            for (int i = 1; i < path.Count; i++)
                length += Distance(path[i - 1], path[i]);
            double perSecond = speed.Type == SpeedType.SpeedType_Time && speed.TimeValue > 0 ? length / speed.TimeValue : Math.Max(speed.SpeedValue, 1e-6);
            travelled += perSecond * 0.05;
            double left = travelled;
            for (int i = 1; i < path.Count; i++)
            {
                double d = Distance(path[i - 1], path[i]);
                if (left <= d)
                {
                    double t = d > 0 ? left / d : 0;
                    PathFlyNodeInfo a = path[i - 1], b = path[i];
                    double heading = Math.Atan2(b.Pos.X - a.Pos.X, b.Pos.Y - a.Pos.Y) * 180 / Math.PI;
                    control.Jump(a.Pos.X + (b.Pos.X - a.Pos.X) * t, a.Pos.Y + (b.Pos.Y - a.Pos.Y) * t, a.Pos.Z + (b.Pos.Z - a.Pos.Z) * t, heading, a.PitchAngle, 0);
                    return;
                }
                left -= d;
            }
            PathFlyNodeInfo last = path[path.Count - 1];
            control.Jump(last.Pos.X, last.Pos.Y, last.Pos.Z, 0, last.PitchAngle, 0);
            End();
        }

        private static double Distance(PathFlyNodeInfo a, PathFlyNodeInfo b)
        {
            double dx = b.Pos.X - a.Pos.X, dy = b.Pos.Y - a.Pos.Y, dz = b.Pos.Z - a.Pos.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }
}
