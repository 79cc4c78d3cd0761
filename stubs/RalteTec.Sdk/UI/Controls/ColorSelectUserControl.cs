// Stand-in for the GIS SDK's color select user control: the colours of a colour library in use, as numbered swatches in
// the library's order; a swatch clicked is the selected colour.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.UI.Controls
{
    public class ColorSelectUserControl : System.Windows.Forms.UserControl
    {
        private const int CellWidth = 30, CellHeight = 20;
        private int selectColorNumber;

        public ColorSelectUserControl()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = System.Drawing.Color.White;
        }

        public event ColorChangedHandler SelectColorChangedEvent;
        /// <summary>The colour library the numbers refer to.</summary>
        public RalteTec.GeoMap.ColorLibrary ColorLibrary { get; private set; }

        public void Init(RalteTec.GeoMap.ColorLibrary colorLibrary, object arg2)
        {
            ColorLibrary = colorLibrary;
            Invalidate();
        }

        /// <summary>The selected colour's number (its swatch framed).</summary>
        public int SelectColorNumber
        {
            get { return selectColorNumber; }
            set
            {
                selectColorNumber = value;
                Invalidate();
            }
        }

        // The numbers of the library's colours in use, in the library's order.
        private List<int> Numbers()
        {
            List<int> numbers = new List<int>();
            for (int i = 0; ColorLibrary != null && i < ColorLibrary.ColorCount; i++)
            {
                int no = ColorLibrary.GetColorNo(i);
                if (ColorLibrary.IsColorValid(no))
                    numbers.Add(no);
            }
            return numbers;
        }

        private int Columns
        {
            get { return Math.Max(1, ClientSize.Width / CellWidth); }
        }

        /// <summary>The size that shows the colours in rows of the columns given (at most the rows given, scrolled beyond).</summary>
        internal Size GridSize(int columns, int rows)
        {
            int count = Numbers().Count;
            return new Size(columns * CellWidth + SystemInformation.VerticalScrollBarWidth, Math.Min(rows, Math.Max(1, (count + columns - 1) / columns)) * CellHeight + 2);
        }

        private Rectangle Cell(int index)
        {
            return new Rectangle(index % Columns * CellWidth + AutoScrollPosition.X + 1, index / Columns * CellHeight + AutoScrollPosition.Y + 1, CellWidth - 2, CellHeight - 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<int> numbers = Numbers();
            Size all = new Size(0, (numbers.Count + Columns - 1) / Columns * CellHeight + 2);
            if (AutoScrollMinSize != all)
                AutoScrollMinSize = all;
            using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                for (int i = 0; i < numbers.Count; i++)
                {
                    Rectangle r = Cell(i);
                    System.Drawing.Color color = ColorLibrary.GetColor(numbers[i]);
                    using (Brush brush = new SolidBrush(color))
                        e.Graphics.FillRectangle(brush, r);
                    e.Graphics.DrawString(numbers[i].ToString(), Font, Dark(color) ? Brushes.White : Brushes.Black, r, centred);
                    e.Graphics.DrawRectangle(numbers[i] == selectColorNumber ? Pens.Black : Pens.Gray, r.X - 1, r.Y - 1, r.Width + 1, r.Height + 1);
                    if (numbers[i] == selectColorNumber)
                        e.Graphics.DrawRectangle(Pens.White, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
        }

        /// <summary>Whether the colour is dark enough to take white text.</summary>
        internal static bool Dark(System.Drawing.Color color)
        {
            return color.R * 299 + color.G * 587 + color.B * 114 < 128000;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            List<int> numbers = Numbers();
            for (int i = 0; i < numbers.Count && e.Button == MouseButtons.Left; i++)
                if (Cell(i).Contains(e.Location))
                {
                    SelectColorNumber = numbers[i];
                    if (SelectColorChangedEvent != null)
                        SelectColorChangedEvent();
                    return;
                }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }
}
