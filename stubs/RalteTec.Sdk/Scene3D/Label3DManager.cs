// Stand-in for the GIS SDK's 3D label manager: text and image labels of a scene view, kept by name.
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class Label3DManager : IDisposable
    {
        /// <summary>One label: its position, text or image, size, colour and height mode.</summary>
        public class Label
        {
            public Dot3D Pos;
            public string Text, Image, Font;
            public double Size;
            public uint Color;
            public ElevationType Elevation;
        }

        private readonly Dictionary<string, Label> labels = new Dictionary<string, Label>();
        private int next;

        public SceneControl View { get; private set; }

        /// <summary>The labels by name.</summary>
        public IDictionary<string, Label> Labels
        {
            get { return labels; }
        }

        public void SetActiveView(SceneControl view)
        {
            View = view;
        }

        /// <summary>Whether labels are hidden behind the models in front of them.</summary>
        public bool DepthCheckEnabled { get; private set; }

        public void setDepthCheckEnabled(bool enabled)
        {
            DepthCheckEnabled = enabled;
        }

        private string Add(Label label)
        {
            string name = "Label" + (++next);
            labels[name] = label;
            if (View != null)
                View.Invalidate();
            return name;
        }

        public string AddLabelText(string text, Dot3D pos, string font, double size, uint color, bool bold)
        {
            return AddLabelText(text, pos, font, size, color, bold, 1E20, 1E-20, ElevationType.Absolute, "");
        }

        public string AddLabelText(string text, Dot3D pos, string font, double size, uint color, bool bold, double maxScale, double minScale)
        {
            return AddLabelText(text, pos, font, size, color, bold, maxScale, minScale, ElevationType.Absolute, "");
        }

        public string AddLabelText(string text, Dot3D pos, string font, double size, uint color, bool bold, double maxScale, double minScale, ElevationType elevation)
        {
            return AddLabelText(text, pos, font, size, color, bold, maxScale, minScale, elevation, "");
        }

        public string AddLabelText(string text, Dot3D pos, string font, double size, uint color, bool bInScreenTran, double fMaxScreenDis, double fMinScreenDis, ElevationType elevationType, string urlImage)
        {
            return Add(new Label { Text = text, Pos = pos != null ? pos.Clone() : new Dot3D(), Font = font, Size = size, Color = color, Elevation = elevationType });
        }

        /// <summary>Adds an image label at pos; its name.</summary>
        public string AddLabelImage(Dot3D pos, string image, double size, double maxScale, double minScale, ElevationType elevation, string tag)
        {
            return Add(new Label { Image = image, Pos = pos != null ? pos.Clone() : new Dot3D(), Size = size, Elevation = elevation });
        }

        public void UpdateLabelImg(string name, string image, Dot size)
        {
            Label label;
            if (name != null && labels.TryGetValue(name, out label))
            {
                label.Image = image;
                if (size != null)
                    label.Size = size.X;
            }
        }

        /// <summary>The position of the label (pos stays as it is for an unknown name).</summary>
        public void GetLabelPos(string name, ref Dot3D pos)
        {
            Label label;
            if (name != null && labels.TryGetValue(name, out label))
                pos = label.Pos.Clone();
        }

        public void UpdateLabelPos(string name, Dot3D pos)
        {
            Label label;
            if (name != null && pos != null && labels.TryGetValue(name, out label))
                label.Pos = pos.Clone();
        }

        public void RemoveLabel(string name)
        {
            if (name != null)
                labels.Remove(name);
        }

        public void RemoveLabelAll()
        {
            labels.Clear();
        }

        public void Dispose()
        {
            labels.Clear();
        }
    }
}
