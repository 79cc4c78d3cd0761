// Stand-in for the GIS SDK's print layout of a document: a page (millimetres) holding map frames, lines and text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public class Layout : DocumentItem
    {
        private readonly List<LayoutElement> elements = new List<LayoutElement>();
        private double width = 210;
        private double height = 297;

        public int Count
        {
            get { return elements.Count; }
        }

        public LayoutElement GetElement(int index)
        {
            return index >= 0 && index < elements.Count ? elements[index] : null;
        }

        public int Append(LayoutElement element)
        {
            if (element == null)
                return -1;
            element.Parent = this;
            if (!elements.Contains(element))
                elements.Add(element);
            OnPropertyChanged("Elements");
            return elements.IndexOf(element);
        }

        public bool Remove(LayoutElement element)
        {
            bool removed = elements.Remove(element);
            if (removed)
                OnPropertyChanged("Elements");
            return removed;
        }

        /// <summary>Puts the element above the others (drawn last).</summary>
        public void BringToFront(LayoutElement element)
        {
            if (elements.Remove(element))
                elements.Add(element);
        }

        /// <summary>The first map frame showing the map.</summary>
        public LayoutElement GetElementByMap(Map map)
        {
            return elements.OfType<MapElement>().FirstOrDefault(e => e.GetMap() == map);
        }

        public void GetLayoutSize(ref double layoutWidth, ref double layoutHeight)
        {
            layoutWidth = width;
            layoutHeight = height;
        }

        public void SetLayoutSize(double layoutWidth, double layoutHeight)
        {
            if (layoutWidth > 0)
                width = layoutWidth;
            if (layoutHeight > 0)
                height = layoutHeight;
            OnPropertyChanged("Size");
        }

        /// <summary>The page drawn into an image of the given pixel size, encoded in the given format.</summary>
        public bool OutputToStream(int imageWidth, int imageHeight, ImgType type, bool transparent, int backColorNo, bool highQuality, out byte[] data)
        {
            using (var bitmap = new Bitmap(Math.Max(1, imageWidth), Math.Max(1, imageHeight)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(transparent ? System.Drawing.Color.Transparent : ColorLibrary.Default.GetColor(backColorNo));
                    Draw(g, MapPainter.Fit(new Rect(0, 0, width, height), bitmap.Width, bitmap.Height));
                }
                using (var stream = new MemoryStream())
                {
                    bitmap.Save(stream, Map.ImageFormatOf(type));
                    data = stream.ToArray();
                }
            }
            return true;
        }

        internal void Draw(Graphics g, Transformation trans)
        {
            RectangleF page = LayoutElement.ToDevice(new Rect(0, 0, width, height), trans);
            g.FillRectangle(Brushes.Gray, page.X + 4, page.Y + 4, page.Width, page.Height);
            g.FillRectangle(Brushes.White, page);
            g.DrawRectangle(Pens.Black, page.X, page.Y, page.Width, page.Height);
            foreach (LayoutElement element in elements)
                element.Draw(g, trans);
        }
    }
}
