// Stand-in for the GIS SDK's particle effect: one kind of particle and the emitters that send it out.
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class ParticleEffect
    {
        private readonly List<Emitter> emitters = new List<Emitter>();
        private ParticleInfo info = new ParticleInfo();

        public string Name { get; set; }

        /// <summary>The constant force (e.g. gravity, wind) the effect's affector puts on its particles.</summary>
        public Dot3D LinearForce { get; set; } = new Dot3D();

        public Emitter AddParticleEmitter(EmitterType type)
        {
            Emitter emitter = type == EmitterType.BoxEmitterType ? new BoxEmitter() : new Emitter(type);
            emitters.Add(emitter);
            return emitter;
        }

        public Emitter GetEmitter(int index)
        {
            return index >= 0 && index < emitters.Count ? emitters[index] : null;
        }

        public void RemoveAllEmitter()
        {
            emitters.Clear();
        }

        public ParticleInfo GetParticleInfo()
        {
            return info.Clone();
        }

        public void SetParticleInfo(ParticleInfo info)
        {
            this.info = info.Clone();
        }
    }
}
