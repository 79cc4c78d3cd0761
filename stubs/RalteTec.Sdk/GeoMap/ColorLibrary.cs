// Stand-in for the GIS SDK's colour library: numbered colours of a system library (RGB, name, in use or free for
// reuse) and its special (spot) colours as CMYK, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoMap
{
    public class ColorLibrary
    {
        private static readonly System.Drawing.Color[] standard =
        {
            System.Drawing.Color.Black, System.Drawing.Color.Black, System.Drawing.Color.Blue, System.Drawing.Color.Green,
            System.Drawing.Color.Cyan, System.Drawing.Color.Red, System.Drawing.Color.Magenta, System.Drawing.Color.Brown,
            System.Drawing.Color.LightGray, System.Drawing.Color.White, System.Drawing.Color.Gray, System.Drawing.Color.LightBlue,
            System.Drawing.Color.LightGreen, System.Drawing.Color.LightCyan, System.Drawing.Color.Pink, System.Drawing.Color.Yellow
        };

        internal static readonly ColorLibrary Default = new ColorLibrary();

        private class Entry
        {
            public System.Drawing.Color Rgb;
            public string Name = "";
            public bool Valid = true;
        }

        // The colours by number (the index).
        private readonly List<Entry> entries = standard.Select(c => new Entry { Rgb = c }).ToList();
        private readonly List<byte[]> specials = new List<byte[]>();

        /// <summary>The system library the colours belong to.</summary>
        internal SystemLibrary Owner { get; set; }

        public int Count
        {
            get { return entries.Count; }
        }

        public System.Drawing.Color GetColor(int colorNo)
        {
            return colorNo >= 0 && colorNo < entries.Count ? entries[colorNo].Rgb : System.Drawing.Color.White;
        }

        /// <summary>The number of the library colour nearest to the RGB value.</summary>
        public int FindNearColorNoByRgb(int r, int g, int b)
        {
            int best = 1;
            double bestDistance = double.MaxValue;
            for (int i = 1; i < entries.Count; i++)
            {
                if (!entries[i].Valid)
                    continue;
                System.Drawing.Color c = entries[i].Rgb;
                double d = Math.Pow(c.R - r, 2) + Math.Pow(c.G - g, 2) + Math.Pow(c.B - b, 2);
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = i;
                }
            }
            return best;
        }

        /// <summary>Adds the colour at the next number, which the colour gets; the number.</summary>
        public int AddColor(Color clr)
        {
            entries.Add(new Entry { Rgb = System.Drawing.Color.FromArgb(clr.R, clr.G, clr.B), Name = clr.Name ?? "" });
            clr.ColorNo = entries.Count - 1;
            return clr.ColorNo;
        }

        /// <summary>Appends a special colour (CMYK); the number of special colours (0: not added).</summary>
        public int AddSpecialColor(int arg1, int arg2, int arg3, int arg4)
        {
            specials.Add(new[] { (byte)arg1, (byte)arg2, (byte)arg3, (byte)arg4 });
            return specials.Count;
        }

        public void CmykToRgb(byte cValue, byte mValue, byte yValue, byte kValue, out byte rValue, out byte gValue, out byte bValue)
        {
            rValue = (byte)((255 - cValue) * (255 - kValue) / 255);
            gValue = (byte)((255 - mValue) * (255 - kValue) / 255);
            bValue = (byte)((255 - yValue) * (255 - kValue) / 255);
        }

        /// <summary>The numbers free for a new colour (those of removed colours).</summary>
        public int[] GetCanUseColorNos()
        {
            return Enumerable.Range(0, entries.Count).Where(i => !entries[i].Valid).ToArray();
        }

        /// <summary>The library colour of the number (null when there is none).</summary>
        public Color GetColorByNo(int c_colorNo)
        {
            if (c_colorNo < 0 || c_colorNo >= entries.Count)
                return null;
            Entry e = entries[c_colorNo];
            return new Color { ColorNo = c_colorNo, Name = e.Name, R = e.Rgb.R, G = e.Rgb.G, B = e.Rgb.B };
        }

        /// <summary>The number of the i-th colour.</summary>
        public int GetColorNo(int i)
        {
            return i;
        }

        public void GetSpecialColor(int index, out byte cValue, out byte mValue, out byte yValue, out byte kValue)
        {
            byte[] v = index >= 0 && index < specials.Count ? specials[index] : new byte[4];
            cValue = v[0];
            mValue = v[1];
            yValue = v[2];
            kValue = v[3];
        }

        public SystemLibrary GetSystemLibrary()
        {
            return Owner;
        }

        public bool IsColorValid(int colorNo)
        {
            return colorNo >= 0 && colorNo < entries.Count && entries[colorNo].Valid;
        }

        public bool RemoveLastSpecialColor()
        {
            if (specials.Count == 0)
                return false;
            specials.RemoveAt(specials.Count - 1);
            return true;
        }

        /// <summary>The library is kept in memory as it is changed: nothing is left to write.</summary>
        public void Save()
        {
        }

        /// <summary>Marks the colour of the number in use or removed (free for reuse).</summary>
        public bool SetColorValidFlag(int index, bool arg2)
        {
            if (index < 0 || index >= entries.Count)
                return false;
            entries[index].Valid = arg2;
            return true;
        }

        public void SetSpecialColor(int index, byte c, byte m, byte y, byte k)
        {
            if (index >= 0 && index < specials.Count)
                specials[index] = new[] { c, m, y, k };
        }

        /// <summary>Stores the colour (RGB and name) at its number, which is in use again.</summary>
        public bool UpdateColor(Color changeClr)
        {
            if (changeClr == null || changeClr.ColorNo < 0 || changeClr.ColorNo >= entries.Count)
                return false;
            Entry e = entries[changeClr.ColorNo];
            e.Rgb = System.Drawing.Color.FromArgb(changeClr.R, changeClr.G, changeClr.B);
            e.Name = changeClr.Name ?? "";
            e.Valid = true;
            return true;
        }

        public int ColorCount
        {
            get { return entries.Count; }
        }

        /// <summary>The library's native handle: one per library.</summary>
        public object Handle { get; set; } = new object();

        public int SpecialColorCount
        {
            get { return specials.Count; }
        }
    }
}
