// Stand-in for the GIS SDK's colour library: colour numbers of a system library mapped to RGB.
using System;
using System.Drawing;

namespace RalteTec.GeoMap
{
    public class ColorLibrary
    {
        private static readonly System.Drawing.Color[] colors =
        {
            System.Drawing.Color.Black, System.Drawing.Color.Black, System.Drawing.Color.Blue, System.Drawing.Color.Green,
            System.Drawing.Color.Cyan, System.Drawing.Color.Red, System.Drawing.Color.Magenta, System.Drawing.Color.Brown,
            System.Drawing.Color.LightGray, System.Drawing.Color.White, System.Drawing.Color.Gray, System.Drawing.Color.LightBlue,
            System.Drawing.Color.LightGreen, System.Drawing.Color.LightCyan, System.Drawing.Color.Pink, System.Drawing.Color.Yellow
        };

        internal static readonly ColorLibrary Default = new ColorLibrary();

        // Colours added to the library after the standard ones (numbers from colors.Length on).
        private readonly System.Collections.Generic.List<System.Drawing.Color> added = new System.Collections.Generic.List<System.Drawing.Color>();

        public int Count
        {
            get { return colors.Length + added.Count; }
        }

        public System.Drawing.Color GetColor(int colorNo)
        {
            if (colorNo >= colors.Length && colorNo < Count)
                return added[colorNo - colors.Length];
            return colorNo >= 0 && colorNo < colors.Length ? colors[colorNo] : System.Drawing.Color.White;
        }

        /// <summary>The number of the library colour nearest to the RGB value.</summary>
        public int FindNearColorNoByRgb(int r, int g, int b)
        {
            int best = 1;
            double bestDistance = double.MaxValue;
            for (int i = 1; i < colors.Length; i++)
            {
                double d = Math.Pow(colors[i].R - r, 2) + Math.Pow(colors[i].G - g, 2) + Math.Pow(colors[i].B - b, 2);
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = i;
                }
            }
            return best;
        }
        /// <summary>Adds the colour; its new number.</summary>
        public int AddColor(Color clr)
        {
            added.Add(System.Drawing.Color.FromArgb(clr.R, clr.G, clr.B));
            return Count - 1;
        }
        public int AddSpecialColor(int arg1, int arg2, int arg3, int arg4)
        {
            return default;
        }
        public void CmykToRgb(byte cValue, byte mValue, byte yValue, byte kValue, out byte rValue, out byte gValue, out byte bValue)
        {
            rValue = default;
            gValue = default;
            bValue = default;
        }
        public int[] GetCanUseColorNos()
        {
            return default;
        }
        /// <summary>The library colour of the number (null when there is none).</summary>
        public Color GetColorByNo(int c_colorNo)
        {
            if (c_colorNo < 0 || c_colorNo >= Count)
                return null;
            System.Drawing.Color c = GetColor(c_colorNo);
            return new Color { ColorNo = c_colorNo, R = c.R, G = c.G, B = c.B };
        }
        public int GetColorNo(int i)
        {
            return default;
        }
        public void GetSpecialColor(int index, out byte cValue, out byte mValue, out byte yValue, out byte kValue)
        {
            cValue = default;
            mValue = default;
            yValue = default;
            kValue = default;
        }
        public SystemLibrary GetSystemLibrary()
        {
            return default;
        }
        public bool IsColorValid(int colorNo)
        {
            return default;
        }
        public bool RemoveLastSpecialColor()
        {
            return default;
        }
        public void Save()
        {
        }
        public bool SetColorValidFlag(int index, bool arg2)
        {
            return default;
        }
        public void SetSpecialColor(int index, byte c, byte m, byte y, byte k)
        {
        }
        public bool UpdateColor(Color changeClr)
        {
            return default;
        }
        public int ColorCount
        {
            get { return Count; }
        }
        public object Handle { get; set; }
        public int SpecialColorCount { get; set; }
    }
}
