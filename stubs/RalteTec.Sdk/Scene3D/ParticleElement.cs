// Stand-in for the GIS SDK's particle system element (rain, snow, fire...): effects placed at a point of a scene.
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class ParticleElement : Render3DElement
    {
        private readonly List<ParticleEffect> effects = new List<ParticleEffect>();

        public ParticleElement()
        {
            TemplateType = DefParticleType.User;
        }

        public Dot3D Scale { get; set; } = new Dot3D(1, 1, 1);

        public DefParticleType TemplateType
        {
            get { return (DefParticleType)GetProperty("TemplateType"); }
            private set { SetProperty("TemplateType", value); }
        }

        /// <summary>A built-in particle system of the template, used as it is.</summary>
        public static ParticleElement GetDefaultParticle(DefParticleType type)
        {
            ParticleElement element = FromTemplate(type);
            element.TemplateType = type;
            return element;
        }

        /// <summary>A particle system the user edits, filled from the template's effects.</summary>
        public static ParticleElement GetUserParticleFromTemplate(DefParticleType type)
        {
            ParticleElement element = FromTemplate(type);
            element.TemplateType = DefParticleType.User;
            return element;
        }

        private static ParticleElement FromTemplate(DefParticleType type)
        {
            ParticleElement element = new ParticleElement();
            ParticleEffect effect = element.AddParticleEffect();
            effect.Name = type.ToString();
            Emitter emitter = effect.AddParticleEmitter(type == DefParticleType.DefaultTemplate || type == DefParticleType.SnowTemplate
                ? EmitterType.BoxEmitterType : EmitterType.PointEmitterType);
            if (type == DefParticleType.DefaultTemplate || type == DefParticleType.SnowTemplate)
                emitter.Direction = new Dot3D(0, 0, -1);
            return element;
        }

        public ParticleEffect AddParticleEffect()
        {
            ParticleEffect effect = new ParticleEffect();
            effects.Add(effect);
            return effect;
        }

        public ParticleEffect GetParticleEffect(int index)
        {
            return index >= 0 && index < effects.Count ? effects[index] : null;
        }

        public int GetParticleEffectNum()
        {
            return effects.Count;
        }

        /// <summary>Removes the effect; returns how many were removed (0 when the element did not hold it).</summary>
        public int RemoveParticleEffect(ParticleEffect effect)
        {
            return effects.Remove(effect) ? 1 : 0;
        }
    }
}
