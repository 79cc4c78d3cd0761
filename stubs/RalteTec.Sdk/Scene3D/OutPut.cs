// Stand-in for the GIS SDK's scene output: the view saved as an image, or recorded frame by frame into an AVI video.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RalteTec.Scene3D
{
    public class OutPut
    {
        private readonly SceneControl control;
        private string imagePath;
        private uint imageWidth, imageHeight;
        private string videoPath;
        private uint videoWidth, videoHeight, framesPerSecond;
        private Timer timer;
        private readonly List<byte[]> frames = new List<byte[]>();

        internal OutPut(SceneControl control)
        {
            this.control = control;
        }

        public uint GetViewWidth()
        {
            return (uint)control.Width;
        }

        public uint GetViewHeight()
        {
            return (uint)control.Height;
        }

        /// <summary>Sets the file and the pixel size of the image to write (unit, pixel unit, dpi and overlay are kept as given).</summary>
        public bool SetImageInfo(string path, uint width, uint height, short unit, short pixelUnit, double dpi, bool showOverlay)
        {
            imagePath = path;
            imageWidth = width;
            imageHeight = height;
            return !string.IsNullOrEmpty(path) && width > 0 && height > 0;
        }

        /// <summary>Writes the view as an image of the set size; the format follows the file extension. Returns 1, or 0 on failure.</summary>
        public int OutImage(bool showDialog)
        {
            if (string.IsNullOrEmpty(imagePath) || imageWidth == 0 || imageHeight == 0)
                return 0;
            try
            {
                using (Bitmap bitmap = Capture((int)imageWidth, (int)imageHeight))
                    bitmap.Save(imagePath, FormatOf(imagePath));
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>Sets the AVI file, the frame size and the frames per second of the recording.</summary>
        public void SetVideoInfo(string path, uint width, uint height, uint framesPerSecond)
        {
            videoPath = path;
            videoWidth = Math.Max(1, width) & ~1u;
            videoHeight = Math.Max(1, height) & ~1u;
            this.framesPerSecond = Math.Max(1, framesPerSecond);
        }

        /// <summary>Starts taking a frame of the view at the set rate.</summary>
        public void Start()
        {
            if (string.IsNullOrEmpty(videoPath) || timer != null)
                return;
            frames.Clear();
            timer = new Timer { Interval = (int)Math.Max(1, 1000 / framesPerSecond) };
            timer.Tick += (s, e) => TakeFrame();
            TakeFrame();
            timer.Start();
        }

        /// <summary>Stops recording and writes the frames taken into the AVI file.</summary>
        public void Stop()
        {
            if (timer == null)
                return;
            timer.Stop();
            timer.Dispose();
            timer = null;
            if (frames.Count > 0)
                AviWriter.Write(videoPath, (int)videoWidth, (int)videoHeight, (int)framesPerSecond, frames);
            frames.Clear();
        }

        private void TakeFrame()
        {
            using (Bitmap bitmap = Capture((int)videoWidth, (int)videoHeight))
                frames.Add(AviWriter.Pixels(bitmap));
        }

        private Bitmap Capture(int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Bitmap view = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height)))
            {
                control.DrawToBitmap(view, new Rectangle(0, 0, view.Width, view.Height));
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.DrawImage(view, 0, 0, width, height);
            }
            return bitmap;
        }

        private static ImageFormat FormatOf(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".jpg": case ".jpeg": return ImageFormat.Jpeg;
                case ".bmp": return ImageFormat.Bmp;
                case ".gif": return ImageFormat.Gif;
                case ".tif": case ".tiff": return ImageFormat.Tiff;
            }
            return ImageFormat.Png;
        }

        // Writes uncompressed 24-bit frames as a RIFF AVI file.
        private static class AviWriter
        {
            internal static byte[] Pixels(Bitmap bitmap)
            {
                int stride = (bitmap.Width * 3 + 3) & ~3;
                byte[] data = new byte[stride * bitmap.Height];
                BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < bitmap.Height; y++)
                    System.Runtime.InteropServices.Marshal.Copy(bits.Scan0 + y * bits.Stride, data, (bitmap.Height - 1 - y) * stride, stride);
                bitmap.UnlockBits(bits);
                return data;
            }

            internal static void Write(string path, int width, int height, int fps, List<byte[]> frames)
            {
                int frameSize = frames[0].Length;
                using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                {
                    int moviSize = 4 + frames.Count * (8 + frameSize);
                    int hdrlSize = 4 + (8 + 56) + (8 + 4 + (8 + 56) + (8 + 40));
                    Tag(w, "RIFF"); w.Write(4 + (8 + hdrlSize) + (8 + moviSize) + (8 + 16 * frames.Count)); Tag(w, "AVI ");
                    Tag(w, "LIST"); w.Write(hdrlSize); Tag(w, "hdrl");
                    Tag(w, "avih"); w.Write(56);
                    w.Write(1000000 / fps); w.Write(frameSize * fps); w.Write(0); w.Write(0x10); w.Write(frames.Count); w.Write(0); w.Write(1);
                    w.Write(frameSize); w.Write(width); w.Write(height); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                    Tag(w, "LIST"); w.Write(4 + (8 + 56) + (8 + 40)); Tag(w, "strl");
                    Tag(w, "strh"); w.Write(56);
                    Tag(w, "vids"); Tag(w, "DIB "); w.Write(0); w.Write((short)0); w.Write((short)0); w.Write(0); w.Write(1); w.Write(fps); w.Write(0);
                    w.Write(frames.Count); w.Write(frameSize); w.Write(-1); w.Write(0); w.Write((short)0); w.Write((short)0); w.Write((short)width); w.Write((short)height);
                    Tag(w, "strf"); w.Write(40);
                    w.Write(40); w.Write(width); w.Write(height); w.Write((short)1); w.Write((short)24); w.Write(0); w.Write(frameSize); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                    Tag(w, "LIST"); w.Write(moviSize); Tag(w, "movi");
                    foreach (byte[] frame in frames)
                    {
                        Tag(w, "00db"); w.Write(frame.Length); w.Write(frame);
                    }
                    Tag(w, "idx1"); w.Write(16 * frames.Count);
                    for (int i = 0; i < frames.Count; i++)
                    {
                        Tag(w, "00db"); w.Write(0x10); w.Write(4 + i * (8 + frameSize)); w.Write(frameSize);
                    }
                }
            }

            private static void Tag(BinaryWriter w, string tag)
            {
                w.Write(Encoding.ASCII.GetBytes(tag));
            }
        }
    }
}
