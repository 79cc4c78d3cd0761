/*
 * Holds a map line's dots together with a single X and Y value.
 */
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.G3DSectionEdit.Plugin
{
	internal class PmLineInfo
	{
		public Dots mapLine;

		public double X;

		public double Y;
	}
}
