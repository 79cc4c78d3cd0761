/*
 * Carries the Dot3D picked for a new particle. The constructor stores the point, and the read-only
 * Position property returns that same reference.
 */
using System;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 在添加粒子点时触发的事件
    /// </summary>
    public class ParticlePositionEventArgs : EventArgs
    {
        Dot3D dot3D;

        /// <summary>
        /// 粒子放置坐标事件
        /// </summary>
        /// <param name="dot3D">投影平面坐标</param>
        public ParticlePositionEventArgs(Dot3D dot3D)
        {
            this.dot3D = dot3D;
        }
        /// <summary>
        /// 粒子放置的三维坐标
        /// </summary>
        public Dot3D Position
        {
            get
            {
                return dot3D;
            }
        }
    }
}
