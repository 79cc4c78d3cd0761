// Stand-in for the GIS SDK's particle emitter: where particles start, how fast, how long they live, their colours.
using System.Drawing;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class Emitter
    {
        private Color startColour = Color.White;
        private Color endColour = Color.White;

        internal Emitter(EmitterType type)
        {
            Type = type;
        }

        public EmitterType Type { get; private set; }
        public Dot3D Offset { get; set; } = new Dot3D();
        public Dot3D Direction { get; set; } = new Dot3D(0, 0, 1);
        public float EmissionRate { get; set; } = 10;
        public float Angle { get; set; }
        public float MinDuration { get; private set; }
        public float MaxDuration { get; private set; }
        public float MinRepeatDelay { get; private set; }
        public float MaxRepeatDelay { get; private set; }
        public float MinVelocity { get; private set; } = 1;
        public float MaxVelocity { get; private set; } = 1;
        public float MinLiveTime { get; private set; } = 5;
        public float MaxLiveTime { get; private set; } = 5;

        public Color GetStartColour()
        {
            return startColour;
        }

        public Color GetEndColour()
        {
            return endColour;
        }

        public void SetColourRange(Color start, Color end)
        {
            startColour = start;
            endColour = end;
        }

        public void SetDurationRange(float min, float max)
        {
            MinDuration = min;
            MaxDuration = max;
        }

        public void SetRepeatDelayRange(float min, float max)
        {
            MinRepeatDelay = min;
            MaxRepeatDelay = max;
        }

        public void SetVelocityRange(float min, float max)
        {
            MinVelocity = min;
            MaxVelocity = max;
        }

        public void SetTimeLiveRange(float min, float max)
        {
            MinLiveTime = min;
            MaxLiveTime = max;
        }
    }
}
