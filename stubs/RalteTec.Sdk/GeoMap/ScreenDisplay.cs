// Stand-in for the GIS SDK's screen display: the view's drawing, kept in a memory bitmap.
using System;
using System.Drawing;

namespace RalteTec.GeoMap
{
    public class ScreenDisplay : Display
    {
        private readonly Func<Bitmap> source;
        private IntPtr memBitmap = IntPtr.Zero;

        internal ScreenDisplay(Func<Bitmap> source)
        {
            this.source = source;
        }

        /// <summary>True when BackUpMemBitmap copied the view's drawing.</summary>
        public bool MemBmpValid
        {
            get { return memBitmap != IntPtr.Zero; }
        }

        /// <summary>A bitmap handle of the last copy of the view's drawing.</summary>
        public IntPtr MemBitmap
        {
            get { return memBitmap; }
        }

        public void BackUpMemBitmap()
        {
            Bitmap bitmap = source();
            memBitmap = bitmap != null ? bitmap.GetHbitmap() : IntPtr.Zero;
        }
        public System.IntPtr MemHDC { get; set; }
    }
}
