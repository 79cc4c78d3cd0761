// Stand-in for the GIS SDK's random theme: each feature shown in a colour drawn at random (from the seed and its id).
namespace RalteTec.GeoMap
{
    public class RandomTheme : Theme
    {
        public RandomTheme()
        {
            Type = ThemeType.Random;
            Visible = true;
            Seed = 1;
        }

        /// <summary>The seed the colours are drawn from: another seed, other colours.</summary>
        public int Seed { get; set; }

        /// <summary>The colour number (1-255) of the feature.</summary>
        public int GetColor(long id)
        {
            return new System.Random(unchecked(Seed * 7919 + (int)id)).Next(1, 256);
        }
    }
}
