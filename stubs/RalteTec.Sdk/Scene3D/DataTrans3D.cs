// Stand-in for the GIS SDK's 3D data import dialog: reads the triangles of a Wavefront OBJ model file into a new surface class
// (at a GDBP:// URL) and shows it in the scene as a model layer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.PluginEngine;

namespace RalteTec.Scene3D
{
    public class DataTrans3D : Form
    {
        private readonly SceneControl control;
        private readonly TextBox textBox_File = new TextBox { Name = "textBox_File", Location = new Point(110, 14), Width = 300 };
        private readonly TextBox textBox_Result = new TextBox { Name = "textBox_Result", Location = new Point(110, 44), Width = 300 };

        public DataTrans3D(IApplication app, SceneControl control)
        {
            this.control = control;
            Text = "3D data import";
            ClientSize = new Size(460, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Button browse = new Button { Text = "...", Location = new Point(416, 13), Width = 30 };
            browse.Click += (s, e) =>
            {
                using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Wavefront OBJ (*.obj)|*.obj" })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        textBox_File.Text = dialog.FileName;
            };
            Button ok = new Button { Text = "OK", Location = new Point(290, 82), DialogResult = DialogResult.None };
            ok.Click += (s, e) => Import();
            Button cancel = new Button { Text = "Cancel", Location = new Point(371, 82), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Model file:", Location = new Point(12, 17), AutoSize = true }, textBox_File, browse,
                new Label { Text = "Result class:", Location = new Point(12, 47), AutoSize = true }, textBox_Result, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (DialogResult == DialogResult.OK)
                Import();
        }

        private bool imported;

        // Reads the file into the result class and adds its layer to the scene; closes with OK when done, else says why.
        private void Import()
        {
            if (imported)
                return;
            GeoAnySurface surface = ReadObj(textBox_File.Text);
            string url = textBox_Result.Text;
            int slash = url.LastIndexOf('/');
            DataBase db = surface != null && slash > 0 ? DataBase.OpenByURL(url) : null;
            SFeatureCls cls = db != null ? new SFeatureCls(db) : null;
            if (cls == null || cls.Create(url.Substring(slash + 1), GeomType.Surface) <= 0)
            {
                MessageBox.Show(this, surface == null ? "The model file cannot be read." : "The result class cannot be made.", Text);
                return;
            }
            cls.Append(surface, null, new SurfaceInfo());
            imported = true;
            ModelLayer layer = new ModelLayer { Name = url.Substring(slash + 1), URL = cls.URL };
            layer.AttachData(cls);
            Scene scene = control != null ? control.GetScene(0) : null;
            if (scene != null)
                scene.Append(layer);
            if (control != null)
                control.Reset();
            DialogResult = DialogResult.OK;
        }

        // The vertices ("v x y z") and faces ("f a b c ...", fanned into triangles) of an OBJ file; null when there are none.
        private static GeoAnySurface ReadObj(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            Dots3D dots = new Dots3D();
            List<uint> triangles = new List<uint>();
            CultureInfo c = CultureInfo.InvariantCulture;
            foreach (string raw in File.ReadAllLines(path))
            {
                string[] parts = raw.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 4 && parts[0] == "v")
                    dots.Append(new Dot3D(double.Parse(parts[1], c), double.Parse(parts[2], c), double.Parse(parts[3], c)));
                else if (parts.Length >= 4 && parts[0] == "f")
                {
                    List<uint> face = new List<uint>();
                    for (int i = 1; i < parts.Length; i++)
                    {
                        int index = int.Parse(parts[i].Split('/')[0], c);
                        face.Add((uint)(index > 0 ? index - 1 : dots.Count + index));
                    }
                    for (int i = 1; i + 1 < face.Count; i++)
                        triangles.AddRange(new[] { face[0], face[i], face[i + 1] });
                }
            }
            if (dots.Count == 0 || triangles.Count == 0)
                return null;
            GeoAnySurface surface = new GeoAnySurface();
            surface.Set(dots, triangles.ToArray(), null, null, null, 0, null);
            return surface;
        }
    }
}
