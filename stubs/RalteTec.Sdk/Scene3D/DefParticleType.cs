// Stand-in for the GIS SDK's particle system templates (callers spell each template several ways; one value per template).
namespace RalteTec.Scene3D
{
    public enum DefParticleType
    {
        User = 0,
        DefaultTemplate = 1, Rain = DefaultTemplate,
        ExploseTemplate = 2, FireWorks = ExploseTemplate,
        FireTemplate = 3, Fountain = FireTemplate,
        SmokeTemplate = 4, Smog = SmokeTemplate,
        SnowTemplate = 5, Snow = SnowTemplate,
    }
}
