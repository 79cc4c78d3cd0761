// Stand-in for the GIS SDK's library colour: a numbered RGB/CMYK colour with optional special-colour (spot) values.
namespace RalteTec.GeoMap
{
    public class Color
    {
        private byte[] special = new byte[0];
        private byte bc, bm, by, bk;

        public int ColorNo { get; set; }
        public string Name { get; set; }
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }

        public int SpecialColorCount
        {
            get { return special.Length; }
            set { System.Array.Resize(ref special, value < 0 ? 0 : value); }
        }

        public Color Clone()
        {
            Color c = (Color)MemberwiseClone();
            c.special = (byte[])special.Clone();
            return c;
        }

        public void SetRGB(byte cr, byte cg, byte cb)
        {
            R = cr;
            G = cg;
            B = cb;
        }

        public void Dispose()
        {
        }

        public void GetRGB(out byte cr, out byte cg, out byte cb)
        {
            cr = (byte)R;
            cg = (byte)G;
            cb = (byte)B;
        }

        /// <summary>CMYK from the RGB value.</summary>
        public void GetCMYK(out byte c, out byte m, out byte y, out byte k)
        {
            int kk = 255 - System.Math.Max(R, System.Math.Max(G, B));
            k = (byte)kk;
            if (kk == 255)
            {
                c = m = y = 0;
                return;
            }
            c = (byte)((255 - R - kk) * 255 / (255 - kk));
            m = (byte)((255 - G - kk) * 255 / (255 - kk));
            y = (byte)((255 - B - kk) * 255 / (255 - kk));
        }

        public void GetBaseCMYK(out byte c, out byte m, out byte y, out byte k)
        {
            c = bc;
            m = bm;
            y = by;
            k = bk;
        }

        /// <summary>Sets the base CMYK and the RGB value it gives.</summary>
        public void SetBaseCMYK(byte c, byte m, byte y, byte k)
        {
            bc = c;
            bm = m;
            by = y;
            bk = k;
            R = (255 - c) * (255 - k) / 255;
            G = (255 - m) * (255 - k) / 255;
            B = (255 - y) * (255 - k) / 255;
        }

        public byte GetSpecialColorValue(int i)
        {
            return i >= 0 && i < special.Length ? special[i] : (byte)0;
        }

        public void SetSpecialColorValue(int index, byte value)
        {
            if (index >= special.Length)
                SpecialColorCount = index + 1;
            if (index >= 0)
                special[index] = value;
        }
    }
}
