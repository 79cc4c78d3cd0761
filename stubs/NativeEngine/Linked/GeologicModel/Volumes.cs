// Stand-in for the native engine's physical-property body import: one box per row of a text table.
using System.Globalization;
using System.IO;
using System.Linq;
using RalteTec.GeoObjects.Geometry3D;

namespace NativeEngine
{
    internal static unsafe class Volumes
    {
        /// <summary>
        /// Reads rows (comma or blank separated; column numbers from 1) of centre x, y, z, length, width, height and
        /// value, and appends a box per row to the bodies behind the handle; the number of boxes.
        /// </summary>
        public static int BlocksFromTable(void* multiEntity, string file, int x, int y, int z, int len, int wid, int hei, int val)
        {
            GeoMultiEntity set = State.Managed<GeoMultiEntity>(multiEntity);
            if (set == null || file == null || !File.Exists(file))
                return 0;
            int n = 0;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] c = line.Split(new[] { ',', ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
                double[] v = new double[6];
                int[] cols = { x, y, z, len, wid, hei };
                bool ok = true;
                for (int i = 0; i < 6; i++)
                    ok &= cols[i] >= 1 && cols[i] <= c.Length && double.TryParse(c[cols[i] - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]);
                if (!ok)
                    continue;
                GeoAnyEntity box = Boreholes.Prism(v[0], v[1], v[2] + v[5] / 2, v[2] - v[5] / 2, System.Math.Sqrt(v[3] * v[3] + v[4] * v[4]) / 2, 4);
                set.Append(box);
                n++;
            }
            return n;
        }
    }
}
