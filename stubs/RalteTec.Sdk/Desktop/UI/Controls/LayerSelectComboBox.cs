// Stand-in for the GIS SDK's layer select box: drops down the layers of the scene, map or document it is given (those
// the filter lets through) and tells which one is chosen, with its URL.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.Scene3D;

namespace RalteTec.Desktop.UI.Controls
{
    public class LayerSelectComboBox : PopupContainerEdit
    {
        private readonly ListBox list = new ListBoxControl { Dock = DockStyle.Fill };
        private readonly List<DocumentItem> items = new List<DocumentItem>();
        private Scene scene;
        private Map map;
        private Document document;
        private string filter;
        private int selectedIndex = -1;

        public event EventHandler SelectedIndexChanged;

        public LayerSelectComboBox()
        {
            PopupContainerControl popup = new PopupContainerControl { Size = new System.Drawing.Size(240, 160) };
            popup.Controls.Add(list);
            Properties.PopupControl = popup;
            list.Click += (s, e) =>
            {
                Select(list.SelectedIndex);
                ClosePopup();
            };
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLayerSelectComboBox();
        }

        // The chosen layer's name shows (not editable) whatever the text edit style.
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            TextBox box = Inner as TextBox;
            if (box != null)
            {
                box.Visible = true;
                box.ReadOnly = true;
            }
        }

        public new RepositoryItemLayerSelectComboBox Properties
        {
            get { return (RepositoryItemLayerSelectComboBox)base.Properties; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Scene Scene
        {
            get { return scene; }
            set { scene = value; Fill(); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Map Map
        {
            get { return map; }
            set { map = value; Fill(); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Document Document
        {
            get { return document; }
            set { document = value; Fill(); }
        }

        /// <summary>"caption|kind;kind..." (kinds: sfcls, sfclsp, sfclsl, sfclsr, sfclss, sfclse, acls, ras); no kind lets all through.</summary>
        public string Filter
        {
            get { return filter; }
            set { filter = value; Fill(); }
        }

        public bool CanEdit { get; set; }
        public bool ShowOpenFileButton { get; set; }
        public bool ShowTextEditImage { get; set; }

        /// <summary>The layer chosen (null when none).</summary>
        [Browsable(false)]
        public DocumentItem SelectedDocumentItem
        {
            get { return selectedIndex >= 0 && selectedIndex < items.Count ? items[selectedIndex] : null; }
        }

        /// <summary>The URL of the data of the layer chosen (empty when none).</summary>
        [Browsable(false)]
        public string SelectedItemUrl
        {
            get
            {
                DocumentItem item = SelectedDocumentItem;
                if (item is G3DLayer)
                    return (item as G3DLayer).URL ?? "";
                if (item is MapLayer)
                    return (item as MapLayer).URL ?? "";
                return "";
            }
        }

        public void SelectFirstItem()
        {
            Select(items.Count > 0 ? 0 : -1);
        }

        private void Select(int index)
        {
            if (index < -1 || index >= items.Count)
                return;
            bool changed = index != selectedIndex;
            selectedIndex = index;
            Text = index >= 0 ? items[index].Name : "";
            if (changed)
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Fill()
        {
            items.Clear();
            if (scene != null)
            {
                for (int i = 0; i < scene.LayerCount; i++)
                    Add(scene.GetLayer(i));
            }
            else if (map != null)
            {
                AddMap(map);
            }
            else if (document != null)
            {
                Maps maps = document.GetMaps();
                for (int i = 0; maps != null && i < maps.Count; i++)
                    AddMap(maps.GetMap(i));
            }
            list.Items.Clear();
            foreach (DocumentItem item in items)
                list.Items.Add(item.Name);
            selectedIndex = -1;
            Text = "";
        }

        private void AddMap(Map m)
        {
            for (int i = 0; m != null && i < m.LayerCount; i++)
                Add(m.get_Layer(i));
        }

        private void Add(DocumentItem item)
        {
            if (item != null && Passes(item))
                items.Add(item);
        }

        private bool Passes(DocumentItem item)
        {
            // The kinds of every entry of a "caption|kinds|caption|kinds" filter; a filter with no '|' is kinds alone.
            string[] parts = (filter ?? "").Split('|');
            string kinds = string.Join(";", parts.Where((part, i) => parts.Length == 1 || i % 2 == 1));
            if (kinds.Trim(';', ' ').Length == 0)
                return true;
            string url = (item is G3DLayer ? (item as G3DLayer).URL : item is MapLayer ? (item as MapLayer).URL : null) ?? "";
            GeomType type = item is G3DLayer ? (item as G3DLayer).GeometryType : item is VectorLayer ? (item as VectorLayer).GeometryType : GeomType.Unknown;
            bool known = false;
            foreach (string raw in kinds.Split(';', ','))
            {
                string kind = raw.Trim().ToLowerInvariant();
                GeomType? wanted = null;
                switch (kind)
                {
                    case "sfcls": if (url.IndexOf("/sfcls/", StringComparison.OrdinalIgnoreCase) >= 0) return true; known = true; continue;
                    case "acls": if (url.IndexOf("/acls/", StringComparison.OrdinalIgnoreCase) >= 0) return true; known = true; continue;
                    case "ras": if (url.IndexOf("/ras/", StringComparison.OrdinalIgnoreCase) >= 0) return true; known = true; continue;
                    case "sfclsp": wanted = GeomType.Point; break;
                    case "sfclsl": wanted = GeomType.Line; break;
                    case "sfclsr": wanted = GeomType.Region; break;
                    case "sfclss": wanted = GeomType.Surface; break;
                    case "sfclse": wanted = GeomType.Entity; break;
                }
                if (wanted == null)
                    continue;
                known = true;
                if (type == wanted.Value)
                    return true;
            }
            return !known;
        }
    }
}
