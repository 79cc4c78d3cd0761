// Stand-in for the GIS SDK's printer settings (margins in millimetres, papers in tenths of a millimetre).
using System;

namespace RalteTec.GeoMap
{
    public class Printer
    {
        private static readonly string[] paperNames = { "A4", "A3", "Letter" };
        private static readonly int[,] paperSizes = { { 2100, 2970 }, { 2970, 4200 }, { 2159, 2794 } };
        private static readonly string[] paperSources = { "Automatic" };
        private static long lastHandle;

        public Printer()
        {
            Handle = new IntPtr(System.Threading.Interlocked.Increment(ref lastHandle));
            CopyCount = 1;
            FromPage = 1;
            ToPage = 1;
            CurPaper = 0;
            LeftMargin = RightMargin = TopMargin = BottomMargin = 10;
        }

        public IntPtr Handle { get; private set; }
        public string Name { get; set; }
        public double LeftMargin { get; set; }
        public double RightMargin { get; set; }
        public double TopMargin { get; set; }
        public double BottomMargin { get; set; }
        public int CopyCount { get; set; }
        public int CurPaper { get; set; }
        public int CurPaperSource { get; set; }
        public int FromPage { get; set; }
        public int ToPage { get; set; }
        public bool IsPartialPrint { get; set; }
        public PageOrientation Orientation { get; set; }

        public int PaperCount
        {
            get { return paperNames.Length; }
        }

        public int PaperSourceCount
        {
            get { return paperSources.Length; }
        }

        public string GetPaperName(int paper)
        {
            return paper >= 0 && paper < paperNames.Length ? paperNames[paper] : "";
        }

        public void GetPaperSize(int paper, out int width, out int height)
        {
            bool known = paper >= 0 && paper < paperNames.Length;
            width = known ? paperSizes[paper, 0] : 0;
            height = known ? paperSizes[paper, 1] : 0;
        }

        public string GetPaperSourceName(int source)
        {
            return source >= 0 && source < paperSources.Length ? paperSources[source] : "";
        }

        public int GetPaperSourceIndex(string name)
        {
            return Array.IndexOf(paperSources, name);
        }

        public string GetState()
        {
            return string.IsNullOrEmpty(Name) ? "" : "Ready";
        }

        public void CopyInfo(Printer source)
        {
            if (source == null)
                return;
            Name = source.Name;
            LeftMargin = source.LeftMargin;
            RightMargin = source.RightMargin;
            TopMargin = source.TopMargin;
            BottomMargin = source.BottomMargin;
            CopyCount = source.CopyCount;
            CurPaper = source.CurPaper;
            CurPaperSource = source.CurPaperSource;
            FromPage = source.FromPage;
            ToPage = source.ToPage;
            IsPartialPrint = source.IsPartialPrint;
            Orientation = source.Orientation;
        }

        public void Dispose()
        {
        }
        /// <summary>Shows the printer's property sheet (paper, margins, orientation, copies); true when it was closed with OK and the settings taken.</summary>
        public bool SetPrintProperty()
        {
            var copy = new Printer();
            copy.CopyInfo(this);
            using (var form = new System.Windows.Forms.Form { Text = "Printer properties", ClientSize = new System.Drawing.Size(340, 380) })
            {
                var buttons = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 34, FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft };
                var cancel = new System.Windows.Forms.Button { Text = "Cancel", DialogResult = System.Windows.Forms.DialogResult.Cancel };
                var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = System.Windows.Forms.DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(new System.Windows.Forms.PropertyGrid { Dock = System.Windows.Forms.DockStyle.Fill, SelectedObject = copy });
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;
            }
            CopyInfo(copy);
            return true;
        }
        public int MinBottomMargin { get; set; }
        public int MinLeftMargin { get; set; }
        public int MinRightMargin { get; set; }
        public int MinTopMargin { get; set; }
    }
}
